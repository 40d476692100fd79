/*
 * Declares add, update, row mapping, lists, counts and paged lists for TBL_DEFAULT_VIDEO records.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层TBL_DEFAULT_VIDEO
	/// </summary>
	public interface ITBL_DEFAULT_VIDEO
	{
		bool Add(ZalbeNo.Model.TBL_DEFAULT_VIDEO model);
		ZalbeNo.Model.TBL_DEFAULT_VIDEO DataRowToModel(DataRow row);
		/// <summary>
		/// The only delete method declared; it takes all ids in one string.
		/// </summary>
		bool DeleteList(string IDlist );
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.TBL_DEFAULT_VIDEO> QueryList(int PageIndex,int PageSize,string strwhere);
		bool Update(ZalbeNo.Model.TBL_DEFAULT_VIDEO model);
	}
}
