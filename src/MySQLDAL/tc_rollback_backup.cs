/*
 * Data access for tc_rollback_backup keyed by Recordid. It overrides GetMaxId with LargestId and
 * offers a bool Add over Insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_rollback_backup
    /// </summary>
    public class tc_rollback_backup : DalBase<DormeVo.Model.tc_rollback_backup>, DormeVo.IDAL.Itc_rollback_backup
    {
        public tc_rollback_backup() : base("tc_rollback_backup", "Recordid")
        { }

        /// <summary>
        /// 获取刚刚添加的最大值(没有时为0)
        /// </summary>
        public override int GetMaxId()
        {
            // Overrides the base GetMaxId, so callers of this class get LargestId's value.
            return LargestId();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_rollback_backup model)
        {
            // Returns true when Insert returns a positive number.
            return Insert(model) > 0;
        }
    }
}
