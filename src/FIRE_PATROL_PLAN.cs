/*
 * Maps rows of the FIRE_PATROL_PLAN table to and from the FIRE_PATROL_PLAN model through the
 * static helpers of ZalbeNo.Common.MySqlHelper. The write methods (Add, Update, Delete,
 * DeleteList) bind values as named parameters and report success when the helper reports more than
 * zero affected rows. The read methods build a select, then either return the raw DataSet or
 * DataTable or turn rows into models through DataRowToModel. QueryPage is the only query that also
 * joins in display names, and QueryList feeds its table through DataTableToList. The class keeps
 * no fields, so calls share no state and can come in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
namespace ZalbeNo.OracleDAL
{
	/// <summary>
	/// 数据访问类:FIRE_PATROL_PLAN
	/// </summary>
	public class FIRE_PATROL_PLAN:IFIRE_PATROL_PLAN
	{
		/// <summary>
		/// Holds no state; every method builds its own SQL text and parameter array on each call.
		/// </summary>
		public FIRE_PATROL_PLAN()
		{}

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts rows whose ID matches; the helper turns that count into the returned bool.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_PATROL_PLAN");
			strSql.Append(" where ID=@ID ");
			// The size 36 matches the ORG_ID and ID sizes used by every other statement in this
			// class.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return ZalbeNo.Common.MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE_PATROL_PLAN model)
		{
			// Column list and values list must stay in the same order, because each column takes
			// the placeholder in the same position.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_PATROL_PLAN(");
			strSql.Append("ID,ORG_ID,CITY,NAME,CYCLE,WORK_DAY,S_TIME,E_TIME,USERS_UID,USERS_NAME,SPOTS,STATE,SPOT_IDS,SPOT_NAMES,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4)");
			strSql.Append(" values (");
			strSql.Append("@ID,@ORG_ID,@CITY,@NAME,@CYCLE,@WORK_DAY,@S_TIME,@E_TIME,@USERS_UID,@USERS_NAME,@SPOTS,@STATE,@SPOT_IDS,@SPOT_NAMES,@A_PER,@A_TIME,@U_PER,@U_TIME,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4)");
			// Each parameter's index here is the index used below to set its value, so adding or
			// moving a column means changing the SQL, this array and the assignments together.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@CYCLE", MySqlDbType.VarChar,1),
					new MySqlParameter("@WORK_DAY", MySqlDbType.VarChar,20),
					new MySqlParameter("@S_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@E_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar,360),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar,500),
					new MySqlParameter("@SPOTS", MySqlDbType.Text),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@SPOT_IDS", MySqlDbType.Text),
					new MySqlParameter("@SPOT_NAMES", MySqlDbType.Text),
					new MySqlParameter("@A_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,4000),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50)};
			// Every column, including the audit fields A_PER, A_TIME, U_PER and U_TIME, is written
			// as the caller set it on the model; nothing is filled in here.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.ORG_ID;
			parameters[2].Value = model.CITY;
			parameters[3].Value = model.NAME;
			parameters[4].Value = model.CYCLE;
			parameters[5].Value = model.WORK_DAY;
			parameters[6].Value = model.S_TIME;
			parameters[7].Value = model.E_TIME;
			parameters[8].Value = model.USERS_UID;
			parameters[9].Value = model.USERS_NAME;
			parameters[10].Value = model.SPOTS;
			parameters[11].Value = model.STATE;
			parameters[12].Value = model.SPOT_IDS;
			parameters[13].Value = model.SPOT_NAMES;
			parameters[14].Value = model.A_PER;
			parameters[15].Value = model.A_TIME;
			parameters[16].Value = model.U_PER;
			parameters[17].Value = model.U_TIME;
			parameters[18].Value = model.EXTENDCODE1;
			parameters[19].Value = model.EXTENDCODE2;
			parameters[20].Value = model.EXTENDCODE3;
			parameters[21].Value = model.EXTENDCODE4;

			// A single-row insert, so rows is expected to be 1 on success, and anything not above
			// zero gives false.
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
		/// 更新一条数据
		/// </summary>
		public bool Update(ZalbeNo.Model.FIRE_PATROL_PLAN model)
		{
			// Rewrites every column but ID, so any model field left unset overwrites the stored
			// value.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update FIRE_PATROL_PLAN set ");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("CITY=@CITY,");
			strSql.Append("NAME=@NAME,");
			strSql.Append("CYCLE=@CYCLE,");
			strSql.Append("WORK_DAY=@WORK_DAY,");
			strSql.Append("S_TIME=@S_TIME,");
			strSql.Append("E_TIME=@E_TIME,");
			strSql.Append("USERS_UID=@USERS_UID,");
			strSql.Append("USERS_NAME=@USERS_NAME,");
			strSql.Append("SPOTS=@SPOTS,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("SPOT_IDS=@SPOT_IDS,");
			strSql.Append("SPOT_NAMES=@SPOT_NAMES,");
			strSql.Append("A_PER=@A_PER,");
			strSql.Append("A_TIME=@A_TIME,");
			strSql.Append("U_PER=@U_PER,");
			strSql.Append("U_TIME=@U_TIME,");
			strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
			strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
			strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
			strSql.Append("EXTENDCODE4=@EXTENDCODE4");
			strSql.Append(" where ID=@ID ");
			// ID comes last here, unlike in Add, because it binds the WHERE clause; its value goes
			// at index 21.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@CYCLE", MySqlDbType.VarChar,1),
					new MySqlParameter("@WORK_DAY", MySqlDbType.VarChar,20),
					new MySqlParameter("@S_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@E_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar,360),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar,500),
					new MySqlParameter("@SPOTS", MySqlDbType.Text),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@SPOT_IDS", MySqlDbType.Text),
					new MySqlParameter("@SPOT_NAMES", MySqlDbType.Text),
					new MySqlParameter("@A_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,4000),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			// Indices are shifted by one from Add because ID moved to the end: ORG_ID is 0 here,
			// not 1.
			parameters[0].Value = model.ORG_ID;
			parameters[1].Value = model.CITY;
			parameters[2].Value = model.NAME;
			parameters[3].Value = model.CYCLE;
			parameters[4].Value = model.WORK_DAY;
			parameters[5].Value = model.S_TIME;
			parameters[6].Value = model.E_TIME;
			parameters[7].Value = model.USERS_UID;
			parameters[8].Value = model.USERS_NAME;
			parameters[9].Value = model.SPOTS;
			parameters[10].Value = model.STATE;
			parameters[11].Value = model.SPOT_IDS;
			parameters[12].Value = model.SPOT_NAMES;
			parameters[13].Value = model.A_PER;
			parameters[14].Value = model.A_TIME;
			parameters[15].Value = model.U_PER;
			parameters[16].Value = model.U_TIME;
			parameters[17].Value = model.EXTENDCODE1;
			parameters[18].Value = model.EXTENDCODE2;
			parameters[19].Value = model.EXTENDCODE3;
			parameters[20].Value = model.EXTENDCODE4;
			parameters[21].Value = model.ID;

			// Returns false when the helper reports no affected row, for example when no row has
			// model.ID.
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(string ID)
		{
			
			// Removes at most the rows whose ID equals the argument.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_PATROL_PLAN ");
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
			// Bulk delete by a list of IDs held in one string.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_PATROL_PLAN ");
			MySqlParameter[] parameters;
			// BuildInClause returns the placeholder text that goes inside the parentheses and,
			// through the out argument, the matching parameters, so the SQL and the array come
			// from the same call.
			strSql.Append(" where ID in (" + ZalbeNo.Common.MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
			// True when at least one listed ID was deleted, even if others were not found.
			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
		public ZalbeNo.Model.FIRE_PATROL_PLAN GetModel(string ID)
		{
			
			// Selects the same columns DataRowToModel reads, but not ORG_NAME or CITY_NAME, so
			// those stay unset on the returned model.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ORG_ID,CITY,NAME,CYCLE,WORK_DAY,S_TIME,E_TIME,USERS_UID,USERS_NAME,SPOTS,STATE,SPOT_IDS,SPOT_NAMES,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4 from FIRE_PATROL_PLAN ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE_PATROL_PLAN model=new ZalbeNo.Model.FIRE_PATROL_PLAN();
			// The helper's first table holds the result; only its first row is used.
			DataSet ds=ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				// A missing ID gives null rather than an empty model, so callers must check for
				// null.
				return null;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.FIRE_PATROL_PLAN DataRowToModel(DataRow row)
		{
			// Shared by GetModel and DataTableToList; a null row yields a model with default
			// property values.
			ZalbeNo.Model.FIRE_PATROL_PLAN model=new ZalbeNo.Model.FIRE_PATROL_PLAN();
			if (row != null)
			{
				// The indexer throws if a column is absent, so every column read without a
				// Contains check must be in the select. A database NULL comes back as DBNull,
				// which passes this check and becomes an empty string through ToString.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["CITY"]!=null)
				{
					model.CITY=row["CITY"].ToString();
				}
				if(row["NAME"]!=null)
				{
					model.NAME=row["NAME"].ToString();
				}
				if(row["CYCLE"]!=null)
				{
					model.CYCLE=row["CYCLE"].ToString();
				}
				if(row["WORK_DAY"]!=null)
				{
					model.WORK_DAY=row["WORK_DAY"].ToString();
				}
				if(row["S_TIME"]!=null)
				{
					model.S_TIME=row["S_TIME"].ToString();
				}
				if(row["E_TIME"]!=null)
				{
					model.E_TIME=row["E_TIME"].ToString();
				}
				if(row["USERS_UID"]!=null)
				{
					model.USERS_UID=row["USERS_UID"].ToString();
				}
				if(row["USERS_NAME"]!=null)
				{
					model.USERS_NAME=row["USERS_NAME"].ToString();
				}
				if(row["SPOTS"]!=null)
				{
					model.SPOTS=row["SPOTS"].ToString();
				}
                if (row["SPOT_IDS"] != null)
                {
                    model.SPOT_IDS = row["SPOT_IDS"].ToString();
                }
                if (row["SPOT_NAMES"] != null)
                {
                    model.SPOT_NAMES = row["SPOT_NAMES"].ToString();
                }
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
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
                // ORG_NAME and CITY_NAME exist only in QueryPage results, so they are read only
                // when the table has them; GetModel and GetList rows skip them.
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
			// Returns the raw DataSet without mapping to models.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ORG_ID,CITY,NAME,CYCLE,WORK_DAY,S_TIME,E_TIME,USERS_UID,USERS_NAME,SPOTS,STATE,SPOT_IDS,SPOT_NAMES,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4 ");
			strSql.Append(" FROM FIRE_PATROL_PLAN ");
			// strWhere is appended as given after "where", so it must be a complete SQL condition
			// and must not be null, since Trim is called on it; an empty or blank value selects
			// all rows.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Called without parameters, so any values in strWhere must already be written into
			// the text.
			return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString());
		}


        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Takes the same kind of condition text as GetList, so with an equal strWhere the
            // count matches the number of rows GetList returns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM FIRE_PATROL_PLAN ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null result from the helper gives 0; otherwise the count is converted to int.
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
        /// 得到巡逻任务分页列表集合
        /// </summary>
        private List<ZalbeNo.Model.FIRE_PATROL_PLAN> DataTableToList(DataTable dt)
        {
            // Keeps the table's row order, so the ORDER BY given to QueryPage carries through to
            // the list.
            List<ZalbeNo.Model.FIRE_PATROL_PLAN> modelList = new List<ZalbeNo.Model.FIRE_PATROL_PLAN>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    modelList.Add(DataRowToModel(row));
                }
            }
            return modelList;
        }

        /// <summary>
        /// 查询获取巡逻任务
        /// </summary>
        public List<ZalbeNo.Model.FIRE_PATROL_PLAN> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Same paging and filter rules as QueryPage, with each row mapped to a model that also
            // has ORG_NAME and CITY_NAME.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 巡逻任务分页查询
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex counts from 1. With PageIndex 3 and PageSize 20, Start is (3-1)*20 = 40,
            // so the query asks for "limit 40, 20", rows 41 to 60; PageIndex 1 gives Start 0.
            int Start = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();

            // The t alias lets strwhere and order refer to plan columns as t.NAME and so on.
            strSql.Append("SELECT t.*, ");
            // Each correlated subquery adds one display column per plan row; a plan with no
            // matching FIRE_ORG or TBL_SYS_AREA row gets NULL there, which DataRowToModel turns
            // into an empty string.
            strSql.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME, ");
            strSql.Append("(SELECT a.AREA_NAME FROM TBL_SYS_AREA a WHERE a.AREA_CODE = t.CITY) CITY_NAME ");
            strSql.Append("FROM FIRE_PATROL_PLAN t ");

            // Unlike GetList, null or empty filter text is skipped here rather than calling Trim,
            // so a null strwhere is accepted.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            // order is appended after "ORDER BY" as is, for example "t.A_TIME desc"; with none
            // given, the rows in each page follow whatever order the database returns.
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            // MySQL's "limit offset, count" form: Start rows are skipped, then at most PageSize
            // rows are returned.
            strSql.Append(" limit " + Start.ToString() + ", " + PageSize.ToString());
            return ZalbeNo.Common.MySqlHelper.QueryTable(strSql.ToString());
        }
		#endregion  BasicMethod
	}
}
