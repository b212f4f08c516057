/*
 * Declares CRUD for pb_systemerrorlogs rows keyed by LogID, with GetMaxId and an Add that returns
 * an int. UpdateUploadState sets one bool upload flag on a record.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pb_systemerrorlogs
    /// </summary>
    public interface Ipb_systemerrorlogs
    {
        bool UpdateUploadState(int recordID, bool IsUpload);
        int GetMaxId();
        bool Exists(int LogID);
        int Add(DormeVo.Model.pb_systemerrorlogs model);
        bool Update(DormeVo.Model.pb_systemerrorlogs model);
        bool Delete(int LogID);
        bool DeleteList(string LogIDlist);
        DormeVo.Model.pb_systemerrorlogs GetModel(int LogID);
        DataSet GetList(string strWhere);
        DormeVo.Model.pb_systemerrorlogs DataRowToModel(DataRow row);
    }
}
