/*
 * Reads and writes rows of the OA_ROLLCALL_TASK table in MySQL through the project's MySqlHelper,
 * and maps them to and from the OA_ROLLCALL_TASK model. Single-row methods bind their values as
 * named parameters. List, count and paging methods append the caller's WHERE and ORDER BY text
 * exactly as given. The org-scoped variants cross join a one-row derived table s that holds
 * get_Org_child_list(pOrgID) as cids, so the caller's filter can refer to s.cids; the org id is
 * escaped by EscapeValue and quoted. Paging queries also attach per-task counts from
 * OA_ROLLCALL_RECORD, and getRollcall returns a task together with its records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.Common;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Model.OA;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.OA
{
	/// <summary>
	/// 数据访问类:OA_ROLLCALL_TASK
	/// </summary>
	public class OA_ROLLCALL_TASK:IOA_ROLLCALL_TASK
	{
		/// <summary>
		/// The class keeps no fields; each call builds its own SQL and runs it through the static
		/// MySqlHelper.
		/// </summary>
		public OA_ROLLCALL_TASK()
		{}
		#region  BasicMethod


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts the rows whose ID matches, and MySqlHelper.Exists turns that count into the
			// bool result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OA_ROLLCALL_TASK");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			// The parameter is declared as VarChar with no size, and its value is assigned after
			// the array is built.
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA.OA_ROLLCALL_TASK model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OA_ROLLCALL_TASK(");
			strSql.Append("ID,USERS_UID,USERS_NAME,TIME_TYPE,LOCATION,REPORT_TIME,ORG_ID,ORG_NAME,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ISSUEUID,ISSUENAME,TASK_NAME,CREATETIME)");
			strSql.Append(" values (");
			strSql.Append("@ID,@USERS_UID,@USERS_NAME,@TIME_TYPE,@LOCATION,@REPORT_TIME,@ORG_ID,@ORG_NAME,@REMARKS,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@ISSUEUID,@ISSUENAME,@TASK_NAME,@CREATETIME)");
			  // Parameters bind by name, so their order need not match the column list; TIME_TYPE
			  // sits out of order without effect. Every model field is written, CREATETIME
			  // included.
			  MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@USERS_UID", model.USERS_UID),
                    new MySqlParameter("@TIME_TYPE", model.TIME_TYPE),
					new MySqlParameter("@USERS_NAME", model.USERS_NAME),
					new MySqlParameter("@LOCATION", model.LOCATION),
					new MySqlParameter("@REPORT_TIME", model.REPORT_TIME),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@ORG_NAME", model.ORG_NAME),
					new MySqlParameter("@REMARKS", model.REMARKS),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySqlParameter("@EXTEND5", model.EXTEND5),
					new MySqlParameter("@EXTEND6", model.EXTEND6),
					new MySqlParameter("@ISSUEUID", model.ISSUEUID),
					new MySqlParameter("@ISSUENAME", model.ISSUENAME),
					new MySqlParameter("@TASK_NAME", model.TASK_NAME),
					new MySqlParameter("@CREATETIME", model.CREATETIME)};
			// The result is true only when the insert reports at least one affected row.
			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
		public bool Update(ZalbeNo.Model.OA.OA_ROLLCALL_TASK model)
		{
			StringBuilder strSql=new StringBuilder();
			// Rewrites every column except CREATETIME, keyed on ID; ID is set to its own value, so
			// the key stays the same. A model whose ID matches no row changes nothing and returns
			// false.
			strSql.Append("update OA_ROLLCALL_TASK set ");
			strSql.Append("ID=@ID,");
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
			strSql.Append("ISSUEUID=@ISSUEUID,");
			strSql.Append("ISSUENAME=@ISSUENAME,");
			strSql.Append("TIME_TYPE=@TIME_TYPE,");
			strSql.Append("TASK_NAME=@TASK_NAME");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@USERS_UID", model.USERS_UID),
					new MySqlParameter("@USERS_NAME", model.USERS_NAME),
					new MySqlParameter("@LOCATION", model.LOCATION),
					new MySqlParameter("@REPORT_TIME", model.REPORT_TIME),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@ORG_NAME", model.ORG_NAME),
					new MySqlParameter("@REMARKS", model.REMARKS),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySqlParameter("@EXTEND5", model.EXTEND5),
					new MySqlParameter("@EXTEND6", model.EXTEND6),
					new MySqlParameter("@ISSUEUID", model.ISSUEUID),
					new MySqlParameter("@ISSUENAME", model.ISSUENAME),
                     new MySqlParameter("@TIME_TYPE", model.TIME_TYPE),
					new MySqlParameter("@TASK_NAME", model.TASK_NAME)};

			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
		public bool Delete()
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_ROLLCALL_TASK ");
			strSql.Append(" where ");
			MySqlParameter[] parameters = {
			};

			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
			strSql.Append("delete from OA_ROLLCALL_TASK ");
			MySqlParameter[] parameters;
			// BuildInClause turns IDlist into the placeholder list inside IN (...) and returns the
			// matching parameters through the out argument; how IDlist is split is up to that
			// helper.
			strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
			int rows=MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
		public ZalbeNo.Model.OA.OA_ROLLCALL_TASK GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,USERS_UID,USERS_NAME,LOCATION,TIME_TYPE,REPORT_TIME,ORG_ID,ORG_NAME,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ISSUEUID,ISSUENAME,TASK_NAME,CREATETIME from OA_ROLLCALL_TASK ");
			strSql.Append(" where ID=@ID ");
			// ID is bound as a VarChar of length 36.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.OA.OA_ROLLCALL_TASK model=new ZalbeNo.Model.OA.OA_ROLLCALL_TASK();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// When no row matches, the method returns null rather than an empty model; otherwise
			// only the first row is mapped.
			if(ds.Tables[0].Rows.Count>0)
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
		public ZalbeNo.Model.OA.OA_ROLLCALL_TASK DataRowToModel(DataRow row)
		{
			// Each listed column must exist in the row's table, because the DataRow indexer throws
			// for an unknown name. Only CREATETIME is checked for presence first, so rows from
			// queries without that column still map. A DBNull value is not null, so it passes each
			// check and becomes an empty string through ToString. A null row yields an empty model
			// rather than null.
			ZalbeNo.Model.OA.OA_ROLLCALL_TASK model=new ZalbeNo.Model.OA.OA_ROLLCALL_TASK();
			if (row != null)
			{
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["USERS_UID"] != null)
                {
                    model.USERS_UID = row["USERS_UID"].ToString();
                }
                if (row["USERS_NAME"] != null)
                {
                    model.USERS_NAME = row["USERS_NAME"].ToString();
                }
                if (row["LOCATION"] != null)
                {
                    model.LOCATION = row["LOCATION"].ToString();
                }
                if (row["REPORT_TIME"] != null)
                {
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
                if (row["REMARKS"] != null)
                {
                    model.REMARKS = row["REMARKS"].ToString();
                }
                if (row["TIME_TYPE"] != null)
                {
                    model.TIME_TYPE = row["TIME_TYPE"].ToString();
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
                if (row.Table.Columns.Contains("CREATETIME"))
                {
                    if (row["CREATETIME"] != null)
                    {
                        model.CREATETIME = row["CREATETIME"].ToString();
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,USERS_UID,TIME_TYPE,USERS_NAME,LOCATION,REPORT_TIME,ORG_ID,ORG_NAME,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ISSUEUID,ISSUENAME,TASK_NAME,CREATETIME ");
			strSql.Append(" FROM OA_ROLLCALL_TASK ");
			// strWhere is appended after WHERE exactly as given. It must not be null, because Trim
			// is called on it. A blank or whitespace-only string returns the whole table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OA_ROLLCALL_TASK ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null from GetSingle is reported as 0; any other value is converted to int.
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
        /// 获得总数
        /// </summary>
        public int GetRecordCount(string strWhere,string pOrgID)
        {
            StringBuilder strSql = new StringBuilder();
            // The derived table s selects a single value and so has exactly one row. The cross
            // join therefore leaves the count of task rows unchanged and only makes s.cids
            // available to strWhere. pOrgID passes through EscapeValue and is placed inside single
            // quotes.
            strSql.Append("select count(1) FROM OA_ROLLCALL_TASK,(SELECT get_Org_child_list('" + EscapeValue(pOrgID) + "') cids ) s ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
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
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
            // snum counts all OA_ROLLCALL_RECORD rows for each task, and cnum counts only those
            // whose state is '1'. Both are correlated subqueries evaluated per task row.
            strSql.Append("SELECT *,(select count(r.id) from OA_ROLLCALL_RECORD r where r.task_id = t.id) as snum,(select count(r.id) from OA_ROLLCALL_RECORD r where r.task_id = t.id and state = '1') as cnum from OA_ROLLCALL_TASK t  ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
            
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append(" order by  " + orderby);
            }
            // A negative start is clamped to 0 before the row count endIndex - startIndex is
            // taken, so endIndex is exclusive. Start 20 and end 30 give LIMIT 20 , 10, which is
            // rows 21 to 30. Start -5 and end 10 give LIMIT 0 , 10.
            startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
			return MySqlHelper.Query(strSql.ToString());
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex,string pOrgID)
        {
            StringBuilder strSql = new StringBuilder();
            // Paging works the same as in the overload above, but without snum and cnum. SELECT *
            // also returns the cids column from s with every task row.
            strSql.Append("SELECT * from OA_ROLLCALL_TASK t ,(SELECT get_Org_child_list('" + EscapeValue(pOrgID) + "') cids ) s ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }

            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append(" order by  " + orderby);
            }
            startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// Returns a narrow projection (id, REPORT_TIME, ISSUENAME, ORG_NAME) plus the snum and
        /// cnum counts, with s.cids available to strWhere. It uses the same clamp and LIMIT rule as
        /// the other paging methods.
        /// </summary>
        public DataSet GetListByPage2(string strWhere, string orderby, int startIndex, int endIndex, string pOrgID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.id,t.REPORT_TIME,t.ISSUENAME,t.ORG_NAME,(select count(r.id) from OA_ROLLCALL_RECORD r where r.task_id = t.id) as snum,(select count(r.id) from OA_ROLLCALL_RECORD r where r.task_id = t.id and state = '1') as cnum from OA_ROLLCALL_TASK t ,(SELECT get_Org_child_list('" + EscapeValue(pOrgID) + "') cids ) s ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }

            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append(" order by  " + orderby);
            }
            startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据任务id查询考勤情况
        /// </summary>
        public List<DataTable> getRollcall(string taskId)
        {
            // The list always holds two tables. Index 0 has the task row matching taskId and is
            // empty if none matches. Index 1 has that task's records, sorted by STATE descending
            // and then by REPORT_TIME.
            List<DataTable> list = new List<DataTable>();
            // 考勤任务
            string sql1 = "select * from OA_ROLLCALL_TASK where id = '"+EscapeValue(taskId)+"' ";
            DataTable dt1 = MySqlHelper.QueryTable(sql1);
            list.Add(dt1);
            // 考勤记录
            string sql2 = "select * from OA_ROLLCALL_RECORD where TASK_ID = '" + EscapeValue(taskId) + "' order by STATE desc,REPORT_TIME ";
            DataTable dt2 = MySqlHelper.QueryTable(sql2);
            list.Add(dt2);

            return list;
        }

        /// <summary>
        /// Calls EscapeString on the MySql.Data library's own MySqlHelper, written with the full
        /// name because the using alias points MySqlHelper at the project's helper. A null value
        /// becomes an empty string, so the quoted literal becomes ''.
        /// </summary>
        private static string EscapeValue(string value)
        {
            return value == null ? "" : global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

		#endregion  BasicMethod
	}
}
