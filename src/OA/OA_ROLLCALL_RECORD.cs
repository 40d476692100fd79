/*
 * Reads and writes rows of the OA_ROLLCALL_RECORD table through parameterized MySQL statements
 * sent via the shared MySqlHelper, and maps each row to the model class of the same name.
 * Single-row methods select by the ID column. The two batch deletes first turn a comma-separated
 * string into one named parameter per value through BuildInClause, then build an IN list from
 * those names. Reads return either a model built by DataRowToModel or the raw DataSet or
 * DataTable. Two paging queries join each record to its OA_ROLLCALL_TASK row. The class keeps no
 * fields, so its methods share no state and can be called in any order.
 */
namespace ZalbeNo.OracleDAL.OA
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Text;
	using ZalbeNo.IDAL.OA;
	using ZalbeNo.Common;
	using ZalbeNo.Model.OA;
	using MySql.Data.MySqlClient;
	using System.Data.Common;
	using MySqlHelper = ZalbeNo.Common.MySqlHelper;
    /// <summary>
    /// 数据访问类:OA_ROLLCALL_RECORD
    /// </summary>
    public partial class OA_ROLLCALL_RECORD : IOA_ROLLCALL_RECORD
	{
		public OA_ROLLCALL_RECORD()
        {
        }
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counting with count(1) keeps the check to a single number instead of loading the
			// row, and the ID is bound as a parameter rather than written into the SQL text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OA_ROLLCALL_RECORD");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA.OA_ROLLCALL_RECORD model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OA_ROLLCALL_RECORD(");
			// The column list and the values list must stay in the same order, and each @name
			// needs a matching entry in the parameter array below, so adding a column means
			// changing both lists, the array and the index assignments.
			strSql.Append("ID,TASK_ID,USERS_UID,USERS_NAME,LOCATION,REPORT_TIME,ORG_ID,ORG_NAME,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,STATE,PHOTO)");
			strSql.Append(" values (");
			strSql.Append("@ID,@TASK_ID,@USERS_UID,@USERS_NAME,@LOCATION,@REPORT_TIME,@ORG_ID,@ORG_NAME,@REMARKS,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@STATE,@PHOTO)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar),
					new MySqlParameter("@LOCATION", MySqlDbType.VarChar),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@PHOTO", MySqlDbType.VarChar)};
			// These indexes follow the order of the parameter array above, not the SQL text, so
			// inserting a parameter in the middle of the array shifts every index after it.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.TASK_ID;
			parameters[2].Value = model.USERS_UID;
			parameters[3].Value = model.USERS_NAME;
			parameters[4].Value = model.LOCATION;
			parameters[5].Value = model.REPORT_TIME;
			parameters[6].Value = model.ORG_ID;
			parameters[7].Value = model.ORG_NAME;
			parameters[8].Value = model.REMARKS;
			parameters[9].Value = model.EXTEND1;
			parameters[10].Value = model.EXTEND2;
			parameters[11].Value = model.EXTEND3;
			parameters[12].Value = model.EXTEND4;
			parameters[13].Value = model.EXTEND5;
			parameters[14].Value = model.EXTEND6;
			parameters[15].Value = model.STATE;
			parameters[16].Value = model.PHOTO;

            // Any positive row count from the helper gives true, and zero or less gives false.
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
		public bool Update(ZalbeNo.Model.OA.OA_ROLLCALL_RECORD model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except ID is overwritten from the model, so pass a model loaded with
			// GetModel and then changed, not a fresh one with only some fields set. ID only picks
			// the row.
			strSql.Append("update OA_ROLLCALL_RECORD set ");
			strSql.Append("TASK_ID=@TASK_ID,");
			strSql.Append("USERS_UID=@USERS_UID,");
			strSql.Append("USERS_NAME=@USERS_NAME,");
			strSql.Append("LOCATION=@LOCATION,");
			strSql.Append("REPORT_TIME=@REPORT_TIME,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("ORG_NAME=@ORG_NAME,");
			strSql.Append("REMARKS=@REMARKS,");
			strSql.Append("EXTEND1=@EXTEND1,");
			strSql.Append("EXTEND2=@EXTEND2,");
			strSql.Append("EXTEND3=@EXTEND3,");
			strSql.Append("EXTEND4=@EXTEND4,");
			strSql.Append("EXTEND5=@EXTEND5,");
			strSql.Append("EXTEND6=@EXTEND6,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("PHOTO=@PHOTO");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar),
					new MySqlParameter("@LOCATION", MySqlDbType.VarChar),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@PHOTO", MySqlDbType.VarChar),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
			parameters[0].Value = model.TASK_ID;
			parameters[1].Value = model.USERS_UID;
			parameters[2].Value = model.USERS_NAME;
			parameters[3].Value = model.LOCATION;
			parameters[4].Value = model.REPORT_TIME;
			parameters[5].Value = model.ORG_ID;
			parameters[6].Value = model.ORG_NAME;
			parameters[7].Value = model.REMARKS;
			parameters[8].Value = model.EXTEND1;
			parameters[9].Value = model.EXTEND2;
			parameters[10].Value = model.EXTEND3;
			parameters[11].Value = model.EXTEND4;
			parameters[12].Value = model.EXTEND5;
			parameters[13].Value = model.EXTEND6;
			parameters[14].Value = model.STATE;
			parameters[15].Value = model.PHOTO;
			// @ID sits last in the array because it appears only in the where clause, and index 16
			// must stay paired with it.
			parameters[16].Value = model.ID;

            // Gives true only when the helper reports a positive row count, so an ID that matches
            // no row gives false.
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
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_ROLLCALL_RECORD ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

            // An ID that matches no row deletes nothing and gives false.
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
		public bool DeleteList(string IDlist )
		{
			StringBuilder strSql=new StringBuilder();
			MySqlParameter[] parameters;
			// Each comma-separated ID becomes its own parameter (@ID0, @ID1, ...), and only those
			// placeholder names are joined into the SQL, so the values themselves never enter the
			// statement text.
			string inClause = BuildInClause(IDlist, "@ID", out parameters);
			// A null or empty list, or one holding only commas, blanks and quotes, yields no
			// parameters. Returning early keeps the method from sending "in ()", which MySQL
			// rejects as a syntax error.
			if (parameters.Length == 0)
			{
				return false;
			}
			strSql.Append("delete from OA_ROLLCALL_RECORD ");
			strSql.Append(" where ID in (" + inClause + ")  ");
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
        /// 通过点名任务Id 删除接收到的点名记录
        /// </summary>
        /// <param name="IDlist"></param>
        /// <returns></returns>
        public bool DeleteListByTaskIDS(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            MySqlParameter[] parameters;
            // Works like DeleteList but matches on TASK_ID, so every record received for each
            // listed task is removed, however many there are. The placeholders are named
            // @TASK_ID0, @TASK_ID1 and so on.
            string inClause = BuildInClause(IDlist, "@TASK_ID", out parameters);
            if (parameters.Length == 0)
            {
                return false;
            }
            strSql.Append("delete from OA_ROLLCALL_RECORD ");
            strSql.Append(" where TASK_ID in (" + inClause + ")  ");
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
		public ZalbeNo.Model.OA.OA_ROLLCALL_RECORD GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,TASK_ID,USERS_UID,USERS_NAME,LOCATION,REPORT_TIME,ORG_ID,ORG_NAME,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,STATE,PHOTO from OA_ROLLCALL_RECORD ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// Only the first returned row is mapped, and an unknown ID gives null rather than an
			// empty model.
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
		public ZalbeNo.Model.OA.OA_ROLLCALL_RECORD DataRowToModel(DataRow row)
		{
			// A null row still returns a new, empty model rather than null. Each column is copied
			// through ToString, so a database NULL (DBNull) becomes an empty string, not null.
			// Every column read here must exist in the row, or the DataRow indexer throws; the
			// select in GetModel lists all 17.
			ZalbeNo.Model.OA.OA_ROLLCALL_RECORD model=new ZalbeNo.Model.OA.OA_ROLLCALL_RECORD();
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["TASK_ID"]!=null)
				{
					model.TASK_ID=row["TASK_ID"].ToString();
				}
				if(row["USERS_UID"]!=null)
				{
					model.USERS_UID=row["USERS_UID"].ToString();
				}
				if(row["USERS_NAME"]!=null)
				{
					model.USERS_NAME=row["USERS_NAME"].ToString();
				}
				if(row["LOCATION"]!=null)
				{
					model.LOCATION=row["LOCATION"].ToString();
				}
				if(row["REPORT_TIME"]!=null)
				{
					model.REPORT_TIME=row["REPORT_TIME"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["ORG_NAME"]!=null)
				{
					model.ORG_NAME=row["ORG_NAME"].ToString();
				}
				if(row["REMARKS"]!=null)
				{
					model.REMARKS=row["REMARKS"].ToString();
				}
				if(row["EXTEND1"]!=null)
				{
					model.EXTEND1=row["EXTEND1"].ToString();
				}
				if(row["EXTEND2"]!=null)
				{
					model.EXTEND2=row["EXTEND2"].ToString();
				}
				if(row["EXTEND3"]!=null)
				{
					model.EXTEND3=row["EXTEND3"].ToString();
				}
				if(row["EXTEND4"]!=null)
				{
					model.EXTEND4=row["EXTEND4"].ToString();
				}
				if(row["EXTEND5"]!=null)
				{
					model.EXTEND5=row["EXTEND5"].ToString();
				}
				if(row["EXTEND6"]!=null)
				{
					model.EXTEND6=row["EXTEND6"].ToString();
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
				}
				if(row["PHOTO"]!=null)
				{
					model.PHOTO=row["PHOTO"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,TASK_ID,USERS_UID,USERS_NAME,LOCATION,REPORT_TIME,ORG_ID,ORG_NAME,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,STATE,PHOTO ");
			strSql.Append(" FROM OA_ROLLCALL_RECORD ");
			// The caller passes SQL condition text, not values, and it is appended after "where"
			// as given. A null strWhere throws at Trim, while a blank one returns the whole table.
			if (strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // No parameters are passed, so any values the condition needs must already be written
            // into strWhere.
            return MySqlHelper.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OA_ROLLCALL_RECORD ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null result gives 0. Otherwise Convert.ToInt32 turns MySQL's 64-bit count into an
            // int, so a count of 42 returns 42.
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
        /// 根据用户ID获取自己的点名任务列表
        /// </summary>
        /// <param name="UID"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        public DataTable GetRollcallRecordListByUID(string UID, int startIndex, int endIndex)
        {
            // A negative start is clamped to 0, and endIndex is exclusive. Start 20 with end 30
            // gives "LIMIT 20 , 10", the 21st through 30th rows. Start -5 with end 10 becomes
            // start 0 and returns the first 10 rows.
            startIndex = (startIndex < 0) ? 0 : startIndex;
            string sqlstr = "select * from (";
            sqlstr += " select r.*, t.users_uid as t_users_uid,t.users_name as t_users_name,t.location as t_location,";
            sqlstr += " t.report_time as t_report_time, t.remarks as t_remarks, t.issueuid as t_issueuid, t.issuename as t_issuename,";
            sqlstr += " t.org_id as t_org_id, t.org_name as t_org_name ,t.TASK_NAME as t_task_name";
            // The left join keeps records whose task row is missing, with the t_ columns null.
            // Task columns get the t_ prefix because r.* already holds users_uid, location,
            // report_time and others, and the outer select * would otherwise see duplicate names.
            sqlstr += " from OA_ROLLCALL_RECORD r left  join OA_ROLLCALL_TASK t on r.task_id = t.id where r.users_uid = @UID";
            // Sorting is done in the outer query so it can use the alias t_report_time. Here
            // "state" is the record's STATE from r.*, and ties sort by the task's report time,
            // newest first. Only @UID is bound, so the LIMIT numbers are formatted from the int
            // arguments.
            sqlstr += " ) a order by state asc, t_report_time desc LIMIT   " + startIndex.ToString() + " , " + (endIndex - startIndex).ToString();
            MySqlParameter[] parameters = {
					new MySqlParameter("@UID", MySqlDbType.VarChar)};
            parameters[0].Value = UID;
            return MySqlHelper.Query(sqlstr, parameters).Tables[0];
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool RollcallReport(ZalbeNo.Model.OA.OA_ROLLCALL_RECORD model)
        {
            // Writes only the five fields a report fills in and leaves task, user, organization
            // and EXTEND columns as stored. The model needs ID plus these five values; its other
            // fields are ignored.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_ROLLCALL_RECORD set ");
            strSql.Append("LOCATION=@LOCATION,");
            strSql.Append("REPORT_TIME=@REPORT_TIME,");
            strSql.Append("REMARKS=@REMARKS,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("PHOTO=@PHOTO");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@LOCATION", MySqlDbType.VarChar),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@PHOTO", MySqlDbType.VarChar),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
            parameters[0].Value = model.LOCATION;
            parameters[1].Value = model.REPORT_TIME;
            parameters[2].Value = model.REMARKS;
            parameters[3].Value = model.STATE;
            parameters[4].Value = model.PHOTO;
            parameters[5].Value = model.ID;

            // An ID that matches no row updates nothing and gives false.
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
        /// 获取用户自己的点名记录
        /// </summary>
        /// <param name="orgid"></param>
        /// <param name="UID"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        public DataTable getPersonalRollcall(string orgid, string UID, int startIndex, int endIndex)
        {
            startIndex = (startIndex < 0) ? 0 : startIndex;
            // PLAN_REPORT_TIME renames the task's REPORT_TIME so it does not clash with the
            // record's own REPORT_TIME, which comes in through a.*.
            string sqlstr = "select a.* , b.REPORT_TIME as PLAN_REPORT_TIME , b.TASK_NAME , b.ISSUEUID , b.ISSUENAME from(";
            sqlstr = sqlstr + " SELECT * FROM `oa_rollcall_record` where ORG_ID = @ORG_ID and";
            // Paging happens inside the subquery, before the join, over this user's records in
            // this organization that have a REPORT_TIME, newest first. Records with a null
            // REPORT_TIME never appear. Start 0 with end 10 gives the ten latest reported records,
            // and each is then joined to its task.
            sqlstr = sqlstr + " USERS_UID = @UID and REPORT_TIME is not null  order by REPORT_TIME DESC  limit " + startIndex.ToString() + "," + (endIndex - startIndex).ToString(); 
            // The left join keeps a record even when no task row matches its TASK_ID, leaving the
            // task columns null.
            sqlstr += " ) a left join oa_rollcall_task b on a.TASK_ID = b.ID";
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar),
					new MySqlParameter("@UID", MySqlDbType.VarChar)};
            parameters[0].Value = orgid;
            parameters[1].Value = UID;
            return MySqlHelper.Query(sqlstr, parameters).Tables[0];
        }

        private static string BuildInClause(string IDlist, string prefix, out MySqlParameter[] parameters)
        {
            List<MySqlParameter> list = new List<MySqlParameter>();
            List<string> names = new List<string>();
            foreach (string item in (IDlist ?? string.Empty).Split(','))
            {
                // Trimming in this order handles an item like " ' x ' ": it becomes "' x '", then
                // " x ", then "x".
                string value = item.Trim().Trim('\'').Trim();
                if (value.Length == 0)
                {
                    continue;
                }
                string name = prefix + list.Count.ToString();
                MySqlParameter p = new MySqlParameter(name, MySqlDbType.VarChar);
                p.Value = value;
                list.Add(p);
                names.Add(name);
            }
            parameters = list.ToArray();
            return string.Join(",", names);
        }
		#endregion  BasicMethod
	}
}
