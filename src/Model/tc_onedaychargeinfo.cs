/*
 * Serializable model with an int RecordId, a CarCode and a Serial.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_onedaychargeinfo:当日收费信息
    /// </summary>
    [Serializable]
    public partial class tc_onedaychargeinfo
    {
        public int RecordId { get; set; }
        public string CarCode { get; set; }
        public string Serial { get; set; }
    }
}
