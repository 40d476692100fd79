/*
 * Reads and writes rows of the OA_ANNUAL_LEAVE table through MySqlHelper. It can check whether an
 * ID exists, insert, update, delete one or many rows, fetch one row, list, count, tally by person
 * and read pages. Each method builds its SQL text and binds IDs or model fields through
 * MySqlParameter objects. It then hands the text to one helper call. GetModel and QueryList turn
 * rows into models through DataRowToModel, so that method decides how every column lands on the
 * model. Filter and order arguments are SQL fragments appended to the text as given, and the class
 * keeps no fields, so calls need no particular order.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using ZalbeNo.IDAL.OA;
using System.Linq;
namespace ZalbeNo.OracleDAL.OA
{
	/// <summary>
	/// 数据访问类:OA_ANNUAL_LEAVE
	/// </summary>
    public class OA_ANNUAL_LEAVE : IOA_ANNUAL_LEAVE
	{
		/// <summary>
		/// Nothing to set up; every method works only from its arguments.
		/// </summary>
		public OA_ANNUAL_LEAVE()
		{}
		#region  BasicMethod

	  

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// The query counts rows carrying this ID, and that count is handed to
			// MySqlHelper.Exists, whose result is returned unchanged.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OA_ANNUAL_LEAVE");
			strSql.Append(" where ID=@ID ");
			// Every ID parameter in this class is declared VarChar of size 36.
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)};
			parameters[0].Value = ID;

			return ZalbeNo.Common.MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA.OA_ANNUAL_LEAVE model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OA_ANNUAL_LEAVE(");
			// Only these 16 columns are written. CREATIONTIME, DEPT_ID and DEPT_NAME, which
			// GetModel reads back, are never set by this insert.
			strSql.Append("ID,PPL_ID,PPL_NAME,DAYS,L_REASON,STATE,TITLE,PPL_PHONE,ORG_ID,ORG_NAME,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6)");
			strSql.Append(" values (");
			strSql.Append("@ID,@PPL_ID,@PPL_NAME,@DAYS,@L_REASON,@STATE,@TITLE,@PPL_PHONE,@ORG_ID,@ORG_NAME,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5,@EXTEND6)");
			// The assignments below address this array by index, from 0 for @ID up to 15 for
			// @EXTEND6. A new column has to go in at the same position in the column list, the
			// values list, this array and the assignments.
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@PPL_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@PPL_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@DAYS", MySql.Data.MySqlClient.MySqlDbType.Decimal,4),
					new MySql.Data.MySqlClient.MySqlParameter("@L_REASON", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySql.Data.MySqlClient.MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1),
					new MySql.Data.MySqlClient.MySqlParameter("@TITLE", MySql.Data.MySqlClient.MySqlDbType.VarChar,200),
					new MySql.Data.MySqlClient.MySqlParameter("@PPL_PHONE", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND1", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND2", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND3", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND4", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND5", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND6", MySql.Data.MySqlClient.MySqlDbType.VarChar,50)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.PPL_ID;
			parameters[2].Value = model.PPL_NAME;
			parameters[3].Value = model.DAYS;
			parameters[4].Value = model.L_REASON;
			parameters[5].Value = model.STATE;
			parameters[6].Value = model.TITLE;
			parameters[7].Value = model.PPL_PHONE;
			parameters[8].Value = model.ORG_ID;
			parameters[9].Value = model.ORG_NAME;
			parameters[10].Value = model.EXTEND1;
			parameters[11].Value = model.EXTEND2;
			parameters[12].Value = model.EXTEND3;
			parameters[13].Value = model.EXTEND4;
			parameters[14].Value = model.EXTEND5;
			parameters[15].Value = model.EXTEND6;
			// True only when the helper reports a positive affected-row count; anything the helper
			// throws is not caught here.
			int rows = ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
		public bool Update(ZalbeNo.Model.OA.OA_ANNUAL_LEAVE model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OA_ANNUAL_LEAVE set ");
			strSql.Append("PPL_ID=@PPL_ID,");
			strSql.Append("PPL_NAME=@PPL_NAME,");
			strSql.Append("DAYS=@DAYS,");
			strSql.Append("L_REASON=@L_REASON,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("TITLE=@TITLE,");
			strSql.Append("PPL_PHONE=@PPL_PHONE,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("ORG_NAME=@ORG_NAME,");
			strSql.Append("EXTEND1=@EXTEND1,");
			strSql.Append("EXTEND2=@EXTEND2,");
			strSql.Append("EXTEND3=@EXTEND3,");
			strSql.Append("EXTEND4=@EXTEND4,");
			strSql.Append("EXTEND5=@EXTEND5,");
			strSql.Append("EXTEND6=@EXTEND6");
			// Every column except ID is overwritten from the model, so a model loaded only partly
			// writes its unset fields over the stored values.
			strSql.Append(" where ID=@ID ");
			// Unlike Add, @ID is last here at index 15 and each field sits one index lower, so
			// index assignments cannot be copied between the two methods.
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@PPL_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@PPL_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@DAYS", MySql.Data.MySqlClient.MySqlDbType.Decimal,4),
					new MySql.Data.MySqlClient.MySqlParameter("@L_REASON", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
					new MySql.Data.MySqlClient.MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1),
					new MySql.Data.MySqlClient.MySqlParameter("@TITLE", MySql.Data.MySqlClient.MySqlDbType.VarChar,200),
					new MySql.Data.MySqlClient.MySqlParameter("@PPL_PHONE", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND1", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND2", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND3", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND4", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND5", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTEND6", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)};
			parameters[0].Value = model.PPL_ID;
			parameters[1].Value = model.PPL_NAME;
			parameters[2].Value = model.DAYS;
			parameters[3].Value = model.L_REASON;
			parameters[4].Value = model.STATE;
			parameters[5].Value = model.TITLE;
			parameters[6].Value = model.PPL_PHONE;
			parameters[7].Value = model.ORG_ID;
			parameters[8].Value = model.ORG_NAME;
			parameters[9].Value = model.EXTEND1;
			parameters[10].Value = model.EXTEND2;
			parameters[11].Value = model.EXTEND3;
			parameters[12].Value = model.EXTEND4;
			parameters[13].Value = model.EXTEND5;
			parameters[14].Value = model.EXTEND6;
			parameters[15].Value = model.ID;

			// False when no row has the given ID.
			int rows = ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
			
			// Returns false when no row had that ID, so a repeated delete of the same ID yields
			// false.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_ANNUAL_LEAVE ");
			strSql.Append(" where ID=@ID ");
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			int rows = ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
			// A null list becomes an empty string and yields no IDs. Splitting on commas drops
			// only truly empty entries, so a blank entry such as " " survives here and is skipped
			// in the loop.
			string[] ids = (IDlist ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			List<string> names = new List<string>();
			List<MySql.Data.MySqlClient.MySqlParameter> parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
			for (int i = 0; i < ids.Length; i++)
			{
				// Whitespace is trimmed before quotes, so an entry like " 'x' " becomes x. A space
				// inside the quotes, as in "' x'", stays and becomes " x".
				string id = ids[i].Trim().Trim('\'', '"');
				if (id == "")
				{
					continue;
				}
				// The name uses the position in the split array, not a running count, so skipped
				// entries leave gaps. For "a, ,b" the split gives "a", " " and "b"; the blank one
				// is skipped, leaving @ID0=a and @ID2=b.
				string name = "@ID" + i.ToString();
				MySql.Data.MySqlClient.MySqlParameter parameter = new MySql.Data.MySqlClient.MySqlParameter(name, MySql.Data.MySqlClient.MySqlDbType.VarChar, 36);
				parameter.Value = id;
				names.Add(name);
				parameters.Add(parameter);
			}
			// With no usable ID the database is never called, and no "in ()" list is built, which
			// MySQL would reject as a syntax error.
			if (names.Count == 0)
			{
				return false;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_ANNUAL_LEAVE ");
			// For the example above this produces "where ID in (@ID0,@ID2)", and every value still
			// travels as a parameter.
			strSql.Append(" where ID in ("+string.Join(",", names) + ")  ");
			// True if at least one listed row was removed; IDs that match nothing do not turn the
			// result false.
			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters.ToArray());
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
		public ZalbeNo.Model.OA.OA_ANNUAL_LEAVE GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// These 19 columns are exactly the names DataRowToModel indexes, so any row handed to
			// that method must carry all of them.
			strSql.Append("select ID,PPL_ID,PPL_NAME,DAYS,L_REASON,STATE,TITLE,PPL_PHONE,ORG_ID,ORG_NAME,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,CREATIONTIME,DEPT_ID,DEPT_NAME from OA_ANNUAL_LEAVE ");
			strSql.Append(" where ID=@ID ");
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.OA.OA_ANNUAL_LEAVE model=new ZalbeNo.Model.OA.OA_ANNUAL_LEAVE();
			DataSet ds=ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(),parameters);
			// Only the first row is used; when none matches the caller gets null rather than an
			// empty model.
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
		public ZalbeNo.Model.OA.OA_ANNUAL_LEAVE DataRowToModel(DataRow row)
		{
			// A null row yields a new model with default fields instead of null. Indexing a column
			// name the row lacks throws ArgumentException. A database NULL comes back as
			// DBNull.Value, not null, so it passes the null check and becomes "" through ToString.
			ZalbeNo.Model.OA.OA_ANNUAL_LEAVE model=new ZalbeNo.Model.OA.OA_ANNUAL_LEAVE();
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
                if (row["PPL_ID"] != null)
				{
                    model.PPL_ID = row["PPL_ID"].ToString();
				}
                if (row["PPL_NAME"] != null)
				{
                    model.PPL_NAME = row["PPL_NAME"].ToString();
				}
				// DAYS also rejects "" because a database NULL turns into "" and decimal.Parse("")
				// would throw; the model then keeps its default DAYS. Both ToString and
				// decimal.Parse use the current culture, so the text round-trips.
				if(row["DAYS"]!=null && row["DAYS"].ToString()!="")
				{
					model.DAYS=decimal.Parse(row["DAYS"].ToString());
				}
				if(row["L_REASON"]!=null)
				{
					model.L_REASON=row["L_REASON"].ToString();
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
				}
				if(row["TITLE"]!=null)
				{
					model.TITLE=row["TITLE"].ToString();
				}
                if (row["PPL_PHONE"] != null)
				{
                    model.PPL_PHONE = row["PPL_PHONE"].ToString();
				}
                if (row["ORG_ID"] != null)
				{
                    model.ORG_ID = row["ORG_ID"].ToString();
				}
                if (row["ORG_NAME"] != null)
				{
                    model.ORG_NAME = row["ORG_NAME"].ToString();
				}
                if (row["EXTEND1"] != null)
				{
                    model.EXTEND1 = row["EXTEND1"].ToString();
				}
                if (row["EXTEND2"] != null)
				{
                    model.EXTEND2 = row["EXTEND2"].ToString();
				}
                if (row["EXTEND3"] != null)
				{
                    model.EXTEND3 = row["EXTEND3"].ToString();
				}
                if (row["EXTEND4"] != null)
				{
                    model.EXTEND4 = row["EXTEND4"].ToString();
				}
                if (row["EXTEND5"] != null)
				{
                    model.EXTEND5 = row["EXTEND5"].ToString();
				}
                if (row["EXTEND6"] != null)
                {
                    model.EXTEND6 = row["EXTEND6"].ToString();
                }
                if (row["CREATIONTIME"] != null)
                {
                    // Whatever the column type, the value is kept as its ToString text, so a date
                    // column arrives formatted by the current culture.
                    model.CREATIONTIME = row["CREATIONTIME"].ToString();
                }
                if (row["DEPT_ID"] != null)
                {
                    model.DEPT_ID = row["DEPT_ID"].ToString();
                }
                if (row["DEPT_NAME"] != null)
                {
                    model.DEPT_NAME = row["DEPT_NAME"].ToString();
                }
            }
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// A where text that is empty or only whitespace returns the whole table; a null
			// strWhere throws on Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,PPL_ID,PPL_NAME,DAYS,L_REASON,STATE,TITLE,PPL_PHONE,ORG_ID,ORG_NAME,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5,EXTEND6,CREATIONTIME,DEPT_ID,DEPT_NAME ");
			strSql.Append(" FROM OA_ANNUAL_LEAVE ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Same filter rule as GetList: blank text counts every row, null throws.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OA_ANNUAL_LEAVE ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null result maps to 0. Convert.ToInt32 accepts the count whether the driver
			// returns it as long or int, but throws OverflowException beyond Int32.MaxValue.
			object obj = ZalbeNo.Common.MySqlHelper.GetSingle(strSql.ToString());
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
        /// 按条件统计年休假信息
        /// </summary>
        public DataTable getAnnualListByTime(string where)
        {
            // Selects organisation, department and person columns plus count(1) under the alias
            // countNum; the where text is appended at the end as given.
            string sql = "select a.org_name,a.dept_name,a.ppl_id,a.ppl_name,count(1) countNum " +
                         "FROM OA_ANNUAL_LEAVE a ";
            // Here only null or "" skip the filter, so unlike GetList a whitespace-only string
            // still appends " where ".
            if (where != null && where != "")
            {
                sql = sql + " where " + where;
            }
            return ZalbeNo.Common.MySqlHelper.QueryTable(sql);
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        private List<ZalbeNo.Model.OA.OA_ANNUAL_LEAVE> DataTableToList(DataTable dt)
        {
            // An empty table gives an empty list, never null; a null table throws on dt.Rows.
            List<ZalbeNo.Model.OA.OA_ANNUAL_LEAVE> modelList = new List<ZalbeNo.Model.OA.OA_ANNUAL_LEAVE>();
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
        /// 读取指定页数据列表
        /// </summary>
        public List<ZalbeNo.Model.OA.OA_ANNUAL_LEAVE> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {
            // The page's rows go through DataRowToModel one by one, so the page query must return
            // every column that mapping reads.
            DataTable dt = QueryPage(PageIndex, PageSize, strwhere, order);
            return DataTableToList(dt);
        }
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex counts from 1: PageIndex 3 with PageSize 20 gives minRow 40 and "limit 40,
            // 20", which returns rows 41 to 60. A PageIndex below 1 gives a negative offset that
            // MySQL rejects.
            int minRow = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            // t.* returns all columns of the table, so the mapping in QueryList works only while
            // the table keeps all 19 names DataRowToModel reads.
            strSql.Append("SELECT t.* FROM OA_ANNUAL_LEAVE t  ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }

            // Without an order text MySQL does not promise a stable row order, so pages fetched
            // one after another may overlap or skip rows.
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            strSql.Append(" limit " + minRow.ToString() + ", " +PageSize.ToString());
            return ZalbeNo.Common.MySqlHelper.QueryTable(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
