/*
 * Data access for the FIRE_DEPT table over MySQL, implementing IFIRE_DEPT by building SQL text and
 * passing it with MySqlParameter arrays to the shared MySqlHelper. The single-row methods (Exists,
 * Add, Update, Delete, GetModel) bind values by parameter name. List, count and page queries
 * instead append caller-supplied where and order text. Every read that yields entities goes
 * through DataRowToModel, either directly or through DataTableToList for paged results. The tree
 * methods return raw DataTables that join department rows with employee rows from TBL_SYS_EMP.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.FIRE;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
using ZalbeNo.Common;
using System.Collections.Generic;
namespace ZalbeNo.OracleDAL.FIRE
{
	/// <summary>
	/// 数据访问类:FIRE_DEPT
	/// </summary>
	public class FIRE_DEPT:IFIRE_DEPT
	{
		public FIRE_DEPT()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Builds a count(1) query keyed by a single ID parameter, and leaves the result test
			// to MySqlHelper.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_DEPT");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE.FIRE_DEPT model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_DEPT(");
			// Add writes A_PER and A_TIME but not U_PER or U_TIME, while Update does the reverse,
			// so creator fields are set once and only touched by inserts.
			strSql.Append("ID,NAME,ORG_ID,FID,FID_S,REMARKS,IS_DEL,A_PER,A_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5)");
			strSql.Append(" values (");
			strSql.Append("@ID,@NAME,@ORG_ID,@FID,@FID_S,@REMARKS,@IS_DEL,@A_PER,@A_TIME,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@EXTENDCODE5)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@FID", MySqlDbType.VarChar,500),
					new MySqlParameter("@FID_S", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,50),
					new MySqlParameter("@IS_DEL", MySqlDbType.VarChar,1),
					new MySqlParameter("@A_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE5", MySqlDbType.VarChar,500)};
			// Each array index must match the position of its parameter in the declaration above,
			// because the placeholders are matched by name and the values by index; swapping two
			// entries would store one field's value in another column.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.NAME;
			parameters[2].Value = model.ORG_ID;
			parameters[3].Value = model.FID;
			parameters[4].Value = model.FID_S;
			parameters[5].Value = model.REMARKS;
			parameters[6].Value = model.IS_DEL;
			parameters[7].Value = model.A_PER;
			parameters[8].Value = model.A_TIME;
			parameters[9].Value = model.EXTENDCODE1;
			parameters[10].Value = model.EXTENDCODE2;
			parameters[11].Value = model.EXTENDCODE3;
			parameters[12].Value = model.EXTENDCODE4;
			parameters[13].Value = model.EXTENDCODE5;

			// Returns true only when the insert reports at least one affected row.
			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
		public bool Update(ZalbeNo.Model.FIRE.FIRE_DEPT model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update FIRE_DEPT set ");
			strSql.Append("NAME=@NAME,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("FID=@FID,");
			strSql.Append("FID_S=@FID_S,");
			strSql.Append("REMARKS=@REMARKS,");
			strSql.Append("IS_DEL=@IS_DEL,");
			strSql.Append("U_PER=@U_PER,");
			strSql.Append("U_TIME=@U_TIME,");
			strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
			strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
			strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
			strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
			strSql.Append("EXTENDCODE5=@EXTENDCODE5");
			// ID is the only key; A_PER and A_TIME are absent from the set list, so an update
			// leaves them as stored.
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@FID", MySqlDbType.VarChar,500),
					new MySqlParameter("@FID_S", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,50),
					new MySqlParameter("@IS_DEL", MySqlDbType.VarChar,1),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE5", MySqlDbType.VarChar,500),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.NAME;
			parameters[1].Value = model.ORG_ID;
			parameters[2].Value = model.FID;
			parameters[3].Value = model.FID_S;
			parameters[4].Value = model.REMARKS;
			parameters[5].Value = model.IS_DEL;
			parameters[6].Value = model.U_PER;
			parameters[7].Value = model.U_TIME;
			parameters[8].Value = model.EXTENDCODE1;
			parameters[9].Value = model.EXTENDCODE2;
			parameters[10].Value = model.EXTENDCODE3;
			parameters[11].Value = model.EXTENDCODE4;
			parameters[12].Value = model.EXTENDCODE5;
			// The ID parameter is declared last here, unlike Add, so its value sits at index 13.
			parameters[13].Value = model.ID;

			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			// A missing ID gives zero affected rows and therefore false, not an exception.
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
			strSql.Append("delete from FIRE_DEPT ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
			strSql.Append("delete from FIRE_DEPT ");
			MySqlParameter[] parameters;
			// BuildInClause returns the placeholder text for the IN list and hands back the
			// matching parameters through the out argument, and those parameters must go into the
			// ExecuteSql call below.
			strSql.Append(" where ID in (" + ZalbeNo.Common.MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
			// The result is true when any listed ID was deleted, so a list where only some IDs
			// exist still returns true.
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
		public ZalbeNo.Model.FIRE.FIRE_DEPT GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,NAME,ORG_ID,FID,FID_S,REMARKS,IS_DEL,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5 from FIRE_DEPT ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE.FIRE_DEPT model=new ZalbeNo.Model.FIRE.FIRE_DEPT();
			// Only the first row is read, so GetModel returns null when no row matches and
			// otherwise a model filled by DataRowToModel.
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
		public ZalbeNo.Model.FIRE.FIRE_DEPT DataRowToModel(DataRow row)
		{
			// A null row gives back an empty model rather than null.
			ZalbeNo.Model.FIRE.FIRE_DEPT model=new ZalbeNo.Model.FIRE.FIRE_DEPT();
			if (row != null)
			{
				// Database NULLs arrive as DBNull rather than null, so these checks pass and
				// DBNull.ToString() stores an empty string in the field.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["NAME"]!=null)
				{
					model.NAME=row["NAME"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["FID"]!=null)
				{
					model.FID=row["FID"].ToString();
				}
				if(row["FID_S"]!=null)
				{
					model.FID_S=row["FID_S"].ToString();
				}
				if(row["REMARKS"]!=null)
				{
					model.REMARKS=row["REMARKS"].ToString();
				}
				if(row["IS_DEL"]!=null)
				{
					model.IS_DEL=row["IS_DEL"].ToString();
				}
				if(row["A_PER"]!=null)
				{
					model.A_PER=row["A_PER"].ToString();
				}
				if(row["A_TIME"]!=null)
				{
					model.A_TIME=row["A_TIME"].ToString();
				}
				if(row["U_PER"]!=null)
				{
					model.U_PER=row["U_PER"].ToString();
				}
				if(row["U_TIME"]!=null)
				{
					model.U_TIME=row["U_TIME"].ToString();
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
                // ORG_NAME is read only when the column is present, because only QueryPage selects
                // it; GetModel and GetList rows lack it, and indexing a missing column would
                // throw.
                if (row.Table.Columns.Contains("ORG_NAME") && row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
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
			strSql.Append("select ID,NAME,ORG_ID,FID,FID_S,REMARKS,IS_DEL,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5 ");
			strSql.Append(" FROM FIRE_DEPT ");
			// strWhere must not be null because Trim is called on it; an empty or whitespace-only
			// string gives an unfiltered select.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The returned DataSet has no ORG_NAME column.
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM FIRE_DEPT ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null scalar maps to 0; otherwise the count is converted to int.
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
        /// 【辅助方法】转换实体
        /// </summary>
        private List<ZalbeNo.Model.FIRE.FIRE_DEPT> DataTableToList(DataTable dt)
        {
            List<ZalbeNo.Model.FIRE.FIRE_DEPT> modelList = new List<ZalbeNo.Model.FIRE.FIRE_DEPT>();
            // An empty table gives an empty list, never null.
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
        /// 分页获取数据列表
        /// </summary>
        public List<ZalbeNo.Model.FIRE.FIRE_DEPT> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Because QueryPage adds the ORG_NAME column, models built here have ORG_NAME filled,
            // unlike those from GetModel.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        
        /// <summary>
        /// 【服务器分页】分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">当前页</param>
        /// <param name="PageSize">每页数</param>
        /// <param name="strwhere">条件</param>
        /// <param name="order">排序</param>
        /// <returns>返回结果集</returns>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex is 1-based and this value is the row offset; for example, PageIndex 3 and
            // PageSize 20 give 40, so the query ends in "limit 40, 20" and returns rows 41 to 60.
            int limit = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.*, ");
            // The correlated subquery looks up ORG_NAME in FIRE_ORG by ORG_ID for each department;
            // a department with no matching org gets NULL there.
            strSql.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME ");
            strSql.Append("FROM FIRE_DEPT t ");
            // Unlike GetList, null and empty strings are both tested here, so a null filter or
            // order is accepted; whitespace-only text is still appended.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            // The limit is always appended, so there is no unpaged call through this method.
            strSql.Append(" limit " + limit.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 按条件获取系统用户数量
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetEmpCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The count is taken over TBL_SYS_EMP, not FIRE_DEPT, and the where text must refer to
            // that table's columns.
            strSql.Append("select count(1) FROM TBL_SYS_EMP ");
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
        /// 根据部门Id修改是否删除状态
        /// </summary>
        /// <param name="DeptList"></param>
        /// <param name="isDel"></param>
        /// <returns></returns>
        public bool UpdateIsDel(string DeptList, string isDel)
        {
            MySqlParameter[] idParameters;
            // The IN list placeholders and their parameters come from BuildInClause, and @IS_DEL
            // is added as one more parameter.
            string sql = "update FIRE_DEPT set IS_DEL = @IS_DEL where ID in(" + MySqlHelper.BuildInClause(DeptList, "@ID", out idParameters) + ")";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@IS_DEL", MySqlDbType.VarChar,1)};
            parameters[0].Value = isDel;
            // The IS_DEL parameter and the ID parameters are merged into one array, because
            // ExecuteSql takes a single parameter set for the statement.
            List<MySqlParameter> allParameters = new List<MySqlParameter>(parameters);
            allParameters.AddRange(idParameters);
            try
            {
                // The affected row count is ignored, so true means only that no exception was
                // raised, even when no ID matched.
                MySqlHelper.ExecuteSql(sql, allParameters.ToArray());
                return true;
            }
            catch
            {
                // Any exception from the helper is swallowed and reported as false.
                return false;
            }
        }

        /// <summary>
        /// 根据部门ID删除数据
        /// </summary>
        /// <param name="DeptList"></param>
        /// <returns></returns>
        public bool getDelId(string DeptList)
        {
            MySqlParameter[] parameters;
            // Same statement as DeleteList, but success here is judged by the absence of an
            // exception rather than by the affected row count.
            string sql = "delete from FIRE_DEPT where  ID in(" + MySqlHelper.BuildInClause(DeptList, "@ID", out parameters) + ")";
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
        /// 根据部门ID获取部门成员ID树
        /// </summary>
        /// <param name="deptId"></param>
        /// <returns></returns>
        public DataTable getDeptEmpUidTree(string deptId)
        {
            // The first branch yields the department itself, with pid equal to its own id, type
            // 'dept' and sort 1. The second adds its employees where IS_ADMIN is '0', with
            // users_uid as id, the department as pid and is_leader as sort. Employees lacking
            // users_uid or dept_id are excluded. UNION drops exact duplicate rows, and ordering by
            // sort puts each row by that value against the department's fixed 1.
            string sql = "select s.id id,s.name name,s.id as pid ,'dept' type,1 sort from fire_dept s where s.id = @deptId "
                  + "union "
                  + "select e.users_uid id,e.emp_name name,e.dept_id as pid ,'emp' type,e.is_leader sort from tbl_sys_emp e where e.IS_ADMIN='0' and e.dept_id = @deptId "
                  + "and e.users_uid is not null and e.dept_id is not null order by sort";
            // The one @deptId parameter supplies both occurrences in the union.
            MySqlParameter[] parameters = {
                    new MySqlParameter("@deptId", MySqlDbType.VarChar,36)};
            parameters[0].Value = deptId;
            return MySqlHelper.Query(sql, parameters).Tables[0];

        }

        /// <summary>
        /// 根据部门ID获取部门成员树
        /// </summary>
        /// <param name="deptId"></param>
        /// <returns></returns>
        public DataTable getDeptEmpTree(string deptId)
        {
            // Same shape as getDeptEmpUidTree, but employees are keyed by e.id and there is no
            // null filter on users_uid or dept_id.
            string sql = "select s.id id, s.name name,s.id as pid ,'dept' type,1 sort from fire_dept s where s.id = @deptId "
              + "union "
              + "select e.id id, e.emp_name name,e.dept_id as pid ,'emp' type,e.is_leader sort from tbl_sys_emp e where e.IS_ADMIN='0' and e.dept_id = @deptId "
              + "order by sort";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@deptId", MySqlDbType.VarChar,36)};
            parameters[0].Value = deptId;

            return MySqlHelper.Query(sql, parameters).Tables[0];

        }
        /// <summary>
        /// 根据机构ID获取部门树
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable orgIdGetDeptList(string orgId)
        {
            // Columns are renamed to id, label and value: extendcode1 becomes id and the
            // department's own ID becomes value, ordered by extendcode1.
            string sql = "select d.extendcode1 as id,d.name as label,d.id as value from fire_dept d where d.org_id =  @orgId "
                + "order by d.extendcode1";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@orgId", MySqlDbType.VarChar,36)};
            parameters[0].Value = orgId;


            // Returns the first table of the result, which is empty when the org has no
            // departments.
            return MySqlHelper.Query(sql, parameters).Tables[0];


        }
		#endregion  BasicMethod
	}
}
