/*
 * Serializable model pairing an int DeptId with a name string.
 */
using System;
namespace DormeVo.Model
{
    /// <summary>
    /// pb_department:部门
    /// </summary>
    [Serializable]
    public partial class pb_department
    {
        public int DeptId { get; set; }
        public string name { get; set; }
    }
}
