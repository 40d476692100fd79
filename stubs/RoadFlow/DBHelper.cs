// Stand-in for the outside workflow library's database helper (RoadFlow.Data.ORACLE.DBHelper):
// only the members that src/ calls, working on the same connection setting as ZalbeNo.Common.MySqlHelper.
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace RoadFlow.Data.ORACLE
{
    public class DBHelper
    {
        /// <summary>
        /// Runs a statement and returns the number of rows it changed.
        /// </summary>
        public int Execute(string sql, MySqlParameter[] parameters)
        {
            return ZalbeNo.Common.MySqlHelper.ExecuteSql(sql, parameters);
        }

        public MySqlDataReader GetDataReader(string sql)
        {
            return GetDataReader(sql, null);
        }

        /// <summary>
        /// Opens a reader; closing it closes its connection.
        /// </summary>
        public MySqlDataReader GetDataReader(string sql, MySqlParameter[] parameters)
        {
            var conn = new MySqlConnection(ZalbeNo.Common.MySqlHelper.connectionString);
            conn.Open();
            var cmd = new MySqlCommand(sql, conn);
            if (parameters != null)
            {
                foreach (MySqlParameter p in parameters)
                {
                    if (p.Value == null) p.Value = DBNull.Value;
                    cmd.Parameters.Add(p);
                }
            }
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
