/*
 * Serializable model pairing a DeptId with a ChargeRuleId and a DateTime range.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_deptuserinfo:部门用户
    /// </summary>
    [Serializable]
    public partial class tc_deptuserinfo
    {
        public int DeptId { get; set; }
        public int ChargeRuleId { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
