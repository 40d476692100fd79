/*
 * Declares data access for OA_SIMPLERECIPE_RECORD rows: add, update, delete, lookup, row mapping,
 * count, index-range paging, and CommonSql builders for insert and update.
 */
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// 接口层OA_SIMPLERECIPE_RECORD
	/// </summary>
	public interface IOA_SIMPLERECIPE_RECORD
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD model);
		bool Update(ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD GetModel(string ID);
		ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// GetListByPage takes startIndex and endIndex rather than a page number and size.
		/// </summary>
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		/// <summary>
		/// The builders hand a CommonSql object back to the caller instead of a success flag.
		/// </summary>
		ZalbeNo.Model.OA.CommonSql getInsertRecordSql(ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD model);
		ZalbeNo.Model.OA.CommonSql getUpdateRecordSql(ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD model);
	}
}
