/*
 * Declares CRUD for tc_reservationinfo rows keyed by RecordId, with GetMaxId and a bool Add, so no
 * key comes back from Add. GetList returns a DataSet for DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_reservationinfo
    /// </summary>
    public interface Itc_reservationinfo
    {
        int GetMaxId();
        bool Exists(int RecordId);
        bool Add(DormeVo.Model.tc_reservationinfo model);
        bool Update(DormeVo.Model.tc_reservationinfo model);
        bool Delete(int RecordId);
        bool DeleteList(string RecordIdlist);
        DormeVo.Model.tc_reservationinfo GetModel(int RecordId);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_reservationinfo DataRowToModel(DataRow row);
    }
}
