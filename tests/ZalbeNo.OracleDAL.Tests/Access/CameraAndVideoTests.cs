/*
 * Integration tests for the camera and default-video data-access classes. Each test seeds rows
 * under a new org or city code, checks the add, read, update, paging, count and delete methods,
 * and removes its rows. Filters are raw SQL fragments, and an order by clause can ride along
 * inside the where text.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZalbeNo.IDAL;
using Camera = ZalbeNo.Model.TBL_CAMERA;
using Video = ZalbeNo.Model.TBL_DEFAULT_VIDEO;

namespace ZalbeNo.OracleDAL.Tests
{
    public class CameraTests
    {
        private readonly ITBL_CAMERA dal = new TBL_CAMERA();

        [Fact]
        public void RecordsReadsUpdatesPagesAndDeletes()
        {
            string org = Db.NewId();
            Camera first = new Camera { ID = Db.NewId(), C_NO = "1", C_NAME = "Gate", ORG_ID = org, NVR_CHANNEL = 1, C_STATE = 1, deviceSerial = "SER-1" };
            Camera second = new Camera { ID = Db.NewId(), C_NO = "2", C_NAME = "Yard", ORG_ID = org, NVR_CHANNEL = 2 };
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));

            Camera read = dal.GetModel(first.ID);
            // GetModel is expected to return C_STATE as the decimal 1, and an update of C_NAME
            // must leave deviceSerial as stored.
            Assert.Equal(1m, read.C_STATE);
            read.C_NAME = "North gate";
            Assert.True(dal.Update(read));
            Assert.Equal("SER-1", dal.GetModel(first.ID).deviceSerial);

            // The where text carries its own order by C_NO, so page 2 of size 1 is the second
            // camera, Yard, and page 1 is the renamed first.
            List<Camera> page = dal.QueryList(2, 1, "ORG_ID='" + org + "' order by C_NO");
            Assert.Equal("Yard", page.Single().C_NAME);
            Assert.Equal("North gate", dal.QueryList(1, 1, "ORG_ID='" + org + "' order by C_NO")[0].C_NAME);
            Assert.Equal(2, dal.GetRecordCount("ORG_ID='" + org + "'"));

            Assert.True(dal.Delete(first.ID));
            Assert.True(dal.DeleteList("'" + second.ID + "'"));
            Assert.False(dal.Exists(second.ID));
        }

        [Fact]
        public void SubordinateUnitsAreListedOnlyWhenAskedFor()
        {
            string root = Db.NewId(), squad = Db.NewId(), dept = Db.NewId();
            // root has an empty PID; squad (TYPE 0) and dept (TYPE 1) both sit under it.
            Db.Run("insert into FIRE_ORG (ORG_ID,PID,TYPE) values ('" + root + "','',0),('" + squad + "','" + root + "',0),('" + dept + "','" + root + "',1)");
            Camera atSquad = new Camera { ID = Db.NewId(), C_NO = "1", ORG_ID = squad, EXTEND2 = "1" };
            Camera atDept = new Camera { ID = Db.NewId(), C_NO = "2", ORG_ID = dept, EXTEND2 = "2", deviceSerial = "S1", channelId = "7" };
            Assert.True(dal.Add(atSquad) && dal.Add(atDept));
            string where = "find_in_set(t.org_id,cids)";

            // With a last argument of "0", only the camera at the TYPE 1 unit is expected, along
            // with its deviceSerial and channelId; "1" also brings in the TYPE 0 squad.
            Camera own = dal.QueryList2(1, 10, where, root, "0").Single();
            Assert.Equal(new[] { atDept.ID, "S1", "7" }, new[] { own.ID, own.deviceSerial, own.channelId });
            Assert.Equal(2, dal.QueryList2(1, 10, where, root, "1").Count);
            // QueryList with "1" must return both cameras, ordered by ORG_ID in ordinal order.
            Assert.Equal(new[] { atSquad, atDept }.OrderBy(c => c.ORG_ID, System.StringComparer.Ordinal).Select(c => c.ID), dal.QueryList(1, 10, where, root, "1").Select(c => c.ID));
            Assert.Equal(1, dal.GetRecordCount("find_in_set(org_id,cids)", root, "0"));

            // These ids are unquoted, unlike the quoted list in the first test, so DeleteList is
            // expected to accept both forms.
            Assert.True(dal.DeleteList(atSquad.ID + "," + atDept.ID));
            Db.Run("delete from FIRE_ORG where ORG_ID in ('" + root + "','" + squad + "','" + dept + "')");
        }
    }

    public class DefaultVideoTests
    {
        private readonly ITBL_DEFAULT_VIDEO dal = Db.Create<ITBL_DEFAULT_VIDEO>("ZalbeNo.OracleDAL.TBL_DEFAULT_VIDEO");

        [Fact]
        public void RecordsUpdatesPagesAndDeletes()
        {
            // A 20-character prefix of Db.NewId() serves as the city code that scopes every filter
            // in this test.
            string city = Db.NewId().Substring(0, 20);
            Video first = new Video { ID = Db.NewId(), VIDEONAME = "Intro", VIDEOIMAGEURL = "intro.png", VIDEOPLAYURL = "intro.m3u8", CITYCODE = city };
            Video second = new Video { ID = Db.NewId(), VIDEONAME = "Drill", CITYCODE = city };
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));

            first.VIDEONAME = "Welcome";
            Assert.True(dal.Update(first));
            string where = "CITYCODE='" + city + "'";
            // Descending by VIDEONAME puts Welcome before Drill, so row 0 is the updated first
            // video with its image and play URLs.
            Video read = dal.QueryList(1, 10, where + " order by VIDEONAME desc")[0];
            Assert.Equal(new[] { "Welcome", "intro.png", "intro.m3u8" }, new[] { read.VIDEONAME, read.VIDEOIMAGEURL, read.VIDEOPLAYURL });
            Assert.Equal(2, dal.GetRecordCount(where));
            Assert.Equal(2, dal.GetList(where).Tables[0].Rows.Count);

            // One id is quoted and one is bare in the same list.
            Assert.True(dal.DeleteList("'" + first.ID + "'," + second.ID));
            Assert.Equal(0, dal.GetRecordCount(where));
        }
    }
}
