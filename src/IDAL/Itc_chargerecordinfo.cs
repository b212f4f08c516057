/*
 * Declares the charge record contract that the factory serves for tc_chargerecordinfo and, through
 * a second instance, for tc_chargerecordinfohistory. Every call therefore applies to whichever
 * table the instance was built with.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_chargerecordinfo
    /// </summary>
    public interface Itc_chargerecordinfo
    {
        /// <summary>
        /// 表名(历史表的实例为历史表)
        /// </summary>
        string TableName { get; }
        int GetMaxId();
        bool Exists(int RecordId);
        int GetRecordCount(string strWhere);
        int Add(DormeVo.Model.tc_chargerecordinfo model);
        bool Update(DormeVo.Model.tc_chargerecordinfo model);
        bool Delete(int RecordId);
        bool DeleteList(string RecordIdlist);
        DormeVo.Model.tc_chargerecordinfo GetModel(int RecordId);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_chargerecordinfo DataRowToModel(DataRow row);
        /// <summary>
        /// UpdateUploadState, UpdateUploadDefState and UpdateReFund each set one bool on the record
        /// given by its id.
        /// </summary>
        bool UpdateUploadState(int recordID, bool IsUpload);
        /// <summary>
        /// This overload adds a row limit and an order string to the plain filter version of
        /// GetList.
        /// </summary>
        DataSet GetList(int Top, string strWhere, string filedOrder);
        List<DormeVo.Model.tc_chargerecordinfo> DataViewToList(DataTable dt);
        DataSet GetDataSet(string strSql);
        DataSet GetChargeRecordCountList(string strWhere);
        DataSet Get_ChrageCountList(string tableName, string strWhere);
        DataSet Get_ShiftInfo(string strWhere);
        DormeVo.Model.PreferentialContent GetOtherReduction(string strWhere);
        bool UpdateUploadDefState(int recordID, bool IsUpload);
        bool UpdateReFund(int recordID, bool IsReFund);
        /// <summary>
        /// GetOtherReduction returns one PreferentialContent, while these two return lists for the
        /// same kind of filter.
        /// </summary>
        List<DormeVo.Model.PreferentialContent> GetPreferentialContent(string strWhere);
        List<DormeVo.Model.PreferentialContent> GetPreferentialContent4(string strWhere);
        DataSet GetView_UploadChargeRecordsList(string strWhere);
    }
}
