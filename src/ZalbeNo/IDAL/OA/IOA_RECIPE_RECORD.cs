/*
 * Declares data access for OA_RECIPE_RECORD rows: add, update, delete, lookup, row mapping, count,
 * and CommonSql builders for insert and update.
 */
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// 接口层OA_RECIPE_RECORD
	/// </summary>
	public interface IOA_RECIPE_RECORD
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_RECIPE_RECORD model);
		bool Update(ZalbeNo.Model.OA.OA_RECIPE_RECORD model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.OA_RECIPE_RECORD GetModel(string ID);
		ZalbeNo.Model.OA.OA_RECIPE_RECORD DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// These builders return CommonSql objects, unlike Add and Update, which return bool.
		/// </summary>
		CommonSql getInsertRecordSql(ZalbeNo.Model.OA.OA_RECIPE_RECORD model);
		CommonSql getUpdateRecordSql(ZalbeNo.Model.OA.OA_RECIPE_RECORD model);
	}
}
