/*
 * Serializable model holding an int LogID and an upload flag.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// pb_systemerrorlogs:系统错误日志
    /// </summary>
    [Serializable]
    public partial class pb_systemerrorlogs
    {
        public int LogID { get; set; }
        public bool IsUpload { get; set; }
    }
}
