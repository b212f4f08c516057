/*
 * Serializable model for a charge-rule group, with audit fields, a delete flag, an upload flag and
 * a source pair.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// pb_rulegroup:收费规则组
    /// </summary>
    [Serializable]
    public partial class pb_rulegroup
    {
        public int RecordId { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// RuleSet is held as one string.
        /// </summary>
        public string RuleSet { get; set; }
        public int CreatePeople { get; set; }
        public DateTime CreateDate { get; set; }
        public int UpdatePeople { get; set; }
        public DateTime UpdateDate { get; set; }
        public bool IsDelete { get; set; }
        public int data_source { get; set; }
        /// <summary>
        /// With this exact property name, DalBase&lt;T&gt;.SaveBySourceId can match the row.
        /// </summary>
        public string source_id { get; set; }
        public bool IsUpload { get; set; }
    }
}
