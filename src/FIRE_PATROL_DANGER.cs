/*
 * Maps the FIRE_PATROL_DANGER MySQL table to and from the model class of the same name,
 * implementing IFIRE_PATROL_DANGER. Each method builds its SQL text in a StringBuilder and hands
 * it to the shared MySqlHelper. Caller values are bound as MySqlParameter objects, except filter
 * and order fragments, which are appended as raw SQL. Every read that yields models goes through
 * DataRowToModel, so each query feeding it must return all 26 columns that method reads.
 * Single-record lookups return null when nothing matches, write methods report success as one or
 * more affected rows, and addSql only prepares an insert for the caller to run.
 */
using System;
using System.Data;
using System.Text;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
using ZalbeNo.Model;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using ZalbeNo.Model.OA;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL
{
	/// <summary>
	/// 数据访问类:FIRE_PATROL_DANGER
	/// </summary>
	public class FIRE_PATROL_DANGER:IFIRE_PATROL_DANGER
	{
		public FIRE_PATROL_DANGER()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts matching rows rather than fetching them; MySqlHelper.Exists turns that count
			// into the boolean result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_PATROL_DANGER");
			strSql.Append(" where ID=@ID ");
				MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE_PATROL_DANGER model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_PATROL_DANGER(");
			// The column list and the values list below must stay in the same order. This insert
			// writes the U_* columns but not TASK_NAME or ING_PHOTO, so this method never sets
			// those two.
			strSql.Append("ID,ORG_ID,CITY,TYPE,TASK_ID,A_USERS_UID,A_USERS_NAME,SPOT_ID,POINT,ADDR,A_TIME,A_PHOTO,A_DES,STATE,U_USERS_UID,U_USERS_NAME,U_DES,U_PHOTO,U_TIME,PERSON_NAME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4)");
			strSql.Append(" values (");
			strSql.Append("@ID,@ORG_ID,@CITY,@TYPE,@TASK_ID,@A_USERS_UID,@A_USERS_NAME,@SPOT_ID,@POINT,@ADDR,@A_TIME,@A_PHOTO,@A_DES,@STATE,@U_USERS_UID,@U_USERS_NAME,@U_DES,@U_PHOTO,@U_TIME,@PERSON_NAME,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4)");
			// Parameters are matched to the SQL by name, but the value assignments below go by
			// array index, so adding a parameter here shifts every index after it.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,2),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@A_USERS_UID", MySqlDbType.VarChar,36),
					new MySqlParameter("@A_USERS_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@POINT", MySqlDbType.VarChar,60),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,200),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_PHOTO", MySqlDbType.VarChar,4000),
					new MySqlParameter("@A_DES", MySqlDbType.VarChar,2000),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@U_USERS_UID", MySqlDbType.VarChar,36),
					new MySqlParameter("@U_USERS_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_DES", MySqlDbType.VarChar,2000),
					new MySqlParameter("@U_PHOTO", MySqlDbType.VarChar,4000),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@PERSON_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.ORG_ID;
			parameters[2].Value = model.CITY;
			parameters[3].Value = model.TYPE;
			parameters[4].Value = model.TASK_ID;
			parameters[5].Value = model.A_USERS_UID;
			parameters[6].Value = model.A_USERS_NAME;
			parameters[7].Value = model.SPOT_ID;
			parameters[8].Value = model.POINT;
			parameters[9].Value = model.ADDR;
			parameters[10].Value = model.A_TIME;
			parameters[11].Value = model.A_PHOTO;
			parameters[12].Value = model.A_DES;
			parameters[13].Value = model.STATE;
			parameters[14].Value = model.U_USERS_UID;
			parameters[15].Value = model.U_USERS_NAME;
			parameters[16].Value = model.U_DES;
			parameters[17].Value = model.U_PHOTO;
			parameters[18].Value = model.U_TIME;
			parameters[19].Value = model.PERSON_NAME;
			parameters[20].Value = model.EXTENDCODE1;
			parameters[21].Value = model.EXTENDCODE2;
			parameters[22].Value = model.EXTENDCODE3;
			parameters[23].Value = model.EXTENDCODE4;

			// True only when the insert affected at least one row; nothing here catches an
			// exception from MySqlHelper, so any failure reaches the caller.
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
		public bool Update(ZalbeNo.Model.FIRE_PATROL_DANGER model)
		{
			StringBuilder strSql=new StringBuilder();
			// Replaces every listed column with the model's value, so callers should pass a fully
			// populated model, typically one loaded with GetModel and then edited. TASK_NAME and
			// ING_PHOTO are not in this list and keep their stored values.
			strSql.Append("update FIRE_PATROL_DANGER set ");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("CITY=@CITY,");
			strSql.Append("TYPE=@TYPE,");
			strSql.Append("TASK_ID=@TASK_ID,");
			strSql.Append("A_USERS_UID=@A_USERS_UID,");
			strSql.Append("A_USERS_NAME=@A_USERS_NAME,");
			strSql.Append("SPOT_ID=@SPOT_ID,");
			strSql.Append("POINT=@POINT,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("A_TIME=@A_TIME,");
			strSql.Append("A_PHOTO=@A_PHOTO,");
			strSql.Append("A_DES=@A_DES,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("U_USERS_UID=@U_USERS_UID,");
			strSql.Append("U_USERS_NAME=@U_USERS_NAME,");
			strSql.Append("U_DES=@U_DES,");
			strSql.Append("U_PHOTO=@U_PHOTO,");
			strSql.Append("U_TIME=@U_TIME,");
			strSql.Append("PERSON_NAME=@PERSON_NAME,");
			strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
			strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
			strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
			strSql.Append("EXTENDCODE4=@EXTENDCODE4");
			strSql.Append(" where ID=@ID ");
			// @ID comes last because it belongs to the WHERE clause; the assignments below
			// therefore bind model.ID at index 23.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,2),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@A_USERS_UID", MySqlDbType.VarChar,36),
					new MySqlParameter("@A_USERS_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@POINT", MySqlDbType.VarChar,60),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,200),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_PHOTO", MySqlDbType.VarChar,4000),
					new MySqlParameter("@A_DES", MySqlDbType.VarChar,2000),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@U_USERS_UID", MySqlDbType.VarChar,36),
					new MySqlParameter("@U_USERS_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_DES", MySqlDbType.VarChar,2000),
					new MySqlParameter("@U_PHOTO", MySqlDbType.VarChar,4000),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@PERSON_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.ORG_ID;
			parameters[1].Value = model.CITY;
			parameters[2].Value = model.TYPE;
			parameters[3].Value = model.TASK_ID;
			parameters[4].Value = model.A_USERS_UID;
			parameters[5].Value = model.A_USERS_NAME;
			parameters[6].Value = model.SPOT_ID;
			parameters[7].Value = model.POINT;
			parameters[8].Value = model.ADDR;
			parameters[9].Value = model.A_TIME;
			parameters[10].Value = model.A_PHOTO;
			parameters[11].Value = model.A_DES;
			parameters[12].Value = model.STATE;
			parameters[13].Value = model.U_USERS_UID;
			parameters[14].Value = model.U_USERS_NAME;
			parameters[15].Value = model.U_DES;
			parameters[16].Value = model.U_PHOTO;
			parameters[17].Value = model.U_TIME;
			parameters[18].Value = model.PERSON_NAME;
			parameters[19].Value = model.EXTENDCODE1;
			parameters[20].Value = model.EXTENDCODE2;
			parameters[21].Value = model.EXTENDCODE3;
			parameters[22].Value = model.EXTENDCODE4;
			parameters[23].Value = model.ID;

			// False means no row had the given ID, so callers can use it to detect a missing
			// record.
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
			
			// Removes the rows whose ID equals the argument; the result is false when none
			// matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_PATROL_DANGER ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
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
			// Turns a comma-separated ID string into one named parameter per item, so the IN list
			// is bound rather than spliced in as text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_PATROL_DANGER ");
			string[] ids = IDlist.Split(',');
			List<MySqlParameter> parameters = new List<MySqlParameter>();
			StringBuilder inList = new StringBuilder();
			for (int i = 0; i < ids.Length; i++)
			{
				// Names run @ID0, @ID1 and so on. For the input "a, 'b'" the loop yields the
				// values a and b and the clause where ID in (@ID0,@ID1).
				string name = "@ID" + i.ToString();
				if (i > 0)
				{
					inList.Append(",");
				}
				inList.Append(name);
				MySqlParameter parameter = new MySqlParameter(name, MySqlDbType.VarChar, 36);
				// Whitespace is trimmed first, then any surrounding single or double quotes, so
				// both quoted lists such as 'x','y' and bare lists are accepted.
				parameter.Value = ids[i].Trim().Trim('\'', '"');
				parameters.Add(parameter);
			}
			strSql.Append(" where ID in (" + inList.ToString() + ")  ");
			// True when at least one listed ID was deleted, even if other IDs had no row.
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
        /// 获取隐患单
        /// </summary>
        /// <param name="taskId">任务ID</param>
        /// <param name="spotId">地点ID</param>
        /// <param name="traId">排查项ID</param>
        public ZalbeNo.Model.FIRE_PATROL_DANGER getModelByTaskId(string taskId, string spotId, string traId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,ORG_ID,CITY,TYPE,TASK_ID,TASK_NAME,A_USERS_UID,A_USERS_NAME,SPOT_ID,POINT,ADDR,A_TIME,A_PHOTO,A_DES,STATE,U_USERS_UID,U_USERS_NAME,U_DES,ING_PHOTO,U_PHOTO,U_TIME,PERSON_NAME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4 from FIRE_PATROL_DANGER ");
            // Matches on task and spot, plus the EXTENDCODE3 column holding the value passed as
            // traId.
            strSql.Append(" where TASK_ID=@taskId and SPOT_ID=@spotId and EXTENDCODE3=@traId ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@taskId", MySqlDbType.VarChar,36),
                    new MySqlParameter("@spotId", MySqlDbType.VarChar,36),
                    new MySqlParameter("@traId", MySqlDbType.VarChar,36)};
            parameters[0].Value = taskId;
            parameters[1].Value = spotId;
            parameters[2].Value = traId;

            ZalbeNo.Model.FIRE_PATROL_DANGER model = new ZalbeNo.Model.FIRE_PATROL_DANGER();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // When several rows match, only the first returned row is used. The query has no ORDER
            // BY, so which row that is depends on MySQL.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                // Null means no matching record; callers must check for it before use.
                return null;
            }
        }


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.FIRE_PATROL_DANGER GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Selects the same 26 columns that DataRowToModel reads, so the mapping below finds
			// every column it indexes.
			strSql.Append("select ID,ORG_ID,CITY,TYPE,TASK_ID,TASK_NAME,A_USERS_UID,A_USERS_NAME,SPOT_ID,POINT,ADDR,A_TIME,A_PHOTO,A_DES,STATE,U_USERS_UID,U_USERS_NAME,U_DES,ING_PHOTO,U_PHOTO,U_TIME,PERSON_NAME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4 from FIRE_PATROL_DANGER ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE_PATROL_DANGER model=new ZalbeNo.Model.FIRE_PATROL_DANGER();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				// Null when the ID is not found; Exists gives the same answer without loading the
				// row.
				return null;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.FIRE_PATROL_DANGER DataRowToModel(DataRow row)
		{
            // Fills a new model column by column. A null row yields a model whose properties all
            // stay null.
            ZalbeNo.Model.FIRE_PATROL_DANGER model = new ZalbeNo.Model.FIRE_PATROL_DANGER();
			if (row != null)
			{
				// These null checks do not catch database NULLs. ADO.NET returns DBNull.Value for
				// them, and its ToString() gives an empty string, so NULL columns arrive on the
				// model as "". Indexing a column that is absent from the row throws, so the row
				// must contain every column read here.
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
				if(row["TYPE"]!=null)
				{
					model.TYPE=row["TYPE"].ToString();
				}
				if(row["TASK_ID"]!=null)
				{
					model.TASK_ID=row["TASK_ID"].ToString();
				}
                // TASK_NAME and ING_PHOTO are read here although Add and Update do not write them.
                // The table must still have these columns for the select lists above, and
                // QueryPage's t.*, to map without error.
                if (row["TASK_NAME"] != null)
				{
                    model.TASK_NAME = row["TASK_NAME"].ToString();
				}
				if(row["A_USERS_UID"]!=null)
				{
					model.A_USERS_UID=row["A_USERS_UID"].ToString();
				}
				if(row["A_USERS_NAME"]!=null)
				{
					model.A_USERS_NAME=row["A_USERS_NAME"].ToString();
				}
				if(row["SPOT_ID"]!=null)
				{
					model.SPOT_ID=row["SPOT_ID"].ToString();
				}
				if(row["POINT"]!=null)
				{
					model.POINT=row["POINT"].ToString();
				}
				if(row["ADDR"]!=null)
				{
					model.ADDR=row["ADDR"].ToString();
				}
				if(row["A_TIME"]!=null)
				{
					model.A_TIME=row["A_TIME"].ToString();
				}
				if(row["A_PHOTO"]!=null)
				{
					model.A_PHOTO=row["A_PHOTO"].ToString();
				}
				if(row["A_DES"]!=null)
				{
					model.A_DES=row["A_DES"].ToString();
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
				}
				if(row["U_USERS_UID"]!=null)
				{
					model.U_USERS_UID=row["U_USERS_UID"].ToString();
				}
				if(row["U_USERS_NAME"]!=null)
				{
					model.U_USERS_NAME=row["U_USERS_NAME"].ToString();
				}
				if(row["U_DES"]!=null)
				{
					model.U_DES=row["U_DES"].ToString();
				}
                if (row["ING_PHOTO"] != null)
                {
                    model.ING_PHOTO = row["ING_PHOTO"].ToString();
                }
				if(row["U_PHOTO"]!=null)
				{
					model.U_PHOTO=row["U_PHOTO"].ToString();
				}
				if(row["U_TIME"]!=null)
				{
					model.U_TIME=row["U_TIME"].ToString();
				}
				if(row["PERSON_NAME"]!=null)
				{
					model.PERSON_NAME=row["PERSON_NAME"].ToString();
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
			}
			// Always returns a model instance, never null, even when the row was null.
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is raw SQL placed after the where keyword. It must not be null because Trim
			// is called on it; empty or blank text returns the whole table.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ORG_ID,CITY,TYPE,TASK_ID,TASK_NAME,A_USERS_UID,A_USERS_NAME,SPOT_ID,POINT,ADDR,A_TIME,A_PHOTO,A_DES,STATE,U_USERS_UID,U_USERS_NAME,U_DES,ING_PHOTO,U_PHOTO,U_TIME,PERSON_NAME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4 ");
			strSql.Append(" FROM FIRE_PATROL_DANGER ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Returns the DataSet as MySqlHelper builds it, without mapping rows to models.
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Uses the same filter rules as GetList: raw SQL text, not null, and blank means no
			// filter.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM FIRE_PATROL_DANGER ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = MySqlHelper.GetSingle(strSql.ToString());
			// A null scalar from GetSingle is reported as zero.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				// MySQL returns COUNT as a 64-bit integer. Convert.ToInt32 narrows it and throws
				// OverflowException above Int32.MaxValue.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// DataTable转换为实体列表
		/// </summary>
		private List<ZalbeNo.Model.FIRE_PATROL_DANGER> DataTableToList(DataTable dt)
		{
			// An empty table gives an empty list, never null.
			List<ZalbeNo.Model.FIRE_PATROL_DANGER> modelList = new List<ZalbeNo.Model.FIRE_PATROL_DANGER>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				ZalbeNo.Model.FIRE_PATROL_DANGER model;
                // Each row is mapped through DataRowToModel, so rows with NULL columns produce
                // empty-string properties.
                foreach (DataRow dr in dt.Rows)
				{
					model = DataRowToModel(dr);
					modelList.Add(model);
				}
			}
			return modelList;
		}

        /// <summary>
        /// 分页获取列表
        /// </summary>
        public List<ZalbeNo.Model.FIRE_PATROL_DANGER> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Fetches one page through QueryPage and maps its rows. This relies on the table's t.*
            // including every column DataRowToModel reads.
            DataTable dt = QueryPage(PageIndex, PageSize, strwhere,order);
            return DataTableToList(dt);
        }
        /// <summary>
        /// 分页查询
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex is 1-based. PageIndex 3 with PageSize 20 gives SRecord 40 and the clause
            // limit 40, 20, which returns rows 41 to 60.
            int SRecord = (PageIndex - 1) * PageSize;//跳过条数
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* ");
            strSql.Append("FROM FIRE_PATROL_DANGER t ");
            // Unlike GetList, a null or empty filter is accepted here and the clause is simply
            // omitted.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            // Without an order, the contents of each page depend on MySQL's row order, which is
            // not guaranteed to be stable between calls.
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            // Uses MySQL's LIMIT offset, count form, with both numbers written into the SQL text.
            strSql.Append(" limit " + SRecord.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.QueryTable(strSql.ToString());
        }


        /// <summary>
        /// 修改状态
        /// </summary>
        public bool UpdateState(ZalbeNo.Model.FIRE_PATROL_DANGER model)
        {
            // Updates only STATE, the U_* rectification fields and ING_PHOTO of one row by ID,
            // leaving the discovery data untouched. It is the only write in this class that sets
            // ING_PHOTO.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_PATROL_DANGER set ");
            strSql.Append("STATE=@STATE,");
            strSql.Append("U_USERS_UID=@U_USERS_UID,");
            strSql.Append("U_USERS_NAME=@U_USERS_NAME,");
            strSql.Append("U_DES=@U_DES,");
            strSql.Append("ING_PHOTO=@ING_PHOTO,");
            strSql.Append("U_PHOTO=@U_PHOTO,");
            strSql.Append("U_TIME=@U_TIME");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@STATE", MySqlDbType.VarChar),
					new MySqlParameter("@U_USERS_UID", MySqlDbType.VarChar),
					new MySqlParameter("@U_USERS_NAME", MySqlDbType.VarChar),
					new MySqlParameter("@U_DES", MySqlDbType.VarChar),
                    new MySqlParameter("@ING_PHOTO", MySqlDbType.VarChar),
					new MySqlParameter("@U_PHOTO", MySqlDbType.VarChar),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = model.STATE;
            parameters[1].Value = model.U_USERS_UID;
            parameters[2].Value = model.U_USERS_NAME;
            parameters[3].Value = model.U_DES;
            parameters[4].Value = model.ING_PHOTO;
            parameters[5].Value = model.U_PHOTO;
            parameters[6].Value = model.U_TIME;
            // ID is bound last, matching its position in the where clause.
            parameters[7].Value = model.ID;

            // False when no row has the model's ID.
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
        /// 添加sql
        /// </summary>
        public CommonSql addSql(ZalbeNo.Model.FIRE_PATROL_DANGER dangerModel)
        {
            // Builds an insert like Add but returns the SQL and its parameters in a CommonSql
            // instead of executing them. Nothing is written until a caller runs it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into FIRE_PATROL_DANGER(");
            // Unlike Add, this writes TASK_NAME but leaves out the U_* rectification columns and
            // ING_PHOTO.
            strSql.Append("ID,ORG_ID,CITY,TYPE,TASK_ID,TASK_NAME,A_USERS_UID,A_USERS_NAME,SPOT_ID,POINT,ADDR,A_TIME,A_PHOTO,A_DES,STATE,PERSON_NAME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4)");
            strSql.Append(" values (");
            strSql.Append("@ID,@ORG_ID,@CITY,@TYPE,@TASK_ID,@TASK_NAME,@A_USERS_UID,@A_USERS_NAME,@SPOT_ID,@POINT,@ADDR,@A_TIME,@A_PHOTO,@A_DES,@STATE,@PERSON_NAME,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,2),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
                    new MySqlParameter("@TASK_NAME", MySqlDbType.VarChar),
					new MySqlParameter("@A_USERS_UID", MySqlDbType.VarChar,36),
					new MySqlParameter("@A_USERS_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@POINT", MySqlDbType.VarChar,60),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,200),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_PHOTO", MySqlDbType.VarChar,4000),
					new MySqlParameter("@A_DES", MySqlDbType.VarChar,2000),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@PERSON_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50)};
            // Indices follow this parameter array, where TASK_NAME at index 5 shifts every later
            // column by one compared with Add.
            parameters[0].Value = dangerModel.ID;
            parameters[1].Value = dangerModel.ORG_ID;
            parameters[2].Value = dangerModel.CITY;
            parameters[3].Value = dangerModel.TYPE;
            parameters[4].Value = dangerModel.TASK_ID;
            parameters[5].Value = dangerModel.TASK_NAME;
            parameters[6].Value = dangerModel.A_USERS_UID;
            parameters[7].Value = dangerModel.A_USERS_NAME;
            parameters[8].Value = dangerModel.SPOT_ID;
            parameters[9].Value = dangerModel.POINT;
            parameters[10].Value = dangerModel.ADDR;
            parameters[11].Value = dangerModel.A_TIME;
            parameters[12].Value = dangerModel.A_PHOTO;
            parameters[13].Value = dangerModel.A_DES;
            parameters[14].Value = dangerModel.STATE;
            parameters[15].Value = dangerModel.PERSON_NAME;
            parameters[16].Value = dangerModel.EXTENDCODE1;
            parameters[17].Value = dangerModel.EXTENDCODE2;
            parameters[18].Value = dangerModel.EXTENDCODE3;
            parameters[19].Value = dangerModel.EXTENDCODE4;

            // The returned object carries both the SQL text and the parameter array built above.
            CommonSql model = new CommonSql();
            model.sql = strSql.ToString();
            model.param = parameters;
            return model;
        }
		#endregion  BasicMethod
	}
}
