/*
 * Reads and writes rows of the OA_EXERCISE_RECORD table on MySQL through the shared MySqlHelper,
 * mapping them to and from the OA_EXERCISE_RECORD model. Single-row writes bind model fields to
 * named parameters, and each reports success as "at least one row affected". Reads either return a
 * model built by DataRowToModel or hand back a raw DataSet or DataTable. Bulk deletes turn a
 * comma-separated ID list into numbered parameters through BuildIdListParameters. GetList and
 * GetRecordCount instead append the caller's filter text to the SQL. The class holds no state, so
 * each call builds its own SQL and parameters and the methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using RoadFlow.Utility;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Common;
using ZalbeNo.Model.OA;

namespace ZalbeNo.OracleDAL.OA
{
	/// <summary>
	/// 数据访问类:OA_EXERCISE_RECORD
	/// </summary>
	public class OA_EXERCISE_RECORD:IOA_EXERCISE_RECORD
	{
		public OA_EXERCISE_RECORD()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts rows with the given ID and lets MySqlHelper.Exists turn that count into the
			// boolean.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OA_EXERCISE_RECORD");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			return ZalbeNo.Common.MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA.OA_EXERCISE_RECORD model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OA_EXERCISE_RECORD(");
            // The column list and the VALUES list below must stay in the same order. Each
            // placeholder is matched to a parameter by name, so the parameter array may use a
            // different order.
            strSql.Append("ID,TASK_ID,USERS_UID,TIME_TYPE,USERS_NAME,RFID,REPORT_TIME,ORG_ID,ORG_NAME,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,STATE,PHOTO)");
			strSql.Append(" values (");
			strSql.Append("@ID,@TASK_ID,@USERS_UID,@TIME_TYPE,@USERS_NAME,@RFID,@REPORT_TIME,@ORG_ID,@ORG_NAME,@REMARKS,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@STATE,@PHOTO)");
			// The array order is not the column order: TIME_TYPE and PHOTO come last here. The
			// index-based assignments below must follow this array, not the SQL text.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar),
					new MySqlParameter("@RFID", MySqlDbType.VarChar),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
                    new MySqlParameter("@TIME_TYPE", MySqlDbType.VarChar,6),
                    new MySqlParameter("@PHOTO", MySqlDbType.VarChar,2000)};

			parameters[0].Value = model.ID;
			parameters[1].Value = model.TASK_ID;
			parameters[2].Value = model.USERS_UID;
			parameters[3].Value = model.USERS_NAME;
			parameters[4].Value = model.RFID;
			parameters[5].Value = model.REPORT_TIME;
			parameters[6].Value = model.ORG_ID;
			parameters[7].Value = model.ORG_NAME;
			parameters[8].Value = model.REMARKS;
			parameters[9].Value = model.EXTEND1;
			parameters[10].Value = model.EXTEND2;
			parameters[11].Value = model.EXTEND3;
			parameters[12].Value = model.EXTEND4;
			parameters[13].Value = model.EXTEND5;
			parameters[14].Value = model.EXTEND6;
			parameters[15].Value = model.STATE;
            // Index 16 is @TIME_TYPE and 17 is @PHOTO, as declared above. Moving either
            // declaration means renumbering these lines.
            parameters[16].Value = model.TIME_TYPE;
            parameters[17].Value = model.PHOTO;

			// Any affected row counts as success. Zero rows gives false instead of an exception; a
			// failure inside ExecuteSql is not caught here.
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
		public bool Update(ZalbeNo.Model.OA.OA_EXERCISE_RECORD model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except ID is overwritten from the model, so a field left unset on the
			// model replaces the stored value.
			strSql.Append("update OA_EXERCISE_RECORD set ");
			strSql.Append("TASK_ID=@TASK_ID,");
			strSql.Append("USERS_UID=@USERS_UID,");
			strSql.Append("USERS_NAME=@USERS_NAME,");
			strSql.Append("RFID=@RFID,");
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
			strSql.Append("STATE=@STATE,");
            strSql.Append("PHOTO=@PHOTO,");
            strSql.Append("TIME_TYPE=@TIME_TYPE");
			// ID only selects the row; it is bound last, as parameters[17].
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar),
					new MySqlParameter("@RFID", MySqlDbType.VarChar),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
                    new MySqlParameter("@PHOTO", MySqlDbType.VarChar,2000),
                    new MySqlParameter("@TIME_TYPE", MySqlDbType.VarChar,6),
                    new MySqlParameter("@ID", MySqlDbType.VarChar)
                    };

			parameters[0].Value = model.TASK_ID;
			parameters[1].Value = model.USERS_UID;
			parameters[2].Value = model.USERS_NAME;
			parameters[3].Value = model.RFID;
			parameters[4].Value = model.REPORT_TIME;
			parameters[5].Value = model.ORG_ID;
			parameters[6].Value = model.ORG_NAME;
			parameters[7].Value = model.REMARKS;
			parameters[8].Value = model.EXTEND1;
			parameters[9].Value = model.EXTEND2;
			parameters[10].Value = model.EXTEND3;
			parameters[11].Value = model.EXTEND4;
			parameters[12].Value = model.EXTEND5;
			parameters[13].Value = model.EXTEND6;
			parameters[14].Value = model.STATE;
            parameters[15].Value = model.PHOTO;
			parameters[16].Value = model.TIME_TYPE;
			parameters[17].Value = model.ID;

			// Returns false when no row has model.ID, so a missing record is reported through the
			// return value rather than an exception.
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
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_EXERCISE_RECORD ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			// False means no row had this ID.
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
			string placeholders;
			// A list like "'a', \"b\",c" yields parameters @ID0..@ID2 with the values a, b and c.
			// The placeholders string becomes "@ID0,@ID1,@ID2" and fills the IN clause below.
			MySqlParameter[] parameters = BuildIdListParameters(IDlist, out placeholders);
			strSql.Append("delete from OA_EXERCISE_RECORD ");
			strSql.Append(" where ID in ("+placeholders + ")  ");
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
		public ZalbeNo.Model.OA.OA_EXERCISE_RECORD GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Selects all 18 columns that DataRowToModel reads. DataRowToModel looks each one up
			// by name, so dropping a column here would make that lookup throw.
			strSql.Append("select ID,TASK_ID,USERS_UID,TIME_TYPE,USERS_NAME,RFID,REPORT_TIME,ORG_ID,ORG_NAME,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,STATE,PHOTO from OA_EXERCISE_RECORD ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.OA.OA_EXERCISE_RECORD model=new ZalbeNo.Model.OA.OA_EXERCISE_RECORD();
			DataSet ds=ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(),parameters);
			// Returns null when no row matches, so callers must check for null before using the
			// result.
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
		public ZalbeNo.Model.OA.OA_EXERCISE_RECORD DataRowToModel(DataRow row)
		{
			ZalbeNo.Model.OA.OA_EXERCISE_RECORD model=new ZalbeNo.Model.OA.OA_EXERCISE_RECORD();
			// A null row gives back an empty model rather than null.
			if (row != null)
			{
				// A database NULL arrives as DBNull.Value, which is not null, so this check
				// passes. DBNull.ToString() then stores an empty string, and stored NULLs come
				// back as "" rather than null.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["TASK_ID"]!=null)
				{
					model.TASK_ID=row["TASK_ID"].ToString();
				}
				if(row["USERS_UID"]!=null)
				{
					model.USERS_UID=row["USERS_UID"].ToString();
				}
				if(row["USERS_NAME"]!=null)
				{
					model.USERS_NAME=row["USERS_NAME"].ToString();
				}
                // TIME_TYPE is read in a different position than in the SELECT. Lookups are by
                // column name, so the order here does not matter.
                if (row["TIME_TYPE"] != null)
                {
                    model.TIME_TYPE = row["TIME_TYPE"].ToString();
                }
				if(row["RFID"]!=null)
				{
					model.RFID=row["RFID"].ToString();
				}
				if(row["REPORT_TIME"]!=null)
				{
					model.REPORT_TIME=row["REPORT_TIME"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["ORG_NAME"]!=null)
				{
					model.ORG_NAME=row["ORG_NAME"].ToString();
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
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
				}
				if(row["PHOTO"]!=null)
				{
					model.PHOTO=row["PHOTO"].ToString();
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
            // Rows from this query carry every column DataRowToModel reads, because the two CASE
            // expressions below are aliased back to STATE and REPORT_TIME.
            strSql.Append("select ID,TASK_ID,USERS_UID,USERS_NAME,TIME_TYPE,RFID,ORG_ID,ORG_NAME,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,PHOTO ");
			// When PHOTO is NULL or empty, the STATE returned is FACE_READ_STATE and the
			// REPORT_TIME returned is FACE_READ_END_TIME. Otherwise the stored STATE and
			// REPORT_TIME are returned. The stored columns themselves are not changed.
			strSql.Append(" ,CASE WHEN PHOTO IS NULL OR  PHOTO = '' THEN FACE_READ_STATE ELSE STATE END  STATE, CASE WHEN PHOTO IS NULL OR  PHOTO = '' ");
            strSql.Append(" THEN FACE_READ_END_TIME ELSE REPORT_TIME END  REPORT_TIME ");
			strSql.Append(" FROM OA_EXERCISE_RECORD ");
			// strWhere must not be null, because Trim would throw. An empty or blank string
			// returns every row. Any other text is appended after WHERE as written, so it must be
			// valid MySQL condition syntax.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString());
		}


		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OA_EXERCISE_RECORD ");
			// Same filter rule as GetList: a blank strWhere counts the whole table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = ZalbeNo.Common.MySqlHelper.GetSingle(strSql.ToString());
			// If GetSingle yields null, the count is reported as 0. Otherwise the scalar is
			// converted with Convert.ToInt32.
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
        /// 批量删除数据
        /// </summary>
        public bool DeleteListByTaskIDS(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            string placeholders;
            // Uses the same list parsing as DeleteList, but the values are matched against
            // TASK_ID. This removes every record of the listed tasks, even though the parameter
            // names still read @ID0, @ID1 and so on.
            MySqlParameter[] parameters = BuildIdListParameters(IDlist, out placeholders);
            strSql.Append("delete from OA_EXERCISE_RECORD ");
            strSql.Append(" where TASK_ID in (" + placeholders + ")  ");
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

        private static MySqlParameter[] BuildIdListParameters(string IDlist, out string placeholders)
        {
            string[] items = (IDlist ?? string.Empty).Split(',');
            MySqlParameter[] parameters = new MySqlParameter[items.Length];
            StringBuilder names = new StringBuilder();
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // Quotes are only removed when both ends use the same character. For example "'x'"
                // becomes x, while "'x\"" is kept whole. A quoted value containing a comma is
                // split before this check, so its pieces keep their single stray quote.
                if (item.Length >= 2 && (item[0] == '\'' || item[0] == '"') && item[item.Length - 1] == item[0])
                {
                    item = item.Substring(1, item.Length - 2);
                }
                parameters[i] = new MySqlParameter("@ID" + i, MySqlDbType.VarChar);
                parameters[i].Value = item;
                // Commas are written between names only, so n items produce exactly n placeholders
                // with no trailing comma.
                if (i > 0)
                {
                    names.Append(",");
                }
                names.Append("@ID" + i);
            }
            placeholders = names.ToString();
            return parameters;
        }

        /// <summary>
        /// Builds the same INSERT and parameters as Add but executes nothing, returning the SQL
        /// text and parameters together in a CommonSql. Changes to the insert columns must be made
        /// in both methods.
        /// </summary>
        public CommonSql GetAddSql(ZalbeNo.Model.OA.OA_EXERCISE_RECORD model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_EXERCISE_RECORD(");
            strSql.Append("ID,TASK_ID,USERS_UID,TIME_TYPE,USERS_NAME,RFID,REPORT_TIME,ORG_ID,ORG_NAME,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,STATE,PHOTO)");
            strSql.Append(" values (");
            strSql.Append("@ID,@TASK_ID,@USERS_UID,@TIME_TYPE,@USERS_NAME,@RFID,@REPORT_TIME,@ORG_ID,@ORG_NAME,@REMARKS,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@STATE,@PHOTO)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar),
					new MySqlParameter("@RFID", MySqlDbType.VarChar),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
                    new MySqlParameter("@TIME_TYPE", MySqlDbType.VarChar,6),
                    new MySqlParameter("@PHOTO", MySqlDbType.VarChar,2000)};

            parameters[0].Value = model.ID;
            parameters[1].Value = model.TASK_ID;
            parameters[2].Value = model.USERS_UID;
            parameters[3].Value = model.USERS_NAME;
            parameters[4].Value = model.RFID;
            parameters[5].Value = model.REPORT_TIME;
            parameters[6].Value = model.ORG_ID;
            parameters[7].Value = model.ORG_NAME;
            parameters[8].Value = model.REMARKS;
            parameters[9].Value = model.EXTEND1;
            parameters[10].Value = model.EXTEND2;
            parameters[11].Value = model.EXTEND3;
            parameters[12].Value = model.EXTEND4;
            parameters[13].Value = model.EXTEND5;
            parameters[14].Value = model.EXTEND6;
            parameters[15].Value = model.STATE;
            // As in Add, indexes 16 and 17 map to @TIME_TYPE and @PHOTO by their position in the
            // array above.
            parameters[16].Value = model.TIME_TYPE;
            parameters[17].Value = model.PHOTO;

            CommonSql commSql = new CommonSql();
            commSql.sql = strSql.ToString();
            commSql.param = parameters;
            return commSql;
        }


        /// <summary>
        /// 获取演练记录
        /// </summary>
        /// <param name="UID">用户</param>
        public DataTable GetExerciseRecordListByUID(string UID, string orderby, int startIndex, int endIndex)
        {
            // Negative start offsets are clamped to 0 before they enter the LIMIT clause.
            startIndex = startIndex < 0 ? 0 : startIndex;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * from (");
            strSql.Append(" select r.*, t.users_uid as t_users_uid, t.users_name as t_users_name, t.addr as addr, t.report_time as t_report_time,");
            strSql.Append(" t.remarks as t_remarks, t.issueuid as t_issueuid, t.issuename as t_issuename from OA_EXERCISE_RECORD r ");
            // The left join keeps a record whose task_id matches no OA_EXERCISE_TASK row; its t_*
            // columns and addr are then NULL. Only records belonging to the given user are
            // returned.
            strSql.Append(" left join OA_EXERCISE_TASK t on r.task_id = t.id where r.users_uid = @UID");
            startIndex = startIndex < 0 ? 0 : startIndex;
            // LIMIT takes an offset and a row count, so endIndex is exclusive. For example,
            // startIndex 10 and endIndex 20 give "LIMIT 10 , 10", which is rows 11 to 20. Lower
            // state values come first, and within a state the newest task report time comes first.
            strSql.Append(" ) T order by state asc, t_report_time desc LIMIT " + startIndex + " , " + (endIndex - startIndex));
            MySqlParameter[] parameters = {
					new MySqlParameter("@UID", MySqlDbType.VarChar)			};
            parameters[0].Value = UID;
            return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }
        /// <summary>
        /// 更新人脸
        /// </summary>
        public bool UpdateFace(string faceid, string facepicurl, string facetime, string state, string id)
        {

            StringBuilder strSql = new StringBuilder();
            // Changes only four columns. The face id goes into EXTEND1, the face picture URL into
            // EXTEND2, and the face time into REPORT_TIME, together with the new state. All other
            // columns keep their stored values.
            strSql.Append("update OA_EXERCISE_RECORD set ");
            strSql.Append("EXTEND1=@EXTEND1,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("REPORT_TIME=@REPORT_TIME,");
            strSql.Append("STATE=@STATE");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@EXTEND1",MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTEND2",MySqlDbType.VarChar,500),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.Text,1),
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
            // The argument order (faceid, facepicurl, facetime, state, id) follows the parameter
            // array. Swapping arguments at a call site silently writes them to the wrong columns.
            parameters[0].Value = faceid;
            parameters[1].Value = facepicurl;
            parameters[2].Value = facetime;
            parameters[3].Value = state;
            parameters[4].Value = id;

            // False means no record has this id.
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
        #endregion  BasicMethod
    }
}
