/*
 * Declares CRUD for tc_shm1cardrecords rows with an Add that returns an int, plus
 * SearchLocalTxnSeq, which returns one int for a given StationNo string.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_shm1cardrecords
    /// </summary>
    public interface Itc_shm1cardrecords
    {
        int GetMaxId();
        bool Exists(int RecordID);
        int Add(DormeVo.Model.tc_shm1cardrecords model);
        bool Update(DormeVo.Model.tc_shm1cardrecords model);
        bool Delete(int RecordID);
        bool DeleteList(string RecordIDlist);
        DormeVo.Model.tc_shm1cardrecords GetModel(int RecordID);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_shm1cardrecords DataRowToModel(DataRow row);
        int SearchLocalTxnSeq(string StationNo);
    }
}
