/*
 * Gives the position of a sensor or fan on a link: port name, first sender serial number, sensor
 * type, sender, port, function-card and sensor indexes, and an enable flag. Equals compares all of
 * these but matches the serial number only up to its first '-'. GetHashCode uses just the four
 * integer indexes, which Equals also requires to match, so equal locations always share a hash.
 * CopyTo copies every property, and Clone uses it to build a new instance.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 外设在链路上的位置数据
    /// </summary>
    public class PeripheralsLocation:ICopy, ICloneable
    {
        /// <summary>
        /// IsEable takes part in Equals, so an enabled entry and a disabled entry at the same place
        /// are not equal.
        /// </summary>
        public bool IsEable { get; set; }
        /// <summary>
        /// 通信端口名字(Com:1、Com:2等等)
        /// </summary>
        public string CommPort { get; set; }
        /// <summary>
        /// 起始发送卡串号
        /// </summary>
        public string FirstSenderSN { get; set; }
        /// <summary>
        /// 传感器类型是Fan或者温湿度
        /// </summary>
        public PeripheralsType SensorType { get; set; }
        /// <summary>
        /// 发送卡索引
        /// </summary>
        public int SenderIndex { get; set; }
        /// <summary>
        /// 发送卡端口索引
        /// </summary>
        public int PortIndex { get; set; }
        /// <summary>
        /// 功能卡索引
        /// </summary>
        public int FuncCardIndex { get; set; }
        /// <summary>
        /// 传感器索引
        /// </summary>
        public int SensorIndex { get; set; }
        /// <summary>
        /// 重写Equal方法，需要判断的值：发送卡序列号的头段，发送卡端口，接受卡索引，传感器索引，传感器类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (!(obj is PeripheralsLocation))
            {
                return false;
            }
            PeripheralsLocation dest = obj as PeripheralsLocation;
            // Only the part of FirstSenderSN before the first '-' is compared, so "A1-07" equals
            // "A1-09". A null FirstSenderSN equals only another null FirstSenderSN.
            if (dest.CommPort==this.CommPort && dest.FirstSenderSN?.Split('-')[0] == this.FirstSenderSN?.Split('-')[0] && dest.FuncCardIndex == this.FuncCardIndex 
                && dest.PortIndex == this.PortIndex && dest.SenderIndex == this.SenderIndex && dest.SensorIndex == this.SensorIndex 
                && dest.SensorType == this.SensorType && dest.IsEable == this.IsEable)
            {
                return true;
            }
            return false;
        }
      
        public override int GetHashCode()
        {
            // Leaving out the strings and the type keeps the hash consistent with the prefix-only
            // serial comparison. Locations that differ only in port name or serial share a hash
            // and are told apart by Equals. For example indexes 1, 2, 3, 4 give
            // ((1×31+2)×31+3)×31+4 = 31810.
            unchecked { return ((FuncCardIndex * 31 + PortIndex) * 31 + SenderIndex) * 31 + SensorIndex; }
        }
        /// <summary>
        /// 克隆时：将本类的赋给dest
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(Object obj)
        {
            if (!(obj is PeripheralsLocation))
            {
                return false;
            }
            (obj as PeripheralsLocation).CommPort = this.CommPort;
            (obj as PeripheralsLocation).FirstSenderSN = this.FirstSenderSN;
            (obj as PeripheralsLocation).FuncCardIndex = this.FuncCardIndex;
            (obj as PeripheralsLocation).PortIndex = this.PortIndex;
            (obj as PeripheralsLocation).SenderIndex = this.SenderIndex;
            (obj as PeripheralsLocation).SensorIndex = this.SensorIndex;
            (obj as PeripheralsLocation).SensorType = this.SensorType;
            (obj as PeripheralsLocation).IsEable = this.IsEable;
            return true;
        }
        public Object Clone()
        {
            PeripheralsLocation peripheralsLocation = new PeripheralsLocation();
            if (CopyTo(peripheralsLocation))
            {
                return peripheralsLocation;
            }
            return null;
        }
    }
}
