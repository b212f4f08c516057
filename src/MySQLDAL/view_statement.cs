using System;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类: 车流量与收费报表
    /// </summary>
    public class view_statement : DormeVo.IDAL.IView_statement
    {
        public DataSet Get_DayTrafficStatement(DateTime startTime, DateTime endTime, string strWhere) { throw new NotImplementedException(); }
        public DataSet Get_MonthTrafficStatement(DateTime startTime, DateTime endTime, string strWhere) { throw new NotImplementedException(); }
        public DataSet Get_YearTrafficStatement(DateTime startTime, DateTime endTime, string strWhere) { throw new NotImplementedException(); }
        public DataSet Get_MonthChargeStatement(DateTime startTime, DateTime endTime, string strWhere) { throw new NotImplementedException(); }
        public DataSet Get_YearChargeStatement(DateTime startTime, DateTime endTime, string strWhere) { throw new NotImplementedException(); }
        public DataSet Get_DayChargeStatement(DateTime startTime, DateTime endTime, string strWhere, string strSql) { throw new NotImplementedException(); }
    }
}
