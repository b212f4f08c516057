/*
 * Static helpers that run SQL text or stored procedures against MariaDB through MySqlConnector.
 * Each call opens its own connection from the shared connectionString and disposes it before
 * returning, so no connection outlives a call and nothing is held between calls. Param turns null
 * and unset DateTime values into database NULL, so callers can bind model fields directly. Query
 * and RunProcedure fill a DataSet whose first table is named "ds". ExecuteSql returns the affected
 * row count, and GetSingle turns DBNull into null.
 */
using System;
using System.Data;
using MySqlConnector;
using Maticsoft.Common;

namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// MariaDB 数据访问基础类
    /// </summary>
    public static class DbHelperMySQL
    {
        /// <summary>
        /// 连接字符串: 设置 "ConnectionString", 可在首次使用前由代码改写
        /// </summary>
        public static string connectionString = ConfigHelper.GetConfigString("ConnectionString");

        /// <summary>
        /// Maps null, and a DateTime equal to default(DateTime), to DBNull.Value. A model date that
        /// was never set is therefore stored as NULL rather than as the minimum DateTime.
        /// </summary>
        public static MySqlParameter Param(string name, object value)
        {
            if (value is DateTime && (DateTime)value == default(DateTime))
                value = null;
            return new MySqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand(SQLString, connection))
            {
                // With no parameters the params array is empty and AddRange adds nothing, so
                // parameterless SQL works unchanged.
                cmd.Parameters.AddRange(cmdParms);
                DataSet ds = new DataSet();
                // A data adapter opens a closed connection for the duration of Fill and closes it
                // again. That is why Query and RunProcedure skip the Open call that ExecuteSql and
                // GetSingle make.
                new MySqlDataAdapter(cmd).Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand(SQLString, connection))
            {
                cmd.Parameters.AddRange(cmdParms);
                connection.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object），没有结果时为null
        /// </summary>
        public static object GetSingle(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand(SQLString, connection))
            {
                cmd.Parameters.AddRange(cmdParms);
                connection.Open();
                object obj = cmd.ExecuteScalar();
                // ExecuteScalar gives null when no row is returned and DBNull when the first
                // column is NULL. Both come back as null, which Convert.ToInt32 in the callers
                // turns into 0.
                return (obj == null || obj == DBNull.Value) ? null : obj;
            }
        }

        /// <summary>
        /// 执行存储过程，返回DataSet；输出参数在调用后可读
        /// </summary>
        public static DataSet RunProcedure(string storedProcName, params MySqlParameter[] parameters)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand(storedProcName, connection))
            {
                // The command text is read as a procedure name, and any output parameters in the
                // array hold their values once Fill has returned.
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(parameters);
                DataSet ds = new DataSet();
                new MySqlDataAdapter(cmd).Fill(ds, "ds");
                return ds;
            }
        }
    }
}
