/*
 * Data access for tc_flashcardchargeinfo on DalBase, keyed by RecordId. Add converts Insert's
 * result to a bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_flashcardchargeinfo
    /// </summary>
    public class tc_flashcardchargeinfo : DalBase<DormeVo.Model.tc_flashcardchargeinfo>, DormeVo.IDAL.Itc_flashcardchargeinfo
    {
        public tc_flashcardchargeinfo() : base("tc_flashcardchargeinfo", "RecordId")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_flashcardchargeinfo model)
        {
            // A positive Insert result counts as success; anything else gives false.
            return Insert(model) > 0;
        }
    }
}
