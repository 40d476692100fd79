/*
 * Reads and writes OA_SIMPLERECIPE_RECORD rows in MySQL and maps them to the
 * OA_SIMPLERECIPE_RECORD model. The basic methods run their SQL at once through the project's
 * MySqlHelper. They bind single-row values as named parameters and append the caller's WHERE and
 * ORDER BY text exactly as given in list, count and paging queries. The last region builds an
 * insert and an update without running them, returning the SQL text and parameters in a CommonSql
 * object for the caller to execute. Creation audit columns are written only on insert, and update
 * audit columns only on update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.Common;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Model.OA;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.OA
{
	/// <summary>
	/// 数据访问类:OA_SIMPLERECIPE_RECORD
	/// </summary>
	public class OA_SIMPLERECIPE_RECORD:IOA_SIMPLERECIPE_RECORD
	{
		/// <summary>
		/// The class keeps no fields; each method builds its own SQL and runs it through the static
		/// helper.
		/// </summary>
		public OA_SIMPLERECIPE_RECORD()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// The count of rows with the given id goes to MySqlHelper.Exists, which turns it into
			// the bool result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from OA_SIMPLERECIPE_RECORD");
			strSql.Append(" where Id=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@Id", ID)			};

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into OA_SIMPLERECIPE_RECORD(");
			strSql.Append("ID,NAME,ATTACHMENTURL,CREATEBY,CREATOR,CREATEDATETIME,ORGID,STATE,REMARKS,YEAR,WEEK)");
			strSql.Append(" values (");
			strSql.Append("@ID,@NAME,@ATTACHMENTURL,@CREATEBY,@CREATOR,@CREATEDATETIME,@ORGID,@STATE,@REMARKS,@YEAR,@WEEK)");
			// Fills the CREATEBY, CREATOR and CREATEDATETIME columns from the model. The UPDATE
			// columns are not listed, so they take whatever the table gives omitted columns.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.Id),
					new MySqlParameter("@NAME", model.Name),
					new MySqlParameter("@ATTACHMENTURL", model.AttachmentURL),
					new MySqlParameter("@CREATEBY", model.CreateBy),
					new MySqlParameter("@CREATOR", model.Creator),
					new MySqlParameter("@CREATEDATETIME", model.CreateDateTime),
					new MySqlParameter("@ORGID", model.OrgId),
					new MySqlParameter("@STATE", model.State),
					new MySqlParameter("@REMARKS", model.Remarks),
					new MySqlParameter("@YEAR", model.YEAR),
					new MySqlParameter("@WEEK", model.WEEK)};

			// The result is true only when at least one row is affected.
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
		public bool Update(ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD model)
		{
			StringBuilder strSql=new StringBuilder();
			// Writes the UPDATEBY, UPDATER and UPDATEDATETIME columns and leaves the creation
			// columns as stored; ID serves only as the key. ATTACHMENTURL is always written here,
			// even when empty, unlike getUpdateRecordSql.
			strSql.Append("update OA_SIMPLERECIPE_RECORD set ");
			strSql.Append("NAME=@NAME,");
			strSql.Append("ATTACHMENTURL=@ATTACHMENTURL,");
			strSql.Append("UPDATEBY=@UPDATEBY,");
			strSql.Append("UPDATER=@UPDATER,");
			strSql.Append("UPDATEDATETIME=@UPDATEDATETIME,");
			strSql.Append("ORGID=@ORGID,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("REMARKS=@REMARKS,");
			strSql.Append("YEAR=@YEAR,");
			strSql.Append("WEEK=@WEEK");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@NAME", model.Name),
					new MySqlParameter("@ATTACHMENTURL", model.AttachmentURL),
					new MySqlParameter("@UPDATEBY", model.UpdateBy),
					new MySqlParameter("@UPDATER", model.Updater),
					new MySqlParameter("@UPDATEDATETIME", model.UpdateDateTime),
					new MySqlParameter("@ORGID", model.OrgId),
					new MySqlParameter("@STATE", model.State),
					new MySqlParameter("@REMARKS", model.Remarks),
					new MySqlParameter("@YEAR", model.YEAR),
					new MySqlParameter("@WEEK", model.WEEK),
					new MySqlParameter("@ID", model.Id)};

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
			strSql.Append("delete from OA_SIMPLERECIPE_RECORD ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

			// Removes the row with this ID; the result is false when no row matched.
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
			strSql.Append("delete from OA_SIMPLERECIPE_RECORD ");
			MySqlParameter[] parameters;
			// BuildInClause turns IDlist into the placeholders inside IN (...) and hands back the
			// matching parameters through the out argument.
			strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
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
		public ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,NAME,ATTACHMENTURL,CREATEBY,CREATOR,CREATEDATETIME,UPDATEBY,UPDATER,UPDATEDATETIME,ORGID,STATE,REMARKS,YEAR,WEEK from OA_SIMPLERECIPE_RECORD ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

			ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD model=new ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// Returns null when no row has this ID; otherwise only the first row is mapped.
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
		public ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD DataRowToModel(DataRow row)
		{
			// Expects all fourteen columns that GetModel selects, because the DataRow indexer
			// throws for a missing column. DBNull values pass the null checks and become empty
			// strings. A null row yields an empty model.
			ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD model=new ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD();
			if (row != null)
			{
                if (row["ID"] != null)
                {
                    model.Id = row["ID"].ToString();
                }
                if (row["NAME"] != null)
                {
                    model.Name = row["NAME"].ToString();
                }
                // DataTable column lookup ignores case when the name is unambiguous, so
                // AttachmentURL here finds the ATTACHMENTURL column.
                if (row["AttachmentURL"] != null)
                {
                    model.AttachmentURL = row["ATTACHMENTURL"].ToString();
                }
                if (row["CREATEBY"] != null)
                {
                    model.CreateBy = row["CREATEBY"].ToString();
                }
                if (row["CREATOR"] != null)
                {
                    model.Creator = row["CREATOR"].ToString();
                }
                if (row["CREATEDATETIME"] != null)
                {
                    model.CreateDateTime = row["CREATEDATETIME"].ToString();
                }
                if (row["UPDATEBY"] != null)
                {
                    model.UpdateBy = row["UPDATEBY"].ToString();
                }
                if (row["UPDATER"] != null)
                {
                    model.Updater = row["UPDATER"].ToString();
                }
                if (row["UPDATEDATETIME"] != null)
                {
                    model.UpdateDateTime = row["UPDATEDATETIME"].ToString();
                }
                if (row["ORGID"] != null)
                {
                    model.OrgId = row["ORGID"].ToString();
                }
                if (row["STATE"] != null)
                {
                    model.State = row["STATE"].ToString();
                }
                if (row["REMARKS"] != null)
                {
                    model.Remarks = row["REMARKS"].ToString();
                }
                if (row["YEAR"] != null)
                {
                    model.YEAR = row["YEAR"].ToString();
                }
                if (row["WEEK"] != null)
                {
                    model.WEEK = row["WEEK"].ToString();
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
			// Selects only seven columns and leaves out the creator, updater and STATE columns. A
			// blank strWhere returns every row, and a null one throws at Trim.
			strSql.Append("select ID,NAME,ATTACHMENTURL,ORGID,REMARKS,YEAR,WEEK ");
			strSql.Append(" FROM OA_SIMPLERECIPE_RECORD ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM OA_SIMPLERECIPE_RECORD ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null from GetSingle is reported as 0; any other value is converted to int.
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* ");
            strSql.Append("FROM OA_SIMPLERECIPE_RECORD t ");
            // Unlike the other list methods, this one accepts null for strWhere and orderby; a
            // null or empty value skips that clause.
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (orderby != null && orderby != "")
            {
                strSql.Append(" ORDER BY " + orderby);
            }

            // startIndex is used unchanged, and the row count is endIndex - startIndex. Start 0
            // and end 20 give limit 0, 20, which is the first twenty rows.
            strSql.Append(" limit " + startIndex.ToString() + ", " + (endIndex - startIndex).ToString());

			return MySqlHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod

        #region 只返回 SqlModel
        /// <summary>
        /// Builds the same insert text and parameters as Add but executes nothing. The returned
        /// CommonSql carries sql and param so the caller can run it.
        /// </summary>
        public ZalbeNo.Model.OA.CommonSql getInsertRecordSql(ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into OA_SIMPLERECIPE_RECORD(");
            strSql.Append("ID,NAME,ATTACHMENTURL,CREATEBY,CREATOR,CREATEDATETIME,ORGID,STATE,REMARKS,YEAR,WEEK)");
            strSql.Append(" values (");
            strSql.Append("@ID,@NAME,@ATTACHMENTURL,@CREATEBY,@CREATOR,@CREATEDATETIME,@ORGID,@STATE,@REMARKS,@YEAR,@WEEK)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.Id),
					new MySqlParameter("@NAME", model.Name),
					new MySqlParameter("@ATTACHMENTURL", model.AttachmentURL),
					new MySqlParameter("@CREATEBY", model.CreateBy),
					new MySqlParameter("@CREATOR", model.Creator),
					new MySqlParameter("@CREATEDATETIME", model.CreateDateTime),
					new MySqlParameter("@ORGID", model.OrgId),
					new MySqlParameter("@STATE", model.State),
					new MySqlParameter("@REMARKS", model.Remarks),
					new MySqlParameter("@YEAR", model.YEAR),
					new MySqlParameter("@WEEK", model.WEEK)};

            ZalbeNo.Model.OA.CommonSql cmodel = new ZalbeNo.Model.OA.CommonSql();
            //sql
            cmodel.sql = strSql.ToString();
            //param
            cmodel.param = parameters;
            return cmodel;
        }

        /// <summary>
        /// ATTACHMENTURL joins the SET list only when the model carries a non-empty URL, so an
        /// update without a new attachment keeps the stored one. The parameter list follows the
        /// same test: a null URL gives ten parameters and no ATTACHMENTURL assignment, while a
        /// non-empty URL gives eleven.
        /// </summary>
        public ZalbeNo.Model.OA.CommonSql getUpdateRecordSql(ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update OA_SIMPLERECIPE_RECORD set ");
            strSql.Append("NAME=@NAME,");
            if (!string.IsNullOrEmpty(model.AttachmentURL))
            {
                strSql.Append("ATTACHMENTURL=@ATTACHMENTURL,");
            }
            strSql.Append("UPDATEBY=@UPDATEBY,");
            strSql.Append("UPDATER=@UPDATER,");
            strSql.Append("UPDATEDATETIME=@UPDATEDATETIME,");
            strSql.Append("ORGID=@ORGID,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("REMARKS=@REMARKS,");
            strSql.Append("YEAR=@YEAR,");
            strSql.Append("WEEK=@WEEK");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = { };
            // The two branches differ only by the @ATTACHMENTURL parameter. Both end with @ID for
            // the WHERE key, and parameters bind by name, so their order is not significant.
            List<MySqlParameter> plist = new List<MySqlParameter>();
            if (!string.IsNullOrEmpty(model.AttachmentURL))
            {
                plist.Add(new MySqlParameter("@NAME", model.Name));
                plist.Add(new MySqlParameter("@ATTACHMENTURL", model.AttachmentURL));
                plist.Add(new MySqlParameter("@UPDATEBY", model.UpdateBy));
                plist.Add(new MySqlParameter("@UPDATER", model.Updater));
                plist.Add(new MySqlParameter("@UPDATEDATETIME", model.UpdateDateTime));
                plist.Add(new MySqlParameter("@ORGID", model.OrgId));
                plist.Add(new MySqlParameter("@STATE", model.State));
                plist.Add(new MySqlParameter("@REMARKS", model.Remarks));
                plist.Add(new MySqlParameter("@YEAR", model.YEAR));
                plist.Add(new MySqlParameter("@WEEK", model.WEEK));
                plist.Add(new MySqlParameter("@ID", model.Id));
                parameters = plist.ToArray();
            }
            else
            {
                plist.Add(new MySqlParameter("@NAME", model.Name));
                plist.Add(new MySqlParameter("@UPDATEBY", model.UpdateBy));
                plist.Add(new MySqlParameter("@UPDATER", model.Updater));
                plist.Add(new MySqlParameter("@UPDATEDATETIME", model.UpdateDateTime));
                plist.Add(new MySqlParameter("@ORGID", model.OrgId));
                plist.Add(new MySqlParameter("@STATE", model.State));
                plist.Add(new MySqlParameter("@REMARKS", model.Remarks));
                plist.Add(new MySqlParameter("@YEAR", model.YEAR));
                plist.Add(new MySqlParameter("@WEEK", model.WEEK));
                plist.Add(new MySqlParameter("@ID", model.Id));
                parameters = plist.ToArray();
            }
            // The statement is returned, not executed, so nothing changes until the caller runs
            // cmodel.sql with cmodel.param.
            ZalbeNo.Model.OA.CommonSql cmodel = new ZalbeNo.Model.OA.CommonSql();
            //sql
            cmodel.sql = strSql.ToString();
            //param
            cmodel.param = parameters;
            return cmodel;
        }
        #endregion
	}
}
