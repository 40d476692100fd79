/*
 * Wraps MySql.Data for the rest of the program: each public call opens its own connection from
 * connectionString, prepares a text command through PrepareCommand and disposes both when done.
 * Transactions send every statement over one connection between START TRANSACTION and COMMIT,
 * rolling back on the first failure. Paging and counting statements are built by string
 * concatenation with limit offset, count. Scalar helpers reduce missing or NULL results to null or
 * 0. connectionString is a public static field read on each call, so assigning it redirects later
 * connections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using ZalbeNo.Model.OA;

namespace ZalbeNo.Common
{
    /// <summary>
    /// MySql数据访问类：每次调用打开一个连接，事务中的语句全部执行或全部不执行
    /// </summary>
    public static class MySqlHelper
    {
        /// <summary>
        /// 连接字符串：环境变量 ZALBENO_DB，缺省为 db/setup.sh 启动的本机 MariaDB
        /// </summary>
        public static string connectionString = Environment.GetEnvironmentVariable("ZALBENO_DB")
            ?? "server=127.0.0.1;port=3306;user id=zalbeno;password=zalbeno;database=zalbeno;charset=utf8mb4;SslMode=Disabled;AllowPublicKeyRetrieval=true;Allow User Variables=true";

        /// <summary>
        /// Opens a fresh connection, runs one non-query and returns the affected row count; the
        /// connection closes when the using block ends.
        /// </summary>
        public static int ExecuteSql(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand())
            {
                PrepareCommand(cmd, connection, SQLString, cmdParms);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Behaves exactly like ExecuteSql under another name.
        /// </summary>
        public static int Execute(string SQLString, params MySqlParameter[] cmdParms)
        {
            return ExecuteSql(SQLString, cmdParms);
        }

        /// <summary>
        /// 在一个事务中执行多条SQL语句，失败时回滚并返回false
        /// </summary>
        public static bool ExecuteSqlTran(List<string> SQLStringList)
        {
            // Each statement gets its own new empty parameter array as key. Keys compare by
            // reference, so repeated identical SQL texts do not collide.
            var list = new Dictionary<MySqlParameter[], string>();
            foreach (string sql in SQLStringList)
            {
                list.Add(new MySqlParameter[0], sql);
            }
            return TryTran(list);
        }

        public static bool ExecuteSqlTran(List<CommonSql> sqlList)
        {
            var list = new Dictionary<MySqlParameter[], string>();
            foreach (CommonSql item in sqlList)
            {
                // A null param becomes an empty array. Passing the same array instance for two
                // items makes Add throw ArgumentException before any SQL runs.
                list.Add(item.param ?? new MySqlParameter[0], item.sql);
            }
            return TryTran(list);
        }

        private static bool TryTran(Dictionary<MySqlParameter[], string> list)
        {
            // Only MySqlException is turned into false; any other exception type escapes to the
            // caller.
            try
            {
                ExecuteSqlListParameterTran(list);
                return true;
            }
            catch (MySqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// 在一个事务中执行多条带参数的SQL语句，返回影响的行数之和
        /// </summary>
        public static int ExecuteSqlListParameterTran(Dictionary<MySqlParameter[], string> SQLStringList)
        {
            // All statements share this one connection, which is what places them in the same
            // transaction; PrepareCommand opens it during the first ExecuteOn.
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                // the server runs in Oracle mode, where a bare BEGIN opens a block: start the transaction by name
                ExecuteOn(conn, "START TRANSACTION");
                try
                {
                    // Sum of affected rows over all statements, returned only after COMMIT
                    // succeeds.
                    int rows = 0;
                    foreach (KeyValuePair<MySqlParameter[], string> item in SQLStringList)
                    {
                        rows += ExecuteOn(conn, item.Value, item.Key);
                    }
                    ExecuteOn(conn, "COMMIT");
                    return rows;
                }
                catch
                {
                    // Rolls back on any exception and rethrows it. If ROLLBACK itself throws, that
                    // exception is the one the caller sees.
                    ExecuteOn(conn, "ROLLBACK");
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs one statement on the caller's connection without closing it, because PrepareCommand
        /// leaves an already open connection as it is.
        /// </summary>
        private static int ExecuteOn(MySqlConnection conn, string sql, params MySqlParameter[] cmdParms)
        {
            using (MySqlCommand cmd = new MySqlCommand())
            {
                PrepareCommand(cmd, conn, sql, cmdParms);
                return cmd.ExecuteNonQuery();
            }
        }

        public static DataSet Query(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand())
            {
                PrepareCommand(cmd, connection, SQLString, cmdParms);
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    // Results land under table name "ds"; a query returning several result sets
                    // fills further tables.
                    da.Fill(ds, "ds");
                    return ds;
                }
            }
        }

        public static DataTable QueryTable(string SQLString, params MySqlParameter[] cmdParms)
        {
            // Only the first result table is returned.
            return Query(SQLString, cmdParms).Tables[0];
        }

        /// <summary>
        /// 分页查询（PageIndex从1开始）
        /// </summary>
        public static DataTable QueryPage(int PageIndex, int PageSize, string table, string strwhere, string order = null)
        {
            string sql = "select * from " + table;
            if (!string.IsNullOrWhiteSpace(strwhere))
            {
                sql += " where " + strwhere;
            }
            if (!string.IsNullOrWhiteSpace(order))
            {
                sql += " order by " + order;
            }
            // The offset is (page - 1) * size, with pages below 1 treated as 1. For example,
            // PageIndex 3 and PageSize 20 give "limit 40, 20", and PageIndex 0 gives "limit 0,
            // 20". table, strwhere and order are spliced in verbatim.
            return QueryTable(sql + " limit " + (Math.Max(PageIndex, 1) - 1) * PageSize + ", " + PageSize);
        }

        /// <summary>
        /// 通知发送记录与通知联合分页查询
        /// </summary>
        public static DataTable QueryJoinPage(int PageIndex, int PageSize, string strwhere, string order)
        {
            // The derived table is aliased j, so strwhere and order name columns without a prefix.
            // The left join keeps send records that have no matching notice, with NULL notice
            // columns.
            return QueryPage(PageIndex, PageSize,
                "(select r.*, n.ART_TITLE, n.ART_SHORT, n.CLS, n.USERS_NAME, n.ORG_NAME, n.CREATE_TIME from TBL_SYS_NOTICESENDRECORD r left join OA_NOTICE n on n.ID = r.NOTICEID) j",
                strwhere, order);
        }

        /// <summary>
        /// 返回查询结果的第一行第一列，没有或为空时返回null
        /// </summary>
        public static object GetSingle(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand())
            {
                PrepareCommand(cmd, connection, SQLString, cmdParms);
                object obj = cmd.ExecuteScalar();
                // Both "no row" (null from ExecuteScalar) and SQL NULL come back as null.
                return (obj == null || obj == DBNull.Value) ? null : obj;
            }
        }

        public static int GetCount(string SQLString, params MySqlParameter[] cmdParms)
        {
            object obj = GetSingle(SQLString, cmdParms);
            // A missing or NULL result counts as 0. Other values go through Convert.ToInt32, so a
            // 64-bit count(1) result becomes an int, and a non-numeric value throws.
            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        public static bool Exists(string strSql, params MySqlParameter[] cmdParms)
        {
            // True when the query's first value is a nonzero number, so the SQL is expected to
            // select a count.
            return GetCount(strSql, cmdParms) != 0;
        }

        /// <summary>
        /// 转义字符串中的引号和反斜杠，供拼接SQL使用
        /// </summary>
        public static string EscapeString(string value)
        {
            // null is treated as the empty string; the caller still places the result inside
            // quotes.
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "");
        }

        /// <summary>
        /// 把逗号分隔、可带单引号的编号列表变成参数，返回 in (...) 中的参数名
        /// </summary>
        public static string BuildInClause(string IDlist, string prefix, out MySqlParameter[] parameters)
        {
            List<MySqlParameter> list = new List<MySqlParameter>();
            foreach (string item in (IDlist ?? string.Empty).Split(','))
            {
                // Surrounding spaces and single quotes are stripped, then spaces again, and empty
                // entries are skipped. For example, "'a', 'b',,c" with prefix "@id" yields @id0=a,
                // @id1=b and @id2=c.
                string value = item.Trim().Trim('\'').Trim();
                if (value.Length > 0)
                {
                    // Naming by list.Count keeps the suffixes consecutive even when entries are
                    // skipped.
                    list.Add(new MySqlParameter(prefix + list.Count, value));
                }
            }
            parameters = list.ToArray();
            // Returns the parameter names joined by commas, "@id0,@id1,@id2" in the example; null
            // or blank input gives an empty string and no parameters.
            return string.Join(",", list.ConvertAll(p => p.ParameterName));
        }

        private static void PrepareCommand(MySqlCommand cmd, MySqlConnection conn, string cmdText, MySqlParameter[] cmdParms)
        {
            // Opening only when not already open lets ExecuteOn reuse the transaction's
            // connection.
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                foreach (MySqlParameter parameter in cmdParms)
                {
                    // Null input values are replaced by DBNull so the provider sends SQL NULL;
                    // output parameters are left alone.
                    if (parameter.Value == null && (parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput))
                    {
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }
        }
    }
}
