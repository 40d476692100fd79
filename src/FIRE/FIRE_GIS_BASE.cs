/*
 * Maps rows of the FIRE_GIS_BASE table to and from ZalbeNo.Model.FIRE.FIRE_GIS_BASE objects
 * through the shared MySqlHelper, implementing IFIRE_GIS_BASE. The single-record methods key on
 * the 36-character ID and bind their values through MySqlParameter arrays. The list, count and
 * paging methods append caller-supplied WHERE and ORDER BY text as it is given. Every method that
 * returns models passes each row through DataRowToModel. That method also fills NAME and ORG_NAME
 * when the query selected them, as the two org-based list methods do. The class holds no fields,
 * so each call builds its own SQL and parameters from scratch.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;//Please add references
namespace ZalbeNo.OracleDAL.FIRE
{
	/// <summary>
	/// 数据访问类:FIRE_GIS_BASE
	/// </summary>
	public class FIRE_GIS_BASE:ZalbeNo.IDAL.FIRE.IFIRE_GIS_BASE
	{
		public FIRE_GIS_BASE()
		{}
		#region  Method

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Passes a count(1) query for the given ID to MySqlHelper.Exists, which turns that
			// count into the returned boolean.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from FIRE_GIS_BASE");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return ZalbeNo.Common.MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.FIRE.FIRE_GIS_BASE model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into FIRE_GIS_BASE(");
			strSql.Append("ID,ORG_ID,IP,LON,LAT,HEI,ROATTE_X,ROATTE_Y,ROATTE_Z,SCALE,FLY_LON1,FLY_LAT1,FLY_HEI1,FLY_HEAD1,FLY_PITCH1,FLY_ROLL1,FLY_LON2,FLY_LAT2,FLY_HEI2,FLY_HEAD2,FLY_PITCH2,FLY_ROLL2,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4)");
			strSql.Append(" values (");
			strSql.Append("@ID,@ORG_ID,@IP,@LON,@LAT,@HEI,@ROATTE_X,@ROATTE_Y,@ROATTE_Z,@SCALE,@FLY_LON1,@FLY_LAT1,@FLY_HEI1,@FLY_HEAD1,@FLY_PITCH1,@FLY_ROLL1,@FLY_LON2,@FLY_LAT2,@FLY_HEI2,@FLY_HEAD2,@FLY_PITCH2,@FLY_ROLL2,@EXTENDCODE1,@EXTENDCODE2,@EXTENDCODE3,@EXTENDCODE4)");
			// Values are assigned by array index below, so each index must line up with this
			// declaration order. Adding a column means editing the column list, the placeholder
			// list, this array and the assignments together.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@IP", MySqlDbType.VarChar,100),
					new MySqlParameter("@LON", MySqlDbType.Decimal,4),
					new MySqlParameter("@LAT", MySqlDbType.Decimal,4),
					new MySqlParameter("@HEI", MySqlDbType.Decimal,4),
					new MySqlParameter("@ROATTE_X", MySqlDbType.Decimal,4),
					new MySqlParameter("@ROATTE_Y", MySqlDbType.Decimal,4),
					new MySqlParameter("@ROATTE_Z", MySqlDbType.Decimal,4),
					new MySqlParameter("@SCALE", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_LON1", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_LAT1", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_HEI1", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_HEAD1", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_PITCH1", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_ROLL1", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_LON2", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_LAT2", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_HEI2", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_HEAD2", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_PITCH2", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_ROLL2", MySqlDbType.Decimal,4),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.ORG_ID;
			parameters[2].Value = model.IP;
			parameters[3].Value = model.LON;
			parameters[4].Value = model.LAT;
			parameters[5].Value = model.HEI;
			parameters[6].Value = model.ROATTE_X;
			parameters[7].Value = model.ROATTE_Y;
			parameters[8].Value = model.ROATTE_Z;
			parameters[9].Value = model.SCALE;
			parameters[10].Value = model.FLY_LON1;
			parameters[11].Value = model.FLY_LAT1;
			parameters[12].Value = model.FLY_HEI1;
			parameters[13].Value = model.FLY_HEAD1;
			parameters[14].Value = model.FLY_PITCH1;
			parameters[15].Value = model.FLY_ROLL1;
			parameters[16].Value = model.FLY_LON2;
			parameters[17].Value = model.FLY_LAT2;
			parameters[18].Value = model.FLY_HEI2;
			parameters[19].Value = model.FLY_HEAD2;
			parameters[20].Value = model.FLY_PITCH2;
			parameters[21].Value = model.FLY_ROLL2;
			parameters[22].Value = model.EXTENDCODE1;
			parameters[23].Value = model.EXTENDCODE2;
			parameters[24].Value = model.EXTENDCODE3;
			parameters[25].Value = model.EXTENDCODE4;

			// Returns true when the insert reports at least one affected row. Zero affected rows
			// gives false.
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
		public bool Update(ZalbeNo.Model.FIRE.FIRE_GIS_BASE model)
		{
			StringBuilder strSql=new StringBuilder();
			// Overwrites every column except ID. A property left at its default on the model is
			// written as that default, not skipped.
			strSql.Append("update FIRE_GIS_BASE set ");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("IP=@IP,");
			strSql.Append("LON=@LON,");
			strSql.Append("LAT=@LAT,");
			strSql.Append("HEI=@HEI,");
			strSql.Append("ROATTE_X=@ROATTE_X,");
			strSql.Append("ROATTE_Y=@ROATTE_Y,");
			strSql.Append("ROATTE_Z=@ROATTE_Z,");
			strSql.Append("SCALE=@SCALE,");
			strSql.Append("FLY_LON1=@FLY_LON1,");
			strSql.Append("FLY_LAT1=@FLY_LAT1,");
			strSql.Append("FLY_HEI1=@FLY_HEI1,");
			strSql.Append("FLY_HEAD1=@FLY_HEAD1,");
			strSql.Append("FLY_PITCH1=@FLY_PITCH1,");
			strSql.Append("FLY_ROLL1=@FLY_ROLL1,");
			strSql.Append("FLY_LON2=@FLY_LON2,");
			strSql.Append("FLY_LAT2=@FLY_LAT2,");
			strSql.Append("FLY_HEI2=@FLY_HEI2,");
			strSql.Append("FLY_HEAD2=@FLY_HEAD2,");
			strSql.Append("FLY_PITCH2=@FLY_PITCH2,");
			strSql.Append("FLY_ROLL2=@FLY_ROLL2,");
			strSql.Append("EXTENDCODE1=@EXTENDCODE1,");
			strSql.Append("EXTENDCODE2=@EXTENDCODE2,");
			strSql.Append("EXTENDCODE3=@EXTENDCODE3,");
			strSql.Append("EXTENDCODE4=@EXTENDCODE4");
			strSql.Append(" where ID=@ID ");
			// Unlike Add, @ID is declared last here. So index 25 carries model.ID, and the other
			// values sit one index lower than in Add's layout.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@IP", MySqlDbType.VarChar,100),
					new MySqlParameter("@LON", MySqlDbType.Decimal,4),
					new MySqlParameter("@LAT", MySqlDbType.Decimal,4),
					new MySqlParameter("@HEI", MySqlDbType.Decimal,4),
					new MySqlParameter("@ROATTE_X", MySqlDbType.Decimal,4),
					new MySqlParameter("@ROATTE_Y", MySqlDbType.Decimal,4),
					new MySqlParameter("@ROATTE_Z", MySqlDbType.Decimal,4),
					new MySqlParameter("@SCALE", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_LON1", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_LAT1", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_HEI1", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_HEAD1", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_PITCH1", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_ROLL1", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_LON2", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_LAT2", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_HEI2", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_HEAD2", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_PITCH2", MySqlDbType.Decimal,4),
					new MySqlParameter("@FLY_ROLL2", MySqlDbType.Decimal,4),
					new MySqlParameter("@EXTENDCODE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE3", MySqlDbType.VarChar,50),
					new MySqlParameter("@EXTENDCODE4", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.ORG_ID;
			parameters[1].Value = model.IP;
			parameters[2].Value = model.LON;
			parameters[3].Value = model.LAT;
			parameters[4].Value = model.HEI;
			parameters[5].Value = model.ROATTE_X;
			parameters[6].Value = model.ROATTE_Y;
			parameters[7].Value = model.ROATTE_Z;
			parameters[8].Value = model.SCALE;
			parameters[9].Value = model.FLY_LON1;
			parameters[10].Value = model.FLY_LAT1;
			parameters[11].Value = model.FLY_HEI1;
			parameters[12].Value = model.FLY_HEAD1;
			parameters[13].Value = model.FLY_PITCH1;
			parameters[14].Value = model.FLY_ROLL1;
			parameters[15].Value = model.FLY_LON2;
			parameters[16].Value = model.FLY_LAT2;
			parameters[17].Value = model.FLY_HEI2;
			parameters[18].Value = model.FLY_HEAD2;
			parameters[19].Value = model.FLY_PITCH2;
			parameters[20].Value = model.FLY_ROLL2;
			parameters[21].Value = model.EXTENDCODE1;
			parameters[22].Value = model.EXTENDCODE2;
			parameters[23].Value = model.EXTENDCODE3;
			parameters[24].Value = model.EXTENDCODE4;
			parameters[25].Value = model.ID;

			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			// False when the update reports zero affected rows, for example when no row has that
			// ID. Update never inserts a missing record.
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
			strSql.Append("delete from FIRE_GIS_BASE ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			// True when at least one row with that ID was removed, false when none matched.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from FIRE_GIS_BASE ");
			MySqlParameter[] parameters;
			// BuildInClause, called with the "@ID" prefix, supplies both the placeholder text
			// inside IN (...) and the matching parameter array. The out array is what gets bound
			// on the next line.
			strSql.Append(" where ID in (" + ZalbeNo.Common.MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
			int rows=ZalbeNo.Common.MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
		public ZalbeNo.Model.FIRE.FIRE_GIS_BASE GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ORG_ID,IP,LON,LAT,HEI,ROATTE_X,ROATTE_Y,ROATTE_Z,SCALE,FLY_LON1,FLY_LAT1,FLY_HEI1,FLY_HEAD1,FLY_PITCH1,FLY_ROLL1,FLY_LON2,FLY_LAT2,FLY_HEI2,FLY_HEAD2,FLY_PITCH2,FLY_ROLL2,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4 from FIRE_GIS_BASE ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.FIRE.FIRE_GIS_BASE model=new ZalbeNo.Model.FIRE.FIRE_GIS_BASE();
			DataSet ds=ZalbeNo.Common.MySqlHelper.Query(strSql.ToString(),parameters);
			// Only the first returned row is mapped. When nothing matches, null is returned rather
			// than an empty model, so callers must check for null.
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
		public ZalbeNo.Model.FIRE.FIRE_GIS_BASE DataRowToModel(DataRow row)
		{
			// Starts from a fresh model, so a null row returns it with every property at its
			// default.
			ZalbeNo.Model.FIRE.FIRE_GIS_BASE model=new ZalbeNo.Model.FIRE.FIRE_GIS_BASE();
			if (row != null)
			{
				// For a database NULL, DataRow yields DBNull.Value, not null, so these checks
				// pass. Because DBNull.ToString() returns an empty string, the string properties
				// become "" rather than staying null.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["IP"]!=null)
				{
					model.IP=row["IP"].ToString();
				}
				// For the decimal columns, the empty-string test is what skips database NULLs and
				// leaves the model's default value. Any other text goes through decimal.Parse,
				// e.g. a stored 12.5 becomes 12.5m.
				if(row["LON"]!=null && row["LON"].ToString()!="")
				{
					model.LON=decimal.Parse(row["LON"].ToString());
				}
				if(row["LAT"]!=null && row["LAT"].ToString()!="")
				{
					model.LAT=decimal.Parse(row["LAT"].ToString());
				}
				if(row["HEI"]!=null && row["HEI"].ToString()!="")
				{
					model.HEI=decimal.Parse(row["HEI"].ToString());
				}
				if(row["ROATTE_X"]!=null && row["ROATTE_X"].ToString()!="")
				{
					model.ROATTE_X=decimal.Parse(row["ROATTE_X"].ToString());
				}
				if(row["ROATTE_Y"]!=null && row["ROATTE_Y"].ToString()!="")
				{
					model.ROATTE_Y=decimal.Parse(row["ROATTE_Y"].ToString());
				}
				if(row["ROATTE_Z"]!=null && row["ROATTE_Z"].ToString()!="")
				{
					model.ROATTE_Z=decimal.Parse(row["ROATTE_Z"].ToString());
				}
				if(row["SCALE"]!=null && row["SCALE"].ToString()!="")
				{
					model.SCALE=decimal.Parse(row["SCALE"].ToString());
				}
				if(row["FLY_LON1"]!=null && row["FLY_LON1"].ToString()!="")
				{
					model.FLY_LON1=decimal.Parse(row["FLY_LON1"].ToString());
				}
				if(row["FLY_LAT1"]!=null && row["FLY_LAT1"].ToString()!="")
				{
					model.FLY_LAT1=decimal.Parse(row["FLY_LAT1"].ToString());
				}
				if(row["FLY_HEI1"]!=null && row["FLY_HEI1"].ToString()!="")
				{
					model.FLY_HEI1=decimal.Parse(row["FLY_HEI1"].ToString());
				}
				if(row["FLY_HEAD1"]!=null && row["FLY_HEAD1"].ToString()!="")
				{
					model.FLY_HEAD1=decimal.Parse(row["FLY_HEAD1"].ToString());
				}
				if(row["FLY_PITCH1"]!=null && row["FLY_PITCH1"].ToString()!="")
				{
					model.FLY_PITCH1=decimal.Parse(row["FLY_PITCH1"].ToString());
				}
				if(row["FLY_ROLL1"]!=null && row["FLY_ROLL1"].ToString()!="")
				{
					model.FLY_ROLL1=decimal.Parse(row["FLY_ROLL1"].ToString());
				}
				if(row["FLY_LON2"]!=null && row["FLY_LON2"].ToString()!="")
				{
					model.FLY_LON2=decimal.Parse(row["FLY_LON2"].ToString());
				}
				if(row["FLY_LAT2"]!=null && row["FLY_LAT2"].ToString()!="")
				{
					model.FLY_LAT2=decimal.Parse(row["FLY_LAT2"].ToString());
				}
				if(row["FLY_HEI2"]!=null && row["FLY_HEI2"].ToString()!="")
				{
					model.FLY_HEI2=decimal.Parse(row["FLY_HEI2"].ToString());
				}
				if(row["FLY_HEAD2"]!=null && row["FLY_HEAD2"].ToString()!="")
				{
					model.FLY_HEAD2=decimal.Parse(row["FLY_HEAD2"].ToString());
				}
				if(row["FLY_PITCH2"]!=null && row["FLY_PITCH2"].ToString()!="")
				{
					model.FLY_PITCH2=decimal.Parse(row["FLY_PITCH2"].ToString());
				}
				if(row["FLY_ROLL2"]!=null && row["FLY_ROLL2"].ToString()!="")
				{
					model.FLY_ROLL2=decimal.Parse(row["FLY_ROLL2"].ToString());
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
                // NAME and ORG_NAME exist only when the query selected them, as getOrgIdGisBase
                // and getCampListByOrgId do. The Columns.Contains test avoids the exception the
                // DataRow indexer throws for a missing column, so rows from GetModel, GetList and
                // GetListByPage still map.
                if (row.Table.Columns.Contains("NAME") && row["NAME"] != null)
                {
                    model.NAME = row["NAME"].ToString();
                }
                if (row.Table.Columns.Contains("ORG_NAME") && row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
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
			strSql.Append("select ID,ORG_ID,IP,LON,LAT,HEI,ROATTE_X,ROATTE_Y,ROATTE_Z,SCALE,FLY_LON1,FLY_LAT1,FLY_HEI1,FLY_HEAD1,FLY_PITCH1,FLY_ROLL1,FLY_LON2,FLY_LAT2,FLY_HEI2,FLY_HEAD2,FLY_PITCH2,FLY_ROLL2,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4 ");
			strSql.Append(" FROM FIRE_GIS_BASE ");
			// strWhere is appended as given after "where", so it must be a complete SQL condition.
			// An empty or blank string returns every row, and a null string throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得查询分页数据
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM FIRE_GIS_BASE ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null result from the helper is reported as 0. Otherwise the scalar is converted to
			// int.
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
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			// Numbers every matching row in a derived table and keeps rows whose number lies in
			// the inclusive range. For example, startIndex 11 and endIndex 20 return the 11th to
			// 20th rows, at most ten.
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// orderby is prefixed with "T.", so it must start with a column name of the table and
			// may carry a direction, as the "ID desc" fallback does. A blank value selects that
			// fallback, and a null value throws on Trim.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.ID desc");
			}
			strSql.Append(")AS Row, T.*  from FIRE_GIS_BASE T ");
			// The filter sits inside the derived table, so numbering counts only the rows that
			// match it.
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// startIndex and endIndex are formatted into the text as integers. ROW_NUMBER starts
			// at 1, so a first page begins at 1, not 0.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return ZalbeNo.Common.MySqlHelper.Query(strSql.ToString());
		}

       
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ZalbeNo.Model.FIRE.FIRE_GIS_BASE> getOrgIdGisBase(string OrgId)
		{
            
            List<ZalbeNo.Model.FIRE.FIRE_GIS_BASE> list = new List<ZalbeNo.Model.FIRE.FIRE_GIS_BASE>();
            // Keeps rows whose ORG_ID equals OrgId exactly and adds NAME plus an ORG_NAME looked
            // up per row from FIRE_ORG. When no org row matches, the subquery gives NULL, which
            // DataRowToModel turns into an empty ORG_NAME.
            string sql = "select ID,ORG_ID,IP,LON,LAT,HEI,ROATTE_X,ROATTE_Y,ROATTE_Z,SCALE,FLY_LON1,FLY_LAT1,FLY_HEI1,FLY_HEAD1,FLY_PITCH1,FLY_ROLL1,FLY_LON2,FLY_LAT2,FLY_HEI2,FLY_HEAD2,FLY_PITCH2,FLY_ROLL2,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,NAME,(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME from FIRE_GIS_BASE t where t.ORG_ID = @OrgId";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@OrgId", MySqlDbType.VarChar)};
            parameters[0].Value = OrgId;
            
            DataTable dt = ZalbeNo.Common.MySqlHelper.Query(sql, parameters).Tables[0];
            // An empty result gives an empty list, never null.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    list.Add(DataRowToModel(dr));
                }

            }
            
            return list;
		}


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ZalbeNo.Model.FIRE.FIRE_GIS_BASE> getCampListByOrgId(string OrgId)
        {
           
            List<ZalbeNo.Model.FIRE.FIRE_GIS_BASE> list = new List<ZalbeNo.Model.FIRE.FIRE_GIS_BASE>();
            // get_Org_child_list(@OrgId) is evaluated once in the derived table s. find_in_set
            // keeps rows whose org_id appears in that comma-separated result, and the rows come
            // back ordered by bSort.
            string sql = "select ID,ORG_ID,IP,LON,LAT,HEI,ROATTE_X,ROATTE_Y,ROATTE_Z,SCALE,FLY_LON1,FLY_LAT1,FLY_HEI1,FLY_HEAD1,FLY_PITCH1,FLY_ROLL1,FLY_LON2,FLY_LAT2,FLY_HEI2,FLY_HEAD2,FLY_PITCH2,FLY_ROLL2,EXTENDCODE1,EXTENDCODE2,EXTENDCODE3,EXTENDCODE4,NAME,(SELECT o.ORG_NAME FROM FIRE_ORG o WHERE o.ORG_ID = t.ORG_ID ) ORG_NAME from FIRE_GIS_BASE t,(select get_Org_child_list(@OrgId) cids ) s where find_in_set(org_id,cids) order by bSort ";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@OrgId", MySqlDbType.VarChar)};
            parameters[0].Value = OrgId;
            
            DataTable dt = ZalbeNo.Common.MySqlHelper.Query(sql, parameters).Tables[0];
            // As in getOrgIdGisBase, each row is mapped in result order, and no match yields an
            // empty list.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    list.Add(DataRowToModel(dr));
                }

            }
            
            return list;
        }

		#endregion  Method
	}
}
