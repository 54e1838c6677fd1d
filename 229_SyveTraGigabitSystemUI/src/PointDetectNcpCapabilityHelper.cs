using Nova.Equipment.Protocol;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using TGProtocol = Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 从一个 NCP 实例（参考 LCT 文件）中读取测点相关能力字段，例如：
    /// pointDetectMode（既是模式也包含是否启用）、chipType
    /// 数据来源：回读接口返回的 LibraryFile 字节数组。
    /// </summary>
    internal sealed class PointDetectNcpCapabilityHelper
    {
        //内建 LED 点检测模式偏移量（来源于 NCP LibraryFile 格式）
        private const int _ncpPointDetectModeOffset = 336;

        //内建 LED 点检测使能类型偏移量（来源于 NCP LibraryFile 格式）
        //BIT7 : 测点使能 1表示启用
        //BIT6_0 : DetectType
        private const int _ncpPointDetectEnableTypeOffset = 335;

        /// <summary>
        /// Proxy and port are fixed per instance; every read goes through the same port.
        /// </summary>
        private readonly ILCTServerBaseProxy _proxy;

        private readonly string _portName;

        /// <summary>
        /// 读取测点相关 NCP 字段所需的上下文
        /// </summary>
        public PointDetectNcpCapabilityHelper(ILCTServerBaseProxy serverProxy, string portName)
        {
            _proxy = serverProxy;
            _portName = portName;
        }

        /// <summary>
        /// 尝试从指定的扫描板读取 NCP 测点能力信息。
        /// </summary>
        /// <param name="scanBdPos">
        /// 应从哪个扫描板（发送卡/端口/扫描板索引）回读能力信息。
        /// </param>
        /// <param name="isNcpFile">
        /// 返回回读到的 LibraryFile 第一个字节是否为 0x5A（NCP 由此标记）。
        /// </param>
        /// <param name="enablePointDetect">
        /// 调用成功后返回 NCP 的 “EnablePointDetect” 标志（使能类型字节的 BIT7）。
        /// </param>        
        /// <param name="detectType">
        /// 当前生效的测点检测类型（使能类型字节的 BIT6_0）。
        /// </param>
        /// <param name="detectMode">
        /// 支持的测点检测模式掩码，表示卡扫支持哪些组别的测点检测。
        /// NCP 的 “PointDetectMode” 大致按下面方式编码：
        /// BIT7 : 芯片支持个数 PointDetect7_10Group 1表示支持
        /// BIT6 : 芯片支持个数 PointDetect1_8Group 1表示支持
        /// BIT5 : 芯片支持个数 PointDetect2_8Group 1表示支持
        /// BIT4 : 芯片支持个数 PointDetect3_16Group 1表示支持
        /// BIT2 : toolIC 00不硬件检测,01硬件测点检测(hwCheckSts)
        /// BIT1_0 : LED测点检测 00不支持测点检测,01支持7-10测点检测;10支持1-8测点检测;11支持2-8测点检测
        /// </param>
        /// <returns>
        /// 成功回读到 NCP 文件并解析得到这些值时返回 true；
        /// 读取/解析失败时返回 false（特殊情况会保留默认值）。
        /// </returns>
        public bool TryReadNcpPointDetectCapability(Common.ScanBoardPosition scanBdPos,
                                                    out bool isNcpFile,
                                                    out bool enablePointDetect,
                                                    out byte detectType,
                                                    out byte detectMode)
        {
            // Outputs are reset first, so a failed read leaves false and 0 rather than values from
            // an earlier call.
            isNcpFile = false;
            enablePointDetect = false;
            detectType = 0;
            detectMode = 0;

            //从指定扫描板回读（参考实时参数）
            var libraryFile = ReceiveDataScan(
                (int)TGProtocol.AddressMapping.NcpCabinetInfoAddr,
                "ReadNcpPointDetectCapability",
                TGProtocol.AddressMapping.NcpCabinetInfoOccupancy,
                scanBdPos);

            //检查数据是否可用，数据长度是否足够读取测点相关能力字段
            int tmptDetectModeIndex = _ncpPointDetectModeOffset;
            // Length must be greater than 336, so at least 337 bytes. The enable-type byte at 335
            // lies below that, so this single check covers both reads.
            if (libraryFile == null ||
                libraryFile.Length <= tmptDetectModeIndex)
            {
                // Logs sender, port and scan board indexes so the card that failed can be found.
                SystemLogCtrl.Info(string.Format("PointDetectNcpCapabilityHelper.TryReadNcpPointDetectCapability data=null {0}-{1}-{2}",
                                                 scanBdPos.SenderIndex,
                                                 scanBdPos.PortIndex,
                                                 scanBdPos.ScanBdIndex));
                return false;
            }

            //校验 NCP 格式 - NCP 以头字节 0x5A 开头
            isNcpFile = (libraryFile[0] == 0x5A);

            // One byte holds both fields. For example, 0x83 gives enable true and detect type 3.
            var tmpDetectMode = libraryFile[_ncpPointDetectEnableTypeOffset];
            enablePointDetect = ((tmpDetectMode & 0x80) != 0);
            detectType = (byte)(tmpDetectMode & 0x7F);
            // The raw mode byte is returned unparsed; callers mask the group bits themselves.
            detectMode = libraryFile[tmptDetectModeIndex];
            // True only means the bytes were read. The fields are parsed even when isNcpFile is
            // false, so callers must also check that flag.
            return true;
        }

        /// <summary>
        /// 读取方法参考 UC_DisplayParameterReadWrite.cs 实时参数
        /// </summary>
        private byte[] ReceiveDataScan(int addr,
                                       string tag,
                                       int dataLength,
                                       Common.ScanBoardPosition scanBoardPosition)
        {
            // Reads dataLength bytes from the card at the given address. The caller treats a null
            // or short result as a failed read.
            return CommonMarsTransportOperate.CommonReceiveCommand(this._proxy, this._portName, DeviceTypes.Scanner, scanBoardPosition, addr, tag, dataLength);
        }
    }
}
