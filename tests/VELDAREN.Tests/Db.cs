/*
 * Prepares the test database. The static constructor builds the container once, before Reset or
 * Exec first runs. Reset truncates every base table of the current schema, and Exec runs one
 * statement, with optional parameters, through DBServerProvider.SqlDapper.
 */
using System.Data;
using VELDAREN.Core.DBManager;
using VELDAREN.Core.Extensions.AutofacManager;

namespace VELDAREN.Tests
{
    /// <summary>
    /// Builds the container as a host's start-up does, and empties or fills the test database.
    /// </summary>
    internal static class Db
    {
        static Db()
        {
            AutofacContainerModule.Build();
        }

        public static void Reset()
        {
            DataTable tables = DBServerProvider.SqlDapper.QueryDataTable(
                "SELECT table_name FROM information_schema.tables WHERE table_schema = DATABASE() AND table_type = 'BASE TABLE'", null, CommandType.Text);
            foreach (DataRow table in tables.Rows)
            {
                Exec("TRUNCATE TABLE " + table[0]);
            }
        }

        public static void Exec(string sql, object param = null)
        {
            DBServerProvider.SqlDapper.ExcuteNonQuery(sql, param);
        }
    }
}
