/*
 * A pair of string name and value with an int recordid, so every value is kept as text.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// pb_public_param:系统参数
    /// </summary>
    [Serializable]
    public partial class pb_public_param
    {
        public int recordid { get; set; }
        public string param_name { get; set; }
        public string param_value { get; set; }
    }
}
