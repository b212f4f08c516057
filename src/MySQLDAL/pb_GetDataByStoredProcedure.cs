/*
 * Reads paged rows through the pr_GetRecordPage stored procedure and totals reduction and received
 * amounts for charge records. Get_RecordPage sends paging and filter text as procedure inputs and
 * reads the total row count back from an output parameter. GetSumOfReducAndRealCost runs one
 * aggregate query over the named table.
 */
using System;
using System.Data;
using MySqlConnector;

namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类: 分页存储过程与收费合计
    /// </summary>
    public class pb_GetDataByStoredProcedure : DormeVo.IDAL.Ipb_GetDataByStoredProcedure
    {
        /// <summary>
        /// 分页获取数据(存储过程 pr_GetRecordPage): 第 PageIndex 页(从1起), TotalCount 为符合条件的总行数(IsReCount 为0时不计)
        /// </summary>
        public DataSet Get_RecordPage(int PageSize, int PageIndex, string strWhere, out int TotalCount, string TableName, string OrderWhere, int IsReCount)
        {
            // This same parameter object is passed into RunProcedure, and its Value is read only
            // after the procedure has run.
            MySqlParameter total = new MySqlParameter("p_TotalCount", MySqlDbType.Int32) { Direction = ParameterDirection.Output };
            DataSet ds = DbHelperMySQL.RunProcedure("pr_GetRecordPage",
                new MySqlParameter("p_PageSize", PageSize), new MySqlParameter("p_PageIndex", PageIndex), new MySqlParameter("p_StrWhere", strWhere ?? ""),
                new MySqlParameter("p_TableName", TableName), new MySqlParameter("p_OrderWhere", OrderWhere ?? ""), new MySqlParameter("p_IsReCount", IsReCount), total);
            // A NULL output value gives a TotalCount of 0 instead of a conversion error.
            TotalCount = total.Value == DBNull.Value ? 0 : Convert.ToInt32(total.Value);
            return ds;
        }

        /// <summary>
        /// 符合条件的收费记录的减免合计(ChargeMoney-RealChargeAmount)与实收合计; 查询失败时为false
        /// </summary>
        public bool GetSumOfReducAndRealCost(string strWhere, string tableName, out double redSum, out double realSum)
        {
            redSum = 0;
            realSum = 0;
            try
            {
                // ifnull makes both sums 0 when no row matches, so row 0 always exists. Example:
                // charges of 10 and 8 with 6 and 8 received give redSum (10-6)+(8-8)=4 and realSum
                // 14.
                DataSet ds = DbHelperMySQL.Query("select ifnull(sum(ChargeMoney-RealChargeAmount),0), ifnull(sum(RealChargeAmount),0) from " + tableName
                    + (string.IsNullOrWhiteSpace(strWhere) ? "" : " where " + strWhere));
                redSum = Convert.ToDouble(ds.Tables[0].Rows[0][0]);
                realSum = Convert.ToDouble(ds.Tables[0].Rows[0][1]);
                return true;
            }
            catch
            {
                // Any exception, such as an unknown table or a malformed condition, returns false
                // with both sums left at 0.
                return false;
            }
        }
    }
}
