/*
 * Declares a paged query that returns its total through an out parameter, and a sum call that
 * returns a flag plus two out doubles.
 */
using System;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层: 分页存储过程与收费合计
    /// </summary>
    public interface Ipb_GetDataByStoredProcedure
    {
        DataSet Get_RecordPage(int PageSize, int PageIndex, string strWhere, out int TotalCount, string TableName, string OrderWhere, int IsReCount);
        bool GetSumOfReducAndRealCost(string strWhere, string tableName, out double redSum, out double realSum);
    }
}
