/*
 * Data access for tc_rentpayinfo on DalBase, keyed by the lower-case recordid column, with a bool
 * Add.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_rentpayinfo
    /// </summary>
    public class tc_rentpayinfo : DalBase<DormeVo.Model.tc_rentpayinfo>, DormeVo.IDAL.Itc_rentpayinfo
    {
        public tc_rentpayinfo() : base("tc_rentpayinfo", "recordid")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_rentpayinfo model)
        {
            // A positive Insert result means true.
            return Insert(model) > 0;
        }
    }
}
