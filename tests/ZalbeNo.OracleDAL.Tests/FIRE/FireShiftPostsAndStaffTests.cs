/*
 * Integration tests for the shift post and shift staff data access classes. Each test creates two
 * rows tagged with one ORG_ID, reads one back through GetModel, updates it and checks the change.
 * It then counts, lists and pages the rows filtered by that ORG_ID, deletes them and checks they
 * are gone. The staff test stores its second row through a SQL builder run by
 * MySqlHelper.ExecuteSqlTran instead of Add.
 */
using System.Collections.Generic;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.Model.OA;
using ZalbeNo.OracleDAL.FIRE;
using Post = ZalbeNo.Model.FIRE.FIRE_SHIFTSADDR;
using Staff = ZalbeNo.Model.FIRE.FIRE_SHIFTSMANS;

namespace ZalbeNo.OracleDAL.Tests
{
    public class FireShiftPostsAndStaffTests
    {
        [Fact]
        public void PostsAreRecordedReadUpdatedPagedAndDeleted()
        {
            IFIRE_SHIFTSADDR dal = new FIRE_SHIFTSADDR();
            string org = Db.NewId();
            Post gate = new Post { ADDR_ID = Db.NewId(), ADDR_NAME = "gate", ORG_ID = org, IFID = "R1", ADDR_STATE = "0" };
            Post yard = new Post { ADDR_ID = Db.NewId(), ADDR_NAME = "yard", ORG_ID = org, IFID = "R2", ADDR_STATE = "0" };
            Assert.True(dal.Add(gate));
            Assert.True(dal.Add(yard));

            Post read = dal.GetModel(gate.ADDR_ID);
            Assert.Equal("R1", read.IFID);
            read.ADDR_NAME = "main gate";
            Assert.True(dal.Update(read));

            // Filters are raw SQL text, and tying them to this ORG_ID limits the counts and pages
            // to the two rows added here.
            string where = "ORG_ID='" + org + "'";
            // Ordered by ADDR_NAME, the renamed 'main gate' sorts before 'yard', so page 1 of size
            // 1 holds it alone and page 2 below holds 'yard'.
            List<Post> page = dal.QueryList(1, 1, where, "ADDR_NAME");
            Assert.Equal("main gate", Assert.Single(page).ADDR_NAME);
            Assert.Equal("yard", dal.QueryPage(2, 1, where, "ADDR_NAME").Rows[0]["ADDR_NAME"]);
            Assert.Equal(2, dal.GetRecordCount(where));
            Assert.Equal(2, dal.GetList(where).Tables[0].Rows.Count);

            Assert.True(dal.Delete(gate.ADDR_ID));
            // DeleteList takes IDs already wrapped in quotes, as in an SQL in list.
            Assert.True(dal.DeleteList("'" + yard.ADDR_ID + "'"));
            Assert.False(dal.Exists(yard.ADDR_ID));
            Assert.Null(dal.GetModel(yard.ADDR_ID));
        }

        [Fact]
        public void StaffListsAreRecordedInATransactionReadUpdatedAndDeleted()
        {
            IFIRE_SHIFTSMANS dal = new FIRE_SHIFTSMANS();
            string org = Db.NewId();
            Staff wang = new Staff { ID = Db.NewId(), USERS_UID = "u1", EMP_NAME = "Wang", ORG_ID = org };
            Staff li = new Staff { ID = Db.NewId(), USERS_UID = "u2", EMP_NAME = "Li", ORG_ID = org };
            Assert.True(dal.Add(wang));
            // getAddMansSql only builds the insert, and the row exists once ExecuteSqlTran has run
            // it.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getAddMansSql(li) }));

            Staff read = dal.GetModel(li.ID);
            Assert.Equal("Li", read.EMP_NAME);
            read.EMP_MOBILE = "13800000000";
            Assert.True(dal.Update(read));
            Assert.Equal("13800000000", dal.GetModel(li.ID).EMP_MOBILE);
            Assert.Equal(2, dal.GetRecordCount("ORG_ID='" + org + "'"));
            Assert.Equal(2, dal.GetList("ORG_ID='" + org + "'").Tables[0].Rows.Count);

            Assert.True(dal.Delete(wang.ID));
            Assert.True(dal.DeleteList("'" + li.ID + "'"));
            Assert.False(dal.Exists(li.ID));
        }
    }
}
