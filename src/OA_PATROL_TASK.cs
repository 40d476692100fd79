/*
 * Reads and writes rows of the OA_PATROL_TASK table through MySqlHelper, with some statements that
 * also read or delete rows in OA_PATROL_TRAJECTORY and read TBL_SYS_EMP. Each method builds its
 * SQL text in a StringBuilder and binds its values as MySqlParameter objects. Most methods run the
 * statement at once; the get...Sql methods instead return the text and parameters in a CommonSql
 * for the caller to run. Query rows become model objects through two row mappers: DataRowToModel2
 * for plain table rows, and DataRowToModel for rows that also carry the EMP_PHOTO column added by
 * QueryPage. The class has no fields, so no state passes between calls.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.Model;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL
{
    /// <summary>
    /// 数据访问类:OA_PATROL_TASK
    /// </summary>
    public class OA_PATROL_TASK : IOA_PATROL_TASK
    {
        public OA_PATROL_TASK()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Counts rows by primary ID; the 36-character size here matches the size used for
            // every ID-style parameter in this class.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_PATROL_TASK");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 查询巡更人空闲任务
        /// </summary>
        public bool ExistsFreeTask(string userId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_PATROL_TASK");
            // Matches EMP_ID by whole-value equality, while GetModelByUserId matches userId as one
            // entry of a comma-separated EMP_ID; both filter on the string literals EXTENDCODE3
            // '1' and STATE '0'.
            strSql.Append(" where EMP_ID=@userId and EXTENDCODE3 = '1' and STATE = '0'");
            MySqlParameter[] parameters = {
					new MySqlParameter("@userId", MySqlDbType.VarChar,36)			};
            parameters[0].Value = userId;

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }
        

        public ZalbeNo.Model.OA_PATROL_TASK GetModelByUserId(string userId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from OA_PATROL_TASK ");
            // find_in_set matches userId as one whole entry of a comma-separated EMP_ID, e.g. 'u7'
            // matches 'u3,u7' but not 'u77'. The descending sort puts the latest S_TIME first.
            strSql.Append(" where find_in_set(@userId,EMP_ID) and EXTENDCODE3 = '1' and STATE = '0' order by S_TIME desc ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@userId", MySqlDbType.VarChar,36)			};
            parameters[0].Value = userId;

            ZalbeNo.Model.OA_PATROL_TASK model = new ZalbeNo.Model.OA_PATROL_TASK();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // Only the first row is mapped, so when several tasks match, the one with the latest
            // S_TIME is returned; null means nothing matched.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // DataRowToModel2 is used because select * from the table alone has no EMP_PHOTO
                // column, which DataRowToModel reads and would fail on.
                return DataRowToModel2(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.OA_PATROL_TASK model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_PATROL_TASK(");
            // Column names and placeholders are in the same order. U_PER and U_TIME are not
            // written on insert; Update and UpdateTaskState set them later.
            strSql.Append("ID,ORG_ID,PLAN_ID,NAME,EMP_ID,EMP_NAME,SPOT_IDS,S_TIME,E_TIME,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,SPOT_NAMES,A_PER,A_TIME)");
            strSql.Append(" values (");
            strSql.Append("@ID,@ORG_ID,@PLAN_ID,@NAME,@EMP_ID,@EMP_NAME,@SPOT_IDS,@S_TIME,@E_TIME,@STATE,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@SPOT_NAMES,@A_PER,@A_TIME)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@PLAN_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@EMP_ID", MySqlDbType.VarChar,50),
					new MySqlParameter("@EMP_NAME", MySqlDbType.VarChar,36),
					new MySqlParameter("@SPOT_IDS", MySqlDbType.VarChar,4000),
					new MySqlParameter("@S_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@E_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_NAMES", MySqlDbType.VarChar,4000),
					new MySqlParameter("@A_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50)};
            // Indexes must follow the parameter array above. Adding a column means changing the
            // column list, the placeholders, the array and these assignments together.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.ORG_ID;
            parameters[2].Value = model.PLAN_ID;
            parameters[3].Value = model.NAME;
            parameters[4].Value = model.EMP_ID;
            parameters[5].Value = model.EMP_NAME;
            parameters[6].Value = model.SPOT_IDS;
            parameters[7].Value = model.S_TIME;
            parameters[8].Value = model.E_TIME;
            parameters[9].Value = model.STATE;
            parameters[10].Value = model.EXTENDCODE1;
            parameters[11].Value = model.EXTENDCODE2;
            parameters[12].Value = model.EXTENDCODE3;
            parameters[13].Value = model.EXTENDCODE4;
            parameters[14].Value = model.SPOT_NAMES;
            parameters[15].Value = model.A_PER;
            parameters[16].Value = model.A_TIME;

            // True when the helper reports at least one inserted row.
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
        public bool Update(ZalbeNo.Model.OA_PATROL_TASK model)
        {
            StringBuilder strSql = new StringBuilder();
            // Rewrites every column except ID, A_PER and A_TIME, so the creator fields written by
            // Add keep their stored values.
            strSql.Append("update OA_PATROL_TASK set ");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("PLAN_ID=@PLAN_ID,");
            strSql.Append("NAME=@NAME,");
            strSql.Append("EMP_ID=@EMP_ID,");
            strSql.Append("EMP_NAME=@EMP_NAME,");
            strSql.Append("SPOT_IDS=@SPOT_IDS,");
            strSql.Append("S_TIME=@S_TIME,");
            strSql.Append("E_TIME=@E_TIME,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
            strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
            strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
            strSql.Append("SPOT_NAMES=@SPOT_NAMES,");
            strSql.Append("U_PER=@U_PER,");
            strSql.Append("U_TIME=@U_TIME");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@PLAN_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@EMP_ID", MySqlDbType.VarChar,50),
					new MySqlParameter("@EMP_NAME", MySqlDbType.VarChar,36),
					new MySqlParameter("@SPOT_IDS", MySqlDbType.VarChar,4000),
					new MySqlParameter("@S_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@E_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_NAMES", MySqlDbType.VarChar,4000),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            // @ID comes last, at index 16, to match its place in the where clause. If any index
            // here shifts, a value is bound to another column's parameter name.
            parameters[0].Value = model.ORG_ID;
            parameters[1].Value = model.PLAN_ID;
            parameters[2].Value = model.NAME;
            parameters[3].Value = model.EMP_ID;
            parameters[4].Value = model.EMP_NAME;
            parameters[5].Value = model.SPOT_IDS;
            parameters[6].Value = model.S_TIME;
            parameters[7].Value = model.E_TIME;
            parameters[8].Value = model.STATE;
            parameters[9].Value = model.EXTENDCODE1;
            parameters[10].Value = model.EXTENDCODE2;
            parameters[11].Value = model.EXTENDCODE3;
            parameters[12].Value = model.EXTENDCODE4;
            parameters[13].Value = model.SPOT_NAMES;
            parameters[14].Value = model.U_PER;
            parameters[15].Value = model.U_TIME;
            parameters[16].Value = model.ID;

            // True when the helper reports at least one affected row for this ID.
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
        /// 更新巡更人员状态
        /// </summary>
        public bool UpdateTaskState(ZalbeNo.Model.OA_PATROL_TASK model)
        {
            StringBuilder strSql = new StringBuilder();
            // Changes only STATE, E_TIME and the updater fields of one task; every other model
            // field is ignored, and names, spots and start time keep their stored values.
            strSql.Append("update OA_PATROL_TASK set ");
            strSql.Append("STATE=@STATE,");
            strSql.Append("U_PER=@U_PER,");
            strSql.Append("U_TIME=@U_TIME,");
            strSql.Append("E_TIME=@E_TIME");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@E_TIME",MySqlDbType.VarChar),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = model.STATE;
            parameters[1].Value = model.U_PER;
            parameters[2].Value = model.U_TIME;
            parameters[3].Value = model.E_TIME;
            parameters[4].Value = model.ID;

            // True when the helper reports at least one affected row for this ID.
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

            // Removes only the task row. Trajectory rows with this TASK_ID are left in place,
            // whereas DeleteList removes both.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_PATROL_TASK ");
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
            // Each statement gets its own parameter list. BuildIdInList numbers placeholders from
            // @ID0 in each list, so the two executions never share parameter objects.
            List<MySqlParameter> taskParams = new List<MySqlParameter>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_PATROL_TASK ");
            // Example: IDlist "a, 'b',,c" gives "where ID in (@ID0,@ID1,@ID2)" bound to a, b and
            // c.
            strSql.Append(" where ID in (" + BuildIdInList(IDlist, taskParams) + ")  ");
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), taskParams.ToArray());

            // Trajectory rows are deleted after their tasks, matched on TASK_ID against the same
            // set of IDs.
            List<MySqlParameter> trajectoryParams = new List<MySqlParameter>();
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("delete from OA_PATROL_TRAJECTORY ");
            strSql1.Append(" where TASK_ID in (" + BuildIdInList(IDlist, trajectoryParams) + ")  ");
            // Adding both counts makes the result true when either statement removed anything. For
            // example, 0 tasks and 3 trajectories still returns true.
            rows = rows + MySqlHelper.ExecuteSql(strSql1.ToString(), trajectoryParams.ToArray());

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
        /// 将逗号分隔的ID列表转为参数占位符列表
        /// </summary>
        private static string BuildIdInList(string IDlist, List<MySqlParameter> parameters)
        {
            StringBuilder names = new StringBuilder();
            // A null IDlist is treated as empty. Splitting is on commas only, so every ID must
            // itself be free of commas.
            foreach (string item in (IDlist ?? "").Split(','))
            {
                // Trims spaces, then surrounding single or double quotes, then spaces again, so an
                // item of  ' 'x' '  becomes x.
                string id = item.Trim().Trim('\'', '"').Trim();
                // Blank items, such as those from ",," or a trailing comma, are skipped and get no
                // parameter.
                if (id == "")
                {
                    continue;
                }
                // The name comes from the list's current count. A list that already holds k
                // parameters therefore continues at @ID followed by k, which keeps names unique
                // within that list.
                string name = "@ID" + parameters.Count;
                if (names.Length > 0)
                {
                    names.Append(",");
                }
                names.Append(name);
                // Each ID is bound as a parameter value rather than placed in the SQL text; no
                // size is set.
                MySqlParameter p = new MySqlParameter(name, MySqlDbType.VarChar);
                p.Value = id;
                parameters.Add(p);
            }
            // Returns an empty string when no item remains after trimming.
            return names.ToString();
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.OA_PATROL_TASK GetModel(string ID)
        {

            // Same lookup pattern as GetModelByUserId, but by primary ID; returns null when no row
            // has this ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from OA_PATROL_TASK ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            ZalbeNo.Model.OA_PATROL_TASK model = new ZalbeNo.Model.OA_PATROL_TASK();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Mapped with DataRowToModel2 for the same reason as in GetModelByUserId: the row
                // has no EMP_PHOTO column.
                return DataRowToModel2(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.OA_PATROL_TASK DataRowToModel2(DataRow row)
        {
            // Copies each column of a plain OA_PATROL_TASK row into the model as text. A null row
            // yields an empty model, not null.
            ZalbeNo.Model.OA_PATROL_TASK model = new ZalbeNo.Model.OA_PATROL_TASK();
            if (row != null)
            {
                // DataRow gives DBNull.Value, not null, for a database NULL, so this test passes
                // and ToString stores an empty string. A column name absent from the row throws
                // instead.
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["PLAN_ID"] != null)
                {
                    model.PLAN_ID = row["PLAN_ID"].ToString();
                }
                if (row["NAME"] != null)
                {
                    model.NAME = row["NAME"].ToString();
                }
                if (row["EMP_ID"] != null)
                {
                    model.EMP_ID = row["EMP_ID"].ToString();
                }
                if (row["EMP_NAME"] != null)
                {
                    model.EMP_NAME = row["EMP_NAME"].ToString();
                }
                if (row["SPOT_IDS"] != null)
                {
                    model.SPOT_IDS = row["SPOT_IDS"].ToString();
                }
                if (row["S_TIME"] != null)
                {
                    model.S_TIME = row["S_TIME"].ToString();
                }
                if (row["E_TIME"] != null)
                {
                    model.E_TIME = row["E_TIME"].ToString();
                }
                if (row["STATE"] != null)
                {
                    model.STATE = row["STATE"].ToString();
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
                if (row["SPOT_NAMES"] != null)
                {
                    model.SPOT_NAMES = row["SPOT_NAMES"].ToString();
                }
                if (row["A_PER"] != null)
                {
                    model.A_PER = row["A_PER"].ToString();
                }
                if (row["A_TIME"] != null)
                {
                    model.A_TIME = row["A_TIME"].ToString();
                }
                if (row["U_PER"] != null)
                {
                    model.U_PER = row["U_PER"].ToString();
                }
                if (row["U_TIME"] != null)
                {
                    model.U_TIME = row["U_TIME"].ToString();
                }
            }
            return model;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.OA_PATROL_TASK DataRowToModel(DataRow row)
        {
            // Same mapping as DataRowToModel2 plus EMP_PHOTO. The row must therefore contain that
            // column, as rows from QueryPage do.
            ZalbeNo.Model.OA_PATROL_TASK model = new ZalbeNo.Model.OA_PATROL_TASK();
            if (row != null)
            {
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["PLAN_ID"] != null)
                {
                    model.PLAN_ID = row["PLAN_ID"].ToString();
                }
                if (row["NAME"] != null)
                {
                    model.NAME = row["NAME"].ToString();
                }
                if (row["EMP_ID"] != null)
                {
                    model.EMP_ID = row["EMP_ID"].ToString();
                }
                if (row["EMP_NAME"] != null)
                {
                    model.EMP_NAME = row["EMP_NAME"].ToString();
                }
                if (row["SPOT_IDS"] != null)
                {
                    model.SPOT_IDS = row["SPOT_IDS"].ToString();
                }
                if (row["S_TIME"] != null)
                {
                    model.S_TIME = row["S_TIME"].ToString();
                }
                if (row["E_TIME"] != null)
                {
                    model.E_TIME = row["E_TIME"].ToString();
                }
                if (row["STATE"] != null)
                {
                    model.STATE = row["STATE"].ToString();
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
                if (row["SPOT_NAMES"] != null)
                {
                    model.SPOT_NAMES = row["SPOT_NAMES"].ToString();
                }
                if (row["A_PER"] != null)
                {
                    model.A_PER = row["A_PER"].ToString();
                }
                if (row["A_TIME"] != null)
                {
                    model.A_TIME = row["A_TIME"].ToString();
                }
                if (row["U_PER"] != null)
                {
                    model.U_PER = row["U_PER"].ToString();
                }
                if (row["U_TIME"] != null)
                {
                    model.U_TIME = row["U_TIME"].ToString();
                }
                // EMP_PHOTO is not a task-table column; it comes from the employee subquery in
                // QueryPage.
                if (row["EMP_PHOTO"] != null)
                {
                    model.EMP_PHOTO = row["EMP_PHOTO"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere must not be null, since Trim is called on it. A blank string lists every
            // row; any other text is appended after where exactly as given.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM OA_PATROL_TASK ");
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
            // Same filter rule as GetList: strWhere must not be null, and a blank string counts
            // the whole table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OA_PATROL_TASK ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = MySqlHelper.GetSingle(strSql.ToString());
            // A null scalar result becomes 0; otherwise the count is converted to int.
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
        private List<ZalbeNo.Model.OA_PATROL_TASK> DataTableToList(DataTable dt)
        {
            // Returns an empty list, never null, for a table with no rows. Each row goes through
            // DataRowToModel, so dt must include EMP_PHOTO.
            List<ZalbeNo.Model.OA_PATROL_TASK> modelList = new List<ZalbeNo.Model.OA_PATROL_TASK>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    modelList.Add(DataRowToModel(row));
                }
            }
            return modelList;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<ZalbeNo.Model.OA_PATROL_TASK> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // QueryPage supplies the EMP_PHOTO column that DataRowToModel reads.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 分页获取数据列表DataTable
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex counts from 1: page 3 with size 20 gives offset 40, and the statement ends
            // with "limit 40, 20".
            int PageStartIndex = (PageIndex - 1) * PageSize;

            StringBuilder strSql = new StringBuilder();


            strSql.Append("SELECT t.*, ");
            // Correlated subquery per task: returns the PHOTO of one employee with IS_ADMIN '0'
            // whose USERS_UID equals the task's EMP_ID. limit 1 keeps it to one value when several
            // match, and no match leaves EMP_PHOTO null.
            strSql.Append("(SELECT E.PHOTO FROM TBL_SYS_EMP E WHERE E.IS_ADMIN='0' and E.USERS_UID = T.EMP_ID limit 1) EMP_PHOTO ");
            strSql.Append("FROM OA_PATROL_TASK t ");


            // The filter and order text are appended as given, after the table is aliased t, so
            // they may qualify columns as t.NAME. Null and empty both mean none.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            // limit must come after where and order by for MySQL to accept the statement.
            strSql.Append(" limit " + PageStartIndex + ", " + PageSize);
            return MySqlHelper.QueryTable(strSql.ToString());

        }
        #endregion  BasicMethod

        /// <summary>
        /// 巡更人员统计
        /// </summary>
        /// <param name="org_id">单位编号</param>
        /// <param name="strwhere">数据过滤条件</param>
        /// <param name="s_time">巡更开始时间</param>
        /// <returns></returns>
        public DataSet patrolSta(string org_id, string s_time, string strwhere)
        {
            // Returns one row per task on the given day, grouped by ID, NAME, STATE and EMP_NAME,
            // with three counts over its trajectory rows. STATE here is the task's own state, not
            // the trajectory's.
            StringBuilder strSql = new StringBuilder();

            strSql.Append(" SELECT ID,`NAME`,STATE,EMP_NAME,SUM(case state_is_danger when '0_0' then 1 else 0 end) WXC  ");
            strSql.Append(" , SUM(case state_is_danger when '1_0' then 1 else 0 end) YXC, SUM(case state_is_danger when '1_1' then 1 else 0 end) YXCW ");
            // Each trajectory row is tagged with its state and is_danger joined by '_'. WXC counts
            // '0_0', YXC counts '1_0' and YXCW counts '1_1'; any other pair adds to none of the
            // three.
            strSql.Append(" from ( select j.s_time, j.id, j.name, j.emp_name, j.state, CONCAT(k.state ,'_' , k.is_danger) state_is_danger,(select get_Org_child_list(@ORG_ID) cids ) s  ");
            // The left join keeps tasks that have no trajectory rows. For them CONCAT over nulls
            // gives null, so all three sums are 0.
            strSql.Append(" from oa_patrol_task j  left join oa_patrol_trajectory k on j.id = k.task_id where  ");
            // strwhere must be a non-empty condition, because " and" follows it directly; it may
            // use the aliases j and k.
            strSql.Append(strwhere);
            // Both sides are reduced to year-month-day, so only the day must match and the time of
            // day on either side is ignored.
            strSql.Append(" and date_format(j.s_time, '%Y-%m-%d') = date_format(@S_TIME, '%Y-%m-%d')) t ");
            strSql.Append("  GROUP BY ID,`NAME`,STATE,EMP_NAME ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar),
					new MySqlParameter("@S_TIME", MySqlDbType.VarChar)};
            parameters[0].Value = org_id;
            parameters[1].Value = s_time;


            return MySqlHelper.Query(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 巡检明细
        /// </summary>
        /// <param name="org_id">单位编号</param>
        /// <param name="s_time">巡更开始时间</param>
        /// <returns></returns>
        public DataSet patrolIsState(string org_id, string s_time)
        {
            // Returns one row per trajectory point of each task in org_id whose s_time falls on
            // the given day, with the task id, the point's ADDR, state and is_danger. A task with
            // no points still gives one row, with those three columns null.
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select id ,ADDR,emp_name,state,is_danger from ( ");
            strSql.Append(" select j.s_time, j.id,k.ADDR, j.emp_name,k.state,k.is_danger from oa_patrol_task j ");
            strSql.Append(" left join oa_patrol_trajectory k on j.id = k.task_id ");
            strSql.Append(" where j.org_id = @ORG_ID ");
            strSql.Append(" and date_format(j.s_time, '%Y-%m-%d') = date_format(@S_TIME, '%Y-%m-%d')) t ");
            // Sorted by the task's s_time, newest first, even though the outer select does not
            // return s_time.
            strSql.Append("  order by s_time desc");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar),
					new MySqlParameter("@S_TIME", MySqlDbType.VarChar)};
            parameters[0].Value = org_id;
            parameters[1].Value = s_time;


            return MySqlHelper.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public CommonSql getInsertTaskSql(ZalbeNo.Model.OA_PATROL_TASK model)
        {
            // Builds the same insert as Add but runs nothing. The caller executes res.sql with
            // res.param and decides when, and alongside what, it runs.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_PATROL_TASK(");
            strSql.Append("ID,ORG_ID,PLAN_ID,NAME,EMP_ID,EMP_NAME,SPOT_IDS,S_TIME,E_TIME,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,SPOT_NAMES,A_PER,A_TIME)");
            strSql.Append(" values (");
            strSql.Append("@ID,@ORG_ID,@PLAN_ID,@NAME,@EMP_ID,@EMP_NAME,@SPOT_IDS,@S_TIME,@E_TIME,@STATE,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@SPOT_NAMES,@A_PER,@A_TIME)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@PLAN_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@EMP_ID", MySqlDbType.VarChar,50),
					new MySqlParameter("@EMP_NAME", MySqlDbType.VarChar,36),
					new MySqlParameter("@SPOT_IDS", MySqlDbType.VarChar,4000),
					new MySqlParameter("@S_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@E_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_NAMES", MySqlDbType.VarChar,4000),
					new MySqlParameter("@A_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.ORG_ID;
            parameters[2].Value = model.PLAN_ID;
            parameters[3].Value = model.NAME;
            parameters[4].Value = model.EMP_ID;
            parameters[5].Value = model.EMP_NAME;
            parameters[6].Value = model.SPOT_IDS;
            parameters[7].Value = model.S_TIME;
            parameters[8].Value = model.E_TIME;
            parameters[9].Value = model.STATE;
            parameters[10].Value = model.EXTENDCODE1;
            parameters[11].Value = model.EXTENDCODE2;
            parameters[12].Value = model.EXTENDCODE3;
            parameters[13].Value = model.EXTENDCODE4;
            parameters[14].Value = model.SPOT_NAMES;
            parameters[15].Value = model.A_PER;
            parameters[16].Value = model.A_TIME;
            // CommonSql carries the text and the already-filled parameters together, so the
            // parameter values are fixed when this method returns.
            CommonSql res = new CommonSql();
            res.sql = strSql.ToString();
            res.param = parameters;
            return res;
        }
        public CommonSql getDelOaTaskSql(string ORG_ID, string riqi)
        {
            // Targets tasks of one org whose first 10 characters of s_time equal riqi and whose
            // s_time is still later than now(). Tasks on that day that have already started are
            // kept. riqi must be written in the same form as that 10-character prefix.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_PATROL_TASK ");
            strSql.Append(" where ORG_ID=@ORG_ID and ");
            strSql.Append(" substr(s_time, 1, 10) =@S_TIME and ");
            strSql.Append(" s_time > now() ");

            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@S_TIME", MySqlDbType.VarChar,36)};
            // The org ID binds to @ORG_ID and the day text to @S_TIME, by index order in the array
            // above.
            parameters[0].Value = ORG_ID;
            parameters[1].Value = riqi;


            CommonSql res = new CommonSql();
            res.sql = strSql.ToString();
            res.param = parameters;
            return res;
        }

        //谨慎使用 此删除可行
        public CommonSql getDelOneOaTaskSql(string id)
        {
            // Removes only the task row by ID and leaves trajectory rows untouched. As with the
            // other get...Sql methods, nothing runs until the caller executes the returned
            // CommonSql.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_PATROL_TASK ");
            strSql.Append(" where ID=@ID ");
           

            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = id;
           


            CommonSql res = new CommonSql();
            res.sql = strSql.ToString();
            res.param = parameters;
            return res;
        }
    }
}
