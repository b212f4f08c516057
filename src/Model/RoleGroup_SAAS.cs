using System;
namespace DormeVo.Model
{
    /// <summary>
    /// RoleGroup_SAAS:SAAS平台下发的角色组
    /// </summary>
    [Serializable]
    public partial class RoleGroup_SAAS : pb_rolegroup
    {
    }
}
