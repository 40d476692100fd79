/*
 * Stores and reads user-to-group links in the ZHSQ_GROUP_USER table, where each row pairs a
 * USERS_UID string with an integer GROUP_ID. The class has no access modifier, so it is internal
 * and visible only inside its own assembly. Single-row and write methods bind MySqlParameter
 * values, while paging and JSON output hand a raw strwhere condition to MySqlHelper.QueryPage.
 * Rows become models through two DataRowToModel overloads that skip DBNull columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using ZalbeNo.Common;
using ZalbeNo.IDAL.ZHSQ;
using ZalbeNo.Model.ZHSQ;
using ZalbeNo.Model;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.ZHSQ
{
    class GroupUserDAL : GroupUserIDAL
    {
        /// <summary>
        /// Fills a given model. The row must contain ID, USERS_UID and GROUP_ID, and GROUP_ID must
        /// hold an integer or Convert.ToInt32 throws.
        /// </summary>
        private void DataRowToModel(ZHSQ_GROUP_USER_Model model, DataRow dr)
        {
            if (!dr["ID"].Equals(DBNull.Value)) //ID
                model.ID = dr["ID"].ToString();
            if (!dr["USERS_UID"].Equals(DBNull.Value)) //用户UID
                model.USERS_UID = dr["USERS_UID"].ToString();
            if (!dr["GROUP_ID"].Equals(DBNull.Value)) //组ID
                model.GROUP_ID = Convert.ToInt32(dr["GROUP_ID"].ToString());
        }

        /// <summary>
        /// Returns a new model with the same mapping and is used by DataTableToList, so both
        /// overloads must be kept in step.
        /// </summary>
        private ZHSQ_GROUP_USER_Model DataRowToModel(DataRow dr)
        {
            ZHSQ_GROUP_USER_Model model = new ZHSQ_GROUP_USER_Model();
            if (!dr["ID"].Equals(DBNull.Value)) //ID
                model.ID = dr["ID"].ToString();
            if (!dr["USERS_UID"].Equals(DBNull.Value)) //用户UID
                model.USERS_UID = dr["USERS_UID"].ToString();
            if (!dr["GROUP_ID"].Equals(DBNull.Value)) //组ID
                model.GROUP_ID = Convert.ToInt32(dr["GROUP_ID"].ToString());
            return model;
        }

        private List<ZHSQ_GROUP_USER_Model> DataTableToList(DataTable dt)
        {
            List<ZHSQ_GROUP_USER_Model> modelList = new List<ZHSQ_GROUP_USER_Model>();
            // An empty table gives an empty list, and row order is kept.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dataRow in dt.Rows)
                {
                    modelList.Add(this.DataRowToModel(dataRow));
                }
            }
            return modelList;
        }

        /// <summary>
        /// 通过ID查询一行数据
        /// </summary>
        public ZHSQ_GROUP_USER_Model GetModelByID(string ID)
        {
            ZHSQ_GROUP_USER_Model model = null;
            string sqlText = "select * from ZHSQ_GROUP_USER where ID=@ID";
            MySqlParameter[] parameters = { 
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),};
            parameters[0].Value = ID;
            DataTable dt = MySqlHelper.QueryTable(sqlText, parameters);
            // Returns null when no row has this ID; otherwise the first row returned is mapped.
            if (dt.Rows.Count > 0)
            {
                model = new ZHSQ_GROUP_USER_Model();
                this.DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 新增一行数据
        /// </summary>
        public bool Add(ZHSQ_GROUP_USER_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // Only the two link columns are inserted, so model.ID is not written.
            strSql.Append("insert into ZHSQ_GROUP_USER (USERS_UID,GROUP_ID)");
            strSql.Append("values");
            strSql.Append("(@USERS_UID,@GROUP_ID)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar,50),
					new MySqlParameter("@GROUP_ID", MySqlDbType.Int32,8)};
            parameters[0].Value = model.USERS_UID;
            parameters[1].Value = model.GROUP_ID;
            // Returns true when at least one row was reported inserted. Exceptions from ExecuteSql
            // reach the caller.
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

        /// <summary>
        /// 通过ID列表删除一行或多行
        /// </summary>
        public bool Delete(string IDList)
        {
            // IDList uses "','" between ids, so u1','u2 deletes ids u1 and u2 through placeholders
            // @ID0 and @ID1. A null list becomes a single empty id.
            string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            string[] names = new string[ids.Length];
            MySqlParameter[] parameters = new MySqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                names[i] = "@ID" + i;
                parameters[i] = new MySqlParameter(names[i], ids[i]);
            }
            string sqlText = "delete from ZHSQ_GROUP_USER where ID in(" + string.Join(",", names) + ")";
            // Returns true whenever the statement runs, whatever the number of rows removed, and
            // false on any exception.
            try
            {
                MySqlHelper.ExecuteSql(sqlText, parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 修改一行数据
        /// </summary>
        public bool Edit(ZHSQ_GROUP_USER_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ZHSQ_GROUP_USER set ");
            strSql.Append("USERS_UID=@USERS_UID,");
            strSql.Append("GROUP_ID=@GROUP_ID ");
            strSql.Append(" where ID=@ID");
            // Parameters take their types from the model values and bind by name, so their order
            // in the array does not matter.
            MySqlParameter[] parameters = {
					new MySqlParameter("@USERS_UID", model.USERS_UID),
					new MySqlParameter("@GROUP_ID", model.GROUP_ID),
					new MySqlParameter("@ID",model.ID)};
            // Returns false when no row with model.ID was updated.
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

        /// <summary>
        /// 查询列表
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Serializes the paged DataTable from QueryPage rather than a model list.
            return JsonHelper.ToJson(this.QueryPage(PageIndex, PageSize, strwhere));
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return JsonHelper.ToJson(this.QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        public List<ZHSQ_GROUP_USER_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // strwhere goes unchanged to MySqlHelper.QueryPage, so it must be valid SQL condition
            // text for this table.
            return DataTableToList(MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_GROUP_USER", strwhere));
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        public List<ZHSQ_GROUP_USER_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_GROUP_USER", strwhere, order));
        }

        /// <summary>
        /// 查询倒叙分页后的数据
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_GROUP_USER", strwhere);
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_GROUP_USER", strwhere, order);
        }

        /// <summary>
        /// 查询倒叙分页后的数据
        /// </summary>
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int RecordCount = 0;
            SqlPagerHelperOra.Select(PageSize, PageIndex, out RecordCount, "ZHSQ_GROUP_USER", "*", null, null, null);
        }
    }
}
