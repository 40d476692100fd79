/*
 * Stores and reads rows of TBL_SYS_MOBILE, each holding a USERS_UID, a MOBILE_REGID and a
 * MOBILE_EXT value, through the shared MySqlHelper. Single-row reads and page queries go through
 * the DataRowToModel overloads, which copy every non-DBNull column into a model. DataTableToList
 * applies the one-argument overload to each row. The three write methods build parameterized
 * statements and report success when ExecuteSql affects at least one row. Delete and Count turn
 * any exception into false or 0. Paging and JSON output are handed to MySqlHelper.QueryPage and
 * JsonHelper.
 */
using System.Data;
using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.Common;
using ZalbeNo.Model.TBL;
using ZalbeNo.IDAL.TBL;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
   public class SysMobileDAL: SysMobileIDAL
   {   
        /// <summary>
        /// Fills an existing model, so the row must contain all four columns, because indexing a
        /// missing column name throws. DBNull cells are skipped and leave the property unchanged.
        /// An empty string, however, is copied.
        /// </summary>
        private void DataRowToModel(TBL_SYS_MOBILE_Model model, DataRow dr)
        {
           
            if (!DBNull.Value.Equals(dr["ID"]))
                model.ID = dr["ID"].ToString();
            
            if (!DBNull.Value.Equals(dr["USERS_UID"]))
                model.USERS_UID = dr["USERS_UID"].ToString();
            
            if (!DBNull.Value.Equals(dr["MOBILE_REGID"]))
                model.MOBILE_REGID = dr["MOBILE_REGID"].ToString();

            if (!DBNull.Value.Equals(dr["MOBILE_EXT"]))
                model.MOBILE_EXT = dr["MOBILE_EXT"].ToString();        }

        /// <summary>
        /// Does the same mapping as the overload above but creates the model itself.
        /// DataTableToList uses it once per row.
        /// </summary>
        private TBL_SYS_MOBILE_Model DataRowToModel(DataRow dr)
        {
            TBL_SYS_MOBILE_Model model = new TBL_SYS_MOBILE_Model();
           
            if (!DBNull.Value.Equals(dr["ID"]))
                model.ID = dr["ID"].ToString();
            
            if (!DBNull.Value.Equals(dr["USERS_UID"]))
                model.USERS_UID = dr["USERS_UID"].ToString();
            
            if (!DBNull.Value.Equals(dr["MOBILE_REGID"]))
                model.MOBILE_REGID = dr["MOBILE_REGID"].ToString();

            if (!DBNull.Value.Equals(dr["MOBILE_EXT"]))
                model.MOBILE_EXT = dr["MOBILE_EXT"].ToString();       
            return model;
        }
        
        /// <summary>
        /// An empty table gives an empty list, not null.
        /// </summary>
        private List<TBL_SYS_MOBILE_Model> DataTableToList(DataTable dt)
        {
            List<TBL_SYS_MOBILE_Model> modelList = new List<TBL_SYS_MOBILE_Model>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    modelList.Add(DataRowToModel(dr));
                }
            }
            return modelList;
        }
        
        #region SysMobileIDAL成员

        public TBL_SYS_MOBILE_Model GetModelByID(string ID)
        {
            // Returns null when no row has this ID. The VarChar(50) parameter is created first,
            // and its value is set afterwards.
            TBL_SYS_MOBILE_Model model = null;
            string sqlStr = "select * from TBL_SYS_MOBILE where ID=@ID";
            MySqlParameter[] para_ ={
									    new MySqlParameter("@ID", MySqlDbType.VarChar,50),			                
                          };
            para_[0].Value = ID;

            DataTable tableObj = MySqlHelper.QueryTable(sqlStr, para_);
            if (tableObj.Rows.Count > 0)
            {
                model = new TBL_SYS_MOBILE_Model();
                DataRowToModel(model, tableObj.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }

        }

        public bool Add(TBL_SYS_MOBILE_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TBL_SYS_MOBILE (");
            // ID comes last in the column list and is filled with a new GUID in "N" format (32 hex
            // digits, no hyphens). Any ID already on the model is ignored, and this method does
            // not give the caller the stored ID.
            strSql.Append("USERS_UID,MOBILE_REGID,MOBILE_EXT,ID)");
            strSql.Append(" values (");
            strSql.Append("@USERS_UID,@MOBILE_REGID,@MOBILE_EXT,@ID)");

            MySqlParameter[] parameters ={
					          new MySqlParameter("@USERS_UID", model.USERS_UID),                
                          new MySqlParameter("@MOBILE_REGID", model.MOBILE_REGID),                
                          new MySqlParameter("@MOBILE_EXT", model.MOBILE_EXT),                          
                          new MySqlParameter("@ID", Guid.NewGuid().ToString("N")) 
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
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool Delete(string IDList)
        {
            // Takes a comma-separated ID list and gives each entry its own parameter. Spaces and
            // single quotes are trimmed from both ends, so "a, 'b'" becomes @ID0 = a and @ID1 = b,
            // and the SQL reads 'in(@ID0,@ID1)'. A null or empty list still produces one parameter
            // holding an empty string, so the statement runs and matches only an ID equal to ''.
            string[] ids = (IDList ?? string.Empty).Split(',');
            List<string> names = new List<string>();
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            for (int i = 0; i < ids.Length; i++)
            {
                string name = "@ID" + i.ToString();
                names.Add(name);
                parameters.Add(new MySqlParameter(name, ids[i].Trim(' ', '\'')));
            }
            string sqlStr = "delete from TBL_SYS_MOBILE where ID in(" + string.Join(",", names) + ")";
            // Any exception from the delete is caught and reported as false, the same result as
            // when no ID matched.
            try
            {
                int rows = MySqlHelper.ExecuteSql(sqlStr, parameters.ToArray());
                if (rows > 0)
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

        /// <summary>
        /// Updates the three data columns of the row with model.ID. Unlike Add, the ID here is
        /// taken from the model.
        /// </summary>
        public bool Edit(TBL_SYS_MOBILE_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_MOBILE set ");
            strSql.Append("USERS_UID=@USERS_UID,");
            strSql.Append("MOBILE_REGID=@MOBILE_REGID,");
            strSql.Append("MOBILE_EXT=@MOBILE_EXT  ");
            strSql.Append(" where ID=@ID");

            MySqlParameter[] parameters ={
					          new MySqlParameter("@USERS_UID", model.USERS_UID),                
                          new MySqlParameter("@MOBILE_REGID", model.MOBILE_REGID),                
                          new MySqlParameter("@MOBILE_EXT", model.MOBILE_EXT),                            
                          new MySqlParameter("@ID", model.ID)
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

        /// <summary>
        /// strwhere is appended after ' where ' as raw SQL, and null or empty counts all rows. Any
        /// exception from GetCount is returned as 0, which looks the same as an empty table.
        /// </summary>
        public int Count(string strwhere)
        {
            string sqlStr = "select count(1) from TBL_SYS_MOBILE ";
            if (strwhere != null && strwhere != "")
            {
                sqlStr += " where " + strwhere;
            }
            try
            {
                return MySqlHelper.GetCount(sqlStr);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Both QueryJsonList overloads serialize the DataTable from the matching QueryPage
        /// overload, and both QueryList overloads turn it into models. MySqlHelper.QueryPage does
        /// the actual paging on TBL_SYS_MOBILE.
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
        }

        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        public List<TBL_SYS_MOBILE_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }

        public List<TBL_SYS_MOBILE_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_MOBILE", strwhere);
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_MOBILE", strwhere, order);
        }

        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int AllCount = 0;
            SqlPagerHelperOra.Select(PageSize, PageIndex, out AllCount, "TBL_SYS_MOBILE", "*");
        }

        #endregion
    
    }
}
