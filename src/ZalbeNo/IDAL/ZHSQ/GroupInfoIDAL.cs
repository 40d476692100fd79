/*
 * Declares the operations for ZHSQ_GROUP_INFO_Model: lookup by ID, add, delete and edit. Paged
 * queries return a string, a typed list or a DataTable, each with an overload taking an order
 * string, plus a void QueryProc.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.ZHSQ;
using ZalbeNo.Model;
namespace ZalbeNo.IDAL.ZHSQ
{
	/// <summary>
	/// 接口层GroupInfoDAL
	/// </summary>
	public interface GroupInfoIDAL
	{
		ZHSQ_GROUP_INFO_Model GetModelByID(string ID);
		/// <summary>
		/// Add, Delete and Edit report their outcome only as a bool.
		/// </summary>
		bool Add(ZHSQ_GROUP_INFO_Model model);
		bool Delete(string IDList);
		bool Edit(ZHSQ_GROUP_INFO_Model model);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order);
		List<ZHSQ_GROUP_INFO_Model> QueryList(int PageIndex, int PageSize, string strwhere);
		List<ZHSQ_GROUP_INFO_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		void QueryProc(int PageIndex, int PageSize, string strwhere, string order);
	}
}
