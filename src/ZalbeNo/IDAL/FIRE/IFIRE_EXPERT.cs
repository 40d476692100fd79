/*
 * Declares create, read, update and delete for FIRE_EXPERT keyed by ID, ordered paging, and top-N
 * queries as a list or DataTable.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_EXPERT
	/// </summary>
	public interface IFIRE_EXPERT
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_EXPERT model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_EXPERT model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_EXPERT GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_EXPERT DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.FIRE.FIRE_EXPERT> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		List<ZalbeNo.Model.FIRE.FIRE_EXPERT> QueryTopExpertsList(string strwhere, string order, int nums);
		/// <summary>
		/// nums defaults to 5 here, while QueryTopExpertsList requires it.
		/// </summary>
		DataTable QueryTopExperts(string strwhere, string order, int nums = 5);
	}
}
