/*
 * Declares data access for OA_MEETING_MEMO models from the ZalbeNo.Model namespace, with add,
 * update, delete, delete by condition and several paging forms.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// IOA_MEETING_MEMO
	/// </summary>
	public interface IOA_MEETING_MEMO
	{
		bool Add(ZalbeNo.Model.OA_MEETING_MEMO model);
		ZalbeNo.Model.OA_MEETING_MEMO DataRowToModel(DataRow row);
		bool Delete(string ID);
		bool DeleteWhere(string where);
		bool DeleteList(string IDlist);
		bool Exists(string ID);
		DataSet GetList(string strWhere);
		/// <summary>
		/// Parameter order differs between the paging methods. GetList takes size then index,
		/// GetListByPage takes filter, order, size and index, and PageList takes index then size.
		/// </summary>
		DataSet GetList(int PageSize, int PageIndex, string strwhere);
		DataSet GetListByPage(string strwhere,string order ,int PageSize, int PageIndex);
		ZalbeNo.Model.OA_MEETING_MEMO GetModel(string ID);
		int GetRecordCount(string strWhere);
		bool Update(ZalbeNo.Model.OA_MEETING_MEMO model);
		/// <summary>
		/// count is passed by ref, so the implementation can write a total back into the caller's
		/// variable.
		/// </summary>
		List<ZalbeNo.Model.OA_MEETING_MEMO> PageList(int PageIndex, int PageSize, string where, string order, ref int count);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
	}
}
