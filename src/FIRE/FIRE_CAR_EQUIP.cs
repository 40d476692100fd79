/*
 * Reads and writes rows of the FIRE_CAR_EQUIP table, which links equipment to a car, and lists
 * rows of FIRE_EPUIP_TYPE, all through the ZalbeNo.Common.MySqlHelper static helpers. Queries
 * return a DataSet straight from the helper, and write methods return true only when the helper
 * reports at least one affected row. Inserts, updates and batch deletes bind values as
 * MySqlParameter objects, while the two queries build their SQL text by concatenation.
 * DataRowToModel turns one result row into the model, and DataTableToList applies it row by row.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using ZalbeNo.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL.FIRE
{
	/// <summary>
	/// 数据访问类:FIRE_CAR_EQUIP
	/// </summary>
	public class FIRE_CAR_EQUIP:ZalbeNo.IDAL.FIRE.IFIRE_CAR_EQUIP
	{
    

        /// <summary>
        /// 查询车辆类别器材种类
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataSet QueryCarEquipList(string ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,CAR_ID,CAR_NUMBER,EQUIP_ID,t.EQUIP_NAME as equip_name,EQUIP_CODE,EQUIP_TYPE,EQUIP_NUMBER,EQUIP_UNIT,t.REMAEK,t.CREATE_MAN,t.CREATE_TIME from FIRE_CAR_EQUIP t");
            // The alias at the top makes the bare name MySqlHelper mean the ZalbeNo.Common helper,
            // so EscapeString is reached through the connector's full namespace. A null ID becomes
            // an empty string, so the query then matches only rows whose CAR_ID is empty.
            strSql.Append(" where t.CAR_ID='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(ID ?? "") + "'");
            return MySqlHelper.Query(strSql.ToString());
        }


        /// <summary>
        /// 获得器材列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,NAME,CODE,TYPE_CODE,EXTENDCODE1,EXTENDCODE2 ");
            strSql.Append(" FROM FIRE_EPUIP_TYPE ");
            // A blank or whitespace-only strWhere adds no where clause, so every row of
            // FIRE_EPUIP_TYPE is returned. Any other text is appended as it is.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return MySqlHelper.Query(strSql.ToString());
        }


        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            List<string> names = new List<string>();
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            // Splitting on commas with RemoveEmptyEntries drops the gaps from doubled or trailing
            // commas. For example "a1, 'b2',,\"c3\"" yields three entries: a1, 'b2' and "c3".
            string[] ids = (IDlist ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in ids)
            {
                // Whitespace, then single or double quotes, then whitespace again are stripped, so
                // 'b2' and "c3" become b2 and c3. An entry such as ' ' ends up empty and is
                // skipped.
                string id = item.Trim().Trim('\'', '"').Trim();
                if (id == "")
                {
                    continue;
                }
                // Names come from the count of parameters kept so far, so they run @ID0, @ID1,
                // @ID2 with no gaps even when entries were skipped.
                string name = "@ID" + parameters.Count;
                MySqlParameter parameter = new MySqlParameter(name, MySqlDbType.VarChar, 36);
                parameter.Value = id;
                names.Add(name);
                parameters.Add(parameter);
            }
            // When no usable ID remains, the method returns false without sending any statement to
            // the database.
            if (parameters.Count == 0)
            {
                return false;
            }
            strSql.Append("DELETE FROM FIRE_CAR_EQUIP");
            strSql.Append(" where ID in (" + string.Join(",", names) + ") ");
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters.ToArray());
            // True means at least one of the listed rows was deleted, not that every listed ID
            // existed.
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
        /// 修改器材类别
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool EditCarEpu(Model.FIRE.FIRE_CAR_EQUIP model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update FIRE_CAR_EQUIP set ");
            strSql.Append("EQUIP_NAME=@EQUIP_NAME,");
            strSql.Append("EQUIP_TYPE=@EQUIP_TYPE,");
            strSql.Append("EQUIP_CODE=@EQUIP_CODE,");
            strSql.Append("EQUIP_NUMBER=@EQUIP_NUMBER,");
            strSql.Append("EQUIP_UNIT=@EQUIP_UNIT,");
            strSql.Append("REMAEK=@REMAEK,");
            strSql.Append("CREATE_MAN=@CREATE_MAN,");
            strSql.Append("CREATE_TIME=@CREATE_TIME");
            // Only the equipment fields and the creator fields change, and the row is found by ID.
            // CAR_ID, CAR_NUMBER and EQUIP_ID keep their stored values.
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@EQUIP_NAME", MySqlDbType.VarChar,255),
					new MySqlParameter("@EQUIP_TYPE", MySqlDbType.VarChar,255),
					new MySqlParameter("@EQUIP_CODE", MySqlDbType.VarChar,50),
					new MySqlParameter("@EQUIP_NUMBER", MySqlDbType.Decimal,4),
					new MySqlParameter("@EQUIP_UNIT", MySqlDbType.VarChar,255),
					new MySqlParameter("@REMAEK", MySqlDbType.VarChar,500),
					new MySqlParameter("@CREATE_MAN", MySqlDbType.VarChar,255),
					new MySqlParameter("@CREATE_TIME", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            // Values are set by array index, so this order must stay in step with the parameter
            // array above. Adding or reordering a parameter means shifting these indexes too.
            parameters[0].Value = model.EQUIP_NAME;
            parameters[1].Value = model.EQUIP_TYPE;
            parameters[2].Value = model.EQUIP_CODE;
            parameters[3].Value = model.EQUIP_NUMBER;
            parameters[4].Value = model.EQUIP_UNIT;
            parameters[5].Value = model.REMAEK;
            parameters[6].Value = model.CREATE_MAN;
            parameters[7].Value = model.CREATE_TIME;
            parameters[8].Value = model.ID;

            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            // An ID that matches no row gives zero affected rows, so the method returns false.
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
        /// 新增车辆 装备类别
        /// </summary>  
        public bool AddCarEpu(Model.FIRE.FIRE_CAR_EQUIP model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into FIRE_CAR_EQUIP(");
            // The caller supplies ID as well as every other column, because nothing here generates
            // a key.
            strSql.Append("ID,CAR_ID,CAR_NUMBER,EQUIP_CODE,EQUIP_NAME,EQUIP_TYPE,EQUIP_NUMBER,EQUIP_UNIT,REMAEK,CREATE_MAN,CREATE_TIME,EQUIP_ID)");
            strSql.Append(" values (");
            strSql.Append("@ID,@CAR_ID,@CAR_NUMBER,@EQUIP_CODE,@EQUIP_NAME,@EQUIP_TYPE,@EQUIP_NUMBER,@EQUIP_UNIT,@REMAEK,@CREATE_MAN,@CREATE_TIME,@EQUIP_ID)");

            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@CAR_ID", MySqlDbType.VarChar,255),
					new MySqlParameter("@CAR_NUMBER", MySqlDbType.VarChar,255),
					new MySqlParameter("@EQUIP_CODE", MySqlDbType.VarChar,50),
					new MySqlParameter("@EQUIP_NAME", MySqlDbType.VarChar,255),
					new MySqlParameter("@EQUIP_TYPE", MySqlDbType.VarChar,255),
					new MySqlParameter("@EQUIP_NUMBER", MySqlDbType.Decimal,4),
					new MySqlParameter("@EQUIP_UNIT", MySqlDbType.VarChar,255),
					new MySqlParameter("@REMAEK", MySqlDbType.VarChar,500),
					new MySqlParameter("@CREATE_MAN", MySqlDbType.VarChar,255),
					new MySqlParameter("@CREATE_TIME",MySqlDbType.VarChar,50),
                    new MySqlParameter("@EQUIP_ID",MySqlDbType.VarChar,50)};
            // Indexes 0 to 11 follow the parameter declarations above, which repeat the column
            // order of the insert.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.CAR_ID;
            parameters[2].Value = model.CAR_NUMBER;
            parameters[3].Value = model.EQUIP_CODE;
            parameters[4].Value = model.EQUIP_NAME;
            parameters[5].Value = model.EQUIP_TYPE;
            parameters[6].Value = model.EQUIP_NUMBER;
            parameters[7].Value = model.EQUIP_UNIT;
            parameters[8].Value = model.REMAEK;
            parameters[9].Value = model.CREATE_MAN;
            parameters[10].Value = model.CREATE_TIME;
            parameters[11].Value = model.EQUIP_ID;
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private List<Model.FIRE.FIRE_CAR_EQUIP> DataTableToList(DataTable dt)
        {
            List<Model.FIRE.FIRE_CAR_EQUIP> modelList = new List<Model.FIRE.FIRE_CAR_EQUIP>();
            // An empty table yields an empty list rather than null.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    modelList.Add(DataRowToModel(dr));
                }
            }
            return modelList;
        }
        /// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.FIRE.FIRE_CAR_EQUIP DataRowToModel(DataRow row)
		{
			// A null row returns a model with every property left at its default.
			ZalbeNo.Model.FIRE.FIRE_CAR_EQUIP model=new ZalbeNo.Model.FIRE.FIRE_CAR_EQUIP();
			if (row != null)
			{
				// A DataRow indexer returns DBNull rather than null for a database NULL, and
				// DBNull converts to an empty string. NULL text columns therefore become "". The
				// indexer throws if the column is missing, so the row must carry every column
				// named below. Lookups ignore case, so the equip_name alias from QueryCarEquipList
				// still matches EQUIP_NAME.
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["CAR_ID"]!=null)
				{
					model.CAR_ID=row["CAR_ID"].ToString();
				}
				if(row["CAR_NUMBER"]!=null)
				{
					model.CAR_NUMBER=row["CAR_NUMBER"].ToString();
				}
				if(row["EQUIP_ID"]!=null)
				{
					model.EQUIP_ID=row["EQUIP_ID"].ToString();
				}
				if(row["EQUIP_CODE"]!=null)
				{
					model.EQUIP_CODE=row["EQUIP_CODE"].ToString();
				}
				if(row["EQUIP_NAME"]!=null)
				{
					model.EQUIP_NAME=row["EQUIP_NAME"].ToString();
				}
				if(row["EQUIP_TYPE"]!=null)
				{
					model.EQUIP_TYPE=row["EQUIP_TYPE"].ToString();
				}
				// The empty-string check catches a NULL quantity before decimal.Parse would fail
				// on it, so EQUIP_NUMBER keeps its default in that case.
				if(row["EQUIP_NUMBER"]!=null && row["EQUIP_NUMBER"].ToString()!="")
				{
					model.EQUIP_NUMBER=decimal.Parse(row["EQUIP_NUMBER"].ToString());
				}
				if(row["EQUIP_UNIT"]!=null)
				{
					model.EQUIP_UNIT=row["EQUIP_UNIT"].ToString();
				}
				if(row["REMAEK"]!=null)
				{
					model.REMAEK=row["REMAEK"].ToString();
				}
				if(row["CREATE_MAN"]!=null)
				{
					model.CREATE_MAN=row["CREATE_MAN"].ToString();
				}
				if(row["CREATE_TIME"]!=null)
				{
					model.CREATE_TIME=row["CREATE_TIME"].ToString();
				}
			}
			return model;
		}

	}
}
