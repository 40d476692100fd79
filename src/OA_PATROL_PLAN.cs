/*
 * Maps rows of the OA_PATROL_PLAN MySQL table to and from the model class of the same name,
 * sending parameterized statements through the project's MySqlHelper. Each write (Add, Update,
 * Delete, DeleteList) builds its SQL text and a matching parameter array, runs it with ExecuteSql,
 * and reports success as at least one affected row. Reads that return models all pass through
 * DataRowToModel: GetModel converts a single row, and QueryList chains QueryPage into
 * DataTableToList. GetList, GetRecordCount and QueryPage append a caller-supplied condition string
 * directly after WHERE. The class has no fields, so its methods share no state and can be called
 * in any order.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
using ZalbeNo.Model;
using System.Collections.Generic;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL
{
    /// <summary>
    /// 数据访问类:OA_PATROL_PLAN
    /// </summary>
    public class OA_PATROL_PLAN : IOA_PATROL_PLAN
    {
        public OA_PATROL_PLAN()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Counts matching rows instead of loading them, and leaves the yes or no decision to
            // MySqlHelper.Exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_PATROL_PLAN");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            // The ID is bound with a declared width of 36. Add, Update, Delete and GetModel
            // declare the same width for ID.
            parameters[0].Value = ID;

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.OA_PATROL_PLAN model)
        {
            // Inserts eighteen columns, and U_PER and U_TIME are not among them. A new row
            // therefore records only the creation fields A_PER and A_TIME, and only Update ever
            // writes the update fields.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_PATROL_PLAN(");
            strSql.Append("ID,ORG_ID,NAME,CYCLE,WORK_DAY,S_TIME,E_TIME,EMP_ID,EMP_NAME,SPOT_IDS,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,SPOT_NAMES,A_PER,A_TIME)");
            strSql.Append(" values (");
            strSql.Append("@ID,@ORG_ID,@NAME,@CYCLE,@WORK_DAY,@S_TIME,@E_TIME,@EMP_ID,@EMP_NAME,@SPOT_IDS,@STATE,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@SPOT_NAMES,@A_PER,@A_TIME)");
            // The assignments below index into this array by position. Adding or moving a column
            // means changing the column list, the values list, this array and the index
            // assignments together. EXTENDCODE1 is declared without a size here and in Update.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@CYCLE", MySqlDbType.VarChar,1),
					new MySqlParameter("@WORK_DAY", MySqlDbType.VarChar,20),
					new MySqlParameter("@S_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@E_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_IDS", MySqlDbType.VarChar,4000),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_NAMES", MySqlDbType.VarChar,4000),
					new MySqlParameter("@A_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50)};
            // The ID comes from the model and nothing here generates one, so the caller must set
            // it before calling Add.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.ORG_ID;
            parameters[2].Value = model.NAME;
            parameters[3].Value = model.CYCLE;
            parameters[4].Value = model.WORK_DAY;
            parameters[5].Value = model.S_TIME;
            parameters[6].Value = model.E_TIME;
            parameters[7].Value = model.EMP_ID;
            parameters[8].Value = model.EMP_NAME;
            parameters[9].Value = model.SPOT_IDS;
            parameters[10].Value = model.STATE;
            parameters[11].Value = model.EXTENDCODE1;
            parameters[12].Value = model.EXTENDCODE2;
            parameters[13].Value = model.EXTENDCODE3;
            parameters[14].Value = model.EXTENDCODE4;
            parameters[15].Value = model.SPOT_NAMES;
            parameters[16].Value = model.A_PER;
            parameters[17].Value = model.A_TIME;

            // Nothing in this method catches exceptions, so any exception the helper raises
            // reaches the caller instead of becoming false.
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
        public bool Update(ZalbeNo.Model.OA_PATROL_PLAN model)
        {
            // Overwrites every column except ID, A_PER and A_TIME. Creation fields therefore
            // survive an update, while U_PER and U_TIME take the model's values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_PATROL_PLAN set ");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("NAME=@NAME,");
            strSql.Append("CYCLE=@CYCLE,");
            strSql.Append("WORK_DAY=@WORK_DAY,");
            strSql.Append("S_TIME=@S_TIME,");
            strSql.Append("E_TIME=@E_TIME,");
            strSql.Append("EMP_ID=@EMP_ID,");
            strSql.Append("EMP_NAME=@EMP_NAME,");
            strSql.Append("SPOT_IDS=@SPOT_IDS,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
            strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
            strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
            strSql.Append("SPOT_NAMES=@SPOT_NAMES,");
            strSql.Append("U_PER=@U_PER,");
            strSql.Append("U_TIME=@U_TIME");
            strSql.Append(" where ID=@ID ");
            // @ID comes last here to follow the where clause. That shifts every other index down
            // by one compared with Add, and the assignments below must keep that offset.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@CYCLE", MySqlDbType.VarChar,1),
					new MySqlParameter("@WORK_DAY", MySqlDbType.VarChar,20),
					new MySqlParameter("@S_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@E_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_IDS", MySqlDbType.VarChar,4000),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_NAMES", MySqlDbType.VarChar,4000),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = model.ORG_ID;
            parameters[1].Value = model.NAME;
            parameters[2].Value = model.CYCLE;
            parameters[3].Value = model.WORK_DAY;
            parameters[4].Value = model.S_TIME;
            parameters[5].Value = model.E_TIME;
            parameters[6].Value = model.EMP_ID;
            parameters[7].Value = model.EMP_NAME;
            parameters[8].Value = model.SPOT_IDS;
            parameters[9].Value = model.STATE;
            parameters[10].Value = model.EXTENDCODE1;
            parameters[11].Value = model.EXTENDCODE2;
            parameters[12].Value = model.EXTENDCODE3;
            parameters[13].Value = model.EXTENDCODE4;
            parameters[14].Value = model.SPOT_NAMES;
            parameters[15].Value = model.U_PER;
            parameters[16].Value = model.U_TIME;
            parameters[17].Value = model.ID;

            // Returns false when no row has the model's ID, because the statement then affects
            // nothing.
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

            // Deletes rows whose ID equals the argument. Deleting an ID that is already gone
            // returns false rather than raising an error.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_PATROL_PLAN ");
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
            strSql.Append("delete from OA_PATROL_PLAN ");
            MySqlParameter[] parameters;
            // The placeholder text returned by BuildInClause goes inside the IN parentheses. The
            // parameters it hands back through the out argument go to the same ExecuteSql call, so
            // both must come from this one call.
            strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
            // True means at least one listed ID was deleted, not that every listed ID was.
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
        public ZalbeNo.Model.OA_PATROL_PLAN GetModel(string ID)
        {

            StringBuilder strSql = new StringBuilder();
            // Selects the twenty columns that DataRowToModel reads, including U_PER and U_TIME,
            // which Add never writes.
            strSql.Append("select ID,ORG_ID,NAME,CYCLE,WORK_DAY,S_TIME,E_TIME,EMP_ID,EMP_NAME,SPOT_IDS,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,SPOT_NAMES,A_PER,A_TIME,U_PER,U_TIME from OA_PATROL_PLAN ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            ZalbeNo.Model.OA_PATROL_PLAN model = new ZalbeNo.Model.OA_PATROL_PLAN();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // Only the first returned row is converted. Null means no row had that ID.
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
        public ZalbeNo.Model.OA_PATROL_PLAN DataRowToModel(DataRow row)
        {
            ZalbeNo.Model.OA_PATROL_PLAN model = new ZalbeNo.Model.OA_PATROL_PLAN();
            // A null row yields an empty model rather than null.
            if (row != null)
            {
                // Each check compares with null, but a DataRow returns DBNull.Value for a database
                // NULL, and DBNull's ToString gives an empty string, so NULL columns arrive as "".
                // Indexing a column the row's table lacks throws, so any query feeding this method
                // must select all twenty names.
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["NAME"] != null)
                {
                    model.NAME = row["NAME"].ToString();
                }
                if (row["CYCLE"] != null)
                {
                    model.CYCLE = row["CYCLE"].ToString();
                }
                if (row["WORK_DAY"] != null)
                {
                    model.WORK_DAY = row["WORK_DAY"].ToString();
                }
                if (row["S_TIME"] != null)
                {
                    model.S_TIME = row["S_TIME"].ToString();
                }
                if (row["E_TIME"] != null)
                {
                    model.E_TIME = row["E_TIME"].ToString();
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,ORG_ID,NAME,CYCLE,WORK_DAY,S_TIME,E_TIME,EMP_ID,EMP_NAME,SPOT_IDS,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,SPOT_NAMES,A_PER,A_TIME,U_PER,U_TIME ");
            strSql.Append(" FROM OA_PATROL_PLAN ");
            // strWhere must not be null because Trim is called on it. An empty or blank string
            // returns the whole table, and any other text is appended after WHERE exactly as
            // given, with no parameters.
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
            strSql.Append("select count(1) FROM OA_PATROL_PLAN ");
            // strWhere follows the same rule as GetList: it must be non-null, and blank means
            // every row is counted.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = MySqlHelper.GetSingle(strSql.ToString());
            // A null scalar is reported as 0. Otherwise Convert.ToInt32 turns the value of
            // count(1) into an int.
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
        private List<ZalbeNo.Model.OA_PATROL_PLAN> DataTableToList(DataTable dt)
        {
            List<ZalbeNo.Model.OA_PATROL_PLAN> modelList = new List<ZalbeNo.Model.OA_PATROL_PLAN>();
            // An empty table yields an empty list, never null, and models keep the table's row
            // order.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    ZalbeNo.Model.OA_PATROL_PLAN model = new ZalbeNo.Model.OA_PATROL_PLAN();

                    model = DataRowToModel(row);
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ZalbeNo.Model.OA_PATROL_PLAN> QueryList(int PageIndex, int PageSize, String strwhere, String order)
        {
            // Uses the same filtering, ordering and paging as QueryPage, with each row converted
            // by DataRowToModel.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Page numbers start at 1. PageIndex 3 with PageSize 20 gives Skip 40, so the clause
            // becomes "limit 40, 20" and returns rows 41 to 60 of the filtered, ordered set.
            int Skip = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // t.* returns every column of the table, which DataRowToModel needs for its twenty
            // named reads when QueryList converts the page.
            strSql.Append("SELECT t.* ");
            strSql.Append("FROM OA_PATROL_PLAN t ");
            // Unlike GetList, a null or empty condition is accepted here and means no filter.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            // The clauses are appended in WHERE, ORDER BY, LIMIT order, which MySQL syntax
            // requires.
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }

            // Without an order, MySQL returns rows in no defined order, so the rows on a given
            // page may differ between calls.
            strSql.Append(" limit " + Skip.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.QueryTable(strSql.ToString());
        }
        #endregion
    }
}
