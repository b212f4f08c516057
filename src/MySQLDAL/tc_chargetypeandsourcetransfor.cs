/*
 * Data access for tc_chargetypeandsourcetransfor on DalBase, keyed by RecordId, with an Add that
 * reports success as a bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_chargetypeandsourcetransfor
    /// </summary>
    public class tc_chargetypeandsourcetransfor : DalBase<DormeVo.Model.tc_chargetypeandsourcetransfor>, DormeVo.IDAL.Itc_chargetypeandsourcetransfor
    {
        public tc_chargetypeandsourcetransfor() : base("tc_chargetypeandsourcetransfor", "RecordId")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_chargetypeandsourcetransfor model)
        {
            // Returns true only when Insert returns a positive number; zero or a negative value
            // gives false.
            return Insert(model) > 0;
        }
    }
}
