/*
 * Declares data access for OA_PATROLSENTRYTASK records: add, update, list, count, index-range
 * paging and a transactional add that also receives a DataTable.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// IOA_PATROLSENTRYTASK
	/// </summary>
	public interface IOA_PATROLSENTRYTASK
	{
		bool Add(ZalbeNo.Model.OA.OA_PATROLSENTRYTASK model);
		bool Update(ZalbeNo.Model.OA.OA_PATROLSENTRYTASK model);
		/// <summary>
		/// Delete takes no arguments, unlike DeleteList, which takes an ID list.
		/// </summary>
		bool Delete();
		ZalbeNo.Model.OA.OA_PATROLSENTRYTASK DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		bool AddTran(ZalbeNo.Model.OA.OA_PATROLSENTRYTASK model, DataTable dt);
		bool DeleteList(string idList);
	}
}
