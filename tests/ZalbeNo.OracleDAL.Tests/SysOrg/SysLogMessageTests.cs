/*
 * Integration tests for the system log, monthly operation log, message log, notice send record and
 * daily sign data access classes. Each test works on rows keyed by a new id, or by a new app,
 * user, receiver, notice or organisation value, and removes them either through the class under
 * test or with direct SQL. The operation log test checks that rows go into a table named after the
 * current year and month, which is created on first insert. The sign test checks that saving again
 * for the same organisation and day replaces the stored image instead of adding a row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using ZalbeNo.OracleDAL.TBL;

namespace ZalbeNo.OracleDAL.Tests
{
    public class SysLogTests
    {
        private readonly SysLogIDAL dal = new SysLogDAL();

        [Fact]
        public void RecordsChangesPagesAndDeletesLogs()
        {
            string app = Db.NewId();
            Assert.True(dal.Add(new TBL_SYS_LOG_Model { APP_ID = app, LOG_TYPE = "login", USERS_INFO = "Zhang", LOG_TIME = new DateTime(2026, 3, 1, 8, 0, 0) }));
            Assert.True(dal.Add(new TBL_SYS_LOG_Model { APP_ID = app, LOG_TYPE = "logout", USERS_INFO = "Zhang", LOG_TIME = new DateTime(2026, 3, 1, 18, 0, 0) }));
            string where = "APP_ID='" + app + "'";
            // Ordered by LOG_TIME, the login entry comes before the logout entry ten hours later.
            List<TBL_SYS_LOG_Model> logs = dal.QueryList(1, 10, where, "LOG_TIME");
            Assert.Equal(new[] { "login", "logout" }, logs.Select(l => l.LOG_TYPE));

            logs[0].OPT_MODCN = "系统";
            // Edit is given the paged model with its generated ID, and LOG_TIME comes back
            // unchanged to the second.
            Assert.True(dal.Edit(logs[0]));
            TBL_SYS_LOG_Model read = dal.GetModelByID(logs[0].ID);
            Assert.Equal("系统", read.OPT_MODCN);
            Assert.Equal(new DateTime(2026, 3, 1, 8, 0, 0), read.LOG_TIME);
            // Delete takes ids joined by a quote-comma-quote separator with no outer quotes.
            Assert.True(dal.Delete(logs[0].ID + "','" + logs[1].ID));
            Assert.Equal(0, dal.Count(where));
        }
    }

    public class SysOperationLogTests
    {
        private readonly SysOperationLogIDAL dal = new SysOperationLogDAL();

        [Fact]
        public void LogOfThisMonthLandsInThisMonthsTableCreatedOnFirstUse()
        {
            // The table name is built from the current year and month, so the test follows the
            // clock. Dropping the table first makes the first Add create it.
            string table = "tbl_sys_operation_log_" + DateTime.Now.ToString("yyyy_MM");
            Db.Run("drop table if exists " + table);
            string user = Db.NewId();

            // Surrounding spaces and the line break in Client_IP are stripped before the value is
            // stored, as the read-back below shows.
            Assert.True(dal.Add(new Tbl_Sys_Operation_Log_Model { Client_IP = " 10.0.0.1\r\n", Info_Type = "1", Info_Name = "add staff", User_Uid = user }));
            Assert.True(dal.Add(new Tbl_Sys_Operation_Log_Model { Client_IP = "10.0.0.2", Info_Type = "3", User_Uid = user }));
            DataTable rows = Db.Rows("select Client_IP, createtime from " + table + " where User_Uid='" + user + "' order by Client_IP");
            Assert.Equal(new[] { "10.0.0.1", "10.0.0.2" }, rows.Rows.Cast<DataRow>().Select(r => r["Client_IP"].ToString()));
            // createtime is filled in although the model does not set it.
            Assert.NotEqual(DBNull.Value, rows.Rows[0]["createtime"]);
            // Rows go only into the monthly table; the base operation log table gets none for this
            // user.
            Assert.Equal(0, MySqlHelper.GetCount("select count(1) from tbl_sys_operation_log where User_Uid='" + user + "'"));

            // A model with nothing but User_Uid is rejected, and Add returns false.
            Assert.False(dal.Add(new Tbl_Sys_Operation_Log_Model { User_Uid = user }));
            Db.Run("drop table " + table);
        }
    }

    public class SysMessageLogTests
    {
        private readonly SysMessageLogIDAL dal = new SysMessageLogDAL();

        [Fact]
        public void PendingMessageStopsCountingOnceReceived()
        {
            string to = Db.NewId(), m1 = Db.NewId(), m2 = Db.NewId(), m3 = Db.NewId();
            Assert.True(dal.AddLog(new TBL_MESSAGE_LOG { ID = m1, TITLE = "Drill", RECEIVEID = to, STATE = "0", SENDTIME = "2026-03-01 08:00:00" }));
            Assert.True(dal.AddLog(new TBL_MESSAGE_LOG { ID = m2, TITLE = "Leave", RECEIVEID = to, STATE = "0", SENDTIME = "2026-03-01 09:00:00" }));
            Assert.True(dal.AddLog(new TBL_MESSAGE_LOG { ID = m3, TITLE = "Duty", RECEIVEID = to, STATE = "0", SENDTIME = "2026-03-01 10:00:00" }));
            Assert.Equal(3, dal.GetPendingCount(to));
            // With a null last argument, the receiver's pending messages are listed newest
            // SENDTIME first.
            Assert.Equal(new[] { m3, m2, m1 }, dal.GetList(1, 10, to, "0", null).Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
            // Passing m1 as the last argument with a page size of 1 returns m1.
            Assert.Equal(m1, dal.GetList(1, 1, to, "0", m1).Rows[0]["ID"]);

            TBL_MESSAGE_LOG first = dal.GetModel(m1);
            first.CONTENT = "At nine";
            Assert.True(dal.EditLog(first));
            Assert.Equal("At nine", dal.GetModel(m1).CONTENT);

            // This overload marks one message with an open time and state, which leaves two
            // pending.
            Assert.True(dal.EditLog(m1, "2026-03-01 11:00:00", "1"));
            Assert.Equal(2, dal.GetPendingCount(to));
            Assert.Equal(1, dal.GetListCount("RECEIVEID='" + to + "' and STATE='1'"));
            // EditReceiveLog marks every pending message of the receiver at once.
            Assert.True(dal.EditReceiveLog(to, "2026-03-01 12:00:00", "1"));
            Assert.Equal(0, dal.GetPendingCount(to));
            // m1 keeps the OPENTIME from its own earlier EditLog, so the bulk call leaves messages
            // that were already received alone.
            Assert.Equal("2026-03-01 11:00:00", dal.GetModel(m1).OPENTIME);
            // When nothing is pending any more, EditReceiveLog returns false.
            Assert.False(dal.EditReceiveLog(to, "2026-03-01 13:00:00", "1"));
            Db.Run("delete from TBL_MESSAGE_LOG where RECEIVEID='" + to + "'");
            // GetModel returns null for a deleted message.
            Assert.Null(dal.GetModel(m1));
        }
    }

    public class SysNoticeSendrecordTests
    {
        private readonly SysNoticeSendrecordIDAL dal = new SysNoticeSendrecordDAL();

        [Fact]
        public void RecordsWhoANoticeWentToAndPagesThemWithTheNotice()
        {
            // OA_NOTICE belongs to the office-work tables; this stands in for it only where they are not loaded
            Db.Run("create table if not exists OA_NOTICE (ID varchar(36) primary key, ART_TITLE varchar(200), ART_SHORT varchar(500), CLS varchar(20), USERS_NAME varchar(100), ORG_NAME varchar(100), CREATE_TIME varchar(50))");
            string notice = Db.NewId(), r1 = Db.NewId(), r2 = Db.NewId();
            Db.Run("insert into OA_NOTICE (ID, ART_TITLE, ORG_NAME) values ('" + notice + "','Winter drill','Brigade')");
            Assert.True(dal.Add(new TBL_SYS_NOTICESENDRECORD { Id = r1, NoticeId = notice, Receiver = "u1", ReceiverName = "Zhang", CreateDate = new DateTime(2026, 3, 1), Status = "0" }));
            // AddSql turns a list of records into statements for ExecuteSqlTran, so several
            // receivers can be written in one transaction.
            Assert.True(MySqlHelper.ExecuteSqlTran(dal.AddSql(new List<TBL_SYS_NOTICESENDRECORD> { new TBL_SYS_NOTICESENDRECORD { Id = r2, NoticeId = notice, Receiver = "u2", CreateDate = new DateTime(2026, 3, 2), Status = "0" } })));

            // The two-argument GetModelByID finds a record by notice id and receiver; the
            // one-argument form finds it by record id.
            TBL_SYS_NOTICESENDRECORD read = dal.GetModelByID(notice, "u2");
            Assert.Equal(r2, read.Id);
            read.Status = "1";
            Assert.True(dal.Edit(read));
            Assert.Equal("1", dal.GetModelByID(r2).Status);

            string where = "NOTICEID='" + notice + "'";
            Assert.Equal(2, dal.Count(where));
            // The newer CreateDate comes first under descending order, so r2 precedes r1.
            Assert.Equal(new[] { r2, r1 }, dal.QueryList(1, 10, where, "CREATEDATE desc").Select(r => r.Id));
            // QueryJoinPage joins the notice table for ART_TITLE, and the STATUS filter leaves
            // only r2.
            DataTable joined = dal.QueryJoinPage(1, 10, where + " and STATUS='1'", "ID");
            Assert.Equal("Winter drill", Assert.Single(joined.Rows.Cast<DataRow>())["ART_TITLE"]);
            // The condition can name notice columns. In ascending CREATEDATE order with a page
            // size of 1, the result is r1 and its earlier date.
            Assert.Equal(new DateTime(2026, 3, 1), dal.QueryJoinPageList(1, 1, "ART_TITLE='Winter drill' and " + where, "CREATEDATE").Single().CreateDate);

            Assert.True(dal.Delete(r1 + "','" + r2));
            // GetList returns null, not an empty list, when no record matches.
            Assert.Null(dal.GetList(" where " + where));
            Db.Run("delete from OA_NOTICE where ID='" + notice + "'");
        }
    }

    public class DiaySignTests
    {
        private readonly DiaySignIDAL dal = new DiaySignDAL();

        [Fact]
        public void SignsOncePerOrganisationAndDaySigningAgainReplacesTheImage()
        {
            string org = Db.NewId();
            // Dates 1 and 2 give two rows for the organisation. The later saves for date 1, from
            // either user, replace that day's image instead of adding rows.
            Assert.True(dal.SaveDB(new TBL_DIAY_SIGN { USERS_UID = "u1", EMP_NAME = "Zhang", ORG_ID = org, SIGN_DATE = "2026-03-01", SIGN_IMG = new byte[] { 1, 2 } }));
            Assert.True(dal.SaveDB(new TBL_DIAY_SIGN { USERS_UID = "u1", EMP_NAME = "Zhang", ORG_ID = org, SIGN_DATE = "2026-03-02", SIGN_IMG = new byte[] { 3 } }));
            Assert.True(dal.SaveDB(new TBL_DIAY_SIGN { USERS_UID = "u1", EMP_NAME = "Zhang", ORG_ID = org, SIGN_DATE = "2026-03-01", SIGN_IMG = new byte[] { 9, 9, 9 } }));
            Assert.True(dal.SaveDB(new TBL_DIAY_SIGN { USERS_UID = "u2", EMP_NAME = "Li", ORG_ID = org, SIGN_DATE = "2026-03-01", SIGN_IMG = new byte[] { 9, 9, 9 } }));

            // Querying by ORG_ID alone returns one row per signed day, so two rows.
            Assert.Equal(2, dal.Queyr(new TBL_DIAY_SIGN { ORG_ID = org }).Count);
            TBL_DIAY_SIGN day = dal.QueyrObj(new TBL_DIAY_SIGN { ORG_ID = org, SIGN_DATE = "2026-03-01" });
            // The day's row holds the image from the last save for that day.
            Assert.Equal(new byte[] { 9, 9, 9 }, day.SIGN_IMG);
            // Rows get a positive numeric ID, and QueyrObj can find a row by ID alone.
            Assert.True(day.ID > 0);
            TBL_DIAY_SIGN second = dal.QueyrObj(new TBL_DIAY_SIGN { ORG_ID = org, SIGN_DATE = "2026-03-02" });
            Assert.Equal("2026-03-02", dal.QueyrObj(new TBL_DIAY_SIGN { ID = second.ID }).SIGN_DATE);
            // A null filter returns an empty list, not null.
            Assert.Empty(dal.Queyr(null));
            Db.Run("delete from TBL_DIAY_SIGN where ORG_ID='" + org + "'");
        }
    }
}
