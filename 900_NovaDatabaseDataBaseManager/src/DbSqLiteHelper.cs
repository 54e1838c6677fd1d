using System;
using System.Data;
using System.Data.SQLite;

namespace Nova.Database.DataBaseManager
{
    /// <summary>
    /// SQLite 数据库操作类：一个数据库文件一个连接。
    /// </summary>
    public class DbSqLiteHelper : IDataBaseManager
    {
        /// <summary>
        /// ExecuteNonQuery 执行失败时的返回值
        /// </summary>
        public const int EXECUTE_FAILED = -5;

        private readonly string _dbPath;
        private SQLiteConnection _conn;

        public DbSqLiteHelper(string dbPath)
        {
            _dbPath = dbPath;
        }

        public bool ConnectionInit()
        {
            try
            {
                if (_conn == null)
                {
                    _conn = new SQLiteConnection("Data Source=" + _dbPath + ";Version=3;");
                }
                if (_conn.State != ConnectionState.Open)
                {
                    _conn.Open();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool CloseConnect()
        {
            try
            {
                if (_conn != null && _conn.State != ConnectionState.Closed)
                {
                    _conn.Close();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public int ExecuteNonQuery(string sql)
        {
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, _conn))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                return EXECUTE_FAILED;
            }
        }

        public DataTable ExecuteDataTable(string sql)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, _conn))
                {
                    adapter.Fill(dt);
                }
            }
            catch (Exception)
            {
                return null;
            }
            return dt;
        }

        public void Dispose()
        {
            if (_conn != null)
            {
                _conn.Dispose();
                _conn = null;
            }
        }
    }
}
