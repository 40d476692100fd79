/*
 * Declares CRUD, DataRow mapping, lists, counts and paged queries for OA_PATROL_DANGER records,
 * plus a lookup by task, spot and trajectory ids and a separate state update.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层OA_PATROL_DANGER
	/// </summary>
	public interface IOA_PATROL_DANGER
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA_PATROL_DANGER model);
		bool Update(ZalbeNo.Model.OA_PATROL_DANGER model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA_PATROL_DANGER GetModel(string ID);
		/// <summary>
		/// All three ids are strings given in task, spot, trajectory order, so swapped arguments
		/// still compile.
		/// </summary>
		ZalbeNo.Model.OA_PATROL_DANGER getModelByTaskId(string taskId,string spotId,string traId);
		ZalbeNo.Model.OA_PATROL_DANGER DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		System.Collections.Generic.List<ZalbeNo.Model.OA_PATROL_DANGER> QueryList(int PageIndex,int PageSize,string strwhere,string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// Declared apart from Update, so the implementation may write fewer columns than Update
		/// does.
		/// </summary>
		bool UpdateState(ZalbeNo.Model.OA_PATROL_DANGER model);
	}
}
