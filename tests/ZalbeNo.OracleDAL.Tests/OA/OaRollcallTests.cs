/*
 * Integration tests for the roll-call plan, task and record DALs. Plans and tasks are written
 * under a fresh organisation id. Tests that query over an organisation tree first insert FIRE_ORG
 * rows, so that a condition such as find_in_set(ORG_ID, cids), given the root org as an extra
 * argument, covers both the org and its child. A record ties a user to a task, and RollcallReport
 * marks a record as answered; the task queries then count the called and the answering users. Each
 * test deletes what it wrote, including the FIRE_ORG rows.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL.OA;
using Plan = ZalbeNo.Model.OA.OA_ROLLCALL_PLAN;
using Task = ZalbeNo.Model.OA.OA_ROLLCALL_TASK;
using Record = ZalbeNo.Model.OA.OA_ROLLCALL_RECORD;

namespace ZalbeNo.OracleDAL.Tests.OA
{
    public class OaRollcallTests
    {
        private readonly IOA_ROLLCALL_PLAN plans = new ZalbeNo.OracleDAL.OA.OA_ROLLCALL_PLAN();
        private readonly IOA_ROLLCALL_TASK tasks = new ZalbeNo.OracleDAL.OA.OA_ROLLCALL_TASK();
        private readonly IOA_ROLLCALL_RECORD records = new ZalbeNo.OracleDAL.OA.OA_ROLLCALL_RECORD();

        /// <summary>
        /// Builds an unanswered record, in state "0", for one user on one task.
        /// </summary>
        private static Record NewRecord(string org, string task, string uid)
        {
            return new Record { ID = Db.NewId(), TASK_ID = task, USERS_UID = uid, USERS_NAME = "name " + uid, ORG_ID = org, STATE = "0" };
        }

        /// <summary>
        /// Fills in the answer fields and sets state "1" on the given record itself, then returns
        /// it for RollcallReport.
        /// </summary>
        private static Record Answer(Record r, string time)
        {
            r.LOCATION = "dormitory";
            r.REPORT_TIME = time;
            r.STATE = "1";
            r.PHOTO = "here.jpg";
            return r;
        }

        [Fact]
        public void PlanRecordsReadsChangesPagesOverTheOrgTreeAndDeletes()
        {
            string org = Db.NewId(), child = Db.NewId();
            // Inserts a root org with parent "-" and one child, so the tree holds both orgs for
            // the cids queries.
            Db.Run("insert into FIRE_ORG(ORG_ID,PID) values ('" + org + "','-'),('" + child + "','" + org + "')");
            // USERS_UIDS holds one fresh id repeated twice and joined by a comma; it must come
            // back exactly as written.
            Plan top = new Plan { ID = Db.NewId(), PLAN_NAME = "a evening", ORG_ID = org, STATE = "0", TIME_TYPE = "1", USERS_UID = "u1,u2", USERS_UIDS = string.Join(",", Enumerable.Repeat(Db.NewId(), 2)), REPORT_TIME = "21:00" };
            Plan below = new Plan { ID = Db.NewId(), PLAN_NAME = "b night", ORG_ID = child, STATE = "0" };
            Assert.True(plans.Add(top));
            Assert.True(plans.Add(below));

            Plan read = plans.GetModel(top.ID);
            Assert.Equal("u1,u2", read.USERS_UID);
            Assert.Equal(top.USERS_UIDS, read.USERS_UIDS);
            read.REPORT_TIME = "21:30";
            Assert.True(plans.Update(read));
            Assert.Equal("21:30", plans.GetModel(top.ID).REPORT_TIME);

            Assert.Equal(1, plans.GetRecordCount("ORG_ID='" + org + "'"));
            // A plain ORG_ID condition matches only the top plan. The find_in_set form with the
            // root org also counts the child's plan, giving 2.
            Assert.Equal(2, plans.GetRecordCount("find_in_set(ORG_ID, cids)", org));
            Assert.Equal(new[] { "a evening", "b night" }, plans.QueryList(1, 10, "find_in_set(t.ORG_ID, s.cids)", "PLAN_NAME", org).ConvertAll(p => p.PLAN_NAME).ToArray());
            // Ordered by name, page 2 of size 1 is the child's plan.
            Assert.Equal("b night", plans.QueryPage(2, 1, "find_in_set(t.ORG_ID, s.cids)", "PLAN_NAME", org).Rows[0]["PLAN_NAME"]);
            Assert.Equal("a evening", Assert.Single(plans.QueryList(1, 10, "ORG_ID='" + org + "'", "PLAN_NAME")).PLAN_NAME);

            Assert.True(plans.Delete(top.ID));
            Assert.True(plans.DeleteList("'" + below.ID + "'"));
            Assert.False(plans.Exists(below.ID));
            Db.Run("delete from FIRE_ORG where ORG_ID in ('" + org + "','" + child + "')");
        }

        [Fact]
        public void TaskRecordsReadsChangesListsWithItsRecordsAndDeletes()
        {
            string org = Db.NewId();
            Task first = new Task { ID = Db.NewId(), TASK_NAME = "evening call", ORG_ID = org, REPORT_TIME = "2026-12-07 21:00", CREATETIME = "2026-12-07 20:55:00", TIME_TYPE = "1" };
            Task second = new Task { ID = Db.NewId(), TASK_NAME = "night call", ORG_ID = org, REPORT_TIME = "2026-12-08 21:00" };
            Assert.True(tasks.Add(first));
            Assert.True(tasks.Add(second));
            Assert.True(records.Add(NewRecord(org, first.ID, Db.NewId())));

            Task read = tasks.GetModel(first.ID);
            Assert.Equal("2026-12-07 20:55:00", read.CREATETIME);
            read.ISSUENAME = "duty officer";
            Assert.True(tasks.Update(read));
            Assert.Equal("duty officer", tasks.GetModel(first.ID).ISSUENAME);
            Assert.Equal(2, tasks.GetRecordCount("ORG_ID='" + org + "'"));
            Assert.Equal(2, tasks.GetList("ORG_ID='" + org + "'").Tables[0].Rows.Count);
            Assert.Equal("night call", tasks.GetListByPage("t.ORG_ID='" + org + "'", "t.REPORT_TIME desc", 0, 1).Tables[0].Rows[0]["TASK_NAME"]);

            // getRollcall returns the task in its first table and the task's records in its
            // second.
            var both = tasks.getRollcall(first.ID);
            Assert.Equal("evening call", both[0].Rows[0]["TASK_NAME"]);
            Assert.Single(both[1].Rows.Cast<DataRow>());

            // The task's records are removed by task id first, then both tasks are deleted at
            // once.
            Assert.True(records.DeleteListByTaskIDS(first.ID));
            Assert.True(tasks.DeleteList("'" + first.ID + "','" + second.ID + "'"));
            Assert.False(tasks.Exists(first.ID));
        }

        [Fact]
        public void RecordRecordsReadsChangesListsForItsUserAndDeletes()
        {
            string org = Db.NewId(), uid = Db.NewId();
            Task task = new Task { ID = Db.NewId(), TASK_NAME = "evening call", ORG_ID = org, ISSUENAME = "duty officer", REPORT_TIME = "2026-12-07 21:00" };
            Assert.True(tasks.Add(task));
            Record answered = NewRecord(org, task.ID, uid);
            Record waiting = NewRecord(org, Db.NewId(), uid);
            Assert.True(records.Add(answered));
            Assert.True(records.Add(waiting));

            Record read = records.GetModel(answered.ID);
            read.REMARKS = "on leave until 21:00";
            Assert.True(records.Update(read));
            // RollcallReport stores the answer, and the REMARKS set by the earlier Update must
            // survive it.
            Assert.True(records.RollcallReport(Answer(records.GetModel(answered.ID), "2026-12-07 21:02")));
            read = records.GetModel(answered.ID);
            Assert.Equal("1", read.STATE);
            Assert.Equal("on leave until 21:00", read.REMARKS);

            DataTable mine = records.GetRollcallRecordListByUID(uid, 0, 10);
            // In the user's list, the record whose task has no row comes before the answered one.
            // The joined task name is read from t_task_name.
            Assert.Equal(new[] { waiting.ID, answered.ID }, mine.Rows.Cast<DataRow>().Select(r => (string)r["ID"]).ToArray());
            Assert.Equal("evening call", mine.Rows[1]["t_task_name"]);
            // getPersonalRollcall returns a single row, which carries the task's REPORT_TIME as
            // PLAN_REPORT_TIME.
            DataRow reported = Assert.Single(records.getPersonalRollcall(org, uid, 0, 10).Rows.Cast<DataRow>());
            Assert.Equal("2026-12-07 21:00", reported["PLAN_REPORT_TIME"]);
            Assert.Equal(2, records.GetRecordCount("USERS_UID='" + uid + "'"));

            Assert.True(records.Delete(answered.ID));
            Assert.True(records.DeleteList("'" + waiting.ID + "'"));
            Assert.Equal(0, records.GetList("USERS_UID='" + uid + "'").Tables[0].Rows.Count);
            Assert.True(tasks.DeleteList("'" + task.ID + "'"));
        }

        [Fact]
        public void RollcallReportCountsWhoAnswered()
        {
            string org = Db.NewId();
            Db.Run("insert into FIRE_ORG(ORG_ID,PID) values ('" + org + "','-')");
            Task task = new Task { ID = Db.NewId(), TASK_NAME = "evening call", ORG_ID = org, REPORT_TIME = "2026-12-07 21:00" };
            Assert.True(tasks.Add(task));
            Record[] called = { NewRecord(org, task.ID, Db.NewId()), NewRecord(org, task.ID, Db.NewId()), NewRecord(org, task.ID, Db.NewId()) };
            foreach (Record r in called) Assert.True(records.Add(r));
            Assert.True(records.RollcallReport(Answer(called[0], "2026-12-07 21:01")));
            Assert.True(records.RollcallReport(Answer(called[2], "2026-12-07 21:03")));

            DataRow counted = Assert.Single(tasks.GetListByPage2("find_in_set(t.ORG_ID, s.cids)", "t.REPORT_TIME", 0, 10, org).Tables[0].Rows.Cast<DataRow>());
            // Three users were called and two answered, so snum is 3 and cnum is 2.
            Assert.Equal(3L, Convert.ToInt64(counted["snum"]));
            Assert.Equal(2L, Convert.ToInt64(counted["cnum"]));
            // GetListByPage filtered by task id, without the org argument, gives the same answer
            // count.
            Assert.Equal(2L, Convert.ToInt64(tasks.GetListByPage("t.ID='" + task.ID + "'", "", 0, 10).Tables[0].Rows[0]["cnum"]));
            Assert.Equal(1, tasks.GetRecordCount("find_in_set(ORG_ID, cids)", org));
            Assert.Equal(task.ID, tasks.GetListByPage("find_in_set(t.ORG_ID, s.cids)", "t.REPORT_TIME", 0, 10, org).Tables[0].Rows[0]["ID"]);
            // the answers come first, in the order they came in
            Assert.Equal(new[] { called[0].ID, called[2].ID, called[1].ID }, tasks.getRollcall(task.ID)[1].Rows.Cast<DataRow>().Select(r => (string)r["ID"]).ToArray());

            Assert.True(records.DeleteListByTaskIDS(task.ID));
            Assert.True(tasks.DeleteList("'" + task.ID + "'"));
            Db.Run("delete from FIRE_ORG where ORG_ID='" + org + "'");
        }

        [Fact]
        public void DeleteListByTaskIDsRemovesThatTasksRecordsOnly()
        {
            string org = Db.NewId(), gone = Db.NewId(), kept = Db.NewId();
            Assert.True(records.Add(NewRecord(org, gone, Db.NewId())));
            Assert.True(records.Add(NewRecord(org, kept, Db.NewId())));
            // A list holding only a space and a comma deletes nothing and reports false. Real ids
            // may be given quoted or bare.
            Assert.False(records.DeleteListByTaskIDS(" , "));
            Assert.True(records.DeleteListByTaskIDS("'" + gone + "'"));
            Assert.Equal(0, records.GetRecordCount("TASK_ID='" + gone + "'"));
            Assert.Equal(1, records.GetRecordCount("TASK_ID='" + kept + "'"));
            Assert.True(records.DeleteListByTaskIDS(kept));
        }
    }
}
