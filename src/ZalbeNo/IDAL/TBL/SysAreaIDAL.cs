/*
 * Declares data access for TBL_SYS_AREA_Model: count, two lookups, add, edit, delete by ID list,
 * paged JSON, list and DataTable queries, and GetPIDS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	public interface SysAreaIDAL
	{
		int Count(string strwhere);
		/// <summary>
		/// GetModelByID and GetModelByAreaCode both take a string named AreaCode.
		/// </summary>
		TBL_SYS_AREA_Model GetModelByID(string AreaCode);
		TBL_SYS_AREA_Model GetModelByAreaCode(string AreaCode);
		bool Add(TBL_SYS_AREA_Model model);
		bool Edit(TBL_SYS_AREA_Model model);
		bool Delete(string IDList);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order);
		List<TBL_SYS_AREA_Model> QueryList(int PageIndex, int PageSize, string strwhere);
		List<TBL_SYS_AREA_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		void QueryProc(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// GetPIDS takes a code and an existing TBL_SYS_AREA_PID_Model and returns a model of the
		/// same type.
		/// </summary>
		TBL_SYS_AREA_PID_Model GetPIDS(string code, TBL_SYS_AREA_PID_Model area_s);
	}
}
