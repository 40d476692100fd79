/*
 * Stores and reads rows of the OA_PERFORMANCE_PUBLISH table in MySQL, through the shared
 * MySqlHelper, which runs every statement built here. Simple create, read, update and delete
 * methods map one row to the model by column name, and DataRowToModel turns fetched rows back into
 * models for GetModel, GetModelByOrgIdAndDate and the paged list. The table holds parent rows,
 * marked by PID '-1', and child rows whose PID holds a parent's ID; the delete-statement builder
 * clears a parent together with its children. Report queries join this table with
 * OA_PERFORMANCE_BASIC, OA_PERFORMANCE_RECORD, TBL_SYS_EMP and fire_org to total scores per user
 * over a date range. The two statement builders hand back SQL and parameters without running them,
 * so the caller decides when and how they execute.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Common;
using System.Collections.Generic;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.OA
{
	/// <summary>
    /// 数据访问类:OA_PERFORMANCE_PUBLISH
    /// </summary>
    public class OA_PERFORMANCE_PUBLISH:IOA_PERFORMANCE_PUBLISH
    {
        public OA_PERFORMANCE_PUBLISH()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Counts rows with the given ID; MySqlHelper.Exists turns that count into the returned
            // bool.
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from OA_PERFORMANCE_PUBLISH");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)		};
			parameters[0].Value = ID;

            // ID is the table key used by Update, Delete and GetModel, so the count here is
            // expected to be 0 or 1.
            return MySqlHelper.Exists(strSql.ToString(),parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH model)
        {
            // Inserts all eighteen columns at once; the model must already carry its ID, because
            // no key is generated here.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into OA_PERFORMANCE_PUBLISH(");
			strSql.Append("ID,USERUID,USERNAME,STATE,FRACTION,REPORT_TIME,ORG_ID,ORG_NAME,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,APPEAL_DAYS,TITLE,PUBLISH_UID,PUBLISH_NAME,PID)");
			strSql.Append(" values (");
			strSql.Append("@ID,@USERUID,@USERNAME,@STATE,@FRACTION,@REPORT_TIME,@ORG_ID,@ORG_NAME,@EXTENDONE,@EXTENDTWO,@EXTENDTHREE,@EXTENDFOUR,@EXTENDFIVE,@APPEAL_DAYS,@TITLE,@PUBLISH_UID,@PUBLISH_NAME,@PID)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@USERUID", MySqlDbType.VarChar,36),
					new MySqlParameter("@USERNAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@FRACTION", MySqlDbType.Int32,4),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDONE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTWO", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTHREE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFOUR", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFIVE", MySqlDbType.VarChar,100),
					new MySqlParameter("@APPEAL_DAYS", MySqlDbType.VarChar,50),
					new MySqlParameter("@TITLE", MySqlDbType.VarChar,100),
					new MySqlParameter("@PUBLISH_UID", MySqlDbType.VarChar,36),
					new MySqlParameter("@PUBLISH_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@PID", MySqlDbType.VarChar,36)};
			// Values are assigned by array index, so this order must match the order in which the
			// parameters were declared above; adding a column means changing the column list, the
			// placeholder list, the array and these assignments together.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.USERUID;
			parameters[2].Value = model.USERNAME;
			parameters[3].Value = model.STATE;
			parameters[4].Value = model.FRACTION;
			parameters[5].Value = model.REPORT_TIME;
			parameters[6].Value = model.ORG_ID;
			parameters[7].Value = model.ORG_NAME;
			parameters[8].Value = model.EXTENDONE;
			parameters[9].Value = model.EXTENDTWO;
			parameters[10].Value = model.EXTENDTHREE;
			parameters[11].Value = model.EXTENDFOUR;
			parameters[12].Value = model.EXTENDFIVE;
			parameters[13].Value = model.APPEAL_DAYS;
			parameters[14].Value = model.TITLE;
			parameters[15].Value = model.PUBLISH_UID;
			parameters[16].Value = model.PUBLISH_NAME;
			parameters[17].Value = model.PID;

            // ExecuteSql returns the affected row count; a successful insert affects one row,
            // which gives true.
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
        public bool Update(ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH model)
        {
            // Overwrites every column except ID, so fields left unset on the model are written
            // over whatever is stored.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update OA_PERFORMANCE_PUBLISH set ");
			strSql.Append("USERUID=@USERUID,");
			strSql.Append("USERNAME=@USERNAME,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("FRACTION=@FRACTION,");
			strSql.Append("REPORT_TIME=@REPORT_TIME,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("ORG_NAME=@ORG_NAME,");
			strSql.Append("EXTENDONE=@EXTENDONE,");
			strSql.Append("EXTENDTWO=@EXTENDTWO,");
			strSql.Append("EXTENDTHREE=@EXTENDTHREE,");
			strSql.Append("EXTENDFOUR=@EXTENDFOUR,");
			strSql.Append("EXTENDFIVE=@EXTENDFIVE,");
			strSql.Append("APPEAL_DAYS=@APPEAL_DAYS,");
			strSql.Append("TITLE=@TITLE,");
			strSql.Append("PUBLISH_UID=@PUBLISH_UID,");
			strSql.Append("PUBLISH_NAME=@PUBLISH_NAME,");
			strSql.Append("PID=@PID");
			strSql.Append(" where ID=@ID ");
			// ID is declared last here, unlike in Add, because it feeds the WHERE clause; the
			// index assignments below follow this order, not Add's.
			MySqlParameter[] parameters = {
					new MySqlParameter("@USERUID", MySqlDbType.VarChar,36),
					new MySqlParameter("@USERNAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@FRACTION", MySqlDbType.Int32,4),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDONE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTWO", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTHREE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFOUR", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFIVE", MySqlDbType.VarChar,100),
					new MySqlParameter("@APPEAL_DAYS", MySqlDbType.VarChar,50),
					new MySqlParameter("@TITLE", MySqlDbType.VarChar,100),
					new MySqlParameter("@PUBLISH_UID", MySqlDbType.VarChar,36),
					new MySqlParameter("@PUBLISH_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@PID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.USERUID;
			parameters[1].Value = model.USERNAME;
			parameters[2].Value = model.STATE;
			parameters[3].Value = model.FRACTION;
			parameters[4].Value = model.REPORT_TIME;
			parameters[5].Value = model.ORG_ID;
			parameters[6].Value = model.ORG_NAME;
			parameters[7].Value = model.EXTENDONE;
			parameters[8].Value = model.EXTENDTWO;
			parameters[9].Value = model.EXTENDTHREE;
			parameters[10].Value = model.EXTENDFOUR;
			parameters[11].Value = model.EXTENDFIVE;
			parameters[12].Value = model.APPEAL_DAYS;
			parameters[13].Value = model.TITLE;
			parameters[14].Value = model.PUBLISH_UID;
			parameters[15].Value = model.PUBLISH_NAME;
			parameters[16].Value = model.PID;
			parameters[17].Value = model.ID;

            // Returns false when no row has the given ID, since zero rows are affected.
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
            // Removes only the row whose ID matches; child rows that point at it through PID stay,
            // unlike with getDeleteStaSql.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_PERFORMANCE_PUBLISH ");
            strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

            // Zero affected rows means the ID did not exist and gives false.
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
            // Removes every row whose ID appears in IDlist in a single statement.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from OA_PERFORMANCE_PUBLISH ");
            MySqlParameter[] parameters;
            // BuildInClause takes IDlist and the "@ID" prefix, returns the text placed inside IN
            // (...) and hands back through the out argument the parameter array that ExecuteSql
            // receives next.
            strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
            // True as long as at least one listed ID was found and deleted.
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
        public ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH GetModel(string ID)
        {
            // Selects the same eighteen columns that DataRowToModel reads, so both must change
            // together.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,USERUID,USERNAME,STATE,FRACTION,REPORT_TIME,ORG_ID,ORG_NAME,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,APPEAL_DAYS,TITLE,PUBLISH_UID,PUBLISH_NAME,PID from OA_PERFORMANCE_PUBLISH ");
            strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH model=new ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH();
			// Query returns a DataSet whose first table holds the result.
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// A missing ID gives null, so callers must check before using the result; if several
			// rows matched, only the first is mapped.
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
        public ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH DataRowToModel(DataRow row)
        {
            // Builds a model from any row holding the eighteen columns by name; a row missing one
            // of them makes the column indexer throw.
            ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH model=new ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH();
            // With a null row the method still returns an empty model, not null.
            if (row != null)
            {
				// A DataRow gives DBNull.Value rather than null for an SQL NULL, and DBNull's
				// ToString is an empty string, so NULL text columns arrive as "".
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["USERUID"]!=null)
				{
					model.USERUID=row["USERUID"].ToString();
				}
				if(row["USERNAME"]!=null)
				{
					model.USERNAME=row["USERNAME"].ToString();
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
				}
				// FRACTION gets the extra empty-string test because decimal.Parse would throw on
				// the "" that a NULL produces; a NULL score leaves the model's FRACTION at its
				// default.
				if((row["FRACTION"]!=null) && (row["FRACTION"].ToString()!=""))
				{
					// The score is parsed through its string form into a decimal.
					model.FRACTION=decimal.Parse(row["FRACTION"].ToString());
				}
				if(row["REPORT_TIME"]!=null)
				{
					model.REPORT_TIME=row["REPORT_TIME"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["ORG_NAME"]!=null)
				{
					model.ORG_NAME=row["ORG_NAME"].ToString();
				}
				if(row["EXTENDONE"]!=null)
				{
					model.EXTENDONE=row["EXTENDONE"].ToString();
				}
				if(row["EXTENDTWO"]!=null)
				{
					model.EXTENDTWO=row["EXTENDTWO"].ToString();
				}
				if(row["EXTENDTHREE"]!=null)
				{
					model.EXTENDTHREE=row["EXTENDTHREE"].ToString();
				}
				if(row["EXTENDFOUR"]!=null)
				{
					model.EXTENDFOUR=row["EXTENDFOUR"].ToString();
				}
				if(row["EXTENDFIVE"]!=null)
				{
					model.EXTENDFIVE=row["EXTENDFIVE"].ToString();
				}
				if(row["APPEAL_DAYS"]!=null)
				{
					model.APPEAL_DAYS=row["APPEAL_DAYS"].ToString();
				}
				if(row["TITLE"]!=null)
				{
					model.TITLE=row["TITLE"].ToString();
				}
				if(row["PUBLISH_UID"]!=null)
				{
					model.PUBLISH_UID=row["PUBLISH_UID"].ToString();
				}
				if(row["PUBLISH_NAME"]!=null)
				{
					model.PUBLISH_NAME=row["PUBLISH_NAME"].ToString();
				}
				if(row["PID"]!=null)
				{
					model.PID=row["PID"].ToString();
				}
			}
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is pasted after " where " as raw SQL, so callers pass only the condition
            // text.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,USERUID,USERNAME,STATE,FRACTION,REPORT_TIME,ORG_ID,ORG_NAME,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,APPEAL_DAYS,TITLE,PUBLISH_UID,PUBLISH_NAME,PID ");
            strSql.Append(" FROM OA_PERFORMANCE_PUBLISH ");
            // Calling Trim on a null strWhere throws, so callers pass "" when they want every row.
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
            StringBuilder strSql = new StringBuilder();
            // Same filter rules as GetList, but only the count is returned.
            strSql.Append("select count(1) FROM OA_PERFORMANCE_PUBLISH ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = MySqlHelper.GetSingle(strSql.ToString());
            // A null result from GetSingle is reported as zero rows; otherwise the scalar count is
            // converted to int.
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
        /// 按日期查询月绩效信息
        /// </summary>
        public DataTable getPublishListByTime(string where)
        {
            // Returns only the six columns a month listing shows, with the table aliased as p so a
            // caller's condition can use p.-prefixed names.
            string sql = "select p.id,p.org_name,p.REPORT_TIME,PUBLISH_NAME,APPEAL_DAYS,STATE FROM OA_PERFORMANCE_PUBLISH p ";
            // Unlike GetList, a null or empty condition is allowed here and selects every row.
            if (where != null && where != "")
            {
                sql = sql + " where " + where;
            }

            return MySqlHelper.QueryTable(sql);
        }
        /// <summary>
        /// 转List格式
        /// </summary>
        private List<ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH> DataTableToList(DataTable dt)
        {
            // Gives an empty list, never null, when the table has no rows.
            List<ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH> modelList = new List<ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Each row goes through DataRowToModel, so the table must carry all eighteen
                    // columns, which QueryPage's t.* provides.
                    ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH model = DataRowToModel(dr);
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获取指定页面数据列表
        /// </summary>
        public List<ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Fetches one page with QueryPage and maps it to models, so page numbers start at 1 as
            // they do there.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 根据分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">页码(从1开始)</param>
        /// <param name="PageSize">每页多少条</param>
        /// <param name="strwhere">查询条件(注意: 不要加where)</param>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            //根据当前页数和每页多少条,计算从表的第几条开始取值
            int topIndex = (PageIndex - 1) * PageSize;

            // Skip count for MySQL's LIMIT offset: PageIndex 3 with PageSize 20 gives (3 - 1) * 20
            // = 40, so "limit 40, 20" returns rows 41 to 60; PageIndex 1 gives offset 0.
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT t.* FROM OA_PERFORMANCE_PUBLISH t  ");
            if (strwhere != null && strwhere != "")
            {
                builder.Append(" where " + strwhere);
            }
            // When no order is given the query has no ORDER BY, so which rows fall on a page is up
            // to MySQL and may differ between calls.
            if (order != null && order != "")
            {
                builder.Append(" ORDER BY " + order);
            }
            // Both numbers go straight into the SQL text; PageIndex below 1 makes the offset
            // negative.
            builder.Append(" limit " + topIndex.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.QueryTable(builder.ToString());
        }
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 得到插入统计月绩效信息sql语句信息
        /// </summary>
        public ZalbeNo.Model.OA.CommonSql getInsertStaSql(ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH model)
        {
            // Builds the same insert as Add but does not run it; the caller receives the SQL and
            // parameters and runs them itself, for example alongside other statements.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_PERFORMANCE_PUBLISH(");
            strSql.Append("ID,USERUID,USERNAME,STATE,FRACTION,REPORT_TIME,ORG_ID,ORG_NAME,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,APPEAL_DAYS,TITLE,PUBLISH_UID,PUBLISH_NAME,PID)");
            strSql.Append(" values (");
            strSql.Append("@ID,@USERUID,@USERNAME,@STATE,@FRACTION,@REPORT_TIME,@ORG_ID,@ORG_NAME,@EXTENDONE,@EXTENDTWO,@EXTENDTHREE,@EXTENDFOUR,@EXTENDFIVE,@APPEAL_DAYS,@TITLE,@PUBLISH_UID,@PUBLISH_NAME,@PID)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@USERUID", MySqlDbType.VarChar,36),
					new MySqlParameter("@USERNAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@FRACTION", MySqlDbType.Int32,4),
					new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDONE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTWO", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTHREE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFOUR", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFIVE", MySqlDbType.VarChar,100),
					new MySqlParameter("@APPEAL_DAYS", MySqlDbType.VarChar,50),
					new MySqlParameter("@TITLE", MySqlDbType.VarChar,100),
					new MySqlParameter("@PUBLISH_UID", MySqlDbType.VarChar,36),
					new MySqlParameter("@PUBLISH_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@PID", MySqlDbType.VarChar,36)};
            // Assigned by index in the same order as the declared parameters, exactly as in Add.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.USERUID;
            parameters[2].Value = model.USERNAME;
            parameters[3].Value = model.STATE;
            parameters[4].Value = model.FRACTION;
            parameters[5].Value = model.REPORT_TIME;
            parameters[6].Value = model.ORG_ID;
            parameters[7].Value = model.ORG_NAME;
            parameters[8].Value = model.EXTENDONE;
            parameters[9].Value = model.EXTENDTWO;
            parameters[10].Value = model.EXTENDTHREE;
            parameters[11].Value = model.EXTENDFOUR;
            parameters[12].Value = model.EXTENDFIVE;
            parameters[13].Value = model.APPEAL_DAYS;
            parameters[14].Value = model.TITLE;
            parameters[15].Value = model.PUBLISH_UID;
            parameters[16].Value = model.PUBLISH_NAME;
            parameters[17].Value = model.PID;

            // CommonSql only bundles the statement text with its parameter array for later
            // execution.
            ZalbeNo.Model.OA.CommonSql commonSql = new ZalbeNo.Model.OA.CommonSql();
            commonSql.sql = strSql.ToString();
            commonSql.param = parameters;

            return commonSql;
        }
        /// <summary>
        /// 得到删除统计月绩效信息sql语句信息
        /// </summary>
        public ZalbeNo.Model.OA.CommonSql getDeleteStaSql(string PID)
        {
            // One parameter matches both columns, so a call with a parent's ID removes that parent
            // row (ID match) and every child row whose PID names it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_PERFORMANCE_PUBLISH ");
            strSql.Append(" where PID=@PID or ID=@PID");
            MySqlParameter[] parameters = {
					new MySqlParameter("@PID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = PID;

            // Nothing runs here; the statement is returned for the caller to execute.
            ZalbeNo.Model.OA.CommonSql commonSql = new ZalbeNo.Model.OA.CommonSql();
            commonSql.sql = strSql.ToString();
            commonSql.param = parameters;

            return commonSql;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH GetModelByOrgIdAndDate(string orgId , string addDate)
        {
            // Looks up the parent row for an organisation and report period; child rows are left
            // out by the PID '-1' test.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,USERUID,USERNAME,STATE,FRACTION,REPORT_TIME,ORG_ID,ORG_NAME,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,APPEAL_DAYS,TITLE,PUBLISH_UID,PUBLISH_NAME,PID from OA_PERFORMANCE_PUBLISH ");
            // REPORT_TIME is compared as text, so addDate must be written exactly as stored.
            strSql.Append(" where ORG_ID=@ORG_ID AND REPORT_TIME=@REPORT_TIME AND PID='-1'");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
                    new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar,50)  
            };
            parameters[0].Value = orgId;
            parameters[1].Value = addDate;

            ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH model = new ZalbeNo.Model.OA.OA_PERFORMANCE_PUBLISH();
            // Only the first matching row is mapped; no match gives null.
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
        /// 按父ID查询绩效明细信息
        /// </summary>
        public DataTable getPublishPerListByPID(string pid)
        {
            // Lists the child rows of one parent, highest score first.
            string sql = "select p.* FROM OA_PERFORMANCE_PUBLISH p where pid = @PID order by fraction desc";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@PID", MySqlDbType.VarChar,36)
            };
            parameters[0].Value = pid;

            return MySqlHelper.Query(sql, parameters).Tables[0];
        }

        /// <summary>
        /// 累计绩效详表
        /// </summary>
        public DataTable GetAddPublishByDate(string orgId, string startDate , string endDate)
        {
            // Per user in the organisation, adds the average base score from OA_PERFORMANCE_BASIC
            // to the sum of record scores in the date range. Because of the left join the base row
            // repeats once per matching record, which is why AVG rather than SUM keeps the base
            // intact: base 100 with records +5 and -2 gives FRACTION_BASE 100, FRACTION 3,
            // FRACTION_SUM 103. A user with no records in range keeps a row, with FRACTION 0 via
            // IFNULL.
            string sql = "select b.useruid,b.username,AVG(b.FRACTION) as FRACTION_BASE,IFNULL(sum(r.FRACTION), 0) as FRACTION,AVG(b.FRACTION) + IFNULL(sum(r.FRACTION), 0) as FRACTION_SUM from OA_PERFORMANCE_BASIC b left join OA_PERFORMANCE_RECORD r on b.USERUID = r.USERUID and date_format(r.TIME, '%Y-%m-%d') >= date_format(@START_DATE, '%Y-%m-%d') and date_format(r.TIME, '%Y-%m-%d') <= date_format(@END_DATE, '%Y-%m-%d') where b.org_id = @ORG_ID group by b.useruid, b.username  order by FRACTION_SUM desc";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@START_DATE", MySqlDbType.VarChar,50),
                    new MySqlParameter("@END_DATE", MySqlDbType.VarChar,50),
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36)
            };
            // Dates are passed as text and normalised with date_format to year-month-day, so the
            // range includes both end days.
            parameters[0].Value = startDate;
            parameters[1].Value = endDate;
            parameters[2].Value = orgId;

            return MySqlHelper.Query(sql, parameters).Tables[0];
        }
        /// <summary>
        /// 查询月统计表
        /// </summary>
        public DataTable getPublishListByDateRange(string orgId, string startDate, string endDate)
        {
            StringBuilder strSql = new StringBuilder();
            // Builds one row per user per organisation and department, with organisation and
            // department names looked up in fire_org, all record reasons in the date range joined
            // by GROUP_CONCAT, their score sum, and the sum of published scores over the report
            // months in range.
            strSql.Append("select b.useruid, b.username,");
            strSql.Append(" (select o.org_name from fire_org o where o.org_id = e.org_id) as org_name,");
            strSql.Append(" (select o.org_name from fire_org o where o.org_id = e.dept_id) as dept_name,");
            // Both record subqueries use date(r.TIME) between the two dates, so records on the
            // start and end days count.
            strSql.Append(" (select GROUP_CONCAT(r.l_reason) from OA_PERFORMANCE_RECORD r where b.USERUID = r.USERUID and date(r.TIME) between  @START_DATE and @END_DATE) as l_reason,");
            strSql.Append(" (select ifnull(sum(r.FRACTION), 0) from OA_PERFORMANCE_RECORD r where b.USERUID = r.USERUID and date(r.TIME) between  @START_DATE and @END_DATE) as FRACTION,");
            strSql.Append(" ifnull(sum(b.FRACTION), 0) as FRACTION_SUM");
            strSql.Append(" from TBL_SYS_EMP e");
            strSql.Append(" left join OA_PERFORMANCE_PUBLISH b");
            strSql.Append(" on e.IS_ADMIN='0' and b.USERUID = e.users_uid");
            strSql.Append(" where b.org_id = @ORG_ID");
            // report_time is compared as text against yyyy-MM prefixes, which sort in time order
            // when zero-padded; this picks every published month from the start month to the end
            // month.
            strSql.Append(" and b.report_time >= @START_MONTH and b.report_time <=@END_MONTH ");
            // Grouping also on e.org_id and e.dept_id keeps the two name lookups tied to one
            // organisation and department per output row.
            strSql.Append(" group by b.useruid, b.username,e.org_id,e.dept_id");
            strSql.Append(" order by FRACTION_SUM desc");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@START_DATE", MySqlDbType.VarChar,50),
                    new MySqlParameter("@END_DATE", MySqlDbType.VarChar,50),
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
                    new MySqlParameter("@START_MONTH", MySqlDbType.VarChar,50),
                    new MySqlParameter("@END_MONTH", MySqlDbType.VarChar,50)
            };
            parameters[0].Value = startDate;
            parameters[1].Value = endDate;
            parameters[2].Value = orgId;
            // The first seven characters of a yyyy-MM-dd date are its yyyy-MM month, the form
            // compared with report_time; a date string shorter than seven characters makes
            // Substring throw.
            parameters[3].Value = startDate.Substring(0, 7);
            parameters[4].Value = endDate.Substring(0, 7);

            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }
        /// <summary>
        /// 导出统计表
        /// </summary>
        public DataTable expList(string orgId, string startDate, string endDate)
        {
            // Runs the same query as getPublishListByDateRange but puts the names first and leaves
            // out useruid, giving the column order of the export; changes to one query usually
            // belong in the other as well.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            strSql.Append(" (select o.org_name from fire_org o where o.org_id = e.org_id) as org_name,");
            strSql.Append(" (select o.org_name from fire_org o where o.org_id = e.dept_id) as dept_name,");
            strSql.Append(" b.username,");
            strSql.Append(" (select GROUP_CONCAT(r.l_reason) from OA_PERFORMANCE_RECORD r where b.USERUID = r.USERUID and date(r.TIME) between  @START_DATE and @END_DATE) as l_reason,");
            strSql.Append(" (select ifnull(sum(r.FRACTION), 0) from OA_PERFORMANCE_RECORD r where b.USERUID = r.USERUID and date(r.TIME) between  @START_DATE and @END_DATE) as FRACTION,");
            strSql.Append(" ifnull(sum(b.FRACTION), 0) as FRACTION_SUM");
            strSql.Append(" from TBL_SYS_EMP e");
            strSql.Append(" left join OA_PERFORMANCE_PUBLISH b");
            strSql.Append(" on e.IS_ADMIN='0' and b.USERUID = e.users_uid");
            strSql.Append(" where b.org_id = @ORG_ID");
            strSql.Append(" and b.report_time >= @START_MONTH and b.report_time <=@END_MONTH ");
            strSql.Append(" group by b.useruid, b.username,e.org_id,e.dept_id");
            strSql.Append(" order by FRACTION_SUM desc");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@START_DATE", MySqlDbType.VarChar,50),
                    new MySqlParameter("@END_DATE", MySqlDbType.VarChar,50),
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
                    new MySqlParameter("@START_MONTH", MySqlDbType.VarChar,50),
                    new MySqlParameter("@END_MONTH", MySqlDbType.VarChar,50)
            };
            parameters[0].Value = startDate;
            parameters[1].Value = endDate;
            parameters[2].Value = orgId;
            // Same month derivation as in getPublishListByDateRange: the yyyy-MM prefix of each
            // date.
            parameters[3].Value = startDate.Substring(0, 7);
            parameters[4].Value = endDate.Substring(0, 7);

            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }

        #endregion  ExtensionMethod

        #region   根据oid和pdate生成统计数据
        /// <summary>
        /// True when any row, parent or child, exists for the organisation and report period.
        /// </summary>
        public bool ExistsByOidPdate(string orgId,string addDate)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_PERFORMANCE_PUBLISH");
            strSql.Append(" where ORG_ID=@ORG_ID AND REPORT_TIME=@REPORT_TIME ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),		
                    new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar,36)		 
            };
            parameters[0].Value = orgId;
            parameters[1].Value = addDate;

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 判断是否已统计
        /// </summary>
        public bool ExistsByOidPdate(string orgId, string addDate, string uid)
        {
            // Narrows the check to one user's row within the organisation and report period.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_PERFORMANCE_PUBLISH");
            strSql.Append(" where ORG_ID=@ORG_ID AND REPORT_TIME=@REPORT_TIME AND USERUID=@USERUID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),		
                    new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar,50),
                    new MySqlParameter("@USERUID", MySqlDbType.VarChar,36)		 
            };
            parameters[0].Value = orgId;
            parameters[1].Value = addDate;
            parameters[2].Value = uid;

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新总分值
        /// </summary>
        public bool UpdateFraction(string orgId, string addDate, string uid, decimal? fraction)
        {
            // Adds the given amount to the stored score instead of replacing it; the amount is
            // written into the SQL text, while the row filters go through parameters.
            string sql = "update OA_PERFORMANCE_PUBLISH set FRACTION = FRACTION+" + fraction + " where ORG_ID=@ORG_ID AND REPORT_TIME=@REPORT_TIME AND USERUID=@USERUID";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
                    new MySqlParameter("@REPORT_TIME", MySqlDbType.VarChar,50),
                    new MySqlParameter("@USERUID", MySqlDbType.VarChar,36)
            };
            parameters[0].Value = orgId;
            parameters[1].Value = addDate;
            parameters[2].Value = uid;
            try
            {
                // The affected row count is not checked, so true only means the statement ran,
                // even if no row matched.
                MySqlHelper.ExecuteSql(sql, parameters);
                return true;
            }
            catch (Exception)
            {
                // Any failure while running the statement is reported as false and the exception
                // is dropped.
                return false;
            }
        }

        #endregion
    }
}
