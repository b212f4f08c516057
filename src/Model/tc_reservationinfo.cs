/*
 * Serializable model with an int RecordId and a CarCode.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_reservationinfo:预约信息
    /// </summary>
    [Serializable]
    public partial class tc_reservationinfo
    {
        public int RecordId { get; set; }
        public string CarCode { get; set; }
    }
}
