/*
 * Declares data access for tc_usercrdtm_shsz_upload rows, with upload-flag updates and queries
 * that return maximum in/out record IDs and counts filtered by where text.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_usercrdtm_shsz_upload
    /// </summary>
    public interface Itc_usercrdtm_shsz_upload
    {
        int GetMaxId();
        bool Exists(int RecordID);
        bool Add(DormeVo.Model.tc_usercrdtm_shsz_upload model);
        bool Update(DormeVo.Model.tc_usercrdtm_shsz_upload model);
        bool Delete(int RecordID);
        bool DeleteList(string RecordIDlist);
        DormeVo.Model.tc_usercrdtm_shsz_upload GetModel(int RecordID);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_usercrdtm_shsz_upload DataRowToModel(DataRow row);
        bool UpdateIsUploadByRecordID(int recordID, bool isUpload);
        /// <summary>
        /// This overload has the same name as the one above but selects rows by where text instead
        /// of by one RecordID.
        /// </summary>
        bool UpdateIsUploadByRecordID(string strWhere, bool isUpload);
        int GetMaxInOutRecordID();
        int GetMaxInOutRecordIDBuilded();
        /// <summary>
        /// strWhere is condition text, as in GetList.
        /// </summary>
        int Get_view_sh_upload_inoutrecordsCounts(string strWhere);
        int Get_view_sh_upload_inoutrecordsMaxBeforeUploadID(string strWhere);
    }
}
