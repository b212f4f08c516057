/*
 * Data access for tc_systemcard on DalBase, keyed by Recordid, with a bool Add.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_systemcard
    /// </summary>
    public class tc_systemcard : DalBase<DormeVo.Model.tc_systemcard>, DormeVo.IDAL.Itc_systemcard
    {
        public tc_systemcard() : base("tc_systemcard", "Recordid")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_systemcard model)
        {
            // Returns true only when Insert returns a positive number.
            return Insert(model) > 0;
        }
    }
}
