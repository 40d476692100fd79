/*
 * Reads and writes rows of the TBL_BASE_USERS table as BaseUserModel objects through the shared
 * MySqlHelper. Reads run a query into a DataTable, then copy its first row, or each row, into
 * models using the DataRowToModel helpers, which skip DBNull columns. Writes build an insert,
 * update or delete statement with MySqlParameter values and report success from the affected-row
 * count. Delete is the exception: it reports whether the call threw. Paged reads and their JSON
 * forms hand the table name and caller filter to MySqlHelper.QueryPage and JsonHelper.ToJson.
 */
using ZalbeNo.Common;
using ZalbeNo.IDAL;
using ZalbeNo.Model;
using MySql.Data.MySqlClient; 
using System;
using System.Collections.Generic; 
using System.Data;
using System.Text;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL
{
	/// <summary>
	/// 该类实现BaseUserIDAL接口中相应的方法。
	/// 完成系统用户表的数据访问操作。
	/// </summary>
	public class BaseUserDAL:BaseUserIDAL
	{ 
		#region  内部方法
		/// <summary>
		/// 内部方法，由dataRow填充Model
		/// </summary>
		private void DataRowToModel(BaseUserModel model, DataRow dr)
		{
			// Each column is copied only when it is not DBNull, so a null column leaves the
			// model's current value in place. This overload fills a model the caller has already
			// created.
			if (!DBNull.Value.Equals(dr["ID"]))
                model.ID = dr["ID"].ToString(); 
            if (!DBNull.Value.Equals(dr["USERS_UID"]))
                model.USERS_UID = dr["USERS_UID"].ToString(); 
			if (!DBNull.Value.Equals(dr["USERS_NAME"]))
                model.USERS_NAME = dr["USERS_NAME"].ToString(); 
			if (!DBNull.Value.Equals(dr["USERS_PWD"]))
                model.USERS_PWD = dr["USERS_PWD"].ToString(); 
			if (!DBNull.Value.Equals(dr["USERS_AUTH"]))
                model.USERS_AUTH = dr["USERS_AUTH"].ToString(); 
			if (!DBNull.Value.Equals(dr["USERS_RULE"]))
                model.USERS_RULE = dr["USERS_RULE"].ToString(); 
            if (!DBNull.Value.Equals(dr["USERS_TYPE"]))
                model.USERS_TYPE = dr["USERS_TYPE"].ToString(); 
		} 
		/// <summary>
		/// 内部方法，由dataRow填充Model
		/// </summary>
		private BaseUserModel DataRowToModel(DataRow dr)
		{
			// Uses the same column mapping as the overload above but allocates the model itself,
			// which lets DataTableToList call it once per row. The row must carry all seven
			// columns, or the DataRow indexer throws.
			BaseUserModel model=new BaseUserModel(); 
			if (!DBNull.Value.Equals(dr["ID"]))
                model.ID = dr["ID"].ToString(); 
            if (!DBNull.Value.Equals(dr["USERS_UID"]))
                model.USERS_UID = dr["USERS_UID"].ToString(); 
			if (!DBNull.Value.Equals(dr["USERS_NAME"]))
                model.USERS_NAME = dr["USERS_NAME"].ToString(); 
			if (!DBNull.Value.Equals(dr["USERS_PWD"]))
                model.USERS_PWD = dr["USERS_PWD"].ToString(); 
			if (!DBNull.Value.Equals(dr["USERS_AUTH"]))
                model.USERS_AUTH = dr["USERS_AUTH"].ToString(); 
			if (!DBNull.Value.Equals(dr["USERS_RULE"]))
                model.USERS_RULE = dr["USERS_RULE"].ToString(); 
            if (!DBNull.Value.Equals(dr["USERS_TYPE"]))
                model.USERS_TYPE = dr["USERS_TYPE"].ToString(); 
			return model;
		}
		/// <summary>
		/// 内部方法，由dataTable填充List
		/// </summary>
		private List<BaseUserModel> DataTableToList(DataTable dt)
		{
			// The list is created before the row check, so an empty table gives an empty list
			// rather than null.
			List<BaseUserModel> lstModel = new List<BaseUserModel>();  		
			if (dt.Rows.Count > 0)
			{
				foreach (DataRow dr in dt.Rows)
				{ 
					// Each row produces a fresh model, so the list order follows the row order of
					// the DataTable.
					lstModel.Add(DataRowToModel(dr));
				}
			}
			return lstModel;
		}
		#endregion

		#region  成员方法
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BaseUserModel user)
		{
			// ID is not part of the column list and is never supplied here. USERS_AUTH and
			// USERS_RULE are also left out of the insert.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into TBL_BASE_USERS(");
			strSql.Append("USERS_UID,USERS_PWD,USERS_NAME,USERS_TYPE)");
			strSql.Append(" values (");
            strSql.Append("@USERS_UID,@USERS_PWD,@USERS_NAME,@USERS_TYPE)");
			// Parameters are declared as VarChar with size 50 and filled by index below, so this
			// array's order must match the value assignments.
			MySqlParameter[] parameters ={ 
			new MySqlParameter("@USERS_UID", MySqlDbType.VarChar,50),
			new MySqlParameter("@USERS_PWD", MySqlDbType.VarChar,50),
			new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar,50),
			new MySqlParameter("@USERS_TYPE", MySqlDbType.VarChar,50)};			
            parameters[0].Value = user.USERS_UID;
            parameters[1].Value = user.USERS_PWD;
            parameters[2].Value = user.USERS_NAME;    
            parameters[3].Value = user.USERS_TYPE;
			// ExecuteSql returns the affected-row count. A value above zero is treated as a
			// successful insert.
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
		/// 修改一条数据
		/// </summary>
		public bool Edit(BaseUserModel user)
		{
			StringBuilder strSql=new StringBuilder();
            // Every listed column takes its value from the model and none keeps its stored value.
            // ID only selects which row is changed.
            strSql.Append("update TBL_BASE_USERS set ");
            strSql.Append("USERS_UID=@USERS_UID,");
            strSql.Append("USERS_PWD=@USERS_PWD,");
            strSql.Append("USERS_NAME=@USERS_NAME,");
            strSql.Append("USERS_RULE=@USERS_RULE,");
            strSql.Append("USERS_AUTH=@USERS_AUTH,");
            strSql.Append("USERS_TYPE=@USERS_TYPE ");
            strSql.Append(" where ID=@ID");
            MySqlParameter[] parameters ={ 
			new MySqlParameter("@USERS_UID", user.USERS_UID),
			new MySqlParameter("@USERS_PWD", user.USERS_PWD),
			new MySqlParameter("@USERS_NAME", user.USERS_NAME), 
            new MySqlParameter("@USERS_RULE", user.USERS_RULE),
            new MySqlParameter("@USERS_AUTH", user.USERS_AUTH),
			new MySqlParameter("@USERS_TYPE", user.USERS_TYPE),
            new MySqlParameter("@ID", user.ID) };		   
            // These assignments repeat the values given to the constructors above. The array index
            // of each parameter must still match the placeholder it feeds.
            parameters[0].Value = user.USERS_UID;
            parameters[1].Value = user.USERS_PWD;
            parameters[2].Value = user.USERS_NAME;
            parameters[3].Value = user.USERS_RULE;
            parameters[4].Value = user.USERS_AUTH;
            parameters[5].Value = user.USERS_TYPE;
            parameters[6].Value = user.ID;
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // Zero affected rows, for example when no row has the given ID, returns false.
            if (rows > 0) return true;
            return false;
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string IDList)
        {
            // IDList is split on the three-character separator quote, comma, quote. For example,
            // a','b','c gives the three ids a, b and c. A null list becomes one empty id, and a
            // string without the separator stays a single id.
            string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            StringBuilder strIn = new StringBuilder();
            // Each id gets its own numbered placeholder. Three ids build "@ID0,@ID1,@ID2" for the
            // IN list, with three matching parameters.
            for (int i = 0; i < ids.Length; i++)
            {
                if (i > 0) strIn.Append(",");
                strIn.Append("@ID" + i);
                parameters.Add(new MySqlParameter("@ID" + i, ids[i]));
            }
            string strsql = "delete from TBL_BASE_USERS where ID in (" + strIn.ToString() + ")";

            // Success means the statement ran without throwing, not that any row was removed. Any
            // exception becomes false.
            try
            {
                MySqlHelper.ExecuteSql(strsql, parameters.ToArray());
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BaseUserModel GetModelByUserID(string USERS_UID)
        {
            // Looks a user up by login account. When several rows share the account, only the
            // first returned row is used.
            string strSql="select * from TBL_BASE_USERS where USERS_UID =@USERS_UID";
            BaseUserModel model = null;
            // The account is bound as a VarChar parameter of size 50 rather than joined into the
            // SQL text.
            MySqlParameter[] parameters = { new MySqlParameter("@USERS_UID", MySqlDbType.VarChar, 50) };
            parameters[0].Value = USERS_UID;
            DataTable dt = MySqlHelper.QueryTable(strSql, parameters);
            // No matching row returns null, so callers must check the result before using it.
            if (dt.Rows.Count > 0)
            {
                model = new BaseUserModel();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }

            return null;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BaseUserModel GetModelByID(string ID)
        {
            // ID is bound as a VarChar string, which matches the string type of the model's ID
            // property.
            string strSql = "select * from TBL_BASE_USERS where ID =@ID";
            BaseUserModel model = null;
            MySqlParameter[] parameters = { new MySqlParameter("@ID", MySqlDbType.VarChar, 50) };
            parameters[0].Value = ID;
            DataTable dt = MySqlHelper.QueryTable(strSql, parameters);
            if (dt.Rows.Count > 0)
            {
                model = new BaseUserModel();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }

            return null;
        }

        /// <summary>
        /// 以键值对的形式返回某页数据
        /// </summary> 
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Fetches the same page that QueryPage returns, then serialises the DataTable with
            // JsonHelper.ToJson.
            DataTable dt = QueryPage(PageIndex, PageSize, strwhere);
            string strKeyValue = JsonHelper.ToJson(dt);
            return strKeyValue;
        }
        /// <summary>
        /// 以键值对的形式返回某页数据
        /// </summary> 
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere,string order)
        {
            // The order argument passes through to QueryPage unchanged.
            DataTable dt = QueryPage(PageIndex, PageSize, strwhere,order);
            string strKeyValue = JsonHelper.ToJson(dt);
            return strKeyValue;
        }

        /// <summary>
        /// 获取某页数据列表
        /// </summary>
        public List<BaseUserModel> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // Maps the page returned by the matching QueryPage overload into models. An empty page
            // gives an empty list.
            DataTable dt = QueryPage(PageIndex, PageSize, strwhere);
            List<BaseUserModel> lstModel = DataTableToList(dt);
            return lstModel;
        }

        /// <summary>
        /// 获取某页数据列表
        /// </summary> 
        public List<BaseUserModel> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            DataTable dt = QueryPage(PageIndex, PageSize, strwhere, order);
            List<BaseUserModel> lstModel = DataTableToList(dt);
            return lstModel;
        }
        /// <summary>
        /// 获取某页数据
        /// </summary> 
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            // Paging and filtering are done by MySqlHelper.QueryPage on the fixed table. strwhere
            // is handed on exactly as given.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_BASE_USERS", strwhere);
        }
        /// <summary>
        /// 获取某页数据
        /// </summary> 
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // MySqlHelper.QueryPage decides how the order argument is applied.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_BASE_USERS", strwhere, order);
        }
        /// <summary>
        /// 获取某页数据
        /// </summary> 
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        { 
            int pageCount = 0; 
            SqlPagerHelperOra.Select(PageSize, PageIndex, out pageCount, "TBL_BASE_USERS", "*",null, null, null);
        }
        #endregion

        #region  BasicMethod

        /// <summary>
        /// 初始化用户密码
        /// </summary>
        public bool InitUserPwd(BaseUserModel user)
        { 
            StringBuilder strSql = new StringBuilder();
            // Writes the model's USERS_PWD to the row with the model's ID. Every other field of
            // the model is ignored.
            strSql.Append("update TBL_BASE_USERS set USERS_PWD =@USERS_PWD where ID =@ID");
            MySqlParameter[] parameters ={ 
			new MySqlParameter("@USERS_PWD", MySqlDbType.VarChar,50), 
            new MySqlParameter("@ID", MySqlDbType.VarChar,50) };

            parameters[0].Value = user.USERS_PWD;
            parameters[1].Value = user.ID;
             
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // False means no row was affected, for example when the ID does not exist.
            if (rows > 0) return true;
            return false;

        }

        /// <summary>
        /// 更改密码
        /// </summary>
        public bool ChangePwd(BaseUserModel user)
        {
            // Runs the same statement as InitUserPwd, writing USERS_PWD for the model's ID. The
            // only difference is that the SQL is held in a plain string.
            string strSql = "update TBL_BASE_USERS set USERS_PWD =@USERS_PWD where ID =@ID";

            MySqlParameter[] parameters ={ 
			new MySqlParameter("@USERS_PWD", MySqlDbType.VarChar,50), 
            new MySqlParameter("@ID", MySqlDbType.VarChar,50) };

            parameters[0].Value = user.USERS_PWD;
            parameters[1].Value = user.ID;
             
            int rows = MySqlHelper.ExecuteSql(strSql, parameters);
            if (rows > 0) return true;
            return false; 
        }

        /// <summary>
        /// 用户登录
        /// </summary> 
        public BaseUserModel UserLogin(string loginID, string loginPwd)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,USERS_UID,USERS_PWD,USERS_NAME,USERS_RULE,USERS_AUTH,USERS_TYPE from TBL_BASE_USERS ");
            // A row matches only when both the account column and the password column equal the
            // given values.
            strSql.Append(" where USERS_UID=@USERS_UID and USERS_PWD=@USERS_PWD");
            MySqlParameter[] parameters ={ 
			new MySqlParameter("@USERS_UID", MySqlDbType.VarChar,50),
			new MySqlParameter("@USERS_PWD", MySqlDbType.VarChar,50) }; 

            parameters[0].Value = loginID;
            parameters[1].Value = loginPwd;

            BaseUserModel model = null;
            // Only the first row of the result is used, even if more than one row matches.
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString(), parameters);
            // When nothing matches, model stays null and is returned as null. On a match, the
            // columns are copied inline with the same DBNull checks that DataRowToModel uses.
            if (dt.Rows.Count > 0)
            {
                model = new BaseUserModel();

                if (!DBNull.Value.Equals(dt.Rows[0]["ID"]))
                    model.ID = dt.Rows[0]["ID"].ToString(); 
                if (!DBNull.Value.Equals(dt.Rows[0]["USERS_UID"]))
                    model.USERS_UID = dt.Rows[0]["USERS_UID"].ToString(); 
                if (!DBNull.Value.Equals(dt.Rows[0]["USERS_NAME"]))
                    model.USERS_NAME = dt.Rows[0]["USERS_NAME"].ToString(); 
                if (!DBNull.Value.Equals(dt.Rows[0]["USERS_PWD"]))
                    model.USERS_PWD = dt.Rows[0]["USERS_PWD"].ToString(); 
                if (!DBNull.Value.Equals(dt.Rows[0]["USERS_AUTH"]))
                    model.USERS_AUTH = dt.Rows[0]["USERS_AUTH"].ToString();

                if (!DBNull.Value.Equals(dt.Rows[0]["USERS_RULE"]))
                    model.USERS_RULE = dt.Rows[0]["USERS_RULE"].ToString();
                if (!DBNull.Value.Equals(dt.Rows[0]["USERS_TYPE"]))
                    model.USERS_TYPE = dt.Rows[0]["USERS_TYPE"].ToString();

                return model;
            }
            return model;
        }
		   
        /// <summary>
		/// 根据登录账号检查是否登录
		/// </summary>
        public BaseUserModel CheckLoginByUserID(string USERS_UID)
		{
            // Selects the same seven columns as UserLogin but matches on the account alone, so the
            // password is not checked.
            string strSql=" select ID,USERS_UID,USERS_PWD,USERS_NAME,USERS_RULE,USERS_AUTH,USERS_TYPE from TBL_BASE_USERS " + 
                " where USERS_UID=@USERS_UID";
            BaseUserModel model = null;
            MySqlParameter[] parameters = { new MySqlParameter("@USERS_UID", MySqlDbType.VarChar, 50) };
            parameters[0].Value = USERS_UID; 
            DataTable dt = MySqlHelper.QueryTable(strSql, parameters);
            // The first matching row becomes the model. No match returns null.
            if (dt.Rows.Count > 0)
            {
                model = new BaseUserModel();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
		} 
		#endregion
	}
}
