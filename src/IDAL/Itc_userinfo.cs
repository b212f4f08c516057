/*
 * Declares data access for tc_userinfo users. It covers key-based CRUD and lookups by user number,
 * plate or source pair. It also covers upload-flag updates for one row or all rows, and combined
 * operations such as Renewal that take a user together with charge records.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_userinfo
    /// </summary>
    public interface Itc_userinfo
    {
        DataSet GetList(string strWhere);
        bool UpdateUploadState(int recordID, bool IsUpload);
        int GetMaxId();
        bool Exists(int RecordID);
        int Add(DormeVo.Model.tc_userinfo model);
        bool Update(DormeVo.Model.tc_userinfo model);
        bool Delete(int RecordID);
        bool DeleteList(string RecordIDlist);
        DormeVo.Model.tc_userinfo GetModel(int RecordID);
        DormeVo.Model.tc_userinfo DataRowToModel(DataRow row);
        /// <summary>
        /// datasource and sourceid have the same types as the model's data_source and source_id.
        /// </summary>
        DormeVo.Model.tc_userinfo GetModelByDataSouce(int datasource, string sourceid);
        bool IsExist_UserNo(string UserNo);
        bool IsExist_CarCode(string CarCode);
        /// <summary>
        /// Takes both UserNo and CarCode, unlike IsExist_CarCode.
        /// </summary>
        bool IsExist_CarCodeNoOwn(string UserNo, string CarCode);
        bool IsLongUserByCarCode(string CarCode);
        bool UpdateAllUploadState(bool IsUpload);
        bool IsExistsNotUpLoadLongUser();
        bool UpdateAllGrupType(int groupid);
        /// <summary>
        /// Returns void, so callers get no count or success flag.
        /// </summary>
        void DeleteByCarCodeAndBeforeNow(string carCode, int ruleId, DateTime dt);
        /// <summary>
        /// AddRollBack and AddEx both return int, like Add.
        /// </summary>
        int AddRollBack(DormeVo.Model.tc_userinfo model);
        int AddEx(DormeVo.Model.tc_userinfo model);
        bool DeleteByCarCode(string carCode, int ChargeRuleID);
        /// <summary>
        /// A single call receives the user, a charge record and that record's extension model
        /// together.
        /// </summary>
        bool Renewal(DormeVo.Model.tc_userinfo modeltc_userinfo, DormeVo.Model.tc_chargerecordinfo modeltc_chargerecordinfo, DormeVo.Model.tc_chargerecordinfo_ex modeltc_chargerecordinfo_ex);
    }
}
