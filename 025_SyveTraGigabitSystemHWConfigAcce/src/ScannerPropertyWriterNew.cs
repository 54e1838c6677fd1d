/*
 * Writes one scan board configuration to the receiving hardware as a long, ordered series of
 * register and file writes. In record mode it instead captures each write in
 * ScanBdRdNoSendParamsList without sending it. SendParametersToAllScanBd is the entry point: chips
 * that ChipDataMaker knows are handed whole to a ScannerPropertyAccessorNew, while for other chips
 * each ScanBdPosList entry becomes sender, port and board addresses, with unset levels collapsing
 * to 0xff or 0xffff. For each position, SendParametersToScanBoardGroup pushes the parameter
 * sequence and stops at the first failed write, then SendRecaculateParams requests a recalculation
 * between special-packet start and end requests. Every write passes through SendRequestWritePack,
 * which records it, sends run-line and three-byte point-table files through an accelerated
 * register sequence, or hands it to ApplicationService.CommonSendCommand.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using LCT.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using ChipInfo = SyveTra.GigabitSystem.Common.ChipInfo;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
using SyveTra.GigabitSystem.Log;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using TGDataManager = LCT.DataManager.TGDataManager;
using ReplyPackageResult = Nova.Lct.Framework.Common.ReplyPackageResult;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
        /// <summary>
        /// Holds one scan board property and a list of board positions, and writes that
        /// configuration over the base accessor's connection named by _selectedPortName. Callers
        /// set ScanBdPosList and the mode flags, then call SendParametersToAllScanBd. The private
        /// helpers below are reached only from that call, either directly or through
        /// SendParametersToScanBoardGroup.
        /// </summary>
        public class ScannerPropertyWriterNew : HWConfigAccessorBase
    {
        /// <summary>
        /// Carries the routing, timeout, tag and file arguments of one accelerated file write. Each
        /// register step of SendAcceleratedScanBoardRunLineTable and the file transfer itself reuse
        /// the same sender, port and board indices from it.
        /// </summary>
        private struct AcceleratedScanBoardRunLineTableContext
        {
            public string CommPort;
            public SyveTra.GigabitSystem.Common.DeviceTypes DeviceType;
            public byte SenderIndex;
            public byte PortIndex;
            public ushort ScanBdIndex;
            public int Timeout;
            public string StrTag;
            public bool IsBroadcast;
            public string FileNameWithPath;
            /// <summary>
            /// Byte position in FileNameWithPath at which the transfer starts; passed unchanged to
            /// CommonSendCommand.
            /// </summary>
            public int Offset;
            /// <summary>
            /// Forwarded as the last CommonSendCommand argument on every register step and on the
            /// file transfer.
            /// </summary>
            public byte Reserved2;
            /// <summary>
            /// Cast to byte and written as the value of the upload-type register before the file
            /// transfer. SendRequestWritePack picks LargeTable for the three-byte table address and
            /// SmallTable otherwise.
            /// </summary>
            public global::LCT.DataManager.TGDataManager.UploadDataType UploadDataType;
        }
        /// <summary>
        /// Describes a single one-byte struct write. The overload taking this struct always uses
        /// the simple-command timeout and sends no file, which is why it has no Timeout or file
        /// fields.
        /// </summary>
        private struct ScannerRegisterByteForRunLineContext
        {
            public string CommPort;
            public SyveTra.GigabitSystem.Common.DeviceTypes DeviceType;
            public byte SenderIndex;
            public byte PortIndex;
            public ushort ScanBdIndex;
            public bool IsBroadcast;
            /// <summary>
            /// Cast to int when handed to CommonSendCommand, as the plain send path also does with
            /// its uint addresses.
            /// </summary>
            public uint RegAddr;
            public byte Value;
            public string Tag;
            public byte Reserved2;
        }
        /// <summary>
        /// Passed as the system type to every ApplicationService call made here. The delegated
        /// accessor does not use it: the constructor sets that accessor's SystemType to
        /// MoreThanFive.
        /// </summary>
        private readonly SoftwareSystemType _systemType;

        /// <summary>  扫描板子板信息  /// </summary>
        public List<ScanBoardPosition> ScanBdPosList
        {
            get { return _scanBdPosList; }
            // Stores the caller's list reference. SendParametersToAllScanBd reads it by index and
            // also hands the same reference to the accessor, so it must be set before that call.
            set { _scanBdPosList = value; }
        }
        /// <summary>
        /// Null until a caller sets ScanBdPosList. A null list makes the Count check in
        /// SendParametersToAllScanBd throw, and the catch there turns that into an Unknown result.
        /// </summary>
        private List<ScanBoardPosition> _scanBdPosList;

        /// <summary> 智能设置标志 /// </summary>
        public bool IsSmartMode
        {
            get { return _isSmartMode; }
            // Read on each call of SendParametersToAllScanBd, both for the accessor's parameters
            // and as the isSmartMode argument of each group send.
            set { _isSmartMode = value; }
        }

        /// <summary> 智能设置标志 /// </summary>
        public bool IsSmartNoSend
        {
            get { return _isSmartNoSend; }
            // Passed to SendParametersToScanBoardGroup as isSendSomeScanbdParam. There the group
            // swap, cabinet info and cabinet save writes run only when it is true and smart mode
            // is off. It is also forwarded to the accessor.
            set { _isSmartNoSend = value; }
        }

        /// <summary>  复制模组类型 /// </summary>
        public ScanBoardDataType ScanBoardDataType
        {
            get { return _scanBoardDataType; }
            // Within this class only ScanBoardDataType.OEWhile changes anything: it suppresses the
            // scanner run-line table file. The value is also forwarded to the delegated accessor.
            set { _scanBoardDataType = value; }
        }

        /// <summary>
        /// If it matches one of the card types listed in SendParametersToAllScanBd, the position
        /// loop ends after the first position's group send and recalculation, so later positions
        /// get no writes.
        /// </summary>
        public NSCardType hwCardType { get; set; }

        /// <summary>  扫描板属性 /// </summary>
        public ScanBoardProperty ScanBoardProp
        {
            get { return _scanBdProperty; }
            // Replaces the shared property that every send step reads and rewrites. The LS99xx
            // chip data fields copied in the constructor are not refreshed by this setter.
            set { _scanBdProperty = value; }
        }
        /// <summary>
        /// Backing field of IsSmartMode. In the group send, smart mode skips the black-screen kill
        /// mode and first self-test steps, forces the low-gray values, and adds the scale-info
        /// clear and linear run-line generation writes.
        /// </summary>
        private bool _isSmartMode;
        private bool _isSmartNoSend;
        private ScanBoardDataType _scanBoardDataType;
        /// <summary>
        /// The property object every step reads. Many ScannerPropertyDataProcess calls take it by
        /// ref, and several steps write into it (ICNumber, EliminateMode, low-gray values), so
        /// values left by one group send carry into the next position and the next call.
        /// </summary>
        private ScanBoardProperty _scanBdProperty;

        /// <summary> 芯片内置属性字典   /// </summary>
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict;

        /// <summary>异形柜的参数数据  /// </summary>
        private readonly IrRegularCabinetProperty _irCabinetInfo;

        /// <summary>  是否以分组方式发送  ///  /// </summary>
        private readonly bool _isGroupParams = true;

        /// <summary>修正系数中是否下发Gamma的标志  /// </summary>
        private bool _isSendGammaEx;

        /// <summary>  test mode 不下发最小OE与刷新率  /// </summary>
        private bool _isTestMode;

        /// <summary>  是否正在执行校正  /// </summary>
        public bool IsInCalibration;

        /// <summary>
        /// When true, SendRequestWritePack appends each write to ScanBdRdNoSendParamsList instead
        /// of sending it. It also skips the special-packet start, wait and end in
        /// SendRecaculateParams, skips the scanner-free checks, and blocks the three-byte point
        /// table address.
        /// </summary>
        private bool _isRecordNoSend;

        public uint Config660FileID;

        /// <summary>
        /// Created once per writer. SendParametersToAllScanBd copies the test, gamma and
        /// record-list state into it before each delegated send, because the accessor keeps its own
        /// copies of those values.
        /// </summary>
        private readonly ScannerPropertyAccessorNew _accessorNew;

        /// <summary>修正系数中是否下发Gamma的标志  /// </summary>
        public bool IsSendGammaEx
        {
            // Backing field read here only to be copied into the accessor before a delegated send;
            // the group-send path does not consult it.
            get { return _isSendGammaEx; }
            set { _isSendGammaEx = value; }
        }

        /// <summary>  test mode 不下发最小OE与刷新率  /// </summary>
        public bool IsTestMode
        {
            // Write-only. In this class, test mode only stops the scanner-free waits after each
            // position; it is also copied into the accessor.
            set { _isTestMode = value; }
        }

        /// <summary>  智能设置是否清除残影标志  /// </summary>
        public bool IsClearGhost = true;

        /// <summary>  最小OE值  /// </summary>
        private readonly int _minOE = 100;

        /// <summary>  烧录参数超时时补算参数，下达补算参数的时间  /// </summary>
        private readonly int _sendRecaculateTimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;

        /// <summary>  LS9960相关数据  /// </summary>
        private readonly LS9960Data _ls9960Data = new LS9960Data();

        /// <summary>
        /// Each LS99xx field starts as an empty instance. The constructor replaces it with a Clone
        /// of the matching property data when that data is present. The LS9918 instance also serves
        /// as scratch storage: for LS9929, LS9935, LS9926 and LS9930, the group send writes their
        /// PM and first DM arrays into it.
        /// </summary>
        private readonly LS9918Data _ls9918Data = new LS9918Data();

        private readonly LS9929Data _ls9929Data = new LS9929Data();

        private readonly LS9935Data _ls9935Data = new LS9935Data();

        private readonly LS9926Data _ls9926Data = new LS9926Data();

        private readonly LS9930Data _ls9930Data = new LS9930Data();

        /// <summary>
        /// Shared with the accessor before each delegated send. SendParametersToScanBoardGroup
        /// clears it at the start of every call in record mode. After a loop over several positions
        /// it therefore holds only the last group send's writes plus the recalculation write that
        /// followed.
        /// </summary>
        private List<ScanBdRecordNoSendParams> _scanBdRdNoSendParamsList = new List<ScanBdRecordNoSendParams>();

        /// <summary> 是否记录不下发命令信息  /// </summary>
        public bool IsRecordNoSend
        {
            get { return _isRecordNoSend; }
            set { _isRecordNoSend = value; }
        }

        /// <summary> 记录不下发的发送命令和参数信息  /// </summary>
        public List<ScanBdRecordNoSendParams> ScanBdRdNoSendParamsList
        {
            get { return _scanBdRdNoSendParamsList; }
            // The replacement list is what SendRequestWritePack appends to and what the accessor
            // receives on its next delegated send.
            set { _scanBdRdNoSendParamsList = value; }
        }

        /// <summary>
        /// 复制扫描板参数属性构造方法
        /// </summary>
        /// <param name="systemType">系统类型</param>
        /// <param name="scanBdProperty">扫描板属性</param>
        /// <param name="selectedPortName">选中的端口名称</param>
        /// <param name="minOE">最小OE值</param>
        /// <param name="chipBuildInAttributeDict">芯片内置属性字典</param>
        /// <param name="irCabinetInfo">异形屏柜体属性</param>
        /// <param name="lEDDisplayInfos">Led显示屏相关信息集合</param>
        public ScannerPropertyWriterNew(SoftwareSystemType systemType, ScanBoardProperty scanBdProperty, string selectedPortName,
            int minOE, Dictionary<ChipType, ChipInfo> chipBuildInAttributeDict, IrRegularCabinetProperty irCabinetInfo,
            List<ILEDDisplayInfo> lEDDisplayInfos = null)
            : base(null, selectedPortName)
        {
            // Stores references without validation; a null scanBdProperty throws at the first
            // LS99xx null check below. minOE replaces the field's default of 100, so that default
            // never survives construction.
            _systemType = systemType;
            _scanBdProperty = scanBdProperty;
            _minOE = minOE;
            _chipBuildInAttributeDict = chipBuildInAttributeDict;
            _irCabinetInfo = irCabinetInfo;
            if (scanBdProperty.LS9960Data != null)
            {
                // The as cast yields null if Clone returns something other than LS9960Data, so the
                // field would then be null rather than the empty default; the other five chip
                // blocks follow the same pattern.
                _ls9960Data = scanBdProperty.LS9960Data.Clone() as LS9960Data;
            }
            if (scanBdProperty.LS9918Data != null)
            {
                _ls9918Data = scanBdProperty.LS9918Data.Clone() as LS9918Data;
            }

            if (scanBdProperty.LS9929Data != null)
            {
                _ls9929Data = scanBdProperty.LS9929Data.Clone() as LS9929Data;
            }

            if (scanBdProperty.LS9935Data != null)
            {
                _ls9935Data = scanBdProperty.LS9935Data.Clone() as LS9935Data;
            }
            if (scanBdProperty.LS9926Data != null)
            {
                _ls9926Data = scanBdProperty.LS9926Data.Clone() as LS9926Data;
            }
            if (scanBdProperty.LS9930Data != null)
            {
                _ls9930Data = scanBdProperty.LS9930Data.Clone() as LS9930Data;
            }
            // The accessor gets null and the same port name, mirroring the base constructor call.
            // Its SystemType is fixed to MoreThanFive whatever systemType is, and lEDDisplayInfos
            // may be null.
            _accessorNew = new ScannerPropertyAccessorNew(null, selectedPortName) { SystemType = SoftwareSystemType.MoreThanFive, LedDisplay = lEDDisplayInfos };
        }

        public ResultData SendGammaParame(object[] args)
        {
            return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success };
        }

        /// <summary>
        /// 将参数发送到扫描板
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public ResultData SendParametersToAllScanBd(object[] args)
        {
            // Everything runs under one try. Any exception, including one from a null
            // ScanBdPosList or from a step deep inside the group send, is logged and reported as
            // Unknown.
            try
            {
                ResultData resultData = new ResultData { ReplyPackageResult = ReplyPackageResult.Success };
                // An empty position list succeeds with no writes at all, not even a recalculation.
                if (_scanBdPosList.Count == 0)
                {
                    return resultData;
                }
                // ScanSequenceAdjustEn is recomputed from the module's new scan code and scan type
                // before the branch, so both the accessor and the group send see the updated
                // value.
                _scanBdProperty.ScanSequenceAdjustEn = CommonCaculator.FirstPointPosInScanIsValid(
                    _scanBdProperty.StandardLedModuleProp.NewScanABCDCode,
                    _scanBdProperty.StandardLedModuleProp.ScanType);
                // Driver chips for which ChipDataMaker returns info are handled entirely by
                // ScannerPropertyAccessorNew. The loop below serves every other driver chip.
                if (ChipDataMaker.GetChipInfo(_scanBdProperty.StandardLedModuleProp.DriverChipType) != null)
                {
                    // The accessor receives references to this writer's own position list and
                    // property object, not copies, together with the flags as they stand now.
                    ScanDBAccessParams scanDBAccessParams = new ScanDBAccessParams()
                    {
                        IrCabinetInfo = _irCabinetInfo,
                        IsGroupParams = _isGroupParams,
                        IsRecordNoSend = _isRecordNoSend,
                        IsSmartMode = IsSmartMode,
                        MinOE = _minOE,
                        ScanBdPosList = _scanBdPosList,
                        ServerProxy = ServerProxy,
                        SelectPortName = _selectedPortName,
                        ScanBdProperty = _scanBdProperty,
                        IsSmartNoSend = IsSmartNoSend,
                    };
                    _accessorNew.IsTestMode = _isTestMode;
                    _accessorNew.IsSendGammaEx = _isSendGammaEx;
                    _accessorNew.ScanBdRdNoSendParamsList = _scanBdRdNoSendParamsList;
                    // The delegated result is returned as is. On this path no recalculation or
                    // scanner-free wait happens in this class.
                    resultData = _accessorNew.SendParametersToAllScanBd(scanDBAccessParams, _scanBoardDataType, false);
                }
                else
                {
                    if (_scanBdProperty.IsIrRegular)
                    {
                        // For irregular cabinets the point table is rebuilt first. The byte output
                        // is discarded; only the ref update of _scanBdProperty is kept.
                        ScannerPropertyDataProcess.Instance.GetPointTableData2(out byte[] _, ref _scanBdProperty);
                    }
                    // A fixed pause before the first position is addressed.
                    CustomTransform.Delay(500, 10);
                    for (int i = 0; i < _scanBdPosList.Count; i++)
                    {
                        // _isGroupParams is a readonly field initialised to true and never
                        // reassigned, so this branch runs for each position.
                        if (_isGroupParams)
                        {
                            // Sender index -1 or 0xff becomes 0xff. Any other value is cast to
                            // byte, so sender 2 is addressed as 2.
                            byte senderAddr = (byte)((_scanBdPosList[i].SenderIndex == -1 || _scanBdPosList[i].SenderIndex == 0xff)
                                                         ? 0xff
                                                         : _scanBdPosList[i].SenderIndex);
                            // The port collapses to 0xff when either the sender or the port is
                            // unset. Sender 1 with port -1 gives 0xff; sender 1 with port 3 gives
                            // 3.
                            byte portAddr =
                                (byte)
                                ((_scanBdPosList[i].SenderIndex == -1 || _scanBdPosList[i].SenderIndex == 0xff ||
                                  _scanBdPosList[i].PortIndex == -1 || _scanBdPosList[i].PortIndex == 0xff)
                                     ? 0xff
                                     : _scanBdPosList[i].PortIndex);
                            // The board index collapses to 0xffff when it or any level above it is
                            // unset; unlike the sender and port checks, the board index is
                            // compared with 0xffff. Sender 0, port 3, board 5 gives 5; sender -1
                            // with board 5 gives 0xffff.
                            ushort scanBdAddr =
                                (ushort)
                                ((_scanBdPosList[i].SenderIndex == -1 ||
                                  _scanBdPosList[i].PortIndex == -1 || _scanBdPosList[i].ScanBdIndex == -1 ||
                                  _scanBdPosList[i].SenderIndex == 0xff || _scanBdPosList[i].PortIndex == 0xff ||
                                  _scanBdPosList[i].ScanBdIndex == 0xffff)
                                     ? 0xffff
                                     : _scanBdPosList[i].ScanBdIndex);

                            // A failed group send stops the loop with that failure as the result,
                            // and the recalculation for this position is not attempted.
                            resultData = SendParametersToScanBoardGroup(IsSmartMode, false, senderAddr, portAddr, scanBdAddr, this.IsSmartNoSend, ScanBoardDataType);
                            if (resultData.ReplyPackageResult != ReplyPackageResult.Success)
                            {
                                break;
                            }
                            // Recalculation follows only a successful group send and uses the same
                            // collapsed addresses.
                            resultData = SendRecaculateParams(false, senderAddr, portAddr, scanBdAddr);
                            // The loop also ends after the first position for the card types
                            // listed here. Those cards get one group send and one recalculation,
                            // and resultData then holds the recalculation's success.
                            if (resultData.ReplyPackageResult != ReplyPackageResult.Success || hwCardType == NSCardType.BS8_R11A || hwCardType == NSCardType.OS8_R11A ||
                                hwCardType == NSCardType.OS8_R11B || hwCardType == NSCardType.OS8_R11C || hwCardType == NSCardType.OS8_R11D || hwCardType == NSCardType.OS8_R11E
                                || hwCardType == NSCardType.OS8_Q11A || hwCardType == NSCardType.OS8_Q11B || hwCardType == NSCardType.OS8_Q11C || hwCardType == NSCardType.OS8_R30B
                                || hwCardType == NSCardType.OS16_R30B || hwCardType == NSCardType.OS8_Q26B || hwCardType == NSCardType.OS8_Q27 || hwCardType == NSCardType.OS8_Q27A)
                            {
                                break;
                            }
                            // Outside test and record mode, the code waits for the addressed
                            // scanner to report free before moving to the next position. The
                            // helper's result is not checked.
                            if (!_isTestMode && !_isRecordNoSend)
                            {
                                if (_scanBdPosList[i].SenderIndex == -1 || _scanBdPosList[i].SenderIndex == 0xff)
                                {
                                    // Without a sender index the whole port is checked, with 60000
                                    // where the per-scanner checks below pass 30000.
                                    ApplicationService.Instance().CheckOneComScannerIsFree(_systemType, _selectedPortName, 60000, 400, 100);
                                }
                                else if (_scanBdPosList[i].PortIndex == -1 || _scanBdPosList[i].PortIndex == 0xff)
                                {
                                    // With a sender but no port, the sender's link from
                                    // GetSenderLink stands in for the port index, and GetScanIndex
                                    // maps an unset board index to 0.
                                    int senderLink = GetSenderLink(_scanBdPosList[i].SenderIndex);
                                    ApplicationService.Instance()
                                        .CheckScannerIsFree(_systemType, _selectedPortName, (byte)_scanBdPosList[i].SenderIndex, (byte)senderLink,
                                                            (ushort)GetScanIndex(i), 30000, 400, 20);
                                }
                                else
                                {
                                    ApplicationService.Instance()
                                        .CheckScannerIsFree(_systemType, _selectedPortName, (byte)_scanBdPosList[i].SenderIndex, (byte)_scanBdPosList[i].PortIndex,
                                                            (ushort)GetScanIndex(i), 30000, 400, 20);
                                }
                            }
                        }
                    }
                }
                // Returns the last position's result, or the first failure that stopped the loop.
                return resultData;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return new ResultData() { ReplyPackageResult = ReplyPackageResult.Unknown };
            }
        }

        /// <summary>
        /// Maps the board index at the given list position to 0 when it is -1 or 0xffff, for the
        /// scanner-free checks; board 7 stays 7. The parameter is a list index, not a count.
        /// </summary>
        private int GetScanIndex(int count)
        {
            int scanIndex = _scanBdPosList[count].ScanBdIndex;
            if (scanIndex == -1 || scanIndex == 0xffff)
            {
                scanIndex = 0;
            }
            return scanIndex;
        }

        /// <summary>
        /// Sends one position's full parameter set as a fixed sequence of writes, each carrying
        /// strTag. The first write that fails returns Unknown with ResultMsg set to that tag plus
        /// _Unknown, and every later write is skipped. Several steps send data that
        /// ScannerPropertyDataProcess derives and writes back into _scanBdProperty, so the order of
        /// the calls matters. In record mode none of the writes reach hardware; they are appended
        /// to ScanBdRdNoSendParamsList.
        /// </summary>
        private ResultData SendParametersToScanBoardGroup(bool isSmartMode, bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr, bool isSendSomeScanbdParam, ScanBoardDataType scanBoardDataType)
        {
            //记录参数，清除之前记录的值
            if (_isRecordNoSend)
            {
                // Record mode starts each group send with an empty list, so the list reflects one
                // position at a time.
                ScanBdRdNoSendParamsList.Clear();
            }
            // The property is first brought in line with the minimum OE and the smart mode; every
            // derived table later in this method reads the result.
            ScannerPropertyDataProcess.Instance.ScanBdPropertyExchanged(_minOE, isSmartMode, ref _scanBdProperty);
            string strTag;
            if (!isSmartMode)
            {
                strTag = "SetKillMode_BlackScreen";
                // The leading 100 is only stored when recording, because the live path of
                // SendRequestWritePack ignores its delay argument. The Delay call after the write
                // is what actually spaces live sends.
                if (!SendRequestWritePack(100, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.RcfgxKillModeAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast,
                                          new[] { AddressMapping.RcfgxKillModeValue },""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
                CustomTransform.Delay(100, 5);
            }
            strTag = "SetScanner_ThresholdState";
            // Threshold state, high threshold and paint threshold all come from ScanCorrectParams,
            // each written to its own scanner correction address.
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          TGDataManager.AddressMappingScanner.Scanner_CorrectionThresholdStateAddr,
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast,
                                          _scanBdProperty.ScanCorrectParams.GetCorrectionThresholdStateArr(),""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            strTag = "SetScanner_MulitCoefByte";
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          TGDataManager.AddressMappingScanner.Scanner_CorrectionMulitCoefAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast,
                                          _scanBdProperty.ScanCorrectParams.GetHighThresholdData(),""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            strTag = "SetScanner_PaintThresholdValue";
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, TGDataManager.AddressMappingScanner.Scanner_CorrectPaintThresholdValueAddr,
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast,
                                          _scanBdProperty.ScanCorrectParams.GetSendCorrectionPaintThresholdArr(),""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }

            strTag = "SetAutoHotCorrectLightUpload";
            // One byte: 0x80 when AutoHotCorrectLightUpload is set, 0x00 otherwise.
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, TGDataManager.AddressMappingScanner.AutoHotCorrectUploadAddr,
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast,
                                          new[] { (byte)(_scanBdProperty.AutoHotCorrectLightUpload ? 0x80 : 0x00) },""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }

            // Two bytes, WhiteBrightEx first and WhiteBright second, each cast down to a single
            // byte.
            byte[] whiteBrightData = new byte[2];
            whiteBrightData[0] = (byte)_scanBdProperty.WhiteBrightEx;
            whiteBrightData[1] = (byte)_scanBdProperty.WhiteBright;
            strTag = "SetScanner_WhiteBright";
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                      senderAddr, portAddr, scanBdAddr, TGDataManager.AddressMappingScanner.Scanner_WhiteBrightAddr,
                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                      strTag, bBroadcast,
                                      whiteBrightData, ""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }

            // The additional function package is built from the current property and written to a
            // literal address, with a stored delay of 25 that only matters when recording.
            byte[] scanBdAdditionalFunParamPackage =
                    ScannerPropertyDataProcess.Instance.GetAdditionalFunParamPackage(_scanBdProperty);
            if (!SendRequestWritePack(25, DataType.Struct, _selectedPortName, DeviceTypes.Scanner, senderAddr, portAddr, scanBdAddr,
                                      0x02000563u, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                      "SetAdditionalFunParam", bBroadcast, scanBdAdditionalFunParamPackage, ""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = "SetAdditionalFunParam" + "_" + ReplyPackageResult.Unknown };
            }

            // The self-test byte 0x20 is written only outside smart mode, followed by a pause. The
            // end of this method writes the same address twice more, with the Reserved1 and
            // Reserved2 mode data.
            if (!isSmartMode)
            {
                strTag = "SetSelfTestMode";
                if (!SendRequestWritePack(25, DataType.Struct,
                                          _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.SelfTestModeAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast,
                                          new byte[] { 0x20 },""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
                CustomTransform.Delay(100, 10);
            }
            strTag = "SetLSGammatParameter";
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          TGDataManager.AddressMappingScanner.Scanner_LSGammatParameterAddr,
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast,
                                          _scanBdProperty.GetLSGammatParameter(),""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            // Boards supporting the 22-bit model get the value 100. When the model is unsupported
            // nothing is written here, so no explicit off value is sent.
            if (_scanBdProperty.Support22BitModel)
            {
                // 单组 发送是否是22数据
                strTag = "SetScannerxBitEnable";
                if (!SendRequestWritePack(200, DataType.Struct,
                                          _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.Scanner22bitEnableAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast,
                                          new byte[] { 100 }, ""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            // This pause happens whether or not the 22-bit write ran.
            CustomTransform.Delay(200, 2);

            strTag = "SetScanner_AutoRefreshRate";
            // GetDataAutoData takes the property by ref, so any change it makes is visible to the
            // steps below.
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, AddressMapping.AutoRefreshRateAddr,
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                          ScannerPropertyDataProcess.Instance.GetDataAutoData(isSmartMode, ref _scanBdProperty),""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }

            strTag = "SetSmartSetMode";
            // A single mode byte built by GetSmartMode from the smart flag, the screen drive type
            // and the driver chip type.
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                      senderAddr, portAddr, scanBdAddr, AddressMapping.SmartSetModeAddr,
                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                      new[] { CustomTransform.GetSmartMode(isSmartMode, _scanBdProperty.StandardLedModuleProp.ScreenDriveType, _scanBdProperty.StandardLedModuleProp.DriverChipType) },""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            // Each group's address is AddrLow | AddrHigh << 16; shift binds tighter than OR, so
            // AddrHigh 0x0200 and AddrLow 0x0100 give 0x02000100. Tags are numbered
            // SendScannerParams0, SendScannerParams1 and so on, and a null or empty list sends
            // nothing.
            List<ScannerPropertyDataProcess.SendDataGroup> sendDataGroups = ScannerPropertyDataProcess.Instance.GetDataSendData(isSmartMode, ref _scanBdProperty);
            if (sendDataGroups != null && sendDataGroups.Count > 0)
            {
                for (int i = 0; i < sendDataGroups.Count; i++)
                {
                    if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, (uint)(sendDataGroups[i].AddrLow | sendDataGroups[i].AddrHigh << 16),
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag = "SendScannerParams" + i, bBroadcast,
                                          sendDataGroups[i].Data,""))
                    {
                        return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                    }
                }
            }
            // The module's ChannelData is written as is to the remove-chip-channel address.
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, AddressMapping.Module_RemoveChipChannelAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag = "SetRemoveChipChannelData", bBroadcast, _scanBdProperty.StandardLedModuleProp.ChannelData,""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            // A FlashWriteSpeed of 0 skips this write. Otherwise 0.75 maps to 0x03, 1.5 to 0x02, 3
            // to 0x00 and 6 to 0x01. These values are exact in binary floating point, so the
            // equality tests match them.
            if (_scanBdProperty.FlashPTopology.FlashWriteSpeed != 0)
            {
                byte[] dataBytes = null;
                if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 0.75)
                {
                    dataBytes = new byte[] { 0x03 };
                }
                else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 1.5)
                {
                    dataBytes = new byte[] { 0x02 };
                }
                else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 3f)
                {
                    dataBytes = new byte[] { 0x00 };
                }
                else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 6f)
                {
                    dataBytes = new byte[] { 0x01 };
                }
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.ScannerSpiSpeedAdjustAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag = "SetScannerSpiSpeedAdjust", bBroadcast, dataBytes,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            // DisplayMode goes as one byte to a literal address.
            if (!SendRequestWritePack(0, DataType.Struct,
                                      _selectedPortName, DeviceTypes.Scanner,
                                      senderAddr, portAddr, scanBdAddr,
                                      0x02000168u, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                      strTag = "SendScannerParamsDisplayMode", bBroadcast,
                                      new[] { _scanBdProperty.DisplayMode },""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            // The decode byte depends on DecType. For the three types listed it starts as
            // EliminateMode << 2 | EliminatePotential, so mode 1 and potential 2 give 6.
            byte[] bDecode = null;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Drop_Decode ||
                _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.FH_NEW_SCAN_FILL_DECODE ||
                _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DOUBLE_DECODE)
            {
                var command = (byte)(_scanBdProperty.EliminateMode << 2 | _scanBdProperty.EliminatePotential);
                // DOUBLE_DECODE sends EliminateMode alone.
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DOUBLE_DECODE)
                {
                    command = (byte)_scanBdProperty.EliminateMode;
                }
                // FH_NEW_SCAN_FILL_DECODE first turns an EliminateMode of 2 into 0 and stores that
                // in the property. It then packs mode << 1 | potential << 2, so mode 1 and
                // potential 1 give 2 | 4 = 6.
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.FH_NEW_SCAN_FILL_DECODE)
                {
                    if (_scanBdProperty.EliminateMode == 2)
                    {
                        _scanBdProperty.EliminateMode = 0;
                    }
                    command = (byte)(_scanBdProperty.EliminateMode << 1 | _scanBdProperty.EliminatePotential << 2);
                }
                bDecode = new[] { command };
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.FH_DECODE_SHADOW_ENAHNCE)
            {
                // For shadow enhance, when enabled the byte is the potential level plus 8, because
                // shadowParam is still 0 (level 3 gives 11). When disabled, bit 4 is set and the
                // level is ORed in (level 3 gives 0x13).
                byte shadowParam = 0;
                if (_scanBdProperty.ShadowEliminationEnhancedEnable)
                {
                    shadowParam &= 0x0;
                    shadowParam = (byte)(shadowParam | _scanBdProperty.ShadowEliminationPotentialLevel + 8);
                }
                else
                {
                    shadowParam |= (1 << 4);
                    shadowParam |= _scanBdProperty.ShadowEliminationPotentialLevel;
                }
                bDecode = new[] { shadowParam };
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SIX17_DECODE)
            {
                // SIX17_DECODE keeps the low five bits of StartScan2, so 37 gives 5.
                var command = (byte)(_scanBdProperty.StartScan2 & 0x1f);
                bDecode = new[] { command };
            }
            // Other decode types leave bDecode null and skip this write.
            if (bDecode != null)
            {
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, AddressMapping.StartAutoLinearTableAddr,
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag = "SendScannerParamsDecodeData", bBroadcast,
                                          bDecode,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            // Low-gray values go next; in smart mode SendLowGammaParams first overwrites them in
            // the property.
            ResultData bSendLowGammaParams = SendLowGammaParams(isSmartMode, bBroadcast, senderAddr, portAddr, scanBdAddr);
            if (bSendLowGammaParams.ReplyPackageResult != ReplyPackageResult.Success)
            {
                return bSendLowGammaParams;
            }

            // Smart mode writes one zero byte to ScaleInfoAddr, under the RAM A tag.
            if (isSmartMode)
            {
                strTag = "SetScanner_MutiChipRamA";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.ScaleInfoAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast,
                                          new byte[1],""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }

            // LS9960 writes its own PM array and first and second DM arrays from the cloned chip
            // data. Its third DM array and WSP data follow later in the method.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                strTag = "SetScanner_DMPM";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                          portAddr, scanBdAddr, AddressMapping.Scanner_DmPMAAddr,
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                          _ls9960Data.PmData,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
                strTag = "SetScanner_DMFirst";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr, AddressMapping.Scanner_DmFirstAddr,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                              _ls9960Data.DmFirstData,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
                strTag = "SetScanner_DMSecond";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                               senderAddr, portAddr, scanBdAddr, AddressMapping.Scanner_DmSecondAddr,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                               _ls9960Data.DmSecondData,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
            {
                byte[] dmData = null;
                // For LS9929, LS9935, LS9926 and LS9930, the four arrays are taken from that
                // chip's data. The PM and first DM arrays are then stored into _ls9918Data, so the
                // shared writes after this block read them from there. This replaces the LS9918
                // field's arrays for the rest of the writer's life.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_LS9918)
                {
                    byte[] pmData = null;
                    byte[] dmFirstData = null;
                    byte[] dmSecondData = null;
                    byte[] dmThirdData = null;
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                    {
                        pmData = _ls9929Data.PmData;
                        dmFirstData = _ls9929Data.DmFirstData;
                        dmSecondData = _ls9929Data.DmSecondData;
                        dmThirdData = _ls9929Data.DmThridData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                    {
                        pmData = _ls9935Data.PmData;
                        dmFirstData = _ls9935Data.DmFirstData;
                        dmSecondData = _ls9935Data.DmSecondData;
                        dmThirdData = _ls9935Data.DmThridData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                    {
                        pmData = _ls9930Data.PmData;
                        dmFirstData = _ls9930Data.DmFirstData;
                        dmSecondData = _ls9930Data.DmSecondData;
                        dmThirdData = _ls9930Data.DmThridData;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                    {
                        pmData = _ls9926Data.PmData;
                        dmFirstData = _ls9926Data.DmFirstData;
                        dmSecondData = _ls9926Data.DmSecondData;
                        dmThirdData = _ls9926Data.DmThridData;
                    }

                    _ls9918Data.PmData = pmData;
                    _ls9918Data.DmFirstData = dmFirstData;
                    strTag = "SetScanner_DMPM";
                    // Here the second DM array goes to the DmThirdA address and the third DM array
                    // to the DmFirst address, under the same tags the LS9960 branch uses for its
                    // PM and first DM writes.
                    if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                              portAddr, scanBdAddr, AddressMapping.Scanner_DmThirdAAddr,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                              dmSecondData,""))
                    {
                        return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                    }
                    strTag = "SetScanner_DMFirst";
                    if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                                  senderAddr, portAddr, scanBdAddr, AddressMapping.Scanner_DmFirstAddr,
                                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                                  dmThirdData,""))
                    {
                        return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                    }
                    // dmData becomes the chip's PM array, which is written to the DmSecond address
                    // below.
                    dmData = _ls9918Data.PmData;
                }
                else
                {
                    // LS9918 sends only the first half of its PM array: 512 bytes give 256, and an
                    // odd length drops the middle byte through integer division.
                    dmData = new byte[_ls9918Data.PmData.Length / 2];
                    for (int i = 0; i < (_ls9918Data.PmData.Length / 2); i++)
                    {
                        dmData[i] = _ls9918Data.PmData[i];
                    }
                }
                strTag = "SetScanner_DMSecond";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr, AddressMapping.Scanner_DmSecondAddr,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                              dmData,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
                // The WSP data is _ls9918Data.DmFirstData. For LS9918 that is its own first DM
                // array; for the other four chips it is the array copied in above.
                strTag = "SetScanner_DMWSP";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                               senderAddr, portAddr, scanBdAddr, AddressMapping.Scanner_DmWSPAAddr,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                               _ls9918Data.DmFirstData,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }

            // GW6808 sends its extension config array to RAM B when that array is present and
            // non-empty. The RAM table loop below writes RAM B again if GetRamData returns data.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808 &&
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigArray != null &&
                (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigArray.Length != 0)
            {
                strTag = "SetScanner_MutiChipRamB";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr, AddressMapping.Scanner_MutiChipRamBAddr,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                              (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigArray,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            // For MY9866 the IC number is ShiftUnitNum divided by 6, rounded up, then times 3: 12
            // gives 6 and 13 gives 9. It is stored into the property and written as the delay-time
            // byte.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866)
            {
                if (_scanBdProperty.ShiftUnitNum % 6 == 0)
                {
                    _scanBdProperty.ICNumber = (byte)(_scanBdProperty.ShiftUnitNum / 6 * 3);
                }
                else
                {
                    _scanBdProperty.ICNumber = (byte)((_scanBdProperty.ShiftUnitNum / 6 + 1) * 3);
                }
                strTag = "Set2038SDelayTime";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.DelayTimeAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast,
                                          new[] { _scanBdProperty.ICNumber },""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            //重算RAM表数据
            List<byte[]> listRamData = ScannerPropertyDataProcess.Instance.GetRamData(ref _scanBdProperty);
            // When non-null, GetRamData must return at least four arrays; entries 0 to 3 go to RAM
            // A to D in order. A null list skips all four writes.
            if (listRamData != null)
            {
                string[] tagArr = { "SetScanner_MutiChipRamA", "SetScanner_MutiChipRamB", "SetScanner_MutiChipRamC", "SetScanner_MutiChipRamD" };
                uint[] nAddrArr = { AddressMapping.Scanner_MutiChipRamAAddr, AddressMapping.Scanner_MutiChipRamBAddr, AddressMapping.Scanner_MutiChipRamCAddr, AddressMapping.Scanner_MutiChipRamDAddr };
                for (int i = 0; i < tagArr.Length; i++)
                {
                    if (!SendRequestWritePack(0, DataType.Struct,
                                              _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr, nAddrArr[i],
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                              strTag = tagArr[i], bBroadcast, listRamData[i],""))
                    {
                        return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                    }
                }
            }
            // ICN2038S and SM16237 use one pair of blank-optimisation addresses, and the five
            // chips in the next condition use another. Each address gets BlankOptimizationLevel *
            // 4, so level 3 sends 12, under tags such as Set2038SBlankOptimizationLevel1. Other
            // chips skip this.
            string strMessage = string.Empty;
            uint[] blankOptimizationLevelAddrs = null;
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237)
            {
                strMessage = "Set2038S";
                blankOptimizationLevelAddrs = new[]
                        {
                            AddressMapping.Scanner_2038SBlankOptimizationLevelAddr1,
                            AddressMapping.Scanner_2038SBlankOptimizationLevelAddr2
                        };
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227 ||
                     _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A)
            {
                strMessage = "Set9868A";
                blankOptimizationLevelAddrs = new[]
                        {
                            AddressMapping.Scanner_9868ABlankOptimizationLevelAddr1,
                            AddressMapping.Scanner_9868ABlankOptimizationLevelAddr2
                        };
            }
            if (blankOptimizationLevelAddrs != null)
            {
                for (int i = 0; i < blankOptimizationLevelAddrs.Length; i++)
                {
                    if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                                  senderAddr, portAddr, scanBdAddr,
                                                  blankOptimizationLevelAddrs[i], CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                  strTag = strMessage + "BlankOptimizationLevel" + (i + 1), bBroadcast,
                                                  new[] { (byte)(_scanBdProperty.BlankOptimizationLevel * 4) },""))
                    {
                        return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                    }
                }
            }
            // MBI5125 and MBI5125A write their OE plus width to the delay-time address, which
            // other chip branches in this method also use.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125A)
            {
                strTag = "Set2038SDelayTime";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.DelayTimeAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast,
                                          new[] { (byte)(_scanBdProperty.ChipPropey as Chip5125RGBVExtendPropey).OEPlusWidth },""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            // The scan sequence is sent only when a new scan code exists and converts to bytes.
            if (_scanBdProperty.StandardLedModuleProp.NewScanABCDCode != null)
            {
                var btNewScanABCD = CommonCaculator.NewScanABCDCodeToBytes(_scanBdProperty.StandardLedModuleProp);
                if (btNewScanABCD != null)
                {
                    strTag = "SetModuleScanSequenceInfo";
                    if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr, AddressMapping.Module_ScanSequenceInfoAddr,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                              btNewScanABCD,""))
                    {
                        return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                    }
                }
            }
            // Both run-line table writes below depend on the global IsSendScanAllParams flag.
            // GetPointTableData1 runs before the file write that sends TEMP_MODULE_RUNLINE_FILE.
            if (Nova.Lct.Framework.Global.Global.IsSendScanAllParams)
            {
                ScannerPropertyDataProcess.Instance.GetPointTableData1(ref _scanBdProperty);
                // 小表下发优先级：Large 布局时使用 ModuleRunLineTableExt（64K地址），否则使用 ModuleRunLineTable
                uint moduleRunLineAddr =
                    ScannerPropertyDataProcess.Instance.ShouldUseModuleRunLineTableExt(_scanBdProperty)
                        ? AddressMapping.ModuleRunLineTableExtAddr
                        : AddressMapping.ModuleRunLineTableAddr;
                SystemLogCtrl.Error(string.Format("ScannerPropertyWriterNew -> 小表下发的地址：{0}", moduleRunLineAddr));
                // The module run-line table is sent as a file from TEMP_MODULE_RUNLINE_FILE with
                // the file timeout, to whichever address was chosen above.
                if (!SendRequestWritePack(0, DataType.File, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          moduleRunLineAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                          strTag = "SetModuleRunLineTable", bBroadcast, null, ConstValue.TEMP_MODULE_RUNLINE_FILE))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }

            // The scanner run-line table is sent only for irregular cabinets, outside OEWhile
            // data, when the temporary file exists and the global flag is set.
            if (_scanBdProperty.IsIrRegular && scanBoardDataType != ScanBoardDataType.OEWhile &&
                File.Exists(ConstValue.TEMP_SCANNER_RUNLINE_FILE) && Nova.Lct.Framework.Global.Global.IsSendScanAllParams)
            {
                strTag = "SetScanBoardRunLineTable";
                CustomTransform.Delay(200, 5);
                // The default is ScanBoardRunLineTableAddrNew. The three-byte point table address
                // is used instead only when both three-byte globals are on, recording is off and
                // TwentyDataGroupEnable is off. That address is one of the two that
                // SendRequestWritePack can send through the accelerated path.
                uint regAddr = AddressMapping.ScanBoardRunLineTableAddrNew;
                if (global::LCT.Global.Global.CommonGlobal.IsThreeBytesPointTable && global::LCT.Global.Global.CommonGlobal.IsThreeBytesPointTableByConfig && !_isRecordNoSend && !_scanBdProperty.TwentyDataGroupEnable)
                {
                    regAddr = TGDataManager.AddressMappingScanner.Sender_ThreeBytePhysicalTableData;
                }

                if (!SendRequestWritePack(0, DataType.File, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          regAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                          strTag, bBroadcast, null, ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }

            // Irregular cabinets report RealPhysicalGroupNum; the else branch reports
            // PhysicalDataGroupNum for other cabinets. Either value is cast to one byte.
            if (_scanBdProperty.IsIrRegular)
            {
                int nRealGroup = _scanBdProperty.RealPhysicalGroupNum;
                strTag = "SetRealPhysicalNum";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.RealPhysicalGroupNumAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast,
                                          new[] { (byte)nRealGroup },""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
                byte[] byGroup = null;
                // Common cabinet modes list groups 0 to PhysicalDataGroupNum - 1, so 4 groups give
                // 0, 1, 2, 3. Other irregular cabinets use the distinct group indices collected by
                // GetRealPhysicalGroup. An empty or failed result skips the write.
                if (_scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.CommonIrCabinet ||
                    _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Cui_36Group)
                {
                    byGroup = new byte[_scanBdProperty.PhysicalDataGroupNum];
                    for (int i = 0; i < _scanBdProperty.PhysicalDataGroupNum; ++i)
                    {
                        byGroup[i] = (byte)i;
                    }
                }
                else
                {
                    List<byte> groupList;
                    if (GetRealPhysicalGroup(out groupList, ref _scanBdProperty))
                    {
                        byGroup = groupList.ToArray();
                    }
                }
                if (byGroup != null && byGroup.Length != 0)
                {
                    strTag = "SetIrregularCabinetRealGroup";
                    if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr,
                                              AddressMapping.IrRegular_RealPhysicalGroupsAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                              strTag, bBroadcast, byGroup,""))
                    {
                        return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                    }
                }
            }
            else if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.RealPhysicalGroupNumAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag = "SetRealPhysicalNum", bBroadcast,
                                          new[] { (byte)_scanBdProperty.PhysicalDataGroupNum },""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            if (_scanBdProperty.IsIrRegular)
            {
                // Both output-info builders get a Clone of the property rather than the field
                // itself, and a null result skips that write.
                byte[] cabinetGroupDataOutputOnfo = CommonCaculator.GetIrCabinetGroupDataOutputOnfo((ScanBoardProperty)_scanBdProperty.Clone());
                if (cabinetGroupDataOutputOnfo != null)
                {
                    strTag = "SetIrregularCabinetDataGroupOutputInfo";
                    if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr,
                                              AddressMapping.IrRegular_DataGroupOutputInfoAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                              strTag, bBroadcast, cabinetGroupDataOutputOnfo,""))
                    {
                        return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                    }
                }
                byte[] dataGroupOutputOnfoNew = CommonCaculator.GetIrCabinetGroupDataOutputOnfoNew((ScanBoardProperty)_scanBdProperty.Clone());
                if (dataGroupOutputOnfoNew != null)
                {
                    strTag = "SetIrregularCabinetDataGroupOutputInfoNew";
                    if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr,
                                              AddressMapping.IrRegular_DataGroupOutputInfoAddrNew, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                              strTag, bBroadcast, dataGroupOutputOnfoNew,""))
                    {
                        return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                    }
                }
            }
            // A fixed 0x50 byte to the thermal compensation switch address, written for every
            // chip.
            strTag = "CloseThermalCompensationSwitch";
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                      senderAddr, portAddr, scanBdAddr, AddressMapping.Scanner_CloseThermalCompensationSwitchAddr,
                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                      new byte[] { 0x50 },""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            // With the 64-group flag, only the part of GroupSwapInfo beyond its first 32 bytes is
            // sent: 64 bytes give a 32-byte buffer copied from index 32.
            if (_scanBdProperty.Is64DataGroup && _scanBdProperty.GroupSwapInfo.Length > 32)
            {
                strTag = "SetCabinetData64GroupOutputInfo";
                int bufferLength = _scanBdProperty.GroupSwapInfo.Length - 32;
                byte[] buffer = new byte[bufferLength];
                Array.Copy(_scanBdProperty.GroupSwapInfo, 32, buffer, 0, bufferLength);
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.Data64GroupOutputInfoAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                          strTag, bBroadcast, buffer,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            // The OE table is sent in one of three forms. LS9960 sends its third DM array to the
            // DmThirdA address, cut down to NewOETableOccupancy bytes when longer.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                //设置LS9960OE表
                byte[] oeTable = _ls9960Data.DmThridData;
                if (oeTable.Length > AddressMapping.NewOETableOccupancy)
                {
                    SystemLogCtrl.Info("新OE表超过规制长度，发送时只发协议规定的长度1024;目前长度：" + oeTable.Length);
                    Array.Resize(ref oeTable, AddressMapping.NewOETableOccupancy);
                }
                strTag = "SetScanner_DMThird";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                          portAddr, scanBdAddr, AddressMapping.Scanner_DmThirdAAddr,
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast, oeTable,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918
                     || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929
                     || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935
                     || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926
                     || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
            {
                // The five other LS chips each send their own OE array. The 512-byte initial array
                // is replaced in every branch, because the condition above admits only these five
                // chips.
                byte[] oeTable = new byte[512];
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                {
                    oeTable = _ls9918Data.LS9918OEData;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {
                    oeTable = _ls9929Data.LS9929OEData;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                {
                    oeTable = _ls9935Data.LS9935OEData;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                {
                    oeTable = _ls9926Data.LS9926OEData;
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    oeTable = _ls9930Data.LS9930OEData;
                }

                // Longer arrays are cut to Scanner_OEOccupancy; shorter ones go as they are.
                if (oeTable.Length > AddressMapping.Scanner_OEOccupancy)
                {
                    SystemLogCtrl.Info("OE表超过规制长度，发送时只发协议规定的长度512;目前长度：" + oeTable.Length);
                    Array.Resize(ref oeTable, AddressMapping.Scanner_OEOccupancy);
                }
                strTag = "SetScanner_OE";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                          portAddr, scanBdAddr, AddressMapping.Scanner_OEAAddr,
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast, oeTable,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            else
            {
                //设置OE表
                byte[] dataNewOETable;
                // Every other chip builds the OE table through GetOEData, which is handed
                // TEMP_OE_FILE. That file's bytes are read back and truncated before sending. If
                // GetOEData returns false, no OE table is written and the sequence goes on.
                if (ScannerPropertyDataProcess.Instance.GetOEData(_minOE, isSmartMode, ConstValue.TEMP_OE_FILE, ref _scanBdProperty, out dataNewOETable))
                {
                    byte[] data = File.ReadAllBytes(ConstValue.TEMP_OE_FILE);
                    if (data.Length > AddressMapping.Scanner_OEOccupancy)
                    {
                        SystemLogCtrl.Info("OE表超过规制长度，发送时只发协议规定的长度512;目前长度：" + data.Length);
                        Array.Resize(ref data, AddressMapping.Scanner_OEOccupancy);
                    }
                    strTag = "SetOETable";
                    if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                                  portAddr, scanBdAddr, AddressMapping.OETableAddr,
                                                  CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, strTag, bBroadcast, data,""))
                    {
                        return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                    }
                    //如果新Oe表不为空，则下发新OE表
                    if (dataNewOETable != null && dataNewOETable.Length != 0)
                    {
                        // A non-empty new OE table follows, cut to NewOETableOccupancy bytes when
                        // longer.
                        if (dataNewOETable.Length > AddressMapping.NewOETableOccupancy)
                        {
                            SystemLogCtrl.Info("新OE表超过规制长度，发送时只发协议规定的长度1024;目前长度：" + dataNewOETable.Length);
                            Array.Resize(ref dataNewOETable, AddressMapping.NewOETableOccupancy);
                        }
                        strTag = "SetScanner_NewOETable";
                        if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                                      portAddr, scanBdAddr, AddressMapping.NewOETableAddr,
                                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast, dataNewOETable,""))
            {
                            return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                        }
                    }
                }
            }
            // 0x05 enables the 18-bit model and 0x00 disables it; this write happens for every
            // chip.
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                         senderAddr, portAddr, scanBdAddr, AddressMapping.Scanner18BitEnableAddr,
                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag = "SetScanner18BitEnable", bBroadcast,
                                         new[] { (byte)(_scanBdProperty.Enable18BitModel ? 0x05 : 0x00) },""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
            {
                byte[] regValue;
                // ICND2055 and ICN2065 register banks are packed by Chip2055RegValueSetting and
                // sent in one write.
                Chip2055RegValueSetting(_scanBdProperty, out regValue);
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                             senderAddr, portAddr, scanBdAddr, AddressMapping.Config2055RegisterAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                             strTag = "Set2055RegValue", bBroadcast, regValue,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            //gamma
            ScannerPropertyDataProcess.Instance.GetGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
            // Red gamma is sent from TEMP_GAMMA_FILE after GetGammaData has run with the smart and
            // calibration flags.
            if (!SendRequestWritePack(0, DataType.File, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, AddressMapping.RedGammaTableAddr,
                                          CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, strTag = "SetRedGammaTable",
                                          bBroadcast, null, ConstValue.TEMP_GAMMA_FILE))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            var greenFile = string.Empty;
            var blueFile = string.Empty;
            // When GetGammaType is true, separate green and blue gamma data are generated and
            // their own files used. Otherwise all three colour tables are sent from the same gamma
            // file.
            if (ScannerPropertyDataProcess.Instance.GetGammaType(_scanBdProperty))
            {
                ScannerPropertyDataProcess.Instance.GetGreenGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                greenFile = ConstValue.TEMP_GREEN_GAMMA_FILE;
                ScannerPropertyDataProcess.Instance.GetBlueGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                blueFile = ConstValue.TEMP_BLUE_GAMMA_FILE;
            }
            else
            {
                greenFile = blueFile = ConstValue.TEMP_GAMMA_FILE;
            }
            if (!SendRequestWritePack(0, DataType.File, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, AddressMapping.GreenGammaTableAddr,
                                          CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, strTag = "SetGreenGammaTable",
                                          bBroadcast, null, greenFile))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            if (!SendRequestWritePack(0, DataType.File, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, AddressMapping.BlueGammaTableAddr,
                                          CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, strTag = "SetBlueGammaTable",
                                          bBroadcast, null, blueFile))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                // LS9960 sends its WSP data. Other chips send a low-gray code table only when
                // GetLowGrayQueryData returns one.
                strTag = "SetScanner_DMWSP";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                               senderAddr, portAddr, scanBdAddr, AddressMapping.Scanner_DmWSPAAddr,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                               _ls9960Data.WspData,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            else
            {
                byte[] wspGrayCode = ScannerPropertyDataProcess.Instance.GetLowGrayQueryData(ref _scanBdProperty);

                if (wspGrayCode != null)
                {
                    strTag = "SetScanner_LowGrayCodeTable";
                    if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                                  senderAddr, portAddr, scanBdAddr, AddressMapping.LowGrayCodeTableAddr,
                                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                                  wspGrayCode,""))
                    {
                        return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                    }
                }
            }
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
            {
                byte[] bytes;
                // MBI5359 sends the mask produced by its chip register config.
                ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProperty).GetMask(out bytes);
                strTag = "Set5359ConfigRegister";
                if (!SendRequestWritePack(0, DataType.Struct,
                                          _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.Register5359Addres, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast,
                                          bytes,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_Common)
            {
                // ICN2038S, ICND2046 and ICN2038S_Common write RDelayTime from the extension
                // property to the delay-time address.
                strTag = "Set2038SDelayTime";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.DelayTimeAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast,
                                          new[] { (byte)(_scanBdProperty.ChipPropey as ChipICN2038SExtendProperty).RDelayTime },""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            // The MBI5252 reset time is three bytes whose decimal digits are reinterpreted as hex,
            // i.e. BCD. Hour 23 becomes 0x23, with bit 7 added when the auto/manual switch is on
            // (0xA3). Minute 45 becomes 0x45, and the interval is encoded the same way.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
            {
                //MBI5252重置时间下发属性，设置上最高位也为直接更改 
                byte[] bytes = new[]
                    {
                        (byte) ((_scanBdProperty.AutoOrManual5252ResetSwitch ? 0x80 : 0x00) |
                                int.Parse(_scanBdProperty.Auto5252ResetTime.Hour.ToString(),
                                          NumberStyles.HexNumber)), (byte) int.Parse(_scanBdProperty.Auto5252ResetTime.Minute.ToString(), NumberStyles.HexNumber),
                        (byte) int.Parse(_scanBdProperty.IntervalDate5252.ToString(), NumberStyles.HexNumber)
                    };
                if (!SendRequestWritePack(0, DataType.Struct,
                                          _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr,
                                          AddressMapping.MBI5252SetAutoResetTimeAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag = "SetMBI5252AutoResetTime", bBroadcast,
                                          bytes,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
            {
                // ICND2200 sends its register list only when the extension property has that type
                // and carries a list.
                Chip2200ExtendProperty extendProperty = _scanBdProperty.ChipPropey as Chip2200ExtendProperty;
                if (extendProperty != null && extendProperty.RegisterList != null)
                {
                    strTag = "SetConfigRegisterWrite2200";
                    if (!SendRequestWritePack(0, DataType.Struct,
                                              _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr,
                                              AddressMapping.WriteConfigRegisterAddrFor2200, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                              strTag, bBroadcast,
                                              extendProperty.RegisterList,""))
                    {
                        return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                    }
                }
            }
            // Current gain and mask registers are written for every chip except ICND2055 and
            // SM16169S, and only when the helper reports overall success. Up to four writes
            // follow, each gated by its own IsSuccess flag.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_ICND2055 && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_SM16169S)
            {
                ScannerPropertyDataProcess.DriverChipCurrentGainInfo chipCurrentGain = ScannerPropertyDataProcess.Instance.GetDriverChipCurrentGainData(_chipBuildInAttributeDict, ref _scanBdProperty);
                if (chipCurrentGain != null && chipCurrentGain.IsSuccess)
                {
                    uint usWriteConfigRegisterAddr = AddressMapping.WriteConfigRegisterAddr;
                    byte[] bytes = null;
                    if (chipCurrentGain.OneDriverMask.IsSuccess)
                    {
                        bytes = chipCurrentGain.OneDriverMask.Data;
                        // The extended flag tested here belongs to the gain part. For chips other
                        // than SM16237 and SM16237P it moves the mask write to the type-2 address.
                        if (chipCurrentGain.OneDriverGain.IsExtendCfgCmd
                            && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_SM16237
                            && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_SM16237P)
                        {
                            usWriteConfigRegisterAddr = AddressMapping.ConfigRegisterWriteType2Addr;
                        }
                        if (!SendRequestWritePack(0, DataType.Struct,
                                                  _selectedPortName, DeviceTypes.Scanner,
                                                  senderAddr, portAddr, scanBdAddr,
                                                  usWriteConfigRegisterAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                  strTag = "SetConfigRegister", bBroadcast,
                                                  bytes,""))
                        {
                            return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                        }
                    }
                    if (chipCurrentGain.OneDriverGain.IsSuccess)
                    {
                        // With the extended flag set, SM16237 and SM16237P send the mask data
                        // again in place of the gain data, at the default address. Other chips
                        // write the gain to the type-2 address.
                        bytes = chipCurrentGain.OneDriverGain.Data;
                        if (chipCurrentGain.OneDriverGain.IsExtendCfgCmd)
                        {
                            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237 || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P)
                            {
                                bytes = chipCurrentGain.OneDriverMask.Data;
                            }
                            else
                            {
                                usWriteConfigRegisterAddr = AddressMapping.ConfigRegisterWriteType2Addr;
                            }
                        }
                        if (!SendRequestWritePack(0, DataType.Struct,
                                                  _selectedPortName, DeviceTypes.Scanner,
                                                  senderAddr, portAddr, scanBdAddr,
                                                  usWriteConfigRegisterAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                  strTag = "SetConfigRegister", bBroadcast,
                                                  bytes,""))
                        {
                            return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                        }
                    }
                    // The two-driver mask and gain both go to the third config register address,
                    // mask first.
                    if (chipCurrentGain.TwoDriverMask.IsSuccess)
                    {
                        if (!SendRequestWritePack(0, DataType.Struct,
                                                  _selectedPortName, DeviceTypes.Scanner,
                                                  senderAddr, portAddr, scanBdAddr,
                                                  AddressMapping.ConfigRegisterWrite3Addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                  strTag = "SetConfigRegisterWriteType3", bBroadcast,
                                                  chipCurrentGain.TwoDriverMask.Data,""))
                        {
                            return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                        }
                    }
                    if (chipCurrentGain.TwoDriverGain.IsSuccess)
                    {
                        if (!SendRequestWritePack(0, DataType.Struct,
                                                  _selectedPortName, DeviceTypes.Scanner,
                                                  senderAddr, portAddr, scanBdAddr,
                                                  AddressMapping.ConfigRegisterWrite3Addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                  strTag = "SetConfigRegisterWriteType3", bBroadcast,
                                                  chipCurrentGain.TwoDriverGain.Data,""))
                        {
                            return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                        }
                    }
                }
            }

            // The IR cabinet data is built from a clone. ResetCabinetInfo is applied to that
            // clone, not to _scanBdProperty.
            ScanBoardProperty property = (ScanBoardProperty)_scanBdProperty.Clone();
            ResetCabinetInfo(ref property);

            var irData = ScannerPropertyDataProcess.Instance.GetIrData(ref property);
            // The block is sent only when its length is 1 to 4096 bytes; otherwise the write is
            // skipped without error.
            if (irData != null && irData.Length > 0 && irData.Length <= 4096)
            {
                if (!SendRequestWritePack(0, DataType.Struct,
                                          _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, AddressMapping.ScannerIrCanbinetCfgAddr,
                                          CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                          strTag = "SetScannerIrCabientCfg", bBroadcast,
                                          irData,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }

            }

            // The light plank flash topology goes in two parts to two addresses, each produced
            // from the property by its own ScannerPropertyDataProcess call.
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr,
                                              AddressMapping.LightPlankFlashTopologyAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                              strTag = "SetLightPlankFlashTopology", bBroadcast,
                                              ScannerPropertyDataProcess.Instance.GetLightPlankFlashData(ref _scanBdProperty), ""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }

            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr,
                                              AddressMapping.LightPlankFlashTopologyAddr1, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                              strTag = "SetLightPlankFlashTopology1", bBroadcast,
                                              ScannerPropertyDataProcess.Instance.GetLightPlankFlashData1(ref _scanBdProperty), ""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }

            // Runs only outside smart mode and when isSendSomeScanbdParam is true. The single &
            // evaluates both operands but gives the same result as &&.
            if (!isSmartMode & isSendSomeScanbdParam)//不为智能模式的时候发
            {
                // 发送显示屏交换信息启动信息
                byte[] monitorGroupSwapInfoAndEnData = new byte[_scanBdProperty.MonitorGroupSwapInfo.Length + 4];
                // The buffer is a four-byte header, holding 0x05 or 0x00 for the enable flag and
                // then three zero bytes, followed by MonitorGroupSwapInfo. For example, 32 bytes
                // of info give a 36-byte buffer.
                monitorGroupSwapInfoAndEnData[0] = (byte)(_scanBdProperty.MonitorGroupSwapEnable ? 0x05 : 0x00);
                monitorGroupSwapInfoAndEnData[1] = 0x00;
                monitorGroupSwapInfoAndEnData[2] = 0x00;
                monitorGroupSwapInfoAndEnData[3] = 0x00;
                Array.Copy(_scanBdProperty.MonitorGroupSwapInfo, 0, monitorGroupSwapInfoAndEnData, 4, _scanBdProperty.MonitorGroupSwapInfo.Length);
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, AddressMapping.MonitorGroupSwapInfoAndEnAddr,
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag = "SendGroupSwapInfo", bBroadcast, monitorGroupSwapInfoAndEnData,""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
                // Cabinet info is packed by GetCabinetByteInfo. A 0x05 byte is then written to the
                // flash cabinet address under the tag SaveCabinetInfo.
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, AddressMapping.CabinetAddr,
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag = "SendCabinetInfo", bBroadcast,
                                          GetCabinetByteInfo(_scanBdProperty.CabinetInfo), ""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr, AddressMapping.FlashCabinetAddr,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag = "SaveCabinetInfo", bBroadcast,
                                              new byte[] { 0x05 },""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }

            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2047
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6126
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6127
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16218
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2028)
            {
                strTag = "SendTinyMomentParams";
                // For the listed driver chips, the tiny afterglow moment and the tiny line-feed
                // moment are each sent as one byte. Both writes use the tag SendTinyMomentParams.
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                               senderAddr, portAddr, scanBdAddr, AddressMapping.ReadRT5958TinyAfterglowAddr,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, bBroadcast,
                                               new [] { (byte)_scanBdProperty.TinyAfterglowMoment },""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
                strTag = "SendTinyMomentParams";
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr, AddressMapping.ReadRT5958TinyLineFeedAddr,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag = "SendTinyMomentParams", bBroadcast,
                                              new[] { (byte)_scanBdProperty.TinyLineFeedMoment },""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }

            // Each helper below returns its failing tag through out. After a skipped call the tag
            // is null, but it is only read after a failure.
            if (!SetConfigRegisterWrite3_Value(bBroadcast, senderAddr, portAddr, scanBdAddr, out strTag))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }

            if (!SetConfigRegisterWrite3_Mask(bBroadcast, senderAddr, portAddr, scanBdAddr, out strTag))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            if (!SendDecodeParam(bBroadcast, senderAddr, portAddr, scanBdAddr, out strTag))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            if (!SendExtendLoadData(bBroadcast, senderAddr, portAddr, scanBdAddr, out strTag))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            // Kill mode and lock mode bytes both come from ScannerPropertyDataProcess and are
            // written for every chip.
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr, AddressMapping.KillModeAddr,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag = "SetKillMode", bBroadcast,
                                              new[] { ScannerPropertyDataProcess.Instance.GetSetKillModeData }, ""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr, AddressMapping.LockModeAddr,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag = "SetLockMode", bBroadcast,
                                              new[] { ScannerPropertyDataProcess.Instance.GetSetLockModeData }, ""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            // The self-test address is written twice in a row, first with the Reserved1 mode data
            // and then with the Reserved2 mode data.
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr, AddressMapping.SelfTestModeAddr,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag = "SetSelfTestMode", bBroadcast,
                                              new[] { (byte)ScannerPropertyDataProcess.Instance.GetReserved1_ModeData },""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr, AddressMapping.SelfTestModeAddr,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag = "SetSelfTestMode", bBroadcast,
                                              new[] { (byte)ScannerPropertyDataProcess.Instance.GetReserved2_ModeData },""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            // Half-frequency mode gets a single zero byte; direct mode then gets 0x05 or 0x00 from
            // EnableDirectMode.
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr, AddressMapping.HalfFreqSetModeAddr,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag = "SetHalfFreqSetMode", bBroadcast,
                                              new byte[1],""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, AddressMapping.ScannderDirectModeEnableAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag = "SetScanerDirectModeEnable", bBroadcast,
                                          new[] { (byte)(_scanBdProperty.EnableDirectMode ? 0x05 : 0x00) },""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            // Smart mode adds a request for the board to generate its linear run-line table.
            if (isSmartMode)
            {
                // 发送请求智能模式生成方式运算
                if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                              senderAddr, portAddr, scanBdAddr, AddressMapping.GenLinearScanBoardRunLineTableAddr,
                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag = "SetGenLinearScanBoardRunLineTable",
                                              bBroadcast,
                                              new byte[1],""))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
                }
            }
            // The fixed 0x5c NCP flag is the last write; getting past it returns Success.
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, AddressMapping.NcpCabinetInfoAddr,
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag = "SetNCPFlag", bBroadcast,
                                          new byte[] { 0x5c },""))
            {
                return new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.Unknown,
                    ResultMsg = strTag + "_" + ReplyPackageResult.Unknown
                };
            }
            return new ResultData { ReplyPackageResult = ReplyPackageResult.Success };
        }

        /// <summary> 发送扩展加载数据  /// </summary>
        private bool SendExtendLoadData(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr, out string tag)
        {
            // Builds the extended load bytes from the current property and writes them. The tag is
            // set before the send so the caller can report it on failure.
            byte[] bytes = ExtendLoadProperty.GetExtendLoadData(_scanBdProperty);
            tag = "SendExtendLoadData";
            return SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                             senderAddr, portAddr, scanBdAddr, TGDataManager.AddressMappingScanner.ExtendLoadParameterAddr,
                                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, bBroadcast, bytes,"");
        }

        /// <summary>
        /// 将低灰下发
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        /// <returns></returns>
        private ResultData SendLowGammaParams(bool isSmartMode, bool bBroadcast, byte senderAddr, byte portAddr,
                                                       ushort scanBdAddr)
        {
            // Smart mode forces gray close and open to 2 and pay close and open to 0 in the
            // property itself, so these values persist after this call.
            var strTag = "SetLowGrayPull";
            var tmp = new byte[1];
            if (isSmartMode)
            {
                _scanBdProperty.LowGrayXbitOpen = 2;
                _scanBdProperty.LowGrayXbitClose = 2;
                _scanBdProperty.LowPayXbitClose = 0;
                _scanBdProperty.LowPayXbitOpen = 0;
            }
            // The first write is the gray close value alone. The second is pay close, gray open
            // and pay open, in that order.
            tmp[0] = _scanBdProperty.LowGrayXbitClose;
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, AddressMapping.ScannerLowGrayXbitCloseAddr,
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast, tmp,""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            strTag = "SetLowPayValuePull";
            tmp = new byte[3];
            tmp[0] = _scanBdProperty.LowPayXbitClose;
            tmp[1] = _scanBdProperty.LowGrayXbitOpen;
            tmp[2] = _scanBdProperty.LowPayXbitOpen;
            if (!SendRequestWritePack(0, DataType.Struct, _selectedPortName, DeviceTypes.Scanner,
                                          senderAddr, portAddr, scanBdAddr, AddressMapping.Scanner_LowPayValueAddr,
                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                          strTag, bBroadcast, tmp,""))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            return new ResultData { ReplyPackageResult = ReplyPackageResult.Success };
        }

        private void ResetCabinetInfo(ref ScanBoardProperty scanBoardProp)
        {
            // For a regular cabinet, or an irregular one in either common mode, the cabinet
            // description is replaced by a fresh IrRegularCabinetProperty holding a single module
            // entry built from the standard module. Other irregular cabinets keep their own
            // description.
            if (!scanBoardProp.IsIrRegular ||
                scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.CommonIrCabinet ||
                scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.Cui_36Group)
            {
                scanBoardProp.IrCabinetProp = new IrRegularCabinetProperty();
                IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleInIrRegularCabinet =
                        new IrRegularCabinetProperty.ModuleInIrRegularCabinet { ModuleProperty = scanBoardProp.StandardLedModuleProp };
                scanBoardProp.IrCabinetProp.ModuleListInCabinet.Add(moduleInIrRegularCabinet);
            }
        }

        /// <summary> 发送重算参数  /// </summary>
        /// <param name="bBroadcast">是否广播否</param>
        /// <param name="senderIndex">控制器序号</param>
        /// <param name="portIndex">接口序号</param>
        /// <param name="scanBdIndex">扫描板序号</param>
        private ResultData SendRecaculateParams(bool bBroadcast,
                                                          byte senderIndex, byte portIndex, ushort scanBdIndex)
        {
            // Unless recording, the recalculation is bracketed by special-packet start and end
            // requests; the start allows RECACULATE_PARAMS + 2 and the end RECACULATE_PARAMS.
            // Between them the code waits RECACULATE_PARAMS * 1000. The write itself sends a zero
            // byte, with the special pack id in the reserved2 slot.
            string strTag;
            int restTime;
            // A failed start request aborts before any write, and is reported under the method
            // name rather than a write tag.
            if (!_isRecordNoSend && !ApplicationService.Instance().SendStartRequestSpecialPackeToMars(_systemType,
                                                        SpecialPackID.RECACULATE_PARAMS_ID,
                                                        (ushort)(SpecialPackTimeOut.RECACULATE_PARAMS + 2), out restTime))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = "SendStartRequestSpecialPackeToMars" + "_" + ReplyPackageResult.Unknown };
            }
            // The 2000 delay is only recorded. In record mode this write is the only trace of the
            // recalculation.
            if (!SendRequestWritePack(2000, DataType.Struct,
                                          _selectedPortName, DeviceTypes.Scanner, senderIndex, portIndex,
                                          scanBdIndex, AddressMapping.RecaculateParameterAddr,
                                          _sendRecaculateTimeOut,
                                          strTag = "SetRecaculateParameter", bBroadcast,
                                          new byte[] { 0 },"", 0, SpecialPackID.RECACULATE_PARAMS_ID))
            {
                return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = strTag + "_" + ReplyPackageResult.Unknown };
            }
            if (!_isRecordNoSend)
            {
                CustomTransform.Delay(SpecialPackTimeOut.RECACULATE_PARAMS * 1000, 30);
                if (
                    !ApplicationService.Instance()
                         .SendEndRequestSpecialPackeToMars(_systemType, SpecialPackID.RECACULATE_PARAMS_ID,
                                                           SpecialPackTimeOut.RECACULATE_PARAMS, out restTime))
                {
                    return new ResultData { ReplyPackageResult = ReplyPackageResult.Unknown, ResultMsg = "SendEndRequestSpecialPackeToMars" + "_" + ReplyPackageResult.Unknown };
                }
            }
            return new ResultData { ReplyPackageResult = ReplyPackageResult.Success };
        }

        private bool SetConfigRegisterWrite3_Value(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr, out string tag)
        {
            // Applies only to MBI5153, MBI5155 and MBI5252; other chips return true with a null
            // tag. The array from GetMaskSecondReg must hold at least 11 bytes, because bytes 1 to
            // 10 are overwritten with fixed values. Bytes 6, 8 and 10 copy byte 4, which is set to
            // 0x86 just before.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5155 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
            {
                byte[] configData;
                ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProperty).GetMaskSecondReg(out configData);
                configData[1] = 0x00;
                configData[2] = 0x89;
                configData[3] = 0x20;
                configData[4] = 0x86;
                configData[5] = 0x80;
                configData[6] = configData[4];
                configData[7] = 0x20;
                configData[8] = configData[4];
                configData[9] = 0x20;
                configData[10] = configData[4];
                return SendRequestWritePack(0, DataType.Struct,
                                            _selectedPortName, DeviceTypes.Scanner,
                                            senderAddr, portAddr, scanBdAddr, AddressMapping.ConfigRegisterWrite3Addr,
                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                            tag = "SetConfigRegisterWrite3_Value", bBroadcast,
                                            configData,"");
            }
            tag = null;
            return true;
        }

        private bool SetConfigRegisterWrite3_Mask(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr, out string tag)
        {
            // Uses the same chip set and source array as the value write, but overwrites only
            // bytes 1 and 2. The caller sends the value write first and this mask write second,
            // both to the third config register address.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5155 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
            {
                byte[] configData;
                ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProperty).GetMaskSecondReg(out configData);
                configData[1] = 0x00;
                configData[2] = 0x89;
                return SendRequestWritePack(0, DataType.Struct,
                                            _selectedPortName, DeviceTypes.Scanner,
                                            senderAddr, portAddr, scanBdAddr, AddressMapping.ConfigRegisterWrite3Addr,
                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                            tag = "SetConfigRegisterWrite3_mask", bBroadcast,
                                            configData,"");
            }
            tag = null;
            return true;
        }

        /// <summary>
        /// 获取异形屏物理组编号
        /// </summary>
        /// <param name="data">返回对异形屏组进行了排序的数据</param>
        /// <param name="scanBoardProp"> 扫描板属性</param>
        /// <returns>返回数据正常或失败等状态值</returns>
        private bool GetRealPhysicalGroup(out List<byte> data, ref ScanBoardProperty scanBoardProp)
        {
            // Collects each distinct group index other than -1 from every module of the irregular
            // cabinet, using the dictionary as a set: indices 3, 1, 3 and -1 yield 3 and 1 once
            // each. Each index is cast to byte. A regular cabinet yields an empty list and true;
            // an exception returns false.
            data = new List<byte>();
            Dictionary<int, int> physicalGroup = new Dictionary<int, int>();
            try
            {
                if (scanBoardProp.IsIrRegular)
                {
                    for (int i = 0; i < scanBoardProp.IrCabinetProp.ModuleListInCabinet.Count; i++)
                    {
                        for (int j = 0; j < scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                        {
                            if (scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex != -1)
                            {
                                var groupIndex = scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex;
                                if (!physicalGroup.ContainsKey(groupIndex))
                                {
                                    physicalGroup.Add(groupIndex, groupIndex);
                                }
                            }
                        }
                    }
                    foreach (KeyValuePair<int, int> keyValue in physicalGroup)
                    {
                        data.Add((byte)keyValue.Value);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void Chip2055RegValueSetting(ScanBoardProperty scanbdprop, out byte[] regvalue)
        {
            // Packs one register bank into 8 bytes per register index: red, green, blue and VRed
            // values as 16-bit little-endian pairs, so a red value of 0x1234 gives 0x34 then 0x12.
            // The array starts at the ICND2055 size, ICN2065 replaces it with its own size, and
            // any other chip gets zeros.
            regvalue = new byte[ChipICND2055ExtendProperty.RegLength * 8];
            if (scanbdprop.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
            {
                regvalue = new byte[ChipICND2055ExtendProperty.RegLength * 8];
                for (int i = 0; i < ChipICND2055ExtendProperty.RegLength; i++)
                {
                    regvalue[i * 8] = (byte)(scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.RegValue[i];
                    regvalue[i * 8 + 1] = (byte)((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.RegValue[i] >> 8);
                    regvalue[i * 8 + 2] = (byte)(scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.RegValue[i];
                    regvalue[i * 8 + 3] = (byte)((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.RegValue[i] >> 8);
                    regvalue[i * 8 + 4] = (byte)(scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.RegValue[i];
                    regvalue[i * 8 + 5] = (byte)((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.RegValue[i] >> 8);
                    regvalue[i * 8 + 6] = (byte)(scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).VRedProperty.RegValue[i];
                    regvalue[i * 8 + 7] = (byte)((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).VRedProperty.RegValue[i] >> 8);
                    // At indices 24, 25 and 26, bit 1 of the VRed low byte is forced from the red,
                    // green and blue first-sweep dark compensation flags, overriding what the VRed
                    // register held there. Index 27 forces bit 0 from the red advanced-mode flag,
                    // a step the ICN2065 branch below does not have.
                    if (i == 24)
                    {
                        if ((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                        {
                            regvalue[i * 8 + 6] = (byte)((regvalue[i * 8 + 6] & 0xfd) | 0x02);
                        }
                        else
                        {
                            regvalue[i * 8 + 6] = (byte)(regvalue[i * 8 + 6] & 0xfd);
                        }
                    }
                    if (i == 25)
                    {
                        if ((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                        {
                            regvalue[i * 8 + 6] = (byte)((regvalue[i * 8 + 6] & 0xfd) | 0x02);
                        }
                        else
                        {
                            regvalue[i * 8 + 6] = (byte)(regvalue[i * 8 + 6] & 0xfd);
                        }
                    }
                    if (i == 26)
                    {
                        if ((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                        {
                            regvalue[i * 8 + 6] = (byte)((regvalue[i * 8 + 6] & 0xfd) | 0x02);
                        }
                        else
                        {
                            regvalue[i * 8 + 6] = (byte)(regvalue[i * 8 + 6] & 0xfd);
                        }
                    }
                    if (i == 27)
                    {
                        if ((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.IsAdvancedMode)
                        {
                            regvalue[i * 8 + 6] = (byte)((regvalue[i * 8 + 6] & 0xfe) | 0x01);
                        }
                        else
                        {
                            regvalue[i * 8 + 6] = (byte)(regvalue[i * 8 + 6] & 0xfe);
                        }
                    }
                }
            }
            else if (scanbdprop.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
            {
                regvalue = new byte[ChipICN2065ExtendProperty.RegLength * 8];
                for (int i = 0; i < ChipICN2065ExtendProperty.RegLength; i++)
                {
                    regvalue[i * 8] = (byte)(scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.RegValue[i];
                    regvalue[i * 8 + 1] = (byte)((scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.RegValue[i] >> 8);
                    regvalue[i * 8 + 2] = (byte)(scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.RegValue[i];
                    regvalue[i * 8 + 3] = (byte)((scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.RegValue[i] >> 8);
                    regvalue[i * 8 + 4] = (byte)(scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.RegValue[i];
                    regvalue[i * 8 + 5] = (byte)((scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.RegValue[i] >> 8);
                    regvalue[i * 8 + 6] = (byte)(scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).VRedProperty.RegValue[i];
                    regvalue[i * 8 + 7] = (byte)((scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).VRedProperty.RegValue[i] >> 8);
                    if (i == 24)
                    {
                        if ((scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                        {
                            regvalue[i * 8 + 6] = (byte)((regvalue[i * 8 + 6] & 0xfd) | 0x02);
                        }
                        else
                        {
                            regvalue[i * 8 + 6] = (byte)(regvalue[i * 8 + 6] & 0xfd);
                        }
                    }
                    if (i == 25)
                    {
                        if ((scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                        {
                            regvalue[i * 8 + 6] = (byte)((regvalue[i * 8 + 6] & 0xfd) | 0x02);
                        }
                        else
                        {
                            regvalue[i * 8 + 6] = (byte)(regvalue[i * 8 + 6] & 0xfd);
                        }
                    }
                    if (i == 26)
                    {
                        if ((scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                        {
                            regvalue[i * 8 + 6] = (byte)((regvalue[i * 8 + 6] & 0xfd) | 0x02);
                        }
                        else
                        {
                            regvalue[i * 8 + 6] = (byte)(regvalue[i * 8 + 6] & 0xfd);
                        }
                    }
                }
            }
        }

        private byte GetSendByte(float value, bool preByte = true)
        {
            // Splits a float into bytes. With preByte, the integer part is truncated toward zero
            // and parsed, so 12.7 gives 12. Otherwise the fraction is formatted to three decimals,
            // its first two characters are removed and the next two digits kept, so 12.345 gives
            // 34. A fraction that rounds up, such as 0.9996, formats as 1.000 and yields 0.
            // Negative or out-of-range values make byte.Parse throw.
            string valueStr = ((int)value).ToString("0");
            if (preByte)
            {
                return byte.Parse(valueStr);
            }
            else
            {
                string valueAfterPointStr = (value - (int)value).ToString("0.000").Remove(0, 2).Substring(0, 2);
                return byte.Parse(valueAfterPointStr);
            }
        }

        private byte[] GetCabinetByteInfo(Common.CabinetInfomation cabinetInfo)
        {
            // Packs cabinet data into 16 bytes: integer and two-digit fractional bytes for weight,
            // power, voltage, width and height, then pixel width and height as big-endian 16-bit
            // values (320 gives 0x01, 0x40), then two zero bytes. If any conversion throws, the
            // bytes filled so far are returned with the rest left zero.
            byte[] data = new byte[16];
            try
            {
                data[0] = Convert.ToByte(GetSendByte(cabinetInfo.Weight));//整数部分
                data[1] = Convert.ToByte(GetSendByte(cabinetInfo.Weight, false));//小数部分
                data[2] = Convert.ToByte(GetSendByte(cabinetInfo.Power));//整数部分
                data[3] = Convert.ToByte(GetSendByte(cabinetInfo.Power, false));//小数部分
                data[4] = Convert.ToByte(GetSendByte(cabinetInfo.Voltage));//整数部分
                data[5] = Convert.ToByte(GetSendByte(cabinetInfo.Voltage, false));//小数部分
                data[6] = Convert.ToByte(GetSendByte(cabinetInfo.Width));//整数部分
                data[7] = Convert.ToByte(GetSendByte(cabinetInfo.Width, false));//小数部分
                data[8] = Convert.ToByte(GetSendByte(cabinetInfo.Height));//整数部分
                data[9] = Convert.ToByte(GetSendByte(cabinetInfo.Height, false));//小数部分
                data[10] = (byte)(cabinetInfo.PixelWidth >> 8);
                data[11] = (byte)cabinetInfo.PixelWidth;
                data[12] = (byte)(cabinetInfo.PixelHeight >> 8);
                data[13] = (byte)cabinetInfo.PixelHeight;
                data[14] = 0;
                data[15] = 0;
                return data;
            }
            catch
            {
                return data;
            }
        }

        /// <summary> 发送译码参数  /// </summary>
        private bool SendDecodeParam(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr, out string tag)
        {
            // A null property or extension, or an empty command list, sends nothing and returns
            // true. Each command's address is LowAddress | HightAddress << 16, and the first
            // failed write returns false with tag set.
            if (_scanBdProperty != null && _scanBdProperty.DecodeChipParamExtendProp != null)
            {
                List<ScanParamRegisterSendCmd> scanParamRegisterSendCmdsList = _scanBdProperty.DecodeChipParamExtendProp.GetDecodeParamSendList();
                if (scanParamRegisterSendCmdsList != null && scanParamRegisterSendCmdsList.Count > 0)
                {
                    foreach (ScanParamRegisterSendCmd scanParamRegisterSendCmd in scanParamRegisterSendCmdsList)
                    {
                        if (!SendRequestWritePack(0, DataType.Struct,
                                                  _selectedPortName, DeviceTypes.Scanner,
                                                  senderAddr, portAddr, scanBdAddr,
                                                  (uint)(scanParamRegisterSendCmd.Address.LowAddress
                                                         | scanParamRegisterSendCmd.Address.HightAddress << 16),
                                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                  tag = @"SendDecodeParams", bBroadcast,
                                                  scanParamRegisterSendCmd.ScanParamDataBytes,"")
                            )
                        {
                            return false;
                        }
                    }
                }
            }
            tag = null;
            return true;
        }

        /// <summary>
        /// Central write routine with three outcomes. Recording stores delay, address and data
        /// without sending. Otherwise a file aimed at the scan board run-line table or the
        /// three-byte physical table, with the global accelerate flag on, takes the accelerated
        /// sequence, and everything else goes to CommonSendCommand. The commPort and deviceType
        /// arguments matter only on the accelerated path; the plain path sends on _selectedPortName
        /// to DeviceTypes.Scanner.
        /// </summary>
        private bool SendRequestWritePack(int delayMillisecond, DataType dataType, string commPort,
                                      DeviceTypes deviceType, byte senderIndex,
                                      byte portIndex, ushort scanBdIndex, uint addr,
                                      int timeout, string strTag, bool bBroadcast, byte[] data, string fileNameWithPath = "", int offset = 0, byte reserved2=0)
        {
            //将参数记录，不下发
            if (_isRecordNoSend)
            {
                ScanBdRecordNoSendParams scanBdParams = new ScanBdRecordNoSendParams();
                scanBdParams.DelayMillisecond = delayMillisecond;
                scanBdParams.ScanBdAddr = addr;
                // Struct data is stored by reference. A data type other than Struct or File leaves
                // ParamsData null.
                if (dataType == DataType.Struct)
                {
                    scanBdParams.ParamsData = data;
                }
                else if (dataType == DataType.File)
                {
                    // File data is read from disk at record time. A read failure is logged,
                    // nothing is recorded, and the false result fails the calling step.
                    try
                    {
                        CustomTransform.Delay(50, 1);//等待文件保存成功
                        using (FileStream fs = new FileStream(fileNameWithPath, FileMode.Open, FileAccess.Read,
                            FileShare.ReadWrite))
                        {
                            // The file is read from the offset on, so a recorded file entry holds
                            // the bytes on disk at that moment.
                            byte[] buffer = new byte[fs.Length - offset];
                            fs.Seek(offset, SeekOrigin.Begin);
                            fs.Read(buffer, 0, buffer.Length);
                            scanBdParams.ParamsData = buffer;
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemLogCtrl.Info("ScannerPropertyWriterNew:OnWriteCompleteRequest:SendRequestWritePackNew：" + ex.Message + ":" + ex.StackTrace);
                        return false;
                    }
                }
                ScanBdRdNoSendParamsList.Add(scanBdParams);
                return true;
            }
            else
            {
                //加速下发仅用于扫描板运行线表与3字节物理点表
                if (dataType == DataType.File && global::LCT.Global.Global.CommonGlobal.IsScanboardAccelerateSend
                    && (addr == AddressMapping.ScanBoardRunLineTableAddr
                        || addr == TGDataManager.AddressMappingScanner.Sender_ThreeBytePhysicalTableData))
                {
                    // The three-byte physical table uploads as LargeTable and the run-line table
                    // as SmallTable.
                    TGDataManager.UploadDataType acceleratedDataType = addr == TGDataManager.AddressMappingScanner.Sender_ThreeBytePhysicalTableData
                        ? TGDataManager.UploadDataType.LargeTable
                        : TGDataManager.UploadDataType.SmallTable;
                    bool isRunLineAccelerated = false;
                    // Before the accelerated sequence, the value 1 is written to a sender register
                    // with the indices set to 255, 255 and 65535, and its result is ignored. The
                    // finally block writes 0 to the same register even if the sequence throws.
                    SendScannerRegisterByteForRunLine(new ScannerRegisterByteForRunLineContext
                        {
                            CommPort = commPort,
                            DeviceType = DeviceTypes.Sender,
                            SenderIndex = 255,
                            PortIndex = 255,
                            ScanBdIndex = 65535,
                            IsBroadcast = bBroadcast,
                            RegAddr = 33554921,
                            Value = 1,
                            Tag = "SendToSenderSpeedCmd_Open",
                            Reserved2 = reserved2
                        });
                    try
                    {
                        isRunLineAccelerated = SendAcceleratedScanBoardRunLineTable(new AcceleratedScanBoardRunLineTableContext
                            {
                                CommPort = commPort,
                                DeviceType = deviceType,
                                SenderIndex = senderIndex,
                                PortIndex = portIndex,
                                ScanBdIndex = scanBdIndex,
                                Timeout = timeout,
                                StrTag = strTag,
                                IsBroadcast = bBroadcast,
                                FileNameWithPath = fileNameWithPath,
                                Offset = offset,
                                Reserved2 = reserved2,
                                UploadDataType = acceleratedDataType
                            });
                    }
                    finally
                    {
                        SendScannerRegisterByteForRunLine(new ScannerRegisterByteForRunLineContext
                            {
                                CommPort = commPort,
                                DeviceType = DeviceTypes.Sender,
                                SenderIndex = 255,
                                PortIndex = 255,
                                ScanBdIndex = 65535,
                                IsBroadcast = bBroadcast,
                                RegAddr = 33554921,
                                Value = 0,
                                Tag = "SendToSenderSpeedCmd_Close",
                                Reserved2 = reserved2
                            });
                    }

                    // A failed accelerated send is logged with its address and tag and returned as
                    // false; the write is not retried through the plain path.
                    if (!isRunLineAccelerated)
                    {
                        SystemLogCtrl.Error($"ScannerPropertyWriterNew:SendRequestWritePack 加速下发失败, addr=0x{addr:X8}, tag={strTag}");
                    }
                    return isRunLineAccelerated;
                }
                // The plain path passes the address as int together with the data or file name and
                // offset.
                return ApplicationService.Instance().CommonSendCommand(_systemType, dataType, _selectedPortName, DeviceTypes.Scanner, senderIndex,
                                                 portIndex, scanBdIndex, (int)addr, timeout, strTag, bBroadcast, data, fileNameWithPath, offset,
                                                 reserved2);
            }
        }

        private bool SendAcceleratedScanBoardRunLineTable(AcceleratedScanBoardRunLineTableContext ctx)
        {
            // Runs seven steps in a fixed order: set the accelerate enable register to 2, set the
            // upload type, prepare reception with 5, and transfer the file. It then writes 0 to
            // the prepare, upload-type and enable registers, in reverse order. A failing step only
            // clears ok, so the clearing steps still run, and the result is false if any step
            // failed.
            bool ok = true;
            if (!SendScannerRegisterByteForRunLine(ctx, 33554807, 2, "SetFpgaAccelerateEnable_RunLine"))
            {
                ok = false;
            }

            if (!SendScannerRegisterByteForRunLine(ctx, 33554811, (byte)ctx.UploadDataType, "SetUploadType_RunLine"))
            {
                ok = false;
            }

            if (!SendScannerRegisterByteForRunLine(ctx, 16777396, 5, "PrepareReceiveAcceleratedRunLine"))
            {
                ok = false;
            }

            // A short pause between the prepare write and the file transfer.
            CustomTransform.Delay(50, 1);
            // The file goes to a fixed address rather than the caller's address. The caller's
            // routing, timeout, tag, file path, offset and reserved byte are kept.
            if (!ApplicationService.Instance().CommonSendCommand(_systemType, DataType.File, ctx.CommPort, ctx.DeviceType, ctx.SenderIndex,
                                                    ctx.PortIndex, ctx.ScanBdIndex, 838860800, ctx.Timeout, ctx.StrTag,
                                                    ctx.IsBroadcast, null, ctx.FileNameWithPath, ctx.Offset, ctx.Reserved2))
            {
                ok = false;
            }

            if (!SendScannerRegisterByteForRunLine(ctx, 16777396, 0, "CompleteReceiveAcceleratedRunLine"))
            {
                ok = false;
            }

            if (!SendScannerRegisterByteForRunLine(ctx, 33554811, 0, "ClearUploadType_RunLine"))
            {
                ok = false;
            }

            if (!SendScannerRegisterByteForRunLine(ctx, 33554807, 0, "ClearFpgaAccelerateEnable_RunLine"))
            {
                ok = false;
            }

            return ok;
        }

        private bool SendScannerRegisterByteForRunLine(AcceleratedScanBoardRunLineTableContext accelerated,
                                                          uint regAddr, byte value, string tag)
        {
            // Reuses the routing and reserved byte of the accelerated context to write one
            // register byte with the given tag.
            return SendScannerRegisterByteForRunLine(new ScannerRegisterByteForRunLineContext
                {
                    CommPort = accelerated.CommPort,
                    DeviceType = accelerated.DeviceType,
                    SenderIndex = accelerated.SenderIndex,
                    PortIndex = accelerated.PortIndex,
                    ScanBdIndex = accelerated.ScanBdIndex,
                    IsBroadcast = accelerated.IsBroadcast,
                    RegAddr = regAddr,
                    Value = value,
                    Tag = tag,
                    Reserved2 = accelerated.Reserved2
                });
        }

        private bool SendScannerRegisterByteForRunLine(ScannerRegisterByteForRunLineContext ctx)
        {
            // Sends a single byte as struct data with the simple-command timeout and no file; the
            // address is cast to int for CommonSendCommand.
            return ApplicationService.Instance().CommonSendCommand(_systemType, DataType.Struct, ctx.CommPort,
                                                    ctx.DeviceType, ctx.SenderIndex,
                                                    ctx.PortIndex, ctx.ScanBdIndex, (int)ctx.RegAddr,
                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, ctx.Tag,
                                                    ctx.IsBroadcast, new[] { ctx.Value }, "", 0, ctx.Reserved2);
        }
    }
}
