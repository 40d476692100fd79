/*
 * Maps model objects of type ZalbeNo.Model.OA.OA_RECIPE_RECORD to rows of the OA_RECIPE_RECORD
 * MySQL table and back, implementing IOA_RECIPE_RECORD. Each method builds its SQL text in a
 * StringBuilder, binds model values to named MySqlParameter objects and hands both to the shared
 * MySqlHelper, which runs the statement. Reads go through GetModel or GetList, and GetModel turns
 * its first row into a model with DataRowToModel. The two extension methods build the same insert
 * and update statements as Add and Update but return them unexecuted. The class holds no fields,
 * so its methods share no state and can be called in any order.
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
	/// 数据访问类:OA_RECIPE_RECORD
	/// </summary>
	public class OA_RECIPE_RECORD:IOA_RECIPE_RECORD
	{
		public OA_RECIPE_RECORD()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts rows whose ID equals the argument, and the bool result is whatever
			// MySqlHelper.Exists makes of that count query and its single parameter.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OA_RECIPE_RECORD");
			strSql.Append(" where ID=@ID ");
			// @ID is declared without a length, unlike the other columns; ID is the key that every
			// single-row method here matches on.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA.OA_RECIPE_RECORD model)
		{
			StringBuilder strSql=new StringBuilder();
			// The column list, the value placeholders and the parameter array must keep the same
			// 22 entries in the same order; the Value assignments below address parameters by
			// array index, so adding a column means extending all three and renumbering the
			// indices.
			strSql.Append("insert into OA_RECIPE_RECORD(");
			strSql.Append("ID,R_DATE,R_WEEK,BREAKFAST,LUNCH,DINNER,BREAKFAST_ID,LUNCH_ID,DINNER_ID,BREAKFAST_NAME,LUNCH_NAME,DINNER_NAME,U_ID,U_NAME,ORG_ID,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,PLAN_ID)");
			strSql.Append(" values (");
			strSql.Append("@ID,@R_DATE,@R_WEEK,@BREAKFAST,@LUNCH,@DINNER,@BREAKFAST_ID,@LUNCH_ID,@DINNER_ID,@BREAKFAST_NAME,@LUNCH_NAME,@DINNER_NAME,@U_ID,@U_NAME,@ORG_ID,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@PLAN_ID)");
			// Declared sizes follow the column groups: 4000 for the three meal text columns, 1000
			// for the meal id and name columns, 36 for ORG_ID and PLAN_ID, and 50 for the rest.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar),
					new MySqlParameter("@R_DATE", MySqlDbType.VarChar,50),
					new MySqlParameter("@R_WEEK", MySqlDbType.VarChar,50),
					new MySqlParameter("@BREAKFAST", MySqlDbType.VarChar,4000),
					new MySqlParameter("@LUNCH", MySqlDbType.VarChar,4000),
					new MySqlParameter("@DINNER", MySqlDbType.VarChar,4000),
					new MySqlParameter("@BREAKFAST_ID", MySqlDbType.VarChar,1000),
					new MySqlParameter("@LUNCH_ID", MySqlDbType.VarChar,1000),
					new MySqlParameter("@DINNER_ID", MySqlDbType.VarChar,1000),
					new MySqlParameter("@BREAKFAST_NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@LUNCH_NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@DINNER_NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@U_ID", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
                    new MySqlParameter("@PLAN_ID", MySqlDbType.VarChar,36)};
			// Index 0 is ID here because ID leads the insert list; in Update the same value sits
			// at index 21.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.R_DATE;
			parameters[2].Value = model.R_WEEK;
			parameters[3].Value = model.BREAKFAST;
			parameters[4].Value = model.LUNCH;
			parameters[5].Value = model.DINNER;
			parameters[6].Value = model.BREAKFAST_ID;
			parameters[7].Value = model.LUNCH_ID;
			parameters[8].Value = model.DINNER_ID;
			parameters[9].Value = model.BREAKFAST_NAME;
			parameters[10].Value = model.LUNCH_NAME;
			parameters[11].Value = model.DINNER_NAME;
			parameters[12].Value = model.U_ID;
			parameters[13].Value = model.U_NAME;
			parameters[14].Value = model.ORG_ID;
			parameters[15].Value = model.EXTEND1;
			parameters[16].Value = model.EXTEND2;
			parameters[17].Value = model.EXTEND3;
			parameters[18].Value = model.EXTEND4;
			parameters[19].Value = model.EXTEND5;
			parameters[20].Value = model.EXTEND6;
            parameters[21].Value = model.PLAN_ID;

			// The insert reports success only when the executed statement affects at least one
			// row; a count of 0 gives false.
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
		public bool Update(ZalbeNo.Model.OA.OA_RECIPE_RECORD model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except ID is set from the model, so a partly filled model replaces the
			// stored values rather than merging with them.
			strSql.Append("update OA_RECIPE_RECORD set ");
			strSql.Append("R_DATE=@R_DATE,");
			strSql.Append("R_WEEK=@R_WEEK,");
			strSql.Append("BREAKFAST=@BREAKFAST,");
			strSql.Append("LUNCH=@LUNCH,");
			strSql.Append("DINNER=@DINNER,");
			strSql.Append("BREAKFAST_ID=@BREAKFAST_ID,");
			strSql.Append("LUNCH_ID=@LUNCH_ID,");
			strSql.Append("DINNER_ID=@DINNER_ID,");
			strSql.Append("BREAKFAST_NAME=@BREAKFAST_NAME,");
			strSql.Append("LUNCH_NAME=@LUNCH_NAME,");
			strSql.Append("DINNER_NAME=@DINNER_NAME,");
			strSql.Append("U_ID=@U_ID,");
			strSql.Append("U_NAME=@U_NAME,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("EXTEND1=@EXTEND1,");
			strSql.Append("EXTEND2=@EXTEND2,");
			strSql.Append("EXTEND3=@EXTEND3,");
			strSql.Append("EXTEND4=@EXTEND4,");
			strSql.Append("EXTEND5=@EXTEND5,");
			strSql.Append("EXTEND6=@EXTEND6,");
			strSql.Append("PLAN_ID=@PLAN_ID");
			strSql.Append(" where ID=@ID ");
			// ID comes last in this array because it only feeds the where clause, so every
			// assignment below is one index lower than in Add; for example, R_DATE is index 0 here
			// but index 1 there.
			MySqlParameter[] parameters = {
					new MySqlParameter("@R_DATE", MySqlDbType.VarChar,50),
					new MySqlParameter("@R_WEEK", MySqlDbType.VarChar,50),
					new MySqlParameter("@BREAKFAST", MySqlDbType.VarChar,4000),
					new MySqlParameter("@LUNCH", MySqlDbType.VarChar,4000),
					new MySqlParameter("@DINNER", MySqlDbType.VarChar,4000),
					new MySqlParameter("@BREAKFAST_ID", MySqlDbType.VarChar,1000),
					new MySqlParameter("@LUNCH_ID", MySqlDbType.VarChar,1000),
					new MySqlParameter("@DINNER_ID", MySqlDbType.VarChar,1000),
					new MySqlParameter("@BREAKFAST_NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@LUNCH_NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@DINNER_NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@U_ID", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@PLAN_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
			parameters[0].Value = model.R_DATE;
			parameters[1].Value = model.R_WEEK;
			parameters[2].Value = model.BREAKFAST;
			parameters[3].Value = model.LUNCH;
			parameters[4].Value = model.DINNER;
			parameters[5].Value = model.BREAKFAST_ID;
			parameters[6].Value = model.LUNCH_ID;
			parameters[7].Value = model.DINNER_ID;
			parameters[8].Value = model.BREAKFAST_NAME;
			parameters[9].Value = model.LUNCH_NAME;
			parameters[10].Value = model.DINNER_NAME;
			parameters[11].Value = model.U_ID;
			parameters[12].Value = model.U_NAME;
			parameters[13].Value = model.ORG_ID;
			parameters[14].Value = model.EXTEND1;
			parameters[15].Value = model.EXTEND2;
			parameters[16].Value = model.EXTEND3;
			parameters[17].Value = model.EXTEND4;
			parameters[18].Value = model.EXTEND5;
			parameters[19].Value = model.EXTEND6;
			parameters[20].Value = model.PLAN_ID;
			parameters[21].Value = model.ID;

			// A row count of zero, such as when no record has the given ID, makes Update return
			// false instead of throwing.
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
			
			// Removes the rows matching one ID; the result is true when one or more were removed
			// and false when none matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_RECIPE_RECORD ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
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
			// IDlist is not placed in the SQL as written; MySqlHelper.BuildInClause, given "@ID"
			// as a name argument, returns the text that goes inside the parentheses and outputs
			// the parameters that are passed with the statement.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_RECIPE_RECORD ");
			MySqlParameter[] parameters;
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
		public ZalbeNo.Model.OA.OA_RECIPE_RECORD GetModel(string ID)
		{
			
			// Selects the same 22 columns that DataRowToModel reads by name and converts only the
			// first returned row; when no row matches, the result is null, so callers must check
			// it before use.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,R_DATE,R_WEEK,BREAKFAST,LUNCH,DINNER,BREAKFAST_ID,LUNCH_ID,DINNER_ID,BREAKFAST_NAME,LUNCH_NAME,DINNER_NAME,U_ID,U_NAME,ORG_ID,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,PLAN_ID from OA_RECIPE_RECORD ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.OA.OA_RECIPE_RECORD model=new ZalbeNo.Model.OA.OA_RECIPE_RECORD();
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
		public ZalbeNo.Model.OA.OA_RECIPE_RECORD DataRowToModel(DataRow row)
		{
			// Always returns a new model; a null row yields one on which no property has been
			// assigned.
			ZalbeNo.Model.OA.OA_RECIPE_RECORD model=new ZalbeNo.Model.OA.OA_RECIPE_RECORD();
			if (row != null)
			{
				// The checks test for a C# null, not DBNull: a database NULL arrives as
				// DBNull.Value, passes the check and becomes an empty string through ToString().
				// Each lookup is by column name, so a row that lacks any of these 22 columns
				// throws an ArgumentException instead of skipping that column.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				// Every column, whatever its database type, is stored as the string its value's
				// ToString() produces.
				if(row["R_DATE"]!=null)
				{
					model.R_DATE=row["R_DATE"].ToString();
				}
				if(row["R_WEEK"]!=null)
				{
					model.R_WEEK=row["R_WEEK"].ToString();
				}
				if(row["BREAKFAST"]!=null)
				{
					model.BREAKFAST=row["BREAKFAST"].ToString();
				}
				if(row["LUNCH"]!=null)
				{
					model.LUNCH=row["LUNCH"].ToString();
				}
				if(row["DINNER"]!=null)
				{
					model.DINNER=row["DINNER"].ToString();
				}
				if(row["BREAKFAST_ID"]!=null)
				{
					model.BREAKFAST_ID=row["BREAKFAST_ID"].ToString();
				}
				if(row["LUNCH_ID"]!=null)
				{
					model.LUNCH_ID=row["LUNCH_ID"].ToString();
				}
				if(row["DINNER_ID"]!=null)
				{
					model.DINNER_ID=row["DINNER_ID"].ToString();
				}
				if(row["BREAKFAST_NAME"]!=null)
				{
					model.BREAKFAST_NAME=row["BREAKFAST_NAME"].ToString();
				}
				if(row["LUNCH_NAME"]!=null)
				{
					model.LUNCH_NAME=row["LUNCH_NAME"].ToString();
				}
				if(row["DINNER_NAME"]!=null)
				{
					model.DINNER_NAME=row["DINNER_NAME"].ToString();
				}
				if(row["U_ID"]!=null)
				{
					model.U_ID=row["U_ID"].ToString();
				}
				if(row["U_NAME"]!=null)
				{
					model.U_NAME=row["U_NAME"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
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
                // PLAN_ID follows the same rule as the other columns; a row from a query that does
                // not select it makes this lookup throw.
                if(row["PLAN_ID"]!=null)
				{
                    model.PLAN_ID=row["PLAN_ID"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is appended verbatim after " where ", so it must be a complete condition
			// without the keyword; for example, "U_ID='7'" gives "... FROM OA_RECIPE_RECORD  where
			// U_ID='7'". An empty or whitespace-only string selects the whole table, and a null
			// one throws on Trim().
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,R_DATE,R_WEEK,BREAKFAST,LUNCH,DINNER,BREAKFAST_ID,LUNCH_ID,DINNER_ID,BREAKFAST_NAME,LUNCH_NAME,DINNER_NAME,U_ID,U_NAME,ORG_ID,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,PLAN_ID ");
			strSql.Append(" FROM OA_RECIPE_RECORD ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得数据总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Uses the same where rule as GetList, so the same strWhere text counts exactly the
			// rows that GetList would return.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OA_RECIPE_RECORD ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null scalar is reported as 0; any other value goes through Convert.ToInt32, so a
			// count of 12 returns 12, while a count above int.MaxValue would throw
			// OverflowException.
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
		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// Builds the same insert statement, with the same typed and sized parameters, as Add but
        /// executes nothing: it returns both in a CommonSql, and the caller decides when to run it.
        /// A change to the column list must be made here and in Add alike.
        /// </summary>
        public CommonSql getInsertRecordSql(ZalbeNo.Model.OA.OA_RECIPE_RECORD model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_RECIPE_RECORD(");
            strSql.Append("ID,R_DATE,R_WEEK,BREAKFAST,LUNCH,DINNER,BREAKFAST_ID,LUNCH_ID,DINNER_ID,BREAKFAST_NAME,LUNCH_NAME,DINNER_NAME,U_ID,U_NAME,ORG_ID,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,PLAN_ID)");
            strSql.Append(" values (");
            strSql.Append("@ID,@R_DATE,@R_WEEK,@BREAKFAST,@LUNCH,@DINNER,@BREAKFAST_ID,@LUNCH_ID,@DINNER_ID,@BREAKFAST_NAME,@LUNCH_NAME,@DINNER_NAME,@U_ID,@U_NAME,@ORG_ID,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@PLAN_ID)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar),
					new MySqlParameter("@R_DATE", MySqlDbType.VarChar,50),
					new MySqlParameter("@R_WEEK", MySqlDbType.VarChar,50),
					new MySqlParameter("@BREAKFAST", MySqlDbType.VarChar,4000),
					new MySqlParameter("@LUNCH", MySqlDbType.VarChar,4000),
					new MySqlParameter("@DINNER", MySqlDbType.VarChar,4000),
					new MySqlParameter("@BREAKFAST_ID", MySqlDbType.VarChar,1000),
					new MySqlParameter("@LUNCH_ID", MySqlDbType.VarChar,1000),
					new MySqlParameter("@DINNER_ID", MySqlDbType.VarChar,1000),
					new MySqlParameter("@BREAKFAST_NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@LUNCH_NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@DINNER_NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@U_ID", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
                    new MySqlParameter("@PLAN_ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.R_DATE;
            parameters[2].Value = model.R_WEEK;
            parameters[3].Value = model.BREAKFAST;
            parameters[4].Value = model.LUNCH;
            parameters[5].Value = model.DINNER;
            parameters[6].Value = model.BREAKFAST_ID;
            parameters[7].Value = model.LUNCH_ID;
            parameters[8].Value = model.DINNER_ID;
            parameters[9].Value = model.BREAKFAST_NAME;
            parameters[10].Value = model.LUNCH_NAME;
            parameters[11].Value = model.DINNER_NAME;
            parameters[12].Value = model.U_ID;
            parameters[13].Value = model.U_NAME;
            parameters[14].Value = model.ORG_ID;
            parameters[15].Value = model.EXTEND1;
            parameters[16].Value = model.EXTEND2;
            parameters[17].Value = model.EXTEND3;
            parameters[18].Value = model.EXTEND4;
            parameters[19].Value = model.EXTEND5;
            parameters[20].Value = model.EXTEND6;
            parameters[21].Value = model.PLAN_ID;
            // sql and param are set together; the names in param must match the placeholders in
            // sql for the statement to run.
            CommonSql cm = new CommonSql();
            cm.sql = strSql.ToString();
            cm.param = parameters;
            return cm;
        }

        /// <summary>
        /// Produces the same update text as Update, but each parameter is created from a name and a
        /// value only, so no MySqlDbType or length is declared and the type is inferred from the
        /// value.
        /// </summary>
        public CommonSql getUpdateRecordSql(ZalbeNo.Model.OA.OA_RECIPE_RECORD model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_RECIPE_RECORD set ");
            strSql.Append("R_DATE=@R_DATE,");
            strSql.Append("R_WEEK=@R_WEEK,");
            strSql.Append("BREAKFAST=@BREAKFAST,");
            strSql.Append("LUNCH=@LUNCH,");
            strSql.Append("DINNER=@DINNER,");
            strSql.Append("BREAKFAST_ID=@BREAKFAST_ID,");
            strSql.Append("LUNCH_ID=@LUNCH_ID,");
            strSql.Append("DINNER_ID=@DINNER_ID,");
            strSql.Append("BREAKFAST_NAME=@BREAKFAST_NAME,");
            strSql.Append("LUNCH_NAME=@LUNCH_NAME,");
            strSql.Append("DINNER_NAME=@DINNER_NAME,");
            strSql.Append("U_ID=@U_ID,");
            strSql.Append("U_NAME=@U_NAME,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("EXTEND1=@EXTEND1,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("EXTEND3=@EXTEND3,");
            strSql.Append("EXTEND4=@EXTEND4,");
            strSql.Append("EXTEND5=@EXTEND5,");
            strSql.Append("EXTEND6=@EXTEND6,");
            strSql.Append("PLAN_ID=@PLAN_ID");
            strSql.Append(" where ID=@ID ");
            // Because each value is bound when its parameter is constructed, no index assignments
            // follow; adding a column needs only a new SET entry above and a new parameter in this
            // array.
            MySqlParameter[] parameters = {
					new MySqlParameter("@R_DATE", model.R_DATE),
					new MySqlParameter("@R_WEEK", model.R_WEEK),
					new MySqlParameter("@BREAKFAST", model.BREAKFAST),
					new MySqlParameter("@LUNCH", model.LUNCH),
					new MySqlParameter("@DINNER", model.DINNER),
					new MySqlParameter("@BREAKFAST_ID", model.BREAKFAST_ID),
					new MySqlParameter("@LUNCH_ID", model.LUNCH_ID),
					new MySqlParameter("@DINNER_ID", model.DINNER_ID),
					new MySqlParameter("@BREAKFAST_NAME", model.BREAKFAST_NAME),
					new MySqlParameter("@LUNCH_NAME", model.LUNCH_NAME),
					new MySqlParameter("@DINNER_NAME", model.DINNER_NAME),
					new MySqlParameter("@U_ID", model.U_ID),
					new MySqlParameter("@U_NAME", model.U_NAME),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySqlParameter("@EXTEND5", model.EXTEND5),
					new MySqlParameter("@EXTEND6", model.EXTEND6),
					new MySqlParameter("@PLAN_ID", model.PLAN_ID),
                    new MySqlParameter("@ID", model.ID)};
            // The statement is returned unexecuted, and nothing here checks that a row with
            // model.ID exists.
            CommonSql cm = new CommonSql();
            cm.sql = strSql.ToString();
            cm.param = parameters;
            return cm;
        }
		#endregion  ExtensionMethod
	}
}
