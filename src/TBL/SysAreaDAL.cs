/*
 * Maps rows of the TBL_SYS_AREA table to TBL_SYS_AREA_Model objects and back through MySqlHelper,
 * with a count, lookups by ID or AREA_CODE, insert, update, batch delete and paged queries. Every
 * read lands in a DataTable, and DataRowToModel copies it field by field, skipping DBNull so the
 * model keeps its default for empty columns. A page is fetched once by QueryPage and then either
 * serialized with JsonHelper or turned into a list by DataTableToList. GetPIDS walks the area
 * hierarchy upward recursively, collecting comma-joined codes and names in one shared accumulator,
 * and returns them ordered from the topmost area down to the starting one.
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
    /// 数据访问类:数据访问类:区域信息维护
    /// </summary>
    public class SysAreaDAL : SysAreaIDAL
    {

        #region  Method

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private void DataRowToModel(TBL_SYS_AREA_Model model, DataRow dr)
        {
            // Fills a caller-supplied model in place. A column holding DBNull leaves the matching
            // property unchanged, so a fresh model keeps null there. Every value is read with
            // ToString, so numeric columns arrive as text.
            if (!DBNull.Value.Equals(dr["ID"]))
            {
                model.ID = dr["ID"].ToString();
            }
            if (!DBNull.Value.Equals(dr["PID"]))
            {
                model.PID = dr["PID"].ToString();
            }
            if (!DBNull.Value.Equals(dr["AREA_CODE"]))
            {
                model.AREA_CODE = dr["AREA_CODE"].ToString();
            }
            if (!DBNull.Value.Equals(dr["AREA_NAME"]))
            {
                model.AREA_NAME = dr["AREA_NAME"].ToString();
            }
            if (!DBNull.Value.Equals(dr["AREA_LEVEL"]))
            {
                model.AREA_LEVEL = dr["AREA_LEVEL"].ToString();
            }
            if (!DBNull.Value.Equals(dr["AREA_EXTS"]))
            {
                model.AREA_EXTS = dr["AREA_EXTS"].ToString();
            }
        }

        private TBL_SYS_AREA_Model DataRowToModel(DataRow dr)
        {
            TBL_SYS_AREA_Model model = new TBL_SYS_AREA_Model();
            // Same mapping as the overload above, but this one creates the model itself so that
            // DataTableToList can call it once per row.
            if (!DBNull.Value.Equals(dr["ID"]))
            {
                model.ID = dr["ID"].ToString();
            }
            if (!DBNull.Value.Equals(dr["PID"]))
            {
                model.PID = dr["PID"].ToString();
            }
            if (!DBNull.Value.Equals(dr["AREA_CODE"]))
            {
                model.AREA_CODE = dr["AREA_CODE"].ToString();
            }
            if (!DBNull.Value.Equals(dr["AREA_NAME"]))
            {
                model.AREA_NAME = dr["AREA_NAME"].ToString();
            }
            if (!DBNull.Value.Equals(dr["AREA_LEVEL"]))
            {
                model.AREA_LEVEL = dr["AREA_LEVEL"].ToString();
            }
            if (!DBNull.Value.Equals(dr["AREA_EXTS"]))
            {
                model.AREA_EXTS = dr["AREA_EXTS"].ToString();
            }
            return model;
        }

        private List<TBL_SYS_AREA_Model> DataTableToList(DataTable dt)
        {
            List<TBL_SYS_AREA_Model> lm = new List<TBL_SYS_AREA_Model>();

            // An empty table yields an empty list, never null.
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
            string sqlText = "select count(1) from TBL_SYS_AREA ";
            // strwhere is appended verbatim after "where", so it must be a complete SQL condition.
            // Null or empty counts every row.
            if (strwhere != null && strwhere != "")
            {
                sqlText = sqlText + " where " + strwhere;
            }
            try
            {
                // Any exception from the query is swallowed and reported as 0, so a failed query
                // looks the same as an empty table.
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
        public TBL_SYS_AREA_Model GetModelByID(string AreaCode)
        {
            TBL_SYS_AREA_Model model = null;
            // The argument is compared with the ID column, not AREA_CODE. GetModelByAreaCode below
            // does the AREA_CODE lookup.
            string sqlText = @"select * from TBL_SYS_AREA where ID=@AreaCode";
            MySqlParameter[] parameters = {
				    new MySqlParameter("@AreaCode", MySqlDbType.VarChar,36){Value = AreaCode}			};
            DataTable dt = MySqlHelper.QueryTable(sqlText, parameters);
            // Only the first matching row is mapped. No match returns null rather than an empty
            // model.
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_AREA_Model();
                DataRowToModel(model, dt.Rows[0]);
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
        public TBL_SYS_AREA_Model GetModelByAreaCode(string AreaCode)
        {
            TBL_SYS_AREA_Model model = null;
            string sqlText = @"select * from TBL_SYS_AREA where AREA_CODE=@AREA_CODE";
            MySqlParameter[] parameters = {
				    new MySqlParameter("@AREA_CODE", MySqlDbType.VarChar,50){Value = AreaCode}			};
            DataTable dt = MySqlHelper.QueryTable(sqlText, parameters);
            // If several rows share an AREA_CODE, whichever row the database returns first is
            // used.
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_AREA_Model();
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
        public bool Add(TBL_SYS_AREA_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // ID is not listed, so the new row gets whatever ID the table itself supplies. GetPIDS
            // looks up PID values in the AREA_CODE column, so PID must hold the parent's AREA_CODE
            // for the hierarchy walk to reach it.
            strSql.Append("insert into TBL_SYS_AREA (PID,AREA_CODE,AREA_NAME,AREA_LEVEL,AREA_EXTS)");
            strSql.Append("values");
            strSql.Append("(@PID,@AREA_CODE,@AREA_NAME,@AREA_LEVEL,@AREA_EXTS)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@PID", MySqlDbType.VarChar,36){Value = model.PID},
					new MySqlParameter("@AREA_CODE", MySqlDbType.VarChar,50){Value = model.AREA_CODE},
					new MySqlParameter("@AREA_NAME", MySqlDbType.VarChar,50){Value = model.AREA_NAME},
					new MySqlParameter("@AREA_LEVEL", MySqlDbType.VarChar,1){Value = model.AREA_LEVEL},
					new MySqlParameter("@AREA_EXTS", MySqlDbType.VarChar,500){Value = model.AREA_EXTS}			};

            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // Returns true only when at least one row was inserted. Database errors are not caught
            // here and reach the caller.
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
        public bool Edit(TBL_SYS_AREA_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_AREA set ");
            strSql.Append("PID=@PID,");
            strSql.Append("AREA_CODE=@AREA_CODE,");
            strSql.Append("AREA_NAME=@AREA_NAME,");
            strSql.Append("AREA_LEVEL=@AREA_LEVEL,");
            strSql.Append("AREA_EXTS=@AREA_EXTS ");
            strSql.Append(" where ID=@ID");
            // These parameters are built from name and value only, so their types are inferred
            // from the model's values instead of the sized VarChar declarations used in Add.
            MySqlParameter[] parameters = {
					new MySqlParameter("@PID", model.PID),
					new MySqlParameter("@AREA_CODE", model.AREA_CODE),
					new MySqlParameter("@AREA_NAME", model.AREA_NAME),
					new MySqlParameter("@AREA_LEVEL", model.AREA_LEVEL),
					new MySqlParameter("@AREA_EXTS", model.AREA_EXTS),
					new MySqlParameter("@ID", model.ID)			};

            // All five columns are overwritten from the model, so the caller should start from a
            // fully loaded record. An ID that matches no row returns false.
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
            // IDList is split on the three-character separator quote-comma-quote, so "a','b" gives
            // ["a","b"]. Null or empty input becomes a single empty ID. Each ID is bound as its
            // own parameter instead of being pasted into the SQL.
            string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            StringBuilder names = new StringBuilder();
            MySqlParameter[] parameters = BuildIdParameters(ids, names);
            string sqlText = "delete from TBL_SYS_AREA where ID in(" + names.ToString() + ")";
            try
            {
                // Returns true whenever the statement runs without an exception, even if no row
                // matched. Any exception yields false.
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
            // Appends one placeholder per ID to names and creates a parameter with the same name,
            // so the IN list and the array stay in step. For two IDs, names receives "@ID0,@ID1".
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
        /// 获得分页数据列表:返回JSON
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Serializes the DataTable from QueryPage with JsonHelper. Filtering and paging are
            // left to MySqlHelper.QueryPage.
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
        /// 获得分页数据列表:得到TBL_SYS_AREA_Model
        /// </summary>
        public List<TBL_SYS_AREA_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // The same page that QueryPage returns, converted row by row into models.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }

        /// <summary>
        /// 获得分页数据列表:得到TBL_SYS_AREA_Model
        /// </summary>
        public List<TBL_SYS_AREA_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_AREA", strwhere);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_AREA", strwhere, order);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int Count = 0;
            SqlPagerHelperOra.Select(PageSize, PageIndex, out Count, "TBL_SYS_AREA", "*", null, null, null);

        }

        #endregion Method

		#region	逻辑代码

        // 取得地区完整PID和PNAME
        public TBL_SYS_AREA_PID_Model GetPIDS(string code, TBL_SYS_AREA_PID_Model area_s)
        {
            //根据AREA_CODE获取PID和对应的AREA_CODE；
            string sqlArea = "select AREA_CODE ,AREA_NAME ,PID from TBL_SYS_AREA where AREA_CODE = @AREA_CODE";
            // At every level of the recursion, code is matched against AREA_CODE. The parent is
            // then looked up by this row's PID, so each PID must equal its parent's AREA_CODE for
            // the walk to continue.
            MySqlParameter[] parameters = {
				    new MySqlParameter("@AREA_CODE", MySqlDbType.VarChar,50){Value = code}			};
            DataTable dtArea = MySqlHelper.QueryTable(sqlArea, parameters);
            //判断dtArea是否为空或者为null，如果不为空则对area_编码和area_名称进行赋值；
            if (dtArea != null && dtArea.Rows.Count > 0)
            {
                //给code_s和name_s赋值
                if (area_s.CODE_S != null)
                {
                    // area_s is the single accumulator shared by all recursive calls. A comma is
                    // added only when a code is already present, so the first entry has no leading
                    // separator.
                    area_s.CODE_S = area_s.CODE_S + ",";
                    area_s.NAME_S = area_s.NAME_S + ",";
                }
                // Appends the current level before recursing, so once the chain ends CODE_S runs
                // from the starting area up to the root, e.g. "c3,c2,c1". The recursion stops when
                // a code matches no row, for instance when a top-level area's PID is not any
                // AREA_CODE.
                area_s.CODE_S = area_s.CODE_S + dtArea.Rows[0]["AREA_CODE"].ToString();
                area_s.NAME_S = area_s.NAME_S + dtArea.Rows[0]["AREA_NAME"].ToString();
                //以上级PID递归调用方法
                this.GetPIDS(dtArea.Rows[0]["PID"].ToString(), area_s);
            }
            //对地区编码和地区名称进行截取操作
            string[] codeArr = (area_s.CODE_S ?? "").Split(',');
            // Codes and names are indexed together below, so both strings must split into the same
            // number of parts.
            string[] nameArr = (area_s.NAME_S ?? "").Split(',');
            //新建return对象；
            TBL_SYS_AREA_PID_Model area_Model = new TBL_SYS_AREA_PID_Model();
            // Walks the arrays backwards to reverse the order, turning "c3,c2,c1" into "c1,c2,c3"
            // with the root first. Every recursive frame builds such a result, but only the
            // outermost call's return value reaches the caller. If no area matched at all, each
            // array holds one empty string and both result fields come out empty.
            for (int i  = codeArr.Length-1; i > -1; i--)
            {
                if (area_Model.CODE_S!=null)
                {
                    area_Model.CODE_S = area_Model.CODE_S + ",";
                    area_Model.NAME_S = area_Model.NAME_S + ",";
                }
                area_Model.CODE_S = area_Model.CODE_S +codeArr[i];
                area_Model.NAME_S = area_Model.NAME_S + nameArr[i];
            }
            return area_Model;
        }
        #endregion

	} // end class
} // end namespace
