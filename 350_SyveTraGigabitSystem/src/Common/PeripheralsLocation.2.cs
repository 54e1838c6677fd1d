/*
 * Identifies where one peripheral sits: comm port, first sender serial, peripheral type, sender,
 * port and card indexes, sensor index, and a display-only enabled flag. Equals compares all eight
 * values, while GetHashCode mixes only the four integer indexes. Because Equals checks those four
 * too, equal objects hash alike, and objects that differ only in other values share a hash. CopyTo
 * overwrites all eight on another instance, and Clone fills a new one through it.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 记录外设和发送卡关系的实体
    /// </summary>
    public class PeripheralsLocation : ICopy, ICloneable
    {
        /// <summary>
        /// 该外设是否启用，注意这个属性仅仅用于界面显示，启用值为true
        /// </summary>
        public bool IsEable { get; set; }
        /// <summary>
        /// 通讯端口名
        /// </summary>
        public string CommPort { get; set; }

        /// <summary>
        /// 以该发送卡为通讯入口点的发送卡SN
        /// </summary>
        public string FirstSenderSN { get; set; }

        /// <summary>
        /// 当前外设类型
        /// </summary>
        public PeripheralsType SensorType { get; set; }

        /// <summary>
        /// 发送卡索引(0开始)
        /// </summary>
        public int SenderIndex { get; set; }

        /// <summary>
        /// 发送卡光口索引(0开始)
        /// </summary>
        public int PortIndex { get; set; }

        /// <summary>
        /// 控制卡索引(0开始)
        /// </summary>
        public int FuncCardIndex { get; set; }

        /// <summary>
        /// 传感器索引
        /// </summary>
        public int SensorIndex { get; set; }

        public override bool Equals(object obj)
        {
            // Gives false for null or unrelated types; a subclass instance passes.
            if (!(obj is PeripheralsLocation))
            {
                return false;
            }
            else
            {
                // An empty serial splits to one empty part, so "" matches "-5", whose part before
                // '-' is also empty. IsEable is compared too, so toggling it makes two locations
                // unequal.
                PeripheralsLocation other = obj as PeripheralsLocation;
                // Only the part of FirstSenderSN before the first '-' is compared, so "A-1" and
                // "A-2" match. A null serial number equals only another null serial number.
                if (other.CommPort == this.CommPort
                    && other.FirstSenderSN?.Split('-')[0] == this.FirstSenderSN?.Split('-')[0]
                    && other.FuncCardIndex == this.FuncCardIndex
                    && other.PortIndex == this.PortIndex
                    && other.SenderIndex == this.SenderIndex
                    && other.SensorIndex == this.SensorIndex
                    && other.SensorType == this.SensorType
                    && other.IsEable == this.IsEable)
                {
                    return true;
                }
                return false;
            }
        }

        public override int GetHashCode()
        {
            // unchecked wraps on overflow. FuncCardIndex 1, PortIndex 2, SenderIndex 0 and
            // SensorIndex 3 give ((1 × 31 + 2) × 31 + 0) × 31 + 3 = 31716.
            unchecked { return ((FuncCardIndex * 31 + PortIndex) * 31 + SenderIndex) * 31 + SensorIndex; }
        }
        
        /// <summary>
        /// 复制当前实体对象参数
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // Returns false for null or another type without changing anything; otherwise all
            // eight values, including IsEable, are overwritten.
            if (!(obj is PeripheralsLocation))
                return false;
            PeripheralsLocation redundantInfo = obj as PeripheralsLocation;

            redundantInfo.CommPort = this.CommPort;
            redundantInfo.FirstSenderSN = this.FirstSenderSN;
            redundantInfo.FuncCardIndex = this.FuncCardIndex;
            redundantInfo.PortIndex = this.PortIndex;
            redundantInfo.SenderIndex = this.SenderIndex;
            redundantInfo.SensorIndex = this.SensorIndex;
            redundantInfo.SensorType = this.SensorType;
            redundantInfo.IsEable = this.IsEable;
            return true;
        }

        /// <summary>
        /// 克隆当前实体
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            PeripheralsLocation wifiModuleToSendCardInfo = new PeripheralsLocation();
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
