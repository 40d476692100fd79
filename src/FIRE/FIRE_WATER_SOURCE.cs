/*
 * Reads and writes rows of the FIRE_WATER_SOURCE table in MySQL through the shared MySqlHelper, as
 * the implementation of IFIRE_WATER_SOURCE. Exists, Add, Update, Delete and GetModel bind their
 * values as named parameters, while GetList, GetRecordCount and QueryPage append the caller's
 * where and order text into the SQL as written. Every row read back goes through DataRowToModel,
 * which turns database NULLs into empty strings and numbers it cannot parse into 0. Paged reads
 * run QueryList → QueryPage → DataTableToList → DataRowToModel, and QueryPage also pulls in
 * display names from the dictionary, organisation and area tables. The class holds no state
 * between calls.
 */
using ZalbeNo.Common;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.Model.FIRE;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.FIRE
{
    /// <summary>
    /// 数据访问类:FIRE_WATER_SOURCE
    /// </summary>
    public class FIRE_WATER_SOURCE : IFIRE_WATER_SOURCE
    {
        public FIRE_WATER_SOURCE()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // The ID is bound as a VarChar parameter of size 36 and is not concatenated into the
            // SQL; the answer is whatever MySqlHelper.Exists makes of the count(1) query.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from FIRE_WATER_SOURCE");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into FIRE_WATER_SOURCE(");
            // The column list and the placeholder list must keep the same order and length. The
            // parameter array below may be in any order because parameters match by name, as the
            // swapped COORDINATE_TYPE and A_TIME show. Only the creation columns A_PER and A_TIME
            // are written here; U_PER, U_TIME and the EXTENDCODE columns are not set by this
            // insert.
            strSql.Append("ID,SOU_NO,NAME,SOU_TYPE,SOU_FORM,ADDR,LON,LAT,A_STATE,CAPACITY,AREA,QUALITY,SEA_CHANGE,IS_L_W,L_W_SPAN,R_PHOTO,P_PHOTO,FOUND_DATE,ORG_ID,CITY,STATE,A_PER,A_TIME,COORDINATE_TYPE)");
            strSql.Append(" values (");
            strSql.Append("@ID,@SOU_NO,@NAME,@SOU_TYPE,@SOU_FORM,@ADDR,@LON,@LAT,@A_STATE,@CAPACITY,@AREA,@QUALITY,@SEA_CHANGE,@IS_L_W,@L_W_SPAN,@R_PHOTO,@P_PHOTO,@FOUND_DATE,@ORG_ID,@CITY,@STATE,@A_PER,@A_TIME,@COORDINATE_TYPE)");
          
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@SOU_NO", model.SOU_NO),
					new MySqlParameter("@NAME", model.NAME),
					new MySqlParameter("@SOU_TYPE", model.SOU_TYPE),
					new MySqlParameter("@SOU_FORM", model.SOU_FORM),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@LON", model.LON),
					new MySqlParameter("@LAT", model.LAT),
                    new MySqlParameter("@A_STATE", model.A_STATE),
					new MySqlParameter("@CAPACITY", model.CAPACITY),
					new MySqlParameter("@AREA", model.AREA),
					new MySqlParameter("@QUALITY", model.QUALITY),
					new MySqlParameter("@SEA_CHANGE", model.SEA_CHANGE),
					new MySqlParameter("@IS_L_W", model.IS_L_W),
					new MySqlParameter("@L_W_SPAN", model.L_W_SPAN),
					new MySqlParameter("@R_PHOTO", model.R_PHOTO),
					new MySqlParameter("@P_PHOTO", model.P_PHOTO),
					new MySqlParameter("@FOUND_DATE", model.FOUND_DATE),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@CITY", model.CITY),
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@A_PER", model.A_PER),
                    new MySqlParameter("@COORDINATE_TYPE",model.COORDINATE_TYPE),
                    new MySqlParameter("@A_TIME", model.A_TIME)

          };
            // Gives true only when ExecuteSql reports at least one affected row, and false
            // otherwise.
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
        public bool Update(ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column except ID, A_PER and A_TIME is overwritten, so a field left unfilled on
            // the model replaces the stored value as well. The creation columns keep what Add
            // stored, and U_PER and U_TIME record the update.
            strSql.Append("update FIRE_WATER_SOURCE set ");
            strSql.Append("SOU_NO=@SOU_NO,");
            strSql.Append("NAME=@NAME,");
            strSql.Append("SOU_TYPE=@SOU_TYPE,");
            strSql.Append("SOU_FORM=@SOU_FORM,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("LON=@LON,");
            strSql.Append("LAT=@LAT,");
            strSql.Append("A_STATE=@A_STATE,");
            strSql.Append("CAPACITY=@CAPACITY,");
            strSql.Append("AREA=@AREA,");
            strSql.Append("QUALITY=@QUALITY,");
            strSql.Append("SEA_CHANGE=@SEA_CHANGE,");
            strSql.Append("IS_L_W=@IS_L_W,");
            strSql.Append("L_W_SPAN=@L_W_SPAN,");
            strSql.Append("R_PHOTO=@R_PHOTO,");
            strSql.Append("P_PHOTO=@P_PHOTO,");
            strSql.Append("FOUND_DATE=@FOUND_DATE,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("CITY=@CITY,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("U_PER=@U_PER,");
            strSql.Append("COORDINATE_TYPE=@COORDINATE_TYPE,");
            strSql.Append("U_TIME=@U_TIME");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					 new MySqlParameter("@SOU_NO", model.SOU_NO),
					new MySqlParameter("@NAME", model.NAME),
					new MySqlParameter("@SOU_TYPE", model.SOU_TYPE),
					new MySqlParameter("@SOU_FORM", model.SOU_FORM),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@LON",model.LON),
					new MySqlParameter("@LAT", model.LAT),
                    new MySqlParameter("@A_STATE", model.A_STATE),
					new MySqlParameter("@CAPACITY",model.CAPACITY),
					new MySqlParameter("@AREA", model.AREA),
					new MySqlParameter("@QUALITY", model.QUALITY),
					new MySqlParameter("@SEA_CHANGE", model.SEA_CHANGE),
					new MySqlParameter("@IS_L_W", model.IS_L_W),
					new MySqlParameter("@L_W_SPAN", model.L_W_SPAN),
					new MySqlParameter("@R_PHOTO", model.R_PHOTO),
					new MySqlParameter("@P_PHOTO", model.P_PHOTO),
					new MySqlParameter("@FOUND_DATE", model.FOUND_DATE),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@CITY", model.CITY),
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@U_PER", model.U_PER),
					new MySqlParameter("@U_TIME", model.U_TIME),
                    new MySqlParameter("@COORDINATE_TYPE",model.COORDINATE_TYPE),
                    new MySqlParameter("@ID", model.ID)};
            // An ID that matches no row affects zero rows and so returns false.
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

            // Removes at most the row with this ID. It gives true when a row was deleted and false
            // when no row had that ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from FIRE_WATER_SOURCE ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from FIRE_WATER_SOURCE ");
            MySqlParameter[] parameters;
            // Both the placeholder text inside the IN list and the matching parameter array come
            // from BuildInClause, built from IDlist with the @ID prefix. The same SQL and array
            // must go to ExecuteSql together so that the names line up. The result is true when at
            // least one listed row was deleted.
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
        public ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE GetModel(string ID)
        {

            // This select has none of the *_NAME columns, so the model returned here has those
            // four names empty; only QueryPage supplies them.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,SOU_NO,NAME,SOU_TYPE,SOU_FORM,ADDR,LON,LAT,A_STATE,CAPACITY,AREA,QUALITY,SEA_CHANGE,IS_L_W,L_W_SPAN,R_PHOTO,P_PHOTO,FOUND_DATE,ORG_ID,CITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,COORDINATE_TYPE from FIRE_WATER_SOURCE ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // Only the first row is used. When no row has the ID, the method returns null and not
            // an empty model.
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
        public ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE DataRowToModel(DataRow row)
        {
            // A null row still yields a new model with every property at its default, so callers
            // get an object and not null.
            ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE model = new ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE();
            if (row != null)
            {
                // Database NULL arrives as DBNull.Value and not as null, so these checks do not
                // catch it, but DBNull.ToString() gives an empty string and NULL columns still end
                // up as "". Each column read here without a Contains check must be present in the
                // row, or the indexer throws.
                model.ID = row["ID"] == null ? "" : row["ID"].ToString();
                model.SOU_NO = row["SOU_NO"] == null ? "" : row["SOU_NO"].ToString();
                model.NAME = row["NAME"] == null ? "" : row["NAME"].ToString();
                model.SOU_TYPE = row["SOU_TYPE"] == null ? "" : row["SOU_TYPE"].ToString();
                model.SOU_FORM = row["SOU_FORM"] == null ? "" : row["SOU_FORM"].ToString();
                model.ADDR = row["ADDR"] == null ? "" : row["ADDR"].ToString();
                model.LON = row["LON"] == null ? "" : row["LON"].ToString();
                model.LAT = row["LAT"] == null ? "" : row["LAT"].ToString();
                model.A_STATE = row["A_STATE"] == null ? "" : row["A_STATE"].ToString();
                // TryParse leaves 0 when the text is empty or not a number, so a NULL CAPACITY
                // becomes "" and then 0. A stored 12.5 is turned into text and parsed back under
                // the same current culture, so it comes back as 12.5.
                decimal capacity; decimal.TryParse((row["CAPACITY"] == null ? "" : row["CAPACITY"].ToString()), out capacity);
                model.CAPACITY = capacity;
                decimal area; decimal.TryParse((row["AREA"] == null ? "" : row["AREA"].ToString()), out area);
                model.AREA = area;
                model.QUALITY = row["QUALITY"] == null ? "" : row["QUALITY"].ToString();
                model.SEA_CHANGE = row["SEA_CHANGE"] == null ? "" : row["SEA_CHANGE"].ToString();
                model.IS_L_W = row["IS_L_W"] == null ? "" : row["IS_L_W"].ToString();
                model.L_W_SPAN = row["L_W_SPAN"] == null ? "" : row["L_W_SPAN"].ToString();
                model.R_PHOTO = row["R_PHOTO"] == null ? "" : row["R_PHOTO"].ToString();
                model.P_PHOTO = row["P_PHOTO"] == null ? "" : row["P_PHOTO"].ToString();
                model.FOUND_DATE = row["FOUND_DATE"] == null ? "" : row["FOUND_DATE"].ToString();
                model.ORG_ID = row["ORG_ID"] == null ? "" : row["ORG_ID"].ToString();
                model.CITY = row["CITY"] == null ? "" : row["CITY"].ToString();
                model.STATE = row["STATE"] == null ? "" : row["STATE"].ToString();
                model.A_PER = row["A_PER"] == null ? "" : row["A_PER"].ToString();
                model.A_TIME = row["A_TIME"] == null ? "" : row["A_TIME"].ToString();
                model.U_PER = row["U_PER"] == null ? "" : row["U_PER"].ToString();
                model.U_TIME = row["U_TIME"] == null ? "" : row["U_TIME"].ToString();
                // These four columns exist only in QueryPage results, so Contains is checked
                // first; without that check, rows from GetModel or GetList would throw on the
                // missing column. When the column exists but is NULL, the result is again "".
                model.SOU_TYPE_NAME = !row.Table.Columns.Contains("SOU_TYPE_NAME") || row["SOU_TYPE_NAME"] == null ? "" : row["SOU_TYPE_NAME"].ToString();
                model.SOU_FORM_NAME = !row.Table.Columns.Contains("SOU_FORM_NAME") || row["SOU_FORM_NAME"] == null ? "" : row["SOU_FORM_NAME"].ToString();
                model.ORG_NAME = !row.Table.Columns.Contains("ORG_NAME") || row["ORG_NAME"] == null ? "" : row["ORG_NAME"].ToString();
                model.CITY_NAME = !row.Table.Columns.Contains("CITY_NAME") || row["CITY_NAME"] == null ? "" : row["CITY_NAME"].ToString();
                model.COORDINATE_TYPE = row["COORDINATE_TYPE"] == null ? "" : row["COORDINATE_TYPE"].ToString();
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere must not be null, because Trim is called on it. An empty or all-blank
            // string selects the whole table, and any other text is appended after WHERE as
            // written, so it must be valid SQL over these column names.
            strSql.Append("select ID,SOU_NO,NAME,SOU_TYPE,SOU_FORM,ADDR,LON,LAT,A_STATE,CAPACITY,AREA,QUALITY,SEA_CHANGE,IS_L_W,L_W_SPAN,R_PHOTO,P_PHOTO,FOUND_DATE,ORG_ID,CITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,COORDINATE_TYPE ");
            strSql.Append(" FROM FIRE_WATER_SOURCE ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Follows the same strWhere rules as GetList: it must not be null, and blank text
            // counts every row.
            strSql.Append("select count(1) FROM FIRE_WATER_SOURCE ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = MySqlHelper.GetSingle(strSql.ToString());
            // When the helper gives back null, the count reads as 0; otherwise the scalar count(1)
            // is converted to int.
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
        /// 将DataTable转换为实体列表
        /// </summary>
        private List<ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE> DataTableToList(DataTable dt)
        {
            // dt must not be null. An empty table gives an empty list, never null, and the rows
            // keep their order.
            List<ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE> modelList = new List<ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE>();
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
        /// 获取分页数据
        /// </summary>
        public List<ZalbeNo.Model.FIRE.FIRE_WATER_SOURCE> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Follows the same paging and filter rules as QueryPage. Each row, with its looked-up
            // *_NAME columns, becomes a model through DataRowToModel.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }


        /// <summary>
        /// 获取分页数据
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex counts from 1. For example, page 3 with PageSize 20 gives offset (3-1)*20
            // = 40, so "limit 40, 20" returns rows 41 to 60, and page 1 starts at offset 0.
            int beginIndex = (PageIndex - 1) * PageSize; 
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.*, ");
            // Each correlated subquery turns one code column into a display name. The dictionary
            // lookups are also filtered by MOD_CODE, so the same DIC_VALUE under another code
            // group is not picked up. When nothing matches, the name is NULL and DataRowToModel
            // turns it into "".
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'SOUTYPE' and d.DIC_VALUE = t.SOU_TYPE) SOU_TYPE_NAME, ");
            strSql.Append("(SELECT sd.DIC_TEXT FROM TBL_SYS_DICDETAIL sd WHERE sd.MOD_CODE = 'SOUFORMTYPE' and sd.DIC_VALUE = t.SOU_FORM) SOU_FORM_NAME, ");
            strSql.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME, ");
            strSql.Append("(SELECT a.AREA_NAME FROM TBL_SYS_AREA a WHERE a.AREA_CODE = t.CITY) CITY_NAME ");
            strSql.Append("FROM FIRE_WATER_SOURCE t ");
            // Unlike GetList, a null or empty filter is allowed and simply leaves out the WHERE
            // clause. A string made only of spaces is not treated as empty and is still appended.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                // Without an order, rows come back in whatever order MySQL chooses, so consecutive
                // pages are not guaranteed to be disjoint. Passing an order keeps the paging
                // stable.
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + beginIndex.ToString() + ", " + PageSize.ToString());
            // The WHERE, ORDER BY and LIMIT parts must stay in this sequence, because MySQL
            // accepts LIMIT only after them.
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
