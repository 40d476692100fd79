/*
 * Maps the T_TRAININGLIVE table to and from its model, for insert, update, single and batch
 * delete, existence checks, counting and listing. Each write builds parameterized SQL, runs it
 * through the shared MySqlHelper.ExecuteSql and reports success when at least one row was
 * affected. Reads go through Query or QueryPage. Single-row reads pass the first returned row to
 * DataRowToModel, which turns column values into strings and parses the two time columns.
 */
using System;
using System.Data;
using System.Text;
using ZalbeNo.Common;
using MySql.Data.MySqlClient;
using ZalbeNo.Model;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.TRAIN
{
	/// <summary>
	/// 数据访问类:T_TRAININGLIVE
	/// </summary>
	public class T_TRAININGLIVE:ZalbeNo.IDAL.TRAIN.IT_TRAININGLIVE
	{
		/// <summary>
		/// Inserts all thirteen columns, ID included, so the caller must supply the key. Returns
		/// true only when the helper reports one or more affected rows.
		/// </summary>
		public bool Add(ZalbeNo.Model.T_TRAININGLIVE model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into T_TRAININGLIVE(");
			strSql.Append(" ID,LTITLE,LABSTRACT,LCONTENT,LIMG,LTYPE,LTIME,LFROM,LAUTHOR,LENCLOSURE,ORG_ID,A_PER,A_TIME )");
			strSql.Append(" values (");
			strSql.Append("@ID,@LTITLE,@LABSTRACT,@LCONTENT,@LIMG,@LTYPE,@LTIME,@LFROM,@LAUTHOR,@LENCLOSURE,@ORG_ID,@A_PER,@A_TIME)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@LTITLE", model.LTITLE),
					new MySqlParameter("@LABSTRACT", model.LABSTRACT),
					new MySqlParameter("@LCONTENT", model.LCONTENT),
					new MySqlParameter("@LIMG", model.LIMG),
					new MySqlParameter("@LTYPE", model.LTYPE),
					new MySqlParameter("@LTIME", model.LTIME),
					new MySqlParameter("@LFROM", model.LFROM),
					new MySqlParameter("@LAUTHOR", model.LAUTHOR),
					new MySqlParameter("@LENCLOSURE", model.LENCLOSURE),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@A_PER", model.A_PER),
					new MySqlParameter("@A_TIME", model.A_TIME)};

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
		public ZalbeNo.Model.T_TRAININGLIVE DataRowToModel(DataRow row)
		{
			// A null row yields a model with every member left at its default rather than null, so
			// callers always get an object back.
			ZalbeNo.Model.T_TRAININGLIVE model=new ZalbeNo.Model.T_TRAININGLIVE();
			if (row != null)
			{
				model.ID=row["ID"].ToString();
				model.LTITLE=row["LTITLE"].ToString();
				model.LABSTRACT=row["LABSTRACT"].ToString();
				model.LCONTENT=row["LCONTENT"].ToString();
				model.LIMG=row["LIMG"].ToString();
				model.LTYPE=row["LTYPE"].ToString();
				
				// TryParse leaves ltime at DateTime.MinValue when parsing fails. A NULL column
				// (DBNull.ToString() gives an empty string) or unparseable text therefore sets
				// LTIME to MinValue instead of throwing.
				DateTime ltime;
				 DateTime.TryParse(row["LTIME"].ToString(), out ltime);
				model.LTIME = ltime;
                model.LFROM = row["LFROM"].ToString();
                model.LAUTHOR = row["LAUTHOR"].ToString();
                model.LENCLOSURE = row["LENCLOSURE"].ToString();
                model.ORG_ID = row["ORG_ID"].ToString();
                model.A_PER = row["A_PER"].ToString();

                // Same fallback as LTIME: an empty or unparseable A_TIME becomes
                // DateTime.MinValue.
                DateTime A_TIME;
                 DateTime.TryParse(row["A_TIME"].ToString(), out A_TIME);
                model.A_TIME = A_TIME;
			}
			return model;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string ID)
		{
			StringBuilder strSql=new StringBuilder();
			// Deletes by key and returns false when no row matched, so deleting the same ID a
			// second time reports false.
			strSql.Append("delete from T_TRAININGLIVE where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)};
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
            StringBuilder strSql = new StringBuilder();
            // Each comma-separated entry becomes its own parameter @ID0, @ID1, ... after spaces
            // and surrounding single or double quotes are trimmed. For input "a, 'b'" the
            // statement ends with ID in (@ID0,@ID1), bound to a and b. An empty list still yields
            // one parameter with an empty value, and a null list throws on Split.
            string[] ids = IDlist.Split(',');
            MySqlParameter[] parameters = new MySqlParameter[ids.Length];
            StringBuilder names = new StringBuilder();
            for (int i = 0; i < ids.Length; i++)
            {
                string name = "@ID" + i;
                parameters[i] = new MySqlParameter(name, ids[i].Trim().Trim('\'', '"'));
                if (i > 0)
                {
                    names.Append(",");
                }
                names.Append(name);
            }
            strSql.Append("delete from T_TRAININGLIVE where ID in (" + names + ") ");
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
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			StringBuilder strSql=new StringBuilder();
			// MySqlHelper.Exists turns the count into the returned bool.
			strSql.Append("select count(1) from T_TRAININGLIVE where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)};
			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{


			// Asks the shared paging helper for page 1 with a page size of 9999 and a blank order
			// clause. strWhere is passed through unchanged.
			return MySqlHelper.QueryPage(1, 9999, " T_TRAININGLIVE ", strWhere, " ");
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataTable GetListByPage(int PageIndex, int PageSize, string strWhere, string orderby)
		{
           

            // Paging, filtering and ordering are all left to MySqlHelper.QueryPage.
            return MySqlHelper.QueryPage(PageIndex, PageSize, " T_TRAININGLIVE ", strWhere, orderby);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public  ZalbeNo.Model.T_TRAININGLIVE GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from T_TRAININGLIVE where ID=@ID ");
			strSql.Append("  ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)};

			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// Only the first row is mapped, and no match returns null, unlike DataRowToModel,
			// which never returns null.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}

       public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) FROM T_TRAININGLIVE ");
            // strWhere is appended verbatim after WHERE, so it must be valid SQL text. An empty or
            // whitespace value counts every row, and null throws on Trim.
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            object obj = MySqlHelper.GetSingle(strSql.ToString());
            // A null scalar is reported as a count of 0.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        public bool Update(ZalbeNo.Model.T_TRAININGLIVE model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update T_TRAININGLIVE set ");
            strSql.Append("LTITLE=@LTITLE,");
            strSql.Append("LABSTRACT=@LABSTRACT,");
            strSql.Append("LCONTENT=@LCONTENT,");
            strSql.Append("LIMG=@LIMG,");
            strSql.Append("LTYPE=@LTYPE,");
            strSql.Append("LTIME=@LTIME,");
            strSql.Append("LFROM=@LFROM,");
            strSql.Append("LAUTHOR=@LAUTHOR,");
            strSql.Append("LENCLOSURE=@LENCLOSURE,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("A_PER=@A_PER,");
            strSql.Append("A_TIME=@A_TIME ");
            strSql.Append(" where ID=@ID ");
            // Parameters are matched by name, so @ID can sit first in the array while appearing
            // last in the SQL text. Every column except ID is rewritten from the model, including
            // fields the caller did not change.
            MySqlParameter[] parameters = {
				
				new MySqlParameter("@ID", model.ID),
				new MySqlParameter("@LTITLE", model.LTITLE),
					new MySqlParameter("@LABSTRACT", model.LABSTRACT),
					new MySqlParameter("@LCONTENT", model.LCONTENT),
					new MySqlParameter("@LIMG", model.LIMG),
					new MySqlParameter("@LTYPE", model.LTYPE),
					new MySqlParameter("@LTIME", model.LTIME),
					new MySqlParameter("@LFROM", model.LFROM),
					new MySqlParameter("@LAUTHOR", model.LAUTHOR),
					new MySqlParameter("@LENCLOSURE", model.LENCLOSURE),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@A_PER", model.A_PER),
					new MySqlParameter("@A_TIME", model.A_TIME)};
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
	}
}
