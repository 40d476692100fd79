/*
 * Declares data access for OA_LEAVE records. Counts and paged queries come in pairs with and
 * without a pOrgID string. Several tree lookups take an org id. State and return edits come both
 * as direct bool methods and as CommonSql builders. The rest are statistics and listing methods
 * that take a where string.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// IOA_LEAVE
	/// </summary>
	public interface IOA_LEAVE
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA_LEAVE model);
		bool Update(ZalbeNo.Model.OA_LEAVE model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA_LEAVE GetModel(string ID);
		ZalbeNo.Model.OA_LEAVE DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// Overload with an extra pOrgID string; the QueryList and QueryPage overloads below follow
		/// the same pattern.
		/// </summary>
		int GetRecordCount(string strWhere,string pOrgID);
		/// <summary>
		/// Pages by start and end index, unlike QueryPage, which takes a page number and size.
		/// </summary>
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		List<ZalbeNo.Model.OA_LEAVE> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		List<ZalbeNo.Model.OA_LEAVE> QueryList(int PageIndex, int PageSize, string strwhere, string order, string pOrgID);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order, string pOrgID);
		List<ZalbeNo.Model.OA_LEAVE> QueryWhere(string strwhere);
		DataTable Query(string strwhere);
		DataTable getOrgTree(string orgId);
		DataTable getOrgLeaderTree(string orgId);
		DataTable getAksPatrolOrgTree(string orgId);
		DataTable getOrgTree2(string orgId);
		/// <summary>
		/// Returns a CommonSql object rather than writing the record itself.
		/// </summary>
		ZalbeNo.Model.OA.CommonSql getSql(ZalbeNo.Model.OA_LEAVE model);
		/// <summary>
		/// Returns several DataTables for one leave id in a list; the table order is set by the
		/// implementation.
		/// </summary>
		List<DataTable> getLeave(string leaveId);
		DataTable getFlowTask(string leaveId);
		/// <summary>
		/// Two direct state updates with the same signature; their difference is not visible here.
		/// </summary>
		bool EditState(ZalbeNo.Model.OA_LEAVE model);
		bool EditState2(ZalbeNo.Model.OA_LEAVE model);
		ZalbeNo.Model.OA.CommonSql getEditStateSql(ZalbeNo.Model.OA_LEAVE model);
		ZalbeNo.Model.OA.CommonSql getEditReturnSql(ZalbeNo.Model.OA_LEAVE model);
		ZalbeNo.Model.OA_LEAVE DataRowToModel2(DataRow row);
		/// <summary>
		/// Returns a string, not a model, for a user id and a datetime string.
		/// </summary>
		string GetModelByUserID(string UserId, string datetime);
		DataTable leaveSta(string strWhere);
		ZalbeNo.Model.OA_LEAVE getLeaveModelByLeaveId(string ID);
		DataTable homeLeaveSta(string strWhere);
		DataTable LeaveTypeSta(string strWhere);
		DataTable LeaveTypeList(string strWhere);
		System.Data.DataTable LeaveTypeCountList(string strWhere);
		DataTable GetLeaveList(string strWhere);
		List<ZalbeNo.Model.OA_LEAVE> leaveSta2(string orgId, string findDate);
		/// <summary>
		/// Paired with pplidRestoreOriginal, which takes the same two ids.
		/// </summary>
		bool repidDisplacement(string pplId, string repId);
		bool pplidRestoreOriginal(string pplId, string repId);
		DataTable ListAllHomePage(string strwhere);
	}
}
