/*
 * Reads and writes rows of the MySQL table TBL_VISITOR_REG, converting them to and from the
 * ZalbeNo.Model.OA.TBL_VISITOR_REG model through the static ZalbeNo.Common.MySqlHelper. Inserts,
 * updates, deletes and key lookups bind their values as MySqlParameter objects. The list, count
 * and page queries instead append caller-supplied where and order-by text directly into the SQL
 * string. Rows that carry an ORG_NAME column, taken from fire_org, are mapped by DataRowToModel,
 * which GetModel, GetModelByImageID and the paged QueryList path share. The trimmed lookup by
 * identity number uses DataRowToModel2. The class has no fields, so its methods can be called in
 * any order on any instance.
 */
using System;
using System.Data;
using System.Text;
using RoadFlow.Utility;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Common;
using System.Collections.Generic;
using ZalbeNo.Model;
namespace ZalbeNo.OracleDAL.OA
{
	/// <summary>
	/// 数据访问类:TBL_VISITOR_REG
	/// </summary>
	public class TBL_VISITOR_REG : ITBL_VISITOR_REG
	{
		public TBL_VISITOR_REG()
		{}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// The count(1) result and the bound key go to MySqlHelper.Exists, and its answer is
			// returned unchanged.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from TBL_VISITOR_REG");
			strSql.Append(" where ID=@ID ");
			// ID is bound as a VarChar of at most 36 characters, the same size every ID and
			// IMAGEID parameter uses in this class, so keys are matched as strings.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return ZalbeNo.Common.MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.OA.TBL_VISITOR_REG model)
		{
			// The INSERT names 43 columns. Each @placeholder must match a parameter name in the
			// array below, and values are filled in by array index. A new column therefore needs a
			// column name, a placeholder, an array entry and an index assignment, all in the same
			// position.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into TBL_VISITOR_REG(");
			// ORG_NAME is not in this list; the read methods take it from fire_org, so this class
			// never stores it in TBL_VISITOR_REG.
			strSql.Append("ID,NAME,VED_MAN,VED_ID,REASON,VISIN_ID,VISIN_NAME,ABOUTTIME,REGISTERTIME,STATE,APPROVALTIME,EXTEND1,EXTEND2,EXTEND3,EXTEND4,ORG_ID, IDNUMBER, SEX, BIRTHDAY, NATION, ADDRESS, SIGNOFFICE, LEGALDATE, DEVICENUMBER, DEVICENAME, HOSTDEPTID, HOSTDEPT, PHONE, PEOPLENUM, CARID, BELONGINGS, IMAGEPATH, SIMILARDEGREE, REASONID, FEEDBACKINFO,MASTERVISITORUUID ,ENTOURAGENUM,LEAVETIME,COMPANY,IMAGEID,REMARK,VISITORRIGHTLIST,FIRESHIFTMAN)");
			strSql.Append(" values (");
			strSql.Append("@ID,@NAME,@VED_MAN,@VED_ID,@REASON,@VISIN_ID,@VISIN_NAME,@ABOUTTIME,@REGISTERTIME,@STATE,@APPROVALTIME,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@ORG_ID,@IDNUMBER,@SEX,@BIRTHDAY,@NATION,@ADDRESS,@SIGNOFFICE,@LEGALDATE,@DEVICENUMBER,@DEVICENAME,@HOSTDEPTID,@HOSTDEPT,@PHONE,@PEOPLENUM,@CARID,@BELONGINGS,@IMAGEPATH,@SIMILARDEGREE,@REASONID,@FEEDBACKINFO,@MASTERVISITORUUID ,@ENTOURAGENUM,@LEAVETIME,@COMPANY,@IMAGEID,@REMARK,@VISITORRIGHTLIST,@FIRESHIFTMAN)");
			// ABOUTTIME is the only parameter bound as Decimal. All the others are VarChar, so
			// times such as REGISTERTIME, APPROVALTIME and LEAVETIME are sent as text in whatever
			// format the model holds.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,40),
					new MySqlParameter("@VED_MAN", MySqlDbType.VarChar,40),
					new MySqlParameter("@VED_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@REASON", MySqlDbType.VarChar,100),
					new MySqlParameter("@VISIN_ID", MySqlDbType.VarChar,4000),
					new MySqlParameter("@VISIN_NAME", MySqlDbType.VarChar,4000),
					new MySqlParameter("@ABOUTTIME", MySqlDbType.Decimal,4),
					new MySqlParameter("@REGISTERTIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,2),
					new MySqlParameter("@APPROVALTIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,200),
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,200),
                    new MySqlParameter("@IDNUMBER", MySqlDbType.VarChar,200),
                    new MySqlParameter("@SEX", MySqlDbType.VarChar,200),
                    new MySqlParameter("@BIRTHDAY", MySqlDbType.VarChar,200),
                    new MySqlParameter("@NATION", MySqlDbType.VarChar,200),
                    new MySqlParameter("@ADDRESS", MySqlDbType.VarChar,200),
                    new MySqlParameter("@SIGNOFFICE", MySqlDbType.VarChar,200),
                    new MySqlParameter("@LEGALDATE", MySqlDbType.VarChar,200),
                    new MySqlParameter("@DEVICENUMBER", MySqlDbType.VarChar,200),
                    new MySqlParameter("@DEVICENAME", MySqlDbType.VarChar,200),
                    new MySqlParameter("@HOSTDEPTID", MySqlDbType.VarChar,200),
                    new MySqlParameter("@HOSTDEPT", MySqlDbType.VarChar,200),
                    new MySqlParameter("@PHONE", MySqlDbType.VarChar,200),
                    new MySqlParameter("@PEOPLENUM", MySqlDbType.VarChar),
                    new MySqlParameter("@CARID", MySqlDbType.VarChar,200),
                    new MySqlParameter("@BELONGINGS", MySqlDbType.VarChar,200),
                    new MySqlParameter("@IMAGEPATH", MySqlDbType.VarChar,200),
                    new MySqlParameter("@SIMILARDEGREE", MySqlDbType.VarChar,200),
                    new MySqlParameter("@REASONID", MySqlDbType.VarChar,200),
                    new MySqlParameter("@FEEDBACKINFO", MySqlDbType.VarChar,200),
                    new MySqlParameter("@MASTERVISITORUUID", MySqlDbType.VarChar,36),
                    new MySqlParameter("@ENTOURAGENUM", MySqlDbType.VarChar,10),
                    new MySqlParameter("@LEAVETIME", MySqlDbType.VarChar,50),
                    new MySqlParameter("@COMPANY", MySqlDbType.VarChar,200),
                    new MySqlParameter("@IMAGEID", MySqlDbType.VarChar,36),
                    new MySqlParameter("@REMARK", MySqlDbType.VarChar,1000),
                    new MySqlParameter("@VISITORRIGHTLIST", MySqlDbType.VarChar,1000),
                    new MySqlParameter("@FIRESHIFTMAN", MySqlDbType.VarChar,200)};
			// The caller must fill model.ID, because nothing here generates a key. Indexes 0 to 42
			// follow the array order above; for example, index 28 is PEOPLENUM and index 42 is
			// FIRESHIFTMAN.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.NAME;
			parameters[2].Value = model.VED_MAN;
			parameters[3].Value = model.VED_ID;
			parameters[4].Value = model.REASON;
			parameters[5].Value = model.VISIN_ID;
			parameters[6].Value = model.VISIN_NAME;
			parameters[7].Value = model.ABOUTTIME;
			parameters[8].Value = model.REGISTERTIME;
			parameters[9].Value = model.STATE;
			parameters[10].Value = model.APPROVALTIME;
			parameters[11].Value = model.EXTEND1;
			parameters[12].Value = model.EXTEND2;
			parameters[13].Value = model.EXTEND3;
			parameters[14].Value = model.EXTEND4;
            parameters[15].Value = model.ORG_ID;
            parameters[16].Value = model.IDNUMBER;
            parameters[17].Value = model.SEX;
            parameters[18].Value = model.BIRTHDAY;
            parameters[19].Value = model.NATION;
            parameters[20].Value = model.ADDRESS;
            parameters[21].Value = model.SIGNOFFICE;
            parameters[22].Value = model.LEGALDATE;
            parameters[23].Value = model.DEVICENUMBER;
            parameters[24].Value = model.DEVICENAME;
            parameters[25].Value = model.HOSTDEPTID;
            parameters[26].Value = model.HOSTDEPT;
            parameters[27].Value = model.PHONE;
            parameters[28].Value = model.PEOPLENUM;
            parameters[29].Value = model.CARID;
            parameters[30].Value = model.BELONGINGS;
            parameters[31].Value = model.IMAGEPATH;
            parameters[32].Value = model.SIMILARDEGREE;
            parameters[33].Value = model.REASONID;
            parameters[34].Value = model.FEEDBACKINFO;
            parameters[35].Value = model.MASTERVISITORUUID;
            parameters[36].Value = model.ENTOURAGENUM;
            parameters[37].Value = model.LEAVETIME;
            parameters[38].Value = model.COMPANY;
            parameters[39].Value = model.IMAGEID;
            parameters[40].Value = model.REMARK;
            parameters[41].Value = model.VISITORRIGHTLIST;
            parameters[42].Value = model.FIRESHIFTMAN;
			// ExecuteSql reports the number of affected rows. A single-row insert gives 1, and the
			// method turns that into true.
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
		public bool Update(ZalbeNo.Model.OA.TBL_VISITOR_REG model)
		{
			// Update rewrites all 42 non-key columns from the model. Any property the caller left
			// unset replaces the stored value. To change only a few fields, load the record first
			// (for example with GetModel), edit it, and pass it back.
			StringBuilder strSql=new StringBuilder();
			// The SET list must keep the same column order as the parameter array below, because
			// values are assigned by index.
			strSql.Append("update TBL_VISITOR_REG set ");
            strSql.Append("NAME=@NAME,");
            strSql.Append("VED_MAN=@VED_MAN,");
            strSql.Append("VED_ID=@VED_ID,");
            strSql.Append("REASON=@REASON,");
            strSql.Append("VISIN_ID=@VISIN_ID,");
            strSql.Append("VISIN_NAME=@VISIN_NAME,");
            strSql.Append("ABOUTTIME=@ABOUTTIME,");
            strSql.Append("REGISTERTIME=@REGISTERTIME,");
            strSql.Append("STATE=@STATE,");
            strSql.Append("APPROVALTIME=@APPROVALTIME,");
            strSql.Append("EXTEND1=@EXTEND1,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("EXTEND3=@EXTEND3,");
            strSql.Append("EXTEND4=@EXTEND4,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("IDNUMBER=@IDNUMBER,");
            strSql.Append("SEX=@SEX,");
            strSql.Append("BIRTHDAY=@BIRTHDAY,");
            strSql.Append("NATION=@NATION,");
            strSql.Append("ADDRESS=@ADDRESS,");
            strSql.Append("SIGNOFFICE=@SIGNOFFICE,");
            strSql.Append("LEGALDATE=@LEGALDATE,");
            strSql.Append("DEVICENUMBER=@DEVICENUMBER,");
            strSql.Append("DEVICENAME=@DEVICENAME,");
            strSql.Append("HOSTDEPTID=@HOSTDEPTID,");
            strSql.Append("HOSTDEPT=@HOSTDEPT,");
            strSql.Append("PHONE=@PHONE,");
            strSql.Append("PEOPLENUM=@PEOPLENUM,");
            strSql.Append("CARID=@CARID,");
            strSql.Append("BELONGINGS=@BELONGINGS,");
            strSql.Append("IMAGEPATH=@IMAGEPATH,");
            strSql.Append("SIMILARDEGREE=@SIMILARDEGREE,");
            strSql.Append("REASONID=@REASONID,");
            strSql.Append("FEEDBACKINFO=@FEEDBACKINFO,");
            strSql.Append("MASTERVISITORUUID=@MASTERVISITORUUID,");
            strSql.Append("ENTOURAGENUM=@ENTOURAGENUM,");
            strSql.Append("LEAVETIME=@LEAVETIME,");
            strSql.Append("COMPANY=@COMPANY,");
            strSql.Append("IMAGEID=@IMAGEID,");
            strSql.Append("REMARK=@REMARK,");
            strSql.Append("VISITORRIGHTLIST=@VISITORRIGHTLIST,");
            strSql.Append("FIRESHIFTMAN=@FIRESHIFTMAN");
			// The row to change is chosen only by ID. The other columns, including ORG_ID, can all
			// be changed freely.
			strSql.Append(" where ID=@ID ");
			// Unlike Add, @ID comes last here (index 42) because it appears only in the WHERE
			// clause. Every other field is one index lower than in Add; for example, NAME is 0
			// here but 1 in Add.
			MySqlParameter[] parameters = {
					new MySqlParameter("@NAME", MySqlDbType.VarChar,40),
					new MySqlParameter("@VED_MAN", MySqlDbType.VarChar,40),
					new MySqlParameter("@VED_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@REASON", MySqlDbType.VarChar,100),
					new MySqlParameter("@VISIN_ID", MySqlDbType.VarChar,4000),
					new MySqlParameter("@VISIN_NAME", MySqlDbType.VarChar,4000),
					new MySqlParameter("@ABOUTTIME", MySqlDbType.Decimal,4),
					new MySqlParameter("@REGISTERTIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@STATE", MySqlDbType.VarChar,2),
					new MySqlParameter("@APPROVALTIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTEND1", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND2", MySqlDbType.VarChar,200),
					new MySqlParameter("@EXTEND3", MySqlDbType.VarChar,200),
                    new MySqlParameter("@EXTEND4", MySqlDbType.VarChar,200),
                    new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,200),
                    new MySqlParameter("@IDNUMBER", MySqlDbType.VarChar,200),
                    new MySqlParameter("@SEX", MySqlDbType.VarChar,200),
                    new MySqlParameter("@BIRTHDAY", MySqlDbType.VarChar,200),
                    new MySqlParameter("@NATION", MySqlDbType.VarChar,200),
                    new MySqlParameter("@ADDRESS", MySqlDbType.VarChar,200),
                    new MySqlParameter("@SIGNOFFICE", MySqlDbType.VarChar,200),
                    new MySqlParameter("@LEGALDATE", MySqlDbType.VarChar,200),
                    new MySqlParameter("@DEVICENUMBER", MySqlDbType.VarChar,200),
                    new MySqlParameter("@DEVICENAME", MySqlDbType.VarChar,200),
                    new MySqlParameter("@HOSTDEPTID", MySqlDbType.VarChar,200),
                    new MySqlParameter("@HOSTDEPT", MySqlDbType.VarChar,200),
                    new MySqlParameter("@PHONE", MySqlDbType.VarChar,200),
                    new MySqlParameter("@PEOPLENUM", MySqlDbType.VarChar,200),
                    new MySqlParameter("@CARID", MySqlDbType.VarChar,200),
                    new MySqlParameter("@BELONGINGS", MySqlDbType.VarChar,200),
                    new MySqlParameter("@IMAGEPATH", MySqlDbType.VarChar,200),
                    new MySqlParameter("@SIMILARDEGREE", MySqlDbType.VarChar,200),
                    new MySqlParameter("@REASONID", MySqlDbType.VarChar,200),
                    new MySqlParameter("@FEEDBACKINFO", MySqlDbType.VarChar,200),
                    new MySqlParameter("@MASTERVISITORUUID", MySqlDbType.VarChar,36),
                    new MySqlParameter("@ENTOURAGENUM", MySqlDbType.VarChar,10),
                    new MySqlParameter("@LEAVETIME", MySqlDbType.VarChar,50),
                    new MySqlParameter("@COMPANY", MySqlDbType.VarChar,200),
                    new MySqlParameter("@IMAGEID", MySqlDbType.VarChar,36),
                    new MySqlParameter("@REMARK", MySqlDbType.VarChar,1000),
                    new MySqlParameter("@VISITORRIGHTLIST", MySqlDbType.VarChar,1000),
                    new MySqlParameter("@FIRESHIFTMAN", MySqlDbType.VarChar,200),
                    new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.NAME;
			parameters[1].Value = model.VED_MAN;
			parameters[2].Value = model.VED_ID;
			parameters[3].Value = model.REASON;
			parameters[4].Value = model.VISIN_ID;
			parameters[5].Value = model.VISIN_NAME;
			parameters[6].Value = model.ABOUTTIME;
			parameters[7].Value = model.REGISTERTIME;
			parameters[8].Value = model.STATE;
			parameters[9].Value = model.APPROVALTIME;
			parameters[10].Value = model.EXTEND1;
			parameters[11].Value = model.EXTEND2;
			parameters[12].Value = model.EXTEND3;
			parameters[13].Value = model.EXTEND4;
            parameters[14].Value = model.ORG_ID;
            parameters[15].Value = model.IDNUMBER;
            parameters[16].Value = model.SEX;
            parameters[17].Value = model.BIRTHDAY;
            parameters[18].Value = model.NATION;
            parameters[19].Value = model.ADDRESS;
            parameters[20].Value = model.SIGNOFFICE;
            parameters[21].Value = model.LEGALDATE;
            parameters[22].Value = model.DEVICENUMBER;
            parameters[23].Value = model.DEVICENAME;
            parameters[24].Value = model.HOSTDEPTID;
            parameters[25].Value = model.HOSTDEPT;
            parameters[26].Value = model.PHONE;
            parameters[27].Value = model.PEOPLENUM;
            parameters[28].Value = model.CARID;
            parameters[29].Value = model.BELONGINGS;
            parameters[30].Value = model.IMAGEPATH;
            parameters[31].Value = model.SIMILARDEGREE;
            parameters[32].Value = model.REASONID;
            parameters[33].Value = model.FEEDBACKINFO;
            parameters[34].Value = model.MASTERVISITORUUID;
            parameters[35].Value = model.ENTOURAGENUM;
            parameters[36].Value = model.LEAVETIME;
            parameters[37].Value = model.COMPANY;
            parameters[38].Value = model.IMAGEID;
            parameters[39].Value = model.REMARK;
            parameters[40].Value = model.VISITORRIGHTLIST;
            parameters[41].Value = model.FIRESHIFTMAN;
            // If no stored row has this ID, no row is affected and the method returns false
            // instead of inserting one.
            parameters[42].Value = model.ID;

			// The affected-row count from ExecuteSql is the only success signal; any positive
			// count gives true.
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
			
			// Removes at most the single row whose key equals ID. A key that does not exist
			// affects zero rows, and the method returns false.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TBL_VISITOR_REG ");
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
			// Takes a comma-separated key string and binds each key as its own parameter, building
			// one DELETE ... WHERE ID IN (...) statement. It returns true if at least one row was
			// removed. A null IDlist throws at Split before any SQL runs.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from TBL_VISITOR_REG ");
			// Split keeps empty pieces. An empty IDlist, or a trailing comma, therefore yields an
			// entry with an empty value that is still bound as a parameter.
			string[] ids = IDlist.Split(',');
			List<string> names = new List<string>();
			List<MySqlParameter> parameters = new List<MySqlParameter>();
			for (int i = 0; i < ids.Length; i++)
			{
				// Spaces around each key are trimmed first, so "a, b" and "a,b" give the same
				// keys.
				string id = ids[i].Trim();
				// One pair of surrounding quotes is removed only when both ends use the same quote
				// character. "'x'" becomes x, while "'x" or "'x\"" is kept as it is, quotes
				// included.
				if (id.Length >= 2 && ((id.StartsWith("'") && id.EndsWith("'")) || (id.StartsWith("\"") && id.EndsWith("\""))))
				{
					id = id.Substring(1, id.Length - 2);
				}
				// Numbering by position makes every parameter name unique, even when the same key
				// appears twice.
				string name = "@ID" + i.ToString();
				MySqlParameter p = new MySqlParameter(name, MySqlDbType.VarChar, 36);
				p.Value = id;
				names.Add(name);
				parameters.Add(p);
			}
			// For the input "'a', \"b\",c" the three keys are a, b and c. They are bound as @ID0,
			// @ID1 and @ID2, and the clause becomes where ID in (@ID0,@ID1,@ID2).
			strSql.Append(" where ID in (" + string.Join(",", names) + ")  ");
			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(),parameters.ToArray());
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
		public ZalbeNo.Model.OA.TBL_VISITOR_REG GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The left join keeps the registration even when no fire_org row has its org_id. In
			// that case org_name is NULL, and DataRowToModel stores it as an empty string.
			strSql.Append("select t.*,o.org_name from TBL_VISITOR_REG t left join fire_org o on t.org_id = o.org_id ");
			strSql.Append(" where t.ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			// This model is never returned; the result comes from DataRowToModel or is null.
			ZalbeNo.Model.OA.TBL_VISITOR_REG model=new ZalbeNo.Model.OA.TBL_VISITOR_REG();
			DataSet ds=ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(),parameters);
			// The method returns null when the key is not found, so callers must check for null
			// before using the model.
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
		public ZalbeNo.Model.OA.TBL_VISITOR_REG DataRowToModel(DataRow row)
		{
			// Each column is read by name. A row from a result set that lacks any of these
			// columns, such as ORG_NAME in a plain select *, makes the DataRow indexer throw
			// ArgumentException. Only pass rows from GetModel, GetModelByImageID or QueryPage. A
			// database NULL arrives as DBNull.Value rather than null, so it passes the checks
			// below and becomes an empty string through ToString.
			ZalbeNo.Model.OA.TBL_VISITOR_REG model=new ZalbeNo.Model.OA.TBL_VISITOR_REG();
			// A null row gives an empty model rather than an exception.
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["NAME"]!=null)
				{
					model.NAME=row["NAME"].ToString();
				}
				if(row["VED_MAN"]!=null)
				{
					model.VED_MAN=row["VED_MAN"].ToString();
				}
				if(row["VED_ID"]!=null)
				{
					model.VED_ID=row["VED_ID"].ToString();
				}
				if(row["REASON"]!=null)
				{
					model.REASON=row["REASON"].ToString();
				}
				if(row["VISIN_ID"]!=null)
				{
					model.VISIN_ID=row["VISIN_ID"].ToString();
				}
				if(row["VISIN_NAME"]!=null)
				{
					model.VISIN_NAME=row["VISIN_NAME"].ToString();
				}
				// ABOUTTIME is the only numeric field. The empty-string test skips parsing for a
				// NULL column, whose ToString is empty, so the model keeps its default value
				// instead of failing in decimal.Parse.
				if(row["ABOUTTIME"]!=null && row["ABOUTTIME"].ToString()!="")
				{
					model.ABOUTTIME=decimal.Parse(row["ABOUTTIME"].ToString());
				}
				if(row["REGISTERTIME"]!=null)
				{
					model.REGISTERTIME=row["REGISTERTIME"].ToString();
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
				}
				if(row["APPROVALTIME"]!=null)
				{
					model.APPROVALTIME=row["APPROVALTIME"].ToString();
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
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                // ORG_NAME exists only in joined result sets. It comes from fire_org, not from
                // TBL_VISITOR_REG.
                if (row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
                if (row["IDNUMBER"] != null)
                {
                    model.IDNUMBER = row["IDNUMBER"].ToString();
                }
                if (row["SEX"] != null)
                {
                    model.SEX = row["SEX"].ToString();
                }
                if (row["BIRTHDAY"] != null)
                {
                    model.BIRTHDAY = row["BIRTHDAY"].ToString();
                }
                if (row["NATION"] != null)
                {
                    model.NATION = row["NATION"].ToString();
                }
                if (row["ADDRESS"] != null)
                {
                    model.ADDRESS = row["ADDRESS"].ToString();
                }
                if (row["SIGNOFFICE"] != null)
                {
                    model.SIGNOFFICE = row["SIGNOFFICE"].ToString();
                }
                if (row["LEGALDATE"] != null)
                {
                    model.LEGALDATE = row["LEGALDATE"].ToString();
                }
                if (row["DEVICENUMBER"] != null)
                {
                    model.DEVICENUMBER = row["DEVICENUMBER"].ToString();
                }
                if (row["DEVICENAME"] != null)
                {
                    model.DEVICENAME = row["DEVICENAME"].ToString();
                }
                if (row["HOSTDEPTID"] != null)
                {
                    model.HOSTDEPTID = row["HOSTDEPTID"].ToString();
                }
                if (row["HOSTDEPT"] != null)
                {
                    model.HOSTDEPT = row["HOSTDEPT"].ToString();
                }
                if (row["PHONE"] != null)
                {
                    model.PHONE = row["PHONE"].ToString();
                }
                if (row["PEOPLENUM"] != null)
                {
                    model.PEOPLENUM = row["PEOPLENUM"].ToString();
                }
                if (row["CARID"] != null)
                {
                    model.CARID = row["CARID"].ToString();
                }
                if (row["BELONGINGS"] != null)
                {
                    model.BELONGINGS = row["BELONGINGS"].ToString();
                }
                if (row["IMAGEPATH"] != null)
                {
                    model.IMAGEPATH = row["IMAGEPATH"].ToString();
                }
                if (row["SIMILARDEGREE"] != null)
                {
                    model.SIMILARDEGREE = row["SIMILARDEGREE"].ToString();
                }
                if (row["REASONID"] != null)
                {
                    model.REASONID = row["REASONID"].ToString();
                }
                if (row["FEEDBACKINFO"] != null)
                {
                    model.FEEDBACKINFO = row["FEEDBACKINFO"].ToString();
                }
                if (row["MASTERVISITORUUID"] != null)
                {
                    model.MASTERVISITORUUID = row["MASTERVISITORUUID"].ToString();
                }
                if (row["ENTOURAGENUM"] != null)
                {
                    model.ENTOURAGENUM = row["ENTOURAGENUM"].ToString();
                }
                if (row["LEAVETIME"] != null)
                {
                    model.LEAVETIME = row["LEAVETIME"].ToString();
                }
                if (row["COMPANY"] != null)
                {
                    model.COMPANY = row["COMPANY"].ToString();
                }
                if (row["IMAGEID"] != null)
                {
                    model.IMAGEID = row["IMAGEID"].ToString();
                }
                if (row["REMARK"] != null)
                {
                    model.REMARK = row["REMARK"].ToString();
                }
                if (row["VISITORRIGHTLIST"] != null)
                {
                    model.VISITORRIGHTLIST = row["VISITORRIGHTLIST"].ToString();
                }
                if (row["FIRESHIFTMAN"] != null)
                {
                    model.FIRESHIFTMAN = row["FIRESHIFTMAN"].ToString();
                }
                
			}
			// The model is returned even if every column was NULL; no field here signals that the
			// row was missing.
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is added as SQL text after the word where, with no parameters. The caller
			// is responsible for its content and quoting. A blank string returns the whole table,
			// and null throws at Trim. The rows lack ORG_NAME, so they cannot go through
			// DataRowToModel.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM TBL_VISITOR_REG ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString());
		}

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere,string queryOrgId)
        {
            StringBuilder strSql = new StringBuilder();
            // The derived table s is a single row holding get_Org_child_list(@queryOrgId) as cids.
            // Cross-joining it leaves the count unchanged but lets strWhere refer to s.cids.
            strSql.Append("select count(1) FROM TBL_VISITOR_REG,(select get_Org_child_list(@queryOrgId) cids) s ");
            // strWhere is appended as raw SQL text, and only queryOrgId is bound as a parameter.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            MySqlParameter[] parameters = {
					new MySqlParameter("@queryOrgId", queryOrgId)			};
            DataSet ds = ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(), parameters);
            // A count query returns one row even when nothing matches, so obj is normally the
            // count. The null branch guards only against an empty table.
            object obj = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0][0] : null;
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // MySQL returns count(1) as a 64-bit integer. Convert.ToInt32 narrows it and would
                // throw OverflowException above Int32.MaxValue.
                return Convert.ToInt32(obj);
            }
        }

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// This overload has no organisation filter. It counts TBL_VISITOR_REG rows that match
			// the raw strWhere text, or every row when strWhere is blank.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM TBL_VISITOR_REG ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The count is read through GetSingle, and a null result from that helper is reported
			// as 0.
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
		/// 数据表转换成列表
		/// </summary>
		List<ZalbeNo.Model.OA.TBL_VISITOR_REG> DataTableToList(DataTable dt)
		{
			// Builds one model per row with DataRowToModel, so the table must include ORG_NAME. An
			// empty table gives an empty list, never null.
			List<ZalbeNo.Model.OA.TBL_VISITOR_REG> ms = new List<ZalbeNo.Model.OA.TBL_VISITOR_REG>();
			if (dt.Rows.Count>0)
			{
				foreach (DataRow r in dt.Rows)
				{
					ms.Add(DataRowToModel(r));
				}
			}
			return ms;
		}
		/// <summary>
		/// 执行分页查询
		/// </summary>
		public List<ZalbeNo.Model.OA.TBL_VISITOR_REG> QueryList(int PageIndex, int PageSize, string strwhere, string order)
		{
			// The page is fetched by QueryPage and mapped by DataTableToList. QueryPage adds the
			// ORG_NAME column that DataRowToModel requires.
			DataTable dt = QueryPage(PageIndex, PageSize, strwhere, order);
			return DataTableToList(dt);
		}

        /// <summary>
        /// 执行分页查询
        /// </summary>
        public List<ZalbeNo.Model.OA.TBL_VISITOR_REG> QueryList(int PageIndex, int PageSize, string strwhere, string order,string queryOrgId)
        {
            // The same as the overload above, except that rows are also fetched with the
            // organisation derived table s, so strwhere can filter on s.cids.
            DataTable dt = QueryPage(PageIndex, PageSize, strwhere, order,queryOrgId);
            return DataTableToList(dt);
        }

		/// <summary>
		/// 执行查询
		/// </summary>
		public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order)
		{
			// PageIndex counts from 1. With PageIndex 3 and PageSize 20, beginIndex is 40, and
			// "limit 40, 20" returns rows 41 to 60. PageIndex 0 gives a negative offset, which
			// MySQL does not accept in LIMIT.
			int beginIndex = (PageIndex - 1) * PageSize;
			StringBuilder sbSql = new StringBuilder();
			sbSql.Append("SELECT t.*, ");
			// The correlated subquery adds ORG_NAME, so the rows fit DataRowToModel. When no org
			// matches, it yields NULL, as the left join in GetModel does.
			sbSql.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME ");
			sbSql.Append("FROM TBL_VISITOR_REG t ");
			// Unlike GetList, a null or empty filter is simply skipped here. Any other text is
			// appended verbatim.
			if ((strwhere != null) && (strwhere != ""))
			{
				sbSql.Append(" where "+strwhere);
			}
			if ((order != null) && (order != ""))
			{
				// Without an order clause, the SQL does not fix the row order. Pages taken one
				// after another can then overlap or skip rows.
				sbSql.Append(" ORDER BY " + order);
			}
			//拼接出MySQL的分页语句
			sbSql.Append(" limit " + beginIndex.ToString() + ", " + PageSize.ToString());
            // This overload has no bound parameters and reads its table through QueryTable.
            return ZalbeNo.Common.MySqlHelper.QueryTable(sbSql.ToString());
		}

        public DataTable QueryPage(int PageIndex, int PageSize, string strwhere, string order, string queryOrgId)
        {
            int beginIndex = (PageIndex - 1) * PageSize;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT t.*, ");
            sbSql.Append("(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME ");
            // The fixed where 1=1 lets a filter be joined with " and ", whether or not one is
            // given.
            sbSql.Append("FROM TBL_VISITOR_REG t,(select get_Org_child_list(@queryOrgId) cids) s where 1=1 ");
            if ((strwhere != null) && (strwhere != ""))
            {
                sbSql.Append(" and " + strwhere);
            }
            if ((order != null) && (order != ""))
            {
                sbSql.Append(" ORDER BY " + order);
            }
            //拼接出MySQL的分页语句
            sbSql.Append(" limit " + beginIndex.ToString() + ", " + PageSize.ToString());
            MySqlParameter[] parameters = {
					new MySqlParameter("@queryOrgId", queryOrgId)			};
            // Because @queryOrgId appears in the SQL, the parameterised Query overload is used and
            // its first table is returned.
            return ZalbeNo.Common.MySqlHelper.Query(sbSql.ToString(), parameters).Tables[0];
        }

        #region 根据登记ID查询登记信息
        ///<summary>
        ///根据登记ID查询登记信息
        /// </summary>        
        public DataTable getVisReg(string visRegId)
        {
            // Returns the raw columns of the matching registration as a table, with no ORG_NAME
            // and no model mapping. A missing ID gives a table with zero rows.
            string sql = "select * from TBL_VISITOR_REG where id = @ID";
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", visRegId)			};

            DataTable dt = ZalbeNo.Common.MySqlHelper.Query(sql, parameters).Tables[0];
            return dt;
        }
        #endregion

        #region 根据登记ID修改登记状态、审批时间
        /// <summary>
        ///根据登记ID修改登记信息状态、审批时间
        /// </summary>        
        public bool editVisReg(string visRegId, string state, string APPROVALTIME)
        {
            // Changes only STATE and APPROVALTIME for one ID. All three values are bound as
            // strings inferred from their values.
            string sql = "update TBL_VISITOR_REG set STATE = @STATE, APPROVALTIME = @APPROVALTIME where ID = @ID";
            MySqlParameter[] parameters = {
					new MySqlParameter("@STATE", state),
					new MySqlParameter("@APPROVALTIME", APPROVALTIME),
					new MySqlParameter("@ID", visRegId)			};
            // Any exception from the helper turns into false. The affected-row count is ignored,
            // so an ID that matches nothing still returns true.
            try
            {
                ZalbeNo.Common.MySqlHelper.ExecuteSql(sql, parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 根据登记ID修改登记信息状态、反馈信息、审批时间sql
        ///<summary>
        ///根据登记ID修改登记信息状态、反馈信息、审批时间
        /// </summary>
        public ZalbeNo.Model.OA.CommonSql getEditStateSql(ZalbeNo.Model.OA.TBL_VISITOR_REG model)
        {
            // Builds the statement without running it. The caller receives the SQL and parameters
            // in a CommonSql and decides when and with what to execute it.
            StringBuilder strSql = new StringBuilder();
            // APPROVALTIME is set by the database clock through now(), so any APPROVALTIME on the
            // model is ignored. Only STATE, FEEDBACKINFO and ID are read from it.
            strSql.Append("update TBL_VISITOR_REG set STATE=@STATE,FEEDBACKINFO=@FEEDBACKINFO,APPROVALTIME=now() where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@STATE", model.STATE),	
					new MySqlParameter("@FEEDBACKINFO", model.FEEDBACKINFO),	
					new MySqlParameter("@ID", model.ID)			};
            // sql and param must be used together, since the statement refers to @STATE,
            // @FEEDBACKINFO and @ID by name.
            ZalbeNo.Model.OA.CommonSql cs = new ZalbeNo.Model.OA.CommonSql();
            cs.sql = strSql.ToString();
            cs.param = parameters;
            return cs;
        }
        #endregion
        ///<summary>
        ///根据单位ID查询指定时间之后已处理的登记记录
        /// </summary>
        public DataTable queryVisReg(string orgId, DateTime t1)
        {
            // Returns rows of the shape id, label, value for one organisation. id is always 1,
            // value is the IDNUMBER, and label is NAME followed by one suffix when STATE is '1',
            // another when it is '2', and nothing otherwise. Rows with STATE '0' are left out. The
            // cutoff t1 is written into the SQL text as yyyy-MM-dd HH:mm:ss, and both sides are
            // formatted with the same pattern, so the comparison includes registrations at or
            // after that second.
            string sql = "select 1 as id,CONCAT(vr.NAME,case vr.STATE when '1' then '，审批通过' when '2' then '，审批未通过' else'' end) as label,vr.IDNUMBER as value " +
                "from tbl_visitor_reg vr where vr.org_id = @ORG_ID " +
                "and date_format(vr.REGISTERTIME,'%Y-%m-%d %H:%i:%s') >= date_format('" + t1.ToString("yyyy-MM-dd HH:mm:ss") + "','%Y-%m-%d %H:%i:%s') and vr.state != '0'";
            // Only the organisation ID is bound as a parameter; the time cutoff is already part of
            // the SQL string.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", orgId)			};

            DataTable dt = ZalbeNo.Common.MySqlHelper.Query(sql, parameters).Tables[0];
            return dt;
        }


        /// <summary>
        /// 根据身份证查询对象实体
        /// </summary>
        public ZalbeNo.Model.OA.TBL_VISITOR_REG getidnumberModel(string orgId, string idnumber)
        {
            // Takes the most recent registration, by REGISTERTIME descending, for this identity
            // number in this organisation, and keeps only nine columns. That reduced column set is
            // why the row goes through DataRowToModel2: DataRowToModel would throw on the missing
            // columns.
            string sql = "select * from (select HOSTDEPT,VED_MAN,REASON,PHONE,PEOPLENUM,CARID,BELONGINGS,FEEDBACKINFO,SEX from tbl_visitor_reg where IDNUMBER = @IDNUMBER and ORG_ID = @ORG_ID order by REGISTERTIME desc LIMIT 0,1) t1";
            MySqlParameter[] parameters = {
					new MySqlParameter("@IDNUMBER", idnumber),
					new MySqlParameter("@ORG_ID", orgId)			};

            DataTable d = ZalbeNo.Common.MySqlHelper.Query(sql, parameters).Tables[0];
            // On a match, only the nine selected fields are filled; ID, NAME, ORG_ID and all other
            // properties stay at their defaults.
            if (d.Rows.Count > 0)
            {
                return DataRowToModel2(d.Rows[0]);
            }
            else
            {
                // When nothing matches, an empty model is returned instead of null, unlike
                // GetModel. Callers cannot test for null to detect a first visit.
                ZalbeNo.Model.OA.TBL_VISITOR_REG model = new ZalbeNo.Model.OA.TBL_VISITOR_REG();
                return model;
            }
        }

        /// <summary>
        /// Maps only HOSTDEPT, VED_MAN, REASON, PHONE, PEOPLENUM, CARID, BELONGINGS, FEEDBACKINFO
        /// and SEX. It fits the nine-column result of getidnumberModel. As in DataRowToModel, a
        /// NULL column becomes an empty string.
        /// </summary>
        public ZalbeNo.Model.OA.TBL_VISITOR_REG DataRowToModel2(DataRow row)
        {
            ZalbeNo.Model.OA.TBL_VISITOR_REG model = new ZalbeNo.Model.OA.TBL_VISITOR_REG();
            if(row != null) { 
                if (row["HOSTDEPT"] != null)
                {
                    model.HOSTDEPT = row["HOSTDEPT"].ToString();
                }
                if (row["VED_MAN"] != null)
                {
                    model.VED_MAN = row["VED_MAN"].ToString();
                }
                if (row["REASON"] != null)
                {
                    model.REASON = row["REASON"].ToString();
                }
                if (row["PHONE"] != null)
                {
                    model.PHONE = row["PHONE"].ToString();
                }
                if (row["PEOPLENUM"] != null)
                {
                    model.PEOPLENUM = row["PEOPLENUM"].ToString();
                }
                if (row["CARID"] != null)
                {
                    model.CARID = row["CARID"].ToString();
                }
                if (row["BELONGINGS"] != null)
                {
                    model.BELONGINGS = row["BELONGINGS"].ToString();
                }
                if (row["FEEDBACKINFO"] != null)
                {
                    model.FEEDBACKINFO = row["FEEDBACKINFO"].ToString();
                }
                if (row["SEX"] != null)
                {
                    model.SEX = row["SEX"].ToString();
                }
            }
            return model;
        }




        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZalbeNo.Model.OA.TBL_VISITOR_REG GetModelByImageID(string IMAGEID)
        {

            // Works like GetModel but looks the record up by IMAGEID. If several registrations
            // share an IMAGEID, only the first row returned is mapped, with no ordering applied.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select t.*,o.org_name from TBL_VISITOR_REG t left join fire_org o on t.org_id = o.org_id ");
            // The filter column is unqualified, so it must stay unambiguous between
            // TBL_VISITOR_REG and fire_org in the joined query.
            strSql.Append(" where IMAGEID=@IMAGEID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@IMAGEID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = IMAGEID;

            ZalbeNo.Model.OA.TBL_VISITOR_REG model = new ZalbeNo.Model.OA.TBL_VISITOR_REG();
            DataSet ds = ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(), parameters);
            // A missing IMAGEID returns null, the same contract as GetModel.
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetList2(string strWhere)
        {
            // Runs the same select * as GetList: raw strWhere text, all rows when it is blank, an
            // exception when it is null, and no ORG_NAME in the result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM TBL_VISITOR_REG ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString());
        }
    }
}
