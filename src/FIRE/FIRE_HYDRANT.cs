/*
 * Reads and writes rows of the MySQL FIRE_HYDRANT table for the hydrant model class, through the
 * IFIRE_HYDRANT data-access interface. Each method builds a SQL string with a StringBuilder and
 * passes it, with any MySqlParameter values, to the shared MySqlHelper, which runs it. Write
 * methods report success as an affected-row count above zero. Reads return either raw
 * DataSet/DataTable results or models built by DataRowToModel, which GetModel and the QueryList,
 * DataTableToList and QueryPage paging path all use. Filter and sort arguments are inserted into
 * the SQL text as written, while ID and organisation values are passed as parameters, and no state
 * is kept between calls.
 */
namespace ZalbeNo.OracleDAL.FIRE
{
    using System;
    using System.Collections.Generic;
    using MySql.Data.MySqlClient;
    using System.Data;
    using System.Text;
    using ZalbeNo.Common;
    using ZalbeNo.Model.FIRE;
    using MySqlHelper = ZalbeNo.Common.MySqlHelper;

    /// <summary>
    /// Has no fields, so one instance can serve any number of calls; every method opens its own
    /// round trip through MySqlHelper.
    /// </summary>
    public class FIRE_HYDRANT : IDAL.FIRE.IFIRE_HYDRANT
    {
        public FIRE_HYDRANT()
        {
        }
        /// <summary>
        /// Sends a count(1) query for the given ID to MySqlHelper.Exists and returns that helper's
        /// result unchanged.
        /// </summary>
        public bool Exists(string ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from FIRE_HYDRANT");
            builder.Append(" where ID=@ID ");
            // The ID parameter is declared as VarChar with size 36 and its value is set
            // afterwards; Delete and GetModel declare it the same way.
            MySqlParameter[] parameters = new MySqlParameter[]
                    {
                        new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            return MySqlHelper.Exists(builder.ToString(), parameters);
        }

        /// <summary>
        /// Inserts one row from the model and returns true only if the helper reports at least one
        /// affected row; a failing insert surfaces as whatever MySqlHelper raises, not as false.
        /// </summary>
        public bool Add(ZalbeNo.Model.FIRE.FIRE_HYDRANT model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into FIRE_HYDRANT(");
            // The column list sets A_PER and A_TIME but not U_PER or U_TIME, which only Update
            // writes. The order here must match the @-name list below position for position,
            // because MySQL pairs them by position.
            builder.Append("ID,HYD_NO,NAME,ADDR,LON,LAT,A_STATE,SUB_ROAD,PLA_FORM,INT_FORM,I_FORM,SUB_M,M_FORM,M_PRE,M_DIA,FLOW_SIZE,SUP_UNIT,R_PHOTO,P_PHOTO,FOUND_DATE,I_RECORD,ORG_ID,CITY,STATE,A_PER,A_TIME,IS_COM,IS_ANT,IS_LEAK,IS_IMP,IS_DAM,IS_ID,IS_PAINT,COORDINATE_TYPE)");
            builder.Append(" values (");
            builder.Append("@ID,@HYD_NO,@NAME,@ADDR,@LON,@LAT,@A_STATE,@SUB_ROAD,@PLA_FORM,@INT_FORM,@I_FORM,@SUB_M,@M_FORM,@M_PRE,@M_DIA,@FLOW_SIZE,@SUP_UNIT,@R_PHOTO,@P_PHOTO,@FOUND_DATE,@I_RECORD,@ORG_ID,@CITY,@STATE,@A_PER,@A_TIME,@IS_COM,@IS_ANT,@IS_LEAK,@IS_IMP,@IS_DAM,@IS_ID,@IS_PAINT,@COORDINATE_TYPE)");
            // Each parameter takes its MySQL type from the runtime type of the model property, and
            // values are matched to the SQL by @-name, not by array order.
            MySqlParameter[] parameters = new MySqlParameter[]
					{
						new MySqlParameter("@ID", model.ID),
						new MySqlParameter("@HYD_NO", model.HYD_NO),
						new MySqlParameter("@NAME", model.NAME),
						new MySqlParameter("@ADDR", model.ADDR),
						new MySqlParameter("@LON", model.LON),
						new MySqlParameter("@LAT", model.LAT),
						new MySqlParameter("@A_STATE", model.A_STATE),
						new MySqlParameter("@SUB_ROAD", model.SUB_ROAD),
						new MySqlParameter("@PLA_FORM", model.PLA_FORM),
						new MySqlParameter("@INT_FORM", model.INT_FORM),
						new MySqlParameter("@I_FORM", model.I_FORM),
						new MySqlParameter("@SUB_M", model.SUB_M),
						new MySqlParameter("@M_FORM", model.M_FORM),
						new MySqlParameter("@M_PRE", model.M_PRE),
						new MySqlParameter("@M_DIA", model.M_DIA),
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
						new MySqlParameter("@IS_COM", model.IS_COM),
						new MySqlParameter("@IS_ANT", model.IS_ANT),
						new MySqlParameter("@IS_LEAK", model.IS_LEAK),
						new MySqlParameter("@IS_IMP", model.IS_IMP),
						new MySqlParameter("@IS_DAM", model.IS_DAM),
						new MySqlParameter("@IS_ID", model.IS_ID),
						new MySqlParameter("@IS_PAINT", model.IS_PAINT),
						new MySqlParameter("@COORDINATE_TYPE",model.COORDINATE_TYPE)};
            // ExecuteSql returns the affected-row count, so a single-row insert gives 1 and the
            // method returns true.
            int rows = MySqlHelper.ExecuteSql(builder.ToString(), parameters);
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
        /// Overwrites every listed column of the row whose ID matches model.ID, so any property
        /// left empty on the model replaces the stored value. It returns false when no row has that
        /// ID.
        /// </summary>
        public bool Update(ZalbeNo.Model.FIRE.FIRE_HYDRANT model)
        {
            StringBuilder builder = new StringBuilder();
            // A_PER and A_TIME are not in the SET list, so the values from Add survive updates,
            // while U_PER and U_TIME are replaced on each call.
            builder.Append("update FIRE_HYDRANT set ");
            builder.Append("HYD_NO=@HYD_NO,");
            builder.Append("NAME=@NAME,");
            builder.Append("ADDR=@ADDR,");
            builder.Append("LON=@LON,");
            builder.Append("LAT=@LAT,");
            builder.Append("A_STATE=@A_STATE,");
            builder.Append("SUB_ROAD=@SUB_ROAD,");
            builder.Append("PLA_FORM=@PLA_FORM,");
            builder.Append("INT_FORM=@INT_FORM,");
            builder.Append("I_FORM=@I_FORM,");
            builder.Append("SUB_M=@SUB_M,");
            builder.Append("M_FORM=@M_FORM,");
            builder.Append("M_PRE=@M_PRE,");
            builder.Append("M_DIA=@M_DIA,");
            builder.Append("FLOW_SIZE=@FLOW_SIZE,");
            builder.Append("SUP_UNIT=@SUP_UNIT,");
            builder.Append("R_PHOTO=@R_PHOTO,");
            builder.Append("P_PHOTO=@P_PHOTO,");
            builder.Append("FOUND_DATE=@FOUND_DATE,");
            builder.Append("I_RECORD=@I_RECORD,");
            builder.Append("ORG_ID=@ORG_ID,");
            builder.Append("CITY=@CITY,");
            builder.Append("STATE=@STATE,");
            builder.Append("U_PER=@U_PER,");
            builder.Append("U_TIME=@U_TIME,");
            builder.Append("IS_COM=@IS_COM,");
            builder.Append("IS_ANT=@IS_ANT,");
            builder.Append("IS_LEAK=@IS_LEAK,");
            builder.Append("IS_IMP=@IS_IMP,");
            builder.Append("IS_DAM=@IS_DAM,");
            builder.Append("IS_ID=@IS_ID,");
            builder.Append("COORDINATE_TYPE=@COORDINATE_TYPE,");
            // IS_PAINT is the last assignment and has no trailing comma; a column added after it
            // needs a comma placed before it.
            builder.Append("IS_PAINT=@IS_PAINT");
            builder.Append(" where ID=@ID ");

            // @ID is last here only for readability. Parameters bind by name, so moving it would
            // not change the WHERE clause.
            MySqlParameter[] parameters = new MySqlParameter[]
					{
						new MySqlParameter("@HYD_NO", model.HYD_NO),
						new MySqlParameter("@NAME", model.NAME),
						new MySqlParameter("@ADDR", model.ADDR),
						new MySqlParameter("@LON", model.LON),
						new MySqlParameter("@LAT", model.LAT),
						new MySqlParameter("@A_STATE", model.A_STATE),
						new MySqlParameter("@SUB_ROAD", model.SUB_ROAD),
						new MySqlParameter("@PLA_FORM", model.PLA_FORM),
						new MySqlParameter("@INT_FORM", model.INT_FORM),
						new MySqlParameter("@I_FORM", model.I_FORM),
						new MySqlParameter("@SUB_M", model.SUB_M),
						new MySqlParameter("@M_FORM", model.M_FORM),
						new MySqlParameter("@M_PRE", model.M_PRE),
						new MySqlParameter("@M_DIA", model.M_DIA),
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
						new MySqlParameter("@IS_COM", model.IS_COM),
						new MySqlParameter("@IS_ANT", model.IS_ANT),
						new MySqlParameter("@IS_LEAK", model.IS_LEAK),
						new MySqlParameter("@IS_IMP", model.IS_IMP),
						new MySqlParameter("@IS_DAM", model.IS_DAM),
						new MySqlParameter("@IS_ID", model.IS_ID),
						new MySqlParameter("@COORDINATE_TYPE",model.COORDINATE_TYPE),
						new MySqlParameter("@IS_PAINT", model.IS_PAINT),
						new MySqlParameter("@ID", model.ID)};
            int rows = MySqlHelper.ExecuteSql(builder.ToString(), parameters);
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
        /// Removes the single row with this ID. The result is true if a row was deleted and false
        /// if none matched.
        /// </summary>
        public bool Delete(string ID)
        {

            StringBuilder builder = new StringBuilder();
            builder.Append("delete from FIRE_HYDRANT ");
            builder.Append(" where ID=@ID ");
            MySqlParameter[] parameters = new MySqlParameter[]
					{
						new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            int rows = MySqlHelper.ExecuteSql(builder.ToString(), parameters);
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
        /// Deletes every row whose ID appears in a comma-separated list by giving each entry its
        /// own numbered parameter. The values never enter the SQL text.
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from FIRE_HYDRANT ");
            // A null list is treated as empty. Splitting "" yields one empty entry, so the
            // statement becomes "where ID in (@ID0)" with @ID0 = "", which matches only rows whose
            // ID is empty.
            string[] ids = (IDlist ?? "").Split(',');
            List<string> names = new List<string>();
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            for (int i = 0; i < ids.Length; i++)
            {
                string name = "@ID" + i;
                names.Add(name);
                // Each entry is trimmed of spaces, then of surrounding single or double quotes.
                // For input "a, 'b'" the entries become @ID0 = "a" and @ID1 = "b".
                parameters.Add(new MySqlParameter(name, ids[i].Trim().Trim('\'', '"')));
            }
            // The placeholders are joined into the IN list, so the input above produces "where ID
            // in (@ID0,@ID1)". The method returns true if at least one of those IDs was deleted.
            builder.Append(" where ID in (" + string.Join(",", names) + ")  ");
            int rows = MySqlHelper.ExecuteSql(builder.ToString(), parameters.ToArray());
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
        /// Loads one row by ID and maps it with DataRowToModel. It returns null when no row
        /// matches, so callers must check before using the result.
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_HYDRANT GetModel(string ID)
        {

            StringBuilder builder = new StringBuilder();
            // This select has none of the *_NAME lookup columns, so the model returned here always
            // has those name properties set to "".
            builder.Append("select ID,HYD_NO,NAME,ADDR,LON,LAT,A_STATE,SUB_ROAD,PLA_FORM,INT_FORM,I_FORM,SUB_M,M_FORM,M_PRE,M_DIA,FLOW_SIZE,SUP_UNIT,R_PHOTO,P_PHOTO,FOUND_DATE,I_RECORD,ORG_ID,CITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,IS_COM,IS_ANT,IS_LEAK,IS_IMP,IS_DAM,IS_ID,IS_PAINT,COORDINATE_TYPE from FIRE_HYDRANT ");
            builder.Append(" where ID=@ID ");
            MySqlParameter[] parameters = new MySqlParameter[]
					{
						new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            ZalbeNo.Model.FIRE.FIRE_HYDRANT model = new ZalbeNo.Model.FIRE.FIRE_HYDRANT();
            DataSet ds = MySqlHelper.Query(builder.ToString(), parameters);
            // Only the first row is used; if more than one row shared an ID, the rest would be
            // ignored.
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
        /// Copies each column of a row into a new model as a string. A database NULL arrives as
        /// DBNull, whose ToString gives "", so NULL and empty text look the same on the model. A
        /// null row yields a model with every property left at its default.
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_HYDRANT DataRowToModel(DataRow row)
        {
            ZalbeNo.Model.FIRE.FIRE_HYDRANT model = new ZalbeNo.Model.FIRE.FIRE_HYDRANT();
            if (row != null)
            {
                model.ID = row["ID"] == null ? "" : row["ID"].ToString();
                model.HYD_NO = row["HYD_NO"] == null ? "" : row["HYD_NO"].ToString();
                model.NAME = row["NAME"] == null ? "" : row["NAME"].ToString();
                model.ADDR = row["ADDR"] == null ? "" : row["ADDR"].ToString();
                model.LON = row["LON"] == null ? "" : row["LON"].ToString();
                model.LAT = row["LAT"] == null ? "" : row["LAT"].ToString();
                model.A_STATE = row["A_STATE"] == null ? "" : row["A_STATE"].ToString();
                model.SUB_ROAD = row["SUB_ROAD"] == null ? "" : row["SUB_ROAD"].ToString();
                model.PLA_FORM = row["PLA_FORM"] == null ? "" : row["PLA_FORM"].ToString();
                model.INT_FORM = row["INT_FORM"] == null ? "" : row["INT_FORM"].ToString();
                model.I_FORM = row["I_FORM"] == null ? "" : row["I_FORM"].ToString();
                model.SUB_M = row["SUB_M"] == null ? "" : row["SUB_M"].ToString();
                model.M_FORM = row["M_FORM"] == null ? "" : row["M_FORM"].ToString();
                model.M_PRE = row["M_PRE"] == null ? "" : row["M_PRE"].ToString();
                model.M_DIA = row["M_DIA"] == null ? "" : row["M_DIA"].ToString();
                model.FLOW_SIZE = row["FLOW_SIZE"] == null ? "" : row["FLOW_SIZE"].ToString();
                model.SUP_UNIT = row["SUP_UNIT"] == null ? "" : row["SUP_UNIT"].ToString();
                model.R_PHOTO = row["R_PHOTO"] == null ? "" : row["R_PHOTO"].ToString();
                model.P_PHOTO = row["P_PHOTO"] == null ? "" : row["P_PHOTO"].ToString();
                model.FOUND_DATE = row["FOUND_DATE"] == null ? "" : row["FOUND_DATE"].ToString();
                model.I_RECORD = row["I_RECORD"] == null ? "" : row["I_RECORD"].ToString();
                model.ORG_ID = row["ORG_ID"] == null ? "" : row["ORG_ID"].ToString();
                model.CITY = row["CITY"] == null ? "" : row["CITY"].ToString();
                model.STATE = row["STATE"] == null ? "" : row["STATE"].ToString();
                model.A_PER = row["A_PER"] == null ? "" : row["A_PER"].ToString();
                model.A_TIME = row["A_TIME"] == null ? "" : row["A_TIME"].ToString();
                model.U_PER = row["U_PER"] == null ? "" : row["U_PER"].ToString();
                model.U_TIME = row["U_TIME"] == null ? "" : row["U_TIME"].ToString();
                model.IS_COM = row["IS_COM"] == null ? "" : row["IS_COM"].ToString();
                model.IS_ANT = row["IS_ANT"] == null ? "" : row["IS_ANT"].ToString();
                model.IS_LEAK = row["IS_LEAK"] == null ? "" : row["IS_LEAK"].ToString();
                model.IS_IMP = row["IS_IMP"] == null ? "" : row["IS_IMP"].ToString();
                model.IS_DAM = row["IS_DAM"] == null ? "" : row["IS_DAM"].ToString();
                model.IS_ID = row["IS_ID"] == null ? "" : row["IS_ID"].ToString();
                model.IS_PAINT = row["IS_PAINT"] == null ? "" : row["IS_PAINT"].ToString();
                // The *_NAME columns come only from QueryPage's subqueries. Indexing a column a
                // table lacks throws, so each is read only if the row's table contains it, and is
                // otherwise set to "".
                model.ORG_NAME = !row.Table.Columns.Contains("ORG_NAME") || row["ORG_NAME"] == null ? "" : row["ORG_NAME"].ToString();
                model.CITY_NAME = !row.Table.Columns.Contains("CITY_NAME") || row["CITY_NAME"] == null ? "" : row["CITY_NAME"].ToString();
                model.IS_COM_NAME = !row.Table.Columns.Contains("IS_COM_NAME") || row["IS_COM_NAME"] == null ? "" : row["IS_COM_NAME"].ToString();
                model.IS_ANT_NAME = !row.Table.Columns.Contains("IS_ANT_NAME") || row["IS_ANT_NAME"] == null ? "" : row["IS_ANT_NAME"].ToString();
                model.IS_LEAK_NAME = !row.Table.Columns.Contains("IS_LEAK_NAME") || row["IS_LEAK_NAME"] == null ? "" : row["IS_LEAK_NAME"].ToString();
                model.IS_IMP_NAME = !row.Table.Columns.Contains("IS_IMP_NAME") || row["IS_IMP_NAME"] == null ? "" : row["IS_IMP_NAME"].ToString();
                model.IS_DAM_NAME = !row.Table.Columns.Contains("IS_DAM_NAME") || row["IS_DAM_NAME"] == null ? "" : row["IS_DAM_NAME"].ToString();
                model.IS_ID_NAME = !row.Table.Columns.Contains("IS_ID_NAME") || row["IS_ID_NAME"] == null ? "" : row["IS_ID_NAME"].ToString();
                model.IS_PAINT_NAME = !row.Table.Columns.Contains("IS_PAINT_NAME") || row["IS_PAINT_NAME"] == null ? "" : row["IS_PAINT_NAME"].ToString();
                // COORDINATE_TYPE is read without a column check, so every row passed in must
                // include it; GetModel, GetList and QueryPage's t.* all select it.
                model.COORDINATE_TYPE = row["COORDINATE_TYPE"] == null ? "" : row["COORDINATE_TYPE"].ToString();


            }
            return model;
        }

        /// <summary>
        /// Returns the base columns of all rows, or only those matching strWhere. strWhere is raw
        /// SQL placed after WHERE. A blank string means no filter, and null throws on Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ID,HYD_NO,NAME,ADDR,LON,LAT,A_STATE,SUB_ROAD,PLA_FORM,INT_FORM,I_FORM,SUB_M,M_FORM,M_PRE,M_DIA,FLOW_SIZE,SUP_UNIT,R_PHOTO,P_PHOTO,FOUND_DATE,I_RECORD,ORG_ID,CITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,IS_COM,IS_ANT,IS_LEAK,IS_IMP,IS_DAM,IS_ID,IS_PAINT,COORDINATE_TYPE ");
            builder.Append(" FROM FIRE_HYDRANT ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // The result is returned as a DataSet without mapping; the *_NAME lookup columns are
            // not included.
            return MySqlHelper.Query(builder.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM FIRE_HYDRANT ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // When the helper returns null the count is reported as 0. Otherwise the scalar from
            // count(1) is converted to int with Convert.ToInt32.
            object obj = MySqlHelper.GetSingle(builder.ToString());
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
        /// Maps every row of the table, in order, through DataRowToModel. An empty table gives an
        /// empty list, never null.
        /// </summary>
        private List<ZalbeNo.Model.FIRE.FIRE_HYDRANT> DataTableToList(DataTable dt)
        {
            List<ZalbeNo.Model.FIRE.FIRE_HYDRANT> modelList = new List<ZalbeNo.Model.FIRE.FIRE_HYDRANT>();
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
        /// Fetches one page through QueryPage and converts it to models. Because QueryPage adds the
        /// lookup columns, these models carry the *_NAME values that GetModel leaves empty.
        /// </summary>
        public List<ZalbeNo.Model.FIRE.FIRE_HYDRANT> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {

            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Converts the 1-based page number to a row offset. For PageIndex 3 and PageSize 20
            // the offset is (3 - 1) * 20 = 40, which selects rows 41 to 60; PageIndex 1 starts at
            // offset 0.
            int beginIndex = (PageIndex - 1) * PageSize;

            StringBuilder strBuilder = new StringBuilder();

            strBuilder.Append("SELECT t.*, ");
            // Each subquery returns one value per hydrant: the organisation name, the area name
            // for CITY, or the dictionary text for one IS_* code under its MOD_CODE. When no match
            // exists the value is NULL, which DataRowToModel turns into "".
            strBuilder.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME, ");
            strBuilder.Append("(SELECT a.AREA_NAME FROM TBL_SYS_AREA a WHERE a.AREA_CODE = t.CITY) CITY_NAME , ");
            strBuilder.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISCOMTYPE' AND d.DIC_VALUE = t.IS_COM) IS_COM_NAME, ");
            strBuilder.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISANTTYPE' AND d.DIC_VALUE = t.IS_ANT) IS_ANT_NAME, ");
            strBuilder.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISLEAKTYPE' AND d.DIC_VALUE = t.IS_LEAK) IS_LEAK_NAME, ");
            strBuilder.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISIMPTYPE' AND d.DIC_VALUE = t.IS_IMP) IS_IMP_NAME, ");
            strBuilder.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISDAMTYPE' AND d.DIC_VALUE = t.IS_DAM) IS_DAM_NAME, ");
            strBuilder.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISIDTYPE' AND d.DIC_VALUE = t.IS_ID) IS_ID_NAME, ");
            strBuilder.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISPAINTTYPE' AND d.DIC_VALUE = t.IS_PAINT) IS_PAINT_NAME ");
            // The table alias t must stay in place, because the subqueries above refer to
            // t.ORG_ID, t.CITY and the t.IS_* columns. A strwhere may also use the t. prefix.
            strBuilder.Append("FROM FIRE_HYDRANT t ");

            if (null != strwhere && strwhere != "")
            {
                strBuilder.Append(" where " + strwhere);
            }
            if (null != order && order != "")
            {
                strBuilder.Append(" ORDER BY " + order);
            }

            // MySQL's "limit offset, count" form is used, so the example above produces "limit 40,
            // 20". Without an order clause, the row order between pages is not fixed.
            strBuilder.Append(" limit " + beginIndex.ToString() + ", " + PageSize.ToString());

            return MySqlHelper.QueryTable(strBuilder.ToString());
        }

        /// <summary>
        /// 获取消防栓
        /// </summary>
        /// <param name="orgId">机构Id</param>
        /// <returns></returns>
        public DataTable getHydList(string orgId)
        {
            // Unlike the other list methods, this one filters by a bound @orgId parameter and
            // returns only seven columns in a DataTable. These rows lack COORDINATE_TYPE, so they
            // cannot be passed to DataRowToModel.
            string sql = "select id,hyd_no,name,addr,lon,lat,org_id from FIRE_HYDRANT where org_id = @orgId";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.QueryTable(sql, parameters);
        }
    }
}
