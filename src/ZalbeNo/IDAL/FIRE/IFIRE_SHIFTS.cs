/*
 * Declares data access for FIRE_SHIFTS records. Besides CRUD and paging, several methods return
 * CommonSql values instead of a bool, so callers can gather several of them and run them together.
 * Other methods return DataTables for org-scoped listings, duty-date lookups, exports and
 * statistics. Two lookups take a tag id and a time string and return one model, either the current
 * one or the next one.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_SHIFTS
	/// </summary>
	public interface IFIRE_SHIFTS
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_SHIFTS model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_SHIFTS model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_SHIFTS GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_SHIFTS DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// Declared beside GetRecordCount with the same string parameter; the two differ only in
		/// name, so check the implementation before swapping one for the other.
		/// </summary>
		int GetRecordCountSql(string strWhere);
		/// <summary>
		/// Pages here are given by start and end index, unlike QueryPage, which takes a page number
		/// and a page size.
		/// </summary>
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		List<ZalbeNo.Model.FIRE.FIRE_SHIFTS> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// Returns a CommonSql object rather than a success flag, so this call by itself reports no
		/// outcome.
		/// </summary>
		CommonSql getUpdateSql(ZalbeNo.Model.FIRE.FIRE_SHIFTS model);
		CommonSql getAddSql(ZalbeNo.Model.FIRE.FIRE_SHIFTS model);
		int GetShiftsCountByOrgId(string orgId);
		DataTable GetShiftsListByOrgId(int PageIndex, int PageSize, string orgId);
		int GetShiftsCountByWhere(string where,string orgId);
		DataTable GetShiftsListByWhere(int PageIndex, int PageSize, string where, string orgId);
		DataTable GetShiftsListByDutyDate(string ToDate, string Sentry);
		DataTable getShiftsListByState(string uid, string state, string order);
		bool getShiftsIsButyByIFID(string id, string ifid);
		/// <summary>
		/// Overloaded: this form takes two date strings, and the next form takes only one.
		/// </summary>
		DataTable getPreviousShiftsModel(string ifid,string oDate,string tDate);
		DataTable getPreviousShiftsModel(string ifid, string oDate);
		CommonSql getInsertShiftSql(ZalbeNo.Model.FIRE.FIRE_SHIFTS model);
		CommonSql getDelShiftSql(string ORG_ID,string spotid, string riqi);
		CommonSql getDelOneShiftSql(string ID);
		DataTable expExcel(string strwhere);
		DataTable getFireShiftMan(string strwhere);
		ZalbeNo.Model.FIRE.FIRE_SHIFTS GetModelByRfid(string rfid, string newTime);
		ZalbeNo.Model.FIRE.FIRE_SHIFTS GetNextModelByRfid(string rfid, string newTime);
		/// <summary>
		/// Takes old and new values as pairs for the user id, the name and a third field, so the
		/// caller must supply both sides of each pair in this order.
		/// </summary>
		bool UpdateDuty(string id,string olduid,string newuid,string oldname,string newname,string oldfpr,string newfpr);
		DataTable Statistics(string ORG_ID, string SENTRYID, string S_DATE, string E_DATE);
	}
}
