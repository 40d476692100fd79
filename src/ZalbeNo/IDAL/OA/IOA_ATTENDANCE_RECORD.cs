/*
 * Declares data access for OA_ATTENDANCE_RECORD rows. It covers add, update and delete, deletes by
 * task IDs, and lookups by user, date and task. It also has six report updates split into Up and
 * Down and AM and PM forms, a per-day existence check, and date-range history and statistics.
 */
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// 接口层OA_ATTENDANCE_RECORD
	/// </summary>
	public interface IOA_ATTENDANCE_RECORD
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model);
		bool Update(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		/// <summary>
		/// DeleteListByTaskIDS takes task IDs, whereas DeleteList takes record IDs.
		/// </summary>
		bool DeleteListByTaskIDS(string IDlist);
		ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD GetModel(string ID);
		ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		/// <summary>
		/// The three GetAttendanceRecordListByUID overloads narrow one lookup step by step: by user
		/// only, then also by date, then also by task.
		/// </summary>
		DataTable GetAttendanceRecordListByUID(string UID);
		DataTable GetAttendanceRecordListByUID(string UID, string newDate);
		DataTable GetAttendanceRecordListByUID(string UID, string newDate,string taskId);
		DataTable GetAttendanceRecordListByTaskID(string TaskID);
		bool UpAttendanceReport(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model);
		bool DownAttendanceReport(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model);
		bool UpAMAttendanceReport(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model);
		bool DownAMAttendanceReport(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model);
		bool UpPMAttendanceReport(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model);
		bool DownPMAttendanceReport(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model);
		/// <summary>
		/// ExistsATTENDANCE_DATE takes a date and a user ID together, not a record ID.
		/// </summary>
		bool ExistsATTENDANCE_DATE(string ATTENDANCE_DATE, string USERS_UID);
		DataTable getHistoryListByDate(string uid, string sTime, string dTime);
		DataTable getStatisticsByDate(string orgId, string sTime, string dTime);
	}
}
