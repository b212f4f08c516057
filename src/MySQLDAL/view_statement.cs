/*
 * Builds MySQL report queries for traffic and charges. Each is limited to Crdtm or ChargeDate
 * between @start and @end, can be narrowed by a caller's condition that And wraps, and runs
 * through Query, which binds the two dates. The day traffic report pivots into 24 hour columns per
 * channel. Month and year reports share Traffic or Charge and differ only in the date_format
 * pattern that sets the grouping period. All charge reports reuse MoneyColumns, so their totals
 * are computed alike.
 */
using System;
using System.Data;
using System.Linq;
using MySqlConnector;

namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类: 车流量与收费报表
    /// </summary>
    public class view_statement : DormeVo.IDAL.IView_statement
    {
        /// <summary>
        /// 收费报表的金额列(与 sql/schema.sql 中 pr_DayChargeStatement 的相同):
        /// 长租车为 CarType 1, 其续费 AmountType 1, 充值 AmountType 4, 余额抵扣为其余 AmountType;
        /// 付款方式按 AmountType: 0 现金, 1 银行卡, 2 支付宝, 3 微信, 其余为其他
        /// </summary>
        private const string MoneyColumns =
            "count(1) as AccountCount, sum(ChargeMoney) as AccountMoney, sum(RealChargeAmount>0) as PaidCount, sum(RealChargeAmount) as PaidMoney,"
            + " sum(ChargeMoney>RealChargeAmount) as ReductionCount, sum(greatest(ChargeMoney-RealChargeAmount,0)) as ReductionMoney, sum(ChargeMoney=0) as FreeCar,"
            + " sum(CarType=1 and AmountType=1) as LongChargeCount, sum(if(CarType=1 and AmountType=1, RealChargeAmount, 0)) as LongChargeMoney,"
            + " sum(CarType=1 and AmountType=4) as LongRechargeCount, sum(if(CarType=1 and AmountType=4, RealChargeAmount, 0)) as LongRechargeMoney,"
            + " sum(if(CarType=1, greatest(ChargeMoney-RealChargeAmount,0), 0)) as LongUserReductionMoney,"
            + " sum(if(CarType=1 and AmountType not in (1,4), RealChargeAmount, 0)) as LongDiKouMoney, sum(if(CarType=1, ChargeMoney, 0)) as LongAccountMoney,"
            + " sum(if(AmountType=0, RealChargeAmount, 0)) as ReadyMoney, sum(if(AmountType=1, RealChargeAmount, 0)) as Bank,"
            + " sum(if(AmountType=2, RealChargeAmount, 0)) as Alipay, sum(if(AmountType=3, RealChargeAmount, 0)) as Wechat,"
            + " sum(if(AmountType not in (0,1,2,3), RealChargeAmount, 0)) as Others,"
            + " count(1) as AllCount, sum(greatest(ChargeMoney-RealChargeAmount,0)) as AllReductionMoney, sum(RealChargeAmount) as AllPaidMoney, sum(ChargeMoney) as AllAccountMoney";

        /// <summary>
        /// Returns an empty string for a null or blank filter. Otherwise it prefixes "and" and adds
        /// parentheses, so an "or" inside cannot widen the date range: a=1 or b=2 becomes and (a=1
        /// or b=2).
        /// </summary>
        private static string And(string strWhere)
        {
            return string.IsNullOrWhiteSpace(strWhere) ? "" : " and (" + strWhere + ")";
        }

        private static DataSet Query(string sql, DateTime startTime, DateTime endTime)
        {
            // Only the two DateTime bounds are bound as parameters; the rest of the query is text
            // built by the callers.
            return DbHelperMySQL.Query(sql, DbHelperMySQL.Param("@start", startTime), DbHelperMySQL.Param("@end", endTime));
        }

        /// <summary>
        /// 日车流量: 每个通道一行, Time0…Time23 为各小时的出入场数, AllCount 为全部
        /// </summary>
        public DataSet Get_DayTrafficStatement(DateTime startTime, DateTime endTime, string strWhere)
        {
            // Emits sum(hour(u.Crdtm)=0) as Time0 through Time23. In MySQL a comparison yields 1
            // or 0, so each sum counts the records in that hour.
            string hours = string.Join(", ", Enumerable.Range(0, 24).Select(h => "sum(hour(u.Crdtm)=" + h + ") as Time" + h));
            // Filters tc_usercrdtm before the join. The left join keeps records whose ChannelID
            // has no tc_channel row and gives them a null channelName. Grouping on both ID and
            // name yields one row per channel.
            return Query("select c.ChannelName as channelName, " + hours + ", count(1) as AllCount from (select * from tc_usercrdtm where Crdtm between @start and @end" + And(strWhere) + ") u"
                + " left join tc_channel c on c.ChannelID=u.ChannelID group by u.ChannelID, c.ChannelName order by u.ChannelID", startTime, endTime);
        }

        /// <summary>
        /// 月车流量: 每天一行
        /// </summary>
        public DataSet Get_MonthTrafficStatement(DateTime startTime, DateTime endTime, string strWhere)
        {
            return Traffic("%Y-%m-%d", startTime, endTime, strWhere);
        }

        /// <summary>
        /// 年车流量: 每月一行
        /// </summary>
        public DataSet Get_YearTrafficStatement(DateTime startTime, DateTime endTime, string strWhere)
        {
            return Traffic("%Y-%m", startTime, endTime, strWhere);
        }

        /// <summary>
        /// 按时段(format)的入场数, 出场数, 清车数(tc_clearcarinforecords); InAllCount 为该时段全部出入场记录数
        /// </summary>
        private static DataSet Traffic(string format, DateTime startTime, DateTime endTime, string strWhere)
        {
            // Periods come only from tc_usercrdtm, so a period with clear records but no in or out
            // records gets no row. ClearCount matches clears on the same formatted period and date
            // range but ignores strWhere. Rows with InOrOut other than 0 or 1 are in neither
            // count, so InAllCount is just in plus out.
            return Query("select t.Crdtm, t.InCount, t.OutCount, (select count(1) from tc_clearcarinforecords r where date_format(r.ClearTime,'" + format + "')=t.Crdtm"
                + " and r.ClearTime between @start and @end) as ClearCount, t.InCount+t.OutCount as InAllCount from (select date_format(Crdtm,'" + format + "') as Crdtm,"
                + " sum(InOrOut=0) as InCount, sum(InOrOut=1) as OutCount from tc_usercrdtm where Crdtm between @start and @end" + And(strWhere)
                + " group by date_format(Crdtm,'" + format + "')) t order by t.Crdtm", startTime, endTime);
        }

        /// <summary>
        /// 月收费报表: 按天与收费类型
        /// </summary>
        public DataSet Get_MonthChargeStatement(DateTime startTime, DateTime endTime, string strWhere)
        {
            return Charge("%Y-%m-%d", startTime, endTime, strWhere);
        }

        /// <summary>
        /// 年收费报表: 按月与收费类型
        /// </summary>
        public DataSet Get_YearChargeStatement(DateTime startTime, DateTime endTime, string strWhere)
        {
            return Charge("%Y-%m", startTime, endTime, strWhere);
        }

        private static DataSet Charge(string format, DateTime startTime, DateTime endTime, string strWhere)
        {
            // The format pattern in select and group by must be identical; order by 1 sorts on the
            // formatted date. In MoneyColumns, greatest(ChargeMoney-RealChargeAmount,0) keeps
            // overpayments from lowering reductions: charged 20 and paid 15 adds 5, charged 10 and
            // paid 12 adds 0.
            return Query("select date_format(ChargeDate,'" + format + "') as ChargeDate, ChargeType, " + MoneyColumns + " from tc_chargerecordinfo"
                + " where ChargeDate between @start and @end" + And(strWhere) + " group by date_format(ChargeDate,'" + format + "'), ChargeType order by 1, ChargeType",
                startTime, endTime);
        }

        /// <summary>
        /// 日收费报表: strSql 不为空时执行它, 否则按收费员, 设备与收费类型统计
        /// </summary>
        public DataSet Get_DayChargeStatement(DateTime startTime, DateTime endTime, string strWhere, string strSql)
        {
            // A non-blank strSql runs as is, without the date bounds or strWhere.
            if (!string.IsNullOrWhiteSpace(strSql))
                return DbHelperMySQL.Query(strSql);
            return Query("select ChargeUserID as OperatorID, DeviceId, ChargeType, " + MoneyColumns + " from tc_chargerecordinfo where ChargeDate between @start and @end"
                + And(strWhere) + " group by ChargeUserID, DeviceId, ChargeType order by ChargeUserID, DeviceId, ChargeType", startTime, endTime);
        }
    }
}
