/*
 * Data access for tc_chargerecordinfobackup on DalBase, keyed by RecordId. Add hands the model to
 * the shared Insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_chargerecordinfobackup
    /// </summary>
    public class tc_chargerecordinfobackup : DalBase<DormeVo.Model.tc_chargerecordinfobackup>, DormeVo.IDAL.Itc_chargerecordinfobackup
    {
        public tc_chargerecordinfobackup() : base("tc_chargerecordinfobackup", "RecordId")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_chargerecordinfobackup model)
        {
            // Returns Insert's integer result as is, without turning it into a bool.
            return Insert(model);
        }
    }
}
