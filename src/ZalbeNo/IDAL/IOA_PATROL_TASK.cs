/*
 * Declares data access for OA_PATROL_TASK records. Besides CRUD, paging and two row mappers, it
 * returns statistics as DataSets for an org and a time string. It also builds insert and delete
 * CommonSql values by org and date or by single id.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层OA_PATROL_TASK
	/// </summary>
	public interface IOA_PATROL_TASK
	{
		bool Exists(string ID);
		bool ExistsFreeTask(string userId);
		ZalbeNo.Model.OA_PATROL_TASK GetModelByUserId(string userId);
		bool Add(ZalbeNo.Model.OA_PATROL_TASK model);
		bool Update(ZalbeNo.Model.OA_PATROL_TASK model);
		bool UpdateTaskState(ZalbeNo.Model.OA_PATROL_TASK model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA_PATROL_TASK GetModel(string ID);
		ZalbeNo.Model.OA_PATROL_TASK DataRowToModel2(DataRow row);
		ZalbeNo.Model.OA_PATROL_TASK DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.OA_PATROL_TASK> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// Returns a DataSet, so results may span more than one table.
		/// </summary>
		DataSet patrolSta(string org_id, string s_time, string strwhere);
		DataSet patrolIsState(string org_id, string s_time);
		/// <summary>
		/// Returns a CommonSql object instead of inserting the record itself.
		/// </summary>
		CommonSql getInsertTaskSql(ZalbeNo.Model.OA_PATROL_TASK model);
		/// <summary>
		/// Delete builder scoped by org id and a date string; getDelOneOaTaskSql scopes by a single
		/// id.
		/// </summary>
		CommonSql getDelOaTaskSql(string ORG_ID, string riqi);
		CommonSql getDelOneOaTaskSql(string id);
	}
}
