/*
 * Data access for tc_usercrdtm_in_auxiliary on DalBase, keyed by its RrecordID column, with a bool
 * Add and a delete by plate.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_usercrdtm_in_auxiliary
    /// </summary>
    public class tc_usercrdtm_in_auxiliary : DalBase<DormeVo.Model.tc_usercrdtm_in_auxiliary>, DormeVo.IDAL.Itc_usercrdtm_in_auxiliary
    {
        public tc_usercrdtm_in_auxiliary() : base("tc_usercrdtm_in_auxiliary", "RrecordID")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_usercrdtm_in_auxiliary model)
        {
            // Returns true when Insert returns a positive number.
            return Insert(model) > 0;
        }

        /// <summary>
        /// 删除该车牌的记录
        /// </summary>
        public bool DeleteByCarCode(string carCode)
        {
            // Removes every row with that CarCode, not just one.
            return DeleteWhere("CarCode=@car", P("@car", carCode));
        }
    }
}
