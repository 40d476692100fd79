/*
 * Declares the operations for T_TRAININGSCORE: add, update, delete, a fetch, DataRow mapping,
 * counts and ranged lists, and score lists by task and subject. It has CommonSql builders for
 * insert, task state change and delete. Statistics tables come by condition or orgId, plus
 * per-user averages and history and a lookup by ORG_ID, USERS_NAME, SUBJECTID and TASKID.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
using ZalbeNo.Model.TRAIN;
namespace ZalbeNo.IDAL.TRAIN
{
	/// <summary>
	/// 接口层T_TrainingScore
	/// </summary>
	public interface IT_TRAININGSCORE
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.TRAIN.T_TRAININGSCORE model);
		bool Update(ZalbeNo.Model.TRAIN.T_TRAININGSCORE model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.TRAIN.T_TRAININGSCORE GetModel(string ID);
		ZalbeNo.Model.TRAIN.T_TRAININGSCORE DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		DataSet GetListSort(string strWhere);
		/// <summary>
		/// This GetListSort overload adds a subjectID argument to the single-string form.
		/// </summary>
		DataSet GetListSort(string strWhere,string subjectID);
		int GetRecordCount(string strWhere);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		DataTable GetScoreListByTaskID(string TaskId);
		DataTable GetScoreListByTaskID2(string TaskId);
		DataTable GetScoreListByTaskIDAndSubjectID(string TaskId, string SubjectId);
		CommonSql getInsertScoreSql(ZalbeNo.Model.TRAIN.T_TRAININGSCORE model);
		CommonSql getTashStateChangeSql(string task_id);
		CommonSql getDeleteScoreSql(string task_id);
		DataTable timeScoreSubject(string where);
		DataTable timeScore(string where);
		DataTable GetPassRate(string where);
		/// <summary>
		/// The @ prefix lets the parameter be named where; it is the same identifier as where.
		/// </summary>
		DataTable GetBestScore(string @where);
		DataTable GetParticipants(string orgId);
		DataTable GetTrainingTimes(string orgId);
		DataTable GetTrainingResults(string orgId,string subjectid,string preDate,string date);
		DataTable GetAverageByUsersUid(string UsersUid);
		ZalbeNo.Model.TRAIN.T_TRAININGSCORE GetModelByImp(string ORG_ID, string USERS_NAME, string SUBJECTID, string TASKID);
		/// <summary>
		/// GetHistoryScoreStaByUsersUid takes a DataSet from the caller along with UsersUid, so the
		/// caller supplies that DataSet first.
		/// </summary>
		DataTable GetHistoryScoreStaByUsersUid(DataSet ds,string UsersUid);
		DataSet GetNewestScore(string strWhere);
	}
}
