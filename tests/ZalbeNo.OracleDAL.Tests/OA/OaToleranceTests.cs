/*
 * Integration tests for the leave, already-processed and camera-alarm data access classes, run
 * against a live database with rows created under new ids. The leave and alarm tests run inside an
 * OaStaff scope. Its person, organisation and leave-type values go into the inserted rows and also
 * predict the joined text the queries return, such as the leave-type and organisation names.
 * Filters are raw SQL fragments whose form depends on the method: a bare condition for paged
 * queries and counts, a leading and for the unpaged QueryList, and a quoted id list for the leave
 * and alarm DeleteList.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Model.OA;
using Tolerance = ZalbeNo.Model.OA.OA_TOLERANCE;

namespace ZalbeNo.OracleDAL.Tests.OA
{
    public class OaToleranceTests
    {
        private readonly IOA_TOLERANCE dal = new ZalbeNo.OracleDAL.OA.OA_TOLERANCE();

        /// <summary>
        /// Builds a two-hour leave record for the staff person on the given day. STATE '0' keeps it
        /// out of toleranceSta2 until EditState sets '1'. ACC_PPL is the Rep value with a 'u_'
        /// prefix, and getTolerance is expected to resolve it to a name.
        /// </summary>
        private static Tolerance NewTolerance(OaStaff s, string type, string start)
        {
            return new Tolerance { ID = Db.NewId(), PPL_ID = s.Ppl, PPL_NAME = "张三", L_TYPE = type, S_TIME = start + " 08:00:00", E_TIME = start + " 10:00:00", STATE = "0", IS_RETURN = "0", ACC_PPL = "u_" + s.Rep, TITLE = "外出" };
        }

        [Fact]
        public void RecordsReadsUpdatesPagesAndDeletes()
        {
            using (var s = new OaStaff())
            {
                // The two records are on consecutive days and use different leave types, so both
                // the S_TIME order and the joined leave-type text can tell them apart.
                Tolerance first = NewTolerance(s, s.Personal, "2026-11-02");
                Tolerance second = NewTolerance(s, s.Sick, "2026-11-03");
                Assert.True(dal.Add(first));
                Assert.True(dal.Add(second));

                Tolerance read = dal.GetModel(first.ID);
                read.CAR_NUM = "京A1";
                Assert.True(dal.Update(read));
                Assert.Equal("京A1", dal.GetModel(first.ID).CAR_NUM);

                string where = "t.PPL_ID='" + s.Ppl + "'";
                // Ordered by S_TIME with a page size of 1, page 2 holds the later-starting record,
                // second. Its joined DIC_TEXT must be the Sick text, and its ORG_NAME must be the
                // name of s.Org.
                List<Tolerance> page = dal.QueryList(2, 1, where, "t.S_TIME", s.Org);
                Assert.Equal(second.ID, page.Single().ID);
                Assert.Equal("病假", page[0].DIC_TEXT);
                Assert.Equal("一中队", page[0].ORG_NAME);
                // The unpaged overload takes a fragment that starts with and, and returns both of
                // the person's rows as a DataTable.
                Assert.Equal(2, dal.QueryList(" and t.PPL_ID='" + s.Ppl + "'").Rows.Count);

                // getTolerance returns a list of tables. The first row of the first table carries
                // the resolved approver name and the Personal leave-type text.
                List<DataTable> shown = dal.getTolerance(first.ID);
                Assert.Equal("李四", shown[0].Rows[0]["ACC_PPL_NAME"]);
                Assert.Equal("事假", shown[0].Rows[0]["DIC_TEXT"]);

                Assert.True(dal.Delete(first.ID));
                // DeleteList expects ids already wrapped in single quotes, while Delete takes a
                // bare id.
                Assert.True(dal.DeleteList("'" + second.ID + "'"));
                Assert.Equal(0, dal.GetRecordCount("PPL_ID='" + s.Ppl + "'"));
            }
        }

        [Fact]
        public void ApprovedToleranceCountsForItsDayAndKeepsItsReturnState()
        {
            using (var s = new OaStaff())
            {
                Tolerance t = NewTolerance(s, s.Personal, "2026-11-02");
                Assert.True(dal.Add(t));
                // While STATE is still '0', the record is not counted for its day.
                Assert.Empty(dal.toleranceSta2(s.Org, "2026-11-02"));

                // EditState is given only ID and STATE, so it must not depend on the other fields
                // of the model.
                Assert.True(dal.EditState(new Tolerance { ID = t.ID, STATE = "1" }));
                Assert.Equal(t.ID, dal.toleranceSta2(s.Org, "2026-11-02").Single().ID);
                // An approved record counts only for the day it starts on.
                Assert.Empty(dal.toleranceSta2(s.Org, "2026-11-03"));

                // isReturnState changes only IS_RETURN, and the record keeps the STATE '1' set
                // earlier.
                Assert.True(dal.isReturnState(new Tolerance { ID = t.ID, IS_RETURN = "1" }));
                Tolerance back = dal.GetModel(t.ID);
                Assert.Equal("1", back.IS_RETURN);
                Assert.Equal("1", back.STATE);
                // An id with no row makes isReturnState return false.
                Assert.False(dal.isReturnState(new Tolerance { ID = Db.NewId(), IS_RETURN = "1" }));
            }
        }
    }

    public class OaAlreadyProcessedTests
    {
        private readonly IOA_ALREADYPROCESSED dal = new OA_ALREADYPROCESSED();

        [Fact]
        public void MovesAWaitingItemToDoneAndListsAUsersDoneItems()
        {
            string user = Db.NewId(), task = Db.NewId(), waiting = Db.NewId(), other = Db.NewId();
            // The waiting row uses other as its APPLE_ID and carries an APPLE_NAME, so the move
            // can be checked by whether those fields come across.
            Db.Run("insert into OA_WAITPROCESSED (ID, TASK_ID, TASK_TYPE, PPL_ID, PPL_NAME, R_TIME, SORT, STATE, APPLE_ID, APPLE_NAME) values ('" + waiting + "','" + task + "','leave','" + user + "','张三','2026-11-01 08:00:00',1,'0','" + other + "','李四')");
            // addAlrea needs only TASK_ID and returns a statement run through ExecuteSqlTran. The
            // waiting row for that task then shows up as an already-processed row with the same ID
            // and the same applicant name.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.addAlrea(new ZalbeNo.Model.OA_WAITPROCESSED { TASK_ID = task }) }));
            Assert.True(dal.Add(new ZalbeNo.Model.OA_ALREADYPROCESSED { ID = other, TASK_ID = Db.NewId(), PPL_ID = user, R_TIME = "2026-11-02 08:00:00", SORT = 2, STATE = "1" }));

            ZalbeNo.Model.OA_ALREADYPROCESSED moved = dal.GetModel(waiting);
            Assert.Equal("李四", moved.APPLE_NAME);
            moved.A_OPINION = "同意";
            Assert.True(dal.Update(moved));

            DataTable done = dal.getProcesseList(1, 10, user);
            // other has both the later R_TIME and the higher SORT, so it comes first whichever of
            // the two the list orders by.
            Assert.Equal(new[] { other, waiting }, done.Rows.Cast<DataRow>().Select(r => (string)r["ID"]));
            // The condition carries its own order by clause. Page 1 with size 1 gives the earliest
            // R_TIME, which is the moved row with the opinion written just above.
            Assert.Equal("同意", dal.QueryList(1, 1, "PPL_ID='" + user + "' order by R_TIME").Single().A_OPINION);

            Assert.True(dal.Delete(other));
            Assert.True(dal.DeleteList(waiting));
            Assert.Equal(0, dal.GetRecordCount("PPL_ID='" + user + "'"));
            Db.Run("delete from OA_WAITPROCESSED where ID='" + waiting + "'");
        }
    }

    public class TblCameraAlarmTests
    {
        private readonly ITBL_CameraAlarm dal = new ZalbeNo.OracleDAL.OA.TBL_CameraAlarm();

        [Fact]
        public void ReadsQueriesCountsForADayAndDeletesAlarms()
        {
            using (var s = new OaStaff())
            {
                string first = Db.NewId(), second = Db.NewId();
                // One multi-row insert adds two alarms. The second has STATE '0', and its person,
                // leave-type and time columns are null.
                Db.Run("insert into tbl_camera_alarm (ID, DEVICENAME, MSGINFO, CREATETIME, ORG_ID, STATE, PPL_ID, L_TYPE, S_TIME, E_TIME) values " +
                    "('" + first + "','东门','越界','2026-11-02 10:00:00','" + s.Org + "','1','" + s.Ppl + "','" + s.Personal + "','2026-11-02 10:00:00','2026-11-02 10:05:00')," +
                    "('" + second + "','西门','烟雾','2026-11-02 11:00:00','" + s.Org + "','0',null,null,null,null)");

                Assert.Equal("越界", dal.GetModel(first).MSGINFO);
                Assert.True(dal.Exists(first));
                string where = "ORG_ID='" + s.Org + "'";
                // The condition names cids next to ORG_ID, and this overload also receives the
                // organisation id; both alarms match.
                Assert.Equal(2, dal.GetRecordCount("find_in_set(ORG_ID, cids) and " + where, s.Org));
                // Ordered by CREATETIME with a page size of 1, page 2 is the later alarm, second.
                Assert.Equal("西门", dal.QueryList(2, 1, where, "CREATETIME").Single().DEVICENAME);
                // DIC_TEXT for an alarm comes from its L_TYPE, which is the same Personal type as
                // in the leave tests, so the same text is expected.
                Assert.Equal("事假", dal.QueryList(" and t.ID='" + first + "'").Rows[0]["DIC_TEXT"]);
                // Only first is counted for the day. second differs by its STATE '0' and its null
                // PPL_ID, L_TYPE and times.
                Assert.Equal(first, dal.toleranceSta2(s.Org, "2026-11-02").Single().ID);

                Assert.True(dal.Delete(first));
                Assert.True(dal.DeleteList("'" + second + "'"));
                Assert.Equal(0, dal.GetRecordCount(where));
            }
        }
    }
}
