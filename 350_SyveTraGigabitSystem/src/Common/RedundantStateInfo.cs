/*
 * Holds one sender's redundancy state: a serial port name, a sender index, a port count and a
 * per-port state map. CopyTo fills an existing instance and gives it a newly built dictionary.
 * Clone copies into a new instance and returns it without checking CopyTo's result.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 冗余端口状态使用的信息
    /// </summary>
    [Serializable]
    public class RedundantStateInfo : ICopy, ICloneable
    {
        /// <summary>
        /// 冗余主备参数保存的串口，只是保存，与RedundantStateTypeList无直接关系
        /// </summary>
        public String CommPort = String.Empty;
        /// <summary>
        /// 当前SENDER的卡上标签
        /// </summary>
        public byte SenderIndex = 0;
        /// <summary>
        /// 通讯双端口，传送端口的数量
        /// </summary>
        public Int32 PortCount = 0;

        /// <summary>
        /// 所有冗余主备的运行状态 [PortIndex, State],状态中leftIndex,左边的端口序号， RightIndex,右边的端口索引
        /// </summary>
        public Dictionary<int, RedundantStateType> RedundantStateTypeList = new Dictionary<Int32, RedundantStateType>();


        public object Clone()
        {
            RedundantStateInfo info = new RedundantStateInfo();
            this.CopyTo(info);
            return info;
        }

        public bool CopyTo(object obj)
        {
            // This is a direct cast, not an is test: null leads to false below, but an object of
            // another type throws InvalidCastException here.
            RedundantStateInfo info = (RedundantStateInfo)obj;
            if (info == null)
            {
                return false;
            }

            info.CommPort = this.CommPort;
            info.SenderIndex = this.SenderIndex;
            info.PortCount = this.PortCount;
            // A new dictionary replaces the target's, so adding or removing ports later on either
            // side does not affect the other.
            info.RedundantStateTypeList = new Dictionary<int, RedundantStateType>();
            foreach (int port in RedundantStateTypeList.Keys)
            {
                info.RedundantStateTypeList.Add(port, RedundantStateTypeList[port]);
            }

            return true;
        }
    }
}
