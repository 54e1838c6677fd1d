/*
 * Identifies where one function card sits: the comm port, the serial of the first sender card on
 * that port, the sender, port and card indexes, and whether the comm port is connected. Equals and
 * GetHashCode use the same six values, so instances with equal values act as matching keys in
 * hashed collections. CopyTo overwrites all six on another instance, and Clone fills a new one
 * through it.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 记录功能卡和发送卡关系的实体
    /// </summary>
    public class FunctionCardLocation : ICopy, ICloneable
    {
        /// <summary>
        /// 通讯端口名
        /// </summary>
        public string CommPort { get; set; }

        /// <summary>
        /// 以该发送卡为通讯入口点的发送卡SN
        /// </summary>
        public string FirstSenderSN { get; set; }

        /// <summary>
        /// 发送卡索引(0开始)
        /// </summary>
        public int SenderIndex { get; set; }

        /// <summary>
        /// 发送卡光口索引(0开始)
        /// </summary>
        public int PortIndex { get; set; }

        /// <summary>
        /// 功能卡索引(0开始)
        /// </summary>
        public int FuncCardIndex { get; set; }
        /// <summary>
        /// 是否连接了通信口
        /// </summary>
        public bool IsConnectCommPort { get; set; }



        public override bool Equals(object obj)
        {
            // The is check gives false for null and unrelated types; a subclass instance is
            // accepted.
            if (!(obj is FunctionCardLocation))
            {
                return false;
            }
            else
            {
                FunctionCardLocation other = obj as FunctionCardLocation;
                // Strings compare with ==, which is ordinal and case-sensitive, and null equals
                // only null.
                if (other.FirstSenderSN == this.FirstSenderSN
                    && other.CommPort == this.CommPort
                    && other.FuncCardIndex == this.FuncCardIndex
                    && other.PortIndex == this.PortIndex
                    && other.SenderIndex == this.SenderIndex
                    && other.IsConnectCommPort == this.IsConnectCommPort)
                {
                    return true;
                }
                return false;
            }
        }

        public override int GetHashCode()
        {
            // unchecked lets the product wrap instead of throwing in a checked build. With null
            // strings, zero indexes and false, the steps give 527, 16337, 506447, 15699857,
            // 486695567 and then 15087562577, which wraps to -2092306607.
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + (FirstSenderSN == null ? 0 : FirstSenderSN.GetHashCode());
                hash = hash * 31 + (CommPort == null ? 0 : CommPort.GetHashCode());
                hash = hash * 31 + FuncCardIndex;
                hash = hash * 31 + PortIndex;
                hash = hash * 31 + SenderIndex;
                hash = hash * 31 + (IsConnectCommPort ? 1 : 0);
                return hash;
            }
        }
        /// <summary>
        /// 复制当前实体对象参数
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // Returns false for null or a non-FunctionCardLocation target without changing
            // anything.
            if (!(obj is FunctionCardLocation))
                return false;
            FunctionCardLocation changeCorrectionInfo = obj as FunctionCardLocation;

            changeCorrectionInfo.FirstSenderSN = this.FirstSenderSN;
            changeCorrectionInfo.CommPort = this.CommPort;
            changeCorrectionInfo.FuncCardIndex = this.FuncCardIndex;
            changeCorrectionInfo.PortIndex = this.PortIndex;
            changeCorrectionInfo.SenderIndex = this.SenderIndex;
            changeCorrectionInfo.IsConnectCommPort = this.IsConnectCommPort;
            return true;
        }

        /// <summary>
        /// 克隆当前实体
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            FunctionCardLocation wifiModuleToSendCardInfo = new FunctionCardLocation();
            // CopyTo always succeeds on this fresh instance, so the null branch is not reached.
            if (CopyTo(wifiModuleToSendCardInfo))
            {
                return wifiModuleToSendCardInfo;
            }
            else
            {
                return null;
            }
        }
    }
}
