using System;
using System.Data;

namespace Nova.Database.DataBaseManager
{
    /// <summary>
    /// 数据库操作接口：打开/关闭连接，执行语句。ExecuteNonQuery 失败时返回 -5。
    /// </summary>
    public interface IDataBaseManager : IDisposable
    {
        bool ConnectionInit();

        bool CloseConnect();

        int ExecuteNonQuery(string sql);

        DataTable ExecuteDataTable(string sql);
    }
}
