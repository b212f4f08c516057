/*
 * Serializable model for a reduction type, with decimal time, discount and money amounts and
 * merchant and card strings; JM_SAAS inherits all of it.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_Charge_JM:减免类型
    /// </summary>
    [Serializable]
    public partial class tc_Charge_JM
    {
        public int JMTypeId { get; set; }
        public string JMTypeName { get; set; }
        public int JMKind { get; set; }
        public decimal JMTime { get; set; }
        public decimal JMDiscount { get; set; }
        public decimal JMMoney { get; set; }
        public string card_id { get; set; }
        public string mch_id { get; set; }
        public string mch_name { get; set; }
        /// <summary>
        /// discount_key and discount_value are both ints.
        /// </summary>
        public int discount_key { get; set; }
        public int discount_value { get; set; }
        /// <summary>
        /// Having source_id lets DalBase&lt;T&gt;.SaveBySourceId find an existing row.
        /// </summary>
        public string source_id { get; set; }
    }
}
