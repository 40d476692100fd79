/*
 * Declares generic table access in which table names, column lists and where clauses are passed as
 * raw strings. It covers counts, JSON or DataTable lists, per-month counts for a year, and pages
 * with optional ordering.
 */
using System.Data;
namespace ZalbeNo.IDAL
{
	/// <summary>
	/// 接口层CommonDAL
	/// </summary>
	public interface CommomIDAL
	{
		int Count(string table, string strwhere);
		/// <summary>
		/// Program passes "ORG_ID = '...' order by TYPE" as strwhere, so callers append an order by
		/// to the where text.
		/// </summary>
		string GetJsonList(string field, string table, string strwhere);
		DataTable GetTableList(string field, string table, string strwhere);
		DataTable GetTableList(string sql);
		string GetJsonMonthCount(string field, string table, string year, string where);
		DataTable GetMonthCount(string field, string talbe, string year, string where);
		string QueryJsonList(int PageIndex, int PageSize, string table, string strwhere);
		string QueryJsonList(int PageIndex, int PageSize, string table, string strwhere, string order);
		DataTable QueryPage(int PageIndex, int PageSize, string table, string strwhere);
		DataTable QueryPage(int PageIndex, int PageSize, string table, string strwhere, string order);
	}
}
