using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;

using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.SystemConfig;
using Nova.IO.Port;
using SyveTra.Message.Client;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass;
using RegisterGroupType = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterGroupType;
using ChipCommonData = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 点检系统执行者
    /// </summary>
    public class DetectPointPerformer
    {
        #region 内部类型
        /// <summary>
        /// 单元板参数枚举
        /// </summary>
        internal class ScanBdParams
        {
            /// <summary>
            /// 需要检测的 单元板信息
            /// </summary>
            public ScanBoardRegionInfo ScanBdInfo
            {
                // Holds the addressing of this board (SenderIndex, PortIndex, ConnectIndex), which
                // every per-board request in the chain reads from this object.
                get
                {
                    return _scanBdInfo; 
                }
                set { _scanBdInfo = value; }
            }
            /// <summary>
            /// 需要检测的 单元板属性
            /// </summary>
            public ScanBoardProperty ScanBdProp
            {
                // Stays null until the SEND_READ_PARAMETERS reply parses this board's parameter
                // block. The topology, cabinet, run-line and swap-info replies then write into
                // this same property object, so later steps see everything the earlier replies
                // added.
                get 
                { 
                    return _scanBdProp; 
                }
                set { _scanBdProp = value; }
            }

            /// <summary>
            /// 需要检测的 单元板信息
            /// </summary>
            private ScanBoardRegionInfo _scanBdInfo = null;
            /// <summary>
            /// 需要检测的 单元板属性
            /// </summary>
            private ScanBoardProperty _scanBdProp = null;
            /// <summary>
            /// 单元板运行路径集合
            /// </summary>
            public List<Point> ScanBdRunLineList = new List<Point>();
            /// <summary>
            /// 单元板检测的线数据信息集合
            /// </summary>
            public List<LineData> ScanBdLineDataList = new List<LineData>();
            /// <summary>
            /// 单元板检测是否有红B变量
            /// </summary>
            public bool IsSupportRedB = false;
            /// <summary>
            /// 单元板检测是否检测蓝色
            /// </summary>
            public bool IsDetectBlue = true;
        }
        /// <summary>
        /// 返回的线数据
        /// </summary>
        internal class LineData
        {
            /// <summary>
            /// 当前线是否是有效数据
            /// </summary>
            public bool IsGetData = false;
            /// <summary>
            /// 扫描及电机
            /// </summary>
            public int GroupIndex = 0;
            /// <summary>
            /// 线颜色 BG
            /// </summary>
            public int LineIndex = 0;
            /// <summary>
            /// 扫描及
            /// </summary>
            public int ScanIndex = 0;
            /// <summary>
            /// 新的FlashTopology模式线数据
            /// </summary>
            public FlashTopologyAndMeaasge FlashTopMsg = null;
            /// <summary>
            /// 检测数据
            /// </summary>
            public byte[] DetectData = null;
        }
        #endregion

        #region 事件
        /// <summary>
        /// Raised by both DetectPoint overloads after the run state has been reset and the status
        /// set to Runing, and before the first hardware request goes out.
        /// </summary>
        public event EventHandler BeforeInitialPointDetectEvent;
        /// <summary>
        /// 开始初始化点检系统之前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBeforeInitialPointDetect(object sender, EventArgs e)
        {
            if (BeforeInitialPointDetectEvent != null)
            {
                BeforeInitialPointDetectEvent(sender, e);
            }
        }

        /// <summary>
        /// 开始进行局部检测事件触发后，检测后端硬件通讯是否获取相关信息
        /// </summary>
        public event StartDetectScanBdEventHandler StartDetectScanBdEvent;
        /// <summary>
        /// 开始进行局部检测事件触发后，检测后端硬件通讯是否获取相关信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnStartDetectScanBdEvent(object sender, StartDetectScanBdEventArgs e)
        {
            // Raised with false whenever a setup step fails (chip read, RAM C write, gain or
            // threshold write, start command, null register list, or an exception in
            // RequestComplete), and each such caller then sets the status to Stoped. It is raised
            // with true once, after the last start-detect command has been acknowledged.
            if (StartDetectScanBdEvent != null)
            {
                StartDetectScanBdEvent(sender, e);
            }
        }

        /// <summary>
        /// 开始检测单元板事件
        /// </summary>
        public event BeginDetectOneScanBdEventHandler BeginDetectOneScanBdEvent;
        /// <summary>
        /// 开始检测单元板事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBeginDetectOneScanBdEvent(object sender, BeginDetectOneScanBdEventArgs e)
        {
            // Raised from SendReadParameter and SendReadScanBoardParameter, that is at the start
            // of each board's read chain and before its parameter request is sent.
            if (BeginDetectOneScanBdEvent != null)
            {
                BeginDetectOneScanBdEvent(sender, e);
            }
        }

        /// <summary>
        /// 完成检测单元板事件
        /// </summary>
        public event CompletedDetectOneScanBdEventHandler CompletedDetectOneScanBdEvent;
        /// <summary>
        /// 完成检测单元板事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompletedDetectOneScanBdEvent(object sender, CompletedDetectOneScanBdEventArgs e)
        {
            //计算本次点检成功的次数
            if (e.IsDetectedSuccessful)
            {
                // The counter is zeroed by each DetectPoint call and is passed as the success
                // total to CompletedDetectAllScanBdEventArgs. Only the detection-data reply raises
                // this event with true, so the count is the number of boards whose bitmap was read
                // and decoded.
                _succeedDetectCount++;
            }
            if (CompletedDetectOneScanBdEvent != null)
            {
                CompletedDetectOneScanBdEvent(sender, e);
            }
        }

        /// <summary>
        /// 完成检测全部单元板事件
        /// </summary>
        public event CompletedDetectAllScanBdEventHandler CompletedDetectAllScanBdEvent;
        /// <summary>
        /// 完成检测全部单元板事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompletedDetectAllScanBdEvent(object sender, CompletedDetectAllScanBdEventArgs e)
        {
            // Before completion is announced, the chip registers are written back with isReset
            // true, which makes the Get... helpers take the backed-up values. These writes are
            // tagged SetResetConfig_Complete, a tag RequestComplete has no branch for, so they
            // start no further step.
            if(_chipNew.IsSystemSupport)
            {
                // Uses IsNeedConfigRegister, the same flag RequestComplete checks together with
                // IsSupportCurrentGain before the detection gain write, so the restore happens in
                // the same cases as that write.
                if (_chipNew.IsNeedConfigRegister)
                {
                    //发送点检前需要使用ram数据进行点检的技术规格-2661
                    if (_detectRange == DetectRangeType.ScanBd)
                    {
                        SendThresholdAndGainNew(_detectScanBdInfo,true);
                        // Chip_MBI5251 additionally gets the one-byte REMOVEBADPOINT_ADDRESS write
                        // after its registers are restored, for the single board or for every
                        // screen port.
                        if (_detectConfigParams.DriverChipType == ChipType.Chip_MBI5251)
                        {
                            SendWriteScanBoardRemovePointParameter(_detectScanBdInfo);
                        }
                    }
                    else
                    {
                        SendThresholdAndGainNew(_ledDisplayInfo,true);
                        if (_detectConfigParams.DriverChipType == ChipType.Chip_MBI5251)
                        {
                            SendWriteScanBoardRemovePointParameter(_ledDisplayInfo);
                        }
                    }
                }
            }
            else
            {
                // The older chip model restores threshold and gains for every chip type except
                // Chip_ICN2065 and Chip_ICND2055. These are the same two types that
                // RequestComplete keeps from the detection gain write, so only chips whose gains
                // were written get them restored.
                if (_detectConfigParams != null && _detectConfigParams.DriverChipType != ChipType.Chip_ICN2065 && _detectConfigParams.DriverChipType != ChipType.Chip_ICND2055)
                {
                    //发送点检前需要使用ram数据进行点检的技术规格-2661
                    if (_detectRange == DetectRangeType.ScanBd)
                    {
                        SendThresholdAndGain(_detectScanBdInfo, true);
                    }
                    else
                    {
                        SendThresholdAndGain(_ledDisplayInfo, true);
                    }
                }
            }
            //刷新点检状态
            _curDetecteStatus = DetectStatus.Stoped;
            // The status is already Stoped when handlers run, so a handler may start a new
            // DetectPoint from inside this event without getting BusyDetecting.
            if (CompletedDetectAllScanBdEvent != null)
            {
                CompletedDetectAllScanBdEvent(sender, e);
            }
        }
        /// <summary>
        /// 中断检测事件
        /// </summary>
        public event BreakDetectEventHandler BreakDetectEvent;
        /// <summary>
        /// 中断检测事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBreakDetectEvent(object sender, BreakDetectEventArgs e)
        {
            // Raised by a stop or pause. It carries the new status, the operator who asked for it
            // and, for a pause, the board the run will continue with.
            if (BreakDetectEvent != null)
            {
                BreakDetectEvent(sender, e);
            }
        }
        #endregion

        #region 字段 
        /// <summary>
        /// 当前点检所使用的串口名
        /// </summary>
        public string SelectedPortName
        {
            // Every request built by this class takes this port name, so it must be set before
            // DetectPoint. A change during a run affects only the requests built after it.
            get { return this._selectedPortName; }
            set { this._selectedPortName = value; }
        }

        /// <summary>
        /// Write-only. Every read and write request goes through this proxy, so it must be assigned
        /// before any DetectPoint call.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            set { this._serverProxy = value; }
        }
        /// <summary>
        /// 当前点检所使用的串口名
        /// </summary>
        private string _selectedPortName="";

        /// <summary>
        /// 用于发送与接收指令的 代理者
        /// </summary>
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// 点检系统状态
        /// </summary>
        private DetectStatus _curDetecteStatus = DetectStatus.Stoped;

        /// <summary>
        /// Runing from DetectPoint until the run ends; Paused once a requested pause has taken
        /// effect between boards; Stoped after completion, a stop, any failed setup step or an
        /// exception in RequestComplete.
        /// </summary>
        public DetectStatus CurDetectStatus
        {
            get
            {
                return _curDetecteStatus;
            }
        }
        /// <summary>
        /// 等待点检完成时间
        /// </summary>
        private int _waitDetectCompleteTime = 4000;

        /// <summary>
        /// Passed to CustomTransform.Delay after the start command is acknowledged and before the
        /// first parameter read. VerifyConfigParamsAndInit may overwrite a value set here with
        /// _dataAnalysis.GetWaitDetectCompleteTime when the configuration carries a first-board
        /// property.
        /// </summary>
        public int WaitDetectCompleteTime
        {
            get
            {
                return _waitDetectCompleteTime;
            }
            set
            {
                _waitDetectCompleteTime = value;
            }
        }
        /// <summary>
        /// 成功检测配置成功计数
        /// </summary>
        private int _succeedDetectCount = 0;

        /// <summary>
        /// 点检指令是否发送成功
        /// </summary>
        private bool _isSendDTCommandSucceed = true;
        /// <summary>
        /// 包含检测参数的 单元板集合
        /// </summary>
        private List<ScanBdParams> _detectParamsInfoList = new List<ScanBdParams>();

        /// <summary>
        /// 当前点检的 单元板索引
        /// </summary>
        private int _curDetectScanBdIndex = 0;
        /// <summary>
        /// 标识是否停止检测
        /// </summary>
        private bool _isStopDetect = false;
        /// <summary>
        /// 标识是否暂停检测
        /// </summary>
        private bool _isPauseDetect = false;
        /// <summary>
        /// 操作者 参考<see cref="Operater"/>
        /// </summary>
        private Operater _stopOperater = Operater.User;
        /// <summary>
        /// 操作者 暂停者 参考<see cref="Operater"/>
        /// </summary>
        private Operater _pauseOperater = Operater.User;
        /// <summary>
        /// 操作者 继续操作者 参考<see cref="Operater"/>
        /// </summary>
        private Operater _resumeOperater = Operater.User;
        /// <summary>
        /// 最后记录的点检异常结果
        /// </summary>
        private DetectErrResultNotify _lastHWErrNotify = null;
        
        /// <summary>
        /// Ram表文件名
        /// </summary>
        private string _ramTableFileName = "";
        /// <summary>
        /// 保存的原始增益
        /// </summary>
        private ChipRegistorConfigBase _backUpChipConfig = null;
        /// <summary>
        /// 保存的原始阈值等级
        /// </summary>
        private ThresholdType _backUpThresholdType = ThresholdType.eThreshold1;
        /// <summary>
        /// 点检 配置参数
        /// </summary>
        private DetectConfigParams _detectConfigParams = null;
        /// <summary>
        /// 检测的范围
        /// </summary>
        private enum DetectRangeType
        { Screen, ScanBd }
        //检测范围
        private DetectRangeType _detectRange = DetectRangeType.ScanBd;

        /// <summary>
        /// 大屏LED显示信息
        /// </summary>
        private ILEDDisplayInfo _ledDisplayInfo = null;

        /// <summary>
        /// 需要点检的 单元板信息
        /// </summary>
        private ScanBoardRegionInfo _detectScanBdInfo = null;
        /// <summary>
        /// 是否所有步骤都成功
        /// </summary>
        private bool _isAllStepSucceed = true;
        /// <summary>
        /// 备份的清除鬼影值
        /// </summary>
        private bool _backUpClearGhost = false;
        /// <summary>
        /// MBI5354寄存器数值
        /// </summary>
        private byte[] _MBI5354RegValue = new byte[8];

        #region 点检器标识
        /// <summary>
        /// 当前点检器的id
        /// </summary>
        public string Id { get; set; }
        #endregion

        #region 点位数据解析
        /// <summary>
        /// 根据不同模组点位表数据结构以及图像数据结构的不同，采用不用的数据分析接口类。
        /// </summary>
        private IDetectPointDataAnalysis _dataAnalysis = null;
        #region 全局参数
        /// <summary>
        /// 增加一个全局变量，以避免每一步采取参数传递信息。-2296 论坛6.2 中Bug ID 29024
        /// </summary>
        private ScanBdParams temp = null;
        #endregion
        #endregion

        #endregion

        /// <summary>
        /// Only stores the path. VerifyConfigParamsAndInit checks it with File.Exists on every run,
        /// and GetRamCData reads it when the RAM C table comes from the file.
        /// </summary>
        public DetectPointPerformer(string ramTableFile)
        {
            _ramTableFileName = ramTableFile;
        }
        /// <summary>
        /// Chains to the single-argument constructor, then sets Id.
        /// </summary>
        public DetectPointPerformer(string ramTableFile, string id)
            : this(ramTableFile)
        {
            Id = id;
        }
        /// <summary>
        /// 验证 检测参数，并初始化
        /// </summary>
        /// <param name="detectParams"></param>
        /// <returns></returns>
        private DetectPointError VerifyConfigParamsAndInit(DetectConfigParams detectParams)
        {
            //点检器循环利用
            if (CurDetectStatus != DetectStatus.Stoped)
            {
                // A run is active or paused. The per-run state lives in fields, so a second run
                // cannot start until the first is Stoped.
                return DetectPointError.BusyDetecting;
            }
            //点检需要ram表支持 
            if (!File.Exists(_ramTableFileName))
            {
                return DetectPointError.NotRamTable;
            }
            // _chipNew is replaced on every validation, even when a later check fails. Its
            // IsSystemSupport splits all later steps between this decorator model and the older
            // ChipRegistorConfigBase model.
            _chipNew = new PointDetectChipGainDecoratorNew(detectParams.DriverChipType);
            if (_chipNew.IsSystemSupport)
            {
                // Only decorator-model chips can be rejected here; older-model chips go on to the
                // configuration check.
                if (!_chipNew.IsSupportPointDetect)
                {
                    return DetectPointError.NotSupprtDetectPoint;
                }
            }

            // The configuration's own validity check. Its error code is returned unchanged and no
            // run state is touched.
            DetectPointError verifyRes = detectParams.CheckDetectConfigValid();
            if (verifyRes != DetectPointError.OK)
            {
                return verifyRes;
            }
            DetectConfigExtend extend = detectParams.ExtendConfig;
            // When the extension carries the first board's property, the data analyser and the
            // wait time are derived from it now. Otherwise _dataAnalysis keeps its earlier value
            // and the wait time is unchanged; the analyser is rebuilt from each board's parameters
            // in RequestComplete anyway.
            if (extend != null && extend.FristScanBoardProperty != null)
            {
                _dataAnalysis = new DetectPointDataAnalysis(extend.FristScanBoardProperty.IsConnectSmartModule, extend.FristScanBoardProperty.StandardLedModuleProp.ScreenDriveType);
            }
            if (_dataAnalysis != null && extend != null && extend.FristScanBoardProperty !=null)
            {
                _waitDetectCompleteTime = _dataAnalysis.GetWaitDetectCompleteTime(extend.FristScanBoardProperty.StandardLedModuleProp.ScanType);
            }
            return DetectPointError.OK;
        }
        /// <summary>
        /// 开始检测局部区域 
        /// 注：此方仅对已经点亮的屏有效
        /// </summary>
        /// <param name="scanBdInfo">指向要检测的 单元板</param>
        /// <param name="detectParams">参考<see cref="DetectConfigParams"/>，需要配置检测类型、驱动器类型、红B变量或者当前增益值</param>
        /// <returns></returns>
        public DetectPointError DetectPoint(ScanBoardRegionInfo scanBdInfo, DetectConfigParams detectParams)
        {
            // Single-board run. The returned code only reports validation; everything later is
            // reported through the events.
            DetectPointError verifyRes = VerifyConfigParamsAndInit(detectParams);
            if (verifyRes != DetectPointError.OK)
            {
                return verifyRes;
            }

            // All per-run state is reset before any request goes out, because the replies to the
            // requests below read these fields.
            _curDetecteStatus = DetectStatus.Runing;
            _detectRange = DetectRangeType.ScanBd;
            _detectScanBdInfo = scanBdInfo;
            _detectConfigParams = detectParams;
            _succeedDetectCount = 0;
            _curDetectScanBdIndex = 0;
            _detectParamsInfoList.Clear();
            // The single board becomes the only list entry, so ReadNextScanBdParams ends the run
            // after it. ScanBdProp stays null until the board's parameter reply arrives.
            ScanBdParams scanBdParams = new ScanBdParams();
            scanBdParams.IsSupportRedB = _detectConfigParams.IsHasRedB;
            scanBdParams.IsDetectBlue = _detectConfigParams.IsDetectBlue;
            scanBdParams.ScanBdInfo = scanBdInfo;
            _detectParamsInfoList.Add(scanBdParams);
            _isStopDetect = false;
            _isPauseDetect = false;
            _isAllStepSucceed = true;
            OnBeforeInitialPointDetect(this, EventArgs.Empty);

            // Decorator-model chips that need register setup, and all older-model chips, begin by
            // reading the chip registers; that reply continues into the RAM C write. Decorator
            // chips that need no register setup go straight to BeginDetect, with no register
            // backup and no RAM C table.
            if(_chipNew.IsSystemSupport)
            {
                if (_chipNew.IsNeedConfigureRegister)
                {
                    // Pushes the run's detection settings into _chipNew before SendReadChipConfig
                    // uses it to build the register reads.
                    _chipNew.UpdatePointDetectParameter(detectParams);
                    SendReadChipConfig(scanBdInfo);
                }
                else
                {
                    BeginDetect();
                }
            }
            else
            {
                SendReadChipConfig(scanBdInfo);
            }            
            // OK means the first request was issued, not that detection succeeded.
            return DetectPointError.OK;
        }
        /// <summary>
        /// 开始检测局部区域 
        /// 注：此方仅对已经点亮的屏有效
        /// </summary>
        /// <param name="ledDisplayInfo">指向要检测的 大屏</param>
        /// <param name="detectParams">参考<see cref="DetectConfigParams"/>，需要配置检测类型、驱动器类型、红B变量或者当前增益值</param>
        /// <returns></returns>
        public DetectPointError DetectPoint(ILEDDisplayInfo ledDisplayInfo, DetectConfigParams detectParams)
        {
            // Screen run over every listed board of ledDisplayInfo, with the same validation and
            // the same setup chain as the single-board overload.
            DetectPointError verifyRes = VerifyConfigParamsAndInit(detectParams);
            if (verifyRes != DetectPointError.OK)
            {
                return verifyRes;
            }

            _curDetecteStatus = DetectStatus.Runing;
            _detectRange = DetectRangeType.Screen;
            _ledDisplayInfo = ledDisplayInfo;
            _detectConfigParams = detectParams;
            _succeedDetectCount = 0;
            _curDetectScanBdIndex = 0;
            _detectParamsInfoList.Clear();      
            _isAllStepSucceed = true;    
 
            // Boards are taken by index 0 to ScannerCount - 1. Entries whose SenderIndex is
            // byte.MaxValue (255) are left out of the run, so list positions can differ from the
            // display's own indexes.
            int scannerCount = ledDisplayInfo.ScannerCount;
            ScanBoardRegionInfo curScanBd = null;
            ScanBdParams scanBdParams;
            for (int i = 0; i < scannerCount; i++)
            {
                scanBdParams = new ScanBdParams();
                scanBdParams.IsSupportRedB = _detectConfigParams.IsHasRedB;
                scanBdParams.ScanBdInfo = ledDisplayInfo[i];
                scanBdParams.IsDetectBlue = _detectConfigParams.IsDetectBlue;
                // Only boards with a real sender enter _detectParamsInfoList. With none at all,
                // the list is empty and ReadNextScanBdParams goes straight to completion.
                if (scanBdParams.ScanBdInfo.SenderIndex != byte.MaxValue)
                {
                     _detectParamsInfoList.Add(scanBdParams);
                }              
            }
            _isStopDetect = false;
            _isPauseDetect = false;
            //读取第一个检测用的 单元板信息
            _ledDisplayInfo.GetFirstScanBoardInList(out curScanBd);
            OnBeforeInitialPointDetect(this, EventArgs.Empty);
            // The chip registers are read from the display's first listed board only, and that
            // result serves as the backup for the whole screen, while the later RAM C, gain and
            // start writes are broadcast per port.
            if (_chipNew.IsSystemSupport)
            {
                if (_chipNew.IsNeedConfigureRegister)
                {
                    _chipNew.UpdatePointDetectParameter(detectParams);
                    SendReadChipConfig(curScanBd);
                }
                else
                {
                    BeginDetect();
                }
            }
            else
            {
                SendReadChipConfig(curScanBd);
            }            
            return DetectPointError.OK;
        }


        /// <summary>
        /// 停止操作
        /// </summary>
        /// <param name="operater">中断者</param>
        /// <returns></returns>
        public bool StopDetectPoint(Operater operater)
        {
            // The operator is recorded even when the call returns false.
            _stopOperater = operater;
            // While running, only the flag is set. The run really ends at the next board boundary,
            // when the current board's reply reaches ReadNextScanBdParams, which raises the break
            // and completion events.
            if (this._curDetecteStatus == DetectStatus.Runing)
            {
                _isStopDetect = true;
                return true;
            }
            else if (this._curDetecteStatus == DetectStatus.Paused)
            {
                // A paused run has no request of its own waiting, so the break event, the Stoped
                // status and the completion with its register restore all happen immediately.
                OnBreakDetectEvent(this, new BreakDetectEventArgs(DetectStatus.Stoped, _stopOperater, null));
                _curDetecteStatus = DetectStatus.Stoped;
                _isPauseDetect = false;
                OnCompletedDetectAllScanBdEvent(this, new CompletedDetectAllScanBdEventArgs(_detectParamsInfoList.Count, _succeedDetectCount));
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 暂停操作
        /// </summary>
        /// <param name="operater">暂停者</param>
        /// <returns></returns>
        public bool PauseDetectPoint(Operater operater)
        {
            // The status stays Runing after this call; ReadNextScanBdParams honours the flag once
            // the current board is done and only then sets Paused.
            _pauseOperater = operater;
            if (_curDetecteStatus != DetectStatus.Runing)
            {
                return false;
            }
            // A pause requested during the setup phase takes effect only after the first board's
            // chain completes, since that is the first call to ReadNextScanBdParams.
            _isPauseDetect = true;
            return true;
        }
        /// <summary>
        /// 继续操作
        /// </summary>
        /// <param name="operater">继续者</param>
        /// <returns></returns>
        public bool ResumeDetectPoint(Operater operater)
        {
            // Only a Paused run can resume. A run that has a pause requested but is still Runing
            // returns false here.
            _resumeOperater = operater;
            if (_curDetecteStatus != DetectStatus.Paused)
            {
                return false;
            }
            _isPauseDetect = false;
            _curDetecteStatus = DetectStatus.Runing;
            // Continues with the board after the one finished before the pause, or completes the
            // run if that board was the last.
            ReadNextScanBdParams();

            return true;
        }
        /// <summary>
        /// 计算
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanBdParams"></param>
        /// <returns></returns>
        private bool CaculateRectLineData(byte[] data, ref ScanBdParams scanBdParams)
        {
            // Cuts the raw detection reply into one LineData per logical group, scan row and
            // colour line, each holding one bit per shift-register position. The reply is laid out
            // group by group, within a group colour by colour, and within a colour scan row by
            // scan row.
            int shiftNum = scanBdParams.ScanBdProp.ShiftUnitNum;
            int logDataGroup = scanBdParams.ScanBdProp.LogicalDataGroupNum;
            //扫描驱动模式数量
            int scanMode = (int)scanBdParams.ScanBdProp.StandardLedModuleProp.ScanType;
            bool isTwentyDataGroup = scanBdParams.ScanBdProp.TwentyDataGroupEnable;
            //各个逻辑数据组，所mod连接到的颜色数量
            int lineRepeatMode = 4;
            // With twenty data groups enabled, each group carries three colour lines instead of
            // four.
            if (isTwentyDataGroup)
            {
                lineRepeatMode = 3;
            }
            //一行单元板亮灯检测返回数据的字节数量
            int recvDataCount = shiftNum / 8;
            // recvDataCount is the number of bytes per line: ceil(shiftNum / 8), rounded up to a
            // multiple of 4. For shiftNum 100: 100 / 8 = 12 with remainder 4 gives 13, which is
            // raised to (13 / 4 + 1) * 4 = 16.
            int temp = shiftNum % 8;
            if (temp != 0)
            {
                recvDataCount++;
            }
            // A byte count already divisible by 4, such as 16 for shiftNum 128, is left as it is.
            if (recvDataCount % 4 != 0)
            {
                recvDataCount = (recvDataCount / 4 + 1) * 4;
            }
            //配置线数据信息
            for (int i = 0; i < logDataGroup; i++)
            {
                //扫描及数量
                for (int j = 0; j < scanMode; j++)
                {
                    //spr-4211. 09.09.11 Bug ID 4034监控板连接问题
                    for (int k = 0; k < lineRepeatMode; k++)
                    {
                        //实施代码块开始
                        // 先计算逻辑组数偏移量对应字节数在原始状态下返回数据数组的字节偏移。
                        // 然后计算 扫描及偏移量对应字节数在原始状态下返回数组的字节偏移。
                        // 再计算每个扫描及下的颜色偏移量对应字节数在原始下返回数组的字节偏移。
                        //暂不考虑转接对原始数据的影响。
                        int physicSkipNum = i * lineRepeatMode * scanMode * recvDataCount;
                        // In twenty-group mode, groups 10 and above start two extra colour blocks
                        // further on. With scanMode 16 and recvDataCount 16, group 10 starts at 10
                        // * 3 * 256 + 2 * 256 = 8192 instead of 7680.
                        if (isTwentyDataGroup && i >= 10)
                        {
                            physicSkipNum += 2 * scanMode * recvDataCount;
                        }
                        //spr-4211 09.09.10
                        int skipPhyLineBytes = k * scanMode * recvDataCount;
                        int skipScanBytes = j * recvDataCount;
                        // Example without twenty groups: lineRepeatMode 4, scanMode 16,
                        // recvDataCount 16, group i = 1, colour k = 2 and scan j = 3 give 1024 +
                        // 512 + 48 = 1584.
                        int lineDataOffset = physicSkipNum + skipPhyLineBytes + skipScanBytes;
                        byte[] detectData = new byte[recvDataCount];
                        // A reply shorter than the last offset plus recvDataCount makes Array.Copy
                        // throw. RequestComplete's catch then stops the run.
                        Array.Copy(data, lineDataOffset, detectData, 0, recvDataCount);

                        LineData lineData = new LineData();
                        //为了转接电机数据组修改
                        int swapGroupIndex = i; 
                        // The group index is mapped back through the swap table by inverse lookup:
                        // the result is the position t whose entry equals i (the last such t),
                        // falling back to the entry at i when no entry equals i. With {2, 0, 1}, i
                        // = 0 maps to 1 and i = 2 maps to 0. The monitor table, filled from the
                        // swap-info reply, takes precedence over GroupSwapInfo.
                        if (scanBdParams.ScanBdProp.MonitorGroupSwapEnable)
                        {
                            swapGroupIndex = scanBdParams.ScanBdProp.MonitorGroupSwapInfo[i];
                            for (int tempIndex = 0; tempIndex < logDataGroup; tempIndex++)
                            {
                                if (scanBdParams.ScanBdProp.MonitorGroupSwapInfo[tempIndex] == i)
                                {
                                    swapGroupIndex = tempIndex;
                                }
                            }
                        }
                        else if (scanBdParams.ScanBdProp.GroupSwapEnable)
                        {
                            // The same inverse lookup over GroupSwapInfo, used only when no
                            // monitor swap is enabled.
                            swapGroupIndex = scanBdParams.ScanBdProp.GroupSwapInfo[i];
                            for (int tempIndex = 0; tempIndex < logDataGroup; tempIndex++)
                            {
                                if (scanBdParams.ScanBdProp.GroupSwapInfo[tempIndex] == i)
                                {
                                    swapGroupIndex = tempIndex;
                                }
                            }
                        }
                        //end
                        lineData.GroupIndex = swapGroupIndex;
                        // ScanIndex and LineIndex stay in reply order; only the group index is
                        // remapped.
                        lineData.ScanIndex = j;
                        lineData.LineIndex = k;//spr-4211 09.09.10
                        lineData.IsGetData = true;
                        lineData.DetectData = detectData;
                        scanBdParams.ScanBdLineDataList.Add(lineData);
                        //实施代码块结束

                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 计算全部错误点
        /// </summary>
        /// <param name="scanBdParams"></param>
        /// <returns></returns>
        private RectAllErrorPointInfo GetRectAllErrorPointInfo(ScanBdParams scanBdParams)
        {
            #region 计算全部错误点
            // Turns the LineData list into pixel positions. Every zero bit marks a failing shift
            // position, which is looked up in the run-line table, shifted by the line's group and
            // scan row, filtered to the board rectangle and filed under the line's colour.
            int runLineCount = scanBdParams.ScanBdLineDataList.Count;
            int shiftUnitNum = scanBdParams.ScanBdProp.ShiftUnitNum;
            byte[] rgbCode = scanBdParams.ScanBdProp.StandardLedModuleProp.RGBCode;
            int dataGroupNum = scanBdParams.ScanBdProp.PhysicalDataGroupNum;
            // In symmetrical output mode the door split below divides the logical group count
            // instead of the physical one.
            bool isSymmetryOutputMode = scanBdParams.ScanBdProp.IsSymmetricalOutputMode;
            //如果是对称输出模式，用逻辑组数
            if (isSymmetryOutputMode)
            {
                // The logical count replaces the physical one only for this calculation; the
                // property itself is unchanged.
                dataGroupNum = scanBdParams.ScanBdProp.LogicalDataGroupNum;
            }
            //门数量
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBdParams.ScanBdProp);
            //为了支持监控板直接修改监控板颜色顺序
            if (scanBdParams.ScanBdProp.IsEnableMonitorRGB)
            {
                rgbCode = scanBdParams.ScanBdProp.MonitorRGBCode;
            }
            int redIndex = 0;
            int greenIndex = 1;
            int blueIndex = 2;
            int vredIndex = 3;
            for (int i = 0; i < rgbCode.Length; i++)
            {
                if (rgbCode[i] == 0)
                {
                    redIndex = i;
                }
                if (rgbCode[i] == 1)
                {
                    greenIndex = i;
                }
                if (rgbCode[i] == 2)
                {
                    blueIndex = i;
                }
                if (rgbCode[i] == 3)
                {
                    vredIndex = i;
                }
            }
            List<Point> errorRedPointList = new List<Point>();
            List<Point> errorGreenPointList = new List<Point>();
            List<Point> errorBluePointList = new List<Point>();
            List<Point> errorVRedPointList = new List<Point>();
            for (int i = 0; i < runLineCount; i++)
            {
                LineData curLine = scanBdParams.ScanBdLineDataList[i];
                for (int j = 0; j < shiftUnitNum; j++)
                {
                    //正常的位数据错误
                    byte shiftUnitByte = curLine.DetectData[j / 8];
                    // Bits are read least significant first: position j = 13 is bit 5 of byte 1. A
                    // 1 bit means the pixel responded; only 0 bits count as failures.
                    byte shiftUniBit = (byte)((shiftUnitByte >> (j % 8)) & 1);

                    if (shiftUniBit == 0)
                    {
                        // The run-line table gives the pixel inside one module for shift position
                        // j, so positions beyond the table's length would throw here.
                        Point errorPoint = scanBdParams.ScanBdRunLineList[j];

                        // Coordinates equal to byte.MaxValue (255) mark table positions with no
                        // pixel; they are never reported.
                        if (errorPoint.X == byte.MaxValue || errorPoint.Y == byte.MaxValue)
                        {
                            continue;
                        }

                        int lineBias = scanBdParams.ScanBdProp.StandardLedModuleProp.LineBias;
                        int moduleCols = scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols;
                        int moduleRows = scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows;
                        int moduleDataGroup = scanBdParams.ScanBdProp.StandardLedModuleProp.DataGroup;
                        // Shift positions per line divided by points per module table gives the
                        // number of modules cascaded on a line: 128 positions over 64-point tables
                        // means 2.
                        int cascadeModCount = scanBdParams.ScanBdProp.ShiftUnitNum / scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
                        // Rows per data group in one module: 32 module rows with DataGroup 2 gives
                        // 16.
                        int singleDataGroupRows = moduleRows / moduleDataGroup;

                        // Cascade type 0 or Down_to_Up splits groups evenly across doors. With
                        // dataGroupNum 8 and doorCount 2, GroupIndex 5 is door 1, local group 1,
                        // so X grows by moduleCols * cascadeModCount (64 * 2 = 128); with 16 rows
                        // per group, scan row 3 and LineBias 0, Y grows by 1 * 16 + 3 = 19.
                        if (scanBdParams.ScanBdProp.ModCascadeType == 0 || scanBdParams.ScanBdProp.ModCascadeType == ModuleCascadeDiretion.Down_to_Up)
                        {
                            int grpIndex = curLine.GroupIndex;
                            if (doorCount != 1)
                            {
                                int logGroupCountInDoor = dataGroupNum / doorCount;
                                int computGroupIndex = curLine.GroupIndex / logGroupCountInDoor;
                                grpIndex = curLine.GroupIndex % logGroupCountInDoor;
                                int skipDoorPixelCols = computGroupIndex * moduleCols * cascadeModCount;//以模块计算偏移
                                errorPoint.X += skipDoorPixelCols;
                            }
                            // The scan row is added and LineBias subtracted, so LineBias 1 with
                            // ScanIndex 0 yields a Y offset of -1 for group 0.
                            int skipNum = grpIndex * singleDataGroupRows + curLine.ScanIndex - lineBias;
                            errorPoint.Y += skipNum;
                        }
                        else
                        {
                            // Other cascade directions treat each run of DataGroup groups as one
                            // module column: GroupIndex 5 with DataGroup 2 adds 2 * moduleCols to
                            // X and 16 * 1 + ScanIndex to Y for 16 rows per group. LineBias is not
                            // applied in this branch.
                            int groupRowNumInDoor = curLine.GroupIndex / moduleDataGroup;
                            int skipDoorPixelCols = groupRowNumInDoor * moduleCols;//以静态模块计算偏移
                            errorPoint.X += skipDoorPixelCols;
                            int skipNum = singleDataGroupRows * (curLine.GroupIndex % moduleDataGroup) + curLine.ScanIndex;
                            errorPoint.Y += skipNum;
                        }
                        //处理过滤数据
                        Rectangle showRect = new Rectangle(0, 0, scanBdParams.ScanBdProp.Width, scanBdParams.ScanBdProp.Height);
                        // Points outside the Width by Height rectangle, measured from the board
                        // origin, are dropped before they are filed.
                        Region showRegion = new Region(showRect);
                        if (!showRegion.IsVisible(errorPoint))
                        {
                            continue;
                        }
                        // Blue failures are kept only when IsDetectBlue is set. Any line that is
                        // not red, green or blue, including the fourth colour, is kept only when
                        // IsSupportRedB is set.
                        if (curLine.LineIndex == redIndex)
                        {
                            errorRedPointList.Add(errorPoint);
                        }
                        else if (curLine.LineIndex == greenIndex)
                        {
                            errorGreenPointList.Add(errorPoint);
                        }
                        else if (curLine.LineIndex == blueIndex)
                        {
                            if (scanBdParams.IsDetectBlue)
                            {
                                errorBluePointList.Add(errorPoint);
                            }
                        }
                        else
                        {
                            if (scanBdParams.IsSupportRedB)
                            {
                                errorVRedPointList.Add(errorPoint);
                            }
                        }
                    }
                }
            }
            // The last two arguments are the board's pixel count (Width * Height) and whether the
            // fourth colour is counted.
            RectAllErrorPointInfo receiveErrPointInfo = new RectAllErrorPointInfo(errorRedPointList,
            errorGreenPointList, errorBluePointList, errorVRedPointList, scanBdParams.ScanBdProp.Width
            * scanBdParams.ScanBdProp.Height, scanBdParams.IsSupportRedB);
            return receiveErrPointInfo;
            #endregion
        }
        /// <summary>
        ///  计算 支持21亮灯，flash topology 的数据 解析方法
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanBdParams"></param>
        /// <returns></returns>
        private bool CaculateModelRectLineData(byte[] data, ref ScanBdParams scanBdParams)
        {
            // Builds one LineData per existing flash entry of a smart-module board. Each LineData
            // carries all scan rows of that entry, with 4 bits per point, and its GroupIndex holds
            // the entry's GroupNumInModule, which GetRectAllModelErrorPointInfo passes on as the
            // group count.
            int shiftLen = GetShiftLen(scanBdParams);
            int scanCount = (int)scanBdParams.ScanBdProp.StandardLedModuleProp.ScanType;
            // Any missing level of the topology returns false and leaves the line list untouched.
            if (scanBdParams.ScanBdProp == null || scanBdParams.ScanBdProp.FlashPTopology == null ||
                scanBdParams.ScanBdProp.FlashPTopology.FlashPubTopology == null ||
                scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges == null ||
                scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count < 0)
            {
                return false;
            }
            int moduleCount = GetModuleCount(scanBdParams);
            int skipModuleCount = 0;
            // Absent entries contribute no data, so skipModuleCount moves later entries down:
            // entry i sits at packed slot i - skipModuleCount.
            for (int i = 0; i < scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count; i++)
            {
                int fillDataIndex = 0;

                // An absent entry is skipped before its group count is read.
                if (!scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i].ThisFlashExist)
                {
                    skipModuleCount++;
                    continue;
                }
                int curGroupNum = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i].GroupNumInModule;
                // Four bits per point, one per colour, rounded up to whole bytes: 2 groups x 9
                // positions x 4 = 72 bits is 9 bytes; 1 x 5 x 4 = 20 bits is 2 bytes plus 1 for
                // the leftover 4 bits, so 3.
                int byteLenInCurFlash = curGroupNum * shiftLen * 4 / 8;//每个Flash占用的字节数.
                int lessBitLen = curGroupNum * shiftLen * 4 % 8;//未组成字节的不足位数
                if (lessBitLen != 0)
                {
                    byteLenInCurFlash++;
                }
                //defect sMMU000149331,在此，原m_byteLenInCurFlash*mCount*ScanBdProp.ScanCount的一个bug
                byte[] newModelDataArray = new byte[byteLenInCurFlash * scanCount];
                // The new line holds this entry's scan rows back to back, byteLenInCurFlash bytes
                // per row.
                LineData newLine = new LineData();
                newLine.IsGetData = true;
                //为了各种情况下的位序和走线对应，需要还原成驱动芯片下数据下标，其中可能需要用到发送器内置配置集中的信息
                newLine.GroupIndex = curGroupNum;
                // Each scan row of this entry is gathered from its own place in the reply.
                for (int j = 0; j < scanCount; j++)
                {
                    // The reply is scan-row major: each scan row holds every existing entry's
                    // bytes back to back, so row j of slot s starts at byteLen * (j * moduleCount
                    // + s). With byteLen 9, moduleCount 3 and slot 1, row 1 starts at 27 + 9 = 36.
                    // The stride uses this entry's length, which assumes every entry has the same
                    // group count.
                    fillDataIndex = byteLenInCurFlash * j * moduleCount + byteLenInCurFlash * (i - skipModuleCount); //sMMU000149331:强制转换精度丢失  
                    Array.Copy(data, fillDataIndex, newModelDataArray, j * byteLenInCurFlash, byteLenInCurFlash);
                }
                newLine.DetectData = newModelDataArray;
                //用于计算多Flash芯片的各点位错误信息
                newLine.FlashTopMsg = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i];
                // FlashTopMsg goes with the line so that point placement can add the entry's start
                // position.
                scanBdParams.ScanBdLineDataList.Add(newLine);
            }
            return true;
        }

        /// <summary>
        /// 计算支持 Flash拓扑模式后的点位错误解析方法
        /// </summary>
        /// <param name="scanBdParams"></param>
        /// <returns></returns>
        private RectAllErrorPointInfo GetRectAllModelErrorPointInfo(ScanBdParams scanBdParams)
        {
            #region  计算支持 Flash拓扑模式后的点位错误解析方法
            // Splits each flash line into scanCount equal slices, one per scan row, and lets
            // GetOneModulePoint file the failing points of each slice into the shared colour
            // lists.
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBdParams.ScanBdProp);
            List<Point> errorRedPointList = new List<Point>();
            List<Point> errorGreenPointList = new List<Point>();
            List<Point> errorBluePointList = new List<Point>();
            List<Point> errorVRedPointList = new List<Point>();
            int scanCount = (int)scanBdParams.ScanBdProp.StandardLedModuleProp.ScanType;
            int moduleCount = GetModuleCount(scanBdParams);
            for (int i = 0; i < scanBdParams.ScanBdLineDataList.Count; i++)
            {
                LineData curLine = scanBdParams.ScanBdLineDataList[i];
                //发送器单独发送每组扫描及的数据
                byte[] scanData = new byte[curLine.DetectData.Length / scanCount];
                // The slice length is DetectData.Length / scanCount, which equals
                // byteLenInCurFlash because CaculateModelRectLineData sized the array as byteLen *
                // scanCount.
                for (int j = 0; j < scanCount; j++)
                {
                    // Slice j starts at j * DetectData.Length / scanCount. Multiplication comes
                    // first, so no precision is lost before the division.
                    Array.Copy(curLine.DetectData, j * curLine.DetectData.Length / scanCount, scanData, 0, scanData.Length);
                    // curLine.GroupIndex here is the entry's group count, not an index, which is
                    // why it is passed as logicalDataGroupNum.
                    GetOneModulePoint(scanBdParams, errorRedPointList, errorGreenPointList, errorBluePointList,
                        errorVRedPointList, scanData, j, curLine.GroupIndex, curLine.FlashTopMsg);
                }
            }
            RectAllErrorPointInfo receiveErrPointInfo = new RectAllErrorPointInfo(errorRedPointList,
        errorGreenPointList, errorBluePointList, errorVRedPointList, scanBdParams.ScanBdProp.Width
        * scanBdParams.ScanBdProp.Height, scanBdParams.IsSupportRedB);
            return receiveErrPointInfo;
            #endregion
        }

        /// <summary>
        /// 计算一个单模块的点检信息
        /// </summary>
        /// <param name="errorRedPointList"></param>
        /// <param name="errorGreenPointList"></param>
        /// <param name="errorBluePointList"></param>
        /// <param name="errorVRedPointList"></param>
        /// <param name="oneScanData"></param>
        /// <param name="scanIndex"></param>
        /// <param name="logicalDataGroupNum"></param>
        /// <param name="flashTopMeaasge"></param>
        private void GetOneModulePoint(ScanBdParams scanBdParams, List<Point> errorRedPointList,
      List<Point> errorGreenPointList, List<Point> errorBluePointList, List<Point> errorVRedPointList,
  byte[] oneScanData, int scanIndex, int logicalDataGroupNum, SyveTra.GigabitSystem.Common.FlashTopologyAndMeaasge flashTopMeaasge)
        {
            // Each byte of a scan-row slice holds two 4-bit nibbles, one per point, and each
            // nibble bit stands for one colour line. A 1 bit means good, so a 0xFF byte or a 0xF
            // nibble is skipped without the point being located. The byte count uses the same
            // formula as CaculateModelRectLineData.
            int shiftNum = GetShiftLen(scanBdParams);
            byte[] rgbCode = scanBdParams.ScanBdProp.StandardLedModuleProp.RGBCode;
            int byteLenInCurFlash = logicalDataGroupNum * shiftNum * 4 / 8;//每个Flash占用的字节数.
            int lessBitLen = logicalDataGroupNum * shiftNum * 4 % 8;//未组成字节的不足位数
            if (lessBitLen != 0)
            {
                byteLenInCurFlash++;
            }
            //为了支持监控板直接修改监控板颜色顺序
            if (scanBdParams.ScanBdProp.IsEnableMonitorRGB)
            {
                // The monitor's colour order replaces the module's order when IsEnableMonitorRGB
                // is set; otherwise the identity order set in RequestComplete applies.
                rgbCode = scanBdParams.ScanBdProp.MonitorRGBCode;
            }
            int redIndex = 0;
            int greenIndex = 1;
            int blueIndex = 2;
            int vredIndex = 3;
            for (int i = 0; i < rgbCode.Length; i++)
            {
                if (rgbCode[i] == 0)
                {
                    redIndex = i;
                }
                if (rgbCode[i] == 1)
                {
                    greenIndex = i;
                }
                if (rgbCode[i] == 2)
                {
                    blueIndex = i;
                }
                if (rgbCode[i] == 3)
                {
                    vredIndex = i;
                }
            }
            //获取错误点
            int groupByteIndex = 0;
            // Walks exactly byteLenInCurFlash bytes of the slice, which is the slice's full
            // length.
            for (; groupByteIndex < byteLenInCurFlash; groupByteIndex++)
            {
                int dataOffsetIndex = groupByteIndex;
                byte groupByte = oneScanData[dataOffsetIndex];
                // A fully set byte means both of its points responded on all four colours.
                if (groupByte == byte.MaxValue)
                {
                    continue;
                }
                Point point = new Point(0, 0);
                for (int shiftNumIndex = 0; shiftNumIndex < 2; shiftNumIndex++)
                {
                    // Nibble 0 is the low four bits and nibble 1 the high four bits.
                    if (((groupByte >> shiftNumIndex * 4) & 0x0F) == 0x0F)
                    {
                        continue;
                    }
                    // The position comes from groupByteIndex * 2, split by the group count: with a
                    // count of 4 and byte 5, 10 % 4 = 2 and 10 / 4 = 2.
                    int bitsIndex = groupByteIndex * 2 % logicalDataGroupNum;
                    int groupIndex = groupByteIndex * 2 / logicalDataGroupNum;
                    // The arguments are passed as (groupIndex, flash, bitsIndex, scanIndex); the
                    // overload names them shiftNumIndex and groupIndex in that order. A false
                    // result skips the nibble.
                    bool getPointRes = GetOnePoint(scanBdParams, groupIndex, flashTopMeaasge, bitsIndex, scanIndex, ref point);
                    if (!getPointRes)
                    {
                        continue;
                    }

                    // Bit shiftIndex of the nibble is colour position shiftIndex. For 0xF7, the
                    // low nibble 0x7 has bit 3 clear, so position 3 fails; under the identity
                    // RGBCode that is the fourth colour, kept only with IsSupportRedB. The high
                    // nibble 0xF was already skipped.
                    for (int shiftIndex = 0; shiftIndex < 4; shiftIndex++)
                    {
                        // The bit is at shiftNumIndex * 4 + shiftIndex, since addition binds
                        // tighter than the shift.
                        if (((groupByte >> shiftNumIndex * 4 + shiftIndex) & 1) == 1)
                        {
                            continue;
                        }
                        if (shiftIndex == redIndex)
                        {
                            errorRedPointList.Add(point);
                        }
                        else if (shiftIndex == greenIndex)
                        {
                            errorGreenPointList.Add(point);
                        }
                        else if (shiftIndex == blueIndex)
                        {
                            if (scanBdParams.IsDetectBlue)
                            {
                                errorBluePointList.Add(point);
                            }
                        }
                        else
                        {
                            if (scanBdParams.IsSupportRedB)
                            {
                                errorVRedPointList.Add(point);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 获取一个点的位置信息。
        /// </summary>
        /// <param name="shiftNumIndex">扫描及偏移量</param>
        ///<param name="flashTopMsg"></param>
        ///<param name="groupIndex">物理数据组 偏移量</param>
        ///<param name="scanIndex">当前扫描及偏移量</param>
        ///<param name="errorPoint">错误点</param>
        /// <returns></returns>
        private bool GetOnePoint(ScanBdParams scanBdParams, int shiftNumIndex, FlashTopologyAndMeaasge flashTopMsg, int groupIndex, int scanIndex, ref Point errorPoint)
        {
            // Overload used by the flash-topology decoder.
            int lineBias = scanBdParams.ScanBdProp.StandardLedModuleProp.LineBias;
            // An index past the run-line table wraps modulo its length: with a 64-entry table, 70
            // becomes 6.
            if (scanBdParams.ScanBdRunLineList.Count <= shiftNumIndex)
            {
                shiftNumIndex = shiftNumIndex % scanBdParams.ScanBdRunLineList.Count;
            }
            // The run-line entry is used only to reject unused positions. The point returned is
            // built from the board origin and the entry's start below.
            errorPoint = scanBdParams.ScanBdRunLineList[shiftNumIndex];
            // Debug.WriteLine is compiled only into DEBUG builds.
            System.Diagnostics.Debug.WriteLine("X1：" + errorPoint.X.ToString() + "  Y1:" + errorPoint.Y.ToString());
            if (errorPoint.X == byte.MaxValue || errorPoint.Y == byte.MaxValue)
            {
                return false;
            }
            //在这里是偏移的单元板的大小
            errorPoint.X = scanBdParams.ScanBdProp.X + flashTopMsg.StartXOfThisFlash;
            // The result is the board origin plus this flash entry's start, so all failures
            // reported for one entry share that position.
            errorPoint.Y = scanBdParams.ScanBdProp.Y + flashTopMsg.StartYOfThisFlash;
            return true;
        }

        /// <summary>
        /// 获取一个点的位置信息。
        /// </summary>
        /// <param name="shiftNum">扫描及偏移量</param>
        /// <param name="scanIndex">当前扫描及偏移量</param>
        /// <param name="shiftNumIndex">条线上偏移量</param>
        /// <param name="groupIndex">物理数据组 偏移量</param>
        /// <param name="flashTopMsg"></param>
        /// <param name="errorPoint">错误点</param>
        /// <returns></returns>
        private bool GetOnePoint(ScanBdParams scanBdParams, int shiftNum, int scanIndex, int shiftNumIndex,
    int groupIndex, FlashTopologyAndMeaasge flashTopMsg, ref Point errorPoint)
        {
            // Places a run-line point in board coordinates. DataDirectType 0 lays scan rows along
            // Y and groups in bands of groupRows rows; otherwise scan rows and groups both go
            // along X.
            int lineBias = scanBdParams.ScanBdProp.StandardLedModuleProp.LineBias;
            int moduleCols = scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols;
            int moduleRows = scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows;
            int dataGpoup = scanBdParams.ScanBdProp.StandardLedModuleProp.DataGroup;
            int withCascadeModCount = scanBdParams.ScanBdProp.ShiftUnitNum / scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
            int groupRows = moduleRows / dataGpoup;
            // Example for type 0: run-line (3, 1), scanIndex 2, LineBias 0, board at (0, 0), flash
            // start (32, 0), groupIndex 1 and 16 rows per group give (35, 1 + 2 + 16) = (35, 19).
            if (scanBdParams.ScanBdProp.StandardLedModuleProp.DataDirectType == 0)//逻辑组数扫描及
            {
                errorPoint = scanBdParams.ScanBdRunLineList[shiftNumIndex];
                if (errorPoint.X == byte.MaxValue || errorPoint.Y == byte.MaxValue)
                {
                    return false;
                }
                // The sign of LineBias sets the direction: the scan offset is added when LineBias
                // is zero or more and subtracted when it is negative.
                if (lineBias >= 0)
                {
                    errorPoint.Y += scanIndex;
                }
                else
                {
                    errorPoint.Y -= scanIndex;
                }
                errorPoint.X += scanBdParams.ScanBdProp.X + flashTopMsg.StartXOfThisFlash;
                // Board origin, flash start and group band are added after the scan offset.
                errorPoint.Y += scanBdParams.ScanBdProp.Y + flashTopMsg.StartYOfThisFlash + groupIndex * groupRows;
            }
            else//扫描及逻辑组数
            {
                // Same unused-position check as in the other branch, before any offset is applied.
                errorPoint = scanBdParams.ScanBdRunLineList[shiftNumIndex];
                if (errorPoint.X == byte.MaxValue || errorPoint.Y == byte.MaxValue)
                {
                    return false;
                }
                if (lineBias >= 0)
                {
                    errorPoint.X += scanIndex;
                }
                else
                {
                    errorPoint.X -= scanIndex;
                }
                // In this direction the group band uses groupRows as a column step along X.
                errorPoint.X += flashTopMsg.StartXOfThisFlash + scanBdParams.ScanBdProp.X + groupIndex * groupRows;
                errorPoint.Y += flashTopMsg.StartYOfThisFlash + scanBdParams.ScanBdProp.Y;
            }
            return true;
        }
        /// <summary>
        /// 计算运行路径
        /// </summary>
        private void ModRunLineToScanRunLine(ScanBdParams scanBdParams)
        {
            // PointTableData is read as (x, y) byte pairs, and the j++ inside the loop consumes
            // the second byte: {3, 0, 4, 0} becomes (3, 0) and (4, 0).
            if (scanBdParams.ScanBdProp != null
                 && scanBdParams.ScanBdProp.StandardLedModuleProp != null)
            {
                if (scanBdParams.ScanBdRunLineList == null)
                {
                    scanBdParams.ScanBdRunLineList = new List<Point>();
                }
                else
                {
                    scanBdParams.ScanBdRunLineList.Clear();
                }
                // The list is rebuilt from scratch, replacing what
                // PointDetectCaculator.ModRunLineToScanRunLine stored in the run-line reply.
                for (int j = 0; j < scanBdParams.ScanBdProp.StandardLedModuleProp.PointTableData.Length; j++)
                {
                    Point point = new Point(0, 0);
                    point.X = scanBdParams.ScanBdProp.StandardLedModuleProp.PointTableData[j];
                    // The y byte is read at the incremented index, so the table length is expected
                    // to be even.
                    j++;
                    point.Y = scanBdParams.ScanBdProp.StandardLedModuleProp.PointTableData[j];
                    scanBdParams.ScanBdRunLineList.Add(point);
                }
            }
        }
        /// <summary>
        /// Chooses between SetConfigRegister and SetConfigRegisterWriteType2 in the older-model
        /// gain write. A fresh configuration object is fetched from the factory on every call.
        /// </summary>
        private bool IsChipConfigExtend(ChipType chipType)
        {
            ChipRegistorConfigBase chipConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(chipType);
            return chipConfig.IsExtendCfgCmd;
        }

        /// <summary>
        /// Decoding path for irregular boards in common-cabinet mode without smart modules. It uses
        /// the same bit scan as GetRectAllErrorPointInfo, but positions come from the cabinet's
        /// module layout through GetErrorPointIrRegularCabinet, and there is no board-rectangle
        /// filter.
        /// </summary>
        private RectAllErrorPointInfo NewGetRectAllErrorPointInfo(ScanBdParams scanBdParams)
        {
            #region 计算全部错误点
            // The run-line list is rebuilt from the raw point table before decoding.
            ModRunLineToScanRunLineIr(scanBdParams);
            int runLineCount = scanBdParams.ScanBdLineDataList.Count;
            int shiftUnitNum = scanBdParams.ScanBdProp.ShiftUnitNum;
            byte[] rgbCode = scanBdParams.ScanBdProp.StandardLedModuleProp.RGBCode;
            int dataGroupNum = scanBdParams.ScanBdProp.PhysicalDataGroupNum;
            //门数量
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(scanBdParams.ScanBdProp);
            //为了支持监控板直接修改监控板颜色顺序
            if (scanBdParams.ScanBdProp.IsEnableMonitorRGB)
            {
                rgbCode = scanBdParams.ScanBdProp.MonitorRGBCode;
            }
            int redIndex = 0;
            int greenIndex = 1;
            int blueIndex = 2;
            int vredIndex = 3;
            for (int i = 0; i < rgbCode.Length; i++)
            {
                if (rgbCode[i] == 0)
                {
                    redIndex = i;
                }
                if (rgbCode[i] == 1)
                {
                    greenIndex = i;
                }
                if (rgbCode[i] == 2)
                {
                    blueIndex = i;
                }
                if (rgbCode[i] == 3)
                {
                    vredIndex = i;
                }
            }
            List<Point> errorRedPointList = new List<Point>();
            List<Point> errorGreenPointList = new List<Point>();
            List<Point> errorBluePointList = new List<Point>();
            List<Point> errorVRedPointList = new List<Point>();
            for (int i = 0; i < runLineCount; i++)
            {
                LineData curLine = scanBdParams.ScanBdLineDataList[i];
                Point tmpPoint = new Point();
                for (int j = 0; j < shiftUnitNum; j++)
                {
                    //正常的位数据错误
                    byte shiftUnitByte = curLine.DetectData[j / 8];
                    byte shiftUniBit = (byte)((shiftUnitByte >> (j % 8)) & 1);
                    // Only 0 bits are looked up; bit order is least significant first, as in the
                    // rectangular decoder.
                    if (shiftUniBit == 0)
                    {
                        //处理过滤数据
                        bool getOnePointRes = GetErrorPointIrRegularCabinet(scanBdParams, curLine, j, out tmpPoint);
                        // Positions that cannot be placed (no cabinet module drives this group, an
                        // index past the guide list, or an unused point) are skipped rather than
                        // reported.
                        if (!getOnePointRes)
                        {
                            continue;
                        }
                        if (curLine.LineIndex == redIndex)
                        {
                            errorRedPointList.Add(tmpPoint);
                        }
                        else if (curLine.LineIndex == greenIndex)
                        {
                            errorGreenPointList.Add(tmpPoint);
                        }
                        else if (curLine.LineIndex == blueIndex)
                        {
                            if (scanBdParams.IsDetectBlue)
                            {
                                errorBluePointList.Add(tmpPoint);
                            }
                        }
                        else
                        {
                            if (scanBdParams.IsSupportRedB)
                            {
                                errorVRedPointList.Add(tmpPoint);
                            }
                        }
                    }
                }
            }
            // The pixel total is Width * Height of the board, as in the other decoders.
            RectAllErrorPointInfo receiveErrPointInfo = new RectAllErrorPointInfo(errorRedPointList,
            errorGreenPointList, errorBluePointList, errorVRedPointList, scanBdParams.ScanBdProp.Width
                 * scanBdParams.ScanBdProp.Height, scanBdParams.IsSupportRedB);
            return receiveErrPointInfo;
            #endregion
        }


        /// <summary>
        /// Maps a shift position to a cabinet pixel: index modulo TotalPointInTable picks the point
        /// inside a module's table, and index / TotalPointInTable picks the cascade slot, matched
        /// against each module's connectIndex. With 64 points per table, index 130 is point 2 of
        /// slot 2.
        /// </summary>
        private bool GetErrorPoint(ScanBdParams scanBdParams, LineData lineData, int index, out System.Drawing.Point errorPoint)
        {
            int v = index;
            // Positions within the first table are used as they are.
            if (v >= scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable)
            {
                v = v % scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
            }
            errorPoint = scanBdParams.ScanBdRunLineList[v];
            // Unused table points are rejected before the cabinet lookup.
            if (errorPoint.X == byte.MaxValue || errorPoint.Y == byte.MaxValue)
            {
                return false;
            }

            try
            {
                // The slot number that module groups must match through their connectIndex.
                int offindex = index / scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
                Predicate<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> preCondition = (module) =>
                {
                    for (int i = 0; i < module.GroupInfoInCabinet.Count; i++)
                    {
                        if (module.GroupInfoInCabinet[i].connectIndex == offindex)
                            return true;
                    }
                    return false;
                };
                var modeList = scanBdParams.ScanBdProp.IrCabinetProp.ModuleListInCabinet.FindAll(preCondition);
                // Among the matching modules, the one at the line's GroupIndex is taken, so
                // GroupIndex must be below the number of matches or the point counts as not found.
                if (modeList != null && modeList.Count > 0 && modeList.Count > lineData.GroupIndex)
                {
                    //当前模组所处的机柜中位置输出
                    var irModule = modeList[lineData.GroupIndex];
                    // Only the sign of LineBias is used, to choose the direction of the scan
                    // offset.
                    int cycleLineOrder = scanBdParams.ScanBdProp.StandardLedModuleProp.LineBias;

                    // Scan_Physical_Num moves the point along Y by the scan row; other directions
                    // move it along X.
                    if (scanBdParams.ScanBdProp.StandardLedModuleProp.DataDirectType == SyveTra.GigabitSystem.Common.DataDirectionType.Scan_Physical_Num)
                    {
                        if (cycleLineOrder < 0)
                        {
                            errorPoint.Y -= lineData.ScanIndex;
                        }
                        else
                        {
                            errorPoint.Y += lineData.ScanIndex;
                        }
                    }
                    else
                    {
                        if (cycleLineOrder < 0)
                        {
                            errorPoint.X -= lineData.ScanIndex;
                        }
                        else
                        {
                            errorPoint.X += lineData.ScanIndex;
                        }
                    }
                    // The module's position in the cabinet is added after the scan offset.
                    errorPoint.X += irModule.XInCabinet;
                    errorPoint.Y += irModule.YInCabinet;
                    // Left_To_Right and Down_to_Up stack groups vertically in bands of
                    // PixelRowInCabinet / group count rows; Right_To_Left and Up_to_Down stack
                    // them horizontally by columns. With 2 groups, 32 rows and GroupIndex 3, Y
                    // grows by (3 % 2) * 32 / 2 = 16.
                    switch (scanBdParams.ScanBdProp.ModCascadeType)
                    {
                        case SyveTra.GigabitSystem.Common.ModuleCascadeDiretion.Left_To_Right:
                            errorPoint.Y += (lineData.GroupIndex % irModule.GroupInfoInCabinet.Count) * irModule.PixelRowInCabinet / irModule.GroupInfoInCabinet.Count;
                            break;
                        case SyveTra.GigabitSystem.Common.ModuleCascadeDiretion.Down_to_Up:
                            errorPoint.Y += (lineData.GroupIndex % irModule.GroupInfoInCabinet.Count) * irModule.PixelRowInCabinet / irModule.GroupInfoInCabinet.Count;
                            break;
                        case SyveTra.GigabitSystem.Common.ModuleCascadeDiretion.Right_To_Left:
                            errorPoint.X += (lineData.GroupIndex % irModule.GroupInfoInCabinet.Count) * irModule.PixelColInCabinet / irModule.GroupInfoInCabinet.Count;
                            break;
                        case SyveTra.GigabitSystem.Common.ModuleCascadeDiretion.Up_to_Down:
                            errorPoint.X += (lineData.GroupIndex % irModule.GroupInfoInCabinet.Count) * irModule.PixelColInCabinet / irModule.GroupInfoInCabinet.Count;
                            break;
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception while searching the cabinet layout is reported as a point that was
                // not found.
                ex.ToString();
                return false;
            }
        }
        /// <summary>
        /// 非转接模式下获取出错点详细信息
        /// </summary>
        /// <param name="scanBdParams">参数</param>
        /// <param name="lineData">当前行数据</param>
        /// <param name="index">当前位偏移</param>
        /// <param name="errorPoint">错误点信息</param>
        /// <returns></returns>
        private bool GetErrorPointIrRegularCabinet(ScanBdParams scanBdParams, LineData lineData, int index, out System.Drawing.Point errorPoint)
        {
            // Builds a guide list with one entry per point-table position of every module that
            // drives this line's group, in connectIndex order, and returns the entry at index.
            // Unused table points are appended unchanged, so list positions stay aligned with
            // shift positions, and those entries are rejected at the end.
            errorPoint = new Point();
            try
            {
                // A module qualifies when any group in its list has this line's groupIndex.
                Predicate<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> preCondition = (module) =>
                   {
                       for (int i = 0; i < module.GroupInfoInCabinet.Count; i++)
                       {
                           if (module.GroupInfoInCabinet[i].groupIndex == lineData.GroupIndex)
                           {
                               return true;
                           }
                       }
                       return false;
                   };
                // No qualifying module means the group is not in the cabinet, and the point is not
                // found.
                List<SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet> modeList = scanBdParams.ScanBdProp.IrCabinetProp.ModuleListInCabinet.FindAll(preCondition);
                if (modeList == null || !(modeList.Count > 0))
                {
                    return false;
                }
                List<Point> guidePointList = new List<Point>();
                // Modules are ordered by the connectIndex of their matching group, ascending, so
                // the guide list follows connectIndex order.
                modeList.Sort((first, second) =>
                {

                    var firstInfo = first.GroupInfoInCabinet.Find(info =>
                    {
                        if (info.groupIndex == lineData.GroupIndex)
                            return true;
                        return false;
                    });
                    var secondInfo = second.GroupInfoInCabinet.Find(info =>
                    {
                        if (info.groupIndex == lineData.GroupIndex)
                            return true;
                        return false;
                    });
                    // Equal connectIndex values compare as 0, so such modules keep no fixed order
                    // between them.
                    if (firstInfo.connectIndex > secondInfo.connectIndex)
                    {
                        return 1;
                    }
                    else if (firstInfo.connectIndex == secondInfo.connectIndex)
                    {
                        return 0;
                    }
                    return -1;
                });
                // LineBias, moduleCols and withCascadeModCount are read here; only the module size
                // and data group feed the bands below.
                int lineBias = scanBdParams.ScanBdProp.StandardLedModuleProp.LineBias;
                int moduleCols = scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols;
                int moduleRows = scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows;
                int dataGroup = scanBdParams.ScanBdProp.StandardLedModuleProp.DataGroup;
                int withCascadeModCount = scanBdParams.ScanBdProp.ShiftUnitNum / scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
                // Row and column bands per group are taken from the board's standard module, not
                // from each cabinet module: 32 rows and 2 data groups give 16.
                int gRowsSingleDoor = moduleRows / dataGroup;
                int gColsSingleDoor = moduleCols / dataGroup;

                #region 计算模组导引点
                // Each qualifying module appends its whole point table, so a shift position can
                // reach any module in the sorted order.
                for (int cnt = 0; cnt < modeList.Count; cnt++)
                {
                    int offGroupIndex = 0;
                    var module = modeList[cnt];

                    for (int ctIndex = 0; ctIndex < module.GroupInfoInCabinet.Count; ctIndex++)
                    {
                        // offGroupIndex is the position of the matching group in this module's own
                        // group list; with several matches, the last one counts.
                        if (module.GroupInfoInCabinet[ctIndex].groupIndex == lineData.GroupIndex)
                        {
                            //确实需要查找当前模组中扫描数量与扫描及正向和反向对照表中的程度对比
                            offGroupIndex = ctIndex;
                        }
                    }
                    // The scan-row order table maps a scan index to its real row when the module
                    // uses a non-identity scan code.
                    List<int> lineOrderList = GetScanDeviationList(modeList[cnt].ModuleProperty);
                    int pixcelCount = module.ModuleProperty.TotalPointInTable;
                    // Entries are read as (x, y) pairs from the module's own table,
                    // TotalPointInTable pairs in all.
                    for (int i = 0; i < pixcelCount; i++)
                    {
                        int x = module.ModuleProperty.PointTableData[i * 2];
                        int y = module.ModuleProperty.PointTableData[i * 2 + 1];

                        // Only real points are moved; unused ones keep their 255 coordinate so the
                        // final check can reject them.
                        if (x != byte.MaxValue && y != byte.MaxValue)
                        {
                            x += module.XInCabinet;
                            y += module.YInCabinet;
                            // Scan_Physical_Num puts scan rows and group bands along Y; other
                            // directions put them along X. Example: module at (64, 0), table point
                            // (5, 2), offGroupIndex 1, 16 rows per group, ScanIndex 3 and order
                            // list {0, 1, -1, 2} give x = 69 and y = 2 + 16 + 2 = 20.
                            if (scanBdParams.ScanBdProp.StandardLedModuleProp.DataDirectType == DataDirectionType.Scan_Physical_Num)
                            {
                                // Falls back to the raw scan index when the order list is null or
                                // shorter than the scan index.
                                if (lineOrderList != null && lineData.ScanIndex < lineOrderList.Count)
                                {
                                    y += offGroupIndex * gRowsSingleDoor + lineOrderList[lineData.ScanIndex];
                                }
                                else
                                {
                                    y += offGroupIndex * gRowsSingleDoor + lineData.ScanIndex;
                                }
                            }
                            else
                            {
                                if (lineOrderList != null && lineData.ScanIndex < lineOrderList.Count)
                                {
                                    x += gColsSingleDoor * offGroupIndex + lineOrderList[lineData.ScanIndex];
                                }
                                else
                                {
                                    x += gColsSingleDoor * offGroupIndex + lineData.ScanIndex;
                                }
                            }
                        }

                        // Every table entry is appended, real or not, to keep the index alignment.
                        guidePointList.Add(new Point(x, y));
                    }
                }
                #endregion
                // index counts shift positions across the concatenated tables: with two 64-point
                // modules, 70 is point 6 of the second module in connectIndex order.
                if (index > guidePointList.Count - 1)
                {
                    return false;
                }
                errorPoint = guidePointList[index];
                // Rejects the unused entries that were appended unchanged.
                if (errorPoint.X == byte.MaxValue || errorPoint.Y == byte.MaxValue)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is written to the debug output and reported as not found.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// 获得没有添加的扫描及与跑线顺序list
        /// </summary>
        /// <param name="moduleProperty"></param>
        /// <returns></returns>
        private List<int> GetScanDeviationList(LEDModuleProperty moduleProperty)
        {
            // Returns, for each scan index, the offset of its row from the row of scan 0 according
            // to the module's scan code; without a code the order is the identity. With code {2,
            // 0, 1, 3}, scan 0 sits at position 1, so the list is {0, 1, -1, 2}.
            if (moduleProperty == null)
            {
                return null;
            }
            List<int> newScanLineOrder = new List<int>();
            int scanCount = (int)moduleProperty.ScanType;
            byte[] scanArray = GetScanABCDCode(moduleProperty);
            // An empty or null code gives the identity list 0 to scanCount - 1.
            if (scanArray == null || scanArray.Length == 0)
            {
                for (int i = 0; i < scanCount; i++)
                {
                    newScanLineOrder.Add(i);
                }
            }
            else
            {
                // Scan 0's position is the reference that every entry is measured from.
                int first = FindScanIndex(scanArray, scanCount, 0);
                for (int i = 0; i < scanCount; i++)
                {
                    newScanLineOrder.Add(FindScanIndex(scanArray, scanCount, i) - first);
                } 
            }
            return newScanLineOrder;
        }

        private int FindScanIndex(byte[] newScanABCDCode, int maxScanMode, int scan)
        {
            // A code shorter than maxScanMode gives 0 for every scan.
            if (newScanABCDCode == null || newScanABCDCode.Length < maxScanMode)
            {
                return 0;
            }
            // Only the first maxScanMode bytes are searched, and the first match wins. An absent
            // value also gives 0.
            for (int i = 0; i < maxScanMode; i++)
            {
                if (newScanABCDCode[i] == scan)
                {
                    return i;
                }
            }
            return 0;
        }

        private byte[] GetScanABCDCode(LEDModuleProperty moduleProperty)
        {
            if (moduleProperty == null)
            {
                return null;
            }
            // NewScanABCDCode is used only when VertifyNewABCDCodeEnable finds at least one
            // nonzero byte in it; otherwise ScanABCDCode is used.
            if (VertifyNewABCDCodeEnable(moduleProperty.NewScanABCDCode))
            {
                return moduleProperty.NewScanABCDCode;
            }
            else
            {
                return moduleProperty.ScanABCDCode;
            }
        }
        private bool VertifyNewABCDCodeEnable(byte[] newScanABCDCode)
        {
            // Null or empty counts as not set.
            if (newScanABCDCode == null || newScanABCDCode.Length == 0)
            {
                return false;
            }
            else
            {
                // Any nonzero byte counts as set; a code made only of zeros does not.
                for (int i = 0; i < newScanABCDCode.Length; i++)
                {
                    if (newScanABCDCode[i] != 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// 发送器模式下，当坐标点超过模块groupIndex扫描logicalGroupNum的点的取值方法
        /// </summary>
        /// <param name="scanBdParams"></param>
        private void ModRunLineToScanRunLineIr(ScanBdParams scanBdParams)
        {
            // Same (x, y) pair decoding as ModRunLineToScanRunLine; the list is rebuilt on each
            // call, before the cabinet decoder runs.
            if (scanBdParams.ScanBdProp != null
                 && scanBdParams.ScanBdProp.StandardLedModuleProp != null)
            {
                if (scanBdParams.ScanBdRunLineList == null)
                {
                    scanBdParams.ScanBdRunLineList = new List<Point>();
                }
                else
                {
                    scanBdParams.ScanBdRunLineList.Clear();
                }
                for (int j = 0; j < scanBdParams.ScanBdProp.StandardLedModuleProp.PointTableData.Length; j++)
                {
                    Point point = new Point(0, 0);
                    point.X = scanBdParams.ScanBdProp.StandardLedModuleProp.PointTableData[j];
                    j++;
                    point.Y = scanBdParams.ScanBdProp.StandardLedModuleProp.PointTableData[j];
                    scanBdParams.ScanBdRunLineList.Add(point);
                }
            }
        }

        #region 发送不同指令的方法        

        //开启点检指令
        private const string SEND_DETECT_COMMAND = "SendDetectCommand";
        //开启点检指令
        private const string SEND_DETECT_COMMAND_COMPLETE = "SendDetectCommand_Complete";
        //读取参数指令
        private const string SEND_READ_PARAMETERS = "SendReadParameters";
        //读取监控板标识指令
        private const string SEND_READ_MONITOR_EXIST = "SendReadMonitorExist";
        //读取路径指令
        private const string SEND_READ_RUNLINE = "SendReadRunLine";
        //读取检测数据指令
        private const string SEND_READ_DETECT_DATA = "SendReadDetectData";
        //读取检测数据指令
        private const string SEND_READ_DETECT_DATA_COMPLETE = "SendReadDetectData_Complete";
        //读取芯片配置信息
        private const string SEND_READ_CHIP_CONFIG_COMPLETE = "SendReadChipConfig_Complete";

        //发送ram表C
        private const string SET_SCREEN_SCANNER_RAMC = "SetScreenScannerRamC";
        //发送ram表C完成
        private const string SET_SCREEN_SCANNER_RAMC_COMPLETE = "SetScreenScannerRamC_Complete";
        //发送ram表C
        private const string SET_SELECTED_SCANNER_RAMC = "SetSelectedScannerRamC";
        //发送阈值及增益
        private const string SET_SELECTED_SCANNER_CONFIG = "SetSelectedScannerConfig";
        //发送阈值及增益
        private const string SET_SCREEN_SCANNER_CONFIG = "SetScreenScannerConfig";
        //发送阈值及增益完成
        private const string SET_SCREEN_SCANNER_CONFIG_COMPLETE = "SetScreenScannerConfig_Complete";
        //发送阈值完成
        private const string SET_SCREEN_SCANNER_REGCONFIG = "SetScreenScannerREGConfig";
        //发送阈值完成
        private const string SET_SCREEN_SCANNER_REGCONFIG_COMPLETE = "SetScreenScannerREGConfig_Complete";
        //发送阈值
        private const string SET_SELECTED_SCANNER_REGCONFIG = "SetSelectedScannerREGConfig";

        //读取光能板信息
        private const string STR_TAG_ReadLightPlankFlashTopology = "STR_TAG_ReadLightPlankFlashTopology";
        //检测当前单元板模块信息
        private const string STR_TAG_ReadIrCabinetConfig = "ReadIrCabinetConfig";
        /// <summary>
        /// 读取扫描及的芯片参数
        /// </summary>
        private const string SEND_READ_SCANNER_PARAMETERS = "SendReadScannerParameters";
        /// <summary>
        /// 读取扫描及的芯片参数
        /// </summary>
        private const string SEND_READ_SCANNER_ISPECIAL_GROUP_PARAMETERS = "SendReadScannerSpecialParameters";
        /// <summary>
        /// 读取该论坛的去除坏点阀值参数
        /// </summary>
        private const string SET_REMOVE_BADPOINT_PARAMETERS = "SendRemoveBadPointParameters";
        //参数地址
        private const uint PARAS_ADDRESS = 0x02000000;
        //参数长度
        private const int PARAS_LEN = 512;
        //检测模块是否存在的数据地址
        private const uint MONITOR_EXIST_ADDRESS = 0x0A000020;
        //路径地址
        private const uint RUNLINE_ADDR = 0x03000000;
        //检测数据地址
        private const uint DETECT_DATA_ADDR = 0x0B000000;
        //一行一刷的数据字段长度
        private const uint ONELINE_ONESCAN_DATALEN = 512;

        //去除坏点阀值设置寄存器
        private const uint REMOVEBADPOINT_ADDRESS = 0x0100009E;

        #region 芯片结构现实后，增加芯片增益设置
        /// <summary>
        /// 点检芯片
        /// </summary>
        private PointDetectChipGainDecoratorNew _chipNew;
        /// <summary>
        /// Recreated on every chip-config reply and filled with the bytes read from the board. It
        /// supplies the original gains that GetSelectedThresholdAndGainNew writes back on reset,
        /// and its Threshold becomes _backUpThresholdType.
        /// </summary>
        private PointDetectChipGainDecoratorNew _backUpChipNew;
        #endregion

        /// <summary>
        /// 发送点检指令
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <param name="detectType"></param>
        /// <param name="strTag"></param>
        private void SendDetectCommand(byte senderIndex, byte portIndex, ushort connectIndex, HWDetectPointType detectType, string strTag)
        {
            // The start-detect write. Its reply returns through CompleteRequestDealing with
            // strTag, which is how RequestComplete tells the last port's command
            // (SEND_DETECT_COMMAND_COMPLETE) from the others.
            PackageRequestWriteData packWriteDetect = TGProtocolParser.SetStartLedCheck(_selectedPortName, senderIndex, portIndex, connectIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, (Int32)detectType, null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(packWriteDetect);
        }

        /// <summary>
        /// 读取光能板信息
        /// </summary>
        /// <param name="curScanBd"></param>
        private void SendReadScanBoardParameter(ScanBoardRegionInfo curScanBd)
        {
            // Same read as SendReadParameter, but tagged SEND_READ_SCANNER_PARAMETERS, a tag
            // RequestComplete has no branch for, so its reply starts no further step.
            OnBeginDetectOneScanBdEvent(this, new BeginDetectOneScanBdEventArgs(curScanBd));
            //发送读取打开大屏的信息
            PackageRequestReadData packRRdPara = new PackageRequestReadData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                curScanBd.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, curScanBd.PortIndex, curScanBd.ConnectIndex,
                PARAS_LEN, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                SEND_READ_SCANNER_PARAMETERS, PARAS_LEN, null,
                CompleteRequestDealing);
            _serverProxy.SendRequestReadData(packRRdPara);
        }

        private void SendReadChipGroupConfigNew(ScanBoardRegionInfo curScanBd, RegisterGroupType groupType)
        {
            // Every case tags its reply SEND_READ_CHIP_CONFIG_COMPLETE, so RequestComplete parses
            // it as the first register group.
            switch(groupType)
            {
                case RegisterGroupType.FirstGroupRegister:
                    {
                        PackageRequestReadData packRRdPara1 = new PackageRequestReadData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                        curScanBd.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, curScanBd.PortIndex, curScanBd.ConnectIndex,
                        PARAS_LEN, 141, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        SEND_READ_CHIP_CONFIG_COMPLETE, 8, null,
                        CompleteRequestDealing);
                        _serverProxy.SendRequestReadData(packRRdPara1);
                    }
                    break;
                case RegisterGroupType.SecondGroupRegister:
                    {
                        PackageRequestReadData packRRdPara2 = new PackageRequestReadData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                        curScanBd.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, curScanBd.PortIndex, curScanBd.ConnectIndex,
                        PARAS_LEN, 234, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        SEND_READ_CHIP_CONFIG_COMPLETE, 8, null,
                        CompleteRequestDealing);
                        _serverProxy.SendRequestReadData(packRRdPara2);
                    }
                    break;
                case RegisterGroupType.ThirdGroupRegister:
                    {
                        PackageRequestReadData packRRdPara3 = new PackageRequestReadData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                        curScanBd.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, curScanBd.PortIndex, curScanBd.ConnectIndex,
                        PARAS_LEN, 113, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        SEND_READ_CHIP_CONFIG_COMPLETE, 8, null,
                        CompleteRequestDealing);
                        _serverProxy.SendRequestReadData(packRRdPara3);
                    }
                    break;
                case RegisterGroupType.SpecialGroup:
                    {
                        // The special group's address and length come from _chipNew.
                        uint readAddr = _chipNew.GetSpecialGroupAddr();
                        int readDataLen = _chipNew.GetSpecialGruopDataLen();
                        // The 32-bit address is split into its upper and lower 16-bit halves for
                        // the request.
                        PackageRequestReadData packRRdPara3 = new PackageRequestReadData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                        curScanBd.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, curScanBd.PortIndex, curScanBd.ConnectIndex,
                        (ushort)(readAddr >> 16), (ushort)(readAddr & 0xFFFF), 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        SEND_READ_CHIP_CONFIG_COMPLETE, readDataLen, null,
                        CompleteRequestDealing);
                        _serverProxy.SendRequestReadData(packRRdPara3);
                    }
                    break;
            }

        }
        private void SendReadScanBoardSpecialGroupConfig(ScanBoardRegionInfo curScanBd, uint address, int readLen)
        {
            // Reads readLen bytes at any 32-bit address, tagged like the register reads so the
            // reply enters the chip-config branch.
            PackageRequestReadData packRRdPara = new PackageRequestReadData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
            curScanBd.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, curScanBd.PortIndex, curScanBd.ConnectIndex,
            (ushort)(address >> 16), (ushort)(address & 0xFFFF), 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
            SEND_READ_CHIP_CONFIG_COMPLETE, readLen, null,
            CompleteRequestDealing);
            _serverProxy.SendRequestReadData(packRRdPara);
        }

        //读取光能板信息
        private void SendReadParameter(ScanBoardRegionInfo curScanBd)
        {
            // Starts the per-board chain: BeginDetectOneScanBdEvent is raised first, then
            // PARAS_LEN bytes are read, and the SEND_READ_PARAMETERS reply builds the board's
            // ScanBoardProperty. The upper address passed is PARAS_LEN, 512, which is 0x0200, the
            // upper half of PARAS_ADDRESS.
            OnBeginDetectOneScanBdEvent(this, new BeginDetectOneScanBdEventArgs(curScanBd));
            //发送读取打开大屏的信息
            PackageRequestReadData packRRdPara = new PackageRequestReadData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                curScanBd.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, curScanBd.PortIndex, curScanBd.ConnectIndex,
                PARAS_LEN, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                SEND_READ_PARAMETERS, PARAS_LEN, null,
                CompleteRequestDealing);
            _serverProxy.SendRequestReadData(packRRdPara);
        }

        //发送光能板信息
        private void SendReadModRunLine(ScanBdParams scanBdParams)
        {
            // Requests two bytes, x and y, per point-table entry, so the reply length is
            // TotalPointInTable * 2.
            ushort moduleCols = (ushort)scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols;
            ushort moduleRows = (ushort)scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows;
            int scanCount = (int)scanBdParams.ScanBdProp.StandardLedModuleProp.ScanType;
            int dataGroup = scanBdParams.ScanBdProp.StandardLedModuleProp.DataGroup;

            int totalPointInTable = scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
            // 768 is 0x0300, the upper half of RUNLINE_ADDR. The reply is tagged
            // SEND_READ_RUNLINE.
            PackageRequestReadData packRReadPara = new PackageRequestReadData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
               scanBdParams.ScanBdInfo.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, scanBdParams.ScanBdInfo.PortIndex, scanBdParams.ScanBdInfo.ConnectIndex,
               768, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               SEND_READ_RUNLINE, totalPointInTable * 2, null,
               CompleteRequestDealing);
            _serverProxy.SendRequestReadData(packRReadPara);
        }

        private void ReadMonitorDataSwapInfo(byte senderIndex,byte portIndex,ushort connectIndex)
        { 
            // Requests the group-swap information. The reply, tagged READROUPSWAPINFO_COMPLETE,
            // fills MonitorGroupSwapEnable and MonitorGroupSwapInfo and then triggers the
            // detection-data read.
            PackageRequestReadData dataPack = TGProtocolParser.ReadMonitorDataSwapInfo(_selectedPortName,
                senderIndex, portIndex, connectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, READROUPSWAPINFO_COMPLETE, 68, null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(dataPack);
        }
        //发送读取光能板信息指令
        private void SendReadDetectData(ScanBdParams scanBdParams, string strTag)//增加string 为了和InSMD 统一
        {
            // The length comes from _dataAnalysis, which RequestComplete rebuilt from this board's
            // parameters.
            int dataLen = _dataAnalysis.GetReadDataLength(scanBdParams);
            // 2816 is 0x0B00, the upper half of DETECT_DATA_ADDR. Callers pass
            // SEND_READ_DETECT_DATA_COMPLETE, the only detection-data tag RequestComplete decodes.
            PackageRequestReadData packRReadDetectiveData = new PackageRequestReadData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
              scanBdParams.ScanBdInfo.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, scanBdParams.ScanBdInfo.PortIndex, scanBdParams.ScanBdInfo.ConnectIndex,
              2816, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
              strTag, dataLen, null,
              CompleteRequestDealing);
            _serverProxy.SendRequestReadData(packRReadDetectiveData);
        }

        /// <summary>
        /// 读取光能板信息
        /// </summary>
        /// <param name="scanBdParams"></param>
        private void SendReadModelDetectData(ScanBdParams scanBdParams, string strTag)//增加string 为了和InSMD 统一
        {
            // Issues the same read as SendReadDetectData; the smart-module path calls this one.
            int dataLen = _dataAnalysis.GetReadDataLength(scanBdParams);
            PackageRequestReadData packRReadDetectiveData = new PackageRequestReadData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
              scanBdParams.ScanBdInfo.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, scanBdParams.ScanBdInfo.PortIndex, scanBdParams.ScanBdInfo.ConnectIndex,
              2816, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
              strTag, dataLen, null,
              CompleteRequestDealing);
            _serverProxy.SendRequestReadData(packRReadDetectiveData);
        }

        /// <summary>
        /// 发送指令 单元板
        /// </summary>
        /// <param name="curScanBd"></param>
        /// <returns></returns>
        private void SendWriteScanBoardRemovePointParameter(ScanBoardRegionInfo curScanBd)
        {
            //防止前条指令发送过快，在执行下一条指令之前延时
            SyveTra.GigabitSystem.Common.CustomTransform.Delay(100, 5);

            // One byte of value 2 is broadcast to every board on the board's port.
            byte[] scanAndSimplyLightCountData = new byte[1] { 2 };
            // No completion handler is passed, so RequestComplete does not see this reply and the
            // completion sequence does not wait for it.
            PackageRequestWriteData writePacket = new PackageRequestWriteData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                curScanBd.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, curScanBd.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                (ushort)(REMOVEBADPOINT_ADDRESS >> 16), (ushort)(REMOVEBADPOINT_ADDRESS & 0xFFFF), 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                SET_REMOVE_BADPOINT_PARAMETERS, false, scanAndSimplyLightCountData,
                1, null, null);
            _serverProxy.SendRequestWriteData(writePacket);
        }

        /// <summary>
        /// 发送指令 大屏幕
        /// </summary>
        /// <param name="ledDisplayInfo"></param>
        /// <returns></returns>
        private void SendWriteScanBoardRemovePointParameter(ILEDDisplayInfo ledDisplayInfo)
        {
            // Sends the same one-byte broadcast once per screen port, with the same delay before
            // each.
            List<ScreenPortAddrInfo> screenPortList;
            ledDisplayInfo.GetScreenPortAddrInfo(out screenPortList);
            // Ports come from the display's own port list, not from the run's board list.
            for (int i = 0; i < screenPortList.Count; i++)
            {
                //防止前条指令发送过快，在执行下一条指令之前延时
                SyveTra.GigabitSystem.Common.CustomTransform.Delay(100, 5);

                byte[] scanAndSimplyLightCountData = new byte[1] { 2 };
                PackageRequestWriteData writePacket = new PackageRequestWriteData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                    screenPortList[i].SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, screenPortList[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    (ushort)(REMOVEBADPOINT_ADDRESS >> 16), (ushort)(REMOVEBADPOINT_ADDRESS & 0xFFFF), 0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    SET_REMOVE_BADPOINT_PARAMETERS, false, scanAndSimplyLightCountData,
                    1, null, null);
                _serverProxy.SendRequestWriteData(writePacket);
            }
        }

        #region 处理非常规扫描的点检信息方法
        /// <summary>
        /// 能够计算实际物理扫描及所需要的偏移的移位寄存器个数，此方法只用于真正计算SMD封装
        /// </summary>
        /// <param name="scanBdParams"> 计算SMD封装所需的模组属性信息</param>
        /// <returns> 返回所需的移位寄存器数量</returns>
        private int GetShiftLen(ScanBdParams scanBdParams)
        {
            //如果是简易封装 则数据下标还是为 TotalPointInTable
            int shiftLen = scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
            //如果配置的模组有拓扑配置信息 则需要重置sifLen
            if (scanBdParams.ScanBdProp.FlashPTopology != null && scanBdParams.ScanBdProp.FlashPTopology.FlashPubTopology != null
            && scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges != null &&
            scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count > 0)
            {
                // Only the first flash entry is inspected. When its pixel area is a whole multiple
                // of the module area and the board has one data group, shiftLen is scaled by
                // flashCount / GroupNumInModule with integer division: a 64 x 32 entry over 32 x
                // 32 modules gives flashCount 2, so GroupNumInModule 1 doubles shiftLen, while 4
                // gives 2 / 4 = 0.
                FlashTopologyAndMeaasge flashMsg1 = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[0];
                // The remainder of the entry area over the module area; zero means the entry
                // covers whole modules.
                int lessPxielCount = flashMsg1.PixelColsOfThisFlash * flashMsg1.PixelRowsOfThisFlash %
                    (scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows);
                // How many modules fit the entry: 2048 pixels over 1024 gives 2.
                int flashCount = (flashMsg1.PixelColsOfThisFlash * flashMsg1.PixelRowsOfThisFlash) /
                    (scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols * scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows);
                //如果刚好是一个Flash接一个Flash的模式 并且驱动器为1输出则需要重置sifLen
                if (lessPxielCount == 0 && scanBdParams.ScanBdProp.StandardLedModuleProp.DataGroup == 1)
                {
                    // A group count of zero skips the scaling instead of dividing by zero.
                    if (flashMsg1.GroupNumInModule != 0)
                    {
                        // The compound assignment evaluates flashCount * DataGroup /
                        // GroupNumInModule first, so 2 * 1 / 4 becomes 0 before multiplying.
                        shiftLen *= flashCount * scanBdParams.ScanBdProp.StandardLedModuleProp.DataGroup / flashMsg1.GroupNumInModule;
                    }

                }

            }
            // A zero result, such as the 2 / 4 case or an empty table, falls back to
            // TotalPointInTable.
            if (shiftLen == 0)
            {
                shiftLen = scanBdParams.ScanBdProp.StandardLedModuleProp.TotalPointInTable;
            }
            return shiftLen;
        }

        /// <summary>
        /// 计算模组点坐标信息
        /// </summary>
        /// <param name="scanBdParams">模组点坐标信息</param>
        /// <returns></returns>
        private int GetModuleCount(ScanBdParams scanBdParams)
        {
            // With a flash topology, the count is the number of existing entries; without one, it
            // is how many whole modules fit the board: a 128 x 64 board of 64 x 32 modules gives 2
            // x 2 = 4.
            int moduleCount = 0;
            if (scanBdParams.ScanBdProp.FlashPTopology != null && scanBdParams.ScanBdProp.FlashPTopology.FlashPubTopology != null
      && scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges != null &&
           scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count > 0)
            {
                for (int i = 0; i < scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count; i++)
                {
                    FlashTopologyAndMeaasge flashMsg = scanBdParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges[i];
                    // Absent entries are not counted, matching the slot packing in
                    // CaculateModelRectLineData.
                    if (!flashMsg.ThisFlashExist)
                    {
                        continue;
                    }
                    moduleCount++;
                }
            }
            else
            {
                // Integer division drops partial modules at the board edge.
                int widthCount = scanBdParams.ScanBdProp.Width / scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelCols;
                int heightCount = scanBdParams.ScanBdProp.Height / scanBdParams.ScanBdProp.StandardLedModuleProp.ModulePixelRows;
                moduleCount = widthCount * heightCount;
            }
            return moduleCount;
        }
        /// <summary>
        /// 请求读取光能板的物理拓扑
        /// </summary>
        /// <param name="scanBdParams">用于保存的光能板物理拓扑的扫描及属性</param>
        /// <returns></returns>
        private bool ReadLightPlankFlashTopology(ScanBdParams scanBdParams)
        {
            // Returns SendRequestReadData's result; the topology itself arrives later under
            // STR_TAG_ReadLightPlankFlashTopology.
            PackageRequestReadData dataPack = TGProtocolParser.ReadLightPlankFlashTopology(_selectedPortName,
                          scanBdParams.ScanBdInfo.SenderIndex, scanBdParams.ScanBdInfo.PortIndex,
                          scanBdParams.ScanBdInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, STR_TAG_ReadLightPlankFlashTopology, null, CompleteRequestDealing);
            return _serverProxy.SendRequestReadData(dataPack);
        }
        #endregion

        /// <summary>
        /// 读取下一个 要检测的 单元板参数
        /// </summary>
        /// <returns></returns>
        private bool ReadNextScanBdParams()
        {
            //检测是否应该停止检测
            if (_isStopDetect)
            {
                // Stop takes precedence over pause. The stop branch raises the break event and
                // then OnCompletedDetectAllScanBdEvent, which restores the registers and sets
                // Stoped. _isStopDetect stays set until the next DetectPoint clears it.
                OnBreakDetectEvent(this, new BreakDetectEventArgs(DetectStatus.Stoped, _stopOperater, null));
                OnCompletedDetectAllScanBdEvent(this, new CompletedDetectAllScanBdEventArgs
                    (_detectParamsInfoList.Count, _succeedDetectCount));
                // true means boards were left unprocessed when the run stopped.
                if (_curDetectScanBdIndex == _detectParamsInfoList.Count - 1)
                {
                    return false;
                }
                return true;
            }
            //检测是否应该暂停检测
            if (_isPauseDetect)
            {
                // The break event carries the board that a resume will continue with, or null when
                // the finished board was the last.
                ScanBoardRegionInfo nextScanBd = null;
                if (_detectParamsInfoList.Count > _curDetectScanBdIndex + 1)
                {
                    nextScanBd = _detectParamsInfoList[_curDetectScanBdIndex + 1].ScanBdInfo;
                }
                OnBreakDetectEvent(this, new BreakDetectEventArgs(DetectStatus.Paused, _pauseOperater,
                    nextScanBd));
                // No request is sent from here on, so the run idles until ResumeDetectPoint or
                // StopDetectPoint.
                _curDetecteStatus = DetectStatus.Paused;
                // The return value reports only whether any board is left.
                if (_curDetectScanBdIndex == _detectParamsInfoList.Count - 1)
                {
                    //没有数据检测了
                    return false;
                }
                return true;
            }

            // Count > 0 sends an empty list straight to completion; otherwise the index moves on
            // as long as it is not at the last board.
            if (_detectParamsInfoList.Count > 0 && _curDetectScanBdIndex != _detectParamsInfoList.Count - 1)
            {
                //不暂停不停止是读取下一个 单元板
                _curDetectScanBdIndex++;
                // The start command is not repeated per board. In screen mode BeginDetect already
                // sent it to every port, so each further board needs only its reads.
                SendReadParameter(_detectParamsInfoList[_curDetectScanBdIndex].ScanBdInfo);
                return true;
            }
            else
            {
                // The last board is done: registers are restored and the all-done event fires with
                // the success count.
                OnCompletedDetectAllScanBdEvent(this, new CompletedDetectAllScanBdEventArgs
                           (_detectParamsInfoList.Count, _succeedDetectCount));
                return false;
            }
        }
        /// <summary>
        /// 初始化点检系统
        /// </summary>
        /// <param name="scanBdInfo"></param>
        private void SendReadChipConfig(ScanBoardRegionInfo scanBdInfo)
        {
            // Decorator-model chips send one read per command from GetPointDetectRegistorReadCmds.
            // Only the last read carries a tag naming its group; the others carry an empty tag
            // that RequestComplete does not match, so the last reply alone drives the next step.
            if(_chipNew.IsSystemSupport)
            {
                // The command list depends on the settings pushed by UpdatePointDetectParameter in
                // DetectPoint.
                List<ScanParamRegisterReadCmd> cmdList = _chipNew.GetPointDetectRegistorReadCmds();
                // Without a command list, the single read of the older model is used instead.
                if (cmdList != null)
                {
                    //发送扫描及芯片的读取请求
                    PackageRequestReadData packRReadChipCfg = null;
                    string strTag = SEND_READ_CHIP_CONFIG_COMPLETE;
                    // All reads go to the same board, at each command's own address and length.
                    for (int i = 0; i < cmdList.Count;i++)
                    {
                        //消息的操作标识
                        if(i == cmdList.Count - 1)
                        {
                            // The tag names the last command's register group, which selects the
                            // From... parser used in RequestComplete.
                            switch (cmdList[i].RegisterType)
                            {
                                case RegisterGroupType.FirstGroupRegister:
                                    {
                                        strTag = "ReadFirstRegRegister";
                                    }
                                    break;
                                case RegisterGroupType.SecondGroupRegister:
                                    {
                                        strTag = "ReadSecondRegRegister";
                                    }
                                    break;
                                case RegisterGroupType.ThirdGroupRegister:
                                    {
                                        strTag = "ReadThirdRegRegister";
                                    }
                                    break;
                                case RegisterGroupType.FourthGroupRegister:
                                    {
                                        strTag = "ReadFourthRegRegister";
                                    }
                                    break;
                                case RegisterGroupType.SpecialGroup:
                                    {
                                        strTag = "ReadSpecialRegRegister";
                                    }
                                    break;

                            }
                        }
                        else
                        {
                            // An empty tag means the reply is neither parsed nor acted on, even on
                            // failure.
                            strTag = "";
                        }

                        // Each command's own upper and lower address halves and length are used,
                        // so groups of different sizes can be read.
                        packRReadChipCfg = new PackageRequestReadData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                        scanBdInfo.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, scanBdInfo.PortIndex, scanBdInfo.ConnectIndex,
                        cmdList[i].Address.HightAddress, cmdList[i].Address.LowAddress, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        strTag, cmdList[i].ReadParamDataLength, null,
                        CompleteRequestDealing);
                        _serverProxy.SendRequestReadData(packRReadChipCfg);
                    }

                }
                else
                {
                    //消息包
                    PackageRequestReadData packRReadChipCfg = null;
                    // Chip_MBI5354 has its own read builder; every other chip uses
                    // ReadConfigRegister.
                    if (_detectConfigParams.DriverChipType == ChipType.Chip_MBI5354)
                    {
                        packRReadChipCfg = TGProtocolParser.ReadConfigRegiste3rRead(_selectedPortName, scanBdInfo.SenderIndex, scanBdInfo.PortIndex,
                        scanBdInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SEND_READ_CHIP_CONFIG_COMPLETE, null, CompleteRequestDealing);
                    }
                    else
                    {
                        packRReadChipCfg = TGProtocolParser.ReadConfigRegister(_selectedPortName, scanBdInfo.SenderIndex, scanBdInfo.PortIndex,
                      scanBdInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SEND_READ_CHIP_CONFIG_COMPLETE, null, CompleteRequestDealing);
                    }
                    _serverProxy.SendRequestReadData(packRReadChipCfg);
                }    
                
            }
            else
            {
                //消息包
                PackageRequestReadData packRReadChipCfg;
                // The older model sends the same single read, chosen the same way by chip type.
                if (_detectConfigParams.DriverChipType == ChipType.Chip_MBI5354)
                {
                    packRReadChipCfg = TGProtocolParser.ReadConfigRegiste3rRead(_selectedPortName, scanBdInfo.SenderIndex, scanBdInfo.PortIndex,
                        scanBdInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SEND_READ_CHIP_CONFIG_COMPLETE, null, CompleteRequestDealing);
                }
                else
                {
                    packRReadChipCfg = TGProtocolParser.ReadConfigRegister(_selectedPortName, scanBdInfo.SenderIndex, scanBdInfo.PortIndex,
                      scanBdInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SEND_READ_CHIP_CONFIG_COMPLETE, null, CompleteRequestDealing);
                }
                _serverProxy.SendRequestReadData(packRReadChipCfg);
            }

            return;
        }
        /// <summary>
        /// 发送RampC表
        /// </summary>
        /// <param name="scanBdInfo"></param>
        private void SendRamTable(ScanBoardRegionInfo scanBdInfo, string ramTableFileName, ChipType chipType)
        {
            // Writes the RAM C table to this one board. Its SET_SELECTED_SCANNER_RAMC reply
            // continues with the gain write or BeginDetect in RequestComplete.
            byte[] changedRamCData = GetChangedRamCData(chipType, ramTableFileName);

            // Addressed to the board's ConnectIndex, not broadcast.
            PackageRequestWriteData packWriteRamC = TGProtocolParser.SetScanner_MutiChipRamC(_selectedPortName, scanBdInfo.SenderIndex, scanBdInfo.PortIndex,
                scanBdInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SET_SELECTED_SCANNER_RAMC, false,
                changedRamCData, null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(packWriteRamC);
        }
        /// <summary>
        /// 发送RAMC表 到大屏
        /// </summary>
        /// <param name="ledDisplayInfo"></param>
        private void SendRamTable(ILEDDisplayInfo ledDisplayInfo, string ramTableFileName, ChipType chipType)
        {
            // Broadcasts the same table on every screen port. The table is built once and reused
            // for all ports.
            byte[] changedRamCData = GetChangedRamCData(chipType, ramTableFileName);
            List<ScreenPortAddrInfo> screenPortList;
            ledDisplayInfo.GetScreenPortAddrInfo(out screenPortList);
            for (int i = 0; i < screenPortList.Count; i++)
            {
                string strTag = SET_SCREEN_SCANNER_RAMC;
                // Only the last port's write is tagged SET_SCREEN_SCANNER_RAMC_COMPLETE. Failures
                // on earlier ports clear _isAllStepSucceed, which the complete reply checks before
                // going on.
                if (i == screenPortList.Count - 1)
                {
                    strTag = SET_SCREEN_SCANNER_RAMC_COMPLETE;
                }
                // Each port's write is a broadcast to all boards on that port.
                PackageRequestWriteData packWriteRamC = TGProtocolParser.SetScanner_MutiChipRamC(_selectedPortName, screenPortList[i].SenderIndex, screenPortList[i].PortIndex,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false,
                    changedRamCData, null, CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(packWriteRamC);
            }

        }

        #region 修改成为可配置式 以支持chip类型
        /// <summary>
        /// Source order: the chip-domain table's Ram_C entry when the chip type is registered
        /// there, otherwise the RAM table file for chip type values up to 255, otherwise the
        /// special-IC data. If none applies, the freshly allocated 256-byte buffer is returned.
        /// </summary>
        private byte[] GetChangedRamCData(ChipType chipType, string ramTableFileName)
        {
            // The 256-byte buffer is what is returned when no source provides a table.
            byte[] changedRamCData = new byte[256];
            // Registration in the chip domain decides whether the dictionary below is fetched at
            // all.
            bool isExistRamC = ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType);
            ChipSpecialICDataBase specialIC = ChipDataMaker.GetChipSpecialICDataBase(chipType);
            IDictionary<string, byte[]> ramTableDict = isExistRamC ? ChipDomainHWCore.DataSP.GetRamTable((int)chipType) : null;
            // The chip-domain dictionary is read with the Ram_C key, which must be present there.
            if (isExistRamC)
            {
                changedRamCData = ramTableDict["Ram_C"];
            }
            else if (((int)chipType) <= 255)
            {
                // Chip types whose numeric value fits in a byte are looked up in the RAM table
                // file.
                changedRamCData = GetRamCData(chipType, ramTableFileName);
            }
            else
            {
                // Higher chip type values fall back to the special-IC data, if any.
                if (specialIC != null)
                {
                    changedRamCData = specialIC.GetRamTableValue(specialIC.RamCStr);
                }
            }
            return changedRamCData;
        }
        #endregion




        private byte[] GetRamCData(ChipType chipType, string fileName)
        {
            byte[] changedRamCData = new byte[256];

            Dictionary<ChipType, List<byte[]>> ramChangeInfo;
            ushort totalRamCHCCount = 0;
            // Reads every chip's tables from the multi-chip file in one pass.
            MultipChipFileResult multiChipFileRes = MultipleChip.GetMultipleChipInfo(fileName, out ramChangeInfo, out totalRamCHCCount);
            if (multiChipFileRes == MultipChipFileResult.OK && ramChangeInfo.ContainsKey(chipType))
            {
                // The chip's entry must hold at least five tables; the third one (index 2) is
                // used. Any other outcome returns a new 256-byte buffer.
                if (ramChangeInfo[chipType].Count >= 5)
                {
                    changedRamCData = ramChangeInfo[chipType][2];
                }
            }

            return changedRamCData;
        }


        /// <summary>
        /// Writes the decorator model's detection registers (isReset false) or its backed-up gains
        /// (isReset true). Group registers are broadcast to every board on the target board's port,
        /// and the special group uses fixed sender 0xFF, port 0xFF and connect 0xFFFF instead of
        /// the board's.
        /// </summary>
        private void SendThresholdAndGainNew(ScanBoardRegionInfo scanBdInfo, bool isReset)
        {
            bool isSendThreshold = false;
            List<ChipCommonData.RegisterCmdInfo> registlist = null;
            // isSendThreshold always comes back true from this helper.
            GetSelectedThresholdAndGainNew(isReset, ref registlist, ref isSendThreshold);
            if (isSendThreshold)
            {
                string strTag = "";
                //发送这条指令代表重置系统
                if (isReset)
                {
                    strTag = "SetResetConfig_Complete";
                }

                // A null register list ends the run as a failed start with the last recorded
                // error, which may be null or left over from an earlier failure.
                if (registlist == null)
                {
                    OnStartDetectScanBdEvent(this, new StartDetectScanBdEventArgs(false, _lastHWErrNotify));
                    _curDetecteStatus = DetectStatus.Stoped;

                }
                else
                {
                    PackageRequestWriteData packWriteGainCmd = null;
                    for (int i = 0; i < registlist.Count; i++)
                    {
                        // Only the last write of a detection run is tagged
                        // SET_SELECTED_SCANNER_CONFIG, whose reply starts BeginDetect. Earlier
                        // writes keep an empty tag, and on reset every write keeps
                        // SetResetConfig_Complete.
                        if (i == registlist.Count - 1 && !isReset)
                        {
                            strTag = SET_SELECTED_SCANNER_CONFIG;
                        }
                        // The four numbered groups share the same broadcast builder and differ
                        // only in the register's address and data.
                        switch (registlist[i].RegisterType)//芯片结构重构
                        {
                            case RegisterGroupType.FirstGroupRegister:
                                packWriteGainCmd = GetSendPack(scanBdInfo, registlist[i], strTag);
                                break;
                            case RegisterGroupType.SecondGroupRegister:
                                packWriteGainCmd = GetSendPack(scanBdInfo, registlist[i], strTag);
                                break;
                            case RegisterGroupType.ThirdGroupRegister:
                                packWriteGainCmd = GetSendPack(scanBdInfo, registlist[i], strTag);
                                break;
                            case RegisterGroupType.FourthGroupRegister:
                                packWriteGainCmd = GetSendPack(scanBdInfo, registlist[i], strTag);
                                break;
                            case RegisterGroupType.SpecialGroup:
                                {
                                    uint addr = 0x1B000000;
                                    ushort high = (ushort)(addr >> 16);
                                    ushort low = (ushort)(addr & 0xFFFF);
                                    // The special group is written at its own register address.
                                    high = registlist[i].Address.HightAddress;
                                    low = registlist[i].Address.LowAddress;
                                    packWriteGainCmd = new PackageRequestWriteData(SelectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
               0xFF, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, 0xFF, 0xFFFF,
               high, low, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               strTag, false, registlist[i].RegisterData, registlist[i].RegisterData.Length, null, CompleteRequestDealing);
                                }
                                break;
                            default:
                                break;
                        }

                        // Sent inside the loop, one request per register.
                        _serverProxy.SendRequestWriteData(packWriteGainCmd);
                    }
                }
            }

        }
        /// <summary>
        /// Broadcast to all boards on scanBdInfo's port through SCANBOARD_BROADCAST_ADDRESS, not to
        /// ConnectIndex alone.
        /// </summary>
        private PackageRequestWriteData GetSendPack(ScanBoardRegionInfo scanBdInfo, ChipCommonData.RegisterCmdInfo regist, string strTag)
        {
            PackageRequestWriteData packWriteGainCmd = new PackageRequestWriteData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                        scanBdInfo.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, scanBdInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                         regist.Address.HightAddress, regist.Address.LowAddress, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        strTag, false, regist.RegisterData, regist.RegisterData.Length, null, CompleteRequestDealing);
            return packWriteGainCmd;
        }



        /// <summary>
        /// 发送阈值和增益指令
        /// </summary>
        /// <param name="scanBdInfo"></param>
        private void SendThresholdAndGain(ScanBoardRegionInfo scanBdInfo, bool isReset)
        {
            // Older-model write of threshold and gains in one packet. The builder depends on the
            // chip: SetConfigRegister for non-extended chips, SetConfigRegisterWrite4 for
            // Chip_MBI5354, and SetConfigRegisterWriteType2 for extended chips. Unlike the
            // decorator path, this write targets the board's ConnectIndex.
            byte[] sendThreshold = null;
            bool isSendThreshold = false;
            GetSelectedThresholdAndGain(isReset, ref sendThreshold, ref isSendThreshold);


            if (isSendThreshold)
            {
                string strTag = SET_SELECTED_SCANNER_CONFIG;
                //发送这条指令代表重置系统
                if (isReset)
                {
                    strTag = "SetResetConfig_Complete";
                }
                PackageRequestWriteData packWriteGainCmd;
                // The check for extended chips fetches a fresh configuration object from the
                // factory.
                if (!IsChipConfigExtend(_detectConfigParams.DriverChipType) && _detectConfigParams.DriverChipType != ChipType.Chip_MBI5354)
                {
                    //SPR-3530,
                    packWriteGainCmd = TGProtocolParser.SetConfigRegister(_selectedPortName, scanBdInfo.SenderIndex, scanBdInfo.PortIndex,
                       scanBdInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, sendThreshold, null, CompleteRequestDealing);
                }
                else if (_detectConfigParams.DriverChipType == ChipType.Chip_MBI5354)
                {
                    byte[] exchangeConfigData = new byte[8];
                    // Offset 3 is where GetSelectedThresholdAndGain copied the merged eight saved
                    // register bytes, so bytes 3 to 10 are sent.
                    Array.Copy(sendThreshold, 3, exchangeConfigData, 0, 8);
                    packWriteGainCmd = TGProtocolParser.SetConfigRegisterWrite4(_selectedPortName, scanBdInfo.SenderIndex, scanBdInfo.PortIndex,
                        scanBdInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, exchangeConfigData, null, CompleteRequestDealing);
                }
                else
                {
                    //SPR00004814 只针对MBI5151
                    packWriteGainCmd = TGProtocolParser.SetConfigRegisterWriteType2(_selectedPortName, scanBdInfo.SenderIndex, scanBdInfo.PortIndex,
                    scanBdInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, sendThreshold, null, CompleteRequestDealing);
                }
                _serverProxy.SendRequestWriteData(packWriteGainCmd);
            }
        }

        /// <summary>
        /// 发送阈值
        /// </summary>
        /// <param name="scanBdInfo"></param>
        /// <param name="isReset"></param>
        private void SendThreshold(ScanBoardRegionInfo scanBdInfo, bool isReset)
        {
            // Writes only the second- or third-group threshold bytes chosen by
            // GetSelectedThreshold; chips that need neither send nothing. Its
            // SET_SELECTED_SCANNER_REGCONFIG reply leads to BeginDetect.
            byte[] sendThreshold = null;
            bool isSendThreshold = false;
            GetSelectedThreshold(isReset, ref sendThreshold, ref isSendThreshold);
            if (isSendThreshold)
            {
                string strTag = SET_SELECTED_SCANNER_REGCONFIG;
                //发送这条指令代表重置系统
                if (isReset)
                {
                    strTag = "SetResetConfig_Complete";
                }
                PackageRequestWriteData packWriteGainCmd = null;
                // Chip_MBI5354 again takes the eight bytes from offset 3; every other chip uses
                // SetConfigRegisterWrite3.
                if (_detectConfigParams.DriverChipType == ChipType.Chip_MBI5354)
                {
                    byte[] exchangeConfigData = new byte[8];
                    Array.Copy(sendThreshold, 3, exchangeConfigData, 0, 8);
                    packWriteGainCmd = TGProtocolParser.SetConfigRegisterWrite4(_selectedPortName, scanBdInfo.SenderIndex, scanBdInfo.PortIndex,
                     scanBdInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, exchangeConfigData, null, CompleteRequestDealing);
                }
                else
                {
                    packWriteGainCmd = TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName, scanBdInfo.SenderIndex, scanBdInfo.PortIndex,
                        scanBdInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, sendThreshold, null, CompleteRequestDealing);
                }
                _serverProxy.SendRequestWriteData(packWriteGainCmd);
            }
        }
        /// <summary>
        /// 将发送的增益或阈值转换成byte流
        /// </summary>
        /// <param name="isReset"></param>
        /// <returns></returns>
        private void GetSelectedThresholdAndGainNew(bool isReset, ref List<ChipCommonData.RegisterCmdInfo> registlist, ref bool isSendThreshold)
        {
            // The threshold comes from the detection configuration whenever the chip uses one,
            // even on reset; only the gains differ between detection and reset.
            if (_chipNew.IsUseThreshold)
            {
                _chipNew.Threshold = _detectConfigParams.ThresholdGrade;
            }
            else
            {
                _chipNew.Threshold = ThresholdType.eThreshold1;
            }
            // For detection, gains come from the configuration when IsUseCurrentGain is set,
            // otherwise from the backup, so the board keeps its own gains.
            if (isReset == false)
            {
                if (_detectConfigParams.IsUseCurrentGain)
                {
                    _chipNew.GainInfo = new GainInfo() { RedGain = _detectConfigParams.RedGain, GreenGain = _detectConfigParams.GreenGain, BlueGain = _detectConfigParams.BlueGain, VRedGain = _detectConfigParams.VRedGain };
                }
                else
                {
                    _chipNew.GainInfo = new GainInfo() { RedGain = _backUpChipNew.GainInfo.RedGain, GreenGain = _backUpChipNew.GainInfo.GreenGain, BlueGain = _backUpChipNew.GainInfo.BlueGain, VRedGain = _backUpChipNew.GainInfo.VRedGain };
                }

                registlist = _chipNew.GetPointDetectConfigRegister();
                isSendThreshold = true;
            }
            else
            {
                // On reset the backed-up gains are written back. _backUpChipNew must have been
                // filled by a chip-config reply before this runs.
                _chipNew.GainInfo = new GainInfo() { RedGain = _backUpChipNew.GainInfo.RedGain, GreenGain = _backUpChipNew.GainInfo.GreenGain, BlueGain = _backUpChipNew.GainInfo.BlueGain, VRedGain = _backUpChipNew.GainInfo.VRedGain };
                registlist = _chipNew.GetPointDetectConfigRegister();
                isSendThreshold = true;
            }
        }
        /// <summary>
        /// 将发送的增益或阈值转换成byte流
        /// </summary>
        /// <param name="isReset"></param>
        /// <returns></returns>
        private void GetSelectedThresholdAndGain(bool isReset, ref byte[] sendThreshold, ref bool isSendThreshold)
        {
            // A fresh configuration object from the factory is filled on each call. On reset, both
            // threshold and gains come from the backups taken when the registers were read; for
            // detection, the threshold is the configured grade and the gains come from the
            // configuration if IsUseCurrentGain is set, else from _backUpChipConfig.
            ChipRegistorConfigBase chipRegConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(_detectConfigParams.DriverChipType);
            if (chipRegConfig.IsUseThreshold)
            {
                // Only chips that use a threshold take the backed-up or configured grade; others
                // get eThreshold1.
                if (isReset)
                {
                    chipRegConfig.Threshold = _backUpThresholdType;
                }
                else
                {
                    chipRegConfig.Threshold = _detectConfigParams.ThresholdGrade;
                }
            }
            else
            {
                chipRegConfig.Threshold = ThresholdType.eThreshold1;
            }

            // _backUpChipConfig must exist whenever the configured gains are not used.
            if (!isReset)
            {
                if (_detectConfigParams.IsUseCurrentGain)
                {
                    chipRegConfig.RedGain = _detectConfigParams.RedGain;
                    chipRegConfig.GreenGain = _detectConfigParams.GreenGain;
                    chipRegConfig.BlueGain = _detectConfigParams.BlueGain;
                    chipRegConfig.VRedGain = _detectConfigParams.VRedGain;
                }
                else
                {
                    chipRegConfig.RedGain = _backUpChipConfig.RedGain;
                    chipRegConfig.GreenGain = _backUpChipConfig.GreenGain;
                    chipRegConfig.BlueGain = _backUpChipConfig.BlueGain;
                    chipRegConfig.VRedGain = _backUpChipConfig.VRedGain;
                }
            }
            else
            {
                chipRegConfig.RedGain = _backUpChipConfig.RedGain;
                chipRegConfig.GreenGain = _backUpChipConfig.GreenGain;
                chipRegConfig.BlueGain = _backUpChipConfig.BlueGain;
                chipRegConfig.VRedGain = _backUpChipConfig.VRedGain;
            }

            // Chip_TLC5929 with the configured gains copies the extended properties from ParamsObg
            // onto the chip object before serialising, so ParamsObg must then hold a
            // ChipTLC5929ExtendProperty.
            if (_detectConfigParams.DriverChipType == ChipType.Chip_TLC5929)
            {
                if (isReset || !_detectConfigParams.IsUseCurrentGain)
                {
                    sendThreshold = chipRegConfig.ToBytes();
                }
                else
                {
                    // The casts assume the factory returns a ChipTLC5929RegistorConfig for this
                    // chip type.
                    ChipTLC5929RegistorConfig tlc5929Chip = (ChipTLC5929RegistorConfig)chipRegConfig;
                    ChipTLC5929ExtendProperty extend = (ChipTLC5929ExtendProperty)_detectConfigParams.ParamsObg;
                    extend.CopyTo(tlc5929Chip.ExtendProperty);
                    sendThreshold = tlc5929Chip.ToBytes();
                }
            }
            else
            {
                sendThreshold = chipRegConfig.ToBytes();
                // For the 11-byte Chip_MBI5151 layout, bit 7 of byte 2 is always set. Bit 7 of
                // bytes 4, 6 and 8 is cleared for detection and, on reset, follows the
                // IsClearGhost value saved from the board.
                if (_detectConfigParams.DriverChipType == ChipType.Chip_MBI5151 && sendThreshold.Length == 11)
                {
                    // OR with 0x80 sets bit 7 and leaves the other bits untouched.
                    sendThreshold[2] |= 0x80;
                    // AND with 0x7F clears bit 7 and keeps the lower seven bits.
                    if (isReset)
                    {
                        if (_backUpClearGhost)
                        {
                            sendThreshold[4] |= 0x80;
                            sendThreshold[6] |= 0x80;
                            sendThreshold[8] |= 0x80;
                        }
                        else
                        {
                            sendThreshold[4] &= 0x7F;
                            sendThreshold[6] &= 0x7F;
                            sendThreshold[8] &= 0x7F;
                        }
                    }
                    else
                    {
                        sendThreshold[4] &= 0x7F;
                        sendThreshold[6] &= 0x7F;
                        sendThreshold[8] &= 0x7F;
                    }
                }
                else if (_detectConfigParams.DriverChipType == ChipType.Chip_MBI5354)
                {
                    // The third-group bytes are merged into the eight register bytes saved from
                    // the board. In bytes 1, 3 and 5 only bits 1 and 2 (mask 0x06) are taken from
                    // bytes 4, 6 and 8 of the new data, and the other bits are kept. Saved 0xA5
                    // with new 0x02 gives (0xA5 & 0xF9) | 0x02 = 0xA3.
                    sendThreshold = chipRegConfig.ToBytesThirdReg();
                    if (_MBI5354RegValue != null && sendThreshold != null)
                    {
                        // & binds tighter than |, so this is (saved & 0xF9) | (new & 0x06).
                        _MBI5354RegValue[1] = (byte)(_MBI5354RegValue[1] & 0xF9 | sendThreshold[4] & 0x06);
                        _MBI5354RegValue[3] = (byte)(_MBI5354RegValue[3] & 0xF9 | sendThreshold[6] & 0x06);
                        _MBI5354RegValue[5] = (byte)(_MBI5354RegValue[5] & 0xF9 | sendThreshold[8] & 0x06);
                        // The merged eight bytes overwrite offset 3 onward, where
                        // SendThresholdAndGain and SendThreshold read them back.
                        Array.Copy(_MBI5354RegValue, 0, sendThreshold, 3, _MBI5354RegValue.Length);
                    }
                }
            }
            // Every path of this method asks for a write.
            isSendThreshold = true;

        }
        /// <summary>
        /// 将发送的增益或阈值转换成byte流
        /// </summary>
        /// <param name="isReset"></param>
        /// <returns></returns>
        private void GetSelectedThreshold(bool isReset, ref byte[] sendThreshold, ref bool isSendThreshold)
        {
            // Fresh factory configuration, threshold only; gains are not set here.
            ChipRegistorConfigBase chipRegConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(_detectConfigParams.DriverChipType);
            if (chipRegConfig.IsUseThreshold)
            {
                chipRegConfig.Threshold = _detectConfigParams.ThresholdGrade;
            }
            else
            {
                chipRegConfig.Threshold = ThresholdType.eThreshold1;
            }
            //发送指令阈值
            if (!isReset)
            {
                // Chips that configure the second group serialise it, chips that configure the
                // third group serialise that, and any other chip sets isSendThreshold false so no
                // write happens.
                if (ChipInherentProperty.DetectPointIsConfigOtherReg(_detectConfigParams.DriverChipType))
                {
                    sendThreshold = chipRegConfig.ToBytesSecondReg();
                }
                else if (ChipInherentProperty.DetectPointIsConfigThirdReg(_detectConfigParams.DriverChipType))
                {
                    sendThreshold = chipRegConfig.ToBytesThirdReg();
                }
                else
                {
                    isSendThreshold = false;
                    return;
                }
            }
            else
            {
                // Reset swaps in _backUpThresholdType before serialising the same group.
                if (ChipInherentProperty.DetectPointIsConfigOtherReg(_detectConfigParams.DriverChipType))
                {
                    chipRegConfig.Threshold = _backUpThresholdType;
                    sendThreshold = chipRegConfig.ToBytesSecondReg();
                }
                else if (ChipInherentProperty.DetectPointIsConfigThirdReg(_detectConfigParams.DriverChipType))
                {
                    chipRegConfig.Threshold = _backUpThresholdType;
                    sendThreshold = chipRegConfig.ToBytesThirdReg();
                }
                else
                {
                    isSendThreshold = false;
                    return;
                }
            }
            isSendThreshold = true;

        }
        /// <summary>
        /// 发送阈值和增益信息
        /// </summary>
        /// <param name="ledDisplayInfo"></param>
        private void SendThresholdAndGainNew(ILEDDisplayInfo ledDisplayInfo, bool isReset)
        {
            // For each port, every register is written as a broadcast. The tag is
            // SET_SCREEN_SCANNER_CONFIG except for the very last register of the last port, which
            // gets SET_SCREEN_SCANNER_CONFIG_COMPLETE; on reset every write is tagged
            // SetResetConfig_Complete.
            bool isSendThreshold = false;
            List<ChipCommonData.RegisterCmdInfo> registlist = null;
            GetSelectedThresholdAndGainNew(isReset, ref registlist, ref isSendThreshold);
            if (isSendThreshold)
            {
                List<ScreenPortAddrInfo> screenPortList_new;
                // Ports come from the display's own port list.
                ledDisplayInfo.GetScreenPortAddrInfo(out screenPortList_new);
                for (Int32 i = 0; i < screenPortList_new.Count; i++)
                {
                    string strTag = SET_SCREEN_SCANNER_CONFIG;
                    //发送这条指令代表重置系统
                    if (isReset)
                    {
                        strTag = "SetResetConfig_Complete";
                    }
                    PackageRequestWriteData packWriteGainCmd = null;
                    for (int j = 0; j < registlist.Count; j++)
                    {
                        // A failed SET_SCREEN_SCANNER_CONFIG write only clears _isAllStepSucceed;
                        // the COMPLETE reply checks that flag before BeginDetect.
                        if (i == screenPortList_new.Count - 1 && j == registlist.Count - 1 && !isReset)
                        {
                            strTag = SET_SCREEN_SCANNER_CONFIG_COMPLETE;
                        }
                        switch (registlist[j].RegisterType)
                        {
                            case RegisterGroupType.FirstGroupRegister:
                                packWriteGainCmd = GetSendPack(registlist[j], strTag, screenPortList_new[i]);
                                break;
                            case RegisterGroupType.SecondGroupRegister:
                                packWriteGainCmd = GetSendPack(registlist[j], strTag, screenPortList_new[i]);
                                break;
                            case RegisterGroupType.ThirdGroupRegister:
                                packWriteGainCmd = GetSendPack(registlist[j], strTag, screenPortList_new[i]);
                                break;
                            case RegisterGroupType.FourthGroupRegister:
                                packWriteGainCmd = GetSendPack(registlist[j], strTag, screenPortList_new[i]);
                                break;
                            case RegisterGroupType.SpecialGroup:
                                {
                                    ushort high = registlist[j].Address.HightAddress;
                                    ushort low = registlist[j].Address.LowAddress;
                                    packWriteGainCmd = new PackageRequestWriteData(SelectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
               0xFF, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, 0xFF, 0xFFFF,
               high, low, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               strTag, false, registlist[j].RegisterData, registlist[j].RegisterData.Length, null, CompleteRequestDealing);
                                }
                                break;
                            default:
                                break;
                        }
                        // One request per register per port, so the number of writes is ports
                        // times registers.
                        _serverProxy.SendRequestWriteData(packWriteGainCmd);
                    }
                }
            }
        }
        /// <summary>
        /// Broadcast to every board on one screen port, at the register's own address.
        /// </summary>
        private PackageRequestWriteData GetSendPack(ChipCommonData.RegisterCmdInfo regist, string strTag, ScreenPortAddrInfo screenPortList_new)
        {
            PackageRequestWriteData packWriteGainCmd = new PackageRequestWriteData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
                        screenPortList_new.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, screenPortList_new.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                         regist.Address.HightAddress, regist.Address.LowAddress, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        strTag, false, regist.RegisterData, regist.RegisterData.Length, null, CompleteRequestDealing);
            return packWriteGainCmd;
        }
        /// <summary>
        /// 发送阈值和增益信息
        /// </summary>
        /// <param name="ledDisplayInfo"></param>
        private void SendThresholdAndGain(ILEDDisplayInfo ledDisplayInfo, bool isReset)
        {
            // Same chip-dependent builder choice as the single-board overload, broadcast once per
            // port. The last port is tagged SET_SCREEN_SCANNER_CONFIG_COMPLETE, and on reset all
            // ports use SetResetConfig_Complete.
            byte[] sendThreshold = null;
            bool isSendThreshold = false;
            GetSelectedThresholdAndGain(isReset, ref sendThreshold, ref isSendThreshold);

            if (isSendThreshold)
            {
                List<ScreenPortAddrInfo> screenPortList;
                ledDisplayInfo.GetScreenPortAddrInfo(out screenPortList);
                for (Int32 i = 0; i < screenPortList.Count; i++)
                {
                    string strTag = SET_SCREEN_SCANNER_CONFIG;
                    // The reset tag is applied after this, so on reset it overrides the complete
                    // tag.
                    if (i == screenPortList.Count - 1)
                    {
                        strTag = SET_SCREEN_SCANNER_CONFIG_COMPLETE;
                    }
                    //发送这条指令代表重置系统
                    if (isReset)
                    {
                        strTag = "SetResetConfig_Complete";
                    }
                    PackageRequestWriteData packWriteGainCmd = null;
                    // The same serialised bytes are sent to every port.
                    if (!IsChipConfigExtend(_detectConfigParams.DriverChipType) && _detectConfigParams.DriverChipType != ChipType.Chip_MBI5354)
                    {
                        packWriteGainCmd = TGProtocolParser.SetConfigRegister(_selectedPortName, screenPortList[i].SenderIndex,
                           screenPortList[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                           strTag, false, sendThreshold, null, CompleteRequestDealing);
                    }
                    else if (_detectConfigParams.DriverChipType == ChipType.Chip_MBI5354)
                    {
                        byte[] exchangeConfigData = new byte[8];
                        Array.Copy(sendThreshold, 3, exchangeConfigData, 0, 8);

                        packWriteGainCmd = TGProtocolParser.SetConfigRegisterWrite4(_selectedPortName, screenPortList[i].SenderIndex,
                            screenPortList[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            strTag, false, exchangeConfigData, null, CompleteRequestDealing);
                    }
                    else
                    {
                        packWriteGainCmd = TGProtocolParser.SetConfigRegisterWriteType2(_selectedPortName, screenPortList[i].SenderIndex,
                      screenPortList[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                      strTag, false, sendThreshold, null, CompleteRequestDealing);
                    }
                    _serverProxy.SendRequestWriteData(packWriteGainCmd);
                }
            }
        }
        /// <summary>
        /// 发送阈值
        /// </summary>
        /// <param name="ledDisplayInfo"></param>
        /// <param name="isReset"></param>
        private void SendThreshold(ILEDDisplayInfo ledDisplayInfo, bool isReset)
        {
            // Broadcast per port, always with SetConfigRegisterWrite3. isReset only changes which
            // threshold GetSelectedThreshold serialises, not the tags.
            byte[] sendThreshold = null;
            bool isSendThreshold = false;
            GetSelectedThreshold(isReset, ref sendThreshold, ref isSendThreshold);

            if (isSendThreshold)
            {
                List<ScreenPortAddrInfo> screenPortList;
                ledDisplayInfo.GetScreenPortAddrInfo(out screenPortList);
                for (Int32 i = 0; i < screenPortList.Count; i++)
                {
                    string strTag = SET_SCREEN_SCANNER_REGCONFIG;
                    if (i == screenPortList.Count - 1)
                    {
                        strTag = SET_SCREEN_SCANNER_REGCONFIG_COMPLETE;
                    }
                    PackageRequestWriteData packWriteGainCmd = null;
                    // The last port's SET_SCREEN_SCANNER_REGCONFIG_COMPLETE reply leads to
                    // BeginDetect.
                    packWriteGainCmd = TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName, screenPortList[i].SenderIndex,
                        screenPortList[i].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        strTag, false, sendThreshold, null, CompleteRequestDealing);
                    _serverProxy.SendRequestWriteData(packWriteGainCmd);
                }
            }
        }
        #region SPR 光能板直接点检模块

        /// <summary>
        /// 读取规则机柜的信息
        /// </summary>
        /// <param name="scanBdInfo">机柜直接所在的单元板和端口信息</param>
        private void ReadIrCabinetConfig(ScanBoardRegionInfo scanBdInfo)
        {
            //消息包
            PackageRequestReadData packRReadChipCfg = TGProtocolParser.ReadScannerIrCabientCfg(_selectedPortName, scanBdInfo.SenderIndex, scanBdInfo.PortIndex,
              scanBdInfo.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, STR_TAG_ReadIrCabinetConfig, null, CompleteRequestDealing);
            // The reply, tagged STR_TAG_ReadIrCabinetConfig, is parsed by
            // CustomTransform.LoadIrCabinetPropFromData into the board's IrCabinetProp.
            _serverProxy.SendRequestReadData(packRReadChipCfg);
        }
        #endregion

        private void BeginDetect()
        {
            // Waits through CustomTransform.Delay(500, 10) before sending; MarkAsyncDetectParams
            // records the same 500 as the delay after its RAM C entry.
            CustomTransform.Delay(500, 10);
            //发送点检指令
            //添加逻辑检测
            if (_detectRange == DetectRangeType.Screen)
            {
                // The flag is reset here, so only failures from this round of start commands
                // count.
                _isSendDTCommandSucceed = true;
                //检测每一扇登记口
                List<ScreenPortAddrInfo> screenPortAddrInfo;
                _ledDisplayInfo.GetScreenPortAddrInfo(out screenPortAddrInfo);
                // Screen runs send the start command to every port as a broadcast and tag only the
                // last one SEND_DETECT_COMMAND_COMPLETE; a failure on an earlier port clears
                // _isSendDTCommandSucceed, which the complete reply checks.
                for (Int32 index = 0; index < screenPortAddrInfo.Count; index++)
                {
                    string strTag = SEND_DETECT_COMMAND;
                    if (index == screenPortAddrInfo.Count - 1)
                    {
                        strTag = SEND_DETECT_COMMAND_COMPLETE;
                    }
                    SendDetectCommand(screenPortAddrInfo[index].SenderIndex,
                        screenPortAddrInfo[index].PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        _detectConfigParams.DetectType, strTag);
                }
            }
            else
            {
                _isSendDTCommandSucceed = true;
                // Single-board runs address the board's own ConnectIndex and use the complete tag
                // directly.
                SendDetectCommand(_detectScanBdInfo.SenderIndex,
                    _detectScanBdInfo.PortIndex, _detectScanBdInfo.ConnectIndex,
                    _detectConfigParams.DetectType, SEND_DETECT_COMMAND_COMPLETE);
            }
        }

        /// <summary>
        /// 读取参数中是否存在监控板
        /// </summary>
        /// <param name="scanBdInfo"></param>
        private void SendReadMonitorBoard(ScanBoardRegionInfo scanBdInfo)
        {
            //读取监控板标识
            PackageRequestReadData packRReadMonitor = new PackageRequestReadData(_selectedPortName, SystemAddress.TERMINAL_DEVICE_ADDRESS,
             scanBdInfo.SenderIndex, SystemAddress.DEFAULT_SENDCARD_ADDRESS_ON_TERMINAL, scanBdInfo.PortIndex, scanBdInfo.ConnectIndex,
             (UInt16)(MONITOR_EXIST_ADDRESS >> 16), (UInt16)(MONITOR_EXIST_ADDRESS & 0xFFFF), 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
             SEND_READ_MONITOR_EXIST, 1, null,
             CompleteRequestDealing);
            // Reads one byte at MONITOR_EXIST_ADDRESS, split into its 0x0A00 and 0x0020 halves.
            // RequestComplete treats 0xFF as present.
            _serverProxy.SendRequestReadData(packRReadMonitor);
        }
        #endregion


        #region 命令执行接口回调
        /// <summary>
        /// The single entry point for every reply requested with this callback. Requests are told
        /// apart only by their Tag string, so each tag value must stay unique among the constants
        /// and literals used here.
        /// </summary>
        protected void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase request = e.Request;
            // A completion without a request is ignored.
            if (request != null)
            {
                string strTag = request.Tag;
                // The ack code is cast to AckResults and passed on together with the package and
                // communication results.
                RequestComplete(request.PackResult, request.CommResult, (AckResults)request.AckCode, strTag, request);
            }
        }
        /// <summary>
        /// Runs the next step for each reply. The failure part records the error and either ends
        /// the run, marks a multi-port step as failed, or fails only the current board and moves
        /// on. The success part dispatches by tag: chip read, RAM C, gain, threshold, start
        /// command, parameters, topology or cabinet, monitor flag, run line, swap info, detection
        /// data.
        /// </summary>
        protected virtual void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            try
            {
                // Debug.WriteLine writes only in DEBUG builds.
                System.Diagnostics.Debug.WriteLine("RequestComplete" + strTag);
                //记录上次的点检记录
                if (!(ackType == AckResults.OK && comRes == CommResults.OK) || packageRes != PackageResults.ok)
                {
                    //记录发生错误，未接受到响应
                    _lastHWErrNotify = new DetectErrResultNotify(ErrorStep.SendDTCommand, ackType, comRes, packageRes,
                        OtherDetectErr.None);
                    // A failed register read ends the run before any RAM C or gain write has been
                    // made in this run.
                    if (strTag == SEND_READ_CHIP_CONFIG_COMPLETE || strTag == "ReadFirstRegRegister" || strTag == "ReadSecondRegRegister" || strTag == "ReadThirdRegRegister" || strTag == "ReadFourthRegRegister" || strTag == "ReadSpecialRegRegister")
                    {
                        // The default step SendDTCommand is replaced by the step that actually
                        // failed.
                        _lastHWErrNotify.CurErrorStep = ErrorStep.ReadConfig;

                        OnStartDetectScanBdEvent(this, new StartDetectScanBdEventArgs(false, _lastHWErrNotify));
                        _curDetecteStatus = DetectStatus.Stoped;
                    }
                    else if (strTag == SET_SELECTED_SCANNER_RAMC || strTag == SET_SCREEN_SCANNER_RAMC_COMPLETE)
                    {
                        // Failure of the single-board or last-port RAM C write ends the run at
                        // once. Setup failures end it through StartDetectScanBdEvent alone;
                        // OnCompletedDetectAllScanBdEvent is not raised.
                        _isAllStepSucceed = false;
                        _lastHWErrNotify.CurErrorStep = ErrorStep.SendConfig;
                        OnStartDetectScanBdEvent(this, new StartDetectScanBdEventArgs(false, _lastHWErrNotify));
                        _curDetecteStatus = DetectStatus.Stoped;
                    }
                    else if (strTag == SET_SCREEN_SCANNER_RAMC)
                    {
                        // An earlier port's failure is only remembered; the last port's reply
                        // decides.
                        _isAllStepSucceed = false;
                    }
                    else if (strTag == SET_SELECTED_SCANNER_CONFIG || strTag == SET_SCREEN_SCANNER_CONFIG_COMPLETE || strTag == SET_SCREEN_SCANNER_REGCONFIG_COMPLETE || strTag == SET_SELECTED_SCANNER_REGCONFIG)
                    {
                        // Failure of the final gain or threshold write, for one board or the last
                        // port, ends the run.
                        _isAllStepSucceed = false;
                        _lastHWErrNotify.CurErrorStep = ErrorStep.SendConfig;
                        OnStartDetectScanBdEvent(this, new StartDetectScanBdEventArgs(false, _lastHWErrNotify));
                        _curDetecteStatus = DetectStatus.Stoped;
                    }
                    else if (strTag == SET_SCREEN_SCANNER_CONFIG)
                    {
                        // An earlier port's gain failure is only remembered, as with RAM C.
                        _isAllStepSucceed = false;
                    }
                    //可能是不同的响应包
                    if (strTag == SEND_DETECT_COMMAND || strTag == SEND_DETECT_COMMAND_COMPLETE)
                    {
                        // Any failed start command marks the round; for earlier ports that is all
                        // that happens.
                        _isSendDTCommandSucceed = false;
                    }
                    if (strTag == SEND_DETECT_COMMAND_COMPLETE)
                    {
                        // A failed last start command ends the run, and the return skips the
                        // per-board handling below.
                        OnStartDetectScanBdEvent(this, new StartDetectScanBdEventArgs(false, _lastHWErrNotify));
                        _curDetecteStatus = DetectStatus.Stoped;
                        return;
                    }
                    // These tags belong to the per-board read chain, so their failure fails only
                    // the current board.
                    if (strTag == SEND_READ_PARAMETERS ||
                        strTag == STR_TAG_ReadLightPlankFlashTopology ||
                        strTag == READROUPSWAPINFO_COMPLETE ||
                        strTag == SEND_READ_MONITOR_EXIST ||
                        strTag == SEND_READ_RUNLINE ||
                        strTag == STR_TAG_ReadIrCabinetConfig ||//读取规则机柜的信息
                        strTag == SEND_READ_DETECT_DATA ||
                        strTag == SEND_READ_DETECT_DATA_COMPLETE)
                    {
                        //错误步骤
                        ErrorStep errSte = ErrorStep.None;
                        // The error step names the read that failed. The cabinet read is reported
                        // as ReadParams, and the topology and swap-info reads keep ErrorStep.None.
                        if (strTag == SEND_READ_PARAMETERS)
                        {
                            LogHelper.WriteLog("DetectPointPerformer -> Fail 1--0 SEND_READ_PARAMETERS", "SpotCheckFail");
                            errSte = ErrorStep.ReadParams;
                        }
                        else if (strTag == SEND_READ_MONITOR_EXIST)
                        {
                            errSte = ErrorStep.FindMonitorBoard;
                        }
                        else if (strTag == SEND_READ_RUNLINE)
                        {
                            errSte = ErrorStep.ReadRunLine;
                        }
                        else if (strTag == SEND_READ_DETECT_DATA || strTag == SEND_READ_DETECT_DATA_COMPLETE)
                        {
                            errSte = ErrorStep.ReadDTData;
                        }
                        else if (strTag == STR_TAG_ReadIrCabinetConfig)//读取规则机柜模块失败
                        {
                            LogHelper.WriteLog("DetectPointPerformer -> Fail 1--1 STR_TAG_ReadIrCabinetConfig", "SpotCheckFail");
                            errSte = ErrorStep.ReadParams;
                        }
                        LogHelper.WriteLog(string.Format("DetectPointPerformer -> Fail 1 errStep = {0}",errSte), "SpotCheckFail");
                        // The step is written into the shared _lastHWErrNotify that the event then
                        // carries.
                        _lastHWErrNotify.CurErrorStep = errSte;
                        // The board is reported as failed with an empty result and no property.
                        OnCompletedDetectOneScanBdEvent(this,
                            new CompletedDetectOneScanBdEventArgs(false,
                            _detectParamsInfoList[_curDetectScanBdIndex].ScanBdInfo,
                            new RectAllErrorPointInfo(null, null, null, null, 0, false),
                            null,
                            _lastHWErrNotify));
                        // The run goes on through ReadNextScanBdParams, which also honours a
                        // pending stop or pause.
                        ReadNextScanBdParams();
                    }
                    // Every failed reply returns here, so none of the success handling below runs
                    // for it.
                    return;
                }
                //仅仅需要接受了请求之后才发送的指令
                if (strTag == SEND_READ_CHIP_CONFIG_COMPLETE || strTag == "ReadFirstRegRegister" || strTag == "ReadSecondRegRegister" || strTag == "ReadThirdRegRegister" || strTag == "ReadFourthRegRegister" || strTag == "ReadSpecialRegRegister")
                {
                    // Any of these tags means the chip registers were read; the reply data is in
                    // the request object.
                    PackageRequestReadData requestReadData = request as PackageRequestReadData;
                    byte[] dataBytes;

                    // The read bytes are copied as they are when ChipDataMaker knows the chip
                    // type. Otherwise they go to offset 3, and byte 0 is set to the chip type
                    // before parsing.
                    if (ChipDataMaker.GetChipInfo(_detectConfigParams.DriverChipType) != null)
                    {
                        dataBytes = new byte[requestReadData.Data.Length];
                        Array.Copy(requestReadData.Data, 0, dataBytes, 0, requestReadData.Data.Length);
                    }
                    else
                    {
                        // Bytes 1 and 2 of the longer array stay at their default.
                        dataBytes = new byte[requestReadData.Data.Length + 3];
                        dataBytes[0] = (byte)_detectConfigParams.DriverChipType;
                        Array.Copy(requestReadData.Data, 0, dataBytes, 3, requestReadData.Data.Length);
                    }
                    // _backUpChipNew is recreated on every chip-config reply, and the same bytes
                    // are parsed into both it and _chipNew. The backup keeps the board's original
                    // values for the reset at the end, while _chipNew starts from them and
                    // receives the detection settings later.
                    _backUpChipNew = new PointDetectChipGainDecoratorNew(_detectConfigParams.DriverChipType);
                    // Decorator chips parse by register group, chosen from the tag set in
                    // SendReadChipConfig.
                    if (_chipNew.IsSystemSupport)
                    {
                        bool isConvertRes;
                        switch (strTag)
                        {
                            case SEND_READ_CHIP_CONFIG_COMPLETE:
                            case "ReadFirstRegRegister":
                                {
                                    isConvertRes = _backUpChipNew.FromFirstGroupBytes(dataBytes);
                                    _chipNew.FromFirstGroupBytes(dataBytes);
                                }
                                break;
                            case "ReadSecondRegRegister":
                                {
                                    isConvertRes = _backUpChipNew.FromSecondGroupBytes(dataBytes);
                                    _chipNew.FromSecondGroupBytes(dataBytes);
                                }
                                break;
                            case "ReadThirdRegRegister":
                                {
                                    isConvertRes = _backUpChipNew.FromThirdGroupBytes(dataBytes);
                                    _chipNew.FromThirdGroupBytes(dataBytes);
                                }
                                break;
                            case "ReadFourthRegRegister":
                                {
                                    isConvertRes = _backUpChipNew.FromForthGroupBytes(dataBytes);
                                    _chipNew.FromForthGroupBytes(dataBytes);
                                }
                                break;
                            case "ReadSpecialRegRegister":
                                {
                                    isConvertRes = _backUpChipNew.FromSpecialGroupBytes(dataBytes);
                                    _chipNew.FromSpecialGroupBytes(dataBytes);
                                }
                                break;
                        }

                        // The threshold read from the board is what GetSelectedThresholdAndGain
                        // and GetSelectedThreshold restore on reset.
                        _backUpThresholdType = _backUpChipNew.Threshold;
                    }
                    else
                    {
                        // For older-model chips, the backup is a ChipRegistorConfigBase built by
                        // the factory and parsed from the reply.
                        _backUpChipConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(_detectConfigParams.DriverChipType);
                        bool isConvertRes;
                        if (_detectConfigParams.DriverChipType == ChipType.Chip_MBI5354)
                        {
                            isConvertRes = _backUpChipConfig.FromBytesThirdReg(dataBytes);
                            // Chip_MBI5354 also keeps the first eight raw bytes in
                            // _MBI5354RegValue for the bit merge in GetSelectedThresholdAndGain.
                            Array.Copy(requestReadData.Data, 0, _MBI5354RegValue, 0, 8);
                        }
                        else
                        {
                            isConvertRes = _backUpChipConfig.FromBytes(dataBytes);
                        }

                        _backUpThresholdType = _backUpChipConfig.Threshold;
                        // The saved IsClearGhost flag is what the Chip_MBI5151 reset restores into
                        // bit 7 of bytes 4, 6 and 8.
                        _backUpClearGhost = _backUpChipConfig.IsClearGhost;
                    }
                    // The chip-config reply always continues with the RAM C write, to the one
                    // board or broadcast to every screen port.
                    if (_detectRange == DetectRangeType.ScanBd)
                    {
                        SendRamTable(_detectScanBdInfo, _ramTableFileName, _detectConfigParams.DriverChipType);
                    }
                    else
                    {
                        SendRamTable(_ledDisplayInfo, _ramTableFileName, _detectConfigParams.DriverChipType);
                    }
                }
                else if (strTag == SET_SELECTED_SCANNER_RAMC || strTag == SET_SCREEN_SCANNER_RAMC_COMPLETE)
                {
                    // _isAllStepSucceed carries the failures of earlier ports' writes; if any
                    // failed, the run ends here instead of continuing.
                    if (!_isAllStepSucceed)
                    {
                        _lastHWErrNotify.CurErrorStep = ErrorStep.SendConfig;
                        OnStartDetectScanBdEvent(this, new StartDetectScanBdEventArgs(false, _lastHWErrNotify));
                        _curDetecteStatus = DetectStatus.Stoped;
                        return;
                    }

                    // Decorator chips write gains only when they support current gain and need
                    // register configuration; otherwise detection starts right after the RAM C
                    // write.
                    if(_chipNew.IsSystemSupport)
                    {
                        // The condition is the counterpart of the restore in
                        // OnCompletedDetectAllScanBdEvent, which also checks IsNeedConfigRegister.
                        if (_chipNew.IsSupportCurrentGain && _chipNew.IsNeedConfigRegister)
                        {
                            if (_detectRange == DetectRangeType.Screen)
                            {
                                SendThresholdAndGainNew(_ledDisplayInfo, false);
                            }
                            else
                            {
                                SendThresholdAndGainNew(_detectScanBdInfo, false);
                            }
                        }
                        else
                        {
                            BeginDetect();
                        }
                    }
                    else
                    {
                        // Older-model chips write threshold and gains when their inherent
                        // properties allow current gain, except Chip_ICND2055 and Chip_ICN2065,
                        // which go straight to BeginDetect.
                        ChipInherentProperty chipIP = new ChipInherentProperty();
                        //暂时，昂宝芯片写入会导致信息错误。
                        if (chipIP.ChipInherentPropertyDict[_detectConfigParams.DriverChipType].IsSupportCurrentGain &&
                            _detectConfigParams.DriverChipType != ChipType.Chip_ICND2055 && _detectConfigParams.DriverChipType != ChipType.Chip_ICN2065)
                        {
                            if (_detectRange == DetectRangeType.Screen)
                            {
                                SendThresholdAndGain(_ledDisplayInfo, false);
                            }
                            else
                            {
                                SendThresholdAndGain(_detectScanBdInfo, false);
                            }
                        }
                        else
                        {
                            BeginDetect();
                        }
                    }
                }
                else if (strTag == SET_SELECTED_SCANNER_CONFIG || strTag == SET_SCREEN_SCANNER_CONFIG_COMPLETE)
                {
                    // Earlier ports' gain failures end the run before detection starts.
                    if (!_isAllStepSucceed)
                    {
                        _lastHWErrNotify.CurErrorStep = ErrorStep.SendConfig;
                        OnStartDetectScanBdEvent(this, new StartDetectScanBdEventArgs(false, _lastHWErrNotify));
                        _curDetecteStatus = DetectStatus.Stoped;
                        return;
                    }
                    // After the gain write, decorator chips start detection at once.
                    if(_chipNew.IsSystemSupport)
                    {
                        BeginDetect();
                    }
                    else
                    {
                        // Older chips that also configure the second register group send that
                        // threshold first, and its REGCONFIG reply starts detection.
                        if (ChipInherentProperty.DetectPointIsConfigOtherReg(_detectConfigParams.DriverChipType))
                        {
                            if (_detectRange == DetectRangeType.Screen)
                            {
                                SendThreshold(_ledDisplayInfo, false);
                            }
                            else
                            {
                                SendThreshold(_detectScanBdInfo, false);
                            }
                        }
                        else
                        {
                            BeginDetect();
                        }
                    }
                }
                else if (strTag == SET_SCREEN_SCANNER_REGCONFIG_COMPLETE || strTag == SET_SELECTED_SCANNER_REGCONFIG)
                {
                    // The threshold step is the last setup write; after checking earlier ports it
                    // starts detection.
                    if (!_isAllStepSucceed)
                    {
                        _lastHWErrNotify.CurErrorStep = ErrorStep.SendConfig;
                        OnStartDetectScanBdEvent(this, new StartDetectScanBdEventArgs(false, _lastHWErrNotify));
                        _curDetecteStatus = DetectStatus.Stoped;
                        return;
                    }
                    BeginDetect();
                }
                //表示核心步骤已经开始
                if (strTag == SEND_DETECT_COMMAND_COMPLETE)
                {
                    //如果发送模块检测报错也停止继续操作
                    if (!_isSendDTCommandSucceed)
                    {
                        // Some port failed its start command, so the run ends without any board
                        // being read.
                        OnStartDetectScanBdEvent(this, new StartDetectScanBdEventArgs
                            (false, _lastHWErrNotify));
                        _curDetecteStatus = DetectStatus.Stoped;
                        return;
                    }

                    // true means the start command reached every target; it is the only success
                    // notice of the setup phase.
                    OnStartDetectScanBdEvent(this, new StartDetectScanBdEventArgs(true,
                        null));

                    // The wait separates the start command from the first parameter read.
                    CustomTransform.Delay(_waitDetectCompleteTime, 100);

                    //读取参数
                    if(_chipNew.ChipType == ChipType.Chip_MBI5253B)
                    {
                        // Chip_MBI5253B waits a further fixed 10000 on top of the configured wait.
                        CustomTransform.Delay(10000, 100);
                    }
                    // Reads the board at _curDetectScanBdIndex, which is 0 at this point, and so
                    // starts the per-board chain.
                    SendReadParameter(_detectParamsInfoList[_curDetectScanBdIndex].ScanBdInfo);
                }
                // The per-board chain begins with the parsed parameter block.
                if (strTag == SEND_READ_PARAMETERS)
                {
                    //高能组芯片读取参数保留
                    PackageRequestReadData requestPackage = request as PackageRequestReadData;
                    // 规则体 + 保留字
                    byte[] paraByte = new byte[requestPackage.DataLength];
                    // The block is copied to its reported DataLength before parsing.
                    Array.Copy(requestPackage.Data, paraByte, paraByte.Length);
                    ScanBoardProperty scanBdProp = new ScanBoardProperty();
                    // A block that does not parse fails this board with ScannerInfoError, and the
                    // run moves on.
                    if (!scanBdProp.FromArray(paraByte))
                    {
                        LogHelper.WriteLog("DetectPointPerformer -> Fail 2 ", "SpotCheckFail");
                        OnCompletedDetectOneScanBdEvent(this,
                             new CompletedDetectOneScanBdEventArgs
                             (false, _detectParamsInfoList[_curDetectScanBdIndex].ScanBdInfo,
                             new RectAllErrorPointInfo(null, null, null, null, 0, false),
                             null,
                             new DetectErrResultNotify(ErrorStep.ReadParams,
                             ackType, comRes, packageRes, OtherDetectErr.ScannerInfoError)));
                        // Moving on from a failed board goes through the same stop and pause
                        // checks.
                        ReadNextScanBdParams();
                    }
                    else
                    {
                        // The colour order is forced to the identity 0, 1, 2, 3 before decoding,
                        // so the board's own RGBCode does not reorder colour lines; MonitorRGBCode
                        // still applies when IsEnableMonitorRGB is set.
                        scanBdProp.StandardLedModuleProp.RGBCode[0] = 0;
                        scanBdProp.StandardLedModuleProp.RGBCode[1] = 1;
                        scanBdProp.StandardLedModuleProp.RGBCode[2] = 2;
                        scanBdProp.StandardLedModuleProp.RGBCode[3] = 3;
                        //重新构造点位表数据解析类
                        _dataAnalysis = new DetectPointDataAnalysis(scanBdProp.IsConnectSmartModule, scanBdProp.StandardLedModuleProp.ScreenDriveType);
                        // Three routes. Regular boards, and irregular boards in another cabinet
                        // mode, go to the flash topology (smart modules) or the monitor flag.
                        // Irregular common-cabinet boards without smart modules read the cabinet
                        // layout first. Irregular common-cabinet boards with smart modules also
                        // read the cabinet layout, whose reply then leads to the topology read.
                        if (!scanBdProp.IsIrRegular || scanBdProp.CommonIrCabinetMode != CommonIrCabinetType.CommonCabinetOrNoCabinet)
                        {
                            ScanBdParams tempParams1 = _detectParamsInfoList[_curDetectScanBdIndex];
                            tempParams1.ScanBdProp = scanBdProp;
                            //为检测计算光能板数据组和电机组数
                            int tempPhyDataGroup, tempLogDataGroup;
                            // PhysicalDataGroupNum is overwritten with the value computed from the
                            // parsed property.
                            CommonCaculator.GetPhyLogicalDataGroup(tempParams1.ScanBdProp, out tempPhyDataGroup, out tempLogDataGroup);
                            tempParams1.ScanBdProp.PhysicalDataGroupNum = tempPhyDataGroup;
                            // Smart-module boards need the flash topology; others need the monitor
                            // flag before the run line.
                            if (tempParams1.ScanBdProp.IsConnectSmartModule)
                            {
                                ReadLightPlankFlashTopology(tempParams1);
                            }
                            else
                            {
                                SendReadMonitorBoard(tempParams1.ScanBdInfo);
                            }
                        }
                        else if (scanBdProp.IsIrRegular && scanBdProp.CommonIrCabinetMode == CommonIrCabinetType.CommonCabinetOrNoCabinet && !scanBdProp.IsConnectSmartModule)
                        {
                            //先获得原始结构数据再去解析真实数据
                            ScanBdParams tempParams2 = _detectParamsInfoList[_curDetectScanBdIndex];
                            // The parsed property is stored first, because the cabinet reply
                            // writes IrCabinetProp into it.
                            tempParams2.ScanBdProp = scanBdProp;
                            //为检测计算光能板数据组和电机组数
                            int tempPhyDataGroup, tempLogDataGroup;
                            // The physical group count is computed here and again after the
                            // cabinet layout arrives.
                            CommonCaculator.GetPhyLogicalDataGroup(tempParams2.ScanBdProp, out tempPhyDataGroup, out tempLogDataGroup);
                            tempParams2.ScanBdProp.PhysicalDataGroupNum = tempPhyDataGroup;
                            //对于规则模式下先去取得机柜模式
                            ReadIrCabinetConfig(tempParams2.ScanBdInfo);

                        }
                        else
                        {
                            // Irregular common-cabinet boards with smart modules also store the
                            // property, but without computing the group count here.
                            ScanBdParams tmpParams = _detectParamsInfoList[_curDetectScanBdIndex];
                            tmpParams.ScanBdProp = scanBdProp;
                            // The cabinet reply computes the group count and then reads the
                            // topology for smart-module boards.
                            if (tmpParams.ScanBdProp.IsConnectSmartModule)//智能模式下流程
                            {
                                ReadIrCabinetConfig(tmpParams.ScanBdInfo);
                            }
                            else//非智能模式下流程
                            {
                                LogHelper.WriteLog("DetectPointPerformer -> Fail 3 ", "SpotCheckFail");
                                OnCompletedDetectOneScanBdEvent(this,
                                    new CompletedDetectOneScanBdEventArgs
                                    (false, _detectParamsInfoList[_curDetectScanBdIndex].ScanBdInfo,
                                    new RectAllErrorPointInfo(null, null, null, null, 0, false),
                                    scanBdProp,
                                    new DetectErrResultNotify(ErrorStep.ReadParams, ackType, comRes, packageRes,
                                    OtherDetectErr.IrrCabinetStepOver)));
                                ReadNextScanBdParams();
                            }
                        }
                    }
                }
                // Topology reply: the parsed topology replaces ScanBdProp.FlashPTopology on the
                // current board's property.
                if (strTag == STR_TAG_ReadLightPlankFlashTopology)
                {
                    PackageRequestReadData requestPackage = request as PackageRequestReadData;
                    byte[] paraByte = new byte[requestPackage.DataLength];
                    Array.Copy(requestPackage.Data, paraByte, paraByte.Length);
                    ScanBdParams tempParams = _detectParamsInfoList[_curDetectScanBdIndex];
                    // The reply bytes are converted by
                    // FlashTopology.LightPlankFlashTopologyByteChangeValue.
                    tempParams.ScanBdProp.FlashPTopology = FlashTopology.LightPlankFlashTopologyByteChangeValue(paraByte);
                    // An empty entry list fails the board with NoFlashMode; otherwise the run-line
                    // table is read next.
                    if (tempParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges == null || tempParams.ScanBdProp.FlashPTopology.FlashTopologyAndMeaasges.Count == 0)
                    {
                        LogHelper.WriteLog("DetectPointPerformer -> Fail 4 ", "SpotCheckFail");
                        OnCompletedDetectOneScanBdEvent(this,
                            new CompletedDetectOneScanBdEventArgs
                            (false, _detectParamsInfoList[_curDetectScanBdIndex].ScanBdInfo,
                            new RectAllErrorPointInfo(null, null, null, null, 0, false),
                            tempParams.ScanBdProp,
                            new DetectErrResultNotify(ErrorStep.ReadParams, ackType, comRes, packageRes,
                            OtherDetectErr.NoFlashMode)));
                        ReadNextScanBdParams();
                    }
                    else
                    {
                        //读取模块
                        SendReadModRunLine(tempParams);
                    }
                }
                else if (strTag == STR_TAG_ReadIrCabinetConfig)  //读取规则机柜的配置
                {
                    // Cabinet reply, parsed from the copied bytes.
                    PackageRequestReadData requestPackage = request as PackageRequestReadData;
                    byte[] paraByte = new byte[requestPackage.DataLength];
                    Array.Copy(requestPackage.Data, paraByte, paraByte.Length);
                    IrRegularCabinetProperty irCabinetProp = null;
                    // The loader reports success separately from the output property.
                    bool convertByteArraySucceed = CustomTransform.LoadIrCabinetPropFromData(paraByte, out irCabinetProp);
                    // A cabinet block that fails to load fails the board with IrrCabinetStepOver.
                    if (!convertByteArraySucceed)
                    {
                        LogHelper.WriteLog("DetectPointPerformer -> Fail 5 ", "SpotCheckFail");
                        OnCompletedDetectOneScanBdEvent(this,
                       new CompletedDetectOneScanBdEventArgs
                       (false, _detectParamsInfoList[_curDetectScanBdIndex].ScanBdInfo,
                       new RectAllErrorPointInfo(null, null, null, null, 0, false),
                       null,
                       new DetectErrResultNotify(ErrorStep.ReadParams, ackType, comRes, packageRes,
                       OtherDetectErr.IrrCabinetStepOver)));
                        ReadNextScanBdParams();
                    }
                    else
                    {
                        ScanBdParams tempParams = _detectParamsInfoList[_curDetectScanBdIndex];
                        // IrCabinetProp is stored for GetErrorPointIrRegularCabinet, and the
                        // physical group count is recomputed.
                        tempParams.ScanBdProp.IrCabinetProp = irCabinetProp;
                        //为检测计算光能板数据组和电机组数
                        int tempPhyDataGroup, tempLogDataGroup;
                        CommonCaculator.GetPhyLogicalDataGroup(tempParams.ScanBdProp, out tempPhyDataGroup, out tempLogDataGroup);
                        tempParams.ScanBdProp.PhysicalDataGroupNum = tempPhyDataGroup;
                        // Smart-module boards go to the topology read and the others to the
                        // monitor flag.
                        if (tempParams.ScanBdProp.IsConnectSmartModule)
                        {
                            ReadLightPlankFlashTopology(tempParams);
                        }
                        else
                        {
                            //读取监控板是否存在
                            SendReadMonitorBoard(tempParams.ScanBdInfo);
                        }
                    }
                }
                else if (strTag == SEND_READ_MONITOR_EXIST)
                {
                    // Monitor-flag reply, with the flag in the first data byte.
                    PackageRequestReadData packRRdMonitorPara = (PackageRequestReadData)request;
                    byte monitorExistFlag = packRRdMonitorPara.Data[0];
                    ScanBdParams tempParams = _detectParamsInfoList[_curDetectScanBdIndex];
                    // Chip_MBI5359 boards are treated as having a monitor board whatever byte was
                    // read.
                    if (tempParams.ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                    {
                        monitorExistFlag = 0XFF;
                    }
                    // Only 0xFF counts as present; any other value fails the board with
                    // NoMonitorBoard.
                    if (monitorExistFlag == 0XFF)
                    {
                        //读取模块
                        SendReadModRunLine(tempParams);
                    }
                    else
                    {
                        LogHelper.WriteLog("DetectPointPerformer -> Fail 6 ", "SpotCheckFail");
                        OnCompletedDetectOneScanBdEvent(this,
                            new CompletedDetectOneScanBdEventArgs
                            (false, _detectParamsInfoList[_curDetectScanBdIndex].ScanBdInfo,
                            new RectAllErrorPointInfo(null, null, null, null, 0, false),
                            tempParams.ScanBdProp, new DetectErrResultNotify
                            (ErrorStep.FindMonitorBoard, ackType, comRes, packageRes, OtherDetectErr.NoMonitorBoard)));
                        ReadNextScanBdParams();
                    }
                }
                //读取模块
                else if (strTag == SEND_READ_RUNLINE)
                {
                    // Run-line reply with the module's point table as (x, y) pairs.
                    PackageRequestReadData packRRdRunLine = (PackageRequestReadData)request;
                    byte[] receData = new byte[packRRdRunLine.DataLength];
                    Array.Copy(packRRdRunLine.Data, receData, receData.Length);
                    // temp holds this board's parameters in a field because the swap-info reply,
                    // which arrives in a later call, reads detection data for it.
                    temp = null;
                    temp = _detectParamsInfoList[_curDetectScanBdIndex];
                    // The point table is stored on the module property so that later decoders can
                    // rebuild the run line from it.
                    temp.ScanBdProp.StandardLedModuleProp.PointTableData = receData;
                    // PointDetectCaculator fills ScanBdRunLineList from the received table.
                    PointDetectCaculator.ModRunLineToScanRunLine(receData, temp.ScanBdProp,
                        out temp.ScanBdRunLineList);

                    // Smart-module boards rebuild the run line from the raw pairs and read
                    // detection data at once.
                    if (temp.ScanBdProp.IsConnectSmartModule)
                    {
                        ModRunLineToScanRunLine(temp);
                        SendReadModelDetectData(temp, SEND_READ_DETECT_DATA_COMPLETE);//"ForModInSMD"，发送数据的回复标识设置为相应类型
                    }
                    else
                    {
                        // Other boards read the group-swap information first.
                        ReadMonitorDataSwapInfo(_detectParamsInfoList[_curDetectScanBdIndex].ScanBdInfo.SenderIndex, _detectParamsInfoList[_curDetectScanBdIndex].ScanBdInfo.PortIndex, _detectParamsInfoList[_curDetectScanBdIndex].ScanBdInfo.ConnectIndex);
                    }
                }
                else if (strTag == READROUPSWAPINFO_COMPLETE)
                {
                    // Swap-info reply for the board held in temp.
                    PackageRequestReadData tmPackage = (PackageRequestReadData)request;
                    byte[] outSwapInfo = new byte[tmPackage.DataLength];
                    bool isMonitorSwapEnabled = false;
                    // The parser yields the enable flag and the swap table.
                    TGProtocolParser.ParseMonitorDataSwapInfo(tmPackage, out isMonitorSwapEnabled, out outSwapInfo);
                    _detectParamsInfoList[_curDetectScanBdIndex].ScanBdProp.MonitorGroupSwapEnable = isMonitorSwapEnabled;
                    // MonitorGroupSwapInfo must already be allocated, and the parsed table must be
                    // at least as long as it. The flag and table take effect in
                    // CaculateRectLineData.
                    Array.Copy(outSwapInfo, _detectParamsInfoList[_curDetectScanBdIndex].ScanBdProp.MonitorGroupSwapInfo, _detectParamsInfoList[_curDetectScanBdIndex].ScanBdProp.MonitorGroupSwapInfo.Length);
                    // The detection data is read for temp, the board whose run line was just read.
                    SendReadDetectData(temp, SEND_READ_DETECT_DATA_COMPLETE);
                }
                else
                {
                    // Detection-data reply, the last step of a board's chain.
                    if (strTag == SEND_READ_DETECT_DATA_COMPLETE)
                    {

                        // The bitmap is copied to its reported DataLength before decoding.
                        PackageRequestReadData packRRdDetectData = (PackageRequestReadData)request;
                        byte[] paraByte = new byte[packRRdDetectData.DataLength];
                        Array.Copy(packRRdDetectData.Data, paraByte, paraByte.Length);
                        ScanBdParams curParams = _detectParamsInfoList[_curDetectScanBdIndex];
                        //2014.6.16增加模块智能封装判断条件 以切换到不同的解析方法 
                        RectAllErrorPointInfo receivedRectErrorPointInfo = null;
                        // Chip_MBI5359 boards have their line list filled through _dataAnalysis,
                        // which then builds the result.
                        if (curParams.ScanBdProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5359)
                        {
                            _dataAnalysis.CaculateRectLineData(paraByte, ref curParams);
                            receivedRectErrorPointInfo = _dataAnalysis.GetRectErrorPointInfo(paraByte, curParams);
                        }
                        else if (curParams.ScanBdProp.IsIrRegular && curParams.ScanBdProp.CommonIrCabinetMode == CommonIrCabinetType.CommonCabinetOrNoCabinet && !curParams.ScanBdProp.IsConnectSmartModule)
                        {
                            // Irregular common-cabinet boards without smart modules use this
                            // class's CaculateRectLineData and the cabinet-aware
                            // NewGetRectAllErrorPointInfo.
                            CaculateRectLineData(paraByte, ref curParams);
                            receivedRectErrorPointInfo = NewGetRectAllErrorPointInfo(curParams);
                        }
                        else
                        {
                            // All other boards are decoded by _dataAnalysis from the raw bytes
                            // alone.
                            receivedRectErrorPointInfo = _dataAnalysis.GetRectErrorPointInfo(paraByte, curParams);
                        }
                        // Success means the bitmap was read and decoded; the error lists hold the
                        // failing pixels. The success count grows in the raiser.
                        OnCompletedDetectOneScanBdEvent(this,
                                new CompletedDetectOneScanBdEventArgs
                                    (true, curParams.ScanBdInfo,
                                    receivedRectErrorPointInfo, curParams.ScanBdProp, null));
                        // Moves on to the next board, or ends, stops or pauses the run.
                        ReadNextScanBdParams();
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception, such as a reply shorter than a copy expects, lands here.
                System.Diagnostics.Debug.WriteLine(err.Message);
                // The run stops as a failed start with the last recorded error, which may be null;
                // no board or all-done completion event follows.
                OnStartDetectScanBdEvent(this, new StartDetectScanBdEventArgs(false, _lastHWErrNotify));
                _curDetecteStatus = DetectStatus.Stoped;
            }
        }
        #endregion

        /// <summary>
        /// The tag for the group-swap read. Unlike the other tags, it is public static readonly
        /// rather than const.
        /// </summary>
        public static readonly string READROUPSWAPINFO_COMPLETE = "ReadMonitorSwapInfo";
        /// <summary>
        /// 检测参数
        /// </summary>
        /// <param name="detectParams"></param>
        /// <returns></returns>
        public DetectParams MarkAsyncDetectParams(AsyncDetectConfigParams detectParams)
        {

            // Builds a description of a detection run as a command list instead of sending it:
            // register reads for chips with gain support, the RAM C write, then the start command.
            // Returns null for a busy instance, a missing RAM table or an invalid configuration.
            if (CurDetectStatus != DetectStatus.Stoped)
            {
                return null;
            }
            //点检需要ram表支持 
            if (!File.Exists(_ramTableFileName))
            {
                return null;
            }
            // The only run state changed is what VerifyConfigParamsAndInit sets: _chipNew, and
            // possibly _dataAnalysis and _waitDetectCompleteTime.
            DetectPointError verifyRes = VerifyConfigParamsAndInit(detectParams);
            if (verifyRes != DetectPointError.OK)
            {
                return null;
            }
            // The screen name and number come straight from the async configuration.
            DetectParams async = new DetectParams();
            async.Screen = new DetectScreenInfo() { Name = detectParams.ScreenName, Number = detectParams.ScreenNumber };
            // DelayTime is the wait time after VerifyConfigParamsAndInit, so it reflects the first
            // board's scan type when the configuration carries one.
            async.Extend = new DetectExtendInfo() { ChipType = (int)detectParams.DriverChipType, DelayTime = _waitDetectCompleteTime, IsDetectBlue = detectParams.IsDetectBlue, IsUsedGain = detectParams.IsUseCurrentGain, IsVRedEnable = detectParams.IsHasRedB };
            async.CmdBeanList = new List<DetectCmdInfo>();
            // Gain-capable chips start with reads of their current register values.
            if(IsSupportGain(detectParams.DriverChipType))
            {
                async.CmdBeanList.AddRange(MarkReadRegisterCmd(detectParams));
            }
            // The RAM C entry always follows the reads.
            async.CmdBeanList.Add(MarkRamCCmd(detectParams.DriverChipType));
            // After the add, the last entry is the RAM C command, so it gets NextDelayTime 500,
            // matching the delay BeginDetect waits before its start command.
            async.CmdBeanList[async.CmdBeanList.Count - 1].NextDelayTime = 500;

            // The start command comes last.
            async.CmdBeanList.Add(MarkDetectCmd(detectParams));
            return async;
        }
        private List<DetectCmdInfo> MarkReadRegisterCmd(AsyncDetectConfigParams detect)
        {

            // Read entries (Code 0, empty Data, RecoverEnable true) for the register groups the
            // chip uses, with addresses and lengths from AddressMapping.
            PointDetectChipGainDecoratorNew chipNew = new PointDetectChipGainDecoratorNew(detect.DriverChipType);
            List<DetectCmdInfo> cmdList = new List<DetectCmdInfo>();
            // Decorator chips take their groups from GetPointDetectConfigRegister; register types
            // outside the four numbered groups add no entry.
            if (chipNew.IsSystemSupport)
            {
                List<ChipCommonData.RegisterCmdInfo> registlist = chipNew.GetPointDetectConfigRegister();
                if (registlist != null)
                {
                    foreach (ChipCommonData.RegisterCmdInfo regist in registlist)
                    {
                        // Only the register type is used; the register's own address and data do
                        // not go into the read entry.
                        switch (regist.RegisterType)
                        {
                            case RegisterGroupType.FirstGroupRegister:
                                {
                                    cmdList.Add(new DetectCmdInfo() { Address = (int)AddressMapping.FirstGroupRegistorGainAddr, Type = 1, Code = 0, Data = "", DataLen = AddressMapping.FirstGroupRegistorGainOccupancy, NextDelayTime = 0, RecoverEnable = true });
                                }
                                break;
                            case RegisterGroupType.SecondGroupRegister:
                                {
                                    cmdList.Add(new DetectCmdInfo() { Address = (int)AddressMapping.SecondGroupRegistorGainAddr, Type = 1, Code = 0, Data = "", DataLen = AddressMapping.SecondGroupRegistorGainOccupancy, NextDelayTime = 0, RecoverEnable = true });
                                }
                                break;
                            case RegisterGroupType.ThirdGroupRegister:
                                {
                                    cmdList.Add(new DetectCmdInfo() { Address = (int)AddressMapping.ThirdGroupRegistorGainAddr, Type = 1, Code = 0, Data = "", DataLen = AddressMapping.ThirdGroupRegistorGainOccupancy, NextDelayTime = 0, RecoverEnable = true });
                                }
                                break;
                            case RegisterGroupType.FourthGroupRegister:
                                {
                                    cmdList.Add(new DetectCmdInfo() { Address = (int)AddressMapping.FourthGroupRegistorGainAddr, Type = 1, Code = 0, Data = "", DataLen = AddressMapping.FourthGroupRegistorGainOccupancy, NextDelayTime = 0, RecoverEnable = true });
                                }
                                break;
                        }
                    }
                }
            }
            else
            {
                //首组可读参数
                cmdList.Add(new DetectCmdInfo() { Address = (int)AddressMapping.FirstGroupRegistorGainAddr, Type = 1, Code = 0, Data = "", DataLen = AddressMapping.FirstGroupRegistorGainOccupancy, NextDelayTime = 0, RecoverEnable = true });
                // Older-model chips always read the first group and add the second for chips that
                // configure it.
                if (ChipInherentProperty.DetectPointIsConfigOtherReg(detect.DriverChipType))
                {
                    cmdList.Add(new DetectCmdInfo() { Address = (int)AddressMapping.SecondGroupRegistorGainAddr, Type = 1, Code = 0, Data = "", DataLen = AddressMapping.SecondGroupRegistorGainOccupancy, NextDelayTime = 0, RecoverEnable = true });
                }
            }
            return cmdList;
        }

        private bool IsSupportGain(ChipType driverChipType)
        {
            // Decorator-model chips always count as supporting gain, since this branch returns
            // IsSystemSupport, which is true here.
            PointDetectChipGainDecoratorNew chipNew = new PointDetectChipGainDecoratorNew(driverChipType);
            if (chipNew.IsSystemSupport)
            {
                return chipNew.IsSystemSupport;
            }
            else
            {
                // Older-model chips use IsSupportCurrentGain from the inherent property table,
                // which must contain the chip type.
                ChipInherentProperty chipIP = new ChipInherentProperty();
                return chipIP.ChipInherentPropertyDict[driverChipType].IsSupportCurrentGain;
            }
        }



        private DetectCmdInfo MarkRamCCmd(ChipType driverChipType)
        {
            // The table comes from GetRamCData, that is from the RAM table file, not through
            // GetChangedRamCData's chip-domain and special-IC sources.
            byte[] changedRamCData = GetRamCData(driverChipType, _ramTableFileName);
            // Data is the table as lowercase hex text and DataLen its byte length, 256 when the
            // file gives no table.
            var cmdInfo = new DetectCmdInfo()
            {
                Address = (int)AddressMapping.Scanner_MutiChipRamCAddr,
                Type = 2,
                Code = 1,
                Data = GetStringFromBytes(changedRamCData),
                DataLen = changedRamCData.Length,
                NextDelayTime = 0,
                RecoverEnable = false
            };
            return cmdInfo;
        }
        private DetectCmdInfo MarkDetectCmd(DetectConfigParams detectParams)
        {
            // A start-detect packet with zero sender, port and connect values and no callback is
            // built only to take its payload bytes and length; it is not sent here.
            var packWrite = TGProtocolParser.SetStartLedCheck(_selectedPortName,
                0, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "", false, (Int32)(detectParams.DetectType), null, null);
            
            //进入点检模式
            var cmdInfo = new DetectCmdInfo()
            {
                Type = 3,
                Address = (int)AddressMapping.StartLedCheckAddr,
                Code = 1,
                NextDelayTime = 0,
                DataLen = packWrite.DataLength,
                RecoverEnable = false,
                Data = GetStringFromBytes(packWrite.Data)
            };
            return cmdInfo;
        }
        /// <summary>
        ///     findpoint 时记得配置增益
        /// </summary>
        /// <param name="detectParams"></param>
        /// <returns></returns>
        private List<DetectCmdInfo> MarkSetRegisterCmd(AsyncDetectConfigParams detectParams)
        {
            // Write entries (Code 1, RecoverEnable false) that hold the detection register values
            // as hex.
            PointDetectChipGainDecoratorNew chipNew = new PointDetectChipGainDecoratorNew(detectParams.DriverChipType);
            List<DetectCmdInfo> cmdList = new List<DetectCmdInfo>();
            if (chipNew.IsSystemSupport)
            {
                // The decorator branch sets the configured threshold and gains directly on a fresh
                // decorator.
                chipNew.Threshold = detectParams.ThresholdGrade;
                chipNew.GainInfo = new GainInfo() { BlueGain = detectParams.BlueGain, GreenGain = detectParams.GreenGain, RedGain = detectParams.RedGain, VRedGain = detectParams.VRedGain };
                // IsUseThreshold is set from IsUseCurrentGain, as written.
                chipNew.IsUseThreshold = detectParams.IsUseCurrentGain;

                List<ChipCommonData.RegisterCmdInfo> registlist = chipNew.GetPointDetectConfigRegister();
                foreach (ChipCommonData.RegisterCmdInfo regist in registlist)
                {
                    switch (regist.RegisterType)
                    {
                        case RegisterGroupType.FirstGroupRegister:
                            {
                                cmdList.Add(new DetectCmdInfo() { Address = (int)AddressMapping.FirstGroupRegistorGainAddr, Type = 1, Code = 1, Data = GetStringFromBytes(regist.RegisterData), DataLen = AddressMapping.FirstGroupRegistorGainOccupancy, NextDelayTime = 0, RecoverEnable = false });
                            }
                            break;
                        case RegisterGroupType.SecondGroupRegister:
                            {
                                cmdList.Add(new DetectCmdInfo() { Address = (int)AddressMapping.SecondGroupRegistorGainAddr, Type = 1, Code = 1, Data = GetStringFromBytes(regist.RegisterData), DataLen = AddressMapping.SecondGroupRegistorGainOccupancy, NextDelayTime = 0, RecoverEnable = false });
                            }
                            break;
                        case RegisterGroupType.ThirdGroupRegister:
                            {
                                cmdList.Add(new DetectCmdInfo() { Address = (int)AddressMapping.ThirdGroupRegistorGainAddr, Type = 1, Code = 1, Data = GetStringFromBytes(regist.RegisterData), DataLen = AddressMapping.ThirdGroupRegistorGainOccupancy, NextDelayTime = 0, RecoverEnable = false });
                            }
                            break;
                        case RegisterGroupType.FourthGroupRegister:
                            {
                                cmdList.Add(new DetectCmdInfo() { Address = (int)AddressMapping.FourthGroupRegistorGainAddr, Type = 1, Code = 1, Data = GetStringFromBytes(regist.RegisterData), DataLen = AddressMapping.FourthGroupRegistorGainOccupancy, NextDelayTime = 0, RecoverEnable = false });
                            }
                            break;
                    }
                }
            }
            else
            {
                // The older-model branch fills a fresh factory configuration the same way as
                // GetSelectedThresholdAndGain does for detection.
                ChipRegistorConfigBase chipRegConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(detectParams.DriverChipType);

                if (chipRegConfig.IsUseThreshold)
                {
                    chipRegConfig.Threshold = detectParams.ThresholdGrade;
                }
                else
                {
                    chipRegConfig.Threshold = ThresholdType.eThreshold1;
                }

                // The configured gains are used when IsUseCurrentGain is set.
                if (detectParams.IsUseCurrentGain)
                {
                    chipRegConfig.RedGain = detectParams.RedGain;
                    chipRegConfig.GreenGain = detectParams.GreenGain;
                    chipRegConfig.BlueGain = detectParams.BlueGain;
                    chipRegConfig.VRedGain = detectParams.VRedGain;
                }
                else
                {
                    chipRegConfig.RedGain = (ushort)detectParams.ScanBProperty.RedGain;
                    chipRegConfig.GreenGain = detectParams.GreenGain;
                    chipRegConfig.BlueGain = detectParams.BlueGain;
                    chipRegConfig.VRedGain = detectParams.VRedGain;
                }

                // The serialised first group may be longer than its AddressMapping slot.
                byte[] sendThreshold = chipRegConfig.ToBytes();
                // Longer results keep only their trailing bytes: an 11-byte result with a slot of
                // 8 drops the first 3.
                if (sendThreshold != null && sendThreshold.Length > AddressMapping.FirstGroupRegistorGainOccupancy)
                {
                    sendThreshold = sendThreshold.Skip(sendThreshold.Length - AddressMapping.FirstGroupRegistorGainOccupancy).ToArray();
                }
                cmdList.Add(new DetectCmdInfo() { Address = (int)AddressMapping.FirstGroupRegistorGainAddr, Type = 1, Code = 1, Data = GetStringFromBytes(sendThreshold), DataLen = AddressMapping.FirstGroupRegistorGainOccupancy, NextDelayTime = 0, RecoverEnable = false });

                //判断芯片是否是需要配置其他组 的芯片类型 5251 和5255
                if (ChipInherentProperty.DetectPointIsConfigOtherReg(detectParams.DriverChipType))
                {
                    // Chips that configure the second group add its serialised bytes, trimmed the
                    // same way.
                    byte[] sendThreshold2 = chipRegConfig.ToBytesSecondReg();
                    if (sendThreshold2 != null && sendThreshold2.Length > AddressMapping.SecondGroupRegistorGainOccupancy)
                    {
                        sendThreshold2 = sendThreshold2.Skip(sendThreshold2.Length - AddressMapping.SecondGroupRegistorGainOccupancy).ToArray();
                    }
                    // Its entry uses the second group's address and length from AddressMapping.
                    cmdList.Add(new DetectCmdInfo() { Address = (int)AddressMapping.SecondGroupRegistorGainAddr, Type = 1, Code = 1, Data = GetStringFromBytes(sendThreshold2), DataLen = AddressMapping.SecondGroupRegistorGainOccupancy, NextDelayTime = 0, RecoverEnable = false });
                }
            }
            return cmdList;
        }

        /// <summary>
        /// 字节流转字符串流
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        private string GetStringFromBytes(byte[] src)
        {
            // Two lowercase hex digits per byte, with no separator.
            StringBuilder sb = new StringBuilder();
            foreach (byte b in src)
            {
                // {0x0A, 0xFF} becomes 0aff; single-digit values get a leading zero from the x2
                // format.
                sb.AppendFormat("{0:x2}", b);
            }
            return sb.ToString();
        }
    }
}
