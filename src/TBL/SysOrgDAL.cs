/*
 * Reads and writes rows of the TBL_SYS_ORG table through MySqlHelper and maps each row to a
 * TBL_SYS_ORG_Model. Single-row lookups, Add, Edit and Delete bind their values as MySqlParameter
 * objects. Count and the paged queries instead take a condition string written by the caller. The
 * paged methods all go through QueryPage, whose DataTable is then either serialized by JsonHelper
 * or converted to models by DataTableToList. The class keeps no state between calls, so each
 * method issues its own statement through the helper.
 */
using System;
using System.Data;
using System.Text;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
using ZalbeNo.Common;
using System.Collections.Generic;
using ZalbeNo.IDAL.TBL;
using MySql.Data.MySqlClient;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
    /// <summary> 
    /// 组织机构SysOrg数据访问实现类
    /// </summary>
    public class SysOrgDAL : SysOrgIDAL
    {
        #region DataRow转换模型
        /// <summary>
        /// 从DataRow转换成TBL_SYS_ORG_Model实体
        /// </summary>
        /// <param name="model">要转换的实体</param>
        /// <param name="dr">DataRow</param>
        private void DataRowToModel(TBL_SYS_ORG_Model model, DataRow dr)
        {
            // Each column is copied only when it is not DBNull, so a NULL in the database leaves
            // the matching property at whatever value the model already held. Every value is
            // stored as its string form, whatever the column type. Indexing a column the row lacks
            // throws, so the row must come from a query that selects all eleven columns, as the
            // select * lookups do.
            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
            if (!DBNull.Value.Equals(dr["PID"])) model.PID = dr["PID"].ToString();
            if (!DBNull.Value.Equals(dr["AREA_ID"])) model.AREA_ID = dr["AREA_ID"].ToString();
            if (!DBNull.Value.Equals(dr["AREA_IDS"])) model.AREA_IDS = dr["AREA_IDS"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_TYPE"])) model.ORG_TYPE = dr["ORG_TYPE"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_CODE"])) model.ORG_CODE = dr["ORG_CODE"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_NAME"])) model.ORG_NAME = dr["ORG_NAME"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_ADDR"])) model.ORG_ADDR = dr["ORG_ADDR"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_PERSON"])) model.ORG_PERSON = dr["ORG_PERSON"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_TEL"])) model.ORG_TEL = dr["ORG_TEL"].ToString();
            if (!DBNull.Value.Equals(dr["IS_DEL"])) model.IS_DEL = dr["IS_DEL"].ToString();
        }
        /// <summary>
        /// 从DataRow转换成TBL_SYS_ORG_Model实体
        /// </summary>
        /// <param name="dr">DataRow</param>
        private TBL_SYS_ORG_Model DataRowToModel(DataRow dr)
        {            
            // Same mapping as the overload above, but on a fresh model, so NULL columns leave the
            // property at the model's default. DataTableToList uses this form once per row.
            TBL_SYS_ORG_Model model = new TBL_SYS_ORG_Model();

            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
            if (!DBNull.Value.Equals(dr["PID"])) model.PID = dr["PID"].ToString();
            if (!DBNull.Value.Equals(dr["AREA_ID"])) model.AREA_ID = dr["AREA_ID"].ToString();
            if (!DBNull.Value.Equals(dr["AREA_IDS"])) model.AREA_IDS = dr["AREA_IDS"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_TYPE"])) model.ORG_TYPE = dr["ORG_TYPE"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_CODE"])) model.ORG_CODE = dr["ORG_CODE"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_NAME"])) model.ORG_NAME = dr["ORG_NAME"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_ADDR"])) model.ORG_ADDR = dr["ORG_ADDR"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_PERSON"])) model.ORG_PERSON = dr["ORG_PERSON"].ToString();
            if (!DBNull.Value.Equals(dr["ORG_TEL"])) model.ORG_TEL = dr["ORG_TEL"].ToString();
            if (!DBNull.Value.Equals(dr["IS_DEL"])) model.IS_DEL = dr["IS_DEL"].ToString();

            return model;
        }
        /// <summary>
        /// 从DataTable转换成List实体List
        /// </summary>
        /// <param name="dt">DataTable</param>
        private List<TBL_SYS_ORG_Model> DataTableToList(DataTable dt)
        {
            List<TBL_SYS_ORG_Model> modelList = new List<TBL_SYS_ORG_Model>();
            // An empty table yields an empty list rather than null, so callers can iterate the
            // result directly.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    modelList.Add(DataRowToModel(dr));
                }
            }
            return modelList;
        }
        #endregion

        #region   查询实体对象
        /// <summary>
        /// 查询数据条数
        /// </summary>        
        /// <param name="strwhere">查询条件</param>
        public int Count(string strwhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from TBL_SYS_ORG ");
            // The condition is appended verbatim after WHERE, so it must be a complete SQL
            // expression without the keyword itself. Null or empty counts the whole table.
            // Example: "IS_DEL='0'" gives select count(1) from TBL_SYS_ORG  where IS_DEL='0'.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            try
            {
                return MySqlHelper.GetCount(strSql.ToString());
            }
            catch
            {
                // Any failure, including a malformed condition, is reported as 0, so a caller
                // cannot tell an error from an empty table.
                return 0;
            }
        }
        /// <summary>
        /// 根据ID得到对象实体
        /// </summary>
        /// <param name="ID">ID</param>
        public TBL_SYS_ORG_Model GetModelByID(string ID)
        {
            TBL_SYS_ORG_Model model = null;
            string sql = "select * from TBL_SYS_ORG where ID=@ID";
            // The ID is bound as a VarChar parameter of size 36 instead of being placed into the
            // SQL text.
            MySqlParameter[] parameters = new MySqlParameter[]{
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = ID;
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);

            // Only the first matching row is mapped. When nothing matches the method returns null,
            // so callers must check before use.
            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_ORG_Model();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据OrgCode得到对象实体
        /// </summary>
        /// <param name="OrgCode">OrgCode</param>
        public TBL_SYS_ORG_Model GetModelByOrgCode(string OrgCode)
        {
            TBL_SYS_ORG_Model model = null;
            // Same pattern as GetModelByID but keyed on ORG_CODE with a size-50 parameter. If
            // several rows share the code, whichever row the query returns first is the one used.
            string sql = "select * from TBL_SYS_ORG where ORG_CODE=@ORG_CODE";
            MySqlParameter[] parameters = new MySqlParameter[]{
					new MySqlParameter("@ORG_CODE", MySqlDbType.VarChar,50)};
            parameters[0].Value = OrgCode;
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);

            if (dt.Rows.Count > 0)
            {
                model = new TBL_SYS_ORG_Model();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region   执行简单SQL语句
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(TBL_SYS_ORG_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // ID is not in the column list and model.ID is never read here; the model's other ten
            // properties fill the ten placeholders.
            strSql.Append("insert into TBL_SYS_ORG (PID,AREA_ID,AREA_IDS,ORG_TYPE,ORG_CODE,ORG_NAME,ORG_ADDR,ORG_PERSON,ORG_TEL,IS_DEL)");
            strSql.Append("values");
            strSql.Append("(@PID,@AREA_ID,@AREA_IDS,@ORG_TYPE,@ORG_CODE,@ORG_NAME,@ORG_ADDR,@ORG_PERSON,@ORG_TEL,@IS_DEL)");

            MySqlParameter[] parameters = new MySqlParameter[]{
    					new MySqlParameter("@PID",MySqlDbType.VarChar,36),
			            new MySqlParameter("@AREA_ID",MySqlDbType.VarChar,36),
			            new MySqlParameter("@AREA_IDS",MySqlDbType.VarChar,500),
			            new MySqlParameter("@ORG_TYPE",MySqlDbType.VarChar,1),
			            new MySqlParameter("@ORG_CODE",MySqlDbType.VarChar,50),
			            new MySqlParameter("@ORG_NAME",MySqlDbType.VarChar,50),
			            new MySqlParameter("@ORG_ADDR",MySqlDbType.VarChar,50),
			            new MySqlParameter("@ORG_PERSON",MySqlDbType.VarChar,50),
			            new MySqlParameter("@ORG_TEL",MySqlDbType.VarChar,50),
			            new MySqlParameter("@IS_DEL",MySqlDbType.VarChar,1)};
            
   			            // Indexes must follow the order in which the parameters were declared
   			            // above: index 0 is @PID and index 9 is @IS_DEL.
   			            parameters[0].Value = model.PID;
            parameters[1].Value = model.AREA_ID;
            parameters[2].Value = model.AREA_IDS;
            parameters[3].Value = model.ORG_TYPE;
            parameters[4].Value = model.ORG_CODE;
            parameters[5].Value = model.ORG_NAME;
            parameters[6].Value = model.ORG_ADDR;
            parameters[7].Value = model.ORG_PERSON;
            parameters[8].Value = model.ORG_TEL;
            parameters[9].Value = model.IS_DEL;

            int ret = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // Success means ExecuteSql reported at least one affected row.
            if (ret > 0)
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
        public bool Edit(TBL_SYS_ORG_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // Sets nine columns from the model and matches the row by ID. IS_DEL is not in the SET
            // list, so an edit never changes it.
            strSql.Append("update TBL_SYS_ORG set ");
            strSql.Append("PID=@PID,");
			strSql.Append("AREA_ID=@AREA_ID,");
			strSql.Append("AREA_IDS=@AREA_IDS,");
			strSql.Append("ORG_TYPE=@ORG_TYPE,");
			strSql.Append("ORG_CODE=@ORG_CODE,");
			strSql.Append("ORG_NAME=@ORG_NAME,");
			strSql.Append("ORG_ADDR=@ORG_ADDR,");
			strSql.Append("ORG_PERSON=@ORG_PERSON,");
			strSql.Append("ORG_TEL=@ORG_TEL ");
            strSql.Append(" where ID=@ID");
            // Unlike Add, these use the name/value constructor, so each parameter's type and size
            // are inferred from its value.
            MySqlParameter[] parameters = new MySqlParameter[]{
					new MySqlParameter("@PID",model.PID),
			        new MySqlParameter("@AREA_ID",model.AREA_ID),
			        new MySqlParameter("@AREA_IDS",model.AREA_IDS),
			        new MySqlParameter("@ORG_TYPE",model.ORG_TYPE),
			        new MySqlParameter("@ORG_CODE",model.ORG_CODE),
			        new MySqlParameter("@ORG_NAME",model.ORG_NAME),
			        new MySqlParameter("@ORG_ADDR",model.ORG_ADDR),
			        new MySqlParameter("@ORG_PERSON",model.ORG_PERSON),
			        new MySqlParameter("@ORG_TEL",model.ORG_TEL),
			        new MySqlParameter("@ID",model.ID)};
            int ret = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // Returns false when no row counted as affected, for example when model.ID matches no
            // row.
            if (ret > 0)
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
        public bool Delete(string IDList)
        {
            // IDList is expected as IDs joined by the three-character separator ',' (quote, comma,
            // quote). Null becomes an empty string, which still yields one empty ID. Example:
            // "a1','b2','c3" splits into three IDs, bound as @ID0, @ID1 and @ID2.
            string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            string[] names = new string[ids.Length];
            MySqlParameter[] parameters = new MySqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                names[i] = "@ID" + i;
                parameters[i] = new MySqlParameter(names[i], ids[i]);
            }
            // Only the generated placeholder names go into the SQL text, so for the example above
            // the statement reads delete from TBL_SYS_ORG where ID in(@ID0,@ID1,@ID2).
            string sql = "delete from TBL_SYS_ORG where ID in(" + string.Join(",", names) + ")";
            try
            {
                // The affected-row count is ignored here. The result is true whenever ExecuteSql
                // does not throw, even if no ID matched, and false on any exception.
                MySqlHelper.ExecuteSql(sql, parameters);
                return true;
            }
            catch
            {
                return false;
            }           
        }
        #endregion

        #region   简单SQL语句

        /// <summary>
        /// 分页获取数据列表JSON
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns>JSON</returns>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Serializes the same page that QueryPage returns. The four-argument overload below
            // differs only by also passing a sort order.
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
        }
        /// <summary>
        /// 分页获取数据列表JSON
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序条件</param>
        /// <returns>JSON</returns>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <returns>List实体List</returns>
        public List<TBL_SYS_ORG_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // Runs the same page query and maps each row with DataTableToList, so an empty page
            // gives an empty list.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序条件</param>
        /// <returns>List实体List</returns>
        public List<TBL_SYS_ORG_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            // Paging itself is done by MySqlHelper.QueryPage. This method only supplies the table
            // name and passes strwhere through untouched.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_ORG", strwhere);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序条件</param>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // order is handed to the helper as given, alongside the same table name and condition.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_ORG", strwhere, order);
        }

        /// <summary>
        /// 调用分页存储过程
        /// </summary>
        /// <param name="PageIndex">分页索引</param>
        /// <param name="PageSize">分页大小</param>
        /// <param name="strwhere">查询条件</param>
        /// <param name="order">排序条件</param>
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int total = 0;
            SqlPagerHelperOra.Select(PageSize, PageIndex, out total, "TBL_SYS_ORG", "*", null, null, null);
        }

        #endregion
    }
}
