/*
 * Declares data access for TBL_ALARMDATA records. It covers add, update, delete, counts and
 * index-range pages with and without pOrgId, typed paging, day-based alarm totals, car and person
 * exports and alarm statistics. Employee and car leave alarms are each paired with a record count.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// 接口层TBL_ALARMDATA
	/// </summary>
	public interface ITBL_ALARMDATA
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.TBL_ALARMDATA model);
		bool Update(ZalbeNo.Model.OA.TBL_ALARMDATA model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.TBL_ALARMDATA GetModel(string ID);
		ZalbeNo.Model.OA.TBL_ALARMDATA DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		int GetRecordCount(string strWhere, string pOrgId);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex, string pOrgId);
		List<ZalbeNo.Model.OA.TBL_ALARMDATA> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// TotalDaysAlarm takes the day count as an int and the filter as a string.
		/// </summary>
		DataTable TotalDaysAlarm(int daynum, string strwhere);
		/// <summary>
		/// The export methods put startIndex and endIndex before the filter, which is the reverse
		/// of GetListByPage.
		/// </summary>
		DataTable expListCar(int startIndex, int endIndex, string strWhere, string orderby);
		DataTable expListPerson(int startIndex, int endIndex, string strWhere, string orderby);
		DataTable expListPerson(int startIndex, int endIndex, string strWhere, string orderby, string pOrgId);
		DataTable alarmSta(string strWhere);
		DataTable homeAlarmSta(string strWhere);
		/// <summary>
		/// EmpLeaveAlarm pairs with EmpLeaveAlarmRecordNum, and CarLeaveAlarm pairs with
		/// CarLeaveAlarmRecordNum; each pair takes one strWhere.
		/// </summary>
		DataTable EmpLeaveAlarm(string strWhere);
		int EmpLeaveAlarmRecordNum(string strWhere);
		DataTable CarLeaveAlarm(string strWhere);
		int CarLeaveAlarmRecordNum(string strWhere);
		DataTable AlarmDataReceiveEmp(string strWhere);
	}
}
