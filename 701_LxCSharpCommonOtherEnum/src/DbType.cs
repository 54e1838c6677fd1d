namespace Lx.CSharp.Common.Other.Enum
{
    /// <summary>
    /// 数据库类型 (written for the build: the library that held it is not in the tree).
    /// The tree gives no numbers for these names; SqLite is the other spelling callers use for
    /// SqlLite, the rest are numbered apart.
    /// </summary>
    public enum DbType
    {
        /// <summary>
        /// Access (Jet) 数据库
        /// </summary>
        Access = 0,
        /// <summary>
        /// SQLite 数据库
        /// </summary>
        SqlLite = 1,
        SqLite = SqlLite,
        /// <summary>
        /// SQL Server 数据库
        /// </summary>
        SqlServer = 2,
        /// <summary>
        /// 屏校正文件
        /// </summary>
        NOVA_SCREEN = 3,
        /// <summary>
        /// SQLite 系数库
        /// </summary>
        COEF_SQLITEDB = 4
    }
}
