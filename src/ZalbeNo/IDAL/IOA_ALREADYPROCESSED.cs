/*
 * Declares CRUD, DataRow mapping, lists and counts for OA_ALREADYPROCESSED records, plus a paged
 * list by user id and a builder that returns a CommonSql.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// IOA_ALREADYPROCESSED
	/// </summary>
	public interface IOA_ALREADYPROCESSED
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA_ALREADYPROCESSED model);
		bool Update(ZalbeNo.Model.OA_ALREADYPROCESSED model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA_ALREADYPROCESSED GetModel(string ID);
		ZalbeNo.Model.OA_ALREADYPROCESSED DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.OA_ALREADYPROCESSED> QueryList(int PageIndex, int PageSize, string strwhere);
		/// <summary>
		/// Takes an OA_WAITPROCESSED model, not an OA_ALREADYPROCESSED one, and returns a CommonSql
		/// object instead of a success flag.
		/// </summary>
		CommonSql addAlrea(ZalbeNo.Model.OA_WAITPROCESSED model);
		/// <summary>
		/// Pages by PageIndex and PageSize for one user id string.
		/// </summary>
		DataTable getProcesseList(int PageIndex, int PageSize, string userId);
	}
}
