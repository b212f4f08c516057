/*
 * Declares data access for the view_deptuser shape. Exists, Delete and GetModel identify a row by
 * all fourteen fields instead of a single key. It also offers paging, counting and single lookups
 * by department or plate.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层view_deptuser
    /// </summary>
    public interface Iview_deptuser
    {
        bool Add(DormeVo.Model.view_deptuser model);
        bool Update(DormeVo.Model.view_deptuser model);
        DataSet GetList(string strWhere);
        DormeVo.Model.view_deptuser DataRowToModel(DataRow row);
        int GetRecordCount(string strWhere);
        /// <summary>
        /// Has the same signature as DalBase&lt;T&gt;.GetListByPage.
        /// </summary>
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        /// <summary>
        /// The fourteen parameters follow the properties of tc_deptcarinfo, which view_deptuser
        /// inherits, in order and in type.
        /// </summary>
        bool Exists(int RecordId, int DeptId, int ParkingLot, string CarCode, string CarLabel, string CarColor, int CarStyleId, int ChargeRuleId, DateTime BeginDate, DateTime EndDate, string DeptTel, string DeptAddress, string PersonalTel, string Remarks);
        bool Delete(int RecordId, int DeptId, int ParkingLot, string CarCode, string CarLabel, string CarColor, int CarStyleId, int ChargeRuleId, DateTime BeginDate, DateTime EndDate, string DeptTel, string DeptAddress, string PersonalTel, string Remarks);
        DormeVo.Model.view_deptuser GetModel(int RecordId, int DeptId, int ParkingLot, string CarCode, string CarLabel, string CarColor, int CarStyleId, int ChargeRuleId, DateTime BeginDate, DateTime EndDate, string DeptTel, string DeptAddress, string PersonalTel, string Remarks);
        /// <summary>
        /// Each lookup returns one model for a DeptId or a CarCode, not a list.
        /// </summary>
        DormeVo.Model.view_deptuser GetModelByDeptId(int DeptId);
        DormeVo.Model.view_deptuser GetModelByCarCode(string CarCode);
    }
}
