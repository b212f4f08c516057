/*
 * Declares bool-returning CRUD for tc_discountcouponrecords rows keyed by recordid. It has a list
 * delete that takes its ids in one string, a filter-based GetList returning a DataSet, and a
 * DataRow converter.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_discountcouponrecords
    /// </summary>
    public interface Itc_discountcouponrecords
    {
        bool Exists(int recordid);
        bool Add(DormeVo.Model.tc_discountcouponrecords model);
        bool Update(DormeVo.Model.tc_discountcouponrecords model);
        bool Delete(int recordid);
        bool DeleteList(string recordidlist);
        DormeVo.Model.tc_discountcouponrecords GetModel(int recordid);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_discountcouponrecords DataRowToModel(DataRow row);
    }
}
