/*
 * Declares create, read, update and delete for FIRE_EPUIP_TYPE keyed by ID, with paging. It also
 * has a second row mapping, a second add and edit pair, a separate count and a delete over a list.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_EPUIP_TYPE
	/// </summary>
	public interface IFIRE_EPUIP_TYPE
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE DataRowToModel2(DataRow row);
		bool AddEpuType(ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE model);
		bool EditEpuType(ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE model);
		/// <summary>
		/// A count separate from GetRecordCount, taking the same where string.
		/// </summary>
		int GetEpuTypeCount(string strWhere);
		/// <summary>
		/// Takes several equipment types in one string.
		/// </summary>
		bool DelEpuType(string EpuTypeList);
	}
}
