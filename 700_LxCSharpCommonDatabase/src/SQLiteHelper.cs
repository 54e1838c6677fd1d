using System.Data.Common;
using System.Data.SQLite;

namespace Lx.CSharp.Common.Database
{
    /// <summary>
    /// SQLite 数据库访问
    /// </summary>
    public class SQLiteHelper : DbHelper
    {
        protected override DbConnection CreateConnection(string connectionString)
        {
            // An empty password means an unencrypted file: the key is left out rather than set to
            // nothing, since SQLite builds without the encryption codec (e.g. Linux) lack sqlite3_key.
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder(connectionString);
            if (string.IsNullOrEmpty(builder.Password))
                builder.Remove("Password");
            return new SQLiteConnection(builder.ConnectionString);
        }

        /// <summary>
        /// Callers bind the reader to a BindingSource; Mono's BindingSource resets the reader's
        /// enumerator, which the SQLite reader's own enumerator does not allow.
        /// </summary>
        protected override DbDataReader WrapReader(DbDataReader reader)
        {
            return new RecordListReader(reader);
        }
    }
}
