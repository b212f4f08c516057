/*
 * Declares the data-access contract for tc_usercrdtm records, keyed by int RecordID: existence
 * checks, add, update and delete, list queries built from where text, conversion of rows and
 * tables to models, and upload-flag updates. Most members share their signatures with public
 * members of DalBase<T>, and TableName matches DalBase<T>.TableName.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_usercrdtm
    /// </summary>
    public interface Itc_usercrdtm
    {
        /// <summary>
        /// 表名(历史表的实例为历史表)
        /// </summary>
        string TableName { get; }
        int GetMaxId();
        bool Exists(int RecordID);
        /// <summary>
        /// Add returns int here, while Itc_usercrdtm_in_auxiliary's Add returns bool.
        /// </summary>
        int Add(DormeVo.Model.tc_usercrdtm model);
        bool Update(DormeVo.Model.tc_usercrdtm model);
        bool Delete(int RecordID);
        bool DeleteList(string RecordIDlist);
        DormeVo.Model.tc_usercrdtm GetModel(int RecordID);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DormeVo.Model.tc_usercrdtm DataRowToModel(DataRow row);
        int GetRecordCount(string strWhere);
        bool UpdateUploadState(int recordID, bool IsUpload);
        List<DormeVo.Model.tc_usercrdtm> DataViewToList(DataTable dt);
        DataSet GetDataSet(string strSql);
        int GetMainChannelInRecordsId(string CarCode, string OutTime);
        /// <summary>
        /// This overload addresses the record by a string rather than by RecordID.
        /// </summary>
        bool UpdateUploadState(string Guid, bool IsUpload);
        bool UpdateUploadImageState(int recordID, bool IsUpload);
        bool ChangeRuleId(string carCode, DateTime inTime, int FromUserTypeid, int ToUserTypeid);
    }
}
