/*
 * Reads and writes rows of the FIRE_HYDRANT_BAK MySQL table through the shared MySqlHelper,
 * implementing IFIRE_HYDRANT_BAK. Single-row methods bind their values as named parameters. The
 * list, count and paging methods instead splice caller-supplied filter and order text straight
 * into the SQL. Query results become model objects through DataRowToModel or DataRowToModel_1,
 * which copy columns by name into string properties. The addSql, editSql and updateStateSql
 * methods build statements like Add and Update but return them unexecuted inside a CommonSql, and
 * the class keeps no state between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.Common;
using ZalbeNo.Model.FIRE;
using ZalbeNo.Model.OA;
namespace ZalbeNo.OracleDAL.FIRE
{
    /// <summary>
    /// 历史库-消火栓设施基础数据
    /// </summary>
	public class FIRE_HYDRANT_BAK:IFIRE_HYDRANT_BAK
	{
		public FIRE_HYDRANT_BAK()
		{}
		#region BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) yields one row holding the number of matches, so the query succeeds even
			// when the ID is absent; MySqlHelper.Exists turns that count into the boolean.
			strSql.Append("select count(1) from FIRE_HYDRANT_BAK");
			strSql.Append(" where ID=@ID ");
			// The size 36 fixes the declared parameter length to match the ID columns used
			// throughout this class.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return ZalbeNo.Common.MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_HYDRANT_BAK(");
			// Only these nine columns are written; the IS_* check columns and the other columns
			// listed in GetList are not set by this statement.
			strSql.Append("ID,HYD_NO,NAME,ADDR,ORG_ID,CITY,STATE,POINT,REMARKS)");
			strSql.Append(" values (");
			strSql.Append("@ID,@HYD_NO,@NAME,@ADDR,@ORG_ID,@CITY,@STATE,@POINT,@REMARKS)");
			// Each parameter is matched to its placeholder by name, but the values are assigned by
			// array index below, so the two lists must keep the same order.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@HYD_NO", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,100),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@POINT", MySqlDbType.VarChar),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.HYD_NO;
			parameters[2].Value = model.NAME;
			parameters[3].Value = model.ADDR;
			parameters[4].Value = model.ORG_ID;
			parameters[5].Value = model.CITY;
			parameters[6].Value = model.STATE;
			parameters[7].Value = model.POINT;
			parameters[8].Value = model.REMARKS;

			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			// Success means the server reported at least one affected row; an insert that affects
			// nothing returns false instead of throwing.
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
		public bool Update(ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK model)
		{
			StringBuilder strSql=new StringBuilder();
			// Only the descriptive columns are updated here; the IS_* result columns are changed
			// by the statement from updateStateSql.
			strSql.Append("update FIRE_HYDRANT_BAK set ");
			strSql.Append("HYD_NO=@HYD_NO,");
			strSql.Append("NAME=@NAME,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("CITY=@CITY,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("POINT=@POINT,");
			strSql.Append("REMARKS=@REMARKS");
			strSql.Append(" where ID=@ID ");
			// @ID comes last here, unlike Add, so its value is index 8; moving a parameter means
			// moving its index assignment too.
			MySqlParameter[] parameters = {
					new MySqlParameter("@HYD_NO", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,100),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@POINT", MySqlDbType.VarChar),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.HYD_NO;
			parameters[1].Value = model.NAME;
			parameters[2].Value = model.ADDR;
			parameters[3].Value = model.ORG_ID;
			parameters[4].Value = model.CITY;
			parameters[5].Value = model.STATE;
			parameters[6].Value = model.POINT;
			parameters[7].Value = model.REMARKS;
			parameters[8].Value = model.ID;

			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			// If no row has the given ID, zero rows are affected and the method returns false.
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
			
			StringBuilder strSql=new StringBuilder();
			// Removes at most the row whose ID equals the argument; false means no row matched.
			strSql.Append("delete from FIRE_HYDRANT_BAK ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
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
		public bool DeleteList(string IDlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_HYDRANT_BAK ");
			MySqlParameter[] parameters;
			// BuildInClause returns the placeholder text that goes inside IN ( ) together with the
			// matching parameter array through the out argument, so the text and the parameters
			// must be used as a pair.
			strSql.Append(" where ID in (" + ZalbeNo.Common.MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
			// The parameters array filled by BuildInClause is passed here; any other array would
			// leave the IN placeholders unbound.
			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
		public ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// select * returns every table column, which DataRowToModel needs because it reads the
			// IS_* columns by name.
			strSql.Append("select * from FIRE_HYDRANT_BAK ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK model=new ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK();
			DataSet ds=ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(),parameters);
			// Only the first row is mapped; when the query finds nothing the caller receives null
			// rather than an empty model.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}

         //获取原始消火栓数据
        public ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK GetOriginalModel(string ID)
        {
            StringBuilder strSql = new StringBuilder();
            // Same query as GetModel; the only difference is that the row is mapped by
            // DataRowToModel_1.
            strSql.Append("select * from FIRE_HYDRANT_BAK ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK model = new ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK();
            DataSet ds = ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel_1(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK DataRowToModel_1(DataRow row)
        {
            // A null row yields a model with no properties assigned rather than null.
            ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK model = new ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK();
            if (row != null)
            {
                // The DataRow indexer returns DBNull.Value, not null, for a database NULL, so this
                // check passes and DBNull.ToString() stores an empty string; a column missing from
                // the table throws instead.
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["HYD_NO"] != null)
                {
                    model.HYD_NO = row["HYD_NO"].ToString();
                }
                if (row["NAME"] != null)
                {
                    model.NAME = row["NAME"].ToString();
                }
                if (row["ADDR"] != null)
                {
                    model.ADDR = row["ADDR"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["CITY"] != null)
                {
                    model.CITY = row["CITY"].ToString();
                }
                if (row["STATE"] != null)
                {
                    model.STATE = row["STATE"].ToString();
                }
                // The IS_* columns must exist in the row's table, so this mapper cannot take the
                // narrower result of getHydList.
                if (row["IS_COM"] != null)
                {
                    model.IS_COM = row["IS_COM"].ToString();
                }
                if (row["IS_ANT"] != null)
                {
                    model.IS_ANT = row["IS_ANT"].ToString();
                }
                if (row["IS_LEAK"] != null)
                {
                    model.IS_LEAK = row["IS_LEAK"].ToString();
                }
                if (row["IS_IMP"] != null)
                {
                    model.IS_IMP = row["IS_IMP"].ToString();
                }
                if (row["IS_DAM"] != null)
                {
                    model.IS_DAM = row["IS_DAM"].ToString();
                }
                if (row["IS_ID"] != null)
                {
                    model.IS_ID = row["IS_ID"].ToString();
                }
                if (row["IS_PAINT"] != null)
                {
                    model.IS_PAINT = row["IS_PAINT"].ToString();
                }
                if (row["POINT"] != null)
                {
                    model.POINT = row["POINT"].ToString();
                }
                if (row["REMARKS"] != null)
                {
                    model.REMARKS = row["REMARKS"].ToString();
                }
            }
            // Unlike DataRowToModel, ORG_NAME and CITY_NAME are never read here, even when the row
            // carries them.
            return model;
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK DataRowToModel(DataRow row)
		{
			// Used by GetModel and, through DataTableToList, by QueryList; every column read
			// without a Contains check must be present in the source table.
			ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK model=new ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK();
			if (row != null)
			{
				// As in DataRowToModel_1, a database NULL arrives as DBNull.Value and ends up as
				// an empty string rather than a null property.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["HYD_NO"]!=null)
				{
					model.HYD_NO=row["HYD_NO"].ToString();
				}
				if(row["NAME"]!=null)
				{
					model.NAME=row["NAME"].ToString();
				}
				if(row["ADDR"]!=null)
				{
					model.ADDR=row["ADDR"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["CITY"]!=null)
				{
					model.CITY=row["CITY"].ToString();
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
				}
				if(row["IS_COM"]!=null)
				{
					model.IS_COM=row["IS_COM"].ToString();
				}
				if(row["IS_ANT"]!=null)
				{
					model.IS_ANT=row["IS_ANT"].ToString();
				}
				if(row["IS_LEAK"]!=null)
				{
					model.IS_LEAK=row["IS_LEAK"].ToString();
				}
				if(row["IS_IMP"]!=null)
				{
					model.IS_IMP=row["IS_IMP"].ToString();
				}
				if(row["IS_DAM"]!=null)
				{
					model.IS_DAM=row["IS_DAM"].ToString();
				}
				if(row["IS_ID"]!=null)
				{
					model.IS_ID=row["IS_ID"].ToString();
				}
				if(row["IS_PAINT"]!=null)
				{
					model.IS_PAINT=row["IS_PAINT"].ToString();
				}
				if(row["POINT"]!=null)
				{
					model.POINT=row["POINT"].ToString();
				}
				if(row["REMARKS"]!=null)
				{
					model.REMARKS=row["REMARKS"].ToString();
				}
                // ORG_NAME and CITY_NAME exist only in results such as QueryPage, which adds them
                // with subqueries, so the Contains check lets rows from a plain select * map as
                // well.
                if (row.Table.Columns.Contains("ORG_NAME") && row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }

                if (row.Table.Columns.Contains("CITY_NAME") && row["CITY_NAME"] != null)
                {
                    model.CITY_NAME = row["CITY_NAME"].ToString();
                }
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            // The explicit column list includes the IS_* fields, so rows from this DataSet can be
            // passed to DataRowToModel.
            strSql.Append("select ID,HYD_NO,NAME,ADDR,LON,LAT,A_STATE,SUB_ROAD,PLA_FORM,INT_FORM,I_FORM,SUB_M,M_FORM,M_PRE,M_DIA,FLOW_SIZE,SUP_UNIT,R_PHOTO,P_PHOTO,FOUND_DATE,I_RECORD,ORG_ID,CITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,IS_COM,IS_ANT,IS_LEAK,IS_IMP,IS_DAM,IS_ID,IS_PAINT,POINT,REMARKS ");
			strSql.Append(" FROM FIRE_HYDRANT_BAK ");
			// strWhere must not be null, since Trim is called on it; an empty or blank string
			// means no filter, and any other text is appended verbatim as the condition.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// No parameters are passed, so any values in strWhere must already be written into the
			// text as SQL literals.
			return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM FIRE_HYDRANT_BAK ");
			// Same filter rule as GetList: blank means count every row, otherwise the text follows
			// where unchanged.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = ZalbeNo.Common.MySqlHelper.GetSingle(strSql.ToString());
			// A null result from GetSingle is reported as 0 rather than passed to Convert.ToInt32.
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
		/// 将DataTable转换为model
		/// </summary>
		private List<ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK> DataTableToList(DataTable dt)
		{
			List<ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK> modelList =new List<ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK>();
			// An empty table gives an empty list, never null.
			if( dt.Rows.Count > 0)
			{
				foreach (DataRow dr in dt.Rows)
				{
					modelList.Add(DataRowToModel(dr));
				}
			}
			return modelList;
		}


		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public List<ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK> QueryList(int PageIndex,int PageSize,string strwhere,string order)
		{
            // Converts the page from QueryPage into models; the *_NAME dictionary columns
            // QueryPage adds beyond ORG_NAME and CITY_NAME are not copied, since DataRowToModel
            // reads only those two.
            return DataTableToList(QueryPage(PageIndex,PageSize,strwhere,order));
		}

		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public DataTable QueryPage(int PageIndex,int PageSize,string strwhere,string order)
		{
			// PageIndex is 1-based: PageIndex 3 with PageSize 20 gives an offset of 40, so the
			// query returns rows 41 to 60, and PageIndex 1 gives offset 0.
			int temp = (PageIndex - 1) * PageSize;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.*, ");
            // Each lookup is a scalar subquery, so a row with no matching ORG_ID or AREA_CODE
            // still appears, with a NULL name.
            strSql.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME, ");
            strSql.Append("(SELECT a.AREA_NAME FROM TBL_SYS_AREA a WHERE a.AREA_CODE = t.CITY) CITY_NAME , ");
            // Each IS_* code is translated into display text from the dictionary rows whose
            // MOD_CODE names that field; a code with no dictionary entry yields NULL.
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISCOMTYPE' AND d.DIC_VALUE = t.IS_COM) IS_COM_NAME, ");
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISANTTYPE' AND d.DIC_VALUE = t.IS_ANT) IS_ANT_NAME, ");
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISLEAKTYPE' AND d.DIC_VALUE = t.IS_LEAK) IS_LEAK_NAME, ");
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISIMPTYPE' AND d.DIC_VALUE = t.IS_IMP) IS_IMP_NAME, ");
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISDAMTYPE' AND d.DIC_VALUE = t.IS_DAM) IS_DAM_NAME, ");
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISIDTYPE' AND d.DIC_VALUE = t.IS_ID) IS_ID_NAME, ");
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISPAINTTYPE' AND d.DIC_VALUE = t.IS_PAINT) IS_PAINT_NAME ");
            strSql.Append("FROM FIRE_HYDRANT_BAK t ");
			// Unlike GetList, a null filter is accepted here and treated like an empty one.
			if(strwhere!=null && strwhere != "")
			{
				strSql.Append(" where "+strwhere);
			}

            // Without an order the database is free to return rows in any order, so consecutive
            // pages are only stable when a sort is supplied.
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }

            // MySQL LIMIT takes offset then count, so this reads PageSize rows starting at the
            // computed offset.
            strSql.Append(" limit " + temp.ToString() + ", " + PageSize.ToString());

			return ZalbeNo.Common.MySqlHelper.QueryTable(strSql.ToString());
		}

        //获取消火栓数据
        public DataTable getHydList(string orgId)
        {
            // Returns only identifying and location columns, which is too few for DataRowToModel
            // or DataRowToModel_1, so this table is used as it stands.
            string strSql = "select id,hyd_no,name,addr,lon,lat,org_id from FIRE_HYDRANT_BAK where org_id = @orgId";
            // This constructor takes the value directly and lets the connector infer the parameter
            // type from it, unlike the sized VarChar parameters elsewhere.
            MySqlParameter[] parameters = { new MySqlParameter("@orgId", orgId) };
            return ZalbeNo.Common.MySqlHelper.QueryTable(strSql, parameters);
        }

        //生成Sql
        public CommonSql addSql(ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK model)
        {
            // Builds the same insert as Add, but nothing is executed here; running it is left to
            // whoever receives the CommonSql.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into FIRE_HYDRANT_BAK(");
            strSql.Append("ID,HYD_NO,NAME,ADDR,ORG_ID,CITY,STATE,POINT,REMARKS)");
            strSql.Append(" values (");
            strSql.Append("@ID,@HYD_NO,@NAME,@ADDR,@ORG_ID,@CITY,@STATE,@POINT,@REMARKS)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@HYD_NO", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,100),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@POINT", MySqlDbType.VarChar),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar)};

            parameters[0].Value = model.ID;
            parameters[1].Value = model.HYD_NO;
            parameters[2].Value = model.NAME;
            parameters[3].Value = model.ADDR;
            parameters[4].Value = model.ORG_ID;
            parameters[5].Value = model.CITY;
            parameters[6].Value = model.STATE;
            parameters[7].Value = model.POINT;
            parameters[8].Value = model.REMARKS;

            // The returned object carries both the SQL text and the filled parameter array, so the
            // two stay together when handed on.
            CommonSql commonSql = new CommonSql();
            commonSql.sql = strSql.ToString();
            commonSql.param = parameters;
            return commonSql;
        }

        //生成Sql
        public CommonSql editSql(ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK model)
        {
            // Same statement and parameter order as Update, returned unexecuted in a CommonSql.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_HYDRANT_BAK set ");
            strSql.Append("HYD_NO=@HYD_NO,");
            strSql.Append("NAME=@NAME,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("CITY=@CITY,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("POINT=@POINT,");
            strSql.Append("REMARKS=@REMARKS");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@HYD_NO", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,100),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@POINT", MySqlDbType.VarChar),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = model.HYD_NO;
            parameters[1].Value = model.NAME;
            parameters[2].Value = model.ADDR;
            parameters[3].Value = model.ORG_ID;
            parameters[4].Value = model.CITY;
            parameters[5].Value = model.STATE;
            parameters[6].Value = model.POINT;
            parameters[7].Value = model.REMARKS;
            parameters[8].Value = model.ID;

            // Because the statement is not run here, no affected-row count is checked; a missing
            // ID only shows up when the receiver executes it.
            CommonSql commonSql = new CommonSql();
            commonSql.sql = strSql.ToString();
            commonSql.param = parameters;
            return commonSql;
        }

        //生成Sql 修改检查结果
        public CommonSql updateStateSql(ZalbeNo.Model.FIRE.FIRE_HYDRANT_BAK hydModel)
        {
             // Writes only the seven IS_* result columns and STATE, leaving the descriptive
             // columns that Add and Update handle untouched.
             StringBuilder strSql = new StringBuilder();
             strSql.Append("update FIRE_HYDRANT_BAK set ");
             strSql.Append("IS_COM=@IS_COM, ");
             strSql.Append("IS_ANT=@IS_ANT, ");
             strSql.Append("IS_LEAK=@IS_LEAK, ");
             strSql.Append("IS_IMP=@IS_IMP, ");
             strSql.Append("IS_DAM=@IS_DAM, ");
             strSql.Append("IS_ID=@IS_ID, ");
             strSql.Append("IS_PAINT=@IS_PAINT, ");
             strSql.Append("STATE=@STATE ");
             strSql.Append(" where ID=@ID ");
             // These parameters carry no declared size, so the length comes from the assigned
             // values.
             MySqlParameter[] parameters = {
					new MySqlParameter("@IS_COM", MySqlDbType.VarChar),
                    new MySqlParameter("@IS_ANT", MySqlDbType.VarChar),
                    new MySqlParameter("@IS_LEAK", MySqlDbType.VarChar),
                    new MySqlParameter("@IS_IMP", MySqlDbType.VarChar),
                    new MySqlParameter("@IS_DAM", MySqlDbType.VarChar),
                    new MySqlParameter("@IS_ID", MySqlDbType.VarChar),
                    new MySqlParameter("@IS_PAINT", MySqlDbType.VarChar),
                    new MySqlParameter("@STATE", MySqlDbType.VarChar),
                    new MySqlParameter("@ID", MySqlDbType.VarChar)};
             parameters[0].Value = hydModel.IS_COM;
             parameters[1].Value = hydModel.IS_ANT;
             parameters[2].Value = hydModel.IS_LEAK;
             parameters[3].Value = hydModel.IS_IMP;
             parameters[4].Value = hydModel.IS_DAM;
             parameters[5].Value = hydModel.IS_ID;
             parameters[6].Value = hydModel.IS_PAINT;
             parameters[7].Value = hydModel.STATE;
             // ID is bound last to match the where clause placeholder at the end of the statement.
             parameters[8].Value = hydModel.ID;

             // As with addSql and editSql, execution and any row count check happen wherever this
             // CommonSql is run.
             CommonSql commonSql = new CommonSql();
             commonSql.sql = strSql.ToString();
             commonSql.param = parameters;
             return commonSql;
        }

		#endregion  BasicMethod
	}
}
