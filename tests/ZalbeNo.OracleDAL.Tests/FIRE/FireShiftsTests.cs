/*
 * Integration tests for the shift data access class, all built from NewShift, which fixes the
 * post, stores the RFID in EXTENDCODE3 and derives DUTY_DATE from the start time. They cover
 * create, read, update, paging and delete, RFID lookups of the running, next and previous shift,
 * SQL builders batched through MySqlHelper.ExecuteSqlTran, and statistics, export and staff
 * changes. Tests that do not delete their rows through the class remove them by ORG_ID in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.Model.OA;
using ZalbeNo.OracleDAL.FIRE;
using Shift = ZalbeNo.Model.FIRE.FIRE_SHIFTS;

namespace ZalbeNo.OracleDAL.Tests
{
    public class FireShiftsTests
    {
        private readonly IFIRE_SHIFTS dal = new FIRE_SHIFTS();

        private static Shift NewShift(string org, string rfid, string state, DateTime from, DateTime to, string uids, string names)
        {
            return new Shift { ID = Db.NewId(), ORG_ID = org, SENTRY = "gate", SENTRYID = "P1", EXTENDCODE3 = rfid, TO_STATE = state, O_DATE = from, T_DATE = to, DUTY_DATE = from.ToString("yyyy-MM-dd"), O_UID = uids, O_NAME = names, O_FPR = "" };
        }

        private static string At(DateTime t)
        {
            return t.ToString("yyyy-MM-dd HH:mm:ss");
        }

        [Fact]
        public void RecordsReadsUpdatesPagesAndDeletes()
        {
            string org = Db.NewId();
            DateTime day = new DateTime(2026, 3, 2, 8, 0, 0);
            Shift first = NewShift(org, Db.NewId(), "0", day, day.AddHours(4), "u1", "Wang");
            Shift second = NewShift(org, Db.NewId(), "0", day.AddHours(4), day.AddHours(8), "u2", "Li");
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));

            Shift read = dal.GetModel(first.ID);
            Assert.Equal(day, read.O_DATE);
            Assert.Null(read.TO_DATE);
            read.TO_STATE = "2";
            read.TO_DATE = day.AddHours(4);
            read.TO_WORK = "hoses checked";
            Assert.True(dal.Update(read));
            Assert.Equal("hoses checked", dal.GetModel(first.ID).TO_WORK);

            string where = "ORG_ID='" + org + "'";
            // With no order given, page 1 of size 1 is expected to hold the later-starting shift.
            List<Shift> page = dal.QueryList(1, 1, where, null);
            Assert.Equal(second.ID, Assert.Single(page).ID);
            Assert.Equal(2, dal.GetRecordCount(where));
            // Both shifts share DUTY_DATE, SENTRY and SENTRYID, and this count and the next are
            // expected to be 1 where GetRecordCount gives 2 for the same rows.
            Assert.Equal(1, dal.GetRecordCountSql(where));
            Assert.Equal(1, dal.GetShiftsCountByOrgId(org));
            Assert.Equal("gate", dal.GetShiftsListByOrgId(1, 10, org).Rows[0]["SENTRY"]);
            Assert.Equal(2, dal.GetListByPage("org_id='" + org + "'", "", 0, 10).Tables[0].Rows.Count);
            // GetShiftsListByDutyDate takes no organisation, so DataTable.Select narrows its
            // result in memory to this ORG_ID.
            Assert.Equal(2, dal.GetShiftsListByDutyDate("2026-03-02", "gate").Select(where).Length);

            Assert.True(dal.Delete(first.ID));
            Assert.True(dal.DeleteList("'" + second.ID + "'"));
            Assert.False(dal.Exists(second.ID));
        }

        [Fact]
        public void ShiftIsFoundByRfidOnlyInsideItsHours()
        {
            string org = Db.NewId(), rfid = Db.NewId();
            DateTime day = new DateTime(2026, 3, 2, 8, 0, 0);
            Shift running = NewShift(org, rfid, "1", day, day.AddHours(4), "u1", "Wang");
            Shift next = NewShift(org, rfid, "0", day.AddHours(4), day.AddHours(8), "u2", "Li");
            Assert.True(dal.Add(running));
            Assert.True(dal.Add(next));
            try
            {
                // The first shift runs 08:00 to 12:00 with TO_STATE '1' and the second 12:00 to
                // 16:00 with TO_STATE '0', so at 09:00 the first is found.
                Assert.Equal(running.ID, dal.GetModelByRfid(rfid, At(day.AddHours(1))).ID);
                // 13:00 lies in the second shift's hours, yet nothing is expected because that
                // shift's TO_STATE is '0'; 07:59 precedes both shifts.
                Assert.Null(dal.GetModelByRfid(rfid, At(day.AddHours(5))));
                Assert.Null(dal.GetModelByRfid(rfid, At(day.AddMinutes(-1))));
                Assert.Null(dal.GetModelByRfid(Db.NewId(), At(day.AddHours(1))));
                // From 09:00 the next shift is the second one, and from 13:00 no shift starts
                // later, so the result is null.
                Assert.Equal(next.ID, dal.GetNextModelByRfid(rfid, At(day.AddHours(1))).ID);
                Assert.Null(dal.GetNextModelByRfid(rfid, At(day.AddHours(5))));
                Assert.Equal(running.ID, dal.getPreviousShiftsModel(rfid, At(day.AddHours(1))).Rows[0]["ID"]);
                Assert.Equal("Wang", dal.getPreviousShiftsModel(rfid, At(day.AddHours(1)), At(day.AddHours(5))).Rows[0]["O_NAME"]);
                // The result spans all organisations, so it is narrowed to this ORG_ID before one
                // row flagged isPost '1' is expected.
                DataRow mine = Assert.Single(dal.getShiftsListByState("u1", "1", "O_DATE").Select("ORG_ID='" + org + "'"));
                Assert.Equal("1", mine["isPost"]);

                // on duty: the shift starts between twenty minutes ago and a quarter of an hour from now
                Shift soon = NewShift(org, rfid, "0", DateTime.Now.AddMinutes(5), DateTime.Now.AddHours(2), "u3", "Zhao");
                Shift late = NewShift(org, rfid, "0", DateTime.Now.AddMinutes(-30), DateTime.Now.AddHours(2), "u3", "Zhao");
                Assert.True(dal.Add(soon));
                Assert.True(dal.Add(late));
                // The arguments are the shift ID, then the RFID. soon starts five minutes after
                // DateTime.Now and late thirty minutes before it, so only soon is inside the
                // window.
                Assert.True(dal.getShiftsIsButyByIFID(soon.ID, rfid));
                Assert.False(dal.getShiftsIsButyByIFID(late.ID, rfid));
                Assert.False(dal.getShiftsIsButyByIFID(soon.ID, Db.NewId()));
            }
            finally
            {
                // The delete sits in finally so it is reached even after a failed assertion, and
                // it also covers the two shifts built from the current time.
                Db.Run("delete from FIRE_SHIFTS where ORG_ID='" + org + "'");
            }
        }

        [Fact]
        public void SqlBuildersRunTogetherOrNotAtAll()
        {
            string org = Db.NewId();
            DateTime past = new DateTime(2026, 3, 2, 8, 0, 0), future = new DateTime(2099, 3, 2, 8, 0, 0);
            Shift a = NewShift(org, "R1", "0", past, past.AddHours(4), "u1", "Wang");
            Shift b = NewShift(org, "R1", "0", future, future.AddHours(4), "u2", "Li");
            // Overwriting the first parameter with a's ID is expected to fail the batch. The zero
            // count below shows that a's own insert was rolled back too.
            CommonSql clash = dal.getInsertShiftSql(NewShift(org, "R1", "0", future, future.AddHours(4), "u3", "Zhao"));
            clash.param[0].Value = a.ID;
            Assert.False(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getAddSql(a), clash }));
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));

            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getAddSql(a), dal.getInsertShiftSql(b) }));
            a.TO_STATE = "3";
            // the day's plan is replaced: only shifts not yet begun are deleted
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getUpdateSql(a), dal.getDelShiftSql(org, "P1", "2026-03-02"), dal.getDelShiftSql(org, "P1", "2099-03-02") }));
            // a began in the past, so it survives the deletes with its updated state; b starts in
            // a later year and is gone.
            Assert.Equal("3", dal.GetModel(a.ID).TO_STATE);
            Assert.False(dal.Exists(b.ID));
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getDelOneShiftSql(a.ID) }));
            Assert.False(dal.Exists(a.ID));
        }

        [Fact]
        public void StatisticsExportAndAChangeOfStaff()
        {
            string org = Db.NewId(), u1 = Db.NewId(), u2 = Db.NewId(), u3 = Db.NewId();
            DateTime day = new DateTime(2026, 3, 2, 8, 0, 0);
            // The first two shifts fall on the first day with TO_STATE '2' and '3', and the first
            // has two staff; the third has '0' and falls on the next day.
            Shift a = NewShift(org, "R1", "2", day, day.AddHours(4), u1 + "," + u2, "Wang,Li");
            Shift b = NewShift(org, "R1", "3", day.AddHours(4), day.AddHours(8), u2, "Li");
            Shift c = NewShift(org, "R1", "0", day.AddDays(1), day.AddDays(1).AddHours(4), u2, "Li");
            foreach (Shift s in new[] { a, b, c }) Assert.True(dal.Add(s));
            Db.Run("insert into FIRE_ORG(ORG_ID,PID,ORG_NAME,TYPE) values ('" + org + "','0','brigade',0)");
            // These rows supply the organisation name and staff names that later queries join; u3
            // has no staff row.
            Db.Run("insert into TBL_SYS_EMP(ID,USERS_UID,EMP_NAME,IS_ADMIN,ORG_ID) values ('" + u1 + "','" + u1 + "','Wang','0','" + org + "'),('" + u2 + "','" + u2 + "','Li','0','" + org + "')");
            try
            {
                DataRow stat = dal.Statistics(org, "P1", "2026-03-02", "2026-03-03").Rows[0];
                // For the first day alone, TO_STATE '2' counts in jjcg and '3' in qg. The next-day
                // shift adds to wjj only once the range end moves a day later.
                Assert.Equal("0 0 1 1", stat["wjj"] + " " + stat["jjcs"] + " " + stat["jjcg"] + " " + stat["qg"]);
                Assert.Equal("1", dal.Statistics(org, "P1", "2026-03-02", "2026-03-04").Rows[0]["wjj"].ToString());

                DataTable excel = dal.expExcel("t.ORG_ID='" + org + "' order by t.O_DATE");
                // In O_DATE order the state names follow TO_STATE 2, 3 and 0. SORT is sorted
                // before comparison, so only its values 1 to 3 are checked.
                Assert.Equal(new[] { "交接成功", "缺岗", "未交接" }, excel.Rows.Cast<DataRow>().Select(r => r["TO_STATENAME"].ToString()).ToArray());
                Assert.Equal(new[] { "1", "2", "3" }, excel.Rows.Cast<DataRow>().Select(r => r["SORT"].ToString()).OrderBy(x => x).ToArray());
                // One row is expected per uid in the shift's O_UID, with names taken from the
                // staff rows inserted above.
                Assert.Equal(new[] { "Li", "Wang" }, dal.getFireShiftMan("t.ID='" + a.ID + "'").Rows.Cast<DataRow>().Select(r => r["emp_name"].ToString()).OrderBy(x => x).ToArray());
                // The fragment carries its own group by and having clauses; only the first two
                // shifts share that DUTY_DATE and post, which gives one group.
                Assert.Equal(1, dal.GetShiftsCountByWhere("find_in_set(t.org_id,cids) group by t.DUTY_DATE,SENTRY,SENTRYID having t.DUTY_DATE='2026-03-02'", org));
                Assert.Equal("brigade", dal.GetShiftsListByWhere(1, 10, "find_in_set(t.org_id,cids) group by t.DUTY_DATE,SENTRY,SENTRYID", org).Rows[0]["org_name"]);

                // u2 is replaced by u3 in place, so 'u1,u2' becomes 'u1,u3' and the names change
                // the same way. EXTENDCODE4 receives a note built from the new and old names.
                Assert.True(dal.UpdateDuty(a.ID, u2, u3, "Li", "Zhao", "", ""));
                Shift changed = dal.GetModel(a.ID);
                Assert.Equal(u1 + "," + u3, changed.O_UID);
                Assert.Equal("Wang,Zhao", changed.O_NAME);
                Assert.EndsWith("Zhao 替换了 Li", changed.EXTENDCODE4);
            }
            finally
            {
                Db.Run("delete from FIRE_SHIFTS where ORG_ID='" + org + "'");
                Db.Run("delete from FIRE_ORG where ORG_ID='" + org + "'");
                Db.Run("delete from TBL_SYS_EMP where ORG_ID='" + org + "'");
            }
        }
    }
}
