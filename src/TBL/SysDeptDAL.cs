/*
 * Maps TBL_SYS_DEPT rows to TBL_SYS_DEPT_Model objects and writes them back through MySqlHelper:
 * lookup by ID, two insert and two update variants, physical and logical batch delete, counts of
 * departments or employees, and a paged list. The paged query adds each department's organisation
 * name through a subquery column named OGR_NAME. Only the single-argument DataRowToModel reads
 * that column into ORG_NAME, so models from GetModelByID never get ORG_NAME. Both batch deletes
 * rely on BuildIdParameters to turn an ID list into numbered placeholders with matching
 * parameters. DelDept only sets IS_DEL to '1', while Delete removes the rows.
 */
using System;
using System.Data;
using System.Text;
using ZalbeNo.Common;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
	  /// <summary>
    /// 数据访问类:数据访问类:部门设置
    /// </summary>
    public class SysDeptDAL : SysDeptIDAL
    {

        #region  Method

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private void DataRowToModel(TBL_SYS_DEPT_Model model, DataRow dr)
        {
            // Fills the given model in place for GetModelByID, skipping DBNull columns. It does
            // not read OGR_NAME, so ORG_NAME stays unset.
            if (!DBNull.Value.Equals(dr["ID"]))
            {
                model.ID = dr["ID"].ToString();
            }
            if (!DBNull.Value.Equals(dr["ORG_CLASS"]))
            {
                model.ORG_CLASS = dr["ORG_CLASS"].ToString();
            }
            if (!DBNull.Value.Equals(dr["ORG_ID"]))
            {
                model.ORG_ID = dr["ORG_ID"].ToString();
            }
            if (!DBNull.Value.Equals(dr["DEPT_NAME"]))
            {
                model.DEPT_NAME = dr["DEPT_NAME"].ToString();
            }
            if (!DBNull.Value.Equals(dr["IS_DEL"]))
            {
                model.IS_DEL = dr["IS_DEL"].ToString();
            }

        }

        private TBL_SYS_DEPT_Model DataRowToModel(DataRow dr)
        {
            TBL_SYS_DEPT_Model model = new TBL_SYS_DEPT_Model();
            // A null row yields an empty model instead of an exception.
            if (dr != null)
            {
                if (!DBNull.Value.Equals(dr["ID"]))
                {
                    model.ID = dr["ID"].ToString();
                }
                if (!DBNull.Value.Equals(dr["ORG_CLASS"]))
                {
                    model.ORG_CLASS = dr["ORG_CLASS"].ToString();
                }
                if (!DBNull.Value.Equals(dr["ORG_ID"]))
                {
                    model.ORG_ID = dr["ORG_ID"].ToString();
                }
                if (!DBNull.Value.Equals(dr["DEPT_NAME"]))
                {
                    model.DEPT_NAME = dr["DEPT_NAME"].ToString();
                }
                if (!DBNull.Value.Equals(dr["IS_DEL"]))
                {
                    model.IS_DEL = dr["IS_DEL"].ToString();
                }
                // OGR_NAME is the alias produced by QueryPage's subquery. A table without that
                // column makes this DataRow indexer throw, so this overload only suits results
                // shaped like QueryPage's.
                if (!DBNull.Value.Equals(dr["OGR_NAME"]))
                {
                    model.ORG_NAME = dr["OGR_NAME"].ToString();
                }
               
            }
            return model;
        }

        private List<TBL_SYS_DEPT_Model> DataTableToList(DataTable dt)
        {
            List<TBL_SYS_DEPT_Model> lm = new List<TBL_SYS_DEPT_Model>();

            // An empty table gives an empty list, never null.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    lm.Add(DataRowToModel(dr));
                }
            }

            return lm;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TBL_SYS_DEPT_Model GetModelByID(string ID)
        {
            TBL_SYS_DEPT_Model model = null;
            string sqlText = @"select * from TBL_SYS_DEPT where ID=@ID";
            MySqlParameter[] parameters = {
				    new MySqlParameter("@ID", MySqlDbType.VarChar,36){Value = ID}			};
            DataTable dt = MySqlHelper.QueryTable(sqlText, parameters);
            // Only the first matching row is mapped. No match returns null.
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_DEPT_Model();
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
        public bool Add(TBL_SYS_DEPT_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // ID is not supplied, so it comes from the table itself. Unlike AddDept, this version
            // also writes ORG_CLASS and sizes ORG_ID at 36 characters.
            strSql.Append("insert into TBL_SYS_DEPT (ORG_CLASS,ORG_ID,DEPT_NAME,IS_DEL)");
            strSql.Append("values");
            strSql.Append("(@ORG_CLASS,@ORG_ID,@DEPT_NAME,@IS_DEL)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_CLASS", MySqlDbType.VarChar,1){Value = model.ORG_CLASS},
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36){Value = model.ORG_ID},
					new MySqlParameter("@DEPT_NAME", MySqlDbType.VarChar,50){Value = model.DEPT_NAME},
					new MySqlParameter("@IS_DEL", MySqlDbType.VarChar,1){Value = model.IS_DEL}			};
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // True means at least one row was inserted. Database errors are not caught and reach
            // the caller.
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
        public bool Delete(string IDList)
        {
            // Splits on quote-comma-quote, so "a','b" yields two IDs bound as separate parameters.
            // Null or empty input becomes one empty ID.
            string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            StringBuilder names = new StringBuilder();
            MySqlParameter[] parameters = BuildIdParameters(ids, names);
            string sqlText = "delete from TBL_SYS_DEPT where ID in(" + names.ToString() + ")";
            try
            {
                // Rows are removed outright, whereas DelDept below only marks them. Any exception
                // gives false; otherwise the result is true even when nothing matched.
                MySqlHelper.ExecuteSql(sqlText, parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static MySqlParameter[] BuildIdParameters(string[] ids, StringBuilder names)
        {
            // For three IDs, names receives "@ID0,@ID1,@ID2" and the array holds parameters with
            // those names in the same order, so the IN list and the bindings line up.
            MySqlParameter[] parameters = new MySqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                if (i > 0)
                {
                    names.Append(",");
                }
                names.Append("@ID" + i);
                parameters[i] = new MySqlParameter("@ID" + i, ids[i]);
            }
            return parameters;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Edit(TBL_SYS_DEPT_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_DEPT set ");
            strSql.Append("ORG_CLASS=@ORG_CLASS,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("DEPT_NAME=@DEPT_NAME,");
            strSql.Append("IS_DEL=@IS_DEL ");
            strSql.Append(" where ID=@ID");
            // Parameters carry no explicit type or size. All four data columns are overwritten,
            // IS_DEL included, so this method can also change whether a department is marked
            // deleted.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_CLASS", model.ORG_CLASS),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@DEPT_NAME", model.DEPT_NAME),
					new MySqlParameter("@IS_DEL", model.IS_DEL),
					new MySqlParameter("@ID", model.ID)			};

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
        /// 获得记录总数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TBL_SYS_DEPT ");
            // strWhere must not be null, because Trim is called on it. An empty or all-blank
            // string counts every row; any other text is pasted verbatim as the condition.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar is reported as 0; otherwise the value is converted to int. Database
            // errors are not caught here.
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
        /// 获得数据列表
        /// </summary>
        public List<TBL_SYS_DEPT_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 获得部门分页列表
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="strwhere"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex is 1-based and becomes the row offset in MySQL's "limit offset, count".
            // For example, page 3 with 20 rows per page gives "limit 40, 20", which is rows 41 to
            // 60; page 1 gives offset 0.
            int endRecord = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // The correlated subquery returns each department's organisation name under the alias
            // OGR_NAME, which DataRowToModel(dr) reads. Conditions and ordering can refer to the
            // department table through the alias t.
            strSql.Append(@"SELECT t.*,(select org_name from tbl_sys_org o where o.id = t.org_id ) OGR_NAME FROM TBL_SYS_DEPT t  ");
            // strwhere and order are appended verbatim, so each must be a complete SQL fragment.
            // Null or empty skips that clause.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + endRecord.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.QueryTable(strSql.ToString());
        }

		#region	逻辑代码

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool AddDept(TBL_SYS_DEPT_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // ORG_CLASS is left out, so that column gets the table's own value. ORG_ID is bound as
            // up to 50 characters here, against 36 in Add.
            strSql.Append("insert into TBL_SYS_DEPT (ORG_ID,DEPT_NAME,IS_DEL)");
            strSql.Append("values");
            strSql.Append("(@ORG_ID,@DEPT_NAME,@IS_DEL)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,50){Value = model.ORG_ID},
					new MySqlParameter("@DEPT_NAME", MySqlDbType.VarChar,50){Value = model.DEPT_NAME},
					new MySqlParameter("@IS_DEL", MySqlDbType.VarChar,1){Value = model.IS_DEL}			};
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
        public bool EditDept(TBL_SYS_DEPT_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_SYS_DEPT set ");
            strSql.Append("ORG_ID=@ORG_ID,");
            // Only ORG_ID and DEPT_NAME change; ORG_CLASS and IS_DEL keep their stored values,
            // unlike in Edit.
            strSql.Append("DEPT_NAME=@DEPT_NAME ");
            strSql.Append(" where ID=@ID");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@DEPT_NAME", model.DEPT_NAME),
					new MySqlParameter("@ID", model.ID)			};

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
        /// 获得人员记录总数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetEmpCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts rows of TBL_SYS_EMP, not departments. The null and blank rules are the same
            // as in GetRecordCount.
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
        /// 批量逻辑删除数据
        /// </summary>
        public bool DelDept(string DeptList)
        {
            // Accepts a plain comma list and trims spaces and single quotes from each part, so
            // "'a', 'b'" and "a,b" both give ["a","b"]. Because the comma is the separator, an ID
            // containing a comma cannot be passed.
            string[] ids = (DeptList ?? "").Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = ids[i].Trim().Trim('\'');
            }
            StringBuilder names = new StringBuilder();
            MySqlParameter[] parameters = BuildIdParameters(ids, names);
            // Rows stay in the table with IS_DEL set to '1'. Any exception returns false;
            // otherwise the result is true even if no ID matched.
            string sqlText = "update TBL_SYS_DEPT set IS_DEL = '1' where ID in(" + names.ToString() + ")";
            try
            {
                MySqlHelper.ExecuteSql(sqlText, parameters);  
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #endregion  Method
	} // end class
} // end namespace
