/*
 * Integration tests for the weekly recipe plan, day record and simple recipe DALs. Each test
 * writes rows under a fresh organisation id, then reads, updates, lists and deletes them. This is
 * done through each DAL's own methods or through its SQL builder methods, whose CommonSql results
 * MySqlHelper.ExecuteSqlTran runs as one transaction. The last test shows that one failing
 * statement leaves nothing from its batch in place, so a plan and its days are written together or
 * not at all.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL.OA;
using ZalbeNo.Model.OA;
using Plan = ZalbeNo.Model.OA.OA_RECIPE_PLAN;
using Record = ZalbeNo.Model.OA.OA_RECIPE_RECORD;
using Simple = ZalbeNo.Model.OA.OA_SIMPLERECIPE_RECORD;

namespace ZalbeNo.OracleDAL.Tests.OA
{
    public class OaRecipeTests
    {
        private readonly IOA_RECIPE_PLAN plans = new ZalbeNo.OracleDAL.OA.OA_RECIPE_PLAN();
        private readonly IOA_RECIPE_RECORD records = new ZalbeNo.OracleDAL.OA.OA_RECIPE_RECORD();
        private readonly IOA_SIMPLERECIPE_RECORD simple = new ZalbeNo.OracleDAL.OA.OA_SIMPLERECIPE_RECORD();

        /// <summary>
        /// Builds a day record for a plan. Only the date and breakfast differ between days, and
        /// BREAKFAST_ID is fixed.
        /// </summary>
        private static Record NewDay(string org, string plan, string date, string breakfast)
        {
            return new Record { ID = Db.NewId(), PLAN_ID = plan, ORG_ID = org, R_DATE = date, R_WEEK = "1", BREAKFAST = breakfast, BREAKFAST_ID = "d1", BREAKFAST_NAME = breakfast };
        }

        [Fact]
        public void PlanRecordsReadsChangesListsPastPlansAndDeletes()
        {
            string org = Db.NewId();
            Plan week49 = new Plan { ID = Db.NewId(), NAME = "2026-49", ORG_ID = org, STATE = "0", U_ID = "u1", U_NAME = "cook" };
            Plan week50 = new Plan { ID = Db.NewId(), NAME = "2026-50", ORG_ID = org, STATE = "0" };
            Assert.True(plans.Add(week49));
            Assert.True(plans.Add(week50));

            Plan read = plans.GetModel(week49.ID);
            Assert.Equal("cook", read.U_NAME);
            read.STATE = "1";
            Assert.True(plans.Update(read));
            Assert.Equal("1", plans.GetModel(week49.ID).STATE);

            // GetPastRecipes is expected to list the organisation's plans with the later name
            // first.
            Assert.Equal(new[] { "2026-50", "2026-49" }, plans.GetPastRecipes(org).Rows.Cast<DataRow>().Select(r => (string)r["NAME"]).ToArray());
            Assert.Equal(2, plans.GetRecordCount("ORG_ID='" + org + "'"));
            Assert.Equal(2, plans.GetList("ORG_ID='" + org + "'").Tables[0].Rows.Count);
            // With bounds 1 and 2 the page holds a single plan.
            Assert.Single(plans.GetListByPage("ORG_ID='" + org + "'", "", 1, 2).Tables[0].Rows.Cast<DataRow>());

            Assert.True(plans.Delete(week49.ID));
            Assert.True(plans.DeleteList("'" + week50.ID + "'"));
            Assert.False(plans.Exists(week50.ID));
        }

        [Fact]
        public void DayRecordsReadsChangesAndDeletes()
        {
            string org = Db.NewId(), plan = Db.NewId();
            Record monday = NewDay(org, plan, "2026-12-07", "porridge");
            Record tuesday = NewDay(org, plan, "2026-12-08", "noodles");
            Assert.True(records.Add(monday));
            Assert.True(records.Add(tuesday));

            Record read = records.GetModel(monday.ID);
            Assert.Equal("porridge", read.BREAKFAST_NAME);
            read.LUNCH = "rice, fish";
            Assert.True(records.Update(read));
            Assert.Equal("rice, fish", records.GetModel(monday.ID).LUNCH);
            Assert.Equal(2, records.GetRecordCount("PLAN_ID='" + plan + "'"));
            Assert.Equal("noodles", records.GetList("PLAN_ID='" + plan + "' and R_DATE='2026-12-08'").Tables[0].Rows[0]["BREAKFAST"]);

            Assert.True(records.Delete(monday.ID));
            Assert.True(records.DeleteList("'" + tuesday.ID + "'"));
            Assert.False(records.Exists(tuesday.ID));
        }

        [Fact]
        public void SimpleRecipeRecordsReadsChangesKeepsItsAttachmentAndDeletes()
        {
            string org = Db.NewId();
            Simple week49 = new Simple { Id = Db.NewId(), Name = "week 49", AttachmentURL = "w49.pdf", CreateBy = "u1", Creator = "cook", CreateDateTime = "2026-12-01 09:00:00", OrgId = org, State = "0", YEAR = "2026", WEEK = "49" };
            Simple week50 = new Simple { Id = Db.NewId(), Name = "week 50", AttachmentURL = "w50.pdf", OrgId = org, State = "0", YEAR = "2026", WEEK = "50" };
            Assert.True(simple.Add(week49));
            // The second week is inserted through getInsertRecordSql inside a transaction instead
            // of through Add.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { simple.getInsertRecordSql(week50) }));

            Simple read = simple.GetModel(week49.Id);
            Assert.Equal("w49.pdf", read.AttachmentURL);
            read.Remarks = "no fish";
            read.Updater = "chef";
            Assert.True(simple.Update(read));
            // Remarks and Updater set by Update must both be read back.
            Assert.Equal("no fish chef", simple.GetModel(week49.Id).Remarks + " " + simple.GetModel(week49.Id).Updater);

            // an update without an attachment keeps the one there is
            week50.Name = "week 50, revised";
            week50.AttachmentURL = null;
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { simple.getUpdateRecordSql(week50) }));
            Assert.Equal("week 50, revised w50.pdf", simple.GetModel(week50.Id).Name + " " + simple.GetModel(week50.Id).AttachmentURL);
            week50.AttachmentURL = "w50b.pdf";
            // A non-null attachment does replace the stored one.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { simple.getUpdateRecordSql(week50) }));
            Assert.Equal("w50b.pdf", simple.GetModel(week50.Id).AttachmentURL);

            Assert.Equal(2, simple.GetRecordCount("ORGID='" + org + "'"));
            // Sorted by WEEK descending, bounds 0 and 1 return week 50 first.
            Assert.Equal("50", simple.GetListByPage("ORGID='" + org + "'", "WEEK desc", 0, 1).Tables[0].Rows[0]["WEEK"]);
            Assert.Equal(2, simple.GetList("ORGID='" + org + "'").Tables[0].Rows.Count);

            Assert.True(simple.Exists(week49.Id));
            Assert.True(simple.Delete(week49.Id));
            Assert.True(simple.DeleteList("'" + week50.Id + "'"));
            Assert.False(simple.Exists(week50.Id));
        }

        [Fact]
        public void ExistsNameReportsANameUsedInTheSameOrganisation()
        {
            string org = Db.NewId();
            Plan plan = new Plan { ID = Db.NewId(), NAME = "2026-49", ORG_ID = org, STATE = "0" };
            Assert.True(plans.Add(plan));
            Assert.True(plans.ExistsNAME("2026-49", org));
            Assert.False(plans.ExistsNAME("2026-50", org));
            // The same name under another organisation does not count, and after the delete the
            // name is free again.
            Assert.False(plans.ExistsNAME("2026-49", Db.NewId()));
            Assert.True(plans.Delete(plan.ID));
            Assert.False(plans.ExistsNAME("2026-49", org));
        }

        [Fact]
        public void PlanWithItsDaysIsWrittenByTheSqlBuildersInOneTransaction()
        {
            string org = Db.NewId();
            Plan plan = new Plan { ID = Db.NewId(), NAME = "2026-50", ORG_ID = org, STATE = "0" };
            Record monday = NewDay(org, plan.ID, "2026-12-07", "porridge");
            Record clash = NewDay(org, plan.ID, "2026-12-08", "noodles");
            // The clashing day reuses the first day's ID, so its insert fails and none of the
            // batch remains, not even the plan.
            clash.ID = monday.ID;
            Assert.False(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { plans.getInsertPlanSql(plan), records.getInsertRecordSql(monday), records.getInsertRecordSql(clash) }));
            Assert.False(plans.Exists(plan.ID));

            Record tuesday = NewDay(org, plan.ID, "2026-12-08", "noodles");
            // Retrying with the same plan id succeeds because nothing from the failed batch was
            // kept.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { plans.getInsertPlanSql(plan), records.getInsertRecordSql(monday), records.getInsertRecordSql(tuesday) }));
            Assert.Equal(2, records.GetRecordCount("PLAN_ID='" + plan.ID + "'"));

            plan.STATE = "1";
            monday.BREAKFAST = "eggs";
            // The update builders for the plan and for a day run together in one transaction.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { plans.getUpdatePlanSql(plan), records.getUpdateRecordSql(monday) }));
            Assert.Equal("1", plans.GetModel(plan.ID).STATE);
            Assert.Equal("eggs", records.GetModel(monday.ID).BREAKFAST);

            // DeleteList takes a comma-separated list of quoted ids and removes both days at once.
            Assert.True(records.DeleteList("'" + monday.ID + "','" + tuesday.ID + "'"));
            Assert.True(plans.Delete(plan.ID));
        }
    }
}
