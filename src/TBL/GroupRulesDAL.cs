/*
 * Maps rows of TBL_SYS_GROUPRULES, which tie a GROUP_ID and APP_ID to a RULES_TYPE and RULES_ID,
 * to and from TBL_SYS_GROUPRULES_Model through MySqlHelper. GetModelByID reads one row by ID
 * through DataRowToModel, and Add, Edit and Delete write with parameterized statements. Add and
 * Edit report whether any row was affected, while Delete reports only whether its statement ran
 * without an exception.
 */
using ZalbeNo.Common;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
    /// <summary>
    /// 资源授权表,定义用户组,应用与规则的关系
    /// </summary>
	public class GroupRulesDAL : GroupRulesIDAL
    {
        private void DataRowToModel(TBL_SYS_GROUPRULES_Model model, DataRow dr)
        {
            // Only columns that are not DBNull are copied, so a null column leaves the model's
            // property at whatever value it already held.
            if (!DBNull.Value.Equals(dr["ID"])) model.ID = dr["ID"].ToString();
            if (!DBNull.Value.Equals(dr["GROUP_ID"])) model.GROUP_ID = dr["GROUP_ID"].ToString();
            if (!DBNull.Value.Equals(dr["APP_ID"])) model.APP_ID = dr["APP_ID"].ToString();
            if (!DBNull.Value.Equals(dr["RULES_TYPE"])) model.RULES_TYPE = dr["RULES_TYPE"].ToString();
            if (!DBNull.Value.Equals(dr["RULES_ID"])) model.RULES_ID = dr["RULES_ID"].ToString();      
        }

		/// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TBL_SYS_GROUPRULES_Model GetModelByID(string ID)
		{
			TBL_SYS_GROUPRULES_Model model=null;
			string strSql="select * from TBL_SYS_GROUPRULES where ID=@ID";
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;
			DataTable dt = MySqlHelper.QueryTable(strSql,parameters);
            // Only the first row is mapped, and a query that finds no row returns null.
            if (dt.Rows.Count > 0)
			{
                model = new TBL_SYS_GROUPRULES_Model();
				DataRowToModel(model,dt.Rows[0]);
                return model;
			}
			else
			{
				return null;
			}
		}
        
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(TBL_SYS_GROUPRULES_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			// ID is not in the column list, so this insert does not set it. RULES_TYPE is bound
			// below as a VarChar of length 1.
			strSql.Append("insert into TBL_SYS_GROUPRULES (GROUP_ID,APP_ID,RULES_TYPE,RULES_ID)");
			strSql.Append("values");
			strSql.Append("(@GROUP_ID,@APP_ID,@RULES_TYPE,@RULES_ID)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@GROUP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@APP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@RULES_TYPE", MySqlDbType.VarChar,1),
					new MySqlParameter("@RULES_ID", MySqlDbType.VarChar,36)};
			parameters[0].Value = model.GROUP_ID;
			parameters[1].Value = model.APP_ID;
			parameters[2].Value = model.RULES_TYPE;
			parameters[3].Value = model.RULES_ID;
		
			// Exceptions from ExecuteSql are not caught here and reach the caller.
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
        /// 删除规则，根据ID String
        /// </summary>
        public Boolean Delete(string IDList)
        {
            // Splits a comma-separated ID list into one parameter per entry, trimming spaces and
            // then single quotes. For example, "'a', 'b'" binds @ID0=a and @ID1=b into "ID
            // in(@ID0,@ID1)". A null or empty list yields a single parameter holding an empty
            // string.
            string[] ids = (IDList ?? "").Split(',');
            List<string> names = new List<string>();
            List<MySqlParameter> paras = new List<MySqlParameter>();
            for (int i = 0; i < ids.Length; i++)
            {
                names.Add("@ID" + i);
                paras.Add(new MySqlParameter("@ID" + i, ids[i].Trim().Trim('\'')));
            }
            string strSql = "delete from TBL_SYS_GROUPRULES where ID in(" + string.Join(",", names) + ")";
            try
            {
                // The affected-row count is ignored, so the method returns true even when none of
                // the IDs existed.
                MySqlHelper.ExecuteSql(strSql, paras.ToArray());
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Edit(TBL_SYS_GROUPRULES_Model model)
        {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TBL_SYS_GROUPRULES set ");
			strSql.Append("GROUP_ID=@GROUP_ID,");
			strSql.Append("APP_ID=@APP_ID,");
			strSql.Append("RULES_TYPE=@RULES_TYPE,");
			strSql.Append("RULES_ID=@RULES_ID ");
			strSql.Append(" where ID=@ID");
			MySqlParameter[] parameters = {
					new MySqlParameter("@GROUP_ID", model.GROUP_ID),
					new MySqlParameter("@APP_ID", model.APP_ID),
					new MySqlParameter("@RULES_TYPE", model.RULES_TYPE),
					new MySqlParameter("@RULES_ID", model.RULES_ID),
					new MySqlParameter("@ID", model.ID)};

			// Every rule column is overwritten from the model on the row whose ID matches, and
			// zero reported rows gives false.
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
        
    }
}
