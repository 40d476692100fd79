/*
 * Declares the operations for TBL_SYS_ROLE_Model: lookup by Id or AppId, add, edit, delete, a
 * count and paged queries. It also returns role-to-menu data as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	/// <summary>
	/// 接口层角色
	/// </summary>
	public interface SysRoleIDAL
	{
		TBL_SYS_ROLE_Model GetModelByID(string Id);
		TBL_SYS_ROLE_Model GetModelByAppId(string AppId);
		bool Add(TBL_SYS_ROLE_Model model);
		bool Edit(TBL_SYS_ROLE_Model model);
		bool Delete(string IDList);
		int Count(string where);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order);
		List<TBL_SYS_ROLE_Model> QueryList(int PageIndex, int PageSize, string strwhere);
		List<TBL_SYS_ROLE_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		void QueryProc(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// RolegetMenu takes both an appid and a roleId and returns an untyped DataTable rather
		/// than models.
		/// </summary>
		DataTable RolegetMenu(string appid,string roleId);
		/// <summary>
		/// QueryDataTable has the same signature as the four-argument QueryPage.
		/// </summary>
		DataTable QueryDataTable(int PageIndex, int PageSize, string strwhere, string order);
	}
}
