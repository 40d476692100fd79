/*
 * Declares the operations for ZHSQ_FOLDER_INFO_Model: a count, a lookup by Id or Code, add, edit
 * and delete. Unpaged lists come as a DataTable, a typed list or TreeNodeModel nodes, and paged
 * queries come in three result shapes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.ZHSQ;
using ZalbeNo.Model;
namespace ZalbeNo.IDAL.ZHSQ
{
	/// <summary>
	/// 接口层FolderDAL
	/// </summary>
	public interface FolderIDAL
	{
		int Count(string strwhere);
		ZHSQ_FOLDER_INFO_Model GetModelByID(string Id);
		ZHSQ_FOLDER_INFO_Model GetModelByCode(string Code);
		bool Add(ZHSQ_FOLDER_INFO_Model model);
		bool Edit(ZHSQ_FOLDER_INFO_Model model);
		bool Delete(string IDList);
		DataTable GetModelList(string strwhere);
		List<ZHSQ_FOLDER_INFO_Model> GetModelToList(string strwhere);
		/// <summary>
		/// GetListToTree returns the same TreeNodeModel type that ToTreeIDAL returns, filtered by
		/// one strwhere string.
		/// </summary>
		List<TreeNodeModel> GetListToTree(string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order);
		List<ZHSQ_FOLDER_INFO_Model> QueryList(int PageIndex, int PageSize, string strwhere);
		List<ZHSQ_FOLDER_INFO_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		void QueryProc(int PageIndex, int PageSize, string strwhere, string order);
	}
}
