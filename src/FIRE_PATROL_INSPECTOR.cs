/*
 * Maps rows of the MySQL table FIRE_PATROL_INSPECTOR to ZalbeNo.Model.FIRE_PATROL_INSPECTOR
 * objects and back, as the implementation of IFIRE_PATROL_INSPECTOR. Each method builds its SQL in
 * a StringBuilder or string, binds MySqlParameter values where it has them, and passes the SQL to
 * the static MySqlHelper to run. The class holds no state, so its methods can be called in any
 * order. The write methods report success as at least one affected row. The read methods that
 * return models all go through DataRowToModel, and the class also pages rows with LIMIT and builds
 * a union of inspector and org rows for a tree.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

using System.Collections.Generic;
using ZalbeNo.Model;
namespace ZalbeNo.OracleDAL
{
	/// <summary>
	/// 数据访问类:FIRE_PATROL_INSPECTOR	
	/// </summary>
	public class FIRE_PATROL_INSPECTOR:IFIRE_PATROL_INSPECTOR
	{
        public FIRE_PATROL_INSPECTOR()
		{}
		#region  Method
		/// <summary>
		/// Runs a count(1) query on the primary key and returns whatever MySqlHelper.Exists reports
		/// for it, so an ID with no row is expected to give false.
		/// </summary>
		public bool Exists(string ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_PATROL_INSPECTOR");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE_PATROL_INSPECTOR model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_PATROL_INSPECTOR(");
			strSql.Append("ID,NAME,TYPE,USERS_UID,EMP_ID,ORG_ID,ORG_NAME,CITY,CITY_NAME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,PHONE,UNIT_NAME,REMARKS)");
			strSql.Append(" values (");
			strSql.Append("@ID,@NAME,@TYPE,@USERS_UID,@EMP_ID,@ORG_ID,@ORG_NAME,@CITY,@CITY_NAME,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4,@PHONE,@UNIT_NAME,@REMARKS)");
			// The array positions must match the index assignments below; the declared VarChar
			// sizes are 36 for the id columns, 1 for TYPE, 500 for REMARKS and 50 for the rest.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,1),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNIT_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,500)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.NAME;
			parameters[2].Value = model.TYPE;
			parameters[3].Value = model.USERS_UID;
			parameters[4].Value = model.EMP_ID;
			parameters[5].Value = model.ORG_ID;
			parameters[6].Value = model.ORG_NAME;
			parameters[7].Value = model.CITY;
			parameters[8].Value = model.CITY_NAME;
			parameters[9].Value = model.EXTENDCODE1;
			parameters[10].Value = model.EXTENDCODE2;
			parameters[11].Value = model.EXTENDCODE3;
			parameters[12].Value = model.EXTENDCODE4;
			parameters[13].Value = model.PHONE;
			parameters[14].Value = model.UNIT_NAME;
			parameters[15].Value = model.REMARKS;

			// Returns true when the insert affects at least one row, otherwise false.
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
		public bool Update(ZalbeNo.Model.FIRE_PATROL_INSPECTOR model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every listed column is overwritten from the model, so a caller that changes one
			// field must first load the full record, for example with GetModel.
			strSql.Append("update FIRE_PATROL_INSPECTOR set ");
			strSql.Append("NAME=@NAME,");
			strSql.Append("TYPE=@TYPE,");
			strSql.Append("USERS_UID=@USERS_UID,");
			strSql.Append("EMP_ID=@EMP_ID,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("ORG_NAME=@ORG_NAME,");
			strSql.Append("CITY=@CITY,");
			strSql.Append("CITY_NAME=@CITY_NAME,");
			strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
			strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
			strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
			strSql.Append("EXTENDCODE4=@EXTENDCODE4,");
			strSql.Append("PHONE=@PHONE,");
			strSql.Append("UNIT_NAME=@UNIT_NAME,");
			strSql.Append("REMARKS=@REMARKS");
			strSql.Append(" where ID=@ID ");
			// ID is placed last (index 15) because it binds only the where clause; moving it would
			// shift every value assignment below by one.
			MySqlParameter[] parameters = {
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,1),
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar,36),
					new MySqlParameter("@EMP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,36),
					new MySqlParameter("@CITY_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@PHONE", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNIT_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@REMARKS", MySqlDbType.VarChar,500),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.NAME;
			parameters[1].Value = model.TYPE;
			parameters[2].Value = model.USERS_UID;
			parameters[3].Value = model.EMP_ID;
			parameters[4].Value = model.ORG_ID;
			parameters[5].Value = model.ORG_NAME;
			parameters[6].Value = model.CITY;
			parameters[7].Value = model.CITY_NAME;
			parameters[8].Value = model.EXTENDCODE1;
			parameters[9].Value = model.EXTENDCODE2;
			parameters[10].Value = model.EXTENDCODE3;
			parameters[11].Value = model.EXTENDCODE4;
			parameters[12].Value = model.PHONE;
			parameters[13].Value = model.UNIT_NAME;
			parameters[14].Value = model.REMARKS;
			parameters[15].Value = model.ID;

			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			// False means no row has this ID, not that the values were unchanged.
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
			strSql.Append("delete from FIRE_PATROL_INSPECTOR ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			// A missing ID is not an error: it affects zero rows and returns false.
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
		public bool DeleteList(string IDlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_PATROL_INSPECTOR ");
			MySqlParameter[] parameters;
			// BuildInClause turns IDlist into the placeholder list for the IN clause, using the
			// @ID prefix, and fills parameters through the out argument, which ExecuteSql then
			// binds.
			strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
			int rows=MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
			// Returns true if any of the listed IDs was deleted, even if others were not found.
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
		public ZalbeNo.Model.FIRE_PATROL_INSPECTOR GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,NAME,TYPE,USERS_UID,EMP_ID,ORG_ID,ORG_NAME,CITY,CITY_NAME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,PHONE,UNIT_NAME,REMARKS from FIRE_PATROL_INSPECTOR ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE_PATROL_INSPECTOR model=new ZalbeNo.Model.FIRE_PATROL_INSPECTOR();
			// Only the first row is mapped; when the query returns no row the method returns null
			// instead of an empty model.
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
		public ZalbeNo.Model.FIRE_PATROL_INSPECTOR DataRowToModel(DataRow row)
		{
			// A null row yields a model with every property left at its default instead of
			// throwing.
			ZalbeNo.Model.FIRE_PATROL_INSPECTOR model=new ZalbeNo.Model.FIRE_PATROL_INSPECTOR();
			if (row != null)
			{
				// A DB NULL arrives as DBNull.Value, which is not null, so the check passes and
				// ToString stores an empty string; for example a NULL PHONE becomes "". Reading a
				// column the row lacks throws, so callers must supply all 16 columns.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["NAME"]!=null)
				{
					model.NAME=row["NAME"].ToString();
				}
				if(row["TYPE"]!=null)
				{
					model.TYPE=row["TYPE"].ToString();
				}
				if(row["USERS_UID"]!=null)
				{
					model.USERS_UID=row["USERS_UID"].ToString();
				}
				if(row["EMP_ID"]!=null)
				{
					model.EMP_ID=row["EMP_ID"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["ORG_NAME"]!=null)
				{
					model.ORG_NAME=row["ORG_NAME"].ToString();
				}
				if(row["CITY"]!=null)
				{
					model.CITY=row["CITY"].ToString();
				}
				if(row["CITY_NAME"]!=null)
				{
					model.CITY_NAME=row["CITY_NAME"].ToString();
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
				if(row["PHONE"]!=null)
				{
					model.PHONE=row["PHONE"].ToString();
				}
				if(row["UNIT_NAME"]!=null)
				{
					model.UNIT_NAME=row["UNIT_NAME"].ToString();
				}
				if(row["REMARKS"]!=null)
				{
					model.REMARKS=row["REMARKS"].ToString();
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
			strSql.Append("select ID,NAME,TYPE,USERS_UID,EMP_ID,ORG_ID,ORG_NAME,CITY,CITY_NAME,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,PHONE,UNIT_NAME,REMARKS ");
			strSql.Append(" FROM FIRE_PATROL_INSPECTOR ");
			// strWhere is appended as raw SQL after "where" and must not be null, since Trim is
			// called on it; pass "" or whitespace to list all rows.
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
			strSql.Append("select count(1) FROM FIRE_PATROL_INSPECTOR ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null result from GetSingle gives a count of 0; otherwise the scalar from count(1)
			// is converted to int.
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
		/// 通过DataTable返回实体类集合
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		private List<ZalbeNo.Model.FIRE_PATROL_INSPECTOR> DataTableToList(DataTable dt)
		{
			List<ZalbeNo.Model.FIRE_PATROL_INSPECTOR> modelList = new List<ZalbeNo.Model.FIRE_PATROL_INSPECTOR>();
			// Row order is kept; an empty table gives an empty list, never null.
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
		/// 分页查询数据列表
		/// </summary>
		public List<ZalbeNo.Model.FIRE_PATROL_INSPECTOR> QueryList(int PageIndex, int PageSize, string strwhere, string order)
		{
			// Each row of the page is mapped through DataRowToModel, so the t.* columns in
			// QueryPage must include every column that method reads.
			return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
		}
		public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
		{
			// PageIndex starts at 1. For example PageIndex 3 and PageSize 20 give Pstart 40, so
			// the query ends "limit 40, 20" and returns rows 41 to 60 of the ordered result.
			int Pstart = (PageIndex - 1) * PageSize;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("SELECT t.* ");
			strSql.Append("FROM FIRE_PATROL_INSPECTOR t ");
			// A null or empty strwhere or order adds no clause. Both strings are appended to the
			// SQL as they are, and without an order the row order of each page is up to the
			// server.
			if (strwhere != null && strwhere != "")
			{
				strSql.Append(" where " + strwhere);
			}
			if (order != null && order != "")
			{
				strSql.Append(" ORDER BY " + order);
			}
			// PageIndex 0 or below makes Pstart negative, so it is clamped to 0 and the first page
			// is returned.
			Pstart = Pstart < 0 ? 0 : Pstart;
			strSql.Append(" limit " + Pstart + ", " + PageSize);
			return MySqlHelper.QueryTable(strSql.ToString());
		}
		#endregion  Method
        /// <summary>
        /// 获得某个单位下检查员
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public System.Data.DataTable getOrgInspectorTree(string orgId)
        {
            // Builds flat rows with pid, name, id and type columns that a caller can assemble into
            // a tree: org rows carry type 'org', and inspector rows carry type 'insp' with the org
            // as pid and USERS_UID as id.
            StringBuilder strSql = new StringBuilder();
            //检查员所在的单位
            strSql.Append("select org_id as pid,name,USERS_UID as id,'insp' as type from FIRE_PATROL_INSPECTOR "
                + "where org_id in (select o.org_id from fire_org o,(select get_Org_child_list(@orgId) cids ) s "
                + "where o.type = '0' and USERS_UID is not null and find_in_set(org_id,cids)) ");
            // UNION, not UNION ALL, so identical rows from the two parts collapse into one.
            strSql.Append(" union ");
            //单位
            strSql.Append("select pid,org_name as name,org_id as id,'org' as type from fire_org where org_id in ("
                + "select org_id from FIRE_PATROL_INSPECTOR where org_id in (select o.org_id from fire_org o,(select get_Org_child_list(@orgId) cids ) s "
                + "where o.type = '0' and find_in_set(org_id,cids)  ))");
            // The single @orgId parameter is bound once and used by both get_Org_child_list calls.
            MySqlParameter[] parameters = {
					new MySqlParameter("@orgId", MySqlDbType.VarChar)
			};
            parameters[0].Value = orgId;

            return MySqlHelper.QueryTable(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据用户ID获得检查员对象
        /// </summary>
        /// <param name="UserId">用户ID</param>
        /// <returns></returns>
        public Model.FIRE_PATROL_INSPECTOR GetModelByUserID(string OrgId, string UserId)
        {
            ZalbeNo.Model.FIRE_PATROL_INSPECTOR model = null;
            // select * returns every table column, which DataRowToModel needs; the lookup is by
            // USERS_UID alone.
            string strSql = "select * from FIRE_PATROL_INSPECTOR where USERS_UID=@USERS_UID";
            MySqlParameter[] parameters = {
					new MySqlParameter("@USERS_UID", MySqlDbType.VarChar)
			};
            parameters[0].Value = UserId;

            System.Data.DataTable dt = MySqlHelper.QueryTable(strSql,parameters);
            // If several inspectors share the USERS_UID, only the first returned row is mapped;
            // with no match the method returns null.
            if (dt.Rows.Count > 0)
            {
                model = DataRowToModel(dt.Rows[0]);
                return model;
            }
            else
            {
                return null;
            }
        }
	}
}
