/*
 * Data access for view_deptuser, keyed by RecordId. Add inserts through DalBase. Exists, Delete
 * and GetModel each match a row on all fourteen of its columns by passing the shared AllValues
 * condition and the AllParams array to the base class's Where helpers. Two further lookups fetch a
 * single row by department or by plate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:view_deptuser
    /// </summary>
    public class view_deptuser : DalBase<DormeVo.Model.view_deptuser>, DormeVo.IDAL.Iview_deptuser
    {
        public view_deptuser() : base("view_deptuser", "RecordId")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.view_deptuser model)
        {
            return Insert(model) > 0;
        }

        private const string AllValues = "RecordId<=>@RecordId and DeptId<=>@DeptId and ParkingLot<=>@ParkingLot and CarCode<=>@CarCode and CarLabel<=>@CarLabel and CarColor<=>@CarColor"
            + " and CarStyleId<=>@CarStyleId and ChargeRuleId<=>@ChargeRuleId and BeginDate<=>@BeginDate and EndDate<=>@EndDate and DeptTel<=>@DeptTel"
            + " and DeptAddress<=>@DeptAddress and PersonalTel<=>@PersonalTel and Remarks<=>@Remarks";

        /// <summary>
        /// Builds the parameters with the same names as the placeholders in AllValues, so the two
        /// must be changed together.
        /// </summary>
        private static MySqlParameter[] AllParams(int RecordId, int DeptId, int ParkingLot, string CarCode, string CarLabel, string CarColor, int CarStyleId, int ChargeRuleId, DateTime BeginDate, DateTime EndDate, string DeptTel, string DeptAddress, string PersonalTel, string Remarks)
        {
            return new MySqlParameter[] { P("@RecordId", RecordId), P("@DeptId", DeptId), P("@ParkingLot", ParkingLot), P("@CarCode", CarCode), P("@CarLabel", CarLabel),
                P("@CarColor", CarColor), P("@CarStyleId", CarStyleId), P("@ChargeRuleId", ChargeRuleId), P("@BeginDate", BeginDate), P("@EndDate", EndDate),
                P("@DeptTel", DeptTel), P("@DeptAddress", DeptAddress), P("@PersonalTel", PersonalTel), P("@Remarks", Remarks) };
        }

        /// <summary>
        /// 是否存在十四个值都相同的记录
        /// </summary>
        public bool Exists(int RecordId, int DeptId, int ParkingLot, string CarCode, string CarLabel, string CarColor, int CarStyleId, int ChargeRuleId, DateTime BeginDate, DateTime EndDate, string DeptTel, string DeptAddress, string PersonalTel, string Remarks)
        {
            // Returns what ExistsWhere reports for the fourteen-column match. Delete and GetModel
            // reuse the same condition, so all three agree on which row is meant.
            return ExistsWhere(AllValues, AllParams(RecordId, DeptId, ParkingLot, CarCode, CarLabel, CarColor, CarStyleId, ChargeRuleId, BeginDate, EndDate, DeptTel, DeptAddress, PersonalTel, Remarks));
        }

        /// <summary>
        /// 删除十四个值都相同的记录
        /// </summary>
        public bool Delete(int RecordId, int DeptId, int ParkingLot, string CarCode, string CarLabel, string CarColor, int CarStyleId, int ChargeRuleId, DateTime BeginDate, DateTime EndDate, string DeptTel, string DeptAddress, string PersonalTel, string Remarks)
        {
            return DeleteWhere(AllValues, AllParams(RecordId, DeptId, ParkingLot, CarCode, CarLabel, CarColor, CarStyleId, ChargeRuleId, BeginDate, EndDate, DeptTel, DeptAddress, PersonalTel, Remarks));
        }

        /// <summary>
        /// 得到十四个值都相同的记录
        /// </summary>
        public DormeVo.Model.view_deptuser GetModel(int RecordId, int DeptId, int ParkingLot, string CarCode, string CarLabel, string CarColor, int CarStyleId, int ChargeRuleId, DateTime BeginDate, DateTime EndDate, string DeptTel, string DeptAddress, string PersonalTel, string Remarks)
        {
            return GetModelWhere(AllValues, AllParams(RecordId, DeptId, ParkingLot, CarCode, CarLabel, CarColor, CarStyleId, ChargeRuleId, BeginDate, EndDate, DeptTel, DeptAddress, PersonalTel, Remarks));
        }

        /// <summary>
        /// 按部门取得车辆
        /// </summary>
        public DormeVo.Model.view_deptuser GetModelByDeptId(int DeptId)
        {
            // Returns a single model through GetModelWhere, although a department can appear on
            // several rows.
            return GetModelWhere("DeptId=@dept", P("@dept", DeptId));
        }

        /// <summary>
        /// 按车牌取得车辆
        /// </summary>
        public DormeVo.Model.view_deptuser GetModelByCarCode(string CarCode)
        {
            // Matches the plate with plain =, so a null CarCode matches no row, unlike the <=>
            // comparisons above.
            return GetModelWhere("CarCode=@car", P("@car", CarCode));
        }
    }
}
