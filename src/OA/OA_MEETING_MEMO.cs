/*
 * Stores and reads OA_MEETING_MEMO rows in MySQL for the IOA_MEETING_MEMO interface. Each method
 * builds its own SQL and runs it through ZalbeNo.Common.MySqlHelper, with no state kept between
 * calls. Single-row operations bind ID and field values as parameters, while where and order texts
 * are appended as raw SQL. For paging, PageList first takes the total from GetRecordCount, then
 * fetches one LIMIT page with QueryPage, then converts each row to a model through DataTableToList
 * and DataRowToModel.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using System.Data.Common;
using System.Collections.Generic;
using ZalbeNo.Common;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Model;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.OA
{
	 	//OA_MEETING_MEMO
		public class OA_MEETING_MEMO:IOA_MEETING_MEMO
	{
   		     
      
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA_MEETING_MEMO model)
		{
			// Writes all fourteen columns. Each placeholder is bound by name to the matching entry
			// in the parameter array below.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OA_MEETING_MEMO(");
			strSql.Append("ID,MCODE,MSUBJECT,MDATE,MADDR,MHOST,MPARTICIPANT,MCONTENT,MREMARKS,MENCLOSURE,ORG_ID,A_PER,A_TIME,MTYPE)");
			strSql.Append(" values (");
			strSql.Append("@ID,@MCODE,@MSUBJECT,@MDATE,@MADDR,@MHOST,@MPARTICIPANT,@MCONTENT,@MREMARKS,@MENCLOSURE,@ORG_ID,@A_PER,@A_TIME,@MTYPE)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@MCODE", model.MCODE),
					new MySqlParameter("@MSUBJECT", model.MSUBJECT),
					new MySqlParameter("@MDATE", model.MDATE),
					new MySqlParameter("@MADDR", model.MADDR),
					new MySqlParameter("@MHOST", model.MHOST),
					new MySqlParameter("@MPARTICIPANT", model.MPARTICIPANT),
					new MySqlParameter("@MCONTENT", model.MCONTENT),
					new MySqlParameter("@MREMARKS", model.MREMARKS),
					new MySqlParameter("@MENCLOSURE", model.MENCLOSURE),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@A_PER", model.A_PER),
					new MySqlParameter("@A_TIME", model.A_TIME),
					new MySqlParameter("@MTYPE", model.MTYPE)};
			

			// A one-row insert reports 1 affected row, giving true; 0 rows gives false.
			int rows=MySqlHelper.ExecuteSql(strSql.ToString() , parameters);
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
        public ZalbeNo.Model.OA_MEETING_MEMO DataRowToModel(DataRow row)
		{
			// Only MDATE and A_TIME are parsed; every other column is copied as text. A NULL text
			// column becomes an empty string, because DBNull.ToString() is empty. All fourteen
			// columns must exist in the row's table, which holds for the column list in GetModel
			// and the t.* select in QueryPage.
			ZalbeNo.Model.OA_MEETING_MEMO model=new ZalbeNo.Model.OA_MEETING_MEMO();
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["MCODE"]!=null)
				{
					model.MCODE=row["MCODE"].ToString();
				}
				if(row["MSUBJECT"]!=null)
				{
					model.MSUBJECT=row["MSUBJECT"].ToString();
				}
				if(row["MPARTICIPANT"]!=null)
				{
					model.MPARTICIPANT=row["MPARTICIPANT"].ToString();
				}
				if(row["MADDR"]!=null)
				{
					model.MADDR=row["MADDR"].ToString();
				}
				if(row["MHOST"]!=null)
				{
					model.MHOST=row["MHOST"].ToString();
				}
				// NULL arrives as DBNull and reads as "", so this test leaves the date at the
				// model's default. Other text goes to DateTime.Parse with the current culture.
				if(row["MDATE"]!=null && row["MDATE"].ToString()!="")
				{
					model.MDATE=DateTime.Parse(row["MDATE"].ToString());
				}
				if(row["A_TIME"]!=null && row["A_TIME"].ToString()!="")
				{
					model.A_TIME=DateTime.Parse(row["A_TIME"].ToString());
				}
				if(row["MCONTENT"]!=null)
				{
					model.MCONTENT=row["MCONTENT"].ToString();
				}
				if(row["MREMARKS"]!=null)
				{
					model.MREMARKS=row["MREMARKS"].ToString();
				}
				if(row["MENCLOSURE"]!=null)
				{
					model.MENCLOSURE=row["MENCLOSURE"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["A_PER"]!=null)
				{
					model.A_PER=row["A_PER"].ToString();
				}
				if(row["MTYPE"]!=null)
				{
					model.MTYPE=row["MTYPE"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string ID)
		{
			
			// Returns true only if at least one row with this ID was deleted.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_MEETING_MEMO ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

			int rows=MySqlHelper.ExecuteSql(strSql.ToString() , parameters);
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
        /// Deletes every row matching the raw condition in where, and returns true if any row went.
        /// Unlike GetList there is no blank-string branch, so the caller must always supply a
        /// condition.
        /// </summary>
        public bool DeleteWhere(string where)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_MEETING_MEMO ");
            strSql.Append(" where " + where);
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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string IDlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_MEETING_MEMO ");
			MySqlParameter[] parameters;
			// BuildInClause returns the IN-list placeholder text and fills parameters to match.
			// The two must be sent together in the ExecuteSql call.
			strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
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
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// The ID count query is handed to MySqlHelper.Exists, which yields the boolean.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OA_MEETING_MEMO");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// A blank strWhere selects every row; a null one throws at Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,MCODE,MSUBJECT,MDATE,MADDR,MHOST,MPARTICIPANT,MCONTENT,MREMARKS,MENCLOSURE,ORG_ID,A_PER,A_TIME,MTYPE ");
			strSql.Append(" FROM OA_MEETING_MEMO ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strwhere)
        {
            // PageIndex is 1-based. For example, PageIndex 3 with PageSize 10 gives startRow 20
            // and "limit 20, 10", which is rows 21 to 30. Without ORDER BY, MySQL decides which
            // rows land on each page. The arguments come as PageSize then PageIndex, the reverse
            // of QueryPage and PageList.
            int startRow = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* ");
            strSql.Append("FROM OA_MEETING_MEMO t ");
            // Only null or an exactly empty string skips the WHERE clause. Unlike GetRecordCount,
            // a whitespace-only string is appended as given.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            strSql.Append(" limit " + startRow.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.Query(strSql.ToString());
        }

		/// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strwhere,string order ,int PageSize, int PageIndex)
        {
            // order is raw SQL placed after ORDER BY, such as a column name followed by asc or
            // desc. Arguments are PageSize before PageIndex, and the offset is computed the same
            // way as in GetList.
            int startRow = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* ");
            strSql.Append("FROM OA_MEETING_MEMO t ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
			if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + startRow.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.Query(strSql.ToString());
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.OA_MEETING_MEMO GetModel(string ID)
		{
			
			// Returns null when no row has this ID; otherwise only the first row is mapped.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,MCODE,MSUBJECT,MDATE,MADDR,MHOST,MPARTICIPANT,MCONTENT,MREMARKS,MENCLOSURE,ORG_ID,A_PER,A_TIME,MTYPE from OA_MEETING_MEMO ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};
			
			ZalbeNo.Model.OA_MEETING_MEMO model=new ZalbeNo.Model.OA_MEETING_MEMO();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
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
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // A blank strWhere counts all rows. A null scalar result is reported as 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OA_MEETING_MEMO ");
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
        /// 更新一条数据
        /// </summary>
        public bool Update(ZalbeNo.Model.OA_MEETING_MEMO model)
        {
            StringBuilder strSql = new StringBuilder();
            // Overwrites every column except ID, so callers should pass a fully filled model. An
            // ID that matches no row returns false.
            strSql.Append("update OA_MEETING_MEMO set ");
            strSql.Append("MCODE=@MCODE,");
            strSql.Append("MSUBJECT=@MSUBJECT,");
            strSql.Append("MDATE=@MDATE,");
            strSql.Append("MADDR=@MADDR,");
            strSql.Append("MHOST=@MHOST,");
            strSql.Append("MPARTICIPANT=@MPARTICIPANT,");
            strSql.Append("MCONTENT=@MCONTENT,");
            strSql.Append("MREMARKS=@MREMARKS,");
            strSql.Append("MENCLOSURE=@MENCLOSURE,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("A_PER=@A_PER,");
            strSql.Append("A_TIME=@A_TIME,");
            strSql.Append("MTYPE=@MTYPE ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@MCODE", model.MCODE),
					new MySqlParameter("@MSUBJECT", model.MSUBJECT),
					new MySqlParameter("@MDATE", model.MDATE),
					new MySqlParameter("@MADDR", model.MADDR),
					new MySqlParameter("@MHOST", model.MHOST),
					new MySqlParameter("@MPARTICIPANT", model.MPARTICIPANT),
					new MySqlParameter("@MCONTENT", model.MCONTENT),
					new MySqlParameter("@MREMARKS", model.MREMARKS),
					new MySqlParameter("@MENCLOSURE", model.MENCLOSURE),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@A_PER", model.A_PER),
					new MySqlParameter("@A_TIME", model.A_TIME),
					new MySqlParameter("@MTYPE", model.MTYPE),
					new MySqlParameter("@ID", model.ID)};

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

        public List<ZalbeNo.Model.OA_MEETING_MEMO> PageList(int PageIndex, int PageSize, string where, string order, ref int count)
        {
            // Runs two statements: the total for where, written into count for the caller's pager,
            // then the requested page mapped to models. where must not be null, because
            // GetRecordCount calls Trim on it, even though QueryPage itself accepts null. Since
            // the two queries run separately, rows changed in between can make count and the page
            // disagree.
            count = GetRecordCount(where);
            return DataTableToList(QueryPage(PageIndex, PageSize, where, order));
        }

        /// <summary>
        /// 分页查询数据
        /// </summary>
        /// <param name="PageSize">每页记录数</param>
        /// <param name="PageIndex">当前页码</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序方式:asc升序,desc降序</param>
        /// <returns>DataTable</returns>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Uses the same 1-based offset as GetList: PageIndex 1 gives offset 0. It returns a
            // DataTable through QueryTable rather than a DataSet.
            int startRow = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* ");
            strSql.Append("FROM OA_MEETING_MEMO t ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + startRow.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 将数据列表对象转换成泛型对象的列表
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <returns>泛型列表</returns>
        private List<ZalbeNo.Model.OA_MEETING_MEMO> DataTableToList(DataTable dt)
        {
            // An empty table yields an empty list, never null. Models keep the row order of the
            // table, which is the ORDER BY passed to QueryPage.
            List<ZalbeNo.Model.OA_MEETING_MEMO> modelList = new List<ZalbeNo.Model.OA_MEETING_MEMO>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    modelList.Add(DataRowToModel(row));
                }
            }
            return modelList;
        }

        public OA_MEETING_MEMO()
        {
        }
	}
}
