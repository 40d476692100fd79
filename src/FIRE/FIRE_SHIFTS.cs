/*
 * Reads and writes shift rows in the FIRE_SHIFTS MySQL table and maps them to and from
 * ZalbeNo.Model.FIRE.FIRE_SHIFTS objects. The basic methods build parameterized SQL, run it
 * through MySqlHelper, and turn the affected-row count into a bool. DataRowToModel is the single
 * row-to-model mapper used by GetModel, DataTableToList, GetModelByRfid and GetNextModelByRfid.
 * The get...Sql methods do not execute anything: each returns a CommonSql holding the statement
 * text and its parameters for the caller to run. The extension queries append caller-supplied
 * where or order text as written and pass single values through SqlText before quoting them. The
 * class has no fields, so calls share no state and can come in any order.
 */
using System;
using System.Data;
using System.Text;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.Common;
using System.Collections.Generic;
using ZalbeNo.Model.OA;

namespace ZalbeNo.OracleDAL.FIRE
{
	/// <summary>
	/// 数据访问类:FIRE_SHIFTS
	/// </summary>
	public class FIRE_SHIFTS:IFIRE_SHIFTS
	{
		/// <summary>
		/// Holds no state; each method builds its own SQL text and parameter array for every call.
		/// </summary>
		public FIRE_SHIFTS()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// count(1) always yields one row, and MySqlHelper.Exists turns that count into the
			// bool for the given ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_SHIFTS");
			strSql.Append(" where ID=@ID ");
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", ID)			};
			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE.FIRE_SHIFTS model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_SHIFTS(");
			// These 26 column names line up one for one with the placeholders in the values list.
			// MySqlParameter binds by name, so the parameter array below may list them in any
			// order, but each name must appear both here and in the array.
			strSql.Append("ID,T_ID,T_NAME,O_ID,O_NAME,TO_DATE,TO_TIME,T_FPR,O_FPR,TO_STATE,TO_WORK,ADDR,LON,LAT,ORG_ID,SENTRY,SENTRYID,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,O_UID,T_DATE,O_DATE,DUTY_DATE,TO_PHOTO)");
			strSql.Append(" values (");
			strSql.Append("@ID,@T_ID,@T_NAME,@O_ID,@O_NAME,@TO_DATE,@TO_TIME,@T_FPR,@O_FPR,@TO_STATE,@TO_WORK,@ADDR,@LON,@LAT,@ORG_ID,@SENTRY,@SENTRYID,@EXTENDCODE3,@EXTENDCODE4,@EXTENDCODE5,@EXTENDCODE6,@O_UID,@T_DATE,@O_DATE,@DUTY_DATE,@TO_PHOTO)");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                    new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID),
                    new MySql.Data.MySqlClient.MySqlParameter("@T_ID", model.T_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@T_NAME", model.T_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@O_ID", model.O_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@O_NAME", model.O_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_DATE", model.TO_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_TIME", model.TO_TIME),
					new MySql.Data.MySqlClient.MySqlParameter("@T_FPR", model.T_FPR),
					new MySql.Data.MySqlClient.MySqlParameter("@O_FPR", model.O_FPR),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_STATE", model.TO_STATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_WORK", model.TO_WORK),
					new MySql.Data.MySqlClient.MySqlParameter("@ADDR", model.ADDR),
					new MySql.Data.MySqlClient.MySqlParameter("@LON", model.LON),
					new MySql.Data.MySqlClient.MySqlParameter("@LAT", model.LAT),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@SENTRY", model.SENTRY),
					new MySql.Data.MySqlClient.MySqlParameter("@SENTRYID", model.SENTRYID),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE4", model.EXTENDCODE4),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE5", model.EXTENDCODE5),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE6", model.EXTENDCODE6),
					new MySql.Data.MySqlClient.MySqlParameter("@O_UID", model.O_UID),
					new MySql.Data.MySqlClient.MySqlParameter("@T_DATE", model.T_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@O_DATE", model.O_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@DUTY_DATE", model.DUTY_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_PHOTO", model.TO_PHOTO)};

           
				// True only when the insert reports at least one affected row; a zero count comes
				// back as false rather than as an exception from this method.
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
		/// 更新一条数据
		/// </summary>
		public bool Update(ZalbeNo.Model.FIRE.FIRE_SHIFTS model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except ID is overwritten. A model with properties left unset therefore
			// writes those unset values over the stored ones, so load the full row with GetModel
			// before changing a few fields.
			strSql.Append("update FIRE_SHIFTS set ");
			strSql.Append("T_ID=@T_ID,");
			strSql.Append("T_NAME=@T_NAME,");
			strSql.Append("O_ID=@O_ID,");
			strSql.Append("O_NAME=@O_NAME,");
			strSql.Append("TO_DATE=@TO_DATE,");
			strSql.Append("TO_TIME=@TO_TIME,");
			strSql.Append("T_FPR=@T_FPR,");
			strSql.Append("O_FPR=@O_FPR,");
			strSql.Append("TO_STATE=@TO_STATE,");
			strSql.Append("TO_WORK=@TO_WORK,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("LON=@LON,");
			strSql.Append("LAT=@LAT,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("SENTRY=@SENTRY,");
			strSql.Append("SENTRYID=@SENTRYID,");
			strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
			strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
			strSql.Append("EXTENDCODE5=@EXTENDCODE5,");
			strSql.Append("EXTENDCODE6=@EXTENDCODE6,");
			strSql.Append("O_UID=@O_UID,");
			strSql.Append("T_DATE=@T_DATE,");
			strSql.Append("O_DATE=@O_DATE,");
			strSql.Append("DUTY_DATE=@DUTY_DATE,");
			strSql.Append("TO_PHOTO=@TO_PHOTO");
			strSql.Append(" where ID=@ID ");
			// @ID comes last here but is bound by name to the WHERE clause, not by position.
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@T_ID", model.T_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@T_NAME", model.T_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@O_ID", model.O_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@O_NAME", model.O_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_DATE", model.TO_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_TIME", model.TO_TIME),
					new MySql.Data.MySqlClient.MySqlParameter("@T_FPR", model.T_FPR),
					new MySql.Data.MySqlClient.MySqlParameter("@O_FPR", model.O_FPR),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_STATE", model.TO_STATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_WORK", model.TO_WORK),
					new MySql.Data.MySqlClient.MySqlParameter("@ADDR", model.ADDR),
					new MySql.Data.MySqlClient.MySqlParameter("@LON", model.LON),
					new MySql.Data.MySqlClient.MySqlParameter("@LAT", model.LAT),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@SENTRY", model.SENTRY),
					new MySql.Data.MySqlClient.MySqlParameter("@SENTRYID", model.SENTRYID),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE4", model.EXTENDCODE4),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE5", model.EXTENDCODE5),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE6", model.EXTENDCODE6),
					new MySql.Data.MySqlClient.MySqlParameter("@O_UID", model.O_UID),
					new MySql.Data.MySqlClient.MySqlParameter("@T_DATE", model.T_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@O_DATE", model.O_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@DUTY_DATE", model.DUTY_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_PHOTO", model.TO_PHOTO),
					new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID)};
			// False when no row has this ID, since then zero rows are affected.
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_SHIFTS ");
			strSql.Append(" where ID=@ID ");
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", ID)			};
			// Same rows-to-bool rule as Add: deleting a missing ID returns false.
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
		public bool DeleteList(string IDlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_SHIFTS ");
			MySql.Data.MySqlClient.MySqlParameter[] parameters;
			strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
			// True when at least one listed ID matched; IDs that don't exist are ignored without
			// error.
			int rows=MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
		public ZalbeNo.Model.FIRE.FIRE_SHIFTS GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,T_ID,T_NAME,O_ID,O_NAME,TO_DATE,TO_TIME,T_FPR,O_FPR,TO_STATE,TO_WORK,ADDR,LON,LAT,ORG_ID,SENTRY,SENTRYID,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,O_UID,T_DATE,O_DATE,DUTY_DATE,TO_PHOTO from FIRE_SHIFTS ");
			strSql.Append(" where ID=@ID ");
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", ID)			};
			ZalbeNo.Model.FIRE.FIRE_SHIFTS model=new ZalbeNo.Model.FIRE.FIRE_SHIFTS();
			// Query returns a DataSet, and only its first table is read.
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// No matching row gives null. If several rows shared the ID, only the first is mapped.
			if(ds.Tables[0].Rows.Count>0)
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
		public ZalbeNo.Model.FIRE.FIRE_SHIFTS DataRowToModel(DataRow row)
		{
			// A null row produces an empty model rather than null, so callers of DataRowToModel
			// never get null back from it.
			ZalbeNo.Model.FIRE.FIRE_SHIFTS model=new ZalbeNo.Model.FIRE.FIRE_SHIFTS();
			if (row != null)
			{
				// Indexing a DataRow by name throws when the column is missing, so the row's table
				// must carry all 26 columns read below. A database NULL arrives as DBNull, whose
				// ToString() is "", so NULL text columns end up as empty strings in the model.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
                if (row["T_ID"] != null)
                {
                    model.T_ID = row["T_ID"].ToString();
                }
				if(row["T_NAME"]!=null)
				{
					model.T_NAME=row["T_NAME"].ToString();
				}
				if(row["O_ID"]!=null)
				{
					model.O_ID=row["O_ID"].ToString();
				}
				if(row["O_NAME"]!=null)
				{
					model.O_NAME=row["O_NAME"].ToString();
				}
				// The empty-string test skips DBNull, which leaves TO_DATE at the model's default.
				// DateTime.Parse uses the current culture, and it reads the text that DataRow's
				// ToString produced under that same culture.
				if(row["TO_DATE"]!=null && row["TO_DATE"].ToString()!="")
				{
					model.TO_DATE=DateTime.Parse(row["TO_DATE"].ToString());
				}
				if(row["TO_TIME"]!=null)
				{
					model.TO_TIME=row["TO_TIME"].ToString();
				}
				if(row["T_FPR"]!=null)
				{
					model.T_FPR=row["T_FPR"].ToString();
				}
				if(row["O_FPR"]!=null)
				{
					model.O_FPR=row["O_FPR"].ToString();
				}
				if(row["TO_STATE"]!=null)
				{
					model.TO_STATE=row["TO_STATE"].ToString();
				}
				if(row["TO_WORK"]!=null)
				{
					model.TO_WORK=row["TO_WORK"].ToString();
				}
				if(row["ADDR"]!=null)
				{
					model.ADDR=row["ADDR"].ToString();
				}
				if(row["LON"]!=null)
				{
					model.LON=row["LON"].ToString();
				}
				if(row["LAT"]!=null)
				{
					model.LAT=row["LAT"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["SENTRY"]!=null)
				{
					model.SENTRY=row["SENTRY"].ToString();
				}
				if(row["SENTRYID"]!=null)
				{
					model.SENTRYID=row["SENTRYID"].ToString();
				}
				if(row["EXTENDCODE3"]!=null)
				{
					model.EXTENDCODE3=row["EXTENDCODE3"].ToString();
				}
				if(row["EXTENDCODE4"]!=null)
				{
					model.EXTENDCODE4=row["EXTENDCODE4"].ToString();
				}
				if(row["EXTENDCODE5"]!=null)
				{
					model.EXTENDCODE5=row["EXTENDCODE5"].ToString();
				}
				if(row["EXTENDCODE6"]!=null)
				{
					model.EXTENDCODE6=row["EXTENDCODE6"].ToString();
				}
				if(row["O_UID"]!=null)
				{
					model.O_UID=row["O_UID"].ToString();
				}
				// T_DATE and O_DATE follow the same NULL-skip and parse rule as TO_DATE.
				if(row["T_DATE"]!=null && row["T_DATE"].ToString()!="")
				{
					model.T_DATE=DateTime.Parse(row["T_DATE"].ToString());
				}
				if(row["O_DATE"]!=null && row["O_DATE"].ToString()!="")
				{
					model.O_DATE=DateTime.Parse(row["O_DATE"].ToString());
				}
				// DUTY_DATE is kept as text, unlike the other date columns, so it holds whatever
				// ToString gives for the stored value.
				if(row["DUTY_DATE"]!=null)
				{
					model.DUTY_DATE=row["DUTY_DATE"].ToString();
				}
				if(row["TO_PHOTO"]!=null)
				{
					model.TO_PHOTO=row["TO_PHOTO"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,T_ID,T_NAME,O_ID,O_NAME,TO_DATE,TO_TIME,T_FPR,O_FPR,TO_STATE,TO_WORK,ADDR,LON,LAT,ORG_ID,SENTRY,SENTRYID,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,O_UID,T_DATE,O_DATE,DUTY_DATE,TO_PHOTO ");
			strSql.Append(" FROM FIRE_SHIFTS ");
			// strWhere is appended after " where " exactly as given, and Trim is called on it
			// first, so it must not be null; pass "" to read the whole table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// This query carries no parameters, so any value inside strWhere must already be
			// written into the text.
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM FIRE_SHIFTS ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
		    // GetSingle's null result is mapped to 0; otherwise the scalar count is converted to
		    // int.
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
        /// 统计岗位数量
        /// </summary>
        public int GetRecordCountSql(string strWhere)
        {
            // Counts distinct SENTRYID values by grouping and then counting the groups. For
            // example, rows with SENTRYID A, A, B give 2. Rows with NULL SENTRYID form one group
            // of their own and add 1.
            string strSql = " SELECT COUNT(1) from ( SELECT SENTRYID from fire_shifts GROUP BY SENTRYID) t ";
            if (strWhere.Trim() != "")
            {
                // The filter is placed inside the inner query, so it narrows rows before grouping,
                // and it can reference any fire_shifts column.
                strSql = string.Format(" SELECT COUNT(1) from ( SELECT SENTRYID from fire_shifts where {0} GROUP BY SENTRYID) t ", strWhere);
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
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			// The join adds org_name from fire_org, and the outer derived table t lets strWhere
			// and orderby name both shift columns and org_name without table prefixes. The left
			// join keeps shifts whose org_id has no fire_org match, with org_name NULL.
			strSql.Append("  select * from ( select g.*,h.org_name from fire_shifts g left join fire_org h on g.org_id=h.org_id ) t ");
			if(!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append(" order by " + orderby);
			}
			// A negative start is raised to 0 before the count is taken.
			startIndex = startIndex < 0 ? 0 : startIndex;
			// MySQL LIMIT takes offset and row count, so endIndex is exclusive. For example, start
			// 20 and end 30 give LIMIT 20,10, and start -5 and end 10 give LIMIT 0,10 after the
			// clamp.
			strSql.AppendFormat(" LIMIT {0} , {1} ", startIndex, endIndex - startIndex);
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 前台分页数据
		/// </summary>
		private List<ZalbeNo.Model.FIRE.FIRE_SHIFTS> DataTableToList(DataTable dt)
		{
			List<ZalbeNo.Model.FIRE.FIRE_SHIFTS> modelList = new List<ZalbeNo.Model.FIRE.FIRE_SHIFTS>();
			// An empty table gives an empty list, never null.
			if (dt.Rows.Count > 0)
			{
				foreach (DataRow row in dt.Rows)
				{
					modelList.Add(DataRowToModel(row));
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获取前台分页数据
		/// </summary>
        public List<ZalbeNo.Model.FIRE.FIRE_SHIFTS> QueryList(int PageIndex, int PageSize, string strwhere, string order)
		{
			// QueryPage selects t.*, so every column DataRowToModel reads is present in each row
			// it maps.
			return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
		}

		/// <summary>
		/// 前台分页
		/// </summary>
		public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
		{
			// PageIndex is 1-based: page 3 with size 10 gives offset 20. It must be at least 1 to
			// keep the offset non-negative.
			int Number = (PageIndex - 1) * PageSize;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("SELECT t.* ");
			strSql.Append("FROM  fire_shifts t  ");
			// Unlike GetList, a null filter is accepted here and treated as no filter.
			if (strwhere != null && strwhere != "")
			{
				strSql.Append(" where " + strwhere);
			}
			// Rows are sorted newest T_DATE first before the page is cut.
			strSql.Append(" ORDER BY T_DATE desc limit " + Number + ", " + PageSize);
			return MySqlHelper.QueryTable(strSql.ToString());
		}
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public CommonSql getUpdateSql(ZalbeNo.Model.FIRE.FIRE_SHIFTS model)
        {
            // Builds the same statement and parameters as Update but returns them instead of
            // executing. Keep the two in step when columns change.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_SHIFTS set ");
            strSql.Append("T_ID=@T_ID,");
            strSql.Append("T_NAME=@T_NAME,");
            strSql.Append("O_ID=@O_ID,");
            strSql.Append("O_NAME=@O_NAME,");
            strSql.Append("TO_DATE=@TO_DATE,");
            strSql.Append("TO_TIME=@TO_TIME,");
            strSql.Append("T_FPR=@T_FPR,");
            strSql.Append("O_FPR=@O_FPR,");
            strSql.Append("TO_STATE=@TO_STATE,");
            strSql.Append("TO_WORK=@TO_WORK,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("LON=@LON,");
            strSql.Append("LAT=@LAT,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("SENTRY=@SENTRY,");
            strSql.Append("SENTRYID=@SENTRYID,");
            strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
            strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
            strSql.Append("EXTENDCODE5=@EXTENDCODE5,");
            strSql.Append("EXTENDCODE6=@EXTENDCODE6,");
            strSql.Append("O_UID=@O_UID,");
            strSql.Append("T_DATE=@T_DATE,");
            strSql.Append("O_DATE=@O_DATE,");
            strSql.Append("DUTY_DATE=@DUTY_DATE,");
            strSql.Append("TO_PHOTO=@TO_PHOTO");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@T_ID", model.T_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@T_NAME", model.T_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@O_ID", model.O_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@O_NAME", model.O_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_DATE", model.TO_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_TIME", model.TO_TIME),
					new MySql.Data.MySqlClient.MySqlParameter("@T_FPR", model.T_FPR),
					new MySql.Data.MySqlClient.MySqlParameter("@O_FPR", model.O_FPR),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_STATE", model.TO_STATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_WORK", model.TO_WORK),
					new MySql.Data.MySqlClient.MySqlParameter("@ADDR", model.ADDR),
					new MySql.Data.MySqlClient.MySqlParameter("@LON", model.LON),
					new MySql.Data.MySqlClient.MySqlParameter("@LAT", model.LAT),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@SENTRY", model.SENTRY),
					new MySql.Data.MySqlClient.MySqlParameter("@SENTRYID", model.SENTRYID),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE4", model.EXTENDCODE4),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE5", model.EXTENDCODE5),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE6", model.EXTENDCODE6),
					new MySql.Data.MySqlClient.MySqlParameter("@O_UID", model.O_UID),
					new MySql.Data.MySqlClient.MySqlParameter("@T_DATE", model.T_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@O_DATE", model.O_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@DUTY_DATE", model.DUTY_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_PHOTO", model.TO_PHOTO),
					new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID)};
            CommonSql sql = new CommonSql();
            sql.sql = strSql.ToString();
            sql.param = parameters;
            return sql;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public CommonSql getAddSql(ZalbeNo.Model.FIRE.FIRE_SHIFTS model)
        {
            // Same insert text and parameters as Add, returned through CommonSql for the caller to
            // execute.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into FIRE_SHIFTS(");
            strSql.Append("ID,T_ID,T_NAME,O_ID,O_NAME,TO_DATE,TO_TIME,T_FPR,O_FPR,TO_STATE,TO_WORK,ADDR,LON,LAT,ORG_ID,SENTRY,SENTRYID,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,O_UID,T_DATE,O_DATE,DUTY_DATE,TO_PHOTO)");
            strSql.Append(" values (");
            strSql.Append("@ID,@T_ID,@T_NAME,@O_ID,@O_NAME,@TO_DATE,@TO_TIME,@T_FPR,@O_FPR,@TO_STATE,@TO_WORK,@ADDR,@LON,@LAT,@ORG_ID,@SENTRY,@SENTRYID,@EXTENDCODE3,@EXTENDCODE4,@EXTENDCODE5,@EXTENDCODE6,@O_UID,@T_DATE,@O_DATE,@DUTY_DATE,@TO_PHOTO)");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                    new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID),
                    new MySql.Data.MySqlClient.MySqlParameter("@T_ID", model.T_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@T_NAME", model.T_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@O_ID", model.O_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@O_NAME", model.O_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_DATE", model.TO_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_TIME", model.TO_TIME),
					new MySql.Data.MySqlClient.MySqlParameter("@T_FPR", model.T_FPR),
					new MySql.Data.MySqlClient.MySqlParameter("@O_FPR", model.O_FPR),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_STATE", model.TO_STATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_WORK", model.TO_WORK),
					new MySql.Data.MySqlClient.MySqlParameter("@ADDR", model.ADDR),
					new MySql.Data.MySqlClient.MySqlParameter("@LON", model.LON),
					new MySql.Data.MySqlClient.MySqlParameter("@LAT", model.LAT),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@SENTRY", model.SENTRY),
					new MySql.Data.MySqlClient.MySqlParameter("@SENTRYID", model.SENTRYID),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE4", model.EXTENDCODE4),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE5", model.EXTENDCODE5),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE6", model.EXTENDCODE6),
					new MySql.Data.MySqlClient.MySqlParameter("@O_UID", model.O_UID),
					new MySql.Data.MySqlClient.MySqlParameter("@T_DATE", model.T_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@O_DATE", model.O_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@DUTY_DATE", model.DUTY_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_PHOTO", model.TO_PHOTO)};

            CommonSql sql = new CommonSql();
            sql.sql = strSql.ToString();
            sql.param = parameters ;
            return sql;
        }
        /// <summary>
        /// 获取值班人员单位数量
        /// </summary>
        public int GetShiftsCountByOrgId(string orgId)
        {
            // Counts the groups produced by the same FROM, WHERE and GROUP BY as
            // GetShiftsListByOrgId, so the result is the total row count for that method's pages.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT count(1) from (");
            // The GROUP_CONCAT column only mirrors the list query; it does not change how many
            // groups are counted.
            strSql.Append("SELECT t.DUTY_DATE,SENTRYID,SENTRY,GROUP_CONCAT(distinct t.O_NAME) O_NAME ");
            strSql.Append("FROM FIRE_SHIFTS t ");
            // orgId is escaped and then wrapped in quotes here; a null orgId becomes '' through
            // SqlText.
            strSql.Append(" WHERE t.ORG_ID = '" + SqlText(orgId) + "' ");
            strSql.Append(" GROUP BY t.DUTY_DATE,SENTRY,SENTRYID ");
            strSql.Append(") tt");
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
        /// 获取值班人员单位List
        /// </summary>
        public DataTable GetShiftsListByOrgId(int PageIndex, int PageSize, string orgId)
        {
            // Same 1-based offset arithmetic as QueryPage.
            int Number = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // Returns one row per DUTY_DATE, SENTRY and SENTRYID, with the distinct O_NAME values
            // of that group joined by commas. The joined text is subject to the server's
            // GROUP_CONCAT length limit.
            strSql.Append("SELECT t.DUTY_DATE,SENTRYID,SENTRY,GROUP_CONCAT(distinct t.O_NAME) O_NAME ");
            strSql.Append("FROM FIRE_SHIFTS t ");
            strSql.Append(" WHERE t.ORG_ID = '" + SqlText(orgId) + "' ");
            strSql.Append(" GROUP BY t.DUTY_DATE,SENTRY,SENTRYID ");
            // Newest duty date first; rows that share a date have no fixed order among them.
            strSql.Append(" ORDER BY t.DUTY_DATE desc ");
            strSql.Append(" limit " + Number + ", " + PageSize);
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 获取值班人员单位数量
        /// </summary>
        public int GetShiftsCountByWhere(string where,string orgId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT count(1) from (");
            strSql.Append("SELECT t.DUTY_DATE,SENTRYID,SENTRY,GROUP_CONCAT(distinct t.O_NAME) O_NAME ");
            // Cross joining the one-row derived table s makes s.cids, the result of the database
            // function get_Org_child_list for orgId, available to the caller's where text.
            strSql.Append("FROM FIRE_SHIFTS t,(select get_Org_child_list('" + SqlText(orgId) + "') cids) s  ");
            // The where text is required and is used as written. No GROUP BY is added here, so the
            // caller's text has to include it to get per-post groups; without one, GROUP_CONCAT
            // collapses everything into a single row and the count becomes 1.
            strSql.Append(" WHERE " + where);
            strSql.Append(") tt");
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
        /// 获取值班人员单位List
        /// </summary>
        public DataTable GetShiftsListByWhere(int PageIndex, int PageSize, string where, string orgId)
        {
            int Number = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // org_name comes from a correlated subquery on fire_org for each output row. The
            // column list mirrors GetShiftsCountByWhere so the two can serve as a count and page
            // pair.
            strSql.Append("SELECT t.DUTY_DATE,SENTRYID,SENTRY,GROUP_CONCAT(distinct t.O_NAME) O_NAME,org_id,(select o.org_name from fire_org o where o.org_id = t.org_id ) as org_name ");
            strSql.Append("FROM FIRE_SHIFTS t,(select get_Org_child_list('" + SqlText(orgId) + "') cids) s ");
            // ORDER BY and LIMIT are appended after the caller's text, so that text may end with a
            // GROUP BY but must not contain its own ORDER BY or LIMIT.
            strSql.Append(" WHERE " + where);
            strSql.Append(" ORDER BY t.DUTY_DATE desc ");
            strSql.Append(" limit " + Number + ", " + PageSize);
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 根据日期/岗位获取值班人员单位List
        /// </summary>
        public DataTable GetShiftsListByDutyDate(string ToDate, string Sentry)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* ");
            strSql.Append("FROM FIRE_SHIFTS t ");
            // Both values are escaped and compared as text. The clause ends on a closing quote,
            // which is why the following ORDER BY still parses without a leading space.
            strSql.Append(" where t.DUTY_DATE = '" + SqlText(ToDate) + "' and SENTRY = '" + SqlText(Sentry) + "'");
            // Sorts by TO_STATE first and then by O_DATE inside each state.
            strSql.Append("ORDER BY TO_STATE,t.O_DATE ");
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 根据当前人员，与开完状态获取值班/查岗列表
        /// </summary>
        public DataTable getShiftsListByState(string uid, string state, string order)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.*, ");
            // isPost is '0' while the database clock is still before t_date and '1' from then on.
            // For example, t_date 18:00 and now 17:30 give '0'.
            strSql.Append("case when (select now()) < t.t_date then '0' else '1' end as isPost ");
            strSql.Append("FROM FIRE_SHIFTS t ");
            // find_in_set treats O_UID as a comma-separated list and matches uid only as a whole
            // element: O_UID "a1,b2" matches uid "b2" but not "b".
            strSql.Append(" where find_in_set( '" + SqlText(uid) + "',t.O_UID) and TO_STATE = '" + SqlText(state) +"' ");
            if (!string.IsNullOrEmpty(order))
            {
                // order is appended as written. The text before it ends with a space, so no
                // separator is needed.
                strSql.Append("order by " + order);
            }

            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 判断是否值班时间
        /// </summary>
        public bool getShiftsIsButyByIFID(string id, string ifid)
        {
            // The window runs from 20 minutes before to 15 minutes after the application server's
            // local time, not the database clock. At 08:00 it covers 07:40:00 through 08:15:00,
            // both ends included by BETWEEN.
            var getDate = DateTime.Now;
            getDate = getDate.AddMinutes(-20);
            var beginTime = getDate.ToString("yyyy-MM-dd HH:mm:ss");
            getDate = DateTime.Now;
            getDate = getDate.AddMinutes(15);
            var endTime = getDate.ToString("yyyy-MM-dd HH:mm:ss");
            var strSql = new StringBuilder();
            strSql.Append("SELECT count(1) ");
            strSql.Append(" FROM FIRE_SHIFTS t ");
            strSql.Append(" WHERE t.id =@id ");
            strSql.Append(" AND t.extendcode3 =@ifid ");
            // The bounds are bound as yyyy-MM-dd HH:mm:ss text in 24-hour form, and MySQL compares
            // them with o_date.
            strSql.Append(" AND t.o_date between @startTime and @endTime  ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                                                                     new MySql.Data.MySqlClient.MySqlParameter("@id", id),
                                                                     new MySql.Data.MySqlClient.MySqlParameter("@ifid", ifid),
                                                                     new MySql.Data.MySqlClient.MySqlParameter("@startTime", beginTime),
                                                                     new MySql.Data.MySqlClient.MySqlParameter("@endTime", endTime)
                                                                 };
            return MySqlHelper.Exists(strSql.ToString(),parameters);
        }
        /// <summary>
        /// 获取监管单位前班次
        /// </summary>
        public DataTable getPreviousShiftsModel(string ifid,string oDate,string tDate)
        {
            var strSql = new StringBuilder();
            // GROUP_CONCAT without GROUP BY always returns exactly one row. When nothing matches,
            // ID and O_NAME in that row are NULL, so callers must check for DBNull rather than for
            // an empty table.
            strSql.Append("select GROUP_CONCAT(t.ID) ID, GROUP_CONCAT(t.O_NAME) O_NAME ");
            strSql.Append("FROM FIRE_SHIFTS t ");
            strSql.Append(" WHERE t.extendcode3 = '" + SqlText(ifid) + "' ");
            // Only shifts in state 1 or 2 count as earlier shifts here.
            strSql.Append(" AND t.TO_STATE in (1,2) ");
            // Keeps rows whose TO_TIME is NULL or an empty string.
            strSql.Append(" AND(t.to_time is null or t.to_time = null or t.to_time = '')");
            // date() reduces O_DATE to its calendar day, and that day is compared with oDate
            // rendered back as datetime text.
            strSql.Append(" AND date(t.o_date) <= date_format('" + SqlText(oDate) + "','%Y-%m-%d %H:%i:%s') ");
            strSql.Append(" AND date(t.t_date) <= date_format('" + SqlText(tDate) + "','%Y-%m-%d %H:%i:%s') ");
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 获取监管单位前班次，不用判断到岗时间 t_date
        /// </summary>
        public DataTable getPreviousShiftsModel(string ifid, string oDate)
        {
            // Same single-row GROUP_CONCAT result and DBNull rule as the three-argument overload,
            // without the T_DATE condition.
            var strSql = new StringBuilder();
            strSql.Append("select GROUP_CONCAT(t.ID) ID, GROUP_CONCAT(t.O_NAME) O_NAME ");
            strSql.Append("FROM FIRE_SHIFTS t ");
            strSql.Append(" where t.extendcode3 = '" + SqlText(ifid) + "' ");
            strSql.Append("AND t.TO_STATE in (1,2) ");
            strSql.Append("AND(t.to_time is null or t.to_time = null or t.to_time = '')");
            strSql.Append("AND date(t.o_date) <= date_format('" + SqlText(oDate) + "','%Y-%m-%d %H:%i:%s') ");
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public CommonSql getInsertShiftSql(ZalbeNo.Model.FIRE.FIRE_SHIFTS model)
        {
            // Builds the same insert text and parameters as getAddSql.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into FIRE_SHIFTS(");
            strSql.Append("ID,T_ID,T_NAME,O_ID,O_NAME,TO_DATE,TO_TIME,T_FPR,O_FPR,TO_STATE,TO_WORK,ADDR,LON,LAT,ORG_ID,SENTRY,SENTRYID,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,O_UID,T_DATE,O_DATE,DUTY_DATE,TO_PHOTO)");
            strSql.Append(" values (");
            strSql.Append("@ID,@T_ID,@T_NAME,@O_ID,@O_NAME,@TO_DATE,@TO_TIME,@T_FPR,@O_FPR,@TO_STATE,@TO_WORK,@ADDR,@LON,@LAT,@ORG_ID,@SENTRY,@SENTRYID,@EXTENDCODE3,@EXTENDCODE4,@EXTENDCODE5,@EXTENDCODE6,@O_UID,@T_DATE,@O_DATE,@DUTY_DATE,@TO_PHOTO)");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                    new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID),
                    new MySql.Data.MySqlClient.MySqlParameter("@T_ID", model.T_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@T_NAME", model.T_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@O_ID", model.O_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@O_NAME", model.O_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_DATE", model.TO_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_TIME", model.TO_TIME),
					new MySql.Data.MySqlClient.MySqlParameter("@T_FPR", model.T_FPR),
					new MySql.Data.MySqlClient.MySqlParameter("@O_FPR", model.O_FPR),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_STATE", model.TO_STATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_WORK", model.TO_WORK),
					new MySql.Data.MySqlClient.MySqlParameter("@ADDR", model.ADDR),
					new MySql.Data.MySqlClient.MySqlParameter("@LON", model.LON),
					new MySql.Data.MySqlClient.MySqlParameter("@LAT", model.LAT),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@SENTRY", model.SENTRY),
					new MySql.Data.MySqlClient.MySqlParameter("@SENTRYID", model.SENTRYID),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE4", model.EXTENDCODE4),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE5", model.EXTENDCODE5),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE6", model.EXTENDCODE6),
					new MySql.Data.MySqlClient.MySqlParameter("@O_UID", model.O_UID),
					new MySql.Data.MySqlClient.MySqlParameter("@T_DATE", model.T_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@O_DATE", model.O_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@DUTY_DATE", model.DUTY_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@TO_PHOTO", model.TO_PHOTO)};
            
            CommonSql sql = new CommonSql();
            sql.sql = strSql.ToString();
            sql.param = parameters;
            return sql;
        }
        /// <summary>
        /// 批量删除指定日期的数据
        /// </summary>
        public CommonSql getDelShiftSql(string ORG_ID,string spotid, string riqi)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from FIRE_SHIFTS ");
            strSql.Append(" where ORG_ID=@ORG_ID and  ");
            strSql.Append(" SENTRYID=@SENTRYID and  ");
            strSql.Append(" DUTY_DATE=@DUTY_DATE and ");
            // Only shifts whose O_DATE is still ahead of the database clock are removed. Shifts
            // for that org, post and duty date that have already started stay in the table.
            strSql.Append(" O_DATE > now() ");
            // spotid binds to SENTRYID and riqi binds to DUTY_DATE.
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", ORG_ID),
                    new MySql.Data.MySqlClient.MySqlParameter("@SENTRYID", spotid),
					new MySql.Data.MySqlClient.MySqlParameter("@DUTY_DATE", riqi)};
            CommonSql sql = new CommonSql();
            sql.sql = strSql.ToString();
            sql.param = parameters;
            return sql;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public CommonSql getDelOneShiftSql(string ID)
        {
            // Same statement as Delete, returned unexecuted so the caller decides when it runs.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from FIRE_SHIFTS ");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", ID)			};
            CommonSql sql = new CommonSql();
            sql.sql = strSql.ToString();
            sql.param = parameters;
            return sql;
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public DataTable expExcel(string strwhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The cross-joined (SELECT @i:=0) resets the user variable once per statement, and
            // @i:=@i+1 then numbers the output rows 1, 2, 3 in the order they are produced, since
            // there is no ORDER BY. The CASE turns to_state codes '0' to '3' into fixed label
            // texts and any other value into ''.
            strSql.Append(" select (@i:=@i+1) as SORT,t.O_DATE,t.SENTRY,t.O_NAME,t.O_FPR,t.TO_DATE,t.TO_TIME, case t.to_state when '0' then '未交接' when '1' then '交接超时' when '2' then '交接成功' when '3' then '缺岗' else '' end TO_STATENAME from FIRE_SHIFTS t,(SELECT @i:= 0) AS i ");
            // " where " is always added, so strwhere must be a non-empty condition on t's columns.
            strSql.Append(" where "+strwhere);
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 获取班次人员信息
        /// </summary>
        public DataTable getFireShiftMan(string strwhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select e.emp_name from");
            strSql.Append(" (select *  from FIRE_SHIFTS t");
            // The caller's condition is applied inside the subquery, so it refers to FIRE_SHIFTS
            // columns by their own names or through the alias t.
            strSql.Append(" where "+strwhere);
            // The LEFT JOIN keeps every selected shift row in the result; a shift with no matching
            // employee row yields emp_name NULL.
            strSql.Append(" )s left join tbl_sys_emp e on instr(',' || s.O_UID || ',', ',' || e.users_uid || ',') > 0");
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 获取对应班次实体
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_SHIFTS GetModelByRfid(string rfid, string newTime)
        {

            var strSql = new StringBuilder();
            strSql.Append("select ID,T_ID,T_NAME,O_ID,O_NAME,TO_DATE,TO_TIME,T_FPR,O_FPR,TO_STATE,TO_WORK,ADDR,LON,LAT,ORG_ID,SENTRY,SENTRYID,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,O_UID,T_DATE,O_DATE,DUTY_DATE,TO_PHOTO from FIRE_SHIFTS ");
            // TO_STATE is compared with the numbers 1 and 2, so MySQL converts the stored value to
            // a number before comparing.
            strSql.Append(" where EXTENDCODE3='" + SqlText(rfid) + "' AND TO_STATE in (1,2) ");
            // Together with the next condition, this selects shifts whose span contains newTime:
            // O_DATE 08:00 and T_DATE 16:00 match a newTime of 12:00, and both ends are included.
            strSql.Append(" AND O_DATE <= date_format('" + SqlText(newTime) + "','%Y-%m-%d %H:%i:%s') ");
            strSql.Append(" AND T_DATE >= date_format('" + SqlText(newTime) + "','%Y-%m-%d %H:%i:%s') ");
            var model = new ZalbeNo.Model.FIRE.FIRE_SHIFTS();
            DataTable ds = MySqlHelper.QueryTable(strSql.ToString());
            // When several spans contain newTime, only the first row returned is mapped, and no
            // ORDER BY fixes which one that is.
            if (ds.Rows.Count > 0)
            {
                return DataRowToModel(ds.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取对应下一班次实体
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_SHIFTS GetNextModelByRfid(string rfid, string newTime)
        {

            var strSql = new StringBuilder();
            strSql.Append("select ID,T_ID,T_NAME,O_ID,O_NAME,TO_DATE,TO_TIME,T_FPR,O_FPR,TO_STATE,TO_WORK,ADDR,LON,LAT,ORG_ID,SENTRY,SENTRYID,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,O_UID,T_DATE,O_DATE,DUTY_DATE,TO_PHOTO from FIRE_SHIFTS ");
            // Here the state must be '0', and O_DATE must fall at or after newTime.
            strSql.Append(" where EXTENDCODE3='" + SqlText(rfid) + "' AND TO_STATE = '0' ");
            strSql.Append(" AND O_DATE >= date_format('" + SqlText(newTime) + "','%Y-%m-%d %H:%i:%s') ");
            // Ascending O_DATE puts the earliest upcoming shift first. With candidates at 16:00
            // and 20:00, the 16:00 shift is returned.
            strSql.Append(" ORDER BY O_DATE ");
            var model = new ZalbeNo.Model.FIRE.FIRE_SHIFTS();
            DataTable ds = MySqlHelper.QueryTable(strSql.ToString());
            if (ds.Rows.Count > 0)
            {
                return DataRowToModel(ds.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 替换值班人员
        /// </summary>
        public bool UpdateDuty(string id,string olduid,string newuid,string oldname,string newname,string oldfpr,string newfpr)
        {
            var date = DateTime.Now.ToString();
            // The note is the current local time as culture-formatted text, followed by newname,
            // the fixed text and oldname, with no separator before newname.
            string note = DateTime.Now.ToString() + newname + " 替换了 " + oldname;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_SHIFTS set ");
            // REPLACE substitutes every occurrence of the old text as a substring. For example,
            // O_UID "u1,u12" with olduid "u1" and newuid "u9" becomes "u9,u92". O_FPR and O_NAME
            // follow the same rule.
            strSql.Append("O_UID=REPLACE(O_UID,'"+ SqlText(olduid) + "','" + SqlText(newuid) + "'),");
            strSql.Append("O_FPR=REPLACE(O_FPR,'"+ SqlText(oldfpr) + "', '" + SqlText(newfpr) + "'),");
            strSql.Append("O_NAME=REPLACE(O_NAME,'" + SqlText(oldname) + "', '" + SqlText(newname) + "'),");
            // CONCAT yields NULL when EXTENDCODE4 is NULL, so the note is appended only onto an
            // existing non-NULL value.
            strSql.Append("EXTENDCODE4=CONCAT(EXTENDCODE4 , '" + SqlText(note) + "') ");
            strSql.Append(" where ID='" + SqlText(id) + "' ");
            // Every value is inlined through SqlText, so no parameter array is passed. True when
            // the ID matched a row.
            int rows = MySqlHelper.ExecuteSql(strSql.ToString());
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
        /// 值班统计
        /// </summary>
        /// <returns></returns>
        public DataTable Statistics(string ORG_ID, string SENTRYID, string S_DATE, string E_DATE)
        {
            // The WITH clause needs a MySQL server that supports common table expressions.
            var sql = "WITH t1 AS ( ";

            // The range is inclusive at the start and exclusive at the end, compared by day. A
            // start day D and an end day D+7 cover the seven days D through D+6.
            sql = sql + " select TO_STATE from FIRE_SHIFTS where ORG_ID = '" + SqlText(ORG_ID) + "' and SENTRYID = '" + SqlText(SENTRYID) + "' and date_format(DUTY_DATE,'%Y-%m-%d') >= date_format('" + SqlText(S_DATE) + "','%Y-%m-%d') and date_format(DUTY_DATE,'%Y-%m-%d') < date_format('" + SqlText(E_DATE) + "','%Y-%m-%d') ";
            sql = sql + " ) ";
            // Each SUM counts one TO_STATE code: wjj for 0, jjcs for 1, jjcg for 2 and qg for 3.
            // IFNULL turns the NULL sums of an empty range into 0, so the result is always one row
            // of four counts.
            sql = sql + " SELECT IFNULL(SUM(case TO_STATE when 0 then 1 else 0 end),0) wjj,IFNULL(SUM(case TO_STATE when 1 then 1 else 0 end),0) jjcs ";
            sql = sql + " ,IFNULL(SUM(case TO_STATE when 2 then 1 else 0 end),0) jjcg,IFNULL(SUM(case TO_STATE when 3 then 1 else 0 end),0) qg from t1 ";
            return MySqlHelper.QueryTable(sql);
        }
        /// <summary>
        /// 转义SQL字符串值
        /// </summary>
        private static string SqlText(string value)
        {
            // A null value becomes an empty string. Otherwise the MySql connector's EscapeString
            // escapes the quote and backslash characters, and the callers still supply the
            // surrounding single quotes themselves.
            return value == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }
        #endregion
    }
}
