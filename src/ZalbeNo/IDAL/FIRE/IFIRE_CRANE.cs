/*
 * Declares create, read, update and delete for FIRE_CRANE keyed by a string ID, with row mapping,
 * a filtered DataSet and count, and paging.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_CRANE
	/// </summary>
	public interface IFIRE_CRANE
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_CRANE model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_CRANE model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_CRANE GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_CRANE DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// Paging takes a 1-based-style PageIndex, PageSize and an order string; QueryPage takes
		/// the same arguments and returns a DataTable instead of a list.
		/// </summary>
		List<ZalbeNo.Model.FIRE.FIRE_CRANE> QueryList(int PageIndex,int PageSize,string strwhere,string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
	}
}
