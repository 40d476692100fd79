/*
 * Stores and reads expert records in the FIRE_EXPERT MySQL table for the IFIRE_EXPERT contract.
 * Writes build parameterised SQL, pass it to MySqlHelper and reduce the affected-row count to a
 * bool. Reads return a DataSet, a DataTable, or models mapped by a single DataRowToModel. That
 * mapper accepts several column sets: the paged and top-N queries add the looked-up columns
 * FIELD_NAME and BelongToAreaName, the top-N query also adds a constant Category, and the mapper
 * copies each only when the result has it. Add generates its own ID and does not write it back to
 * the model. The class holds no state.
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
    using System.Text;
    using MySqlHelper = ZalbeNo.Common.MySqlHelper;

    public class FIRE_EXPERT : IFIRE_EXPERT
    {
        public FIRE_EXPERT()
        {
        }
        /// <summary>
        /// True when MySqlHelper.Exists finds a row with this ID; the ID is bound as a VarChar of
        /// size 0x24 (36).
        /// </summary>
        public bool Exists(string ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from FIRE_EXPERT");
            builder.Append(" where ID=@ID ");
            MySqlParameter[] parameters = new MySqlParameter[] { new MySqlParameter("@ID", MySqlDbType.VarChar, 0x24) };
            parameters[0].Value = ID;
            return MySqlHelper.Exists(builder.ToString(), parameters);
        }
        /// <summary>
        /// Inserts a new expert under a freshly generated ID; model.ID is ignored and not updated,
        /// so the new key cannot be read from the model afterwards. Creation audit values go into
        /// A_PER and A_TIME, while U_PER and U_TIME are left out of the insert.
        /// </summary>
        public bool Add(ZalbeNo.Model.FIRE.FIRE_EXPERT model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into FIRE_EXPERT(");
            builder.Append("ID,NAME,FIELD,PROF,UNIT_NAME,UNIT_ADDR,M_PHONE,F_PHONE,ORG_ID,A_PER,A_TIME,PHOTO,EXTENDCODE1)");
            builder.Append(" values (");
            builder.Append("@ID,@NAME,@FIELD,@PROF,@UNIT_NAME,@UNIT_ADDR,@M_PHONE,@F_PHONE,@ORG_ID,@A_PER,@A_TIME,@PHOTO,@EXTENDCODE1)");
            // Parameters are built from a name and a value with no explicit type or size, so the
            // provider infers each type from the model value. Guid.ToString("N") yields 32 hex
            // digits without hyphens, which fits the 36-character ID size used elsewhere.
            MySqlParameter[] parameters = new MySqlParameter[] {
                new MySqlParameter("@ID", Guid.NewGuid().ToString("N")), 
                new MySqlParameter("@NAME", model.NAME), 
                new MySqlParameter("@FIELD", model.FIELD), 
                new MySqlParameter("@PROF", model.PROF), 
                new MySqlParameter("@UNIT_NAME", model.UNIT_NAME), 
                new MySqlParameter("@UNIT_ADDR", model.UNIT_ADDR), 
                new MySqlParameter("@M_PHONE", model.M_PHONE), 
                new MySqlParameter("@F_PHONE", model.F_PHONE), 
                new MySqlParameter("@ORG_ID", model.ORG_ID), 
                new MySqlParameter("@A_PER", model.A_PER), 
                new MySqlParameter("@A_TIME", model.A_TIME), 
                new MySqlParameter("@PHOTO", model.PHOTO), 
                new MySqlParameter("@EXTENDCODE1", model.EXTENDCODE1)
            };

            // Returns true when at least one row was inserted.
            int num = MySqlHelper.ExecuteSql(builder.ToString(), parameters);
            if (num > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Overwrites the editable columns of the row with model.ID and records the editor in U_PER
        /// and U_TIME. A_PER and A_TIME, set by Add, are not touched. Returns false when no row has
        /// that ID.
        /// </summary>
        public bool Update(ZalbeNo.Model.FIRE.FIRE_EXPERT model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update FIRE_EXPERT set ");
            builder.Append("NAME=@NAME,");
            builder.Append("FIELD=@FIELD,");
            builder.Append("PROF=@PROF,");
            builder.Append("UNIT_NAME=@UNIT_NAME,");
            builder.Append("UNIT_ADDR=@UNIT_ADDR,");
            builder.Append("M_PHONE=@M_PHONE,");
            builder.Append("F_PHONE=@F_PHONE,");
            builder.Append("ORG_ID=@ORG_ID,");
            builder.Append("U_PER=@U_PER,");
            builder.Append("U_TIME=@U_TIME,");
            builder.Append("PHOTO=@PHOTO,");
            builder.Append(" EXTENDCODE1=@EXTENDCODE1");
            builder.Append(" where ID=@ID ");
            // Sizes are declared per column, with FIELD only 2 characters wide. The array order
            // must match the indexes 0 to 12 assigned below, with ID last because it binds the
            // WHERE clause.
            MySqlParameter[] parameters = new MySqlParameter[] {
                new MySqlParameter("@NAME", MySqlDbType.VarChar, 100), 
                new MySqlParameter("@FIELD", MySqlDbType.VarChar, 2), 
                new MySqlParameter("@PROF", MySqlDbType.VarChar, 100), 
                new MySqlParameter("@UNIT_NAME", MySqlDbType.VarChar, 100), 
                new MySqlParameter("@UNIT_ADDR", MySqlDbType.VarChar, 100), 
                new MySqlParameter("@M_PHONE", MySqlDbType.VarChar, 100), 
                new MySqlParameter("@F_PHONE", MySqlDbType.VarChar, 100), 
                new MySqlParameter("@ORG_ID", MySqlDbType.VarChar, 0x24), 
                new MySqlParameter("@U_PER", MySqlDbType.VarChar, 50), 
                new MySqlParameter("@U_TIME", MySqlDbType.VarChar, 50), 
                new MySqlParameter("@PHOTO", MySqlDbType.VarChar, 100), 
                new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar, 50), 
                new MySqlParameter("@ID", MySqlDbType.VarChar, 0x24)
                
            };
            parameters[0].Value = model.NAME;
            parameters[1].Value = model.FIELD;
            parameters[2].Value = model.PROF;
            parameters[3].Value = model.UNIT_NAME;
            parameters[4].Value = model.UNIT_ADDR;
            parameters[5].Value = model.M_PHONE;
            parameters[6].Value = model.F_PHONE;
            parameters[7].Value = model.ORG_ID;
            parameters[8].Value = model.U_PER;
            parameters[9].Value = model.U_TIME;
            parameters[10].Value = model.PHOTO;
            parameters[11].Value = model.EXTENDCODE1;
            parameters[12].Value = model.ID;
            int num = MySqlHelper.ExecuteSql(builder.ToString(), parameters);
            if (num > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Removes one expert by ID; returns false when no row matched.
        /// </summary>
        public bool Delete(string ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from FIRE_EXPERT ");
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
        /// Deletes every expert whose ID is in IDlist. MySqlHelper.BuildInClause produces the IN
        /// placeholder text and the parameters that go with it. Returns true when at least one row
        /// was deleted.
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from FIRE_EXPERT ");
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
        /// Reads one expert by ID and maps the first returned row through DataRowToModel, or
        /// returns null when there is none. The select list has no FIELD_NAME, BelongToAreaName or
        /// CATEGORY, so those stay at their defaults on the result.
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_EXPERT GetModel(string ID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ID,NAME,FIELD,PROF,UNIT_NAME,UNIT_ADDR,M_PHONE,F_PHONE,A_PER,A_TIME,U_PER,U_TIME,PHOTO,ORG_ID,EXTENDCODE1,EXTENDCODE2 from FIRE_EXPERT ");
            builder.Append(" where ID=@ID ");
            MySqlParameter[] parameters = new MySqlParameter[] { new MySqlParameter("@ID", MySqlDbType.VarChar, 0x24) };
            parameters[0].Value = ID;
            ZalbeNo.Model.FIRE.FIRE_EXPERT fire_expert = new ZalbeNo.Model.FIRE.FIRE_EXPERT();
            DataSet set = MySqlHelper.Query(builder.ToString(), parameters);
            if (set.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(set.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Copies columns into a new model; a null row gives an empty model. The twelve columns
        /// from ID through U_TIME are read unconditionally and throw ArgumentException if absent,
        /// so every query that feeds this mapper must return them. For SQL NULL the indexer yields
        /// DBNull.Value, which passes the != null test and is stored as an empty string.
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_EXPERT DataRowToModel(DataRow row)
        {
            ZalbeNo.Model.FIRE.FIRE_EXPERT fire_expert = new ZalbeNo.Model.FIRE.FIRE_EXPERT();
            if (row != null)
            {
                if (row["ID"] != null)
                {
                    fire_expert.ID = row["ID"].ToString();
                }
                if (row["NAME"] != null)
                {
                    fire_expert.NAME = row["NAME"].ToString();
                }
                if (row["FIELD"] != null)
                {
                    fire_expert.FIELD = row["FIELD"].ToString();
                }
                if (row["PROF"] != null)
                {
                    fire_expert.PROF = row["PROF"].ToString();
                }
                if (row["UNIT_NAME"] != null)
                {
                    fire_expert.UNIT_NAME = row["UNIT_NAME"].ToString();
                }
                if (row["UNIT_ADDR"] != null)
                {
                    fire_expert.UNIT_ADDR = row["UNIT_ADDR"].ToString();
                }
                if (row["M_PHONE"] != null)
                {
                    fire_expert.M_PHONE = row["M_PHONE"].ToString();
                }
                if (row["F_PHONE"] != null)
                {
                    fire_expert.F_PHONE = row["F_PHONE"].ToString();
                }
                if (row["A_PER"] != null)
                {
                    fire_expert.A_PER = row["A_PER"].ToString();
                }
                if (row["A_TIME"] != null)
                {
                    fire_expert.A_TIME = row["A_TIME"].ToString();
                }
                if (row["U_PER"] != null)
                {
                    fire_expert.U_PER = row["U_PER"].ToString();
                }
                if (row["U_TIME"] != null)
                {
                    fire_expert.U_TIME = row["U_TIME"].ToString();
                }
                // From here on, columns that only some queries return are checked with
                // Columns.Contains before they are read.
                if (row.Table.Columns.Contains("PHOTO") && row["PHOTO"] != null)
                {
                    fire_expert.PHOTO = row["PHOTO"].ToString();
                }
                if (row.Table.Columns.Contains("ORG_ID") && row["ORG_ID"] != null)
                {
                    fire_expert.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row.Table.Columns.Contains("FIELD_NAME") && row["FIELD_NAME"] != null)
                { 
                    fire_expert.FIELD_NAME = row["FIELD_NAME"].ToString();
                }
                // EXTENDCODE1 has no Contains check, so the row must carry that column. Blank or
                // whitespace values, including NULL read as an empty string, leave the property at
                // its default.
                if (!string.IsNullOrWhiteSpace(row["EXTENDCODE1"].ToString()))
                {
                    fire_expert.EXTENDCODE1 = row["EXTENDCODE1"].ToString();
                }
                // BelongToAreaName comes from the area lookup subquery. A NULL there, meaning no
                // area_code matched, leaves the property at its default.
                if (row.Table.Columns.Contains("BelongToAreaName") && !string.IsNullOrWhiteSpace(row["BelongToAreaName"].ToString()))
                {
                    fire_expert.BelongToAreaName = row["BelongToAreaName"].ToString();
                }
                // CATEGORY is produced only by QueryTopExperts, as its constant Category column.
                // DataColumnCollection lookups ignore case, so that alias matches this name.
                if (row.Table.Columns.Contains("CATEGORY"))
                {
                    if (!string.IsNullOrWhiteSpace(row["CATEGORY"].ToString()))
                    {
                        fire_expert.CATEGORY = row["CATEGORY"].ToString();
                    }
                }
            }
            return fire_expert;
        }
        /// <summary>
        /// Returns raw rows for a raw WHERE filter, with a blank filter meaning all rows. strWhere
        /// must be non-null because Trim is called on it. ORG_ID is not in this select list.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ID,NAME,FIELD,PROF,UNIT_NAME,UNIT_ADDR,M_PHONE,F_PHONE,A_PER,A_TIME,U_PER,U_TIME,PHOTO,EXTENDCODE1,EXTENDCODE2 ");
            builder.Append(" FROM FIRE_EXPERT ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            return MySqlHelper.Query(builder.ToString(), new MySqlParameter[0]);
        }
        /// <summary>
        /// Counts experts matching the raw filter and reports 0 when the helper returns null;
        /// strWhere must be non-null.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM FIRE_EXPERT ");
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
        /// Maps each row with the full DataRowToModel; an empty table yields an empty list.
        /// </summary>
        private List<ZalbeNo.Model.FIRE.FIRE_EXPERT> DataTableToList(DataTable dt)
        {
            List<ZalbeNo.Model.FIRE.FIRE_EXPERT> list = new List<ZalbeNo.Model.FIRE.FIRE_EXPERT>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    list.Add(this.DataRowToModel(row));
                }
            }
            return list;
        }
        /// <summary>
        /// Returns one page of models: the table from QueryPage, mapped by DataTableToList.
        /// </summary>
        public List<ZalbeNo.Model.FIRE.FIRE_EXPERT> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return this.DataTableToList(this.QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// Returns one page using LIMIT offset, count, with offset (PageIndex - 1) * PageSize. Each
        /// row also carries FIELD_NAME, the dictionary text whose DIC_VALUE equals t.FIELD under
        /// MOD_CODE 'FIELDTYPE', and BelongToAreaName, the area name whose area_code equals
        /// t.Extendcode1. Either is NULL when nothing matches, and MySQL rejects the statement if a
        /// scalar subquery matches more than one row. strwhere and order are inserted raw and may
        /// use the alias t.
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
           
            int num = (PageIndex - 1) * PageSize;
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT t.*,(SELECT a.DIC_TEXT FROM TBL_SYS_DICDETAIL a WHERE a.MOD_CODE = 'FIELDTYPE' and a.DIC_VALUE = t.FIELD) FIELD_NAME,(select area.Area_Name  from tbl_sys_area area where area.area_code=t.Extendcode1  ) as BelongToAreaName FROM FIRE_EXPERT t  ");

            if ((strwhere != null) && (strwhere != ""))
            {
                sql.Append(" where " + strwhere);
            }
            if ((order != null) && (order != ""))
            {
                sql.Append(" ORDER BY " + order);
            }

            // A PageIndex below 1 gives a negative offset, which is clamped to 0 so the first page
            // is returned. For PageIndex 0 and PageSize 10, the offset -10 becomes 0, giving limit
            // 0, 10.
            num = num < 0 ? 0 : num; 
            sql.Append(" limit " + num.ToString() + ", " + PageSize.ToString());
            return MySqlHelper.QueryTable(sql.ToString());
        }


        /// <summary>
        /// Maps the top-N table through DataTableToList, so each model gets CATEGORY set to 02 from
        /// the constant column.
        /// </summary>
        public List<ZalbeNo.Model.FIRE.FIRE_EXPERT> QueryTopExpertsList(string strwhere, string order, int nums)
        {
            return this.DataTableToList(this.QueryTopExperts(strwhere, order, nums));
        }
        /// <summary>
        /// Returns at most nums experts with the same looked-up columns as QueryPage. The query is
        /// wrapped as derived table tt so that a constant Category column '02' can be added to
        /// every row. The filter, ordering and limit all apply inside the derived table, and nums
        /// defaults to 5 when omitted.
        /// </summary>
        public DataTable QueryTopExperts(string strwhere, string order, int nums = 5)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT tt.*,'02' AS Category FROM (  ");
            builder.Append("SELECT t.*,(SELECT a.DIC_TEXT FROM TBL_SYS_DICDETAIL a WHERE a.MOD_CODE = 'FIELDTYPE' and a.DIC_VALUE = t.FIELD) FIELD_NAME,(select area.Area_Name  from tbl_sys_area area where area.area_code=t.Extendcode1  ) as BelongToAreaName FROM FIRE_EXPERT t  ");
            if ((strwhere != null) && (strwhere != ""))
            {
                builder.Append(" where " + strwhere);
            }
            if ((order != null) && (order != ""))
            {
                builder.Append(" ORDER BY " + order);
            }
            // The limit closes the inner query; for nums 5 the text ends with limit 0, 5) tt.
            builder.Append(" limit 0, " + nums.ToString() + ") tt  ");
            return MySqlHelper.QueryTable(builder.ToString());
        }
    }
}
