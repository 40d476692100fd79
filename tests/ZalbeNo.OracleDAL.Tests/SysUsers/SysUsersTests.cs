/*
 * Integration tests for two user data-access classes, run through their interfaces against a live
 * database. Each test creates rows under fresh ids, drives the DAL through add, read, edit,
 * paging, login and delete calls, and deletes what it created at the end. System users are linked
 * by raw inserts to org and employee rows for the login lookups. Base users stand alone and are
 * deleted by ID rather than by USERS_UID.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model;
using ZalbeNo.Model.OA;
using ZalbeNo.Model.TBL;
using ZalbeNo.OracleDAL.TBL;

namespace ZalbeNo.OracleDAL.Tests.SysUsers
{
    public class SysUsersDalTests
    {
        /// <summary>
        /// The field is typed as the interface, so only members of SysUsersIDAL are reachable.
        /// xUnit builds a new class instance for each test, so each test gets its own DAL object.
        /// </summary>
        private readonly SysUsersIDAL dal = new SysUsersDAL();

        /// <summary>
        /// Only org, name and password vary between calls. The state and flag columns get fixed
        /// values, and the password defaults to "pw".
        /// </summary>
        private TBL_SYS_USERS_Model NewUser(string org, string name, string pwd = "pw")
        {
            return new TBL_SYS_USERS_Model { USERS_UID = Db.NewId(), USERS_PWD = pwd, USERS_NAME = name, USERS_STATE = "1", ORG_ID = org, IS_THIS = "1", IS_SUPER = "0" };
        }

        [Fact]
        public void RecordsReadsChangesPagesAndDeletesUsers()
        {
            string org = Db.NewId(), other = Db.NewId();
            var a = NewUser(org, "Ann");
            var b = NewUser(org, "Bob");
            Assert.True(dal.Add(a));
            // The second user goes through the SQL builder run as a one-statement batch, which
            // checks that getAddUsersSql yields a statement the batch runner accepts.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getAddUsersSql(b) }));

            var read = dal.GetModelByUID(a.USERS_UID);
            Assert.Equal("Ann", read.USERS_NAME);
            read.USERS_NAME = "Anna";
            // NewUser never sets ID, so the ID used next can only come from the row read back by
            // UID.
            Assert.True(dal.Edit(read));
            Assert.Equal("Anna", dal.GetModelByID(read.ID).USERS_NAME);

            // The fresh org id confines the list to the two rows added here. Ordering by
            // USERS_NAME puts the renamed Anna before Bob.
            List<TBL_SYS_USERS_Model> listed = dal.QueryList(1, 10, "ORG_ID='" + org + "'", "USERS_NAME");
            Assert.Equal(new[] { "Anna", "Bob" }, listed.Select(u => u.USERS_NAME));
            listed[1].USERS_MOBILE = "139";
            Assert.True(dal.Edit(listed[1]));
            // With two matching rows and a page size of 1, page 2 holds only the second row.
            Assert.Single(dal.QueryList(2, 1, "ORG_ID='" + org + "'", "USERS_NAME"));
            Assert.Equal(2, dal.Count("ORG_ID='" + org + "'"));

            // Moving Bob to the other org leaves Ann as the only user GetChilds returns for the
            // first org.
            Assert.True(dal.UpdateOrgId(b.USERS_UID, other));
            Assert.Equal(new[] { a.USERS_UID }, dal.GetChilds(org).Select(u => u.USERS_UID));

            // Both UIDs are joined by "','" into one argument, which the DAL is expected to turn
            // into a list that deletes both rows. Deleting an already removed UID then returns
            // false.
            Assert.True(dal.Delete(a.USERS_UID + "','" + b.USERS_UID));
            Assert.Null(dal.GetModelByUID(a.USERS_UID));
            Assert.False(dal.Delete(a.USERS_UID));
        }

        [Fact]
        public void LoginNeedsTheRightPasswordAndFollowsAChange()
        {
            string org = Db.NewId(), dept = Db.NewId(), emp = Db.NewId();
            var u = NewUser(org, "Li", "old");
            u.EMP_ID = emp;
            dal.Add(u);
            // The org row has an empty PID and the department row points to it. The CITY value is
            // what GetLoginUserModelByUID later returns as CityCode.
            Db.Run("insert into FIRE_ORG (ORG_ID, PID, ORG_NAME, CITY, TYPE) values ('" + org + "', '', 'Station 1', '650100', '0'), ('" + dept + "', '" + org + "', 'Duty office', '650100', '1')");
            Db.Run("insert into TBL_SYS_EMP (ID, USERS_UID, ORG_ID, DEPT_ID, EMP_MOBILE, IDNUMBER) values ('" + emp + "', '" + u.USERS_UID + "', '" + org + "', '" + dept + "', '139', '650102199001021234')");
            // The finally block removes the user, org and employee rows even when an assertion
            // fails partway.
            try
            {
                LoginUserModel login = dal.UserLogin(u.USERS_UID, "old");
                Assert.Equal(u.USERS_UID, login.UserCode);
                Assert.Equal(emp, login.EmpId);
                Assert.Equal("Station 1", login.OrgName);
                Assert.Equal("Duty office", login.DeptName);
                // The expected Birthday is the eight digits that follow the first six of the
                // inserted IDNUMBER.
                Assert.Equal("19900102", login.Birthday);
                // Three cases all give null: a wrong password, the right password in another
                // letter case, and an unknown UID. So the password match is case-sensitive.
                Assert.Null(dal.UserLogin(u.USERS_UID, "wrong"));
                Assert.Null(dal.UserLogin(u.USERS_UID, "OLD"));
                Assert.Null(dal.UserLogin(Db.NewId(), "old"));

                // Only USERS_UID and the new password are set, so ChangePwd must find the user by
                // USERS_UID.
                Assert.True(dal.ChangePwd(new TBL_SYS_USERS_Model { USERS_UID = u.USERS_UID, USERS_PWD = "new" }));
                Assert.Null(dal.UserLogin(u.USERS_UID, "old"));
                Assert.NotNull(dal.UserLogin(u.USERS_UID, "new"));
                Assert.Equal("new", dal.CheckLoginByUserID(u.USERS_UID).USERS_PWD);
                Assert.Null(dal.CheckLoginByUserID(Db.NewId()));

                Assert.Equal("Duty office", dal.UserLoginByUID(u.USERS_UID).DeptName);
                Assert.Equal("650100", dal.GetLoginUserModelByUID(u.USERS_UID).CityCode);
                Assert.Null(dal.GetLoginUserModelByUID(Db.NewId()));
            }
            finally
            {
                dal.Delete(u.USERS_UID);
                Db.Run("delete from FIRE_ORG where ORG_ID in ('" + org + "', '" + dept + "')");
                Db.Run("delete from TBL_SYS_EMP where ID = '" + emp + "'");
            }
        }

        [Fact]
        public void TrainingLoginReadsTheTrainingStaffRow()
        {
            // No TBL_SYS_EMP row is inserted for this user, so EmpId and the mobile checked below
            // can only come from the TRAIN_EMP row.
            var u = NewUser(Db.NewId(), "Wang");
            string emp = Db.NewId();
            dal.Add(u);
            Db.Run("insert into TRAIN_EMP (ID, USERS_UID, EMP_MOBILE) values ('" + emp + "', '" + u.USERS_UID + "', '138')");
            LoginUserModel login = dal.NewTrainEmpGetLoginUserModelByUID(u.USERS_UID);
            Assert.Equal(emp, login.EmpId);
            Assert.Equal("138", login.USERS_MOBILE);
            dal.Delete(u.USERS_UID);
            Db.Run("delete from TRAIN_EMP where ID = '" + emp + "'");
        }

        [Fact]
        public void OrgListsTakeTheUsersOfTheOrgAndItsSubOrgs()
        {
            string root = Db.NewId(), sub = Db.NewId(), away = Db.NewId();
            // There are three orgs: a root, a squad under it, and an unrelated top-level org whose
            // user must stay out of both lists.
            Db.Run("insert into FIRE_ORG (ORG_ID, PID, ORG_NAME, TYPE, SORT) values ('" + root + "', '', 'Brigade', '0', '1'), ('" + sub + "', '" + root + "', 'Squad', '2', '2'), ('" + away + "', '', 'Other', '2', '3')");
            var a = NewUser(root, "A");
            var b = NewUser(sub, "B");
            var c = NewUser(away, "C");
            dal.Add(a); dal.Add(b); dal.Add(c);

            // The tree is expected to list the squad user before the root user, and each row's pid
            // column holds that user's org id.
            DataTable tree = dal.GetListTreeByOrgId(root);
            Assert.Equal(new[] { b.USERS_UID + "/" + sub, a.USERS_UID + "/" + root },
                tree.AsEnumerable().Select(r => r["users_uid"] + "/" + r["pid"]));
            // Both sides are sorted because only membership is checked: the users of the root and
            // its sub-org, without the unrelated org's user.
            Assert.Equal(new[] { a.USERS_UID, b.USERS_UID }.OrderBy(x => x), dal.GetListByOrgId(root).Select(u => u.USERS_UID).OrderBy(x => x));

            dal.Delete(a.USERS_UID + "','" + b.USERS_UID + "','" + c.USERS_UID);
            Db.Run("delete from FIRE_ORG where ORG_ID in ('" + root + "', '" + sub + "', '" + away + "')");
        }
    }

    public class BaseUserDalTests
    {
        private readonly BaseUserIDAL dal = new BaseUserDAL();

        [Fact]
        public void RecordsReadsChangesPagesAndDeletesBaseUsers()
        {
            string type = Db.NewId();
            // Both users share a fresh USERS_TYPE, which serves as the filter that confines the
            // list and page queries to these rows.
            Assert.True(dal.Add(new BaseUserModel { USERS_UID = Db.NewId(), USERS_PWD = "x", USERS_NAME = "One", USERS_TYPE = type }));
            Assert.True(dal.Add(new BaseUserModel { USERS_UID = Db.NewId(), USERS_PWD = "y", USERS_NAME = "Two", USERS_TYPE = type }));
            List<BaseUserModel> page = dal.QueryList(1, 10, "USERS_TYPE='" + type + "'", "USERS_NAME");
            Assert.Equal(new[] { "One", "Two" }, page.Select(u => u.USERS_NAME));

            BaseUserModel one = dal.GetModelByUserID(page[0].USERS_UID);
            one.USERS_AUTH = "menus";
            one.USERS_RULE = "rules";
            Assert.True(dal.Edit(one));
            Assert.Equal("menus", dal.GetModelByID(one.ID).USERS_AUTH);
            // QueryPage returns a DataTable rather than a typed list. With two matching rows and a
            // page size of 1, page 2 has one row.
            Assert.Single(dal.QueryPage(2, 1, "USERS_TYPE='" + type + "'").Rows);

            // Unlike the system-user Delete, this Delete takes row IDs joined with "','", not
            // UIDs.
            Assert.True(dal.Delete(page[0].ID + "','" + page[1].ID));
            Assert.Empty(dal.QueryList(1, 10, "USERS_TYPE='" + type + "'"));
        }

        [Fact]
        public void LoginNeedsTheRightPasswordAndFollowsAChangeOrAReset()
        {
            string uid = Db.NewId();
            dal.Add(new BaseUserModel { USERS_UID = uid, USERS_PWD = "old", USERS_NAME = "Zhao", USERS_TYPE = "1" });
            // UserLogin returns the whole model, including the ID that ChangePwd, InitUserPwd and
            // the final Delete rely on.
            BaseUserModel user = dal.UserLogin(uid, "old");
            Assert.Equal("Zhao", user.USERS_NAME);
            user.USERS_AUTH = "menus";
            Assert.True(dal.Edit(user));
            Assert.Equal("1", dal.CheckLoginByUserID(uid).USERS_TYPE);
            Assert.Null(dal.UserLogin(uid, "wrong"));
            Assert.Null(dal.UserLogin(uid, "OLD"));
            Assert.Null(dal.UserLogin(Db.NewId(), "old"));

            user.USERS_PWD = "new";
            Assert.True(dal.ChangePwd(user));
            Assert.Null(dal.UserLogin(uid, "old"));
            Assert.NotNull(dal.UserLogin(uid, "new"));

            user.USERS_PWD = "123456";
            // InitUserPwd stores the password carried by the model passed in, so the stored value
            // is whatever the caller set.
            Assert.True(dal.InitUserPwd(user));
            Assert.Equal("123456", dal.CheckLoginByUserID(uid).USERS_PWD);
            Assert.Null(dal.CheckLoginByUserID(Db.NewId()));
            // ChangePwd returns false for a model whose ID matches no row.
            Assert.False(dal.ChangePwd(new BaseUserModel { ID = Db.NewId(), USERS_PWD = "x" }));
            dal.Delete(user.ID);
        }
    }
}
