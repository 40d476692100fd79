/*
 * Reads and writes rows of the MySQL table OA_EXERCISE_PLAN for the OA_EXERCISE_PLAN model through
 * the shared MySqlHelper, although the namespace says OracleDAL. Single-row operations (Exists,
 * Add, Update, Delete, GetModel) pass every value as a named parameter. The list and paging
 * queries append caller-supplied WHERE and ORDER BY text verbatim. All read paths that produce
 * models funnel through DataRowToModel, which maps columns by name. The methods share no state, so
 * they can be called in any order on one instance.
 */
using ZalbeNo.Common;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Model.OA;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
namespace ZalbeNo.OracleDAL.OA
{
	/// <summary>
	/// 数据访问类：OA_EXERCISE_PLAN
	/// </summary>
	public class OA_EXERCISE_PLAN:IOA_EXERCISE_PLAN
	{
		public OA_EXERCISE_PLAN()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Builds a count(1) query for one ID and leaves the decision to MySqlHelper.Exists, so
			// the returned bool depends on how that helper reads the count.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OA_EXERCISE_PLAN");
			strSql.Append(" where ID=@ID ");
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA.OA_EXERCISE_PLAN model)
		{
			// The column list and the VALUES list must name the same columns in the same order.
			// Each VALUES placeholder is matched to a parameter by its @name, not by its position
			// in the array.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OA_EXERCISE_PLAN(");
			strSql.Append("ID,PLAN_NAME,USERS_NAME,RFID,REPORT_TIME,TIME_TYPE,WORK_DAY,ORG_ID,ORG_NAME,ISSUEUID,ISSUENAME,STATE,REMARKS,ADDR,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,USERS_UIDS,USERS_UID)");
			strSql.Append(" values (");
			strSql.Append("@ID,@PLAN_NAME,@USERS_NAME,@RFID,@REPORT_TIME,@TIME_TYPE,@WORK_DAY,@ORG_ID,@ORG_NAME,@ISSUEUID,@ISSUENAME,@STATE,@REMARKS,@ADDR,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@USERS_UIDS,@USERS_UID)");
			// The array order differs from the column list (TIME_TYPE sits near the end here),
			// which works because binding is by name. The index assignments below must follow this
			// array, not the SQL text.
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySql.Data.MySqlClient.MySqlParameter("@PLAN_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,200),
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,4000),
					new MySql.Data.MySqlClient.MySqlParameter("@RFID", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySql.Data.MySqlClient.MySqlParameter("@REPORT_TIME", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySql.Data.MySqlClient.MySqlParameter("@WORK_DAY", MySql.Data.MySqlClient.MySqlDbType.VarChar,20),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@ISSUEUID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@ISSUENAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1),
					new MySql.Data.MySqlClient.MySqlParameter("@REMARKS", MySql.Data.MySqlClient.MySqlDbType.VarChar,200),
					new MySql.Data.MySqlClient.MySqlParameter("@ADDR", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND2", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND3", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND4", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND5", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND6", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_UIDS", MySql.Data.MySqlClient.MySqlDbType.VarChar,4000),
					new MySql.Data.MySqlClient.MySqlParameter("@TIME_TYPE", MySql.Data.MySqlClient.MySqlDbType.VarChar,6),
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_UID", MySql.Data.MySqlClient.MySqlDbType.Text,4000)};
			// Each index must stay paired with the parameter declared at the same position above.
			// Inserting a new parameter in the middle shifts every index after it.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.PLAN_NAME;
			parameters[2].Value = model.USERS_NAME;
			parameters[3].Value = model.RFID;
			parameters[4].Value = model.REPORT_TIME;
			parameters[5].Value = model.WORK_DAY;
			parameters[6].Value = model.ORG_ID;
			parameters[7].Value = model.ORG_NAME;
			parameters[8].Value = model.ISSUEUID;
			parameters[9].Value = model.ISSUENAME;
			parameters[10].Value = model.STATE;
			parameters[11].Value = model.REMARKS;
			parameters[12].Value = model.ADDR;
			parameters[13].Value = model.EXTEND2;
			parameters[14].Value = model.EXTEND3;
			parameters[15].Value = model.EXTEND4;
			parameters[16].Value = model.EXTEND5;
			parameters[17].Value = model.EXTEND6;
			parameters[18].Value = model.USERS_UIDS;
			parameters[19].Value = model.TIME_TYPE;
			parameters[20].Value = model.USERS_UID;

			// ExecuteSql returns the affected row count, so a successful single-row insert gives 1
			// and returns true.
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
		public bool Update(ZalbeNo.Model.OA.OA_EXERCISE_PLAN model)
		{
			// Overwrites every column except ID with the model's current values, so any property
			// left unset on the model is written over the stored value as well.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OA_EXERCISE_PLAN set ");
			strSql.Append("PLAN_NAME=@PLAN_NAME,");
			strSql.Append("USERS_NAME=@USERS_NAME,");
			strSql.Append("RFID=@RFID,");
			strSql.Append("REPORT_TIME=@REPORT_TIME,");
			strSql.Append("WORK_DAY=@WORK_DAY,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("ORG_NAME=@ORG_NAME,");
			strSql.Append("ISSUEUID=@ISSUEUID,");
			strSql.Append("ISSUENAME=@ISSUENAME,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("REMARKS=@REMARKS,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("EXTEND2=@EXTEND2,");
			strSql.Append("EXTEND3=@EXTEND3,");
			strSql.Append("EXTEND4=@EXTEND4,");
			strSql.Append("EXTEND5=@EXTEND5,");
			strSql.Append("EXTEND6=@EXTEND6,");
			strSql.Append("USERS_UIDS=@USERS_UIDS,");
			strSql.Append("TIME_TYPE=@TIME_TYPE,");
			strSql.Append("USERS_UID=@USERS_UID");
			strSql.Append(" where ID=@ID ");
			// As in Add, the order here matters only for the index assignments below. @ID is last,
			// at index 20, and is used only in the WHERE clause.
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@PLAN_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,200),
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,4000),
					new MySql.Data.MySqlClient.MySqlParameter("@RFID", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySql.Data.MySqlClient.MySqlParameter("@REPORT_TIME", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySql.Data.MySqlClient.MySqlParameter("@WORK_DAY", MySql.Data.MySqlClient.MySqlDbType.VarChar,20),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@ISSUEUID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@ISSUENAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1),
					new MySql.Data.MySqlClient.MySqlParameter("@REMARKS", MySql.Data.MySqlClient.MySqlDbType.VarChar,200),
					new MySql.Data.MySqlClient.MySqlParameter("@ADDR", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND2", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND3", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND4", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND5", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND6", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_UIDS", MySql.Data.MySqlClient.MySqlDbType.VarChar,4000),
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_UID", MySql.Data.MySqlClient.MySqlDbType.Text,4000),
					new MySql.Data.MySqlClient.MySqlParameter("@TIME_TYPE", MySql.Data.MySqlClient.MySqlDbType.Text,6),
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar)};
			parameters[0].Value = model.PLAN_NAME;
			parameters[1].Value = model.USERS_NAME;
			parameters[2].Value = model.RFID;
			parameters[3].Value = model.REPORT_TIME;
			parameters[4].Value = model.WORK_DAY;
			parameters[5].Value = model.ORG_ID;
			parameters[6].Value = model.ORG_NAME;
			parameters[7].Value = model.ISSUEUID;
			parameters[8].Value = model.ISSUENAME;
			parameters[9].Value = model.STATE;
			parameters[10].Value = model.REMARKS;
			parameters[11].Value = model.ADDR;
			parameters[12].Value = model.EXTEND2;
			parameters[13].Value = model.EXTEND3;
			parameters[14].Value = model.EXTEND4;
			parameters[15].Value = model.EXTEND5;
			parameters[16].Value = model.EXTEND6;
			parameters[17].Value = model.USERS_UIDS;
			parameters[18].Value = model.USERS_UID;
			parameters[19].Value = model.TIME_TYPE;
			// The key is taken from the model, so the model must carry the ID of an existing row.
			parameters[20].Value = model.ID;

			// An ID that matches no row affects 0 rows, and the method returns false instead of
			// throwing.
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
		public bool Delete(string ID)
		{
			
			// Deletes at most the rows whose ID equals the argument. It returns true only when at
			// least one row was removed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_EXERCISE_PLAN ");
			strSql.Append(" where ID=@ID ");
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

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
			// Turns a comma-separated ID string into an IN list with one named parameter per
			// entry, so the IDs themselves never become SQL text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_EXERCISE_PLAN ");
			// Splitting an empty string yields one empty entry, which becomes a single parameter
			// with an empty value rather than an empty IN list.
			string[] ids = IDlist.Split(',');
			List<MySql.Data.MySqlClient.MySqlParameter> parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
			StringBuilder names = new StringBuilder();
			for (int i = 0; i < ids.Length; i++)
			{
				string id = ids[i].Trim();
				// Strips one matching pair of surrounding single or double quotes, so callers may
				// pass quoted IDs. Example: "'a', \"b\",c" gives the IDs a, b and c.
				if (id.Length >= 2 && ((id.StartsWith("'") && id.EndsWith("'")) || (id.StartsWith("\"") && id.EndsWith("\""))))
				{
					// The length check of at least 2 keeps a lone quote character from being
					// treated as both an opening and a closing quote.
					id = id.Substring(1, id.Length - 2);
				}
				if (i > 0)
				{
					names.Append(",");
				}
				// Names are numbered by position, @ID0, @ID1 and so on, so they stay unique even
				// when the same ID appears twice.
				names.Append("@ID" + i);
				MySql.Data.MySqlClient.MySqlParameter parameter = new MySql.Data.MySqlClient.MySqlParameter("@ID" + i, MySql.Data.MySqlClient.MySqlDbType.VarChar);
				parameter.Value = id;
				parameters.Add(parameter);
			}
			// For three entries the clause reads where ID in (@ID0,@ID1,@ID2).
			strSql.Append(" where ID in (" + names.ToString() + ")  ");
			// Returns true if any listed row was deleted, even when some IDs matched nothing.
			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters.ToArray());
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
		public ZalbeNo.Model.OA.OA_EXERCISE_PLAN GetModel(string ID)
		{
			
			// Selects the same columns DataRowToModel reads. A column dropped from this list would
			// make that method throw when it indexes the row by that name.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,PLAN_NAME,TIME_TYPE,USERS_NAME,RFID,REPORT_TIME,WORK_DAY,ORG_ID,ORG_NAME,ISSUEUID,ISSUENAME,STATE,REMARKS,ADDR,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,USERS_UIDS,USERS_UID from OA_EXERCISE_PLAN ");
			strSql.Append(" where ID=@ID ");
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.OA.OA_EXERCISE_PLAN model=new ZalbeNo.Model.OA.OA_EXERCISE_PLAN();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// Only the first row is used. No match returns null, so callers must check for null
			// before using the result.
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
		public ZalbeNo.Model.OA.OA_EXERCISE_PLAN DataRowToModel(DataRow row)
		{
			// Maps a DataRow to a new model by column name. A null row yields a model whose
			// properties were never assigned.
			ZalbeNo.Model.OA.OA_EXERCISE_PLAN model=new ZalbeNo.Model.OA.OA_EXERCISE_PLAN();
			if (row != null)
			{
				// A database NULL arrives as DBNull.Value, not as a C# null, so this check passes
				// and ToString stores an empty string. The table must contain every column read
				// here, or the indexer throws.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["PLAN_NAME"]!=null)
				{
					model.PLAN_NAME=row["PLAN_NAME"].ToString();
				}
				if(row["USERS_NAME"]!=null)
				{
					model.USERS_NAME=row["USERS_NAME"].ToString();
				}
				if(row["RFID"]!=null)
				{
					model.RFID=row["RFID"].ToString();
				}
				if(row["REPORT_TIME"]!=null)
				{
					model.REPORT_TIME=row["REPORT_TIME"].ToString();
				}
				if(row["TIME_TYPE"]!=null)
				{
					model.TIME_TYPE=row["TIME_TYPE"].ToString();
				}
				if(row["WORK_DAY"]!=null)
				{
					model.WORK_DAY=row["WORK_DAY"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["ORG_NAME"]!=null)
				{
					model.ORG_NAME=row["ORG_NAME"].ToString();
				}
				if(row["ISSUEUID"]!=null)
				{
					model.ISSUEUID=row["ISSUEUID"].ToString();
				}
				if(row["ISSUENAME"]!=null)
				{
					model.ISSUENAME=row["ISSUENAME"].ToString();
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
				}
				if(row["REMARKS"]!=null)
				{
					model.REMARKS=row["REMARKS"].ToString();
				}
				if(row["ADDR"]!=null)
				{
					model.ADDR=row["ADDR"].ToString();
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
				if(row["USERS_UIDS"]!=null)
				{
					model.USERS_UIDS=row["USERS_UIDS"].ToString();
				}
				if(row["USERS_UID"]!=null)
				{
					model.USERS_UID=row["USERS_UID"].ToString();
				}
			}
			// The returned model is always a new instance, never null.
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns the raw DataSet instead of models. strWhere is inserted as SQL text with no
			// parameters, so it must not be null, because Trim is called on it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,PLAN_NAME,TIME_TYPE,USERS_NAME,RFID,REPORT_TIME,WORK_DAY,ORG_ID,ORG_NAME,ISSUEUID,ISSUENAME,STATE,REMARKS,ADDR,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,USERS_UIDS,USERS_UID ");
			strSql.Append(" FROM OA_EXERCISE_PLAN ");
			// Whitespace-only or empty criteria return every row of the table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere,string pOrgID)
		{
			// Cross-joins the table (alias t) with a one-row subquery (alias s) that exposes
			// get_Org_child_list for the given organisation as s.cids. A caller's strWhere can
			// then refer to s.cids alongside t's columns.
			StringBuilder strSql=new StringBuilder();
			// A null pOrgID becomes an empty string, and the ID is escaped before it is placed
			// inside the quoted literal, because it is not passed as a parameter.
			strSql.Append("select count(1) FROM OA_EXERCISE_PLAN t ,(select get_Org_child_list('"+MySql.Data.MySqlClient.MySqlHelper.EscapeString(pOrgID ?? "")+"') cids) s ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// GetSingle's result is converted to an int, and a null result is reported as 0.
			object obj = MySqlHelper.GetSingle(strSql.ToString());
			if (obj == null)
			{
				return 0;
			}
			else
			{
				// Convert.ToInt32 handles the 64-bit count MySQL returns, and throws if the count
				// exceeds int range.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex,string pOrgID)
		{
			// Uses the same t/s join as GetRecordCount so that the same strWhere text works for
			// both the count and the page. SELECT * also returns the cids column from s.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * from OA_EXERCISE_PLAN t ,(select get_Org_child_list('"+MySql.Data.MySqlClient.MySqlHelper.EscapeString(pOrgID ?? "")+"') cids) s  ");
			// strWhere must not be null here either, because Trim runs before the null check.
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			if (!string.IsNullOrEmpty(orderby) && orderby.Trim() != "")
			{
				strSql.Append(" ORDER BY " + orderby);
			}
			// Negative starts are clamped to 0 before the row count is computed. Example:
			// startIndex -5 and endIndex 20 become LIMIT 0 , 20.
			startIndex = startIndex < 0 ? 0 : startIndex;
			// LIMIT takes an offset and a count, so endIndex is exclusive. Example: startIndex 10
			// and endIndex 30 give LIMIT 10 , 20, which is rows 10 through 29 counted from zero.
			strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
			return MySqlHelper.Query(strSql.ToString());
		}
		/// <summary>
		/// 把DateTable 转换为 List
		/// </summary>
		private List<ZalbeNo.Model.OA.OA_EXERCISE_PLAN> DataTableToList(DataTable dt)
		{
			// An empty table produces an empty list, never null. Each row goes through
			// DataRowToModel, so the table needs all the columns that method reads.
			List<ZalbeNo.Model.OA.OA_EXERCISE_PLAN> modelList = new List<ZalbeNo.Model.OA.OA_EXERCISE_PLAN>();
			if(dt.Rows.Count>0)
			{
					foreach (DataRow dr in dt.Rows)
					{
							modelList.Add(DataRowToModel(dr));
					}
			}
			return modelList;
		}
		/// <summary>
		/// 分页查询--
		/// </summary>
		/// <param name="PageIndex">当前页</param>
		/// <param name="PageSize">每页条数</param>
		/// <param name="strwhere">查询条件</param>
		/// <param name="order">排序</param>
		/// <returns></returns>
		public List<ZalbeNo.Model.OA.OA_EXERCISE_PLAN> QueryList(int PageIndex, int PageSize, string strwhere, string order)
		{
			// Fetches one page with QueryPage and converts its rows to models. PageIndex counts
			// from 1.
			return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
		}
		/// <summary>
		/// 分页查询
		/// </summary>
		/// <param name="PageIndex">当前页</param>
		/// <param name="PageSize">每页条数</param>
		/// <param name="strwhere">查询条件</param>
		/// <param name="order">排序</param>
		/// <returns></returns>
		public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
		{
			// Turns a 1-based page number into a row offset. Example: PageIndex 3 with PageSize 20
			// gives offset 40, so the query returns rows 40 through 59.
			int Param_Low_Index = (PageIndex - 1) * PageSize;
			// Unlike GetListByPage, this query has no organisation join, so strwhere may refer
			// only to the columns of t.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("SELECT t.* ");
			strSql.Append("FROM OA_EXERCISE_PLAN t ");
			// A null or empty strwhere or order simply leaves that clause out. A whitespace-only
			// value is still appended, since it is not trimmed.
			if (strwhere != null && strwhere != "")
			{
				strSql.Append(" where " + strwhere);
			}
			if (order != null && order != "")
			{
				strSql.Append(" ORDER BY " + order);
			}
			// The page size is used directly as the LIMIT count, so the last page may return fewer
			// rows.
			strSql.Append(" limit " + Param_Low_Index.ToString() + ", " + PageSize.ToString());
			return MySqlHelper.QueryTable(strSql.ToString());
		}


		#endregion  BasicMethod
	}
}
