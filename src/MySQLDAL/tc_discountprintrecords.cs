/*
 * Data access for tc_discountprintrecords keyed by id. It overrides GetMaxId with LargestId and
 * offers a bool Add over Insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_discountprintrecords
    /// </summary>
    public class tc_discountprintrecords : DalBase<DormeVo.Model.tc_discountprintrecords>, DormeVo.IDAL.Itc_discountprintrecords
    {
        public tc_discountprintrecords() : base("tc_discountprintrecords", "id")
        { }

        /// <summary>
        /// 获取刚刚添加的最大值(没有时为0)
        /// </summary>
        public override int GetMaxId()
        {
            // Overrides the base GetMaxId, so every caller of this class gets LargestId's value.
            return LargestId();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_discountprintrecords model)
        {
            // Returns true when Insert returns a positive number.
            return Insert(model) > 0;
        }
    }
}
