/*
 * Reads and writes rows of the MySQL table OA_ROLLCALL_PLAN through the project's MySqlHelper,
 * mapping each row to and from the model class of the same name. Add, Update, Delete and
 * DeleteList bind their values as MySqlParameter objects and report success as "at least one row
 * affected". GetModel, GetList, GetRecordCount and QueryPage read rows, and DataRowToModel and
 * DataTableToList turn the results into model objects. The where and order strings that callers
 * pass are appended to the SQL text as given. The overloads that take pOrgId cross join a one-row
 * derived table s so the caller's filter can use s.cids. The class holds no fields, so each call
 * builds and runs its own statement independently.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Model.OA;
using ZalbeNo.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.OA
{
    /// <summary>
    /// OA_ROLLCALL_PLAN
    /// </summary>
    public class OA_ROLLCALL_PLAN:IOA_ROLLCALL_PLAN
    {
        public OA_ROLLCALL_PLAN()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Counts rows with the given ID; the yes/no answer is decided by MySqlHelper.Exists
            // from that count query.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from OA_ROLLCALL_PLAN");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
            parameters[0].Value = ID;

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.OA.OA_ROLLCALL_PLAN model)
        {
            // Inserts all 21 columns of the model as one new row.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into OA_ROLLCALL_PLAN(");
            strSql.Append("ID,PLAN_NAME,TIME_TYPE,USERS_UID,USERS_NAME,LOCATION,REPORT_TIME,WORK_DAY,ORG_ID,ORG_NAME,ISSUEUID,ISSUENAME,STATE,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,USERS_UIDS)");
            strSql.Append(" values (");
            strSql.Append("@ID,@PLAN_NAME,@TIME_TYPE,@USERS_UID,@USERS_NAME,@LOCATION,@REPORT_TIME,@WORK_DAY,@ORG_ID,@ORG_NAME,@ISSUEUID,@ISSUENAME,@STATE,@REMARKS,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6,@USERS_UIDS)");
            // Placeholders are matched to parameters by name, so this array need not follow the
            // column order above. TIME_TYPE is listed third in the SQL but declared 20th here. The
            // index assignments below must follow this array's order, so TIME_TYPE is
            // parameters[19] and USERS_UIDS is parameters[20].
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar),
					new MySqlParameter("@PLAN_NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar,4000),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar,4000),
					new MySqlParameter("@LOCATION", MySqlDbType.VarChar),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@WORK_DAY", MySqlDbType.VarChar,20),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ISSUEUID", MySqlDbType.VarChar,50),
					new MySqlParameter("@ISSUENAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar),
					new MySqlParameter("@TIME_TYPE", MySqlDbType.VarChar,6),
					new MySqlParameter("@USERS_UIDS", MySqlDbType.VarChar)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.PLAN_NAME;
            parameters[2].Value = model.USERS_UID;
            parameters[3].Value = model.USERS_NAME;
            parameters[4].Value = model.LOCATION;
            parameters[5].Value = model.REPORT_TIME;
            parameters[6].Value = model.WORK_DAY;
            parameters[7].Value = model.ORG_ID;
            parameters[8].Value = model.ORG_NAME;
            parameters[9].Value = model.ISSUEUID;
            parameters[10].Value = model.ISSUENAME;
            parameters[11].Value = model.STATE;
            parameters[12].Value = model.REMARKS;
            parameters[13].Value = model.EXTEND1;
            parameters[14].Value = model.EXTEND2;
            parameters[15].Value = model.EXTEND3;
            parameters[16].Value = model.EXTEND4;
            parameters[17].Value = model.EXTEND5;
            parameters[18].Value = model.EXTEND6;
            parameters[19].Value = model.TIME_TYPE;
            parameters[20].Value = model.USERS_UIDS;

            // Returns true when ExecuteSql reports one or more rows inserted, otherwise false.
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
        public bool Update(ZalbeNo.Model.OA.OA_ROLLCALL_PLAN model)
        {
            // Overwrites every non-key column of the row whose ID equals model.ID. Fields the
            // caller left unset on the model are written too, so the model should be fully loaded
            // first, for example through GetModel.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update OA_ROLLCALL_PLAN set ");
            strSql.Append("PLAN_NAME=@PLAN_NAME,");
            strSql.Append("USERS_UID=@USERS_UID,");
            strSql.Append("USERS_NAME=@USERS_NAME,");
            strSql.Append("LOCATION=@LOCATION,");
            strSql.Append("REPORT_TIME=@REPORT_TIME,");
            strSql.Append("WORK_DAY=@WORK_DAY,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("ORG_NAME=@ORG_NAME,");
            strSql.Append("ISSUEUID=@ISSUEUID,");
            strSql.Append("ISSUENAME=@ISSUENAME,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("REMARKS=@REMARKS,");
            strSql.Append("EXTEND1=@EXTEND1,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("EXTEND3=@EXTEND3,");
            strSql.Append("EXTEND4=@EXTEND4,");
            strSql.Append("EXTEND5=@EXTEND5,");
            strSql.Append("EXTEND6=@EXTEND6,");
            strSql.Append("TIME_TYPE=@TIME_TYPE,");
            strSql.Append("USERS_UIDS=@USERS_UIDS");
            strSql.Append(" where ID=@ID ");
            // ID comes last in this array because the key is bound after the SET values; its value
            // is therefore parameters[20].
            MySqlParameter[] parameters = {
					new MySqlParameter("@PLAN_NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar,4000),
					new MySqlParameter("@USERS_NAME", MySqlDbType.VarChar,4000),
					new MySqlParameter("@LOCATION", MySqlDbType.VarChar),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar),
					new MySqlParameter("@WORK_DAY", MySqlDbType.VarChar,20),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ISSUEUID", MySqlDbType.VarChar,50),
					new MySqlParameter("@ISSUENAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND5", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND6", MySqlDbType.VarChar,50),
					new MySqlParameter("@TIME_TYPE", MySqlDbType.VarChar,6),
					new MySqlParameter("@USERS_UIDS", MySqlDbType.VarChar),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};
            parameters[0].Value = model.PLAN_NAME;
            parameters[1].Value = model.USERS_UID;
            parameters[2].Value = model.USERS_NAME;
            parameters[3].Value = model.LOCATION;
            parameters[4].Value = model.REPORT_TIME;
            parameters[5].Value = model.WORK_DAY;
            parameters[6].Value = model.ORG_ID;
            parameters[7].Value = model.ORG_NAME;
            parameters[8].Value = model.ISSUEUID;
            parameters[9].Value = model.ISSUENAME;
            parameters[10].Value = model.STATE;
            parameters[11].Value = model.REMARKS;
            parameters[12].Value = model.EXTEND1;
            parameters[13].Value = model.EXTEND2;
            parameters[14].Value = model.EXTEND3;
            parameters[15].Value = model.EXTEND4;
            parameters[16].Value = model.EXTEND5;
            parameters[17].Value = model.EXTEND6;
            parameters[18].Value = model.TIME_TYPE;
            parameters[19].Value = model.USERS_UIDS;
            parameters[20].Value = model.ID;

            // False means the row count reported for the statement was 0, for instance when no row
            // has model.ID.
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
            
            // Removes the single row with the given ID; returns true only if a row was actually
            // deleted.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from OA_ROLLCALL_PLAN ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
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
        public bool DeleteList(string IDlist)
        {
            // Deletes every row whose ID appears in IDlist. BuildInClause returns the text placed
            // inside "in (...)" and hands back the matching parameters, named from the "@ID"
            // prefix, through the out argument. Those parameters are then passed with the
            // statement.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from OA_ROLLCALL_PLAN ");
            MySqlParameter[] parameters;
            strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
            int rows=MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // True when at least one listed ID matched a row, even if others did not.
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
        public ZalbeNo.Model.OA.OA_ROLLCALL_PLAN GetModel(string ID)
        {
            
            // Loads one plan by ID. The explicit column list must include every column that
            // DataRowToModel reads, or the row indexer there throws.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,PLAN_NAME,USERS_UID,USERS_NAME,LOCATION,REPORT_TIME,WORK_DAY,TIME_TYPE,ORG_ID,ORG_NAME,ISSUEUID,ISSUENAME,STATE,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,USERS_UIDS from OA_ROLLCALL_PLAN ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
            parameters[0].Value = ID;

            ZalbeNo.Model.OA.OA_ROLLCALL_PLAN model=new ZalbeNo.Model.OA.OA_ROLLCALL_PLAN();
            DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
            // Only the first returned row is mapped; when no row matches, the caller gets null
            // rather than an empty model.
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
        public ZalbeNo.Model.OA.OA_ROLLCALL_PLAN DataRowToModel(DataRow row)
        {
            // Copies each column of the row into a new model as a string. The row's table must
            // contain all 21 columns, because the DataRow indexer throws for an unknown column
            // name.
            ZalbeNo.Model.OA.OA_ROLLCALL_PLAN model=new ZalbeNo.Model.OA.OA_ROLLCALL_PLAN();
            // A null row yields a model with all properties left at their defaults instead of
            // throwing.
            if (row != null)
            {
                // A database NULL arrives as DBNull.Value, which is not null, so it passes this
                // check and ToString turns it into an empty string.
                if(row["ID"]!=null)
                {
                    model.ID=row["ID"].ToString();
                }
                if(row["PLAN_NAME"]!=null)
                {
                    model.PLAN_NAME=row["PLAN_NAME"].ToString();
                }
                if(row["USERS_UID"]!=null)
                {
                    model.USERS_UID=row["USERS_UID"].ToString();
                }
                if(row["USERS_NAME"]!=null)
                {
                    model.USERS_NAME=row["USERS_NAME"].ToString();
                }
                if(row["LOCATION"]!=null)
                {
                    model.LOCATION=row["LOCATION"].ToString();
                }
                if(row["REPORT_TIME"]!=null)
                {
                    model.REPORT_TIME=row["REPORT_TIME"].ToString();
                }
                if(row["WORK_DAY"]!=null)
                {
                    model.WORK_DAY=row["WORK_DAY"].ToString();
                }
                if(row["ORG_ID"]!=null)
                {
                    model.ORG_ID=row["ORG_ID"].ToString();
                }
                if(row["ORG_NAME"]!=null)
                {
                    model.ORG_NAME=row["ORG_NAME"].ToString();
                }
                if(row["ISSUEUID"]!=null)
                {
                    model.ISSUEUID=row["ISSUEUID"].ToString();
                }
                if(row["ISSUENAME"]!=null)
                {
                    model.ISSUENAME=row["ISSUENAME"].ToString();
                }
                if(row["STATE"]!=null)
                {
                    model.STATE=row["STATE"].ToString();
                }
                if(row["TIME_TYPE"]!=null)
                {
                    model.TIME_TYPE=row["TIME_TYPE"].ToString();
                }
                if(row["REMARKS"]!=null)
                {
                    model.REMARKS=row["REMARKS"].ToString();
                }
                if(row["EXTEND1"]!=null)
                {
                    model.EXTEND1=row["EXTEND1"].ToString();
                }
                if(row["EXTEND2"]!=null)
                {
                    model.EXTEND2=row["EXTEND2"].ToString();
                }
                if(row["EXTEND3"]!=null)
                {
                    model.EXTEND3=row["EXTEND3"].ToString();
                }
                if(row["EXTEND4"]!=null)
                {
                    model.EXTEND4=row["EXTEND4"].ToString();
                }
                if(row["EXTEND5"]!=null)
                {
                    model.EXTEND5=row["EXTEND5"].ToString();
                }
                if(row["EXTEND6"]!=null)
                {
                    model.EXTEND6=row["EXTEND6"].ToString();
                }
                if(row["USERS_UIDS"]!=null)
                {
                    model.USERS_UIDS=row["USERS_UIDS"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns all plan columns, optionally filtered. strWhere must not be null because
            // Trim is called on it; an empty or all-whitespace string leaves out the where clause
            // and returns the whole table.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,PLAN_NAME,USERS_UID,USERS_NAME,LOCATION,REPORT_TIME,WORK_DAY,ORG_ID,ORG_NAME,ISSUEUID,ISSUENAME,STATE,REMARKS,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,TIME_TYPE,USERS_UIDS ");
            strSql.Append(" FROM OA_ROLLCALL_PLAN ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts rows that match strWhere, using the same null and blank rules as GetList.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) FROM OA_ROLLCALL_PLAN ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // A null result from GetSingle is reported as 0. Otherwise the count, which MySQL
            // returns as a 64-bit integer, is narrowed with Convert.ToInt32.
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
        /// Same count as above, but the table is cross joined with a one-row derived table s. Its
        /// column cids holds the result of get_Org_child_list for pOrgId, so strWhere can refer to
        /// s.cids. Because s has exactly one row, the join alone does not change the count.
        /// </summary>
        public int GetRecordCount(string strWhere, string pOrgId)
        {
            StringBuilder strSql = new StringBuilder();
            // pOrgId is placed inside a quoted SQL literal, so it goes through EscapeValue first.
            // If pOrgId is null, EscapeValue returns null, and C# concatenation then puts nothing
            // between the quotes.
            strSql.Append("select count(1) FROM OA_ROLLCALL_PLAN,(select get_Org_child_list('" + EscapeValue(pOrgId) + "') cids) s ");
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
        /// Escapes quote and backslash characters in value with the connector library's
        /// EscapeString. The full namespace is needed because MySqlHelper in this file is aliased
        /// to ZalbeNo.Common.MySqlHelper, which is a different class.
        /// </summary>
        private static string EscapeValue(string value)
        {
            return value == null ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Maps every row of dt through DataRowToModel in table order. An empty table gives an
        /// empty list, never null.
        /// </summary>
        private List<ZalbeNo.Model.OA.OA_ROLLCALL_PLAN>  DataTableToList(DataTable dt)
        {
            List<ZalbeNo.Model.OA.OA_ROLLCALL_PLAN> modelList = new List<ZalbeNo.Model.OA.OA_ROLLCALL_PLAN>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
		        {
			        modelList.Add(DataRowToModel(dr));
		        }
            }
            return modelList;
        }

        //查询一定范围的记录
        public List<ZalbeNo.Model.OA.OA_ROLLCALL_PLAN> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Returns one page of plans as models: QueryPage fetches the rows and DataTableToList
            // maps them.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// PageIndex counts from 1, and the page starts at offset (PageIndex - 1) * PageSize. For
        /// example, PageIndex 3 with PageSize 20 gives offset 40, so "limit 40, 20" returns rows 41
        /// to 60 of the ordered result.
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            int s;
            s = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* ");
            strSql.Append("FROM OA_ROLLCALL_PLAN t ");
            // Here null and "" both skip the clause, but unlike GetList a whitespace-only string
            // is still appended after "where".
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            // Without an order string, MySQL may return rows in any order, so consecutive pages
            // are not guaranteed to be disjoint.
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            // MySQL's "limit offset, count" form puts the offset first, which is why s precedes
            // PageSize here.
            strSql.Append(" limit " + s.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// Paged model list restricted by the pOrgId cross join; QueryPage does the work and
        /// DataTableToList maps the rows.
        /// </summary>
        public List<ZalbeNo.Model.OA.OA_ROLLCALL_PLAN> QueryList(int PageIndex, int PageSize, string strwhere, string order, string pOrgId)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order, pOrgId));
        }

        /// <summary>
        /// Same paging as the overload above, plus the one-row table s holding
        /// get_Org_child_list(pOrgId) as cids for use in strwhere. The C# variable s (the row
        /// offset) is unrelated to the SQL alias s.
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order, string pOrgId)
        {
            int s;
            s = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* ");
            // "SELECT t.*" keeps the cids column of s out of the result, so the rows have only the
            // plan table's columns and DataRowToModel can map them.
            strSql.Append("FROM OA_ROLLCALL_PLAN t,(select get_Org_child_list('" + EscapeValue(pOrgId) + "') cids) s ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            // The offset is computed the same way as in the other overload: PageIndex 1 with any
            // PageSize gives "limit 0, PageSize".
            strSql.Append(" limit " + s.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
