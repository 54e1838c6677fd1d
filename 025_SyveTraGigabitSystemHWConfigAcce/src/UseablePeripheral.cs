using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 找到的一个可用外设（光探头等）：类型、所在串口/发送卡/网口/多功能卡/探头序号、读到的值、
    /// 首个发送卡的SN (written for the build: the tree does not hold this class; only the members
    /// its callers use).
    /// </summary>
    public class UseablePeripheral
    {
        public PeripheralsType SensorType { get; set; }

        public string CommPort { get; set; }

        public int SenderIndex { get; set; }

        public int PortIndex { get; set; }

        public int FuncCardIndex { get; set; }

        public int SensorIndex { get; set; }

        public float SensorValue { get; set; }

        public string FirstSenderSN { get; set; }
    }
}
