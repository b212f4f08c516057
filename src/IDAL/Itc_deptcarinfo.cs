/*
 * Declares CRUD and paging for tc_deptcarinfo rows, plus lookups and deletes keyed by DeptId or
 * CarCode instead of RecordId.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_deptcarinfo
    /// </summary>
    public interface Itc_deptcarinfo
    {
        bool Exists(int RecordId);
        bool Add(DormeVo.Model.tc_deptcarinfo model);
        bool Update(DormeVo.Model.tc_deptcarinfo model);
        bool Delete(int RecordId);
        bool DeleteList(string RecordIdlist);
        DormeVo.Model.tc_deptcarinfo GetModel(int RecordId);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_deptcarinfo DataRowToModel(DataRow row);
        int GetRecordCount(string strWhere);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        DormeVo.Model.tc_deptcarinfo GetModelByDeptId(int DeptId);
        DormeVo.Model.tc_deptcarinfo GetModelByCarCode(string CarCode);
        /// <summary>
        /// Answers with a bool, so a caller can check a car code before Add without loading the
        /// model.
        /// </summary>
        bool IsExist_CarCode(string CarCode);
        bool DeleteByDeptId(int DeptId);
        bool DeleteByCarCode(string CarCode);
    }
}
