/*
 * Data access for pb_rolegroup, keyed on RoleID. Role groups are added one at a time through Add,
 * which returns Insert's result unchanged, or saved in bulk from SAAS lists through
 * SaveBySourceId. GetMaxId is overridden to return LargestId.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:pb_rolegroup
    /// </summary>
    public class pb_rolegroup : DalBase<DormeVo.Model.pb_rolegroup>, DormeVo.IDAL.Ipb_rolegroup
    {
        public pb_rolegroup() : base("pb_rolegroup", "RoleID")
        { }

        /// <summary>
        /// 获取刚刚添加的最大值(没有时为0)
        /// </summary>
        public override int GetMaxId()
        {
            return LargestId();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.pb_rolegroup model)
        {
            return Insert(model);
        }

        /// <summary>
        /// 保存SAAS平台下发的角色组(按 source_id 更新或增加)
        /// </summary>
        public bool DealBySAAS(List<DormeVo.Model.RoleGroup_SAAS> RoleGroup_list)
        {
            return SaveBySourceId(RoleGroup_list);
        }
    }
}
