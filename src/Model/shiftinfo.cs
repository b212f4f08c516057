/*
 * Serializable model for a shift, with operator and station IDs, a range of two charge IDs, counts
 * and money totals.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// shiftinfo:班次信息
    /// </summary>
    [Serializable]
    public partial class shiftinfo
    {
        public int Recordid { get; set; }
        public int OperID { get; set; }
        public int StationID { get; set; }
        public int BeginChargeID { get; set; }
        public int EndChargeID { get; set; }
        public bool IsUpload { get; set; }
        public int ChargeCount { get; set; }
        public decimal ChargeMoney { get; set; }
        /// <summary>
        /// ChargeMoney and RealChargeAmount are separate decimals, the same pair found in
        /// tc_chargerecordinfo.
        /// </summary>
        public decimal RealChargeAmount { get; set; }
    }
}
