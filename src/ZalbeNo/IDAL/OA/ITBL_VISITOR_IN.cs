/*
 * Declares data access for TBL_VISITOR_IN records: add, update, delete, a tree query per
 * organization, a state update by ID list, and paging.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// ITBL_VISITOR_IN
	/// </summary>
	public interface ITBL_VISITOR_IN
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.TBL_VISITOR_IN model);
		bool Update(ZalbeNo.Model.OA.TBL_VISITOR_IN model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.TBL_VISITOR_IN GetModel(string ID);
		ZalbeNo.Model.OA.TBL_VISITOR_IN DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// getVisInTree returns a DataTable for one organization ID.
		/// </summary>
		DataTable getVisInTree(string orgId);
		/// <summary>
		/// UpdateState takes a list of IDs as one string plus a state, both passed as strings.
		/// </summary>
		bool UpdateState(string visin_ids,string state);
		List<ZalbeNo.Model.OA.TBL_VISITOR_IN> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
	}
}
