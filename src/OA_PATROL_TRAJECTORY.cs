/*
 * Reads and writes rows of the OA_PATROL_TRAJECTORY table in MySQL for the IOA_PATROL_TRAJECTORY
 * contract, with no state kept between calls. Each method builds SQL text, binds values through
 * MySqlParameter objects and passes both to the shared ZalbeNo.Common.MySqlHelper. Single-row
 * reads map the first result row into a ZalbeNo.Model.OA_PATROL_TRAJECTORY through DataRowToModel,
 * which GetModel and IFIDGetModel both reuse. Write methods report success as "at least one row
 * affected". The three methods after the regions run nothing themselves; they return SQL plus
 * parameters in a CommonSql for the caller to execute.
 */
namespace ZalbeNo.OracleDAL
{
	using System;
	using System.Text;
	using System.Data;
	using MySql.Data.MySqlClient;
	using ZalbeNo.IDAL;

	/// <summary>
	/// 数据访问类:OA_PATROL_TRAJECTORY
	/// </summary>
	public class OA_PATROL_TRAJECTORY:IOA_PATROL_TRAJECTORY
	{
		public OA_PATROL_TRAJECTORY()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// The query counts rows with the given ID; the helper's Exists turns that count into
			// the boolean result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OA_PATROL_TRAJECTORY");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return ZalbeNo.Common.MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA_PATROL_TRAJECTORY model)
		{
			// The column list and the placeholder list must stay in the same order and length, 17
			// entries each, or the insert fails or writes values into the wrong columns.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OA_PATROL_TRAJECTORY(");
			strSql.Append("ID,ORG_ID,TASK_ID,EMP_ID,EMP_NAME,SPOT_ID,POINT,ADDR,TIME,IS_DANGER,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,SPOT_NAME,A_PHOTO)");
			strSql.Append(" values (");
			strSql.Append("@ID,@ORG_ID,@TASK_ID,@EMP_ID,@EMP_NAME,@SPOT_ID,@POINT,@ADDR,@TIME,@IS_DANGER,@STATE,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@SPOT_NAME,@A_PHOTO)");
			// Placeholders bind by name, but the Value assignments below use array indexes, so a
			// parameter added or moved here needs the matching index changes below.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@POINT", MySqlDbType.VarChar,60),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,200),
					new MySqlParameter("@TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@IS_DANGER", MySqlDbType.VarChar,1),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_PHOTO", MySqlDbType.VarChar)};
			// Model properties are copied as they are; a null property is handed to the connector
			// unchanged.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.ORG_ID;
			parameters[2].Value = model.TASK_ID;
			parameters[3].Value = model.EMP_ID;
			parameters[4].Value = model.EMP_NAME;
			parameters[5].Value = model.SPOT_ID;
			parameters[6].Value = model.POINT;
			parameters[7].Value = model.ADDR;
			parameters[8].Value = model.TIME;
			parameters[9].Value = model.IS_DANGER;
			parameters[10].Value = model.STATE;
			parameters[11].Value = model.EXTENDCODE1;
			parameters[12].Value = model.EXTENDCODE2;
			parameters[13].Value = model.EXTENDCODE3;
			parameters[14].Value = model.EXTENDCODE4;
			parameters[15].Value = model.SPOT_NAME;
			parameters[16].Value = model.A_PHOTO;

			// Success means the insert reported one or more affected rows; anything else returns
			// false.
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
		public bool Update(ZalbeNo.Model.OA_PATROL_TRAJECTORY model)
		{
			// Rewrites every column except ID for the row whose ID matches model.ID, so any
			// property left unset on the model overwrites the stored value.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OA_PATROL_TRAJECTORY set ");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("TASK_ID=@TASK_ID,");
			strSql.Append("EMP_ID=@EMP_ID,");
			strSql.Append("EMP_NAME=@EMP_NAME,");
			strSql.Append("SPOT_ID=@SPOT_ID,");
			strSql.Append("POINT=@POINT,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("TIME=@TIME,");
			strSql.Append("IS_DANGER=@IS_DANGER,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
			strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
			strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
			strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
			strSql.Append("SPOT_NAME=@SPOT_NAME,");
			strSql.Append("A_PHOTO=@A_PHOTO");
			strSql.Append(" where ID=@ID ");
			// @ID is last in this array (index 16), unlike in Add where it is first; the
			// index-based assignments below depend on this order.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@POINT", MySqlDbType.VarChar,60),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,200),
					new MySqlParameter("@TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@IS_DANGER", MySqlDbType.VarChar,1),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_PHOTO", MySqlDbType.VarChar),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.ORG_ID;
			parameters[1].Value = model.TASK_ID;
			parameters[2].Value = model.EMP_ID;
			parameters[3].Value = model.EMP_NAME;
			parameters[4].Value = model.SPOT_ID;
			parameters[5].Value = model.POINT;
			parameters[6].Value = model.ADDR;
			parameters[7].Value = model.TIME;
			parameters[8].Value = model.IS_DANGER;
			parameters[9].Value = model.STATE;
			parameters[10].Value = model.EXTENDCODE1;
			parameters[11].Value = model.EXTENDCODE2;
			parameters[12].Value = model.EXTENDCODE3;
			parameters[13].Value = model.EXTENDCODE4;
			parameters[14].Value = model.SPOT_NAME;
			parameters[15].Value = model.A_PHOTO;
			parameters[16].Value = model.ID;

			// Returns false when no row has model.ID, so callers can tell "not found" apart from a
			// successful update.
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
			
			// Removes at most the rows whose ID equals the argument; false means nothing matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_PATROL_TRAJECTORY ");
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
			// Accepts a comma-separated ID list and turns each entry into its own named parameter
			// instead of placing the values in the SQL text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_PATROL_TRAJECTORY ");
			// A null IDlist throws here. An empty string still yields one entry, so the statement
			// becomes "where ID in (@ID0)" with an empty-string value.
			string[] ids = IDlist.Split(',');
			MySqlParameter[] parameters = new MySqlParameter[ids.Length];
			StringBuilder names = new StringBuilder();
			for (int i = 0; i < ids.Length; i++)
			{
				// Each entry is trimmed and loses one pair of surrounding single quotes. For
				// example "'a1', b2" gives the values a1 and b2. A lone "'" is kept as it is
				// because the length check needs two or more characters.
				string id = ids[i].Trim();
				if (id.Length > 1 && id.StartsWith("'") && id.EndsWith("'"))
				{
					id = id.Substring(1, id.Length - 2);
				}
				// Builds the name list "@ID0,@ID1,..."; the comma goes before every name except
				// the first so that no trailing comma is left.
				if (i > 0)
				{
					names.Append(",");
				}
				names.Append("@ID" + i);
				parameters[i] = new MySqlParameter("@ID" + i, MySqlDbType.VarChar, 36);
				parameters[i].Value = id;
			}
			// Only the generated parameter names enter the SQL text; the ID values themselves
			// travel as parameters.
			strSql.Append(" where ID in (" + names.ToString() + ")  ");
			// Returns true if any listed ID was deleted, even when some of the others matched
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
		public ZalbeNo.Model.OA_PATROL_TRAJECTORY GetModel(string ID)
		{
			
			// Selects the same 17 columns that DataRowToModel reads by name; a column dropped from
			// this list makes that method throw.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ORG_ID,TASK_ID,EMP_ID,EMP_NAME,SPOT_ID,POINT,ADDR,TIME,IS_DANGER,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,SPOT_NAME,A_PHOTO from OA_PATROL_TRAJECTORY ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.OA_PATROL_TRAJECTORY model=new ZalbeNo.Model.OA_PATROL_TRAJECTORY();
			DataSet ds=ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(),parameters);
			// Returns null rather than an empty model when no row matches, so callers must check
			// for null.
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
		public ZalbeNo.Model.OA_PATROL_TRAJECTORY  DataRowToModel(DataRow row)
		{
			// Always returns a model object; a null row gives one with all properties at their
			// defaults.
			ZalbeNo.Model.OA_PATROL_TRAJECTORY model=new ZalbeNo.Model.OA_PATROL_TRAJECTORY();
			if (row != null)
			{
				// The DataRow indexer throws if the column is missing from the table. A database
				// NULL arrives as DBNull, whose ToString() is an empty string, so NULL columns
				// come out as "".
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["TASK_ID"]!=null)
				{
					model.TASK_ID=row["TASK_ID"].ToString();
				}
				if(row["EMP_ID"]!=null)
				{
					model.EMP_ID=row["EMP_ID"].ToString();
				}
				if(row["EMP_NAME"]!=null)
				{
					model.EMP_NAME=row["EMP_NAME"].ToString();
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
				if(row["TIME"]!=null)
				{
					model.TIME=row["TIME"].ToString();
				}
				if(row["IS_DANGER"]!=null)
				{
					model.IS_DANGER=row["IS_DANGER"].ToString();
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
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
				if(row["SPOT_NAME"]!=null)
				{
					model.SPOT_NAME=row["SPOT_NAME"].ToString();
				}
				if(row["A_PHOTO"]!=null)
				{
					model.A_PHOTO=row["A_PHOTO"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Joins to oa_patrol_spot on SPOT_ID, so trajectory rows whose SPOT_ID has no matching
			// spot are left out of the result. Columns that could clash with the joined table
			// carry the "a." prefix.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select a.ID,a.ORG_ID,TASK_ID,EMP_ID,EMP_NAME,SPOT_ID,a.POINT,a.ADDR,TIME,IS_DANGER,a.STATE,a.EXTENDCODE1,a.EXTENDCODE2,a.EXTENDCODE3,a.EXTENDCODE4,SPOT_NAME,A_PHOTO ");
			strSql.Append(" FROM OA_PATROL_TRAJECTORY a INNER JOIN  oa_patrol_spot b ON a.SPOT_ID=b.ID ");
			// strWhere is added after " where " exactly as given, so it may name columns of either
			// table through the a and b aliases. A blank string lists every joined row, and a null
			// string throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts over this table alone, without the join used by GetList, so a strWhere that
			// refers to alias a or b is not valid here, and the count can differ from GetList's
			// row count for the same filter.
			strSql.Append("select count(1) FROM OA_PATROL_TRAJECTORY ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = ZalbeNo.Common.MySqlHelper.GetSingle(strSql.ToString());
			// A null scalar from the helper becomes 0; otherwise the count is converted to int.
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
		/// 更新一条数据
		/// </summary>
		public bool UpdateByTaskIdAndSpotNo(ZalbeNo.Model.OA_PATROL_TRAJECTORY model)
		{
			// Updates only TIME, IS_DANGER, STATE and A_PHOTO on rows selected by TASK_ID together
			// with EXTENDCODE1, and leaves the other columns as they are.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OA_PATROL_TRAJECTORY set ");
			strSql.Append("TIME=@TIME,");
			strSql.Append("IS_DANGER=@IS_DANGER,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("A_PHOTO=@A_PHOTO");
			// Nothing here limits the match to one row, so every row of the task with that
			// EXTENDCODE1 value is updated.
			strSql.Append(" where TASK_ID=@TASK_ID AND EXTENDCODE1=@EXTENDCODE1 ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@TIME", MySqlDbType.VarChar),
					new MySqlParameter("@IS_DANGER", MySqlDbType.VarChar),
					new MySqlParameter("@STATE", MySqlDbType.VarChar),
					new MySqlParameter("@A_PHOTO", MySqlDbType.VarChar),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar)};
			parameters[0].Value = model.TIME;
			parameters[1].Value = model.IS_DANGER;
			parameters[2].Value = model.STATE;
			parameters[3].Value = model.A_PHOTO;
			parameters[4].Value = model.TASK_ID;
			parameters[5].Value = model.EXTENDCODE1;

			// True if one or more rows matched the task and EXTENDCODE1 pair.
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
		public bool UpdateByTaskIdAndSpotId(ZalbeNo.Model.OA_PATROL_TRAJECTORY model)
		{
			// Same four-column update as UpdateByTaskIdAndSpotNo, but rows are selected by TASK_ID
			// and SPOT_ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OA_PATROL_TRAJECTORY set ");
			strSql.Append("TIME=@TIME,");
			strSql.Append("IS_DANGER=@IS_DANGER,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("A_PHOTO=@A_PHOTO");
			strSql.Append(" where TASK_ID=@TASK_ID AND SPOT_ID=@SPOT_ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@TIME", MySqlDbType.VarChar),
					new MySqlParameter("@IS_DANGER", MySqlDbType.VarChar),
					new MySqlParameter("@STATE", MySqlDbType.VarChar),
					new MySqlParameter("@A_PHOTO", MySqlDbType.VarChar),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
					new MySqlParameter("@SPOT_ID", MySqlDbType.VarChar)};
			parameters[0].Value = model.TIME;
			parameters[1].Value = model.IS_DANGER;
			parameters[2].Value = model.STATE;
			parameters[3].Value = model.A_PHOTO;
			parameters[4].Value = model.TASK_ID;
			parameters[5].Value = model.SPOT_ID;

			// True when at least one row of that task and spot was updated.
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
		/// 获取任务的到岗数量和未到岗数量
		/// </summary>
		public DataTable GetTraCountState(string taskId)
		{
			// Returns one row with three counts for the task, each from its own subquery against
			// the single-row dual table: WXX counts rows with state '0', YXX rows with state '1',
			// and YYH rows with IS_DANGER '1'. count(state) leaves out rows whose state is NULL,
			// including in the YYH subquery.
			string strSql = "select " +
			" (select count(state) from oa_patrol_trajectory where task_id = @TASK_ID and state = '0') as WXX," +
			" (select count(state) from oa_patrol_trajectory where task_id = @TASK_ID and state = '1') as YXX," +
			" (select count(state) from oa_patrol_trajectory where task_id = @TASK_ID and IS_DANGER = '1') as YYH" +
			" from dual";
			// One @TASK_ID parameter serves all three subqueries because they share the name.
			MySqlParameter[] parameters = {
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar)	};
			parameters[0].Value = taskId;
			return ZalbeNo.Common.MySqlHelper.Query(strSql, parameters).Tables[0];
		}
		/// <summary>
		/// 根据EXTENDCODE1查询
		/// </summary>
		public ZalbeNo.Model.OA_PATROL_TRAJECTORY IFIDGetModel(string TASK_ID,string IFID)
		{
			
			// Looks up a row by TASK_ID and EXTENDCODE1 instead of by ID, using the same column
			// list that DataRowToModel expects.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ORG_ID,TASK_ID,EMP_ID,EMP_NAME,SPOT_ID,POINT,ADDR,TIME,IS_DANGER,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,SPOT_NAME,A_PHOTO from OA_PATROL_TRAJECTORY ");
			strSql.Append(" where TASK_ID=@TASK_ID AND EXTENDCODE1=@IFID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
					new MySqlParameter("@IFID", MySqlDbType.VarChar)	};
			parameters[0].Value = TASK_ID;
			parameters[1].Value = IFID;

			ZalbeNo.Model.OA_PATROL_TRAJECTORY model=new ZalbeNo.Model.OA_PATROL_TRAJECTORY();
			DataSet ds=ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(),parameters);
			// If several rows match, the first one returned is used. Without an ORDER BY the
			// database does not fix which row that is. No match gives null.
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
		/// 获取任务的巡逻轨迹
		/// </summary>
		public DataTable GetTraList(string taskId)
		{
			// Returns every column of every trajectory row for the task as the helper's first
			// table, with no ordering applied.
			string strSql = "select * from oa_patrol_trajectory where task_id = @TASK_ID ";
			MySqlParameter[] parameters = {
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar)	};
			parameters[0].Value = taskId;
			return ZalbeNo.Common.MySqlHelper.Query(strSql, parameters).Tables[0];
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool UpdateByIdYToState(string Id, string personName)
		{
			// Writes personName into EXTENDCODE2 for the row with the given ID; no other column
			// changes.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update OA_PATROL_TRAJECTORY set ");
			strSql.Append("EXTENDCODE2=@EXTENDCODE2");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
			parameters[0].Value = personName;
			parameters[1].Value = Id;

			// False means no row had that ID.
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




		#endregion  ExtensionMethod


        /// <summary>
        /// Builds the same insert as Add, but nothing is sent to the database here. The statement
        /// and its parameters are returned in a CommonSql for the caller to run.
        /// </summary>
        public ZalbeNo.Model.OA.CommonSql getInsertTrajectorySql(ZalbeNo.Model.OA_PATROL_TRAJECTORY model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_PATROL_TRAJECTORY(");
            strSql.Append("ID,ORG_ID,TASK_ID,EMP_ID,EMP_NAME,SPOT_ID,POINT,ADDR,TIME,IS_DANGER,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,SPOT_NAME,A_PHOTO)");
            strSql.Append(" values (");
            strSql.Append("@ID,@ORG_ID,@TASK_ID,@EMP_ID,@EMP_NAME,@SPOT_ID,@POINT,@ADDR,@TIME,@IS_DANGER,@STATE,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@SPOT_NAME,@A_PHOTO)");
            // This parameter list and its index-based assignments copy Add's; a change to the
            // table's columns must be made in both places.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@POINT", MySqlDbType.VarChar,60),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,200),
					new MySqlParameter("@TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@IS_DANGER", MySqlDbType.VarChar,1),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_PHOTO", MySqlDbType.VarChar)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.ORG_ID;
            parameters[2].Value = model.TASK_ID;
            parameters[3].Value = model.EMP_ID;
            parameters[4].Value = model.EMP_NAME;
            parameters[5].Value = model.SPOT_ID;
            parameters[6].Value = model.POINT;
            parameters[7].Value = model.ADDR;
            parameters[8].Value = model.TIME;
            parameters[9].Value = model.IS_DANGER;
            parameters[10].Value = model.STATE;
            parameters[11].Value = model.EXTENDCODE1;
            parameters[12].Value = model.EXTENDCODE2;
            parameters[13].Value = model.EXTENDCODE3;
            parameters[14].Value = model.EXTENDCODE4;
            parameters[15].Value = model.SPOT_NAME;
            parameters[16].Value = model.A_PHOTO;

            // The returned sql and param belong together; the statement is usable only with this
            // exact parameter array.
            ZalbeNo.Model.OA.CommonSql items = new ZalbeNo.Model.OA.CommonSql();
            items.sql = strSql.ToString();
            items.param = parameters;
            return items;
        }

        /// <summary>
        /// Prepares a delete of all trajectory rows for a comma-separated list of task IDs and
        /// returns it unexecuted.
        /// </summary>
        public ZalbeNo.Model.OA.CommonSql getDelTraSql(string strWhereTaskIDS)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_PATROL_TRAJECTORY ");
            // Each task ID is trimmed but keeps any quotes, unlike DeleteList. For example "t1,
            // t2" yields "where TASK_ID in (@TASK_IDS0,@TASK_IDS1 )" with the values t1 and t2.
            string[] taskIds = strWhereTaskIDS.Split(',');
            MySqlParameter[] parameters = new MySqlParameter[taskIds.Length];
            StringBuilder names = new StringBuilder();
            for (int i = 0; i < taskIds.Length; i++)
            {
                // The comma is placed before every name after the first, so the IN list has no
                // trailing comma.
                if (i > 0)
                {
                    names.Append(",");
                }
                names.Append("@TASK_IDS" + i);
                parameters[i] = new MySqlParameter("@TASK_IDS" + i, MySqlDbType.VarChar);
                parameters[i].Value = taskIds[i].Trim();
            }
            strSql.Append(" where TASK_ID in (" + names.ToString() + " )");

            ZalbeNo.Model.OA.CommonSql items = new ZalbeNo.Model.OA.CommonSql();
            items.sql = strSql.ToString();
            items.param = parameters;
            return items;
        }

        /// <summary>
        /// Prepares, without running it, a delete of every trajectory row belonging to a single
        /// task.
        /// </summary>
        public ZalbeNo.Model.OA.CommonSql getDelTraByTaskSql(string taskid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_PATROL_TRAJECTORY ");
            strSql.Append(" where TASK_ID=@TASK_ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = taskid;


            // The caller receives the SQL and its single parameter and decides when and how to
            // execute them.
            ZalbeNo.Model.OA.CommonSql items = new ZalbeNo.Model.OA.CommonSql();
            items.sql = strSql.ToString();
            items.param = parameters;
            return items;
        }
        
	}
}
