/*
 * Declares data access for ZHSQ_DEVICE_INFO_Model: add, edit and delete, and bulk reassignment of
 * many devices in one call. It also covers lookup by device code or ID, a count, and paged reads
 * as JSON, list or DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model.ZHSQ;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层DeviceInfoDAL
	/// </summary>
	public interface DeviceInfoIDAL
	{
		bool Add(ZHSQ_DEVICE_INFO_Model model);
		bool Edit(ZHSQ_DEVICE_INFO_Model model);
		bool Delete(string IDList);
		/// <summary>
		/// Each Edit_ method pairs one new value with an ID list string; Edit_DEV also takes the
		/// name of the field to change.
		/// </summary>
		bool Edit_ORG(string org_code, string IDList);
		bool Edit_Folder(string folder_code, string IDList);
		bool Edit_HY(string hy_code, string IDList);
		bool Edit_DEV(string field, string value, string IDList);
		ZHSQ_DEVICE_INFO_Model GetModelBydeviceID(string DEV_CODE);
		ZHSQ_DEVICE_INFO_Model GetModelByID(string ID);
		int Count(string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order);
		List<ZHSQ_DEVICE_INFO_Model> QueryList(int PageIndex, int PageSize, string strwhere);
		List<ZHSQ_DEVICE_INFO_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// Takes paging and order arguments but returns nothing.
		/// </summary>
		void QueryProc(int PageIndex, int PageSize, string strwhere, string order);
	}
}
