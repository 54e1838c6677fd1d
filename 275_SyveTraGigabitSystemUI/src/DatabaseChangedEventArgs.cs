/*
 * Tells handlers which brightness correction database changed, by name and by database type. Both
 * are fixed at construction and read back through getter-only properties.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 引发亮度校正管理数据库事件的相关数据类
    /// </summary>
    public class DatabaseChangedEventArgs : EventArgs
    {
        /// <summary>
        /// A null databaseName is stored as is, so DatabaseName can be null despite the
        /// empty-string initializer.
        /// </summary>
        private string _databaseName = "";
        private DataBaseType _databaseType = DataBaseType.Screen;

        /// <summary>
        /// 数据库名称属性
        /// </summary>
        public string DatabaseName
        {
            get { return _databaseName; }
        }

        /// <summary>
        /// 当前显示屏系数属性
        /// </summary>
        public DataBaseType DataBaseType
        {
            get { return _databaseType; }
        }

        /// <summary>
        /// 初始化 <see cref="DatabaseChangedEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="databaseName">关联的系数名称。</param>
        public DatabaseChangedEventArgs(string databaseName, DataBaseType databaseType)
        {
            _databaseName = databaseName;
            _databaseType = databaseType;
        }
    }
}
