/*
 * Records a sender card's redundancy state per DVI port: its serial port name, its index, its port
 * count and a dictionary keyed by port index. CopyTo overwrites another instance with these values
 * and gives it a new dictionary holding the same entries. Clone creates a fresh object and copies
 * into it.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 冗余状态信息
    /// </summary>
    [Serializable()]
    public class RedundantStateInfo : ICopy, ICloneable
    {
        /// <summary>
        /// 串口名称，以此对应发送卡
        /// </summary>
        public string CommPort = string.Empty;

        /// <summary>
        /// 发送卡索引
        /// </summary>
        public byte SenderIndex = 0;

        /// <summary>
        /// DVI口数量
        /// </summary>
        public int PortCount = 0;
        /// <summary>
        /// 冗余状态，索引值，DVI索引，0~5
        /// </summary>
        public Dictionary<int, RedundantStateType> RedundantStateTypeList = new Dictionary<int, RedundantStateType>();

        #region ICopy 成员

        public object Clone()
        {
            RedundantStateInfo t = new RedundantStateInfo();

            this.CopyTo(t);

            return t;
        }

        public bool CopyTo(object obj)
        {
            // A null argument returns false. An object of another type makes this cast throw
            // InvalidCastException instead of returning false.
            RedundantStateInfo t = (RedundantStateInfo)obj;
            if (t == null)
            {
                return false;
            }

            t.CommPort = this.CommPort;

            t.SenderIndex = this.SenderIndex;

            t.PortCount = this.PortCount;


            // A new dictionary, rather than a shared reference, means adds or removes on one
            // object don't change the other.
            t.RedundantStateTypeList = new Dictionary<int, RedundantStateType>();
            foreach (int i in this.RedundantStateTypeList.Keys)
            {
                t.RedundantStateTypeList.Add(i, this.RedundantStateTypeList[i]);
            }

            return true;
        }

        #endregion
    }
}
