/*
 * Maps rows of the FIRE_ANNOUNCEMENT table to and from the model type through MySqlHelper, as the
 * IFIRE_ANNOUNCEMENT implementation. Exists, Add, Update, Delete, DeleteList and GetModel bind
 * every value as a named MySqlParameter, while GetList, GetRecordCount and QueryPage append
 * caller-supplied condition and order text straight into the SQL. Rows become models only through
 * DataRowToModel, which GetModel uses for one row and DataTableToList uses for each row of the
 * page that QueryList gets from QueryPage. The class has no fields, so each call builds its own
 * SQL and parameters and no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using ZalbeNo.Common;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.FIRE;
using RoadFlow.Data.ORACLE;
using RoadFlow.Utility;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.FIRE
{
	 	//FIRE_ANNOUNCEMENT
		
		public class FIRE_ANNOUNCEMENT:IFIRE_ANNOUNCEMENT
		{
	   		     
      		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts rows whose ID equals the bound value; how that count becomes the returned
			// bool is decided inside MySqlHelper.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_ANNOUNCEMENT");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT model)
		{
			// The column list and the placeholder list must stay in the same order and have the
			// same count, 28 each. Adding a column means extending both lists, the parameter array
			// and the index assignments below together.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_ANNOUNCEMENT(");
			strSql.Append("ID,ORG_ID,TYPE,TITLE,CONTENT,RELEASE_TIME,RELEASE_ID,RELEASE_NAME,RECEIVE_ID,RECEIVE_NAME,DEPT_ID,DEPT_NAME,IS_VISIBLE,IS_REVOKE,REVOKE_TIME,IS_DEL,DEL_TIME,PRIORITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5)");
			strSql.Append(" values (");
			strSql.Append("@ID,@ORG_ID,@TYPE,@TITLE,@CONTENT,@RELEASE_TIME,@RELEASE_ID,@RELEASE_NAME,@RECEIVE_ID,@RECEIVE_NAME,@DEPT_ID,@DEPT_NAME,@IS_VISIBLE,@IS_REVOKE,@REVOKE_TIME,@IS_DEL,@DEL_TIME,@PRIORITY,@STATE,@A_PER,@A_TIME,@U_PER,@U_TIME,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@EXTENDCODE5)");
			// Types and sizes describe each value to the connector. CONTENT is the only Text
			// parameter and PRIORITY the only decimal. IS_VISIBLE, IS_REVOKE, IS_DEL and STATE are
			// one-character strings, and every time column is passed as a 50-character string
			// rather than a date type.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,2),
					new MySqlParameter("@TITLE", MySqlDbType.VarChar,500),
					new MySqlParameter("@CONTENT", MySqlDbType.Text),
					new MySqlParameter("@RELEASE_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@RELEASE_ID", MySqlDbType.VarChar,50),
					new MySqlParameter("@RELEASE_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@RECEIVE_ID", MySqlDbType.VarChar,4000),
					new MySqlParameter("@RECEIVE_NAME", MySqlDbType.VarChar,4000),
					new MySqlParameter("@DEPT_ID", MySqlDbType.VarChar,4000),
					new MySqlParameter("@DEPT_NAME", MySqlDbType.VarChar,4000),
					new MySqlParameter("@IS_VISIBLE", MySqlDbType.VarChar,1),
					new MySqlParameter("@IS_REVOKE", MySqlDbType.VarChar,1),
					new MySqlParameter("@REVOKE_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@IS_DEL", MySqlDbType.VarChar,1),
					new MySqlParameter("@DEL_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@PRIORITY", MySqlDbType.Decimal),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@A_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE5", MySqlDbType.VarChar,500)};
			// Values are assigned by array position, so each index must match the place of the
			// same-named parameter in the array above. For example, index 17 must stay PRIORITY.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.ORG_ID;
			parameters[2].Value = model.TYPE;
			parameters[3].Value = model.TITLE;
			parameters[4].Value = model.CONTENT;
			parameters[5].Value = model.RELEASE_TIME;
			parameters[6].Value = model.RELEASE_ID;
			parameters[7].Value = model.RELEASE_NAME;
			parameters[8].Value = model.RECEIVE_ID;
			parameters[9].Value = model.RECEIVE_NAME;
			parameters[10].Value = model.DEPT_ID;
			parameters[11].Value = model.DEPT_NAME;
			parameters[12].Value = model.IS_VISIBLE;
			parameters[13].Value = model.IS_REVOKE;
			parameters[14].Value = model.REVOKE_TIME;
			parameters[15].Value = model.IS_DEL;
			parameters[16].Value = model.DEL_TIME;
			parameters[17].Value = model.PRIORITY;
			parameters[18].Value = model.STATE;
			parameters[19].Value = model.A_PER;
			parameters[20].Value = model.A_TIME;
			parameters[21].Value = model.U_PER;
			parameters[22].Value = model.U_TIME;
			parameters[23].Value = model.EXTENDCODE1;
			parameters[24].Value = model.EXTENDCODE2;
			parameters[25].Value = model.EXTENDCODE3;
			parameters[26].Value = model.EXTENDCODE4;
			parameters[27].Value = model.EXTENDCODE5;

			// A positive affected-row count from ExecuteSql gives true and zero gives false. Any
			// exception from the insert is not caught here and reaches the caller.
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
		public bool Update(ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT model)
		{
			// Overwrites every column except ID on the row with the matching ID. A field left
			// unset on the model is therefore written as whatever the model holds; the value
			// already stored in the row is not kept.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update FIRE_ANNOUNCEMENT set ");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("TYPE=@TYPE,");
			strSql.Append("TITLE=@TITLE,");
			strSql.Append("CONTENT=@CONTENT,");
			strSql.Append("RELEASE_TIME=@RELEASE_TIME,");
			strSql.Append("RELEASE_ID=@RELEASE_ID,");
			strSql.Append("RELEASE_NAME=@RELEASE_NAME,");
			strSql.Append("RECEIVE_ID=@RECEIVE_ID,");
			strSql.Append("RECEIVE_NAME=@RECEIVE_NAME,");
			strSql.Append("DEPT_ID=@DEPT_ID,");
			strSql.Append("DEPT_NAME=@DEPT_NAME,");
			strSql.Append("IS_VISIBLE=@IS_VISIBLE,");
			strSql.Append("IS_REVOKE=@IS_REVOKE,");
			strSql.Append("REVOKE_TIME=@REVOKE_TIME,");
			strSql.Append("IS_DEL=@IS_DEL,");
			strSql.Append("DEL_TIME=@DEL_TIME,");
			strSql.Append("PRIORITY=@PRIORITY,");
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
			// @ID comes last here to mirror the where clause at the end of the statement. The
			// index assignments below are therefore shifted by one compared with Add, and index 27
			// holds ID.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,2),
					new MySqlParameter("@TITLE", MySqlDbType.VarChar,500),
					new MySqlParameter("@CONTENT", MySqlDbType.Text),
					new MySqlParameter("@RELEASE_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@RELEASE_ID", MySqlDbType.VarChar,50),
					new MySqlParameter("@RELEASE_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@RECEIVE_ID", MySqlDbType.VarChar,4000),
					new MySqlParameter("@RECEIVE_NAME", MySqlDbType.VarChar,4000),
					new MySqlParameter("@DEPT_ID", MySqlDbType.VarChar,4000),
					new MySqlParameter("@DEPT_NAME", MySqlDbType.VarChar,4000),
					new MySqlParameter("@IS_VISIBLE", MySqlDbType.VarChar,1),
					new MySqlParameter("@IS_REVOKE", MySqlDbType.VarChar,1),
					new MySqlParameter("@REVOKE_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@IS_DEL", MySqlDbType.VarChar,1),
					new MySqlParameter("@DEL_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@PRIORITY", MySqlDbType.Decimal),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@A_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_PER", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDCODE5", MySqlDbType.VarChar,500),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.ORG_ID;
			parameters[1].Value = model.TYPE;
			parameters[2].Value = model.TITLE;
			parameters[3].Value = model.CONTENT;
			parameters[4].Value = model.RELEASE_TIME;
			parameters[5].Value = model.RELEASE_ID;
			parameters[6].Value = model.RELEASE_NAME;
			parameters[7].Value = model.RECEIVE_ID;
			parameters[8].Value = model.RECEIVE_NAME;
			parameters[9].Value = model.DEPT_ID;
			parameters[10].Value = model.DEPT_NAME;
			parameters[11].Value = model.IS_VISIBLE;
			parameters[12].Value = model.IS_REVOKE;
			parameters[13].Value = model.REVOKE_TIME;
			parameters[14].Value = model.IS_DEL;
			parameters[15].Value = model.DEL_TIME;
			parameters[16].Value = model.PRIORITY;
			parameters[17].Value = model.STATE;
			parameters[18].Value = model.A_PER;
			parameters[19].Value = model.A_TIME;
			parameters[20].Value = model.U_PER;
			parameters[21].Value = model.U_TIME;
			parameters[22].Value = model.EXTENDCODE1;
			parameters[23].Value = model.EXTENDCODE2;
			parameters[24].Value = model.EXTENDCODE3;
			parameters[25].Value = model.EXTENDCODE4;
			parameters[26].Value = model.EXTENDCODE5;
			parameters[27].Value = model.ID;

			// False means the affected count was zero, which includes an ID that matches no row.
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
			
			// True when at least one row with this ID was removed, false when none matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_ANNOUNCEMENT ");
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
			StringBuilder strSql=new StringBuilder();
			// The input is a comma-separated list of ids. For example, "'a1', \"b2\"" splits into
			// two pieces that become @ID0 = a1 and @ID1 = b2. A null list throws at Split. An
			// empty string yields one empty id, so the statement only matches rows whose ID is
			// empty.
			string[] ids = IDlist.Split(',');
			List<MySqlParameter> parameters = new List<MySqlParameter>();
			StringBuilder names = new StringBuilder();
			for (int i = 0; i < ids.Length; i++)
			{
				// Each id gets its own numbered parameter, so only the generated names @ID0, @ID1
				// and so on enter the SQL text, never the id values themselves.
				string name = "@ID" + i.ToString();
				MySqlParameter parameter = new MySqlParameter(name, MySqlDbType.VarChar, 36);
				// Whitespace is trimmed first and quote characters second, so " 'a1' " becomes a1.
				// Whitespace inside the quotes stays: "' a1'" becomes " a1".
				parameter.Value = ids[i].Trim().Trim('\'', '"');
				parameters.Add(parameter);
				// The comma goes before every name except the first, so two ids produce
				// "@ID0,@ID1" with no trailing comma.
				if (i > 0)
				{
					names.Append(",");
				}
				names.Append(name);
			}
			strSql.Append("delete from FIRE_ANNOUNCEMENT ");
			// With those two ids the statement reads "where ID in (@ID0,@ID1)". It returns true if
			// any listed id was deleted, even when others matched nothing.
			strSql.Append(" where ID in (" + names.ToString() + ")  ");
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
		public ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT GetModel(string ID)
		{
			
			// Returns null when no row matches. Otherwise it returns the first row of the first
			// result table, converted by DataRowToModel, so callers must check for null.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ORG_ID,TYPE,TITLE,CONTENT,RELEASE_TIME,RELEASE_ID,RELEASE_NAME,RECEIVE_ID,RECEIVE_NAME,DEPT_ID,DEPT_NAME,IS_VISIBLE,IS_REVOKE,REVOKE_TIME,IS_DEL,DEL_TIME,PRIORITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5 from FIRE_ANNOUNCEMENT ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT model=new ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT();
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
		public ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT DataRowToModel(DataRow row)
		{
			// A null row gives back a new model with no field set, not null.
			ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT model = new ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT();
			if (row != null)
			{
				// These checks compare against C# null, but a DataRow indexer returns DBNull.Value
				// for a database NULL. NULL columns therefore pass the check and become empty
				// strings through ToString. The indexer throws for a column absent from the row's
				// table, so every query feeding this method must select all 28 columns, as
				// GetModel's column list and QueryPage's t.* do.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["TYPE"]!=null)
				{
					model.TYPE=row["TYPE"].ToString();
				}
				if(row["TITLE"]!=null)
				{
					model.TITLE=row["TITLE"].ToString();
				}
				if(row["CONTENT"]!=null)
				{
					model.CONTENT=row["CONTENT"].ToString();
				}
				if(row["RELEASE_TIME"]!=null)
				{
					model.RELEASE_TIME=row["RELEASE_TIME"].ToString();
				}
				if(row["RELEASE_ID"]!=null)
				{
					model.RELEASE_ID=row["RELEASE_ID"].ToString();
				}
				if(row["RELEASE_NAME"]!=null)
				{
					model.RELEASE_NAME=row["RELEASE_NAME"].ToString();
				}
				if(row["RECEIVE_ID"]!=null)
				{
					model.RECEIVE_ID=row["RECEIVE_ID"].ToString();
				}
				if(row["RECEIVE_NAME"]!=null)
				{
					model.RECEIVE_NAME=row["RECEIVE_NAME"].ToString();
				}
				if(row["DEPT_ID"]!=null)
				{
					model.DEPT_ID=row["DEPT_ID"].ToString();
				}
				if(row["DEPT_NAME"]!=null)
				{
					model.DEPT_NAME=row["DEPT_NAME"].ToString();
				}
				if(row["IS_VISIBLE"]!=null)
				{
					model.IS_VISIBLE=row["IS_VISIBLE"].ToString();
				}
				if(row["IS_REVOKE"]!=null)
				{
					model.IS_REVOKE=row["IS_REVOKE"].ToString();
				}
				if(row["REVOKE_TIME"]!=null)
				{
					model.REVOKE_TIME=row["REVOKE_TIME"].ToString();
				}
				if(row["IS_DEL"]!=null)
				{
					model.IS_DEL=row["IS_DEL"].ToString();
				}
				if(row["DEL_TIME"]!=null)
				{
					model.DEL_TIME=row["DEL_TIME"].ToString();
				}
				// PRIORITY is the only column converted to a number. A NULL value gives an empty
				// string, which skips the parse and leaves the model's default in place. Any other
				// value is turned into text and read back with decimal.Parse, so a stored 3
				// becomes 3m, and text that does not parse throws FormatException.
				if(row["PRIORITY"]!=null && row["PRIORITY"].ToString()!="")
				{
					model.PRIORITY=decimal.Parse(row["PRIORITY"].ToString());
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
			// strWhere is appended as raw SQL after where, so it must be a complete MySQL
			// condition with its own quoting. A blank or whitespace-only string returns every row,
			// and a null string throws at Trim. The DataSet is returned as is, without conversion
			// to models.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ORG_ID,TYPE,TITLE,CONTENT,RELEASE_TIME,RELEASE_ID,RELEASE_NAME,RECEIVE_ID,RECEIVE_NAME,DEPT_ID,DEPT_NAME,IS_VISIBLE,IS_REVOKE,REVOKE_TIME,IS_DEL,DEL_TIME,PRIORITY,STATE,A_PER,A_TIME,U_PER,U_TIME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,EXTENDCODE5 ");
			strSql.Append(" FROM FIRE_ANNOUNCEMENT ");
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
			// Uses the same strWhere rules as GetList. A null result from GetSingle counts as 0.
			// Otherwise Convert.ToInt32 converts whatever numeric type the count comes back as,
			// and throws OverflowException for a count beyond the int range.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM FIRE_ANNOUNCEMENT ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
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
		/// 根据分页参数查询列表数据
		/// </summary>
		/// <param name="PageIndex"></param>
		/// <param name="PageSize"></param>
		/// <param name="strwhere"></param>
		/// <param name="order"></param>
		/// <returns></returns>
		public List<ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT> QueryList(int PageIndex,int PageSize,string strwhere,string order)
		{
			// Runs the paged query and converts each returned row with DataRowToModel. An empty
			// page gives an empty list, not null.
			return DataTableToList(QueryPage(PageIndex,PageSize,strwhere,order));
		}

		/// <summary>
		/// 根据分页参数返回DataTable实体列表
		/// </summary>
		/// <param name="PageIndex"></param>
		/// <param name="PageSize"></param>
		/// <param name="strwhere"></param>
		/// <param name="order"></param>
		/// <returns></returns>
		public DataTable QueryPage(int PageIndex,int PageSize,string strwhere,string order)
		{
			// PageIndex counts from 1. For example, PageIndex 3 with PageSize 20 gives an offset
			// of (3 - 1) * 20 = 40, which is rows 41 to 60, while PageIndex 1 gives offset 0.
			int StartPageIndex = (PageIndex - 1) * PageSize;
			
			StringBuilder sqlText = new StringBuilder();

			sqlText.Append("SELECT t.* ");
			sqlText.Append("FROM FIRE_ANNOUNCEMENT t ");

			// Unlike GetList, this method accepts null as well as empty for strwhere and order and
			// simply leaves the clause out. A non-empty strwhere is still raw SQL, as in GetList.
			if (strwhere!=null && strwhere!="")
			{
				sqlText.Append(" where "+strwhere);
			}

			// order is raw SQL, such as a column name followed by ASC or DESC. Without it, rows
			// arrive in whatever order MySQL returns, so pages fetched one after another are only
			// consistent when an order is given.
			if(order!=null && order!="")
			{
				sqlText.Append(" ORDER BY "+order);
			}

			// MySQL's two-argument limit takes the offset first and the row count second, so the
			// example above produces "limit 40, 20".
			sqlText.Append(" limit "+StartPageIndex.ToString()+", "+PageSize.ToString()+"");

			return MySqlHelper.QueryTable(sqlText.ToString());
		}

		#region  BasicMethod

		/// <summary>
		/// 列表转换
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		private List<ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT> DataTableToList(DataTable dt)
		{
			// The list is never null. An empty table gives an empty list, and each row is
			// converted independently with DataRowToModel in table order.
			List<ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT> modelList = new List<ZalbeNo.Model.FIRE.FIRE_ANNOUNCEMENT>();
			if (dt.Rows.Count > 0)
			{
				for (int n = 0; n < dt.Rows.Count; n++)
				{
					modelList.Add( DataRowToModel(dt.Rows[n]) );
				}
			}
			return modelList;
		}
		#endregion  BasicMethod
   		     
	}
}
