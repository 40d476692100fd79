/*
 * Declares create, read, update and delete for FIRE_BUILDING keyed by a string ID, with row
 * mapping, a filtered DataSet and a count.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_BUILDING
	/// </summary>
	public interface IFIRE_BUILDING
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_BUILDING model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_BUILDING model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_BUILDING GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_BUILDING DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// Pages by start and end index instead of page number and size.
		/// </summary>
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
	}
}
