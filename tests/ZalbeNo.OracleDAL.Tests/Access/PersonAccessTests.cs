/*
 * Tests the person-access data-access class: plain CRUD with paging under an organisation tree,
 * the exit-check procedure that decides whether a person leaving is allowed, and day, hour and
 * profession statistics. The helpers Emp and Leave insert employee and leave rows with raw SQL, so
 * each test builds exactly the case it judges, and every test removes its rows at the end. When
 * the root id is passed as the last argument, the where-text can refer to cids, and rows under a
 * child organisation of that root are then found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL;
using Person = ZalbeNo.Model.TBL_PERSONACCESS;

namespace ZalbeNo.OracleDAL.Tests
{
    public class PersonAccessTests
    {
        private readonly ITBL_PERSONACCESS dal = new TBL_PERSONACCESS();

        /// <summary>
        /// Each new row enters (INOROUT "1"), and its EXTEND2 is unique per name and org;
        /// getPersonAccListByidnum looks rows up by that value.
        /// </summary>
        private static Person NewRow(string org, string name, DateTime time)
        {
            return new Person { ID = Db.NewId(), NAME = name, ORG_ID = org, INOROUT = "1", START_TIME = time, EXTEND2 = "ID-" + name + org };
        }

        [Fact]
        public void RecordsReadsUpdatesPagesByOrganisationAndDeletes()
        {
            string root = Db.NewId(), org = Db.NewId();
            Db.Run("insert into FIRE_ORG (ORG_ID,PID,ORG_NAME,TYPE) values ('" + org + "','" + root + "','North squad','0')");
            Person first = NewRow(org, "Zhang", new DateTime(2026, 3, 1, 8, 0, 0));
            // The picture bytes must round-trip through Add and GetModel unchanged.
            first.PICTURE = new byte[] { 1, 2, 3 };
            first.START_TIMESTAMP = "1772352000";
            Person second = NewRow(org, "Wang", new DateTime(2026, 3, 1, 9, 0, 0));
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));

            Person read = dal.GetModel(first.ID);
            Assert.Equal("Zhang", read.NAME);
            Assert.Equal(new byte[] { 1, 2, 3 }, read.PICTURE);
            read.ADDR = "north gate";
            Assert.True(dal.Update(read));

            // A page of size 1 ordered by START_TIME returns first (8:00). That row carries the
            // updated ADDR, the untouched timestamp, and ORG_NAME joined from FIRE_ORG through the
            // root's tree.
            List<Person> page = dal.QueryList(1, 1, "find_in_set(t.org_id,cids)", "START_TIME", root);
            Assert.Single(page);
            Assert.Equal("north gate", page[0].ADDR);
            Assert.Equal("1772352000", page[0].START_TIMESTAMP);
            Assert.Equal("North squad", page[0].ORG_NAME);
            // Both rows count under root, because org is a child of root.
            Assert.Equal(2, dal.GetRecordCount("find_in_set(org_id, cids)", root));
            Assert.Equal(first.ID, dal.getPersonAccListByidnum(first.EXTEND2, 5).Rows[0]["ID"]);

            Assert.True(dal.Delete(first.ID));
            Assert.True(dal.DeleteList("'" + second.ID + "'"));
            // After both delete forms run, nothing is left under the org.
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));
            Db.Run("delete from FIRE_ORG where ORG_ID='" + org + "'");
        }

        /// <summary>
        /// Creates an employee whose ID, USERS_UID, ORG_ID and IDNUMBER are all the same new id.
        /// Its allowed exit window is given as "HH:mm:ss-HH:mm:ss".
        /// </summary>
        private static string Emp(string period)
        {
            string id = Db.NewId();
            Db.Run("insert into TBL_SYS_EMP (ID,USERS_UID,EMP_NAME,ORG_ID,IS_DEL,IS_ADMIN,IDNUMBER,IS_ACCESS,DURING_ACCESS_PERIOD) values ('"
                + id + "','" + id + "','Li','" + id + "','0','0','" + id + "','0','" + period + "')");
            return id;
        }

        /// <summary>
        /// Creates a leave running from one hour ago to two hours ahead, so it covers the present,
        /// with the given STATE. Its L_TYPE is the leave's own id, which the test maps to a
        /// DICTIONARY title, and ACC_PPL points back to the employee.
        /// </summary>
        private static string Leave(string uid, string state)
        {
            string id = Db.NewId();
            Db.Run("insert into OA_LEAVE (ID,PPL_ID,PPL_NAME,L_TYPE,S_TIME,E_TIME,ACC_PPL,REP_PPL,L_NUM,L_REASON,STATE,IS_RETURN,TITLE) values ('"
                + id + "','" + uid + "','Li','" + id + "','" + DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss") + "','"
                + DateTime.Now.AddHours(2).ToString("yyyy-MM-dd HH:mm:ss") + "','" + uid + "','" + uid + "','1','family','" + state + "','0','Li away')");
            return id;
        }

        [Fact]
        public void ExitIsJudgedAgainstAllowedHoursAndApprovedLeave()
        {
            // a period that ended an hour ago never holds the present time
            string past = DateTime.Now.AddHours(-3).ToString("HH:mm:ss") + "-" + DateTime.Now.AddHours(-2).ToString("HH:mm:ss");
            // Three employees have a window that has already ended, and one has a whole-day
            // window.
            string noLeave = Emp(past), onLeave = Emp(past), pending = Emp(past), inHours = Emp("00:00:00-23:59:59");
            string approved = Leave(onLeave, "1");
            Leave(pending, "0");
            // The approved leave's id doubles as its L_TYPE, so this row gives the type name that
            // the message push reads.
            Db.Run("insert into DICTIONARY (ID,TITLE) values ('" + approved + "','family leave')");

            // With no leave and the window passed, the state is "1", and an alarm row holds the
            // device address, type "1", EXTENDCODE1 "1" and the picture path.
            DataRow abnormal = dal.getProcperson_access_alarm(noLeave, "10.0.0.9", "gate", "/img/a.jpg").Rows[0];
            Assert.Equal("1", abnormal["state"]);
            Assert.Equal("Li【不假外出】", abnormal["msg"]);
            DataTable alarm = Db.Rows("select DVC_ID,ALARM_TYPE,EXTENDCODE1,PICSRC from TBL_ALARMDATA where EMP_ID='" + noLeave + "'");
            Assert.Equal(new object[] { "10.0.0.9", "1", "1", "/img/a.jpg" }, alarm.Rows[0].ItemArray);

            DataRow leave = dal.getProcperson_access_alarm(onLeave, "10.0.0.9", "gate", "").Rows[0];
            Assert.Equal(new object[] { "0", "Li【允许外出】", approved }, leave.ItemArray);
            // A leave still at STATE "0" counts as no leave, so the exit is abnormal.
            Assert.Equal("1", dal.getProcperson_access_alarm(pending, "10.0.0.9", "gate", "").Rows[0]["state"]);
            // An exit inside the allowed window is normal.
            Assert.Equal("0", dal.getProcperson_access_alarm(inHours, "10.0.0.9", "gate", "").Rows[0]["state"]);
            // An id with no employee row is judged abnormal.
            Assert.Equal("1", dal.getProcperson_access_alarm(Db.NewId(), "10.0.0.9", "gate", "").Rows[0]["state"]);
            // Alarm rows exist only for noLeave and pending, the two abnormal exits among these
            // employees; onLeave and inHours leave none.
            Assert.Equal(2, Db.Rows("select ID from TBL_ALARMDATA where EMP_ID in ('" + noLeave + "','" + onLeave + "','" + pending + "','" + inHours + "')").Rows.Count);

            // The push reads the leave by its id: the title, the type name looked up in
            // DICTIONARY, and the approver's name from the employee whose USERS_UID is ACC_PPL.
            DataRow push = dal.getProcperson_access_message_push(approved, onLeave).Rows[0];
            Assert.Equal("Li away", push["l_title"]);
            Assert.Equal("family leave", push["l_type"]);
            Assert.Equal("Li", push["l_accname"]);

            string ids = "'" + string.Join("','", noLeave, onLeave, pending, inHours) + "'";
            Db.Run("delete from TBL_ALARMDATA where EMP_ID in (" + ids + ")");
            Db.Run("delete from OA_LEAVE where PPL_ID in (" + ids + ")");
            Db.Run("delete from TBL_SYS_EMP where ID in (" + ids + ")");
            Db.Run("delete from DICTIONARY where ID='" + approved + "'");
        }

        [Fact]
        public void DayAndHourStatisticsCountTheRowsOfEachDay()
        {
            string org = Db.NewId(), prof = Db.NewId(), emp = Db.NewId();
            DateTime yesterday = DateTime.Today.AddDays(-1);
            Db.Run("insert into TBL_SYS_EMP (ID,EMP_NAME,IS_ADMIN,PROF) values ('" + emp + "','Zhang','0','" + prof + "')");
            Db.Run("insert into TBL_SYS_DICDETAIL (ID,MOD_CODE,DIC_TEXT,DIC_VALUE) values ('" + prof + "','PROFTYPE','driver','" + prof + "')");
            // a and b are yesterday at 8:00 and 8:30 and are linked to the employee; c is two days
            // ago at 9:00.
            Person a = NewRow(org, "Zhang", yesterday.AddHours(8)), b = NewRow(org, "Zhang", yesterday.AddHours(8.5)), c = NewRow(org, "Wang", yesterday.AddDays(-1).AddHours(9));
            a.EMPID = b.EMPID = emp;
            foreach (Person p in new[] { a, b, c }) Assert.True(dal.Add(p));
            string where = "ORG_ID='" + org + "'";

            // The 3-day span runs oldest first: three days ago has 0 rows, two days ago has 1 (c),
            // and yesterday has 2 (a and b).
            DataTable days = dal.TotalDaysAlarm(3, where);
            Assert.Equal(new[] { "0", "1", "2" }, days.Rows.Cast<DataRow>().Select(r => r["SL"].ToString()));
            Assert.Equal(yesterday.ToString("MM-dd"), days.Rows[2]["RIQI"]);

            DataTable hours = dal.personAccessSta(where);
            Assert.Equal(24, hours.Rows.Count);
            // Hours are counted across days: hour 8 holds a and b, and hour 9 holds c.
            Assert.Equal(new[] { "2", "1" }, new[] { hours.Rows[8]["NUM"].ToString(), hours.Rows[9]["NUM"].ToString() });
            // The filter needs the tp. alias here. Profession counts reach the dictionary through
            // EMPID and PROF, so hour "08" for the driver value counts a and b.
            DataRow driver = dal.personAccessStaForProf("tp." + where).Select("RIQI='08' and DIC_VALUE='" + prof + "'")[0];
            Assert.Equal("2", driver["NUM"].ToString());

            DataTable repeat = dal.getPAccessRepeat(where + " and INOROUT='1'");
            // Column 2 of the repeat table counts Zhang's two entries.
            Assert.Equal("2", repeat.Select("name='Zhang'")[0][2].ToString());
            Assert.Equal(3, dal.TravelList(where).Rows.Count);
            // Both the travel list and the export return every row of the org.
            Assert.Equal(3, dal.expExcel(where, org).Rows.Count);

            Assert.True(dal.DeleteList("'" + a.ID + "','" + b.ID + "','" + c.ID + "'"));
            Db.Run("delete from TBL_SYS_EMP where ID='" + emp + "'");
            Db.Run("delete from TBL_SYS_DICDETAIL where ID='" + prof + "'");
        }
    }
}
