/*
 * Declares CRUD for tc_chargetypeandsourcetransfor rows keyed by RecordId, returning bool or a
 * model. DataRowToModel turns one DataRow, such as a row of GetList's result, into a model.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_chargetypeandsourcetransfor
    /// </summary>
    public interface Itc_chargetypeandsourcetransfor
    {
        bool Exists(int RecordId);
        bool Add(DormeVo.Model.tc_chargetypeandsourcetransfor model);
        bool Update(DormeVo.Model.tc_chargetypeandsourcetransfor model);
        bool Delete(int RecordId);
        bool DeleteList(string RecordIdlist);
        DormeVo.Model.tc_chargetypeandsourcetransfor GetModel(int RecordId);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_chargetypeandsourcetransfor DataRowToModel(DataRow row);
    }
}
