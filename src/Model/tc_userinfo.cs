/*
 * Serializable long-term user model with up to five plate fields, a rule, a group, a date range, a
 * balance, flags and a source pair.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_userinfo:长租用户
    /// </summary>
    [Serializable]
    public partial class tc_userinfo
    {
        public int RecordID { get; set; }
        public string UserNo { get; set; }
        public string UserName { get; set; }
        public string Serial { get; set; }
        public int CardType { get; set; }
        public string CarCode { get; set; }
        /// <summary>
        /// CarCode1 to CarCode4 sit beside CarCode as separate strings.
        /// </summary>
        public string CarCode1 { get; set; }
        public string CarCode2 { get; set; }
        public string CarCode3 { get; set; }
        public string CarCode4 { get; set; }
        public string CarLabel { get; set; }
        public string CarColor { get; set; }
        public int CarStyleid { get; set; }
        public int ChargeRuleID { get; set; }
        public int GroupType { get; set; }
        public DateTime Bgndt { get; set; }
        public DateTime Enddt { get; set; }
        public decimal Balance { get; set; }
        /// <summary>
        /// IsWhiteList is an int, not a bool. When a row is mapped by
        /// DalBase&lt;T&gt;.DataRowToModel, this field goes through Convert.ChangeType rather than
        /// the "1"/"true" bool rule.
        /// </summary>
        public int IsWhiteList { get; set; }
        public int UserPropertiy { get; set; }
        public bool IsUpload { get; set; }
        public DateTime UpdateDate { get; set; }
        public int UpdatePeople { get; set; }
        /// <summary>
        /// data_source and source_id match the parameter types of Itc_userinfo.GetModelByDataSouce,
        /// and source_id makes DalBase&lt;T&gt;.SaveBySourceId usable.
        /// </summary>
        public int data_source { get; set; }
        public string source_id { get; set; }
    }
}
