/*
 * Declares data access for OA_RECIPE_PLAN records, adding a name check per organization, CommonSql
 * builders for insert and update, and a past-recipe lookup by organization.
 */
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// 接口层OA_RECIPE_PLAN
	/// </summary>
	public interface IOA_RECIPE_PLAN
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_RECIPE_PLAN model);
		bool Update(ZalbeNo.Model.OA.OA_RECIPE_PLAN model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.OA_RECIPE_PLAN GetModel(string ID);
		ZalbeNo.Model.OA.OA_RECIPE_PLAN DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		/// <summary>
		/// ExistsNAME checks a name within one ORG_ID rather than by record ID.
		/// </summary>
		bool ExistsNAME(string NAME, string ORG_ID);
		/// <summary>
		/// getInsertPlanSql and getUpdatePlanSql return CommonSql objects instead of bool.
		/// </summary>
		CommonSql getInsertPlanSql(ZalbeNo.Model.OA.OA_RECIPE_PLAN model);
		CommonSql getUpdatePlanSql(ZalbeNo.Model.OA.OA_RECIPE_PLAN model);
		DataTable GetPastRecipes(string OrgId);
	}
}
