using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace ThermalCompensation
{
    /// <summary>
    /// 热力补偿界面读写接收卡寄存器的公共方法与第一条连通链路的位置。
    /// </summary>
    internal static class Common
    {
        /// <summary>
        /// 第一块在线接收卡的位置（发送卡、网口、接收卡序号）。
        /// </summary>
        internal class FirstLinkPosition
        {
            public int SenderIndex { get; set; }
            public int PortIndex { get; set; }
            public int ScanBdIndex { get; set; }
        }

        /// <summary>
        /// 向一个位置（0xFF/0xFFFF 为广播）的寄存器写数据；发送失败为 false。
        /// </summary>
        internal static bool CommonSendCommand(ILCTServerBaseProxy serverProxy, string commPort, DeviceTypes deviceTypes,
            byte senderIndex, byte portIndex, ushort scanBdIndex, int addr, string strTag, byte[] data)
        {
            return CommonMarsTransportOperate.CommonSendCommand(serverProxy, commPort, deviceTypes,
                new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = portIndex, ScanBdIndex = scanBdIndex }, addr, strTag, data);
        }

        /// <summary>
        /// 读 len 个字节，从窗口写它们的设备（DeviceTypes.Sender，如 SendData 与固化）；无回复为 null。
        /// </summary>
        internal static byte[] CommonReceiveCommand(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, byte portIndex,
            int scanBdIndex, int addr, string strTag, int len)
        {
            return CommonMarsTransportOperate.CommonReceiveCommand(serverProxy, commPort, DeviceTypes.Sender,
                new ScanBoardPosition() { SenderIndex = senderIndex, PortIndex = portIndex, ScanBdIndex = scanBdIndex }, addr, strTag, len);
        }
    }
}
