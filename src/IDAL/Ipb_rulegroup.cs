/*
 * Declares bool-returning CRUD for pb_rulegroup rows keyed by RecordId, a list delete that takes
 * its ids as one string, and a per-record upload flag setter.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pb_rulegroup
    /// </summary>
    public interface Ipb_rulegroup
    {
        bool Exists(int RecordId);
        bool Add(DormeVo.Model.pb_rulegroup model);
        bool Update(DormeVo.Model.pb_rulegroup model);
        bool Delete(int RecordId);
        bool DeleteList(string RecordIdlist);
        DormeVo.Model.pb_rulegroup GetModel(int RecordId);
        DataSet GetList(string strWhere);
        bool UpdateUploadState(int recordID, bool IsUpload);
    }
}
