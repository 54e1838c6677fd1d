using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Nova.IO.Port;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefUploadNew;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.NewCorrectionForms;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.LctCommon;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 启动上传
    /// </summary>
    public partial class UC_StartUploadCoef : UC_CorrectionBase
    {

        /// <summary>
        /// 多层校正时的公共系数头文件
        /// </summary>
#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.cs holds fuller
        private MultiLayerAreaCoefFileHeader _multiLayerAreaCoefFileHeader;

        


        /// <summary>
        /// 当前选中的系数类型
        /// </summary>
        public CoefType CurcoefType;

        /// <summary>
        /// 应用到其他区域时选中的扫描板区域
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _applyAreaInfoList;
#endif
        #region 通用属性设置

        /// <summary>
        /// LED屏信息
        /// </summary>
#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.cs holds fuller
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                if (value != null)
                {
                    _ledDisplayInfo = value;
                    uC_SelectOperatedArea_applyOther.LEDDisplayInfo = _ledDisplayInfo;
                }
            }
        }

        /// <summary>
        /// 物理屏信息
        /// </summary>
        [Browsable(false)]
        public PhysicalDisplayInfo PhyDisplayInfo
        {
            get { return _phyDisplayInfo; }
            set
            {
                if (value != null)
                {
                    _phyDisplayInfo = value;
                    uC_SelectOperatedArea_applyOther.PhyDisplayInfo = _phyDisplayInfo;
                }
            }
        }

        /// <summary>
        /// 服务代理
        /// </summary>
        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                uC_SelectOperatedArea_applyOther.ServerProxy = _serverProxy;
            }
        }

        /// <summary>
        /// 串口名称
        /// </summary>
        [Browsable(false)]
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                uC_SelectOperatedArea_applyOther.SelectedPortName = _selectedPortName;

                if (_serverProxy != null)
                {
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int curScanBdModuleID = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(curScanBdModuleID);
                        uC_SelectOperatedArea_applyOther.NsCardType = nsCardType;
                    }
                }
            }
        }

        /// <summary>
        /// 获取校正系数集合
        /// </summary>
        /// <param name="correctionCoefDic"></param>
        public void SetCorrectionCoefDic(Dictionary<byte, List<BaseCoef>> correctionCoefDic)
        {
            _correctionCoefDic = correctionCoefDic;
        }

        /// <summary>
        /// 获取是否选中全屏对应关系
        /// </summary>
        public bool IsFullScreenSelected
        {
            get { return _isFullScreenSelected; }
            set { _isFullScreenSelected = value; }
        }

        /// <summary>
        /// 获取上传扫描板信息集合
        /// </summary>
        /// <param name="upLoadScanBdInfoDic"></param>
        public void SetUpLoadScanBdInfoDic(Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> upLoadScanBdInfoDic)
        {
            _upLoadScanBdInfoDic = upLoadScanBdInfoDic;
        }

        /// <summary>
        /// 在多层校正时的公共系数头文件
        /// </summary>
        /// <param name="multiLayerAreaCoefFileHeader"></param>
        public void SetMultiLayerAreaCoefFileHeader(MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader)
        {
            _multiLayerAreaCoefFileHeader = multiLayerAreaCoefFileHeader;
        }

        /// <summary>
        /// 设置所有屏内最大的显存扫描板相应列表Dic
        /// </summary>
        /// <param name="subAreaForLargestMemoryListDic"></param>
        public void SetSubAreaForLargestMemoryListDic(Dictionary<LedScreenInfo, List<List<ScanBoardSelectedAreaInfo>>> subAreaForLargestMemoryListDic)
        {
            _subAreaForLargestMemoryListDic = subAreaForLargestMemoryListDic;
        }

        /// <summary>
        /// 是否是分块上传
        /// </summary>
        public bool IsSubAreaUpload
        {
            get { return _isSubAreaUpload; }
            set { _isSubAreaUpload = value; }
        }

        /// <summary>
        /// 从委托获取系数
        /// </summary>
        public Func<LedScreenInfo, List<ScanBoardSelectedAreaInfo>, Dictionary<byte, List<BaseCoef>>> GetCorrectionCoefs
        {
            get { return _getMultiLayerCorrectionCoefs; }
            set { _getMultiLayerCorrectionCoefs = value; }
        }

        private ILEDDisplayInfo _ledDisplayInfo = null;

        private PhysicalDisplayInfo _phyDisplayInfo = null;

        private Dictionary<byte, List<BaseCoef>> _correctionCoefDic = null;

        private bool _isFullScreenSelected = true;

        private Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> _upLoadScanBdInfoDic = null;

        /// <summary>
        /// _subAreaForLargestMemoryListDic
        /// </summary>
        private Dictionary<LedScreenInfo, List<List<ScanBoardSelectedAreaInfo>>> _subAreaForLargestMemoryListDic = null;

        private bool _isSubAreaUpload = false;
#endif

        private Func<LedScreenInfo, List<ScanBoardSelectedAreaInfo>, Dictionary<byte, List<BaseCoef>>>
            _getMultiLayerCorrectionCoefs = null;

        /// <summary>
        /// 扫描版信息集合
        /// </summary>
#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.cs holds fuller
        private List<WriteCoefficientInfo> _uploadCoefsInfoList = null;

        /// <summary>
        /// 扫描版信息集合
        /// </summary>
        [Browsable(false)]
        public List<WriteCoefficientInfo> UploadCoefsInfoList
        {
            get { return _uploadCoefsInfoList; }
            set { _uploadCoefsInfoList = value; }
        }


        /// <summary>
        /// 上传低亮系数
        /// </summary>
        public List<WriteCoefficientInfo> UploadLowLumCoefsInfoList { get; set; }

        /// <summary>
        /// 生成校正系数集合
        /// </summary>
        private List<OutputCoefficientInfo> _outputCoefficientList = null;

        /// <summary>
        /// 生成校正系数集合
        /// </summary>
        [Browsable(false)]
        public List<OutputCoefficientInfo> OutputCoefficientList
        {
            get { return _outputCoefficientList; }
            set { _outputCoefficientList = value; }
        }

        /// <summary>
        /// 扫描版信息集合
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _scanBoardSelectedInfo = null;

        /// <summary>
        /// 扫描版信息集合
        /// </summary>
        [Browsable(false)]
        public List<ScanBoardSelectedAreaInfo> ScanBoardSelectedInfo
        {
            get { return _scanBoardSelectedInfo; }
            set { _scanBoardSelectedInfo = value; }
        }

        /// <summary>
        /// 系数调整计算后的矩阵
        /// </summary>
        private MatrixLibrary.Matrix _adjustMatrix = null;
        [Browsable(false)]
        public MatrixLibrary.Matrix AdjustMatrix
        {
            get { return _adjustMatrix; }
            set { _adjustMatrix = value; }
        }

        /// <summary>
        /// 系数计算的亮度有效变换矩阵
        /// </summary>
        private MatrixLibrary.Matrix _effectTranMatrix = null;
        [Browsable(false)]
        public MatrixLibrary.Matrix EffectTranMatrix
        {
            get { return _effectTranMatrix; }
            set { _effectTranMatrix = value; }
        }

        /// <summary>
        /// 控件抬头文本
        /// </summary>
        public string HeadText
        {
            get { return seperatePanel_startUpload.Text; }
            set { seperatePanel_startUpload.Text = value; }
        }

        /// <summary>
        /// 选择应用系控件抬头文本
        /// </summary>
        public string ApplyHeadText
        {
            get { return uC_SelectOperatedArea_applyOther.HeadText; }
            set { uC_SelectOperatedArea_applyOther.HeadText = value; }
        }

        /// <summary>
        /// 是否上传了系数
        /// </summary>
        private bool _isUploadedCoefs = false;

        /// <summary>
        /// 是否上传了系数
        /// </summary>
        public bool IsUploadedCoefs
        {
            get { return _isUploadedCoefs; }
        }

        /// <summary>
        /// 保存系数的结果
        /// </summary>
        private bool _isSaveComplete = true;

        /// <summary>
        /// 保存系数的结果
        /// </summary>
        public bool IsSaveComplete
        {
            get { return _isSaveComplete; }
        }
#endif

        #endregion 通用属性设置

        /// <summary>
        /// 应用效果是否操作成功
        /// </summary>
#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.cs holds fuller
        private bool _isApplySuccessful = true;

        /// <summary>
        /// 系数上传业务逻辑处理类
        /// </summary>
        BaseCoefUpload _coefUpload = null;

        /// <summary>
        /// 系数续传窗体
        /// </summary>
        NewCorrectionForms.Frm_BreakpointResume frm_Breakpoint = null;

        /// <summary>
        /// 上传系数的时间
        /// </summary>
        DateTime _datetime = DateTime.Now;

        int _nowSubAreaIndex = 0;
        int _totalSubAreaCount = 0;



        public event UploadCoefEventHandle FinishCoefSaveEvent;

        /// <summary>
        /// 启动上传构造函数
        /// </summary>
        public UC_StartUploadCoef()
        {
            InitializeComponent();
            _isNeedUploadCoef = true;
        }

        /// <summary>
        /// 用户界面初始化
        /// </summary>
        public void UIShowHandle()
        {
        }

        /// <summary>
        /// 设置上传系数控件可视状态
        /// </summary>
        /// <param name="isVisible"></param>
        public void SetUploadVisible(bool isVisible)
        {
            crystalButton_uploadCoef.Visible = isVisible;
        }

        /// <summary>
        /// 设置应用到其他区域是否可见
        /// </summary>
        /// <param name="isVisible"></param>
        public void SetApplyToOtherVisible(bool isVisible)
        {
            linkLabel_applyToOther.Visible = isVisible;
        }

        /// <summary>
        /// 关闭TopologyFrm
        /// </summary>
        public void CloseScreenTopologyFrm()
        {
            if (uC_SelectOperatedArea_applyOther != null)
            {
                uC_SelectOperatedArea_applyOther.DisposeLEDSelected();
            }
        }
#endif

        #region PollingScannerRegister读取

        /// <summary>
        /// 配置参数保存到Flash
        /// </summary>
        /// <param name="flashType"></param>
#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.cs holds fuller
        private void SaveCoefsToFlash(byte senderIndex, byte portIndex, ushort connectIndex, FlashType flashType, bool isLast)
        {
            PackageRequestWriteData writeData = null;
            if (flashType == FlashType.SPIFlash)   //spiFlash
            {
                string strTag = "SetCoefficientStore2SpiFlash";
                if (isLast)
                {
                    strTag = "SetCoefficientStore2SpiFlash_Complete";
                }
                writeData = TGProtocolParser.SetCoefficientStore2SpiFlash(_selectedPortName, senderIndex, portIndex, connectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, 0, null, CompleteRequestDealing);
            }
            else if (flashType == FlashType.IIcFlash)                            //iicFlash
            {
                string strTag = "SetCoefficientStore2IIcFlash";
                if (isLast)
                {
                    strTag = "SetCoefficientStore2IIcFlash_Complete";
                }
                writeData = TGProtocolParser.SetCoefficientStore2IIcFlash(_selectedPortName, senderIndex, portIndex, connectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, 0, null, CompleteRequestDealing);
            }
            _serverProxy.SendRequestWriteData(writeData);
        }


        /// <summary>
        /// 发送统一的指令
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <param name="isLast"></param>
        /// <param name="coefTypeFlag"></param>
        private void SendCommonCmdSaveCoefficient(byte senderIndex, byte portIndex, ushort connectIndex, bool isLast, byte coefTypeFlag)
        {
            string strTag = "";
            if (isLast)
            {
                strTag = "CommonCoef";
            }
            PackageRequestWriteData writeData = TGProtocolParser.SaveCoefficienceCommon(_selectedPortName, senderIndex, portIndex, connectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, coefTypeFlag, false, null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(writeData);
        }
#endif
        #endregion //PollingScannerRegister读取

        #region 完成请求处理
        /// <summary>
        /// Completion callback for every protocol request this panel sends. The strTag set at send
        /// time picks the branch, so a tag string changed where a request is built must be changed
        /// here too, or its result is silently ignored. The call marshals itself onto the UI thread
        /// before touching controls or showing message boxes.
        /// </summary>
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { RequestComplete(packageRes, comRes, ackType, strTag, request); }));
            }
            else
            {
                // A request counts as failed if any of the three results is not OK. Each failure
                // is logged with all three values before the tag-specific handling runs.
                if (ackType != AckResults.OK || comRes != CommResults.OK || packageRes != PackageResults.ok)         // 请求出错
                {
                    SystemLogCtrl.Info(string.Format("RequestComplete Error!!!ackType：{0}，comRes：{1}，packageRes：{2}",
                        ackType, comRes, packageRes));
                    string msg = string.Empty;
                    // A SPI flash save failure closes the progress form and reports the failure,
                    // yet still sets _isSaveComplete to true. Any caller that reads IsSaveComplete
                    // therefore sees the save as finished, not as successful.
                    if (strTag == "SetCoefficientStore2SpiFlash" || strTag == "SetCoefficientStore2SpiFlash_Complete")
                    {
                        CloseProcessForm(DialogResult.OK);
                        msg = Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradFail");
                        ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        _isSaveComplete = true;
                        msg = "";
                    }
                    else if (strTag == "SetCoefficientStore2IIcFlash" || strTag == "SetCoefficientStore2IIcFlash_Complete")
                    {
                        msg = Frm_CorrectionConfig.GetLanguageInfo("SaveFlashFail");
                        ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        _isSaveComplete = true;
                        msg = "";
                    }
                    else if (strTag == "SetCoefficientReloadFromSpiFlash" ||
                             strTag == "SetCoefficientReloadFromSpiFlash_Complete" ||
                             strTag == "SetCoefficientReloadFromIIcFlash" ||
                             strTag == "SetCoefficientReloadFromIIcFlash_Complete")
                    {
                        msg = Frm_CorrectionConfig.GetLanguageInfo("RegainFail");
                    }
                    else if (strTag == "SetCoefficientInSpiFlashErase"
                             || strTag == "SetCoefficientInSpiFlashErase_Complete"
                             || strTag == "SetCoefficientInIIcFlashErase"
                             || strTag == "SetCoefficientInIIcFlashErase_Complete")
                    {
                        msg = Frm_CorrectionConfig.GetLanguageInfo("ClearFial");
                    }
                    // Only the reload and erase branches leave msg non-empty at this point. The
                    // save branches have already shown their own box and cleared msg, so no second
                    // box appears for them.
                    if (msg != "")
                    {
                        ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    // For a non-final area, a failure only clears _isApplySuccessful. The operator
                    // is told once, when the final SetAreaAdjustMatrix_Complete reply arrives.
                    if (strTag == "SetAreaAdjustMatrix")
                    {
                        _isApplySuccessful = false;
                    }
                    else if (strTag == "SetAreaAdjustMatrix_Complete")
                    {
                        msg = "";
                        CloseProcessForm(DialogResult.OK);
                        if (!CustomTransform.GetLanguageString("ApplyToOtherErr", Frm_CorrectionConfig.HsLangTable, out msg))
                        {
                            msg = "应用到选择区域失败！";
                        }
                        ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (strTag == "CommonCoef")
                    {
                        msg = Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradFail");
                        ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        _isSaveComplete = true;
                        msg = "";
                    }
                }
                else            //请求成功
                {
                    string msg = string.Empty;
                    // A SPI save is reported only after the screen's scanner state has been
                    // polled, with 240 passed to the check. The message box, _isSaveComplete and
                    // FinishCoefSaveEvent are all driven by that check, not by the acknowledgement
                    // alone.
                    if (strTag == "SetCoefficientStore2SpiFlash_Complete")  //Spi方式保存系数完成
                    {
                        var tempReg = new PollingScannerRegisterAccessor(_serverProxy);
                        tempReg.CheckOneScreenScannerState(_selectedPortName,
                            _ledDisplayInfo,
                            240).Then(
                                (s) =>
                                {
                                    UploadCoefResType res = UploadCoefResType.Fail;
                                    MessageBoxIconType messageBoxIconType = MessageBoxIconType.OK;
                                    // An OK acknowledgement combined with a failed scanner check
                                    // leaves _isSaveComplete false and raises FinishCoefSaveEvent
                                    // with Fail.
                                    if (s != CheckResult.Success)
                                    {
                                        messageBoxIconType = MessageBoxIconType.Information;
                                        _isSaveComplete = false;
                                        msg = Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradFail");                                    
                                    }
                                    else
                                    {
										res = UploadCoefResType.Succeed;
                                        _isSaveComplete = true;
                                        msg = Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradOK");                                        
                                    }
                                    CloseProcessForm(DialogResult.OK);
                                    ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, messageBoxIconType);
                                    if (FinishCoefSaveEvent != null)
                                        FinishCoefSaveEvent(this, new UploadCoefEventArgs() { UploadCoefRes = res});
                                   
                                });
                    }
                    else
                    {
                        if (strTag == "SetCoefficientStore2IIcFlash_Complete") //icc方式保存系数完成
                        {
                            msg = Frm_CorrectionConfig.GetLanguageInfo("SaveFlashOK");
                            ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK,
                                MessageBoxIconType.OK);
                            msg = "";
                            _isSaveComplete = true;
                        }
                        else if (strTag == "SetCoefficientReloadFromSpiFlash_Complete" ||
                                 strTag == "SetCoefficientReloadFromIIcFlash_Complete")
                        {
                            msg = Frm_CorrectionConfig.GetLanguageInfo("RegainOK");
                        }
                        else if (strTag == "SetCoefficientInSpiFlashErase_Complete" ||
                                 strTag == "SetCoefficientInIIcFlashErase_Complete")
                        {
                            msg = Frm_CorrectionConfig.GetLanguageInfo("ClearOK");
                        }
                        else if (strTag == "CommonCoef")
                        {
                            _isSaveComplete = true;
                            //保存成功后，发指令重置接收卡
                            var reStartTask = Task.Factory.StartNew(() =>
                            {
                                WaitAfterSaveCoef();

                            }).ContinueWith((t) =>
                            {
                                if (CurcoefType == SyveTra.GigabitSystem.Common.CoefType.lowlum)
                                {
                                    SendRestartCmdForLuwlumCoefficient(LEDDisplayInfo);
                                }
                            });

                        }

                        if (msg != "")
                        {
                            ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK,
                                MessageBoxIconType.OK);
                        }
                        // Only the last area's reply reaches here. The overall result depends on
                        // _isApplySuccessful, which earlier per-area failures may have cleared.
                        if (strTag == "SetAreaAdjustMatrix_Complete")
                        {
                            UploadCoefResType res = UploadCoefResType.Succeed;
                            if (!_isApplySuccessful)
                            {
                                if (!CustomTransform.GetLanguageString("ApplyToOtherErr", Frm_CorrectionConfig.HsLangTable,
                                    out msg))
                                {
                                    msg = "应用到选择区域失败！";
                                }

                                ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                                res = UploadCoefResType.Fail;
                            }
                            else
                            {
                                if (!CustomTransform.GetLanguageString("ApplyToOtherSuccessful", Frm_CorrectionConfig.HsLangTable, out msg))
                                {
                                    msg = "应用到选择区域成功！";
                                }

                                #region 重置接收卡
                                ScanBoardRegionInfo tempScanBoardInfo = new ScanBoardRegionInfo();

                                int size = 0;
                                // Picks the scan board with the largest Width*Height among the
                                // applied areas. For example, boards of 128x64 and 256x128 give
                                // 8192 and 32768, so the second board is the one polled. A list
                                // with no positive area keeps the default ScanBoardRegionInfo.
                                foreach (var scanBoardSelectedAreaInfo in _applyAreaInfoList)
                                {
                                    if (scanBoardSelectedAreaInfo.ScanBoardInfo.Width *
                                        scanBoardSelectedAreaInfo.ScanBoardInfo.Height > size)
                                    {
                                        size = scanBoardSelectedAreaInfo.ScanBoardInfo.Width *
                                               scanBoardSelectedAreaInfo.ScanBoardInfo.Height;
                                        tempScanBoardInfo = scanBoardSelectedAreaInfo.ScanBoardInfo;
                                    }
                                }

                                var tempReg = new PollingScannerRegisterAccessor(_serverProxy);
                                PollingScannerRegisterAccessor.PackInfo paraPack =
                                    new PollingScannerRegisterAccessor.PackInfo();
                                paraPack.Com = _selectedPortName;
                                paraPack.Sender = tempScanBoardInfo.SenderIndex;
                                paraPack.Port = tempScanBoardInfo.PortIndex;
                                paraPack.Scanner = tempScanBoardInfo.ConnectIndex;
                                // The check arguments are 200 and 1000. The callback sleeps one
                                // more second before closing the progress form. It runs
                                // asynchronously, so FinishCoefSaveEvent below may fire with res
                                // before this callback has set it.
                                tempReg.ExcuteCheck(_serverProxy, paraPack, 200, 1000).Then(
                                    (s) =>
                                    {
                                        Thread.Sleep(1000);
                                        CloseProcessForm(DialogResult.OK);

                                        ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK,
                                            MessageBoxIconType.OK);
                                        res = UploadCoefResType.Succeed;
                                    });

                                #endregion

                            }

                            if (FinishCoefSaveEvent != null)
                                FinishCoefSaveEvent(this, new UploadCoefEventArgs() { UploadCoefRes = res });
                        }
                    }
                }

            }
        }
        #endregion

        /// <summary>
        /// Waits through CustomTransform.Delay(6000, 20), then closes the progress form. Success is
        /// reported only if no failure reply has cleared _isSaveComplete during the wait. This runs
        /// on a worker task, not the UI thread.
        /// </summary>
#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.cs holds fuller
        private void WaitAfterSaveCoef()
        {
            CustomTransform.Delay(6000, 20);
            CloseProcessForm(DialogResult.OK);
            if (_isSaveComplete)
            {
                string strHint = Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradOK");
                ShowCustomMessageBox(ParentForm, strHint, "", MessageBoxButtons.OK, MessageBoxIconType.OK);

                if (FinishCoefSaveEvent != null) FinishCoefSaveEvent(this, new UploadCoefEventArgs() { UploadCoefRes = UploadCoefResType.Succeed });
            }
        }
#endif

        #region 多语言

#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.cs holds fuller
        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            base.UpdateLanguage(hsTable, hsProtocalTable);
            uC_SelectOperatedArea_applyOther.UpdateLanguage(hsTable, hsProtocalTable);
        }
#endif

        #endregion 多语言
#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.cs holds fuller
        private delegate void WaitForSecondsDelegate();
        private void ShowResultHandle(ResultData result)
        {
            CloseProcessForm();
            ShowCustomMessageBox(ParentForm, result.ResultMsg, "", MessageBoxButtons.OK, result.ReplyPackageResult == ReplyPackageResult.Success ? MessageBoxIconType.OK : MessageBoxIconType.Information);
        }
#endif

        #region 系数校正(旧)
        /// <summary>
        /// Older save path that sends one flash-save function per coefficient type through
        /// CommonSend. crystalButton_saveCoefs_Click calls SaveCoefs instead.
        /// </summary>
        public void SaveCoefs_Old()
        {
            _isUploadedCoefs = false;
            _isSaveComplete = false;
            bool issaveinfpga = false;  //存储在fpga部分
            string hint = string.Empty;

            Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool> func = null;
            object[] funcparam = null;
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineFix)
            {
                hint = Frm_CorrectionConfig.GetLanguageInfo("BrightDarkLineFixCoefSaving");
                func = CorrectionGlobal.SaveBrightDarkLineFixCoefsToFlash;
                funcparam = new object[] { FlashType.SPIFlash, CoefStoreAreaType.applicationArea };
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
            {
                hint = Frm_CorrectionConfig.GetLanguageInfo("MultiLayerBrightCorrectionCoefSaving");
                func = CorrectionGlobal.SaveMultiLayerCorrectionCoefsToFlash;
                funcparam = new object[] { FlashType.SPIFlash };
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.CommonCorrection)
            {
                hint = Frm_CorrectionConfig.GetLanguageInfo("CommonCorrectionCoefSaving");
                func = CorrectionGlobal.SaveCommonCorrectionCoefsToFlash;
                funcparam = new object[] { FlashType.SPIFlash };
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.LowLumCorrection)
            {
                hint = Frm_CorrectionConfig.GetLanguageInfo("LowLumCorrectionCoefSaving");
                func = CorrectionGlobal.SaveLowlumCorrectionCoefsToFlash;
            }
            // With no per-screen board lists, a single CommonSend uses _scanBoardSelectedInfo.
            // Otherwise one CommonSend is issued for each entry in the dictionary.
            if (_upLoadScanBdInfoDic == null || _upLoadScanBdInfoDic.Count == 0)
            {
                CorrectionGlobal.CommonSend(
                    ServerProxy,
                    CorrectionGlobal.ScreenOperationMode,
                    new List<ILEDDisplayInfo>() { _ledDisplayInfo },
                    new List<PhysicalDisplayInfo>() { _phyDisplayInfo },
                    0,
                    _selectedPortName,
                    func,
                    funcparam,
                    _isFullScreenSelected,
                    issaveinfpga,
                    _scanBoardSelectedInfo,
                    ShowResultHandle,
                    Frm_CorrectionConfig.GetLanguageInfo("ButtonSave"));
            }
            else
            {
                for (int i = 0; i < _upLoadScanBdInfoDic.Count; i++)
                {
                    List<ScanBoardSelectedAreaInfo> upList = _upLoadScanBdInfoDic.ElementAt(i).Value;
                    CorrectionGlobal.CommonSend(
                        ServerProxy,
                        CorrectionGlobal.ScreenOperationMode,
                        new List<ILEDDisplayInfo>() { _ledDisplayInfo },
                        new List<PhysicalDisplayInfo>() { _phyDisplayInfo },
                        0,
                        _selectedPortName,
                        func,
                        funcparam,
                        _isFullScreenSelected,
                        issaveinfpga,
                        upList,
                        ShowResultHandle,
                        Frm_CorrectionConfig.GetLanguageInfo("ButtonSave"));
                }
            }

            ShowProcessForm(hint, false);
        }
        #endregion //系数校正（旧）



        #region 系数校正(新)
        /// <summary>
        /// Clears both flags and builds an ordered list of save functions for the current
        /// coefficient type. The multi-layer and adjust types save the multi-layer coefficients
        /// first, then the common ones. Low luminance saves its coefficients and then enables low
        /// luminance.
        /// </summary>
#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.cs holds fuller
        public void SaveCoefs()
        {
            _isUploadedCoefs = false;
            _isSaveComplete = false;

            string hint = string.Empty;

            List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>> funcs = null;
            List<object[]> funcparams = null;
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineFix)
            {
                hint = Frm_CorrectionConfig.GetLanguageInfo("BrightDarkLineFixCoefSaving");
                funcs = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>() { CorrectionGlobal.SaveBrightDarkLineFixCoefsToFlash };
                funcparams = new List<object[]>() { new object[] { FlashType.SPIFlash, CoefStoreAreaType.applicationArea }, };
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection
                || CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrectionAdjust
                || CorrectionGlobal.CorrectionCoefType == CoefType2.AdjustCommonCorrection)
            {
                hint = Frm_CorrectionConfig.GetLanguageInfo("MultiLayerBrightCorrectionCoefSaving");
                funcs = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>() { CorrectionGlobal.SaveMultiLayerCorrectionCoefsToFlash, CorrectionGlobal.SaveCommonCorrectionCoefsToFlash, };
                funcparams = new List<object[]>() { new object[] { FlashType.SPIFlash }, new object[] { FlashType.SPIFlash }, };
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.CommonCorrection)
            {
                hint = Frm_CorrectionConfig.GetLanguageInfo("CommonCorrectionCoefSaving");
                funcs = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>() { CorrectionGlobal.SaveCommonCorrectionCoefsToFlash };
                funcparams = new List<object[]>() { new object[] { FlashType.SPIFlash } };
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.LowLumCorrection)
            {
                hint = Frm_CorrectionConfig.GetLanguageInfo("LowLumCorrectionCoefSaving");
                funcs = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>()
                {
                    CorrectionGlobal.SaveLowlumCorrectionCoefsToFlash,
                    CorrectionGlobal.OpenLowlumEnable
                };
            }

            if (_upLoadScanBdInfoDic == null || _upLoadScanBdInfoDic.Count == 0)
            {
                CorrectionGlobal.CommonSendEx(
                    _serverProxy,
                    CorrectionGlobal.ScreenOperationMode,
                    new List<ILEDDisplayInfo>() { _ledDisplayInfo },
                    new List<PhysicalDisplayInfo>() { _phyDisplayInfo },
                    0,
                    _selectedPortName,
                    funcs,
                    funcparams,
                    _isFullScreenSelected,
                    _scanBoardSelectedInfo,
                    ShowResultHandle,
                     Frm_CorrectionConfig.GetLanguageInfo("ButtonSave"));
            }
            else
            {
                for (int i = 0; i < _upLoadScanBdInfoDic.Count; i++)
                {
                    var upList = _upLoadScanBdInfoDic.ElementAt(i).Value;
                    CorrectionGlobal.CommonSendEx(
                        _serverProxy,
                        CorrectionGlobal.ScreenOperationMode,
                        new List<ILEDDisplayInfo>() { _ledDisplayInfo },
                        new List<PhysicalDisplayInfo>() { _phyDisplayInfo },
                        0,
                        _selectedPortName,
                        funcs,
                        funcparams,
                        _isFullScreenSelected,
                        upList,
                        ShowResultHandle,
                        Frm_CorrectionConfig.GetLanguageInfo("ButtonSave"));
                }
            }

            // The progress form is shown after the sends are issued. Closing it is left to
            // ShowResultHandle or to the request callbacks.
            ShowProcessForm(hint, false);
        }
#endif
        #endregion //系数校正（新）

        #region 上传系数

        #region 续传

        #region 取消上传

#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.cs holds fuller
        private void CancelCoefUpload(object sender, EventArgs e)
        {
            ExitCoefUpload();
            CloseProcessForm();
        }
#endif

        /// <summary>
        /// 退出系数上传
        /// </summary>
        private void ExitCoefUpload()
        {
            // Detaches the handlers before calling Stop so no late progress or resume event
            // reaches this panel. It then drops the instance so the next CoefUpload builds a new
            // CompositeCoefUpload. An upload that has already stopped is left as it is.
            if (_coefUpload != null
                && !_coefUpload.IsStopped())
            {
                _coefUpload.CoefUploadPercentChanged -= _coefUpload_CoefUploadPercentChanged;
                _coefUpload.ResumeChanged -= ResumeChanged;
                _coefUpload.Stop();
                _coefUpload = null;
            }
        }

        #endregion

        #region 续传断点
        /// <summary> 
        /// 系数续传
        /// </summary> 
        ResultData ResumeChanged(object sender, ResumeChangedEventArgs e)
        {
            ResultData resultData = new ResultData();
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    frm_Breakpoint = new NewCorrectionForms.Frm_BreakpointResume(
                        e.SuccessData.Count, e.FailData, e.ServerProxy, e.BaseCoefUpload, e.UploadTypeImp, e.UploadStrategy);

                    frm_Breakpoint.ShowInTaskbar = false;
                    frm_Breakpoint.TopLevel = true;
                    frm_Breakpoint.UpdateLanguage();
                    frm_Breakpoint.ShowDialog(this.ParentForm);
                    resultData = frm_Breakpoint.resultData;
                }));
            }
            return resultData;
        }
        #endregion

        /// <summary>
        /// 系数上传百分比变化事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _coefUpload_CoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            ResetProcessFormText(Frm_CorrectionConfig.GetLanguageInfo("UploadNow") + CorrectionGlobal.GetTipTag() + Frm_CorrectionConfig.GetLanguageInfo("CoefPleaseWait")
                + " (" + e.CurPercent + "%)");
        }


        /// <summary>
        /// 系数上传百分比变化事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _coefUpload_CoefUploadPercentChanged_New(object sender, CoefUploadPercentChangedEventArgs e)
        {
            ResetProcessFormText(Frm_CorrectionConfig.GetLanguageInfo("UploadNow") + CorrectionGlobal.GetTipTag() + Frm_CorrectionConfig.GetLanguageInfo("CoefPleaseWait")
                + " (" + e.CurPercent + "%) (" + _nowSubAreaIndex + "/" + _totalSubAreaCount + ")");
        }

        /// <summary>
        /// 系数上传结果的回调方法
        /// </summary>
        /// <param name="resultData"></param>
        private void CoefUploadResultHandle(ResultData resultData)
        {
            string hint = string.Format("系数上传总共耗时：{0}", CorrectionGlobal.DateDiff(_datetime, DateTime.Now));
            SystemLogCtrl.Info(hint);

            #region 续传
            ExitCoefUpload();
            #endregion

            CloseProcessForm();

            ShowCustomMessageBox(ParentForm, resultData.ResultMsg, "", MessageBoxButtons.OK, resultData.ReplyPackageResult == ReplyPackageResult.Success ? MessageBoxIconType.OK : MessageBoxIconType.Information);
        }

        private void CoefUploadResultHandleNew(ResultData resultData)
        {
            #region 续传
            ExitCoefUpload();
            #endregion

            CloseProcessForm();
            // In sub-area uploads, a success message is shown only after the last sub-area, when
            // the index equals the total. A failure is shown at once.
            if (!resultData.ReplyPackageResult.Equals(ReplyPackageResult.Success) || _totalSubAreaCount.Equals(_nowSubAreaIndex))
            {
                ShowCustomMessageBox(ParentForm, resultData.ResultMsg, "", MessageBoxButtons.OK, resultData.ReplyPackageResult.Equals(ReplyPackageResult.Success) ? MessageBoxIconType.OK : MessageBoxIconType.Information);
            }
        }

#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.cs holds fuller
        public void crystalButton_uploadCoef_Click(object sender, EventArgs e)
        {
            _datetime = DateTime.Now;
            CorrectionGlobal.SourcesType = DataSourcesType.Database;
            //上传系数
            _isUploadedCoefs = true;
            string strInfo = "";
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineDoc)
            {
                #region 亮暗线系数上传,旧方式
                ExecSetAdjust execSetAdjust = new ExecSetAdjust(_serverProxy);
                execSetAdjust.SetAdjustResultEvent += execSetAdjust_SetAdjustResultEvent;
                execSetAdjust.SetAreaAdjustData(_outputCoefficientList, false);
                if (!CustomTransform.GetLanguageString("BusyUploadCoefs", Frm_CorrectionConfig.HsLangTable, out strInfo))
                {
                    strInfo = "正在上传校正系数,请稍候......";
                }
                SetProcCtrlText(strInfo, false);

                execSetAdjust.SetAdjustResultEvent -= execSetAdjust_SetAdjustResultEvent;
                #endregion
            }
            else
            {
                #region 系数上传（八代卡）
                // Correction mode is switched on for every sender port that carries coefficients
                // before the upload starts. It is switched off right after CoefUpload returns, and
                // CoefUpload returns once the upload has started, not when it has finished.
                SetCorrectionModeSwitch(true);  //开系数上传

                //多层亮度校正MultiLayerBrightCorrection,先上传灰阶
                if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
                {
                    bool isKeepConsis = false;
                    ReplyPackageResult uploadGrayRes = ReplyPackageResult.DataParsingFailure;
                    // _upLoadScanBdInfoDic must not be null in this branch, because Count is read
                    // without a check.
                    for (int i = 0; i < _upLoadScanBdInfoDic.Count; i++) //按屏id遍历
                    {
                        List<ScanBoardSelectedAreaInfo> upList = _upLoadScanBdInfoDic.ElementAt(i).Value;
                        CorrectionGlobal.CommonSend(
                            _serverProxy,
                            CorrectionGlobal.ScreenOperationMode,
                            new List<ILEDDisplayInfo>() { _ledDisplayInfo },
                            new List<PhysicalDisplayInfo>() { _phyDisplayInfo },
                            0,
                            _selectedPortName,
                            CorrectionGlobal.UploadGaryInfo,
                            new object[] { _multiLayerAreaCoefFileHeader.GrayScaleList, _multiLayerAreaCoefFileHeader.GrayIntervalList },
                            _isFullScreenSelected,
                            isKeepConsis,
                            upList,
                            (result) =>
                                 {
                                     uploadGrayRes = result.ReplyPackageResult;
                                     CloseProcessForm();
                                 },
                        Frm_CorrectionConfig.GetLanguageInfo("UploadGrayDcaleGrayscale"));


                    }
                    // The result check below reads uploadGrayRes as the completion callbacks left
                    // it once the progress form has returned. The callbacks close that form, so
                    // this line is where the method waits for them.
                    ShowProcessForm(Frm_CorrectionConfig.GetLanguageInfo("UploadGrayDcaleGrayscalePleaseWait"), true);
                    if (uploadGrayRes != ReplyPackageResult.Success)
                    {
                        ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("UploadGrayDcaleGrayscaleError") + uploadGrayRes.ToString(), string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                        SetCorrectionModeSwitch(false);
                        return;
                    }
                }

                CoefUpload(_correctionCoefDic, _coefUpload_CoefUploadPercentChanged, ResumeChanged, CoefUploadResultHandle);
                SetCorrectionModeSwitch(false);

                #endregion
            }

        }
#endif

        /// <summary>
        /// 开启和关闭系数上传开关
        /// </summary>
        /// <param name="isOpen"></param>
        private void SetCorrectionModeSwitch(bool isOpen)
        {

            List<string> senderPorts = new List<string>();
            // Collects the distinct communication ports of every screen that has coefficients, so
            // each sender is switched only once.
            for (int i = 0; i < _correctionCoefDic.Count; i++)
            {
                if (_correctionCoefDic.ElementAt(i).Value != null &&
                    _correctionCoefDic.ElementAt(i).Value.Count > 0)
                {
                    foreach (var t in _correctionCoefDic.Values.ElementAt(i))
                    {
                        string port = t.LedScreenInfo.screen.CommPortName;
                        if (!senderPorts.Contains(port))
                        {
                            senderPorts.Add(port);
                        }
                    }
                }

            }
            if (senderPorts.Count > 0)
            {
                //常规模式，常规校正
                if (_uploadMode == UploadMode.SerialPort && CorrectionGlobal.CorrectionCoefType == CoefType2.CommonCorrection)
                {
                    foreach (var senderPort in senderPorts)
                    {
                        CorrectionGlobal.CorrectionTransactor_SetCorrectionModeSwitch(_serverProxy, senderPort,
                            isOpen);
                    }
                }
                else
                {
                    foreach (var senderPort in senderPorts)
                    {
                        if (CorrectModeInfo.IsSupport(senderPort, _serverProxy))
                        {
                            CorrectionGlobal.CorrectionTransactor_SetCorrectionModeSwitch(_serverProxy, senderPort,
                                isOpen);
                        }
                    }
                }

            }
        }


        /// <summary>
        /// 系数上传
        /// </summary>
        /// <param name="coefDic"></param>
        /// <param name="coefUploadPercentChanged"></param>
        /// <param name="resumeChangedEventHandler"></param>
        /// <param name="coefUploadResultHandle"></param>
#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.cs holds fuller
        private void CoefUpload(Dictionary<byte, List<BaseCoef>> coefDic,
            CoefUploadPercentChangedEventHandler coefUploadPercentChanged,
            ResumeChangedEventHandler resumeChangedEventHandler,
            Action<ResultData> coefUploadResultHandle)
        {
            #region 多层亮度找到对应的上传策略，并配置FileHeader中的GrayIndexArray

            // The layer count is set on the shared upload implementation before the upload starts.
            // It is taken from the type of coefDic[0][0], so key 0 must exist and hold at least
            // one coefficient.
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
            {
                (SingleCoefUploadImpFactory.GetImplement(coefDic[0][0].GetCoefType(), CustomType.NotCustom) as MultiLayerBrightCorrectionSingleCoefUploadImp).MultiLayerCorrectionLayerCount =
                    CorrectionGlobal.GetMultiLayerCorrectionLayerCount(_multiLayerAreaCoefFileHeader.GrayScaleList);
            }


            #endregion

            // An existing uploader is reused, which keeps its UploadMode and any CustomType set
            // earlier. CustomType is only ever assigned SYVOTIX here and is never reset.
            if (_coefUpload == null)
            {
                _coefUpload = new CompositeCoefUpload();
                _coefUpload.UploadMode = CorrectionGlobal.CoefUploadMode;
            }
            #region 针对BOE,设置CustomType.
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrectionAdjust
                || CorrectionGlobal.CorrectionCoefType == CoefType2.AdjustCommonCorrection
                || (CorrectionGlobal.LayerEnum == MultiLayerCoefType.H_And_L_Layer && CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType))
            {
                _coefUpload.CustomType = CustomType.SYVOTIX;
            }
            #endregion

            // Handlers are added on every call. ExitCoefUpload removes only the default progress
            // handler and ResumeChanged.
            _coefUpload.CoefUploadPercentChanged += coefUploadPercentChanged;
            _coefUpload.ResumeChanged += resumeChangedEventHandler;
            _coefUpload.ServerProxy = _serverProxy;
            _coefUpload.InitCoef(coefDic);
            _coefUpload.SetUploadResultMethod(coefUploadResultHandle);
            _coefUpload.Start();
            ShowProcessForm(Frm_CorrectionConfig.GetLanguageInfo("UploadNow") + CorrectionGlobal.GetTipTag() + Frm_CorrectionConfig.GetLanguageInfo("CoefPleaseWait"), true, CancelCoefUpload);



        }
#endif
        #endregion //续传

        /// <summary>
        /// 系数设置成功后对机箱结果的处理
        /// </summary>
        /// <param name="isResult"></param>
        private void execSetAdjust_SetAdjustResultEvent(bool isResult)
        {
            ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("CofesUpload"
                                                                                  + (isResult
                                                                                      ? ("OK")
                                                                                      : ("Fail"))), "", MessageBoxButtons.OK,
                isResult ? MessageBoxIconType.OK : MessageBoxIconType.Information);

            CloseProcessForm(DialogResult.OK);
        }

        #region 亮暗线/点校正(旧)

        /// <summary>
        /// 系数上传完成后的处理，提示上传结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void DviUploader_CoefUploadCompleted(object sender, CoefUploadCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                DviUploader_CoefUploadCompletedDele del = DviUploader_CoefUploadCompleted;
                Invoke(del, new object[] { sender, e });
                return;
            }

            base.DviUploader_CoefUploadCompleted(sender, e);

            bool isSucceed = e.Result == CoefOperationResult.Succeed;
            ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("CofesUpload"
                                                                                  + (isSucceed
                                                                                      ? ("OK")
                                                                                      : ("Fail"))), "", MessageBoxButtons.OK,
                isSucceed ? MessageBoxIconType.OK : MessageBoxIconType.Information);
        }
        #endregion

        private void SendRestartCmdForLuwlumCoefficient(ILEDDisplayInfo ledDisplay)
        {
            // Does nothing unless cInfo is set. Every board listed for the selected area that has
            // ScanBdInfo receives a low-luminance enable command with no completion callback.
            if (cInfo != null)
            {
                var scanBdCoefficients = new List<SelectedAreaCoefs>();

                //获取选中区域的扫描板列表以上传低亮度系数
                SerialPortUploadCoefs.GetUploadScanBdCoefs(ledDisplay, cInfo, ref scanBdCoefficients);
                for (int i = 0; i < scanBdCoefficients.Count; i++)
                {
                    if (scanBdCoefficients[i].ScanBdInfo != null)
                    {
                        PackageRequestWriteData tempWriteData = TGProtocolParser.SetLowlumCorrectionOn(
                            this._selectedPortName,
                            scanBdCoefficients[i].ScanBdInfo.SenderIndex,
                            scanBdCoefficients[i].ScanBdInfo.PortIndex,
                            scanBdCoefficients[i].ScanBdInfo.ConnectIndex,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false,
                            true, CorrectType.LowBrightnessCorrect, null, null);
                        _serverProxy.SendRequestWriteData(tempWriteData);
                    }
                }
            }
        }
        #endregion //上传系数

        #region 固化系数按钮
        /// <summary>
        /// "固化系数按钮"点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void crystalButton_saveCoefs_Click(object sender, EventArgs e)
        {

            SaveCoefs();        //新版系数固化
        }


        #endregion

        #region 应用到其他界面

        /// <summary>
        /// 应用到所选择的区域按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_apply_Click(object sender, EventArgs e)
        {
            uC_SelectOperatedArea_applyOther.GetSelectedArea(out _applyAreaInfoList);

            if (_applyAreaInfoList == null || _applyAreaInfoList.Count == 0)
            {
                string strHint = "";
                if (!CustomTransform.GetLanguageString("SelOperateArea", Frm_CorrectionConfig.HsLangTable, out strHint))
                {
                    strHint = "请选择操作区域！";
                }
                ShowCustomMessageBox(ParentForm, strHint, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                // Areas are sent in order, and only the last one is tagged _Complete so the result
                // is reported once. The success flag is reset before the first send.
                _isApplySuccessful = true;
                for (int i = 0; i < _applyAreaInfoList.Count; i++)
                {
                    string strTag = "SetAreaAdjustMatrix";
                    if (i == _applyAreaInfoList.Count - 1)
                    {
                        strTag = "SetAreaAdjustMatrix_Complete";
                    }

                        //设置系数调整只需要已有矩阵作用转动角度，不需要效果变换矩阵
                        MatrixLibrary.Matrix matrixCoef = _adjustMatrix;
                       
                        // size is reset to 0 on each pass, so it always ends up as the
                        // Width*Height of the current board. For example, 128x64 gives 8192.
                        int size = 0;
                        if (size < _applyAreaInfoList[i].ScanBoardInfo.Width * _applyAreaInfoList[i].ScanBoardInfo.Height)
                        {
                            size = _applyAreaInfoList[i].ScanBoardInfo.Width *
                                   _applyAreaInfoList[i].ScanBoardInfo.Height;
                        }

                        // An area with no selected rectangles aborts the whole loop. Matrices
                        // already sent for earlier areas are not rolled back.
                        if (_applyAreaInfoList[i].SelectedRectInSB.Count > 0)
                        {
                            SetAreaAdjustMatrix(_applyAreaInfoList.Count, size, _applyAreaInfoList[i], matrixCoef, strTag);
                        }
                        else
                        {
                            CloseProcessForm(DialogResult.OK);
                            string msg; if (!CustomTransform.GetLanguageString("SelectedApplyArea", Frm_CorrectionConfig.HsLangTable, out msg))
                            {
                                msg = "选择应用区域！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "",
                                MessageBoxButtons.OK, MessageBoxIconType.Information);
                            return;
                        }

                }

                string hint = Frm_CorrectionConfig.GetLanguageInfo("SetParm");
                DialogResult dialogResult = SetProcCtrlText(hint, false);
            }
        }



#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.cs holds fuller
        private void linkLabel_applyToOther_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            panel_applyToOther.Visible = true;
        }
#endif
        #endregion
    }
}
