/*
 * Declares single-key CRUD, DataRow mapping, filtered lists, counts and paged queries for
 * OA_PATROL_PLAN records keyed by an ID string.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层OA_PATROL_PLAN
	/// </summary>
	public interface IOA_PATROL_PLAN
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA_PATROL_PLAN model);
		bool Update(ZalbeNo.Model.OA_PATROL_PLAN model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA_PATROL_PLAN GetModel(string ID);
		ZalbeNo.Model.OA_PATROL_PLAN DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// Returns a typed list; QueryPage returns the same kind of page as a DataTable.
		/// </summary>
		List<ZalbeNo.Model.OA_PATROL_PLAN> QueryList(int PageIndex, int PageSize, String strwhere, String order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
	}
}
