/*
 * Reads and writes rows of the FIRE_EPUIP_TYPE table in MySQL for the IFIRE_EPUIP_TYPE contract.
 * It turns model objects into parameterised statements and turns result rows back into models.
 * Each method builds its SQL text in a StringBuilder, binds values as MySqlParameter objects and
 * hands both to MySqlHelper. It then reduces the helper's affected-row count to a bool, or its
 * DataSet or DataTable to models. There are two row mappers: DataRowToModel fills all six columns
 * and serves GetModel, while DataRowToModel2 fills only the first four and serves the paged
 * QueryList path. The class holds no state, so its calls need no particular order.
 */
namespace ZalbeNo.OracleDAL.FIRE
{
    using ZalbeNo.Common;
    using ZalbeNo.IDAL.FIRE;
    using ZalbeNo.Model.FIRE;
    using MySql.Data.MySqlClient;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Text;
    using MySqlHelper = ZalbeNo.Common.MySqlHelper;

    public class FIRE_EPUIP_TYPE : IFIRE_EPUIP_TYPE
    {
        public FIRE_EPUIP_TYPE()
        {
        }

        /// <summary>
        /// Reports whether a row with this ID exists; deciding that from the count(1) result is
        /// left to MySqlHelper.Exists. The ID is bound as a VarChar of size 0x24 (36), the same
        /// size used for every ID parameter in this class.
        /// </summary>
        public bool Exists(string ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from FIRE_EPUIP_TYPE");
            builder.Append(" where ID=@ID ");
            MySqlParameter[] parameters = new MySqlParameter[] { new MySqlParameter("@ID", MySqlDbType.VarChar, 0x24) };
            parameters[0].Value = ID;
            return MySqlHelper.Exists(builder.ToString(), parameters);
        }
        /// <summary>
        /// Inserts all six columns from the model, including the caller-supplied ID, so model.ID
        /// must be set before calling. Returns true only when the helper reports at least one
        /// affected row.
        /// </summary>
        public bool Add(ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into FIRE_EPUIP_TYPE(");
            builder.Append("ID,NAME,CODE,TYPE_CODE,EXTENDCODE1,EXTENDCODE2)");
            builder.Append(" values (");
            builder.Append("@ID,@NAME,@CODE,@TYPE_CODE,@EXTENDCODE1,@EXTENDCODE2)");
            // Sizes follow the widths used throughout this class: 36 for ID, 100 for NAME, CODE
            // and TYPE_CODE, and 50 for the two EXTENDCODE columns. The order of this array must
            // match the index assignments below.
            MySqlParameter[] parameters = new MySqlParameter[] { new MySqlParameter("@ID", MySqlDbType.VarChar, 0x24), new MySqlParameter("@NAME", MySqlDbType.VarChar, 100), new MySqlParameter("@CODE", MySqlDbType.VarChar, 100), new MySqlParameter("@TYPE_CODE", MySqlDbType.VarChar, 100), new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar, 50), new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar, 50) };
            parameters[0].Value = model.ID;
            parameters[1].Value = model.NAME;
            parameters[2].Value = model.CODE;
            parameters[3].Value = model.TYPE_CODE;
            parameters[4].Value = model.EXTENDCODE1;
            parameters[5].Value = model.EXTENDCODE2;
            // A positive affected count, such as 1 for one inserted row, maps to true; 0 maps to
            // false.
            int num = MySqlHelper.ExecuteSql(builder.ToString(), parameters);
            if (num > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Overwrites every non-key column of the row whose ID equals model.ID. Returns false when
        /// no row matched that ID, because then no row is affected.
        /// </summary>
        public bool Update(ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update FIRE_EPUIP_TYPE set ");
            builder.Append("NAME=@NAME,");
            builder.Append("CODE=@CODE,");
            builder.Append("TYPE_CODE=@TYPE_CODE,");
            builder.Append("EXTENDCODE1=@EXTENDCODE1,");
            builder.Append("EXTENDCODE2=@EXTENDCODE2");
            builder.Append(" where ID=@ID ");
            // ID comes last here, unlike in Add, because it binds the WHERE clause; the index
            // assignments 0 to 5 below depend on this order. 0x64 is 100, the same size as the
            // other name and code fields.
            MySqlParameter[] parameters = new MySqlParameter[] { new MySqlParameter("@NAME", MySqlDbType.VarChar, 0x64), new MySqlParameter("@CODE", MySqlDbType.VarChar, 100), new MySqlParameter("@TYPE_CODE", MySqlDbType.VarChar, 100), new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar, 50), new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar, 50), new MySqlParameter("@ID", MySqlDbType.VarChar, 0x24) };
            parameters[0].Value = model.NAME;
            parameters[1].Value = model.CODE;
            parameters[2].Value = model.TYPE_CODE;
            parameters[3].Value = model.EXTENDCODE1;
            parameters[4].Value = model.EXTENDCODE2;
            parameters[5].Value = model.ID;
            int num = MySqlHelper.ExecuteSql(builder.ToString(), parameters);
            if (num > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Deletes the single row with this ID; returns false when nothing matched.
        /// </summary>
        public bool Delete(string ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from FIRE_EPUIP_TYPE ");
            builder.Append(" where ID=@ID ");
            MySqlParameter[] parameters = new MySqlParameter[] { new MySqlParameter("@ID", MySqlDbType.VarChar, 0x24) };
            parameters[0].Value = ID;
            int num = MySqlHelper.ExecuteSql(builder.ToString(), parameters);
            if (num > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Deletes several rows in one statement. MySqlHelper.BuildInClause turns IDlist into the
        /// placeholder text placed inside IN (...) and outputs the matching parameters, which must
        /// be passed to ExecuteSql together with that text. Returns true if at least one row was
        /// removed.
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from FIRE_EPUIP_TYPE ");
            MySqlParameter[] parameters;
            builder.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
            int num = MySqlHelper.ExecuteSql(builder.ToString(), parameters);
            if (num > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Loads one model by ID and returns it mapped by DataRowToModel, or null when the query
        /// returns no rows.
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE GetModel(string ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ID,NAME,CODE,TYPE_CODE,EXTENDCODE1,EXTENDCODE2 from FIRE_EPUIP_TYPE ");
            builder.Append(" where ID=@ID ");
            MySqlParameter[] parameters = new MySqlParameter[] { new MySqlParameter("@ID", MySqlDbType.VarChar, 0x24) };
            parameters[0].Value = ID;
            ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE fire_epuip_type = new ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE();
            DataSet set = MySqlHelper.Query(builder.ToString(), parameters);
            // Only Rows[0] is mapped, even if several rows were returned.
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Copies the six columns of a row into a new model; a null row yields an empty model. The
        /// indexer returns DBNull.Value rather than null for SQL NULL, so these checks pass and
        /// DBNull's ToString() stores an empty string. A row missing any of the six columns throws,
        /// because none is checked with Columns.Contains.
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE DataRowToModel(DataRow row)
        {
            ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE fire_epuip_type = new ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE();
            if (row != null)
            {
                if (row["ID"] != null)
                {
                    fire_epuip_type.ID = row["ID"].ToString();
                }
                if (row["NAME"] != null)
                {
                    fire_epuip_type.NAME = row["NAME"].ToString();
                }
                if (row["CODE"] != null)
                {
                    fire_epuip_type.CODE = row["CODE"].ToString();
                }
                if (row["TYPE_CODE"] != null)
                {
                    fire_epuip_type.TYPE_CODE = row["TYPE_CODE"].ToString();
                }
                if (row["EXTENDCODE1"] != null)
                {
                    fire_epuip_type.EXTENDCODE1 = row["EXTENDCODE1"].ToString();
                }
                if (row["EXTENDCODE2"] != null)
                {
                    fire_epuip_type.EXTENDCODE2 = row["EXTENDCODE2"].ToString();
                }
            }
            return fire_epuip_type;
        }
        /// <summary>
        /// Returns all six columns for rows matching strWhere, which is appended verbatim after
        /// WHERE. A blank or whitespace-only strWhere returns every row. strWhere must not be null,
        /// because Trim is called on it.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ID,NAME,CODE,TYPE_CODE,EXTENDCODE1,EXTENDCODE2 ");
            builder.Append(" FROM FIRE_EPUIP_TYPE ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            // No parameters are bound, so any values inside strWhere must already be literal SQL.
            return MySqlHelper.Query(builder.ToString(), new MySqlParameter[0]);
        }
        /// <summary>
        /// Counts rows matching the same kind of raw filter as GetList, with the same non-null
        /// requirement on strWhere. A null result from GetSingle is reported as 0; otherwise the
        /// scalar is converted with Convert.ToInt32.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM FIRE_EPUIP_TYPE ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = MySqlHelper.GetSingle(builder.ToString(), new MySqlParameter[0]);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }
        /// <summary>
        /// Maps every row with DataRowToModel2, so models from this path leave EXTENDCODE1 and
        /// EXTENDCODE2 at their defaults. An empty table gives an empty list.
        /// </summary>
        private List<ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE> DataTableToList(DataTable dt)
        {
            List<ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE> list = new List<ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    list.Add(this.DataRowToModel2(row));
                }
            }
            return list;
        }
        /// <summary>
        /// Returns a paged list of models: QueryPage fetches the raw page and DataTableToList maps
        /// it.
        /// </summary>
        public List<ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return this.DataTableToList(this.QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// Builds a page with MySQL LIMIT offset, count, where offset is (PageIndex - 1) *
        /// PageSize, so PageIndex is 1-based. For PageIndex 3 and PageSize 20 it appends limit 40,
        /// 20. strwhere and order are appended raw, may refer to the alias t, and are skipped when
        /// null or empty.
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            int num = (PageIndex - 1) * PageSize;
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT t.*  FROM FIRE_EPUIP_TYPE t  ");
            if ((strwhere != null) && (strwhere != ""))
            {
                sql.Append(" where " + strwhere);
            }
            if ((order != null) && (order != ""))
            {
                sql.Append(" ORDER BY " + order);
            }
            sql.Append(" limit " + num.ToString() + ", " + PageSize.ToString());
            // QueryTable receives no parameters, so the whole statement is literal text.
            return MySqlHelper.QueryTable(sql.ToString());
        }
        /// <summary>
        /// Does the same mapping as DataRowToModel but only for ID, NAME, CODE and TYPE_CODE, so it
        /// also accepts rows that lack the EXTENDCODE columns.
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE DataRowToModel2(DataRow row)
        {
            ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE fire_epuip_type = new ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE();
            if (row != null)
            {
                if (row["ID"] != null)
                {
                    fire_epuip_type.ID = row["ID"].ToString();
                }
                if (row["NAME"] != null)
                {
                    fire_epuip_type.NAME = row["NAME"].ToString();
                }
                if (row["CODE"] != null)
                {
                    fire_epuip_type.CODE = row["CODE"].ToString();
                }
                if (row["TYPE_CODE"] != null)
                {
                    fire_epuip_type.TYPE_CODE = row["TYPE_CODE"].ToString();
                }
            }
            return fire_epuip_type;
        }
        /// <summary>
        /// Inserts only ID, NAME, CODE and TYPE_CODE, leaving EXTENDCODE1 and EXTENDCODE2 to
        /// whatever the table gives omitted columns. model.ID must be set by the caller.
        /// </summary>
        public bool AddEpuType(ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into FIRE_EPUIP_TYPE(");
            builder.Append("ID,NAME,CODE,TYPE_CODE)");
            builder.Append(" values (");
            builder.Append("@ID,@NAME,@CODE,@TYPE_CODE)");
            MySqlParameter[] parameters = new MySqlParameter[] { new MySqlParameter("@ID", MySqlDbType.VarChar, 0x24), new MySqlParameter("@NAME", MySqlDbType.VarChar, 100), new MySqlParameter("@CODE", MySqlDbType.VarChar, 100), new MySqlParameter("@TYPE_CODE", MySqlDbType.VarChar, 100) };
            parameters[0].Value = model.ID;
            parameters[1].Value = model.NAME;
            parameters[2].Value = model.CODE;
            parameters[3].Value = model.TYPE_CODE;
            int num = MySqlHelper.ExecuteSql(builder.ToString(), parameters);
            if (num > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Updates only NAME, CODE and TYPE_CODE of the row with model.ID and leaves EXTENDCODE1
        /// and EXTENDCODE2 untouched, unlike Update. Returns false when no row matched.
        /// </summary>
        public bool EditEpuType(ZalbeNo.Model.FIRE.FIRE_EPUIP_TYPE model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update FIRE_EPUIP_TYPE set ");
            builder.Append("NAME=@NAME,");
            builder.Append("CODE=@CODE,");
            builder.Append("TYPE_CODE=@TYPE_CODE");
            builder.Append(" where ID=@ID ");
            MySqlParameter[] parameters = new MySqlParameter[] { new MySqlParameter("@NAME", MySqlDbType.VarChar, 100), new MySqlParameter("@CODE", MySqlDbType.VarChar, 100), new MySqlParameter("@TYPE_CODE", MySqlDbType.VarChar, 100), new MySqlParameter("@ID", MySqlDbType.VarChar, 0x24) };
            parameters[0].Value = model.NAME;
            parameters[1].Value = model.CODE;
            parameters[2].Value = model.TYPE_CODE;
            parameters[3].Value = model.ID;
            int num = MySqlHelper.ExecuteSql(builder.ToString(), parameters);
            if (num > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Counts rows of the FIRE_EPUIP table rather than FIRE_EPUIP_TYPE, so strWhere must be
        /// written against FIRE_EPUIP's columns. A blank filter counts every row, and a null scalar
        /// is reported as 0.
        /// </summary>
        public int GetEpuTypeCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM FIRE_EPUIP ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = MySqlHelper.GetSingle(builder.ToString(), new MySqlParameter[0]);
            if (single == null)
            {
                return 0;
            }
            return Convert.ToInt32(single);
        }
        /// <summary>
        /// Deletes in bulk like DeleteList, but the result only reports whether the statement ran.
        /// It returns true whenever ExecuteSql returns without throwing, even if zero rows matched,
        /// and false when any exception is thrown.
        /// </summary>
        public bool DelEpuType(string EpuTypeList)
        {
            MySqlParameter[] parameters;
            string cmdText = "delete from FIRE_EPUIP_TYPE where ID in(" + MySqlHelper.BuildInClause(EpuTypeList, "@ID", out parameters) + ")";
            try
            {
                MySqlHelper.ExecuteSql(cmdText, parameters);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
