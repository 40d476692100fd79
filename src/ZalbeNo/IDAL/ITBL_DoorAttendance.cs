/*
 * Declares data access for TBL_DoorAttendance records. Counts, typed lists and DataTable pages
 * each come in pairs with and without pOrgID. Further methods return DataTables for alarms,
 * pushes, statistics, and lookups by id number, device address and org.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层TBL_DoorAttendance
	/// </summary>
	public interface ITBL_DoorAttendance
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.TBL_DoorAttendance model);
		bool Update(ZalbeNo.Model.TBL_DoorAttendance model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.TBL_DoorAttendance GetModel(string ID);
		ZalbeNo.Model.TBL_DoorAttendance DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		/// <summary>
		/// Overload with pOrgID after the where string; the QueryList and QueryPage pairs below add
		/// it last.
		/// </summary>
		int GetRecordCount(string strWhere,string pOrgID);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.TBL_DoorAttendance> QueryList(int PageIndex, int PageSize, string strwhere, string order, string pOrgID);
		List<ZalbeNo.Model.TBL_DoorAttendance> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order, string pOrgID);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// Takes a string named strSql and returns a DataSet.
		/// </summary>
		DataSet GetAPPCountDt(string strSql);
		/// <summary>
		/// Takes four strings in the order id number, device id, device name and image path; all
		/// are strings, so order mistakes still compile.
		/// </summary>
		DataTable getProcperson_access_alarm(string idnum, string deviceId,string deviceName,string imagePath);
		DataTable getProcperson_access_message_push(string id, string idnum);
		DataTable personAccessSta(string strWhere);
		DataTable getPersonAccListByidnum(string idnum, int rownum);
		/// <summary>
		/// Takes an int named pageSize, while getPersonAccListByidnum takes one named rownum;
		/// neither takes a page number.
		/// </summary>
		DataTable getPersonAccListByEpuIp(string EpuIp, int pageSize);
		/// <summary>
		/// Paged by number and size, with a trailing type string.
		/// </summary>
		DataTable getPersonAccListByOrgId(int PageIndex, int PageSize, string strwhere, string order, string type);
		DataTable getEpuSumNumberByOrgId(string OrgId, string type);
		DataTable getPersonAccListByOrgIdEpuId(int PageIndex, int PageSize, string strwhere, string order);
		DataTable TotalDaysAlarm(int daynum, string strwhere);
		DataTable getPAccessRepeat(string strWhere);
		DataTable TravelList(string strWhere);
	}
}
