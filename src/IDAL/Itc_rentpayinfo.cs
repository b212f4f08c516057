/*
 * Declares CRUD for tc_rentpayinfo rows keyed by recordid, including GetMaxId. Add returns bool,
 * so no key comes back from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_rentpayinfo
    /// </summary>
    public interface Itc_rentpayinfo
    {
        int GetMaxId();
        bool Exists(int recordid);
        bool Add(DormeVo.Model.tc_rentpayinfo model);
        bool Update(DormeVo.Model.tc_rentpayinfo model);
        bool Delete(int recordid);
        bool DeleteList(string recordidlist);
        DormeVo.Model.tc_rentpayinfo GetModel(int recordid);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_rentpayinfo DataRowToModel(DataRow row);
    }
}
