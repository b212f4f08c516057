/*
 * Serializable model recording a plate, an operation time, an int reliefHour and an operator ID.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_carcoderelief:车牌减免记录
    /// </summary>
    [Serializable]
    public partial class tc_carcoderelief
    {
        public int RecordID { get; set; }
        public string CarCode { get; set; }
        public DateTime operationDate { get; set; }
        public int reliefHour { get; set; }
        public int operatorID { get; set; }
    }
}
