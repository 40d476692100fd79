/*
 * Tests the permission, role-permission, app, group, group-member, group-grant and user-rule
 * data-access classes. Some DALs come from Db.Create by type name and others are built directly.
 * Each test adds rows under fresh Db.NewId values, edits them, reads them back and deletes them.
 * Several queries set a rule table beside the roles, permissions or users it refers to, and mark
 * held rows with a non-null ID column, so those tests build one held row and one row that is not
 * held and compare the marks. Rows added without a known ID are found again by a direct select
 * through Db.Rows.
 */
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using ZalbeNo.OracleDAL.TBL;

namespace ZalbeNo.OracleDAL.Tests.SysUsers
{
    public class SysPermDalTests
    {
        /// <summary>
        /// Db.Create returns the DAL from its full type name, and the test uses it through its
        /// interface.
        /// </summary>
        private readonly SysPermIDAL dal = Db.Create<SysPermIDAL>("ZalbeNo.OracleDAL.TBL.SysPermDAL");

        [Fact]
        public void RecordsReadsChangesPagesAndDeletesPermissions()
        {
            string app = Db.NewId();
            var view = new TBL_SYS_PERM_Model { ID = Db.NewId(), APP_ID = app, PERM_NAME = "view", PERM_VALUE = "V" };
            var edit = new TBL_SYS_PERM_Model { ID = Db.NewId(), APP_ID = app, PERM_NAME = "edit", PERM_VALUE = "E" };
            Assert.True(dal.Add(view));
            Assert.True(dal.Add(edit));

            TBL_SYS_PERM_Model read = dal.GetModelByID(edit.ID);
            read.PERM_DES = "may change";
            Assert.True(dal.Edit(read));
            Assert.Equal("may change", dal.GetModelByID(edit.ID).PERM_DES);
            // Sorted by PERM_NAME, "edit" comes before "view".
            Assert.Equal(new[] { "edit", "view" }, dal.QueryList(1, 10, "APP_ID='" + app + "'", "PERM_NAME").Select(p => p.PERM_NAME));
            Assert.Equal(2, dal.Count("APP_ID='" + app + "'"));

            Assert.True(dal.Delete(view.ID + "','" + edit.ID));
            // GetModelByAppId returns null once no permission of the app remains.
            Assert.Null(dal.GetModelByAppId(app));
        }
    }

    public class SysRolepermDalTests
    {
        private readonly SysRolepermIDAL dal = Db.Create<SysRolepermIDAL>("ZalbeNo.OracleDAL.TBL.SysRolepermDAL");

        [Fact]
        public void GrantsReadChangeAndDeleteByRole()
        {
            string app = Db.NewId(), r1 = Db.NewId(), r2 = Db.NewId();
            // Add is given no ID, so the row is found again through its role with
            // GetModelByRoleId.
            Assert.True(dal.Add(new TBL_SYS_ROLEPERM_Model { APP_ID = app, ROLE_ID = r1, PERM_ID = "p1" }));
            Assert.True(dal.Add(new TBL_SYS_ROLEPERM_Model { APP_ID = app, ROLE_ID = r2, PERM_ID = "p2" }));

            TBL_SYS_ROLEPERM_Model read = dal.GetModelByRoleId(r1);
            read.PERM_ID = "p3";
            Assert.True(dal.Edit(read));
            Assert.Equal("p3", dal.GetModelByID(read.ID).PERM_ID);
            // After r1's grant changes to p3, sorting by PERM_ID gives p2 then p3.
            Assert.Equal(new[] { "p2", "p3" }, dal.QueryList(1, 10, "APP_ID='" + app + "'", "PERM_ID").Select(p => p.PERM_ID));

            // This Delete takes role IDs, already quoted and comma-joined, and removes every grant
            // of those roles.
            Assert.True(dal.Delete("'" + r1 + "','" + r2 + "'"));
            Assert.Equal(0, dal.Count("APP_ID='" + app + "'"));
        }

        [Fact]
        public void RolePermDatasetMarksThePermissionsOfTheRole()
        {
            string app = Db.NewId(), role = Db.NewId();
            var perms = Db.Create<SysPermIDAL>("ZalbeNo.OracleDAL.TBL.SysPermDAL");
            var granted = new TBL_SYS_PERM_Model { ID = Db.NewId(), APP_ID = app, PERM_NAME = "granted" };
            var other = new TBL_SYS_PERM_Model { ID = Db.NewId(), APP_ID = app, PERM_NAME = "other" };
            perms.Add(granted);
            perms.Add(other);
            dal.Add(new TBL_SYS_ROLEPERM_Model { APP_ID = app, ROLE_ID = role, PERM_ID = granted.ID });

            // RolePermDataset lists permissions with a PERM_ID column that holds the permission's
            // ID when the role has it and DBNull otherwise. Only the two permissions made here are
            // kept, keyed by name.
            var marks = dal.RolePermDataset(app, role).AsEnumerable()
                .Where(r => r["ID"].ToString() == granted.ID || r["ID"].ToString() == other.ID)
                .ToDictionary(r => r["PERM_NAME"].ToString(), r => r["PERM_ID"]);
            Assert.Equal(granted.ID, marks["granted"]);
            Assert.Equal(System.DBNull.Value, marks["other"]);
            dal.Delete(role);
            perms.Delete(granted.ID + "','" + other.ID);
        }
    }

    public class SysAppDalTests
    {
        private readonly SysAppIDAL dal = new SysAppDAL();

        [Fact]
        public void RecordsAppsOncePerCodeReadsChangesAndDeletes()
        {
            string office = Db.NewId(), fire = Db.NewId();
            var a = new TBL_SYS_APP_Model { ID = Db.NewId(), APP_CODE = office, APP_NAME = "Office", APP_STATE = "1" };
            var b = new TBL_SYS_APP_Model { ID = Db.NewId(), APP_CODE = fire, APP_NAME = "Fire", APP_STATE = "1" };
            Assert.True(dal.Add(a));
            Assert.True(dal.Add(b));
            // A second app with the code office is refused, so Add treats APP_CODE as taken once
            // used.
            Assert.False(dal.Add(new TBL_SYS_APP_Model { ID = Db.NewId(), APP_CODE = office }));

            TBL_SYS_APP_Model read = dal.GetModelByAppCode(fire);
            Assert.Equal(b.ID, read.ID);
            read.APP_URL = "/fire";
            Assert.True(dal.Edit(read));
            Assert.Equal("/fire", dal.GetModelByID(b.ID).APP_URL);
            Assert.Equal(2, dal.QueryList(1, 10, "APP_CODE in ('" + office + "','" + fire + "')").Count);

            // This Delete takes app IDs joined by a plain comma.
            Assert.True(dal.Delete(a.ID + "," + b.ID));
            Assert.Null(dal.GetModelByAppCode(office));
        }
    }

    public class SysGroupDalTests
    {
        [Fact]
        public void RecordsReadsChangesAndDeletesGroupsMembersAndGrants()
        {
            string org = Db.NewId();
            SysGroupIDAL groups = new SysGroupDAL();
            Assert.True(groups.Add(new TBL_SYS_GROUP_Model { ORG_ID = org, GROUP_NAME = "Night shift", GROUP_DES = "d" }));
            // Add gets no ID and returns only a flag, so the new group's ID is read back by its
            // ORG_ID with a direct select.
            string id = Db.Rows("select ID from TBL_SYS_GROUP where ORG_ID='" + org + "'").Rows[0][0].ToString();
            TBL_SYS_GROUP_Model group = groups.GetModelByID(id);
            group.GROUP_NAME = "Day shift";
            Assert.True(groups.Edit(group));
            Assert.Equal("Day shift", groups.GetModelByID(id).GROUP_NAME);

            SysGroupUsersIDAL members = new SysGroupUsersDAL();
            Assert.True(members.Add(new TBL_SYS_GROUPUSERS_Model { GROUP_ID = id, USERS_INFO = "u1", USERS_ON = "1" }));
            // The member ID is read back the same way, through its GROUP_ID.
            string memberId = Db.Rows("select ID from TBL_SYS_GROUPUSERS where GROUP_ID='" + id + "'").Rows[0][0].ToString();
            TBL_SYS_GROUPUSERS_Model member = members.GetModelByID(memberId);
            member.USERS_ON = "0";
            Assert.True(members.Edit(member));
            Assert.Equal("0", members.GetModelByID(memberId).USERS_ON);

            GroupRulesIDAL grants = new GroupRulesDAL();
            Assert.True(grants.Add(new TBL_SYS_GROUPRULES_Model { GROUP_ID = id, APP_ID = "A", RULES_TYPE = "2", RULES_ID = "r1" }));
            Assert.True(grants.Add(new TBL_SYS_GROUPRULES_Model { GROUP_ID = id, APP_ID = "A", RULES_TYPE = "1", RULES_ID = "p1" }));
            // Ordered by RULES_TYPE, the type "1" grant comes first, so grantIds[0] is the p1 row.
            var grantIds = Db.Rows("select ID from TBL_SYS_GROUPRULES where GROUP_ID='" + id + "' order by RULES_TYPE").AsEnumerable().Select(r => r[0].ToString()).ToList();
            TBL_SYS_GROUPRULES_Model grant = grants.GetModelByID(grantIds[0]);
            Assert.Equal("p1", grant.RULES_ID);
            grant.RULES_ID = "p2";
            Assert.True(grants.Edit(grant));
            Assert.Equal("p2", grants.GetModelByID(grantIds[0]).RULES_ID);

            // Grants go first, then the member, then the group, and each lookup afterwards returns
            // null.
            Assert.True(grants.Delete(string.Join(",", grantIds)));
            Assert.True(members.Delete(memberId));
            Assert.True(groups.Delete(id));
            Assert.Null(groups.GetModelByID(id));
            Assert.Null(members.GetModelByID(memberId));
            Assert.Null(grants.GetModelByID(grantIds[1]));
        }
    }

    public class SysUSerRulesDalTests
    {
        private readonly SysUSerRulesIDAL dal = new SysUSerRulesDAL();

        [Fact]
        public void RecordsReadsChangesPagesAndDeletesUserRules()
        {
            string app = Db.NewId(), uid = Db.NewId();
            Assert.True(dal.Add(new TBL_SYS_USERSRULES_Model { USERS_UID = uid, APP_ID = app, RULES_TYPE = "2", RULES_ID = "r1" }));
            Assert.True(dal.Add(new TBL_SYS_USERSRULES_Model { USERS_UID = uid, APP_ID = app, RULES_TYPE = "1", RULES_ID = "p1" }));
            // RULES_TYPE desc puts the type "2" rule first, so rule is the r1 row.
            TBL_SYS_USERSRULES_Model rule = dal.QueryList(1, 10, "APP_ID='" + app + "'", "RULES_TYPE desc")[0];
            rule.RULES_ID = "r2";
            Assert.True(dal.Edit(rule));
            Assert.Equal("r2", dal.GetModelByID(rule.ID).RULES_ID);
            Assert.Equal(2, dal.Count("APP_ID='" + app + "'"));

            // Delete with a UID and a type removes only that user's rules of that type, so the
            // type "2" rule remains.
            Assert.True(dal.Delete(uid, "1"));
            Assert.Equal(new[] { "2" }, dal.QueryList(1, 10, "APP_ID='" + app + "'").Select(r => r.RULES_TYPE));
            // The one-argument Delete takes an ID list with its own quotes.
            Assert.True(dal.Delete("'" + rule.ID + "'"));
            Assert.Equal(0, dal.Count("APP_ID='" + app + "'"));
        }

        [Fact]
        public void UserRulesMarkTheRolesAndPermissionsOfTheUser()
        {
            string app = Db.NewId(), uid = Db.NewId(), org = Db.NewId(), r1 = Db.NewId(), r2 = Db.NewId(), p1 = Db.NewId();
            var roles = new SysRoleDAL();
            roles.Add(new TBL_SYS_ROLE_Model { ID = r1, APP_ID = app, ROLE_NAME = "Admin", ORG_ID = org });
            // r2 belongs to another org, so it drops out when getUserRules is given org.
            roles.Add(new TBL_SYS_ROLE_Model { ID = r2, APP_ID = app, ROLE_NAME = "Guest", ORG_ID = Db.NewId() });
            Db.Run("insert into TBL_SYS_PERM (ID, APP_ID, PERM_NAME, ORG_ID) values ('" + p1 + "', '" + app + "', 'view', '" + org + "')");
            dal.Add(new TBL_SYS_USERSRULES_Model { USERS_UID = uid, APP_ID = app, RULES_TYPE = "2", RULES_ID = r1 });
            dal.Add(new TBL_SYS_USERSRULES_Model { USERS_UID = uid, APP_ID = app, RULES_TYPE = "1", RULES_ID = p1 });

            // With type "2", getUserRules lists roles with a RULES_ID column holding the role ID
            // when the user holds it and DBNull otherwise. Type "1" marks permissions the same
            // way.
            var roleMarks = dal.getUserRules(uid, app, "2").AsEnumerable().Where(r => r["ID"].ToString() == r1 || r["ID"].ToString() == r2)
                .ToDictionary(r => r["ID"].ToString(), r => r["RULES_ID"]);
            Assert.Equal(r1, roleMarks[r1]);
            Assert.Equal(System.DBNull.Value, roleMarks[r2]);
            // With the org argument, only the rows of that org come back: r1 but not r2.
            Assert.Equal(new[] { r1 }, dal.getUserRules(uid, app, "2", org).AsEnumerable().Select(r => r["ID"].ToString()));
            Assert.Equal(p1, dal.getUserRules(uid, app, "1", org).Rows.Cast<DataRow>().Single()["RULES_ID"]);

            // DeleteByRulesId removes the links to r1 of type "2". The role is still listed, but
            // its RULES_ID is now DBNull.
            Assert.True(dal.DeleteByRulesId(r1, "2"));
            Assert.Equal(System.DBNull.Value, dal.getUserRules(uid, app, "2", org).Rows[0]["RULES_ID"]);
            // DeleteByUid removes every rule of the user, whatever its type.
            Assert.True(dal.DeleteByUid(uid));
            Assert.Equal(0, dal.Count("USERS_UID='" + uid + "'"));
            roles.Delete(r1 + "','" + r2);
            Db.Run("delete from TBL_SYS_PERM where ID='" + p1 + "'");
        }

        [Fact]
        public void ChooseUserMarksTheUsersHoldingTheRule()
        {
            string app = Db.NewId(), rule = Db.NewId();
            var users = new SysUsersDAL();
            var holder = new TBL_SYS_USERS_Model { USERS_UID = Db.NewId(), USERS_NAME = "Holder" };
            var other = new TBL_SYS_USERS_Model { USERS_UID = Db.NewId(), USERS_NAME = "Other" };
            users.Add(holder);
            users.Add(other);
            dal.Add(new TBL_SYS_USERSRULES_Model { USERS_UID = holder.USERS_UID, APP_ID = app, RULES_TYPE = "2", RULES_ID = rule });

            // ChooseUSer lists users with a rules_user column that holds the user's UID when the
            // user has the rule in the app and DBNull otherwise. The rows are keyed by name for
            // the two users made here.
            var marks = dal.ChooseUSer(app, rule).AsEnumerable()
                .Where(r => r["users_uid"].ToString() == holder.USERS_UID || r["users_uid"].ToString() == other.USERS_UID)
                .ToDictionary(r => r["users_name"].ToString(), r => r["rules_user"]);
            Assert.Equal(holder.USERS_UID, marks["Holder"]);
            Assert.Equal(System.DBNull.Value, marks["Other"]);
            dal.DeleteByUid(holder.USERS_UID);
            users.Delete(holder.USERS_UID + "','" + other.USERS_UID);
        }
    }
}
