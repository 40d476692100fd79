/*
 * Reads and writes rows of the OA_RECIPE_PLAN table in MySQL and maps them to and from
 * ZalbeNo.Model.OA.OA_RECIPE_PLAN objects through the shared MySqlHelper. The single-record
 * methods bind every value as a named parameter and key on ID, while GetList, GetRecordCount and
 * GetListByPage append a caller-supplied condition string after WHERE as raw SQL text. GetModel
 * reads one row and passes it to DataRowToModel. getInsertPlanSql and getUpdatePlanSql build the
 * same statements as Add and Update but return the text and parameters in a CommonSql without
 * running them, leaving execution to the caller. The class has no fields, so each call builds its
 * own statement and shares no state.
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
	/// 数据访问类:OA_RECIPE_PLAN
	/// </summary>
	public class OA_RECIPE_PLAN:IOA_RECIPE_PLAN
	{
		public OA_RECIPE_PLAN()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts rows with the given ID and hands the count query to the helper's Exists,
			// whose answer is returned as is.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OA_RECIPE_PLAN");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA.OA_RECIPE_PLAN model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OA_RECIPE_PLAN(");
			strSql.Append("ID,NAME,U_ID,U_NAME,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,STATE,ORG_ID)");
			strSql.Append(" values (");
			strSql.Append("@ID,@NAME,@U_ID,@U_NAME,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@STATE,@ORG_ID)");
			// Values are assigned below by array index, not by name, so this array's order must
			// stay in step with the indices on the following lines; moving an entry without
			// renumbering puts a model value into the wrong column. The sizes cap NAME and the
			// EXTEND fields at 50, STATE at 1 and ORG_ID at 36.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_ID", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.NAME;
			parameters[2].Value = model.U_ID;
			parameters[3].Value = model.U_NAME;
			parameters[4].Value = model.EXTEND1;
			parameters[5].Value = model.EXTEND2;
			parameters[6].Value = model.EXTEND3;
			parameters[7].Value = model.EXTEND4;
			parameters[8].Value = model.EXTEND5;
			parameters[9].Value = model.EXTEND6;
			parameters[10].Value = model.STATE;
			parameters[11].Value = model.ORG_ID;

			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			// A single-row insert reports 1 affected row, giving true; 0 gives false.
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
		public bool Update(ZalbeNo.Model.OA.OA_RECIPE_PLAN model)
		{
			// Every column except ID is overwritten from the model, so a caller changing only some
			// fields must start from a fully loaded model such as one returned by GetModel, or the
			// other columns take the model's unset values.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OA_RECIPE_PLAN set ");
			strSql.Append("NAME=@NAME,");
			strSql.Append("U_ID=@U_ID,");
			strSql.Append("U_NAME=@U_NAME,");
			strSql.Append("EXTEND1=@EXTEND1,");
			strSql.Append("EXTEND2=@EXTEND2,");
			strSql.Append("EXTEND3=@EXTEND3,");
			strSql.Append("EXTEND4=@EXTEND4,");
			strSql.Append("EXTEND5=@EXTEND5,");
			strSql.Append("EXTEND6=@EXTEND6,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("ORG_ID=@ORG_ID");
			strSql.Append(" where ID=@ID ");
			// ID is placed last, at index 11, matching its position at the end of the SQL text;
			// the index assignments below depend on this order.
			MySqlParameter[] parameters = {
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_ID", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
			parameters[0].Value = model.NAME;
			parameters[1].Value = model.U_ID;
			parameters[2].Value = model.U_NAME;
			parameters[3].Value = model.EXTEND1;
			parameters[4].Value = model.EXTEND2;
			parameters[5].Value = model.EXTEND3;
			parameters[6].Value = model.EXTEND4;
			parameters[7].Value = model.EXTEND5;
			parameters[8].Value = model.EXTEND6;
			parameters[9].Value = model.STATE;
			parameters[10].Value = model.ORG_ID;
			parameters[11].Value = model.ID;

			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			// False when no row matched the ID.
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
			strSql.Append("delete from OA_RECIPE_PLAN ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			// True when the ID matched a row; deleting an absent ID affects 0 rows and returns
			// false.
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
			strSql.Append("delete from OA_RECIPE_PLAN ");
			MySqlParameter[] parameters;
			// BuildInClause runs while this string is built, producing the placeholder text from
			// IDlist and assigning parameters through out, so parameters is set before ExecuteSql
			// uses it on the next line.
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
		public ZalbeNo.Model.OA.OA_RECIPE_PLAN GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,NAME,U_ID,U_NAME,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,STATE,ORG_ID from OA_RECIPE_PLAN ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.OA.OA_RECIPE_PLAN model=new ZalbeNo.Model.OA.OA_RECIPE_PLAN();
			// Only the first row of the first table is used; an ID with no match returns null
			// instead of an empty model.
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
		public ZalbeNo.Model.OA.OA_RECIPE_PLAN DataRowToModel(DataRow row)
		{
			// A null row yields a model with every property left at its default.
			ZalbeNo.Model.OA.OA_RECIPE_PLAN model=new ZalbeNo.Model.OA.OA_RECIPE_PLAN();
			if (row != null)
			{
				// The DataRow indexer returns DBNull rather than null for a SQL NULL, so these
				// checks pass and a NULL column becomes an empty string through DBNull.ToString().
				// A column missing from the row makes the indexer throw.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["NAME"]!=null)
				{
					model.NAME=row["NAME"].ToString();
				}
				if(row["U_ID"]!=null)
				{
					model.U_ID=row["U_ID"].ToString();
				}
				if(row["U_NAME"]!=null)
				{
					model.U_NAME=row["U_NAME"].ToString();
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
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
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
			strSql.Append("select ID,NAME,U_ID,U_NAME,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,STATE,ORG_ID ");
			strSql.Append(" FROM OA_RECIPE_PLAN ");
			// strWhere is inserted verbatim after WHERE; an empty or whitespace-only value selects
			// the whole table, and a null value throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OA_RECIPE_PLAN ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// count(1) comes back as a boxed integer that Convert.ToInt32 narrows; a null result
			// maps to 0.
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
			strSql.Append("SELECT * from OA_RECIPE_PLAN ");
			// As in GetList, the condition is raw SQL and a blank value means no WHERE clause;
			// SELECT * returns every column of the table.
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			// A null or blank orderby leaves the row order to the database, which makes page
			// boundaries unpredictable across calls.
			if (!string.IsNullOrEmpty(orderby) && orderby.Trim() != "")
			{
				strSql.Append(" ORDER BY " + orderby);
			}
			// endIndex is exclusive: startIndex 20 and endIndex 30 give LIMIT 20 , 10, the 21st to
			// 30th rows. A negative start is clamped first, so startIndex -5 and endIndex 10 give
			// LIMIT 0 , 10.
			startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
			return MySqlHelper.Query(strSql.ToString());
		}

        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary> 
        /// 验证计划名称唯一性
        /// </summary>
        /// <param name="NAME">名称</param>
        /// <param name="ORG_ID">机构ID</param>
        public bool ExistsNAME(string NAME, string ORG_ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_RECIPE_PLAN");
            // The name check is scoped to one organisation: the same NAME under a different ORG_ID
            // does not count as existing.
            strSql.Append(" where NAME=@NAME AND ORG_ID=@ORG_ID");
            MySqlParameter[] parameters = {
					new MySqlParameter("@NAME", MySqlDbType.VarChar),
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar)			};
            parameters[0].Value = NAME;
            parameters[1].Value = ORG_ID;
            
            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }
        #region Sql语句

        /// <summary>
        /// 插入计划表的sql语句
        /// </summary>
        public CommonSql getInsertPlanSql(ZalbeNo.Model.OA.OA_RECIPE_PLAN model)
        {
            // Builds the same insert and parameter layout as Add, with values set by index in the
            // same order; nothing is executed here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_RECIPE_PLAN(");
            strSql.Append("ID,NAME,U_ID,U_NAME,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,STATE,ORG_ID)");
            strSql.Append(" values (");
            strSql.Append("@ID,@NAME,@U_ID,@U_NAME,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@STATE,@ORG_ID)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_ID", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.NAME;
            parameters[2].Value = model.U_ID;
            parameters[3].Value = model.U_NAME;
            parameters[4].Value = model.EXTEND1;
            parameters[5].Value = model.EXTEND2;
            parameters[6].Value = model.EXTEND3;
            parameters[7].Value = model.EXTEND4;
            parameters[8].Value = model.EXTEND5;
            parameters[9].Value = model.EXTEND6;
            parameters[10].Value = model.STATE;
            parameters[11].Value = model.ORG_ID;

            // The returned CommonSql carries the statement text and its parameter array together
            // for the caller to run.
            CommonSql commonSql = new CommonSql();
            commonSql.sql = strSql.ToString();
            commonSql.param = parameters;
            return commonSql;  
        }
        
        /// <summary>
        /// 更新计划表的sql语句
        /// </summary>
        public CommonSql getUpdatePlanSql(ZalbeNo.Model.OA.OA_RECIPE_PLAN model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_RECIPE_PLAN set ");
            strSql.Append("NAME=@NAME,");
            strSql.Append("U_ID=@U_ID,");
            strSql.Append("U_NAME=@U_NAME,");
            strSql.Append("EXTEND1=@EXTEND1,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("EXTEND3=@EXTEND3,");
            strSql.Append("EXTEND4=@EXTEND4,");
            strSql.Append("EXTEND5=@EXTEND5,");
            strSql.Append("EXTEND6=@EXTEND6,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("ORG_ID=@ORG_ID");
            strSql.Append(" where ID=@ID ");
            // Unlike Update, these parameters are built from name and value only, so each type
            // comes from the value's runtime type instead of a fixed VarChar size. ID is still
            // bound last to match the WHERE clause.
            MySqlParameter[] parameters = {
					new MySqlParameter("@NAME", model.NAME),
					new MySqlParameter("@U_ID", model.U_ID),
					new MySqlParameter("@U_NAME", model.U_NAME),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySqlParameter("@EXTEND5", model.EXTEND5),
					new MySqlParameter("@EXTEND6", model.EXTEND6),
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@ID", model.ID)};

            CommonSql commonSql = new CommonSql();
            commonSql.sql = strSql.ToString();
            commonSql.param = parameters;
            return commonSql;
        }

        #endregion
        /// <summary>
        /// 得到食谱计划最近的一些记录
        /// </summary>
        /// <param name="OrgId">机构ID</param>
        public DataTable GetPastRecipes(string OrgId)
        {
            // Takes the organisation's rows and returns at most 30 of them, sorted by NAME as text
            // in descending order rather than by any date column.
            string sql = "select t.* from (select * from OA_RECIPE_PLAN where org_id = @ORG_ID) t order by name desc limit 0,30  ";  
            MySqlParameter[] parameters = {
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar)			};
            parameters[0].Value = OrgId;
            // Returns the first table of the query result directly, which is empty when the
            // organisation has no plans.
            return MySqlHelper.Query(sql, parameters).Tables[0];
        }
        #endregion  ExtensionMethod
    }
}
