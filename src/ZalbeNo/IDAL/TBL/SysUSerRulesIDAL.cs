/*
 * Declares the operations for TBL_SYS_USERSRULES_Model: lookup, add, edit, four delete forms and a
 * count. It also covers rule lookups returned as DataTables, user selection for an AppId and
 * RuleID, and paged queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	/// <summary>
	/// 接口层用户授权
	/// </summary>
	public interface SysUSerRulesIDAL
	{
		TBL_SYS_USERSRULES_Model GetModelByID(string ID);
		bool Add(TBL_SYS_USERSRULES_Model model);
		bool Delete(string IDList);
		/// <summary>
		/// Delete is overloaded: one string deletes by IDList, while two strings take a user or
		/// role ID plus a ruleType. DeleteByRulesId has the same two-string shape.
		/// </summary>
		bool Delete(string userORroleID,string ruleType);
		bool DeleteByRulesId(string userORroleID, string ruleType);
		bool Edit(TBL_SYS_USERSRULES_Model model);
		int Count(string strwhere);
		DataTable getUserRules(string UsersUid, string appid, string rulesTypes);
		/// <summary>
		/// This getUserRules adds an org_id argument to the three-argument form.
		/// </summary>
		DataTable getUserRules(string UsersUid, string appid, string rulesTypes,String org_id);
		DataTable ChooseUSer(string AppId, string RuleID);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order);
		List<TBL_SYS_USERSRULES_Model> QueryList(int PageIndex, int PageSize, string strwhere);
		List<TBL_SYS_USERSRULES_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		void QueryProc(int PageIndex, int PageSize, string strwhere, string order);
		bool DeleteByUid(string USERS_UID);
	}
}
