/*
 * Reads and writes visitor registration rows in the MySQL table TBL_VISITOR_IN, implementing
 * ITBL_VISITOR_IN. Each method builds its SQL as text, binds values through MySqlParameter
 * objects, and passes both to the shared MySqlHelper; the class keeps no state between calls. Rows
 * that are read come back as DataSet or DataTable and are mapped to model objects by
 * DataRowToModel, which GetModel and DataTableToList reuse. Comma-separated ID lists for bulk
 * delete and state changes go through BuildIdListParameters, while filter and sort text for
 * GetList, GetRecordCount and QueryPage is appended to the SQL as given.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.Common;
using ZalbeNo.Model.OA;
using ZalbeNo.IDAL.OA;
using System.Collections.Generic;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.OA
{
	/// <summary>
	/// 数据访问类:TBL_VISITOR_IN
	/// </summary>
	public class TBL_VISITOR_IN:ITBL_VISITOR_IN
	{
		/// <summary>
		/// The class has no fields, so every method works only on its arguments and the database.
		/// </summary>
		public TBL_VISITOR_IN()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from TBL_VISITOR_IN");
			strSql.Append(" where ID=@ID ");
			// The size 36 matches the ID parameter width used everywhere in this class, including
			// the per-item ID parameters built by BuildIdListParameters.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA.TBL_VISITOR_IN model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into TBL_VISITOR_IN(");
			strSql.Append("ID,NAME,SEX,AGE,UNIT,NATION,ADDR,H_REG,ID_NUM,ID_PIC,V_PIC,M_ID,M_ADDR,GOODS,DRICAR,REGISTERTIME,STATE,EXTEND1,EXTEND2,EXTEND3,EXTEND4,ORG_ID)");
			strSql.Append(" values (");
			strSql.Append("@ID,@NAME,@SEX,@AGE,@UNIT,@NATION,@ADDR,@H_REG,@ID_NUM,@ID_PIC,@V_PIC,@M_ID,@M_ADDR,@GOODS,@DRICAR,@REGISTERTIME,@STATE,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@ORG_ID)");
			// Values are bound by array index in the lines below, so adding, removing or
			// reordering a parameter here means shifting every later index assignment to match.
			// The two picture columns are typed Blob with no size.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,40),
					new MySqlParameter("@SEX", MySqlDbType.VarChar,2),
					new MySqlParameter("@AGE", MySqlDbType.Int32,4),
					new MySqlParameter("@UNIT", MySqlDbType.VarChar,40),
					new MySqlParameter("@NATION", MySqlDbType.VarChar,30),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,100),
					new MySqlParameter("@H_REG", MySqlDbType.VarChar,100),
					new MySqlParameter("@ID_NUM", MySqlDbType.VarChar,20),
					new MySqlParameter("@ID_PIC", MySqlDbType.Blob),
					new MySqlParameter("@V_PIC", MySqlDbType.Blob),
					new MySqlParameter("@M_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@M_ADDR", MySqlDbType.VarChar,50),
					new MySqlParameter("@GOODS", MySqlDbType.VarChar,100),
					new MySqlParameter("@DRICAR", MySqlDbType.VarChar,40),
					new MySqlParameter("@REGISTERTIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,2),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,200),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,200)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.NAME;
			parameters[2].Value = model.SEX;
			parameters[3].Value = model.AGE;
			parameters[4].Value = model.UNIT;
			parameters[5].Value = model.NATION;
			parameters[6].Value = model.ADDR;
			parameters[7].Value = model.H_REG;
			parameters[8].Value = model.ID_NUM;
			parameters[9].Value = model.ID_PIC;
			parameters[10].Value = model.V_PIC;
			parameters[11].Value = model.M_ID;
			parameters[12].Value = model.M_ADDR;
			parameters[13].Value = model.GOODS;
			parameters[14].Value = model.DRICAR;
			parameters[15].Value = model.REGISTERTIME;
			parameters[16].Value = model.STATE;
			parameters[17].Value = model.EXTEND1;
			parameters[18].Value = model.EXTEND2;
			parameters[19].Value = model.EXTEND3;
			parameters[20].Value = model.EXTEND4;
			parameters[21].Value = model.ORG_ID;
			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			// Reports success when the insert affected at least one row.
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
		public bool Update(ZalbeNo.Model.OA.TBL_VISITOR_IN model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TBL_VISITOR_IN set ");
			strSql.Append("NAME=@NAME,");
			strSql.Append("SEX=@SEX,");
			strSql.Append("AGE=@AGE,");
			strSql.Append("UNIT=@UNIT,");
			strSql.Append("NATION=@NATION,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("H_REG=@H_REG,");
			strSql.Append("ID_NUM=@ID_NUM,");
			strSql.Append("ID_PIC=@ID_PIC,");
			strSql.Append("V_PIC=@V_PIC,");
			strSql.Append("M_ID=@M_ID,");
			strSql.Append("M_ADDR=@M_ADDR,");
			strSql.Append("GOODS=@GOODS,");
			strSql.Append("DRICAR=@DRICAR,");
			strSql.Append("REGISTERTIME=@REGISTERTIME,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("EXTEND1=@EXTEND1,");
			strSql.Append("EXTEND2=@EXTEND2,");
			strSql.Append("EXTEND3=@EXTEND3,");
			strSql.Append("EXTEND4=@EXTEND4");
			strSql.Append(" where ID=@ID ");
			// Unlike Add, this array has no ORG_ID entry and puts @ID last at index 20, so the
			// index assignments below differ from Add's by one position.
			MySqlParameter[] parameters = {
					new MySqlParameter("@NAME", MySqlDbType.VarChar,40),
					new MySqlParameter("@SEX", MySqlDbType.VarChar,2),
					new MySqlParameter("@AGE", MySqlDbType.Int32,4),
					new MySqlParameter("@UNIT", MySqlDbType.VarChar,40),
					new MySqlParameter("@NATION", MySqlDbType.VarChar,30),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,100),
					new MySqlParameter("@H_REG", MySqlDbType.VarChar,100),
					new MySqlParameter("@ID_NUM", MySqlDbType.VarChar,20),
					new MySqlParameter("@ID_PIC", MySqlDbType.Blob),
					new MySqlParameter("@V_PIC", MySqlDbType.Blob),
					new MySqlParameter("@M_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@M_ADDR", MySqlDbType.VarChar,50),
					new MySqlParameter("@GOODS", MySqlDbType.VarChar,100),
					new MySqlParameter("@DRICAR", MySqlDbType.VarChar,40),
					new MySqlParameter("@REGISTERTIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,2),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,200),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.NAME;
			parameters[1].Value = model.SEX;
			parameters[2].Value = model.AGE;
			parameters[3].Value = model.UNIT;
			parameters[4].Value = model.NATION;
			parameters[5].Value = model.ADDR;
			parameters[6].Value = model.H_REG;
			parameters[7].Value = model.ID_NUM;
			parameters[8].Value = model.ID_PIC;
			parameters[9].Value = model.V_PIC;
			parameters[10].Value = model.M_ID;
			parameters[11].Value = model.M_ADDR;
			parameters[12].Value = model.GOODS;
			parameters[13].Value = model.DRICAR;
			parameters[14].Value = model.REGISTERTIME;
			parameters[15].Value = model.STATE;
			parameters[16].Value = model.EXTEND1;
			parameters[17].Value = model.EXTEND2;
			parameters[18].Value = model.EXTEND3;
			parameters[19].Value = model.EXTEND4;
			parameters[20].Value = model.ID;

			// Returns false when no row has the given ID, because zero rows are affected then.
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
			strSql.Append("delete from TBL_VISITOR_IN ");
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
			List<MySqlParameter> parameters = new List<MySqlParameter>();
			// Each ID becomes its own parameter, and the returned names such as
			// "@IDLIST0,@IDLIST1" are placed inside the IN clause. This way no ID text is ever
			// concatenated into the SQL.
			string idNames = BuildIdListParameters(IDlist, parameters);
			strSql.Append("delete from TBL_VISITOR_IN ");
			strSql.Append(" where ID in ("+idNames + ")  ");
			// True when at least one listed ID matched a row, even if others did not.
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
		public ZalbeNo.Model.OA.TBL_VISITOR_IN GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The column list leaves out ORG_ID, so a model returned here has ORG_ID unset by
			// DataRowToModel.
			strSql.Append("select ID,NAME,SEX,AGE,UNIT,NATION,ADDR,H_REG,ID_NUM,ID_PIC,V_PIC,M_ID,M_ADDR,GOODS,DRICAR,REGISTERTIME,STATE,EXTEND1,EXTEND2,EXTEND3,EXTEND4 from TBL_VISITOR_IN ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			// This instance is never returned; the result is either the mapped first row or null.
			ZalbeNo.Model.OA.TBL_VISITOR_IN model=new ZalbeNo.Model.OA.TBL_VISITOR_IN();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// ID is compared for equality, so normally at most one row matches; only Rows[0] is
			// mapped. Returns null when nothing matches.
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
		public ZalbeNo.Model.OA.TBL_VISITOR_IN DataRowToModel(DataRow row)
		{
			// A null row gives an empty model rather than null. Only the columns named below are
			// read, so extra columns such as ORG_NAME from QueryPage are ignored. If a named
			// column is absent from the row's table, indexing it throws.
			ZalbeNo.Model.OA.TBL_VISITOR_IN model=new ZalbeNo.Model.OA.TBL_VISITOR_IN();
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					// Database NULL arrives as DBNull.Value, which is not C# null, so these checks
					// pass and ToString() stores an empty string.
					model.ID=row["ID"].ToString();
				}
				if(row["NAME"]!=null)
				{
					model.NAME=row["NAME"].ToString();
				}
				if(row["SEX"]!=null)
				{
					model.SEX=row["SEX"].ToString();
				}
				// DBNull.ToString() is "", so a NULL AGE is skipped instead of reaching
				// decimal.Parse; for example "25" becomes 25m.
				if(row["AGE"]!=null && row["AGE"].ToString()!="")
				{
					model.AGE=decimal.Parse(row["AGE"].ToString());
				}
				if(row["UNIT"]!=null)
				{
					model.UNIT=row["UNIT"].ToString();
				}
				if(row["NATION"]!=null)
				{
					model.NATION=row["NATION"].ToString();
				}
				if(row["ADDR"]!=null)
				{
					model.ADDR=row["ADDR"].ToString();
				}
				if(row["H_REG"]!=null)
				{
					model.H_REG=row["H_REG"].ToString();
				}
				if(row["ID_NUM"]!=null)
				{
					model.ID_NUM=row["ID_NUM"].ToString();
				}
				// The empty-string test skips DBNull, which could not be cast to byte[]; a
				// non-null blob is assigned directly as the array held in the row.
				if(row["ID_PIC"]!=null && row["ID_PIC"].ToString()!="")
				{
					model.ID_PIC=(byte[])row["ID_PIC"];
				}
				if(row["V_PIC"]!=null && row["V_PIC"].ToString()!="")
				{
					model.V_PIC=(byte[])row["V_PIC"];
				}
				if(row["M_ID"]!=null)
				{
					model.M_ID=row["M_ID"].ToString();
				}
				if(row["M_ADDR"]!=null)
				{
					model.M_ADDR=row["M_ADDR"].ToString();
				}
				if(row["GOODS"]!=null)
				{
					model.GOODS=row["GOODS"].ToString();
				}
				if(row["DRICAR"]!=null)
				{
					model.DRICAR=row["DRICAR"].ToString();
				}
				if(row["REGISTERTIME"]!=null)
				{
					model.REGISTERTIME=row["REGISTERTIME"].ToString();
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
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
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,NAME,SEX,AGE,UNIT,NATION,ADDR,H_REG,ID_NUM,ID_PIC,V_PIC,M_ID,M_ADDR,GOODS,DRICAR,REGISTERTIME,STATE,EXTEND1,EXTEND2,EXTEND3,EXTEND4 ");
			strSql.Append(" FROM TBL_VISITOR_IN ");
			// Whitespace-only input means no filter. Any other text is appended verbatim after
			// "where", so it must already be valid SQL.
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
			strSql.Append("select count(1) FROM TBL_VISITOR_IN ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null result from GetSingle is reported as 0. Otherwise the COUNT value is
			// converted with Convert.ToInt32.
			object obj = MySqlHelper.GetSingle(strSql.ToString());
			if (obj == null) {
				return 0;
			} else {
				return Convert.ToInt32(obj);
			}
		}

        /// <summary>
        /// 获取单位内部登记未离开的访客列表
        /// </summary>
        /// <param name="orgId">单位Id</param>
        /// <returns></returns>
        public DataTable getVisInTree(string orgId)
        {
            // The columns are aliased id, name and pid, with the organisation ID as the parent id,
            // so each row can serve as a child node under its organisation. Only rows whose STATE
            // is '0' are returned.
            string sql = "select v.id id,v.name name,v.org_id pid from tbl_visitor_in v where v.org_id = @ORG_ID and state = '0'";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,200)};
            parameters[0].Value = orgId;
            return MySqlHelper.Query(sql, parameters).Tables[0];
        }

        /// <summary>
        /// 访客放行或销假
        /// </summary>
        /// <param name="visin_ids">访客登记Id,多个以','隔开</param>
        /// <param name="state">状态:0-未放行,1-销假,2-放行</param>
        /// <returns></returns>
        public bool UpdateState(string visin_ids,string state)
        {
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            // @STATE is added before the ID parameters. Order in the list does not affect binding
            // because each parameter is matched by name.
            MySqlParameter stateParameter = new MySqlParameter("@STATE", MySqlDbType.VarChar, 2);
            stateParameter.Value = state;
            parameters.Add(stateParameter);
            string idNames = BuildIdListParameters(visin_ids, parameters);
            string sql = "update TBL_VISITOR_IN set STATE = @STATE where ID in (" + idNames + ")";
            try
            {
                // The affected-row count is ignored, so true means only that no exception was
                // thrown, even if no ID matched. Any exception from the helper is caught and
                // returned as false.
                MySqlHelper.ExecuteSql(sql, parameters.ToArray());
                return true;
            }
            catch
            {
                return false;
            }
        }

		/// <summary>
		/// 将以','隔开的Id列表转换为参数,返回参数名列表
		/// </summary>
		private static string BuildIdListParameters(string idList, List<MySqlParameter> parameters)
		{
			StringBuilder names = new StringBuilder();
			int index = 0;
			// A null list is treated as empty, which adds no parameters and returns "".
			foreach (string part in (idList ?? "").Split(','))
			{
				// Surrounding spaces and single or double quotes are removed from each item. For
				// example "a, 'b',,\"c\"" yields values a, b and c.
				string id = part.Trim().Trim('\'', '"').Trim();
				if (id.Length == 0)
				{
					// Empty items are skipped without using up an index, so the names stay
					// consecutive: the example above gives @IDLIST0, @IDLIST1 and @IDLIST2.
					continue;
				}
				// The IDLIST prefix keeps these names apart from @STATE, which UpdateState puts in
				// the same list.
				string name = "@IDLIST" + index;
				index++;
				MySqlParameter parameter = new MySqlParameter(name, MySqlDbType.VarChar, 36);
				parameter.Value = id;
				parameters.Add(parameter);
				if (names.Length > 0)
				{
					names.Append(",");
				}
				names.Append(name);
			}
			return names.ToString();
		}

		/// <summary>
		/// 将不合标准的Table转换为List
		/// </summary>
		private List<ZalbeNo.Model.OA.TBL_VISITOR_IN> DataTableToList(DataTable dt)
		{
			List<ZalbeNo.Model.OA.TBL_VISITOR_IN> modelList = new List<ZalbeNo.Model.OA.TBL_VISITOR_IN>();
			// An empty table yields an empty list, never null.
			if (dt.Rows.Count > 0)
			{
				foreach(DataRow row in dt.Rows)
				{
					modelList.Add(DataRowToModel(row));
				}
			}
			return modelList;
		}


		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		/// <param name="PageIndex">页码</param>
		/// <param name="PageSize">每页记录数</param>
		/// <param name="strwhere">查询条件</param>
		/// <param name="order">排序字段</param>
		/// <returns>返回IList<TBL_VISITOR_IN></returns>
		public List<ZalbeNo.Model.OA.TBL_VISITOR_IN> QueryList( int PageIndex, int PageSize, string strwhere, string order) {
			// Each row of the page is mapped by DataRowToModel. Because QueryPage selects t.*,
			// ORG_ID is present in the table, but DataRowToModel does not read it, and the extra
			// ORG_NAME column is dropped.
			return DataTableToList(QueryPage(PageIndex, PageSize, strwhere, order));
		}


		/// <summary>
		/// 分页获取表格数据
		/// </summary>
		/// <param name="PageIndex">页码</param>
		/// <param name="PageSize">每页记录数</param>
		/// <param name="strwhere">查询条件</param>
		/// <param name="order">排序字段</param>
		/// <returns>返回DataTable</returns>
		public DataTable QueryPage( int PageIndex, int PageSize, string strwhere, string order) {
			// PageIndex counts from 1. For example, PageIndex 3 with PageSize 20 gives offset 40,
			// so "limit 40, 20" returns rows 41 to 60.
			int startIdx = (PageIndex - 1) * PageSize;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT t.*, ");
            // The correlated subquery adds an ORG_NAME column looked up in FIRE_ORG for each row.
            // It is NULL when no organisation matches the row's ORG_ID.
            strSql.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME ");
            strSql.Append("FROM TBL_VISITOR_IN t ");
			// Here only null or "" skips the clause, unlike GetList, which trims first; both the
			// filter and the sort text are appended verbatim.
			if(strwhere!=null && strwhere!=""){
				strSql.Append(" where "+strwhere);
			}
			if(order!=null && order!=""){
				strSql.Append(" ORDER BY "+order);
			}
			strSql.Append(" limit " + startIdx.ToString() + ", " + PageSize.ToString());
			// Unlike GetList, this returns a DataTable directly through QueryTable.
			return MySqlHelper.QueryTable(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
