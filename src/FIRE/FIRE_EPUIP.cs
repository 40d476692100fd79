/*
 * Reads and writes rows of the FIRE_EPUIP MySQL table through the project's MySqlHelper, and reads
 * a paged, wider view from FIRE_EPUIP_LIST. Single-row calls bind every value, including the key
 * ID, as named parameters, while GetList, GetRecordCount and QueryPage append caller-supplied
 * WHERE and ORDER BY text straight into the statement. Add and Update cover the 19 base columns;
 * AddEpu and EditEpu also write 27 extra columns, 46 in all. Rows become models through
 * DataRowToModel for base-column results and DataRowToModel2 for list-view results, and QueryList
 * chains QueryPage, DataTableToList and DataRowToModel2. The class has no fields, so calls share
 * no state and may come in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.Common;
using ZalbeNo.Model.FIRE;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.FIRE
{//FIRE_EPUIP
    /// <summary>
    /// Implements IFIRE_EPUIP for the FIRE_EPUIP table. Each method builds one SQL statement, hands
    /// it to MySqlHelper and maps the result back to a bool, a DataSet, a DataTable or model
    /// objects.
    /// </summary>
    public class FIRE_EPUIP:IFIRE_EPUIP
	{
		/// <summary>
		/// The constructor does nothing, because every method opens its own command through the
		/// static helper.
		/// </summary>
		public FIRE_EPUIP()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// The key is passed as the @ID parameter, not joined into the text, so quotes or other
			// SQL characters in ID are matched literally and never change the statement.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_EPUIP");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			// The helper receives a count(1) query. How it turns that count into true or false is
			// up to the helper, so a zero count is the case that should read as absent.
			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE.FIRE_EPUIP model)
		{
			// Writes only the 19 base columns. Extra columns such as ORG_ID or CITY are left to
			// their table defaults, so use AddEpu when those values must be stored.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_EPUIP(");
			strSql.Append("ID,TYPE_ID,STATION_ID,EQ_NUM,SENSOR,TRADEMARK,GB_CODE,MANUFACTOR,LIABLE,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5)");
			strSql.Append(" values (");
			strSql.Append("@ID,@TYPE_ID,@STATION_ID,@EQ_NUM,@SENSOR,@TRADEMARK,@GB_CODE,@MANUFACTOR,@LIABLE,@STATE,@A_PER,@A_TIME,@U_PER,@U_TIME,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@EXTENDCODE5)");
			// Parameters bind by name to the @ placeholders, but the Value assignments below fill
			// them by position. The array order and the index numbers must therefore stay in step,
			// and adding a column means changing the column list, the placeholder list, the array
			// and the indices together.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TYPE_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@STATION_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EQ_NUM", MySqlDbType.Int32,4),
					new MySqlParameter("@SENSOR", MySqlDbType.VarChar,100),
					new MySqlParameter("@TRADEMARK", MySqlDbType.VarChar,100),
					new MySqlParameter("@GB_CODE", MySqlDbType.VarChar,100),
					new MySqlParameter("@MANUFACTOR", MySqlDbType.VarChar,100),
					new MySqlParameter("@LIABLE", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@A_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE5", MySqlDbType.VarChar)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.TYPE_ID;
			parameters[2].Value = model.STATION_ID;
			// EQ_NUM is declared Int32 while DataRowToModel fills the model with decimal.Parse, so
			// the model's value type and the parameter type differ, and the connector converts the
			// value when it binds it.
			parameters[3].Value = model.EQ_NUM;
			parameters[4].Value = model.SENSOR;
			parameters[5].Value = model.TRADEMARK;
			parameters[6].Value = model.GB_CODE;
			parameters[7].Value = model.MANUFACTOR;
			parameters[8].Value = model.LIABLE;
			parameters[9].Value = model.STATE;
			parameters[10].Value = model.A_PER;
			parameters[11].Value = model.A_TIME;
			parameters[12].Value = model.U_PER;
			parameters[13].Value = model.U_TIME;
			parameters[14].Value = model.EXTENDCODE1;
			parameters[15].Value = model.EXTENDCODE2;
			parameters[16].Value = model.EXTENDCODE3;
			parameters[17].Value = model.EXTENDCODE4;
			parameters[18].Value = model.EXTENDCODE5;

			// Returns true only when the helper reports at least one affected row. An error raised
			// by the database, such as a duplicate ID, comes back as whatever the helper does with
			// it, not as false from this method.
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
		public bool Update(ZalbeNo.Model.FIRE.FIRE_EPUIP model)
		{
			// Overwrites all 18 non-key base columns of the row whose ID matches. Any property
			// left null on the model is written as null, so callers must load the full row first
			// (for example with GetModel) and then change only the fields they mean to change.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update FIRE_EPUIP set ");
			strSql.Append("TYPE_ID=@TYPE_ID,");
			strSql.Append("STATION_ID=@STATION_ID,");
			strSql.Append("EQ_NUM=@EQ_NUM,");
			strSql.Append("SENSOR=@SENSOR,");
			strSql.Append("TRADEMARK=@TRADEMARK,");
			strSql.Append("GB_CODE=@GB_CODE,");
			strSql.Append("MANUFACTOR=@MANUFACTOR,");
			strSql.Append("LIABLE=@LIABLE,");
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
			strSql.Append(" where ID=@ID ");
			// @ID comes last in this array, unlike in Add, so its value goes in at index 18 and
			// every other index is one less than in Add.
			MySqlParameter[] parameters = {
					new MySqlParameter("@TYPE_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@STATION_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EQ_NUM", MySqlDbType.Int32,4),
					new MySqlParameter("@SENSOR", MySqlDbType.VarChar,100),
					new MySqlParameter("@TRADEMARK", MySqlDbType.VarChar,100),
					new MySqlParameter("@GB_CODE", MySqlDbType.VarChar,100),
					new MySqlParameter("@MANUFACTOR", MySqlDbType.VarChar,100),
					new MySqlParameter("@LIABLE", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@A_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE5", MySqlDbType.VarChar),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.TYPE_ID;
			parameters[1].Value = model.STATION_ID;
			parameters[2].Value = model.EQ_NUM;
			parameters[3].Value = model.SENSOR;
			parameters[4].Value = model.TRADEMARK;
			parameters[5].Value = model.GB_CODE;
			parameters[6].Value = model.MANUFACTOR;
			parameters[7].Value = model.LIABLE;
			parameters[8].Value = model.STATE;
			parameters[9].Value = model.A_PER;
			parameters[10].Value = model.A_TIME;
			parameters[11].Value = model.U_PER;
			parameters[12].Value = model.U_TIME;
			parameters[13].Value = model.EXTENDCODE1;
			parameters[14].Value = model.EXTENDCODE2;
			parameters[15].Value = model.EXTENDCODE3;
			parameters[16].Value = model.EXTENDCODE4;
			parameters[17].Value = model.EXTENDCODE5;
			// The key has to be filled as well: a null or unmatched ID makes the WHERE clause
			// match no row, and the method then returns false.
			parameters[18].Value = model.ID;

			// A false result means the helper reported zero affected rows, as happens when no row
			// has this ID.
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
			
			// Removes at most the one row keyed by ID, and returns false when no row had that key.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_EPUIP ");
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
			// Deletes every row whose ID appears in IDlist in a single statement.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_EPUIP ");
			MySqlParameter[] parameters;
			// BuildInClause returns the text that goes between the parentheses and, through the
			// out array, the parameters that go with it. The text and the array must come from the
			// same call, because the placeholders in one have to match the names in the other.
			strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
			// Returns true when at least one row was removed, so a list in which only some of the
			// IDs exist still gives true.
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
		public ZalbeNo.Model.FIRE.FIRE_EPUIP GetModel(string ID)
		{
			
			// Selects the same 19 base columns that Add writes. That is why the row is mapped with
			// DataRowToModel and not DataRowToModel2, which also reads list-view columns this
			// select does not return.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,TYPE_ID,STATION_ID,EQ_NUM,SENSOR,TRADEMARK,GB_CODE,MANUFACTOR,LIABLE,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5 from FIRE_EPUIP ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE.FIRE_EPUIP model=new ZalbeNo.Model.FIRE.FIRE_EPUIP();
			// The helper returns a DataSet, and the result rows are in its first table.
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// ID is expected to be unique. If more than one row matched, only the first would be
			// mapped and the others ignored.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				// When no row has this ID the caller gets null, not an empty model, so callers
				// must check for null before use.
				return null;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.FIRE.FIRE_EPUIP DataRowToModel(DataRow row)
		{
			// Copies each base column into a new model as a string, except EQ_NUM, which is
			// parsed. If row is null the method returns a blank model rather than null.
			ZalbeNo.Model.FIRE.FIRE_EPUIP model=new ZalbeNo.Model.FIRE.FIRE_EPUIP();
			if (row != null)
			{
				// The DataRow indexer returns DBNull.Value, not null, for a database NULL. Such a
				// cell passes this check and its ToString gives an empty string, so NULL text
				// columns come back as "". A column missing from the row throws ArgumentException
				// at the indexer.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["TYPE_ID"]!=null)
				{
					model.TYPE_ID=row["TYPE_ID"].ToString();
				}
				if(row["STATION_ID"]!=null)
				{
					model.STATION_ID=row["STATION_ID"].ToString();
				}
				// The empty-string test is what stops a NULL EQ_NUM, whose ToString is "", from
				// reaching decimal.Parse and throwing FormatException. In that case the model
				// keeps its default value. Example: a cell holding 12 becomes "12", and then 12m.
				if(row["EQ_NUM"]!=null && row["EQ_NUM"].ToString()!="")
				{
					// decimal.Parse uses the thread's current culture, so the number text has to
					// match that culture's decimal separator.
					model.EQ_NUM=decimal.Parse(row["EQ_NUM"].ToString());
				}
				if(row["SENSOR"]!=null)
				{
					model.SENSOR=row["SENSOR"].ToString();
				}
				if(row["TRADEMARK"]!=null)
				{
					model.TRADEMARK=row["TRADEMARK"].ToString();
				}
				if(row["GB_CODE"]!=null)
				{
					model.GB_CODE=row["GB_CODE"].ToString();
				}
				if(row["MANUFACTOR"]!=null)
				{
					model.MANUFACTOR=row["MANUFACTOR"].ToString();
				}
				if(row["LIABLE"]!=null)
				{
					model.LIABLE=row["LIABLE"].ToString();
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
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Reads the base columns from FIRE_EPUIP itself, unlike GetRecordCount and QueryPage,
			// which read FIRE_EPUIP_LIST.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,TYPE_ID,STATION_ID,EQ_NUM,SENSOR,TRADEMARK,GB_CODE,MANUFACTOR,LIABLE,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5 ");
			strSql.Append(" FROM FIRE_EPUIP ");
			// strWhere must not be null, because Trim is called on it. An empty or all-blank
			// string means no filter and returns every row.
			if(strWhere.Trim()!="")
			{
				// strWhere is inserted as raw SQL after " where ", so it must be a complete, valid
				// condition written in terms of this table's columns, and any value inside it must
				// already be quoted by the caller.
				strSql.Append(" where "+strWhere);
			}
			// This overload of Query receives no parameters, so placeholders in strWhere would
			// have nothing to bind to.
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows of FIRE_EPUIP_LIST, the same source QueryPage reads. Given the same
			// strWhere, the count therefore gives the total that the pages from QueryPage are cut
			// from.
			strSql.Append("select count(1) FROM FIRE_EPUIP_LIST ");
			// As in GetList, strWhere must not be null, and a blank filter counts every row of
			// FIRE_EPUIP_LIST.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = MySqlHelper.GetSingle(strSql.ToString());
			// When the helper returns null, the method reports 0 instead of passing null on to
			// Convert.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				// count(1) comes back from MySQL as a 64-bit integer. Convert.ToInt32 narrows it
				// and throws OverflowException only above Int32.MaxValue.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// DataTable转换为实体列表
		/// </summary>
		private List<ZalbeNo.Model.FIRE.FIRE_EPUIP> DataTableToList(DataTable dt)
		{
			// The list is always created, so an empty table gives an empty list and never null.
			List<ZalbeNo.Model.FIRE.FIRE_EPUIP> modelList = new List<ZalbeNo.Model.FIRE.FIRE_EPUIP>();
			if (dt.Rows.Count > 0)
			{
				foreach (DataRow dr in dt.Rows)
				{
					// Rows are mapped with DataRowToModel2 because they come from QueryPage, whose
					// list-view columns DataRowToModel would not copy.
					modelList.Add(DataRowToModel2(dr));
				}
			}
			return modelList;
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public List<ZalbeNo.Model.FIRE.FIRE_EPUIP> QueryList(int PageIndex, int PageSize, string strwhere, string order)
		{
			// Fetches one page with QueryPage and turns each row into a model. The filter and
			// order strings are passed through unchanged, so they follow QueryPage's rules.
			return DataTableToList(QueryPage( PageIndex,  PageSize,  strwhere,  order));
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex is 1-based. For example PageIndex 3 with PageSize 20 gives beginIndex 40,
            // so the query returns rows 41 to 60. PageIndex 1 gives offset 0, and a PageIndex
            // below 1 gives a negative offset, which MySQL rejects.
            int beginIndex = (PageIndex - 1) * PageSize;  

            StringBuilder CommandText = new StringBuilder();
            CommandText.Append("SELECT t.*, ");
            // The correlated subquery adds ORG_NAME looked up from FIRE_ORG by t.ORG_ID. When no
            // org matches, ORG_NAME is NULL. When more than one FIRE_ORG row has the same ORG_ID,
            // MySQL stops the query with a "more than 1 row" error.
            CommandText.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME ");
            CommandText.Append("FROM FIRE_EPUIP_LIST t ");
            // Unlike GetList, a null filter is accepted here and treated like an empty one. A
            // blank but non-empty string is still appended and leaves a bare " where " in the
            // statement.
            if (strwhere != null && strwhere != "")
            {
                // The filter is raw SQL and may refer to columns of the t alias. Here it can also
                // refer to the list view's columns, which GetList cannot see.
                CommandText.Append(" where  " + strwhere);
            }

            if (order != null && order != "")
            {
                // order is also raw SQL, such as a column name followed by ASC or DESC. Without it
                // MySQL guarantees no row order, so pages taken one after another may overlap or
                // skip rows.
                CommandText.Append(" ORDER BY "+order);
            }


            //分页数据
            CommandText.Append(" limit " + beginIndex.ToString() + ", " + PageSize.ToString());

            // The statement ends with the LIMIT clause and is sent with no parameters. The result
            // is returned as a DataTable, ready for DataTableToList.
            return MySqlHelper.QueryTable(CommandText.ToString());
        }
        /// <summary>
        /// Maps a row from QueryPage, that is FIRE_EPUIP_LIST plus ORG_NAME, into a model. Every
        /// column read below must exist in the row, or the indexer throws ArgumentException, so
        /// rows from GetList or GetModel cannot be passed here.
        /// </summary>
        public ZalbeNo.Model.FIRE.FIRE_EPUIP DataRowToModel2(DataRow row)
		{
			// Like DataRowToModel, a null row yields a blank model, and NULL cells become empty
			// strings rather than being skipped.
			ZalbeNo.Model.FIRE.FIRE_EPUIP model=new ZalbeNo.Model.FIRE.FIRE_EPUIP();
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["TYPE_ID"]!=null)
				{
					model.TYPE_ID=row["TYPE_ID"].ToString();
				}
				if(row["STATION_ID"]!=null)
				{
					model.STATION_ID=row["STATION_ID"].ToString();
				}
				// The same guard as in DataRowToModel keeps a NULL EQ_NUM away from decimal.Parse.
				if(row["EQ_NUM"]!=null && row["EQ_NUM"].ToString()!="")
				{
					model.EQ_NUM=decimal.Parse(row["EQ_NUM"].ToString());
				}
				if(row["SENSOR"]!=null)
				{
					model.SENSOR=row["SENSOR"].ToString();
				}
				if(row["TRADEMARK"]!=null)
				{
					model.TRADEMARK=row["TRADEMARK"].ToString();
				}
				if(row["GB_CODE"]!=null)
				{
					model.GB_CODE=row["GB_CODE"].ToString();
				}
				if(row["MANUFACTOR"]!=null)
				{
					model.MANUFACTOR=row["MANUFACTOR"].ToString();
				}
				if(row["LIABLE"]!=null)
				{
					model.LIABLE=row["LIABLE"].ToString();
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
				// From here on the fields are not base columns of FIRE_EPUIP. They must be columns
				// of FIRE_EPUIP_LIST or the added ORG_NAME for the lookup to succeed.
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["NAME"]!=null)
				{
					model.NAME=row["NAME"].ToString();
				}
				if(row["CODE"]!=null)
				{
					model.CODE=row["CODE"].ToString();
				}
				if(row["TYPE_CODE"]!=null)
				{
					model.TYPE_CODE=row["TYPE_CODE"].ToString();
				}
				if(row["STA_NAME"]!=null)
				{
					model.STA_NAME=row["STA_NAME"].ToString();
				}

                // ORG_NAME is not a column of the view. It is the value the subquery in QueryPage
                // adds, so it is only present in rows from that query.
                if (row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
                if (row["UNIT_PER"] != null)
                {
                    model.UNIT_PER = row["UNIT_PER"].ToString();
                }
                if (row["UNIT_W_PHONE"] != null)
                {
                    model.UNIT_W_PHONE = row["UNIT_W_PHONE"].ToString();
                }
                if (row["UNIT_M_PHONE"] != null)
                {
                    model.UNIT_M_PHONE = row["UNIT_M_PHONE"].ToString();
                }
                if (row["UNIT_R_PHONE"] != null)
                {
                    model.UNIT_R_PHONE = row["UNIT_R_PHONE"].ToString();
                }
                if (row["CONT_PER"] != null)
                {
                    model.CONT_PER = row["CONT_PER"].ToString();
                }
                if (row["CONT_W_PHONE"] != null)
                {
                    model.CONT_W_PHONE = row["CONT_W_PHONE"].ToString();
                }
                if (row["CONT_M_PHONE"] != null)
                {
                    model.CONT_M_PHONE = row["CONT_M_PHONE"].ToString();
                }
                if (row["CONT_R_PHONE"] != null)
                {
                    model.CONT_R_PHONE = row["CONT_R_PHONE"].ToString();
                }
                if (row["CONT_EMAIL"] != null)
                {
                    model.CONT_EMAIL = row["CONT_EMAIL"].ToString();
                }
                if (row["CONT_EMAIL"] != null)
                {
                    model.CONT_EMAIL = row["CONT_EMAIL"].ToString();
                }
                if (row["UNIT"] != null)
                {
                    model.UNIT = row["UNIT"].ToString();
                }
                if (row["UNIT_ADDR"] != null)
                {
                    model.UNIT_ADDR = row["UNIT_ADDR"].ToString();
                }
                if (row["REMARKS"] != null)
                {
                    model.REMARKS = row["REMARKS"].ToString();
                }
                if (row["PRICE"] != null)
                {
                    model.PRICE = row["PRICE"].ToString();
                }
                if (row["RECORD_NO"] != null)
                {
                    model.RECORD_NO = row["RECORD_NO"].ToString();
                }
                if (row["RESERVE"] != null)
                {
                    model.RESERVE = row["RESERVE"].ToString();
                }
                if (row["R_TIME"] != null)
                {
                    model.R_TIME = row["R_TIME"].ToString();
                }
                if (row["Q_G_P"] != null)
                {
                    model.Q_G_P = row["Q_G_P"].ToString();
                }
                if (row["DES"] != null)
                {
                    model.DES = row["DES"].ToString();
                }
                if (row["ADDR"] != null)
                {
                    model.ADDR = row["ADDR"].ToString();
                }
                if (row["UNIT_MEAS"] != null)
                {
                    model.UNIT_MEAS = row["UNIT_MEAS"].ToString();
                }
                if (row["E_NAME"] != null)
                {
                    model.E_NAME = row["E_NAME"].ToString();
                }
                if (row["H_LEVEL"] != null)
                {
                    model.H_LEVEL = row["H_LEVEL"].ToString();
                }
                if (row["SECRET"] != null)
                {
                    model.SECRET = row["SECRET"].ToString();
                }
                if (row["DUTY_PHONE"] != null)
                {
                    model.DUTY_PHONE = row["DUTY_PHONE"].ToString();
                }
                if (row["CITY"] != null)
                {
                    model.CITY = row["CITY"].ToString();
                }
                if (row["FAX"] != null)
                {
                    model.FAX = row["FAX"].ToString();
                }
				// EXTENDCODE1 is the only EXTENDCODE field this mapping fills. EXTENDCODE2 to
				// EXTENDCODE5 keep the model's defaults even when the view has values for them.
				if(row["EXTENDCODE1"]!=null)
				{
					model.EXTENDCODE1=row["EXTENDCODE1"].ToString();
				}
			}
			return model;
		}
 
        /// <summary>
        /// Inserts one row with all 46 columns: the 19 base columns and 27 extra ones, ORG_ID to
        /// FAX. Add fills only the base columns.
        /// </summary>
        public bool AddEpu(ZalbeNo.Model.FIRE.FIRE_EPUIP model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into FIRE_EPUIP(");
            // The column list, the placeholder list below and the parameter array must all keep
            // the same 46 names. The Value indices match the array order, so ORG_ID is at 19 and
            // FAX at 45.
            strSql.Append("ID,TYPE_ID,STATION_ID,EQ_NUM,SENSOR,TRADEMARK,GB_CODE,MANUFACTOR,LIABLE,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,ORG_ID,CITY,UNIT_PER,UNIT_W_PHONE,UNIT_M_PHONE,UNIT_R_PHONE,CONT_PER,CONT_W_PHONE,CONT_M_PHONE,CONT_R_PHONE,CONT_EMAIL,UNIT,UNIT_ADDR,REMARKS,PRICE,RECORD_NO,RESERVE,R_TIME,Q_G_P,DES,ADDR,UNIT_MEAS,E_NAME,H_LEVEL,SECRET,DUTY_PHONE,FAX)");
            strSql.Append(" values (");
            strSql.Append("@ID,@TYPE_ID,@STATION_ID,@EQ_NUM,@SENSOR,@TRADEMARK,@GB_CODE,@MANUFACTOR,@LIABLE,@STATE,@A_PER,@A_TIME,@U_PER,@U_TIME,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@EXTENDCODE5,@ORG_ID,@CITY,@UNIT_PER,@UNIT_W_PHONE,@UNIT_M_PHONE,@UNIT_R_PHONE,@CONT_PER,@CONT_W_PHONE,@CONT_M_PHONE,@CONT_R_PHONE,@CONT_EMAIL,@UNIT,@UNIT_ADDR,@REMARKS,@PRICE,@RECORD_NO,@RESERVE,@R_TIME,@Q_G_P,@DES,@ADDR,@UNIT_MEAS,@E_NAME,@H_LEVEL,@SECRET,@DUTY_PHONE,@FAX)");
            // Here each EXTENDCODE parameter has size 50, and CITY has size 10.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TYPE_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@STATION_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EQ_NUM", MySqlDbType.Int32,4),
					new MySqlParameter("@SENSOR", MySqlDbType.VarChar,100),
					new MySqlParameter("@TRADEMARK", MySqlDbType.VarChar,100),
					new MySqlParameter("@GB_CODE", MySqlDbType.VarChar,100),
					new MySqlParameter("@MANUFACTOR", MySqlDbType.VarChar,100),
					new MySqlParameter("@LIABLE", MySqlDbType.VarChar,50),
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
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@UNIT_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNIT_W_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNIT_M_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNIT_R_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@CONT_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@CONT_W_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@CONT_M_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@CONT_R_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@CONT_EMAIL", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNIT", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNIT_ADDR", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,50),
					new MySqlParameter("@PRICE", MySqlDbType.VarChar,50),
					new MySqlParameter("@RECORD_NO", MySqlDbType.VarChar,50),
					new MySqlParameter("@RESERVE", MySqlDbType.VarChar,50),
					new MySqlParameter("@R_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@Q_G_P", MySqlDbType.VarChar,50),
					new MySqlParameter("@DES", MySqlDbType.VarChar,50),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNIT_MEAS", MySqlDbType.VarChar,50),
					new MySqlParameter("@E_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@H_LEVEL", MySqlDbType.VarChar,50),
					new MySqlParameter("@SECRET", MySqlDbType.VarChar,50),
					new MySqlParameter("@DUTY_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@FAX", MySqlDbType.VarChar,50)
            };
            parameters[0].Value = model.ID;
            parameters[1].Value = model.TYPE_ID;
            parameters[2].Value = model.STATION_ID;
            parameters[3].Value = model.EQ_NUM;
            parameters[4].Value = model.SENSOR;
            parameters[5].Value = model.TRADEMARK;
            parameters[6].Value = model.GB_CODE;
            parameters[7].Value = model.MANUFACTOR;
            parameters[8].Value = model.LIABLE;
            parameters[9].Value = model.STATE;
            parameters[10].Value = model.A_PER;
            parameters[11].Value = model.A_TIME;
            parameters[12].Value = model.U_PER;
            parameters[13].Value = model.U_TIME;
            parameters[14].Value = model.EXTENDCODE1;
            parameters[15].Value = model.EXTENDCODE2;
            parameters[16].Value = model.EXTENDCODE3;
            parameters[17].Value = model.EXTENDCODE4;
            parameters[18].Value = model.EXTENDCODE5;
            parameters[19].Value = model.ORG_ID;
            parameters[20].Value = model.CITY;
            parameters[21].Value = model.UNIT_PER;
            parameters[22].Value = model.UNIT_W_PHONE;
            parameters[23].Value = model.UNIT_M_PHONE;
            parameters[24].Value = model.UNIT_R_PHONE;
            parameters[25].Value = model.CONT_PER;
            parameters[26].Value = model.CONT_W_PHONE;
            parameters[27].Value = model.CONT_M_PHONE;
            parameters[28].Value = model.CONT_R_PHONE;
            parameters[29].Value = model.CONT_EMAIL;
            parameters[30].Value = model.UNIT;
            parameters[31].Value = model.UNIT_ADDR;
            parameters[32].Value = model.REMARKS;
            parameters[33].Value = model.PRICE;
            parameters[34].Value = model.RECORD_NO;
            parameters[35].Value = model.RESERVE;
            parameters[36].Value = model.R_TIME;
            parameters[37].Value = model.Q_G_P;
            parameters[38].Value = model.DES;
            parameters[39].Value = model.ADDR;
            parameters[40].Value = model.UNIT_MEAS;
            parameters[41].Value = model.E_NAME;
            parameters[42].Value = model.H_LEVEL;
            parameters[43].Value = model.SECRET;
            parameters[44].Value = model.DUTY_PHONE;
            parameters[45].Value = model.FAX;
            // Returns true when the insert reports at least one affected row. Any failure raised
            // by the database comes back through the helper, not as false.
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
        /// Overwrites all 45 non-key columns of the row with the matching ID. Null model properties
        /// are written as null, so the model should be loaded in full before it is edited.
        /// </summary>
        public bool EditEpu(ZalbeNo.Model.FIRE.FIRE_EPUIP model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_EPUIP set ");
            strSql.Append("TYPE_ID=@TYPE_ID,");
            strSql.Append("STATION_ID=@STATION_ID,");
            strSql.Append("EQ_NUM=@EQ_NUM,");
            strSql.Append("SENSOR=@SENSOR,");
            strSql.Append("TRADEMARK=@TRADEMARK,");
            strSql.Append("GB_CODE=@GB_CODE,");
            strSql.Append("MANUFACTOR=@MANUFACTOR,");
            strSql.Append("LIABLE=@LIABLE,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("A_PER=@A_PER,");
            strSql.Append("A_TIME=@A_TIME,");
            strSql.Append("U_PER=@U_PER,");
            strSql.Append("U_TIME=@U_TIME,");
            strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
            strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
            strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
            strSql.Append("EXTENDCODE5=@EXTENDCODE5,");
			// The extra columns follow the base ones in the same order as in AddEpu. FAX has no
			// trailing comma because it is the last assignment before the WHERE clause.
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("CITY=@CITY,");
			strSql.Append("UNIT_PER=@UNIT_PER,");
			strSql.Append("UNIT_W_PHONE=@UNIT_W_PHONE,");
			strSql.Append("UNIT_M_PHONE=@UNIT_M_PHONE,");
			strSql.Append("UNIT_R_PHONE=@UNIT_R_PHONE,");
			strSql.Append("CONT_PER=@CONT_PER,");
			strSql.Append("CONT_W_PHONE=@CONT_W_PHONE,");
			strSql.Append("CONT_M_PHONE=@CONT_M_PHONE,");
			strSql.Append("CONT_R_PHONE=@CONT_R_PHONE,");
			strSql.Append("CONT_EMAIL=@CONT_EMAIL,");
			strSql.Append("UNIT=@UNIT,");
			strSql.Append("UNIT_ADDR=@UNIT_ADDR,");
			strSql.Append("REMARKS=@REMARKS,");
			strSql.Append("PRICE=@PRICE,");
			strSql.Append("RECORD_NO=@RECORD_NO,");
			strSql.Append("RESERVE=@RESERVE,");
			strSql.Append("R_TIME=@R_TIME,");
			strSql.Append("Q_G_P=@Q_G_P,");
			strSql.Append("DES=@DES,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("UNIT_MEAS=@UNIT_MEAS,");
			strSql.Append("E_NAME=@E_NAME,");
			strSql.Append("H_LEVEL=@H_LEVEL,");
			strSql.Append("SECRET=@SECRET,");
			strSql.Append("DUTY_PHONE=@DUTY_PHONE,");
			strSql.Append("FAX=@FAX");
			strSql.Append(" where ID=@ID ");
			// @ID is the last entry, at index 45. The other indices are one less than in AddEpu,
			// so ORG_ID is at 18 here.
			MySqlParameter[] parameters = {
					new MySqlParameter("@TYPE_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@STATION_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EQ_NUM", MySqlDbType.Int32,4),
					new MySqlParameter("@SENSOR", MySqlDbType.VarChar,100),
					new MySqlParameter("@TRADEMARK", MySqlDbType.VarChar,100),
					new MySqlParameter("@GB_CODE", MySqlDbType.VarChar,100),
					new MySqlParameter("@MANUFACTOR", MySqlDbType.VarChar,100),
					new MySqlParameter("@LIABLE", MySqlDbType.VarChar,50),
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
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@UNIT_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNIT_W_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNIT_M_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNIT_R_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@CONT_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@CONT_W_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@CONT_M_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@CONT_R_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@CONT_EMAIL", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNIT", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNIT_ADDR", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,50),
					new MySqlParameter("@PRICE", MySqlDbType.VarChar,50),
					new MySqlParameter("@RECORD_NO", MySqlDbType.VarChar,50),
					new MySqlParameter("@RESERVE", MySqlDbType.VarChar,50),
					new MySqlParameter("@R_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@Q_G_P", MySqlDbType.VarChar,50),
					new MySqlParameter("@DES", MySqlDbType.VarChar,50),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNIT_MEAS", MySqlDbType.VarChar,50),
					new MySqlParameter("@E_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@H_LEVEL", MySqlDbType.VarChar,50),
					new MySqlParameter("@SECRET", MySqlDbType.VarChar,50),
					new MySqlParameter("@DUTY_PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@FAX", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)
			};
            
            
            parameters[0].Value = model.TYPE_ID;
            parameters[1].Value = model.STATION_ID;
            parameters[2].Value = model.EQ_NUM;
            parameters[3].Value = model.SENSOR;
            parameters[4].Value = model.TRADEMARK;
            parameters[5].Value = model.GB_CODE;
            parameters[6].Value = model.MANUFACTOR;
            parameters[7].Value = model.LIABLE;
            parameters[8].Value = model.STATE;
            parameters[9].Value = model.A_PER;
            parameters[10].Value = model.A_TIME;
            parameters[11].Value = model.U_PER;
            parameters[12].Value = model.U_TIME;
            parameters[13].Value = model.EXTENDCODE1;
            parameters[14].Value = model.EXTENDCODE2;
            parameters[15].Value = model.EXTENDCODE3;
            parameters[16].Value = model.EXTENDCODE4;
            parameters[17].Value = model.EXTENDCODE5;
            parameters[18].Value = model.ORG_ID;
            parameters[19].Value = model.CITY;
            parameters[20].Value = model.UNIT_PER;
            parameters[21].Value = model.UNIT_W_PHONE;
            parameters[22].Value = model.UNIT_M_PHONE;
            parameters[23].Value = model.UNIT_R_PHONE;
            parameters[24].Value = model.CONT_PER;
            parameters[25].Value = model.CONT_W_PHONE;
            parameters[26].Value = model.CONT_M_PHONE;
            parameters[27].Value = model.CONT_R_PHONE;
            parameters[28].Value = model.CONT_EMAIL;
            parameters[29].Value = model.UNIT;
            parameters[30].Value = model.UNIT_ADDR;
            parameters[31].Value = model.REMARKS;
            parameters[32].Value = model.PRICE;
            parameters[33].Value = model.RECORD_NO;
            parameters[34].Value = model.RESERVE;
            parameters[35].Value = model.R_TIME;
            parameters[36].Value = model.Q_G_P;
            parameters[37].Value = model.DES;
            parameters[38].Value = model.ADDR;
            parameters[39].Value = model.UNIT_MEAS;
            parameters[40].Value = model.E_NAME;
            parameters[41].Value = model.H_LEVEL;
            parameters[42].Value = model.SECRET;
            parameters[43].Value = model.DUTY_PHONE;
            parameters[44].Value = model.FAX;
            // The key goes last to match the array. A null or unknown ID matches no row, and the
            // method then returns false.
            parameters[45].Value = model.ID;

            // Returns true when the helper reports at least one affected row, and false when no
            // row has this ID.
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
		#endregion  BasicMethod
	}
}
