/*
 * Serializable model with an int Recordid, a Serial and an OperatorID.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_systemcard:系统卡
    /// </summary>
    [Serializable]
    public partial class tc_systemcard
    {
        public int Recordid { get; set; }
        public string Serial { get; set; }
        public int OperatorID { get; set; }
    }
}
