/*
 * Reads and writes rows of the OA_ATTENDANCE_PLAN MySQL table for the attendance-plan model,
 * passing every statement to the shared MySqlHelper. The single-row operations Exists, Add,
 * Update, Delete and GetModel bind their values as named parameters keyed by ID. GetList,
 * GetRecordCount and QueryPage instead append caller-supplied where and order text straight into
 * the SQL. Every read that produces models goes through DataRowToModel, which tolerates result
 * sets lacking the later columns. GetPlanListByUID falls back to a single plan picked by start
 * time when the user appears in no plan with STATE '0'.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.Common;
using ZalbeNo.IDAL.OA;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.OA
{
	/// <summary>
	/// 数据访问类:OA_ATTENDANCE_PLAN
	/// </summary>
	public class OA_ATTENDANCE_PLAN:IOA_ATTENDANCE_PLAN
	{
		public OA_ATTENDANCE_PLAN()
		{}
		#region  ExtensionMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts rows with the given ID and leaves MySqlHelper.Exists to turn that count into
			// the boolean result; since ID is the key used by every other single-row method, the
			// count is expected to be 0 or 1.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from OA_ATTENDANCE_PLAN");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			// The ID is bound as a parameter rather than concatenated, so any characters in it are
			// treated as data.
			parameters[0].Value = ID;

            return MySqlHelper.Exists(strSql.ToString(), parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
        public bool Add(ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN model)
		{
			// Builds one INSERT covering all 33 columns; the column list, the placeholder list,
			// the parameter array and the index assignments below must all stay in the same order,
			// so adding a column means touching all four.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into OA_ATTENDANCE_PLAN(");
            strSql.Append("ID,PLAN_NAME,LOCATION,UP_START_TIME,UP_END_TIME,DOWN_START_TIME,DOWN_END_TIME,WORK_DAY,ORG_ID,ORG_NAME,ISSUEUID,ISSUENAME,STATE,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ATTENDANCE_USER,ATTENDANCE_USER_UID,ATTENDANCE_USER_NAME,UP_START_TIME2,UP_END_TIME2,DOWN_START_TIME2,DOWN_END_TIME2,ATT_RULE1,ATT_RULE2,ATT_RULE3,ATT_RULE4,ATT_RULE5,CLOCKINFREQUENCY)");
			strSql.Append(" values (");
            strSql.Append("@ID,@PLAN_NAME,@LOCATION,@UP_START_TIME,@UP_END_TIME,@DOWN_START_TIME,@DOWN_END_TIME,@WORK_DAY,@ORG_ID,@ORG_NAME,@ISSUEUID,@ISSUENAME,@STATE,@REMARKS,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@ATTENDANCE_USER,@ATTENDANCE_USER_UID,@ATTENDANCE_USER_NAME,@UP_START_TIME2,@UP_END_TIME2,@DOWN_START_TIME2,@DOWN_END_TIME2,@ATT_RULE1,@ATT_RULE2,@ATT_RULE3,@ATT_RULE4,@ATT_RULE5,@CLOCKINFREQUENCY)");
			// Sizes given here (200 for PLAN_NAME, 1 for STATE, 4000 for the user UID and name
			// lists) describe the parameters to the driver, while unsized VarChar entries take
			// their length from the value.
			MySqlParameter[] parameters = {					
					new MySqlParameter("@ID", MySqlDbType.VarChar),
					new MySqlParameter("@PLAN_NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@LOCATION", MySqlDbType.VarChar),
					new MySqlParameter("@UP_START_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@UP_END_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_START_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_END_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@WORK_DAY", MySqlDbType.VarChar,20),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ISSUEUID", MySqlDbType.VarChar,50),
					new MySqlParameter("@ISSUENAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@ATTENDANCE_USER", MySqlDbType.VarChar),
					new MySqlParameter("@ATTENDANCE_USER_UID", MySqlDbType.VarChar,4000),
                    new MySqlParameter("@ATTENDANCE_USER_NAME", MySqlDbType.VarChar,4000),
                    new MySqlParameter("@UP_START_TIME2", MySqlDbType.VarChar),
					new MySqlParameter("@UP_END_TIME2", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_START_TIME2", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_END_TIME2", MySqlDbType.VarChar),
                    new MySqlParameter("@ATT_RULE1", MySqlDbType.VarChar),
					new MySqlParameter("@ATT_RULE2", MySqlDbType.VarChar),
					new MySqlParameter("@ATT_RULE3", MySqlDbType.VarChar),
					new MySqlParameter("@ATT_RULE4", MySqlDbType.VarChar),
					new MySqlParameter("@ATT_RULE5", MySqlDbType.VarChar),
                    new MySqlParameter("@CLOCKINFREQUENCY", MySqlDbType.Int32)
					           };
			// Each index must match the position of the same-named parameter in the array above; a
			// shifted index would store a value under the wrong column without any error.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.PLAN_NAME;
			parameters[2].Value = model.LOCATION;
			parameters[3].Value = model.UP_START_TIME;
			parameters[4].Value = model.UP_END_TIME;
			parameters[5].Value = model.DOWN_START_TIME;
			parameters[6].Value = model.DOWN_END_TIME;
			parameters[7].Value = model.WORK_DAY;
			parameters[8].Value = model.ORG_ID;
			parameters[9].Value = model.ORG_NAME;
			parameters[10].Value = model.ISSUEUID;
			parameters[11].Value = model.ISSUENAME;
			parameters[12].Value = model.STATE;
			parameters[13].Value = model.REMARKS;
			parameters[14].Value = model.EXTEND1;
			parameters[15].Value = model.EXTEND2;
			parameters[16].Value = model.EXTEND3;
			parameters[17].Value = model.EXTEND4;
			parameters[18].Value = model.EXTEND5;
			parameters[19].Value = model.EXTEND6;
			parameters[20].Value = model.ATTENDANCE_USER;
            parameters[21].Value = model.ATTENDANCE_USER_UID;
            parameters[22].Value = model.ATTENDANCE_USER_NAME;
            parameters[23].Value = model.UP_START_TIME2;
			parameters[24].Value = model.UP_END_TIME2;
			parameters[25].Value = model.DOWN_START_TIME2;
            parameters[26].Value = model.DOWN_END_TIME2;
            parameters[27].Value = model.ATT_RULE1;
            parameters[28].Value = model.ATT_RULE2;
            parameters[29].Value = model.ATT_RULE3;
            parameters[30].Value = model.ATT_RULE4;
            parameters[31].Value = model.ATT_RULE5;
            // CLOCKINFREQUENCY is the only Int32 parameter; every other value is passed as text,
            // including the time fields.
            parameters[32].Value = model.CLOCKINFREQUENCY;
            // ExecuteSql reports affected rows, so a successful insert yields 1 and the method
            // returns true; a value of 0 returns false.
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
        public bool Update(ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN model)
		{
			// Rewrites every column except ID for the row whose ID matches model.ID, so fields
			// left unset on the model overwrite existing values rather than keeping them.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OA_ATTENDANCE_PLAN set ");
			strSql.Append("PLAN_NAME=@PLAN_NAME,");
			strSql.Append("LOCATION=@LOCATION,");
			strSql.Append("UP_START_TIME=@UP_START_TIME,");
			strSql.Append("UP_END_TIME=@UP_END_TIME,");
			strSql.Append("DOWN_START_TIME=@DOWN_START_TIME,");
			strSql.Append("DOWN_END_TIME=@DOWN_END_TIME,");
			strSql.Append("WORK_DAY=@WORK_DAY,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("ORG_NAME=@ORG_NAME,");
			strSql.Append("ISSUEUID=@ISSUEUID,");
			strSql.Append("ISSUENAME=@ISSUENAME,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("REMARKS=@REMARKS,");
			strSql.Append("EXTEND1=@EXTEND1,");
			strSql.Append("EXTEND2=@EXTEND2,");
			strSql.Append("EXTEND3=@EXTEND3,");
			strSql.Append("EXTEND4=@EXTEND4,");
			strSql.Append("EXTEND5=@EXTEND5,");
			strSql.Append("EXTEND6=@EXTEND6,");
			strSql.Append("ATTENDANCE_USER=@ATTENDANCE_USER,");
			strSql.Append("ATTENDANCE_USER_UID=@ATTENDANCE_USER_UID,");
            strSql.Append("ATTENDANCE_USER_NAME=@ATTENDANCE_USER_NAME,");
            strSql.Append("UP_START_TIME2=@UP_START_TIME2,");
			strSql.Append("UP_END_TIME2=@UP_END_TIME2,");
			strSql.Append("DOWN_START_TIME2=@DOWN_START_TIME2,");
			strSql.Append("DOWN_END_TIME2=@DOWN_END_TIME2,");
            strSql.Append("ATT_RULE1=@ATT_RULE1,");
			strSql.Append("ATT_RULE2=@ATT_RULE2,");
			strSql.Append("ATT_RULE3=@ATT_RULE3,");
			strSql.Append("ATT_RULE4=@ATT_RULE4,");
			strSql.Append("ATT_RULE5=@ATT_RULE5,");
            strSql.Append("CLOCKINFREQUENCY=@CLOCKINFREQUENCY");            
            strSql.Append(" where ID=@ID ");
			// The array lists @ID second to last, before @CLOCKINFREQUENCY, unlike the SQL text;
			// parameters are matched by name, so only agreement between this array and the index
			// assignments below matters.
			MySqlParameter[] parameters = {
					new MySqlParameter("@PLAN_NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@LOCATION", MySqlDbType.VarChar),
					new MySqlParameter("@UP_START_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@UP_END_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_START_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_END_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@WORK_DAY", MySqlDbType.VarChar,20),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ISSUEUID", MySqlDbType.VarChar,50),
					new MySqlParameter("@ISSUENAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@ATTENDANCE_USER", MySqlDbType.VarChar),
					new MySqlParameter("@ATTENDANCE_USER_UID", MySqlDbType.VarChar,4000),
                    new MySqlParameter("@ATTENDANCE_USER_NAME", MySqlDbType.VarChar,4000),
                    new MySqlParameter("@UP_START_TIME2", MySqlDbType.VarChar),
					new MySqlParameter("@UP_END_TIME2", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_START_TIME2", MySqlDbType.VarChar),
					new MySqlParameter("@DOWN_END_TIME2", MySqlDbType.VarChar),
                    new MySqlParameter("@ATT_RULE1", MySqlDbType.VarChar),
					new MySqlParameter("@ATT_RULE2", MySqlDbType.VarChar),
					new MySqlParameter("@ATT_RULE3", MySqlDbType.VarChar),
					new MySqlParameter("@ATT_RULE4", MySqlDbType.VarChar),
                    new MySqlParameter("@ATT_RULE5", MySqlDbType.VarChar),
                    new MySqlParameter("@ID", MySqlDbType.VarChar),
					new MySqlParameter("@CLOCKINFREQUENCY", MySqlDbType.Int32)
                                        };
			parameters[0].Value = model.PLAN_NAME;
			parameters[1].Value = model.LOCATION;
			parameters[2].Value = model.UP_START_TIME;
			parameters[3].Value = model.UP_END_TIME;
			parameters[4].Value = model.DOWN_START_TIME;
			parameters[5].Value = model.DOWN_END_TIME;
			parameters[6].Value = model.WORK_DAY;
			parameters[7].Value = model.ORG_ID;
			parameters[8].Value = model.ORG_NAME;
			parameters[9].Value = model.ISSUEUID;
			parameters[10].Value = model.ISSUENAME;
			parameters[11].Value = model.STATE;
			parameters[12].Value = model.REMARKS;
			parameters[13].Value = model.EXTEND1;
			parameters[14].Value = model.EXTEND2;
			parameters[15].Value = model.EXTEND3;
			parameters[16].Value = model.EXTEND4;
			parameters[17].Value = model.EXTEND5;
			parameters[18].Value = model.EXTEND6;
			parameters[19].Value = model.ATTENDANCE_USER;
            parameters[20].Value = model.ATTENDANCE_USER_UID;
            parameters[21].Value = model.ATTENDANCE_USER_NAME;
            parameters[22].Value = model.UP_START_TIME2;
			parameters[23].Value = model.UP_END_TIME2;
			parameters[24].Value = model.DOWN_START_TIME2;
			parameters[25].Value = model.DOWN_END_TIME2;
            parameters[26].Value = model.ATT_RULE1;
            parameters[27].Value = model.ATT_RULE2;
            parameters[28].Value = model.ATT_RULE3;
            parameters[29].Value = model.ATT_RULE4;
            parameters[30].Value = model.ATT_RULE5;
			// model.ID selects the row to update and is not itself changed; an ID that matches no
			// row gives 0 affected rows and a false result.
			parameters[31].Value = model.ID;            
            parameters[32].Value = model.CLOCKINFREQUENCY;
            
			// Returns true when at least one row was changed; with ID unique this means exactly
			// one.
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
			
			// Removes the single row with this ID; a missing ID affects 0 rows and returns false
			// rather than throwing.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_ATTENDANCE_PLAN ");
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
			// Deletes every row whose ID appears in IDlist, in one statement.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_ATTENDANCE_PLAN ");
			MySqlParameter[] parameters;
			// BuildInClause returns the text placed inside the IN parentheses and hands back,
			// through its out argument, the parameters that text refers to; both go to ExecuteSql
			// together, so they must come from the same call.
			strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
			int rows=MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
			// True when any listed ID was deleted, even if others in the list did not exist.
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
		public ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN GetModel(string ID)
		{
			
			// Selects the same 33 columns that Add writes, so every field read by DataRowToModel
			// is present.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,PLAN_NAME,LOCATION,UP_START_TIME,UP_END_TIME,DOWN_START_TIME,DOWN_END_TIME,WORK_DAY,ORG_ID,ORG_NAME,ISSUEUID,ISSUENAME,STATE,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ATTENDANCE_USER,ATTENDANCE_USER_UID,ATTENDANCE_USER_NAME,UP_START_TIME2,UP_END_TIME2,DOWN_START_TIME2,DOWN_END_TIME2,ATT_RULE1,ATT_RULE2,ATT_RULE3,ATT_RULE4,ATT_RULE5,CLOCKINFREQUENCY from OA_ATTENDANCE_PLAN ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

            ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN model = new ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
			// Only the first row is used; a missing ID returns null, so callers must check for
			// null before using the result.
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
        public ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN DataRowToModel(DataRow row)
		{
            // A null row yields a model with every property at its default rather than null.
            ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN model = new ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN();
			if (row != null)
			{
				// A database NULL comes back as DBNull.Value, which is not null, so this check
				// passes and ToString stores an empty string; the check therefore only guards the
				// C# null case.
				if(row["ID"]!=null)
				{
					// The columns from ID through ATTENDANCE_USER_NAME are read without a Contains
					// check, so any row passed in must come from a result set that includes all 23
					// of them, as GetList, GetModel and the select * queries do.
					model.ID=row["ID"].ToString();
				}
				if(row["PLAN_NAME"]!=null)
				{
					model.PLAN_NAME=row["PLAN_NAME"].ToString();
				}
				if(row["LOCATION"]!=null)
				{
					model.LOCATION=row["LOCATION"].ToString();
				}
				if(row["UP_START_TIME"]!=null)
				{
					model.UP_START_TIME=row["UP_START_TIME"].ToString();
				}
				if(row["UP_END_TIME"]!=null)
				{
					model.UP_END_TIME=row["UP_END_TIME"].ToString();
				}
				if(row["DOWN_START_TIME"]!=null)
				{
					model.DOWN_START_TIME=row["DOWN_START_TIME"].ToString();
				}
				if(row["DOWN_END_TIME"]!=null)
				{
					model.DOWN_END_TIME=row["DOWN_END_TIME"].ToString();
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
				if(row["ATTENDANCE_USER"]!=null)
				{
					model.ATTENDANCE_USER=row["ATTENDANCE_USER"].ToString();
				}
				if(row["ATTENDANCE_USER_UID"]!=null)
				{
					model.ATTENDANCE_USER_UID=row["ATTENDANCE_USER_UID"].ToString();
				}
                if (row["ATTENDANCE_USER_NAME"] != null)
                {
                    model.ATTENDANCE_USER_NAME = row["ATTENDANCE_USER_NAME"].ToString();
                }
			
                // From here on each column is read only if the result set has it; GetList selects
                // just the first 23 columns, so for its rows these properties stay at their
                // defaults instead of throwing on a missing column.
                if (row.Table.Columns.Contains("UP_START_TIME2"))
                {
                    if (row["UP_START_TIME2"] != null)
                    {
                        model.UP_START_TIME2 = row["UP_START_TIME2"].ToString();
                    }
                }
                  
                if (row.Table.Columns.Contains("UP_END_TIME2"))
                {
                    if (row["UP_END_TIME2"] != null)
                    {
                        model.UP_END_TIME2 = row["UP_END_TIME2"].ToString();
                    }

                }
                if (row.Table.Columns.Contains("DOWN_START_TIME2"))
                {
                    if (row["DOWN_START_TIME2"] != null)
                    {
                        model.DOWN_START_TIME2 = row["DOWN_START_TIME2"].ToString();
                    }

                }
                if (row.Table.Columns.Contains("DOWN_END_TIME2"))
                {
                    if (row["DOWN_END_TIME2"] != null)
                    {
                        model.DOWN_END_TIME2 = row["DOWN_END_TIME2"].ToString();
                    }


                }
                // The extra inner braces only form a nested block and change nothing about the
                // read.
                if (row.Table.Columns.Contains("ATT_RULE1"))
                {
                    
                    {
                        if (row["ATT_RULE1"] != null)
                        {
                            model.ATT_RULE1 = row["ATT_RULE1"].ToString();
                        }
                    }
                }
                if (row.Table.Columns.Contains("ATT_RULE2"))
                {
                    
                    {
                        if (row["ATT_RULE2"] != null)
                        {
                            model.ATT_RULE2 = row["ATT_RULE2"].ToString();
                        }
                    }
                }
                if (row.Table.Columns.Contains("ATT_RULE3"))
                {

                    {
                        if (row["ATT_RULE3"] != null)
                        {
                            model.ATT_RULE3 = row["ATT_RULE3"].ToString();
                        }
                    }
                }
                if (row.Table.Columns.Contains("ATT_RULE4"))
                {

                    {
                        if (row["ATT_RULE4"] != null)
                        {
                            model.ATT_RULE4 = row["ATT_RULE4"].ToString();
                        }
                    }
                }
                if (row.Table.Columns.Contains("ATT_RULE5"))
                {

                    {
                        if (row["ATT_RULE5"] != null)
                        {
                            model.ATT_RULE5 = row["ATT_RULE5"].ToString();
                        }
                    }
                }

                // CLOCKINFREQUENCY is converted to an int rather than copied as text.
                if (row.Table.Columns.Contains("CLOCKINFREQUENCY"))
                {
                    if (row["CLOCKINFREQUENCY"] != null)
                    {
                        // Reset to 0 first so a database NULL, whose ToString is empty, ends as 0;
                        // for example a stored 3 becomes "3" and then 3, while NULL becomes "" and
                        // stays 0.
                        model.CLOCKINFREQUENCY = 0;
                        // int.Parse throws on any non-numeric text, but a value read from the
                        // Int32 column prints as plain digits.
                        if (!string.IsNullOrEmpty(row["CLOCKINFREQUENCY"].ToString()))
                            model.CLOCKINFREQUENCY = int.Parse(row["CLOCKINFREQUENCY"].ToString());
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
			// Returns only the first 23 columns; the second time window, the ATT_RULE columns and
			// CLOCKINFREQUENCY are not included in this list.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,PLAN_NAME,LOCATION,UP_START_TIME,UP_END_TIME,DOWN_START_TIME,DOWN_END_TIME,WORK_DAY,ORG_ID,ORG_NAME,ISSUEUID,ISSUENAME,STATE,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,ATTENDANCE_USER,ATTENDANCE_USER_UID,ATTENDANCE_USER_NAME ");
			strSql.Append(" FROM OA_ATTENDANCE_PLAN ");
			// strWhere must not be null because Trim is called on it; an empty or all-space string
			// means no filter and returns every row.
			if(strWhere.Trim()!="")
			{
				// The filter is appended as raw SQL, so it must be a complete condition written
				// against the column names above.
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
            // Uses the same where text as GetList, so the two agree on how many rows a filter
            // covers.
            strSql.Append("select count(1) FROM OA_ATTENDANCE_PLAN ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // count(1) always returns one row, so null only arises if the helper yields nothing;
            // the count comes back from MySQL as a 64-bit value and Convert.ToInt32 narrows it.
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
        /// 数据表格转成Model列表，绑定Datagrid列表
        /// </summary>
        private List<ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN> DataTableToList(DataTable dt)
        {
            // An empty table yields an empty list rather than null, so callers can iterate without
            // checking.
            List<ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN> modelList = new List<ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Each row goes through DataRowToModel; QueryPage selects t.*, so all columns,
                    // including the optional ones, are filled.
                    modelList.Add(DataRowToModel(row));
                }
            }
            return modelList;
        }
        /// <summary>
        /// 数据表格转成Model列表，绑定Datagrid列表
        /// </summary>
        public List<ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Runs QueryPage and converts the page into models, so it takes the same 1-based page
            // number, where text and order text.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 分页获取数据表格
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex is 1-based: page 1 gives offset 0, and page 3 with PageSize 20 gives
            // offset 40, producing "limit 40, 20", which returns rows 41 to 60 of the ordered
            // result.
            int offer = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* ");
            strSql.Append("FROM OA_ATTENDANCE_PLAN t ");
            // Unlike GetList, a null or empty filter is accepted here and simply leaves out the
            // where clause.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                // Without an order, MySQL does not promise a stable row order, so successive pages
                // may overlap or skip rows.
                strSql.Append(" ORDER BY " + order);
            }
            // MySQL's two-argument LIMIT takes the offset first and the row count second.
            strSql.Append(" limit " + offer.ToString() + ", " + PageSize.ToString() + "");
             DataTable dt=MySqlHelper.QueryTable(strSql.ToString());
            return dt;
        }

        public DataTable GetPlanListByOrgId(string orgId)
        {
            // Returns every plan of the organisation with STATE '0', with all columns, as the
            // first table of the query result.
            string sql = "select * from OA_ATTENDANCE_PLAN where ORG_ID = @ORG_ID and STATE = '0' ";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar)          };
            parameters[0].Value = orgId;
            return MySqlHelper.Query(sql.ToString(), parameters).Tables[0];
        }

        public DataTable GetPlanListByUID(string uid)
        {

            // find_in_set checks whether @UID is one whole entry of the comma-separated
            // ATTENDANCE_USER_UID list; for a list "a1,b2,c3", uid "b2" matches at position 2,
            // while "b" matches nothing, and an entry with a leading space would not match.
            string sql = "select * from OA_ATTENDANCE_PLAN where find_in_set(@UID,ATTENDANCE_USER_UID) and state = '0'";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@UID", MySqlDbType.VarChar)          };
            parameters[0].Value = uid;
           DataTable dt= MySqlHelper.Query(sql.ToString(), parameters).Tables[0];

            // When the user is in no plan with STATE '0', the fallback returns one plan from the
            // whole table regardless of STATE or user list.
            if (dt.Rows.Count<1)
            {
                // UP_START_TIME is stored as text, so the sort is by characters: "08:30" comes
                // before "09:00", but "10:00" comes before "9:00".
                sql = " SELECT * FROM OA_ATTENDANCE_PLAN ORDER BY UP_START_TIME LIMIT 1 ";
                dt = MySqlHelper.QueryTable(sql.ToString());
            }
            return dt;
        }


		#endregion  ExtensionMethod
	}
}
