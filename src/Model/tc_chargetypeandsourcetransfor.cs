/*
 * Serializable model carrying only an int RecordId.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_chargetypeandsourcetransfor:收费类型与来源转换
    /// </summary>
    [Serializable]
    public partial class tc_chargetypeandsourcetransfor
    {
        public int RecordId { get; set; }
    }
}
