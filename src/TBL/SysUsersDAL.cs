/*
 * Reads and writes user rows in the TBL_SYS_USERS table through the Common.MySqlHelper methods,
 * using parameterized MySQL commands for all but the caller-supplied filter strings. Queries that
 * return stored users go through DataRowToModel, and the list methods add DataTableToList on top
 * of it. The login lookups instead join the employee tables and fire_org and fill a LoginUserModel
 * by hand. The write methods report success as "at least one row affected": Add, Delete and
 * UpdateOrgId turn exceptions into false, while Edit and ChangePwd let them reach the caller. The
 * class holds no fields, so calls share no state and need no set order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace ZalbeNo.OracleDAL.TBL
{
	//SysUsersDAL
	public class SysUsersDAL: ZalbeNo.IDAL.TBL.SysUsersIDAL
	{

		#region  BasicMethod

		/// <summary>
		/// 实体类，对应数据表TBL_SYS_USERS，每个字段即是一个属性
		/// </summary>
		/// <param name="model"></param>
		/// <param name="dr"></param>
		private void DataRowToModel(ZalbeNo.Model.TBL.TBL_SYS_USERS_Model model, DataRow dr)
		{
			// Columns holding DBNull are skipped, so those properties keep whatever the caller's
			// model already had. Every column is read by name, and DataRow throws when a name is
			// absent, so the row must come from a query that returns all these columns, as the
			// select * queries here do.
			if (!DBNull.Value.Equals(dr["USERS_UID"])) model.USERS_UID = dr["USERS_UID"].ToString();
			if (!DBNull.Value.Equals(dr["USERS_PWD"])) model.USERS_PWD = dr["USERS_PWD"].ToString();
			if (!DBNull.Value.Equals(dr["USERS_NAME"])) model.USERS_NAME = dr["USERS_NAME"].ToString();
			if (!DBNull.Value.Equals(dr["USERS_WEEK"])) model.USERS_WEEK = dr["USERS_WEEK"].ToString();
			if (!DBNull.Value.Equals(dr["USERS_TIME"])) model.USERS_TIME = dr["USERS_TIME"].ToString();
			if (!DBNull.Value.Equals(dr["USERS_STATE"])) model.USERS_STATE = dr["USERS_STATE"].ToString();
			if (!DBNull.Value.Equals(dr["USERS_EMAIL"])) model.USERS_EMAIL = dr["USERS_EMAIL"].ToString();
			if (!DBNull.Value.Equals(dr["USERS_MOBILE"])) model.USERS_MOBILE = dr["USERS_MOBILE"].ToString();
			if (!DBNull.Value.Equals(dr["ORG_ID"])) model.ORG_ID = dr["ORG_ID"].ToString();
			if (!DBNull.Value.Equals(dr["EMP_ID"])) model.EMP_ID = dr["EMP_ID"].ToString();
			if (!DBNull.Value.Equals(dr["EMP_ID"])) model.EMP_ID = dr["EMP_ID"].ToString();
			if (!DBNull.Value.Equals(dr["IS_THIS"])) model.IS_THIS = dr["IS_THIS"].ToString();
			if (!DBNull.Value.Equals(dr["IS_SUPER"])) model.IS_SUPER = dr["IS_SUPER"].ToString();
            // ID is not guarded like the other columns. For a DBNull value, DBNull.ToString()
            // gives an empty string, so ID ends up "" rather than keeping its earlier value.
            model.ID = dr["ID"]?.ToString()??"";
		}
		/// <summary>
		/// 实体类，对应数据表TBL_SYS_USERS，每个字段即是一个属性
		/// </summary>
		/// <param name="dr"></param>
		/// <returns></returns>
		private ZalbeNo.Model.TBL.TBL_SYS_USERS_Model DataRowToModel(DataRow dr)
		{
			// Builds a new model from the row with the same column rules as the overload above. An
			// ID stored as DBNull becomes "", while the other DBNull columns leave their
			// properties at the model's defaults.
			ZalbeNo.Model.TBL.TBL_SYS_USERS_Model model = new ZalbeNo.Model.TBL.TBL_SYS_USERS_Model();
			if (!DBNull.Value.Equals(dr["USERS_UID"])) model.USERS_UID = dr["USERS_UID"].ToString();
			if (!DBNull.Value.Equals(dr["USERS_PWD"])) model.USERS_PWD = dr["USERS_PWD"].ToString();
			if (!DBNull.Value.Equals(dr["USERS_NAME"])) model.USERS_NAME = dr["USERS_NAME"].ToString();
			if (!DBNull.Value.Equals(dr["USERS_WEEK"])) model.USERS_WEEK = dr["USERS_WEEK"].ToString();
			if (!DBNull.Value.Equals(dr["USERS_TIME"])) model.USERS_TIME = dr["USERS_TIME"].ToString();
			if (!DBNull.Value.Equals(dr["USERS_STATE"])) model.USERS_STATE = dr["USERS_STATE"].ToString();
			if (!DBNull.Value.Equals(dr["USERS_EMAIL"])) model.USERS_EMAIL = dr["USERS_EMAIL"].ToString();
			if (!DBNull.Value.Equals(dr["USERS_MOBILE"])) model.USERS_MOBILE = dr["USERS_MOBILE"].ToString();
			if (!DBNull.Value.Equals(dr["ORG_ID"])) model.ORG_ID = dr["ORG_ID"].ToString();
			if (!DBNull.Value.Equals(dr["EMP_ID"])) model.EMP_ID = dr["EMP_ID"].ToString();
			if (!DBNull.Value.Equals(dr["EMP_ID"])) model.EMP_ID = dr["EMP_ID"].ToString();
			if (!DBNull.Value.Equals(dr["IS_THIS"])) model.IS_THIS = dr["IS_THIS"].ToString();
			if (!DBNull.Value.Equals(dr["IS_SUPER"])) model.IS_SUPER = dr["IS_SUPER"].ToString();
            model.ID = dr["ID"]?.ToString()??"";
            return model;
		}

		/// <summary>
		///DataTable转成List
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		private List<ZalbeNo.Model.TBL.TBL_SYS_USERS_Model> DataTableToList(DataTable dt)
		{
			// An empty table gives an empty list, never null. Rows are converted in table order,
			// so a paged or sorted query keeps its order in the result.
			List<ZalbeNo.Model.TBL.TBL_SYS_USERS_Model> modelList = new List<ZalbeNo.Model.TBL.TBL_SYS_USERS_Model>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				foreach(DataRow dr in dt.Rows)
				{
					modelList.Add(DataRowToModel(dr));
				}
			}
			return modelList;
		}

		/// <summary>
		/// 根据记录获取实体
		/// </summary>
		public ZalbeNo.Model.TBL.TBL_SYS_USERS_Model GetModelByID(string ID)
		{
			ZalbeNo.Model.TBL.TBL_SYS_USERS_Model model = null;
			// Only the first matching row is used, and null is returned when no row has this ID.
			// The parameter has no explicit type, so the provider infers it from the string value.
			string strSQL = "select * from TBL_SYS_USERS where ID=@ID";
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", ID)
			};
			DataTable dt=Common.MySqlHelper.QueryTable(strSQL, parameters);
			if (dt.Rows.Count > 0)
			{
				model = new ZalbeNo.Model.TBL.TBL_SYS_USERS_Model();
				DataRowToModel(model, dt.Rows[0]);
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 根据记录获取实体
		/// </summary>
		public ZalbeNo.Model.TBL.TBL_SYS_USERS_Model GetModelByUID(string UID)
		{
			ZalbeNo.Model.TBL.TBL_SYS_USERS_Model model = null;
            // Works like GetModelByID but matches on the account column, with the value sent as a
            // VarChar of size 50. A second row with the same account would be ignored.
            string strSQL = "select * from TBL_SYS_USERS where USERS_UID=@USERS_UID";
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_UID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = UID}
			};
			DataTable dt = Common.MySqlHelper.QueryTable(strSQL, parameters);
			if (dt.Rows.Count > 0)
			{
				model = new ZalbeNo.Model.TBL.TBL_SYS_USERS_Model();
				DataRowToModel(model, dt.Rows[0]);
				return model;
			}
			else
			{
				return null;
			}
		}

        public ZalbeNo.Model.LoginUserModel GetLoginUserModelByUID(string UID)
        {
	        // The left join keeps a user who has no TBL_SYS_EMP row; the employee columns then
	        // come back DBNull and map to "". Each subquery looks up one fire_org value: the name
	        // of the user's org, the CITY of the employee's org and the name of the employee's
	        // department.
	        string strSql="select t.USERS_UID,t.USERS_NAME,t.USERS_STATE,t.ORG_ID,e.EMP_MOBILE,t.IS_THIS,t.IS_SUPER,e.dept_id"+
			        ",(select o.org_name from fire_org o where org_id = t.ORG_ID) as org_name"+
			        ",(select o.CITY from fire_org o where org_id = e.org_id) as CityCode "+
			        ",(select o.org_name from fire_org o where org_id = e.dept_id) as dept_name"+
			        " from TBL_SYS_USERS t left join TBL_SYS_EMP e on e.USERS_UID = t.USERS_UID where t.USERS_UID=@USERS_UID";
	        MySql.Data.MySqlClient.MySqlParameter[] cmdParms = {
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_UID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = UID}
			};
            ZalbeNo.Model.LoginUserModel model = null;
	        DataTable dt=Common.MySqlHelper.QueryTable(strSql,cmdParms);
	        if(dt.Rows.Count>0)
	        {
		        // Only the first row is read, so if several employee rows share this account, the
		        // first one returned decides the mobile, department and city values.
		        DataRow drUserInfo=dt.Rows[0];
		        model=new ZalbeNo.Model.LoginUserModel();
		        model.UserCode=drUserInfo["USERS_UID"]?.ToString()??"";
		        model.USERS_NAME=drUserInfo["USERS_NAME"]?.ToString()??"";
		        model.USERS_MOBILE=drUserInfo["EMP_MOBILE"]?.ToString()??"";
		        model.state=drUserInfo["USERS_STATE"]?.ToString()??"";
		        model.OrgID=drUserInfo["ORG_ID"]?.ToString()??"";
		        // The query returns the column as dept_id, and the lookup by DEPT_ID still works
		        // because DataTable column names are matched without regard to case when there is
		        // no exact match. ORG_NAME and DEPT_NAME below rely on the same rule.
		        model.DeptID=drUserInfo["DEPT_ID"]?.ToString()??"";
		        model.IS_THIS=drUserInfo["IS_THIS"]?.ToString()??"";
		        model.IS_SUPER=drUserInfo["IS_SUPER"]?.ToString()??"";
		        model.OrgName=drUserInfo["ORG_NAME"]?.ToString()??"";
		        model.DeptName=drUserInfo["DEPT_NAME"]?.ToString()??"";
		        model.CityCode=drUserInfo["CityCode"]?.ToString()??"";
		        return model;
	        }
	        // Reached only when no user row matched, so model is still null here.
	        return model;
        }

        public ZalbeNo.Model.LoginUserModel NewTrainEmpGetLoginUserModelByUID(string UID)
        {
            // Same lookup as GetLoginUserModelByUID, but the employee data comes from TRAIN_EMP,
            // and its ID is added as EMP_ID so the caller also gets EmpId.
            string strSql = "select e.ID as EMP_ID,t.USERS_UID,t.USERS_NAME,t.USERS_STATE,t.ORG_ID,e.EMP_MOBILE,t.IS_THIS,t.IS_SUPER,e.dept_id" +
                    ",(select o.org_name from fire_org o where org_id = t.ORG_ID) as org_name" +
                    ",(select o.CITY from fire_org o where org_id = e.org_id) as CityCode " +
                    ",(select o.org_name from fire_org o where org_id = e.dept_id) as dept_name" +
                    " from TBL_SYS_USERS t left join TRAIN_EMP e on e.USERS_UID = t.USERS_UID where t.USERS_UID=@USERS_UID";
            MySql.Data.MySqlClient.MySqlParameter[] cmdParms = {
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_UID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = UID}
			};
            ZalbeNo.Model.LoginUserModel model = null;
            DataTable dt = Common.MySqlHelper.QueryTable(strSql, cmdParms);
            if (dt.Rows.Count > 0)
            {
                DataRow drUserInfo = dt.Rows[0];
                model = new ZalbeNo.Model.LoginUserModel();
                model.EmpId = drUserInfo["EMP_ID"]?.ToString() ?? "";
                model.UserCode = drUserInfo["USERS_UID"]?.ToString() ?? "";
                model.USERS_NAME = drUserInfo["USERS_NAME"]?.ToString() ?? "";
                model.USERS_MOBILE = drUserInfo["EMP_MOBILE"]?.ToString() ?? "";
                model.state = drUserInfo["USERS_STATE"]?.ToString() ?? "";
                model.OrgID = drUserInfo["ORG_ID"]?.ToString() ?? "";
                model.DeptID = drUserInfo["DEPT_ID"]?.ToString() ?? "";
                model.IS_THIS = drUserInfo["IS_THIS"]?.ToString() ?? "";
                model.IS_SUPER = drUserInfo["IS_SUPER"]?.ToString() ?? "";
                model.OrgName = drUserInfo["ORG_NAME"]?.ToString() ?? "";
                model.DeptName = drUserInfo["DEPT_NAME"]?.ToString() ?? "";
                model.CityCode = drUserInfo["CityCode"]?.ToString() ?? "";
                return model;
            }
            return model;
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.TBL.TBL_SYS_USERS_Model model)
		{
			// The row's ID is created by the database's UUID() function, so any ID already set on
			// the model is ignored and is not returned to the caller.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into TBL_SYS_USERS (ID,USERS_UID,USERS_PWD,USERS_NAME,USERS_WEEK,USERS_TIME,USERS_STATE,USERS_EMAIL,USERS_MOBILE,ORG_ID,EMP_ID,IS_THIS,IS_SUPER)");
			strSql.Append("values");
			strSql.Append("(UUID(),@USERS_UID,@USERS_PWD,@USERS_NAME,@USERS_WEEK,@USERS_TIME,@USERS_STATE,@USERS_EMAIL,@USERS_MOBILE,@ORG_ID,@EMP_ID,@IS_THIS,@IS_SUPER)");
			// The sizes given here set how each value is sent to the server: 50 characters for
			// most fields, 36 for ORG_ID and EMP_ID, and 1 for USERS_STATE and IS_THIS.
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_UID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = model.USERS_UID},
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_PWD", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = model.USERS_PWD},
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = model.USERS_NAME},
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_WEEK", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = model.USERS_WEEK},
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_TIME", MySql.Data.MySqlClient.MySqlDbType.VarChar,30){Value = model.USERS_TIME},
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1){Value = model.USERS_STATE},
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_EMAIL", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = model.USERS_EMAIL},
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_MOBILE", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = model.USERS_MOBILE},
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36){Value = model.ORG_ID},
					new MySql.Data.MySqlClient.MySqlParameter("@EMP_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36){Value = model.EMP_ID},
                    new MySql.Data.MySqlClient.MySqlParameter("@IS_THIS", MySql.Data.MySqlClient.MySqlDbType.VarChar,1){Value = model.IS_THIS},
                    new MySql.Data.MySqlClient.MySqlParameter("@IS_SUPER", MySql.Data.MySqlClient.MySqlDbType.VarChar,20){Value = model.IS_SUPER}
            };
			int rows=0;
			try
			{
				// Any exception from the insert, such as a duplicate key or a value the column
				// rejects, is turned into false. A caller therefore cannot tell a failed insert
				// from one that affected no rows.
				rows = Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
			}
			catch (Exception)
			{
				return false;
			}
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
            // The list is split on the three-character separator ',' so the caller passes values
            // joined the way they would sit inside a quoted SQL list. For example, "a','b" gives
            // ids ["a","b"]. A null or empty list gives one empty id, so the command runs with a
            // single "" value.
            string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            string[] names = new string[ids.Length];
            MySql.Data.MySqlClient.MySqlParameter[] parameters = new MySql.Data.MySqlClient.MySqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                names[i] = "@USERS_UID" + i;
                parameters[i] = new MySql.Data.MySqlClient.MySqlParameter(names[i], ids[i]);
            }
            // Each id gets its own numbered placeholder. For two ids the command ends in
            // in(@USERS_UID0,@USERS_UID1), and the values are bound as parameters rather than
            // pasted into the SQL.
            string strSql = "delete from TBL_SYS_USERS where USERS_UID in(" + string.Join(",", names) + ")";
            try
            {
                int rows = Common.MySqlHelper.ExecuteSql(strSql, parameters);
                // Reports true if any of the listed users was removed; ids that match nothing do
                // not make it false as long as at least one row was deleted.
                if (rows > 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Edit(ZalbeNo.Model.TBL.TBL_SYS_USERS_Model model)
		{
			// The row to change is picked by ID, so the account itself (USERS_UID) can be renamed
			// here. EMP_ID is not in the SET list and keeps its stored value.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TBL_SYS_USERS set ");
			strSql.Append("USERS_PWD=@USERS_PWD,");
			strSql.Append("USERS_NAME=@USERS_NAME,");
			strSql.Append("USERS_WEEK=@USERS_WEEK,");
			strSql.Append("USERS_TIME=@USERS_TIME,");
			strSql.Append("USERS_STATE=@USERS_STATE,");
			strSql.Append("USERS_EMAIL=@USERS_EMAIL,");
			strSql.Append("USERS_MOBILE=@USERS_MOBILE,");
			strSql.Append("USERS_UID=@USERS_UID,");
			strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("IS_THIS=@IS_THIS, ");
            strSql.Append("IS_SUPER=@IS_SUPER ");
			strSql.Append(" where ID=@ID");
			// The parameters are created without explicit types, so each one is typed from its
			// model value. Unlike Add, this method has no try block, so database errors reach the
			// caller.
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_PWD", model.USERS_PWD),
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_NAME", model.USERS_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_WEEK", model.USERS_WEEK),
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_TIME", model.USERS_TIME),
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_STATE", model.USERS_STATE),
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_EMAIL", model.USERS_EMAIL),
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_MOBILE", model.USERS_MOBILE),
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_UID", model.USERS_UID),
                    new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", model.ORG_ID),
                     new MySql.Data.MySqlClient.MySqlParameter("@IS_THIS", model.IS_THIS),
                    new MySql.Data.MySqlClient.MySqlParameter("@IS_SUPER", model.IS_SUPER),
                    new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID)};
			int rows=Common.MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
		/// 获得记录数
		/// </summary>
        public int Count(string strwhere)
		{
			// A null or empty filter counts every row. Any other text is placed after "where"
			// exactly as given, so it must be a valid condition on TBL_SYS_USERS columns.
			string sql = "select count(1) from TBL_SYS_USERS ";
			if (strwhere != null && strwhere != "")
			{
				sql+=" where "+strwhere;
			}
            try
            {
                // A failing count returns 0, the same value as a table or filter with no rows.
                return Common.MySqlHelper.GetCount(sql);

            }
            catch
            {
                return 0;
            }
		}

        /// <summary>
        /// 获得数据列表(Json)
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Both JSON overloads serialize the raw page table from QueryPage, so the JSON keys
            // are the column names the paging helper returns, not the model's property names.
            return Common.JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
        }

        /// <summary>
        /// 获得数据列表(Json)
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return Common.JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ZalbeNo.Model.TBL.TBL_SYS_USERS_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // The page table is converted with DataRowToModel, which reads every user column by
            // name, so the paging helper's result has to include all of them.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ZalbeNo.Model.TBL.TBL_SYS_USERS_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
		
       //分页实列
        public System.Data.DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            // Paging is left to Common.MySqlHelper.QueryPage with this table's name. The filter
            // text is passed through unchanged, and the order overload below also passes the
            // ordering text.
            return Common.MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_USERS", strwhere);
        }

       //分页实列
        public System.Data.DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            return Common.MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_USERS", strwhere, order);
        }
        //分页存储过程实列
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int recordCount=0;
            Common.SqlPagerHelperOra.Select(PageSize, PageIndex, out recordCount, "TBL_SYS_USERS", "*");
        }

        public bool ChangePwd(Model.TBL.TBL_SYS_USERS_Model user)
        {
            // Only the password column changes, and the user is matched by account, not by ID. It
            // returns false when no account matches, and errors from the update reach the caller.
            string sql = "update TBL_SYS_USERS set USERS_PWD =@USERS_PWD where USERS_UID =@USERS_UID";
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                new MySql.Data.MySqlClient.MySqlParameter("@USERS_PWD", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = user.USERS_PWD},
                new MySql.Data.MySqlClient.MySqlParameter("@USERS_UID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = user.USERS_UID}
            };
            int rows = Common.MySqlHelper.ExecuteSql(sql, parameters);
            if (rows > 0) return true;
            else return false;
        }

        public ZalbeNo.Model.LoginUserModel UserLogin(string loginID, string loginPwd)
        {
            StringBuilder strSql = new StringBuilder();
            // The user row is left-joined to TBL_SYS_EMP, so a user with no employee record still
            // logs in, with the employee fields mapped to "". SubOrgCount counts fire_org rows
            // whose pid is the user's org and whose TYPE is '0'.
            strSql.Append(@"select e.id as emp_id,e.IS_UPD_ORG,e.IS_ADD_EMP,e.IS_SYNC_ICC,e.IS_CAMER_PARAM
                ,(select o.EXTENDCODE1 from fire_org o where org_id = t.ORG_ID) as ORG_TYPE
                ,e.IS_MANAGE_CADRE,e.ADMIN_LEVEL
                ,(SELECT count(1) from fire_org WHERE pid=t.ORG_ID and TYPE='0') SubOrgCount
                ,t.USERS_UID,t.USERS_NAME,t.USERS_STATE
                ,t.ORG_ID,e.EMP_MOBILE,t.IS_THIS,t.IS_SUPER,e.dept_id
                ,(select o.org_name from fire_org o where org_id = t.ORG_ID) as org_name
                ,(select o.CITY from fire_org o where org_id = e.org_id) as CityCode 
                ,(select o.org_name from fire_org o where org_id = e.dept_id) as dept_name
                ,e.EMP_SEX,substr(e.IDNUMBER, 7, 8) as birthday
                ,if (find_in_set('b4ef39f204ac477e8ac86794224169ed',get_Org_Parent_list(t.ORG_ID))>0,'xj','xz') OrgCityType
                ,e.IS_ADMIN_DB IsAdmin,e.CID,e.OPENID
                ,(select o.pid from fire_org o where org_id = t.ORG_ID) as pid 
                from TBL_SYS_USERS t left join TBL_SYS_EMP e on e.USERS_UID = t.USERS_UID ");
            // Account and password must both match in the query itself, so a wrong password and an
            // unknown account both leave the table empty and the method returns null.
            strSql.Append(" where t.USERS_UID=@USERS_UID and t.USERS_PWD=@USERS_PWD");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_UID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = loginID},
                    new MySql.Data.MySqlClient.MySqlParameter("@USERS_PWD", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = loginPwd}};
            ZalbeNo.Model.LoginUserModel model = null;
            DataTable dt = Common.MySqlHelper.QueryTable(strSql.ToString(), parameters);
            if (dt.Rows.Count > 0)
            {
                DataRow drUserInfo = dt.Rows[0];
                model = new ZalbeNo.Model.LoginUserModel();
                // The query aliases these columns in lower case (emp_id, birthday, pid), and they
                // are still found under upper-case names because DataTable column lookup falls
                // back to a case-insensitive match.
                model.EmpId = drUserInfo["EMP_ID"]?.ToString() ?? "";
                model.IS_UPD_ORG= drUserInfo["IS_UPD_ORG"]?.ToString() ?? "";
                model.IS_ADD_EMP = drUserInfo["IS_ADD_EMP"]?.ToString() ?? "";
                model.IS_SYNC_ICC = drUserInfo["IS_SYNC_ICC"]?.ToString() ?? "";
                model.IS_CAMER_PARAM = drUserInfo["IS_CAMER_PARAM"]?.ToString() ?? "";
                model.IS_MANAGE_CADRE = drUserInfo["IS_MANAGE_CADRE"]?.ToString() ?? "";
                model.AdminLevel = drUserInfo["ADMIN_LEVEL"]?.ToString() ?? "";
                model.UserCode = drUserInfo["USERS_UID"]?.ToString() ?? "";
                model.USERS_NAME = drUserInfo["USERS_NAME"]?.ToString() ?? "";
                model.state = drUserInfo["USERS_STATE"]?.ToString() ?? "";
                model.OrgID = drUserInfo["ORG_ID"]?.ToString() ?? "";
                model.USERS_MOBILE = drUserInfo["EMP_MOBILE"]?.ToString() ?? "";
                model.IS_THIS = drUserInfo["IS_THIS"]?.ToString() ?? "";
                model.IS_SUPER = drUserInfo["IS_SUPER"]?.ToString() ?? "";
                model.DeptID = drUserInfo["DEPT_ID"]?.ToString() ?? "";
                model.OrgName = drUserInfo["ORG_NAME"]?.ToString() ?? "";
                model.DeptName = drUserInfo["DEPT_NAME"]?.ToString() ?? "";
                model.CityCode = drUserInfo["CityCode"]?.ToString() ?? "";
                model.OrgCityType = drUserInfo["OrgCityType"]?.ToString() ?? "";
                model.EmpSex = drUserInfo["EMP_SEX"]?.ToString() ?? "";
                // The value comes from substr(e.IDNUMBER, 7, 8), the 8 characters from position 7
                // on, counting from 1. For an 18-character IDNUMBER these are characters 7 to 14;
                // a shorter or missing value gives a shorter string or "".
                model.Birthday = drUserInfo["BIRTHDAY"]?.ToString() ?? "";
                model.Cid = drUserInfo["CID"]?.ToString() ?? "";
                model.OpenId = drUserInfo["OPENID"]?.ToString() ?? "";
                model.Pid = drUserInfo["PID"]?.ToString() ?? "";
                model.IsAdmin = drUserInfo["IsAdmin"]?.ToString() ?? "";
                int subOrgCount = 0;
                // If TryParse fails, subOrgCount stays at 0; a DBNull count has already become ""
                // through DBNull.ToString(), so it also ends as 0.
                int.TryParse((drUserInfo["SubOrgCount"]?.ToString() ?? ""), out subOrgCount);
                model.SubOrgCount = subOrgCount;
                return model;
            }
            return model;
        }

        /// <summary>
        /// Looks up a login model by account alone, with no password check. It fills fewer fields
        /// than UserLogin: no employee id, CityCode or permission flags.
        /// </summary>
        public ZalbeNo.Model.LoginUserModel UserLoginByUID(string loginID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select t.USERS_UID,t.USERS_NAME,t.USERS_STATE,t.ORG_ID,e.EMP_MOBILE,t.IS_THIS,t.IS_SUPER,e.dept_id,(select o.org_name from fire_org o where org_id = t.ORG_ID) as org_name,(select o.org_name from fire_org o where org_id = e.dept_id) as dept_name from TBL_SYS_USERS t left join TBL_SYS_EMP e on e.USERS_UID = t.USERS_UID ");
            strSql.Append(" where t.USERS_UID=@USERS_UID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                    new MySql.Data.MySqlClient.MySqlParameter("@USERS_UID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = loginID}};
            ZalbeNo.Model.LoginUserModel model = null;
            DataTable dt = Common.MySqlHelper.QueryTable(strSql.ToString(), parameters);
            if (dt.Rows.Count > 0)
            {
                DataRow drUserInfo = dt.Rows[0];
                model = new ZalbeNo.Model.LoginUserModel();
                // Unlike the other login lookups, DBNull values are skipped rather than mapped to
                // "", so the matching properties keep the new model's defaults.
                if (!DBNull.Value.Equals(drUserInfo["USERS_UID"])) model.UserCode = drUserInfo["USERS_UID"].ToString();
                if (!DBNull.Value.Equals(drUserInfo["USERS_NAME"])) model.USERS_NAME = drUserInfo["USERS_NAME"].ToString();
                if (!DBNull.Value.Equals(drUserInfo["USERS_STATE"])) model.state = drUserInfo["USERS_STATE"].ToString();
                if (!DBNull.Value.Equals(drUserInfo["ORG_ID"])) model.OrgID = drUserInfo["ORG_ID"].ToString();
                if (!DBNull.Value.Equals(drUserInfo["EMP_MOBILE"])) model.USERS_MOBILE = drUserInfo["EMP_MOBILE"].ToString();
                if (!DBNull.Value.Equals(drUserInfo["IS_THIS"])) model.IS_THIS = drUserInfo["IS_THIS"].ToString();
                if (!DBNull.Value.Equals(drUserInfo["IS_SUPER"])) model.IS_SUPER = drUserInfo["IS_SUPER"].ToString();
                if (!DBNull.Value.Equals(drUserInfo["DEPT_ID"])) model.DeptID = drUserInfo["DEPT_ID"].ToString();
                if (!DBNull.Value.Equals(drUserInfo["ORG_NAME"])) model.OrgName = drUserInfo["ORG_NAME"].ToString();
                if (!DBNull.Value.Equals(drUserInfo["DEPT_NAME"])) model.DeptName = drUserInfo["DEPT_NAME"].ToString();
                return model;
            }
            return model;
        }






        /// <summary>
        /// 根据用户账号获取用户实体，不存在时返回null
        /// </summary>
        /// <param name="USERS_UID"></param>
        /// <returns></returns>
        public ZalbeNo.Model.TBL.TBL_SYS_USERS_Model CheckLoginByUserID(string USERS_UID)
        {
            // Returns the full stored user, password column included, or null when no account
            // matches. The result is the same as GetModelByUID.
            string sql = " select * from TBL_SYS_USERS where USERS_UID=@USERS_UID";
            ZalbeNo.Model.TBL.TBL_SYS_USERS_Model model = null;
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_UID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = USERS_UID}
			};
            DataTable dt = Common.MySqlHelper.QueryTable(sql, parameters);
            if (dt.Rows.Count > 0)
            {
                model = new ZalbeNo.Model.TBL.TBL_SYS_USERS_Model();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the same kind of insert as Add but runs nothing; the caller gets the SQL text and
        /// its parameters to execute later.
        /// </summary>
        public Model.OA.CommonSql getAddUsersSql(Model.TBL.TBL_SYS_USERS_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike Add, ID is not in the column list and USERS_WEEK is sent with size 13.
            // USERS_TIME, IS_THIS and IS_SUPER get no size, so their length follows the values.
            strSql.Append("insert into TBL_SYS_USERS (USERS_UID,USERS_PWD,USERS_NAME,USERS_WEEK,USERS_TIME,USERS_STATE,USERS_EMAIL,USERS_MOBILE,ORG_ID,EMP_ID,IS_THIS,IS_SUPER)");
            strSql.Append("values");
            strSql.Append("(@USERS_UID,@USERS_PWD,@USERS_NAME,@USERS_WEEK,@USERS_TIME,@USERS_STATE,@USERS_EMAIL,@USERS_MOBILE,@ORG_ID,@EMP_ID,@IS_THIS,@IS_SUPER)");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_UID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = model.USERS_UID},
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_PWD", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = model.USERS_PWD},
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = model.USERS_NAME},
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_WEEK", MySql.Data.MySqlClient.MySqlDbType.VarChar,13){Value = model.USERS_WEEK},
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_TIME", MySql.Data.MySqlClient.MySqlDbType.VarChar){Value = model.USERS_TIME},
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1){Value = model.USERS_STATE},
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_EMAIL", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = model.USERS_EMAIL},
					new MySql.Data.MySqlClient.MySqlParameter("@USERS_MOBILE", MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value = model.USERS_MOBILE},
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36){Value = model.ORG_ID},
					new MySql.Data.MySqlClient.MySqlParameter("@EMP_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36){Value = model.EMP_ID},
                    new MySql.Data.MySqlClient.MySqlParameter("@IS_THIS", MySql.Data.MySqlClient.MySqlDbType.VarChar){Value = model.IS_THIS},
                    new MySql.Data.MySqlClient.MySqlParameter("@IS_SUPER", MySql.Data.MySqlClient.MySqlDbType.VarChar){Value = model.IS_SUPER}
            };
            ZalbeNo.Model.OA.CommonSql getSql = new Model.OA.CommonSql();
            getSql.sql = strSql.ToString();
            getSql.param = parameters;
            return getSql;
        }

        /// <summary>
        /// 组织机构&子机构下的人员
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable GetListTreeByOrgId(string orgId)
        {
            // get_Org_child_list(@ORG_ID) is evaluated once in the derived table s, and
            // find_in_set treats its result as a comma-separated list of org ids. A user is kept
            // when their org is in that list and is either the given org or an org of type 2.
            // Because the where clause tests o columns, users with no matching fire_org row drop
            // out despite the left join.
            string strSql = "select o.org_id as pid, u.users_uid,u.users_name,o.CHILDSLENGTH from tbl_sys_users u left join fire_org o on u.org_id = o.org_id where (o.type = 2 or o.org_id = @ORG_ID) and o.org_id in ( select o1.org_id from fire_org o1,(select get_Org_child_list(@ORG_ID) cids ) s where find_in_set(o1.org_id,cids))order by o.sort desc ";
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                    new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", orgId ?? "")};
            DataTable dt = Common.MySqlHelper.QueryTable(strSql, parameters);
            // Returns the raw rows rather than models. Each row has the user's org id under the
            // alias pid, together with users_uid, users_name and the org's CHILDSLENGTH, sorted by
            // the org's sort value in descending order.
            return dt;
        }

        /// <summary>
        /// 获取组织机构下的人员(不包括子机构)
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public List<ZalbeNo.Model.TBL.TBL_SYS_USERS_Model> GetChilds(string orgId)
        {
            // Matches the org id exactly, so users of child orgs are not included. A null orgId is
            // sent as "" and matches only users whose org_id is "".
            string strSql = "select * from tbl_sys_users where org_id = @ORG_ID";
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                    new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", orgId ?? "")};
            DataTable dt = Common.MySqlHelper.QueryTable(strSql, parameters);
            return DataTableToList(dt);
        }

        /// <summary>
        /// 获取组织机构下的人员(包括子机构)
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public List<ZalbeNo.Model.TBL.TBL_SYS_USERS_Model> GetListByOrgId(string orgId)
        {
            // Uses the same org filter as GetListTreeByOrgId: orgs inside the child list of
            // @ORG_ID that are the given org itself or of type 2. It returns full user models
            // instead of raw tree rows.
            string strSql = "select u.* from tbl_sys_users u where u.org_id in ( select o.org_id from fire_org o,(select get_Org_child_list(@ORG_ID) cids ) s where (o.type = 2 or o.org_id = @ORG_ID) and find_in_set(org_id,cids) ) ";
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                    new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", orgId ?? "")};
            DataTable dt = Common.MySqlHelper.QueryTable(strSql, parameters);
            return DataTableToList(dt);
        }

        public bool UpdateOrgId(string uid, string orgId)
        {
            // Moves one account to another org by updating only ORG_ID. Null arguments are sent as
            // "", which matches an account only if USERS_UID is empty.
            string strSql = "update TBL_SYS_USERS set ORG_ID = @ORG_ID where USERS_UID = @USERS_UID";
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                    new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", orgId ?? ""),
                    new MySql.Data.MySqlClient.MySqlParameter("@USERS_UID", uid ?? "")};
            try
            {
                // Returns true only when a row was updated. An unknown account and a database
                // error both return false.
                int rows = Common.MySqlHelper.ExecuteSql(strSql, parameters);
                if (rows > 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
		#endregion  BasicMethod
	} 
}
