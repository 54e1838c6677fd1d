/*
 * Redundant-connection state reported for one sender card on a comm port, held as a dictionary
 * from an int key to a RedundantStateType. Clone creates a new instance and fills it through
 * CopyTo. CopyTo copies the port and index and rebuilds the dictionary, so the copy's map can be
 * changed without touching the source's.
 */
using System;
using System.Collections.Generic;
using Nova.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    /// <summary>
    /// 记录发送卡冗余连接线变化的结构体
    /// </summary>
    public class SenderRedundantStateInfo
    {
        /// <summary>
        /// 克隆当前实体
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            SenderRedundantStateInfo redundantStateInfo = new SenderRedundantStateInfo();
            // The result of CopyTo is not used; on this fresh instance it is always true.
            this.CopyTo(redundantStateInfo);
            return redundantStateInfo;
        }

        /// <summary>
        /// 复制参数
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // The direct cast throws InvalidCastException for another type instead of returning
            // false; only null reaches the false branch.
            SenderRedundantStateInfo redundantStateInfo = (SenderRedundantStateInfo)obj;
            if (redundantStateInfo == null)
            {
                return false;
            }
            else
            {
                redundantStateInfo.CommPort = this.CommPort;
                redundantStateInfo.SenderIndex = this.SenderIndex;
                redundantStateInfo.RedundantStateTypeList = new SerializableDictionary<int, RedundantStateType>();
                // A null source dictionary makes this loop throw NullReferenceException; each
                // value is copied as it is.
                foreach (var item in this.RedundantStateTypeList.Keys)
                {
                    redundantStateInfo.RedundantStateTypeList.Add(item, this.RedundantStateTypeList[item]);
                }
                return true;
            }
        }
        public string CommPort = "";
        public byte SenderIndex = 0;
        /// <summary>
        /// 键代表第几个发送卡。
        /// 有不同键的值是这样定义的
        /// 0  对 在线。
        /// 0  错 无连接
        /// 1  对 表示有冗余触发
        /// 1  错 表示无冗余触发
        /// 2  对 表示有二次校正触发
        /// 6  错 表示无二次校正触发
        /// </summary>
        public SerializableDictionary<int, RedundantStateType> RedundantStateTypeList = new SerializableDictionary<int, RedundantStateType>();
    }
}
