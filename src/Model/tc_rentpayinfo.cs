/*
 * Serializable model holding a plate with a DateTime range plus day bounds and an int weekend.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_rentpayinfo:分时租用信息
    /// </summary>
    [Serializable]
    public partial class tc_rentpayinfo
    {
        public int recordid { get; set; }
        public string carCode { get; set; }
        public DateTime startTime { get; set; }
        public DateTime endTime { get; set; }
        /// <summary>
        /// startOfDay and endOfDay are strings, beside the DateTime startTime and endTime.
        /// </summary>
        public string startOfDay { get; set; }
        public string endOfDay { get; set; }
        public int weekend { get; set; }
    }
}
