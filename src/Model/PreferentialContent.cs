/*
 * Serializable model for one discount entry, with an int type, a name, an int Count and a decimal
 * Amount.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// PreferentialContent:优惠内容
    /// </summary>
    [Serializable]
    public partial class PreferentialContent
    {
        public int ReductionType { get; set; }
        public string ReductionName { get; set; }
        public int Count { get; set; }
        public decimal Amount { get; set; }
    }
}
