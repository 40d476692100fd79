/*
 * Runs the organisation and department data-access classes against the database. Each test adds
 * rows, reads them back, edits them, pages them and deletes them in one ordered sequence. Every
 * row carries a value from Db.NewId, and every count and query filters on that value, so the
 * asserted totals cover only the rows the test wrote. Later steps depend on earlier ones, because
 * the IDs read back after the inserts drive the edit, paging and delete calls.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using ZalbeNo.OracleDAL.TBL;

namespace ZalbeNo.OracleDAL.Tests
{
    public class SysOrgTests
    {
        /// <summary>
        /// xUnit builds the class afresh for each fact, so each test gets its own DAL instance.
        /// </summary>
        private readonly SysOrgIDAL dal = new SysOrgDAL();

        [Fact]
        public void RecordsFindsByCodeChangesPagesAndDeletes()
        {
            // Both org codes extend this prefix, so the LIKE filter below matches only the two
            // rows added here.
            string code = Db.NewId();
            Assert.True(dal.Add(new TBL_SYS_ORG_Model { PID = "0", ORG_CODE = code + "1", ORG_NAME = "Brigade", ORG_TYPE = "1", IS_DEL = "0" }));
            Assert.True(dal.Add(new TBL_SYS_ORG_Model { PID = "0", ORG_CODE = code + "2", ORG_NAME = "Station", IS_DEL = "0" }));

            // Add is given no ID, so the row is found again by its code to learn the ID that Edit
            // and Delete need.
            TBL_SYS_ORG_Model first = dal.GetModelByOrgCode(code + "1");
            Assert.Equal("Brigade", first.ORG_NAME);
            first.ORG_TEL = "119";
            Assert.True(dal.Edit(first));
            Assert.Equal("119", dal.GetModelByID(first.ID).ORG_TEL);

            string where = "ORG_CODE like '" + code + "%'";
            Assert.Equal(2, dal.Count(where));
            // Sorted by ORG_CODE the rows are code+"1" then code+"2". Page 2 with one row per page
            // therefore holds only "Station".
            Assert.Equal("Station", Assert.Single(dal.QueryList(2, 1, where, "ORG_CODE")).ORG_NAME);
            // The argument is the two IDs joined by ',' without outer quotes. The zero count
            // afterwards confirms that both rows went.
            Assert.True(dal.Delete(first.ID + "','" + dal.GetModelByOrgCode(code + "2").ID));
            Assert.Equal(0, dal.Count(where));
            // A lookup by a code that no longer exists gives null.
            Assert.Null(dal.GetModelByOrgCode(code + "1"));
        }
    }

    public class SysDeptTests
    {
        private readonly SysDeptIDAL dal = new SysDeptDAL();

        [Fact]
        public void RecordsChangesCountsStaffAndDeletesLogicallyThenForGood()
        {
            string org = Db.NewId();
            // AddDept and Add both insert departments, and only the second sets ORG_CLASS. Sorting
            // by DEPT_NAME puts Logistics before Operations, so depts[0] is the AddDept row.
            Assert.True(dal.AddDept(new TBL_SYS_DEPT_Model { ORG_ID = org, DEPT_NAME = "Logistics", IS_DEL = "0" }));
            Assert.True(dal.Add(new TBL_SYS_DEPT_Model { ORG_ID = org, ORG_CLASS = "1", DEPT_NAME = "Operations", IS_DEL = "0" }));
            string where = "ORG_ID='" + org + "'";
            List<TBL_SYS_DEPT_Model> depts = dal.QueryList(1, 10, where, "DEPT_NAME");
            Assert.Equal(new[] { "Logistics", "Operations" }, depts.Select(d => d.DEPT_NAME));

            depts[0].DEPT_NAME = "Supply";
            Assert.True(dal.EditDept(depts[0]));
            TBL_SYS_DEPT_Model read = dal.GetModelByID(depts[0].ID);
            Assert.Equal("Supply", read.DEPT_NAME);
            read.ORG_CLASS = "2";
            Assert.True(dal.Edit(read));
            // Neither edit touches IS_DEL, so both rows still count as not deleted.
            Assert.Equal(2, dal.GetRecordCount(where + " and IS_DEL='0'"));

            // A staff row pointing at the first department is written by SQL so that GetEmpCount
            // has one match. The last line removes it.
            Db.Run("insert into TBL_SYS_EMP (ID, ORG_ID, DEPT_ID, IS_DEL) values ('" + Db.NewId() + "','" + org + "','" + depts[0].ID + "','0')");
            Assert.Equal(1, dal.GetEmpCount("DEPT_ID='" + depts[0].ID + "'"));

            // DelDept takes the ID list with its own outer quotes. It sets IS_DEL='1' and keeps
            // the rows, as the next count shows; Delete then removes them for good.
            Assert.True(dal.DelDept("'" + depts[0].ID + "','" + depts[1].ID + "'"));
            Assert.Equal(2, dal.GetRecordCount(where + " and IS_DEL='1'"));
            Assert.True(dal.Delete(depts[0].ID + "','" + depts[1].ID));
            Assert.Equal(0, dal.GetRecordCount(where));
            Db.Run("delete from TBL_SYS_EMP where ORG_ID='" + org + "'");
        }
    }
}
