using System;
using System.Data;
using System.Text;
using ZalbeNo.IDAL.TBL;
using MySql.Data.MySqlClient;
using ZalbeNo.Common;
using ZalbeNo.Model;
using System.Collections.Generic;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.TBL
{
    /// <summary>
    /// 数据访问类:TBL_SYS_EMP_POLDAL
    /// </summary>
    public class TBL_SYS_EMP_POLDAL : TBL_SYS_EMP_POLIDAL
    {
        /// <summary>
        /// Fills a model that the caller already created; GetModelByID uses it. A column holding
        /// DBNull leaves that property as it was, so the model keeps whatever it held before, which
        /// is its default for a fresh instance. Each column named here must exist in the row,
        /// because the DataRow indexer throws for an unknown column name.
        /// </summary>
        private void DataRowToModel(TBL_SYS_EMP_POL model, DataRow dr)
        {
            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
            if (!DBNull.Value.Equals(dr["PUID"])) model.PUID = dr["PUID"].ToString();
            if (!DBNull.Value.Equals(dr["PUNAME"])) model.PUNAME = dr["PUNAME"].ToString();
            if (!DBNull.Value.Equals(dr["PNOWNAME"])) model.PNOWNAME = dr["PNOWNAME"].ToString();
            if (!DBNull.Value.Equals(dr["PNOWLLEVEL"])) model.PNOWLLEVEL = dr["PNOWLLEVEL"].ToString();
            if (!DBNull.Value.Equals(dr["PTYPE"])) model.PTYPE = dr["PTYPE"].ToString();
            // Date columns are turned into text and parsed back with Convert.ToDateTime, so
            // parsing follows the current culture's date format; a value in another format throws
            // FormatException.
            if (!DBNull.Value.Equals(dr["PNOWTIME"])) model.PNOWTIME = Convert.ToDateTime(dr["PNOWTIME"].ToString());
            if (!DBNull.Value.Equals(dr["PNEXTNAME"])) model.PNEXTNAME = dr["PNEXTNAME"].ToString();
            if (!DBNull.Value.Equals(dr["PNEXTLLEVEL"])) model.PNEXTLLEVEL = dr["PNEXTLLEVEL"].ToString();
            if (!DBNull.Value.Equals(dr["PNEXTTIME"])) model.PNEXTTIME = Convert.ToDateTime(dr["PNEXTTIME"].ToString());
            if (!DBNull.Value.Equals(dr["PREMINDTIME"])) model.PREMINDTIME = Convert.ToDateTime(dr["PREMINDTIME"].ToString());
            if (!DBNull.Value.Equals(dr["ORG_ID"])) model.ORG_ID = dr["ORG_ID"].ToString();
            if (!DBNull.Value.Equals(dr["A_PER"])) model.A_PER = dr["A_PER"].ToString();
            if (!DBNull.Value.Equals(dr["A_TIME"])) model.A_TIME = Convert.ToDateTime(dr["A_TIME"].ToString());
        }
        /// <summary>
        /// Same mapping as the overload above, but it creates a new model for each row.
        /// DataTableToList uses it, so list results never share instances.
        /// </summary>
        private TBL_SYS_EMP_POL DataRowToModel(DataRow dr)
        {
            var model = new TBL_SYS_EMP_POL();
            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
            if (!DBNull.Value.Equals(dr["PUID"])) model.PUID = dr["PUID"].ToString();
            if (!DBNull.Value.Equals(dr["PUNAME"])) model.PUNAME = dr["PUNAME"].ToString();
            if (!DBNull.Value.Equals(dr["PNOWNAME"])) model.PNOWNAME = dr["PNOWNAME"].ToString();
            if (!DBNull.Value.Equals(dr["PNOWLLEVEL"])) model.PNOWLLEVEL = dr["PNOWLLEVEL"].ToString();
            if (!DBNull.Value.Equals(dr["PTYPE"])) model.PTYPE = dr["PTYPE"].ToString();
            if (!DBNull.Value.Equals(dr["PNOWTIME"])) model.PNOWTIME = Convert.ToDateTime(dr["PNOWTIME"].ToString());
            if (!DBNull.Value.Equals(dr["PNEXTNAME"])) model.PNEXTNAME = dr["PNEXTNAME"].ToString();
            if (!DBNull.Value.Equals(dr["PNEXTLLEVEL"])) model.PNEXTLLEVEL = dr["PNEXTLLEVEL"].ToString();
            if (!DBNull.Value.Equals(dr["PNEXTTIME"])) model.PNEXTTIME = Convert.ToDateTime(dr["PNEXTTIME"].ToString());
            if (!DBNull.Value.Equals(dr["PREMINDTIME"])) model.PREMINDTIME = Convert.ToDateTime(dr["PREMINDTIME"].ToString());
            if (!DBNull.Value.Equals(dr["ORG_ID"])) model.ORG_ID = dr["ORG_ID"].ToString();
            if (!DBNull.Value.Equals(dr["A_PER"])) model.A_PER = dr["A_PER"].ToString();
            if (!DBNull.Value.Equals(dr["A_TIME"])) model.A_TIME = Convert.ToDateTime(dr["A_TIME"].ToString());
            return model;
        }
        /// <summary>
        /// Returns an empty list, not null, when the table has no rows; callers can iterate the
        /// result without a null check.
        /// </summary>
        private List<TBL_SYS_EMP_POL> DataTableToList(DataTable dt)
        {
            var modelList = new List<TBL_SYS_EMP_POL>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    modelList.Add(DataRowToModel(dr));
                }
            }
            return modelList;
        }
        #region 
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(TBL_SYS_EMP_POL model)
        {
            // Inserts all fourteen columns, including ID, so the caller must set model.ID before
            // calling; the table's key handling decides what happens with a null or duplicate ID.
            var strSql = new StringBuilder();
            strSql.Append("insert into tbl_sys_emp_pol (ID,PUID,PUNAME,PNOWNAME,PNOWLLEVEL,PTYPE,PNOWTIME,PNEXTNAME,PNEXTLLEVEL,PNEXTTIME,PREMINDTIME,ORG_ID,A_PER,A_TIME)");
            strSql.Append("values");
            strSql.Append("(@ID,@PUID,@PUNAME,@PNOWNAME,@PNOWLLEVEL,@PTYPE,@PNOWTIME,@PNEXTNAME,@PNEXTLLEVEL,@PNEXTTIME,@PREMINDTIME,@ORG_ID,@A_PER,@A_TIME)");
            var parameters = new[] {
                  new MySqlParameter("@ID",model.ID),
                  new MySqlParameter("@PUID",model.PUID),
                  new MySqlParameter("@PUNAME",model.PUNAME),
                  new MySqlParameter("@PNOWNAME",model.PNOWNAME),
                  new MySqlParameter("@PNOWLLEVEL",model.PNOWLLEVEL),
                  new MySqlParameter("@PTYPE",model.PTYPE),
                  new MySqlParameter("@PNOWTIME",model.PNOWTIME),
                  new MySqlParameter("@PNEXTNAME",model.PNEXTNAME),
                  new MySqlParameter("@PNEXTLLEVEL",model.PNEXTLLEVEL),
                  new MySqlParameter("@PNEXTTIME",model.PNEXTTIME),
                  new MySqlParameter("@PREMINDTIME",model.PREMINDTIME),
                  new MySqlParameter("@ORG_ID",model.ORG_ID),
                  new MySqlParameter("@A_PER",model.A_PER),
                  new MySqlParameter("@A_TIME",model.A_TIME)};

            // Returns true when at least one row was inserted. A failed insert, such as a
            // duplicate key, throws from the helper instead of returning false.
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
        /// 总行数
        /// </summary>
        public int Count(string where)
        {
            // A null or empty filter counts the whole table. Otherwise the text is appended after
            // WHERE as raw SQL, for example "PTYPE='1'", so it must be a valid MySQL condition.
            string _sql = "select count(1) from tbl_sys_emp_pol ";
            if (where != null && where != "")
            {
                _sql = _sql + " where " + where;
            }
            // Any exception during the count, including a malformed filter, gives 0, so a zero
            // result cannot tell an empty match from a failed query.
            try
            {
                return MySqlHelper.GetCount(_sql);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string IDList)
        {
            // IDList is expected as IDs joined by the three-character separator quote-comma-quote,
            // with no outer quotes. For example, "a','b','c" splits into a, b and c, which become
            // parameters @ID0, @ID1 and @ID2 in "ID in(@ID0,@ID1,@ID2)". A null or empty list
            // yields one empty-string parameter.
            var ids = (IDList ?? "").Split(new[] { "','" }, StringSplitOptions.None);
            var names = new string[ids.Length];
            var parameters = new MySqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                // Numbering the parameter names by position keeps them unique within the IN list,
                // so each ID is bound as its own value and never placed in the SQL text.
                names[i] = "@ID" + i;
                parameters[i] = new MySqlParameter(names[i], ids[i]);
            }
            string sql = "delete from tbl_sys_emp_pol where ID in(" + string.Join(",", names) + ")";
            try
            {
                // Returns true if at least one listed ID was deleted, even when others were not
                // found. Zero matches and database errors both return false.
                int result = MySqlHelper.ExecuteSql(sql, parameters);
                if (result > 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Edit(TBL_SYS_EMP_POL model)
        {
            var strSql = new StringBuilder();
            // Every column is overwritten from the model, so a property the caller left null
            // writes NULL. ID is assigned its own matching value, so the row's key does not
            // change.
            strSql.Append("update tbl_sys_emp_pol set ");
            strSql.Append("ID=@ID,");
            strSql.Append("PUID=@PUID,");
            strSql.Append("PUNAME=@PUNAME,");
            strSql.Append("PNOWNAME=@PNOWNAME,");
            strSql.Append("PNOWLLEVEL=@PNOWLLEVEL,");
            strSql.Append("PTYPE=@PTYPE,");
            strSql.Append("PNOWTIME=@PNOWTIME,");
            strSql.Append("PNEXTNAME=@PNEXTNAME,");
            strSql.Append("PNEXTLLEVEL=@PNEXTLLEVEL,");
            strSql.Append("PNEXTTIME=@PNEXTTIME,");
            strSql.Append("PREMINDTIME=@PREMINDTIME,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("A_PER=@A_PER,");
            strSql.Append("A_TIME=@A_TIME ");
            // The row is chosen by model.ID. If no row has that ID, nothing is updated and the
            // method returns false.
            strSql.Append(" where ID=@ID ");

            var parameters = new[] {
                new MySqlParameter("@ID",model.ID),
                new MySqlParameter("@PUID",model.PUID),
                new MySqlParameter("@PUNAME",model.PUNAME),
                new MySqlParameter("@PNOWNAME",model.PNOWNAME),
                new MySqlParameter("@PNOWLLEVEL",model.PNOWLLEVEL),
                new MySqlParameter("@PTYPE",model.PTYPE),
                new MySqlParameter("@PNOWTIME",model.PNOWTIME),
                new MySqlParameter("@PNEXTNAME",model.PNEXTNAME),
                new MySqlParameter("@PNEXTLLEVEL",model.PNEXTLLEVEL),
                new MySqlParameter("@PNEXTTIME",model.PNEXTTIME),
                new MySqlParameter("@PREMINDTIME",model.PREMINDTIME),
                new MySqlParameter("@ORG_ID",model.ORG_ID),
                new MySqlParameter("@A_PER",model.A_PER),
                new MySqlParameter("@A_TIME",model.A_TIME)};

            // As in Add, exceptions from the helper are not caught here and reach the caller.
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
        /// 得到一个对象实体
        /// </summary>
        public TBL_SYS_EMP_POL GetModelByID(string ID)
        {
            TBL_SYS_EMP_POL model = null;
            string sql = "select * from tbl_sys_emp_pol where ID=@ID";
            MySqlParameter[] parameters = { new MySqlParameter("@ID", ID) };
            // Only the first returned row is mapped. If no row matches, the method returns null
            // rather than an empty model.
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_EMP_POL();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
            return null;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable QueryDataTable(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex is 1-based and is turned into a MySQL LIMIT offset. For example, PageIndex
            // 3 with PageSize 20 gives offset 40 and "limit 40, 20", which returns rows 41 to 60.
            int beginIndex = (PageIndex - 1) * PageSize;
            var strSql = new StringBuilder();
            // Reads the base table, unlike QueryPage and the paged list methods, which read
            // VIEW_SYS_EMP_POL.
            strSql.Append(" select ID,PUID,PUNAME,PNOWNAME,PNOWLLEVEL,PTYPE,PNOWTIME,PNEXTNAME,PNEXTLLEVEL,PNEXTTIME,PREMINDTIME,ORG_ID,A_PER,A_TIME from tbl_sys_emp_pol ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                // The order text is appended raw, for example "PNOWTIME desc". Without it, the
                // rows in a LIMIT page come in whatever order MySQL returns.
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + beginIndex.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 分页查询数据
        /// </summary>
        public List<TBL_SYS_EMP_POL> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // The rows come from the view through QueryPage but are mapped with the base-table
            // mapper, which reads only the fourteen table columns. View-only columns such as
            // EMP_NAME are therefore dropped, and the view must keep all fourteen table columns or
            // mapping throws.
            DataTable dt = QueryPage(PageIndex, PageSize, strwhere, order);
            return DataTableToList(dt);
        }
        /// <summary>
        /// 获取页面列表信息
        /// </summary>
        public List<VIEW_SYS_EMP_POL> PageListVIEW(int PageIndex, int PageSize, string strwhere, string order, ref int count)
        {
            // The total is returned through the ref argument for the pager, and it comes from a
            // separate count query using the same filter on the view. The filter is applied as raw
            // SQL in both queries, so it must be valid against the view's columns.
            count = CountVIEW(strwhere);
            DataTable dt = MySqlHelper.QueryPage(PageIndex, PageSize, " VIEW_SYS_EMP_POL ", strwhere, order);
            return DataTableToListVIEW(dt);
        }
        /// <summary>
        /// 总行数
        /// </summary>
        public int CountVIEW(string where)
        {
            // Same count logic as Count, but against the view, so the filter may use view-only
            // columns such as EMP_NAME. Failures also return 0.
            string _sql = "select count(1) from VIEW_SYS_EMP_POL ";
            if (where != null && where != "")
            {
                _sql = _sql + " where " + where;
            }
            try
            {
                return MySqlHelper.GetCount(_sql);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns an empty list when the page has no rows.
        /// </summary>
        private List<VIEW_SYS_EMP_POL> DataTableToListVIEW(DataTable dt)
        {
            var modelList = new List<VIEW_SYS_EMP_POL>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    modelList.Add(DataRowToModelVIEW(dr));
                }
            }
            return modelList;
        }
        /// <summary>
        /// Reads the view's columns, including the joined employee fields that the table mapper
        /// skips. Every column named here must be present in the view's result, or the DataRow
        /// indexer throws.
        /// </summary>
        private VIEW_SYS_EMP_POL DataRowToModelVIEW(DataRow dr)
        {
            var model = new VIEW_SYS_EMP_POL();
            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
            if (!DBNull.Value.Equals(dr["PUID"])) model.PUID = dr["PUID"].ToString();
            if (!DBNull.Value.Equals(dr["PUNAME"])) model.PUNAME = dr["PUNAME"].ToString();
            if (!DBNull.Value.Equals(dr["PNOWNAME"])) model.PNOWNAME = dr["PNOWNAME"].ToString();
            if (!DBNull.Value.Equals(dr["EMP_MOBILE"])) model.EMP_MOBILE = dr["EMP_MOBILE"].ToString();
            if (!DBNull.Value.Equals(dr["PNOWLLEVEL"])) model.PNOWLLEVEL = dr["PNOWLLEVEL"].ToString();
            if (!DBNull.Value.Equals(dr["PTYPE"])) model.PTYPE = dr["PTYPE"].ToString();
            if (!DBNull.Value.Equals(dr["PNOWTIME"])) model.PNOWTIME = Convert.ToDateTime(dr["PNOWTIME"].ToString());
            if (!DBNull.Value.Equals(dr["PNEXTNAME"])) model.PNEXTNAME = dr["PNEXTNAME"].ToString();
            if (!DBNull.Value.Equals(dr["PNEXTLLEVEL"])) model.PNEXTLLEVEL = dr["PNEXTLLEVEL"].ToString();
            if (!DBNull.Value.Equals(dr["PNEXTTIME"])) model.PNEXTTIME = Convert.ToDateTime(dr["PNEXTTIME"].ToString());
            if (!DBNull.Value.Equals(dr["PREMINDTIME"])) model.PREMINDTIME = Convert.ToDateTime(dr["PREMINDTIME"].ToString());
            if (!DBNull.Value.Equals(dr["ORG_ID"])) model.ORG_ID = dr["ORG_ID"].ToString();
            if (!DBNull.Value.Equals(dr["A_PER"])) model.A_PER = dr["A_PER"].ToString();
            if (!DBNull.Value.Equals(dr["A_TIME"])) model.A_TIME = Convert.ToDateTime(dr["A_TIME"].ToString());
            if (!DBNull.Value.Equals(dr["EMP_NAME"])) model.EMP_NAME = dr["EMP_NAME"].ToString();
            if (!DBNull.Value.Equals(dr["ORGID"])) model.ORGID = dr["ORGID"].ToString();
            if (!DBNull.Value.Equals(dr["DEPT_ID"])) model.DEPT_ID = dr["DEPT_ID"].ToString();
            if (!DBNull.Value.Equals(dr["IDNUMBER"])) model.IDNUMBER = dr["IDNUMBER"].ToString();
            if (!DBNull.Value.Equals(dr["PROF"])) model.PROF = dr["PROF"].ToString();
            // ENLISTED_TIME is kept as text here, unlike the other time columns, which are parsed
            // to DateTime; the model property takes a string.
            if (!DBNull.Value.Equals(dr["ENLISTED_TIME"])) model.ENLISTED_TIME = dr["ENLISTED_TIME"].ToString();
            if (!DBNull.Value.Equals(dr["IS_WORK"])) model.IS_WORK = dr["IS_WORK"].ToString();
            if (!DBNull.Value.Equals(dr["CERT"])) model.CERT = dr["CERT"].ToString();
            if (!DBNull.Value.Equals(dr["IS_ACCESS"])) model.IS_ACCESS = dr["IS_ACCESS"].ToString();
            if (!DBNull.Value.Equals(dr["EMP_NUM"])) model.EMP_NUM = dr["EMP_NUM"].ToString();
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Paging for the view, handled by MySqlHelper.QueryPage with the view name passed as
            // the source. PageListVIEW uses the same call but also returns a total count and view
            // models, while QueryList maps these rows to table models.
            return MySqlHelper.QueryPage(PageIndex, PageSize, " VIEW_SYS_EMP_POL ", strwhere, order);
        }
        #endregion

        #region TBL_SYS_POLLEVEL

        /// <summary>
        /// 获取页面列表信息
        /// </summary>
        public List<TBL_SYS_POLLEVEL> PageListPOLLEVEL(string strwhere, string order)
        {
            // Passes the fixed arguments 0 and 999 instead of caller paging values, so every call
            // reads the same single window of the level table, narrowed only by the filter and
            // order text.
            DataTable dt = MySqlHelper.QueryPage(0,999, " TBL_SYS_POLLEVEL ", strwhere, order);
            return DataTableToListPOLLEVEL(dt);
        }
   
        /// <summary>
        /// Returns an empty list when the level table yields no rows.
        /// </summary>
        private List<TBL_SYS_POLLEVEL> DataTableToListPOLLEVEL(DataTable dt)
        {
            var modelList = new List<TBL_SYS_POLLEVEL>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    modelList.Add(DataRowToModelPOLLEVEL(dr));
                }
            }
            return modelList;
        }
        /// <summary>
        /// Maps a level row. Each named column, including PIMG and PYEAR, must exist in the result,
        /// and PIMG is parsed as a date with the current culture, so a non-date value there throws
        /// FormatException.
        /// </summary>
        private TBL_SYS_POLLEVEL DataRowToModelPOLLEVEL(DataRow dr)
        {
            var model = new TBL_SYS_POLLEVEL();
            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
            if (!DBNull.Value.Equals(dr["PNOWNAME"])) model.PNOWNAME = dr["PNOWNAME"].ToString();
            if (!DBNull.Value.Equals(dr["PNOWLLEVEL"])) model.PNOWLLEVEL = dr["PNOWLLEVEL"].ToString();
            if (!DBNull.Value.Equals(dr["PNOWNAME"])) model.PNOWNAME = dr["PNOWNAME"].ToString();
            if (!DBNull.Value.Equals(dr["PTYPE"])) model.PTYPE = dr["PTYPE"].ToString();
            if (!DBNull.Value.Equals(dr["PIMG"])) model.PIMG = Convert.ToDateTime(dr["PIMG"].ToString());
            if (!DBNull.Value.Equals(dr["PYEAR"])) model.PYEAR = dr["PYEAR"].ToString();
            if (!DBNull.Value.Equals(dr["PNEXTNAME"])) model.PNEXTNAME = dr["PNEXTNAME"].ToString();
            if (!DBNull.Value.Equals(dr["PNEXTLLEVEL"])) model.PNEXTLLEVEL = dr["PNEXTLLEVEL"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_ID"])) model.ORG_ID = dr["ORG_ID"].ToString();
            if (!DBNull.Value.Equals(dr["A_PER"])) model.A_PER = dr["A_PER"].ToString();
            if (!DBNull.Value.Equals(dr["A_TIME"])) model.A_TIME = Convert.ToDateTime(dr["A_TIME"].ToString());
            return model;
        }
        #endregion
    }
}
