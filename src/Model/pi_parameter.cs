/*
 * Serializable model with an int RecordID and a ParentName string.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// pi_parameter:接口参数
    /// </summary>
    [Serializable]
    public partial class pi_parameter
    {
        public int RecordID { get; set; }
        public string ParentName { get; set; }
    }
}
