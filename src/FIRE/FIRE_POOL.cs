/*
 * Reads and writes rows of the MySQL table FIRE_POOL and maps them to and from the FIRE_POOL
 * model. Single-record operations (Exists, Add, Update, Delete, GetModel) send commands with named
 * parameters. GetList, GetRecordCount and QueryPage instead paste the caller's filter and sort
 * text straight into the SQL. On the read side, GetModel and QueryList both end in DataRowToModel:
 * QueryList calls QueryPage, then DataTableToList, which converts each row. The class keeps no
 * fields, so no call depends on an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.Common;
using ZalbeNo.Model.FIRE;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.FIRE
{
    /// <summary>
    /// 数据访问类:FIRE_POOL
    /// </summary>
    public class FIRE_POOL:IFIRE_POOL
    {
        public FIRE_POOL()
        {}
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Counts the rows whose ID matches; @ID is declared as VarChar of length 36.
            // MySqlHelper.Exists receives this count query and decides the boolean.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from FIRE_POOL");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            return MySqlHelper.Exists(strSql.ToString(),parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.FIRE.FIRE_POOL model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into FIRE_POOL(");
            // Lists 32 columns, and each one must line up position by position with the
            // placeholder list in the values clause. The parameter array is bound by name, so its
            // own order does not matter, but every placeholder needs an entry with the same name.
            strSql.Append("ID,POOL_NO,NAME,ADDR,ALL_CAPACITY,N_CAPACITY,LON,LAT,A_STATE,SUB_ROAD,I_FORM,I_HEIGHT,WATER_DIFF,P_SPACE,P_NUM,M_FORM,FLOW_SIZE,SUP_UNIT,R_PHOTO,P_PHOTO,FOUND_DATE,I_RECORD,ORG_ID,CITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,COORDINATE_TYPE)");
            strSql.Append(" values (");
            strSql.Append("@ID,@POOL_NO,@NAME,@ADDR,@ALL_CAPACITY,@N_CAPACITY,@LON,@LAT,@A_STATE,@SUB_ROAD,@I_FORM,@I_HEIGHT,@WATER_DIFF,@P_SPACE,@P_NUM,@M_FORM,@FLOW_SIZE,@SUP_UNIT,@R_PHOTO,@P_PHOTO,@FOUND_DATE,@I_RECORD,@ORG_ID,@CITY,@STATE,@A_PER,@A_TIME,@U_PER,@U_TIME,@EXTENDCODE1,@EXTENDCODE2,@COORDINATE_TYPE)");
            // Each parameter takes its MySQL type from the runtime type of the model value, unlike
            // Exists and Delete, which declare VarChar(36) for @ID explicitly.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@POOL_NO", model.POOL_NO),
					new MySqlParameter("@NAME", model.NAME),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@ALL_CAPACITY", model.ALL_CAPACITY),
					new MySqlParameter("@N_CAPACITY", model.N_CAPACITY),
					new MySqlParameter("@LON", model.LON),
					new MySqlParameter("@LAT", model.LAT),
					new MySqlParameter("@A_STATE", model.A_STATE),
					new MySqlParameter("@SUB_ROAD", model.SUB_ROAD),
					new MySqlParameter("@I_FORM", model.I_FORM),
					new MySqlParameter("@I_HEIGHT", model.I_HEIGHT),
					new MySqlParameter("@WATER_DIFF", model.WATER_DIFF),
					new MySqlParameter("@P_SPACE", model.P_SPACE),
					new MySqlParameter("@P_NUM", model.P_NUM),
					new MySqlParameter("@M_FORM", model.M_FORM),
					new MySqlParameter("@FLOW_SIZE", model.FLOW_SIZE),
					new MySqlParameter("@SUP_UNIT", model.SUP_UNIT),
					new MySqlParameter("@R_PHOTO", model.R_PHOTO),
					new MySqlParameter("@P_PHOTO", model.P_PHOTO),
					new MySqlParameter("@FOUND_DATE", model.FOUND_DATE),
					new MySqlParameter("@I_RECORD", model.I_RECORD),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@CITY", model.CITY),
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@A_PER", model.A_PER),
					new MySqlParameter("@A_TIME", model.A_TIME),
					new MySqlParameter("@U_PER", model.U_PER),
					new MySqlParameter("@U_TIME", model.U_TIME),
					new MySqlParameter("@EXTENDCODE1", model.EXTENDCODE1),
					new MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
					new MySqlParameter("@COORDINATE_TYPE", model.COORDINATE_TYPE)};
            // Reports success when the server says at least one row was inserted; zero affected
            // rows gives false.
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
        public bool Update(ZalbeNo.Model.FIRE.FIRE_POOL model)
        {
            StringBuilder strSql=new StringBuilder();
            // Sets 29 columns: every inserted column except ID, which only selects the row, and
            // A_PER and A_TIME, which keep their values from the insert. The last assignment
            // carries no trailing comma, so a new column must be added with the commas kept valid.
            strSql.Append("update FIRE_POOL set ");
            strSql.Append("POOL_NO=@POOL_NO,");
            strSql.Append("NAME=@NAME,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("ALL_CAPACITY=@ALL_CAPACITY,");
            strSql.Append("N_CAPACITY=@N_CAPACITY,");
            strSql.Append("LON=@LON,");
            strSql.Append("LAT=@LAT,");
            strSql.Append("A_STATE=@A_STATE,");
            strSql.Append("SUB_ROAD=@SUB_ROAD,");
            strSql.Append("I_FORM=@I_FORM,");
            strSql.Append("I_HEIGHT=@I_HEIGHT,");
            strSql.Append("WATER_DIFF=@WATER_DIFF,");
            strSql.Append("P_SPACE=@P_SPACE,");
            strSql.Append("P_NUM=@P_NUM,");
            strSql.Append("M_FORM=@M_FORM,");
            strSql.Append("FLOW_SIZE=@FLOW_SIZE,");
            strSql.Append("SUP_UNIT=@SUP_UNIT,");
            strSql.Append("R_PHOTO=@R_PHOTO,");
            strSql.Append("P_PHOTO=@P_PHOTO,");
            strSql.Append("FOUND_DATE=@FOUND_DATE,");
            strSql.Append("I_RECORD=@I_RECORD,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("CITY=@CITY,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("U_PER=@U_PER,");
            strSql.Append("U_TIME=@U_TIME,");
            strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
            strSql.Append("COORDINATE_TYPE=@COORDINATE_TYPE,");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2");
            strSql.Append(" where ID=@ID ");
            // @ID is placed last but is matched to the where clause by name, not by position.
            MySqlParameter[] parameters = {
					new MySqlParameter("@POOL_NO", model.POOL_NO),
					new MySqlParameter("@NAME", model.NAME),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@ALL_CAPACITY", model.ALL_CAPACITY),
					new MySqlParameter("@N_CAPACITY", model.N_CAPACITY),
					new MySqlParameter("@LON", model.LON),
					new MySqlParameter("@LAT", model.LAT),
					new MySqlParameter("@A_STATE", model.A_STATE),
					new MySqlParameter("@SUB_ROAD", model.SUB_ROAD),
					new MySqlParameter("@I_FORM", model.I_FORM),
					new MySqlParameter("@I_HEIGHT", model.I_HEIGHT),
					new MySqlParameter("@WATER_DIFF", model.WATER_DIFF),
					new MySqlParameter("@P_SPACE", model.P_SPACE),
					new MySqlParameter("@P_NUM", model.P_NUM),
					new MySqlParameter("@M_FORM", model.M_FORM),
					new MySqlParameter("@FLOW_SIZE", model.FLOW_SIZE),
					new MySqlParameter("@SUP_UNIT", model.SUP_UNIT),
					new MySqlParameter("@R_PHOTO", model.R_PHOTO),
					new MySqlParameter("@P_PHOTO", model.P_PHOTO),
					new MySqlParameter("@FOUND_DATE", model.FOUND_DATE),
					new MySqlParameter("@I_RECORD", model.I_RECORD),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@CITY", model.CITY),
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@U_PER", model.U_PER),
					new MySqlParameter("@U_TIME", model.U_TIME),
					new MySqlParameter("@EXTENDCODE1", model.EXTENDCODE1),
					new MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
					new MySqlParameter("@COORDINATE_TYPE", model.COORDINATE_TYPE),
					new MySqlParameter("@ID", model.ID)};
            // False when no row carries model.ID, so a missing record is reported the same way as
            // a rejected update.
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
            // Removes at most the rows whose ID equals the given value; a nonexistent ID gives
            // false, not an error.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from FIRE_POOL ");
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
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from FIRE_POOL ");
            MySqlParameter[] parameters;
            // MySqlHelper.BuildInClause turns IDlist into the placeholder text placed inside the
            // parentheses. It also outputs the matching parameters, which are handed to the same
            // ExecuteSql call, so the IDs reach the server as parameters rather than as SQL text.
            strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
            int rows=MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // True as soon as one row is deleted, even if some listed IDs were not found.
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
        public ZalbeNo.Model.FIRE.FIRE_POOL GetModel(string ID)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,POOL_NO,NAME,ADDR,ALL_CAPACITY,N_CAPACITY,LON,LAT,A_STATE,SUB_ROAD,I_FORM,I_HEIGHT,WATER_DIFF,P_SPACE,P_NUM,M_FORM,FLOW_SIZE,SUP_UNIT,R_PHOTO,P_PHOTO,FOUND_DATE,I_RECORD,ORG_ID,CITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,COORDINATE_TYPE from FIRE_POOL ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            ZalbeNo.Model.FIRE.FIRE_POOL model=new ZalbeNo.Model.FIRE.FIRE_POOL();
            DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
            // Only the first row is converted; when nothing matches, the method returns null
            // rather than an empty model. This query has no ORG_NAME or CITY_NAME column, so those
            // two fields end up as empty strings.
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
        public ZalbeNo.Model.FIRE.FIRE_POOL DataRowToModel(DataRow row)
        {
            // A null row yields a model with default field values. Otherwise every base column
            // must exist in the row's table, because the DataRow indexer throws on an unknown
            // column name. The != null checks let DBNull through, and DBNull.ToString() gives an
            // empty string, so a database NULL becomes "" in string fields.
            ZalbeNo.Model.FIRE.FIRE_POOL model=new ZalbeNo.Model.FIRE.FIRE_POOL();
            if (row != null)
            {
                if(row["ID"]!=null)
                {
                    model.ID=row["ID"].ToString();
                }
                if(row["POOL_NO"]!=null)
                {
                    model.POOL_NO=row["POOL_NO"].ToString();
                }
                if(row["NAME"]!=null)
                {
                    model.NAME=row["NAME"].ToString();
                }
                if(row["ADDR"]!=null)
                {
                    model.ADDR=row["ADDR"].ToString();
                }
                if(row["ALL_CAPACITY"]!=null)
                {
                    model.ALL_CAPACITY=row["ALL_CAPACITY"].ToString();
                }
                if(row["N_CAPACITY"]!=null)
                {
                    model.N_CAPACITY=row["N_CAPACITY"].ToString();
                }
                if(row["LON"]!=null)
                {
                    model.LON=row["LON"].ToString();
                }
                if(row["LAT"]!=null)
                {
                    model.LAT=row["LAT"].ToString();
                }
                if(row["A_STATE"]!=null)
                {
                    model.A_STATE=row["A_STATE"].ToString();
                }
                if(row["SUB_ROAD"]!=null)
                {
                    model.SUB_ROAD=row["SUB_ROAD"].ToString();
                }
                if(row["I_FORM"]!=null)
                {
                    model.I_FORM=row["I_FORM"].ToString();
                }
                // I_HEIGHT is parsed instead of copied. DBNull turns into "", TryParse fails, and
                // the field becomes 0; a stored 12.5 becomes 12.5m. Parsing follows the current
                // culture's number format.
                decimal iHeight;
                decimal.TryParse(row["I_HEIGHT"]?.ToString() ?? "", out iHeight);
                model.I_HEIGHT=iHeight;
                if(row["WATER_DIFF"]!=null)
                {
                    model.WATER_DIFF=row["WATER_DIFF"].ToString();
                }
                if(row["P_SPACE"]!=null)
                {
                    model.P_SPACE=row["P_SPACE"].ToString();
                }
                // P_NUM follows the same rule as I_HEIGHT: any value that does not parse as a
                // decimal, including NULL, is stored as 0.
                decimal pNum;
                decimal.TryParse(row["P_NUM"]?.ToString() ?? "", out pNum);
                model.P_NUM=pNum;
                if(row["M_FORM"]!=null)
                {
                    model.M_FORM=row["M_FORM"].ToString();
                }
                if(row["FLOW_SIZE"]!=null)
                {
                    model.FLOW_SIZE=row["FLOW_SIZE"].ToString();
                }
                if(row["SUP_UNIT"]!=null)
                {
                    model.SUP_UNIT=row["SUP_UNIT"].ToString();
                }
                if(row["R_PHOTO"]!=null)
                {
                    model.R_PHOTO=row["R_PHOTO"].ToString();
                }
                if(row["P_PHOTO"]!=null)
                {
                    model.P_PHOTO=row["P_PHOTO"].ToString();
                }
                if(row["FOUND_DATE"]!=null)
                {
                    model.FOUND_DATE=row["FOUND_DATE"].ToString();
                }
                if(row["I_RECORD"]!=null)
                {
                    model.I_RECORD=row["I_RECORD"].ToString();
                }
                if(row["ORG_ID"]!=null)
                {
                    model.ORG_ID=row["ORG_ID"].ToString();
                }
                // ORG_NAME exists only in rows from QueryPage, which adds it with a subquery. The
                // Columns.Contains check keeps the indexer from throwing on rows from GetModel or
                // GetList, and those rows get "".
                if (row.Table.Columns.Contains("ORG_NAME") && row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
                else
                {
                    model.ORG_NAME = "";
                }
                if(row["CITY"]!=null)
                {
                    model.CITY=row["CITY"].ToString();
                }
                // CITY_NAME is handled like ORG_NAME: taken from QueryPage's area lookup when
                // present, otherwise set to "".
                if (row.Table.Columns.Contains("CITY_NAME") && row["CITY_NAME"] != null)
                {
                    model.CITY_NAME = row["CITY_NAME"].ToString();
                }
                else
                {
                    model.CITY_NAME = "";
                }
                if(row["STATE"]!=null)
                {
                    model.STATE=row["STATE"].ToString();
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
                if(row["COORDINATE_TYPE"]!=null)
                {
                    model.COORDINATE_TYPE=row["COORDINATE_TYPE"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended verbatim after "where", so it must be a complete SQL condition.
            // It must not be null, because Trim is called on it; empty or whitespace-only text
            // means no filter.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,POOL_NO,NAME,ADDR,ALL_CAPACITY,N_CAPACITY,LON,LAT,A_STATE,SUB_ROAD,I_FORM,I_HEIGHT,WATER_DIFF,P_SPACE,P_NUM,M_FORM,FLOW_SIZE,SUP_UNIT,R_PHOTO,P_PHOTO,FOUND_DATE,I_RECORD,ORG_ID,CITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,COORDINATE_TYPE ");
            strSql.Append(" FROM FIRE_POOL ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // The returned DataSet holds only the table's own columns, without the ORG_NAME and
            // CITY_NAME lookups that QueryPage adds.
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) FROM FIRE_POOL ");
            // Same filter rule as GetList: whitespace-only means count every row, and other text
            // becomes the where clause unchanged.
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // A null scalar is reported as 0; any other value is converted with Convert.ToInt32.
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
        private List<ZalbeNo.Model.FIRE.FIRE_POOL> DataTableToList(DataTable dt)
        {
            // An empty table gives an empty list, never null. Each row goes through
            // DataRowToModel, so the lookup names from QueryPage carry over into the models.
            List<ZalbeNo.Model.FIRE.FIRE_POOL> modelList = new List<ZalbeNo.Model.FIRE.FIRE_POOL>();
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
        public List<ZalbeNo.Model.FIRE.FIRE_POOL> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Same paging rules as QueryPage, with the page converted to models; ORG_NAME and
            // CITY_NAME are filled because QueryPage selects them.
            return DataTableToList(this.QueryPage(PageIndex, PageSize, strwhere, order));

        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex counts from 1. For example, PageIndex 3 with PageSize 20 gives offset 40,
            // so rows 41 to 60 are returned; PageIndex 1 gives offset 0.
            int beginIndex = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();

            // t.* brings every FIRE_POOL column, and two scalar subqueries add ORG_NAME from
            // FIRE_ORG and CITY_NAME from TBL_SYS_AREA, matched on AREA_CODE = CITY. When no row
            // matches, the column is NULL, and DataRowToModel turns that into "". MySQL rejects
            // the query if a subquery matches more than one row.
            strSql.Append("SELECT t.*, ");
            strSql.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME, ");
            strSql.Append("(SELECT a.AREA_NAME FROM TBL_SYS_AREA a WHERE a.AREA_CODE = t.CITY) CITY_NAME ");
            strSql.Append("FROM FIRE_POOL t ");

            // Null and empty both mean no filter. Other text is appended verbatim and may refer to
            // columns either bare or through the alias t.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                // The sort text is also inserted unchanged. Without it, MySQL does not guarantee
                // row order, so rows may move between pages from one call to the next.
                strSql.Append(" ORDER BY " + order);
            }
            // MySQL's LIMIT offset, count form: it skips beginIndex rows and returns at most
            // PageSize rows.
            strSql.Append(" limit " + beginIndex.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.QueryTable(strSql.ToString());

        }

        #endregion  BasicMethod
    }
}
