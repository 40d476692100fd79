/*
 * Reads and writes rows of the TBL_SYS_SOCIETY table through the shared MySqlHelper, turning each
 * row into a TBL_SYS_SOCIETY_Model whose properties are all strings. Single reads go through
 * QueryTable, and paged reads go through the helper's QueryPage. Paged results come back as a
 * DataTable, as JSON text, or as a list of models built by DataTableToList and DataRowToModel.
 * Writes build parameterized insert, update and delete statements. Add and Edit report success by
 * affected-row count, while Delete and Count catch exceptions and return false or 0. The class
 * keeps no fields, so its methods need no call order.
 */
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using ZalbeNo.Common;
using MySql.Data.MySqlClient;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
    public class SysSocietyDAL : SysSocietyIDAL
    {
        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="model"></param>
        /// <param name="dr"></param>
        private void DataRowToModel(TBL_SYS_SOCIETY_Model model, DataRow dr)
        {
            // Each column is copied only when it is not DBNull, so a null column leaves the
            // property as it was on the passed model. Only GetModelByID calls this overload, and
            // it passes a freshly created model. Every value goes through ToString, so numeric or
            // date columns arrive in their default string form. A row lacking any of these column
            // names makes the DataRow indexer throw, so the select must return all of them.
            if (!(System.DBNull.Value.Equals(dr["ID"]))) { model.ID = dr["ID"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["ORG_ID"]))) { model.ORG_ID = dr["ORG_ID"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["AREA_ID"]))) { model.AREA_ID = dr["AREA_ID"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["AREA_IDS"]))) { model.AREA_IDS = dr["AREA_IDS"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_LEVLE"]))) { model.SOC_LEVLE = dr["SOC_LEVLE"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_NAME"]))) { model.SOC_NAME = dr["SOC_NAME"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["IS_DEL"]))) { model.IS_DEL = dr["IS_DEL"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_PROP"]))) { model.SOC_PROP = dr["SOC_PROP"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_CLASS"]))) { model.SOC_CLASS = dr["SOC_CLASS"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_INDUSTRY"]))) { model.SOC_INDUSTRY = dr["SOC_INDUSTRY"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_CODE"]))) { model.SOC_CODE = dr["SOC_CODE"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_ISRISK"]))) { model.SOC_ISRISK = dr["SOC_ISRISK"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_ADDR"]))) { model.SOC_ADDR = dr["SOC_ADDR"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_LOC"]))) { model.SOC_LOC = dr["SOC_LOC"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_ACREAGE"]))) { model.SOC_ACREAGE = dr["SOC_ACREAGE"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_PCOUNT"]))) { model.SOC_PCOUNT = dr["SOC_PCOUNT"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_CHS1"]))) { model.SOC_CHS1 = dr["SOC_CHS1"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_CHSTEL1"]))) { model.SOC_CHSTEL1 = dr["SOC_CHSTEL1"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_CHS2"]))) { model.SOC_CHS2 = dr["SOC_CHS2"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_CHSTEL2"]))) { model.SOC_CHSTEL2 = dr["SOC_CHSTEL2"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_INSURER"]))) { model.SOC_INSURER = dr["SOC_INSURER"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_EXTS"]))) { model.SOC_EXTS = dr["SOC_EXTS"].ToString(); }
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private TBL_SYS_SOCIETY_Model DataRowToModel(DataRow dr)
        {
            // Same mapping as the two-argument overload but on a new model, so null columns keep
            // the model's default property values. DataTableToList calls this once per row.
            TBL_SYS_SOCIETY_Model model = new TBL_SYS_SOCIETY_Model();
            if (!(System.DBNull.Value.Equals(dr["ID"]))) { model.ID = dr["ID"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["ORG_ID"]))) { model.ORG_ID = dr["ORG_ID"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["AREA_ID"]))) { model.AREA_ID = dr["AREA_ID"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["AREA_IDS"]))) { model.AREA_IDS = dr["AREA_IDS"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_LEVLE"]))) { model.SOC_LEVLE = dr["SOC_LEVLE"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_NAME"]))) { model.SOC_NAME = dr["SOC_NAME"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["IS_DEL"]))) { model.IS_DEL = dr["IS_DEL"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_PROP"]))) { model.SOC_PROP = dr["SOC_PROP"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_CLASS"]))) { model.SOC_CLASS = dr["SOC_CLASS"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_INDUSTRY"]))) { model.SOC_INDUSTRY = dr["SOC_INDUSTRY"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_CODE"]))) { model.SOC_CODE = dr["SOC_CODE"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_ISRISK"]))) { model.SOC_ISRISK = dr["SOC_ISRISK"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_ADDR"]))) { model.SOC_ADDR = dr["SOC_ADDR"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_LOC"]))) { model.SOC_LOC = dr["SOC_LOC"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_ACREAGE"]))) { model.SOC_ACREAGE = dr["SOC_ACREAGE"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_PCOUNT"]))) { model.SOC_PCOUNT = dr["SOC_PCOUNT"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_CHS1"]))) { model.SOC_CHS1 = dr["SOC_CHS1"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_CHSTEL1"]))) { model.SOC_CHSTEL1 = dr["SOC_CHSTEL1"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_CHS2"]))) { model.SOC_CHS2 = dr["SOC_CHS2"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_CHSTEL2"]))) { model.SOC_CHSTEL2 = dr["SOC_CHSTEL2"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_INSURER"]))) { model.SOC_INSURER = dr["SOC_INSURER"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["SOC_EXTS"]))) { model.SOC_EXTS = dr["SOC_EXTS"].ToString(); }
            return model;
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private static string BuildIdParameters(string IDList, out MySqlParameter[] parameters)
        {
            // Splits the comma-separated ID text into one named parameter per item, so the values
            // travel as parameters instead of being written into the SQL text. A null list becomes
            // an empty string, which Split turns into a single empty item, giving one parameter
            // "@ID0" with value "". Example: " 'a1', b2 " gives names @ID0 and @ID1 with values
            // "a1" and "b2". Surrounding spaces are trimmed first, then single quotes, then any
            // spaces that were inside the quotes.
            string[] ids = (IDList ?? string.Empty).Split(',');
            string[] names = new string[ids.Length];
            parameters = new MySqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                names[i] = "@ID" + i;
                parameters[i] = new MySqlParameter(names[i], ids[i].Trim().Trim('\'').Trim());
            }
            // Only the placeholder text is returned, for example "@ID0,@ID1". The caller puts it
            // inside in(...) and must pass the out array, whose names and order match it.
            return string.Join(",", names);
        }

        /// <summary>
        /// Always returns a list, which is empty when the table has no rows, so callers can
        /// enumerate the result without a null check.
        /// </summary>
        private List<TBL_SYS_SOCIETY_Model> DataTableToList(DataTable dt)
        {
            List<TBL_SYS_SOCIETY_Model> modelList = new List<TBL_SYS_SOCIETY_Model>();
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
        ///  获得数据实体
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public TBL_SYS_SOCIETY_Model GetModelByID(string ID)
        {
            TBL_SYS_SOCIETY_Model model = null;
            string sql = "select * from TBL_SYS_SOCIETY where ID=@ID";
            // The ID parameter is declared as VarChar with size 36, and its value is set on the
            // next line instead of in the constructor.
            MySqlParameter[] parameters =
            {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);
            // Only the first matching row is mapped; any further rows with the same ID are
            // ignored. When nothing matches the result is null, so callers must check before using
            // the model.
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_SOCIETY_Model();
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
        public bool Add(TBL_SYS_SOCIETY_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // ID is not in the insert's column list, so this statement supplies no ID value. That
            // differs from the rules table's Add, which generates one.
            strSql.Append("insert into TBL_SYS_SOCIETY (ORG_ID,AREA_ID,AREA_IDS,SOC_LEVLE,SOC_NAME,IS_DEL,SOC_PROP,SOC_CLASS,SOC_INDUSTRY,SOC_CODE,SOC_ISRISK,SOC_ADDR,SOC_LOC,SOC_ACREAGE,SOC_PCOUNT,SOC_CHS1,SOC_CHSTEL1,SOC_CHS2,SOC_CHSTEL2,SOC_INSURER,SOC_EXTS)");
            strSql.Append("values");
            strSql.Append("(@ORG_ID,@AREA_ID,@AREA_IDS,@SOC_LEVLE,@SOC_NAME,@IS_DEL,@SOC_PROP,@SOC_CLASS,@SOC_INDUSTRY,@SOC_CODE,@SOC_ISRISK,@SOC_ADDR,@SOC_LOC,@SOC_ACREAGE,@SOC_PCOUNT,@SOC_CHS1,@SOC_CHSTEL1,@SOC_CHS2,@SOC_CHSTEL2,@SOC_INSURER,@SOC_EXTS)");
            // The declared sizes (1, 36, 50, 500) belong to the parameters. The array order is
            // fixed by the index assignments below: index 0 is ORG_ID and index 20 is SOC_EXTS.
            // Adding or removing a column means changing the column list, the values list, this
            // array and those assignments together.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@AREA_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@AREA_IDS", MySqlDbType.VarChar,500),
					new MySqlParameter("@SOC_LEVLE", MySqlDbType.VarChar,1),
					new MySqlParameter("@SOC_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@IS_DEL", MySqlDbType.VarChar,1),
					new MySqlParameter("@SOC_PROP", MySqlDbType.VarChar,1),
					new MySqlParameter("@SOC_CLASS", MySqlDbType.VarChar,36),
					new MySqlParameter("@SOC_INDUSTRY", MySqlDbType.VarChar,36),
					new MySqlParameter("@SOC_CODE", MySqlDbType.VarChar,50),
					new MySqlParameter("@SOC_ISRISK", MySqlDbType.VarChar,1),
					new MySqlParameter("@SOC_ADDR", MySqlDbType.VarChar,50),
					new MySqlParameter("@SOC_LOC", MySqlDbType.VarChar,50),
					new MySqlParameter("@SOC_ACREAGE", MySqlDbType.VarChar,50),
					new MySqlParameter("@SOC_PCOUNT", MySqlDbType.VarChar,50),
					new MySqlParameter("@SOC_CHS1", MySqlDbType.VarChar,50),
					new MySqlParameter("@SOC_CHSTEL1", MySqlDbType.VarChar,50),
					new MySqlParameter("@SOC_CHS2", MySqlDbType.VarChar,50),
					new MySqlParameter("@SOC_CHSTEL2", MySqlDbType.VarChar,50),
					new MySqlParameter("@SOC_INSURER", MySqlDbType.VarChar,50),
					new MySqlParameter("@SOC_EXTS", MySqlDbType.VarChar,500)};
            // Values are assigned by position, so each index must point at the parameter declared
            // at that place above. A null property becomes a null parameter value.
            parameters[0].Value = model.ORG_ID;
            parameters[1].Value = model.AREA_ID;
            parameters[2].Value = model.AREA_IDS;
            parameters[3].Value = model.SOC_LEVLE;
            parameters[4].Value = model.SOC_NAME;
            parameters[5].Value = model.IS_DEL;
            parameters[6].Value = model.SOC_PROP;
            parameters[7].Value = model.SOC_CLASS;
            parameters[8].Value = model.SOC_INDUSTRY;
            parameters[9].Value = model.SOC_CODE;
            parameters[10].Value = model.SOC_ISRISK;
            parameters[11].Value = model.SOC_ADDR;
            parameters[12].Value = model.SOC_LOC;
            parameters[13].Value = model.SOC_ACREAGE;
            parameters[14].Value = model.SOC_PCOUNT;
            parameters[15].Value = model.SOC_CHS1;
            parameters[16].Value = model.SOC_CHSTEL1;
            parameters[17].Value = model.SOC_CHS2;
            parameters[18].Value = model.SOC_CHSTEL2;
            parameters[19].Value = model.SOC_INSURER;
            parameters[20].Value = model.SOC_EXTS;
            // The helper returns the affected row count, and the method returns true only when at
            // least one row was inserted. There is no try block here, so a database exception
            // reaches the caller instead of turning into false.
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
        /// <param name="IDList"></param>
        /// <returns></returns>
        public bool Delete(string IDList)
        {
            MySqlParameter[] parameters;
            // The generated placeholder list goes inside in(...). One ID gives "in(@ID0)", and
            // three give "in(@ID0,@ID1,@ID2)".
            string sql = "delete from TBL_SYS_SOCIETY where ID in(" + BuildIdParameters(IDList, out parameters) + ")";
            // Any exception from the helper is caught and reported as false. The affected row
            // count is discarded, so true means the statement ran, even when no ID matched.
            try
            {
                MySqlHelper.ExecuteSql(sql, parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Edit(TBL_SYS_SOCIETY_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // Each assignment is appended separately. Only the last one, SOC_EXTS, lacks a
            // trailing comma, and its trailing space keeps it apart from " where".
            strSql.Append("update TBL_SYS_SOCIETY set ");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("AREA_ID=@AREA_ID,");
            strSql.Append("AREA_IDS=@AREA_IDS,");
            strSql.Append("SOC_LEVLE=@SOC_LEVLE,");
            strSql.Append("SOC_NAME=@SOC_NAME,");
            strSql.Append("IS_DEL=@IS_DEL,");
            strSql.Append("SOC_PROP=@SOC_PROP,");
            strSql.Append("SOC_CLASS=@SOC_CLASS,");
            strSql.Append("SOC_INDUSTRY=@SOC_INDUSTRY,");
            strSql.Append("SOC_CODE=@SOC_CODE,");
            strSql.Append("SOC_ISRISK=@SOC_ISRISK,");
            strSql.Append("SOC_ADDR=@SOC_ADDR,");
            strSql.Append("SOC_LOC=@SOC_LOC,");
            strSql.Append("SOC_ACREAGE=@SOC_ACREAGE,");
            strSql.Append("SOC_PCOUNT=@SOC_PCOUNT,");
            strSql.Append("SOC_CHS1=@SOC_CHS1,");
            strSql.Append("SOC_CHSTEL1=@SOC_CHSTEL1,");
            strSql.Append("SOC_CHS2=@SOC_CHS2,");
            strSql.Append("SOC_CHSTEL2=@SOC_CHSTEL2,");
            strSql.Append("SOC_INSURER=@SOC_INSURER,");
            strSql.Append("SOC_EXTS=@SOC_EXTS ");
            strSql.Append(" where ID=@ID");
            // These parameters use the name-and-value constructor, so their types come from the
            // values instead of being declared as in Add. @ID is last here, but the statement
            // finds each parameter by its name.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID",model.ORG_ID),
					new MySqlParameter("@AREA_ID",model.AREA_ID),
					new MySqlParameter("@AREA_IDS",model.AREA_IDS),
					new MySqlParameter("@SOC_LEVLE",model.SOC_LEVLE),
					new MySqlParameter("@SOC_NAME",model.SOC_NAME),
					new MySqlParameter("@IS_DEL",model.IS_DEL),
					new MySqlParameter("@SOC_PROP",model.SOC_PROP),
					new MySqlParameter("@SOC_CLASS",model.SOC_CLASS),
					new MySqlParameter("@SOC_INDUSTRY",model.SOC_INDUSTRY),
					new MySqlParameter("@SOC_CODE",model.SOC_CODE),
					new MySqlParameter("@SOC_ISRISK",model.SOC_ISRISK),
					new MySqlParameter("@SOC_ADDR",model.SOC_ADDR),
					new MySqlParameter("@SOC_LOC",model.SOC_LOC),
					new MySqlParameter("@SOC_ACREAGE",model.SOC_ACREAGE),
					new MySqlParameter("@SOC_PCOUNT",model.SOC_PCOUNT),
					new MySqlParameter("@SOC_CHS1",model.SOC_CHS1),
					new MySqlParameter("@SOC_CHSTEL1",model.SOC_CHSTEL1),
					new MySqlParameter("@SOC_CHS2",model.SOC_CHS2),
					new MySqlParameter("@SOC_CHSTEL2",model.SOC_CHSTEL2),
					new MySqlParameter("@SOC_INSURER",model.SOC_INSURER),
					new MySqlParameter("@SOC_EXTS",model.SOC_EXTS),
					new MySqlParameter("@ID",model.ID)
            };
            // The method returns true only when the update touched a row. An ID that matches no
            // row gives 0 and false, and exceptions are not caught.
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
        /// 得到数据条数
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int Count(string where)
        {
            // The where text is appended as-is after " where ", with no parameters, so it must be
            // a complete SQL condition on this table's columns. For example "IS_DEL='0'" gives
            // "select count(1) from TBL_SYS_SOCIETY  where IS_DEL='0'". Null or empty text counts
            // every row.
            string sql = "select count(1) from TBL_SYS_SOCIETY ";
            if (where != null && where != "")
            {
                sql += " where " + where;
            }
            // Any failure, including a condition the database rejects, returns 0, which callers
            // cannot tell apart from a real count of zero.
            try
            {
                return MySqlHelper.GetCount(sql);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 得到一个Json列表
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="strwhere">查询条件
        /// key为字段，value为查询值
        /// 等于的：key = value
        /// 相似的：key like %value%
        /// 时间的：key = Between 2003-11-01 and 2003-12-31
        /// 组合的：key = or 2003 or 2004 or 2005
        /// </param>
        /// <returns></returns>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Serializes the same DataTable that QueryPage returns. The strwhere syntax described
            // above is interpreted by MySqlHelper.QueryPage, not by this class.
            return ZalbeNo.Common.JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
        }
        /// <summary>
        /// 得到一个Json列表
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="strwhere"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // The order text is passed through QueryPage to the helper unchanged.
            return ZalbeNo.Common.JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 得到一个Model列表
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public List<TBL_SYS_SOCIETY_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // Fetches one page as a DataTable and maps each row to a model. An empty page gives an
            // empty list.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }
        /// <summary>
        /// 得到一个Model列表
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="strwhere"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public List<TBL_SYS_SOCIETY_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Same as the three-argument QueryList, with the order text forwarded unchanged.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页多少条记录</param>
        /// <param name="strwhere">查询条件
        /// key为字段，value为查询值
        /// 等于的：key = value
        /// 相似的：key like %value%
        /// 时间的：key = Between 2003-11-01 and 2003-12-31
        /// 组合的：key = or 2003 or 2004 or 2005
        /// </param>
        /// <returns>DataTable</returns>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            // Only the table name is fixed here. Paging arithmetic, filter parsing and SQL
            // building all happen in MySqlHelper.QueryPage.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_SOCIETY", strwhere);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页多少条记录</param>
        /// <param name="strwhere">查询条件
        /// key为字段，value为查询值
        /// 等于的：key = value
        /// 相似的：key like %value%
        /// 时间的：key = Between 2003-11-01 and 2003-12-31
        /// 组合的：key = or 2003 or 2004 or 2005
        /// </param>
        /// <param name="order">排序</param>
        /// <returns>DataTable</returns>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Adds the order text to the helper call. Every other argument is forwarded as
            // received.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_SOCIETY", strwhere, order);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页多少条记录</param>
        /// <param name="order">排序字段</param>
        /// <param name="strwhere">查询条件
        /// key为字段，value为查询值
        /// 等于的：key = value
        /// 相似的：key like %value%
        /// 时间的：key = Between 2003-11-01 and 2003-12-31
        /// 组合的：key = or 2003 or 2004 or 2005
        /// </param>
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int total = 0;

            DataTable dt = SqlPagerHelperOra.Select(PageSize, PageIndex, out total, "TBL_SYS_SOCIETY", "*", null, null, null);
        }
    }
}
