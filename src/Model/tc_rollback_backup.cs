/*
 * Serializable model linking a new Recordid to an OldRecordid, with a BackUp string.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_rollback_backup:回滚备份
    /// </summary>
    [Serializable]
    public partial class tc_rollback_backup
    {
        public int Recordid { get; set; }
        public int OldRecordid { get; set; }
        public string BackUp { get; set; }
    }
}
