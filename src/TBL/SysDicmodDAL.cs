/*
 * Reads and writes the TBL_SYS_DICMOD table over MySQL, mapping each row's MOD_CODE and MOD_NAME
 * columns onto TBL_SYS_DICMOD_Model. Single-row lookup, insert, update and batch delete bind
 * values as MySqlParameters and run through MySqlHelper, while Count and the paged reads take a
 * where-clause string from the caller. Paged reads all go through QueryPage, whose DataTable is
 * then either serialized to JSON or turned into models by DataTableToList and DataRowToModel. The
 * class keeps no fields, so its methods can be called in any order.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Text;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using ZalbeNo.Model.TBL;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
	/// <summary>
	/// 数据访问类:TBL_SYS_DICMOD
	/// </summary>
	public class SysDicmodDAL:SysDicmodIDAL
	{        
		private void DataRowToModel(TBL_SYS_DICMOD_Model model, DataRow dr)
		{
			// A DBNull column is skipped, so the model keeps whatever value that property already
			// held.
			if(!DBNull.Value.Equals(dr["MOD_CODE"]))model.MOD_CODE=dr["MOD_CODE"].ToString();
			if(!DBNull.Value.Equals(dr["MOD_NAME"]))model.MOD_NAME=dr["MOD_NAME"].ToString();
		}

		private TBL_SYS_DICMOD_Model DataRowToModel(DataRow dr)
		{
			TBL_SYS_DICMOD_Model model = new TBL_SYS_DICMOD_Model();
			if (!DBNull.Value.Equals(dr["MOD_CODE"]))model.MOD_CODE=dr["MOD_CODE"].ToString();
			if (!DBNull.Value.Equals(dr["MOD_NAME"]))model.MOD_NAME=dr["MOD_NAME"].ToString();
			return model;
		}
		private List<TBL_SYS_DICMOD_Model> DataTableToList(DataTable dt)
		{
			List<TBL_SYS_DICMOD_Model> modelList = new List<TBL_SYS_DICMOD_Model>();
			// An empty table skips the loop and yields an empty list, never null.
			if (dt.Rows.Count > 0)
			{
				foreach(DataRow dr in dt.Rows)
				{
					modelList.Add(DataRowToModel(dr));
				}
			}
			return modelList;
		}
		
		/// <summary>
		/// 获取记录数
		/// </summary>
		public int Count(string strwhere)
		{

			string sql = "select count(1) from TBL_SYS_DICMOD ";
			// Both null and "" mean no filter, so every row is counted.
			if (strwhere != null && strwhere != "")
			{
				sql += " where " + strwhere;
			}
			try
			{
                var count = MySqlHelper.GetCount(sql);
                return count;
			}
			catch
			{
				// Any failure returns 0, the same result as an empty table.
				return 0;
			}

		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TBL_SYS_DICMOD_Model GetModelByID(string MOD_CODE)
		{

			TBL_SYS_DICMOD_Model model = null;

            string sql = "select * from TBL_SYS_DICMOD where MOD_CODE=@MOD_CODE";
            MySqlParameter[] parameters = { 
					new MySqlParameter("@MOD_CODE", MySqlDbType.VarChar,36){ Value = MOD_CODE}
			};

            DataTable DBTABLE = MySqlHelper.QueryTable(sql, parameters);

			// Only the first matching row is mapped; no match returns null rather than an empty
			// model.
			if(DBTABLE.Rows.Count>0)
			{
                model = new TBL_SYS_DICMOD_Model();
                DataRowToModel(model, DBTABLE.Rows[0]);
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
		public bool Add(TBL_SYS_DICMOD_Model model)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TBL_SYS_DICMOD (");
            strSql.Append("MOD_CODE,MOD_NAME)");
            strSql.Append("values");
            strSql.Append("(");
            strSql.Append("@MOD_CODE,@MOD_NAME)");

            MySqlParameter[] parameters = {
					new MySqlParameter("@MOD_CODE", MySqlDbType.VarChar,50),
					new MySqlParameter("@MOD_NAME", MySqlDbType.VarChar,50)};

			parameters[0].Value = model.MOD_CODE;
			parameters[1].Value = model.MOD_NAME;

            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // True only when the insert reports at least one affected row.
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
		public bool Delete(string IDList )
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from TBL_SYS_DICMOD ");

            // The list is split on the three-character separator quote-comma-quote, so "a','b"
            // becomes two codes, a and b. Null or "" yields one empty-string code.
            string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            MySqlParameter[] parameters = new MySqlParameter[ids.Length];
            strSql.Append(" where MOD_CODE in(");
            for (int i = 0; i < ids.Length; i++)
            {
                if (i > 0)
                {
                    strSql.Append(",");
                }
                // Each code gets its own placeholder, @ID0, @ID1 and so on, so three codes build
                // "in(@ID0,@ID1,@ID2)".
                strSql.Append("@ID" + i);
                parameters[i] = new MySqlParameter("@ID" + i, ids[i]);
            }
            strSql.Append(")  ");

			try
			{
                MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
				// True means only that no exception was thrown, even when no row matched; any
				// exception becomes false.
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
		public bool Edit(TBL_SYS_DICMOD_Model model)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_DICMOD set ");
            // Only MOD_NAME is changed; MOD_CODE serves as the key that picks the row.
            strSql.Append("MOD_NAME=@MOD_NAME ");
            strSql.Append(" where MOD_CODE=@MOD_CODE");

            MySqlParameter[] parameters = {
					new MySqlParameter("@MOD_NAME", model.MOD_NAME),
					new MySqlParameter("@MOD_CODE", model.MOD_CODE)};


            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
			// False when no row has that MOD_CODE.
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
		/// 分页获取数据列表json格式
		/// </summary>
		public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
		{
			// Same rows as QueryPage, serialized to a JSON string by JsonHelper.
			return JsonHelper.ToJson(QueryPage(PageIndex,PageSize,strwhere));
		}

		public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
		{
			return JsonHelper.ToJson(QueryPage(PageIndex,PageSize,strwhere,order));
		}
		/// <summary>
		/// 分页获取数据列表list格式
		/// </summary>
		public List<TBL_SYS_DICMOD_Model> QueryList(int PageIndex, int PageSize, string strwhere)
		{
			// Same page as QueryPage, converted to models, with DBNull columns left unset.
			return DataTableToList(QueryPage(PageIndex,PageSize,strwhere));
		}
		public List<TBL_SYS_DICMOD_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
		{
			return DataTableToList(QueryPage(PageIndex,PageSize,strwhere,order));
		}
		public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
		{
            // The table name is fixed here; page numbering and how strwhere is applied are decided
            // inside MySqlHelper.QueryPage.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_DICMOD", strwhere);
		}
		public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
		{
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_DICMOD", strwhere, order);
		}

		/// <summary>
		/// 带参数的查询方式
		/// </summary>
		public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
		{
			int RecordCount = 0;
			SqlPagerHelperOra.Select(PageSize, PageIndex, out RecordCount, "TBL_SYS_DICMOD", "*", null, null, null);

		}
		
	}
}
