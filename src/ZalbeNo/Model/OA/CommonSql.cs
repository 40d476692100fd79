/*
 * Pairs one SQL statement with the MySqlParameter array whose names must match the placeholders in
 * its text.
 */
using System;
using MySql.Data.MySqlClient;
namespace ZalbeNo.Model.OA
{
	/// <summary>
	/// 一条SQL语句及其参数，交由 MySqlHelper.ExecuteSqlTran 在事务中执行
	/// </summary>
	[Serializable]
	public partial class CommonSql
	{
		public CommonSql()
		{}
		public string sql { get; set; }
		public MySqlParameter[] param { get; set; }
	}
}
