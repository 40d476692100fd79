/*
 * Maps TBL_DEFAULTVIDEO rows to and from TBL_DEFAULT_VIDEO models through the shared MySqlHelper.
 * Add, Update and DeleteList send parameterized commands and report success when at least one row
 * changed. GetList, GetRecordCount and QueryList append the caller's filter text after " where "
 * as raw SQL. QueryList turns its table into models through DataTableToList and DataRowToModel, so
 * the selected columns must include the ones DataRowToModel reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL
{
	/// <summary>
	/// 数据访问类:TBL_DEFAULT_VIDEO
	/// </summary>
	internal class TBL_DEFAULT_VIDEO:ITBL_DEFAULT_VIDEO
	{
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.TBL_DEFAULT_VIDEO model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into TBL_DEFAULTVIDEO (");
			strSql.Append(" ID,videoName,videoImgUrl,videoPlayUrl,cityCode )");
			strSql.Append(" values (");
			// The parameter named @VIDEOIMAGEURL fills the videoImgUrl column, so parameter names
			// do not match column names.
			strSql.Append(" @ID,@VIDEONAME,@VIDEOIMAGEURL,@VIDEOPLAYURL,@CITYCODE )");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID",model.ID),
					new MySqlParameter("@VIDEONAME",model.VIDEONAME),
					new MySqlParameter("@VIDEOIMAGEURL",model.VIDEOIMAGEURL),
					new MySqlParameter("@VIDEOPLAYURL",model.VIDEOPLAYURL),
					new MySqlParameter("@CITYCODE",model.CITYCODE)
					};

		  
			int rows = MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			// True only when the insert reports one or more affected rows.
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
		public ZalbeNo.Model.TBL_DEFAULT_VIDEO DataRowToModel(DataRow row)
		{
			ZalbeNo.Model.TBL_DEFAULT_VIDEO model=new ZalbeNo.Model.TBL_DEFAULT_VIDEO();
			if (row != null)
			{
                // A database NULL comes back as DBNull, whose ToString gives an empty string, so a
                // missing value becomes "" either way.
                model.ID = row["ID"] == null ? "" : row["ID"].ToString();
                model.VIDEOIMAGEURL = row["videoImgUrl"]==null?"": row["videoImgUrl"].ToString();
                model.VIDEOPLAYURL = row["videoPlayUrl"] == null ? "" : row["videoPlayUrl"].ToString();
                model.VIDEONAME = row["videoName"] == null ? "" : row["videoName"].ToString();
                model.CITYCODE = row["cityCode"] == null ? "" : row["cityCode"].ToString();
            }
			return model;
		}

        
		/// <summary>
		/// Takes comma-separated IDs, each optionally wrapped in quotes, and binds every ID as its
		/// own parameter.
		/// </summary>
		public bool DeleteList(string IDlist )
		{
			// An empty IDlist still splits into one empty string, giving a single @ID0 bound to
			// "".
			string[] ids = IDlist.Split(',');
			List<string> names = new List<string>();
			List<MySqlParameter> parameters = new List<MySqlParameter>();
			for (int i = 0; i < ids.Length; i++)
			{
				// For "'7', \"8\"" this builds @ID0 and @ID1, bound to 7 and 8 after UnquoteId.
				string name = "@ID" + i;
				names.Add(name);
				parameters.Add(new MySqlParameter(name, UnquoteId(ids[i])));
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TBL_DEFAULTVIDEO");
			strSql.Append(" where ID in ("+string.Join(",", names) + ")  ");
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters.ToArray());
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
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,VIDEOIMGURL,VIDEOPLAYURL,VIDEONAME,CITYCODE ");
			strSql.Append(" FROM TBL_DEFAULTVIDEO ");
			// strWhere must not be null here, since Trim is called on it; a blank or
			// whitespace-only value means no filter.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM TBL_DEFAULTVIDEO ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			Object obj = MySqlHelper.GetSingle(strSql.ToString());
			// A null scalar counts as zero records.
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
		public List<ZalbeNo.Model.TBL_DEFAULT_VIDEO> QueryList(int PageIndex,int PageSize,string strwhere)
		{ 
		 
			// PageIndex is 1-based: page 3 of size 10 gives offset 20. Page 0 gives -10, which the
			// next line clamps to 0.
			int firstResult = (PageIndex - 1) * PageSize;
            firstResult = firstResult < 0 ? 0 : firstResult;
            // A PageSize below 1 becomes 1, so LIMIT always asks for at least one row.
            PageSize = PageSize < 1 ? 1 : PageSize;

            StringBuilder strSql = new StringBuilder();
			strSql.Append("SELECT  * FROM TBL_DEFAULTVIDEO ");
			// Unlike GetList, a null filter is accepted here.
			if(strwhere!=null && strwhere!="")
			{
				strSql.Append(" where "+strwhere);
			}
			// MySQL LIMIT takes the offset first and then the row count.
			strSql.Append(" limit "+firstResult+", "+PageSize);
			DataTable dt = MySqlHelper.QueryTable(strSql.ToString());
            
            return DataTableToList(dt);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
	   
		public bool Update(ZalbeNo.Model.TBL_DEFAULT_VIDEO model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TBL_DEFAULTVIDEO set ");
			strSql.Append("videoName=@VIDEONAME,");
			strSql.Append("videoImgUrl=@VIDEOIMAGEURL,");
			strSql.Append("videoPlayUrl=@VIDEOPLAYURL,");
			strSql.Append("cityCode=@CITYCODE ");
			// If no row has this ID, no rows change and the method returns false.
			strSql.Append("where ID=@ID");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID",model.ID),
					new MySqlParameter("@VIDEONAME",model.VIDEONAME),
					new MySqlParameter("@VIDEOIMAGEURL",model.VIDEOIMAGEURL),
					new MySqlParameter("@VIDEOPLAYURL",model.VIDEOPLAYURL),
					new MySqlParameter("@CITYCODE",model.CITYCODE)};

			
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

        private static string UnquoteId(string id)
        {
            string value = id.Trim();
            // Removes one matching pair of outer single or double quotes after trimming.
            // Mismatched or lone quotes stay, so "'x\"" is returned unchanged.
            if (value.Length >= 2 && ((value[0] == '\'' && value[value.Length - 1] == '\'') || (value[0] == '"' && value[value.Length - 1] == '"')))
            {
                value = value.Substring(1, value.Length - 2);
            }
            return value;
        }

        private List<ZalbeNo.Model.TBL_DEFAULT_VIDEO> DataTableToList(DataTable dt)
        {
              List<ZalbeNo.Model.TBL_DEFAULT_VIDEO> modelList = new List<ZalbeNo.Model.TBL_DEFAULT_VIDEO>();
              // An empty table yields an empty list, not null.
              if (dt.Rows.Count>0)
              {
                  foreach (DataRow row in dt.Rows)
                  {
                      modelList.Add(DataRowToModel(row));
                  }
              }
              return modelList;
        }
        #endregion  BasicMethod
    }
}
