/*
 * Forwards a key and a Hashtable of tracking data to any subscribers of TransferDataEvent. The
 * class holds no queue itself, and handlers run synchronously on the calling thread.
 */
using SyveTra.GigabitSystem.SystemConfig;
using System.Collections;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 神策数据转接口
    /// </summary>
    public static class ShenceDataTransfer
    {
        #region 委托
        public delegate void TransferDataHandler(string key, Hashtable hashTable);
        #endregion

        #region 事件
        /// <summary>
        /// 神策数据转移事件
        /// </summary>
        public static event TransferDataHandler TransferDataEvent;
        #endregion

        #region 方法

        /// <summary>
        /// 存储信息到队列中
        /// </summary>
        /// <param name="key"></param>
        /// <param name="hashTable"></param>
        public static void TransferData(string key, Hashtable hashTable)
        {
            // Data is dropped when the privatization switch is on or no handler is attached; the
            // null check avoids invoking an empty event.
            if (!SystemConfigHelper.PingBossPrivatizationSwitch &&
                TransferDataEvent != null)
                TransferDataEvent(key, hashTable);
        }
        #endregion
    }
}
