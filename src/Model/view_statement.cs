/*
 * Serializable report row holding a channel name, 24 counters from Time0 to Time23, in, out and
 * clear counts, and money totals by kind. Dates and IDs are held as strings.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// view_statement:报表
    /// </summary>
    [Serializable]
    public partial class view_statement
    {
        public string channelName { get; set; }
        /// <summary>
        /// Time0 to Time23 form 24 separate int slots, one property each.
        /// </summary>
        public int Time0 { get; set; }
        public int Time1 { get; set; }
        public int Time2 { get; set; }
        public int Time3 { get; set; }
        public int Time4 { get; set; }
        public int Time5 { get; set; }
        public int Time6 { get; set; }
        public int Time7 { get; set; }
        public int Time8 { get; set; }
        public int Time9 { get; set; }
        public int Time10 { get; set; }
        public int Time11 { get; set; }
        public int Time12 { get; set; }
        public int Time13 { get; set; }
        public int Time14 { get; set; }
        public int Time15 { get; set; }
        public int Time16 { get; set; }
        public int Time17 { get; set; }
        public int Time18 { get; set; }
        public int Time19 { get; set; }
        public int Time20 { get; set; }
        public int Time21 { get; set; }
        public int Time22 { get; set; }
        public int Time23 { get; set; }
        public int AllCount { get; set; }
        /// <summary>
        /// Crdtm is a string. When it is filled by DalBase&lt;T&gt;.DataRowToModel, a DateTime
        /// column arrives as yyyy-MM-dd HH:mm:ss text.
        /// </summary>
        public string Crdtm { get; set; }
        public int InCount { get; set; }
        public int OutCount { get; set; }
        public int ClearCount { get; set; }
        public int InAllCount { get; set; }
        /// <summary>
        /// OperatorID and DeviceId are strings here, while DeviceId is an int in
        /// tc_chargerecordinfo.
        /// </summary>
        public string OperatorID { get; set; }
        public string DeviceId { get; set; }
        /// <summary>
        /// ChargeDate and ChargeType are also strings, so they are not DateTime or int.
        /// </summary>
        public string ChargeDate { get; set; }
        public string ChargeType { get; set; }
        public int AccountCount { get; set; }
        public decimal AccountMoney { get; set; }
        public int PaidCount { get; set; }
        public decimal PaidMoney { get; set; }
        public int ReductionCount { get; set; }
        public decimal ReductionMoney { get; set; }
        public int FreeCar { get; set; }
        public int LongChargeCount { get; set; }
        public decimal LongChargeMoney { get; set; }
        public int LongRechargeCount { get; set; }
        public decimal LongRechargeMoney { get; set; }
        public decimal LongUserReductionMoney { get; set; }
        public decimal LongDiKouMoney { get; set; }
        public decimal LongAccountMoney { get; set; }
        public decimal ReadyMoney { get; set; }
        /// <summary>
        /// Payment channel amounts are separate decimal fields.
        /// </summary>
        public decimal Bank { get; set; }
        public decimal Alipay { get; set; }
        public decimal Wechat { get; set; }
        public decimal Others { get; set; }
        public decimal AllReductionMoney { get; set; }
        public decimal AllPaidMoney { get; set; }
        public decimal AllAccountMoney { get; set; }
    }
}
