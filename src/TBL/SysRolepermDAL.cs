/*
 * Maps role-permission rows of TBL_SYS_ROLEPERM between MySQL and TBL_SYS_ROLEPERM_Model objects,
 * with lookup, insert, update, delete, count and paged queries. Lookups and lists read through
 * MySqlHelper into a DataTable and convert rows with the DataRowToModel helpers, which copy only
 * non-null columns. The paged JSON and list methods all go through QueryPage, which passes the
 * table name to MySqlHelper.QueryPage. RolePermDataset pairs every row of TBL_SYS_PERM with the
 * permission ids a role holds in one app. The class keeps no state between calls.
 */
using System;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using ZalbeNo.Common;
using ZalbeNo.Model.TBL;
using ZalbeNo.IDAL.TBL;
using System.Data;
using System.Text;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
    /// <summary>
    /// 角色权限数据接口实现
    /// </summary>
    class SysRolepermDAL:SysRolepermIDAL
    {
        #region DataRowToModel DataTableToList
        /// <summary>
        /// Fills an existing model in place; a DBNull column leaves the matching property at
        /// whatever value the model already held.
        /// </summary>
        private void DataRowToModel(TBL_SYS_ROLEPERM_Model model, DataRow dr)
        {
            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
            if (!DBNull.Value.Equals(dr["APP_ID"])) model.APP_ID = dr["APP_ID"].ToString();
            if (!DBNull.Value.Equals(dr["ROLE_ID"])) model.ROLE_ID = dr["ROLE_ID"].ToString();
            if (!DBNull.Value.Equals(dr["PERM_ID"])) model.PERM_ID = dr["PERM_ID"].ToString();
        }

        /// <summary>
        /// Does the same copy as the two-argument overload but on a fresh model, so null columns
        /// keep the model's default values.
        /// </summary>
        private TBL_SYS_ROLEPERM_Model DataRowToModel(DataRow dr)
        {
            TBL_SYS_ROLEPERM_Model model = new TBL_SYS_ROLEPERM_Model();
            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
            if (!DBNull.Value.Equals(dr["APP_ID"])) model.APP_ID = dr["APP_ID"].ToString();
            if (!DBNull.Value.Equals(dr["ROLE_ID"])) model.ROLE_ID = dr["ROLE_ID"].ToString();
            if (!DBNull.Value.Equals(dr["PERM_ID"])) model.PERM_ID = dr["PERM_ID"].ToString();
            return model;
        }

        /// <summary>
        /// Converts rows in table order; a table with no rows gives an empty list, not null.
        /// </summary>
        private List<TBL_SYS_ROLEPERM_Model> DataTableToList(DataTable dt)
        {
            List<TBL_SYS_ROLEPERM_Model> modelList = new List<TBL_SYS_ROLEPERM_Model>();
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
        #region 获取单个对象（相应数据库表查询）
        public TBL_SYS_ROLEPERM_Model GetModelByID(string Id)
        {
            TBL_SYS_ROLEPERM_Model model = null;
            string sql = "select * from TBL_SYS_ROLEPERM where ID=@ID";
            MySqlParameter[] p = { new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar, 36) };
            p[0].Value = Id;
            DataTable dt = MySqlHelper.QueryTable(sql, p);
            // Only the first row is mapped; no matching row gives null.
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_ROLEPERM_Model();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }

        public TBL_SYS_ROLEPERM_Model GetModelByRoleId(string RoleId)
        {
            TBL_SYS_ROLEPERM_Model model = null;
            // ROLE_ID can match several rows, but only the first row returned is mapped, and with
            // no ORDER BY the database decides which row that is.
            string sql = "select * from TBL_SYS_ROLEPERM where ROLE_ID=@ROLE_ID";
            MySqlParameter[] p = { new MySqlParameter("@ROLE_ID", MySqlDbType.VarChar, 36) };
            p[0].Value = RoleId;
            DataTable dt = MySqlHelper.QueryTable(sql, p);
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_ROLEPERM_Model();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }

        #endregion
        #region 使用DataTable方式
        public bool Add(TBL_SYS_ROLEPERM_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TBL_SYS_ROLEPERM (ID,APP_ID,ROLE_ID,PERM_ID)");
            strSql.Append("values");
            strSql.Append("(@ID,@APP_ID,@ROLE_ID,@PERM_ID)");


            // The ID is always a new 32-hex-digit GUID in N format, and any model.ID is ignored.
            // Exceptions are not caught, and true requires at least one inserted row.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID",  System.Guid.NewGuid().ToString("N")),
					new MySqlParameter("@APP_ID",  model.APP_ID),
					new MySqlParameter("@ROLE_ID",  model.ROLE_ID),
					new MySqlParameter("@PERM_ID",  model.PERM_ID) 
                                      };

            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Edit(TBL_SYS_ROLEPERM_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_ROLEPERM set ");
            strSql.Append("APP_ID=@APP_ID,");
            strSql.Append("ROLE_ID=@ROLE_ID,");
            strSql.Append("PERM_ID=@PERM_ID ");
            // Updates the row whose ID equals model.ID and overwrites its other three columns. The
            // result is true only if a row was affected, so an unknown ID gives false.
            strSql.Append(" where ID=@ID");

            MySqlParameter[] parameters = {
					new MySqlParameter("@APP_ID",  model.APP_ID),
					new MySqlParameter("@ROLE_ID",  model.ROLE_ID),
					new MySqlParameter("@PERM_ID",  model.PERM_ID),
					new MySqlParameter("@ID",  model.ID) };
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Delete(string IDList)
        {
            // IDList is split on commas into role ids, and each id is trimmed of spaces and then
            // of single quotes and bound as its own parameter. For "r1, 'r2'" the parameters are
            // @ID0=r1 and @ID1=r2, and the SQL ends ROLE_ID in(@ID0,@ID1). A null list becomes one
            // empty-string parameter.
            string[] ids = IDList == null ? new string[] { "" } : IDList.Split(',');
            MySqlParameter[] parameters = new MySqlParameter[ids.Length];
            StringBuilder names = new StringBuilder();
            for (int i = 0; i < ids.Length; i++)
            {
                string name = "@ID" + i;
                if (i > 0)
                {
                    names.Append(",");
                }
                names.Append(name);
                parameters[i] = new MySqlParameter(name, ids[i].Trim().Trim('\''));
            }
            string sql = "delete from TBL_SYS_ROLEPERM where ROLE_ID in(" + names.ToString() + ")";
            try
            {
                int rows = MySqlHelper.ExecuteSql(sql, parameters);
                // Both branches return true, so the result is true whenever the statement runs,
                // whether or not rows matched; false comes only from an exception.
                if (rows > 0)
                {
                    return true;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获取角色对应的权限的记录数
        /// </summary>
        public int Count(string where)
        {
            // The where text is inserted verbatim after WHERE; a null or empty value counts all
            // rows, and any exception yields 0.
            string sql = "select count(1) from TBL_SYS_ROLEPERM ";
            if (where != null && where != "")
            {
                sql += " where " + @where;
            }
            try
            {
                return  MySqlHelper.GetCount(sql);
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// Serializes the DataTable from QueryPage with JsonHelper.ToJson; the overload with order
        /// passes order through unchanged.
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
        }

        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// Maps the page through DataTableToList, so an empty page gives an empty list.
        /// </summary>
        public List<TBL_SYS_ROLEPERM_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }

        public List<TBL_SYS_ROLEPERM_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// Paging and filtering are left to MySqlHelper.QueryPage with this table name; strwhere
        /// and order are passed through as given.
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_ROLEPERM", strwhere);
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_ROLEPERM", strwhere, order);
        }
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int RecordCount = 0;
            SqlPagerHelperOra.Select(PageSize, PageIndex, out RecordCount, "TBL_SYS_ROLEPERM", "*", null, null, null);
        }
        #endregion

        /// <summary>
        /// 获取角色对应的权限的数据集
        /// </summary>
        public DataTable RolePermDataset(string appid, string roleid)
        {
            StringBuilder strSql = new StringBuilder();
            // The left join keeps every TBL_SYS_PERM row, and b.PERM_ID is filled only where the
            // role holds that permission in the given app. For permissions p1, p2 and p3 with only
            // p2 assigned, three rows come back and only p2's row has a non-null PERM_ID. If the
            // role has the same PERM_ID twice, that permission appears twice.
            strSql.Append("select * from TBL_SYS_PERM t left join ");
            strSql.Append("(select PERM_ID from tbl_sys_roleperm where ");
            strSql.Append("app_ID=@APP_ID and role_id=@ROLE_ID)");
            strSql.Append(" b on t.id=b.PERM_ID ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@APP_ID", appid),
                    new MySqlParameter("@ROLE_ID", roleid) };
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString(), parameters);
            // Returns null, not an empty table, only when TBL_SYS_PERM itself has no rows, since
            // the role filter cannot remove rows from a left join.
            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }
    }
}
