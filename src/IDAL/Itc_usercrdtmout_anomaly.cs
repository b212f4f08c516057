/*
 * Declares data access for tc_usercrdtmout_anomaly records, keyed by int RecordID, with
 * upload-flag updates and list and delete operations.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_usercrdtmout_anomaly
    /// </summary>
    public interface Itc_usercrdtmout_anomaly
    {
        bool UpdateUploadState(int recordID, bool IsUpload);
        int GetMaxId();
        bool Exists(int RecordID);
        int Add(DormeVo.Model.tc_usercrdtmout_anomaly model);
        bool Update(DormeVo.Model.tc_usercrdtmout_anomaly model);
        bool Delete(int RecordID);
        bool DeleteList(string RecordIDlist);
        DormeVo.Model.tc_usercrdtmout_anomaly GetModel(int RecordID);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DormeVo.Model.tc_usercrdtmout_anomaly DataRowToModel(DataRow row);
        List<DormeVo.Model.tc_usercrdtmout_anomaly> DataViewToList(DataTable dt);
        /// <summary>
        /// Takes no filter and returns models, while GetList returns a DataSet.
        /// </summary>
        List<DormeVo.Model.tc_usercrdtmout_anomaly> GetLastModelsOrderByChannel();
        /// <summary>
        /// Deletes by condition text rather than by key.
        /// </summary>
        bool DeleteSqlWhere(string strWhere);
    }
}
