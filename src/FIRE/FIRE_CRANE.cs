/*
 * Reads and writes rows of the FIRE_CRANE table in MySQL through the shared MySqlHelper, mapping
 * them to and from the FIRE_CRANE model. Single-row methods bind the ID as a parameter of at most
 * 36 characters; Add and Update bind every model field by name, so the order of the parameter
 * arrays need not match the column lists. Reads flow one way: GetModel, GetList and QueryPage
 * fetch rows, and DataRowToModel turns each row into a model. QueryList chains QueryPage into
 * DataTableToList. The filter and sort text passed to GetList, GetRecordCount and QueryPage is
 * appended to the SQL as written.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.Common;
using System.Collections.Generic;
using ZalbeNo.Model.FIRE;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.FIRE
{
	/// <summary>
	/// 数据访问类:FIRE_CRANE
	/// </summary>
	public class FIRE_CRANE:IFIRE_CRANE
	{
		public FIRE_CRANE()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) counts matching rows; the outcome is left to MySqlHelper.Exists.
			strSql.Append("select count(1) from FIRE_CRANE");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE.FIRE_CRANE model)
		{
			// Writes A_PER and A_TIME but not U_PER, U_TIME or the EXTENDCODE columns, so an
			// insert leaves those to their column defaults.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_CRANE(");
			strSql.Append("ID,CRA_NO,NAME,ADDR,CRA_HEIGHT,LON,LAT,A_STATE,SUB_ROAD,SUB_M,M_FORM,M_PRE,M_DIA,FLOW_SIZE,INLET_SIZE,OUT_SIZE,ROADS_NUM,SUP_UNIT,R_PHOTO,P_PHOTO,FOUND_DATE,I_RECORD,ORG_ID,CITY,STATE,A_PER,A_TIME,IS_COM,IS_ANT,IS_LEAK,IS_IMP,IS_DAM,IS_ID,IS_PAINT,COORDINATE_TYPE)");
			strSql.Append(" values (");
			strSql.Append("@ID,@CRA_NO,@NAME,@ADDR,@CRA_HEIGHT,@LON,@LAT,@A_STATE,@SUB_ROAD,@SUB_M,@M_FORM,@M_PRE,@M_DIA,@FLOW_SIZE,@INLET_SIZE,@OUT_SIZE,@ROADS_NUM,@SUP_UNIT,@R_PHOTO,@P_PHOTO,@FOUND_DATE,@I_RECORD,@ORG_ID,@CITY,@STATE,@A_PER,@A_TIME,@IS_COM,@IS_ANT,@IS_LEAK,@IS_IMP,@IS_DAM,@IS_ID,@IS_PAINT,@COORDINATE_TYPE)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
                    new MySqlParameter("@CRA_NO", model.CRA_NO),
					new MySqlParameter("@NAME", model.NAME),
					new MySqlParameter("@ADDR", model.ADDR),
                    new MySqlParameter("@CRA_HEIGHT",model.CRA_HEIGHT),
					new MySqlParameter("@LON",model.LON),
					new MySqlParameter("@LAT",model.LAT),
					new MySqlParameter("@A_STATE",model.A_STATE),
					new MySqlParameter("@SUB_ROAD",model.SUB_ROAD),
					new MySqlParameter("@SUB_M",model.SUB_M),
					new MySqlParameter("@M_FORM",model.M_FORM),
					new MySqlParameter("@M_PRE",model.M_PRE),
					new MySqlParameter("@M_DIA",model.M_DIA),
					new MySqlParameter("@FLOW_SIZE",model.FLOW_SIZE),
					new MySqlParameter("@INLET_SIZE",model.INLET_SIZE),
					new MySqlParameter("@OUT_SIZE",model.OUT_SIZE),
					new MySqlParameter("@ROADS_NUM",model.ROADS_NUM),
					new MySqlParameter("@SUP_UNIT",model.SUP_UNIT),
					new MySqlParameter("@R_PHOTO",model.R_PHOTO),
					new MySqlParameter("@P_PHOTO",model.P_PHOTO),
					new MySqlParameter("@FOUND_DATE",model.FOUND_DATE),
					new MySqlParameter("@I_RECORD",model.I_RECORD),
					new MySqlParameter("@ORG_ID",model.ORG_ID),
					new MySqlParameter("@CITY",model.CITY),
					new MySqlParameter("@STATE",model.STATE),
					new MySqlParameter("@A_PER",model.A_PER),
					new MySqlParameter("@A_TIME",model.A_TIME),
					new MySqlParameter("@IS_COM",model.IS_COM),
					new MySqlParameter("@IS_ANT",model.IS_ANT),
					new MySqlParameter("@IS_LEAK",model.IS_LEAK),
                    new MySqlParameter("@COORDINATE_TYPE",model.COORDINATE_TYPE),
                    new MySqlParameter("@IS_IMP",model.IS_IMP),
					new MySqlParameter("@IS_DAM",model.IS_DAM),
					new MySqlParameter("@IS_ID",model.IS_ID),
					new MySqlParameter("@IS_PAINT",model.IS_PAINT)};

			// The result is true only when the insert affected at least one row.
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
		public bool Update(ZalbeNo.Model.FIRE.FIRE_CRANE model)
		{
			// Every listed column is overwritten from the model, so a property left unset on the
			// model overwrites the stored value too. A_PER and A_TIME are not in the SET list,
			// which keeps the values written by Add.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update FIRE_CRANE set ");
			strSql.Append("CRA_NO=@CRA_NO,");
			strSql.Append("NAME=@NAME,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("CRA_HEIGHT=@CRA_HEIGHT,");
			strSql.Append("LON=@LON,");
			strSql.Append("LAT=@LAT,");
			strSql.Append("A_STATE=@A_STATE,");
			strSql.Append("SUB_ROAD=@SUB_ROAD,");
			strSql.Append("SUB_M=@SUB_M,");
			strSql.Append("M_FORM=@M_FORM,");
			strSql.Append("M_PRE=@M_PRE,");
			strSql.Append("M_DIA=@M_DIA,");
			strSql.Append("FLOW_SIZE=@FLOW_SIZE,");
			strSql.Append("INLET_SIZE=@INLET_SIZE,");
			strSql.Append("OUT_SIZE=@OUT_SIZE,");
			strSql.Append("ROADS_NUM=@ROADS_NUM,");
			strSql.Append("SUP_UNIT=@SUP_UNIT,");
			strSql.Append("R_PHOTO=@R_PHOTO,");
			strSql.Append("P_PHOTO=@P_PHOTO,");
			strSql.Append("FOUND_DATE=@FOUND_DATE,");
			strSql.Append("I_RECORD=@I_RECORD,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("CITY=@CITY,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("U_PER=@U_PER,");
			strSql.Append("U_TIME=@U_TIME,");
			strSql.Append("IS_COM=@IS_COM,");
			strSql.Append("IS_ANT=@IS_ANT,");
			strSql.Append("IS_LEAK=@IS_LEAK,");
            strSql.Append("IS_IMP=@IS_IMP,");
			strSql.Append("IS_DAM=@IS_DAM,");
			strSql.Append("IS_ID=@IS_ID,");
            strSql.Append("COORDINATE_TYPE=@COORDINATE_TYPE,");
            
			strSql.Append("IS_PAINT=@IS_PAINT");
			// The ID selects the row and is the one field that is not changed.
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@CRA_NO", model.CRA_NO),
					new MySqlParameter("@NAME", model.NAME),
					new MySqlParameter("@ADDR", model.ADDR),
					new MySqlParameter("@CRA_HEIGHT", model.CRA_HEIGHT),
					new MySqlParameter("@LON",model.LON),
					new MySqlParameter("@LAT",model.LAT),
					new MySqlParameter("@A_STATE",model.A_STATE),
					new MySqlParameter("@SUB_ROAD",model.SUB_ROAD),
					new MySqlParameter("@SUB_M",model.SUB_M),
					new MySqlParameter("@M_FORM",model.M_FORM),
					new MySqlParameter("@M_PRE",model.M_PRE),
					new MySqlParameter("@M_DIA",model.M_DIA),
					new MySqlParameter("@FLOW_SIZE",model.FLOW_SIZE),
					new MySqlParameter("@INLET_SIZE",model.INLET_SIZE),
					new MySqlParameter("@OUT_SIZE",model.OUT_SIZE),
					new MySqlParameter("@ROADS_NUM",model.ROADS_NUM),
					new MySqlParameter("@SUP_UNIT",model.SUP_UNIT),
					new MySqlParameter("@R_PHOTO",model.R_PHOTO),
					new MySqlParameter("@P_PHOTO",model.P_PHOTO),
					new MySqlParameter("@FOUND_DATE",model.FOUND_DATE),
					new MySqlParameter("@I_RECORD",model.I_RECORD),
					new MySqlParameter("@ORG_ID",model.ORG_ID),
					new MySqlParameter("@CITY",model.CITY),
					new MySqlParameter("@STATE",model.STATE),
					new MySqlParameter("@U_PER",model.U_PER),
					new MySqlParameter("@U_TIME",model.U_TIME),
					new MySqlParameter("@IS_COM",model.IS_COM),
					new MySqlParameter("@IS_ANT",model.IS_ANT),
					new MySqlParameter("@IS_LEAK",model.IS_LEAK),
					new MySqlParameter("@IS_IMP",model.IS_IMP),
					new MySqlParameter("@IS_DAM",model.IS_DAM),
					new MySqlParameter("@IS_ID",model.IS_ID),
                    new MySqlParameter("@COORDINATE_TYPE",model.COORDINATE_TYPE),
					new MySqlParameter("@IS_PAINT",model.IS_PAINT),
					new MySqlParameter("@ID", model.ID)};

			// An ID that matches no row gives 0 affected rows and a false result.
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
			strSql.Append("delete from FIRE_CRANE ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			// An ID that matches no row gives a false result rather than an exception.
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
			// A null list is treated as empty. Split then yields one empty element, so a single
			// parameter @ID0 is still created.
			string[] ids = (IDlist ?? "").Split(',');
			MySqlParameter[] parameters = new MySqlParameter[ids.Length];
			StringBuilder names = new StringBuilder();
			// Each ID gets its own placeholder, @ID0, @ID1 and so on, and the placeholders are
			// joined with commas for the IN list. For example "'a', 'b'" becomes "@ID0,@ID1",
			// bound to a and b once spaces and surrounding single quotes are trimmed.
			for (int i = 0; i < ids.Length; i++)
			{
				if (i > 0)
				{
					names.Append(",");
				}
				names.Append("@ID" + i);
				// The trim removes spaces before the quotes, so quoted IDs written with or without
				// spaces both bind to the bare value.
				parameters[i] = new MySqlParameter("@ID" + i, ids[i].Trim().Trim('\''));
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_CRANE ");
			strSql.Append(" where ID in ("+names.ToString() + ")  ");
			// The result is true if at least one listed ID was deleted, even when others matched
			// nothing.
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
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.FIRE.FIRE_CRANE GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The selected columns include every column that DataRowToModel reads without first
			// checking that it exists, so the mapping can index them safely. The *_NAME display
			// columns are not selected, so those model properties stay unset here.
			strSql.Append("select ID,CRA_NO,NAME,ADDR,CRA_HEIGHT,LON,LAT,A_STATE,SUB_ROAD,SUB_M,M_FORM,M_PRE,M_DIA,FLOW_SIZE,INLET_SIZE,OUT_SIZE,ROADS_NUM,SUP_UNIT,R_PHOTO,P_PHOTO,FOUND_DATE,I_RECORD,ORG_ID,CITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,COORDINATE_TYPE,IS_COM,IS_ANT,IS_LEAK,IS_IMP,IS_DAM,IS_ID,IS_PAINT from FIRE_CRANE ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE.FIRE_CRANE model=new ZalbeNo.Model.FIRE.FIRE_CRANE();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// No matching row gives null, not an empty model. When IDs repeat, only the first row
			// returned is mapped.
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
		public ZalbeNo.Model.FIRE.FIRE_CRANE DataRowToModel(DataRow row)
		{
			// A null row yields an empty model rather than null.
			ZalbeNo.Model.FIRE.FIRE_CRANE model=new ZalbeNo.Model.FIRE.FIRE_CRANE();
			if (row != null)
			{
				// A database NULL arrives as DBNull, which is not null, so this check passes and
				// ToString gives an empty string. The null check matters only for a true null
				// value.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["CRA_NO"]!=null)
				{
					model.CRA_NO=row["CRA_NO"].ToString();
				}
				if(row["NAME"]!=null)
				{
					model.NAME=row["NAME"].ToString();
				}
				if(row["ADDR"]!=null)
				{
					model.ADDR=row["ADDR"].ToString();
				}
				// A NULL or non-numeric height fails TryParse and leaves tmp at 0, so CRA_HEIGHT
				// becomes 0 instead of throwing.
				if(row["CRA_HEIGHT"]!=null)
				{
					decimal tmp=0;
					decimal.TryParse(row["CRA_HEIGHT"].ToString(),out tmp);
					model.CRA_HEIGHT=tmp;
				}
				if(row["LON"]!=null)
				{
					model.LON=row["LON"].ToString();
				}
				if(row["LAT"]!=null)
				{
					model.LAT=row["LAT"].ToString();
				}
				if(row["A_STATE"]!=null)
				{
					model.A_STATE=row["A_STATE"].ToString();
				}
				if(row["SUB_ROAD"]!=null)
				{
					model.SUB_ROAD=row["SUB_ROAD"].ToString();
				}
				if(row["SUB_M"]!=null)
				{
					model.SUB_M=row["SUB_M"].ToString();
				}
				if(row["M_FORM"]!=null)
				{
					model.M_FORM=row["M_FORM"].ToString();
				}
				if(row["M_PRE"]!=null)
				{
					model.M_PRE=row["M_PRE"].ToString();
				}
				if(row["M_DIA"]!=null)
				{
					model.M_DIA=row["M_DIA"].ToString();
				}
				if(row["FLOW_SIZE"]!=null)
				{
					model.FLOW_SIZE=row["FLOW_SIZE"].ToString();
				}
				if(row["INLET_SIZE"]!=null)
				{
					model.INLET_SIZE=row["INLET_SIZE"].ToString();
				}
				if(row["OUT_SIZE"]!=null)
				{
					model.OUT_SIZE=row["OUT_SIZE"].ToString();
				}
				if(row["ROADS_NUM"]!=null)
				{
					model.ROADS_NUM=row["ROADS_NUM"].ToString();
				}
				if(row["SUP_UNIT"]!=null)
				{
					model.SUP_UNIT=row["SUP_UNIT"].ToString();
				}
				if(row["R_PHOTO"]!=null)
				{
					model.R_PHOTO=row["R_PHOTO"].ToString();
				}
				if(row["P_PHOTO"]!=null)
				{
					model.P_PHOTO=row["P_PHOTO"].ToString();
				}
				if(row["FOUND_DATE"]!=null)
				{
					model.FOUND_DATE=row["FOUND_DATE"].ToString();
				}
				if(row["I_RECORD"]!=null)
				{
					model.I_RECORD=row["I_RECORD"].ToString();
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
				if(row["A_PER"]!=null)
				{
					model.A_PER=row["A_PER"].ToString();
				}
				if(row["A_TIME"]!=null)
				{
					model.A_TIME=row["A_TIME"].ToString();
				}
				// These columns are read with no existence check, so the row's table must contain
				// them; the DataRow indexer throws ArgumentException for an unknown column.
				if(row["U_PER"]!=null)
				{
					model.U_PER=row["U_PER"].ToString();
				}
				if(row["U_TIME"]!=null)
				{
					model.U_TIME=row["U_TIME"].ToString();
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
                // The *_NAME columns come only from QueryPage's subqueries. Checking Contains lets
                // rows from GetList and GetModel, which lack those columns, map without error.
                if (row.Table.Columns.Contains("ORG_NAME") && row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
                if (row.Table.Columns.Contains("CITY_NAME") && row["CITY_NAME"] != null)
                {
                    model.CITY_NAME = row["CITY_NAME"].ToString();
                }
                if (row.Table.Columns.Contains("IS_COM_NAME") && row["IS_COM_NAME"] != null)
                {
                    model.IS_COM_NAME = row["IS_COM_NAME"].ToString();
                }
                if (row.Table.Columns.Contains("IS_ANT_NAME") && row["IS_ANT_NAME"] != null)
                {
                    model.IS_ANT_NAME = row["IS_ANT_NAME"].ToString();
                }
                if (row.Table.Columns.Contains("IS_LEAK_NAME") && row["IS_LEAK_NAME"] != null)
                {
                    model.IS_LEAK_NAME = row["IS_LEAK_NAME"].ToString();
                }
                if (row.Table.Columns.Contains("IS_IMP_NAME") && row["IS_IMP_NAME"] != null)
                {
                    model.IS_IMP_NAME = row["IS_IMP_NAME"].ToString();
                }
                if (row.Table.Columns.Contains("IS_DAM_NAME") && row["IS_DAM_NAME"] != null)
                {
                    model.IS_DAM_NAME = row["IS_DAM_NAME"].ToString();
                }
                if (row.Table.Columns.Contains("IS_ID_NAME") && row["IS_ID_NAME"] != null)
                {
                    model.IS_ID_NAME = row["IS_ID_NAME"].ToString();
                }
                if (row.Table.Columns.Contains("IS_PAINT_NAME") && row["IS_PAINT_NAME"] != null)
                {
                    model.IS_PAINT_NAME = row["IS_PAINT_NAME"].ToString();
                }
                // Like the other core columns, COORDINATE_TYPE is read without an existence check,
                // so the row's table must include it.
                if (row["COORDINATE_TYPE"] != null)
                {
                    model.COORDINATE_TYPE = row["COORDINATE_TYPE"].ToString();
                }
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere must not be null, because Trim is called on it. Blank or whitespace-only
			// text returns the whole table.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,CRA_NO,NAME,ADDR,CRA_HEIGHT,LON,LAT,A_STATE,SUB_ROAD,SUB_M,M_FORM,M_PRE,M_DIA,FLOW_SIZE,INLET_SIZE,OUT_SIZE,ROADS_NUM,SUP_UNIT,R_PHOTO,P_PHOTO,FOUND_DATE,I_RECORD,ORG_ID,CITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,COORDINATE_TYPE,IS_COM,IS_ANT,IS_LEAK,IS_IMP,IS_DAM,IS_ID,IS_PAINT ");
			strSql.Append(" FROM FIRE_CRANE ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// This call passes no parameters, so any values in strWhere must already be written
			// into the text.
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// The same null and blank rules as GetList apply to strWhere.
			strSql.Append("select count(1) FROM FIRE_CRANE ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null scalar gives 0. Otherwise Convert.ToInt32 narrows the value that count
			// returns to an int.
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
		/// 将数据表转换为实体列表
		/// </summary>
		private List<ZalbeNo.Model.FIRE.FIRE_CRANE> DataTableToList(DataTable dt)
		{
			List<ZalbeNo.Model.FIRE.FIRE_CRANE> modelList = new List<ZalbeNo.Model.FIRE.FIRE_CRANE>();
			// An empty table gives an empty list, never null.
			if(dt.Rows.Count>0)
			{
				foreach(DataRow row in dt.Rows)
				{
					modelList.Add(DataRowToModel(row));
				}
			}
			return modelList;
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public List<ZalbeNo.Model.FIRE.FIRE_CRANE> QueryList(int PageIndex,int PageSize,string strwhere,string order)
		{
			// The list holds the QueryPage rows in the same order. Each model also carries the
			// looked-up *_NAME texts, because QueryPage's extra columns pass DataRowToModel's
			// Contains checks.
			return DataTableToList(QueryPage(PageIndex,PageSize,strwhere,order));
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex is 1-based. With PageIndex 3 and PageSize 20, start is (3-1)*20 = 40, so
            // the page is rows 41 to 60. PageIndex 1 gives offset 0, and a PageIndex below 1 gives
            // a negative offset.
            int start= (PageIndex - 1) * PageSize;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT t.*, ");
            // Each correlated subquery adds one display column per row. It yields NULL when no
            // match exists, and MySQL raises an error if a lookup matches more than one row.
            strSql.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME, ");
            strSql.Append("(SELECT a.AREA_NAME FROM TBL_SYS_AREA a WHERE a.AREA_CODE = t.CITY) CITY_NAME, ");
            // The flag lookups share one dictionary table, told apart by MOD_CODE. Each flag
            // column is matched against DIC_VALUE within its own code.
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISCOMTYPE' AND d.DIC_VALUE = t.IS_COM) IS_COM_NAME, ");
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISANTTYPE' AND d.DIC_VALUE = t.IS_ANT) IS_ANT_NAME, ");
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISLEAKTYPE' AND d.DIC_VALUE = t.IS_LEAK) IS_LEAK_NAME, ");
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISIMPTYPE' AND d.DIC_VALUE = t.IS_IMP) IS_IMP_NAME, ");
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISDAMTYPE' AND d.DIC_VALUE = t.IS_DAM) IS_DAM_NAME, ");
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISIDTYPE' AND d.DIC_VALUE = t.IS_ID) IS_ID_NAME, ");
            strSql.Append("(SELECT d.DIC_TEXT FROM TBL_SYS_DICDETAIL d WHERE d.MOD_CODE = 'ISPAINTTYPE' AND d.DIC_VALUE = t.IS_PAINT) IS_PAINT_NAME ");
			strSql.Append("FROM FIRE_CRANE t ");
			// Unlike GetList, null and empty strings are both checked here, so either one means no
			// filter. Whitespace-only text is not treated as blank.
			if(strwhere!=null && strwhere!="")
			{
				strSql.Append(" where "+strwhere);
			}
			if(order!=null && order!="")
			{
				// Without an order, MySQL does not guarantee a stable row order, so pages may
				// overlap or skip rows between calls.
				strSql.Append(" ORDER BY " + order);
			}
            // MySQL's "limit offset, count" form is used, so start is the number of rows skipped
            // and PageSize is the page length.
            strSql.Append(" limit " + start.ToString() +", "+ PageSize.ToString());
            return MySqlHelper.QueryTable(strSql.ToString());
        }
		#endregion  BasicMethod
	}
}
