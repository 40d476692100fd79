/*
 * Tests the department data-access class together with the FIRE_ORG and TBL_SYS_EMP rows it joins
 * with. It checks CRUD, paging with the org name joined in, an org's department list, employee
 * trees and soft deletion through IS_DEL. Each test wraps its assertions in try/finally, so the
 * rows it inserted are removed even when an assertion fails.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.OracleDAL.FIRE;
using Dept = ZalbeNo.Model.FIRE.FIRE_DEPT;

namespace ZalbeNo.OracleDAL.Tests
{
    public class FireDeptTests
    {
        private readonly IFIRE_DEPT dal = new FIRE_DEPT();

        /// <summary>
        /// Reads one column of every row as strings, in row order.
        /// </summary>
        private static string[] Rows(DataTable t, string col)
        {
            return t.Rows.Cast<DataRow>().Select(r => r[col].ToString()).ToArray();
        }

        [Fact]
        public void RecordsReadsUpdatesPagesAndDeletes()
        {
            string org = Db.NewId();
            Dept first = new Dept { ID = Db.NewId(), NAME = "duty office", ORG_ID = org, IS_DEL = "0", EXTENDCODE1 = "1" };
            Dept second = new Dept { ID = Db.NewId(), NAME = "logistics", ORG_ID = org, IS_DEL = "0", EXTENDCODE1 = "2" };
            Db.Run("insert into FIRE_ORG(ORG_ID,PID,ORG_NAME,TYPE) values ('" + org + "','0','brigade',0)");
            try
            {
                Assert.True(dal.Add(first));
                Assert.True(dal.Add(second));

                Dept read = dal.GetModel(first.ID);
                Assert.Equal("duty office", read.NAME);
                read.NAME = "command centre";
                read.U_PER = "admin";
                Assert.True(dal.Update(read));
                Assert.Equal("command centre", dal.GetModel(first.ID).NAME);

                // Page 2 of size 1 ordered by EXTENDCODE1 is logistics ("2"), with ORG_NAME taken
                // from FIRE_ORG.
                List<Dept> page = dal.QueryList(2, 1, "ORG_ID='" + org + "'", "EXTENDCODE1");
                Assert.Single(page);
                Assert.Equal("logistics", page[0].NAME);
                Assert.Equal("brigade", page[0].ORG_NAME);
                Assert.Equal(2, dal.GetRecordCount("ORG_ID='" + org + "'"));
                // Here the value order follows EXTENDCODE1, 1 then 2.
                Assert.Equal(new[] { first.ID, second.ID }, Rows(dal.orgIdGetDeptList(org), "value"));

                Assert.True(dal.Delete(first.ID));
                Assert.True(dal.DeleteList("'" + second.ID + "'"));
                Assert.False(dal.Exists(second.ID));
                // GetModel returns null for an id with no row.
                Assert.Null(dal.GetModel(second.ID));
            }
            finally
            {
                Db.Run("delete from FIRE_ORG where ORG_ID='" + org + "'");
            }
        }

        [Fact]
        public void EmployeeTreesAndADeletedDepartment()
        {
            string org = Db.NewId(), dept = Db.NewId(), other = Db.NewId(), uid = Db.NewId();
            Assert.True(dal.Add(new Dept { ID = dept, NAME = "duty office", ORG_ID = org, IS_DEL = "0", EXTENDCODE1 = "1" }));
            Assert.True(dal.Add(new Dept { ID = other, NAME = "logistics", ORG_ID = org, IS_DEL = "0", EXTENDCODE1 = "2" }));
            // Wang has an account and IS_LEADER 2; Li has a null USERS_UID; Root is the
            // administrator.
            Db.Run("insert into TBL_SYS_EMP(ID,USERS_UID,EMP_NAME,IS_ADMIN,ORG_ID,DEPT_ID,IS_LEADER) values ('" + uid + "','" + uid + "','Wang','0','" + org + "','" + dept + "','2'),"
                + "('" + uid + "x',null,'Li','0','" + org + "','" + dept + "','0'),('" + uid + "y','" + uid + "y','Root','1','" + org + "','" + dept + "','3')");
            try
            {
                // by employee id, every staff member; by user id, only those with an account; never the administrator
                Assert.Equal(new[] { "Li", "duty office", "Wang" }, Rows(dal.getDeptEmpTree(dept), "name"));
                // The uid tree lists the department id, then Wang's uid only.
                Assert.Equal(new[] { dept, uid }, Rows(dal.getDeptEmpUidTree(dept), "id"));
                // GetEmpCount counts all three rows, the administrator included.
                Assert.Equal(3, dal.GetEmpCount("ORG_ID='" + org + "'"));

                // UpdateIsDel only flags the row, so it stays readable, with IS_DEL "1", while the
                // active count drops to 1.
                Assert.True(dal.UpdateIsDel("'" + other + "'", "1"));
                Assert.Equal("1", dal.GetModel(other).IS_DEL);
                Assert.Equal(1, dal.GetRecordCount("ORG_ID='" + org + "' and IS_DEL='0'"));

                // After getDelId, the org's department list keeps only dept.
                Assert.True(dal.getDelId("'" + other + "'"));
                Assert.Equal(new[] { dept }, Rows(dal.orgIdGetDeptList(org), "value"));
                Assert.True(dal.UpdateIsDel("'" + other + "' or", "1"));
            }
            finally
            {
                // Cleanup goes through the DAL for the departments and through raw SQL for the
                // employees.
                dal.DeleteList("'" + dept + "','" + other + "'");
                Db.Run("delete from TBL_SYS_EMP where ORG_ID='" + org + "'");
            }
        }
    }
}
