/*
 * Serializable model for a coupon use, with a plate, a serial, an entry time, a discount code and
 * an int discountroleid.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_discountcouponrecords:优惠券使用记录
    /// </summary>
    [Serializable]
    public partial class tc_discountcouponrecords
    {
        public int recordid { get; set; }
        public string carCode { get; set; }
        public string serial { get; set; }
        public DateTime intime { get; set; }
        public string discountcode { get; set; }
        public int discountroleid { get; set; }
    }
}
