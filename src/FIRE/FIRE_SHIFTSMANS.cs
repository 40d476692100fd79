/*
 * Reads and writes FIRE_SHIFTSMANS rows, which have six string columns keyed by ID, using the same
 * pattern as the address class. It binds parameters for single-row work, appends raw WHERE text
 * for GetList and GetRecordCount, and turns rows back into models with DataRowToModel. Besides
 * running an insert directly in Add, getAddMansSql returns the same insert unexecuted as a
 * CommonSql, so the two statements must change together.
 */
using System; 
using System.Data; 
using System.Text; 
using MySql.Data.MySqlClient; 
using System.Data.Common; 
namespace ZalbeNo.OracleDAL.FIRE
{
	/// <summary>
	/// 数据访问类:FIRE_SHIFTSMANS
	/// </summary>
	public class FIRE_SHIFTSMANS:ZalbeNo.IDAL.FIRE.IFIRE_SHIFTSMANS
	{
		public FIRE_SHIFTSMANS()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts the rows whose ID equals the bound value and lets MySqlHelper.Exists turn
			// that count into a bool.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_SHIFTSMANS");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID",  MySqlDbType.VarChar,36),
			};
			parameters[0].Value = ID;

			return ZalbeNo.Common.MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_SHIFTSMANS(");
			// The column list, the placeholders and the parameters[i] indexes below share one
			// order; changing any of them means changing all of them, and changing getAddMansSql
			// as well.
			strSql.Append("ID,USERS_UID,EMP_NAME,ORG_ID,DEPT_ID,EMP_MOBILE)");
			strSql.Append(" values (");
			strSql.Append("@ID,@USERS_UID,@EMP_NAME,@ORG_ID,@DEPT_ID,@EMP_MOBILE)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar,100),
					new MySqlParameter("@EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@DEPT_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_MOBILE", MySqlDbType.VarChar,50)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.USERS_UID;
			parameters[2].Value = model.EMP_NAME;
			parameters[3].Value = model.ORG_ID;
			parameters[4].Value = model.DEPT_ID;
			parameters[5].Value = model.EMP_MOBILE;

			// True only when at least one row was inserted.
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
		public bool Update(ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS model)
		{
			StringBuilder strSql=new StringBuilder();
			// Overwrites all five non-key columns from the model; ID only picks the row and is
			// never changed here.
			strSql.Append("update FIRE_SHIFTSMANS set ");
			strSql.Append("USERS_UID=@USERS_UID,");
			strSql.Append("EMP_NAME=@EMP_NAME,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("DEPT_ID=@DEPT_ID,");
			strSql.Append("EMP_MOBILE=@EMP_MOBILE");
			strSql.Append(" where ID=@ID ");
			// ID sits at index 5, after the SET values, because it feeds the WHERE clause.
			MySqlParameter[] parameters = {
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar,100),
					new MySqlParameter("@EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@DEPT_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_MOBILE", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.USERS_UID;
			parameters[1].Value = model.EMP_NAME;
			parameters[2].Value = model.ORG_ID;
			parameters[3].Value = model.DEPT_ID;
			parameters[4].Value = model.EMP_MOBILE;
			parameters[5].Value = model.ID;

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
		public bool Delete(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_SHIFTSMANS ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			// False means no row with that ID was deleted.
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
			strSql.Append("delete from FIRE_SHIFTSMANS ");
			MySqlParameter[] parameters;
			// The IN list text and its parameter array both come from BuildInClause, so the SQL
			// and the bound values stay paired.
			strSql.Append(" where ID in (" + ZalbeNo.Common.MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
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
		public ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,USERS_UID,EMP_NAME,ORG_ID,DEPT_ID,EMP_MOBILE from FIRE_SHIFTSMANS ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS model=new ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS();
			// Returns null when nothing matches; otherwise it converts only the first row.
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
		public ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS DataRowToModel(DataRow row)
		{
			ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS model=new ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS();
			if (row != null)
			{
				// NULL columns arrive as DBNull.Value, which passes this check and becomes an
				// empty string through ToString(); a column missing from the row throws.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["USERS_UID"]!=null)
				{
					model.USERS_UID=row["USERS_UID"].ToString();
				}
				if(row["EMP_NAME"]!=null)
				{
					model.EMP_NAME=row["EMP_NAME"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["DEPT_ID"]!=null)
				{
					model.DEPT_ID=row["DEPT_ID"].ToString();
				}
				if(row["EMP_MOBILE"]!=null)
				{
					model.EMP_MOBILE=row["EMP_MOBILE"].ToString();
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
			strSql.Append("select ID,USERS_UID,EMP_NAME,ORG_ID,DEPT_ID,EMP_MOBILE ");
			strSql.Append(" FROM FIRE_SHIFTSMANS ");
			// strWhere must be non-null; it is appended as raw SQL, and blank text returns every
			// row.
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
			strSql.Append("select count(1) FROM FIRE_SHIFTSMANS ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null scalar counts as 0; otherwise Convert.ToInt32 narrows MySQL's 64-bit count.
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
		/// 根据班次添加人员
		/// </summary>
		public ZalbeNo.Model.OA.CommonSql getAddMansSql (ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS model)
		{
			// Builds exactly the insert that Add runs but does not execute it; the SQL text and
			// its parameters go back to the caller inside a CommonSql.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_SHIFTSMANS(");
			strSql.Append("ID,USERS_UID,EMP_NAME,ORG_ID,DEPT_ID,EMP_MOBILE)");
			strSql.Append(" values (");
			strSql.Append("@ID,@USERS_UID,@EMP_NAME,@ORG_ID,@DEPT_ID,@EMP_MOBILE)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar,100),
					new MySqlParameter("@EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@DEPT_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_MOBILE", MySqlDbType.VarChar,50)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.USERS_UID;
			parameters[2].Value = model.EMP_NAME;
			parameters[3].Value = model.ORG_ID;
			parameters[4].Value = model.DEPT_ID;
			parameters[5].Value = model.EMP_MOBILE;
			// sql and param must be run together, because the @ placeholders only resolve against
			// this parameter array.
			ZalbeNo.Model.OA.CommonSql sql = new ZalbeNo.Model.OA.CommonSql();
			sql.sql = strSql.ToString();
			sql.param = parameters;
			return sql;
		}
        #endregion  BasicMethod
    }
}
