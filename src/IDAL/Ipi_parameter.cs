/*
 * Declares CRUD, counting and paging for pi_parameter rows, plus a void table-creation call.
 * GetPossibleParentName returns plain name strings for a filter rather than models, and the list
 * delete takes its ids packed into one string.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pi_parameter
    /// </summary>
    public interface Ipi_parameter
    {
        int GetMaxId();
        bool Exists(int RecordID);
        bool Add(DormeVo.Model.pi_parameter model);
        bool Update(DormeVo.Model.pi_parameter model);
        bool Delete(int RecordID);
        bool DeleteList(string RecordIDlist);
        DormeVo.Model.pi_parameter GetModel(int RecordID);
        DataSet GetList(string strWhere);
        DormeVo.Model.pi_parameter DataRowToModel(DataRow row);
        int GetRecordCount(string strWhere);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        List<string> GetPossibleParentName(string strWhere);
        void CreateTableIfNotExist();
    }
}
