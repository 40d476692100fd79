/*
 * Declares the operations for TBL_SYS_PERM_Model: lookup by Id or AppId, add, edit, delete and a
 * count. Paged queries come in string, list and DataTable forms, each with an overload that takes
 * an order string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	/// <summary>
	/// 接口层权限项
	/// </summary>
	public interface SysPermIDAL
	{
		TBL_SYS_PERM_Model GetModelByID(string Id);
		/// <summary>
		/// Both lookups return a single model, so GetModelByAppId cannot hand back more than one
		/// match.
		/// </summary>
		TBL_SYS_PERM_Model GetModelByAppId(string AppId);
		bool Add(TBL_SYS_PERM_Model model);
		bool Edit(TBL_SYS_PERM_Model model);
		bool Delete(string IDList);
		int Count(string where);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order);
		List<TBL_SYS_PERM_Model> QueryList(int PageIndex, int PageSize, string strwhere);
		List<TBL_SYS_PERM_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		void QueryProc(int PageIndex, int PageSize, string strwhere, string order);
	}
}
