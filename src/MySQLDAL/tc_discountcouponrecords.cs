/*
 * Data access for tc_discountcouponrecords on DalBase, keyed by the lower-case recordid column,
 * with a bool Add.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_discountcouponrecords
    /// </summary>
    public class tc_discountcouponrecords : DalBase<DormeVo.Model.tc_discountcouponrecords>, DormeVo.IDAL.Itc_discountcouponrecords
    {
        public tc_discountcouponrecords() : base("tc_discountcouponrecords", "recordid")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_discountcouponrecords model)
        {
            // Returns true only for a positive Insert result.
            return Insert(model) > 0;
        }
    }
}
