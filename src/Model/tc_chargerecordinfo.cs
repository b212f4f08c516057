/*
 * Serializable charge record with vehicle, operator and rule fields, amounts and times.
 * tc_chargerecordinfobackup inherits every property unchanged.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_chargerecordinfo:收费记录
    /// </summary>
    [Serializable]
    public partial class tc_chargerecordinfo
    {
        public int RecordId { get; set; }
        public string Serial { get; set; }
        public string CarCode { get; set; }
        public int CarType { get; set; }
        public int CarStyleid { get; set; }
        public string CarLabel { get; set; }
        public string CarColor { get; set; }
        public string EmplyNo { get; set; }
        public string EmplyName { get; set; }
        public int ChargeRuleID { get; set; }
        public int ChargeUserID { get; set; }
        public int AmountType { get; set; }
        /// <summary>
        /// ChargeMoney and RealChargeAmount are kept as two separate decimals.
        /// </summary>
        public decimal ChargeMoney { get; set; }
        public decimal RealChargeAmount { get; set; }
        public int ReductionType { get; set; }
        /// <summary>
        /// Four separate DateTime fields: InTime, OutTime, LastOutTime and ChargeDate; any of them
        /// left unset holds DateTime.MinValue.
        /// </summary>
        public DateTime InTime { get; set; }
        public DateTime OutTime { get; set; }
        public DateTime LastOutTime { get; set; }
        public DateTime ChargeDate { get; set; }
        public int ChargeType { get; set; }
        public string ChargeSource { get; set; }
        public bool IsReFund { get; set; }
        public int DeviceId { get; set; }
        public int ParkingLotID { get; set; }
        public string BarCodeNo { get; set; }
        /// <summary>
        /// IsUpload and IsUploadDef are independent bool flags.
        /// </summary>
        public bool IsUpload { get; set; }
        public bool IsUploadDef { get; set; }
        public bool PrintCheck { get; set; }
    }
}
