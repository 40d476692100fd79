/*
 * Declares data access for OA_ATTENDANCE_TASK records: add, update, delete, listing, counting, a
 * per-task attendance fetch and date-range history.
 */
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// 接口层OA_ATTENDANCE_TASK
	/// </summary>
	public interface IOA_ATTENDANCE_TASK
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_ATTENDANCE_TASK model);
		bool Update(ZalbeNo.Model.OA.OA_ATTENDANCE_TASK model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.OA_ATTENDANCE_TASK GetModel(string ID);
		ZalbeNo.Model.OA.OA_ATTENDANCE_TASK DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		DataSet GetList(int PageIndex, int PageSize, string strWhere, string order);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// getAttendance returns several DataTables in a List for one task ID.
		/// </summary>
		List<DataTable> getAttendance(string taskId);
		/// <summary>
		/// This GetModel overload takes an attendance date and an organization ID instead of a task
		/// ID.
		/// </summary>
		ZalbeNo.Model.OA.OA_ATTENDANCE_TASK GetModel(string ATTENDANCE_DATE, string ORG_ID);
		DataTable getHistoryListByDate(string orgId,string sTime,string dTime);
	}
}
