/*
 * Serializable model carrying only an int ID.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// pi_package:接口包
    /// </summary>
    [Serializable]
    public partial class pi_package
    {
        public int ID { get; set; }
    }
}
