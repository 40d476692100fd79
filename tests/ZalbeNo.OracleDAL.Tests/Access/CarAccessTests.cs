/*
 * Integration tests for the car-access data-access class. The first covers add, read, update,
 * paging, counting and delete of gate records. The second checks that a plate leaving with no
 * approved, unreturned application gets an alarm row, while an approved one is let out. The third
 * checks per-class counts, day and month totals, and the joined access listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL;
using Car = ZalbeNo.Model.TBL_CARACCESS;

namespace ZalbeNo.OracleDAL.Tests
{
    public class CarAccessTests
    {
        private readonly ITBL_CARACCESS dal = new TBL_CARACCESS();

        private static Car NewRow(string org, string plate, string cls, string inOrOut, DateTime time)
        {
            return new Car { ID = Db.NewId(), CAR_PLATE = plate, ORG_ID = org, CLASS = cls, INOROUT = inOrOut, START_TIME = time };
        }

        [Fact]
        public void RecordsReadsUpdatesPagesAndDeletes()
        {
            string root = Db.NewId(), org = Db.NewId(), plate = Db.NewId().Substring(0, 10);
            Db.Run("insert into FIRE_ORG (ORG_ID,PID,ORG_NAME,TYPE) values ('" + org + "','" + root + "','West squad','0')");
            Car first = NewRow(org, plate, "0", "1", new DateTime(2026, 2, 1, 8, 0, 0));
            Car second = NewRow(org, plate, "0", "0", new DateTime(2026, 2, 1, 18, 0, 0));
            first.APPLY_ID = "AP-1";
            first.USERMAN = "Zhou";
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));

            Car read = dal.GetModel(first.ID);
            Assert.Equal(plate, read.CAR_PLATE);
            read.ADDR = "west gate";
            Assert.True(dal.Update(read));
            Car saved = dal.GetModel(first.ID);
            Assert.Equal(new[] { "west gate", "AP-1", "Zhou" }, new[] { saved.ADDR, saved.APPLY_ID, saved.USERMAN });

            // Ordered by START_TIME, page 1 of size 1 is the 8:00 record, which must show the
            // updated ADDR and the ORG_NAME from FIRE_ORG.
            List<Car> page = dal.QueryList(1, 1, "ORG_ID='" + org + "' order by START_TIME");
            Assert.Equal("west gate", page.Single().ADDR);
            Assert.Equal("West squad", page[0].ORG_NAME);
            Assert.Equal(2, dal.GetRecordCount("CLASS='0' and find_in_set(org_id,cids)", root));
            // Row 0 from getCarListByCarPlate with 1 is expected to be the later, 18:00 record.
            Assert.Equal(second.ID, dal.getCarListByCarPlate(plate, 1).Rows[0]["ID"]);
            // With rows numbered by START_TIME, the 18:00 record is second, so the range 2 to 2
            // yields only it.
            DataTable numbered = dal.GetListByPage("CAR_PLATE='" + plate + "'", "START_TIME", 2, 2).Tables[0];
            Assert.Equal(second.ID, numbered.Rows.Cast<DataRow>().Single()["ID"]);

            Assert.True(dal.Delete(first.ID));
            Assert.True(dal.DeleteList("'" + second.ID + "'"));
            Assert.Equal(0, dal.GetRecordCount("t.ORG_ID='" + org + "'"));
            Db.Run("delete from FIRE_ORG where ORG_ID='" + org + "'");
        }

        [Fact]
        public void LeavingWithoutAnApprovedApplicationRaisesTheAlarm()
        {
            string org = Db.NewId(), ok = Db.NewId().Substring(0, 10), none = Db.NewId().Substring(0, 10), returned = Db.NewId().Substring(0, 10);
            string start = DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss"), end = DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss");
            string okApply = Db.NewId();
            // ok has an application in STATE 1 with EXTENDCODE2 1, and returned has one with
            // EXTENDCODE2 2; both span an hour either side of now, while none has no application.
            Db.Run("insert into TBL_SYS_CARAPPLY (ID,CARNUM,USERNAME,STATE,EXTENDCODE2,STARTTIME,FINISHTIME) values ('" + okApply + "','" + ok + "','Zhou','1','1','" + start + "','" + end
                + "'),('" + Db.NewId() + "','" + returned + "','Wu','1','2','" + start + "','" + end + "')");

            // Only ok gets state 0 together with its application ID and user; returned is refused
            // just like none.
            Assert.Equal(new object[] { "0", ok + "【允许外出】", okApply, "Zhou" }, dal.getProccar_access_alarm(ok, org, "/img/ok.jpg").Rows[0].ItemArray);
            Assert.Equal(new object[] { "1", none + "【违规外出】", "", "" }, dal.getProccar_access_alarm(none, org, "/img/no.jpg").Rows[0].ItemArray);
            Assert.Equal("1", dal.getProccar_access_alarm(returned, org, "").Rows[0]["state"]);

            // Each refused call wrote an alarm; ordering by PICSRC puts returned's empty path
            // first, so row 1 is none's, with type 2 and kind 2.
            DataTable alarms = Db.Rows("select CAR_NUM,ALARM_TYPE,EXTENDCODE1,PICSRC from TBL_ALARMDATA where ORG_ID='" + org + "' order by PICSRC");
            Assert.Equal(2, alarms.Rows.Count);
            Assert.Equal(new object[] { none, "2", "2", "/img/no.jpg" }, alarms.Rows[1].ItemArray);

            Db.Run("delete from TBL_ALARMDATA where ORG_ID='" + org + "'");
            Db.Run("delete from TBL_SYS_CARAPPLY where CARNUM in ('" + ok + "','" + returned + "')");
        }

        [Fact]
        public void StatisticsCountEachClassDirectionDayAndMonth()
        {
            string org = Db.NewId(), dept = Db.NewId(), plate = Db.NewId().Substring(0, 10);
            DateTime yesterday = DateTime.Today.AddDays(-1).AddHours(10);
            // Two class-0 records for the plate are made yesterday at 10:00 and 12:00 in opposite
            // directions, plus one class-2 record today at 00:30.
            Car[] rows = { NewRow(org, plate, "0", "1", yesterday), NewRow(org, plate, "0", "0", yesterday.AddHours(2)), NewRow(org, "Local-" + plate, "2", "0", DateTime.Today.AddHours(0.5)) };
            foreach (Car c in rows) Assert.True(dal.Add(c));
            Db.Run("insert into FIRE_ORG (ORG_ID,ORG_NAME) values ('" + dept + "','Logistics')");
            Db.Run("insert into TBL_SYS_CAR (ID,CAR_NUM,ORG_ID,DEPT_ID,CLASS) values ('" + plate + "','" + plate + "','" + org + "','" + dept + "','0')");
            string where = "ORG_ID='" + org + "'";

            DataTable sta = dal.carAccessSta("t." + where);
            // Read as INOROUT 0 then 1 for classes 0, 1 and 2, the counts are 1 and 1 for class 0,
            // none for class 1, and 1 for class 2 going 0.
            Assert.Equal(new[] { "1", "1", "0", "0", "1", "0" }, sta.Rows.Cast<DataRow>().Select(r => r["NUM"].ToString()));
            // The three days run oldest first: nothing two days ago, the two records yesterday,
            // and the one today.
            Assert.Equal(new[] { "0", "2", "1" }, dal.TotalDaysAlarm(3, where).Rows.Cast<DataRow>().Select(r => r["SL"].ToString()));

            DataTable months = dal.StatisticsTra(org, DateTime.Today.Year.ToString(), "0");
            Assert.Equal(12, months.Rows.Count);
            // SJC for this month matches today's class-2 record. GWC is summed over all months, so
            // both of yesterday's records are found even across a month boundary, and 0 is
            // expected when yesterday was in another year.
            Assert.Equal("1", months.Rows[DateTime.Today.Month - 1]["SJC"].ToString());
            Assert.Equal(yesterday.Year == DateTime.Today.Year ? 2 : 0, months.Rows.Cast<DataRow>().Sum(r => Convert.ToInt32(r["GWC"])));

            // Exactly one of the plate's two rows shows INOROUT as '出'; its CLASS comes back as
            // text, and DEPT is the FIRE_ORG name for the car's DEPT_ID.
            DataRow leaving = dal.QueryAccessList("t.CAR_PLATE='" + plate + "'").Select("INOROUT='出'").Single();
            Assert.Equal(new object[] { "公务用车", "Logistics" }, new[] { leaving["CLASS"], leaving["DEPT"] });
            Assert.Equal(3, dal.GetAccessInfo("t." + where).Tables[0].Rows.Count);

            Assert.True(dal.DeleteList(string.Join(",", rows.Select(r => "'" + r.ID + "'"))));
            Db.Run("delete from TBL_SYS_CAR where ID='" + plate + "'");
            Db.Run("delete from FIRE_ORG where ORG_ID='" + dept + "'");
        }
    }
}
