/*
 * Exercises the fire water-resource data-access classes against the database. Each test opens a
 * FireResourceData fixture in a using block, so it is disposed when the test ends. Each test then
 * adds rows through the DAL, reads them back, updates them, pages them with joined name columns
 * and deletes them. The paging calls prefix the fixture's filter with "t.", while GetRecordCount
 * and GetList take it as it is. The request (_BAK) tests build CommonSql statements with addSql,
 * editSql and updateStateSql and run them through MySqlHelper.ExecuteSqlTran, and one test expects
 * a clashing pair to leave nothing behind.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.Model.OA;
using M = ZalbeNo.Model.FIRE;

namespace ZalbeNo.OracleDAL.Tests
{
    public class FireWaterResourceTests
    {
        [Fact]
        public void HydrantsAreRecordedReadWithTheirNamesPagedAndDeleted()
        {
            // The fixture is given the dictionary type name, and the test later expects the paged
            // IS_COM_NAME to read "ISCOMTYPE text" for the code it hands out.
            using var data = new FireResourceData("ISCOMTYPE");
            IFIRE_HYDRANT dal = new FIRE.FIRE_HYDRANT();
            string a = Db.NewId(), b = Db.NewId();
            Assert.True(dal.Add(new M.FIRE_HYDRANT { ID = a, ORG_ID = data.Org, CITY = data.City, NAME = "h1", IS_COM = data.Code, COORDINATE_TYPE = "1" }));
            // The second hydrant leaves CITY and IS_COM unset, yet it must still be stored and
            // counted, so GetRecordCount below expects 2.
            Assert.True(dal.Add(new M.FIRE_HYDRANT { ID = b, ORG_ID = data.Org, NAME = "h2" }));

            M.FIRE_HYDRANT read = dal.GetModel(a);
            Assert.Equal(data.Code, read.IS_COM);
            read.NAME = "h1 north";
            // Only NAME changes on the read model, so Update must write the other fields back
            // unchanged; the next line checks that COORDINATE_TYPE is still "1".
            Assert.True(dal.Update(read));
            Assert.Equal("1", dal.GetModel(a).COORDINATE_TYPE);
            // DataRowToModel over a GetList row is expected to map IS_COM the same way GetModel
            // does.
            Assert.Equal(data.Code, dal.DataRowToModel(dal.GetList("ID='" + a + "'").Tables[0].Rows[0]).IS_COM);

            // Page 1 of size 1 ordered by NAME holds one row: "h1 north" sorts before "h2", so the
            // renamed hydrant is the one returned, with its joined names.
            List<M.FIRE_HYDRANT> page = dal.QueryList(1, 1, "t." + data.Where, "NAME");
            Assert.Equal("h1 north", page[0].NAME);
            Assert.Equal("Org " + data.City, page[0].ORG_NAME);
            Assert.Equal("City " + data.City, page[0].CITY_NAME);
            Assert.Equal("ISCOMTYPE text", page[0].IS_COM_NAME);
            Assert.Equal(2, dal.GetRecordCount(data.Where));
            Assert.Contains(a, dal.getHydList(data.Org).AsEnumerable().Select(r => r["id"].ToString()));
            // An organisation with no hydrants is expected to give an empty table rather than
            // null.
            Assert.Empty(dal.getHydList(Db.NewId()).Rows);

            Assert.True(dal.Delete(a));
            // DeleteList here takes a list of ids that the caller has already quoted.
            Assert.True(dal.DeleteList("'" + b + "'"));
            Assert.False(dal.Exists(b));
        }

        [Fact]
        public void CranesAreRecordedReadWithTheirNamesPagedAndDeleted()
        {
            using var data = new FireResourceData("ISANTTYPE");
            IFIRE_CRANE dal = new FIRE.FIRE_CRANE();
            string a = Db.NewId(), b = Db.NewId();
            // CRA_HEIGHT is a decimal, and 3.5m must come back unchanged from GetModel.
            Assert.True(dal.Add(new M.FIRE_CRANE { ID = a, ORG_ID = data.Org, CITY = data.City, NAME = "c1", CRA_HEIGHT = 3.5m, IS_ANT = data.Code }));
            Assert.True(dal.Add(new M.FIRE_CRANE { ID = b, ORG_ID = data.Org, NAME = "c2" }));

            M.FIRE_CRANE read = dal.GetModel(a);
            Assert.Equal(3.5m, read.CRA_HEIGHT);
            // Clearing IS_ANT to null and saving it is expected to read back as "" through
            // DataRowToModel, not as null.
            read.IS_ANT = null;
            Assert.True(dal.Update(read));
            // Crane b has no name joins, and GetModel is expected to give a null ORG_NAME here,
            // while the pool test below expects "" from its GetModel.
            Assert.Null(dal.GetModel(b).ORG_NAME);
            Assert.Equal("", dal.DataRowToModel(dal.GetList("ID='" + a + "'").Tables[0].Rows[0]).IS_ANT);

            // Ordered by "NAME desc", "c2" comes first, so row 1 is "c1", the only crane with a
            // CITY and therefore a CITY_NAME.
            DataTable page = dal.QueryPage(1, 5, "t." + data.Where, "NAME desc");
            Assert.Equal("c2", page.Rows[0]["NAME"]);
            Assert.Equal("City " + data.City, page.Rows[1]["CITY_NAME"]);
            // A null order is accepted by QueryList.
            Assert.Equal(2, dal.QueryList(1, 5, "t." + data.Where, null).Count);

            // This call passes the ids unquoted and comma-separated, unlike the other DeleteList
            // calls, and both rows are still expected to go.
            Assert.True(dal.DeleteList(a + "," + b));
            Assert.Equal(0, dal.GetRecordCount(data.Where));
        }

        [Fact]
        public void AnApprovedHydrantRequestKeepsItsOriginalAndChangesState()
        {
            // No type names are needed here; the request tests check state and the kept original
            // rather than dictionary names.
            using var data = new FireResourceData();
            IFIRE_HYDRANT_BAK dal = new FIRE.FIRE_HYDRANT_BAK();
            var request = new M.FIRE_HYDRANT_BAK { ID = Db.NewId(), ORG_ID = data.Org, CITY = data.City, HYD_NO = "H-7", NAME = "gate", STATE = "0", REMARKS = "leaking" };
            // addSql only builds the statement, and ExecuteSqlTran runs it and reports success as
            // a bool.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.addSql(request) }));

            request.REMARKS = "leaking at the base";
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.editSql(request) }));
            // The approval carries only the ID, the new STATE and the check flags, and leaves
            // every other field null.
            var approval = new M.FIRE_HYDRANT_BAK { ID = request.ID, STATE = "1", IS_COM = "1", IS_ANT = "1", IS_LEAK = "0", IS_IMP = "1", IS_DAM = "0", IS_ID = "1", IS_PAINT = "1" };
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.updateStateSql(approval) }));

            // The original is expected to keep HYD_NO and the edited REMARKS while taking STATE
            // and IS_LEAK from the approval, so updateStateSql must not overwrite the other
            // columns with the approval's nulls.
            M.FIRE_HYDRANT_BAK original = dal.GetOriginalModel(request.ID);
            Assert.Equal("H-7", original.HYD_NO);
            Assert.Equal("leaking at the base", original.REMARKS);
            Assert.Equal("1", original.STATE);
            Assert.Equal("0", original.IS_LEAK);
            Assert.Equal("1", dal.GetModel(request.ID).STATE);
            Assert.Equal("City " + data.City, dal.QueryList(1, 5, "t." + data.Where, null)[0].CITY_NAME);
            Assert.Equal("1", dal.DataRowToModel(dal.GetList(data.Where).Tables[0].Rows[0]).IS_PAINT);
            // getHydList names its key column "id" in lower case.
            Assert.Equal(request.ID, dal.getHydList(data.Org).Rows[0]["id"]);
            Assert.Empty(dal.getHydList(Db.NewId()).Rows);

            Assert.True(dal.Delete(request.ID));
            // After Delete, GetOriginalModel is expected to return null rather than an empty
            // model.
            Assert.Null(dal.GetOriginalModel(request.ID));
        }

        [Fact]
        public void AnApprovedCraneRequestKeepsItsOriginalAndChangesState()
        {
            using var data = new FireResourceData();
            IFIRE_CRANE_BAK dal = new FIRE.FIRE_CRANE_BAK();
            var request = new M.FIRE_CRANE_BAK { ID = Db.NewId(), ORG_ID = data.Org, CITY = data.City, CRA_NO = "C-2", ADDR = "pier 4", STATE = "0", FOUND_UNIT = "station 2" };
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.addSql(request) }));
            // As with the hydrant, the approval holds only the ID, STATE and flags; ADDR and
            // FOUND_UNIT must survive it.
            var approval = new M.FIRE_CRANE_BAK { ID = request.ID, STATE = "1", IS_COM = "1", IS_ARP = "0", IS_LEAK = "1" };
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.updateStateSql(approval) }));

            M.FIRE_CRANE_BAK original = dal.GetOriginalModel(request.ID);
            Assert.Equal("pier 4", original.ADDR);
            Assert.Equal("station 2", original.FOUND_UNIT);
            Assert.Equal("1", original.STATE);
            Assert.Equal("1", original.IS_LEAK);
            Assert.Equal("Org " + data.City, dal.QueryList(1, 5, "t." + data.Where, null)[0].ORG_NAME);

            request.STATE = "2";
            // A full Update with the request's own fields sets STATE to "2" after the approval had
            // set "1".
            Assert.True(dal.Update(request));
            Assert.Equal("2", dal.GetModel(request.ID).STATE);
            Assert.Equal(1, dal.GetRecordCount(data.Where));
            Assert.True(dal.DeleteList("'" + request.ID + "'"));
            Assert.False(dal.Exists(request.ID));
        }

        [Fact]
        public void ARequestThatClashesIsNotRecorded()
        {
            using var data = new FireResourceData();
            IFIRE_CRANE_BAK dal = new FIRE.FIRE_CRANE_BAK();
            string id = Db.NewId();
            // Both statements carry the same ID, so the second insert must fail.
            CommonSql first = dal.addSql(new M.FIRE_CRANE_BAK { ID = id, ORG_ID = data.Org, STATE = "0" });
            CommonSql again = dal.addSql(new M.FIRE_CRANE_BAK { ID = id, ORG_ID = data.Org, STATE = "0" });
            // Both run in one transaction, so the failure is expected to undo the first insert as
            // well, and Exists then finds no row.
            Assert.False(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { first, again }));
            Assert.False(dal.Exists(id));
        }

        [Fact]
        public void PoolsAreRecordedReadPagedAndDeleted()
        {
            using var data = new FireResourceData();
            IFIRE_POOL dal = new FIRE.FIRE_POOL();
            string a = Db.NewId(), b = Db.NewId();
            // ALL_CAPACITY is a string while I_HEIGHT and P_NUM are numbers; the second pool sets
            // none of them.
            Assert.True(dal.Add(new M.FIRE_POOL { ID = a, ORG_ID = data.Org, CITY = data.City, NAME = "p1", ALL_CAPACITY = "500", I_HEIGHT = 1.5m, P_NUM = 2 }));
            Assert.True(dal.Add(new M.FIRE_POOL { ID = b, ORG_ID = data.Org, NAME = "p2" }));
            M.FIRE_POOL read = dal.GetModel(a);
            Assert.Equal(1.5m, read.I_HEIGHT);
            // GetModel is expected to leave ORG_NAME as "", so only the paged query fills joined
            // names.
            Assert.Equal("", read.ORG_NAME);
            read.N_CAPACITY = "300";
            Assert.True(dal.Update(read));
            List<M.FIRE_POOL> page = dal.QueryList(1, 5, "t." + data.Where, "NAME");
            Assert.Equal("300", page[0].N_CAPACITY);
            Assert.Equal("City " + data.City, page[0].CITY_NAME);
            // page[1] is "p2", which had no P_NUM, and the paged list is expected to read it as 0
            // rather than null.
            Assert.Equal(0m, page[1].P_NUM);
            Assert.Equal(2, dal.GetList(data.Where).Tables[0].Rows.Count);
            // With &&, DeleteList runs only if Delete succeeded.
            Assert.True(dal.Delete(a) && dal.DeleteList("'" + b + "'"));
            Assert.Equal(0, dal.GetRecordCount(data.Where));
        }

        [Fact]
        public void IntakeWharvesAreRecordedReadPagedAndDeleted()
        {
            using var data = new FireResourceData();
            IFIRE_INTAKE_WHARF dal = new FIRE.FIRE_INTAKE_WHARF();
            string a = Db.NewId(), b = Db.NewId();
            Assert.True(dal.Add(new M.FIRE_INTAKE_WHARF { ID = a, ORG_ID = data.Org, CITY = data.City, NAME = "w1", I_HEIGHT = 2.5m, P_NUM = 3 }));
            Assert.True(dal.Add(new M.FIRE_INTAKE_WHARF { ID = b, ORG_ID = data.Org, NAME = "w2" }));
            M.FIRE_INTAKE_WHARF read = dal.GetModel(a);
            // P_NUM was set from the int 3 and is expected back as the decimal 3m.
            Assert.Equal(3m, read.P_NUM);
            read.SOURCE = "river";
            Assert.True(dal.Update(read));
            // A page of size 1 by NAME returns "w1", the updated wharf, with its new SOURCE and
            // joined ORG_NAME.
            List<M.FIRE_INTAKE_WHARF> page = dal.QueryList(1, 1, "t." + data.Where, "NAME");
            Assert.Equal("river", page[0].SOURCE);
            Assert.Equal("Org " + data.City, page[0].ORG_NAME);
            Assert.Equal("w2", dal.DataRowToModel(dal.GetList("ID='" + b + "'").Tables[0].Rows[0]).NAME);
            // One DeleteList call takes both quoted ids separated by a comma.
            Assert.True(dal.DeleteList("'" + a + "','" + b + "'"));
            Assert.False(dal.Exists(a));
        }

        [Fact]
        public void WaterSourcesAreRecordedReadWithTheirNamesAndDeleted()
        {
            // The fixture gets two type names, and the same data.Code is used for both SOU_TYPE
            // and SOU_FORM, so each name must come from its own dictionary type.
            using var data = new FireResourceData("SOUTYPE", "SOUFORMTYPE");
            IFIRE_WATER_SOURCE dal = new FIRE.FIRE_WATER_SOURCE();
            string a = Db.NewId(), b = Db.NewId();
            Assert.True(dal.Add(new M.FIRE_WATER_SOURCE { ID = a, ORG_ID = data.Org, CITY = data.City, NAME = "lake", SOU_TYPE = data.Code, SOU_FORM = data.Code, CAPACITY = 1000, AREA = 50.5m }));
            Assert.True(dal.Add(new M.FIRE_WATER_SOURCE { ID = b, ORG_ID = data.Org, NAME = "river" }));
            M.FIRE_WATER_SOURCE read = dal.GetModel(a);
            Assert.Equal(50.5m, read.AREA);
            // GetModel leaves SOU_TYPE_NAME as ""; only QueryList below is expected to fill it.
            Assert.Equal("", read.SOU_TYPE_NAME);
            read.QUALITY = "clear";
            Assert.True(dal.Update(read));
            M.FIRE_WATER_SOURCE listed = dal.QueryList(1, 1, "t." + data.Where, "NAME")[0];
            Assert.Equal("clear", listed.QUALITY);
            Assert.Equal("SOUTYPE text", listed.SOU_TYPE_NAME);
            Assert.Equal("SOUFORMTYPE text", listed.SOU_FORM_NAME);
            Assert.Equal(2, dal.GetRecordCount(data.Where));
            Assert.True(dal.Delete(a) && dal.DeleteList("'" + b + "'"));
            // After both deletes, QueryPage is expected to return an empty table.
            Assert.Empty(dal.QueryPage(1, 5, "t." + data.Where, null).Rows);
        }

        [Fact]
        public void HydrantStationsKeepLongTextAndAreDeleted()
        {
            using var data = new FireResourceData();
            IFIRE_HYD_STA dal = new FIRE.FIRE_HYD_STA();
            string a = Db.NewId(), b = Db.NewId();
            // A 1900-character plan checks that long text is stored and read back whole.
            string plan = new string('p', 1900);
            Assert.True(dal.Add(new M.FIRE_HYD_STA { ID = a, ORG_ID = data.Org, NAME = "s1", ALL_CAPACITY = 100, SAFETY_PRE = plan }));
            Assert.True(dal.Add(new M.FIRE_HYD_STA { ID = b, ORG_ID = data.Org, NAME = "s2" }));
            M.FIRE_HYD_STA read = dal.GetModel(a);
            Assert.Equal(plan, read.SAFETY_PRE);
            read.N_CAPACITY = 40;
            Assert.True(dal.Update(read));
            // N_CAPACITY was set as the int 40 and is expected back as 40m.
            Assert.Equal(40m, dal.DataRowToModel(dal.GetList("ID='" + a + "'").Tables[0].Rows[0]).N_CAPACITY);
            Assert.Equal(2, dal.GetRecordCount(data.Where));
            Assert.True(dal.Delete(a) && dal.DeleteList("'" + b + "'"));
            // A list holding only a space around a comma is expected to delete nothing and return
            // false.
            Assert.False(dal.DeleteList(" , "));
        }

        [Fact]
        public void ResourcesAreReadOnly()
        {
            using var data = new FireResourceData();
            IFIRERESOURCE dal = new FIRE.FIRE_RESOURCES();
            string a = Db.NewId();
            // The row is inserted with raw SQL because the test uses the DAL only to read it.
            Db.Run("insert into FIRE_RESOURCES (ID, NUM, NAME, TYPE, ORG_ID, CAPACITY) values ('" + a + "','R1','tank','3','" + data.Org + "','30')");
            // The parameterless GetModel is expected to return a model, not null.
            Assert.NotNull(dal.GetModel());
            M.FIRE_RESOURCES read = dal.DataRowToModel(dal.GetList(data.Where).Tables[0].Rows[0]);
            Assert.Equal("tank", read.NAME);
            Assert.Equal("30", read.CAPACITY);
            // COORDINATE_TYPE was not in the insert, yet it is expected to read back as "0".
            Assert.Equal("0", read.COORDINATE_TYPE);
            Assert.Equal(1, dal.GetRecordCount(data.Where));
            // The row is removed with raw SQL, since the test calls no DAL delete.
            Db.Run("delete from FIRE_RESOURCES where ID='" + a + "'");
        }
    }
}
