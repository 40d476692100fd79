/*
 * Declares the operations for TBL_SYS_MENU_Model: lookups by Id, AppId and code, add and edit in
 * two variants, and delete plus a separate DeleteRoleMenu. It also has an unpaged QueryWhere, a
 * menu fetch by type string, and the usual paged queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	/// <summary>
	/// 接口层菜单
	/// </summary>
	public interface SysMenuIDAL
	{
		TBL_SYS_MENU_Model GetModelByID(string Id);
		TBL_SYS_MENU_Model GetModelByAppId(string AppId);
		bool Add(TBL_SYS_MENU_Model model);
		bool Edit(TBL_SYS_MENU_Model model);
		bool Delete(string IDList);
		int Count(string where);
		/// <summary>
		/// QueryWhere returns a typed list and takes no PageIndex or PageSize, unlike QueryList.
		/// </summary>
		List<TBL_SYS_MENU_Model> QueryWhere(string strwhere);
		bool DeleteRoleMenu(string IDList);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere,string order);
		List<TBL_SYS_MENU_Model> QueryList(int PageIndex, int PageSize, string strwhere);
		List<TBL_SYS_MENU_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		void QueryProc(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// flowAdd and flowEdit take the same model and return a bool, just as Add and Edit do.
		/// </summary>
		bool flowAdd(TBL_SYS_MENU_Model model);
		bool flowEdit(TBL_SYS_MENU_Model model);
		List<TBL_SYS_MENU_Model> typegetmenu(string type);
		TBL_SYS_MENU_Model GetModelByCODE(string code);
	}
}
