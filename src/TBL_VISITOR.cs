/*
 * Reads and writes visitor records in the MySQL table TBL_VISITOR and turns its rows into
 * ZalbeNo.Model.TBL_VISITOR objects. Every method builds its SQL in a StringBuilder and hands it
 * to the project's MySqlHelper. Result rows go through DataRowToModel, and DataTableToList applies
 * it to whole tables. Record values and IDs are bound as parameters. Caller-supplied where and
 * order fragments are appended as given, while org IDs, names, dates and years go through
 * EscapeSql into quoted literals. Each paging method shares its FROM shape with a count method so
 * totals match the pages, and getSql and getEditStateSql return a statement and its parameters for
 * the caller to execute.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
using ZalbeNo.Model.OA;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL
{
    /// <summary>
    /// 数据访问类:TBL_VISITOR
    /// </summary>
    public class TBL_VISITOR : ITBL_VISITOR
    {
        /// <summary>
        /// The class keeps no fields, so every call builds its SQL and parameter array afresh and
        /// instances carry no state between calls.
        /// </summary>
        public TBL_VISITOR()
        { }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Counts rows whose ID matches and lets MySqlHelper.Exists turn that count into the
            // boolean it returns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from TBL_VISITOR");
            strSql.Append(" where ID=@ID ");
            // The ID travels as a named parameter, so its text is never spliced into the
            // statement.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

            // The answer depends entirely on the shared helper's reading of the count(1) result.
            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.TBL_VISITOR model)
        {
            // Inserts one row covering all 50 columns, from ID through FIRESHIFTMAN, taking every
            // value from the model.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TBL_VISITOR(");
            strSql.Append("ID,NAME,SEX,AGE,UNIT,NATION,ADDR,H_REG,ID_NUM,ID_PIC,V_PIC,ORG_ID,M_ID,M_ADDR,VED_MAN,VED_ID,REASON,GOODS,DRICAR,TRAVELNUM,ABOUTTIME,REGISTERTIME,INPIC,INTIME,OUTPIC,OUTTIME,ACTUALTIME,STATE,APPROVALTIME,QRINFO,INMACHINEID,INADDR,OUTMACHINEID,OUTADDR,EXTEND1,EXTEND2,EXTEND3,EXTEND4,INPIC_URL,VED_DEPT,VIS_START_DATA,VIS_START_TIME,PHONE,FEEDBACK,VIS_END_DATA,VIS_END_TIME,BIRTHDAY,SIGNOFFICE,LEGALDATE,FIRESHIFTMAN)");
            strSql.Append(" values (");
            strSql.Append("@ID,@NAME,@SEX,@AGE,@UNIT,@NATION,@ADDR,@H_REG,@ID_NUM,@ID_PIC,@V_PIC,@ORG_ID,@M_ID,@M_ADDR,@VED_MAN,@VED_ID,@REASON,@GOODS,@DRICAR,@TRAVELNUM,@ABOUTTIME,@REGISTERTIME,@INPIC,@INTIME,@OUTPIC,@OUTTIME,@ACTUALTIME,@STATE,@APPROVALTIME,@QRINFO,@INMACHINEID,@INADDR,@OUTMACHINEID,@OUTADDR,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@INPIC_URL,@VED_DEPT,@VIS_START_DATA,@VIS_START_TIME,@PHONE,@FEEDBACK,@VIS_END_DATA,@VIS_END_TIME,@BIRTHDAY,@SIGNOFFICE,@LEGALDATE,@FIRESHIFTMAN)");
            // Each placeholder in the values list has a parameter of the same name here, and
            // MySqlParameter binds by name. When adding a column, change the column list, the
            // values list and this array together.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@NAME", model.NAME),
					new MySqlParameter("@SEX", model.SEX),
					new MySqlParameter("@AGE", model.AGE),
					new MySqlParameter("@UNIT", model.UNIT),
					new MySqlParameter("@NATION", model.NATION),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@H_REG", model.H_REG),
					new MySqlParameter("@ID_NUM", model.ID_NUM),
					new MySqlParameter("@ID_PIC", model.ID_PIC),
					new MySqlParameter("@V_PIC", model.V_PIC),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@M_ID", model.M_ID),
					new MySqlParameter("@M_ADDR", model.M_ADDR),
					new MySqlParameter("@VED_MAN", model.VED_MAN),
					new MySqlParameter("@VED_ID", model.VED_ID),
					new MySqlParameter("@REASON", model.REASON),
					new MySqlParameter("@GOODS", model.GOODS),
					new MySqlParameter("@DRICAR", model.DRICAR),
					new MySqlParameter("@TRAVELNUM", model.TRAVELNUM),
					new MySqlParameter("@ABOUTTIME", model.ABOUTTIME),
					new MySqlParameter("@REGISTERTIME", model.REGISTERTIME),
					new MySqlParameter("@INPIC", model.INPIC),
					new MySqlParameter("@INTIME", model.INTIME),
					new MySqlParameter("@OUTPIC", model.OUTPIC),
					new MySqlParameter("@OUTTIME", model.OUTTIME),
					new MySqlParameter("@ACTUALTIME", model.ACTUALTIME),
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@APPROVALTIME", model.APPROVALTIME),
					new MySqlParameter("@QRINFO", model.QRINFO),
					new MySqlParameter("@INMACHINEID", model.INMACHINEID),
					new MySqlParameter("@INADDR", model.INADDR),
					new MySqlParameter("@OUTMACHINEID", model.OUTMACHINEID),
					new MySqlParameter("@OUTADDR", model.OUTADDR),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySqlParameter("@INPIC_URL", model.INPIC_URL),
                    new MySqlParameter("@VED_DEPT", model.VED_DEPT),
                    new MySqlParameter("@VIS_START_DATA", model.VIS_START_DATA),
                    new MySqlParameter("@VIS_START_TIME",model.VIS_START_TIME),
                    new MySqlParameter("@PHONE",model.PHONE),
                    new MySqlParameter("@FEEDBACK",model.FEEDBACK),
                    new MySqlParameter("@VIS_END_DATA",model.VIS_END_DATA),
                    new MySqlParameter("@VIS_END_TIME",model.VIS_END_TIME),
                    new MySqlParameter("@BIRTHDAY",model.BIRTHDAY),
                    new MySqlParameter("@SIGNOFFICE",model.SIGNOFFICE),
                    new MySqlParameter("@LEGALDATE",model.LEGALDATE),
                    new MySqlParameter("@FIRESHIFTMAN",model.FIRESHIFTMAN)
                                     };

            // The insert touches at most one row, so the result is true when the helper reports at
            // least one affected row and false otherwise.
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
        public bool Update(ZalbeNo.Model.TBL_VISITOR model)
        {
            // Overwrites all 49 non-key columns of the row with the given ID from the model, so
            // the model should hold the whole current record and not only the changed fields.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_VISITOR set ");
            strSql.Append("NAME=@NAME,");
            strSql.Append("SEX=@SEX,");
            strSql.Append("AGE=@AGE,");
            strSql.Append("UNIT=@UNIT,");
            strSql.Append("NATION=@NATION,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("H_REG=@H_REG,");
            strSql.Append("ID_NUM=@ID_NUM,");
            strSql.Append("ID_PIC=@ID_PIC,");
            strSql.Append("V_PIC=@V_PIC,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("M_ID=@M_ID,");
            strSql.Append("M_ADDR=@M_ADDR,");
            strSql.Append("VED_MAN=@VED_MAN,");
            strSql.Append("VED_ID=@VED_ID,");
            strSql.Append("REASON=@REASON,");
            strSql.Append("GOODS=@GOODS,");
            strSql.Append("DRICAR=@DRICAR,");
            strSql.Append("TRAVELNUM=@TRAVELNUM,");
            strSql.Append("ABOUTTIME=@ABOUTTIME,");
            strSql.Append("REGISTERTIME=@REGISTERTIME,");
            strSql.Append("INPIC=@INPIC,");
            strSql.Append("INTIME=@INTIME,");
            strSql.Append("OUTPIC=@OUTPIC,");
            strSql.Append("OUTTIME=@OUTTIME,");
            strSql.Append("ACTUALTIME=@ACTUALTIME,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("APPROVALTIME=@APPROVALTIME,");
            strSql.Append("QRINFO=@QRINFO,");
            strSql.Append("INMACHINEID=@INMACHINEID,");
            strSql.Append("INADDR=@INADDR,");
            strSql.Append("OUTMACHINEID=@OUTMACHINEID,");
            strSql.Append("OUTADDR=@OUTADDR,");
            strSql.Append("EXTEND1=@EXTEND1,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("EXTEND3=@EXTEND3,");
            strSql.Append("EXTEND4=@EXTEND4,");
            strSql.Append("INPIC_URL=@INPIC_URL,");
            strSql.Append("VED_DEPT=@VED_DEPT,");
            strSql.Append("VIS_START_DATA=@VIS_START_DATA,");
            strSql.Append("VIS_START_TIME=@VIS_START_TIME,");
            strSql.Append("PHONE=@PHONE,");
            strSql.Append("FEEDBACK=@FEEDBACK,");
            strSql.Append("VIS_END_DATA=@VIS_END_DATA,");
            strSql.Append("VIS_END_TIME=@VIS_END_TIME,");
            strSql.Append("BIRTHDAY=@BIRTHDAY,");
            strSql.Append("SIGNOFFICE=@SIGNOFFICE,");
            strSql.Append("LEGALDATE=@LEGALDATE,");
            strSql.Append("FIRESHIFTMAN=@FIRESHIFTMAN");
            // ID appears only in the where clause and not in the SET list, so this method never
            // changes a row's key.
            strSql.Append(" where ID=@ID ");
            // @ID comes last here although it is used last in the SQL text, which works because
            // parameters are matched by name and not by position.
            MySqlParameter[] parameters = {
					new MySqlParameter("@NAME", model.NAME),
					new MySqlParameter("@SEX", model.SEX),
					new MySqlParameter("@AGE", model.AGE),
					new MySqlParameter("@UNIT", model.UNIT),
					new MySqlParameter("@NATION", model.NATION),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@H_REG", model.H_REG),
					new MySqlParameter("@ID_NUM", model.ID_NUM),
					new MySqlParameter("@ID_PIC", model.ID_PIC),
					new MySqlParameter("@V_PIC", model.V_PIC),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@M_ID", model.M_ID),
					new MySqlParameter("@M_ADDR", model.M_ADDR),
					new MySqlParameter("@VED_MAN", model.VED_MAN),
					new MySqlParameter("@VED_ID", model.VED_ID),
					new MySqlParameter("@REASON", model.REASON),
					new MySqlParameter("@GOODS", model.GOODS),
					new MySqlParameter("@DRICAR", model.DRICAR),
					new MySqlParameter("@TRAVELNUM", model.TRAVELNUM),
					new MySqlParameter("@ABOUTTIME", model.ABOUTTIME),
					new MySqlParameter("@REGISTERTIME", model.REGISTERTIME),
					new MySqlParameter("@INPIC", model.INPIC),
					new MySqlParameter("@INTIME", model.INTIME),
					new MySqlParameter("@OUTPIC", model.OUTPIC),
					new MySqlParameter("@OUTTIME", model.OUTTIME),
					new MySqlParameter("@ACTUALTIME", model.ACTUALTIME),
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@APPROVALTIME", model.APPROVALTIME),
					new MySqlParameter("@QRINFO", model.QRINFO),
					new MySqlParameter("@INMACHINEID", model.INMACHINEID),
					new MySqlParameter("@INADDR", model.INADDR),
					new MySqlParameter("@OUTMACHINEID", model.OUTMACHINEID),
					new MySqlParameter("@OUTADDR", model.OUTADDR),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySqlParameter("@INPIC_URL", model.INPIC_URL),
					new MySqlParameter("@VED_DEPT", model.VED_DEPT),
					new MySqlParameter("@VIS_START_DATA", model.VIS_START_DATA),
					new MySqlParameter("@VIS_START_TIME", model.VIS_START_TIME),
					new MySqlParameter("@PHONE", model.PHONE),
					new MySqlParameter("@FEEDBACK", model.FEEDBACK),
					new MySqlParameter("@VIS_END_DATA", model.VIS_END_DATA),
					new MySqlParameter("@VIS_END_TIME", model.VIS_END_TIME),
					new MySqlParameter("@BIRTHDAY", model.BIRTHDAY),
					new MySqlParameter("@SIGNOFFICE", model.SIGNOFFICE),
					new MySqlParameter("@LEGALDATE", model.LEGALDATE),
					new MySqlParameter("@FIRESHIFTMAN", model.FIRESHIFTMAN),
					new MySqlParameter("@ID", model.ID)};

            // Returns false when no row carries the model's ID, since nothing is then updated.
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

            // Removes the single row with the given ID and returns false if there was none.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TBL_VISITOR ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

            // The ID is bound as a parameter, as in Exists.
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
            // Deletes every row whose ID appears in IDlist and returns true if at least one row
            // was removed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TBL_VISITOR ");
            MySqlParameter[] parameters;
            // BuildInClause turns IDlist into the text placed between the parentheses and fills
            // the out array with the matching parameters, which ExecuteSql then receives.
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
        public ZalbeNo.Model.TBL_VISITOR GetModel(string ID)
        {

            // Loads one visitor by ID together with two looked-up names, and returns null when the
            // ID is not found.
            StringBuilder strSql = new StringBuilder();
            // Besides all TBL_VISITOR columns, ORG_NAME is the FIRE_ORG name for the row's ORG_ID,
            // and DEP_NAME is the FIRE_ORG name of the DEPT_ID of the tbl_sys_emp row whose
            // USERS_UID equals VED_ID. DataRowToModel reads both.
            strSql.Append("select t.*,(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME,(SELECT o.ORG_NAME from fire_org o WHERE o.ORG_ID in ( SELECT DEPT_ID from tbl_sys_emp e WHERE e.USERS_UID = t.VED_ID) ) DEP_NAME from TBL_VISITOR t ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};
            ZalbeNo.Model.TBL_VISITOR model = new ZalbeNo.Model.TBL_VISITOR();
            // Only the first row of the first table is mapped, which fits a lookup by ID.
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
        /// 得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.TBL_VISITOR DataRowToModel(DataRow row)
        {
            // Copies one result row into a new model, column by column, turning database NULLs
            // into empty strings or leaving the property unset.
            ZalbeNo.Model.TBL_VISITOR model = new ZalbeNo.Model.TBL_VISITOR();
            // A null row gives back a model with every property left at its default.
            if (row != null)
            {
                // The DataRow indexer returns DBNull.Value and not null for a NULL column, and
                // DBNull.ToString() is "". So this check passes for NULLs, and NULL text columns
                // come back as empty strings. It throws if the result has no ID column.
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["NAME"] != null)
                {
                    model.NAME = row["NAME"].ToString();
                }
                if (row["SEX"] != null)
                {
                    model.SEX = row["SEX"].ToString();
                }
                // Numeric and date columns also test for "" because parsing the empty text of a
                // NULL would fail. With this check a NULL AGE leaves AGE at the model's default,
                // while a value such as 35 is read back through its string form.
                if (row["AGE"] != null && row["AGE"].ToString() != "")
                {
                    model.AGE = decimal.Parse(row["AGE"].ToString());
                }
                if (row["UNIT"] != null)
                {
                    model.UNIT = row["UNIT"].ToString();
                }
                if (row["NATION"] != null)
                {
                    model.NATION = row["NATION"].ToString();
                }
                if (row["ADDR"] != null)
                {
                    model.ADDR = row["ADDR"].ToString();
                }
                if (row["H_REG"] != null)
                {
                    model.H_REG = row["H_REG"].ToString();
                }
                if (row["ID_NUM"] != null)
                {
                    model.ID_NUM = row["ID_NUM"].ToString();
                }
                // Image columns are cast straight to byte[]. A non-null binary value's ToString()
                // is the type name and never "", so only NULLs are skipped here.
                if (row["ID_PIC"] != null && row["ID_PIC"].ToString() != "")
                {
                    model.ID_PIC = (byte[])row["ID_PIC"];
                }
                if (row["V_PIC"] != null && row["V_PIC"].ToString() != "")
                {
                    model.V_PIC = (byte[])row["V_PIC"];
                }
                // Null-conditional and null-coalescing give "" for a missing value. A NULL
                // DEP_NAME already yields "" through DBNull.ToString().
                model.DEP_NAME = row["DEP_NAME"]?.ToString() ?? "";
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["M_ID"] != null)
                {
                    model.M_ID = row["M_ID"].ToString();
                }
                if (row["M_ADDR"] != null)
                {
                    model.M_ADDR = row["M_ADDR"].ToString();
                }
                if (row["VED_MAN"] != null)
                {
                    model.VED_MAN = row["VED_MAN"].ToString();
                }
                if (row["VED_ID"] != null)
                {
                    model.VED_ID = row["VED_ID"].ToString();
                }
                if (row["REASON"] != null)
                {
                    model.REASON = row["REASON"].ToString();
                }
                if (row["GOODS"] != null)
                {
                    model.GOODS = row["GOODS"].ToString();
                }
                if (row["DRICAR"] != null)
                {
                    model.DRICAR = row["DRICAR"].ToString();
                }
                if (row["TRAVELNUM"] != null && row["TRAVELNUM"].ToString() != "")
                {
                    model.TRAVELNUM = decimal.Parse(row["TRAVELNUM"].ToString());
                }
                if (row["ABOUTTIME"] != null && row["ABOUTTIME"].ToString() != "")
                {
                    model.ABOUTTIME = decimal.Parse(row["ABOUTTIME"].ToString());
                }
                if (row["REGISTERTIME"] != null && row["REGISTERTIME"].ToString() != "")
                {
                    // DateTime.Parse reads the value's ToString() text, so the conversion depends
                    // on the current culture's date format both when printing and when parsing.
                    model.REGISTERTIME = DateTime.Parse(row["REGISTERTIME"].ToString());
                }
                if (row["INPIC"] != null && row["INPIC"].ToString() != "")
                {
                    model.INPIC = (byte[])row["INPIC"];
                }
                if (row["INTIME"] != null && row["INTIME"].ToString() != "")
                {
                    model.INTIME = DateTime.Parse(row["INTIME"].ToString());
                }
                if (row["OUTPIC"] != null && row["OUTPIC"].ToString() != "")
                {
                    model.OUTPIC = (byte[])row["OUTPIC"];
                }
                if (row["OUTTIME"] != null && row["OUTTIME"].ToString() != "")
                {
                    model.OUTTIME = DateTime.Parse(row["OUTTIME"].ToString());
                }
                if (row["ACTUALTIME"] != null)
                {
                    model.ACTUALTIME = row["ACTUALTIME"].ToString();
                }
                if (row["STATE"] != null)
                {
                    model.STATE = row["STATE"].ToString();
                }
                if (row["APPROVALTIME"] != null && row["APPROVALTIME"].ToString() != "")
                {
                    model.APPROVALTIME = DateTime.Parse(row["APPROVALTIME"].ToString());
                }
                if (row["QRINFO"] != null)
                {
                    model.QRINFO = row["QRINFO"].ToString();
                }
                if (row["INMACHINEID"] != null)
                {
                    model.INMACHINEID = row["INMACHINEID"].ToString();
                }
                if (row["INADDR"] != null)
                {
                    model.INADDR = row["INADDR"].ToString();
                }
                if (row["OUTMACHINEID"] != null)
                {
                    model.OUTMACHINEID = row["OUTMACHINEID"].ToString();
                }
                if (row["OUTADDR"] != null)
                {
                    model.OUTADDR = row["OUTADDR"].ToString();
                }
                // ORG_NAME is not a TBL_VISITOR column, so only queries that compute it in their
                // select list, such as GetModel and QueryPage, can be passed to this method.
                if (row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
                if (row["INPIC_URL"] != null)
                {
                    model.INPIC_URL = row["INPIC_URL"].ToString();
                }
                if (row["EXTEND1"] != null)
                {
                    model.EXTEND1 = row["EXTEND1"].ToString();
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
                if (row["VED_DEPT"] != null)
                {
                    model.VED_DEPT = row["VED_DEPT"].ToString();
                }
                if (row["VIS_START_DATA"] != null && row["VIS_START_DATA"].ToString() != "")
                {
                    model.VIS_START_DATA = DateTime.Parse(row["VIS_START_DATA"].ToString());
                }
                if (row["VIS_START_TIME"] != null)
                {
                    model.VIS_START_TIME = row["VIS_START_TIME"].ToString();
                }
                if (row["PHONE"] != null)
                {
                    model.PHONE = row["PHONE"].ToString();
                }
                if (row["FEEDBACK"] != null)
                {
                    model.FEEDBACK = row["FEEDBACK"].ToString();
                }
                if (row["VIS_END_DATA"] != null && row["VIS_END_DATA"].ToString() != "")
                {
                    model.VIS_END_DATA = DateTime.Parse(row["VIS_END_DATA"].ToString());
                }
                if (row["VIS_END_TIME"] != null)
                {
                    model.VIS_END_TIME = row["VIS_END_TIME"].ToString();
                }
                if (row["BIRTHDAY"] != null)
                {
                    model.BIRTHDAY = row["BIRTHDAY"].ToString();
                }
                if (row["SIGNOFFICE"] != null)
                {
                    model.SIGNOFFICE = row["SIGNOFFICE"].ToString();
                }
                if (row["LEGALDATE"] != null)
                {
                    model.LEGALDATE = row["LEGALDATE"].ToString();
                }
                // FIRESHIFTMAN is the only column checked with Columns.Contains first, so a result
                // without it still maps. Every other column read above must be present in the
                // row's table or the indexer throws.
                if (row.Table.Columns.Contains("FIRESHIFTMAN"))
                {
                    if (row["FIRESHIFTMAN"] != null)
                    {
                        model.FIRESHIFTMAN = row["FIRESHIFTMAN"].ToString();
                    }
                }
            }
            // The model is returned even when the row was null, so callers never get null from
            // this method.
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns the first 39 table columns as a DataSet, optionally filtered by a
            // caller-written condition that is appended after "where" exactly as given.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,NAME,SEX,AGE,UNIT,NATION,ADDR,H_REG,ID_NUM,ID_PIC,V_PIC,ORG_ID,M_ID,M_ADDR,VED_MAN,VED_ID,REASON,GOODS,DRICAR,TRAVELNUM,ABOUTTIME,REGISTERTIME,INPIC,INTIME,OUTPIC,OUTTIME,ACTUALTIME,STATE,APPROVALTIME,QRINFO,INMACHINEID,INADDR,OUTMACHINEID,OUTADDR,EXTEND1,EXTEND2,EXTEND3,EXTEND4,INPIC_URL ");
            strSql.Append(" FROM TBL_VISITOR ");
            // Trim is called on strWhere, so it must not be null. An empty or all-space string
            // means no filter.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere,string orgID)
        {
            // Counts visitors for the same FROM shape that QueryPage(…, orgID) uses, so the total
            // matches what that method pages through.
            StringBuilder strSql = new StringBuilder();
            // The derived table s has one row holding get_Org_child_list's result as cids. Cross
            // joining it keeps the count equal to the number of matching visitor rows, while
            // making s.cids available to the strWhere condition.
            strSql.Append("select count(1) FROM TBL_VISITOR t,(select get_Org_child_list('"+ EscapeSql(orgID) + "') cids ) s  ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Treats a null scalar as zero, and otherwise converts the returned count with
            // Convert.ToInt32.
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
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // The total counterpart to QueryPage without an org ID. The alias t lets strWhere use
            // the same t.-qualified column names as the paging query.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TBL_VISITOR t  ");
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
        /// 获取DataTable集合
        /// </summary>
        private List<ZalbeNo.Model.TBL_VISITOR> DataTableToList(DataTable dt)
        {

            // Maps each row through DataRowToModel in table order, and returns an empty list,
            // never null, for an empty table.
            List<ZalbeNo.Model.TBL_VISITOR> records = new List<ZalbeNo.Model.TBL_VISITOR>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow r in dt.Rows)
                {
                    records.Add(DataRowToModel(r));
                }
            }
            return records;
        }

        /// <summary>
        /// 分页获取固定条件下的访客记录数据
        /// </summary>
        public List<ZalbeNo.Model.TBL_VISITOR> QueryList(int PageIndex, int PageSize, string strwhere, string order,string orgID)
        {
            // Pages with the org-subtree join and converts the page to models, so the columns
            // QueryPage adds, ORG_NAME and DEP_NAME, reach the model.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order,orgID));
        }


        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order,string orgID)
        {
            // PageIndex is 1-based. For example, PageIndex 3 with PageSize 20 gives beginIndex 40,
            // and the query ends in "limit 40, 20", returning rows 41 to 60 of the ordered result.
            int beginIndex = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("SELECT t.* ");
            
            // Adds ORG_NAME and DEP_NAME the same way GetModel does, because DataRowToModel reads
            // both columns.
            strSql.Append(",(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME ");
            strSql.Append(" ,(SELECT o.ORG_NAME  from fire_org o  WHERE o.ORG_ID  in ( SELECT  DEPT_ID from tbl_sys_emp e WHERE e.USERS_UID = t.VED_ID) ) DEP_NAME ");
            // The one-row s joined here exposes cids to strwhere, matching the FROM shape of
            // GetRecordCount(strWhere, orgID).
            strSql.Append("FROM TBL_VISITOR t,(select get_Org_child_list('"+ EscapeSql(orgID) + "') cids ) s ");
            // Null or empty strwhere and order are skipped. Otherwise each is appended verbatim
            // after "where" or "ORDER BY".
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            // Without an ORDER BY, the rows that fall on each page are not fixed by the SQL.
            strSql.Append(" limit " + beginIndex.ToString() + ", " + PageSize.ToString());

            return MySqlHelper.QueryTable(strSql.ToString());
        }


        /// <summary>
        /// 分页获取固定条件下的访客记录数据
        /// </summary>
        public List<ZalbeNo.Model.TBL_VISITOR> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Same as the org version, but pages over all visitors with no org join.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }


        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Offset rule as in the other QueryPage: (PageIndex - 1) * PageSize rows are skipped.
            int beginIndex = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("SELECT t.* ");

            strSql.Append(",(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME ");
            strSql.Append(" ,(SELECT o.ORG_NAME  from fire_org o  WHERE o.ORG_ID  in ( SELECT  DEPT_ID from tbl_sys_emp e WHERE e.USERS_UID = t.VED_ID) ) DEP_NAME ");
            // Without s, the strwhere condition here cannot refer to cids. It pairs with the
            // single-argument GetRecordCount.
            strSql.Append("FROM TBL_VISITOR t ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + beginIndex.ToString() + ", " + PageSize.ToString());

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 添加业务方法
        /// </summary>
        /// <param name="model"></param>
        /// <returns>执行SQL语句和参数对象</returns>
        public ZalbeNo.Model.OA.CommonSql getSql(ZalbeNo.Model.TBL_VISITOR model)
        {
            // Builds, without running, an insert of the first 39 columns, ID through INPIC_URL.
            // The eleven later columns that Add writes, VED_DEPT to FIRESHIFTMAN, are not in this
            // statement, so the table supplies their values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TBL_VISITOR(");
            strSql.Append("ID,NAME,SEX,AGE,UNIT,NATION,ADDR,H_REG,ID_NUM,ID_PIC,V_PIC,ORG_ID,M_ID,M_ADDR,VED_MAN,VED_ID,REASON,GOODS,DRICAR,TRAVELNUM,ABOUTTIME,REGISTERTIME,INPIC,INTIME,OUTPIC,OUTTIME,ACTUALTIME,STATE,APPROVALTIME,QRINFO,INMACHINEID,INADDR,OUTMACHINEID,OUTADDR,EXTEND1,EXTEND2,EXTEND3,EXTEND4,INPIC_URL)");
            strSql.Append(" values (");
            strSql.Append("@ID,@NAME,@SEX,@AGE,@UNIT,@NATION,@ADDR,@H_REG,@ID_NUM,@ID_PIC,@V_PIC,@ORG_ID,@M_ID,@M_ADDR,@VED_MAN,@VED_ID,@REASON,@GOODS,@DRICAR,@TRAVELNUM,@ABOUTTIME,@REGISTERTIME,@INPIC,@INTIME,@OUTPIC,@OUTTIME,@ACTUALTIME,@STATE,@APPROVALTIME,@QRINFO,@INMACHINEID,@INADDR,@OUTMACHINEID,@OUTADDR,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@INPIC_URL)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@NAME", model.NAME),
					new MySqlParameter("@SEX", model.SEX),
					new MySqlParameter("@AGE", model.AGE),
					new MySqlParameter("@UNIT", model.UNIT),
					new MySqlParameter("@NATION", model.NATION),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@H_REG", model.H_REG),
					new MySqlParameter("@ID_NUM", model.ID_NUM),
					new MySqlParameter("@ID_PIC", model.ID_PIC),
					new MySqlParameter("@V_PIC", model.V_PIC),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@M_ID", model.M_ID),
					new MySqlParameter("@M_ADDR", model.M_ADDR),
					new MySqlParameter("@VED_MAN", model.VED_MAN),
					new MySqlParameter("@VED_ID", model.VED_ID),
					new MySqlParameter("@REASON", model.REASON),
					new MySqlParameter("@GOODS", model.GOODS),
					new MySqlParameter("@DRICAR", model.DRICAR),
					new MySqlParameter("@TRAVELNUM", model.TRAVELNUM),
					new MySqlParameter("@ABOUTTIME", model.ABOUTTIME),
					new MySqlParameter("@REGISTERTIME", model.REGISTERTIME),
					new MySqlParameter("@INPIC", model.INPIC),
					new MySqlParameter("@INTIME", model.INTIME),
					new MySqlParameter("@OUTPIC", model.OUTPIC),
					new MySqlParameter("@OUTTIME", model.OUTTIME),
					new MySqlParameter("@ACTUALTIME", model.ACTUALTIME),
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@APPROVALTIME", model.APPROVALTIME),
					new MySqlParameter("@QRINFO", model.QRINFO),
					new MySqlParameter("@INMACHINEID", model.INMACHINEID),
					new MySqlParameter("@INADDR", model.INADDR),
					new MySqlParameter("@OUTMACHINEID", model.OUTMACHINEID),
					new MySqlParameter("@OUTADDR", model.OUTADDR),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySqlParameter("@INPIC_URL",model.INPIC_URL)
                                       };
            // Packs the SQL text and its parameters into a CommonSql, leaving execution and its
            // outcome to the caller.
            ZalbeNo.Model.OA.CommonSql cs = new Model.OA.CommonSql();
            cs.sql = strSql.ToString();
            cs.param = parameters;
            return cs;
        }

        /// <summary>
        /// 编辑状态业务方法
        /// </summary>
        /// <param name="model"></param>
        /// <returns>执行SQL语句和参数对象</returns>
        public ZalbeNo.Model.OA.CommonSql getEditStateSql(ZalbeNo.Model.TBL_VISITOR model)
        {
            // Builds, without running, an update that changes only STATE for the model's ID. Every
            // other column is left untouched, unlike Update.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_VISITOR set ");
            strSql.Append("STATE=@STATE");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@ID", model.ID)
                                          };
            ZalbeNo.Model.OA.CommonSql cs = new Model.OA.CommonSql();
            cs.sql = strSql.ToString();
            cs.param = parameters;
            return cs;
        }

        /// <summary>
        ///  业务方法 查询近n天的访客量
        /// </summary>
        /// <param name="daynum"></param>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public DataTable TotalDaysAlarm(int daynum, string strwhere)
        {
            // Counts visits per day for the last daynum days before today, returning a RIQI label
            // in month-day form and a count SL for each day, including days with no visits.
            string dates = "";
            //生成n天数据的时间序列

            for (int i = daynum; i > 0; i--)
            {
                if (i < daynum)
                {
                    dates += " union ";
                }
                // For daynum 3 the loop emits three selects, for now minus 3, 2 and 1 days, joined
                // by " union ". Today is not included, and daynum must be at least 1 for t1 to
                // have any rows.
                dates += "select '" + DateTime.Now.AddDays(-i).ToString("yyyy-MM-dd HH:mm:ss") + "' D";
            }


            var strSql = new StringBuilder();
            // The generated timestamps become the one-column CTE t1 with column D, one row per
            // day.
            strSql.Append(" with t1 as (" + dates + ")");
            // count(t2.INTIME) ignores the NULLs the left join produces, so a day without visits
            // shows SL 0 instead of disappearing.
            strSql.Append(" select date_format(t1.d,'%m-%d') as RIQI, count(t2.INTIME)  as SL");
            strSql.Append(" from t1 left join (select INTIME from TBL_VISITOR ");

            if (strwhere != null && strwhere.Trim() != "")
            {
                strSql.Append("  where " + strwhere);
            }

            // Both sides are cut to year-month-day, so the current time-of-day carried by each
            // generated timestamp does not affect the match.
            strSql.Append("  ) t2 on  date_format(t1.d,'%Y-%m-%d') = date_format(t2.INTIME,'%Y-%m-%d')");
            // Grouping and sorting use the full timestamp string, whose 'yyyy-MM-dd HH:mm:ss' form
            // sorts in date order.
            strSql.Append(" group by t1.d order by t1.d  ");


            return MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable expList(int pageIndex, int PageSize, string whereStr, string orderStr, string orgID)
        {
            // Returns one page of export-ready rows over the org-subtree join, with readable state
            // text and formatted dates. Paging works as in QueryPage.
            int beginIndex = (pageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();

            // The outer select fixes the export's column order and recomputes ORG_NAME from the
            // inner row's org_id.
            strSql.Append("SELECT NAME,SEX,AGE,UNIT,NATION,ADDR,H_REG,ID_NUM,(SELECT o.org_name FROM fire_org o WHERE o.org_id = tb.org_id) ORG_NAME,");
            strSql.Append(" M_ADDR,	VED_MAN,REASON,GOODS,DRICAR,TRAVELNUM,ABOUTTIME,date_format(REGISTERTIME,'%Y-%m-%d %H:%i:%S') REGISTERTIME,date_format(INTIME,'%Y-%m-%d %H:%i:%S') INTIME,ACTUALTIME,");
            // STATE codes '0' to '4' become their text labels, and any other value, NULL included,
            // becomes an empty string.
            strSql.Append(" CASE state WHEN '0' THEN '审批中' WHEN '1' THEN '审批通过' WHEN '2' THEN '审批不通过' WHEN '3' THEN");
            strSql.Append(" '已进入' WHEN '4' THEN '已离开' ELSE '' END STATE,date_format(APPROVALTIME,'%Y-%m-%d %H:%i:%S') APPROVALTIME, INADDR, OUTADDR, EXTEND2, VISIN_NAME,");
            strSql.Append(" VED_DEPT, VIS_START_TIME, PHONE, FEEDBACK, VIS_END_TIME, BIRTHDAY, SIGNOFFICE, LEGALDATE FROM (  ");

            strSql.Append("SELECT t.*, ");
            strSql.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME ");
            // The inner query repeats QueryPage's FROM, so whereStr and orderStr can be written as
            // they are for QueryList with an org ID.
            strSql.Append("FROM TBL_VISITOR t,(select get_Org_child_list('" + EscapeSql(orgID) + "') cids ) s ");
            if (whereStr != null && whereStr != "")
            {
                strSql.Append(" where " + whereStr);
            }
            if (orderStr != null && orderStr != "")
            {
                strSql.Append(" ORDER BY " + orderStr);
            }
            // The limit applies to the outer select over tb, taking rows after the inner ORDER BY
            // has been applied.
            strSql.Append(" ) tb limit " + beginIndex.ToString() + ", " + PageSize.ToString());

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable VisitorReportDetail(string year, string beginDate, string endDate)
        {
            // Lists all visitors with ORG_NAME by entry time, optionally limited to a year and an
            // inclusive date range on INTIME.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.*, (SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME FROM TBL_VISITOR t where 1=1 ");
            // Each filter is added only when its argument is non-empty. The year is compared as
            // four-digit text and the dates as 'yyyy-MM-dd' text, so arguments must use those
            // forms.
            if (year != null && year != "")
                strSql.Append(" and date_format(t.INTIME, '%Y') = @year ");
            if (beginDate != null && beginDate != "")
                strSql.Append(" and date_format(t.INTIME, '%Y-%m-%d') >= @beginDate ");
            if (endDate != null && endDate != "")
                strSql.Append(" and date_format(t.INTIME, '%Y-%m-%d') <= @endDate ");
            strSql.Append(" order by t.INTIME");
            // All three parameters are always supplied, even when their placeholder was not added
            // to the SQL.
            MySqlParameter[] parameters = {
					new MySqlParameter("@year", year),
					new MySqlParameter("@beginDate", beginDate),
					new MySqlParameter("@endDate", endDate)			};
            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 访客情况统计
        /// </summary> 
        /// <param name="orgId">单位ID</param>
        /// <param name="year">年份</param>
        /// <param name="isContainBelow">是否包含下属单位</param>
        /// <returns></returns>
        public DataTable VisitorReportBar(string orgId, string year, string isContainBelow)
        {
            // Returns one row per month of the given year with the number of visitors to an org,
            // or to the org and its subtree when isContainBelow is "1".
            StringBuilder strSql = new StringBuilder();
            // The month list comes from tb_util rows with cType 'month'. The later join needs each
            // cName to equal date_format's two-digit month, such as '03'.
            strSql.Append(" with t1 as(	SELECT * from  tb_util where cType='month' ORDER BY cName), ");
            strSql.Append(" t2 as(SELECT date_format(INTIME, '%m') m,count(1) c from tbl_visitor ");
            // Only the exact string "1" turns on the subtree mode. Any other value, null included,
            // counts only visits whose org_id equals orgId.
            if (isContainBelow == "1")//是否查询下属单位
                strSql.Append(string.Format(" ,(select get_Org_child_list('{0}') cids ) s ", EscapeSql(orgId)));
            strSql.Append(string.Format(" where date_format(INTIME, '%Y') = '{0}' ", EscapeSql(year)));
            // find_in_set tests org_id against cids, so this branch relies on get_Org_child_list
            // returning a comma-separated list.
            if (isContainBelow == "1")
                strSql.Append(" and find_in_set(org_id,cids) ");
            else
                strSql.Append(string.Format(" and org_id = '{0}' ", EscapeSql(orgId)));
            strSql.Append(" GROUP BY date_format(INTIME, '%m') order by m ) ");
            // The left join from t1 keeps months without visits, and IFNULL turns their missing
            // count into 0. The output columns are MONTH, taken from cShow, and COUNTS.
            strSql.Append(" SELECT cShow MONTH,IFNULL(c,0) COUNTS from t1 left join t2 on t1.cName=t2.m ");

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 根据条件查询记录列表
        /// </summary>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public DataTable QueryList(string strwhere)
        {
            // strwhere is appended directly after "where 1=1" with no keyword between, so it has
            // to begin with a connective such as " and ", or be empty for all rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append($"SELECT t.*, (SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME FROM TBL_VISITOR t where 1=1 {strwhere}");

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 访客查询列表 按日期、姓名、单位汇总访客记录和登记记录
        /// </summary>
        public DataTable QueryVisitorList(int PageIndex, int PageSize, string strwhere, string regstrwhere)
        {
            // Pages through visit days that merge TBL_VISITOR and TBL_VISITOR_REG, with one row
            // per distinct day, name and org_id, newest day first.
            int beginIndex = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("SELECT t.* from( ");
            // "where" is always written, so strwhere and regstrwhere must both be non-empty
            // conditions, each using its own table's columns.
            strSql.Append(" select * from( select date_format(intime, '%Y-%m-%d') as recordtime, name, org_id  from TBL_VISITOR  where " + strwhere);
            strSql.Append(" union all");
            // substr keeps the first 10 characters of REGISTERTIME, which matches the 'yyyy-MM-dd'
            // text of the other branch only when REGISTERTIME starts with a date in that form.
            strSql.Append(" select substr(REGISTERTIME, 1, 10) as recordtime, name, org_id  from TBL_VISITOR_REG  where " + regstrwhere);
            // union all keeps duplicates, and the group by then folds a visit and a registration
            // for the same person, org and day into one row.
            strSql.Append(" )a group by recordtime, name, org_id  order by recordtime desc");
            strSql.Append(" )t ");
            strSql.Append(" limit " + beginIndex.ToString() + ", " + PageSize.ToString());

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 获取访客信息总数量
        /// </summary> 
        /// <returns></returns>
        public int GetQueryVisitorListCount(string strwhere, string regstrwhere)
        {
            // Counts the same grouped rows that QueryVisitorList pages through, so the same two
            // conditions give the matching total.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select count(1) from (");
            strSql.Append(" select * from(");
            strSql.Append(" select date_format(intime, '%Y-%m-%d') as recordtime, name, org_id  from TBL_VISITOR  where " + strwhere);
            strSql.Append(" union all");
            strSql.Append(" select substr(REGISTERTIME, 1, 10) as recordtime, name, org_id  from TBL_VISITOR_REG  where " + regstrwhere);
            strSql.Append(" )a group by recordtime, name, org_id)b");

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
        /// 访客明细列表 某单位某访客某日的访客记录和登记记录
        /// </summary>
        public DataTable QueryVisitorInfoList(string OrgId, string name, string visitorTime)
        {
            // Lists every visit and registration row for one org, one name and one day, oldest
            // first, with the type column telling the two sources apart.
            StringBuilder strSql = new StringBuilder();

            strSql.Append(" select * from ( ");
            // Type '0' marks TBL_VISITOR rows. The aliases here name the combined columns, and
            // empty literals fill the fields that only registrations have.
            strSql.Append(" select '0' as type,ID , name, sex, extend2 as idnumber, birthday, addr,signoffice, legaldate, org_id, nation, ved_man, ved_id,reason, extend3 as devicenumber,  visin_id,visin_name,abouttime,date_format(intime, '%Y-%m-%d %H:%i:%s') as recordtime,fireshiftman, inpic_url as imagepath,unit as company, ved_dept, phone,date_format(outtime, '%Y-%m-%d %H:%i:%s') as leavetime,  state,date_format(approvaltime, '%Y-%m-%d %H:%i:%s') as approvaltime, m_id, m_addr, goods, travelnum, dricar as carid,  '' as hostdeptid,  '' as devicename,  feedback,  '' as remark from TBL_VISITOR");
            strSql.Append(" union all");
            // Type '1' marks TBL_VISITOR_REG rows. Union all pairs columns by position, so this
            // list must keep the same count and order as the select above, whatever each column is
            // called.
            strSql.Append(" select '1' as type,id,name,sex,idnumber,birthday,address as addr,signoffice,legaldate,org_id,nation,ved_man, ved_id,reason,devicenumber,visin_id,visin_name, abouttime,registertime as recordtime,fireshiftman,imagepath, company,hostdept as ved_dept, phone,leavetime, state, approvaltime, '' as m_id, CONCAT(ifnull(name,'访客'),'来访',ifnull(VED_MAN,''),'登记') as m_addr, belongings as goods, peoplenum as travelnum, carid, hostdeptid,devicename,feedbackinfo, remark from TBL_VISITOR_REG");

            // The filter applies to the combined set. visitorTime must be 'yyyy-MM-dd' to equal
            // the first 10 characters of recordtime, and the three values go into quoted literals
            // through EscapeSql.
            strSql.Append(" ) t where org_id = '" + EscapeSql(OrgId) + "' and name = '" + EscapeSql(name) + "' and substr(recordtime, 1, 10) = '" + EscapeSql(visitorTime) + "' order by date_format(recordtime, '%Y-%m-%d %H:%i:%s')");

            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 转义拼接到SQL字符串常量中的值
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Calls Connector/NET's MySqlHelper.EscapeString by its full name because the short
            // name MySqlHelper refers to ZalbeNo.Common here. A null value stays null, and
            // concatenating null adds nothing, which leaves empty quotes in the SQL.
            return value == null ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }
        #endregion  BasicMethod
    }
}
