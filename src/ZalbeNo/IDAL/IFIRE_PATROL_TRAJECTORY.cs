/*
 * Declares data access for FIRE_PATROL_TRAJECTORY records. Updates can target a record by task id
 * paired with a spot number or a spot id, as well as by ID. Lookups return state counts and the
 * records for a task, a record by task and IFID, and yearly or date-range statistics for an org.
 * updateStateSql returns a CommonSql for use together with other CommonSql values.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层FIRE_PATROL_TRAJECTORY
	/// </summary>
	public interface IFIRE_PATROL_TRAJECTORY
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE_PATROL_TRAJECTORY model);
		bool Update(ZalbeNo.Model.FIRE_PATROL_TRAJECTORY model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE_PATROL_TRAJECTORY GetModel(string ID);
		ZalbeNo.Model.FIRE_PATROL_TRAJECTORY DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// Both update variants take the whole model; the method name alone shows which key fields
		/// must be set.
		/// </summary>
		bool UpdateByTaskIdAndSpotNo(ZalbeNo.Model.FIRE_PATROL_TRAJECTORY model);
		bool UpdateByTaskIdAndSpotId(ZalbeNo.Model.FIRE_PATROL_TRAJECTORY model);
		DataTable GetTraCountState(string taskId);
		ZalbeNo.Model.FIRE_PATROL_TRAJECTORY RFIDGetModel(string TASK_ID, string IFID);
		DataTable GetTraList(string taskId);
		/// <summary>
		/// Takes the record id and a person name rather than a model.
		/// </summary>
		bool UpdateByIdYToState(string Id,string personName);
		ZalbeNo.Model.OA.CommonSql updateStateSql(ZalbeNo.Model.FIRE_PATROL_TRAJECTORY traModel);
		/// <summary>
		/// Year form; StatisticsTra2 takes a start and an end date string instead of a year.
		/// </summary>
		DataTable StatisticsTra(string orgId, string year, string strwhere);
		DataTable StatisticsTra2(string orgId, string startDate, string endDate, string strwhere);
		List<ZalbeNo.Model.FIRE_PATROL_TRAJECTORY> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
	}
}
