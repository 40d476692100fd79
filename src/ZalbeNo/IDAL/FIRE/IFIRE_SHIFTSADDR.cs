/*
 * Declares single-key CRUD, DataRow mapping, filtered lists, counts and paged queries for
 * FIRE_SHIFTSADDR records keyed by an ADDR_ID string.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_SHIFTSADDR
	/// </summary>
	public interface IFIRE_SHIFTSADDR
	{
		bool Exists(string ADDR_ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR model);
		bool Delete(string ADDR_ID);
		/// <summary>
		/// Several ADDR_ID values travel in one string, in a format set by the implementation.
		/// </summary>
		bool DeleteList(string ADDR_IDlist);
		ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR GetModel(string ADDR_ID);
		ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
	}
}
