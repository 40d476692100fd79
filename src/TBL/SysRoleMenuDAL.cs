/*
 * Reads and writes rows of TBL_SYS_ROLEMENU, keyed by APP_ID and ROLE_ID, and of a parallel table
 * tbl_sys_rolemenu_not that is read and deleted with the same pattern, all through MySqlHelper.
 * Each count, delete and query method has a twin that targets the _not table, so the caller picks
 * the table by choosing the method. The class holds no state: every call builds its own SQL and
 * parameters and runs one statement. Count and delete methods turn exceptions into 0 or false,
 * while Add and the query methods let exceptions reach the caller.
 */
using System.Data;
using ZalbeNo.Common;
using MySql.Data.MySqlClient;
using System.Text;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
    /// <summary>
    /// 基本数据表授权数据
    /// </summary>
 public  class SysRoleMenuDAL:SysRoleMenuIDAL
    {
        /// <summary>
        /// 统计记录
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int Count(string where)
        {
            string sql = "select count(1) from TBL_SYS_ROLEMENU ";
            // The where text is appended verbatim after WHERE, so it must be a complete SQL
            // condition such as ROLE_ID='r1'; a null or empty value counts every row.
            if (where != null && where != "")
            {
                sql += " where " + @where;
            }
            // Any exception from GetCount becomes 0, so a failed query cannot be told apart from
            // an empty table.
            try
            {
                return MySqlHelper.GetCount(sql);
            }
            catch
            {
                return 0;
            }
        }

   
        /// <summary>
        /// 统计排除的记录条数
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int CountNot(string where)
        {

            // Uses the same raw where handling and the same 0-on-exception result as Count, but
            // over tbl_sys_rolemenu_not.
            string sql = "select count(1) from tbl_sys_rolemenu_not ";
            if (where != null && where != "")
            {
                sql += " where " + @where;
            }
            try
            {
                return MySqlHelper.GetCount(sql);
            }
            catch
            {
                return 0;
            }

        }


        /// <summary>
        /// 删除角色
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public bool Delete(string roleId)
        {
            // Removes every row for the role in one statement, whatever its APP_ID.
            string sql = "delete from TBL_SYS_ROLEMENU where ROLE_ID = @ROLE_ID ";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@ROLE_ID", roleId) };
            try
            {
                int rows = MySqlHelper.ExecuteSql(sql, parameters);
                // rows >= 0 holds for any completed statement, so true means the delete ran, even
                // if no rows matched; false comes only from an exception.
                if (rows >= 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Works like Delete but over tbl_sys_rolemenu_not, with the same true-unless-exception
        /// result.
        /// </summary>
        public bool DeleteNot(string roleId)
        {
            string sql = "delete from tbl_sys_rolemenu_not where ROLE_ID = @ROLE_ID ";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@ROLE_ID", roleId) };

            try
            {
                
                int rows = MySqlHelper.ExecuteSql(sql, parameters);
                if (rows >= 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(TBL_SysRoleMenuModel model)
        {
            StringBuilder strSql = new StringBuilder();
            
            strSql.Append("insert into TBL_SYS_ROLEMENU (ID,APP_ID,ROLE_ID,MENU_ID)");
            strSql.Append("values");
            strSql.Append("(@ID,@APP_ID,@ROLE_ID,@MENU_ID)");
            // Parameters bind by name, so their array order need not match the column order. The
            // ID is always a new GUID in N format, which is 32 hex digits without hyphens, and
            // never comes from the model.
            MySqlParameter[] parameters = {
					new MySqlParameter("@APP_ID",  model.APP_ID),
					new MySqlParameter("@ROLE_ID",  model.ROLE_ID),
					new MySqlParameter("@MENU_ID",  model.MENU_ID),
                    new MySqlParameter("@ID",  System.Guid.NewGuid().ToString("N"))};
            

            // No try/catch here, so database errors reach the caller; true requires at least one
            // inserted row.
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



    /// <summary>
    /// 获取应用相关的角色列表
    /// </summary>
    /// <param name="appid">应用id</param>
    /// <param name="roleId">角色Id</param>
    /// <returns></returns>
    public DataTable queryDataTable(string appid, string roleId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from TBL_SYS_ROLEMENU");
            strSql.Append(" where APP_ID=@APP_ID and ROLE_ID=@ROLE_ID ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@APP_ID", appid),
                    new MySqlParameter("@ROLE_ID", roleId) };
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString(), parameters);
            // An empty result gives null rather than an empty table, so callers must check for
            // null before reading Rows.
            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }


    /// <summary>
    /// 获取应用相关的角色列表
    /// </summary>
    /// <param name="appid">应用id</param>
    /// <param name="roleId">角色Id</param>
    /// <returns></returns>
    public DataTable queryDataTableNot(string appid, string roleId)
    {
        StringBuilder strSql = new StringBuilder();
        strSql.Append("select * from tbl_sys_rolemenu_not");
        strSql.Append(" where APP_ID=@APP_ID and ROLE_ID=@ROLE_ID ");
        MySqlParameter[] parameters = {
                new MySqlParameter("@APP_ID", appid),
                new MySqlParameter("@ROLE_ID", roleId) };
        DataTable dt = MySqlHelper.QueryTable(strSql.ToString(), parameters);
        // Follows the same null-on-empty rule as queryDataTable, but filters tbl_sys_rolemenu_not
        // on both APP_ID and ROLE_ID.
        if (dt.Rows.Count > 0)
        {
            return dt;
        }
        else
        {
            return null;
        }
    }

    }

}
