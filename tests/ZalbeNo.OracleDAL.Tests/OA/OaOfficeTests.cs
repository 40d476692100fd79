/*
 * Integration tests that run the office data-access classes of the OracleDAL OA namespace against
 * a live database, each through its interface. Each test adds two rows under a fresh organisation
 * id from Db.NewId, reads one back, updates it and reads it again, checks the class's list, page
 * or lookup queries, then deletes both rows. Conditions scoped by the fresh organisation id keep
 * the tests apart from other data. Filter strings are built by concatenation and passed as SQL
 * fragments. A few tests seed or clean helper tables, such as TBL_SYS_DICDETAIL, with raw SQL
 * through Db.Run.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Model.OA;
using Memo = ZalbeNo.Model.OA_MEETING_MEMO;

namespace ZalbeNo.OracleDAL.Tests.OA
{
    public class OaAnnualLeaveTests
    {
        private readonly IOA_ANNUAL_LEAVE dal = new ZalbeNo.OracleDAL.OA.OA_ANNUAL_LEAVE();

        [Fact]
        public void RecordsReadsUpdatesCountsPerPersonAndDeletes()
        {
            string org = Db.NewId(), user = Db.NewId();
            var first = new OA_ANNUAL_LEAVE { ID = Db.NewId(), PPL_ID = user, PPL_NAME = "张三", DAYS = 5, STATE = "1", ORG_ID = org, ORG_NAME = "一中队" };
            var second = new OA_ANNUAL_LEAVE { ID = Db.NewId(), PPL_ID = user, PPL_NAME = "张三", DAYS = 2.5m, STATE = "0", ORG_ID = org, ORG_NAME = "一中队" };
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));
            // DEPT_NAME and CREATIONTIME are written with raw SQL after Add, so the GetModel check
            // below reads a value that did not come through the model. Both rows also get the same
            // department for the grouping further down.
            Db.Run("update OA_ANNUAL_LEAVE set DEPT_NAME='战斗班', CREATIONTIME='2026-11-01' where ORG_ID='" + org + "'");

            OA_ANNUAL_LEAVE read = dal.GetModel(first.ID);
            Assert.Equal("战斗班", read.DEPT_NAME);
            read.DAYS = 6;
            Assert.True(dal.Update(read));
            Assert.Equal(6m, dal.GetModel(first.ID).DAYS);
            // Ordered by DAYS, page 1 of size 1 holds the smallest value. After the update the
            // rows hold 6 and 2.5, so the second record comes first.
            Assert.Equal(2.5m, dal.QueryList(1, 1, "ORG_ID='" + org + "'", "DAYS").Single().DAYS);

            // The condition carries its own group by clause, which the query must accept after its
            // where. Both leave rows of the one person collapse into a single row whose countNum
            // is 2.
            DataRow person = dal.getAnnualListByTime("a.org_id='" + org + "' group by a.org_name, a.dept_name, a.ppl_id, a.ppl_name").Rows.Cast<DataRow>().Single();
            Assert.Equal(2, Convert.ToInt32(person["countNum"]));

            Assert.True(dal.Delete(first.ID));
            // DeleteList here is given a bare id without quotes, and it is still expected to
            // report success.
            Assert.True(dal.DeleteList(second.ID));
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));
        }
    }

    public class OaKnowledgeBaseTests
    {
        private readonly IOA_KNOWLEDGEBASE dal = new ZalbeNo.OracleDAL.OA.OA_KNOWLEDGEBASE();

        [Fact]
        public void RecordsReadsUpdatesPagesWithClassNamesAndDeletes()
        {
            string org = Db.NewId(), cls = Db.NewId(), dic = Db.NewId();
            // Seeds a dictionary entry under MOD_CODE XFJY_BType whose DIC_VALUE equals the CLS of
            // both articles, so the page query can resolve clsname. The entry is removed at the
            // end of the test.
            Db.Run("insert into TBL_SYS_DICDETAIL (ID, MOD_CODE, DIC_VALUE, DIC_TEXT) values ('" + dic + "','XFJY_BType','" + cls + "','案例')");
            var first = new OA_KNOWLEDGEBASE { ID = Db.NewId(), ORG_ID = org, CLS = cls, ART_TITLE = "灭火", ART_CONT = "<p>一</p>", CREATE_TIME = new DateTime(2026, 11, 1, 8, 0, 0) };
            var second = new OA_KNOWLEDGEBASE { ID = Db.NewId(), ORG_ID = org, CLS = cls, ART_TITLE = "救援", ART_CONT = "<p>二</p>" };
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));

            OA_KNOWLEDGEBASE read = dal.GetModel(first.ID);
            Assert.Equal(new DateTime(2026, 11, 1, 8, 0, 0), read.CREATE_TIME);
            read.ART_CONT = "<p>新</p>";
            read.RECORDSNUM = 3;
            Assert.True(dal.Update(read));
            // The article body is read back through getArtContById, which returns ART_CONT for the
            // given id.
            Assert.Equal("<p>新</p>", dal.getArtContById(first.ID).Rows[0]["ART_CONT"]);

            // With bounds 1 and 2 the page holds exactly one row: the first article ordered by
            // CREATE_TIME. Its clsname comes from the dictionary entry, and the body column is
            // left out of the page.
            DataTable page = dal.GetListByPage2("ORG_ID='" + org + "' order by CREATE_TIME", "", 1, 2).Tables[0];
            Assert.Equal(first.ID, page.Rows.Cast<DataRow>().Single()["ID"]);
            Assert.Equal("案例", page.Rows[0]["clsname"]);
            Assert.False(page.Columns.Contains("ART_CONT"));

            Assert.True(dal.Delete(first.ID));
            Assert.True(dal.DeleteList("'" + second.ID + "'"));
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));
            Db.Run("delete from TBL_SYS_DICDETAIL where ID='" + dic + "'");
        }
    }

    public class OaMeetingMemoTests
    {
        private readonly IOA_MEETING_MEMO dal = new ZalbeNo.OracleDAL.OA.OA_MEETING_MEMO();

        [Fact]
        public void RecordsReadsUpdatesPagesAndDeletesByCondition()
        {
            string org = Db.NewId();
            var first = new Memo { ID = Db.NewId(), MCODE = "001", MSUBJECT = "周会", MDATE = new DateTime(2026, 11, 3, 9, 0, 0), ORG_ID = org, MTYPE = "1" };
            var second = new Memo { ID = Db.NewId(), MCODE = "002", MSUBJECT = "月会", ORG_ID = org, MTYPE = "2" };
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));

            Memo read = dal.GetModel(first.ID);
            read.MCONTENT = "纪要";
            Assert.True(dal.Update(read));
            Assert.Equal("纪要", dal.GetModel(first.ID).MCONTENT);

            int count = 0;
            // Ordered by MCODE, page 2 of size 1 is the record with code 002. The ref argument
            // receives the full match count, 2, regardless of paging.
            Assert.Equal(second.ID, dal.PageList(2, 1, "ORG_ID='" + org + "'", "MCODE", ref count).Single().ID);
            Assert.Equal(2, count);

            // DeleteWhere removes only the rows that match the whole condition, so the MTYPE 1
            // memo stays.
            Assert.True(dal.DeleteWhere("ORG_ID='" + org + "' and MTYPE='2'"));
            Assert.False(dal.Exists(second.ID));
            Assert.True(dal.Delete(first.ID));
            // Deleting an id that is already gone is expected to report false.
            Assert.False(dal.DeleteList("'" + first.ID + "'"));
        }
    }

    public class OaNoticeTests
    {
        private readonly IOA_NOTICE dal = new ZalbeNo.OracleDAL.OA.OA_NOTICE();

        [Fact]
        public void RecordsReadsUpdatesListsAndDeletes()
        {
            string org = Db.NewId();
            var first = new OA_NOTICE { ID = Db.NewId(), ORG_ID = org, ORG_NAME = "一中队", USERS_NAME = "张三", CLS = "1", ART_TITLE = "通知", ART_ORGS = "一中队", ART_SHORT = "短", ART_CONT = "全文", ARTST_TIME = new DateTime(2026, 11, 1), ARTEN_TIME = new DateTime(2026, 12, 1) };
            var second = new OA_NOTICE { ID = Db.NewId(), ORG_ID = org, ART_TITLE = "通告" };
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));

            OA_NOTICE read = dal.GetModel(first.ID);
            Assert.Equal(new DateTime(2026, 12, 1), read.ARTEN_TIME);
            read.ART_TITLE = "通知改";
            Assert.True(dal.Update(read));
            OA_NOTICE saved = dal.GetModel(first.ID);
            // Only the title changed, so the other text fields must come back exactly as first
            // written.
            Assert.Equal(new[] { "通知改", "一中队", "短", "全文" }, new[] { saved.ART_TITLE, saved.ART_ORGS, saved.ART_SHORT, saved.ART_CONT });
            Assert.Equal(2, dal.GetList("ORG_ID='" + org + "'").Tables[0].Rows.Count);

            Assert.True(dal.Delete(first.ID));
            Assert.True(dal.DeleteList("'" + second.ID + "'"));
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));
        }
    }

    public class TblEpuipOrgTests
    {
        private readonly ITBL_EPUIP_ORG dal = new ZalbeNo.OracleDAL.OA.TBL_EPUIP_ORG();

        [Fact]
        public void RecordsReadsUpdatesFindsByDeviceAndTypeAndDeletes()
        {
            string org = Db.NewId(), face = Db.NewId(), ball = Db.NewId();
            var first = new TBL_EPUIP_ORG { ID = Db.NewId(), EPUIP_ID = face, ORG_ID = org, EXTEND2 = "face", ADDR = "东门", IS_DOORWAY = "1", IS_Attendance = "1" };
            var second = new TBL_EPUIP_ORG { ID = Db.NewId(), EPUIP_ID = ball, ORG_ID = org, EXTEND2 = "ball", ADDR = "西门", IS_DOORWAY = "0" };
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));

            TBL_EPUIP_ORG read = dal.GetModel(second.ID);
            read.SERVICEADDR = "http://x";
            Assert.True(dal.Update(read));
            // EpuIdGetModel has two forms, one taking organisation and device id and one taking
            // the device id alone. Each must find the row just written.
            Assert.Equal("http://x", dal.EpuIdGetModel(org, ball).SERVICEADDR);
            Assert.Equal("1", dal.EpuIdGetModel(face).IS_Attendance);

            // The type argument is a comma-separated list of EXTEND2 values: listing both types
            // matches two rows, and one type matches one row.
            Assert.Equal(2, dal.getEpuIpByOrgId(org, "face,ball").Rows.Count);
            Assert.Equal(face, dal.getEpuIpByOrgId(org, "face").Rows.Cast<DataRow>().Single()["EPUIP_ID"]);
            // With the third argument "0", the single result is the ball device, whose IS_DOORWAY
            // is "0".
            Assert.Equal(ball, dal.getEpuIpByOrgId(org, "ball", "0").Rows.Cast<DataRow>().Single()["EPUIP_ID"]);
            // The condition qualifies its columns with the teo alias used inside that query.
            Assert.Equal("东门", dal.QueryFaceRecognitionEquipmentByOrgId("teo.ORG_ID='" + org + "' and teo.EXTEND2='face'").Rows[0]["ADDR"]);

            Assert.True(dal.Delete(first.ID));
            Assert.True(dal.DeleteList("'" + second.ID + "'"));
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));
        }
    }

    public class TblVisitorInTests
    {
        private readonly ITBL_VISITOR_IN dal = new ZalbeNo.OracleDAL.OA.TBL_VISITOR_IN();

        [Fact]
        public void RecordsReadsUpdatesReleasesAndDeletes()
        {
            string org = Db.NewId();
            var first = new TBL_VISITOR_IN { ID = Db.NewId(), NAME = "访客甲", AGE = 30, ID_PIC = new byte[] { 1, 2, 3 }, STATE = "0", ORG_ID = org };
            var second = new TBL_VISITOR_IN { ID = Db.NewId(), NAME = "访客乙", STATE = "0", ORG_ID = org };
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));

            TBL_VISITOR_IN read = dal.GetModel(first.ID);
            Assert.Equal(new byte[] { 1, 2, 3 }, read.ID_PIC);
            read.AGE = 31;
            Assert.True(dal.Update(read));
            Assert.Equal(31m, dal.GetModel(first.ID).AGE);
            // Both visitors are still in state "0" and both appear in getVisInTree for the
            // organisation.
            Assert.Equal(2, dal.getVisInTree(org).Rows.Count);

            // The id list mixes one quoted id and one bare id, and UpdateState is expected to move
            // both rows to state "2".
            Assert.True(dal.UpdateState("'" + first.ID + "'," + second.ID, "2"));
            // Once both are in state "2", getVisInTree returns no rows, yet every row is still
            // readable through QueryList.
            Assert.Empty(dal.getVisInTree(org).Rows);
            Assert.All(dal.QueryList(1, 10, "ORG_ID='" + org + "'", "NAME"), v => Assert.Equal("2", v.STATE));

            Assert.True(dal.Delete(first.ID));
            Assert.True(dal.DeleteList(second.ID));
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));
        }
    }

    public class TblVisitorRegTests
    {
        private readonly ITBL_VISITOR_REG dal = new ZalbeNo.OracleDAL.OA.TBL_VISITOR_REG();

        [Fact]
        public void RecordsApprovesFindsByIdCardAndImageAndDeletes()
        {
            // The card number is the first 18 characters of a fresh id, so Db.NewId must yield at
            // least 18 characters. Both registrations share this card.
            string org = Db.NewId(), card = Db.NewId().Substring(0, 18), image = Db.NewId();
            var older = new TBL_VISITOR_REG { ID = Db.NewId(), NAME = "访客甲", VED_MAN = "李四", REASON = "旧事", REGISTERTIME = "2026-01-01 08:00:00", STATE = "1", ORG_ID = org, IDNUMBER = card };
            // The latest registration is stamped with the current time, so queryVisReg over the
            // last hour can find it once it is approved.
            var latest = new TBL_VISITOR_REG { ID = Db.NewId(), NAME = "访客甲", VED_MAN = "张三", REASON = "送件", ABOUTTIME = 2, REGISTERTIME = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), STATE = "0", ORG_ID = org, IDNUMBER = card, IMAGEID = image };
            Assert.True(dal.Add(older));
            Assert.True(dal.Add(latest));

            TBL_VISITOR_REG read = dal.GetModel(latest.ID);
            Assert.Equal(2m, read.ABOUTTIME);
            read.PHONE = "139";
            Assert.True(dal.Update(read));
            Assert.Equal("139", dal.GetModelByImageID(image).PHONE);
            // With two registrations on one card, getidnumberModel is expected to return the newer
            // one, whose VED_MAN is 张三.
            Assert.Equal("张三", dal.getidnumberModel(org, card).VED_MAN);
            // Sorted by REGISTERTIME descending, page 2 of size 1 is the older registration. The
            // organisation id is passed again as a separate argument.
            Assert.Equal(older.ID, dal.QueryList(2, 1, "t.ORG_ID='" + org + "'", "t.REGISTERTIME desc", org).Single().ID);

            // While the latest registration is in state "0", queryVisReg over the last hour
            // returns nothing. editVisReg then sets state "1" and a new time, after which one row
            // appears whose label joins the name with "，审批通过".
            Assert.Empty(dal.queryVisReg(org, DateTime.Now.AddHours(-1)).Rows);
            Assert.True(dal.editVisReg(latest.ID, "1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            Assert.Equal("访客甲，审批通过", dal.queryVisReg(org, DateTime.Now.AddHours(-1)).Rows.Cast<DataRow>().Single()["label"]);

            Assert.True(dal.Delete(latest.ID));
            Assert.True(dal.DeleteList("'" + older.ID + "'"));
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));
        }
    }
}
