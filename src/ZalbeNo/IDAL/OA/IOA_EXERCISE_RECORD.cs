/*
 * Declares data access for OA_EXERCISE_RECORD rows, including deletes by task IDs, a CommonSql
 * builder for adds, per-user index-range listing and a face-data update.
 */
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// 接口层OA_EXERCISE_RECORD
	/// </summary>
	public interface IOA_EXERCISE_RECORD
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_EXERCISE_RECORD model);
		bool Update(ZalbeNo.Model.OA.OA_EXERCISE_RECORD model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.OA_EXERCISE_RECORD GetModel(string ID);
		ZalbeNo.Model.OA.OA_EXERCISE_RECORD DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		bool DeleteListByTaskIDS(string IDlist);
		CommonSql GetAddSql(ZalbeNo.Model.OA.OA_EXERCISE_RECORD model);
		DataTable GetExerciseRecordListByUID(string UID, string orderby, int startIndex, int endIndex);
		/// <summary>
		/// UpdateFace takes every value as a string, including time and state, with the record ID
		/// last.
		/// </summary>
		bool UpdateFace(string faceid, string facepicurl, string facetime, string state, string id);
	}
}
