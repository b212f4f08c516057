/*
 * Serializable model carrying only an int RecordId.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_flashcardchargeinfo:闪卡收费信息
    /// </summary>
    [Serializable]
    public partial class tc_flashcardchargeinfo
    {
        public int RecordId { get; set; }
    }
}
