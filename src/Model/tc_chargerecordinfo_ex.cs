/*
 * Serializable extension of a charge record, linked through the int ChargeRecordId and carrying
 * text fields for trade and invoice references.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_chargerecordinfo_ex:收费记录扩展信息
    /// </summary>
    [Serializable]
    public partial class tc_chargerecordinfo_ex
    {
        public int RecordId { get; set; }
        public int ChargeRecordId { get; set; }
        public int ChargeTypeNew { get; set; }
        public string ChargeSourceNew { get; set; }
        public string invoice_trade_no { get; set; }
        /// <summary>
        /// extend_info is free text.
        /// </summary>
        public string extend_info { get; set; }
        public string paytradeNo { get; set; }
    }
}
