/*
 * Declares bool-returning CRUD for tc_flashcardchargeinfo rows keyed by RecordId, with no
 * GetMaxId. GetList yields a DataSet, and DataRowToModel maps one of its rows to a model.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_flashcardchargeinfo
    /// </summary>
    public interface Itc_flashcardchargeinfo
    {
        bool Exists(int RecordId);
        bool Add(DormeVo.Model.tc_flashcardchargeinfo model);
        bool Update(DormeVo.Model.tc_flashcardchargeinfo model);
        bool Delete(int RecordId);
        bool DeleteList(string RecordIdlist);
        DormeVo.Model.tc_flashcardchargeinfo GetModel(int RecordId);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_flashcardchargeinfo DataRowToModel(DataRow row);
    }
}
