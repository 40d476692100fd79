/*
 * Declares the operations for TBL_SYS_EMP_POL: add, count, delete, edit, lookup and paged queries.
 * It adds a paged VIEW_SYS_EMP_POL list with its own count, and a TBL_SYS_POLLEVEL list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model;
namespace ZalbeNo.IDAL.TBL
{
	public interface TBL_SYS_EMP_POLIDAL
	{
		bool Add(TBL_SYS_EMP_POL model);
		int Count(string where);
		bool Delete(string IDList);
		bool Edit(TBL_SYS_EMP_POL model);
		TBL_SYS_EMP_POL GetModelByID(string ID);
		DataTable QueryDataTable(int PageIndex, int PageSize, string strwhere, string order);
		List<TBL_SYS_EMP_POL> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// PageListVIEW hands its count back through a ref int alongside the returned list.
		/// </summary>
		List<VIEW_SYS_EMP_POL> PageListVIEW(int PageIndex, int PageSize, string strwhere, string order, ref int count);
		int CountVIEW(string where);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		List<TBL_SYS_POLLEVEL> PageListPOLLEVEL(string strwhere, string order);
	}
}
