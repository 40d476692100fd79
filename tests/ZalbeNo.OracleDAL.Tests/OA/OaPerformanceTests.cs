/*
 * Integration tests for the performance publication and performance record DALs, run against a
 * live database. The first test covers add, read, update, paging and delete. The second adds a
 * publication, then person rows built by SQL builder methods and run as one transaction by
 * MySqlHelper.ExecuteSqlTran, and adjusts scores by month. The third seeds an employee and a base
 * score with raw SQL, then checks that the monthly totals and the export combine the base score,
 * the publication and that month's records. Rows are scoped to a fresh organisation id and removed
 * at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Model.OA;

namespace ZalbeNo.OracleDAL.Tests.OA
{
    public class OaPerformancePublishTests
    {
        private readonly IOA_PERFORMANCE_PUBLISH dal = new ZalbeNo.OracleDAL.OA.OA_PERFORMANCE_PUBLISH();
        private readonly IOA_PERFORMANCE_RECORD records = new ZalbeNo.OracleDAL.OA.OA_PERFORMANCE_RECORD();

        /// <summary>
        /// Builds a publication row for month 2026-11. The tests use pid "-1" with no user for the
        /// organisation's publication, and the publication's id plus a user for each person's row.
        /// USERNAME takes the first four characters of the user id, so a user id must have at least
        /// four.
        /// </summary>
        private static OA_PERFORMANCE_PUBLISH Row(string org, string pid, string user, int fraction)
        {
            return new OA_PERFORMANCE_PUBLISH { ID = Db.NewId(), ORG_ID = org, ORG_NAME = "一中队", REPORT_TIME = "2026-11", PID = pid, USERUID = user, USERNAME = user == null ? null : "u" + user.Substring(0, 4), FRACTION = fraction, STATE = "0" };
        }

        [Fact]
        public void RecordsReadsUpdatesPagesAndDeletes()
        {
            string org = Db.NewId();
            OA_PERFORMANCE_PUBLISH first = Row(org, "-1", null, 0), second = Row(org, "-1", null, 0);
            second.REPORT_TIME = "2026-12";
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));
            OA_PERFORMANCE_PUBLISH read = dal.GetModel(first.ID);
            read.TITLE = "11月绩效";
            Assert.True(dal.Update(read));
            Assert.Equal("11月绩效", dal.GetModel(first.ID).TITLE);
            // Sorted by REPORT_TIME descending, the 2026-12 row is first on page 1 of size 1.
            Assert.Equal(second.ID, dal.QueryList(1, 1, "ORG_ID='" + org + "'", "REPORT_TIME desc").Single().ID);
            Assert.Equal(2, dal.getPublishListByTime("p.org_id='" + org + "'").Rows.Count);
            Assert.True(dal.Delete(first.ID));
            Assert.True(dal.DeleteList("'" + second.ID + "'"));
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));
        }

        [Fact]
        public void PublicationIsFoundByOrgAndMonthAndAPersonsFractionUpdated()
        {
            string org = Db.NewId(), u1 = Db.NewId(), u2 = Db.NewId();
            OA_PERFORMANCE_PUBLISH pub = Row(org, "-1", null, 0);
            Assert.True(dal.Add(pub));
            // Both person rows are inserted through getInsertStaSql in one transaction, and they
            // point at the publication through PID.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getInsertStaSql(Row(org, pub.ID, u1, 90)), dal.getInsertStaSql(Row(org, pub.ID, u2, 80)) }));

            Assert.Equal(pub.ID, dal.GetModelByOrgIdAndDate(org, "2026-11").ID);
            Assert.Null(dal.GetModelByOrgIdAndDate(org, "2026-10"));
            // ExistsByOidPdate takes an optional user. With u1 it checks that person's row for the
            // month; without a user it checks the month alone.
            Assert.True(dal.ExistsByOidPdate(org, "2026-11", u1));
            Assert.False(dal.ExistsByOidPdate(org, "2026-10"));

            // UpdateFraction adds the delta to the stored score: 90 + 5 = 95 and 80 - 3 = 77, read
            // back by PID in that order.
            Assert.True(dal.UpdateFraction(org, "2026-11", u1, 5));
            Assert.True(dal.UpdateFraction(org, "2026-11", u2, -3));
            Assert.Equal(new[] { 95, 77 }, dal.getPublishPerListByPID(pub.ID).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["FRACTION"])));

            // getDeleteStaSql for the publication id is expected to remove the publication and
            // both person rows, leaving nothing for the organisation.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getDeleteStaSql(pub.ID) }));
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));
        }

        [Fact]
        public void MonthlyTableAndItsExportAddTheRecordsOfTheRangeOnce()
        {
            string org = Db.NewId(), user = Db.NewId(), emp = Db.NewId();
            Db.Run("insert into TBL_SYS_EMP (ID, USERS_UID, EMP_NAME, ORG_ID, IS_ADMIN) values ('" + emp + "','" + user + "','张三','" + org + "','0')");
            Db.Run("insert into OA_PERFORMANCE_BASIC (USERUID, USERNAME, FRACTION, ORG_ID) values ('" + user + "','张三',80,'" + org + "')");
            Assert.True(dal.Add(Row(org, Db.NewId(), user, 90)));
            var first = new OA_PERFORMANCE_RECORD { ID = Db.NewId(), TIME = "2026-11-05 10:00:00", USERUID = user, USERNAME = "张三", FRACTION = 2, L_REASON = "救援", ORG_ID = org, TYPE = "1" };
            var second = new OA_PERFORMANCE_RECORD { ID = Db.NewId(), TIME = "2026-11-20 10:00:00", USERUID = user, USERNAME = "张三", FRACTION = -1, L_REASON = "迟到", ORG_ID = org, TYPE = "2" };
            Assert.True(records.Add(first));
            Assert.True(records.Add(second));
            first.FRACTION = 3;
            Assert.True(records.Update(first));
            Assert.Equal(3m, records.GetModel(first.ID).FRACTION);
            Assert.Equal(second.ID, records.QueryList(2, 1, "USERUID='" + user + "'", "TIME").Single().ID);

            DataRow sum = records.getRecordListByTime("r.USERUID='" + user + "'").Rows[0];
            Assert.Equal(2, Convert.ToInt32(sum["FRACTION_SUM"]));
            // This is an October record for another person. getRecordListByTime has no date filter
            // here and groups per user, giving sums of 2 and 5.
            var other = new OA_PERFORMANCE_RECORD { ID = Db.NewId(), TIME = "2026-10-05 10:00:00", USERUID = Db.NewId(), USERNAME = "李四", FRACTION = 5, ORG_ID = org, TYPE = "1" };
            Assert.True(records.Add(other));
            Assert.Equal(new[] { 2, 5 }, records.getRecordListByTime("r.ORG_ID='" + org + "'").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["FRACTION_SUM"])).OrderBy(x => x));
            // The total of 82 is the base score of 80 plus the user's November records, 3 and -1.
            // The October record falls outside the range.
            DataRow total = dal.GetAddPublishByDate(org, "2026-11-01", "2026-11-30").Rows[0];
            Assert.Equal(82m, Convert.ToDecimal(total["FRACTION_SUM"]));
            // The range list and the export must agree on one row holding the record sum 2, the
            // publication's score 90, and both reasons joined by a comma. The reasons are sorted
            // here so their stored order does not matter.
            foreach (DataTable t in new[] { dal.getPublishListByDateRange(org, "2026-11-01", "2026-11-30"), dal.expList(org, "2026-11-01", "2026-11-30") })
            {
                DataRow row = t.Rows.Cast<DataRow>().Single();
                Assert.Equal(2, Convert.ToInt32(row["FRACTION"]));
                Assert.Equal(90, Convert.ToInt32(row["FRACTION_SUM"]));
                Assert.Equal(new[] { "救援", "迟到" }, ((string)row["l_reason"]).Split(',').OrderBy(x => x == "迟到"));
            }

            Assert.True(records.Delete(first.ID));
            Assert.True(records.Delete(second.ID));
            Assert.True(records.Delete(other.ID));
            Assert.False(records.Exists(first.ID));
            Db.Run("delete from OA_PERFORMANCE_PUBLISH where ORG_ID='" + org + "'");
            Db.Run("delete from OA_PERFORMANCE_BASIC where ORG_ID='" + org + "'");
            Db.Run("delete from TBL_SYS_EMP where ID='" + emp + "'");
        }
    }
}
