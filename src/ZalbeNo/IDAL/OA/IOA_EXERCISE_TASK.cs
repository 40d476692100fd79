/*
 * Declares data access for OA_EXERCISE_TASK records: add, update, delete, counting, index-range
 * paging, a multi-table fetch per task and a CommonSql builder for adds.
 */
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// 接口层OA_EXERCISE_TASK
	/// </summary>
	public interface IOA_EXERCISE_TASK
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_EXERCISE_TASK model);
		bool Update(ZalbeNo.Model.OA.OA_EXERCISE_TASK model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.OA_EXERCISE_TASK GetModel(string ID);
		ZalbeNo.Model.OA.OA_EXERCISE_TASK DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		List<DataTable> getExercise(string taskId);
		CommonSql GetAddSql(ZalbeNo.Model.OA.OA_EXERCISE_TASK model);
		/// <summary>
		/// GetRecordList pages by start and end index but puts the filter first and has no order
		/// argument.
		/// </summary>
		DataSet GetRecordList(string strWhere,int startIndex,int endIndex);
	}
}
