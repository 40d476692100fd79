/*
 * Maps rows of the ZHSQ_WARN_HANDLE table to ZHSQ_WARN_HANDLE_Model objects and back through
 * MySqlHelper. It supports single-row lookup, insert, update, multi-ID delete and paged reads.
 * GetModelByID fills one model from the first row that matches. The paged reads get a DataTable
 * from QueryPage and either serialize it with JsonHelper or turn it into a list of models through
 * DataTableToList. Every statement binds its values as MySqlParameter objects, so the column lists
 * in Add, Edit and both DataRowToModel overloads must stay in step with each other and with the
 * table. The class holds no fields, so each call stands alone and calls can come in any order.
 */
using ZalbeNo.IDAL.ZHSQ;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using ZalbeNo.Common;
using ZalbeNo.Model.ZHSQ;
using MySql.Data.MySqlClient;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.ZHSQ
{
	/// <summary>
	/// 数据访问类:ZHSQ_WARN_HANDLE
	/// </summary>
	public class WarnHandleDAL : WarnHandleIDAL
	{
		#region  BasicMethod

        #region  Method ZHSQ

        /// <summary>
        /// 给模型赋值
        /// </summary>
        /// <param name="model"></param>
        /// <param name="dr"></param>
        private void DataRowToModel(ZHSQ_WARN_HANDLE_Model model, DataRow dr)
        {
            // Fills the caller's model in place, and GetModelByID is the method that calls it. A
            // column holding DBNull is skipped, so that property keeps whatever value the model
            // already had. Every column named here must exist in the row's table, because the
            // DataRow indexer throws for an unknown column name.
            if (!Convert.IsDBNull(dr["ID"]))
                model.ID = dr["ID"].ToString();
            if (!Convert.IsDBNull(dr["RECORD_ID"]))
                model.RECORD_ID = dr["RECORD_ID"].ToString();
            if (!Convert.IsDBNull(dr["HANDLE_STATE"]))
                model.HANDLE_STATE = dr["HANDLE_STATE"].ToString();
            // The value is turned into text and parsed back with Convert.ToDateTime. If its text
            // form is not a readable date, FormatException is thrown and the rest of the mapping
            // does not run.
            if (!Convert.IsDBNull(dr["HANDLE_TIME"]))
                model.HANDLE_TIME = Convert.ToDateTime(dr["HANDLE_TIME"].ToString());
            if (!Convert.IsDBNull(dr["HANDLE_DES"]))
                model.HANDLE_DES = dr["HANDLE_DES"].ToString();
            if (!Convert.IsDBNull(dr["HANDLE_USERS"]))
                model.HANDLE_USERS = dr["HANDLE_USERS"].ToString();
            if (!Convert.IsDBNull(dr["HANDLE_PICS"]))
                model.HANDLE_PICS = dr["HANDLE_PICS"].ToString();
            if (!Convert.IsDBNull(dr["HANDLE_TIMES"]))
                model.HANDLE_TIMES = dr["HANDLE_TIMES"].ToString();
        }

        /// <summary>
        /// 给模型赋值
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private ZHSQ_WARN_HANDLE_Model DataRowToModel(DataRow dr)
        {
            // Does the same mapping as the overload above, but on a fresh model, because
            // DataTableToList needs a separate object for each row. When the column list in one
            // overload changes, the other should change with it.
            ZHSQ_WARN_HANDLE_Model model = new ZHSQ_WARN_HANDLE_Model();
            if (!Convert.IsDBNull(dr["ID"]))
                model.ID = dr["ID"].ToString();
            if (!Convert.IsDBNull(dr["RECORD_ID"]))
                model.RECORD_ID = dr["RECORD_ID"].ToString();
            if (!Convert.IsDBNull(dr["HANDLE_STATE"]))
                model.HANDLE_STATE = dr["HANDLE_STATE"].ToString();
            if (!Convert.IsDBNull(dr["HANDLE_TIME"]))
                model.HANDLE_TIME = Convert.ToDateTime(dr["HANDLE_TIME"].ToString());
            if (!Convert.IsDBNull(dr["HANDLE_DES"]))
                model.HANDLE_DES = dr["HANDLE_DES"].ToString();
            if (!Convert.IsDBNull(dr["HANDLE_USERS"]))
                model.HANDLE_USERS = dr["HANDLE_USERS"].ToString();
            if (!Convert.IsDBNull(dr["HANDLE_PICS"]))
                model.HANDLE_PICS = dr["HANDLE_PICS"].ToString();
            if (!Convert.IsDBNull(dr["HANDLE_TIMES"]))
                model.HANDLE_TIMES = dr["HANDLE_TIMES"].ToString();
            return model;
        }

        /// <summary>
        /// 给一个模型集合赋值
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private List<ZHSQ_WARN_HANDLE_Model> DataTableToList(DataTable dt)
        {
            List<ZHSQ_WARN_HANDLE_Model> modelList = new List<ZHSQ_WARN_HANDLE_Model>();
            // An empty table skips the loop and gives an empty list rather than null. Models keep
            // the DataTable's row order, so any ordering comes from the query that built the
            // table.
            if (dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    modelList.Add(DataRowToModel(dt.Rows[n]));
                }
            }
            return modelList;
        }


        #region 其他方法

        #endregion  Method

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <returns></returns>
        public ZHSQ_WARN_HANDLE_Model GetModelByID(string ID)
        {
            ZHSQ_WARN_HANDLE_Model model = null;
            // ID is sent as a bound parameter and is never spliced into the SQL text.
            string sql = "select * from ZHSQ_WARN_HANDLE where ID=@ID";
            MySqlParameter[] parameters = { new MySqlParameter("@ID", ID) };
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);
            // If several rows share the ID, only the first is mapped. With no match the method
            // returns null, so callers must check for null before using the result.
            if (dt.Rows.Count > 0)
            {
                model = new ZHSQ_WARN_HANDLE_Model();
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
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Add(ZHSQ_WARN_HANDLE_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // ID is left out of the column list, so the new row's ID is whatever the table itself
            // assigns. The placeholder names in the values clause must match the parameter names
            // in the array below, one for one.
            strSql.Append("insert into ZHSQ_WARN_HANDLE (");
            strSql.Append("RECORD_ID,HANDLE_STATE,HANDLE_TIME,HANDLE_DES,HANDLE_USERS,HANDLE_PICS,HANDLE_TIMES)");
            strSql.Append("values");
            strSql.Append("(@RECORD_ID,@HANDLE_STATE,@HANDLE_TIME,@HANDLE_DES,@HANDLE_USERS,@HANDLE_PICS,@HANDLE_TIMES)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@RECORD_ID", model.RECORD_ID),
					new MySqlParameter("@HANDLE_STATE", model.HANDLE_STATE),
					new MySqlParameter("@HANDLE_TIME", model.HANDLE_TIME),
					new MySqlParameter("@HANDLE_DES", model.HANDLE_DES),
					new MySqlParameter("@HANDLE_USERS", model.HANDLE_USERS),
					new MySqlParameter("@HANDLE_PICS", model.HANDLE_PICS),
					new MySqlParameter("@HANDLE_TIMES", model.HANDLE_TIMES)};
            //受影响的行
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            //如果受影响的行大于0则执行成功否则失败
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
        /// 通过一个列名批量删除数据
        /// </summary>
        /// <param name="IDList"></param>
        /// <returns></returns>
        public bool Delete(string IDList)
        {
            // IDList holds IDs joined by the three-character separator quote-comma-quote, with no
            // outer quotes. For example, a','b','c splits into a, b and c. A null IDList, or one
            // without the separator, gives a single ID; null becomes one empty-string ID.
            string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            string[] names = new string[ids.Length];
            MySqlParameter[] parameters = new MySqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                // Each ID gets its own numbered placeholder. Three IDs give @ID0, @ID1 and @ID2,
                // which become the clause ID in(@ID0,@ID1,@ID2).
                names[i] = "@ID" + i;
                parameters[i] = new MySqlParameter(names[i], ids[i]);
            }
            // Only the generated placeholder names enter the SQL text; the ID values themselves
            // travel as parameters.
            string strSql = "delete from ZHSQ_WARN_HANDLE where ID in(" + string.Join(",", names) + ")";
            // The affected-row count is not checked. True means the statement ran, even when no ID
            // matched, and any exception from the helper is caught and turned into false.
            try
            {
                //受影响的行
                MySqlHelper.ExecuteSql(strSql, parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Edit(ZHSQ_WARN_HANDLE_Model model)
        {
            // Every listed column is overwritten from the model. Fields left unset on the model
            // are written back as their unset values, so callers usually load the record first,
            // change it, then pass it here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ZHSQ_WARN_HANDLE set ");
            strSql.Append("RECORD_ID=@RECORD_ID,");
            strSql.Append("HANDLE_STATE=@HANDLE_STATE,");
            strSql.Append("HANDLE_TIME=@HANDLE_TIME,");
            strSql.Append("HANDLE_DES=@HANDLE_DES,");
            strSql.Append("HANDLE_USERS=@HANDLE_USERS,");
            strSql.Append("HANDLE_PICS=@HANDLE_PICS,");
            strSql.Append("HANDLE_TIMES=@HANDLE_TIMES ");
            strSql.Append(" where ID=@ID");
            // model.ID selects the row to update. An ID that matches nothing gives zero affected
            // rows and a false result, not an exception.
            MySqlParameter[] parameters = {
					new MySqlParameter("@RECORD_ID", model.RECORD_ID),
					new MySqlParameter("@HANDLE_STATE", model.HANDLE_STATE),
					new MySqlParameter("@HANDLE_TIME", model.HANDLE_TIME),
					new MySqlParameter("@HANDLE_DES", model.HANDLE_DES),
					new MySqlParameter("@HANDLE_USERS", model.HANDLE_USERS),
					new MySqlParameter("@HANDLE_PICS",model.HANDLE_PICS),
					new MySqlParameter("@HANDLE_TIMES",model.HANDLE_TIMES),
                    new MySqlParameter("@ID",model.ID)};

            //受影响的行
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            //如果受影响的行大于0则执行成功否则失败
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
        /// 以Json数据的形式列出指定数据
        /// </summary>
        /// <param name="PageIndex">当前页码</param>
        /// <param name="PageSize">每页显示数量</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns>Json格式的记录集合（无排序）</returns>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Runs the unordered page query and serializes the DataTable with JsonHelper. Rows
            // appear in the JSON in whatever order the database returned them.
            DataTable json = QueryPage(PageIndex, PageSize, strwhere);
            return JsonHelper.ToJson(json);
        }

        /// <summary>
        /// 以Json数据的形式列出指定数据
        /// </summary>
        /// <param name="PageIndex">当前页码</param>
        /// <param name="PageSize">每页显示数量</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序</param>
        /// <returns>Json格式的记录集合（有排序）</returns>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Same as the overload above, except that order is passed on to MySqlHelper.QueryPage
            // to sort the page.
            DataTable json = QueryPage(PageIndex, PageSize, strwhere, order);
            return JsonHelper.ToJson(json);
        }

        /// <summary>
        /// 以集合的形式列出指定数据
        /// </summary>
        /// <param name="PageIndex">当前页码</param>
        /// <param name="PageSize">每页显示数量</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns></returns>
        public List<ZHSQ_WARN_HANDLE_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // Page rows become models through DataTableToList, so the page must carry every column
            // that DataRowToModel reads.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }

        /// <summary>
        /// 以集合的形式列出指定数据
        /// </summary>
        /// <param name="PageIndex">当前页码</param>
        /// <param name="PageSize">每页显示数量</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序</param>
        /// <returns></returns>
        public List<ZHSQ_WARN_HANDLE_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Same conversion as above, applied to the ordered page.
            var dt = QueryPage(PageIndex, PageSize, strwhere, order);
            return DataTableToList(dt);
        }

        /// <summary>
        /// 查询指定分页查询的记录(无排序)
        /// </summary>
        /// <param name="PageIndex">当前页码</param>
        /// <param name="PageSize">每页显示数量</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns></returns>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            // Paging, the where clause and the final SQL are all built inside
            // MySqlHelper.QueryPage; this method only supplies the table name. strwhere is passed
            // on exactly as given.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_WARN_HANDLE", strwhere);
        }

        /// <summary>
        /// 查询指定分页查询的记录(有排序)
        /// </summary>
        /// <param name="PageIndex">当前页码</param>
        /// <param name="PageSize">每页显示数量</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序</param>
        /// <returns></returns>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Like the overload above, with order handed to the helper unchanged.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_WARN_HANDLE", strwhere, order);
        }

        /// <summary>
        /// 使用存储过程查询指定分页查询的记录(无排序)
        /// </summary>
        /// <param name="PageIndex">当前页码</param>
        /// <param name="PageSize">每页显示数量</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序</param>
        /// <returns></returns>
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int num = 0;
            SqlPagerHelperOra.Select(PageSize, PageIndex, out num, "ZHSQ_WARN_HANDLE", "*", null, null, null);
        }
		#endregion  ExtensionMethod
		#endregion  ExtensionMethod
	}
}
