/*
 * Declares CRUD, DataRow mapping, lists and counts for FIRE_SHIFTSMANS records, with no paged
 * queries.
 */
using System;
using System.Data;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_SHIFTSMANS
	/// </summary>
	public interface IFIRE_SHIFTSMANS
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS GetModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		/// <summary>
		/// Returns a CommonSql object instead of adding the record, so that it can be combined with
		/// other CommonSql values.
		/// </summary>
		ZalbeNo.Model.OA.CommonSql getAddMansSql(ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS model);
	}
}
