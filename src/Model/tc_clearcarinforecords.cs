/*
 * Serializable model with a key, a ClearTime and an upload flag.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_clearcarinforecords:清车记录
    /// </summary>
    [Serializable]
    public partial class tc_clearcarinforecords
    {
        public int RecordID { get; set; }
        public DateTime ClearTime { get; set; }
        public bool IsUpload { get; set; }
    }
}
