/*
 * Declares CRUD, DataRow mapping, filtered lists, counts and paged queries for
 * FIRE_PATROL_INSPECTOR records, plus a tree lookup by org id and a lookup by user id within an
 * org.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层FIRE_PATROL_INSPECTOR
	/// </summary>
	public interface IFIRE_PATROL_INSPECTOR
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE_PATROL_INSPECTOR model);
		bool Update(ZalbeNo.Model.FIRE_PATROL_INSPECTOR model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE_PATROL_INSPECTOR GetModel(string ID);
		ZalbeNo.Model.FIRE_PATROL_INSPECTOR DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.FIRE_PATROL_INSPECTOR> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		System.Data.DataTable getOrgInspectorTree(string orgId);
		/// <summary>
		/// The org id comes before the user id; both are strings, so swapping them still compiles.
		/// </summary>
		Model.FIRE_PATROL_INSPECTOR GetModelByUserID(string OrgId, string UserId);
	}
}
