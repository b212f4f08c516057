/*
 * Abstract xUnit base that points DbHelperMySQL at a test database, loads sql/schema.sql once per
 * process, and deletes all rows from the tables each test class names. Because xUnit builds a new
 * instance for each test, every test starts on empty tables. The static loaded flag and the shared
 * database are why parallel runs are switched off above.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using DormeVo.MySQLDAL;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DormeVo.Tests
{
    /// <summary>
    /// Test database: zh-CN culture (as the product runs), schema reloaded from sql/ once per run, tables cleared per test.
    /// </summary>
    public abstract class DbTest
    {
        private static bool loaded;

        protected DbTest(params string[] tables)
        {
            // Setting both the default culture for new threads and the current thread's culture
            // makes parsing and formatting follow zh-CN everywhere.
            CultureInfo zh = new CultureInfo("zh-CN");
            CultureInfo.DefaultThreadCurrentCulture = zh;
            CultureInfo.CurrentCulture = zh;
            if (!loaded)
            {
                // The environment variable, when set, replaces the built-in local connection
                // string.
                DbHelperMySQL.connectionString = Environment.GetEnvironmentVariable("DORMEVO_CONNECTION")
                    ?? "Server=127.0.0.1;Port=3306;Database=dormevo;Uid=dormevo;Pwd=dormevo;AllowUserVariables=true";
                LoadSchema();
                loaded = true;
            }
            foreach (string table in tables)
                DbHelperMySQL.ExecuteSql("delete from " + table);
        }

        protected static void Sql(string sql)
        {
            DbHelperMySQL.ExecuteSql(sql);
        }

        protected static object Scalar(string sql)
        {
            return DbHelperMySQL.GetSingle(sql);
        }

        /// <summary>
        /// Runs sql/schema.sql, honouring its DELIMITER lines.
        /// </summary>
        private static void LoadSchema()
        {
            string dir = AppContext.BaseDirectory;
            // Walks up from the output folder until it finds a directory holding sql/schema.sql.
            while (!File.Exists(Path.Combine(dir, "sql", "schema.sql")))
                dir = Path.GetDirectoryName(dir);
            string delimiter = ";";
            StringBuilder statement = new StringBuilder();
            foreach (string line in File.ReadAllLines(Path.Combine(dir, "sql", "schema.sql")))
            {
                // A line such as DELIMITER $$ changes the terminator and is not sent to the
                // server.
                if (line.StartsWith("DELIMITER "))
                {
                    delimiter = line.Substring(10).Trim();
                    continue;
                }
                statement.AppendLine(line);
                // A statement ends at the first line that ends with the current terminator, which
                // is cut off before the statement runs: with $$, END$$ is sent as END.
                if (line.TrimEnd().EndsWith(delimiter))
                {
                    string text = statement.ToString().TrimEnd();
                    DbHelperMySQL.ExecuteSql(text.Substring(0, text.Length - delimiter.Length));
                    statement.Clear();
                }
            }
        }
    }
}
