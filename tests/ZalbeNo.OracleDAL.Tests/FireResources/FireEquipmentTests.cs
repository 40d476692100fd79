/*
 * Integration tests for the fire equipment, equipment type, car equipment and handover data access
 * classes. The equipment tests link rows to a type, a station and the FireResourceData
 * organisation, then check joined names, edits, counts per type and deletes. The type tests cover
 * both add paths, edits and list deletes. The car test works through one car's list, and the
 * handover test finds a row by a URL-encoded car number.
 */
using System.Collections.Generic;
using System.Data;
using Xunit;
using ZalbeNo.IDAL.FIRE;
using M = ZalbeNo.Model.FIRE;

namespace ZalbeNo.OracleDAL.Tests
{
    public class FireEquipmentTests
    {
        private readonly IFIRE_EPUIP equipment = new FIRE.FIRE_EPUIP();
        private readonly IFIRE_EPUIP_TYPE types = new FIRE.FIRE_EPUIP_TYPE();

        [Fact]
        public void EquipmentIsRecordedListedWithTypeAndStationChangedAndDeleted()
        {
            using var data = new FireResourceData();
            string type = Db.NewId(), station = Db.NewId(), a = Db.NewId(), b = Db.NewId();
            // The station row is inserted by SQL so the equipment query has a STA_NAME to join.
            Db.Run("insert into FIRE_STATION (STA_ID, STA_NAME, ORG_ID) values ('" + station + "','Station " + data.City + "','" + data.Org + "')");
            Assert.True(types.AddEpuType(new M.FIRE_EPUIP_TYPE { ID = type, NAME = "pumps", CODE = "P", TYPE_CODE = "1" }));
            Assert.True(equipment.Add(new M.FIRE_EPUIP { ID = a, TYPE_ID = type, STATION_ID = station, EQ_NUM = 3, STATE = "1" }));
            // b goes through AddEpu with ORG_ID, UNIT, DES, CITY and FAX as well, and the
            // QueryPage check below reads these back after EditEpu.
            Assert.True(equipment.AddEpu(new M.FIRE_EPUIP { ID = b, TYPE_ID = type, STATION_ID = station, EQ_NUM = 5, ORG_ID = data.Org, UNIT = "set", DES = "spare", CITY = "SZ", FAX = "0755-1" }));

            M.FIRE_EPUIP read = equipment.GetModel(a);
            Assert.Equal(3m, read.EQ_NUM);
            read.SENSOR = "pressure";
            Assert.True(equipment.Update(read));
            Assert.Equal("pressure", equipment.DataRowToModel(equipment.GetList("ID='" + a + "'").Tables[0].Rows[0]).SENSOR);

            // QueryList filters on alias t and returns names joined from type, station and
            // organisation. EQ_NUM desc puts b (5) before a (3), so page[0] is b.
            List<M.FIRE_EPUIP> page = equipment.QueryList(1, 5, "t.TYPE_ID='" + type + "'", "EQ_NUM desc");
            Assert.Equal(2, page.Count);
            Assert.Equal("pumps", page[0].NAME);
            Assert.Equal("Station " + data.City, page[0].STA_NAME);
            Assert.Equal("Org " + data.City, page[0].ORG_NAME);
            page[0].DES = "in service";
            Assert.True(equipment.EditEpu(page[0]));
            // QueryPage is expected to show that EditEpu kept b's DES, CITY and FAX.
            DataRow saved = equipment.QueryPage(1, 1, "t.ID='" + b + "'", null).Rows[0];
            Assert.Equal(new object[] { "in service", "SZ", "0755-1" }, new[] { saved["DES"], saved["CITY"], saved["FAX"] });
            Assert.Equal(2, equipment.GetRecordCount("TYPE_ID='" + type + "'"));

            Assert.True(equipment.Delete(a));
            Assert.True(equipment.DeleteList("'" + b + "'"));
            Assert.False(equipment.Exists(b));
            Assert.True(types.Delete(type));
            Db.Run("delete from FIRE_STATION where STA_ID='" + station + "'");
        }

        [Fact]
        public void EquipmentIsCountedByType()
        {
            string pumps = Db.NewId(), hoses = Db.NewId();
            Assert.True(types.AddEpuType(new M.FIRE_EPUIP_TYPE { ID = pumps, NAME = "pumps", CODE = "P" }));
            Assert.True(types.Add(new M.FIRE_EPUIP_TYPE { ID = hoses, NAME = "hoses", CODE = "H", EXTENDCODE1 = "x" }));
            foreach (string type in new[] { pumps, pumps, hoses })
            {
                Assert.True(equipment.Add(new M.FIRE_EPUIP { ID = Db.NewId(), TYPE_ID = type, EQ_NUM = 1 }));
            }
            // GetEpuTypeCount counts equipment rows for the filtered TYPE_ID: two pumps, one hose,
            // and zero for an unknown type.
            Assert.Equal(2, types.GetEpuTypeCount("TYPE_ID='" + pumps + "'"));
            Assert.Equal(1, types.GetEpuTypeCount("TYPE_ID='" + hoses + "'"));
            Assert.Equal(0, types.GetEpuTypeCount("TYPE_ID='" + Db.NewId() + "'"));
            // The equipment rows are deleted before their types.
            Db.Run("delete from FIRE_EPUIP where TYPE_ID in ('" + pumps + "','" + hoses + "')");
            Assert.True(types.DeleteList("'" + pumps + "','" + hoses + "'"));
        }

        [Fact]
        public void EquipmentTypesAreReadChangedListedAndDeleted()
        {
            string a = Db.NewId(), b = Db.NewId();
            // Both CODE values include a's ID so the CODE filter below can single out these two
            // types.
            Assert.True(types.AddEpuType(new M.FIRE_EPUIP_TYPE { ID = a, NAME = "ladders", CODE = "L" + a, TYPE_CODE = "2" }));
            Assert.True(types.Add(new M.FIRE_EPUIP_TYPE { ID = b, NAME = "axes", CODE = "A" + a, TYPE_CODE = "2", EXTENDCODE2 = "y" }));
            M.FIRE_EPUIP_TYPE read = types.GetModel(a);
            read.NAME = "ladders, long";
            Assert.True(types.EditEpuType(read));
            read.EXTENDCODE1 = "x";
            Assert.True(types.Update(read));
            Assert.Equal("x", types.DataRowToModel(types.GetList("ID='" + a + "'").Tables[0].Rows[0]).EXTENDCODE1);

            string mine = "CODE in ('L" + a + "','A" + a + "')";
            List<M.FIRE_EPUIP_TYPE> page = types.QueryList(1, 5, mine, "NAME");
            // Ordered by NAME, 'axes' comes before 'ladders, long'.
            Assert.Equal(new[] { "axes", "ladders, long" }, new[] { page[0].NAME, page[1].NAME });
            Assert.Equal(2, types.GetRecordCount(mine));
            // The car equipment class's GetList is expected to return the same two type rows for
            // this CODE filter.
            Assert.Equal(2, new FIRE.FIRE_CAR_EQUIP().GetList(mine).Tables[0].Rows.Count);

            Assert.True(types.DelEpuType("'" + a + "','" + b + "'"));
            Assert.False(types.Exists(a));
            Assert.True(types.DelEpuType("'" + a));
        }

        [Fact]
        public void ACarsEquipmentIsRecordedChangedListedAndDeleted()
        {
            IFIRE_CAR_EQUIP dal = new FIRE.FIRE_CAR_EQUIP();
            string car = Db.NewId(), a = Db.NewId(), b = Db.NewId();
            Assert.True(dal.AddCarEpu(new M.FIRE_CAR_EQUIP { ID = a, CAR_ID = car, CAR_NUMBER = "A-12", EQUIP_NAME = "hose", EQUIP_NUMBER = 4 }));
            Assert.True(dal.AddCarEpu(new M.FIRE_CAR_EQUIP { ID = b, CAR_ID = car, CAR_NUMBER = "A-12", EQUIP_NAME = "axe", EQUIP_NUMBER = 1 }));
            // EditCarEpu is given only ID, name, number and CREATE_MAN, and the list below shows
            // a's name and number changed.
            Assert.True(dal.EditCarEpu(new M.FIRE_CAR_EQUIP { ID = a, EQUIP_NAME = "hose 65", EQUIP_NUMBER = 6, CREATE_MAN = "Li" }));

            DataTable list = dal.QueryCarEquipList(car).Tables[0];
            Assert.Equal(2, list.Rows.Count);
            // DataTable.Select picks a's row out of the car's list before it is mapped back to a
            // model.
            M.FIRE_CAR_EQUIP hose = dal.DataRowToModel(list.Select("ID='" + a + "'")[0]);
            Assert.Equal("hose 65", hose.EQUIP_NAME);
            Assert.Equal(6m, hose.EQUIP_NUMBER);
            hose.REMAEK = "checked";
            Assert.True(dal.EditCarEpu(hose));
            Assert.Equal("checked", dal.DataRowToModel(dal.QueryCarEquipList(car).Tables[0].Select("ID='" + a + "'")[0]).REMAEK);

            // A list with no real ID deletes nothing, so the result is false.
            Assert.False(dal.DeleteList(" ,'' "));
            Assert.True(dal.DeleteList(a + ",'" + b + "'"));
            Assert.Empty(dal.QueryCarEquipList(car).Tables[0].Rows);
        }

        [Fact]
        public void HandoversAreFoundByTheEncodedCarNumber()
        {
            IFIRE_HANDOVER_EQUIP dal = new FIRE.FIRE_HANDOVER_EQUIP();
            // The car number starts with non-ASCII characters and contains a space, and URL
            // encoding alters both.
            string car = "粤B " + Db.NewId().Substring(0, 6);
            Db.Run("insert into FIRE_HANDOVER_EQUIP (HANDOVER_TIME, CAR_NUM, HANDOVER_PERSON, TAKEOVER_PERSON) values ('2026-12-01 08:00','" + car + "','Li','Wang')");
            // GetHandoverDataset is given the encoded number and is expected to match the stored
            // plain one.
            DataTable found = dal.GetHandoverDataset(System.Web.HttpUtility.UrlEncode(car)).Tables[0];
            Assert.Single(found.Rows);
            Assert.Equal("Wang", found.Rows[0]["TAKEOVER_PERSON"]);
            Db.Run("delete from FIRE_HANDOVER_EQUIP where CAR_NUM='" + car + "'");
        }
    }
}
