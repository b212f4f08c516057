/*
 * Data access for tc_reservationinfo on DalBase, keyed by RecordId. Add reports Insert's outcome
 * as a bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_reservationinfo
    /// </summary>
    public class tc_reservationinfo : DalBase<DormeVo.Model.tc_reservationinfo>, DormeVo.IDAL.Itc_reservationinfo
    {
        public tc_reservationinfo() : base("tc_reservationinfo", "RecordId")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_reservationinfo model)
        {
            // Returns true only when Insert returns a positive number.
            return Insert(model) > 0;
        }
    }
}
