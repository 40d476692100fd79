/*
 * Manages TBL_SYS_USERSRULES, a link table whose rows tie a USERS_UID to a RULES_ID of a given
 * RULES_TYPE within an APP_ID. Rows are mapped to models and paged through MySqlHelper in the same
 * way as the other DAL here, with the same CRUD shape. Add creates the row ID itself, and extra
 * deletes remove links by user, by rule or by user and type. getUserRules and ChooseUSer left join
 * this table onto permission, role or user tables, so every candidate comes back with link columns
 * that are null where no link exists. These three queries return null instead of an empty table
 * when nothing is found.
 */
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using ZalbeNo.Common;
using MySql.Data.MySqlClient;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
    public class SysUSerRulesDAL : SysUSerRulesIDAL
    {
        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="model"></param>
        /// <param name="dr"></param>
        private void DataRowToModel(TBL_SYS_USERSRULES_Model model, DataRow dr)
        {
            // The same DBNull guard as in the other DAL: null columns leave the passed model's
            // properties untouched, and non-null values are stored through ToString.
            if (!(System.DBNull.Value.Equals(dr["ID"]))) { model.ID = dr["ID"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["USERS_UID"]))) { model.USERS_UID = dr["USERS_UID"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["APP_ID"]))) { model.APP_ID = dr["APP_ID"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["RULES_TYPE"]))) { model.RULES_TYPE = dr["RULES_TYPE"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["RULES_ID"]))) { model.RULES_ID = dr["RULES_ID"].ToString(); }
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private TBL_SYS_USERSRULES_Model DataRowToModel(DataRow dr)
        {
            // Builds a new model for each row, so null columns keep the model's default values.
            // DataTableToList calls this once per row.
            TBL_SYS_USERSRULES_Model model = new TBL_SYS_USERSRULES_Model();
            if (!(System.DBNull.Value.Equals(dr["ID"]))) { model.ID = dr["ID"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["USERS_UID"]))) { model.USERS_UID = dr["USERS_UID"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["APP_ID"]))) { model.APP_ID = dr["APP_ID"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["RULES_TYPE"]))) { model.RULES_TYPE = dr["RULES_TYPE"].ToString(); }
            if (!(System.DBNull.Value.Equals(dr["RULES_ID"]))) { model.RULES_ID = dr["RULES_ID"].ToString(); }
            return model;
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private static string BuildIdParameters(string IDList, out MySqlParameter[] parameters)
        {
            // One parameter is built per comma-separated item, trimmed of spaces and single
            // quotes. Quoted text such as "'x','y'" gives @ID0 = x and @ID1 = y. A null list gives
            // one empty-valued parameter.
            string[] ids = (IDList ?? string.Empty).Split(',');
            string[] names = new string[ids.Length];
            parameters = new MySqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                names[i] = "@ID" + i;
                parameters[i] = new MySqlParameter(names[i], ids[i].Trim().Trim('\'').Trim());
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// Returns an empty list for an empty table, so paged callers never receive null from this
        /// step.
        /// </summary>
        private List<TBL_SYS_USERSRULES_Model> DataTableToList(DataTable dt)
        {
            List<TBL_SYS_USERSRULES_Model> modelList = new List<TBL_SYS_USERSRULES_Model>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    modelList.Add(DataRowToModel(dr));
                }
            }
            return modelList;
        }

        /// <summary>
        ///  获得数据实体
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public TBL_SYS_USERSRULES_Model GetModelByID(string ID)
        {
            TBL_SYS_USERSRULES_Model model = null;
            string sql = "select * from TBL_SYS_USERSRULES where ID=@ID";
            MySqlParameter[] parameters =
            {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            // The value is set after construction. The parameter keeps the VarChar type and size
            // 36 declared on the line above.
            parameters[0].Value = ID;
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);
            // Maps only the first row. The method returns null when no row has this ID.
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_USERSRULES_Model();
                DataRowToModel(model, dt.Rows[0]);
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
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Add(TBL_SYS_USERSRULES_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike the other table's Add, ID is part of this insert and is filled in here. Any
            // ID already set on the model is ignored.
            strSql.Append("insert into TBL_SYS_USERSRULES (USERS_UID,APP_ID,RULES_TYPE,RULES_ID,ID)");
            strSql.Append("values");
            strSql.Append("(@USERS_UID,@APP_ID,@RULES_TYPE,@RULES_ID,@ID)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@USERS_UID",model.USERS_UID),
					new MySqlParameter("@APP_ID",model.APP_ID),
					new MySqlParameter("@RULES_TYPE",model.RULES_TYPE),
					new MySqlParameter("@RULES_ID", model.RULES_ID),
                    new MySqlParameter("@ID",  Guid.NewGuid().ToString("N"))

            };
            // The method returns true only when a row was inserted. Database exceptions are not
            // caught here.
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
        /// <param name="IDList"></param>
        /// <returns></returns>
        public bool Delete(string IDList)
        {
            MySqlParameter[] parameters;
            // The placeholder list from BuildIdParameters fills in(...), with one @IDn per item in
            // IDList.
            string sql = "delete from TBL_SYS_USERSRULES where ID in(" + BuildIdParameters(IDList, out parameters) + ")";
            // Exceptions become false, and the row count is ignored, so true does not mean any row
            // was removed.
            try
            {
                MySqlHelper.ExecuteSql(sql, parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every link of one user or role for one rule type. Rule types "1" and "2" build
        /// the same statement.
        /// </summary>
        public bool Delete(string userORroleID,string ruleType)
        {
            string sql = "";
            if (ruleType == "1")
            {
                //角色--2
                //权限项--1
                //权限模块--3

                 sql = "delete from TBL_SYS_USERSRULES where USERS_UID =@USERS_UID and RULES_TYPE =@RULES_TYPE";
                
            }
            else if (ruleType=="2")
            {
                 sql = "delete from TBL_SYS_USERSRULES where USERS_UID =@USERS_UID and RULES_TYPE =@RULES_TYPE";
            
            }
            // The same two parameters are bound whichever branch ran: the first argument goes to
            // USERS_UID and ruleType goes to RULES_TYPE.
            MySqlParameter[] parameters = {
					new MySqlParameter("@USERS_UID", userORroleID),
					new MySqlParameter("@RULES_TYPE", ruleType)
            };
            
            try
            {
                MySqlHelper.ExecuteSql(sql, parameters);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// The first argument is matched against RULES_ID, not USERS_UID. This removes the links of
        /// every user and role to one rule of the given type, across all APP_ID values.
        /// </summary>
        public bool DeleteByRulesId(string userORroleID, string ruleType)
        {
            string sql = "";

        
                //角色--2
                //权限项--1
                //权限模块--3

                sql = "delete from TBL_SYS_USERSRULES where RULES_ID =@RULES_ID and RULES_TYPE =@RULES_TYPE";
            MySqlParameter[] parameters = {
					new MySqlParameter("@RULES_ID", userORroleID),
					new MySqlParameter("@RULES_TYPE", ruleType)
            };

         
            // Any database exception returns false. The row count is discarded, so a rule with no
            // links still returns true.
            try
            {
                MySqlHelper.ExecuteSql(sql, parameters);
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
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Edit(TBL_SYS_USERSRULES_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // Overwrites USERS_UID, APP_ID, RULES_TYPE and RULES_ID of the row whose ID equals
            // model.ID. A null property writes a null value.
            strSql.Append("update TBL_SYS_USERSRULES set ");
            strSql.Append("USERS_UID=@USERS_UID,");
            strSql.Append("APP_ID=@APP_ID,");
            strSql.Append("RULES_TYPE=@RULES_TYPE,");
            strSql.Append("RULES_ID=@RULES_ID ");
            strSql.Append(" where ID=@ID");
            MySqlParameter[] parameters = {
					new MySqlParameter("@USERS_UID",model.USERS_UID),
					new MySqlParameter("@APP_ID",model.APP_ID),
					new MySqlParameter("@RULES_TYPE",model.RULES_TYPE),
					new MySqlParameter("@RULES_ID",model.RULES_ID),
					new MySqlParameter("@ID",model.ID)
            };
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);

            // The method returns false when no row had that ID. Exceptions are not caught.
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
        /// 得到数据条数
        /// </summary>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public int Count(string strwhere)
        {
            string sql = "select count(1) from TBL_SYS_USERSRULES ";
            // The caller's text becomes the where clause verbatim, and null or empty counts all
            // links. Exceptions return 0.
            if (strwhere != null && strwhere != "")
            {
                sql += " where " + strwhere;
            }
            try
            {
                return MySqlHelper.GetCount(sql);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取该用户的权限项,当前角色的权限项再右表里查
        /// </summary>
        /// <param name="UsersUid"></param>
        /// <param name="appid"></param>
        /// <param name="rulesTypes">"1权限项 ,2角色"</param>
        /// <returns></returns>
        public DataTable getUserRules(string UsersUid, string appid, string rulesTypes)
        {
            StringBuilder sqldata = new StringBuilder();
            // rulesTypes picks the base table aliased t: "1" reads TBL_SYS_PERM and "2" reads
            // TBL_SYS_ROLE.
            if (rulesTypes == "1")
            {
                sqldata.Append("select * from TBL_SYS_PERM t ");
            }
            else if (rulesTypes == "2")
            {
                sqldata.Append("select * from TBL_SYS_ROLE t ");
            }

           

           
            // The left join keeps every row of the base table. b.RULES_TYPE and b.RULES_ID are
            // filled only for rules linked to this user in this app, which is how callers tell
            // assigned rows from unassigned ones. Example: four roles with the user linked to one
            // gives four rows, and one of them has RULES_ID set.
            sqldata.Append("left join");
            sqldata.Append("(select RULES_TYPE,RULES_ID  from TBL_SYS_USERSRULES where app_ID=@APP_ID and USERS_UID =@USERS_UID )");
            sqldata.Append(" b on t.id=b.RULES_ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@APP_ID", appid),
					new MySqlParameter("@USERS_UID", UsersUid)
            };
            DataTable dt = MySqlHelper.QueryTable(sqldata.ToString(), parameters);
            // Returns null rather than an empty table when the base table has no rows, so callers
            // must null-check.
            if (dt.Rows.Count > 0)
            {



                return dt;
            }
            else
            {
                return null;
            }


        }

        //当前单位的权限项
        public DataTable getUserRules(string UsersUid, string appid, string rulesTypes,String org_id)
        {
            StringBuilder sqldata = new StringBuilder();
            // Builds the same perm-or-role base table and left join as the three-argument
            // overload.
            if (rulesTypes == "1")
            {
                sqldata.Append("select * from TBL_SYS_PERM t ");
            }
            else if (rulesTypes == "2")
            {
                sqldata.Append("select * from TBL_SYS_ROLE t ");
            }
            sqldata.Append("left join");
            sqldata.Append("(select RULES_TYPE,RULES_ID  from TBL_SYS_USERSRULES where app_ID=@APP_ID and USERS_UID =@USERS_UID )");
            // The subquery b selects only RULES_TYPE and RULES_ID, so org_id here refers to the
            // base table's column. Rows of other organizations are dropped, while unlinked rows of
            // this organization still appear with null link columns.
            sqldata.Append(" b on t.id=b.RULES_ID  where org_id =@ORG_ID");
            MySqlParameter[] parameters = {
					new MySqlParameter("@APP_ID", appid),
					new MySqlParameter("@USERS_UID", UsersUid),
					new MySqlParameter("@ORG_ID", org_id)
            };
            // Returns null when no row of the base table belongs to org_id.
            DataTable dt = MySqlHelper.QueryTable(sqldata.ToString(), parameters);
            if (dt.Rows.Count > 0)
            {

                
                
                return dt;
            }
            else
            {
                return null;
            }


        }


        /// <summary>
        /// Lists every user, with rules_user set to the user's own ID when that user is linked to
        /// RuleID in AppId and null otherwise. The rule type is not checked, so a role and a
        /// permission that share an ID would both count.
        /// </summary>
        public DataTable ChooseUSer(string AppId, string RuleID)
        {
            StringBuilder sqldata = new StringBuilder();
            sqldata.Append("select t.users_uid,t.users_name,b.USERS_UID as rules_user  from TBL_SYS_USERS t ");
            sqldata.Append("left join");
            sqldata.Append("(select USERS_UID  from TBL_SYS_USERSRULES where APP_ID=@APP_ID and RULES_ID =@RULES_ID )");
            sqldata.Append(" b on t.USERS_UID=b.USERS_UID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@APP_ID", AppId),
					new MySqlParameter("@RULES_ID", RuleID)
            };
            DataTable dt = MySqlHelper.QueryTable(sqldata.ToString(), parameters);
            // Returns null instead of an empty table when the users table is empty.
            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 得到一个Json列表
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="strwhere">查询条件
        /// key为字段，value为查询值
        /// 等于的：key = value
        /// 相似的：key like %value%
        /// 时间的：key = Between 2003-11-01 and 2003-12-31
        /// 组合的：key = or 2003 or 2004 or 2005
        /// </param>
        /// <returns></returns>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Produces JSON from the same page QueryPage returns, with the filter syntax handled
            // by the helper.
            return ZalbeNo.Common.JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
        }
        /// <summary>
        /// 得到一个Json列表
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="strwhere"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return ZalbeNo.Common.JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 得到一个Model列表
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public List<TBL_SYS_USERSRULES_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // Maps each row of the page to a model, giving an empty list for an empty page.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }
        /// <summary>
        /// 得到一个Model列表
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="strwhere"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public List<TBL_SYS_USERSRULES_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页多少条记录</param>
        /// <param name="strwhere">查询条件
        /// key为字段，value为查询值
        /// 等于的：key = value
        /// 相似的：key like %value%
        /// 时间的：key = Between 2003-11-01 and 2003-12-31
        /// 组合的：key = or 2003 or 2004 or 2005
        /// </param>
        /// <returns>DataTable</returns>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            // The table name is fixed here, and paging and filtering are left to
            // MySqlHelper.QueryPage.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_USERSRULES", strwhere);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页多少条记录</param>
        /// <param name="strwhere">查询条件
        /// key为字段，value为查询值
        /// 等于的：key = value
        /// 相似的：key like %value%
        /// 时间的：key = Between 2003-11-01 and 2003-12-31
        /// 组合的：key = or 2003 or 2004 or 2005
        /// </param>
        /// <param name="order">排序</param>
        /// <returns>DataTable</returns>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // The order text is forwarded unchanged to the helper.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_USERSRULES", strwhere, order);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页多少条记录</param>
        /// <param name="order">排序字段</param>
        /// <param name="strwhere">查询条件
        /// key为字段，value为查询值
        /// 等于的：key = value
        /// 相似的：key like %value%
        /// 时间的：key = Between 2003-11-01 and 2003-12-31
        /// 组合的：key = or 2003 or 2004 or 2005
        /// </param>
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int total = 0;

            DataTable dt = SqlPagerHelperOra.Select(PageSize, PageIndex, out total, "TBL_SYS_USERSRULES", "*", null, null, null);
        }

        /// <summary>
        /// 删除数据 以员工ID为依据
        /// </summary>
        /// <param name="USERS_UID"></param>
        /// <returns></returns>
        public bool DeleteByUid(string USERS_UID)
        {
            // Deletes every link of this user across all APP_ID and RULES_TYPE values, unlike the
            // two-argument Delete, which limits the delete to one type.
            string sql = "delete from TBL_SYS_USERSRULES where USERS_UID = @USERS_UID";
            MySqlParameter[] parameters = {
					new MySqlParameter("@USERS_UID", USERS_UID)
            };
            // Exceptions return false. The affected row count is not checked, so a user with no
            // links still returns true.
            try
            {
                MySqlHelper.ExecuteSql(sql, parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
