/*
 * Reads and writes rows of the FIRE_SHIFTSADDR table in MySQL and converts them to and from
 * FIRE_SHIFTSADDR model objects keyed by ADDR_ID. Single-row methods bind values through
 * MySqlParameter arrays and pass them to the shared MySqlHelper, which runs the SQL. GetList,
 * GetRecordCount and QueryPage instead append caller-supplied WHERE and ORDER BY text directly
 * into the statement. GetModel and QueryList both send rows through DataRowToModel, so its 13
 * columns must stay in step with the insert, update and select statements. The class holds no
 * state, so its methods can be called in any order.
 */
using System; 
using System.Data; 
using System.Text; 
using MySql.Data.MySqlClient; 
using System.Data.Common; 
using System.Collections.Generic; 
namespace ZalbeNo.OracleDAL.FIRE
{
	/// <summary>
	/// 数据访问类:FIRE_SHIFTSADDR
	/// </summary>
	public class FIRE_SHIFTSADDR:ZalbeNo.IDAL.FIRE.IFIRE_SHIFTSADDR
	{
		public FIRE_SHIFTSADDR()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ADDR_ID)
		{
			// Counts the rows with the bound ADDR_ID; the true or false answer is whatever
			// MySqlHelper.Exists derives from that count.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_SHIFTSADDR");
			strSql.Append(" where ADDR_ID=@ADDR_ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ADDR_ID",  MySqlDbType.VarChar,36),
			};
			parameters[0].Value = ADDR_ID;

			return ZalbeNo.Common.MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_SHIFTSADDR(");
			// The column list, the placeholder list, the parameter array and the parameters[i]
			// assignments all follow the same order, and each assignment depends on that index, so
			// adding a column means editing all four places.
			strSql.Append("ADDR_ID,ADDR_NAME,ADDR_POINT,ADDR_STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,ORG_ID,ORG_NAME,IFID)");
			strSql.Append(" values (");
			strSql.Append("@ADDR_ID,@ADDR_NAME,@ADDR_POINT,@ADDR_STATE,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@EXTENDCODE5,@EXTENDCODE6,@ORG_ID,@ORG_NAME,@IFID)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ADDR_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ADDR_NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@ADDR_POINT", MySqlDbType.VarChar,100),
					new MySqlParameter("@ADDR_STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE5", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE6", MySqlDbType.VarChar,500),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@IFID", MySqlDbType.VarChar,50)};
			parameters[0].Value = model.ADDR_ID;
			parameters[1].Value = model.ADDR_NAME;
			parameters[2].Value = model.ADDR_POINT;
			parameters[3].Value = model.ADDR_STATE;
			parameters[4].Value = model.EXTENDCODE1;
			parameters[5].Value = model.EXTENDCODE2;
			parameters[6].Value = model.EXTENDCODE3;
			parameters[7].Value = model.EXTENDCODE4;
			parameters[8].Value = model.EXTENDCODE5;
			parameters[9].Value = model.EXTENDCODE6;
			parameters[10].Value = model.ORG_ID;
			parameters[11].Value = model.ORG_NAME;
			parameters[12].Value = model.IFID;

			// Returns true only when the helper reports at least one affected row; a count of 0
			// gives false rather than an exception.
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
		/// 更新一条数据
		/// </summary>
		public bool Update(ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except ADDR_ID is rewritten from the model, so a caller changing one
			// field must supply a fully loaded model; ADDR_ID only selects the row and cannot be
			// changed by this statement.
			strSql.Append("update FIRE_SHIFTSADDR set ");
			strSql.Append("ADDR_NAME=@ADDR_NAME,");
			strSql.Append("ADDR_POINT=@ADDR_POINT,");
			strSql.Append("ADDR_STATE=@ADDR_STATE,");
			strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
			strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
			strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
			strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
			strSql.Append("EXTENDCODE5=@EXTENDCODE5,");
			strSql.Append("EXTENDCODE6=@EXTENDCODE6,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("ORG_NAME=@ORG_NAME,");
			strSql.Append("IFID=@IFID");
			strSql.Append(" where ADDR_ID=@ADDR_ID ");
			// ADDR_ID comes last because it belongs to the WHERE clause: indexes 0 to 11 follow
			// the SET order and index 12 is the key.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ADDR_NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@ADDR_POINT", MySqlDbType.VarChar,100),
					new MySqlParameter("@ADDR_STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE5", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE6", MySqlDbType.VarChar,500),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@IFID", MySqlDbType.VarChar,50),
					new MySqlParameter("@ADDR_ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.ADDR_NAME;
			parameters[1].Value = model.ADDR_POINT;
			parameters[2].Value = model.ADDR_STATE;
			parameters[3].Value = model.EXTENDCODE1;
			parameters[4].Value = model.EXTENDCODE2;
			parameters[5].Value = model.EXTENDCODE3;
			parameters[6].Value = model.EXTENDCODE4;
			parameters[7].Value = model.EXTENDCODE5;
			parameters[8].Value = model.EXTENDCODE6;
			parameters[9].Value = model.ORG_ID;
			parameters[10].Value = model.ORG_NAME;
			parameters[11].Value = model.IFID;
			parameters[12].Value = model.ADDR_ID;

			// A count of 0, for example when no row has the given ADDR_ID, yields false.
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(string ADDR_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Deletes the rows whose ADDR_ID equals the argument and reports false when nothing
			// was removed.
			strSql.Append("delete from FIRE_SHIFTSADDR ");
			strSql.Append(" where ADDR_ID=@ADDR_ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ADDR_ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ADDR_ID;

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
		public bool DeleteList(string ADDR_IDlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_SHIFTSADDR ");
			MySqlParameter[] parameters;
			// BuildInClause returns the placeholder text that goes inside IN (...), and through
			// its out argument it returns the parameter array that ExecuteSql binds to those
			// placeholders; how ADDR_IDlist is split is decided there.
			strSql.Append(" where ADDR_ID in (" + ZalbeNo.Common.MySqlHelper.BuildInClause(ADDR_IDlist, "@ADDR_ID", out parameters) + ")  ");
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
		public ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR GetModel(string ADDR_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ADDR_ID,ADDR_NAME,ADDR_POINT,ADDR_STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,ORG_ID,ORG_NAME,IFID from FIRE_SHIFTSADDR ");
			strSql.Append(" where ADDR_ID=@ADDR_ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ADDR_ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ADDR_ID;

			ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR model=new ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR();
			// An empty first table yields null; otherwise only Rows[0] is converted, so exactly
			// one model comes back even if several rows matched.
			DataSet ds=ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(),parameters);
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
		public ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR DataRowToModel(DataRow row)
		{
			// A null row yields a model with every property left at its default, not null.
			ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR model=new ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR();
			if (row != null)
			{
				// For SQL NULL the DataRow indexer returns DBNull.Value, not null, so this check
				// passes and ToString() stores an empty string; an unknown column name throws, so
				// the row must carry all 13 columns.
				if(row["ADDR_ID"]!=null)
				{
					model.ADDR_ID=row["ADDR_ID"].ToString();
				}
				if(row["ADDR_NAME"]!=null)
				{
					model.ADDR_NAME=row["ADDR_NAME"].ToString();
				}
				if(row["ADDR_POINT"]!=null)
				{
					model.ADDR_POINT=row["ADDR_POINT"].ToString();
				}
				if(row["ADDR_STATE"]!=null)
				{
					model.ADDR_STATE=row["ADDR_STATE"].ToString();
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
				if(row["EXTENDCODE6"]!=null)
				{
					model.EXTENDCODE6=row["EXTENDCODE6"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["ORG_NAME"]!=null)
				{
					model.ORG_NAME=row["ORG_NAME"].ToString();
				}
				if(row["IFID"]!=null)
				{
					model.IFID=row["IFID"].ToString();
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
			strSql.Append("select ADDR_ID,ADDR_NAME,ADDR_POINT,ADDR_STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5,EXTENDCODE6,ORG_ID,ORG_NAME,IFID ");
			strSql.Append(" FROM FIRE_SHIFTSADDR ");
			// strWhere is inserted after WHERE as raw SQL; it must not be null because Trim is
			// called on it, and an empty or whitespace-only string returns the whole table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM FIRE_SHIFTSADDR ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null scalar is reported as 0; otherwise Convert.ToInt32 narrows the count, which
			// MySQL returns as a 64-bit integer.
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
		/// DataTable 转换为实体列表
		/// </summary>
		private List<ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR> DataTableToList(DataTable dt)
		{
			List<ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR> modelList = new List<ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR>();
			// An empty table gives an empty list, never null.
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
		public List<ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR> QueryList(int PageIndex, int PageSize, string strwhere, string order)
		{
		   // Fetches one page with QueryPage and maps each row; QueryPage selects t.*, so the
		   // table must still expose every column that DataRowToModel reads.
		   return DataTableToList(QueryPage(PageIndex, PageSize,strwhere, order)); 
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
		{
			
			// PageIndex counts from 1, so PageIndex 3 with PageSize 20 gives Startidx 40,
			// producing "limit 40, 20", which is rows 41 to 60 of the result.
			int Startidx = (PageIndex - 1) * PageSize;
			
			
		   StringBuilder sb = new StringBuilder(); 
           sb.Append("SELECT t.* "); 
           sb.Append("FROM FIRE_SHIFTSADDR t "); 
           // Unlike GetList, a null or empty strwhere or order is accepted here and simply drops
           // its clause; without an order, the row order behind each page is whatever MySQL
           // returns.
           if (!string.IsNullOrEmpty(strwhere)) 
           { 
               sb.Append(" where " + strwhere);
           } 
           if (!string.IsNullOrEmpty(order)) 
           { 
               sb.Append(" ORDER BY " + order); 
           } 
           // MySQL reads LIMIT a, b as "skip a rows, then return at most b", so a page past the
           // end comes back as an empty table.
           sb.Append(" limit " + Startidx.ToString() + ", " + PageSize.ToString()); 
             return ZalbeNo.Common.MySqlHelper.QueryTable(sb.ToString());
		}
		

        #endregion  BasicMethod
    }
}
