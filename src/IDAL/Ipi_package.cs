/*
 * Declares CRUD, counting and start/end-index paging for pi_package rows keyed by ID; unlike its
 * neighbours it has no Exists, GetMaxId or DeleteList.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pi_package
    /// </summary>
    public interface Ipi_package
    {
        bool Add(DormeVo.Model.pi_package model);
        bool Update(DormeVo.Model.pi_package model);
        bool Delete(int ID);
        DormeVo.Model.pi_package GetModel(int ID);
        DataSet GetList(string strWhere);
        DormeVo.Model.pi_package DataRowToModel(DataRow row);
        int GetRecordCount(string strWhere);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        /// <summary>
        /// Returns void, so a failed creation can surface only as an exception.
        /// </summary>
        void CreateTableIfNotExist();
    }
}
