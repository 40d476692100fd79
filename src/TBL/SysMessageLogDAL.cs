/*
 * Reads and writes message log rows in tbl_message_log through the shared MySqlHelper. Values go
 * in as MySQL parameters, while the SQL text itself is put together with StringBuilder. The count
 * methods turn the first cell or scalar into an int and fall back to 0 when nothing comes back.
 * GetList pages rows for one receiver and state, and GetModel loads one row by ID and copies it
 * through DataRowToModel. Each insert or update builds one statement, runs it through ExecuteSql
 * and returns true when at least one row was affected. No state is kept between calls, so the
 * methods can be called in any order.
 */
using System;
using System.Data;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using ZalbeNo.Common;
using RoadFlow.Utility;
using System.Text;
using MySql.Data.MySqlClient;
using System.Data.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
    /// <summary>
    /// 待办数据处理
    /// </summary>
    public class SysMessageLogDAL : SysMessageLogIDAL
    {
       /// <summary>
        /// 取得数量
        /// </summary>
        /// <param name="ReceiveId"></param>
        /// <returns></returns>
        public int GetPendingCount(string ReceiveId)
        {
            // Counts rows for ReceiveId whose STATE is the string '0'. EditReceiveLog later moves
            // these rows to another state. The receiver ID is passed as a parameter, but the state
            // value is written into the SQL text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from tbl_message_log where RECEIVEID = @RECEIVEID and STATE= " + "'0'");
            MySqlParameter[] para_ ={
                                  new MySqlParameter("@RECEIVEID", ReceiveId),
                          };
            DataTable tableObj = MySqlHelper.QueryTable(strSql.ToString(), para_);
            // QueryTable returns a table rather than a scalar, so the count is read from row 0,
            // column 0. An empty table gives null, which the branch below reports as 0. Otherwise
            // Convert.ToInt32 converts whatever numeric type the cell holds.
            object objResule = tableObj.Rows.Count > 0 ? tableObj.Rows[0][0] : null;
            if (objResule == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(objResule);
            }
        }
        /// <summary>
        /// 取得条数
        /// </summary>
        /// <param name="whereStr"></param>
        /// <returns></returns>
        public int GetListCount(string whereStr)
        {
            // Counts rows that match a condition from the caller. whereStr is pasted after ' where
            // ' without parameters, so it must be a complete SQL condition such as STATE='0'. A
            // null or empty value counts the whole table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from tbl_message_log ");
            if (!string.IsNullOrEmpty(whereStr))
            {
                strSql.Append(" where " + whereStr + "");
            }
            // A null result from GetSingle is reported as 0 instead of being passed to
            // Convert.ToInt32.
            object objResule = MySqlHelper.GetSingle(strSql.ToString());
            if (objResule == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(objResule);
            }
        }
        /// <summary>
        /// 取得列表
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="ReceiveId"></param>
        /// <param name="state"></param>
        /// <param name="orderById"></param>
        /// <returns></returns>
        public DataTable GetList(int PageIndex, int PageSize, string ReceiveId, string state, string orderById)
        {
            // PageIndex starts at 1. For example, page 3 with PageSize 10 gives startIndex
            // (3-1)*10 = 20, so the statement ends with 'limit 20, 10' and returns rows 21 to 30
            // of the sorted result.
            int startIndex = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from tbl_message_log where RECEIVEID = @RECEIVEID and STATE = @STATE");
            strSql.Append(" order by");
            if (!string.IsNullOrEmpty(orderById))
            {
                // In MySQL, ID=@ORDERID evaluates to 1 for the matching row and 0 for the others.
                // Sorting it descending therefore puts that one message first, and SENDTIME then
                // orders the rest. The trailing comma is needed because ' SENDTIME desc ' is
                // appended next in every case.
                strSql.Append(" ID=@ORDERID desc ,");
            }
            strSql.Append(" SENDTIME desc ");
            // Offset and page size are formatted into the text as numbers, not passed as
            // parameters. The space after 'desc' in the previous fragment keeps 'limit' apart from
            // it.
            strSql.Append("limit " + startIndex.ToString() + ", " + PageSize.ToString());         

            // @ORDERID is added on every call, but when orderById is empty the SQL text contains
            // no placeholder for it.
            MySqlParameter[] para_ ={
                                  new MySqlParameter("@RECEIVEID", ReceiveId),
                                  new MySqlParameter("@STATE", state),
                                  new MySqlParameter("@ORDERID", orderById)
                          };

            return MySqlHelper.QueryTable(strSql.ToString(), para_);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TBL_MESSAGE_LOG GetModel(string id)
        {
            // Loads one message by primary key. The ID parameter is declared as VarChar of size
            // 50, and its value is set right after. If no row is found the method returns null;
            // otherwise the first row is copied into this fresh model by DataRowToModel.
            TBL_MESSAGE_LOG model = new TBL_MESSAGE_LOG();
            string sqlStr = "select * from TBL_MESSAGE_LOG where ID=@ID";
            MySqlParameter[] para_ ={
                                  new MySqlParameter("@ID", MySqlDbType.VarChar,50),
                          };
            para_[0].Value = id;

            DataTable tableObj = MySqlHelper.QueryTable(sqlStr, para_);
            if (tableObj.Rows.Count > 0)
            {
                DataRowToModel(model, tableObj.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 增加一条日志
        /// </summary>
        public bool AddLog(TBL_MESSAGE_LOG logModel)
        {
            StringBuilder strSql = new StringBuilder();
            // Inserts a row with every column taken from logModel, including ID, so the caller
            // must assign a unique ID beforehand. When a column is added, the column list, the
            // placeholder list and the parameter array below must all be updated together, and the
            // names must match.
            strSql.Append("insert into TBL_MESSAGE_LOG (ID,TITLE,CONTENT,SENDID,SENDNAME,SENDTIME,TYPE,URL,PARAM,RECEIVEID,RECEIVENAME,OPENTIME,STATE,ORG_ID,PARTY_ORG_ID,IS_CAMP,METTING_ID,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6)");
            strSql.Append("values");
            strSql.Append("(@ID,@TITLE,@CONTENT,@SENDID,@SENDNAME,@SENDTIME,@TYPE,@URL,@PARAM,@RECEIVEID,@RECEIVENAME,@OPENTIME,@STATE,@ORG_ID,@PARTY_ORG_ID,@IS_CAMP,@METTING_ID,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@EXTENDCODE5,@EXTENDCODE6)");

            #region Sql参数
            MySqlParameter[] parameters ={
					        new MySqlParameter("@ID", logModel.ID),
                            new MySqlParameter("@TITLE", logModel.TITLE),
                            new MySqlParameter("@CONTENT", logModel.CONTENT),
                            new MySqlParameter("@SENDID",logModel.SENDID),
                            new MySqlParameter("@SENDNAME", logModel.SENDNAME),
                            new MySqlParameter("@SENDTIME", logModel.SENDTIME),
                            new MySqlParameter("@TYPE",logModel.TYPE),
                            new MySqlParameter("@URL", logModel.URL),
                            new MySqlParameter("@PARAM", logModel.PARAM),
                            new MySqlParameter("@RECEIVEID",logModel.RECEIVEID),
                            new MySqlParameter("@RECEIVENAME", logModel.RECEIVENAME),
                            new MySqlParameter("@OPENTIME", logModel.OPENTIME),
                            new MySqlParameter("@STATE", logModel.STATE),
                            new MySqlParameter("@ORG_ID", logModel.ORG_ID),
                            new MySqlParameter("@PARTY_ORG_ID", logModel.PARTY_ORG_ID),
                            new MySqlParameter("@IS_CAMP", logModel.IS_CAMP),
                            new MySqlParameter("@METTING_ID", logModel.METTING_ID),
                            new MySqlParameter("@EXTENDCODE1", logModel.EXTENDCODE1),
                            new MySqlParameter("@EXTENDCODE2", logModel.EXTENDCODE2),
                            new MySqlParameter("@EXTENDCODE3", logModel.EXTENDCODE3),
                            new MySqlParameter("@EXTENDCODE4", logModel.EXTENDCODE4),
                            new MySqlParameter("@EXTENDCODE5", logModel.EXTENDCODE5),
                            new MySqlParameter("@EXTENDCODE6", logModel.EXTENDCODE6)
                                        };
            #endregion

            // ExecuteSql returns the affected row count. A successful single insert gives 1 and
            // true, and a count of 0 gives false.
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 编辑一条日志
        /// </summary>
        public bool EditLog(TBL_MESSAGE_LOG logModel)
        {
            // Overwrites every column of the row whose ID equals logModel.ID with the model's
            // values, so properties left unset on the model are written too. For a partial change,
            // load the row with GetModel first or use the three-argument EditLog.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_MESSAGE_LOG set ");
            strSql.Append("TITLE=@TITLE,");
            strSql.Append("CONTENT=@CONTENT,");
            strSql.Append("SENDID=@SENDID,");
            strSql.Append("SENDNAME=@SENDNAME,");
            strSql.Append("SENDTIME=@SENDTIME,");
            strSql.Append("TYPE=@TYPE,");
            strSql.Append("URL=@URL,");
            strSql.Append("PARAM=@PARAM,");
            strSql.Append("RECEIVEID=@RECEIVEID,");
            strSql.Append("RECEIVENAME=@RECEIVENAME,");
            strSql.Append("OPENTIME=@OPENTIME,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("PARTY_ORG_ID=@PARTY_ORG_ID,");
            strSql.Append("IS_CAMP=@IS_CAMP,");
            strSql.Append("METTING_ID=@METTING_ID,");
            strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
            strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
            strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
            strSql.Append("EXTENDCODE5=@EXTENDCODE5,");
            strSql.Append("EXTENDCODE6=@EXTENDCODE6");
            // The EXTENDCODE6 fragment has no trailing comma because it is the last assignment. '
            // where ' is the next text after it.
            strSql.Append(" where ID=@ID");

            #region Sql参数
            MySqlParameter[] parameters ={
					        new MySqlParameter("@TITLE", logModel.TITLE),
                            new MySqlParameter("@CONTENT", logModel.CONTENT),
                            new MySqlParameter("@SENDID",logModel.SENDID),
                            new MySqlParameter("@SENDNAME", logModel.SENDNAME),
                            new MySqlParameter("@SENDTIME", logModel.SENDTIME),
                            new MySqlParameter("@TYPE",logModel.TYPE),
                            new MySqlParameter("@URL", logModel.URL),
                            new MySqlParameter("@PARAM", logModel.PARAM),
                            new MySqlParameter("@RECEIVEID",logModel.RECEIVEID),
                            new MySqlParameter("@RECEIVENAME", logModel.RECEIVENAME),
                            new MySqlParameter("@OPENTIME", logModel.OPENTIME),
                            new MySqlParameter("@STATE", logModel.STATE),
                            new MySqlParameter("@ORG_ID", logModel.ORG_ID),
                            new MySqlParameter("@PARTY_ORG_ID", logModel.PARTY_ORG_ID),
                            new MySqlParameter("@IS_CAMP", logModel.IS_CAMP),
                            new MySqlParameter("@METTING_ID", logModel.METTING_ID),
                            new MySqlParameter("@EXTENDCODE1", logModel.EXTENDCODE1),
                            new MySqlParameter("@EXTENDCODE2", logModel.EXTENDCODE2),
                            new MySqlParameter("@EXTENDCODE3", logModel.EXTENDCODE3),
                            new MySqlParameter("@EXTENDCODE4", logModel.EXTENDCODE4),
                            new MySqlParameter("@EXTENDCODE5", logModel.EXTENDCODE5),
                            new MySqlParameter("@EXTENDCODE6", logModel.EXTENDCODE6),
                            new MySqlParameter("@ID", logModel.ID)
                                        };
            #endregion

            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool EditLog(string id,string openTime,string state)
        {
            // Changes only OPENTIME and STATE of one message, found by ID, and leaves all other
            // columns as they are stored.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_MESSAGE_LOG set ");
            strSql.Append("OPENTIME=@OPENTIME,");
            strSql.Append("STATE=@STATE");
            strSql.Append(" where ID=@ID");

            #region Sql参数
            MySqlParameter[] parameters ={                           
                            new MySqlParameter("@OPENTIME", openTime),
                            new MySqlParameter("@STATE", state),
                            new MySqlParameter("@ID", id)
                                        };
            #endregion

            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool EditReceiveLog(string receiveId, string openTime,string state)
        {
            // Applies openTime and state to every message of receiveId that still has STATE 0.
            // After a move to another state, those rows no longer count in GetPendingCount. The
            // method returns false when ExecuteSql reports zero rows, which is the case for a
            // receiver with no such rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_MESSAGE_LOG set ");
            strSql.Append("OPENTIME=@OPENTIME,");
            strSql.Append("STATE=@STATE");
            strSql.Append(" where RECEIVEID=@RECEIVEID and STATE=0");

            #region Sql参数
            MySqlParameter[] parameters ={
							new MySqlParameter("@OPENTIME", openTime),
                            new MySqlParameter("@STATE", state),
                            new MySqlParameter("@RECEIVEID", receiveId)
                                        };
            #endregion

            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 将实体类转换为model
        /// </summary>
        /// <param name="model"></param>
        /// <param name="dr"></param>
        private void DataRowToModel(TBL_MESSAGE_LOG model, DataRow dr)
        {
            // Copies each column that exists in the row's table into the model as a string.
            // Checking Columns.Contains first lets the mapper accept queries that select only some
            // columns. DBNull turns into an empty string through ToString, so it is skipped along
            // with genuinely empty values. Those properties keep whatever the model already held,
            // which for a new model is the default.
            if (dr.Table.Columns.Contains("ID"))
            {
                if (dr["ID"] != null && dr["ID"].ToString() != "")
                {
                    model.ID = dr["ID"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("TITLE"))
            {
                if (dr["TITLE"] != null && dr["TITLE"].ToString() != "")
                {
                    model.TITLE = dr["TITLE"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("CONTENT"))
            {
                if (dr["CONTENT"] != null && dr["CONTENT"].ToString() != "")
                {
                    model.CONTENT = dr["CONTENT"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("SENDID"))
            {
                if (dr["SENDID"] != null && dr["SENDID"].ToString() != "")
                {
                    model.SENDID = dr["SENDID"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("SENDNAME"))
            {
                if (dr["SENDNAME"] != null && dr["SENDNAME"].ToString() != "")
                {
                    model.SENDNAME = dr["SENDNAME"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("SENDTIME"))
            {
                if (dr["SENDTIME"] != null && dr["SENDTIME"].ToString() != "")
                {
                    // If this column holds a DateTime, ToString formats it with the current
                    // culture. The resulting string therefore depends on the culture settings of
                    // the process.
                    model.SENDTIME = dr["SENDTIME"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("TYPE"))
            {
                if (dr["TYPE"] != null && dr["TYPE"].ToString() != "")
                {
                    model.TYPE = dr["TYPE"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("URL"))
            {
                if (dr["URL"] != null && dr["URL"].ToString() != "")
                {
                    model.URL = dr["URL"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("PARAM"))
            {
                if (dr["PARAM"] != null && dr["PARAM"].ToString() != "")
                {
                    model.PARAM = dr["PARAM"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("RECEIVEID"))
            {
                if (dr["RECEIVEID"] != null && dr["RECEIVEID"].ToString() != "")
                {
                    model.RECEIVEID = dr["RECEIVEID"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("RECEIVENAME"))
            {
                if (dr["RECEIVENAME"] != null && dr["RECEIVENAME"].ToString() != "")
                {
                    model.RECEIVENAME = dr["RECEIVENAME"].ToString();
                }
            } 
            if (dr.Table.Columns.Contains("OPENTIME"))
            {
                if (dr["OPENTIME"] != null && dr["OPENTIME"].ToString() != "")
                {
                    model.OPENTIME = dr["OPENTIME"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("STATE"))
            {
                if (dr["STATE"] != null && dr["STATE"].ToString() != "")
                {
                    // STATE is stored on the model as text, so a numeric 0 in the column is read
                    // back as "0", the same value GetPendingCount compares against.
                    model.STATE = dr["STATE"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("ORG_ID"))
            {
                if (dr["ORG_ID"] != null && dr["ORG_ID"].ToString() != "")
                {
                    model.ORG_ID = dr["ORG_ID"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("PARTY_ORG_ID"))
            {
                if (dr["PARTY_ORG_ID"] != null && dr["PARTY_ORG_ID"].ToString() != "")
                {
                    model.PARTY_ORG_ID = dr["PARTY_ORG_ID"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("IS_CAMP"))
            {
                if (dr["IS_CAMP"] != null && dr["IS_CAMP"].ToString() != "")
                {
                    model.IS_CAMP = dr["IS_CAMP"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("METTING_ID"))
            {
                if (dr["METTING_ID"] != null && dr["METTING_ID"].ToString() != "")
                {
                    model.METTING_ID = dr["METTING_ID"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("EXTENDCODE1"))
            {
                if (dr["EXTENDCODE1"] != null && dr["EXTENDCODE1"].ToString() != "")
                {
                    model.EXTENDCODE1 = dr["EXTENDCODE1"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("EXTENDCODE2"))
            {
                if (dr["EXTENDCODE2"] != null && dr["EXTENDCODE2"].ToString() != "")
                {
                    model.EXTENDCODE2 = dr["EXTENDCODE2"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("EXTENDCODE3"))
            {
                if (dr["EXTENDCODE3"] != null && dr["EXTENDCODE3"].ToString() != "")
                {
                    model.EXTENDCODE3 = dr["EXTENDCODE3"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("EXTENDCODE4"))
            {
                if (dr["EXTENDCODE4"] != null && dr["EXTENDCODE4"].ToString() != "")
                {
                    model.EXTENDCODE4 = dr["EXTENDCODE4"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("EXTENDCODE5"))
            {
                if (dr["EXTENDCODE5"] != null && dr["EXTENDCODE5"].ToString() != "")
                {
                    model.EXTENDCODE5 = dr["EXTENDCODE5"].ToString();
                }
            }
            if (dr.Table.Columns.Contains("EXTENDCODE6"))
            {
                if (dr["EXTENDCODE6"] != null && dr["EXTENDCODE6"].ToString() != "")
                {
                    model.EXTENDCODE6 = dr["EXTENDCODE6"].ToString();
                }
            }
        }
    }
}
