/*
 * Reads and writes rows of the FIRE_PATROL_SPOT table through the shared MySqlHelper and turns
 * rows into FIRE_PATROL_SPOT model objects. The single-row lookups by ID, by RFID, or by org plus
 * spot number each run a parameterised query and pass the first returned row to DataRowToModel.
 * QueryList reuses the same mapper row by row after QueryPage fetches one page. Filters given as
 * strWhere or order are raw SQL fragments appended after WHERE or ORDER BY. addSql, editSql and
 * updateStateSql only package statement text and parameters in a CommonSql for the caller to run,
 * while Add, Update, Delete and DeleteList execute at once and report whether any row changed.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.Common;
using ZalbeNo.Model;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL
{
	/// <summary>
	/// 数据访问类:FIRE_PATROL_SPOT
	/// </summary>
    public class FIRE_PATROL_SPOT: ZalbeNo.IDAL.IFIRE_PATROL_SPOT
	{
		public FIRE_PATROL_SPOT()
		{}
		#region  BasicMethod


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts rows whose ID equals the bound argument, and MySqlHelper.Exists turns that
			// count query into the boolean result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_PATROL_SPOT");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;


			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE_PATROL_SPOT model)
		{
			// Builds an insert of all thirteen columns; placeholders are matched to parameters by
			// name, but the array indices assigned below must stay in step with the declaration
			// order.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_PATROL_SPOT(");
			strSql.Append("ID,ORG_ID,NAME,TYPE,ADDR,POINT,RFID,CITY,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4)");
			strSql.Append(" values (");
			strSql.Append("@ID,@ORG_ID,@NAME,@TYPE,@ADDR,@POINT,@RFID,@CITY,@STATE,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,1),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,500),
					new MySqlParameter("@POINT", MySqlDbType.VarChar,50),
					new MySqlParameter("@RFID", MySqlDbType.VarChar,50),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50)};
			// Each index points at the parameter declared in the same position above, so adding a
			// column means changing the column list, the placeholder list, the declaration and
			// every later index together.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.ORG_ID;
			parameters[2].Value = model.NAME;
			parameters[3].Value = model.TYPE;
			parameters[4].Value = model.ADDR;
			parameters[5].Value = model.POINT;
			parameters[6].Value = model.RFID;
			parameters[7].Value = model.CITY;
			parameters[8].Value = model.STATE;
			parameters[9].Value = model.EXTENDCODE1;
			parameters[10].Value = model.EXTENDCODE2;
			parameters[11].Value = model.EXTENDCODE3;
			parameters[12].Value = model.EXTENDCODE4;

			// Success is judged only by the affected-row count: one inserted row gives rows = 1
			// and true, and zero gives false.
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
		public bool Update(ZalbeNo.Model.FIRE_PATROL_SPOT model)
		{
			// Rewrites every column except ID for the row whose ID matches. Because @ID is
			// declared last here, its value goes in index 12 rather than index 0 as in Add.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update FIRE_PATROL_SPOT set ");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("NAME=@NAME,");
			strSql.Append("TYPE=@TYPE,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("POINT=@POINT,");
			strSql.Append("RFID=@RFID,");
			strSql.Append("CITY=@CITY,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
			strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
			strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
			strSql.Append("EXTENDCODE4=@EXTENDCODE4");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,1),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,500),
					new MySqlParameter("@POINT", MySqlDbType.VarChar,50),
					new MySqlParameter("@RFID", MySqlDbType.VarChar,50),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.ORG_ID;
			parameters[1].Value = model.NAME;
			parameters[2].Value = model.TYPE;
			parameters[3].Value = model.ADDR;
			parameters[4].Value = model.POINT;
			parameters[5].Value = model.RFID;
			parameters[6].Value = model.CITY;
			parameters[7].Value = model.STATE;
			parameters[8].Value = model.EXTENDCODE1;
			parameters[9].Value = model.EXTENDCODE2;
			parameters[10].Value = model.EXTENDCODE3;
			parameters[11].Value = model.EXTENDCODE4;
			parameters[12].Value = model.ID;

			// False whenever the reported affected-row count is zero, for example when no row has
			// that ID.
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
			
			// Removes the rows whose ID equals the argument and returns true only when at least
			// one deletion is reported.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_PATROL_SPOT ");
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
			strSql.Append("delete from FIRE_PATROL_SPOT ");
			MySqlParameter[] parameters;
			// BuildInClause supplies the placeholder text placed inside IN (...) and hands back,
			// through its out argument, the parameter array that ExecuteSql then receives together
			// with the statement.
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
		public ZalbeNo.Model.FIRE_PATROL_SPOT GetModel(string ID)
		{
			
			// Looks up one spot by ID and returns null when the query yields no rows; if several
			// rows shared an ID, only the first would be mapped.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ORG_ID,NAME,TYPE,ADDR,POINT,RFID,CITY,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4 from FIRE_PATROL_SPOT ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE_PATROL_SPOT model=new ZalbeNo.Model.FIRE_PATROL_SPOT();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// Tables[0] is the result set of the select, and an empty table is the not-found case.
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
		public ZalbeNo.Model.FIRE_PATROL_SPOT DataRowToModel(DataRow row)
		{
			// A null row yields an empty model rather than null. Columns are read by name, so the
			// row must contain all thirteen columns or the indexer throws; extra columns, such as
			// SPOT_NO from IFIDGetModel, are simply ignored.
			ZalbeNo.Model.FIRE_PATROL_SPOT model=new ZalbeNo.Model.FIRE_PATROL_SPOT();
			if (row != null)
			{
				// These checks do not catch database NULL, which arrives as DBNull.Value; its
				// ToString() gives an empty string, so a NULL column becomes "" in the model.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["NAME"]!=null)
				{
					model.NAME=row["NAME"].ToString();
				}
				if(row["TYPE"]!=null)
				{
					model.TYPE=row["TYPE"].ToString();
				}
				if(row["ADDR"]!=null)
				{
					model.ADDR=row["ADDR"].ToString();
				}
				if(row["POINT"]!=null)
				{
					model.POINT=row["POINT"].ToString();
				}
				if(row["RFID"]!=null)
				{
					model.RFID=row["RFID"].ToString();
				}
				if(row["CITY"]!=null)
				{
					model.CITY=row["CITY"].ToString();
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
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
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is appended as raw SQL after WHERE. An empty or whitespace-only value
			// returns the whole table, and a null value throws at Trim().
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ORG_ID,NAME,TYPE,ADDR,POINT,RFID,CITY,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4 ");
			strSql.Append(" FROM FIRE_PATROL_SPOT ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Runs without parameters, so any values inside strWhere must already be written as
			// SQL literals.
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Follows the same strWhere rules as GetList, so the count and the list agree for the
			// same filter text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM FIRE_PATROL_SPOT ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null scalar from the helper is reported as 0; otherwise the count(1) value is
			// converted to int.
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
		/// Maps every row through DataRowToModel in table order. An empty table gives an empty
		/// list, never null, but dt itself must not be null.
		/// </summary>
		private List<ZalbeNo.Model.FIRE_PATROL_SPOT> DataTableToList(DataTable dt)
		{
			List<ZalbeNo.Model.FIRE_PATROL_SPOT> modelList = new List<ZalbeNo.Model.FIRE_PATROL_SPOT>();
			if (dt.Rows.Count > 0)
			{
				foreach (DataRow dr in dt.Rows)
				{
					modelList.Add(DataRowToModel(dr));
				}
			}
			return modelList;
		}
        public List<ZalbeNo.Model.FIRE_PATROL_SPOT> QueryList(int PageIndex, int PageSize, string strwhere, string order)
        {

            // QueryPage fetches one page as a DataTable, and DataTableToList turns it into models
            // in the same order.
            return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="strwhere"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // PageIndex counts from 1. With PageIndex 3 and PageSize 20 the offset is (3-1)*20 =
            // 40, giving LIMIT 40, 20, which returns rows 41 to 60 of the ordered result.
            int beginIndex = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
          
            strSql.Append("SELECT t.* ");
            strSql.Append("FROM FIRE_PATROL_SPOT t ");
            // Here null and empty both mean no filter, whereas GetList requires a non-null string;
            // whitespace is not trimmed in this method.
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            // Without an ORDER BY, MySQL promises no stable row order, so consecutive pages are
            // only consistent when order is supplied.
            if (order != null && order != "")
            {
                strSql.Append(" ORDER BY " + order);
            }
            // Offset and size are integers rendered as text, so only the where and order fragments
            // carry caller-supplied SQL.
            strSql.Append(" limit " + beginIndex.ToString() + ", " + PageSize.ToString());

            return MySqlHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 获取巡检点组织机构树
        /// </summary>
        /// <returns></returns>
       public DataTable getOrgTree(string orgId,string patrolSpotType) {
            StringBuilder strSql = new StringBuilder();
            // get_Org_child_list(@orgId) yields a comma-separated id list that find_in_set
            // searches, keeping fire_org rows of type '0' found in it. Spots under those orgs come
            // back shaped as tree nodes, with ORG_ID aliased as pid and the literal 'spot' as
            // type.
            strSql.Append("select id,ORG_ID pid,NAME,'spot' type from FIRE_PATROL_SPOT where org_id in (select o.org_id from fire_org o,(select get_Org_child_list(@orgId) cids ) s where o.type = '0' and find_in_set(org_id,cids) )");
            MySqlParameter[] parameters = {
					new MySqlParameter("@orgId", MySqlDbType.VarChar)};
            parameters[0].Value = orgId;
            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }

        /// <summary>
        /// 得到一个对象实体 ifid
        /// </summary>
        public ZalbeNo.Model.FIRE_PATROL_SPOT IFIDGetModel(string ORG_ID, string IFID)
        {

            // Matches the IFID argument against SPOT_NO within one ORG_ID, not against RFID. The
            // select adds columns such as SPOT_NO, DES and SORT that DataRowToModel does not read.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,ORG_ID,POINT,NAME,SPOT_NO,DES,ADDR,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,SORT,TYPE,RFID,CITY from FIRE_PATROL_SPOT ");
            strSql.Append(" where ORG_ID=@ORG_ID AND SPOT_NO=@IFID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar),
                                        new MySqlParameter("@IFID", MySqlDbType.VarChar)};
            parameters[0].Value = ORG_ID;
            parameters[1].Value = IFID;

            ZalbeNo.Model.FIRE_PATROL_SPOT model = new ZalbeNo.Model.FIRE_PATROL_SPOT();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // Only the first matching row is returned, and null when the org has no spot with that
            // number.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool ExistsSpotNo(string RFID)
		{
			// Counts rows whose RFID equals the argument and reports the result as a boolean
			// through MySqlHelper.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_PATROL_SPOT");
			strSql.Append(" where RFID=@RFID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@RFID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = RFID;


			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}

        /// <summary>
        /// 通过IFID查询
        /// </summary>
        /// <param name="IFID"></param>
        /// <returns></returns>
        public ZalbeNo.Model.FIRE_PATROL_SPOT RFIDGetModel( string IFID)
        {

            StringBuilder strSql = new StringBuilder();
            // Uses select *, which works with DataRowToModel only while the table keeps all
            // thirteen columns it reads; the IFID argument is bound to @RFID.
            strSql.Append("select * from FIRE_PATROL_SPOT ");
            strSql.Append(" where RFID=@RFID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@RFID", MySqlDbType.VarChar)
			                       };
            parameters[0].Value = IFID;

            ZalbeNo.Model.FIRE_PATROL_SPOT model = new ZalbeNo.Model.FIRE_PATROL_SPOT();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // If several spots share an RFID, the first row wins; null when none matches.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        public DataTable getSpotHydModelBySpotId(string spotId)
        {
            // Reads every column of VIEW_SPOTHYD for one spot_id and returns the first result
            // table as is, without mapping it to a model.
            string sql = "select * from VIEW_SPOTHYD where spot_id = @spotId";
            MySqlParameter[] parameters = {
					new MySqlParameter("@spotId", MySqlDbType.VarChar)};
            parameters[0].Value = spotId;
            return MySqlHelper.Query(sql, parameters).Tables[0];
        }
        /// <summary>
        /// 添加巡检点并且添加经纬度
        /// </summary>
        /// <returns></returns>
        public CommonSql addSql(ZalbeNo.Model.FIRE_PATROL_SPOT model)
        {
            // Same insert as Add plus the PHOTO column, but nothing runs here: the text and
            // parameters are returned in a CommonSql for the caller to execute.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into FIRE_PATROL_SPOT(");
            strSql.Append("ID,ORG_ID,NAME,TYPE,ADDR,POINT,RFID,CITY,PHOTO,STATE,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4)");
            strSql.Append(" values (");
            strSql.Append("@ID,@ORG_ID,@NAME,@TYPE,@ADDR,@POINT,@RFID,@CITY,@PHOTO,@STATE,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar),
					new MySqlParameter("@NAME", MySqlDbType.VarChar),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar),
					new MySqlParameter("@POINT", MySqlDbType.VarChar),
					new MySqlParameter("@RFID", MySqlDbType.VarChar),
					new MySqlParameter("@CITY", MySqlDbType.VarChar),
                     new MySqlParameter("@PHOTO", MySqlDbType.VarChar),
					new MySqlParameter("@STATE", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar)};
            // PHOTO sits at index 8, so every later index is one higher than in Add.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.ORG_ID;
            parameters[2].Value = model.NAME;
            parameters[3].Value = model.TYPE;
            parameters[4].Value = model.ADDR;
            parameters[5].Value = model.POINT;
            parameters[6].Value = model.RFID;
            parameters[7].Value = model.CITY;
            parameters[8].Value = model.PHOTO;
            parameters[9].Value = model.STATE;
            parameters[10].Value = model.EXTENDCODE1;
            parameters[11].Value = model.EXTENDCODE2;
            parameters[12].Value = model.EXTENDCODE3;
            parameters[13].Value = model.EXTENDCODE4;

            CommonSql rows = new CommonSql();
            rows.sql = strSql.ToString();
            rows.param = parameters;
            return rows;
        }
        public CommonSql editSql(ZalbeNo.Model.FIRE_PATROL_SPOT model)
        {
            // Same update as Update with PHOTO set after STATE. The row is still chosen by ID, and
            // nothing is executed here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_PATROL_SPOT set ");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("NAME=@NAME,");
            strSql.Append("TYPE=@TYPE,");
            strSql.Append("ADDR=@ADDR,");
            strSql.Append("POINT=@POINT,");
            strSql.Append("RFID=@RFID,");
            strSql.Append("CITY=@CITY,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("PHOTO=@PHOTO,");
            strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
            strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
            strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
            strSql.Append("EXTENDCODE4=@EXTENDCODE4");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@TYPE", MySqlDbType.VarChar,1),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,500),
					new MySqlParameter("@POINT", MySqlDbType.VarChar,50),
					new MySqlParameter("@RFID", MySqlDbType.VarChar,50),
					new MySqlParameter("@CITY", MySqlDbType.VarChar,10),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,1),
                    new MySqlParameter("@PHOTO",MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            // Indices follow the declaration order, where PHOTO at index 8 pushes the EXTENDCODE
            // values to 9 through 12 and ID to 13.
            parameters[0].Value = model.ORG_ID;
            parameters[1].Value = model.NAME;
            parameters[2].Value = model.TYPE;
            parameters[3].Value = model.ADDR;
            parameters[4].Value = model.POINT;
            parameters[5].Value = model.RFID;
            parameters[6].Value = model.CITY;
            parameters[7].Value = model.STATE;
            parameters[8].Value = model.PHOTO;
            parameters[9].Value = model.EXTENDCODE1;
            parameters[10].Value = model.EXTENDCODE2;
            parameters[11].Value = model.EXTENDCODE3;
            parameters[12].Value = model.EXTENDCODE4;
            parameters[13].Value = model.ID;

            CommonSql rows = new CommonSql();
            rows.sql = strSql.ToString();
            rows.param = parameters;
            return rows;
        }


        public DataTable getSpotCraneModelBySpotId(String spotId)
        {
            // Reads every column of VIEW_SPOTCRANE for one spot_id and returns the first result
            // table unmapped, in the same way as getSpotHydModelBySpotId.
            string sql = "select * from VIEW_SPOTCRANE where spot_id = @spotId";
            MySqlParameter[] parameters = {
					new MySqlParameter("@spotId", MySqlDbType.VarChar)};
            parameters[0].Value = spotId;
            return MySqlHelper.Query(sql, parameters).Tables[0];
        }

        /// <summary>
        /// 更新状态和水位
        /// </summary>
        /// <param name="spotModel"></param>
        /// <returns></returns>
        public CommonSql updateStateSql(ZalbeNo.Model.FIRE_PATROL_SPOT spotModel)
        {
            // Changes only STATE and WATER, and selects rows by RFID rather than ID, so every spot
            // sharing that RFID is updated when the caller runs the statement.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_PATROL_SPOT set ");
            strSql.Append("STATE=@STATE, ");
            strSql.Append("WATER=@WATER ");
            strSql.Append(" where RFID=@RFID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@STATE", MySqlDbType.VarChar,36),
					new MySqlParameter("@WATER", MySqlDbType.VarChar),
					new MySqlParameter("@RFID", MySqlDbType.VarChar,50)};
            // Only the STATE, WATER and RFID properties of spotModel are read; all other
            // properties are ignored.
            parameters[0].Value = spotModel.STATE;
            parameters[1].Value = spotModel.WATER;
            parameters[2].Value = spotModel.RFID;

            CommonSql rows = new CommonSql();
            rows.sql = strSql.ToString();
            rows.param = parameters;
            return rows;
        }

        #endregion  BasicMethod
    }
}
