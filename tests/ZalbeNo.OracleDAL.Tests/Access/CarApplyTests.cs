/*
 * Integration tests for the car-application data-access class. One test covers basic add, read,
 * update, paging and delete. Another walks an application from pending through approval to return,
 * checking the detail, task, approved-list and statistics queries at each stage, then deletes it
 * along with its workflow tasks. A third checks that a rejected application is not counted as
 * approved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL;
using ZalbeNo.Model.OA;
using Apply = ZalbeNo.Model.TBL_SYS_CARAPPLY;

namespace ZalbeNo.OracleDAL.Tests
{
    public class CarApplyTests
    {
        private readonly ITBL_SYS_CARAPPLY dal = new TBL_SYS_CARAPPLY();

        private static Apply NewApply(string car, string plate, DateTime start, DateTime end)
        {
            // New applications start in STATE 0 with a fixed user and title.
            return new Apply { ID = Db.NewId(), CARID = car, CARNUM = plate, USERNAME = "Zhou", STARTTIME = start, FINISHTIME = end, STATE = "0", TITLE = "to the depot" };
        }

        [Fact]
        public void RecordsReadsUpdatesPagesAndDeletes()
        {
            string car = Db.NewId();
            Apply first = NewApply(car, "P1", new DateTime(2026, 4, 1, 8, 0, 0), new DateTime(2026, 4, 1, 12, 0, 0));
            Apply second = NewApply(car, "P1", new DateTime(2026, 4, 2, 8, 0, 0), new DateTime(2026, 4, 2, 12, 0, 0));
            first.RIDENUM = 3;
            Assert.True(dal.Add(first));
            Assert.True(dal.Add(second));

            Apply read = dal.GetModel(first.ID);
            // RIDENUM 3 is expected back as the decimal 3m.
            Assert.Equal(3m, read.RIDENUM);
            read.DESTINATION = "training ground";
            Assert.True(dal.Update(read));

            List<Apply> page = dal.QueryList(1, 1, "CARID='" + car + "'", "STARTTIME");
            Assert.Equal("training ground", page.Single().DESTINATION);
            Assert.Equal(2, dal.GetRecordCount("CARID='" + car + "'"));
            // With rows numbered by STARTTIME, the later application is second, so the range 2 to
            // 2 returns it.
            Assert.Equal(second.ID, dal.GetListByPage("CARID='" + car + "'", "STARTTIME", 2, 2).Tables[0].Rows[0]["ID"]);

            Assert.True(dal.Delete(first.ID));
            Assert.True(dal.DeleteList("'" + second.ID + "'"));
            Assert.False(dal.Exists(second.ID));
        }

        [Fact]
        public void ApplicationMovesThroughApprovalAndReturnAndTheStatisticsCountIt()
        {
            // the approved-cars lists look at this unit's official cars only
            string unit = "fbbb44bb458c4336a84e009df74c8598", car = Db.NewId(), plate = Db.NewId().Substring(0, 12), user = Db.NewId();
            // The car is class 0 under the fixed unit and starts with ISAPPLY 0.
            Db.Run("insert into TBL_SYS_CAR (ID,CAR_NUM,ORG_ID,CLASS,ISAPPLY) values ('" + car + "','" + plate + "','" + unit + "','0','0')");
            Db.Run("insert into TBL_SYS_USERS (USERS_UID,USERS_NAME) values ('" + user + "','Zhou')");
            // The trip runs from one minute past midnight to 23:54 today, so the noon lookup below
            // falls inside it.
            Apply apply = NewApply(car, plate, DateTime.Today.AddMinutes(1), DateTime.Today.AddHours(23.9));
            apply.USERMAN = "u_" + user;
            apply.RIDEMANS = "u_" + user;
            Assert.True(dal.Add(apply));
            // Tasks are inserted with SORT 2 before SORT 1, and detail[1] must list them by SORT:
            // apply, then approve.
            Db.Run("insert into WORKFLOWTASK (ID,INSTANCEID,STEPNAME,SORT) values ('" + Db.NewId() + "','" + apply.ID + "','approve',2),('" + Db.NewId() + "','" + apply.ID + "','apply',1)");
            Func<DataTable, bool> listed = t => t.Select("ID='" + apply.ID + "'").Length == 1;

            // USERMAN and RIDEMANS carry a u_ prefix, and the detail and plate lookups are
            // expected to resolve it to the user's name.
            List<DataTable> detail = dal.getCarApply(apply.ID);
            Assert.Equal("Zhou", detail[0].Rows[0]["USERMAN_NAME"]);
            Assert.Equal(new[] { "apply", "approve" }, detail[1].Rows.Cast<DataRow>().Select(r => r["STEPNAME"].ToString()));
            Assert.Equal("1", dal.GetCarApplyAndTaskListByLicense("carapply.ID='" + apply.ID + "' and task.SORT=1").Tables[0].Rows[0]["tasksort"].ToString());
            // While STATE is 0, the application is not in the approved list.
            Assert.False(listed(dal.GetAllCarsApproved()));

            apply.STATE = "1";
            apply.EXTENDCODE2 = "0";
            // The state change and the car's ISAPPLY flag run as one transaction; afterwards the
            // application is approved but, with EXTENDCODE2 0, not yet approved-and-returned.
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getEditStateSql(apply), dal.updateCarIsappaySql(new ZalbeNo.Model.TBL_SYS_CAR { ID = car, ISAPPLY = "1" }) }));
            Assert.Equal("1", dal.GetModel(apply.ID).STATE);
            Assert.Equal("1", Db.Rows("select ISAPPLY from TBL_SYS_CAR where ID='" + car + "'").Rows[0][0]);
            Assert.True(listed(dal.GetAllCarsApproved()));
            Assert.False(listed(dal.GetAllCarsApprovedAndReturned()));
            Assert.Equal(plate, dal.getCarApplySta2(unit, DateTime.Today.ToString("yyyy-MM-dd")).Select("CARNUM='" + plate + "'")[0]["CARNUM"]);
            Assert.Equal("Zhou", dal.getCarApplyModelByCarPlate(plate, DateTime.Today.AddHours(12).ToString("yyyy-MM-dd HH:mm:ss")).Rows[0]["ridemans_name"]);
            // Row 6 of homeApplySta is expected to hold 1 for this car.
            Assert.Equal("1", dal.homeApplySta("ID='" + car + "'").Rows[6]["NUM"].ToString());

            apply.EXTENDCODE2 = "2";
            // Setting EXTENDCODE2 to 2 through EditReturnState moves the application into the
            // approved-and-returned list.
            Assert.True(dal.EditReturnState(apply));
            Assert.True(listed(dal.GetAllCarsApprovedAndReturned()));

            // Deleting by ID must remove both the application and the WORKFLOWTASK rows whose
            // INSTANCEID is its ID.
            Assert.True(dal.DeleteCarApplyById(apply.ID));
            Assert.Null(dal.GetModel(apply.ID));
            Assert.Equal(0, Db.Rows("select ID from WORKFLOWTASK where INSTANCEID='" + apply.ID + "'").Rows.Count);
            Db.Run("delete from TBL_SYS_CAR where ID='" + car + "'");
            Db.Run("delete from TBL_SYS_USERS where USERS_UID='" + user + "'");
        }

        [Fact]
        public void RejectedApplicationIsNotCountedAsApproved()
        {
            string car = Db.NewId(), org = Db.NewId(), plate = Db.NewId().Substring(0, 12);
            Db.Run("insert into TBL_SYS_CAR (ID,CAR_NUM,ORG_ID,CLASS) values ('" + car + "','" + plate + "','" + org + "','1')");
            Apply apply = NewApply(car, plate, DateTime.Today.AddMinutes(1), DateTime.Today.AddHours(23.9));
            Assert.True(dal.Add(apply));
            apply.STATE = "2";
            // STATE 2 marks the application rejected, so getCarApplySta2 finds nothing for the
            // org, yet row 6 of homeApplySta still reads 1, as in the approved case.
            Assert.True(dal.EditState(apply));
            Assert.Equal(0, dal.getCarApplySta2(org, DateTime.Today.ToString("yyyy-MM-dd")).Rows.Count);
            Assert.Equal("1", dal.homeApplySta("ID='" + car + "'").Rows[6]["NUM"].ToString());
            Assert.True(dal.DeleteCarApplyById(apply.ID));
            Db.Run("delete from TBL_SYS_CAR where ID='" + car + "'");
        }
    }
}
