/*
 * Reads and writes rows of the ZHSQ_DEVICE_INFO table in MySQL through the shared MySqlHelper, and
 * maps each row onto a ZHSQ_DEVICE_INFO_Model. Add and Edit bind every model property as a named
 * parameter. The bulk operations (Delete and the Edit_* methods) take a comma-separated ID list,
 * which BuildIdParameters turns into numbered placeholders added to the same parameter list as the
 * value being set. Lookups by ID or device code fill a model from the first matching row. Paged
 * reads leave paging to MySqlHelper.QueryPage, then either convert the DataTable to models or
 * serialize it to JSON. The bulk methods turn any exception into false, while Add and Edit let
 * exceptions reach the caller.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
using ZalbeNo.Model.ZHSQ;
using System.Collections.Generic;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL
{
    /// <summary>
    /// 设备资料表服务类
    /// </summary>
    public class DeviceInfoDAL : DeviceInfoIDAL
    {
        #region  BasicMethod
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private void DataRowToModel(ZHSQ_DEVICE_INFO_Model model, DataRow dr)
        {
            // Copies each column into the caller's model. A DBNull column is skipped, so that
            // property keeps whatever value the model already held. GROUP_ID and DEV_TIME are
            // converted through their string form with int.Parse and DateTime.Parse, which throw
            // on text that does not parse.
            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_CODE"])) model.DEV_CODE = dr["DEV_CODE"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_NAME"])) model.DEV_NAME = dr["DEV_NAME"].ToString();
            if (!DBNull.Value.Equals(dr["GROUP_ID"])) model.GROUP_ID = int.Parse(dr["GROUP_ID"].ToString());
            if (!DBNull.Value.Equals(dr["DEV_CLASS"])) model.DEV_CLASS = dr["DEV_CLASS"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_LOC"])) model.DEV_LOC = dr["DEV_LOC"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_FACTORY"])) model.DEV_FACTORY = dr["DEV_FACTORY"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_MODEL"])) model.DEV_MODEL = dr["DEV_MODEL"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_ADDR"])) model.DEV_ADDR = dr["DEV_ADDR"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_TIME"])) model.DEV_TIME = DateTime.Parse(dr["DEV_TIME"].ToString());
            if (!DBNull.Value.Equals(dr["CPY_ID"])) model.CPY_ID = dr["CPY_ID"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_LXR"])) model.DEV_LXR = dr["DEV_LXR"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_LXRTEL"])) model.DEV_LXRTEL = dr["DEV_LXRTEL"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_HY"])) model.DEV_HY = dr["DEV_HY"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_STATE"])) model.DEV_STATE = dr["DEV_STATE"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_CODE"])) model.ORG_CODE = dr["ORG_CODE"].ToString();
            if (!DBNull.Value.Equals(dr["FOLDER_ID"])) model.FOLDER_ID = dr["FOLDER_ID"].ToString();
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private ZHSQ_DEVICE_INFO_Model DataRowToModel(DataRow dr)
        {
            // Same mapping as the fill overload, but on a fresh model, so a DBNull column leaves
            // the property at its default. DataTableToList uses this overload, while the
            // single-record lookups use the fill overload.
            ZHSQ_DEVICE_INFO_Model model = new ZHSQ_DEVICE_INFO_Model();
            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_CODE"])) model.DEV_CODE = dr["DEV_CODE"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_NAME"])) model.DEV_NAME = dr["DEV_NAME"].ToString();
            if (!DBNull.Value.Equals(dr["GROUP_ID"])) model.GROUP_ID = int.Parse(dr["GROUP_ID"].ToString());
            if (!DBNull.Value.Equals(dr["DEV_CLASS"])) model.DEV_CLASS = dr["DEV_CLASS"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_LOC"])) model.DEV_LOC = dr["DEV_LOC"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_FACTORY"])) model.DEV_FACTORY = dr["DEV_FACTORY"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_MODEL"])) model.DEV_MODEL = dr["DEV_MODEL"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_ADDR"])) model.DEV_ADDR = dr["DEV_ADDR"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_TIME"])) model.DEV_TIME = DateTime.Parse(dr["DEV_TIME"].ToString());
            if (!DBNull.Value.Equals(dr["CPY_ID"])) model.CPY_ID = dr["CPY_ID"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_LXR"])) model.DEV_LXR = dr["DEV_LXR"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_LXRTEL"])) model.DEV_LXRTEL = dr["DEV_LXRTEL"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_HY"])) model.DEV_HY = dr["DEV_HY"].ToString();
            if (!DBNull.Value.Equals(dr["DEV_STATE"])) model.DEV_STATE = dr["DEV_STATE"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_CODE"])) model.ORG_CODE = dr["ORG_CODE"].ToString();
            if (!DBNull.Value.Equals(dr["FOLDER_ID"])) model.FOLDER_ID = dr["FOLDER_ID"].ToString();
            return model;
        }

        /// <summary>
        /// DataTable to List
        /// </summary>
        private List<ZHSQ_DEVICE_INFO_Model> DataTableToList(DataTable dt)
        {
            List<ZHSQ_DEVICE_INFO_Model> Models = new List<ZHSQ_DEVICE_INFO_Model>();
            // An empty table yields an empty list, never null.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    Models.Add(DataRowToModel(dr));
                }
            }
            return Models;
        }

        /// <summary>
        /// 将逗号分隔的ID列表转换为参数占位符
        /// </summary>
        private static string BuildIdParameters(string IDList, List<MySqlParameter> parameters)
        {
            List<string> names = new List<string>();
            // A null IDList is treated as empty. Example: for 'a', "b" , ,c the pieces trim to
            // 'a', "b", an empty piece and c. The quotes are stripped, the empty piece is skipped,
            // and the result is "@ID0,@ID1,@ID2", with the values a, b and c added to parameters.
            foreach (string item in (IDList ?? "").Split(','))
            {
                string id = item.Trim();
                // Only a matching pair of single or double quotes around the whole item is
                // stripped. A lone quote or a mismatched pair stays in the value. The length check
                // stops a one-character item, such as a single quote, from counting as both ends
                // of a pair.
                if (id.Length >= 2 && ((id[0] == '\'' && id[id.Length - 1] == '\'') || (id[0] == '"' && id[id.Length - 1] == '"')))
                {
                    id = id.Substring(1, id.Length - 2);
                }
                if (id.Length == 0)
                {
                    continue;
                }
                // Numbering from names.Count rather than the loop position keeps the placeholders
                // consecutive when empty items are skipped. The @ID prefix does not clash with the
                // value parameters that the Edit_* methods add before calling here.
                string name = "@ID" + names.Count;
                names.Add(name);
                parameters.Add(new MySqlParameter(name, id));
            }
            // If no usable IDs remain, the result is an empty string and the caller's IN list is
            // empty.
            return string.Join(",", names);
        }
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZHSQ_DEVICE_INFO_Model model)
        {
            // ID is not in the column list, so model.ID is not written on insert.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ZHSQ_DEVICE_INFO(");
            strSql.Append("DEV_CODE,DEV_NAME,GROUP_ID,DEV_CLASS,DEV_LOC,DEV_FACTORY,DEV_MODEL,DEV_ADDR,DEV_TIME,CPY_ID,DEV_LXR,DEV_LXRTEL,DEV_HY,DEV_STATE,FOLDER_ID,ORG_CODE)");
            strSql.Append(" values (");
            strSql.Append("@DEV_CODE,@DEV_NAME,@GROUP_ID,@DEV_CLASS,@DEV_LOC,@DEV_FACTORY,@DEV_MODEL,@DEV_ADDR,@DEV_TIME,@CPY_ID,@DEV_LXR,@DEV_LXRTEL,@DEV_HY,@DEV_STATE,@FOLDER_ID,@ORG_CODE)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@DEV_CODE", model.DEV_CODE),
					new MySqlParameter("@DEV_NAME", model.DEV_NAME),
					new MySqlParameter("@GROUP_ID", model.GROUP_ID),
					new MySqlParameter("@DEV_CLASS", model.DEV_CLASS),
					new MySqlParameter("@DEV_LOC", model.DEV_LOC),
					new MySqlParameter("@DEV_FACTORY", model.DEV_FACTORY),
					new MySqlParameter("@DEV_MODEL", model.DEV_MODEL),
					new MySqlParameter("@DEV_ADDR", model.DEV_ADDR),
					new MySqlParameter("@DEV_TIME", model.DEV_TIME),
					new MySqlParameter("@CPY_ID", model.CPY_ID),
					new MySqlParameter("@DEV_LXR", model.DEV_LXR),
					new MySqlParameter("@DEV_LXRTEL", model.DEV_LXRTEL),
					new MySqlParameter("@DEV_HY", model.DEV_HY),
					new MySqlParameter("@DEV_STATE", model.DEV_STATE),
                    new MySqlParameter("@FOLDER_ID", model.FOLDER_ID),
                    new MySqlParameter("@ORG_CODE", model.ORG_CODE)
        };
            // True means at least one row was inserted. Exceptions from ExecuteSql are not caught
            // here and reach the caller.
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
        /// 更新一条数据
        /// </summary>
        public bool Edit(ZHSQ_DEVICE_INFO_Model model)
        {

            // Every column except ID is overwritten from the model. A caller changing one field
            // must first load the full record, for example with GetModelByID, or the other columns
            // take whatever the model currently holds.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ZHSQ_DEVICE_INFO set ");
            strSql.Append("DEV_CODE=@DEV_CODE,");
            strSql.Append("DEV_NAME=@DEV_NAME,");
            strSql.Append("GROUP_ID=@GROUP_ID,");
            strSql.Append("DEV_CLASS=@DEV_CLASS,");
            strSql.Append("DEV_LOC=@DEV_LOC,");
            strSql.Append("DEV_FACTORY=@DEV_FACTORY, ");
            strSql.Append("DEV_MODEL=@DEV_MODEL, ");
            strSql.Append("DEV_ADDR=@DEV_ADDR, ");
            strSql.Append("DEV_TIME=@DEV_TIME, ");
            strSql.Append("CPY_ID=@CPY_ID, ");
            strSql.Append("DEV_LXR=@DEV_LXR, ");
            strSql.Append("DEV_LXRTEL=@DEV_LXRTEL, ");
            strSql.Append("DEV_HY=@DEV_HY, ");
            strSql.Append("DEV_STATE=@DEV_STATE, ");
            strSql.Append("FOLDER_ID=@FOLDER_ID, ");
            strSql.Append("ORG_CODE=@ORG_CODE ");
            strSql.Append(" where ID=@ID");
            MySqlParameter[] parameters = {
					new MySqlParameter("@DEV_CODE", model.DEV_CODE),
					new MySqlParameter("@DEV_NAME", model.DEV_NAME),
					new MySqlParameter("@GROUP_ID", model.GROUP_ID),
					new MySqlParameter("@DEV_CLASS", model.DEV_CLASS),
					new MySqlParameter("@DEV_LOC", model.DEV_LOC),
					new MySqlParameter("@DEV_FACTORY", model.DEV_FACTORY),
					new MySqlParameter("@DEV_MODEL", model.DEV_MODEL),
					new MySqlParameter("@DEV_ADDR", model.DEV_ADDR),
					new MySqlParameter("@DEV_TIME", model.DEV_TIME),
					new MySqlParameter("@CPY_ID", model.CPY_ID),
					new MySqlParameter("@DEV_LXR", model.DEV_LXR),
					new MySqlParameter("@DEV_LXRTEL", model.DEV_LXRTEL),
					new MySqlParameter("@DEV_HY", model.DEV_HY),
					new MySqlParameter("@DEV_STATE", model.DEV_STATE),
					new MySqlParameter("@FOLDER_ID", model.FOLDER_ID),
					new MySqlParameter("@ORG_CODE", model.ORG_CODE),
					new MySqlParameter("@ID", model.ID)};
            // False means no row had this ID. Exceptions propagate to the caller.
            int Row = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            if (Row > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns>bool</returns>
        public bool Delete(string IDList)
        {
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            // BuildIdParameters runs while the SQL string is assembled and fills parameters in the
            // same step, so the list must exist before this line.
            string sqlstr = "delete from ZHSQ_DEVICE_INFO where ID in (" + BuildIdParameters(IDList, parameters) + ")";

            try
            {
                // The affected-row count is ignored. True only means no exception was thrown, even
                // when no ID matched, and any exception becomes false.
                MySqlHelper.ExecuteSql(sqlstr, parameters.ToArray());
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 转移
        /// </summary>
        public bool Edit_ORG(string org_code, string IDList)
        {
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            // The value parameter goes in first, and BuildIdParameters appends the ID placeholders
            // after it. Binding is by name, so their order in the array does not matter. A null
            // org_code is stored as an empty string.
            parameters.Add(new MySqlParameter("@ORG_CODE", org_code ?? ""));
            string sqlstr = "update ZHSQ_DEVICE_INFO set ORG_CODE=@ORG_CODE where ID in (" + BuildIdParameters(IDList, parameters) + ")";
            try
            {
                MySqlHelper.ExecuteSql(sqlstr, parameters.ToArray());
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 移动
        /// </summary>
        public bool Edit_Folder(string folder_code, string IDList)
        {
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            // Same pattern as Edit_ORG, applied to FOLDER_ID. A null folder_code becomes an empty
            // string.
            parameters.Add(new MySqlParameter("@FOLDER_ID", folder_code ?? ""));
            string sqlstr = "update ZHSQ_DEVICE_INFO set FOLDER_ID=@FOLDER_ID where ID in (" + BuildIdParameters(IDList, parameters) + ")";
            try
            {
                MySqlHelper.ExecuteSql(sqlstr, parameters.ToArray());
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 修改行业
        /// </summary>
        public bool Edit_HY(string hy_code, string IDList)
        {
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            // Same pattern as Edit_ORG, applied to DEV_HY. A null hy_code becomes an empty string.
            parameters.Add(new MySqlParameter("@DEV_HY", hy_code ?? ""));
            string sqlstr = "update ZHSQ_DEVICE_INFO set DEV_HY=@DEV_HY where ID in (" + BuildIdParameters(IDList, parameters) + ")";
            try
            {
                MySqlHelper.ExecuteSql(sqlstr, parameters.ToArray());
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 编辑设备
        /// </summary>
        public bool Edit_DEV(string field, string value, string IDList)
        {
            // A column name cannot be a parameter, so it is placed into the SQL text. The pattern
            // admits only a letter or underscore followed by letters, digits or underscores. For
            // example, DEV_NAME passes, while "DEV NAME" or DEV-NAME returns false without
            // touching the database. The pattern does not check that the column exists, so an
            // unknown name fails at execution and the catch reports it as false.
            if (field == null || !Regex.IsMatch(field, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                return false;
            }
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            // The value is always bound as a string, whatever the type of the target column, and a
            // null value becomes an empty string.
            parameters.Add(new MySqlParameter("@VALUE", value ?? ""));
            string sqlstr = "update ZHSQ_DEVICE_INFO set " + field + "=@VALUE where ID in (" + BuildIdParameters(IDList, parameters) + ")";
            try
            {
                MySqlHelper.ExecuteSql(sqlstr, parameters.ToArray());
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZHSQ_DEVICE_INFO_Model GetModelBydeviceID(string DEV_CODE)
        {
            ZHSQ_DEVICE_INFO_Model model = null;
            // The placeholder is declared as VarChar with size 50.
            string strSql = "select * from ZHSQ_DEVICE_INFO where DEV_CODE = @DEV_CODE";
            MySqlParameter[] parameters ={
                new MySqlParameter("@DEV_CODE", MySqlDbType.VarChar, 50)
            };
            // Here @DEV_CODE is the C# verbatim identifier for the method argument, not the SQL
            // placeholder.
            parameters[0].Value = @DEV_CODE;
            DataTable dt = MySqlHelper.QueryTable(strSql, parameters);
            // Only the first row is mapped when several rows share the code. No matching row gives
            // null.
            if (dt.Rows.Count > 0)
            {
                model = new ZHSQ_DEVICE_INFO_Model();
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
        public ZHSQ_DEVICE_INFO_Model GetModelByID(string ID)
        {
            ZHSQ_DEVICE_INFO_Model model = null;
            string strSql = "select * from ZHSQ_DEVICE_INFO where ID = @ID";
            MySqlParameter[] parameters ={
                new MySqlParameter("@ID", MySqlDbType.VarChar, 50)
            };
            // As above, @ID is the method argument written as a verbatim identifier.
            parameters[0].Value = @ID;
            DataTable dt = MySqlHelper.QueryTable(strSql, parameters);
            // Only the first matching row is mapped. No matching row gives null.
            if (dt.Rows.Count > 0)
            {
                model = new ZHSQ_DEVICE_INFO_Model();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获得数据总行数
        /// </summary>
        public int Count(string strwhere)
        {
            string sql = "select count(1) from ZHSQ_DEVICE_INFO ";
            // strwhere is appended as SQL text after WHERE, so it must be a complete condition
            // without the keyword. A null or empty strwhere counts every row.
            if (strwhere != null && strwhere != "")
            {
                sql += " where " + strwhere;
            }

            try
            {
                // Any exception is reported as 0, which cannot be told apart from an empty table.
                return MySqlHelper.GetCount(sql);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 分页获取数据JSON格式
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Serializes the DataTable from QueryPage, so the filter and paging follow the same
            // rules as QueryPage.
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
        }
        /// <summary>
        /// 分页获取数据JSON格式
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Same as the overload above, with the order text passed through to QueryPage.
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 查询数据List集合
        /// </summary>
        public List<ZHSQ_DEVICE_INFO_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // Returns the same page as QueryPage, converted to models through DataTableToList.
            // Parse errors on GROUP_ID or DEV_TIME therefore surface here and not in QueryPage.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }
        /// <summary>
        /// 查询数据List集合
        /// </summary>
        public List<ZHSQ_DEVICE_INFO_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Same as the overload above, with the order text passed through to QueryPage.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            // MySqlHelper.QueryPage handles paging, filtering and the page index base. This class
            // only supplies the table name.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_DEVICE_INFO", strwhere);
        }
        /// <summary>
        /// 获取分页数据
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // The order text goes to the helper unchanged, along with the filter.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_DEVICE_INFO", strwhere, order);
        }

        /// <summary>
        /// 根据PageIndex、PageSize分页
        /// </summary>
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int total = 0;
            SqlPagerHelperOra.Select(PageSize, PageIndex, out total, "ZHSQ_DEVICE_INFO", "*", null, null, null);
        }
        #endregion  BasicMethod
        #endregion  BasicMethod
    }
}
