/*
 * Tests the generic data-access class that takes table, column and filter text as arguments. It
 * checks counting, listing, JSON output, paging and per-month counts, and how the class behaves on
 * an empty filter and on a missing table.
 */
using System.Data;
using Xunit;
using ZalbeNo.IDAL;

namespace ZalbeNo.OracleDAL.Tests
{
    public class CommonDalTests
    {
        private readonly CommomIDAL dal = new CommonDAL();

        [Fact]
        public void CountsListsPagesAndCountsByMonth()
        {
            string org = Db.NewId();
            // Two rows fall in January 2025 and one in March, which the month counts below rely
            // on.
            Db.Run("insert into FIRE_PATROL_DANGER (ID, ORG_ID, A_DES, A_TIME) values ('" + Db.NewId() + "','" + org + "','a','2025-01-15 10:00:00'),('" + Db.NewId() + "','" + org + "','b','2025-01-20 10:00:00'),('" + Db.NewId() + "','" + org + "','c','2025-03-02 10:00:00')");
            string where = "ORG_ID='" + org + "'";

            Assert.Equal(3, dal.Count("FIRE_PATROL_DANGER", where));
            // The filter text can carry a trailing order by, because it is appended as-is.
            DataTable list = dal.GetTableList("A_DES", "FIRE_PATROL_DANGER", where + " order by A_DES");
            Assert.Equal("a", list.Rows[0]["A_DES"]);
            Assert.Equal("[{\"A_DES\":\"c\"}]", dal.GetJsonList("A_DES", "FIRE_PATROL_DANGER", where + " and A_DES='c'"));

            // The result is one row with a column per month for the given year: January 2,
            // February 0, March 1.
            DataTable months = dal.GetMonthCount("A_TIME", "FIRE_PATROL_DANGER", "2025", where);
            Assert.Equal(2m, System.Convert.ToDecimal(months.Rows[0]["一月"]));
            Assert.Equal(0m, System.Convert.ToDecimal(months.Rows[0]["二月"]));
            Assert.Equal(1m, System.Convert.ToDecimal(months.Rows[0]["三月"]));

            // Page 2 of size 2 ordered by A_DES holds only the third row, c.
            DataTable page = dal.QueryPage(2, 2, "FIRE_PATROL_DANGER", where, "A_DES");
            Assert.Single(page.Rows);
            Assert.Equal("c", page.Rows[0]["A_DES"]);
            Assert.Contains("\"A_DES\":\"a\"", dal.QueryJsonList(1, 1, "FIRE_PATROL_DANGER", where, "A_DES"));
            Db.Run("delete from FIRE_PATROL_DANGER where " + where);
        }

        [Fact]
        public void EmptyWhereSelectsAllAndBadSqlCountsZero()
        {
            string org = Db.NewId();
            Db.Run("insert into FIRE_PATROL_DANGER (ID, ORG_ID) values ('" + Db.NewId() + "','" + org + "')");
            // An empty string and a null filter both select the whole table.
            int all = dal.Count("FIRE_PATROL_DANGER", "");
            Assert.True(all >= 1);
            Assert.Equal(all, dal.GetTableList("ID", "FIRE_PATROL_DANGER", null).Rows.Count);
            // A query that fails counts as 0 instead of throwing.
            Assert.Equal(0, dal.Count("NO_SUCH_TABLE", ""));
            Db.Run("delete from FIRE_PATROL_DANGER where ORG_ID='" + org + "'");
        }
    }
}
