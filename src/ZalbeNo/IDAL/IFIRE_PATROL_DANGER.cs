/*
 * Declares the data-access contract for FIRE_PATROL_DANGER records that the MySQL class in
 * ZalbeNo.OracleDAL implements. It covers existence checks, inserts, full and state-only updates,
 * deletes, lookups, filtered lists, paging and a prepared-insert builder.
 */
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层FIRE_PATROL_DANGER
	/// </summary>
	public interface IFIRE_PATROL_DANGER
	{
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		bool Exists(string ID);
		/// <summary>
		/// 增加一条数据
		/// </summary>
		bool Add(ZalbeNo.Model.FIRE_PATROL_DANGER model);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		bool Update(ZalbeNo.Model.FIRE_PATROL_DANGER model);
        /// <summary>
        /// 更新预警状态
        /// </summary>
        bool UpdateState(ZalbeNo.Model.FIRE_PATROL_DANGER model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		bool Delete(string ID);
		/// <summary>
		/// Takes comma-separated IDs; the implementation trims each item and strips any surrounding
		/// quotes.
		/// </summary>
		bool DeleteList(string IDlist );
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		ZalbeNo.Model.FIRE_PATROL_DANGER GetModel(string ID);
        /// <summary>
        /// Looks up by task, spot and a third key compared with EXTENDCODE3; returns null when
        /// nothing matches.
        /// </summary>
        ZalbeNo.Model.FIRE_PATROL_DANGER getModelByTaskId(string taskId, string spotId, string traId);
        ZalbeNo.Model.FIRE_PATROL_DANGER DataRowToModel(DataRow row);
        /// <summary>
        /// strWhere is raw SQL placed after where, and must not be null.
        /// </summary>
        int GetRecordCount(string strWhere);
        DataSet GetList(string strWhere);

        /// <summary>
        ///  分页查询
        /// </summary>
        List<ZalbeNo.Model.FIRE_PATROL_DANGER> QueryList(int PageIndex, int PageSize, string strwhere, string order);
        /// <summary>
        /// PageIndex starts at 1; a null or empty filter or order is skipped.
        /// </summary>
        DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order);
        /// <summary>
        /// sql语句
        /// </summary>
        CommonSql addSql(ZalbeNo.Model.FIRE_PATROL_DANGER dangerModel);
	}
}
