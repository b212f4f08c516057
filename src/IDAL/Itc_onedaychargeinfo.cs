/*
 * Declares bool-returning CRUD for tc_onedaychargeinfo rows keyed by RecordId, with a list delete
 * that takes its ids in one string, a DataSet GetList and a DataRow-to-model converter.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_onedaychargeinfo
    /// </summary>
    public interface Itc_onedaychargeinfo
    {
        bool Exists(int RecordId);
        bool Add(DormeVo.Model.tc_onedaychargeinfo model);
        bool Update(DormeVo.Model.tc_onedaychargeinfo model);
        bool Delete(int RecordId);
        bool DeleteList(string RecordIdlist);
        DormeVo.Model.tc_onedaychargeinfo GetModel(int RecordId);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_onedaychargeinfo DataRowToModel(DataRow row);
    }
}
