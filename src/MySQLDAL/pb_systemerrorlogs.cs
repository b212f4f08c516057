/*
 * Data access for the pb_systemerrorlogs table, keyed on LogID. Add passes the inherited Insert
 * result back unchanged instead of turning it into a bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:pb_systemerrorlogs
    /// </summary>
    public class pb_systemerrorlogs : DalBase<DormeVo.Model.pb_systemerrorlogs>, DormeVo.IDAL.Ipb_systemerrorlogs
    {
        public pb_systemerrorlogs() : base("pb_systemerrorlogs", "LogID")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.pb_systemerrorlogs model)
        {
            return Insert(model);
        }
    }
}
