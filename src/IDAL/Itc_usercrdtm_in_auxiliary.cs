/*
 * Declares data access for tc_usercrdtm_in_auxiliary rows, keyed by an int parameter spelled
 * RrecordID, the same spelling as the model's key property.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_usercrdtm_in_auxiliary
    /// </summary>
    public interface Itc_usercrdtm_in_auxiliary
    {
        int GetMaxId();
        bool Exists(int RrecordID);
        /// <summary>
        /// Add returns bool, so no key comes back to the caller.
        /// </summary>
        bool Add(DormeVo.Model.tc_usercrdtm_in_auxiliary model);
        bool Update(DormeVo.Model.tc_usercrdtm_in_auxiliary model);
        bool Delete(int RrecordID);
        bool DeleteList(string RrecordIDlist);
        DormeVo.Model.tc_usercrdtm_in_auxiliary GetModel(int RrecordID);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_usercrdtm_in_auxiliary DataRowToModel(DataRow row);
        List<DormeVo.Model.tc_usercrdtm_in_auxiliary> DataViewToList(DataTable dt);
        /// <summary>
        /// Removes rows by plate string rather than by key.
        /// </summary>
        bool DeleteByCarCode(string carCode);
    }
}
