/*
 * Runs raw SQL through Dapper on MySqlConnector connections. The connection string is read anew on
 * each access, and each SqlDapper method opens and disposes its own connection.
 */
using System.Data;
using Dapper;
using MySqlConnector;

namespace VELDAREN.Core.DBManager
{
    /// <summary>
    /// 数据库连接：连接字符串取自环境变量VELDAREN_DB
    /// </summary>
    public static class DBServerProvider
    {
        public static string ConnectionString => Environment.GetEnvironmentVariable("VELDAREN_DB");

        /// <summary>
        /// Each access builds a new SqlDapper with the current connection string.
        /// </summary>
        public static SqlDapper SqlDapper => new SqlDapper(ConnectionString);
    }

    /// <summary>
    /// 以Dapper执行SQL
    /// </summary>
    public class SqlDapper
    {
        private readonly string _connectionString;

        public SqlDapper(string connectionString)
        {
            _connectionString = connectionString;
        }

        public DataTable QueryDataTable(string sql, object param, CommandType type)
        {
            using MySqlConnection connection = new MySqlConnection(_connectionString);
            using IDataReader reader = connection.ExecuteReader(sql, param, commandType: type);
            DataTable table = new DataTable();
            // Load buffers all rows, so the table stays usable after the reader and connection are
            // disposed.
            table.Load(reader);
            return table;
        }

        public int ExcuteNonQuery(string sql, object param = null)
        {
            using MySqlConnection connection = new MySqlConnection(_connectionString);
            return connection.Execute(sql, param);
        }
    }
}
