/*
 * Reads and writes rows of the TBL_SYS_PERM table through MySqlHelper and maps them to
 * TBL_SYS_PERM_Model objects. Single-row lookups, Add, Edit and Delete bind their values as
 * MySqlParameter objects. Count and the paging methods take a raw condition string instead. Paged
 * results come from QueryPage and are then either serialized by JsonHelper or turned into a model
 * list by DataTableToList. The class is declared without an access modifier, so it is internal to
 * its assembly.
 */
using System;
using System.Data;
using System.Text;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
using ZalbeNo.Common;
using System.Collections.Generic;
using ZalbeNo.IDAL.TBL;
using MySql.Data.MySqlClient;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
    /// <summary> 
    /// 功能点线SysPerm数据访问实现类
    /// </summary>
    class SysPermDAL: SysPermIDAL
	{
		#region DataRow转换模型
		/// <summary>
		/// 从DataRow转换成TBL_SYS_PERM_Model实体
		/// </summary>
		/// <param name="model">要转换的实体</param>
		/// <param name="dr">DataRow</param>
		private void DataRowToModel(TBL_SYS_PERM_Model model, DataRow dr)
		{
			// A NULL column leaves the matching property untouched, and each non-null value is
			// stored as its string form. All five columns must be present in the row, or the
			// indexer throws.
			if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
			if (!DBNull.Value.Equals(dr["APP_ID"])) model.APP_ID = dr["APP_ID"].ToString();
			if (!DBNull.Value.Equals(dr["PERM_NAME"])) model.PERM_NAME = dr["PERM_NAME"].ToString();
			if (!DBNull.Value.Equals(dr["PERM_VALUE"])) model.PERM_VALUE = dr["PERM_VALUE"].ToString();
			if (!DBNull.Value.Equals(dr["PERM_DES"])) model.PERM_DES = dr["PERM_DES"].ToString();
		}
		/// <summary>
		/// 从DataRow转换成TBL_SYS_PERM_Model实体
		/// </summary>
		/// <param name="dr">DataRow</param>
		private TBL_SYS_PERM_Model DataRowToModel(DataRow dr)
		{
			// Builds a new model for each row, which is the form DataTableToList relies on.
			TBL_SYS_PERM_Model model = new TBL_SYS_PERM_Model();

			if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
			if (!DBNull.Value.Equals(dr["APP_ID"])) model.APP_ID = dr["APP_ID"].ToString();
			if (!DBNull.Value.Equals(dr["PERM_NAME"])) model.PERM_NAME = dr["PERM_NAME"].ToString();
			if (!DBNull.Value.Equals(dr["PERM_VALUE"])) model.PERM_VALUE = dr["PERM_VALUE"].ToString();
			if (!DBNull.Value.Equals(dr["PERM_DES"])) model.PERM_DES = dr["PERM_DES"].ToString();


			return model;
		}
		/// <summary>
		/// 从DataTable转换成List实体List
		/// </summary>
		/// <param name="dt">DataTable</param>
		private List<TBL_SYS_PERM_Model> DataTableToList(DataTable dt)
		{
			List<TBL_SYS_PERM_Model> modelList = new List<TBL_SYS_PERM_Model>();
			// An empty table gives an empty list rather than null.
			if (dt.Rows.Count > 0)
			{
				foreach (DataRow dr in dt.Rows)
				{
					modelList.Add(DataRowToModel(dr));
				}
			}
			return modelList;
		}
		#endregion
        #region   执行简单SQL语句
        /// <summary>
        /// 根据功能登录实体
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public TBL_SYS_PERM_Model GetModelByID(string Id)
        {
            TBL_SYS_PERM_Model model = null;
            // Looks up by ID with a VarChar parameter of size 36 and maps only the first row.
            // Returns null when nothing matches.
            string sql = "select * from TBL_SYS_PERM where ID=@ID";
            MySqlParameter[] parameters = new MySqlParameter[]{
                    new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = Id;
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_PERM_Model();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据功能登录实体
        /// </summary>
        /// <param name="AppId"></param>
        /// <returns></returns>
        public TBL_SYS_PERM_Model GetModelByAppId(string AppId)
        {
            TBL_SYS_PERM_Model model = null;
            // The query does not restrict APP_ID matches to one row, so when several permissions
            // share an app ID only the first row returned is mapped. Returns null when none match.
            string sql = "select * from TBL_SYS_PERM where APP_ID=@APP_ID";
            MySqlParameter[] parameters = new MySqlParameter[]{
                    new MySqlParameter("@APP_ID", MySqlDbType.VarChar,50)};
            parameters[0].Value = AppId;
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_PERM_Model();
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
		public bool Add(TBL_SYS_PERM_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			// Unlike the organization insert, this one writes ID from the model, so the caller has
			// to set model.ID before calling.
			strSql.Append("insert into TBL_SYS_PERM (APP_ID,PERM_NAME,PERM_VALUE,PERM_DES,ID)");
			strSql.Append("values");
			strSql.Append("(@APP_ID,@PERM_NAME,@PERM_VALUE,@PERM_DES,@ID)");

			// Parameters use the name/value constructor, so the driver infers each type from its
			// value. They are bound by name, so their order does not need to match the column
			// list.
			MySqlParameter[] parameters = new MySqlParameter[]{
					new MySqlParameter("@APP_ID",model.APP_ID),
					new MySqlParameter("@PERM_NAME",model.PERM_NAME),
					new MySqlParameter("@PERM_VALUE",model.PERM_VALUE),
					new MySqlParameter("@PERM_DES",model.PERM_DES),
                    new MySqlParameter("@ID",model.ID)};
            int ret = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // True only when ExecuteSql reports at least one affected row.
            if (ret > 0)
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
		public bool Edit(TBL_SYS_PERM_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			// Updates the four non-key columns of the row whose ID equals model.ID. If no row
			// matches, nothing is affected and the method returns false.
			strSql.Append("update TBL_SYS_PERM set ");
			strSql.Append("APP_ID=@APP_ID,");
			strSql.Append("PERM_NAME=@PERM_NAME,");
			strSql.Append("PERM_VALUE=@PERM_VALUE,");
			strSql.Append("PERM_DES=@PERM_DES ");
		    strSql.Append(" where ID=@ID");
			MySqlParameter[] parameters = new MySqlParameter[]{
					new MySqlParameter("@APP_ID",model.APP_ID),
					new MySqlParameter("@PERM_NAME",model.PERM_NAME),
					new MySqlParameter("@PERM_VALUE",model.PERM_VALUE),
					new MySqlParameter("@PERM_DES",model.PERM_DES),
					new MySqlParameter("@ID",model.ID)};
            int ret = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            if (ret > 0)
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
		public bool Delete(string IDList)
		{
			// IDList holds IDs separated by the three characters ','. A null list is treated as
			// empty and still produces one empty-string ID. Example: "p1','p2" gives IDs p1 and
			// p2, bound as @ID0 and @ID1.
			string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
			string[] names = new string[ids.Length];
			MySqlParameter[] parameters = new MySqlParameter[ids.Length];
			for (int i = 0; i < ids.Length; i++)
			{
				names[i] = "@ID" + i;
				parameters[i] = new MySqlParameter(names[i], ids[i]);
			}
			// Only the generated names enter the SQL text. For the example above this gives delete
			// from TBL_SYS_PERM where ID in(@ID0,@ID1).
			string sql="delete from TBL_SYS_PERM where ID in(" + string.Join(",", names) + ")";
            try
            {
                int ret = MySqlHelper.ExecuteSql(sql, parameters);
                // Unlike the organization delete, this returns false when no row was removed, as
                // well as when ExecuteSql throws.
                if (ret > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
		}
        #endregion

		#region   查询实体对象
		/// <summary>
		/// 查询数据条数
		/// </summary>        
		/// <param name="where">查询条件</param>
		public int Count(string where)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from TBL_SYS_PERM ");
            // The condition is appended after WHERE exactly as given and must be valid SQL without
            // the keyword. Null or empty counts every row.
            if (where != null && where != "")
			{
				strSql.Append(" where " + where);
			}
			try
            {
                return MySqlHelper.GetCount(strSql.ToString());
			}
			catch
			{
				// Errors are reported as 0, the same value an empty table gives.
				return 0;
			}
		}
		#endregion

        #region SQL查询

        /// <summary>
        /// 分页获取数据列表JSON
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns>JSON</returns>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Serializes the page that QueryPage returns. The overload with order differs only by
            // passing the sort on.
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
        }
        /// <summary>
        /// 分页获取数据列表JSON
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序条件</param>
        /// <returns>JSON</returns>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns>List实体List</returns>
        public List<TBL_SYS_PERM_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // Maps each row of the page through DataTableToList, so an empty page becomes an empty
            // list.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序条件</param>
        /// <returns>List实体List</returns>
        public List<TBL_SYS_PERM_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            // Paging is handled inside MySqlHelper.QueryPage. This method only names the table and
            // forwards the condition.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_PERM", strwhere);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序条件</param>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_PERM", strwhere, order);
        }

        /// <summary>
        /// 调用分页存储过程
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序条件</param>
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int total = 0;
            SqlPagerHelperOra.Select(PageSize, PageIndex, out total, "TBL_SYS_PERM", "*", null, null, null);
        }

        #endregion
    }
}
