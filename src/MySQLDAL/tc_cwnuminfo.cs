/*
 * Data access for tc_cwnuminfo on DalBase, keyed by RecordId, with Add forwarding to Insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_cwnuminfo
    /// </summary>
    public class tc_cwnuminfo : DalBase<DormeVo.Model.tc_cwnuminfo>, DormeVo.IDAL.Itc_cwnuminfo
    {
        public tc_cwnuminfo() : base("tc_cwnuminfo", "RecordId")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_cwnuminfo model)
        {
            // Insert's result is returned unchanged as an int.
            return Insert(model);
        }
    }
}
