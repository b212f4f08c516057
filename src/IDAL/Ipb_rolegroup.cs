/*
 * Declares CRUD for pb_rolegroup rows, where Add returns an int rather than a flag. DealBySAAS
 * takes a whole list of RoleGroup_SAAS items and reports a single bool for the batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pb_rolegroup
    /// </summary>
    public interface Ipb_rolegroup
    {
        int GetMaxId();
        bool Exists(int RoleID);
        int Add(DormeVo.Model.pb_rolegroup model);
        bool Update(DormeVo.Model.pb_rolegroup model);
        bool Delete(int RoleID);
        bool DeleteList(string RoleIDlist);
        DormeVo.Model.pb_rolegroup GetModel(int RoleID);
        DataSet GetList(string strWhere);
        DormeVo.Model.pb_rolegroup DataRowToModel(DataRow row);
        bool DealBySAAS(List<DormeVo.Model.RoleGroup_SAAS> RoleGroup_list);
    }
}
