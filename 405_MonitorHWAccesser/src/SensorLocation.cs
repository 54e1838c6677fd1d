/*
 * Describes where one light sensor is read from and whether it is read at all.
 */
namespace Monitor.HWAccesser
{
    public class SensorLocation
    {
        /// <summary>
        /// 传感器是否可用
        /// </summary>
        public bool IsEnable { get; set; }
        /// <summary>
        /// 传感器的位置信息
        /// </summary>
        public SensorLocationType LocationType { get; set; }
        public string COM { get; set; }
        public int SensorIndex { get; set; }
        public int SenderIndex { get; set; }
        public int PortIndex { get; set; }
        public int FuncCardIndex { get; set; }
        /// <summary>
        /// When true, SlaveCom, or SlaveSenderIndex with SlavePortIndex, gives the second path
        /// tried after a failed read.
        /// </summary>
        public bool IsHasRedu { get; set; }
        public string SlaveCom { get; set; }
        public int SlaveSenderIndex { get; set; }
        public int SlavePortIndex { get; set; }
    }
}
