using System;
namespace DormeVo.Model
{
    /// <summary>
    /// view_deptuser:部门车辆视图
    /// </summary>
    [Serializable]
    public partial class view_deptuser : tc_deptcarinfo
    {
    }
}
