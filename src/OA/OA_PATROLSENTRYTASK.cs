/*
 * Stores patrol tasks in OA_PATROLSENTRYTASK and their inspection points in FIRE_INSPECT, linked
 * through SENTRYTASKID, using the shared MySQL helper. AddTran collects one task insert plus one
 * point insert per input row, and DeleteList collects a task delete and a point delete per ID.
 * Both hand the collected statements to the helper's list-execution call in one step and turn any
 * exception into false. GetListByPage derives each task's status from its dates and its points'
 * L_TIME values rather than reading the stored STATE column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Common;
using DbHelperMySQL = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.OA
{
    /// <summary>
    /// 数据访问类:OA_PATROLSENTRYTASK
    /// </summary>
    public class OA_PATROLSENTRYTASK : IOA_PATROLSENTRYTASK
    {
        public OA_PATROLSENTRYTASK()
        { }
        #region  BasicMethod


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.OA.OA_PATROLSENTRYTASK model)
        {
            // Inserts all twelve columns. Success requires a positive row count from the helper,
            // and helper exceptions reach the caller.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_PATROLSENTRYTASK(");
            strSql.Append("ID,ORGID,TASKNAME,PATROLLERID,PATROLLER,BEGINDATE,ENDDATE,STATE,CREATEDATE,CREATEBY,UPDATEDATE,UPDATEBY)");
            strSql.Append(" values (");
            strSql.Append("@ID,@ORGID,@TASKNAME,@PATROLLERID,@PATROLLER,@BEGINDATE,@ENDDATE,@STATE,@CREATEDATE,@CREATEBY,@UPDATEDATE,@UPDATEBY)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@ORGID", model.ORGID),
					new MySqlParameter("@TASKNAME", model.TASKNAME),
					new MySqlParameter("@PATROLLERID", model.PATROLLERID),
					new MySqlParameter("@PATROLLER", model.PATROLLER),
					new MySqlParameter("@BEGINDATE", model.BEGINDATE),
					new MySqlParameter("@ENDDATE", model.ENDDATE),
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@CREATEDATE", model.CREATEDATE),
					new MySqlParameter("@CREATEBY", model.CREATEBY),
					new MySqlParameter("@UPDATEDATE", model.UPDATEDATE),
					new MySqlParameter("@UPDATEBY", model.UPDATEBY)};

            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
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
        public bool Update(ZalbeNo.Model.OA.OA_PATROLSENTRYTASK model)
        {
            // ID is both set and matched from the same model value, so the key stays the same.
            // Every other column is overwritten with whatever the model holds.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_PATROLSENTRYTASK set ");
            strSql.Append("ID=@ID,");
            strSql.Append("ORGID=@ORGID,");
            strSql.Append("TASKNAME=@TASKNAME,");
            strSql.Append("PATROLLERID=@PATROLLERID,");
            strSql.Append("PATROLLER=@PATROLLER,");
            strSql.Append("BEGINDATE=@BEGINDATE,");
            strSql.Append("ENDDATE=@ENDDATE,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("CREATEDATE=@CREATEDATE,");
            strSql.Append("CREATEBY=@CREATEBY,");
            strSql.Append("UPDATEDATE=@UPDATEDATE,");
            strSql.Append("UPDATEBY=@UPDATEBY");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@ORGID", model.ORGID),
					new MySqlParameter("@TASKNAME", model.TASKNAME),
					new MySqlParameter("@PATROLLERID", model.PATROLLERID),
					new MySqlParameter("@PATROLLER", model.PATROLLER),
					new MySqlParameter("@BEGINDATE", model.BEGINDATE),
					new MySqlParameter("@ENDDATE", model.ENDDATE),
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@CREATEDATE", model.CREATEDATE),
					new MySqlParameter("@CREATEBY", model.CREATEBY),
					new MySqlParameter("@UPDATEDATE", model.UPDATEDATE),
					new MySqlParameter("@UPDATEBY", model.UPDATEBY)};

            // Returns false when the helper reports no row with this ID.
            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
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
        public bool Delete()
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_PATROLSENTRYTASK ");
            strSql.Append(" where ");
            MySqlParameter[] parameters = {
			};

            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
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
        public ZalbeNo.Model.OA.OA_PATROLSENTRYTASK DataRowToModel(DataRow row)
        {
            // DB NULLs come through as DBNull, not null, so string fields get "" and the four date
            // fields keep their defaults thanks to the empty-string check. A missing column makes
            // the indexer throw.
            ZalbeNo.Model.OA.OA_PATROLSENTRYTASK model = new ZalbeNo.Model.OA.OA_PATROLSENTRYTASK();
            if (row != null)
            {
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["ORGID"] != null)
                {
                    model.ORGID = row["ORGID"].ToString();
                }
                if (row["TASKNAME"] != null)
                {
                    model.TASKNAME = row["TASKNAME"].ToString();
                }
                if (row["PATROLLERID"] != null)
                {
                    model.PATROLLERID = row["PATROLLERID"].ToString();
                }
                if (row["PATROLLER"] != null)
                {
                    model.PATROLLER = row["PATROLLER"].ToString();
                }
                if (row["BEGINDATE"] != null && row["BEGINDATE"].ToString() != "")
                {
                    model.BEGINDATE = DateTime.Parse(row["BEGINDATE"].ToString());
                }
                if (row["ENDDATE"] != null && row["ENDDATE"].ToString() != "")
                {
                    model.ENDDATE = DateTime.Parse(row["ENDDATE"].ToString());
                }
                if (row["STATE"] != null)
                {
                    model.STATE = row["STATE"].ToString();
                }
                if (row["CREATEDATE"] != null && row["CREATEDATE"].ToString() != "")
                {
                    model.CREATEDATE = DateTime.Parse(row["CREATEDATE"].ToString());
                }
                if (row["CREATEBY"] != null)
                {
                    model.CREATEBY = row["CREATEBY"].ToString();
                }
                if (row["UPDATEDATE"] != null && row["UPDATEDATE"].ToString() != "")
                {
                    model.UPDATEDATE = DateTime.Parse(row["UPDATEDATE"].ToString());
                }
                if (row["UPDATEBY"] != null)
                {
                    model.UPDATEBY = row["UPDATEBY"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns the stored STATE column, unlike GetListByPage. strWhere is raw SQL after
            // WHERE, and null throws on Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,ORGID,TASKNAME,PATROLLERID,PATROLLER,BEGINDATE,ENDDATE,STATE,CREATEDATE,CREATEBY,UPDATEDATE,UPDATEBY ");
            strSql.Append(" FROM OA_PATROLSENTRYTASK ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Uses the same raw condition text as GetList, so the two agree for a given filter. A
            // null scalar becomes 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OA_PATROLSENTRYTASK ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperMySQL.GetSingle(strSql.ToString());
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
            StringBuilder strSql = new StringBuilder();
            // Derives STATE instead of reading it. The value is 0 while BEGINDATE is in the future
            // and 1 while ENDDATE is still ahead. After the end it is 3 if any fire_inspect row of
            // this task has a null L_TIME, otherwise 2. Example: an ended task with 5 points, 4 of
            // them with L_TIME, gives 5-4=1>0, so 3; with all 5 set it gives 0, so 2. With no
            // points, SUM is NULL, the comparison is not true, and the value is 2.
            strSql.Append(" SELECT IF(BEGINDATE > now(),0,if(ENDDATE>now(),1, if((SELECT count(1)-SUM(if(L_TIME is NULL,0,1)) c from  fire_inspect WHERE SENTRYTASKID=o.ID)>0,3,2) ))  STATE\r\n, ID, ORGID, TASKNAME, PATROLLERID, PATROLLER, BEGINDATE, ENDDATE, CREATEDATE, CREATEBY, UPDATEDATE, UPDATEBY from OA_PATROLSENTRYTASK  o ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }

            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append(" order by  " + orderby);
            }
            // A negative start is clamped to 0, and the second LIMIT argument is a count, so
            // endIndex is exclusive. For example, start 20 and end 30 give LIMIT 20 , 10, which is
            // rows 21 to 30 of the ordering. endIndex must not be below the clamped start.
            startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
            return DbHelperMySQL.Query(strSql.ToString());
        }

        //添加任务添加巡检点
        #region 添加任务添加巡检点
        /// <summary>
        /// 添加任务添加巡检点
        /// </summary>
        /// <param name="model">任务</param>
        /// <param name="dt">巡检点数据</param>
        /// <returns></returns>
        public bool AddTran(ZalbeNo.Model.OA.OA_PATROLSENTRYTASK model, DataTable dt)
        {
            try
            {
                // Each statement is keyed by its own newly built parameter array, so keys do not
                // collide even though the SQL text repeats for every point.
                Dictionary<MySqlParameter[], string> dic = new Dictionary<MySqlParameter[], string>();

                #region AddTran添加任务
                try
                {
                    #region 添加任务

                    // The task insert writes nine columns; CREATEBY, UPDATEDATE and UPDATEBY are
                    // not supplied here.
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("insert into OA_PATROLSENTRYTASK(");
                    strSql.Append(" ID,ORGID,TASKNAME,PATROLLERID,PATROLLER,BEGINDATE,ENDDATE,STATE,CREATEDATE)");
                    strSql.Append(" values ( ");
                    strSql.Append("@ID,@ORGID,@TASKNAME,@PATROLLERID,@PATROLLER,@BEGINDATE,@ENDDATE,@STATE,@CREATEDATE)");
                    MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@ORGID", model.ORGID),
					new MySqlParameter("@TASKNAME", model.TASKNAME),
					new MySqlParameter("@PATROLLERID", model.PATROLLERID),
					new MySqlParameter("@PATROLLER", model.PATROLLER),
					new MySqlParameter("@BEGINDATE", model.BEGINDATE),
					new MySqlParameter("@ENDDATE", model.ENDDATE),
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@CREATEDATE", model.CREATEDATE)};

                    dic.Add(parameters, strSql.ToString());
                    #endregion

                    #region 添加巡检点
                    DataTable table = dt;
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        string lon = "", lat = "";
                        #region 经纬度获取
                        // Coordinates are filled only when ADDR is non-empty and POINT has at
                        // least two comma parts. POINT 120.1,30.2 gives LON 120.1 and LAT 30.2;
                        // otherwise both bind as empty strings.
                        if (!string.IsNullOrEmpty(table.Rows[i]["ADDR"].ToString()))
                        {
                            string[] point = table.Rows[i]["POINT"].ToString().Split(',');
                            if (point.Length > 1)
                            {
                                lon = point[0];
                                lat = point[1];
                            }
                        }
                        #endregion

                        StringBuilder strTaskInspectSql = new StringBuilder();
                        strTaskInspectSql.Append(" insert into FIRE_INSPECT(");
                        strTaskInspectSql.Append(" ID,CN_ID,CN_NAME,ORG_ID,SENTRYTASKID,FID,ADDR,LON,LAT,EXTENDCODE5,SN_ID)");
                        strTaskInspectSql.Append(" values (");
                        strTaskInspectSql.Append(" @ID,@CN_ID,@CN_NAME,@ORG_ID,@SENTRYTASKID,@FID,@ADDR,@LON,@LAT,@EXTENDCODE5,@SN_ID)");
                        // Each point gets a new key from a GUID's 16 bytes, which BitConverter
                        // renders as hyphen-separated hex pairs; removing the hyphens leaves 32
                        // hex digits. Patroller, organisation and task ID come from the model,
                        // while FID, ADDR, EXTENDCODE5 and SN_ID come from the row's SPOT_NO,
                        // ADDR, EXTENDCODE2 and EXTENDCODE1 columns.
                        MySqlParameter[] inspect = {
					new MySqlParameter("@ID", BitConverter.ToString(Guid.NewGuid().ToByteArray()).Replace("-","")),
					new MySqlParameter("@CN_ID", model.PATROLLERID),
					new MySqlParameter("@CN_NAME", model.PATROLLER),
					new MySqlParameter("@ORG_ID", model.ORGID),
					new MySqlParameter("@SENTRYTASKID", model.ID),
					new MySqlParameter("@FID", table.Rows[i]["SPOT_NO"].ToString()),
					new MySqlParameter("@ADDR", table.Rows[i]["ADDR"].ToString()),
					new MySqlParameter("@LON", lon),
					new MySqlParameter("@LAT", lat),
                    new MySqlParameter("@EXTENDCODE5", table.Rows[i]["EXTENDCODE2"].ToString()),
					new MySqlParameter("@SN_ID", table.Rows[i]["EXTENDCODE1"].ToString())};
                        dic.Add(inspect, strTaskInspectSql.ToString());
                    }
                    #endregion
                }
                catch (Exception)
                {

                    // Rethrows unchanged, so a failure while building statements reaches the outer
                    // catch and becomes false. Such failures include a null table or a row missing
                    // a column read above.
                    throw;
                }
                #endregion

                // Statements are submitted only after every one was built, and the method returns
                // true when the helper reports a positive count.
                int rows = DbHelperMySQL.ExecuteSqlListParameterTran(dic);
                if (rows > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                // Any exception, whether from building or executing, is reported as false. Callers
                // therefore cannot tell a database error from a zero count.
                return false;
            }
        }
        #endregion

        //删除任务删除巡检点
        #region  批量删除任务和巡检点
        /// <summary>
        /// 批量删除任务和巡检点数据
        /// </summary>
        /// <param name="idList">主键列表，格式为：'1','2','3'</param>
        public bool DeleteList(string idList)
        {
            try
            {
                Dictionary<MySqlParameter[], string> dic = new Dictionary<MySqlParameter[], string>();
                // Expects IDs in the form '1','2','3'. The split keeps empty entries, and each
                // entry is trimmed of spaces and then of single quotes only. For '1','2' this
                // queues four statements: a task delete and a point delete for 1, then the same
                // pair for 2, each with its own parameter array.
                string[] ids = idList.Split(',');
                for (int i = 0; i < ids.Length; i++)
                {
                    #region 删除任务
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("delete from OA_PATROLSENTRYTASK ");
                    strSql.Append(" where id = ");
                    strSql.Append(" @IDS");
                    MySqlParameter[] parameters = {
					new MySqlParameter("@IDS", ids[i].Trim().Trim('\''))
			};
                    dic.Add(parameters, strSql.ToString());
                    #endregion

                    #region 删除巡检点
                    // Points are matched by their task reference, which AddTran fills from the
                    // task ID.
                    StringBuilder strTaskInspectSql = new StringBuilder();
                    strTaskInspectSql.Append("delete from FIRE_INSPECT ");
                    strTaskInspectSql.Append(" where SENTRYTASKID = ");
                    strTaskInspectSql.Append(" @SENTRYTASKID");
                    MySqlParameter[] inspect = {
					new MySqlParameter("@SENTRYTASKID", ids[i].Trim().Trim('\''))
			};
                    dic.Add(inspect, strTaskInspectSql.ToString());
                    #endregion
                }
                // All queued deletes go to the helper together. The result is true on a positive
                // count, and any exception becomes false.
                int rows = DbHelperMySQL.ExecuteSqlListParameterTran(dic);
                if (rows > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion 

        #endregion  BasicMethod
    }
}
