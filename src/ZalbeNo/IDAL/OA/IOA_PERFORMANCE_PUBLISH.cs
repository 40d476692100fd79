/*
 * Declares data access for OA_PERFORMANCE_PUBLISH records. It covers add, update, delete, paging,
 * lookups by organization and date, date-range lists and export, CommonSql builders for insert and
 * delete, and a per-user score update.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// IOA_PERFORMANCE_PUBLISH
	/// </summary>
	public interface IOA_PERFORMANCE_PUBLISH
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH model);
		bool Update(ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH GetModel(string ID);
		ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		DataTable getPublishListByTime(string where);
		List<ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// getInsertStaSql and getDeleteStaSql return CommonSql objects, and the delete builder is
		/// keyed by a PID string rather than a model.
		/// </summary>
		ZalbeNo.Model.OA.CommonSql getInsertStaSql(ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH model);
		ZalbeNo.Model.OA.CommonSql getDeleteStaSql(string PID);
		ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH GetModelByOrgIdAndDate(string orgId , string addDate);
		DataTable getPublishPerListByPID(string pid);
		DataTable GetAddPublishByDate(string orgId, string startDate , string endDate);
		DataTable getPublishListByDateRange(string orgId, string startDate, string endDate);
		DataTable expList(string orgId, string startDate, string endDate);
		/// <summary>
		/// ExistsByOidPdate checks by organization and date. The second overload also narrows to
		/// one user, which matches the key taken by UpdateFraction.
		/// </summary>
		bool ExistsByOidPdate(string orgId,string addDate);
		bool ExistsByOidPdate(string orgId, string addDate, string uid);
		/// <summary>
		/// fraction is a nullable decimal, so the signature allows null to be passed.
		/// </summary>
		bool UpdateFraction(string orgId, string addDate, string uid, decimal? fraction);
	}
}
