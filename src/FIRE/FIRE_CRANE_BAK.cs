/*
 * Maps the FIRE_CRANE_BAK MySQL table to the FIRE_CRANE_BAK model through the ZalbeNo.Common
 * MySqlHelper. It covers existence checks, inserts, updates and deletes by ID, filtered listing
 * and counting, and paged queries. Each method builds its SQL text in a StringBuilder, binds
 * values to a MySqlParameter array by position, and hands both to the helper; the class keeps no
 * state between calls. Read paths turn DataRows into models through DataRowToModel or
 * DataRowToModel_1, and paged reads also carry looked-up display names. The addSql, editSql and
 * updateStateSql methods run nothing; they return the statement and its parameters in a CommonSql
 * for the caller to execute.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using ZalbeNo.Common;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.FIRE;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.FIRE
{
	/// <summary>
	/// 数据访问类:FIRE_CRANE_BAK
	/// </summary>
	public class FIRE_CRANE_BAK:IFIRE_CRANE_BAK
	{
		/// <summary>
		/// No state to set up; every method works only from its arguments.
		/// </summary>
		public FIRE_CRANE_BAK()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts the rows with this ID and returns MySqlHelper.Exists's answer for that count
			// as is.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_CRANE_BAK");
			strSql.Append(" where ID=@ID ");
			// ID is declared as VarChar of length 36, the size it has in every statement here
			// except updateStateSql, where no size is given.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// Inserts one row with eleven columns; IS_COM, IS_ARP and IS_LEAK are not in the insert,
		/// and in this class only the statement from updateStateSql writes them.
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE.FIRE_CRANE_BAK model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_CRANE_BAK(");
			strSql.Append("ID,CRA_NO,ADDR,ORG_ID,CITY,STATE,POINT,FOUND_DATE,FOUND_UNIT,FOUND_STATE,REMARKS)");
			strSql.Append(" values (");
			strSql.Append("@ID,@CRA_NO,@ADDR,@ORG_ID,@CITY,@STATE,@POINT,@FOUND_DATE,@FOUND_UNIT,@FOUND_STATE,@REMARKS)");
			// Values are bound by array index, so the order here must match the assignments below,
			// and each name must match a placeholder in the SQL text.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CRA_NO", MySqlDbType.VarChar,36),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@POINT", MySqlDbType.VarChar),
					new MySqlParameter("@FOUND_DATE", MySqlDbType.VarChar),
					new MySqlParameter("@FOUND_UNIT", MySqlDbType.VarChar),
					new MySqlParameter("@FOUND_STATE", MySqlDbType.VarChar),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.CRA_NO;
			parameters[2].Value = model.ADDR;
			parameters[3].Value = model.ORG_ID;
			parameters[4].Value = model.CITY;
			parameters[5].Value = model.STATE;
			parameters[6].Value = model.POINT;
			parameters[7].Value = model.FOUND_DATE;
			parameters[8].Value = model.FOUND_UNIT;
			parameters[9].Value = model.FOUND_STATE;
			parameters[10].Value = model.REMARKS;

			// Any positive affected-row count maps to true and a count of 0 to false.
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
		public bool Update(ZalbeNo.Model.FIRE.FIRE_CRANE_BAK model)
		{
			// Sets all ten listed columns from the model whatever the caller filled in, so a
			// partly filled model overwrites the other columns too; ID is used only in the WHERE
			// clause and cannot be changed here.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update FIRE_CRANE_BAK set ");
			strSql.Append("CRA_NO=@CRA_NO,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("CITY=@CITY,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("POINT=@POINT,");
			strSql.Append("FOUND_DATE=@FOUND_DATE,");
			strSql.Append("FOUND_UNIT=@FOUND_UNIT,");
			strSql.Append("FOUND_STATE=@FOUND_STATE,");
			strSql.Append("REMARKS=@REMARKS");
			strSql.Append(" where ID=@ID ");
			// Here @ID is last, matching its place at the end of the SQL text, so parameters[10]
			// carries the key.
			MySqlParameter[] parameters = {
					new MySqlParameter("@CRA_NO", MySqlDbType.VarChar,36),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,100),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@POINT", MySqlDbType.VarChar),
					new MySqlParameter("@FOUND_DATE", MySqlDbType.VarChar),
					new MySqlParameter("@FOUND_UNIT", MySqlDbType.VarChar),
					new MySqlParameter("@FOUND_STATE", MySqlDbType.VarChar),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,2),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.CRA_NO;
			parameters[1].Value = model.ADDR;
			parameters[2].Value = model.ORG_ID;
			parameters[3].Value = model.CITY;
			parameters[4].Value = model.STATE;
			parameters[5].Value = model.POINT;
			parameters[6].Value = model.FOUND_DATE;
			parameters[7].Value = model.FOUND_UNIT;
			parameters[8].Value = model.FOUND_STATE;
			parameters[9].Value = model.REMARKS;
			parameters[10].Value = model.ID;

			// An ID that matches no row affects nothing and gives false.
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
			
			// Removes the row with this ID; an unknown ID leaves the table as it was and gives
			// false.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_CRANE_BAK ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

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
			// Removes every row whose ID is listed in IDlist and returns true if at least one row
			// went.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_CRANE_BAK ");
			MySqlParameter[] parameters;
			// BuildInClause returns the placeholder text for the IN list and creates the matching
			// parameters through its out argument, so those same parameters must be passed to
			// ExecuteSql.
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
		public ZalbeNo.Model.FIRE.FIRE_CRANE_BAK GetModel(string ID)
		{
			
			// Loads the full row for one ID and maps it with DataRowToModel; returns null when no
			// row matches.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from FIRE_CRANE_BAK ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE.FIRE_CRANE_BAK model=new ZalbeNo.Model.FIRE.FIRE_CRANE_BAK();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// Only the first row of the first table is used.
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
		/// Same query as GetModel, but maps with DataRowToModel_1, which never reads ORG_NAME or
		/// CITY_NAME.
		/// </summary>
		public ZalbeNo.Model.FIRE.FIRE_CRANE_BAK GetOriginalModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from FIRE_CRANE_BAK ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE.FIRE_CRANE_BAK model=new ZalbeNo.Model.FIRE.FIRE_CRANE_BAK();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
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
		public ZalbeNo.Model.FIRE.FIRE_CRANE_BAK DataRowToModel(DataRow row)
		{
			// Copies each column into the model as text via ToString, so numbers and dates arrive
			// in their string form. A database NULL comes back as DBNull, which passes the != null
			// checks and turns into an empty string.
			ZalbeNo.Model.FIRE.FIRE_CRANE_BAK model=new ZalbeNo.Model.FIRE.FIRE_CRANE_BAK();
			// A null row gives back an empty model, not null.
			if (row != null)
			{
				// The DataRow indexer throws for a column the table lacks, so the row must come
				// from a query returning all fourteen of these columns, such as select * on this
				// table.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["CRA_NO"]!=null)
				{
					model.CRA_NO=row["CRA_NO"].ToString();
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
				if(row["IS_ARP"]!=null)
				{
					model.IS_ARP=row["IS_ARP"].ToString();
				}
				if(row["IS_LEAK"]!=null)
				{
					model.IS_LEAK=row["IS_LEAK"].ToString();
				}
				if(row["POINT"]!=null)
				{
					model.POINT=row["POINT"].ToString();
				}
				if(row["FOUND_DATE"]!=null)
				{
					model.FOUND_DATE=row["FOUND_DATE"].ToString();
				}
				if(row["FOUND_UNIT"]!=null)
				{
					model.FOUND_UNIT=row["FOUND_UNIT"].ToString();
				}
				if(row["FOUND_STATE"]!=null)
				{
					model.FOUND_STATE=row["FOUND_STATE"].ToString();
				}
				if(row["REMARKS"]!=null)
				{
					model.REMARKS=row["REMARKS"].ToString();
				}
				// ORG_NAME and CITY_NAME exist only in rows from QueryPage, which adds them by
				// subquery, so they are checked with Columns.Contains and stay unset for rows from
				// GetModel.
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
		/// Same mapping as DataRowToModel minus ORG_NAME and CITY_NAME, so the result holds only
		/// values stored in this table itself.
		/// </summary>
		public ZalbeNo.Model.FIRE.FIRE_CRANE_BAK DataRowToModel_1(DataRow row)
		{
			ZalbeNo.Model.FIRE.FIRE_CRANE_BAK model = new ZalbeNo.Model.FIRE.FIRE_CRANE_BAK();
			if (row != null)
			{
				if (row["ID"] != null)
				{
					model.ID = row["ID"].ToString();
				}
				if (row["CRA_NO"] != null)
				{
					model.CRA_NO = row["CRA_NO"].ToString();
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
				if (row["IS_COM"] != null)
				{
					model.IS_COM = row["IS_COM"].ToString();
				}
				if (row["IS_ARP"] != null)
				{
					model.IS_ARP = row["IS_ARP"].ToString();
				}
				if (row["IS_LEAK"] != null)
				{
					model.IS_LEAK = row["IS_LEAK"].ToString();
				}
				if (row["POINT"] != null)
				{
					model.POINT = row["POINT"].ToString();
				}
				if (row["FOUND_DATE"] != null)
				{
					model.FOUND_DATE = row["FOUND_DATE"].ToString();
				}
				if (row["FOUND_UNIT"] != null)
				{
					model.FOUND_UNIT = row["FOUND_UNIT"].ToString();
				}
				if (row["FOUND_STATE"] != null)
				{
					model.FOUND_STATE = row["FOUND_STATE"].ToString();
				}
				if (row["REMARKS"] != null)
				{
					model.REMARKS = row["REMARKS"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns the raw DataSet for an explicit column list. strWhere is appended verbatim
			// after where, so it must be valid SQL, and it must not be null because Trim is called
			// on it; blank text selects every row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,CRA_NO,NAME,ADDR,CRA_HEIGHT,LON,LAT,A_STATE,SUB_ROAD,SUB_M,M_FORM,M_PRE,M_DIA,FLOW_SIZE,INLET_SIZE,OUT_SIZE,ROADS_NUM,SUP_UNIT,R_PHOTO,P_PHOTO,FOUND_DATE,I_RECORD,ORG_ID,CITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,IS_COM,IS_ARP,IS_LEAK,POINT,FOUND_UNIT,FOUND_STATE,REMARKS ");
			strSql.Append(" FROM FIRE_CRANE_BAK ");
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
			// Counts rows for the same kind of raw where text as GetList, with the same non-null
			// rule for strWhere.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM FIRE_CRANE_BAK ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null result becomes 0; any other is converted with Convert.ToInt32, so a count of
			// 42 returned by MySQL as a 64-bit integer becomes 42.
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
		/// Maps each row with DataRowToModel, so list items built from QueryPage carry ORG_NAME and
		/// CITY_NAME; an empty table gives an empty list, not null.
		/// </summary>
		private List<ZalbeNo.Model.FIRE.FIRE_CRANE_BAK> DataTableToList(DataTable dt)
		{
			List<ZalbeNo.Model.FIRE.FIRE_CRANE_BAK> modelList = new List<ZalbeNo.Model.FIRE.FIRE_CRANE_BAK>();
			if (dt.Rows.Count > 0)
			{
				foreach(DataRow row in dt.Rows)
				{
					modelList.Add(DataRowToModel(row));
				}
			}
			return modelList;
		}

		/// <summary>
		/// Paged list of models; QueryPage decides which rows make up the page.
		/// </summary>
		public List<ZalbeNo.Model.FIRE.FIRE_CRANE_BAK> QueryList(int PageIndex, int PageSize, string strwhere, string order)
		{
			return DataTableToList(QueryPage(PageIndex, PageSize, strwhere,order));
		}

		public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
		{
			// PageIndex is 1-based: page 3 with PageSize 20 gives cindex (3-1)*20 = 40, so limit
			// 40, 20 returns rows 41 to 60. A PageIndex of 0 with size 20 gives an offset of -20.
			int cindex = (PageIndex - 1) * PageSize;
			StringBuilder sb = new StringBuilder();
			sb.Append("SELECT t.*, ");
			// Each correlated subquery adds a display-name column beside the table's own columns;
			// a code with no match yields NULL for that name.
			sb.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME, ");
			sb.Append("(SELECT a.AREA_NAME FROM TBL_SYS_AREA a WHERE a.AREA_CODE = t.CITY) CITY_NAME, ");
			// Flag texts come from TBL_SYS_DICDETAIL, picked by one MOD_CODE per flag column and
			// the flag's stored value.
			sb.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISCOMTYPE' AND d.DIC_VALUE = t.IS_COM) IS_COM_NAME, ");
			sb.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISANTTYPE' AND d.DIC_VALUE = t.IS_ANT) IS_ANT_NAME, ");
			sb.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISLEAKTYPE' AND d.DIC_VALUE = t.IS_LEAK) IS_LEAK_NAME, ");
			sb.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISIMPTYPE' AND d.DIC_VALUE = t.IS_IMP) IS_IMP_NAME, ");
			sb.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISDAMTYPE' AND d.DIC_VALUE = t.IS_DAM) IS_DAM_NAME, ");
			sb.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISIDTYPE' AND d.DIC_VALUE = t.IS_ID) IS_ID_NAME, ");
			sb.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISPAINTTYPE' AND d.DIC_VALUE = t.IS_PAINT) IS_PAINT_NAME ");
			sb.Append("FROM FIRE_CRANE_BAK t ");
			// Unlike GetList, a null or empty where or order text is simply skipped here;
			// non-empty text is used as given.
			if (strwhere != null && strwhere != "")
			{
				sb.Append(" where " + strwhere);
			}
			if (order != null && order != "")
			{
				sb.Append(" ORDER BY " + order);
			}
			// MySQL's limit offset, count must come after ORDER BY; with no order, the rows on a
			// page need not stay the same between calls.
			sb.Append(" limit " + cindex.ToString() + ", " + PageSize.ToString());
			return MySqlHelper.QueryTable(sb.ToString());
		}

        /// <summary>
        /// 添加一条数据的Sql和参数
        /// </summary>
        public ZalbeNo.Model.OA.CommonSql addSql(ZalbeNo.Model.FIRE.FIRE_CRANE_BAK model)
        {
            // Builds the same insert as Add but returns it in a CommonSql instead of running it,
            // so the caller chooses when it executes.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into FIRE_CRANE_BAK(");
            strSql.Append("ID,CRA_NO,ADDR,ORG_ID,CITY,STATE,POINT,FOUND_DATE,FOUND_UNIT,FOUND_STATE,REMARKS)");
            strSql.Append(" values (");
            strSql.Append("@ID,@CRA_NO,@ADDR,@ORG_ID,@CITY,@STATE,@POINT,@FOUND_DATE,@FOUND_UNIT,@FOUND_STATE,@REMARKS)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CRA_NO", MySqlDbType.VarChar,36),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@POINT", MySqlDbType.VarChar),
					new MySqlParameter("@FOUND_DATE", MySqlDbType.VarChar),
					new MySqlParameter("@FOUND_UNIT", MySqlDbType.VarChar),
					new MySqlParameter("@FOUND_STATE", MySqlDbType.VarChar),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar)};
            
            parameters[0].Value = model.ID;
            parameters[1].Value = model.CRA_NO;
            parameters[2].Value = model.ADDR;
            parameters[3].Value = model.ORG_ID;
            parameters[4].Value = model.CITY;
            parameters[5].Value = model.STATE;
            parameters[6].Value = model.POINT;
            parameters[7].Value = model.FOUND_DATE;
            parameters[8].Value = model.FOUND_UNIT;
            parameters[9].Value = model.FOUND_STATE;
            parameters[10].Value = model.REMARKS;

            // The statement text and its bound array travel together; the values are those the
            // model held when this method ran.
            ZalbeNo.Model.OA.CommonSql CommModel = new ZalbeNo.Model.OA.CommonSql();
            CommModel.sql = strSql.ToString();
            CommModel.param = parameters;

            return CommModel;
        }

        /// <summary>
        /// 修改一条数据的Sql和参数
        /// </summary>
        public ZalbeNo.Model.OA.CommonSql editSql(ZalbeNo.Model.FIRE.FIRE_CRANE_BAK model)
        {
            // Same update as Update, returned unexecuted in a CommonSql; @ID is again last in both
            // the text and the array.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_CRANE_BAK set ");
            strSql.Append("CRA_NO=@CRA_NO,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("CITY=@CITY,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("POINT=@POINT,");
            strSql.Append("FOUND_DATE=@FOUND_DATE,");
            strSql.Append("FOUND_UNIT=@FOUND_UNIT,");
            strSql.Append("FOUND_STATE=@FOUND_STATE,");
            strSql.Append("REMARKS=@REMARKS");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@CRA_NO", MySqlDbType.VarChar,36),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,100),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@POINT", MySqlDbType.VarChar),
					new MySqlParameter("@FOUND_DATE", MySqlDbType.VarChar),
					new MySqlParameter("@FOUND_UNIT", MySqlDbType.VarChar),
					new MySqlParameter("@FOUND_STATE", MySqlDbType.VarChar),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,2),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            parameters[0].Value = model.CRA_NO;
            parameters[1].Value = model.ADDR;
            parameters[2].Value = model.ORG_ID;
            parameters[3].Value = model.CITY;
            parameters[4].Value = model.STATE;
            parameters[5].Value = model.POINT;
            parameters[6].Value = model.FOUND_DATE;
            parameters[7].Value = model.FOUND_UNIT;
            parameters[8].Value = model.FOUND_STATE;
            parameters[9].Value = model.REMARKS;
            parameters[10].Value = model.ID;

            ZalbeNo.Model.OA.CommonSql CommModel = new ZalbeNo.Model.OA.CommonSql();
            CommModel.sql = strSql.ToString();
            CommModel.param = parameters;

            return CommModel;
        }

        /// <summary>
        /// 更新一条布设数据的Sql和参数
        /// </summary>
        public ZalbeNo.Model.OA.CommonSql updateStateSql(ZalbeNo.Model.FIRE.FIRE_CRANE_BAK craneModel)
        {
            // Writes only the three flag columns and STATE for one ID and leaves every other
            // column as it was; no other statement in this class writes these flags.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_CRANE_BAK set ");
            strSql.Append("IS_COM=@IS_COM, ");
            strSql.Append("IS_ARP=@IS_ARP, ");
            strSql.Append("IS_LEAK=@IS_LEAK, ");
            strSql.Append("STATE=@STATE ");
            strSql.Append(" where ID=@ID ");
            // Unlike the other statements, these parameters declare no size, including @ID.
            MySqlParameter[] parameters = {
					new MySqlParameter("@IS_COM", MySqlDbType.VarChar),
					new MySqlParameter("@IS_ARP", MySqlDbType.VarChar),
					new MySqlParameter("@IS_LEAK", MySqlDbType.VarChar),
					new MySqlParameter("@STATE", MySqlDbType.VarChar),
					new MySqlParameter("@ID", MySqlDbType.VarChar)};

            parameters[0].Value = craneModel.IS_COM;
            parameters[1].Value = craneModel.IS_ARP;
            parameters[2].Value = craneModel.IS_LEAK;
            parameters[3].Value = craneModel.STATE;
            parameters[4].Value = craneModel.ID;

            ZalbeNo.Model.OA.CommonSql CommModel = new ZalbeNo.Model.OA.CommonSql();
            CommModel.sql = strSql.ToString();
            CommModel.param = parameters;

            return CommModel;
        }

		#endregion  BasicMethod
	}
}
