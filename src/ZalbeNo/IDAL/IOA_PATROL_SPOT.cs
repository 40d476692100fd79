/*
 * Declares data access for OA_PATROL_SPOT records: CRUD, mapping, lists, counts, paged queries,
 * tree lookups by org id, a lookup by org and IFID, and a check by spot number.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层OA_PATROL_SPOT
	/// </summary>
	public interface IOA_PATROL_SPOT
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA_PATROL_SPOT model);
		bool Update(ZalbeNo.Model.OA_PATROL_SPOT model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA_PATROL_SPOT GetModel(string ID);
		ZalbeNo.Model.OA_PATROL_SPOT DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		System.Collections.Generic.List<ZalbeNo.Model.OA_PATROL_SPOT> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// Takes a spot type string as well; getOrgTreeCPCS takes the org id only.
		/// </summary>
		DataTable getOrgTree(string orgId,string patrolSpotType);
		DataTable getOrgTreeCPCS(string orgId);
		/// <summary>
		/// The org id comes first; both arguments are strings.
		/// </summary>
		ZalbeNo.Model.OA_PATROL_SPOT IFIDGetModel(string ORG_ID, string IFID);
		bool ExistsSpotNo(string spotNo);
	}
}
