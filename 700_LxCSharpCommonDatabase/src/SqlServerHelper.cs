using System.Data.Common;
using System.Data.SqlClient;

namespace Lx.CSharp.Common.Database
{
    /// <summary>
    /// SQL Server 数据库访问
    /// </summary>
    public class SqlServerHelper : DbHelper
    {
        protected override DbConnection CreateConnection(string connectionString)
        {
            return new SqlConnection(connectionString);
        }
    }
}
