/*
 * Reads and writes rows of the OA_ALREADYPROCESSED MySQL table, one record per ID, and maps result
 * rows onto the model object of the same name. Every method builds its SQL in a StringBuilder and
 * passes it, with MySqlParameter values where it has any, to the shared MySqlHelper, which opens
 * the connection and runs the statement. Reads go through DataRowToModel, either directly or
 * through DataTableToList for paged lists. addAlrea only builds a statement and hands it back
 * without running it, so the caller decides when the copy from OA_WAITPROCESSED happens.
 */
using ZalbeNo.Common;
using ZalbeNo.IDAL;
using ZalbeNo.Model;
using ZalbeNo.Model.OA;
using MySql.Data.MySqlClient;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace ZalbeNo.OracleDAL
{
    public class OA_ALREADYPROCESSED : IOA_ALREADYPROCESSED
    {
        public OA_ALREADYPROCESSED()
        { }
        #region BasicMethod
        ///// <summary>
        ///// 是否存在该记录
        ///// </summary>
        public bool Exists(string ID)
        {
            // The ID is sent as a parameter and never spliced into the text; count(1) gives 0 or
            // more, and MySqlHelper.Exists turns that into the boolean.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_ALREADYPROCESSED");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters =  {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.OA_ALREADYPROCESSED model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_ALREADYPROCESSED(");
            // Only these ten columns are written; APPLE_ID and APPLE_NAME, which GetModel reads,
            // are left to the table's defaults on insert.
            strSql.Append("ID,TASK_ID,TASK_TYPE,PPL_ID,PPL_NAME,R_TIME,SORT,STATE,A_TIME,A_OPINION)");
            strSql.Append(" values (");
            strSql.Append("@ID,@TASK_ID,@TASK_TYPE,@PPL_ID,@PPL_NAME,@R_TIME,@SORT,@STATE,@A_TIME,@A_OPINION)");
            MySqlParameter[] parameters =  {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TASK_TYPE", MySqlDbType.VarChar,20),
					new MySqlParameter("@PPL_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@PPL_NAME", MySqlDbType.VarChar,36),
					new MySqlParameter("@R_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SORT", MySqlDbType.Int32,4),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,2),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_OPINION", MySqlDbType.VarChar,2000)};
            // Values are assigned by array index, so each index must match the position of its
            // parameter in the array above; adding a column means adding it to the column list,
            // the values list, the array and these assignments together.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.TASK_ID;
            parameters[2].Value = model.TASK_TYPE;
            parameters[3].Value = model.PPL_ID;
            parameters[4].Value = model.PPL_NAME;
            parameters[5].Value = model.R_TIME;
            parameters[6].Value = model.SORT;
            parameters[7].Value = model.STATE;
            parameters[8].Value = model.A_TIME;
            parameters[9].Value = model.A_OPINION;

            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // The result is true only when the insert changed at least one row.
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
        public bool Update(ZalbeNo.Model.OA_ALREADYPROCESSED model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column except ID is overwritten from the model, so any property left unset on
            // the model is written as-is rather than kept from the stored row.
            strSql.Append("update OA_ALREADYPROCESSED set ");
            strSql.Append("TASK_ID=@TASK_ID,");
            strSql.Append("TASK_TYPE=@TASK_TYPE,");
            strSql.Append("PPL_ID=@PPL_ID,");
            strSql.Append("PPL_NAME=@PPL_NAME,");
            strSql.Append("R_TIME=@R_TIME,");
            strSql.Append("SORT=@SORT,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("A_TIME=@A_TIME,");
            strSql.Append("A_OPINION=@A_OPINION");
            strSql.Append(" where ID=@ID ");
            // Here @ID is placed last and the SET columns come first, which is why the index of
            // each value below is shifted by one compared with Add.
            MySqlParameter[] parameters =  {
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TASK_TYPE", MySqlDbType.VarChar,20),
					new MySqlParameter("@PPL_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@PPL_NAME", MySqlDbType.VarChar,36),
					new MySqlParameter("@R_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SORT", MySqlDbType.Int32,4),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,2),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_OPINION", MySqlDbType.VarChar,2000),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = model.TASK_ID;
            parameters[1].Value = model.TASK_TYPE;
            parameters[2].Value = model.PPL_ID;
            parameters[3].Value = model.PPL_NAME;
            parameters[4].Value = model.R_TIME;
            parameters[5].Value = model.SORT;
            parameters[6].Value = model.STATE;
            parameters[7].Value = model.A_TIME;
            parameters[8].Value = model.A_OPINION;
            parameters[9].Value = model.ID;

            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // Returns false when the reported affected-row count is 0, for example when no row has
            // the given ID.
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

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_ALREADYPROCESSED ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            // Deleting an ID that is not there reports 0 rows and so returns false rather than
            // throwing.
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
            strSql.Append("delete from OA_ALREADYPROCESSED ");
            List<string> names = new List<string>();
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            // Each comma-separated item becomes its own numbered parameter, so IDs never enter the
            // SQL text. For example "'a1', 'b2'" gives @ID0 = a1 and @ID1 = b2, and the clause
            // reads "where ID in (@ID0,@ID1)". An empty string still splits into one empty item,
            // so it deletes only rows whose ID is empty, and a null list throws on Split.
            foreach (string item in IDlist.Split(','))
            {
                string name = "@ID" + parameters.Count;
                MySqlParameter parameter = new MySqlParameter(name, MySqlDbType.VarChar, 36);
                // Spaces are stripped first and then the single quotes around the item, so both
                // quoted and bare IDs are accepted.
                parameter.Value = item.Trim().Trim('\'');
                names.Add(name);
                parameters.Add(parameter);
            }
            strSql.Append(" where ID in (" + string.Join(",", names) + ")  ");
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters.ToArray());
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
        public ZalbeNo.Model.OA_ALREADYPROCESSED GetModel(string ID)
        {

            StringBuilder strSql = new StringBuilder();
            // APPLE_ID and APPLE_NAME are selected here because DataRowToModel reads both; a query
            // missing either column would make the row indexer throw.
            strSql.Append("select ID,TASK_ID,TASK_TYPE,PPL_ID,PPL_NAME,R_TIME,SORT,STATE,A_TIME,A_OPINION,APPLE_ID,APPLE_NAME from OA_ALREADYPROCESSED ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // When several rows share the ID only the first is mapped; no match returns null
            // instead of an empty model.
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
        public ZalbeNo.Model.OA_ALREADYPROCESSED DataRowToModel(DataRow row)
        {
            // A null row gives back a model with no properties set rather than null.
            ZalbeNo.Model.OA_ALREADYPROCESSED model = new ZalbeNo.Model.OA_ALREADYPROCESSED();
            if (row != null)
            {
                // The null checks only guard against a null value; a database NULL arrives as
                // DBNull, whose ToString() is an empty string, so NULL text columns become "".
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["TASK_ID"] != null)
                {
                    model.TASK_ID = row["TASK_ID"].ToString();
                }
                if (row["TASK_TYPE"] != null)
                {
                    model.TASK_TYPE = row["TASK_TYPE"].ToString();
                }
                if (row["PPL_ID"] != null)
                {
                    model.PPL_ID = row["PPL_ID"].ToString();
                }
                if (row["PPL_NAME"] != null)
                {
                    model.PPL_NAME = row["PPL_NAME"].ToString();
                }
                if (row["R_TIME"] != null)
                {
                    model.R_TIME = row["R_TIME"].ToString();
                }
                // SORT is skipped when empty, which covers database NULL, because decimal.Parse
                // would throw on "". An integer such as 3 is read back as the decimal 3.
                if (row["SORT"] != null && row["SORT"].ToString() != "")
                {
                    model.SORT = decimal.Parse(row["SORT"].ToString());
                }
                if (row["STATE"] != null)
                {
                    model.STATE = row["STATE"].ToString();
                }
                if (row["A_TIME"] != null)
                {
                    model.A_TIME = row["A_TIME"].ToString();
                }
                if (row["A_OPINION"] != null)
                {
                    model.A_OPINION = row["A_OPINION"].ToString();
                }
                if (row["APPLE_ID"] != null)
                {
                    model.APPLE_ID = row["APPLE_ID"].ToString();
                }
                if (row["APPLE_NAME"] != null)
                {
                    model.APPLE_NAME = row["APPLE_NAME"].ToString();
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
            strSql.Append("select * ");
            strSql.Append(" FROM OA_ALREADYPROCESSED ");
            // A blank or whitespace-only filter means no WHERE clause and every row is returned.
            // Otherwise the text is appended verbatim as a condition, and a null filter throws on
            // Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM OA_ALREADYPROCESSED ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar is treated as a count of 0; Convert.ToInt32 also accepts the 64-bit
            // integer that MySQL returns for count(1).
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
        /// 获得数据列表
        /// </summary>
        private List<ZalbeNo.Model.OA_ALREADYPROCESSED> DataTableToList(DataTable dt)
        {
            // An empty table yields an empty list, never null, and rows keep their table order.
            List<ZalbeNo.Model.OA_ALREADYPROCESSED> modelList = new List<ZalbeNo.Model.OA_ALREADYPROCESSED>();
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
        public List<ZalbeNo.Model.OA_ALREADYPROCESSED> QueryList(int PageIndex, int PageSize, string strwhere)
        {

            // PageIndex counts from 1: PageIndex 3 with PageSize 10 gives Index 20 and "limit 20,
            // 10", which is rows 21 to 30. PageIndex 1 starts at offset 0.
            int Index = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* FROM oa_alreadyprocessed t  ");
            // Unlike GetList, this only checks for null or empty, so a whitespace-only filter
            // still adds " where " to the text.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            // There is no ORDER BY, so which rows fall on a given page depends on the order MySQL
            // returns them in.
            strSql.Append(" limit " + Index + ", " + PageSize);

            // select * is mapped by DataRowToModel, so the table must have every column it reads,
            // including APPLE_ID and APPLE_NAME.
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString());
            return DataTableToList(dt);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 将代办事项移动至已办事项表中
        /// </summary>
        public CommonSql addAlrea(ZalbeNo.Model.OA_WAITPROCESSED model) {

            StringBuilder strSql = new StringBuilder();
            // The insert lists no columns, so OA_WAITPROCESSED must have the same number of
            // columns, in the same order, as OA_ALREADYPROCESSED. Every waiting row with this
            // TASK_ID is copied, not just one.
            strSql.Append("insert into OA_ALREADYPROCESSED ");
            strSql.Append("select * from OA_WAITPROCESSED w where w.TASK_ID=@TASK_ID");

            MySqlParameter[] parameters =  {
					new MySqlParameter("@TASK_ID",MySqlDbType.VarChar,36)};
            // Only the model's TASK_ID is used; its other properties play no part in the copy.
            parameters[0].Value = model.TASK_ID;

            // The statement is returned unexecuted inside a CommonSql, with its text and
            // parameters, for the caller to run.
            CommonSql sql = new CommonSql();
            sql.sql = strSql.ToString();
            sql.param = parameters;
            return sql;
        }
        /// <summary>
        /// 分页获取已办事项数据
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public DataTable getProcesseList(int PageIndex, int PageSize, string userId)
        {

            // Paging follows QueryList: PageIndex 2 with PageSize 15 gives "limit 15, 15".
            int Index = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // The rows come from OA_PROCESSED_LIST for a single person, newest r_time first, with
            // a_time deciding ties, so each page is cut from a fixed order.
            strSql.Append("select * from OA_PROCESSED_LIST w where w.PPL_ID = @PPL_ID order by r_time desc,a_time desc  ");
            strSql.Append(" limit " + Index + ", " + PageSize);
            MySqlParameter[] parameters =  {
					new MySqlParameter("@PPL_ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = userId;
            // Only the first table of the DataSet is returned; a person with no rows gets an empty
            // table.
            DataTable dt = MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
            return dt;
        }
        #endregion  ExtensionMethod
    }
}
