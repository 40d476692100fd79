/*
 * Declares single-key CRUD, DataRow mapping, filtered DataSet lists, counts and paged queries for
 * FIRE_WATER_SOURCE records keyed by an ID string.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_WATER_SOURCE
	/// </summary>
	public interface IFIRE_WATER_SOURCE
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE model);
		bool Delete(string ID);
		/// <summary>
		/// Several ids are passed in one string, in a format set by the implementation.
		/// </summary>
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
	}
}
