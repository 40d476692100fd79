/*
 * Reads rows of the FIRE_RESOURCES table through the shared MySqlHelper and turns them into
 * FIRE_RESOURCES model objects. GetModel runs a fixed select and passes the first returned row to
 * DataRowToModel. GetList and GetRecordCount append caller-supplied condition text after a where
 * keyword. DataRowToModel is the common mapper, and it handles result sets of different shapes by
 * reading the optional columns only when the row's table contains them.
 */
using System;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.FIRE
{
    /// <summary>
    /// 数据访问类:FIRE_RESOURCES
    /// </summary>
    public class FIRE_RESOURCES : IFIRERESOURCE
    {
        public FIRE_RESOURCES()
        { }
        #region  BasicMethod


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_RESOURCES GetModel()
        {

            // The select has no where clause and an empty parameter array, so the result is
            // whichever row the database returns first; the extended columns such as I_FORM are
            // not selected here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,NUM,NAME,TYPE,ADDR,LON,LAT,GPS,ORG_ID,STA_ID,DVC_SN,COORDINATE_TYPE from FIRE_RESOURCES ");
            MySqlParameter[] parameters = { };

            ZalbeNo.Model.FIRE.FIRE_RESOURCES model = new ZalbeNo.Model.FIRE.FIRE_RESOURCES();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // An empty result gives null rather than an empty model, so callers must check before
            // using the result.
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
        public ZalbeNo.Model.FIRE.FIRE_RESOURCES DataRowToModel(DataRow row)
        {
            ZalbeNo.Model.FIRE.FIRE_RESOURCES model = new ZalbeNo.Model.FIRE.FIRE_RESOURCES();
            // A null row produces a model with every property left at its default. A database NULL
            // arrives through the indexer as DBNull.Value, whose ToString gives an empty string,
            // so NULL columns become "" rather than null.
            if (row != null)
            {
                model.ID = row["ID"]?.ToString() ?? "";
                model.NUM = row["NUM"]?.ToString() ?? "";
                model.NAME = row["NAME"]?.ToString() ?? "";
                model.TYPE = row["TYPE"]?.ToString() ?? "";
                model.ADDR = row["ADDR"]?.ToString() ?? "";
                model.LON = row["LON"]?.ToString() ?? "";
                model.LAT = row["LAT"]?.ToString() ?? "";
                model.GPS = row["GPS"]?.ToString() ?? "";
                model.ORG_ID = row["ORG_ID"]?.ToString() ?? "";
                model.STA_ID = row["STA_ID"]?.ToString() ?? "";
                model.DVC_SN = row["DVC_SN"]?.ToString() ?? "";
                model.DVC_SN = row["DVC_SN"]?.ToString() ?? "";
                // The columns from I_FORM through AREA are selected by GetList but not by
                // GetModel, so each is read only when present; indexing a column the table lacks
                // would throw.
                if (row.Table.Columns.Contains("I_FORM")) {
                    model.I_FORM = row["I_FORM"]?.ToString() ?? "";
                }
                if (row.Table.Columns.Contains("I_HEIGHT")) {
                    model.I_HEIGHT = row["I_HEIGHT"]?.ToString() ?? "";
                }
                if (row.Table.Columns.Contains("HYD_TYPE")) {
                    model.HYD_TYPE = row["HYD_TYPE"]?.ToString() ?? "";
                }
                if (row.Table.Columns.Contains("M_PRE")) {
                    model.M_PRE = row["M_PRE"]?.ToString() ?? "";
                }
                if (row.Table.Columns.Contains("M_DIA")) {
                    model.M_DIA = row["M_DIA"]?.ToString() ?? "";
                }
                if (row.Table.Columns.Contains("FLOW_SIZE")) {
                    model.FLOW_SIZE = row["FLOW_SIZE"]?.ToString() ?? "";
                }
                if (row.Table.Columns.Contains("CAPACITY")) {
                    model.CAPACITY = row["CAPACITY"]?.ToString() ?? "";
                }
                if (row.Table.Columns.Contains("AREA")) {
                    model.AREA = row["AREA"]?.ToString() ?? "";
                }
                // COORDINATE_TYPE is read unconditionally, so every query fed to this mapper must
                // select it.
                model.COORDINATE_TYPE = row["COORDINATE_TYPE"]?.ToString() ?? "";
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // IFNULL turns a NULL COORDINATE_TYPE into '0', so list rows never carry NULL in that
            // column, unlike the row GetModel reads.
            strSql.Append("select ID,NUM,NAME,TYPE,ADDR,LON,LAT,GPS,ORG_ID,STA_ID,DVC_SN,I_FORM,I_HEIGHT,HYD_TYPE,M_PRE,M_DIA,FLOW_SIZE,CAPACITY,AREA,IFNULL(COORDINATE_TYPE,'0') COORDINATE_TYPE ");
            strSql.Append(" FROM FIRE_RESOURCES ");
            // strWhere is appended verbatim as SQL text, so it must be non-null, because Trim on
            // null throws, and must already be a valid condition; blank or whitespace text returns
            // the whole table.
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
            strSql.Append("select count(1) FROM FIRE_RESOURCES ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = MySqlHelper.GetSingle(strSql.ToString());
            // When the helper returns null the count is reported as 0; otherwise the scalar is
            // converted with Convert.ToInt32.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        #endregion  BasicMethod

    }
}
