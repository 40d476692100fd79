/*
 * Stores and reads patrol spot records in the OA_PATROL_SPOT table through MySqlHelper, and maps
 * table rows to and from ZalbeNo.Model.OA_PATROL_SPOT objects. The single-record reads (GetModel,
 * IFIDGetModel) and the paged read (QueryList, through QueryPage and DataTableToList) each pass
 * every row through DataRowToModel. So a column added to the model must be added to those select
 * lists and to DataRowToModel together. Add works out SORT itself from the number of spots already
 * in the same organisation, while Update writes whatever SORT the model carries. The two tree
 * queries combine one fire_org row with that organisation's spots, so callers get a parent row and
 * its child spots in one table.
 */
using ZalbeNo.Common;
using System;
using System.Data;
using System.Text;
using ZalbeNo.IDAL;

namespace ZalbeNo.OracleDAL
{
    /// <summary>
    /// 数据访问类:OA_PATROL_SPOT
    /// </summary>
    public class OA_PATROL_SPOT : IOA_PATROL_SPOT
    {
        public OA_PATROL_SPOT()
        { }
        #region  ExtensionMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Counts the rows with this ID and leaves the yes/no decision to MySqlHelper.Exists.
            // The parameter is declared as VarChar 36, the same width used for ID everywhere else
            // in this class.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_PATROL_SPOT");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.OA_PATROL_SPOT model)
        {
            // Reads the next SORT value before inserting: the number of spots already stored for
            // this ORG_ID, plus one. For example, an organisation with 4 spots gives the new spot
            // SORT "5". If ORG_ID is null, ORG_ID=NULL matches no rows, so the count is 0 and SORT
            // becomes "1".
            MySql.Data.MySqlClient.MySqlParameter[] countParameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", model.ORG_ID)};
            // count(1)+1 always returns exactly one row, even for an organisation with no spots,
            // so Rows[0] below is always present.
            DataTable dt = MySqlHelper.Query(" SELECT count(1)+1 n from OA_PATROL_SPOT WHERE ORG_ID=@ORG_ID ", countParameters).Tables[0];
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_PATROL_SPOT(");
            strSql.Append("ID,ORG_ID,POINT,NAME,SPOT_NO,DES,ADDR,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,SORT,PHOTO)");
            strSql.Append(" values (");
            // The value list must stay in the same order and have the same count as the column
            // list above, because each placeholder fills its column by position.
            strSql.Append("@ID,@ORG_ID,@POINT,@NAME,@SPOT_NO,@DES,@ADDR,@STATE,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@SORT,@PHOTO)");
            // These parameters take their types from the model values rather than fixed sizes. The
            // null-conditional fallback below turns a missing count into an empty string, and
            // model.SORT itself is never sent.
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", model.ID),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySql.Data.MySqlClient.MySqlParameter("@POINT", model.POINT),
					new MySql.Data.MySqlClient.MySqlParameter("@NAME", model.NAME),
					new MySql.Data.MySqlClient.MySqlParameter("@SPOT_NO", model.SPOT_NO),
					new MySql.Data.MySqlClient.MySqlParameter("@DES", model.DES),
					new MySql.Data.MySqlClient.MySqlParameter("@ADDR", model.ADDR),
					new MySql.Data.MySqlClient.MySqlParameter("@STATE", model.STATE),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE1", model.EXTENDCODE1),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE4", model.EXTENDCODE4),
					new MySql.Data.MySqlClient.MySqlParameter("@SORT",dt.Rows[0][0]?.ToString() ?? ""),
					new MySql.Data.MySqlClient.MySqlParameter("@PHOTO", model.PHOTO)};

            // Reports success only when the insert changed at least one row.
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
        public bool Update(ZalbeNo.Model.OA_PATROL_SPOT model)
        {
            // Overwrites every column except ID, including SORT. A model that was built without
            // reading the row first will blank or reset fields it did not set.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_PATROL_SPOT set ");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("POINT=@POINT,");
            strSql.Append("NAME=@NAME,");
            strSql.Append("SPOT_NO=@SPOT_NO,");
            strSql.Append("DES=@DES,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
            strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
            strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
            strSql.Append("SORT=@SORT,");
            strSql.Append("PHOTO=@PHOTO");
            strSql.Append(" where ID=@ID ");
            // The order of this array must match the index assignments below. For example, index
            // 11 is SORT and index 13 is the ID used in the WHERE clause.
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@POINT", MySql.Data.MySqlClient.MySqlDbType.VarChar,60),
					new MySql.Data.MySqlClient.MySqlParameter("@NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@SPOT_NO", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@DES", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySql.Data.MySqlClient.MySqlParameter("@ADDR", MySql.Data.MySqlClient.MySqlDbType.VarChar,200),
					new MySql.Data.MySqlClient.MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE1", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE2", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE3", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDCODE4", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@SORT", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySql.Data.MySqlClient.MySqlParameter("@PHOTO", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)};
            parameters[0].Value = model.ORG_ID;
            parameters[1].Value = model.POINT;
            parameters[2].Value = model.NAME;
            parameters[3].Value = model.SPOT_NO;
            parameters[4].Value = model.DES;
            parameters[5].Value = model.ADDR;
            parameters[6].Value = model.STATE;
            parameters[7].Value = model.EXTENDCODE1;
            parameters[8].Value = model.EXTENDCODE2;
            parameters[9].Value = model.EXTENDCODE3;
            parameters[10].Value = model.EXTENDCODE4;
            parameters[11].Value = model.SORT;
            parameters[12].Value = model.PHOTO;
            parameters[13].Value = model.ID;

            // Returns false when no row was affected, which includes the case where no row has
            // this ID.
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

            // Removes at most the row whose ID matches. A missing ID gives false rather than an
            // error.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_PATROL_SPOT ");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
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
        ///  批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from OA_PATROL_SPOT ");
            // Splits on commas and binds each piece as its own parameter, named @ID0, @ID1 and so
            // on. For example, "'a', \"b\"" is trimmed of spaces and quotes to the values a and b,
            // and the statement becomes "where ID in (@ID0,@ID1)". A null IDlist throws before any
            // SQL runs.
            string[] ids = IDlist.Split(',');
            MySql.Data.MySqlClient.MySqlParameter[] parameters = new MySql.Data.MySqlClient.MySqlParameter[ids.Length];
            string[] names = new string[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                names[i] = "@ID" + i;
                parameters[i] = new MySql.Data.MySqlClient.MySqlParameter(names[i], MySql.Data.MySqlClient.MySqlDbType.VarChar, 36);
                // Trims spaces first, then single and double quotes, then spaces again. This
                // handles input where quotes sit inside padding, such as " 'x' ".
                parameters[i].Value = ids[i].Trim().Trim('\'', '"').Trim();
            }
            strSql.Append(" where ID in (" + string.Join(",", names) + ")  ");
            // Returns true when any of the listed IDs was deleted, even if others were not found.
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
        public ZalbeNo.Model.OA_PATROL_SPOT GetModel(string ID)
        {

            // Selects the same 14 columns that DataRowToModel reads. Every one of them must be
            // present, or the lookup of that column in the mapper throws.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,ORG_ID,POINT,NAME,SPOT_NO,DES,ADDR,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,SORT,PHOTO from OA_PATROL_SPOT ");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            ZalbeNo.Model.OA_PATROL_SPOT model = new ZalbeNo.Model.OA_PATROL_SPOT();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // Only the first row is mapped. No row gives null rather than an empty model.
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
        public ZalbeNo.Model.OA_PATROL_SPOT DataRowToModel(DataRow row)
        {
            // A null row yields a model with no properties set, not a null result.
            ZalbeNo.Model.OA_PATROL_SPOT model = new ZalbeNo.Model.OA_PATROL_SPOT();
            if (row != null)
            {
                // DataRow indexers return DBNull.Value for SQL NULL, which is not null, so NULL
                // columns become empty strings through ToString. A column missing from the row's
                // table throws instead of being skipped.
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["POINT"] != null)
                {
                    model.POINT = row["POINT"].ToString();
                }
                if (row["NAME"] != null)
                {
                    model.NAME = row["NAME"].ToString();
                }
                if (row["SPOT_NO"] != null)
                {
                    model.SPOT_NO = row["SPOT_NO"].ToString();
                }
                if (row["DES"] != null)
                {
                    model.DES = row["DES"].ToString();
                }
                if (row["ADDR"] != null)
                {
                    model.ADDR = row["ADDR"].ToString();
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
                if (row["SORT"] != null)
                {
                    model.SORT = row["SORT"].ToString();
                }
                if (row["PHOTO"] != null)
                {
                    model.PHOTO = row["PHOTO"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // The select list includes PID, which DataRowToModel does not read. Callers get the
            // raw DataSet, not models.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,ORG_ID,POINT,NAME,SPOT_NO,DES,ADDR,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,PID,SORT,PHOTO ");
            strSql.Append(" FROM OA_PATROL_SPOT ");
            // strWhere is appended as SQL text after "where". An empty or whitespace-only string
            // means no filter, and null throws on Trim.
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
            strSql.Append("select count(1) FROM OA_PATROL_SPOT ");
            // Same filter handling as GetList, so the count matches the rows GetList would return
            // for the same strWhere.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = MySqlHelper.GetSingle(strSql.ToString());
            // A null result from GetSingle is reported as 0 records. Any other value is converted
            // to int.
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
        /// Turns each row of a table into a model through DataRowToModel. An empty table gives an
        /// empty list, never null.
        /// </summary>
        private System.Collections.Generic.List<ZalbeNo.Model.OA_PATROL_SPOT> DataTableToList(DataTable dt)
        {
            System.Collections.Generic.List<ZalbeNo.Model.OA_PATROL_SPOT> modelList = new System.Collections.Generic.List<ZalbeNo.Model.OA_PATROL_SPOT>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    modelList.Add(DataRowToModel(row));
                }
            }
            return modelList;
        }




        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public System.Collections.Generic.List<ZalbeNo.Model.OA_PATROL_SPOT> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // Combines QueryPage with DataTableToList. Since QueryPage selects t.*, the table must
            // keep every column that DataRowToModel reads.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex is 1-based. For example, PageIndex 3 with PageSize 20 gives offset 40, so
            // "limit 40, 20" returns rows 41 to 60 of the ordered result.
            int p_tail = PageSize * (PageIndex - 1);   //set the tail index of selection
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* ");
            strSql.Append("FROM OA_PATROL_SPOT t ");
            // Unlike GetList, a null or empty filter or order is simply left out. Both strings are
            // inserted into the SQL as written.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
          }
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + p_tail + ", " + PageSize);
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        #endregion  ExtensionMethod

        #region  MethodEx

        /// <summary>
        /// Returns a two-level tree. The first row is the organisation itself with pid '0' and sort
        /// '0'. The following rows are its spots with state '0' and the given EXTENDCODE1, each
        /// with pid set to ORG_ID so it hangs under that organisation.
        /// </summary>
        public DataTable getOrgTree(string orgId,string patrolSpotType)
        {
            string sql = "select org_id id,'0' pid,org_name name,'0' sort from fire_org where org_id = @orgId";
            sql += " union ";
            // The trailing ORDER BY applies to the whole UNION result, not just this second
            // select. UNION also drops any rows that are exact duplicates.
            sql += "select id,ORG_ID pid,NAME,sort sort from OA_PATROL_SPOT where org_id = @orgId and state = '0'  and EXTENDCODE1 =@patrolSpotType order by SORT";
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@orgId", orgId),
					new MySql.Data.MySqlClient.MySqlParameter("@patrolSpotType", patrolSpotType)};
            return MySqlHelper.Query(sql, parameters).Tables[0];
        }

        /// <summary>
        /// Like getOrgTree, but covers spots whose EXTENDCODE1 is '1' or '2' and returns
        /// EXTENDCODE1 as a column. The organisation row carries '999' in that column.
        /// </summary>
        public DataTable getOrgTreeCPCS(string orgId)
        {
            string sql = "select org_id id,'0' pid,org_name name,'0' sort,'999' as EXTENDCODE1 from fire_org where org_id = @orgId";
            sql += " union ";
            // This ORDER BY sorts the whole UNION. EXTENDCODE1 descending puts the '999'
            // organisation row first, then type 2 spots, then type 1 spots. convert(SORT, signed)
            // orders SORT numerically, so "10" comes after "9" instead of between "1" and "2".
            sql += "select id,ORG_ID pid,NAME,sort sort ,EXTENDCODE1 from OA_PATROL_SPOT where org_id = @orgId and state = '0'  and EXTENDCODE1 in ('1','2')  ORDER BY EXTENDCODE1 desc, convert(SORT, signed)";
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@orgId", orgId)};
            return MySqlHelper.Query(sql, parameters).Tables[0];
        }

        /// <summary>
        /// 根据数据编码获取一个对象实体
        /// </summary>
        public ZalbeNo.Model.OA_PATROL_SPOT IFIDGetModel(string ORG_ID, string IFID)
        {

            // Looks the spot up by SPOT_NO alone. The filter is not limited to one ORG_ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,ORG_ID,POINT,NAME,SPOT_NO,DES,ADDR,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,SORT,PHOTO from OA_PATROL_SPOT ");
            strSql.Append(" where SPOT_NO=@IFID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@IFID", MySql.Data.MySqlClient.MySqlDbType.VarChar)			};
            parameters[0].Value = IFID;

            ZalbeNo.Model.OA_PATROL_SPOT model = new ZalbeNo.Model.OA_PATROL_SPOT();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // If several rows share the SPOT_NO, the first row returned is mapped. No ORDER BY
            // fixes which one that is. No match gives null.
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
        /// 数据编码是否存在
        /// </summary>
        public bool ExistsSpotNo(string spotNo)
        {
            // Checks SPOT_NO across the whole table, with no organisation filter. The answer comes
            // from MySqlHelper.Exists, the same as Exists does for ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from OA_PATROL_SPOT");
            strSql.Append(" where SPOT_NO=@SPOT_NO ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@SPOT_NO", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
            parameters[0].Value = spotNo;
            
            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }
        #endregion
    }
}
