/*
 * Declares create, read, update and delete for FIRE_INTAKE_WHARF keyed by ID, row mapping, a
 * filtered DataSet and count, and ordered paging.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_INTAKE_WHARF
	/// </summary>
	public interface IFIRE_INTAKE_WHARF
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_INTAKE_WHARF model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_INTAKE_WHARF model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_INTAKE_WHARF GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_INTAKE_WHARF DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// Returns a typed list; QueryPage takes the same arguments and returns a DataTable.
		/// </summary>
		List<ZalbeNo.Model.FIRE.FIRE_INTAKE_WHARF> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
	}
}
