/*
 * Serializable model with the key property spelled RrecordID and a CarCode.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_usercrdtm_in_auxiliary:场内车辆辅助信息
    /// </summary>
    [Serializable]
    public partial class tc_usercrdtm_in_auxiliary
    {
        public int RrecordID { get; set; }
        public string CarCode { get; set; }
    }
}
