/*
 * Declares CRUD, counting and paging for pi_client rows, plus a void table-creation call.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pi_client
    /// </summary>
    public interface Ipi_client
    {
        int GetMaxId();
        bool Exists(int RecordID);
        bool Add(DormeVo.Model.pi_client model);
        bool Update(DormeVo.Model.pi_client model);
        bool Delete(int RecordID);
        bool DeleteList(string RecordIDlist);
        DormeVo.Model.pi_client GetModel(int RecordID);
        DataSet GetList(string strWhere);
        DormeVo.Model.pi_client DataRowToModel(DataRow row);
        int GetRecordCount(string strWhere);
        /// <summary>
        /// Paging takes a start index and an end index rather than a page size; the implementation
        /// decides whether the end is inclusive.
        /// </summary>
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        void CreateTableIfNotExist();
    }
}
