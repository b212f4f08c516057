/*
 * Declares CRUD for tc_rollback_backup rows keyed by Recordid, with GetMaxId, a bool Add, a list
 * delete that takes its ids in one string, and a DataRow converter.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_rollback_backup
    /// </summary>
    public interface Itc_rollback_backup
    {
        int GetMaxId();
        bool Exists(int Recordid);
        bool Add(DormeVo.Model.tc_rollback_backup model);
        bool Update(DormeVo.Model.tc_rollback_backup model);
        bool Delete(int Recordid);
        bool DeleteList(string Recordidlist);
        DormeVo.Model.tc_rollback_backup GetModel(int Recordid);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_rollback_backup DataRowToModel(DataRow row);
    }
}
