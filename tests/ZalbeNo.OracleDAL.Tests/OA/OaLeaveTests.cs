/*
 * Tests the leave data access class: recording and paging leave, approval and return states with
 * their per-type statistics, swapping an organisation's leaders for a deputy and back, and an org
 * tree of people. OaStaff builds one organisation whose charge leader and leader are the first
 * employee, two employees with the user IDs Ppl and Rep, and two leave types under a fixed
 * dictionary parent. Each test works inside a using block so that Dispose removes the rows again.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL;
using ZalbeNo.Model.OA;
using Leave = ZalbeNo.Model.OA_LEAVE;

namespace ZalbeNo.OracleDAL.Tests.OA
{
    /// <summary>People, an organisation and leave types of one test, removed again by Dispose.</summary>
    public sealed class OaStaff : System.IDisposable
    {
        /// <summary>
        /// This is the fixed dictionary PARENTID that the two test leave types are inserted under;
        /// Dispose deletes the types by their own IDs.
        /// </summary>
        public const string LeaveTypes = "e7f836be-f091-460f-86e1-f0b6cdceba39";
        /// <summary>
        /// Ppl and Rep are USERS_UID values. PplEmp and RepEmp are employee row IDs, which the
        /// FIRE_ORG leader columns hold.
        /// </summary>
        public readonly string Org = Db.NewId(), Ppl = Db.NewId(), Rep = Db.NewId(), PplEmp = Db.NewId(), RepEmp = Db.NewId();
        public readonly string Personal = Db.NewId(), Sick = Db.NewId();

        public OaStaff()
        {
            Db.Run("insert into FIRE_ORG (ORG_ID, PID, ORG_NAME, ORG_NO, CHARGELEADER, LEADER) values ('" + Org + "','0','一中队','1','" + PplEmp + "','" + PplEmp + "')");
            // Rep's employee row has IS_LEADER 1 and the tag cook, and Ppl's has driver; the
            // deputy swap adds driver to Rep's tags.
            Db.Run("insert into TBL_SYS_EMP (ID, USERS_UID, EMP_NAME, ORG_ID, DEPT_ID, IS_ADMIN, IS_DEL, IS_LEADER, TAGS) values ('" + PplEmp + "','" + Ppl + "','张三','" + Org + "','" + Org + "','0','0','0','driver')," +
                "('" + RepEmp + "','" + Rep + "','李四','" + Org + "','" + Org + "','0','0','1','cook')");
            Db.Run("insert into DICTIONARY (ID, PARENTID, TITLE, SORT) values ('" + Personal + "','" + LeaveTypes + "','事假',1),('" + Sick + "','" + LeaveTypes + "','病假',2)");
        }

        public void Dispose()
        {
            Db.Run("delete from OA_LEAVE where PPL_ID in ('" + Ppl + "','" + Rep + "')");
            Db.Run("delete from OA_TOLERANCE where PPL_ID in ('" + Ppl + "','" + Rep + "')");
            Db.Run("delete from TBL_SYS_EMP where ORG_ID='" + Org + "'");
            Db.Run("delete from FIRE_ORG where ORG_ID='" + Org + "'");
            Db.Run("delete from DICTIONARY where ID in ('" + Personal + "','" + Sick + "')");
        }
    }

    public class OaLeaveTests
    {
        private readonly IOA_LEAVE dal = new OA_LEAVE();

        /// <summary>
        /// Builds a one-day leave from 08:00 to 18:00 for Ppl. REP_PPL holds Rep with a u_ prefix,
        /// and getLeave resolves that to the deputy's EMP_NAME.
        /// </summary>
        private static Leave NewLeave(OaStaff s, string type, string state, string start)
        {
            return new Leave { ID = Db.NewId(), PPL_ID = s.Ppl, PPL_NAME = "张三", L_TYPE = type, S_TIME = start + " 08:00:00", E_TIME = start + " 18:00:00", L_NUM = "1", STATE = state, IS_RETURN = "0", TITLE = "请假", REP_PPL = "u_" + s.Rep };
        }

        [Fact]
        public void RecordsReadsUpdatesPagesAndDeletes()
        {
            using (var s = new OaStaff())
            {
                Leave first = NewLeave(s, s.Personal, "0", "2026-11-02");
                Leave second = NewLeave(s, s.Sick, "0", "2026-11-05");
                Assert.True(dal.Add(first));
                Assert.True(dal.Add(second));

                Leave read = dal.GetModel(first.ID);
                Assert.Equal(s.Personal, read.L_TYPE);
                read.L_REASON = "家事";
                Assert.True(dal.Update(read));
                Assert.Equal("家事", dal.GetModel(first.ID).L_REASON);

                string where = "t.PPL_ID='" + s.Ppl + "'";
                // Page 1 of size 1, latest S_TIME first, is second; the type's dictionary TITLE
                // and the organisation's name are joined in.
                List<Leave> page = dal.QueryList(1, 1, where, "t.S_TIME desc", s.Org);
                Assert.Equal(second.ID, page.Single().ID);
                Assert.Equal("病假", page[0].DIC_TEXT);
                Assert.Equal("一中队", page[0].ORG_NAME);
                // The bounds 2 and 2 return exactly the second row in S_TIME order.
                DataSet numbered = dal.GetListByPage("PPL_ID='" + s.Ppl + "'", "S_TIME", 2, 2);
                Assert.Equal(second.ID, numbered.Tables[0].Rows.Cast<DataRow>().Single()["ID"]);

                List<DataTable> shown = dal.getLeave(first.ID);
                Assert.Equal("李四", shown[0].Rows[0]["REP_PPL_NAME"]);
                Assert.Equal(2, dal.ListAllHomePage(where).Rows.Count);

                Assert.True(dal.Delete(first.ID));
                Assert.True(dal.DeleteList("'" + second.ID + "'"));
                Assert.Equal(0, dal.GetRecordCount("PPL_ID='" + s.Ppl + "'"));
            }
        }

        [Fact]
        public void ApprovalStatesAndStatisticsCountALeaveOnceInItsType()
        {
            using (var s = new OaStaff())
            {
                // a second, administrator row for the same user must not count the leave twice
                Db.Run("insert into TBL_SYS_EMP (ID, USERS_UID, EMP_NAME, ORG_ID, IS_ADMIN) values ('" + Db.NewId() + "','" + s.Ppl + "','张三','" + s.Org + "','1')");
                Leave leave = NewLeave(s, s.Personal, "0", "2026-11-02");
                Assert.True(dal.Add(leave));
                string approved = "k.org_id='" + s.Org + "' and j.state='1'";
                // The leave is still in STATE 0, so the approved count is 0.
                Assert.Equal(0, Count(dal.leaveSta(approved), "事假"));

                Assert.True(dal.EditState(new Leave { ID = leave.ID, STATE = "1" }));
                // It is counted once although Ppl now has two employee rows.
                Assert.Equal(1, Count(dal.leaveSta(approved), "事假"));
                Assert.Equal(0, Count(dal.leaveSta(approved), "病假"));
                // In LeaveTypeSta the leave is counted in SJ and not in BJ.
                DataRow person = dal.LeaveTypeSta("PPL_ID='" + s.Ppl + "' and STATE='1'").Rows.Cast<DataRow>().Single();
                Assert.Equal(1, System.Convert.ToInt32(person["SJ"]));
                Assert.Equal(0, System.Convert.ToInt32(person["BJ"]));
                Assert.Equal(leave.ID, dal.leaveSta2(s.Org, "2026-11-02").Single().ID);
                // GetModelByUserID returns the leave ID for a time inside an approved leave.
                Assert.Equal(leave.ID, dal.GetModelByUserID(s.Ppl, "2026-11-02 12:00:00"));

                // EditState2 writes STATE and IS_RETURN together.
                Assert.True(dal.EditState2(new Leave { ID = leave.ID, STATE = "2", IS_RETURN = "1" }));
                Leave returned = dal.GetModel(leave.ID);
                Assert.Equal("2", returned.STATE);
                Assert.Equal("1", returned.IS_RETURN);
                Assert.Equal(0, Count(dal.leaveSta(approved), "事假"));
                // With no approved leave covering the time, GetModelByUserID returns an empty
                // string.
                Assert.Equal("", dal.GetModelByUserID(s.Ppl, "2026-11-02 12:00:00"));

                // The two statements run in one transaction, and each writes only its own column,
                // since state 1 and return 3 both survive.
                Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getEditStateSql(new Leave { ID = leave.ID, STATE = "1" }), dal.getEditReturnSql(new Leave { ID = leave.ID, IS_RETURN = "3" }) }));
                returned = dal.getLeaveModelByLeaveId(leave.ID);
                Assert.Equal("1", returned.STATE);
                Assert.Equal("3", returned.IS_RETURN);
                Assert.Equal("事假", returned.DIC_TEXT);
            }
        }

        [Fact]
        public void DeputySwapIsUndoneByRestore()
        {
            using (var s = new OaStaff())
            {
                // The swap moves both leader columns to RepEmp, keeps PplEmp in LEADER_BAK and
                // appends Ppl's tag to Rep's tags.
                Assert.True(dal.repidDisplacement(s.Ppl, s.Rep));
                DataRow org = Db.Rows("select CHARGELEADER, CHARGELEADER_BAK, LEADER, LEADER_BAK from FIRE_ORG where ORG_ID='" + s.Org + "'").Rows[0];
                Assert.Equal(s.RepEmp, org["CHARGELEADER"]);
                Assert.Equal(s.RepEmp, org["LEADER"]);
                Assert.Equal(s.PplEmp, org["LEADER_BAK"]);
                Assert.Equal("cook,driver", Db.Rows("select TAGS from TBL_SYS_EMP where ID='" + s.RepEmp + "'").Rows[0][0]);

                // The restore puts PplEmp back, empties LEADER_BAK and takes the appended tag off
                // again.
                Assert.True(dal.pplidRestoreOriginal(s.Ppl, s.Rep));
                org = Db.Rows("select CHARGELEADER, LEADER, LEADER_BAK from FIRE_ORG where ORG_ID='" + s.Org + "'").Rows[0];
                Assert.Equal(s.PplEmp, org["CHARGELEADER"]);
                Assert.Equal(s.PplEmp, org["LEADER"]);
                Assert.Equal("", org["LEADER_BAK"]);
                Assert.Equal("cook", Db.Rows("select TAGS from TBL_SYS_EMP where ID='" + s.RepEmp + "'").Rows[0][0]);
            }
        }

        [Fact]
        public void OrgTreeHangsPeopleUnderTheirDepartmentOrElseTheirOrganisation()
        {
            using (var s = new OaStaff())
            {
                string dept = Db.NewId();
                Db.Run("update TBL_SYS_EMP set DEPT_ID=null where ID='" + s.RepEmp + "'");
                Db.Run("update TBL_SYS_EMP set DEPT_ID='" + dept + "' where ID='" + s.PplEmp + "'");
                // Tree rows for people are keyed by USERS_UID. A person hangs under DEPT_ID when
                // it is set and under ORG_ID when it is null, even when the department has no
                // FIRE_ORG row.
                DataTable tree = dal.getOrgTree2(s.Org);
                Assert.Equal(s.Org, tree.Select("ID='" + s.Rep + "'")[0]["PID"]);
                Assert.Equal(dept, tree.Select("ID='" + s.Ppl + "'")[0]["PID"]);
                Assert.Equal("org", tree.Select("ID='" + s.Org + "'")[0]["TYPE"]);
            }
        }

        private static int Count(DataTable sta, string title)
        {
            // Sums num over every row with the title, so a title spread over several rows still
            // counts in full.
            return sta.Rows.Cast<DataRow>().Where(r => (string)r["title"] == title).Sum(r => System.Convert.ToInt32(r["num"]));
        }
    }
}
