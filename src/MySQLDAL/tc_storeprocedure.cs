/*
 * Runs a named stored procedure through DbHelperMySQL, passing the caller's condition as its
 * single p_StrWhere parameter.
 */
using System;
using System.Data;
using MySqlConnector;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类: 执行以条件为参数的存储过程
    /// </summary>
    public class tc_storeprocedure : DormeVo.IDAL.Itc_storeprocedure
    {
        public DataSet RunProcedure(string proName, string strWhere)
        {
            // A null condition is sent as an empty string instead of null.
            return DbHelperMySQL.RunProcedure(proName, new MySqlParameter("p_StrWhere", strWhere ?? ""));
        }
    }
}
