/*
 * Serializable model carrying only an int RecordID.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_userinfowhitereset:白名单重置
    /// </summary>
    [Serializable]
    public partial class tc_userinfowhitereset
    {
        public int RecordID { get; set; }
    }
}
