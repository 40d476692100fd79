/*
 * Performs create, read, update, delete and paged queries on the ZHSQ_GROUP_INFO table through
 * MySqlHelper and maps rows to group models. The lookup and write methods bind their values as
 * MySqlParameter objects. The paging and JSON methods pass a raw strwhere condition and optional
 * order text to MySqlHelper.QueryPage. Row mapping goes through two DataRowToModel overloads that
 * skip DBNull columns and convert GRO_ID to an integer. No fields are kept, so the methods can be
 * called in any order.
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
    public class GroupInfoDAL : GroupInfoIDAL
    {
        private void DataRowToModel(ZHSQ_GROUP_INFO_Model model, DataRow dr)
        {
            // Fills an existing model for GetModelByID. All five columns must exist in the row or
            // the name indexer throws, while DBNull values leave the property at its prior value.
            if (!dr["ID"].Equals(DBNull.Value)) //ID
                model.ID = dr["ID"].ToString();
            // GRO_ID goes through its string form into Convert.ToInt32, so a non-numeric value
            // throws FormatException.
            if (!dr["GRO_ID"].Equals(DBNull.Value)) //组ID
                model.GRO_ID = Convert.ToInt32(dr["GRO_ID"].ToString());
            if (!dr["GRO_NAME"].Equals(DBNull.Value)) //组名称
                model.GRO_NAME = dr["GRO_NAME"].ToString();
            if (!dr["GRO_POINTS"].Equals(DBNull.Value)) //组成点数GRO_POINTS
                model.GRO_POINTS = dr["GRO_POINTS"].ToString();
            if (!dr["GRO_DES"].Equals(DBNull.Value)) //描述
                model.GRO_DES = dr["GRO_DES"].ToString();
        }

        /// <summary>
        /// Creating twin of the overload above, used by DataTableToList, so a column change must be
        /// made in both.
        /// </summary>
        private ZHSQ_GROUP_INFO_Model DataRowToModel(DataRow dr)
        {
            ZHSQ_GROUP_INFO_Model model = new ZHSQ_GROUP_INFO_Model();
            if (!dr["ID"].Equals(DBNull.Value)) //ID
                model.ID = dr["ID"].ToString();
            if (!dr["GRO_ID"].Equals(DBNull.Value)) //组ID
                model.GRO_ID = Convert.ToInt32(dr["GRO_ID"].ToString());
            if (!dr["GRO_NAME"].Equals(DBNull.Value)) //组名称
                model.GRO_NAME = dr["GRO_NAME"].ToString();
            if (!dr["GRO_POINTS"].Equals(DBNull.Value)) //组成点数GRO_POINTS
                model.GRO_POINTS = dr["GRO_POINTS"].ToString();
            if (!dr["GRO_DES"].Equals(DBNull.Value)) //描述
                model.GRO_DES = dr["GRO_DES"].ToString();
            return model;
        }

        private List<ZHSQ_GROUP_INFO_Model> DataTableToList(DataTable dt)
        {
            // An empty table gives an empty list rather than null.
            List<ZHSQ_GROUP_INFO_Model> modelList = new List<ZHSQ_GROUP_INFO_Model>();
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
        /// 通过ID查询一行数据
        /// </summary>
        public ZHSQ_GROUP_INFO_Model GetModelByID(string ID)
        {
            ZHSQ_GROUP_INFO_Model model = null;
            // Returns null when no row has the given ID; otherwise only the first row is mapped.
            string sqlText = "select * from ZHSQ_GROUP_INFO where ID=@ID";
            MySqlParameter[] parameters = { 
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),};
            parameters[0].Value = ID;
            DataTable dt = MySqlHelper.QueryTable(sqlText, parameters);
            if (dt.Rows.Count > 0)
            {
                model = new ZHSQ_GROUP_INFO_Model();
                this.DataRowToModel(model, dt.Rows[0]);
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
        public bool Add(ZHSQ_GROUP_INFO_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            // ID is left out of the insert, so model.ID has no effect here.
            strSql.Append("insert into ZHSQ_GROUP_INFO (GRO_ID,GRO_NAME,GRO_POINTS,GRO_DES)");
            strSql.Append("values");
            strSql.Append("(@GRO_ID,@GRO_NAME,@GRO_POINTS,@GRO_DES)");
            // GRO_POINTS and GRO_DES are declared without a size, unlike GRO_NAME, and each slot
            // is filled by index below.
            MySqlParameter[] parameters = {
					new MySqlParameter("@GRO_ID", MySqlDbType.Int32,4),
					new MySqlParameter("@GRO_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@GRO_POINTS", MySqlDbType.VarChar), 
					new MySqlParameter("@GRO_DES", MySqlDbType.VarChar)};
            parameters[0].Value = model.GRO_ID;
            parameters[1].Value = model.GRO_NAME;
            parameters[2].Value = model.GRO_POINTS;
            parameters[3].Value = model.GRO_DES;
            // Returns true only when at least one row was reported inserted; exceptions are not
            // caught.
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
            // IDs are joined by "','", so x','y splits into x and y and becomes ID in(@ID0,@ID1).
            // A null list gives a single empty id.
            string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            string[] names = new string[ids.Length];
            MySqlParameter[] parameters = new MySqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                names[i] = "@ID" + i;
                parameters[i] = new MySqlParameter(names[i], ids[i]);
            }
            string sqlText = "delete from ZHSQ_GROUP_INFO where ID in(" + string.Join(",", names) + ")";
            // Returns true whenever the delete runs, even with no matching row, and false on any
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
        /// 修改一行数据
        /// </summary>
        public bool Edit(ZHSQ_GROUP_INFO_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ZHSQ_GROUP_INFO set ");
            strSql.Append("GRO_ID=@GRO_ID,");
            strSql.Append("GRO_NAME=@GRO_NAME,");
            strSql.Append("GRO_POINTS=@GRO_POINTS,");
            strSql.Append("GRO_DES=@GRO_DES ");
            strSql.Append(" where ID=@ID");
            // These parameters are built from their values, so the driver infers each type instead
            // of using declared types and sizes as in Add. They bind by name, so their order need
            // not follow the SQL.
            MySqlParameter[] parameters = {
					new MySqlParameter("@GRO_ID", model.GRO_ID),
					new MySqlParameter("@GRO_NAME", model.GRO_NAME),
					new MySqlParameter("@GRO_POINTS", model.GRO_POINTS),
					new MySqlParameter("@GRO_DES", model.GRO_DES),
					new MySqlParameter("@ID",model.ID)};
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
        /// 查询列表
        /// </summary>
        public string QueryJsonList(int PageIndex, int PageSize, string strwhere)
        {
            // Serializes the raw paged DataTable, not the model list.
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
        public List<ZHSQ_GROUP_INFO_Model> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // strwhere is passed unchanged to MySqlHelper.QueryPage along with the table name, so
            // it must be valid condition text for this table.
            return DataTableToList(MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_GROUP_INFO", strwhere));
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        public List<ZHSQ_GROUP_INFO_Model> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // The order text also goes to the helper unchanged.
            return DataTableToList(MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_GROUP_INFO", strwhere, order));
        }

        /// <summary>
        /// 查询倒叙分页后的数据
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_GROUP_INFO", strwhere);
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "ZHSQ_GROUP_INFO", strwhere, order);
        }

        /// <summary>
        /// 查询倒叙分页后的数据
        /// </summary>
        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order)
        {
            int RecordCount = 0;
            SqlPagerHelperOra.Select(PageSize, PageIndex, out RecordCount, "ZHSQ_GROUP_INFO", "*", null, null, null);
        }
    }
}
