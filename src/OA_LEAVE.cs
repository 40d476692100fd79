/*
 * Reads and writes leave records in the OA_LEAVE table of a MySQL database through the project's
 * MySqlHelper, maps rows onto the OA_LEAVE model, and builds organization and employee trees,
 * statistics and substitute-assignment updates around those records. Single-record methods bind
 * MySqlParameter arrays whose order must match their SQL placeholders. List, count and statistics
 * methods splice caller-supplied condition text straight into the query, and ids quoted inline
 * pass through EscapeValue first. Rows become models through DataRowToModel or DataRowToModel2,
 * which expect different optional columns. repidDisplacement and pplidRestoreOriginal form a pair:
 * the first backs up and reassigns, the second restores and clears the backups.
 */
using RoadFlow.Data.ORACLE;
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using ZalbeNo.IDAL;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
using ZalbeNo.Common;
using MySql.Data.MySqlClient;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL
{
    /// <summary>
    /// 数据访问类:OA_LEAVE
    /// </summary>
    public class OA_LEAVE:IOA_LEAVE
    {
        public OA_LEAVE()
        { }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from OA_LEAVE");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            // MySqlHelper.Exists turns the count(1) result into the boolean; the ID is bound as a
            // VarChar(36) parameter rather than written into the SQL text.
            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.OA_LEAVE model)
        {
            // Writes 18 columns. PHOTO and EXTEND are not in the column list, so a new row gets
            // whatever the table defines for them; getSql is the variant that writes PHOTO.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_LEAVE(");
            strSql.Append("ID,PPL_ID,PPL_NAME,L_TYPE,S_TIME,E_TIME,L_OUT,ACC_PPL,REP_PPL,L_NUM,L_REASON,STATE,IS_RETURN,TITLE,EXTEND2,EXTEND3,EXTEND4,EXTEND5)");
            strSql.Append(" values (");
            strSql.Append("@ID,@PPL_ID,@PPL_NAME,@L_TYPE,@S_TIME,@E_TIME,@L_OUT,@ACC_PPL,@REP_PPL,@L_NUM,@L_REASON,@STATE,@IS_RETURN,@TITLE,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5)");
            // Each parameters[i] is filled by index below, so adding a column means changing the
            // column list, the placeholder list, this array and the assignments together, keeping
            // their positions aligned.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@PPL_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@PPL_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@L_TYPE", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@S_TIME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@E_TIME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@L_OUT", MySql.Data.MySqlClient.MySqlDbType.VarChar,200),
					new MySqlParameter("@ACC_PPL", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@REP_PPL", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@L_NUM", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@L_REASON", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@IS_RETURN", MySql.Data.MySqlClient.MySqlDbType.VarChar),
                    new MySqlParameter("@TITLE", MySql.Data.MySqlClient.MySqlDbType.VarChar),
                    new MySqlParameter("@EXTEND2", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@EXTEND3", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@EXTEND4", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@EXTEND5", MySql.Data.MySqlClient.MySqlDbType.VarChar)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.PPL_ID;
            parameters[2].Value = model.PPL_NAME;
            parameters[3].Value = model.L_TYPE;
            parameters[4].Value = model.S_TIME;
            parameters[5].Value = model.E_TIME;
            parameters[6].Value = model.L_OUT;
            parameters[7].Value = model.ACC_PPL;
            parameters[8].Value = model.REP_PPL;
            parameters[9].Value = model.L_NUM;
            parameters[10].Value = model.L_REASON;
            parameters[11].Value = model.STATE;
            parameters[12].Value = model.IS_RETURN;
            parameters[13].Value = model.TITLE;

            // TITLE sits at index 13, so EXTEND2 to EXTEND5 take indexes 14 to 17.
            parameters[14].Value = model.EXTEND2;
            parameters[15].Value = model.EXTEND3;
            parameters[16].Value = model.EXTEND4;
            parameters[17].Value = model.EXTEND5;
            // Success is judged only by the affected-row count from ExecuteSql: one inserted row
            // gives true.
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
        public bool Update(ZalbeNo.Model.OA_LEAVE model)
        {
            // Replaces every listed column from the model, including PHOTO and EXTEND. TITLE is
            // not listed and keeps its stored value. A caller changing only a few fields should
            // start from a model loaded with GetModel so the other columns are written back
            // unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_LEAVE set ");
            strSql.Append("PPL_ID=@PPL_ID,");
            strSql.Append("PPL_NAME=@PPL_NAME,");
            strSql.Append("L_TYPE=@L_TYPE,");
            strSql.Append("S_TIME=@S_TIME,");
            strSql.Append("E_TIME=@E_TIME,");
            strSql.Append("L_OUT=@L_OUT,");
            strSql.Append("ACC_PPL=@ACC_PPL,");
            strSql.Append("REP_PPL=@REP_PPL,");
            strSql.Append("L_NUM=@L_NUM,");
            strSql.Append("L_REASON=@L_REASON,");
            strSql.Append("PHOTO=@PHOTO,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("IS_RETURN=@IS_RETURN,");
            strSql.Append("EXTEND=@EXTEND,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("EXTEND3=@EXTEND3,");
            strSql.Append("EXTEND4=@EXTEND4,");
            strSql.Append("EXTEND5=@EXTEND5");
            strSql.Append(" where ID=@ID ");
            // @ID comes last here, at index 18, so every other index is one lower than in Add,
            // where ID leads the array.
            MySqlParameter[] parameters = {
					new MySqlParameter("@PPL_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@PPL_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@L_TYPE", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@S_TIME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@E_TIME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@L_OUT", MySql.Data.MySqlClient.MySqlDbType.VarChar,200),
					new MySqlParameter("@ACC_PPL", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@REP_PPL", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@L_NUM", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@L_REASON", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@PHOTO", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@IS_RETURN", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@EXTEND", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@EXTEND2", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@EXTEND3", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@EXTEND4", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@EXTEND5", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)};
            parameters[0].Value = model.PPL_ID;
            parameters[1].Value = model.PPL_NAME;
            parameters[2].Value = model.L_TYPE;
            parameters[3].Value = model.S_TIME;
            parameters[4].Value = model.E_TIME;
            parameters[5].Value = model.L_OUT;
            parameters[6].Value = model.ACC_PPL;
            parameters[7].Value = model.REP_PPL;
            parameters[8].Value = model.L_NUM;
            parameters[9].Value = model.L_REASON;
            parameters[10].Value = model.PHOTO;
            parameters[11].Value = model.STATE;
            parameters[12].Value = model.IS_RETURN;
            parameters[13].Value = model.EXTEND;
            parameters[14].Value = model.EXTEND2;
            parameters[15].Value = model.EXTEND3;
            parameters[16].Value = model.EXTEND4;
            parameters[17].Value = model.EXTEND5;
            parameters[18].Value = model.ID;
            // Returns false when the update reports no affected rows, for example when no record
            // has this ID.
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
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from OA_LEAVE ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            // true only when a row with this ID was removed; an unknown ID gives false without
            // raising anything here.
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
            strSql.Append("delete from OA_LEAVE ");
            MySqlParameter[] parameters;
            // The IN list text and the parameters both come from the same BuildInClause call,
            // which receives IDlist and the @ID prefix, so the placeholders in the SQL match the
            // names in the parameter array.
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
        public ZalbeNo.Model.OA_LEAVE GetModel(string ID)
        {
            StringBuilder strSql=new StringBuilder();
            // Selects the full column list, including TITLE and all EXTEND columns, so every
            // optional branch of DataRowToModel gets its value; DIC_TEXT is not selected and stays
            // unset.
            strSql.Append("select ID,PPL_ID,PPL_NAME,L_TYPE,S_TIME,E_TIME,L_OUT,ACC_PPL,REP_PPL,L_NUM,L_REASON,PHOTO,STATE,IS_RETURN,TITLE,EXTEND,EXTEND2,EXTEND3,EXTEND4,EXTEND5 from OA_LEAVE ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            ZalbeNo.Model.OA_LEAVE model=new ZalbeNo.Model.OA_LEAVE();
            DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
            // A missing record yields null rather than an empty model; only the first row is
            // mapped.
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
        public ZalbeNo.Model.OA_LEAVE DataRowToModel(DataRow row)
        {
            // A null row yields an empty model instead of null. The DataRow indexer returns
            // DBNull.Value, not null, for SQL NULL, so these checks pass for every existing column
            // and NULL becomes an empty string through DBNull.ToString(). A required column
            // missing from the table makes the indexer throw.
            ZalbeNo.Model.OA_LEAVE model=new ZalbeNo.Model.OA_LEAVE();
            if (row != null)
            {
                if(row["ID"]!=null)
                {
                    model.ID=row["ID"].ToString();
                }
                if(row["PPL_ID"]!=null)
                {
                    model.PPL_ID=row["PPL_ID"].ToString();
                }
                if(row["PPL_NAME"]!=null)
                {
                    model.PPL_NAME=row["PPL_NAME"].ToString();
                }
                if(row["L_TYPE"]!=null)
                {
                    model.L_TYPE=row["L_TYPE"].ToString();
                }
                if(row["S_TIME"]!=null)
                {
                    model.S_TIME=row["S_TIME"].ToString();
                }
                if(row["E_TIME"]!=null)
                {
                    model.E_TIME=row["E_TIME"].ToString();
                }
                if(row["L_OUT"]!=null)
                {
                    model.L_OUT=row["L_OUT"].ToString();
                }
                if(row["ACC_PPL"]!=null)
                {
                    model.ACC_PPL=row["ACC_PPL"].ToString();
                }
                if(row["REP_PPL"]!=null)
                {
                    model.REP_PPL=row["REP_PPL"].ToString();
                }
                // L_NUM is the only required column also skipped when empty, so NULL or blank
                // leaves the model's default L_NUM untouched.
                if(row["L_NUM"]!=null&& row["L_NUM"].ToString()!="")
                {
                    model.L_NUM=row["L_NUM"].ToString();
                }
                if(row["L_REASON"]!=null)
                {
                    model.L_REASON=row["L_REASON"].ToString();
                }
                if(row["PHOTO"]!=null)
                {
                    model.PHOTO=row["PHOTO"].ToString();
                }
                if(row["STATE"]!=null)
                {
                    model.STATE=row["STATE"].ToString();
                }
                if(row["IS_RETURN"]!=null)
                {
                    model.IS_RETURN=row["IS_RETURN"].ToString();
                }
                // The columns from here down are read only when present, because callers build
                // tables without them: getLeaveModelByLeaveId omits the EXTEND columns, and only
                // queries with the dictionary subquery supply DIC_TEXT.
                if (row.Table.Columns.Contains("TITLE"))
                {
                    if (row["TITLE"] != null)
                    {
                        model.TITLE = row["TITLE"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("DIC_TEXT"))
                {
                    if (row["DIC_TEXT"] != null)
                    {
                        model.DIC_TEXT = row["DIC_TEXT"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("EXTEND"))
                {
                    if (row["EXTEND"] != null)
                    {
                        model.EXTEND = row["EXTEND"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("EXTEND2"))
                {
                    if (row["EXTEND2"] != null)
                    {
                        model.EXTEND2 = row["EXTEND2"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("EXTEND3"))
                {
                    if (row["EXTEND3"] != null)
                    {
                        model.EXTEND3 = row["EXTEND3"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("EXTEND4"))
                {
                    if (row["EXTEND4"] != null)
                    {
                        model.EXTEND4 = row["EXTEND4"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("EXTEND5"))
                {
                    if (row["EXTEND5"] != null)
                    {
                        model.EXTEND5 = row["EXTEND5"].ToString();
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
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM OA_LEAVE ");
            // strWhere must not be null, since Trim is called on it; blank or whitespace returns
            // every row, and any other text follows WHERE unchanged.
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
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) FROM OA_LEAVE  ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // A null result from GetSingle is reported as 0; otherwise the count(1) value goes
            // through Convert.ToInt32.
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
        public int GetRecordCount(string strWhere,string pOrgID)
        {
            StringBuilder strSql = new StringBuilder();
            // s is a derived table with exactly one row, because a SELECT with no FROM returns one
            // row, so the comma join does not change the count. Its cids column holds
            // get_Org_child_list(pOrgID), which strWhere may refer to, for example through
            // find_in_set as getOrgTree2 does.
            strSql.Append("select count(1) FROM OA_LEAVE ,(select get_Org_child_list('"+ EscapeValue(pOrgID)+"') cids) s ");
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
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby gets the prefix T., so it must name one column of OA_LEAVE, optionally with
            // a direction such as 'S_TIME desc'. Empty or whitespace falls back to ID descending,
            // and null throws from Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby );
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from OA_LEAVE T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Rows are numbered inside the derived table and filtered by Row afterwards. BETWEEN
            // includes both ends, so startIndex 11 and endIndex 20 return the eleventh to
            // twentieth rows, at most ten.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// Maps each row through DataRowToModel; an empty table yields an empty list, never null.
        /// </summary>
        private List<ZalbeNo.Model.OA_LEAVE> DataTableToList(DataTable dt)
        {
            List<ZalbeNo.Model.OA_LEAVE> modelList = new List<ZalbeNo.Model.OA_LEAVE>();
            if(dt.Rows.Count>0)
            {
                foreach(DataRow row in dt.Rows)
                {
                     modelList.Add(DataRowToModel(row));
                }
            }
            return modelList;
        }

        /// <summary>
        /// Uses DataRowToModel2, which reads DIC_TEXT without checking for it, so the table must
        /// include a DIC_TEXT column; QueryPage and leaveSta2 supply one.
        /// </summary>
        private List<ZalbeNo.Model.OA_LEAVE> DataTableToList2(DataTable dt)
        {
            List<ZalbeNo.Model.OA_LEAVE> modelList = new List<ZalbeNo.Model.OA_LEAVE>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    modelList.Add(DataRowToModel2(row));
                }
            }
            return modelList;
        }



        public List<ZalbeNo.Model.OA_LEAVE> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Works with DataTableToList2 because QueryPage always selects DIC_TEXT.
            return DataTableToList2(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        public List<ZalbeNo.Model.OA_LEAVE> QueryList(int PageIndex, int PageSize, string strwhere, string order, string pOrgID)
        {
            // The org-scoped page also carries ORG_NAME, which DataRowToModel2 copies when the
            // column is present.
            return DataTableToList2(QueryPage(PageIndex, PageSize, strwhere, order, pOrgID));
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex is 1-based: PageIndex 3 with PageSize 10 gives num 20, and LIMIT 20, 10
            // returns rows 21 to 30. PageIndex 0 or below produces a negative offset, which MySQL
            // rejects.
            int num = (PageIndex - 1) * PageSize;

            StringBuilder strb = new StringBuilder();
            // DIC_TEXT is a correlated subquery that returns the DICTIONARY title whose id equals
            // the row's L_TYPE, or NULL when none matches.
            strb.Append(" SELECT t.*,(SELECT d.title FROM DICTIONARY d WHERE d.id = t.L_TYPE) DIC_TEXT FROM OA_LEAVE t  ");
            if (strwhere != null && strwhere != "")
            {
                strb.Append(" where " + strwhere);
            }

            // Without an order the LIMIT window follows whatever order MySQL produces, so pages
            // only line up consistently when order is given.
            if (order != null && order != "")
            {
                strb.Append(" ORDER BY " + order);
            }

            strb.Append(" limit " + num.ToString() + ", " + PageSize.ToString());

            return MySqlHelper.QueryTable(strb.ToString());
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order, string pOrgID)
        {
            int num = (PageIndex - 1) * PageSize;

            StringBuilder strb = new StringBuilder();
            strb.Append(" SELECT t.*,( SELECT d.title FROM DICTIONARY d WHERE d.id = t.L_TYPE ) DIC_TEXT,ttt.ORG_NAME ");
            // s holds get_Org_child_list(pOrgID) as cids and is joined without a condition, so
            // strwhere can filter with s.cids while the one-row join adds no extra rows.
            strb.Append(" FROM OA_LEAVE t inner join( SELECT get_Org_child_list ( '" + EscapeValue(pOrgID) + "' ) cids) s");
            // ttt pairs each employee's user id with the employee's organization. The inner join
            // drops leaves whose PPL_ID has no employee with a matching fire_org row, and repeats
            // a leave once per matching employee row.
            strb.Append(" inner join (SELECT p.USERS_UID, f.ORG_ID, f.ORG_NAME FROM tbl_sys_emp p inner join fire_org f on p.ORG_ID = f.ORG_ID");
            strb.Append(" ) ttt on t.PPL_ID = ttt.USERS_UID");
            if (strwhere != null && strwhere != "")
            {
                strb.Append(" where " + strwhere);
            }

            if (order != null && order != "")
            {
                strb.Append(" ORDER BY " + order);
            }

            strb.Append(" limit " + num.ToString() + ", " + PageSize.ToString());

            return MySqlHelper.QueryTable(strb.ToString());
        }
        public List<ZalbeNo.Model.OA_LEAVE> QueryWhere(string strwhere)
        {
            // Maps through DataRowToModel, which tolerates the missing DIC_TEXT that this plain
            // select leaves out.
            return DataTableToList(Query(strwhere));
        }

        public DataTable Query(string strwhere)
        {
            string strb = "select * from OA_LEAVE ";
            // A null strwhere returns the whole table; any other value follows WHERE unchanged.
            if (strwhere != null)
            {
                strb += " where " + strwhere;
            }
            return MySqlHelper.QueryTable(strb);
        }


        /// <summary>
        /// 组织树
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable getOrgTree(string orgId)
        {
            // Builds a flat node list for a tree: one row for the organization and one per
            // employee of that organization with IS_ADMIN '0' and a non-null users_uid. Employee
            // rows use dept_id as their parent, so they hang under department ids rather than
            // under the organization row. UNION also removes exact duplicate rows, and ORDER BY
            // sort applies to the combined result.
            string sql = @"select o.org_id id,o.org_name name , o.pid pid, 'org' type,o.org_no sort from fire_org o where o.org_id = '" + EscapeValue(orgId) + @"' 
                    union select e.users_uid id,e.emp_name name,e.dept_id as pid ,'emp' type,e.is_leader sort
                            from tbl_sys_emp e where e.IS_ADMIN='0' and e.org_id = '" + EscapeValue(orgId) + @"' and e.users_uid is not null order by sort";

            return MySqlHelper.QueryTable(sql);
        }
        /// <summary>
        /// 组织负责人树
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable getOrgLeaderTree(string orgId)
        {
            // Adds a middle level of departments. A department's parent is its fid when set,
            // otherwise its organization, and every department gets the constant sort value
            // 'dept_1' from CONCAT. Employees are limited to those with a dept_id and is_leader
            // '0', so each one attaches beneath a department.
            string sql = @"select o.org_id id,o.org_name name , o.pid pid, 'org' type,o.org_no sort from fire_org o where o.org_id = '" + EscapeValue(orgId) + @"' 
                    union select s.id id,s.name name,(case when s.fid is not null then s.fid else s.org_id end) as pid ,'dept' type,CONCAT('dept_','1') sort 
                            from fire_dept s where s.org_id = '" + EscapeValue(orgId) + @"' 
                    union select e.users_uid id,e.emp_name name,e.dept_id as pid ,'emp' type,e.is_leader sort
                            from tbl_sys_emp e where e.IS_ADMIN='0' and e.org_id = '" + EscapeValue(orgId) + @"' and e.users_uid is not null and e.dept_id is not null and e.is_leader = '0' order by sort";

            return MySqlHelper.QueryTable(sql);
        }
        /// <summary>
        /// 组织巡防负责人树，只能选本单位人员
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable getAksPatrolOrgTree(string orgId)
        {
            // Same as getOrgTree except that employees take org_id as their parent, so every
            // employee sits directly under the single organization row and the department
            // structure plays no part.
            string sql = @"select o.org_id id,o.org_name name , o.pid pid, 'org' type,o.org_no sort from fire_org o where o.org_id = '" + EscapeValue(orgId) + @"'  
                    union select e.users_uid id,e.emp_name name,e.org_id as pid ,'emp' type,e.is_leader sort
                            from tbl_sys_emp e where e.IS_ADMIN='0' and e.org_id = '" + EscapeValue(orgId) + @"' and e.users_uid is not null order by sort";

            return MySqlHelper.QueryTable(sql);
        }


        /// <summary>
        /// 组织树
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable getOrgTree2(string orgId)
        {
            // The organization part lists every org found in orgId's child list (find_in_set
            // against s.cids) whose type is '1', plus orgId itself. Employees come from orgId
            // only. Their PID is dept_id unless that is NULL or blank after trimming, in which
            // case ORG_ID is used. sex maps the two listed values to '0' and '1' and anything else
            // to '0'. age is the current year minus the first four characters of birthday, so
            // month and day are ignored. is_del != '1' also drops NULL is_del.
            string sql = @"select o.org_id ID,o.org_name NAME , o.pid PID, 'org' TYPE,o.org_no sort ,'' sex ,'' age from fire_org o ,(select get_Org_child_list('" + EscapeValue(orgId) + @"') cids ) s where (o.type = '1' or o.org_id = '" + EscapeValue(orgId) + @"' ) and find_in_set(org_id,cids) union select e.users_uid ID,e.emp_name name,IF(ISNULL(e.dept_id) = 1 OR IFNULL(LENGTH(trim(e.dept_id)),0) = 0, e.ORG_ID, e.dept_id) as PID ,'emp' TYPE,e.is_leader sort , case e.emp_sex when '男' then '0' when '女' then '1' else '0'end sex  ,date_format(now(), '%Y')-SUBSTR(e.birthday, 1, 4) age  from tbl_sys_emp e where e.org_id = '" + EscapeValue(orgId) + @"' and e.users_uid is not null and is_del != '1' order by sort desc";

            return MySqlHelper.QueryTable(sql);
        }

        public ZalbeNo.Model.OA.CommonSql getSql(ZalbeNo.Model.OA_LEAVE model)
        {
            // Builds the insert without running it and returns the text and parameters in a
            // CommonSql, leaving execution to the caller. Its columns differ from Add: PHOTO is
            // written, TITLE and the EXTEND columns are not, and L_TYPE, STATE and IS_RETURN carry
            // an explicit size of 2.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_LEAVE(");
            strSql.Append("ID,PPL_ID,PPL_NAME,L_TYPE,S_TIME,E_TIME,L_OUT,ACC_PPL,REP_PPL,L_NUM,L_REASON,PHOTO,STATE,IS_RETURN)");
            strSql.Append(" values (");
            strSql.Append("@ID,@PPL_ID,@PPL_NAME,@L_TYPE,@S_TIME,@E_TIME,@L_OUT,@ACC_PPL,@REP_PPL,@L_NUM,@L_REASON,@PHOTO,@STATE,@IS_RETURN)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@PPL_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@PPL_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@L_TYPE", MySql.Data.MySqlClient.MySqlDbType.VarChar,2),
					new MySqlParameter("@S_TIME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@E_TIME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@L_OUT", MySql.Data.MySqlClient.MySqlDbType.VarChar,200),
					new MySqlParameter("@ACC_PPL", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@REP_PPL", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySqlParameter("@L_NUM", MySql.Data.MySqlClient.MySqlDbType.VarChar,10),
					new MySqlParameter("@L_REASON", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@PHOTO", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,2),
					new MySqlParameter("@IS_RETURN", MySql.Data.MySqlClient.MySqlDbType.VarChar,2)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.PPL_ID;
            parameters[2].Value = model.PPL_NAME;
            parameters[3].Value = model.L_TYPE;
            parameters[4].Value = model.S_TIME;
            parameters[5].Value = model.E_TIME;
            parameters[6].Value = model.L_OUT;
            parameters[7].Value = model.ACC_PPL;
            parameters[8].Value = model.REP_PPL;
            parameters[9].Value = model.L_NUM;
            parameters[10].Value = model.L_REASON;
            parameters[11].Value = model.PHOTO;
            parameters[12].Value = model.STATE;
            parameters[13].Value = model.IS_RETURN;
            ZalbeNo.Model.OA.CommonSql commonSql = new ZalbeNo.Model.OA.CommonSql();

            commonSql.sql = strSql.ToString();
            commonSql.param = parameters;

            return commonSql;
 
        }

        public List<DataTable> getLeave(string leaveId)
        {
            // Returns two tables. Index 0 is the leave row with its dictionary title as DIC_TEXT,
            // plus the ACC_PPL_NAME and REP_PPL_NAME columns added below. Index 1 holds the
            // workflow tasks of the leave.
            List<DataTable> obj = new List<DataTable>();
            string sql = @"select l.*,d.title as DIC_TEXT from oa_leave l left join DICTIONARY d on l.l_type = d.id where l.id = '"+EscapeValue(leaveId)+@"' ";

            DataTable dt = MySqlHelper.QueryTable(sql);

            // GetModel re-reads the same record only to get ACC_PPL and REP_PPL; when it finds
            // nothing, the method returns null and the first query's table is discarded.
            ZalbeNo.Model.OA_LEAVE model = GetModel(leaveId);

            if (model == null)
            {
                return null;
            }

            string acc_ppls = model.ACC_PPL;
            string rep_ppls = model.REP_PPL;
            string acc_ppl = "";
            string rep_ppl = "";
            // ACC_PPL is a comma-separated id list. Every 'u_' is removed from each entry, and
            // each entry is escaped and quoted, so 'u_a,u_b' becomes 'a','b' for the IN list
            // below. An empty entry from a doubled comma becomes ''.
            if (!string.IsNullOrEmpty(acc_ppls))
            {
                string[] acc_pplArr = acc_ppls.Split(',');
                for (int i = 0; i < acc_pplArr.Length; i++)
                {
                    if (i == 0)
                    {
                        acc_ppl = "'" + EscapeValue(acc_pplArr[i].Replace("u_", "")) + "'";
                    }
                    else
                    {
                        acc_ppl = acc_ppl + ",'" + EscapeValue(acc_pplArr[i].Replace("u_", "")) + "'";
                    }
 
                }
            }
            if (!string.IsNullOrEmpty(rep_ppls))
            {
                string[] rep_pplArr = rep_ppls.Split(',');
                for (int i = 0; i < rep_pplArr.Length; i++)
                {
                    if (i == 0)
                    {
                        rep_ppl = "'" + EscapeValue(rep_pplArr[i].Replace("u_", "")) + "'";
                    }
                    else
                    {
                        rep_ppl = rep_ppl + ",'" + EscapeValue(rep_pplArr[i].Replace("u_", "")) + "'";
                    }
               
                }
            }
            string acc_ppl_name = "";
            // Names are joined in the order the query returns rows, not the order of the ids. The
            // first name has no trailing space but later ones do, so three matches A, B, C give
            // 'A,B ,C '. Ids without a TBL_SYS_EMP row with IS_ADMIN '0' add no name.
            if (!string.IsNullOrEmpty(acc_ppl))
            {
                string sql_accppl_sql = @"select EMP_NAME from TBL_SYS_EMP where IS_ADMIN='0' and users_uid in (" + acc_ppl + ")";
                DataTable accpplDt =  MySqlHelper.QueryTable(sql_accppl_sql);
                for (int i = 0; i < accpplDt.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        acc_ppl_name = accpplDt.Rows[i]["EMP_NAME"].ToString();
                    }
                    else
                    {
                        acc_ppl_name =  acc_ppl_name + "," + accpplDt.Rows[i]["EMP_NAME"].ToString() + " ";
                    }
                }
            }
            string rep_ppl_name = "";
            // Same quoting and name joining as for ACC_PPL, applied to the REP_PPL ids.
            if(!string.IsNullOrEmpty(rep_ppl)){
                string sql_repppl_sql = @"select EMP_NAME from TBL_SYS_EMP where IS_ADMIN='0' and users_uid in (" + rep_ppl + ")";
                DataTable reppplDt =  MySqlHelper.QueryTable(sql_repppl_sql);
                for (int i = 0; i < reppplDt.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        rep_ppl_name = reppplDt.Rows[i]["EMP_NAME"].ToString();
                    }
                    else
                    {
                        rep_ppl_name =  rep_ppl_name + "," + reppplDt.Rows[i]["EMP_NAME"].ToString() + " ";
                    }
                }
            }

            // The two name columns are added to the already-filled table and set on row 0 only;
            // that row exists because GetModel has just found the record by the same id.
            dt.Columns.Add("ACC_PPL_NAME",System.Type.GetType("System.String"));
            dt.Columns.Add("REP_PPL_NAME",System.Type.GetType("System.String"));
            
            dt.Rows[0]["ACC_PPL_NAME"] = acc_ppl_name;
            dt.Rows[0]["REP_PPL_NAME"] = rep_ppl_name;
            obj.Add(dt);

            // Tasks with status -1 are left out. sort+0 makes MySQL compare sort as a number, so
            // '10' follows '9' instead of '1'.
            string sql_flowtask = "select * from WORKFLOWTASK t where instanceid = '" + EscapeValue(leaveId) + "' and status!=-1 order by sort+0 ";
              
            DataTable flowtask = MySqlHelper.QueryTable(sql_flowtask);

            obj.Add(flowtask);

            return obj;
        }


        public DataTable getFlowTask(string leaveId)
        {
            // The same task query that produces the second table of getLeave, for callers that
            // need only the tasks.
            string sql_flowtask = "select * from WORKFLOWTASK t where instanceid = '" + EscapeValue(leaveId) + "' and status!=-1 order by sort+0 ";

            return MySqlHelper.QueryTable(sql_flowtask);
        }


        /// <summary>
        /// 修改状态信息
        /// </summary>
        public bool EditState(ZalbeNo.Model.OA_LEAVE model)
        {
            // Updates only STATE, leaving every other column as stored; STATE is bound as
            // VarChar(2).
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_LEAVE set ");
            strSql.Append("STATE=@STATE");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,2),
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)};

            parameters[0].Value = model.STATE;
            parameters[1].Value = model.ID;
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

        public bool EditState2(ZalbeNo.Model.OA_LEAVE model)
        {
            // Updates STATE and IS_RETURN in one statement, so for the matched row both change
            // together.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_LEAVE set ");
            strSql.Append("STATE=@STATE,");
            strSql.Append("IS_RETURN=@IS_RETURN");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,2),
					new MySqlParameter("@IS_RETURN", MySql.Data.MySqlClient.MySqlDbType.VarChar,2),
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)};

            parameters[0].Value = model.STATE;
            parameters[1].Value = model.IS_RETURN;
            parameters[2].Value = model.ID;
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

        public ZalbeNo.Model.OA.CommonSql getEditStateSql(ZalbeNo.Model.OA_LEAVE model)
        {
            // The same statement as EditState, returned unexecuted as a CommonSql so the caller
            // decides when and with what else to run it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_LEAVE set ");
            strSql.Append("STATE=@STATE");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,2),
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)};

            parameters[0].Value = model.STATE;
            parameters[1].Value = model.ID;
            ZalbeNo.Model.OA.CommonSql commonSql = new ZalbeNo.Model.OA.CommonSql();

            commonSql.sql = strSql.ToString();
            commonSql.param = parameters;

            return commonSql;
        }

        public ZalbeNo.Model.OA.CommonSql getEditReturnSql(ZalbeNo.Model.OA_LEAVE model)
        {
            // Counterpart to getEditStateSql that changes only IS_RETURN, also returned
            // unexecuted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_LEAVE set ");
            strSql.Append("IS_RETURN=@IS_RETURN");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@IS_RETURN", MySql.Data.MySqlClient.MySqlDbType.VarChar,2),
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)};

            parameters[0].Value = model.IS_RETURN;
            parameters[1].Value = model.ID;
            ZalbeNo.Model.OA.CommonSql commonSql = new ZalbeNo.Model.OA.CommonSql();

            commonSql.sql = strSql.ToString();
            commonSql.param = parameters;

            return commonSql;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.OA_LEAVE DataRowToModel2(DataRow row)
        {
            // Unlike DataRowToModel, this reads DIC_TEXT without a column check, never reads the
            // EXTEND columns, and copies ORG_NAME when the org-scoped queries include it. NULL
            // values become empty strings through DBNull.ToString().
            ZalbeNo.Model.OA_LEAVE model = new ZalbeNo.Model.OA_LEAVE();
            if (row != null)
            {
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["PPL_ID"] != null)
                {
                    model.PPL_ID = row["PPL_ID"].ToString();
                }
                if (row["PPL_NAME"] != null)
                {
                    model.PPL_NAME = row["PPL_NAME"].ToString();
                }
                if (row["L_TYPE"] != null)
                {
                    model.L_TYPE = row["L_TYPE"].ToString();
                }
                if (row["S_TIME"] != null)
                {
                    model.S_TIME = row["S_TIME"].ToString();
                }
                if (row["E_TIME"] != null)
                {
                    model.E_TIME = row["E_TIME"].ToString();
                }
                if (row["L_OUT"] != null)
                {
                    model.L_OUT = row["L_OUT"].ToString();
                }
                if (row["ACC_PPL"] != null)
                {
                    model.ACC_PPL = row["ACC_PPL"].ToString();
                }
                if (row["REP_PPL"] != null)
                {
                    model.REP_PPL = row["REP_PPL"].ToString();
                }
                if (row["L_NUM"] != null && row["L_NUM"].ToString() != "")
                {
                    model.L_NUM = row["L_NUM"].ToString();
                }
                if (row["L_REASON"] != null)
                {
                    model.L_REASON = row["L_REASON"].ToString();
                }
                if (row["PHOTO"] != null)
                {
                    model.PHOTO = row["PHOTO"].ToString();
                }
                if (row["STATE"] != null)
                {
                    model.STATE = row["STATE"].ToString();
                }
                // A table without DIC_TEXT makes this indexer throw; every caller of
                // DataTableToList2 selects it.
                if (row["DIC_TEXT"] != null)
                {
                    model.DIC_TEXT = row["DIC_TEXT"].ToString();
                }
                if (row["IS_RETURN"] != null)
                {
                    model.IS_RETURN = row["IS_RETURN"].ToString();
                }
                if (row.Table.Columns.Contains("TITLE"))
                {
                    if (row["TITLE"] != null)
                    {
                        model.TITLE = row["TITLE"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("ORG_NAME"))
                {
                    if (row["ORG_NAME"] != null)
                    {
                        model.ORG_NAME = row["ORG_NAME"].ToString();
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// 得到一个userId中间是否能离职
        /// </summary>
        public string GetModelByUserID(string UserId, string datetime)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID from OA_LEAVE");
            // Finds a leave of UserId with STATE '1' whose period covers datetime: S_TIME strictly
            // before it and E_TIME on or after it. Both bounds compare against the same VarChar
            // parameter, so datetime must be written in the same form as the stored times.
            strSql.Append(" where PPL_ID=@PPL_ID and STATE = '1' and S_TIME < @DATATIME and E_TIME >=@DATATIME ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@PPL_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
                    new MySqlParameter("@DATATIME", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
            parameters[0].Value = UserId;
            parameters[1].Value = datetime;

            ZalbeNo.Model.OA_LEAVE model = new ZalbeNo.Model.OA_LEAVE();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // The first matching ID is returned; no match, or a NULL ID, yields an empty string.
            // With overlapping leaves the query sets no order, so any one of them may come first.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["ID"] != null)
                {
                    return ds.Tables[0].Rows[0]["ID"].ToString();
                }
            }
            else
            {
                return "";
            }
            return "";
        }
        /// <summary>
        /// 请假统计
        /// </summary>
        public DataTable leaveSta(string strWhere)
        {
            #region 数据库修改
            StringBuilder strSql = new StringBuilder();
            // Counts leaves per leave type. g lists the dictionary entries under one fixed parent
            // id; h is the leaves joined with their employee's org_id. The left join keeps every
            // type, so count(ppl_id) is 0 for a type without leaves.
            strSql.Append("select title, count(ppl_id) as num from(select g.*, h.ppl_id, h.org_id");
            strSql.Append(" from(select * from dictionary t where t.parentid = 'e7f836be-f091-460f-86e1-f0b6cdceba39' order by sort) g");
            strSql.Append(" left join(select j.*, k.org_id from oa_leave j left   join tbl_sys_emp k on j.ppl_id = k.users_uid and k.IS_ADMIN='0'");
            // strWhere sits inside h, so it filters leaves before they meet the dictionary and can
            // refer to j for the leave and k for the employee.
            strSql.Append(" where " + strWhere);
            strSql.Append(" ) h on g.id = h.l_type ) group by title");
            #endregion

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体（请假回京使用）
        /// </summary>
        public ZalbeNo.Model.OA_LEAVE getLeaveModelByLeaveId(string ID)
        {
            StringBuilder strSql = new StringBuilder();
            // Same lookup as GetModel but adds DIC_TEXT through the dictionary subquery and leaves
            // out the EXTEND columns; DataRowToModel's column checks cover both differences.
            strSql.Append("select ID,PPL_ID,PPL_NAME,L_TYPE,S_TIME,E_TIME,L_OUT,ACC_PPL,REP_PPL,L_NUM,L_REASON,PHOTO,STATE,IS_RETURN,TITLE,(SELECT d.title FROM DICTIONARY d WHERE d.id = t.L_TYPE) DIC_TEXT from OA_LEAVE t ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            ZalbeNo.Model.OA_LEAVE model = new ZalbeNo.Model.OA_LEAVE();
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


        public DataTable homeLeaveSta(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();

            // t1 holds seven timestamps, NOW() minus 0 to 6 days, so today and each of the six
            // days before. Joined on the formatted date, each day appears once, with NUM 0 when no
            // leave started that day; two STATE '1' leaves starting yesterday give that RIQI a NUM
            // of 2.
            strSql.Append("WITH t1 AS ( select date_sub(NOW(),interval 6 day) as d  union ");
            strSql.Append("select date_sub(NOW(),interval 5 day) as d  union ");
            strSql.Append("select date_sub(NOW(),interval 4 day) as d  union ");
            strSql.Append("select date_sub(NOW(),interval 3 day) as d  union ");
            strSql.Append("select date_sub(NOW(),interval 2 day) as d  union ");
            strSql.Append("select date_sub(NOW(),interval 1 day) as d  union ");
            strSql.Append("select date_sub(NOW(),interval 0 day) as d  ) SELECT ");
            strSql.Append("date_format( t1.d , '%Y-%m-%d') AS RIQI, ");
            strSql.Append("ifnull(t2.num, 0 ) AS NUM FROM t1 LEFT JOIN ( ");
            strSql.Append("SELECT date_format( S_TIME, '%Y-%m-%d' ) S_TIME, ");
            strSql.Append("count( 1 ) AS num FROM oa_leave t WHERE ");
            // strWhere filters tbl_sys_emp and is followed by 'and', so it must be a non-empty
            // condition on employee columns.
            strSql.Append("ppl_id IN ( SELECT users_uid FROM tbl_sys_emp where " + strWhere + " and IS_ADMIN='0' AND users_uid IS NOT NULL ) AND state = '1'  ");
            strSql.Append("GROUP BY DATE_FORMAT( S_TIME, '%Y-%m-%d' ) ");
            strSql.Append(") t2 ON date_format( t1.d, '%Y-%m-%d' ) = date_format( t2.S_TIME, '%Y-%m-%d' ) ");
            strSql.Append("ORDER BY t1.d ");

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable LeaveTypeSta(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();

            //请假统计
            strSql.Append(@" SELECT PPL_NAME,PPL_ID
                    , SUM(case TITLES when '事假' then L_TYPE else 0 END ) SJ
                    ,SUM(case TITLES when '病假' then L_TYPE else 0 END ) BJ
                    ,SUM(case TITLES when '探亲假' then L_TYPE else 0 END ) TQJ
                    ,SUM(case TITLES when '年假' then L_TYPE else 0 END ) NJ
                    ,SUM(case TITLES when '产假' then L_TYPE else 0 END ) CJ
                    ,SUM(case TITLES when '陪护假' then L_TYPE else 0 END ) PHJ
                    ,SUM( CASE TITLES WHEN '站岗值班' THEN L_TYPE ELSE 0 END ) ZGZB
                    from(");
            strSql.Append(" select a.PPL_NAME,a.PPL_ID, a.TITLES, count(L_TYPE) as L_TYPE FROM( select t.*, d.title AS TITLES, d.sort   ");
            // strWhere filters OA_LEAVE before the join, so it uses leave columns. Grouping also
            // by L_TYPE keeps separate counts for type ids that share a title, and the outer SUM
            // adds them together again.
            strSql.Append(" from( select * from OA_LEAVE  where " + strWhere + " ) t left join DICTIONARY d on t.l_type = d.id ) a  GROUP BY a.PPL_NAME,a.PPL_ID, a.TITLES, L_TYPE ) v GROUP BY PPL_NAME,PPL_ID");
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable LeaveTypeList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();

            // strWhere filters the derived table t after the join, so it can use type, the
            // dictionary title, as well as every oa_leave column and the two name columns; the
            // outer select then returns a fixed set of columns.
            strSql.Append(@" select PPL_NAME , TYPE, L_NUM,S_TIME,E_TIME, L_OUT,ACC_PPL_NAME,REP_PPL_NAME,L_REASON from( SELECT ( SELECT");
            strSql.Append(@" GROUP_CONCAT(u.users_name) FROM tbl_sys_users u WHERE");
            strSql.Append(@" instr(',' || l.acc_ppl || ',', ',' || u.users_uid || ',') <> 0 ) acc_ppl_name,( SELECT");
            strSql.Append(@" GROUP_CONCAT(u.users_name) FROM tbl_sys_users u WHERE");
            strSql.Append(@" instr(',' || l.rep_ppl || ',', ',' || u.users_uid || ',') <> 0");
            strSql.Append(" ) rep_ppl_name, d.title as type , l.* FROM oa_leave l left join dictionary d on l.l_type = d.id ) t where " + strWhere);
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        public System.Data.DataTable LeaveTypeCountList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();

            // Same filtered list as LeaveTypeList without the two name columns, so no per-row user
            // lookups are made.
            strSql.Append(@" select PPL_NAME , TYPE, L_NUM,S_TIME,E_TIME, L_OUT,L_REASON from(  select d.title as type , l.* FROM oa_leave l left join dictionary d on l.l_type = d.id ) t where " + strWhere);
            return MySqlHelper.QueryTable(strSql.ToString());
        }


        public DataTable GetLeaveList(string strWhere) 
        {
            string strSql = "";

            // PROF is the tbl_sys_dicdetail text under MOD_CODE 'PROFTYPE' for the employee's PROF
            // value. OVERDUE is the time from E_TIME plus EXTEND days (NULL counts as 0) until
            // now, in days rounded to two places, only when IS_RETURN is 1 or 3, else 0: an
            // extended end 36 hours past shows 1.5, and one still ahead shows a negative value.
            // strWhere follows 'where 1=1', so it must be empty or begin with 'and'.
            strSql = string.Format(@"select PPL_NAME,(select dd.DIC_TEXT from tbl_sys_emp a LEFT JOIN tbl_sys_dicdetail dd on dd.MOD_CODE='PROFTYPE' and a.PROF=dd.DIC_VALUE where a.IS_ADMIN='0' and a.users_uid=t.ppl_id) PROF,L_REASON,
                                        L_NUM,S_TIME,E_TIME
                                        ,round(IFNULL((select timestampdiff(SECOND, date_add(E_TIME, interval IFNULL(extend,0) day), now())/86400 from oa_leave a where a.id=t.id and a.IS_RETURN in (1,3)),0),2) OVERDUE from oa_leave t
                                  where 1=1 {0} order by s_time desc",
                  strWhere);

            return MySqlHelper.QueryTable(strSql);
        }


        public List<ZalbeNo.Model.OA_LEAVE> leaveSta2(string orgId, string findDate)
        {

            StringBuilder strSql = new StringBuilder();

            // Returns STATE '1' leaves of employees in exactly orgId, without child organizations,
            // that lie wholly within findDate: starting at or after 00:00:00 and ending by
            // 23:59:59. A leave that crosses midnight is excluded. findDate is expected as
            // yyyy-MM-dd, and both sides go through the same date_format pattern before comparing.
            strSql.Append("select l.*,(SELECT d.title FROM DICTIONARY d WHERE d.id = l.L_TYPE) DIC_TEXT from oa_leave l where STATE = '1'");
            strSql.Append("and l.ppl_id in (select e.users_uid from tbl_sys_emp e where e.IS_ADMIN='0' and e.org_id = '" + EscapeValue(orgId) + "') ");
            strSql.Append("and date_format(S_TIME, '%Y-%m-%d %H:%i:%s') >= date_format('" + EscapeValue(findDate) + " 00:00:00', '%Y-%m-%d %H:%i:%s') ");
            strSql.Append("and date_format(E_TIME, '%Y-%m-%d %H:%i:%s') <= date_format('" + EscapeValue(findDate) + " 23:59:59', '%Y-%m-%d %H:%i:%s') ");

            DataTable dt = MySqlHelper.QueryTable(strSql.ToString());

            // DIC_TEXT is selected above, which DataTableToList2 needs for every row.
            return DataTableToList2(dt);
        }


        public bool repidDisplacement(string pplId, string repId)
        {
            // The first step backs up repId's tags into tags_bak, but only while tags_bak is empty
            // or NULL, so a backup left by an earlier call is not overwritten.
            string sqlCopyTag = "update tbl_sys_emp set tags_bak = tags where users_uid = '" + EscapeValue(repId) + "' and ( tags_bak = '' or tags_bak is null)";
            int num = MySqlHelper.ExecuteSql(sqlCopyTag);
            int num2 = 0;
            // pplId's tags are appended only when that backup wrote a row, so a repeat call with
            // an existing backup does not append them a second time. The value comes from one
            // employee row of pplId whose is_del is not '1', and it is added after a comma.
            if (num > 0)
            {
                string sqlTag = @" update tbl_sys_emp e inner join (select rep.tags from tbl_sys_emp rep where rep.users_uid = '" + EscapeValue(pplId) + "' and (rep.is_del != '1' or rep.is_del is null) limit 1) p set e.tags = concat(e.tags,',',p.tags) where e.users_uid = '" + EscapeValue(repId) + "'";
                num2 = num2 + MySqlHelper.ExecuteSql(sqlTag);
            }


            // These subqueries return employee ids, not user ids, from rows whose is_del is not
            // '1' or is NULL; fire_org's chargeleader and leader are compared with them.
            string sqlPplId = " select e.id from tbl_sys_emp e where e.users_uid = '" + EscapeValue(pplId) + "' and (e.is_del != '1' or e.is_del is null)";
            string sqlRepId = " select e.id from tbl_sys_emp e where e.users_uid = '" + EscapeValue(repId) + "' and (e.is_del != '1' or e.is_del is null)";
            //组织标0负责人替换
            string sqlChargeleaderCount = "select count(1) from fire_org where chargeleader in (" + sqlPplId + ")";
            object pplChargeleaderCount = MySqlHelper.GetSingle(sqlChargeleaderCount);
            // Only a null result from GetSingle skips this block. The count is not compared with
            // zero, so when pplId leads nothing the updates below simply match no rows.
            if (pplChargeleaderCount != null)
            {
                // The backup runs before the reassignment so chargeleader_bak keeps pplId's
                // employee id for pplidRestoreOriginal; an existing backup is left alone.
                string sqlChargeleaderTemp = @"update fire_org set chargeleader_bak = chargeleader where chargeleader in (" + sqlPplId + ") and (chargeleader_bak is null or chargeleader_bak = '')";
                int issql = MySqlHelper.ExecuteSql(sqlChargeleaderTemp);
                // r is joined without a condition, so if repId has no employee row with is_del not
                // '1', the join is empty and nothing changes. The backup count in issql does not
                // feed the result.
                string sqlChargeleader = @" update fire_org o inner join (" + sqlRepId + ") r set chargeleader = r.id where chargeleader in (" + sqlPplId + ")";
       
                num2 = num2 + MySqlHelper.ExecuteSql(sqlChargeleader);
            }

            //组织负责人替换
            string sqlLeaderCount = "select count(1) from fire_org where leader in (" + sqlPplId + ")";
            object pplLeaderCount = MySqlHelper.GetSingle(sqlLeaderCount);
            if (pplLeaderCount != null)
            {
                // The same backup-then-replace order for the leader column, using leader_bak.
                string sqlLeaderTemp = @"update fire_org set leader_bak = leader where leader in (" + sqlPplId + ") and (leader_bak is null or leader_bak = '')";
                int issql = MySqlHelper.ExecuteSql(sqlLeaderTemp);
                string sqlLeader = @" update fire_org o inner join (" + sqlRepId + ") r set leader = r.id where leader in (" + sqlPplId + ")";
         
                num2 = num2 + MySqlHelper.ExecuteSql(sqlLeader);
            }


          

            // true when the tag append or either reassignment changed a row; the backup updates
            // are not counted.
            if (num2 > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        public bool pplidRestoreOriginal(string pplId, string repId)
        {
            string sqlPplId = " select e.id from tbl_sys_emp e where e.users_uid = '" + EscapeValue(pplId) + "' and (e.is_del != '1' or e.is_del is null)";

            // Three statements go out in one ExecuteSql call. repId's tags are restored from a
            // non-empty tags_bak, and every org whose chargeleader_bak or leader_bak holds pplId's
            // employee id gets that value back. Pass the same pplId and repId as to
            // repidDisplacement.
            string sqlRestoreOriginal =
                @"update tbl_sys_emp set tags = tags_bak where users_uid = '" + EscapeValue(repId) + @"' and tags_bak != '' and tags_bak is not null;
                update fire_org set chargeleader = chargeleader_bak where chargeleader_bak in (" + sqlPplId + @");
                update fire_org set leader = leader_bak where leader_bak in (" + sqlPplId + ")";
            int num = MySqlHelper.ExecuteSql(sqlRestoreOriginal);

            // Backups are cleared only after the restore, so the next repidDisplacement can take a
            // fresh one; clearing first would leave nothing to restore. repId's tags_bak is
            // cleared even when it held no backup.
            string sqlEmpTagsBakDel = @"update tbl_sys_emp set tags_bak = '' where users_uid = '" + EscapeValue(repId) + @"';
                                update fire_org set chargeleader_bak = '' where chargeleader_bak in (" + sqlPplId + @");
                                update fire_org set leader_bak = '' where leader_bak in (" + sqlPplId + ")";
            int num2 = MySqlHelper.ExecuteSql(sqlEmpTagsBakDel);
            // true when either batch reports affected rows.
            if (num + num2 > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        
         /// <summary>
        /// 带ORG_NAME条件
        /// </summary>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public DataTable ListAllHomePage (string strwhere)
        { 
           StringBuilder strSql= new StringBuilder();
           
            // The same columns as the org-scoped QueryPage, including DIC_TEXT and ORG_NAME, but
            // without the child-list table or paging, so strwhere cannot use cids and all matches
            // are returned. Leaves whose PPL_ID has no employee with an organization are dropped
            // by the inner join.
            strSql.Append(" SELECT t.*,( SELECT d.title FROM DICTIONARY d WHERE d.id = t.L_TYPE ) DIC_TEXT,ttt.ORG_NAME ");
            strSql.Append(" FROM OA_LEAVE t ");
            strSql.Append(" inner join (SELECT p.USERS_UID, f.ORG_ID, f.ORG_NAME FROM tbl_sys_emp p inner join fire_org f on p.ORG_ID = f.ORG_ID");
            strSql.Append(" ) ttt on t.PPL_ID = ttt.USERS_UID");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }

            return MySqlHelper.QueryTable(strSql.ToString());
        } 

        private static string EscapeValue(string value)
        {
            // A null value becomes an empty string, so a null id turns into '' inside the query.
            if (value == null)
            {
                return "";
            }
            // The MySqlHelper alias at the top points to the project's helper, so the library's
            // EscapeString is reached by its full name. It escapes characters such as quotes and
            // backslashes, and its output is meant to sit inside single quotes, which every call
            // site here supplies.
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }
        #endregion  BasicMethod
    }
}
