/*
 * Reads and writes rows of the ZHSQ_FOLDER_INFO table through MySqlHelper and turns them into
 * folder models, tree nodes or JSON. Single-row lookups and writes bind their values as
 * MySqlParameter placeholders. The list, count and paging methods instead take a raw strwhere
 * condition that is appended after WHERE. Every row-to-object path goes through the DataRowToModel
 * overloads or DataRowToTreeNodeModel, which skip DBNull columns and so leave model defaults in
 * place. The class keeps no state of its own, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using ZalbeNo.Common;
using ZalbeNo.IDAL.ZHSQ;
using ZalbeNo.Model.ZHSQ;
using ZalbeNo.Model;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.ZHSQ
{
    public class FolderDAL : FolderIDAL
    {
        /// <summary>
        /// 将一行数据固化到实体
        /// </summary>
        private void DataRowToModel(ZHSQ_FOLDER_INFO_Model model, DataRow dr)
        {
            // Fills a caller-supplied model in place and is used by the single-row lookups. Each
            // column is read by name, so the row must come from a query that returns all nine
            // columns, or the DataRow indexer throws. A DBNull column leaves that property
            // unchanged.
            if (!dr["ID"].Equals(DBNull.Value)) //ID
                model.ID = dr["ID"].ToString();
            // F_CODE and F_ORDER are parsed from their string form with int.Parse, so a
            // non-integer value throws FormatException and aborts the whole mapping.
            if (!dr["F_CODE"].Equals(DBNull.Value)) //文件夹编码
                model.F_CODE = int.Parse(dr["F_CODE"].ToString());
            if (!dr["F_NAME"].Equals(DBNull.Value)) //文件夹名称
                model.F_NAME = dr["F_NAME"].ToString();
            if (!dr["F_FID"].Equals(DBNull.Value)) //父文件夹编码
                model.F_FID = dr["F_FID"].ToString();
            if (!dr["ORG_ID"].Equals(DBNull.Value)) //组织机构
                model.ORG_ID = dr["ORG_ID"].ToString();
            if (!dr["F_DES"].Equals(DBNull.Value)) //描述
                model.F_DES = dr["F_DES"].ToString();
            if (!dr["USER_CODE"].Equals(DBNull.Value)) //用户ID
                model.USER_CODE = dr["USER_CODE"].ToString();
            if (!dr["F_TIME"].Equals(DBNull.Value)) //时间
                model.F_TIME = dr["F_TIME"].ToString();
            if (!dr["F_ORDER"].Equals(DBNull.Value)) //排序
                model.F_ORDER = int.Parse(dr["F_ORDER"].ToString());
        }

        /// <summary>
        /// Uses the same column mapping as the overload above but returns a new model, and is used
        /// by the list conversion. The two overloads must be kept in step when a column is added or
        /// renamed.
        /// </summary>
        private ZHSQ_FOLDER_INFO_Model DataRowToModel(DataRow dr)
        {
            ZHSQ_FOLDER_INFO_Model model = new ZHSQ_FOLDER_INFO_Model();
            if (!dr["ID"].Equals(DBNull.Value)) //ID
                model.ID = dr["ID"].ToString();
            if (!dr["F_CODE"].Equals(DBNull.Value)) //文件夹编码
                model.F_CODE = int.Parse(dr["F_CODE"].ToString());
            if (!dr["F_NAME"].Equals(DBNull.Value)) //文件夹名称
                model.F_NAME = dr["F_NAME"].ToString();
            if (!dr["F_FID"].Equals(DBNull.Value)) //父文件夹编码
                model.F_FID = dr["F_FID"].ToString();
            if (!dr["ORG_ID"].Equals(DBNull.Value)) //组织机构
                model.ORG_ID = dr["ORG_ID"].ToString();
            if (!dr["F_DES"].Equals(DBNull.Value)) //描述
                model.F_DES = dr["F_DES"].ToString();
            if (!dr["USER_CODE"].Equals(DBNull.Value)) //用户ID
                model.USER_CODE = dr["USER_CODE"].ToString();
            if (!dr["F_TIME"].Equals(DBNull.Value)) //时间
                model.F_TIME = dr["F_TIME"].ToString();
            if (!dr["F_ORDER"].Equals(DBNull.Value)) //排序
                model.F_ORDER = int.Parse(dr["F_ORDER"].ToString());
            return model;
        }

        /// <summary>
        /// Builds a tree node keyed by folder code, with F_CODE as id and F_FID as pId. For
        /// example, a row with F_CODE 3 and F_FID "1" is placed under the node whose id is "1". The
        /// table's ID column is not used here.
        /// </summary>
        private TreeNodeModel DataRowToTreeNodeModel(DataRow dr)
        {
            TreeNodeModel treeNode = new TreeNodeModel();
            if (!dr["F_CODE"].Equals(DBNull.Value)) //ID
                treeNode.id = dr["F_CODE"].ToString();
            if (!dr["F_NAME"].Equals(DBNull.Value)) //文件夹名称
                treeNode.name = dr["F_NAME"].ToString();
            if (!dr["F_FID"].Equals(DBNull.Value)) //父文件夹编码
                treeNode.pId = dr["F_FID"].ToString();
            return treeNode;
        }

        private List<TreeNodeModel> DataTableToTreeList(DataTable dt)
        {
            List<TreeNodeModel> modelList = new List<TreeNodeModel>();
            // An empty table yields an empty list, never null, and rows keep the table's order.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dataRow in dt.Rows)
                {
                    modelList.Add(this.DataRowToTreeNodeModel(dataRow));
                }
            }
            return modelList;
        }

        /// <summary>
        /// Converts every row with the creating DataRowToModel overload, so one bad F_CODE or
        /// F_ORDER value makes the whole conversion throw.
        /// </summary>
        private List<ZHSQ_FOLDER_INFO_Model> DataTableToList(DataTable dt)
        {
            List<ZHSQ_FOLDER_INFO_Model> modelList = new List<ZHSQ_FOLDER_INFO_Model>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dataRow in dt.Rows)
                {
                    modelList.Add(this.DataRowToModel(dataRow));
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获取数据条数
        /// </summary>
        public int Count(string strwhere)
        {
            // strwhere is appended verbatim after WHERE, so it must be a complete SQL condition
            // such as F_FID='1'. A null or empty value counts the whole table.
            string sqlText = "select count(1) from ZHSQ_FOLDER_INFO ";
            if (strwhere != null && strwhere != "")
            {
                sqlText += " where " + strwhere;
            }
            // Any failure in the query is swallowed and reported as 0, so callers cannot tell an
            // error from an empty result.
            try
            {
                return MySqlHelper.GetCount(sqlText);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 通过ID查询一行数据
        /// </summary>
        public ZHSQ_FOLDER_INFO_Model GetModelByID(string Id)
        {
            ZHSQ_FOLDER_INFO_Model model = null;
            // ID is bound as a VarChar of size 36. If several rows match, only the first returned
            // row is mapped, and null is returned when nothing matches.
            string sqlText = "select * from ZHSQ_FOLDER_INFO where ID=@ID";
            MySqlParameter[] parameters = { 
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),};
            parameters[0].Value = Id;
            DataTable dt = MySqlHelper.QueryTable(sqlText, parameters);
            if (dt.Rows.Count > 0)
            {
                model = new ZHSQ_FOLDER_INFO_Model();
                this.DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 通过编码查询一行数据
        /// </summary>
        public ZHSQ_FOLDER_INFO_Model GetModelByCode(string Code)
        {
            ZHSQ_FOLDER_INFO_Model model = null;
            // The code is bound as a string under the @AREA_CODE placeholder and compared with
            // F_CODE. The placeholder name only has to match the one in this SQL text.
            string sqlText = "select * from ZHSQ_FOLDER_INFO where F_CODE=@AREA_CODE";
            MySqlParameter[] parameters = { 
					new MySqlParameter("@AREA_CODE", MySqlDbType.VarChar,50),};
            parameters[0].Value = Code;
            DataTable dt = MySqlHelper.QueryTable(sqlText,parameters);
            if (dt.Rows.Count > 0)
            {
                model = new ZHSQ_FOLDER_INFO_Model();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 新增一行数据
        /// </summary>
        public bool Add(ZHSQ_FOLDER_INFO_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // ID is not in the column list, so model.ID is ignored on insert.
            strSql.Append("insert into ZHSQ_FOLDER_INFO (F_CODE,F_NAME,F_FID,ORG_ID,F_DES,USER_CODE,F_TIME,F_ORDER)");
            strSql.Append("values");
            strSql.Append("(@F_CODE,@F_NAME,@F_FID,@ORG_ID,@F_DES,@USER_CODE,@F_TIME,@F_ORDER)");
            // Positions 0 to 7 in this array must line up with the value assignments below, which
            // fill them by index.
            MySqlParameter[] parameters = {
					new MySqlParameter("@F_CODE", MySqlDbType.Int32,8),
					new MySqlParameter("@F_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@F_FID", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,50), 
					new MySqlParameter("@F_DES", MySqlDbType.VarChar,500),
					new MySqlParameter("@USER_CODE", MySqlDbType.VarChar,50), 
					new MySqlParameter("@F_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@F_ORDER", MySqlDbType.Int32,8)};
            parameters[0].Value = model.F_CODE;
            parameters[1].Value = model.F_NAME;
            parameters[2].Value = model.F_FID;
            parameters[3].Value = model.ORG_ID;
            parameters[4].Value = model.F_DES;
            parameters[5].Value = model.USER_CODE;
            parameters[6].Value = model.F_TIME;
            parameters[7].Value = model.F_ORDER;
            // Success means the driver reported at least one affected row. Exceptions from
            // ExecuteSql are not caught and reach the caller.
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
        /// 修改一行数据
        /// </summary>
        public bool Edit(ZHSQ_FOLDER_INFO_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ZHSQ_FOLDER_INFO set ");
            strSql.Append("F_CODE=@F_CODE,");
            strSql.Append("F_NAME=@F_NAME,");
            strSql.Append("F_FID=@F_FID,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("F_DES=@F_DES, ");
            strSql.Append("USER_CODE=@USER_CODE, ");
            strSql.Append("F_ORDER=@F_ORDER, ");
            strSql.Append("F_TIME=@F_TIME ");
            // Every column except ID is overwritten, so the model must carry all current values,
            // not just the changed ones.
            strSql.Append(" where ID=@ID");
            // Placeholders bind by name, so @ID and @F_ORDER can sit last here while appearing in
            // a different place in the SQL. Indexes 7 and 8 must still match the assignments
            // below.
            MySqlParameter[] parameters = {
					new MySqlParameter("@F_CODE", MySqlDbType.Int32,8),
					new MySqlParameter("@F_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@F_FID", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,50),
					new MySqlParameter("@F_DES", MySqlDbType.VarChar,500),
					new MySqlParameter("@USER_CODE", MySqlDbType.VarChar,50),
					new MySqlParameter("@F_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,50),
                    new MySqlParameter("@F_ORDER", MySqlDbType.Int32,8)};
            parameters[0].Value = model.F_CODE;
            parameters[1].Value = model.F_NAME;
            parameters[2].Value = model.F_FID;
            parameters[3].Value = model.ORG_ID;
            parameters[4].Value = model.F_DES;
            parameters[5].Value = model.USER_CODE;
            parameters[6].Value = model.F_TIME;
            parameters[7].Value = model.ID;
            parameters[8].Value = model.F_ORDER;

            // Returns false when no row with model.ID was updated.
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
        /// 通过ID列表删除一行或多行
        /// </summary>
        public bool Delete(string IDList)
        {
            // IDList is expected as ids joined by the three-character separator "','", so
            // a','b','c splits into a, b and c. A null list becomes one empty id, so the IN list
            // is never empty.
            string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            string[] names = new string[ids.Length];
            MySqlParameter[] parameters = new MySqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                // Each id gets its own placeholder @ID0, @ID1 and so on, so the example above
                // builds ID in(@ID0,@ID1,@ID2).
                names[i] = "@ID" + i;
                parameters[i] = new MySqlParameter(names[i], ids[i]);
            }
            string sqlText = "delete from ZHSQ_FOLDER_INFO where ID in(" + string.Join(",", names) + ")";
            // Returns true whenever the statement runs, even if no row matched, and false on any
            // exception.
            try
            {
                MySqlHelper.ExecuteSql(sqlText, parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 根据条件查询文件夹列表
        /// </summary>
        /// <param name="strwhere">条件</param>
        /// <returns>文件夹列表</returns>
        public DataTable GetModelList(string strwhere)
        {
            // Follows the same strwhere rule as Count, but unlike Count, errors propagate to the
            // caller.
            string strSql = "select * from ZHSQ_FOLDER_INFO ";
            if (strwhere != null && strwhere != "")
            {
                strSql += " where " + strwhere;
            }
            return MySqlHelper.QueryTable(strSql);
        }

        /// <summary>
        /// 根据条件查询文件夹列表
        /// </summary>
        /// <param name="strwhere">条件</param>
        /// <returns>文件夹列表</returns>
        public List<ZHSQ_FOLDER_INFO_Model> GetModelToList(string strwhere)
        {
            // Both the model list and the tree list read through GetModelList, so they accept the
            // same condition text.
            return DataTableToList(this.GetModelList(strwhere));
        }

        /// <summary>
        /// 根据条件查询文件夹树
        /// </summary>
        /// <param name="strwhere">条件</param>
        /// <returns>文件夹树节点列表</returns>
        public List<TreeNodeModel> GetListToTree(string strwhere)
        {
            return DataTableToTreeList(this.GetModelList(strwhere));
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Serializes the paged DataTable from QueryPage with JsonHelper rather than the model
            // list.
            return JsonHelper.ToJson(this.QueryPage(PageIndex, PageSize, strwhere));
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return JsonHelper.ToJson(this.QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        public List<ZHSQ_FOLDER_INFO_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // Paging is done by MySqlHelper.QueryPage on this table name, and the page index, size
            // and strwhere are passed through unchanged.
            return DataTableToList(MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_FOLDER_INFO", strwhere));
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        public List<ZHSQ_FOLDER_INFO_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // The order text is handed to the helper alongside strwhere, and MySqlHelper.QueryPage
            // decides how it is applied.
            return DataTableToList(MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_FOLDER_INFO", strwhere, order));
        }

        /// <summary>
        /// 查询倒叙分页后的数据
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_FOLDER_INFO", strwhere);
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_FOLDER_INFO", strwhere, order);
        }

        /// <summary>
        /// 查询倒叙分页后的数据
        /// </summary>
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int RecordCount = 0;
            SqlPagerHelperOra.Select(PageSize, PageIndex, out RecordCount, "ZHSQ_FOLDER_INFO", "*", null, null, null);
        }
    }
}
