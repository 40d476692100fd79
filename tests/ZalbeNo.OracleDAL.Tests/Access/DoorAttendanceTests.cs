/*
 * Exercises the door-attendance data-access class against a live database. Each test inserts rows
 * under a fresh organisation id or fresh employee ids, checks the reads, counts, pages, statistics
 * and exit judgements the class derives from them, and then deletes what it inserted. Every
 * assertion filters by those unique ids, so the counts stay exact even when other rows share the
 * tables.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL;
using Door = ZalbeNo.Model.TBL_DoorAttendance;

namespace ZalbeNo.OracleDAL.Tests
{
    public class DoorAttendanceTests
    {
        private readonly ITBL_DoorAttendance dal = new TBL_DoorAttendance();

        [Fact]
        public void RecordsReadsUpdatesListsAndDeletes()
        {
            string org = Db.NewId();
            // EXTEND3 holds the device address that getPersonAccListByEpuIp searches on, so only
            // this row is found below. START_TIMESTAMP is set after construction and is checked to
            // survive an Update that does not touch it.
            Door first = new Door { ID = Db.NewId(), NAME = "Zhang", ORG_ID = org, INOROUT = "1", START_TIME = DateTime.Today.AddHours(7), EXTEND2 = "ID-" + org, EXTEND3 = "10.0.0.7" };
            Door second = new Door { ID = Db.NewId(), NAME = "Wang", ORG_ID = org, INOROUT = "0", START_TIME = DateTime.Today.AddHours(7.5) };
            first.START_TIMESTAMP = "1772352000";
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));
            Assert.True(dal.Exists(first.ID));

            Door read = dal.GetModel(first.ID);
            Assert.Equal("Zhang", read.NAME);
            read.ADDR = "east door";
            Assert.True(dal.Update(read));
            Assert.Equal("east door", dal.GetModel(first.ID).ADDR);
            Assert.Equal("1772352000", dal.GetModel(first.ID).START_TIMESTAMP);

            // The filter is raw SQL text that the DAL places into its query, so the quotes around
            // the id are part of the text.
            string where = "ORG_ID='" + org + "'";
            Assert.Equal(2, dal.GetList(where).Tables[0].Rows.Count);
            Assert.Equal(first.ID, dal.getPersonAccListByEpuIp("10.0.0.7", 5).Rows[0]["ID"]);
            Assert.Equal(2, dal.getPersonAccListByOrgId(1, 10, "org_id='" + org + "'", "in_time", "0").Rows.Count);
            // personAccessSta gives one row per hour of the day, so row 7 gathers both the 7:00
            // and the 7:30 row.
            Assert.Equal("2", dal.personAccessSta(where).Rows[7]["NUM"].ToString());

            Assert.True(dal.Delete(first.ID));
            // DeleteList takes an already quoted, comma-separated id list.
            Assert.True(dal.DeleteList("'" + second.ID + "'"));
            Assert.False(dal.Exists(second.ID));
        }

        [Fact]
        public void CountsPagesAndListsReadDoorAttendanceRows()
        {
            string org = Db.NewId(), where = "ORG_ID='" + org + "'";
            Assert.True(dal.Add(new Door { ID = Db.NewId(), NAME = "Zhang", ORG_ID = org, START_TIME = DateTime.Today.AddDays(-1), EXTEND2 = "ID-" + org }));
            Assert.True(dal.Add(new Door { ID = Db.NewId(), NAME = "Wang", ORG_ID = org, START_TIME = DateTime.Today.AddDays(-1), EXTEND2 = "ID-" + org }));
            // This extra person-access row uses the org id as its own ID; passing org as the last
            // argument below still leaves the results at the two door rows.
            Db.Run("insert into TBL_PERSONACCESS (ID,NAME,ORG_ID) values ('" + org + "','Visitor','" + org + "')");

            Assert.Equal(2, dal.GetRecordCount(where));
            Assert.Equal(2, dal.GetRecordCount(where, org));
            // Ordering by NAME puts Wang before Zhang, with or without the extra org argument.
            Assert.Equal(new[] { "Wang", "Zhang" }, dal.QueryList(1, 10, where, "NAME", org).Select(m => m.NAME));
            Assert.Equal(new[] { "Wang", "Zhang" }, dal.QueryList(1, 10, where, "NAME").Select(m => m.NAME));
            Assert.Equal(2, dal.getPersonAccListByOrgIdEpuId(1, 10, where, "NAME").Rows.Count);
            // With a span of one day, the single row is yesterday, which holds both rows.
            Assert.Equal("2", dal.TotalDaysAlarm(1, where).Rows[0]["SL"].ToString());
            Assert.Equal(2, dal.getPAccessRepeat(where).Rows.Count);
            Assert.Equal(2, dal.TravelList(where).Rows.Count);

            Db.Run("delete from TBL_PERSONACCESS where ID='" + org + "'");
            Db.Run("delete from TBL_DoorAttendance where " + where);
        }

        [Fact]
        public void AbnormalExitNamesThePersonAndApprovedLeaveMakesItNormal()
        {
            string away = Db.NewId(), onLeave = Db.NewId(), leave = Db.NewId();
            // Both employees sit under org 'o', are not administrators, and have an empty access
            // period; only Sun gets a leave, approved (STATE 1) and covering the present time.
            Db.Run("insert into TBL_SYS_EMP (ID,USERS_UID,EMP_NAME,ORG_ID,IS_DEL,IS_ADMIN,IDNUMBER,IS_ACCESS,DURING_ACCESS_PERIOD) values ('"
                + away + "','" + away + "','Zhao','o','0','0','" + away + "','0',''),('" + onLeave + "','" + onLeave + "','Sun','o','0','0','" + onLeave + "','0','')");
            Db.Run("insert into OA_LEAVE (ID,PPL_ID,S_TIME,E_TIME,STATE,IS_RETURN) values ('" + leave + "','" + onLeave + "','"
                + DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss") + "','" + DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss") + "','1','0')");

            // Without leave, the procedure returns state "1", the name with the abnormal-exit
            // suffix and an empty leave id, and it also writes an alarm row that carries the same
            // text.
            DataRow abnormal = dal.getProcperson_access_alarm(away, "10.0.0.7", "door", "/img/d.jpg").Rows[0];
            Assert.Equal(new object[] { "1", "Zhao【不假外出】", "" }, abnormal.ItemArray);
            Assert.Equal("Zhao【不假外出】", Db.Rows("select ALARM_DES from TBL_ALARMDATA where EMP_ID='" + away + "'").Rows[0][0]);
            // An approved leave turns the state to "0", uses the allowed-exit suffix, and returns
            // the leave id as the third column.
            Assert.Equal(new object[] { "0", "Sun【允许外出】", leave }, dal.getProcperson_access_alarm(onLeave, "10.0.0.7", "door", "").Rows[0].ItemArray);

            Db.Run("delete from TBL_ALARMDATA where EMP_ID='" + away + "'");
            Db.Run("delete from OA_LEAVE where ID='" + leave + "'");
            Db.Run("delete from TBL_SYS_EMP where ID in ('" + away + "','" + onLeave + "')");
        }
    }
}
