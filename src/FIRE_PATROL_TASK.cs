/*
 * Reads and writes rows of the FIRE_PATROL_TASK table in MySQL through the static MySqlHelper,
 * converting between DataRow values and the FIRE_PATROL_TASK model. The single-row methods bind
 * the ID or user ID as a parameter. GetList, GetRecordCount and QueryPage append caller-supplied
 * filter and ordering text as it is given. Two mappers turn rows into models: DataRowToModel reads
 * every table column plus the optional ORG_NAME and CITY_NAME, and DataRowToModel2 reads a subset
 * for GetModelByUserId. QueryList runs QueryPage and passes the resulting table through
 * DataTableToList, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
namespace ZalbeNo.OracleDAL
{
	/// <summary>
	/// FIRE_PATROL_TASK数据访问类
	/// </summary>
	public class FIRE_PATROL_TASK:IFIRE_PATROL_TASK
	{
		/// <summary>
		/// Holds no fields, so each method builds its own SQL text and parameter array on every
		/// call.
		/// </summary>
		public FIRE_PATROL_TASK()
		{}

		#region  Method

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts rows whose ID matches; the ID is bound as a VarChar(36) parameter rather than
			// placed in the SQL text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_PATROL_TASK");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return ZalbeNo.Common.MySqlHelper.Exists(strSql.ToString(),parameters);
		}
        /// <summary>
        /// 是否存在未完成的任务
        /// </summary>
        public bool ExistsFreeTask(string userId)
        {
            // Uses the same literal filter as GetModelByUserId (this user, EXTENDCODE3 = '1',
            // STATE = '0'), so a true result here means GetModelByUserId will find a row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from FIRE_PATROL_TASK");
            strSql.Append(" where USERS_UID=@userId and EXTENDCODE3 = '1' and STATE = '0'");
            MySqlParameter[] parameters = {
					new MySqlParameter("@userId", MySqlDbType.VarChar,36)	};
            parameters[0].Value = userId;

            return ZalbeNo.Common.MySqlHelper.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获取空闲任务
        /// </summary>
        public ZalbeNo.Model.FIRE_PATROL_TASK GetModelByUserId(string userId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from FIRE_PATROL_TASK ");
            // Sorting by S_TIME descending and taking only the first row below means the row with
            // the greatest S_TIME wins when several match.
            strSql.Append(" where USERS_UID=@userId and EXTENDCODE3 = '1' and STATE = '0' order by S_TIME desc ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@userId", MySqlDbType.VarChar,36)			};
            parameters[0].Value = userId;

            ZalbeNo.Model.FIRE_PATROL_TASK model = new ZalbeNo.Model.FIRE_PATROL_TASK();
            // The query uses select *, so every column is present, but only DataRowToModel2 is
            // applied to it.
            DataSet ds = ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // DataRowToModel2 does not copy CITY, SPOTS or PERSON_NAME, so those properties
                // stay unset on the returned model even though the query fetched them.
                return DataRowToModel2(ds.Tables[0].Rows[0]);
            }
            else
            {
                // No matching row gives null rather than an empty model, so callers must check
                // before use.
                return null;
            }
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE_PATROL_TASK model)
		{
			// Inserts all 22 columns; the column list, the placeholder list and the parameter
			// array must stay in the same set, and A_PER and A_TIME are written only here.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_PATROL_TASK(");
			strSql.Append("ID,ORG_ID,CITY,PLAN_ID,NAME,USERS_UID,USERS_NAME,SPOTS,SPOT_IDS,SPOT_NAMES,S_TIME,E_TIME,STATE,PERSON_NAME,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4)");
			strSql.Append(" values (");
			strSql.Append("@ID,@ORG_ID,@CITY,@PLAN_ID,@NAME,@USERS_UID,@USERS_NAME,@SPOTS,@SPOT_IDS,@SPOT_NAMES,@S_TIME,@E_TIME,@STATE,@PERSON_NAME,@A_PER,@A_TIME,@U_PER,@U_TIME,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4)");
            // MySqlParameter values are matched to placeholders by name, but the assignments below
            // use array positions, so each index must match the order of this array.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@PLAN_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar),
					new MySqlParameter("@SPOTS", MySqlDbType.Text,4000),
					new MySqlParameter("@SPOT_IDS", MySqlDbType.Text,4000),
					new MySqlParameter("@SPOT_NAMES", MySqlDbType.Text,4000),
					new MySqlParameter("@S_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@E_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@PERSON_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,4000),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50)};
			// Each assignment copies one model property by position: index 0 is ID and index 21 is
			// EXTENDCODE4. Adding a column means adding both a parameter here and its index
			// assignment.
			parameters[0].Value = model.ID;
            parameters[1].Value = model.ORG_ID;
            parameters[2].Value = model.CITY;
            parameters[3].Value = model.PLAN_ID;
			parameters[4].Value = model.NAME;
			parameters[5].Value = model.USERS_UID;
			parameters[6].Value = model.USERS_NAME;
			parameters[7].Value = model.SPOTS;
			parameters[8].Value = model.SPOT_IDS;
			parameters[9].Value = model.SPOT_NAMES;
			parameters[10].Value = model.S_TIME;
			parameters[11].Value = model.E_TIME;
			parameters[12].Value = model.STATE;
			parameters[13].Value = model.PERSON_NAME;
			parameters[14].Value = model.A_PER;
			parameters[15].Value = model.A_TIME;
			parameters[16].Value = model.U_PER;
			parameters[17].Value = model.U_TIME;
			parameters[18].Value = model.EXTENDCODE1;
			parameters[19].Value = model.EXTENDCODE2;
			parameters[20].Value = model.EXTENDCODE3;
			parameters[21].Value = model.EXTENDCODE4;

			// Returns true when at least one row was inserted; a zero count from the helper gives
			// false.
			int rows= ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
		public bool Update(ZalbeNo.Model.FIRE_PATROL_TASK model)
		{
			// Rewrites every column except ID, A_PER and A_TIME, so the creator and creation time
			// set by Add are kept. Every other property on the model is written, including ones
			// left null.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update FIRE_PATROL_TASK set ");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("CITY=@CITY,");
            strSql.Append("PLAN_ID=@PLAN_ID,");
            strSql.Append("NAME=@NAME,");
            strSql.Append("USERS_UID=@USERS_UID,");
            strSql.Append("USERS_NAME=@USERS_NAME,");
            strSql.Append("SPOTS=@SPOTS,");
            strSql.Append("SPOT_IDS=@SPOT_IDS,");
            strSql.Append("SPOT_NAMES=@SPOT_NAMES,");
            strSql.Append("S_TIME=@S_TIME,");
            strSql.Append("E_TIME=@E_TIME,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("PERSON_NAME=@PERSON_NAME,");
            strSql.Append("U_PER=@U_PER,");
            strSql.Append("U_TIME=@U_TIME,");
            strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
            strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
            strSql.Append("EXTENDCODE4=@EXTENDCODE4");
			strSql.Append(" where ID=@ID ");
			// The ID parameter is placed last, at index 19, because it belongs to the where
			// clause. The assignments below rely on that position.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@PLAN_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar,360),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar,500),
					new MySqlParameter("@SPOTS", MySqlDbType.Text,4000),
					new MySqlParameter("@SPOT_IDS", MySqlDbType.Text,4000),
					new MySqlParameter("@SPOT_NAMES", MySqlDbType.Text,4000),
					new MySqlParameter("@S_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@E_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@PERSON_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,4000),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.ORG_ID;
			parameters[1].Value = model.CITY;
			parameters[2].Value = model.PLAN_ID;
			parameters[3].Value = model.NAME;
			parameters[4].Value = model.USERS_UID;
			parameters[5].Value = model.USERS_NAME;
			parameters[6].Value = model.SPOTS;
			parameters[7].Value = model.SPOT_IDS;
			parameters[8].Value = model.SPOT_NAMES;
			parameters[9].Value = model.S_TIME;
			parameters[10].Value = model.E_TIME;
			parameters[11].Value = model.STATE;
			parameters[12].Value = model.PERSON_NAME;
            parameters[13].Value = model.U_PER;
            parameters[14].Value = model.U_TIME;
			parameters[15].Value = model.EXTENDCODE1;
			parameters[16].Value = model.EXTENDCODE2;
			parameters[17].Value = model.EXTENDCODE3;
			parameters[18].Value = model.EXTENDCODE4;
			parameters[19].Value = model.ID;

			// Zero affected rows, for example when no row has this ID, returns false.
			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
        /// 更新任务状态
        /// </summary>
        public bool UpdateTaskState(ZalbeNo.Model.FIRE_PATROL_TASK model)
        {
            // Touches only STATE, U_PER, U_TIME and E_TIME. A caller needs to fill only those
            // properties and ID, and all other columns stay as stored.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_PATROL_TASK set ");
            strSql.Append("STATE=@STATE,");
            strSql.Append("U_PER=@U_PER,");
            strSql.Append("U_TIME=@U_TIME,");
            strSql.Append("E_TIME=@E_TIME");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
                    new MySqlParameter("@E_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = model.STATE;
            parameters[1].Value = model.U_PER;
            parameters[2].Value = model.U_TIME;
            parameters[3].Value = model.E_TIME;
            parameters[4].Value = model.ID;

            // Returns true when the helper reports at least one affected row for this ID.
            int rows = ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
			
			// Removes at most the rows whose ID equals the argument; the return value is true only
			// if something was deleted.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_PATROL_TASK ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
            strSql.Append("delete from FIRE_PATROL_TASK ");
			// Splits on commas without removing empty entries. An empty string therefore yields
			// one empty ID, and a null argument throws when Split is called.
			string[] ids = IDlist.Split(',');
			MySqlParameter[] parameters = new MySqlParameter[ids.Length];
			StringBuilder names = new StringBuilder();
			// Builds one placeholder per ID (@ID0, @ID1, ...) so each value is bound separately.
			// For example, "a, 'b'" becomes "where ID in (@ID0,@ID1)" with values a and b, because
			// surrounding spaces and then single quotes are trimmed.
			for (int i = 0; i < ids.Length; i++)
			{
				if (i > 0)
				{
					names.Append(",");
				}
				names.Append("@ID" + i);
				parameters[i] = new MySqlParameter("@ID" + i, MySqlDbType.VarChar, 36);
				parameters[i].Value = ids[i].Trim().Trim('\'');
			}
			strSql.Append(" where ID in (" + names.ToString() + ")  ");
			// Returns true when any of the listed rows was deleted, even if some IDs matched
			// nothing.
			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
		public ZalbeNo.Model.FIRE_PATROL_TASK GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Selects the 22 table columns by name, so the ORG_NAME and CITY_NAME checks in
			// DataRowToModel find no such columns and leave those properties unset.
			strSql.Append("select ID,ORG_ID,CITY,PLAN_ID,NAME,USERS_UID,USERS_NAME,SPOTS,SPOT_IDS,SPOT_NAMES,S_TIME,E_TIME,STATE,PERSON_NAME,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4 from FIRE_PATROL_TASK ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE_PATROL_TASK model=new ZalbeNo.Model.FIRE_PATROL_TASK();
			DataSet ds=ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// Only the first row is mapped; if no row matches, the method returns null.
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Maps the subset of columns used by GetModelByUserId. The indexer throws if a named
        /// column is absent from the row's table. A SQL NULL arrives as DBNull, which passes the
        /// null check and becomes an empty string. A null row gives an empty model.
        /// </summary>
        public ZalbeNo.Model.FIRE_PATROL_TASK DataRowToModel2(DataRow row)
        {
            ZalbeNo.Model.FIRE_PATROL_TASK model = new ZalbeNo.Model.FIRE_PATROL_TASK();
            if (row != null)
            {
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["PLAN_ID"] != null)
                {
                    model.PLAN_ID = row["PLAN_ID"].ToString();
                }
                if (row["NAME"] != null)
                {
                    model.NAME = row["NAME"].ToString();
                }
                if (row["USERS_UID"] != null)
                {
                    model.USERS_UID = row["USERS_UID"].ToString();
                }
                if (row["USERS_NAME"] != null)
                {
                    model.USERS_NAME = row["USERS_NAME"].ToString();
                }
                if (row["SPOT_IDS"] != null)
                {
                    model.SPOT_IDS = row["SPOT_IDS"].ToString();
                }
                if (row["S_TIME"] != null)
                {
                    model.S_TIME = row["S_TIME"].ToString();
                }
                if (row["E_TIME"] != null)
                {
                    model.E_TIME = row["E_TIME"].ToString();
                }
                if (row["STATE"] != null)
                {
                    model.STATE = row["STATE"].ToString();
                }
                if (row["EXTENDCODE1"] != null)
                {
                    model.EXTENDCODE1 = row["EXTENDCODE1"].ToString();
                }
                if (row["EXTENDCODE2"] != null)
                {
                    model.EXTENDCODE2 = row["EXTENDCODE2"].ToString();
                }
                if (row["EXTENDCODE3"] != null)
                {
                    model.EXTENDCODE3 = row["EXTENDCODE3"].ToString();
                }
                if (row["EXTENDCODE4"] != null)
                {
                    model.EXTENDCODE4 = row["EXTENDCODE4"].ToString();
                }
                if (row["SPOT_NAMES"] != null)
                {
                    model.SPOT_NAMES = row["SPOT_NAMES"].ToString();
                }
                if (row["A_PER"] != null)
                {
                    model.A_PER = row["A_PER"].ToString();
                }
                if (row["A_TIME"] != null)
                {
                    model.A_TIME = row["A_TIME"].ToString();
                }
                if (row["U_PER"] != null)
                {
                    model.U_PER = row["U_PER"].ToString();
                }
                if (row["U_TIME"] != null)
                {
                    model.U_TIME = row["U_TIME"].ToString();
                }
            }
            return model;
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.FIRE_PATROL_TASK DataRowToModel(DataRow row)
		{
			// Requires all 22 table columns to be present, because indexing a missing column
			// throws. As in DataRowToModel2, DBNull values become empty strings, and a null row
			// returns an empty model.
			ZalbeNo.Model.FIRE_PATROL_TASK model=new ZalbeNo.Model.FIRE_PATROL_TASK();
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["CITY"] != null)
                {
                    model.CITY = row["CITY"].ToString();
                }
                if (row["PLAN_ID"] != null)
                {
                    model.PLAN_ID = row["PLAN_ID"].ToString();
                }
                if (row["NAME"] != null)
                {
                    model.NAME = row["NAME"].ToString();
                }
                if (row["USERS_UID"] != null)
                {
                    model.USERS_UID = row["USERS_UID"].ToString();
                }
                if (row["USERS_NAME"] != null)
                {
                    model.USERS_NAME = row["USERS_NAME"].ToString();
                }
                if (row["SPOTS"] != null)
                {
                    model.SPOTS = row["SPOTS"].ToString();
                }
                if (row["SPOT_IDS"] != null)
                {
                    model.SPOT_IDS = row["SPOT_IDS"].ToString();
                }
                if (row["SPOT_NAMES"] != null)
                {
					model.SPOT_NAMES=row["SPOT_NAMES"].ToString();
				}
				if(row["S_TIME"]!=null)
				{
					model.S_TIME=row["S_TIME"].ToString();
				}
				if(row["E_TIME"]!=null)
				{
					model.E_TIME=row["E_TIME"].ToString();
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
				}
				if(row["PERSON_NAME"]!=null)
				{
					model.PERSON_NAME=row["PERSON_NAME"].ToString();
				}
				if(row["A_PER"]!=null)
				{
					model.A_PER=row["A_PER"].ToString();
				}
				if(row["A_TIME"]!=null)
				{
					model.A_TIME=row["A_TIME"].ToString();
				}
				if(row["U_PER"]!=null)
				{
					model.U_PER=row["U_PER"].ToString();
				}
				if(row["U_TIME"]!=null)
				{
					model.U_TIME=row["U_TIME"].ToString();
				}
				if(row["EXTENDCODE1"]!=null)
				{
					model.EXTENDCODE1=row["EXTENDCODE1"].ToString();
				}
				if(row["EXTENDCODE2"]!=null)
				{
					model.EXTENDCODE2=row["EXTENDCODE2"].ToString();
				}
				if(row["EXTENDCODE3"]!=null)
				{
					model.EXTENDCODE3=row["EXTENDCODE3"].ToString();
				}
				if(row["EXTENDCODE4"]!=null)
				{
					model.EXTENDCODE4=row["EXTENDCODE4"].ToString();
				}
                // ORG_NAME and CITY_NAME exist only in rows from QueryPage, so the column check
                // lets rows from GetModel and GetList be mapped with the same method.
                if (row.Table.Columns.Contains("ORG_NAME"))
                {
                    if (row["ORG_NAME"] != null)
                    {
                        model.ORG_NAME = row["ORG_NAME"].ToString();
                    }
                }

                if (row.Table.Columns.Contains("CITY_NAME"))
                {
                    if (row["CITY_NAME"] != null)
                    {
                        model.CITY_NAME = row["CITY_NAME"].ToString();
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
			// strWhere is added after " where " exactly as given, so it must be valid SQL for this
			// table. Empty or whitespace text means no filter, and null throws at Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ORG_ID,CITY,PLAN_ID,NAME,USERS_UID,USERS_NAME,SPOTS,SPOT_IDS,SPOT_NAMES,S_TIME,E_TIME,STATE,PERSON_NAME,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4 ");
            strSql.Append(" FROM FIRE_PATROL_TASK ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString());
		}
        /// <summary>
        /// 获得记录条数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Builds the same filter as GetList, so the count matches the number of rows GetList
            // would return for the same text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM FIRE_PATROL_TASK ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar is treated as 0; any other value goes through Convert.ToInt32.
            object obj = ZalbeNo.Common.MySqlHelper.GetSingle(strSql.ToString());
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
		/// 将DataTable转成List
		/// </summary>
		private List<ZalbeNo.Model.FIRE_PATROL_TASK> DataTableToList(DataTable dt)
		{
			// Always returns a list, never null: an empty table gives an empty list, and each row
			// is mapped with DataRowToModel so the joined name columns are kept.
			List<ZalbeNo.Model.FIRE_PATROL_TASK> modelList = new List<ZalbeNo.Model.FIRE_PATROL_TASK>();
			if (dt.Rows.Count > 0)
			{
				foreach (DataRow dr in dt.Rows)
				{
					modelList.Add( DataRowToModel(dr));
				}
			}
			return modelList;
		}
        /// <summary>
        /// 分页查询，返回实体列表
        /// </summary>
        public List<ZalbeNo.Model.FIRE_PATROL_TASK> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // The names ORG_NAME and CITY_NAME reach the models because DataRowToModel copies them
            // when QueryPage's table includes them.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 分页查询，返回DataTable
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex is 1-based. With PageIndex 3 and PageSize 20, pageStart is 40 and the
            // query ends with "limit 40, 20", which returns rows 41 to 60. A PageIndex below 1
            // gives a negative offset.
            int pageStart = (PageIndex - 1) * PageSize;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.*, ");
            // Correlated subqueries add the organisation name and area name per task row; when no
            // matching row exists in those tables, the column is NULL.
            strSql.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME, ");
            strSql.Append("(SELECT a.AREA_NAME FROM TBL_SYS_AREA a WHERE a.AREA_CODE = t.CITY) CITY_NAME ");
            strSql.Append("FROM FIRE_PATROL_TASK t ");
            // Unlike GetList, this checks for null or empty without trimming, so whitespace-only
            // text would still add " where ".
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            // order is appended as raw SQL after ORDER BY. Without it, the limit applies to
            // whatever row order MySQL returns, so pages may not be stable.
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + pageStart.ToString() + ", " + PageSize.ToString());
            // Returns the table directly; QueryList and outside callers consume this same result.
            return ZalbeNo.Common.MySqlHelper.QueryTable(strSql.ToString());
        }
		#endregion  Method
	}
}
