/*
 * Data access for tc_deptcarinfo, offering lookups, existence checks and deletes keyed either by
 * DeptId or by CarCode. Each is a condition handed to a DalBase helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_deptcarinfo
    /// </summary>
    public class tc_deptcarinfo : DalBase<DormeVo.Model.tc_deptcarinfo>, DormeVo.IDAL.Itc_deptcarinfo
    {
        public tc_deptcarinfo() : base("tc_deptcarinfo", "RecordId")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_deptcarinfo model)
        {
            // Returns true when Insert returns a positive number.
            return Insert(model) > 0;
        }

        /// <summary>
        /// 按部门取得车辆
        /// </summary>
        public DormeVo.Model.tc_deptcarinfo GetModelByDeptId(int DeptId)
        {
            // Returns only one model even when the department has several cars; which one depends
            // on GetModelWhere.
            return GetModelWhere("DeptId=@dept", P("@dept", DeptId));
        }

        /// <summary>
        /// 按车牌取得车辆
        /// </summary>
        public DormeVo.Model.tc_deptcarinfo GetModelByCarCode(string CarCode)
        {
            return GetModelWhere("CarCode=@car", P("@car", CarCode));
        }

        /// <summary>
        /// 车牌是否存在
        /// </summary>
        public bool IsExist_CarCode(string CarCode)
        {
            // Matches the CarCode column only, by exact value.
            return ExistsWhere("CarCode=@car", P("@car", CarCode));
        }

        /// <summary>
        /// 删除部门的车辆
        /// </summary>
        public bool DeleteByDeptId(int DeptId)
        {
            // Removes every row of the department, not just one. The result comes from
            // DeleteWhere.
            return DeleteWhere("DeptId=@dept", P("@dept", DeptId));
        }

        /// <summary>
        /// 删除车牌的车辆
        /// </summary>
        public bool DeleteByCarCode(string CarCode)
        {
            // Matches the exact CarCode value, so every row with that plate is removed.
            return DeleteWhere("CarCode=@car", P("@car", CarCode));
        }
    }
}
