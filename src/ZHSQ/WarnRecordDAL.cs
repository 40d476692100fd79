/*
 * Handles persistence for the ZHSQ_WARN_RECORD table, mapping its rows to ZHSQ_WARN_RECORD_Model
 * objects through MySqlHelper with bound parameters. It offers a lookup by ID, insert, update,
 * delete by a list of IDs, a row count under an optional condition, and paged reads that yield
 * either JSON text or a list of models. The two row mappers read ten columns, but Add and Edit
 * write only six data columns. MAXVALUE, MINVALUE and ALARMCONTENT are therefore read back yet
 * never set through this class. Each method works alone on no shared state.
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
	/// 数据访问类:ZHSQ_WARN_RECORD
	/// </summary>
	public class WarnRecordDAL : WarnRecordIDAL
	{
		#region  BasicMethod

        #region  Method ZHSQ

        /// <summary>
        /// 给模型赋值
        /// </summary>
        /// <param name="model"></param>
        /// <param name="dr"></param>
        private void DataRowToModel(ZHSQ_WARN_RECORD_Model model, DataRow dr)
        {
            // Writes the row's values into an existing model, and GetModelByID is its caller.
            // DBNull columns are skipped, so those properties keep their prior values. Every
            // column named here must exist in the row's table, or the DataRow indexer throws.
            if (!Convert.IsDBNull(dr["ID"]))
                model.ID = dr["ID"].ToString();
            if (!Convert.IsDBNull(dr["DEV_ID"]))
                model.DEV_ID = dr["DEV_ID"].ToString();
            if (!Convert.IsDBNull(dr["DEV_CODE"]))
                model.DEV_CODE = dr["DEV_CODE"].ToString();
            // RECORD_TIME is converted to text and then parsed with Convert.ToDateTime. Text that
            // is not a valid date throws FormatException and halts the mapping.
            if (!Convert.IsDBNull(dr["RECORD_TIME"]))
                model.RECORD_TIME = Convert.ToDateTime(dr["RECORD_TIME"].ToString());
            if (!Convert.IsDBNull(dr["RECORD_STATE"]))
                model.RECORD_STATE = dr["RECORD_STATE"].ToString();
            if (!Convert.IsDBNull(dr["WARN_VAL"]))
                model.WARN_VAL = dr["WARN_VAL"].ToString();
            if (!Convert.IsDBNull(dr["WARN_TYPE"]))
                model.WARN_TYPE = dr["WARN_TYPE"].ToString();
            // MAXVALUE, MINVALUE and ALARMCONTENT are only read here. Add and Edit never write
            // them, so their values come from whatever else fills the table.
            if (!Convert.IsDBNull(dr["MAXVALUE"]))
                model.MAXVALUE = dr["MAXVALUE"].ToString();
            if (!Convert.IsDBNull(dr["MINVALUE"]))
                model.MINVALUE = dr["MINVALUE"].ToString();
            if (!Convert.IsDBNull(dr["ALARMCONTENT"]))
                model.ALARMCONTENT = dr["ALARMCONTENT"].ToString();
        }

        /// <summary>
        /// 给模型赋值
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private ZHSQ_WARN_RECORD_Model DataRowToModel(DataRow dr)
        {
            // Same mapping into a newly created model, as DataTableToList needs one object per
            // row. Column changes made in one overload should be mirrored in the other.
            ZHSQ_WARN_RECORD_Model model = new ZHSQ_WARN_RECORD_Model();
            if (!Convert.IsDBNull(dr["ID"]))
                model.ID = dr["ID"].ToString();
            if (!Convert.IsDBNull(dr["DEV_ID"]))
                model.DEV_ID = dr["DEV_ID"].ToString();
            if (!Convert.IsDBNull(dr["DEV_CODE"]))
                model.DEV_CODE = dr["DEV_CODE"].ToString();
            if (!Convert.IsDBNull(dr["RECORD_TIME"]))
                model.RECORD_TIME = Convert.ToDateTime(dr["RECORD_TIME"].ToString());
            if (!Convert.IsDBNull(dr["RECORD_STATE"]))
                model.RECORD_STATE = dr["RECORD_STATE"].ToString();
            if (!Convert.IsDBNull(dr["WARN_VAL"]))
                model.WARN_VAL = dr["WARN_VAL"].ToString();
            if (!Convert.IsDBNull(dr["WARN_TYPE"]))
                model.WARN_TYPE = dr["WARN_TYPE"].ToString();
            if (!Convert.IsDBNull(dr["MAXVALUE"]))
                model.MAXVALUE = dr["MAXVALUE"].ToString();
            if (!Convert.IsDBNull(dr["MINVALUE"]))
                model.MINVALUE = dr["MINVALUE"].ToString();
            if (!Convert.IsDBNull(dr["ALARMCONTENT"]))
                model.ALARMCONTENT = dr["ALARMCONTENT"].ToString();
            return model;
        }

        /// <summary>
        /// 给一个模型集合赋值
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private List<ZHSQ_WARN_RECORD_Model> DataTableToList(DataTable dt)
        {
            List<ZHSQ_WARN_RECORD_Model> modelList = new List<ZHSQ_WARN_RECORD_Model>();
            // An empty table gives an empty list rather than null. Models are added in the table's
            // row order.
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

        /// <summary>
        /// 获得数据表记录数
        /// </summary>
        /// <returns></returns>
        public int Count(string strwhere)
        {
            // Counts rows, optionally filtered by strwhere, through MySqlHelper.GetCount.
            string sql = "select count(1) from ZHSQ_WARN_RECORD ";
            // A null or empty strwhere counts every row. Otherwise the condition follows where, so
            // strwhere RECORD_STATE='1' gives the statement select count(1) from ZHSQ_WARN_RECORD
            // where RECORD_STATE='1'.
            if (strwhere != null && strwhere != "")
            {
                sql += " where " + strwhere;
            }
            // Any exception from GetCount is caught and reported as a count of 0.
            try
            {
                //计数器
                int cmdresult = MySqlHelper.GetCount(sql);
                return cmdresult;
            }
            catch
            {
                return 0;
            }
        }

        #endregion  Method

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <returns></returns>
        public ZHSQ_WARN_RECORD_Model GetModelByID(string ID)
        {
            ZHSQ_WARN_RECORD_Model model = null;
            // The ID is bound as a parameter rather than joined into the statement text.
            string sql = "select * from ZHSQ_WARN_RECORD where ID=@ID";
            MySqlParameter[] parameters = { new MySqlParameter("@ID", ID) };
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);
            // When several rows share an ID, only the first is mapped. No match returns null,
            // which callers must check.
            if (dt.Rows.Count > 0)
            {
                model = new ZHSQ_WARN_RECORD_Model();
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
        public bool Add(ZHSQ_WARN_RECORD_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // The insert names neither ID nor the three columns MAXVALUE, MINVALUE and
            // ALARMCONTENT. Their values are whatever the table supplies for omitted columns.
            strSql.Append("insert into ZHSQ_WARN_RECORD (");
            strSql.Append("DEV_ID,DEV_CODE,RECORD_TIME,RECORD_STATE,WARN_VAL,WARN_TYPE)");
            strSql.Append("values");
            // The placeholders here and the parameter names in the array below must match one for
            // one.
            strSql.Append("(@DEV_ID,@DEV_CODE,@RECORD_TIME,@RECORD_STATE,@WARN_VAL,@WARN_TYPE)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@DEV_ID", model.DEV_ID),
					new MySqlParameter("@DEV_CODE", model.DEV_CODE),
					new MySqlParameter("@RECORD_TIME", model.RECORD_TIME),
					new MySqlParameter("@RECORD_STATE", model.RECORD_STATE),
					new MySqlParameter("@WARN_VAL", model.WARN_VAL),
					new MySqlParameter("@WARN_TYPE", model.WARN_TYPE)};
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
            // IDList is split on the three characters quote-comma-quote. For example, r1','r2','r3
            // gives r1, r2 and r3, and input without the separator is taken as a single ID. Null
            // becomes one empty-string ID.
            string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            string[] names = new string[ids.Length];
            MySqlParameter[] parameters = new MySqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                // Each ID gets a positional placeholder. Three IDs give @ID0,@ID1,@ID2 inside
                // in(...), so the SQL text holds only these names.
                names[i] = "@ID" + i;
                parameters[i] = new MySqlParameter(names[i], ids[i]);
            }
            string strSql = "delete from ZHSQ_WARN_RECORD where ID in(" + string.Join(",", names) + ")";
            // Whether any row was deleted is not checked. True means the helper returned without
            // throwing, and any exception becomes false.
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
        public bool Edit(ZHSQ_WARN_RECORD_Model model)
        {
            // Rewrites the six data columns from the model and leaves MAXVALUE, MINVALUE and
            // ALARMCONTENT as they are in the row. Unset model fields among the six are written
            // back as unset values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ZHSQ_WARN_RECORD set ");
            strSql.Append("DEV_ID=@DEV_ID,");
            strSql.Append("DEV_CODE=@DEV_CODE,");
            strSql.Append("RECORD_TIME=@RECORD_TIME,");
            strSql.Append("RECORD_STATE=@RECORD_STATE,");
            strSql.Append("WARN_VAL=@WARN_VAL,");
            strSql.Append("WARN_TYPE=@WARN_TYPE ");
            strSql.Append(" where ID=@ID");
            // model.ID picks the row. An unknown ID gives zero affected rows and therefore false.
            MySqlParameter[] parameters = {
					new MySqlParameter("@DEV_ID", model.DEV_ID),
					new MySqlParameter("@DEV_CODE", model.DEV_CODE),
					new MySqlParameter("@RECORD_TIME", model.RECORD_TIME),
					new MySqlParameter("@RECORD_STATE", model.RECORD_STATE),
					new MySqlParameter("@WARN_VAL", model.WARN_VAL),
					new MySqlParameter("@WARN_TYPE",model.WARN_TYPE),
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
            // Serializes the unsorted page through JsonHelper, keeping the database's row order.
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
            // Passes order to MySqlHelper.QueryPage so the page is sorted before it becomes JSON.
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
        public List<ZHSQ_WARN_RECORD_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // Converts the page to models with DataTableToList. The page therefore needs all ten
            // columns that DataRowToModel reads.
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
        public List<ZHSQ_WARN_RECORD_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Same conversion, on the sorted page.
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
            // MySqlHelper.QueryPage builds and runs the paged statement from the table name and
            // strwhere.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_WARN_RECORD", strwhere);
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
            // order is handed to the helper unchanged, alongside the filter.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_WARN_RECORD", strwhere, order);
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
            SqlPagerHelperOra.Select(PageSize, PageIndex, out num, "ZHSQ_WARN_RECORD", "*", null, null, null);
        }
		#endregion  ExtensionMethod
		#endregion  ExtensionMethod
	}
}
