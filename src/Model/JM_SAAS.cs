using System;
namespace DormeVo.Model
{
    /// <summary>
    /// JM_SAAS:SAAS平台下发的减免类型
    /// </summary>
    [Serializable]
    public partial class JM_SAAS : tc_Charge_JM
    {
    }
}
