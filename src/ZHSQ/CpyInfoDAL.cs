/*
 * Reads and writes rows of the ZHSQ_CPY_INFO table through MySqlHelper, passing values as named
 * MySqlParameter objects. A single-row read maps the first DataRow through DataRowToModel. List
 * reads call MySqlHelper.QueryPage with this table's name, then convert the DataTable with
 * DataTableToList or serialize it with JsonHelper. Add and Edit decide success from the
 * affected-row count, while Delete reports success whenever the statement runs without throwing.
 * The paging overloads differ only in whether an order string is passed on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.IDAL.ZHSQ;
using ZalbeNo.Common;
using ZalbeNo.Model.ZHSQ;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;


namespace ZalbeNo.OracleDAL.ZHSQ
{
    /// <summary>
    /// 数据访问类:ZHSQ_CPY_INFO
    /// </summary>
    public class CpyInfoDAL : CpyInfoIDAL
    {
        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private void DataRowToModel(ZHSQ_CPY_INFO_Model model, DataRow dr)
        {
             	            // Fills an existing instance, and a DBNull column leaves that property
             	            // unchanged. Every listed column must exist in the row or the DataRow
             	            // indexer throws, so the query must select them all, as select * does.
             	            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_CODE"])) model.CPY_CODE = dr["CPY_CODE"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_NAME"])) model.CPY_NAME = dr["CPY_NAME"].ToString() ;
	            if (!DBNull.Value.Equals(dr["GROUP_ID"])) model.GROUP_ID = dr["GROUP_ID"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_CLASS"])) model.CPY_CLASS = dr["CPY_CLASS"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_INDUSTRY"])) model.CPY_INDUSTRY = dr["CPY_INDUSTRY"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_LOC"])) model.CPY_LOC = dr["CPY_LOC"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_CONCACTS"])) model.CPY_CONCACTS = dr["CPY_CONCACTS"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_TELNUM"])) model.CPY_TELNUM = dr["CPY_TELNUM"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_DEVPOPNAME"])) model.CPY_DEVPOPNAME = dr["CPY_DEVPOPNAME"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_DEVPOPTELNUM"])) model.CPY_DEVPOPTELNUM = dr["CPY_DEVPOPTELNUM"].ToString() ;
        }

        /// <summary>
        /// 对象实体绑定数据(重载)
        /// </summary>
        private ZHSQ_CPY_INFO_Model DataRowToModel(DataRow dr)
        {
            // Same column mapping as the other overload, but into a fresh instance.
            // DataTableToList uses it to build one model per row.
            ZHSQ_CPY_INFO_Model model = new ZHSQ_CPY_INFO_Model();
             	            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_CODE"])) model.CPY_CODE = dr["CPY_CODE"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_NAME"])) model.CPY_NAME = dr["CPY_NAME"].ToString() ;
	            if (!DBNull.Value.Equals(dr["GROUP_ID"])) model.GROUP_ID = dr["GROUP_ID"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_CLASS"])) model.CPY_CLASS = dr["CPY_CLASS"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_INDUSTRY"])) model.CPY_INDUSTRY = dr["CPY_INDUSTRY"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_LOC"])) model.CPY_LOC = dr["CPY_LOC"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_CONCACTS"])) model.CPY_CONCACTS = dr["CPY_CONCACTS"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_TELNUM"])) model.CPY_TELNUM = dr["CPY_TELNUM"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_DEVPOPNAME"])) model.CPY_DEVPOPNAME = dr["CPY_DEVPOPNAME"].ToString() ;
	            if (!DBNull.Value.Equals(dr["CPY_DEVPOPTELNUM"])) model.CPY_DEVPOPTELNUM = dr["CPY_DEVPOPTELNUM"].ToString() ;
            return model;
        }

        /// <summary>
        /// DataTable 转成 List类型
        /// </summary>
        private List<ZHSQ_CPY_INFO_Model> DataTableToList(DataTable dt)
        {
            // An empty table gives an empty list, never null.
            List<ZHSQ_CPY_INFO_Model> modelList = new List<ZHSQ_CPY_INFO_Model>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    modelList.Add(DataRowToModel(dr));
                }
            }
            return modelList;
        }


        #region  BasicMethod

		/// <summary>
        /// 根据ID 得到实体
        /// </summary>
        public ZHSQ_CPY_INFO_Model GetModelByID(string ID)
        {
            ZHSQ_CPY_INFO_Model model =null;
            // The id is bound as a VarChar parameter of size 36 instead of being concatenated into
            // the SQL.
            string strSql = "select * from ZHSQ_CPY_INFO where ID=@ID";
            MySqlParameter[] paras ={
                            new MySqlParameter("@ID", MySqlDbType.VarChar,36),                   };
            paras[0].Value = ID;
            DataTable dt = MySqlHelper.QueryTable(strSql, paras);
            // Only the first matching row is mapped; with no rows the method returns null.
            if (dt.Rows.Count>0)
            {
                model = new ZHSQ_CPY_INFO_Model();
                DataRowToModel(model, dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }


		/// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZHSQ_CPY_INFO_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ZHSQ_CPY_INFO ");
            // ID is not among the inserted columns, so the new row's ID comes from the table
            // definition, not from model.ID.
            strSql.Append("(CPY_CODE,CPY_NAME,GROUP_ID,CPY_CLASS,CPY_INDUSTRY,CPY_LOC,CPY_CONCACTS,CPY_TELNUM,CPY_DEVPOPNAME,CPY_DEVPOPTELNUM)");
            strSql.Append("values");
            strSql.Append("(@CPY_CODE,@CPY_NAME,@GROUP_ID,@CPY_CLASS,@CPY_INDUSTRY,@CPY_LOC,@CPY_CONCACTS,@CPY_TELNUM,@CPY_DEVPOPNAME,@CPY_DEVPOPTELNUM)");
            MySqlParameter[] paras ={
 new MySqlParameter("@CPY_CODE", MySqlDbType.VarChar,50),
  new MySqlParameter("@CPY_NAME", MySqlDbType.VarChar,50),
  new MySqlParameter("@GROUP_ID", MySqlDbType.VarChar,36),
  new MySqlParameter("@CPY_CLASS", MySqlDbType.VarChar,36),
  new MySqlParameter("@CPY_INDUSTRY", MySqlDbType.VarChar,36),
  new MySqlParameter("@CPY_LOC", MySqlDbType.VarChar,50),
  new MySqlParameter("@CPY_CONCACTS", MySqlDbType.VarChar,50),
  new MySqlParameter("@CPY_TELNUM", MySqlDbType.VarChar,50),
  new MySqlParameter("@CPY_DEVPOPNAME", MySqlDbType.VarChar,50),
  new MySqlParameter("@CPY_DEVPOPTELNUM", MySqlDbType.VarChar,50)                                };
            // Values are assigned by index, so the order of these lines must match the order of
            // the parameter array above.
            paras[0].Value = model.CPY_CODE;
            paras[1].Value = model.CPY_NAME;
            paras[2].Value = model.GROUP_ID;
            paras[3].Value = model.CPY_CLASS;
            paras[4].Value = model.CPY_INDUSTRY;
            paras[5].Value = model.CPY_LOC;
            paras[6].Value = model.CPY_CONCACTS;
            paras[7].Value = model.CPY_TELNUM;
            paras[8].Value = model.CPY_DEVPOPNAME;
            paras[9].Value = model.CPY_DEVPOPTELNUM;
            // Returns true only if at least one row was inserted. A database error is not caught
            // here and reaches the caller.
            int ret = MySqlHelper.ExecuteSql(strSql.ToString(), paras);
            if (ret>0)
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
        public bool Delete(string IDList)
        {
            // Ids are separated by the three-character sequence ','. For example, "a','b" yields a
            // and b, bound as @ID0 and @ID1 to give "ID in(@ID0,@ID1)". Null or empty input yields
            // a single empty id.
            string[] ids = (IDList ?? "").Split(new[] { "','" }, StringSplitOptions.None);
            List<string> names = new List<string>();
            MySqlParameter[] paras = new MySqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                names.Add("@ID" + i);
                paras[i] = new MySqlParameter("@ID" + i, ids[i]);
            }
            string strSql = "delete from ZHSQ_CPY_INFO where ID in(" + string.Join(",", names) + ")";
            // Success means only that no exception was thrown. A delete that matches no rows still
            // returns true, and any exception returns false.
            try
            {
                MySqlHelper.ExecuteSql(strSql, paras);
                return true;
            }
            catch
            {
                return false;
            }
            
        }

		/// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Edit(ZHSQ_CPY_INFO_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // All ten business columns are overwritten from the model, so a null property writes
            // NULL rather than keeping the stored value.
            strSql.Append("update ZHSQ_CPY_INFO set ");
            strSql.Append("CPY_CODE=@CPY_CODE,");
            strSql.Append("CPY_NAME=@CPY_NAME,");
            strSql.Append("GROUP_ID=@GROUP_ID,");
            strSql.Append("CPY_CLASS=@CPY_CLASS,");
            strSql.Append("CPY_INDUSTRY=@CPY_INDUSTRY,");
            strSql.Append("CPY_LOC=@CPY_LOC,");
            strSql.Append("CPY_CONCACTS=@CPY_CONCACTS,");
            strSql.Append("CPY_TELNUM=@CPY_TELNUM,");
            strSql.Append("CPY_DEVPOPNAME=@CPY_DEVPOPNAME,");
            strSql.Append("CPY_DEVPOPTELNUM=@CPY_DEVPOPTELNUM ");
            strSql.Append(" where ID=@ID");
            // Parameters are built with their values and matched by name, so their order in the
            // array does not matter.
            MySqlParameter[] paras ={
new MySqlParameter("@CPY_CODE",model.CPY_CODE),
            new MySqlParameter("@CPY_NAME",model.CPY_NAME),
            new MySqlParameter("@GROUP_ID",model.GROUP_ID),
            new MySqlParameter("@CPY_CLASS",model.CPY_CLASS),
            new MySqlParameter("@CPY_INDUSTRY",model.CPY_INDUSTRY),
            new MySqlParameter("@CPY_LOC",model.CPY_LOC),
            new MySqlParameter("@CPY_CONCACTS",model.CPY_CONCACTS),
            new MySqlParameter("@CPY_TELNUM",model.CPY_TELNUM),
            new MySqlParameter("@CPY_DEVPOPNAME",model.CPY_DEVPOPNAME),
            new MySqlParameter("@CPY_DEVPOPTELNUM",model.CPY_DEVPOPTELNUM),
            new MySqlParameter("@ID",model.ID)};
            // Returns true when the driver reports at least one affected row. Exceptions are not
            // caught.
            int ret = MySqlHelper.ExecuteSql(strSql.ToString(), paras);
            if (ret>0)
            {
                return true;
            }
            else
            {
                return false;
            }


        }


		/// <summary>
        /// 分页获取数据列表
        /// </summary>
		public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
		{
			// Serializes the DataTable from QueryPage directly, not the mapped model list.
			return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
		}

        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
		public List<ZHSQ_CPY_INFO_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // Runs the same page query and maps each row into a new model through DataTableToList.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }

        /// <summary>
        /// 分页获取数据列表(带排序)
        /// </summary>
        public List<ZHSQ_CPY_INFO_Model> QueryList(int PageIndex, int PageSize, string strwhere,string order)
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            // strwhere is passed unchanged to MySqlHelper.QueryPage together with the fixed table
            // name. Paging and the where clause are handled inside that helper.
            return MySqlHelper.QueryPage(PageIndex, PageSize,"ZHSQ_CPY_INFO",strwhere);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Same as the three-argument overload, with the order string also passed to
            // MySqlHelper.QueryPage.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_CPY_INFO", strwhere,order);
        }

		
        /// <summary>
        /// 根据分页进行查询
        /// </summary>
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int n = 0;
            // Page size goes before page index in this call, with "*" as the column list and the
            // last three arguments null. The out count lands in the local n, and the method
            // returns nothing.
            SqlPagerHelperOra.Select(PageSize, PageIndex, out n, "ZHSQ_CPY_INFO", "*", null, null, null);
        }
		
		#endregion
    }
}
