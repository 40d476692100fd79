/*
 * Declares access to FIRE_INSPECT through two models: FIRE_INSPECT for the usual create, read,
 * update, delete and paging, and FIRE_INSPECT2 for a second update, fetch and mapping. It also has
 * alarm, home and inspection-list DataTable queries.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_INSPECT
	/// </summary>
	public interface IFIRE_INSPECT
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_INSPECT model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_INSPECT model);
		/// <summary>
		/// Update2, GetModel2 and DataRowToModel2 work on FIRE_INSPECT2 instead of FIRE_INSPECT.
		/// </summary>
		bool Update2(ZalbeNo.Model.FIRE.FIRE_INSPECT2 model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_INSPECT GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_INSPECT2 GetModel2(string ID);
		ZalbeNo.Model.FIRE.FIRE_INSPECT DataRowToModel(DataRow row);
		ZalbeNo.Model.FIRE.FIRE_INSPECT2 DataRowToModel2(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.FIRE.FIRE_INSPECT> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// Takes a day count as int plus a where string.
		/// </summary>
		DataTable TotalDaysAlarm(int daynum, string strwhere);
		DataTable homeSta(int PageIndex, int PageSize, string strwhere, string order);
		DataTable GetInspectList(string strWhere);
		DataTable GetInspectListNoNum(string strWhere);
	}
}
