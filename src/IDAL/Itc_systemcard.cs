/*
 * Declares bool-returning CRUD for tc_systemcard rows keyed by Recordid, with no GetMaxId. The
 * list delete takes its ids in one string, and GetList returns a DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_systemcard
    /// </summary>
    public interface Itc_systemcard
    {
        bool Exists(int Recordid);
        bool Add(DormeVo.Model.tc_systemcard model);
        bool Update(DormeVo.Model.tc_systemcard model);
        bool Delete(int Recordid);
        bool DeleteList(string Recordidlist);
        DormeVo.Model.tc_systemcard GetModel(int Recordid);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_systemcard DataRowToModel(DataRow row);
    }
}
