/*
 * Declares the operations for the TRAIN T_SUBJECTGRADESTANDARD model: an existence check, add,
 * update, delete by ID or ID list, a fetch, row mapping, counts and ranged lists. It also has
 * CommonSql builders for insert and for delete by subjectid.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.TRAIN
{
	/// <summary>
	/// 接口层T_SUBJECTGRADESTANDARD
	/// </summary>
	public interface IT_SUBJECTGRADESTANDARD
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD model);
		bool Update(ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD GetModel(string ID);
		ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// GetListByPage takes startIndex and endIndex rather than a page number and size.
		/// </summary>
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		CommonSql getInsertStaSql(ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD model);
		CommonSql getDeleteStaSql(string subjectid);
	}
}
