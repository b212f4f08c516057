/*
 * Declares CRUD for tc_discountprintrecords rows keyed by id, including GetMaxId, with Add
 * returning bool. GetList returns a DataSet whose rows DataRowToModel can turn into models.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_discountprintrecords
    /// </summary>
    public interface Itc_discountprintrecords
    {
        int GetMaxId();
        bool Exists(int id);
        bool Add(DormeVo.Model.tc_discountprintrecords model);
        bool Update(DormeVo.Model.tc_discountprintrecords model);
        bool Delete(int id);
        bool DeleteList(string idlist);
        DormeVo.Model.tc_discountprintrecords GetModel(int id);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_discountprintrecords DataRowToModel(DataRow row);
    }
}
