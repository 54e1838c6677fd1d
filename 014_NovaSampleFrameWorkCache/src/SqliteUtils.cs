using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace Nova.SampleFrameWork.Cache
{
    /// <summary>
    /// Runs one SQL statement on an open connection, each value bound as the parameter @name of
    /// its key.
    /// </summary>
    public static class SqliteUtils
    {
        /// <summary>
        /// Returns the number of rows the statement changed.
        /// </summary>
        public static int ExecuteNonQuery(SQLiteConnection connection, string sql, Dictionary<string, object> parameters)
        {
            using (var cmd = CreateCommand(connection, sql, parameters))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the rows the query gives, as a table with the query's columns.
        /// </summary>
        public static DataTable ExecuteQuery(SQLiteConnection connection, string sql, Dictionary<string, object> parameters)
        {
            using (var cmd = CreateCommand(connection, sql, parameters))
            using (var adapter = new SQLiteDataAdapter(cmd))
            {
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        private static SQLiteCommand CreateCommand(SQLiteConnection connection, string sql, Dictionary<string, object> parameters)
        {
            var cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            if (parameters != null)
            {
                foreach (var pair in parameters)
                {
                    cmd.Parameters.AddWithValue("@" + pair.Key, pair.Value);
                }
            }
            return cmd;
        }
    }
}
