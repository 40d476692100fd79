/*
 * Declares create, read, update and delete for FIRE_HYDRANT keyed by ID, ordered paging, and a
 * hydrant list per organisation ID.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_HYDRANT
	/// </summary>
	public interface IFIRE_HYDRANT
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_HYDRANT model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_HYDRANT model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_HYDRANT GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_HYDRANT DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.FIRE.FIRE_HYDRANT> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// Takes an organisation ID directly instead of a where string.
		/// </summary>
		DataTable getHydList(string orgId);
	}
}
