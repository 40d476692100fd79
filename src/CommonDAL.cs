/*
 * Runs generic queries over a table named by the caller: row counts, column selections, per-month
 * counts for one year, and paged reads. JSON variants serialise the resulting DataTable with
 * JsonHelper.ToJson. Table names, column lists and where clauses are joined into the SQL text
 * exactly as given, so callers pass them as SQL fragments. Only the year in the monthly count is
 * bound as a parameter, and MySqlHelper executes every statement.
 */
using ZalbeNo.Common;
using ZalbeNo.IDAL;
using MySql.Data.MySqlClient; 
using System.Data;
using System.Text;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL
{
    /// <summary>
    /// MySql扩展类库
    /// </summary>
    public class CommonDAL : CommomIDAL
    {
        #region 将其他所有表数据以键值对形式返回    

        /// <summary>
        /// 得到记录数
        /// </summary> 
        public int Count(string table, string strwhere)
        {
            // count(1) counts each row that the optional filter keeps.
            string sql = "select count(1) from " + table ;
            // A null or empty filter counts the whole table.
            if (strwhere != null && strwhere != "")
            {
                sql = sql + " where " + strwhere;
            }
       
            // Any failure, whether in the query or in parsing its result, returns 0. A result of 0
            // therefore does not distinguish an empty table from an error.
            try
            {
                return int.Parse(MySqlHelper.GetCount(sql).ToString());
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 以键值对的形式返回数据
        /// </summary> 
        public string GetJsonList(string field, string table, string strwhere)
        {
            DataTable dt = this.GetTableList(field,table,strwhere);

            //以键值对的形式返回
            return JsonHelper.ToJson(dt); 
        }
        /// <summary>
        /// 获取数据
        /// </summary> 
        public DataTable GetTableList(string field, string table, string strwhere)
        {
            StringBuilder strSql = new StringBuilder();
            // field is inserted verbatim, so it can be a comma-separated column list or *.
            strSql.Append("select " + field);

            strSql.Append(" from " + table);
            if (strwhere != "" && strwhere != null)
            {
                strSql.Append(" where " + strwhere);
            } 
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// Runs caller-supplied SQL as written, with no parameters.
        /// </summary>
        public DataTable GetTableList(string sql)
        {
           
            return MySqlHelper.QueryTable(sql); 
        }

        /// <summary>
        /// 以键值对的形式返回每月统计数据
        /// </summary> 
        public string GetJsonMonthCount(string field, string table, string year, string where)
        {
            // Serialises the single-row DataTable of monthly columns with JsonHelper.ToJson.
            DataTable dt = this.GetMonthCount(field, table, year,where);

            //以键值对的形式返回
            return JsonHelper.ToJson(dt); 
        }
        /// <summary>
        /// 获取每月统计数据
        /// </summary> 
        public DataTable GetMonthCount(string field, string talbe, string year, string where)
        {
            #region
            string strSql = "SELECT IFNULL(SUM(DECODE(EXTRACT(MONTH FROM B." + field + "), 1, 1, 0)),0) AS 一月,";
            strSql += "IFNULL(SUM(DECODE(EXTRACT(MONTH FROM B." + field + "), 2, 1, 0)),0) AS 二月,  ";
            strSql += "IFNULL(SUM(DECODE(EXTRACT(MONTH FROM B." + field + "), 3, 1, 0)),0) AS 三月, ";
            strSql += "IFNULL(SUM(DECODE(EXTRACT(MONTH FROM B." + field + "), 4, 1, 0)),0) AS 四月,  ";
            strSql += "IFNULL(SUM(DECODE(EXTRACT(MONTH FROM B." + field + "), 5, 1, 0)),0) AS 五月,  ";
            strSql += "IFNULL(SUM(DECODE(EXTRACT(MONTH FROM B." + field + "), 6, 1, 0)),0) AS 六月, ";
            strSql += "IFNULL(SUM(DECODE(EXTRACT(MONTH FROM B." + field + "), 7, 1, 0)),0) AS 七月,  ";
            strSql += "IFNULL(SUM(DECODE(EXTRACT(MONTH FROM B." + field + "), 8, 1, 0)),0) AS 八月,";
            strSql += "IFNULL(SUM(DECODE(EXTRACT(MONTH FROM B." + field + "), 9, 1, 0)),0) AS 九月,  ";
            strSql += "IFNULL(SUM(DECODE(EXTRACT(MONTH FROM B." + field + "), 10, 1, 0)),0) AS 十月,  ";
            strSql += "IFNULL(SUM(DECODE(EXTRACT(MONTH FROM B." + field + "), 11, 1, 0)),0) AS 十一月,  ";
            strSql += "IFNULL(SUM(DECODE(EXTRACT(MONTH FROM B." + field + "), 12, 1, 0)),0) AS 十二月  ";
            // The month expressions refer to the table through the alias B, so any caller filter
            // that names columns must also use B.
            strSql += " FROM " + talbe + " B WHERE ";
            #endregion
            // A caller filter is followed by "and", so the year condition always completes the
            // WHERE clause. With no filter, only the year condition remains.
            if (!string.IsNullOrEmpty(where))
            {
                strSql += where + " and ";
            }

            // The year is the only bound parameter. It is compared with the year part of the same
            // date field that the monthly columns read.
            strSql += "  EXTRACT(YEAR FROM B." + field + ") = @year ";
            MySqlParameter[] parameters = { new MySqlParameter("@year", year) };
            return MySqlHelper.QueryTable(strSql, parameters);
        }
         
        
        /// <summary>
        /// 以键值对的形式返回某页数据
        /// </summary> 
        public string QueryJsonList(int PageIndex, int PageSize,string table, string strwhere)
        {
            // Gets the same page as QueryPage on the named table and serialises it with
            // JsonHelper.ToJson.
            DataTable dt = QueryPage(PageIndex, PageSize, table,strwhere);
            string strKeyValue = JsonHelper.ToJson(dt);
            return strKeyValue;
        }
        /// <summary>
        /// 以键值对的形式返回某页数据
        /// </summary> 
        public string QueryJsonList(int PageIndex, int PageSize, string table, string strwhere,string order)
        {
            DataTable dt = QueryPage(PageIndex, PageSize, table,strwhere,order);
            string strKeyValue = JsonHelper.ToJson(dt);
            return strKeyValue;
        }
         
        /// <summary>
        /// 获取某页数据
        /// </summary> 
        public DataTable QueryPage(int PageIndex, int PageSize, string table, string strwhere)
        {
            // Paging, filtering and ordering are left to MySqlHelper.QueryPage. This class only
            // forwards the caller's table name and filter.
            return MySqlHelper.QueryPage(PageIndex, PageSize, table, strwhere);
        }
        /// <summary>
        /// 获取某页数据
        /// </summary> 
        public DataTable QueryPage(int PageIndex, int PageSize,  string table, string strwhere, string order)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, table, strwhere, order);
        }

        #endregion

       
    }
}
