/*
 * Declares read-only access to FIRE_RESOURCES: a parameterless GetModel, row mapping, a filtered
 * DataSet and a count.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_RESOURCES
	/// </summary>
	public interface IFIRERESOURCE
	{
		ZalbeNo.Model.FIRE.FIRE_RESOURCES GetModel();
		ZalbeNo.Model.FIRE.FIRE_RESOURCES DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
	}
}
