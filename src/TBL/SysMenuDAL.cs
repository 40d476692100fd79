/*
 * Reads and writes rows of the TBL_SYS_MENU table as TBL_SYS_MENU_Model objects, using MySQL
 * parameters. Basic lookups, inserts, updates, deletes and paging go through MySqlHelper and are
 * mapped by column name from DataRow objects. The flow-menu methods (flowAdd, flowEdit,
 * typegetmenu, GetModelByCODE) use a fresh DBHelper and a data reader that maps a fixed
 * twelve-column projection by position. Delete and DeleteRoleMenu take a quote-comma-quote
 * separated ID list, which BuildIdInList turns into numbered parameters. Each write method returns
 * true only when at least one row was affected.
 */
using System;
using System.Data;
using System.Text;
using RoadFlow.Data.ORACLE;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Common;
using System.Collections.Generic;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.OracleDAL.TBL
{
    /// <summary>
    /// 菜单表工作类
    /// </summary>
    public class SysMenuDAL:SysMenuIDAL
    {
		#region 私有方法============================
		/// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private void DataRowToModel(TBL_SYS_MENU_Model model,DataRow dr)
		{
                // Fills an existing model from a row. Every column except OPENMODE, WIDTH, HEIGHT
                // and FLOWTYPE is read through the indexer without checking that it exists. The
                // row must therefore come from a query that returns those columns, as the select *
                // in GetModelByID does, or the indexer throws. A DBNull column leaves the matching
                // property untouched, so it keeps whatever value the model already held.
                if(!DBNull.Value.Equals(dr["ID"]))
				     model.ID = dr["ID"].ToString();
                if(!DBNull.Value.Equals(dr["APP_ID"]))
				model.APP_ID=dr["APP_ID"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_TITLE"]))
				model.MENU_TITLE=dr["MENU_TITLE"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_URL"]))
				model.MENU_URL=dr["MENU_URL"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_PARENT"]))
				model.MENU_PARENT=dr["MENU_PARENT"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_TYPE"]))
				model.MENU_TYPE=dr["MENU_TYPE"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_FLAG"]))
				model.MENU_FLAG=dr["MENU_FLAG"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_LEVEL"]))
				model.MENU_LEVEL=dr["MENU_LEVEL"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_ORDER"]))
				model.MENU_ORDER=Convert.ToInt32(dr["MENU_ORDER"].ToString());
                if(!DBNull.Value.Equals(dr["MENU_MAP"]))
				model.MENU_MAP=dr["MENU_MAP"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_ACTION"]))
				model.MENU_ACTION=dr["MENU_ACTION"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_ICON"]))
				model.MENU_ICON=dr["MENU_ICON"].ToString();
                if(!DBNull.Value.Equals(dr["ADDRESS"]))
				model.Address=dr["ADDRESS"].ToString();
                if(!DBNull.Value.Equals(dr["TYPE"]))
				model.Type=dr["TYPE"].ToString();
                // These four integer columns are first checked for presence, so a table without
                // them still maps. Their null test uses empty text rather than DBNull, which works
                // because DBNull.Value.ToString() returns an empty string, so a database null is
                // skipped here too.
                if(dr.Table.Columns.Contains("OPENMODE"))
                {
                    if(dr["OPENMODE"]!=null && dr["OPENMODE"].ToString()!="")
                    {
                        // int.Parse accepts only integer text. For example, "2" gives OpenMode 2,
                        // while text that is not an integer throws a FormatException.
                        model.OpenMode=int.Parse(dr["OPENMODE"].ToString());
                    }
                }
                if(dr.Table.Columns.Contains("WIDTH"))
                {
                    if(dr["WIDTH"]!=null && dr["WIDTH"].ToString()!="")
                    {
                        model.Width=int.Parse(dr["WIDTH"].ToString());
                    }
                }
                if(dr.Table.Columns.Contains("HEIGHT"))
                {
                    if(dr["HEIGHT"]!=null && dr["HEIGHT"].ToString()!="")
                    {
                        model.Height=int.Parse(dr["HEIGHT"].ToString());
                    }
                }
                if(!DBNull.Value.Equals(dr["PARAMS"]))
				model.Params=dr["PARAMS"].ToString();
                if(!DBNull.Value.Equals(dr["MANAGER"]))
				model.Manager=dr["MANAGER"].ToString();
                if(!DBNull.Value.Equals(dr["NOTE"]))
				model.Note=dr["NOTE"].ToString();
                if(!DBNull.Value.Equals(dr["CODE"]))
				model.Code=dr["CODE"].ToString();
                if(!DBNull.Value.Equals(dr["USEMEMBER"]))
				model.UseMember=dr["USEMEMBER"].ToString();
                if(dr.Table.Columns.Contains("FLOWTYPE"))
                {
                    if(dr["FLOWTYPE"]!=null && dr["FLOWTYPE"].ToString()!="")
                    {
                        model.FLOWTYPE=int.Parse(dr["FLOWTYPE"].ToString());
                    }
                }
                if(!DBNull.Value.Equals(dr["AUTHORITYTYPE"]))
				model.AUTHORITYTYPE=dr["AUTHORITYTYPE"].ToString();
                if(!DBNull.Value.Equals(dr["ORG_ID"]))
				model.ORG_ID=dr["ORG_ID"].ToString();
		}
        /// <summary>
        /// Builds a new model with the same column rules as the overload above. DataTableToList
        /// uses it, so a column change must be made in both mappings to keep single lookups and
        /// lists consistent.
        /// </summary>
        private TBL_SYS_MENU_Model DataRowToModel(DataRow dr)
		{
			TBL_SYS_MENU_Model model=new TBL_SYS_MENU_Model ();
                if(!DBNull.Value.Equals(dr["ID"]))
				model.ID = dr["ID"].ToString();
                if(!DBNull.Value.Equals(dr["APP_ID"]))
				model.APP_ID=dr["APP_ID"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_TITLE"]))
				model.MENU_TITLE=dr["MENU_TITLE"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_URL"]))
				model.MENU_URL=dr["MENU_URL"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_PARENT"]))
				model.MENU_PARENT=dr["MENU_PARENT"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_TYPE"]))
				model.MENU_TYPE=dr["MENU_TYPE"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_FLAG"]))
				model.MENU_FLAG=dr["MENU_FLAG"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_LEVEL"]))
				model.MENU_LEVEL=dr["MENU_LEVEL"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_ORDER"]))
				model.MENU_ORDER=Convert.ToInt32(dr["MENU_ORDER"].ToString());
                if(!DBNull.Value.Equals(dr["MENU_MAP"]))
				model.MENU_MAP=dr["MENU_MAP"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_ACTION"]))
				model.MENU_ACTION=dr["MENU_ACTION"].ToString();
                if(!DBNull.Value.Equals(dr["MENU_ICON"]))
				model.MENU_ICON=dr["MENU_ICON"].ToString();
                if(!DBNull.Value.Equals(dr["ADDRESS"]))
				model.Address=dr["ADDRESS"].ToString();
                if(!DBNull.Value.Equals(dr["TYPE"]))
				model.Type=dr["TYPE"].ToString();
                if(dr.Table.Columns.Contains("OPENMODE"))
                {
                    if(dr["OPENMODE"]!=null && dr["OPENMODE"].ToString()!="")
                    {
                        model.OpenMode=int.Parse(dr["OPENMODE"].ToString());
                    }
                }
                if(dr.Table.Columns.Contains("WIDTH"))
                {
                    if(dr["WIDTH"]!=null && dr["WIDTH"].ToString()!="")
                    {
                        model.Width=int.Parse(dr["WIDTH"].ToString());
                    }
                }
                if(dr.Table.Columns.Contains("HEIGHT"))
                {
                    if(dr["HEIGHT"]!=null && dr["HEIGHT"].ToString()!="")
                    {
                        model.Height=int.Parse(dr["HEIGHT"].ToString());
                    }
                }
                if(!DBNull.Value.Equals(dr["PARAMS"]))
				model.Params=dr["PARAMS"].ToString();
                if(!DBNull.Value.Equals(dr["MANAGER"]))
				model.Manager=dr["MANAGER"].ToString();
                if(!DBNull.Value.Equals(dr["NOTE"]))
				model.Note=dr["NOTE"].ToString();
                if(!DBNull.Value.Equals(dr["CODE"]))
				model.Code=dr["CODE"].ToString();
                if(!DBNull.Value.Equals(dr["USEMEMBER"]))
				model.UseMember=dr["USEMEMBER"].ToString();
                if(dr.Table.Columns.Contains("FLOWTYPE"))
                {
                    if(dr["FLOWTYPE"]!=null && dr["FLOWTYPE"].ToString()!="")
                    {
                        model.FLOWTYPE=int.Parse(dr["FLOWTYPE"].ToString());
                    }
                }
                if(!DBNull.Value.Equals(dr["AUTHORITYTYPE"]))
				model.AUTHORITYTYPE=dr["AUTHORITYTYPE"].ToString();
				if(!DBNull.Value.Equals(dr["ORG_ID"]))
				model.ORG_ID=dr["ORG_ID"].ToString();
			return model;
		}
		/// <summary>
        /// 对象实例列表
		/// </summary>
        private List<TBL_SYS_MENU_Model> DataTableToList(DataTable dt)
		{
            // Returns an empty list, never null, for a table with no rows. QueryList relies on
            // this; QueryWhere returns null for no rows.
            List<TBL_SYS_MENU_Model> modelList = new List<TBL_SYS_MENU_Model>();
			if(dt.Rows.Count>0)
			{
				foreach(DataRow dr in dt.Rows)
				{
                    modelList.Add(this.DataRowToModel(dr));
				}
			}
			return modelList;
		}
        /// <summary>
        /// 将以 ',' 分隔的ID列表转换为参数化的 in 列表
        /// </summary>
        private static string BuildIdInList(string IDList, List<MySql.Data.MySqlClient.MySqlParameter> parameters)
        {
            // Splits on the three-character separator quote-comma-quote. For example, a','b','c
            // gives a, b and c, which become "@ID0,@ID1,@ID2". Null input becomes an empty string,
            // which still yields one element, so the in list always holds at least @ID0. Outer
            // quotes are not stripped: 'a','b' would yield the values 'a and b' with the quote
            // kept, so callers pass the list without them.
            string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            StringBuilder names = new StringBuilder();
            for (int k = 0; k < ids.Length; k++)
            {
                // Names are numbered by position, so every placeholder in one statement is unique.
                string name = "@ID" + k;
                if (k > 0) names.Append(",");
                names.Append(name);
                // Parameters are appended to the caller's list. The caller must pass that same
                // list to the execute call, or the placeholders have no values.
                parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(name, ids[k]));
            }
            return names.ToString();
        }
		#endregion 私有方法============================

		#region IDAL

		#region 获取实体
        /// <summary>
        /// 根据ID得到一个对象实体。
        /// </summary>
        public TBL_SYS_MENU_Model GetModelByID(string Id)
        {
            // The ID parameter is declared as VarChar of length 36. Only the first matching row is
            // mapped, and null is returned when nothing matches.
            TBL_SYS_MENU_Model model = null;
            string sql = "select * from TBL_SYS_MENU where ID=@ID";
            var parameters = new MySql.Data.MySqlClient.MySqlParameter[]{
            		new MySql.Data.MySqlClient.MySqlParameter("@ID",MySql.Data.MySqlClient.MySqlDbType.VarChar,36){Value=Id}
            };
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);

            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_MENU_Model();
                // Uses the filling overload on a fresh model, so every property not read from the
                // row keeps its constructor default.
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            return null;
        }
        /// <summary>
        /// 根据APP_ID得到一个对象实体。
        /// </summary>
        public TBL_SYS_MENU_Model GetModelByAppId(string AppId)
        {
            TBL_SYS_MENU_Model model = null;
            // Several rows may share an APP_ID. The query has no order by, so which one comes back
            // as row 0 is left to the database.
            string sql = "select * from TBL_SYS_MENU where APP_ID=@APP_ID";
            var parameters = new MySql.Data.MySqlClient.MySqlParameter[]{
            		new MySql.Data.MySqlClient.MySqlParameter("@APP_ID",MySql.Data.MySqlClient.MySqlDbType.VarChar,50){Value=AppId}
            };
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);

            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_MENU_Model();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            return null;
        }
		#endregion

        #region 增删改
        /// <summary>
        /// Inserts a menu row unless its ID is already taken, in which case it returns false
        /// without writing. The ID is escaped with EscapeString and placed in the count query as
        /// text, and a null ID is checked as an empty string. Only the fourteen listed columns are
        /// written, so the flow columns such as ADDRESS, TYPE or OPENMODE stay at their database
        /// defaults.
        /// </summary>
        public bool Add(TBL_SYS_MENU_Model model)
        {
            //查询语句
            string sqlwhere = "select count(1) from  TBL_SYS_MENU where ID='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(model.ID ?? "") + "'";
            // Exists runs the count query. When it reports a match, the method stops here and the
            // insert never runs.
            bool flag = MySqlHelper.Exists(sqlwhere);
            if (flag)
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TBL_SYS_MENU (APP_ID,MENU_TITLE,MENU_URL,MENU_PARENT,MENU_TYPE,MENU_FLAG,MENU_LEVEL,MENU_ORDER,MENU_MAP,MENU_ACTION,MENU_ICON,AUTHORITYTYPE,ORG_ID,ID)");
            strSql.Append("values");
            // Parameters bind by name, so the order of the array does not have to follow the
            // column list. Each placeholder here does need a parameter of the same name.
            strSql.Append("(@APP_ID,@MENU_TITLE,@MENU_URL,@MENU_PARENT,@MENU_TYPE,@MENU_FLAG,@MENU_LEVEL,@MENU_ORDER,@MENU_MAP,@MENU_ACTION,@MENU_ICON,@AUTHORITYTYPE,@ORG_ID,@ID)");

            //参数
            var parameters = new MySql.Data.MySqlClient.MySqlParameter[] {
            		new MySql.Data.MySqlClient.MySqlParameter("@APP_ID",model.APP_ID),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_TITLE",model.MENU_TITLE),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_URL",model.MENU_URL),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_PARENT",model.MENU_PARENT),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_TYPE",model.MENU_TYPE),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_FLAG",model.MENU_FLAG),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_LEVEL",model.MENU_LEVEL),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_ORDER",model.MENU_ORDER),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_MAP",model.MENU_MAP),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_ACTION",model.MENU_ACTION),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_ICON",model.MENU_ICON),
                    new MySql.Data.MySqlClient.MySqlParameter("@AUTHORITYTYPE",model.AUTHORITYTYPE),
                    new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID",model.ORG_ID),
                    new MySql.Data.MySqlClient.MySqlParameter("@ID",model.ID)
            };

            // ExecuteSql returns the affected row count. Anything above zero counts as success.
            int i = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            if (i > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Assigns every listed column from the model, matching on ID. To change one field, edit a
        /// model loaded in full so the other columns are written back unchanged. An ID that matches
        /// no row updates nothing and returns false. The flow columns handled by flowEdit are not
        /// touched.
        /// </summary>
        public bool Edit(TBL_SYS_MENU_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_MENU set ");
            strSql.Append("APP_ID=@APP_ID,");
            strSql.Append("MENU_TITLE=@MENU_TITLE,");
            strSql.Append("MENU_URL=@MENU_URL,");
            strSql.Append("MENU_PARENT=@MENU_PARENT,");
            strSql.Append("MENU_TYPE=@MENU_TYPE,");
            strSql.Append("MENU_FLAG=@MENU_FLAG,");
            strSql.Append("MENU_LEVEL=@MENU_LEVEL,");
            strSql.Append("MENU_ORDER=@MENU_ORDER,");
            strSql.Append("MENU_MAP=@MENU_MAP,");
            strSql.Append("MENU_ACTION=@MENU_ACTION,");
            strSql.Append("MENU_ICON=@MENU_ICON, ");
            strSql.Append("AUTHORITYTYPE=@AUTHORITYTYPE, ");
           // The space at the end of this fragment and the one at the start of the next keep
           // ORG_ID and where apart in the built statement.
           strSql.Append("ORG_ID=@ORG_ID ");
            strSql.Append(" where ID=@ID");
            var parameters = new MySql.Data.MySqlClient.MySqlParameter[] {
            		new MySql.Data.MySqlClient.MySqlParameter("@APP_ID",model.APP_ID),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_TITLE",model.MENU_TITLE),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_URL",model.MENU_URL),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_PARENT",model.MENU_PARENT),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_TYPE",model.MENU_TYPE),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_FLAG",model.MENU_FLAG),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_LEVEL",model.MENU_LEVEL),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_ORDER",model.MENU_ORDER),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_MAP",model.MENU_MAP),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_ACTION",model.MENU_ACTION),
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_ICON",model.MENU_ICON),
                    new MySql.Data.MySqlClient.MySqlParameter("@AUTHORITYTYPE",model.AUTHORITYTYPE),
                    new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID",model.ORG_ID),
                    new MySql.Data.MySqlClient.MySqlParameter("@ID",model.ID)
            };

            int i = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            if (i > 0)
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
            // Builds a parameterised in list. For example, a','b becomes "delete from TBL_SYS_MENU
            // where ID in(@ID0,@ID1)" with values a and b.
            var parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            string strSql = "delete from TBL_SYS_MENU where ID in(" + BuildIdInList(IDList, parameters) + ")";
           
            // A thrown error and a delete that matched nothing both return false, so a caller
            // cannot tell them apart from the result alone.
            try
            {
                int i = MySqlHelper.ExecuteSql(strSql.ToString(), parameters.ToArray());
                if (i > 0)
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
        #endregion 增删改

        #region 列表
        /// <summary>
        /// 查询符合条件的数据记录
        /// </summary>
        public int Count(string where)
        {
            // The where text is appended after the keyword as given. Null or empty input counts
            // every row in the table.
            string strSql = "select count(1) from TBL_SYS_MENU ";
            if (where != null && where != "")
            {
                strSql += " where " + where;
            }
            // Any error from GetCount is turned into 0, which looks the same as an empty result.
            try
            {
                return MySqlHelper.GetCount(strSql);
            }
            catch
            {

                return 0;
            }
        }
        /// <summary>
        /// 条件查询菜单表中的数据（传自定义的where部分进行查询）
        /// </summary>
        public List<TBL_SYS_MENU_Model> QueryWhere(string strwhere)
        {
            // strwhere is placed directly after where, so the caller must supply a full condition.
            string strSql = "select * from TBL_SYS_MENU where " + strwhere;

            DataTable dt = MySqlHelper.QueryTable(strSql);
            // Returns null rather than an empty list when no row matches, so callers must check
            // for null before iterating.
            if (dt.Rows.Count > 0)
            {
                return this.DataTableToList(dt);
            }
            return null;
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        public bool DeleteRoleMenu(string IDList)
        {
            // Removes the role-to-menu links for the given menu IDs from TBL_SYS_ROLEMENU. It
            // parses its list exactly as Delete does. Nothing here runs the two deletes together,
            // so a caller removing menus calls both.
            var parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            string strSql = "delete from TBL_SYS_ROLEMENU where MENU_ID in (" + BuildIdInList(IDList, parameters) + ")";
            try
            {
                // As in Delete, an error and zero affected rows both give false.
                int i = MySqlHelper.ExecuteSql(strSql.ToString(), parameters.ToArray());
                if (i > 0)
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
        /// 条件查询菜单表中的数据（传自定义的where部分进行查询）
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Serialises the page DataTable from QueryPage with JsonHelper, so the JSON keys are
            // the table's column names.
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
        }
        /// <summary>
        /// 条件查询菜单表中的数据（传自定义的where部分进行查询）
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere,string order)
        {
            // Same as the overload above, but passes the order text through to the four-argument
            // QueryPage.
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere,order));
        }
         /// <summary>
        /// 条件查询菜单表中的数据（传自定义的where部分进行查询）
        /// </summary>
        public List<TBL_SYS_MENU_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // Maps the page into models through DataTableToList, so an empty page gives an empty
            // list rather than null.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }
         /// <summary>
        /// 条件查询菜单表中的数据（传自定义的where部分进行查询）
        /// </summary>
        public List<TBL_SYS_MENU_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 条件查询菜单表中的数据（传自定义的where部分进行查询）
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            // Paging is delegated to MySqlHelper.QueryPage with the table name fixed. How
            // PageIndex counts pages is defined there.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_MENU", strwhere);
        }
         /// <summary>
        /// 条件查询菜单表中的数据（传自定义的where部分进行查询）
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Passes the order text along to MySqlHelper.QueryPage as well.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_MENU", strwhere, order);
        }
        /// <summary>
        /// 查询
        /// </summary>
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            // totalRecord is filled through the out parameter of SqlPagerHelperOra.Select.
            int totalRecord = 0;
            SqlPagerHelperOra.Select(PageSize, PageIndex, out totalRecord, "TBL_SYS_MENU", "*", null,
                               null, null);
        }
        #endregion

        #region 自定义接口======================
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool flowAdd(TBL_SYS_MENU_Model model)
        {
            // Inserts a flow-style menu row with ID, title, the flow columns, FLOWTYPE,
            // AUTHORITYTYPE and ORG_ID. APP_ID and the MENU_* columns other than the title are not
            // written. No existence check is made, so a duplicate ID is left to the database.
            DBHelper dbHelper = new DBHelper();
            string sql = "INSERT INTO TBL_SYS_MENU (ID,MENU_TITLE,Address,Type,OpenMode,Width,Height,Params,Manager,Note,Code,UseMember,FLOWTYPE,AUTHORITYTYPE,ORG_ID) VALUES(@ID,@MENU_TITLE,@Address,@Type,@OpenMode,@Width,@Height,@Params,@Manager,@Note,@Code,@UseMember,@FLOWTYPE,@AUTHORITYTYPE,@ORG_ID)";
            var parameters = new MySql.Data.MySqlClient.MySqlParameter[] {
                    new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar, 50) { Value = model.ID},
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_TITLE", MySql.Data.MySqlClient.MySqlDbType.VarChar, 510) { Value = model.MENU_TITLE},
                    new MySql.Data.MySqlClient.MySqlParameter("@Address", MySql.Data.MySqlClient.MySqlDbType.VarChar, 200) { Value = model.Address},
                    new MySql.Data.MySqlClient.MySqlParameter("@Type", MySql.Data.MySqlClient.MySqlDbType.VarChar, 50) {Value=model.Type},
                    new MySql.Data.MySqlClient.MySqlParameter("@OpenMode", MySql.Data.MySqlClient.MySqlDbType.Int32) { Value = model.OpenMode },
                    new MySql.Data.MySqlClient.MySqlParameter("@Width", MySql.Data.MySqlClient.MySqlDbType.Int32) { Value = model.Width==null ? (object)DBNull.Value : model.Width},
                    new MySql.Data.MySqlClient.MySqlParameter("@Height", MySql.Data.MySqlClient.MySqlDbType.Int32) { Value = model.Height==null ? (object)DBNull.Value : model.Height},
                    new MySql.Data.MySqlClient.MySqlParameter("@Params", MySql.Data.MySqlClient.MySqlDbType.VarChar) { Value = model.Params == null ? (object)DBNull.Value :model.Params },
                    new MySql.Data.MySqlClient.MySqlParameter("@Manager", MySql.Data.MySqlClient.MySqlDbType.VarChar) { Value = model.Manager == null ? (object)DBNull.Value :model.Manager },
                    new MySql.Data.MySqlClient.MySqlParameter("@Note", MySql.Data.MySqlClient.MySqlDbType.VarChar) { Value = model.Note == null ? (object)DBNull.Value : model.Note },
                    new MySql.Data.MySqlClient.MySqlParameter("@Code", MySql.Data.MySqlClient.MySqlDbType.VarChar, 50) { Value = model.Code == null ? (object)DBNull.Value : model.Code },
                    new MySql.Data.MySqlClient.MySqlParameter("@UseMember", MySql.Data.MySqlClient.MySqlDbType.VarChar) { Value = model.UseMember == null ? (object)DBNull.Value : model.UseMember},
                    new MySql.Data.MySqlClient.MySqlParameter("@FLOWTYPE", MySql.Data.MySqlClient.MySqlDbType.Int32) { Value = model.FLOWTYPE==null ? (object)DBNull.Value : model.FLOWTYPE},
                    new MySql.Data.MySqlClient.MySqlParameter("@AUTHORITYTYPE", MySql.Data.MySqlClient.MySqlDbType.VarChar,2) { Value = model.AUTHORITYTYPE},
                    new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar) { Value = model.ORG_ID}

            };

            // Execute returns the affected row count. One or more means the insert succeeded.
            int i = dbHelper.Execute(sql, parameters);
            if (i > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Updates only the title and the flow columns for the given ID. FLOWTYPE, AUTHORITYTYPE,
        /// ORG_ID, APP_ID and the other MENU_* columns keep their stored values.
        /// </summary>
        public bool flowEdit(TBL_SYS_MENU_Model model)
        {
            DBHelper dbHelper = new DBHelper();
            string sql = "UPDATE TBL_SYS_MENU SET MENU_TITLE =@MENU_TITLE,Address=@Address,Type=@Type,OpenMode=@OpenMode,Width=@Width,Height=@Height,Params=@Params,Manager=@Manager,Note=@Note,Code=@Code,UseMember=@UseMember  where ID=@ID";
            var parameters = new MySql.Data.MySqlClient.MySqlParameter[] {
                    new MySql.Data.MySqlClient.MySqlParameter("@MENU_TITLE", MySql.Data.MySqlClient.MySqlDbType.VarChar, 510) {Value=model.MENU_TITLE},
                    new MySql.Data.MySqlClient.MySqlParameter("@Address", MySql.Data.MySqlClient.MySqlDbType.VarChar, 200) {Value=model.Address},
                    new MySql.Data.MySqlClient.MySqlParameter("@Type", MySql.Data.MySqlClient.MySqlDbType.VarChar, 50){Value=model.Type},
                    new MySql.Data.MySqlClient.MySqlParameter("@OpenMode", MySql.Data.MySqlClient.MySqlDbType.Int32){Value=model.OpenMode},
                    new MySql.Data.MySqlClient.MySqlParameter("@Width", MySql.Data.MySqlClient.MySqlDbType.Int32) { Value = model.Width==null ? (object)DBNull.Value : model.Width},
                    new MySql.Data.MySqlClient.MySqlParameter("@Height", MySql.Data.MySqlClient.MySqlDbType.Int32) { Value = model.Height==null ? (object)DBNull.Value : model.Height},
                    new MySql.Data.MySqlClient.MySqlParameter("@Params", MySql.Data.MySqlClient.MySqlDbType.VarChar) { Value = model.Params == null ? (object)DBNull.Value :model.Params },
                    new MySql.Data.MySqlClient.MySqlParameter("@Manager", MySql.Data.MySqlClient.MySqlDbType.VarChar) { Value = model.Manager == null ? (object)DBNull.Value :model.Manager },
                    new MySql.Data.MySqlClient.MySqlParameter("@Note", MySql.Data.MySqlClient.MySqlDbType.VarChar) { Value = model.Note == null ? (object)DBNull.Value : model.Note },
                    new MySql.Data.MySqlClient.MySqlParameter("@Code", MySql.Data.MySqlClient.MySqlDbType.VarChar, 50) { Value = model.Code == null ? (object)DBNull.Value : model.Code },
                    new MySql.Data.MySqlClient.MySqlParameter("@UseMember", MySql.Data.MySqlClient.MySqlDbType.VarChar) { Value = model.UseMember == null ? (object)DBNull.Value : model.UseMember},
                    new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar){Value=model.ID},
            };

            // Returns false when no row has the given ID.
            int i = dbHelper.Execute(sql, parameters);
            if (i > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the rows with FLOWTYPE 1 whose TYPE appears in the comma-separated type text.
        /// That text is turned into in-list contents by GetSqlInString.
        /// </summary>
        public List<TBL_SYS_MENU_Model> typegetmenu(string type)
        {
            DBHelper dbHelper = new DBHelper();
            // The twelve selected columns must stay in this order, because DataReaderToList reads
            // them by position 0 to 11.
            string sql = @"SELECT ID,MENU_TITLE,ADDRESS,TYPE,OPENMODE,WIDTH,Height,Params,Manager,Note,Code,UseMember
FROM TBL_SYS_MENU WHERE FLOWTYPE = 1 and Type IN(" + RoadFlow.Utility.Tools.GetSqlInString(type, true, ",") + ")";
            MySql.Data.MySqlClient.MySqlDataReader dr = dbHelper.GetDataReader(sql);
            List<TBL_SYS_MENU_Model> list = DataReaderToList(dr);
            // The reader is closed only after DataReaderToList has consumed every row.
            dr.Close();
            return list;
        }
        /// <summary>
        /// Reads each row by column position. Columns 0 to 4 (ID, title, address, type, open mode)
        /// are read without a null check, so a null in any of them makes GetString or GetInt32
        /// throw. Columns 5 to 11 are optional; for example, a row with a null WIDTH leaves Width
        /// unset. Properties outside this projection, such as APP_ID or FLOWTYPE, keep their
        /// defaults.
        /// </summary>
        private List<TBL_SYS_MENU_Model> DataReaderToList(MySql.Data.MySqlClient.MySqlDataReader dataReader)
        {
            List<TBL_SYS_MENU_Model> list = new List<TBL_SYS_MENU_Model>();
            TBL_SYS_MENU_Model model = null;
            // Each Read moves to the next row, and a new model is created per row, so list entries
            // never share an instance.
            while (dataReader.Read())
            {
                model = new TBL_SYS_MENU_Model();
                model.ID = dataReader.GetString(0);
                model.MENU_TITLE = dataReader.GetString(1);
                model.Address = dataReader.GetString(2);
                model.Type = dataReader.GetString(3);
                model.OpenMode = dataReader.GetInt32(4);
                if (!dataReader.IsDBNull(5)) model.Width = dataReader.GetInt32(5);
                if (!dataReader.IsDBNull(6)) model.Height = dataReader.GetInt32(6);
                if (!dataReader.IsDBNull(7)) model.Params = dataReader.GetString(7);
                if (!dataReader.IsDBNull(8)) model.Manager = dataReader.GetString(8);
                if (!dataReader.IsDBNull(9)) model.Note = dataReader.GetString(9);
                if (!dataReader.IsDBNull(10)) model.Code = dataReader.GetString(10);
                if (!dataReader.IsDBNull(11)) model.UseMember = dataReader.GetString(11);
                list.Add(model);
            }
            return list;
        }
        /// <summary>
        /// 得到一个对象实体（编码）
        /// </summary>
        public TBL_SYS_MENU_Model GetModelByCODE(string code)
        {
            // Uses the same projection and positional mapping as typegetmenu but without the
            // FLOWTYPE filter. The code parameter is declared as VarChar of length 50.
            DBHelper dbHelper = new DBHelper();
            string sql = "SELECT ID,MENU_TITLE,ADDRESS,TYPE,OPENMODE,WIDTH,Height,Params,Manager,Note,Code,UseMember FROM TBL_SYS_MENU WHERE Code=@Code";
            var parameters = new MySql.Data.MySqlClient.MySqlParameter[] { new MySql.Data.MySqlClient.MySqlParameter("@Code", MySql.Data.MySqlClient.MySqlDbType.VarChar, 50) { Value = code } };

            MySql.Data.MySqlClient.MySqlDataReader dr = dbHelper.GetDataReader(sql, parameters);
            List<TBL_SYS_MENU_Model> list = DataReaderToList(dr);
            dr.Close();
            // Several rows may share a code. Only the first one read is returned, and null is
            // returned when none matches.
            return list.Count > 0 ? list[0] : null;
        }




        #endregion
        #endregion IDAL
    }
}
