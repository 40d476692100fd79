/*
 * Stores and reads leave-tolerance applications in the MySQL table OA_TOLERANCE through the shared
 * MySqlHelper, passing IDs and field values as named parameters. Single-record writes report
 * success as true when at least one row was affected. List, count and paging methods add
 * caller-written where and order text to fixed selects. DataRowToModel turns each result row into
 * an OA_TOLERANCE model by column name and also fills DIC_TEXT and ORG_NAME when a query supplies
 * them. getTolerance puts together the detail of one application: its row with the accompanying
 * and reimbursing people resolved to employee names, plus its workflow tasks.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Common;
using ZalbeNo.Model.OA;

namespace ZalbeNo.OracleDAL.OA
{
    /// <summary>
    /// 容差申请
    /// </summary>
    public class OA_TOLERANCE : IOA_TOLERANCE
    {
        #region  BasicMethod

        #region  验证是否存在
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Builds a count query for one ID with the ID bound as a VarChar(36) parameter, and
            // hands it to MySqlHelper.Exists to get the yes/no answer.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_TOLERANCE");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;
            return ZalbeNo.Common.MySqlHelper.Exists(strSql.ToString(), parameters);
        }
        #endregion

        #region  增加一条数据
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.OA.OA_TOLERANCE model)
        {
            // Inserts one row with all twenty columns. The column list and the placeholder list
            // must line up by position, and the values below are assigned by array index, so every
            // list has to change together.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_TOLERANCE(");
            strSql.Append("ID,PPL_ID,PPL_NAME,L_TYPE,S_TIME,E_TIME,L_OUT,ACC_PPL,REP_PPL,L_REASON,PHOTO,STATE,L_NUM,TITLE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,CAR_NUM,IS_RETURN)");
            strSql.Append(" values (");
            strSql.Append("@ID,@PPL_ID,@PPL_NAME,@L_TYPE,@S_TIME,@E_TIME,@L_OUT,@ACC_PPL,@REP_PPL,@L_REASON,@PHOTO,@STATE,@L_NUM,@TITLE,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@CAR_NUM,@IS_RETURN)");
            // Each parameter fixes a VarChar type and a maximum size; IS_RETURN is the only one
            // declared without a size.
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@PPL_ID", MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@PPL_NAME", MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@L_TYPE", MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@S_TIME", MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@E_TIME", MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@L_OUT", MySqlDbType.VarChar,200),
					new MySql.Data.MySqlClient.MySqlParameter("@ACC_PPL", MySqlDbType.VarChar,4000),
					new MySql.Data.MySqlClient.MySqlParameter("@REP_PPL", MySqlDbType.VarChar,4000),
					new MySql.Data.MySqlClient.MySqlParameter("@L_REASON", MySqlDbType.VarChar,2000),
					new MySql.Data.MySqlClient.MySqlParameter("@PHOTO", MySqlDbType.VarChar,100),
					new MySql.Data.MySqlClient.MySqlParameter("@STATE", MySqlDbType.VarChar,2),
					new MySql.Data.MySqlClient.MySqlParameter("@L_NUM", MySqlDbType.VarChar,10),
					new MySql.Data.MySqlClient.MySqlParameter("@TITLE", MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@CAR_NUM", MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@IS_RETURN", MySqlDbType.VarChar)};
            // Indexes 0 to 19 follow the declaration order above. Adding a column means inserting
            // it at the same position in the column list, the values list, the array and this
            // block.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.PPL_ID;
            parameters[2].Value = model.PPL_NAME;
            parameters[3].Value = model.L_TYPE;
            parameters[4].Value = model.S_TIME;
            parameters[5].Value = model.E_TIME;
            parameters[6].Value = model.L_OUT;
            parameters[7].Value = model.ACC_PPL;
            parameters[8].Value = model.REP_PPL;
            parameters[9].Value = model.L_REASON;
            parameters[10].Value = model.PHOTO;
            parameters[11].Value = model.STATE;
            parameters[12].Value = model.L_NUM;
            parameters[13].Value = model.TITLE;
            parameters[14].Value = model.EXTENDCODE1;
            parameters[15].Value = model.EXTENDCODE2;
            parameters[16].Value = model.EXTENDCODE3;
            parameters[17].Value = model.EXTENDCODE4;
            parameters[18].Value = model.CAR_NUM;
            parameters[19].Value = model.IS_RETURN;
            // ExecuteSql returns the affected-row count; any positive count gives true and zero
            // gives false.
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
        #endregion

        #region  更新一条数据
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ZalbeNo.Model.OA.OA_TOLERANCE model)
        {
            // Sets every column except ID from the model, for the row whose ID equals model.ID. A
            // caller who wants to change only some fields must first load the full record, for
            // example with GetModel, and then edit it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_TOLERANCE set ");
            strSql.Append("PPL_ID=@PPL_ID,");
            strSql.Append("PPL_NAME=@PPL_NAME,");
            strSql.Append("L_TYPE=@L_TYPE,");
            strSql.Append("S_TIME=@S_TIME,");
            strSql.Append("E_TIME=@E_TIME,");
            strSql.Append("L_OUT=@L_OUT,");
            strSql.Append("ACC_PPL=@ACC_PPL,");
            strSql.Append("REP_PPL=@REP_PPL,");
            strSql.Append("L_REASON=@L_REASON,");
            strSql.Append("PHOTO=@PHOTO,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("L_NUM=@L_NUM,");
            strSql.Append("TITLE=@TITLE,");
            strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
            strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
            strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
            strSql.Append("CAR_NUM=@CAR_NUM,");
            strSql.Append("IS_RETURN=@IS_RETURN");
            strSql.Append(" where ID=@ID ");
            // Unlike Add, these parameters are built from name and value, so the driver infers
            // their types and matches placeholders by name. @ID being last has no effect on
            // binding.
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@PPL_ID", model.PPL_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@PPL_NAME", model.PPL_NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@L_TYPE", model.L_TYPE),
					new MySql.Data.MySqlClient.MySqlParameter("@S_TIME", model.S_TIME),
					new MySql.Data.MySqlClient.MySqlParameter("@E_TIME", model.E_TIME),
					new MySql.Data.MySqlClient.MySqlParameter("@L_OUT", model.L_OUT),
					new MySql.Data.MySqlClient.MySqlParameter("@ACC_PPL", model.ACC_PPL),
					new MySql.Data.MySqlClient.MySqlParameter("@REP_PPL", model.REP_PPL),
					new MySql.Data.MySqlClient.MySqlParameter("@L_REASON", model.L_REASON),
					new MySql.Data.MySqlClient.MySqlParameter("@PHOTO", model.PHOTO),
					new MySql.Data.MySqlClient.MySqlParameter("@STATE", model.STATE),
					new MySql.Data.MySqlClient.MySqlParameter("@L_NUM", model.L_NUM),
					new MySql.Data.MySqlClient.MySqlParameter("@TITLE", model.TITLE),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE1", model.EXTENDCODE1),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE4", model.EXTENDCODE4),
					new MySql.Data.MySqlClient.MySqlParameter("@CAR_NUM", model.CAR_NUM),
					new MySql.Data.MySqlClient.MySqlParameter("@IS_RETURN", model.IS_RETURN),
					new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID)};
            // False means the statement changed no row, for example when no record has that ID.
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
        #endregion

        #region  删除一条数据
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string ID)
        {

            // Removes the single row with this ID and returns false when no row matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_TOLERANCE ");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", ID)			};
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
            // Deletes the rows whose ID is in IDlist. The placeholder text returned by
            // MySqlHelper.BuildInClause goes inside the IN parentheses, and the parameters it
            // outputs are sent with the statement.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_TOLERANCE ");
            MySqlParameter[] parameters;
            strSql.Append(" where ID in (" + ZalbeNo.Common.MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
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


        #endregion

        #region  获得数据实体
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.OA.OA_TOLERANCE GetModel(string ID)
        {

            // Selects the twenty table columns for one ID and maps only the first returned row.
            // The method returns null when nothing matches, so callers must check for null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,PPL_ID,PPL_NAME,L_TYPE,S_TIME,E_TIME,L_OUT,ACC_PPL,REP_PPL,L_REASON,PHOTO,STATE,L_NUM,TITLE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,CAR_NUM,IS_RETURN from OA_TOLERANCE ");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", ID)			};
            ZalbeNo.Model.OA.OA_TOLERANCE model = new ZalbeNo.Model.OA.OA_TOLERANCE();
            DataSet ds = ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(), parameters);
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
        public ZalbeNo.Model.OA.OA_TOLERANCE DataRowToModel(DataRow row)
        {
            // Builds a model by column name. A database NULL arrives as DBNull.Value, which is not
            // null, so the check passes and ToString yields an empty string. Reading a column that
            // is not in the row throws, which is why only the two optional columns below are
            // guarded.
            ZalbeNo.Model.OA.OA_TOLERANCE model = new ZalbeNo.Model.OA.OA_TOLERANCE();
            // A null row returns a new model with every property at its default instead of
            // throwing.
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
                if (row["L_NUM"] != null)
                {
                    model.L_NUM = row["L_NUM"].ToString();
                }
                if (row["TITLE"] != null)
                {
                    model.TITLE = row["TITLE"].ToString();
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
                if (row["CAR_NUM"] != null)
                {
                    model.CAR_NUM = row["CAR_NUM"].ToString();
                }
                if (row["IS_RETURN"] != null)
                {
                    model.IS_RETURN = row["IS_RETURN"].ToString();
                }

                // DIC_TEXT and ORG_NAME are not table columns. They exist only in results of
                // queries that add them, such as QueryPage, QueryList(strwhere) and toleranceSta2,
                // so the method checks that each column is present before reading it.
                if (row.Table.Columns.Contains("DIC_TEXT"))
                {
                    if (row["DIC_TEXT"] != null)
                    {
                        model.DIC_TEXT = row["DIC_TEXT"].ToString();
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
        #endregion

        #region  获得数据列表
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended verbatim after "where" and must not be null, because Trim is
            // called on it. Pass an empty or blank string to select all rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,PPL_ID,PPL_NAME,L_TYPE,S_TIME,E_TIME,L_OUT,ACC_PPL,REP_PPL,L_REASON,PHOTO,STATE,L_NUM,TITLE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,CAR_NUM,IS_RETURN ");
            strSql.Append(" FROM OA_TOLERANCE ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // This query is sent without parameters, so any values used in strWhere must already
            // be written into the text.
            return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts rows matching strWhere under the same null and blank rules as GetList. A null
            // result from GetSingle is reported as 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OA_TOLERANCE ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = ZalbeNo.Common.MySqlHelper.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // Convert.ToInt32 turns the integer that MySQL returns for count(1) into an int.
                return Convert.ToInt32(obj);
            }
        }
        public int GetRecordCount(string strWhere, string pOrgID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OA_TOLERANCE ,( SELECT get_Org_child_list(@pOrgID) cids ) s ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@pOrgID", pOrgID)};
            // Query is used here instead of GetSingle so that the parameter can be passed. The
            // count comes from the first cell of the first row, and an empty result gives 0.
            DataTable countTable = ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
            object obj = countTable.Rows.Count > 0 ? countTable.Rows[0][0] : null;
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
        /// 流程办理 获取数据列表
        /// </summary>
        public System.Collections.Generic.List<DataTable> getTolerance(string toleranceId)
        {
            // Returns two tables for one application. Index 0 holds its row, with the L_TYPE
            // dictionary title as DIC_TEXT and the added ACC_PPL_NAME and REP_PPL_NAME columns.
            // Index 1 holds its workflow tasks. toleranceId must name an existing record, because
            // the model and the first row are used without a check.
            System.Collections.Generic.List<DataTable> result = new System.Collections.Generic.List<DataTable>();

            // The left join keeps the application row even when L_TYPE has no dictionary entry;
            // DIC_TEXT is then DBNull.
            string tolerancesql = "select l.*,d.title as DIC_TEXT from oa_tolerance l left join DICTIONARY d on l.l_type = d.id where l.id = @ID ";
            MySql.Data.MySqlClient.MySqlParameter[] toleranceParameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", toleranceId)};
            DataTable toleranceTable = ZalbeNo.Common.MySqlHelper.Query(tolerancesql, toleranceParameters).Tables[0];

            // The model is read only to get the comma-separated ACC_PPL and REP_PPL ID lists.
            ZalbeNo.Model.OA.OA_TOLERANCE toleranceModel = GetModel(toleranceId);
            string ACC_PPL = toleranceModel.ACC_PPL;
            string REP_PPL = toleranceModel.REP_PPL;
            string ACC_PPL_ids = "";
            string REP_PPL_ids = "";
            string ACC_PPL_N = "";
            string REP_PPL_N = "";
            System.Collections.Generic.List<MySql.Data.MySqlClient.MySqlParameter> ACC_PPL_params = new System.Collections.Generic.List<MySql.Data.MySqlClient.MySqlParameter>();
            System.Collections.Generic.List<MySql.Data.MySqlClient.MySqlParameter> REP_PPL_params = new System.Collections.Generic.List<MySql.Data.MySqlClient.MySqlParameter>();

            //随行人
            if (!string.IsNullOrEmpty(ACC_PPL))
            {
                // Each entry becomes its own parameter with every "u_" removed. For ACC_PPL
                // "u_a,u_b", the IN list is "@ACC_PPL0,@ACC_PPL1", bound to "a" and "b".
                string[] ACC_PPLs = ACC_PPL.Split(',');
                for (int i = 0; i < ACC_PPLs.Length; i++)
                {
                    if (i == 0)
                    {
                        ACC_PPL_ids = "@ACC_PPL" + i;
                    }
                    else
                    {
                        ACC_PPL_ids = ACC_PPL_ids + ",@ACC_PPL" + i;
                    }
                    ACC_PPL_params.Add(new MySql.Data.MySqlClient.MySqlParameter("@ACC_PPL" + i, ACC_PPLs[i].Replace("u_", "")));
                }
            }

            //代报销人
            if (!string.IsNullOrEmpty(REP_PPL))
            {
                // Builds the REP_PPL list the same way, with parameters @REP_PPL0, @REP_PPL1 and
                // so on.
                string[] REP_PPLs = REP_PPL.Split(',');
                for (int i = 0; i < REP_PPLs.Length; i++)
                {
                    if (i == 0)
                    {
                        REP_PPL_ids = "@REP_PPL" + i;
                    }
                    else
                    {
                        REP_PPL_ids = REP_PPL_ids + ",@REP_PPL" + i;
                    }
                    REP_PPL_params.Add(new MySql.Data.MySqlClient.MySqlParameter("@REP_PPL" + i, REP_PPLs[i].Replace("u_", "")));
                }
            }

            ACC_PPL_N = "";
            REP_PPL_N = "";

            // Looks up the names of non-admin employees whose users_uid is in the list. IDs with
            // no such employee add nothing. Names follow the order in which rows come back, which
            // need not match the order of the IDs.
            if (!string.IsNullOrEmpty(ACC_PPL_ids))
            {
                string ACC_PPL_sql = "select EMP_NAME from TBL_SYS_EMP where IS_ADMIN='0' and users_uid in (" + ACC_PPL_ids + ")";
                DataTable ACC_PPL_Table = ZalbeNo.Common.MySqlHelper.Query(ACC_PPL_sql, ACC_PPL_params.ToArray()).Tables[0];
                // The first name is taken alone and each later name is appended after a comma, so
                // a single match gives just that name.
                for (int i = 0; i < ACC_PPL_Table.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        ACC_PPL_N = ACC_PPL_Table.Rows[i]["EMP_NAME"].ToString();
                    }
                    else
                    {
                        ACC_PPL_N = ACC_PPL_N + "," + ACC_PPL_Table.Rows[i]["EMP_NAME"].ToString() + " ";
                    }
                }
            }

            // Runs the same lookup and joining for REP_PPL. When a list is empty, its name string
            // stays empty and no query runs.
            if (!string.IsNullOrEmpty(REP_PPL_ids))
            {
                string REP_PPL_sql = "select EMP_NAME from TBL_SYS_EMP where IS_ADMIN='0' and users_uid in (" + REP_PPL_ids + ")";
                DataTable REP_PPL_Table = ZalbeNo.Common.MySqlHelper.Query(REP_PPL_sql, REP_PPL_params.ToArray()).Tables[0];
                for (int i = 0; i < REP_PPL_Table.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        REP_PPL_N = REP_PPL_Table.Rows[i]["EMP_NAME"].ToString();
                    }
                    else
                    {
                        REP_PPL_N = REP_PPL_N + "," + REP_PPL_Table.Rows[i]["EMP_NAME"].ToString() + " ";
                    }
                }
            }

            // The two name columns are added only to the in-memory table. They are filled on its
            // first row, which is the row matched by ID.
            toleranceTable.Columns.Add("ACC_PPL_NAME", System.Type.GetType("System.String"));
            toleranceTable.Columns.Add("REP_PPL_NAME", System.Type.GetType("System.String"));
            toleranceTable.Rows[0]["ACC_PPL_NAME"] = ACC_PPL_N;
            toleranceTable.Rows[0]["REP_PPL_NAME"] = REP_PPL_N;


            result.Add(toleranceTable);

            // Tasks are those whose instanceid equals the application ID. sort+0 makes MySQL order
            // by the numeric value, so "10" comes after "2" rather than before it.
            string tasksql = "select * from WORKFLOWTASK t where instanceid = @ID order by sort+0 ";
            MySql.Data.MySqlClient.MySqlParameter[] taskParameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", toleranceId)};
            DataTable taskTable = ZalbeNo.Common.MySqlHelper.Query(tasksql, taskParameters).Tables[0];
            result.Add(taskTable);




            return result;

        }

        /// <summary>
        ///  修改实体状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool EditState(ZalbeNo.Model.OA.OA_TOLERANCE model)
        {
            // Updates only STATE for model.ID and ignores every other model property, so a model
            // holding just ID and STATE is enough.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_TOLERANCE set ");
            strSql.Append("STATE=@STATE");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@STATE", model.STATE),
					new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID)};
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
        ///  修改退回状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool isReturnState(ZalbeNo.Model.OA.OA_TOLERANCE model)
        {
            // Follows the same pattern as EditState but changes only IS_RETURN for model.ID; false
            // means no row was affected.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_TOLERANCE set ");
            strSql.Append("IS_RETURN=@IS_RETURN");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@IS_RETURN", model.IS_RETURN),
					new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID)};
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
        /// 数据表转换为实体列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private System.Collections.Generic.List<ZalbeNo.Model.OA.OA_TOLERANCE> DataTableToList(DataTable dt)
        {
            // Maps each row through DataRowToModel. An empty table gives an empty list, never
            // null.
            System.Collections.Generic.List<ZalbeNo.Model.OA.OA_TOLERANCE> modelList = new System.Collections.Generic.List<ZalbeNo.Model.OA.OA_TOLERANCE>();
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
        /// Returns one page of QueryPage results as models, with ORG_NAME and DIC_TEXT filled from
        /// the extra columns.
        /// </summary>
        public System.Collections.Generic.List<ZalbeNo.Model.OA.OA_TOLERANCE> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// Organisation-scoped variant; pOrgID is passed through to the matching QueryPage
        /// overload.
        /// </summary>
        public System.Collections.Generic.List<ZalbeNo.Model.OA.OA_TOLERANCE> QueryList(int PageIndex, int PageSize, string strwhere, string order, string pOrgID)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order, pOrgID));
        }

        /// <summary>
        /// The offset is (PageIndex - 1) * PageSize, and PageIndex starts at 1. For example,
        /// PageIndex 3 with PageSize 10 gives "limit 20, 10", which returns rows 21 to 30.
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            int totalRecord = (PageIndex - 1) * PageSize;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // ORG_NAME is a subquery that takes the organisation of the non-admin employee whose
            // users_uid equals the applicant's PPL_ID. DIC_TEXT is the dictionary title for
            // L_TYPE.
            strSql.Append(@"SELECT t.*,(SELECT o.ORG_NAME FROM FIRE_ORG o left join tbl_sys_emp e on e.IS_ADMIN='0' and o.org_id = e.org_id WHERE e.users_uid = t.PPL_ID ) as ORG_NAME, ");
            strSql.Append(@"(SELECT d.title FROM DICTIONARY d WHERE d.id = t.L_TYPE) DIC_TEXT "); 
            strSql.Append(@"FROM OA_TOLERANCE t  ");

            // Unlike GetList, a null or empty where or order string is accepted and simply left
            // out; non-empty strings are inserted verbatim.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + totalRecord + ", " + PageSize);

            return ZalbeNo.Common.MySqlHelper.QueryTable(strSql.ToString());
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order, string pOrgID)
        {
            // Uses the same paging arithmetic as the overload above.
            int totalRecord = (PageIndex - 1) * PageSize;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(@"SELECT t.*,(SELECT o.ORG_NAME FROM FIRE_ORG o left join tbl_sys_emp e on e.IS_ADMIN='0' and o.org_id = e.org_id WHERE e.users_uid = t.PPL_ID ) as ORG_NAME, ");
            strSql.Append(@"(SELECT d.title FROM DICTIONARY d WHERE d.id = t.L_TYPE) DIC_TEXT ");
            // The derived table s exposes cids from get_Org_child_list(@pOrgID) for strwhere to
            // use, as in the two-argument GetRecordCount. Passing both the same filter therefore
            // gives a total that matches the pages.
            strSql.Append(@"FROM OA_TOLERANCE t ,(select get_Org_child_list(@pOrgID) cids) s ");

            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + totalRecord + ", " + PageSize);

            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@pOrgID", pOrgID)};
            // Query is used here because of the @pOrgID parameter, whereas the other overload
            // calls QueryTable with no parameters.
            return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 按条件获取数据列表
        /// </summary>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public DataTable QueryList(string strwhere)
        {
            // The filter is appended after "where 1=1", so strwhere must be empty or start with a
            // connective, for example " and STATE='1'".
            string strSql = string.Format(@"SELECT t.*, (SELECT d.title FROM DICTIONARY d WHERE d.id = t.L_TYPE) DIC_TEXT FROM 
										OA_TOLERANCE t  where  1=1 {0}", strwhere);
            return ZalbeNo.Common.MySqlHelper.QueryTable(strSql);
        }

        /// <summary>
        /// 超时容差按班站领导统计
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="findDate"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<ZalbeNo.Model.OA.OA_TOLERANCE> toleranceSta2(string orgId, string findDate)
        {
            // Selects applications with STATE '1' whose applicant is a non-admin employee of orgId
            // and whose whole S_TIME to E_TIME span falls within the day findDate.
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select l.*,(SELECT d.title FROM DICTIONARY d WHERE d.id = l.L_TYPE) DIC_TEXT from oa_tolerance l where STATE = '1'");
            strSql.Append("and l.ppl_id in (select e.users_uid from tbl_sys_emp e where e.IS_ADMIN='0' and e.org_id = @orgId) ");
            // Both sides are formatted to the same fixed-width, zero-padded text, so comparing the
            // strings follows chronological order even though S_TIME and E_TIME are written as
            // VarChar by Add.
            strSql.Append("and date_format(S_TIME, '%Y-%m-%d %H:%i:%s') >= date_format(@startTime, '%Y-%m-%d %H:%i:%s') ");
            strSql.Append("and date_format(E_TIME, '%Y-%m-%d %H:%i:%s') <= date_format(@endTime, '%Y-%m-%d %H:%i:%s') ");

            // findDate is expected as date text. For a value D the bounds become "D 00:00:00" and
            // "D 23:59:59", so a record that starts on D and ends the next day is excluded.
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@orgId", orgId),
					new MySql.Data.MySqlClient.MySqlParameter("@startTime", findDate + " 00:00:00"),
					new MySql.Data.MySqlClient.MySqlParameter("@endTime", findDate + " 23:59:59")};
            DataTable dt = ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];

            // Converts the result through DataTableToList, so DIC_TEXT is filled on each model and
            // no matches give an empty list.
            return DataTableToList(dt);

        }


        #endregion  获得数据列表
        #endregion  BasicMethod
    }
}
