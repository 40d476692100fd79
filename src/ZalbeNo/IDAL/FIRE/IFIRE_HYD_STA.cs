/*
 * Declares create, read, update and delete for FIRE_HYD_STA keyed by ID, with row mapping, a
 * filtered DataSet and a count.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_HYD_STA
	/// </summary>
	public interface IFIRE_HYD_STA
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_HYD_STA model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_HYD_STA model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_HYD_STA GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_HYD_STA DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
	}
}
