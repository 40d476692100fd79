/*
 * Declares create, read, update and delete for FIRE_GIS_BASE keyed by ID, index-range paging, and
 * two list queries per organisation ID.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_GIS_BASE
	/// </summary>
	public interface IFIRE_GIS_BASE
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_GIS_BASE model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_GIS_BASE model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_GIS_BASE GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_GIS_BASE DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		/// <summary>
		/// Both per-organisation queries return typed lists rather than DataTables.
		/// </summary>
		List<ZalbeNo.Model.FIRE.FIRE_GIS_BASE> getOrgIdGisBase(string OrgId);
		List<ZalbeNo.Model.FIRE.FIRE_GIS_BASE> getCampListByOrgId(string OrgId);
	}
}
