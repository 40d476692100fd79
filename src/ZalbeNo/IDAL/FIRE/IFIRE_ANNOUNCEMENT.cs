/*
 * Declares create, read, update and delete for FIRE_ANNOUNCEMENT keyed by a string ID, plus row
 * mapping, a filtered DataSet and count, and ordered paging as a list or DataTable.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_ANNOUNCEMENT
	/// </summary>
	public interface IFIRE_ANNOUNCEMENT
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT model);
		bool Delete(string ID);
		/// <summary>
		/// Takes several IDs in one string, unlike Delete's single ID.
		/// </summary>
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT> QueryList(int PageIndex,int PageSize,string strwhere,string order);
		DataTable QueryPage(int PageIndex,int PageSize,string strwhere,string order);
	}
}
