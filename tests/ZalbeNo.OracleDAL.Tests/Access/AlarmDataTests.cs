/*
 * Integration tests for the TBL_ALARMDATA data-access class cover three areas. The first is basic
 * add, read, update, paging and delete. The second is overdue leaves and car applications, which
 * stay listed until an alarm row points at them. The third is per-kind statistics, day totals,
 * export lists and the receiver lookup. Each test removes the rows it adds, and every filter is
 * passed as a raw SQL fragment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL.OA;
using Alarm = ZalbeNo.Model.OA.TBL_ALARMDATA;

namespace ZalbeNo.OracleDAL.Tests
{
    public class AlarmDataTests
    {
        private readonly ITBL_ALARMDATA dal = new TBL_ALARMDATA();

        /// <summary>
        /// TIME is today minus two hours, which is 22:00 yesterday, and the day totals below rely
        /// on it; type and kind go to ALARM_TYPE and EXTENDCODE1.
        /// </summary>
        private static Alarm NewAlarm(string org, string type, string kind, string des)
        {
            return new Alarm { ID = Db.NewId(), ORG_ID = org, TIME = DateTime.Today.AddHours(-2), ALARM_TYPE = type, EXTENDCODE1 = kind, ALARM_DES = des };
        }

        [Fact]
        public void RecordsReadsUpdatesPagesAndDeletes()
        {
            string root = Db.NewId(), org = Db.NewId();
            // Only the unit is inserted, with root as its parent; root gets no FIRE_ORG row, yet
            // the root-scoped count and page below must still reach this unit through cids.
            Db.Run("insert into FIRE_ORG (ORG_ID,PID,ORG_NAME,TYPE) values ('" + org + "','" + root + "','East squad','0')");
            Alarm first = NewAlarm(org, "1", "2", "Zhang非法外出"), second = NewAlarm(org, "2", "2", "A123 out");
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));

            Alarm read = dal.GetModel(first.ID);
            Assert.Equal("Zhang非法外出", read.ALARM_DES);
            read.ADDR = "east gate";
            Assert.True(dal.Update(read));

            // Page 1 of size 1 ordered by ALARM_TYPE is the type-1 alarm, so it must show the new
            // ADDR and the ORG_NAME taken from FIRE_ORG.
            List<Alarm> page = dal.QueryList(1, 1, "ORG_ID='" + org + "'", "ALARM_TYPE");
            Assert.Equal("East squad", page.Single().ORG_NAME);
            Assert.Equal("east gate", page[0].ADDR);
            Assert.Equal(2, dal.GetRecordCount("find_in_set(org_id, cids)", root));
            DataTable byPage = dal.GetListByPage("find_in_set(T.org_id,cids)", "ALARM_TYPE", 0, 10, root).Tables[0];
            Assert.Equal("Zhang违规外出", byPage.Rows[0]["ALARM_DES"]);

            Assert.True(dal.Delete(first.ID));
            // DeleteList takes already-quoted, comma-separated ids; the zero count that follows
            // confirms both deletions.
            Assert.True(dal.DeleteList("'" + second.ID + "'"));
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));
            Db.Run("delete from FIRE_ORG where ORG_ID='" + org + "'");
        }

        [Fact]
        public void OverdueLeavesAndCarsAreListedUntilTheirAlarmIsRecorded()
        {
            string emp = Db.NewId(), leave = Db.NewId(), car = Db.NewId(), apply = Db.NewId(), org = Db.NewId();
            string past = DateTime.Now.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss"), now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Db.Run("insert into TBL_SYS_EMP (ID,USERS_UID,ORG_ID,IS_ADMIN) values ('" + emp + "','" + emp + "','" + org + "','0')");
            // The leave's PPL_ID is 'u_' plus the employee's USERS_UID; it is in STATE 1, not
            // returned, and ended two hours ago.
            Db.Run("insert into OA_LEAVE (ID,PPL_ID,STATE,IS_RETURN,S_TIME,E_TIME) values ('" + leave + "','u_" + emp + "','1','0','" + past + "','" + past + "')");
            Db.Run("insert into TBL_SYS_CAR (ID,ORG_ID) values ('" + car + "','" + org + "')");
            Db.Run("insert into TBL_SYS_CARAPPLY (ID,CARID,STATE,STARTTIME,FINISHTIME) values ('" + apply + "','" + car + "','1','" + past + "','" + past + "')");

            DataRow overdue = dal.EmpLeaveAlarm(now).Select("ID='" + leave + "'").Single();
            // OA_LEAVE stores neither org_id nor emp_id, so both must come from the TBL_SYS_EMP
            // row.
            Assert.Equal(new object[] { org, emp }, new[] { overdue["org_id"], overdue["emp_id"] });
            Assert.Equal(org, dal.CarLeaveAlarm(now).Select("ID='" + apply + "'").Single()["org_id"]);
            // Asked as of three hours ago, before E_TIME, the leave is not listed.
            Assert.Empty(dal.EmpLeaveAlarm(DateTime.Now.AddHours(-3).ToString("yyyy-MM-dd HH:mm:ss")).Select("ID='" + leave + "'"));

            // Once alarm rows point at the leave through LEAVE_ID and at the application through
            // CARAPPLY_ID, each record count is 1 and both drop out of the lists.
            Alarm late = NewAlarm(org, "1", "0", "late");
            late.LEAVE_ID = leave;
            Alarm carLate = NewAlarm(org, "2", "0", "car late");
            carLate.CARAPPLY_ID = apply;
            Assert.True(dal.Add(late) && dal.Add(carLate));
            Assert.Equal(1, dal.EmpLeaveAlarmRecordNum(leave));
            Assert.Equal(1, dal.CarLeaveAlarmRecordNum(apply));
            Assert.Empty(dal.EmpLeaveAlarm(now).Select("ID='" + leave + "'"));
            Assert.Empty(dal.CarLeaveAlarm(now).Select("ID='" + apply + "'"));

            Db.Run("delete from TBL_ALARMDATA where ORG_ID='" + org + "'");
            Db.Run("delete from OA_LEAVE where ID='" + leave + "'");
            Db.Run("delete from TBL_SYS_CARAPPLY where ID='" + apply + "'");
            Db.Run("delete from TBL_SYS_CAR where ID='" + car + "'");
            Db.Run("delete from TBL_SYS_EMP where ID='" + emp + "'");
        }

        [Fact]
        public void StatisticsCountEachKindOfAlarm()
        {
            string org = Db.NewId();
            // Kind 0 appears once, kind 1 twice, and kinds 2 and 3 once each.
            Alarm[] rows = { NewAlarm(org, "1", "0", "a"), NewAlarm(org, "1", "1", "b"), NewAlarm(org, "1", "1", "c"), NewAlarm(org, "2", "2", "d"), NewAlarm(org, "2", "3", "e") };
            foreach (Alarm a in rows) Assert.True(dal.Add(a));
            string where = "ORG_ID='" + org + "'";

            // Each statistic is one row of five counts; converting every cell to decimal makes the
            // comparison independent of the numeric type the database returns.
            Assert.Equal(new object[] { 1m, 2m, 1m, 1m, 0m }, dal.alarmSta(where).Rows[0].ItemArray.Select(Convert.ToDecimal).Cast<object>().ToArray());
            Assert.Equal(new object[] { 1m, 2m, 0m, 1m, 1m }, dal.homeAlarmSta(where).Rows[0].ItemArray.Select(Convert.ToDecimal).Cast<object>().ToArray());
            // Two days are expected oldest first: an earlier day with 0, then yesterday with all 5
            // alarms stamped 22:00.
            DataTable days = dal.TotalDaysAlarm(2, where);
            Assert.Equal(new[] { "0", "5" }, days.Rows.Cast<DataRow>().Select(r => r["SL"].ToString()));
            Assert.Equal(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"), days.Rows[1]["RIQI"]);
            // Ordered a to e, the three type-1 rows give an empty EXTENDCODE1, and kinds 2 and 3
            // come back as text labels.
            Assert.Equal(new[] { "", "", "", "违规外出", "超速" }, dal.expListCar(0, 10, where, "ALARM_DES").Rows.Cast<DataRow>().Select(r => r["EXTENDCODE1"].ToString()));
            Assert.Equal("超期未归", dal.expListPerson(0, 10, where + " and ALARM_DES='a'", "").Rows[0]["EXTENDCODE1"]);

            Db.Run("insert into TBL_ALARMDATA_RECEIVEEMP (ID,ALARM_ID,USERS_UID) values ('" + org + "','" + rows[0].ID + "','u1')");
            Assert.Equal("u1", dal.AlarmDataReceiveEmp("ALARM_ID='" + rows[0].ID + "'").Rows[0]["USERS_UID"]);

            Db.Run("delete from TBL_ALARMDATA_RECEIVEEMP where ID='" + org + "'");
            Db.Run("delete from TBL_ALARMDATA where " + where);
        }
    }
}
