using System.Data.Common;
using System.Data.OleDb;

namespace Lx.CSharp.Common.Database
{
    /// <summary>
    /// Access (Jet OLE DB) 数据库访问
    /// </summary>
    public class AccessHelper : DbHelper
    {
        protected override DbConnection CreateConnection(string connectionString)
        {
            return new OleDbConnection(connectionString);
        }
    }
}
