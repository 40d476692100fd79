/*
 * Reads and writes rows of the MySQL table OA_EXERCISE_TASK and maps them to and from the
 * OA_EXERCISE_TASK model. Key lookups and writes bind values through named MySqlParameters and
 * hand the statement to the shared MySqlHelper. The write methods report success as "at least one
 * row affected". The list, count and paging methods append a caller-supplied WHERE fragment
 * verbatim. getExercise and GetRecordList also read OA_EXERCISE_RECORD, linking records to tasks
 * through TASK_ID. GetAddSql builds the same insert as Add but returns it unexecuted.
 */
using System;
using System.Data;
using System.Text;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Common;
using MySql.Data.MySqlClient;
using ZalbeNo.Model.OA;
using System.Collections.Generic;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.OA
{
	/// <summary>
	/// 数据访问类:OA_EXERCISE_TASK
	/// </summary>
	public class OA_EXERCISE_TASK:IOA_EXERCISE_TASK
	{
		public OA_EXERCISE_TASK()
		{}
		#region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // The count(1) query is passed to MySqlHelper.Exists, and its answer is returned
            // unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_EXERCISE_TASK");
            strSql.Append(" where ID=@ID ");
            // ID travels as the @ID parameter rather than inside the SQL text.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
            parameters[0].Value = ID;

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.OA.OA_EXERCISE_TASK model)
        {
            // Each column is paired with a placeholder of the same name. Adding a column means
            // touching four places: this column list, the placeholder list, the parameter array
            // and the Value assignments below.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_EXERCISE_TASK(");
            strSql.Append("ID,USERS_NAME,RFID,REPORT_TIME,TIME_TYPE,ORG_ID,ORG_NAME,REMARKS,ADDR,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ISSUEUID,ISSUENAME,TASK_NAME,USERS_UID)");
            strSql.Append(" values (");
            strSql.Append("@ID,@USERS_NAME,@RFID,@REPORT_TIME,@TIME_TYPE,@ORG_ID,@ORG_NAME,@REMARKS,@ADDR,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@ISSUEUID,@ISSUENAME,@TASK_NAME,@USERS_UID)");
            
            // The array order differs from the column list: TIME_TYPE is fifth in the insert but
            // sixteenth here. The placeholders are matched by name, but the Value assignments
            // below go by array index, so index 16 must stay @TIME_TYPE and index 17 must stay
            // @USERS_UID.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar,4000),
					new MySqlParameter("@RFID", MySqlDbType.VarChar),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@ISSUEUID", MySqlDbType.VarChar,50),
					new MySqlParameter("@ISSUENAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@TASK_NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@TIME_TYPE", MySqlDbType.VarChar,6),
                    new MySqlParameter("@USERS_UID", MySqlDbType.Text,4000)};
            // Values come straight from the model with no defaulting. Unlike Update and GetAddSql,
            // an empty or null TIME_TYPE is not replaced by "0" here.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.USERS_NAME;
            parameters[2].Value = model.RFID;
            parameters[3].Value = model.REPORT_TIME;
            parameters[4].Value = model.ORG_ID;
            parameters[5].Value = model.ORG_NAME;
            parameters[6].Value = model.REMARKS;
            parameters[7].Value = model.ADDR;
            parameters[8].Value = model.EXTEND2;
            parameters[9].Value = model.EXTEND3;
            parameters[10].Value = model.EXTEND4;
            parameters[11].Value = model.EXTEND5;
            parameters[12].Value = model.EXTEND6;
            parameters[13].Value = model.ISSUEUID;
            parameters[14].Value = model.ISSUENAME;
            parameters[15].Value = model.TASK_NAME;
            parameters[16].Value = model.TIME_TYPE;
            parameters[17].Value = model.USERS_UID;
            // Success means the insert affected at least one row; zero affected rows returns
            // false.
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
        public bool Update(ZalbeNo.Model.OA.OA_EXERCISE_TASK model)
        {
            // Every column except ID is overwritten. A caller changing one field must first load
            // the full model, for example through GetModel, or the other columns take whatever the
            // model holds.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_EXERCISE_TASK set ");
            strSql.Append("USERS_NAME=@USERS_NAME,");
            strSql.Append("RFID=@RFID,");
            strSql.Append("REPORT_TIME=@REPORT_TIME,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("ORG_NAME=@ORG_NAME,");
            strSql.Append("REMARKS=@REMARKS,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("EXTEND3=@EXTEND3,");
            strSql.Append("EXTEND4=@EXTEND4,");
            strSql.Append("EXTEND5=@EXTEND5,");
            strSql.Append("EXTEND6=@EXTEND6,");
            strSql.Append("ISSUEUID=@ISSUEUID,");
            strSql.Append("ISSUENAME=@ISSUENAME,");
            strSql.Append("TASK_NAME=@TASK_NAME,");
            strSql.Append("USERS_UID=@USERS_UID,");
            strSql.Append("TIME_TYPE=@TIME_TYPE");
            strSql.Append(" where ID=@ID ");
            
            // @ID is last in the array. Index 17 carries the key for the WHERE clause, while
            // indexes 0 to 16 feed the SET list.
            MySqlParameter[] parameters = {
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar,4000),
					new MySqlParameter("@RFID", MySqlDbType.VarChar),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@ISSUEUID", MySqlDbType.VarChar,50),
					new MySqlParameter("@ISSUENAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@TASK_NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@USERS_UID", MySqlDbType.Text,4000),
                    new MySqlParameter("@TIME_TYPE", MySqlDbType.Text,6),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
            parameters[0].Value = model.USERS_NAME;
            parameters[1].Value = model.RFID;
            parameters[2].Value = model.REPORT_TIME;
            parameters[3].Value = model.ORG_ID;
            parameters[4].Value = model.ORG_NAME;
            parameters[5].Value = model.REMARKS;
            parameters[6].Value = model.ADDR;
            parameters[7].Value = model.EXTEND2;
            parameters[8].Value = model.EXTEND3;
            parameters[9].Value = model.EXTEND4;
            parameters[10].Value = model.EXTEND5;
            parameters[11].Value = model.EXTEND6;
            parameters[12].Value = model.ISSUEUID;
            parameters[13].Value = model.ISSUENAME;
            parameters[14].Value = model.TASK_NAME;
            parameters[15].Value = model.USERS_UID;
            // An empty or null TIME_TYPE is stored as "0": a model with TIME_TYPE "" writes "0",
            // while "2" is written unchanged.
            parameters[16].Value = (string.IsNullOrEmpty(model.TIME_TYPE) ? "0" : model.TIME_TYPE);
            parameters[17].Value = model.ID;

            // When no row has the given ID, nothing is affected and the method returns false.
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
            
            // Removes the rows whose ID equals the argument; false means nothing matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_EXERCISE_TASK ");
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
            // IDlist goes to BuildInClause with the prefix "@ID". Its return value is the text
            // placed inside the IN parentheses, and its out argument supplies the parameters
            // passed to ExecuteSql. True means at least one listed row was removed, so a partial
            // match still counts as success.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_EXERCISE_TASK ");
            MySqlParameter[] parameters;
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
        public ZalbeNo.Model.OA.OA_EXERCISE_TASK GetModel(string ID)
        {
            
            // DataRowToModel reads these columns by name, so their order in the select list does
            // not matter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,USERS_NAME,RFID,TIME_TYPE,REPORT_TIME,ORG_ID,ORG_NAME,REMARKS,ADDR,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ISSUEUID,ISSUENAME,TASK_NAME,USERS_UID from OA_EXERCISE_TASK ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
            parameters[0].Value = ID;

            ZalbeNo.Model.OA.OA_EXERCISE_TASK model = new ZalbeNo.Model.OA.OA_EXERCISE_TASK();
            // Only the first table's first row is used. When the ID matches nothing, the method
            // returns null rather than an empty model, so callers must check for null.
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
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
        public ZalbeNo.Model.OA.OA_EXERCISE_TASK DataRowToModel(DataRow row)
        {
            // A null row yields an empty model rather than null.
            ZalbeNo.Model.OA.OA_EXERCISE_TASK model = new ZalbeNo.Model.OA.OA_EXERCISE_TASK();
            if (row != null)
            {
                // DataRow's indexer never gives null for an existing column. A database NULL
                // arrives as DBNull, whose ToString() is "", so NULL columns become empty strings.
                // Asking for a column the row lacks throws, so any query whose rows are passed
                // here must select every column read below.
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["USERS_NAME"] != null)
                {
                    model.USERS_NAME = row["USERS_NAME"].ToString();
                }
                if (row["RFID"] != null)
                {
                    model.RFID = row["RFID"].ToString();
                }
                if (row["REPORT_TIME"] != null)
                {
                    // REPORT_TIME is always stored on the model as text, using the string form of
                    // whatever value the column returns.
                    model.REPORT_TIME = row["REPORT_TIME"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
                if (row["TIME_TYPE"] != null)
                {
                    model.TIME_TYPE = row["TIME_TYPE"].ToString();
                }
                if (row["REMARKS"] != null)
                {
                    model.REMARKS = row["REMARKS"].ToString();
                }
                if (row["ADDR"] != null)
                {
                    model.ADDR = row["ADDR"].ToString();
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
                if (row["ISSUEUID"] != null)
                {
                    model.ISSUEUID = row["ISSUEUID"].ToString();
                }
                if (row["ISSUENAME"] != null)
                {
                    model.ISSUENAME = row["ISSUENAME"].ToString();
                }
                if (row["TASK_NAME"] != null)
                {
                    model.TASK_NAME = row["TASK_NAME"].ToString();
                }
                if (row["USERS_UID"] != null)
                {
                    model.USERS_UID = row["USERS_UID"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is raw SQL placed after WHERE verbatim. A blank or whitespace-only string
            // selects every row, and null throws on Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,USERS_NAME,RFID,REPORT_TIME,TIME_TYPE,ORG_ID,ORG_NAME,REMARKS,ADDR,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ISSUEUID,ISSUENAME,TASK_NAME,USERS_UID ");
            strSql.Append(" FROM OA_EXERCISE_TASK ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // The same strWhere rule as GetList: blank counts all rows, and null throws.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OA_EXERCISE_TASK ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }

            // A null scalar gives 0. Otherwise the count(1) value is converted to int.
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
            // SELECT * returns all table columns, so these rows carry every field DataRowToModel
            // reads.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * from OA_EXERCISE_TASK ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            // orderby is appended verbatim after ORDER BY. Without it, the rows on a page come in
            // no defined order.
            if (!string.IsNullOrEmpty(orderby))
            {
                strSql.Append(" order by " + orderby);
            }
            // A negative start is clamped to 0 before the row count is computed. For example,
            // startIndex -5 with endIndex 10 gives LIMIT 0 , 10, and startIndex 20 with endIndex
            // 30 gives LIMIT 20 , 10, which is rows 21 to 30. endIndex is therefore exclusive, and
            // it must not be below the clamped start or the count goes negative.
            startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
            return MySqlHelper.Query(strSql.ToString());
        }
        #endregion  BasicMethod



        /// <summary>
        /// Returns two tables in a fixed order: index 0 holds the task with this id, and index 1
        /// holds its records from OA_EXERCISE_RECORD.
        /// </summary>
        public List<DataTable> getExercise(string taskId)
        {
            List<DataTable>  dtList = new List<DataTable>();
            // taskId is escaped with the MySql.Data library's EscapeString, not the ZalbeNo helper
            // aliased above, because it is spliced into quoted SQL literals. A null taskId splices
            // an empty literal, id = ''.
            string safeTaskId = taskId == null ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString(taskId);
            string sql = "select * from OA_EXERCISE_TASK where id = '" + safeTaskId + "' ";
            DataTable dtTask= MySqlHelper.QueryTable(sql);
            dtList.Add(dtTask);

            // Records are sorted by STATE descending, then by REPORT_TIME ascending within each
            // state.
            string sqlRecord = "select * from OA_EXERCISE_RECORD where TASK_ID = '" + safeTaskId + "' order by STATE desc,REPORT_TIME ";
            DataTable dtRecord= MySqlHelper.QueryTable(sqlRecord);
            dtList.Add(dtRecord);
            // Both tables are added even when empty, so callers can index 0 and 1 directly
            // whenever both queries return.
            return dtList;
        }

        /// <summary>
        /// Builds the same insert as Add but does not run it: the SQL text and its parameters are
        /// packed into a CommonSql for the caller to execute. Here TIME_TYPE is sixth in the column
        /// list, which is harmless because binding is by placeholder name; the index assignments
        /// below must still follow the array.
        /// </summary>
        public CommonSql GetAddSql(ZalbeNo.Model.OA.OA_EXERCISE_TASK model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_EXERCISE_TASK(");
            strSql.Append("ID,USERS_NAME,RFID,REPORT_TIME,ORG_ID,TIME_TYPE,ORG_NAME,REMARKS,ADDR,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ISSUEUID,ISSUENAME,TASK_NAME,USERS_UID)");
            strSql.Append(" values (");
            strSql.Append("@ID,@USERS_NAME,@RFID,@REPORT_TIME,@ORG_ID,@TIME_TYPE,@ORG_NAME,@REMARKS,@ADDR,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@ISSUEUID,@ISSUENAME,@TASK_NAME,@USERS_UID)");

            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar,4000),
					new MySqlParameter("@RFID", MySqlDbType.VarChar),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@ISSUEUID", MySqlDbType.VarChar,50),
					new MySqlParameter("@ISSUENAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@TASK_NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@TIME_TYPE", MySqlDbType.VarChar,6),
                    new MySqlParameter("@USERS_UID", MySqlDbType.Text,4000)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.USERS_NAME;
            parameters[2].Value = model.RFID;
            parameters[3].Value = model.REPORT_TIME;
            parameters[4].Value = model.ORG_ID;
            parameters[5].Value = model.ORG_NAME;
            parameters[6].Value = model.REMARKS;
            parameters[7].Value = model.ADDR;
            parameters[8].Value = model.EXTEND2;
            parameters[9].Value = model.EXTEND3;
            parameters[10].Value = model.EXTEND4;
            parameters[11].Value = model.EXTEND5;
            parameters[12].Value = model.EXTEND6;
            parameters[13].Value = model.ISSUEUID;
            parameters[14].Value = model.ISSUENAME;
            parameters[15].Value = model.TASK_NAME;
            // As in Update, an empty or null TIME_TYPE becomes "0".
            parameters[16].Value = string.IsNullOrEmpty(model.TIME_TYPE) ? "0" : model.TIME_TYPE;
            parameters[17].Value = model.USERS_UID;
            CommonSql cs = new CommonSql();
            cs.sql = strSql.ToString();
            cs.param = parameters;
            return cs;
        }

        /// <summary>
        /// 获得签到数据列表
        /// </summary>
        public DataSet GetRecordList(string strWhere,int startIndex,int endIndex)
        {
            // Joins each record row that passes strWhere to its task through er.task_id = et.id.
            // The LEFT JOIN keeps records whose task is missing, with the et columns empty.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select er.id, er.users_uid, er.users_name,");
            strSql.Append(" er.rfid, er.state, et.report_time,et.extend2,et.extend3,et.time_type,et.extend4,et.issueuid,et.issuename,");
            // strWhere is required: WHERE is always emitted, so an empty filter yields invalid
            // SQL. The record table is aliased r inside the subquery, so filters can refer to
            // r.column.
            strSql.Append(" et.task_name,et.addr from(select * from oa_exercise_record r where " + strWhere + ") er left join oa_exercise_task et");
            // Unlike GetListByPage, startIndex is not clamped here. For example, startIndex 0 with
            // endIndex 15 gives limit 0 , 15, the first fifteen rows by descending report_time.
            strSql.Append(" on er.task_id = et.id  order by report_time desc limit "+ startIndex +" , "+(endIndex - startIndex));
            return MySqlHelper.Query(strSql.ToString());
        }
	}
}
