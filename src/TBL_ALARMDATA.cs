/*
 * Reads and writes alarm records in the MySQL table TBL_ALARMDATA through the shared MySqlHelper,
 * converting rows to and from the OA alarm model. Single-record methods bind every value as a
 * named parameter. List, count, paging and export methods append caller-supplied filter and sort
 * text directly after WHERE and ORDER BY. DataRowToModel is the one converter from DataRow to
 * model, used by GetModel and, through DataTableToList, by QueryList. The overloads that take
 * pOrgId cross-join a one-row table exposing get_Org_child_list(@pOrgId) as cids, so filters can
 * call find_in_set against it. The extension methods build day-by-day counts, per-code totals,
 * export tables, and searches for overdue leave and car-use records that no alarm row references
 * yet.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
using ZalbeNo.IDAL.OA;
using MySql.Data.MySqlClient;
using ZalbeNo.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;


namespace ZalbeNo.OracleDAL
{
    /// <summary>
    /// 数据访问类:TBL_ALARMDATA
    /// </summary>
    public class TBL_ALARMDATA : ITBL_ALARMDATA
    {
        public TBL_ALARMDATA()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Issues a count(1) filtered on ID and returns whatever MySqlHelper.Exists makes of
            // that count; the ID is bound as @ID and not spliced into the text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from TBL_ALARMDATA");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.OA.TBL_ALARMDATA model)
        {
            // Inserts all thirty columns, including ID, so the caller must fill model.ID before
            // calling; the column list, the placeholder list and the parameter array must stay in
            // step when a column is added.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TBL_ALARMDATA(");
            strSql.Append("ID,DVC_ID,ORG_ID,TYPE,TIME,ADDR,PIC,PICSRC,VALUE,ALARM_TYPE,ALARM_DES,EMP_ID,USERS_UID,CAR_ID,CAR_NUM,LEAVE_ID,CARAPPLY_ID,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,CHANNEL,CHANNELTYPE,CUSTOMINFO,DEVSERIAL,ALARMID,ALARMTYPE,CHANNELNAME)");
            strSql.Append(" values (");
            strSql.Append("@ID,@DVC_ID,@ORG_ID,@TYPE,@TIME,@ADDR,@PIC,@PICSRC,@VALUE,@ALARM_TYPE,@ALARM_DES,@EMP_ID,@USERS_UID,@CAR_ID,@CAR_NUM,@LEAVE_ID,@CARAPPLY_ID,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@EXTENDCODE5,@EXTENDCODE6,@CHANNEL,@CHANNELTYPE,@CUSTOMINFO,@DEVSERIAL,@ALARMID,@ALARMTYPE,@CHANNELNAME)");
            // Parameters are matched to placeholders by name, so the array order does not have to
            // follow the column order.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@DVC_ID", model.DVC_ID),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@TYPE", model.TYPE),
					new MySqlParameter("@TIME", model.TIME),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@PIC", model.PIC),
					new MySqlParameter("@PICSRC", model.PICSRC),
					new MySqlParameter("@VALUE", model.VALUE),
					new MySqlParameter("@ALARM_TYPE", model.ALARM_TYPE),
					new MySqlParameter("@ALARM_DES", model.ALARM_DES),
					new MySqlParameter("@EMP_ID", model.EMP_ID),
					new MySqlParameter("@USERS_UID", model.USERS_UID),
					new MySqlParameter("@CAR_ID", model.CAR_ID),
					new MySqlParameter("@CAR_NUM", model.CAR_NUM),
					new MySqlParameter("@LEAVE_ID", model.LEAVE_ID),
					new MySqlParameter("@CARAPPLY_ID", model.CARAPPLY_ID),
					new MySqlParameter("@EXTENDCODE1", model.EXTENDCODE1),
					new MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
					new MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
					new MySqlParameter("@EXTENDCODE4", model.EXTENDCODE4),
					new MySqlParameter("@EXTENDCODE5", model.EXTENDCODE5),
					new MySqlParameter("@EXTENDCODE6", model.EXTENDCODE6),
					new MySqlParameter("@CHANNEL", model.CHANNEL),
					new MySqlParameter("@CHANNELTYPE", model.CHANNELTYPE),
					new MySqlParameter("@CUSTOMINFO", model.CUSTOMINFO),
					new MySqlParameter("@DEVSERIAL", model.DEVSERIAL),
					new MySqlParameter("@ALARMID", model.ALARMID),
					new MySqlParameter("@ALARMTYPE", model.ALARMTYPE),
					new MySqlParameter("@CHANNELNAME", model.CHANNELNAME)};
            // ExecuteSql returns the affected row count; any count above zero is reported as
            // success and zero as failure.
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
        /// 更新一条数据
        /// </summary>
        public bool Update(ZalbeNo.Model.OA.TBL_ALARMDATA model)
        {
            // Overwrites every column except ID with the model's current values, so properties
            // left unset on the model replace the stored values; a partial update needs a model
            // loaded first through GetModel.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_ALARMDATA set ");
            strSql.Append("DVC_ID=@DVC_ID,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("TYPE=@TYPE,");
            strSql.Append("TIME=@TIME,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("PIC=@PIC,");
            strSql.Append("PICSRC=@PICSRC,");
            strSql.Append("VALUE=@VALUE,");
            strSql.Append("ALARM_TYPE=@ALARM_TYPE,");
            strSql.Append("ALARM_DES=@ALARM_DES,");
            strSql.Append("EMP_ID=@EMP_ID,");
            strSql.Append("USERS_UID=@USERS_UID,");
            strSql.Append("CAR_ID=@CAR_ID,");
            strSql.Append("CAR_NUM=@CAR_NUM,");
            strSql.Append("LEAVE_ID=@LEAVE_ID,");
            strSql.Append("CARAPPLY_ID=@CARAPPLY_ID,");
            strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
            strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
            strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
            strSql.Append("EXTENDCODE5=@EXTENDCODE5,");
            strSql.Append("EXTENDCODE6=@EXTENDCODE6,");
            strSql.Append("CHANNEL=@CHANNEL,");
            strSql.Append("CHANNELTYPE=@CHANNELTYPE,");
            strSql.Append("CUSTOMINFO=@CUSTOMINFO,");
            strSql.Append("DEVSERIAL=@DEVSERIAL,");
            strSql.Append("ALARMID=@ALARMID,");
            strSql.Append("ALARMTYPE=@ALARMTYPE,");
            strSql.Append("CHANNELNAME=@CHANNELNAME");
            // ID only selects the row and is never changed; an ID with no matching row affects
            // zero rows and makes the method return false.
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@DVC_ID", model.DVC_ID),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@TYPE", model.TYPE),
					new MySqlParameter("@TIME", model.TIME),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@PIC", model.PIC),
					new MySqlParameter("@PICSRC", model.PICSRC),
					new MySqlParameter("@VALUE", model.VALUE),
					new MySqlParameter("@ALARM_TYPE", model.ALARM_TYPE),
					new MySqlParameter("@ALARM_DES", model.ALARM_DES),
					new MySqlParameter("@EMP_ID", model.EMP_ID),
					new MySqlParameter("@USERS_UID", model.USERS_UID),
					new MySqlParameter("@CAR_ID", model.CAR_ID),
					new MySqlParameter("@CAR_NUM", model.CAR_NUM),
					new MySqlParameter("@LEAVE_ID", model.LEAVE_ID),
					new MySqlParameter("@CARAPPLY_ID", model.CARAPPLY_ID),
					new MySqlParameter("@EXTENDCODE1", model.EXTENDCODE1),
					new MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
					new MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
					new MySqlParameter("@EXTENDCODE4", model.EXTENDCODE4),
					new MySqlParameter("@EXTENDCODE5", model.EXTENDCODE5),
					new MySqlParameter("@EXTENDCODE6", model.EXTENDCODE6),
					new MySqlParameter("@CHANNEL", model.CHANNEL),
					new MySqlParameter("@CHANNELTYPE", model.CHANNELTYPE),
					new MySqlParameter("@CUSTOMINFO", model.CUSTOMINFO),
					new MySqlParameter("@DEVSERIAL", model.DEVSERIAL),
					new MySqlParameter("@ALARMID", model.ALARMID),
					new MySqlParameter("@ALARMTYPE", model.ALARMTYPE),
					new MySqlParameter("@CHANNELNAME", model.CHANNELNAME),
					new MySqlParameter("@ID", model.ID)};

            // Because @ID is bound by name, its place at the end of the array does not matter.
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
        /// 删除一条数据
        /// </summary>
        public bool Delete(string ID)
        {

            // Removes at most the rows whose ID equals the argument; false means no row matched,
            // not that an error occurred.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TBL_ALARMDATA ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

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
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            // Deletes every row whose ID appears in IDlist and returns true when at least one was
            // removed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TBL_ALARMDATA ");
            MySqlParameter[] parameters;
            // The IN list is the text that MySqlHelper.BuildInClause returns for IDlist with the
            // "@ID" prefix, and the same call hands back through its out argument the parameter
            // array passed to ExecuteSql.
            strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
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
        /// 得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.OA.TBL_ALARMDATA GetModel(string ID)
        {

            // Loads the row with the given ID and converts it through DataRowToModel; returns null
            // when no row matches.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,DVC_ID,ORG_ID,TYPE,TIME,ADDR,PIC,PICSRC,VALUE,ALARM_TYPE,ALARM_DES,EMP_ID,USERS_UID,CAR_ID,CAR_NUM,LEAVE_ID,CARAPPLY_ID,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,CHANNEL,CHANNELTYPE,CUSTOMINFO,DEVSERIAL,ALARMID,ALARMTYPE,CHANNELNAME from TBL_ALARMDATA ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

            ZalbeNo.Model.OA.TBL_ALARMDATA model = new ZalbeNo.Model.OA.TBL_ALARMDATA();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // Only the first row of the first result table is used; if the table somehow held
            // several rows for one ID, the others are ignored.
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
        /// 得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.OA.TBL_ALARMDATA DataRowToModel(DataRow row)
        {
            // Builds a model from a row: a null row gives an empty model, and each column found is
            // copied as text except TIME and PIC. Database NULLs arrive as DBNull, which passes
            // the != null checks and becomes an empty string through ToString.
            ZalbeNo.Model.OA.TBL_ALARMDATA model = new ZalbeNo.Model.OA.TBL_ALARMDATA();
            if (row != null)
            {
                // Columns read here without a Contains check must exist in the row's table,
                // because the DataRow indexer throws for an unknown column name; a query that
                // leaves one out cannot be passed to this method.
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["DVC_ID"] != null)
                {
                    model.DVC_ID = row["DVC_ID"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["TYPE"] != null)
                {
                    model.TYPE = row["TYPE"].ToString();
                }
                // The empty-string test filters out DBNull, whose ToString is empty, so a NULL
                // TIME leaves model.TIME at its default rather than failing in DateTime.Parse.
                if (row["TIME"] != null && row["TIME"].ToString() != "")
                {
                    model.TIME = DateTime.Parse(row["TIME"].ToString());
                }
                if (row["ADDR"] != null)
                {
                    model.ADDR = row["ADDR"].ToString();
                }
                // A NULL PIC is DBNull and stringifies to empty, so it is skipped; any real value
                // must be a byte array, or the cast throws.
                if (row["PIC"] != null && row["PIC"].ToString() != "")
                {
                    model.PIC = (byte[])row["PIC"];
                }
                if (row["PICSRC"] != null)
                {
                    model.PICSRC = row["PICSRC"].ToString();
                }
                if (row["VALUE"] != null)
                {
                    model.VALUE = row["VALUE"].ToString();
                }
                if (row["ALARM_TYPE"] != null)
                {
                    model.ALARM_TYPE = row["ALARM_TYPE"].ToString();
                }
                if (row["ALARM_DES"] != null)
                {
                    model.ALARM_DES = row["ALARM_DES"].ToString();
                }
                if (row["EMP_ID"] != null)
                {
                    model.EMP_ID = row["EMP_ID"].ToString();
                }
                if (row["USERS_UID"] != null)
                {
                    model.USERS_UID = row["USERS_UID"].ToString();
                }
                if (row["CAR_ID"] != null)
                {
                    model.CAR_ID = row["CAR_ID"].ToString();
                }
                if (row["CAR_NUM"] != null)
                {
                    model.CAR_NUM = row["CAR_NUM"].ToString();
                }
                if (row["LEAVE_ID"] != null)
                {
                    model.LEAVE_ID = row["LEAVE_ID"].ToString();
                }
                if (row["CARAPPLY_ID"] != null)
                {
                    model.CARAPPLY_ID = row["CARAPPLY_ID"].ToString();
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
                if (row["EXTENDCODE5"] != null)
                {
                    model.EXTENDCODE5 = row["EXTENDCODE5"].ToString();
                }
                if (row["EXTENDCODE6"] != null)
                {
                    model.EXTENDCODE6 = row["EXTENDCODE6"].ToString();
                }
                // From here on, columns are optional: each is copied only if the result set has
                // it. DataColumnCollection.Contains ignores case, so the lowercase org_name
                // produced by the joined queries also fills ORG_NAME.
                if (row.Table.Columns.Contains("ORG_NAME"))
                {
                    if (row["ORG_NAME"] != null)
                    {
                        model.ORG_NAME = row["ORG_NAME"].ToString();
                    }
                }

                if (row.Table.Columns.Contains("CHANNEL"))
                {
                    if (row["CHANNEL"] != null)
                    {
                        model.CHANNEL = row["CHANNEL"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("CHANNELTYPE"))
                {
                    if (row["CHANNELTYPE"] != null)
                    {
                        model.CHANNELTYPE = row["CHANNELTYPE"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("CUSTOMINFO"))
                {
                    if (row["CUSTOMINFO"] != null)
                    {
                        model.CUSTOMINFO = row["CUSTOMINFO"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("DEVSERIAL"))
                {
                    if (row["DEVSERIAL"] != null)
                    {
                        model.DEVSERIAL = row["DEVSERIAL"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("ALARMID"))
                {
                    if (row["ALARMID"] != null)
                    {
                        model.ALARMID = row["ALARMID"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("ALARMTYPE"))
                {
                    if (row["ALARMTYPE"] != null)
                    {
                        model.ALARMTYPE = row["ALARMTYPE"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("CHANNELNAME"))
                {
                    if (row["CHANNELNAME"] != null)
                    {
                        model.CHANNELNAME = row["CHANNELNAME"].ToString();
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
            // Returns every column, PIC included, for all rows matching strWhere. strWhere must
            // not be null because Trim is called on it, and an empty or blank value returns the
            // whole table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,DVC_ID,ORG_ID,TYPE,TIME,ADDR,PIC,PICSRC,VALUE,ALARM_TYPE,ALARM_DES,EMP_ID,USERS_UID,CAR_ID,CAR_NUM,LEAVE_ID,CARAPPLY_ID,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,CHANNEL,CHANNELTYPE,CUSTOMINFO,DEVSERIAL,ALARMID,ALARMTYPE,CHANNELNAME ");
            strSql.Append(" FROM TBL_ALARMDATA ");
            // Only blank text skips the WHERE; anything else is appended as raw SQL, so the caller
            // supplies a complete condition using this table's column names.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts rows matching strWhere, with the same blank-means-all rule as GetList;
            // GetSingle returning null is reported as 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TBL_ALARMDATA ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = MySqlHelper.GetSingle(strSql.ToString());
            // A null scalar is mapped to 0 so callers always receive a number.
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
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, string pOrgId)
        {
            StringBuilder strSql = new StringBuilder();
            // t1 lists each distinct ORG_ID that has alarms, t2 keeps those found by find_in_set
            // in the comma-separated list from get_Org_child_list(@pOrgId), and the outer query
            // counts alarms whose ORG_ID is in t2. So the count covers only the organisations that
            // list returns.
            strSql.Append(" WITH t1 as(SELECT ORG_ID from TBL_ALARMDATA GROUP BY ORG_ID )   ,t2 as(SELECT ORG_ID from t1 ,(select get_Org_child_list(@pOrgId) cids) s WHERE  find_in_set(org_id,cids)  )    SELECT count(1) from TBL_ALARMDATA WHERE ORG_ID in (SELECT ORG_ID from t2)  ");
            if (!string.IsNullOrWhiteSpace(strWhere))
            {
                // Here cids exists only inside t2, so a filter written for the cross-joined
                // overloads that contains find_in_set(org_id, cids) would not resolve in the outer
                // query. That text is therefore replaced with 1=1, leaning on t2 for the same
                // restriction. The match is exact, spacing included: "find_in_set(org_id,cids)" is
                // not rewritten.
                strWhere = strWhere.Replace("find_in_set(org_id, cids)", " 1=1 ");
                strSql.Append("  and " + strWhere);
            }
            MySqlParameter[] parameters = {
					new MySqlParameter("@pOrgId", pOrgId)			};
            object obj = MySqlHelper.GetSingle(strSql.ToString(), parameters);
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
            // Pages over a derived table T that adds org_name from fire_org and emp_name from
            // TBL_SYS_EMP, joined only to rows with IS_ADMIN '0'. Both joins are left joins, so
            // alarms without a match still appear with null names. PIC is not selected, and
            // ALARM_DES comes back with one fixed phrase replaced by another. strWhere and orderby
            // must not be null because both are trimmed.
            strSql.Append("SELECT ID,DVC_ID,ORG_ID,TYPE,TIME,ADDR,PICSRC,VALUE,ALARM_TYPE,replace(ALARM_DES,'非法外出','违规外出') ALARM_DES,EMP_ID,USERS_UID,CAR_ID,CAR_NUM,LEAVE_ID,CARAPPLY_ID,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,CHANNEL,CHANNELTYPE,CUSTOMINFO,DEVSERIAL,ALARMID,ALARMTYPE,CHANNELNAME,org_name,emp_name from (select j.*, k.org_name,m.emp_name from tbl_alarmdata j left join fire_org k on j.org_id = k.org_id left join TBL_SYS_EMP m on m.IS_ADMIN='0' and j.EMP_ID = m.id) T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append(" order by  " + orderby);
            }
            // endIndex is exclusive and the LIMIT count is endIndex minus the clamped start. For
            // example, startIndex 20 and endIndex 40 give "limit 20 , 20", returning the 21st to
            // 40th rows. startIndex -5 and endIndex 10 give "limit 0 , 10".
            startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" limit {0} , {1}", startIndex, endIndex - startIndex);
            return MySqlHelper.Query(strSql.ToString());
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex, string pOrgId)
        {
            StringBuilder strSql = new StringBuilder();
            // Same as the overload above, except that T is cross-joined with the one-row table s,
            // so strWhere may refer to cids, for example find_in_set(org_id, cids), to limit rows
            // to the organisation list for pOrgId. Nothing is limited unless strWhere does so.
            strSql.Append("SELECT ID,DVC_ID,ORG_ID,TYPE,TIME,ADDR,PICSRC,VALUE,ALARM_TYPE,replace(ALARM_DES,'非法外出','违规外出') ALARM_DES,EMP_ID,USERS_UID,CAR_ID,CAR_NUM,LEAVE_ID,CARAPPLY_ID,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,CHANNEL,CHANNELTYPE,CUSTOMINFO,DEVSERIAL,ALARMID,ALARMTYPE,CHANNELNAME,org_name,emp_name from (select j.*, k.org_name,m.emp_name from tbl_alarmdata j left join fire_org k on j.org_id = k.org_id left join TBL_SYS_EMP m on m.IS_ADMIN='0' and j.EMP_ID = m.id) T ,(select get_Org_child_list(@pOrgId) cids) s ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append(" order by  " + orderby);
            }
            startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" limit {0} , {1}", startIndex, endIndex - startIndex);
            MySqlParameter[] parameters = {
					new MySqlParameter("@pOrgId", pOrgId)			};
            return MySqlHelper.Query(strSql.ToString(), parameters);
        }
        ///<summary>
        ///分页查询
        /// </summary>
        public List<ZalbeNo.Model.OA.TBL_ALARMDATA> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Fetches one page through QueryPage and converts every row into a model.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }


        /// <summary>
        /// 按指定条件进行查询
        /// </summary>
        /// <param name="order">排序方式</param>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {

            // PageIndex counts from 1: PageIndex 3 with PageSize 10 gives startIndex 20 and "limit
            // 20, 10", the 21st to 30th rows. PageIndex 0 would give a negative offset.
            int startIndex = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // t.* brings in every alarm column, PIC included, plus org_name. That satisfies all
            // the unchecked column reads in DataRowToModel and fills ORG_NAME.
            strSql.Append(" SELECT t.* FROM (select j.*, k.org_name from tbl_alarmdata j left join fire_org k on j.org_id = k.org_id) t  ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            // Unlike GetListByPage, the second LIMIT value here is the page size itself and is not
            // computed from an end index.
            strSql.Append(" limit " + startIndex.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 查询表
        /// </summary>
        private List<ZalbeNo.Model.OA.TBL_ALARMDATA> DataTableToList(DataTable dt)
        {
            // An empty table gives an empty list, never null.
            List<ZalbeNo.Model.OA.TBL_ALARMDATA> ListAlarmData = new List<ZalbeNo.Model.OA.TBL_ALARMDATA>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ListAlarmData.Add(DataRowToModel(dr));
                }
            }
            return ListAlarmData;
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 查7天内的报警状况
        /// </summary>
        public DataTable TotalDaysAlarm(int daynum, string strwhere)
        {
            // This local strWhere holds the generated date rows and is separate from the strwhere
            // parameter, which filters the alarms; the two differ only by case.
            string strWhere = "";
            // 组装查询日期
            for (int i = daynum; i > 0; i--)
            {
                // Builds one single-column select per day, oldest first, joined with " union ".
                // With daynum 3 the dates are now minus 3, minus 2 and minus 1 days, so today is
                // not included. daynum must be at least 1, or t1 gets an empty body.
                if (i < daynum)
                {
                    strWhere += " union ";
                }
                // Each generated value keeps the current time of day. Only its date part is used
                // later, through date_format.
                strWhere += "select '" + DateTime.Now.AddDays(-i).ToString("yyyy-MM-dd HH:mm:ss") + "' D";
            }
            // 查询7天内的报警状况
            var strSql = new StringBuilder();
            strSql.Append(" with t1 as (" + strWhere + ")");
            // count(t2.TIME) counts only matched alarm rows, so a day with no alarms still
            // appears, with SL 0, thanks to the left join.
            strSql.Append(" select date_format(t1.d,'%Y-%m-%d') as RIQI, count(t2.TIME)  as SL");
            strSql.Append(" from t1 left join (select TIME from TBL_ALARMDATA ");
            if (strwhere != null && strwhere.Trim() != "")
            {
                strSql.Append("  where " + strwhere);
            }
            // The filter is applied inside t2, before the join, so it narrows the alarms counted
            // without removing days from t1. Days are matched by date only, ignoring the time of
            // day.
            strSql.Append("  ) t2 on  date_format(t1.d,'%Y-%m-%d') = date_format(t2.TIME,'%Y-%m-%d')");
            strSql.Append(" group by t1.d order by t1.d  ");

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 导出车辆信息
        /// </summary>
        public DataTable expListCar(int startIndex, int endIndex, string strWhere, string orderby)
        {
            StringBuilder strSql = new StringBuilder();
            // Builds an export table for vehicle alarms: car number, organisation name, and
            // EXTENDCODE1 turned into a label ('2', '3' and '4' each get fixed text; any other
            // value, NULL included, becomes empty). TIME is rendered as text to the second.
            strSql.Append("SELECT CAR_NUM,org_name,case EXTENDCODE1 when '2' then '违规外出' when '3' then '超速' when '4' then '越界' else '' end  EXTENDCODE1,date_format(TIME,'%Y-%m-%d %H:%i:%S') as TIME ,ALARM_DES FROM ( ");
            strSql.Append(" select j.*, k.org_name from tbl_alarmdata j left join fire_org k on j.org_id = k.org_id) T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                strSql.Append(" order by " + orderby);
            }
            startIndex = startIndex < 0 ? 0 : startIndex;
            // Same end-exclusive paging as GetListByPage. Here orderby may be null because it is
            // not trimmed, but strWhere is trimmed and must not be null.
            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
            return MySqlHelper.Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 导出人员信息
        /// </summary>
        public DataTable expListPerson(int startIndex, int endIndex, string strWhere, string orderby)
        {
            StringBuilder strSql = new StringBuilder();
            // Builds an export table for person alarms, with the employee name from non-admin rows
            // of TBL_SYS_EMP. EXTENDCODE1 codes '0', '1' and '2' become fixed labels and
            // everything else becomes empty. TIME is returned in its raw form, not formatted.
            strSql.Append("SELECT emp_name,org_name,case EXTENDCODE1 when '0' then '超期未归' when '1' then '不假外出' when '2' then '违规外出' else '' end EXTENDCODE1,TIME ,ALARM_DES FROM ( ");
            strSql.Append(" select j.*, k.org_name,m.emp_name from tbl_alarmdata j left join fire_org k on j.org_id = k.org_id left join TBL_SYS_EMP m on m.IS_ADMIN='0' and j.EMP_ID = m.id) T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                strSql.Append(" order by " + orderby);
            }
            startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);

            return MySqlHelper.Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 导出人员信息
        /// </summary>
        public DataTable expListPerson(int startIndex, int endIndex, string strWhere, string orderby, string pOrgId)
        {
            StringBuilder strSql = new StringBuilder();
            // Person export with the cross-joined cids table for pOrgId, so strWhere can restrict
            // rows with find_in_set. Unlike the overload above, orderby is trimmed here, so it
            // must not be null.
            strSql.Append("SELECT emp_name,org_name,case EXTENDCODE1 when '0' then '超期未归' when '1' then '不假外出' when '2' then '违规外出' else '' end EXTENDCODE1,TIME ,ALARM_DES from (select j.*, k.org_name,m.emp_name from tbl_alarmdata j left join fire_org k on j.org_id = k.org_id left join TBL_SYS_EMP m on m.IS_ADMIN='0' and j.EMP_ID = m.id) T ,(select get_Org_child_list(@pOrgId) cids) s ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append(" order by  " + orderby);
            }
            startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" limit {0} , {1}", startIndex, endIndex - startIndex);
            MySqlParameter[] parameters = {
					new MySqlParameter("@pOrgId", pOrgId)			};

            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 各报警状态总数量
        /// </summary>
        public DataTable alarmSta(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns one row with five totals, one per EXTENDCODE1 value from '0' to '4', under
            // the aliases CQWG, BJWC, FFWC, CS and CJ. IFNULL turns the NULL that sum gives over
            // zero matching rows into 0.
            strSql.Append(" select IFNULL(sum(case EXTENDCODE1 when '0' then 1 else 0 end),0) CQWG,IFNULL(sum(case EXTENDCODE1 when '1' then 1 else 0 end),0) BJWC,IFNULL(sum(case EXTENDCODE1 when '2' then 1 else 0 end),0) FFWC");
            strSql.Append(",IFNULL(sum(case EXTENDCODE1 when '3' then 1 else 0 end),0) CS ,IFNULL(sum(case EXTENDCODE1 when '4' then 1 else 0 end),0) CJ ");
            // WHERE is always emitted, so strWhere must be a non-empty condition; an empty string
            // leaves a dangling WHERE.
            strSql.Append(" from tbl_alarmdata where " + strWhere);
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 首页各报警状态人员数量
        /// </summary>
        public DataTable homeAlarmSta(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts rows per combination of ALARM_TYPE and EXTENDCODE1 and returns a single row
            // of five totals. coalesce gives 0 when the filter matches nothing.
            strSql.Append(" select  coalesce(sum(a.pcqwg),0) pcqwg,coalesce(sum(a.pffwc),0) pffwc,coalesce(sum(a.ccqwg),0) ccqwg ,coalesce(sum(a.cbjwc),0) cbjwc ,coalesce(sum(a.ccs),0) ccs  from(select ");
            // The pair is compared as "ALARM_TYPE_EXTENDCODE1". For example, ALARM_TYPE '2' with
            // EXTENDCODE1 '3' gives '2_3' and adds 1 to ccs. A NULL in either column makes CONCAT
            // return NULL, so such a row adds to no total.
            strSql.Append("CASE WHEN CONCAT(ALARM_TYPE,'_',EXTENDCODE1) ='1_0' THEN 1 ELSE 0 END pcqwg");
            strSql.Append(",CASE WHEN CONCAT(ALARM_TYPE,'_',EXTENDCODE1) ='1_1' THEN 1 ELSE 0 END pffwc");
            strSql.Append(",CASE WHEN CONCAT(ALARM_TYPE,'_',EXTENDCODE1) ='2_0' THEN 1 ELSE 0 END ccqwg");
            strSql.Append(",CASE WHEN CONCAT(ALARM_TYPE,'_',EXTENDCODE1) ='2_2' THEN 1 ELSE 0 END cbjwc");
            strSql.Append(",CASE WHEN CONCAT(ALARM_TYPE,'_',EXTENDCODE1) ='2_3' THEN 1 ELSE 0 END ccs");
            strSql.Append(" from (select * from tbl_alarmdata t  where " + strWhere + ") t) a");
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 预期未归
        /// </summary>
        public DataTable EmpLeaveAlarm(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Finds approved leave records (state '1') that are not marked returned (IS_RETURN not
            // '2', or NULL) and whose E_TIME is before @ETIME. The strWhere argument is bound as
            // @ETIME, so it must be a time value, not a condition. Each result row also carries
            // the employee's org_id and id and the leave-type title from DICTIONARY.
            strSql.Append(" select * from ( select l.*,e.org_id,e.id as emp_id,d.title as dic_text , ta.leave_id from OA_LEAVE l");
            // Employees are matched by removing 'u_' from the leave's ppl_id and comparing the
            // result with users_uid. Only non-admin rows take part.
            strSql.Append(" left join TBL_SYS_EMP e on e.IS_ADMIN='0' and replace(l.ppl_id,'u_','') = e.users_uid");
            strSql.Append(" left join DICTIONARY d on l.L_TYPE = d.id");
            strSql.Append(" left join tbl_alarmdata ta on l.id = ta.leave_id");
            strSql.Append(" where l.state = '1' and(l.IS_RETURN != '2' or l.IS_RETURN is null) and l.E_TIME< @ETIME");
            // The left join with tbl_alarmdata plus "leave_id is null" keeps only leave records
            // that no alarm row references yet. A leave record that already has an alarm is left
            // out.
            strSql.Append(" ) where leave_id is null");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ETIME", strWhere)			};
            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 预期未归计数
        /// </summary>
        public int EmpLeaveAlarmRecordNum(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts alarm rows whose LEAVE_ID equals the argument; a result above zero means an
            // alarm already references that leave record. A null scalar is reported as 0.
            strSql.Append(" select count(1)  FROM TBL_ALARMDATA a where a.LEAVE_ID = @LEAVE_ID");
            MySqlParameter[] parameters = {
					new MySqlParameter("@LEAVE_ID", strWhere)			};
            object obj = MySqlHelper.GetSingle(strSql.ToString(), parameters);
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
        /// 车辆预期未归
        /// </summary>
        public DataTable CarLeaveAlarm(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Works like EmpLeaveAlarm, but for car applications. It finds approved applications
            // (state '1') whose EXTENDCODE2 is not '2', or is NULL, and that no alarm row
            // references through carapply_id yet. Each row adds the car's org_id.
            strSql.Append(" select *  from( select carapply.*, c.org_id ,ta.carapply_id from TBL_SYS_CARAPPLY carapply ");
            strSql.Append(" left join TBL_SYS_CAR c on c.id = carapply.carid");
            strSql.Append(" left join tbl_alarmdata ta on carapply.id = ta.carapply_id");
            // FINISHTIME is compared with the argument after date_format, so the argument must be
            // text MySQL reads as a date and time. The strWhere argument is this value, not a
            // condition.
            strSql.Append(" where carapply.state = '1' and(carapply.EXTENDCODE2 != '2' or carapply.EXTENDCODE2 is null) and carapply.FINISHTIME < date_format(@FINISHTIME,'%Y-%m-%d %H:%i:%s')");
            strSql.Append("   ) where carapply_id is null");
            MySqlParameter[] parameters = {
					new MySqlParameter("@FINISHTIME", strWhere)			};
            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 车辆预期未归计数
        /// </summary>
        public int CarLeaveAlarmRecordNum(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts alarm rows whose CARAPPLY_ID equals the argument; a result above zero means
            // an alarm already references that application.
            strSql.Append(" select count(1)  FROM TBL_ALARMDATA a where a.CARAPPLY_ID = @CARAPPLY_ID");
            MySqlParameter[] parameters = {
					new MySqlParameter("@CARAPPLY_ID", strWhere)			};
            object obj = MySqlHelper.GetSingle(strSql.ToString(), parameters);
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
        /// 报警接受人员
        /// </summary>
        public DataTable AlarmDataReceiveEmp(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Selects every column of TBL_ALARMDATA_RECEIVEEMP plus t.rowid, filtered by the raw
            // strWhere. WHERE is always emitted, so an empty strWhere leaves an incomplete
            // statement.
            strSql.Append(" select t.*, t.rowid from TBL_ALARMDATA_RECEIVEEMP t where " + strWhere);
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        #endregion  ExtensionMethod
    }
}
