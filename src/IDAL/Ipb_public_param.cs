/*
 * Declares CRUD for pb_public_param rows plus access by name: the read returns the value with an
 * out flag, and the write returns bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pb_public_param
    /// </summary>
    public interface Ipb_public_param
    {
        int GetMaxId();
        bool Exists(int recordid);
        bool Add(DormeVo.Model.pb_public_param model);
        bool Update(DormeVo.Model.pb_public_param model);
        bool Delete(int recordid);
        bool DeleteList(string recordidlist);
        DormeVo.Model.pb_public_param GetModel(int recordid);
        DataSet GetList(string strWhere);
        DormeVo.Model.pb_public_param DataRowToModel(DataRow row);
        /// <summary>
        /// Check bRet before trusting the result, because the returned string alone cannot signal
        /// whether the read succeeded.
        /// </summary>
        string GetValueByName(string name, out bool bRet);
        bool SetValueByName(string name, string value);
    }
}
