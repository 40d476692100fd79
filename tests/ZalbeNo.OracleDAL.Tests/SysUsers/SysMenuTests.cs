/*
 * Tests the menu, role-menu, role and tree data-access classes, and how they read each other's
 * rows. Menus come from the shared Menu helper, which the role and tree tests reuse. Role links
 * are added through SysRoleMenuDAL, so queries that combine menus with roles can be checked by
 * which rows they mark as held. Org rows go into FIRE_ORG directly with Db.Run wherever a query
 * needs an org name or a sub-org. Each test filters on fresh Db.NewId values and removes the rows
 * it added.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model;
using ZalbeNo.Model.TBL;
using ZalbeNo.OracleDAL.TBL;

namespace ZalbeNo.OracleDAL.Tests.SysUsers
{
    public class SysMenuDalTests
    {
        private readonly SysMenuIDAL dal = new SysMenuDAL();

        /// <summary>
        /// Builds a menu with a new ID, type "1", and a level taken from its parent: parent "0"
        /// gives level "1", any other parent gives "2". Flag, order and org are optional. For
        /// example, Menu(app, root.ID, "Kid", "1", 1) is a level-2 child with flag "1".
        /// </summary>
        internal static TBL_SYS_MENU_Model Menu(string app, string parent, string title, string flag = "0", int order = 1, string org = null)
        {
            return new TBL_SYS_MENU_Model { ID = Db.NewId(), APP_ID = app, MENU_TITLE = title, MENU_PARENT = parent, MENU_TYPE = "1", MENU_FLAG = flag, MENU_LEVEL = parent == "0" ? "1" : "2", MENU_ORDER = order, ORG_ID = org };
        }

        [Fact]
        public void RecordsReadsChangesPagesAndDeletesMenus()
        {
            string app = Db.NewId();
            var first = Menu(app, "0", "Duty");
            var second = Menu(app, first.ID, "Roster", order: 2);
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));
            // Adding the same menu again, with the same ID, returns false.
            Assert.False(dal.Add(first));

            TBL_SYS_MENU_Model read = dal.GetModelByID(second.ID);
            Assert.Equal("Roster", read.MENU_TITLE);
            read.MENU_TITLE = "Rosters";
            read.MENU_ORDER = 7;
            Assert.True(dal.Edit(read));
            Assert.Equal(7, dal.QueryWhere("MENU_PARENT='" + first.ID + "'").Single().MENU_ORDER);
            // QueryWhere returns null, not an empty list, when nothing matches.
            Assert.Null(dal.QueryWhere("APP_ID='" + Db.NewId() + "'"));

            // Duty has order 1 and the edited Rosters has order 7, so sorting by MENU_ORDER keeps
            // Duty first.
            Assert.Equal(new[] { "Duty", "Rosters" }, dal.QueryList(1, 10, "APP_ID='" + app + "'", "MENU_ORDER").Select(m => m.MENU_TITLE));
            Assert.Equal(2, dal.Count("APP_ID='" + app + "'"));

            Assert.True(dal.Delete(first.ID + "','" + second.ID));
            Assert.Equal(0, dal.Count("APP_ID='" + app + "'"));
        }

        [Fact]
        public void TypegetmenuFindsTheFlowMenusOfEachTypeInTheList()
        {
            string t1 = Db.NewId(), t2 = Db.NewId(), t3 = Db.NewId(), code = Db.NewId();
            // Flow menus fill a different set of fields (Address, Type, OpenMode, size, Code,
            // FLOWTYPE). They are written with flowAdd and flowEdit.
            var leave = new TBL_SYS_MENU_Model { ID = Db.NewId(), MENU_TITLE = "Leave", Address = "/leave", Type = t1, OpenMode = 1, Width = 800, Height = 600, Code = code, FLOWTYPE = 1, AUTHORITYTYPE = "1" };
            var car = new TBL_SYS_MENU_Model { ID = Db.NewId(), MENU_TITLE = "Car", Address = "/car", Type = t2, OpenMode = 0, FLOWTYPE = 1, AUTHORITYTYPE = "1" };
            var other = new TBL_SYS_MENU_Model { ID = Db.NewId(), MENU_TITLE = "Other", Address = "/o", Type = t3, OpenMode = 0, FLOWTYPE = 1, AUTHORITYTYPE = "1" };
            Assert.True(dal.flowAdd(leave));
            Assert.True(dal.flowAdd(car));
            Assert.True(dal.flowAdd(other));

            // typegetmenu takes a comma-separated list of types, so t1,t2 yields Leave and Car but
            // not Other. The IDs are sorted on both sides, so the order the query returns does not
            // matter.
            Assert.Equal(new[] { leave.ID, car.ID }.OrderBy(x => x), dal.typegetmenu(t1 + "," + t2).Select(m => m.ID).OrderBy(x => x));

            TBL_SYS_MENU_Model read = dal.GetModelByCODE(code);
            Assert.Equal(800, read.Width);
            read.MENU_TITLE = "Leave request";
            // Saving a null Width through flowEdit must clear the stored 800, which the read after
            // the edit checks.
            read.Width = null;
            Assert.True(dal.flowEdit(read));
            TBL_SYS_MENU_Model changed = dal.typegetmenu(t1).Single();
            Assert.Equal("Leave request", changed.MENU_TITLE);
            Assert.Null(changed.Width);
            Assert.Null(dal.GetModelByCODE(Db.NewId()));
            // The result is not asserted, because this call only removes the test's rows.
            dal.Delete(leave.ID + "','" + car.ID + "','" + other.ID);
        }
    }

    public class SysRoleMenuDalTests
    {
        private readonly SysRoleMenuIDAL dal = new SysRoleMenuDAL();

        [Fact]
        public void ARolesMenusAreItsRoleMenuRowsAndTheNotVariantsTheOthers()
        {
            string app = Db.NewId(), role = Db.NewId(), m1 = Db.NewId(), m2 = Db.NewId(), m3 = Db.NewId();
            Assert.True(dal.Add(new TBL_SysRoleMenuModel { APP_ID = app, ROLE_ID = role, MENU_ID = m1 }));
            Assert.True(dal.Add(new TBL_SysRoleMenuModel { APP_ID = app, ROLE_ID = role, MENU_ID = m2 }));
            // No DAL call in this test adds NOT rows, so the row is written by SQL.
            // queryDataTableNot and CountNot see only that row.
            Db.Run("insert into TBL_SYS_ROLEMENU_NOT (ID, APP_ID, ROLE_ID, MENU_ID) values ('" + Db.NewId() + "', '" + app + "', '" + role + "', '" + m3 + "')");

            Assert.Equal(new[] { m1, m2 }.OrderBy(x => x), dal.queryDataTable(app, role).AsEnumerable().Select(r => r["MENU_ID"].ToString()).OrderBy(x => x));
            Assert.Equal(new[] { m3 }, dal.queryDataTableNot(app, role).AsEnumerable().Select(r => r["MENU_ID"].ToString()));
            // Both queries return null, not an empty table, when nothing matches the app and role.
            Assert.Null(dal.queryDataTable(Db.NewId(), role));
            Assert.Null(dal.queryDataTableNot(app, Db.NewId()));
            Assert.Equal(2, dal.Count("ROLE_ID='" + role + "'"));
            Assert.Equal(1, dal.CountNot("ROLE_ID='" + role + "'"));

            // Delete and DeleteNot take a role ID, not row IDs, and remove that role's rows from
            // their tables.
            Assert.True(dal.Delete(role));
            Assert.True(dal.DeleteNot(role));
            Assert.Equal(0, dal.Count("ROLE_ID='" + role + "'") + dal.CountNot("ROLE_ID='" + role + "'"));
        }

        [Fact]
        public void DeletingMenusTakesThemOutOfTheRoles()
        {
            string app = Db.NewId(), role = Db.NewId();
            var menu = SysMenuDalTests.Menu(app, "0", "Patrol");
            new SysMenuDAL().Add(menu);
            dal.Add(new TBL_SysRoleMenuModel { APP_ID = app, ROLE_ID = role, MENU_ID = menu.ID });
            SysMenuIDAL menus = new SysMenuDAL();
            // DeleteRoleMenu removes the role links of a menu ID. It returns false once no link is
            // left, as the last assert shows.
            Assert.True(menus.DeleteRoleMenu(menu.ID));
            Assert.True(menus.Delete(menu.ID));
            Assert.Null(dal.queryDataTable(app, role));
            Assert.False(menus.DeleteRoleMenu(menu.ID));
        }
    }

    public class SysRoleDalTests
    {
        private readonly SysRoleIDAL dal = new SysRoleDAL();

        [Fact]
        public void RecordsReadsChangesPagesAndDeletesRoles()
        {
            string app = Db.NewId(), org = Db.NewId();
            // The org row supplies the org_name that QueryDataTable returns next to each role.
            Db.Run("insert into FIRE_ORG (ORG_ID, PID, ORG_NAME, TYPE) values ('" + org + "', '', 'Brigade', '0')");
            var admin = new TBL_SYS_ROLE_Model { ID = Db.NewId(), APP_ID = app, ROLE_NAME = "Admin", ROLE_SYS = "1", ORG_ID = org };
            var guest = new TBL_SYS_ROLE_Model { ID = Db.NewId(), APP_ID = app, ROLE_NAME = "Guest", ROLE_SYS = "0", ORG_ID = org };
            Assert.True(dal.Add(admin));
            Assert.True(dal.Add(guest));

            TBL_SYS_ROLE_Model read = dal.GetModelByID(guest.ID);
            read.ROLE_DES = "read only";
            Assert.True(dal.Edit(read));
            Assert.Equal("read only", dal.GetModelByID(guest.ID).ROLE_DES);
            Assert.Equal(new[] { "Admin", "Guest" }, dal.QueryList(1, 10, "APP_ID='" + app + "'", "ROLE_NAME").Select(r => r.ROLE_NAME));

            // QueryDataTable pages like QueryList but returns a DataTable that also carries
            // org_name. Page 2 of size 1, sorted by name, is Guest, whose org is Brigade.
            DataTable page = dal.QueryDataTable(2, 1, "APP_ID='" + app + "'", "ROLE_NAME");
            Assert.Equal("Guest", page.Rows.Cast<DataRow>().Single()["ROLE_NAME"]);
            Assert.Equal("Brigade", page.Rows[0]["org_name"]);

            Assert.True(dal.Delete(admin.ID + "','" + guest.ID));
            Assert.Equal(0, dal.Count("APP_ID='" + app + "'"));
            Db.Run("delete from FIRE_ORG where ORG_ID = '" + org + "'");
        }

        [Fact]
        public void RolegetMenuMarksTheMenusOfTheRole()
        {
            string app = Db.NewId(), role = Db.NewId();
            var granted = SysMenuDalTests.Menu(app, "0", "Granted");
            var other = SysMenuDalTests.Menu(app, "0", "Other");
            var menus = new SysMenuDAL();
            menus.Add(granted);
            menus.Add(other);
            new SysRoleMenuDAL().Add(new TBL_SysRoleMenuModel { APP_ID = app, ROLE_ID = role, MENU_ID = granted.ID });

            // RolegetMenu lists menus with a menu_id column that holds the menu's ID when the role
            // has it and DBNull otherwise. Only the two menus made here are kept and keyed by id.
            var marks = dal.RolegetMenu(app, role).AsEnumerable()
                .Where(r => r["id"].ToString() == granted.ID || r["id"].ToString() == other.ID)
                .ToDictionary(r => r["id"].ToString(), r => r["menu_id"]);
            Assert.Equal(granted.ID, marks[granted.ID]);
            Assert.Equal(System.DBNull.Value, marks[other.ID]);
            new SysRoleMenuDAL().Delete(role);
            menus.Delete(granted.ID + "','" + other.ID);
        }
    }

    public class ToTreeDalTests
    {
        private readonly ToTreeIDAL dal = new ToTreeDAL();

        [Fact]
        public void AMenuTreeNestsChildrenUnderTheirParents()
        {
            string app = Db.NewId();
            var root = SysMenuDalTests.Menu(app, "0", "Root");
            var kid = SysMenuDalTests.Menu(app, root.ID, "Kid", "1", 1);
            var kid2 = SysMenuDalTests.Menu(app, root.ID, "Kid2", "0", 2);
            var menus = new SysMenuDAL();
            // Menus are added child first, so the tree order cannot come from insertion order.
            menus.Add(kid2); menus.Add(root); menus.Add(kid);

            // GetNodeTree takes the ID, parent and name column names, the table and a filter. It
            // returns a flat list with the parent ahead of its children: Root, then Kid and Kid2.
            List<TreeNodeModel> tree = dal.GetNodeTree("ID", "MENU_PARENT", "MENU_TITLE", "TBL_SYS_MENU", "APP_ID='" + app + "'");
            Assert.Equal(new[] { "Root", "Kid", "Kid2" }, tree.Select(n => n.name));
            // isParent is true for Root, which has children, and false for the leaf Kid.
            Assert.True(tree[0].isParent);
            Assert.False(tree[1].isParent);
            Assert.All(tree.Skip(1), n => Assert.Equal(root.ID, n.pId));
            // chkDisabled is "true" only for Kid, the one menu given flag "1".
            Assert.Equal(new[] { "false", "true", "false" }, tree.Select(n => n.chkDisabled));

            var start = new List<TreeNodeModel> { new TreeNodeModel { id = "top" } };
            // GetTree appends to the list it is given: one start node plus three menus makes 4.
            // GetTree3 starts from an empty list and so returns 3.
            Assert.Equal(4, dal.GetTree("ID", "MENU_PARENT", "MENU_TITLE", "TBL_SYS_MENU", "APP_ID='" + app + "'", start).Count);
            Assert.Equal(3, dal.GetTree3("ID", "MENU_PARENT", "MENU_TITLE", "TBL_SYS_MENU", "APP_ID='" + app + "'", new List<TreeNodeModel>()).Count);
            // Count takes a table and a filter. Root has two children.
            Assert.Equal(2, dal.Count("TBL_SYS_MENU", "MENU_PARENT='" + root.ID + "'"));
            menus.Delete(root.ID + "','" + kid.ID + "','" + kid2.ID);
        }

        [Fact]
        public void TheOrgTreeTakesTheRowsOfTheOrgAndItsSubOrgs()
        {
            string root = Db.NewId(), sub = Db.NewId(), away = Db.NewId(), app = Db.NewId();
            // The orgs are Brigade at the top, Squad under it through PID, and an unrelated Other.
            Db.Run("insert into FIRE_ORG (ORG_ID, PID, ORG_NAME, TYPE) values ('" + root + "', '', 'Brigade', '0'), ('" + sub + "', '" + root + "', 'Squad', '2'), ('" + away + "', '', 'Other', '0')");
            var menus = new SysMenuDAL();
            var a = SysMenuDalTests.Menu(app, "0", "A", org: root);
            var b = SysMenuDalTests.Menu(app, a.ID, "B", org: sub);
            var c = SysMenuDalTests.Menu(app, "0", "C", org: away);
            menus.Add(a); menus.Add(b); menus.Add(c);

            // GetTree2 takes an org ID where the others take a filter. It returns the menus of
            // that org and its sub-org, A and B, but not C under Other. B still points at A as its
            // parent.
            List<TreeNodeModel> tree = dal.GetTree2("ID", "MENU_PARENT", "MENU_TITLE", "TBL_SYS_MENU", root, new List<TreeNodeModel>());
            Assert.Equal(new[] { "A", "B" }, tree.Select(n => n.name).OrderBy(x => x));
            Assert.Equal(a.ID, tree.Single(n => n.name == "B").pId);
            menus.Delete(a.ID + "','" + b.ID + "','" + c.ID);
            Db.Run("delete from FIRE_ORG where ORG_ID in ('" + root + "', '" + sub + "', '" + away + "')");
        }
    }
}
