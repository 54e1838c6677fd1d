/*
 * Writes LED scan-board parameters to hardware over the selected port, or records the writes it
 * would make in a list instead. SendParametersToAllScanBd takes one of two paths. When
 * ChipDataMaker knows the driver chip, it delegates to a ScannerPropertyAccessorNew. Otherwise,
 * for each board in ScanBdPosList, it runs SendParametersToScanBoardGroup, then
 * SendRecaculateParams, then a busy-wait. The group method issues a fixed sequence of register and
 * file writes through SendRequestWritePack and returns a TimeOut result named after the first step
 * that fails. SendRequestWritePack either calls ApplicationService.CommonSendCommand or, when
 * recording, appends the address, delay and bytes to ScanBdRdNoSendParamsList.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Log;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.SupperDisplayConstruct;

// ReSharper disable once CheckNamespace
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// The class inherits _selectedPortName from HWConfigAccessorBase, whose constructor is given
    /// null and the port name, and every live write here goes to that port. One instance keeps
    /// mutable state across calls: the shared scan-board property, the per-chip data objects and
    /// the record list. A later call can therefore see values that an earlier call changed.
    /// </summary>
    public class ScannerPropertyWriterNew : HWConfigAccessorBase
    {
        #region 成员

        /// <summary>
        /// 驱动型号信息
        /// </summary>
        private readonly Nova.Lct.Framework.Common.SoftwareSystemType _systemType = SoftwareSystemType.Holmes;

        /// <summary>
        /// 扫描板属性类表
        /// </summary>
        private List<ScanBoardPosition> _scanBdPosList = null;

        /// <summary>
        /// 是否为智能模式
        /// </summary>
        private bool _isSmartMode = false;

        /// <summary>
        /// 是否智能(不发送内容不动)
        /// </summary>
        private bool _isSmartNoSend = false;

        /// <summary>
        /// 扫描板数据类型
        /// </summary>
        private ScanBoardDataType _scanBoardDataType = ScanBoardDataType.OeData;

        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 是否移位组数参数回读值
        /// </summary>
        private readonly bool _isGroupParams = true;

        /// <summary>
        /// 芯片属性集
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict = null;

        /// <summary>
        /// 特殊异形柜信息
        /// </summary>
        private readonly IrRegularCabinetProperty _irCabinetInfo = null;


        /// <summary>
        /// 是否是测试状态
        /// </summary>
        private bool _isTestMode = false;

        /// <summary>
        ///  是否清灰斑功能
        /// </summary>
        public bool IsClearGhost = true;

        /// <summary>
        ///  是否是校正状态
        /// </summary>
        public bool IsInCalibration = false;

        /// <summary>
        /// 最小0E值
        /// </summary>
        private readonly int _minOE = 100;

        /// <summary>
        /// 扫描箱发送重算参数超时
        /// </summary>
        private readonly int _sendRecaculateTimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;

        /// <summary>
        /// 是否录制时不发指令
        /// </summary>
        private bool _isRecordNoSend = false;

        /// <summary>
        /// 660文件的FileID
        /// </summary>
        public uint Config660FileID = 0;

        //芯片的专有数据
        private readonly LS9960Data _ls9960Data = new LS9960Data();
        /// <summary>
        /// Each per-chip data object starts as a fresh instance. The constructor replaces it with a
        /// clone from the scan-board property when that property carries one. The LS9918 object
        /// also serves as scratch space: for LS9929, LS9935, LS9926 and LS9930 boards, the group
        /// send overwrites its PmData and DmFirstData, and those values stay in it for later calls
        /// on this instance.
        /// </summary>
        private readonly LS9918Data _ls9918Data = new LS9918Data();
        /// <summary>
        /// The LS9929, LS9935, LS9926 and LS9930 objects supply PmData, DmFirstData, DmSecondData
        /// and DmThridData to the shared LS99xx branch of the group send. Each also supplies its
        /// own OE array to the later OE write.
        /// </summary>
        private readonly LS9929Data _ls9929Data = new LS9929Data();
        private readonly LS9935Data _ls9935Data = new LS9935Data();
        private readonly LS9926Data _ls9926Data = new LS9926Data();
        private readonly LS9930Data _ls9930Data = new LS9930Data();

        //接收卡参数获取
        private readonly ScannerPropertyAccessorNew _accessorNew = null;

        //录制时不发指令
        private List<ScanBdRecordNoSendParams> _scanBdRdNoSendParamsList = new List<ScanBdRecordNoSendParams>();

        #endregion

        #region 属性

        /// <summary>
        /// 扫描板属性类表
        /// </summary>
        public List<ScanBoardPosition> ScanBdPosList
        {
            // SendParametersToAllScanBd reads Count on this list without a null check, so the list
            // must be set before that call. A null list throws there, and the catch turns the
            // exception into a TimeOut result.
            get => _scanBdPosList;
            // The list is stored by reference and placed as is into ScanDBAccessParams, so entries
            // added to it after assignment are seen by the next send.
            set => _scanBdPosList = value;
        }

        /// <summary>
        /// 是否为智能模式
        /// </summary>
        public bool IsSmartMode
        {
            // Used on both paths. It is copied into ScanDBAccessParams and passed as isSmartMode
            // to the group send. There, true skips the leading 0x20 self-test-mode write and adds
            // zero-byte writes to ScaleInfoAddr and GenLinearScanBoardRunLineTableAddr. False
            // turns on IsEnableOtherRefreshNumParams and allows the group-swap and cabinet writes.
            get => _isSmartMode;
            set => _isSmartMode = value;
        }

        /// <summary>
        /// 是否智能不发送信息不动
        /// </summary>
        public bool IsSmartNoSend
        {
            // Passed as isSendSomeScanbdParam to the group send, where it adds the monitor
            // group-swap, cabinet-info and save-cabinet writes, but only together with non-smart
            // mode. It is also copied into ScanDBAccessParams on the delegated path.
            get => _isSmartNoSend;
            set => _isSmartNoSend = value;
        }

        /// <summary>
        /// 扫描板数据类型
        /// </summary>
        public ScanBoardDataType ScanBoardDataType
        {
            // Defaults to OeData. When Global.LedDisplyTypeValue is Fine, Video selects only the
            // irregular run-line block of the group send, and any other value selects the two
            // remaining blocks. On other display types this value only decides whether the
            // old-address run-line file is sent, which happens for OeData only.
            get => _scanBoardDataType;
            set => _scanBoardDataType = value;
        }

        /// <summary>
        /// When this is NSRCardRA1616, NSSCARDA502 or NSRCARDA830, the per-board loop exits right
        /// after the first board's recalculate step. Later entries of ScanBdPosList are not
        /// written, and no busy-wait runs.
        /// </summary>
        public NSCardType hwCardType { get; set; }

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBoardProp
        {
            // Returns and replaces the same object that the group send changes in place, for
            // example EliminateMode, ICNumber and IsEnableOtherRefreshNumParams. A replacement
            // does not refresh the per-chip LS data objects, which are read from the property only
            // in the constructor.
            get { return _scanBdProperty; }
            set { _scanBdProperty = value; }
        }

        /// <summary>
        /// 是否发送Gammad带扩展信息
        /// </summary>
        private bool _isSendGammaEx = false;
        /// <summary>
        /// Read only on the delegated path, where it is copied onto the accessor just before
        /// SendParametersToAllScanBd. The direct path and SendGammaParame do not consult it.
        /// </summary>
        public bool IsSendGammaEx
        {
            get { return _isSendGammaEx; }
            set { _isSendGammaEx = value; }
        }

        /// <summary>
        /// 是否是测试状态
        /// </summary>
        public bool IsTestMode
        {
            // Write-only. True skips the busy-wait after each board on the direct path, and the
            // value is copied onto the accessor on the delegated path.
            set { _isTestMode = value; }
        }

        /// <summary>
        /// 是否 录制时不发送指令
        /// </summary>
        public bool IsRecordNoSend
        {
            // When true, every write is recorded instead of sent. The start and end special
            // packets, the wait around the recalculate write and the busy-wait are all skipped.
            // Each group send clears the record list first while this is set.
            get { return _isRecordNoSend; }
            set { _isRecordNoSend = value; }
        }

        /// <summary>
        /// Holds the recorded writes in order. On the direct path each board's group send clears
        /// the list, so after the loop it holds the group writes of the last board written,
        /// followed by that board's recalculate write. On the delegated path the same list object
        /// is handed to the accessor.
        /// </summary>
        public List<ScanBdRecordNoSendParams> ScanBdRdNoSendParamsList
        {
            get { return _scanBdRdNoSendParamsList; }
            set { _scanBdRdNoSendParamsList = value; }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="systemType"></param>
        /// <param name="scanBdProperty"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="minOE"></param>
        public ScannerPropertyWriterNew(SoftwareSystemType systemType, ScanBoardProperty scanBdProperty, string selectedPortName, int minOE, Dictionary<ChipType, ChipInfo> chipBuildInAttributeDict, IrRegularCabinetProperty irCabinetInfo, List<ILEDDisplayInfo> lEDDisplayInfos = null)
            : base(null, selectedPortName)
        {
            // Overrides the Holmes default. This system type is used for the live sends, the
            // special packets and the busy-waits, but not for the accessor, which is built with
            // Jupiter below.
            _systemType = systemType;
            _scanBdProperty = scanBdProperty;
            // The minimum OE value feeds ScanBdPropertyExchanged, GetOEData and
            // ScanDBAccessParams.MinOE.
            _minOE = minOE;
            // The chip attribute dictionary is read only by GetDriverChipCurrentGainData in the
            // current-gain step of the group send.
            _chipBuildInAttributeDict = chipBuildInAttributeDict;
            // Only forwarded in ScanDBAccessParams on the delegated path. The direct path uses the
            // property's own IrCabinetProp instead.
            _irCabinetInfo = irCabinetInfo;
            // scanBdProperty must not be null, since its chip data members are read here. Each
            // field is replaced with Clone() cast by "as", so a clone of another type would leave
            // the field null. A member that is null on the property leaves the fresh default
            // instance in place.
            if (scanBdProperty.LS9960Data != null) _ls9960Data = scanBdProperty.LS9960Data.Clone() as LS9960Data;
            if (scanBdProperty.LS9918Data != null) _ls9918Data = scanBdProperty.LS9918Data.Clone() as LS9918Data;
            if (scanBdProperty.LS9929Data != null) _ls9929Data = scanBdProperty.LS9929Data.Clone() as LS9929Data;
            if (scanBdProperty.LS9935Data != null) _ls9935Data = scanBdProperty.LS9935Data.Clone() as LS9935Data;
            if (scanBdProperty.LS9926Data != null) _ls9926Data = scanBdProperty.LS9926Data.Clone() as LS9926Data;
            if (scanBdProperty.LS9930Data != null) _ls9930Data = scanBdProperty.LS9930Data.Clone() as LS9930Data;

            // The accessor is built once and reused for every delegated send. Its SystemType is
            // fixed to Jupiter whatever systemType was passed, and LedDisplay is null when the
            // optional argument is left out.
            _accessorNew = new ScannerPropertyAccessorNew() { SystemType = SoftwareSystemType.Jupiter, LedDisplay = lEDDisplayInfos };
            
        }
#endregion

        #region MyRegion
        /// <summary>
        /// 发送Gammad带扩展信息
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public ResultData SendGammaParame(object[] args)
        {
            // Returns Success for any args without sending anything to the hardware.
            ResultData resultData = new ResultData();
            resultData.ReplyPackageResult = ReplyPackageResult.Success;
            return resultData;
        }

        /// <summary>
        /// 向扫描板发送参数
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public ResultData SendParametersToAllScanBd(object[] args)
        {
            // Any exception from either path is logged and reported as TimeOut by the catch at the
            // end. This includes exceptions from the chip helpers, the Convert calls and a null
            // list.
            try
            {
                // Starts as Success, so an empty ScanBdPosList returns Success with nothing sent.
                ResultData resultData = new ResultData { ReplyPackageResult = ReplyPackageResult.Success };
                if (_scanBdPosList.Count != 0)
                {
                    // The result of FirstPointPosInScanIsValid for the module's NewScanABCDCode
                    // and ScanType is stored before the path is chosen. Both the accessor and the
                    // direct group send therefore see the updated ScanSequenceAdjustEn on the
                    // shared property.
                    _scanBdProperty.ScanSequenceAdjustEn = CommonCaculator.FirstPointPosInScanIsValid(this._scanBdProperty.StandardLedModuleProp.NewScanABCDCode, _scanBdProperty.StandardLedModuleProp.ScanType);
                    // A non-null ChipInfo for the driver chip selects the delegated path.
                    // Otherwise the direct per-board path below writes each board itself.
                    if (ChipDataMaker.GetChipInfo(_scanBdProperty.StandardLedModuleProp.DriverChipType) != null)
                    {
                        // Packs the writer's settings into one parameter object. The list and the
                        // property are reference types, so the accessor works on the same objects
                        // as this writer.
                        ScanDBAccessParams param = new ScanDBAccessParams()
                        {
                            IrCabinetInfo = _irCabinetInfo,
                            IsGroupParams = _isGroupParams,
                            IsRecordNoSend = _isRecordNoSend,
                            IsSmartMode = IsSmartMode,
                            MinOE = _minOE,
                            ScanBdPosList = _scanBdPosList,
                            SelectPortName = _selectedPortName,
                            ScanBdProperty = _scanBdProperty,
                            IsSmartNoSend = IsSmartNoSend
                        };

                        // These three values are pushed onto the long-lived accessor right before
                        // each call, so it sees the writer's current settings. The record list
                        // handed over is the same object this writer exposes.
                        _accessorNew.IsTestMode = _isTestMode;
                        _accessorNew.IsSendGammaEx = this._isSendGammaEx;//是否扩展cmd固件发送数据
                        _accessorNew.ScanBdRdNoSendParamsList = this._scanBdRdNoSendParamsList;
                        // The third argument is always false here, and the accessor's result is
                        // returned unchanged.
                        resultData = _accessorNew.SendParametersToAllScanBd(param, this._scanBoardDataType, false);
                    }
                    else
                    {
                        byte[] data;
                        if (_scanBdProperty.IsIrRegular)
                        {
                            // For irregular cabinets, GetPointTableData2 runs once for all boards,
                            // before the pause and the loop, and receives the shared property by
                            // ref.
                            ScannerPropertyDataProcess.Instance.GetPointTableData2(out data, ref _scanBdProperty);
                        }

                        // The pause runs once before the first board is written, whether or not
                        // the irregular point table was prepared.
                        CustomTransform.Delay(500, 10);

                        // Boards are written one at a time in list order. A failure in the group
                        // send or the recalculate step ends the loop, and that failure is
                        // returned.
                        for (int i = 0; i < _scanBdPosList.Count; i++)
                        {
                            // _isGroupParams is readonly, initialised to true and not changed by
                            // the constructor, so this body runs for every entry.
                            if (_isGroupParams)
                            {
                                // -1 and 255 both map to 255, and any other sender index is cast
                                // to a byte. Example: SenderIndex 2 gives 2, and SenderIndex -1
                                // gives 255.
                                byte senderIndex = ( byte )(_scanBdPosList[ i ].SenderIndex != -1 && _scanBdPosList[ i ].SenderIndex != 255 ? _scanBdPosList[ i ].SenderIndex : 255);
                                // The port index is kept only when both the sender and the port
                                // are real indexes; otherwise it is 255. Example: sender 1, port 3
                                // gives 3; sender -1, port 3 gives 255; sender 1, port -1 gives
                                // 255.
                                byte portIndex = ( byte )(_scanBdPosList[ i ].SenderIndex != -1 && _scanBdPosList[ i ].SenderIndex != 255 && _scanBdPosList[ i ].PortIndex != -1 && _scanBdPosList[ i ].PortIndex != 255 ? _scanBdPosList[ i ].PortIndex : 255);
                                // The board index is kept only when the sender, port and board are
                                // all real indexes; otherwise it is 65535. Example: sender 1, port
                                // 2, board 7 gives 7, while sender 1, port 255, board 7 gives
                                // 65535.
                                ushort scanBdIndex = ( ushort )(_scanBdPosList[ i ].SenderIndex != -1 && _scanBdPosList[ i ].PortIndex != -1 && _scanBdPosList[ i ].ScanBdIndex != -1 && _scanBdPosList[ i ].SenderIndex != 255 && _scanBdPosList[ i ].PortIndex != 255 && _scanBdPosList[ i ].ScanBdIndex != 65535 ? _scanBdPosList[ i ].ScanBdIndex : 65535);
                                // Sends to a single address with broadcast off. IsSmartNoSend is
                                // what turns on the group-swap and cabinet writes inside the group
                                // send.
                                resultData = SendParametersToScanBoardGroup(IsSmartMode, false, senderIndex, portIndex, scanBdIndex,
                                    IsSmartNoSend, this.ScanBoardDataType);
                                // A failed board stops the loop, so boards after it receive
                                // nothing and resultData carries the failing step's tag.
                                if (resultData.ReplyPackageResult != ReplyPackageResult.Success)
                                {
                                    break;
                                }
                                // The recalculate step follows every successful group send, using
                                // the same sender, port and board triple.
                                resultData = SendRecaculateParams(false, senderIndex, portIndex, scanBdIndex);
                                if (resultData.ReplyPackageResult != ReplyPackageResult.Success)
                                {
                                    break;
                                }

                                // For these card types only the first board in the list is
                                // written, and the busy-wait below is not reached.
                                if (hwCardType == NSCardType.NSRCardRA1616 || hwCardType == NSCardType.NSSCARDA502 || hwCardType == NSCardType.NSRCARDA830) break;
                                // In test or record mode nothing waits for the board; in record
                                // mode nothing was sent in the first place.
                                if (!_isTestMode && !_isRecordNoSend)
                                {
                                    // The sentinel test and the addressed busy-wait both use the
                                    // entry just written.
                                    if (_scanBdPosList[i].SenderIndex == -1 || _scanBdPosList[i].SenderIndex == 255)
                                    {
                                        // The sentinel case waits on the whole port with the
                                        // 60000, 400 and 100 arguments. Its result replaces
                                        // resultData, but the loop does not test it, so it becomes
                                        // the return value only when this is the last board.
                                        resultData = ApplicationService.Instance().CheckOneComScannerIsFree(_systemType,
                                            _selectedPortName, 60000, 400, 100);
                                    }
                                    else
                                    {
                                        // Convert.ToByte and Convert.ToUInt16 throw
                                        // OverflowException for values outside their range, such
                                        // as a PortIndex of -1, and the catch then reports
                                        // TimeOut. As in the sentinel case, this result is
                                        // returned only for the last board.
                                        resultData = ApplicationService.Instance().CheckScannerIsFree(_systemType,
                                            _selectedPortName, Convert.ToByte(_scanBdPosList[i].SenderIndex),
                                            Convert.ToByte(_scanBdPosList[i].PortIndex),
                                            Convert.ToUInt16(_scanBdPosList[i].ScanBdIndex), 30000, 400, 20);
                                    }
                                }
                            }
                        }
                    }
                }

                // Returns the last assigned result. That is a failure that stopped the loop, the
                // last busy-wait result, the last recalculate result for the early-exit card
                // types, or the initial Success.
                return resultData;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                ResultData resultData = new ResultData();
                // Every exception type is reported the same way, as TimeOut with no message.
                resultData.ReplyPackageResult = ReplyPackageResult.TimeOut;
                return resultData;
            }
        }

        /// <summary>
        /// Runs up to three blocks, chosen by Global.LedDisplyTypeValue and scanBoardDataType. On a
        /// non-Fine display all three run. On a Fine display, Video runs only the middle irregular
        /// run-line block, and any other data type runs the first and last blocks. The first write
        /// that returns false ends the method with TimeOut and a message of the step tag plus
        /// "_TimeOut", e.g. "SetOETable_TimeOut". Success is returned only when every attempted
        /// write succeeded.
        /// </summary>
        private ResultData SendParametersToScanBoardGroup(bool isSmartMode, bool bBroadcast, byte senderAddr,
            byte portAddr, ushort scanBdAddr, bool isSendSomeScanbdParam, ScanBoardDataType scanBoardDataType)
        {
            // In record mode each group send starts with an empty record list. The list ends up
            // holding this board's writes plus whatever the recalculate step appends after this
            // method returns.
            if (_isRecordNoSend)
            {
                ScanBdRdNoSendParamsList.Clear();
            }

            // Each call assigns strTag inside its argument list. Arguments are evaluated before
            // the call runs, so after a failed write strTag already names that step.
            string strTag;
            // Equivalent to: the display is not Fine, or the data type is not Video. The last
            // block uses the same test.
            if (Global.LedDisplyTypeValue != (int)LEDDisplyType.Fine ||
                Global.LedDisplyTypeValue == (int)LEDDisplyType.Fine &&
                scanBoardDataType != ScanBoardDataType.Video)
            {
                // The 0x20 self-test-mode write and the pause after it happen only outside smart
                // mode.
                if (!isSmartMode)
                {
                    // The first argument (25 here) is stored only as DelayMillisecond when
                    // recording; the live send does not receive it. Elsewhere, 0*0 evaluates to 0,
                    // so those writes record no delay.
                    if (!SendRequestWritePack(25, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                        portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.SelfTestModeAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        strTag="SetSelfTestMode", bBroadcast, new byte[] {0x20}))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }

                    CustomTransform.Delay(100, 10);
                }

                // Adjusts the shared property with the minimum OE value and the smart flag before
                // any data below is derived from it.
                ScannerPropertyDataProcess.Instance.ScanBdPropertyExchanged(_minOE, isSmartMode, ref _scanBdProperty);

                // The 22-bit enable byte is written only for boards that support it. Nothing is
                // written to that address otherwise.
                if (_scanBdProperty.Support22BitModel)
                {
                    if (!SendRequestWritePack(50, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                        portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner22bitEnableAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                        strTag="SetScannerxBitEnable", bBroadcast, new byte[] {0x64}))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                }

                CustomTransform.Delay(50, 2);

                // The auto-refresh-rate bytes are built from the shared property while the
                // arguments are evaluated, just before the send.
                if (!SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                    portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.AutoRefreshRateAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strTag="SetScanner_AutoRefreshRate", bBroadcast,
                    ScannerPropertyDataProcess.Instance.GetDataAutoData(isSmartMode, ref _scanBdProperty)))
                {
                    return new ResultData()
                    { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                }

                // A single mode byte from CustomTransform.GetSmartMode, computed from the smart
                // flag, the screen drive type and the driver chip type.
                if (
                   !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                    portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.SmartSetModeAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strTag="SetSmartSetMode", bBroadcast, new[]
                        {
                            CustomTransform.GetSmartMode(isSmartMode, _scanBdProperty.StandardLedModuleProp.ScreenDriveType, _scanBdProperty.StandardLedModuleProp.DriverChipType)
                        }))
                {
                    return new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.TimeOut,
                        ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                    };
                }

                // Set before GetDataSendData so that call sees refresh-number parameters enabled
                // only outside smart mode. The value stays on the shared property after this
                // method returns.
                _scanBdProperty.IsEnableOtherRefreshNumParams = !isSmartMode;

                // A null or empty list skips these writes. Each group's address joins two 16-bit
                // halves: AddrLow 0x0010 with AddrHigh 0x0200 gives 0x02000010. Tags carry the
                // list index, e.g. "SendScannerParams0".
                var sendDataGroupList = ScannerPropertyDataProcess.Instance.GetDataSendData(isSmartMode,
                        ref _scanBdProperty);
                if (sendDataGroupList != null && sendDataGroupList.Count > 0)
                {
                    for (int i = 0; i < sendDataGroupList.Count; i++)
                    {
                        if (
                            !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr,
                                (uint)(sendDataGroupList[i].AddrLow |
                                (sendDataGroupList[i].AddrHigh << 16)),
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                strTag="SendScannerParams" + i, bBroadcast, sendDataGroupList[i].Data))
                        {
                            return new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.TimeOut,
                                ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                            };
                        }
                    }
                }

                // The module channel data is sent as stored on the standard module property.
                if (
                    !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                        portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Module_RemoveChipChannelAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        strTag="SetRemoveChipChannelData", bBroadcast,
                        _scanBdProperty.StandardLedModuleProp.ChannelData))
                {
                    return new ResultData()
                    { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                }
                // A speed of 0 skips the SPI speed write. The mapping is 0.75 to 0x03, 1.5 to
                // 0x02, 3 to 0x00 and 6 to 0x01. Any other non-zero speed leaves data null when it
                // is passed on.
                if (_scanBdProperty.FlashPTopology.FlashWriteSpeed != 0)
                {
                    byte[] data = null;
                    if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 0.75)
                    {
                        data = new byte[] { 0x03 };
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 1.5)
                    {
                        data = new byte[] { 0x02 };
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 3)
                    {
                        data = new byte[] { 0x00 };
                    }
                    else if (_scanBdProperty.FlashPTopology.FlashWriteSpeed == 6)
                    {
                        data = new byte[] { 0x01 };
                    }
                    //下发SPI读写速度配置命令
                    if (!SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                    portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.ScannerSpiSpeedAdjustAddr,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strTag="SetScannerSpiSpeedAdjust", bBroadcast, data))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                }
                // DisplayMode is sent as one byte to a fixed numeric address rather than to a
                // named AddressMapping entry.
                if (
                    !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                    portAddr, scanBdAddr, 0x02000168,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strTag="SendScannerParamsDisplayMode", bBroadcast, new byte[] {_scanBdProperty.DisplayMode}))
                {
                    return new ResultData()
                    { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                }

                // Only the decode types handled below produce data. For any other type
                // decodeCmdData stays null and the decode write is skipped.
                byte[] decodeCmdData = null;
                if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecTypeAuto)
                    || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecTypeLowBrightness)
                    || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecTypeMonitor2))
                {
                    // The starting layout puts EliminateMode from bit 2 up and EliminatePotential
                    // in the low bits; LowBrightness keeps this layout. Example: mode 1, potential
                    // 2 gives (1<<2)|2 = 6.
                    byte data = ( byte )((_scanBdProperty.EliminateMode << 2) | _scanBdProperty.EliminatePotential);
                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecTypeMonitor2)
                    {
                        // Monitor2 sends EliminateMode alone; for example, mode 3 gives 3.
                        data = ( byte ) _scanBdProperty.EliminateMode;
                    }
                    else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecTypeAuto)
                    {
                        // For Auto, a mode of 2 is changed to 0 on the shared property itself, so
                        // the change persists after this call. The byte then puts the mode at bit
                        // 1 and the potential from bit 2 up: mode 1, potential 1 gives 2|4 = 6.
                        if (_scanBdProperty.EliminateMode == 2) _scanBdProperty.EliminateMode = 0;

                        data = ( byte )((_scanBdProperty.EliminateMode << 1) | (_scanBdProperty.EliminatePotential << 2));
                    }

                    decodeCmdData = new[]
                    {
                        data
                    };
                }
                else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecTypeLowBrightness1)
                {
                    // LowBrightness1 examples with level 3: enhanced gives 3 + 0x08 = 0x0B, and
                    // not enhanced gives 0x10 | 3 = 0x13.
                    byte data = 0x00;
                    if (_scanBdProperty.ShadowEliminationEnhancedEnable)
                    {
                        data &= 0x00;
                        data |= ( byte ) (_scanBdProperty.ShadowEliminationPotentialLevel + 0x08);
                    }
                    else
                    {
                        data |= 0x10;
                        data |= _scanBdProperty.ShadowEliminationPotentialLevel;
                    }

                    decodeCmdData = new[] {data};
                }
                else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DecTypeLowBrightness2)
                {
                    // Only the low five bits of StartScan2 are kept: 0x25 becomes 0x05.
                    byte data = ( byte )(_scanBdProperty.StartScan2 & 0x1f);
                    decodeCmdData = new[] { data };
                }

                if (decodeCmdData != null)
                {
                    if (
                        !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.StartAutoLinearTableAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SendScannerParamsDecodeData", bBroadcast, decodeCmdData))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.TimeOut,
                            ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                        };
                    }
                }

                // In smart mode a single zero byte goes to ScaleInfoAddr.
                if (isSmartMode)
                {
                    if (
                        !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.ScaleInfoAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag= "SetScanner_MutiChipRamA", bBroadcast, new byte[1]))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                }

                // For LS9960 the PM array and two DM arrays are written here. Its DmThird and WSP
                // arrays follow in the last block.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    if (
                        !SendRequestWritePack(0*0  , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_DmPMAAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SetScanner_DMPM", bBroadcast,
                            _ls9960Data.PmData))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }

                    if (
                        !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_DmFirstAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SetScanner_DMFirst", bBroadcast,
                            _ls9960Data.DmFirstData))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }

                    if (
                        !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_DmSecondAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SetScanner_DMSecond", bBroadcast,
                            _ls9960Data.DmSecondData))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918
                         || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929
                         || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935
                         || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926
                         || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    // For the other LS99xx chips the arrays go to these addresses: DmSecond to
                    // DmThirdAAddr, DmThird to DmFirstAddr, Pm to DmSecondAddr and DmFirst to
                    // DmWSPAAddr. LS9918 sends only the first half of its PmData and its
                    // DmFirstData, to the last two of those addresses.
                    byte[] pmData = null;
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_LS9918)
                    {
                        byte[] pm = null, dmFirst = null, dmSecond = null, dmThird = null;
                        if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                        {
                            pm = _ls9929Data.PmData;
                            dmFirst = _ls9929Data.DmFirstData;
                            dmSecond = _ls9929Data.DmSecondData;
                            dmThird = _ls9929Data.DmThridData;
                        }
                        else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                        {
                            pm = _ls9935Data.PmData;
                            dmFirst = _ls9935Data.DmFirstData;
                            dmSecond = _ls9935Data.DmSecondData;
                            dmThird = _ls9935Data.DmThridData;
                        }
                        else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                        {
                            pm = _ls9930Data.PmData;
                            dmFirst = _ls9930Data.DmFirstData;
                            dmSecond = _ls9930Data.DmSecondData;
                            dmThird = _ls9930Data.DmThridData;
                        }
                        else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                        {
                            pm = _ls9926Data.PmData;
                            dmFirst = _ls9926Data.DmFirstData;
                            dmSecond = _ls9926Data.DmSecondData;
                            dmThird = _ls9926Data.DmThridData;
                        }

                        // These assignments overwrite the LS9918 object's arrays with the selected
                        // chip's arrays, and the values stay there. The two sends after this inner
                        // block read them back from the LS9918 object.
                        _ls9918Data.PmData = pm;
                        _ls9918Data.DmFirstData = dmFirst;
                        if (
                            !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner,
                                senderAddr, portAddr, scanBdAddr,
                                Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_DmThirdAAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                strTag="SetScanner_DMPM", bBroadcast, dmSecond))
                        {
                            return new ResultData()
                            { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                        }
                        if (
                            !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_DmFirstAddr,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                strTag="SetScanner_DMFirst", bBroadcast, dmThird))
                        {
                            return new ResultData()
                            { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                        }

                        pmData = _ls9918Data.PmData;
                    }
                    else
                    {
                        // Integer halving drops the middle byte of odd lengths: 64 bytes give the
                        // first 32, and 7 bytes give the first 3. PmData must not be null here.
                        pmData = new byte[_ls9918Data.PmData.Length / 2];
                        for (int i = 0; i < _ls9918Data.PmData.Length / 2; i++)
                        {
                            pmData[i] = _ls9918Data.PmData[i];
                        }
                    }

                    if (
                        !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_DmSecondAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SetScanner_DMSecond", bBroadcast, pmData))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                    if (
                        !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_DmWSPAAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SetScanner_DMWSP", bBroadcast, _ls9918Data.DmFirstData))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                }

                // For Chip_GW6808, ChipPropey must be a ChipGW6808ExtendProperty; otherwise the
                // "as" cast yields null and reading ConfigArray throws. A null or empty
                // ConfigArray skips the write.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_GW6808 &&
                    ((_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigArray != null) &&
                    ((_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigArray.Length != 0))
                {
                    if (
                        !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr,
                            Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_MutiChipRamBAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SetScanner_MutiChipRamB", bBroadcast,
                            (_scanBdProperty.ChipPropey as ChipGW6808ExtendProperty).ConfigArray))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                }

                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866_Common
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9866)
                {
                    // ICNumber is three times the number of groups of six shift units, rounded up.
                    // For example, 13 units give (2 + 1) * 3 = 9, and 12 units give 2 * 3 = 6. The
                    // value is stored on the shared property and sent to DelayTimeAddr.
                    _scanBdProperty.ICNumber = ( byte )((_scanBdProperty.ShiftUnitNum / 6 +
                                               (_scanBdProperty.ShiftUnitNum % 6 == 0 ? 0 : 1)) * 3);
                    if (
                        !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.DelayTimeAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="Set2038SDelayTime", bBroadcast, new[] {_scanBdProperty.ICNumber}))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                }

                string fileName = SyveTra.GigabitSystem.Common.ConstValue.CHIP_RAMTABLE_FILENAME;

                if (_scanBdProperty.IsOpenClearBlankLine)
                {
                    fileName = SyveTra.GigabitSystem.Common.ConstValue.CHIP_NEWRAMTABLE_FILENAME;
                }
                // A null list skips the RAM writes. A non-null list must hold at least four
                // arrays, which are sent in order to RAM A, B, C and D.
                List<byte[]> dataList = ScannerPropertyDataProcess.Instance.GetRamData(ref _scanBdProperty);
                if (dataList != null)
                {
                    string[] tags = new[]
                    {
                        "SetScanner_MutiChipRamA", "SetScanner_MutiChipRamB", "SetScanner_MutiChipRamC",
                        "SetScanner_MutiChipRamD"
                    };
                    uint[] addrs = new[]
                    {
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_MutiChipRamAAddr,
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_MutiChipRamBAddr,
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_MutiChipRamCAddr,
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_MutiChipRamDAddr
                    };
                    for (int j = 0; j < tags.Length; j++)
                    {
                        if (
                            !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr, addrs[j],
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                strTag=tags[j], bBroadcast, dataList[j]))
                        {
                            return new ResultData()
                            { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                        }
                    }
                }

                string tag2038S = string.Empty;
                uint[] addresses = null;
                // Both chip groups send the same byte, BlankOptimizationLevel times four, to their
                // two addresses; level 3 gives 12. Tags become e.g.
                // "Set2038SBlankOptimizationLevel1" and "Set2038SBlankOptimizationLevel2". Other
                // chips leave addresses null and skip this step.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237)
                {
                    tag2038S = "Set2038S";
                    addresses = new[]
                    {
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_2038SBlankOptimizationLevelAddr1,
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_2038SBlankOptimizationLevelAddr2
                    };
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9862A ||
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9868A ||
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16207S ||
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16227 ||
                         _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038A)
                {
                    tag2038S = "Set9868A";
                    addresses = new[]
                    {
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_9868ABlankOptimizationLevelAddr1,
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_9868ABlankOptimizationLevelAddr2
                    };
                }

                if (addresses != null)
                {
                    for (int i = 0; i < addresses.Length; i++)
                    {
                        if (
                            !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr,
                                addresses[i],
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                strTag=tag2038S + "BlankOptimizationLevel" + (i + 1), bBroadcast,
                                new[] {(( byte )(_scanBdProperty.BlankOptimizationLevel * 4))}))
                        {
                            return new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.TimeOut,
                                ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                            };
                        }
                    }
                }

                // For MBI5125 and MBI5125A, ChipPropey must be a Chip5125RGBVExtendPropey. Its
                // OEPlusWidth goes to DelayTimeAddr, the same address used for the MY9866 ICNumber
                // and the ICN2038S RDelayTime.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125 ||
                    _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125A)
                {
                    if (
                        !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.DelayTimeAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="Set2038SDelayTime", bBroadcast, new[]
                        {
                            ( byte )(_scanBdProperty.ChipPropey as Chip5125RGBVExtendPropey).OEPlusWidth
                        }))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                }

                // The scan-sequence write needs both a NewScanABCDCode and non-null bytes from the
                // converter; if either is missing, the write is skipped.
                if (_scanBdProperty.StandardLedModuleProp.NewScanABCDCode != null)
                {
                    byte[] data = CommonCaculator.NewScanABCDCodeToBytes(_scanBdProperty.StandardLedModuleProp);
                    if (data != null)
                    {
                        if (
                            !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Module_ScanSequenceInfoAddr,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                strTag="SetModuleScanSequenceInfo", bBroadcast, data))
                        {
                            return new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.TimeOut,
                                ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                            };
                        }
                    }
                }

                // Runs right before the module run-line write, which sends
                // TEMP_MODULE_RUNLINE_FILE by path rather than as in-memory bytes.
                ScannerPropertyDataProcess.Instance.GetPointTableData1(ref _scanBdProperty);
                // File writes pass null data plus a path and use the file timeout. When recording,
                // the file is read from disk at this point.
                if (
                    !SendRequestWritePack(0*0 , DataType.File, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                        portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.ModuleRunLineTableAddr,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                        strTag="SetModuleRunLineTable", bBroadcast, null,
                        SyveTra.GigabitSystem.Common.ConstValue.TEMP_MODULE_RUNLINE_FILE))
                {
                    return new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.TimeOut,
                        ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                    };
                }
            }

            //精密屏特定参数
            if (Global.LedDisplyTypeValue != (int)LEDDisplyType.Fine ||
                (Global.LedDisplyTypeValue == (int)LEDDisplyType.Fine &&
                 scanBoardDataType == ScanBoardDataType.Video))
            {
                // Only irregular boards take this step, and only when the temp scanner run-line
                // file exists; a missing file is skipped without an error. On a non-Fine display
                // this runs too, and the old-address write below may send the same file a second
                // time.
                if (_scanBdProperty.IsIrRegular)
                {
                    if (File.Exists(SyveTra.GigabitSystem.Common.ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                    {
                        CustomTransform.Delay(200, 5);

                        if (
                            !SendRequestWritePack(0, DataType.File, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr,
                                Nova.Equipment.Protocol.TGProtocol.AddressMapping.ScanBoardRunLineTableAddrNew,
                                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                strTag="SetScanBoardRunLineTableNew", bBroadcast, null,
                                SyveTra.GigabitSystem.Common.ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                        {
                            return new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.TimeOut,
                                ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                            };
                        }
                    }
                }
            }

            if (Global.LedDisplyTypeValue != (int)LEDDisplyType.Fine ||
                (Global.LedDisplyTypeValue == (int)LEDDisplyType.Fine && scanBoardDataType != ScanBoardDataType.Video))
            {
                // Sends the same temp file to the older ScanBoardRunLineTableAddr, but only for
                // irregular boards with OeData. On a non-Fine display with OeData the file
                // therefore goes to both addresses.
                if (_scanBdProperty.IsIrRegular && scanBoardDataType == ScanBoardDataType.OeData)
                {
                    if (File.Exists(SyveTra.GigabitSystem.Common.ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                    {
                        CustomTransform.Delay(200, 5);

                        if (
                            !SendRequestWritePack(0, DataType.File, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr,
                                Nova.Equipment.Protocol.TGProtocol.AddressMapping.ScanBoardRunLineTableAddr,
                                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                strTag="SetScanBoardRunLineTable", bBroadcast, null,
                                SyveTra.GigabitSystem.Common.ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                        {
                            return new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.TimeOut,
                                ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                            };
                        }
                    }
                }

                // The count sent defaults to PhysicalDataGroupNum. It is replaced by
                // RealPhysicalGroupNum for shared irregular cabinet modes.
                int realPhsicalGroupCount = _scanBdProperty.PhysicalDataGroupNum;
                if (_scanBdProperty.IsIrRegular)
                {
                    byte[] realPhysicalGroups = null;
                    // Single and None cabinets use the identity list; for example, 4 groups give
                    // {0, 1, 2, 3}.
                    if (_scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.Single ||
                        _scanBdProperty.CommonIrCabinetMode == CommonIrCabinetType.None)
                    {
                        realPhysicalGroups = new byte[_scanBdProperty.PhysicalDataGroupNum];
                        for (int i = 0; i < _scanBdProperty.PhysicalDataGroupNum; i++)
                        {
                            realPhysicalGroups[i] = ( byte )i;
                        }
                    }
                    else
                    {
                        realPhsicalGroupCount = _scanBdProperty.RealPhysicalGroupNum;
                        List<byte> realPhysicalGroup;
                        // If collection fails, realPhysicalGroups stays null and only the count is
                        // sent.
                        if (GetRealPhysicalGroup(out realPhysicalGroup, ref _scanBdProperty))
                        {
                            realPhysicalGroups = realPhysicalGroup.ToArray();
                        }
                    }

                    // The count is cast to a single byte.
                    if (
                            !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.RealPhysicalGroupNumAddr,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                strTag="SetRealPhysicalNum", bBroadcast,
                                new byte[] { (byte)realPhsicalGroupCount }))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.TimeOut,
                            ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                        };
                    }

                    // A null or empty group list skips the group write.
                    if (realPhysicalGroups != null && realPhysicalGroups.Length > 0)
                    {
                        if (
                            !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.IrRegular_RealPhysicalGroupsAddr,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                strTag="SetIrregularCabinetRealGroup", bBroadcast,
                                realPhysicalGroups))
                        {
                            return new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.TimeOut,
                                ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                            };
                        }
                    }
                }

                if (_scanBdProperty.IsIrRegular)
                {
                    // Built from a clone of the property and sent with the file timeout, even
                    // though it is a data write. A null result skips the write.
                    byte[] irCabinetGroupInfo =
                        CommonCaculator.GetIrCabinetGroupDataOutputOnfo(
                            _scanBdProperty.Clone() as ScanBoardProperty);
                    if (irCabinetGroupInfo != null)
                    {
                        if (
                            !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr,
                                Nova.Equipment.Protocol.TGProtocol.AddressMapping.IrRegular_DataGroupOutputInfoAddr,
                                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                strTag="SetIrregularCabinetDataGroupOutputInfo", bBroadcast,
                                irCabinetGroupInfo))
                        {
                            return new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.TimeOut,
                                ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                            };
                        }
                    }
                }

                // With 64 data groups, only the bytes after the first 32 are sent; a 64-byte
                // GroupSwapInfo sends bytes 32 to 63. GroupSwapInfo must not be null when
                // Is64DataGroup is set.
                if (_scanBdProperty.Is64DataGroup && _scanBdProperty.GroupSwapInfo.Length > 32)
                {
                    int len = _scanBdProperty.GroupSwapInfo.Length - 32;
                    byte[] data = new byte[len];
                    Array.Copy(_scanBdProperty.GroupSwapInfo, 32, data, 0, len);
                    if (
                        !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Data64GroupOutputInfoAddr,
                            CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                            strTag="SetCabinetData64GroupOutputInfo", bBroadcast,
                            data))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.TimeOut,
                            ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                        };
                    }
                }

                // LS9960's DmThird array is the last of the DM writes that started in the first
                // block.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    if (
                        !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_DmThirdAAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SetScanner_DMThird", bBroadcast,
                            _ls9960Data.DmThridData))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                }
                else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918
                         || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929
                         || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935
                         || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926
                         || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {
                    byte[] oeData = new byte[512];
                    // Each LS99xx chip sends its own OE array from its data object.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918)
                        oeData = _ls9918Data.LS9918OEData;
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                        oeData = _ls9929Data.LS9929OEData;
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                        oeData = _ls9935Data.LS9935OEData;
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                        oeData = _ls9926Data.LS9926OEData;
                    else if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                        oeData = _ls9930Data.LS9930OEData;

                    if (
                        !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_OEAAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SetScanner_OE", bBroadcast, oeData))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                }
                else
                {
                    byte[] newOeData;
                    // GetOEData is given the temp OE file path. On true, the file is sent,
                    // followed by the new OE bytes if there are any. On false, no OE write happens
                    // and the sequence continues.
                    if (
                        ScannerPropertyDataProcess.Instance.GetOEData(_minOE, isSmartMode,
                            SyveTra.GigabitSystem.Common.ConstValue.TEMP_OE_FILE, ref _scanBdProperty,
                            out newOeData))
                    {
                        if (
                            !SendRequestWritePack(0*0, DataType.File, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.OETableAddr,
                                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                strTag="SetOETable", bBroadcast, null,
                                SyveTra.GigabitSystem.Common.ConstValue.TEMP_OE_FILE))
                        {
                            return new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.TimeOut,
                                ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                            };
                        }

                        // The new OE table is sent only when GetOEData returned a non-empty array.
                        if (newOeData != null && newOeData.Length != 0)
                        {
                            if (
                                !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner,
                                    senderAddr, portAddr, scanBdAddr,
                                    Nova.Equipment.Protocol.TGProtocol.AddressMapping.NewOETableAddr,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                strTag="SetScanner_NewOETable", bBroadcast, newOeData))
                            {
                                return new ResultData()
                                {
                                    ReplyPackageResult = ReplyPackageResult.TimeOut,
                                    ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                                };
                            }
                        }
                    }
                }

                // 0x05 enables and 0x00 disables, the same pair used for direct mode and the
                // monitor group-swap flag.
                if (
                    !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner,
                        senderAddr, portAddr, scanBdAddr,
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner18BitEnableAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        strTag="SetScanner18BitEnable", bBroadcast, new byte[] {( byte )(_scanBdProperty.Enable18BitModel ? 0x05 : 0x00)}))
                {
                    return new ResultData()
                    { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                }

                // ICND2055 and ICN2065 boards get their whole register block, built by
                // Chip2055RegValueSetting, in one write.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
                {
                    byte[] regvalue;
                    Chip2055RegValueSetting(_scanBdProperty, out regvalue);
                    if (
                        !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner,
                            senderAddr, portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Config2055RegisterAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="Set2055RegValue", bBroadcast, regvalue))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                }

                // The red gamma table is prepared with the smart and calibration flags, then sent
                // from TEMP_GAMMA_FILE.
                ScannerPropertyDataProcess.Instance.GetGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                if (
                    !SendRequestWritePack(0*0, DataType.File, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                        portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.RedGammaTableAddr,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                        strTag="SetRedGammaTable", bBroadcast, null,
                        SyveTra.GigabitSystem.Common.ConstValue.TEMP_GAMMA_FILE))
                {
                    return new ResultData()
                    { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                }

                string greenGammaFileName = string.Empty;
                string blueGammaFileName = string.Empty;
                // When GetGammaType is true, separate green and blue tables are prepared and sent.
                // Otherwise the red gamma file is sent for green and blue as well.
                if (ScannerPropertyDataProcess.Instance.GetGammaType(_scanBdProperty))
                {
                    ScannerPropertyDataProcess.Instance.GetGreenGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                    greenGammaFileName = SyveTra.GigabitSystem.Common.ConstValue.TEMP_GREEN_GAMMA_FILE;
                    ScannerPropertyDataProcess.Instance.GetBlueGammaData(isSmartMode, IsInCalibration, ref _scanBdProperty);
                    blueGammaFileName = SyveTra.GigabitSystem.Common.ConstValue.TEMP_BLUE_GAMMA_FILE;
                }
                else
                    greenGammaFileName = blueGammaFileName = SyveTra.GigabitSystem.Common.ConstValue.TEMP_GAMMA_FILE;

                if (
                    !SendRequestWritePack(0 * 0, DataType.File, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                        portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.GreenGammaTableAddr,
                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                        strTag="SetGreenGammaTable", bBroadcast, null, greenGammaFileName))
                {
                    return new ResultData()
                    { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                }

                if (
                    !SendRequestWritePack(0*0, DataType.File, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                        portAddr, scanBdAddr,
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.BlueGammaTableAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                        strTag="SetBlueGammaTable", bBroadcast, null, blueGammaFileName))
                {
                    return new ResultData()
                    { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                }

                
                // LS9960 sends its WSP array here. Every other chip sends the low-gray code table
                // when GetLowGrayQueryData returns one.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    if (
                        !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Scanner_DmWSPAAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SetScanner_DMWSP", bBroadcast,
                            _ls9960Data.WspData))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.TimeOut,
                            ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                        };
                    }
                }
                else
                {
                    byte[] lowGrayCodeData =
                        ScannerPropertyDataProcess.Instance.GetLowGrayQueryData(ref _scanBdProperty);
                    if (lowGrayCodeData != null)
                    {
                        if (
                            !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr,
                                Nova.Equipment.Protocol.TGProtocol.AddressMapping.LowGrayCodeTableAddr,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                strTag="SetScanner_LowGrayCodeTable", bBroadcast,
                                lowGrayCodeData))
                        {
                            return new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.TimeOut,
                                ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                            };
                        }
                    }
                }

                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                {
                    // For MBI5359 the factory must return a config object, and its mask is sent to
                    // Register5359Addres.
                    var configData =
                        ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProperty);
                    byte[] mask;
                    configData.GetMask(out mask);
                    if (
                        !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.Register5359Addres,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="Set5359ConfigRegister", bBroadcast, mask))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                }

                // For these chips ChipPropey must be a ChipICN2038SExtendProperty, and its
                // RDelayTime goes to DelayTimeAddr.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2046
                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S_Common)
                {
                    if (
                        !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.DelayTimeAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="Set2038SDelayTime", bBroadcast, new[]
                        {
                            ( byte )(_scanBdProperty.ChipPropey as ChipICN2038SExtendProperty).RDelayTime
                        }))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                }

                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
                {
                    // Decimal digits are reused as hex digits, giving BCD bytes. Hour 13 becomes
                    // 0x13, and with the auto switch on, bit 7 is set, giving 0x93. Minute 45
                    // becomes 0x45, and interval 7 becomes 0x07.
                    byte[] autoResetTime = new[]
                    {
                        (byte)((_scanBdProperty.AutoOrManual5252ResetSwitch ? 0x80 : 0x00) |
                               int.Parse(_scanBdProperty.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber)),
                        (byte)int.Parse(_scanBdProperty.Auto5252ResetTime.Minute.ToString(), NumberStyles.HexNumber),
                        (byte)int.Parse(_scanBdProperty.IntervalDate5252.ToString(), NumberStyles.HexNumber)
                    };
                    if (
                        !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.MBI5252SetAutoResetTimeAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SetMBI5252AutoResetTime", bBroadcast, autoResetTime))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.TimeOut,
                            ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                        };
                    }
                }

                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2200)
                {
                    // The "as" cast and the null checks skip this write when ChipPropey is not a
                    // Chip2200ExtendProperty or has no register list.
                    Chip2200ExtendProperty extP2200 = _scanBdProperty.ChipPropey as Chip2200ExtendProperty;
                    if (extP2200 != null && extP2200.RegisterList != null)
                    {
                        if (
                            !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.WriteConfigRegisterAddrFor2200,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                strTag="SetConfigRegisterWrite2200", bBroadcast,
                                extP2200.RegisterList))
                        {
                            return new ResultData()
                            {
                                ReplyPackageResult = ReplyPackageResult.TimeOut,
                                ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                            };
                        }
                    }
                }

                // All chips except ICND2055 and SM16169S go through the current-gain step. A null
                // or unsuccessful result skips every write in it.
                if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_ICND2055 &&
                    _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_SM16169S)
                {
                    ScannerPropertyDataProcess.DriverChipCurrentGainInfo driverChipCurrentGain =
                        ScannerPropertyDataProcess.Instance.GetDriverChipCurrentGainData(_chipBuildInAttributeDict,
                            ref _scanBdProperty);
                    if (driverChipCurrentGain != null && driverChipCurrentGain.IsSuccess)
                    {
                        // The address starts at WriteConfigRegisterAddr. The mask step can change
                        // it and it is not reset afterwards, so the gain step can reuse the
                        // address chosen for the mask.
                        uint tmpAddress = Nova.Equipment.Protocol.TGProtocol.AddressMapping.WriteConfigRegisterAddr;
                        byte[] sndData = null;
                        if (driverChipCurrentGain.OneDriverMask.IsSuccess)
                        {
                            sndData = driverChipCurrentGain.OneDriverMask.Data;
                            // Extended config commands move the one-driver mask to the type-2
                            // address, except for SM16237 and SM16237P, which keep
                            // WriteConfigRegisterAddr. The test reads OneDriverGain's flag, not
                            // the mask's.
                            if (driverChipCurrentGain.OneDriverGain.IsExtendCfgCmd &&
                                _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_SM16237
                                && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_SM16237P)
                            {
                                tmpAddress = Nova.Equipment.Protocol.TGProtocol.AddressMapping.ConfigRegisterWriteType2Addr;
                            }

                            if (
                                !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                    portAddr, scanBdAddr, tmpAddress,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    strTag="SetConfigRegister", bBroadcast, sndData))
                            {
                                return new ResultData()
                                {
                                    ReplyPackageResult = ReplyPackageResult.TimeOut,
                                    ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                                };
                            }
                        }

                        // The gain write runs only when its own part succeeded, whether or not the
                        // mask part did.
                        if (driverChipCurrentGain.OneDriverGain.IsSuccess)
                        {
                            sndData = driverChipCurrentGain.OneDriverGain.Data;
                            // With extended commands, SM16237 and SM16237P send the mask data
                            // again in place of the gain data, and other chips send the gain to
                            // the type-2 address.
                            if (driverChipCurrentGain.OneDriverGain.IsExtendCfgCmd)
                            {
                                if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237
                                    || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16237P)
                                    sndData = driverChipCurrentGain.OneDriverMask.Data;
                                else tmpAddress = Nova.Equipment.Protocol.TGProtocol.AddressMapping.ConfigRegisterWriteType2Addr;
                            }
                            if (
                                !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                    portAddr, scanBdAddr, tmpAddress,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    strTag="SetConfigRegister", bBroadcast, sndData))
                            {
                                return new ResultData()
                                {
                                    ReplyPackageResult = ReplyPackageResult.TimeOut,
                                    ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                                };
                            }
                        }

                        // The two-driver mask and gain both go to ConfigRegisterWrite3Addr, mask
                        // first, and each is sent only when its own part succeeded.
                        if (driverChipCurrentGain.TwoDriverMask.IsSuccess)
                        {
                            if (
                                !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                    portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.ConfigRegisterWrite3Addr,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    strTag="SetConfigRegisterWriteType3", bBroadcast,
                                    driverChipCurrentGain.TwoDriverMask.Data))
                            {
                                return new ResultData()
                                {
                                    ReplyPackageResult = ReplyPackageResult.TimeOut,
                                    ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                                };
                            }
                        }

                        if (driverChipCurrentGain.TwoDriverGain.IsSuccess)
                        {
                            if (
                                !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                    portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.ConfigRegisterWrite3Addr,
                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                    strTag="SetConfigRegisterWriteType3", bBroadcast,
                                    driverChipCurrentGain.TwoDriverGain.Data))
                            {
                                return new ResultData()
                                {
                                    ReplyPackageResult = ReplyPackageResult.TimeOut,
                                    ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                                };
                            }
                        }
                    }
                }

                // The IR data is built from a clone of the property. ResetCabinetInfo may first
                // give that clone a new one-module cabinet.
                var scanbdProp = _scanBdProperty.Clone() as ScanBoardProperty;
                this.ResetCabinetInfo(ref scanbdProp);
                byte[] irData = ScannerPropertyDataProcess.Instance.GetIrData(ref scanbdProp);
                // Only IR data of 1 to 4096 bytes is sent. Anything else skips the write without
                // an error.
                if (irData != null && irData.Length != 0 && irData.Length <= 4096)
                {
                    if (
                            !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.ScannerIrCanbinetCfgAddr,
                                CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                strTag="SetScannerIrCabientCfg", bBroadcast, irData))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };

                    }
                }

                // The light-plank flash topology bytes are built inline from the shared property.
                if (
                            !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                                portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.LightPlankFlashTopologyAddr,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                strTag="SetLightPlankFlashTopology", bBroadcast,
                                ScannerPropertyDataProcess.Instance.GetLightPlankFlashData(ref _scanBdProperty)))
                {
                    return new ResultData()
                    { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                }

                // Runs only outside smart mode and with isSendSomeScanbdParam set. The three
                // writes run in order, and the save byte comes last.
                if (!isSmartMode && isSendSomeScanbdParam)
                {
                    // Layout: byte 0 is the enable flag (0x05 or 0x00), bytes 1 to 3 are zero, and
                    // the swap info follows from byte 4. For example, 32 bytes of swap info make a
                    // 36-byte packet. MonitorGroupSwapInfo must not be null.
                    byte[] groupSwapInfoAndEnData = new byte[_scanBdProperty.MonitorGroupSwapInfo.Length + 4];
                    groupSwapInfoAndEnData[0] = (byte)(_scanBdProperty.MonitorGroupSwapEnable ? 0x05 : 0x00);
                    groupSwapInfoAndEnData[1] = 0x00;
                    groupSwapInfoAndEnData[2] = 0x00;
                    groupSwapInfoAndEnData[3] = 0x00;
                    Array.Copy(_scanBdProperty.MonitorGroupSwapInfo, 0, groupSwapInfoAndEnData, 4, _scanBdProperty.MonitorGroupSwapInfo.Length);
                    if (
                        !SendRequestWritePack(0 * 0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.MonitorGroupSwapInfoAndEnAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SendGroupSwapInfo", bBroadcast, groupSwapInfoAndEnData))
                    {
                        return new ResultData
                        {
                            ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                        };
                    }
                    // The 16-byte cabinet block comes from GetCabinetByteInfo.
                    if (
                       !SendRequestWritePack(0 * 0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                           portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.CabinetAddr,
                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                           strTag="SendCabinetInfo", bBroadcast, GetCabinetByteInfo(_scanBdProperty.CabinetInfo)))
                    {
                        return new ResultData
                        {
                            ReplyPackageResult = ReplyPackageResult.TimeOut,
                            ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                        };
                    }
                    // The single byte 0x05 is written to FlashCabinetAddr after the cabinet info
                    // has been sent.
                    if (
                      !SendRequestWritePack(0 * 0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                          portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.FlashCabinetAddr,
                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                          strTag="SaveCabinetInfo", bBroadcast, new byte[] { 0x05 }))
                    {
                        return new ResultData
                        {
                            ReplyPackageResult = ReplyPackageResult.TimeOut,
                            ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                        };
                    }
                }
                
                // For these chips the tiny-afterglow and tiny-line-feed moments are sent as one
                // byte each. Both writes share the tag "SendTinyMomentParams", so a failure
                // message does not say which of the two failed.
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
                    if (
                        !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr,
                            Nova.Equipment.Protocol.TGProtocol.AddressMapping.ReadRT5958TinyAfterglowAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SendTinyMomentParams", bBroadcast,
                            new[] {( byte )_scanBdProperty.TinyAfterglowMoment}))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.TimeOut,
                            ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                        };
                    }

                    if (
                        !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr,
                            Nova.Equipment.Protocol.TGProtocol.AddressMapping.ReadRT5958TinyLineFeedAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SendTinyMomentParams", bBroadcast,
                            new[] {( byte )_scanBdProperty.TinyLineFeedMoment}))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.TimeOut,
                            ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                        };
                    }
                }

                // The three helpers assign strTag through ref, so a failure names the helper's own
                // step. Each helper returns true without writing when its chip type or decode data
                // does not apply.
                if (!SetConfigRegisterWrite3_Value(bBroadcast, senderAddr, portAddr, scanBdAddr, ref strTag))
                {
                    return new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                    };
                }

                if (!SetConfigRegisterWrite3_Mask(bBroadcast, senderAddr, portAddr, scanBdAddr, ref strTag))
                {
                    return new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.TimeOut,
                        ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                    };
                }

                if (!SendDecodeParam(bBroadcast, senderAddr, portAddr, scanBdAddr, ref strTag))
                {
                    return new ResultData()
                    { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                }

                // The kill-mode and lock-mode bytes come from ScannerPropertyDataProcess
                // properties, not from the shared property.
                if (
                    !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                        portAddr, scanBdAddr,
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.KillModeAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        strTag="SetKillMode", bBroadcast,
                        new[] {ScannerPropertyDataProcess.Instance.GetSetKillModeData}))
                {
                    return new ResultData()
                    { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                }

                if (
                    !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                        portAddr, scanBdAddr,
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.LockModeAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        strTag="SetLockMode", bBroadcast,
                        new[] {ScannerPropertyDataProcess.Instance.GetSetLockModeData}))
                {
                    return new ResultData()
                    { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                }

                // SelfTestModeAddr is written twice in a row, first with the Reserved1 value and
                // then with Reserved2. Outside smart mode, this follows the 0x20 written to the
                // same address at the start.
                if (
                    !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                        portAddr, scanBdAddr,
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.SelfTestModeAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        strTag="SetSelfTestMode", bBroadcast,
                        new[] {( byte )ScannerPropertyDataProcess.Instance.GetReserved1_ModeData}))
                {
                    return new ResultData()
                    { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                }

                if (
                    !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                        portAddr, scanBdAddr, Nova.Equipment.Protocol.TGProtocol.AddressMapping.SelfTestModeAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        strTag="SetSelfTestMode", bBroadcast,
                        new[] {( byte )ScannerPropertyDataProcess.Instance.GetReserved2_ModeData}))
                {
                    return new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                    };
                }

                // Half-frequency mode gets a single zero byte.
                if (
                    !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                        portAddr, scanBdAddr,
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.HalfFreqSetModeAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag="SetHalfFreqSetMode", bBroadcast, new byte[1]))
                {
                    return new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                    };
                }

                // The direct-mode flag is sent as 0x05 or 0x00.
                if (
                    !SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner,
                        senderAddr, portAddr, scanBdAddr,
                        Nova.Equipment.Protocol.TGProtocol.AddressMapping.ScannderDirectModeEnableAddr,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strTag="SetScanerDirectModeEnable", bBroadcast,
                        new[] {(byte) (_scanBdProperty.EnableDirectMode ? 0x05 : 0x00)}))
                {
                    return new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.TimeOut,
                        ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                    };
                }

                #region smartMode

                // In smart mode the last write is a zero byte to
                // GenLinearScanBoardRunLineTableAddr.
                if (isSmartMode)
                {
                    if (
                        !SendRequestWritePack(0*0 , DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                            portAddr, scanBdAddr,
                            Nova.Equipment.Protocol.TGProtocol.AddressMapping.GenLinearScanBoardRunLineTableAddr,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag="SetGenLinearScanBoardRunLineTable", bBroadcast, new byte[1]))
                    {
                        return new ResultData()
                        { ReplyPackageResult = ReplyPackageResult.TimeOut, ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString() };
                    }
                }

                #endregion
            }
            
            // Reached only when every attempted write returned true, whichever blocks ran.
            return new ResultData
                   {
                       ReplyPackageResult = ReplyPackageResult.Success
                   };
        }

        /// <summary>
        /// Leaves the cabinet unchanged only for an irregular board whose mode is neither Single
        /// nor None. Every other case gets a new IrRegularCabinetProperty with one module holding
        /// StandardLedModuleProp: a board that is not irregular, Single, or None. The caller
        /// applies this to a clone before GetIrData.
        /// </summary>
        private void ResetCabinetInfo(ref ScanBoardProperty scanBoardProp)
        {
            if (!(scanBoardProp.IsIrRegular && scanBoardProp.CommonIrCabinetMode != CommonIrCabinetType.Single) ||
                scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.None)
            {
                scanBoardProp.IrCabinetProp = new IrRegularCabinetProperty();
                IrRegularCabinetProperty.ModuleInIrRegularCabinet module =
                    new IrRegularCabinetProperty.ModuleInIrRegularCabinet();
                module.ModuleProperty = scanBoardProp.StandardLedModuleProp;
                scanBoardProp.IrCabinetProp.ModuleListInCabinet.Add(module);
            }
        }

        /// <summary>
        /// In live mode, start and end special packets carrying RECACULATE_PARAMS_ID surround the
        /// recalculate write, with a wait before the end packet. In record mode only the write
        /// itself is recorded, with its delay of 2000. The method returns TimeOut with a message
        /// naming the failed step, or Success.
        /// </summary>
        private ResultData SendRecaculateParams(bool bBroadcast, byte senderIndex, byte portIndex,
            ushort scanBdIndex)
        {
            string strTag;
            int tempSeq;
            if (!_isRecordNoSend)
            {
                // The start packet's timeout is RECACULATE_PARAMS + 2, so a value of 3 would give
                // 5.
                if (
                    !ApplicationService.Instance().SendStartRequestSpecialPackeToMars(_systemType,
                        SpecialPackID.RECACULATE_PARAMS_ID,
                        ( ushort )(SpecialPackTimeOut.RECACULATE_PARAMS + 2), out tempSeq))//频闪、刷新率、行同步时间
                {
                    return new ResultData()
                    {
                        ReplyPackageResult = ReplyPackageResult.TimeOut,
                        ResultMsg = "SendStartRequestSpecialPackeToMars_" + ReplyPackageResult.TimeOut.ToString()
                    };
                }
            }

            // The recalculate write carries one zero byte and uses _sendRecaculateTimeOut. The
            // special packet ID is passed as the last argument, which SendRequestWritePack
            // forwards as reserved2 to CommonSendCommand.
            if (
                !SendRequestWritePack(2000, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderIndex,
                    portIndex, scanBdIndex,
                    Nova.Equipment.Protocol.TGProtocol.AddressMapping.RecaculateParameterAddr, _sendRecaculateTimeOut,
                    strTag="SetRecaculateParameter", bBroadcast, new byte[1], "", 0,
                    SpecialPackID.RECACULATE_PARAMS_ID))
            {
                return new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.TimeOut,
                    ResultMsg = strTag + "_" + ReplyPackageResult.TimeOut.ToString()
                };
            }
            else
            {
                if (!_isRecordNoSend)
                {
                    // The wait uses RECACULATE_PARAMS * 1000 as its first argument (a value of 3
                    // would give 3000), and the end packet is sent only after it.
                    CustomTransform.Delay(SpecialPackTimeOut.RECACULATE_PARAMS * 1000, 30);
                    // The end packet uses RECACULATE_PARAMS itself as its timeout, without the +2
                    // added for the start packet. If the end packet fails, the result is TimeOut
                    // even though the write succeeded.
                    if (
                        !ApplicationService.Instance().SendEndRequestSpecialPackeToMars(_systemType,
                            SpecialPackID.RECACULATE_PARAMS_ID,
                            SpecialPackTimeOut.RECACULATE_PARAMS, out tempSeq))
                    {
                        return new ResultData()
                        {
                            ReplyPackageResult = ReplyPackageResult.TimeOut,
                            ResultMsg = "SendEndRequestSpecialPackeToMars_" + ReplyPackageResult.TimeOut.ToString()
                        };
                    }
                }

                return new ResultData()
                { ReplyPackageResult = ReplyPackageResult.Success };
            }
        }

        /// <summary>
        /// Applies only to MBI5153, MBI5155 and MBI5252; other chips return true with no write.
        /// Bytes 1 to 10 of the array from GetMaskSecondReg are overwritten, so it must hold at
        /// least 11 bytes. Bytes 6, 8 and 10 copy byte 4 (0x86), and bytes 7 and 9 are 0x20. Byte 0
        /// and anything after byte 10 come from the config object. This write is sent before the
        /// mask write to the same address.
        /// </summary>
        private bool SetConfigRegisterWrite3_Value(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref string tag)
        {
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5155
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
            {
                ChipRegistorConfigBase configData =
                    ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProperty);
                byte[] sndData;
                configData.GetMaskSecondReg(out sndData);
                sndData[1] = 0x00;
                sndData[2] = 0x89;
                sndData[3] = 0x20;
                sndData[4] = 0x86;
                sndData[5] = 0x80;
                sndData[6] = sndData[4];
                sndData[7] = 0x20;
                sndData[8] = sndData[4];
                sndData[9] = 0x20;
                sndData[10] = sndData[4];
                return SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                    portAddr, scanBdAddr,
                    Nova.Equipment.Protocol.TGProtocol.AddressMapping.ConfigRegisterWrite3Addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    tag="SetConfigRegisterWrite3_Value", bBroadcast, sndData);
            }

            return true;
        }

        /// <summary>
        /// Uses the same chips and the same source array as the value write, but overwrites only
        /// bytes 1 and 2, so the array needs at least 3 bytes. It is sent to
        /// ConfigRegisterWrite3Addr after the value write.
        /// </summary>
        private bool SetConfigRegisterWrite3_Mask(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref string tag)
        {
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5155
                || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
            {
                ChipRegistorConfigBase configData =
                    ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProperty);
                byte[] sndData;
                configData.GetMaskSecondReg(out sndData);
                sndData[1] = 0x00;
                sndData[2] = 0x89;
                return SendRequestWritePack(0*0, DataType.Data, _selectedPortName, DeviceTypes.Scanner, senderAddr,
                    portAddr, scanBdAddr,
                    Nova.Equipment.Protocol.TGProtocol.AddressMapping.ConfigRegisterWrite3Addr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    tag="SetConfigRegisterWrite3_mask", bBroadcast, sndData);
            }

            return true;
        }

        /// <summary>
        /// Collects every distinct groupIndex other than -1 across all modules of the irregular
        /// cabinet, using the dictionary keys to drop duplicates. For example, groups {0, 1} and
        /// {1, 2, -1} give the three values 0, 1 and 2, each cast to a byte. A board that is not
        /// irregular returns true with an empty list. Any exception, such as a null IrCabinetProp,
        /// returns false with the list still empty, since values are copied only after the scan.
        /// </summary>
        private bool GetRealPhysicalGroup(out List<byte> data, ref ScanBoardProperty scanBoardProp)
        {
            data = new List<byte>();
            Dictionary<int, int> dict = new Dictionary<int, int>();
            try
            {
                if (scanBoardProp.IsIrRegular)
                {
                    for (int i = 0; i < scanBoardProp.IrCabinetProp.ModuleListInCabinet.Count; i++)
                    {
                        for (int j = 0;
                            j < scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet.Count;
                            j++)
                        {
                            if (scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j]
                                .groupIndex != -1)
                            {
                                int key =
                                    scanBoardProp.IrCabinetProp.ModuleListInCabinet[i].GroupInfoInCabinet[j]
                                        .groupIndex;
                                if (!dict.ContainsKey(key))
                                {
                                    dict.Add(key, key);
                                }
                            }
                        }
                    }

                    foreach (KeyValuePair<int, int> pair in dict)
                    {
                        data.Add(( byte )pair.Value);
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
            // Allocated before the chip test so the out parameter is assigned for any chip type. A
            // chip other than the two handled below gets a zero-filled array of the ICND2055
            // length.
            regvalue = new byte[ChipICND2055ExtendProperty.RegLength*8];
            if (scanbdprop.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055)
            {
                regvalue = new byte[ChipICND2055ExtendProperty.RegLength*8];
                // Each register takes eight bytes: the red, green, blue and VRed values, each as a
                // low byte followed by a high byte. Example: a red value of 0x1234 at register 0
                // gives 0x34 and 0x12 at offsets 0 and 1.
                for (int i = 0; i < ChipICND2055ExtendProperty.RegLength; i++)
                {
                    regvalue[i*8] = ( byte )(scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.RegValue[i];
                    regvalue[i*8 + 1] =
                        ( byte )((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.RegValue[i] >>
                                 8);
                    regvalue[i*8 + 2] = ( byte )(scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.RegValue[i];
                    regvalue[i*8 + 3] =
                        ( byte )((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.RegValue[i] >>
                                 8);
                    regvalue[i*8 + 4] = ( byte )(scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.RegValue[i];
                    regvalue[i*8 + 5] =
                        ( byte )((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.RegValue[i] >>
                                 8);
                    regvalue[i*8 + 6] = ( byte )(scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).VRedProperty.RegValue[i];
                    regvalue[i*8 + 7] =
                        ( byte )((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).VRedProperty.RegValue[i] >>
                                 8);
                    // Registers 24, 25 and 26 take bit 1 of their VRed low byte from the red,
                    // green and blue first-sweep dark-compensation flags. Register 27 takes bit 0
                    // from the red advanced-mode flag. These apply only when RegLength is greater
                    // than the index. Example: 0x45 with the flag set becomes (0x45 & 0xfd) | 0x02
                    // = 0x47.
                    if (i == 24)
                    {
                        if ((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                        {
                            regvalue[i*8 + 6] = ( byte )((regvalue[i*8 + 6] & 0xfd) | 0x02);
                        }
                        else
                        {
                            regvalue[i*8 + 6] = ( byte )(regvalue[i*8 + 6] & 0xfd);
                        }
                    }

                    if (i == 25)
                    {
                        if ((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                        {
                            regvalue[i*8 + 6] = ( byte )((regvalue[i*8 + 6] & 0xfd) | 0x02);
                        }
                        else
                        {
                            regvalue[i*8 + 6] = ( byte )(regvalue[i*8 + 6] & 0xfd);
                        }
                    }

                    if (i == 26)
                    {
                        if ((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                        {
                            regvalue[i*8 + 6] = ( byte )((regvalue[i*8 + 6] & 0xfd) | 0x02);
                        }
                        else
                        {
                            regvalue[i*8 + 6] = ( byte )(regvalue[i*8 + 6] & 0xfd);
                        }
                    }

                    if (i == 27)
                    {
                        if ((scanbdprop.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.IsAdvancedMode)
                        {
                            regvalue[i*8 + 6] = ( byte )((regvalue[i*8 + 6] & 0xfe) | 0x01);
                        }
                        else
                        {
                            regvalue[i*8 + 6] = ( byte )(regvalue[i*8 + 6] & 0xfe);
                        }
                    }
                }
            }
            else if (scanbdprop.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
            {
                // The ICN2065 branch builds the same layout with its own RegLength and applies the
                // three dark-compensation bits, but has no advanced-mode step.
                regvalue = new byte[ChipICN2065ExtendProperty.RegLength*8];
                for (int i = 0; i < ChipICN2065ExtendProperty.RegLength; i++)
                {
                    regvalue[i*8] = ( byte )(scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.RegValue[i];
                    regvalue[i*8 + 1] =
                        ( byte )((scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.RegValue[i] >>
                                 8);
                    regvalue[i*8 + 2] = ( byte )(scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.RegValue[i];
                    regvalue[i*8 + 3] =
                        ( byte )((scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.RegValue[i] >>
                                 8);
                    regvalue[i*8 + 4] = ( byte )(scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.RegValue[i];
                    regvalue[i*8 + 5] =
                        ( byte )((scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.RegValue[i] >>
                                 8);
                    regvalue[i*8 + 6] = ( byte )(scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).VRedProperty.RegValue[i];
                    regvalue[i*8 + 7] =
                        ( byte )((scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).VRedProperty.RegValue[i] >>
                                 8);
                    if (i == 24)
                    {
                        if ((scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                        {
                            regvalue[i*8 + 6] = ( byte )((regvalue[i*8 + 6] & 0xfd) | 0x02);
                        }
                        else
                        {
                            regvalue[i*8 + 6] = ( byte )(regvalue[i*8 + 6] & 0xfd);
                        }
                    }

                    if (i == 25)
                    {
                        if ((scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                        {
                            regvalue[i*8 + 6] = ( byte )((regvalue[i*8 + 6] & 0xfd) | 0x02);
                        }
                        else
                        {
                            regvalue[i*8 + 6] = ( byte )(regvalue[i*8 + 6] & 0xfd);
                        }
                    }

                    if (i == 26)
                    {
                        if ((scanbdprop.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable)
                        {
                            regvalue[i*8 + 6] = ( byte )((regvalue[i*8 + 6] & 0xfd) | 0x02);
                        }
                        else
                        {
                            regvalue[i*8 + 6] = ( byte )(regvalue[i*8 + 6] & 0xfd);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With preByte true, returns the integer part. With false, returns the first two decimal
        /// digits of the fraction after rounding to three places. Example for 12.345: true gives
        /// 12; false formats 0.345 as "0.345", drops "0." and keeps "34", giving 34. A fraction
        /// such as 0.9996 formats as "1.000" and gives 0. A negative value, or an integer part
        /// above 255, makes byte.Parse throw.
        /// </summary>
        private byte GetSendByte(float value, bool preByte = true)
        {
            string tmp = (( int )value).ToString("0");
            if (preByte)
            {
                return byte.Parse(tmp);
            }
            else
            {
                string str = (value - ( int )value).ToString("0.000").Remove(0, 2).Substring(0, 2);
                return byte.Parse(str);
            }
        }

        /// <summary>
        /// Packs 16 bytes. Weight, power, voltage, width and height each become an integer-part
        /// byte followed by a two-digit fraction byte. Pixel width and height become a high byte
        /// followed by a low byte, and two zero bytes end the block. Example: Weight 12.34 gives 12
        /// and 34, and PixelWidth 320 (0x0140) gives 0x01 and 0x40. If a conversion throws, the
        /// array is returned with the bytes filled so far and zeros after.
        /// </summary>
        private byte[] GetCabinetByteInfo(CabinetInfomation cabinetInfo)
        {
            byte[] tmpData = new byte[16];
            try
            {
                tmpData[0] = Convert.ToByte(GetSendByte(cabinetInfo.Weight, true));
                tmpData[1] = Convert.ToByte(GetSendByte(cabinetInfo.Weight, false));
                tmpData[2] = Convert.ToByte(GetSendByte(cabinetInfo.Power, true));
                tmpData[3] = Convert.ToByte(GetSendByte(cabinetInfo.Power, false));
                tmpData[4] = Convert.ToByte(GetSendByte(cabinetInfo.Voltage, true));
                tmpData[5] = Convert.ToByte(GetSendByte(cabinetInfo.Voltage, false));
                tmpData[6] = Convert.ToByte(GetSendByte(cabinetInfo.Width, true));
                tmpData[7] = Convert.ToByte(GetSendByte(cabinetInfo.Width, false));
                tmpData[8] = Convert.ToByte(GetSendByte(cabinetInfo.Height, true));
                tmpData[9] = Convert.ToByte(GetSendByte(cabinetInfo.Height, false));
                tmpData[10] = ( byte )((cabinetInfo.PixelWidth >> 8) & 0x00FF);
                tmpData[11] = ( byte )((cabinetInfo.PixelWidth) & 0x00FF);
                tmpData[12] = ( byte )((cabinetInfo.PixelHeight >> 8) & 0x00FF);
                tmpData[13] = ( byte )((cabinetInfo.PixelHeight) & 0x00FF);
                tmpData[14] = 0x00;
                tmpData[15] = 0x00;
                return tmpData;
            }
            catch
            {
                return tmpData;
            }
        }

        /// <summary>
        /// Sends each command in DecodeChipParamExtendProp's list to the address LowAddress +
        /// (HightAddress &lt;&lt; 16), stopping with false at the first failure. A null property, a
        /// null extension, or a null or empty list returns true with nothing sent. The tag is set
        /// to "SendDecodeParams" only when a command is actually sent.
        /// </summary>
        private bool SendDecodeParam(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr,
            ref string tag)
        {
            if (this._scanBdProperty != null && this._scanBdProperty.DecodeChipParamExtendProp != null)
            {
                List<ScanParamRegisterSendCmd> cmdSendList =
                    _scanBdProperty.DecodeChipParamExtendProp.GetDecodeParamSendList();
                if (cmdSendList != null && cmdSendList.Count > 0)
                {
                    foreach (ScanParamRegisterSendCmd cmd in cmdSendList)
                    {
                        if (
                            !SendRequestWritePack(0*0, DataType.Data, this._selectedPortName, DeviceTypes.Scanner,
                                senderAddr, portAddr, scanBdAddr,
                                ( uint )(cmd.Address.LowAddress + (cmd.Address.HightAddress << 16)),
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                tag="SendDecodeParams", bBroadcast, cmd.ScanParamDataBytes))
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 数据发送函数
        /// </summary>
        /// <returns></returns>
        private bool SendRequestWritePack(int delayMillisecond, DataType dataType, string commPort,
            DeviceTypes deviceType, byte senderIndex, byte portIndex, ushort scanBdIndex, uint addr, int timeout,
            string strTag, bool bBroadcast, byte[] data, string fileNameWithPath = "", int offset = 0, byte reserved2 = 0)
        {
            // Record mode never touches the hardware. It stores one entry per write and returns
            // true, unless a file payload cannot be read.
            if (_isRecordNoSend)
            {
                // The entry keeps only the delay and the register address, which goes into
                // ScanBdAddr. The sender, port and board indexes, the tag, the timeout and the
                // broadcast flag are not recorded.
                ScanBdRecordNoSendParams tmp = new ScanBdRecordNoSendParams()
                {
                    DelayMillisecond = delayMillisecond,
                    ScanBdAddr = addr,
                };
                // Data writes store the caller's array as given, while File writes read their
                // bytes from disk now.
                if (dataType == DataType.Data)
                {
                    tmp.ParamsData = data;
                }
                else if (dataType == DataType.File)
                {
                    try
                    {
                        // Files are read from the offset on after a 50 ms wait; a read failure is
                        // logged and reported as a failed write.
                        CustomTransform.Delay(50,1);
                        // The file is opened for reading while still allowing other readers and
                        // writers, and the bytes from offset to the end are stored. For example,
                        // an offset of 4 on a 100-byte file stores 96 bytes.
                        using (FileStream fs = new FileStream(fileNameWithPath, FileMode.Open, FileAccess.Read,FileShare.ReadWrite))
                        {
                            byte[] bytes = new byte[fs.Length - offset];
                            fs.Seek(offset, SeekOrigin.Begin);
                            fs.Read(bytes, 0, bytes.Length);
                            tmp.ParamsData = bytes;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A missing or unreadable file is logged and reported as false, which the
                        // caller turns into TimeOut with its step tag.
                        Log.LogError("ScannerPropertyWriterNew:OnWriteCompleteRequest:SendRequestWritePackNew：" + ex.Message + ":" + ex.StackTrace);
                        return false;
                    }
                }

                ScanBdRdNoSendParamsList.Add(tmp);
                return true;
            }
            else
            {
                // The live path forwards to CommonSendCommand with this instance's system type and
                // port, DeviceTypes.Scanner, the three indexes, the address as an int, and the
                // file path, offset and reserved2 arguments. Its bool result is returned
                // unchanged.
                bool result = ApplicationService.Instance().CommonSendCommand(_systemType, dataType, _selectedPortName,
                    DeviceTypes.Scanner, senderIndex, portIndex, scanBdIndex, ( int )addr, timeout,
                    strTag, bBroadcast, data, fileNameWithPath, offset, reserved2);
                return result;
            }
        }
#endregion
    }
}
