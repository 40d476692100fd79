/*
 * Integration tests that run the staff data-access layer against a live database and check what it
 * reads back after raw SQL or its own writes. Each test makes a fresh organisation id with
 * Db.NewId, keys every row it writes to that id, and calls Clean as its last step. AddPerson is
 * the common way to insert a person and get back the stored model. The only shared member is the
 * dal field.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.OA;
using ZalbeNo.Model.TBL;
using ZalbeNo.OracleDAL.TBL;

namespace ZalbeNo.OracleDAL.Tests
{
    public class SysEmpTests
    {
        /// <summary>
        /// Declared as the SysEmpIDAL interface but backed by SysEmpDAL, so every call below goes
        /// through the concrete implementation.
        /// </summary>
        private readonly SysEmpIDAL dal = new SysEmpDAL();

        /// <summary>
        /// Inserts through AddEmp, then re-reads by USERS_UID so the returned model carries stored
        /// values such as ID and ORG_NAME. EMP_NUM equals the name, and NATION is "N" plus the
        /// first six characters of org, so org must be at least six characters long or Substring
        /// throws.
        /// </summary>
        private TBL_SYS_EMP_Model AddPerson(string org, string dept, string name, string work = "1")
        {
            var m = new TBL_SYS_EMP_Model { USERS_UID = Db.NewId(), EMP_NAME = name, EMP_NUM = name, ORG_ID = org, DEPT_ID = dept, IDNUMBER = Db.NewId(), IS_DEL = "0", IS_ADMIN = "0", IS_WORK = work, NATION = "N" + org.Substring(0, 6), ALL_ANNUAL_LEAVE = 10m, AVAILABLE_ANNUAL_LEAVE = 7.5m, BLOOD_TYPE = "A", ACCESSALLOWEDMODE = 1 };
            Assert.True(dal.AddEmp(m));
            return dal.GetModelByUID(m.USERS_UID);
        }

        /// <summary>
        /// The FIRE_ORG delete also matches PID, which removes department rows whose parent is org.
        /// Leave and dictionary rows are deleted by the tests that insert them.
        /// </summary>
        private static void Clean(string org)
        {
            Db.Run("delete from TBL_SYS_EMP where ORG_ID='" + org + "'");
            Db.Run("delete from TBL_SYS_USERS where ORG_ID='" + org + "'");
            Db.Run("delete from FIRE_ORG where ORG_ID='" + org + "' or PID='" + org + "'");
        }

        [Fact]
        public void RecordsFindsChangesPagesAndDeletesStaff()
        {
            string org = Db.NewId();
            Db.Run("insert into FIRE_ORG (ORG_ID, PID, ORG_NAME, TYPE) values ('" + org + "','0','Brigade','0')");
            TBL_SYS_EMP_Model zhang = AddPerson(org, null, "Zhang");
            TBL_SYS_EMP_Model li = AddPerson(org, null, "Li");
            // ORG_NAME is never set on the model, so "Brigade" can only come from the FIRE_ORG row
            // inserted above.
            Assert.Equal("Brigade", zhang.ORG_NAME);
            Assert.Equal(7.5m, zhang.AVAILABLE_ANNUAL_LEAVE);
            // Both lookups are scoped to the organisation and must resolve to the same row as the
            // one AddPerson returned.
            Assert.Equal(li.ID, dal.GetModelByIDnumber(org, li.IDNUMBER).ID);
            Assert.Equal(li.ID, dal.GetModelByName(org, "Li").ID);

            zhang.EMP_MOBILE = "13800000000";
            Assert.True(dal.EditEmp(zhang));
            Assert.True(dal.UPDPOLByID("P2", zhang.ID));
            // updateCid is keyed by USERS_UID, while EditEmp and UPDPOLByID identify the row by
            // ID.
            Assert.True(dal.updateCid(zhang.USERS_UID, "cid-1"));
            TBL_SYS_EMP_Model read = dal.GetModelByID(zhang.ID);
            Assert.Equal("13800000000", read.EMP_MOBILE);
            Assert.Equal("P2", read.POL);
            Assert.Equal("cid-1", read.CID);
            // BLOOD_TYPE and ACCESSALLOWEDMODE were set only at insert, so these checks show the
            // edit and updates left them unchanged.
            Assert.Equal("A", read.BLOOD_TYPE);
            Assert.Equal(1, read.ACCESSALLOWEDMODE);

            string where = "ORG_ID='" + org + "'";
            Assert.Equal(2, dal.GetRecordCount(where));
            // Both numbers are 1 and two rows match, yet exactly one row comes back, so paging
            // limits the result.
            List<TBL_SYS_EMP_Model> page = dal.QueryList(1, 1, where, null);
            Assert.Single(page);
            // Sorted by EMP_NAME, "Li" comes before "Zhang", so the single row on the first page
            // is Li.
            Assert.Equal("Li", dal.QueryEmp(1, 1, where, "EMP_NAME").Single().EMP_NAME);
            // An empty filter still yields one row, because this test has just inserted rows into
            // the table.
            Assert.Single(dal.QueryEmp(1, 1, "", null));
            // The names are sorted before comparing, so the order the DAL returns them in does not
            // matter.
            Assert.Equal(new[] { "Li", "Zhang" }, dal.getEmpListByOrgId(org, "1").Select(e => e.EMP_NAME).OrderBy(n => n));

            // These are hard deletes, which is why the count drops to 0; DelEmp further down only
            // flags the row.
            Assert.True(dal.Delete(zhang.ID));
            Assert.True(dal.DeleteByUid(li.USERS_UID));
            Assert.Equal(0, dal.GetRecordCount(where));
            Clean(org);
        }

        [Fact]
        public void PersonAddedWithoutAnAdminFlagIsFoundAsStaff()
        {
            string org = Db.NewId();
            Db.Run("insert into FIRE_ORG (ORG_ID, PID, ORG_NAME, TYPE) values ('" + org + "','0','Brigade','0')");
            var m = new TBL_SYS_EMP_Model { USERS_UID = Db.NewId(), EMP_NAME = "Zhang", ORG_ID = org, IS_DEL = "0" };
            // Add is called instead of AddEmp, and IS_ADMIN and IS_WORK are left unset on the
            // model.
            Assert.True(dal.Add(m));
            Assert.Equal("Zhang", dal.GetModelByUID(m.USERS_UID).EMP_NAME);
            Assert.Single(dal.GetTable("ORG_ID='" + org + "'").Rows);
            // ZS is still 1, so the total counts a person whose admin and work flags were never
            // set.
            Assert.Equal(1L, System.Convert.ToInt64(dal.personSta("ORG_ID='" + org + "'").Rows[0]["ZS"]));
            Clean(org);
        }

        [Fact]
        public void StaffTreeHangsEachPersonUnderItsDepartmentOrOrganisation()
        {
            string org = Db.NewId(), dept = Db.NewId();
            // The org row sits under root '0' with TYPE '0', and the department row has the org as
            // its parent with TYPE '1'.
            Db.Run("insert into FIRE_ORG (ORG_ID, PID, ORG_NAME, TYPE, SORT) values ('" + org + "','0','Brigade','0','1'),('" + dept + "','" + org + "','Duty office','1','2')");
            TBL_SYS_EMP_Model inDept = AddPerson(org, dept, "Zhang");
            // Li's department is an empty string rather than null, and Li is expected to hang
            // directly under the organisation.
            TBL_SYS_EMP_Model noDept = AddPerson(org, "", "Li");

            // Both tree builders must give the same shape; the second one takes a list of org ids
            // that are already quoted.
            foreach (DataTable tree in new[] { dal.getOrgDeptEmpTreeByOrgId(org), dal.getOrgAndDeptEmpByOrgIds("'" + org + "'") })
            {
                // ToDictionary throws on a repeated id, so this also checks that node ids are
                // unique. The 4 nodes are the org, the department and the two people.
                Dictionary<string, DataRow> nodes = tree.Rows.Cast<DataRow>().ToDictionary(r => r["id"].ToString());
                Assert.Equal(4, nodes.Count);
                Assert.Equal("org", nodes[org]["TYPE"]);
                Assert.Equal("dept", nodes[dept]["TYPE"]);
                Assert.Equal(org, nodes[dept]["pid"]);
                Assert.Equal(dept, nodes[inDept.USERS_UID]["pid"]);
                Assert.Equal(org, nodes[noDept.USERS_UID]["pid"]);
            }
            Assert.Equal(new[] { "Zhang" }, dal.getEmpListByDeptId(dept, "1").Select(e => e.EMP_NAME));
            Assert.Equal(new[] { "Li" }, dal.getEmpListByOrgIdAndDeptisNull(org, "1").Select(e => e.EMP_NAME));
            Clean(org);
        }

        [Fact]
        public void PersonTakenOffDutyLeavesTheOnDutyCount()
        {
            string org = Db.NewId();
            Db.Run("insert into FIRE_ORG (ORG_ID, PID, ORG_NAME, TYPE) values ('" + org + "','0','Brigade','0')");
            TBL_SYS_EMP_Model zhang = AddPerson(org, null, "Zhang");
            TBL_SYS_EMP_Model li = AddPerson(org, null, "Li");
            TBL_SYS_EMP_Model wang = AddPerson(org, null, "Wang");
            string where = "ORG_ID='" + org + "'";
            // All three people have IS_WORK "1" from AddPerson, so ZG is 3.
            Assert.Equal(3L, System.Convert.ToInt64(dal.personSta(where).Rows[0]["ZG"]));

            zhang.IS_WORK = "4";
            Assert.True(dal.EditEmpIswork(zhang));
            // EditEmpIsworks takes the uid with a "u_" prefix, not the bare USERS_UID.
            Assert.True(dal.EditEmpIsworks("u_" + li.USERS_UID, "3"));
            DataRow sta = dal.personSta(where).Rows[0];
            Assert.Equal(1L, System.Convert.ToInt64(sta["ZG"]));
            Assert.Equal(1L, System.Convert.ToInt64(sta["QJ"]));
            Assert.Equal(1L, System.Convert.ToInt64(sta["XJ"]));
            // Zhang now has code "4" and Li code "3", and they land one each in QJ and XJ. ZS
            // stays 3, so the total ignores duty state.
            Assert.Equal(3L, System.Convert.ToInt64(sta["ZS"]));

            wang.IS_WORK = "2";
            // getEditIsWorkSql only builds a CommonSql; the change happens when ExecuteSqlTran
            // runs it.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getEditIsWorkSql(wang) }));
            // This resets Li to "1" and also overwrites available leave, from 7.5 to 4.5.
            Assert.True(dal.EditEmpIsworks2(li.USERS_UID, "1", 4.5m));
            Assert.Equal(4.5m, dal.GetModelByUID(li.USERS_UID).AVAILABLE_ANNUAL_LEAVE);
            sta = dal.personSta(where).Rows[0];
            // The states are now Li "1", Zhang "4" and Wang "2", giving ZG 1 for Li and JY 1 for
            // Wang.
            Assert.Equal(1L, System.Convert.ToInt64(sta["ZG"]));
            Assert.Equal(1L, System.Convert.ToInt64(sta["JY"]));
            Clean(org);
        }

        [Fact]
        public void LeaveOnTheDayTakesAPersonOutOfTheDutyRatio()
        {
            string org = Db.NewId();
            Db.Run("insert into FIRE_ORG (ORG_ID, PID, ORG_NAME, TYPE) values ('" + org + "','0','Brigade','0')");
            TBL_SYS_EMP_Model zhang = AddPerson(org, null, "Zhang");
            AddPerson(org, null, "Li");
            string leave = Db.NewId();
            // The leave has STATE '1' and runs from March 2 08:00 to March 4 18:00.
            Db.Run("insert into OA_LEAVE (ID, PPL_ID, STATE, S_TIME, E_TIME) values ('" + leave + "','" + zhang.USERS_UID + "','1','2026-03-02 08:00:00','2026-03-04 18:00:00')");

            // The query time lies inside the leave, so of 2 people 1 is on leave and 1 on duty,
            // and 1 of 2 is formatted as "50.00%".
            DataRow day = dal.AppPersonSta2(org, "2026-03-03 10:00:00").Rows[0];
            Assert.Equal(2L, System.Convert.ToInt64(day["sumNum"]));
            Assert.Equal(1L, System.Convert.ToInt64(day["lNum"]));
            Assert.Equal(1L, System.Convert.ToInt64(day["dNum"]));
            Assert.Equal("50.00%", day["dRatio"]);
            // March 5 falls after the leave ends, so no one is counted as on leave.
            Assert.Equal(0L, System.Convert.ToInt64(dal.AppPersonSta2(org, "2026-03-05 10:00:00").Rows[0]["lNum"]));
            Db.Run("delete from OA_LEAVE where ID='" + leave + "'");
            Clean(org);
        }

        [Fact]
        public void DeletingStaffLocksTheirAccountAndClearingRestoresIt()
        {
            // No FIRE_ORG row is inserted here, so AddPerson works without a matching
            // organisation.
            string org = Db.NewId();
            TBL_SYS_EMP_Model zhang = AddPerson(org, null, "Zhang");
            Db.Run("insert into TBL_SYS_USERS (ID, USERS_UID, ORG_ID, USERS_STATE, USERS_PWD) values ('" + Db.NewId() + "','" + zhang.USERS_UID + "','" + org + "','0','old')");
            string state = "select USERS_STATE from TBL_SYS_USERS where USERS_UID='" + zhang.USERS_UID + "'";

            // DelEmp flags the staff row with IS_DEL "1" and sets the account state from "0" to
            // "9".
            Assert.True(dal.DelEmp(zhang.ID, zhang.USERS_UID));
            Assert.Equal("1", dal.GetModelByID(zhang.ID).IS_DEL);
            Assert.Equal("9", Db.Rows(state).Rows[0][0]);
            // ClearDel takes quoted id lists and sets both values back to "0".
            Assert.True(dal.ClearDel("'" + zhang.ID + "'", "'" + zhang.USERS_UID + "'"));
            Assert.Equal("0", dal.GetModelByID(zhang.ID).IS_DEL);
            Assert.Equal("0", Db.Rows(state).Rows[0][0]);

            Assert.True(dal.ResetPwd("new", zhang.USERS_UID));
            Assert.Equal("new", Db.Rows("select USERS_PWD from TBL_SYS_USERS where USERS_UID='" + zhang.USERS_UID + "'").Rows[0][0]);
            // A uid with no account row makes ResetPwd return false.
            Assert.False(dal.ResetPwd("new", Db.NewId()));
            Clean(org);
        }

        [Fact]
        public void ExportsNameDictionaryValuesAndStaffNumbersCountUp()
        {
            string org = Db.NewId(), nation = "N" + org.Substring(0, 6);
            // The dictionary row reuses org as its ID so that it can be deleted by ID at the end.
            // Its DIC_VALUE equals the NATION that AddPerson writes, which is how NATION_NAME
            // resolves to "Han".
            Db.Run("insert into TBL_SYS_DICDETAIL (ID, MOD_CODE, DIC_TEXT, DIC_VALUE) values ('" + org + "','NATIONTYPE','Han','" + nation + "')");
            AddPerson(org, null, "Zhang");
            AddPerson(org, null, "Li");

            // EMP_NUM equals the name, so ordering by it gives Li and then Zhang.
            DataTable export = dal.expExcel(1, 10, "t.ORG_ID='" + org + "'", "t.EMP_NUM");
            Assert.Equal(new[] { "Li", "Zhang" }, export.Rows.Cast<DataRow>().Select(r => r["EMP_NAME"].ToString()));
            Assert.Equal("Han", export.Rows[0]["NATION_NAME"]);
            // With arguments 2 and 1 under the same EMP_NUM order, only the second person, Zhang,
            // comes back.
            DataTable dj = dal.DJexpExcel(2, 1, "t.ORG_ID='" + org + "'", "t.EMP_NUM");
            Assert.Equal("Zhang", Assert.Single(dj.Rows.Cast<DataRow>())["EMP_NAME"]);
            // Only Li is given PROF '19', and XFY counts exactly that one person.
            Db.Run("update TBL_SYS_EMP set PROF='19' where ORG_ID='" + org + "' and EMP_NAME='Li'");
            Assert.Equal(1L, System.Convert.ToInt64(dal.personStrengthSta2("ORG_ID='" + org + "'").Rows[0]["XFY"]));

            // Two calls in a row return consecutive numbers, so each call uses up a number.
            long first = long.Parse(dal.GetEmpNum());
            Assert.Equal(first + 1, long.Parse(dal.GetEmpNum()));
            Db.Run("delete from TBL_SYS_DICDETAIL where ID='" + org + "'");
            Clean(org);
        }
    }
}
