using Nova.Message.Common;

namespace Correction.Service.Model
{
    /// <summary>
    /// 温度校正包生成器：builds the request packages of the temperature-correction registers.
    /// </summary>
    public class PackageGenerator
    {
        /// <summary>
        /// 上位机地址，作为请求的源地址
        /// </summary>
        private const byte ComputerAddr = 254;

        /// <summary>
        /// 接收卡设备类型
        /// </summary>
        private const byte ScannerDeviceType = 1;

        /// <summary>
        /// 温度校正开关地址：one byte, 81 on and 80 off.
        /// </summary>
        public const uint SwitchAddr = 0x020001F9;

        /// <summary>
        /// 读取超时时间(ms)
        /// </summary>
        public const int ReadTimeout = 1000;

        /// <summary>
        /// 读温度校正开关的包
        /// </summary>
        public PackageRequestReadData GetReadSwitchCmdPackage(string portName, byte senderIndex, byte portIndex, ushort connectIndex,
                                                              BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent)
        {
            return new PackageRequestReadData(portName, ComputerAddr, senderIndex, ScannerDeviceType, portIndex, connectIndex,
                                              (ushort)(SwitchAddr >> 16), unchecked((ushort)SwitchAddr), 0, ReadTimeout, "ReadSwitchData", 1,
                                              beginRequestEvent, completeRequestEvent);
        }
    }
}
