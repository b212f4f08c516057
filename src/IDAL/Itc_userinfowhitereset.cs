/*
 * Declares key-based data access for tc_userinfowhitereset rows; unlike its siblings it has no
 * GetMaxId, and its Add returns bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_userinfowhitereset
    /// </summary>
    public interface Itc_userinfowhitereset
    {
        bool Exists(int RecordID);
        bool Add(DormeVo.Model.tc_userinfowhitereset model);
        bool Update(DormeVo.Model.tc_userinfowhitereset model);
        bool Delete(int RecordID);
        bool DeleteList(string RecordIDlist);
        DormeVo.Model.tc_userinfowhitereset GetModel(int RecordID);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_userinfowhitereset DataRowToModel(DataRow row);
    }
}
