/*
 * Declares data access for TBL_CARACCESS records. Counts and pages come in several shapes: with or
 * without pOrgID, by start and end index, or by page number and size. Other methods return
 * DataTables or DataSets for plate lookups, alarms, statistics and time-based lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层TBL_CARACCESS
	/// </summary>
	public interface ITBL_CARACCESS
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.TBL_CARACCESS model);
		bool Update(ZalbeNo.Model.TBL_CARACCESS model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.TBL_CARACCESS GetModel(string ID);
		ZalbeNo.Model.TBL_CARACCESS DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		/// <summary>
		/// Overload with pOrgID placed after the where string.
		/// </summary>
		int GetRecordCount(string strWhere, string pOrgID);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// Pages by start and end index, unlike QueryDt and QueryList, which take a page number and
		/// size.
		/// </summary>
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		DataTable QueryDt(int PageIndex, int PageSize, string strwhere);
		List<ZalbeNo.Model.TBL_CARACCESS> QueryList(int PageIndex, int PageSize, string strwhere);
		/// <summary>
		/// Note the argument order: is_content comes before OrgId here, while StatisticsTra takes
		/// orgId first.
		/// </summary>
		DataTable QueryDataTable(int PageIndex, int PageSize, string strwhere, string is_content, string OrgId);
		DataTable QueryAccessList(string strwhere);
		List<ZalbeNo.Model.TBL_CARACCESS> getCarListByOrgId(int PageIndex, int PageSize, string strwhere);
		DataSet GetAccessInfo(string strWhere);
		/// <summary>
		/// Takes a day count as an int together with a where string.
		/// </summary>
		DataTable TotalDaysAlarm(int daynum, string strwhere);
		DataTable getProccar_access_alarm(string platenum, string orgId, string imagePath);
		DataTable carAccessSta(string strWhere);
		/// <summary>
		/// Takes a plate string and an int row count rather than a page number.
		/// </summary>
		DataTable getCarListByCarPlate(string CarPlate,int rownum);
		DataTable StatisticsTra(string orgId, string year, string is_content);
		DataTable getCarAccListByTime2(string where);
	}
}
