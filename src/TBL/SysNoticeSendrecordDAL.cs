/*
 * Maps rows of the TBL_SYS_NOTICESENDRECORD table to TBL_SYS_NOTICESENDRECORD objects and back,
 * through MySqlHelper. Reads run SQL through the helper and get a DataTable. Each row then goes
 * through DataRowToModel, either into an object the caller made or into a fresh one via
 * DataTableToList. Writes bind every field as a named parameter, and AddSql builds the same insert
 * statements as Add without running them, so a caller can execute them later together. The paging
 * overloads all go through QueryPage or QueryJoinPage; the List and JSON forms only change how
 * that DataTable is handed back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
using ZalbeNo.Model.TBL;
using ZalbeNo.Model;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
    /// <summary>
    /// 数据访问类:SysNoticSendrecordDAL
    /// </summary>
    public class SysNoticeSendrecordDAL:ZalbeNo.IDAL.FIRE.SysNoticeSendrecordIDAL
	{	
        /// <summary>
        /// Fills an existing model from a row. A column is copied only if the row's table has it
        /// and the value is not DBNull, so a select that omits columns or returns NULLs leaves
        /// those properties as the model already held them. Every value goes through ToString, and
        /// CREATEDATE is parsed back from that text with DateTime.Parse under the current culture.
        /// </summary>
        private void DataRowToModel(TBL_SYS_NOTICESENDRECORD model,DataRow dr) {
			if(dr.Table.Columns.Contains("ID")){ 
				if(!DBNull.Value.Equals(dr["ID"]))
				{
				    model.Id=dr["ID"].ToString();
				}
			}
			if(dr.Table.Columns.Contains("NOTICEID")){ 
				if(!DBNull.Value.Equals(dr["NOTICEID"]))
				{
				    model.NoticeId=dr["NOTICEID"].ToString();
				}
			}
			if(dr.Table.Columns.Contains("RECEIVER")){ 
				if(!DBNull.Value.Equals(dr["RECEIVER"]))
				{
				    model.Receiver=dr["RECEIVER"].ToString();
				}
			}
			if(dr.Table.Columns.Contains("RECEIVERNAME")){ 
				if(!DBNull.Value.Equals(dr["RECEIVERNAME"]))
				{
				    model.ReceiverName=dr["RECEIVERNAME"].ToString();
				}
			}
			if(dr.Table.Columns.Contains("CREATEDATE")){ 
				if(!DBNull.Value.Equals(dr["CREATEDATE"]))
				{
				    model.CreateDate=DateTime.Parse(dr["CREATEDATE"].ToString());
				}
			}
			if(dr.Table.Columns.Contains("STATUS")){ 
				if(!DBNull.Value.Equals(dr["STATUS"]))
				{
				    model.Status=dr["STATUS"].ToString();
				}
			}
		}
        /// <summary>
        /// Uses the same column rules as the overload above but starts from a new model, so a
        /// skipped column keeps the model's default value; DataTableToList uses this form.
        /// </summary>
        private TBL_SYS_NOTICESENDRECORD DataRowToModel(DataRow dr) {
            
            var tmpModel = new TBL_SYS_NOTICESENDRECORD();
			if(dr.Table.Columns.Contains("ID")){ 
				if(!DBNull.Value.Equals(dr["ID"]))
				{
				    tmpModel.Id=dr["ID"].ToString();
				}
			}
			if(dr.Table.Columns.Contains("NOTICEID")){ 
				if(!DBNull.Value.Equals(dr["NOTICEID"]))
				{
				    tmpModel.NoticeId=dr["NOTICEID"].ToString();
				}
			}
			if(dr.Table.Columns.Contains("RECEIVER")){ 
				if(!DBNull.Value.Equals(dr["RECEIVER"]))
				{
				    tmpModel.Receiver=dr["RECEIVER"].ToString();
				}
			}
			if(dr.Table.Columns.Contains("RECEIVERNAME")){ 
				if(!DBNull.Value.Equals(dr["RECEIVERNAME"]))
				{
				    tmpModel.ReceiverName=dr["RECEIVERNAME"].ToString();
				}
			}
			if(dr.Table.Columns.Contains("CREATEDATE")){ 
				if(!DBNull.Value.Equals(dr["CREATEDATE"]))
				{
				    tmpModel.CreateDate=DateTime.Parse(dr["CREATEDATE"].ToString());
				}
			}
			if(dr.Table.Columns.Contains("STATUS")){ 
				if(!DBNull.Value.Equals(dr["STATUS"]))
				{
				    tmpModel.Status=dr["STATUS"].ToString();
				}
			}
			return tmpModel;
		}
        /// <summary>
        /// Converts every row in order; an empty table gives an empty list, not null as GetList
        /// returns.
        /// </summary>
        private List<TBL_SYS_NOTICESENDRECORD> DataTableToList(DataTable dt){
            var tmpModelList = new List<TBL_SYS_NOTICESENDRECORD>();
            if (dt.Rows.Count > 0) {
                foreach (DataRow row in dt.Rows) {
                    tmpModelList.Add(DataRowToModel(row));
                }
            }
            return tmpModelList;
        }

               
        /// <summary>
        /// 得到要下级记录总数
        /// </summary>
        public int Count(string strwhere)
		{
			// The strwhere text is appended after " where " as raw SQL, so it must be a complete
			// condition without that keyword; null or empty counts the whole table.
			string cmdText ="select count(1) from TBL_SYS_NOTICESENDRECORD ";
			if (strwhere != null && strwhere != "")
			{
				cmdText = cmdText + " where " + strwhere;
			}
			// Any exception from the helper is caught and reported as 0, so a failed query and an
			// empty table both give 0.
			try
			{
				return MySqlHelper.GetCount(cmdText);

			}catch {
				return 0;
			}
		}

        public TBL_SYS_NOTICESENDRECORD GetModelByID(string Id)
		{
            var tmpModel = default(TBL_SYS_NOTICESENDRECORD);
			string strSql="select * from TBL_SYS_NOTICESENDRECORD where ID=@ID";
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", Id )			};

			DataTable tmpTabel = MySqlHelper.QueryTable(strSql, parameters);
			// Returns null when no row has the ID; if several rows match, only the first is
			// mapped.
			if (tmpTabel.Rows.Count > 0)
			{
				tmpModel=new TBL_SYS_NOTICESENDRECORD();
                DataRowToModel(tmpModel, tmpTabel.Rows[0]);
				return tmpModel;
			}else{
				return null;
			}
		}

/// <summary>
		/// 得到要下级记录实体通过NoticeId,Receiver
		/// </summary>
        public TBL_SYS_NOTICESENDRECORD GetModelByID(string NoticeId,string Receiver)
		{
		    TBL_SYS_NOTICESENDRECORD tmpModel = null;
			// Looks up the record for one notice and one receiver; no match gives null, and
			// several matches map only the first row returned.
			string strSql="select * from TBL_SYS_NOTICESENDRECORD where NOTICEID=@NOTICEID and RECEIVER=@RECEIVER";
			MySqlParameter[] parameters = {
					new MySqlParameter("@NOTICEID", NoticeId ) ,
					new MySqlParameter("@RECEIVER", Receiver ) 			};

			DataTable tmpTabel = MySqlHelper.QueryTable(strSql,parameters);
			if (tmpTabel.Rows.Count > 0)
			{
				tmpModel=new TBL_SYS_NOTICESENDRECORD();
                DataRowToModel(tmpModel, tmpTabel.Rows[0]);
				return tmpModel;
			}else{
				return null;
			}
		}
        public List<TBL_SYS_NOTICESENDRECORD> GetList(string where)
        {
            string strSql = "select * from TBL_SYS_NOTICESENDRECORD ";
            // Unlike Count, this appends the caller's text directly after the table name with no
            // keyword added, so it must start with its own where or order clause; null, empty or
            // all-space text selects the whole table.
            if (!string.IsNullOrEmpty(where) && where.Trim(' ') != "")
            {
                strSql += where;
            }
            DataTable tmpTabel = MySqlHelper.QueryTable(strSql);
            // An empty result gives null rather than an empty list, so callers check for null
            // before iterating.
            if (tmpTabel.Rows.Count > 0)
            {
                return DataTableToList(tmpTabel);
            }
            else
            {
                return null;
            }
        }

		/// <summary>
		/// 添加一条数据
		/// </summary>
        public bool Add(TBL_SYS_NOTICESENDRECORD model)
		{
			StringBuilder strSql=new StringBuilder();
			// The VALUES placeholders must stay in the same order as this column list, while the
			// parameter array is matched by name, so its order does not matter; ID comes from the
			// model and is not generated here.
			strSql.Append("insert into TBL_SYS_NOTICESENDRECORD (NOTICEID,RECEIVER,RECEIVERNAME,CREATEDATE,STATUS,ID)");
			strSql.Append("values");
			strSql.Append("(@NOTICEID,@RECEIVER,@RECEIVERNAME,@CREATEDATE,@STATUS,@ID)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@NOTICEID",model.NoticeId),
					new MySqlParameter("@RECEIVER",model.Receiver),
					new MySqlParameter("@RECEIVERNAME",model.ReceiverName),
					new MySqlParameter("@CREATEDATE",model.CreateDate),
					new MySqlParameter("@STATUS",model.Status),
					new MySqlParameter("@ID",model.Id)};

			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			// True only when the insert reports at least one affected row.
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
        public bool Edit(TBL_SYS_NOTICESENDRECORD model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TBL_SYS_NOTICESENDRECORD set ");
			strSql.Append("NOTICEID=@NOTICEID,");
			strSql.Append("RECEIVER=@RECEIVER,");
			strSql.Append("RECEIVERNAME=@RECEIVERNAME,");
			strSql.Append("CREATEDATE=@CREATEDATE,");
			strSql.Append("STATUS=@STATUS");
			// Every non-key column is overwritten from the model, null values included, and the
			// row is chosen by model.Id.
			strSql.Append(" where ID=@ID");
			MySqlParameter[] parameters = {
					new MySqlParameter("@NOTICEID",model.NoticeId),
					new MySqlParameter("@RECEIVER",model.Receiver),
					new MySqlParameter("@RECEIVERNAME",model.ReceiverName),
					new MySqlParameter("@CREATEDATE",model.CreateDate),
					new MySqlParameter("@STATUS",model.Status),
					new MySqlParameter("@ID",model.Id)};

			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			// False when no row matched model.Id.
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
		public bool Delete(string IDList )
		{
			// The list is split on the three-character separator quote-comma-quote, so the text
			// a','b gives the IDs a and b, bound as @ID0 and @ID1 into in(@ID0,@ID1). A null list
			// becomes the empty string, which still yields one ID, the empty string.
			string[] ids = (IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
			MySqlParameter[] parameters = new MySqlParameter[ids.Length];
			StringBuilder names = new StringBuilder();
			for (int i = 0; i < ids.Length; i++)
			{
				if (i > 0)
				{
					names.Append(",");
				}
				names.Append("@ID" + i);
				parameters[i] = new MySqlParameter("@ID" + i, ids[i]);
			}
			string strSql="delete from TBL_SYS_NOTICESENDRECORD where ID in(" + names.ToString() + ")";
			// Returns true whenever the statement runs, even if no row matched; only an exception
			// gives false.
			try
			{
				MySqlHelper.ExecuteSql(strSql, parameters);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public string QueryJsonList(int PageIndex, int PageSize, string strwhere) //根据分页取得数据, 名称统一改为QueryJsonList
        {
            // Both JSON overloads serialize the DataTable from the matching QueryPage overload,
            // and the QueryList overloads map that same table through DataTableToList.
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere));
		}

        public string QueryJsonList(int PageIndex, int PageSize, string strwhere, string order) //根据分页取得数据, 名称统一改为QueryJsonList
        {
            return JsonHelper.ToJson(QueryPage(PageIndex, PageSize, strwhere, order));
        }

        public List<TBL_SYS_NOTICESENDRECORD> QueryList(int PageIndex, int PageSize, string strwhere) //根据分页取得数据, 名称统一改为QueryList
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere));
        }

        public List<TBL_SYS_NOTICESENDRECORD> QueryList(int PageIndex, int PageSize, string strwhere, string order) //根据分页取得数据, 名称统一改为QueryList
        {
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        public List<TBL_SYS_NOTICESENDRECORD> QueryJoinPageList(int PageIndex, int PageSize, string strwhere, string order) //根据分页取得数据
        {
            return DataTableToList(QueryJoinPage(PageIndex, PageSize, strwhere, order));
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere) //根据分页取得数据
        {
            // MySqlHelper.QueryPage handles paging and the where text, given this table's name;
            // the order overload passes the sort text on unchanged.
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_NOTICESENDRECORD", strwhere);
        }

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order) //根据分页取得数据
        {
            return MySqlHelper.QueryPage(PageIndex, PageSize, "TBL_SYS_NOTICESENDRECORD", strwhere, order);
        }
        public DataTable QueryJoinPage(int PageIndex, int PageSize, string strwhere, string order) //根据分页取得数据
        {
            // No table name is passed here, so MySqlHelper.QueryJoinPage itself decides which
            // tables are joined.
            return MySqlHelper.QueryJoinPage(PageIndex, PageSize, strwhere, order);
        }

        public void QueryProc(int PageIndex, int PageSize, string strwhere, string order) {
            int count = 0;
            SqlPagerHelperOra.Select<TBL_SYS_NOTICESENDRECORD>(PageSize, PageIndex, out count, "TBL_SYS_NOTICESENDRECORD", "*");
        }

        #region  MethodEx

        /// <summary>
        /// Builds one insert per model, in list order, with the same SQL and parameters as Add but
        /// executes nothing; an empty list gives an empty result.
        /// </summary>
        public List<ZalbeNo.Model.OA.CommonSql> AddSql(List<TBL_SYS_NOTICESENDRECORD> listModel)
        {
            List<ZalbeNo.Model.OA.CommonSql> lst = new List<ZalbeNo.Model.OA.CommonSql>();
            for (int i = 0; i < listModel.Count; i++)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into TBL_SYS_NOTICESENDRECORD (NOTICEID,RECEIVER,RECEIVERNAME,CREATEDATE,STATUS,ID)");
                strSql.Append("values");
                strSql.Append("(@NOTICEID,@RECEIVER,@RECEIVERNAME,@CREATEDATE,@STATUS,@ID)");
                MySqlParameter[] parameters = {
					    new MySqlParameter("@NOTICEID",listModel[i].NoticeId),
					    new MySqlParameter("@RECEIVER",listModel[i].Receiver),
					    new MySqlParameter("@RECEIVERNAME",listModel[i].ReceiverName),
					    new MySqlParameter("@CREATEDATE",listModel[i].CreateDate),
					    new MySqlParameter("@STATUS",listModel[i].Status),
					    new MySqlParameter("@ID",listModel[i].Id)};
                ZalbeNo.Model.OA.CommonSql sql = new ZalbeNo.Model.OA.CommonSql();
                // Each CommonSql holds its own parameter array, because all the statements reuse
                // the same parameter names.
                sql.sql = strSql.ToString();
                sql.param = parameters;
                lst.Add(sql);
            }
            return lst;
        }
        #endregion  MethodEx

    }
}
