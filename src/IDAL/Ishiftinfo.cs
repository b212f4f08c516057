/*
 * Declares storage for shiftinfo rows with no Update: records are added, read, deleted or flagged
 * as uploaded. Add returns bool while AddEx returns an int, and two converters turn a DataTable
 * into a model list.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层shiftinfo
    /// </summary>
    public interface Ishiftinfo
    {
        bool Exists(int Recordid);
        bool Add(DormeVo.Model.shiftinfo model);
        bool Delete(int Recordid);
        bool DeleteList(string Recordidlist);
        DormeVo.Model.shiftinfo GetModel(int Recordid);
        DataSet GetList(string strWhere);
        DormeVo.Model.shiftinfo DataRowToModel(DataRow row);
        bool UpdateUploadState(int recordID, bool IsUpload);
        List<DormeVo.Model.shiftinfo> DataViewToList(DataTable dt);
        int AddEx(DormeVo.Model.shiftinfo model);
        int GetMaxOperID(int operid);
        /// <summary>
        /// The next-charge lookups take operid and chargeid and return a DataSet, while the max
        /// lookups return a single int.
        /// </summary>
        DataSet GetNextMaxChargeID(int operid, int chargeid);
        int GetMaxChargeID(int stationid);
        DataSet GetNextChargeID(int operid, int chargeid);
        DataSet GetTotal(string strWhere);
        List<DormeVo.Model.shiftinfo> DataSetToList(DataTable dt);
    }
}
