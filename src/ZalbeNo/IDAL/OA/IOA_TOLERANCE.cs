/*
 * Declares data access for OA_TOLERANCE records. It covers add, update and delete, two state
 * edits, a multi-table fetch per record, and count, list and page methods with and without pOrgID.
 * It also has a per-date statistic for one organization.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// IOA_TOLERANCE
	/// </summary>
	public interface IOA_TOLERANCE
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_TOLERANCE model);
		bool Update(ZalbeNo.Model.OA.OA_TOLERANCE model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.OA_TOLERANCE GetModel(string ID);
		ZalbeNo.Model.OA.OA_TOLERANCE DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		int GetRecordCount(string strWhere, string pOrgID);
		System.Collections.Generic.List<DataTable> getTolerance(string toleranceId);
		/// <summary>
		/// EditState and isReturnState both take a full model and return bool.
		/// </summary>
		bool EditState(ZalbeNo.Model.OA.OA_TOLERANCE model);
		bool isReturnState(ZalbeNo.Model.OA.OA_TOLERANCE model);
		System.Collections.Generic.List<ZalbeNo.Model.OA.OA_TOLERANCE> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		System.Collections.Generic.List<ZalbeNo.Model.OA.OA_TOLERANCE> QueryList(int PageIndex, int PageSize, string strwhere, string order, string pOrgID);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order, string pOrgID);
		/// <summary>
		/// QueryList has three forms: two paged forms that return typed models, and this
		/// filter-only form that returns a DataTable.
		/// </summary>
		DataTable QueryList(string strwhere);
		/// <summary>
		/// toleranceSta2 takes the date as a string.
		/// </summary>
		System.Collections.Generic.List<ZalbeNo.Model.OA.OA_TOLERANCE> toleranceSta2(string orgId, string findDate);
	}
}
