/*
 * Declares CRUD for tc_cwnuminfo rows keyed by RecordId, with Add returning an int; unlike most
 * neighbours it offers no DataRowToModel converter.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_cwnuminfo
    /// </summary>
    public interface Itc_cwnuminfo
    {
        int GetMaxId();
        bool Exists(int RecordId);
        int Add(DormeVo.Model.tc_cwnuminfo model);
        bool Update(DormeVo.Model.tc_cwnuminfo model);
        bool Delete(int RecordId);
        bool DeleteList(string RecordIdlist);
        DormeVo.Model.tc_cwnuminfo GetModel(int RecordId);
        DataSet GetList(string strWhere);
    }
}
