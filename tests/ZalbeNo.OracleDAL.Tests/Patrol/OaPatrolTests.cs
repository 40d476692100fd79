/*
 * Integration tests for the patrol data access classes: hazards, plans, spots, tasks, and the
 * trajectory rows that link a task to a spot. Tests write rows under new ids, check reads,
 * updates, state changes, paging and joins, and then remove what they added. A PatrolOrgs scope
 * provides a root and a child organisation where an organisation name or a child-organisation
 * filter is needed. The task and trajectory classes also return CommonSql statements that callers
 * combine in MySqlHelper.ExecuteSqlTran, and the tests check that such a batch succeeds or fails
 * as a whole. DeleteList takes a quoted id list for hazards, plans, spots and trajectories, and a
 * plain comma-separated list for tasks.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL;
using ZalbeNo.Model.OA;
using M = ZalbeNo.Model;

namespace ZalbeNo.OracleDAL.Tests
{
    public class OaPatrolDangerTests
    {
        private readonly IOA_PATROL_DANGER dal = new OA_PATROL_DANGER();

        [Fact]
        public void RecordsReadsChangesStateFindsByTaskPagesAndDeletes()
        {
            using (var orgs = new PatrolOrgs())
            {
                // A_DES is 1500 characters long, so reading it back checks that the full text is
                // kept. SPOT_ID and EXTENDCODE3 are the second and third keys that
                // getModelByTaskId matches on.
                var a = new M.OA_PATROL_DANGER { ID = Db.NewId(), ORG_ID = orgs.Child, TASK_ID = Db.NewId(), SPOT_ID = "S1", EXTENDCODE3 = "T1", STATE = "0", A_DES = new string('d', 1500), TASK_NAME = "Night round" };
                var b = new M.OA_PATROL_DANGER { ID = Db.NewId(), ORG_ID = orgs.Child, STATE = "0", A_DES = "blocked door" };
                Assert.True(dal.Add(a));
                Assert.True(dal.Add(b));
                b.ADDR = "Yard";
                Assert.True(dal.Update(b));
                Assert.Equal("Yard", dal.GetModel(b.ID).ADDR);

                b.STATE = "1";
                b.U_EMP_NAME = "Qian";
                b.U_TIME = "2026-12-01 10:00:00";
                // UpdateState writes STATE together with U_EMP_NAME and U_TIME. The paged query
                // below reads all three back, plus the joined organisation name of the child
                // organisation.
                Assert.True(dal.UpdateState(b));
                M.OA_PATROL_DANGER found = dal.getModelByTaskId(a.TASK_ID, "S1", "T1");
                Assert.Equal(1500, found.A_DES.Length);
                found.ADDR = "Gate";
                Assert.True(dal.Update(found));
                // Updating the model returned by getModelByTaskId keeps TASK_NAME as it was
                // stored.
                Assert.Equal("Night round", dal.GetModel(a.ID).TASK_NAME);
                // A different EXTENDCODE3 value with the same task and spot finds nothing and
                // returns null rather than throwing.
                Assert.Null(dal.getModelByTaskId(a.TASK_ID, "S1", "T2"));

                // Of the two hazards, only b has STATE '1', so exactly one row is returned.
                M.OA_PATROL_DANGER changed = Assert.Single(dal.QueryList(1, 10, "t.STATE='1' and t.ORG_ID='" + orgs.Child + "'", "t.ID"));
                Assert.Equal(new[] { "Qian", "2026-12-01 10:00:00", "Station" }, new[] { changed.U_EMP_NAME, changed.U_TIME, changed.ORG_NAME });

                Assert.True(dal.Delete(a.ID));
                Assert.True(dal.DeleteList("'" + b.ID + "'"));
                Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + orgs.Child + "'"));
                // GetModel returns null for a deleted id.
                Assert.Null(dal.GetModel(a.ID));
            }
        }
    }

    public class OaPatrolPlanTests
    {
        private readonly IOA_PATROL_PLAN dal = new OA_PATROL_PLAN();

        [Fact]
        public void RecordsReadsWholeRowChangesPagesAndDeletes()
        {
            string org = Db.NewId();
            var a = new M.OA_PATROL_PLAN { ID = Db.NewId(), ORG_ID = org, NAME = "Barracks night", SPOT_IDS = "s1,s2", SPOT_NAMES = "Gate,Yard", A_PER = "Wang", A_TIME = "2026-12-01" };
            var b = new M.OA_PATROL_PLAN { ID = Db.NewId(), ORG_ID = org, NAME = "Barracks day" };
            Assert.True(dal.Add(a));
            Assert.True(dal.Add(b));
            M.OA_PATROL_PLAN read = dal.GetModel(a.ID);
            // GetModel fills columns beyond the ones used in filters, here the spot names, A_PER
            // and A_TIME.
            Assert.Equal(new[] { "Gate,Yard", "Wang", "2026-12-01" }, new[] { read.SPOT_NAMES, read.A_PER, read.A_TIME });
            read.U_PER = "Li";
            Assert.True(dal.Update(read));
            Assert.Equal("Li", dal.GetModel(a.ID).U_PER);

            // Ordered by NAME with a page size of 1, page 1 holds "Barracks day", because "day"
            // sorts before "night".
            Assert.Equal("Barracks day", Assert.Single(dal.QueryList(1, 1, "ORG_ID='" + org + "'", "NAME")).NAME);
            // One DeleteList call removes both plans when they are passed as a quoted,
            // comma-separated list.
            Assert.True(dal.DeleteList("'" + a.ID + "','" + b.ID + "'"));
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));
            Assert.False(dal.Exists(a.ID));
        }
    }

    public class OaPatrolSpotTests
    {
        private readonly IOA_PATROL_SPOT dal = new OA_PATROL_SPOT();

        private static M.OA_PATROL_SPOT NewSpot(string org, string name, string kind)
        {
            // SORT is left unset, so the value read back shows what Add assigns. EXTENDCODE1 is
            // the spot kind that the tree queries filter on.
            return new M.OA_PATROL_SPOT { ID = Db.NewId(), ORG_ID = org, NAME = name, SPOT_NO = Db.NewId(), STATE = "0", EXTENDCODE1 = kind };
        }

        [Fact]
        public void RecordsInOrderReadsChangesFindsByNumberTreesAndDeletes()
        {
            using (var orgs = new PatrolOrgs())
            {
                var gate = NewSpot(orgs.Child, "Gate", "1");
                var yard = NewSpot(orgs.Child, "Yard", "2");
                Assert.True(dal.Add(gate));
                Assert.True(dal.Add(yard));
                // Add numbers spots within an organisation in insertion order: gate gets "1" and
                // yard gets "2".
                Assert.Equal("2", dal.GetModel(yard.ID).SORT);
                // IFIDGetModel finds a spot by its organisation and SPOT_NO instead of by ID.
                M.OA_PATROL_SPOT read = dal.IFIDGetModel(orgs.Child, gate.SPOT_NO);
                Assert.Equal("1", read.SORT);
                read.DES = "main gate";
                Assert.True(dal.Update(read));
                Assert.Equal("main gate", dal.GetModel(gate.ID).DES);

                // the station first, then its spots of one kind, or of kinds 1 and 2 (kind 2 first)
                DataTable tree = dal.getOrgTree(orgs.Child, "1");
                Assert.Equal(new[] { orgs.Child, gate.ID }, tree.Rows.Cast<DataRow>().Select(r => (string)r["id"]));
                // getOrgTreeCPCS takes no kind argument.
                DataTable cpcs = dal.getOrgTreeCPCS(orgs.Child);
                Assert.Equal(new[] { orgs.Child, yard.ID, gate.ID }, cpcs.Rows.Cast<DataRow>().Select(r => (string)r["id"]));

                // Ordered by SORT with a page size of 1, page 2 holds the spot with SORT "2",
                // which is Yard.
                Assert.Equal("Yard", Assert.Single(dal.QueryList(2, 1, "ORG_ID='" + orgs.Child + "'", "SORT")).NAME);
                Assert.True(dal.Delete(gate.ID));
                Assert.True(dal.DeleteList("'" + yard.ID + "'"));
                Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + orgs.Child + "'"));
            }
        }

        [Fact]
        public void TakenSpotNumberIsReported()
        {
            // A new organisation id is used without PatrolOrgs, because ExistsSpotNo receives only
            // the spot number.
            var spot = NewSpot(Db.NewId(), "Gate", "1");
            Assert.False(dal.ExistsSpotNo(spot.SPOT_NO));
            Assert.True(dal.Add(spot));
            Assert.True(dal.ExistsSpotNo(spot.SPOT_NO));
            Assert.True(dal.Delete(spot.ID));
            // After Delete the number counts as free again.
            Assert.False(dal.ExistsSpotNo(spot.SPOT_NO));
        }
    }

    public class OaPatrolTaskTests
    {
        private readonly IOA_PATROL_TASK dal = new OA_PATROL_TASK();
        private readonly IOA_PATROL_TRAJECTORY tra = new OA_PATROL_TRAJECTORY();

        private static M.OA_PATROL_TASK NewTask(string org, string emp, string start, string state)
        {
            // STATE '0' marks a task that ExistsFreeTask and GetModelByUserId can still find; '1'
            // removes it from both.
            return new M.OA_PATROL_TASK { ID = Db.NewId(), ORG_ID = org, NAME = "Round " + start, EMP_ID = emp, EMP_NAME = "Wang", S_TIME = start, STATE = state, EXTENDCODE3 = "1" };
        }

        private static M.OA_PATROL_TRAJECTORY NewPass(M.OA_PATROL_TASK task, string spot, string addr)
        {
            // EXTENDCODE1 gets the spot id as its spot number, which UpdateByTaskIdAndSpotNo and
            // IFIDGetModel match on.
            return new M.OA_PATROL_TRAJECTORY { ID = Db.NewId(), ORG_ID = task.ORG_ID, TASK_ID = task.ID, SPOT_ID = spot, EXTENDCODE1 = spot, ADDR = addr, STATE = "0", IS_DANGER = "0" };
        }

        [Fact]
        public void RecordsReadsChangesPagesWithPhotoAndDeletesWithTrajectories()
        {
            string org = Db.NewId(), emp = Db.NewId(), empRow = Db.NewId();
            // The employee row links USERS_UID to a photo, and the task query joins through it to
            // fill EMP_PHOTO.
            Db.Run("insert into TBL_SYS_EMP(ID,USERS_UID,PHOTO,IS_ADMIN) values ('" + empRow + "','" + emp + "','wang.jpg','0')");
            var a = NewTask(org, emp, "2026-12-01 08:00:00", "1");
            var b = NewTask(org, Db.NewId(), "2026-12-01 20:00:00", "1");
            Assert.True(dal.Add(a));
            Assert.True(dal.Add(b));
            Assert.True(tra.Add(NewPass(a, "s1", "Gate")));
            a.U_PER = "Li";
            Assert.True(dal.Update(a));
            Assert.Equal("Li", dal.GetModel(a.ID).U_PER);

            List<M.OA_PATROL_TASK> page = dal.QueryList(1, 10, "t.ORG_ID='" + org + "'", "t.S_TIME");
            // Ordered by S_TIME, the morning task a comes first with its photo. Task b has no
            // matching employee row, so its EMP_PHOTO is an empty string rather than null.
            Assert.Equal(new[] { "wang.jpg", "" }, page.Select(t => t.EMP_PHOTO));

            // Deleting the tasks also removes task a's trajectory, as the zero count after it
            // shows.
            Assert.True(dal.DeleteList("'" + a.ID + "','" + b.ID + "'"));
            Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + org + "'"));
            Assert.Equal(0, tra.GetRecordCount("TASK_ID='" + a.ID + "'"));
            // Delete returns false when no row matches.
            Assert.False(dal.Delete(a.ID));
            Db.Run("delete from TBL_SYS_EMP where ID='" + empRow + "'");
        }

        [Fact]
        public void FreeTaskIsFoundOnlyWhileFree()
        {
            // EMP_ID holds 50 characters: short user ids, two of them on the shared task
            string org = Db.NewId(), emp = Db.NewId().Substring(0, 20);
            var own = NewTask(org, emp, "2026-12-01 08:00:00", "0");
            // EMP_ID holds a comma-separated user list with emp last, and GetModelByUserId still
            // finds the task for emp.
            var shared = NewTask(org, Db.NewId().Substring(0, 20) + "," + emp, "2026-12-01 09:00:00", "0");
            Assert.False(dal.ExistsFreeTask(emp));
            Assert.Null(dal.GetModelByUserId(emp));
            Assert.True(dal.Add(own) && dal.Add(shared));

            Assert.True(dal.ExistsFreeTask(emp));
            // While both tasks are free, shared is returned. It has the later S_TIME and was added
            // second.
            Assert.Equal(shared.ID, dal.GetModelByUserId(emp).ID);
            shared.STATE = "1";
            Assert.True(dal.UpdateTaskState(shared));
            // Once shared has STATE '1', the lookup falls back to the task that is still free.
            Assert.Equal(own.ID, dal.GetModelByUserId(emp).ID);
            own.STATE = "1";
            Assert.True(dal.UpdateTaskState(own));
            Assert.False(dal.ExistsFreeTask(emp));
            Assert.Null(dal.GetModelByUserId(emp));
            // Task DeleteList takes plain comma-separated ids without quotes.
            Assert.True(dal.DeleteList(own.ID + "," + shared.ID));
        }

        [Fact]
        public void TaskAndItsTrajectoriesAreWrittenAndRemovedInOneTransaction()
        {
            string org = Db.NewId();
            var task = NewTask(org, Db.NewId(), "2026-12-01 08:00:00", "0");
            var gate = NewPass(task, "s1", "Gate");
            var clash = NewPass(task, "s2", "Yard");
            // Giving the second trajectory the same ID as the first makes its insert fail on the
            // key, which fails the whole batch.
            clash.ID = gate.ID;
            Assert.False(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getInsertTaskSql(task), tra.getInsertTrajectorySql(gate), tra.getInsertTrajectorySql(clash) }));
            // Because the batch failed, neither the task insert nor the first trajectory insert,
            // both of which came earlier in the list, is kept.
            Assert.False(dal.Exists(task.ID));
            Assert.Equal(0, tra.GetRecordCount("TASK_ID='" + task.ID + "'"));

            var yard = NewPass(task, "s2", "Yard");
            // gate is reused unchanged, because its ID was never stored.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getInsertTaskSql(task), tra.getInsertTrajectorySql(gate), tra.getInsertTrajectorySql(yard) }));
            Assert.Equal(2, tra.GetTraList(task.ID).Rows.Count);

            // The trajectories are deleted before their task within the same transaction.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { tra.getDelTraByTaskSql(task.ID), dal.getDelOneOaTaskSql(task.ID) }));
            Assert.False(dal.Exists(task.ID));
            Assert.Equal(0, tra.GetTraList(task.ID).Rows.Count);
        }

        [Fact]
        public void DayBuilderRemovesOnlyTheDaysTasksStillToCome()
        {
            string org = Db.NewId();
            // Both tasks start far in the future, so they count as still to come, and they are on
            // different days.
            var future = NewTask(org, Db.NewId(), "2099-01-01 08:00:00", "0");
            var otherDay = NewTask(org, Db.NewId(), "2099-01-02 08:00:00", "0");
            Assert.True(dal.Add(future) && dal.Add(otherDay));
            // Only the task on the given day in the given organisation is removed; the other day's
            // task survives.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getDelOaTaskSql(org, "2099-01-01") }));
            Assert.False(dal.Exists(future.ID));
            Assert.True(dal.Exists(otherDay.ID));
            Assert.True(dal.Delete(otherDay.ID));
        }

        [Fact]
        public void DayStatisticsCountPassesAndHazardsPerTask()
        {
            using (var orgs = new PatrolOrgs())
            {
                var task = NewTask(orgs.Child, Db.NewId(), "2026-12-01 08:00:00", "0");
                var untouched = NewTask(orgs.Child, Db.NewId(), "2026-12-01 20:00:00", "0");
                Assert.True(dal.Add(task) && dal.Add(untouched));
                var gate = NewPass(task, "s1", "Gate");
                // The task has three passes: gate is passed with a hazard, yard is passed without
                // one, and hall is not passed.
                gate.STATE = "1";
                gate.IS_DANGER = "1";
                var yard = NewPass(task, "s2", "Yard");
                yard.STATE = "1";
                Assert.True(tra.Add(gate) && tra.Add(yard) && tra.Add(NewPass(task, "s3", "Hall")));

                // The statistics run for the root organisation, and the condition widens them to
                // its child list, so tasks of the child organisation are included.
                DataTable sta = dal.patrolSta(orgs.Root, "2026-12-01", "find_in_set(j.org_id, get_Org_child_list('" + orgs.Root + "'))").Tables[0];
                DataRow row = sta.Select("ID='" + task.ID + "'").Single();
                // Tracing the three passes: WXC counts the unpassed hall as 1, YXC counts the
                // hazard-free yard as 1, and YXCW counts the hazardous gate as 1.
                Assert.Equal(new long[] { 1, 1, 1 }, new[] { row["WXC"], row["YXC"], row["YXCW"] }.Select(System.Convert.ToInt64));
                // The untouched task still gets a row, so both tasks of the day appear.
                Assert.Equal(2, sta.Rows.Count);

                // For the child organisation on this day there are four rows, with untouched's ID
                // first; another day gives none.
                DataTable states = dal.patrolIsState(orgs.Child, "2026-12-01").Tables[0];
                Assert.Equal(4, states.Rows.Count);
                Assert.Equal(untouched.ID, states.Rows[0]["id"]);
                Assert.Empty(dal.patrolIsState(orgs.Child, "2026-12-02").Tables[0].Rows.Cast<DataRow>());
                // Task DeleteList also clears the three trajectories added here.
                Assert.True(dal.DeleteList(task.ID + "," + untouched.ID));
            }
        }
    }

    public class OaPatrolTrajectoryTests
    {
        private readonly IOA_PATROL_TRAJECTORY dal = new OA_PATROL_TRAJECTORY();

        private static M.OA_PATROL_TRAJECTORY NewPass(string task, string spot, string spotNo)
        {
            // ORG_ID is fixed because the trajectory queries here filter by task, not by
            // organisation.
            return new M.OA_PATROL_TRAJECTORY { ID = Db.NewId(), ORG_ID = "o", TASK_ID = task, SPOT_ID = spot, EXTENDCODE1 = spotNo, STATE = "0", IS_DANGER = "0" };
        }

        [Fact]
        public void RecordsReadsMarksCountsListsAndDeletes()
        {
            string task = Db.NewId(), spotA = Db.NewId(), spotB = Db.NewId();
            // Spot rows are inserted directly because spotA and spotB are used as SPOT_ID values,
            // and they are deleted directly at the end.
            Db.Run("insert into OA_PATROL_SPOT(ID,ORG_ID,NAME) values ('" + spotA + "','o','Gate'),('" + spotB + "','o','Yard')");
            var a = NewPass(task, spotA, "N1");
            var b = NewPass(task, spotB, "N2");
            Assert.True(dal.Add(a));
            Assert.True(dal.Add(b));
            a.POINT = "113.2,23.1";
            Assert.True(dal.Update(a));
            Assert.Equal("113.2,23.1", dal.GetModel(a.ID).POINT);
            AssertCounts(task, 2, 0, 0);

            a.STATE = "1";
            a.IS_DANGER = "1";
            // UpdateByTaskIdAndSpotId finds the row by TASK_ID and SPOT_ID and writes STATE and
            // IS_DANGER.
            Assert.True(dal.UpdateByTaskIdAndSpotId(a));
            b.STATE = "1";
            b.A_PHOTO = "yard.jpg";
            // UpdateByTaskIdAndSpotNo finds the row by TASK_ID and the spot number in EXTENDCODE1
            // instead, and writes STATE and A_PHOTO.
            Assert.True(dal.UpdateByTaskIdAndSpotNo(b));
            // Both passes are now done and one of them is a hazard, so the counts change from 2,
            // 0, 0 to 0, 2, 1.
            AssertCounts(task, 0, 2, 1);
            Assert.Equal("yard.jpg", dal.IFIDGetModel(task, "N2").A_PHOTO);
            // A spot number that has no pass on the task returns null.
            Assert.Null(dal.IFIDGetModel(task, "N9"));

            // UpdateByIdYToState writes its second argument into EXTENDCODE2.
            Assert.True(dal.UpdateByIdYToState(a.ID, "Sun"));
            Assert.Equal("Sun", dal.GetModel(a.ID).EXTENDCODE2);
            // The GetList condition uses the alias a for the trajectory table.
            Assert.Equal(2, dal.GetList("a.TASK_ID='" + task + "'").Tables[0].Rows.Count);
            Assert.Equal(2, dal.GetTraList(task).Rows.Count);

            Assert.True(dal.Delete(a.ID));
            Assert.True(dal.DeleteList("'" + b.ID + "'"));
            Assert.Equal(0, dal.GetRecordCount("TASK_ID='" + task + "'"));
            Db.Run("delete from OA_PATROL_SPOT where ID in ('" + spotA + "','" + spotB + "')");
        }

        [Fact]
        public void TaskBuilderRemovesOneTasksTrajectories()
        {
            string task = Db.NewId(), other = Db.NewId();
            Assert.True(dal.Add(NewPass(task, "s1", "N1")) && dal.Add(NewPass(task, "s2", "N2")) && dal.Add(NewPass(other, "s1", "N1")));
            // getDelTraSql with one task id leaves the other task's trajectories in place.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getDelTraSql(task) }));
            Assert.Equal(0, dal.GetRecordCount("TASK_ID='" + task + "'"));
            Assert.Equal(1, dal.GetRecordCount("TASK_ID='" + other + "'"));
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getDelTraByTaskSql(other) }));
            Assert.Equal(0, dal.GetRecordCount("TASK_ID='" + other + "'"));
            Assert.True(dal.Add(NewPass(task, "s1", "N1")) && dal.Add(NewPass(other, "s1", "N1")));
            // getDelTraSql also accepts several task ids joined by commas without quotes.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getDelTraSql(task + "," + other) }));
            Assert.Equal(0, dal.GetRecordCount("TASK_ID in ('" + task + "','" + other + "')"));
        }

        private void AssertCounts(string task, int todo, int done, int hazards)
        {
            // The first row of GetTraCountState holds the not-passed, passed and hazard counts.
            // Convert.ToInt64 makes the comparison independent of the integer type the provider
            // returns.
            DataRow row = dal.GetTraCountState(task).Rows[0];
            Assert.Equal(new long[] { todo, done, hazards }, new[] { row["WXX"], row["YXX"], row["YYH"] }.Select(System.Convert.ToInt64));
        }
    }
}
