/*
 * Reads and writes FIRE_ORG rows in MySQL through MySqlHelper, maps them to and from the FIRE_ORG
 * model, and answers list and tree queries about organizations. Writes build INSERT, UPDATE or
 * DELETE statements with parameters and count as successful when a positive affected-row count
 * comes back. DelOrg differs: it reports only whether no exception was thrown. Reads return a
 * DataSet, DataTable or model, and rows are mapped by DataRowToModel, DataRowToModel2 (used for
 * every list through DataTableToList) or DataRowToModel3, each of which expects the column set of
 * the query that feeds it. Hierarchy queries pass an org id to database functions that return
 * comma-separated id lists, then filter FIRE_ORG with find_in_set.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.Model.FIRE;
using ZalbeNo.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.FIRE
{
	 	//FIRE_ORG
		public class FIRE_ORG:IFIRE_ORG
	{
    #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ORG_ID)
        {
            // Builds a count query on ORG_ID and hands it to MySqlHelper.Exists for the yes/no
            // answer. The id travels as a bound parameter, so quotes inside it need no escaping.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from FIRE_ORG");
            strSql.Append(" where ORG_ID=@ORG_ID " );
            // The parameter is declared as VarChar of size 36 and its value is set afterwards by
            // index, so it must stay at index 0.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ORG_ID;

            return MySqlHelper.Exists(strSql.ToString(),parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.FIRE.FIRE_ORG model)
        {
            // Inserts 26 columns. TYPE, SORT, CHARGELEADER, LEADER, INTRODUCTION and the other
            // extra fields that AddOrg writes are not in this column list, so the table supplies
            // whatever it gives to columns left out of an insert.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into FIRE_ORG(");
            strSql.Append("ORG_ID,PID,ORG_NO,ORG_NAME,ATTR,ORG_LEVEL,ORG_TYPE,ADDR,DES,AFF,CODE,CONT,PHONE,LON,LAT,CITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5)");
            strSql.Append(" values (");
            strSql.Append("@ORG_ID,@PID,@ORG_NO,@ORG_NAME,@ATTR,@ORG_LEVEL,@ORG_TYPE,@ADDR,@DES,@AFF,@CODE,@CONT,@PHONE,@LON,@LAT,@CITY,@STATE,@A_PER,@A_TIME,@U_PER,@U_TIME,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@EXTENDCODE5)");
            // Each entry fixes a name, the VarChar type and a size. Values are assigned below by
            // array index, so an entry inserted in the middle shifts every later index, and all
            // following assignments must be renumbered to match.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@PID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NO", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ATTR", MySqlDbType.VarChar,100),
					new MySqlParameter("@ORG_LEVEL", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_TYPE", MySqlDbType.VarChar,2),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,100),
					new MySqlParameter("@DES", MySqlDbType.VarChar,2000),
					new MySqlParameter("@AFF", MySqlDbType.VarChar,100),
					new MySqlParameter("@CODE", MySqlDbType.VarChar,100),
					new MySqlParameter("@CONT", MySqlDbType.VarChar,50),
					new MySqlParameter("@PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@LON", MySqlDbType.VarChar,20),
					new MySqlParameter("@LAT", MySqlDbType.VarChar,20),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@A_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE5", MySqlDbType.VarChar,50)};
            // Indexes 0 to 25 follow the declaration order above: for example, index 16 is @STATE
            // and index 25 is @EXTENDCODE5.
            parameters[0].Value = model.ORG_ID;
            parameters[1].Value = model.PID;
            parameters[2].Value = model.ORG_NO;
            parameters[3].Value = model.ORG_NAME;
            parameters[4].Value = model.ATTR;
            parameters[5].Value = model.ORG_LEVEL;
            parameters[6].Value = model.ORG_TYPE;
            parameters[7].Value = model.ADDR;
            parameters[8].Value = model.DES;
            parameters[9].Value = model.AFF;
            parameters[10].Value = model.CODE;
            parameters[11].Value = model.CONT;
            parameters[12].Value = model.PHONE;
            parameters[13].Value = model.LON;
            parameters[14].Value = model.LAT;
            parameters[15].Value = model.CITY;
            parameters[16].Value = model.STATE;
            parameters[17].Value = model.A_PER;
            parameters[18].Value = model.A_TIME;
            parameters[19].Value = model.U_PER;
            parameters[20].Value = model.U_TIME;
            parameters[21].Value = model.EXTENDCODE1;
            parameters[22].Value = model.EXTENDCODE2;
            parameters[23].Value = model.EXTENDCODE3;
            parameters[24].Value = model.EXTENDCODE4;
            parameters[25].Value = model.EXTENDCODE5;

            // ExecuteSql returns the affected-row count. A single-row insert yields 1, so true
            // means the row was written.
            int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
        public bool Update(ZalbeNo.Model.FIRE.FIRE_ORG model)
        {
            // Overwrites every listed column of the row whose ORG_ID matches, including A_PER and
            // A_TIME. The model must therefore carry the stored creation values or they are
            // replaced. Columns outside this list, such as TYPE and SORT, keep their stored
            // values.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update FIRE_ORG set ");
            strSql.Append("PID=@PID,");
            strSql.Append("ORG_NO=@ORG_NO,");
            strSql.Append("ORG_NAME=@ORG_NAME,");
            strSql.Append("ATTR=@ATTR,");
            strSql.Append("ORG_LEVEL=@ORG_LEVEL,");
            strSql.Append("ORG_TYPE=@ORG_TYPE,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("DES=@DES,");
            strSql.Append("AFF=@AFF,");
            strSql.Append("CODE=@CODE,");
            strSql.Append("CONT=@CONT,");
            strSql.Append("PHONE=@PHONE,");
            strSql.Append("LON=@LON,");
            strSql.Append("LAT=@LAT,");
            strSql.Append("CITY=@CITY,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("A_PER=@A_PER,");
            strSql.Append("A_TIME=@A_TIME,");
            strSql.Append("U_PER=@U_PER,");
            strSql.Append("U_TIME=@U_TIME,");
            strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
            strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
            strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
            strSql.Append("EXTENDCODE5=@EXTENDCODE5");
            strSql.Append(" where ORG_ID=@ORG_ID ");
            // @ORG_ID comes last because it belongs to the WHERE clause. The index assignments
            // below depend on that position, with ORG_ID at 25 and PID at 0.
            MySqlParameter[] parameters = {
					new MySqlParameter("@PID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NO", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ATTR", MySqlDbType.VarChar,100),
					new MySqlParameter("@ORG_LEVEL", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_TYPE", MySqlDbType.VarChar,2),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,100),
					new MySqlParameter("@DES", MySqlDbType.VarChar,2000),
					new MySqlParameter("@AFF", MySqlDbType.VarChar,100),
					new MySqlParameter("@CODE", MySqlDbType.VarChar,100),
					new MySqlParameter("@CONT", MySqlDbType.VarChar,50),
					new MySqlParameter("@PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@LON", MySqlDbType.VarChar,20),
					new MySqlParameter("@LAT", MySqlDbType.VarChar,20),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@A_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE5", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = model.PID;
            parameters[1].Value = model.ORG_NO;
            parameters[2].Value = model.ORG_NAME;
            parameters[3].Value = model.ATTR;
            parameters[4].Value = model.ORG_LEVEL;
            parameters[5].Value = model.ORG_TYPE;
            parameters[6].Value = model.ADDR;
            parameters[7].Value = model.DES;
            parameters[8].Value = model.AFF;
            parameters[9].Value = model.CODE;
            parameters[10].Value = model.CONT;
            parameters[11].Value = model.PHONE;
            parameters[12].Value = model.LON;
            parameters[13].Value = model.LAT;
            parameters[14].Value = model.CITY;
            parameters[15].Value = model.STATE;
            parameters[16].Value = model.A_PER;
            parameters[17].Value = model.A_TIME;
            parameters[18].Value = model.U_PER;
            parameters[19].Value = model.U_TIME;
            parameters[20].Value = model.EXTENDCODE1;
            parameters[21].Value = model.EXTENDCODE2;
            parameters[22].Value = model.EXTENDCODE3;
            parameters[23].Value = model.EXTENDCODE4;
            parameters[24].Value = model.EXTENDCODE5;
            parameters[25].Value = model.ORG_ID;

            // Returns false when no row is reported as affected, for instance when no row has that
            // ORG_ID.
            int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
        public bool Delete(string ORG_ID)
        {
            // Deletes the rows whose ORG_ID equals the argument. It returns true only when at
            // least one row was removed, so an unknown id gives false rather than an exception.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from FIRE_ORG ");
            strSql.Append(" where ORG_ID=@ORG_ID " );
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ORG_ID;

            int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
        public bool DeleteList(string ORG_IDlist )
        {
            // Accepts a comma-separated id string, which BindIdList turns into one named parameter
            // per id, so the IN list holds placeholders rather than raw id text.
            StringBuilder strSql=new StringBuilder();
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            strSql.Append("delete from FIRE_ORG ");
            // For "a,'b'" this produces ORG_ID in (@ID0,@ID1) bound to a and b. An empty string
            // still yields one parameter, @ID0, with an empty value.
            strSql.Append(" where ORG_ID in ("+BindIdList(ORG_IDlist, parameters) + ")  ");
            // ToArray passes the same list that BindIdList filled, so the placeholder names in the
            // SQL text and the bound values stay paired.
            int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters.ToArray());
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
        public ZalbeNo.Model.FIRE.FIRE_ORG GetModel(string ORG_ID)
        {
            StringBuilder strSql=new StringBuilder();
            // Selects the 26 stored columns plus TYPE, CHARGELEADER, LEADER, INTRODUCTION and
            // ISORG. That is the full set DataRowToModel reads, so every column it indexes without
            // a guard is present.
            strSql.Append("select ORG_ID,PID,ORG_NO,ORG_NAME,ATTR,ORG_LEVEL,ORG_TYPE,ADDR,DES,AFF,CODE,CONT,PHONE,LON,LAT,CITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,TYPE,CHARGELEADER,LEADER,INTRODUCTION,ISORG from FIRE_ORG ");
            strSql.Append(" where ORG_ID=@ORG_ID ");
            // Here the parameter type is inferred from the string value instead of being declared
            // as VarChar 36.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", ORG_ID)			};

            ZalbeNo.Model.FIRE.FIRE_ORG model = new ZalbeNo.Model.FIRE.FIRE_ORG();
            DataSet ds = MySqlHelper.Query(strSql.ToString(),parameters);
            // Only the first returned row is mapped. Null comes back when the id matches nothing.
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
        public ZalbeNo.Model.FIRE.FIRE_ORG DataRowToModel(DataRow row)
        {
            // A null row gives back an empty model rather than null, so this method alone cannot
            // tell a missing row from a blank one.
            ZalbeNo.Model.FIRE.FIRE_ORG model=new ZalbeNo.Model.FIRE.FIRE_ORG();
            if (row != null)
            {
                // The DataRow indexer returns DBNull.Value, not null, for a NULL column. These
                // checks therefore pass, and a NULL column becomes an empty string through
                // ToString. A column missing from the row's table makes the indexer throw
                // ArgumentException.
                if(row["ORG_ID"]!=null)
                {
                    model.ORG_ID=row["ORG_ID"].ToString();
                }
                if(row["PID"]!=null)
                {
                    model.PID=row["PID"].ToString();
                }
                if(row["ORG_NO"]!=null)
                {
                    model.ORG_NO=row["ORG_NO"].ToString();
                }
                if(row["ORG_NAME"]!=null)
                {
                    model.ORG_NAME=row["ORG_NAME"].ToString();
                }
                if(row["ATTR"]!=null)
                {
                    model.ATTR=row["ATTR"].ToString();
                }
                if(row["ORG_LEVEL"]!=null)
                {
                    model.ORG_LEVEL=row["ORG_LEVEL"].ToString();
                }
                if(row["ORG_TYPE"]!=null)
                {
                    model.ORG_TYPE=row["ORG_TYPE"].ToString();
                }
                if(row["ADDR"]!=null)
                {
                    model.ADDR=row["ADDR"].ToString();
                }
                if(row["DES"]!=null)
                {
                    model.DES=row["DES"].ToString();
                }
                if(row["AFF"]!=null)
                {
                    model.AFF=row["AFF"].ToString();
                }
                if(row["CODE"]!=null)
                {
                    model.CODE=row["CODE"].ToString();
                }
                if(row["CONT"]!=null)
                {
                    model.CONT=row["CONT"].ToString();
                }
                if(row["PHONE"]!=null)
                {
                    model.PHONE=row["PHONE"].ToString();
                }
                if(row["LON"]!=null)
                {
                    model.LON=row["LON"].ToString();
                }
                if(row["LAT"]!=null)
                {
                    model.LAT=row["LAT"].ToString();
                }
                if(row["CITY"]!=null)
                {
                    model.CITY=row["CITY"].ToString();
                }
                if(row["STATE"]!=null)
                {
                    model.STATE=row["STATE"].ToString();
                }
                if(row["A_PER"]!=null)
                {
                    model.A_PER=row["A_PER"].ToString();
                }
                if(row["A_TIME"]!=null)
                {
                    model.A_TIME=row["A_TIME"].ToString();
                }
                if(row["U_PER"]!=null)
                {
                    model.U_PER=row["U_PER"].ToString();
                }
                if(row["U_TIME"]!=null)
                {
                    model.U_TIME=row["U_TIME"].ToString();
                }
                if(row["EXTENDCODE1"]!=null)
                {
                    model.EXTENDCODE1=row["EXTENDCODE1"].ToString();
                }
                if(row["EXTENDCODE2"]!=null)
                {
                    model.EXTENDCODE2=row["EXTENDCODE2"].ToString();
                }
                if(row["EXTENDCODE3"]!=null)
                {
                    model.EXTENDCODE3=row["EXTENDCODE3"].ToString();
                }
                if(row["EXTENDCODE4"]!=null)
                {
                    model.EXTENDCODE4=row["EXTENDCODE4"].ToString();
                }
                if(row["EXTENDCODE5"]!=null)
                {
                    model.EXTENDCODE5=row["EXTENDCODE5"].ToString();
                }
                // TYPE is numeric on the model. A NULL value becomes an empty string after
                // ToString and is skipped, leaving the default. Any other text must parse as a
                // decimal under the current culture, or decimal.Parse throws FormatException.
                if (row["TYPE"] != null && row["TYPE"].ToString() != "")
                {
                    model.TYPE = decimal.Parse(row["TYPE"].ToString());
                }
                if(row["CHARGELEADER"]!=null)
                {
                    model.CHARGELEADER=row["CHARGELEADER"].ToString();
                }
                if(row["LEADER"]!=null)
                {
                    model.LEADER=row["LEADER"].ToString();
                }
                if(row["LEADER"]!=null)
                {
                    model.LEADER=row["LEADER"].ToString();
                }
                // INTRODUCTION and ISORG are read only when the row's table has those columns, so
                // rows from a query that selects fewer columns, such as GetList, still map. A
                // DBNull value leaves the property unset instead of making it empty.
                if (row.Table.Columns.Contains("INTRODUCTION"))
                {
                    if (!System.DBNull.Value.Equals(row["INTRODUCTION"]))
                    {
                        model.INTRODUCTION = row["INTRODUCTION"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("ISORG"))
                {
                    if (!System.DBNull.Value.Equals(row["ISORG"]))
                    {
                        model.ISORG = row["ISORG"].ToString();
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Selects 29 columns, leaving out INTRODUCTION and ISORG. strWhere is appended after '
            // where ' as raw SQL text. A blank string adds no filter, and a null strWhere throws
            // at Trim.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ORG_ID,PID,ORG_NO,ORG_NAME,ATTR,ORG_LEVEL,ORG_TYPE,ADDR,DES,AFF,CODE,CONT,PHONE,LON,LAT,CITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,TYPE,CHARGELEADER,LEADER ");
            strSql.Append(" FROM FIRE_ORG ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM FIRE_ORG ");
            // When strWhere contains the lowercase text "where" anywhere, it is appended verbatim
            // and must bring its own leading space and keyword. Otherwise non-blank text gets '
            // where ' in front. The test is case-sensitive, and a null strWhere throws at IndexOf.
            if (strWhere.IndexOf("where") >= 0)
            {
                strSql.Append(strWhere);
            }
            else if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(1) comes back from MySQL as a 64-bit integer. Convert.ToInt32 turns it into an
            // int, and a null result is reported as 0.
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
        /// 查询所有机构和部门数
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable getOrgTree(string orgId)
        {
            // With no orgId, the query unions every row of tbl_sys_org, each given pid '0' and
            // type 'org', with every row of tbl_sys_dept, each with its org_id as pid and type
            // 'dept'. The result reads as a two-level tree keyed by id and pid.
            string sql = "select o.id id,o.org_name name , '0' pid ,'org' type from tbl_sys_org o union select d.id id,d.dept_name name ,d.org_id pid ,'dept' type from tbl_sys_dept d ";
            if (orgId != null)
            {
                // With an orgId, both halves are filtered to that one org and its own departments.
                // The @orgId placeholder appears twice and is bound by the single parameter below.
                sql = "select o.id id,o.org_name name , '0' pid ,'org' type from tbl_sys_org o where o.id = @orgId union select d.id id,d.dept_name name ,d.org_id pid ,'dept' type from tbl_sys_dept d where d.org_id = @orgId ";
            }
            // The parameter is added on both paths. The unfiltered SQL simply never references it.
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.Query(sql, parameters).Tables[0];
        }

        /// <summary>
        /// 登录用户所能够看到机构管理列表(包括下级机构)
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable getOrgList2(string orgId)
        {
            // Returns the org itself plus rows whose PID equals it, one level down only, as id and
            // name sorted by org_no. Deeper descendants need the methods built on
            // get_Org_child_list.
            string sql = "select o.org_id id,o.org_name name from fire_org o where  o.org_id = @orgId or o.pid = @orgId order by o.org_no ";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.Query(sql, parameters).Tables[0];
        }

        /// <summary>
        /// Maps each row with DataRowToModel2, so the table must carry every column that method
        /// reads without a Contains check, such as PIDS, CHILDSLENGTH, SORT and ALTITUDE, or the
        /// indexer throws. An empty table gives an empty list, not null.
        /// </summary>
        private List<ZalbeNo.Model.FIRE.FIRE_ORG> DataTableToList(DataTable dt)
        {
            List<ZalbeNo.Model.FIRE.FIRE_ORG> organizationList = new List<ZalbeNo.Model.FIRE.FIRE_ORG>();
            if (dt.Rows.Count > 0)
            {

                foreach (DataRow row in dt.Rows)
                {

                    organizationList.Add(DataRowToModel2(row));
                }
            }
            
            return organizationList;
        }

        /// <summary>
        /// Runs QueryPage with the same arguments and maps the page through DataTableToList, so
        /// paging, filtering and the default order are exactly those of QueryPage.
        /// </summary>
        public List<ZalbeNo.Model.FIRE.FIRE_ORG> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            return DataTableToList(this.QueryPage(PageIndex, PageSize, strwhere, order));
        }

        /// <summary>
        /// Returns one page of FIRE_ORG rows with four lookup columns added by correlated
        /// subqueries. CITY_NAME comes from the area table and PID_NAME from the parent row.
        /// CHARGELEADER_NAME and LEADER_NAME come from employees whose IS_ADMIN is '0'. A lookup
        /// with no match yields NULL.
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            //起始行数
            int start = (PageIndex - 1) * PageSize;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.*,(SELECT a.AREA_NAME FROM TBL_SYS_AREA a WHERE a.AREA_CODE = t.CITY) CITY_NAME,  ");
            strSql.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.PID) PID_NAME, ");
            strSql.Append("(SELECT e1.EMP_NAME FROM TBL_SYS_EMP e1 WHERE e1.IS_ADMIN='0' and e1.ID = t.CHARGELEADER) CHARGELEADER_NAME, ");
            strSql.Append("(SELECT e1.EMP_NAME FROM TBL_SYS_EMP e1 WHERE e1.IS_ADMIN='0' and e1.ID = t.LEADER) LEADER_NAME ");
            strSql.Append("FROM FIRE_ORG t  ");
            
            // strwhere must not be null, because IndexOf runs before the null test in the else
            // branch. Text containing lowercase "where" is appended as is, so it needs its own
            // leading space. Any other non-empty text gets ' where ' in front.
            if (strwhere.IndexOf("where") >= 0)
            {
                strSql.Append(strwhere);
            }
            else if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            // A caller-supplied order is appended raw after ORDER BY. Without one, the page is
            // sorted by type and then sort, both descending.
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            else
            {
                strSql.Append(" order by type desc,sort desc ");
            }
            // Pages are 1-based. PageIndex 3 with PageSize 20 gives start (3-1)*20 = 40 and 'limit
            // 40, 20', which is rows 41 to 60. PageIndex 0 would give -20, so the offset is
            // clamped to 0 and the first page comes back.
            start = start < 0 ? 0 : start;
            strSql.Append(" limit " + start + ", " + PageSize);
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString());
            return dt;
        }
        /// <summary>
        /// 查询省市区等信息
        /// </summary>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public DataTable GetAreaList(string strwhere)
        {
            // Returns every column of tbl_sys_area, filtered by raw strwhere text when that text
            // is non-null and non-empty. No test for an embedded "where" is made here, so the text
            // must be the condition alone.
            string sql = "select * from tbl_sys_area ";
            if (strwhere != null && strwhere != "")
            {
                sql += " where " + strwhere;
            }
            return MySqlHelper.QueryTable(sql);
        }
        /// <summary>
        /// 查询当前用户市级单位列表
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable GetAreaList2(string orgId)
        {
            // The inner subquery takes the CITY of the given org, only when it is non-empty,
            // passes it through the database function udf_Remove_End_Zero and appends '%'. Area
            // codes are therefore matched by prefix. Rows come back distinct as id, pid and name.
            string sql = "select distinct area_code id,pid,area_name name from tbl_sys_area where AREA_CODE like  CONCAT(udf_Remove_End_Zero((select CITY from fire_org where org_id=@orgId and length(city)>0)),'%')";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return MySqlHelper.Query(sql, parameters).Tables[0];
        }

        /// <summary>
        /// Fetches only four display names for one org: the city and county names from
        /// tbl_sys_area, and the names of the users in A_PER and U_PER from tbl_sys_users.
        /// DataRowToModel3 maps them, so the returned model has no other fields set, not even
        /// ORG_ID.
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_ORG GetModel2(string ORG_ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select (select a.area_name from tbl_sys_area a where a.area_code = o.city) as CITY_NAME,( SELECT a.area_name FROM tbl_sys_area a WHERE a.area_code = o.COUNTY ) AS COUNTY_NAME," +
                "(select u1.users_name from tbl_sys_users u1 where u1.users_uid = o.a_per) as A_PER_NAME" +
                ",(select u2.users_name from tbl_sys_users u2 where u2.users_uid = o.u_per) as U_PER_NAME");
            strSql.Append(" from fire_org o ");
            strSql.Append(" where o.ORG_ID=@ORG_ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ORG_ID;

            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel3(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 新增机构
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddOrg(ZalbeNo.Model.FIRE.FIRE_ORG model)
        {
            // Unlike Add, this insert writes TYPE, SORT, CHARGELEADER, LEADER, ALL_NUM,
            // INTRODUCTION, INPREPARATION, COUNTY, ALTITUDE and UNITTRAININGTYPE. It leaves out
            // U_PER, U_TIME, EXTENDCODE4 and EXTENDCODE5.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into FIRE_ORG(");
            strSql.Append("ORG_ID,PID,ORG_NO,ORG_NAME,ATTR,ORG_LEVEL,ORG_TYPE,ADDR,DES,AFF,CODE,CONT,PHONE,LON,LAT,CITY,STATE,A_PER,A_TIME,TYPE,SORT,CHARGELEADER,LEADER,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,ALL_NUM,INTRODUCTION,INPREPARATION,COUNTY,ALTITUDE,UNITTRAININGTYPE)");
            strSql.Append(" values (");
            strSql.Append("@ORG_ID,@PID,@ORG_NO,@ORG_NAME,@ATTR,@ORG_LEVEL,@ORG_TYPE,@ADDR,@DES,@AFF,@CODE,@CONT,@PHONE,@LON,@LAT,@CITY,@STATE,@A_PER,@A_TIME,@TYPE,@SORT,@CHARGELEADER,@LEADER,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@ALL_NUM,@INTRODUCTION,@INPREPARATION,@COUNTY,@ALTITUDE,@UNITTRAININGTYPE)");
             // Parameters are built from a name and a value, with types inferred from the model
             // values, and are bound by name. Their order need not match the placeholder order, as
             // the position of @COUNTY shows, but every placeholder in the SQL needs a matching
             // entry.
             MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@PID", model.PID),
					new MySqlParameter("@ORG_NO", model.ORG_NO),
					new MySqlParameter("@ORG_NAME",model.ORG_NAME),
					new MySqlParameter("@ATTR", model.ATTR),
					new MySqlParameter("@ORG_LEVEL",model.ORG_LEVEL),
					new MySqlParameter("@ORG_TYPE", model.ORG_TYPE),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@DES", model.DES),
					new MySqlParameter("@AFF", model.AFF),
					new MySqlParameter("@CODE", model.CODE),
					new MySqlParameter("@CONT", model.CONT),
					new MySqlParameter("@PHONE", model.PHONE),
					new MySqlParameter("@LON", model.LON),
					new MySqlParameter("@LAT", model.LAT),
					new MySqlParameter("@CITY", model.CITY),
					new MySqlParameter("@COUNTY", model.COUNTY),
					new MySqlParameter("@STATE", model.STATE),
					new MySqlParameter("@A_PER", model.A_PER),
					new MySqlParameter("@A_TIME", model.A_TIME),
					new MySqlParameter("@TYPE", model.TYPE),
					new MySqlParameter("@SORT", model.SORT),
                    new MySqlParameter("@CHARGELEADER", model.CHARGELEADER),
					new MySqlParameter("@LEADER", model.LEADER),
					new MySqlParameter("@EXTENDCODE1", model.EXTENDCODE1),
					new MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
					new MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
                    new MySqlParameter("@ALL_NUM", model.ALL_NUM),
                    new MySqlParameter("@INTRODUCTION", model.INTRODUCTION),
                    new MySqlParameter("@INPREPARATION", model.INPREPARATION),
                    new MySqlParameter("@ALTITUDE", model.ALTITUDE),
                    new MySqlParameter("@UNITTRAININGTYPE", model.UNITTRAININGTYPE)};
            // True means at least one row was inserted.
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
        /// Updates the row matched by ORG_ID with the same extended column set as AddOrg. It writes
        /// U_PER and U_TIME but not A_PER or A_TIME, so the creator fields set at insert survive an
        /// edit. EXTENDCODE4 and EXTENDCODE5 are also left untouched.
        /// </summary>
        public bool EditOrg(ZalbeNo.Model.FIRE.FIRE_ORG model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_ORG set ");
            strSql.Append("PID=@PID,");
            strSql.Append("ORG_NO=@ORG_NO,");
            strSql.Append("ORG_NAME=@ORG_NAME,");
            strSql.Append("ATTR=@ATTR,");
            strSql.Append("ORG_LEVEL=@ORG_LEVEL,");
            strSql.Append("ORG_TYPE=@ORG_TYPE,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("DES=@DES,");
            strSql.Append("AFF=@AFF,");
            strSql.Append("CODE=@CODE,");
            strSql.Append("CONT=@CONT,");
            strSql.Append("PHONE=@PHONE,");
            strSql.Append("LON=@LON,");
            strSql.Append("LAT=@LAT,");
            strSql.Append("CITY=@CITY,");
            strSql.Append("COUNTY=@COUNTY,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("U_PER=@U_PER,");
            strSql.Append("U_TIME=@U_TIME,");
            strSql.Append("TYPE=@TYPE,");
            strSql.Append("SORT=@SORT,");
            strSql.Append("CHARGELEADER=@CHARGELEADER,");
            strSql.Append("LEADER=@LEADER");
            strSql.Append(",EXTENDCODE1=@EXTENDCODE1");
            strSql.Append(",EXTENDCODE2=@EXTENDCODE2");
            strSql.Append(",EXTENDCODE3=@EXTENDCODE3");
            strSql.Append(",ALL_NUM=@ALL_NUM");
            strSql.Append(",INTRODUCTION=@INTRODUCTION");
            strSql.Append(",INPREPARATION=@INPREPARATION");
            strSql.Append(",ALTITUDE=@ALTITUDE");
            strSql.Append(",UNITTRAININGTYPE=@UNITTRAININGTYPE");
            strSql.Append(" where ORG_ID=@ORG_ID ");

            // @ORG_ID sits among the SET values here. Binding is by name, so its place in the
            // array has no effect.
            MySqlParameter[] parameters = {
					new MySqlParameter("@PID", model.PID),
					new MySqlParameter("@ORG_NO",model.ORG_NO),
					new MySqlParameter("@ORG_NAME",model.ORG_NAME),
					new MySqlParameter("@ATTR", model.ATTR),
					new MySqlParameter("@ORG_LEVEL",model.ORG_LEVEL),
					new MySqlParameter("@ORG_TYPE", model.ORG_TYPE),
					new MySqlParameter("@ADDR",model.ADDR),
					new MySqlParameter("@DES", model.DES),
					new MySqlParameter("@AFF", model.AFF),
					new MySqlParameter("@CODE", model.CODE),
					new MySqlParameter("@CONT", model.CONT),
					new MySqlParameter("@PHONE", model.PHONE),
					new MySqlParameter("@LON", model.LON),
					new MySqlParameter("@LAT", model.LAT),
					new MySqlParameter("@CITY", model.CITY),
					new MySqlParameter("@COUNTY", model.COUNTY),
					new MySqlParameter("@STATE",model.STATE),
					new MySqlParameter("@U_PER", model.U_PER),
                    new MySqlParameter("@U_TIME", model.U_TIME),
                    new MySqlParameter("@TYPE", model.TYPE),
                    new MySqlParameter("@SORT", model.SORT),
                     new MySqlParameter("@CHARGELEADER", model.CHARGELEADER),
                    new MySqlParameter("@LEADER", model.LEADER),
                    new MySqlParameter("@ORG_ID", model.ORG_ID),
                    new MySqlParameter("@EXTENDCODE1", model.EXTENDCODE1),
					new MySqlParameter("@EXTENDCODE2", model.EXTENDCODE2),
					new MySqlParameter("@EXTENDCODE3", model.EXTENDCODE3),
                    new MySqlParameter("@ALL_NUM", model.ALL_NUM),
                    new MySqlParameter("@INTRODUCTION", model.INTRODUCTION),
                    new MySqlParameter("@INPREPARATION", model.INPREPARATION),
                    new MySqlParameter("@ALTITUDE", model.ALTITUDE),
                    new MySqlParameter("@UNITTRAININGTYPE", model.UNITTRAININGTYPE)};
            // Returns false when no row is reported as affected, for example when ORG_ID matches
            // no row.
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
        /// Always puts ' where ' in front of non-blank strWhere, so unlike GetRecordCount the text
        /// must not contain its own WHERE keyword. A null strWhere throws at Trim.
        /// </summary>
        public int GetOrgCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM FIRE_ORG ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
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
        /// Same counting pattern as GetOrgCount but over the FIRE_STATION table, so strWhere must
        /// refer to that table's columns.
        /// </summary>
        public int GetStaCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM FIRE_STATION ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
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
        /// Builds the same parameterized IN list as DeleteList but ignores the affected-row count.
        /// It returns true whenever the statement runs, even if no id matched. Any exception,
        /// including the one a null OrgList causes in BindIdList, is caught and reported as false.
        /// </summary>
        public bool DelOrg(string OrgList)
        {
            try
            {
                List<MySqlParameter> parameters = new List<MySqlParameter>();
                string sql = "delete from FIRE_ORG where ORG_ID in(" + BindIdList(OrgList, parameters) + ")";
                MySqlHelper.ExecuteSql(sql, parameters.ToArray());
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static string BindIdList(string idList, List<MySqlParameter> parameters)
        {
            StringBuilder names = new StringBuilder();
            foreach (string item in idList.Split(','))
            {
                string id = item.Trim();
                // Quotes come off only when the piece has at least two characters and starts and
                // ends with the same quote character. A piece like 'a" keeps both characters, a
                // lone quote stays as is, and only the outer pair is removed.
                if (id.Length >= 2 && (id[0] == '\'' || id[0] == '"') && id[id.Length - 1] == id[0])
                {
                    id = id.Substring(1, id.Length - 2);
                }
                // Duplicates and empty pieces are not filtered out: "a,,a" yields three
                // parameters, the middle one bound to an empty string.
                string name = "@ID" + parameters.Count;
                if (names.Length > 0)
                {
                    names.Append(",");
                }
                names.Append(name);
                parameters.Add(new MySqlParameter(name, id));
            }
            return names.ToString();
        }

        /// <summary>
        /// Fills a model from a select * FIRE_ORG row plus optional lookup columns. It reads more
        /// columns than DataRowToModel, including ALL_NUM, PIDS, SORT, CHILDSLENGTH, INPREPARATION,
        /// ALTITUDE and UNITTRAININGTYPE, without a Contains check, so each must exist in the row's
        /// table.
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_ORG DataRowToModel2(DataRow row)
        {
            ZalbeNo.Model.FIRE.FIRE_ORG model = new ZalbeNo.Model.FIRE.FIRE_ORG();
            if (row != null)
            {
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["PID"] != null)
                {
                    model.PID = row["PID"].ToString();
                }
                if (row["ORG_NO"] != null)
                {
                    model.ORG_NO = row["ORG_NO"].ToString();
                }
                if (row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
                if (row["ATTR"] != null)
                {
                    model.ATTR = row["ATTR"].ToString();
                }
                if (row["ORG_LEVEL"] != null)
                {
                    model.ORG_LEVEL = row["ORG_LEVEL"].ToString();
                }
                if (row["ORG_TYPE"] != null)
                {
                    model.ORG_TYPE = row["ORG_TYPE"].ToString();
                }
                if (row["ADDR"] != null)
                {
                    model.ADDR = row["ADDR"].ToString();
                }
                if (row["DES"] != null)
                {
                    model.DES = row["DES"].ToString();
                }
                if (row["AFF"] != null)
                {
                    model.AFF = row["AFF"].ToString();
                }
                if (row["CODE"] != null)
                {
                    model.CODE = row["CODE"].ToString();
                }
                if (row["CONT"] != null)
                {
                    model.CONT = row["CONT"].ToString();
                }
                if (row["PHONE"] != null)
                {
                    model.PHONE = row["PHONE"].ToString();
                }
                if (row["LON"] != null)
                {
                    model.LON = row["LON"].ToString();
                }
                if (row["LAT"] != null)
                {
                    model.LAT = row["LAT"].ToString();
                }
                if (row["CITY"] != null)
                {
                    model.CITY = row["CITY"].ToString();
                }
                if (row["STATE"] != null)
                {
                    model.STATE = row["STATE"].ToString();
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
                if (row["ALL_NUM"] != null)
                {
                    model.ALL_NUM = row["ALL_NUM"].ToString();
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
                if (row["EXTENDCODE5"] != null)
                {
                    model.EXTENDCODE5 = row["EXTENDCODE5"].ToString();
                }
                // CITY_NAME, PID_NAME, CHARGELEADER_NAME and LEADER_NAME are produced by
                // QueryPage's subqueries and are guarded by Contains so other queries still map. A
                // NULL lookup yields an empty string, since DBNull passes the null check.
                if (row.Table.Columns.Contains("CITY_NAME"))
                {
                    if (row["CITY_NAME"] != null)
                    {
                        model.CITY_NAME = row["CITY_NAME"].ToString();
                    }
                }
                if (row["PIDS"] != null)
                {
                    model.PIDS = row["PIDS"].ToString();
                }
                // TYPE, SORT and CHILDSLENGTH parse as decimal, and INPREPARATION, ALTITUDE and
                // UNITTRAININGTYPE parse as int. Each is skipped when the column is NULL, which is
                // empty after ToString. Text that is not a valid number throws FormatException.
                if (row["TYPE"] != null && row["TYPE"].ToString() != "")
                {
                    model.TYPE = decimal.Parse(row["TYPE"].ToString());
                }
                if (row["SORT"] != null && row["SORT"].ToString() != "")
                {
                    model.SORT = decimal.Parse(row["SORT"].ToString());
                }
                if (row["CHILDSLENGTH"] != null && row["CHILDSLENGTH"].ToString() != "")
                {
                    model.CHILDSLENGTH = decimal.Parse(row["CHILDSLENGTH"].ToString());
                }
                if (row["CHARGELEADER"] != null)
                {
                    model.CHARGELEADER = row["CHARGELEADER"].ToString();
                }
                if (row["LEADER"] != null)
                {
                    model.LEADER = row["LEADER"].ToString();
                }
                if (row.Table.Columns.Contains("PID_NAME"))
                {
                    if (row["PID_NAME"] != null)
                    {
                        model.PID_NAME = row["PID_NAME"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("CHARGELEADER_NAME"))
                {
                    if (row["CHARGELEADER_NAME"] != null)
                    {
                        model.CHARGELEADER_NAME = row["CHARGELEADER_NAME"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("LEADER_NAME"))
                {
                    if (row["LEADER_NAME"] != null)
                    {
                        model.LEADER_NAME = row["LEADER_NAME"].ToString();
                    }
                }
                // INTRODUCTION and COUNTY use a DBNull test, so NULL leaves the property at its
                // default instead of the empty string the other text fields get.
                if (row.Table.Columns.Contains("INTRODUCTION"))
                {
                    if (!System.DBNull.Value.Equals(row["INTRODUCTION"]))
                    {
                        model.INTRODUCTION = row["INTRODUCTION"].ToString();
                    }
                }
                if (row["INPREPARATION"] != null && row["INPREPARATION"].ToString() != "")
                {
                    model.INPREPARATION = int.Parse(row["INPREPARATION"].ToString());
                }
                if (row.Table.Columns.Contains("COUNTY"))
                {
                    if (!System.DBNull.Value.Equals(row["COUNTY"]))
                    {
                        model.COUNTY = row["COUNTY"].ToString();
                    }
                }
                if (row["ALTITUDE"] != null && row["ALTITUDE"].ToString() != "")
                {
                    model.ALTITUDE = int.Parse(row["ALTITUDE"].ToString());
                }
                if (row["UNITTRAININGTYPE"] != null && row["UNITTRAININGTYPE"].ToString() != "")
                {
                    model.UNITTRAININGTYPE = int.Parse(row["UNITTRAININGTYPE"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Reads only the four name columns produced by GetModel2's query. A row from a table
        /// lacking any of them makes the indexer throw.
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_ORG DataRowToModel3(DataRow row)
        {
            ZalbeNo.Model.FIRE.FIRE_ORG model = new ZalbeNo.Model.FIRE.FIRE_ORG();
            if (row != null)
            {
                if (row["CITY_NAME"] != null)
                {
                    model.CITY_NAME = row["CITY_NAME"].ToString();
                }
                if (row["COUNTY_NAME"] != null)
                {
                    model.COUNTY_NAME = row["COUNTY_NAME"].ToString();
                }
                if (row["A_PER_NAME"] != null)
                {
                    model.A_PER_NAME = row["A_PER_NAME"].ToString();
                }
                if (row["U_PER_NAME"] != null)
                {
                    model.U_PER_NAME = row["U_PER_NAME"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// Left-joins each org to tbl_sys_area on city = area_code and adds area_name, which is
        /// NULL for orgs whose city matches no area. strWhere follows ' where ' as raw SQL and can
        /// use the aliases t and h.
        /// </summary>
        public DataSet GetFireOrg(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select t.* , h.area_name from fire_org t left join  tbl_sys_area h on t.city = h.area_code ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// Returns direct children only, those whose PID equals orgId and whose TYPE is '2', mapped
        /// through DataTableToList. No ORDER BY is applied, so the list order is whatever MySQL
        /// returns.
        /// </summary>
        public List<ZalbeNo.Model.FIRE.FIRE_ORG> GetChilds(string orgId)
        {
            string sql = "select * from fire_org where pid = @orgId and type = '2'";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            DataTable dt = MySqlHelper.Query(sql, parameters).Tables[0];
            return DataTableToList(dt);
        }

        public List<ZalbeNo.Model.FIRE.FIRE_ORG> GetListTreeByOrgId(string orgId)
        {
            // get_Org_child_list(@orgId) is evaluated in a one-row derived table and yields the
            // comma-separated id list that find_in_set tests each ORG_ID against. Joining with
            // that single row does not duplicate FIRE_ORG rows, and select * also carries the cids
            // column into the result.
            string sql = "select * from fire_org o,  (SELECT get_Org_child_list(@orgId) cids) t where  find_in_set(ORG_ID, cids) order by sort desc";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            DataTable dt = MySqlHelper.Query(sql, parameters).Tables[0];
            return DataTableToList(dt);
        }

        public DataTable GetDeptTreeByOrgId(string orgId)
        {
            // Uses get_Org_child_Dept_list for the id set and returns ID, NAME, PID and TYPE. TYPE
            // 1 is labelled 'dept', and every other value, including NULL, is labelled 'org'.
            string sql = "select  o.org_id as ID,o.org_name as NAME,o.PID, case o.type when 1 then 'dept' else 'org' end as TYPE  from fire_org o,  (SELECT get_Org_child_Dept_list(@orgId) cids) t where  find_in_set(ORG_ID, cids) order by sort desc";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            DataTable dt = MySqlHelper.Query(sql, parameters).Tables[0];
            return dt;
        }

        public List<ZalbeNo.Model.FIRE.FIRE_ORG> GetOrgListTreeByOrgId(string orgId)
        {
            // Same subtree lookup as GetListTreeByOrgId, kept to rows with TYPE '0' and sorted by
            // sort descending.
            string sql = "select * from fire_org o," +
                        "(select get_Org_child_list(@orgId) cids ) s where type = '0' and find_in_set(org_id,cids)  order by sort desc ";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            DataTable dt = MySqlHelper.Query(sql, parameters).Tables[0];
            return DataTableToList(dt);
        }

        public List<ZalbeNo.Model.FIRE.FIRE_ORG> GetDeptListTreeByOrgId(string orgId)
        {
            // Same subtree lookup, kept to rows with TYPE '1'. GetDeptListTreeByOrgId2 below
            // returns TYPE '1' rows one level down only.
            string sql = "select * from fire_org o ," +
                        "(select get_Org_child_list(@orgId) cids ) s where find_in_set(org_id,cids)  and type = '1'  order by sort desc";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            DataTable dt = MySqlHelper.Query(sql, parameters).Tables[0];
            return DataTableToList(dt);
        }

        public List<ZalbeNo.Model.FIRE.FIRE_ORG> GetDeptListTreeByOrgId2(string orgId)
        {
            // Direct children with TYPE '1', without walking deeper, sorted by sort descending.
            string sql = "select * from fire_org o where pid = @orgId and type = '1'  order by sort desc";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            DataTable dt = MySqlHelper.Query(sql, parameters).Tables[0];
            return DataTableToList(dt);
        }

        /// <summary>
        /// 根据机构名称，机构类型进行查询
        /// </summary>
        /// <param name="orgName"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public ZalbeNo.Model.FIRE.FIRE_ORG getOrgByOrgName(string orgName,string type,string org_id)
        {
            // Looks for an org with exactly this ORG_NAME and TYPE inside the id list from
            // get_Org_child_list(org_id). When several match, the first returned row is used, and
            // no ORDER BY decides which one that is.
            string sql = "select * from fire_org ,(select get_Org_child_list(@org_id) cids ) s where ORG_NAME=@orgName and TYPE=@type and find_in_set(org_id,cids)  ";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@org_id", org_id),
                    new MySqlParameter("@orgName", orgName),
                    new MySqlParameter("@type", type)};
            ZalbeNo.Model.FIRE.FIRE_ORG model = new ZalbeNo.Model.FIRE.FIRE_ORG();
            DataTable dt = new DataTable();
            dt = MySqlHelper.Query(sql, parameters).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // DataRowToModel suits select * here because every column it reads unguarded is a
                // FIRE_ORG column. The extra cids column is simply not read.
                return DataRowToModel(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据机构名称，机构类型进行查询
        /// </summary>
        /// <param name="orgName"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public ZalbeNo.Model.FIRE.FIRE_ORG getOrgByOrgNamePID(String pId, string orgName, string type)
        {
            // Matches name, type and parent PID exactly, so unlike getOrgByOrgName it searches
            // only one level under pId. The first row wins when several match.
            string sql = "select * from fire_org o where o.ORG_NAME=@orgName and o.PID=@pId and o.TYPE=@type";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@orgName", orgName),
                    new MySqlParameter("@pId", pId),
                    new MySqlParameter("@type", type)};

            ZalbeNo.Model.FIRE.FIRE_ORG model = new ZalbeNo.Model.FIRE.FIRE_ORG();
            DataTable dt = new DataTable();
            dt = MySqlHelper.Query(sql, parameters).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return DataRowToModel(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        public DataTable HardGetDeptListTreeByOrgId(string orgId)
        {
            // Takes ids from get_Org_child_Dept_list_OrgIds and drops orgId itself. It returns
            // org_id twice, as id and VALUE, with org_name as LABEL.
            string sql = "select o.org_id as id,o.org_name as LABEL,o.org_id as VALUE from fire_org o," +
                      "(select get_Org_child_Dept_list_OrgIds(@orgId) cids ) s where find_in_set(org_id,cids) and org_id!=@orgId  order by sort desc";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            DataTable dt = MySqlHelper.Query(sql, parameters).Tables[0];
            return dt;
        }

        /// <summary>
        /// 查询所有的上级机构(去除总队级别)
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable GetSuperiorOrgListTreeByOrgId(string orgId)
        {
            // get_Org_Parent_list supplies the id set, one fixed org_id is removed, and
            // GROUP_CONCAT folds the rest into a single org_ids string in one row. With no
            // matching rows, that row still comes back holding NULL, and MySQL cuts a long string
            // off at group_concat_max_len.
            string sql = "select GROUP_CONCAT(org_id) as org_ids from FIRE_ORG,(select get_Org_Parent_list(@orgId) cids) s where find_in_set(org_id,cids) and org_id != 'b4ef39f204ac477e8ac86794224169ed'";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };

            DataTable dt = MySqlHelper.Query(sql, parameters).Tables[0];
            return dt;
        }

        /// <summary>
        /// 所有的上级机构
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable GetSuperiorOrgListTreeByOrgId2(string orgId)
        {
            // Uses the same predicates as GetSuperiorOrgListTreeByOrgId in a different order, so
            // both return the same single org_ids value.
            string sql = "select GROUP_CONCAT(org_id) as org_ids from FIRE_ORG,"
                + "(select get_Org_Parent_list(@orgId) cids ) s where org_id != 'b4ef39f204ac477e8ac86794224169ed' and find_in_set(org_id,cids) ";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };

            DataTable dt = MySqlHelper.Query(sql, parameters).Tables[0];
            return dt;
        }

        /// <summary>
        /// 查询所有的下级机构
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable GetSubordinateOrgListTreeByOrgId(string orgId)
        {
            // Folds the ids of FIRE_ORG rows found in get_Org_child_list's result into one
            // comma-separated org_ids value in a single row. That value is NULL when nothing
            // matches, and no fixed id is excluded here.
            string sql = "select GROUP_CONCAT(org_id) as org_ids from FIRE_ORG,(select get_Org_child_list(@orgId) cids ) s where find_in_set(org_id,cids)  ";
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };

            DataTable dt = MySqlHelper.Query(sql, parameters).Tables[0];
            return dt;
        }


        #endregion  BasicMethod
	}
}
