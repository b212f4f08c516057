/*
 * Data access for pb_delholidayinfo, built on DalBase with ID as the key column. Add reports true
 * only when Insert returns a positive value.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:pb_delholidayinfo
    /// </summary>
    public class pb_delholidayinfo : DalBase<DormeVo.Model.pb_delholidayinfo>, DormeVo.IDAL.Ipb_delholidayinfo
    {
        public pb_delholidayinfo() : base("pb_delholidayinfo", "ID")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.pb_delholidayinfo model)
        {
            return Insert(model) > 0;
        }
    }
}
