/*
 * Declares the traffic and charge report queries. Each takes a start time, an end time and a
 * filter string and returns a DataSet; only the day charge report takes an extra strSql string.
 */
using System;
using System.Data;
namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层: 车流量与收费报表
    /// </summary>
    public interface IView_statement
    {
        DataSet Get_DayTrafficStatement(DateTime startTime, DateTime endTime, string strWhere);
        DataSet Get_MonthTrafficStatement(DateTime startTime, DateTime endTime, string strWhere);
        DataSet Get_YearTrafficStatement(DateTime startTime, DateTime endTime, string strWhere);
        DataSet Get_MonthChargeStatement(DateTime startTime, DateTime endTime, string strWhere);
        DataSet Get_YearChargeStatement(DateTime startTime, DateTime endTime, string strWhere);
        DataSet Get_DayChargeStatement(DateTime startTime, DateTime endTime, string strWhere, string strSql);
    }
}
