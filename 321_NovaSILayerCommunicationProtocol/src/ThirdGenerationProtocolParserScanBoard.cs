#region Vaules
#region * + Using
using System;
using Nova.SILayer.InternalObject;
using Nova.DMLayer.Common.ScanBoard.Parameters;
#endregion
#endregion

namespace Nova.SILayer.CommunicationProtocol
{
    /// <summary>
    /// Builds write-request packets for scanning boards. Every method targets one fixed register
    /// address from ThirdGenerationAddressMappingScanBoard, and the packet's source is always
    /// ThirdGenerationProtocolParserDefine.ComputerAddr. Nothing is sent here: each method only
    /// builds and returns the packet object, and the begin and reply handlers are passed through
    /// untouched.
    /// </summary>
    public class ThirdGenerationProtocolParserScanBoard
    {
        #region + SetKillMode
        /// <summary>+	SetKillMode
        /// 封装设置消隐方式的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="killMode">
        /// 消隐方式
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetKillMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int killMode, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray;
            // The value is expanded into exactly KillModeOccupancy bytes by the shared helper, so
            // the array length and the declared packet length always agree.
            ThirdGenerationProtocolParserDefine.PatchDataWithoutUnLockCodes(out dataArray,
                ThirdGenerationAddressMappingScanBoard.KillModeOccupancy, killMode);
            // The 32-bit register address is split into two 16-bit halves for the packet header.
            // The high half is the address shifted right by 16; the low half is the truncating
            // cast. For example, 0x0A000100 gives high 0x0A00 and low 0x0100.
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.KillModeAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.KillModeAddr;
            // The length argument must equal the number of bytes the register occupies. Both
            // values come from the same constant here, so they cannot drift apart.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray,
                ThirdGenerationAddressMappingScanBoard.KillModeOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetLockMode
        /// <summary>+	SetLockMode
        /// 封装设置锁存方式的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="lockMode">
        /// 锁存方式
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetLockMode(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int lockMode,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This is the same constant used to size the patched array below, so the declared
            // length matches the payload.
            var numLength = ThirdGenerationAddressMappingScanBoard.LockModeOccupancy;
            byte[] dataArray;
            ThirdGenerationProtocolParserDefine.PatchDataWithoutUnLockCodes(out dataArray,
                ThirdGenerationAddressMappingScanBoard.LockModeOccupancy, lockMode);
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.LockModeAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.LockModeAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray,
                numLength, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetSelfTestMode
        /// <summary>+	SetSelfTestMode
        /// 封装设置自检方式的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="selfTestMode">
        /// 自检方式
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetSelfTestMode(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            ScanBoardTestModeParameter selfTestMode, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            var numLength = ThirdGenerationAddressMappingScanBoard.SelfTestModeOccupancy;
            byte[] dataArray;
            // The test mode enum is sent as its underlying integer value. Renumbering the enum
            // members changes what the board receives.
            ThirdGenerationProtocolParserDefine.PatchDataWithoutUnLockCodes(out dataArray,
                ThirdGenerationAddressMappingScanBoard.SelfTestModeOccupancy, (int) selfTestMode);
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.SelfTestModeAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.SelfTestModeAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray,
                numLength, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetHalfFreqSetMode
        /// <summary>+	SetHalfFreqSetMode
        /// 封装设置1/2频工作模式的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="totalDataGroupNum">
        /// 总的数据组数
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetHalfFreqSetMode(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int totalDataGroupNum,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray;
            // The payload is sized by PhysicalTotalDataGroupNumOccupancy, while the packet length
            // below comes from HalfFreqSetModeOccupancy. Changing either constant on its own
            // changes how the two relate.
            ThirdGenerationProtocolParserDefine.PatchDataWithoutUnLockCodes(out dataArray,
                ThirdGenerationAddressMappingScanBoard.PhysicalTotalDataGroupNumOccupancy, totalDataGroupNum);
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.HalfFreqSetModeAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.HalfFreqSetModeAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray,
                ThirdGenerationAddressMappingScanBoard.HalfFreqSetModeOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetLightPlankFlashTopology
        /// <summary>
        /// 发送色板位置拓扑信息包
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetLightPlankFlashTopology(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] LightPlankFlashTopologyBytes, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The variables carry "refreshCode" names, but the address they hold is the light
            // plank topology address.
            var refreshCodeConfigHighAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.LightPlankFlashTopologyAddr >> 16);
            var refreshCodeConfigLowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.LightPlankFlashTopologyAddr;

            // The whole caller array is written and its length becomes the packet length. A null
            // array throws NullReferenceException here rather than producing an empty packet.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                refreshCodeConfigHighAddr, refreshCodeConfigLowAddr, 0, timeout, tag, bBroadcast, LightPlankFlashTopologyBytes,
                LightPlankFlashTopologyBytes.Length, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion

        #region > SetNoSmartModuleLightPlankFlashTopology
        /// <summary>
        /// 封装设置色板位置拓扑信息(兼容之前的模组、具有智能模组地址区和之前模组地址区，需要两个相同的数据)发送到扫描板的命令
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="LightPlankFlashTopologyBytes"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetNoSmartModuleLightPlankFlashTopology(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] LightPlankFlashTopologyBytes, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This writes to the non-smart-module address. The summary asks for the same topology
            // bytes to be written to both this area and the smart-module area, so callers send
            // identical data through both methods.
            var refreshCodeConfigHighAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.NoSmartModuleLightPlankFlashTopologyAddr >> 16);
            var refreshCodeConfigLowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.NoSmartModuleLightPlankFlashTopologyAddr;

            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                refreshCodeConfigHighAddr, refreshCodeConfigLowAddr, 0, timeout, tag, bBroadcast, LightPlankFlashTopologyBytes,
                LightPlankFlashTopologyBytes.Length, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion
        #region + SetRemoveChipChannelData
        /// <summary>+	
        /// 封装设置移除消隐通道选项的命令
        /// </summary>
        ///<param name="portName">
        /// port名
        /// </param>
        ///<param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 生成的数据配置数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetRemoveChipChannelData(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var refreshCodeConfigHighAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Module_RemoveChipChannelAddr >> 16);
            var refreshCodeConfigLowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Module_RemoveChipChannelAddr;

            // The packet length is taken from the caller's array, so the board receives exactly
            // data.Length bytes, whatever size that is.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                refreshCodeConfigHighAddr, refreshCodeConfigLowAddr, 0, timeout, tag, bBroadcast, data,
                data.Length, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion

        #region + SetModuleScanSequenceInfo
        /// <summary>+	
        ///  封装设置模组扫描序号信息的命令
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="scanSequenceInfo">
        /// 扫描次序信息
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetModuleScanSequenceInfo(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] scanSequenceInfo, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var refreshCodeConfigHighAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Module_ScanSequenceInfoAddr >> 16);
            var refreshCodeConfigLowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Module_ScanSequenceInfoAddr;

            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                refreshCodeConfigHighAddr, refreshCodeConfigLowAddr, 0, timeout, tag, bBroadcast, scanSequenceInfo,
                scanSequenceInfo.Length, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion
        #region + SetScannerSpiSpeedAdjust
        /// <summary>+	
        /// 封装写扫描板SPI速度的命令
        /// </summary>
        /// <param name="portName">
        /// 端口号
        /// </param>
        /// <param name="Sender">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 包的标签
        /// </param>
        /// <param name="bBroadcast">
        /// 是否广播
        /// </param>
        /// <param name="speed">
        /// 速度值
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetScannerSpiSpeedAdjust(string portName, byte Sender, byte portAddr,
        ushort scanBoardAddr, int timeout, string tag, byte[] speed, bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Unlike its neighbours, this method takes speed before bBroadcast in its signature.
            // Positional callers must keep that order.
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ScannerSpiSpeedAdjustAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ScannerSpiSpeedAdjustAddr;
            // The declared length is the fixed ScannerSpiSpeedAdjustOccupancy, not speed.Length.
            // The caller's array has to hold at least that many bytes.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, Sender,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, speed, ThirdGenerationAddressMappingScanBoard.ScannerSpiSpeedAdjustOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetGrayCoefficientEN
        /// <summary>+	
        /// 封装扫描板模块设置灰度系数增强使能
        /// </summary>
        /// <param name="portName">
        /// 端口号
        /// </param>
        /// <param name="Sender">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 包的标签
        /// </param>
        /// <param name="bBroadcast">
        /// 是否广播
        /// </param>
        /// <param name="data">
        /// 使能值
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetGrayCoefficientEN(string portName, byte Sender, byte portAddr,
        ushort scanBoardAddr, int timeout, string tag, byte data, bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.GrayCoefficientENAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.GrayCoefficientENAddr;
            // The single byte is wrapped into a one-element array. The declared length, however,
            // is GrayCoefficientENAddrOccupancy, so the two only agree if that constant is 1.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, Sender,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, new byte[] { data }, ThirdGenerationAddressMappingScanBoard.GrayCoefficientENAddrOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetScannerxBitEnable
        /// <summary>+	SetScannerxBitEnable
        /// 扫描板模块设置18/12bit使能
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetScannerxBitEnable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte da,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The method is named xBit, but it writes to the Scanner22bitEnableAddr register.
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner22bitEnableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Scanner22bitEnableAddr;
            // The data is one byte, so the packet length is always 1.
            var dataArray = new[] {da};
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray,
                dataArray.Length, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetScannerxBit1d8
        /// <summary>+	SetScannerxBit1d8
        /// 扫描板模块设置扫描板18/12比特闪烁优化数据
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetScannerxBit1d8(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, byte[] da, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ScannerxbitTwinkleOptiAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ScannerxbitTwinkleOptiAddr;
            // The whole caller array is written with its own length. No check against a register
            // size is made here.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, da, da.Length,
                beginRequestEvent, recvReplyEvent);
            return package;
        }

        #endregion

        #region + SetScannerxBit1d9
        /// <summary>+	SetScannerxBit1d9
        /// 扫描板模块设置扫描板18/12比特优化数据
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetScannerxBit1d9(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, byte[] da, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ScannerxbitOptiAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ScannerxbitOptiAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, da, da.Length,
                beginRequestEvent, recvReplyEvent);
            return package;
        }

        #endregion

        #region + SetColorAdjustMatrixAndEnable
        /// <summary>+	SetColorAdjustMatrixAndEnable
        /// AD标模块设置色彩调整矩阵和使能
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="isEnable">
        /// 色彩调整使能
        /// </param>
        /// <param name="colorMatrix">
        /// 色彩调整矩阵
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetColorAdjustMatrixAndEnable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, bool isEnable, byte[] colorMatrix,BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var numLength = ThirdGenerationAddressMappingScanBoard.ColorAdjustMatrixAndEnableOccupancy;

            // The buffer always has the register's full size. Bytes that are not filled stay zero
            // because a new array is zero-initialised.
            var data = new byte[numLength];

            // Byte 0 is the enable flag: 2 turns colour adjustment on and 0xFF turns it off. Any
            // other encoding changes what the board sees.
            if (isEnable)
            {
                data[0] = 2;
            }
            else
            {
                data[0] = 0xff;
            }

            // The matrix starts at byte 1, right after the flag byte. A matrix longer than
            // numLength - 1 makes Array.Copy throw ArgumentException. A shorter one leaves the
            // trailing bytes as zero. A null matrix throws.
            Array.Copy(colorMatrix, 0, data, 1, colorMatrix.Length);

            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ColorAdjustMatrixAndEnableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ColorAdjustMatrixAndEnableAddr;

            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                numLength, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetColorAdjustMatrixAndEnableNew
        /// <summary>+	SetColorAdjustMatrixAndEnableNew
        /// AD标模块设置色彩使能
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="isEnable">
        /// 色彩调整使能
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetColorAdjustMatrixAndEnableNew(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, bool isEnable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This writes only the first byte of the same register that
            // SetColorAdjustMatrixAndEnable fills completely, so the matrix bytes are left as they
            // are.
            var data = new byte[1];

            // Enabled writes 4. Disabled keeps the default 0, unlike the 0xFF that the full-matrix
            // method uses.
            if (isEnable)
            {
                data[0] = 4;
            }
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ColorAdjustMatrixAndEnableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ColorAdjustMatrixAndEnableAddr;

            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                data.Length, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetColorAdjustMatrixAndDataNew
        /// <summary>+	SetColorAdjustMatrixAndDataNew
        /// AD标模块设置色彩数据
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="byteData">
        /// 数据域
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetColorAdjustMatrixAndDataNew(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte byteData, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This writes a caller-chosen single flag byte to the colour-adjust register, with no
            // other bytes.
            var data = new byte[1];

            data[0] = byteData;
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ColorAdjustMatrixAndEnableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ColorAdjustMatrixAndEnableAddr;

            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                data.Length, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetScannerIrCabientCfg
        /// <summary>+	SetScannerIrCabientCfg
        /// 封装扫描板模块设置不规则箱体配置信息（写特殊寄存器Ram 的3680下标）
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 不规则箱体配置信息：箱底码号，数据路数，箱体宽度，箱体高度，箱体码流信息
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetScannerIrCabientCfg(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload is the irregular cabinet layout described on the data parameter. It is
            // sent as given, with its own length.
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ScannerIrCanbinetCfgAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ScannerIrCanbinetCfgAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetGenLinearScanBoardRunLineTable
        /// <summary>+	SetGenLinearScanBoardRunLineTable
        /// 扫描板模块设置扫描板通用线性补正运行表选择
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="genLinearTable">
        /// 0表示使用的是3.8K字节的表格；1表示使用的是1.984K字节的表格
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// </returns>
        public static PackageRequestWriteData SetGenLinearScanBoardRunLineTable(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int genLinearTable,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray;
            // The table selector is patched to GenLinearScanBoardRunLineTableOccupancy bytes. Per
            // the parameter notes, 0 selects the 3.8K table and 1 selects the 1.984K table.
            ThirdGenerationProtocolParserDefine.PatchDataWithoutUnLockCodes(out dataArray,
                ThirdGenerationAddressMappingScanBoard.GenLinearScanBoardRunLineTableOccupancy, genLinearTable);
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.GenLinearScanBoardRunLineTableAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.GenLinearScanBoardRunLineTableAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray,
                ThirdGenerationAddressMappingScanBoard.GenLinearScanBoardRunLineTableOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + WriteScannerDoubleLock
        /// <summary>+	WriteScannerDoubleLock
        /// 写扫描板是否扫描板采用双锁方式
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 目标地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 写入的数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData WriteScannerDoubleLock(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.ScannerDoubleLockAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.ScannerDoubleLockAddr;
            // The declared length is always 1. Only the first byte of data is covered, no matter
            // how long the array is.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout,
                tag, bBroadcast, data, 1, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetScanner_LowGrayCodeTable
        /// <summary>+	
        ///  封装设置扫描板低灰码表的包
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="lowGrayCodeTable">
        /// 低灰码表
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetScanner_LowGrayCodeTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] lowGrayCodeTable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.LowGrayCodeTableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.LowGrayCodeTableAddr;
            // The declared length is the fixed LowGrayCodeTableOccupancy. The table array has to
            // be at least that long.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, lowGrayCodeTable,
                ThirdGenerationAddressMappingScanBoard.LowGrayCodeTableOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion


        #region + SetRedGammaTable
        /// <summary>+	
        /// 封装包来设置红色系伽马对应表格
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 目标地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="fileName">
        /// 文件名
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteFile SetRedGammaTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName,int offset, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            // By default the standard red gamma address is used. When is22Bit is set, the table
            // goes to the separate 22-bit address instead.
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.RedGammaTableAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.RedGammaTableAddr;
            if (is22Bit)
            {
                highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.RedGammaTableAddr_22bit >> 16);
                lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.RedGammaTableAddr_22bit;
            }
            // This builds a file-based packet: the table bytes are read from fileName starting at
            // offset, rather than passed in memory.
            var package = new PackageRequestWriteFile(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// This overload has no is22Bit parameter. When C# resolves a call without that argument,
        /// it prefers this overload to the one with the optional parameter. So a 22-bit write needs
        /// is22Bit to be passed explicitly.
        /// </summary>
        public static PackageRequestWriteFile SetRedGammaTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.RedGammaTableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.RedGammaTableAddr;
            var package = new PackageRequestWriteFile(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetRedGammaTableData
        /// <summary>+	
        /// 封装包来设置红色系伽马对应表格
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 目标地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 文件数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetRedGammaTableData(string portName, byte addr, byte portAddr,
           ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            // This is the in-memory twin of the red file overload. It selects the address the same
            // way, with 22-bit versus standard chosen by is22Bit.
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.RedGammaTableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.RedGammaTableAddr;
            if (is22Bit)
            {
                highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.RedGammaTableAddr_22bit >> 16);
                lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.RedGammaTableAddr_22bit;
            }
            // The packet length comes from data.Length. A null array throws here.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                data.Length, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetGreenGammaTable
        /// <summary>+	
        /// 封装包来设置绿色系伽马对应表格
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 目标地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="fileName">
        /// 文件名
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteFile SetGreenGammaTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName,int offset, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            // The address is chosen the same way as for red: the 22-bit green table address
            // applies only when is22Bit is true.
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.GreenGammaTableAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.GreenGammaTableAddr;
            if (is22Bit)
            {
                highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.GreenGammaTableAddr_22bit >> 16);
                lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.GreenGammaTableAddr_22bit;
            }
            var package = new PackageRequestWriteFile(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// This overload wins for calls that leave out is22Bit, so those always use the standard
        /// green address.
        /// </summary>
        public static PackageRequestWriteFile SetGreenGammaTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.GreenGammaTableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.GreenGammaTableAddr;
            var package = new PackageRequestWriteFile(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetBlueGammaTable
        /// <summary>+	
        /// 封装包来设置蓝色系伽马对应表格
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 目标地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="fileName">
        /// 文件名
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteFile SetBlueGammaTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            // The address is chosen the same way as for red and green: the 22-bit blue table
            // address applies only when is22Bit is true.
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.BlueGammaTableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.BlueGammaTableAddr;
            if (is22Bit)
            {
                highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.BlueGammaTableAddr_22bit >> 16);
                lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.BlueGammaTableAddr_22bit;
            }
            var package = new PackageRequestWriteFile(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// This overload wins for calls that leave out is22Bit, so those always use the standard
        /// blue address.
        /// </summary>
        public static PackageRequestWriteFile SetBlueGammaTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.BlueGammaTableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.BlueGammaTableAddr;
            var package = new PackageRequestWriteFile(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetOETable
        /// <summary>+	
        /// 封装包来设置OE对应表格
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 目标地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="fileName">
        /// 文件名
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteFile SetOETable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.OETableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.OETableAddr;
            var package = new PackageRequestWriteFile(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetScanner_NewOETable
        /// <summary>+	SetScanner_NewOETable
        /// 写扫描板模块新OE表
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="newOETable">
        /// 0～2分别表示T1～T3新OE表（128K字节数据）；
        /// 00～FF类型在CPU的数据是： T1OE值、 T2OE值、 T3OE值、 T1OE值、 T2OE值、 T3OE值......
        ///  当OE类型改变时，只需要将对应的255～0，00～FF进行偏移微调即可
        /// 注：可以微调，但最小调节步长为1～2ns
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetScanner_NewOETable(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] newOETable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.NewOETableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.NewOETableAddr;
            // The declared length is the fixed NewOETableOccupancy. The parameter notes describe a
            // 128K-byte table, so the array must be at least that size.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag, bBroadcast, newOETable,
                ThirdGenerationAddressMappingScanBoard.NewOETableOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetScanBoardRunLineTable
        /// <summary>+	SetScanBoardRunLineTable
        /// 扫描板模块设置扫描板运行线表
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="fileName">
        /// 文件名
        /// </param>
        /// <param name="offset">
        /// 偏移量
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteFile SetScanBoardRunLineTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName,int offset, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.ScanBoardRunLineTableAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.ScanBoardRunLineTableAddr;
            var package = new PackageRequestWriteFile(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr,
                scanBoardAddr, highAddr, lowAddr, 0, timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetScanBoardRunLineTableNew
        /// <summary>+	SetScanBoardRunLineTableNew
        /// 扫描板模块新线号表
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="fileName">
        /// 文件名
        /// </param>
        /// <param name="offset">
        /// 偏移量
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteFile SetScanBoardRunLineTableNew(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This is the newer run-line table. It uses its own address, separate from
            // ScanBoardRunLineTableAddr, and is likewise sent from a file.
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ScanBoardRunLineTableAddrNew >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ScanBoardRunLineTableAddrNew;
            var package = new PackageRequestWriteFile(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr,
                scanBoardAddr, highAddr, lowAddr, 0, timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetModuleRunLineTable
        /// <summary>+	SetModuleRunLineTable
        /// 写扫描板模块线号
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="fileName">
        /// 文件名
        /// </param>
        /// <param name="offset">
        /// 偏移量
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteFile SetModuleRunLineTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName,int offset, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.ModuleRunLineTableAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.ModuleRunLineTableAddr;
            var package = new PackageRequestWriteFile(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetModuleRunLineTable
        /// <summary>+	SetModuleRunLineTable
        /// 写扫描板模块线号
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 线号数据
        /// </param>
        /// <param name="dataLength">
        /// 数据长度
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetModuleRunLineTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, int dataLength, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ModuleRunLineTableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ModuleRunLineTableAddr;
            // Here the caller gives the length separately from the array. A dataLength larger than
            // data.Length declares more bytes than the array holds.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, dataLength,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetScanner_MutiChipRamA
        /// <summary>+				
        /// 封装将数据组合成一个块的命令
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="mutiChipRamA">
        /// 事A多块的整体数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 封装的包
        /// </returns>
        public static PackageRequestWriteData SetScanner_MutiChipRamA(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamA, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A null array is allowed. It gives a declared length of 0 and the null reference is
            // still passed on to the package.
            int lenth = 0;
            if (mutiChipRamA == null)
            {
                lenth = 0;
            }
            else
            {
                lenth = mutiChipRamA.Length;
            }
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_MutiChipRamAAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_MutiChipRamAAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag,
                bBroadcast, mutiChipRamA, lenth, beginRequestEvent, recvReplyEvent);

            return package;
        }
        /// <summary>
        /// This is the file-based overload for the same RAM A address. Its content comes from
        /// fileName starting at offset.
        /// </summary>
        public static PackageRequestWriteFile SetScanner_MutiChipRamA(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_MutiChipRamAAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_MutiChipRamAAddr;
            var package = new PackageRequestWriteFile(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag,
                bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion
        #region + SetScanner_MutiChipRamB
        /// <summary>+				
        /// 封装将数据组合成一个块的命令
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="mutiChipRamB">
        /// 事B多块的整体数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 封装的包
        /// </returns>
        public static PackageRequestWriteData SetScanner_MutiChipRamB(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamB, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int lenth = 0;
            if (mutiChipRamB == null)
            {
                lenth = 0;
            }
            else
            {
                lenth = mutiChipRamB.Length;
            }
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_MutiChipRamBAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_MutiChipRamBAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag,
                bBroadcast, mutiChipRamB, lenth, beginRequestEvent, recvReplyEvent);

            return package;
        }

        /// <summary>
        /// This is the file-based overload for the same RAM B address.
        /// </summary>
        public static PackageRequestWriteFile SetScanner_MutiChipRamB(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_MutiChipRamBAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_MutiChipRamBAddr;
            var package = new PackageRequestWriteFile(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag,
                bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion
        #region + SetScanner_MutiChipRamC
        /// <summary>+				
        /// 封装将数据组合成一个块的命令
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="mutiChipRamC">
        /// 事C多块的整体数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 封装的包
        /// </returns>
        public static PackageRequestWriteData SetScanner_MutiChipRamC(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamC, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int lenth = 0;
            if (mutiChipRamC == null)
            {
                lenth = 0;
            }
            else
            {
                lenth = mutiChipRamC.Length;
            }
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_MutiChipRamCAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_MutiChipRamCAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag,
                bBroadcast, mutiChipRamC, lenth, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion

        #region + SetScanner_MutiChipRamD
        /// <summary>+				
        /// 封装将数据组合成一个块的命令
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="mutiChipRamD">
        /// 事D多块的整体数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 封装的包
        /// </returns>
        public static PackageRequestWriteData SetScanner_MutiChipRamD(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamD, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int lenth = 0;
            if (mutiChipRamD == null)
            {
                lenth = 0;
            }
            else
            {
                lenth = mutiChipRamD.Length;
            }
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_MutiChipRamDAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_MutiChipRamDAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag,
                bBroadcast, mutiChipRamD, lenth, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion

        #region + SetScanner_MutiChipRamC
        /// <summary>+				
        /// 封装将数据组合成一个块的命令
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="fileName">
        /// 文件名
        /// </param>
        /// <param name="offset">
        /// 偏移量
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 封装的包
        /// </returns>
        public static PackageRequestWriteFile SetScanner_MutiChipRamC(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This is the file-based overload for the RAM C address. It shares the region name
            // with the in-memory RAM C overload above.
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_MutiChipRamCAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_MutiChipRamCAddr;
            var package = new PackageRequestWriteFile(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag,
                bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion
        #region + SetRealPhysicalGroup
        /// <summary>+	
        ///  封装设置实物组数的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="realPhysical">
        /// 实物组数
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetRealPhysicalGroup(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte realPhysical, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The group count is sent as a single byte, so the board receives only values from 0
            // to 255.
            var dataArray = new byte[] {realPhysical};

            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.RealPhysicalGroupNumAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.RealPhysicalGroupNumAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray, dataArray.Length,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetIrregularCabinetRealGroup
        /// <summary>+	
        ///封装设置不规则箱体实物组数条件下写特殊寄存器中对应关系的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 要设置的箱数数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetIrregularCabinetRealGroup(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.IrRegular_RealPhysicalGroupsAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.IrRegular_RealPhysicalGroupsAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetIrregularCabinetDataGroupOutputInfo
        /// <summary>+	
        ///  封装设置不规则箱体数据组个数管理命令的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 若干次33路的输出
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetIrregularCabinetDataGroupOutputInfo(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.IrRegular_DataGroupOutputInfoAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.IrRegular_DataGroupOutputInfoAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetSpecialParam
        /// <summary>+	
        /// 封装设置修改特殊参数的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="rowChangePoint">
        /// 换行点
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetSpecialParam(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int rowChangePoint, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray;
            // The payload is built to RowChangePointOccupancy bytes but written to
            // StartAutoLinearTableAddr, with StartAutoLinearTableOccupancy declared as the length.
            ThirdGenerationProtocolParserDefine.PatchDataWithoutUnLockCodes(out dataArray,
                ThirdGenerationAddressMappingScanBoard.RowChangePointOccupancy, rowChangePoint);
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.StartAutoLinearTableAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.StartAutoLinearTableAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray,
                ThirdGenerationAddressMappingScanBoard.StartAutoLinearTableOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetScaleInfo
        /// <summary>+	SetScaleInfo
        /// 封装设置比例系数信息的命令
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="scaleInfo">
        /// 比例系数单位
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetScaleInfo(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int scaleInfo, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray;
            ThirdGenerationProtocolParserDefine.PatchDataWithoutUnLockCodes(out dataArray,
                ThirdGenerationAddressMappingScanBoard.ScaleInfoOccupancy, scaleInfo);
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.ScaleInfoAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.ScaleInfoAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray,
                ThirdGenerationAddressMappingScanBoard.ScaleInfoOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + Set5359RegAddress
        /// <summary>+	Set5359RegAddress
        /// 设置 5359的寄存器地址
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 5359的寄存器地址需要写的数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData Set5359RegAddress(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The register data is sent as given, with data.Length as the packet length. This
            // class does no formatting of the register content.
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.Register5359Addres >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.Register5359Addres;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                data.Length, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetSmartSetMode
        /// <summary>+	
        /// 封装设置智能方式的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="smartMode">
        /// 智能方式
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetSmartSetMode(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int smartMode,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var numLength = ThirdGenerationAddressMappingScanBoard.SmartSetModeOccupancy;
            byte[] data;
            ThirdGenerationProtocolParserDefine.PatchDataWithoutUnLockCodes(out data,
                ThirdGenerationAddressMappingScanBoard.SmartSetModeOccupancy, smartMode);
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.SmartSetModeAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.SmartSetModeAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                numLength, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetScanner_AutoRefreshRate
        /// <summary>+	
        /// 封装扫描板模块自动刷新率的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="autoRefreshRateData">
        /// 要设置的模块 配置刷新率数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送命令
        /// </returns>
        public static PackageRequestWriteData SetScanner_AutoRefreshRate(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] autoRefreshRateData, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort) (ThirdGenerationAddressMappingScanBoard.AutoRefreshRateAddr >> 16);
            var lowAddr = (ushort) ThirdGenerationAddressMappingScanBoard.AutoRefreshRateAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, autoRefreshRateData,
                autoRefreshRateData.Length, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + WriteMonitorDataSwapInfo
        /// <summary>+	WriteMonitorDataSwapInfo
        ///  封装写监视数据交换信息的命令
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="isEnable">
        /// 数据交换使能是否开启
        /// </param>
        /// <param name="groupSwapInfo">
        /// 数据组交换信息
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送的数据包
        /// </returns>
        public static PackageRequestWriteData WriteMonitorDataSwapInfo(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, bool isEnable, byte[] groupSwapInfo, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload is a 4-byte header followed by the swap bytes. For example, 8 groups
            // give 12 bytes.
            var group = groupSwapInfo.Length;
            var numLength = group + 4;
            var data = new byte[numLength];

            // Only byte 0 of the header carries the flag: 5 means enabled and 0 means disabled.
            // Bytes 1 to 3 are always zero.
            if (isEnable)
            {
                data[0] = 5;
                data[1] = 0;
                data[2] = 0;
                data[3] = 0;
            }
            else
            {
                data[0] = 0;
                data[1] = 0;
                data[2] = 0;
                data[3] = 0;
            }
            // The swap info starts at offset 4, right after the header. A null groupSwapInfo
            // already throws two lines earlier.
            Array.Copy(groupSwapInfo, 0, data, 4, groupSwapInfo.Length);
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.MonitorGroupSwapInfoAndEnAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.MonitorGroupSwapInfoAndEnAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                numLength, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + WriteCabinetInfo
        /// <summary>+	
        /// 封装设置箱体信息的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 箱体信息
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送的数据包
        /// </returns>
        public static PackageRequestWriteData WriteCabinetInfo(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.CabinetAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.CabinetAddr;
            // The declared length is the fixed CabinetOccupancy. The data array must be at least
            // that long.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                ThirdGenerationAddressMappingScanBoard.CabinetOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + WriteSaveCabinetInfo
        /// <summary>+	
        /// 封装保存箱体信息的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 箱体信息
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送的数据包
        /// </returns>
        public static PackageRequestWriteData WriteSaveCabinetInfo(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.FlashCabinetAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.FlashCabinetAddr;
            // This is the same kind of cabinet payload as WriteCabinetInfo, but it is written to
            // the flash cabinet address with FlashCabinetOccupancy as the length.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                ThirdGenerationAddressMappingScanBoard.FlashCabinetOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetRecaculateParameter
        /// <summary>+	SetRecaculateParameter
        /// 封装重新计算参数的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="recaculateParameter">
        /// 重新计算参数
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData SetRecaculateParameter(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int recaculateParameter, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray;
            ThirdGenerationProtocolParserDefine.PatchDataWithoutUnLockCodes(out dataArray,
                ThirdGenerationAddressMappingScanBoard.RecaculateParameterOccupancy, recaculateParameter);
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.RecaculateParameterAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.RecaculateParameterAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray,
                ThirdGenerationAddressMappingScanBoard.RecaculateParameterOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + WriteFirstGroupRegistorGain
        /// <summary>+	WriteFirstGroupRegistorGain
        /// 封装设置第一组寄存器增益设置数据的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 要写的数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData WriteFirstGroupRegistorGain(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.FirstGroupRegistorGainAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.FirstGroupRegistorGainAddr;
            // The seven group-gain methods differ only in their address and occupancy constants.
            // Each declares a fixed occupancy, so data must cover it.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                ThirdGenerationAddressMappingScanBoard.FirstGroupRegistorGainOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + WriteSecondGroupRegistorGain
        /// <summary>+	WriteSecondGroupRegistorGain
        /// 封装设置第二组寄存器增益设置数据的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 要写的数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData WriteSecondGroupRegistorGain(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.SecondGroupRegistorGainAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.SecondGroupRegistorGainAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                ThirdGenerationAddressMappingScanBoard.SecondGroupRegistorGainOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + WriteThirdGroupRegistorGain
        /// <summary>+	WriteThirdGroupRegistorGain
        /// 封装设置第三组寄存器增益设置数据的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 要写的数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData WriteThirdGroupRegistorGain(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ThirdGroupRegistorGainAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ThirdGroupRegistorGainAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                ThirdGenerationAddressMappingScanBoard.ThirdGroupRegistorGainOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + WriteFourthGroupRegistorGain
        /// <summary>+	WriteFourthGroupRegistorGain
        /// 封装设置第四组寄存器增益设置数据的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 要写的数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData WriteFourthGroupRegistorGain(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.FourthGroupRegistorGainAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.FourthGroupRegistorGainAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                ThirdGenerationAddressMappingScanBoard.FourthGroupRegistorGainOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + WriteFifthGroupRegistorGain
        /// <summary>+	WriteFifthGroupRegistorGain
        /// 封装设置第五组寄存器增益设置数据的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 要写的数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData WriteFifthGroupRegistorGain(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.FifthGroupRegistorGainAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.FifthGroupRegistorGainAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                ThirdGenerationAddressMappingScanBoard.FifthGroupRegistorGainOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + WriteSixthGroupRegistorGain
        /// <summary>+	WriteSixthGroupRegistorGain
        /// 封装设置第六组寄存器增益设置数据的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 要写的数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData WriteSixthGroupRegistorGain(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.SixthGroupRegistorGainAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.SixthGroupRegistorGainAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                ThirdGenerationAddressMappingScanBoard.SixthGroupRegistorGainOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + WriteSeventhGroupRegistorGain
        /// <summary>+	WriteSeventhGroupRegistorGain
        /// 封装设置第七组寄存器增益设置数据的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 要写的数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData WriteSeventhGroupRegistorGain(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.SeventhGroupRegistorGainAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.SeventhGroupRegistorGainAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                ThirdGenerationAddressMappingScanBoard.SeventhGroupRegistorGainOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetScanner_DMFirst
        /// <summary>+	SetScanner_DMFirst
        /// 设置扫描板模块DM参数
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="DMFirst">
        /// 设置的数值
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送的数据包
        /// </returns>
        public static PackageRequestWriteData SetScanner_DMFirst(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] DMFirst, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A null parameter array gives length 0 and still reaches the package as null. The
            // same pattern repeats in the DM and OE methods below.
            int lenth = 0;
            if (DMFirst == null)
            {
                lenth = 0;
            }
            else
            {
                lenth = DMFirst.Length;
            }
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_DmFirstAddr >> 16);
            // The low address half is cast inline instead of through a local variable. The split
            // is the same: the low 16 bits of Scanner_DmFirstAddr.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_DmFirstAddr, 0, timeout, tag, bBroadcast, DMFirst,
                lenth, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetScanner_DMPM
        /// <summary>+	SetScanner_DMPM
        /// 设置扫描板模块DM参数
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="DMPM">
        /// 设置的数值
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送的数据包
        /// </returns>
        public static PackageRequestWriteData SetScanner_DMPM(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] DMPM, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int lenth = 0;
            if (DMPM == null)
            {
                lenth = 0;
            }
            else
            {
                lenth = DMPM.Length;
            }
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_DmPMAAddr >> 16);
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_DmPMAAddr, 0, timeout, tag, bBroadcast, DMPM,
                lenth, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region ＋ SetScanner_DMSecond
        /// <summary>+	SetScanner_DMSecond
        /// 设置扫描板模块DM参数
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="DMSecond">
        /// 设置的数值
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送的数据包
        /// </returns>
        public static PackageRequestWriteData SetScanner_DMSecond(string portName, byte addr, byte portAddr,
           ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] DMSecond, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int lenth = 0;
            if (DMSecond == null)
            {
                lenth = 0;
            }
            else
            {
                lenth = DMSecond.Length;
            }

            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_DmSecondAddr >> 16);
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_DmSecondAddr, 0, timeout, tag, bBroadcast, DMSecond,
                lenth, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region ＋ SetScanner_DMThird
        /// <summary>+	SetScanner_DMThird
        /// 设置扫描板模块DM参数
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="DMThird">
        /// 设置的数值
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送的数据包
        /// </returns>

        public static PackageRequestWriteData SetScanner_DMThird(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] DMThird, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int lenth = 0;
            if (DMThird == null)
            {
                lenth = 0;
            }
            else
            {
                lenth = DMThird.Length;
            }

            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_DmThirdAAddr >> 16);
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_DmThirdAAddr, 0, timeout, tag, bBroadcast, DMThird,
                lenth, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region ＋ SetScanner_DMOE
        /// <summary>+	SetScanner_OE
        /// 设置扫描板模块OE参数
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="DMThird">
        /// 设置的数值
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送的数据包
        /// </returns>

        public static PackageRequestWriteData SetScanner_OE(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] DMThird, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int lenth = 0;
            if (DMThird == null)
            {
                lenth = 0;
            }
            else
            {
                lenth = DMThird.Length;
            }

            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_OEAAddr >> 16);
            // The parameter is named DMThird, but here it carries OE data, and it is written to
            // Scanner_OEAAddr.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_OEAAddr, 0, timeout, tag, bBroadcast, DMThird,
                lenth, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region ＋ 参数设置Scanner_DMOE
        /// <summary>+	SetScanner_DMWSP
        /// 设置扫描板模块DM参数
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="DMWSP">
        /// 设置的数值
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送的数据包
        /// </returns>

        public static PackageRequestWriteData SetScanner_DMWSP(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] DMWSP, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int lenth = 0;
            if (DMWSP == null)
            {
                lenth = 0;
            }
            else
            {
                lenth = DMWSP.Length;
            }

            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_DmWSPAAddr >> 16);
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_DmWSPAAddr, 0, timeout, tag, bBroadcast, DMWSP,
                lenth, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + Set2038SDelayTime
        /// <summary>+	Set2038SDelayTime
        /// Set2038S的延迟时间
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="delayTime">
        /// 参数设置的延迟时间
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData Set2038SDelayTime(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int delayTime, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray;
            ThirdGenerationProtocolParserDefine.PatchDataWithoutUnLockCodes(out dataArray,
                ThirdGenerationAddressMappingScanBoard.DelayTimeOccupancy, delayTime);
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.DelayTimeAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.DelayTimeAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray,
                ThirdGenerationAddressMappingScanBoard.DelayTimeOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + Set2038SBlankOptimizationLevel1
        /// <summary>+	Set2038SBlankOptimizationLevel1
     /// 设置2038S的消隐优化等级1
     /// </summary>
     /// <param name="portName">
     /// 端口名
     /// </param>
     /// <param name="addr">
     /// 发送方地址
     /// </param>
     /// <param name="portAddr">
     /// 端口地址
     /// </param>
     /// <param name="scanBoardAddr">
     /// 扫描板地址
     /// </param>
     /// <param name="timeout">
     /// 数据包超时时间
     /// </param>
     /// <param name="tag">
     /// 数据包的tag
     /// </param>
     /// <param name="bBroadcast">
     /// 是否采用广播方式
     /// </param>
     /// <param name="blankLevelValue">
     /// 消隐优化等级
     /// </param>
     /// <param name="beginRequestEvent">
     /// 开始写数据事件
     /// </param>
     /// <param name="recvReplyEvent">
     /// 接受回复事件
     /// </param>
     /// <returns>
     /// 包的数据结构
     /// </returns>
        public static PackageRequestWriteData Set2038SBlankOptimizationLevel1(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int blankLevelValue, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The array is sized to the full occupancy so that the declared length matches. Only
            // byte 0 carries the level and the remaining bytes are zero.
            var dataArray = new byte[ThirdGenerationAddressMappingScanBoard.Scanner_BlankOptimizationLevelOccupancy];

            // The cast keeps only the low 8 bits, so a level outside 0 to 255 wraps. For example,
            // 300 becomes 44.
            dataArray[0] = (byte)blankLevelValue;

            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_2038SBlankOptimizationLevelAddr1 >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_2038SBlankOptimizationLevelAddr1;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray,
                ThirdGenerationAddressMappingScanBoard.Scanner_BlankOptimizationLevelOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + Set2038SBlankOptimizationLevel2
        /// <summary>+	Set2038SBlankOptimizationLevel2
        /// 设置2038S的消隐优化等级2
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="blankLevelValue">
        /// 消隐优化等级
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData Set2038SBlankOptimizationLevel2(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int blankLevelValue, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The layout is the same as level 1 (the level in byte 0 and zero padding), but it
            // goes to the second 2038S level address.
            var dataArray = new byte[ThirdGenerationAddressMappingScanBoard.Scanner_BlankOptimizationLevelOccupancy];

            dataArray[0] = (byte)blankLevelValue;

            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_2038SBlankOptimizationLevelAddr2 >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_2038SBlankOptimizationLevelAddr2;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray,
                ThirdGenerationAddressMappingScanBoard.Scanner_BlankOptimizationLevelOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + Set9868ABlankOptimizationLevel1
        /// <summary>+	Set9868ABlankOptimizationLevel1
        /// 设置9868A的消隐优化等级1
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="blankLevelValue">
        /// 消隐优化等级
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData Set9868ABlankOptimizationLevel1(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int blankLevelValue, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The layout is the same as for the 2038S levels, but it goes to the 9868A address.
            // All four blank-level methods share one occupancy constant.
            var dataArray = new byte[ThirdGenerationAddressMappingScanBoard.Scanner_BlankOptimizationLevelOccupancy];

            dataArray[0] = (byte)blankLevelValue;

            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_9868ABlankOptimizationLevelAddr1 >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_9868ABlankOptimizationLevelAddr1;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray,
                ThirdGenerationAddressMappingScanBoard.Scanner_BlankOptimizationLevelOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + Set9868ABlankOptimizationLevel2
        /// <summary>+	Set9868ABlankOptimizationLevel2
        /// 设置9868A的消隐优化等级2
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="blankLevelValue">
        /// 消隐优化等级
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData Set9868ABlankOptimizationLevel2(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int blankLevelValue, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            var dataArray = new byte[ThirdGenerationAddressMappingScanBoard.Scanner_BlankOptimizationLevelOccupancy];

            dataArray[0] = (byte)blankLevelValue;

            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner_9868ABlankOptimizationLevelAddr2 >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Scanner_9868ABlankOptimizationLevelAddr2;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, dataArray,
                ThirdGenerationAddressMappingScanBoard.Scanner_BlankOptimizationLevelOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + Set2055RegisterWrite
        /// <summary>+	Set2055
        /// Set2055
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 寄存器数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData Set2055RegisterWrite(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Config2055RegisterAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Config2055RegisterAddr;
            // The full 2055 register block is written with the fixed Config2055RegisterOccupancy
            // as its length.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                ThirdGenerationAddressMappingScanBoard.Config2055RegisterOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + Set2055UnitRegisterWrite
        /// <summary>+	Set2055
        /// Set2055
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 寄存器数据
        /// </param>
        /// <param name="unit">
        /// 单元序号
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 包的数据结构
        /// </returns>
        public static PackageRequestWriteData Set2055UnitRegisterWrite(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, int unit, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Each unit's registers are 8 bytes apart, starting at Config2055RegisterAddr. For
            // example, unit 3 gives base + 24. A negative unit wraps through the uint cast into a
            // very large address.
            var addrPos = (uint)(ThirdGenerationAddressMappingScanBoard.Config2055RegisterAddr + unit * 8);

            var highAddr = (ushort)(addrPos >> 16);
            var lowAddr = (ushort)addrPos;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                ThirdGenerationAddressMappingScanBoard.Config2055UnitRegisterOccupancy,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetMBI5252ManualReset
        /// <summary>+	
        /// 封装设置5252手动复位的命令
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 封装的包
        /// </returns>
        public static PackageRequestWriteData SetMBI5252ManualReset(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The manual reset is a fixed one-byte payload of 1, so callers supply no data.
            byte[] data = new byte[] { 1 };

            var lenth = 0;

            lenth = data.Length;

            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.MBI5252SetManualResetAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.MBI5252SetManualResetAddr;

            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                lenth, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion

        #region + SetMBI5252AutoReset
        /// <summary>+				
        /// 封装设置5252自动复位的命令
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="mutiChipRamA">
        /// 写入的数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 封装的包
        /// </returns>
        public static PackageRequestWriteData SetMBI5252AutoReset(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamA, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int lenth = 0;
            if (mutiChipRamA == null)
            {
                lenth = 0;
            }
            else
            {
                lenth = mutiChipRamA.Length;
            }
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.MBI5252SetAutoResetAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.MBI5252SetAutoResetAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag,
                bBroadcast, mutiChipRamA, lenth, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion

        #region + SetMBI5252AutoResetTime
        /// <summary>+				
        /// 封装设置5252自动复位时间的命令
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="mutiChipRamA">
        /// 写入的数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 封装的包
        /// </returns>
        public static PackageRequestWriteData SetMBI5252AutoResetTime(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamA, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int lenth = 0;
            if (mutiChipRamA == null)
            {
                lenth = 0;
            }
            else
            {
                lenth = mutiChipRamA.Length;
            }
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.MBI5252SetAutoResetTimeAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.MBI5252SetAutoResetTimeAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag,
                bBroadcast, mutiChipRamA, lenth, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion

        #region + SetConfigRegisterFor2200
        /// <summary>+	
        /// 封装设置芯片的寄存器配置的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 寄存器的配置数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送的数据包
        /// </returns>
        public static PackageRequestWriteData SetConfigRegisterFor2200(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A null payload makes this method return null instead of a packet, so callers must
            // check the result before sending it.
            if (data == null)
            {
                return null;
            }
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.WriteConfigRegisterAddrFor2200 >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.WriteConfigRegisterAddrFor2200;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                data.Length, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetConfigRegister
        /// <summary>+	
        /// 封装设置芯片的寄存器配置的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 寄存器的配置数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送的数据包
        /// </returns>
        public static PackageRequestWriteData SetConfigRegister(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.WriteConfigRegisterAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.WriteConfigRegisterAddr;
            // The declared length is the fixed WriteConfigRegisterOccupancy, whatever the length
            // of the data array.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                ThirdGenerationAddressMappingScanBoard.WriteConfigRegisterOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + SetConfigRegisterWriteType2
        /// <summary>+	
        /// 封装设置芯片的寄存器配置的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 寄存器的配置数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送的数据包
        /// </returns>
        public static PackageRequestWriteData SetConfigRegisterWriteType2(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ConfigRegisterWriteType2Addr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ConfigRegisterWriteType2Addr;
            // The length is capped at the register size. For example, with an occupancy of 64, a
            // 100-byte array is declared as 64 bytes and 40 bytes declares 40. A null array throws
            // on this line.
            int lenth = data.Length;
            if (lenth >= ThirdGenerationAddressMappingScanBoard.ConfigRegisterWriteType2Occupancy)
            {
                lenth = ThirdGenerationAddressMappingScanBoard.ConfigRegisterWriteType2Occupancy;
            }

            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                lenth, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetConfigRegisterWrite3
        /// <summary>+	
        /// 封装设置芯片的寄存器配置的包
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="data">
        /// 寄存器的配置数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送的数据包
        /// </returns>
        public static PackageRequestWriteData SetConfigRegisterWrite3(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ConfigRegisterWrite3Addr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ConfigRegisterWrite3Addr;
            // The declared length is the fixed ConfigRegisterWrite3Occupancy, so data must be at
            // least that long.
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
               1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data,
                ThirdGenerationAddressMappingScanBoard.ConfigRegisterWrite3Occupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region + WriteScannerRT5958TinyAfterglow
        /// <summary>+				
        /// 封装写RT5958微余辉数据的命令
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="mutiChipRamA">
        /// 写入的数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 封装的包
        /// </returns>
        public static PackageRequestWriteData WriteScannerRT5958TinyAfterglow(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamA, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int lenth = 0;
            if (mutiChipRamA == null)
            {
                lenth = 0;
            }
            else
            {
                lenth = mutiChipRamA.Length;
            }
            // This write method uses the constant named ReadRT5958TinyAfterglowAddr as its target
            // address.
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ReadRT5958TinyAfterglowAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ReadRT5958TinyAfterglowAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag,
                bBroadcast, mutiChipRamA, lenth, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion
        #region + WriteScannerRT5958TinyLineFeed
        /// <summary>+				
        /// 封装写RT5958微换行数据的命令
        /// </summary>
        /// <param name="portName">
        /// port名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="mutiChipRamA">
        /// 写入的数据
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 封装的包
        /// </returns>
        public static PackageRequestWriteData WriteScannerRT5958TinyLineFeed(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamA, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int lenth = 0;
            if (mutiChipRamA == null)
            {
                lenth = 0;
            }
            else
            {
                lenth = mutiChipRamA.Length;
            }
            // This write method uses the constant named ReadRT5958TinyLineFeedAddr as its target
            // address.
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ReadRT5958TinyLineFeedAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ReadRT5958TinyLineFeedAddr;
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1,
                portAddr, scanBoardAddr, highAddr, lowAddr, 0, timeout, tag,
                bBroadcast, mutiChipRamA, lenth, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion
        #region + SetScanner18BitEnable
        /// <summary>+	SetScanner18BitEnable
        /// 扫描板模块设置18/12位使能
        /// </summary>
        /// <param name="portName">
        /// 端口名
        /// </param>
        /// <param name="addr">
        /// 发送方地址
        /// </param>
        /// <param name="portAddr">
        /// 端口地址
        /// </param>
        /// <param name="scanBoardAddr">
        /// 扫描板地址
        /// </param>
        /// <param name="timeout">
        /// 数据包超时时间
        /// </param>
        /// <param name="tag">
        /// 数据包的tag
        /// </param>
        /// <param name="bBroadcast">
        /// 是否采用广播方式
        /// </param>
        /// <param name="enable">
        /// 使能是否开启
        /// </param>
        /// <param name="beginRequestEvent">
        /// 开始写数据事件
        /// </param>
        /// <param name="recvReplyEvent">
        /// 接受回复事件
        /// </param>
        /// <returns>
        /// 发送的数据包
        /// </returns>
        public static PackageRequestWriteData SetScanner18BitEnable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, bool enable, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.Scanner18BitEnableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.Scanner18BitEnableAddr;
            // The array is sized by the register occupancy. Only byte 0 is set below; the rest
            // stay zero.
            var data = new byte[ThirdGenerationAddressMappingScanBoard.Scanner18BitEnableOccupancy];

            // 5 encodes enabled and 0 encodes disabled, the same values the monitor swap header
            // uses.
            if (enable)
            {
                data[0] = 5;
            }
            else
            {
                data[0] = 0x00;
            }

            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
        #region + SetScanerDirectModeEnable
        /// <summary>
        /// This writes the direct-mode enable flag. Byte 0 is 5 when enabled and 0 otherwise, and
        /// the rest of the occupancy is zero-filled.
        /// </summary>
        public static PackageRequestWriteData SetScanerDirectModeEnable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool broadcast, bool enable, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            var highAddr = (ushort)(ThirdGenerationAddressMappingScanBoard.ScannderDirectModeEnableAddr >> 16);
            var lowAddr = (ushort)ThirdGenerationAddressMappingScanBoard.ScannderDirectModeEnableAddr;
            var data = new byte[ThirdGenerationAddressMappingScanBoard.ScannerDirectModeEnableOccupancy];

            if (enable)
            {
                data[0] = 5;
            }
            else
            {
                data[0] = 0x00;
            }
            var package = new PackageRequestWriteData(portName, ThirdGenerationProtocolParserDefine.ComputerAddr, addr,
                1, portAddr, scanBoardAddr,
                highAddr, lowAddr, 0, timeout, tag, broadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion
    }
}
