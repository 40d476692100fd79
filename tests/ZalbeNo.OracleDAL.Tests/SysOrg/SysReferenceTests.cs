/*
 * Exercises the data-access classes for staff ranks, rank levels, dictionary modules and values,
 * areas, social units and mobile devices against the database. Each test inserts its rows, reads
 * and edits them, and checks counts and paged lists under a filter on a fresh Db.NewId value. It
 * then deletes what it added, including rows written directly with Db.Run into tables whose DAL is
 * not under test. Two cases cross tables: the rank view brings staff details onto rank rows, and
 * the area path walks up parent codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
using ZalbeNo.OracleDAL.TBL;

namespace ZalbeNo.OracleDAL.Tests
{
    public class TblSysEmpPolTests
    {
        private readonly TBL_SYS_EMP_POLIDAL dal = new TBL_SYS_EMP_POLDAL();

        [Fact]
        public void RecordsRanksAndPagesThemWithTheStaffView()
        {
            // The staff row is written by SQL so that the view read by PageListVIEW and CountVIEW
            // has a name, mobile and org to show beside the rank rows.
            string org = Db.NewId(), emp = Db.NewId(), p1 = Db.NewId(), p2 = Db.NewId();
            Db.Run("insert into TBL_SYS_EMP (ID, EMP_NAME, EMP_MOBILE, ORG_ID) values ('" + emp + "','Zhang','139','" + org + "')");
            Assert.True(dal.Add(new TBL_SYS_EMP_POL { ID = p1, PUID = emp, PUNAME = "Zhang", PNOWNAME = "Rank 1", PTYPE = "1", PNOWTIME = new DateTime(2024, 1, 1), ORG_ID = org }));
            Assert.True(dal.Add(new TBL_SYS_EMP_POL { ID = p2, PUID = emp, PUNAME = "Zhang", PNOWNAME = "Rank 2", PTYPE = "1", PNOWTIME = new DateTime(2026, 1, 1), ORG_ID = org }));

            TBL_SYS_EMP_POL read = dal.GetModelByID(p2);
            Assert.Equal(new DateTime(2026, 1, 1), read.PNOWTIME);
            read.PNEXTTIME = new DateTime(2028, 1, 1);
            Assert.True(dal.Edit(read));
            Assert.Equal(new DateTime(2028, 1, 1), dal.GetModelByID(p2).PNEXTTIME);

            string where = "ORG_ID='" + org + "'";
            Assert.Equal(2, dal.Count(where));
            int count = 0;
            // Sorted by PNOWTIME descending, the 2026 rank comes first. Page 1 of size 1 returns
            // only that rank, while count comes back through ref as the full total of 2.
            VIEW_SYS_EMP_POL latest = Assert.Single(dal.PageListVIEW(1, 1, where, "PNOWTIME desc", ref count));
            Assert.Equal(2, count);
            Assert.Equal("Rank 2", latest.PNOWNAME);
            Assert.Equal("139", latest.EMP_MOBILE);
            // The view names the org column ORGID, not ORG_ID.
            Assert.Equal(org, latest.ORGID);
            // CountVIEW accepts a filter on EMP_NAME, a staff column, combined with the rank
            // filter.
            Assert.Equal(2, dal.CountVIEW("EMP_NAME='Zhang' and " + where));
            Assert.Equal(new[] { p1, p2 }, dal.QueryList(1, 10, where, "PNOWTIME").Select(p => p.ID));

            // Deleting p1 again, after it is gone, returns false.
            Assert.True(dal.Delete(p1 + "','" + p2));
            Assert.False(dal.Delete(p1));
            // The view counts zero once the ranks are gone, even though the staff row lives until
            // the last line.
            Assert.Equal(0, dal.CountVIEW(where));
            Db.Run("delete from TBL_SYS_EMP where ID='" + emp + "'");
        }

        [Fact]
        public void ListsRankLevels()
        {
            string org = Db.NewId();
            // The two levels are inserted with Rank 2 first, so only the PNOWLLEVEL sort below can
            // put Rank 1 ahead.
            Db.Run("insert into TBL_SYS_POLLEVEL (ID, PNOWNAME, PNOWLLEVEL, PTYPE, PYEAR, PNEXTNAME, ORG_ID) values ('" + Db.NewId() + "','Rank 2','2','1','3','Rank 3','" + org + "'),('" + Db.NewId() + "','Rank 1','1','1','2','Rank 2','" + org + "')");
            List<TBL_SYS_POLLEVEL> levels = dal.PageListPOLLEVEL("ORG_ID='" + org + "'", "PNOWLLEVEL");
            Assert.Equal(new[] { "Rank 1", "Rank 2" }, levels.Select(l => l.PNOWNAME));
            // PYEAR comes back as a string, here "2" for Rank 1.
            Assert.Equal("2", levels[0].PYEAR);
            Db.Run("delete from TBL_SYS_POLLEVEL where ORG_ID='" + org + "'");
        }
    }

    public class SysDictionaryTests
    {
        private readonly SysDicmodIDAL mods = new SysDicmodDAL();
        private readonly SysDicdetailIDAL details = new SysDicdetailDAL();

        [Fact]
        public void RecordsAModuleWithItsValues()
        {
            string mod = Db.NewId();
            // MOD_CODE is the module key: Edit finds the row by it and GetModelByID takes it. No
            // separate ID has to be read back.
            Assert.True(mods.Add(new TBL_SYS_DICMOD_Model { MOD_CODE = mod, MOD_NAME = "Sex" }));
            Assert.True(mods.Edit(new TBL_SYS_DICMOD_Model { MOD_CODE = mod, MOD_NAME = "Gender" }));
            Assert.Equal("Gender", mods.GetModelByID(mod).MOD_NAME);
            Assert.Single(mods.QueryList(1, 10, "MOD_CODE='" + mod + "'"));

            string m = Db.NewId(), f = Db.NewId();
            Assert.True(details.Add(new TBL_SYS_DICDETAIL_Model { ID = m, MOD_CODE = mod, DIC_TEXT = "Male", DIC_VALUE = "1", DIC_ORDER = "1" }));
            Assert.True(details.Add(new TBL_SYS_DICDETAIL_Model { ID = f, MOD_CODE = mod, DIC_TEXT = "Female", DIC_VALUE = "2", DIC_ORDER = "2" }));
            TBL_SYS_DICDETAIL_Model female = details.GetModelByID(f);
            female.DIC_TEXT = "F";
            Assert.True(details.Edit(female));
            string where = "MOD_CODE='" + mod + "'";
            // DIC_ORDER desc puts the value with order "2" first, which is the renamed "F", then
            // "Male".
            Assert.Equal(new[] { "F", "Male" }, details.QueryList(1, 10, where, "DIC_ORDER desc").Select(d => d.DIC_TEXT));
            // GetList returns a DataSet, and its first table holds both values.
            Assert.Equal(2, details.GetList(where).Tables[0].Rows.Count);
            // QueryJsonList returns JSON text. Page 1 of size 1 sorted by DIC_ORDER holds only the
            // Male entry, which is checked by substring.
            Assert.Contains("\"DIC_TEXT\":\"Male\"", details.QueryJsonList(1, 1, where, "DIC_ORDER"));

            // Values are deleted before their module.
            Assert.True(details.Delete(m + "','" + f));
            Assert.Equal(0, details.Count(where));
            Assert.True(mods.Delete(mod));
            Assert.Null(mods.GetModelByID(mod));
        }
    }

    public class SysAreaTests
    {
        private readonly SysAreaIDAL dal = new SysAreaDAL();

        [Fact]
        public void GivesAnAreasParentsFromTheTopDown()
        {
            // Codes nest by appending two characters per level: code, code+"01", code+"0102". Each
            // row's PID is its parent's code, and the top row's PID is "0".
            string code = Db.NewId().Substring(0, 8);
            Assert.True(dal.Add(new TBL_SYS_AREA_Model { PID = "0", AREA_CODE = code, AREA_NAME = "Province", AREA_LEVEL = "1" }));
            Assert.True(dal.Add(new TBL_SYS_AREA_Model { PID = code, AREA_CODE = code + "01", AREA_NAME = "City", AREA_LEVEL = "2" }));
            Assert.True(dal.Add(new TBL_SYS_AREA_Model { PID = code + "01", AREA_CODE = code + "0102", AREA_NAME = "District", AREA_LEVEL = "3" }));

            // GetPIDS takes a code and a model to fill, and follows the PID links upward. CODE_S
            // and NAME_S list the chain joined by commas from the top down, for example
            // "Province,City,District".
            TBL_SYS_AREA_PID_Model path = dal.GetPIDS(code + "0102", new TBL_SYS_AREA_PID_Model());
            Assert.Equal(code + "," + code + "01," + code + "0102", path.CODE_S);
            Assert.Equal("Province,City,District", path.NAME_S);
            // A top-level code yields only its own name.
            Assert.Equal("Province", dal.GetPIDS(code, new TBL_SYS_AREA_PID_Model()).NAME_S);

            TBL_SYS_AREA_Model city = dal.GetModelByAreaCode(code + "01");
            city.AREA_NAME = "Capital";
            Assert.True(dal.Edit(city));
            // Names are read at call time, so renaming the city changes the middle of the path.
            Assert.Equal("Province,Capital,District", dal.GetPIDS(code + "0102", new TBL_SYS_AREA_PID_Model()).NAME_S);

            string where = "AREA_CODE like '" + code + "%'";
            List<TBL_SYS_AREA_Model> all = dal.QueryList(1, 10, where, "AREA_CODE");
            Assert.Equal(3, all.Count);
            // All three IDs are joined by ',' in the same form that the other Delete calls here
            // use.
            Assert.True(dal.Delete(string.Join("','", all.Select(a => a.ID))));
            Assert.Equal(0, dal.Count(where));
        }
    }

    public class SysSocietyTests
    {
        private readonly SysSocietyIDAL dal = new SysSocietyDAL();

        [Fact]
        public void RecordsChangesPagesAndDeletesSocialUnits()
        {
            string org = Db.NewId();
            Assert.True(dal.Add(new TBL_SYS_SOCIETY_Model { ORG_ID = org, SOC_NAME = "Mall", SOC_CHS2 = "Wu", SOC_CHSTEL2 = "111", IS_DEL = "0" }));
            Assert.True(dal.Add(new TBL_SYS_SOCIETY_Model { ORG_ID = org, SOC_NAME = "School", IS_DEL = "0" }));
            string where = "ORG_ID='" + org + "'";
            List<TBL_SYS_SOCIETY_Model> units = dal.QueryList(1, 10, where, "SOC_NAME");

            units[0].SOC_ADDR = "Main street";
            units[0].SOC_CHSTEL2 = "222";
            Assert.True(dal.Edit(units[0]));
            TBL_SYS_SOCIETY_Model read = dal.GetModelByID(units[0].ID);
            Assert.Equal("Main street", read.SOC_ADDR);
            Assert.Equal("222", read.SOC_CHSTEL2);

            Assert.Equal(2, dal.Count(where));
            // Sorted by SOC_NAME, Mall comes before School, so page 2 of size 1 holds School.
            Assert.Equal("School", Assert.Single(dal.QueryList(2, 1, where, "SOC_NAME")).SOC_NAME);
            // This Delete takes IDs joined by a plain comma.
            Assert.True(dal.Delete(units[0].ID + "," + units[1].ID));
            Assert.Equal(0, dal.Count(where));
        }
    }

    public class SysMobileTests
    {
        private readonly SysMobileIDAL dal = new SysMobileDAL();

        [Fact]
        public void RecordsChangesAndDeletesDevices()
        {
            string uid = Db.NewId();
            Assert.True(dal.Add(new TBL_SYS_MOBILE_Model { USERS_UID = uid, MOBILE_REGID = "reg-1" }));
            Assert.True(dal.Add(new TBL_SYS_MOBILE_Model { USERS_UID = uid, MOBILE_REGID = "reg-2" }));
            string where = "USERS_UID='" + uid + "'";
            List<TBL_SYS_MOBILE_Model> devices = dal.QueryList(1, 10, where, "MOBILE_REGID");
            Assert.Equal(2, devices.Count);

            devices[0].MOBILE_EXT = "android";
            Assert.True(dal.Edit(devices[0]));
            Assert.Equal("android", dal.GetModelByID(devices[0].ID).MOBILE_EXT);
            Assert.True(dal.Delete(devices[0].ID + "," + devices[1].ID));
            // A second delete of an ID already removed returns false.
            Assert.False(dal.Delete(devices[0].ID));
            Assert.Equal(0, dal.Count(where));
        }
    }
}
