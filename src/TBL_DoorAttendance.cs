/*
 * Reads and writes door attendance rows in a MySQL table through the static MySqlHelper,
 * fulfilling ITBL_DoorAttendance. Each method builds its SQL in a StringBuilder or string, binds
 * values as named MySqlParameters where it uses them, and passes the text to one MySqlHelper call;
 * no state is kept between calls. Row reads go through DataRowToModel, which GetModel calls for
 * one row and DataTableToList calls for each row of a QueryPage result. Paging, counting and
 * statistics methods append caller-supplied where and order text and compute a LIMIT offset from a
 * 1-based page index. The rest reach into employee, leave, alarm and visitor tables to decide
 * whether a person may go out, to build leave details, and to merge attendance with visitor
 * records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Model;
using ZalbeNo.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL
{
    /// <summary>
    /// 数据访问类:TBL_DoorAttendance
    /// </summary>
    public class TBL_DoorAttendance : ITBL_DoorAttendance
    {
        /// <summary>
        /// The class has no fields, so an instance carries nothing between calls and any instance
        /// behaves the same.
        /// </summary>
        public TBL_DoorAttendance()
        { }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // count(1) yields one number for the given ID; turning it into a bool is left to
            // MySqlHelper.Exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from TBL_DoorAttendance");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};
            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.TBL_DoorAttendance model)
        {
            // Lists all 23 columns, including PICTURE_URL, CLOSEUP_PIC_URL and LEAVE_ID, so a new
            // row receives every stored field of the model.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TBL_DoorAttendance(");
            strSql.Append("ID,NAME,EMPID,SEX,PROF,START_TIMESTAMP,START_TIME,CAMERA_ID,ORG_ID,INOROUT,ADDR,PICTURE,CLOSEUP_PIC,EXTEND1,EXTEND2,EXTEND3,EXTEND4,LIBRARYID,PICTURE_URL,CLOSEUP_PIC_URL,LEAVE_ID,ISOUT,IFCONSISTENT)");
            strSql.Append(" values (");
            strSql.Append("@ID,@NAME,@EMPID,@SEX,@PROF,@START_TIMESTAMP,@START_TIME,@CAMERA_ID,@ORG_ID,@INOROUT,@ADDR,@PICTURE,@CLOSEUP_PIC,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@LIBRARYID,@PICTURE_URL,@CLOSEUP_PIC_URL,@LEAVE_ID,@ISOUT,@IFCONSISTENT)");
            // Placeholders are matched to values by name, so this array need not follow the column
            // order, but every @name in the SQL needs an entry here.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@NAME", model.NAME),
					new MySqlParameter("@EMPID", model.EMPID),
					new MySqlParameter("@SEX", model.SEX),
					new MySqlParameter("@PROF", model.PROF),
					new MySqlParameter("@START_TIMESTAMP", model.START_TIMESTAMP),
					new MySqlParameter("@START_TIME", model.START_TIME),
					new MySqlParameter("@CAMERA_ID", model.CAMERA_ID),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@INOROUT", model.INOROUT),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@PICTURE", model.PICTURE),
					new MySqlParameter("@CLOSEUP_PIC", model.CLOSEUP_PIC),
                    new MySqlParameter("@EXTEND1",model.EXTEND1),
                    new MySqlParameter("@EXTEND2",model.EXTEND2),
                    new MySqlParameter("@EXTEND3",model.EXTEND3),
                    new MySqlParameter("@EXTEND4",model.EXTEND4),
                    new MySqlParameter("@LIBRARYID",model.LIBRARYID),
                    new MySqlParameter("@PICTURE_URL",model.PICTURE_URL),
                    new MySqlParameter("@CLOSEUP_PIC_URL",model.CLOSEUP_PIC_URL),
                    new MySqlParameter("@LEAVE_ID",model.LEAVE_ID),
                    new MySqlParameter("@ISOUT",model.ISOUT),
                    new MySqlParameter("@IFCONSISTENT",model.IFCONSISTENT)};

            // ExecuteSql returns the affected row count; one inserted row gives 1 and true, while
            // 0 gives false.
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
        public bool Update(ZalbeNo.Model.TBL_DoorAttendance model)
        {
            // The SET list covers 19 columns; ID serves only as the key, and PICTURE_URL,
            // CLOSEUP_PIC_URL and LEAVE_ID are not listed, so those keep their stored values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_DoorAttendance set ");
            strSql.Append("NAME=@NAME,");
            strSql.Append("EMPID=@EMPID,");
            strSql.Append("SEX=@SEX,");
            strSql.Append("PROF=@PROF,");
            strSql.Append("START_TIMESTAMP=@START_TIMESTAMP,");
            strSql.Append("START_TIME=@START_TIME,");
            strSql.Append("CAMERA_ID=@CAMERA_ID,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("INOROUT=@INOROUT,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("PICTURE=@PICTURE,");
            strSql.Append("CLOSEUP_PIC=@CLOSEUP_PIC,");
            strSql.Append("EXTEND1=@EXTEND1,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("EXTEND3=@EXTEND3,");
            strSql.Append("EXTEND4=@EXTEND4,");
            strSql.Append("LIBRARYID=@LIBRARYID,");
            strSql.Append("ISOUT=@ISOUT,");
            strSql.Append("IFCONSISTENT=@IFCONSISTENT");
            strSql.Append(" where ID=@ID ");

            // @ID sits last here but binds by name to the where clause.
            MySqlParameter[] parameters = {
					new MySqlParameter("@NAME", model.NAME),
					new MySqlParameter("@EMPID", model.EMPID),
					new MySqlParameter("@SEX", model.SEX),
					new MySqlParameter("@PROF", model.PROF),
					new MySqlParameter("@START_TIMESTAMP", model.START_TIMESTAMP),
					new MySqlParameter("@START_TIME", model.START_TIME),
					new MySqlParameter("@CAMERA_ID", model.CAMERA_ID),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@INOROUT", model.INOROUT),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@PICTURE", model.PICTURE),
					new MySqlParameter("@CLOSEUP_PIC", model.CLOSEUP_PIC),
                    new MySqlParameter("@EXTEND1",model.EXTEND1),
                    new MySqlParameter("@EXTEND2",model.EXTEND2),
                    new MySqlParameter("@EXTEND3",model.EXTEND3),
                    new MySqlParameter("@EXTEND4",model.EXTEND4),
                    new MySqlParameter("@LIBRARYID",model.LIBRARYID),
                    new MySqlParameter("@ISOUT",model.ISOUT),
                    new MySqlParameter("@IFCONSISTENT",model.IFCONSISTENT),
					new MySqlParameter("@ID", model.ID)};

            // Returns true only when at least one row was affected; an ID with no matching row
            // gives false.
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

            // The key is bound as a parameter, so the ID text never becomes part of the SQL
            // itself.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TBL_DoorAttendance ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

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
            // Removes every row whose ID appears in IDlist with a single statement.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TBL_DoorAttendance ");
            MySqlParameter[] parameters;
            // BuildInClause returns the placeholder text placed inside the IN parentheses and
            // fills parameters through its out argument; that same array is then sent with the
            // statement.
            strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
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
        public ZalbeNo.Model.TBL_DoorAttendance GetModel(string ID)
        {

            // Fetches one record by ID and maps it through DataRowToModel.
            StringBuilder strSql = new StringBuilder();
            // The select must include every column DataRowToModel reads without a column check, or
            // the row indexer throws ArgumentException.
            strSql.Append("select ID,NAME,EMPID,SEX,PROF,START_TIMESTAMP,START_TIME,CAMERA_ID,ORG_ID,INOROUT,ADDR,PICTURE,CLOSEUP_PIC,EXTEND1,EXTEND2,EXTEND3,EXTEND4,LIBRARYID,PICTURE_URL,CLOSEUP_PIC_URL,LIBRARYID,LEAVE_ID,ISOUT,IFCONSISTENT from TBL_DoorAttendance ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // Only the first row of the first table is mapped; when nothing matches, null is
            // returned rather than an empty model.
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
        public ZalbeNo.Model.TBL_DoorAttendance DataRowToModel(DataRow row)
        {
            // A null row yields a model with default property values; otherwise each column is
            // copied in turn.
            ZalbeNo.Model.TBL_DoorAttendance model = new ZalbeNo.Model.TBL_DoorAttendance();
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, not null, so this test passes and
                // ToString gives an empty string; string fields therefore hold "" for NULL
                // columns.
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["NAME"] != null)
                {
                    model.NAME = row["NAME"].ToString();
                }
                if (row["EMPID"] != null)
                {
                    model.EMPID = row["EMPID"].ToString();
                }
                if (row["SEX"] != null)
                {
                    model.SEX = row["SEX"].ToString();
                }
                if (row["PROF"] != null)
                {
                    model.PROF = row["PROF"].ToString();
                }
                if (row["START_TIMESTAMP"] != null)
                {
                    model.START_TIMESTAMP = row["START_TIMESTAMP"].ToString();
                }
                // The empty-string test is what skips DBNull here, since DBNull.ToString() is
                // empty; without it DateTime.Parse would throw FormatException. Parsing uses the
                // current culture.
                if (row["START_TIME"] != null && row["START_TIME"].ToString() != "")
                {
                    model.START_TIME = DateTime.Parse(row["START_TIME"].ToString());
                }
                if (row["CAMERA_ID"] != null)
                {
                    model.CAMERA_ID = row["CAMERA_ID"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["INOROUT"] != null)
                {
                    model.INOROUT = row["INOROUT"].ToString();
                }
                if (row["ADDR"] != null)
                {
                    model.ADDR = row["ADDR"].ToString();
                }
                // Same DBNull guard; a non-empty value is cast straight to byte[], so the column
                // must come back as binary data or the cast throws InvalidCastException.
                if (row["PICTURE"] != null && row["PICTURE"].ToString() != "")
                {
                    model.PICTURE = (byte[])row["PICTURE"];
                }
                if (row["CLOSEUP_PIC"] != null && row["CLOSEUP_PIC"].ToString() != "")
                {
                    model.CLOSEUP_PIC = (byte[])row["CLOSEUP_PIC"];
                }
                // ORG_NAME exists only in results from the QueryPage overload taking pOrgID, so
                // the column check keeps other queries from throwing; every other column here is
                // assumed present.
                if (row.Table.Columns.Contains("ORG_NAME") && row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
                if (row["LIBRARYID"] != null)
                {
                    model.LIBRARYID = row["LIBRARYID"].ToString();
                }
                if (row["PICTURE_URL"] != null)
                {
                    model.PICTURE_URL = row["PICTURE_URL"].ToString();
                }
                if (row["CLOSEUP_PIC_URL"] != null)
                {
                    model.CLOSEUP_PIC_URL = row["CLOSEUP_PIC_URL"].ToString();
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
                if (row["LEAVE_ID"] != null)
                {
                    model.LEAVE_ID = row["LEAVE_ID"].ToString();
                }
                if (row["ISOUT"] != null)
                {
                    model.ISOUT = row["ISOUT"].ToString();
                }
                if (row["IFCONSISTENT"] != null)
                {
                    model.IFCONSISTENT = row["IFCONSISTENT"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns the raw DataSet without mapping; strWhere is appended after where as given.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,NAME,EMPID,SEX,PROF,START_TIMESTAMP,START_TIME,CAMERA_ID,ORG_ID,INOROUT,ADDR,PICTURE,CLOSEUP_PIC,EXTEND1,EXTEND2,EXTEND3,EXTEND4,LIBRARYID,PICTURE_URL,CLOSEUP_PIC_URL ,LIBRARYID,LEAVE_ID,ISOUT,IFCONSISTENT");
            strSql.Append(" FROM TBL_DoorAttendance ");
            // strWhere is trimmed before the test, so null throws NullReferenceException, while
            // empty or whitespace text selects the whole table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public int GetRecordCount(string strWhere,string pOrgID)
        {
            // Counts rows matching strWhere, or the whole table when the text is blank.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TBL_DoorAttendance ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere + " ");
            }
            // A null result becomes 0; otherwise Convert.ToInt32 narrows the count MySQL returns
            // to int.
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
        /// 获得数据列表
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Same count with only the condition text; blank text counts all rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TBL_DoorAttendance ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere + " ");
            }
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
        /// 获得前几行数据
        /// </summary>
        private List<ZalbeNo.Model.TBL_DoorAttendance> DataTableToList(DataTable dt)
        {
            // Yields an empty list, not null, for a table with no rows; rows are mapped in table
            // order, so the list keeps the query's ORDER BY.
            List<ZalbeNo.Model.TBL_DoorAttendance> modelList = new List<ZalbeNo.Model.TBL_DoorAttendance>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    modelList.Add(DataRowToModel(row));
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ZalbeNo.Model.TBL_DoorAttendance> QueryList(int PageIndex, int PageSize, string strwhere, string order, string pOrgID)
        {
            // A page of models that also carry ORG_NAME, looked up for pOrgID.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order, pOrgID));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ZalbeNo.Model.TBL_DoorAttendance> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // A page of models without ORG_NAME, which stays unset.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order, string pOrgID)
        {

            // PageIndex is 1-based: page 3 with PageSize 20 gives offset 40 and "limit 40, 20",
            // rows 41 through 60.
            int PageLowerBound = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // The scalar subquery looks up one org name for pOrgID and repeats it on every row,
            // whatever each row's own ORG_ID; when no org matches, the column is NULL.
            strSql.Append(" SELECT *,(SELECT ORG_NAME from fire_org WHERE ORG_ID=@pOrgID ) ORG_NAME from TBL_DoorAttendance ");
            // Null and empty text both skip the clause here; unlike GetList, whitespace is not
            // trimmed.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere + " ");
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            // The limit values come only from the two ints, written out as digits.
            strSql.Append(" limit " + PageLowerBound.ToString() + ", " + PageSize.ToString());
            MySqlParameter[] parameters = {
					new MySqlParameter("@pOrgID", pOrgID)			};

            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {

            // Same offset as the other overload; page 1 gives offset 0.
            int PageLowerBound = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // No ORG_NAME column is produced, so DataRowToModel leaves that property unset.
            strSql.Append(" SELECT * from TBL_DoorAttendance ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere + " ");
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + PageLowerBound.ToString() + ", " + PageSize.ToString());

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        

        /// <summary>
        /// 判断权限
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public DataSet GetAPPCountDt(string strSql)
        {
            // Runs the given SQL text unchanged and returns whatever DataSet it yields; nothing is
            // bound.
            return MySqlHelper.Query(strSql);
        }

        /// <summary>
        /// app访客进来错误调用
        /// </summary>
        /// <param name="idnum">身份证号码</param>
        /// <param name="deviceId">设备ip</param>
        /// <param name="deviceName">设备名称</param>
        /// <param name="imagePath">抓取人脸图片url地址</param>
        /// <returns></returns>
        public DataTable getProcperson_access_alarm(string idnum, string deviceId,string deviceName,string imagePath)
        {
            // Finds a non-admin, not-deleted employee by ID card number; only the first matching
            // row is used below.
            string strSql = "  select during_access_period,users_uid,emp_name,is_access,org_id,id from tbl_sys_emp e where e.IS_ADMIN='0' and e.idnumber = @idnum and is_del = '0' ";
            MySqlParameter[] parameters =
            {
                new MySqlParameter("@idnum", idnum)		};

            string emp_name = "";
            string during_access_period = "";
            string users_uid = "";
            string is_access = "";
            string org_id = "";
            string pEmpId = "";
            //是否报警标记，0 访问正常，1 异常访问
            string isByWhat = "1";
            // emp_name is still empty here, so if no employee matches, msg holds only the 【不假外出】
            // text and state stays "1".
            string alarm_des = "" + emp_name + "【不假外出】";

            // Stays empty unless an active leave is found.
            string leaveId = "";
            DataTable dtLoad = MySqlHelper.QueryTable(strSql, parameters);
            // With no matching employee the whole check is skipped: nothing is inserted and the
            // reply carries state "1".
            if (dtLoad != null)
            {
                if (dtLoad.Rows.Count > 0)
                {
                    // ?. and ?? guard only a null reference; DBNull columns become empty strings
                    // through ToString.
                    pEmpId = dtLoad.Rows[0]["id"]?.ToString() ?? "";
                    emp_name = dtLoad.Rows[0]["emp_name"]?.ToString() ?? "";
                    is_access = dtLoad.Rows[0]["is_access"]?.ToString() ?? "";
                    users_uid = dtLoad.Rows[0]["users_uid"]?.ToString() ?? "";
                    org_id = dtLoad.Rows[0]["org_id"]?.ToString() ?? "";
                    during_access_period = dtLoad.Rows[0]["during_access_period"]?.ToString() ?? "";
                    // Rebuilt now that emp_name is known.
                    alarm_des = "" + emp_name + "【不假外出】";

                    // An active leave belongs to this person's users_uid, has started and not
                    // ended by the database clock now(), has state '1' and is_return other than
                    // '2'.
                    string leaveSql = " SELECT ID from oa_leave WHERE PPL_ID = @users_uid and S_TIME <= now() and E_TIME >=now() and state = '1' and is_return != '2' ";
                    MySqlParameter[] leavePara =
                    {
                        new MySqlParameter("@users_uid", users_uid)
                    };
                    DataTable dtLeave = null;

                    // Time windows are checked only when is_access is "0"; any other value goes
                    // straight to the leave lookup.
                    if (is_access == "0")
                    {
                        int now_hhmmss = 0;
                        // Local time becomes an hhmmss integer: 09:15:30 turns into "091530" and
                        // then 91530; leading zeros drop out, and integer order still follows time
                        // order.
                        int.TryParse(System.DateTime.Now.ToString("HH:mm:ss").Replace(":", "").Replace(" ", ""), out now_hhmmss);
                        // during_access_period holds comma-separated start-end windows, such as
                        // "08:00:00-12:00:00,13:30:00-18:00:00"; empty pieces are dropped.
                        string[] arrtimes = during_access_period.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < arrtimes.Length; i++)
                        {
                            string timechange = arrtimes[i];
                            string[] timesplit = timechange.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                            // A piece that does not split into exactly two parts is ignored.
                            if (timesplit.Length == 2)
                            {
                                int staTime = 0;
                                int staped = 0;
                                // Each bound is reduced the same way: "08:00:00" becomes 80000 and
                                // "12:00:00" becomes 120000, so 91530 falls inside; a bound that
                                // fails to parse stays 0.
                                int.TryParse(timesplit[0].Replace(":", "").Replace(" ", ""), out staTime);
                                int.TryParse(timesplit[1].Replace(":", "").Replace(" ", ""), out staped);
                                // Bounds are inclusive. Once any window matches, state stays "0",
                                // because later windows can only set it, never clear it.
                                if (now_hhmmss >= staTime && now_hhmmss <= staped)
                                {
                                    alarm_des = "" + emp_name + "【允许外出】";
                                    isByWhat = "0";
                                }
                            }
                        }
                    }

                    // The leave table is read only when no window allowed passage; otherwise
                    // dtLeave stays null and LEAVE_ID stays empty.
                    if (isByWhat == "1")
                    {
                        dtLeave = MySqlHelper.QueryTable(leaveSql, leavePara);
                    }

                    if (dtLeave != null)
                    {
                        // Only the first matching leave's ID is returned.
                        if (dtLeave.Rows.Count > 0)
                        {
                            alarm_des = "" + emp_name + "【允许外出】";
                            isByWhat = "0";
                            leaveId = dtLeave.Rows[0]["ID"]?.ToString() ?? "";
                        }
                    }

                    // An alarm is written only when neither a window nor a leave allowed the exit.
                    if (isByWhat == "1")
                    {
                        // The new row takes the database time, an empty ADDR, '1' for ALARM_TYPE
                        // and EXTENDCODE1, and the message built above.
                        string insertAlarmSql = " insert into TBL_ALARMDATA (ID,DVC_ID,ORG_ID,TIME,ADDR,PICSRC,ALARM_TYPE,ALARM_DES,EMP_ID,USERS_UID,EXTENDCODE1) values " +
                            " (@insId,@idnum,@org_id,now(),'',@imagePath,'1',@alarm_des,@emp_id,@users_uid,'1') ";
                        // Guid format "N" gives 32 hex digits without hyphens for the alarm ID;
                        // the @idnum placeholder is bound to deviceId, so DVC_ID receives the
                        // device value, not the ID card number.
                        MySqlParameter[] insertAlarmPara =
                        {
                            new MySqlParameter("@insId", Guid.NewGuid().ToString("N")),
                            new MySqlParameter("@idnum", deviceId),
                            new MySqlParameter("@org_id", org_id),
                            new MySqlParameter("@imagePath", imagePath),
                            new MySqlParameter("@alarm_des", alarm_des),
                            new MySqlParameter("@emp_id", pEmpId),
                            new MySqlParameter("@users_uid", users_uid)
                        };

                        // The reply below does not depend on the outcome of this insert.
                        MySqlHelper.Execute(insertAlarmSql, insertAlarmPara);
                    }
                }
            }

            // The reply is always a one-row table with state ("0" allowed, "1" alarm), msg and
            // LEAVE_ID, even when no employee was found.
            DataTable dt = new DataTable();
            dt.Columns.Add("state");
            dt.Columns.Add("msg");
            dt.Columns.Add("LEAVE_ID");
            DataRow dr = dt.NewRow();
            dr["state"] = isByWhat;
            dr["msg"] = alarm_des;
            dr["LEAVE_ID"] = leaveId;
            dt.Rows.Add(dr);

            return dt;
        }

        /// <summary>
        /// 推送被访问消息
        /// </summary>
        /// <param name="id">请假单ID</param>
        /// <param name="idnum">身份证</param>
        /// <returns></returns>
        public DataTable getProcperson_access_message_push(string id, string idnum)
        {
            // Loads one leave by ID. The l_type subquery swaps the stored type id for its
            // DICTIONARY title, and the two GROUP_CONCAT subqueries list names of non-admin
            // employees whose USERS_UID appears in the comma-separated acc_ppl or rep_ppl, which
            // find_in_set matches.
            string strSql =
            " select id as leave_id,title,(select t.title from DICTIONARY t where t.id = l_type) as l_type,(SELECT GROUP_CONCAT(EMP_NAME) " +
            " from tbl_sys_emp where IS_ADMIN='0' and find_in_set(USERS_UID,acc_ppl)) l_accname,(SELECT GROUP_CONCAT(EMP_NAME) from tbl_sys_emp where IS_ADMIN='0' and find_in_set(USERS_UID,rep_ppl)) l_repname,ppl_name,l_num,l_reason,acc_ppl,rep_ppl,s_time,e_time,state,is_return " +
            " from oa_leave where id=@id ";
            MySqlParameter[] parameters =
            {
                new MySqlParameter("@id", id)		};
            // Every field starts empty, so an unknown leave ID still yields a row of empty
            // strings.
            string l_title = "";
            string l_type = "";
            string l_name = "";
            string l_datetime = "";
            string l_num = "";
            string l_reason = "";
            string l_out = "";
            string l_accname = "";
            string l_repname = "";

            DataTable dt = MySqlHelper.QueryTable(strSql, parameters);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    l_title = dt.Rows[0]["title"]?.ToString() ?? "";
                    l_type = dt.Rows[0]["l_type"]?.ToString() ?? "";
                    l_name = dt.Rows[0]["ppl_name"]?.ToString() ?? "";
                    // Only the start time's text form is copied; e_time is not part of the reply.
                    l_datetime = dt.Rows[0]["s_time"]?.ToString() ?? "";
                    l_num = dt.Rows[0]["l_num"]?.ToString() ?? "";
                    l_reason = dt.Rows[0]["l_reason"]?.ToString() ?? "";
                    l_out = dt.Rows[0]["title"]?.ToString() ?? "";
                    l_accname = dt.Rows[0]["l_accname"]?.ToString() ?? "";
                    l_repname = dt.Rows[0]["l_repname"]?.ToString() ?? "";
                }
            }

            // The reply table always has exactly one row, built from the values above.
            DataTable dtr = new DataTable();
            dtr.Columns.Add("l_title");
            dtr.Columns.Add("l_type");
            dtr.Columns.Add("l_name");
            dtr.Columns.Add("l_datetime");
            dtr.Columns.Add("l_num");
            dtr.Columns.Add("l_reason");
            dtr.Columns.Add("l_out");
            dtr.Columns.Add("l_accname");
            dtr.Columns.Add("l_repname");
            dtr.Columns.Add("state");
            dtr.Columns.Add("msg");
            DataRow dr = dtr.NewRow();
            dr["l_title"] = l_title;
            dr["l_type"] = l_type;
            dr["l_name"] = l_name;
            dr["l_datetime"] = l_datetime;
            dr["l_num"] = l_num;
            dr["l_reason"] = l_reason;
            dr["l_out"] = l_out;
            dr["l_accname"] = l_accname;
            dr["l_repname"] = l_repname;
            dtr.Rows.Add(dr);

            return dtr;
        }

        /// <summary>
        /// Counts attendance per hour of START_TIME among rows matching strWhere, which must be
        /// non-empty since where is always written. t1 supplies hour labels from tb_util rows with
        /// cType 'hour'; the left join with IFNULL shows 0 for empty hours, and a label matches
        /// only when it equals the two-digit text '%H' produces, such as "09".
        /// </summary>
        public DataTable personAccessSta(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("with t1 as (SELECT cName D from tb_util WHERE cType='hour' ORDER BY cName) ");
            strSql.Append(" select t1.d as RIQI ,IFNULL(t2.num, 0) as NUM from t1 left join");
            strSql.Append(" ( select date_format(START_TIME, '%H') START_TIME,count(1) as num from TBL_DoorAttendance t ");
            strSql.Append(" where " + strWhere);
            strSql.Append(" group by date_format(START_TIME, '%H') ) t2 on t1.d = t2.START_TIME order by t1.d");
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// Returns at most rownum of the newest rows whose extend2 equals idnum, ordered by
        /// start_time descending.
        /// </summary>
        public DataTable getPersonAccListByidnum(string idnum, int rownum)
        {
            //idnum 为身份证号

            string strSql = "select * from ( ";
            strSql += "select p.ID,p.NAME,p.EMPID,p.SEX,p.PROF,p.START_TIMESTAMP,p.START_TIME,p.CAMERA_ID,p.ORG_ID,p.INOROUT,p.ADDR,p.EXTEND1,p.EXTEND2,p.EXTEND3,p.EXTEND4,p.PICTURE_URL,p.CLOSEUP_PIC_URL,p.LIBRARYID,p.LEAVE_ID from TBL_DoorAttendance p where p.extend2 = @idnum order by p.start_time desc";
            // rownum is an int, so only its digits enter the limit.
            strSql += " limit 0, " + rownum + ") t";
            MySqlParameter[] parameters = {
					new MySqlParameter("@idnum", idnum)			};

            return MySqlHelper.QueryTable(strSql, parameters);
        }

        /// <summary>
        /// Same query keyed on extend3 instead of extend2, returning the newest pageSize rows.
        /// </summary>
        public DataTable getPersonAccListByEpuIp(string EpuIp, int pageSize)
        {
            //EpuIp 为设备的ip地址

            string strSql = "select * from ( ";
            strSql += "select p.ID,p.NAME,p.EMPID,p.SEX,p.PROF,p.START_TIMESTAMP,p.START_TIME,p.CAMERA_ID,p.ORG_ID,p.INOROUT,p.ADDR,p.EXTEND1,p.EXTEND2,p.EXTEND3,p.EXTEND4,p.PICTURE_URL,p.CLOSEUP_PIC_URL,p.LIBRARYID,p.LEAVE_ID from TBL_DoorAttendance p where p.extend3 = @EpuIp order by p.start_time desc";
            strSql += " limit 0," + pageSize + ") t";
            MySqlParameter[] parameters = {
					new MySqlParameter("@EpuIp", EpuIp)			};

            return MySqlHelper.QueryTable(strSql, parameters);
        }

        /// <summary>
        /// 访问记录分页
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页条数</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序</param>
        /// <param name="type">0 为业主 1 为访客 空为两表查记录</param>
        public DataTable getPersonAccListByOrgId(int PageIndex, int PageSize, string strwhere, string order, string type)
        {

            // Offsets follow QueryPage: page 2 of size 10 gives "limit 10, 10".
            int PageLowerBound = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();

            // type "0" reads only TBL_DoorAttendance, "1" only TBL_VISITOR, and null or empty
            // merges both.
            if (!string.IsNullOrEmpty(type))
            {
                if (type == "0")
                {
                    // Door rows are shaped to the visitor layout: missing fields become '' or 0,
                    // id gets a '_p' suffix and type is '0', so both sources share one column set.
                    strSql.Append(
                        "SELECT 1 RN,t.* FROM ( "
                        + "select CONCAT(p.id,'_p') as id,'0' as type,p.name,p.org_id,p.EXTEND2 as id_num,'' as addr,'' as sign_office,'' as birthday,'' as legal_date,p.CLOSEUP_PIC_URL as in_pic,p.START_TIME as in_time,'' as phone,'' as vis_time,'' as reason,0 as travel_num,'' as dricar,p.EXTEND3 as device_id,p.ADDR as device_addr,'' as ved_dept,'' as ved_man,'' as state,'' as feedback FROM TBL_DoorAttendance p"
                        + ") t ");
                }
                else if (type == "1")
                {
                    //访客
                    strSql.Append(
                        "SELECT 1 RN,t.* FROM ("
                        + "SELECT CONCAT(v.id,'_v') as id,'1' as type,v.name,v.org_id,v.EXTEND2 as id_num,v.ADDR as addr,v.SIGNOFFICE as sign_office,v.BIRTHDAY as birthday,v.LEGALDATE as legal_date,v.INPIC_URL as in_pic,v.INTIME as in_time,v.PHONE as phone,v.VIS_START_TIME as vis_time,v.REASON as reason,v.TRAVELNUM as travel_num,v.DRICAR as dricar,v.M_ID as device_id,v.M_ADDR as device_addr,v.VED_DEPT as ved_dept,v.VED_MAN as ved_man,v.STATE as state,v.FEEDBACK as feedback FROM TBL_VISITOR v"
                        +") t ");
                }
            }
            else
            {
                //两表一起查

                strSql.Append(
                        "SELECT 1 RN,t.* FROM ( "
                        + "select CONCAT(p.id,'_p') as id,'0' as type,p.name,p.org_id,p.EXTEND2 as id_num,'' as addr,'' as sign_office,'' as birthday,'' as legal_date,p.CLOSEUP_PIC_URL as in_pic,p.START_TIME as in_time,'' as phone,'' as vis_time,'' as reason,0 as travel_num,'' as dricar,p.EXTEND3 as device_id,p.ADDR as device_addr,'' as ved_dept,'' as ved_man,'' as state,'' as feedback FROM TBL_DoorAttendance p ");
                        // UNION ALL keeps every row of both tables and matches columns by
                        // position, so both selects must list them in the same order; the '_p' and
                        // '_v' suffixes keep ids from the two tables distinct.
                        strSql.Append("union ALL ");
                        strSql.Append("SELECT CONCAT(v.id,'_v') as id,'1' as type,v.name,v.org_id,v.EXTEND2 as id_num,v.ADDR as addr,v.SIGNOFFICE as sign_office,v.BIRTHDAY as birthday,v.LEGALDATE as legal_date,v.INPIC_URL as in_pic,v.INTIME as in_time,v.PHONE as phone,v.VIS_START_TIME as vis_time,v.REASON as reason,v.TRAVELNUM as travel_num,v.DRICAR as dricar,v.M_ID as device_id,v.M_ADDR as device_addr,v.VED_DEPT as ved_dept,v.VED_MAN as ved_man,v.STATE as state,v.FEEDBACK as feedback FROM TBL_VISITOR v) t ");
            }


            // The condition and order apply to the derived table t, so they must use its aliases
            // such as id_num, in_time or device_id rather than raw column names.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }

            

            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            // The limit applies after the union and ordering, so paging runs across both tables at
            // once.
            strSql.Append(" limit " + PageLowerBound.ToString() + ", " + PageSize.ToString()) ;

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// Counts attendance and visitor entries per device for one org within a period chosen by
        /// type.
        /// </summary>
        public DataTable getEpuSumNumberByOrgId(string OrgId, string type)
        {
            // start and end begin as today; end stays at the close of today for every type.
            DateTime now = DateTime.Now;
            string start = DateTime.Now.ToString("yyyy/MM/dd");
            string end = DateTime.Now.ToString("yyyy/MM/dd") + " 23:59:59";

            // Type "0" and any value not listed keep the range to today alone.
            switch (type)
            {
                case "0":
                    //今天
                    break;
                // The week starts on Monday: (DayOfWeek + 6) % 7 is 0 on Monday, 2 on Wednesday
                // and 6 on Sunday, the number of days to step back.
                case "1":
                    //本周
                    start = now.AddDays(0 - ((int)now.DayOfWeek + 6) % 7).ToString("yyyy/MM/dd");
                    break;
                // Stepping back Day - 1 days reaches the first: day 17 goes back 16 days.
                case "2":
                    //本月
                    start = now.AddDays(0 - now.Day + 1).ToString("yyyy/MM/dd");
                    break;
                // (Month - 1) % 3 counts months already run in the quarter: month 5 gives 1, so
                // one month back to month 4, then to its first day. Using sea.Day rather than
                // now.Day still lands on the first when AddMonths has clamped the day, as with the
                // 31st moved into a 30-day month.
                case "3":
                    //本季度
                    DateTime sea = now.AddMonths(0 - (now.Month - 1) % 3);
                    start = sea.AddDays(0 - sea.Day + 1).ToString("yyyy/MM/dd");
                    break;
                // Stepping back DayOfYear - 1 days reaches the first day of the year.
                case "4":
                    //本年
                    start = now.AddDays(0 - now.DayOfYear + 1).ToString("yyyy/MM/dd");
                    break;

            }


            // The start is widened to midnight; end already carries 23:59:59.
            string ss = start + " 00:00:00";

            // UNION ALL merges both tables into extend3, time and org; rows are filtered to the
            // org, the range and a non-null extend3, then grouped per device, where sum(1) counts
            // rows. epuipAddr comes from tbl_epuip_org for the same device and org and is NULL
            // when no entry exists.
            string strSql =
            " select (select ADDR from tbl_epuip_org eo where eo.epuip_id = t.extend3 and eo.org_id = @OrgId) as epuipAddr,sum(1) as sumcount from ( " +
            " select p.extend3,p.start_time as intime,p.org_id from TBL_DoorAttendance p " +
            " union all " +
            " select v.extend3,v.intime as intime,v.org_id from tbl_visitor v " +
            " ) t where t.org_id = @OrgId " +
            " and t.intime >= date_format('" + ss + "','%Y-%m-%d %H:%i:%s') " +
            " and t.intime <= date_format('" + end + "','%Y-%m-%d %H:%i:%s') " +
            " and t.extend3 is not null " +
            " group by t.extend3";
            // Only OrgId is bound; the two dates are written into the SQL as text.
            MySqlParameter[] parameters = {
					new MySqlParameter("@OrgId", OrgId)			};
            return MySqlHelper.QueryTable(strSql, parameters);
        }

        /// <summary>
        /// A plain page over TBL_DoorAttendance with the caller's condition and order; PageIndex is
        /// 1-based as in QueryPage.
        /// </summary>
        public DataTable getPersonAccListByOrgIdEpuId(int PageIndex, int PageSize, string strwhere, string order)
        {
            int PageLowerBound = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("SELECT t.* FROM TBL_DoorAttendance t ");

            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }



            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + PageLowerBound.ToString() + ", " + PageSize.ToString());

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// Counts attendance per calendar day for the daynum days before today; today itself is not
        /// included.
        /// </summary>
        public DataTable TotalDaysAlarm(int daynum, string strwhere)
        {
            string daywhere = "";
            // daynum 3 builds three selects, for now minus 3, 2 and 1 days, oldest first; union
            // goes before every select except the first.
            for (int i = daynum; i > 0; i--)
            {
                if (i < daynum)
                {
                    daywhere += " union ";
                }
                // A full timestamp is written; date_format later trims it to the day.
                daywhere += "select '"+ DateTime.Now.AddDays(-i).ToString("yyyy-MM-dd HH:mm:ss") + "' D";
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" with t1 as (" + daywhere + ")");
            // count(t2.START_TIME) counts only joined rows, so a day with no attendance shows 0
            // rather than 1.
            strSql.Append(" select date_format(t1.d,'%Y-%m-%d') as RIQI, count(t2.START_TIME)  as SL");
            strSql.Append(" from t1 left join (select START_TIME from TBL_DoorAttendance ");
            // Null or blank strwhere leaves the inner select unfiltered.
            if (strwhere != null && strwhere.Trim() != "")
            {
                strSql.Append("  where " + strwhere);
            }
            // Days match on "YYYY-MM-DD" text, so any time during a day counts toward that day.
            strSql.Append("  ) t2 on  date_format(t1.d,'%Y-%m-%d') = date_format(t2.START_TIME,'%Y-%m-%d')");
            // Grouping on t1.d keeps one row per generated day, in date order.
            strSql.Append(" group by t1.d order by t1.d  ");

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable getPAccessRepeat(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts rows per name and extend2 pair among those matching strWhere, which must be a
            // non-empty condition because where is always written.
            strSql.Append("select  name, extend2, count(1)  from TBL_DoorAttendance t where " + strWhere + " group by name ,extend2");
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 根据条件获取数据
        /// </summary>
        public DataTable TravelList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every column of the matching rows as an unmapped DataTable; strWhere must be
            // non-empty here too, since where is always written.
            strSql.Append("select  *  from TBL_DoorAttendance t where " + strWhere);
            return MySqlHelper.QueryTable(strSql.ToString()); 
        }
    }
}
