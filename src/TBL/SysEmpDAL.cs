/*
 * Reads and writes employee rows in TBL_SYS_EMP on MySQL, builds the org, dept and employee trees,
 * exports and head counts around them, and makes a few TBL_SYS_USERS updates. Each method builds
 * SQL text and runs it through the project's MySqlHelper alias. It returns the DataTable, a
 * success flag, or models mapped by DataRowToModel or DataRowToModel2. Many queries reach an org's
 * subtree by selecting get_Org_child_list into a one-row derived table named cids and testing ids
 * with find_in_set. Comma-separated id lists become one parameter per id in BuildInParams, or
 * escaped literals in ToQuotedList. The class has no fields, so calls share no state and need no
 * fixed order.
 */
namespace ZalbeNo.OracleDAL.TBL
{
	using System;
	using System.Data;
	using System.Text;
	using System.Data.SqlClient;
	using ZalbeNo.IDAL.TBL;
	using MySqlHelper = ZalbeNo.Common.MySqlHelper;
	using MySql.Data.MySqlClient;
	using System.Collections.Generic;
	using ZalbeNo.Model.OA;
	using ZalbeNo.Model.TBL;

	/// <summary>
	/// 数据访问类:TBL_SYS_EMP_Model
	/// </summary>
	public class SysEmpDAL : SysEmpIDAL
	{

        #region  BasicMethod

        /// <summary>
        /// Maps one row into a new TBL_SYS_EMP_Model for DataTableToList. Any column read without a
        /// Contains check must exist in the table, because reading an absent column name from a
        /// DataRow throws; queries using t.* supply them. Column lookups by name ignore case, so
        /// aliases such as NATION_name or prof_name from the paging queries fill NATION_NAME and
        /// PROF_NAME. A null row yields an empty model, not null.
        /// </summary>
        private TBL_SYS_EMP_Model DataRowToModel(DataRow dr) {
            TBL_SYS_EMP_Model model = new TBL_SYS_EMP_Model();
            if (dr != null) {
                // DBNull columns are skipped, which leaves the model property at its default
                // instead of storing an empty string.
                if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
                if (!DBNull.Value.Equals(dr["USERS_UID"])) model.USERS_UID = dr["USERS_UID"].ToString();
                if (!DBNull.Value.Equals(dr["EMP_NAME"])) model.EMP_NAME = dr["EMP_NAME"].ToString();
                if (!DBNull.Value.Equals(dr["EMP_NUM"])) model.EMP_NUM = dr["EMP_NUM"].ToString();
                if (!DBNull.Value.Equals(dr["EMP_SEX"])) model.EMP_SEX = dr["EMP_SEX"].ToString();
                if (!DBNull.Value.Equals(dr["BLOOD_TYPE"])) model.BLOOD_TYPE = dr["BLOOD_TYPE"].ToString();
                if (!DBNull.Value.Equals(dr["ORG_ID"])) model.ORG_ID = dr["ORG_ID"].ToString();
                if (!DBNull.Value.Equals(dr["DEPT_ID"])) model.DEPT_ID = dr["DEPT_ID"].ToString();
                if (!DBNull.Value.Equals(dr["EMP_EMAIL"])) model.EMP_EMAIL = dr["EMP_EMAIL"].ToString();
                if (!DBNull.Value.Equals(dr["EMP_MOBILE"])) model.EMP_MOBILE = dr["EMP_MOBILE"].ToString();
                if (!DBNull.Value.Equals(dr["IDNUMBER"])) model.IDNUMBER = dr["IDNUMBER"].ToString();
                if (!DBNull.Value.Equals(dr["FIRE_PRO"])) model.FIRE_PRO = dr["FIRE_PRO"].ToString();
                if (!DBNull.Value.Equals(dr["CERT"])) model.CERT = dr["CERT"].ToString();
                if (!DBNull.Value.Equals(dr["NATION"])) model.NATION = dr["NATION"].ToString();
                if (!DBNull.Value.Equals(dr["FACE"])) model.FACE = dr["FACE"].ToString();
                if (!DBNull.Value.Equals(dr["MAR"])) model.MAR = dr["MAR"].ToString();
                if (!DBNull.Value.Equals(dr["IS_WORK"])) model.IS_WORK = dr["IS_WORK"].ToString();
                if (!DBNull.Value.Equals(dr["PROF"])) model.PROF = dr["PROF"].ToString();
                if (!DBNull.Value.Equals(dr["POL"])) model.POL = dr["POL"].ToString();
                // The POL_NAME and other *_NAME columns exist only when a query adds them through
                // subselects, as the paging queries do. Each is therefore guarded by Contains and
                // is simply skipped for plain select * results.
                if (dr.Table.Columns.Contains("POL_NAME"))
                {
                    if (!DBNull.Value.Equals(dr["POL_NAME"])) model.POL_NAME = dr["POL_NAME"].ToString();
                }
                if (!DBNull.Value.Equals(dr["IS_DEL"])) model.IS_DEL = dr["IS_DEL"].ToString();
                if (dr.Table.Columns.Contains("ORG_NAME"))
                {
                    if (!DBNull.Value.Equals(dr["ORG_NAME"])) model.ORG_NAME = dr["ORG_NAME"].ToString();
                }
                if (dr.Table.Columns.Contains("DEPT_NAME"))
                {
                    if (!DBNull.Value.Equals(dr["DEPT_NAME"])) model.DEPT_NAME = dr["DEPT_NAME"].ToString();
                }
                if (dr.Table.Columns.Contains("IS_WORK_NAME"))
                {
                    if (!DBNull.Value.Equals(dr["IS_WORK_NAME"])) model.IS_WORK_NAME = dr["IS_WORK_NAME"].ToString();
                }
                if (dr.Table.Columns.Contains("NATION_NAME"))
                {
                    if (!DBNull.Value.Equals(dr["NATION_NAME"])) model.NATION_NAME = dr["NATION_NAME"].ToString();
                }
                if (dr.Table.Columns.Contains("FACE_NAME"))
                {
                    if (!DBNull.Value.Equals(dr["FACE_NAME"])) model.FACE_NAME = dr["FACE_NAME"].ToString();
                }
                if (dr.Table.Columns.Contains("CERT_NAME"))
                {
                    if (!DBNull.Value.Equals(dr["CERT_NAME"])) model.CERT_NAME = dr["CERT_NAME"].ToString();
                }
                if (dr.Table.Columns.Contains("MAR_NAME"))
                {
                    if (!DBNull.Value.Equals(dr["MAR_NAME"])) model.MAR_NAME = dr["MAR_NAME"].ToString();
                }
                if (!DBNull.Value.Equals(dr["PHOTO"])) model.PHOTO = dr["PHOTO"].ToString();
                if (!DBNull.Value.Equals(dr["IS_LEADER"])) model.IS_LEADER = dr["IS_LEADER"].ToString();
                if (dr.Table.Columns.Contains("PROF_NAME"))
                {
                    if (!DBNull.Value.Equals(dr["PROF_NAME"])) model.PROF_NAME = dr["PROF_NAME"].ToString();
                }
                if (!DBNull.Value.Equals(dr["ENLISTED_TIME"])) model.ENLISTED_TIME = dr["ENLISTED_TIME"].ToString();
                if (!DBNull.Value.Equals(dr["IS_ACCESS"])) model.IS_ACCESS = dr["IS_ACCESS"].ToString();
                if (!DBNull.Value.Equals(dr["DURING_ACCESS_PERIOD"])) model.DURING_ACCESS_PERIOD = dr["DURING_ACCESS_PERIOD"].ToString();

                if (!DBNull.Value.Equals(dr["ISDRIVER"])) model.ISDRIVER = dr["ISDRIVER"].ToString();
                if (!DBNull.Value.Equals(dr["FILENUM"])) model.FILENUM = dr["FILENUM"].ToString();
                if (!DBNull.Value.Equals(dr["PERMISSIONNUM"])) model.PERMISSIONNUM = dr["PERMISSIONNUM"].ToString();
                if (!DBNull.Value.Equals(dr["FIRSTCARD"])) model.FIRSTCARD = dr["FIRSTCARD"].ToString();
                if (!DBNull.Value.Equals(dr["EFFECTIVETIME"])) model.EFFECTIVETIME = dr["EFFECTIVETIME"].ToString();
                if (!DBNull.Value.Equals(dr["PERMITTEDORGAN"])) model.PERMITTEDORGAN = dr["PERMITTEDORGAN"].ToString();
                if (!DBNull.Value.Equals(dr["BIRTHDAY"])) model.BIRTHDAY = dr["BIRTHDAY"].ToString();
                if (!DBNull.Value.Equals(dr["FAMILYADDR"])) model.FAMILYADDR = dr["FAMILYADDR"].ToString();

                // The leave totals are parsed only when their text is non-empty. A DBNull value
                // passes the null test, but its ToString is empty, so the second test skips it. A
                // non-numeric text would make decimal.Parse throw.
                if (dr.Table.Columns.Contains("ALL_ANNUAL_LEAVE"))
                {
                    if (dr["ALL_ANNUAL_LEAVE"]!=null && dr["ALL_ANNUAL_LEAVE"].ToString()!="")
                    {
                        model.ALL_ANNUAL_LEAVE = decimal.Parse(dr["ALL_ANNUAL_LEAVE"].ToString());
                    }
                }
                if (dr.Table.Columns.Contains("AVAILABLE_ANNUAL_LEAVE"))
                {
                    if (dr["AVAILABLE_ANNUAL_LEAVE"] != null && dr["AVAILABLE_ANNUAL_LEAVE"].ToString() != "")
                    {
                        model.AVAILABLE_ANNUAL_LEAVE = decimal.Parse(dr["AVAILABLE_ANNUAL_LEAVE"].ToString());
                    }
                }
                // CID is tested only against null, which a DBNull value is not. A DBNull CID is
                // therefore stored as an empty string rather than left unset.
                if (dr.Table.Columns.Contains("CID"))
                {
                    if (dr["CID"] != null)
                    {
                        model.CID = dr["CID"].ToString();
                    }
                }
                if (!DBNull.Value.Equals(dr["TAGS"])) model.TAGS = dr["TAGS"].ToString();
                if (!DBNull.Value.Equals(dr["POSTS"])) model.POSTS = dr["POSTS"].ToString();
                // IS_ADMIN is read without a Contains check, so the column must be present. DBNull
                // turns into an empty string through its ToString, and the ?? fallback gives the
                // same empty string.
                model.IS_ADMIN = dr["IS_ADMIN"]?.ToString() ?? "";
                if (!DBNull.Value.Equals(dr["DURING_ACCESS_PERIOD2"])) model.DURING_ACCESS_PERIOD2 = dr["DURING_ACCESS_PERIOD2"].ToString();

                // ACCESSALLOWEDMODE becomes an int. Empty or DBNull values are skipped, and
                // non-numeric text would throw from int.Parse.
                if (dr.Table.Columns.Contains("ACCESSALLOWEDMODE"))
                {
                    if (dr["ACCESSALLOWEDMODE"] != null && dr["ACCESSALLOWEDMODE"].ToString() != "")
                    {
                        model.ACCESSALLOWEDMODE = int.Parse(dr["ACCESSALLOWEDMODE"].ToString());
                    }
                }

                if (dr.Table.Columns.Contains("OPENID"))
                {
                    if (dr["OPENID"] != null)
                    {
                        model.OPENID = dr["OPENID"].ToString();
                    }
                }
                
                if (dr.Table.Columns.Contains("IS_SUBCAMPVIDEO"))
                {
                    if (dr["IS_SUBCAMPVIDEO"] != null)
                    {
                        model.IS_SUBCAMPVIDEO = dr["IS_SUBCAMPVIDEO"].ToString();
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// Turns every row of dt into a model through DataRowToModel and keeps the row order. An
        /// empty table yields an empty list. dt must not be null, because Rows is read first.
        /// </summary>
        private List<TBL_SYS_EMP_Model> DataTableToList(DataTable dt)
        {
            List<TBL_SYS_EMP_Model> modelList = new List<TBL_SYS_EMP_Model>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    modelList.Add(DataRowToModel(dr));
                }
            }
            return modelList;
        }

        private static string BuildInParams(string idList, string prefix, List<MySqlParameter> parameters)
        {
            List<string> names = new List<string>();
            foreach (string item in (idList ?? "").Split(','))
            {
                // The index comes from names, which restarts at zero on each call. A second call
                // with the same prefix into the same list would repeat @prefix0 and onward. Each
                // caller here makes one call per query and reuses the returned text where the list
                // appears twice.
                string name = "@" + prefix + names.Count;
                names.Add(name);
                parameters.Add(new MySqlParameter(name, item.Trim().Trim('\'')));
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// Builds the same comma list as literal SQL text instead of parameters, for the statements
        /// handed to ExecuteSqlTran as plain strings. Each item is trimmed of spaces and quotes,
        /// escaped with MySql.Data's MySqlHelper.EscapeString and wrapped in single quotes. The
        /// global:: prefix is needed because MySqlHelper in this file names the project's helper.
        /// Example: "x, 'y'" gives "'x','y'", and null input gives "''".
        /// </summary>
        private static string ToQuotedList(string idList)
        {
            List<string> items = new List<string>();
            foreach (string item in (idList ?? "").Split(','))
            {
                items.Add("'" + global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(item.Trim().Trim('\'')) + "'");
            }
            return string.Join(",", items);
        }
        #endregion  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// Loads the employee whose ID matches, with no IS_ADMIN or IS_DEL filter, and maps the
        /// first row through DataRowToModel2. It returns null when nothing matches. The parameter
        /// is typed VarChar with size 36.
        /// </summary>
        public TBL_SYS_EMP_Model GetModelByID(string ID)
		{
            TBL_SYS_EMP_Model model = null; 
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from TBL_SYS_EMP where ID=@ID");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID",MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			DataTable ds =MySqlHelper.QueryTable(strSql.ToString(),parameters);
			if(ds.Rows.Count>0)
			{
                model = DataRowToModel2(ds.Rows[0]);
				return model;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Finds the non-admin employee linked to a user id and adds ORG_NAME and DEPT_NAME from
        /// fire_org. It returns null when there is none, and uses only the first row when several
        /// rows share the uid.
        /// </summary>
        public TBL_SYS_EMP_Model GetModelByUID(string USERS_UID)
        {
            TBL_SYS_EMP_Model model = null;
            StringBuilder strSql = new StringBuilder();
            // The two scalar subselects look up the fire_org names for org_id and dept_id. Each
            // must return at most one row, or MySQL rejects the query. A dept_id with no fire_org
            // row gives a NULL DEPT_NAME, which DataRowToModel2 skips.
            strSql.Append("select e.*,(select o.org_name from fire_org o where o.org_id = e.org_id) org_name,(select o.org_name from fire_org o where o.org_id = e.dept_id) dept_name from TBL_SYS_EMP e where e.IS_ADMIN='0' and e.USERS_UID=@USERS_UID");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@USERS_UID",MySqlDbType.VarChar,36)			};
            parameters[0].Value = USERS_UID;

            DataTable ds = MySqlHelper.QueryTable(strSql.ToString(), parameters);
            if (ds.Rows.Count > 0)
            {
                model = DataRowToModel2(ds.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }



        public TBL_SYS_EMP_Model GetModelByName(string orgid, string username)
        {
            TBL_SYS_EMP_Model model = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from TBL_SYS_EMP where EMP_NAME=@EMP_NAME and ORG_ID=@ORG_ID");
            MySqlParameter[] parameters = {
					new MySqlParameter("@EMP_NAME",MySqlDbType.VarChar,100),
                    new MySqlParameter("@ORG_ID",MySqlDbType.VarChar,36)
                };
            parameters[0].Value = username;
            parameters[1].Value = orgid;

            DataTable ds = MySqlHelper.QueryTable(strSql.ToString(), parameters);
            if (ds.Rows.Count > 0)
            {
                model = DataRowToModel2(ds.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(TBL_SYS_EMP_Model model)
        {
            // Inserts a row with only the eleven listed columns; no other column is set by this
            // statement. The ID is always a new Guid in N format (32 hex digits, no hyphens), so
            // model.ID is ignored and the new ID is not handed back. Returns true when the count
            // returned by ExecuteSql is above zero.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TBL_SYS_EMP (ID,USERS_UID,EMP_NAME,EMP_NUM,EMP_SEX,ORG_ID,DEPT_ID,EMP_EMAIL,EMP_MOBILE,IS_DEL,PHOTO)");
            strSql.Append("values");
            strSql.Append("(@ID,@USERS_UID,@EMP_NAME,@EMP_NUM,@EMP_SEX,@ORG_ID,@DEPT_ID,@EMP_EMAIL,@EMP_MOBILE,@IS_DEL,@PHOTO)");

            MySqlParameter[] parameters = {
                        new MySqlParameter("@ID",Guid.NewGuid().ToString("N")),			
                        new MySqlParameter("@USERS_UID",model.USERS_UID),			
                        new MySqlParameter("@EMP_NAME",model.EMP_NAME),			
                        new MySqlParameter("@EMP_NUM",model.EMP_NUM),			
                        new MySqlParameter("@EMP_SEX",model.EMP_SEX),			
                        new MySqlParameter("@ORG_ID",model.ORG_ID),			
                        new MySqlParameter("@DEPT_ID",model.DEPT_ID),			
                        new MySqlParameter("@EMP_EMAIL",model.EMP_EMAIL),			
                        new MySqlParameter("@EMP_MOBILE",model.EMP_MOBILE),			
                        new MySqlParameter("@IS_DEL",model.IS_DEL),			
                        new MySqlParameter("@PHOTO",model.PHOTO)
            };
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
        public bool Delete(string IDList)
        {
            // Hard-deletes every row whose ID is in the comma-separated IDList, with each id bound
            // as its own @idN parameter. It returns true whenever ExecuteSql doesn't throw, even
            // if no row matched. Any exception is caught and reported as false.
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            string strSql = "delete from TBL_SYS_EMP where ID in(" + BuildInParams(IDList, "id", parameters) + ")";
            try
            {
                MySqlHelper.ExecuteSql(strSql.ToString(), parameters.ToArray());
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Edit(TBL_SYS_EMP_Model model)
        {
            // Overwrites the same ten business columns that Add writes, keyed by model.ID. Every
            // listed column is set from the model, so fields the caller left empty are written as
            // they stand. Returns false when ExecuteSql reports zero rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_EMP set ");
            strSql.Append("USERS_UID=@USERS_UID,");
            strSql.Append("EMP_NAME=@EMP_NAME,");
            strSql.Append("EMP_NUM=@EMP_NUM,");
            strSql.Append("EMP_SEX=@EMP_SEX,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("DEPT_ID=@DEPT_ID,");
            strSql.Append("EMP_EMAIL=@EMP_EMAIL,");
            strSql.Append("EMP_MOBILE=@EMP_MOBILE,");
            strSql.Append("IS_DEL=@IS_DEL, ");
            strSql.Append("PHOTO=@PHOTO ");
            strSql.Append(" where ID=@ID");

            MySqlParameter[] parameters = 
            {
                        new MySqlParameter("@USERS_UID",model.USERS_UID),			
                        new MySqlParameter("@EMP_NAME",model.EMP_NAME),			
                        new MySqlParameter("@EMP_NUM",model.EMP_NUM),			
                        new MySqlParameter("@EMP_SEX",model.EMP_SEX),			
                        new MySqlParameter("@ORG_ID",model.ORG_ID),			
                        new MySqlParameter("@DEPT_ID",model.DEPT_ID),			
                        new MySqlParameter("@EMP_EMAIL",model.EMP_EMAIL),			
                        new MySqlParameter("@EMP_MOBILE",model.EMP_MOBILE),			
                        new MySqlParameter("@IS_DEL",model.IS_DEL),			
                        new MySqlParameter("@PHOTO",model.PHOTO),			
                        new MySqlParameter("@ID",model.ID)
            };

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
        /// Changes only POL for one employee ID. Returns true when the returned count is above
        /// zero.
        /// </summary>
        public bool UPDPOLByID(string POL, string ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_EMP set ");
            strSql.Append("POL=@POL ");
            strSql.Append(" where ID=@ID");

            MySqlParameter[] parameters = 
            {
                        new MySqlParameter("@POL",POL),			
                        new MySqlParameter("@ID",ID)
            };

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
        /// 
        /// </summary>
        /// <param name="orgId">org_id</param>
        /// <returns></returns>
        public DataTable getOrgTree(string orgId)
        {
            // Returns the org itself plus its direct children whose pid equals orgId. It goes one
            // level deep only, and each row is tagged type 'org' with columns id, name and pid.
            string sql = "select o.org_id id,o.org_name name , o.pid pid, 'org' type from fire_org o where o.org_id = @orgId or o.pid = @orgId";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql, parameters);
        }

        /// <summary>
        /// Extends getOrgTree with the fire_station rows attached to that org or its direct
        /// children. These are tagged 'dept', with their org_id as pid. UNION, not UNION ALL, drops
        /// duplicate rows. The final ordering uses EXTENDCODE4 of the fire_org row whose org_id
        /// equals each result id.
        /// </summary>
        public DataTable getOrgTree2(string orgId)
        {
            string sql = "select o.org_id id,o.org_name name , o.pid pid, 'org' type from fire_org o where o.org_id = @orgId or o.pid = @orgId"+
                " union select s.sta_id id,s.sta_name name,s.org_id pid ,'dept' type from fire_station s " +
              "where s.org_id in ( select o.org_id id from fire_org o where o.org_id = @orgId or o.pid = @orgId)  ORDER BY (select x.EXTENDCODE4 from fire_org x where x.org_id = id) ";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql, parameters);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="orgId">org_id</param>
        /// <returns></returns>
        public DataTable getOrgDeptTree(string orgId)
        {
            // get_Org_child_list(@orgId) is selected in a one-row derived table s, so its
            // comma-separated result cids sits beside every fire_org row. find_in_set keeps the
            // rows whose org_id appears in that list. Type 1 becomes 'dept' and every other type
            // 'org'. Rows come out by sort, descending.
            string sql = "select o.org_id as ID,o.org_name as NAME,o.PID, case o.type when 1 then 'dept' else 'org' end as TYPE from fire_org o "+
                ",(select get_Org_child_list(@orgId) cids) s where find_in_set(o.org_id,cids)  order by sort desc";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql, parameters);
        }

        public DataTable getOrgAndDeptTree(string orgId)
        {
            // Covers the same subtree as getOrgDeptTree. Type 0 maps to 'org', 1 to 'dept', and
            // any other value passes through unchanged. SORT is returned too, and rows are ordered
            // by EXTENDCODE4 ascending, then sort descending.
            string sql = "select o.org_id ID, o.org_name NAME, o.pid PID, case o.type when 0 then 'org' when 1 then 'dept' else o.type end as TYPE,o.sort SORT " +
                "from fire_org o ,(select get_Org_child_list(@orgId) cids) s  where "+
                " find_in_set(ORG_ID, cids) order by  EXTENDCODE4 , sort desc";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql, parameters);
        }

        public DataTable getOrgOnlyTree(string orgId)
        {
            // Keeps only type-0 rows of the subtree, so departments are left out. Ordering is
            // EXTENDCODE4, then sort descending, then the type text.
            string sql = "select o.org_id id, o.org_name name, " +
                         "o.pid pid, case o.type when 0 then " +
                         "'org' when 1 then 'dept' else o.type end as type,o.sort sort " +
                         "from fire_org o,(select get_Org_child_list(@orgId) cids ) s where o.TYPE=0 " +
                         "and find_in_set(o.org_id,cids) order by  EXTENDCODE4, sort desc,type ";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql, parameters);

        }

        public DataTable getOrgCityOnlyTree(string orgId)
        {
            // Returns the same rows and order as getOrgOnlyTree, with the CITY column added as
            // cityCode.
            string sql = "select o.org_id id, o.org_name name,  o.CITY cityCode," +
                         "o.pid pid, case o.type when 0 then " +
                         "'org' when 1 then 'dept' else o.type end as type,o.sort sort " +
                         "from fire_org o,(select get_Org_child_list(@orgId) cids ) s where o.TYPE=0 " +
                         "and find_in_set(o.org_id,cids) order by  EXTENDCODE4, sort desc,type ";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql, parameters);

        }

        /// <summary>
        /// 获取单位部门人员tree
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable getOrgAndDeptAndEmpTree(string orgId)
        {
            StringBuilder sql = new StringBuilder();
            // Employee rows use org_id as pid when dept_id is NULL or blank after trimming, and
            // dept_id otherwise. ISNULL gives 1 for NULL, and IFNULL(LENGTH(trim(...)),0) is 0 for
            // NULL, empty or all-space values. Their sort value is emp_num, and they carry
            // USERS_UID.
            sql.Append(
                    "select e.USERS_UID , e.id id,e.emp_name name,IF((ISNULL(e.dept_id) > 0 or IFNULL(LENGTH(trim(e.dept_id)),0)=0),e.org_id,e.dept_id) pid,'emp' type,e.emp_num sort " );
            sql.Append("from tbl_sys_emp e,(select get_Org_child_list(@orgId) cids ) s" );
            // Only employees with is_del '0' whose org_id is in the subtree list are included.
            // IS_ADMIN is not tested in this query.
            sql.Append(" where is_del = '0' and find_in_set(e.org_id,cids)  ");
            // UNION ALL keeps every row from both halves. The org half supplies an empty USERS_UID
            // so that both halves have the same six columns.
            sql.Append("union all " );
            sql.Append(
                    "select '' USERS_UID, o.org_id id,o.org_name name,o.pid,'org' type,o.sort sort from fire_org o,(select get_Org_child_list(@orgId) cids ) s ");
            sql.Append(" where find_in_set(o.org_id,cids) ");
            // The ORDER BY covers the whole union: sort ascending, with ties broken by type text,
            // so 'emp' comes before 'org'. sort mixes emp_num for employees with fire_org.sort for
            // orgs.
            sql.Append("order by sort asc,type ");

            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql.ToString(), parameters);
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts TBL_SYS_EMP rows, admins included, optionally narrowed by strWhere, which is
            // appended as SQL after where. strWhere must not be null because Trim is called on it;
            // an empty or blank string counts the whole table. A null scalar from GetSingle reads
            // as 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TBL_SYS_EMP ");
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

        public int GetRecordCount(string strWhere, string pOrgID)
        {
            StringBuilder strSql = new StringBuilder();
            // The org id is escaped and inlined, and the one-row cids table is cross-joined so
            // that strWhere can call find_in_set(..., cids). Because that table has exactly one
            // row, the count is not multiplied. A null pOrgID becomes an empty string.
            strSql.Append("select count(1) FROM TBL_SYS_EMP,(select get_Org_child_list('" + global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(pOrgID ?? "") + "') cids) s ");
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
        /// 获得数据列表
        /// </summary>
        public DataTable GetTable(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns non-admin rows only. strWhere is joined with and, so it must be a complete
            // condition, and it must not be null.
            strSql.Append("select * FROM TBL_SYS_EMP where IS_ADMIN='0' ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<TBL_SYS_EMP_Model> QueryEmp(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Fetches one page through QueryEmpPage and maps each row with DataRowToModel. The
            // subselected *_name columns fill the model's name fields.
            return DataTableToList(QueryEmpPage(PageIndex, PageSize, strwhere, order));
        }

        public List<TBL_SYS_EMP_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Works like QueryEmp but reads from QueryPage, which excludes admins.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        public List<TBL_SYS_EMP_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order, string orgId)
        {
            // Passes orgId through, so strwhere can refer to cids for the org's subtree.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order,orgId));
        }

        /// <summary>
        /// 根据组织ID或部门ID获取人员列表
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public List<TBL_SYS_EMP_Model> QueryListByOrgIdOrDeptId(string param)
        {
            // Maps the rows of QueryTableByOrgIdOrDeptId into models with DataRowToModel.
            return DataTableToList(QueryTableByOrgIdOrDeptId(param));
        }

        /// <summary>
        /// 根据组织ID或部门ID获取人员列表
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public DataTable QueryTableByOrgIdOrDeptId(string param)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select *from TBL_SYS_EMP where IS_ADMIN='0' and IS_DEL='0' ");

            // With a null or blank param the org/dept test is left out, and every non-admin,
            // non-deleted employee is returned. Otherwise a row matches when either its org_id or
            // its dept_id equals param.
            if (!string.IsNullOrWhiteSpace(param))
            {
                strSql.Append(" and (org_id=@param or dept_id=@param)");
            }

            MySqlParameter[] parameters = { new MySqlParameter("@param", param) };
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable QueryEmpPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex counts from 1, and offset = (PageIndex - 1) * PageSize. For example, page
            // 3 with size 20 gives limit 40, 20.
            int Count = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // Adds display names: the org name, and for each coded column the dic_text stored in
            // tbl_sys_dicdetail under that code's mod_code. is_leader is repeated as sort. Each
            // subselect must return at most one row, or the query fails.
            strSql.Append("SELECT t.*, ");
            strSql.Append(" (select o.org_name from fire_org o where o.org_id = t.org_id ) org_name , ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'NATIONTYPE' and dic_value = t.NATION ) NATION_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'FACETYPE' and dic_value = t.FACE ) FACE_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'CERTTYPE' and dic_value = t.CERT ) CERT_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'MARTYPE' and dic_value = t.MAR ) MAR_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'PROFTYPE' and dic_value = t.prof ) prof_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'POLTYPE' and dic_value = t.pol ) pol_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'IS_WORKTYPE' and dic_value = t.is_work ) is_work_name, ");
            strSql.Append(" t.is_leader sort ");
            strSql.Append(" ");
            // where 1=1 lets the optional strwhere be appended with and. Admins are not excluded
            // in this method.
            strSql.Append(" FROM TBL_SYS_EMP t where 1=1 ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" and " + strwhere);
            }
            if (order != null && order != "")
            {
                // order is SQL text placed after ORDER BY, such as a column name with asc or desc.
                // Without it, the order of rows across pages is not defined by SQL.
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append("  limit " + Count + ", " + PageSize);
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            int Count = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.*, ");
            strSql.Append(" (select o.org_name from fire_org o where o.org_id = t.org_id ) org_name , ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'NATIONTYPE' and dic_value = t.NATION ) NATION_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'FACETYPE' and dic_value = t.FACE ) FACE_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'CERTTYPE' and dic_value = t.CERT ) CERT_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'MARTYPE' and dic_value = t.MAR ) MAR_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'PROFTYPE' and dic_value = t.prof ) prof_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'POLTYPE' and dic_value = t.pol ) pol_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'IS_WORKTYPE' and dic_value = t.is_work ) is_work_name, ");
            strSql.Append(" t.is_leader sort ");
            strSql.Append(" ");
            // This is the only difference from QueryEmpPage: the base filter is IS_ADMIN='0'
            // instead of 1=1. The name lookups and the paging are the same.
            strSql.Append(" FROM TBL_SYS_EMP t where IS_ADMIN='0' ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" and " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append("  limit " + Count + ", " + PageSize);
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order, string orgId)
        {
            int Count = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT t.*, ");
            strSql.Append(" (select o.org_name from fire_org o where o.org_id = t.org_id ) org_name , ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'NATIONTYPE' and dic_value = t.NATION ) NATION_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'FACETYPE' and dic_value = t.FACE ) FACE_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'CERTTYPE' and dic_value = t.CERT ) CERT_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'MARTYPE' and dic_value = t.MAR ) MAR_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'PROFTYPE' and dic_value = t.prof ) prof_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'POLTYPE' and dic_value = t.pol ) pol_name, ");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'IS_WORKTYPE' and dic_value = t.is_work ) is_work_name, ");
            strSql.Append(" t.is_leader sort ");
            // Cross-joins the one-row cids table from get_Org_child_list(@orgId), so strwhere may
            // use find_in_set(t.org_id, cids) to limit rows to the subtree. Without such a
            // condition the org id has no effect on the rows. Admins are not excluded in this
            // overload.
            strSql.Append(" FROM TBL_SYS_EMP t ,(select get_Org_child_list(@orgId) cids) s where 1=1 ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" and " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append("  limit " + Count + ", " + PageSize);
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 分页获取数据列表导出Excel
        /// </summary>
        public DataTable expExcel(int PageIndex, int PageSize, string strwhere, string order)
        {
            // The inner query filters to non-admins plus strwhere, then orders and pages the
            // employee rows with their looked-up names. The outer query keeps only the export
            // columns. The offset works as in QueryPage.
            int Count = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // IS_ACCESS values '0' and '1' become the two labels in the CASE. Any other value,
            // NULL included, becomes NULL because the CASE has no ELSE.
            strSql.Append("SELECT  EMP_NAME,EMP_NUM,EMP_SEX,ORG_NAME,DEPT_NAME,EMP_EMAIL,EMP_MOBILE,IDNUMBER,POL_NAME,prof_name,CERT_NAME,NATION_NAME,FACE_NAME,MAR_NAME,is_work_name,ENLISTED_TIME,case IS_ACCESS when '0' then '允许' when '1' then '禁止' end as IS_ACCESS, DURING_ACCESS_PERIOD ");
            strSql.Append(" FROM ( ");
            strSql.Append(" SELECT t.*,(select o.org_name from fire_org o where o.org_id = t.org_id) org_name,(select o.org_name from fire_org o where o.org_id = t.dept_id) dept_name,");
            strSql.Append("(select dic_text from tbl_sys_dicdetail where mod_code = 'POLTYPE' and dic_value = t.POL) POL_NAME,");
            strSql.Append("(select dic_text from tbl_sys_dicdetail where mod_code = 'CERTTYPE' and dic_value = t.CERT) CERT_NAME,");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'NATIONTYPE' and dic_value = t.NATION) NATION_NAME, (select dic_text from tbl_sys_dicdetail where mod_code = 'FACETYPE' and dic_value = t.FACE) FACE_NAME,");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'MARTYPE' and dic_value = t.MAR) MAR_NAME, (select dic_text from tbl_sys_dicdetail where mod_code = 'IS_WORKTYPE' and dic_value = t.is_work) is_work_name,");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'PROFTYPE' and dic_value = t.prof) prof_name, t.is_leader sort FROM TBL_SYS_EMP t where IS_ADMIN='0'");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" and " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            // strwhere, order and limit all apply inside the derived table. The closing ) ss names
            // that table for the outer select.
            strSql.Append(" limit " + Count + ", " + PageSize + " ) ss");
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable expExcel(int PageIndex, int PageSize, string strwhere, string order, string pOrgID)
        {
            int Count = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // Differs from the four-argument export in two ways. IS_ACCESS '0' gives the first
            // label and every other value, NULL included, gives the second. MAR_NAME is not among
            // the output columns.
            strSql.Append("SELECT  EMP_NAME,EMP_NUM,EMP_SEX,ORG_NAME,DEPT_NAME,EMP_EMAIL,EMP_MOBILE,IDNUMBER,POL_NAME,PROF_NAME,CERT_NAME,NATION_NAME,FACE_NAME,IS_WORK_NAME,ENLISTED_TIME,if(IS_ACCESS='0','允许','禁止') IS_ACCESS, DURING_ACCESS_PERIOD ");
            strSql.Append(" FROM ( ");
            // The inner query adds the cids column from get_Org_child_list(@pOrgID) to every
            // employee row and has no filter of its own. strwhere, order and limit are applied to
            // ss, so they can use cids and computed names such as ORG_NAME.
            strSql.Append(" SELECT t.*,cids,(select o.org_name from fire_org o where o.org_id = t.org_id) org_name,(select o.org_name from fire_org o where o.org_id = t.dept_id) dept_name," +
              "(select dic_text from tbl_sys_dicdetail where mod_code = 'POLTYPE' and dic_value = t.POL) POL_NAME," +
              "(select dic_text from tbl_sys_dicdetail where mod_code = 'CERTTYPE' and dic_value = t.CERT) CERT_NAME,");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'NATIONTYPE' and dic_value = t.NATION) NATION_NAME, (select dic_text from tbl_sys_dicdetail where mod_code = 'FACETYPE' and dic_value = t.FACE) FACE_NAME,");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'IS_WORKTYPE' and dic_value = t.is_work) is_work_name,");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'PROFTYPE' and dic_value = t.prof) prof_name, t.is_leader sort FROM TBL_SYS_EMP t ,(select get_Org_child_list(@pOrgID) cids) s " +
              " ) ss where IS_ADMIN='0' ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" and " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append("  limit " + Count + ", " + PageSize);
            MySqlParameter[] parameters = { new MySqlParameter("@pOrgID", pOrgID) };
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }

        public DataTable getUseruId(string orgId, string usersUid)
        {
            // Lists the org's users not yet linked to a non-admin employee of that org, while
            // keeping usersUid itself selectable, because the subquery skips the row whose
            // users_uid equals usersUid. The users_uid is not null test matters: a NULL in a NOT
            // IN list makes the test unknown, and no user would be returned.
            string sql = "select u.users_uid ,u.users_name from tbl_sys_users u where users_uid not in (select e.users_uid from tbl_sys_emp e where e.IS_ADMIN='0' and e.org_id = @orgId and users_uid <> @usersUid and e.users_uid is not null )  and  u.org_id = @orgId ";
            // An empty usersUid, or the literal strings null or undefined, means there is no
            // current user to keep, so the plain query is used. @usersUid is still bound but does
            // not appear in that SQL.
            if (string.IsNullOrEmpty(usersUid) == true || usersUid == "null" || usersUid == "undefined")
            {
                sql = "select u.users_uid ,u.users_name from tbl_sys_users u where users_uid not in (select e.users_uid from tbl_sys_emp e where e.IS_ADMIN='0' and e.org_id = @orgId  and e.users_uid is not null )  and  u.org_id = @orgId ";

            }
            MySqlParameter[] parameters = {
                new MySqlParameter("@orgId", orgId),
                new MySqlParameter("@usersUid", usersUid)
            };
            return MySqlHelper.QueryTable(sql, parameters);
        }

        public bool AddEmp(TBL_SYS_EMP_Model model) {
            // Inserts a full employee row. The ID is always a new Guid in N format, overriding
            // model.ID. Placeholders are bound by name, so the parameter array need not follow the
            // column order. Returns true when the returned count is above zero.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TBL_SYS_EMP (USERS_UID,EMP_NAME,EMP_NUM,EMP_SEX,ORG_ID,DEPT_ID,EMP_EMAIL,EMP_MOBILE,IDNUMBER,FIRE_PRO,CERT,NATION,FACE,MAR,IS_WORK,PROF,POL,IS_DEL,PHOTO,IS_LEADER,ENLISTED_TIME,IS_ACCESS,IS_SUBCAMPVIDEO,DURING_ACCESS_PERIOD,ISDRIVER,FILENUM,PERMISSIONNUM,FIRSTCARD,EFFECTIVETIME,PERMITTEDORGAN,BIRTHDAY,FAMILYADDR,ALL_ANNUAL_LEAVE,AVAILABLE_ANNUAL_LEAVE,TAGS,POSTS,ID,IS_ADMIN,DURING_ACCESS_PERIOD2,ACCESSALLOWEDMODE,BLOOD_TYPE)");
            strSql.Append("values");
            strSql.Append("(@USERS_UID,@EMP_NAME,@EMP_NUM,@EMP_SEX,@ORG_ID,@DEPT_ID,@EMP_EMAIL,@EMP_MOBILE,@IDNUMBER,@FIRE_PRO,@CERT,@NATION,@FACE,@MAR,@IS_WORK,@PROF,@POL,@IS_DEL,@PHOTO,@IS_LEADER,@ENLISTED_TIME,@IS_ACCESS,@IS_SUBCAMPVIDEO,@DURING_ACCESS_PERIOD,@ISDRIVER,@FILENUM,@PERMISSIONNUM,@FIRSTCARD,@EFFECTIVETIME,@PERMITTEDORGAN,@BIRTHDAY,@FAMILYADDR,@ALL_ANNUAL_LEAVE,@AVAILABLE_ANNUAL_LEAVE,@TAGS,@POSTS,@ID,@IS_ADMIN,@DURING_ACCESS_PERIOD2,@ACCESSALLOWEDMODE,@BLOOD_TYPE)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@USERS_UID",model.USERS_UID),			
                    new MySqlParameter("@EMP_NAME",model.EMP_NAME),			
                    new MySqlParameter("@EMP_NUM",model.EMP_NUM),			
                    new MySqlParameter("@EMP_SEX",model.EMP_SEX),			
                    new MySqlParameter("@ORG_ID",model.ORG_ID),			
                    new MySqlParameter("@DEPT_ID",model.DEPT_ID),			
                    new MySqlParameter("@EMP_EMAIL",model.EMP_EMAIL),			
                    new MySqlParameter("@EMP_MOBILE",model.EMP_MOBILE),			
                    new MySqlParameter("@IDNUMBER",model.IDNUMBER),			
                    new MySqlParameter("@FIRE_PRO",model.FIRE_PRO),			
                    new MySqlParameter("@CERT",model.CERT),			
                    new MySqlParameter("@NATION",model.NATION),			
                    new MySqlParameter("@FACE",model.FACE),			
                    new MySqlParameter("@MAR",model.MAR),			
                    new MySqlParameter("@IS_WORK",model.IS_WORK),			
                    new MySqlParameter("@PROF",model.PROF),			
                    new MySqlParameter("@POL",model.POL),			
                    new MySqlParameter("@IS_DEL",model.IS_DEL),			
                    new MySqlParameter("@PHOTO",model.PHOTO),			
                    new MySqlParameter("@IS_LEADER",model.IS_LEADER),			
                    new MySqlParameter("@ENLISTED_TIME",model.ENLISTED_TIME),			
                    new MySqlParameter("@IS_ACCESS",model.IS_ACCESS),			
                    new MySqlParameter("@IS_SUBCAMPVIDEO",model.IS_SUBCAMPVIDEO),
                    new MySqlParameter("@DURING_ACCESS_PERIOD",model.DURING_ACCESS_PERIOD),
                    new MySqlParameter("@ISDRIVER",model.ISDRIVER),
                    new MySqlParameter("@FILENUM",model.FILENUM),			
                    new MySqlParameter("@PERMISSIONNUM",model.PERMISSIONNUM),
                    new MySqlParameter("@FIRSTCARD",model.FIRSTCARD),
                    new MySqlParameter("@EFFECTIVETIME",model.EFFECTIVETIME),
                    new MySqlParameter("@PERMITTEDORGAN",model.PERMITTEDORGAN),
                    new MySqlParameter("@BIRTHDAY",model.BIRTHDAY),
                    new MySqlParameter("@FAMILYADDR",model.FAMILYADDR),	
                    new MySqlParameter("@ALL_ANNUAL_LEAVE",model.ALL_ANNUAL_LEAVE),
                    new MySqlParameter("@AVAILABLE_ANNUAL_LEAVE",model.AVAILABLE_ANNUAL_LEAVE),
                    new MySqlParameter("@TAGS",model.TAGS),
                    new MySqlParameter("@POSTS",model.POSTS),
                    new MySqlParameter("@ID",Guid.NewGuid().ToString("N")),
                    new MySqlParameter("@IS_ADMIN",model.IS_ADMIN),
                    new MySqlParameter("@DURING_ACCESS_PERIOD2",model.DURING_ACCESS_PERIOD2),
                    new MySqlParameter("@ACCESSALLOWEDMODE",model.ACCESSALLOWEDMODE),
                    new MySqlParameter("@BLOOD_TYPE",model.BLOOD_TYPE)

            };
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

        public bool EditEmp(TBL_SYS_EMP_Model model)
        {
            // Overwrites every column AddEmp writes except ID, keyed by model.ID, including
            // IS_ADMIN. A model loaded through DataRowToModel2 carries an empty IS_ADMIN when the
            // column was NULL, and that empty string is what gets written back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_EMP set ");
            strSql.Append("USERS_UID=@USERS_UID,");
            strSql.Append("EMP_NAME=@EMP_NAME,");
            strSql.Append("EMP_NUM=@EMP_NUM,");
            strSql.Append("EMP_SEX=@EMP_SEX,");
            strSql.Append("BLOOD_TYPE=@BLOOD_TYPE,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("DEPT_ID=@DEPT_ID,");
            strSql.Append("EMP_EMAIL=@EMP_EMAIL,");
            strSql.Append("EMP_MOBILE=@EMP_MOBILE,");
            strSql.Append("IDNUMBER=@IDNUMBER,");
            strSql.Append("FIRE_PRO=@FIRE_PRO,");
            strSql.Append("CERT=@CERT,");
            strSql.Append("NATION=@NATION,");
            strSql.Append("FACE=@FACE,");
            strSql.Append("MAR=@MAR,");
            strSql.Append("IS_WORK=@IS_WORK,");
            strSql.Append("PROF=@PROF,");
            strSql.Append("POL=@POL,");
            strSql.Append("IS_DEL=@IS_DEL,");
            strSql.Append("PHOTO=@PHOTO,");
            strSql.Append("IS_LEADER=@IS_LEADER,");
            strSql.Append("ENLISTED_TIME=@ENLISTED_TIME, ");
            strSql.Append("IS_ACCESS=@IS_ACCESS, ");
            strSql.Append("DURING_ACCESS_PERIOD=@DURING_ACCESS_PERIOD, ");
            strSql.Append("ISDRIVER=@ISDRIVER, ");
            strSql.Append("FILENUM=@FILENUM, ");
            strSql.Append("PERMISSIONNUM=@PERMISSIONNUM ,");
            strSql.Append("FIRSTCARD=@FIRSTCARD, ");
            strSql.Append("EFFECTIVETIME=@EFFECTIVETIME ,");
            strSql.Append("PERMITTEDORGAN=@PERMITTEDORGAN ,");
            strSql.Append("IS_SUBCAMPVIDEO=@IS_SUBCAMPVIDEO ,");
            strSql.Append("BIRTHDAY=@BIRTHDAY ,");
            strSql.Append("FAMILYADDR=@FAMILYADDR , ");

            strSql.Append("ALL_ANNUAL_LEAVE=@ALL_ANNUAL_LEAVE, ");
            strSql.Append("AVAILABLE_ANNUAL_LEAVE=@AVAILABLE_ANNUAL_LEAVE, ");
            strSql.Append("TAGS=@TAGS,");
            strSql.Append("IS_ADMIN=@IS_ADMIN,");
            strSql.Append("POSTS=@POSTS, ");
            strSql.Append("DURING_ACCESS_PERIOD2=@DURING_ACCESS_PERIOD2, ");
            strSql.Append("ACCESSALLOWEDMODE=@ACCESSALLOWEDMODE ");
            strSql.Append(" where ID=@ID");

            MySqlParameter[] parameters =
            {
                new MySqlParameter("@USERS_UID",model.USERS_UID),
                new MySqlParameter("@EMP_NAME",model.EMP_NAME),
                new MySqlParameter("@EMP_NUM",model.EMP_NUM),
                new MySqlParameter("@EMP_SEX",model.EMP_SEX),
                new MySqlParameter("@BLOOD_TYPE",model.BLOOD_TYPE),
                new MySqlParameter("@ORG_ID",model.ORG_ID),
                new MySqlParameter("@DEPT_ID",model.DEPT_ID),
                new MySqlParameter("@EMP_EMAIL",model.EMP_EMAIL),
                new MySqlParameter("@EMP_MOBILE",model.EMP_MOBILE),
                new MySqlParameter("@IDNUMBER",model.IDNUMBER),
                new MySqlParameter("@FIRE_PRO",model.FIRE_PRO),
                new MySqlParameter("@CERT",model.CERT),
                new MySqlParameter("@NATION",model.NATION),
                new MySqlParameter("@FACE",model.FACE),
                new MySqlParameter("@MAR",model.MAR),
                new MySqlParameter("@IS_WORK",model.IS_WORK),
                new MySqlParameter("@PROF",model.PROF),
                new MySqlParameter("@POL",model.POL),
                new MySqlParameter("@IS_DEL",model.IS_DEL),
                new MySqlParameter("@PHOTO",model.PHOTO),
                new MySqlParameter("@IS_LEADER",model.IS_LEADER),
                new MySqlParameter("@ENLISTED_TIME",model.ENLISTED_TIME),
                new MySqlParameter("@IS_ACCESS",model.IS_ACCESS),
                new MySqlParameter("@DURING_ACCESS_PERIOD",model.DURING_ACCESS_PERIOD),
                new MySqlParameter("@ISDRIVER",model.ISDRIVER),
                new MySqlParameter("@FILENUM",model.FILENUM),
                new MySqlParameter("@PERMISSIONNUM",model.PERMISSIONNUM),
                new MySqlParameter("@FIRSTCARD",model.FIRSTCARD),
                new MySqlParameter("@EFFECTIVETIME",model.EFFECTIVETIME),
                new MySqlParameter("@PERMITTEDORGAN",model.PERMITTEDORGAN),
                new MySqlParameter("@IS_SUBCAMPVIDEO",model.IS_SUBCAMPVIDEO),
                new MySqlParameter("@BIRTHDAY",model.BIRTHDAY),
                new MySqlParameter("@FAMILYADDR",model.FAMILYADDR),

                new MySqlParameter("@ALL_ANNUAL_LEAVE",model.ALL_ANNUAL_LEAVE),
                new MySqlParameter("@AVAILABLE_ANNUAL_LEAVE",model.AVAILABLE_ANNUAL_LEAVE),
                new MySqlParameter("@TAGS",model.TAGS),
                new MySqlParameter("@IS_ADMIN",model.IS_ADMIN),
                new MySqlParameter("@POSTS",model.POSTS),
                new MySqlParameter("@DURING_ACCESS_PERIOD2",model.DURING_ACCESS_PERIOD2),
                new MySqlParameter("@ACCESSALLOWEDMODE",model.ACCESSALLOWEDMODE),
                new MySqlParameter("@ID",model.ID)
            };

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

        public CommonSql getEditIsWorkSql(TBL_SYS_EMP_Model model)
        {
            // Builds, without running, the update of IS_WORK for one employee ID, and returns its
            // SQL text and parameters in a CommonSql for the caller to execute. Both parameters
            // are VarChar of size 36.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_EMP set ");
            strSql.Append("IS_WORK=@IS_WORK");
            strSql.Append(" where ID=@ID ");

            MySqlParameter[] parameters =
            {
                new MySqlParameter("@IS_WORK",MySqlDbType.VarChar,36),
                new MySqlParameter("@ID",MySqlDbType.VarChar,36)
            };
            parameters[0].Value = model.IS_WORK;
            parameters[1].Value = model.ID;

            CommonSql result = new CommonSql();
            result.sql = strSql.ToString();
            result.param = parameters;
            return result;
        }

        public CommonSql getEditIsWorkSql2(TBL_SYS_EMP_Model model)
        {
            // Same as getEditIsWorkSql but keyed by USERS_UID. When run, it updates every employee
            // row sharing that user id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_EMP set ");
            strSql.Append("IS_WORK=@IS_WORK");
            strSql.Append(" where USERS_UID=@USERS_UID ");

            MySqlParameter[] parameters =
            {
                new MySqlParameter("@IS_WORK",MySqlDbType.VarChar,36),
                new MySqlParameter("@USERS_UID",MySqlDbType.VarChar,36)
            };
            parameters[0].Value = model.IS_WORK;
            parameters[1].Value = model.USERS_UID;

            CommonSql result = new CommonSql();
            result.sql = strSql.ToString();
            result.param = parameters;
            return result;
        }

        /// <summary>
        /// 通过用户id获取对象
        /// </summary>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public TBL_SYS_EMP_Model GetModelByUserID(string OrgId, string UserId)
        {
            // Matches on USERS_UID with no IS_ADMIN filter and adds ORG_NAME and DEPT_NAME. The
            // first row is mapped through DataRowToModel2, or null is returned when there is none.
            TBL_SYS_EMP_Model model = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select e.*, (select o.org_name from fire_org o where o.org_id = e.org_id ) org_name, (select o.org_name from fire_org o where o.org_id = e.dept_id ) dept_name" +
              " from TBL_SYS_EMP e where e.USERS_UID=@USERS_UID");
            MySqlParameter[] parameters = {
					new MySqlParameter("@USERS_UID",MySqlDbType.VarChar)			};
            parameters[0].Value = UserId;

            DataTable ds = MySqlHelper.QueryTable(strSql.ToString(), parameters);
            if (ds.Rows.Count > 0)
            {
                model = DataRowToModel2(ds.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }

        public TBL_SYS_EMP_Model GetModelByUserIDZG(string UserId)
        {
            // Selects only sex, photo and four looked-up names. DataRowToModel2 reads ID and other
            // columns without checks, so it cannot map this row. The fields are copied by hand,
            // and the rest of the model stays at its defaults.
            TBL_SYS_EMP_Model model = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select e.emp_sex, e.photo,(select d.dic_text from tbl_sys_dicdetail d where d.mod_code = 'NATIONTYPE'" +
              " and d.dic_value = e.nation) nation_name, (select d.dic_text from tbl_sys_dicdetail d where d.mod_code = 'CERTTYPE' and" +
              " d.dic_value = e.cert) cert_name, (select d.dic_text from tbl_sys_dicdetail d where d.mod_code = 'FACETYPE' and" +
              " d.dic_value = e.face) face_name, (select d.dic_text from tbl_sys_dicdetail d where d.mod_code = 'PROFTYPE' and" +
              " d.dic_value = e.prof) prof_name from TBL_SYS_EMP e where e.USERS_UID=@USERS_UID");
            MySqlParameter[] parameters = {
					new MySqlParameter("@USERS_UID",MySqlDbType.VarChar)			};
            parameters[0].Value = UserId;

            DataTable ds = MySqlHelper.QueryTable(strSql.ToString(), parameters);
            if (ds.Rows.Count > 0)
            {
                model = new TBL_SYS_EMP_Model();
                if (ds.Rows[0] != null)
                {
                    if (!DBNull.Value.Equals(ds.Rows[0]["EMP_SEX"])) model.EMP_SEX = ds.Rows[0]["EMP_SEX"].ToString();
                    if (!DBNull.Value.Equals(ds.Rows[0]["PHOTO"])) model.PHOTO = ds.Rows[0]["PHOTO"].ToString();
                    if (!DBNull.Value.Equals(ds.Rows[0]["NATION_NAME"])) model.NATION_NAME = ds.Rows[0]["NATION_NAME"].ToString();
                    if (!DBNull.Value.Equals(ds.Rows[0]["CERT_NAME"])) model.CERT_NAME = ds.Rows[0]["CERT_NAME"].ToString();
                    if (!DBNull.Value.Equals(ds.Rows[0]["FACE_NAME"])) model.FACE_NAME = ds.Rows[0]["FACE_NAME"].ToString();
                    if (!DBNull.Value.Equals(ds.Rows[0]["PROF_NAME"])) model.PROF_NAME = ds.Rows[0]["PROF_NAME"].ToString();
                }

                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 通过身份证id获取对象
        /// </summary>
        /// <param name="IDnumber"></param>
        /// <returns></returns>
        public TBL_SYS_EMP_Model GetModelByIDnumber(string OrgId, string IDnumber)
        {
            // Finds an employee by IDNUMBER across all orgs and admin flags. The first row is
            // mapped through DataRowToModel2, and null is returned when there is none.
            TBL_SYS_EMP_Model model = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from TBL_SYS_EMP where  IDNUMBER=@IDNUMBER");
            MySqlParameter[] parameters = {
				new MySqlParameter("@IDNUMBER",IDnumber)			};

            DataTable ds = MySqlHelper.QueryTable(strSql.ToString(),parameters);
          if (ds.Rows.Count > 0)
            {
                model = DataRowToModel2(ds.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Maps a full select * row for the single-record lookups. Unlike DataRowToModel, it skips
        /// the dictionary name columns, POL_NAME and OPENID. It reads POSTS and TAGS only when
        /// present, and also reads TAGS_BAK. Columns read without a Contains check must be in the
        /// table, or the indexer throws.
        /// </summary>
        private TBL_SYS_EMP_Model DataRowToModel2(DataRow dr)
        {
            TBL_SYS_EMP_Model model = new TBL_SYS_EMP_Model();
            if (dr != null)
            {
                if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
                if (!DBNull.Value.Equals(dr["USERS_UID"])) model.USERS_UID = dr["USERS_UID"].ToString();
                if (!DBNull.Value.Equals(dr["EMP_NAME"])) model.EMP_NAME = dr["EMP_NAME"].ToString();
                if (!DBNull.Value.Equals(dr["EMP_NUM"])) model.EMP_NUM = dr["EMP_NUM"].ToString();
                if (!DBNull.Value.Equals(dr["EMP_SEX"])) model.EMP_SEX = dr["EMP_SEX"].ToString();
                if (!DBNull.Value.Equals(dr["BLOOD_TYPE"])) model.BLOOD_TYPE = dr["BLOOD_TYPE"].ToString();
                if (!DBNull.Value.Equals(dr["ORG_ID"])) model.ORG_ID = dr["ORG_ID"].ToString();
                if (!DBNull.Value.Equals(dr["DEPT_ID"])) model.DEPT_ID = dr["DEPT_ID"].ToString();
                if (!DBNull.Value.Equals(dr["EMP_EMAIL"])) model.EMP_EMAIL = dr["EMP_EMAIL"].ToString();
                if (!DBNull.Value.Equals(dr["EMP_MOBILE"])) model.EMP_MOBILE = dr["EMP_MOBILE"].ToString();
                if (!DBNull.Value.Equals(dr["IDNUMBER"])) model.IDNUMBER = dr["IDNUMBER"].ToString();
                if (!DBNull.Value.Equals(dr["FIRE_PRO"])) model.FIRE_PRO = dr["FIRE_PRO"].ToString();
                if (!DBNull.Value.Equals(dr["CERT"])) model.CERT = dr["CERT"].ToString();
                if (!DBNull.Value.Equals(dr["NATION"])) model.NATION = dr["NATION"].ToString();
                if (!DBNull.Value.Equals(dr["FACE"])) model.FACE = dr["FACE"].ToString();
                if (!DBNull.Value.Equals(dr["MAR"])) model.MAR = dr["MAR"].ToString();
                if (!DBNull.Value.Equals(dr["IS_WORK"])) model.IS_WORK = dr["IS_WORK"].ToString();
                if (!DBNull.Value.Equals(dr["PROF"])) model.PROF = dr["PROF"].ToString();
                if (!DBNull.Value.Equals(dr["POL"])) model.POL = dr["POL"].ToString();
                if (!DBNull.Value.Equals(dr["IS_DEL"])) model.IS_DEL = dr["IS_DEL"].ToString();
                if (!DBNull.Value.Equals(dr["PHOTO"])) model.PHOTO = dr["PHOTO"].ToString();
                if (!DBNull.Value.Equals(dr["IS_LEADER"])) model.IS_LEADER = dr["IS_LEADER"].ToString();
                if (!DBNull.Value.Equals(dr["ENLISTED_TIME"])) model.ENLISTED_TIME = dr["ENLISTED_TIME"].ToString();
                if (!DBNull.Value.Equals(dr["IS_ACCESS"])) model.IS_ACCESS = dr["IS_ACCESS"].ToString();
                if (!DBNull.Value.Equals(dr["DURING_ACCESS_PERIOD"])) model.DURING_ACCESS_PERIOD = dr["DURING_ACCESS_PERIOD"].ToString();
                if (!DBNull.Value.Equals(dr["ISDRIVER"])) model.ISDRIVER = dr["ISDRIVER"].ToString();
                if (!DBNull.Value.Equals(dr["FILENUM"])) model.FILENUM = dr["FILENUM"].ToString();
                if (!DBNull.Value.Equals(dr["PERMISSIONNUM"])) model.PERMISSIONNUM = dr["PERMISSIONNUM"].ToString();
                if (!DBNull.Value.Equals(dr["FIRSTCARD"])) model.FIRSTCARD = dr["FIRSTCARD"].ToString();
                if (!DBNull.Value.Equals(dr["EFFECTIVETIME"])) model.EFFECTIVETIME = dr["EFFECTIVETIME"].ToString();
                if (!DBNull.Value.Equals(dr["PERMITTEDORGAN"])) model.PERMITTEDORGAN = dr["PERMITTEDORGAN"].ToString();
                if (!DBNull.Value.Equals(dr["BIRTHDAY"])) model.BIRTHDAY = dr["BIRTHDAY"].ToString();
                if (!DBNull.Value.Equals(dr["FAMILYADDR"])) model.FAMILYADDR = dr["FAMILYADDR"].ToString();
                if (dr.Table.Columns.Contains("ORG_NAME"))
                {
                    if (!DBNull.Value.Equals(dr["ORG_NAME"])) model.ORG_NAME = dr["ORG_NAME"].ToString();
                }
                if (dr.Table.Columns.Contains("DEPT_NAME"))
                {
                    if (!DBNull.Value.Equals(dr["DEPT_NAME"])) model.DEPT_NAME = dr["DEPT_NAME"].ToString();
                }
                if (dr.Table.Columns.Contains("ALL_ANNUAL_LEAVE"))
                {
                    if (dr["ALL_ANNUAL_LEAVE"] != null && dr["ALL_ANNUAL_LEAVE"].ToString() != "")
                    {
                        model.ALL_ANNUAL_LEAVE = decimal.Parse(dr["ALL_ANNUAL_LEAVE"].ToString());
                    }
                }
                if (dr.Table.Columns.Contains("AVAILABLE_ANNUAL_LEAVE"))
                {
                    if (dr["AVAILABLE_ANNUAL_LEAVE"] != null && dr["AVAILABLE_ANNUAL_LEAVE"].ToString() != "")
                    {
                        model.AVAILABLE_ANNUAL_LEAVE = decimal.Parse(dr["AVAILABLE_ANNUAL_LEAVE"].ToString());
                    }
                }

                if (dr.Table.Columns.Contains("CID"))
                {
                    if (dr["CID"] != null)
                    {
                        model.CID = dr["CID"].ToString();
                    }
                }
                // POSTS and TAGS are guarded by Contains and a null test only, so a DBNull value
                // becomes an empty string here. DataRowToModel, by contrast, leaves them unset.
                if (dr.Table.Columns.Contains("POSTS"))
                {
                    if (dr["POSTS"] != null)
                    {
                        model.POSTS = dr["POSTS"].ToString();
                    }
                }
                if (dr.Table.Columns.Contains("TAGS"))
                {
                    if (dr["TAGS"] != null)
                    {
                        model.TAGS = dr["TAGS"].ToString();
                    }
                }
                // As in DataRowToModel, IS_ADMIN must be present, and a DBNull value ends up as an
                // empty string.
                model.IS_ADMIN = dr["IS_ADMIN"]?.ToString() ?? "";
                if (!DBNull.Value.Equals(dr["DURING_ACCESS_PERIOD2"])) model.DURING_ACCESS_PERIOD2 = dr["DURING_ACCESS_PERIOD2"].ToString();
                if (dr.Table.Columns.Contains("ACCESSALLOWEDMODE"))
                {
                    if (dr["ACCESSALLOWEDMODE"] != null && dr["ACCESSALLOWEDMODE"].ToString() != "")
                    {
                        model.ACCESSALLOWEDMODE = int.Parse(dr["ACCESSALLOWEDMODE"].ToString());
                    }
                }
                if (dr.Table.Columns.Contains("IS_SUBCAMPVIDEO"))
                {
                    if (dr["IS_SUBCAMPVIDEO"] != null)
                    {
                        model.IS_SUBCAMPVIDEO = dr["IS_SUBCAMPVIDEO"].ToString();
                    }
                }
                // TAGS_BAK is read only by this mapper, and only when the query returns that
                // column.
                if (dr.Table.Columns.Contains("TAGS_BAK"))
                {
                    if (dr["TAGS_BAK"] != null)
                    {
                        model.TAGS_BAK = dr["TAGS_BAK"].ToString();
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// 通过deptId获取emp的list
        /// </summary>
        /// <param name="deptId"></param>
        /// <returns></returns>
        public DataTable deptIdGetEmpList(string deptId)
        {
            // Rows are shaped as id, label and value: id is is_leader, label is the name, and
            // value is users_uid. They cover non-admin employees of one dept, ordered by
            // is_leader, so several rows can share an id.
            string sql = "select e.is_leader as id,e.emp_name as label,e.users_uid as value from tbl_sys_emp e where e.IS_ADMIN='0' and e.dept_id = @deptId order by id";
            MySqlParameter[] parameters = { new MySqlParameter("@deptId", deptId) };
            return MySqlHelper.QueryTable(sql, parameters);
        }

        /// <summary>
        /// 更新人员在岗状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool EditEmpIswork(TBL_SYS_EMP_Model model)
        {
            // Sets IS_WORK on every employee row with the model's USERS_UID. Returns true when the
            // returned count is above zero.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_EMP set ");
            strSql.Append("IS_WORK=@IS_WORK ");
            strSql.Append(" where USERS_UID=@USERS_UID");

            MySqlParameter[] parameters = {
                        new MySqlParameter("@IS_WORK",model.IS_WORK),
                        new MySqlParameter("@USERS_UID",model.USERS_UID)
            };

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
        /// 更新人员在岗状态
        /// </summary>
        /// <returns></returns>
        public bool EditEmpIsworks(string usersUids,string state)
        {
            // usersUids is a comma-separated list. Every u_ is stripped, the list is wrapped in
            // commas, and a row matches when ,USERS_UID, occurs in it, so partial ids don't match.
            // Example: u_a,u_b becomes ,a,b,; USERS_UID b is found, while ab is not. A NULL
            // USERS_UID makes the test NULL, so that row is left alone.
            string sql = "update tbl_sys_emp set IS_WORK=@state where instr(concat(',',replace(@usersUids, 'u_', ''),','),concat(',',USERS_UID,','))<>0";
            MySqlParameter[] parameters = {
                new MySqlParameter("@state", state),
                new MySqlParameter("@usersUids", usersUids)
            };

            return MySqlHelper.ExecuteSql(sql, parameters) > 0;
        }

        /// <summary>
        /// 更新人员在岗状态(同时更新年假数)
        /// </summary>
        /// <returns></returns>
        public bool EditEmpIsworks2(string usersUids, string state,decimal l_num)
        {
            // Uses the same matching as EditEmpIsworks and also sets AVAILABLE_ANNUAL_LEAVE to
            // l_num. That value is written into the SQL as quoted text from decimal.ToString
            // rather than bound, and every matched row gets the same value.
            string sql = "update tbl_sys_emp set IS_WORK=@state, AVAILABLE_ANNUAL_LEAVE = '"+l_num.ToString()+"' where instr(concat(',',replace(@usersUids, 'u_', ''),','),concat(',',USERS_UID,','))<>0";
            MySqlParameter[] parameters = {
                new MySqlParameter("@state", state),
                new MySqlParameter("@usersUids", usersUids)
            };

            return MySqlHelper.ExecuteSql(sql, parameters) > 0;
        }

        public DataTable getProcOrganization(string orgId)
        {
            // The first half lists every org row in the subtree, typed as in getOrgAndDeptTree.
            // The second half, joined by UNION ALL, adds non-admin employees with a users_uid
            // whose org_id is a type-0 org of the subtree or whose dept_id is a type-1 one. For
            // employees, id is users_uid, pid is dept_id (org_id when dept_id is NULL or empty),
            // and sort is emp_num. Rows are ordered by sort descending, then type.
            string sql = "select o.org_id id, o.org_name name, " +
               "o.pid pid, case o.type when 0 then " +
               "'org' when 1 then 'dept' else o.type end as type,o.sort sort " +
               "from fire_org o,(select get_Org_child_list(@orgId) cids ) s where " +
               "find_in_set(o.org_id,cids) " +
               "union all select e.users_uid,e.emp_name,case when e.dept_id is null or e.dept_id = '' then e.org_id else e.dept_id end as pid,'emp' type,e.emp_num " +
               "from tbl_sys_emp e where e.IS_ADMIN='0' and e.users_uid is not null  and ( e.org_id in ( select o.org_id id from fire_org o,(select get_Org_child_list(@orgId) cids ) s  where o.type = '0' and find_in_set(o.org_id,cids)) or " +
               "e.dept_id in (select o.org_id id from fire_org o,(select get_Org_child_list(@orgId) cids ) s where o.type = '1' and find_in_set(o.org_id,cids))) order by sort desc,type";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql, parameters);
        }


        /// <summary>
        /// 通过str删选 tbl_sys_emp人员的状态统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable personSta(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts employees per IS_WORK code. The inner query gives each row a 1 in the one
            // column matching its code and a 1 in zs, and the outer query sums those columns.
            // Example: three rows with IS_WORK 1, 1 and 4 give ZG 2, QJ 1, ZS 3 and 0 elsewhere.
            // IFNULL turns the NULL that SUM returns over no rows into 0, so one row always comes
            // back.
            strSql.Append("select IFNULL(sum(p.ZG), 0) ZG,IFNULL(sum(p.JY), 0) JY ,IFNULL(sum(p.XJ), 0) XJ ,IFNULL(sum(p.QJ), 0) QJ ,IFNULL(sum(p.XX), 0) XX ,IFNULL(sum(p.PX), 0) PX ,IFNULL(sum(p.BG), 0) BG ,IFNULL(sum(p.ZY), 0) ZY ,IFNULL(sum(p.CC), 0) CC ,IFNULL(sum(p.CG), 0) CG ,IFNULL(sum(p.ZLBD), 0) ZLBD ,IFNULL(sum(p.QT), 0) QT ,IFNULL(sum(p.KONG), 0) KONG,IFNULL(sum(p.zs), 0) ZS ");
            strSql.Append(" from(select ");
            strSql.Append("CASE WHEN e.IS_WORK ='1' THEN 1 ELSE 0 END ZG");
            strSql.Append(",CASE WHEN e.IS_WORK ='2' THEN 1 ELSE 0 END JY");
            strSql.Append(",CASE WHEN e.IS_WORK ='3' THEN 1 ELSE 0 END XJ");
            strSql.Append(",CASE WHEN e.IS_WORK ='4' THEN 1 ELSE 0 END QJ");
            strSql.Append(",CASE WHEN e.IS_WORK ='5' THEN 1 ELSE 0 END XX");
            strSql.Append(",CASE WHEN e.IS_WORK ='6' THEN 1 ELSE 0 END PX");
            strSql.Append(",CASE WHEN e.IS_WORK ='7' THEN 1 ELSE 0 END BG");
            strSql.Append(",CASE WHEN e.IS_WORK ='8' THEN 1 ELSE 0 END ZY");
            strSql.Append(",CASE WHEN e.IS_WORK ='9' THEN 1 ELSE 0 END CC");
            strSql.Append(",CASE WHEN e.IS_WORK ='10' THEN 1 ELSE 0 END CG");
            strSql.Append(",CASE WHEN e.IS_WORK ='11' THEN 1 ELSE 0 END ZLBD");
            strSql.Append(",CASE WHEN e.IS_WORK ='12' THEN 1 ELSE 0 END QT");
            // KONG counts only the empty string. A NULL IS_WORK, or a code not listed, adds to ZS
            // but to none of the other columns.
            strSql.Append(",CASE WHEN e.IS_WORK ='' THEN 1 ELSE 0 END KONG ");
            strSql.Append(",1 zs ");
            // strWhere follows and directly, so it must be a non-empty condition. An empty one
            // leaves the SQL incomplete.
            strSql.Append("from tbl_sys_emp e where IS_ADMIN='0' and ");
            strSql.Append(strWhere);
            strSql.Append(" ) p ");
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 通过str删选 tbl_sys_emp人员的状态统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable personStaAll(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Builds exactly the same statement as personSta, so the two return the same counts
            // for the same strWhere.
            strSql.Append("select IFNULL(sum(p.ZG), 0) ZG,IFNULL(sum(p.JY), 0) JY ,IFNULL(sum(p.XJ), 0) XJ ,IFNULL(sum(p.QJ), 0) QJ ,IFNULL(sum(p.XX), 0) XX ,IFNULL(sum(p.PX), 0) PX ,IFNULL(sum(p.BG), 0) BG ,IFNULL(sum(p.ZY), 0) ZY ,IFNULL(sum(p.CC), 0) CC ,IFNULL(sum(p.CG), 0) CG ,IFNULL(sum(p.ZLBD), 0) ZLBD ,IFNULL(sum(p.QT), 0) QT ,IFNULL(sum(p.KONG), 0) KONG,IFNULL(sum(p.zs), 0) ZS ");
            strSql.Append(" from(select ");
            strSql.Append("CASE WHEN e.IS_WORK ='1' THEN 1 ELSE 0 END ZG");
            strSql.Append(",CASE WHEN e.IS_WORK ='2' THEN 1 ELSE 0 END JY");
            strSql.Append(",CASE WHEN e.IS_WORK ='3' THEN 1 ELSE 0 END XJ");
            strSql.Append(",CASE WHEN e.IS_WORK ='4' THEN 1 ELSE 0 END QJ");
            strSql.Append(",CASE WHEN e.IS_WORK ='5' THEN 1 ELSE 0 END XX");
            strSql.Append(",CASE WHEN e.IS_WORK ='6' THEN 1 ELSE 0 END PX");
            strSql.Append(",CASE WHEN e.IS_WORK ='7' THEN 1 ELSE 0 END BG");
            strSql.Append(",CASE WHEN e.IS_WORK ='8' THEN 1 ELSE 0 END ZY");
            strSql.Append(",CASE WHEN e.IS_WORK ='9' THEN 1 ELSE 0 END CC");
            strSql.Append(",CASE WHEN e.IS_WORK ='10' THEN 1 ELSE 0 END CG");
            strSql.Append(",CASE WHEN e.IS_WORK ='11' THEN 1 ELSE 0 END ZLBD");
            strSql.Append(",CASE WHEN e.IS_WORK ='12' THEN 1 ELSE 0 END QT");
            strSql.Append(",CASE WHEN e.IS_WORK ='' THEN 1 ELSE 0 END KONG ");
            strSql.Append(",1 zs ");
            strSql.Append("from tbl_sys_emp e where IS_ADMIN='0' and ");
            strSql.Append(strWhere);
            strSql.Append(" ) p ");
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable personSta3(string orgId, string findDate,string EXTENDCODE1,string ISORG)
        {
            StringBuilder strSql = new StringBuilder();
            // Chooses between two shapes. The first applies when EXTENDCODE1 is 1 or 2, ISORG is
            // 1, or orgId equals the fixed id in the test: it lists the type-0 org itself and its
            // direct children, and counts only employees attached directly to each listed org. The
            // second lists only the direct children and counts each child's whole subtree.
            if (EXTENDCODE1 == "1" || EXTENDCODE1 == "2" || ISORG=="1" || orgId== "36e8032be5f54a3cb994c4ac74ac3f77")
            {
                strSql.Append(" SELECT o.org_id,o.org_name,o.PID,");
                // sumNum counts the non-admin, non-deleted employees whose org_id equals the
                // listed org.
                strSql.Append(" (SELECT count(e.id) FROM tbl_sys_emp e WHERE e.IS_ADMIN = '0'");
                strSql.Append(" AND e.org_id =o.org_id ");
                strSql.Append(" AND e.is_del = '0') sumNum,");
                // lNum counts distinct people in oa_leave with STATE '1' from the org's non-admin
                // employees, where S_TIME is at or after findDate 00:00:00 and E_TIME at or before
                // findDate 23:59:59, so the span lies inside that day. Both sides are date_format
                // strings of form YYYY-MM-DD HH:MM:SS, whose text order matches time order. tNum
                // applies the same test to oa_tolerance.
                strSql.Append(" ( SELECT count(DISTINCT l.ppl_id) FROM oa_leave l WHERE");
                strSql.Append(" l.ppl_id IN(SELECT ee.users_uid FROM tbl_sys_emp ee WHERE ee.IS_ADMIN = '0' AND ee.org_id = o.org_id ) ");
                strSql.Append(" AND STATE = '1' AND date_format(S_TIME, '%Y-%m-%d %H:%i:%s' ) >= date_format(concat(@findDate, ' 00:00:00'), '%Y-%m-%d %H:%i:%s')");
                strSql.Append(" AND date_format(E_TIME, '%Y-%m-%d %H:%i:%s' ) <= date_format(concat(@findDate, ' 23:59:59'), '%Y-%m-%d %H:%i:%s')) AS lNum,(");
                strSql.Append(" SELECT count(DISTINCT t.ppl_id) FROM oa_tolerance t WHERE");
                strSql.Append(" t.ppl_id IN(SELECT ee.users_uid FROM tbl_sys_emp ee WHERE ee.IS_ADMIN = '0' AND ee.org_id = o.org_id ) ");
                strSql.Append(" AND STATE = '1' AND date_format(S_TIME, '%Y-%m-%d %H:%i:%s' ) >= date_format(concat(@findDate, ' 00:00:00'), '%Y-%m-%d %H:%i:%s')");
                strSql.Append(" AND date_format(E_TIME, '%Y-%m-%d %H:%i:%s' ) <= date_format(concat(@findDate, ' 23:59:59'), '%Y-%m-%d %H:%i:%s')) AS tNum");
                strSql.Append(" FROM fire_org o WHERE type = '0' AND (o.PID = @orgId or o.ORG_ID = @orgId)");
                // FIELD returns the position of EXTENDCODE1 in the list 3, 0, 2, 1, and 0 for any
                // other value. Orgs with an unlisted code therefore come first, followed by 3, 0,
                // 2 and 1. ISORG breaks ties the same way: unlisted values first, then 0, then 1.
                strSql.Append(" order by field(o.EXTENDCODE1,'3','0','2','1'),field(o.ISORG,'0','1') ");
            }
            else
            {
                strSql.Append(" SELECT o.org_id,o.org_name,o.PID,");
                strSql.Append(" (SELECT count(e.id) FROM tbl_sys_emp e WHERE e.IS_ADMIN = '0'");
                // Here each child's count covers every org in its own subtree, because the inner
                // select keeps the fire_org rows whose id is in get_Org_child_list(o.org_id). The
                // lNum and tNum lookups below use the same subtree.
                strSql.Append(" AND e.org_id in (select org_id from fire_org where find_in_set(ORG_ID, get_Org_child_list(o.org_id)))  ");
                strSql.Append(" AND e.is_del = '0') sumNum,");
                strSql.Append(" ( SELECT count(DISTINCT l.ppl_id) FROM oa_leave l WHERE");
                strSql.Append(" l.ppl_id IN(SELECT ee.users_uid FROM tbl_sys_emp ee WHERE ee.IS_ADMIN = '0' AND ee.org_id in (select org_id from fire_org where find_in_set(ORG_ID, get_Org_child_list(o.org_id))) ) ");
                strSql.Append(" AND STATE = '1' AND date_format(S_TIME, '%Y-%m-%d %H:%i:%s' ) >= date_format(concat(@findDate, ' 00:00:00'), '%Y-%m-%d %H:%i:%s')");
                strSql.Append(" AND date_format(E_TIME, '%Y-%m-%d %H:%i:%s' ) <= date_format(concat(@findDate, ' 23:59:59'), '%Y-%m-%d %H:%i:%s')) AS lNum,(");
                strSql.Append(" SELECT count(DISTINCT t.ppl_id) FROM oa_tolerance t WHERE");
                strSql.Append(" t.ppl_id IN(SELECT ee.users_uid FROM tbl_sys_emp ee WHERE ee.IS_ADMIN = '0' AND ee.org_id in (select org_id from fire_org where find_in_set(ORG_ID, get_Org_child_list(o.org_id))) ) ");
                strSql.Append(" AND STATE = '1' AND date_format(S_TIME, '%Y-%m-%d %H:%i:%s' ) >= date_format(concat(@findDate, ' 00:00:00'), '%Y-%m-%d %H:%i:%s')");
                strSql.Append(" AND date_format(E_TIME, '%Y-%m-%d %H:%i:%s' ) <= date_format(concat(@findDate, ' 23:59:59'), '%Y-%m-%d %H:%i:%s')) AS tNum");
                // Only direct children are listed in this branch, so the orgId row itself does not
                // appear.
                strSql.Append(" FROM fire_org o WHERE type = '0' AND o.PID = @orgId");
                strSql.Append(" order by field(o.EXTENDCODE1,'3','0','2','1'),field(o.ISORG,'0','1') ");
            }

            MySqlParameter[] parameters = {
                new MySqlParameter("@orgId", orgId),
                new MySqlParameter("@findDate", findDate)
            };
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }

        public DataTable personSta2(string orgId, string findDate)
        {
            StringBuilder strSql = new StringBuilder();
            // Lists every type-0 org whose id is in get_Org_child_list(@orgId). Each row has the
            // same per-org sumNum, lNum and tNum as the first branch of personSta3, so leave and
            // tolerance count only spans inside findDate's day.
            strSql.Append("select o.org_id,o.org_name,o.PID,");
            strSql.Append("(select count(e.id) from tbl_sys_emp e where e.IS_ADMIN='0' and e.org_id = o.org_id and e.is_del = '0') sumNum,");
            strSql.Append("(select count(distinct l.ppl_id) from oa_leave l where l.ppl_id in (select ee.users_uid from tbl_sys_emp ee where ee.IS_ADMIN='0' and ee.org_id = o.org_id) and STATE = '1' ");
            strSql.Append("and date_format(S_TIME,'%Y-%m-%d %H:%i:%s') >= date_format(concat(@findDate, ' 00:00:00'),'%Y-%m-%d %H:%i:%s') ");
            strSql.Append("and date_format(E_TIME,'%Y-%m-%d %H:%i:%s') <= date_format(concat(@findDate, ' 23:59:59'),'%Y-%m-%d %H:%i:%s')) as lNum,");
            strSql.Append("(select count(distinct t.ppl_id) from oa_tolerance t where t.ppl_id in (select ee.users_uid from tbl_sys_emp ee where ee.IS_ADMIN='0' and ee.org_id = o.org_id) and STATE = '1' ");
            strSql.Append("and date_format(S_TIME,'%Y-%m-%d %H:%i:%s') >= date_format(concat(@findDate, ' 00:00:00'),'%Y-%m-%d %H:%i:%s') ");
            strSql.Append("and date_format(E_TIME,'%Y-%m-%d %H:%i:%s') <= date_format(concat(@findDate, ' 23:59:59'),'%Y-%m-%d %H:%i:%s')) as tNum ");

            // o.ORG_ID = @orgId evaluates to 1 for the requested org and 0 for the rest. Sorting
            // it descending puts that org first; the other rows follow in no defined order.
            strSql.Append("from fire_org o,(select get_Org_child_list(@orgId) cids ) s where type = '0' and find_in_set(o.org_id,cids) " +
              "ORDER BY o.ORG_ID = @orgId desc ");
            MySqlParameter[] parameters = {
                new MySqlParameter("@orgId", orgId),
                new MySqlParameter("@findDate", findDate)
            };
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 通过str查询emp队伍强度
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable personStrengthSta(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts non-admin employees with PROF 15, 16, 17 and 18 into four columns. When no
            // row matches, SUM yields NULL rather than 0 here. strWhere follows and, so it must be
            // a non-empty condition.
            strSql.Append("select SUM(case PROF when 15 then 1 else 0 END) ZZY,SUM(case PROF when 16 then 1 else 0 END) HTZXFY,SUM(case PROF when 17 then 1 else 0 END) XFWY," +
                "SUM(case PROF when 18 then 1 else 0 END) GQGWRY from tbl_sys_emp where IS_ADMIN='0' and ");
            strSql.Append(strWhere);
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 通过str查询emp队伍强度
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable personStrengthSta2(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Adds a fifth column for PROF 19 and wraps each sum in IFNULL, so an empty selection
            // gives zeros. The inner query passes on only PROF, so strWhere may test any
            // tbl_sys_emp column, but the outer sums see PROF alone.
            strSql.Append(@"SELECT 
                IFNULL(SUM(case PROF when 15 then 1 else 0 end),0) ZZY
                ,IFNULL(SUM(case PROF when 16 then 1 else 0 end),0) HTZXFY
                ,IFNULL(SUM(case PROF when 17 then 1 else 0 end),0) XFWY
                ,IFNULL(SUM(case PROF when 18 then 1 else 0 end),0) GQGWRY
                ,IFNULL(SUM(case PROF when 19 then 1 else 0 end),0) XFY
                from( ");
            strSql.Append(" select PROF from tbl_sys_emp where IS_ADMIN='0' and ");
            strSql.Append(strWhere);
            strSql.Append(" ) t ");
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable getPerNumByOrgId(string orgId)
        {
            // Groups the subtree's non-admin employees by org_id and counts them. is_del != '1'
            // also drops rows whose is_del is NULL, because the comparison is then unknown. The
            // column named org_name holds the org's extendcode3. Orgs without employees produce no
            // row.
            string sql = "select count(1) countNum,e.org_id, " +
                "(select o.extendcode3 from fire_org o where o.org_id = e.org_id ) org_name " +
                "from tbl_sys_emp e,(select get_Org_child_list(@orgId) cids ) s where e.IS_ADMIN='0' and e.is_del != '1' and find_in_set(e.org_id,cids) group by e.org_id ";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql, parameters);
        }

        /// <summary>
        /// 根据当前用户所属单位统计人员总数，用户手机端勤务统计
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable QueryCurrentUserUnitPersonNumByOrgId(string orgId)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts the non-admin, non-deleted employees of one org and adds its name. GROUP BY
            // on an empty selection yields no row at all rather than a zero count, so callers get
            // an empty table in that case.
            strSql.Append(@"SELECT COUNT(1) countNum,e.org_id,
                                (SELECT o.org_name FROM fire_org o WHERE o.org_id = e.org_id) org_name 
                            FROM tbl_sys_emp e WHERE e.IS_ADMIN='0' and e.is_del != '1'");
            strSql.Append("AND e.org_id = @orgId GROUP BY e.org_id");
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除人员
        /// </summary>
        /// <param name="EmpList"></param>
        /// <param name="UserUidList"></param>
        public bool DelEmp(string EmpList,string UserUidList)
        {
            List<string> SqlStringList = new List<string>();

            // Soft-deletes by setting IS_DEL '1' on the listed employees and USERS_STATE '9' on
            // the listed users. Both lists are inlined by ToQuotedList and are independent, so the
            // caller must pass matching employee and user ids. The two statements go to
            // ExecuteSqlTran in one call; its result is returned, and any exception gives false.
            string EmpSql = "update TBL_SYS_EMP set IS_DEL = '1' where ID in(" + ToQuotedList(EmpList) + ")";
            string UserManagerSql = "update TBL_SYS_USERS set USERS_STATE = '9' where USERS_UID in(" + ToQuotedList(UserUidList) + ")";

            SqlStringList.Add(EmpSql);
            SqlStringList.Add(UserManagerSql);

            try
            {
                return MySqlHelper.ExecuteSqlTran(SqlStringList);
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// 清除删除人员
        /// </summary>
        /// <param name="EmpList"></param>
        /// <param name="UserUidList"></param>
        /// <returns></returns>
        public bool ClearDel(string EmpList, string UserUidList)
        {
            List<string> SqlStringList = new List<string>();

            // Reverses DelEmp by setting IS_DEL back to '0' and USERS_STATE to '0' for the listed
            // ids, again through one ExecuteSqlTran call. USERS_STATE becomes '0' whatever it was
            // before the delete.
            string EmpSql = "update TBL_SYS_EMP set IS_DEL = '0' where ID in(" + ToQuotedList(EmpList) + ")";
            string UserManagerSql = "update TBL_SYS_USERS set USERS_STATE = '0' where USERS_UID in(" + ToQuotedList(UserUidList) + ")";

            SqlStringList.Add(EmpSql);
            SqlStringList.Add(UserManagerSql);

            try
            {
                return MySqlHelper.ExecuteSqlTran(SqlStringList);
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="PwdStr"></param>
        /// <param name="UserUidList"></param>
        /// <returns></returns>
        public bool ResetPwd(string PwdStr, string UserUidList)
        {
            try
            {
                List<string> SqlStringList = new List<string>();
                List<MySqlParameter> parameters = new List<MySqlParameter>();
                // @USERS_PWD is added before BuildInParams appends @uid0, @uid1 and so on, so all
                // placeholders share one list. PwdStr is written as given to every listed user.
                // Returns true when the count is above zero, and false when nothing matched or an
                // exception occurred.
                parameters.Add(new MySqlParameter("@USERS_PWD", PwdStr));
                string sql = "update TBL_SYS_USERS set USERS_PWD = @USERS_PWD where USERS_UID in(" + BuildInParams(UserUidList, "uid", parameters) + ")";
                SqlStringList.Add(sql);

                return MySqlHelper.ExecuteSql(sql, parameters.ToArray()) > 0;
            }
            catch
            {
                return false;
            }
           
        }

        /// <summary>
        /// 获取单位下所有人员的信息判断
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="isUid"></param>
        /// <returns></returns>
        public List<TBL_SYS_EMP_Model> getEmpListByOrgId(string orgId,string isUid)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("SELECT t.* ");
            strSql.Append("FROM TBL_SYS_EMP t  ");
            // Returns the non-deleted employees of one org, not its subtree, whose IS_ADMIN is '0'
            // or NULL; is_del != '1' also skips rows with a NULL is_del. With isUid "1", only
            // employees linked to a user are kept. Rows are mapped by DataRowToModel through
            // DataTableToList.
            strSql.Append(" where (t.IS_ADMIN = '0' or t.IS_ADMIN is null) and t.org_id = @orgId and t.is_del != '1' ");
            if (isUid =="1")
            {
               strSql.Append("and users_uid is not null ");
            }
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString(), parameters);
            return DataTableToList(dt);
        }



        /// <summary>
        /// 获取单位下部门为null的人员
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="isUid"></param>
        /// <returns></returns>
        public List<TBL_SYS_EMP_Model> getEmpListByOrgIdAndDeptisNull(string orgId, string isUid)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("SELECT t.* ");
            strSql.Append("FROM TBL_SYS_EMP t  ");
            // Same as getEmpListByOrgId, limited to employees with no dept, meaning dept_id is
            // NULL or empty. A dept_id made only of spaces is not treated as empty here.
            strSql.Append(" where (t.IS_ADMIN = '0' or t.IS_ADMIN is null) and t.org_id = @orgId" +
                " and (dept_id is null or dept_id = null or dept_id = '') and t.is_del != '1' ");
            if (isUid == "1")
            {
                strSql.Append("and users_uid is not null ");
            }
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString(), parameters);
            return DataTableToList(dt);
        }

        /// <summary>
        /// 根据部门获取人员的信息判断
        /// </summary>
        /// <param name="deptId"></param>
        /// <param name="isUid"></param>
        /// <returns></returns>
        public List<TBL_SYS_EMP_Model> getEmpListByDeptId(string deptId, string isUid)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("SELECT t.* ");
            strSql.Append("FROM TBL_SYS_EMP t  ");
            // Returns employees of one dept by exact dept_id, with IS_ADMIN strictly '0', so a
            // NULL IS_ADMIN is excluded here, unlike the org variants. Deleted rows are skipped,
            // and with isUid "1" only employees with a users_uid are kept.
            strSql.Append(" where t.IS_ADMIN='0' and t.dept_id = @deptId and t.is_del != '1' ");
            if (isUid == "1")
            {
                strSql.Append("and users_uid is not null ");
            }
            MySqlParameter[] parameters = { new MySqlParameter("@deptId", deptId) };
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString(), parameters);
            return DataTableToList(dt);
        }

        /// <summary>
        /// 获取单位部门人员Tree
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable getOrgDeptEmpTreeByOrgId(string orgId)
        {
            // The org part holds the org itself plus every type-1 org whose pid is in its subtree
            // list. The employee part holds non-admin, non-deleted employees directly in the org
            // that have a users_uid. pid falls back to org_id when dept_id is NULL or empty, and
            // sort is is_leader, or 1 when that is NULL. UNION removes duplicate rows. Sorting by
            // type text puts 'dept' first, then 'emp', then 'org', each by sort descending.
            string sql = "SELECT o.org_id id, o.org_name name, o.pid pid, CASE o.TYPE WHEN 0 THEN 'org' WHEN 1 THEN 'dept' ELSE o.TYPE END AS TYPE, o.sort  sort FROM fire_org o WHERE o.org_id = @orgId OR o.org_id IN ( SELECT oo.org_id FROM fire_org oo,(select get_Org_child_list(@orgId) cids ) s where find_in_set(oo.pid,cids) and oo.type='1')  union  select e.users_uid id,e.emp_name name, case when e.dept_id is null or e.dept_id = '' then e.org_id else e.dept_id end as pid, 'emp' type, (case when e.is_leader is not null then e.is_leader else 1 end) sort from tbl_sys_emp e where e.IS_ADMIN='0' and e.org_id = @orgId and e.users_uid is not null  and e.is_del != '1' order by type, sort desc";

            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql, parameters);
        }


        public DataTable getOrgDeptEmpTreeByOrgId2(string orgId)
        {
            // Same as getOrgDeptEmpTreeByOrgId, except employees also match when their dept_id
            // equals orgId. Passing a dept id therefore brings in that dept's people.
            string sql = "SELECT o.org_id id, o.org_name name, o.pid pid, CASE o.TYPE WHEN 0 THEN 'org' WHEN 1 THEN 'dept' ELSE o.TYPE END AS TYPE, o.sort  sort FROM fire_org o WHERE o.org_id = @orgId OR o.org_id IN ( SELECT oo.org_id FROM fire_org oo,(select get_Org_child_list(@orgId) cids ) s where find_in_set(oo.pid,cids) and oo.type='1')"
                + " union "
                + " select e.users_uid id,e.emp_name name, case when e.dept_id is null or e.dept_id = '' then e.org_id else e.dept_id end as pid, 'emp' type, (case when e.is_leader is not null then e.is_leader else 1 end) sort from tbl_sys_emp e where e.IS_ADMIN='0' and (e.org_id = @orgId or e.dept_id = @orgId) and e.users_uid is not null  and e.is_del != '1' order by type, sort desc";

            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql, parameters);
        }


        /// <summary>
        /// 获取部门下面的人员信息
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable getEmpCountByOrgId(string orgId)
        {
            // For each type-1 org of the subtree, counts non-deleted employees whose dept_id is in
            // get_Org_child_list of that dept, and IS_ADMIN is not tested. Rows come out by sort,
            // descending.
            string sql = "select (select count(1) from tbl_sys_emp e where e.is_del != '1' and find_in_set(e.dept_id,get_Org_child_list(o.org_id))) total, o.org_name,o.org_id " +
                "from fire_org o,(select get_Org_child_list(@orgId) cids ) s where  type = '1' and find_in_set(o.org_id,cids) order by o.sort desc ";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql, parameters);
        }

        public DataTable GetDTByUID(string USERS_UID)
        {
            // IS_ADMIN='0' sits in the LEFT JOIN's ON clause, not in WHERE. Admin rows are
            // therefore still returned, just with a NULL ORG_NAME, and every row for the uid comes
            // back.
            string sql = "select e.*,fo.ORG_NAME from tbl_sys_emp e  LEFT JOIN FIRE_ORG fo  ON e.IS_ADMIN='0' and e.ORG_ID =fo .ORG_ID  where e.USERS_UID = @USERS_UID";
            MySqlParameter[] parameters = { new MySqlParameter("@USERS_UID", USERS_UID) };
            return MySqlHelper.QueryTable(sql, parameters);
        }

        /// <summary>
        /// 修改年假
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool EditAnnualLeave(TBL_SYS_EMP_Model model)
        {
            // Writes both leave totals on every row with the model's USERS_UID. Returns true when
            // the returned count is above zero.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_EMP set ");
            strSql.Append("ALL_ANNUAL_LEAVE=@ALL_ANNUAL_LEAVE, ");
            strSql.Append("AVAILABLE_ANNUAL_LEAVE=@AVAILABLE_ANNUAL_LEAVE ");
            strSql.Append(" where USERS_UID=@USERS_UID");
            MySqlParameter[] parameters = { 
                           new MySqlParameter("@ALL_ANNUAL_LEAVE",model.ALL_ANNUAL_LEAVE),
                           new MySqlParameter("@AVAILABLE_ANNUAL_LEAVE",model.AVAILABLE_ANNUAL_LEAVE),
                           new MySqlParameter("@USERS_UID",model.USERS_UID)
            };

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


        public string GetEmpNum()
        {
            string sql = "select SEQ_EQU_ORG.nextVal from dual";
            // Reads the first column of the first row as a string. An empty result makes Rows[0]
            // throw.
            return MySqlHelper.QueryTable(sql).Rows[0][0].ToString();
        }

        /// <summary>
        /// 通号码本-》个人号码
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable getPerPhoneListByOrgId(string orgId)
        {
            // The org part holds the org itself and the type-1 depts of its subtree, with an empty
            // emp_mobile so both halves line up. The employee part holds non-admin, non-deleted
            // employees directly in the org or in one of those depts, with emp_mobile and with
            // is_leader as sort. UNION ALL keeps duplicates, and rows are ordered by sort
            // descending, then type.
            string sql = "select o.org_id id, o.org_name name,'' as emp_mobile, o.pid pid, case o.type when 0 then " +
                "'org' when 1 then 'dept' else o.type end as type,o.sort sort " +
               "from fire_org o,(select get_Org_child_list(@orgId) cids ) s where " +
               " (type = '1' or o.org_id = @orgId) " +
               "and find_in_set(o.org_id,cids) " +
               "union all select e.users_uid,e.emp_name,e.emp_mobile as emp_mobile,case when e.dept_id is null or e.dept_id = '' then e.org_id else e.dept_id end as pid,'emp' type,e.is_leader as sort " +
               "from tbl_sys_emp e where e.is_del != '1' and IS_ADMIN='0' and ( e.org_id in ( select o.org_id id from fire_org o where o.org_id = @orgId ) or " +
               "e.dept_id in (select o.org_id id from fire_org o,(select get_Org_child_list(@orgId) cids ) s where o.type = '1' and find_in_set(o.org_id,cids))) order by sort desc,type";

            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql, parameters);
        }

        public bool updateCid(string uid,string cid)
        {
            // Stores the CID on every employee row with that USERS_UID. Returns true when the
            // returned count is above zero.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_EMP set ");
            strSql.Append("CID=@CID ");
            strSql.Append(" where USERS_UID=@USERS_UID");
            MySqlParameter[] parameters = { 
                           new MySqlParameter("@CID",cid),
                           new MySqlParameter("@USERS_UID",uid)
            };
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

        public bool updateOpenId(string uid, string openId)
        {
            // Stores the OPENID on every employee row with that USERS_UID. Returns true when the
            // returned count is above zero.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_EMP set ");
            strSql.Append("OPENID=@OPENID ");
            strSql.Append(" where USERS_UID=@USERS_UID");
            MySqlParameter[] parameters = {
                           new MySqlParameter("@OPENID",openId),
                           new MySqlParameter("@USERS_UID",uid)
            };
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

        public DataTable DJexpExcel(int PageIndex, int PageSize, string strwhere, string order)
        {
            int Count = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // Uses the same inner query and paging as the four-argument expExcel. The outer select
            // keeps a different column set, adds FAMILYADDR, and appends three constant columns A,
            // B and C filled with spaces.
            strSql.Append("SELECT EMP_NAME,EMP_NUM,EMP_SEX,ORG_NAME,DEPT_NAME,EMP_EMAIL,EMP_MOBILE,IDNUMBER,prof_name,CERT_NAME,NATION_NAME,MAR_NAME,is_work_name,ENLISTED_TIME, FAMILYADDR,'             ' as A,'            ' as B,'            ' as C ");
            strSql.Append(" FROM (   ");
            strSql.Append(" SELECT t.*,(select o.org_name from fire_org o where o.org_id = t.org_id) org_name,(select o.org_name from fire_org o where o.org_id = t.dept_id) dept_name,");
            strSql.Append("(select dic_text from tbl_sys_dicdetail where mod_code = 'POLTYPE' and dic_value = t.POL) POL_NAME,");
            strSql.Append("(select dic_text from tbl_sys_dicdetail where mod_code = 'CERTTYPE' and dic_value = t.CERT) CERT_NAME,");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'NATIONTYPE' and dic_value = t.NATION) NATION_NAME, (select dic_text from tbl_sys_dicdetail where mod_code = 'FACETYPE' and dic_value = t.FACE) FACE_NAME,");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'MARTYPE' and dic_value = t.MAR) MAR_NAME, (select dic_text from tbl_sys_dicdetail where mod_code = 'IS_WORKTYPE' and dic_value = t.is_work) is_work_name,");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'PROFTYPE' and dic_value = t.prof) prof_name, t.is_leader sort FROM TBL_SYS_EMP t where IS_ADMIN='0' ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" and " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + Count + ", " + PageSize + " ) ss");
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 获取单位部门人员
        /// </summary>
        /// <param name="orgIds"></param>
        /// <returns></returns>
        public DataTable getOrgDeptEmpTreeByOrgIds(string orgIds)
        {
            // orgIds is a comma list, possibly quoted, and two forms are made from it. @orgIds is
            // the whole list with quotes removed, for get_Org_child_list_OrgIds. Separate @oidN
            // parameters, one per id, serve the IN lists. Example: "'a','b'" gives @orgIds = a,b,
            // @oid0 = a and @oid1 = b, with inList @oid0,@oid1. orgIds must not be null, since
            // Replace is called on it.
            string strOrgIds = orgIds.Replace("'", "");
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@orgIds", strOrgIds));
            string inList = BuildInParams(orgIds, "oid", parameters);
            StringBuilder strSql = new StringBuilder();
            // The org part holds the listed orgs plus the type-1 orgs whose pid is in the list
            // returned for them. The employee part holds non-admin, non-deleted employees with a
            // users_uid whose org_id is listed. Both halves carry photo, empty for orgs, so the
            // UNION lines up; order is type text, then sort descending.
            strSql.Append("SELECT o.org_id id, o.org_name name, o.pid pid, CASE o.TYPE WHEN 0 THEN 'org' WHEN 1 THEN 'dept' ELSE " +
                " o.TYPE END AS TYPE, o.sort sort,'' as photo FROM fire_org o WHERE o.org_id in (" + inList + ") OR o.org_id IN " +
                "(SELECT oo.org_id FROM fire_org oo,(select get_Org_child_list_OrgIds(@orgIds) cids ) s where find_in_set(oo.pid,cids)  and oo.type='1')" +
                " union  select e.users_uid id,e.emp_name name, case when e.dept_id is null or" +
                " e.dept_id = '' then e.org_id else e.dept_id end as pid, 'emp' type, (case" +
                " when e.is_leader is not null then e.is_leader else 1 end) sort,photo from tbl_sys_emp e" +
                " where e.IS_ADMIN='0' and e.org_id  in (" + inList + ") and e.users_uid is not null" +
                "  and e.is_del != '1' order by type, sort desc");
            return MySqlHelper.QueryTable(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 获取单位部门人员,包括子单位pid=orgid的和orgid下的所有部门
        /// </summary>
        /// <param name="orgIds"></param>
        /// <returns></returns>
        public DataTable getOrgDeptEmpTreeByOrgIds2(string orgIds)
        {
            string strOrgIds = orgIds.Replace("'", "");
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@orgIds", strOrgIds));
            string inList = BuildInParams(orgIds, "oid", parameters);
            StringBuilder strSql = new StringBuilder();
            // Identical to getOrgDeptEmpTreeByOrgIds, except employees also match by dept_id.
            // inList appears twice in the SQL but refers to the same @oidN parameters, so no
            // parameter is added twice.
            strSql.Append("SELECT o.org_id id, o.org_name name, o.pid pid, CASE o.TYPE WHEN 0 THEN 'org' WHEN 1 THEN 'dept' ELSE " +
                " o.TYPE END AS TYPE, o.sort sort,'' as photo FROM fire_org o WHERE o.org_id in (" + inList + ") OR o.org_id IN " +
                "(SELECT oo.org_id FROM fire_org oo,(select get_Org_child_list_OrgIds(@orgIds) cids ) s where find_in_set(oo.pid,cids)  and oo.type='1')" +
                " union  select e.users_uid id,e.emp_name name, case when e.dept_id is null or" +
                " e.dept_id = '' then e.org_id else e.dept_id end as pid, 'emp' type, (case" +
                " when e.is_leader is not null then e.is_leader else 1 end) sort,photo from tbl_sys_emp e" +
                " where e.IS_ADMIN='0' and (e.org_id  in (" + inList + ") or e.dept_id  in (" + inList + ")) and e.users_uid is not null" +
                "  and e.is_del != '1' order by type, sort desc");
            return MySqlHelper.QueryTable(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 获取单位部门人员(pid都为orgId)，区分department。
        /// </summary>
        /// <param name="orgIds"></param>
        /// <returns></returns>
        public DataTable getOrgAndDeptEmpByOrgIds(string orgIds)
        {
            string strOrgIds = orgIds.Replace("'", "");
            StringBuilder strSql = new StringBuilder();
            // Quotes are stripped, and the whole list goes as one @orgIds value to
            // get_Org_child_Dept_list_OrgIds. Its comma result decides both which fire_org rows
            // are listed and which employees, by org_id, are included. Employee photo falls back
            // to images/imgPerDefaut.jpg when PHOTO is NULL or blank after trimming, and pid falls
            // back to org_id the same way.
            strSql.Append(@"SELECT  o.org_id id, o.org_name name, o.pid pid, CASE o.TYPE WHEN 0 THEN 'org' WHEN 1 THEN 'dept' ELSE " +
                @" o.TYPE END AS TYPE, o.sort sort,'' as photo 
                FROM fire_org o ,(select get_Org_child_Dept_list_OrgIds(@orgIds) cids ) s WHERE " +
                @" find_in_set(o.org_id,cids) 
                union  
                select e.users_uid id,e.emp_name name,IF((ISNULL(e.dept_id) > 0 or IFNULL(LENGTH(trim(e.dept_id)),0)=0),e.org_id,e.dept_id) pid, 'emp' type, 
                (case when e.is_leader is not null then e.is_leader else 1 end) sort,IF((ISNULL(PHOTO) > 0 or IFNULL(LENGTH(trim(PHOTO)),0)=0),'images/imgPerDefaut.jpg',PHOTO) photo 
                from tbl_sys_emp e,(select get_Org_child_Dept_list_OrgIds(@orgIds) cids ) s 
                WHERE IS_ADMIN='0' and find_in_set(e.org_id,cids)  and e.users_uid is not null  and e.is_del != '1' order by type, sort desc");
            MySqlParameter[] parameters = { new MySqlParameter("@orgIds", strOrgIds) };
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 获取指定组织的用户tags以及组织的单位信息
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public DataTable GetOrgDeptEmpTreeByTags(string orgId,string tag)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns employees of one org whose TAGS contain tag as a substring; INSTR gives its
            // position, or 0 when absent. Tag ab therefore also matches TAGS containing abc. A
            // NULL TAGS yields NULL and is excluded. No IS_ADMIN or is_del filter applies, and
            // every row has type 'emp' and sort 0.
            strSql.Append(@"select USERS_UID as id  ,EMP_NAME as name  ,ORG_ID as pid ,'emp' as type ,0 as sort , photo from tbl_sys_emp 
                            where ORG_ID = @orgId and  INSTR(TAGS,@tag)>0");
            MySqlParameter[] parameters = {
                new MySqlParameter("@orgId", orgId),
                new MySqlParameter("@tag", tag)
            };
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }




        /// <summary>
        /// 获取单位部门人员(pid都为orgId)，区分department。
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable getOrgAndDeptEmpByOrgIds2(string orgId)
        {
            StringBuilder strSql = new StringBuilder();
            // The list passed to get_Org_child_Dept_list_OrgIds is built in SQL: the id of orgId's
            // child with isorg '1', a comma, then orgId. Example: child c of org o gives c,o; with
            // no such child, IFNULL gives an empty string and the list is ,o. The scalar subselect
            // must find at most one such child, or MySQL rejects the query. Photo and pid
            // fallbacks follow getOrgAndDeptEmpByOrgIds.
            strSql.Append(@"SELECT  o.org_id id, o.org_name name, o.pid pid, CASE o.TYPE WHEN 0 THEN 'org' WHEN 1 THEN 'dept' ELSE " +
                @" o.TYPE END AS TYPE, o.sort sort,'' as photo 
                                    FROM fire_org o ," +
                 @"(select get_Org_child_Dept_list_OrgIds((SELECT
                     CONCAT( IFNULL(( SELECT t.ORG_ID FROM fire_org t WHERE t.pid = @orgId and t.isorg = '1' ),''), ',', @orgId ) 
                    FROM
                    DUAL)) cids ) s WHERE " +
                @" find_in_set(o.org_id,cids) 
                                    union  
                                    select e.users_uid id,e.emp_name name,IF((ISNULL(e.dept_id) > 0 or IFNULL(LENGTH(trim(e.dept_id)),0)=0),e.org_id,e.dept_id) pid, 'emp' type, 
                                    (case when e.is_leader is not null then e.is_leader else 1 end) sort,IF((ISNULL(PHOTO) > 0 or IFNULL(LENGTH(trim(PHOTO)),0)=0),'images/imgPerDefaut.jpg',PHOTO) photo 
                                    from tbl_sys_emp e,(select get_Org_child_Dept_list_OrgIds((SELECT
                     CONCAT( IFNULL(( SELECT t.ORG_ID FROM fire_org t WHERE t.pid = @orgId  and t.isorg = '1'),''), ',', @orgId ) 
                    FROM
                    DUAL)) cids ) s 
                WHERE IS_ADMIN='0' and find_in_set(e.org_id,cids)  and e.users_uid is not null  and e.is_del != '1' order by type, sort desc");
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }




        /// <summary>
        /// 获取单位部门人员(pid都为orgId)，优先指定部门，区分department。
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="deptId"></param>
        /// <param name="usersUid"></param>
        /// <returns></returns>
        public DataTable getOrgAndDeptEmpByOrgIds2(string orgId,string deptId,string usersUid)
        {
            // Builds the list the same way as the one-argument getOrgAndDeptEmpByOrgIds2. The
            // employee usersUid is left out. deptId, a comma list split by BuildInParams into
            // @didN parameters, lifts matching rows to the top: id in (...) is 1 for them and 0
            // otherwise, sorted descending, then by type and sort as before.
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@orgId", orgId));
            parameters.Add(new MySqlParameter("@usersUid", usersUid));
            string deptList = BuildInParams(deptId, "did", parameters);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT  o.org_id id, o.org_name name, o.pid pid, CASE o.TYPE WHEN 0 THEN 'org' WHEN 1 THEN 'dept' ELSE " +
                @" o.TYPE END AS TYPE, o.sort sort,'' as photo 
                                    FROM fire_org o ," +
                 @"(select get_Org_child_Dept_list_OrgIds((SELECT
                     CONCAT( IFNULL(( SELECT t.ORG_ID FROM fire_org t WHERE t.pid = @orgId and t.isorg = '1' ),''), ',', @orgId ) 
                    FROM
                    DUAL)) cids ) s WHERE " +
                @" find_in_set(o.org_id,cids) 
                                    union  
                                    select e.users_uid id,e.emp_name name,IF((ISNULL(e.dept_id) > 0 or IFNULL(LENGTH(trim(e.dept_id)),0)=0),e.org_id,e.dept_id) pid, 'emp' type, 
                                    (case when e.is_leader is not null then e.is_leader else 1 end) sort,IF((ISNULL(PHOTO) > 0 or IFNULL(LENGTH(trim(PHOTO)),0)=0),'images/imgPerDefaut.jpg',PHOTO) photo 
                                    from tbl_sys_emp e,(select get_Org_child_Dept_list_OrgIds((SELECT
                     CONCAT( IFNULL(( SELECT t.ORG_ID FROM fire_org t WHERE t.pid = @orgId  and t.isorg = '1'),''), ',', @orgId ) 
                    FROM
                    DUAL)) cids ) s 
                WHERE IS_ADMIN='0' and find_in_set(e.org_id,cids)  and e.users_uid is not null  and e.is_del != '1' and USERS_UID<>@usersUid order by id in ("+deptList+@") DESC,type, sort desc");
            return MySqlHelper.QueryTable(strSql.ToString(), parameters.ToArray());
        }



        public DataTable getOrgAndDeptEmpByOrgIds3(string orgId)
        {
            StringBuilder strSql = new StringBuilder();
            // The org list joins orgId's isorg-1 child (twice), orgId's own pid, and orgId itself.
            // The employee list uses the child, the pid and orgId. Missing pieces become empty
            // strings through IFNULL. Sorting type descending puts 'org' first, then 'emp', then
            // 'dept', each by sort ascending.
            strSql.Append(@"SELECT  o.org_id id, o.org_name name, o.pid pid, CASE o.TYPE WHEN 0 THEN 'org' WHEN 1 THEN 'dept' ELSE " +
                @" o.TYPE END AS TYPE, o.sort sort,'' as photo 
                                    FROM fire_org o ," +
                 @"(select get_Org_child_Dept_list_OrgIds((SELECT
                     CONCAT( IFNULL(( SELECT t.ORG_ID FROM fire_org t WHERE t.pid = @orgId and t.isorg = '1' ),''), ',', IFNULL(( SELECT t.ORG_ID FROM fire_org t WHERE t.pid = @orgId and t.isorg = '1' ),''), ',',  IFNULL(( SELECT t.pid FROM fire_org t WHERE t.org_id = @orgId ),''), ',', @orgId ) 
                    FROM
                    DUAL)) cids ) s WHERE " +
                @" find_in_set(o.org_id,cids) 
                                    union  
                                    select e.users_uid id,e.emp_name name,IF((ISNULL(e.dept_id) > 0 or IFNULL(LENGTH(trim(e.dept_id)),0)=0),e.org_id,e.dept_id) pid, 'emp' type, 
                                    (case when e.is_leader is not null then e.is_leader else 1 end) sort,IF((ISNULL(PHOTO) > 0 or IFNULL(LENGTH(trim(PHOTO)),0)=0),'images/imgPerDefaut.jpg',PHOTO) photo 
                                    from tbl_sys_emp e,(select get_Org_child_Dept_list_OrgIds((SELECT
                     CONCAT( IFNULL(( SELECT t.ORG_ID FROM fire_org t WHERE t.pid = @orgId and t.isorg = '1' ),''), ',', IFNULL(( SELECT t.pid FROM fire_org t WHERE t.org_id = @orgId ),''), ',', @orgId ) 
                    FROM
                    DUAL)) cids ) s 
                WHERE IS_ADMIN='0' and find_in_set(e.org_id,cids)  and e.users_uid is not null  and e.is_del != '1' order by type desc,sort ");
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }




        public DataTable getEmpModelByUId(string uid)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns raw rows rather than a model for the non-admin employee with that users_uid,
            // so callers read columns by name.
            strSql.Append("SELECT * from tbl_sys_emp where IS_ADMIN='0' and users_uid = @uid and users_uid is not null ");
            MySqlParameter[] parameters = { new MySqlParameter("@uid", uid) };
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteByUid(string Uid)
        {
            // Hard-deletes every row with that USERS_UID. Returns true whenever ExecuteSql doesn't
            // throw, even when nothing matched.
            string strSql = "delete from TBL_SYS_EMP where USERS_UID = @USERS_UID";
            MySqlParameter[] parameters = { new MySqlParameter("@USERS_UID", Uid) };
            try
            {
                MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 推送校验集合
        /// </summary>
        /// <param name="uids"></param>
        /// <returns></returns>
        public DataTable GetCidsByUids(string uids)
        {
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            // Selects the cid of non-admin employees in the comma list, with each uid bound as
            // @uidN. Rows whose cid is NULL or the literal text null are dropped.
            string strSql = $"select t.cid from TBL_SYS_EMP t where t.IS_ADMIN='0' and t.users_uid in ({BuildInParams(uids, "uid", parameters)}) " +
                $"and t.users_uid is not null and t.cid is not null and t.cid !='null'";

            // A failing query is caught and this empty DataTable, which has no columns, is
            // returned instead. Callers should check Rows before reading cid.
            DataTable dtCid = new DataTable();
            try
            {
                dtCid = MySqlHelper.QueryTable(strSql.ToString(), parameters.ToArray());
            }
            catch (Exception)
            {
                
            }

            return dtCid;
        }

        public DataTable AppPersonSta2(string orgId, string findDate)
        {
            StringBuilder strSql = new StringBuilder();

            // dNum = sumNum - lNum - tNum, and dRatio is that share as a percentage cut to five
            // characters plus %. Example: sumNum 8, lNum 1, tNum 1 gives dNum 6; 6/8 * 100.00
            // starts 75.00, so dRatio is 75.00%, and a full share reads 100.0%. An org with sumNum
            // 0 gets '0' with no percent sign, which avoids dividing by zero.
            strSql.Append("select org_id,org_name,PID,sumNum,lNum,tNum,(sumNum - lNum - tNum) as dNum,case sumNum when 0 then '0' else concat(substr(((sumNum - lNum - tNum) / sumNum) * 100.00 , 1 , 5) , '%') end as dRatio from (");
            strSql.Append("select o.org_id,o.org_name,o.PID,");
            strSql.Append("(select count(e.id) from tbl_sys_emp e where e.IS_ADMIN='0' and e.org_id = o.org_id and e.is_del = '0' ) sumNum,");
            strSql.Append("(select count(distinct l.ppl_id) from oa_leave l where l.ppl_id in (select ee.users_uid from tbl_sys_emp ee where ee.IS_ADMIN='0' and ee.org_id = o.org_id) and STATE = '1' ");
            // Here a leave or tolerance counts when findDate falls within it, with S_TIME at or
            // before and E_TIME at or after findDate. personSta2, by contrast, counts only spans
            // lying inside findDate's day.
            strSql.Append("and date_format(S_TIME,'%Y-%m-%d %H:%i:%s') <= date_format(@findDate,'%Y-%m-%d %H:%i:%s') ");
            strSql.Append("and date_format(E_TIME,'%Y-%m-%d %H:%i:%s') >= date_format(@findDate,'%Y-%m-%d %H:%i:%s')) as lNum,");
            strSql.Append("(select count(distinct t.ppl_id) from oa_tolerance t where t.ppl_id in (select ee.users_uid from tbl_sys_emp ee where ee.IS_ADMIN='0' and ee.org_id = o.org_id) and STATE = '1' ");
            strSql.Append("and date_format(S_TIME,'%Y-%m-%d %H:%i:%s') <= date_format(@findDate,'%Y-%m-%d %H:%i:%s') ");
            strSql.Append("and date_format(E_TIME,'%Y-%m-%d %H:%i:%s') >= date_format(@findDate,'%Y-%m-%d %H:%i:%s')) as tNum ");
            strSql.Append("from fire_org o,(select get_Org_child_list(@orgId) cids ) s where type = '0' and find_in_set(o.org_id,cids) ) t");

            MySqlParameter[] parameters = {
                new MySqlParameter("@orgId", orgId),
                new MySqlParameter("@findDate", findDate)
            };
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }

        public DataTable getOrgTree3(string orgId)
        {
            // The org part holds every org of the subtree, sorted by org_no, with empty sex and
            // age. The employee part holds non-admin, non-deleted subtree employees with a
            // users_uid. Their pid is dept_id only when that names a fire_org row with a non-NULL
            // pid, and org_id otherwise. sex maps the CASE's first value to '0', its second to
            // '1', and anything else to '0'. age is the current year minus birthday's first four
            // characters. UNION drops duplicates, and rows come out by sort descending.
            string sql = "select o.org_id id,o.org_name name,o.pid pid,'org' type,o.org_no sort,'' sex,'' age from fire_org o,(select get_Org_child_list(@orgId) cids ) s where find_in_set(org_id,cids)" +
                " union " +
                " select e.users_uid id, e.emp_name name, case when(select a.pid from fire_org a where a.org_id = e.dept_id) is null " +
               " then org_id else e.dept_id end pid, 'emp' type, e.is_leader " +
                " sort, case e.emp_sex when '男' then '0' when '女' then '1' else '0' end,(date_format(now(),'%Y')-" +
                "SUBSTR(birthday, 1, 4)) from tbl_sys_emp e where e.org_id in (select org_id from fire_org fo,(select get_Org_child_list(@orgId) cids ) s  where find_in_set(fo.org_id,cids) ) " +
                " and e.users_uid is not null and is_del != '1' and IS_ADMIN='0' order by sort desc";

            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql, parameters);
        }

        public DataTable GetHealthUserInfoByUid(string userUid)
        {
            StringBuilder strSql = new StringBuilder();

            // Returns mobile, enlistment time, photo and four looked-up names for the non-admin
            // employee with that users_uid, or an empty table when there is none.
            strSql.Append(" SELECT t.EMP_MOBILE,t.ENLISTED_TIME,PHOTO,");
            strSql.Append(" (select o.org_name from fire_org o where o.org_id = t.org_id) ORG_NAME,");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'POLTYPE' and dic_value = t.POL) POL_NAME,");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'FACETYPE' and dic_value = t.FACE) FACE_NAME,");
            strSql.Append(" (select dic_text from tbl_sys_dicdetail where mod_code = 'PROFTYPE' and dic_value = t.PROF) PROF_NAME");
            strSql.Append(" FROM TBL_SYS_EMP t WHERE t.IS_ADMIN='0' and USERS_UID = @userUid");

            MySqlParameter[] parameters = { new MySqlParameter("@userUid", userUid) };
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }
        #endregion  ExtensionMethod
    }
}
