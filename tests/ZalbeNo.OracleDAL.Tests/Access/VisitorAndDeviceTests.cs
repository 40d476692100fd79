/*
 * Tests two data-access classes. The visitor class is checked for CRUD, for SQL built by getSql
 * and getEditStateSql and run in a transaction, for listings that combine visits with
 * registrations, and for month, day and date-range reports. The device-info class is checked for
 * lookups by device code and id, field edits over an id list, moving to another org, and paging.
 * Each test creates its rows under fresh ids and removes them, so the asserted counts depend only
 * on those rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL;
using ZalbeNo.Model.OA;
using ZalbeNo.Model.ZHSQ;
using Visitor = ZalbeNo.Model.TBL_VISITOR;

namespace ZalbeNo.OracleDAL.Tests
{
    public class VisitorTests
    {
        private readonly ITBL_VISITOR dal = new TBL_VISITOR();

        /// <summary>
        /// Every visitor starts at STATE "3" with VED_MAN "Zhang"; the registration row and its
        /// m_addr text below rely on that name.
        /// </summary>
        private static Visitor NewVisitor(string org, string name, DateTime inTime)
        {
            return new Visitor { ID = Db.NewId(), NAME = name, ORG_ID = org, INTIME = inTime, STATE = "3", VED_MAN = "Zhang" };
        }

        [Fact]
        public void RecordsReadsUpdatesPagesAndDeletes()
        {
            string root = Db.NewId(), org = Db.NewId(), host = Db.NewId(), dept = Db.NewId();
            // The department row has TYPE 1 and sits under org, and the host employee belongs to
            // it, so GetModel can fill DEP_NAME through VED_ID.
            Db.Run("insert into FIRE_ORG (ORG_ID,PID,ORG_NAME,TYPE) values ('" + org + "','" + root + "','South squad','0'),('" + dept + "','" + org + "','Office','1')");
            Db.Run("insert into TBL_SYS_EMP (ID,USERS_UID,DEPT_ID) values ('" + host + "','" + host + "','" + dept + "')");
            Visitor first = NewVisitor(org, "Guest", new DateTime(2026, 5, 1, 9, 0, 0));
            first.VED_ID = host;
            first.AGE = 41;
            Visitor second = NewVisitor(org, "Courier", new DateTime(2026, 5, 1, 10, 0, 0));
            Assert.True(dal.Add(first));
            // getSql only builds the insert as a CommonSql, and MySqlHelper.ExecuteSqlTran runs
            // it; this is the path used instead of Add.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getSql(second) }));

            Visitor read = dal.GetModel(first.ID);
            Assert.Equal(new[] { "South squad", "Office" }, new[] { read.ORG_NAME, read.DEP_NAME });
            // AGE is read back as a decimal.
            Assert.Equal(41m, read.AGE);
            read.REASON = "meeting";
            read.PHONE = "13800000000";
            Assert.True(dal.Update(read));

            // A page of size 1 ordered by INTIME returns first (9:00), with the updated fields.
            List<Visitor> page = dal.QueryList(1, 1, "find_in_set(t.org_id,cids)", "INTIME", root);
            Assert.Equal("meeting", page.Single().REASON);
            Assert.Equal("13800000000", page.Single().PHONE);
            Assert.Equal(2, dal.GetRecordCount("find_in_set(t.org_id,cids)", root));
            // getEditStateSql changes the state, so the two visitors now hold different codes, 3
            // and 4.
            second.STATE = "4";
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getEditStateSql(second) }));
            // expList turns each STATE code into a text label; the labels are sorted so the check
            // does not depend on row order.
            Assert.Equal(new[] { "已离开", "已进入" }, dal.expList(1, 10, "find_in_set(t.org_id,cids)", "INTIME", root).Rows.Cast<DataRow>().Select(r => r["STATE"].ToString()).OrderBy(s => s, StringComparer.Ordinal));

            Assert.True(dal.Delete(first.ID));
            Assert.True(dal.DeleteList("'" + second.ID + "'"));
            // The filter uses the t. alias.
            Assert.Equal(0, dal.GetRecordCount("t.ORG_ID='" + org + "'"));
            Db.Run("delete from TBL_SYS_EMP where ID='" + host + "'");
            Db.Run("delete from FIRE_ORG where ORG_ID in ('" + org + "','" + dept + "')");
        }

        [Fact]
        public void VisitsAndRegistrationsAreListedTogetherAndCountedByMonthAndDay()
        {
            string org = Db.NewId(), reg = Db.NewId();
            DateTime yesterday = DateTime.Today.AddDays(-1).AddHours(9);
            Visitor visit = NewVisitor(org, "Guest", yesterday), other = NewVisitor(org, "Courier", yesterday.AddHours(1));
            Assert.True(dal.Add(visit) && dal.Add(other));
            // The registration is for Guest one hour before the visit, with the same VED_MAN and
            // org.
            Db.Run("insert into TBL_VISITOR_REG (ID,NAME,VED_MAN,ORG_ID,REGISTERTIME,STATE) values ('" + reg + "','Guest','Zhang','" + org + "','" + yesterday.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss") + "','1')");
            string where = "org_id='" + org + "'";

            // Three inserted rows give two list entries, and the count agrees; the Guest detail
            // below returns both the registration and the visit.
            Assert.Equal(2, dal.QueryVisitorList(1, 10, where, where).Rows.Count);
            Assert.Equal(2, dal.GetQueryVisitorListCount(where, where));
            DataTable detail = dal.QueryVisitorInfoList(org, "Guest", yesterday.ToString("yyyy-MM-dd"));
            // The detail rows come in time order: the registration at 8:00, then the visit at
            // 9:00.
            Assert.Equal(new[] { reg, visit.ID }, detail.Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
            // A registration row's m_addr joins the visitor name and VED_MAN around fixed text.
            Assert.Equal("Guest来访Zhang登记", detail.Rows[0]["m_addr"]);

            // A 2-day span gives the day before yesterday 0 and yesterday 2.
            Assert.Equal(new[] { "0", "2" }, dal.TotalDaysAlarm(2, where).Rows.Cast<DataRow>().Select(r => r["SL"].ToString()));
            // One row per month, so the visitors' month sits at index Month - 1.
            DataTable months = dal.VisitorReportBar(org, yesterday.Year.ToString(), "0");
            Assert.Equal("2", months.Rows[yesterday.Month - 1]["COUNTS"].ToString());
            // This QueryList overload takes a filter that starts with " and ".
            Assert.Equal(2, dal.QueryList(" and t.ORG_ID='" + org + "'").Rows.Count);

            Assert.True(dal.DeleteList("'" + visit.ID + "','" + other.ID + "'"));
            Db.Run("delete from TBL_VISITOR_REG where ID='" + reg + "'");
        }

        [Fact]
        public void ReportDetailListsTheVisitsOfTheYearBetweenTheDates()
        {
            string org = Db.NewId();
            Db.Run("insert into FIRE_ORG (ORG_ID,PID,ORG_NAME,TYPE) values ('" + org + "','" + org + "','Gate squad','0')");
            // Late, at 23:00 on the end date, checks that the whole last day of the range is
            // included.
            Visitor late = NewVisitor(org, "Late", new DateTime(2031, 3, 31, 23, 0, 0)), early = NewVisitor(org, "Early", new DateTime(2031, 3, 1, 8, 0, 0));
            Visitor april = NewVisitor(org, "April", new DateTime(2031, 4, 1, 8, 0, 0)), before = NewVisitor(org, "Before", new DateTime(2030, 3, 10, 8, 0, 0));
            Assert.True(dal.Add(late) && dal.Add(early) && dal.Add(april) && dal.Add(before));

            // The March range returns early and late in time order but not april; ORG_NAME is
            // joined from FIRE_ORG.
            DataRow[] march = dal.VisitorReportDetail("2031", "2031-03-01", "2031-03-31").Select("ORG_ID='" + org + "'");
            Assert.Equal(new[] { early.ID, late.ID }, march.Select(r => r["ID"].ToString()));
            Assert.Equal("Gate squad", march[0]["ORG_NAME"]);
            // With both dates empty, the whole year 2031 is returned.
            Assert.Equal(new[] { early.ID, late.ID, april.ID }, dal.VisitorReportDetail("2031", "", "").Select("ORG_ID='" + org + "'").Select(r => r["ID"].ToString()));
            // With no year and no start date, every visit up to the end date is returned,
            // including 2030 and early at 8:00 on that date.
            Assert.Equal(new[] { before.ID, early.ID }, dal.VisitorReportDetail("", "", "2031-03-01").Select("ORG_ID='" + org + "'").Select(r => r["ID"].ToString()));

            Assert.True(dal.DeleteList("'" + late.ID + "','" + early.ID + "','" + april.ID + "','" + before.ID + "'"));
            Db.Run("delete from FIRE_ORG where ORG_ID='" + org + "'");
        }
    }

    public class DeviceInfoTests
    {
        private readonly DeviceInfoIDAL dal = new DeviceInfoDAL();

        [Fact]
        public void RecordsFindsEditsMovesPagesAndDeletes()
        {
            string org = Db.NewId();
            // No ID is given, so each device is read back by its DEV_CODE, which is unique to this
            // test.
            Assert.True(dal.Add(new ZHSQ_DEVICE_INFO_Model { DEV_CODE = "A-" + org, DEV_NAME = "Smoke", GROUP_ID = 3, ORG_CODE = org }));
            Assert.True(dal.Add(new ZHSQ_DEVICE_INFO_Model { DEV_CODE = "B-" + org, DEV_NAME = "Heat", ORG_CODE = org }));
            ZHSQ_DEVICE_INFO_Model first = dal.GetModelBydeviceID("A-" + org), second = dal.GetModelBydeviceID("B-" + org);
            Assert.Equal(3, first.GROUP_ID);

            first.DEV_LOC = "hall";
            Assert.True(dal.Edit(first));
            // A comma-separated id list, as taken by the edit and delete methods below.
            string both = first.ID + ",'" + second.ID + "'";
            Assert.True(dal.Edit_Folder("F1", both));
            Assert.True(dal.Edit_HY("H1", first.ID));
            Assert.True(dal.Edit_DEV("DEV_STATE", "1", both));
            // A column argument that is not a plain column name makes Edit_DEV return false, and
            // DEV_STATE stays "1", as the read below shows.
            Assert.False(dal.Edit_DEV("DEV_STATE='9' where 1=1 --", "1", both));
            ZHSQ_DEVICE_INFO_Model read = dal.GetModelByID(first.ID);
            Assert.Equal(new[] { "hall", "F1", "H1", "1" }, new[] { read.DEV_LOC, read.FOLDER_ID, read.DEV_HY, read.DEV_STATE });

            string where = "ORG_CODE='" + org + "'";
            Assert.Equal(2, dal.Count(where));
            // Ordered by DEV_CODE descending, B comes first, so the single row is Heat.
            Assert.Equal("Heat", dal.QueryList(1, 1, where, "DEV_CODE desc").Single().DEV_NAME);
            Assert.Contains("\"DEV_NAME\":\"Smoke\"", dal.QueryJsonList(1, 10, where, "DEV_CODE"));

            // Moving the second device to another ORG_CODE drops the count for this org to 1.
            Assert.True(dal.Edit_ORG("moved-" + org, second.ID));
            Assert.Equal(1, dal.Count(where));
            Assert.True(dal.Delete(both));
            // After Delete, lookup by code returns null.
            Assert.Null(dal.GetModelBydeviceID("A-" + org));
        }
    }
}
