/*
 * Reads and writes OA_NOTICE rows through the shared MySQL helper, mapping each row to and from
 * the OA_NOTICE model across the same 23 columns. Key values are bound as named parameters. Add,
 * Update, Delete and DeleteList report success only when the helper returns a positive row count.
 * GetModel runs a keyed select and hands the first row to DataRowToModel, which callers can also
 * use on rows from GetList. GetList and GetRecordCount take a raw condition string that is
 * appended after WHERE, and the class holds no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Common;
using DbHelperMySQL = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.OA
{
	/// <summary>
	/// 数据访问类:OA_NOTICE
	/// </summary>
	public class OA_NOTICE:IOA_NOTICE
	{
		public OA_NOTICE()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Passes a count query to the helper's Exists, which produces the boolean; the ID is
			// bound as @ID rather than spliced into the SQL text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OA_NOTICE");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA.OA_NOTICE model)
		{
			// The column list and the placeholder list must keep the same 23 entries in the same
			// order. Parameters bind by name, so the array order does not matter, but every
			// placeholder needs an entry with the matching name.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OA_NOTICE(");
			strSql.Append("ID,RECORDSNUM,USERS_UID,USERS_NAME,ORG_ID,ORG_NAME,CREATE_TIME,UPDATE_TIME,ARTST_TIME,ARTEN_TIME,ART_IS,ART_ORGS,CLS,ART_TITLE,ART_COME,ART_PIC,ART_SHORT,ART_CONT,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5)");
			strSql.Append(" values (");
			strSql.Append("@ID,@RECORDSNUM,@USERS_UID,@USERS_NAME,@ORG_ID,@ORG_NAME,@CREATE_TIME,@UPDATE_TIME,@ARTST_TIME,@ARTEN_TIME,@ART_IS,@ART_ORGS,@CLS,@ART_TITLE,@ART_COME,@ART_PIC,@ART_SHORT,@ART_CONT,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@EXTEND5)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@RECORDSNUM", model.RECORDSNUM),
					new MySqlParameter("@USERS_UID", model.USERS_UID),
					new MySqlParameter("@USERS_NAME", model.USERS_NAME),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@ORG_NAME", model.ORG_NAME),
					new MySqlParameter("@CREATE_TIME", model.CREATE_TIME),
					new MySqlParameter("@UPDATE_TIME", model.UPDATE_TIME),
					new MySqlParameter("@ARTST_TIME", model.ARTST_TIME),
					new MySqlParameter("@ARTEN_TIME", model.ARTEN_TIME),
					new MySqlParameter("@ART_IS", model.ART_IS),
					new MySqlParameter("@ART_ORGS", model.ART_ORGS),
					new MySqlParameter("@CLS", model.CLS),
					new MySqlParameter("@ART_TITLE", model.ART_TITLE),
					new MySqlParameter("@ART_COME", model.ART_COME),
					new MySqlParameter("@ART_PIC", model.ART_PIC),
					new MySqlParameter("@ART_SHORT", model.ART_SHORT),
					new MySqlParameter("@ART_CONT", model.ART_CONT),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySqlParameter("@EXTEND5", model.EXTEND5)};

			// Success means the helper reported at least one affected row. An exception thrown by
			// the helper is not caught here and reaches the caller.
			int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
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
		public bool Update(ZalbeNo.Model.OA.OA_NOTICE model)
		{
			// Every column except ID is overwritten with whatever the model holds, so unset model
			// fields replace stored values. ID only selects the row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OA_NOTICE set ");
			strSql.Append("RECORDSNUM=@RECORDSNUM,");
			strSql.Append("USERS_UID=@USERS_UID,");
			strSql.Append("USERS_NAME=@USERS_NAME,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("ORG_NAME=@ORG_NAME,");
			strSql.Append("CREATE_TIME=@CREATE_TIME,");
			strSql.Append("UPDATE_TIME=@UPDATE_TIME,");
			strSql.Append("ARTST_TIME=@ARTST_TIME,");
			strSql.Append("ARTEN_TIME=@ARTEN_TIME,");
			strSql.Append("ART_IS=@ART_IS,");
			strSql.Append("ART_ORGS=@ART_ORGS,");
			strSql.Append("CLS=@CLS,");
			strSql.Append("ART_TITLE=@ART_TITLE,");
			strSql.Append("ART_COME=@ART_COME,");
			strSql.Append("ART_PIC=@ART_PIC,");
			strSql.Append("ART_SHORT=@ART_SHORT,");
			strSql.Append("ART_CONT=@ART_CONT,");
			strSql.Append("EXTEND1=@EXTEND1,");
			strSql.Append("EXTEND2=@EXTEND2,");
			strSql.Append("EXTEND3=@EXTEND3,");
			strSql.Append("EXTEND4=@EXTEND4,");
			strSql.Append("EXTEND5=@EXTEND5");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@RECORDSNUM", model.RECORDSNUM),
					new MySqlParameter("@USERS_UID", model.USERS_UID),
					new MySqlParameter("@USERS_NAME", model.USERS_NAME),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@ORG_NAME", model.ORG_NAME),
					new MySqlParameter("@CREATE_TIME", model.CREATE_TIME),
					new MySqlParameter("@UPDATE_TIME", model.UPDATE_TIME),
					new MySqlParameter("@ARTST_TIME", model.ARTST_TIME),
					new MySqlParameter("@ARTEN_TIME", model.ARTEN_TIME),
					new MySqlParameter("@ART_IS", model.ART_IS),
					new MySqlParameter("@ART_ORGS", model.ART_ORGS),
					new MySqlParameter("@CLS", model.CLS),
					new MySqlParameter("@ART_TITLE", model.ART_TITLE),
					new MySqlParameter("@ART_COME", model.ART_COME),
					new MySqlParameter("@ART_PIC", model.ART_PIC),
					new MySqlParameter("@ART_SHORT", model.ART_SHORT),
					new MySqlParameter("@ART_CONT", model.ART_CONT),
					new MySqlParameter("@EXTEND1", model.EXTEND1),
					new MySqlParameter("@EXTEND2", model.EXTEND2),
					new MySqlParameter("@EXTEND3", model.EXTEND3),
					new MySqlParameter("@EXTEND4", model.EXTEND4),
					new MySqlParameter("@EXTEND5", model.EXTEND5),
					new MySqlParameter("@ID", model.ID)};

			// Returns false when the helper reports zero rows, for example when no notice has this
			// ID.
			int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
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
			
			// Deletes the rows matching this ID and returns false when the helper reports that
			// none were removed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_NOTICE ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

			int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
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
			// Builds one placeholder per ID so the values stay parameters. For the input 'a',
			// "b",,c the split gives three entries, because the empty one is dropped. Each is
			// trimmed of spaces and then of single or double quotes, which binds @ID0=a, @ID1=b
			// and @ID2=c and produces ID in (@ID0,@ID1,@ID2).
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_NOTICE ");
			List<MySqlParameter> parameters = new List<MySqlParameter>();
			List<string> names = new List<string>();
			string[] ids = IDlist.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < ids.Length; i++)
			{
				string name = "@ID" + i;
				names.Add(name);
				parameters.Add(new MySqlParameter(name, ids[i].Trim().Trim('\'', '"')));
			}
			strSql.Append(" where ID in (" + string.Join(",", names) + ")  ");
			// True if at least one listed row was deleted, even when other IDs matched nothing.
			int rows=DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters.ToArray());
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
		public ZalbeNo.Model.OA.OA_NOTICE GetModel(string ID)
		{
			
			// Selects the same 23 columns that DataRowToModel reads, so adding a column means
			// updating this list, the mapper, Add and Update together.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,RECORDSNUM,USERS_UID,USERS_NAME,ORG_ID,ORG_NAME,CREATE_TIME,UPDATE_TIME,ARTST_TIME,ARTEN_TIME,ART_IS,ART_ORGS,CLS,ART_TITLE,ART_COME,ART_PIC,ART_SHORT,ART_CONT,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5 from OA_NOTICE ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

			ZalbeNo.Model.OA.OA_NOTICE model=new ZalbeNo.Model.OA.OA_NOTICE();
			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// Only the first returned row is mapped. An unknown ID yields null rather than an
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
		public ZalbeNo.Model.OA.OA_NOTICE DataRowToModel(DataRow row)
		{
			// Database NULLs arrive as DBNull, which is not null and prints as an empty string. As
			// a result, text fields become "" while the decimal and date fields, guarded by the
			// empty-string check, keep their model defaults instead of failing to parse. A null
			// row returns a model with all defaults, and a row lacking any of these columns makes
			// the indexer throw.
			ZalbeNo.Model.OA.OA_NOTICE model=new ZalbeNo.Model.OA.OA_NOTICE();
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["RECORDSNUM"]!=null && row["RECORDSNUM"].ToString()!="")
				{
					// Parses the value's string form with the current culture; text that is not a
					// number throws FormatException, and the date fields below behave the same
					// way.
					model.RECORDSNUM=decimal.Parse(row["RECORDSNUM"].ToString());
				}
				if(row["USERS_UID"]!=null)
				{
					model.USERS_UID=row["USERS_UID"].ToString();
				}
				if(row["USERS_NAME"]!=null)
				{
					model.USERS_NAME=row["USERS_NAME"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["ORG_NAME"]!=null)
				{
					model.ORG_NAME=row["ORG_NAME"].ToString();
				}
				if(row["CREATE_TIME"]!=null && row["CREATE_TIME"].ToString()!="")
				{
					model.CREATE_TIME=DateTime.Parse(row["CREATE_TIME"].ToString());
				}
				if(row["UPDATE_TIME"]!=null && row["UPDATE_TIME"].ToString()!="")
				{
					model.UPDATE_TIME=DateTime.Parse(row["UPDATE_TIME"].ToString());
				}
				if(row["ARTST_TIME"]!=null && row["ARTST_TIME"].ToString()!="")
				{
					model.ARTST_TIME=DateTime.Parse(row["ARTST_TIME"].ToString());
				}
				if(row["ARTEN_TIME"]!=null && row["ARTEN_TIME"].ToString()!="")
				{
					model.ARTEN_TIME=DateTime.Parse(row["ARTEN_TIME"].ToString());
				}
				if(row["ART_IS"]!=null)
				{
					model.ART_IS=row["ART_IS"].ToString();
				}
				if(row["ART_ORGS"]!=null)
				{
					model.ART_ORGS=row["ART_ORGS"].ToString();
				}
				if(row["CLS"]!=null)
				{
					model.CLS=row["CLS"].ToString();
				}
				if(row["ART_TITLE"]!=null)
				{
					model.ART_TITLE=row["ART_TITLE"].ToString();
				}
				if(row["ART_COME"]!=null)
				{
					model.ART_COME=row["ART_COME"].ToString();
				}
				if(row["ART_PIC"]!=null)
				{
					model.ART_PIC=row["ART_PIC"].ToString();
				}
				if(row["ART_SHORT"]!=null)
				{
					model.ART_SHORT=row["ART_SHORT"].ToString();
				}
				if(row["ART_CONT"]!=null)
				{
					model.ART_CONT=row["ART_CONT"].ToString();
				}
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
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			
			// strWhere is appended as SQL text after WHERE, not bound as a parameter, so it must
			// be a complete condition such as CLS='x'. Blank or whitespace text lists every
			// notice, and null throws on Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,RECORDSNUM,USERS_UID,USERS_NAME,ORG_ID,ORG_NAME,CREATE_TIME,UPDATE_TIME,ARTST_TIME,ARTEN_TIME,ART_IS,ART_ORGS,CLS,ART_TITLE,ART_COME,ART_PIC,ART_SHORT,ART_CONT,EXTEND1,EXTEND2,EXTEND3,EXTEND4,EXTEND5 ");
			strSql.Append(" FROM OA_NOTICE ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperMySQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OA_NOTICE ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null scalar maps to 0. Otherwise the count, which MySQL returns as a 64-bit value,
			// is narrowed by Convert.ToInt32.
			object obj = DbHelperMySQL.GetSingle(strSql.ToString());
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
