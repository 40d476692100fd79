/*
 * Reads and writes rows of the FIRE_HYD_STA table, a 40-column record keyed by a string ID,
 * through the shared MySqlHelper. Each method builds its SQL text in a StringBuilder and hands it
 * to one helper call that runs it. Methods that take an ID or a model bind those values as
 * MySqlParameter objects. Add and Update copy every model property into parameters by array index,
 * while GetModel and GetList select the same 40 columns, and DataRowToModel turns one such row
 * back into a model. GetList and GetRecordCount place the caller's filter text after WHERE as
 * given. The class keeps no fields, so calls share no state and need no particular order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
using ZalbeNo.Common;
namespace ZalbeNo.OracleDAL.FIRE
{
	/// <summary>
	/// 消火栓信息
	/// </summary>
	public class FIRE_HYD_STA:ZalbeNo.IDAL.FIRE.IFIRE_HYD_STA
	{
		/// <summary>
		/// Has nothing to set up; every method builds its own SQL and parameters on each call, so
		/// one instance can be reused for any number of calls.
		/// </summary>
		public FIRE_HYD_STA()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts rows whose ID equals the bound value, and MySqlHelper.Exists turns that count
			// into the returned bool. The ID travels as a parameter, so quotes inside it are
			// compared as plain characters rather than read as SQL.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_HYD_STA");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE.FIRE_HYD_STA model)
		{
			// Builds one INSERT that lists all 40 columns in the same order as the @ placeholders
			// after VALUES; a column added to one list must also be added to the other and to the
			// parameter block below.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_HYD_STA(");
			strSql.Append("ID,HYD_NO,NAME,ADDR,HYD_TYPE,DES,O_PHOTO,FOUND_DATE,LON,LAT,ALL_CAPACITY,N_CAPACITY,I_CAPACITY,EXPERT,HYD_PER,PHOTO,ORG_ID,STA_ID,CITY,TEXT_PLAN,STR_PLAN,DIG_PLAN,SAFETY_PRE,PER_WORK,PER_DES,EXT_PLAN,FAC_WORK,FAC_DES,SUP_WORK,SUP_DES,HIS_DES,DIS_COU,DIS_DES,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2)");
			strSql.Append(" values (");
			strSql.Append("@ID,@HYD_NO,@NAME,@ADDR,@HYD_TYPE,@DES,@O_PHOTO,@FOUND_DATE,@LON,@LAT,@ALL_CAPACITY,@N_CAPACITY,@I_CAPACITY,@EXPERT,@HYD_PER,@PHOTO,@ORG_ID,@STA_ID,@CITY,@TEXT_PLAN,@STR_PLAN,@DIG_PLAN,@SAFETY_PRE,@PER_WORK,@PER_DES,@EXT_PLAN,@FAC_WORK,@FAC_DES,@SUP_WORK,@SUP_DES,@HIS_DES,@DIS_COU,@DIS_DES,@STATE,@A_PER,@A_TIME,@U_PER,@U_TIME,@EXTENDCODE1,@EXTENDCODE2)");
			// Each entry fixes the MySQL type and maximum size used to bind that column: HYD_TYPE
			// and STATE are one character wide, the long text fields allow up to 2000, and the
			// three capacity columns are bound as Int32.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@HYD_NO", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySqlParameter("@ADDR", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySqlParameter("@HYD_TYPE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1),
					new MySqlParameter("@DES", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@O_PHOTO", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySqlParameter("@FOUND_DATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@LON", MySql.Data.MySqlClient.MySqlDbType.VarChar,20),
					new MySqlParameter("@LAT", MySql.Data.MySqlClient.MySqlDbType.VarChar,20),
					new MySqlParameter("@ALL_CAPACITY", MySql.Data.MySqlClient.MySqlDbType.Int32,4),
					new MySqlParameter("@N_CAPACITY", MySql.Data.MySqlClient.MySqlDbType.Int32,4),
					new MySqlParameter("@I_CAPACITY", MySql.Data.MySqlClient.MySqlDbType.Int32,4),
					new MySqlParameter("@EXPERT", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySqlParameter("@HYD_PER", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySqlParameter("@PHOTO", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySqlParameter("@ORG_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@STA_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySql.Data.MySqlClient.MySqlDbType.VarChar,10),
					new MySqlParameter("@TEXT_PLAN", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySqlParameter("@STR_PLAN", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySqlParameter("@DIG_PLAN", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySqlParameter("@SAFETY_PRE", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@PER_WORK", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@PER_DES", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@EXT_PLAN", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@FAC_WORK", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@FAC_DES", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@SUP_WORK", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@SUP_DES", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@HIS_DES", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@DIS_COU", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@DIS_DES", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1),
					new MySqlParameter("@A_PER", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@U_PER", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySql.Data.MySqlClient.MySqlDbType.VarChar,50)};
			// Values are assigned by array position, so index n here must match the nth parameter
			// declared above; for example index 10 is @ALL_CAPACITY, the first Int32 entry. Moving
			// one declaration without its assignment would send a value into the wrong column.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.HYD_NO;
			parameters[2].Value = model.NAME;
			parameters[3].Value = model.ADDR;
			parameters[4].Value = model.HYD_TYPE;
			parameters[5].Value = model.DES;
			parameters[6].Value = model.O_PHOTO;
			// FOUND_DATE, A_TIME and U_TIME are bound as VarChar of up to 50 characters, so dates
			// are stored in whatever text form the model already holds.
			parameters[7].Value = model.FOUND_DATE;
			parameters[8].Value = model.LON;
			parameters[9].Value = model.LAT;
			parameters[10].Value = model.ALL_CAPACITY;
			parameters[11].Value = model.N_CAPACITY;
			parameters[12].Value = model.I_CAPACITY;
			parameters[13].Value = model.EXPERT;
			parameters[14].Value = model.HYD_PER;
			parameters[15].Value = model.PHOTO;
			parameters[16].Value = model.ORG_ID;
			parameters[17].Value = model.STA_ID;
			parameters[18].Value = model.CITY;
			parameters[19].Value = model.TEXT_PLAN;
			parameters[20].Value = model.STR_PLAN;
			parameters[21].Value = model.DIG_PLAN;
			parameters[22].Value = model.SAFETY_PRE;
			parameters[23].Value = model.PER_WORK;
			parameters[24].Value = model.PER_DES;
			parameters[25].Value = model.EXT_PLAN;
			parameters[26].Value = model.FAC_WORK;
			parameters[27].Value = model.FAC_DES;
			parameters[28].Value = model.SUP_WORK;
			parameters[29].Value = model.SUP_DES;
			parameters[30].Value = model.HIS_DES;
			parameters[31].Value = model.DIS_COU;
			parameters[32].Value = model.DIS_DES;
			parameters[33].Value = model.STATE;
			parameters[34].Value = model.A_PER;
			parameters[35].Value = model.A_TIME;
			parameters[36].Value = model.U_PER;
			parameters[37].Value = model.U_TIME;
			parameters[38].Value = model.EXTENDCODE1;
			parameters[39].Value = model.EXTENDCODE2;

			// ExecuteSql reports the affected-row count; one inserted row gives 1 and so true.
			// Anything the helper throws is not caught here and reaches the caller.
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
		public bool Update(ZalbeNo.Model.FIRE.FIRE_HYD_STA model)
		{
			// Rewrites every column except ID for the row whose ID matches, so the caller should
			// pass a fully loaded model: any property left at its default is written over the
			// stored value, A_PER and A_TIME included.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update FIRE_HYD_STA set ");
			strSql.Append("HYD_NO=@HYD_NO,");
			strSql.Append("NAME=@NAME,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("HYD_TYPE=@HYD_TYPE,");
			strSql.Append("DES=@DES,");
			strSql.Append("O_PHOTO=@O_PHOTO,");
			strSql.Append("FOUND_DATE=@FOUND_DATE,");
			strSql.Append("LON=@LON,");
			strSql.Append("LAT=@LAT,");
			strSql.Append("ALL_CAPACITY=@ALL_CAPACITY,");
			strSql.Append("N_CAPACITY=@N_CAPACITY,");
			strSql.Append("I_CAPACITY=@I_CAPACITY,");
			strSql.Append("EXPERT=@EXPERT,");
			strSql.Append("HYD_PER=@HYD_PER,");
			strSql.Append("PHOTO=@PHOTO,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("STA_ID=@STA_ID,");
			strSql.Append("CITY=@CITY,");
			strSql.Append("TEXT_PLAN=@TEXT_PLAN,");
			strSql.Append("STR_PLAN=@STR_PLAN,");
			strSql.Append("DIG_PLAN=@DIG_PLAN,");
			strSql.Append("SAFETY_PRE=@SAFETY_PRE,");
			strSql.Append("PER_WORK=@PER_WORK,");
			strSql.Append("PER_DES=@PER_DES,");
			strSql.Append("EXT_PLAN=@EXT_PLAN,");
			strSql.Append("FAC_WORK=@FAC_WORK,");
			strSql.Append("FAC_DES=@FAC_DES,");
			strSql.Append("SUP_WORK=@SUP_WORK,");
			strSql.Append("SUP_DES=@SUP_DES,");
			strSql.Append("HIS_DES=@HIS_DES,");
			strSql.Append("DIS_COU=@DIS_COU,");
			strSql.Append("DIS_DES=@DIS_DES,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("A_PER=@A_PER,");
			strSql.Append("A_TIME=@A_TIME,");
			strSql.Append("U_PER=@U_PER,");
			strSql.Append("U_TIME=@U_TIME,");
			strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
			// The last assignment has no trailing comma because the WHERE clause follows it
			// directly.
			strSql.Append("EXTENDCODE2=@EXTENDCODE2");
			strSql.Append(" where ID=@ID ");
			// Same types and sizes as in Add, but in SET order with @ID moved to the end, which
			// shifts every other column one index lower than in Add.
			MySqlParameter[] parameters = {
					new MySqlParameter("@HYD_NO", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySqlParameter("@ADDR", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySqlParameter("@HYD_TYPE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1),
					new MySqlParameter("@DES", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@O_PHOTO", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySqlParameter("@FOUND_DATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@LON", MySql.Data.MySqlClient.MySqlDbType.VarChar,20),
					new MySqlParameter("@LAT", MySql.Data.MySqlClient.MySqlDbType.VarChar,20),
					new MySqlParameter("@ALL_CAPACITY", MySql.Data.MySqlClient.MySqlDbType.Int32,4),
					new MySqlParameter("@N_CAPACITY", MySql.Data.MySqlClient.MySqlDbType.Int32,4),
					new MySqlParameter("@I_CAPACITY", MySql.Data.MySqlClient.MySqlDbType.Int32,4),
					new MySqlParameter("@EXPERT", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySqlParameter("@HYD_PER", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySqlParameter("@PHOTO", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySqlParameter("@ORG_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@STA_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySql.Data.MySqlClient.MySqlDbType.VarChar,10),
					new MySqlParameter("@TEXT_PLAN", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySqlParameter("@STR_PLAN", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySqlParameter("@DIG_PLAN", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySqlParameter("@SAFETY_PRE", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@PER_WORK", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@PER_DES", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@EXT_PLAN", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@FAC_WORK", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@FAC_DES", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@SUP_WORK", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@SUP_DES", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@HIS_DES", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@DIS_COU", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@DIS_DES", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1),
					new MySqlParameter("@A_PER", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@U_PER", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)};
			// Index n is one lower than the same column in Add: @HYD_NO is 0 here against 1 there,
			// and the key lands at 39, the slot that matches the final @ID declaration.
			parameters[0].Value = model.HYD_NO;
			parameters[1].Value = model.NAME;
			parameters[2].Value = model.ADDR;
			parameters[3].Value = model.HYD_TYPE;
			parameters[4].Value = model.DES;
			parameters[5].Value = model.O_PHOTO;
			parameters[6].Value = model.FOUND_DATE;
			parameters[7].Value = model.LON;
			parameters[8].Value = model.LAT;
			parameters[9].Value = model.ALL_CAPACITY;
			parameters[10].Value = model.N_CAPACITY;
			parameters[11].Value = model.I_CAPACITY;
			parameters[12].Value = model.EXPERT;
			parameters[13].Value = model.HYD_PER;
			parameters[14].Value = model.PHOTO;
			parameters[15].Value = model.ORG_ID;
			parameters[16].Value = model.STA_ID;
			parameters[17].Value = model.CITY;
			parameters[18].Value = model.TEXT_PLAN;
			parameters[19].Value = model.STR_PLAN;
			parameters[20].Value = model.DIG_PLAN;
			parameters[21].Value = model.SAFETY_PRE;
			parameters[22].Value = model.PER_WORK;
			parameters[23].Value = model.PER_DES;
			parameters[24].Value = model.EXT_PLAN;
			parameters[25].Value = model.FAC_WORK;
			parameters[26].Value = model.FAC_DES;
			parameters[27].Value = model.SUP_WORK;
			parameters[28].Value = model.SUP_DES;
			parameters[29].Value = model.HIS_DES;
			parameters[30].Value = model.DIS_COU;
			parameters[31].Value = model.DIS_DES;
			parameters[32].Value = model.STATE;
			parameters[33].Value = model.A_PER;
			parameters[34].Value = model.A_TIME;
			parameters[35].Value = model.U_PER;
			parameters[36].Value = model.U_TIME;
			parameters[37].Value = model.EXTENDCODE1;
			parameters[38].Value = model.EXTENDCODE2;
			parameters[39].Value = model.ID;

			// False when no row has the given ID, since then no row is affected; the ID itself is
			// never changed by this statement.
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
			
			// Removes the single row keyed by ID; false means no row matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_HYD_STA ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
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
			// Deletes every row whose ID appears in a comma-separated list. Each ID is bound as
			// its own parameter instead of being pasted into the SQL text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_HYD_STA ");
			List<MySqlParameter> parameters = new List<MySqlParameter>();
			List<string> names = new List<string>();
			// A null list is handled as empty. Each item is trimmed of spaces, then of single
			// quotes, then of spaces again, so both a,b and 'a', 'b' yield the IDs a and b.
			foreach (string item in (IDlist ?? "").Split(','))
			{
				string id = item.Trim().Trim('\'').Trim();
				// Empty items from doubled or trailing commas are skipped and take no parameter
				// slot.
				if (id == "")
				{
					continue;
				}
				// Naming from the current parameter count keeps the suffixes contiguous even when
				// items are skipped: for "x,,y" the names are @ID0 and @ID1. A repeated ID gets
				// its own parameter but still matches its row only once.
				string name = "@ID" + parameters.Count;
				MySqlParameter parameter = new MySqlParameter(name, MySql.Data.MySqlClient.MySqlDbType.VarChar, 36);
				parameter.Value = id;
				parameters.Add(parameter);
				names.Add(name);
			}
			// With no usable ID the method returns false before any SQL runs, rather than issuing
			// an empty IN () list, which MySQL would reject.
			if (names.Count == 0)
			{
				return false;
			}
			// Example: "'a', b" produces where ID in (@ID0,@ID1) with values a and b. The result
			// below is true when at least one listed row was deleted, so a list in which only some
			// IDs exist still returns true.
			strSql.Append(" where ID in (" + string.Join(",", names) + ")  ");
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
		public ZalbeNo.Model.FIRE.FIRE_HYD_STA GetModel(string ID)
		{
			
			// Selects the 40 columns for one ID and converts the first returned row with
			// DataRowToModel; null means no row has that ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,HYD_NO,NAME,ADDR,HYD_TYPE,DES,O_PHOTO,FOUND_DATE,LON,LAT,ALL_CAPACITY,N_CAPACITY,I_CAPACITY,EXPERT,HYD_PER,PHOTO,ORG_ID,STA_ID,CITY,TEXT_PLAN,STR_PLAN,DIG_PLAN,SAFETY_PRE,PER_WORK,PER_DES,EXT_PLAN,FAC_WORK,FAC_DES,SUP_WORK,SUP_DES,HIS_DES,DIS_COU,DIS_DES,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2 from FIRE_HYD_STA ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE.FIRE_HYD_STA model=new ZalbeNo.Model.FIRE.FIRE_HYD_STA();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// Only row 0 is read; if several rows shared an ID, the rest would be ignored.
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
		public ZalbeNo.Model.FIRE.FIRE_HYD_STA DataRowToModel(DataRow row)
		{
			// Builds a model from one row. A null row yields a model with every property at its
			// default, never null. The row must carry all 40 column names, because reading a
			// missing column through the indexer throws.
			ZalbeNo.Model.FIRE.FIRE_HYD_STA model=new ZalbeNo.Model.FIRE.FIRE_HYD_STA();
			if (row != null)
			{
				// A database NULL arrives as DBNull.Value, which passes this check and becomes an
				// empty string through ToString, so NULL text columns come back as "" rather than
				// null.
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
				if(row["HYD_TYPE"]!=null)
				{
					model.HYD_TYPE=row["HYD_TYPE"].ToString();
				}
				if(row["DES"]!=null)
				{
					model.DES=row["DES"].ToString();
				}
				if(row["O_PHOTO"]!=null)
				{
					model.O_PHOTO=row["O_PHOTO"].ToString();
				}
				if(row["FOUND_DATE"]!=null)
				{
					model.FOUND_DATE=row["FOUND_DATE"].ToString();
				}
				if(row["LON"]!=null)
				{
					model.LON=row["LON"].ToString();
				}
				if(row["LAT"]!=null)
				{
					model.LAT=row["LAT"].ToString();
				}
				// Numeric columns must also give a non-empty string, which filters out DBNull, so
				// a NULL capacity leaves the model's default in place. The text is read with
				// decimal.Parse under the current culture, so a stored 12 becomes 12m.
				if(row["ALL_CAPACITY"]!=null && row["ALL_CAPACITY"].ToString()!="")
				{
					model.ALL_CAPACITY=decimal.Parse(row["ALL_CAPACITY"].ToString());
				}
				if(row["N_CAPACITY"]!=null && row["N_CAPACITY"].ToString()!="")
				{
					model.N_CAPACITY=decimal.Parse(row["N_CAPACITY"].ToString());
				}
				if(row["I_CAPACITY"]!=null && row["I_CAPACITY"].ToString()!="")
				{
					model.I_CAPACITY=decimal.Parse(row["I_CAPACITY"].ToString());
				}
				if(row["EXPERT"]!=null)
				{
					model.EXPERT=row["EXPERT"].ToString();
				}
				if(row["HYD_PER"]!=null)
				{
					model.HYD_PER=row["HYD_PER"].ToString();
				}
				if(row["PHOTO"]!=null)
				{
					model.PHOTO=row["PHOTO"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["STA_ID"]!=null)
				{
					model.STA_ID=row["STA_ID"].ToString();
				}
				if(row["CITY"]!=null)
				{
					model.CITY=row["CITY"].ToString();
				}
				if(row["TEXT_PLAN"]!=null)
				{
					model.TEXT_PLAN=row["TEXT_PLAN"].ToString();
				}
				if(row["STR_PLAN"]!=null)
				{
					model.STR_PLAN=row["STR_PLAN"].ToString();
				}
				if(row["DIG_PLAN"]!=null)
				{
					model.DIG_PLAN=row["DIG_PLAN"].ToString();
				}
				if(row["SAFETY_PRE"]!=null)
				{
					model.SAFETY_PRE=row["SAFETY_PRE"].ToString();
				}
				if(row["PER_WORK"]!=null)
				{
					model.PER_WORK=row["PER_WORK"].ToString();
				}
				if(row["PER_DES"]!=null)
				{
					model.PER_DES=row["PER_DES"].ToString();
				}
				if(row["EXT_PLAN"]!=null)
				{
					model.EXT_PLAN=row["EXT_PLAN"].ToString();
				}
				if(row["FAC_WORK"]!=null)
				{
					model.FAC_WORK=row["FAC_WORK"].ToString();
				}
				if(row["FAC_DES"]!=null)
				{
					model.FAC_DES=row["FAC_DES"].ToString();
				}
				if(row["SUP_WORK"]!=null)
				{
					model.SUP_WORK=row["SUP_WORK"].ToString();
				}
				if(row["SUP_DES"]!=null)
				{
					model.SUP_DES=row["SUP_DES"].ToString();
				}
				if(row["HIS_DES"]!=null)
				{
					model.HIS_DES=row["HIS_DES"].ToString();
				}
				if(row["DIS_COU"]!=null)
				{
					model.DIS_COU=row["DIS_COU"].ToString();
				}
				if(row["DIS_DES"]!=null)
				{
					model.DIS_DES=row["DIS_DES"].ToString();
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
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns every matching row as a DataSet whose first table has the same 40 columns
			// GetModel reads, so its rows can be passed to DataRowToModel.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,HYD_NO,NAME,ADDR,HYD_TYPE,DES,O_PHOTO,FOUND_DATE,LON,LAT,ALL_CAPACITY,N_CAPACITY,I_CAPACITY,EXPERT,HYD_PER,PHOTO,ORG_ID,STA_ID,CITY,TEXT_PLAN,STR_PLAN,DIG_PLAN,SAFETY_PRE,PER_WORK,PER_DES,EXT_PLAN,FAC_WORK,FAC_DES,SUP_WORK,SUP_DES,HIS_DES,DIS_COU,DIS_DES,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2 ");
			strSql.Append(" FROM FIRE_HYD_STA ");
			// strWhere must not be null, since Trim is called on it; an empty or blank string
			// selects the whole table. Otherwise the text goes after WHERE as given, so
			// "STATE='1'" yields ... where STATE='1', and it must already be valid SQL with any
			// values quoted.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// This Query overload takes no parameters, so nothing in strWhere is bound.
			return MySqlHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
		#region  ExtensionMethod

		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Counts rows matching the same kind of raw WHERE text that GetList takes, under the
			// same rules: null input throws, and blank input counts the whole table.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM FIRE_HYD_STA ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// count(1) yields one numeric value. A null result from GetSingle is reported as 0,
			// and any other value is narrowed with Convert.ToInt32, which throws if the count
			// exceeds int.MaxValue.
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
		#endregion  ExtensionMethod
	}
}
