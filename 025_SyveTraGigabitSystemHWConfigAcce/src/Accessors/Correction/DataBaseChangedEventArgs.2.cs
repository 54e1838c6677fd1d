/*
 * Event data naming the database that changed and its DataBaseType; both values are fixed by the
 * constructor.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class DatabaseChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// 获得改变后的数据库名称
        /// </summary>
        public string DatabaseName
        {
            get { return _databaseName; }
        }
        /// <summary>
        /// 获得改变后的数据库类型
        /// </summary>
        public DataBaseType DataBaseType
        {
            get { return _databaseType; }
        }
        private string _databaseName = "";
        private DataBaseType _databaseType = DataBaseType.Screen;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="databaseName">改变后的数据库名</param>
        public DatabaseChangedEventArgs(string databaseName, DataBaseType databaseType)
        {
            _databaseName = databaseName;
            _databaseType = databaseType;
        }
    }
}
