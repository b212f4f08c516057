/*
 * Data access for tc_onedaychargeinfo on DalBase, keyed by RecordId. Add reports Insert's outcome
 * as a bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_onedaychargeinfo
    /// </summary>
    public class tc_onedaychargeinfo : DalBase<DormeVo.Model.tc_onedaychargeinfo>, DormeVo.IDAL.Itc_onedaychargeinfo
    {
        public tc_onedaychargeinfo() : base("tc_onedaychargeinfo", "RecordId")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_onedaychargeinfo model)
        {
            // Returns true only when Insert returns a positive number.
            return Insert(model) > 0;
        }
    }
}
