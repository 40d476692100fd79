/*
 * Integration tests for the patrol hazard data access class. They cover a full create, read,
 * update, state change, paging and delete cycle, and the null or false answers for an ID that does
 * not exist. They also check that insert SQL built by addSql runs as one all-or-nothing batch in
 * MySqlHelper.ExecuteSqlTran.
 */
using System.Collections.Generic;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL;
using ZalbeNo.Model.OA;
using Hazard = ZalbeNo.Model.FIRE_PATROL_DANGER;

namespace ZalbeNo.OracleDAL.Tests
{
    public class FirePatrolDangerTests
    {
        private readonly IFIRE_PATROL_DANGER dal = new FIRE_PATROL_DANGER();

        /// <summary>
        /// Every hazard gets SPOT_ID 'S1' and EXTENDCODE3 'T1', the values that getModelByTaskId is
        /// queried with alongside the task ID.
        /// </summary>
        private static Hazard NewHazard(string org, string task, string des)
        {
            return new Hazard { ID = Db.NewId(), ORG_ID = org, TYPE = "3", TASK_ID = task, TASK_NAME = "night round", SPOT_ID = "S1", EXTENDCODE3 = "T1", A_DES = des, STATE = "0", A_TIME = "2026-12-01 08:00:00" };
        }

        [Fact]
        public void RecordsReadsUpdatesChangesStateFindsPagesAndDeletes()
        {
            string org = Db.NewId();
            Hazard first = NewHazard(org, Db.NewId(), "blocked exit");
            Hazard second = NewHazard(org, Db.NewId(), "empty extinguisher");
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));

            Hazard read = dal.GetModel(first.ID);
            Assert.Equal("blocked exit", read.A_DES);

            read.A_DES = "blocked exit, second floor";
            Assert.True(dal.Update(read));
            Assert.Equal("blocked exit, second floor", dal.GetModel(first.ID).A_DES);

            read.STATE = "2";
            read.U_USERS_NAME = "Li";
            read.ING_PHOTO = "ing.jpg";
            // UpdateState is expected to store STATE and ING_PHOTO, and the next lines read them
            // back by task rather than by ID.
            Assert.True(dal.UpdateState(read));
            Hazard changed = dal.getModelByTaskId(first.TASK_ID, "S1", "T1");
            Assert.Equal("2", changed.STATE);
            Assert.Equal("ing.jpg", changed.ING_PHOTO);

            // Ordered by A_DES, the renamed first hazard sorts before 'empty extinguisher' and
            // fills the one-row page.
            List<Hazard> page = dal.QueryList(1, 1, "ORG_ID='" + org + "'", "A_DES");
            Assert.Single(page);
            Assert.Equal("blocked exit, second floor", page[0].A_DES);
            Assert.Equal(2, dal.QueryPage(1, 10, "ORG_ID='" + org + "'", "A_DES").Rows.Count);
            Assert.Equal(2, dal.GetRecordCount("ORG_ID='" + org + "'"));

            Assert.True(dal.Delete(first.ID));
            // Here DeleteList is given the bare ID, without quotes.
            Assert.True(dal.DeleteList(second.ID));
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));
        }

        [Fact]
        public void MissingIdGivesNullAndFalse()
        {
            string id = Db.NewId();
            Assert.Null(dal.GetModel(id));
            Assert.False(dal.Exists(id));
            // Delete reports false when no row matched.
            Assert.False(dal.Delete(id));
            Assert.Null(dal.getModelByTaskId(id, "S1", "T1"));
        }

        [Fact]
        public void SqlBuildersRunTogetherOrNotAtAll()
        {
            string org = Db.NewId();
            CommonSql good = dal.addSql(NewHazard(org, Db.NewId(), "a"));
            CommonSql clash = dal.addSql(NewHazard(org, Db.NewId(), "b"));
            // Copying good's first parameter into clash is expected to fail the batch. The zero
            // count shows that good was rolled back as well.
            clash.param[0].Value = good.param[0].Value;
            Assert.False(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { good, clash }));
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));

            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.addSql(NewHazard(org, Db.NewId(), "a")), dal.addSql(NewHazard(org, Db.NewId(), "b")) }));
            Assert.Equal(2, dal.GetRecordCount("ORG_ID='" + org + "'"));
            // This cleanup is reached only if every assertion above passed.
            Db.Run("delete from FIRE_PATROL_DANGER where ORG_ID='" + org + "'");
        }
    }
}
