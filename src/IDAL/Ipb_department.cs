/*
 * Declares a single lookup that returns one pb_department model by department id.
 */
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pb_department
    /// </summary>
    public interface Ipb_department
    {
        DormeVo.Model.pb_department GetModel(int DeptId);
    }
}
