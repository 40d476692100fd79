/*
 * Declares the operations for T_TRAININGTASK: an existence check, add, update, delete, a fetch as
 * a model or as a DataSet, DataRow mapping and counts. It also has ranged and first lists and a
 * CommonSql builder that takes taskid and filesurl.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.TRAIN
{
	/// <summary>
	/// 接口层T_TRAININGTASK
	/// </summary>
	public interface IT_TRAININGTASK
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.TRAIN.T_TRAININGTASK model);
		bool Update(ZalbeNo.Model.TRAIN.T_TRAININGTASK model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.TRAIN.T_TRAININGTASK GetModel(string ID);
		/// <summary>
		/// NewGetModel returns a DataSet for the same ID key that GetModel returns as a model.
		/// </summary>
		DataSet NewGetModel(string ID);
		ZalbeNo.Model.TRAIN.T_TRAININGTASK DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		ZalbeNo.Model.OA.CommonSql getUpdateTaskSql(string taskid, string filesurl);
		DataSet GetListFirst(string strWhere);
	}
}
