/*
 * Integration tests that run the charge-record business classes against a live MySQL database.
 * DbTest clears the listed charge, history, backup, coupon, department and shift tables before
 * each test. Most tests seed rows through Charge, then check lookups, flags, grouped totals,
 * paging and the shift cycle against numbers worked out from those seeds.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using BLL = DormeVo.BLL;
using Model = DormeVo.Model;

namespace DormeVo.Tests
{
    public class ChargeTests : DbTest
    {
        private readonly BLL.tc_chargerecordinfo bll = new BLL.tc_chargerecordinfo();
        /// <summary>
        /// A fixed in-time, so records written by Charge and the values in assertions refer to the
        /// same instant and compare exactly.
        /// </summary>
        private static readonly DateTime In = new DateTime(2026, 12, 10, 8, 0, 0);

        public ChargeTests() : base("tc_chargerecordinfo", "tc_chargerecordinfohistory", "tc_chargerecordinfobackup", "tc_discountcouponrecords", "pb_department", "shiftinfo")
        { }

        /// <summary>
        /// Inserts one charge with defaults: out time and charge time two hours after In, user and
        /// device 1, and BarCodeNo set to BC plus the plate. The value bll.Add returns is used as
        /// the new record's id.
        /// </summary>
        private int Charge(string carCode, decimal money, decimal paid, int chargeType = 0, int reductionType = 0, string serial = null, int amountType = 0,
            DateTime? chargeDate = null, int user = 1, int device = 1)
        {
            return bll.Add(new Model.tc_chargerecordinfo
            {
                CarCode = carCode, Serial = serial, ChargeMoney = money, RealChargeAmount = paid, ChargeType = chargeType, ReductionType = reductionType,
                AmountType = amountType, InTime = In, OutTime = In.AddHours(2), LastOutTime = In.AddHours(2), ChargeDate = chargeDate ?? In.AddHours(2),
                ChargeUserID = user, DeviceId = device, ParkingLotID = 1, ChargeSource = "0", BarCodeNo = "BC" + carCode
            });
        }

        [Fact]
        public void RecordPageReturnsTheRequestedPageAndTotal()
        {
            for (int i = 1; i <= 5; i++)
                Charge("粤A" + i, i, i);
            int total;
            // The first argument is the page size and the second the page index, counted from 1.
            // Five rows at size 2 put 粤A3 and 粤A4 on page 2. The coupon call below, at size 2 and
            // page 3, leaves only 粤C5.
            var page = bll.Get_RecordPage(2, 2, "ChargeMoney>0", out total, "tc_chargerecordinfo", "RecordId");
            Assert.Equal(5, total);
            Assert.Equal(new[] { "粤A3", "粤A4" }, page.Select(m => m.CarCode));
            // Charge never sets PrintCheck, so it is expected to read back false.
            Assert.False(page[0].PrintCheck);

            var coupons = new BLL.tc_discountcouponrecords();
            for (int i = 1; i <= 5; i++)
                coupons.Add(new Model.tc_discountcouponrecords { carCode = "粤C" + i, intime = In, discountcode = "D" + i });
            var couponPage = coupons.Get_RecordPage(2, 3, "", out total, "tc_discountcouponrecords", "recordid");
            Assert.Equal(5, total);
            Assert.Equal("粤C5", couponPage.Single().carCode);
        }

        [Fact]
        public void AddChargeInfoBuildsTheRecordFromTheUserOrDepartment()
        {
            // CarCode is blank and CarCode1 empty, yet the record is found by 粤D2, so the test
            // expects that plate to be used. InTime and OutTime are expected to copy Bgndt and
            // Enddt.
            var user = new Model.tc_userinfo { UserNo = "U1", UserName = "李四", CarCode = " ", CarCode1 = "", CarCode2 = "粤D2", Serial = "SER1", ChargeRuleID = 3, Bgndt = In.Date, Enddt = In.Date.AddMonths(1) };
            Assert.True(bll.Add_ChargeInfo(user, 9, 1, "0"));
            var record = bll.GetModelByCarCode("粤D2");
            Assert.Equal(In.Date, record.InTime);
            Assert.Equal(In.Date.AddMonths(1), record.OutTime);
            Assert.True(record.IsReFund);
            Assert.Equal(1, record.CarType);
            Assert.Equal("李四", record.EmplyName);

            // The department row must exist before the department overload runs, because EmplyName
            // is expected to be its name.
            Sql("insert into pb_department(DeptId, name) values (4, '财务部')");
            Assert.True(bll.Add_ChargeInfo(new Model.tc_deptuserinfo { DeptId = 4, ChargeRuleId = 2, BeginDate = In, EndDate = In.AddDays(30) }, 9, 0, "100"));
            record = bll.GetModelList("ChargeRuleID=2").Single();
            Assert.Equal("财务部", record.EmplyName);
            Assert.False(record.IsReFund);
            Assert.Equal(100m, record.RealChargeAmount);
        }

        [Fact]
        public void RepeatChargeWindowIsMeasuredFromTheLastCharge()
        {
            // Charged ten seconds ago, which is inside a 60-second window but outside a 5-second
            // one, as the two car-code checks expect.
            Charge("粤E1", 5, 5, serial: "SE1", chargeDate: DateTime.Now.AddSeconds(-10));
            Assert.True(bll.IsExistOneMintuesBySerial("SE1", 60));
            Assert.True(bll.IsExistOneMintuesByCarCode("粤E1", 60));
            Assert.False(bll.IsExistOneMintuesByCarCode("粤E1", 5));
            Assert.False(bll.IsExistOneMintuesBySerial("SE2", 60));
        }

        [Fact]
        public void LookupsFindTheMatchingCharge()
        {
            int id = Charge("粤F1", 20, 15, serial: "SF1");
            // A second charge for the same plate and serial, with ChargeType 105 and 8 paid. The
            // serial lookup must still return the first id, while the withhold lookups pick this
            // one.
            Charge("粤F1", 8, 8, chargeType: 105, serial: "SF1");
            Assert.Equal(id, bll.GetModelBySerial("SF1", 1, In.AddHours(2), 0, "0").RecordId);
            Assert.Null(bll.GetModelByCarCode("粤F1", 1, In.AddHours(2), 0, "1"));
            Assert.NotNull(bll.GetModelByCarCodeAndLastOutTime("粤F1", In, In.AddHours(2)));
            Assert.NotNull(bll.GetModelBySerialAndLastOutTime("SF1", In.AddHours(2)));
            Assert.Equal("粤F1", bll.GetChargeRecordInfoByBarcode("BC粤F1").CarCode);
            Assert.Equal(105, bll.GetWithHoldModel("粤F1", In, 99).ChargeType);
            string outTime = In.AddHours(2).ToString("yyyy-MM-dd HH:mm:ss");
            Assert.Equal(8m, bll.GetWithholdAmount("粤F1", outTime));
            Assert.True(bll.IsWithhold("粤F1", outTime));
            Assert.False(bll.IsWithhold("粤F2", outTime));
            Assert.True(bll.IsExistsByCSAndInTime("", "粤F1", In));
            Assert.False(bll.IsExistsByCSAndInTime("SF9", null, In));
            string where;
            // Both 粤F1 rows are expected despite the 粤F9 plate argument, and the out parameter
            // where is expected to mention 粤F9.
            Assert.Equal(2, bll.GetModelListByDays("", "粤F9", In, 1, out where, 36500, "粤F1").Count);
            Assert.Contains("粤F9", where);
            Assert.Equal(2, bll.GetModelList(0, "CarCode='粤F1'", "RecordId").Count);
            Assert.True(bll.IsExistByCarCodeAndBarCode("粤F1", "BC粤F1"));
        }

        [Fact]
        public void FlagsAndHistoryStayOnTheirOwnTable()
        {
            int id = Charge("粤G1", 5, 5);
            Assert.True(bll.UpdateUploadState(id, true));
            Assert.True(bll.UpdateUploadDefState(id, true));
            Assert.True(bll.UpdateReFund(id, true));
            Assert.True(bll.GetModel(id).IsReFund);
            Assert.Equal(1, bll.GetTotalCount("CarCode='粤G1'"));
            // The constructor emptied tc_chargerecordinfohistory, so no history exists until the
            // insert below.
            Assert.False(bll.IsExistHistory());
            Assert.Empty(bll.GetView_UploadChargeRecordsList("CarCode='粤G1'").Tables[0].Rows);

            var history = new BLL.tc_chargerecordinfohistory();
            int hid = history.Add(new Model.tc_chargerecordinfo { CarCode = "粤G2", ChargeDate = In });
            Assert.True(bll.IsExistHistory());
            Assert.Equal("粤G2", history.GetModel(hid).CarCode);
            Assert.Null(bll.GetModelByCarCode("粤G2"));
        }

        [Fact]
        public void CountsShiftsAndReductionsAreGroupedOnKnownRows()
        {
            // Seeds: 粤H1 charged 10 and paid 10, and 粤H2 charged 20 and paid 15, both by user 1
            // with ChargeType 0. 粤H3 charged 30 and paid 0, by user 2 with ChargeType 2 and
            // ReductionType 1.
            Charge("粤H1", 10, 10, chargeType: 0, user: 1);
            Charge("粤H2", 20, 15, chargeType: 0, reductionType: 0, user: 1, amountType: 4);
            Charge("粤H3", 30, 0, chargeType: 2, reductionType: 1, user: 2);
            DataTable counts = bll.GetChargeRecordCountList("").Tables[0];
            // The first row holds 粤H1 and 粤H2: two charges, paid 10+15=25.
            Assert.Equal(2, Convert.ToInt32(counts.Rows[0]["ChargeCount"]));
            Assert.Equal(25m, Convert.ToDecimal(counts.Rows[0]["RealChargeAmount"]));
            Assert.Equal(30m, Convert.ToDecimal(bll.Get_ChrageCountList("tc_chargerecordinfo", "ChargeType=2").Tables[0].Rows[0]["ChargeMoney"]));
            DataTable shifts = bll.Get_ShiftInfo("").Tables[0];
            Assert.Equal(2, shifts.Rows.Count);
            // Two users give two rows; the first sums ChargeMoney 10+20=30.
            Assert.Equal(30m, Convert.ToDecimal(shifts.Rows[0]["ChargeMoney"]));

            var reductions = bll.GetPreferentialContent("");
            // A reduction is ChargeMoney minus RealChargeAmount: 20-15=5 for 粤H2 and 30-0=30 for
            // 粤H3. 粤H1 has none.
            Assert.Equal(new[] { 5m, 30m }, reductions.Select(r => r.Amount));
            Assert.Equal(5m, bll.GetPreferentialContent4("").Single().Amount);
            var other = bll.GetOtherReduction("");
            Assert.Equal(1, other.Count);
            // Only 粤H3 has ReductionType 1, giving one record worth 30.
            Assert.Equal(30m, other.Amount);

            double red, real;
            Assert.True(bll.GetSumOfReducAndRealCost("", "tc_chargerecordinfo", out red, out real));
            // Totals over all three rows: reductions 0+5+30=35 and paid 10+15+0=25.
            Assert.Equal(35d, red);
            Assert.Equal(25d, real);
            // An unknown table name makes the method return false instead of throwing.
            Assert.False(bll.GetSumOfReducAndRealCost("", "no_such_table", out red, out real));
        }

        [Fact]
        public void BackupKeepsChargesOnItsOwnTable()
        {
            var backup = new BLL.tc_chargerecordinfobackup();
            int id = backup.Add(new Model.tc_chargerecordinfobackup { CarCode = "粤J1", ChargeMoney = 3 });
            Assert.True(backup.UpdateUploadState(id, true));
            int total;
            var page = backup.Get_RecordPage(10, 1, "", out total, "tc_chargerecordinfobackup", "RecordId");
            Assert.Equal(1, total);
            Assert.True(page.Single().IsUpload);
            Assert.Null(bll.GetModelByCarCode("粤J1"));
        }

        [Fact]
        public void ShiftCycleFindsTheOperatorsChargesAndTotals()
        {
            var shifts = new BLL.shiftinfo();
            int first = Charge("粤K1", 10, 10, user: 7, device: 3);
            // The first shift for operator 7 at station 3 ends at the first charge. GetMaxOperID
            // therefore returns this shift's id, and 0 for an operator with no shift.
            int shiftId = shifts.AddEx(new Model.shiftinfo { OperID = 7, StationID = 3, BeginChargeID = 0, EndChargeID = first });
            Assert.Equal(shiftId, shifts.GetMaxOperID(7));
            Assert.Equal(0, shifts.GetMaxOperID(8));
            int second = Charge("粤K2", 20, 18, user: 7, device: 3);
            int third = Charge("粤K3", 30, 30, user: 7, device: 3);
            Assert.Equal(third, shifts.GetMaxChargeID(1));
            Assert.Equal(0, shifts.GetMaxChargeID(3));
            Assert.Equal(third + 1, bll.GetMaxId());
            // After the first charge, operator 7 has second and third. GetNextChargeID returns
            // only the next one, while GetNextMaxChargeID returns both.
            Assert.Equal(second, Convert.ToInt32(shifts.GetNextChargeID(7, first).Tables[0].Rows.Cast<DataRow>().Single()["RecordId"]));
            Assert.Equal(2, shifts.GetNextMaxChargeID(7, first).Tables[0].Rows.Count);
            shifts.AddEx(new Model.shiftinfo { OperID = 7, StationID = 3, BeginChargeID = first, EndChargeID = third });
            var totals = shifts.GetTotal("");
            // Shift totals count charges after BeginChargeID up to and including EndChargeID. The
            // first shift covers only first; the second covers second and third, paid 18+30=48.
            Assert.Equal(new[] { 1, 2 }, totals.Select(t => t.ChargeCount));
            Assert.Equal(48m, totals[1].RealChargeAmount);
            int total;
            Assert.Equal(2, shifts.Get_RecordPage(5, 1, "OperID=7", out total, "shiftinfo", "Recordid").Count);
            Assert.Equal(2, total);
        }
    }
}
