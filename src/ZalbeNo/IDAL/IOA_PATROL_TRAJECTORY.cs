/*
 * Declares data access for OA_PATROL_TRAJECTORY records. It allows updates by task paired with
 * spot number or spot id, lookups of state counts and records for one task, and CommonSql builders
 * for insert and delete.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层OA_PATROL_TRAJECTORY
	/// </summary>
	public interface IOA_PATROL_TRAJECTORY
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA_PATROL_TRAJECTORY model);
		bool Update(ZalbeNo.Model.OA_PATROL_TRAJECTORY model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA_PATROL_TRAJECTORY GetModel(string ID);
		ZalbeNo.Model.OA_PATROL_TRAJECTORY DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		bool UpdateByTaskIdAndSpotNo(ZalbeNo.Model.OA_PATROL_TRAJECTORY model);
		bool UpdateByTaskIdAndSpotId(ZalbeNo.Model.OA_PATROL_TRAJECTORY model);
		DataTable GetTraCountState(string taskId);
		/// <summary>
		/// Task id first, then IFID; both are strings.
		/// </summary>
		ZalbeNo.Model.OA_PATROL_TRAJECTORY IFIDGetModel(string TASK_ID,string IFID);
		DataTable GetTraList(string taskId);
		bool UpdateByIdYToState(string Id, string personName);
		ZalbeNo.Model.OA.CommonSql getInsertTrajectorySql(ZalbeNo.Model.OA_PATROL_TRAJECTORY model);
		/// <summary>
		/// Takes task ids in one string, in a format set by the implementation; getDelTraByTaskSql
		/// takes one task id.
		/// </summary>
		ZalbeNo.Model.OA.CommonSql getDelTraSql(string strWhereTaskIDS);
		ZalbeNo.Model.OA.CommonSql getDelTraByTaskSql(string taskid);
	}
}
