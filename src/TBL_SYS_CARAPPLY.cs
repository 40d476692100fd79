/*
 * Reads and writes vehicle-use applications in the MySQL table TBL_SYS_CARAPPLY through the
 * project's MySqlHelper, mapping rows to the TBL_SYS_CARAPPLY model. Add and Update bind every
 * model property as a named parameter. GetModel, QueryList and DataTableToList all pass rows
 * through DataRowToModel, while the other queries hand back raw DataSet or DataTable results. Many
 * list and count methods append a caller-built WHERE or ORDER BY fragment as raw SQL, and single
 * literal values that are concatenated into quoted SQL go through SqlEscape. The CommonSql
 * builders return SQL text plus parameters without running them, and getCarApply and
 * DeleteCarApplyById also read or delete WORKFLOWTASK rows whose instanceid equals the application
 * ID.
 */
using ZalbeNo.IDAL;
using ZalbeNo.Common;
using ZalbeNo.Model.OA;
using ZalbeNo.Model;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL
{
	/// <summary>
	/// 数据访问类:TBL_SYS_CARAPPLY
	/// </summary>
	public class TBL_SYS_CARAPPLY:ITBL_SYS_CARAPPLY
	{
		/// <summary>
		/// Holds no fields, so an instance carries no state between calls.
		/// </summary>
		public TBL_SYS_CARAPPLY()
		{}

		/// <summary>
		/// Turns null into an empty string and then applies MySql.Data's EscapeString, which
		/// escapes quotes and backslashes so the value can sit between single quotes in hand-built
		/// SQL. The name is fully qualified because the using alias makes a bare MySqlHelper mean
		/// ZalbeNo.Common.MySqlHelper.
		/// </summary>
		private static string SqlEscape(string value)
		{
			return value == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
		}

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts rows with the given ID and leaves the yes/no decision on that count to
			// MySqlHelper.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from TBL_SYS_CARAPPLY");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.TBL_SYS_CARAPPLY model)
		{
			// Inserts one application with all 24 columns. Parameters are bound by name, so the
			// array order need not match the column list, but every @name in the VALUES list needs
			// an entry in the array.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into TBL_SYS_CARAPPLY(");
			// TITLE sits between EXTENDCODE3 and EXTENDCODE4 here. Adding a column means editing
			// this list, the VALUES list and the parameter array together.
			strSql.Append("ID,USERID,USERNAME,USERPHONE,CARID,CARNUM,USERMAN,DEPT,TYPE,RIDENUM,RIDEMANS,RIDEPURPOSE,STARTPOINT,DESTINATION,STARTTIME,FINISHTIME,STATE,EXTENDCODE2,EXTENDCODE3,TITLE,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,RETURN_STEP)");
			strSql.Append(" values (");
			strSql.Append("@ID,@USERID,@USERNAME,@USERPHONE,@CARID,@CARNUM,@USERMAN,@DEPT,@TYPE,@RIDENUM,@RIDEMANS,@RIDEPURPOSE,@STARTPOINT,@DESTINATION,@STARTTIME,@FINISHTIME,@STATE,@EXTENDCODE2,@EXTENDCODE3,@TITLE,@EXTENDCODE4,@EXTENDCODE5,@EXTENDCODE6,@RETURN_STEP)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@USERID", model.USERID),
					new MySqlParameter("@USERNAME", model.USERNAME),
					new MySqlParameter("@USERPHONE", model.USERPHONE),
					new MySqlParameter("@CARID", model.CARID),
					new MySqlParameter("@CARNUM", model.CARNUM),
					new MySqlParameter("@USERMAN", model.USERMAN),
					new MySqlParameter("@DEPT", model.DEPT),
					new MySqlParameter("@TYPE", model.TYPE),
					new MySqlParameter("@RIDENUM", model.RIDENUM),
					new MySqlParameter("@RIDEMANS", model.RIDEMANS),
					new MySqlParameter("@RIDEPURPOSE", model.RIDEPURPOSE),
					new MySqlParameter("@STARTPOINT", model.STARTPOINT),
					new MySqlParameter("@DESTINATION", model.DESTINATION),
					new MySqlParameter("@STARTTIME", model.STARTTIME),
					new MySqlParameter("@FINISHTIME", model.FINISHTIME),
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
					new MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
					new MySqlParameter("@TITLE", model.TITLE),
					new MySqlParameter("@EXTENDCODE4", model.EXTENDCODE4),
					new MySqlParameter("@EXTENDCODE5", model.EXTENDCODE5),
					new MySqlParameter("@EXTENDCODE6", model.EXTENDCODE6),
					new MySqlParameter("@RETURN_STEP", model.RETURN_STEP)};

            // ExecuteSql returns the affected-row count, so a one-row insert gives 1 and true, and
            // 0 gives false.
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
		/// 更新一条数据
		/// </summary>
		public bool Update(ZalbeNo.Model.TBL_SYS_CARAPPLY model)
		{
			// Overwrites every listed column from the model, so properties left unset in the model
			// are written as well. TITLE is not in this SET list, so Update never changes a stored
			// title.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TBL_SYS_CARAPPLY set ");
			strSql.Append("USERID=@USERID,");
			strSql.Append("USERNAME=@USERNAME,");
			strSql.Append("USERPHONE=@USERPHONE,");
			strSql.Append("CARID=@CARID,");
			strSql.Append("CARNUM=@CARNUM,");
			strSql.Append("USERMAN=@USERMAN,");
			strSql.Append("DEPT=@DEPT,");
			strSql.Append("TYPE=@TYPE,");
			strSql.Append("RIDENUM=@RIDENUM,");
			strSql.Append("RIDEMANS=@RIDEMANS,");
			strSql.Append("RIDEPURPOSE=@RIDEPURPOSE,");
			strSql.Append("STARTPOINT=@STARTPOINT,");
			strSql.Append("DESTINATION=@DESTINATION,");
			strSql.Append("STARTTIME=@STARTTIME,");
			strSql.Append("FINISHTIME=@FINISHTIME,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
			strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
			strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
			strSql.Append("EXTENDCODE5=@EXTENDCODE5,");
			strSql.Append("EXTENDCODE6=@EXTENDCODE6,");
			strSql.Append("RETURN_STEP=@RETURN_STEP");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@USERID", model.USERID),
					new MySqlParameter("@USERNAME", model.USERNAME),
					new MySqlParameter("@USERPHONE", model.USERPHONE),
					new MySqlParameter("@CARID", model.CARID),
					new MySqlParameter("@CARNUM", model.CARNUM),
					new MySqlParameter("@USERMAN", model.USERMAN),
					new MySqlParameter("@DEPT", model.DEPT),
					new MySqlParameter("@TYPE", model.TYPE),
					new MySqlParameter("@RIDENUM", model.RIDENUM),
					new MySqlParameter("@RIDEMANS", model.RIDEMANS),
					new MySqlParameter("@RIDEPURPOSE", model.RIDEPURPOSE),
					new MySqlParameter("@STARTPOINT", model.STARTPOINT),
					new MySqlParameter("@DESTINATION", model.DESTINATION),
					new MySqlParameter("@STARTTIME", model.STARTTIME),
					new MySqlParameter("@FINISHTIME", model.FINISHTIME),
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
					new MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
					new MySqlParameter("@EXTENDCODE4", model.EXTENDCODE4),
					new MySqlParameter("@EXTENDCODE5", model.EXTENDCODE5),
					new MySqlParameter("@EXTENDCODE6", model.EXTENDCODE6),
					new MySqlParameter("@RETURN_STEP", model.RETURN_STEP),
					new MySqlParameter("@ID", model.ID)};

            // False means no row had model.ID, because the WHERE clause matched nothing.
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(string ID)
		{
			
			// Removes the single row with this ID. It returns false when that ID does not exist.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TBL_SYS_CARAPPLY ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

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
		public bool DeleteList(string IDlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TBL_SYS_CARAPPLY ");
			MySqlParameter[] parameters;
			// BuildInClause produces the placeholder list for IN (...) from IDlist and returns the
			// matching parameters through out. The parameters variable is assigned only by that
			// call, so the call must come before ExecuteSql.
			strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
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
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.TBL_SYS_CARAPPLY GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from TBL_SYS_CARAPPLY ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

			// Maps only the first row returned and gives null when no row matches, so callers must
			// check for null before using the result.
			DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
			if (ds.Tables[0].Rows.Count > 0)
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
		public ZalbeNo.Model.TBL_SYS_CARAPPLY DataRowToModel(DataRow row)
		{
			// A null row gives back an empty model rather than null.
			ZalbeNo.Model.TBL_SYS_CARAPPLY model=new ZalbeNo.Model.TBL_SYS_CARAPPLY();
			if (row != null)
			{
				// For SQL NULL the DataRow indexer returns DBNull.Value, not null, so these checks
				// pass and ToString stores an empty string. Indexing a column the row's table
				// lacks throws.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["USERID"]!=null)
				{
					model.USERID=row["USERID"].ToString();
				}
				if(row["USERNAME"]!=null)
				{
					model.USERNAME=row["USERNAME"].ToString();
				}
				if(row["USERPHONE"]!=null)
				{
					model.USERPHONE=row["USERPHONE"].ToString();
				}
				if(row["CARID"]!=null)
				{
					model.CARID=row["CARID"].ToString();
				}
				if(row["CARNUM"]!=null)
				{
					model.CARNUM=row["CARNUM"].ToString();
				}
				if(row["USERMAN"]!=null)
				{
					model.USERMAN=row["USERMAN"].ToString();
				}
				if(row["DEPT"]!=null)
				{
					model.DEPT=row["DEPT"].ToString();
				}
				if(row["TYPE"]!=null)
				{
					model.TYPE=row["TYPE"].ToString();
				}
				// Parses RIDENUM only when its text is non-empty, so NULL, which becomes "" via
				// DBNull, leaves the model default. For example, "3" becomes 3m.
				if(row["RIDENUM"]!=null && row["RIDENUM"].ToString()!="")
				{
					model.RIDENUM=decimal.Parse(row["RIDENUM"].ToString());
				}
				if(row["RIDEMANS"]!=null)
				{
					model.RIDEMANS=row["RIDEMANS"].ToString();
				}
				if(row["RIDEPURPOSE"]!=null)
				{
					model.RIDEPURPOSE=row["RIDEPURPOSE"].ToString();
				}
				if(row["STARTPOINT"]!=null)
				{
					model.STARTPOINT=row["STARTPOINT"].ToString();
				}
				if(row["DESTINATION"]!=null)
				{
					model.DESTINATION=row["DESTINATION"].ToString();
				}
				// The date passes through its text form. A NULL column gives "" and is skipped,
				// leaving the property at its default.
				if(row["STARTTIME"]!=null && row["STARTTIME"].ToString()!="")
				{
					model.STARTTIME=DateTime.Parse(row["STARTTIME"].ToString());
				}
				if(row["FINISHTIME"]!=null && row["FINISHTIME"].ToString()!="")
				{
					model.FINISHTIME=DateTime.Parse(row["FINISHTIME"].ToString());
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
				}
				if(row["EXTENDCODE2"]!=null)
				{
					model.EXTENDCODE2=row["EXTENDCODE2"].ToString();
				}
				if(row["EXTENDCODE3"]!=null)
				{
					model.EXTENDCODE3=row["EXTENDCODE3"].ToString();
				}
			    // TITLE is read only if the row's table has that column. Every other column here
			    // is indexed directly and must be present in the source query.
			    if(row.Table.Columns.Contains("TITLE"))
				{
				    if (row["TITLE"] != null)
				    {
				        model.TITLE = row["TITLE"].ToString();
				    }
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
				if (row["RETURN_STEP"] != null)
				{
				    model.RETURN_STEP = row["RETURN_STEP"].ToString();
				}
		    }
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns 19 columns and omits TITLE, EXTENDCODE4 to EXTENDCODE6 and RETURN_STEP.
			// strWhere is appended after " where " as raw SQL and must not be null, because Trim
			// is called on it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,USERID,USERNAME,USERPHONE,CARID,CARNUM,USERMAN,DEPT,TYPE,RIDENUM,RIDEMANS,RIDEPURPOSE,STARTPOINT,DESTINATION,STARTTIME,FINISHTIME,STATE,EXTENDCODE2,EXTENDCODE3 ");
			strSql.Append(" FROM TBL_SYS_CARAPPLY ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MySqlHelper.Query(strSql.ToString());
		}

        /// <summary>
        /// 查询使用申请记录及其审批任务。
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetCarApplyAndTaskListByLicense(string strWhere)
		{
            StringBuilder strSql=new StringBuilder();
            // The left join keeps applications that have no task, with the task columns null, and
            // repeats an application once for each matching task. Task columns carry a "task"
            // prefix so they do not clash with same-named application columns such as ID and type.
            strSql.Append(@"select carapply.ID,
								   carapply.USERID,
								   carapply.USERNAME,
								   carapply.USERPHONE,
								   carapply.CARID,
								   carapply.CARNUM,
								   carapply.USERMAN,
								   carapply.DEPT,
								   carapply.TYPE,
								   carapply.RIDENUM,
								   carapply.RIDEMANS,
								   carapply.RIDEPURPOSE,
								   carapply.STARTPOINT,
								   carapply.DESTINATION,
								   carapply.STARTTIME,
								   carapply.FINISHTIME,
								   carapply.STATE,
								   carapply.EXTENDCODE2,
								   carapply.EXTENDCODE3,
								   carapply.TITLE,
								   task.ID as TaskId,
								   task.Previd as taskPrevid,
								   task.prevstepid as taskprevstepid,
								   task.flowid as taskflowid,
								   task.stepid as taskstepid,
								   task.stepname as taskstepname,
								   task.instanceid as taskinstanceid,
								   task.groupid as taskgroupid,
								   task.type as tasktype,
								   task.senderid as tasksenderid,
								   task.sendername as tasksendername,
								   task.sendertime as tasksendertime,
								   task.receiveid as taskreceiveid,
								   task.receivename as taskreceivename,
								   task.receivetime as taskreceivetime,
								   task.status as taskstatus,
								   task.opentime as taskopentime,
								   task.completedtime as taskcompletedtime,
								   task.completedtime1 as taskcompletedtime1,
								   task.sort as tasksort
							FROM TBL_SYS_CARAPPLY carapply
							left join workflowtask task
							  on carapply.Id = task.instanceid ");
			// The condition may refer to both aliases, carapply and task.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得查询分页数据
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Returns 0 when GetSingle yields null, and otherwise converts the scalar count to
			// int.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM TBL_SYS_CARAPPLY ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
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
        /// 获得查询分页数据
        /// </summary>
        public int GetRecordCount(string strWhere, string pOrgID)
        {
            StringBuilder strSql = new StringBuilder();
            // Cross-joins a one-row derived table s whose column cids holds get_Org_child_list's
            // result for the escaped pOrgID. Because s has one row, the count equals the number of
            // filtered t rows, and the caller's condition can refer to t and s.cids.
            strSql.Append("select count(1) FROM TBL_SYS_CARAPPLY t ,(select get_Org_child_list('" + SqlEscape(pOrgID) + "') cids) s ");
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
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// Numbers the rows from 1 in the requested order and keeps those whose number lies
			// between the bounds, inclusive. For example, startIndex 11 and endIndex 20 return ten
			// rows. orderby gets the prefix "T.", so it must name a column of T, optionally
			// followed by a direction. The default order is T.ID desc, and a null orderby or
			// strWhere throws on Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.ID desc");
			}
			strSql.Append(")AS Row, T.*  from TBL_SYS_CARAPPLY T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return MySqlHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// 分页查询用车申请信息
        /// </summary>
        /// <param name="PageIndex">当前页</param>
        /// <param name="PageSize">页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns>用车申请信息</returns>
        public List<ZalbeNo.Model.TBL_SYS_CARAPPLY> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex counts from 1, so PageIndex 3 with PageSize 20 gives offset 40, and "limit
            // 40, 20" returns rows 41 to 60. A PageIndex of 0 produces a negative offset, which
            // MySQL's LIMIT does not accept.
            int page_Index = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT t.* FROM TBL_SYS_CARAPPLY t  ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            // Without an order fragment the SQL gives no defined row order, so pages taken across
            // calls may overlap.
            if (order != null && order != "")
            {
                strSql.Append(" order by " + order);

            }
            strSql.Append(" limit "+page_Index.ToString()+", "+PageSize.ToString()+"" );
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString());
            // t.* returns every column, including TITLE, so DataRowToModel's direct column reads
            // all find their columns.
            return DataTableToList(dt);
        }
        /// <summary>
        /// An empty table yields an empty list, never null.
        /// </summary>
        private List<ZalbeNo.Model.TBL_SYS_CARAPPLY> DataTableToList(DataTable dt)
        {
            List<ZalbeNo.Model.TBL_SYS_CARAPPLY> modelList = new List<ZalbeNo.Model.TBL_SYS_CARAPPLY>();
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
        /// The left join adds the station name by matching DEPT to fire_station.sta_id.
        /// Applications with no matching station keep a null STA_NAME, and with no ORDER BY the
        /// page order is not defined by the SQL.
        /// </summary>
        public DataTable QueryTable(int PageIndex, int PageSize, string strwhere)
        {
            int page_Index = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT t.* , h.STA_NAME FROM TBL_SYS_CARAPPLY t  left join fire_station h on t.dept=h.sta_id");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            strSql.Append(" limit " + page_Index.ToString() + ", " + PageSize.ToString() + "");
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString());
            return dt;
        }
        /// <summary>
        /// 分页查询用车申请信息
        /// </summary>
        /// <param name="PageIndex">当前页</param>
        /// <param name="PageSize">页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns>用车申请信息</returns>
        public DataTable QueryTable(int PageIndex, int PageSize, string strwhere, string order)
        {
            // The order fragment can use columns of both t and h.
            int page_Index = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT t.* , h.STA_NAME FROM TBL_SYS_CARAPPLY t  left join fire_station h on t.dept=h.sta_id");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" order by  " + order);
            }
            strSql.Append(" limit " + page_Index.ToString() + ", " + PageSize.ToString() + "");
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString());
            return dt;
        }


        /// <summary>
        /// 分页查询用车申请信息
        /// </summary>
        /// <param name="PageIndex">当前页</param>
        /// <param name="PageSize">页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序条件</param>
        /// <param name="pOrgID">机构id</param>
        /// <returns>用车申请信息</returns>
        public DataTable QueryTable(int PageIndex, int PageSize, string strwhere, string order, string pOrgID)
        {
            // Offset arithmetic is the same as in QueryList.
            int page_Index = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            //只传car的id不行，因为如果子队和母单位用了同一辆车id肯定会不一样
            //这样就可以查到很多不该他们看到的东西
            strSql.Append("SELECT t.* , ttt.ORG_NAME FROM TBL_SYS_CARAPPLY t ");
            // The one-row derived table s exposes cids for the caller's strwhere to filter on.
            // pOrgID is escaped because it is placed inside quotes.
            strSql.Append("INNER JOIN ( SELECT get_Org_child_list ( '" + SqlEscape(pOrgID) + "' ) cids ) s ");
            // The inner join drops any application whose carid has no tbl_sys_car row, or whose
            // car has no fire_org row, and adds the owning organization's name.
            strSql.Append("INNER JOIN ( SELECT c.id, c.car_num, f.ORG_ID, f.ORG_NAME FROM tbl_sys_car c INNER JOIN fire_org f ON c.ORG_ID = f.ORG_ID ) ttt ON t.carid = ttt.id ");

            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" order by  " + order);
            }
            strSql.Append(" limit " + page_Index.ToString() + ", " + PageSize.ToString() + "");
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 根据用车申请id修改申请状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public CommonSql getEditStateSql(ZalbeNo.Model.TBL_SYS_CARAPPLY model)
		{
			// Builds, but does not run, an update of STATE and EXTENDCODE2 for model.ID. The
			// caller executes the returned CommonSql.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TBL_SYS_CARAPPLY set ");
			strSql.Append("STATE=@STATE,");
			strSql.Append("EXTENDCODE2=@EXTENDCODE2");
			strSql.Append(" where ID=@ID ");

			MySqlParameter[] parameters = {
					new MySqlParameter("@STATE", model.STATE),
                    new MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
                    new MySqlParameter("@ID", model.ID)
			};
            CommonSql c = new CommonSql();
            c.sql = strSql.ToString();
            c.param  = parameters;
            return c;
		}
        /// <summary>
        /// 编辑申请的车为不可用
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public CommonSql updateCarIsappaySql(ZalbeNo.Model.TBL_SYS_CAR model)
        {
            // Targets TBL_SYS_CAR rather than the application table, setting only ISAPPLY for the
            // car model's ID. The statement is returned to the caller without being run.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_CAR set ");
            strSql.Append("ISAPPLY=@ISAPPLY");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ISAPPLY", model.ISAPPLY),
                    new MySqlParameter("@ID", model.ID)
			};
            CommonSql c = new CommonSql();
            c.sql = strSql.ToString();
            c.param  = parameters;
            return c;
        }
        /// <summary>
        /// 申请批准后改申请说明
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public CommonSql updateCarapplySql(ZalbeNo.Model.TBL_SYS_CARAPPLY model)
        {
            // Returns the same SQL text and parameters as getEditReturnSql: only EXTENDCODE2 is
            // updated, keyed by ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_CARAPPLY set ");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2");
            strSql.Append(" where ID=@ID ");

            MySqlParameter[] parameters = {
					new MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
                    new MySqlParameter("@ID", model.ID)
			};
            CommonSql c = new CommonSql();
            c.sql = strSql.ToString();
            c.param  = parameters;
            return c;
        }
        /// <summary>
        /// 根据用车申请id修改返回状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public CommonSql getEditReturnSql(ZalbeNo.Model.TBL_SYS_CARAPPLY model)
        {
            // This statement is not executed here; EditReturnState runs the identical update
            // immediately.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_CARAPPLY set ");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2");
            strSql.Append(" where ID=@ID ");

            MySqlParameter[] parameters = {
					new MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
                    new MySqlParameter("@ID", model.ID)
			};
            CommonSql c = new CommonSql();
            c.sql = strSql.ToString();
            c.param = parameters;
            return c;
        }
        /// <summary>
        /// 根据使用申请id查询申请详情
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<DataTable> getCarApply(string id)
        {
            // The result holds the application table at index 0, with added name columns, and the
            // workflow tasks at index 1.
            List<DataTable> l = new List<DataTable>();
            string sql = "select l.* from tbl_sys_carapply l where l.id = '"+SqlEscape(id)+"' ";

            DataTable dt = MySqlHelper.QueryTable(sql);
            // This second read yields the model whose USERMAN and RIDEMANS fields are parsed
            // below. If no row has this id, GetModel returns null and the next line throws a
            // NullReferenceException.
            ZalbeNo.Model.TBL_SYS_CARAPPLY t = GetModel(id);
            string userman = t.USERMAN;
            string ridemans = t.RIDEMANS;
            string userman_name = "";
            string ridemans_name = "";
            //去掉用户id的“u_”前缀并加上引号
            if (!string.IsNullOrEmpty(userman))
            {
                // Turns a comma list into a quoted IN list. For example, "u_a1,u_b2" becomes
                // 'a1','b2'. Replace removes every "u_" in an entry, not only a leading one, and
                // each entry is escaped before it is quoted.
                string[] mans = userman.Split(',');
                for (int i = 0; i < mans.Length; i++)
                {
                    if (i == 0)
                    {
                        userman_name = "'" + SqlEscape(mans[i].Replace("u_", "")) + "'";
                    }
                    else
                    {
                        userman_name = userman_name + ",'" + SqlEscape(mans[i].Replace("u_", "")) + "'";
                    }
                }
            }
            // Handles RIDEMANS the same way USERMAN was handled above.
            if (!string.IsNullOrEmpty(ridemans))
            {
                string[] mans = ridemans.Split(',');
                for (int i = 0; i < mans.Length; i++)
                {
                    if (i == 0)
                    {
                        ridemans_name = "'" + SqlEscape(mans[i].Replace("u_", "")) + "'";
                    }
                    else
                    {
                        ridemans_name = ridemans_name + ",'" + SqlEscape(mans[i].Replace("u_", "")) + "'";
                    }
                }
            }
            string userman1 = "";
            string ridemans1 = "";
            if (!string.IsNullOrEmpty(userman_name))
            {
                // Names are joined in the order the query returns them, not the order in USERMAN.
                // Every name after the first gets a trailing space, so users Li and Wang give
                // "Li,Wang ". An uid listed twice still yields one name.
                string sql1 = "select users_name from tbl_sys_users where users_uid in (" + userman_name + ")";
                DataTable dt_userman = MySqlHelper.QueryTable(sql1);
                for (int i = 0; i < dt_userman.Rows.Count;i++ )
                {
                    if(i==0)
                    {
                        userman1 = dt_userman.Rows[i]["users_name"].ToString();
                    }
                    else
                    {
                        userman1 = userman1 + "," + dt_userman.Rows[i]["users_name"].ToString() +  " ";
                    }
                }
            }
            if (!string.IsNullOrEmpty(ridemans_name))
            {
                // Resolves RIDEMANS with the same query and joining rule as USERMAN.
                string sql1 = "select users_name from tbl_sys_users where users_uid in (" + ridemans_name + ")";
                DataTable dt_ridemans = MySqlHelper.QueryTable(sql1);
                for (int i = 0; i < dt_ridemans.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        ridemans1 = dt_ridemans.Rows[i]["users_name"].ToString();
                    }
                    else
                    {
                        ridemans1 = ridemans1 +  "," + dt_ridemans.Rows[i]["users_name"].ToString()  + " ";
                    }
                }
            }
            // Only the first row receives the resolved names. That row exists when GetModel above
            // found the id.
            dt.Columns.Add("USERMAN_NAME", Type.GetType("System.String"));
            dt.Columns.Add("RIDEMANS_NAME", Type.GetType("System.String"));
            dt.Rows[0]["USERMAN_NAME"] = userman1;
            dt.Rows[0]["RIDEMANS_NAME"] = ridemans1;
            l.Add(dt);//0位置对应使用申请
            // sort+0 makes MySQL compare sort numerically, so a step sorted 10 comes after 9
            // instead of between 1 and 2.
            string sql2 = "select * from WORKFLOWTASK t where instanceid = '"+SqlEscape(id)+"' order by sort+0 ";
            DataTable dt1 = MySqlHelper.QueryTable(sql2);
            l.Add(dt1);//1位置对应该使用申请的审批流程
            return l;
        }
        /// <summary>
        /// 驳回用车申请
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool EditState(ZalbeNo.Model.TBL_SYS_CARAPPLY model)
        {
            // Changes only STATE, runs at once, and returns whether a row with model.ID was
            // updated.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tbl_sys_carapply set ");
            strSql.Append("STATE=@STATE");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@STATE", model.STATE),
                    new MySqlParameter("@ID", model.ID)
			};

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
        /// 修改返回状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool EditReturnState(ZalbeNo.Model.TBL_SYS_CARAPPLY model)
        {
            // Runs the same EXTENDCODE2 update that getEditReturnSql only builds, and returns true
            // when a row changed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tbl_sys_carapply set ");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
                    new MySqlParameter("@ID", model.ID)
			};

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
        /// 首页近七天用车申请统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable homeApplySta(string strWhere)
        {
            // Builds a seven-row date table from the application server's clock. With i going from
            // 7 down to 1, AddDays(-i + 1) gives today-6 through today, and " union " separates
            // the selects.
            int n = 7;

            string d = "";
            //日期表
            for (int i = n; i > 0; i--)
            {
                if (i < n)
                {
                    d += " union ";
                }
                d += "select '" + DateTime.Now.AddDays(-i + 1).ToString("yyyy-MM-dd") + "' D";
            }
            StringBuilder strSql = new StringBuilder();
            // The left join from the date list keeps days with no applications, and IFNULL reports
            // them as 0.
            strSql.Append("with t1 as (" + d + ") ");
            strSql.Append(" select date_format(t1.d,'%Y-%m-%d') as RIQI, IFNULL(t2.num, 0) as NUM from t1 left join (");
            strSql.Append(" select date_format( STARTTIME, '%Y-%m-%d' ) as STARTTIME , count(1) as num from tbl_sys_carapply t where");
            // strWhere becomes the condition of a subquery on tbl_sys_car that picks car IDs. It
            // must therefore be a non-empty condition on tbl_sys_car columns, because an empty
            // value leaves "where )" in the SQL.
            strSql.Append(" carid in (select id from tbl_sys_car where " + strWhere + " )");
            strSql.Append(" group by date_format( STARTTIME, '%Y-%m-%d')");
            // STARTTIME here is t2's alias, the yyyy-MM-dd text of the start time, so each day
            // matches the count for that calendar date.
            strSql.Append(" ) t2 ON t1.d =STARTTIME   order by t1.d");
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 根据车牌号查询申请状态
        /// </summary>
        /// <param name="CarPlate"></param>
        /// <returns></returns>
        public DataTable getCarApplyModelByCarPlate(string CarPlate,string Time)
        {
            // Returns applications for the plate whose start-to-finish interval contains Time,
            // with both ends inclusive. Results are ordered by start ascending, then finish
            // descending.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select c.USERNAME,c.USERPHONE,c.CARNUM,c.RIDENUM,c.RIDEPURPOSE,c.STARTPOINT,c.DESTINATION,c.STARTTIME,c.FINISHTIME,c.STATE,c.EXTENDCODE2,c.TITLE, ");
            // The whole USERMAN value, stripped of "u_", is compared to one uid, so a name is
            // found only when USERMAN holds a single ID.
            strSql.Append("(select u.users_name from tbl_sys_users u where REPLACE ( c.userman, 'u_','' ) = u.users_uid) userman_name, ");
            // Wraps the list and each uid in commas so that only whole entries match. For example,
            // ",a1,b2," contains ",b2," but not ",b,". GROUP_CONCAT then joins all matching names
            // with commas.
            strSql.Append("(select GROUP_CONCAT(u.users_name) from tbl_sys_users u where instr(CONCAT(',',REPLACE ( c.ridemans, 'u_','' ),','), CONCAT(',',u.users_uid,',' ))<> 0) ridemans_name ");
            strSql.Append("from tbl_sys_carapply c ");
            strSql.Append(" where carnum = '"+SqlEscape(CarPlate)+"' ");
            strSql.Append("and starttime <= date_format('"+SqlEscape(Time)+"','%Y-%m-%d %H:%i:%s') ");
            strSql.Append("and finishtime >= date_format('" + SqlEscape(Time) + "','%Y-%m-%d %H:%i:%s') ");
            strSql.Append("order by starttime,finishtime desc ");

            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 根据id删除用车申请和该记录的审批记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteCarApplyById(string id)
        {
            // Builds both deletes with escaped quoted ids and passes them together to
            // ExecuteSqlTran, returning its result. Tasks are matched by instanceid, the same link
            // used in getCarApply.
            string sql1 = "delete from TBL_SYS_CARAPPLY where ID = '"+SqlEscape(id)+"'";
            string sql2 = "delete from WORKFLOWTASK where instanceid = '"+SqlEscape(id)+"'";
            List<string> L = new List<string>();
            L.Add(sql1);
            L.Add(sql2);
            bool result = MySqlHelper.ExecuteSqlTran(L);
            if (result == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 根据机构id和日期统计用车申请
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="findDate"></param>
        /// <returns></returns>
        public DataTable getCarApplySta2(string orgId, string findDate)
        {
            // Selects state '1' applications for cars of the organization, matched by plate. The
            // yyyy-MM-dd strings compare in date order. A start on or after the day and a finish
            // on or before it, given finish is not before start, leave only applications that
            // start and finish on that day.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.CARNUM,c.USERNAME,c.STATE,c.STARTTIME,c.EXTENDCODE2 from tbl_sys_carapply c ");
            strSql.Append(" where c.carnum in (select cc.car_num from tbl_sys_car cc where cc.org_id = '"+SqlEscape(orgId)+"') ");
            strSql.Append("and STATE = '1' ");
            strSql.Append("and date_format(STARTTIME, '%Y-%m-%d') >= ");
            strSql.Append("date_format('" + SqlEscape(findDate) + "', '%Y-%m-%d') ");
            strSql.Append("and date_format(FINISHTIME, '%Y-%m-%d') <= ");
            strSql.Append("date_format('" + SqlEscape(findDate) + "', '%Y-%m-%d') ");
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 查已经审批通过的车
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllCarsApproved()
        {
            // Limits results to cars of one fixed org_id with class '0' in state '1'. The between
            // clause has equal bounds, so it keeps applications starting on the database server's
            // current date.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from tbl_sys_carapply ");
            strSql.Append("where carnum in ( ");
            strSql.Append("select car_num from tbl_sys_car where org_id = 'fbbb44bb458c4336a84e009df74c8598' and class = '0') ");
            strSql.Append("and state='1' ");
            strSql.Append("and date_format(starttime, '%Y-%m-%d') between ");
            strSql.Append("date_format(sysdate, '%Y-%m-%d') and date_format(sysdate, '%Y-%m-%d') ");

            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 查已经审批通过并已返回的车
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllCarsApprovedAndReturned()
        {
            // Applies the same car, state and today filters as GetAllCarsApproved, plus
            // EXTENDCODE2 = '2'.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from tbl_sys_carapply ");
            strSql.Append("where carnum in ( ");
            strSql.Append("select car_num from tbl_sys_car where org_id = 'fbbb44bb458c4336a84e009df74c8598' and class = '0') ");
            strSql.Append("and state='1' and  EXTENDCODE2 ='2' ");
            strSql.Append("and date_format(starttime, '%Y-%m-%d') between ");
            strSql.Append("date_format(sysdate, '%Y-%m-%d') and date_format(sysdate, '%Y-%m-%d') ");

            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 查询用车申请信息
        /// </summary>
        /// <param name="strwhere">查询条件</param>
        /// <returns>用车申请信息</returns>
        public DataTable GetUseListHomePage(string strwhere)
        {
            // Uses the same car and organization join as the pOrgID overload of QueryTable, but
            // with no s table, ordering or paging. strwhere alone limits the rows.
            StringBuilder strSql = new StringBuilder();
            //只传car的id不行，因为如果子队和母单位用了同一辆车id肯定会不一样
            //这样就可以查到很多不该他们看到的东西
            strSql.Append("SELECT t.* , ttt.ORG_NAME FROM TBL_SYS_CARAPPLY t ");
            strSql.Append("INNER JOIN ( SELECT c.id, c.car_num, f.ORG_ID, f.ORG_NAME FROM tbl_sys_car c INNER JOIN fire_org f ON c.ORG_ID = f.ORG_ID ) ttt ON t.carid = ttt.id ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        #endregion  ExtensionMethod
	}
}
