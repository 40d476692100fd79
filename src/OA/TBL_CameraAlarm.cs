/*
 * Reads, counts, pages and deletes camera alarm rows in MySQL through the shared MySqlHelper.
 * GetModel and DataTableToList map rows through DataRowToModel, and DataTableToList feeds
 * QueryList and toleranceSta2. A column added to the model therefore needs both a select column
 * and a mapping line. Arguments named strWhere, strwhere and order are appended as raw SQL text
 * after "where" or "ORDER BY", while IDs, organisation ids and dates are passed as MySqlParameter
 * values. Overloads taking pOrgID join a one-row table whose column cids holds
 * get_Org_child_list(@pOrgID), so caller where text can refer to s.cids.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Common;
using ZalbeNo.Model.OA;
using System.Collections.Generic;
using RoadFlow.Utility;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.OA
{
	 	//TBL_CameraAlarm
		public class TBL_CameraAlarm:ITBL_CameraAlarm
	{
		/// <summary>
		/// The class keeps no fields, so every method builds its own SQL text and parameter array
		/// on each call.
		/// </summary>
		public TBL_CameraAlarm()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from TBL_CameraAlarm");
			strSql.Append(" where ID=@ID ");
			// The @ID parameter is created with type VarChar and size 36, and its value is
			// assigned separately below.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string ID)
		{
			
			// Returns true only when at least one row was removed, so an ID that matches nothing
			// gives false rather than an exception.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TBL_CameraAlarm ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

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
			strSql.Append("delete from TBL_CameraAlarm ");
			MySqlParameter[] parameters;
			// BuildInClause returns the placeholder text placed inside the parentheses and,
			// through the out argument, the parameters that fill it; that same array must be
			// passed to ExecuteSql on the next line.
			strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
			int rows=MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
			// Any positive count yields true, so a partial match still succeeds: for three IDs
			// with one found, rows is 1 and the result is true.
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
		public ZalbeNo.Model.OA.TBL_CameraAlarm GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// This column list must contain every name DataRowToModel reads, because DataRow
			// throws on an unknown column name.
			strSql.Append("select ID,ALARMPIC,ALARMPIC1,NODECODE,DEVICECODE,ORGNAME,DEVICENAME,MSGINFO,CREATETIME,ALARMTYPE,ORG_ID from tbl_camera_alarm ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

			ZalbeNo.Model.OA.TBL_CameraAlarm model=new ZalbeNo.Model.OA.TBL_CameraAlarm();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// Only the first returned row is mapped, and null is returned when no row matches.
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
		public ZalbeNo.Model.OA.TBL_CameraAlarm DataRowToModel(DataRow row)
		{
			// A new model is returned even for a null row, so callers get an object with unset
			// fields instead of null.
			ZalbeNo.Model.OA.TBL_CameraAlarm model=new ZalbeNo.Model.OA.TBL_CameraAlarm();
			if (row != null)
			{
				// A SQL NULL arrives as DBNull, which is not null, so the branch runs and
				// DBNull.ToString() stores an empty string.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["ALARMPIC"]!=null)
				{
					model.ALARMPIC=row["ALARMPIC"].ToString();
				}
				if(row["ALARMPIC1"]!=null)
				{
					model.ALARMPIC1=row["ALARMPIC1"].ToString();
				}
				if(row["NODECODE"]!=null)
				{
					model.NODECODE=row["NODECODE"].ToString();
				}
				if(row["DEVICECODE"]!=null)
				{
					model.DEVICECODE=row["DEVICECODE"].ToString();
				}
				if(row["ORGNAME"]!=null)
				{
					model.ORGNAME=row["ORGNAME"].ToString();
				}
				if(row["DEVICENAME"]!=null)
				{
					model.DEVICENAME=row["DEVICENAME"].ToString();
				}
				if(row["MSGINFO"]!=null)
				{
					model.MSGINFO=row["MSGINFO"].ToString();
				}
				if(row["CREATETIME"]!=null)
				{
					model.CREATETIME=row["CREATETIME"].ToString();
				}		
				if(row["ALARMTYPE"]!=null)
				{
					model.ALARMTYPE=row["ALARMTYPE"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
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
			strSql.Append("select ID,ALARMPIC,ALARMPIC1,NODECODE,DEVICECODE,ORGNAME,DEVICENAME,MSGINFO,CREATETIME,ALARMTYPE,ORG_ID from tbl_camera_alarm ");
			// A null strWhere throws on Trim, while an empty or whitespace-only string means no
			// filter at all.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			
			return MySqlHelper.Query(strSql.ToString());
		}

		// <summary>
		// 获得记录总数
		// </summary>
		public int GetRecordCount(string strWhere)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM tbl_camera_alarm ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar is reported as zero, and anything else goes through Convert.ToInt32.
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
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, string pOrgID)
        {
            StringBuilder strSql = new StringBuilder();
            // Joining with a one-row derived table does not multiply rows: 40 matching alarms
            // times 1 row still counts as 40.
            strSql.Append("select count(1) FROM tbl_camera_alarm  ," +
                "( SELECT get_Org_child_list(@pOrgID) cids ) s ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            MySqlParameter[] parameters = {
                    new MySqlParameter("@pOrgID", pOrgID)			};
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // The first cell is read directly, and both a missing row and DBNull map to 0.
            object obj = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0][0] : null;
            if (obj == null || obj == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

		/// <summary>
		/// An empty table yields an empty list, never null.
		/// </summary>
		private List<ZalbeNo.Model.OA.TBL_CameraAlarm> DataTableToList(DataTable dt)
		{
			List<ZalbeNo.Model.OA.TBL_CameraAlarm> modelList = new List<ZalbeNo.Model.OA.TBL_CameraAlarm>();
			if (dt.Rows.Count > 0)
			{
				foreach (DataRow row in dt.Rows)
				{
					modelList.Add(DataRowToModel(row));
				}
			}
			return modelList;
		}

		public List<ZalbeNo.Model.OA.TBL_CameraAlarm> QueryList(int PageIndex, int PageSize, string strwhere, string order)
		{
			return DataTableToList(QueryPage(PageIndex,PageSize,strwhere,order));
		}

        public List<ZalbeNo.Model.OA.TBL_CameraAlarm> QueryList(int PageIndex, int PageSize, string strwhere, string order, string pOrgID)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order, pOrgID));
        }

		/// <summary>
		/// 分页查询
		/// </summary>
		public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
		{
			// PageIndex is 1-based: PageIndex 3 with PageSize 20 gives FirstRow 40, so "limit 40,
			// 20" returns rows 41 to 60.
			int FirstRow= (PageIndex-1)*PageSize;	
			StringBuilder strSql =new StringBuilder();
            // ORG_NAME comes from the organisation of the non-admin employee whose users_uid
            // equals t.PPL_ID, and the subquery must yield at most one row or MySQL raises an
            // error.
            strSql.Append("SELECT t.*,(SELECT o.ORG_NAME FROM FIRE_ORG o left join tbl_sys_emp e on e.IS_ADMIN='0' and o.org_id = e.org_id WHERE e.users_uid = t.PPL_ID ) as ORG_NAME, ");
            // DIC_TEXT is the DICTIONARY title whose id equals the row's L_TYPE, or NULL when none
            // matches.
            strSql.Append("(SELECT d.title FROM DICTIONARY d WHERE d.id = t.L_TYPE) DIC_TEXT ");
            strSql.Append("FROM tbl_camera_alarm  t  ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }

            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + FirstRow.ToString() + ", " + PageSize.ToString());

            return MySqlHelper.QueryTable(strSql.ToString());
		}

        /// <summary>
        /// 分页查询
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order, string pOrgID)
        {
            int FirstRow = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // SELECT * also returns the joined cids column, which DataRowToModel ignores because
            // it reads columns by name.
            strSql.Append("SELECT * from tbl_camera_alarm ," +
                "( SELECT get_Org_child_list(@pOrgID) cids ) s ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + FirstRow.ToString() + ", " + PageSize.ToString());
            MySqlParameter[] parameters = {
                    new MySqlParameter("@pOrgID", pOrgID)			};

            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }
        /// <summary>
        /// 根据条件查询数据
        /// </summary>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public DataTable QueryList(string strwhere)
        {
            // strwhere follows "where 1=1", so it must begin with a connector such as " and
            // ALARMTYPE = ...", and an empty string returns every row.
            string strSql = string.Format("SELECT t.*, (SELECT d.title FROM DICTIONARY d WHERE d.id = t.L_TYPE) DIC_TEXT FROM \r\n\t\t\t\t\t\t\t\t\t\tTBL_CameraAlarm t  where  1=1 {0}", strwhere);
            return MySqlHelper.QueryTable(strSql);
        }
        /// <summary>
        /// 查询某个组织机构报警信息
        /// </summary>
        /// <param name="orgId">组织机构Id</param>
        /// <param name="findDate">查询日期</param>
        /// <returns></returns>
        public List<ZalbeNo.Model.OA.TBL_CameraAlarm> toleranceSta2(string orgId, string findDate)
        {
            
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select l.*,(SELECT d.title FROM DICTIONARY d WHERE d.id = l.L_TYPE) DIC_TEXT from TBL_CameraAlarm l where STATE = '1'");
            // Keeps only rows whose ppl_id belongs to a non-admin employee of the given
            // organisation.
            strSql.Append("and l.ppl_id in (select e.users_uid from tbl_sys_emp e where e.IS_ADMIN='0' and e.org_id = @orgId) ");
            // findDate is joined to the day's first and last second, and both sides are formatted
            // with one pattern so the string comparison follows time order; a row must start and
            // end within that single day, so spans crossing midnight are left out.
            strSql.Append("and date_format(S_TIME, '%Y-%m-%d %H:%i:%s') >= date_format(concat(@findDate, ' 00:00:00'), '%Y-%m-%d %H:%i:%s') ");
            strSql.Append("and date_format(E_TIME, '%Y-%m-%d %H:%i:%s') <= date_format(concat(@findDate, ' 23:59:59'), '%Y-%m-%d %H:%i:%s') ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@orgId", orgId),
                    new MySqlParameter("@findDate", findDate)			};
            DataTable list = MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
            return DataTableToList(list);
        }
		#endregion  BasicMethod
	}
}
