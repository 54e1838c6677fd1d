using System.Data;
using System.Data.Common;

namespace Lx.CSharp.Common.Database
{
    /// <summary>
    /// 数据库访问帮助类：每次调用按连接串打开连接 (written for the build: the library that held it
    /// is not in the tree). A reader keeps its connection open and closes it when the reader is
    /// closed.
    /// </summary>
    public abstract class DbHelper
    {
        protected abstract DbConnection CreateConnection(string connectionString);

        /// <summary>
        /// 返回给调用者的读取器；缺省为原读取器
        /// </summary>
        protected virtual DbDataReader WrapReader(DbDataReader reader)
        {
            return reader;
        }

        /// <summary>
        /// 执行查询，返回数据读取器；关闭读取器时关闭连接
        /// </summary>
        public DbDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText)
        {
            DbConnection conn = CreateConnection(connectionString);
            try
            {
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandType = commandType;
                cmd.CommandText = commandText;
                return WrapReader(cmd.ExecuteReader(CommandBehavior.CloseConnection));
            }
            catch
            {
                conn.Dispose();
                throw;
            }
        }

        /// <summary>
        /// 执行查询，返回数据表
        /// </summary>
        public DataTable GetDataTable(string connectionString, string commandText)
        {
            using (DbDataReader reader = ExecuteReader(connectionString, CommandType.Text, commandText))
            {
                DataTable table = new DataTable();
                table.Load(reader);
                return table;
            }
        }

        /// <summary>
        /// 读取数据库架构信息，如 "TABLES"
        /// </summary>
        public DataTable GetSchema(string connectionString, string collectionName)
        {
            using (DbConnection conn = CreateConnection(connectionString))
            {
                conn.Open();
                return conn.GetSchema(collectionName);
            }
        }
    }
}
