/*
 * Reads and writes rows of the TBL_SYS_ROLE table through MySqlHelper and maps them to
 * TBL_SYS_ROLE_Model objects. It follows the same lookup, insert, update, delete and paging
 * pattern as the other table classes. Two extra queries reach beyond that table: RolegetMenu lists
 * every menu joined with the menus one role holds in one app, and QueryDataTable pages roles
 * together with their organization name. Values passed to lookups and writes are bound as
 * parameters, whereas condition and order strings are pasted into the SQL text.
 */
using System;
using System.Data;
using System.Text;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
using ZalbeNo.Common;
using System.Collections.Generic;
using ZalbeNo.IDAL.TBL;
using MySql.Data.MySqlClient;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
	/// <summary> 
    /// 角色管理SysRole数据访问实现类
	/// </summary>
    public class SysRoleDAL : SysRoleIDAL
	{
		#region DataRow转换模型
		/// <summary>
		/// 从DataRow转换成TBL_SYS_ROLE_Model实体
		/// </summary>
		/// <param name="model">要转换的实体</param>
		/// <param name="dr">DataRow</param>
		private void DataRowToModel(TBL_SYS_ROLE_Model model, DataRow dr)
		{
			// Non-null columns are copied as strings, and NULL ones leave the property as it was.
			// The row must contain all six columns, or the indexer throws.
			if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
			if (!DBNull.Value.Equals(dr["APP_ID"])) model.APP_ID = dr["APP_ID"].ToString();
			if (!DBNull.Value.Equals(dr["ROLE_NAME"])) model.ROLE_NAME = dr["ROLE_NAME"].ToString();
			if (!DBNull.Value.Equals(dr["ROLE_DES"])) model.ROLE_DES = dr["ROLE_DES"].ToString();
			if (!DBNull.Value.Equals(dr["ROLE_SYS"])) model.ROLE_SYS = dr["ROLE_SYS"].ToString();
			if (!DBNull.Value.Equals(dr["ORG_ID"])) model.ORG_ID = dr["ORG_ID"].ToString();
		}
		/// <summary>
		/// 从DataRow转换成TBL_SYS_ROLE_Model实体
		/// </summary>
		/// <param name="dr">DataRow</param>
		private TBL_SYS_ROLE_Model DataRowToModel(DataRow dr)
		{
			// The new-model form, used by DataTableToList for each row.
			TBL_SYS_ROLE_Model model = new TBL_SYS_ROLE_Model();

			if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
			if (!DBNull.Value.Equals(dr["APP_ID"])) model.APP_ID = dr["APP_ID"].ToString();
			if (!DBNull.Value.Equals(dr["ROLE_NAME"])) model.ROLE_NAME = dr["ROLE_NAME"].ToString();
			if (!DBNull.Value.Equals(dr["ROLE_DES"])) model.ROLE_DES = dr["ROLE_DES"].ToString();
			if (!DBNull.Value.Equals(dr["ROLE_SYS"])) model.ROLE_SYS = dr["ROLE_SYS"].ToString();
			if (!DBNull.Value.Equals(dr["ORG_ID"])) model.ORG_ID = dr["ORG_ID"].ToString();

			return model;
		}
		/// <summary>
		/// 从DataTable转换成List实体List
		/// </summary>
		/// <param name="dt">DataTable</param>
		private List<TBL_SYS_ROLE_Model> DataTableToList(DataTable dt)
		{
			List<TBL_SYS_ROLE_Model> modelList = new List<TBL_SYS_ROLE_Model>();
			// An empty table yields an empty list, not null.
			if (dt.Rows.Count > 0)
			{
				foreach (DataRow dr in dt.Rows)
				{
					modelList.Add(DataRowToModel(dr));
				}
			}
			return modelList;
		}
		#endregion
		#region   查询实体对象
		/// <summary>
		/// 根据ID得到对象实体
		/// </summary>
		/// <param name="Id">ID</param>
        public TBL_SYS_ROLE_Model GetModelByID(string Id)
        {
            TBL_SYS_ROLE_Model model = null;
            // Binds the ID as a size-36 VarChar and maps only the first match. Returns null when
            // there is none.
            string sql = "select * from TBL_SYS_ROLE where ID=@ID";
            MySqlParameter[] parameters = new MySqlParameter[]{
                    new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = Id;
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_ROLE_Model();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据AppId得到对象实体
        /// </summary>
        /// <param name="AppId">AppId</param>
        public TBL_SYS_ROLE_Model GetModelByAppId(string AppId)
        {
            TBL_SYS_ROLE_Model model = null;
            // Matches on APP_ID only, so when several roles belong to one app the first row
            // returned is the one mapped. Returns null when none match.
            string sql = "select * from TBL_SYS_ROLE where APP_ID=@APP_ID";
            MySqlParameter[] parameters = new MySqlParameter[]{
                    new MySqlParameter("@APP_ID", MySqlDbType.VarChar,50)};
            parameters[0].Value = AppId;
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_ROLE_Model();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }
		#endregion

		#region   执行简单SQL语句
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(TBL_SYS_ROLE_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			// ID is written from the model like the other columns, so it has to be set before the
			// call.
			strSql.Append("insert into TBL_SYS_ROLE (APP_ID,ROLE_NAME,ROLE_DES,ROLE_SYS,ORG_ID,ID)");
			strSql.Append("values");
			strSql.Append("(@APP_ID,@ROLE_NAME,@ROLE_DES,@ROLE_SYS,@ORG_ID,@ID)");

			MySqlParameter[] parameters = new MySqlParameter[]{
					new MySqlParameter("@APP_ID",model.APP_ID),
					new MySqlParameter("@ROLE_NAME",model.ROLE_NAME),
					new MySqlParameter("@ROLE_DES",model.ROLE_DES),
					new MySqlParameter("@ROLE_SYS",model.ROLE_SYS),
					new MySqlParameter("@ORG_ID",model.ORG_ID),
                    new MySqlParameter("@ID",model.ID)};
            int ret = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // True only when at least one row was reported affected.
            if (ret > 0)
            {
				return true; 
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Edit(TBL_SYS_ROLE_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			// Updates the five non-key columns of the row whose ID equals model.ID, and returns
			// false when no row is affected.
			strSql.Append("update TBL_SYS_ROLE set ");
			strSql.Append("APP_ID=@APP_ID,");
			strSql.Append("ROLE_NAME=@ROLE_NAME,");
			strSql.Append("ROLE_DES=@ROLE_DES, ");
			strSql.Append("ROLE_SYS=@ROLE_SYS, ");
            strSql.Append("ORG_ID=@ORG_ID ");
            strSql.Append(" where ID=@ID");
			MySqlParameter[] parameters = new MySqlParameter[]{
					new MySqlParameter("@APP_ID",model.APP_ID),
					new MySqlParameter("@ROLE_NAME",model.ROLE_NAME),
					new MySqlParameter("@ROLE_DES",model.ROLE_DES),
					new MySqlParameter("@ROLE_SYS",model.ROLE_SYS),
					new MySqlParameter("@ORG_ID",model.ORG_ID),
					new MySqlParameter("@ID",model.ID)};
            int ret = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            if (ret > 0)
            {
				return true; 
			}
			else
			{
				return false;
			}
		}
 
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool Delete(string IDList)
		{
			// IDs are split on the three-character separator ',', and null becomes an empty string
			// that still gives one empty ID. Example: "r1','r2','r3" becomes @ID0, @ID1 and @ID2
			// with values r1, r2 and r3. The statement then reads delete from TBL_SYS_ROLE where
			// ID in(@ID0,@ID1,@ID2).
			string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
			string[] names = new string[ids.Length];
			MySqlParameter[] parameters = new MySqlParameter[ids.Length];
			for (int i = 0; i < ids.Length; i++)
			{
				names[i] = "@ID" + i;
				parameters[i] = new MySqlParameter(names[i], ids[i]);
			}
			string sql="delete from TBL_SYS_ROLE where ID in(" + string.Join(",", names) + ")";
            try
            {
                int ret = MySqlHelper.ExecuteSql(sql, parameters);
                // Returns false both when no row was deleted and when ExecuteSql throws.
                if(ret>0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
		}
		#endregion

		#region   查询实体对象
		/// <summary>
		/// 查询数据条数
		/// </summary>        
		/// <param name="where">查询条件</param>
		public int Count(string where)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from TBL_SYS_ROLE ");
            // The condition is appended raw after WHERE. Null or empty counts every role, and any
            // exception is turned into 0.
            if (where != null && where != "")
			{
				strSql.Append(" where " + where);
			}
			try
			{
                return MySqlHelper.GetCount(strSql.ToString());
			}
			catch
			{
				return 0;
			}
		}
		#endregion

        #region Sql语句
        /// <summary>
        /// 分页获取数据列表JSON
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns>JSON</returns>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Serializes the page from QueryPage. The overload taking order differs only by
            // forwarding it.
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
        }
        /// <summary>
        /// 分页获取数据列表JSON
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序条件</param>
        /// <returns>JSON</returns>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns>List实体List</returns>
        public List<TBL_SYS_ROLE_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // Converts the page with DataTableToList, so an empty page gives an empty list.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序条件</param>
        /// <returns>List实体List</returns>
        public List<TBL_SYS_ROLE_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            // Paging itself is done in MySqlHelper.QueryPage, with the table name fixed to
            // TBL_SYS_ROLE.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_ROLE", strwhere);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序条件</param>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_ROLE", strwhere, order);
        }

        /// <summary>
        /// 调用分页存储过程
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序条件</param>
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int total = 0;
            SqlPagerHelperOra.Select(PageSize, PageIndex, out total, "TBL_SYS_ROLE", "*", null, null, null);
        }

        #endregion

        #region RolegetMenu
        public DataTable RolegetMenu(string appid,string roleId)
        {
            StringBuilder strSql = new StringBuilder();
            // The left join keeps every menu row. b.menu_id is filled only for menus assigned to
            // the given role within the given app and is NULL otherwise, so a caller can tell
            // assigned from unassigned menus by that column.
            strSql.Append("select t.id,t.menu_title,b.menu_id from TBL_SYS_MENU t ");
            strSql.Append("left join");
            // The subquery filters TBL_SYS_ROLEMENU by both app ID and role ID before the join, so
            // assignments belonging to other roles or apps never fill menu_id.
            strSql.Append("(select menu_id from TBL_SYS_ROLEMENU where app_ID=@APP_ID and ROLE_ID=@ROLE_ID) ");
            strSql.Append(" b on  t.id=b.menu_id");
            MySqlParameter[] parameters = new MySqlParameter[]{
                    new MySqlParameter("@APP_ID",appid),
                    new MySqlParameter("@ROLE_ID",roleId)};
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString(), parameters);
            // Because the join keeps every menu, the table is empty only when TBL_SYS_MENU has no
            // rows. In that case the method returns null rather than an empty table, so callers
            // must check for null.
            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 查询角色
        /// <summary>
        /// 查询角色
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="strwhere"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public DataTable QueryDataTable(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex is 1-based. With PageIndex 3 and PageSize 10 the offset is (3 - 1) * 10 =
            // 20, and the query ends with limit 20, 10, which returns rows 21 to 30.
            int cindex = (PageIndex - 1) * PageSize;

            StringBuilder strSql = new StringBuilder();
            // The join is wrapped in the derived table s so that strwhere and order can refer to
            // org_name and the role columns as plain names. The left join keeps roles whose org_id
            // has no match in fire_org, with org_name NULL.
            strSql.Append(" select * from(select t.* ,o.org_name from TBL_SYS_ROLE t left join fire_org o on t.org_id = o.org_id) s ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            // order is appended raw after ORDER BY. Without it, the row order, and so which rows
            // fall on each page, is left to the database.
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            // MySQL's two-argument LIMIT takes the offset first and the row count second.
            strSql.Append(" limit " + cindex.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        #endregion
    }
}
