/*
 * Serializable model carrying only an int RecordID.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// pi_client:接口客户端
    /// </summary>
    [Serializable]
    public partial class pi_client
    {
        public int RecordID { get; set; }
    }
}
