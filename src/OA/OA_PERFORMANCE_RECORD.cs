/*
 * Reads and writes rows of the MySQL table OA_PERFORMANCE_RECORD, where each row is one scored
 * entry for a user, with organization, department, title, reason and a numeric FRACTION. The
 * single-row methods (Exists, Add, Update, Delete, GetModel) bind the ID and the columns as named
 * parameters and pass the SQL to the shared MySqlHelper; the write methods return true when the
 * affected-row count is above zero. The list, count, grouping and paging methods instead append a
 * caller-supplied condition text after "where" and return DataSet or DataTable results.
 * DataRowToModel is the one place a result row becomes a model object, used by GetModel and,
 * through DataTableToList, by QueryList.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using ZalbeNo.Common;
using ZalbeNo.IDAL.OA;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.OA
{
	/// <summary>
	/// 积分数据表
	/// </summary>
	public class OA_PERFORMANCE_RECORD : IOA_PERFORMANCE_RECORD
	{
		public OA_PERFORMANCE_RECORD()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// The count query and the bound ID go to MySqlHelper.Exists, and that helper decides
			// how the count becomes a bool.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OA_PERFORMANCE_RECORD");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OA_PERFORMANCE_RECORD(");
			strSql.Append("ID,TIME,USERUID,USERNAME,FRACTION,L_REASON,STATE,TITLE,ORG_ID,ORG_NAME,CREATIONTIME,DEPT_ID,DEPT_NAME,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,TYPE)");
			strSql.Append(" values (");
			strSql.Append("@ID,@TIME,@USERUID,@USERNAME,@FRACTION,@L_REASON,@STATE,@TITLE,@ORG_ID,@ORG_NAME,@CREATIONTIME,@DEPT_ID,@DEPT_NAME,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@TYPE)");
			// The column list, the values list and this array share one order, and each
			// parameters[i] assignment below depends on array position. Adding a column therefore
			// means extending all four together, or values end up bound to the wrong names.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TIME", MySqlDbType.VarChar,100),
					new MySqlParameter("@USERUID", MySqlDbType.VarChar,36),
					new MySqlParameter("@USERNAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@FRACTION", MySqlDbType.Int32,4),
					new MySqlParameter("@L_REASON", MySqlDbType.VarChar,2000),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@TITLE", MySqlDbType.VarChar,200),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@CREATIONTIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@DEPT_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@DEPT_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,1)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.TIME;
			parameters[2].Value = model.USERUID;
			parameters[3].Value = model.USERNAME;
			parameters[4].Value = model.FRACTION;
			parameters[5].Value = model.L_REASON;
			parameters[6].Value = model.STATE;
			parameters[7].Value = model.TITLE;
			parameters[8].Value = model.ORG_ID;
			parameters[9].Value = model.ORG_NAME;
			parameters[10].Value = model.CREATIONTIME;
			parameters[11].Value = model.DEPT_ID;
			parameters[12].Value = model.DEPT_NAME;
			parameters[13].Value = model.EXTEND1;
			parameters[14].Value = model.EXTEND2;
			parameters[15].Value = model.EXTEND3;
			parameters[16].Value = model.EXTEND4;
			parameters[17].Value = model.EXTEND5;
			parameters[18].Value = model.EXTEND6;
			parameters[19].Value = model.TYPE;

			// True only means at least one row was inserted. Nothing here checks beforehand for an
			// existing ID or for values longer than the declared parameter sizes, so callers that
			// need that can use Exists first.
			int rows = MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
		public bool Update(ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OA_PERFORMANCE_RECORD set ");
			strSql.Append("ID=@ID,");
			strSql.Append("TIME=@TIME,");
			strSql.Append("USERUID=@USERUID,");
			strSql.Append("USERNAME=@USERNAME,");
			strSql.Append("FRACTION=@FRACTION,");
			strSql.Append("L_REASON=@L_REASON,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("TITLE=@TITLE,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("ORG_NAME=@ORG_NAME,");
			strSql.Append("CREATIONTIME=@CREATIONTIME,");
			strSql.Append("DEPT_ID=@DEPT_ID,");
			strSql.Append("DEPT_NAME=@DEPT_NAME,");
			strSql.Append("EXTEND1=@EXTEND1,");
			strSql.Append("EXTEND2=@EXTEND2,");
			strSql.Append("EXTEND3=@EXTEND3,");
			strSql.Append("EXTEND4=@EXTEND4,");
			strSql.Append("EXTEND5=@EXTEND5,");
			strSql.Append("EXTEND6=@EXTEND6,");
			strSql.Append("TYPE=@TYPE");
			// ID is both assigned and used as the key with the same value, so Update can never
			// change a record's ID. Moving a record to a new ID takes Delete followed by Add.
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TIME", MySqlDbType.VarChar,100),
					new MySqlParameter("@USERUID", MySqlDbType.VarChar,36),
					new MySqlParameter("@USERNAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@FRACTION", MySqlDbType.Int32,4),
					new MySqlParameter("@L_REASON", MySqlDbType.VarChar,2000),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@TITLE", MySqlDbType.VarChar,200),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@CREATIONTIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@DEPT_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@DEPT_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,1)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.TIME;
			parameters[2].Value = model.USERUID;
			parameters[3].Value = model.USERNAME;
			parameters[4].Value = model.FRACTION;
			parameters[5].Value = model.L_REASON;
			parameters[6].Value = model.STATE;
			parameters[7].Value = model.TITLE;
			parameters[8].Value = model.ORG_ID;
			parameters[9].Value = model.ORG_NAME;
			parameters[10].Value = model.CREATIONTIME;
			parameters[11].Value = model.DEPT_ID;
			parameters[12].Value = model.DEPT_NAME;
			parameters[13].Value = model.EXTEND1;
			parameters[14].Value = model.EXTEND2;
			parameters[15].Value = model.EXTEND3;
			parameters[16].Value = model.EXTEND4;
			parameters[17].Value = model.EXTEND5;
			parameters[18].Value = model.EXTEND6;
			parameters[19].Value = model.TYPE;

			// False when no row has the given ID, so an Update for an unknown ID does not insert
			// anything.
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
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_PERFORMANCE_RECORD ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			// Removes every row whose ID matches. It returns true if at least one row went and
			// false when none matched.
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
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,TIME,USERUID,USERNAME,FRACTION,L_REASON,STATE,TITLE,ORG_ID,ORG_NAME,CREATIONTIME,DEPT_ID,DEPT_NAME,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,TYPE from OA_PERFORMANCE_RECORD ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD model=new ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD();
			// If several rows share the ID, only the first one is mapped. An empty result gives
			// null rather than an empty model, so callers must check for null.
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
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
		public ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD DataRowToModel(DataRow row)
		{
			ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD model=new ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD();
			// A null row yields a model with default field values instead of an exception.
			if (row != null)
			{
				// A database NULL comes back from the row indexer as DBNull.Value, not null, so
				// these checks pass. ToString then stores an empty string for NULL text columns.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["TIME"]!=null)
				{
					model.TIME=row["TIME"].ToString();
				}
				if(row["USERUID"]!=null)
				{
					model.USERUID=row["USERUID"].ToString();
				}
				if(row["USERNAME"]!=null)
				{
					model.USERNAME=row["USERNAME"].ToString();
				}
				// FRACTION is parsed as a decimal from its text form. The empty-string test skips
				// NULL, because DBNull converts to "", and leaves the model's default in place. A
				// value such as "12" becomes 12m, while non-numeric text would make decimal.Parse
				// throw.
				if(row["FRACTION"]!=null && row["FRACTION"].ToString()!="")
				{
					model.FRACTION=decimal.Parse(row["FRACTION"].ToString());
				}
				if(row["L_REASON"]!=null)
				{
					model.L_REASON=row["L_REASON"].ToString();
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
				}
				if(row["TITLE"]!=null)
				{
					model.TITLE=row["TITLE"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["ORG_NAME"]!=null)
				{
					model.ORG_NAME=row["ORG_NAME"].ToString();
				}
				if(row["CREATIONTIME"]!=null)
				{
					model.CREATIONTIME=row["CREATIONTIME"].ToString();
				}
				if(row["DEPT_ID"]!=null)
				{
					model.DEPT_ID=row["DEPT_ID"].ToString();
				}
				if(row["DEPT_NAME"]!=null)
				{
					model.DEPT_NAME=row["DEPT_NAME"].ToString();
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
				if(row["TYPE"]!=null)
				{
					model.TYPE=row["TYPE"].ToString();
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
			strSql.Append("select ID,TIME,USERUID,USERNAME,FRACTION,L_REASON,STATE,TITLE,ORG_ID,ORG_NAME,CREATIONTIME,DEPT_ID,DEPT_NAME,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,TYPE ");
			strSql.Append(" FROM OA_PERFORMANCE_RECORD ");
			// strWhere must not be null, because Trim is called on it; an empty or whitespace
			// string lists all rows. The text is appended verbatim after " where ", so it must be
			// a complete condition without the keyword, for example STATE='1'.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OA_PERFORMANCE_RECORD ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// If GetSingle returns null, the count is 0; any other result is converted with
			// Convert.ToInt32.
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
        /// 获取计息时间内数据
        /// </summary>
        /// <param name="where">条件语句（格式：where name=value）注：不要带上where关键字</param>
        /// <returns></returns>
        public DataTable getRecordListByTime(string where) {
            // Sums FRACTION for each distinct combination of org_name, dept_name, USERUID and
            // USERNAME. For example, two rows of 5 and 3 for one user in the same department give
            // FRACTION_SUM 8, but if that user's dept_name differs between rows, two lines come
            // back. The condition may refer to columns through the alias r.
            string strSql = @"select r.org_name,r.dept_name,r.USERUID,r.USERNAME,sum(FRACTION) FRACTION_SUM FROM OA_PERFORMANCE_RECORD r ";
            // A null or empty condition returns totals over the whole table.
            if (where != null&&where != "") {
                strSql += @" where " + where;
            }
            strSql += @" group by r.org_name,r.dept_name,r.USERUID,r.USERNAME";

            // The result columns are the four grouping columns plus FRACTION_SUM, so this table is
            // not shaped for DataRowToModel.
            return MySqlHelper.QueryTable(strSql);
        }


        /// <summary>
        /// 将DataTable转换成泛类型集合的方法
        /// </summary>
        private List<ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD> DataTableToList(DataTable dt) {
            List<ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD> modelList = new List<ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD>();
            // An empty table yields an empty list, never null.
            if (dt.Rows.Count > 0) {
                foreach (DataRow dr in dt.Rows) {
                    modelList.Add(DataRowToModel(dr));
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获取泛类型集合的方法
        /// </summary>
        public List<ZalbeNo.Model.OA.OA_PERFORMANCE_RECORD> QueryList(int PageIndex, int PageSize, string strwhere, string order) {
            // Fetches one page with QueryPage, then maps each row through DataRowToModel, so the
            // page and ordering rules of QueryPage apply here unchanged.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 分页方法
        /// </summary>
        /// <param name="PageIndex">当前页</param>
        /// <param name="PageSize">页大小</param>
        /// <returns></returns>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order) {
            //计算第一条记录
            int PageLowerBound = (PageIndex - 1) * PageSize;
            //查询
            StringBuilder strSql = new StringBuilder();
            // t.* selects every column, so the DataTable follows the table definition rather than
            // a fixed column list. DataRowToModel, used by QueryList, reads all twenty named
            // columns by name and needs each of them to be present.
            strSql.Append("SELECT t.* FROM OA_PERFORMANCE_RECORD t  ");
            // As in getRecordListByTime, a null or empty condition means no filter, and the text
            // is appended after " where " as given.
            if (strwhere != null && strwhere != "") {
                strSql.Append(" where " + strwhere);
            }
            // With no order text, no ORDER BY is added, and the row order across pages is whatever
            // MySQL returns.
            if (order != null && order != "") {
                strSql.Append(" ORDER BY " + order);
            }
            // PageIndex counts from 1, and the offset is (PageIndex - 1) * PageSize. Page 3 with
            // size 20 gives "limit 40, 20", which returns rows 41 to 60, and page 1 starts at
            // offset 0.
            strSql.Append(" limit " + PageLowerBound.ToString() + ", " + PageSize.ToString());
            // QueryTable returns the page as a single DataTable. A page past the last row comes
            // back with no rows, and QueryList turns that into an empty list.
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
