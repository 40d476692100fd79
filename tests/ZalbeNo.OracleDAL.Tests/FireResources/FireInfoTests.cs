/*
 * Integration tests for the announcement, building, unit, expert and GIS settings data access
 * classes, each run inside a FireResourceData whose Org, Where and City values tag and filter the
 * rows. Each test adds rows, reads one back, updates it, pages or lists the rows and deletes them.
 * The unit and expert tests also check names joined from the fixture's code and area. The GIS test
 * checks lookups for an organisation alone and together with a child organisation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL.FIRE;
using M = ZalbeNo.Model.FIRE;

namespace ZalbeNo.OracleDAL.Tests
{
    public class FireInfoTests
    {
        [Fact]
        public void AnnouncementsAreRecordedReadChangedPagedAndDeleted()
        {
            using var data = new FireResourceData();
            IFIRE_ANNOUNCEMENT dal = new FIRE.FIRE_ANNOUNCEMENT();
            string a = Db.NewId(), b = Db.NewId();
            // CONTENT is 5000 characters, so the read below shows that long text comes back whole;
            // PRIORITY is a decimal.
            Assert.True(dal.Add(new M.FIRE_ANNOUNCEMENT { ID = a, ORG_ID = data.Org, TITLE = "drill", CONTENT = new string('c', 5000), PRIORITY = 2.5m, RECEIVE_ID = "u1,u2" }));
            Assert.True(dal.Add(new M.FIRE_ANNOUNCEMENT { ID = b, ORG_ID = data.Org, TITLE = "meeting", PRIORITY = 1 }));
            M.FIRE_ANNOUNCEMENT read = dal.GetModel(a);
            Assert.Equal(5000, read.CONTENT.Length);
            read.IS_REVOKE = "1";
            Assert.True(dal.Update(read));
            Assert.Equal("1", dal.DataRowToModel(dal.GetList("ID='" + a + "'").Tables[0].Rows[0]).IS_REVOKE);
            // PRIORITY desc gives 2.5 then 1, so page 2 of size 1 holds the second announcement.
            Assert.Equal("meeting", dal.QueryList(2, 1, data.Where, "PRIORITY desc")[0].TITLE);
            Assert.Equal(2, dal.QueryPage(1, 5, data.Where, null).Rows.Count);
            // With &&, DeleteList runs only if Delete returned true.
            Assert.True(dal.Delete(a) && dal.DeleteList("'" + b + "'"));
            Assert.Equal(0, dal.GetRecordCount(data.Where));
            Assert.False(dal.Exists(a));
        }

        [Fact]
        public void BuildingsAreRecordedReadChangedPagedAndDeleted()
        {
            using var data = new FireResourceData();
            IFIRE_BUILDING dal = new FIRE.FIRE_BUILDING();
            string a = Db.NewId(), b = Db.NewId();
            Assert.True(dal.Add(new M.FIRE_BUILDING { ID = a, ORG_ID = data.Org, BUILDING_NAME = "depot", BUILDING_FINISH = new DateTime(2020, 5, 1), COVERED_AREA = 120.5m }));
            Assert.True(dal.Add(new M.FIRE_BUILDING { ID = b, ORG_ID = data.Org, BUILDING_NAME = "tower", MAX_NUM = 40 }));
            M.FIRE_BUILDING read = dal.GetModel(a);
            // BUILDING_FINISH round-trips as a date, and MAX_NUM below round-trips as a decimal.
            Assert.Equal(new DateTime(2020, 5, 1), read.BUILDING_FINISH);
            read.FIRE_RISK = "high";
            Assert.True(dal.Update(read));
            Assert.Equal(40m, dal.DataRowToModel(dal.GetList("ID='" + b + "'").Tables[0].Rows[0]).MAX_NUM);
            Assert.Equal(2, dal.GetListByPage(data.Where, "", 0, 10).Tables[0].Rows.Count);
            Assert.Equal(2, dal.GetRecordCount(data.Where));
            Assert.True(dal.Delete(a) && dal.DeleteList("'" + b + "'"));
            Assert.False(dal.Exists(b));
        }

        [Fact]
        public void UnitsAreRecordedNamedPagedAndTheTopOnesFound()
        {
            // The fixture is built with a code whose text the joins below are expected to show as
            // UNIT_TYPE_NAME.
            using var data = new FireResourceData("JBDW");
            IFIRE_E_L_UNIT dal = new FIRE.FIRE_E_L_UNIT();
            string[] ids = { Db.NewId(), Db.NewId(), Db.NewId() };
            // Only the third unit's EXTENDCODE1 is the fixture's City, which the area name check
            // below depends on.
            string[] areas = { "y", "x", data.City };
            for (int i = 0; i < 3; i++)
            {
                Assert.True(dal.Add(new M.FIRE_E_L_UNIT { ID = ids[i], ORG_ID = data.Org, NAME = "unit " + i, UNIT_TYPE = data.Code, EXTENDCODE1 = areas[i] }));
            }
            M.FIRE_E_L_UNIT read = dal.GetModel(ids[0]);
            read.PHONE = "110";
            Assert.True(dal.Update(read));
            Assert.Equal("110", dal.DataRowToModel(dal.GetList("ID='" + ids[0] + "'").Tables[0].Rows[0]).PHONE);

            // The 't.' prefix qualifies the fixture's condition with the query's alias. NAME desc
            // puts 'unit 2' first, and its EXTENDCODE1 is City, so BelongToAreaName is 'City '
            // plus City.
            M.FIRE_E_L_UNIT named = dal.QueryList(1, 1, "t." + data.Where, "NAME desc", "JBDW")[0];
            Assert.Equal("City " + data.City, named.BelongToAreaName);
            Assert.Equal("JBDW text", named.UNIT_TYPE_NAME);
            Assert.Equal(3, dal.QueryPage(1, 5, "t." + data.Where, null, "JBDW").Rows.Count);

            // rownum<=2 is Oracle's row limit, appended to the filter; the two units are expected
            // back in descending NAME order with CATEGORY '01'.
            List<M.FIRE_E_L_UNIT> top = dal.QueryTopUnitByOrgId(data.Where + " and rownum<=2");
            Assert.Equal(new[] { "unit 2", "unit 1" }, top.Select(u => u.NAME));
            Assert.Equal("01", top[0].CATEGORY);
            Assert.True(dal.Delete(ids[0]) && dal.DeleteList("'" + ids[1] + "','" + ids[2] + "'"));
            Assert.Equal(0, dal.GetRecordCount(data.Where));
        }

        [Fact]
        public void ExpertsAreRecordedPagedAndTheTopOnesFoundInOrder()
        {
            using var data = new FireResourceData("FIELDTYPE");
            IFIRE_EXPERT dal = new FIRE.FIRE_EXPERT();
            foreach (string name in new[] { "Li", "Chen", "Zhao", "Wang" })
            {
                // No ID is set here, so the generated ID is read back from GetList by name.
                Assert.True(dal.Add(new M.FIRE_EXPERT { NAME = name, FIELD = data.Code, ORG_ID = data.Org, EXTENDCODE1 = data.City }));
            }
            string li = dal.GetList(data.Where + " and NAME='Li'").Tables[0].Rows[0]["ID"].ToString();
            M.FIRE_EXPERT read = dal.GetModel(li);
            read.PROF = "chemistry";
            Assert.True(dal.Update(read));
            Assert.Equal("chemistry", dal.DataRowToModel(dal.GetList("ID='" + li + "'").Tables[0].Rows[0]).PROF);
            Assert.Equal(data.Org, dal.GetModel(li).ORG_ID);

            // Ordered by NAME, page 1 of size 1 holds the alphabetically first expert, with
            // FIELD_NAME and the area name joined from the fixture.
            M.FIRE_EXPERT first = dal.QueryList(1, 1, "t." + data.Where, "NAME")[0];
            Assert.Equal("Chen", first.NAME);
            Assert.Equal("FIELDTYPE text", first.FIELD_NAME);
            Assert.Equal("City " + data.City, first.BelongToAreaName);

            // The third argument caps the rows. NAME desc with 3 drops the alphabetically first
            // name, while the list form with t.NAME and 2 keeps the first two.
            DataTable top = dal.QueryTopExperts("t." + data.Where, "t.NAME desc", 3);
            Assert.Equal(new[] { "Zhao", "Wang", "Li" }, top.AsEnumerable().Select(r => r["NAME"].ToString()));
            List<M.FIRE_EXPERT> topList = dal.QueryTopExpertsList("t." + data.Where, "t.NAME", 2);
            Assert.Equal(new[] { "Chen", "Li" }, topList.Select(e => e.NAME));
            Assert.Equal("02", topList[0].CATEGORY);
            // With no count given, all four experts come back.
            Assert.Equal(4, dal.QueryTopExperts("t." + data.Where, null).Rows.Count);
            Assert.True(dal.Delete(li));
            // The delete list is built from the remaining IDs, each wrapped in quotes.
            Assert.True(dal.DeleteList(string.Join(",", dal.GetList(data.Where).Tables[0].AsEnumerable().Select(r => "'" + r["ID"] + "'"))));
            Assert.Equal(0, dal.GetRecordCount(data.Where));
        }

        [Fact]
        public void GisSettingsAreRecordedAndFoundForAnOrganisationAndItsChildren()
        {
            using var data = new FireResourceData();
            IFIRE_GIS_BASE dal = new FIRE.FIRE_GIS_BASE();
            string child = Db.NewId(), a = Db.NewId(), b = Db.NewId();
            // The child organisation points at the fixture's Org through PID.
            Db.Run("insert into FIRE_ORG (ORG_ID, PID, ORG_NAME, TYPE) values ('" + child + "','" + data.Org + "','Child','0')");
            Assert.True(dal.Add(new M.FIRE_GIS_BASE { ID = a, ORG_ID = data.Org, IP = "10.0.0.2", LON = 113.123456m, LAT = 23.5m }));
            Assert.True(dal.Add(new M.FIRE_GIS_BASE { ID = b, ORG_ID = child, IP = "10.0.0.1" }));
            // BSORT and NAME are set by SQL, with a getting 2 and b getting 1, which fixes the
            // order checked below.
            Db.Run("update FIRE_GIS_BASE set BSORT=2, NAME='main' where ID='" + a + "'");
            Db.Run("update FIRE_GIS_BASE set BSORT=1 where ID='" + b + "'");
            M.FIRE_GIS_BASE read = dal.GetModel(a);
            Assert.Equal(113.123456m, read.LON);
            read.SCALE = 1.5m;
            Assert.True(dal.Update(read));

            // getOrgIdGisBase returns only the given organisation's row, not its child's, carrying
            // the joined ORG_NAME and the updated SCALE.
            M.FIRE_GIS_BASE own = dal.getOrgIdGisBase(data.Org).Single();
            Assert.Equal("main", own.NAME);
            Assert.Equal("Org " + data.City, own.ORG_NAME);
            Assert.Equal(1.5m, own.SCALE);
            // getCampListByOrgId also returns the child's row, ordered by BSORT, so b (1) precedes
            // a (2).
            Assert.Equal(new[] { b, a }, dal.getCampListByOrgId(data.Org).Select(g => g.ID));

            string both = "ORG_ID in ('" + data.Org + "','" + child + "')";
            // Sorted by IP, b's address comes before a's, and the bounds 2 and 2 select only the
            // second row, which is a's.
            DataTable second = dal.GetListByPage(both, "IP", 2, 2).Tables[0];
            Assert.Equal("10.0.0.2", second.Rows.Cast<DataRow>().Single()["IP"]);
            Assert.Equal("10.0.0.1", dal.DataRowToModel(dal.GetList("ID='" + b + "'").Tables[0].Rows[0]).IP);
            Assert.Equal(2, dal.GetRecordCount(both));
            Assert.True(dal.Delete(a) && dal.DeleteList("'" + b + "'"));
            Assert.False(dal.Exists(a));
        }
    }
}
