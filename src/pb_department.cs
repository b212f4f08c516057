/*
 * Business-layer access to departments that gets its data-access object from DataAccess once per
 * instance and forwards GetModel to it.
 */
using DormeVo.Model;
namespace DormeVo.BLL
{
    /// <summary>
    /// 部门
    /// </summary>
    public class pb_department
    {
        private readonly DormeVo.IDAL.Ipb_department dal = DormeVo.DALFactory.DataAccess.Createpb_department();

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.pb_department GetModel(int DeptId)
        {
            return dal.GetModel(DeptId);
        }
    }
}
