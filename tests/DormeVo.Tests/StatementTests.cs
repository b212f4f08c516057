/*
 * Builds traffic and charge reports through BLL.view_statement from data the constructor seeds
 * over two consecutive days that fall in different months. Traffic is two entries at 08:00 and
 * 08:30 on channel 1 and an exit at 17:00 on channel 2 on the first day, plus one entry and one
 * clear record on the second. Charges come in four payment kinds (AmountType 0 to 3), which the
 * report splits into separate money columns. The last argument of the list methods picks the
 * grouping: 1 per channel with hourly columns, 2 per day and 3 per month.
 */
using System;
using System.Linq;
using Xunit;
using BLL = DormeVo.BLL;
using Model = DormeVo.Model;

namespace DormeVo.Tests
{
    public class StatementTests : DbTest
    {
        private readonly BLL.view_statement bll = new BLL.view_statement();
        private static readonly DateTime Day1 = new DateTime(2026, 11, 30);
        private static readonly DateTime Day2 = new DateTime(2026, 12, 1);

        public StatementTests() : base("tc_usercrdtm", "tc_channel", "tc_clearcarinforecords", "tc_chargerecordinfo")
        {
            Sql("insert into tc_channel(ChannelID, ChannelName, ChargeRuleID) values (1, '东入口', 1), (2, '西出口', 1)");
            var records = new BLL.tc_usercrdtm();
            records.Add(new Model.tc_usercrdtm { CarCode = "粤A1", ChannelID = 1, InOrOut = 0, Crdtm = Day1.AddHours(8) });
            records.Add(new Model.tc_usercrdtm { CarCode = "粤A2", ChannelID = 1, InOrOut = 0, Crdtm = Day1.AddHours(8).AddMinutes(30) });
            records.Add(new Model.tc_usercrdtm { CarCode = "粤A1", ChannelID = 2, InOrOut = 1, Crdtm = Day1.AddHours(17) });
            records.Add(new Model.tc_usercrdtm { CarCode = "粤A3", ChannelID = 1, InOrOut = 0, Crdtm = Day2.AddHours(9) });
            new BLL.tc_clearcarinforecords().Add(new Model.tc_clearcarinforecords { ClearTime = Day2.AddHours(23) });
            var charges = new BLL.tc_chargerecordinfo();
            // AmountType 0 is paid 10 of 10; AmountType 2 is paid 15 of 20, leaving a 5 reduction;
            // both fall on the first day under user 1 and device 2.
            charges.Add(new Model.tc_chargerecordinfo { CarCode = "粤A1", ChargeUserID = 1, DeviceId = 2, AmountType = 0, ChargeMoney = 10, RealChargeAmount = 10, ChargeDate = Day1.AddHours(17) });
            charges.Add(new Model.tc_chargerecordinfo { CarCode = "粤A2", ChargeUserID = 1, DeviceId = 2, AmountType = 2, ChargeMoney = 20, RealChargeAmount = 15, ChargeDate = Day1.AddHours(18) });
            // A zero-money AmountType 3 charge and a 300 AmountType 1 charge with CarType 1 fall
            // on the second day under user 2.
            charges.Add(new Model.tc_chargerecordinfo { CarCode = "粤A4", ChargeUserID = 2, DeviceId = 2, AmountType = 3, ChargeMoney = 0, RealChargeAmount = 0, ChargeDate = Day2.AddHours(10) });
            charges.Add(new Model.tc_chargerecordinfo { CarCode = "粤A5", ChargeUserID = 2, DeviceId = 2, AmountType = 1, CarType = 1, ChargeMoney = 300, RealChargeAmount = 300, ChargeDate = Day2.AddHours(11) });
        }

        [Fact]
        public void TrafficIsCountedPerChannelHourDayAndMonth()
        {
            // Per channel, channel 1's eight o'clock column holds both entries (08:00 and 08:30)
            // and channel 2's five o'clock column holds the exit.
            var day = bll.Get_TrafficStatementList(Day1, Day1.AddDays(1).AddSeconds(-1), "", 1);
            Assert.Equal(new[] { "东入口", "西出口" }, day.Select(r => r.channelName));
            Assert.Equal(2, day[0].Time8);
            Assert.Equal(1, day[1].Time17);
            Assert.Equal(2, day[0].AllCount);
            Assert.Equal(2, bll.Get_TrafficStatementList(Day1, Day1.AddDays(1), "ChannelID=1", 1).Single().AllCount);

            // Per day, rows are labelled yyyy-MM-dd; the first day has 2 entries and 1 exit, and
            // the clear record falls on the second day.
            var days = bll.Get_TrafficStatementList(Day1, Day2.AddDays(1), "", 2);
            Assert.Equal(new[] { "2026-11-30", "2026-12-01" }, days.Select(r => r.Crdtm));
            Assert.Equal(2, days[0].InCount);
            Assert.Equal(1, days[0].OutCount);
            Assert.Equal(3, days[0].InAllCount);
            Assert.Equal(1, days[1].ClearCount);

            // On channel 1 alone, the first month has 2 entries and the second 1, and month rows
            // are labelled yyyy-MM.
            var months = bll.Get_TrafficStatementList(Day1, Day2.AddDays(1), "ChannelID=1", 3);
            Assert.Equal(new[] { 2, 1 }, months.Select(r => r.InCount));
            Assert.Equal("2026-12", months[1].Crdtm);
        }

        [Fact]
        public void ChargeStatementsSumMoneyByPaymentKind()
        {
            // Paid amounts land by kind: AmountType 0 gives 10 cash and AmountType 2 gives 15
            // Alipay, with one reduction of 20 - 15 = 5. On the second day the zero charge counts
            // as a free car and the 300 shows both as long-term money and as bank money.
            var perDay = bll.Get_ChargeStatementList(Day1, Day2.AddDays(1), "", 2);
            Assert.Equal(new[] { "2026-11-30", "2026-12-01" }, perDay.Select(r => r.ChargeDate));
            Assert.Equal(10m, perDay[0].ReadyMoney);
            Assert.Equal(15m, perDay[0].Alipay);
            Assert.Equal(1, perDay[0].ReductionCount);
            Assert.Equal(5m, perDay[0].ReductionMoney);
            Assert.Equal(1, perDay[1].FreeCar);
            Assert.Equal(300m, perDay[1].LongChargeMoney);
            Assert.Equal(300m, perDay[1].Bank);

            var perMonth = bll.Get_ChargeStatementList(Day1, Day2.AddDays(1), "", 3);
            Assert.Equal(2, perMonth.Count);
            // The second month holds the 0 and 300 charges, so its paid total is 300 over 2
            // records.
            Assert.Equal(300m, perMonth[1].AllPaidMoney);
            Assert.Equal(2, perMonth[1].AllCount);

            // The stored procedure named in the first argument is filtered to the first day,
            // leaving operator 1 on device 2 with 10 + 20 = 30 due and 10 + 15 = 25 paid; ids come
            // back as strings.
            var byOperator = bll.Get_DayChargeStatement("pr_DayChargeStatement", "ChargeDate>='2026-11-30' and ChargeDate<'2026-12-01'");
            Assert.Equal("1", byOperator.Single().OperatorID);
            Assert.Equal("2", byOperator[0].DeviceId);
            Assert.Equal(30m, byOperator[0].AccountMoney);
            Assert.Equal(25m, byOperator[0].PaidMoney);

            // Query runs raw SQL and returns a DataSet; the count is converted to long before
            // comparing.
            Assert.Equal(4L, Convert.ToInt64(bll.Query("select count(1) from tc_chargerecordinfo").Tables[0].Rows[0][0]));
        }
    }
}
