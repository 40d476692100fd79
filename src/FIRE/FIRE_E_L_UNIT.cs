/*
 * Stores and reads unit records in the MySQL table FIRE_E_L_UNIT, implementing IFIRE_E_L_UNIT on
 * top of the shared MySqlHelper. The single-record methods bind the ID and field values as typed
 * parameters and report success as whether any row was affected. The list and count methods splice
 * caller-supplied condition and order text directly into the SQL. Every method that returns models
 * sends rows through DataRowToModel, which fills the lookup fields CATEGORY, UNIT_TYPE_NAME and
 * BelongToAreaName only when the query returned those columns. QueryPage adds two of them through
 * subqueries and pages with LIMIT, and QueryList turns that page into models.
 */
using ZalbeNo.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.Model.FIRE;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.FIRE
{
    /// <summary>
	/// 数据访问类:FIRE_E_L_UNIT
	/// </summary>
	public class FIRE_E_L_UNIT: IFIRE_E_L_UNIT
	{
   		     
      	/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// The ID is bound as a VarChar(36) parameter rather than concatenated into the SQL, so
			// the string is compared as a value.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_E_L_UNIT");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add( ZalbeNo.Model.FIRE.FIRE_E_L_UNIT model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_E_L_UNIT(");
			// The insert sets the creation audit columns A_PER and A_TIME, while U_PER, U_TIME and
			// EXTENDCODE2 are left out of the column list.
			strSql.Append("ID,TYPE,NAME,UNIT_TYPE,ADDR,PHONE,UNIT_PER,A_PER,A_TIME,ORG_ID,EXTENDCODE1)");
			strSql.Append(" values (");
			strSql.Append("@ID,@TYPE,@NAME,@UNIT_TYPE,@ADDR,@PHONE,@UNIT_PER,@A_PER,@A_TIME,@ORG_ID,@EXTENDCODE1)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,1),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,100),
					new MySqlParameter("@UNIT_TYPE", MySqlDbType.VarChar,2),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,100),
					new MySqlParameter("@PHONE", MySqlDbType.VarChar,100),
					new MySqlParameter("@UNIT_PER", MySqlDbType.VarChar,100),
					new MySqlParameter("@A_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
                    new MySqlParameter("@ORG_ID",MySqlDbType.VarChar,36),
                    new MySqlParameter("@EXTENDCODE1",MySqlDbType.VarChar,50)};
			// Each value index must match the position of its parameter in the array above, so
			// adding a column means adding a declaration and a value line at the same index.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.TYPE;
			parameters[2].Value = model.NAME;
			parameters[3].Value = model.UNIT_TYPE;
			parameters[4].Value = model.ADDR;
			parameters[5].Value = model.PHONE;
			parameters[6].Value = model.UNIT_PER;
			parameters[7].Value = model.A_PER;
			parameters[8].Value = model.A_TIME;
            parameters[9].Value = model.ORG_ID;
            parameters[10].Value = model.EXTENDCODE1;
			// True only when the insert reports at least one affected row.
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
		public bool Update( ZalbeNo.Model.FIRE.FIRE_E_L_UNIT model)
		{
			StringBuilder strSql=new StringBuilder();
			// The update writes the change audit columns U_PER and U_TIME and leaves A_PER, A_TIME
			// and EXTENDCODE2 as they are.
			strSql.Append("update FIRE_E_L_UNIT set ");
			strSql.Append("TYPE=@TYPE,");
			strSql.Append("NAME=@NAME,");
			strSql.Append("UNIT_TYPE=@UNIT_TYPE,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("PHONE=@PHONE,");
			strSql.Append("UNIT_PER=@UNIT_PER,");
			strSql.Append("U_PER=@U_PER,");
			strSql.Append("U_TIME=@U_TIME,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("EXTENDCODE1=@EXTENDCODE1");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,1),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,100),
					new MySqlParameter("@UNIT_TYPE", MySqlDbType.VarChar,2),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,100),
					new MySqlParameter("@PHONE", MySqlDbType.VarChar,100),
					new MySqlParameter("@UNIT_PER", MySqlDbType.VarChar,100),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
                    new MySqlParameter("@ORG_ID",MySqlDbType.VarChar,36),
                    new MySqlParameter("@EXTENDCODE1",MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.TYPE;
			parameters[1].Value = model.NAME;
			parameters[2].Value = model.UNIT_TYPE;
			parameters[3].Value = model.ADDR;
			parameters[4].Value = model.PHONE;
			parameters[5].Value = model.UNIT_PER;
			parameters[6].Value = model.U_PER;
			parameters[7].Value = model.U_TIME;
            parameters[8].Value = model.ORG_ID;
            parameters[9].Value = model.EXTENDCODE1;
			// ID is declared last because it feeds the WHERE clause, not the SET list; the
			// parameter names in the SQL must match these declarations.
			parameters[10].Value = model.ID;

			// An ID that matches no record gives zero rows and false; nothing is inserted in that
			// case.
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
		public bool Delete(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_E_L_UNIT ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			// False when no record had the given ID.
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
		public bool DeleteList(string IDlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_E_L_UNIT ");
			MySqlParameter[] parameters;
			// BuildInClause takes the raw list, returns placeholder text built on the @ID prefix
			// and hands back the matching parameters through the out argument, so the text inside
			// IN (...) and the array passed on the next line must come from this same call.
			strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
			int rows=MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
		public ZalbeNo.Model.FIRE.FIRE_E_L_UNIT GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,TYPE,NAME,UNIT_TYPE,ADDR,PHONE,UNIT_PER,A_PER,A_TIME,U_PER,U_TIME,ORG_ID,EXTENDCODE1,EXTENDCODE2 from FIRE_E_L_UNIT ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE.FIRE_E_L_UNIT model=new ZalbeNo.Model.FIRE.FIRE_E_L_UNIT();
			// Only the first row of the first table is converted; when no record has the ID the
			// method returns null.
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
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
		public ZalbeNo.Model.FIRE.FIRE_E_L_UNIT DataRowToModel(DataRow row)
		{
			ZalbeNo.Model.FIRE.FIRE_E_L_UNIT model=new ZalbeNo.Model.FIRE.FIRE_E_L_UNIT();
			if (row != null)
			{
				// These columns are indexed without a Contains check, so the row's table must
				// include them or the indexer throws. A database NULL arrives as DBNull, whose
				// ToString gives an empty string, so the property becomes "".
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["TYPE"]!=null)
				{
					model.TYPE=row["TYPE"].ToString();
				}
				if(row["NAME"]!=null)
				{
					model.NAME=row["NAME"].ToString();
				}
				if(row["UNIT_TYPE"]!=null)
				{
					model.UNIT_TYPE=row["UNIT_TYPE"].ToString();
				}
				if(row["ADDR"]!=null)
				{
					model.ADDR=row["ADDR"].ToString();
				}
				if(row["PHONE"]!=null)
				{
					model.PHONE=row["PHONE"].ToString();
				}
				if(row["UNIT_PER"]!=null)
				{
					model.UNIT_PER=row["UNIT_PER"].ToString();
				}
				if(row["A_PER"]!=null)
				{
					model.A_PER=row["A_PER"].ToString();
				}
				if(row["A_TIME"]!=null)
				{
					model.A_TIME=row["A_TIME"].ToString();
				}
				if (row["U_PER"] != null)
				{
					model.U_PER = row["U_PER"].ToString();
				}
				if (row["U_TIME"] != null)
				{
					model.U_TIME = row["U_TIME"].ToString();
				}
                //列头名称需要同一，ORG_ID
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                // Optional columns are checked with Columns.Contains because only some queries
                // supply them. QueryTopUnitByOrgId names the column Category, which this
                // case-insensitive lookup still finds. An empty value leaves the property at its
                // default.
                if (row.Table.Columns.Contains("CATEGORY"))
                {
                    if (!string.IsNullOrEmpty(row["CATEGORY"].ToString()))
                    {
                        model.CATEGORY = row["CATEGORY"].ToString();
                    }
                }
                //单位类型【对应码值JBDW】
                if (row.Table.Columns.Contains("UNIT_TYPE_NAME"))
                {
                    if (!string.IsNullOrWhiteSpace(row["UNIT_TYPE_NAME"].ToString()))
                    {
                        model.UNIT_TYPE_NAME = row["UNIT_TYPE_NAME"].ToString();
                    }
                }
                //所属市、镇、区
                if (row.Table.Columns.Contains("BelongToAreaName"))
                {
                    if (!string.IsNullOrWhiteSpace(row["BelongToAreaName"].ToString()))
                    {
                        model.BelongToAreaName = row["BelongToAreaName"].ToString();
                    }
                }

                // EXTENDCODE1 and EXTENDCODE2 have no Contains check, so every query fed to this
                // method must return them; whitespace-only values leave the properties unset.
                if (!string.IsNullOrWhiteSpace(row["EXTENDCODE1"].ToString()))
                {
                    model.EXTENDCODE1 = row["EXTENDCODE1"].ToString();
                }
                if (!string.IsNullOrWhiteSpace(row["EXTENDCODE2"].ToString()))
                {
                    model.EXTENDCODE2 = row["EXTENDCODE2"].ToString();
                }
            }
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is raw SQL placed after WHERE. An empty or whitespace-only string returns
			// all rows, and strWhere must not be null because Trim is called on it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,TYPE,NAME,UNIT_TYPE,ADDR,PHONE,UNIT_PER,A_PER,A_TIME,U_PER,U_TIME,ORG_ID,EXTENDCODE1,EXTENDCODE2 ");
			strSql.Append(" FROM FIRE_E_L_UNIT ");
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM FIRE_E_L_UNIT ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null scalar is reported as 0; otherwise the count value, which can be a 64-bit
			// integer, is converted to int.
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
        /// 获得对象实体列表
        /// </summary>
        private List<ZalbeNo.Model.FIRE.FIRE_E_L_UNIT> DataTableToList(DataTable dt)
        {
            // An empty table yields an empty list, never null.
            List<ZalbeNo.Model.FIRE.FIRE_E_L_UNIT> modelList = new List<ZalbeNo.Model.FIRE.FIRE_E_L_UNIT>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    ZalbeNo.Model.FIRE.FIRE_E_L_UNIT model;
                    model = DataRowToModel(row);
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// Performs the same conversion as DataTableToList. The extra columns added by QueryPage
        /// are picked up by the Contains checks in DataRowToModel.
        /// </summary>
        private List<ZalbeNo.Model.FIRE.FIRE_E_L_UNIT> DataTableToListNewModel(DataTable dt)
        {
            List<ZalbeNo.Model.FIRE.FIRE_E_L_UNIT> modelList = new List<ZalbeNo.Model.FIRE.FIRE_E_L_UNIT>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    ZalbeNo.Model.FIRE.FIRE_E_L_UNIT model;
                    model = DataRowToModel(row);
                    modelList.Add(model);
                }
            }
            return modelList;
        }


        /// <summary>
        /// 单位（场所）列表查询
        /// </summary>
        public List<ZalbeNo.Model.FIRE.FIRE_E_L_UNIT> QueryList(int PageIndex, int PageSize, string strwhere, string order, string mod_code)
        {
            // Returns one page as models, with the unit type name and area name filled when the
            // lookups match.
            return DataTableToListNewModel(QueryPage(PageIndex, PageSize, strwhere, order, mod_code));
        }

        /// <summary>
        /// Wraps the table in a derived table aliased a and tags each row with the constant
        /// Category '01', so condition can refer to a's columns, including Category. The outer
        /// ORDER BY is the one that fixes the result order, because MySQL may ignore ordering
        /// inside a derived table.
        /// </summary>
        public List<ZalbeNo.Model.FIRE.FIRE_E_L_UNIT> QueryTopUnitByOrgId(string condition)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from ( ");
            strSql.Append("select ID,TYPE,NAME,UNIT_TYPE,ADDR,PHONE,UNIT_PER,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,ORG_ID,'01' Category ");
            strSql.Append("FROM FIRE_E_L_UNIT ");
            strSql.Append("order by extendcode1) a ");
            if (!string.IsNullOrWhiteSpace(condition))
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" order by extendcode1");
            return DataTableToList(MySqlHelper.Query(strSql.ToString()).Tables[0]);
        }

        /// <summary>
        /// 分页读取数据
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">行数</param>
        /// <param name="strwhere">条件</param>
        /// <param name="order">排序</param>
        /// <param name="mod_code">字典模块编码</param>
        public System.Data.DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order,string mod_code)
        {
            // Worked example: PageIndex 3 and PageSize 20 give StartIndex 40, so the query ends
            // with "limit 40, 20" and returns rows 41 to 60. PageIndex 0 would give -20, which is
            // clamped further down.
            var StartIndex = (PageIndex - 1) * PageSize;
            var strSql = new System.Text.StringBuilder();
            // mod_code is placed inside a quoted SQL literal, so it is escaped with the
            // connector's own MySqlHelper.EscapeString. The full name is needed because
            // MySqlHelper alone refers to the ZalbeNo.Common alias. A null value is turned into an
            // empty string first.
            string safeModCode = mod_code == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(mod_code);
            // Two scalar subqueries add the dictionary text for UNIT_TYPE under the given module
            // code and the area name whose area_code equals Extendcode1. Each must find at most
            // one row per unit, or MySQL rejects the query.
            strSql.Append(@"SELECT t.*,(SELECT a.DIC_TEXT FROM TBL_SYS_DICDETAIL a WHERE a.MOD_CODE = '" + safeModCode + "' and a.DIC_VALUE = t.UNIT_TYPE) UNIT_TYPE_NAME, (select area.Area_Name  from tbl_sys_area area where area.area_code=t.Extendcode1  ) as BelongToAreaName FROM FIRE_E_L_UNIT t  ");
            // strwhere and order are appended as raw text and may use the alias t. A null or empty
            // value skips its clause.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(@" where " + strwhere);

            }
            if (order != null && order != "")
            {
                strSql.Append(@" ORDER BY " + order);

            }
            // Clamping keeps the LIMIT offset from going negative when PageIndex is 0 or less;
            // PageSize is used as given.
            StartIndex = StartIndex < 0 ? 0 : StartIndex;
            strSql.Append(@" limit " + StartIndex.ToString() + @", " + PageSize.ToString());
            return MySqlHelper.QueryTable(strSql.ToString());
        }
    }
}
