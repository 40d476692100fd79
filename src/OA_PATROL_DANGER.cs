/*
 * Stores and reads patrol hazard records in the MySQL table OA_PATROL_DANGER, one row per record
 * keyed by a string ID. The write methods (Add, Update, UpdateState, Delete, DeleteList) build
 * parameterised SQL and report success as "at least one row affected". The read methods either
 * return a DataSet or DataTable as is, or turn rows into model objects through DataRowToModel.
 * Paged reads go QueryList to QueryPage to DataTableToList to DataRowToModel, and that path also
 * fills ORG_NAME from the organisation table. No state is kept between calls: every method builds
 * its own statement and hands it to ZalbeNo.Common.MySqlHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
using ZalbeNo.Model;
namespace ZalbeNo.OracleDAL
{
	/// <summary>
	/// 数据访问类:OA_PATROL_DANGER
	/// </summary>
	public class OA_PATROL_DANGER:IOA_PATROL_DANGER
	{
		public OA_PATROL_DANGER()
		{}
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
		{
			// Counts rows whose ID matches, with the ID bound as a 36-character VarChar parameter;
			// the bool comes straight from MySqlHelper.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OA_PATROL_DANGER");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return ZalbeNo.Common.MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA_PATROL_DANGER model)
		{
			// Inserts all 22 listed columns in one statement; U_TIME is not among them, so it is
			// left to the table's default until UpdateState writes it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OA_PATROL_DANGER(");
			strSql.Append("ID,ORG_ID,TYPE,TASK_ID,A_EMP_ID,A_EMP_NAME,SPOT_ID,POINT,ADDR,A_TIME,A_PHOTO,A_DES,STATE,U_EMP_ID,U_EMP_NAME,U_DES,U_PHOTO,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,TASK_NAME)");
			strSql.Append(" values (");
			strSql.Append("@ID,@ORG_ID,@TYPE,@TASK_ID,@A_EMP_ID,@A_EMP_NAME,@SPOT_ID,@POINT,@ADDR,@A_TIME,@A_PHOTO,@A_DES,@STATE,@U_EMP_ID,@U_EMP_NAME,@U_DES,@U_PHOTO,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@TASK_NAME)");
			// Parameter names bind to the placeholders in the SQL, but the value lines below fill
			// them by array position, so adding or moving a column means changing both lists
			// together.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,2),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@A_EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@A_EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@POINT", MySqlDbType.VarChar,60),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,200),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_PHOTO", MySqlDbType.VarChar),
					new MySqlParameter("@A_DES", MySqlDbType.VarChar,2000),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@U_EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@U_EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_DES", MySqlDbType.VarChar,2000),
					new MySqlParameter("@U_PHOTO", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@TASK_NAME", MySqlDbType.VarChar,50)};
			// Here ID sits at index 0, while in Update it is the last entry (index 21); copying
			// value lines between the two methods without adjusting the indexes would put values
			// in the wrong fields.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.ORG_ID;
			parameters[2].Value = model.TYPE;
			parameters[3].Value = model.TASK_ID;
			parameters[4].Value = model.A_EMP_ID;
			parameters[5].Value = model.A_EMP_NAME;
			parameters[6].Value = model.SPOT_ID;
			parameters[7].Value = model.POINT;
			parameters[8].Value = model.ADDR;
			parameters[9].Value = model.A_TIME;
			parameters[10].Value = model.A_PHOTO;
			parameters[11].Value = model.A_DES;
			parameters[12].Value = model.STATE;
			parameters[13].Value = model.U_EMP_ID;
			parameters[14].Value = model.U_EMP_NAME;
			parameters[15].Value = model.U_DES;
			parameters[16].Value = model.U_PHOTO;
			parameters[17].Value = model.EXTENDCODE1;
			parameters[18].Value = model.EXTENDCODE2;
			parameters[19].Value = model.EXTENDCODE3;
			parameters[20].Value = model.EXTENDCODE4;
			parameters[21].Value = model.TASK_NAME;

			// The returned int is read as the affected row count, so zero rows gives false rather
			// than an exception.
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
		public bool Update(ZalbeNo.Model.OA_PATROL_DANGER model)
		{
			// Overwrites every column except ID and U_TIME with the model's values, including
			// fields the caller left unset; use UpdateState to change only the handling fields.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update OA_PATROL_DANGER set ");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("TYPE=@TYPE,");
			strSql.Append("TASK_ID=@TASK_ID,");
			strSql.Append("A_EMP_ID=@A_EMP_ID,");
			strSql.Append("A_EMP_NAME=@A_EMP_NAME,");
			strSql.Append("SPOT_ID=@SPOT_ID,");
			strSql.Append("POINT=@POINT,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("A_TIME=@A_TIME,");
			strSql.Append("A_PHOTO=@A_PHOTO,");
			strSql.Append("A_DES=@A_DES,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("U_EMP_ID=@U_EMP_ID,");
			strSql.Append("U_EMP_NAME=@U_EMP_NAME,");
			strSql.Append("U_DES=@U_DES,");
			strSql.Append("U_PHOTO=@U_PHOTO,");
			strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
			strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
			strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
			strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
			strSql.Append("TASK_NAME=@TASK_NAME");
			strSql.Append(" where ID=@ID ");
			// The array order follows the SET clause, with @ID appended last for the WHERE clause.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,2),
					new MySqlParameter("@TASK_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@A_EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@A_EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SPOT_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@POINT", MySqlDbType.VarChar,60),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,200),
					new MySqlParameter("@A_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@A_PHOTO", MySqlDbType.VarChar),
					new MySqlParameter("@A_DES", MySqlDbType.VarChar,2000),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@U_EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@U_EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_DES", MySqlDbType.VarChar,2000),
					new MySqlParameter("@U_PHOTO", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@TASK_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.ORG_ID;
			parameters[1].Value = model.TYPE;
			parameters[2].Value = model.TASK_ID;
			parameters[3].Value = model.A_EMP_ID;
			parameters[4].Value = model.A_EMP_NAME;
			parameters[5].Value = model.SPOT_ID;
			parameters[6].Value = model.POINT;
			parameters[7].Value = model.ADDR;
			parameters[8].Value = model.A_TIME;
			parameters[9].Value = model.A_PHOTO;
			parameters[10].Value = model.A_DES;
			parameters[11].Value = model.STATE;
			parameters[12].Value = model.U_EMP_ID;
			parameters[13].Value = model.U_EMP_NAME;
			parameters[14].Value = model.U_DES;
			parameters[15].Value = model.U_PHOTO;
			parameters[16].Value = model.EXTENDCODE1;
			parameters[17].Value = model.EXTENDCODE2;
			parameters[18].Value = model.EXTENDCODE3;
			parameters[19].Value = model.EXTENDCODE4;
			parameters[20].Value = model.TASK_NAME;
			parameters[21].Value = model.ID;

			// If no row has model.ID, nothing is changed and the method returns false.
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
			
			// Removes the single row with this ID; a missing ID gives zero affected rows and so
			// false.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_PATROL_DANGER ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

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
			// Deletes several rows in one statement by giving each comma-separated ID its own
			// numbered parameter instead of pasting the IDs into the SQL.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from OA_PATROL_DANGER ");
			// A null IDlist throws here. Each piece of the split becomes one IN entry, so one ID
			// yields one parameter.
			string[] ids = IDlist.Split(',');
			MySqlParameter[] parameters = new MySqlParameter[ids.Length];
			StringBuilder inList = new StringBuilder();
			for (int i = 0; i < ids.Length; i++)
			{
				if (i > 0)
				{
					inList.Append(",");
				}
				inList.Append("@ID" + i);
				parameters[i] = new MySqlParameter("@ID" + i, MySqlDbType.VarChar, 36);
				// Spaces and then surrounding quote characters are stripped, so the input a, 'b'
				// gives @ID0 = a and @ID1 = b.
				parameters[i].Value = ids[i].Trim().Trim('\'', '"');
			}
			// The finished clause for two IDs reads where ID in (@ID0,@ID1); only the placeholders
			// are concatenated, and the values travel as parameters.
			strSql.Append(" where ID in (" + inList.ToString() + ")  ");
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
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.OA_PATROL_DANGER GetModel(string ID)
		{
			
			// Selects the 22 inserted columns plus U_TIME for the given ID and maps the first row,
			// or returns null when nothing matches.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ORG_ID,TYPE,TASK_ID,A_EMP_ID,A_EMP_NAME,SPOT_ID,POINT,ADDR,A_TIME,A_PHOTO,A_DES,STATE,U_EMP_ID,U_EMP_NAME,U_DES,U_PHOTO,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,TASK_NAME,U_TIME from OA_PATROL_DANGER ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.OA_PATROL_DANGER model=new ZalbeNo.Model.OA_PATROL_DANGER();
			DataSet ds=ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(),parameters);
			// ID is expected to be unique, so only row 0 is used, and an empty result becomes null
			// instead of an empty model.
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
		public ZalbeNo.Model.OA_PATROL_DANGER getModelByTaskId(string taskId,string spotId,string traId)
		{
			
			// Looks a record up by task, spot and the value stored in EXTENDCODE3; all three must
			// match exactly.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ORG_ID,TYPE,TASK_ID,A_EMP_ID,A_EMP_NAME,SPOT_ID,POINT,ADDR,A_TIME,A_PHOTO,A_DES,STATE,U_EMP_ID,U_EMP_NAME,U_DES,U_PHOTO,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,TASK_NAME,U_TIME from OA_PATROL_DANGER ");
			strSql.Append(" where TASK_ID=@taskId and SPOT_ID=@spotId and EXTENDCODE3=@traId ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@taskId", MySqlDbType.VarChar,36),
                    new MySqlParameter("@spotId", MySqlDbType.VarChar,36),
                    new MySqlParameter("@traId", MySqlDbType.VarChar,36)
                };
			parameters[0].Value = taskId;
            parameters[1].Value = spotId;
            parameters[2].Value = traId;


            ZalbeNo.Model.OA_PATROL_DANGER model = new ZalbeNo.Model.OA_PATROL_DANGER();
			DataSet ds=ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(),parameters);
			// With no ORDER BY, if several rows match, the one returned is whichever the database
			// lists first.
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
		public ZalbeNo.Model.OA_PATROL_DANGER DataRowToModel(DataRow row)
		{
			// A null row gives back a new, unfilled model rather than null.
			ZalbeNo.Model.OA_PATROL_DANGER model=new ZalbeNo.Model.OA_PATROL_DANGER();
			if (row != null)
			{
				// A database NULL arrives as DBNull.Value, which passes this null check and
				// becomes an empty string through ToString. A column missing from the row's table
				// throws at this indexer, so every result passed in must contain the unguarded
				// columns.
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
				if(row["TASK_ID"]!=null)
				{
					model.TASK_ID=row["TASK_ID"].ToString();
				}
				if(row["A_EMP_ID"]!=null)
				{
					model.A_EMP_ID=row["A_EMP_ID"].ToString();
				}
				if(row["A_EMP_NAME"]!=null)
				{
					model.A_EMP_NAME=row["A_EMP_NAME"].ToString();
				}
				if(row["SPOT_ID"]!=null)
				{
					model.SPOT_ID=row["SPOT_ID"].ToString();
				}
				if(row["POINT"]!=null)
				{
					model.POINT=row["POINT"].ToString();
				}
				if(row["ADDR"]!=null)
				{
					model.ADDR=row["ADDR"].ToString();
				}
				if(row["A_TIME"]!=null)
				{
					model.A_TIME=row["A_TIME"].ToString();
				}
				if(row["A_PHOTO"]!=null)
				{
					model.A_PHOTO=row["A_PHOTO"].ToString();
				}
				if(row["A_DES"]!=null)
				{
					model.A_DES=row["A_DES"].ToString();
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
				}
				if(row["U_EMP_ID"]!=null)
				{
					model.U_EMP_ID=row["U_EMP_ID"].ToString();
				}
				if(row["U_EMP_NAME"]!=null)
				{
					model.U_EMP_NAME=row["U_EMP_NAME"].ToString();
				}
				if(row["U_DES"]!=null)
				{
					model.U_DES=row["U_DES"].ToString();
				}
				if(row["U_PHOTO"]!=null)
				{
					model.U_PHOTO=row["U_PHOTO"].ToString();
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
                // The last three fields are read only if the column exists, because callers pass
                // rows with different column sets: GetModel and GetList include TASK_NAME and
                // U_TIME, and QueryPage adds ORG_NAME.
                if (row.Table.Columns.Contains("TASK_NAME"))
                {
                    if(row["TASK_NAME"]!=null)
				    {
					    model.TASK_NAME=row["TASK_NAME"].ToString();
				    }
                }
                if (row.Table.Columns.Contains("U_TIME"))
                {
                    if (row["U_TIME"] != null)
                    {
                        model.U_TIME = row["U_TIME"].ToString();
                    }
                }
                // ORG_NAME is not a column of OA_PATROL_DANGER. It comes only from the org_name
                // subquery in QueryPage, so models from GetModel leave it unset.
                if (row.Table.Columns.Contains("ORG_NAME"))
                {
                    if (row["ORG_NAME"] != null)
                    {
                        model.ORG_NAME = row["ORG_NAME"].ToString();
                    }
                }
            }
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is appended as raw SQL text after "where". An empty or whitespace-only
			// string returns the whole table, and a null string throws at Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ORG_ID,TYPE,TASK_ID,A_EMP_ID,A_EMP_NAME,SPOT_ID,POINT,ADDR,A_TIME,A_PHOTO,A_DES,STATE,U_EMP_ID,U_EMP_NAME,U_DES,U_PHOTO,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,TASK_NAME,U_TIME ");
			strSql.Append(" FROM OA_PATROL_DANGER ");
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
			strSql.Append("select count(1) FROM OA_PATROL_DANGER ");
			// The condition text is used the same way as in GetList, so the count matches the rows
			// GetList would return for the same strWhere.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null result is reported as 0; otherwise the scalar is converted to int.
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
		/// 获得数据列表
		/// </summary>
		private List<ZalbeNo.Model.OA_PATROL_DANGER> DataTableToList(DataTable dt)
		{
			// Maps each row in table order; an empty table gives an empty list, never null.
			List<ZalbeNo.Model.OA_PATROL_DANGER> modelList = new List<ZalbeNo.Model.OA_PATROL_DANGER>();
			if (dt.Rows.Count > 0)
			{
				foreach (DataRow dr in dt.Rows)
				{
                    modelList.Add(this.DataRowToModel(dr));
				}
			}
			return modelList;
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public System.Collections.Generic.List<ZalbeNo.Model.OA_PATROL_DANGER> QueryList(int PageIndex,int PageSize,string strwhere,string order)
		{
			// Same arguments as QueryPage, with the page turned into models so callers get
			// ORG_NAME filled in.
			return DataTableToList(QueryPage(PageIndex,PageSize,strwhere,order));  
		}
            /// <summary>
            /// 分页获取数据列表
            /// </summary>
            public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
            {
                // PageIndex counts from 1: with PageIndex 3 and PageSize 20, minRow is (3 - 1) *
                // 20 = 40, and the query returns rows 41 to 60.
                int minRow = (PageIndex - 1) * PageSize;//起始行
                StringBuilder strSql = new StringBuilder();
                // The correlated subquery looks up the organisation name for each row's org_id in
                // fire_org and returns it under the alias org_name. Where no organisation matches,
                // the value is NULL.
                strSql.Append("SELECT t.*,(select o.org_name from fire_org o where o.org_id = t.org_id) as org_name ");
                strSql.Append("FROM OA_PATROL_DANGER t ");
                // Unlike GetList, a null strwhere or order is accepted here and simply leaves the
                // clause out; both are appended as raw SQL text.
                if (strwhere != null && strwhere != "")//Where条件
                {
                    strSql.Append(" where " + strwhere);
                }
                if (order != null && order != "")//排序条件
                {
                    strSql.Append(" ORDER BY " + order);
                }
                // MySQL's LIMIT offset, count form, for example " limit 40, 20". Without an order
                // argument, which rows land on which page depends on the database's row order.
                strSql.Append(" limit " + minRow.ToString() + ", " + PageSize.ToString());
                return ZalbeNo.Common.MySqlHelper.QueryTable(strSql.ToString());
            }
            /// <summary>
            /// 更新一条数据(状态)
            /// </summary>
            public bool UpdateState(ZalbeNo.Model.OA_PATROL_DANGER model)
            {
                // Writes only STATE, the U_ handler fields and U_TIME for the given ID, leaving
                // the reporting data intact. It is the only statement here that sets U_TIME.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update OA_PATROL_DANGER set ");
                strSql.Append("STATE=@STATE,");
                strSql.Append("U_EMP_ID=@U_EMP_ID,");
                strSql.Append("U_EMP_NAME=@U_EMP_NAME,");
                strSql.Append("U_DES=@U_DES,");
                strSql.Append("U_PHOTO=@U_PHOTO,");
                strSql.Append("U_TIME=@U_TIME");
                strSql.Append(" where ID=@ID ");
                // @ID is last again, matching the WHERE clause; index 6 below must stay the ID.
                MySqlParameter[] parameters = {
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@U_EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@U_EMP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@U_DES", MySqlDbType.VarChar,2000),
					new MySqlParameter("@U_PHOTO", MySqlDbType.VarChar),
					new MySqlParameter("@U_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
                parameters[0].Value = model.STATE;
                parameters[1].Value = model.U_EMP_ID;
                parameters[2].Value = model.U_EMP_NAME;
                parameters[3].Value = model.U_DES;
                parameters[4].Value = model.U_PHOTO;
                parameters[5].Value = model.U_TIME;
                parameters[6].Value = model.ID;

                // As with the other writes, an unknown ID affects no rows and returns false.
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
			#endregion  BasicMethod
	}
}
