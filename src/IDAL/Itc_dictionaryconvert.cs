/*
 * Declares CRUD for tc_dictionaryconvert rows, plus a lookup that finds one model from a convert
 * name and an old value together.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_dictionaryconvert
    /// </summary>
    public interface Itc_dictionaryconvert
    {
        bool Exists(int RecordId);
        bool Add(DormeVo.Model.tc_dictionaryconvert model);
        bool Update(DormeVo.Model.tc_dictionaryconvert model);
        bool Delete(int RecordId);
        bool DeleteList(string RecordIdlist);
        DormeVo.Model.tc_dictionaryconvert GetModel(int RecordId);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_dictionaryconvert DataRowToModel(DataRow row);
        /// <summary>
        /// Both strings are required, because the interface offers no lookup by name alone.
        /// </summary>
        DormeVo.Model.tc_dictionaryconvert GetModelByNameAndoldValue(string ConvertName, string OldValue);
    }
}
