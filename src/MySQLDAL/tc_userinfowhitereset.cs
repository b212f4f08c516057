/*
 * Data access for the tc_userinfowhitereset table, keyed by RecordID, that inherits its queries
 * from DalBase and adds only an Add wrapper.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_userinfowhitereset
    /// </summary>
    public class tc_userinfowhitereset : DalBase<DormeVo.Model.tc_userinfowhitereset>, DormeVo.IDAL.Itc_userinfowhitereset
    {
        public tc_userinfowhitereset() : base("tc_userinfowhitereset", "RecordID")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_userinfowhitereset model)
        {
            // Reports success when Insert returns a value above zero.
            return Insert(model) > 0;
        }
    }
}
