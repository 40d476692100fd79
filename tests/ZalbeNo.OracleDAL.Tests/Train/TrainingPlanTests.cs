/*
 * Integration tests for the training DALs, which cover plans, tasks, live articles and grade
 * standards. The model classes share names such as T_TRAININGPLAN with the DAL classes, so the
 * using aliases give the models short names and the unaliased names construct DALs. Each test
 * builds rows under fresh ids and checks list, paging and SQL-builder results against them. Most
 * tests end by deleting those rows through a quoted id list.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL.TRAIN;
using ZalbeNo.Model.OA;
using ZalbeNo.OracleDAL.TRAIN;
using Live = ZalbeNo.Model.T_TRAININGLIVE;
using Plan = ZalbeNo.Model.TRAIN.T_TRAININGPLAN;
using Standard = ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD;
using Task = ZalbeNo.Model.TRAIN.T_TRAININGTASK;

namespace ZalbeNo.OracleDAL.Tests.Train
{
    public class TrainingPlanTests
    {
        [Fact]
        public void PlansAreRecordedReadChangedListedAndDeleted()
        {
            IT_TRAININGPLAN dal = new T_TRAININGPLAN();
            string org = Db.NewId();
            var first = new Plan { ID = Db.NewId(), NAME = "spring", ORG_ID = org };
            var second = new Plan { ID = Db.NewId(), NAME = "autumn", ORG_ID = org };
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));
            first.NAME = "spring drill";
            Assert.True(dal.Update(first));
            Assert.Equal("spring drill", dal.GetModel(first.ID).NAME);
            Assert.Equal(2, dal.GetList("ORG_ID='" + org + "'").Tables[0].Rows.Count);
            // The last two arguments are row bounds. With two rows, bounds 0 and 1 give exactly
            // one row.
            Assert.Single(dal.GetListByPage("ORG_ID='" + org + "'", "NAME", 0, 1).Tables[0].Rows);
            var third = new Plan { ID = Db.NewId(), NAME = "winter", ORG_ID = org };
            Assert.True(dal.Add(third));
            // With three rows in NAME order (autumn, spring drill, winter), bounds 1 and 2 select
            // only the second row, spring drill.
            Assert.Equal("spring drill", Assert.Single(dal.GetListByPage("ORG_ID='" + org + "'", "NAME", 1, 2).Tables[0].Rows.Cast<DataRow>())["NAME"]);
            // The caller supplies the outer quotes here, unlike the system-user Delete, so the
            // argument is a complete quoted id list.
            Assert.True(dal.DeleteList("'" + first.ID + "','" + second.ID + "','" + third.ID + "'"));
            Assert.False(dal.Exists(first.ID));
        }

        [Fact]
        public void OrgTreeListsTheOrgAndItsStaffUnderTheirDepartment()
        {
            IT_TRAININGPLAN dal = new T_TRAININGPLAN();
            string org = Db.NewId(), withDept = Db.NewId(), noDept = Db.NewId();
            // The org row uses '0' as its PID, and the tree is expected to return it unchanged.
            Db.Run("insert into FIRE_ORG (ORG_ID, PID, ORG_NAME, TYPE) values ('" + org + "','0','station','0')");
            // One employee has department D1 and the other a null DEPT_ID, so both parent rules of
            // the tree get tested.
            Db.Run("insert into TBL_SYS_EMP (ID, USERS_UID, EMP_NAME, ORG_ID, DEPT_ID, IS_DEL, IS_ADMIN) values ('" + Db.NewId() + "','" + withDept + "','a','" + org + "','D1','0','0'),('" + Db.NewId() + "','" + noDept + "','b','" + org + "',null,'0','0')");
            // Tree rows are keyed by ID, and staff appear under their USERS_UID rather than under
            // the employee row ID.
            var pid = dal.getOrgTree(org).Rows.Cast<DataRow>().ToDictionary(r => (string)r["ID"], r => (string)r["PID"]);
            Assert.Equal("0", pid[org]);
            Assert.Equal("D1", pid[withDept]);
            // Staff without a department fall back to their org as parent.
            Assert.Equal(org, pid[noDept]);
            // No scores exist for these staff, so the score-only variant is expected to yield a
            // single row.
            Assert.Single(dal.getOrgTreeOnlyHaveScore(org).Rows);
        }

        [Fact]
        public void TasksGiveTheLatestFirstAndTheirUpdateSqlFinishesThem()
        {
            IT_TRAININGTASK dal = new T_TRAININGTASK();
            string plan = Db.NewId();
            var early = new Task { ID = Db.NewId(), PLANID = plan, NAME = "early", TRAINIGDATE = "2026-01-01", STATE = "1" };
            var late = new Task { ID = Db.NewId(), PLANID = plan, NAME = "late", TRAINIGDATE = "2026-02-01", STATE = "1" };
            Assert.True(dal.Add(early));
            Assert.True(dal.Add(late));
            // GetListFirst is expected to put the task with the later TRAINIGDATE first.
            Assert.Equal("late", dal.GetListFirst("PLANID='" + plan + "'").Tables[0].Rows[0]["NAME"]);
            // NewGetModel returns a DataSet, not a model, so the name is read from the first row
            // of the first table.
            Assert.Equal("early", dal.NewGetModel(early.ID).Tables[0].Rows[0]["NAME"]);
            // The statement from getUpdateTaskSql is expected to set STATE to "2" and store the
            // given file name in FILES.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getUpdateTaskSql(early.ID, "report.pdf") }));
            Task done = dal.GetModel(early.ID);
            Assert.Equal("2", done.STATE);
            Assert.Equal("report.pdf", done.FILES);
            Assert.True(dal.DeleteList("'" + early.ID + "','" + late.ID + "'"));
        }

        [Fact]
        public void LiveArticlesAreRecordedReadChangedPagedAndDeleted()
        {
            IT_TRAININGLIVE dal = new T_TRAININGLIVE();
            string org = Db.NewId();
            var first = new Live { ID = Db.NewId(), LTITLE = "hose drill", ORG_ID = org, LTIME = new System.DateTime(2026, 1, 1) };
            var second = new Live { ID = Db.NewId(), LTITLE = "ladder drill", ORG_ID = org, LTIME = new System.DateTime(2026, 1, 2) };
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));
            first.LTITLE = "hose drill 2";
            Assert.True(dal.Update(first));
            Assert.Equal("hose drill 2", dal.GetModel(first.ID).LTITLE);
            // LTIME must read back exactly as it was set, so an Update is expected to keep the
            // time value intact.
            Assert.Equal(new System.DateTime(2026, 1, 1), dal.GetModel(first.ID).LTIME);
            Assert.Equal(2, dal.GetRecordCount("ORG_ID='" + org + "'"));
            // This GetListByPage takes page and size first and returns a DataTable. The plan DAL's
            // variant instead takes filter and order first, with row bounds last.
            Assert.Single(dal.GetListByPage(1, 1, "ORG_ID='" + org + "'", "LTIME").Rows);
            Assert.True(dal.DeleteList("'" + first.ID + "','" + second.ID + "'"));
            Assert.Equal(0, dal.GetList("ORG_ID='" + org + "'").Rows.Count);
        }

        [Fact]
        public void GradeStandardsOfASubjectAreReplacedTogether()
        {
            IT_SUBJECTGRADESTANDARD dal = new T_SUBJECTGRADESTANDARD();
            string subject = Db.NewId();
            var male = new Standard { ID = Db.NewId(), SUBJECTID = subject, GENDER = "0", GRADESTANDARD = "60" };
            var female = new Standard { ID = Db.NewId(), SUBJECTID = subject, GENDER = "1", GRADESTANDARD = "55" };
            // The delete-then-insert batch replaces every standard of the subject at once. Running
            // it again with only the male row leaves one row.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getDeleteStaSql(subject), dal.getInsertStaSql(male), dal.getInsertStaSql(female) }));
            Assert.Equal(2, dal.GetRecordCount("SUBJECTID='" + subject + "'"));
            Assert.Equal("55", dal.GetModel(female.ID).GRADESTANDARD);
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getDeleteStaSql(subject), dal.getInsertStaSql(male) }));
            Assert.Equal(1, dal.GetRecordCount("SUBJECTID='" + subject + "'"));
            // The second replace already removed the female row, so only the male row is left to
            // delete.
            Assert.True(dal.Delete(male.ID));
        }
    }
}
