/*
 * Serializable model mapping an OldValue string to a NewValue string under a ConvertName.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// tc_dictionaryconvert:字典转换
    /// </summary>
    [Serializable]
    public partial class tc_dictionaryconvert
    {
        public int RecordId { get; set; }
        public string ConvertName { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
    }
}
