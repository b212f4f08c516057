/*
 * Data access for tc_clearcarinforecords on DalBase, keyed by RecordID. Add forwards the model to
 * Insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_clearcarinforecords
    /// </summary>
    public class tc_clearcarinforecords : DalBase<DormeVo.Model.tc_clearcarinforecords>, DormeVo.IDAL.Itc_clearcarinforecords
    {
        public tc_clearcarinforecords() : base("tc_clearcarinforecords", "RecordID")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_clearcarinforecords model)
        {
            // Callers receive Insert's integer result unchanged, not a bool.
            return Insert(model);
        }
    }
}
