/*
 * Reads, writes and counts patrol trajectory rows in the MySQL table FIRE_PATROL_TRAJECTORY
 * through the static MySqlHelper, and keeps no state of its own. Each method builds its SQL text
 * with a StringBuilder, binds MySqlParameter values by array index, and hands both to the helper.
 * Single-row reads turn the first result row into a model through DataRowToModel, and paged lists
 * take the path QueryList, QueryPage, DataTableToList, DataRowToModel. Write methods return true
 * when at least one row is affected. Several list and statistics methods append caller-supplied
 * filter or order text to the SQL as it is given.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
using System.Collections.Generic;
using ZalbeNo.Model;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL
{
	/// <summary>
	/// 数据访问类:FIRE_PATROL_TRAJECTORY
	/// </summary>
	public class FIRE_PATROL_TRAJECTORY:IFIRE_PATROL_TRAJECTORY
	{
		/// <summary>
		/// The class has no fields, so every call builds and runs its own command, and one instance
		/// can serve any number of calls.
		/// </summary>
		public FIRE_PATROL_TRAJECTORY()
		{}	
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{

			// count(1) over the rows with this ID is passed to MySqlHelper.Exists, which produces
			// the boolean from that query.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_PATROL_TRAJECTORY");
			strSql.Append(" where ID=@ID ");
			// The ID parameter has size 36 here and in every other method that binds @ID with a
			// size.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE_PATROL_TRAJECTORY model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_PATROL_TRAJECTORY(");
			// This column list and the values list below must stay in the same order. PHOTO is
			// absent from both, and in this class only updateStateSql writes it.
			strSql.Append("ID,ORG_ID,CITY,TASK_ID,USERS_UID,USERS_NAME,SPOT_ID,SPOT_NAME,POINT,ADDR,TIME,RFID,PERSON_NAME,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4)");
			strSql.Append(" values (");
			strSql.Append("@ID,@ORG_ID,@CITY,@TASK_ID,@USERS_UID,@USERS_NAME,@SPOT_ID,@SPOT_NAME,@POINT,@ADDR,@TIME,@RFID,@PERSON_NAME,@STATE,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4)");
			// The SQL binds parameters by name, but values are filled by index below. The array
			// order and those indexes must agree, or values land in the wrong columns.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar),
					new MySqlParameter("@SPOT_ID", MySqlDbType.VarChar),
					new MySqlParameter("@SPOT_NAME", MySqlDbType.VarChar),
					new MySqlParameter("@POINT", MySqlDbType.VarChar),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar),
					new MySqlParameter("@TIME", MySqlDbType.VarChar),
					new MySqlParameter("@RFID", MySqlDbType.VarChar),
					new MySqlParameter("@PERSON_NAME", MySqlDbType.VarChar),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50)};
			// Each index follows the array above. For example, index 13 is @STATE with size 1, so
			// model.STATE is expected to be a single character.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.ORG_ID;
			parameters[2].Value = model.CITY;
			parameters[3].Value = model.TASK_ID;
			parameters[4].Value = model.USERS_UID;
			parameters[5].Value = model.USERS_NAME;
			parameters[6].Value = model.SPOT_ID;
			parameters[7].Value = model.SPOT_NAME;
			parameters[8].Value = model.POINT;
			parameters[9].Value = model.ADDR;
			parameters[10].Value = model.TIME;
			parameters[11].Value = model.RFID;
			parameters[12].Value = model.PERSON_NAME;
			parameters[13].Value = model.STATE;
			parameters[14].Value = model.EXTENDCODE1;
			parameters[15].Value = model.EXTENDCODE2;
			parameters[16].Value = model.EXTENDCODE3;
			parameters[17].Value = model.EXTENDCODE4;

			// Returns true when the insert reports more than zero affected rows, and false
			// otherwise.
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
		public bool Update(ZalbeNo.Model.FIRE_PATROL_TRAJECTORY model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except ID and PHOTO is overwritten from the model. A field left unset
			// on the model is still sent.
			strSql.Append("update FIRE_PATROL_TRAJECTORY set ");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("CITY=@CITY,");
			strSql.Append("TASK_ID=@TASK_ID,");
			strSql.Append("USERS_UID=@USERS_UID,");
			strSql.Append("USERS_NAME=@USERS_NAME,");
			strSql.Append("SPOT_ID=@SPOT_ID,");
			strSql.Append("SPOT_NAME=@SPOT_NAME,");
			strSql.Append("POINT=@POINT,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("TIME=@TIME,");
			strSql.Append("RFID=@RFID,");
			strSql.Append("PERSON_NAME=@PERSON_NAME,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
			strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
			strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
			strSql.Append("EXTENDCODE4=@EXTENDCODE4");
			strSql.Append(" where ID=@ID ");
			// @ID is last in this array, unlike in Add, so model.ID goes to index 17. Several
			// sizes here also differ from Add, where most columns have no size.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar,36),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@SPOT_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@POINT", MySqlDbType.VarChar,60),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,200),
					new MySqlParameter("@TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@RFID", MySqlDbType.VarChar,50),
					new MySqlParameter("@PERSON_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.ORG_ID;
			parameters[1].Value = model.CITY;
			parameters[2].Value = model.TASK_ID;
			parameters[3].Value = model.USERS_UID;
			parameters[4].Value = model.USERS_NAME;
			parameters[5].Value = model.SPOT_ID;
			parameters[6].Value = model.SPOT_NAME;
			parameters[7].Value = model.POINT;
			parameters[8].Value = model.ADDR;
			parameters[9].Value = model.TIME;
			parameters[10].Value = model.RFID;
			parameters[11].Value = model.PERSON_NAME;
			parameters[12].Value = model.STATE;
			parameters[13].Value = model.EXTENDCODE1;
			parameters[14].Value = model.EXTENDCODE2;
			parameters[15].Value = model.EXTENDCODE3;
			parameters[16].Value = model.EXTENDCODE4;
			parameters[17].Value = model.ID;

			// Gives false when no row carries model.ID, because nothing is affected.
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
			strSql.Append("delete from FIRE_PATROL_TRAJECTORY ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			// Only the row with this exact ID is removed. An unknown ID gives zero rows and false.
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
			strSql.Append("delete from FIRE_PATROL_TRAJECTORY ");
			MySqlParameter[] parameters;
			// BuildInClause returns the placeholder text for the IN list and fills parameters
			// through its out argument. The same array then goes to ExecuteSql so the placeholders
			// get their values.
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
		public ZalbeNo.Model.FIRE_PATROL_TRAJECTORY GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// PHOTO is selected here because DataRowToModel reads every column by name, PHOTO
			// included.
			strSql.Append("select ID,ORG_ID,CITY,TASK_ID,USERS_UID,USERS_NAME,SPOT_ID,SPOT_NAME,POINT,ADDR,TIME,RFID,PERSON_NAME,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,PHOTO from FIRE_PATROL_TRAJECTORY ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE_PATROL_TRAJECTORY model=new ZalbeNo.Model.FIRE_PATROL_TRAJECTORY();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// Only the first row is used. No match returns null rather than an empty model.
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
		public ZalbeNo.Model.FIRE_PATROL_TRAJECTORY DataRowToModel(DataRow row)
		{
			// A null row yields a model whose fields keep their defaults. Each column is read by
			// name, so a row whose table lacks any of these 19 columns throws on that lookup.
			ZalbeNo.Model.FIRE_PATROL_TRAJECTORY model=new ZalbeNo.Model.FIRE_PATROL_TRAJECTORY();
			if (row != null)
			{
				// A database NULL arrives as DBNull.Value, which is not null. Such a column passes
				// this check and becomes "" through ToString.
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
				if(row["SPOT_ID"]!=null)
				{
					model.SPOT_ID=row["SPOT_ID"].ToString();
				}
				if(row["SPOT_NAME"]!=null)
				{
					model.SPOT_NAME=row["SPOT_NAME"].ToString();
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
				if(row["RFID"]!=null)
				{
					model.RFID=row["RFID"].ToString();
				}
				if(row["PERSON_NAME"]!=null)
				{
					model.PERSON_NAME=row["PERSON_NAME"].ToString();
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
				// Because of this read, any query whose rows feed DataRowToModel must include
				// PHOTO, as GetModel, RFIDGetModel and QueryPage's t.* do.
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
            // The spot columns are aliased to SPOT_TYPE, SPOT_STATE and SPOT_WATER so they do not
            // collide with the trajectory's own STATE. PHOTO is not selected, so these rows are
            // not suitable for DataRowToModel.
            strSql.Append("select t.ID,t.ORG_ID,t.CITY,t.TASK_ID,t.USERS_UID,t.USERS_NAME,t.SPOT_ID,t.SPOT_NAME,t.POINT,t.ADDR,t.TIME,t.RFID,t.PERSON_NAME,t.STATE,t.EXTENDCODE1,t.EXTENDCODE2,t.EXTENDCODE3,t.EXTENDCODE4,s.TYPE as SPOT_TYPE,s.STATE as SPOT_STATE,s.WATER as SPOT_WATER ");
			// The left join keeps trajectory rows whose SPOT_ID has no matching spot, and their
			// spot columns come back null.
			strSql.Append(" FROM FIRE_PATROL_TRAJECTORY t left join FIRE_PATROL_SPOT s on t.SPOT_ID = s.ID ");
			// A null strWhere throws here. An empty or blank one means no filter. Columns that
			// exist in both tables, such as ID or STATE, need the t. or s. prefix inside strWhere.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where " + strWhere);
			}
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// There is no join and no alias here, so a filter that uses t. or s. prefixes for
			// GetList does not fit this query.
			strSql.Append("select count(1) FROM FIRE_PATROL_TRAJECTORY ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where " + strWhere);
			}
			object obj = MySqlHelper.GetSingle(strSql.ToString());
			// A null result is reported as 0. Otherwise the scalar is converted to int.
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
        /// 根据任务单号，消防文明码更新状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateByTaskIdAndSpotNo(ZalbeNo.Model.FIRE_PATROL_TRAJECTORY model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_PATROL_TRAJECTORY set ");
            strSql.Append("TIME=@TIME,");
            strSql.Append("STATE=@STATE");
            // Every row matching the task, EXTENDCODE1 and organisation gets the new TIME and
            // STATE. The result is true if at least one row changed.
            strSql.Append(" where TASK_ID=@TASK_ID AND EXTENDCODE1=@EXTENDCODE1 AND ORG_ID=@ORG_ID ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@TIME", MySqlDbType.VarChar),
                    new MySqlParameter("@STATE", MySqlDbType.VarChar),
                    new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
                    new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar),
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar)};
            parameters[0].Value = model.TIME;
            parameters[1].Value = model.STATE;
            parameters[2].Value = model.TASK_ID;
            parameters[3].Value = model.EXTENDCODE1;
            parameters[4].Value = model.ORG_ID;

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
        /// 根据任务单号，消防点Id 更新状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateByTaskIdAndSpotId(ZalbeNo.Model.FIRE_PATROL_TRAJECTORY model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_PATROL_TRAJECTORY set ");
            strSql.Append("TIME=@TIME,");
            strSql.Append("STATE=@STATE");
            // Same update as UpdateByTaskIdAndSpotNo, but rows are matched by SPOT_ID instead of
            // EXTENDCODE1.
            strSql.Append(" where TASK_ID=@TASK_ID AND SPOT_ID=@SPOT_ID AND ORG_ID=@ORG_ID ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@TIME", MySqlDbType.VarChar),
                    new MySqlParameter("@STATE", MySqlDbType.VarChar),
                    new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
                    new MySqlParameter("@SPOT_ID", MySqlDbType.VarChar),
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar)};
            parameters[0].Value = model.TIME;
            parameters[1].Value = model.STATE;
            parameters[2].Value = model.TASK_ID;
            parameters[3].Value = model.SPOT_ID;
            parameters[4].Value = model.ORG_ID;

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
        /// 根据任务单号获取任务轨迹数量统计
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DataTable GetTraCountState(string taskId)
        {
            // Three scalar subqueries count the task's rows with STATE '0', '1' and '2' into the
            // columns wxc, wyh and yyh. Selecting from dual gives exactly one row. For example,
            // states 0, 0, 2 produce 2, 0, 1, and any other state value is not counted. The single
            // @TASK_ID parameter serves all three subqueries.
            string sql = "select  (select count(state) from fire_patrol_trajectory where task_id = @TASK_ID and state = '0') as wxc, (select count(state) from fire_patrol_trajectory where task_id = @TASK_ID and state = '1') as wyh, (select count(state) from fire_patrol_trajectory where task_id = @TASK_ID and state = '2') as yyh from dual";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@TASK_ID", MySqlDbType.VarChar)};
            parameters[0].Value = taskId;
           return MySqlHelper.Query(sql, parameters).Tables[0];
        }

        /// <summary>
        /// RFID获取实体
        /// </summary>
        /// <param name="TASK_ID"></param>
        /// <param name="IFID"></param>
        /// <returns></returns>
        public ZalbeNo.Model.FIRE_PATROL_TRAJECTORY RFIDGetModel(string TASK_ID, string IFID)
        {

            StringBuilder strSql = new StringBuilder();
            // The column order differs from GetModel, which is harmless because DataRowToModel
            // reads by column name.
            strSql.Append("select ID,ORG_ID,CITY,TASK_ID,USERS_UID,USERS_NAME,SPOT_ID,POINT,ADDR,RFID,TIME,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,SPOT_NAME,PERSON_NAME,PHOTO from FIRE_PATROL_TRAJECTORY ");
            strSql.Append(" where TASK_ID=@TASK_ID AND RFID=@RFID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
                    new MySqlParameter("@RFID", MySqlDbType.VarChar)};
            parameters[0].Value = TASK_ID;
            // The IFID argument is the value bound to @RFID.
            parameters[1].Value = IFID;

            ZalbeNo.Model.FIRE_PATROL_TRAJECTORY model = new ZalbeNo.Model.FIRE_PATROL_TRAJECTORY();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // If several rows share the task and RFID, only the first returned is used. None
            // returns null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 根据任务单号获取任务轨迹
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DataTable GetTraList(string taskId)
        {
            // select * returns every column of the task's rows, PHOTO included, as a raw DataTable
            // rather than models.
            string sql = "select * from fire_patrol_trajectory where task_id = @TASK_ID ";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@TASK_ID", MySqlDbType.VarChar)};
            parameters[0].Value = taskId;
            return MySqlHelper.Query(sql, parameters).Tables[0];
        }

        /// <summary>
        /// 根据id更新Y的状态   
        /// </summary>
        /// <returns></returns>
        public bool UpdateByIdYToState(string Id,string personName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_PATROL_TRAJECTORY set ");
            // Only EXTENDCODE2 changes, and it receives the personName argument. The result is
            // true when a row with this ID exists.
            strSql.Append("EXTENDCODE2=@EXTENDCODE2");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar),
                    new MySqlParameter("@ID", MySqlDbType.VarChar)};
            parameters[0].Value = personName;
            parameters[1].Value = Id;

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
        /// 根据任务id，巡更点id 修改数据
        /// </summary>
        /// <returns></returns>
        public ZalbeNo.Model.OA.CommonSql updateStateSql(ZalbeNo.Model.FIRE_PATROL_TRAJECTORY traModel)
        {
            // Nothing is executed here. The statement and its parameters are packed into a
            // CommonSql for the caller to run.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_PATROL_TRAJECTORY set ");
            strSql.Append("TIME=@TIME,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("PHOTO=@PHOTO ");//照片
            // Rows are matched by task and RFID, the same keys RFIDGetModel uses, so one call can
            // update several rows.
            strSql.Append(" where TASK_ID=@TASK_ID AND RFID=@RFID ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@TIME", MySqlDbType.VarChar),
                    new MySqlParameter("@STATE", MySqlDbType.VarChar),
                    new MySqlParameter("@PHOTO", MySqlDbType.VarChar),
                    new MySqlParameter("@TASK_ID", MySqlDbType.VarChar),
                    new MySqlParameter("@RFID", MySqlDbType.VarChar)};
            parameters[0].Value = traModel.TIME;
            parameters[1].Value = traModel.STATE;
            parameters[2].Value = traModel.PHOTO;
            parameters[3].Value = traModel.TASK_ID;
            parameters[4].Value = traModel.RFID;
            ZalbeNo.Model.OA.CommonSql comsql = new ZalbeNo.Model.OA.CommonSql();
            comsql.sql = strSql.ToString();
            comsql.param = parameters;
            return comsql;
        }

        /// <summary>
        /// 统计巡更情况
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public DataTable StatisticsTra(string orgId, string year, string strwhere)
        {
            StringBuilder strSql = new StringBuilder();
            // t1 supplies one row per month from tb_util. The final join compares its cName with
            // date_format(TIME, '%m'), which yields two-digit text from 01 to 12, so only cName
            // values in that form can match.
            strSql.Append(" with t1 as(	SELECT * from  tb_util where cType='month' ORDER BY cName), ");
            strSql.Append(" t2 as( ");
            strSql.Append(" SELECT date_format(TIME, '%m') m,count(1) c,state from FIRE_PATROL_TRAJECTORY  ");
            strSql.Append(" where date_format(TIME, '%Y') = @YEAR ");
            // strwhere is placed directly after the year condition. It must therefore be empty or
            // start with a connector such as " and ".
            strSql.Append(strwhere);
            strSql.Append(" GROUP BY date_format(TIME, '%m'),state order by m ) ");
            // Each month appears once through t1, and IFNULL turns a missing state group into 0.
            // For example, a month with four rows in state '0' and one in state '2' gives WXC 4,
            // WYH 0, YYH 1.
            strSql.Append(" SELECT cShow MONTH,IFNULL(a.c,0) WXC,IFNULL(b.c,0) WYH,IFNULL(c.c,0) YYH from  ");
            strSql.Append(" t1 left join t2 a on t1.cName=a.m and a.state='0'  ");
            strSql.Append(" left join t2 b on t1.cName=b.m and b.state='1'");
            strSql.Append(" left join t2 c on t1.cName=c.m and c.state='2' ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@YEAR", MySqlDbType.VarChar)};
            parameters[0].Value = year;
            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }
        /// <summary>
        /// 统计2
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public DataTable StatisticsTra2(string orgId, string startDate, string endDate, string strwhere)
        {
            StringBuilder strSql = new StringBuilder();
            // SUM over no rows gives NULL, and IFNULL turns that into 0, so an empty range still
            // returns one row of zeros.
            strSql.Append(" select IFNULL(sum(case state when '0' then 1 else 0 end),0) WXC, ");
            strSql.Append(" IFNULL(sum(case state when '1' then 1 else 0 end),0) WYH,IFNULL(sum(case state when '2' then 1 else 0 end),0) YYH ");
            // The cross join adds a one-row derived table whose cids column holds
            // get_Org_child_list(@ORG_ID). Only the caller's strwhere can refer to it, as s.cids.
            strSql.Append(" from fire_patrol_trajectory t,(select get_Org_child_list(@ORG_ID) cids ) s  ");
            // strwhere is followed by "and", so it must not be empty. startDate and endDate are
            // year-month text. Appending -01 gives the first day of the start month, and last_day
            // extends the end month to its final day. Because date(time) drops the time of day,
            // that last day is fully included.
            strSql.Append(" where " + strwhere + " and date(time) between concat(@START_DATE, '-01') and last_day(concat(@END_DATE, '-01'))  ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar),
                    new MySqlParameter("@START_DATE", MySqlDbType.VarChar),
                    new MySqlParameter("@END_DATE", MySqlDbType.VarChar)};
            parameters[0].Value = orgId;
            parameters[1].Value = startDate;
            parameters[2].Value = endDate;
            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		private List<ZalbeNo.Model.FIRE_PATROL_TRAJECTORY> DataTableToList(DataTable dt)
		{
            // An empty table gives an empty list. The Count check is not needed for that, because
            // the loop simply does not run.
            List<ZalbeNo.Model.FIRE_PATROL_TRAJECTORY> modelList = new List<ZalbeNo.Model.FIRE_PATROL_TRAJECTORY>();
			if(dt.Rows.Count>0){
				foreach (DataRow row in dt.Rows)
				{  
                    modelList.Add(DataRowToModel(row));
				}   
			}
            return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<ZalbeNo.Model.FIRE_PATROL_TRAJECTORY> QueryList(int PageIndex, int PageSize, string strwhere, string order)
		{
			// Each page row becomes a model through DataRowToModel. This works because QueryPage's
			// t.* includes PHOTO.
			return DataTableToList(QueryPage(PageIndex,PageSize,strwhere, order));
		} 

		/// <summary>
		/// 查询分页数据
		/// </summary>
		/// <param name="PageIndex">当前页</param>
        /// <param name="PageSize">每页大小</param>
		/// <param name="strwhere">查询条件</param>
		/// <param name="order">排序字段</param>
		/// <returns></returns>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
		{
			// PageIndex counts from 1. PageIndex 3 with PageSize 20 gives beginIndex 40, so "limit
			// 40, 20" returns rows 41 to 60. PageIndex 0 gives a negative offset, which MySQL
			// rejects.
			int beginIndex = (PageIndex-1) * PageSize;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* ");
            strSql.Append("FROM FIRE_PATROL_TRAJECTORY t ");
            // Unlike GetList, a null or empty filter is accepted here and simply skipped.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                // Without an order, SQL does not fix the row order, so pages may overlap or skip
                // rows between calls.
                strSql.Append(" ORDER BY "+order);
            }
            strSql.Append(" limit " + beginIndex.ToString() + ", " + PageSize.ToString());
            // The filter and order text are appended as given, with no parameters, so this goes
            // through QueryTable, which returns the DataTable directly.
            return MySqlHelper.QueryTable(strSql.ToString());
		}
        #endregion  BasicMethod
	}
}
