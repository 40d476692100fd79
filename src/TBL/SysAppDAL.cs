/*
 * Reads and writes TBL_SYS_APP rows, mapped to TBL_SYS_APP_Model, through MySqlHelper. Single-row
 * reads by ID or APP_CODE fill a new model through DataRowToModel and return null when nothing
 * matches. Add reuses the APP_CODE lookup to refuse a code that is already present. Paged reads go
 * through QueryPage, which passes the table name, page numbers, condition and optional order to
 * MySqlHelper.QueryPage. QueryList turns that page into models through DataTableToList, and
 * QueryJsonList serializes the page with JsonHelper. Count appends its condition text to the SQL
 * exactly as given.
 */
using ZalbeNo.Common;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
    /// <summary>
    /// 应用
    /// </summary>
	public class SysAppDAL :SysAppIDAL
    {
        #region  BasicMethod

        /// <summary>
        /// DataRow实体转换
        /// </summary>
        private void DataRowToModel(TBL_SYS_APP_Model model, DataRow dr)
        {
            // Fills a model the caller created. DBNull columns are skipped and keep the model's
            // existing values.
            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
            if (!DBNull.Value.Equals(dr["APP_CODE"])) model.APP_CODE = dr["APP_CODE"].ToString();
            if (!DBNull.Value.Equals(dr["APP_NAME"])) model.APP_NAME = dr["APP_NAME"].ToString();
            if (!DBNull.Value.Equals(dr["APP_URL"])) model.APP_URL = dr["APP_URL"].ToString();
            if (!DBNull.Value.Equals(dr["APP_DES"])) model.APP_DES = dr["APP_DES"].ToString();
            if (!DBNull.Value.Equals(dr["APP_STATE"])) model.APP_STATE = dr["APP_STATE"].ToString();                       
        }
        /// <summary>
        /// 得到一个Model实体对象
        /// </summary>
        private TBL_SYS_APP_Model DataRowToModel(DataRow dr)
        {
            // Uses the same mapping as the overload above but on a fresh model, so skipped DBNull
            // columns stay at the model's defaults. DataTableToList uses this overload.
            TBL_SYS_APP_Model model = new TBL_SYS_APP_Model();
            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
            if (!DBNull.Value.Equals(dr["APP_CODE"])) model.APP_CODE = dr["APP_CODE"].ToString();
            if (!DBNull.Value.Equals(dr["APP_NAME"])) model.APP_NAME = dr["APP_NAME"].ToString();
            if (!DBNull.Value.Equals(dr["APP_URL"])) model.APP_URL = dr["APP_URL"].ToString();
            if (!DBNull.Value.Equals(dr["APP_DES"])) model.APP_DES = dr["APP_DES"].ToString();
            if (!DBNull.Value.Equals(dr["APP_STATE"])) model.APP_STATE = dr["APP_STATE"].ToString();            
            return model;
        }

        /// <summary>
        /// 获得model对象集合
        /// </summary>
        private List<TBL_SYS_APP_Model> DataTableToList(DataTable dt)
        {
            List<TBL_SYS_APP_Model> modelList = new List<TBL_SYS_APP_Model>();
            // An empty table gives an empty list.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    modelList.Add(DataRowToModel(dr));
                }
            }
            return modelList;
        }

        /// <summary>
        /// 查询获得总行数(分页使用)
        /// </summary>
        public int Count(string strwhere)
        {
            // strwhere is appended after " where " exactly as given, so it must be a complete SQL
            // condition such as "APP_CODE='x'". A null or empty value counts every row.
            string strSql = "select count(1) from " + "TBL_SYS_APP ";
            if (strwhere != null && strwhere != "")
            {
                strSql = strSql + " where " + strwhere;
            }
            try
            {
                // Any failure returns 0, the same result as an empty table, including a count
                // result that cannot be cast to int.
                return (int)MySqlHelper.GetCount(strSql);
            }
            catch
            {
                return 0;
            }
        }

		/// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TBL_SYS_APP_Model GetModelByID(string Id)
		{
			TBL_SYS_APP_Model model=null;
			string strSql="select * from TBL_SYS_APP where ID=@ID";
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = Id;
			DataTable dt = MySqlHelper.QueryTable(strSql,parameters);
			// Only the first row is mapped, and a query that finds no row returns null.
			if(dt.Rows.Count>0)
			{
                model = new TBL_SYS_APP_Model();
				DataRowToModel(model,dt.Rows[0]);
                return model;
			}
			else
			{
				return null;
			}
		}
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TBL_SYS_APP_Model GetModelByAppCode(string Code)
        {
            TBL_SYS_APP_Model model = null;
            string strSql = "select * from TBL_SYS_APP where APP_CODE=@APP_CODE";
            MySqlParameter[] parameters = {
					new MySqlParameter("@APP_CODE", MySqlDbType.VarChar,50)			};
            parameters[0].Value = Code;
            DataTable dt = MySqlHelper.QueryTable(strSql, parameters);
            // No match returns null, and Add treats any non-null result as a duplicate code.
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_APP_Model();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(TBL_SYS_APP_Model model)
		{
            // A duplicate APP_CODE makes Add return false without inserting. A null model throws
            // here before any SQL runs.
            bool isExist = GetModelByAppCode(model.APP_CODE) != null;
            if (isExist)
            {
                return false;
            }
            StringBuilder strSql=new StringBuilder();
			// ID comes from the model, so the caller must assign it before calling Add.
			strSql.Append("insert into TBL_SYS_APP (ID,APP_CODE,APP_NAME,APP_URL,APP_DES,APP_STATE)");
			strSql.Append("values");
			strSql.Append("(@ID,@APP_CODE,@APP_NAME,@APP_URL,@APP_DES,@APP_STATE)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@APP_CODE", model.APP_CODE),
					new MySqlParameter("@APP_NAME", model.APP_NAME),
					new MySqlParameter("@APP_URL", model.APP_URL),
					new MySqlParameter("@APP_DES", model.APP_DES),
					new MySqlParameter("@APP_STATE", model.APP_STATE)};
			// Exceptions are not caught, so a database error reaches the caller, while zero
			// affected rows gives false.
			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
        /// 更新一条数据
        /// </summary>
        public bool Edit(TBL_SYS_APP_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_APP set ");
            strSql.Append("APP_CODE=@APP_CODE,");
            strSql.Append("APP_NAME=@APP_NAME,");
            strSql.Append("APP_URL=@APP_URL,");
            strSql.Append("APP_DES=@APP_DES,");
            strSql.Append("APP_STATE=@APP_STATE ");
            strSql.Append(" where ID=@ID");
            // The first five parameters are typed VarChar with sizes 50, 50, 100, 100 and 1 and
            // get their values below. @ID is created with its value and is then set again at the
            // end to the same model.ID.
            MySqlParameter[] parameters = {
					new MySqlParameter("@APP_CODE", MySqlDbType.VarChar,50),
					new MySqlParameter("@APP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@APP_URL", MySqlDbType.VarChar,100),
					new MySqlParameter("@APP_DES", MySqlDbType.VarChar,100),
					new MySqlParameter("@APP_STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@ID", model.ID)};
            parameters[0].Value = model.APP_CODE;
            parameters[1].Value = model.APP_NAME;
            parameters[2].Value = model.APP_URL;
            parameters[3].Value = model.APP_DES;
            parameters[4].Value = model.APP_STATE;
            parameters[5].Value = model.ID;

            // Unlike Add, Edit does no APP_CODE lookup before writing.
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
        /// 删除一条数据
        /// </summary>
      
        public bool Delete(string IDList)
        {
            // Handles the comma list the same way as the group-rules Delete: entries are trimmed
            // of spaces and then single quotes and bound as @ID0, @ID1 and so on, so "x,y" gives
            // "ID in(@ID0,@ID1)".
            string[] ids = (IDList ?? "").Split(',');
            List<string> names = new List<string>();
            List<MySqlParameter> paras = new List<MySqlParameter>();
            for (int i = 0; i < ids.Length; i++)
            {
                names.Add("@ID" + i);
                paras.Add(new MySqlParameter("@ID" + i, ids[i].Trim().Trim('\'')));
            }
            string strSql = "delete from TBL_SYS_APP where ID in(" + string.Join(",", names) + ")";
            try
            {
                // True means only that no exception occurred, because the number of rows deleted
                // is not checked.
                MySqlHelper.ExecuteSql(strSql, paras.ToArray());
                return true;
            }
            catch
            {
                return false;
            }
        }
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Serializes the page DataTable itself rather than a model list.
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
        }
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere, order));
        }


        public List<TBL_SYS_APP_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
             
            // Each row of the page goes through the creating DataRowToModel overload, so a page
            // that lacks any of the six mapped columns throws.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }
        public List<TBL_SYS_APP_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 查询获适合分页的DataTable
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>DataTable</returns>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            // Page index, page size and condition pass through unchanged, and only the table name
            // is fixed here.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_APP", strwhere);
        }
        /// <summary>
        /// 查询获适合分页的DataTable
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>DataTable</returns>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Works like the overload above but also passes the order string on.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_APP", strwhere, order);
        }
        /// <summary>
        /// 执行存储过程，返回分页数据。注意以下几点： 1、排序字段和主键字段都不允许为 Null；2、强烈建议排序主字段建立索引；3、查询效率：视图>表>自定义SQL语句
        /// </summary>
        /// <param name="strWhere">SQL条件语句,限制返回的行。如:" id>1000"</param>
        public void QueryProc(int PageIndex, int PageSize ,string strwhere,string order)
        {
            Int32 tab = 0;
            // SqlPagerHelperOra.Select takes the page size before the page index, the reverse of
            // this method's parameter order. Its out value is stored in tab.
            SqlPagerHelperOra.Select(PageSize, PageIndex, out tab, "TBL_SYS_APP", "*", null, null, null);
        }
        #endregion  BasicMethod
    }
}
