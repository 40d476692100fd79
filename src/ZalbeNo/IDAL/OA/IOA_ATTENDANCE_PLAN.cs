/*
 * Declares data access for OA_ATTENDANCE_PLAN records, with add, update, delete, lookup, row
 * mapping, counting and paging, plus two plan lookups.
 */
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// 接口层OA_ATTENDANCE_PLAN
	/// </summary>
	public interface IOA_ATTENDANCE_PLAN
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN model);
		bool Update(ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN GetModel(string ID);
		ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// Plans can be fetched either by organization ID or by user ID, and both lookups return a
		/// DataTable rather than typed models.
		/// </summary>
		DataTable GetPlanListByOrgId(string orgId);
		DataTable GetPlanListByUID(string uid);
	}
}
