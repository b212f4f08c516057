/*
 * Declares CRUD, counting and paging for tc_Charge_JM rows keyed by JMTypeId, with Add returning
 * an int.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_Charge_JM
    /// </summary>
    public interface Itc_Charge_JM
    {
        int GetMaxId();
        bool Exists(int JMTypeId);
        int Add(DormeVo.Model.tc_Charge_JM model);
        bool Update(DormeVo.Model.tc_Charge_JM model);
        bool Delete(int JMTypeId);
        bool DeleteList(string JMTypeIdlist);
        DormeVo.Model.tc_Charge_JM GetModel(int JMTypeId);
        DataSet GetList(string strWhere);
        DormeVo.Model.tc_Charge_JM DataRowToModel(DataRow row);
        int GetRecordCount(string strWhere);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        /// <summary>
        /// Takes the full JM_SAAS list and reports one bool, so a false result does not say which
        /// item failed.
        /// </summary>
        bool DealBySAAS(List<DormeVo.Model.JM_SAAS> JM_list);
        bool SetJMKeyAndValue(int JMTypeId, int key, int value);
    }
}
