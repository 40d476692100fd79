/*
 * Tests the exercise plan, task and record data access classes against the database, and also
 * writing a task with its records through one MySqlHelper transaction. Plans are counted and paged
 * over an organisation tree that the test inserts into FIRE_ORG. Tasks and records are linked by
 * TASK_ID values the tests choose. Each test removes what it added, records before their task and
 * the tree last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Model.OA;
using Plan = ZalbeNo.Model.OA.OA_EXERCISE_PLAN;
using Task = ZalbeNo.Model.OA.OA_EXERCISE_TASK;
using Record = ZalbeNo.Model.OA.OA_EXERCISE_RECORD;

namespace ZalbeNo.OracleDAL.Tests.OA
{
    public class OaExerciseTests
    {
        private readonly IOA_EXERCISE_PLAN plans = new ZalbeNo.OracleDAL.OA.OA_EXERCISE_PLAN();
        private readonly IOA_EXERCISE_TASK tasks = new ZalbeNo.OracleDAL.OA.OA_EXERCISE_TASK();
        private readonly IOA_EXERCISE_RECORD records = new ZalbeNo.OracleDAL.OA.OA_EXERCISE_RECORD();

        /// <summary>
        /// Each new record starts with STATE 0 and no photo or face-reader values.
        /// </summary>
        private static Record NewRecord(string org, string task, string uid)
        {
            return new Record { ID = Db.NewId(), TASK_ID = task, USERS_UID = uid, USERS_NAME = "name " + uid, ORG_ID = org, STATE = "0" };
        }

        [Fact]
        public void PlanRecordsReadsChangesPagesOverTheOrgTreeAndDeletes()
        {
            string org = Db.NewId(), child = Db.NewId();
            // child has org as its PID, and the tree query below must reach it from org.
            Db.Run("insert into FIRE_ORG(ORG_ID,PID) values ('" + org + "','-'),('" + child + "','" + org + "')");
            // USERS_UID is comma-joined and must come back unchanged after Update.
            Plan top = new Plan { ID = Db.NewId(), PLAN_NAME = "a hose drill", ORG_ID = org, STATE = "0", TIME_TYPE = "1", USERS_UID = "u1,u2", USERS_NAME = "A,B", ADDR = "yard" };
            Plan below = new Plan { ID = Db.NewId(), PLAN_NAME = "b ladder drill", ORG_ID = child, STATE = "0" };
            Assert.True(plans.Add(top));
            Assert.True(plans.Add(below));

            Plan read = plans.GetModel(top.ID);
            Assert.Equal("u1,u2", read.USERS_UID);
            read.ADDR = "tower";
            Assert.True(plans.Update(read));
            read = plans.GetModel(top.ID);
            Assert.Equal("tower", read.ADDR);
            Assert.Equal("u1,u2", read.USERS_UID);

            // Given org and a find_in_set filter over s.cids, both plans count, so the query
            // resolves the organisations under org, the child included.
            Assert.Equal(2, plans.GetRecordCount("find_in_set(t.ORG_ID, s.cids)", org));
            Assert.Equal(2, plans.GetListByPage("find_in_set(t.ORG_ID, s.cids)", "", 0, 10, org).Tables[0].Rows.Count);
            Assert.Equal(new[] { "a hose drill", "b ladder drill" }, plans.QueryList(1, 10, "ORG_ID in ('" + org + "','" + child + "')", "PLAN_NAME").ConvertAll(p => p.PLAN_NAME).ToArray());
            // Page 2 of size 1 ordered by PLAN_NAME is the second name.
            Assert.Equal("b ladder drill", plans.QueryPage(2, 1, "ORG_ID in ('" + org + "','" + child + "')", "PLAN_NAME").Rows[0]["PLAN_NAME"]);
            Assert.Single(plans.GetList("ORG_ID='" + child + "'").Tables[0].Rows.Cast<DataRow>());

            Assert.True(plans.Delete(top.ID));
            Assert.True(plans.DeleteList("'" + below.ID + "'"));
            Assert.False(plans.Exists(below.ID));
            Db.Run("delete from FIRE_ORG where ORG_ID in ('" + org + "','" + child + "')");
        }

        [Fact]
        public void TaskRecordsReadsChangesListsWithItsSignInsAndDeletes()
        {
            string org = Db.NewId();
            Task first = new Task { ID = Db.NewId(), TASK_NAME = "hose drill", ORG_ID = org, REPORT_TIME = "2026-12-07 10:00", ADDR = "yard", USERS_UID = "u1", TIME_TYPE = "1" };
            Task second = new Task { ID = Db.NewId(), TASK_NAME = "ladder drill", ORG_ID = org, REPORT_TIME = "2026-12-08 10:00" };
            Assert.True(tasks.Add(first));
            Assert.True(tasks.Add(second));
            Assert.True(records.Add(NewRecord(org, first.ID, "u1")));

            Task read = tasks.GetModel(first.ID);
            Assert.Equal("u1", read.USERS_UID);
            // Update with a null TIME_TYPE leaves 0 on the row, as GetModel shows below; USERS_UID
            // survives unchanged.
            read.TIME_TYPE = null;
            read.REMARKS = "bring helmets";
            Assert.True(tasks.Update(read));
            read = tasks.GetModel(first.ID);
            Assert.Equal("0", read.TIME_TYPE);
            Assert.Equal("u1", read.USERS_UID);

            Assert.Equal(2, tasks.GetRecordCount("ORG_ID='" + org + "'"));
            Assert.Equal(2, tasks.GetList("ORG_ID='" + org + "'").Tables[0].Rows.Count);
            // REPORT_TIME descending puts the later ladder drill first.
            Assert.Equal("ladder drill", tasks.GetListByPage("ORG_ID='" + org + "'", "REPORT_TIME desc", 0, 1).Tables[0].Rows[0]["TASK_NAME"]);
            // getExercise returns the task in its first table.
            var both = tasks.getExercise(first.ID);
            Assert.Equal("hose drill", both[0].Rows[0]["TASK_NAME"]);
            // GetRecordList joins records to their task, with r. as the record alias: the single
            // record's addr is the task's ADDR.
            DataRow signIn = Assert.Single(tasks.GetRecordList("r.ORG_ID='" + org + "'", 0, 10).Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("yard", signIn["addr"]);

            Assert.True(records.DeleteListByTaskIDS(first.ID));
            Assert.True(tasks.Delete(first.ID));
            Assert.True(tasks.DeleteList("'" + second.ID + "'"));
            Assert.Equal(0, tasks.GetRecordCount("ORG_ID='" + org + "'"));
        }

        [Fact]
        public void RecordRecordsReadsChangesSignsInByFaceListsForItsUserAndDeletes()
        {
            string org = Db.NewId(), uid = Db.NewId();
            Task task = new Task { ID = Db.NewId(), TASK_NAME = "hose drill", ORG_ID = org, REPORT_TIME = "2026-12-07 10:00", ADDR = "yard" };
            Assert.True(tasks.Add(task));
            Record byPhoto = NewRecord(org, task.ID, uid);
            Record byFace = NewRecord(org, task.ID, Db.NewId());
            // later shares uid with byPhoto but points to a task ID with no row behind it.
            Record later = NewRecord(org, Db.NewId(), uid);
            Assert.True(records.Add(byPhoto));
            Assert.True(records.Add(byFace));
            Assert.True(records.Add(later));

            Record read = records.GetModel(byPhoto.ID);
            read.PHOTO = "drill.jpg";
            read.STATE = "1";
            read.REPORT_TIME = "2026-12-07 10:01";
            Assert.True(records.Update(read));
            Assert.Equal("drill.jpg", records.GetModel(byPhoto.ID).PHOTO);
            // The arguments land in EXTEND1, EXTEND2, REPORT_TIME and STATE, and the last argument
            // is the record ID.
            Assert.True(records.UpdateFace("face-7", "face.jpg", "2026-12-07 10:02", "1", byFace.ID));
            read = records.GetModel(byFace.ID);
            Assert.Equal("face-7 face.jpg 1 2026-12-07 10:02", string.Join(" ", read.EXTEND1, read.EXTEND2, read.STATE, read.REPORT_TIME));

            // without a photo the list shows what the face reader wrote
            Db.Run("update OA_EXERCISE_RECORD set FACE_READ_STATE=2, FACE_READ_END_TIME='2026-12-07 10:05:00' where ID='" + byFace.ID + "'");
            DataTable list = records.GetList("TASK_ID='" + task.ID + "'").Tables[0];
            // byPhoto keeps the STATE written by Update.
            Assert.Equal("1", list.Select("ID='" + byPhoto.ID + "'")[0]["STATE"]);
            // byFace shows FACE_READ_STATE and FACE_READ_END_TIME instead of the STATE 1 and
            // REPORT_TIME that UpdateFace wrote.
            Assert.Equal("2", list.Select("ID='" + byFace.ID + "'")[0]["STATE"].ToString());
            Assert.StartsWith("2026-12-07 10:05", list.Select("ID='" + byFace.ID + "'")[0]["REPORT_TIME"].ToString());

            DataTable mine = records.GetExerciseRecordListByUID(uid, "", 0, 10);
            // Only uid's records come back. later is listed although its task does not exist, so
            // the task join keeps records that have no task.
            Assert.Equal(new[] { later.ID, byPhoto.ID }, mine.Rows.Cast<DataRow>().Select(r => (string)r["ID"]).ToArray());
            // byPhoto's row carries its task's ADDR.
            Assert.Equal("yard", mine.Rows[1]["addr"]);
            Assert.Equal(2, records.GetRecordCount("TASK_ID='" + task.ID + "'"));

            Assert.True(records.Delete(byPhoto.ID));
            Assert.True(records.DeleteList("'" + byFace.ID + "','" + later.ID + "'"));
            Assert.False(records.Exists(later.ID));
            Assert.True(tasks.Delete(task.ID));
        }

        [Fact]
        public void TaskWithItsSignInsIsWrittenInOneTransaction()
        {
            string org = Db.NewId();
            Task task = new Task { ID = Db.NewId(), TASK_NAME = "hose drill", ORG_ID = org };
            Record first = NewRecord(org, task.ID, "u1");
            Record clash = NewRecord(org, task.ID, "u2");
            clash.ID = first.ID;
            // clash reuses first's ID, so the third insert fails and the whole list is rolled
            // back; the checks below find neither the task nor first.
            Assert.False(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { tasks.GetAddSql(task), records.GetAddSql(first), records.GetAddSql(clash) }));
            Assert.False(tasks.Exists(task.ID));
            Assert.Equal(0, records.GetRecordCount("TASK_ID='" + task.ID + "'"));

            // With a distinct second record the same writes succeed, and the task, added without
            // TIME_TYPE, reads back 0.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { tasks.GetAddSql(task), records.GetAddSql(first), records.GetAddSql(NewRecord(org, task.ID, "u2")) }));
            Assert.Equal("0", tasks.GetModel(task.ID).TIME_TYPE);
            Assert.Equal(2, records.GetRecordCount("TASK_ID='" + task.ID + "'"));
            Assert.True(records.DeleteListByTaskIDS(task.ID));
            Assert.True(tasks.Delete(task.ID));
        }
    }
}
