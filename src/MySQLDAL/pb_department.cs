/*
 * Data access for pb_department, keyed on DeptId, with every operation inherited from DalBase.
 */
using System;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:pb_department
    /// </summary>
    public class pb_department : DalBase<DormeVo.Model.pb_department>, DormeVo.IDAL.Ipb_department
    {
        public pb_department() : base("pb_department", "DeptId")
        { }
    }
}
