/*
 * Declares CRUD for tc_clearcarinforecords rows with Add returning an int, plus a per-record
 * upload flag setter. It has two converters: DataRowToModel for one row, and DataViewToList, which
 * despite its name takes a whole DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_clearcarinforecords
    /// </summary>
    public interface Itc_clearcarinforecords
    {
        bool UpdateUploadState(int recordID, bool IsUpload);
        bool Exists(int RecordID);
        int Add(DormeVo.Model.tc_clearcarinforecords model);
        bool Update(DormeVo.Model.tc_clearcarinforecords model);
        bool Delete(int RecordID);
        bool DeleteList(string RecordIDlist);
        DormeVo.Model.tc_clearcarinforecords GetModel(int RecordID);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_clearcarinforecords DataRowToModel(DataRow row);
        List<DormeVo.Model.tc_clearcarinforecords> DataViewToList(DataTable dt);
    }
}
