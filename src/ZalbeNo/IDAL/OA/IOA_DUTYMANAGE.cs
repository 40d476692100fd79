/*
 * Declares data access for OA_DUTYMANAGE records. It offers add, update and delete with a second
 * add path named AddTran, typed and DataTable paging, and organization-scoped counts and pages. It
 * also has per-date duty lists, two tree queries and a holiday statistic.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// IOA_DUTYMANAGE
	/// </summary>
	public interface IOA_DUTYMANAGE
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_DUTYMANAGE model);
		/// <summary>
		/// AddTran takes the same model as Add and also returns bool.
		/// </summary>
		bool AddTran(ZalbeNo.Model.OA.OA_DUTYMANAGE model);
		bool Update(ZalbeNo.Model.OA.OA_DUTYMANAGE model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.OA_DUTYMANAGE GetModel(string ID);
		ZalbeNo.Model.OA.OA_DUTYMANAGE DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.OA.OA_DUTYMANAGE> QueryList(int PageIndex,int PageSize,string strwhere,string order);
		DataTable QueryPage(int PageIndex, int PageSize,string strwhere,string order);
		/// <summary>
		/// Each count pairs with the page method of the same scope: GetDutyManageCountByOrgId goes
		/// with GetDutyManageListByOrgId, and GetDutyManageCountByWhere goes with
		/// GetDutyManageListByWhere.
		/// </summary>
		int GetDutyManageCountByOrgId(string orgId);
		DataTable GetDutyManageListByOrgId(int PageIndex, int PageSize, string orgId);
		int GetDutyManageCountByWhere(string where,string pOrgId);
		DataTable GetDutyManageListByWhere(int PageIndex, int PageSize,string where,string pOrgId);
		DataTable GetDutyManageListByDutyDate(string DutyDate);
		DataTable GetDutyManageListByDutyDate(string OrgId, string DutyDate);
		DataTable GetTree(string orgId);
		DataTable GetOrgTree(string orgId);
		DataTable getDutyToDayByOrgId(string orgId);
		DataTable getStaDutyHoliday(string whereStr);
	}
}
