/*
 * Exercises the duty roster and patrol sentry task data-access classes against the database. Each
 * test uses fresh GUID organisation ids, so its filters see only its own rows. The roster tests
 * add rows through Add and AddTran, then read, update, page, count, group and delete them. The
 * sentry test adds a task together with a table of spots and expects matching FIRE_INSPECT rows,
 * keyed by SENTRYTASKID, to appear and disappear with the task.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Model.OA;

namespace ZalbeNo.OracleDAL.Tests.OA
{
    public class OaDutyManageTests
    {
        private readonly IOA_DUTYMANAGE dal = new ZalbeNo.OracleDAL.OA.OA_DUTYMANAGE();

        /// <summary>
        /// Builds a roster row for one employee on one date, with a sort order and a day kind kept
        /// in EXTENDCODE3.
        /// </summary>
        private static OA_DUTYMANAGE Duty(string org, string emp, string date, int sort, string dayKind)
        {
            // EMP_NAME takes the first six characters of the employee id; every caller passes a
            // 32-character id from Db.NewId, so Substring has enough characters.
            return new OA_DUTYMANAGE { ID = Db.NewId(), EMP_ID = emp, EMP_NAME = emp.Substring(0, 6), PROF = "1", DUTY_DATE = date, ORG_ID = org, SORT = sort, EXTENDCODE3 = dayKind };
        }

        [Fact]
        public void RecordsReadsUpdatesPagesAndDeletes()
        {
            string org = Db.NewId(), emp = Db.NewId();
            OA_DUTYMANAGE first = Duty(org, emp, "2026-11-02", 2, "-1");
            OA_DUTYMANAGE second = Duty(org, emp, "2026-11-03", 1, "0");
            first.PHOTO = "duty.jpg";
            first.TASKTYPE = "2";
            // AddTran stores PHOTO and TASKTYPE, and the Update below must keep them while adding
            // EMP_PHONE.
            Assert.True(dal.AddTran(first));
            Assert.True(dal.Add(second));

            OA_DUTYMANAGE read = dal.GetModel(first.ID);
            Assert.Equal(2m, read.SORT);
            read.EMP_PHONE = "138";
            Assert.True(dal.Update(read));
            OA_DUTYMANAGE saved = dal.GetModel(first.ID);
            Assert.Equal(new[] { "138", "duty.jpg", "2" }, new[] { saved.EMP_PHONE, saved.PHOTO, saved.TASKTYPE });

            string where = "ORG_ID='" + org + "'";
            // A page of size 1 ordered by SORT returns the second row, because its SORT of 1 is
            // lower than the first row's 2.
            Assert.Equal(second.ID, dal.QueryList(1, 1, where, "SORT").Single().ID);
            Assert.Equal(2, dal.GetDutyManageCountByOrgId(org));
            // The org listing is expected to put the row dated 2026-11-03 on page 1.
            Assert.Equal("2026-11-03", dal.GetDutyManageListByOrgId(1, 1, org).Rows[0]["DUTY_DATE"]);
            // Only one of the two rows falls on 2026-11-02.
            Assert.Single(dal.GetDutyManageListByDutyDate(org, "2026-11-02").Rows);

            Assert.True(dal.Delete(first.ID));
            Assert.True(dal.DeleteList("'" + second.ID + "'"));
            Assert.Equal(0, dal.GetRecordCount(where));
        }

        [Fact]
        public void RosterAddedInATransactionIsAllThereOrNotAtAll()
        {
            string org = Db.NewId(), emp = Db.NewId();
            OA_DUTYMANAGE duty = Duty(org, emp, "2026-11-02", 1, "-1");
            duty.PHOTO = "p.jpg";
            duty.TASKTYPE = "guard";
            Assert.True(dal.AddTran(duty));
            // QueryPage is expected to return the PHOTO and TASKTYPE columns that AddTran wrote.
            DataRow row = dal.QueryPage(1, 10, "ID='" + duty.ID + "'", null).Rows[0];
            Assert.Equal("p.jpg", row["PHOTO"]);
            Assert.Equal("guard", row["TASKTYPE"]);

            OA_DUTYMANAGE clash = Duty(org, Db.NewId(), "2026-11-09", 5, "1");
            // The clash reuses the stored ID, so its insert must fail.
            clash.ID = duty.ID;
            Assert.False(dal.AddTran(clash));
            // After the failed AddTran the count stays at 1 and the stored row keeps its original
            // EMP_ID, so nothing from the clash is written.
            Assert.Equal(1, dal.GetRecordCount("ORG_ID='" + org + "'"));
            Assert.Equal(emp, dal.GetModel(duty.ID).EMP_ID);
            Assert.True(dal.Delete(duty.ID));
        }

        [Fact]
        public void TodaysRosterAndOneRowOfDayKindsPerPerson()
        {
            string org = Db.NewId(), emp = Db.NewId(), other = Db.NewId();
            // "today" is the local date in the same yyyy-MM-dd text form used for DUTY_DATE.
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            var duties = new List<OA_DUTYMANAGE> { Duty(org, emp, today, 2, "-1"), Duty(org, emp, "2026-10-01", 1, "1"), Duty(org, emp, "2026-10-03", 1, "0"), Duty(org, other, today, 1, "0") };
            duties.ForEach(d => Assert.True(dal.Add(d)));

            // Only the two rows dated today are expected, with "other" (SORT 1) ahead of "emp"
            // (SORT 2).
            Assert.Equal(new[] { other, emp }, dal.getDutyToDayByOrgId(org).Rows.Cast<DataRow>().Select(r => (string)r["EMP_ID"]));
            DataRow person = dal.getStaDutyHoliday("t.org_id='" + org + "' and t.emp_id='" + emp + "'").Rows.Cast<DataRow>().Single();
            // The three rows for emp carry the day kinds -1, 1 and 0, and each of the three counts
            // is expected to be 1.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { "WEEKDAYS", "WEEKEND", "HOLIDAY" }.Select(c => Convert.ToInt32(person[c])));
            // The where text itself uses find_in_set on a cids column and adds a group by, so the
            // count is of groups: four rows on three dates give 3.
            Assert.Equal(3, dal.GetDutyManageCountByWhere("find_in_set(t.org_id, cids) and t.org_id='" + org + "' group by t.duty_date, t.org_id", org));
            // The rows are removed with raw SQL by organisation, which catches all four at once.
            Db.Run("delete from OA_DUTYMANAGE where ORG_ID='" + org + "'");
        }

        [Fact]
        public void TreeWithoutAnOrganisationListsTheStaff()
        {
            string org = Db.NewId(), uid = Db.NewId();
            // The employee is inserted directly, and GetTree(null) is expected to list it under
            // its USERS_UID in a lower-case "id" column.
            Db.Run("insert into TBL_SYS_EMP (ID, USERS_UID, EMP_NAME, ORG_ID, IS_DEL) values ('" + uid + "','" + uid + "','duty tree','" + org + "','0')");
            Assert.Contains(uid, dal.GetTree(null).Rows.Cast<DataRow>().Select(r => (string)r["id"]));
            Db.Run("delete from TBL_SYS_EMP where ID='" + uid + "'");
        }
    }

    public class OaPatrolSentryTaskTests
    {
        private readonly IOA_PATROLSENTRYTASK dal = new ZalbeNo.OracleDAL.OA.OA_PATROLSENTRYTASK();

        /// <summary>
        /// Builds n spot rows in the column layout that AddTran reads; POINT holds
        /// "longitude,latitude" text.
        /// </summary>
        private static DataTable Spots(int n)
        {
            var dt = new DataTable();
            foreach (string c in new[] { "ADDR", "POINT", "SPOT_NO", "EXTENDCODE1", "EXTENDCODE2" }) dt.Columns.Add(c);
            for (int i = 0; i < n; i++) dt.Rows.Add("岗" + i, "116." + i + ",39.9", "S" + i, "sn" + i, "x");
            return dt;
        }

        [Fact]
        public void TaskWithItsSpotsIsAddedUpdatedPagedAndDeletedTogether()
        {
            string org = Db.NewId();
            var task = new OA_PATROLSENTRYTASK { ID = Db.NewId(), ORGID = org, TASKNAME = "夜巡", PATROLLERID = "u1", PATROLLER = "张三", BEGINDATE = DateTime.Now.AddDays(-1), ENDDATE = DateTime.Now.AddDays(1), STATE = "0", CREATEDATE = DateTime.Now };
            Assert.True(dal.AddTran(task, Spots(2)));
            // For spot "S1" with POINT "116.1,39.9", the FIRE_INSPECT row is expected to have FID
            // "S1" and LON "116.1", the part before the comma.
            Assert.Equal("116.1", Db.Rows("select LON from FIRE_INSPECT where SENTRYTASKID='" + task.ID + "' and FID='S1'").Rows[0][0]);
            var done = new OA_PATROLSENTRYTASK { ID = Db.NewId(), ORGID = org, TASKNAME = "早巡", BEGINDATE = new DateTime(2026, 1, 1), ENDDATE = new DateTime(2026, 1, 2), STATE = "0" };
            Assert.True(dal.Add(done));

            // a task whose id is taken leaves neither the task nor its spots behind
            Assert.False(dal.AddTran(new OA_PATROLSENTRYTASK { ID = task.ID, ORGID = org }, Spots(3)));
            // The failed AddTran must add none of its three spots, so the count stays at the
            // original 2.
            Assert.Equal(2, Convert.ToInt32(Db.Rows("select count(1) from FIRE_INSPECT where SENTRYTASKID='" + task.ID + "'").Rows[0][0]));

            done.TASKNAME = "早巡改";
            Assert.True(dal.Update(done));
            // Updating the other task must leave this one's TASKNAME as it was.
            Assert.Equal("夜巡", dal.DataRowToModel(dal.GetList("ID='" + task.ID + "'").Tables[0].Rows[0]).TASKNAME);
            // Ordered by BEGINDATE, the task starting on 2026-01-01 comes before the one starting
            // yesterday.
            DataTable page = dal.GetListByPage("ORGID='" + org + "'", "BEGINDATE", 0, 10).Tables[0];
            Assert.Equal(new[] { "早巡改", "夜巡" }, page.Rows.Cast<DataRow>().Select(r => (string)r["TASKNAME"]));
            // The task added with STATE "0" and dates around now is expected to read "1" in this
            // listing.
            Assert.Equal("1", page.Rows[1]["STATE"].ToString());

            // DeleteList must also remove the FIRE_INSPECT rows of the deleted tasks, which the
            // last assertion checks.
            Assert.True(dal.DeleteList("'" + task.ID + "','" + done.ID + "'"));
            Assert.Equal(0, dal.GetRecordCount("ORGID='" + org + "'"));
            Assert.Empty(Db.Rows("select 1 from FIRE_INSPECT where SENTRYTASKID='" + task.ID + "'").Rows);
        }
    }
}
