/*
 * Declares access to FIRE_CRANE_BAK records: the usual create, read, update and delete keyed by
 * ID, lookups and paging, two row mappings, and three builders that return statements instead of
 * reporting success.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_CRANE_BAK
	/// </summary>
	public interface IFIRE_CRANE_BAK
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.FIRE.FIRE_CRANE_BAK model);
		bool Update(ZalbeNo.Model.FIRE.FIRE_CRANE_BAK model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.FIRE.FIRE_CRANE_BAK GetModel(string ID);
		/// <summary>
		/// Sits beside GetModel with the same ID argument, just as DataRowToModel_1 sits beside
		/// DataRowToModel.
		/// </summary>
		ZalbeNo.Model.FIRE.FIRE_CRANE_BAK GetOriginalModel(string ID);
		ZalbeNo.Model.FIRE.FIRE_CRANE_BAK DataRowToModel(DataRow row);
		ZalbeNo.Model.FIRE.FIRE_CRANE_BAK DataRowToModel_1(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		List<ZalbeNo.Model.FIRE.FIRE_CRANE_BAK> QueryList(int PageIndex, int PageSize, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
		/// <summary>
		/// addSql, editSql and updateStateSql return CommonSql, the sql and param pair that
		/// MySqlHelper.ExecuteSqlTran runs together, so these statements can be batched into one
		/// transaction.
		/// </summary>
		ZalbeNo.Model.OA.CommonSql addSql(ZalbeNo.Model.FIRE.FIRE_CRANE_BAK model);
		ZalbeNo.Model.OA.CommonSql editSql(ZalbeNo.Model.FIRE.FIRE_CRANE_BAK model);
		ZalbeNo.Model.OA.CommonSql updateStateSql(ZalbeNo.Model.FIRE.FIRE_CRANE_BAK craneModel);
	}
}
