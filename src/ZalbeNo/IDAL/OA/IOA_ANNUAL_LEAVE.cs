/*
 * Declares data access for OA_ANNUAL_LEAVE records: existence check, add, update, delete by one ID
 * or a list, lookup, row mapping, and filtered counting and paging.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// IOA_ANNUAL_LEAVE
	/// </summary>
	public interface IOA_ANNUAL_LEAVE
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_ANNUAL_LEAVE model);
		bool Update(ZalbeNo.Model.OA.OA_ANNUAL_LEAVE model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.OA_ANNUAL_LEAVE GetModel(string ID);
		ZalbeNo.Model.OA.OA_ANNUAL_LEAVE DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// getAnnualListByTime takes one where string and returns a DataTable, while GetList
		/// returns a DataSet.
		/// </summary>
		DataTable getAnnualListByTime(string where);
		List<ZalbeNo.Model.OA.OA_ANNUAL_LEAVE> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
	}
}
