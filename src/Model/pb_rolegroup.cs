/*
 * Serializable role model with an int RoleID, a name and a source_id string.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// pb_rolegroup:角色组
    /// </summary>
    [Serializable]
    public partial class pb_rolegroup
    {
        public int RoleID { get; set; }
        public string RoleName { get; set; }
        public string source_id { get; set; }
    }
}
