/*
 * Reads and writes duty roster rows in the MySQL table OA_DUTYMANAGE and builds the related lists,
 * org/employee trees and statistics through the project's MySqlHelper. The class keeps no state:
 * each method builds its own SQL text and parameter array, runs one helper call and returns a
 * bool, count, DataTable or model. Single records are keyed by the string ID. DataRowToModel is
 * the one mapper from rows to OA_DUTYMANAGE models, used by GetModel and, through DataTableToList,
 * by the paged QueryList. Several query methods append caller-supplied SQL fragments (where,
 * order) verbatim, so those fragments must be complete SQL that refers to the alias the query uses
 * (t).
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Collections.Generic;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Common;
using ZalbeNo.Model.OA;
using MySql.Data.MySqlClient;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.OA
{
	/// <summary>
	/// 数据访问类:OA_DUTYMANAGE
	/// </summary>
	public class OA_DUTYMANAGE:IOA_DUTYMANAGE
	{
		public OA_DUTYMANAGE()
		{}

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts rows with the given ID and lets MySqlHelper.Exists turn that count into a
			// bool.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OA_DUTYMANAGE");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA.OA_DUTYMANAGE model)
		{
			// Inserts 13 columns; PHOTO and TASKTYPE are not written here, unlike AddTran, so a
			// row added this way gets whatever the table defaults those two columns to.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OA_DUTYMANAGE(");
			strSql.Append("ID,EMP_ID,EMP_NAME,EMP_PHONE,PROF,DUTY_DATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,ORG_ID,SORT)");
			strSql.Append(" values (");
			strSql.Append("@ID,@EMP_ID,@EMP_NAME,@EMP_PHONE,@PROF,@DUTY_DATE,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@EXTENDCODE5,@ORG_ID,@SORT)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EMP_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@PROF", MySqlDbType.VarChar,500),
					new MySqlParameter("@DUTY_DATE", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE5", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@SORT", MySqlDbType.Int32)};
			// Each index must match the position in the parameter array above; reordering one
			// without the other binds values to the wrong placeholders.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.EMP_ID;
			parameters[2].Value = model.EMP_NAME;
			parameters[3].Value = model.EMP_PHONE;
			parameters[4].Value = model.PROF;
			parameters[5].Value = model.DUTY_DATE;
			parameters[6].Value = model.EXTENDCODE1;
			parameters[7].Value = model.EXTENDCODE2;
			parameters[8].Value = model.EXTENDCODE3;
			parameters[9].Value = model.EXTENDCODE4;
			parameters[10].Value = model.EXTENDCODE5;
			parameters[11].Value = model.ORG_ID;
			parameters[12].Value = model.SORT;

			// True only when the helper reports at least one affected row.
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
        /// 增加一条数据事务
        /// </summary>
        public bool AddTran(ZalbeNo.Model.OA.OA_DUTYMANAGE model)
        {
            // Same insert as Add plus PHOTO and TASKTYPE, sent through the transactional helper;
            // any exception is caught and reported as false, so callers cannot tell a failed
            // insert from a thrown error.
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into OA_DUTYMANAGE(");
                strSql.Append("ID,EMP_ID,EMP_NAME,EMP_PHONE,PROF,DUTY_DATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,ORG_ID,SORT,PHOTO,TASKTYPE)");
                strSql.Append(" values (");
                strSql.Append("@ID,@EMP_ID,@EMP_NAME,@EMP_PHONE,@PROF,@DUTY_DATE,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@EXTENDCODE5,@ORG_ID,@SORT,@PHOTO,@TASKTYPE)");
                MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EMP_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@PROF", MySqlDbType.VarChar,500),
					new MySqlParameter("@DUTY_DATE", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE5", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@SORT", MySqlDbType.Int32),
                    new MySqlParameter("@PHOTO", MySqlDbType.VarChar,100),
                    new MySqlParameter("@TASKTYPE", MySqlDbType.VarChar,36)};
                parameters[0].Value = model.ID;
                parameters[1].Value = model.EMP_ID;
                parameters[2].Value = model.EMP_NAME;
                parameters[3].Value = model.EMP_PHONE;
                parameters[4].Value = model.PROF;
                parameters[5].Value = model.DUTY_DATE;
                parameters[6].Value = model.EXTENDCODE1;
                parameters[7].Value = model.EXTENDCODE2;
                parameters[8].Value = model.EXTENDCODE3;
                parameters[9].Value = model.EXTENDCODE4;
                parameters[10].Value = model.EXTENDCODE5;
                parameters[11].Value = model.ORG_ID;
                parameters[12].Value = model.SORT;
                parameters[13].Value = model.PHOTO;
                parameters[14].Value = model.TASKTYPE;
                // The helper takes a dictionary of parameter array to SQL text; here it holds
                // exactly one statement, keyed by its own parameter array.
                Dictionary<MySqlParameter[], string> paramList = new Dictionary<MySqlParameter[], string>();
                paramList.Add(parameters, strSql.ToString());
                int rows = MySqlHelper.ExecuteSqlListParameterTran(paramList);
                if (rows > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(ZalbeNo.Model.OA.OA_DUTYMANAGE model)
		{
			// Overwrites every non-key column, including PHOTO and TASKTYPE, so a model with null
			// fields clears those columns; the row is chosen by ID alone.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OA_DUTYMANAGE set ");
			strSql.Append("EMP_ID=@EMP_ID,");
			strSql.Append("EMP_NAME=@EMP_NAME,");
			strSql.Append("EMP_PHONE=@EMP_PHONE,");
			strSql.Append("PROF=@PROF,");
			strSql.Append("DUTY_DATE=@DUTY_DATE,");
			strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
			strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
			strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
			strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
			strSql.Append("EXTENDCODE5=@EXTENDCODE5,");
			strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("SORT=@SORT,");
            strSql.Append("TASKTYPE=@TASKTYPE,");
            strSql.Append("PHOTO=@PHOTO");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EMP_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@PROF", MySqlDbType.VarChar,500),
					new MySqlParameter("@DUTY_DATE", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE5", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,50),
                    new MySqlParameter("@SORT", MySqlDbType.Int32),
                    new MySqlParameter("@TASKTYPE", MySqlDbType.VarChar,36),
                    new MySqlParameter("@PHOTO", MySqlDbType.VarChar,100),
                    new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			// The indexes are shifted by one compared with Add because @ID comes last in this
			// array.
			parameters[0].Value = model.EMP_ID;
			parameters[1].Value = model.EMP_NAME;
			parameters[2].Value = model.EMP_PHONE;
			parameters[3].Value = model.PROF;
			parameters[4].Value = model.DUTY_DATE;
			parameters[5].Value = model.EXTENDCODE1;
			parameters[6].Value = model.EXTENDCODE2;
			parameters[7].Value = model.EXTENDCODE3;
			parameters[8].Value = model.EXTENDCODE4;
			parameters[9].Value = model.EXTENDCODE5;
            parameters[10].Value = model.ORG_ID;
            parameters[11].Value = model.SORT;
            parameters[12].Value = model.TASKTYPE;
            parameters[13].Value = model.PHOTO;
            parameters[14].Value = model.ID;

			// False when no row has the given ID.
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
			
			// Removes at most the rows whose ID equals the argument; false when none matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_DUTYMANAGE ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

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
			// The IN list and its parameters both come from MySqlHelper.BuildInClause with the
			// prefix @ID, so the SQL text and the parameter array stay in step.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_DUTYMANAGE ");
			MySqlParameter[] parameters;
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
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.OA.OA_DUTYMANAGE GetModel(string ID)
		{
			
			// Selects all 15 stored columns but not PROF_NAME, which DataRowToModel only fills
			// when that column is present.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,EMP_ID,EMP_NAME,EMP_PHONE,PROF,DUTY_DATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,ORG_ID,SORT,PHOTO,TASKTYPE from OA_DUTYMANAGE ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.OA.OA_DUTYMANAGE model=new ZalbeNo.Model.OA.OA_DUTYMANAGE();
			// Only the first row is mapped; null is returned when the ID matches nothing.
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
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.OA.OA_DUTYMANAGE DataRowToModel(DataRow row)
		{
			// Copies each column into a new model as text; a DBNull value becomes an empty string
			// through ToString. A null row gives an empty model rather than null.
			ZalbeNo.Model.OA.OA_DUTYMANAGE model=new ZalbeNo.Model.OA.OA_DUTYMANAGE();
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["EMP_ID"]!=null)
				{
					model.EMP_ID=row["EMP_ID"].ToString();
				}
				if(row["EMP_NAME"]!=null)
				{
					model.EMP_NAME=row["EMP_NAME"].ToString();
				}
				if(row["EMP_PHONE"]!=null)
				{
					model.EMP_PHONE=row["EMP_PHONE"].ToString();
				}
				if(row["PROF"]!=null)
				{
					model.PROF=row["PROF"].ToString();
				}
				if(row["DUTY_DATE"]!=null)
				{
					model.DUTY_DATE=row["DUTY_DATE"].ToString();
				}
				if(row["EXTENDCODE1"]!=null)
				{
					model.EXTENDCODE1=row["EXTENDCODE1"].ToString();
				}
				if(row["EXTENDCODE2"]!=null)
				{
					model.EXTENDCODE2=row["EXTENDCODE2"].ToString();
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
                if (row["ORG_ID"] != null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				// The empty-string check skips SQL NULL (DBNull.ToString() is empty) so
				// decimal.Parse is not called on it; any other non-numeric text would make Parse
				// throw.
				if(row["SORT"]!=null && row["SORT"].ToString()!="")
				{
					model.SORT=decimal.Parse(row["SORT"].ToString());
                }
				if(row["PHOTO"]!=null)
				{
					model.PHOTO=row["PHOTO"].ToString();
				}
				if(row["TASKTYPE"]!=null)
				{
					model.TASKTYPE=row["TASKTYPE"].ToString();
				}
                // PROF_NAME exists only in result sets that add the dictionary subquery (QueryPage
                // and the by-date lists); the Contains check keeps rows from GetModel or GetList
                // from throwing on the missing column.
                if(row.Table.Columns.Contains("PROF_NAME"))
                {
                    if (row["PROF_NAME"] != null)
                    {
                        model.PROF_NAME = row["PROF_NAME"].ToString();
                    }
                }
                   
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns all stored columns without PROF_NAME; strWhere must be non-null, since Trim
			// is called on it, and an empty or blank value means no filter.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,EMP_ID,EMP_NAME,EMP_PHONE,PROF,DUTY_DATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,ORG_ID,SORT,PHOTO,TASKTYPE ");
			strSql.Append(" FROM OA_DUTYMANAGE ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Same filter rules as GetList; a null result from the helper is reported as 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OA_DUTYMANAGE ");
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
		/// 将数据表转换为实体列表
		/// </summary>
		private List<ZalbeNo.Model.OA.OA_DUTYMANAGE> DataTableToList(DataTable dt)
		{
			 // An empty table gives an empty list, never null.
			 List<ZalbeNo.Model.OA.OA_DUTYMANAGE> modelList = new List<ZalbeNo.Model.OA.OA_DUTYMANAGE>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				 foreach (DataRow dr in dt.Rows)
				{
					modelList.Add(DataRowToModel(dr));
				}
			}
			return modelList;
		}

		/// <summary>
		/// 查询分页数据列表
		/// </summary>
		public List<ZalbeNo.Model.OA.OA_DUTYMANAGE> QueryList(int PageIndex,int PageSize,string strwhere,string order)
	    {
		    // Pages are mapped through DataRowToModel, so the PROF_NAME column that QueryPage adds
		    // is carried into each model.
		    return DataTableToList(QueryPage(PageIndex,PageSize,strwhere,order));
	    }

		/// <summary>
		/// 查询表数据语句- 分页返回表
		/// </summary>
	    public DataTable QueryPage(int PageIndex, int PageSize,string strwhere,string order)
        {
            // PageIndex is 1-based: PageIndex 3 with PageSize 20 gives offset 40, and the LIMIT
            // below returns rows 41 to 60.
            int _index = (PageIndex - 1) * PageSize;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT t.*, ");
            // Looks up the display text for PROF in the DUTYPROF_TYPE dictionary; it yields NULL
            // when no dictionary entry matches.
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'DUTYPROF_TYPE' AND d.DIC_VALUE = t.PROF) PROF_NAME ");
            strSql.Append("FROM OA_DUTYMANAGE t ");

            // Null or empty strwhere and order are both skipped, so the defaults are no filter and
            // the database's own row order.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
			if(order!=null && order!="")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + _index.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 查询值班总数（按单位查询，按日期统计）
        /// </summary>
        public int GetDutyManageCountByOrgId(string orgId)
        {
            // Counts duty dates, not people: the inner query yields one row per DUTY_DATE for the
            // org, so an org with three people on one date and two on another returns 2. This
            // matches the row total of GetDutyManageListByOrgId before paging.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT count(1) from (");
            strSql.Append("SELECT t.DUTY_DATE, count(1) emp_num,GROUP_CONCAT(t.EMP_NAME) emp_name ");
            strSql.Append("FROM OA_DUTYMANAGE t ");
            strSql.Append(" where t.ORG_ID = @orgId ");
            strSql.Append("GROUP BY t.DUTY_DATE ");
            strSql.Append(") tt");
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };

            DataTable dt = MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
            // An empty result is treated as 0 rather than indexing a missing row.
            object obj = dt.Rows.Count > 0 ? dt.Rows[0][0] : null;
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
        /// 查询值班列表（按单位查询，按日期统计）
        /// </summary>
        public DataTable GetDutyManageListByOrgId(int PageIndex, int PageSize, string orgId)
        {
            // One row per duty date for the org, newest first, with the head count and
            // GROUP_CONCAT of names; paging uses the same 1-based offset as QueryPage.
            int _index = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.DUTY_DATE, count(1) emp_num,GROUP_CONCAT(t.EMP_NAME) emp_name ");
            strSql.Append("FROM OA_DUTYMANAGE t ");
            strSql.Append(" where t.ORG_ID = @orgId ");
            strSql.Append("GROUP BY t.DUTY_DATE ");
            strSql.Append("ORDER BY t.DUTY_DATE desc");
            strSql.Append(" limit " + _index.ToString() + ", " + PageSize.ToString());
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 查询值班总数（按条件统计）
        /// </summary>
        public int GetDutyManageCountByWhere(string where,string pOrgId)
        {
            // The derived table s is a single row whose cids comes from
            // get_Org_child_list(@pOrgId), so the cross join adds that value to every
            // OA_DUTYMANAGE row and the caller's where text can filter on s.cids.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT count(1) from (");
            strSql.Append("SELECT t.DUTY_DATE, count(1) emp_num,GROUP_CONCAT(t.EMP_NAME) emp_name,(select o.org_name from fire_org o where o.org_id = t.org_id) as ORG_name ");
            strSql.Append("FROM OA_DUTYMANAGE t,(select get_Org_child_list(@pOrgId) cids) s ");
            // Nothing is appended after the where text inside the subquery, so any GROUP BY that
            // makes the count per date has to be part of the where string itself.
            strSql.Append(" where " + where + "");
         
            strSql.Append(") tt");
            MySqlParameter[] parameters = { new MySqlParameter("@pOrgId", pOrgId) };

            DataTable dt = MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
            object obj = dt.Rows.Count > 0 ? dt.Rows[0][0] : null;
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
        /// 查询值班列表（按条件查询，按日期统计）
        /// </summary>
        public DataTable GetDutyManageListByWhere(int PageIndex, int PageSize,string where,string pOrgId)
        {
            // Pairs with GetDutyManageCountByWhere: same join and where text, plus org_id and
            // org_name columns, sorted by date then org descending and paged from the 1-based
            // PageIndex.
            int _index = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.DUTY_DATE, count(1) emp_num,GROUP_CONCAT(t.EMP_NAME) emp_name,org_id,(select o.org_name from fire_org o where o.org_id = t.org_id ) as org_name ");
            strSql.Append("FROM OA_DUTYMANAGE t,(select get_Org_child_list(@pOrgId) cids) s ");
            strSql.Append(" where " + where + "");
            // ORDER BY follows the where text directly, so any GROUP BY in it must come before
            // this point, which it does when it is part of where.
            strSql.Append(" ORDER BY t.DUTY_DATE desc, t.ORG_ID desc");
            strSql.Append(" limit " + _index.ToString() + ", " + PageSize.ToString());
            MySqlParameter[] parameters = { new MySqlParameter("@pOrgId", pOrgId) };
            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 查询值班列表（按日期查询，按照排序号排序）
        /// </summary>
        public DataTable GetDutyManageListByDutyDate(string DutyDate)
        {
            // Lists everyone on duty for one DUTY_DATE across all orgs, in SORT order, with the
            // PROF_NAME dictionary text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.*, ");
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'DUTYPROF_TYPE' AND d.DIC_VALUE = t.PROF) PROF_NAME ");
            strSql.Append("FROM OA_DUTYMANAGE t ");
            strSql.Append(" where t.DUTY_DATE = @DutyDate ");
            strSql.Append("ORDER BY t.SORT ");
            MySqlParameter[] parameters = { new MySqlParameter("@DutyDate", DutyDate) };
            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 查询值班列表（按单位和日期查询，按照排序号排序）
        /// </summary>
        public DataTable GetDutyManageListByDutyDate(string OrgId, string DutyDate)
        {
            // Same as the single-argument overload but limited to one org, with an extra ZHZXIMG
            // column taken from tbl_personaccess.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.*, ");
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'DUTYPROF_TYPE' AND d.DIC_VALUE = t.PROF) PROF_NAME ");
            // The picture is matched on org, employee name and the START_TIME day formatted as
            // YYYY-MM-DD, so it is found only when DUTY_DATE is stored as text in that same form;
            // LIMIT 1 keeps the scalar subquery to a single value when several records match.
            strSql.Append(" ,(SELECT PICTURE_URL from tbl_personaccess p WHERE p.ORG_ID = t.ORG_ID and date_format(p.START_TIME, '%Y-%m-%d') = t.DUTY_DATE \r\n                and `NAME`= t.EMP_NAME and EXTEND3 = '1000025' LIMIT 1) ZHZXIMG ");
            strSql.Append("FROM OA_DUTYMANAGE t ");
            strSql.Append(" where t.DUTY_DATE = @DutyDate AND t.ORG_ID = @OrgId ");

            strSql.Append("ORDER BY t.SORT ");
            MySqlParameter[] parameters = { new MySqlParameter("@DutyDate", DutyDate), new MySqlParameter("@OrgId", OrgId) };
            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 获得data树（隶属关系）
        /// </summary>
        public DataTable GetTree(string orgId)
        {
            // Builds one flat table of org nodes and employee nodes sharing the columns id, name,
            // pid, type, sort, mobile and PHOTO, so a caller can link nodes into a tree through
            // pid.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select o.org_id id, o.org_name name, o.pid pid, 'org' type,o.sort,'' as mobile,'' as PHOTO from FIRE_ORG o ,(select ");
            // With no orgId, cids is NULL; FIND_IN_SET with a NULL list returns NULL, so the org
            // half of the union then yields no rows.
            if(!string.IsNullOrWhiteSpace(orgId))
            {
                strSql.Append(" get_Org_child_Dept_list_OrgIds(@orgId) cids ) s ");
            }
            else
            {
                strSql.Append(" null cids ) s ");
            }
            // Keeps orgs of type '1' plus the requested org itself, but only those found in cids.
            strSql.Append(" where ( o.type = '1' OR o.org_id = @orgId )  and ");
            strSql.Append("find_in_set(org_id, cids)");
            // An employee's parent is the department when dept_id is set and the org otherwise, so
            // employees attach under departments where they have one; is_leader is used as the
            // sort value.
            strSql.Append("union select e.users_uid id, e.emp_name name,(case when e.dept_id is not null then e.dept_id else e.org_id end) as pid ,'emp' type,e.is_leader sort,e.emp_mobile as mobile,e.PHOTO from tbl_sys_emp e where");
            if (!string.IsNullOrWhiteSpace(orgId))
            {
                strSql.Append(" e.org_id = @orgId and ");
            }
            // Ordering by type desc puts 'org' rows before 'emp' rows, then higher sort values
            // first within each type.
            strSql.Append(" e.IS_ADMIN='0' and (e.users_uid is not null or e.users_uid != null)  and e.is_del='0' order by type desc, sort desc");
            // @orgId is always bound, as an empty string when orgId is null, because the org
            // filter above refers to it whether or not orgId was given.
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId ?? "") };
            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 获得data树（单位数）
        /// </summary>
        public DataTable GetOrgTree(string orgId)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike GetTree, the org half always uses get_Org_child_list and has no type filter,
            // and the employee half has no is_del condition.
            strSql.Append("select o.org_id ID, o.org_name NAME, o.pid pid, 'org' type,o.sort,'' as mobile,'' as PHOTO from FIRE_ORG o ,(select get_Org_child_list(@orgId) cids ) s where 1=1 and find_in_set(org_id,cids)  ");
            strSql.Append(" union select e.users_uid ID, e.emp_name NAME,(case when e.dept_id is not null then e.dept_id else e.org_id end) as pid ,'emp' type,e.is_leader sort,e.emp_mobile as mobile,e.PHOTO from tbl_sys_emp e where ");
            if (!string.IsNullOrWhiteSpace(orgId))
            {
                strSql.Append(" e.org_id = @orgId and ");
            }
            strSql.Append(" e.IS_ADMIN='0' and (e.users_uid is not null or e.users_uid != null) order by type desc, sort desc");
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId ?? "") };
            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 获得今日值班信息
        /// </summary>
        public DataTable getDutyToDayByOrgId(string orgId)
        {
            // Today is taken from the server's local clock, not the database's, and compared as
            // YYYY-MM-DD on both sides.
            String nowdate = DateTime.Now.ToString("yyyy-MM-dd");
            // Returns that org's duty rows for today in SORT order, with the PROF_NAME dictionary
            // text.
            String sql = "select t.*,(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'DUTYPROF_TYPE' AND d.DIC_VALUE = t.PROF) PROF_NAME from oa_dutymanage t where t.org_id = @orgId and date_format(t.duty_date,'%Y-%m-%d') = date_format('" + nowdate + "','%Y-%m-%d') order by t.sort ";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId ?? "") };
            return MySqlHelper.Query(sql, parameters).Tables[0];
        }
        #endregion  BasicMethod
        /// <summary>
        /// 获得指定查询条件下的用户值班情况统计
        /// </summary>
        /// <param name="whereStr"></param>
        /// <returns></returns>
        public DataTable getStaDutyHoliday(string whereStr)
        {
            // Pivots per-employee counts by extendcode3: the inner query counts rows per employee
            // and code, and the outer sums them into WEEKDAYS for '-1', WEEKEND for '0' and
            // HOLIDAY for '1'. For example, four '-1' rows and one '1' row give 4, 0, 1. whereStr
            // must be non-empty and written against alias t, because the where keyword is always
            // emitted.
            String sql = "SELECT EMP_ID,EMP_NAME,IFNULL(SUM(case extendcode3 when '-1' then num else 0 end),0) WEEKDAYS,IFNULL(SUM(case extendcode3 when '0' then num else 0 end),0) WEEKEND,IFNULL(SUM(case extendcode3 when '1' then num else 0 end),0) HOLIDAY from ( select t.emp_id, t.emp_name , t.extendcode3, count(*) as num from OA_DUTYMANAGE t where " + whereStr+" group by t.emp_id, t.emp_name, t.extendcode3 ) t GROUP BY emp_id,emp_name ";
            return MySqlHelper.QueryTable(sql);
        }
    }
}
