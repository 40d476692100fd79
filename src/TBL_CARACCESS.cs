/*
 * Reads and writes vehicle access records in TBL_CARACCESS through the static MySqlHelper methods,
 * implementing ITBL_CARACCESS. The single-record methods (Exists, Add, Update, Delete, GetModel)
 * bind every value as a MySQL parameter. The list, paging and statistics queries append
 * caller-supplied condition text after a fixed SELECT, so callers pass SQL fragments without the
 * leading WHERE keyword. Query results go through DataRowToModel, alone or via DataTableToList,
 * which fills the optional model fields only when the query produced those columns.
 * getProccar_access_alarm checks a plate against currently approved applications and writes an
 * alarm row when none matches. The class keeps no fields, so its methods need no call order.
 */
using System;
using System.Data;
using System.Text;                   //需引用
using ZalbeNo.Common;
using System.Collections.Generic;
using ZalbeNo.Model;
using ZalbeNo.IDAL;

namespace ZalbeNo.OracleDAL
{
    /// <summary>
    /// 数据访问类:TBL_CARACCESS
    /// </summary>
    public class TBL_CARACCESS : ITBL_CARACCESS
    {
        public TBL_CARACCESS()
        { }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // The ID is passed as the @ID parameter rather than spliced into the text, so any
            // string value is matched literally against the ID column.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from TBL_CARACCESS");
            strSql.Append(" where ID=@ID ");

            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", ID)			};

            // The count(1) query and its parameter are handed to MySqlHelper.Exists, whose result
            // is returned unchanged.
            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.TBL_CARACCESS model)
        {
            // Writes all 23 stored columns in one INSERT; the column list, the placeholder list
            // and the parameter array below must stay in the same set, or the statement fails or
            // binds the wrong value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TBL_CARACCESS(");
            strSql.Append("ID,TYPE,CAR_PLATE,COLOR,CAR_COLOR,CAR_LOGO,START_TIME,CAMERA_ID,ORG_ID,VEHICLETYPE,PICTURE,CLOSEUP_PIC,CAR_ID,INOROUT,CLASS,ADDR,DUTYMANS,PARK_ID,EXTEND2,EXTEND3,EXTEND4,APPLY_ID,USERMAN)");
            strSql.Append(" values (");
            strSql.Append("@ID,@TYPE,@CAR_PLATE,@COLOR,@CAR_COLOR,@CAR_LOGO,@START_TIME,@CAMERA_ID,@ORG_ID,@VEHICLETYPE,@PICTURE,@CLOSEUP_PIC,@CAR_ID,@INOROUT,@CLASS,@ADDR,@DUTYMANS,@PARK_ID,@EXTEND2,@EXTEND3,@EXTEND4,@APPLY_ID,@USERMAN)");
			
            // Each model property is bound under the placeholder of the same name, so the order of
            // this array does not have to match the column order.
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID),
					new MySql.Data.MySqlClient.MySqlParameter("@TYPE", model.TYPE),
					new MySql.Data.MySqlClient.MySqlParameter("@CAR_PLATE", model.CAR_PLATE),
					new MySql.Data.MySqlClient.MySqlParameter("@COLOR", model.COLOR),
					new MySql.Data.MySqlClient.MySqlParameter("@CAR_COLOR", model.CAR_COLOR),
					new MySql.Data.MySqlClient.MySqlParameter("@CAR_LOGO", model.CAR_LOGO),
					new MySql.Data.MySqlClient.MySqlParameter("@START_TIME", model.START_TIME),
					new MySql.Data.MySqlClient.MySqlParameter("@CAMERA_ID", model.CAMERA_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@VEHICLETYPE", model.VEHICLETYPE),
					new MySql.Data.MySqlClient.MySqlParameter("@PICTURE", model.PICTURE),
					new MySql.Data.MySqlClient.MySqlParameter("@CLOSEUP_PIC", model.CLOSEUP_PIC),
					new MySql.Data.MySqlClient.MySqlParameter("@CAR_ID", model.CAR_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@INOROUT", model.INOROUT),
					new MySql.Data.MySqlClient.MySqlParameter("@CLASS", model.CLASS),
					new MySql.Data.MySqlClient.MySqlParameter("@ADDR", model.ADDR),
					new MySql.Data.MySqlClient.MySqlParameter("@DUTYMANS", model.DUTYMANS),
					new MySql.Data.MySqlClient.MySqlParameter("@PARK_ID", model.PARK_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND4", model.EXTEND4),
                    new MySql.Data.MySqlClient.MySqlParameter("@APPLY_ID", model.APPLY_ID),
                    new MySql.Data.MySqlClient.MySqlParameter("@USERMAN", model.USERMAN)
			};
            // Returns true only when the database reports at least one affected row; an insert
            // that affects no row returns false.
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
        public bool Update(ZalbeNo.Model.TBL_CARACCESS model)
        {
            // Updates the row keyed by ID. APPLY_ID and USERMAN are not in the SET list, so an
            // update leaves their stored values as they were.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_CARACCESS set ");
            strSql.Append("TYPE=@TYPE,");
            strSql.Append("CAR_PLATE=@CAR_PLATE,");
            strSql.Append("COLOR=@COLOR,");
            strSql.Append("CAR_COLOR=@CAR_COLOR,");
            strSql.Append("CAR_LOGO=@CAR_LOGO,");
            strSql.Append("START_TIME=@START_TIME,");
            strSql.Append("CAMERA_ID=@CAMERA_ID,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("VEHICLETYPE=@VEHICLETYPE,");
            strSql.Append("PICTURE=@PICTURE,");
            strSql.Append("CLOSEUP_PIC=@CLOSEUP_PIC,");
            strSql.Append("CAR_ID=@CAR_ID,");
            strSql.Append("INOROUT=@INOROUT,");
            strSql.Append("CLASS=@CLASS,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("DUTYMANS=@DUTYMANS,");
            strSql.Append("PARK_ID=@PARK_ID,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("EXTEND3=@EXTEND3,");
            strSql.Append("EXTEND4=@EXTEND4");
            // The key condition is appended last and its value is bound from model.ID, which is
            // the final entry of the parameter array.
            strSql.Append(" where ID=@ID ");

            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@TYPE", model.TYPE),
					new MySql.Data.MySqlClient.MySqlParameter("@CAR_PLATE", model.CAR_PLATE),
					new MySql.Data.MySqlClient.MySqlParameter("@COLOR", model.COLOR),
					new MySql.Data.MySqlClient.MySqlParameter("@CAR_COLOR", model.CAR_COLOR),
					new MySql.Data.MySqlClient.MySqlParameter("@CAR_LOGO", model.CAR_LOGO),
					new MySql.Data.MySqlClient.MySqlParameter("@START_TIME", model.START_TIME),
					new MySql.Data.MySqlClient.MySqlParameter("@CAMERA_ID", model.CAMERA_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@VEHICLETYPE", model.VEHICLETYPE),
					new MySql.Data.MySqlClient.MySqlParameter("@PICTURE", model.PICTURE),
					new MySql.Data.MySqlClient.MySqlParameter("@CLOSEUP_PIC", model.CLOSEUP_PIC),
					new MySql.Data.MySqlClient.MySqlParameter("@CAR_ID", model.CAR_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@INOROUT", model.INOROUT),
					new MySql.Data.MySqlClient.MySqlParameter("@CLASS", model.CLASS),
					new MySql.Data.MySqlClient.MySqlParameter("@ADDR", model.ADDR),
					new MySql.Data.MySqlClient.MySqlParameter("@DUTYMANS", model.DUTYMANS),
					new MySql.Data.MySqlClient.MySqlParameter("@PARK_ID", model.PARK_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID)};

            // Returns false when no row has the given ID, because the UPDATE then affects zero
            // rows.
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

            // Deletes the single row whose ID equals the argument; an ID that matches nothing
            // gives false rather than an exception.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TBL_CARACCESS ");
            strSql.Append(" where ID=@ID ");

            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", ID)			};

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
        public bool DeleteList(string IDlist)
        {
            // Builds an ID IN (...) delete from a list string in one statement.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TBL_CARACCESS ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters;
            // BuildInClause returns the placeholder text placed inside the parentheses and fills
            // out the parameter array that is executed on the next line, so the two always come
            // from the same call.
            strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // Returns true if at least one listed ID was deleted, even when other IDs in the list
            // matched nothing.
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
        public ZalbeNo.Model.TBL_CARACCESS GetModel(string ID)
        {

            // Selects the same 23 columns that Add writes, so DataRowToModel finds every column it
            // reads without a Contains check.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,TYPE,CAR_PLATE,COLOR,CAR_COLOR,CAR_LOGO,START_TIME,CAMERA_ID,ORG_ID,VEHICLETYPE,PICTURE,CLOSEUP_PIC,CAR_ID,INOROUT,CLASS,ADDR,DUTYMANS,PARK_ID,EXTEND2,EXTEND3,EXTEND4,APPLY_ID,USERMAN from TBL_CARACCESS ");
            strSql.Append(" where ID=@ID ");

            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", ID)			};

            ZalbeNo.Model.TBL_CARACCESS model = new ZalbeNo.Model.TBL_CARACCESS();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // Only the first row is mapped; when no row matches, the method returns null rather
            // than an empty model.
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
        public ZalbeNo.Model.TBL_CARACCESS DataRowToModel(DataRow row)
        {
            // Maps one DataRow onto a new model. A null row yields a model with every property at
            // its default value instead of null.
            ZalbeNo.Model.TBL_CARACCESS model = new ZalbeNo.Model.TBL_CARACCESS();
            if (row != null)
            {

                // A DataRow indexer returns DBNull.Value, not null, for a NULL column, so this
                // test passes. DBNull.ToString() gives an empty string, which means a NULL text
                // column becomes "" on the model.
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["TYPE"] != null)
                {
                    model.TYPE = row["TYPE"].ToString();
                }
                if (row["CAR_PLATE"] != null)
                {
                    model.CAR_PLATE = row["CAR_PLATE"].ToString();
                }
                if (row["COLOR"] != null)
                {
                    model.COLOR = row["COLOR"].ToString();
                }
                if (row["CAR_COLOR"] != null)
                {
                    model.CAR_COLOR = row["CAR_COLOR"].ToString();
                }
                if (row["CAR_LOGO"] != null)
                {
                    model.CAR_LOGO = row["CAR_LOGO"].ToString();
                }
                // The empty-string test is what skips NULL times, since DBNull.ToString() is
                // empty; other values are parsed with DateTime.Parse under the current culture.
                if (row["START_TIME"] != null && row["START_TIME"].ToString() != "")
                {
                    model.START_TIME = DateTime.Parse(row["START_TIME"].ToString());
                }
                if (row["CAMERA_ID"] != null)
                {
                    model.CAMERA_ID = row["CAMERA_ID"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["VEHICLETYPE"] != null)
                {
                    model.VEHICLETYPE = row["VEHICLETYPE"].ToString();
                }
                // A NULL picture column turns into "" through DBNull.ToString() and is skipped.
                // Any other value is cast straight to byte[], so the column must hold binary data.
                if (row["PICTURE"] != null && row["PICTURE"].ToString() != "")
                {
                    model.PICTURE = (byte[])row["PICTURE"];
                }
                if (row["CLOSEUP_PIC"] != null && row["CLOSEUP_PIC"].ToString() != "")
                {
                    model.CLOSEUP_PIC = (byte[])row["CLOSEUP_PIC"];
                }
                if (row["CAR_ID"] != null)
                {
                    model.CAR_ID = row["CAR_ID"].ToString();
                }
                if (row["INOROUT"] != null)
                {
                    model.INOROUT = row["INOROUT"].ToString();
                }
                if (row["CLASS"] != null)
                {
                    model.CLASS = row["CLASS"].ToString();
                }
                if (row["ADDR"] != null)
                {
                    model.ADDR = row["ADDR"].ToString();
                }
                if (row["DUTYMANS"] != null)
                {
                    model.DUTYMANS = row["DUTYMANS"].ToString();
                }
                if (row["PARK_ID"] != null)
                {
                    model.PARK_ID = row["PARK_ID"].ToString();
                }
                if (row["EXTEND2"] != null)
                {
                    model.EXTEND2 = row["EXTEND2"].ToString();
                }
                if (row["EXTEND3"] != null)
                {
                    model.EXTEND3 = row["EXTEND3"].ToString();
                }
                if (row["EXTEND4"] != null)
                {
                    model.EXTEND4 = row["EXTEND4"].ToString();
                }
                // The columns from here on come only from some queries, such as the TBL_SYS_CAR
                // join in getCarListByOrgId or the fire_org join in QueryList. The Contains check
                // avoids the ArgumentException that the indexer throws for a missing column.
                if (row.Table.Columns.Contains("WATERNUM"))
                {
                    if (row["WATERNUM"] != null && row["WATERNUM"].ToString() != "")
                    {
                        // Non-empty values are parsed with decimal.Parse, so text that is not a
                        // number makes the whole mapping throw.
                        model.WATERNUM = decimal.Parse(row["WATERNUM"].ToString());
                    }
                }
                if (row.Table.Columns.Contains("DRYPOWDER"))
                {
                    if (row["DRYPOWDER"] != null && row["DRYPOWDER"].ToString() != "")
                    {
                        model.DRYPOWDER = decimal.Parse(row["DRYPOWDER"].ToString());
                    }
                }
                if (row.Table.Columns.Contains("HEIGHTBOARDINGCAR"))
                {
                    if (row["HEIGHTBOARDINGCAR"] != null && row["HEIGHTBOARDINGCAR"].ToString() != "")
                    {
                        model.HEIGHTBOARDINGCAR = decimal.Parse(row["HEIGHTBOARDINGCAR"].ToString());
                    }
                }
                if (row.Table.Columns.Contains("FROTHAMOUNT"))
                {
                    if (row["FROTHAMOUNT"] != null && row["FROTHAMOUNT"].ToString() != "")
                    {
                        model.FROTHAMOUNT = decimal.Parse(row["FROTHAMOUNT"].ToString());
                    }
                }
                // ORG_NAME is filled when the query joined fire_org, as QueryList does; otherwise
                // the property keeps its default.
                if (row.Table.Columns.Contains("ORG_NAME"))
                {
                    if (row["ORG_NAME"] != null)
                    {
                        model.ORG_NAME = row["ORG_NAME"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("LIABLEMAN"))
                {
                    if (row["LIABLEMAN"] != null)
                    {
                        model.LIABLEMAN = row["LIABLEMAN"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("DEPT"))
                {
                    if (row["DEPT"] != null)
                    {
                        model.DEPT = row["DEPT"].ToString();
                    }
                }
                // APPLY_ID and USERMAN are guarded like the joined columns, so rows from a query
                // that does not select them still map.
                if (row.Table.Columns.Contains("APPLY_ID"))
                {
                    if (row["APPLY_ID"] != null)
                    {
                        model.APPLY_ID = row["APPLY_ID"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("USERMAN"))
                {
                    if (row["USERMAN"] != null)
                    {
                        model.USERMAN = row["USERMAN"].ToString();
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
            // Returns every stored column, including both picture blobs, for all rows that match
            // strWhere.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,TYPE,CAR_PLATE,COLOR,CAR_COLOR,CAR_LOGO,START_TIME,CAMERA_ID,ORG_ID,VEHICLETYPE,PICTURE,CLOSEUP_PIC,CAR_ID,INOROUT,CLASS,ADDR,DUTYMANS,PARK_ID,EXTEND2,EXTEND3,EXTEND4,APPLY_ID,USERMAN ");
            strSql.Append(" FROM TBL_CARACCESS ");
            // strWhere must not be null, because Trim is called on it; an empty or blank string
            // returns the whole table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return MySqlHelper.Query(strSql.ToString());
        }
		
		

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, string pOrgID)
        {
            // t1 collects the distinct ORG_IDs present in TBL_CARACCESS. t2 keeps those that
            // appear in the comma list returned by get_Org_child_list(@OrgId), tested with
            // find_in_set. The outer query then counts access rows whose ORG_ID is in t2.
            string strSql = @" WITH t1 as(SELECT ORG_ID from TBL_CARACCESS GROUP BY ORG_ID )  ,t2 as(SELECT * from t1 ,(select get_Org_child_list(@OrgId) cids) s WHERE  find_in_set(org_id,cids)  ) " +
                " SELECT count(1) from TBL_CARACCESS WHERE ORG_ID in (SELECT ORG_ID from t2) ";
            if (!string.IsNullOrWhiteSpace(strWhere))
            {
                // cids exists only inside t2, so this exact phrase is stripped before strWhere
                // reaches the outer query. For example, "INOROUT='0' and find_in_set(org_id,cids)"
                // becomes "INOROUT='0' ". The match is case- and space-sensitive.
                strWhere = strWhere.Replace(@"and find_in_set(org_id,cids)", "");
                // strWhere is joined with " and ", so it must be a bare condition without a
                // leading AND or WHERE.
                strSql += " and " + strWhere;
            }
            MySql.Data.MySqlClient.MySqlParameter[] parameters = { new MySql.Data.MySqlClient.MySqlParameter("@OrgId", pOrgID) };
            DataTable dt = MySqlHelper.QueryTable(strSql, parameters);
            object obj = null;
            // A missing table, no rows or a NULL count all fall through to 0; otherwise the first
            // cell is converted with Convert.ToInt32.
            if (dt != null && dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
            {
                obj = dt.Rows[0][0];
            }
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
        /// Counts rows through MySqlHelper.GetSingle. The table is aliased t, so strWhere may refer
        /// to columns as t.COLUMN.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TBL_CARACCESS t ");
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
            // Numbers the filtered rows with ROW_NUMBER() and keeps a 1-based inclusive window of
            // them. For example, startIndex 11 and endIndex 20 return rows 11 through 20, which is
            // ten rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // orderby is prefixed with "T.", so it must begin with a column of TBL_CARACCESS
                // and may add a direction, for example "START_TIME desc". A blank value falls back
                // to ID descending.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from TBL_CARACCESS T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // The bounds are int values formatted into the text, so only numbers can reach this
            // part of the SQL.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 前台调用
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页条数</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns></returns>
        public DataTable QueryDt(int PageIndex, int PageSize, string strwhere)
        {
            // PageIndex is 1-based. With PageIndex 3 and PageSize 20, iStart is 40 and the query
            // ends with "limit 40, 20", which returns rows 41 to 60.
            int iStart = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* FROM TBL_CARACCESS t  ");
            // A null or empty strwhere leaves the query unfiltered; any other value is appended
            // after " where ".
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            strSql.Append(" limit " + iStart.ToString() + ", "
                  + PageSize.ToString());
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString());
            return dt;
        }

        /// <summary>
        /// 前台调用
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页条数</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns></returns>
        public List<ZalbeNo.Model.TBL_CARACCESS> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // Uses the same 1-based paging arithmetic as QueryDt.
            int iStart = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // The fire_org join is wrapped in the derived table s, so strwhere can test ORG_NAME
            // next to the access columns. DataRowToModel picks up ORG_NAME because the column is
            // then present.
            strSql.Append(" SELECT * from (SELECT o.ORG_NAME,t.* from TBL_CARACCESS t left JOIN fire_org o on t.org_id=o.org_id  ) s ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            strSql.Append(" limit " + iStart.ToString() + ", "
                  + PageSize.ToString());
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString());
            return DataTableToList(dt);
        }


        /// <summary>
        /// 前台调用
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页条数</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns></returns>
        public DataTable QueryDataTable(int PageIndex, int PageSize, string strwhere, string is_content, string OrgId)
        {
            // Pages the access rows first and joins afterwards. With PageIndex 2 and PageSize 10,
            // the inner query keeps rows 11 to 20 by START_TIME descending.
            int iStart = (PageIndex - 1) * PageSize;
            
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" with t1 as( ");
            // Cross-joining the one-row get_Org_child_list(@OrgId) result exposes cids to
            // strwhere, so a condition such as find_in_set(s.org_id,cids) can limit rows to the
            // organisation's subtree.
            strSql.Append(" SELECT s.* from TBL_CARACCESS s  , (select get_Org_child_list(@OrgId) cids) c  ");
          
            // strwhere is always placed after " where ", so it must be a non-empty condition. The
            // outer query adds the organisation name, the liableman of a TBL_SYS_CAR row with the
            // same ORG_ID and plate and IS_DEL '0', and that car's department name through the
            // second fire_org alias.
            strSql.Append(" where "+ strwhere+" ORDER BY START_TIME desc limit " + iStart.ToString() + " , " + PageSize.ToString() + " )    "
                + @" SELECT t1.*,o.ORG_NAME,c.liableman,o1.ORG_NAME dept_name  from t1 
                    LEFT JOIN fire_org o on t1.ORG_ID = o.ORG_ID
                    LEFT JOIN tbl_sys_car c on c.ORG_ID = t1.ORG_ID and CAR_PLATE = CAR_NUM and c.IS_DEL = '0'
                    LEFT JOIN fire_org o1 on c.DEPT_ID = o1.ORG_ID
                    ORDER BY t1.START_TIME DESC   ");

            MySql.Data.MySqlClient.MySqlParameter[] parameters = { new MySql.Data.MySqlClient.MySqlParameter("@OrgId", OrgId) };
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString(), parameters);
            return dt;
        }

        /// <summary>
        /// 获取车辆进出列表，包括责任人，部门等
        /// </summary>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public DataTable QueryAccessList(string strwhere)
        {
            StringBuilder strSql = new StringBuilder();
            // INOROUT codes '0' and '1' are turned into the in and out labels, and any other code
            // becomes an empty string.
            strSql.Append(@"SELECT CAR_PLATE,ORG_NAME,START_TIME,case INOROUT when '0' then  '进' when  '1' then '出' else '' end INOROUT,decode(CLASS, '0', '公务用车', '1', '执勤用车', '2', '地方车', '') CLASS,DEPT,LIABLEMAN FROM (SELECT tt.* FROM (  ");
            strSql.Append(@"SELECT t.*,(select o.org_name from fire_org o where o.org_id = t.org_id ) org_name,   ");
            // Each correlated subquery must return at most one row per access record, or MySQL
            // fails the whole query. LIABLEMAN reads TBL_SYS_CAR rows with class 2, while dept
            // reads class 0 rows that have a DEPT_ID.
            strSql.Append(@"(select c.liableman from tbl_sys_car c where c.car_num = t.CAR_PLATE and c.class=2) LIABLEMAN,   ");
            strSql.Append(@"(select f.org_name from ((select e.car_num, e.dept_id,d.org_name from  tbl_sys_car e left join fire_org d on d.org_id=e.dept_id where e.dept_id is not null and  e.class=0)) f where f.car_num = t.CAR_PLATE) dept  FROM TBL_CARACCESS t  ");
            // The optional filter applies to the innermost TBL_CARACCESS t, so it can use t's
            // columns but not the computed org_name, LIABLEMAN or dept.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            strSql.Append(@") tt ) ");

            DataTable dt = MySqlHelper.QueryTable(strSql.ToString());
            return dt;
        }


        /// <summary>
        /// 根据单位ID获得，单位下的车辆抓拍情况
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页条数</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns></returns>
        public List<ZalbeNo.Model.TBL_CARACCESS> getCarListByOrgId(int PageIndex, int PageSize, string strwhere)
        {

            // Left-joins TBL_SYS_CAR by plate to add the four capacity columns, which
            // DataRowToModel parses as decimals. Plates with no car row keep those properties at
            // their defaults.
            int iStart = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.*,c.WATERNUM,c.DRYPOWDER,c.HEIGHTBOARDINGCAR,c.FROTHAMOUNT FROM TBL_CARACCESS t left join TBL_SYS_CAR c on t.CAR_PLATE = c.CAR_NUM  ");
            if (strwhere != null && strwhere != "")
            {
                // The joined query has both t and c columns, so conditions should qualify names
                // such as t.ORG_ID.
                strSql.Append(" where " + strwhere);
            }
            strSql.Append(" limit " + iStart.ToString() + ", "
                  + PageSize.ToString());
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString());
            return DataTableToList(dt);

        }

        private List<ZalbeNo.Model.TBL_CARACCESS> DataTableToList(DataTable dt)
        {
            // Always returns a list, empty when the table has no rows, so callers never receive
            // null from QueryList or getCarListByOrgId.
            List<ZalbeNo.Model.TBL_CARACCESS> ps = new List<ZalbeNo.Model.TBL_CARACCESS>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ps.Add(DataRowToModel(dr));
                }
            }
            return ps;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAccessInfo(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns all access columns plus org_name from a left join, so rows whose ORG_ID has
            // no fire_org entry still appear with a NULL name.
            strSql.Append("select t.*,h.org_name from tbl_caraccess t ");
            strSql.Append("left join fire_org h on t.org_id=h.org_id");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return MySqlHelper.Query(strSql.ToString());
        }


        /// <summary>
        /// 统计15天内的车辆出入统计
        /// </summary>
        /// <param name="daynum">要显示多少天的</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns></returns>
        public DataTable TotalDaysAlarm(int daynum, string strwhere)
        {
            // Builds a list of days as one-row SELECTs joined by UNION. For daynum 3 it yields
            // today, yesterday and the day before, each formatted yyyy-MM-dd from the local clock.
            // daynum must be at least 1 so that the derived table has a row source.
            string strsql = @" SELECT * from ( ";
            for (int i = 0; i < daynum; i++)
            {
                if (i > 0)
                {
                    strsql += " UNION ";
                }
                strsql += @" SELECT '" + DateTime.Now.AddDays(-i).ToString("yyyy-MM-dd") + "' d ";
            }
            strsql += " ) t ORDER BY d  ";
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" with t1 as (" + strsql + ")");
            // count(t2.START_TIME) counts only matched rows, so a day with no access records still
            // appears through the left join with SL 0.
            strSql.Append(@" select date_format(t1.d,'%m-%d') as RIQI, count(t2.START_TIME)  as SL");
            strSql.Append(@" from t1 left join (select START_TIME from TBL_CARACCESS ");
            // strwhere filters only the START_TIME subquery, so it can refer only to TBL_CARACCESS
            // columns.
            if (strwhere != null && strwhere.Trim() != "")
            {
                strSql.Append(@"  where " + strwhere);
            }
            // Both sides are reduced to the calendar day, so every access time during a day is
            // counted against that day's row.
            strSql.Append(@"  ) t2 on  date_format(t1.d,'%Y-%m-%d') = date_format(t2.START_TIME,'%Y-%m-%d')");
            strSql.Append(@" group by t1.d order by t1.d  ");
            return MySqlHelper.QueryTable(strSql.ToString());
        }



        /// <summary>
        /// 根据车牌号处理车辆进出情况
        /// </summary>
        /// <param name="platenum">车牌号</param>
        /// <param name="orgId">处警ID</param>
        /// <param name="imagePath">相对于项目路径的抓拍图片路径</param>
        /// <returns></returns>
        public DataTable getProccar_access_alarm(string platenum, string orgId, string imagePath)
        {

            // Looks for an application for this plate that has state '1' and an extendcode2 other
            // than '2' (or NULL), and whose starttime to finishtime window contains the current
            // database time.
            string sql = @" SELECT ID,USERNAME from tbl_sys_carapply c where c.state = '1' and (c.extendcode2 != '2' or c.extendcode2 is null) and CARNUM =@CARNUM and starttime <=now() and finishtime >=now() ";
            MySql.Data.MySqlClient.MySqlParameter[] parameters = { new MySql.Data.MySqlClient.MySqlParameter("@CARNUM", platenum) };

            // These defaults describe the unapproved case and remain in force unless a matching
            // application is found.
            string state = "1", msg = platenum + "【违规外出】", applyId = "", userman = "",onoff="";

            //判断车辆外出未登记处理
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);
            #region 判断车辆外出未登记处理
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // When several applications match, only the first row returned supplies
                    // applyId and userman.
                    state = "0"; msg = platenum + "【允许外出】"; applyId = dt.Rows[0]["ID"].ToString(); userman = dt.Rows[0]["USERNAME"].ToString();
                    onoff = "on";
                }
                else
                {

                    //新增报警记录
                    string sqlins = @" insert into TBL_ALARMDATA (ID,ORG_ID,TIME,PICSRC,ALARM_TYPE,ALARM_DES,CAR_NUM,EXTENDCODE1)  values (@insId,@CARNUM,now(),@imagePath,'2',@platenumMsg,@platenum,'2'); ";
                    // This insert has its own parameter array. Its @CARNUM carries orgId into the
                    // ORG_ID column, and the plate is bound separately as @platenum. The row ID is
                    // a new GUID in "N" format, 32 hex digits with no hyphens.
                    MySql.Data.MySqlClient.MySqlParameter[] parametersins = { new MySql.Data.MySqlClient.MySqlParameter("@insId", System.Guid.NewGuid().ToString("N")), new MySql.Data.MySqlClient.MySqlParameter("@CARNUM", orgId), new MySql.Data.MySqlClient.MySqlParameter("@imagePath", imagePath), new MySql.Data.MySqlClient.MySqlParameter("@platenum", platenum), new MySql.Data.MySqlClient.MySqlParameter("@platenumMsg", platenum + "【违规外出】") };
                    MySqlHelper.Execute(sqlins, parametersins);
                    onoff = "off";
                }
            }

            #endregion
            // Whatever the outcome, returns one row with state "0" for an approved exit or "1"
            // otherwise, plus the message and, when approved, the application ID and user name. If
            // the lookup table is null, the defaults are returned and no alarm row is written.
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("state"); dt1.Columns.Add("msg"); dt1.Columns.Add("applyId"); dt1.Columns.Add("userman");
            DataRow dr = dt1.NewRow();
            dr["state"] = state; dr["msg"] = msg; dr["applyId"] = applyId; dr["userman"] = userman;
            dt1.Rows.Add(dr);

            return dt1;

        }


        /// <summary>
        /// 根据日平均车辆出入情况统计
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns></returns>
        public DataTable carAccessSta(string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            // t1 lists all six combinations of class '0' to '2' with inorout '0' and '1', so each
            // pair appears in the result with NUM 0 when no record matches.
            strSql.Append(@"with t1 as(select '0' as class,'0'as inorout union all select '0','1' union all select '1','0' union all select '1','1' union all select '2','0' union all select '2','1')");
            strSql.Append(@" select t1.class  ,t1.inorout ,IFNULL(t2.num,0) NUM from t1 left join(select t.class ,t.inorout ,count(t.id) as num from tbl_caraccess t");
            // strWhere is always appended after " where ", so it must be a non-empty condition on
            // the tbl_caraccess alias t.
            strSql.Append(@" where " + strWhere);
            strSql.Append(@" group by t.class,t.inorout ) t2 on t1.class=t2.class and t1.inorout=t2.inorout  order by class,inorout");
            return MySqlHelper.QueryTable(strSql.ToString());

        }


        /// <summary>
        ///获取车辆信息
        /// </summary>
        /// <param name="CarPlate">车牌号</param>
        /// <param name="rownum">查询条数</param>
        /// <returns></returns>
        public DataTable getCarListByCarPlate(string CarPlate,int rownum)
        {
            // rownum is an int, so the limit is always numeric. For example, rownum 5 returns the
            // five most recent records for the plate.
            string str = "select * from tbl_caraccess where car_plate = @CarPlate order by start_time desc limit 0,"+ rownum;
            MySql.Data.MySqlClient.MySqlParameter[] parameters = { new MySql.Data.MySqlClient.MySqlParameter("@CarPlate", CarPlate) };
            return ZalbeNo.Common.MySqlHelper.QueryTable(str, parameters);
        }

        /// <summary>
        /// 得到统计表格
        /// </summary>
        /// <param name="orgId">机构id</param>
        /// <param name="year">年份</param>
        /// <returns></returns>
        public DataTable StatisticsTra(string orgId, string year, string is_content)
        {

            StringBuilder strSql = new StringBuilder();

            // t1 supplies the month rows from tb_util. Each row's cName is matched to the
            // two-digit month produced by date_format(START_TIME, '%m'), so cName must use the
            // same form, for example '03'.
            strSql.Append(@" with t1 as(	SELECT * from  tb_util where cType='month' ORDER BY cName), ");
            strSql.Append(@" t2 as( ");
            strSql.Append(@" SELECT date_format(START_TIME, '%m') m,count(1) c,class from TBL_CARACCESS ");
            // The year is compared as the four-digit string from date_format '%Y', so year should
            // be passed as text such as the full year number.
            strSql.Append(" where date_format(START_TIME, '%Y') = @year ");

            // An is_content of "1" counts every organisation in get_Org_child_list(@orgId); any
            // other value counts only the exact org_id. Both parameters are always bound, since
            // each branch uses @orgId.
            if (is_content == "1")
                strSql.Append(@"and org_id in (select org_id from fire_org o ,(select get_Org_child_list(@orgId) cids ) s where find_in_set(org_id,cids)  ) ");//区队班
            else
                strSql.Append(@"and org_id = @orgId ");
            strSql.Append(" GROUP BY date_format(START_TIME, '%m'),class order by m ) ");
            // Each class is joined in its own copy of t2: GWC takes class '0', ZQC class '1' and
            // SJC class '2'. Months with no records show 0 through IFNULL.
            strSql.Append(@" SELECT cShow MONTH,IFNULL(b.c,0) ZQC,IFNULL(a.c,0) GWC,IFNULL(c.c,0) SJC from  ");
            strSql.Append(@" t1 left join t2 a on t1.cName=a.m and a.class='0'  ");//公务车
            strSql.Append(@" left join t2 b on t1.cName=b.m and b.class='1' ");//执勤车
            strSql.Append(@" left join t2 c on t1.cName=c.m and c.class='2' ");//地方车

            MySql.Data.MySqlClient.MySqlParameter[] parameters = { new MySql.Data.MySqlClient.MySqlParameter("@year", year), new MySql.Data.MySqlClient.MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Labels class codes '0' to '3' and gives an empty string for any other code. It adds no
        /// GROUP BY of its own, so count(1) aggregates over whatever the appended condition leaves.
        /// </summary>
        public DataTable getCarAccListByTime2(string where)
        {
            string strSql = "";
            strSql = @"SELECT o.org_name, c.CAR_PLATE, case c.class when '0' then '公务车' when '1' then '执勤车' when '2' then '地方车' when '3' then '外来车' else '' end CLASS_NAME, count( 1 ) countNum FROM TBL_CARACCESS c LEFT JOIN fire_org o ON c.org_id = o.org_id ";
            // A null or empty where returns the query without a filter; any other value is
            // appended after " where ".
            if (where != null && where != "")
            {
                strSql = strSql + " where " + where;
            }
            return MySqlHelper.QueryTable(strSql.ToString());
        }
    }
}
