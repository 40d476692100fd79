/*
 * Maps rows of the MySQL table FIRE_BUILDING to and from ZalbeNo.Model.FIRE.FIRE_BUILDING entities
 * for the IFIRE_BUILDING contract. Each method builds its SQL in a fresh StringBuilder and passes
 * it, with bound parameters where it has any, to the static MySqlHelper. The alias below sends
 * every MySqlHelper call to ZalbeNo.Common's helper rather than the class of the same name in
 * MySql.Data.MySqlClient. The class keeps no state, so its methods can be called in any order.
 * Add, Update, Delete and DeleteList turn the helper's affected-row count into a bool. GetModel
 * reads one row and hands it to DataRowToModel, while GetList, GetRecordCount and GetListByPage
 * take raw SQL fragments from the caller for filtering and sorting.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.FIRE
{
	/// <summary>
	/// 数据访问类:FIRE_BUILDING
	/// </summary>
    public class FIRE_BUILDING : IFIRE_BUILDING
	{
		/// <summary>
		/// The class has no fields, so construction does no work and an instance carries nothing
		/// from one call to the next.
		/// </summary>
		public FIRE_BUILDING()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts the rows with this key instead of fetching them; the bool returned is
			// whatever MySqlHelper.Exists reports for this count query.
			strSql.Append("select count(1) from FIRE_BUILDING");
			strSql.Append(" where ID=@ID ");
			// The parameter is declared as VarChar and its value is assigned on the next line, so
			// ID reaches the server as a bound value and never becomes part of the SQL text.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE.FIRE_BUILDING model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_BUILDING(");
			// The column list and the placeholder list below are paired by position, so a column
			// added or moved here needs the same change in the values list and a matching named
			// parameter in the array.
			strSql.Append("ID,BUILDING_ID,BUILDING_NAME,BUILDING_ADDR,BUILDING_DEC,BUILDING_PIC,BUILDING_LON,BUILDING_LAT,ORG_ID,BUILDING_STA,BUILDING_FINISH,BUILDING_RIGHTANDUSE,CONTAIN_NUM,IS_CONTROLROOM,CONTROLROOM_ADDR,COVERED_AREA,STANDARD_AREA,BUILDING_AREA,BUILDING_HEIGHT,ABOVE_LEVEL,ABOVE_AREA,UNDER_LEVEL,UNDER_AREA,REFUGE_LEVEL,REFUGE_AREA,REFUGE_ADDR,BUIDING_USE_CHARACTER,ELEVATOR_NUM,ELEVATOR_CON,ELEVATOR_ADDR,BUIDING_CLASS,BUIDING_STRUCTURE_TYPE,FIRE_RESISTANCE_GRADE,FIRE_RISK,FIRE_INSTALLATION,BUIDING_TYPE,BORDER_SITUATION,WORKING_NUM,MAX_NUM,REMARK,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6)");
			strSql.Append(" values (");
			strSql.Append("@ID,@BUILDING_ID,@BUILDING_NAME,@BUILDING_ADDR,@BUILDING_DEC,@BUILDING_PIC,@BUILDING_LON,@BUILDING_LAT,@ORG_ID,@BUILDING_STA,@BUILDING_FINISH,@BUILDING_RIGHTANDUSE,@CONTAIN_NUM,@IS_CONTROLROOM,@CONTROLROOM_ADDR,@COVERED_AREA,@STANDARD_AREA,@BUILDING_AREA,@BUILDING_HEIGHT,@ABOVE_LEVEL,@ABOVE_AREA,@UNDER_LEVEL,@UNDER_AREA,@REFUGE_LEVEL,@REFUGE_AREA,@REFUGE_ADDR,@BUIDING_USE_CHARACTER,@ELEVATOR_NUM,@ELEVATOR_CON,@ELEVATOR_ADDR,@BUIDING_CLASS,@BUIDING_STRUCTURE_TYPE,@FIRE_RESISTANCE_GRADE,@FIRE_RISK,@FIRE_INSTALLATION,@BUIDING_TYPE,@BORDER_SITUATION,@WORKING_NUM,@MAX_NUM,@REMARK,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6)");
			// The MySQL connector binds these parameters to placeholders by name, so the array
			// order need not follow the column order; each parameter's database type is inferred
			// from the value of the model property.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@BUILDING_ID", model.BUILDING_ID),
					new MySqlParameter("@BUILDING_NAME", model.BUILDING_NAME),
					new MySqlParameter("@BUILDING_ADDR", model.BUILDING_ADDR),
					new MySqlParameter("@BUILDING_DEC", model.BUILDING_DEC),
					new MySqlParameter("@BUILDING_PIC", model.BUILDING_PIC),
					new MySqlParameter("@BUILDING_LON", model.BUILDING_LON),
					new MySqlParameter("@BUILDING_LAT", model.BUILDING_LAT),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@BUILDING_STA", model.BUILDING_STA),
					new MySqlParameter("@BUILDING_FINISH", model.BUILDING_FINISH),
					new MySqlParameter("@BUILDING_RIGHTANDUSE", model.BUILDING_RIGHTANDUSE),
					new MySqlParameter("@CONTAIN_NUM", model.CONTAIN_NUM),
					new MySqlParameter("@IS_CONTROLROOM", model.IS_CONTROLROOM),
					new MySqlParameter("@CONTROLROOM_ADDR", model.CONTROLROOM_ADDR),
					new MySqlParameter("@COVERED_AREA", model.COVERED_AREA),
					new MySqlParameter("@STANDARD_AREA", model.STANDARD_AREA),
					new MySqlParameter("@BUILDING_AREA", model.BUILDING_AREA),
					new MySqlParameter("@BUILDING_HEIGHT", model.BUILDING_HEIGHT),
					new MySqlParameter("@ABOVE_LEVEL", model.ABOVE_LEVEL),
					new MySqlParameter("@ABOVE_AREA", model.ABOVE_AREA),
					new MySqlParameter("@UNDER_LEVEL", model.UNDER_LEVEL),
					new MySqlParameter("@UNDER_AREA", model.UNDER_AREA),
					new MySqlParameter("@REFUGE_LEVEL", model.REFUGE_LEVEL),
					new MySqlParameter("@REFUGE_AREA", model.REFUGE_AREA),
					new MySqlParameter("@REFUGE_ADDR", model.REFUGE_ADDR),
					new MySqlParameter("@BUIDING_USE_CHARACTER", model.BUIDING_USE_CHARACTER),
					new MySqlParameter("@ELEVATOR_NUM", model.ELEVATOR_NUM),
					new MySqlParameter("@ELEVATOR_CON", model.ELEVATOR_CON),
					new MySqlParameter("@ELEVATOR_ADDR", model.ELEVATOR_ADDR),
					new MySqlParameter("@BUIDING_CLASS", model.BUIDING_CLASS),
					new MySqlParameter("@BUIDING_STRUCTURE_TYPE", model.BUIDING_STRUCTURE_TYPE),
					new MySqlParameter("@FIRE_RESISTANCE_GRADE", model.FIRE_RESISTANCE_GRADE),
					new MySqlParameter("@FIRE_RISK", model.FIRE_RISK),
					new MySqlParameter("@FIRE_INSTALLATION", model.FIRE_INSTALLATION),
					new MySqlParameter("@BUIDING_TYPE", model.BUIDING_TYPE),
					new MySqlParameter("@BORDER_SITUATION", model.BORDER_SITUATION),
					new MySqlParameter("@WORKING_NUM", model.WORKING_NUM),
					new MySqlParameter("@MAX_NUM", model.MAX_NUM),
					new MySqlParameter("@REMARK", model.REMARK),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySqlParameter("@EXTEND5", model.EXTEND5),
					new MySqlParameter("@EXTEND6", model.EXTEND6)};

			// ExecuteSql yields an affected-row count: a one-row insert gives 1 and so true, while
			// 0 gives false.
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
		public bool Update(ZalbeNo.Model.FIRE.FIRE_BUILDING model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except ID is overwritten from the model, so a caller changing one field
			// should start from a fully loaded entity, such as one returned by GetModel, or the
			// other columns take whatever the model holds.
			strSql.Append("update FIRE_BUILDING set ");
			strSql.Append("BUILDING_ID=@BUILDING_ID,");
			strSql.Append("BUILDING_NAME=@BUILDING_NAME,");
			strSql.Append("BUILDING_ADDR=@BUILDING_ADDR,");
			strSql.Append("BUILDING_DEC=@BUILDING_DEC,");
			strSql.Append("BUILDING_PIC=@BUILDING_PIC,");
			strSql.Append("BUILDING_LON=@BUILDING_LON,");
			strSql.Append("BUILDING_LAT=@BUILDING_LAT,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("BUILDING_STA=@BUILDING_STA,");
			strSql.Append("BUILDING_FINISH=@BUILDING_FINISH,");
			strSql.Append("BUILDING_RIGHTANDUSE=@BUILDING_RIGHTANDUSE,");
			strSql.Append("CONTAIN_NUM=@CONTAIN_NUM,");
			strSql.Append("IS_CONTROLROOM=@IS_CONTROLROOM,");
			strSql.Append("CONTROLROOM_ADDR=@CONTROLROOM_ADDR,");
			strSql.Append("COVERED_AREA=@COVERED_AREA,");
			strSql.Append("STANDARD_AREA=@STANDARD_AREA,");
			strSql.Append("BUILDING_AREA=@BUILDING_AREA,");
			strSql.Append("BUILDING_HEIGHT=@BUILDING_HEIGHT,");
			strSql.Append("ABOVE_LEVEL=@ABOVE_LEVEL,");
			strSql.Append("ABOVE_AREA=@ABOVE_AREA,");
			strSql.Append("UNDER_LEVEL=@UNDER_LEVEL,");
			strSql.Append("UNDER_AREA=@UNDER_AREA,");
			strSql.Append("REFUGE_LEVEL=@REFUGE_LEVEL,");
			strSql.Append("REFUGE_AREA=@REFUGE_AREA,");
			strSql.Append("REFUGE_ADDR=@REFUGE_ADDR,");
			strSql.Append("BUIDING_USE_CHARACTER=@BUIDING_USE_CHARACTER,");
			strSql.Append("ELEVATOR_NUM=@ELEVATOR_NUM,");
			strSql.Append("ELEVATOR_CON=@ELEVATOR_CON,");
			strSql.Append("ELEVATOR_ADDR=@ELEVATOR_ADDR,");
			strSql.Append("BUIDING_CLASS=@BUIDING_CLASS,");
			strSql.Append("BUIDING_STRUCTURE_TYPE=@BUIDING_STRUCTURE_TYPE,");
			strSql.Append("FIRE_RESISTANCE_GRADE=@FIRE_RESISTANCE_GRADE,");
			strSql.Append("FIRE_RISK=@FIRE_RISK,");
			strSql.Append("FIRE_INSTALLATION=@FIRE_INSTALLATION,");
			strSql.Append("BUIDING_TYPE=@BUIDING_TYPE,");
			strSql.Append("BORDER_SITUATION=@BORDER_SITUATION,");
			strSql.Append("WORKING_NUM=@WORKING_NUM,");
			strSql.Append("MAX_NUM=@MAX_NUM,");
			strSql.Append("REMARK=@REMARK,");
			strSql.Append("EXTEND1=@EXTEND1,");
			strSql.Append("EXTEND2=@EXTEND2,");
			strSql.Append("EXTEND3=@EXTEND3,");
			strSql.Append("EXTEND4=@EXTEND4,");
			strSql.Append("EXTEND5=@EXTEND5,");
			strSql.Append("EXTEND6=@EXTEND6");
			// ID only selects the row here; this statement never changes it.
			strSql.Append(" where ID=@ID ");
			// @ID sits last in the array yet still binds to the where clause, because binding is
			// by name, not by position.
			MySqlParameter[] parameters = {
					new MySqlParameter("@BUILDING_ID", model.BUILDING_ID),
					new MySqlParameter("@BUILDING_NAME", model.BUILDING_NAME),
					new MySqlParameter("@BUILDING_ADDR", model.BUILDING_ADDR),
					new MySqlParameter("@BUILDING_DEC", model.BUILDING_DEC),
					new MySqlParameter("@BUILDING_PIC", model.BUILDING_PIC),
					new MySqlParameter("@BUILDING_LON", model.BUILDING_LON),
					new MySqlParameter("@BUILDING_LAT", model.BUILDING_LAT),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@BUILDING_STA", model.BUILDING_STA),
					new MySqlParameter("@BUILDING_FINISH", model.BUILDING_FINISH),
					new MySqlParameter("@BUILDING_RIGHTANDUSE", model.BUILDING_RIGHTANDUSE),
					new MySqlParameter("@CONTAIN_NUM", model.CONTAIN_NUM),
					new MySqlParameter("@IS_CONTROLROOM", model.IS_CONTROLROOM),
					new MySqlParameter("@CONTROLROOM_ADDR", model.CONTROLROOM_ADDR),
					new MySqlParameter("@COVERED_AREA", model.COVERED_AREA),
					new MySqlParameter("@STANDARD_AREA", model.STANDARD_AREA),
					new MySqlParameter("@BUILDING_AREA", model.BUILDING_AREA),
					new MySqlParameter("@BUILDING_HEIGHT", model.BUILDING_HEIGHT),
					new MySqlParameter("@ABOVE_LEVEL", model.ABOVE_LEVEL),
					new MySqlParameter("@ABOVE_AREA", model.ABOVE_AREA),
					new MySqlParameter("@UNDER_LEVEL", model.UNDER_LEVEL),
					new MySqlParameter("@UNDER_AREA", model.UNDER_AREA),
					new MySqlParameter("@REFUGE_LEVEL", model.REFUGE_LEVEL),
					new MySqlParameter("@REFUGE_AREA", model.REFUGE_AREA),
					new MySqlParameter("@REFUGE_ADDR", model.REFUGE_ADDR),
					new MySqlParameter("@BUIDING_USE_CHARACTER", model.BUIDING_USE_CHARACTER),
					new MySqlParameter("@ELEVATOR_NUM", model.ELEVATOR_NUM),
					new MySqlParameter("@ELEVATOR_CON", model.ELEVATOR_CON),
					new MySqlParameter("@ELEVATOR_ADDR", model.ELEVATOR_ADDR),
					new MySqlParameter("@BUIDING_CLASS", model.BUIDING_CLASS),
					new MySqlParameter("@BUIDING_STRUCTURE_TYPE", model.BUIDING_STRUCTURE_TYPE),
					new MySqlParameter("@FIRE_RESISTANCE_GRADE", model.FIRE_RESISTANCE_GRADE),
					new MySqlParameter("@FIRE_RISK", model.FIRE_RISK),
					new MySqlParameter("@FIRE_INSTALLATION", model.FIRE_INSTALLATION),
					new MySqlParameter("@BUIDING_TYPE", model.BUIDING_TYPE),
					new MySqlParameter("@BORDER_SITUATION", model.BORDER_SITUATION),
					new MySqlParameter("@WORKING_NUM", model.WORKING_NUM),
					new MySqlParameter("@MAX_NUM", model.MAX_NUM),
					new MySqlParameter("@REMARK", model.REMARK),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySqlParameter("@EXTEND5", model.EXTEND5),
					new MySqlParameter("@EXTEND6", model.EXTEND6),
					new MySqlParameter("@ID", model.ID)};

			// False when the helper reports zero rows, as when no row has model.ID.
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
			// Removes the row whose ID equals the argument, with the key bound as a VarChar
			// parameter in the same way as Exists.
			strSql.Append("delete from FIRE_BUILDING ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			// True only if at least one row was removed; an ID with no row gives false, not an
			// exception.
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
			strSql.Append("delete from FIRE_BUILDING ");
			MySqlParameter[] parameters;
			// BuildInClause receives the raw IDlist and the "@ID" prefix. It returns the
			// placeholder text placed inside the parentheses and passes back, through the out
			// argument, the parameters that go with it; these are handed to ExecuteSql unchanged.
			strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
			// Any positive count gives true, so a list where only some IDs exist still reports
			// success; the caller cannot tell how many rows were deleted.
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
		public ZalbeNo.Model.FIRE.FIRE_BUILDING GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Lists by name the same columns that DataRowToModel reads. A column dropped here
			// would make DataRowToModel throw, because DataRow's indexer rejects an unknown column
			// name.
			strSql.Append("select ID,BUILDING_ID,BUILDING_NAME,BUILDING_ADDR,BUILDING_DEC,BUILDING_PIC,BUILDING_LON,BUILDING_LAT,ORG_ID,BUILDING_STA,BUILDING_FINISH,BUILDING_RIGHTANDUSE,CONTAIN_NUM,IS_CONTROLROOM,CONTROLROOM_ADDR,COVERED_AREA,STANDARD_AREA,BUILDING_AREA,BUILDING_HEIGHT,ABOVE_LEVEL,ABOVE_AREA,UNDER_LEVEL,UNDER_AREA,REFUGE_LEVEL,REFUGE_AREA,REFUGE_ADDR,BUIDING_USE_CHARACTER,ELEVATOR_NUM,ELEVATOR_CON,ELEVATOR_ADDR,BUIDING_CLASS,BUIDING_STRUCTURE_TYPE,FIRE_RESISTANCE_GRADE,FIRE_RISK,FIRE_INSTALLATION,BUIDING_TYPE,BORDER_SITUATION,WORKING_NUM,MAX_NUM,REMARK,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6 from FIRE_BUILDING ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE.FIRE_BUILDING model=new ZalbeNo.Model.FIRE.FIRE_BUILDING();
			// The result is read from the first table of the DataSet, and only its first row is
			// used even if several rows matched.
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				// A missing ID gives null rather than an empty entity, so callers must check the
				// result before using it.
				return null;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.FIRE.FIRE_BUILDING DataRowToModel(DataRow row)
		{
			// An entity is returned even when row is null; it then carries only the defaults set
			// by the model itself.
			ZalbeNo.Model.FIRE.FIRE_BUILDING model=new ZalbeNo.Model.FIRE.FIRE_BUILDING();
			if (row != null)
			{
				// DataRow's indexer returns DBNull.Value, not null, for a NULL column, so this
				// test passes for it and ToString() stores an empty string. A column name absent
				// from the table throws instead.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["BUILDING_ID"]!=null)
				{
					model.BUILDING_ID=row["BUILDING_ID"].ToString();
				}
				if(row["BUILDING_NAME"]!=null)
				{
					model.BUILDING_NAME=row["BUILDING_NAME"].ToString();
				}
				if(row["BUILDING_ADDR"]!=null)
				{
					model.BUILDING_ADDR=row["BUILDING_ADDR"].ToString();
				}
				if(row["BUILDING_DEC"]!=null)
				{
					model.BUILDING_DEC=row["BUILDING_DEC"].ToString();
				}
				if(row["BUILDING_PIC"]!=null)
				{
					model.BUILDING_PIC=row["BUILDING_PIC"].ToString();
				}
				if(row["BUILDING_LON"]!=null)
				{
					model.BUILDING_LON=row["BUILDING_LON"].ToString();
				}
				if(row["BUILDING_LAT"]!=null)
				{
					model.BUILDING_LAT=row["BUILDING_LAT"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["BUILDING_STA"]!=null)
				{
					model.BUILDING_STA=row["BUILDING_STA"].ToString();
				}
				// For date and numeric columns, the extra empty-string test is what catches NULL:
				// DBNull prints as "", so the parse is skipped and the property keeps its default.
				// Any other value is parsed back from its string form using the current culture.
				if(row["BUILDING_FINISH"]!=null && row["BUILDING_FINISH"].ToString()!="")
				{
					model.BUILDING_FINISH=DateTime.Parse(row["BUILDING_FINISH"].ToString());
				}
				if(row["BUILDING_RIGHTANDUSE"]!=null)
				{
					model.BUILDING_RIGHTANDUSE=row["BUILDING_RIGHTANDUSE"].ToString();
				}
				if(row["CONTAIN_NUM"]!=null && row["CONTAIN_NUM"].ToString()!="")
				{
					// Example: a CONTAIN_NUM cell holding 12 becomes the text "12" and then the
					// decimal 12; a NULL cell leaves CONTAIN_NUM untouched.
					model.CONTAIN_NUM=decimal.Parse(row["CONTAIN_NUM"].ToString());
				}
				if(row["IS_CONTROLROOM"]!=null)
				{
					model.IS_CONTROLROOM=row["IS_CONTROLROOM"].ToString();
				}
				if(row["CONTROLROOM_ADDR"]!=null)
				{
					model.CONTROLROOM_ADDR=row["CONTROLROOM_ADDR"].ToString();
				}
				if(row["COVERED_AREA"]!=null && row["COVERED_AREA"].ToString()!="")
				{
					model.COVERED_AREA=decimal.Parse(row["COVERED_AREA"].ToString());
				}
				if(row["STANDARD_AREA"]!=null && row["STANDARD_AREA"].ToString()!="")
				{
					model.STANDARD_AREA=decimal.Parse(row["STANDARD_AREA"].ToString());
				}
				if(row["BUILDING_AREA"]!=null && row["BUILDING_AREA"].ToString()!="")
				{
					model.BUILDING_AREA=decimal.Parse(row["BUILDING_AREA"].ToString());
				}
				if(row["BUILDING_HEIGHT"]!=null && row["BUILDING_HEIGHT"].ToString()!="")
				{
					model.BUILDING_HEIGHT=decimal.Parse(row["BUILDING_HEIGHT"].ToString());
				}
				if(row["ABOVE_LEVEL"]!=null && row["ABOVE_LEVEL"].ToString()!="")
				{
					model.ABOVE_LEVEL=decimal.Parse(row["ABOVE_LEVEL"].ToString());
				}
				if(row["ABOVE_AREA"]!=null && row["ABOVE_AREA"].ToString()!="")
				{
					model.ABOVE_AREA=decimal.Parse(row["ABOVE_AREA"].ToString());
				}
				if(row["UNDER_LEVEL"]!=null && row["UNDER_LEVEL"].ToString()!="")
				{
					model.UNDER_LEVEL=decimal.Parse(row["UNDER_LEVEL"].ToString());
				}
				if(row["UNDER_AREA"]!=null && row["UNDER_AREA"].ToString()!="")
				{
					model.UNDER_AREA=decimal.Parse(row["UNDER_AREA"].ToString());
				}
				if(row["REFUGE_LEVEL"]!=null && row["REFUGE_LEVEL"].ToString()!="")
				{
					model.REFUGE_LEVEL=decimal.Parse(row["REFUGE_LEVEL"].ToString());
				}
				// REFUGE_AREA is copied as text, unlike the other area columns, which go through
				// decimal.Parse.
				if(row["REFUGE_AREA"]!=null)
				{
					model.REFUGE_AREA=row["REFUGE_AREA"].ToString();
				}
				if(row["REFUGE_ADDR"]!=null)
				{
					model.REFUGE_ADDR=row["REFUGE_ADDR"].ToString();
				}
				if(row["BUIDING_USE_CHARACTER"]!=null)
				{
					model.BUIDING_USE_CHARACTER=row["BUIDING_USE_CHARACTER"].ToString();
				}
				// ELEVATOR_NUM and ELEVATOR_CON follow the numeric pattern, while ELEVATOR_ADDR
				// below stays a string.
				if(row["ELEVATOR_NUM"]!=null && row["ELEVATOR_NUM"].ToString()!="")
				{
					model.ELEVATOR_NUM=decimal.Parse(row["ELEVATOR_NUM"].ToString());
				}
				if(row["ELEVATOR_CON"]!=null && row["ELEVATOR_CON"].ToString()!="")
				{
					model.ELEVATOR_CON=decimal.Parse(row["ELEVATOR_CON"].ToString());
				}
				if(row["ELEVATOR_ADDR"]!=null)
				{
					model.ELEVATOR_ADDR=row["ELEVATOR_ADDR"].ToString();
				}
				if(row["BUIDING_CLASS"]!=null)
				{
					model.BUIDING_CLASS=row["BUIDING_CLASS"].ToString();
				}
				if(row["BUIDING_STRUCTURE_TYPE"]!=null)
				{
					model.BUIDING_STRUCTURE_TYPE=row["BUIDING_STRUCTURE_TYPE"].ToString();
				}
				if(row["FIRE_RESISTANCE_GRADE"]!=null)
				{
					model.FIRE_RESISTANCE_GRADE=row["FIRE_RESISTANCE_GRADE"].ToString();
				}
				if(row["FIRE_RISK"]!=null)
				{
					model.FIRE_RISK=row["FIRE_RISK"].ToString();
				}
				if(row["FIRE_INSTALLATION"]!=null)
				{
					model.FIRE_INSTALLATION=row["FIRE_INSTALLATION"].ToString();
				}
				if(row["BUIDING_TYPE"]!=null)
				{
					model.BUIDING_TYPE=row["BUIDING_TYPE"].ToString();
				}
				if(row["BORDER_SITUATION"]!=null)
				{
					model.BORDER_SITUATION=row["BORDER_SITUATION"].ToString();
				}
				if(row["WORKING_NUM"]!=null && row["WORKING_NUM"].ToString()!="")
				{
					model.WORKING_NUM=decimal.Parse(row["WORKING_NUM"].ToString());
				}
				if(row["MAX_NUM"]!=null && row["MAX_NUM"].ToString()!="")
				{
					model.MAX_NUM=decimal.Parse(row["MAX_NUM"].ToString());
				}
				if(row["REMARK"]!=null)
				{
					model.REMARK=row["REMARK"].ToString();
				}
				// The six EXTEND columns are copied as strings and are not interpreted here.
				if(row["EXTEND1"]!=null)
				{
					model.EXTEND1=row["EXTEND1"].ToString();
				}
				if(row["EXTEND2"]!=null)
				{
					model.EXTEND2=row["EXTEND2"].ToString();
				}
				if(row["EXTEND3"]!=null)
				{
					model.EXTEND3=row["EXTEND3"].ToString();
				}
				if(row["EXTEND4"]!=null)
				{
					model.EXTEND4=row["EXTEND4"].ToString();
				}
				if(row["EXTEND5"]!=null)
				{
					model.EXTEND5=row["EXTEND5"].ToString();
				}
				if(row["EXTEND6"]!=null)
				{
					model.EXTEND6=row["EXTEND6"].ToString();
				}
			}
			// Fields whose column was NULL keep the model's default values in the returned entity.
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Selects the same named column list as GetModel, so each row of the returned table
			// can be passed to DataRowToModel.
			strSql.Append("select ID,BUILDING_ID,BUILDING_NAME,BUILDING_ADDR,BUILDING_DEC,BUILDING_PIC,BUILDING_LON,BUILDING_LAT,ORG_ID,BUILDING_STA,BUILDING_FINISH,BUILDING_RIGHTANDUSE,CONTAIN_NUM,IS_CONTROLROOM,CONTROLROOM_ADDR,COVERED_AREA,STANDARD_AREA,BUILDING_AREA,BUILDING_HEIGHT,ABOVE_LEVEL,ABOVE_AREA,UNDER_LEVEL,UNDER_AREA,REFUGE_LEVEL,REFUGE_AREA,REFUGE_ADDR,BUIDING_USE_CHARACTER,ELEVATOR_NUM,ELEVATOR_CON,ELEVATOR_ADDR,BUIDING_CLASS,BUIDING_STRUCTURE_TYPE,FIRE_RESISTANCE_GRADE,FIRE_RISK,FIRE_INSTALLATION,BUIDING_TYPE,BORDER_SITUATION,WORKING_NUM,MAX_NUM,REMARK,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6 ");
			strSql.Append(" FROM FIRE_BUILDING ");
			// strWhere is appended as SQL text after the keyword. It must not be null, because
			// Trim is called on it; an empty or blank string returns the whole table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Query is called without parameters, so any values used in the filter must already be
			// written into strWhere.
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Follows the same strWhere rules as GetList, so a filter that works there gives the
			// matching row count here.
			strSql.Append("select count(1) FROM FIRE_BUILDING ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// GetSingle returns the first column of the first row as an object. A null result maps
			// to 0; otherwise Convert.ToInt32 turns the server's count value into an int.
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
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			// SELECT * returns the columns in table order rather than GetList's fixed list, so the
			// shape of each row follows the table's current definition.
			strSql.Append("SELECT *  from FIRE_BUILDING ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			// orderby may be null or blank, in which case no ORDER BY is added and MySQL returns
			// the rows in no defined order.
			if (!string.IsNullOrEmpty(orderby) && orderby.Trim() != "")
			{
				strSql.Append(" ORDER BY " + orderby);
			}
			// Only startIndex is clamped and endIndex is kept as passed. For example, startIndex
			// -5 with endIndex 20 becomes LIMIT 0 , 20.
			startIndex = startIndex < 0 ? 0 : startIndex;
			// MySQL's LIMIT offset , count takes a row count as its second number, so the count is
			// endIndex - startIndex. For example, startIndex 10 and endIndex 30 skip 10 rows and
			// return up to 20, the zero-based positions 10 to 29, with endIndex itself excluded.
			strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
			return MySqlHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
