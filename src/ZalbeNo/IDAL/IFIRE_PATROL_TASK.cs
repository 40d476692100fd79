/*
 * Declares data access for FIRE_PATROL_TASK records: CRUD, a separate state update, lookups by
 * user id, two DataRow mappers, lists, counts and paged queries.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层FIRE_PATROL_TASK
	/// </summary>
	public interface IFIRE_PATROL_TASK
	{
		bool Exists(string ID);
		/// <summary>
		/// Answers for a user id as a bool; GetModelByUserId returns the record itself.
		/// </summary>
		bool ExistsFreeTask(string userId);
		ZalbeNo.Model.FIRE_PATROL_TASK GetModelByUserId(string userId);
		bool Add(ZalbeNo.Model.FIRE_PATROL_TASK model);
		bool Update(ZalbeNo.Model.FIRE_PATROL_TASK model);
		/// <summary>
		/// Declared apart from Update, so the implementation may write fewer columns than Update
		/// does.
		/// </summary>
		bool UpdateTaskState(ZalbeNo.Model.FIRE_PATROL_TASK model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE_PATROL_TASK GetModel(string ID);
		/// <summary>
		/// Two mappers take a DataRow; choose the one whose columns match the query that filled the
		/// row.
		/// </summary>
		ZalbeNo.Model.FIRE_PATROL_TASK DataRowToModel2(DataRow row);
		ZalbeNo.Model.FIRE_PATROL_TASK DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.FIRE_PATROL_TASK> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
	}
}
