/*
 * Reads and writes rows of the FIRE_INSPECT table in MySQL through the static helpers of
 * ZalbeNo.Common.MySqlHelper. It maps those rows to two model classes, FIRE_INSPECT and
 * FIRE_INSPECT2, which carry the same columns. Single-row writes and lookups bind their values as
 * named parameters. The list, count, paging and statistics methods append caller-supplied filter
 * and order text directly into the SQL, so that text must already be valid SQL. Reads go from a
 * query into a DataSet or DataTable and then through DataRowToModel or DataRowToModel2, and
 * QueryList chains QueryPage, DataTableToList and DataRowToModel; the class keeps no state, so
 * each call builds and runs its own statement.
 */
using System;
using System.Data;
using System.Text;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.Common;
using ZalbeNo.Model.FIRE;
using System.Collections.Generic;

namespace ZalbeNo.OracleDAL.FIRE
{
    /// <summary>
    /// FIRE_INSPECT
    /// </summary>
    public class FIRE_INSPECT : IFIRE_INSPECT
    {
        public FIRE_INSPECT()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Builds a count over the rows whose ID equals the bound @ID. The result of
            // MySqlHelper.Exists is returned as it is, with no further check here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from FIRE_INSPECT");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", ID)};
            return ZalbeNo.Common.MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.FIRE.FIRE_INSPECT model)
        {
            // The column list, the placeholder list and the parameter array below must stay in
            // step and name the same 24 fields. A column added to only one of them, or a
            // placeholder with no parameter of the same name, breaks the insert.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into FIRE_INSPECT(");
            strSql.Append("ID,CN_ID,CN_NAME,L_DATE,L_TIME,SN_ID,SN_NAME,FID,L_STATE,L_WORK,ADDR,LON,LAT,ORG_ID,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,LEAVE_PER,LEAVE_NUM,A_PHOTO,FORMAT)");
            strSql.Append(" values (");
            strSql.Append("@ID,@CN_ID,@CN_NAME,@L_DATE,@L_TIME,@SN_ID,@SN_NAME,@FID,@L_STATE,@L_WORK,@ADDR,@LON,@LAT,@ORG_ID,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@EXTENDCODE5,@EXTENDCODE6,@LEAVE_PER,@LEAVE_NUM,@A_PHOTO,@FORMAT)");
            // Each @-placeholder in the values list has a parameter here with exactly the same
            // name; the values come straight from the model's properties.
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID),
					new MySql.Data.MySqlClient.MySqlParameter("@CN_ID", model.CN_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@CN_NAME", model.CN_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@L_DATE", model.L_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@L_TIME", model.L_TIME),
					new MySql.Data.MySqlClient.MySqlParameter("@SN_ID", model.SN_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@SN_NAME", model.SN_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@FID", model.FID),
					new MySql.Data.MySqlClient.MySqlParameter("@L_STATE", model.L_STATE),
					new MySql.Data.MySqlClient.MySqlParameter("@L_WORK", model.L_WORK),
					new MySql.Data.MySqlClient.MySqlParameter("@ADDR", model.ADDR),
					new MySql.Data.MySqlClient.MySqlParameter("@LON", model.LON),
					new MySql.Data.MySqlClient.MySqlParameter("@LAT", model.LAT),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE1", model.EXTENDCODE1),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE4", model.EXTENDCODE4),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE5", model.EXTENDCODE5),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE6", model.EXTENDCODE6),
					new MySql.Data.MySqlClient.MySqlParameter("@LEAVE_PER", model.LEAVE_PER),
					new MySql.Data.MySqlClient.MySqlParameter("@LEAVE_NUM", model.LEAVE_NUM),
					new MySql.Data.MySqlClient.MySqlParameter("@A_PHOTO", model.A_PHOTO),
					new MySql.Data.MySqlClient.MySqlParameter("@FORMAT", model.FORMAT)};
            // The count from ExecuteSql decides the result: any positive number of rows written
            // means true, and zero means false.
            int rows = ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
        public bool Update(ZalbeNo.Model.FIRE.FIRE_INSPECT model)
        {
            // Every column except ID is overwritten from the model, so a model with only some
            // fields filled overwrites the other stored columns with whatever those properties
            // hold. ID only selects the row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_INSPECT set ");
            strSql.Append("CN_ID=@CN_ID,");
            strSql.Append("CN_NAME=@CN_NAME,");
            strSql.Append("L_DATE=@L_DATE,");
            strSql.Append("L_TIME=@L_TIME,");
            strSql.Append("SN_ID=@SN_ID,");
            strSql.Append("SN_NAME=@SN_NAME,");
            strSql.Append("FID=@FID,");
            strSql.Append("L_STATE=@L_STATE,");
            strSql.Append("L_WORK=@L_WORK,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("LON=@LON,");
            strSql.Append("LAT=@LAT,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
            strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
            strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
            strSql.Append("EXTENDCODE5=@EXTENDCODE5,");
            strSql.Append("EXTENDCODE6=@EXTENDCODE6,");
            strSql.Append("LEAVE_PER=@LEAVE_PER,");
            strSql.Append("LEAVE_NUM=@LEAVE_NUM,");
            strSql.Append("A_PHOTO=@A_PHOTO,");
            strSql.Append("FORMAT=@FORMAT");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters =
            {
					new MySql.Data.MySqlClient.MySqlParameter("@CN_ID", model.CN_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@CN_NAME", model.CN_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@L_DATE", model.L_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@L_TIME", model.L_TIME),
					new MySql.Data.MySqlClient.MySqlParameter("@SN_ID", model.SN_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@SN_NAME", model.SN_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@FID", model.FID),
					new MySql.Data.MySqlClient.MySqlParameter("@L_STATE", model.L_STATE),
					new MySql.Data.MySqlClient.MySqlParameter("@L_WORK", model.L_WORK),
					new MySql.Data.MySqlClient.MySqlParameter("@ADDR", model.ADDR),
					new MySql.Data.MySqlClient.MySqlParameter("@LON", model.LON),
					new MySql.Data.MySqlClient.MySqlParameter("@LAT", model.LAT),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE1", model.EXTENDCODE1),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE4", model.EXTENDCODE4),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE5", model.EXTENDCODE5),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE6", model.EXTENDCODE6),
					new MySql.Data.MySqlClient.MySqlParameter("@LEAVE_PER", model.LEAVE_PER),
					new MySql.Data.MySqlClient.MySqlParameter("@LEAVE_NUM", model.LEAVE_NUM),
					new MySql.Data.MySqlClient.MySqlParameter("@A_PHOTO", model.A_PHOTO),
					new MySql.Data.MySqlClient.MySqlParameter("@FORMAT", model.FORMAT),
					new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID)};
            // Returns false when no row has the given ID, because the where clause then matches
            // nothing.
            int rows = ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update2(ZalbeNo.Model.FIRE.FIRE_INSPECT2 model)
        {
            // Runs the same update statement as Update, reading the values from a FIRE_INSPECT2
            // model instead. The two statements match text for text, so both model types write the
            // same set of columns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_INSPECT set ");
            strSql.Append("CN_ID=@CN_ID,");
            strSql.Append("CN_NAME=@CN_NAME,");
            strSql.Append("L_DATE=@L_DATE,");
            strSql.Append("L_TIME=@L_TIME,");
            strSql.Append("SN_ID=@SN_ID,");
            strSql.Append("SN_NAME=@SN_NAME,");
            strSql.Append("FID=@FID,");
            strSql.Append("L_STATE=@L_STATE,");
            strSql.Append("L_WORK=@L_WORK,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("LON=@LON,");
            strSql.Append("LAT=@LAT,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
            strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
            strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
            strSql.Append("EXTENDCODE5=@EXTENDCODE5,");
            strSql.Append("EXTENDCODE6=@EXTENDCODE6,");
            strSql.Append("LEAVE_PER=@LEAVE_PER,");
            strSql.Append("LEAVE_NUM=@LEAVE_NUM,");
            strSql.Append("A_PHOTO=@A_PHOTO,");
            strSql.Append("FORMAT=@FORMAT");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters =
            {
					new MySql.Data.MySqlClient.MySqlParameter("@CN_ID", model.CN_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@CN_NAME", model.CN_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@L_DATE", model.L_DATE),
					new MySql.Data.MySqlClient.MySqlParameter("@L_TIME", model.L_TIME),
					new MySql.Data.MySqlClient.MySqlParameter("@SN_ID", model.SN_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@SN_NAME", model.SN_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@FID", model.FID),
					new MySql.Data.MySqlClient.MySqlParameter("@L_STATE", model.L_STATE),
					new MySql.Data.MySqlClient.MySqlParameter("@L_WORK", model.L_WORK),
					new MySql.Data.MySqlClient.MySqlParameter("@ADDR", model.ADDR),
					new MySql.Data.MySqlClient.MySqlParameter("@LON", model.LON),
					new MySql.Data.MySqlClient.MySqlParameter("@LAT", model.LAT),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE1", model.EXTENDCODE1),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE4", model.EXTENDCODE4),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE5", model.EXTENDCODE5),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE6", model.EXTENDCODE6),
					new MySql.Data.MySqlClient.MySqlParameter("@LEAVE_PER", model.LEAVE_PER),
					new MySql.Data.MySqlClient.MySqlParameter("@LEAVE_NUM", model.LEAVE_NUM),
					new MySql.Data.MySqlClient.MySqlParameter("@A_PHOTO", model.A_PHOTO),
					new MySql.Data.MySqlClient.MySqlParameter("@FORMAT", model.FORMAT),
					new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID)};
            // As in Update, a zero count, meaning no row with that ID, yields false.
            int rows = ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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

            // Removes the rows whose ID equals the bound value, and returns true as soon as at
            // least one row was deleted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from FIRE_INSPECT ");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", ID)};
            int rows = ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
            // The IDlist text is passed to BuildInClause. It returns the placeholder list placed
            // inside in(...) and, through its out argument, the parameters those placeholders
            // name. The statement and that array must be executed together.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from FIRE_INSPECT ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters;
            strSql.Append(" where ID in (" + ZalbeNo.Common.MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
            // True when at least one listed ID was deleted, so a list in which only some IDs exist
            // still reports success.
            int rows = ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
        public ZalbeNo.Model.FIRE.FIRE_INSPECT GetModel(string ID)
        {

            // This column list must include every column that DataRowToModel reads without a
            // Columns.Contains check, or reading the row throws. ORG_NAME is left out, and
            // DataRowToModel skips it because of that check.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,CN_ID,CN_NAME,L_DATE,L_TIME,SN_ID,SN_NAME,FID,L_STATE,L_WORK,ADDR,LON,LAT,ORG_ID,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,A_PHOTO,FORMAT,LEAVE_PER,LEAVE_NUM from FIRE_INSPECT ");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", ID)};

            ZalbeNo.Model.FIRE.FIRE_INSPECT model = new ZalbeNo.Model.FIRE.FIRE_INSPECT();

            DataSet ds = ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(), parameters);
            // Only the first returned row is mapped. When the ID matches nothing, the method
            // returns null, so callers must check for it.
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
        public ZalbeNo.Model.FIRE.FIRE_INSPECT2 GetModel2 (string ID)
        {

            StringBuilder strSql = new StringBuilder();
            // select * brings back every table column. DataRowToModel2 needs that, because it
            // reads each of its columns, LEAVE_PER and LEAVE_NUM included, without checking that
            // they exist.
            strSql.Append("select * from FIRE_INSPECT ");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", ID)};

            ZalbeNo.Model.FIRE.FIRE_INSPECT2 model = new ZalbeNo.Model.FIRE.FIRE_INSPECT2();

            DataSet ds = ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(), parameters);
            // Returns null when no row has this ID; otherwise only the first row is mapped.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel2(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 一行数据转化对象
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_INSPECT DataRowToModel(DataRow row)
        {

            // A null row yields a model with every property at its default rather than null.
            ZalbeNo.Model.FIRE.FIRE_INSPECT model = new ZalbeNo.Model.FIRE.FIRE_INSPECT();
            if (row != null)
            {
                // A database NULL arrives as DBNull, which passes the != null test and turns into
                // an empty string through ToString. String properties therefore get an empty
                // string rather than staying null. Columns read without a Columns.Contains check
                // must exist in the row's table, or the indexer throws.
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["CN_ID"] != null)
                {
                    model.CN_ID = row["CN_ID"].ToString();
                }
                if (row["CN_NAME"] != null)
                {
                    model.CN_NAME = row["CN_NAME"].ToString();
                }
                // L_DATE is parsed only when its text is not empty, which skips DBNull, and the
                // model otherwise keeps its default. The value makes a round trip through ToString
                // and DateTime.Parse, and both use the current culture's date format.
                if (row["L_DATE"] != null && row["L_DATE"].ToString() != "")
                {
                    model.L_DATE = DateTime.Parse(row["L_DATE"].ToString());
                }
                if (row["L_TIME"] != null)
                {
                    model.L_TIME = row["L_TIME"].ToString();
                }
                if (row["SN_ID"] != null)
                {
                    model.SN_ID = row["SN_ID"].ToString();
                }
                if (row["SN_NAME"] != null)
                {
                    model.SN_NAME = row["SN_NAME"].ToString();
                }
                if (row["FID"] != null)
                {
                    model.FID = row["FID"].ToString();
                }
                if (row["L_STATE"] != null)
                {
                    model.L_STATE = row["L_STATE"].ToString();
                }
                if (row["L_WORK"] != null)
                {
                    model.L_WORK = row["L_WORK"].ToString();
                }
                if (row["ADDR"] != null)
                {
                    model.ADDR = row["ADDR"].ToString();
                }
                if (row["LON"] != null)
                {
                    model.LON = row["LON"].ToString();
                }
                if (row["LAT"] != null)
                {
                    model.LAT = row["LAT"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["EXTENDCODE1"] != null)
                {
                    model.EXTENDCODE1 = row["EXTENDCODE1"].ToString();
                }
                if (row["EXTENDCODE2"] != null)
                {
                    model.EXTENDCODE2 = row["EXTENDCODE2"].ToString();
                }
                if (row["EXTENDCODE3"] != null)
                {
                    model.EXTENDCODE3 = row["EXTENDCODE3"].ToString();
                }
                if (row["EXTENDCODE4"] != null)
                {
                    model.EXTENDCODE4 = row["EXTENDCODE4"].ToString();
                }
                if (row["EXTENDCODE5"] != null)
                {
                    model.EXTENDCODE5 = row["EXTENDCODE5"].ToString();
                }
                if (row["EXTENDCODE6"] != null)
                {
                    model.EXTENDCODE6 = row["EXTENDCODE6"].ToString();
                }
                // ORG_NAME, LEAVE_PER and LEAVE_NUM are read only if the row's table has them.
                // ORG_NAME comes only from the subquery in QueryPage, so this check lets rows from
                // queries without these columns still map.
                if (row.Table.Columns.Contains("ORG_NAME") && row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
                if (row.Table.Columns.Contains("LEAVE_PER") && row["LEAVE_PER"] != null)
                {
                    model.LEAVE_PER = row["LEAVE_PER"].ToString();
                }
                if (row.Table.Columns.Contains("LEAVE_NUM") && row["LEAVE_NUM"] != null)
                {
                    model.LEAVE_NUM = row["LEAVE_NUM"].ToString();
                }
                // A_PHOTO and FORMAT are read without a check, so every query mapped through this
                // method must select them.
                if (row["A_PHOTO"] != null)
                {
                    model.A_PHOTO = row["A_PHOTO"].ToString();
                }
                if (row["FORMAT"] != null)
                {
                    model.FORMAT = row["FORMAT"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 一行数据转化对象
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_INSPECT2 DataRowToModel2 (DataRow row)
        {

            // Maps the same fields as DataRowToModel into a FIRE_INSPECT2, except that ORG_NAME is
            // not read and LEAVE_PER and LEAVE_NUM have no column check. The row must come from a
            // query that selects every column read here, as the select * in GetModel2 does. DBNull
            // values become empty strings, in the same way as in DataRowToModel.
            ZalbeNo.Model.FIRE.FIRE_INSPECT2 model = new ZalbeNo.Model.FIRE.FIRE_INSPECT2();
            if (row != null)
            {
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["CN_ID"] != null)
                {
                    model.CN_ID = row["CN_ID"].ToString();
                }
                if (row["CN_NAME"] != null)
                {
                    model.CN_NAME = row["CN_NAME"].ToString();
                }
                // Same rule as DataRowToModel: L_DATE is parsed with the current culture only when
                // its text is not empty.
                if (row["L_DATE"] != null && row["L_DATE"].ToString() != "")
                {
                    model.L_DATE = DateTime.Parse(row["L_DATE"].ToString());
                }
                if (row["L_TIME"] != null)
                {
                    model.L_TIME = row["L_TIME"].ToString();
                }
                if (row["SN_ID"] != null)
                {
                    model.SN_ID = row["SN_ID"].ToString();
                }
                if (row["SN_NAME"] != null)
                {
                    model.SN_NAME = row["SN_NAME"].ToString();
                }
                if (row["FID"] != null)
                {
                    model.FID = row["FID"].ToString();
                }
                if (row["L_STATE"] != null)
                {
                    model.L_STATE = row["L_STATE"].ToString();
                }
                if (row["L_WORK"] != null)
                {
                    model.L_WORK = row["L_WORK"].ToString();
                }
                if (row["ADDR"] != null)
                {
                    model.ADDR = row["ADDR"].ToString();
                }
                if (row["LON"] != null)
                {
                    model.LON = row["LON"].ToString();
                }
                if (row["LAT"] != null)
                {
                    model.LAT = row["LAT"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["EXTENDCODE1"] != null)
                {
                    model.EXTENDCODE1 = row["EXTENDCODE1"].ToString();
                }
                if (row["EXTENDCODE2"] != null)
                {
                    model.EXTENDCODE2 = row["EXTENDCODE2"].ToString();
                }
                if (row["EXTENDCODE3"] != null)
                {
                    model.EXTENDCODE3 = row["EXTENDCODE3"].ToString();
                }
                if (row["EXTENDCODE4"] != null)
                {
                    model.EXTENDCODE4 = row["EXTENDCODE4"].ToString();
                }
                if (row["EXTENDCODE5"] != null)
                {
                    model.EXTENDCODE5 = row["EXTENDCODE5"].ToString();
                }
                if (row["EXTENDCODE6"] != null)
                {
                    model.EXTENDCODE6 = row["EXTENDCODE6"].ToString();
                }
                if (row["LEAVE_PER"] != null)
                {
                    model.LEAVE_PER = row["LEAVE_PER"].ToString();
                }
                if (row["LEAVE_NUM"] != null)
                {
                    model.LEAVE_NUM = row["LEAVE_NUM"].ToString();
                }
                if (row["A_PHOTO"] != null)
                {
                    model.A_PHOTO = row["A_PHOTO"].ToString();
                }
                if (row["FORMAT"] != null)
                {
                    model.FORMAT = row["FORMAT"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            // SENTRYTASKID is selected here, but DataRowToModel does not read it, so it can only
            // be reached through the returned DataSet.
            strSql.Append("select ID,CN_ID,CN_NAME,L_DATE,L_TIME,SN_ID,SN_NAME,FID,L_STATE,L_WORK,ADDR,LON,LAT,ORG_ID,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,A_PHOTO,FORMAT,LEAVE_PER,LEAVE_NUM,SENTRYTASKID ");
            strSql.Append(" FROM FIRE_INSPECT ");
            // strWhere must not be null, since Trim is called on it. Empty or blank text leaves
            // out the where clause, and any other text is appended as raw SQL after where.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public int GetRecordCount(string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM FIRE_INSPECT ");
            // Same filter rule as GetList.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = ZalbeNo.Common.MySqlHelper.GetSingle(strSql.ToString());
            // A null from GetSingle is reported as 0. Any other value is converted with
            // Convert.ToInt32, which accepts the 64-bit integer that MySQL returns for a count.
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
        /// Always returns a list, which is empty for an empty table. Each row goes through
        /// DataRowToModel, so the table must carry the columns that method reads without a check.
        /// </summary>
        private List<ZalbeNo.Model.FIRE.FIRE_INSPECT> DataTableToList(DataTable dt)
        {
            List<ZalbeNo.Model.FIRE.FIRE_INSPECT> modelList = new List<ZalbeNo.Model.FIRE.FIRE_INSPECT>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    modelList.Add(DataRowToModel(dr));
                }
            }
            return modelList;
        }

        #region  ExtensionMethod

        public List<ZalbeNo.Model.FIRE.FIRE_INSPECT> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // The page from QueryPage includes ORG_NAME from its subquery, and DataRowToModel
            // picks it up because that column is then present.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex counts from 1. For PageIndex 3 and PageSize 20, mincount is (3-1)*20 = 40,
            // so the query ends in limit 40, 20 and returns up to 20 rows after skipping 40.
            // PageIndex 1 starts at offset 0.
            int mincount = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.*,  ");
            // The correlated subquery adds each row's ORG_NAME from FIRE_ORG by matching ORG_ID,
            // and yields NULL when no org matches. As a scalar subquery it must find at most one
            // org per ORG_ID, or MySQL raises an error.
            strSql.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME ");
            strSql.Append("FROM FIRE_INSPECT t ");
            // Filter and order are optional: null or empty text skips each clause. Non-empty text
            // is appended as written, so order must be a valid ORDER BY list, such as a column
            // name followed by ASC or DESC.
            if (strwhere != null && strwhere != "")
                strSql.Append(" where " + strwhere);
            if (order != null && order != "")
                strSql.Append(" ORDER BY " + order);
            strSql.Append(" limit " + mincount.ToString() + ", " + PageSize.ToString());
            return ZalbeNo.Common.MySqlHelper.QueryTable(strSql.ToString());
        }


        /// <summary>
        /// Counts FIRE_INSPECT rows per day over the daynum days before today. It returns one row
        /// per day as RIQI and SL, and days without records are included with a count of 0.
        /// </summary>
        public DataTable TotalDaysAlarm(int daynum, string strwhere)
        {
            StringBuilder strSql = new StringBuilder();
            String DateSubset = "";
            // Builds one select per day, joined by union. For daynum 3 the loop runs i = 3, 2, 1
            // and yields now minus 3, 2 and 1 days, so today itself is not included. daynum must
            // be at least 1, because with 0 the with clause below has an empty body.
            for (int i = daynum; i > 0; i--)
            {
                if (i < daynum)
                    DateSubset += " union ";
                // Each generated value keeps the current time of day. Only its date part is used,
                // both for matching and for the RIQI output, through date_format.
                DateSubset += "select '" + DateTime.Now.AddDays(-i).ToString("yyyy-MM-dd HH:mm:ss") + "' D";
            }
            strSql.Append(" with t1 as (" + DateSubset + ")");
            strSql.Append(" select date_format(t1.d,'%Y-%m-%d') as RIQI, count(t2.L_DATE)  as SL");
            // The caller's filter is applied inside the derived table t2, before the join. It
            // narrows which records are counted without dropping any day from t1.
            strSql.Append(" from t1 left join (select L_DATE from FIRE_INSPECT ");
            if (strwhere != null && strwhere.Trim() != "")
            {
                strSql.Append("  where " + strwhere);
            }
            // The left join keeps every day of t1. count(t2.L_DATE) counts only matched non-null
            // dates, so a day with no records gets 0 instead of disappearing.
            strSql.Append("  ) t2 on  date_format(t1.d,'%Y-%m-%d') = date_format(t2.L_DATE,'%Y-%m-%d')");
            // Grouping by the full timestamp is enough, because each generated value falls on a
            // different day. The order puts the oldest day first.
            strSql.Append(" group by t1.d order by t1.d  ");
            return ZalbeNo.Common.MySqlHelper.QueryTable(strSql.ToString());
        }
        public DataTable homeSta(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Returns one page of summary rows using the same paging arithmetic as QueryPage, with
            // offset (PageIndex - 1) * PageSize and up to PageSize rows.
            int mincount = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // The l_date column is the record's date, an underscore and a place text. The place
            // text is ADDR when its LENGTH, counted in bytes by MySQL, is under 10, or else the
            // NAME of one oa_patrol_spot row whose SPOT_NO equals FID. A NULL ADDR fails the
            // length test and falls through to the lookup, and a lookup that finds nothing makes
            // the whole CONCAT NULL. EXTENDCODE2, EXTENDCODE4 and EXTENDCODE6 come back renamed as
            // onshow, noshow and total.
            strSql.Append("SELECT CONCAT(date_format(l_date,'%Y-%m-%d'),'_', if( LENGTH(addr)<10,addr,(SELECT `NAME` from oa_patrol_spot WHERE SPOT_NO=t.FID LIMIT 1 ) )) as l_date ,extendcode2 onshow, extendcode4 as noshow, extendcode6 as total ,leave_num ");
            strSql.Append("FROM FIRE_INSPECT t ");
            // Same optional where and order rules as QueryPage.
            if (strwhere != null && strwhere != "")
                strSql.Append(" where " + strwhere);
            if (order != null && order != "")
                strSql.Append(" ORDER BY " + order);
            strSql.Append(" limit " + mincount.ToString() + ", " + PageSize.ToString());
            return ZalbeNo.Common.MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable GetInspectList(string strWhere)
        {
            // strWhere is inserted after where 1=1, so it must be empty or begin with a connective
            // such as and. The 1=1 lets the query run when no extra filter is given.
            string strSql = "";
            // The third column picks one of two fixed labels depending on whether SN_ID equals 1,
            // and it has no alias. IFNULL turns missing EXTENDCODE6, EXTENDCODE2, EXTENDCODE4 and
            // LEAVE_NUM values into 0 while keeping their column names.
            strSql = string.Format(@"select CN_NAME,L_TIME,case when SN_ID=1 then '【查铺】' else '【查哨】' END,ADDR,IFNULL(EXTENDCODE6,0) EXTENDCODE6,
										IFNULL(EXTENDCODE2,0) EXTENDCODE2,IFNULL(EXTENDCODE4,0) EXTENDCODE4,IFNULL(LEAVE_NUM,0) LEAVE_NUM
										from FIRE_INSPECT a
										where 1=1 {0}", strWhere);
            return ZalbeNo.Common.MySqlHelper.QueryTable(strSql);
        }

        public DataTable GetInspectListNoNum(string strWhere)
        {
            string strSql = "";
            // Same filter rule as GetInspectList. The column named EXTENDCODE6 here is not the
            // stored EXTENDCODE6. It holds one of two fixed labels, chosen by whether L_TIME is
            // NULL.
            strSql = string.Format(@"select CN_NAME,L_TIME,case when SN_ID=1 then '【查铺】' else '【查哨】' END,ADDR,if(L_TIME is NULL,'未查','已查') EXTENDCODE6
										from FIRE_INSPECT a where 1=1 {0}", strWhere);
            return ZalbeNo.Common.MySqlHelper.QueryTable(strSql);
        }
        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
