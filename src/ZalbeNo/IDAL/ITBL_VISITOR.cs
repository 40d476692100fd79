/*
 * Declares data access for visitor records typed as ZalbeNo.Model.TBL_VISITOR. It covers
 * single-record add, update, delete and lookup keyed by a string ID, row-to-model mapping, and
 * counting and paging with and without an extra organization ID. Report queries return DataTable.
 * Filters, sort orders and dates are all passed as plain strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层TBL_VISITOR
	/// </summary>
	public interface ITBL_VISITOR
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.TBL_VISITOR model);
		bool Update(ZalbeNo.Model.TBL_VISITOR model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.TBL_VISITOR GetModel(string ID);
		ZalbeNo.Model.TBL_VISITOR DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		/// <summary>
		/// Each count, list and page method has a form with orgID and a form without it, so a total
		/// shown beside a page should come from the same form as the page.
		/// </summary>
		int GetRecordCount(string strWhere,string orgID);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.TBL_VISITOR> QueryList(int PageIndex, int PageSize, string strwhere, string order,string orgID);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order,string orgID);
		List<ZalbeNo.Model.TBL_VISITOR> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// getSql and getEditStateSql return a CommonSql object from Model.OA rather than a bool
		/// like Add and Update.
		/// </summary>
		ZalbeNo.Model.OA.CommonSql getSql(ZalbeNo.Model.TBL_VISITOR model);
		ZalbeNo.Model.OA.CommonSql getEditStateSql(ZalbeNo.Model.TBL_VISITOR model);
		DataTable TotalDaysAlarm(int daynum, string strwhere);
		DataTable expList(int pageIndex, int PageSize, string whereStr, string orderStr, string orgID);
		DataTable VisitorReportDetail(string year, string beginDate, string endDate);
		DataTable VisitorReportBar(string orgId, string year, string isContainBelow);
		DataTable QueryList(string strwhere);
		/// <summary>
		/// QueryVisitorList and GetQueryVisitorListCount take two separate filter strings, strwhere
		/// and regstrwhere, in the same order.
		/// </summary>
		DataTable QueryVisitorList(int PageIndex, int PageSize, string strwhere, string regstrwhere);
		int GetQueryVisitorListCount(string strwhere, string regstrwhere);
		DataTable QueryVisitorInfoList(string OrgId, string name, string visitorTime);
	}
}
