/*
 * Declares the operations for T_TRAININGPLAN: an existence check, add, update, delete, a fetch,
 * DataRow mapping, a count and ranged DataSet lists. It also returns two org tree tables for an
 * orgId.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.TRAIN;
namespace ZalbeNo.IDAL.TRAIN
{
	/// <summary>
	/// 接口层T_TRAININGPLAN
	/// </summary>
	public interface IT_TRAININGPLAN
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.TRAIN.T_TRAININGPLAN model);
		bool Update(ZalbeNo.Model.TRAIN.T_TRAININGPLAN model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.TRAIN.T_TRAININGPLAN GetModel(string ID);
		ZalbeNo.Model.TRAIN.T_TRAININGPLAN DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		DataTable getOrgTree(string orgId);
		/// <summary>
		/// getOrgTreeOnlyHaveScore takes the same single orgId as getOrgTree and returns its own
		/// DataTable.
		/// </summary>
		DataTable getOrgTreeOnlyHaveScore(string orgId);
	}
}
