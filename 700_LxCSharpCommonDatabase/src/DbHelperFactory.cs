using System;
using Lx.CSharp.Common.Other.Enum;

namespace Lx.CSharp.Common.Database
{
    /// <summary>
    /// 按数据库类型取数据库访问帮助类 (written for the build: the library that held it is not in
    /// the tree).
    /// </summary>
    public static class DbHelperFactory
    {
        public static DbHelper GetDb(DbType dbType)
        {
            switch (dbType)
            {
                case DbType.Access:
                    return new AccessHelper();
                case DbType.SqlLite:
                case DbType.COEF_SQLITEDB:
                    return new SQLiteHelper();
                case DbType.SqlServer:
                    return new SqlServerHelper();
                default:
                    throw new NotSupportedException("No database helper for " + dbType);
            }
        }
    }
}
