/*
 * Runs SQL against one SQLite file. Each call opens its own connection and disposes it before
 * returning, so no connection or transaction carries over between calls. Queries come back as a
 * filled DataTable and other statements as an affected-row count. Both paths build their command
 * through CreateCommand, which attaches the optional parameters.
 */
using System.Data;
using System.Data.SQLite;

namespace ToolBox.Common
{
    /// <summary>
    /// SQLite数据库操作类,每次调用打开一个连接
    /// </summary>
    public class SQLiteDBHelper
    {
        private string connectionString;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbPath">数据库文件路径</param>
        public SQLiteDBHelper(string dbPath)
        {
            // The instance keeps only this string. The path is appended as it is, with no quoting.
            connectionString = "Data Source=" + dbPath;
        }

        /// <summary>
        /// 执行查询,返回结果表
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数,可为null</param>
        /// <returns></returns>
        public DataTable ExecuteDataTable(string sql, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            using (SQLiteCommand command = CreateCommand(connection, sql, parameters))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
            {
                DataTable data = new DataTable();
                // The connection was never opened here. DbDataAdapter.Fill opens a closed
                // connection itself and closes it again afterwards.
                adapter.Fill(data);
                return data;
            }
        }

        /// <summary>
        /// 执行增删改,返回影响的行数
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数,可为null</param>
        /// <returns></returns>
        public int ExecuteNonQuery(string sql, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            using (SQLiteCommand command = CreateCommand(connection, sql, parameters))
            {
                // Unlike Fill, ExecuteNonQuery needs an already open connection, so this Open call
                // is required.
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        private static SQLiteCommand CreateCommand(SQLiteConnection connection, string sql, SQLiteParameter[] parameters)
        {
            SQLiteCommand command = new SQLiteCommand(sql, connection);
            // Null means the statement has no parameters. An empty array adds nothing either.
            if (parameters != null)
            {
                command.Parameters.AddRange(parameters);
            }
            return command;
        }
    }
}
