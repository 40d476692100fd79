/*
 * Stores and reads attendance tasks in the OA_ATTENDANCE_TASK table through the shared
 * MySqlHelper, and summarises the records in OA_ATTENDANCE_RECORD that point at a task through
 * TASK_ID. Writes use positional parameter arrays whose order must match the order of Value
 * assignments, and they report success as a positive affected-row count. Single-row lookups go
 * through DataRowToModel, which accepts result sets with or without the second time-window and
 * rule columns. List and count methods take raw condition text, while getAttendance and
 * getHistoryListByDate bind all their inputs as parameters.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Common;
using ZalbeNo.Model.OA;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.OA
{
    /// <summary>
    /// 数据访问类:OA_ATTENDANCE_TASK
    /// </summary>
    public class OA_ATTENDANCE_TASK : IOA_ATTENDANCE_TASK
    {
        public OA_ATTENDANCE_TASK()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // The ID is bound as a parameter, and turning the count into true or false is left to
            // MySqlHelper.Exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_ATTENDANCE_TASK");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
            parameters[0].Value = ID;

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.OA.OA_ATTENDANCE_TASK model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_ATTENDANCE_TASK(");
            strSql.Append("ID,TASK_NAME,LOCATION,UP_START_DATE,UP_END_DATE,DOWN_START_DATE,DOWN_END_DATE,ORG_ID,ORG_NAME,ATTENDANCE_DATE,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ATTENDANCE_USER,ATTENDANCE_USER_UID,ATTENDANCE_USER_NAME)");
            strSql.Append(" values (");
            strSql.Append("@ID,@TASK_NAME,@LOCATION,@UP_START_DATE,@UP_END_DATE,@DOWN_START_DATE,@DOWN_END_DATE,@ORG_ID,@ORG_NAME,@ATTENDANCE_DATE,@REMARKS,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@ATTENDANCE_USER,@ATTENDANCE_USER_UID,@ATTENDANCE_USER_NAME)");
            // Each entry must keep the same index as its Value assignment below: parameters[0]
            // takes model.ID and parameters[19] takes ATTENDANCE_USER_NAME. Adding a column means
            // changing the column list, the placeholder list, this array and the assignments
            // together. Sizes such as 200 for TASK_NAME set the parameter size, and entries
            // without a size leave it to the provider. UP_START_DATE2 and the ATT_RULE columns are
            // not written by Add.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar),
					new MySqlParameter("@TASK_NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@LOCATION", MySqlDbType.VarChar),
					new MySqlParameter("@UP_START_DATE", MySqlDbType.VarChar),
					new MySqlParameter("@UP_END_DATE", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_START_DATE", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_END_DATE", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ATTENDANCE_DATE", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@ATTENDANCE_USER", MySqlDbType.Text),
					new MySqlParameter("@ATTENDANCE_USER_UID", MySqlDbType.VarChar),
					new MySqlParameter("@ATTENDANCE_USER_NAME", MySqlDbType.VarChar)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.TASK_NAME;
            parameters[2].Value = model.LOCATION;
            parameters[3].Value = model.UP_START_DATE;
            parameters[4].Value = model.UP_END_DATE;
            parameters[5].Value = model.DOWN_START_DATE;
            parameters[6].Value = model.DOWN_END_DATE;
            parameters[7].Value = model.ORG_ID;
            parameters[8].Value = model.ORG_NAME;
            parameters[9].Value = model.ATTENDANCE_DATE;
            parameters[10].Value = model.REMARKS;
            parameters[11].Value = model.EXTEND1;
            parameters[12].Value = model.EXTEND2;
            parameters[13].Value = model.EXTEND3;
            parameters[14].Value = model.EXTEND4;
            parameters[15].Value = model.EXTEND5;
            parameters[16].Value = model.EXTEND6;
            parameters[17].Value = model.ATTENDANCE_USER;
            parameters[18].Value = model.ATTENDANCE_USER_UID;
            parameters[19].Value = model.ATTENDANCE_USER_NAME;

            // Any positive affected-row count is success, and a count of zero or less gives false.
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
        public bool Update(ZalbeNo.Model.OA.OA_ATTENDANCE_TASK model)
        {
            // Every listed column is overwritten from the model, so callers must pass a fully
            // populated model and not only the changed fields. ID is used only to pick the row and
            // is never changed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_ATTENDANCE_TASK set ");
            strSql.Append("TASK_NAME=@TASK_NAME,");
            strSql.Append("LOCATION=@LOCATION,");
            strSql.Append("UP_START_DATE=@UP_START_DATE,");
            strSql.Append("UP_END_DATE=@UP_END_DATE,");
            strSql.Append("DOWN_START_DATE=@DOWN_START_DATE,");
            strSql.Append("DOWN_END_DATE=@DOWN_END_DATE,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("ORG_NAME=@ORG_NAME,");
            strSql.Append("ATTENDANCE_DATE=@ATTENDANCE_DATE,");
            strSql.Append("REMARKS=@REMARKS,");
            strSql.Append("EXTEND1=@EXTEND1,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("EXTEND3=@EXTEND3,");
            strSql.Append("EXTEND4=@EXTEND4,");
            strSql.Append("EXTEND5=@EXTEND5,");
            strSql.Append("EXTEND6=@EXTEND6,");
            strSql.Append("ATTENDANCE_USER=@ATTENDANCE_USER,");
            strSql.Append("ATTENDANCE_USER_UID=@ATTENDANCE_USER_UID,");
            strSql.Append("ATTENDANCE_USER_NAME=@ATTENDANCE_USER_NAME");
            strSql.Append(" where ID=@ID ");
            // Unlike in Add, @ID comes last here, at index 19, because it feeds the where clause
            // after the set list; the assignments below follow the same order.
            MySqlParameter[] parameters = {
					new MySqlParameter("@TASK_NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@LOCATION", MySqlDbType.VarChar),
					new MySqlParameter("@UP_START_DATE", MySqlDbType.VarChar),
					new MySqlParameter("@UP_END_DATE", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_START_DATE", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_END_DATE", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ATTENDANCE_DATE", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@ATTENDANCE_USER", MySqlDbType.Text),
					new MySqlParameter("@ATTENDANCE_USER_UID", MySqlDbType.VarChar),
					new MySqlParameter("@ATTENDANCE_USER_NAME", MySqlDbType.VarChar),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
            parameters[0].Value = model.TASK_NAME;
            parameters[1].Value = model.LOCATION;
            parameters[2].Value = model.UP_START_DATE;
            parameters[3].Value = model.UP_END_DATE;
            parameters[4].Value = model.DOWN_START_DATE;
            parameters[5].Value = model.DOWN_END_DATE;
            parameters[6].Value = model.ORG_ID;
            parameters[7].Value = model.ORG_NAME;
            parameters[8].Value = model.ATTENDANCE_DATE;
            parameters[9].Value = model.REMARKS;
            parameters[10].Value = model.EXTEND1;
            parameters[11].Value = model.EXTEND2;
            parameters[12].Value = model.EXTEND3;
            parameters[13].Value = model.EXTEND4;
            parameters[14].Value = model.EXTEND5;
            parameters[15].Value = model.EXTEND6;
            parameters[16].Value = model.ATTENDANCE_USER;
            parameters[17].Value = model.ATTENDANCE_USER_UID;
            parameters[18].Value = model.ATTENDANCE_USER_NAME;
            parameters[19].Value = model.ID;

            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // False means no row was affected, and that includes an ID that matches nothing.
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

            // Removes the rows whose ID equals the argument exactly; the result is true when at
            // least one row was deleted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_ATTENDANCE_TASK ");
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_ATTENDANCE_TASK ");
            MySqlParameter[] parameters;
            // BuildInClause returns the placeholder text that goes inside the parentheses and
            // fills parameters through the out argument, so the IDs are bound and not
            // concatenated. parameters is assigned only by that call, so the call must run before
            // ExecuteSql uses the array.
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
        public ZalbeNo.Model.OA.OA_ATTENDANCE_TASK GetModel(string ID)
        {

            StringBuilder strSql = new StringBuilder();
            // Besides the columns that Add writes, this select reads the second time window and
            // ATT_RULE1 to ATT_RULE5. DataRowToModel picks these up through its column checks.
            strSql.Append("select ID,TASK_NAME,LOCATION,UP_START_DATE,UP_END_DATE,DOWN_START_DATE,DOWN_END_DATE,ORG_ID,ORG_NAME,ATTENDANCE_DATE,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ATTENDANCE_USER,ATTENDANCE_USER_UID,ATTENDANCE_USER_NAME,UP_START_DATE2,UP_END_DATE2,DOWN_START_DATE2,DOWN_END_DATE2,ATT_RULE1,ATT_RULE2,ATT_RULE3,ATT_RULE4,ATT_RULE5 from OA_ATTENDANCE_TASK ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
            parameters[0].Value = ID;

            ZalbeNo.Model.OA.OA_ATTENDANCE_TASK model = new ZalbeNo.Model.OA.OA_ATTENDANCE_TASK();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // Only the first matching row is mapped, and no match gives null.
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
        public ZalbeNo.Model.OA.OA_ATTENDANCE_TASK DataRowToModel(DataRow row)
        {
            ZalbeNo.Model.OA.OA_ATTENDANCE_TASK model = new ZalbeNo.Model.OA.OA_ATTENDANCE_TASK();
            // A null row returns a model with every property left at its default.
            if (row != null)
            {
                // For a selected column the indexer returns DBNull.Value, not null, when the value
                // is NULL, so these checks pass and DBNull's ToString stores an empty string. The
                // unguarded columns, from ID to ATTENDANCE_USER_NAME, must be in the row, because
                // indexing a missing column throws.
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["TASK_NAME"] != null)
                {
                    model.TASK_NAME = row["TASK_NAME"].ToString();
                }
                if (row["LOCATION"] != null)
                {
                    model.LOCATION = row["LOCATION"].ToString();
                }
                if (row["UP_START_DATE"] != null)
                {
                    model.UP_START_DATE = row["UP_START_DATE"].ToString();
                }
                if (row["UP_END_DATE"] != null)
                {
                    model.UP_END_DATE = row["UP_END_DATE"].ToString();
                }
                if (row["DOWN_START_DATE"] != null)
                {
                    model.DOWN_START_DATE = row["DOWN_START_DATE"].ToString();
                }
                if (row["DOWN_END_DATE"] != null)
                {
                    model.DOWN_END_DATE = row["DOWN_END_DATE"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
                if (row["ATTENDANCE_DATE"] != null)
                {
                    model.ATTENDANCE_DATE = row["ATTENDANCE_DATE"].ToString();
                }
                if (row["REMARKS"] != null)
                {
                    model.REMARKS = row["REMARKS"].ToString();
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
                if (row["ATTENDANCE_USER"] != null)
                {
                    model.ATTENDANCE_USER = row["ATTENDANCE_USER"].ToString();
                }
                if (row["ATTENDANCE_USER_UID"] != null)
                {
                    model.ATTENDANCE_USER_UID = row["ATTENDANCE_USER_UID"].ToString();
                }
                if (row["ATTENDANCE_USER_NAME"] != null)
                {
                    model.ATTENDANCE_USER_NAME = row["ATTENDANCE_USER_NAME"].ToString();
                }
                // The second-window and rule columns are optional. Both GetList overloads select
                // the second-window columns but no rule columns, and GetModel(ID) selects all of
                // them, so each is read only when the row's table contains it.
                if (row.Table.Columns.Contains("UP_START_DATE2")) {
                    if (row["UP_START_DATE2"] != null) {
                        model.UP_START_DATE2 = row["UP_START_DATE2"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("UP_END_DATE2")) {
                    if (row["UP_END_DATE2"] != null) {
                        model.UP_END_DATE2 = row["UP_END_DATE2"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("DOWN_START_DATE2")) {
                    if (row["DOWN_START_DATE2"] != null) {
                        model.DOWN_START_DATE2 = row["DOWN_START_DATE2"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("DOWN_END_DATE2")) {
                    if (row["DOWN_END_DATE2"] != null) {
                        model.DOWN_END_DATE2 = row["DOWN_END_DATE2"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("ATT_RULE1")) {
                    if (row["ATT_RULE1"] != null) {
                        model.ATT_RULE1 = row["ATT_RULE1"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("ATT_RULE3")) {
                    if (row["ATT_RULE3"] != null) {
                        model.ATT_RULE3 = row["ATT_RULE3"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("ATT_RULE5")) {
                    if (row["ATT_RULE5"] != null) {
                        model.ATT_RULE5 = row["ATT_RULE5"].ToString();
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
            StringBuilder strSql = new StringBuilder();
            // The second-window columns are included, but the ATT_RULE columns are not, so models
            // mapped from these rows leave the rule properties at their defaults.
            strSql.Append("select ID,TASK_NAME,LOCATION,UP_START_DATE,UP_END_DATE,DOWN_START_DATE,DOWN_END_DATE,UP_START_DATE2,UP_END_DATE2,DOWN_START_DATE2,DOWN_END_DATE2,ORG_ID,ORG_NAME,ATTENDANCE_DATE,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ATTENDANCE_USER,ATTENDANCE_USER_UID,ATTENDANCE_USER_NAME ");
            strSql.Append(" FROM OA_ATTENDANCE_TASK ");
            // strWhere is inserted verbatim, so it must be non-null and valid SQL. Empty or
            // whitespace-only text lists every task.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageIndex, int PageSize, string strWhere, string order)
        {
            // PageIndex is one-based. With PageIndex 3 and PageSize 20, m is (3 - 1) * 20 = 40,
            // and the query ends in "limit 40, 20", which returns rows 41 to 60 of the result.
            int m = (PageIndex - 1) * PageSize;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,TASK_NAME,LOCATION,UP_START_DATE,UP_END_DATE,DOWN_START_DATE,DOWN_END_DATE,UP_START_DATE2,UP_END_DATE2,DOWN_START_DATE2,DOWN_END_DATE2,ORG_ID,ORG_NAME,ATTENDANCE_DATE,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ATTENDANCE_USER,ATTENDANCE_USER_UID,ATTENDANCE_USER_NAME ");
            strSql.Append(" FROM OA_ATTENDANCE_TASK ");
            // strWhere must be non-null and is appended verbatim as the condition; blank text
            // pages over all tasks.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // order is appended verbatim after ORDER BY. A null or empty value skips ordering, and
            // then the rows on each page follow whatever order the database returns.
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            // MySQL's "limit offset, count" form: m rows are skipped and at most PageSize are
            // returned, so the last page can be short.
            strSql.Append(" limit " + m.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OA_ATTENDANCE_TASK ");
            // The condition text is the same kind as in GetList, so callers can pass the same
            // strWhere to get the total that matches the pages.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = MySqlHelper.GetSingle(strSql.ToString());
            // A null scalar from the helper counts as 0, and any other value goes through
            // Convert.ToInt32.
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
        /// 根据主键查询详情
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public List<DataTable> getAttendance(string taskId)
        {
            // The list always holds two tables in a fixed order: index 0 has the task rows for
            // taskId and index 1 has that task's attendance records. Callers read them by
            // position, and either table can be empty.
            List<DataTable> list = new List<DataTable>();
            //根据主键查询定义
            string sql = "select * from OA_ATTENDANCE_TASK where id = @taskId ";
            MySqlParameter[] taskParameters = {
					new MySqlParameter("@taskId", MySqlDbType.VarChar)			};
            taskParameters[0].Value = taskId;
            DataTable dtTask = ZalbeNo.Common.MySqlHelper.Query(sql, taskParameters).Tables[0];
            list.Add(dtTask);
            //考勤记录
            string sqlStu = "select * from OA_ATTENDANCE_RECORD where TASK_ID = @taskId order by UP_REPORT_TIME ,DOWN_REPORT_TIME DESC ";
            // The record query binds the same taskId again through its own parameter array.
            MySqlParameter[] recordParameters = {
					new MySqlParameter("@taskId", MySqlDbType.VarChar)			};
            recordParameters[0].Value = taskId;
            DataTable dtRecord = ZalbeNo.Common.MySqlHelper.Query(sqlStu, recordParameters).Tables[0];
            list.Add(dtRecord);
            return list;
        }

        /// <summary>
        /// Finds the task for one organisation on one attendance date and maps the first match, or
        /// returns null when nothing matches. With no ORDER BY, if several tasks share that date
        /// and ORG_ID, which one is returned depends on database order. The select includes
        /// ATT_RULE1, ATT_RULE3 and ATT_RULE5, which the mapper reads through its column checks.
        /// </summary>
        public ZalbeNo.Model.OA.OA_ATTENDANCE_TASK GetModel(string ATTENDANCE_DATE, string ORG_ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,TASK_NAME,LOCATION,UP_START_DATE,UP_END_DATE,DOWN_START_DATE,DOWN_END_DATE,UP_START_DATE2,UP_END_DATE2,DOWN_START_DATE2,DOWN_END_DATE2,ORG_ID,ORG_NAME,ATTENDANCE_DATE,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ATTENDANCE_USER,ATTENDANCE_USER_UID,ATTENDANCE_USER_NAME,ATT_RULE1,ATT_RULE3,ATT_RULE5 from OA_ATTENDANCE_TASK ");
            strSql.Append(" where ATTENDANCE_DATE=@ATTENDANCE_DATE and ORG_ID=@ORG_ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ATTENDANCE_DATE", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar)
                    };
            parameters[0].Value = ATTENDANCE_DATE;
            parameters[1].Value = ORG_ID;

            ZalbeNo.Model.OA.OA_ATTENDANCE_TASK model = new ZalbeNo.Model.OA.OA_ATTENDANCE_TASK();
            DataSet ds =MySqlHelper.Query(strSql.ToString(), parameters);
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
        /// 获得历史考勤列表
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="sTime"></param>
        /// <param name="dTime"></param>
        /// <returns></returns>
        public DataTable getHistoryListByDate(string orgId,string sTime,string dTime)
        {
            // For each task, correlated subqueries count its records. sumnum counts all of them.
            // attnum counts records where either state is non-null and not 0. noattnum counts
            // records where both states are null or '0'. latenum counts up_state '2', earlynum
            // counts down_state '2', and outnum counts either state '3'. For example, a record
            // with up_state '2' and down_state '0' adds one to sumnum, attnum and latenum. A
            // record with both states '3' adds only one to outnum.
            string sql = "select t.*, ";
            sql += "(select count(1) from OA_ATTENDANCE_RECORD r1 where r1.task_id = t.id) as sumnum, ";
            sql += "(select count(1) from OA_ATTENDANCE_RECORD r2 where r2.task_id = t.id and ((r2.up_state is not null and r2.up_state != 0) or (r2.down_state is not null and r2.down_state != 0 ))) as attnum, ";
            sql += "(select count(1) from OA_ATTENDANCE_RECORD r2 where r2.task_id = t.id and ((r2.up_state is null or r2.up_state = '0' ) and (r2.down_state is null or r2.down_state = '0' ))) as noattnum, ";
            sql += "(select count(1) from OA_ATTENDANCE_RECORD r2 where r2.task_id = t.id and r2.up_state = '2' ) as latenum, ";
            sql += "(select count(1) from OA_ATTENDANCE_RECORD r2 where r2.task_id = t.id and r2.down_state = '2' ) as earlynum, ";
            sql += "(select count(1) from OA_ATTENDANCE_RECORD r2 where r2.task_id = t.id and (r2.up_state = '3' or r2.down_state = '3' )) as outnum ";
            // The date filter is half-open, with sTime inclusive and dTime exclusive, so two
            // ranges that share a boundary never both include a task dated at that boundary. The
            // bounds are bound as VarChar, and the comparison follows the type of the
            // ATTENDANCE_DATE column.
            sql += "from OA_ATTENDANCE_TASK t where t.ORG_ID = @orgId and t.ATTENDANCE_DATE >= @sTime and t.ATTENDANCE_DATE < @dTime ";
            MySqlParameter[] parameters = {
					new MySqlParameter("@orgId", MySqlDbType.VarChar),
					new MySqlParameter("@sTime", MySqlDbType.VarChar),
					new MySqlParameter("@dTime", MySqlDbType.VarChar)};
            parameters[0].Value = orgId;
            parameters[1].Value = sTime;
            parameters[2].Value = dTime;
            // Only the first table of the returned DataSet is passed back, with one row per
            // matching task and the six count columns after the task's own columns.
            return ZalbeNo.Common.MySqlHelper.Query(sql.ToString(), parameters).Tables[0];

        }
        #endregion  BasicMethod

    }
}
