/*
 * Pushes display adjustment settings to receiving cards. Brightness bytes go to a fixed address on
 * every scanner broadcast address. Per-colour digital gains become chip configuration register
 * writes. SendGRGBVBrightAndGain chains the two and sends the gains only after the brightness
 * write succeeds. Gain handling branches on DisplayAdjustChipGainDecorator: chips known to the
 * chip data library produce a list of typed register commands, while other chips go through a
 * register config object built from the scan board property. Sends run on a pool task and report
 * through the supplied callback, while rejected input and empty target lists are reported
 * synchronously before any task starts.
 */
using System;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.LCTCommandManager.ServerProxy;
using SyveTra.Message.Client;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.ChipToolChainDIP;

namespace SyveTra.LCTCommandManager.Manager
{
    /// <summary>
    /// Each public method takes a callback and returns at once. Results arrive as OrderResults, and
    /// for actual sends the callback is invoked from a pool thread, not the caller's thread.
    /// </summary>
    internal class ColorTempManager : ManagerBase
    {
        #region ConstantDatas
        /// <summary>
        /// 命令需添加通道Tag的分割符
        /// </summary>
        private const char COMMONPROTOCALTAGSEPERATE = '#';
        /// <summary>
        /// 通讯协议命令的Tag头
        /// </summary>
        private const string FRMTAG = "DispalyAdjustment";
        /// <summary>
        /// 当前增益的发送命令
        /// </summary>
        private readonly string SENDCONFIGREGISTERTAG = FRMTAG + COMMONPROTOCALTAGSEPERATE + "SetConfigRegister";
        /// <summary>
        /// 亮度数据起始地址
        /// </summary>
        private const uint r_rgbvBrightnessAddr = 0x02000002u;
        /// <summary>
        /// 亮度数据占用的字节数
        /// </summary>
        private const int r_rgbvBrightnessOccupancy = 4;
        #endregion


        #region PrivateData

        private readonly ReadDataStruct r_rgbvBrightDataReadStruct = new ReadDataStruct(0x02000001u, 5, "r_rgbvBrightDataReadStruct");
        #endregion

        #region 外部实例化

        internal ColorTempManager(ILCTServerBaseProxy serverProxy, ManagerBaseInfo managerBaseInfo)
            : base(serverProxy, managerBaseInfo)
        {

        }

        #endregion

        #region 对外函数

        /// <summary>
        /// 修改配置器件参数（电流增益步级、亮度、红绿蓝和V通道数字增益）
        /// </summary>
        public void SendGRGBVBrightAndGain(ColorTempBrightInfo sendBrightInfo, ScanBoardProperty scanBoardProp,
            CompleteOrderEventHandler completeOrderEventHandler)
        {
            // Null input fails at once without sending anything. Otherwise the brightness write
            // runs first and the gain write is started from inside its callback. The gains
            // therefore reach the hardware only after the brightness send succeeds, and the caller
            // sees Success only when both sends succeed.
            if (sendBrightInfo == null || scanBoardProp == null)
            {
                completeOrderEventHandler(OrderResults.Fail);
                return;
            }
            // The brightness values are packed into the five-byte GRGBVBrightInfo layout, and the
            // overall value is cast to byte to fit that layout.
            SendGRGBVBright(new GRGBVBrightInfo((byte)sendBrightInfo.BrightValue, sendBrightInfo.RedBright, sendBrightInfo.GreenBright, sendBrightInfo.BlueBright, sendBrightInfo.RedBright),
                new CompleteOrderEventHandler((OrderResults res) =>
                {
                    if (res == OrderResults.Success)
                    {

                        // Gains are narrowed to ushort for GainInfo. The card type is fixed to
                        // NovaStar here, so this path never takes the Directedsend0801 addressing
                        // branch in SendRGBGainspecifySendScannerDatas.
                        GainInfo sendGainInfo = new GainInfo() { RedGain = (ushort)sendBrightInfo.RedGain, GreenGain = (ushort)sendBrightInfo.GreenGain, BlueGain = (ushort)sendBrightInfo.BlueGain, VRedGain = (ushort)sendBrightInfo.RedGain };
                        SendRGBVGain(NSCardType.NovaStar, scanBoardProp, sendGainInfo,
                        new CompleteOrderEventHandler((OrderResults res2) =>
                        {
                            if (res2 == OrderResults.Success)
                            {
                                completeOrderEventHandler(OrderResults.Success);
                            }
                            else
                            {
                                //发送红绿蓝和V通道数字增益失败
                                completeOrderEventHandler(OrderResults.Fail);
                            }
                        }));
                    }
                    else
                    {

                        //发送亮度失败
                        completeOrderEventHandler(OrderResults.Fail);
                    }
                }));
        }

        /// <summary>
        /// 配置亮度
        /// </summary>
        /// <param name="gRGBVBrightInfo"></param>
        /// <param name="completeOrderEventHandler"></param>
        public void SendGRGBVBright(GRGBVBrightInfo gRGBVBrightInfo, CompleteOrderEventHandler completeOrderEventHandler)
        {
            // Only the synchronous part (validation and building the target list) runs inside this
            // try. The send itself runs in the started task and reports through SendScannerData's
            // boolean result.
            try
            {
                if (gRGBVBrightInfo == null)
                {
                    completeOrderEventHandler(OrderResults.Fail);
                    return;
                }
                // ToArray emits the bytes in the order overall, red, green, blue, V, and the block
                // is written starting at 0x02000001.
                WriteDataStruct rgbvBrightDataStruct = new WriteDataStruct(0x02000001u, gRGBVBrightInfo.ToArray(), "SendGRGBVBright");
                // This builds one send item per scanner broadcast address, all sharing the same
                // WriteDataStruct instance. An empty address list means no screen is known, which
                // is reported as NoScreenInfo rather than Fail.
                var specifySendScannerDatas = ScannersBcastAddrs.Select(oneScanner => new SpecifySendScannerData(oneScanner, rgbvBrightDataStruct)).ToList();
                if (specifySendScannerDatas.Count == 0)
                {
                    completeOrderEventHandler(OrderResults.NoScreenInfo);
                    return;
                }
                // SendScannerData returns its result directly, so it runs on a pool task and this
                // method returns before the outcome is known.
                Task.Factory.StartNew(() =>
                {
                    if (SendScannerData(specifySendScannerDatas))
                    {
                        completeOrderEventHandler(OrderResults.Success);
                    }
                    else
                    {
                        completeOrderEventHandler(OrderResults.Fail);
                    }
                });
            }
            catch (Exception e)
            {
                e.ToString();
                completeOrderEventHandler(OrderResults.Exception);
            }
        }
        /// <summary>
        /// 发送R\G\B\VRed
        /// </summary>
        public void SendRGBVBright(byte[] rgbvBrightData, CompleteOrderEventHandler completeOrderEventHandler)
        {
            try
            {
                // Exactly four bytes are accepted. For example, the five-byte result of
                // GRGBVBrightInfo.ToArray() is rejected with Fail.
                if (rgbvBrightData == null || rgbvBrightData.Length != r_rgbvBrightnessOccupancy)
                {
                    completeOrderEventHandler(OrderResults.Fail);
                    return;
                }

                // The four bytes go to 0x02000002. That is one address above the start used by
                // SendGRGBVBright, and the block is one byte shorter.
                WriteDataStruct rgbvBrightDataStruct = new WriteDataStruct(r_rgbvBrightnessAddr, rgbvBrightData, "SendRGBVBright");
                var specifySendScannerDatas = ScannersBcastAddrs.Select(oneScanner => new SpecifySendScannerData(oneScanner, rgbvBrightDataStruct)).ToList();
                if (specifySendScannerDatas.Count == 0)
                {
                    completeOrderEventHandler(OrderResults.NoScreenInfo);
                    return;
                }
                // Same asynchronous pattern as SendGRGBVBright: Success or Fail is reported from
                // the pool thread.
                Task.Factory.StartNew(() =>
                {
                    if (SendScannerData(specifySendScannerDatas))
                    {
                        completeOrderEventHandler(OrderResults.Success);
                    }
                    else
                    {
                        completeOrderEventHandler(OrderResults.Fail);
                    }
                });
            }
            catch (Exception e)
            {
                e.ToString();
                completeOrderEventHandler(OrderResults.Exception);
            }
        }

        #endregion

        #region Color
        /// <summary>
        /// 配置红绿蓝和V通道数字增益
        /// </summary>
        /// <param name="oneSystemCardType"></param>
        /// <param name="scanBoardProp"></param>
        /// <param name="gainInfo"></param>
        /// <param name="completeOrderEventHandler"></param>
        public void SendRGBVGain(NSCardType oneSystemCardType, ScanBoardProperty scanBoardProp, GainInfo gainInfo,
            CompleteOrderEventHandler completeOrderEventHandler)
        {


            // Wraps the driver chip type of the scan board's standard module. The decorator
            // decides whether the chip-library path (IsNewChip) or the legacy register-config path
            // is used.
            DisplayAdjustChipGainDecorator chipGain = new DisplayAdjustChipGainDecorator(scanBoardProp.StandardLedModuleProp.DriverChipType);

            if (chipGain != null && chipGain.IsNewChip)
            {
                // A chip known to the library but without current-gain support fails at once, and
                // nothing is sent.
                if (chipGain.IsSupportCurrentGain)
                {
                    // Setting GainInfo pushes the four gains into the chip's gain object, and
                    // GetRegistersNew then builds its register commands from those values. The
                    // assignment must therefore come first.
                    chipGain.GainInfo = gainInfo;
                    List<RegisterCmdInfo> registerinfos = chipGain.GetRegistersNew();

                    Task.Factory.StartNew(() =>
                    {
                        bool blg = SendConfigRegisterWriteNew(oneSystemCardType, registerinfos);
                        if (blg)
                        {
                            completeOrderEventHandler(OrderResults.Success);
                        }
                        else
                        {
                            //发送配置器件寄存器命令失败
                            completeOrderEventHandler(OrderResults.Fail);
                        }
                    });
                }
                else
                {
                    completeOrderEventHandler(OrderResults.Fail);
                }
            }
            else
            {
                // Legacy path: the factory builds a register config object from the whole scan
                // board property.
                ChipRegistorConfigBase chipRegistorInfo = ChipRegistorConfigFactory.GetChipRegistorConfig(scanBoardProp);
                if (chipRegistorInfo == null)
                {
                    //芯片不支持红绿蓝和v通道的数字增益,直接成功
                    completeOrderEventHandler(OrderResults.Success);

                }
                else
                {
                    // The task captures the config object and overwrites its gain fields before
                    // serialising it.
                    Task.Factory.StartNew(() =>
                    {
                        bool blg = SendConfigRegisterWrite(oneSystemCardType, chipRegistorInfo, gainInfo);

                        if (blg)
                        {
                            completeOrderEventHandler(OrderResults.Success);
                        }
                        else
                        {
                            //发送配置器件寄存器命令失败
                            completeOrderEventHandler(OrderResults.Fail);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// 发送红绿蓝增益和V红增益
        /// </summary>
        /// <param name="sendGainInfo"></param>
        /// <returns></returns>
        private bool SendConfigRegisterWrite(NSCardType oneSystemCardType, ChipRegistorConfigBase chipRegistorInfo, GainInfo sendGainInfo)
        {
            // Copies the four gains onto the config object, which mutates it. The object is then
            // serialised and the bytes wrapped in exactly one write struct, whose address depends
            // on the chip type and the command type.
            if (chipRegistorInfo == null)
                return false;

            chipRegistorInfo.RedGain = sendGainInfo.RedGain;
            chipRegistorInfo.GreenGain = sendGainInfo.GreenGain;
            chipRegistorInfo.BlueGain = sendGainInfo.BlueGain;
            chipRegistorInfo.VRedGain = sendGainInfo.VRedGain;

            byte[] cmdData;
            // ICN2053 and ICN2050 serialise their second register set, while every other chip uses
            // ToBytes.
            if (chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053 || chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050)
            {
                cmdData = chipRegistorInfo.ToBytesSecondReg();
            }
            else
            {
                cmdData = chipRegistorInfo.ToBytes();
            }

            // A null or empty serialisation fails without sending anything.
            if (cmdData == null || cmdData.Length == 0)
                return false;

            List<WriteDataStruct> writeDataStructlist = new List<WriteDataStruct>();
            // When IsExtendCfgCmd is false, ICN2053 and ICN2050 bytes go to
            // ConfigRegisterWrite3Addr and all other chips go to WriteConfigRegisterAddr. The
            // extended command type sends any chip's bytes to ConfigRegisterWriteType2Addr,
            // including the second-register bytes of ICN2053 and ICN2050.
            if (!chipRegistorInfo.IsExtendCfgCmd)
            {
                if (chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2053 || chipRegistorInfo.ConfigChipType == ChipType.Chip_ICN2050)
                {
                    writeDataStructlist.Add(new WriteDataStruct(AddressMapping.ConfigRegisterWrite3Addr, cmdData, "SetConfigRegisterWrite3", CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT));
                }
                else
                {
                    writeDataStructlist.Add(new WriteDataStruct(AddressMapping.WriteConfigRegisterAddr, cmdData, "WriteConfigRegisterAddr", CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT));
                }
            }
            else//置配置寄存器命令类型2
            {
                writeDataStructlist.Add(new WriteDataStruct(AddressMapping.ConfigRegisterWriteType2Addr, cmdData, "ConfigRegisterWriteType2Addr", CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT));
            }
            return SendRGBGainspecifySendScannerDatas(oneSystemCardType, writeDataStructlist);
        }

        /// <summary>
        /// 发送新寄存器
        /// </summary>
        /// <param name="oneSystemCardType"></param>
        /// <param name="registerinfos"></param>
        /// <returns></returns>
        private bool SendConfigRegisterWriteNew(NSCardType oneSystemCardType, List<RegisterCmdInfo> registerinfos)
        {
            // A null or empty list fails. This is the result when GetRegistersNew returns null for
            // a chip outside the library.
            if (registerinfos == null || registerinfos.Count == 0)
                return false;

            List<WriteDataStruct> writeDataStructlist = new List<WriteDataStruct>();

            // Each register group maps to its own write address, and every write carries
            // SENDCONFIGREGISTERTAG. A RegisterType outside the four cases adds no write. If none
            // of the types match, the list stays empty and the send reports false.
            foreach (RegisterCmdInfo info in registerinfos)
            {

                switch (info.RegisterType)
                {
                    case RegisterGroupType.AxisRegister:
                        writeDataStructlist.Add(new WriteDataStruct(AddressMapping.WriteConfigRegisterAddr, info.RegisterData, SENDCONFIGREGISTERTAG, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT));
                        break;
                    case RegisterGroupType.CgRegister:
                        writeDataStructlist.Add(new WriteDataStruct(AddressMapping.ConfigRegisterWrite3Addr, info.RegisterData, SENDCONFIGREGISTERTAG, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT));
                        break;
                    case RegisterGroupType.GclkRegister:
                        writeDataStructlist.Add(new WriteDataStruct(AddressMapping.Config3RegisterWriteAddr, info.RegisterData, SENDCONFIGREGISTERTAG, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT));
                        break;
                    case RegisterGroupType.AgclkRegister:
                        writeDataStructlist.Add(new WriteDataStruct(AddressMapping.ConfigRegisterWriteAddr5, info.RegisterData, SENDCONFIGREGISTERTAG, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT));
                        break;
                }
            }

            return SendRGBGainspecifySendScannerDatas(oneSystemCardType, writeDataStructlist);
        }

        /// <summary>
        /// 下发数据的接口封装
        /// </summary>
        /// <param name="oneSystemCardType"></param>
        /// <param name="writeDataStructlist"></param>
        /// <returns></returns>
        private bool SendRGBGainspecifySendScannerDatas(NSCardType oneSystemCardType, List<WriteDataStruct> writeDataStructlist)

        {
            // Builds the cross product of target addresses and write structs, in address-major
            // order. For example, 2 addresses and 3 writes give 6 items: the first address with
            // writes 1 to 3, then the second address with the same three.
            if (writeDataStructlist == null || writeDataStructlist.Count == 0)
                return false;
            List<SpecifySendScannerData> specifySendScannerDatas;

            // Directedsend0801 targets senders instead of the scanner broadcast list. It builds
            // one address per sender port name, with the sender, port and scan board fields all
            // set to broadcast.
            if (oneSystemCardType == SyveTra.GigabitSystem.Common.NSCardType.Directedsend0801)
            {
                List<ScannerAddr> scannerAddrList = new List<ScannerAddr>();
                _managerBaseInfo.ScreenManagerInfos.SenderAddrs.ForEach(w =>
                {
                    ScannerAddr cur = new ScannerAddr(w.PortName, SyveTra.GigabitSystem.Common.SystemAddress.SENDER_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.SystemAddress.PORT_BROADCAST_ADDRESS, SyveTra.GigabitSystem.Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
                    // Contains skips an address equal to one already listed, so duplicate targets
                    // are dropped according to ScannerAddr's equality.
                    if (!scannerAddrList.Contains(cur))
                    {
                        scannerAddrList.Add(cur);
                    }
                });

                specifySendScannerDatas = scannerAddrList.SelectMany(addr => writeDataStructlist, (addr, data) =>
                new SpecifySendScannerData(addr, data)).ToList();
            }
            else
            {
                // All other card types use the screen's scanner broadcast addresses taken from
                // _managerBaseInfo.
                specifySendScannerDatas = _managerBaseInfo.ScreenManagerInfos.ScannersBcastAddrs.SelectMany(addr => writeDataStructlist, (addr, data) =>
                new SpecifySendScannerData(addr, data)).ToList();
            }


            bool isResult = SendScannerData(specifySendScannerDatas);

            return isResult;
        }
        #endregion


    }
    /// <summary>
    /// Holds five brightness bytes in the order overall, red, green, blue, V. The byte-array
    /// constructor and ToArray use the same order, so the two round-trip.
    /// </summary>
    public class GRGBVBrightInfo
    {
        public byte BrightValue;
        public byte RedBright;
        public byte GreenBright;
        public byte BlueBright;
        public byte VBright;


        public GRGBVBrightInfo(byte brightValue, byte redBright, byte greenBright, byte blueBright, byte vBright)
        {
            BrightValue = brightValue;
            RedBright = redBright;
            GreenBright = greenBright;
            BlueBright = blueBright;
            VBright = vBright;
        }

        public GRGBVBrightInfo(byte[] brightValueBytes)
        {
            // A null array, or one that is not exactly five bytes, is ignored without an error and
            // every field stays 0. For example, a four-byte array gives an object whose ToArray is
            // five zeros.
            if (brightValueBytes == null || brightValueBytes.Length!=5)
                return;
            BrightValue = brightValueBytes[0];
            RedBright = brightValueBytes[1];
            GreenBright = brightValueBytes[2];
            BlueBright = brightValueBytes[3];
            VBright = brightValueBytes[4];

        }

        /// <summary>
        /// 转换为数组
        /// </summary>
        /// <returns></returns>
        public byte[] ToArray()
        {
            return new byte[] {BrightValue, RedBright, GreenBright, BlueBright, VBright };
        }
    }


    /// <summary>
    /// Result arguments carrying an OrderResults and an optional brightness info that defaults to
    /// null.
    /// </summary>
    public class RGBVBrightArgs : BaseArgs
    {
        public readonly GRGBVBrightInfo GRGBVBrightInfo;

        public RGBVBrightArgs(OrderResults results, GRGBVBrightInfo grgbvBrightInfo = null)
            : base(results)
        {
            GRGBVBrightInfo = grgbvBrightInfo;
        }
    }

    /// <summary>
    /// Adapts a chip type to the chip data library's current-gain interface. Members that use
    /// _chipGain check only _isNewChip and return zero, 0 or null when it is false.
    /// CurrentGainStepInfo also requires current-gain support.
    /// </summary>
    public class DisplayAdjustChipGainDecorator
    {
        ICurrentGainChip _chipGain;
        ChipType _chipType = null;
        bool _isNewChip = false;
        bool _isSupportCurrentGain = false;

        /// <summary>
        /// 读板是否成功, 且是否支持当前增益
        /// </summary>
        bool _readChipSucAndSupportGain = true;
        /// <summary>
        /// 增益值
        /// </summary>
        GainInfo _gainInfo;

        public bool IsNewChip
        {
            get
            {
                return _isNewChip;
            }
        }

        public ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }
        /// <summary>
        /// 是否支持当前增益
        /// </summary>
        public bool IsSupportCurrentGain
        {
            get
            {
                return _isSupportCurrentGain;
            }
            private set
            {
                _isSupportCurrentGain = value;
            }
        }
        public bool ReadChipSucAndSupportGain
        {
            get
            {
                return _readChipSucAndSupportGain;
            }
            private set
            {
                _readChipSucAndSupportGain = value;
            }
        }

        /// <summary>
        /// 电流增益步级信息
        /// </summary>
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Returns null unless the chip is in the library and supports current gain. Both
                // constructors use this result to clear ReadChipSucAndSupportGain.
                if (_isNewChip)
                {
                    if (IsSupportCurrentGain)
                    {
                        return _chipGain.CurrentGainStepInfo;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// 增益值
        /// </summary>
        public GainInfo GainInfo
        {
            get
            {
                return _gainInfo;
            }
            set
            {
                _gainInfo = value;
                // Only library chips receive the values. For any other chip the GainInfo is just
                // stored.
                if (_isNewChip)
                {
                    _chipGain.RedGain = _gainInfo.RedGain;
                    _chipGain.BlueGain = _gainInfo.BlueGain;
                    _chipGain.GreenGain = _gainInfo.GreenGain;
                    _chipGain.VRedGain = _gainInfo.VRedGain;
                }
            }
        }

        /// <summary>
        /// 电流步级map值找对应的亮度值，非新芯片返回0
        /// </summary>
        public int GainMappingScale
        {
            get
            {
                if (_isNewChip)
                {
                    return _chipGain.GainMappingScale;
                }
                return 0;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="chipType"></param>
        public DisplayAdjustChipGainDecorator(ChipType chipType)
        {
            _chipType = chipType;
            // A chip counts as new when the library returns chip info for it.
            ChipInfoBase oneDomainChipInfo = ChipDataMaker.GetChipInfo(chipType);
            _isNewChip = oneDomainChipInfo != null;

            if (_isNewChip)
            {
                ChipBaseExtendPropey chipExInfo = ChipDataMaker.GetExtendProperty(chipType);

                //兼容
                bool isChipDomainChipType = ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType);
                ICurrentGainChip oneCurrentGainChip = chipExInfo as ICurrentGainChip;

                // For chip-domain types, support comes from the DataSP query and _chipGain is kept
                // only when the chip is supported. For other types, support means the extended
                // property implements ICurrentGainChip.
                _chipGain = isChipDomainChipType ?
                    ((ChipDomainHWCore.DataSP.IsChipSupportCurrentGain((int)chipType)) ? oneCurrentGainChip : null) :
                    oneCurrentGainChip;

                _isSupportCurrentGain = isChipDomainChipType ? ChipDomainHWCore.DataSP.IsChipSupportCurrentGain((int)chipType) : (_chipGain != null);
            }

            // ReadChipSucAndSupportGain stays true only for a new chip with current-gain support
            // whose step info is non-null.
            if (CurrentGainStepInfo == null)
            {
                _readChipSucAndSupportGain = false;
            }
        }

        /// <summary>
        /// 按芯片库版本构造
        /// </summary>
        public DisplayAdjustChipGainDecorator(ChipType chipType, byte chipLibVer)
        {
            _chipType = chipType;
            // Follows the same rules as the single-argument constructor, but chip info and the
            // extended property are looked up for the given chip library version.
            ChipInfoBase oneDomainChipInfo = ChipDataMaker.GetChipInfo(chipType, chipLibVer);

            //兼容
            bool isChipDomainChipType = ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType);

            _isNewChip = oneDomainChipInfo != null;

            if (_isNewChip)
            {
                ChipBaseExtendPropey chipExInfo = ChipDataMaker.GetExtendProperty(chipType, chipLibVer);
                _chipGain = chipExInfo as ICurrentGainChip;

                if (isChipDomainChipType)
                {
                    _isSupportCurrentGain = ChipDomainHWCore.DataSP.IsChipSupportCurrentGain((int)chipType);
                    if (!_isSupportCurrentGain)
                        _chipGain = null;
                }
                else
                    _isSupportCurrentGain = _chipGain != null;
            }

            if (CurrentGainStepInfo == null)
            {
                _readChipSucAndSupportGain = false;
            }
        }
        /// <summary>
        /// 根据寄存器获取步级和当前增益百分比
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Both outputs start at zero and stay zero for chips outside the library.
            step = 0;
            currentGain = 0.0f;
            if (_isNewChip)
            {
                _chipGain.GetStepCurrentGain(registorValue, out step, out currentGain);
            }
        }

        /// <summary>
        /// 获取指定指定增益步级对应的默认值
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0.0f;
            if (_isNewChip)
            {
                _chipGain.GetDefaultGain(out defalutStep,out registorValue, out currentGain);
            }
        }

        /// <summary>
        /// 获取当前增益百分比
        /// </summary>
        /// <returns></returns>
        public float GetGainPercent(int registorValue)
        {
            int step = 0;
            float percent = 0.0f;
            if (_isNewChip)
            {
                _chipGain.GetStepCurrentGain(registorValue, out step, out percent);
            }

            // The chip returns a fraction, which is scaled to a percentage: for example, 0.85
            // becomes 85. Chips outside the library give 0.
            percent = percent * 100;

            return percent;
        }
        /// <summary>
        /// 获取当前增益步级
        /// </summary>
        /// <returns></returns>
        public int GetGainStep(int registorValue)
        {
            // Uses the same lookup as GetGainPercent, but returns only the step.
            int step = 0;
            float percent = 0.0f;
            if (_isNewChip)
            {
                _chipGain.GetStepCurrentGain(registorValue, out step, out percent);
            }
            percent = percent * 100;
            return step;
        }
        /// <summary>
        /// 获取当前增益值对应的寄存器配置
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetRegistersNew()
        {
            // Returns null for chips outside the library, and SendConfigRegisterWriteNew treats
            // that as a failure.
            if (_isNewChip)
            {
                return _chipGain.GetCurrentGainSendCmds();
            }

            return null;
        }


    }
}
