/*
 * Data access for pb_rulegroup, keyed on RecordId. Add returns true only when the inherited Insert
 * returns a positive value.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:pb_rulegroup
    /// </summary>
    public class pb_rulegroup : DalBase<DormeVo.Model.pb_rulegroup>, DormeVo.IDAL.Ipb_rulegroup
    {
        public pb_rulegroup() : base("pb_rulegroup", "RecordId")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.pb_rulegroup model)
        {
            return Insert(model) > 0;
        }
    }
}
