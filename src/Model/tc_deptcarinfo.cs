/*
 * Serializable model for a department vehicle. view_deptuser inherits it, and Iview_deptuser's
 * fourteen-parameter methods mirror these properties.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_deptcarinfo:部门车辆
    /// </summary>
    [Serializable]
    public partial class tc_deptcarinfo
    {
        public int RecordId { get; set; }
        public int DeptId { get; set; }
        public int ParkingLot { get; set; }
        public string CarCode { get; set; }
        public string CarLabel { get; set; }
        public string CarColor { get; set; }
        public int CarStyleId { get; set; }
        public int ChargeRuleId { get; set; }
        /// <summary>
        /// BeginDate and EndDate are full DateTime values.
        /// </summary>
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public string DeptTel { get; set; }
        public string DeptAddress { get; set; }
        public string PersonalTel { get; set; }
        public string Remarks { get; set; }
    }
}
