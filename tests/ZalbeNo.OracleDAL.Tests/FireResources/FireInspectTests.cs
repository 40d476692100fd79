/*
 * Tests the fire-inspection data access class against the database. The first test takes two
 * inspections through add, read, two update paths, list, page, count and delete. The second counts
 * inspections per day over the last days, and the third checks the home and inspection lists,
 * which join patrol spots. Each test builds its own organisation with FireResourceData and filters
 * its list queries by that organisation's ORG_ID, so tests do not see each other's rows. The tests
 * that do not call Delete remove their FIRE_INSPECT rows with a raw delete before the fixture is
 * disposed.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL.FIRE;
using M = ZalbeNo.Model.FIRE;

namespace ZalbeNo.OracleDAL.Tests
{
    public class FireInspectTests
    {
        /// <summary>
        /// xUnit creates a new test class instance for each test, so each test gets its own data
        /// access object.
        /// </summary>
        private readonly IFIRE_INSPECT dal = new FIRE.FIRE_INSPECT();

        /// <summary>
        /// Builds an unsaved inspection for the fixture's organisation with a fresh ID and SN_ID
        /// taken from sn; callers set any further columns before Add.
        /// </summary>
        private static M.FIRE_INSPECT Inspection(FireResourceData data, DateTime day, string sn)
        {
            return new M.FIRE_INSPECT { ID = Db.NewId(), ORG_ID = data.Org, CN_NAME = "Wang", L_DATE = day, SN_ID = sn };
        }

        [Fact]
        public void InspectionsAreRecordedReadChangedPagedAndDeleted()
        {
            using var data = new FireResourceData();
            M.FIRE_INSPECT a = Inspection(data, new DateTime(2026, 3, 1, 21, 0, 0), "1");
            M.FIRE_INSPECT b = Inspection(data, new DateTime(2026, 3, 2, 22, 0, 0), "2");
            // LEAVE_NUM is set only on a, so reading it back through GetModel2 below shows that
            // Add stored it.
            a.LEAVE_NUM = "2";
            Assert.True(dal.Add(a) && dal.Add(b));

            M.FIRE_INSPECT read = dal.GetModel(a.ID);
            Assert.Equal(new DateTime(2026, 3, 1, 21, 0, 0), read.L_DATE);
            read.L_WORK = "all present";
            Assert.True(dal.Update(read));
            // GetModel2 returns the second model type over the same row as GetModel. The L_WORK
            // check after Update2 shows that the value written by Update is still on the row.
            M.FIRE_INSPECT2 second = dal.GetModel2(a.ID);
            Assert.Equal("2", second.LEAVE_NUM);
            second.LEAVE_PER = "Zhao";
            Assert.True(dal.Update2(second));
            Assert.Equal("all present", dal.DataRowToModel2(dal.GetList("ID='" + a.ID + "'").Tables[0].Rows[0]).L_WORK);

            // With page 1 and size 1 ordered by L_DATE, the result is a, the earlier inspection.
            // The where clause carries the t. alias this query uses for the inspection table, and
            // ORG_NAME comes back as the FIRE_ORG name inserted by FireResourceData.
            M.FIRE_INSPECT first = dal.QueryList(1, 1, "t." + data.Where, "L_DATE")[0];
            Assert.Equal("Zhao", first.LEAVE_PER);
            Assert.Equal("Org " + data.City, first.ORG_NAME);
            Assert.Equal("Zhao", dal.DataRowToModel(dal.QueryPage(1, 5, "t." + data.Where, "L_DATE").Rows[0]).LEAVE_PER);
            // GetRecordCount takes the bare clause without the alias, and both inspections count.
            Assert.Equal(2, dal.GetRecordCount(data.Where));
            // DeleteList takes its IDs already quoted, as the body of an SQL list.
            Assert.True(dal.Delete(a.ID) && dal.DeleteList("'" + b.ID + "'"));
            Assert.False(dal.Exists(a.ID));
        }

        [Fact]
        public void DayStatisticsCountTheInspectionsOfEachOfTheLastDays()
        {
            using var data = new FireResourceData();
            DateTime today = DateTime.Today;
            // Five times: three days back at 09:00, yesterday at 08:00 and 23:00, today at 01:00,
            // and nine days back. A window of 3 covers the three whole days before today, so
            // today's row and the nine-day-old row fall outside it.
            foreach (DateTime when in new[] { today.AddDays(-3).AddHours(9), today.AddDays(-1).AddHours(8), today.AddDays(-1).AddHours(23), today.AddHours(1), today.AddDays(-9) })
            {
                Assert.True(dal.Add(Inspection(data, when, "1")));
            }
            DataTable days = dal.TotalDaysAlarm(3, data.Where);
            Assert.Equal(new[] { -3, -2, -1 }.Select(d => today.AddDays(d).ToString("yyyy-MM-dd")), days.AsEnumerable().Select(r => r["RIQI"].ToString()));
            // The counts are 1 for three days back, 0 for two days back (that day is still
            // listed), and 2 for yesterday. Because the 23:00 row is included, calendar days are
            // counted rather than 24-hour spans.
            Assert.Equal(new[] { 1, 0, 2 }, days.AsEnumerable().Select(r => Convert.ToInt32(r["SL"])));
            // No Delete call removes these rows, so they are deleted directly while the
            // organisation still exists.
            Db.Run("delete from FIRE_INSPECT where " + data.Where);
        }

        [Fact]
        public void HomeAndInspectListsNameThePostAndTheKindOfRound()
        {
            using var data = new FireResourceData();
            // spotNo is a 12-character slice of a new ID; the post inspection points to the patrol
            // spot by putting this number in FID.
            string spot = Db.NewId(), spotNo = Db.NewId().Substring(0, 12);
            Db.Run("insert into OA_PATROL_SPOT (ID, NAME, SPOT_NO) values ('" + spot + "','North gate','" + spotNo + "')");
            M.FIRE_INSPECT bunks = Inspection(data, new DateTime(2026, 3, 1, 21, 0, 0), "1");
            bunks.ADDR = "room 3";
            bunks.L_TIME = "21:00";
            bunks.EXTENDCODE2 = "5";
            bunks.EXTENDCODE6 = "6";
            M.FIRE_INSPECT post = Inspection(data, new DateTime(2026, 3, 2, 2, 0, 0), "2");
            post.ADDR = "the long way round the yard";
            post.FID = spotNo;
            Assert.True(dal.Add(bunks) && dal.Add(post));

            DataTable home = dal.homeSta(1, 5, "t." + data.Where, "L_DATE");
            // The home list's l_date joins the day with a place: for bunks it is the inspection's
            // own ADDR.
            Assert.Equal("2026-03-01_room 3", home.Rows[0]["l_date"]);
            // For post the place is the NAME of the patrol spot found through FID, not the
            // inspection's own ADDR.
            Assert.Equal("2026-03-02_North gate", home.Rows[1]["l_date"]);
            Assert.Equal("5", home.Rows[0]["onshow"]);

            DataTable list = dal.GetInspectList(" and " + data.Where + " order by L_DATE");
            Assert.Equal(new[] { "【查铺】", "【查哨】" }, list.AsEnumerable().Select(r => r[2].ToString()));
            // EXTENDCODE2 was never set on post, and the list reports it as 0.
            Assert.Equal("0", list.Rows[1]["EXTENDCODE2"].ToString());
            DataTable noNum = dal.GetInspectListNoNum(" and " + data.Where + " order by L_DATE");
            // The first label belongs to bunks, whose EXTENDCODE6 is 6, and the second to post,
            // which has none.
            Assert.Equal(new[] { "已查", "未查" }, noNum.AsEnumerable().Select(r => r["EXTENDCODE6"].ToString()));

            Db.Run("delete from FIRE_INSPECT where " + data.Where);
            Db.Run("delete from OA_PATROL_SPOT where ID='" + spot + "'");
        }
    }
}
