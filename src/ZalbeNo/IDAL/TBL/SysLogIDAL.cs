/*
 * Declares the operations for TBL_SYS_LOG_Model: a single-record lookup, add, delete, edit and a
 * count over a strwhere string. Paged queries come in string, list and DataTable forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	public interface SysLogIDAL
	{
		TBL_SYS_LOG_Model GetModelByID(string ID);
		bool Add(TBL_SYS_LOG_Model model);
		bool Delete(string IDList );
		bool Edit(TBL_SYS_LOG_Model model);
		int Count(string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order);
		List<TBL_SYS_LOG_Model> QueryList(int PageIndex, int PageSize, string strwhere);
		List<TBL_SYS_LOG_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// QueryProc returns void, so a caller gets no rows back from it directly.
		/// </summary>
		void QueryProc(int PageIndex, int PageSize, string strwhere, string order);
	}
}
