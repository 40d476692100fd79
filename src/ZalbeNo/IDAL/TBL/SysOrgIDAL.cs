/*
 * Declares the operations for TBL_SYS_ORG_Model: a count, a lookup by ID or by OrgCode, add, edit
 * and delete. Paged queries come as a string, a typed list or a DataTable, with optional ordering.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	public interface SysOrgIDAL
	{
		int Count(string strwhere);
		TBL_SYS_ORG_Model GetModelByID(string ID);
		/// <summary>
		/// GetModelByOrgCode offers a second key for fetching a single record besides the ID
		/// lookup.
		/// </summary>
		TBL_SYS_ORG_Model GetModelByOrgCode(string OrgCode);
		bool Add(TBL_SYS_ORG_Model model);
		bool Edit(TBL_SYS_ORG_Model model);
		bool Delete(string IDList);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order);
		List<TBL_SYS_ORG_Model> QueryList(int PageIndex, int PageSize, string strwhere);
		List<TBL_SYS_ORG_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		void QueryProc(int PageIndex, int PageSize, string strwhere, string order);
	}
}
