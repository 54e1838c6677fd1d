using SQLite;
using System;

namespace Monitor.DB.Shared
{
    /// <summary>
    /// Screen为主键的 模型基类
    /// </summary>
    public class ScreenIsPrimaryModelBase 
    {
        


        /// <summary>
        /// 屏幕key：com-9位Sender标识 - 屏幕Index
        /// 除非特殊情况，创建后不再修改
        /// 使用GetScreenKey(string com, byte senderIndex, byte screenIndex) 方法创建
        /// </summary>
        [PrimaryKey]
        public string ScreenKey { get; set; }

        /// <summary>
        /// 更新/创建时间
        /// </summary>
        public DateTime UpdateDate { get; set; } = DateTime.Now;
    }



    /// <summary>
    /// Id is the primary key here, not ScreenKey, so one screen can own several rows; code reading
    /// these tables must expect a list per ScreenKey, not a single row.
    /// </summary>
    public class ScreenIsPrimaryModelsBase
    {
        /// <summary>
        /// Id
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }



        /// <summary>
        /// 屏幕key：com-9位Sender标识 - 屏幕Index
        /// 除非特殊情况，创建后不再修改
        /// 使用GetScreenKey(string com, byte senderIndex, byte screenIndex) 方法创建
        /// </summary>
        public string ScreenKey { get; set; }

        /// <summary>
        /// 更新/创建时间
        /// </summary>
        public DateTime UpdateDate { get; set; } = DateTime.Now;
    }
}
