/*
 * Declares data access for TBL_SYS_APP_Model: count, lookup by ID or app code, add, edit, delete
 * by ID list, and paged queries returned as JSON, a typed list or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	/// <summary>
	/// 接口层应用
	/// </summary>
	public interface SysAppIDAL
	{
		int Count(string strwhere);
		TBL_SYS_APP_Model GetModelByID(string Id);
		TBL_SYS_APP_Model GetModelByAppCode(string Code);
		bool Add(TBL_SYS_APP_Model model);
		bool Edit(TBL_SYS_APP_Model model);
		bool Delete(string IDList);
		/// <summary>
		/// Each paged query comes in a form without order and a form with it.
		/// </summary>
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order);
		List<TBL_SYS_APP_Model> QueryList(int PageIndex, int PageSize, string strwhere);
		List<TBL_SYS_APP_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// QueryProc returns void, unlike the other query methods.
		/// </summary>
		void QueryProc(int PageIndex, int PageSize ,string strwhere,string order);
	}
}
