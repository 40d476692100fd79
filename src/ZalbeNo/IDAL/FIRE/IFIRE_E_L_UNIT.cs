/*
 * Declares create, read, update and delete for FIRE_E_L_UNIT keyed by ID, paging with an extra
 * mod_code argument, and a top-unit list by condition.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_E_L_UNIT
	/// </summary>
	public interface IFIRE_E_L_UNIT
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_E_L_UNIT model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_E_L_UNIT model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_E_L_UNIT GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_E_L_UNIT DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// Both paged methods take mod_code after the order string.
		/// </summary>
		List<ZalbeNo.Model.FIRE.FIRE_E_L_UNIT> QueryList(int PageIndex, int PageSize, string strwhere, string order, string mod_code);
		List<ZalbeNo.Model.FIRE.FIRE_E_L_UNIT> QueryTopUnitByOrgId(string condition);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order,string mod_code);
	}
}
