/*
 * Declares CRUD, DataRow mapping, lists, counts and paged lists for TBL_CAMERA records, with
 * overloads that add an org id and an is_content string.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层TBL_CAMERA
	/// </summary>
	public interface ITBL_CAMERA
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.TBL_CAMERA model);
		bool Update(ZalbeNo.Model.TBL_CAMERA model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.TBL_CAMERA GetModel(string ID);
		ZalbeNo.Model.TBL_CAMERA DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// Overload with org id and is_content strings added after the where string.
		/// </summary>
		int GetRecordCount(string strWhere, string OrgId, string is_content);
		List<ZalbeNo.Model.TBL_CAMERA> QueryList(int PageIndex, int PageSize, string strwhere);
		List<ZalbeNo.Model.TBL_CAMERA> QueryList(int PageIndex, int PageSize, string strwhere, string OrgId, string is_content);
		/// <summary>
		/// Same parameters as the matching QueryList overload; the difference between them is not
		/// visible from the signature.
		/// </summary>
		List<ZalbeNo.Model.TBL_CAMERA> QueryList2(int PageIndex, int PageSize, string strwhere, string OrgId, string is_content);
	}
}
