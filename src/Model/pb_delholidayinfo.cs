/*
 * Serializable model holding an int ID and an upload flag.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// pb_delholidayinfo:节假日删除信息
    /// </summary>
    [Serializable]
    public partial class pb_delholidayinfo
    {
        public int ID { get; set; }
        public bool IsUpload { get; set; }
    }
}
