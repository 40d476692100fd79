/*
 * Reads and writes rows of the OA_KNOWLEDGEBASE table in MySQL for the IOA_KNOWLEDGEBASE
 * interface. The class holds no state. Each method builds its SQL in a StringBuilder and runs it
 * through ZalbeNo.Common.MySqlHelper, which the alias below picks over the connector's own
 * MySqlHelper class. Single-row lookups, inserts, updates and deletes bind ID and field values as
 * named parameters. The list, count and paging methods append caller-written WHERE and ORDER BY
 * text as it is given. GetModel returns rows as models through DataRowToModel, while the list
 * methods return DataSets with joined dictionary text.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using System.Data.Common;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Common;
using ZalbeNo.Model.OA;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.OA
{
    /// <summary>
    /// 数据访问类:OA_KNOWLEDGEBASE
    /// </summary>
    public class OA_KNOWLEDGEBASE : IOA_KNOWLEDGEBASE
    {
        public OA_KNOWLEDGEBASE()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Counts rows whose ID equals the argument, with ID bound as a parameter.
            // MySqlHelper.Exists turns that count query into the boolean result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_KNOWLEDGEBASE");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.OA.OA_KNOWLEDGEBASE model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_KNOWLEDGEBASE(");
            // The column list and the placeholder list must keep the same twenty names in the same
            // order. Each placeholder is then bound by name to one entry of the parameter array
            // that follows.
            strSql.Append("ID,RECORDSNUM,USERS_UID,USERS_NAME,ORG_ID,ORG_NAME,CREATE_TIME,UPDATE_TIME,CLS,NTYPE,ART_TITLE,ART_COME,ART_PIC,ART_SHORT,ART_CONT,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5)");
            strSql.Append(" values (");
            strSql.Append("@ID,@RECORDSNUM,@USERS_UID,@USERS_NAME,@ORG_ID,@ORG_NAME,@CREATE_TIME,@UPDATE_TIME,@CLS,@NTYPE,@ART_TITLE,@ART_COME,@ART_PIC,@ART_SHORT,@ART_CONT,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@RECORDSNUM", model.RECORDSNUM),
					new MySqlParameter("@USERS_UID", model.USERS_UID),
					new MySqlParameter("@USERS_NAME", model.USERS_NAME),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@ORG_NAME", model.ORG_NAME),
					new MySqlParameter("@CREATE_TIME", model.CREATE_TIME),
					new MySqlParameter("@UPDATE_TIME", model.UPDATE_TIME),
					new MySqlParameter("@CLS", model.CLS),
					new MySqlParameter("@NTYPE", model.NTYPE),
					new MySqlParameter("@ART_TITLE", model.ART_TITLE),
					new MySqlParameter("@ART_COME", model.ART_COME),
					new MySqlParameter("@ART_PIC", model.ART_PIC),
					new MySqlParameter("@ART_SHORT", model.ART_SHORT),
					new MySqlParameter("@ART_CONT", model.ART_CONT),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySqlParameter("@EXTEND5", model.EXTEND5)};


            // ExecuteSql gives the affected-row count. A one-row insert reports 1, so true means
            // the row was written and 0 gives false.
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
        public bool Update(ZalbeNo.Model.OA.OA_KNOWLEDGEBASE model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column except ID is overwritten, CREATE_TIME included. Callers should
            // therefore pass a fully filled model, for example one loaded by GetModel and then
            // edited, or stored values are replaced by whatever the model holds.
            strSql.Append("update OA_KNOWLEDGEBASE set ");
            strSql.Append("RECORDSNUM=@RECORDSNUM,");
            strSql.Append("USERS_UID=@USERS_UID,");
            strSql.Append("USERS_NAME=@USERS_NAME,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("ORG_NAME=@ORG_NAME,");
            strSql.Append("CREATE_TIME=@CREATE_TIME,");
            strSql.Append("UPDATE_TIME=@UPDATE_TIME,");
            strSql.Append("CLS=@CLS,");
            strSql.Append("NTYPE=@NTYPE,");
            strSql.Append("ART_TITLE=@ART_TITLE,");
            strSql.Append("ART_COME=@ART_COME,");
            strSql.Append("ART_PIC=@ART_PIC,");
            strSql.Append("ART_SHORT=@ART_SHORT,");
            strSql.Append("ART_CONT=@ART_CONT,");
            strSql.Append("EXTEND1=@EXTEND1,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("EXTEND3=@EXTEND3,");
            strSql.Append("EXTEND4=@EXTEND4,");
            strSql.Append("EXTEND5=@EXTEND5");
            strSql.Append(" where ID=@ID ");
            // ID comes last only to match the WHERE clause. Parameters are matched to placeholders
            // by name, so their position in the array carries no meaning.
            MySqlParameter[] parameters = {
					new MySqlParameter("@RECORDSNUM", model.RECORDSNUM),
					new MySqlParameter("@USERS_UID", model.USERS_UID),
					new MySqlParameter("@USERS_NAME", model.USERS_NAME),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@ORG_NAME", model.ORG_NAME),
					new MySqlParameter("@CREATE_TIME", model.CREATE_TIME),
					new MySqlParameter("@UPDATE_TIME", model.UPDATE_TIME),
					new MySqlParameter("@CLS", model.CLS),
					new MySqlParameter("@NTYPE", model.NTYPE),
					new MySqlParameter("@ART_TITLE", model.ART_TITLE),
					new MySqlParameter("@ART_COME", model.ART_COME),
					new MySqlParameter("@ART_PIC", model.ART_PIC),
					new MySqlParameter("@ART_SHORT", model.ART_SHORT),
					new MySqlParameter("@ART_CONT", model.ART_CONT),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySqlParameter("@EXTEND5", model.EXTEND5),
					new MySqlParameter("@ID", model.ID)};

            // An ID that matches no row updates nothing, so rows is 0 and the method returns
            // false.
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

            // Deletes every row whose ID equals the argument. It returns true only when at least
            // one row was actually removed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_KNOWLEDGEBASE ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};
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
            strSql.Append("delete from OA_KNOWLEDGEBASE ");
            MySqlParameter[] parameters;
            // BuildInClause produces both the placeholder text for the IN list and, through its
            // out argument, the parameters that bind those placeholders. The statement and the
            // parameter array therefore come from one call and must be used together.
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
        public ZalbeNo.Model.OA.OA_KNOWLEDGEBASE GetModel(string ID)
        {

            // Selects all twenty columns, so the row fits DataRowToModel.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,RECORDSNUM,USERS_UID,USERS_NAME,ORG_ID,ORG_NAME,CREATE_TIME,UPDATE_TIME,CLS,NTYPE,ART_TITLE,ART_COME,ART_PIC,ART_SHORT,ART_CONT,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5 from OA_KNOWLEDGEBASE ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

            ZalbeNo.Model.OA.OA_KNOWLEDGEBASE model = new ZalbeNo.Model.OA.OA_KNOWLEDGEBASE();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // Only the first matching row is mapped. An ID with no row yields null rather than an
            // empty model, so callers must test for null.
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
        public ZalbeNo.Model.OA.OA_KNOWLEDGEBASE DataRowToModel(DataRow row)
        {
            // A null row gives back an empty model, not null. Columns are read by name, and the
            // DataRow indexer throws ArgumentException for a name the table lacks. The row must
            // therefore carry all twenty columns: rows from GetModel, GetList and GetDataTableById
            // do, but those from GetListByPage lack ART_CONT and those from GetListByPage2 lack
            // ART_SHORT and ART_CONT.
            ZalbeNo.Model.OA.OA_KNOWLEDGEBASE model = new ZalbeNo.Model.OA.OA_KNOWLEDGEBASE();
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString is the empty string. For the
                // text columns, NULL therefore becomes "".
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                // Because NULL reads as "", the empty-string test is what leaves RECORDSNUM at the
                // model's default for NULL. decimal.Parse reads the text with the current culture
                // and throws FormatException on anything else.
                if (row["RECORDSNUM"] != null && row["RECORDSNUM"].ToString() != "")
                {
                    model.RECORDSNUM = decimal.Parse(row["RECORDSNUM"].ToString());
                }
                if (row["USERS_UID"] != null)
                {
                    model.USERS_UID = row["USERS_UID"].ToString();
                }
                if (row["USERS_NAME"] != null)
                {
                    model.USERS_NAME = row["USERS_NAME"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
                if (row["CREATE_TIME"] != null && row["CREATE_TIME"].ToString() != "")
                {
                    // The value goes through text and back. ToString and DateTime.Parse both use
                    // the current thread culture, so the round trip relies on that culture staying
                    // the same between the two calls. A NULL column leaves the model's default
                    // time untouched.
                    model.CREATE_TIME = DateTime.Parse(row["CREATE_TIME"].ToString());
                }
                if (row["UPDATE_TIME"] != null && row["UPDATE_TIME"].ToString() != "")
                {
                    model.UPDATE_TIME = DateTime.Parse(row["UPDATE_TIME"].ToString());
                }
                if (row["CLS"] != null)
                {
                    model.CLS = row["CLS"].ToString();
                }
                if (row["NTYPE"] != null)
                {
                    model.NTYPE = row["NTYPE"].ToString();
                }
                if (row["ART_TITLE"] != null)
                {
                    model.ART_TITLE = row["ART_TITLE"].ToString();
                }
                if (row["ART_COME"] != null)
                {
                    model.ART_COME = row["ART_COME"].ToString();
                }
                if (row["ART_PIC"] != null)
                {
                    model.ART_PIC = row["ART_PIC"].ToString();
                }
                // ART_SHORT and ART_CONT skip the null test, but the outcome is the same: a NULL
                // becomes an empty string.
                model.ART_SHORT = row["ART_SHORT"].ToString();
                model.ART_CONT = row["ART_CONT"].ToString();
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
                if (row["EXTEND5"] != null)
                {
                    model.EXTEND5 = row["EXTEND5"].ToString();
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
            // strWhere is appended after WHERE as raw SQL text, with no parameters, so the caller
            // writes the whole condition. A blank or whitespace-only string selects every row, and
            // a null strWhere throws at Trim.
            strSql.Append("select ID,RECORDSNUM,USERS_UID,USERS_NAME,ORG_ID,ORG_NAME,CREATE_TIME,UPDATE_TIME,CLS,NTYPE,ART_TITLE,ART_COME,ART_PIC,ART_SHORT,ART_CONT,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5 ");
            strSql.Append(" FROM OA_KNOWLEDGEBASE ");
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
            strSql.Append("select count(1) FROM OA_KNOWLEDGEBASE ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // A null scalar is reported as 0. Otherwise the count(1) value, which MySQL returns as
            // a 64-bit integer, is narrowed to int by Convert.ToInt32.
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
            StringBuilder strSql = new StringBuilder();
            // The inner query adds clsname and ntypename by left-joining the dictionary table
            // twice, once on CLS and once on NTYPE, both filtered on the same mod_code. Left joins
            // keep articles whose code has no dictionary row; their name is then NULL. Wrapping
            // the query as T lets strWhere and orderby use the alias columns clsname and
            // ntypename. ART_CONT is not selected; getArtContById fetches it separately.
            strSql.Append("SELECT *  from (select ");
            strSql.Append(" a.ID,a.RECORDSNUM,a.USERS_UID,a.USERS_NAME,a.ORG_ID,a.ORG_NAME,a.CREATE_TIME,a.UPDATE_TIME,a.CLS,NTYPE,a.ART_TITLE,a.ART_COME,a.ART_PIC,a.ART_SHORT,a.EXTEND1,a.EXTEND2,a.EXTEND3,a.EXTEND4,a.EXTEND5, ");
            strSql.Append(" b.dic_text as clsname , c.dic_text as ntypename ");
            strSql.Append(" from OA_KNOWLEDGEBASE a left join (select *from tbl_sys_dicdetail  where mod_code = 'XFJY_BType') b ");
            strSql.Append(" on a.cls = b.dic_value left join(select* from  tbl_sys_dicdetail where mod_code = 'XFJY_BType')  c ");
            strSql.Append(" on a.ntype = c.dic_value) T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append(" order by " + orderby);
            }
            // Only a negative start is clamped; endIndex is left as given. The second LIMIT value
            // is a row count, not an end position. For example, startIndex 20 and endIndex 30 give
            // LIMIT 20 , 10, which is rows 21 to 30. startIndex -5 with endIndex 10 becomes LIMIT
            // 0 , 10.
            startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage2(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // Builds the same joined query with the same WHERE, ORDER BY and LIMIT handling as
            // GetListByPage. The difference is that ART_SHORT is left out as well, so neither long
            // text column is returned.
            strSql.Append("SELECT *  from (select a.ID,a.RECORDSNUM,a.USERS_UID,a.USERS_NAME,a.ORG_ID,a.ORG_NAME,a.CREATE_TIME,a.UPDATE_TIME,a.CLS,a.NTYPE,a.ART_TITLE,a.ART_COME,a.ART_PIC,a.EXTEND1,a.EXTEND2,a.EXTEND3,a.EXTEND4,a.EXTEND5, b.dic_text as clsname , c.dic_text as ntypename ");
            strSql.Append(" from OA_KNOWLEDGEBASE a left join (select *from tbl_sys_dicdetail  where mod_code = 'XFJY_BType') b ");
            strSql.Append(" on a.cls = b.dic_value left join(select* from  tbl_sys_dicdetail where mod_code = 'XFJY_BType')  c ");
            strSql.Append(" on a.ntype = c.dic_value) T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append(" order by " + orderby);
            }
            startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据主键ID获得数据列表
        /// </summary>
        /// <param name="ID">编号</param>
        /// <returns>返回 DataTable数据集</returns>
        public DataTable GetDataTableById(string ID)
        {
            // Runs the same select as GetModel but returns the raw table without mapping. An
            // unknown ID gives an empty table rather than null, and no value is parsed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,RECORDSNUM,USERS_UID,USERS_NAME,ORG_ID,ORG_NAME,CREATE_TIME,UPDATE_TIME,CLS,NTYPE,ART_TITLE,ART_COME,ART_PIC,ART_SHORT,ART_CONT,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5 from OA_KNOWLEDGEBASE ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            return ds.Tables[0];
        }
        #endregion
        /// <summary>
        /// 根据ID获取ART_CONT的内容
        /// </summary>
        /// <returns>返回 DataTable数据集</returns>
        public DataTable getArtContById(string id)
        {
            // Fetches only the ART_CONT column, which both paging queries omit. The returned table
            // is empty when no row has that ID.
            string sql = "select ART_CONT from OA_KNOWLEDGEBASE where id = @ID ";
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", id)			};
            DataTable dt = MySqlHelper.Query(sql, parameters).Tables[0];
            return dt;
        }
        #region  ExtensionMethod

        #endregion
    }
}
