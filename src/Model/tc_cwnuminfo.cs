/*
 * Serializable model with four int counters: RecordId, CountCw, StopedCw and PrepCw.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_cwnuminfo:车位数信息
    /// </summary>
    [Serializable]
    public partial class tc_cwnuminfo
    {
        public int RecordId { get; set; }
        public int CountCw { get; set; }
        public int StopedCw { get; set; }
        public int PrepCw { get; set; }
    }
}
