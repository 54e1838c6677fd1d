/*
 * Sends scan-board parameters to a set of receiving-card positions and reports the outcome through
 * a write-config result callback. The constructor takes the board property and stores it. It makes
 * its own copies of the chip-specific data blocks it carries, and it builds one
 * ScannerPropertyAccessorNew that every later send reuses. SendParametersToAllScanBd recomputes a
 * scan-order flag on the board property and then chooses a path. When the driver chip has a known
 * ChipInfo, it hands a ScanDBAccessParams bundle to the new accessor, either synchronously or with
 * a callback. Otherwise it loops over the positions and calls the older per-group send methods. An
 * empty list counts as success, and any exception becomes WriteFileError.
 */
using System;
using System.Collections.Generic;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew;
using Nova.Lct.Framework.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// Returns the same object the send path reads and changes. SendParametersToAllScanBd
        /// writes ScanSequenceAdjustEn on it, and the irregular-board step passes the field by ref,
        /// so the object may be replaced during a send.
        /// </summary>
        public ScanBoardProperty ScanBoardProp
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                _scanBdProperty = value;
            }
        }

        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get
            {
                return _chipBuildInAttributeDict;
            }
            set
            {
                _chipBuildInAttributeDict = value;
            }
        }

        #region 常量

        private readonly SoftwareSystemType _systemType = SoftwareSystemType.DaHengMul;

        private readonly object tagObj = null;
        #endregion

        #region 私有变量

        /// <summary>
        /// 接收卡信息
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// The legacy loop sends a position only while this is true. The value is also passed to
        /// the new accessor as IsGroupParams.
        /// </summary>
        private bool _isGroupParams = true;
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict = null;
        private readonly bool _isIrCabinet = false;

        /// <summary>
        /// 不规则点表
        /// </summary>
        private IrRegularCabinetProperty _irCabinetInfo = null;

        /// <summary>
        /// 是否为测试模式
        /// </summary>
        private bool _isTestMode = false;

        public bool IsClearGhost = true; //Ghost消除

        //标准模组 在校正状态中
        public bool IsInCalibration = false;

        /// <summary>
        /// The 100 here is only an initializer, because the constructor always overwrites it with
        /// its minOE argument. It reaches the new accessor as MinOE.
        /// </summary>
        private readonly int _minOE = 100;
        private readonly int _sendRecaculateTimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;
        /// <summary>
        /// In the legacy loop for Special displays, true selects SendParametersToScanBoardGroup and
        /// false selects SendParametersToScanBoardGroupNew. The flag is also forwarded to the new
        /// accessor.
        /// </summary>
        private bool _isRecordNoSend = false;

        /// <summary>
        /// Copied onto _accessorNew at the start of each chip-info send, so it must be assigned
        /// before SendParametersToAllScanBd is called to take effect.
        /// </summary>
        public ThreadSend threadSend = null;
        public uint Config660FileID = 0;

        private bool _bWriteFailed = false;

        private CompleteWriteConfig _callBack = null;

        /// <summary>
        /// Set to the position being sent on each legacy-loop pass, so after the loop it holds the
        /// last group's position.
        /// </summary>
        private ScanBoardPosition _scanerPosition;

        #region 智能模式

        /// <summary>
        /// Replaced by the list passed to each send. The legacy loop reads sender, port and board
        /// indices from this field, which at that point is the same list as the parameter.
        /// </summary>
        private List<ScanBoardPosition> _scanBdPosList = null;
        private readonly string _strSmartCompleteTag = "SmartComplete";

        #endregion
        #region 成员变量
        /// <summary>
        /// Each block starts default-constructed. The constructor replaces it with Clone() of the
        /// board property's block when that block is non-null. Because of the "as" cast, a Clone
        /// result of another type would leave the field null.
        /// </summary>
        private readonly SyveTra.GigabitSystem.Common.LS9960Data _ls9960Data = new LS9960Data();
        private readonly SyveTra.GigabitSystem.Common.LS9918Data _ls9918Data = new LS9918Data();
        private readonly SyveTra.GigabitSystem.Common.LS9929Data _ls9929Data = new LS9929Data();
        private readonly SyveTra.GigabitSystem.Common.LS9935Data _ls9935Data = new LS9935Data();
        private readonly SyveTra.GigabitSystem.Common.LS9926Data _ls9926Data = new LS9926Data();
        private readonly SyveTra.GigabitSystem.Common.LS9930Data _ls9930Data = new LS9930Data();

        private PollingScannerParam _pollingScannerRegisterAccessor = null;

 
        #endregion

        #endregion

        /// <summary>
        ///是否发送Gamma散点扩展文件
        /// </summary>
        public bool IsSendGammaEx { get; set; }

        public event EventHandler<ScannerPropertySendCompleteEventArgs> OnScannerPropertySendComplete;

        /// <summary>
        /// Write-only. The value is pushed to _accessorNew on every send rather than when it is
        /// set.
        /// </summary>
        public bool IsTestMode
        {
            set
            {
                _isTestMode = value;
            }
        }

        private readonly ScannerPropertyAccessorNew _accessorNew = null;

        public bool IsRecordNoSend
        {
            get { return _isRecordNoSend; }
            set { _isRecordNoSend = value; }
        }

        /// <summary>
        /// The list reference itself is handed to _accessorNew on each send, so both objects work
        /// on one list.
        /// </summary>
        private List<ScanBdRecordNoSendParams> _scanBdRdNoSendParamsList = new List<ScanBdRecordNoSendParams>();
        public List<ScanBdRecordNoSendParams> ScanBdRdNoSendParamsList
        {
            get { return _scanBdRdNoSendParamsList; }
            set { _scanBdRdNoSendParamsList = value; }
        }

        /// <summary>
        /// True makes the chip-info path call the new accessor synchronously and map its reply
        /// here. False passes a callback and returns at once.
        /// </summary>
        private readonly bool _isUseScannerPropertyAccessorNewSyncFunction = false;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">服务端接口</param>
        /// <param name="scanBdProperty"></param>
        public ScannerPropertyAccessor(ILCTServerBaseProxy serverProxy,
            ScanBoardProperty scanBdProperty, string selectedPortName, int minOE, Dictionary<ChipType, ChipInfo> chipBuildInAttributeDict,
            bool isIrCabinet, IrRegularCabinetProperty irCabinetInfo, CompleteWriteConfig callBack, bool isUseScannerPropertyAccessorNewSyncFunction = false)
            : base(serverProxy, selectedPortName)
        {
            // scanBdProperty must not be null, since its LS data blocks are read right below
            // without a check.
            _scanBdProperty = scanBdProperty;
            _minOE = minOE;
            _chipBuildInAttributeDict = chipBuildInAttributeDict;
            _isIrCabinet = isIrCabinet;
            _irCabinetInfo = irCabinetInfo;
            _callBack = callBack;
            _isUseScannerPropertyAccessorNewSyncFunction = isUseScannerPropertyAccessorNewSyncFunction;

            //新的协议参数赋值
            if (scanBdProperty.LS9960Data!= null)
                _ls9960Data = scanBdProperty.LS9960Data.Clone() as Common.LS9960Data;
            
            if(scanBdProperty.LS9918Data != null)
                _ls9918Data = scanBdProperty.LS9918Data.Clone() as Common.LS9918Data;

           
            if (scanBdProperty.LS9929Data != null)
                _ls9929Data = scanBdProperty.LS9929Data.Clone() as Common.LS9929Data;

            if (scanBdProperty.LS9935Data != null)
                _ls9935Data = scanBdProperty.LS9935Data.Clone() as Common.LS9935Data;

            if (scanBdProperty.LS9926Data != null)
                _ls9926Data = scanBdProperty.LS9926Data.Clone() as Common.LS9926Data;

            if(scanBdProperty.LS9930Data != null)
                _ls9930Data = scanBdProperty.LS9930Data.Clone() as Common.LS9930Data;

            // Created once per instance and reconfigured on each send. Its LedDisplay starts as an
            // empty list.
            _accessorNew = new ScannerPropertyAccessorNew
            {
                SystemType = SoftwareSystemType.GigabitDaHeng,
                LedDisplay = new List<ILEDDisplayInfo>()
            };
        }



        
        /// <summary>
        /// Packs data least-significant byte first. Example: length 3, data 0x012345 gives 0x45,
        /// 0x23, 0x01. C# masks an int shift count to its low 5 bits, so at the fifth byte iBit 32
        /// shifts by 0 and byte 0 repeats.
        /// </summary>
        private static void PatchDataWithoutUnLockCodes(out byte[] bytes, int length, int data)
        {
            bytes = new byte[length];

            int iBit = 0;

            for (int ii = 0; ii < length; ii++)
            {
                bytes[ii] = (byte)(data >> iBit);
                iBit += 8;
            }
        }

        /// <summary>
        /// 发送所有的参数到接收卡
        /// </summary>
        /// <param name="isSmartMode">是否是智能模式</param>
        /// <param name="scanBdPosList">扫描板位置列表</param>
        /// <param name="isSmartNoSend">智能修改是否发送</param>
        /// <param name="scanBoardDataType">发送数据类型</param>
        public void SendParametersToAllScanBd(bool isSmartMode,
            List<ScanBoardPosition> scanBdPosList, bool isSmartNoSend, ScanBoardDataType scanBoardDataType = ScanBoardDataType.TYPE_SCAN_PARAMETERS, bool isIrregularity =false)
        {
            try
            {
                // A null list throws here. The catch below then reports WriteFileError, while an
                // empty list reports Succeed without touching the board property.
                if (scanBdPosList.Count == 0)
                {
                    InvokeCallBack(WriteConfigRes.Succeed);
                    return;
                }

                _scanBdPosList = scanBdPosList;

                // Computed before the path split, so both the new accessor and the legacy loop see
                // the updated flag.
                _scanBdProperty.ScanSequenceAdjustEn = CommonCaculator.FirstPointPosInScanIsValid(
                    _scanBdProperty.StandardLedModuleProp.NewScanABCDCode,
                    _scanBdProperty.StandardLedModuleProp.ScanType);

                var chipType = _scanBdProperty.StandardLedModuleProp.DriverChipType;

                // A non-null result selects the new-accessor path. Null falls through to the
                // legacy loop below.
                var chipInfo = ChipMaker.ChipDataMaker.GetChipInfo(chipType);

                if (chipInfo != null)
                {
                    var scanDbAccessParams = new ScanDBAccessParams
                    {
                        IrCabinetInfo = _irCabinetInfo,
                        IsGroupParams = _isGroupParams,
                        IsRecordNoSend = _isRecordNoSend,
                        IsSmartMode = isSmartMode,
                        MinOE = _minOE,
                        ScanBdPosList = scanBdPosList,
                        ServerProxy = _serverProxy,
                        SelectPortName = _selectedPortName,
                        ScanBdProperty = _scanBdProperty,
                        IsSmartNoSend = isSmartNoSend
                    };
                    // Public settings are copied onto the shared accessor on every call, so the
                    // latest values apply to this send.
                    _accessorNew.IsTestMode = _isTestMode;
                    _accessorNew.IsSendGammaEx = IsSendGammaEx;
                    _accessorNew.ScanBdRdNoSendParamsList = _scanBdRdNoSendParamsList;
                    _accessorNew.threadSend = threadSend;
                    if (_isUseScannerPropertyAccessorNewSyncFunction)
                    {
                        ResultData reData=_accessorNew.SendParametersToAllScanBd(scanDbAccessParams, scanBoardDataType, isIrregularity);
                        // Only a NoReply result maps to Succeed. Every other ReplyPackageResult is
                        // reported as CommunicateError.
                        if (reData.ReplyPackageResult == Lct.Framework.Common.ReplyPackageResult.NoReply)
                        {
                            this.ScannerPropertyAccessorResCallBack(WriteConfigRes.Succeed);
                        }
                        else
                        {
                            this.ScannerPropertyAccessorResCallBack(WriteConfigRes.CommunicateError);
                        }
                    }
                    else
                    {
                        // Here the new accessor invokes ScannerPropertyAccessorResCallBack itself.
                        // This method does not wait for it.
                        _accessorNew.SendParametersToAllScanBd(scanDbAccessParams,scanBoardDataType, isIrregularity, ScannerPropertyAccessorResCallBack);
                    }
                    // Returning here keeps the legacy loop from also sending.
                    return;
                }

                byte[] pointsData;
                // The field is passed by ref, so GetPointTableData2 may rewrite or replace the
                // board property before the loop uses it.
                if (_scanBdProperty.IsIrRegular == true)
                {

                    ScannerPropertyDataProcess.Instance.GetPointTableData2(out pointsData, ref _scanBdProperty);

                }



                CustomTransform.Delay(500, 10);
                for (int groupIndex = 0; groupIndex < scanBdPosList.Count; groupIndex++)
                {
                    if (_isGroupParams)
                    {
                        _scanerPosition = scanBdPosList[groupIndex];

                        // Each index falls back to its type's maximum (255 for byte, 65535 for
                        // ushort) when its own level or any level above it is -1 or the maximum.
                        // Example: sender 0, port 1, board 4 gives (0, 1, 4). Sender 0, port -1,
                        // board 4 gives (0, 255, 65535). Sender -1 forces all three to the
                        // fallback.
                        byte senderIndex =
                            (byte) (_scanBdPosList[groupIndex].SenderIndex != -1 &&
                                    _scanBdPosList[groupIndex].SenderIndex != 255
                                ? _scanBdPosList[groupIndex].SenderIndex
                                : 255);
                        byte portIndex =
                            (byte)
                            (_scanBdPosList[groupIndex].SenderIndex != -1 &&
                             _scanBdPosList[groupIndex].SenderIndex != 255 &&
                             _scanBdPosList[groupIndex].PortIndex != -1 &&
                             _scanBdPosList[groupIndex].PortIndex != 255
                                 ? _scanBdPosList[groupIndex].PortIndex
                                 : 255);
                        ushort scanIndex =
                            (ushort)
                            (_scanBdPosList[groupIndex].SenderIndex != -1 && _scanBdPosList[groupIndex].PortIndex != -1 &&
                             _scanBdPosList[groupIndex].ScanBdIndex != -1 &&
                             _scanBdPosList[groupIndex].SenderIndex != 255 &&
                             _scanBdPosList[groupIndex].PortIndex != 255 &&
                             _scanBdPosList[groupIndex].ScanBdIndex != 65535
                                ? _scanBdPosList[groupIndex].ScanBdIndex
                                : 65535);

                        // Special displays may use the New group method, which also receives
                        // isIrregularity. Other display types always use the older method, without
                        // passing scanBoardDataType. The last-group flag is true only on the final
                        // index; with 3 positions, only groupIndex 2.
                        if (Lct.Framework.Global.Global.LedDisplyTypeValue == LEDDisplyType.Special.GetHashCode())
                        {
                            if (_isRecordNoSend)
                            {
                                this.SendParametersToScanBoardGroup(isSmartMode, false, senderIndex, portIndex,
                                    scanIndex, (groupIndex == scanBdPosList.Count - 1), isSmartNoSend,
                                    scanBoardDataType);
                            }
                            else
                            {
                                this.SendParametersToScanBoardGroupNew(isSmartMode, false, senderIndex, portIndex,
                                    scanIndex, (groupIndex == scanBdPosList.Count - 1), isSmartNoSend,
                                    scanBoardDataType, isIrregularity);
                            }
                        }
                        else
                        {
                            this.SendParametersToScanBoardGroup(isSmartMode, false, senderIndex, portIndex,
                                scanIndex, (groupIndex == scanBdPosList.Count - 1), isSmartNoSend);
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // Exceptions from either path, including the synchronous new-accessor call, are
                // logged and reported as WriteFileError.
                Lct.Framework.Common.Log.Log.LogException(ex);
                InvokeCallBack(WriteConfigRes.WriteFileError);
            }
        }
    }
}
