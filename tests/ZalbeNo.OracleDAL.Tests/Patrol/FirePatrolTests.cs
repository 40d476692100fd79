/*
 * Exercises the patrol data-access classes: inspectors, plans, spots, tasks and trajectory passes.
 * PatrolOrgs inserts a parent and a child FIRE_ORG row and deletes them on Dispose, so org-name
 * joins and tree queries have real data; tests that need them open it in a using block. Each test
 * adds rows with fresh GUID ids, checks reads, updates, paging, lookups and tree or statistics
 * queries, then deletes its rows. Raw SQL through Db cleans up rows that a test does not delete
 * through the DAL.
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
    /// <summary>Two organisations, a parent and a child station, for the tree queries; removed on Dispose.</summary>
    public sealed class PatrolOrgs : System.IDisposable
    {
        /// <summary>
        /// Fresh ids for each instance keep separate tests from sharing organisations.
        /// </summary>
        public readonly string Root = Db.NewId(), Child = Db.NewId();

        public PatrolOrgs()
        {
            // Root's PID is '0' and Child's PID is Root, which gives the tree queries a parent
            // with one station under it.
            Db.Run("insert into FIRE_ORG(ORG_ID,PID,ORG_NAME,TYPE) values ('" + Root + "','0','Brigade','0'),('" + Child + "','" + Root + "','Station','0')");
        }

        public void Dispose()
        {
            // One statement removes both organisations.
            Db.Run("delete from FIRE_ORG where ORG_ID in ('" + Root + "','" + Child + "')");
        }
    }

    public class FirePatrolInspectorTests
    {
        /// <summary>
        /// FIRE_PATROL_INSPECTOR resolves to the ZalbeNo.OracleDAL class, because the test
        /// namespace is nested inside that namespace.
        /// </summary>
        private readonly IFIRE_PATROL_INSPECTOR dal = new FIRE_PATROL_INSPECTOR();

        [Fact]
        public void RecordsReadsChangesPagesFindsByUserTreesAndDeletes()
        {
            using (var orgs = new PatrolOrgs())
            {
                var a = new M.FIRE_PATROL_INSPECTOR { ID = Db.NewId(), NAME = "Wang", USERS_UID = Db.NewId(), ORG_ID = orgs.Child };
                // Inspector b has no USERS_UID, so it has no user to appear as in the tree below.
                var b = new M.FIRE_PATROL_INSPECTOR { ID = Db.NewId(), NAME = "Li", ORG_ID = orgs.Child };
                Assert.True(dal.Add(a));
                Assert.True(dal.Add(b));
                a.PHONE = "110";
                Assert.True(dal.Update(a));
                Assert.Equal("110", dal.GetModel(a.ID).PHONE);
                // GetModelByUserID matches on both the organisation and the user id.
                Assert.Equal(a.ID, dal.GetModelByUserID(orgs.Child, a.USERS_UID).ID);

                string where = "ORG_ID='" + orgs.Child + "'";
                Assert.Equal(2, dal.GetRecordCount(where));
                // A page of size 1 ordered by NAME gives "Li", which sorts before "Wang".
                Assert.Equal("Li", Assert.Single(dal.QueryList(1, 1, where, "NAME")).NAME);

                // the inspector with a user under the station, and the station itself
                DataTable tree = dal.getOrgInspectorTree(orgs.Root);
                // Root itself and inspector b are not expected among the rows.
                Assert.Equal(2, tree.Rows.Count);
                // The inspector node uses USERS_UID as its id, not the row ID, and its parent is
                // the station's organisation id.
                Assert.Contains(tree.Rows.Cast<DataRow>(), r => (string)r["type"] == "insp" && (string)r["id"] == a.USERS_UID && (string)r["pid"] == orgs.Child);
                Assert.Contains(tree.Rows.Cast<DataRow>(), r => (string)r["type"] == "org" && (string)r["id"] == orgs.Child);

                Assert.True(dal.Delete(a.ID));
                Assert.True(dal.DeleteList("'" + b.ID + "'"));
                Assert.False(dal.Exists(b.ID));
                // Once the row is deleted, the user lookup is expected to return null.
                Assert.Null(dal.GetModelByUserID(orgs.Child, a.USERS_UID));
            }
        }
    }

    public class FirePatrolPlanTests
    {
        private readonly IFIRE_PATROL_PLAN dal = new FIRE_PATROL_PLAN();

        [Fact]
        public void RecordsReadsChangesPagesWithOrgNameAndDeletes()
        {
            using (var orgs = new PatrolOrgs())
            {
                // EXTENDCODE1 holds 3000 characters, so the column must keep long text whole.
                var a = new M.FIRE_PATROL_PLAN { ID = Db.NewId(), ORG_ID = orgs.Child, NAME = "Night", SPOT_IDS = "s1,s2", EXTENDCODE1 = new string('x', 3000) };
                var b = new M.FIRE_PATROL_PLAN { ID = Db.NewId(), ORG_ID = orgs.Child, NAME = "Day" };
                Assert.True(dal.Add(a));
                Assert.True(dal.Add(b));
                M.FIRE_PATROL_PLAN read = dal.GetModel(a.ID);
                Assert.Equal("s1,s2", read.SPOT_IDS);
                Assert.Equal(3000, read.EXTENDCODE1.Length);
                read.NAME = "Late night";
                Assert.True(dal.Update(read));

                // Ordered by t.NAME, "Day" sorts before "Late night", and the joined ORG_NAME
                // gives the station's name.
                List<M.FIRE_PATROL_PLAN> page = dal.QueryList(1, 10, "t.ORG_ID='" + orgs.Child + "'", "t.NAME");
                Assert.Equal(new[] { "Day", "Late night" }, page.ConvertAll(p => p.NAME));
                Assert.Equal("Station", page[0].ORG_NAME);

                Assert.True(dal.DeleteList("'" + a.ID + "','" + b.ID + "'"));
                Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + orgs.Child + "'"));
                // Deleting an id that is already gone is expected to return false.
                Assert.False(dal.Delete(a.ID));
            }
        }
    }

    public class FirePatrolSpotTests
    {
        private readonly IFIRE_PATROL_SPOT dal = new FIRE_PATROL_SPOT();

        private static M.FIRE_PATROL_SPOT NewSpot(string org, string type)
        {
            // RFID gets a fresh GUID, so lookups by RFID find only this spot.
            return new M.FIRE_PATROL_SPOT { ID = Db.NewId(), ORG_ID = org, NAME = "Spot " + type, TYPE = type, RFID = Db.NewId(), STATE = "0" };
        }

        [Fact]
        public void RecordsReadsChangesFindsByNumbersTreesAndDeletes()
        {
            using (var orgs = new PatrolOrgs())
            {
                var a = NewSpot(orgs.Child, "1");
                var b = NewSpot(orgs.Child, "2");
                Assert.True(dal.Add(a));
                // A spot can also be added by running addSql's statement in a transaction.
                Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.addSql(b) }));
                a.ADDR = "North road";
                Assert.True(dal.Update(a));
                Assert.Equal("North road", dal.GetModel(a.ID).ADDR);
                Assert.Equal(b.ID, dal.RFIDGetModel(b.RFID).ID);

                // SPOT_NO is set with raw SQL before the lookup by number.
                Db.Run("update FIRE_PATROL_SPOT set SPOT_NO='N-" + a.ID + "' where ID='" + a.ID + "'");
                M.FIRE_PATROL_SPOT byNo = dal.IFIDGetModel(orgs.Child, "N-" + a.ID);
                Assert.Equal(a.RFID, byNo.RFID);
                // The number lookup matches the organisation exactly; the parent organisation does
                // not find the child's spot.
                Assert.Null(dal.IFIDGetModel(orgs.Root, "N-" + a.ID));

                b.PHOTO = "b.jpg";
                b.WATER = "2.5";
                b.STATE = "1";
                // editSql and updateStateSql run in one transaction, and PHOTO, WATER and STATE
                // are all expected to be saved.
                Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.editSql(b), dal.updateStateSql(b) }));
                DataRow row = dal.QueryPage(1, 1, "ID='" + b.ID + "'", null).Rows[0];
                Assert.Equal(new object[] { "b.jpg", "2.5", "1" }, new[] { row["PHOTO"], row["WATER"], row["STATE"] });

                // Here the tree is expected to hold 2 rows.
                DataTable tree = dal.getOrgTree(orgs.Root, "1");
                Assert.Equal(2, tree.Rows.Count);
                Assert.Equal(2, dal.QueryList(1, 10, "ORG_ID='" + orgs.Child + "'", "NAME").Count);

                Assert.True(dal.Delete(a.ID));
                Assert.True(dal.DeleteList("'" + b.ID + "'"));
                Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + orgs.Child + "'"));
            }
        }

        [Fact]
        public void TakenSpotNumberIsReported()
        {
            var a = NewSpot(Db.NewId(), "1");
            // ExistsSpotNo is given the RFID value, and it is expected to be false before the add,
            // true after it and false again after the delete.
            Assert.False(dal.ExistsSpotNo(a.RFID));
            Assert.True(dal.Add(a));
            Assert.True(dal.ExistsSpotNo(a.RFID));
            Assert.True(dal.Delete(a.ID));
            Assert.False(dal.ExistsSpotNo(a.RFID));
        }

        [Fact]
        public void HydrantAndCraneAtASpotComeThroughTheViews()
        {
            // There is no PatrolOrgs here; the organisation id matches no FIRE_ORG row.
            string org = Db.NewId();
            var hydSpot = NewSpot(org, "1");
            var craneSpot = NewSpot(org, "2");
            Assert.True(dal.Add(hydSpot));
            Assert.True(dal.Add(craneSpot));
            // The hydrant and crane rows reuse the spot ids, and that shared id is what links each
            // of them to its spot in the expected results.
            Db.Run("insert into FIRE_HYDRANT(ID,HYD_NO,NAME,ORG_ID) values ('" + hydSpot.ID + "','H-7','Hydrant 7','" + org + "')");
            Db.Run("insert into FIRE_CRANE(ID,CRA_NO,NAME,ORG_ID) values ('" + craneSpot.ID + "','C-7','Crane 7','" + org + "')");
            try
            {
                DataRow hyd = Assert.Single(dal.getSpotHydModelBySpotId(hydSpot.ID).Rows.Cast<DataRow>());
                Assert.Equal("H-7", hyd["HYD_NO"]);
                Assert.Equal(hydSpot.RFID, hyd["RFID"]);
                DataRow crane = Assert.Single(dal.getSpotCraneModelBySpotId(craneSpot.ID).Rows.Cast<DataRow>());
                Assert.Equal("C-7", crane["CRA_NO"]);
                // Each spot finds only its own kind: the crane spot gives no hydrant row and the
                // hydrant spot gives no crane row.
                Assert.Equal(0, dal.getSpotHydModelBySpotId(craneSpot.ID).Rows.Count);
                Assert.Equal(0, dal.getSpotCraneModelBySpotId(hydSpot.ID).Rows.Count);
            }
            finally
            {
                Db.Run("delete from FIRE_HYDRANT where ID='" + hydSpot.ID + "'");
                Db.Run("delete from FIRE_CRANE where ID='" + craneSpot.ID + "'");
                dal.DeleteList("'" + hydSpot.ID + "','" + craneSpot.ID + "'");
            }
        }
    }

    public class FirePatrolTaskTests
    {
        private readonly IFIRE_PATROL_TASK dal = new FIRE_PATROL_TASK();

        private static M.FIRE_PATROL_TASK NewTask(string org, string user, string start, string state)
        {
            // Every task gets EXTENDCODE3 "1"; start time and state come from the caller.
            return new M.FIRE_PATROL_TASK { ID = Db.NewId(), ORG_ID = org, NAME = "Round " + start, USERS_UID = user, S_TIME = start, STATE = state, EXTENDCODE3 = "1" };
        }

        [Fact]
        public void RecordsReadsChangesPagesAndDeletes()
        {
            using (var orgs = new PatrolOrgs())
            {
                var a = NewTask(orgs.Child, Db.NewId(), "2026-12-01 08:00:00", "1");
                var b = NewTask(orgs.Child, Db.NewId(), "2026-12-02 08:00:00", "1");
                Assert.True(dal.Add(a));
                Assert.True(dal.Add(b));
                a.PERSON_NAME = "Zhao";
                Assert.True(dal.Update(a));
                Assert.Equal("Zhao", dal.GetModel(a.ID).PERSON_NAME);

                // Ordered by S_TIME descending with a page size of 1, the later task b is the only
                // row returned.
                List<M.FIRE_PATROL_TASK> page = dal.QueryList(1, 1, "t.ORG_ID='" + orgs.Child + "'", "t.S_TIME desc");
                Assert.Equal(b.ID, Assert.Single(page).ID);
                Assert.Equal("Station", page[0].ORG_NAME);

                Assert.True(dal.Delete(a.ID));
                Assert.True(dal.DeleteList("'" + b.ID + "'"));
                Assert.Equal(0, dal.GetRecordCount("ORG_ID='" + orgs.Child + "'"));
            }
        }

        [Fact]
        public void FreeTaskIsFoundOnlyWhileFree()
        {
            string user = Db.NewId(), org = Db.NewId();
            var older = NewTask(org, user, "2026-12-01 08:00:00", "0");
            var newer = NewTask(org, user, "2026-12-01 20:00:00", "0");
            var done = NewTask(org, user, "2026-12-02 08:00:00", "1");
            // Before any task is added, the user has no free task.
            Assert.False(dal.ExistsFreeTask(user));
            Assert.True(dal.Add(older) && dal.Add(newer) && dal.Add(done));

            Assert.True(dal.ExistsFreeTask(user));
            // Both free (STATE "0") tasks belong to the user, and the one with the later start,
            // 20:00, is expected.
            Assert.Equal(newer.ID, dal.GetModelByUserId(user).ID);

            newer.STATE = "1";
            Assert.True(dal.UpdateTaskState(newer));
            // Once the newer task is finished, the older free task is returned.
            Assert.Equal(older.ID, dal.GetModelByUserId(user).ID);
            older.STATE = "1";
            Assert.True(dal.UpdateTaskState(older));
            Assert.False(dal.ExistsFreeTask(user));
            Assert.Null(dal.GetModelByUserId(user));

            // This task has a fresh ID that is not stored, so the state update is expected to
            // change nothing and return false.
            Assert.False(dal.UpdateTaskState(NewTask(org, user, "", "1")));
            Db.Run("delete from FIRE_PATROL_TASK where ORG_ID='" + org + "'");
        }
    }

    public class FirePatrolTrajectoryTests
    {
        private readonly IFIRE_PATROL_TRAJECTORY dal = new FIRE_PATROL_TRAJECTORY();

        private static M.FIRE_PATROL_TRAJECTORY NewPass(string org, string task, string spotNo, string time)
        {
            // EXTENDCODE1 carries the spot number that UpdateByTaskIdAndSpotNo matches on.
            return new M.FIRE_PATROL_TRAJECTORY { ID = Db.NewId(), ORG_ID = org, TASK_ID = task, SPOT_ID = Db.NewId(), RFID = Db.NewId(), EXTENDCODE1 = spotNo, STATE = "0", TIME = time };
        }

        [Fact]
        public void RecordsReadsChangesListsAndDeletes()
        {
            string org = Db.NewId(), task = Db.NewId();
            var a = NewPass(org, task, "N1", "2026-03-05 09:00:00");
            var b = NewPass(org, task, "N2", "2026-03-06 09:00:00");
            Assert.True(dal.Add(a));
            Assert.True(dal.Add(b));
            a.ADDR = "Gate";
            Assert.True(dal.Update(a));
            Assert.Equal("Gate", dal.GetModel(a.ID).ADDR);

            a.STATE = "1";
            a.PHOTO = "gate.jpg";
            // updateStateSql writes STATE and PHOTO, and the new PHOTO is read back by task and
            // RFID.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.updateStateSql(a) }));
            Assert.Equal("gate.jpg", dal.RFIDGetModel(task, a.RFID).PHOTO);
            // UpdateByIdYToState stores the given name in EXTENDCODE2.
            Assert.True(dal.UpdateByIdYToState(a.ID, "Zhou"));
            Assert.Equal("Zhou", dal.GetModel(a.ID).EXTENDCODE2);

            Assert.Equal(2, dal.GetTraList(task).Rows.Count);
            Assert.Equal(2, dal.GetList("t.TASK_ID='" + task + "'").Tables[0].Rows.Count);
            // Ordered by TIME with a page size of 1, page 2 holds b, whose pass was a day after
            // a's.
            Assert.Equal(b.ID, Assert.Single(dal.QueryList(2, 1, "TASK_ID='" + task + "'", "TIME")).ID);

            Assert.True(dal.Delete(a.ID));
            Assert.True(dal.DeleteList("'" + b.ID + "'"));
            Assert.Equal(0, dal.GetRecordCount("TASK_ID='" + task + "'"));
            // After deletion, the RFID lookup is expected to return null.
            Assert.Null(dal.RFIDGetModel(task, a.RFID));
        }

        [Fact]
        public void MarkingByTaskAndSpotMovesTheCounts()
        {
            using (var orgs = new PatrolOrgs())
            {
                string task = Db.NewId();
                var march = NewPass(orgs.Child, task, "N1", "2031-03-05 09:00:00");
                var april = NewPass(orgs.Child, task, "N2", "2031-04-06 09:00:00");
                Assert.True(dal.Add(march) && dal.Add(april));
                // Both passes start with STATE "0", so the counts are 2 to do, 0 done and 0
                // hazards.
                AssertCounts(dal.GetTraCountState(task).Rows[0], 2, 0, 0);

                march.STATE = "1";
                // Setting STATE "1" by task and spot id moves march from to do to done; STATE "2"
                // by spot number moves april to hazards, giving 0, 1, 1.
                Assert.True(dal.UpdateByTaskIdAndSpotId(march));
                april.STATE = "2";
                Assert.True(dal.UpdateByTaskIdAndSpotNo(april));
                AssertCounts(dal.GetTraCountState(task).Rows[0], 0, 1, 1);

                // The extra filter is appended with its own leading " and ", and a row is expected
                // for each of the 12 months of 2031.
                DataTable months = dal.StatisticsTra(orgs.Root, "2031", " and TASK_ID='" + task + "'");
                Assert.Equal(12, months.Rows.Count);
                AssertCounts(months.Select("MONTH='3月'")[0], 0, 1, 0);
                AssertCounts(months.Select("MONTH='4月'")[0], 0, 0, 1);
                AssertCounts(months.Select("MONTH='5月'")[0], 0, 0, 0);

                string under = "find_in_set(t.org_id, s.cids) and t.TASK_ID='" + task + "'";
                // For 2031-01 to 2031-12 both passes count; starting at 2031-04 drops the March
                // pass; ending at 2031-04 still keeps the April 6 pass, so the end month is
                // counted in full.
                AssertCounts(dal.StatisticsTra2(orgs.Root, "2031-01", "2031-12", under).Rows[0], 0, 1, 1);
                AssertCounts(dal.StatisticsTra2(orgs.Root, "2031-04", "2031-12", under).Rows[0], 0, 0, 1);
                AssertCounts(dal.StatisticsTra2(orgs.Root, "2031-01", "2031-04", under).Rows[0], 0, 1, 1);

                // the wrong organisation or spot changes nothing
                march.ORG_ID = orgs.Root;
                // March's organisation no longer matches its stored row, so the update finds
                // nothing and returns false.
                Assert.False(dal.UpdateByTaskIdAndSpotId(march));
                april.EXTENDCODE1 = "N9";
                // Spot number "N9" matches no stored pass, so nothing is updated.
                Assert.False(dal.UpdateByTaskIdAndSpotNo(april));
                // The passes are removed with raw SQL by task id.
                Db.Run("delete from FIRE_PATROL_TRAJECTORY where TASK_ID='" + task + "'");
            }
        }

        private static void AssertCounts(DataRow row, int todo, int done, int hazard)
        {
            // The count columns are converted to Int64 before comparing, so the check does not
            // depend on the integer type the query returns; WXC, WYH and YYH map to to do, done
            // and hazards.
            Assert.Equal(new long[] { todo, done, hazard }, new[] { System.Convert.ToInt64(row["WXC"]), System.Convert.ToInt64(row["WYH"]), System.Convert.ToInt64(row["YYH"]) });
        }
    }
}
