/*
 * Declares CRUD for tc_carcoderelief rows keyed by RecordID. Add returns an int while Update and
 * Delete return bool, and the list delete takes its ids packed into one string.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_carcoderelief
    /// </summary>
    public interface Itc_carcoderelief
    {
        bool Exists(int RecordID);
        int Add(DormeVo.Model.tc_carcoderelief model);
        bool Update(DormeVo.Model.tc_carcoderelief model);
        bool Delete(int RecordID);
        bool DeleteList(string RecordIDlist);
        DormeVo.Model.tc_carcoderelief GetModel(int RecordID);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_carcoderelief DataRowToModel(DataRow row);
    }
}
