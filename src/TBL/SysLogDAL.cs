/*
 * Keeps records in TBL_SYS_LOG through MySqlHelper and turns result rows into TBL_SYS_LOG_Model
 * objects. GetModelByID fills a new model with the in-place DataRowToModel overload. The paging
 * methods fetch a page as a DataTable through QueryPage, then either pass it through
 * DataTableToList, which uses the model-creating overload, or serialize it with JsonHelper. Add,
 * Edit and Delete report success as a bool, and Count and the paging calls accept a
 * where-condition string. The class holds no fields.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using ZalbeNo.Common;
using System.Collections.Generic;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
	/// <summary>
	/// 数据访问类:SysLogDAL
	/// </summary>
	public class SysLogDAL:SysLogIDAL
	{
		public SysLogDAL()
		{}

		#region  BasicMethod

		/// <summary>
		/// 对象转实体
		/// </summary>
		private void DataRowToModel(TBL_SYS_LOG_Model model,DataRow dr)
		{
			// Only non-DBNull columns are copied, so properties for null columns keep the values
			// the model already had.
			if(!System.DBNull.Value.Equals(dr["ID"]))model.ID=dr["ID"].ToString();
			if(!System.DBNull.Value.Equals(dr["APP_ID"]))model.APP_ID=dr["APP_ID"].ToString();
			if(!System.DBNull.Value.Equals(dr["LOG_TYPE"]))model.LOG_TYPE=dr["LOG_TYPE"].ToString();
			if(!System.DBNull.Value.Equals(dr["USERS_INFO"]))model.USERS_INFO=dr["USERS_INFO"].ToString();
			if(!System.DBNull.Value.Equals(dr["USERS_INFO"]))model.USERS_INFO=dr["USERS_INFO"].ToString();
			if(!System.DBNull.Value.Equals(dr["LOG_IP"]))model.LOG_IP=dr["LOG_IP"].ToString();
			if(!System.DBNull.Value.Equals(dr["LOG_HOST"]))model.LOG_HOST=dr["LOG_HOST"].ToString();
			// LOG_TIME goes through its string form and back, so both the ToString and the
			// Convert.ToDateTime step use the current culture's date format.
			if(!System.DBNull.Value.Equals(dr["LOG_TIME"]))model.LOG_TIME=Convert.ToDateTime(dr["LOG_TIME"].ToString());
			if(!System.DBNull.Value.Equals(dr["OPT_MOD"]))model.OPT_MOD=dr["OPT_MOD"].ToString();
			if(!System.DBNull.Value.Equals(dr["OPT_MODCN"]))model.OPT_MODCN=dr["OPT_MODCN"].ToString();
		}


		/// <summary>
		/// 实体对象返回
		/// </summary>
		private TBL_SYS_LOG_Model DataRowToModel(DataRow dr)
		{
			// This overload creates its own model, which gives each row handled by DataTableToList
			// a separate instance.
			TBL_SYS_LOG_Model model = new TBL_SYS_LOG_Model();
			if(!System.DBNull.Value.Equals(dr["ID"])) model.ID=dr["ID"].ToString();
			if(!System.DBNull.Value.Equals(dr["APP_ID"])) model.APP_ID=dr["APP_ID"].ToString();
			if(!System.DBNull.Value.Equals(dr["LOG_TYPE"])) model.LOG_TYPE=dr["LOG_TYPE"].ToString();
			if(!System.DBNull.Value.Equals(dr["USERS_INFO"])) model.USERS_INFO=dr["USERS_INFO"].ToString();
			if(!System.DBNull.Value.Equals(dr["USERS_INFO"])) model.USERS_INFO=dr["USERS_INFO"].ToString();
			if(!System.DBNull.Value.Equals(dr["LOG_IP"])) model.LOG_IP=dr["LOG_IP"].ToString();
			if(!System.DBNull.Value.Equals(dr["LOG_HOST"])) model.LOG_HOST=dr["LOG_HOST"].ToString();
			if(!System.DBNull.Value.Equals(dr["LOG_TIME"])) model.LOG_TIME=Convert.ToDateTime(dr["LOG_TIME"].ToString());
			if(!System.DBNull.Value.Equals(dr["OPT_MOD"])) model.OPT_MOD=dr["OPT_MOD"].ToString();
			if(!System.DBNull.Value.Equals(dr["OPT_MODCN"])) model.OPT_MODCN=dr["OPT_MODCN"].ToString();
			return model;
		}

	
		/// <summary>
		/// 返回泛型集合对象
		/// </summary>
		private List<TBL_SYS_LOG_Model> DataTableToList(DataTable dt)
		{
			List<TBL_SYS_LOG_Model> blist = new List<TBL_SYS_LOG_Model>();
			// An empty table yields an empty list, never null.
			if(dt.Rows.Count>0)
			{
				foreach (DataRow dr in dt.Rows)
				{
					blist.Add(DataRowToModel(dr));
				}
			}
			return blist;
		}	

		/// <summary>
		/// 根据ID查询
		/// </summary>
		/// <param name="ID">ID</param>
		/// <returns>实体</returns>
		public TBL_SYS_LOG_Model GetModelByID(string ID)
		{
			TBL_SYS_LOG_Model model=null;
			string str="select * from TBL_SYS_LOG where ID=@ID";
			// The parameter's type comes from the ID value itself, with no fixed type or length.
			MySqlParameter[] parameters = {
				new MySqlParameter("@ID", ID)
			};
			DataTable dt=MySqlHelper.QueryTable(str,parameters);
			// Only the first row is used; when none match, null is returned.
			if(dt.Rows.Count>0)
			{
				model=new TBL_SYS_LOG_Model();
				DataRowToModel(model,dt.Rows[0]);
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 插入一条数据
		/// </summary>
		/// <param name="model">实体</param>
		/// <returns>true成功/false失败</returns>
		public bool Add(TBL_SYS_LOG_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into TBL_SYS_LOG (");
			// ID is not inserted, and LOG_TIME is written from the model's value rather than from
			// a database clock.
			strSql.Append("APP_ID,LOG_TYPE,USERS_INFO,LOG_IP,LOG_HOST,LOG_TIME,OPT_MOD,OPT_MODCN)");
			strSql.Append("values");
			strSql.Append("(@APP_ID,@LOG_TYPE,@USERS_INFO,@LOG_IP,@LOG_HOST,@LOG_TIME,@OPT_MOD,@OPT_MODCN)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@APP_ID", model.APP_ID),
					new MySqlParameter("@LOG_TYPE", model.LOG_TYPE),
					new MySqlParameter("@USERS_INFO", model.USERS_INFO),
					new MySqlParameter("@LOG_IP", model.LOG_IP),
					new MySqlParameter("@LOG_HOST", model.LOG_HOST),
					new MySqlParameter("@LOG_TIME", model.LOG_TIME),
					new MySqlParameter("@OPT_MOD", model.OPT_MOD),
					new MySqlParameter("@OPT_MODCN", model.OPT_MODCN)};

			// At least one affected row means success; exceptions from ExecuteSql are not caught
			// and reach the caller.
			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
		/// <param name="IDList">主键ID</param>
		/// <returns>true成功/false失败</returns>
		public bool Delete(string IDList )
		{
			// The list is split on quote, comma, quote, so "a','b" gives ["a","b"]; a null list
			// becomes one empty ID.
			string[] ids=(IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
			string[] names=new string[ids.Length];
			MySqlParameter[] parameters=new MySqlParameter[ids.Length];
			for (int i = 0; i < ids.Length; i++)
			{
				// One numbered parameter per ID, so two IDs give in(@ID0,@ID1) with no ID text in
				// the SQL.
				names[i]="@ID"+i;
				parameters[i]=new MySqlParameter(names[i], ids[i]);
			}
			string str="delete from TBL_SYS_LOG where ID in("+string.Join(",",names)+")";
			// True only means no exception was thrown, even when nothing was removed; any
			// exception becomes false.
			try
			{
				MySqlHelper.ExecuteSql(str,parameters);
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
		/// <param name="model">实体</param>
		/// <returns>true成功/false失败</returns>
		public bool Edit(TBL_SYS_LOG_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TBL_SYS_LOG set ");
			strSql.Append("APP_ID=@APP_ID,");
			strSql.Append("LOG_TYPE=@LOG_TYPE,");
			strSql.Append("USERS_INFO=@USERS_INFO,");
			strSql.Append("LOG_IP=@LOG_IP,");
			strSql.Append("LOG_HOST=@LOG_HOST,");
			strSql.Append("LOG_TIME=@LOG_TIME,");
			strSql.Append("OPT_MOD=@OPT_MOD,");
			strSql.Append("OPT_MODCN=@OPT_MODCN ");
			strSql.Append(" where ID=@ID" );
			// Every column except ID is overwritten from the model; an ID with no matching row
			// affects nothing and gives false.
			MySqlParameter[] parameters = {
					new MySqlParameter("@APP_ID", model.APP_ID),
					new MySqlParameter("@LOG_TYPE", model.LOG_TYPE),
					new MySqlParameter("@USERS_INFO", model.USERS_INFO),
					new MySqlParameter("@LOG_IP", model.LOG_IP),
					new MySqlParameter("@LOG_HOST", model.LOG_HOST),
					new MySqlParameter("@LOG_TIME", model.LOG_TIME),
					new MySqlParameter("@OPT_MOD", model.OPT_MOD),
					new MySqlParameter("@OPT_MODCN", model.OPT_MODCN),
					new MySqlParameter("@ID", model.ID)};

			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
		/// 计算总记录条数
		/// </summary>
		public int Count(string strwhere)
		{
			// strwhere is appended verbatim after " where ", so it must be a complete SQL
			// condition; null or empty counts the whole table.
			string str="select count(1) from TBL_SYS_LOG ";
            if (strwhere != null && strwhere!="")
            {
                str += " where " + strwhere;
            }
            // Any exception from GetCount, including one caused by a malformed condition, is
            // reported as a count of 0.
            try
            {
                return MySqlHelper.GetCount(str);
            }
            catch
            {
                return 0;
            }
		}		
		
		/// <summary>
		/// 返回JSON格式分页集合
		/// </summary>	
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
           // The page DataTable is handed straight to JsonHelper, so this path does no model
           // mapping.
           return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
        }

        /// <summary>
        /// 返回JSON格式分页集合
        /// </summary>	
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere, order));
        }

		/// <summary>
		/// 返回泛型集合对象
		/// </summary>		
        public List<TBL_SYS_LOG_Model> QueryList(int PageIndex, int PageSize, string strwhere)
		{
            // Each row of the page becomes a new model through DataTableToList.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
		}

        /// <summary>
        /// 返回泛型集合对象
        /// </summary>		
        public List<TBL_SYS_LOG_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// SQL分页查询
        /// </summary>	
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            // The page numbering and the use of strwhere are left to MySqlHelper.QueryPage; this
            // class only supplies the table name.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_LOG", strwhere);
        }

        /// <summary>
        /// SQL分页查询
        /// </summary>	
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // The order string is passed on together with strwhere; the overloads without it leave
            // row order to MySqlHelper.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_LOG", strwhere, order);
        }

        /// <summary>
        /// 存储过程分页查询
        /// </summary>	
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int Totals = 0;
            SqlPagerHelperOra.Select(PageSize,PageIndex,out Totals,
                "TBL_SYS_LOG",
                "*",
                null, null, null);
        }
		#endregion  BasicMethod
	}
}
