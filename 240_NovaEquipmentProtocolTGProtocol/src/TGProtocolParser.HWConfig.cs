using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// Receiving-card requests that the hardware-config accessors of part 025 build (written for the
    /// build: the tree does not hold these methods; only the members its callers use). They follow
    /// the pattern of the other register requests of this class: the 32-bit register address is
    /// split into its high and low halves, a write sends the caller's bytes with their own length,
    /// a read asks for the register's occupancy. The addresses are those of AddressMapping
    /// (AddressMapping.HWConfig.cs names which of them are placeholders).
    /// </summary>
    public partial class TGProtocolParser
    {
        #region helpers

        private static PackageRequestWriteData WriteScannerRegister(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            uint regAddr, int timeout, string tag, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            data = data ?? new byte[0];
            return new PackageRequestWriteData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR, portAddr, scanBoardAddr,
                (ushort)(regAddr >> 16), (ushort)regAddr, AllowedVal.FALSE, timeout, tag, bBroadcast,
                data, data.Length, beginRequestEvent, recvReplyEvent);
        }

        private static PackageRequestWriteData WriteScannerRegister(TGScanPostionInfo pos, uint regAddr, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(pos.PortName, pos.SenderIndex, pos.PortIndex, pos.ScanIndex, regAddr, pos.TimeOut, pos.Tag,
                bBroadcast, data, beginRequestEvent, recvReplyEvent);
        }

        private static PackageRequestReadData ReadScannerRegister(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            uint regAddr, int length, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return new PackageRequestReadData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR, portAddr, scanBoardAddr,
                (ushort)(regAddr >> 16), (ushort)regAddr, AllowedVal.FALSE, timeout, tag, length, beginRequestEvent, recvReplyEvent);
        }

        private static PackageRequestWriteFile WriteScannerFile(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            uint regAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return new PackageRequestWriteFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR, portAddr, scanBoardAddr,
                (ushort)(regAddr >> 16), (ushort)regAddr, AllowedVal.FALSE, timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 低灰 / 软件预留空间

        /// <summary>切灰（关3Xbit的低灰拉伸）：one byte.</summary>
        public static PackageRequestWriteData SetLowGrayPull(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, byte lowGrayXbitClose, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(portName, addr, portAddr, scanBoardAddr, AddressMapping.ScannerLowGrayXbitCloseAddr, timeout, tag, bBroadcast,
                new byte[] { lowGrayXbitClose }, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>流心/低灰的其余三个值（LowPay close, LowGray open, LowPay open）。</summary>
        public static PackageRequestWriteData SetSoftSpacePull(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(portName, addr, portAddr, scanBoardAddr, AddressMapping.Scanner_LowPayValueAddr, timeout, tag, bBroadcast,
                data, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>回读软件预留空间（低灰参数），the register ScannerPropertyReaderNew reads as well.</summary>
        public static PackageRequestReadData GetSoftSpacePull(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return ReadScannerRegister(portName, addr, portAddr, scanBoardAddr, (uint)AddressMapping.ScannerSoftSpace, AddressMapping.ScannerSoftSpaceOccupancy,
                timeout, tag, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 白平衡亮度

        public static PackageRequestWriteData SetWhiteBrightValue(TGScanPostionInfo pos, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(pos, AddressMapping.WhiteBrightAddr, bBroadcast, data, beginRequestEvent, recvReplyEvent);
        }

        public static PackageRequestReadData GetWhiteBrightValue(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return ReadScannerRegister(portName, addr, portAddr, scanBoardAddr, AddressMapping.WhiteBrightAddr, AddressMapping.WhiteBrightOccupancy,
                timeout, tag, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 校正阈值

        public static PackageRequestWriteData SetCorrectionThresholdState(TGScanPostionInfo pos, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(pos, AddressMapping.CorrectionThresholdStateAddr, bBroadcast, data, beginRequestEvent, recvReplyEvent);
        }

        public static PackageRequestWriteData SetHighThreshold(TGScanPostionInfo pos, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(pos, AddressMapping.CorrectionMulitCoefAddr, bBroadcast, data, beginRequestEvent, recvReplyEvent);
        }

        public static PackageRequestWriteData SetCorrectPaintThresholdValue(TGScanPostionInfo pos, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(pos, AddressMapping.CorrectPaintThresholdValueAddr, bBroadcast, data, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>自动热校正灯光上传：bit 7 of the register, as the readers take it back.</summary>
        public static PackageRequestWriteData SetAutoHotCorrectUpload(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, bool enable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(portName, addr, portAddr, scanBoardAddr, AddressMapping.AutoHotCorrectUploadAddr, timeout, tag, bBroadcast,
                new byte[] { (byte)(enable ? 0x80 : 0x00) }, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>回读整个校正阈值信息块。</summary>
        public static PackageRequestReadData ReadCorrectThresholdInfo(TGScanPostionInfo pos,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return ReadScannerRegister(pos.PortName, pos.SenderIndex, pos.PortIndex, pos.ScanIndex, AddressMapping.CorrectionThresholdBaseAddr,
                AddressMapping.CorrectionThresholdBaseOccupancy, pos.TimeOut, pos.Tag, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 其他参数

        public static PackageRequestWriteData SetAdditionalFunParam(TGScanPostionInfo pos, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(pos, AddressMapping.AdditionalFunParamAddr, bBroadcast, data, beginRequestEvent, recvReplyEvent);
        }

        public static PackageRequestWriteData SetLSGammatParameter(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(portName, addr, portAddr, scanBoardAddr, AddressMapping.Scanner_LSGammatParameterAddr, timeout, tag, bBroadcast,
                data, beginRequestEvent, recvReplyEvent);
        }

        public static PackageRequestWriteData SetExtendLoadData(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(portName, addr, portAddr, scanBoardAddr, AddressMapping.ExtendLoadParameterAddr, timeout, tag, bBroadcast,
                data, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>黑屏（Rcfgx）：the kill mode value in one byte at RcfgxKillModeAddr.</summary>
        public static PackageRequestWriteData SetRcfgxKillMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, int killMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(portName, addr, portAddr, scanBoardAddr, AddressMapping.RcfgxKillModeAddr, timeout, tag, bBroadcast,
                new byte[] { (byte)killMode }, beginRequestEvent, recvReplyEvent);
        }

        public static PackageRequestWriteData SetIrregularCabinetDataGroupOutputInfoNew(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(portName, addr, portAddr, scanBoardAddr, AddressMapping.IrRegular_DataGroupOutputInfoAddrNew, timeout, tag, bBroadcast,
                data, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 灯板Flash拓扑（第二种格式）

        public static PackageRequestWriteData SetLightPlankFlashTopology1(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(portName, addr, portAddr, scanBoardAddr, AddressMapping.LightPlankFlashTopology1Addr, timeout, tag, bBroadcast,
                data, beginRequestEvent, recvReplyEvent);
        }

        public static PackageRequestReadData ReadLightPlankFlashTopology1(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return ReadScannerRegister(portName, addr, portAddr, scanBoardAddr, AddressMapping.LightPlankFlashTopology1Addr,
                AddressMapping.LightPlankFlashTopology1Occupancy, timeout, tag, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 走线表文件

        /// <summary>模组走线表（扩展地址）：the file goes to ModuleRunLineTableExtAddr.</summary>
        public static PackageRequestWriteFile SetModuleRunLineTableExt(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerFile(portName, addr, portAddr, scanBoardAddr, AddressMapping.ModuleRunLineTableExtAddr, timeout, tag, bBroadcast,
                fileName, offset, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>三字节接收卡走线表：the file goes to ThreeBytePhysicalTableAddr.</summary>
        public static PackageRequestWriteFile SetScanBoardThreeRunLineTable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerFile(portName, addr, portAddr, scanBoardAddr, AddressMapping.ThreeBytePhysicalTableAddr, timeout, tag, bBroadcast,
                fileName, offset, beginRequestEvent, recvReplyEvent);
        }

        #endregion
    }
}
