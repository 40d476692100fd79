/*
 * Maps TBL_SYS_DICDETAIL rows to TBL_SYS_DICDETAIL_Model objects and back through MySqlHelper,
 * with a count, lookup by ID, insert, update, batch delete, paged queries and an unpaged DataSet
 * query. Reads land in a DataTable: DataRowToModel copies each non-DBNull column as text, and
 * DataTableToList applies it to every row of a page. Add takes the ID from the model, so callers
 * must set it before inserting. Count and GetList swallow database exceptions and return 0 or an
 * empty DataSet, while the write methods other than Delete let errors reach the caller.
 */
using System;
using System.Data;
using System.Text;
using ZalbeNo.Common;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
	  /// <summary>
    /// 数据访问类:数据访问类:数据字典详细信息
    /// </summary>
    public class SysDicdetailDAL : SysDicdetailIDAL
    {

        #region  Method

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private void DataRowToModel(TBL_SYS_DICDETAIL_Model model, DataRow dr)
        {
            // In-place overload used by GetModelByID. A DBNull column leaves the property
            // untouched.
            if (!DBNull.Value.Equals(dr["ID"]))
            {
                model.ID = dr["ID"].ToString();
            }
            if (!DBNull.Value.Equals(dr["MOD_CODE"]))
            {
                model.MOD_CODE = dr["MOD_CODE"].ToString();
            }
            if (!DBNull.Value.Equals(dr["DIC_TEXT"]))
            {
                model.DIC_TEXT = dr["DIC_TEXT"].ToString();
            }
            if (!DBNull.Value.Equals(dr["DIC_VALUE"]))
            {
                model.DIC_VALUE = dr["DIC_VALUE"].ToString();
            }
            if (!DBNull.Value.Equals(dr["DIC_FID"]))
            {
                model.DIC_FID = dr["DIC_FID"].ToString();
            }
            if (!DBNull.Value.Equals(dr["DIC_ORDER"]))
            {
                model.DIC_ORDER = dr["DIC_ORDER"].ToString();
            }
        }

        private TBL_SYS_DICDETAIL_Model DataRowToModel(DataRow dr)
        {
            TBL_SYS_DICDETAIL_Model model = new TBL_SYS_DICDETAIL_Model();
            // Creates a fresh model per row so that DataTableToList can map a whole page.
            if (!DBNull.Value.Equals(dr["ID"]))
            {
                model.ID = dr["ID"].ToString();
            }
            if (!DBNull.Value.Equals(dr["MOD_CODE"]))
            {
                model.MOD_CODE = dr["MOD_CODE"].ToString();
            }
            if (!DBNull.Value.Equals(dr["DIC_TEXT"]))
            {
                model.DIC_TEXT = dr["DIC_TEXT"].ToString();
            }
            if (!DBNull.Value.Equals(dr["DIC_VALUE"]))
            {
                model.DIC_VALUE = dr["DIC_VALUE"].ToString();
            }
            if (!DBNull.Value.Equals(dr["DIC_FID"]))
            {
                model.DIC_FID = dr["DIC_FID"].ToString();
            }
            if (!DBNull.Value.Equals(dr["DIC_ORDER"]))
            {
                model.DIC_ORDER = dr["DIC_ORDER"].ToString();
            }
            return model;
        }

        private List<TBL_SYS_DICDETAIL_Model> DataTableToList(DataTable dt)
        {
            List<TBL_SYS_DICDETAIL_Model> lm = new List<TBL_SYS_DICDETAIL_Model>();

            // An empty table gives an empty list, never null.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    lm.Add(DataRowToModel(dr));
                }
            }

            return lm;
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        /// <returns></returns>
        public int Count(string strwhere)
        {
            string sqlText = "select count(1) from TBL_SYS_DICDETAIL ";
            // Null or empty counts every row; anything else is pasted verbatim as the condition.
            if (strwhere != null && strwhere != "")
            {
                sqlText = sqlText + " where " + strwhere;
            }
            try
            {
                // Any exception is reported as a count of 0, the same as an empty table.
                return MySqlHelper.GetCount(sqlText);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TBL_SYS_DICDETAIL_Model GetModelByID(string ID)
        {
            TBL_SYS_DICDETAIL_Model model = null;
            string sqlText = @"select * from TBL_SYS_DICDETAIL where ID=@ID";
            MySqlParameter[] parameters = {
				    new MySqlParameter("@ID", MySqlDbType.VarChar,36){Value = ID}			};
            DataTable dt = MySqlHelper.QueryTable(sqlText, parameters);
            // Only the first matching row is used. No match returns null.
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_DICDETAIL_Model();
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
        public bool Add(TBL_SYS_DICDETAIL_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // ID is inserted from the model, so model.ID must be set and must not already exist in
            // the table. All parameters are untyped and inferred from the model's values, and
            // database errors propagate.
            strSql.Append("insert into TBL_SYS_DICDETAIL (MOD_CODE,DIC_TEXT,DIC_VALUE,DIC_FID,DIC_ORDER,ID)");
            strSql.Append("values");
            strSql.Append("(@MOD_CODE,@DIC_TEXT,@DIC_VALUE,@DIC_FID,@DIC_ORDER,@ID)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@MOD_CODE", model.MOD_CODE),
					new MySqlParameter("@DIC_TEXT", model.DIC_TEXT),
					new MySqlParameter("@DIC_VALUE", model.DIC_VALUE),
                     new MySqlParameter("@DIC_FID", model.DIC_FID),
					new MySqlParameter("@DIC_ORDER", model.DIC_ORDER),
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
        /// 批量删除数据
        /// </summary>
        public bool Delete(string IDList)
        {
            // Splits on quote-comma-quote, so "x','y" gives two IDs. Null or empty input becomes a
            // single empty ID.
            string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            StringBuilder names = new StringBuilder();
            MySqlParameter[] parameters = BuildIdParameters(ids, names);
            string sqlText = "delete from TBL_SYS_DICDETAIL where ID in(" + names.ToString() + ")";
            try
            {
                // True whenever no exception occurs, even if no row matched.
                MySqlHelper.ExecuteSql(sqlText, parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static MySqlParameter[] BuildIdParameters(string[] ids, StringBuilder names)
        {
            // Placeholder names and parameter names are built in the same loop, so for two IDs the
            // SQL gets "@ID0,@ID1" with parameters in that order.
            MySqlParameter[] parameters = new MySqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                if (i > 0)
                {
                    names.Append(",");
                }
                names.Append("@ID" + i);
                parameters[i] = new MySqlParameter("@ID" + i, ids[i]);
            }
            return parameters;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Edit(TBL_SYS_DICDETAIL_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_DICDETAIL set ");
            strSql.Append("MOD_CODE=@MOD_CODE,");
            strSql.Append("DIC_TEXT=@DIC_TEXT,");
            strSql.Append("DIC_VALUE=@DIC_VALUE, ");
            strSql.Append("DIC_FID=@DIC_FID, ");
            strSql.Append("DIC_ORDER=@DIC_ORDER ");
            strSql.Append(" where ID=@ID");
            // Overwrites all five data columns of the row whose ID matches. False means no row was
            // affected.
            MySqlParameter[] parameters = {
					new MySqlParameter("@MOD_CODE", model.MOD_CODE),
					new MySqlParameter("@DIC_TEXT", model.DIC_TEXT),
					new MySqlParameter("@DIC_VALUE", model.DIC_VALUE),
					new MySqlParameter("@DIC_FID", model.DIC_FID),
					new MySqlParameter("@DIC_ORDER", model.DIC_ORDER),
					new MySqlParameter("@ID", model.ID)			};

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
        /// 获得分页数据列表:返回JSON
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Serializes the page from QueryPage to JSON with JsonHelper.
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
        }
        /// <summary>
        /// 获得分页数据列表:返回JSON
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 获得分页数据列表:得到TBL_SYS_DICDETAIL_Model
        /// </summary>
        public List<TBL_SYS_DICDETAIL_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // The page from QueryPage, converted into models.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }

        /// <summary>
        /// 获得分页数据列表:得到TBL_SYS_DICDETAIL_Model
        /// </summary>
        public List<TBL_SYS_DICDETAIL_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            // Passes the table name to MySqlHelper.QueryPage, which does the filtering and paging.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_DICDETAIL", strwhere);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_DICDETAIL", strwhere, order);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int Count = 0;
            SqlPagerHelperOra.Select(PageSize, PageIndex, out Count, "TBL_SYS_DICDETAIL", "*", null, null, null);

        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            string sqlText = "select * from TBL_SYS_DICDETAIL ";
            // strWhere is appended verbatim; null or empty returns every row.
            if (strWhere != null && strWhere != "")
            {
                sqlText = sqlText + " where " + strWhere;
            }
            // The DataSet is created before the try, so a failing query returns an empty DataSet
            // rather than null, and the error itself is discarded.
            DataSet ds = new System.Data.DataSet();
            try
            {
                ds = MySqlHelper.Query(sqlText);
            }
            catch
            { }
            return ds;
        }

        #endregion  Method

	} // end class

} // end namespace
