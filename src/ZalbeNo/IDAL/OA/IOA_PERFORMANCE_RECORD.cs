/*
 * Declares data access for OA_PERFORMANCE_RECORD rows: add, update, delete by ID, lookup, row
 * mapping, count, a time-filtered list and paging.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// IOA_PERFORMANCE_RECORD
	/// </summary>
	public interface IOA_PERFORMANCE_RECORD
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD model);
		bool Update(ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD model);
		/// <summary>
		/// Only the single-ID Delete is declared in this interface; it has no DeleteList.
		/// </summary>
		bool Delete(string ID);
		ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD GetModel(string ID);
		ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// getRecordListByTime takes one where string and returns a DataTable.
		/// </summary>
		DataTable getRecordListByTime(string where);
		List<ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
	}
}
