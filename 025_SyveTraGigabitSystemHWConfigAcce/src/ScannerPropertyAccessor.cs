/*
 * Sends a scan board's hardware configuration to a list of scan board positions. The constructor
 * stores the shared ScanBoardProperty, clones each LS99xx chip data object it carries and builds a
 * ScannerPropertyAccessorNew. SendParametersToAllScanBd first writes ScanSequenceAdjustEn onto
 * that property. When the module's driver chip type resolves to chip info, it hands all settings
 * to the new accessor, either waiting for its reply or passing a callback. Otherwise it walks the
 * positions, turning wildcard sender, port and index values into broadcast codes, and sends each
 * group. Any exception is logged and reported as WriteFileError through InvokeCallBack.
 */
using System;
using System.Collections.Generic;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 用于1.0节目硬件配置信息的下发
    /// </summary>
    public partial class ScannerPropertyAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// 当接收所有配置信息下发完成后需要做的工作
        /// </summary>
        public event EventHandler<ScannerPropertySendCompleteEventArgs> OnScannerPropertySendComplete;

        /// <summary>
        /// Default only: the constructor always overwrites it with its minOE argument, which then
        /// reaches the new accessor as MinOE.
        /// </summary>
        private readonly int _minOE = 100;
        private readonly int _sendRecaculateTimeOut = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT; // 下发重会太耗时了,设超时时间较长
        private readonly string _strSmartCompleteTag = "SmartComplete";
        private readonly SoftwareSystemType _systemType;
        private readonly object tagObj;
        private ScanBoardProperty _scanBdProperty;
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict;

        #region 小间距信号源

        /// <summary>
        /// These default instances stay in use only when the ScanBoardProperty passed to the
        /// constructor has no matching data. Otherwise the constructor replaces them with clones.
        /// </summary>
        private readonly LS9960Data _ls9960Data = new LS9960Data();
        private readonly LS9918Data _ls9918Data = new LS9918Data();

        #endregion

        #region 芯片扩散

        private readonly LS9929Data _ls9929Data = new LS9929Data();
        private readonly LS9935Data _ls9935Data = new LS9935Data();

        #endregion

        private readonly LS9926Data _ls9926Data = new LS9926Data();
        private readonly LS9930Data _ls9930Data = new LS9930Data();

        private readonly bool _isIrCabinet;
        private IrRegularCabinetProperty _irCabinetInfo;
        private bool _isSendGammaEx = false; //是否下发Gamma表
        private bool _isTestMode;
        public bool IsInCalibration = false;

        /// <summary>
        /// The per-board loop in SendParametersToAllScanBd sends a board only while this is true;
        /// the chip-info path passes it on as IsGroupParams.
        /// </summary>
        private bool _isGroupParams = true; // 模组没有192行参数用多套计算(内存相应增大)，模组有192行参数直接用一套计算(192行)
        public bool IsClearGhost = true;

        /// <summary>
        /// Handed to the new accessor on every SendParametersToAllScanBd call, so a value assigned
        /// here takes effect at the next send.
        /// </summary>
        public ThreadSend threadSend;

        // 记录参数，等下发时再按记录参数下发
        private bool _isRecordNoSend; // 鉴别是否是只记录参数不下发的模式
        /// <summary>
        /// Passed to the new accessor by reference on each send, so both objects use the same list
        /// instance.
        /// </summary>
        private List<ScanBdRecordNoSendParams> _scanBdRdNoSendParamsList = new List<ScanBdRecordNoSendParams>();
        // 数据保存到扫描板中，用于投影机方案
        public uint Config660FileID;

        private CompleteWriteConfig _callBack;
        private List<ScanBoardPosition> _scanBdPosList;
        private ScanBoardPosition _scanerPosition;
        private PollingScannerParam _pollingScannerRegisterAccessor;
        private readonly ScannerPropertyAccessorNew _accessorNew;
        /// <summary>
        /// Chooses whether SendParametersToAllScanBd waits for the new accessor's result or passes
        /// it ScannerPropertyAccessorResCallBack.
        /// </summary>
        private readonly bool _isUseScannerPropertyAccessorNewSyncFunction;

        /// <summary>
        /// Returns the same object the accessor mutates while sending, such as
        /// ScanSequenceAdjustEn, so callers see those writes.
        /// </summary>
        public ScanBoardProperty ScanBoardProp
        {
            get { return _scanBdProperty; }
            set { _scanBdProperty = value; }
        }

        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        public bool IsSendGammaEx
        {
            get { return _isSendGammaEx; }
            set { _isSendGammaEx = value; }
        }

        /// <summary>
        /// Set-only. The value reaches the new accessor only when SendParametersToAllScanBd next
        /// runs the chip-info path.
        /// </summary>
        public bool IsTestMode
        {
            set { _isTestMode = value; }
        }

        public bool IsRecordNoSend
        {
            get { return _isRecordNoSend; }
            set { _isRecordNoSend = value; }
        }

        public List<ScanBdRecordNoSendParams> ScanBdRdNoSendParamsList
        {
            get { return _scanBdRdNoSendParamsList; }
            set { _scanBdRdNoSendParamsList = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">通道代理</param>
        /// <param name="scanBdProperty">扫描板的配置属性</param>
        /// <param name="selectedPortName">端口名称</param>
        /// <param name="minOE"></param>
        /// /// <param name="chipBuildInAttributeDict"></param>
        /// <param name="isIrCabinet"></param>
        /// <param name="irCabinetInfo"></param>
        public ScannerPropertyAccessor(ILCTServerBaseProxy serverProxy,
                                                   ScanBoardProperty scanBdProperty,
                                                   string selectedPortName, int minOE,
                                                   Dictionary<ChipType, ChipInfo> chipBuildInAttributeDict,
                                                   bool isIrCabinet,
                                                   IrRegularCabinetProperty irCabinetInfo,
                                                   CompleteWriteConfig callBack,
                                                   bool isUseScannerPropertyAccessorNewSyncFunction = false)
            : base(serverProxy, selectedPortName)
        {
            // Kept by reference, not copied: later writes to ScanSequenceAdjustEn, and any
            // replacement by GetPointTableData2, affect this object or field.
            _scanBdProperty = scanBdProperty;
            _minOE = minOE;
            _chipBuildInAttributeDict = chipBuildInAttributeDict;
            _isIrCabinet = isIrCabinet;
            _irCabinetInfo = irCabinetInfo;
            _callBack = callBack;

            // A null scanBdProperty throws here, since this is its first dereference. Each chip
            // data field is replaced only when the property carries that data.
            if (scanBdProperty.LS9960Data != null)
            {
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

            // The new accessor is always built with system type LEDTree_V8R5 and an empty display
            // list, whatever system this accessor serves.
            _accessorNew = new ScannerPropertyAccessorNew(serverProxy, selectedPortName)
                {
                    SystemType = SoftwareSystemType.LEDTree_V8R5,
                    LedDisplay = new List<ILEDDisplayInfo>()
                };

            _isUseScannerPropertyAccessorNewSyncFunction = isUseScannerPropertyAccessorNewSyncFunction;
        }

        #region 新的参数下发

        /// <summary>
        /// 修改数据（因为解锁码的值可能会改变）
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="length"></param>
        /// <param name="data"></param>
        private static void PatchDataWithoutUnLockCodes(out byte[] bytes, int length, int data)
        {
            // Writes data little-endian, low byte first, into length bytes. For example, data
            // 0x12345678 with length 3 gives 0x78, 0x56, 0x34.
            bytes = new byte[length];
            int temp = 0;
            for (int i = 0; i < length; i++)
            {
                bytes[i] = (byte)((data >> temp) & 0xff);
                temp = temp + 8;
            }
        }

        private bool _bWriteFailed;

        /// <summary>
        /// 参数下发接口
        /// </summary>
        /// <param name="isSmartMode">表示是否是Smart下发</param>
        /// <param name="scanBdPosList">要下发到的扫描板列表</param>
        /// <param name="isSmartNoSend">是否智能不下发</param>
        public void SendParametersToAllScanBd(bool isSmartMode, List<ScanBoardPosition> scanBdPosList, bool isSmartNoSend, ScanBoardDataType scanBoardDataType = ScanBoardDataType.LedParams,
            bool isIrregularity = false)
        {
            try
            {
                // An empty list reports Succeed at once and leaves every field untouched. A null
                // list throws inside the try and is reported as WriteFileError.
                if (scanBdPosList.Count == 0)
                {
                    InvokeCallBack(WriteConfigRes.Succeed);
                    return;
                }
                
                _scanBdPosList = scanBdPosList;
                // Computed from the module's NewScanABCDCode and ScanType and stored on the shared
                // property before either send path runs, so both paths see it.
                _scanBdProperty.ScanSequenceAdjustEn =
                    CommonCaculator.FirstPointPosInScanIsValid(_scanBdProperty.StandardLedModuleProp.NewScanABCDCode,
                        _scanBdProperty.StandardLedModuleProp.ScanType);
                // 根据LedChip类型索引出LedChipInfo
                var chipInfo =
                    ChipDataMaker.GetChipInfo(_scanBdProperty.StandardLedModuleProp.DriverChipType);

                // 驱动芯片：EC驱动芯片
                if (chipInfo != null)
                {

                    // Bundles this instance's settings with the per-call arguments for the new
                    // accessor; ServerProxy and SelectPortName come from the base class.
                    ScanDBAccessParams scanDBAccessParams = new ScanDBAccessParams();
                    scanDBAccessParams.IrCabinetInfo = _irCabinetInfo;
                    scanDBAccessParams.IsGroupParams = _isGroupParams;
                    scanDBAccessParams.IsRecordNoSend = _isRecordNoSend;
                    scanDBAccessParams.IsSmartMode = isSmartMode;
                    scanDBAccessParams.MinOE = _minOE;
                    scanDBAccessParams.ScanBdPosList = scanBdPosList;
                    scanDBAccessParams.ServerProxy = _serverProxy;
                    scanDBAccessParams.SelectPortName = _selectedPortName;
                    scanDBAccessParams.ScanBdProperty = _scanBdProperty;
                    scanDBAccessParams.IsSmartNoSend = isSmartNoSend;
                    // Mode flags, the record list and threadSend are copied on every call, so
                    // changes made between calls are picked up.
                    _accessorNew.IsTestMode = _isTestMode;
                    _accessorNew.IsSendGammaEx = _isSendGammaEx;
                    _accessorNew.ScanBdRdNoSendParamsList = _scanBdRdNoSendParamsList;
                    _accessorNew.threadSend = threadSend;




                    if (_isUseScannerPropertyAccessorNewSyncFunction)
                    {
                        var res = _accessorNew.SendParametersToAllScanBd(scanDBAccessParams, scanBoardDataType,
                            isIrregularity);
                        // Any result other than Success is reported as CommunicateError; both
                        // outcomes go through ScannerPropertyAccessorResCallBack, as in the
                        // callback branch.
                        if (res.ReplyPackageResult == Nova.Lct.Framework.Common.ReplyPackageResult.Success)
                        {
                            ScannerPropertyAccessorResCallBack(WriteConfigRes.Succeed);
                        }
                        else
                        {
                            ScannerPropertyAccessorResCallBack(WriteConfigRes.CommunicateError);
                        }
                    }
                    else
                    {
                        _accessorNew.SendParametersToAllScanBd(scanDBAccessParams, scanBoardDataType, isIrregularity,
                            ScannerPropertyAccessorResCallBack);
                    }

                    // Returning here keeps the per-board loop below from sending the same
                    // parameters a second time.
                    return;
                }

                // 异型拆分特殊处理
                if (_scanBdProperty.IsIrRegular)
                {
                    // The table itself is not read again in this method. Because _scanBdProperty
                    // is passed by ref, the call can update or replace the property the loop then
                    // sends.
                    byte[] pointTableData;
                    ScannerPropertyDataProcess.Instance.GetPointTableData2(out pointTableData, ref _scanBdProperty);
                }

                CustomTransform.Delay(500,10);

                //EC驱动芯片
                for (int i = 0; i < scanBdPosList.Count; i++)
                {
                    // With grouping off, the loop runs but sends nothing, and _scanerPosition is
                    // not updated.
                    if (_isGroupParams)
                    {
                        _scanerPosition = scanBdPosList[i];
                        byte sender, port;
                        ushort scanIndex;
                        // 终端发送网络包时，扫描板索引需要处理，索引与LED屏通信时，
                        // 存在扫描板索引为0xFFFFFFFF情况，一个LED控制卡中的多个扫描板
                        // 组成一个扫描板链
                        if (_scanBdPosList[i].SenderIndex == -1 ||
                            _scanBdPosList[i].SenderIndex == 0xFF ||
                             _scanBdPosList[i].SenderIndex == 255)
                        {
                            // -1 or 255 (0xFF and 255 are the same value) becomes the broadcast
                            // sender 0xFF. Any other value is cast to a byte.
                            sender = 0xFF;
                        }
                        else
                        {
                            sender = (byte) _scanBdPosList[i].SenderIndex;
                        }

                        if (_scanBdPosList[i].SenderIndex == -1 ||
                            _scanBdPosList[i].SenderIndex == 0xFF ||
                             _scanBdPosList[i].SenderIndex == 255 ||
                            _scanBdPosList[i].PortIndex == -1 ||
                            _scanBdPosList[i].PortIndex == 0xFF ||
                             _scanBdPosList[i].PortIndex == 255)
                        {
                            // A wildcard sender forces a wildcard port. For example, sender -1
                            // with port 3 gives port 0xFF, while sender 2 with port 3 gives 3.
                            port = 0xFF;
                        }
                        else
                        {
                            port = (byte) _scanBdPosList[i].PortIndex;
                        }

                        if (_scanBdPosList[i].SenderIndex == -1 ||
                            _scanBdPosList[i].PortIndex == -1 ||
                            _scanBdPosList[i].ScanBdIndex == -1 ||
                            _scanBdPosList[i].SenderIndex == 0xFF ||
                            _scanBdPosList[i].PortIndex == 0xFF ||
                             _scanBdPosList[i].ScanBdIndex == 0xFFFF ||
                             _scanBdPosList[i].SenderIndex == 255 ||
                             _scanBdPosList[i].PortIndex == 255 ||
                             _scanBdPosList[i].ScanBdIndex == 65535)
                        {
                            // If any of sender, port or scan board index is a wildcard, the scan
                            // index becomes 0xFFFF. For example, sender 2, port 1, index 65535
                            // gives 0xFFFF, and sender 2, port 1, index 5 gives 5.
                            scanIndex = 0xFFFF;
                        }
                        else
                        {
                            scanIndex = (ushort) _scanBdPosList[i].ScanBdIndex;
                        }

                        // The last-board flag is true only for the final position. With three
                        // positions, only i = 2 passes true.
                        SendParametersToScanBoardGroup(isSmartMode, false, sender, port, scanIndex,
                            i == scanBdPosList.Count - 1, isSmartNoSend);
                    }
                }
            }
            catch (Exception ex)
            {
                // This covers both paths, including exceptions thrown inside the new accessor's
                // send, and reports them all as WriteFileError rather than CommunicateError.
                SystemLogCtrl.Error(ex.ToString());
                InvokeCallBack(WriteConfigRes.WriteFileError);
            }
        }

        #endregion
    }
}
