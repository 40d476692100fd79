/*
 * Declares create, read, update and delete for FIRE_EPUIP keyed by ID, with paging. It adds a
 * second row mapping and a second add and edit pair.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_EPUIP
	/// </summary>
	public interface IFIRE_EPUIP
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_EPUIP model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_EPUIP model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_EPUIP GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_EPUIP DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.FIRE.FIRE_EPUIP> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// DataRowToModel2, AddEpu and EditEpu exist alongside DataRowToModel, Add and Update for
		/// the same model type.
		/// </summary>
		ZalbeNo.Model.FIRE.FIRE_EPUIP DataRowToModel2(DataRow row);
		bool AddEpu(ZalbeNo.Model.FIRE.FIRE_EPUIP model);
		bool EditEpu(ZalbeNo.Model.FIRE.FIRE_EPUIP model);
	}
}
