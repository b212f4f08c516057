/*
 * Serializable model linking an int InOutRecordID to a FreeBerth count, with an upload flag.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_usercrdtm_shsz_upload:出入场上传记录
    /// </summary>
    [Serializable]
    public partial class tc_usercrdtm_shsz_upload
    {
        public int RecordID { get; set; }
        public int InOutRecordID { get; set; }
        public int FreeBerth { get; set; }
        public bool IsUpload { get; set; }
    }
}
