/*
 * Tests the three attendance data access classes (plans, daily tasks and per-user records)
 * directly against the database. Records point to a task through TASK_ID, and tasks and records
 * share an ORG_ID that each test draws fresh with Db.NewId, so counts and lists see only that
 * test's rows. Each test deletes what it added, records before their task. The day-report test
 * drives the morning and afternoon report updates, then checks the summary counts that the task
 * and record queries derive from the state columns.
 */
using System;
using System.Linq;
using System.Data;
using Xunit;
using ZalbeNo.IDAL.OA;
using Plan = ZalbeNo.Model.OA.OA_ATTENDANCE_PLAN;
using Task = ZalbeNo.Model.OA.OA_ATTENDANCE_TASK;
using Record = ZalbeNo.Model.OA.OA_ATTENDANCE_RECORD;

namespace ZalbeNo.OracleDAL.Tests.OA
{
    public class OaAttendanceTests
    {
        private readonly IOA_ATTENDANCE_PLAN plans = new ZalbeNo.OracleDAL.OA.OA_ATTENDANCE_PLAN();
        private readonly IOA_ATTENDANCE_TASK tasks = new ZalbeNo.OracleDAL.OA.OA_ATTENDANCE_TASK();
        private readonly IOA_ATTENDANCE_RECORD records = new ZalbeNo.OracleDAL.OA.OA_ATTENDANCE_RECORD();

        /// <summary>
        /// Every new record starts with STATE, UP_STATE and DOWN_STATE set to 0 and no HOUR.
        /// </summary>
        private static Record NewRecord(string org, string task, string uid, string date)
        {
            return new Record { ID = Db.NewId(), TASK_ID = task, USERS_UID = uid, USERS_NAME = "name " + uid, ORG_ID = org, ATTENDANCE_DATE = date, STATE = "0", UP_STATE = "0", DOWN_STATE = "0" };
        }

        [Fact]
        public void PlanRecordsReadsChangesAndFindsPlansByOrgAndUser()
        {
            string org = Db.NewId(), uid = Db.NewId();
            // ATTENDANCE_USER_UID is a comma-joined list with uid in second place, so
            // GetPlanListByUID must match uid inside the list rather than against the whole value.
            Plan day = new Plan { ID = Db.NewId(), PLAN_NAME = "day", ORG_ID = org, STATE = "0", UP_START_TIME = "08:00", ATTENDANCE_USER_UID = "x," + uid, ATT_RULE1 = "late after 10 min", CLOCKINFREQUENCY = 4 };
            // night has STATE 1 and no users, and it is left out of GetPlanListByOrgId and of the
            // uid lookup, which both return only day.
            Plan night = new Plan { ID = Db.NewId(), PLAN_NAME = "night", ORG_ID = org, STATE = "1", UP_START_TIME = "20:00" };
            Assert.True(plans.Add(day));
            Assert.True(plans.Add(night));

            Plan read = plans.GetModel(day.ID);
            Assert.Equal(4, read.CLOCKINFREQUENCY);
            read.PLAN_NAME = "day shift";
            Assert.True(plans.Update(read));
            read = plans.GetModel(day.ID);
            Assert.Equal("day shift", read.PLAN_NAME);
            Assert.Equal("late after 10 min", read.ATT_RULE1);
            // CLOCKINFREQUENCY and ATT_RULE1 are checked again after Update to show that rewriting
            // the name leaves them as they were.
            Assert.Equal(4, read.CLOCKINFREQUENCY);

            // QueryList orders by PLAN_NAME, so the renamed day shift sorts before night.
            Assert.Equal(new[] { "day shift", "night" }, plans.QueryList(1, 10, "ORG_ID='" + org + "'", "PLAN_NAME").ConvertAll(p => p.PLAN_NAME).ToArray());
            Assert.Equal(2, plans.GetRecordCount("ORG_ID='" + org + "'"));
            Assert.Equal(day.ID, Assert.Single(plans.GetPlanListByOrgId(org).Rows.Cast<DataRow>())["ID"]);
            Assert.Equal(day.ID, Assert.Single(plans.GetPlanListByUID(uid).Rows.Cast<DataRow>())["ID"]);
            // a user in no plan gets the plan that starts first
            Assert.Single(plans.GetPlanListByUID(Db.NewId()).Rows.Cast<DataRow>());

            Assert.True(plans.Delete(day.ID));
            // DeleteList takes its IDs already quoted.
            Assert.True(plans.DeleteList("'" + night.ID + "'"));
            Assert.False(plans.Exists(night.ID));
        }

        [Fact]
        public void TaskRecordsReadsChangesFindsByDayAndDeletes()
        {
            string org = Db.NewId();
            // ATTENDANCE_DATE is stored as text, and GetModel(date, org) finds the task by that
            // text together with the organisation.
            Task first = new Task { ID = Db.NewId(), TASK_NAME = "Mon", ORG_ID = org, ATTENDANCE_DATE = "2026-12-07", UP_START_DATE = "08:00" };
            Task second = new Task { ID = Db.NewId(), TASK_NAME = "Tue", ORG_ID = org, ATTENDANCE_DATE = "2026-12-08" };
            Assert.True(tasks.Add(first));
            Assert.True(tasks.Add(second));
            // The record tied to first is what getAttendance returns in its second table.
            Assert.True(records.Add(NewRecord(org, first.ID, Db.NewId(), "2026-12-07")));

            Task read = tasks.GetModel(first.ID);
            Assert.Equal("08:00", read.UP_START_DATE);
            read.REMARKS = "drill day";
            Assert.True(tasks.Update(read));
            Assert.Equal(first.ID, tasks.GetModel("2026-12-07", org).ID);
            Assert.Equal("drill day", tasks.GetModel(first.ID).REMARKS);

            // Ordered by ATTENDANCE_DATE descending, page 1 of size 1 is the later task.
            Assert.Equal("Tue", tasks.GetList(1, 1, "ORG_ID='" + org + "'", "ATTENDANCE_DATE desc").Tables[0].Rows[0]["TASK_NAME"]);
            Assert.Equal(2, tasks.GetRecordCount("ORG_ID='" + org + "'"));
            // getAttendance returns a list of two tables: the task, then its records.
            var both = tasks.getAttendance(first.ID);
            Assert.Equal("Mon", both[0].Rows[0]["TASK_NAME"]);
            Assert.Single(both[1].Rows.Cast<DataRow>());

            // The records go first, then the task itself.
            Assert.True(records.DeleteListByTaskIDS(first.ID));
            Assert.True(tasks.Delete(first.ID));
            Assert.True(tasks.DeleteList("'" + second.ID + "'"));
            Assert.Equal(0, tasks.GetRecordCount("ORG_ID='" + org + "'"));
        }

        [Fact]
        public void RecordRecordsReadsChangesFindsByUserAndDayAndDeletes()
        {
            // task is a fresh ID with no task row behind it; the records carry only the value.
            string org = Db.NewId(), task = Db.NewId(), uid = Db.NewId();
            Record today = NewRecord(org, task, uid, "2026-12-07");
            Record other = NewRecord(org, task, uid, "2026-12-08");
            Assert.True(records.Add(today));
            Assert.True(records.Add(other));

            Record read = records.GetModel(today.ID);
            read.HOUR = 7.5m;
            read.UP_REMARKS = "traffic";
            Assert.True(records.Update(read));
            read = records.GetModel(today.ID);
            Assert.Equal(7.5m, read.HOUR);
            Assert.Equal("traffic", read.UP_REMARKS);

            // ExistsATTENDANCE_DATE matches both the date text and the user.
            Assert.True(records.ExistsATTENDANCE_DATE("2026-12-07", uid));
            Assert.False(records.ExistsATTENDANCE_DATE("2026-12-09", uid));
            Assert.Equal(today.ID, Assert.Single(records.GetAttendanceRecordListByUID(uid, "2026-12-07").Rows.Cast<DataRow>())["ID"]);
            // The overload that also takes the task narrows by TASK_ID and still finds today.
            Assert.Equal(today.ID, Assert.Single(records.GetAttendanceRecordListByUID(uid, "2026-12-07", task).Rows.Cast<DataRow>())["ID"]);
            // Without a date, both records of the user come back.
            Assert.Equal(2, records.GetAttendanceRecordListByUID(uid).Rows.Count);
            // The range begins on other's day and still includes it, so the start date is
            // inclusive.
            Assert.Equal(other.ID, Assert.Single(records.getHistoryListByDate(uid, "2026-12-08", "2026-12-09").Rows.Cast<DataRow>())["ID"]);
            Assert.Equal(2, records.GetRecordCount("ORG_ID='" + org + "'"));

            Assert.True(records.Delete(today.ID));
            Assert.True(records.DeleteList("'" + other.ID + "'"));
            Assert.False(records.Exists(other.ID));
        }

        [Fact]
        public void DayReportCountsPresentAndAbsentMorningAndAfternoonApart()
        {
            string org = Db.NewId(), day = "2026-12-07";
            Task task = new Task { ID = Db.NewId(), TASK_NAME = day, ORG_ID = org, ATTENDANCE_DATE = day };
            Assert.True(tasks.Add(task));
            Record present = NewRecord(org, task.ID, Db.NewId(), day);
            Record absent = NewRecord(org, task.ID, Db.NewId(), day);
            Record morningOnly = NewRecord(org, task.ID, Db.NewId(), day);
            Assert.True(records.Add(present));
            Assert.True(records.Add(absent));
            Assert.True(records.Add(morningOnly));

            // After these calls present is up 1 and down 1, morningOnly is up 2 and down 0, and
            // absent stays at 0 and 0. Add stored present without HOUR, so one of the report calls
            // writes the 8.
            present.UP_STATE = "1";
            present.DOWN_STATE = "1";
            present.HOUR = 8;
            Assert.True(records.UpAttendanceReport(present));
            Assert.True(records.DownAttendanceReport(present));
            morningOnly.UP_STATE = "2";
            Assert.True(records.UpAttendanceReport(morningOnly));

            // Of the three records, two have a morning state and one has none, and the single
            // state 2 is the one counted late. No record is counted early.
            DataRow history = Assert.Single(tasks.getHistoryListByDate(org, day, "2026-12-08").Rows.Cast<DataRow>());
            Assert.Equal(new long[] { 3, 2, 1, 1, 0 }, new[] { "sumnum", "attnum", "noattnum", "latenum", "earlynum" }.Select(c => Convert.ToInt64(history[c])).ToArray());
            DataRow stats = records.getStatisticsByDate(org, day, "2026-12-08").Rows[0];
            // avgHour is 8 although only present has HOUR set, so the records without HOUR do not
            // pull the average down.
            Assert.Equal(8m, Convert.ToDecimal(stats["avgHour"]));
            Assert.Equal(new long[] { 1, 0, 2, 1 }, new[] { "cdnum", "ztnum", "qknum", "kgnum" }.Select(c => Convert.ToInt64(stats[c])).ToArray());

            // the face-reader reports keep morning and afternoon in their own columns
            present.KQ_FACE_READ_START_STATE_AM = "1";
            // The four face-reader calls each write their own half-day start or end. END_TIME_AM
            // is never set and reads back as null.
            present.KQ_FACE_READ_START_TIME_AM = new DateTime(2026, 12, 7, 8, 1, 0);
            present.KQ_FACE_READ_END_STATE_AM = "1";
            present.KQ_FACE_READ_START_STATE_PM = "2";
            present.KQ_FACE_READ_END_STATE_PM = "1";
            present.KQ_FACE_READ_END_TIME_PM = new DateTime(2026, 12, 7, 17, 30, 0);
            Assert.True(records.UpAMAttendanceReport(present));
            Assert.True(records.DownAMAttendanceReport(present));
            Assert.True(records.UpPMAttendanceReport(present));
            Assert.True(records.DownPMAttendanceReport(present));
            DataRow faces = records.GetAttendanceRecordListByTaskID(task.ID).Select("USERS_NAME='" + present.USERS_NAME + "'")[0];
            // The list shows the face-reader states as UP_STATE, DOWN_STATE, UP_STATE2 and
            // DOWN_STATE2, in the order AM start, AM end, PM start, PM end; the value 2 in
            // UP_STATE2 pins that order.
            Assert.Equal("1 1 2 1", string.Join(" ", faces["UP_STATE"], faces["DOWN_STATE"], faces["UP_STATE2"], faces["DOWN_STATE2"]));
            Record read = records.GetModel(present.ID);
            Assert.Equal(present.KQ_FACE_READ_START_TIME_AM, read.KQ_FACE_READ_START_TIME_AM);
            Assert.Equal(present.KQ_FACE_READ_END_TIME_PM, read.KQ_FACE_READ_END_TIME_PM);
            Assert.Null(read.KQ_FACE_READ_END_TIME_AM);
            DataRow none = records.GetAttendanceRecordListByTaskID(task.ID).Select("USERS_NAME='" + absent.USERS_NAME + "'")[0];
            // A record with no face-reader values shows UP_STATE2 as a database null, not 0.
            Assert.Equal(DBNull.Value, none["UP_STATE2"]);

            Assert.True(records.DeleteListByTaskIDS(task.ID));
            Assert.True(tasks.Delete(task.ID));
        }

        [Fact]
        public void DeleteListByTaskIDsRemovesThatTasksRecordsOnly()
        {
            string org = Db.NewId(), gone = Db.NewId(), kept = Db.NewId();
            Assert.True(records.Add(NewRecord(org, gone, Db.NewId(), "2026-12-07")));
            Assert.True(records.Add(NewRecord(org, gone, Db.NewId(), "2026-12-07")));
            Assert.True(records.Add(NewRecord(org, kept, Db.NewId(), "2026-12-07")));

            // DeleteListByTaskIDS accepts the ID quoted here and unquoted below, and it removes
            // only the records of the tasks it is given.
            Assert.True(records.DeleteListByTaskIDS("'" + gone + "'"));
            Assert.Equal(0, records.GetRecordCount("TASK_ID='" + gone + "'"));
            Assert.Equal(1, records.GetRecordCount("TASK_ID='" + kept + "'"));
            // Once nothing is left for gone, the method returns false, so its result reports
            // whether any row was deleted.
            Assert.False(records.DeleteListByTaskIDS(gone));
            Assert.True(records.DeleteListByTaskIDS(kept));
        }
    }
}
