/*
 * Drives BLL.tc_userinfo for long-term users: renewals that move validity dates and write charge
 * records, lookups by serial, plate and data source, existence and upload flags, and deletes with
 * rollback. It also covers department cars with their view, and rent passes that decide whether a
 * stay needs charging from a date range and a daily time window. The User helper creates card-type
 * 2 users valid from Day to the last second of the following month, with data_source 1 and
 * source_id "src" plus the user number. Renewal results are checked by reading back both the user
 * row and tc_chargerecordinfo/tc_chargerecordinfo_ex.
 */
using System;
using System.Linq;
using Xunit;
using BLL = DormeVo.BLL;
using Model = DormeVo.Model;

namespace DormeVo.Tests
{
    public class UserTests : DbTest
    {
        private readonly BLL.tc_userinfo bll = new BLL.tc_userinfo();
        private static readonly DateTime Day = new DateTime(2026, 12, 14);

        public UserTests() : base("tc_userinfo", "tc_chargerecordinfo", "tc_chargerecordinfo_ex", "tc_deptcarinfo", "tc_rentpayinfo")
        { }

        private int User(string userNo, string serial = null, string carCode = null, string carCode3 = null, int isWhiteList = 0, int rule = 1, decimal balance = 0)
        {
            // Enddt is Day plus one month minus one second, so a renewal's charge period starts
            // exactly one second later, at Day plus one month.
            return bll.Add(new Model.tc_userinfo
            {
                UserNo = userNo, UserName = "N" + userNo, Serial = serial, CardType = 2, CarCode = carCode, CarCode3 = carCode3, IsWhiteList = isWhiteList,
                ChargeRuleID = rule, Balance = balance, Bgndt = Day, Enddt = Day.AddMonths(1).AddSeconds(-1), data_source = 1, source_id = "src" + userNo
            });
        }

        [Fact]
        public void RenewalMovesDatesAndWritesOneChargeWithItsExtension()
        {
            int id = User("U1", carCode3: "粤A1", isWhiteList: 1);
            DateTime pay = new DateTime(2026, 12, 14, 9, 0, 0);
            DateTime end = Day.AddMonths(2).AddSeconds(-1);
            // A renewal to the end of the following month passes a null begin date, keeping Bgndt
            // at Day, clears the white-list flag and leaves the balance at 0. It writes one charge
            // covering old Enddt + 1 s to the new end, plus an extension row tying paytradeNo "T1"
            // and charge type 7 to that charge's id.
            Assert.True(bll.RenewalLongUser("粤A1", null, end, pay, 5, 1, 300m, 0, "0", 2, chargeTypeNew: 7, paytradeNo: "T1"));
            Model.tc_userinfo user = bll.GetModel(id);
            Assert.Equal(end, user.Enddt);
            Assert.Equal(Day, user.Bgndt);
            Assert.Equal(0, user.IsWhiteList);
            Assert.Equal(0m, user.Balance);
            Model.tc_chargerecordinfo charge = new BLL.tc_chargerecordinfo().GetModelByCarCode("粤A1");
            Assert.Equal(Day.AddMonths(1), charge.InTime);
            Assert.Equal(end, charge.OutTime);
            Assert.Equal(300m, charge.RealChargeAmount);
            Assert.Equal(charge.RecordId, Convert.ToInt32(Scalar("select ChargeRecordId from tc_chargerecordinfo_ex where paytradeNo='T1' and ChargeTypeNew=7")));

            // Repeating with the same payment time returns true but leaves Enddt unchanged and
            // writes no second charge.
            Assert.True(bll.RenewalLongUser("粤A1", null, end.AddMonths(1), pay, 5, 1, 300m, 0, "0", 2));
            Assert.Equal(end, bll.GetModel(id).Enddt);
            Assert.Equal(1, new BLL.tc_chargerecordinfo().GetRecordCount(""));

            // With 4 as the sixth argument the amount 50 goes into the balance, and no extension
            // row is written for this call.
            Assert.True(bll.RenewalLongUser("粤A1", Day, end, pay.AddHours(1), 5, 4, 50m, 0, "0", 2));
            Assert.Equal(50m, bll.GetModel(id).Balance);
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(1) from tc_chargerecordinfo_ex where ChargeRecordId<>" + charge.RecordId)));

            // An unknown plate and 2 as the sixth argument both fail; a renewal for a missing user
            // id 999 fails without leaving a charge row for its plate.
            Assert.False(bll.RenewalLongUser("粤A9", null, end, pay, 5, 1, 300m, 0, "0", 2));
            Assert.False(bll.RenewalLongUser("粤A1", null, end, pay, 5, 2, 300m, 0, "0", 2));
            Assert.False(bll.Renewal(new Model.tc_userinfo { RecordID = 999 }, new Model.tc_chargerecordinfo { CarCode = "粤A8" }, null));
            Assert.Null(new BLL.tc_chargerecordinfo().GetModelByCarCode("粤A8"));
        }

        [Fact]
        public void UserLookupsBySerialPlateAndSource()
        {
            int id = User("U2", serial: "SR2", carCode3: "粤B3", isWhiteList: 1, rule: 4);
            User("U3", serial: "SR3", carCode: "粤B4");
            // The plate is held in CarCode3, and the plate lookup still finds the user; an empty
            // plate gives null.
            Assert.Equal(id, bll.GetModelByCarCode("粤B3").RecordID);
            Assert.Null(bll.GetModelByCarCode(""));
            // The serial exists on a user other than the id given, so true; passing the owner's
            // own id excludes it, giving false.
            Assert.True(bll.IsExistBySerialNoOwn("SR2", id + 1));
            Assert.False(bll.IsExistBySerialNoOwn("SR2", id));
            Assert.True(bll.IsExistBySerialNoOwn("SR2"));
            Assert.Equal(2, bll.Get_CardType("SR2"));
            // An unknown serial reports card type -1.
            Assert.Equal(-1, bll.Get_CardType("SR9"));
            Model.tc_usercrdtm_in inModel = new Model.tc_usercrdtm_in();
            // The ref model is filled from the user row, so its UserName becomes "NU2".
            Assert.True(bll.Get_UserInfo("粤B3", ref inModel));
            Assert.Equal("NU2", inModel.UserName);
            Assert.False(bll.Get_UserInfo("粤B9"));
            Assert.True(bll.IsUsingChargeRule(4));
            Assert.False(bll.IsUsingChargeRule(5));
            Assert.True(bll.IsExist_WhiteList("SR2"));
            Assert.True(bll.Delete_WhiteBySerial("SR2"));
            Assert.False(bll.IsExist_WhiteList("SR2"));
            Assert.Equal(id, bll.GetModelByDataSouce(1, "srcU2").RecordID);
            Assert.Equal("粤B4", bll.Get_CarCodeBySqlwhere("UserNo='U3'"));
        }

        [Fact]
        public void ExistenceFlagsAndDeletes()
        {
            int id = User("U4", carCode: "粤C1", rule: 3);
            User("U5", carCode3: "粤C2");
            Assert.True(bll.IsExistByUserNo("U4"));
            Assert.False(bll.IsExistByUserNo(""));
            Assert.True(bll.IsExistByCarCode("粤C2"));
            // 粤C2 belongs to U5, so it counts as taken for U4 but not for its own owner.
            Assert.True(bll.IsExistByCarCodeNoOwn("U4", "粤C2"));
            Assert.False(bll.IsExistByCarCodeNoOwn("U5", "粤C2"));
            Assert.True(bll.IsLongUserByCarCode("粤C1"));
            Assert.True(bll.IsExistsNotUpLoadLongUser());
            // Flagging every user as uploaded clears the pending state; resetting one user brings
            // it back.
            Assert.True(bll.UpdateAllUploadState(true));
            Assert.False(bll.IsExistsNotUpLoadLongUser());
            Assert.True(bll.UpdateUploadState(id, false));
            Assert.True(bll.IsExistsNotUpLoadLongUser());
            Assert.True(bll.UpdateAllGrupType(6));
            Assert.Equal(6, bll.GetModel(id).GroupType);

            // With a time two months after Day, past this user's Enddt, the row stays; with the
            // time equal to Day it is deleted.
            bll.DeleteByCarCodeAndBeforeNow("粤C1", 3, Day.AddMonths(2));
            Assert.True(bll.Exists(id));
            bll.DeleteByCarCodeAndBeforeNow("粤C1", 3, Day);
            Assert.False(bll.Exists(id));

            Model.tc_userinfo removed = bll.GetModelByCarCode("粤C2");
            // This delete returns false, so the row is still there for the plain Delete by id.
            Assert.False(bll.DeleteByCarCode("粤C2", 1));
            Assert.True(bll.Delete(removed.RecordID));
            // AddRollBack reinserts the removed model under its original RecordID.
            Assert.Equal(removed.RecordID, bll.AddRollBack(removed));
            Assert.Equal("U5", bll.GetModel(removed.RecordID).UserNo);
            int total;
            Assert.Single(bll.Get_RecordPage(10, 1, "UserNo='U5'", out total, "tc_userinfo", "RecordID"));
        }

        [Fact]
        public void DepartmentCarsAndTheirView()
        {
            var cars = new BLL.tc_deptcarinfo();
            var car = new Model.tc_deptcarinfo { DeptId = 2, ParkingLot = 1, CarCode = "粤D1", CarColor = "白", ChargeRuleId = 3, BeginDate = Day, EndDate = Day.AddYears(1), Remarks = "r" };
            Assert.True(cars.Add(car));
            Assert.Equal("粤D1", cars.GetModelByDeptId(2).CarCode);
            Assert.Equal(2, cars.GetModelByCarCode("粤D1").DeptId);
            Assert.True(cars.IsExist_CarCode("粤D1"));
            Assert.Equal(1, cars.GetListByPage("", "RecordId", 1, 10).Tables[0].Rows.Count);
            Assert.True(cars.DeleteByCarCode("粤D1"));
            Assert.False(cars.IsExist_CarCode("粤D1"));
            // The same car is added again so deletion by department id can be checked.
            cars.Add(car);
            Assert.True(cars.DeleteByDeptId(2));

            var view = new BLL.view_deptuser();
            Assert.True(view.Add(new Model.view_deptuser { DeptId = 5, CarCode = "粤D5", ChargeRuleId = 2, BeginDate = Day, EndDate = Day.AddYears(1), DeptTel = "123" }));
            Model.view_deptuser model = view.GetModelByCarCode("粤D5");
            Assert.Equal(5, view.GetModelByDeptId(5).DeptId);
            // Exists, GetModel and Delete take every column of the view; changing only the phone
            // from "123" to "124" makes Exists false, so all given values take part in the match.
            Assert.True(view.Exists(model.RecordId, 5, 0, "粤D5", null, null, 0, 2, Day, Day.AddYears(1), "123", null, null, null));
            Assert.False(view.Exists(model.RecordId, 5, 0, "粤D5", null, null, 0, 2, Day, Day.AddYears(1), "124", null, null, null));
            Assert.Equal("粤D5", view.GetModel(model.RecordId, 5, 0, "粤D5", null, null, 0, 2, Day, Day.AddYears(1), "123", null, null, null).CarCode);
            int total;
            Assert.Single(view.Get_RecordPage(10, 1, "DeptId=5", out total, "view_deptuser", "RecordId"));
            Assert.Equal(1, view.GetRecordCount(""));
            Assert.True(view.Delete(model.RecordId, 5, 0, "粤D5", null, null, 0, 2, Day, Day.AddYears(1), "123", null, null, null));
            Assert.Null(view.GetModelByCarCode("粤D5"));
        }

        [Fact]
        public void RentPassesAreMatchedAndCharged()
        {
            var rent = new BLL.tc_rentpayinfo();
            // One rent pass valid for a month from Day with a daily window of 08:00 to 18:00.
            rent.Add(new Model.tc_rentpayinfo { carCode = "粤E123456", startTime = Day, endTime = Day.AddMonths(1), startOfDay = "08:00", endOfDay = "18:00" });
            Assert.Equal("粤E123456", rent.GetModelByCarCode("粤E123456").carCode);
            // A plate differing only in its first character still returns this pass, while "无车牌"
            // returns null.
            Assert.Equal("粤E123456", rent.GetModelByCarCode("京E123456").carCode);
            Assert.Null(rent.GetModelByCarCode("无车牌"));
            // Two months on is past endTime, so no valid pass is found.
            Assert.Null(rent.GetValidModelByCarCode("粤E123456", Day.AddMonths(2)));
            string plate = "沪E123456";
            // The plate passed by ref is replaced with the stored plate when a valid pass matches.
            Assert.True(rent.IsValidRentCar(ref plate, Day.AddDays(1)));
            Assert.Equal("粤E123456", plate);

            var weekday = rent.GetModelByCarCode("粤E123456");
            DateTime monday = Day;
            // With the 08:00-18:00 window, a stay inside it on the same day needs no charge;
            // arriving the day before, arriving at 07:00, leaving at 19:00, spanning several days,
            // or a 09:00-10:00 stay five days later all need one.
            Assert.True(rent.IsNeedCharge(weekday, monday.AddDays(-1), monday.AddHours(9)));
            Assert.False(rent.IsNeedCharge(weekday, monday.AddHours(9), monday.AddHours(17)));
            Assert.True(rent.IsNeedCharge(weekday, monday.AddHours(7), monday.AddHours(17)));
            Assert.True(rent.IsNeedCharge(weekday, monday.AddHours(9), monday.AddHours(19)));
            Assert.True(rent.IsNeedCharge(weekday, monday.AddDays(4).AddHours(9), monday.AddDays(8).AddHours(10)));
            Assert.True(rent.IsNeedCharge(weekday, monday.AddDays(5).AddHours(9), monday.AddDays(5).AddHours(10)));

            // weekend = 1 with a full-day window: a stay from 01:00 to two days later needs no
            // charge.
            var weekend = new Model.tc_rentpayinfo { startTime = Day, endTime = Day.AddMonths(1), weekend = 1, startOfDay = "00:00", endOfDay = "23:59" };
            Assert.False(rent.IsNeedCharge(weekend, monday.AddHours(1), monday.AddDays(2)));
            weekend.startOfDay = "08:00";
            weekend.endOfDay = "18:00";
            // With the window narrowed to 08:00-18:00, a one-hour daytime stay is free, but one
            // running until 10:00 the next day needs a charge.
            Assert.False(rent.IsNeedCharge(weekend, monday.AddHours(9), monday.AddHours(10)));
            Assert.True(rent.IsNeedCharge(weekend, monday.AddHours(9), monday.AddDays(1).AddHours(10)));
        }
    }
}
