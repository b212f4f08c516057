/*
 * Serializable model carrying only an int id.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_discountprintrecords:优惠券打印记录
    /// </summary>
    [Serializable]
    public partial class tc_discountprintrecords
    {
        public int id { get; set; }
    }
}
