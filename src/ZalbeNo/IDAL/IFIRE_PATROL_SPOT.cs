/*
 * Declares data access for FIRE_PATROL_SPOT records. Beyond CRUD and paging, it looks spots up by
 * IFID or RFID, returns related DataTables by spot id, and offers add, edit and state-update forms
 * that return CommonSql for use together with other CommonSql values.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层FIRE_PATROL_SPOT
	/// </summary>
	public interface IFIRE_PATROL_SPOT
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE_PATROL_SPOT model);
		bool Update(ZalbeNo.Model.FIRE_PATROL_SPOT model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE_PATROL_SPOT GetModel(string ID);
		ZalbeNo.Model.FIRE_PATROL_SPOT DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.FIRE_PATROL_SPOT> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		DataTable getOrgTree(string orgId,string patrolSpotType);
		/// <summary>
		/// Lookup scoped to an org; RFIDGetModel below takes the id alone without an org.
		/// </summary>
		ZalbeNo.Model.FIRE_PATROL_SPOT IFIDGetModel(string ORG_ID, string IFID);
		bool ExistsSpotNo(string RFID);
		ZalbeNo.Model.FIRE_PATROL_SPOT RFIDGetModel(string IFID);
		DataTable getSpotHydModelBySpotId(string spotId);
		/// <summary>
		/// Returns a CommonSql object rather than a success flag, unlike Add and Update above.
		/// </summary>
		CommonSql addSql(ZalbeNo.Model.FIRE_PATROL_SPOT model);
		CommonSql editSql(ZalbeNo.Model.FIRE_PATROL_SPOT model);
		DataTable getSpotCraneModelBySpotId(String spotId);
		CommonSql updateStateSql(ZalbeNo.Model.FIRE_PATROL_SPOT spotModel);
	}
}
