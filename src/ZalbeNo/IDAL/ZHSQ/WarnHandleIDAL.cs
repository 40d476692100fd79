/*
 * Declares the operations for ZHSQ_WARN_HANDLE_Model: lookup by ID, add, delete and edit. Paged
 * queries return a string, a typed list or a DataTable, plus a void QueryProc that always takes an
 * order string.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.ZHSQ;
namespace ZalbeNo.IDAL.ZHSQ
{
	/// <summary>
	/// 接口层WarnHandleDAL
	/// </summary>
	public interface WarnHandleIDAL
	{
		ZHSQ_WARN_HANDLE_Model GetModelByID(string ID);
		bool Add(ZHSQ_WARN_HANDLE_Model model);
		bool Delete(string IDList);
		bool Edit(ZHSQ_WARN_HANDLE_Model model);
		/// <summary>
		/// PageIndex and PageSize are plain ints, and the signature fixes no range for them.
		/// </summary>
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order);
		List<ZHSQ_WARN_HANDLE_Model> QueryList(int PageIndex, int PageSize, string strwhere);
		List<ZHSQ_WARN_HANDLE_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		void QueryProc(int PageIndex, int PageSize, string strwhere, string order);
	}
}
