/*
 * Declares data access for TBL_PERSONACCESS records. Counts, typed lists and DataTable pages each
 * come in pairs with and without pOrgID. The access methods match those on the door-attendance
 * contract, and this contract adds a second statistics method and an export keyed by where and org
 * id.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层TBL_PERSONACCESS
	/// </summary>
	public interface ITBL_PERSONACCESS
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.TBL_PERSONACCESS model);
		bool Update(ZalbeNo.Model.TBL_PERSONACCESS model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.TBL_PERSONACCESS GetModel(string ID);
		ZalbeNo.Model.TBL_PERSONACCESS DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// Overload with pOrgID after the where string.
		/// </summary>
		int GetRecordCount(string strWhere, string pOrgID);
		List<ZalbeNo.Model.TBL_PERSONACCESS> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		List<ZalbeNo.Model.TBL_PERSONACCESS> QueryList(int PageIndex, int PageSize, string strwhere, string order, string pOrgID);
		/// <summary>
		/// Returns the same page as the matching QueryList as a DataTable instead of typed models.
		/// </summary>
		System.Data.DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		System.Data.DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order, string pOrgID);
		DataSet GetAPPCountDt(string strSql);
		DataTable getProcperson_access_alarm(string idnum, string deviceId, string deviceName, string imagePath);
		DataTable getProcperson_access_message_push(string id, string idnum);
		DataTable personAccessSta(string strWhere);
		/// <summary>
		/// Takes the same where string as personAccessSta and returns a separate DataTable.
		/// </summary>
		DataTable personAccessStaForProf(string strWhere);
		/// <summary>
		/// Limits by an int named rownum, while the next method names its int pageSize.
		/// </summary>
		DataTable getPersonAccListByidnum(string idnum, int rownum);
		DataTable getPersonAccListByEpuIp(string EpuIp, int pageSize);
		DataTable getPersonAccListByOrgId(int PageIndex, int PageSize, string strwhere, string order, string type);
		DataTable getEpuSumNumberByOrgId(string OrgId, string type);
		DataTable getPersonAccListByOrgIdEpuId(int PageIndex, int PageSize, string strwhere, string order);
		DataTable TotalDaysAlarm(int daynum, string strwhere);
		DataTable getPAccessRepeat(string strWhere);
		DataTable TravelList(string strWhere);
		/// <summary>
		/// Takes a where string and an org id, in that order.
		/// </summary>
		DataTable expExcel(string strwhere, string orgID);
	}
}
