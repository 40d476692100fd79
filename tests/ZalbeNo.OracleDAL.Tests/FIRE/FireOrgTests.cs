/*
 * Tests the organisation data-access class and the database functions it uses, over small trees of
 * org rows (TYPE 0) and department rows (TYPE 1). The helpers turn a function's comma-separated id
 * list into a sorted array, so sets compare without regard to order, and Fn calls a function
 * through a bare select. The tests cover CRUD through both Add and AddOrg, child and parent walks,
 * department trees, and area, user and name lookups, with try/finally cleanup of the rows each one
 * inserts.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL.FIRE;
using ZalbeNo.OracleDAL.FIRE;
using OrgRow = ZalbeNo.Model.FIRE.FIRE_ORG;

namespace ZalbeNo.OracleDAL.Tests
{
    public class FireOrgTests
    {
        private readonly IFIRE_ORG dal = new FIRE_ORG();

        /// <summary>
        /// Null becomes an empty array, and empty entries from stray commas are dropped before
        /// sorting.
        /// </summary>
        private static string[] Set(string ids)
        {
            return (ids ?? "").Split(',', System.StringSplitOptions.RemoveEmptyEntries).OrderBy(x => x).ToArray();
        }

        private static string[] Ids(params string[] ids)
        {
            return ids.OrderBy(x => x).ToArray();
        }

        /// <summary>
        /// Runs the function call as "select call ids" and returns the single value as text.
        /// </summary>
        private static string Fn(string call)
        {
            return Db.Rows("select " + call + " ids").Rows[0]["ids"].ToString();
        }

        [Fact]
        public void RecordsReadsEditsPagesAndDeletes()
        {
            string root = Db.NewId(), first = Db.NewId(), second = Db.NewId();
            Assert.True(dal.AddOrg(new OrgRow { ORG_ID = root, PID = "0", ORG_NAME = "corps", TYPE = 0, SORT = 1 }));
            Assert.True(dal.AddOrg(new OrgRow { ORG_ID = first, PID = root, ORG_NAME = "north brigade", TYPE = 0, SORT = 9, INPREPARATION = 40 }));
            // Add is given no TYPE, so the row reads back with TYPE null.
            Assert.True(dal.Add(new OrgRow { ORG_ID = second, PID = root, ORG_NAME = "south brigade", STATE = "1" }));

            OrgRow read = dal.GetModel(second);
            Assert.Equal("south brigade", read.ORG_NAME);
            Assert.Null(read.TYPE);

            OrgRow edit = dal.GetModel(first);
            edit.ORG_NAME = "north brigade 2";
            edit.SORT = 10;
            edit.INPREPARATION = 41;
            // EditOrg stores the name, SORT and INPREPARATION, which the page read below confirms.
            Assert.True(dal.EditOrg(edit));
            Assert.True(dal.Exists(first));

            string where = "t.PID='" + root + "'";
            // Page 2 of size 1 ordered by name is south, after north.
            List<OrgRow> page = dal.QueryList(2, 1, where, "t.ORG_NAME");
            Assert.Single(page);
            Assert.Equal("south brigade", page[0].ORG_NAME);
            OrgRow top = dal.QueryList(1, 1, where, "t.ORG_NAME")[0];
            Assert.Equal("north brigade 2", top.ORG_NAME);
            // PID_NAME is the parent's name, joined in.
            Assert.Equal("corps", top.PID_NAME);
            Assert.Equal(41, top.INPREPARATION);
            Assert.Equal(2, dal.GetRecordCount("PID='" + root + "'"));
            Assert.Equal(2, dal.GetOrgCount("PID='" + root + "'"));

            // DelOrg takes unquoted ids separated by commas; Delete takes one id.
            Assert.True(dal.DelOrg(first + "," + second));
            Assert.True(dal.Delete(root));
            Assert.False(dal.Exists(root));
            Assert.Equal(0, dal.GetRecordCount("PID='" + root + "'"));
        }

        [Fact]
        public void FunctionsGiveChildrenParentsAndDepartmentsOfAThreeLevelTree()
        {
            // corps R > brigade A > squadron B; department D (with section DD) under A, department BD under B
            string r = Db.NewId(), a = Db.NewId(), b = Db.NewId(), d = Db.NewId(), dd = Db.NewId(), bd = Db.NewId();
            Db.Run("insert into FIRE_ORG(ORG_ID,PID,ORG_NAME,TYPE,SORT) values ('" + r + "','0','R',0,1),('" + a + "','" + r + "','A',0,2),('" + b + "','" + a + "','B',0,3),"
                + "('" + d + "','" + a + "','D',1,4),('" + dd + "','" + d + "','DD',1,5),('" + bd + "','" + b + "','BD',1,6)");
            try
            {
                // The child list includes the starting org itself and every level below it,
                // departments too.
                Assert.Equal(Ids(r, a, b, d, dd, bd), Set(Fn("get_Org_child_list('" + r + "')")));
                Assert.Equal(Ids(b, bd), Set(Fn("get_Org_child_list('" + b + "')")));
                // The OrgIds variant takes several ids and returns the union of their subtrees.
                Assert.Equal(Ids(a, b, d, dd, bd), Set(Fn("get_Org_child_list_OrgIds('" + a + "," + b + "')")));
                // The department list walks only through departments: from a it reaches d and dd
                // but not b, and from r, which has no direct department, only r.
                Assert.Equal(Ids(a, d, dd), Set(Fn("get_Org_child_Dept_list('" + a + "')")));
                Assert.Equal(Ids(r), Set(Fn("get_Org_child_Dept_list('" + r + "')")));
                Assert.Equal(Ids(a, d, dd, b, bd), Set(Fn("get_Org_child_Dept_list_OrgIds('" + a + "," + b + "')")));
                // The parent walk runs from dd up to r, including dd itself.
                Assert.Equal(Ids(dd, d, a, r), Set(Fn("get_Org_Parent_list('" + dd + "')")));
                Assert.Equal(Ids(r), Set(Fn("get_Org_Parent_list('" + r + "')")));

                // GetOrgListTreeByOrgId keeps only TYPE 0 rows of the subtree, and
                // GetDeptListTreeByOrgId keeps only TYPE 1 rows.
                Assert.Equal(Ids(r, a, b), dal.GetOrgListTreeByOrgId(r).Select(o => o.ORG_ID).OrderBy(x => x).ToArray());
                Assert.Equal(Ids(d, dd, bd), dal.GetDeptListTreeByOrgId(r).Select(o => o.ORG_ID).OrderBy(x => x).ToArray());
                // Here the rows come back in the reverse of the SORT values 1 to 6 given at
                // insert.
                Assert.Equal(new[] { bd, dd, d, b, a, r }, dal.GetListTreeByOrgId(r).Select(o => o.ORG_ID).ToArray());
                // The second variant returns only departments directly under a, so dd is left out.
                Assert.Equal(new[] { d }, dal.GetDeptListTreeByOrgId2(a).Select(o => o.ORG_ID).ToArray());
                // The name lookup searches within the given org's subtree: DD is under r but not
                // under b.
                Assert.Equal(dd, dal.getOrgByOrgName("DD", "1", r).ORG_ID);
                Assert.Null(dal.getOrgByOrgName("DD", "1", b));
                // This lookup matches a direct child of a by name and type.
                Assert.Equal(b, dal.getOrgByOrgNamePID(a, "B", "0").ORG_ID);

                DataTable tree = dal.GetDeptTreeByOrgId(a);
                // The tree rows list the departments deepest first, then the org itself, each
                // labelled with its kind.
                Assert.Equal(new[] { dd + " dept", d + " dept", a + " org" }, tree.Rows.Cast<DataRow>().Select(x => x["ID"] + " " + x["TYPE"]).ToArray());
                Assert.Equal(Ids(d, dd), dal.HardGetDeptListTreeByOrgId(a).Rows.Cast<DataRow>().Select(x => x["VALUE"].ToString()).OrderBy(x => x).ToArray());
                // org_ids holds the whole subtree of a, while the superior variants list bd or b
                // up to r.
                Assert.Equal(Ids(a, b, d, dd, bd), Set(dal.GetSubordinateOrgListTreeByOrgId(a).Rows[0]["org_ids"].ToString()));
                Assert.Equal(Ids(bd, b, a, r), Set(dal.GetSuperiorOrgListTreeByOrgId(bd).Rows[0]["org_ids"].ToString()));
                Assert.Equal(Ids(b, a, r), Set(dal.GetSuperiorOrgListTreeByOrgId2(b).Rows[0]["org_ids"].ToString()));

                // a deleted department leaves the tree, and its sections with it
                Assert.True(dal.DelOrg(d));
                // Once D is removed, DD, whose parent it was, no longer appears under a or under
                // r.
                Assert.Equal(new[] { a }, dal.GetDeptTreeByOrgId(a).Rows.Cast<DataRow>().Select(x => x["ID"].ToString()).ToArray());
                Assert.Equal(Ids(a, b, bd), Set(Fn("get_Org_child_list('" + a + "')")));
                Assert.Equal(Ids(bd), dal.GetDeptListTreeByOrgId(r).Select(o => o.ORG_ID).ToArray());
            }
            finally
            {
                dal.DelOrg(string.Join(",", r, a, b, d, dd, bd));
            }
        }

        [Fact]
        public void AreasNamesAndStationsFollowTheOrganisation()
        {
            string org = Db.NewId(), user = Db.NewId(), sta = Db.NewId();
            // The area rows form a chain Province > City > County through PID and AREA_CODE, plus
            // one unrelated row; their fixed ids are removed in the finally block.
            Db.Run("insert into TBL_SYS_AREA(ID,PID,AREA_CODE,AREA_NAME) values (990001,'0','990000','Province'),(990002,'990000','990100','City'),(990003,'990100','990101','County'),(990004,'0','980100','Other')");
            Db.Run("insert into TBL_SYS_USERS(ID,USERS_UID,USERS_NAME) values ('" + user + "','" + user + "','Wang')");
            Db.Run("insert into FIRE_STATION(STA_ID,STA_NAME,ORG_ID) values ('" + sta + "','station','" + org + "')");
            try
            {
                Assert.True(dal.AddOrg(new OrgRow { ORG_ID = org, PID = "0", ORG_NAME = "brigade", TYPE = 0, CITY = "990100", COUNTY = "990101", A_PER = user }));
                // GetModel2 turns the CITY and COUNTY codes into area names and A_PER into the
                // user's name; U_PER is unset and reads as an empty string.
                OrgRow names = dal.GetModel2(org);
                Assert.Equal("City", names.CITY_NAME);
                Assert.Equal("County", names.COUNTY_NAME);
                Assert.Equal("Wang", names.A_PER_NAME);
                Assert.Equal("", names.U_PER_NAME);

                // GetAreaList2 returns the org's city and county codes.
                Assert.Equal(Ids("990100", "990101"), dal.GetAreaList2(org).Rows.Cast<DataRow>().Select(x => x["id"].ToString()).OrderBy(x => x).ToArray());
                Assert.Equal(4, dal.GetAreaList("AREA_CODE in ('990000','990100','990101','980100')").Rows.Count);
                Assert.Equal("City", dal.GetFireOrg("t.ORG_ID='" + org + "'").Tables[0].Rows[0]["area_name"]);
                Assert.Equal(1, dal.GetStaCount("ORG_ID='" + org + "'"));
                // getOrgList2 returns the org as its first row.
                Assert.Equal(org, dal.getOrgList2(org).Rows[0]["id"]);
            }
            finally
            {
                dal.Delete(org);
                Db.Run("delete from TBL_SYS_AREA where ID between 990001 and 990004");
                Db.Run("delete from TBL_SYS_USERS where ID='" + user + "'");
                Db.Run("delete from FIRE_STATION where STA_ID='" + sta + "'");
            }
        }
    }
}
