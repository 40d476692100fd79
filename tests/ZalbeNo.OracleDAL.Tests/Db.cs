using System;
using System.Data;
using Xunit;
using ZalbeNo.Common;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalbeNo.OracleDAL.Tests
{
    /// <summary>
    /// Test helpers over the database that db/setup.sh starts.
    /// </summary>
    public static class Db
    {
        public static string NewId()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>Runs a statement the test needs to set up or clean its rows.</summary>
        public static int Run(string sql)
        {
            return MySqlHelper.ExecuteSql(sql);
        }

        public static DataTable Rows(string sql)
        {
            return MySqlHelper.QueryTable(sql);
        }

        /// <summary>Creates an internal DAL class by name, as a data-access factory does.</summary>
        public static T Create<T>(string typeName)
        {
            return (T)Activator.CreateInstance(typeof(CommonDAL).Assembly.GetType(typeName, true), true);
        }
    }
}
