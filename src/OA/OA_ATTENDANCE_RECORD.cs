/*
 * Reads and writes rows of the OA_ATTENDANCE_RECORD table through the project's MySqlHelper,
 * giving a record-level data-access layer behind IOA_ATTENDANCE_RECORD. Each public method builds
 * its own SQL text and MySqlParameter array, runs it through one MySqlHelper call (Exists,
 * ExecuteSql, Query or GetSingle), and turns the result into a bool, a count, a DataSet/DataTable
 * or a model. Single-row reads go through DataRowToModel, which maps the 25 base columns and, only
 * when present, four KQ_FACE_READ time columns. Write methods report success as "at least one row
 * affected", so a missing ID gives false rather than an exception. The class holds no state, so
 * calls need no particular order.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Common;
using ZalbeNo.Model.OA;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.OA
{
    /// <summary>
    /// 数据访问类:OA_ATTENDANCE_RECORD
    /// </summary>
    public class OA_ATTENDANCE_RECORD : IOA_ATTENDANCE_RECORD
    {
        /// <summary>
        /// Holds no fields; every method creates its own command text and parameters per call, so
        /// one instance can serve any number of calls.
        /// </summary>
        public OA_ATTENDANCE_RECORD()
        { }
        #region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Counts rows with the given ID and lets MySqlHelper.Exists turn the count into a
            // bool; the ID is bound as a parameter, not spliced into the text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_ATTENDANCE_RECORD");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
            parameters[0].Value = ID;

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model)
        {
            // Inserts every base column, including ID, so the caller must set model.ID before
            // calling; the four KQ_FACE_READ time columns and the AM/PM report columns are not
            // written here and are left to the table's defaults.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_ATTENDANCE_RECORD(");
            strSql.Append("ID,TASK_ID,USERS_UID,USERS_NAME,ORG_ID,ORG_NAME,UP_LOCATION,UP_REPORT_TIME,UP_PHOTO,UP_STATE,UP_REMARKS,DOWN_LOCATION,DOWN_REPORT_TIME,DOWN_PHOTO,DOWN_STATE,DOWN_REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ATTENDANCE_DATE,STATE,HOUR)");
            strSql.Append(" values (");
            strSql.Append("@ID,@TASK_ID,@USERS_UID,@USERS_NAME,@ORG_ID,@ORG_NAME,@UP_LOCATION,@UP_REPORT_TIME,@UP_PHOTO,@UP_STATE,@UP_REMARKS,@DOWN_LOCATION,@DOWN_REPORT_TIME,@DOWN_PHOTO,@DOWN_STATE,@DOWN_REMARKS,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@ATTENDANCE_DATE,@STATE,@HOUR)");
            // The array order must match the index assignments below one for one: index 0 is ID
            // and index 24 is HOUR, so inserting a new parameter anywhere shifts every later
            // index.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@UP_LOCATION", MySqlDbType.VarChar),
					new MySqlParameter("@UP_REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@UP_PHOTO", MySqlDbType.VarChar,200),
					new MySqlParameter("@UP_STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@UP_REMARKS", MySqlDbType.VarChar,500),
					new MySqlParameter("@DOWN_LOCATION", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_PHOTO", MySqlDbType.VarChar,200),
					new MySqlParameter("@DOWN_STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@DOWN_REMARKS", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@ATTENDANCE_DATE", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@HOUR", MySqlDbType.Decimal)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.TASK_ID;
            parameters[2].Value = model.USERS_UID;
            parameters[3].Value = model.USERS_NAME;
            parameters[4].Value = model.ORG_ID;
            parameters[5].Value = model.ORG_NAME;
            parameters[6].Value = model.UP_LOCATION;
            parameters[7].Value = model.UP_REPORT_TIME;
            parameters[8].Value = model.UP_PHOTO;
            parameters[9].Value = model.UP_STATE;
            parameters[10].Value = model.UP_REMARKS;
            parameters[11].Value = model.DOWN_LOCATION;
            parameters[12].Value = model.DOWN_REPORT_TIME;
            parameters[13].Value = model.DOWN_PHOTO;
            parameters[14].Value = model.DOWN_STATE;
            parameters[15].Value = model.DOWN_REMARKS;
            parameters[16].Value = model.EXTEND1;
            parameters[17].Value = model.EXTEND2;
            parameters[18].Value = model.EXTEND3;
            parameters[19].Value = model.EXTEND4;
            parameters[20].Value = model.EXTEND5;
            parameters[21].Value = model.EXTEND6;
            parameters[22].Value = model.ATTENDANCE_DATE;
            parameters[23].Value = model.STATE;
            parameters[24].Value = model.HOUR;

            // ExecuteSql returns the affected-row count; a single-row insert yields 1, which maps
            // to true, and 0 maps to false.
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
        public bool Update(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model)
        {
            // Overwrites every base column of the row whose ID matches model.ID, so fields left
            // null on the model are written as null rather than kept; AM/PM and KQ_FACE_READ
            // columns are untouched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_ATTENDANCE_RECORD set ");
            strSql.Append("TASK_ID=@TASK_ID,");
            strSql.Append("USERS_UID=@USERS_UID,");
            strSql.Append("USERS_NAME=@USERS_NAME,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("ORG_NAME=@ORG_NAME,");
            strSql.Append("UP_LOCATION=@UP_LOCATION,");
            strSql.Append("UP_REPORT_TIME=@UP_REPORT_TIME,");
            strSql.Append("UP_PHOTO=@UP_PHOTO,");
            strSql.Append("UP_STATE=@UP_STATE,");
            strSql.Append("UP_REMARKS=@UP_REMARKS,");
            strSql.Append("DOWN_LOCATION=@DOWN_LOCATION,");
            strSql.Append("DOWN_REPORT_TIME=@DOWN_REPORT_TIME,");
            strSql.Append("DOWN_PHOTO=@DOWN_PHOTO,");
            strSql.Append("DOWN_STATE=@DOWN_STATE,");
            strSql.Append("DOWN_REMARKS=@DOWN_REMARKS,");
            strSql.Append("EXTEND1=@EXTEND1,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("EXTEND3=@EXTEND3,");
            strSql.Append("EXTEND4=@EXTEND4,");
            strSql.Append("EXTEND5=@EXTEND5,");
            strSql.Append("EXTEND6=@EXTEND6,");
            strSql.Append("ATTENDANCE_DATE=@ATTENDANCE_DATE,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("HOUR=@HOUR");
            strSql.Append(" where ID=@ID ");
            // Unlike Add, ID sits last here (index 24) because it is only used in the WHERE
            // clause; the index assignments below rely on that order.
            MySqlParameter[] parameters = {
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@UP_LOCATION", MySqlDbType.VarChar),
					new MySqlParameter("@UP_REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@UP_PHOTO", MySqlDbType.VarChar,200),
					new MySqlParameter("@UP_STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@UP_REMARKS", MySqlDbType.VarChar,500),
					new MySqlParameter("@DOWN_LOCATION", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_PHOTO", MySqlDbType.VarChar,200),
					new MySqlParameter("@DOWN_STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@DOWN_REMARKS", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@ATTENDANCE_DATE", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@HOUR", MySqlDbType.Decimal),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
            parameters[0].Value = model.TASK_ID;
            parameters[1].Value = model.USERS_UID;
            parameters[2].Value = model.USERS_NAME;
            parameters[3].Value = model.ORG_ID;
            parameters[4].Value = model.ORG_NAME;
            parameters[5].Value = model.UP_LOCATION;
            parameters[6].Value = model.UP_REPORT_TIME;
            parameters[7].Value = model.UP_PHOTO;
            parameters[8].Value = model.UP_STATE;
            parameters[9].Value = model.UP_REMARKS;
            parameters[10].Value = model.DOWN_LOCATION;
            parameters[11].Value = model.DOWN_REPORT_TIME;
            parameters[12].Value = model.DOWN_PHOTO;
            parameters[13].Value = model.DOWN_STATE;
            parameters[14].Value = model.DOWN_REMARKS;
            parameters[15].Value = model.EXTEND1;
            parameters[16].Value = model.EXTEND2;
            parameters[17].Value = model.EXTEND3;
            parameters[18].Value = model.EXTEND4;
            parameters[19].Value = model.EXTEND5;
            parameters[20].Value = model.EXTEND6;
            parameters[21].Value = model.ATTENDANCE_DATE;
            parameters[22].Value = model.STATE;
            parameters[23].Value = model.HOUR;
            parameters[24].Value = model.ID;

            // An ID that matches no row affects 0 rows and so returns false.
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
        public bool Delete(string ID)
        {

            // Removes at most the rows whose ID equals the argument; returns false when no row
            // matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_ATTENDANCE_RECORD ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
            parameters[0].Value = ID;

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
        public bool DeleteList(string IDlist)
        {
            // Deletes every row whose ID appears in a comma-separated list; each item becomes its
            // own parameter, so the list is never pasted into the SQL text.
            StringBuilder strSql = new StringBuilder();
            MySqlParameter[] parameters;
            // For input "a,'b',c" this yields names "@ID_0,@ID_1,@ID_2" with values a, b and c,
            // giving "where ID in (@ID_0,@ID_1,@ID_2)".
            string names = BuildInParameters(IDlist, "ID", out parameters);
            strSql.Append("delete from OA_ATTENDANCE_RECORD ");
            strSql.Append(" where ID in (" + names + ")  ");
            // Returns true if any listed ID existed; IDs that match nothing are simply ignored.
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
        public bool DeleteListByTaskIDS(string IDlist)
        {
            // Same as DeleteList but matches on TASK_ID, so one call removes every record tied to
            // each listed task.
            StringBuilder strSql = new StringBuilder();
            MySqlParameter[] parameters;
            // The "TASK_ID" prefix only shapes the parameter names (@TASK_ID_0, @TASK_ID_1, …); it
            // keeps them distinct from the column name used in the WHERE clause.
            string names = BuildInParameters(IDlist, "TASK_ID", out parameters);
            strSql.Append("delete from OA_ATTENDANCE_RECORD ");
            strSql.Append(" where TASK_ID in (" + names + ")  ");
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
        /// 将逗号分隔的ID列表转换为参数列表
        /// </summary>
        private static string BuildInParameters(string idList, string prefix, out MySqlParameter[] parameters)
        {
            // Splits on commas only; an empty string gives one empty item, so the query becomes
            // "in (@X_0)" with value "" and matches only empty keys. A null list throws at Split.
            string[] items = idList.Split(',');
            parameters = new MySqlParameter[items.Length];
            StringBuilder names = new StringBuilder();
            for (int i = 0; i < items.Length; i++)
            {
                // Whitespace around each item is trimmed first, so "a, b" yields values a and b.
                string value = items[i].Trim();
                // Strips one pair of matching outer quotes, single or double, only when the item
                // is at least two characters and begins and ends with the same quote: "'x'"
                // becomes x, while "'x\"" and a lone "'" stay unchanged.
                if (value.Length >= 2 && (value[0] == '\'' || value[0] == '"') && value[value.Length - 1] == value[0])
                {
                    value = value.Substring(1, value.Length - 2);
                }
                // The index suffix keeps names unique even for duplicate values; "a,a" gives @ID_0
                // and @ID_1, both bound to a, which the IN list accepts.
                string name = "@" + prefix + "_" + i;
                if (i > 0)
                {
                    names.Append(",");
                }
                names.Append(name);
                // Each parameter is VarChar with no size, matching how the single-ID methods bind
                // ID.
                parameters[i] = new MySqlParameter(name, MySqlDbType.VarChar);
                parameters[i].Value = value;
            }
            return names.ToString();
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD GetModel(string ID)
        {

            // Unlike GetList, this select also reads the four KQ_FACE_READ time columns, so the
            // returned model has them filled when the row holds values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,TASK_ID,USERS_UID,USERS_NAME,ORG_ID,ORG_NAME,UP_LOCATION,UP_REPORT_TIME,UP_PHOTO,UP_STATE,UP_REMARKS,DOWN_LOCATION,DOWN_REPORT_TIME,DOWN_PHOTO,DOWN_STATE,DOWN_REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ATTENDANCE_DATE,STATE,HOUR,KQ_FACE_READ_START_TIME_AM,KQ_FACE_READ_END_TIME_AM,KQ_FACE_READ_START_TIME_PM,KQ_FACE_READ_END_TIME_PM from OA_ATTENDANCE_RECORD ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
            parameters[0].Value = ID;

            ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model = new ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD();
            // Only the first table of the result is read; since ID is the filter, at most the
            // first matching row is mapped.
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // A missing ID yields null rather than an empty model, so callers must check for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD DataRowToModel(DataRow row)
        {
            // Always returns a new model; a null row gives a model with every property at its
            // default.
            ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model = new ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD();
            if (row != null)
            {
                // Base columns are read without a Columns.Contains check, so the row must carry
                // all 25 base columns or the indexer throws; database NULLs arrive as DBNull,
                // whose ToString() is an empty string, so they become "" rather than null.
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["TASK_ID"] != null)
                {
                    model.TASK_ID = row["TASK_ID"].ToString();
                }
                if (row["USERS_UID"] != null)
                {
                    model.USERS_UID = row["USERS_UID"].ToString();
                }
                if (row["USERS_NAME"] != null)
                {
                    model.USERS_NAME = row["USERS_NAME"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
                if (row["UP_LOCATION"] != null)
                {
                    model.UP_LOCATION = row["UP_LOCATION"].ToString();
                }
                if (row["UP_REPORT_TIME"] != null)
                {
                    model.UP_REPORT_TIME = row["UP_REPORT_TIME"].ToString();
                }
                if (row["UP_PHOTO"] != null)
                {
                    model.UP_PHOTO = row["UP_PHOTO"].ToString();
                }
                if (row["UP_STATE"] != null)
                {
                    model.UP_STATE = row["UP_STATE"].ToString();
                }
                if (row["UP_REMARKS"] != null)
                {
                    model.UP_REMARKS = row["UP_REMARKS"].ToString();
                }
                if (row["DOWN_LOCATION"] != null)
                {
                    model.DOWN_LOCATION = row["DOWN_LOCATION"].ToString();
                }
                if (row["DOWN_REPORT_TIME"] != null)
                {
                    model.DOWN_REPORT_TIME = row["DOWN_REPORT_TIME"].ToString();
                }
                if (row["DOWN_PHOTO"] != null)
                {
                    model.DOWN_PHOTO = row["DOWN_PHOTO"].ToString();
                }
                if (row["DOWN_STATE"] != null)
                {
                    model.DOWN_STATE = row["DOWN_STATE"].ToString();
                }
                if (row["DOWN_REMARKS"] != null)
                {
                    model.DOWN_REMARKS = row["DOWN_REMARKS"].ToString();
                }
                if (row["EXTEND1"] != null)
                {
                    model.EXTEND1 = row["EXTEND1"].ToString();
                }
                if (row["EXTEND2"] != null)
                {
                    model.EXTEND2 = row["EXTEND2"].ToString();
                }
                if (row["EXTEND3"] != null)
                {
                    model.EXTEND3 = row["EXTEND3"].ToString();
                }
                if (row["EXTEND4"] != null)
                {
                    model.EXTEND4 = row["EXTEND4"].ToString();
                }
                if (row["EXTEND5"] != null)
                {
                    model.EXTEND5 = row["EXTEND5"].ToString();
                }
                if (row["EXTEND6"] != null)
                {
                    model.EXTEND6 = row["EXTEND6"].ToString();
                }
                if (row["ATTENDANCE_DATE"] != null)
                {
                    model.ATTENDANCE_DATE = row["ATTENDANCE_DATE"].ToString();
                }
                if (row["STATE"] != null)
                {
                    model.STATE = row["STATE"].ToString();
                }
                // HOUR is parsed only when non-empty, so a NULL hour leaves model.HOUR at its
                // default; decimal.Parse uses the current culture.
                if (row["HOUR"] != null && row["HOUR"].ToString() != "")
                {
                    model.HOUR = decimal.Parse(row["HOUR"].ToString());
                }
                // These four columns are guarded by Columns.Contains because GetList and
                // GetListByPage results may not include them; rows from GetModel do, so the same
                // mapper serves both shapes.
                if (row.Table.Columns.Contains("KQ_FACE_READ_START_TIME_AM"))
                {
                    if (row["KQ_FACE_READ_START_TIME_AM"] != null && row["KQ_FACE_READ_START_TIME_AM"].ToString() != "")
                    {
                        // DateTime.Parse reads the provider's string form of the value with the
                        // current culture, and a NULL (empty string) leaves the property at its
                        // default.
                        model.KQ_FACE_READ_START_TIME_AM = DateTime.Parse(row["KQ_FACE_READ_START_TIME_AM"].ToString());
                    }
                }
                if (row.Table.Columns.Contains("KQ_FACE_READ_END_TIME_AM"))
                {
                    if (row["KQ_FACE_READ_END_TIME_AM"] != null && row["KQ_FACE_READ_END_TIME_AM"].ToString() != "")
                    {
                        model.KQ_FACE_READ_END_TIME_AM = DateTime.Parse(row["KQ_FACE_READ_END_TIME_AM"].ToString());
                    }
                }
                if (row.Table.Columns.Contains("KQ_FACE_READ_START_TIME_PM"))
                {
                    if (row["KQ_FACE_READ_START_TIME_PM"] != null && row["KQ_FACE_READ_START_TIME_PM"].ToString() != "")
                    {
                        model.KQ_FACE_READ_START_TIME_PM = DateTime.Parse(row["KQ_FACE_READ_START_TIME_PM"].ToString());
                    }
                }
                if (row.Table.Columns.Contains("KQ_FACE_READ_END_TIME_PM"))
                {
                    if (row["KQ_FACE_READ_END_TIME_PM"] != null && row["KQ_FACE_READ_END_TIME_PM"].ToString() != "")
                    {
                        model.KQ_FACE_READ_END_TIME_PM = DateTime.Parse(row["KQ_FACE_READ_END_TIME_PM"].ToString());
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Lists the 25 base columns only, so rows from this DataSet map through DataRowToModel
            // without the KQ_FACE_READ times.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,TASK_ID,USERS_UID,USERS_NAME,ORG_ID,ORG_NAME,UP_LOCATION,UP_REPORT_TIME,UP_PHOTO,UP_STATE,UP_REMARKS,DOWN_LOCATION,DOWN_REPORT_TIME,DOWN_PHOTO,DOWN_STATE,DOWN_REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ATTENDANCE_DATE,STATE,HOUR ");
            strSql.Append(" FROM OA_ATTENDANCE_RECORD ");
            // strWhere is appended verbatim after " where "; an empty or whitespace string returns
            // the whole table, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Runs without parameters, so any values in strWhere must already be written into that
            // text.
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Same filter rule as GetList: the text is appended verbatim and blank means no
            // filter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OA_ATTENDANCE_RECORD ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // GetSingle's result is converted with Convert.ToInt32, so a count of rows becomes the
            // return value; a null result gives 0.
            object obj = MySqlHelper.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // SELECT * returns every column, including the AM/PM and KQ_FACE_READ columns, so rows
            // here map those times too.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * from OA_ATTENDANCE_RECORD ");
            // Both strWhere and orderby must be non-null because Trim is called before the
            // emptiness check; blank values skip their clause.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append(" order by " + orderby);
            }
            // Only the start is clamped, to 0; endIndex is not checked, so an endIndex below
            // startIndex gives a negative row count.
            startIndex = startIndex < 0 ? 0 : startIndex;
            // MySQL's LIMIT takes offset and row count, so the end index is exclusive: startIndex
            // 20 and endIndex 30 give "LIMIT 20 , 10", rows 21 to 30; startIndex -5 and endIndex
            // 10 become "LIMIT 0 , 10" because the clamp runs before the subtraction.
            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取考勤上报列表
        /// </summary>
        /// <param name="UID"></param>
        /// <returns></returns>
        public DataTable GetAttendanceRecordListByUID(string UID)
        {
            // Left join keeps every record of the user even when its task row is missing; task
            // columns then come back as DBNull, and the task's location is aliased t_location so
            // it does not clash with record columns from r.*.
            string sql = @"select r.*,t.location as t_location, t.up_start_date ,t.up_end_date ,t.down_start_date ,t.down_end_date ,t.attendance_date ,t.remarks from OA_ATTENDANCE_RECORD r left join OA_ATTENDANCE_TASK t on r.task_id = t.id where r.users_uid = @UID";
            MySqlParameter[] parameters = {
					new MySqlParameter("@UID", MySqlDbType.VarChar)};
            parameters[0].Value = UID;
            // Returns the first table only; a user with no records yields an empty table, not
            // null.
            return MySqlHelper.Query(sql.ToString(), parameters).Tables[0];
        }

        public DataTable GetAttendanceRecordListByUID(string UID, string newDate)
        {
            // Narrows the first overload to one attendance date and also returns the task's
            // extend1 column; the date is compared as the bound string value.
            string sql = @"select r.*,t.location as t_location, t.up_start_date ,t.up_end_date ,t.down_start_date ,t.down_end_date ,t.attendance_date ,t.remarks ,t.extend1 from OA_ATTENDANCE_RECORD r left join OA_ATTENDANCE_TASK t on r.task_id = t.id where r.users_uid = @UID and r.ATTENDANCE_DATE = @newDate";
            MySqlParameter[] parameters = {
					new MySqlParameter("@UID", MySqlDbType.VarChar),
					new MySqlParameter("@newDate", MySqlDbType.VarChar)};
            parameters[0].Value = UID;
            parameters[1].Value = newDate;
            return MySqlHelper.Query(sql.ToString(), parameters).Tables[0];
        }

        public DataTable GetAttendanceRecordListByUID(string UID, string newDate,string taskId)
        {
            // The base query filters by user only; the task and date filters are added below only
            // when their arguments are non-blank.
            string sql = @"select r.*,t.location as t_location, t.up_start_date ,t.up_end_date ,t.down_start_date ,t.down_end_date ,t.attendance_date ,t.remarks ,t.extend1 from OA_ATTENDANCE_RECORD r left join OA_ATTENDANCE_TASK t on r.task_id = t.id where r.users_uid = @UID ";
            // With a blank taskId the filter is skipped, so every task's records for that user are
            // returned.
            if (!string.IsNullOrWhiteSpace(taskId))
            {
                sql += " and TASK_ID = @taskId ";
            }
            // With both taskId and newDate blank this returns the same rows as the one-argument
            // overload, plus t.extend1.
            if (!string.IsNullOrWhiteSpace(newDate))
            {
                sql += " and r.ATTENDANCE_DATE = @newDate ";
            }
            // All three parameters are always bound, even when their placeholders were not added
            // to the text; unused ones are just not referenced by the SQL.
            MySqlParameter[] parameters = {
					new MySqlParameter("@UID", MySqlDbType.VarChar),
					new MySqlParameter("@taskId", MySqlDbType.VarChar),
					new MySqlParameter("@newDate", MySqlDbType.VarChar)};
            parameters[0].Value = UID;
            parameters[1].Value = taskId;
            parameters[2].Value = newDate;
            return MySqlHelper.Query(sql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// Returns per-person rows of one task for display or export, with the AM punch columns
        /// renamed to the older UP_/DOWN_ names and the PM columns given the same names with a
        /// trailing 2.
        /// </summary>
        public DataTable GetAttendanceRecordListByTaskID(string TaskID)
        {
            // Because of these aliases, a caller reading UP_STATE or UP_REPORT_TIME from this
            // table gets the AM start values, not the real UP_STATE column; the result has no ID
            // column, so DataRowToModel cannot map these rows.
            string sql = @"select USERS_NAME,KQ_FACE_READ_START_STATE_AM UP_STATE,KQ_FACE_READ_START_TIME_AM UP_REPORT_TIME,
       KQ_FACE_READ_START_IMG_AM UP_PHOTO,UP_REMARKS_AM UP_REMARKS,KQ_FACE_READ_END_STATE_AM DOWN_STATE,
       KQ_FACE_READ_END_TIME_AM DOWN_REPORT_TIME,KQ_FACE_READ_End_IMG_AM DOWN_PHOTO,DOWN_REMARKS_AM DOWN_REMARKS,
    KQ_FACE_READ_START_STATE_PM UP_STATE2,KQ_FACE_READ_START_TIME_PM UP_REPORT_TIME2,KQ_FACE_READ_START_IMG_PM UP_PHOTO2,
    UP_REMARKS_PM UP_REMARKS2,KQ_FACE_READ_END_STATE_PM DOWN_STATE2,KQ_FACE_READ_END_TIME_PM DOWN_REPORT_TIME2,
       KQ_FACE_READ_End_IMG_PM DOWN_PHOTO2,DOWN_REMARKS_PM DOWN_REMARKS2 from oa_attendance_record
        where TASK_ID = @TaskID";
            MySqlParameter[] parameters = {
					new MySqlParameter("@TaskID", MySqlDbType.VarChar)};
            parameters[0].Value = TaskID;
            return MySqlHelper.Query(sql.ToString(), parameters).Tables[0];
        }
        

        /// <summary>
        /// 上报更新
        /// </summary>
        public bool UpAttendanceReport(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model)
        {
            // Writes only the five UP_ report columns of one row by ID and leaves the rest of the
            // record unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_ATTENDANCE_RECORD set ");
            strSql.Append("UP_LOCATION=@UP_LOCATION,");
            strSql.Append("UP_REPORT_TIME=@UP_REPORT_TIME,");
            strSql.Append("UP_REMARKS=@UP_REMARKS,");
            strSql.Append("UP_STATE=@UP_STATE,");
            strSql.Append("UP_PHOTO=@UP_PHOTO");
            strSql.Append(" where ID=@ID ");
            // UP_REMARKS is sized 200 here but 500 in Add and Update; UP_PHOTO has no size here.
            MySqlParameter[] parameters = {
					new MySqlParameter("@UP_LOCATION", MySqlDbType.VarChar), 
					new MySqlParameter("@UP_REPORT_TIME", MySqlDbType.VarChar), 
					new MySqlParameter("@UP_REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@UP_STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@UP_PHOTO", MySqlDbType.VarChar), 
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
            parameters[0].Value = model.UP_LOCATION;
            parameters[1].Value = model.UP_REPORT_TIME;
            parameters[2].Value = model.UP_REMARKS;
            parameters[3].Value = model.UP_STATE;
            parameters[4].Value = model.UP_PHOTO;
            parameters[5].Value = model.ID;

            // Returns false when no row has model.ID.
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
        /// 上报更新
        /// </summary>
        public bool DownAttendanceReport(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model)
        {
            // Writes the DOWN_ report columns and HOUR together, so HOUR is updated whenever the
            // down report is saved; the caller supplies HOUR, nothing here computes it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_ATTENDANCE_RECORD set ");
            strSql.Append("DOWN_LOCATION=@DOWN_LOCATION,");
            strSql.Append("DOWN_REPORT_TIME=@DOWN_REPORT_TIME,");
            strSql.Append("DOWN_REMARKS=@DOWN_REMARKS,");
            strSql.Append("DOWN_STATE=@DOWN_STATE,");
            strSql.Append("DOWN_PHOTO=@DOWN_PHOTO,");
            strSql.Append("HOUR=@HOUR");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@DOWN_LOCATION", MySqlDbType.VarChar), 
					new MySqlParameter("@DOWN_REPORT_TIME", MySqlDbType.VarChar), 
					new MySqlParameter("@DOWN_REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@DOWN_STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@DOWN_PHOTO", MySqlDbType.VarChar),
                    new MySqlParameter("@HOUR",MySqlDbType.Decimal),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
            parameters[0].Value = model.DOWN_LOCATION;
            parameters[1].Value = model.DOWN_REPORT_TIME;
            parameters[2].Value = model.DOWN_REMARKS;
            parameters[3].Value = model.DOWN_STATE;
            parameters[4].Value = model.DOWN_PHOTO;
            parameters[5].Value = model.HOUR;
            parameters[6].Value = model.ID;

            // As in the other report updates, false means no row matched model.ID.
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
        /// 上午上岗
        /// </summary>
        public bool UpAMAttendanceReport(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model)
        {
            // Records the morning start punch in the AM-specific columns; unlike the older UP_
            // columns, time is bound as DateTime and state as Int32, so the model must carry
            // values of compatible types.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_ATTENDANCE_RECORD set ");
            strSql.Append("UP_LOCATION_AM=@UP_LOCATION_AM,");
            strSql.Append("KQ_FACE_READ_START_TIME_AM=@KQ_FACE_READ_START_TIME_AM,");
            strSql.Append("UP_REMARKS_AM=@UP_REMARKS_AM,");
            strSql.Append("KQ_FACE_READ_START_STATE_AM=@KQ_FACE_READ_START_STATE_AM,");
            strSql.Append("KQ_FACE_READ_START_IMG_AM=@KQ_FACE_READ_START_IMG_AM");
            strSql.Append(" where ID=@ID ");
            // Parameter order matters only for the index assignments below, which must stay in
            // step with this array.
            MySqlParameter[] parameters = {
					new MySqlParameter("@UP_LOCATION_AM", MySqlDbType.VarChar), 
					new MySqlParameter("@KQ_FACE_READ_START_TIME_AM", MySqlDbType.DateTime), 
					new MySqlParameter("@UP_REMARKS_AM", MySqlDbType.VarChar,200),
					new MySqlParameter("@KQ_FACE_READ_START_STATE_AM", MySqlDbType.Int32),
					new MySqlParameter("@KQ_FACE_READ_START_IMG_AM", MySqlDbType.VarChar,500),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
            parameters[0].Value = model.UP_LOCATION_AM;
            parameters[1].Value = model.KQ_FACE_READ_START_TIME_AM;
            parameters[2].Value = model.UP_REMARKS_AM;
            parameters[3].Value = model.KQ_FACE_READ_START_STATE_AM;
            parameters[4].Value = model.KQ_FACE_READ_START_IMG_AM;
            parameters[5].Value = model.ID;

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
        /// 上午下岗
        /// </summary>
        public bool DownAMAttendanceReport(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model)
        {
            // Morning end punch; mirrors UpAMAttendanceReport but writes the END and DOWN_ AM
            // columns and never touches HOUR.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_ATTENDANCE_RECORD set ");
            strSql.Append("DOWN_LOCATION_AM=@DOWN_LOCATION_AM,");
            strSql.Append("KQ_FACE_READ_END_TIME_AM=@KQ_FACE_READ_END_TIME_AM,");
            strSql.Append("DOWN_REMARKS_AM=@DOWN_REMARKS_AM,");
            strSql.Append("KQ_FACE_READ_END_STATE_AM=@KQ_FACE_READ_END_STATE_AM,");
            // The image column name uses "End" in mixed case, exactly as in
            // GetAttendanceRecordListByTaskID; both places must agree when the column is renamed.
            strSql.Append("KQ_FACE_READ_End_IMG_AM=@KQ_FACE_READ_End_IMG_AM");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@DOWN_LOCATION_AM", MySqlDbType.VarChar), 
					new MySqlParameter("@KQ_FACE_READ_END_TIME_AM", MySqlDbType.DateTime), 
					new MySqlParameter("@DOWN_REMARKS_AM", MySqlDbType.VarChar,200),
					new MySqlParameter("@KQ_FACE_READ_END_STATE_AM", MySqlDbType.Int32),
					new MySqlParameter("@KQ_FACE_READ_End_IMG_AM", MySqlDbType.VarChar,500),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
            parameters[0].Value = model.DOWN_LOCATION_AM;
            parameters[1].Value = model.KQ_FACE_READ_END_TIME_AM;
            parameters[2].Value = model.DOWN_REMARKS_AM;
            parameters[3].Value = model.KQ_FACE_READ_END_STATE_AM;
            parameters[4].Value = model.KQ_FACE_READ_End_IMG_AM;
            parameters[5].Value = model.ID;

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
        /// 下午上岗
        /// </summary>
        public bool UpPMAttendanceReport(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model)
        {
            // Afternoon start punch, same shape as the morning version with _PM columns; each of
            // the four AM/PM updates changes only its own five columns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_ATTENDANCE_RECORD set ");
            strSql.Append("UP_LOCATION_PM=@UP_LOCATION_PM,");
            strSql.Append("KQ_FACE_READ_START_TIME_PM=@KQ_FACE_READ_START_TIME_PM,");
            strSql.Append("UP_REMARKS_PM=@UP_REMARKS_PM,");
            strSql.Append("KQ_FACE_READ_START_STATE_PM=@KQ_FACE_READ_START_STATE_PM,");
            strSql.Append("KQ_FACE_READ_START_IMG_PM=@KQ_FACE_READ_START_IMG_PM");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@UP_LOCATION_PM", MySqlDbType.VarChar), 
					new MySqlParameter("@KQ_FACE_READ_START_TIME_PM", MySqlDbType.DateTime), 
					new MySqlParameter("@UP_REMARKS_PM", MySqlDbType.VarChar,200),
					new MySqlParameter("@KQ_FACE_READ_START_STATE_PM", MySqlDbType.Int32),
					new MySqlParameter("@KQ_FACE_READ_START_IMG_PM", MySqlDbType.VarChar,500),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
            parameters[0].Value = model.UP_LOCATION_PM;
            parameters[1].Value = model.KQ_FACE_READ_START_TIME_PM;
            parameters[2].Value = model.UP_REMARKS_PM;
            parameters[3].Value = model.KQ_FACE_READ_START_STATE_PM;
            parameters[4].Value = model.KQ_FACE_READ_START_IMG_PM;
            parameters[5].Value = model.ID;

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
        /// 下午下岗
        /// </summary>
        public bool DownPMAttendanceReport(ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD model)
        {
            // Afternoon end punch; like the other AM/PM updates it returns false when model.ID
            // matches no row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_ATTENDANCE_RECORD set ");
            strSql.Append("DOWN_LOCATION_PM=@DOWN_LOCATION_PM,");
            strSql.Append("KQ_FACE_READ_END_TIME_PM=@KQ_FACE_READ_END_TIME_PM,");
            strSql.Append("DOWN_REMARKS_PM=@DOWN_REMARKS_PM,");
            strSql.Append("KQ_FACE_READ_END_STATE_PM=@KQ_FACE_READ_END_STATE_PM,");
            strSql.Append("KQ_FACE_READ_End_IMG_PM=@KQ_FACE_READ_End_IMG_PM");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@DOWN_LOCATION_PM", MySqlDbType.VarChar), 
					new MySqlParameter("@KQ_FACE_READ_END_TIME_PM", MySqlDbType.DateTime), 
					new MySqlParameter("@DOWN_REMARKS_PM", MySqlDbType.VarChar,200),
					new MySqlParameter("@KQ_FACE_READ_END_STATE_PM", MySqlDbType.Int32),
					new MySqlParameter("@KQ_FACE_READ_End_IMG_PM", MySqlDbType.VarChar,500),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
            parameters[0].Value = model.DOWN_LOCATION_PM;
            parameters[1].Value = model.KQ_FACE_READ_END_TIME_PM;
            parameters[2].Value = model.DOWN_REMARKS_PM;
            parameters[3].Value = model.KQ_FACE_READ_END_STATE_PM;
            parameters[4].Value = model.KQ_FACE_READ_End_IMG_PM;
            parameters[5].Value = model.ID;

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
        /// Tells whether the user already has any record for that attendance date, letting callers
        /// avoid inserting a second one; it checks existence only and does not look at the record's
        /// state.
        /// </summary>
        public bool ExistsATTENDANCE_DATE(string ATTENDANCE_DATE, string USERS_UID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_ATTENDANCE_RECORD");
            strSql.Append(" where ATTENDANCE_DATE=@ATTENDANCE_DATE and USERS_UID=@USERS_UID");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ATTENDANCE_DATE", MySqlDbType.VarChar),
                    new MySqlParameter("@USERS_UID", MySqlDbType.VarChar)};
            parameters[0].Value = ATTENDANCE_DATE;
            parameters[1].Value = USERS_UID;

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Returns all columns of the user's records in the half-open range: rows equal to sTime
        /// are included and rows equal to dTime are not, so the caller passes the day after the
        /// last wanted date as dTime.
        /// </summary>
        public DataTable getHistoryListByDate(string uid, string sTime, string dTime)
        { 
            string sql = @"select * from OA_ATTENDANCE_RECORD where USERS_UID = @uid and ATTENDANCE_DATE >= @sTime and ATTENDANCE_DATE < @dTime ";
            MySqlParameter[] parameters = {
					new MySqlParameter("@uid", MySqlDbType.VarChar),
					new MySqlParameter("@sTime", MySqlDbType.VarChar),
					new MySqlParameter("@dTime", MySqlDbType.VarChar)};
            parameters[0].Value = uid;
            parameters[1].Value = sTime;
            parameters[2].Value = dTime;
            return MySqlHelper.Query(sql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// Builds a one-row summary for an organisation over the same half-open date range, using
        /// one scalar subquery per figure; the SELECT has no FROM, so exactly one row comes back.
        /// </summary>
        public DataTable getStatisticsByDate(string orgId, string sTime, string dTime)
        {
            // avg over the hour column of state '0' rows only; with no matching rows SQL returns
            // NULL, so avgHour can be DBNull while the counts below are 0.
            string sql = @"select (select avg(r.hour) ";
            sql += "from oa_attendance_record r ";
            sql += " where r.org_id = @orgId ";
            sql += "and r.ATTENDANCE_DATE >= @sTime ";
            sql += "and r.ATTENDANCE_DATE < @dTime ";
            sql += "and r.state = '0') as avgHour, ";
            sql += "(select count(1) ";
            sql += "from oa_attendance_record r ";
            sql += " where r.org_id = @orgId ";
            sql += "and r.ATTENDANCE_DATE >= @sTime ";
            sql += "and r.ATTENDANCE_DATE < @dTime ";
            sql += "and r.state = '0' ";
            // cdnum counts state '0' rows whose up_state is '2'.
            sql += "and r.up_state = '2') as cdnum, ";
            sql += "(select count(1) ";
            sql += "from oa_attendance_record r ";
            sql += " where r.org_id = @orgId ";
            sql += "and r.ATTENDANCE_DATE >= @sTime ";
            sql += "and r.ATTENDANCE_DATE < @dTime ";
            sql += "and r.state = '0' ";
            // ztnum counts state '0' rows whose down_state is '2'; a row with both states at '2'
            // is counted in both cdnum and ztnum.
            sql += "and r.down_state = '2') as ztnum, ";
            sql += "(select count(1) ";
            sql += "from oa_attendance_record r ";
            sql += " where r.org_id = @orgId ";
            sql += "and r.ATTENDANCE_DATE >= @sTime ";
            sql += "and r.ATTENDANCE_DATE < @dTime ";
            sql += "and r.state = '0' ";
            // qknum counts a row when either up_state or down_state is '0', so every row in kgnum
            // below is also in qknum.
            sql += "and (r.up_state = '0' or r.down_state = '0')) as qknum, ";
            sql += "(select count(1) ";
            sql += "from oa_attendance_record r ";
            sql += " where r.org_id = @orgId ";
            sql += "and r.ATTENDANCE_DATE >= @sTime ";
            sql += "and r.ATTENDANCE_DATE < @dTime ";
            sql += "and r.state = '0' ";
            // kgnum needs both states to be '0'; a row with up_state '0' and down_state '1' counts
            // in qknum only.
            sql += "and r.up_state = '0' and r.down_state = '0') as kgnum, ";
            sql += "(select count(1) ";
            sql += "from oa_attendance_record r ";
            sql += " where r.org_id = @orgId ";
            sql += "and r.ATTENDANCE_DATE >= @sTime ";
            sql += "and r.ATTENDANCE_DATE < @dTime ";
            sql += "and r.state = '0' ";
            // wqnum counts a row once when either state is '3', even if both are.
            sql += "and (r.up_state = '3' or r.down_state = '3')) as wqnum, ";
            sql += "(select count(1) ";
            sql += "from oa_attendance_record r ";
            sql += " where r.org_id = @orgId ";
            sql += "and r.ATTENDANCE_DATE >= @sTime ";
            sql += "and r.ATTENDANCE_DATE < @dTime ";
            // jbnum is the only figure taken from state '1' rows; all others use state '0', so
            // those rows never appear in the other counts or in avgHour.
            sql += "and r.state = '1') as jbnum ";
            // Each name (@orgId, @sTime, @dTime) appears in several subqueries but is bound once
            // here, since the parameters are matched by name.
            MySqlParameter[] parameters = {
					new MySqlParameter("@orgId", MySqlDbType.VarChar),
					new MySqlParameter("@sTime", MySqlDbType.VarChar),
					new MySqlParameter("@dTime", MySqlDbType.VarChar)};
            parameters[0].Value = orgId;
            parameters[1].Value = sTime;
            parameters[2].Value = dTime;
            // Returns the single summary row as a DataTable; callers read it by the column aliases
            // avgHour, cdnum, ztnum, qknum, kgnum, wqnum and jbnum.
            return MySqlHelper.Query(sql.ToString(), parameters).Tables[0];
        }
        #endregion  BasicMethod
    }
}
