/*
 * Stores, reads and deletes TBL_EPUIP_ORG rows in MySQL through MySqlHelper; each row ties an
 * EPUIP_ID to an ORG_ID together with address, name, port, account and flag columns. Add inserts
 * seventeen columns and Update rewrites sixteen of them keyed by ID. Lookups by ID, by EPUIP_ID,
 * or by ORG_ID plus EPUIP_ID map the first hit through DataRowToModel, and QueryList pages through
 * QueryPage before converting rows with DataTableToList. getEpuIpByOrgId and
 * QueryFaceRecognitionEquipmentByOrgId return raw DataTables. Text in strWhere, strwhere, order
 * and condition is pasted into the SQL unchanged, while IDs and types are bound as parameters.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Common;
using ZalbeNo.Model.OA;
using System.Collections.Generic;
using RoadFlow.Utility;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.OA
{
	 	//TBL_EPUIP_ORG
		public class TBL_EPUIP_ORG:ITBL_EPUIP_ORG
	{
		/// <summary>
		/// The class holds no state, so instances are interchangeable and each call builds its SQL
		/// from scratch.
		/// </summary>
		public TBL_EPUIP_ORG()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Existence is decided by MySqlHelper.Exists on a count(1) query, with the ID bound as
			// VarChar of size 200.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from TBL_EPUIP_ORG");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,200)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA.TBL_EPUIP_ORG model)
		{
			// Parameters bind by name, so the order in the array need not follow the column list;
			// IS_Attendance is 12th in the SQL but index 15 in the array.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into TBL_EPUIP_ORG(");
            strSql.Append("ID,EPUIP_ID,ORG_ID,EXTEND1,EXTEND2,EXTEND3,EXTEND4,ADDR,NAME,FOUND_DATE,IS_DOORWAY,IS_Attendance,DVCADDRESS, DVCPORT,USERNAME,PASSWORD,SERVICEADDR )");
			strSql.Append(" values (");
			strSql.Append("@ID,@EPUIP_ID,@ORG_ID,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@ADDR,@NAME,@FOUND_DATE,@IS_DOORWAY,@IS_Attendance,@DVCADDRESS, @DVCPORT,@USERNAME,@PASSWORD,@SERVICEADDR)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,200),
					new MySqlParameter("@EPUIP_ID", MySqlDbType.VarChar,200),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,200),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,200),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@FOUND_DATE", MySqlDbType.VarChar,200),
					new MySqlParameter("@IS_DOORWAY", MySqlDbType.VarChar,200),
                    new MySqlParameter("@DVCADDRESS",MySqlDbType.VarChar,200),
                    new MySqlParameter("@DVCPORT",MySqlDbType.VarChar,200),
                    new MySqlParameter("@USERNAME",MySqlDbType.VarChar,200),
                    new MySqlParameter("@PASSWORD",MySqlDbType.VarChar,200),
                    new MySqlParameter("@IS_Attendance",MySqlDbType.VarChar,50),
                    new MySqlParameter("@SERVICEADDR",MySqlDbType.VarChar,200)
                    };
			// Each index here must match the position in the parameter array, not the column order
			// in the SQL: [11] to [14] are DVCADDRESS, DVCPORT, USERNAME and PASSWORD, [15] is
			// IS_Attendance and [16] is SERVICEADDR.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.EPUIP_ID;
			parameters[2].Value = model.ORG_ID;
			parameters[3].Value = model.EXTEND1;
			parameters[4].Value = model.EXTEND2;
			parameters[5].Value = model.EXTEND3;
			parameters[6].Value = model.EXTEND4;
			parameters[7].Value = model.ADDR;
			parameters[8].Value = model.NAME;
			parameters[9].Value = model.FOUND_DATE;
			parameters[10].Value = model.IS_DOORWAY;
            parameters[11].Value = model.DVCADDRESS;

            parameters[12].Value = model.DVCPORT;
            parameters[13].Value = model.USERNAME;
            parameters[14].Value = model.PASSWORD;
            parameters[15].Value = model.IS_Attendance;
            parameters[16].Value = model.SERVICEADDR;
			// Returns true when the insert reports at least one affected row.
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
		public bool Update(ZalbeNo.Model.OA.TBL_EPUIP_ORG model)
		{
			// Every column except ID is rewritten from the model's current values, so a caller
			// changing one field should first load the full record, for example through GetModel.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TBL_EPUIP_ORG set ");
			strSql.Append("EPUIP_ID=@EPUIP_ID,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("EXTEND1=@EXTEND1,");
			strSql.Append("EXTEND2=@EXTEND2,");
			strSql.Append("EXTEND3=@EXTEND3,");
			strSql.Append("EXTEND4=@EXTEND4,");
			strSql.Append("ADDR=@ADDR,");
			strSql.Append("NAME=@NAME,");
			strSql.Append("FOUND_DATE=@FOUND_DATE,");
			strSql.Append("IS_DOORWAY=@IS_DOORWAY,");
            strSql.Append("IS_Attendance=@IS_Attendance,");
            strSql.Append("DVCADDRESS=@DVCADDRESS,");
            strSql.Append("DVCPORT=@DVCPORT,");
            strSql.Append("USERNAME=@USERNAME," );
            strSql.Append("PASSWORD=@PASSWORD,");
            strSql.Append("SERVICEADDR=@SERVICEADDR");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@EPUIP_ID", MySqlDbType.VarChar,200),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,200),
					new MySqlParameter("@ADDR", MySqlDbType.VarChar,200),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,200),
					new MySqlParameter("@FOUND_DATE", MySqlDbType.VarChar,200),
					new MySqlParameter("@IS_DOORWAY", MySqlDbType.VarChar,1),
                    new MySqlParameter("@DVCADDRESS",MySqlDbType.VarChar,200),
                    new MySqlParameter("@DVCPORT",MySqlDbType.VarChar,200),
                    new MySqlParameter("@USERNAME",MySqlDbType.VarChar,200),
                    new MySqlParameter("@PASSWORD",MySqlDbType.VarChar,200),
                    new MySqlParameter("@SERVICEADDR",MySqlDbType.VarChar,200),
                    new MySqlParameter("@IS_Attendance",MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,200)};
			// The indexes follow this array's own order, which differs from Add: [14] is
			// SERVICEADDR, [15] is IS_Attendance, and [16] is the ID used by the where clause.
			parameters[0].Value = model.EPUIP_ID;
			parameters[1].Value = model.ORG_ID;
			parameters[2].Value = model.EXTEND1;
			parameters[3].Value = model.EXTEND2;
			parameters[4].Value = model.EXTEND3;
			parameters[5].Value = model.EXTEND4;
			parameters[6].Value = model.ADDR;
			parameters[7].Value = model.NAME;
			parameters[8].Value = model.FOUND_DATE;
			parameters[9].Value = model.IS_DOORWAY;
            parameters[10].Value = model.DVCADDRESS;
            parameters[11].Value = model.DVCPORT;
            parameters[12].Value = model.USERNAME;
            parameters[13].Value = model.PASSWORD;
            parameters[14].Value = model.SERVICEADDR;
            parameters[15].Value = model.IS_Attendance;
			parameters[16].Value = model.ID;

			// A false result means the update reported no affected row, for example when no row
			// has this ID.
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
			
			// Deletes by primary ID only, and returns false when nothing matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TBL_EPUIP_ORG ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,200)			};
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
			strSql.Append("delete from TBL_EPUIP_ORG ");
			MySqlParameter[] parameters;
			// BuildInClause yields the placeholder list and, through the out argument, the
			// matching parameters; both must be used together in the ExecuteSql call.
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
		public ZalbeNo.Model.OA.TBL_EPUIP_ORG GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
            // The select list must cover every column DataRowToModel reads, or the row indexer
            // throws.
            strSql.Append("select ID,EPUIP_ID,ORG_ID,EXTEND1,EXTEND2,EXTEND3,EXTEND4,ADDR,NAME,FOUND_DATE,IS_DOORWAY,IS_Attendance,DVCADDRESS,DVCPORT,USERNAME,PASSWORD,SERVICEADDR from TBL_EPUIP_ORG ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,200)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.OA.TBL_EPUIP_ORG model=new ZalbeNo.Model.OA.TBL_EPUIP_ORG();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// Only the first row is mapped, and a missing ID returns null.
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
		public ZalbeNo.Model.OA.TBL_EPUIP_ORG DataRowToModel(DataRow row)
		{
			// A new model is returned even for a null row, and each SQL NULL becomes an empty
			// string because DBNull.ToString() returns "".
			ZalbeNo.Model.OA.TBL_EPUIP_ORG model=new ZalbeNo.Model.OA.TBL_EPUIP_ORG();
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["EPUIP_ID"]!=null)
				{
					model.EPUIP_ID=row["EPUIP_ID"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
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
				if(row["ADDR"]!=null)
				{
					model.ADDR=row["ADDR"].ToString();
				}
				if(row["NAME"]!=null)
				{
					model.NAME=row["NAME"].ToString();
				}
				if(row["FOUND_DATE"]!=null)
				{
					model.FOUND_DATE=row["FOUND_DATE"].ToString();
				}
				if(row["IS_DOORWAY"]!=null)
				{
					model.IS_DOORWAY=row["IS_DOORWAY"].ToString();
				}
                // IS_Attendance is read like the other columns, so any query passed in here must
                // select it.
                if (row["IS_Attendance"] != null)
                {
                    model.IS_Attendance = row["IS_Attendance"].ToString();
                }
                if (row["DVCADDRESS"] != null)
                {
                    model.DVCADDRESS = row["DVCADDRESS"].ToString();
                }
                if (row["DVCPORT"] != null)
                {
                    model.DVCPORT = row["DVCPORT"].ToString();
                }
                if (row["USERNAME"] != null)
                {
                    model.USERNAME = row["USERNAME"].ToString();
                }
                if (row["PASSWORD"] != null)
                {
                    model.PASSWORD = row["PASSWORD"].ToString();
                }
                if (row["SERVICEADDR"] != null)
                {
                    model.SERVICEADDR = row["SERVICEADDR"].ToString();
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
            strSql.Append("select ID,EPUIP_ID,ORG_ID,EXTEND1,EXTEND2,EXTEND3,EXTEND4,ADDR,NAME,FOUND_DATE,IS_DOORWAY,IS_Attendance,DVCADDRESS,DVCPORT,USERNAME,PASSWORD,SERVICEADDR ");
			strSql.Append(" FROM TBL_EPUIP_ORG ");
			// A null strWhere throws on Trim, while empty or whitespace means the whole table is
			// returned.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MySqlHelper.Query(strSql.ToString());
		}

		// <summary>
		// 获得记录总数
		// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM TBL_EPUIP_ORG ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null scalar gives 0, and any other value is converted with Convert.ToInt32.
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
        /// 根据设备Id得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.OA.TBL_EPUIP_ORG EpuIdGetModel(string EpuId)
        {
            // Matches on EPUIP_ID instead of the primary ID; with no ORDER BY, when several rows
            // share an EPUIP_ID the one returned is whichever MySQL yields first.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,EPUIP_ID,ORG_ID,EXTEND1,EXTEND2,EXTEND3,EXTEND4,ADDR,NAME,FOUND_DATE,IS_DOORWAY,IS_Attendance,DVCADDRESS,DVCPORT,USERNAME,PASSWORD,SERVICEADDR  from TBL_EPUIP_ORG ");
            strSql.Append(" where EPUIP_ID=@EPUIP_ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@EPUIP_ID", MySqlDbType.VarChar,200)			};
            parameters[0].Value = EpuId;

            ZalbeNo.Model.OA.TBL_EPUIP_ORG model = new ZalbeNo.Model.OA.TBL_EPUIP_ORG();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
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
        /// 根据组织机构Id和设备Id得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.OA.TBL_EPUIP_ORG EpuIdGetModel(string orgId,string EpuId)
        {
            // Adding ORG_ID narrows the match to one organisation's rows for the given EPUIP_ID,
            // and null is still returned when nothing matches.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,EPUIP_ID,ORG_ID,EXTEND1,EXTEND2,EXTEND3,EXTEND4,ADDR,NAME,FOUND_DATE,IS_DOORWAY,IS_Attendance,DVCADDRESS,DVCPORT,USERNAME,PASSWORD,SERVICEADDR  from TBL_EPUIP_ORG ");
            strSql.Append(" where ORG_ID = @ORG_ID and EPUIP_ID=@EPUIP_ID ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,200),
					new MySqlParameter("@EPUIP_ID", MySqlDbType.VarChar,200)			};
            parameters[0].Value = orgId;
            parameters[1].Value = EpuId;

            ZalbeNo.Model.OA.TBL_EPUIP_ORG model = new ZalbeNo.Model.OA.TBL_EPUIP_ORG();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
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
		/// Returns an empty list, never null, when the table has no rows.
		/// </summary>
		private List<ZalbeNo.Model.OA.TBL_EPUIP_ORG> DataTableToList(DataTable dt)
		{
			List<ZalbeNo.Model.OA.TBL_EPUIP_ORG> modelList = new List<ZalbeNo.Model.OA.TBL_EPUIP_ORG>();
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
		/// Converts one page of QueryPage rows into models, so the page arithmetic there applies
		/// here too.
		/// </summary>
		public List<ZalbeNo.Model.OA.TBL_EPUIP_ORG> QueryList(int PageIndex, int PageSize, string strwhere, string order)
		{
			return DataTableToList(QueryPage(PageIndex,PageSize,strwhere,order));
		}

		/// <summary>
		/// 分页查询
		/// </summary>
		public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
		{
			// PageIndex starts at 1: PageIndex 2 with PageSize 15 gives FirstRow 15, so "limit 15,
			// 15" returns rows 16 to 30.
			int FirstRow= (PageIndex-1)*PageSize;	
			StringBuilder strSql =new StringBuilder();
            strSql.Append("SELECT t.* ");
			strSql.Append("FROM TBL_EPUIP_ORG t ");
			if(strwhere != null && strwhere !="")
			{
				strSql.Append(" where "+strwhere);
			}

			if (order != null && order != "")
			{
				strSql.Append(" ORDER BY "+order);
			}
			// The offset and count are integers written straight into the text, and the optional
			// where and order text comes before them.
			strSql.Append(" limit "+FirstRow.ToString()+", "+PageSize.ToString());

			return MySqlHelper.QueryTable(strSql.ToString());
		}

        /// <summary>
        /// 根据OrgId查询仪器设备
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="type"></param>
        public DataTable getEpuIpByOrgId(string orgId, string type)
        {
            // The organisation is always required, and the type filter on extend2 is appended only
            // when type has text.
            string strSql = "select * from tbl_epuip_org where org_id = @ORG_ID";
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@ORG_ID", orgId));
            // A null or empty type returns all of the organisation's rows whatever their extend2
            // value.
            if (!string.IsNullOrEmpty(type))
            {
                // A comma-separated type gets one numbered parameter per piece: "a,b,c" becomes
                // "extend2 in (@TYPE0,@TYPE1,@TYPE2)" with three bound values. The pieces are not
                // trimmed, so "a, b" compares against " b" with its leading space.
                if (type.IndexOf(",") != -1)
                {
                    string[] types = type.Split(',');
                    string t = "";
                    for (int i = 0; i < types.Length; i++)
                    {
                        parameters.Add(new MySqlParameter("@TYPE" + i, types[i]));
                        if (i == 0)
                        {
                            t = "@TYPE" + i;
                        }
                        else
                        {
                            t = t + "," + "@TYPE" + i;
                        }
                    }
                    strSql = strSql + " and extend2 in (" + t + ")";
                }
                else
                {
                    // A single value uses the unnumbered @TYPE, which cannot clash with @TYPE0 and
                    // the others because only one branch runs.
                    strSql = strSql + " and extend2 = @TYPE";
                    parameters.Add(new MySqlParameter("@TYPE", type));
                }

            }
            return MySqlHelper.Query(strSql, parameters.ToArray()).Tables[0];
        }

        /// <summary>
        /// 根据OrgId查询启用的球机
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="type"></param>
        public DataTable getEpuIpByOrgId(string orgId, string type, string inorout)
        {
            // All three values must match exactly, with inorout compared to IS_DOORWAY, and only
            // the EPUIP_ID column is returned.
            string strSql = "select EPUIP_ID from tbl_epuip_org where org_id = @ORG_ID and extend2 = @TYPE and IS_DOORWAY= @IS_DOORWAY";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@ORG_ID", orgId),
                    new MySqlParameter("@TYPE", type),
                    new MySqlParameter("@IS_DOORWAY", inorout)			};
            return MySqlHelper.Query(strSql, parameters).Tables[0];
        }


        /// <summary>
        /// 根据部门Id查询人脸识别设备
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>返回设备信息</returns>
        public DataTable QueryFaceRecognitionEquipmentByOrgId(string condition)
        {
            // Only the Id and ADDR columns are returned, which keeps the result small for
            // selection lists.
            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append("SELECT teo.Id,teo.ADDR FROM TBL_EPUIP_ORG teo");
            
            // condition is inserted after "where" as given, so it must be a complete boolean
            // expression; null or empty returns every row of the table.
            if (!string.IsNullOrEmpty(condition))
            {
                sqlStr.Append(" where " + condition);
            }
            return MySqlHelper.QueryTable(sqlStr.ToString());
        }
		#endregion  BasicMethod
	}
}
