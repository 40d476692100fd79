/*
 * Reads and writes person access records in the TBL_PERSONACCESS MySQL table through the static
 * MySqlHelper, and serves statistics and alarm checks built on those records. Single-row add,
 * update, delete and lookup bind their values as named parameters, while the list, count, paging
 * and statistics methods splice caller-supplied WHERE and ORDER BY text straight into the SQL.
 * Org-scoped variants join a one-row table whose cids column comes from get_Org_child_list, so
 * caller filters can use find_in_set(org_id, cids). Rows come back as DataTables or DataSets, or
 * are mapped through DataRowToModel, which GetModel and DataTableToList (behind QueryList) share.
 * The class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
using ZalbeNo.Model;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL
{
    /// <summary>
    /// 数据访问类:TBL_PERSONACCESS
    /// </summary>
    public class TBL_PERSONACCESS:ITBL_PERSONACCESS
    {
        public TBL_PERSONACCESS()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Builds a count query on ID, and MySqlHelper.Exists turns that count query into the
            // returned bool.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from TBL_PERSONACCESS");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.TBL_PERSONACCESS model)
        {
            // Each listed column has a same-named @ placeholder, and MySqlParameter values are
            // bound by name. Adding a column therefore needs an entry in the column list, in the
            // values list and in the parameter array. The position of an entry within the array
            // does not matter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TBL_PERSONACCESS(");
            strSql.Append("ID,NAME,EMPID,SEX,PROF,START_TIMESTAMP,START_TIME,CAMERA_ID,ORG_ID,INOROUT,ADDR,PICTURE,CLOSEUP_PIC,EXTEND1,EXTEND2,EXTEND3,EXTEND4,LIBRARYID,PICTURE_URL,CLOSEUP_PIC_URL,LEAVE_ID,ISOUT,IFCONSISTENT)");
            strSql.Append(" values (");
            strSql.Append("@ID,@NAME,@EMPID,@SEX,@PROF,@START_TIMESTAMP,@START_TIME,@CAMERA_ID,@ORG_ID,@INOROUT,@ADDR,@PICTURE,@CLOSEUP_PIC,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@LIBRARYID,@PICTURE_URL,@CLOSEUP_PIC_URL,@LEAVE_ID,@ISOUT,@IFCONSISTENT)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@NAME", model.NAME),
					new MySqlParameter("@EMPID", model.EMPID),
					new MySqlParameter("@SEX", model.SEX),
					new MySqlParameter("@PROF", model.PROF),
					new MySqlParameter("@START_TIMESTAMP", model.START_TIMESTAMP),
					new MySqlParameter("@START_TIME", model.START_TIME),
					new MySqlParameter("@CAMERA_ID", model.CAMERA_ID),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@INOROUT", model.INOROUT),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@PICTURE", model.PICTURE),
					new MySqlParameter("@CLOSEUP_PIC", model.CLOSEUP_PIC),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
                    new MySqlParameter("@LIBRARYID", model.LIBRARYID),
                    new MySqlParameter("@PICTURE_URL", model.PICTURE_URL),
                    new MySqlParameter("@CLOSEUP_PIC_URL", model.CLOSEUP_PIC_URL),
                    new MySqlParameter("@LEAVE_ID", model.LEAVE_ID),
                    new MySqlParameter("@ISOUT", model.ISOUT),
                    new MySqlParameter("@IFCONSISTENT", model.IFCONSISTENT) };

            // Returns true when the insert reports at least one affected row. No exception is
            // caught here, so a failing statement surfaces however MySqlHelper.ExecuteSql reports
            // it.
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
        public bool Update(ZalbeNo.Model.TBL_PERSONACCESS model)
        {
            // Overwrites the listed columns of the row whose ID equals model.ID. PICTURE_URL,
            // CLOSEUP_PIC_URL and LEAVE_ID are not in the SET list, so Update leaves their stored
            // values as they are.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_PERSONACCESS set ");
            strSql.Append("NAME=@NAME,");
            strSql.Append("EMPID=@EMPID,");
            strSql.Append("SEX=@SEX,");
            strSql.Append("PROF=@PROF,");
            strSql.Append("START_TIMESTAMP=@START_TIMESTAMP,");
            strSql.Append("START_TIME=@START_TIME,");
            strSql.Append("CAMERA_ID=@CAMERA_ID,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("INOROUT=@INOROUT,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("PICTURE=@PICTURE,");
            strSql.Append("CLOSEUP_PIC=@CLOSEUP_PIC,");
            strSql.Append("EXTEND1=@EXTEND1,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("EXTEND3=@EXTEND3,");
            strSql.Append("EXTEND4=@EXTEND4,");
            strSql.Append("LIBRARYID=@LIBRARYID,");
            strSql.Append("ISOUT=@ISOUT,");
            strSql.Append("IFCONSISTENT=@IFCONSISTENT");
            // The key comes last in the SQL text but is bound by name like every other parameter,
            // so its place at the end of the array is not significant.
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@NAME", model.NAME),
					new MySqlParameter("@EMPID", model.EMPID),
					new MySqlParameter("@SEX", model.SEX),
					new MySqlParameter("@PROF", model.PROF),
					new MySqlParameter("@START_TIMESTAMP", model.START_TIMESTAMP),
					new MySqlParameter("@START_TIME", model.START_TIME),
					new MySqlParameter("@CAMERA_ID", model.CAMERA_ID),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@INOROUT", model.INOROUT),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@PICTURE", model.PICTURE),
					new MySqlParameter("@CLOSEUP_PIC", model.CLOSEUP_PIC),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySqlParameter("@LIBRARYID", model.LIBRARYID),
                    new MySqlParameter("@ISOUT", model.ISOUT),
                    new MySqlParameter("@IFCONSISTENT", model.IFCONSISTENT),
					new MySqlParameter("@ID", model.ID)};

            // true only when the helper reports at least one affected row for the ID match.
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

            // Removes the row with this ID and returns false when no row matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TBL_PERSONACCESS ");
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
            // IDlist goes to MySqlHelper.BuildInClause, which returns the placeholder text for the
            // IN list and, through the out argument, the matching parameters. Because one call
            // produces both, the SQL text and the parameter array stay paired.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TBL_PERSONACCESS ");
            MySqlParameter[] parameters;
            strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
            // Returns true if any of the listed IDs was deleted, so a partial match still reports
            // success.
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
        public ZalbeNo.Model.TBL_PERSONACCESS GetModel(string ID)
        {

            // Fetches by ID and maps only the first returned row. The select list has no ORG_NAME
            // or CAMERA_NAME, so those model fields stay unset on models returned from here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,NAME,EMPID,SEX,PROF,START_TIMESTAMP,START_TIME,CAMERA_ID,ORG_ID,INOROUT,ADDR,PICTURE,CLOSEUP_PIC,EXTEND1,EXTEND2,EXTEND3,EXTEND4,LIBRARYID,PICTURE_URL,CLOSEUP_PIC_URL,LIBRARYID,LEAVE_ID,ISOUT,IFCONSISTENT from TBL_PERSONACCESS ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

            // ds.Tables[0] is read directly, so Query must return a DataSet holding at least one
            // table.
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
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
        public ZalbeNo.Model.TBL_PERSONACCESS DataRowToModel(DataRow row)
        {
            // Copies the columns into a new model, and a null row yields an empty model rather
            // than null. A DataRow indexer throws when its table lacks the named column. Every
            // column read here without a Contains check must therefore exist in the source table.
            // Only ORG_NAME and CAMERA_NAME are optional.
            ZalbeNo.Model.TBL_PERSONACCESS model = new ZalbeNo.Model.TBL_PERSONACCESS();
            if (row != null)
            {
                // The DataRow indexer gives DBNull.Value for a SQL NULL, not null, and DBNull
                // converts to an empty string. These null checks therefore pass for any existing
                // column, and a NULL column arrives in the model as "".
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["NAME"] != null)
                {
                    model.NAME = row["NAME"].ToString();
                }
                if (row["EMPID"] != null)
                {
                    model.EMPID = row["EMPID"].ToString();
                }
                if (row["SEX"] != null)
                {
                    model.SEX = row["SEX"].ToString();
                }
                if (row["PROF"] != null)
                {
                    model.PROF = row["PROF"].ToString();
                }
                if (row["START_TIMESTAMP"] != null)
                {
                    model.START_TIMESTAMP = row["START_TIMESTAMP"].ToString();
                }
                // The extra empty-string test keeps DateTime.Parse away from NULL values, which
                // show up as "". Otherwise the stored value round-trips through its text form
                // using the current culture.
                if (row["START_TIME"] != null && row["START_TIME"].ToString() != "")
                {
                    model.START_TIME = DateTime.Parse(row["START_TIME"].ToString());
                }
                if (row["CAMERA_ID"] != null)
                {
                    model.CAMERA_ID = row["CAMERA_ID"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["INOROUT"] != null)
                {
                    model.INOROUT = row["INOROUT"].ToString();
                }
                if (row["ADDR"] != null)
                {
                    model.ADDR = row["ADDR"].ToString();
                }
                // A NULL blob gives "" and is skipped. Any other value is cast straight to byte[],
                // so the column must hold binary data.
                if (row["PICTURE"] != null && row["PICTURE"].ToString() != "")
                {
                    model.PICTURE = (byte[])row["PICTURE"];
                }
                if (row["CLOSEUP_PIC"] != null && row["CLOSEUP_PIC"].ToString() != "")
                {
                    model.CLOSEUP_PIC = (byte[])row["CLOSEUP_PIC"];
                }
                // Contains is checked first because only the paged queries compute ORG_NAME and
                // CAMERA_NAME; other result sets lack these columns.
                if (row.Table.Columns.Contains("ORG_NAME") && row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
                if (row.Table.Columns.Contains("CAMERA_NAME") && row["CAMERA_NAME"] != null)
                {
                    model.CAMERA_NAME = row["CAMERA_NAME"].ToString();
                }
                if (row["LIBRARYID"] != null)
                {
                    model.LIBRARYID = row["LIBRARYID"].ToString();
                }
                if (row["PICTURE_URL"] != null)
                {
                    model.PICTURE_URL = row["PICTURE_URL"].ToString();
                }
                if (row["CLOSEUP_PIC_URL"] != null)
                {
                    model.CLOSEUP_PIC_URL = row["CLOSEUP_PIC_URL"].ToString();
                }
                if (row["EXTEND1"] != null)
                {
                    model.EXTEND1 = row["EXTEND1"].ToString();
                }
                if (row["EXTEND2"] != null)
                {
                    model.EXTEND2 = row["EXTEND2"].ToString();
                }
                if (row["EXTEND3"] != null)
                {
                    model.EXTEND3 = row["EXTEND3"].ToString();
                }
                if (row["EXTEND4"] != null)
                {
                    model.EXTEND4 = row["EXTEND4"].ToString();
                }
                if (row["LEAVE_ID"] != null)
                {
                    model.LEAVE_ID = row["LEAVE_ID"].ToString();
                }
                if (row["ISOUT"] != null)
                {
                    model.ISOUT = row["ISOUT"].ToString();
                }
                if (row["IFCONSISTENT"] != null)
                {
                    model.IFCONSISTENT = row["IFCONSISTENT"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended after " where " exactly as given, so it must be a complete SQL
            // predicate. Trim is called on it, so a null strWhere throws, and a blank one lists
            // every row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,NAME,EMPID,SEX,PROF,START_TIMESTAMP,START_TIME,CAMERA_ID,ORG_ID,INOROUT,ADDR,PICTURE,CLOSEUP_PIC,EXTEND1,EXTEND2,EXTEND3,EXTEND4,LIBRARYID,PICTURE_URL,CLOSEUP_PIC_URL ,LIBRARYID,LEAVE_ID,ISOUT,IFCONSISTENT");
            strSql.Append(" FROM TBL_PERSONACCESS ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The result is returned unmapped as a DataSet. No parameters are bound, because the
            // filter arrives as finished SQL text.
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // The table is aliased t, so strWhere may qualify columns as t.NAME and so on. A null
            // result from GetSingle is reported as zero.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TBL_PERSONACCESS t ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }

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
        /// 按组织机构筛选人员出入数量
        /// </summary>
        public int GetRecordCount(string strWhere, string pOrgID)
        {
            // t1 lists the distinct ORG_ID values in the table. t2 keeps those that find_in_set
            // locates in cids, the comma list returned by get_Org_child_list(@pOrgID). The outer
            // query counts access rows whose ORG_ID is in t2. An extra filter is joined with " and
            // " because the statement already has a WHERE.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" WITH t1 as(SELECT ORG_ID from TBL_PERSONACCESS GROUP BY ORG_ID ) ,t2 as(SELECT * from t1 ,(select get_Org_child_list(@pOrgID) cids) s WHERE  find_in_set(org_id,cids)  )  SELECT count(1) from TBL_PERSONACCESS WHERE ORG_ID in (SELECT ORG_ID from t2)  ");
            if (strWhere.Trim() != "")
            {
                // Filters written for the org-scoped QueryPage refer to cids, which is only in
                // scope inside t2. The exact text "find_in_set(org_id, cids)", with one space
                // after the comma, is swapped for 1=1 so the same strWhere can be reused here. Any
                // other spelling is left untouched.
                strWhere = strWhere.Replace("find_in_set(org_id, cids)", " 1=1 ");
                strSql.Append(" and " + strWhere);
            }
            MySqlParameter[] pars = { new MySqlParameter("@pOrgID", pOrgID) };
            DataTable dtCount = MySqlHelper.QueryTable(strSql.ToString(), pars);
            // Reads the first cell of the first row. A null table, an empty table or a NULL cell
            // all lead to zero.
            object obj = (dtCount != null && dtCount.Rows.Count > 0) ? dtCount.Rows[0][0] : null;
            if (obj == null || obj == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// DataTable转换为实体列表
        /// </summary>
        private List<ZalbeNo.Model.TBL_PERSONACCESS> DataTableToList(DataTable dt)
        {
            // Maps each row through DataRowToModel in table order. An empty table gives an empty
            // list, not null.
            List<ZalbeNo.Model.TBL_PERSONACCESS> modelList = new List<ZalbeNo.Model.TBL_PERSONACCESS>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                ZalbeNo.Model.TBL_PERSONACCESS model;
                foreach (DataRow dr in dt.Rows)
                {
                    model = DataRowToModel(dr);
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<ZalbeNo.Model.TBL_PERSONACCESS> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Follows the same paging and filter rules as QueryPage. Its rows carry ORG_NAME and
            // CAMERA_NAME, which DataRowToModel picks up because they are present.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        //按组织机构来筛选数据
        public List<ZalbeNo.Model.TBL_PERSONACCESS> QueryList(int PageIndex, int PageSize, string strwhere, string order, string pOrgID)
        {
            // Org-scoped variant: strwhere is expected to use the cids column that this QueryPage
            // overload exposes.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order, pOrgID));
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public System.Data.DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex is 1-based. Page 3 with PageSize 20 gives offset (3 - 1) * 20 = 40, so the
            // query ends with "limit 40, 20". A PageIndex of 0 would give a negative offset.
            int rownum = ((PageIndex - 1) * PageSize);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* ");
            // The correlated subqueries add the FIRE_ORG name and the camera's C_NAME, each NULL
            // when no row matches. Because the subqueries use aliases o and a, strwhere and order
            // should qualify base columns with t.
            strSql.Append(",(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME ");
            strSql.Append(",(SELECT a.C_NAME FROM TBL_CAMERA a WHERE a.ID = t.CAMERA_ID) CAMERA_NAME ");            
            strSql.Append("FROM TBL_PERSONACCESS t ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            // order is raw ORDER BY text such as "t.START_TIME desc". Without it MySQL guarantees
            // no row order, so consecutive pages are not guaranteed to be disjoint.
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + rownum + ", " + PageSize); 
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        //按组织机购来查询
        public System.Data.DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order, string pOrgID)
        {
            int rownum = ((PageIndex - 1) * PageSize);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* ");
            strSql.Append(",(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME ");
            strSql.Append(",(SELECT a.C_NAME FROM TBL_CAMERA a WHERE a.ID = t.CAMERA_ID) CAMERA_NAME ");
            // Joining the one-row derived table s adds a cids column, the comma list from
            // get_Org_child_list, to every row. strwhere can then filter with find_in_set(org_id,
            // cids). Without such a term, pOrgID does not narrow the result.
            strSql.Append("FROM TBL_PERSONACCESS t ,(select get_Org_child_list(@pOrgID) cids) s ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + rownum + ", " + PageSize); 
            // Only @pOrgID is bound. PageIndex, PageSize, strwhere and order are written into the
            // SQL text.
            MySqlParameter[] pars = { new MySqlParameter("@pOrgID", pOrgID) };
            return MySqlHelper.QueryTable(strSql.ToString(), pars);
        }

        /// <summary>
        /// 获得人员出入相关数据
        /// </summary>
        public DataSet GetAPPCountDt(string strSql)
        {
            // Runs the caller's complete SQL text unchanged, with no parameters, and returns
            // whatever DataSet the helper produces.
            return MySqlHelper.Query(strSql);
        }

        //APP实例
        /// <summary>
        /// 留守人员异常报警
        /// </summary>
        public DataTable getProcperson_access_alarm(string idnum, string deviceId, string deviceName, string imagePath)
        {
            // Looks up the non-admin, not-deleted employee by ID number and decides whether being
            // out right now is allowed. When it is not, it records an alarm. It returns a one-row
            // table holding state ("1" abnormal, "0" normal), msg and LEAVE_ID. If no employee
            // matches, state stays "1" and msg carries an empty name, but no alarm row is
            // inserted.
            string strSql = "  select during_access_period,users_uid,emp_name,is_access,org_id,id "
                + "from tbl_sys_emp e where e.IS_ADMIN='0' and e.idnumber = @idnum and is_del = '0' ";

            MySqlParameter[] pars ={
                                   new MySqlParameter("@idnum",idnum)
                                   };
            string username = "";//人员姓名
            string during_access_period = "";//规定外出时间范围
            string uid = "";//人员uid编号
            string is_acc = "";//人员是否允许外出
            string result = "1";//验证结果 1异常 0正常
            string msg = username + "【不假外出】";//验证结果描述 
            string leaveid = "";//外出录入编号
            string org_id = "";
            string empId = "";
            DataTable gtDplemMod = MySqlHelper.QueryTable(strSql, pars);
            //根据人员身份证号获取信息
            if (gtDplemMod != null)
            {
                if (gtDplemMod.Rows.Count > 0)
                {
                    // Only the first employee row is read. The ?.ToString() ?? "" pattern turns
                    // any null into an empty string.
                    empId = gtDplemMod.Rows[0]["id"]?.ToString() ?? "";
                    username = gtDplemMod.Rows[0]["emp_name"]?.ToString() ?? "";
                    is_acc = gtDplemMod.Rows[0]["is_access"]?.ToString() ?? "";
                    uid = gtDplemMod.Rows[0]["users_uid"]?.ToString() ?? "";
                    org_id = gtDplemMod.Rows[0]["org_id"]?.ToString() ?? "";
                    during_access_period = gtDplemMod.Rows[0]["during_access_period"]?.ToString() ?? "";
                    msg = username + "【不假外出】";
                    // Matches a leave for this uid with state '1', is_return other than '2', and
                    // an S_TIME to E_TIME span that covers the database's now().
                    string useOLeave = " SELECT ID from oa_leave WHERE PPL_ID = @uid and S_TIME <= now() and E_TIME >=now() and state = '1' and is_return != '2' ";
                    DataTable oaLeave = null;
                    //不允许外出
                    if (is_acc == "0")
                    {
                        // When is_access is "0", during_access_period is a comma list of start-end
                        // ranges, compared as integers after ':' and spaces are removed. For
                        // example, at 10:15:00 the current value is 101500, and the range
                        // "08:00:00-12:00:00" gives 80000 and 120000, so the person counts as
                        // allowed out. Ranges that do not split into exactly two parts are
                        // skipped. Text that int.TryParse rejects becomes 0.
                        int timeint;
                        //获取当前时分秒
                        int.TryParse(DateTime.Now.ToString("HH:mm:ss").Replace(":", "").Replace(" ", ""), out timeint);
                        string[] accessTimes = during_access_period.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < accessTimes.Length; i++)
                        {
                            string time = accessTimes[i];
                            string[] atime = time.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                            if (atime.Length == 2)
                            {
                                //取时间范围最小值
                                int mintime;
                                int.TryParse(atime[0].Replace(":", "").Replace(" ", ""), out mintime);
                                //取时间范围最大值
                                int maxtime;
                                int.TryParse(atime[1].Replace(":", "").Replace(" ", ""), out maxtime);
                                //当前时间是否在时间范围内
                                if (timeint >= mintime && timeint <= maxtime)
                                {
                                    //验证当前时间在规定时间范围内
                                    msg = username + "【允许外出】";
                                    result = "0";
                                }
                            }
                        }
                    }
                    // The leave table is consulted only while the result is still "1". That covers
                    // every is_access value other than "0", plus a "0" with no matching range.
                    // Otherwise oaLeave stays null and the next block is skipped.
                    if (result == "1")
                    {
                        //查询请假申请
                        MySqlParameter[] parsLeave = { new MySqlParameter("@uid", uid) };
                        oaLeave = MySqlHelper.QueryTable(useOLeave, parsLeave);
                    }
                    if (oaLeave != null)
                    {
                        if (oaLeave.Rows.Count > 0)
                        {
                            //请假申请 验证当前时间在规定时间范围内
                            msg = username + "【允许外出】";
                            result = "0";
                            // Any matching leave clears the alarm, and the first row's ID becomes
                            // the returned LEAVE_ID.
                            leaveid = oaLeave.Rows[0]["ID"]?.ToString() ?? "";
                        }
                    }
                    //异常记录插入
                    if (result == "1")
                    {
                        // The alarm row gets a fresh GUID in "N" form (32 hex digits, no hyphens)
                        // as its ID. deviceId is bound through the parameter named @idnum into
                        // DVC_ID, now() supplies TIME, and msg fills ALARM_DES. ALARM_TYPE and
                        // EXTENDCODE1 are fixed at '1'.
                        string strSqlInsert = " insert into TBL_ALARMDATA (ID,DVC_ID,ORG_ID,TIME,ADDR,PICSRC,ALARM_TYPE,ALARM_DES,EMP_ID,USERS_UID,EXTENDCODE1) values "
                                        + " (@insId,@idnum,@org_id,now(),'',@imagePath,'1',@alarm_des,@emp_id,@users_uid,'1') ";

                        MySqlParameter[] parsInsert ={
                                   new MySqlParameter("@insId",System.Guid.NewGuid().ToString("N")) ,
                                   new MySqlParameter("@idnum",deviceId) ,
                                   new MySqlParameter("@org_id",org_id),
                                   new MySqlParameter("@imagePath",imagePath),
                                      new MySqlParameter("@alarm_des",msg),
                                       new MySqlParameter("@emp_id",empId),
                                         new MySqlParameter("@users_uid",uid)
                                   };

                        // The insert's result is not checked, so the returned state is "1" whether
                        // or not the alarm row was written.
                        MySqlHelper.Execute(strSqlInsert, parsInsert);
                    }
                }
            }
            // The reply columns are added without a type, so they hold strings. Callers read
            // state, msg and LEAVE_ID from the table's single row.
            DataTable reDt = new DataTable();
            reDt.Columns.Add("state");
            reDt.Columns.Add("msg");
            reDt.Columns.Add("LEAVE_ID");
            DataRow dr = reDt.NewRow();
            dr["state"] = result;
            dr["msg"] = msg;
            dr["LEAVE_ID"] = leaveid;
            reDt.Rows.Add(dr);
            return reDt;
        }
        /// <summary>
        /// 留守人员异常通知
        /// </summary>
        public DataTable getProcperson_access_message_push(string id, string idnum)
        {
            // Loads one oa_leave row by id and resolves l_type through DICTIONARY. It also turns
            // the comma lists acc_ppl and rep_ppl into comma-joined employee names using
            // find_in_set and GROUP_CONCAT.
            string strSql = " select id as leave_id,title,(select t.title from DICTIONARY t where t.id = l_type) as l_type,"
                + "(SELECT GROUP_CONCAT(EMP_NAME) from tbl_sys_emp where IS_ADMIN='0' and find_in_set(USERS_UID,acc_ppl)) l_accname,"
                + "(SELECT GROUP_CONCAT(EMP_NAME) from tbl_sys_emp where IS_ADMIN='0' and find_in_set(USERS_UID,rep_ppl)) l_repname,"
                + "ppl_name,l_num,l_reason,acc_ppl,rep_ppl,s_time,e_time,state,is_return from oa_leave where id=@id ";

            MySqlParameter[] pars ={
                                   new MySqlParameter("@id",id)
                                   };
            string l_title = "";//请假标题
            string l_type = "";//请假类型
            string l_name = "";//请假人员
            string l_datetime = "";//请假时间
            string l_num = "";//天数
            string l_reason = "";//请假事由
            string l_out = "";//规定外出时间
            string l_accname = "";//验证人姓名
            string l_repname = "";//审批人姓名
            DataTable gtDplemMod = MySqlHelper.QueryTable(strSql, pars);
            if (gtDplemMod != null)
            {
                // When no leave matches, every field stays empty, but one row is still returned.
                if (gtDplemMod.Rows.Count > 0)
                {
                    l_title = gtDplemMod.Rows[0]["title"]?.ToString() ?? "";
                    l_type = gtDplemMod.Rows[0]["l_type"]?.ToString() ?? "";
                    l_name = gtDplemMod.Rows[0]["ppl_name"]?.ToString() ?? "";
                    // l_datetime holds the text form of the start time s_time.
                    l_datetime = gtDplemMod.Rows[0]["s_time"]?.ToString() ?? "";
                    l_num = gtDplemMod.Rows[0]["l_num"]?.ToString() ?? "";
                    l_reason = gtDplemMod.Rows[0]["l_reason"]?.ToString() ?? "";
                    l_out = gtDplemMod.Rows[0]["title"]?.ToString() ?? "";
                    l_accname = gtDplemMod.Rows[0]["l_accname"]?.ToString() ?? "";
                    l_repname = gtDplemMod.Rows[0]["l_repname"]?.ToString() ?? "";
                }
            }
            // Builds a one-row table of strings with the column names the caller reads.
            DataTable reDt = new DataTable();
            reDt.Columns.Add("l_title");
            reDt.Columns.Add("l_type");
            reDt.Columns.Add("l_name");
            reDt.Columns.Add("l_datetime");
            reDt.Columns.Add("l_num");
            reDt.Columns.Add("l_reason");
            reDt.Columns.Add("l_out");
            reDt.Columns.Add("l_accname");
            reDt.Columns.Add("l_repname");
            reDt.Columns.Add("state");
            reDt.Columns.Add("msg");
            DataRow dr = reDt.NewRow();
            dr["l_title"] = l_title;
            dr["l_type"] = l_type;
            dr["l_name"] = l_name;
            dr["l_datetime"] = l_datetime;
            dr["l_num"] = l_num;
            dr["l_reason"] = l_reason;
            dr["l_out"] = l_out;
            dr["l_accname"] = l_accname;
            dr["l_repname"] = l_repname;
            reDt.Rows.Add(dr);
            return reDt;
        }
        /// <summary>
        /// APP实例：人员统计图
        /// </summary>
        public DataTable personAccessSta(string strWhere)
        {

            // t1 supplies one row per hour label from tb_util rows with cType 'hour'. The left
            // join keeps hours that have no records, and IFNULL turns their missing count into 0.
            // The join compares cName with date_format(START_TIME, '%H'), a two-digit hour such as
            // "08", so the labels must use that form.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("with t1 as (SELECT cName D from tb_util WHERE cType='hour' ORDER BY cName) ");

            strSql.Append(" select t1.d as RIQI ,IFNULL(t2.num, 0) as NUM from t1 left join");//IFNULL为MySql语法


            strSql.Append(" ( select date_format(START_TIME, '%H') START_TIME,count(1) as num from tbl_personaccess t ");
            // strWhere is required, because " where " is always appended and an empty filter
            // leaves invalid SQL. The filter may use the alias t.
            strSql.Append(" where " + strWhere);
            strSql.Append(" group by date_format(START_TIME, '%H') ) t2 on t1.d = t2.START_TIME order by t1.d");


            return MySqlHelper.QueryTable(strSql.ToString());
        }




        public DataTable personAccessStaForProf(string strWhere)
        {

           StringBuilder strSql = new StringBuilder();
            // t1 pairs every hour label with every PROFTYPE dictionary entry, plus one extra entry
            // whose value is ''. The join has no condition, so it acts as a cross join. Counts
            // come from access rows joined to tbl_sys_emp on EMPID, using the employee's PROF
            // (NULL becomes ''), grouped by hour and PROF. Matching on both hour and DIC_VALUE
            // fills each cell, and missing cells become 0. A PROF value absent from the dictionary
            // matches no cell, so its rows are not counted.
            strSql.Append(" WITH t1 AS(SELECT cName D , DIC_TEXT, DIC_VALUE FROM tb_util inner join ");
            strSql.Append(" (SELECT DIC_TEXT, DIC_VALUE FROM `tbl_sys_dicdetail` where MOD_CODE = 'PROFTYPE' union all select '其他','') e WHERE cType = 'hour' ORDER BY cName ) ");
            strSql.Append(" SELECT t1.d AS RIQI,t1.DIC_VALUE, t1.DIC_TEXT as prof, IFNULL(t2.num, 0 ) AS NUM FROM  t1");
            strSql.Append(" LEFT JOIN( SELECT date_format(START_TIME, '%H' ) START_TIME,PROF, count( 1 ) AS num");
            strSql.Append(" FROM ( select tp.ID, tp.name, tp.empid, tp.START_TIME, tp.ORG_ID, tp.INOROUT, IF(tse.PROF is null,'', tse.PROF) as PROF from  tbl_personaccess tp left join tbl_sys_emp tse on tp.EMPID=tse.ID");
            // strWhere sits inside the inner subquery, so it must refer to tp or tse columns and
            // cannot be empty.
            strSql.Append(" where " + strWhere+") re");
            strSql.Append(" GROUP BY  date_format(re.START_TIME, '%H' ),PROF ) t2 ON t1.d = t2.START_TIME and t1.DIC_VALUE=t2.PROF");
            strSql.Append(" ORDER BY t1.d ");


            return MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable getPersonAccListByidnum(string idnum, int rownum)
        {

            // Returns at most rownum access rows whose EXTEND2 equals idnum, newest START_TIME
            // first, without the PICTURE and CLOSEUP_PIC blobs. rownum is a row count, not an
            // offset.
            string strsql = "select * from ( ";
            strsql += "select p.ID,p.NAME,p.EMPID,p.SEX,p.PROF,p.START_TIMESTAMP,p.START_TIME,"
               + "p.CAMERA_ID,p.ORG_ID,p.INOROUT,p.ADDR,p.EXTEND1,p.EXTEND2,p.EXTEND3,p.EXTEND4,"
                + "p.PICTURE_URL,p.CLOSEUP_PIC_URL,p.LIBRARYID,p.LEAVE_ID from tbl_personaccess p where p.extend2 = @idnum order by p.start_time desc";
            //MySql语法修改
            strsql += " limit 0, " + rownum + ") t";
            MySqlParameter[] pars = { new MySqlParameter("@idnum", idnum) };
            return MySqlHelper.QueryTable(strsql, pars);
        }

        public DataTable getPersonAccListByEpuIp(string EpuIp, int pageSize)
        {

            // Same shape as getPersonAccListByidnum, but filtered on EXTEND3 against EpuIp;
            // pageSize caps the rows taken from the newest.
            string strsql = "select * from ( ";
            strsql += "select p.ID,p.NAME,p.EMPID,p.SEX,p.PROF,p.START_TIMESTAMP,p.START_TIME,"
               + "p.CAMERA_ID,p.ORG_ID,p.INOROUT,p.ADDR,p.EXTEND1,p.EXTEND2,p.EXTEND3,p.EXTEND4,"
                + "p.PICTURE_URL,p.CLOSEUP_PIC_URL,p.LIBRARYID,p.LEAVE_ID from tbl_personaccess p where p.extend3 = @EpuIp order by p.start_time desc";
            //MySql语法修改
            strsql += " limit 0," + pageSize + ") t";
            MySqlParameter[] pars = { new MySqlParameter("@EpuIp", EpuIp) };
            return MySqlHelper.QueryTable(strsql, pars);
        }

        /// <summary>
        /// 随手记数据
        /// </summary>
        public DataTable getPersonAccListByOrgId(int PageIndex, int PageSize, string strwhere, string order, string type)
        {
            // Pages over one uniform column set. Type "0" gives person records only from devices
            // listed in tbl_epuip_org with IS_Attendance '0'. Type "1" gives visitors from
            // TBL_VISITOR. A null or empty type gives both, combined with UNION ALL. IDs get a
            // "_p" or "_v" suffix so the two sources cannot collide. Any other non-empty type
            // appends no select at all.
            int rownum = ((PageIndex - 1) * PageSize);
            StringBuilder strSql = new StringBuilder();
            
            if (!string.IsNullOrEmpty(type))
           {
                if (type == "0")
                {
                    //在表格字段最后一个数据后必须加空格
                    strSql.Append("SELECT 1 RN,t.* FROM ( select CONCAT(p.id,'_p') as id,'0' as type,p.name,p.org_id,p.EXTEND2 as id_num,'' as addr,");
                    strSql.Append("'' as sign_office,'' as birthday,'' as legal_date,p.CLOSEUP_PIC_URL as in_pic,p.START_TIME as in_time,'' as phone,'' as vis_time,'' as reason,0 as travel_num,'' as dricar,");
                    strSql.Append("p.EXTEND3 as device_id,p.ADDR as device_addr,'' as ved_dept,'' as ved_man,'' as state,'' as feedback FROM TBL_PERSONACCESS p where ");
                    strSql.Append("EXTEND3 in ( select EPUIP_ID from tbl_epuip_org where IS_Attendance = '0' )) t ");
                }
                else if (type == "1")
                {
                    strSql.Append("SELECT 1 RN,t.* FROM (SELECT CONCAT(v.id,'_v') as id,'1' as type,v.name,v.org_id,v.EXTEND2 as id_num,v.ADDR as addr,");
                    strSql.Append("v.SIGNOFFICE as sign_office,v.BIRTHDAY as birthday,v.LEGALDATE as legal_date,v.INPIC_URL as in_pic,v.INTIME as in_time,v.PHONE as phone,");
                    strSql.Append("v.VIS_START_TIME as vis_time,v.REASON as reason,v.TRAVELNUM as travel_num,v.DRICAR as dricar,v.M_ID as device_id,v.M_ADDR as device_addr,v.VED_DEPT as ved_dept,v.VED_MAN as ved_man,v.STATE as state,v.FEEDBACK as feedback ");
                    strSql.Append("FROM TBL_VISITOR v) t ");
                }
            }
            else
            {
                // UNION ALL matches columns by position and takes their names from the first
                // branch. Both branches must therefore list the same number of columns in the same
                // order, which is why the person branch fills visitor-only fields with '' or 0.
                strSql.Append("SELECT 1 RN,t.* FROM ( select CONCAT(p.id,'_p') as id,'0' as type,p.name,p.org_id,p.EXTEND2 as id_num,'' as addr,");
                strSql.Append("'' as sign_office,'' as birthday,'' as legal_date,p.CLOSEUP_PIC_URL as in_pic,p.START_TIME as in_time,'' as phone,'' as vis_time,'' as reason,0 as travel_num,'' as dricar,");
                strSql.Append("p.EXTEND3 as device_id,p.ADDR as device_addr,'' as ved_dept,'' as ved_man,'' as state,'' as feedback FROM TBL_PERSONACCESS p where ");
                strSql.Append("EXTEND3 in ( select EPUIP_ID from tbl_epuip_org where IS_Attendance = '0' ) ");
                strSql.Append("union ALL ");
                strSql.Append("SELECT CONCAT(v.id,'_v') as id,'1' as type,v.name,v.org_id,v.EXTEND2 as id_num,v.ADDR as addr,");
                strSql.Append("v.SIGNOFFICE as sign_office,v.BIRTHDAY as birthday,v.LEGALDATE as legal_date,v.INPIC_URL as in_pic,v.INTIME as in_time,v.PHONE as phone,");
                strSql.Append("v.VIS_START_TIME as vis_time,v.REASON as reason,v.TRAVELNUM as travel_num,v.DRICAR as dricar,v.M_ID as device_id,v.M_ADDR as device_addr,v.VED_DEPT as ved_dept,v.VED_MAN as ved_man,v.STATE as state,v.FEEDBACK as feedback ");
                strSql.Append("FROM TBL_VISITOR v) t ");
            }
            // strwhere and order apply to the combined derived table t, so they must use its
            // aliases, such as type, org_id or in_time, rather than source column names.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
           {
                strSql.Append(" ORDER BY " + order);
            }
            // Uses the same 1-based offset rule as QueryPage: offset (PageIndex - 1) * PageSize.
            strSql.Append(" limit " + rownum + ", " + PageSize);//MySql分页 limit (开始条数，分页条数)
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable getEpuSumNumberByOrgId(string OrgId, string type)
        {
            // Computes a period start from today according to type: "0" is the day, "1" the week
            // from Monday, "2" the month, "3" the quarter and "4" the year. Any other value falls
            // through with today's date. The end is always today at 23:59:59.
            DateTime dt = DateTime.Now;
            string tmstart = DateTime.Now.ToString("yyyy/MM/dd");
            string tmend = tmstart + (" 23:59:59");

            switch (type)
            {
                case "0"://天
                    break;
                case "1"://周
                    // DayOfWeek counts Sunday as 0, so (DayOfWeek + 6) % 7 is the number of days
                    // since Monday. A Wednesday gives (3 + 6) % 7 = 2 days back, and a Sunday
                    // gives 6.
                    tmstart = dt.AddDays(-(((int)dt.DayOfWeek + 6) % 7)).ToString("yyyy/MM/dd");
                    break;
                case "2"://月
                    tmstart = dt.AddDays(-dt.Day + 1).ToString("yyyy/MM/dd");
                    break;
                case "3"://季度
                    // Steps back (Month - 1) % 3 months to the quarter's first month; May gives 4
                    // % 3 = 1 month back, to April. The next line then moves to day 1.
                    DateTime firstDayOf = dt.AddMonths(0 - (dt.Month - 1) % 3);
                    tmstart = firstDayOf.AddDays(-firstDayOf.Day + 1).ToString("yyyy/MM/dd");
                    break;
                case "4"://年
                    // Subtracting DayOfYear - 1 days lands on the first day of the year.
                    tmstart = dt.AddDays(-dt.DayOfYear + 1).ToString("yyyy/MM/dd");
                    break;
            }
            // The start and end texts are spliced into the SQL, where date_format reads them as
            // datetimes. Person rows from attendance-flag '0' devices and all visitor rows are
            // merged, then limited to @OrgId, the time window and a non-null EXTEND3. The
            // remaining rows are counted per EXTEND3 with sum(1), and epuipAddr is looked up per
            // device for this organisation.
            tmstart = tmstart + " 00:00:00";
            //MySql语法
            string strSql = "select (select ADDR from tbl_epuip_org eo where eo.epuip_id = t.extend3 and eo.org_id = @OrgId) as epuipAddr,sum(1) as sumcount from ( "
                + "select p.extend3,p.start_time as intime,p.org_id from tbl_personaccess p where EXTEND3 IN ( SELECT EPUIP_ID FROM tbl_epuip_org WHERE IS_Attendance = '0' ) "
                + " union all select v.extend3,v.intime as intime,v.org_id from tbl_visitor v ) t where t.org_id = @OrgId and t.intime >= date_format('" + tmstart
                + "','%Y-%m-%d %H:%i:%s') and t.intime <= date_format('" + tmend + "','%Y-%m-%d %H:%i:%s') and t.extend3 is not null group by t.extend3";

            // OrgId is the only bound parameter, and the one @OrgId serves both the row filter and
            // the address lookup.
            MySqlParameter[] pars = { new MySqlParameter("@OrgId", OrgId) };
            return MySqlHelper.QueryTable(strSql, pars);
        }

        //根据设备信息获取数据
        public DataTable getPersonAccListByOrgIdEpuId(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Plain paging over TBL_PERSONACCESS with QueryPage's offset rule, but without the
            // organisation and camera name lookups.
            int rownum = ((PageIndex - 1) * PageSize);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* FROM TBL_PERSONACCESS t ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + rownum + ", " + PageSize);//MySql语法
            return MySqlHelper.QueryTable(strSql.ToString());
        }



        /// <summary>
        /// 保卫单位 从数据库取最近若干天每天的人员出入
        /// </summary>
        public DataTable TotalDaysAlarm(int daynum, string strwhere)
        {
            // Builds t1 as a union of single-row selects, one "MM-dd" label per day, from daynum
            // days ago up to yesterday; today is not included. For example, daynum 3 gives labels
            // for 3, 2 and 1 days back, with " union " before each one after the first. daynum
            // must be at least 1, or t1's body is empty and the statement is invalid.
            string ext = "";
           System.Text.StringBuilder sb;
            for (int i = daynum; i > 0; i--)
            {
                if (i < daynum)
                    ext += " union ";
                DateTime tm = DateTime.Now;
                tm = tm.AddDays(-i);
                ext += "select '" + tm.ToString("MM-dd") + "' D";
            }
                
            sb = new System.Text.StringBuilder();
            sb.Append(" with t1 as (" + ext + ")  ,t2 as ( ");
            // t2 counts access rows per '%m-%d' of START_TIME. The year is dropped, so rows from
            // different years that share a month-day fall into one bucket unless strwhere bounds
            // START_TIME.
            sb.Append(" select date_format(START_TIME,'%m-%d') s,count(1) n from TBL_PERSONACCESS  ");//MySql语法
            if (strwhere != null && strwhere.Trim() != "")
            {
                sb.Append("  where " + strwhere);
            }
            sb.Append(" GROUP BY date_format(START_TIME,'%m-%d') )");//MySql语法
            // The left join keeps every label in t1, and IFNULL reports 0 for days without rows.
            // No ORDER BY is applied to the output.
            sb.Append("  SELECT t1.d RIQI,IFNULL(t2.n,0) SL from t1 LEFT JOIN t2 on t1.d=t2.s  ");//MySql语法
            return MySqlHelper.QueryTable(sb.ToString());
        }

        /// <summary>
        /// APP实例：获取某一个时间段内是否有多次进出同一方向的门，同一个人
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable getPAccessRepeat(string strWhere)
        {
            // Counts the matching rows per name and EXTEND2 pair. strWhere is mandatory, and the
            // count column has no alias.
            StringBuilder strSql = new StringBuilder();
            strSql.Append( "select  name, extend2, count(1)  from tbl_personaccess t where " + strWhere + " group by name ,extend2");

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable TravelList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every column of the matching rows, blobs included. strWhere cannot be empty.
            strSql.Append("select  *  from tbl_personaccess t where " + strWhere);

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 保卫单位 导出Excel
        /// </summary>
        public DataTable expExcel(string strwhere, string orgID)
        {
            // Produces export rows with START_TIME formatted as text and the organisation name
            // looked up from FIRE_ORG. The joined s row exposes cids from
            // get_Org_child_list(@orgID), so strwhere can restrict results to that organisation
            // subtree. strwhere must not be null, because Trim is called on it.
            StringBuilder strSql = new StringBuilder();
            //MySql语法
            strSql.Append("select NAME,date_format(START_TIME,'%Y-%m-%d %H:%i:%S') START_TIME ,ADDR,(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID) ORG_NAME");
            strSql.Append(" FROM TBL_PERSONACCESS t,(select get_Org_child_list(@orgID) cids) s ");
            if (strwhere.Trim() != "")
            {
                strSql.Append(" where " + strwhere);
            }

            MySqlParameter[] pars = { new MySqlParameter("@orgID", orgID) };
            // Only the first table of the returned DataSet is used.
            return MySqlHelper.Query(strSql.ToString(), pars).Tables[0];
        }
        #endregion  BasicMethod

        #region  ExtensionMethod

        #endregion
    }
}
