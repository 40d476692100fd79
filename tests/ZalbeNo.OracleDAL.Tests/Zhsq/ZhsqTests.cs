/*
 * Integration tests for the ZHSQ DALs. Six entity DALs run through one generic helper. It receives
 * each DAL's add, query, lookup, edit and delete calls, plus delegates that build a model and read
 * or set its id and name. The folder DAL has its own test for its parent-child tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL.ZHSQ;
using ZalbeNo.Model.ZHSQ;
using ZalbeNo.OracleDAL.ZHSQ;

namespace ZalbeNo.OracleDAL.Tests.Zhsq
{
    public class ZhsqTests
    {
        /// <summary>Adds two rows, reads one back by its id, edits it, pages them and deletes both.</summary>
        private static void Crud<T>(Func<T, bool> add, Func<string, List<T>> query, Func<string, T> byId, Func<T, bool> edit, Func<string, bool> delete,
            Func<string, T> make, Func<T, string> id, Func<T, string> name, Action<T, string> rename, string nameColumn)
        {
            // The first twelve characters of a fresh id prefix both names, so a like filter on
            // that prefix finds only this run's two rows.
            string tag = Db.NewId().Substring(0, 12);
            Assert.True(add(make(tag + "a")));
            Assert.True(add(make(tag + "b")));
            // Each caller orders the query by the same column the filter uses, so rows[0] is the
            // row whose name ends in "a".
            List<T> rows = query(nameColumn + " like '" + tag + "%'");
            Assert.Equal(2, rows.Count);
            // The id comes from the listed row because no make delegate sets one.
            T first = byId(id(rows[0]));
            Assert.Equal(tag + "a", name(first));
            rename(first, tag + "c");
            Assert.True(edit(first));
            Assert.Equal(tag + "c", name(byId(id(first))));
            // Both ids are joined by "','" into one argument for a single Delete call, after which
            // the query must come back empty.
            Assert.True(delete(id(rows[0]) + "','" + id(rows[1])));
            Assert.Empty(query(nameColumn + " like '" + tag + "%'"));
        }

        [Fact]
        public void CompaniesGroupsAndWarningsAreRecordedReadChangedAndDeleted()
        {
            CpyInfoIDAL cpy = new CpyInfoDAL();
            // Page 1 of size 10 covers both rows, and the last argument is the order column.
            Crud(cpy.Add, w => cpy.QueryList(1, 10, w, "CPY_NAME"), cpy.GetModelByID, cpy.Edit, cpy.Delete,
                n => new ZHSQ_CPY_INFO_Model { CPY_NAME = n, CPY_CODE = "C" }, m => m.ID, m => m.CPY_NAME, (m, n) => m.CPY_NAME = n, "CPY_NAME");

            GroupInfoIDAL group = new GroupInfoDAL();
            Crud(group.Add, w => group.QueryList(1, 10, w, "GRO_NAME"), group.GetModelByID, group.Edit, group.Delete,
                n => new ZHSQ_GROUP_INFO_Model { GRO_NAME = n, GRO_ID = 7 }, m => m.ID, m => m.GRO_NAME, (m, n) => m.GRO_NAME = n, "GRO_NAME");

            GroupUserIDAL user = Db.Create<GroupUserIDAL>("ZalbeNo.OracleDAL.ZHSQ.GroupUserDAL");
            Crud(user.Add, w => user.QueryList(1, 10, w, "USERS_UID"), user.GetModelByID, user.Edit, user.Delete,
                n => new ZHSQ_GROUP_USER_Model { USERS_UID = n, GROUP_ID = 7 }, m => m.ID, m => m.USERS_UID, (m, n) => m.USERS_UID = n, "USERS_UID");

            WarnRecordIDAL record = new WarnRecordDAL();
            Crud(record.Add, w => record.QueryList(1, 10, w, "DEV_CODE"), record.GetModelByID, record.Edit, record.Delete,
                n => new ZHSQ_WARN_RECORD_Model { DEV_CODE = n, RECORD_TIME = new DateTime(2026, 5, 1), WARN_VAL = "90" }, m => m.ID, m => m.DEV_CODE, (m, n) => m.DEV_CODE = n, "DEV_CODE");

            WarnHandleIDAL handle = new WarnHandleDAL();
            Crud(handle.Add, w => handle.QueryList(1, 10, w, "HANDLE_DES"), handle.GetModelByID, handle.Edit, handle.Delete,
                n => new ZHSQ_WARN_HANDLE_Model { HANDLE_DES = n, HANDLE_TIME = new DateTime(2026, 5, 1) }, m => m.ID, m => m.HANDLE_DES, (m, n) => m.HANDLE_DES = n, "HANDLE_DES");

            WarnPushIDAL push = new WarnPushDAL();
            Crud(push.Add, w => push.QueryList(1, 10, w, "USERS_UID"), push.GetModelByID, push.Edit, push.Delete,
                n => new ZHSQ_WARN_PUSH_Model { USERS_UID = n, PUSH_TIME = new DateTime(2026, 5, 1) }, m => m.ID, m => m.USERS_UID, (m, n) => m.USERS_UID = n, "USERS_UID");
        }

        [Fact]
        public void FolderTreeNestsChildrenUnderTheirParent()
        {
            FolderIDAL dal = new FolderDAL();
            string org = Db.NewId();
            // Random.Next excludes its upper bound, so the root code lies between 100000 and
            // 899999 and the child's code, root + 1, stays below 900000.
            int root = new Random().Next(100000, 900000);
            Assert.True(dal.Add(new ZHSQ_FOLDER_INFO_Model { F_CODE = root, F_NAME = "root", F_FID = "0", ORG_ID = org, F_ORDER = 1 }));
            // The child's F_FID is the root's code as a string, while the root's F_FID "0" marks
            // the top.
            Assert.True(dal.Add(new ZHSQ_FOLDER_INFO_Model { F_CODE = root + 1, F_NAME = "child", F_FID = root.ToString(), ORG_ID = org, F_ORDER = 2 }));
            var tree = dal.GetListToTree("ORG_ID='" + org + "'").ToDictionary(n => n.name);
            // The tree must give the child a pId equal to the root node's id, and keep "0" as the
            // root's pId.
            Assert.Equal(tree["root"].id, tree["child"].pId);
            Assert.Equal("0", tree["root"].pId);
            // GetModelByCode takes the code as a string, not an int.
            Assert.Equal("child", dal.GetModelByCode((root + 1).ToString()).F_NAME);
            Assert.Equal(2, dal.Count("ORG_ID='" + org + "'"));
            // The ids to delete come from GetModelToList and are joined with "','" into one Delete
            // argument.
            Assert.True(dal.Delete(string.Join("','", dal.GetModelToList("ORG_ID='" + org + "'").Select(f => f.ID))));
            Assert.Equal(0, dal.Count("ORG_ID='" + org + "'"));
        }
    }
}
