using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using System.Threading.Tasks;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.Message.Client;
using SyveTra.CorrectionProtocol;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.UI.CoefUploadNew;
using SyveTra.GigabitSystem.UI.NewCorrectionForms;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.PollingScannerRegister;
using SyveTra.GigabitSystem.Log;
using MatrixLibrary;
using RSG;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_StartUploadCoef : UC_CorrectionBase
    {
        #region 变量

        private ILEDDisplayInfo _ledDisplayInfo = null;
        private PhysicalDisplayInfo _phyDisplayInfo = null;

        //校正系数根据Dictionary存储，key对应ScreenIndex,Tstring为箱体信息,value为校正系数
        private Dictionary<byte, List<BaseCoef>> _correctionCoefDic = null;

        private bool _isFullScreenSelected = true;
        private Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> _upLoadScanBdInfoDic = null;

        private MultiLayerAreaCoefFileHeader _multiLayerAreaCoefFileHeader;

        private DynamicAreaCoefFileHeader _dynamicAreaCoefFileHeader;
        //选择屏类型
        public CoefType CurcoefType;

        //应用到其他区域时选中的区域
        private List<ScanBoardSelectedAreaInfo> _applyAreaInfoList;

        //是否区域上传
        private bool _isSubAreaUpload = false;

        private Dictionary<LedScreenInfo, List<List<ScanBoardSelectedAreaInfo>>> _subAreaForLargestMemoryListDic = null;

        //获取选中的模组列表信息
#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.UploadResult.cs holds fuller
        private Func<LedScreenInfo, List<ScanBoardSelectedAreaInfo>, Dictionary<byte, List<BaseCoef>>> _getMultiLayerCorrectionCoefs = null;
#endif
        //设置该接口是为了不改变原先的界面代码
        public void SetCorrectionCoefDic(Dictionary<byte, List<BaseCoef>> correctionCoefDic)
        {
            // Only the reference is stored. The batched upload removes empty entries from this
            // same dictionary, so the caller's dictionary changes too.
            _correctionCoefDic = correctionCoefDic;
        }

        /// <summary>
        /// 判断是否选择整屏公有属性
        /// </summary>
        public bool IsFullScreenSelected
        {
            get { return _isFullScreenSelected; }
            set { _isFullScreenSelected = value; }
        }

        /// <summary>
        /// 设置复合模式所有的上传屏信息，与区域生成函数保持一致(LedScreenInfo为Tstring)
        /// </summary>
        /// <param name="upLoadScanBdInfoDic"></param>
        public void SetUpLoadScanBdInfoDic(Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> upLoadScanBdInfoDic)
        {
            _upLoadScanBdInfoDic = upLoadScanBdInfoDic;
        }

        /// <summary>
        /// 设置文件头信息
        /// </summary>
        /// <param name="multiLayerAreaCoefFileHeader"></param>
        public void SetMultiLayerAreaCoefFileHeader(MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader)
        {
            _multiLayerAreaCoefFileHeader = multiLayerAreaCoefFileHeader;
        }

        public void SetDynamciAreaCoefFileHeader(DynamicAreaCoefFileHeader dynamicAreaCoefFileHeader)
        {
            _dynamicAreaCoefFileHeader = dynamicAreaCoefFileHeader;
        }

        public void SetSubAreaForLargestMemoryListDic(Dictionary<LedScreenInfo, List<List<ScanBoardSelectedAreaInfo>>> subAreaForLargestMemoryListDic)
        {
            _subAreaForLargestMemoryListDic = subAreaForLargestMemoryListDic;
        }

        public bool IsSubAreaUpload
        {
            get { return _isSubAreaUpload; }
            set { _isSubAreaUpload = value; }
        }

        public Func<LedScreenInfo, List<ScanBoardSelectedAreaInfo>, Dictionary<byte, List<BaseCoef>>> GetCorrectionCoefs
        {
            get { return _getMultiLayerCorrectionCoefs; }
            set { _getMultiLayerCorrectionCoefs = value; }
        }

        /// <summary>
        /// 要上传的校正系数信息
        /// </summary>
        private List<WriteCoefficientInfo> _uploadCoefsInfoList = null;
        [Browsable(false)]
        public List<WriteCoefficientInfo> UploadCoefsInfoList
        {
            get { return _uploadCoefsInfoList; }
            set { _uploadCoefsInfoList = value; }
        }

        public List<WriteCoefficientInfo> UploadLowLumCoefsInfoList { get; set; }

        /// <summary>
        /// CoefOutput模块的系数输出数据结构
        /// </summary>
        private List<OutputCoefficientInfo> _outputCoefficientList = null;

        /// <summary>
        /// 用于判断是否进入低亮度调整模式
        /// </summary>
        public bool isLowLumAdjust { get; set; } = false;

        /// <summary>
        /// CoefOutput模块的系数输出数据结构
        /// </summary>
        [Browsable(false)]
        public List<OutputCoefficientInfo> OutputCoefficientList
        {
            set { _outputCoefficientList = value; }
            get { return _outputCoefficientList; }
        }

        /// <summary>
        /// 调用GridView方法计算出的模组发送给后台的信息
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _scanBoardSelectedInfo = null;
        [Browsable(false)]
        public List<ScanBoardSelectedAreaInfo> ScanBoardSelectedInfo
        {
            set { _scanBoardSelectedInfo = value; }
            get { return _scanBoardSelectedInfo; }
        }

        /// <summary>
        /// 调整矩阵
        /// </summary>
        private Matrix _adjustMatrix = null;
        [Browsable(false)]
        public Matrix AdjustMatrix
        {
            get { return _adjustMatrix; }
            set { _adjustMatrix = value; }
        }

        /// <summary>
        /// 实际传输矩阵
        /// </summary>
        private Matrix _effectTranMatrix = null;
        [Browsable(false)]
        public Matrix EffectTranMatrix
        {
            get { return _effectTranMatrix; }
            set { _effectTranMatrix = value; }
        }

        public string HeadText
        {
            get { return seperatePanel_startUpload.Text; }
            set { seperatePanel_startUpload.Text = value; }
        }

        public string ApplyHeadText
        {
            get { return uC_SelectOperatedArea_applyOther.HeadText; }
            set { uC_SelectOperatedArea_applyOther.HeadText = value; }
        }

        #region 属性
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                // A null value is ignored and the previous display info is kept.
                if (value != null)
                {
                    _ledDisplayInfo = value;
                    uC_SelectOperatedArea_applyOther.LEDDisplayInfo = _ledDisplayInfo;
                }
            }
        }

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

        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                // Unlike the display setters, null is passed through to the area selector.
                _serverProxy = value;
                uC_SelectOperatedArea_applyOther.ServerProxy = _serverProxy;
            }
        }

        /// <summary>
        /// Set only by the upload button and cleared at the start of each save.
        /// </summary>
        private bool _isUploadedCoefs = false;      //是否上过校正系数标记（根据实际从硬件获取到的数据判定）
        [Browsable(false)]
        public bool IsUploadedCoefs
        {
            get { return _isUploadedCoefs; }
        }

        /// <summary>
        /// Starts true so an untouched panel does not block the next step.
        /// </summary>
        private bool _isSaveComplete = true;        //系数是否已经固化成功
        [Browsable(false)]
        public bool IsSaveComplete
        {
            get { return _isSaveComplete; }
        }

        private bool _isApplySuccessful = true;

        [Browsable(false)]
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                uC_SelectOperatedArea_applyOther.SelectedPortName = _selectedPortName;
                // When the port is known to the server, the selector's card type is derived from
                // that device's module ID.
                if (null != _serverProxy)
                {
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int modelId = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(modelId);
                        uC_SelectOperatedArea_applyOther.NsCardType = nsCardType;
                    }
                }
            }
        }

        #endregion
        #endregion

        #region 消息处理

        /// <summary>
        /// 当前上传的分区序号
        /// </summary>
        private int _nowSubAreaIndex = 0;

        private int _totalSubAreaCount = 0;

        #endregion

        #region 上传系数系列函数

        /// <summary>
        /// The setting is in seconds and is held here in milliseconds. For example, 30 in the
        /// configuration becomes 30000.
        /// </summary>
        private int _coefUploadMaxWaitTime = Convert.ToInt32(Nova.Lct.Framework.Common.Config.Config.GetSetting("CoefUploadMaxWaitTime")) * 1000; //读取上传系数最大等待时间（程序里是毫秒，配置文件和命令使用的是秒）
        private int _saveCount = 0;
        private BaseCoefUpload _coefUpload = null;
        private Frm_BreakpointResume frm_Breakpoint = null;
        #endregion

        #region 窗体和构造函数

        public UC_StartUploadCoef()
        {
            InitializeComponent();

            // Tells the base class this panel needs the computed correction results.
            _isNeedUploadCoef = true;   //表明上传校正系数界面需要获取计算的计算结果
        }

        public void UIShowHandle()
        {
        }

        public void SetUploadVisible(bool isVisible)
        {
            this.crystalButton_uploadCoef.Visible = isVisible;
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
        /// 界面卸载时释放资源，主要是关闭屏幕拓扑局容器界面窗体
        /// </summary>
        public void CloseScreenTopologyFrm()
        {
            // Closes the topology window opened by the area selector when this panel is unloaded.
            if (uC_SelectOperatedArea_applyOther != null)
            {
                uC_SelectOperatedArea_applyOther.DisposeLEDSelected();
            }
        }
        #endregion

        #region 存校正系数到Flash相关系列函数

        /// <summary>
        /// 存校正系数到Flash
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <param name="flashType"></param>
        /// <param name="isLast"></param>
        private void SaveCoefsToFlash(byte senderIndex, byte portIndex, ushort connectIndex,
           FlashType flashType, bool isLast)
        {
            // Only SPI and IIC flash are handled. The last board's request gets a _Complete tag so
            // RequestComplete can tell when the store ends.
            PackageRequestWriteData request = null;
            if (flashType == FlashType.SPIFlash)
            {
                string strTag = "SetCoefficientStore2SpiFlash";
                if (isLast)
                {
                    strTag = "SetCoefficientStore2SpiFlash_Complete";
                }

                request = TGProtocolParser.SetCoefficientStore2SpiFlash(_selectedPortName, senderIndex, portIndex, connectIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, 0, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            }
            else if (flashType == FlashType.IIcFlash)
            {
                string strTag = "SetCoefficientStore2IIcFlash";
                if (isLast)
                {
                    strTag = "SetCoefficientStore2IIcFlash_Complete";
                }

                request = TGProtocolParser.SetCoefficientStore2IIcFlash(_selectedPortName, senderIndex, portIndex, connectIndex,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, 0, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            }

            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 发送存结命令
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <param name="isLast"></param>
        /// <param name="coefTypeFlag"></param>
        private void SendCommonCmdSaveCoefficient(byte senderIndex, byte portIndex, ushort connectIndex, bool isLast, byte coefTypeFlag)
        {
            // Only the last request is tagged, so RequestComplete reacts once per save, and
            // intermediate replies with an empty tag are ignored there.
            string strTag = "";
            if (isLast)
            {
                strTag = "CommonCoef";
            }
            PackageRequestWriteData request = TGProtocolParser.SaveCoefficienceCommon(_selectedPortName, senderIndex, portIndex, connectIndex,
                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, coefTypeFlag, false, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            _serverProxy.SendRequestWriteData(request);
        }
        #endregion

        #region 请求完成事件

        /// <summary>
        /// Device replies may arrive off the UI thread, so they are re-run through Invoke before
        /// any control or message box is touched. The tag tells which command finished, and a
        /// _Complete suffix marks the last request of a batch.
        /// </summary>
#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.UploadResult.cs holds fuller
        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker Uploading = () => RequestComplete(packageRes, comRes, ackType, strTag, request);
                this.Invoke(Uploading);
            }
            else
            {
                if (ackType != AckResults.OK || comRes != CommResults.OK || packageRes != PackageResults.ok)
                {
                    SystemLogCtrl.Info(string.Format("RequestComplete Error!!!ackType：{0}，comRes：{1}，packageRes：{2}", ackType, comRes, packageRes));

                    string strMessage = string.Empty;
                    #region 数据处理

                    // A failed SPI store still sets _isSaveComplete to true so the workflow can go
                    // on. The message is cleared so the shared box below does not show it a second
                    // time.
                    if (strTag == "SetCoefficientStore2SpiFlash" || strTag == "SetCoefficientStore2SpiFlash_Complete")
                    {
                        CloseProcessForm(DialogResult.OK);
                        strMessage = Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradFail");
                        ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        _isSaveComplete = true; //固化失败也是进入下一步
                        strMessage = "";
                    }
                    else if (strTag == "SetCoefficientStore2IIcFlash" || strTag == "SetCoefficientStore2IIcFlash_Complete")
                    {
                        strMessage = Frm_CorrectionConfig.GetLanguageInfo("SaveFlashFail");
                        ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        _isSaveComplete = true; //固化失败也是进入下一步
                        strMessage = "";
                    }
                    else if (strTag == "SetCoefficientReloadFromSpiFlash" || strTag == "SetCoefficientReloadFromSpiFlash_Complete"
                        || strTag == "SetCoefficientReloadFromIIcFlash" || strTag == "SetCoefficientReloadFromIIcFlash_Complete")
                    {
                        strMessage = Frm_CorrectionConfig.GetLanguageInfo("RegainFail");
                    }
                    else if (strTag == "SetCoefficientInSpiFlashErase" || strTag == "SetCoefficientInSpiFlashErase_Complete"
                        || strTag == "SetCoefficientInIIcFlashErase" || strTag == "SetCoefficientInIIcFlashErase_Complete")
                    {
                        strMessage = Frm_CorrectionConfig.GetLanguageInfo("ClearFial");
                    }

                    // After the store branches clear their text, only the reload and erase
                    // failures still have a message to show here.
                    if (!string.Empty.Equals(strMessage))
                    {
                        ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    }

                    // A failed intermediate matrix request only records the failure here. The
                    // failure is reported when the request tagged _Complete arrives.
                    if (strTag == "SetAreaAdjustMatrix")
                    {
                        _isApplySuccessful = false;
                    }
                    else if (strTag == "SetAreaAdjustMatrix_Complete")
                    {
                        strMessage = "";
                        CloseProcessForm(DialogResult.OK);
                        if (!CustomTransform.GetLanguageString("ApplyToOtherErr", Frm_CorrectionConfig.HsLangTable, out strMessage))
                        {
                            strMessage = "应用到选择区域失败！";
                        }
                        ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    }
                    else if (strTag == "CommonCoef")
                    {
                        strMessage = Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradFail");
                        ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        _isSaveComplete = true; //固化失败也是进入下一步
                        strMessage = "";
                    }
                    #endregion
                }
                else
                {
                    string msg = string.Empty;
                    #region 数据处理

                    // Only the last SPI store request carries the _Complete tag. So the scanner
                    // state check and the final FinishCoefSaveEvent run once per save, and earlier
                    // successful store requests do nothing here.
                    if (strTag == "SetCoefficientStore2SpiFlash_Complete")
                    {
                        PollingScannerRegisterAccessor pollingScannerRegisterAccess = new PollingScannerRegisterAccessor(_serverProxy);
                        pollingScannerRegisterAccess.CheckOneScreenScannerState(_selectedPortName, _ledDisplayInfo, 240)
                            .Then(s =>
                            {
                                UploadCoefResType res = UploadCoefResType.Fail;
                                MessageBoxIconType iconType = MessageBoxIconType.OK;
                                // Success is decided by the scanner state check, not by the store
                                // request's acknowledgement alone.
                                if (s != CheckResult.Success)
                                {
                                    iconType = MessageBoxIconType.Error;
                                    _isSaveComplete = false;    //固化还是失败了
                                    msg = Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradFail");
                                }
                                else
                                {
                                    res = UploadCoefResType.Succeed;
                                    _isSaveComplete = true; //固化成功，进入下一步
                                    msg = Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradOK");
                                }

                                CloseProcessForm(DialogResult.OK);
                                ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, iconType);
                                if (FinishCoefSaveEvent != null)
                                {
                                    FinishCoefSaveEvent(this, new UploadCoefEventArgs() { UploadCoefRes = res });
                                }
                            });

                    }
                    else
                    {
                        if (strTag == "SetCoefficientStore2IIcFlash_Complete")
                        {
                            msg = Frm_CorrectionConfig.GetLanguageInfo("SaveFlashOK");
                            ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                            msg = "";
                            _isSaveComplete = true; //对应没有扫描板固化的，可直接进入下一步
                        }
                        else if (strTag == "SetCoefficientReloadFromSpiFlash_Complete" || strTag == "SetCoefficientReloadFromIIcFlash_Complete")
                        {
                            msg = Frm_CorrectionConfig.GetLanguageInfo("RegainOK");
                        }
                        else if (strTag == "SetCoefficientInSpiFlashErase_Complete" || strTag == "SetCoefficientInIIcFlashErase_Complete")
                        {
                            msg = Frm_CorrectionConfig.GetLanguageInfo("ClearOK");
                        }
                        //发送存结命令
                        else if (strTag == "CommonCoef")
                        {
                            // CommonCoef is only tagged on the last save request, so this runs
                            // once. The wait runs on a worker task so the UI thread is not held.
                            // The low-brightness restart command is sent only after that wait.
                            _isSaveComplete = true;
                            Task.Factory.StartNew(() =>
                            {
                                WaitAfterSaveCoef();
                            }).ContinueWith(t =>
                            {
                                if (CurcoefType == SyveTra.GigabitSystem.Common.CoefType.lowlum)
                                {
                                    SendRestartCmdForLuwlumCoefficient(this.LEDDisplayInfo);
                                }
                            });
                        }
                        // This is non-empty only for the reload and erase successes. The other
                        // tags show their own box or show none.
                        if (!msg.Equals(""))
                        {
                            ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                        }

                        // The outcome combines the last request's acknowledgement with
                        // _isApplySuccessful, which any earlier failed request in the same batch
                        // has cleared.
                        if (strTag == "SetAreaAdjustMatrix_Complete")
                        {
                            UploadCoefResType res = UploadCoefResType.Succeed;
                            if (!_isApplySuccessful)
                            {
                                if (!CustomTransform.GetLanguageString("ApplyToOtherErr", Frm_CorrectionConfig.HsLangTable, out msg))
                                {
                                    msg = "应用到选择区域失败！";
                                }
                                ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                                res = UploadCoefResType.Fail;
                            }
                            else
                            {
                                if (!CustomTransform.GetLanguageString("ApplyToOtherSuccessful", Frm_CorrectionConfig.HsLangTable, out msg))
                                {
                                    msg = "应用到选择区域成功！";
                                }

                                // Picks the largest scan board by width × height to poll before
                                // showing success. For example, 128×64 (8192) beats 64×64 (4096).
                                // On a tie, the first one found is kept.
                                ScanBoardRegionInfo maxBdInfo = new ScanBoardRegionInfo();
                                int size = 0;
                                foreach (ScanBoardSelectedAreaInfo areaInfo in _applyAreaInfoList)
                                {
                                    if (areaInfo.ScanBoardInfo.Width * areaInfo.ScanBoardInfo.Height > size)
                                    {
                                        size = areaInfo.ScanBoardInfo.Width * areaInfo.ScanBoardInfo.Height;
                                        maxBdInfo = areaInfo.ScanBoardInfo;
                                    }
                                }


                                PollingScannerRegisterAccessor PollingScannerRegisterAcc = new PollingScannerRegisterAccessor(_serverProxy);
                                PollingScannerRegisterAccessor.PackInfo packInfo = new PollingScannerRegisterAccessor.PackInfo();
                                packInfo.Com = _selectedPortName;
                                packInfo.Sender = maxBdInfo.SenderIndex;
                                packInfo.Port = maxBdInfo.PortIndex;
                                packInfo.Scanner = maxBdInfo.ConnectIndex;
                                PollingScannerRegisterAcc.ExcuteCheck(_serverProxy, packInfo, 200, 1000).Then(e =>
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    CloseProcessForm(DialogResult.OK);
                                    ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                                    res = UploadCoefResType.Succeed;
                                });


                            }

                            if (FinishCoefSaveEvent != null)
                            {
                                FinishCoefSaveEvent(this, new UploadCoefEventArgs() { UploadCoefRes = res });
                            }
                        }
                    }
                    #endregion
                }
            }
        }
#endif

        private delegate void WaitForSecondsDelegate();
        private void WaitAfterSaveCoef()
        {
            // Waits through CustomTransform.Delay(6000, 20) after the common save command before
            // closing the progress form and reporting.
            CustomTransform.Delay(6000, 20);
            CloseProcessForm(DialogResult.OK);
            // Reports success only if no failed reply has cleared the flag in the meantime.
            if (_isSaveComplete)
            {
                string msg = Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradOK");
                ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                //预留事件处理接口
                FinishCoefSaveEvent?.Invoke(this, new UploadCoefEventArgs() { UploadCoefRes = UploadCoefResType.Succeed });
            }
        }

        #endregion

        #region 其它使用到的函数

        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            base.UpdateLanguage(hsTable, hsProtocalTable);
            uC_SelectOperatedArea_applyOther.UpdateLanguage(hsTable, hsProtocalTable);
        }
        #endregion

        private void ShowResultHandle(ResultData result)
        {
            // Counts save results. In composite mode, when working screen by screen, only the last
            // screen's result is shown, and earlier ones are only logged. For example, with 3
            // screens, results 1 and 2 are logged and result 3 opens the message box.
            _saveCount++;

            //复合模式下，以屏为单位执行时进行特殊措施（不影响成熟的已存在产品）
            if (_upLoadScanBdInfoDic != null && _upLoadScanBdInfoDic.Count > 0
                && !_isFullScreenSelected && _upLoadScanBdInfoDic.Count != _saveCount)
            {
                SystemLogCtrl.Error("校正系数固化 >> " + result.ResultMsg);
            }
            else
            {
                CloseProcessForm();
                ShowCustomMessageBox(ParentForm, result.ResultMsg, "", MessageBoxButtons.OK, result.ReplyPackageResult == 0 ? MessageBoxIconType.OK : MessageBoxIconType.Error);
            }
        }

        #region 事件

        /// <summary>
        /// 界面系数上传完成时触发
        /// </summary>
        public event UploadCoefEventHandle FinishCoefSaveEvent;

        /// <summary>
        /// 上传校正系数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void crystalButton_uploadCoef_Click(object sender, EventArgs e)
        {
            // Start time for the total-duration log written in CoefUploadResultHandle.
            _datetime = DateTime.Now;

            //系数来源：直接使用数据库数据--从相应的校正界面获取   (必须点击下载从下位机获取数据)
            CorrectionGlobal.SourcesType = DataSourcesType.Database;

            // Set before the upload starts, so it is true even if the upload later fails.
            // SaveCoefs clears it again.
            _isUploadedCoefs = true;    //表明该界面已经发送过校正系数

            // The low-brightness path uploads straight from the coefficient lists and skips the
            // dictionary check, the port switching and the gray-scale steps. A CoefType other than
            // the two listed leaves both coefficient lists unset.
            if (isLowLumAdjust)
            {
                ThreadParameters stp = new ThreadParameters();
                stp.ledDisplayList = new List<ILEDDisplayInfo>();
                stp.ledDisplayList.Add(_ledDisplayInfo);
                stp.screenIndex = 0;
                switch (CurcoefType)
                {
                    case SyveTra.GigabitSystem.Common.CoefType.common:
                        stp.CurrCoefType = SyveTra.GigabitSystem.Common.CoefType.common;
                        stp.coefficientInfo = _uploadCoefsInfoList;
                        break;
                    case SyveTra.GigabitSystem.Common.CoefType.lowlum:
                        stp.CurrCoefType = SyveTra.GigabitSystem.Common.CoefType.lowlum;
                        stp.lowlumcoefficientInfo = UploadLowLumCoefsInfoList;
                        break;
                }
                StartUploadCoefsToHW(stp);
            }
            else
            {
                string msg = "";
                List<string> cmmPorts = null;
                try
                {
                    if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineDoc)
                    {
                        ExecSetAdjust execSetAdjust = new ExecSetAdjust(_serverProxy);
                        execSetAdjust.SetAdjustResultEvent += new ExecSetAdjust.SetAdjustHandler(execSetAdjust_SetAdjustResultEvent);
                        execSetAdjust.SetAreaAdjustData(_outputCoefficientList, false);
                        if (!CustomTransform.GetLanguageString("BusyUploadCoefs", Frm_CorrectionConfig.HsLangTable, out msg))
                        {
                            msg = "正在上传校正系数,请稍候......";
                        }
                        SetProcCtrlText(msg, false);
                    }
                    else
                    {
                        //增加保护，确保存在校正系数
                        //如果初始不存在系数则会出现异常
                        if (_correctionCoefDic == null || _correctionCoefDic.Count <= 0)
                        {
                            if (!CustomTransform.GetLanguageString("CoefficientIsNull", Frm_CorrectionConfig.HsLangTable, out msg))
                            {
                                msg = "上传系数为空!";
                            }
                            ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                            return;
                        }

                        //针对遇到的其他端口串口断开没及时打开问题处理
                        cmmPorts = GetComPort();
                        SetCorrectionModeSwitch(true, cmmPorts);

                        if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
                        {
                            // Gray-scale levels and intervals from the file header must reach the
                            // device before the coefficients. On failure the upload stops here.
                            object[] exArgs = new object[] { _multiLayerAreaCoefFileHeader.GrayScaleList, _multiLayerAreaCoefFileHeader.GrayIntervalList };
                            if (!SendGrayDcaleGrayscaleInf(exArgs, CorrectionGlobal.UploadGaryInfo))
                            {
                                SetCorrectionModeSwitch(false, cmmPorts);
                                return;
                            }
                        }
                        else if (CorrectionGlobal.CorrectionCoefType == CoefType2.DynamicCorrection)
                        {
                            object[] exArgs = new object[]{_dynamicAreaCoefFileHeader.MultiLayerNumber,
                                _dynamicAreaCoefFileHeader.DynamicNumber,(byte)_dynamicAreaCoefFileHeader.DynamicCorrectionColorMode,
                                _dynamicAreaCoefFileHeader.GrayIntervalListMultiLayer,_dynamicAreaCoefFileHeader.GrayIntervalListDynamic,
                                _dynamicAreaCoefFileHeader.GrayScaleListMultiLayer,_dynamicAreaCoefFileHeader.GrayScaleListDynamic};
                            if (!SendGrayDcaleGrayscaleInf(exArgs, CorrectionGlobal.UploadGaryInfoDynamic))
                            {
                                SetCorrectionModeSwitch(false, cmmPorts);
                                return;
                            }
                        }

                        // The number of batches is taken from the list under key 0. Every other
                        // non-empty list is indexed by the same row, so it needs at least that
                        // many entries.
                        var subScreenNum = 0;
                        List<BaseCoef> list_TmpBaseCoef;
                        _correctionCoefDic.TryGetValue(0, out list_TmpBaseCoef);
                        if (list_TmpBaseCoef != null) { subScreenNum = list_TmpBaseCoef.Count; }

                        //复合校正点调时，上传系数不是一次性的，而是根据相关的模组分批上传
                        SystemLogCtrl.Error("UC_StartUploadCoef >> crystalButton_uploadCoef_Click >> 上传屏体个数：" + subScreenNum);
                        if (subScreenNum > 1)
                        {
                            //1、对应复合（10屏）校正；2、30屏以上校正（特别是30屏以上）；
                            //3、第一种只会执行一次，第二种会根据屏的数量分批上传（一般一次10屏，最后是10屏或者是（一屏被拆分的情况），4个端口的卡会执行）
                            //一次是10屏
                            List<Dictionary<byte, List<BaseCoef>>> subDiclist = new List<Dictionary<byte, List<BaseCoef>>>();
                            _totalSubAreaCount = subScreenNum;
                            // Splits the coefficients into one dictionary per row. Entry h of each
                            // row dictionary holds the row-th coefficient of the h-th list. For
                            // example, 2 keys with 3 coefficients each give 3 dictionaries, each
                            // holding 2 single-item lists. The keys are positions (0, 1, …), not
                            // the source keys.
                            for (int row = 0; row < subScreenNum; row++)
                            {
                                Dictionary<byte, List<BaseCoef>> subDict = new Dictionary<byte, List<BaseCoef>>();
                                for (var h = 0; h < _correctionCoefDic.Count; h++)
                                {
                                    if (_correctionCoefDic.ElementAt(h).Value == null ||
                                        _correctionCoefDic.ElementAt(h).Value.Count == 0)
                                    {
                                        _correctionCoefDic.Remove(_correctionCoefDic.ElementAt(h).Key);
                                        h--;
                                    }
                                    else
                                        subDict.Add((byte)h, new List<BaseCoef>() { _correctionCoefDic.Values.ElementAt(h)[row] });

                                }

                                subDiclist.Add(subDict);
                            }

                            _nowSubAreaIndex = 0;
                            // _nowSubAreaIndex is 1-based and feeds the "(n/total)" progress text
                            // and the last-batch check in CoefUploadResultHandleNew.
                            for (int h = 0; h < subDiclist.Count; h++)
                            {
                                _nowSubAreaIndex = h + 1;
                                SystemLogCtrl.Error("UC_StartUploadCoef >> crystalButton_uploadCoef_Click >> 正在上传分区：" + _nowSubAreaIndex);
                                CoefUpload(subDiclist[h], _coefUpload_CoefUploadPercentChanged_New, ResumeChanged, CoefUploadResultHandleNew);
                            }
                        }
                        else
                        {
                            // A single screen uploads the whole dictionary in one go and reports
                            // through the non-batched handlers.
                            CoefUpload(_correctionCoefDic, _coefUpload_CoefUploadPercentChanged, ResumeChanged, CoefUploadResultHandle);
                        }

                        SetCorrectionModeSwitch(false, cmmPorts);
                    }
                }
                catch (Exception ex)
                {
                    if (!CustomTransform.GetLanguageString("UploadCoefException", Frm_CorrectionConfig.HsLangTable, out msg))
                    {
                        msg = "上传发生异常!";
                    }
                    ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    SystemLogCtrl.Error(ex.Message);
                    if (cmmPorts != null)
                    {
                        SetCorrectionModeSwitch(false, cmmPorts);
                    }
                }
            }
        }

        /// <summary>
        /// Same row-by-row batching as the click handler, with screenNum as the batch count.
        /// </summary>
        private void ComCoefUpload(int screenNum)
        {
            List<Dictionary<byte, List<BaseCoef>>> subDiclist = new List<Dictionary<byte, List<BaseCoef>>>();
            _totalSubAreaCount = screenNum;
            for (int row = 0; row < screenNum; row++)
            {
                Dictionary<byte, List<BaseCoef>> subDict = new Dictionary<byte, List<BaseCoef>>();
                for (var h = 0; h < _correctionCoefDic.Count; h++)
                {
                    if (_correctionCoefDic.ElementAt(h).Value == null ||
                        _correctionCoefDic.ElementAt(h).Value.Count == 0)
                    {
                        _correctionCoefDic.Remove(_correctionCoefDic.ElementAt(h).Key);
                    }
                    else
                        subDict.Add((byte)h, new List<BaseCoef>() { _correctionCoefDic.Values.ElementAt(h)[row] });

                }

                subDiclist.Add(subDict);
            }

            _nowSubAreaIndex = 0;

            for (int h = 0; h < subDiclist.Count; h++)
            {
                _nowSubAreaIndex = h + 1;
                SystemLogCtrl.Error("UC_StartUploadCoef >> crystalButton_uploadCoef_Click >> 正在上传分区：" + _nowSubAreaIndex);
                CoefUpload(subDiclist[h], _coefUpload_CoefUploadPercentChanged_New, ResumeChanged, CoefUploadResultHandleNew);
            }
        }

        /// <summary>
        /// Collects the distinct port names used by all coefficients, in first-seen order. Null or
        /// empty lists are skipped.
        /// </summary>
        private List<string> GetComPort()
        {
            List<string> list = new List<string>();
            for (int i = 0; i < _correctionCoefDic.Count; i++)
            {
                if (_correctionCoefDic.ElementAt(i).Value != null && _correctionCoefDic.ElementAt(i).Value.Count > 0)
                {
                    foreach (var item in _correctionCoefDic.Values.ElementAt(i))
                    {
                        string com = item.LedScreenInfo.screen.CommPortName;
                        if (!list.Contains(com))
                        {
                            list.Add(com);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Sends the gray-scale information that multi-layer and dynamic coefficient uploads depend
        /// on. It returns false when that send does not end in OK.
        /// </summary>
        private bool SendGrayDcaleGrayscaleInf(object[] exArgs, Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool> sendFunc)
        {
            ReplyPackageResult uploadResult = ReplyPackageResult.Failed;
            CorrectionGlobal.CommonSend(_serverProxy, CorrectionGlobal.ScreenOperationMode, new List<ILEDDisplayInfo> { _ledDisplayInfo },
             new List<PhysicalDisplayInfo> { _phyDisplayInfo }, 0, _selectedPortName,
             sendFunc,
             exArgs,
             (result) =>
             {
                 uploadResult = result.ReplyPackageResult;
                 CloseProcessForm();
             },
             Frm_CorrectionConfig.GetLanguageInfo("UploadGrayDcaleGrayscale"));

            ShowProcessForm(Frm_CorrectionConfig.GetLanguageInfo("UploadGrayDcaleGrayscalePleaseWait"), true);
            // The result is read after ShowProcessForm returns. If the callback has not set it by
            // then, Unknow counts as a failure and the upload is abandoned.
            if (uploadResult != ReplyPackageResult.Success)
            {
                ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("UploadGrayDcaleGrayscaleError") + uploadResult.ToString(),
                    string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }

            return true;
        }



        //设置校正下发开启关闭位
        private void SetCorrectionModeSwitch(bool isOpen, List<string> cmmPorts)
        {
            // With no ports, nothing is sent. Serial upload of common correction switches every
            // port. Otherwise only ports that CorrectModeInfo supports are switched, each after a
            // CustomTransform.Delay(1000, 2) call.
            if (cmmPorts.Count > 0)
            {
                if (CorrectionGlobal.CoefUploadMode == UploadMode.SerialPort && CorrectionGlobal.CorrectionCoefType == CoefType2.CommonCorrection)
                {
                    foreach (var item in cmmPorts)
                    {
                        CorrectionGlobal.CorrectionTransactor_SetCorrectionModeSwitch(_serverProxy, item, isOpen);
                    }
                }
                else
                {
                    foreach (var item in cmmPorts)
                    {
                        //不支持的端口不处理
                        if (CorrectModeInfo.IsSupport(item, _serverProxy))
                        {
                            CustomTransform.Delay(1000, 2);
                            CorrectionGlobal.CorrectionTransactor_SetCorrectionModeSwitch(_serverProxy, item, isOpen);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// For multi-layer and dynamic correction, the upload implementation is configured from
        /// coefDic[0][0]. So key 0 must exist and hold at least one coefficient.
        /// </summary>
        private void CoefUpload(Dictionary<byte, List<BaseCoef>> coefDic,
            CoefUploadPercentChangedEventHandler coefUploadPercentChanged, ResumeChangedEventHandler resumeChangedEventHandler,
            Action<ResultData> coefUploadResultHandle)
        {
            #region 适配470配置文件作为多层亮度校正系数

            if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
            {
                var temp = CoefUploadNew.SingleCoefUploadImp.SingleCoefUploadImpFactory.GetImplement(coefDic[0][0].GetCoefType(), CustomType.NotCustom)
                    as CoefUploadNew.SingleCoefUploadImp.MultiLayerBrightCorrectionSingleCoefUploadImp;
                temp.MultiLayerCorrectionLayerCount =
                    CorrectionGlobal.GetMultiLayerCorrectionLayerCount(_multiLayerAreaCoefFileHeader.GrayScaleList);
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.DynamicCorrection)
            {
                var temp = CoefUploadNew.SingleCoefUploadImp.SingleCoefUploadImpFactory.GetImplement(coefDic[0][0].GetCoefType(), CustomType.NotCustom)
                    as CoefUploadNew.SingleCoefUploadImp.DynamicCorrectionSingleCoefUploadImp;
                temp.DynamicNum = _dynamicAreaCoefFileHeader.DynamicNumber;
                temp.MultiLayerNum = _dynamicAreaCoefFileHeader.MultiLayerNumber;
            }

            #endregion

            // The upload object is reused across calls until ExitCoefUpload or ExitCoefUploadNew
            // sets it to null. After that, the next call builds a new one with the current upload
            // mode.
            if (_coefUpload == null)
            {
                _coefUpload = new CompositeCoefUpload();
                _coefUpload.UploadMode = CorrectionGlobal.CoefUploadMode;
            }
            if (CorrectionGlobal.CorrectionCoefType ==
                     CoefType2.MultiLayerBrightCorrectionAdjust ||
                    CorrectionGlobal.CorrectionCoefType == CoefType2.AdjustCommonCorrection ||
                    (CorrectionGlobal.LayerEnum == MultiLayerCoefType.H_And_L_Layer && CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType))
            {
                _coefUpload.CustomType = CustomType.SYVOTIX;
            }

            // Handlers are added on every call. The matching Exit method must remove the same
            // percentage handler, or an old handler stays attached to a reused instance.
            _coefUpload.CoefUploadPercentChanged += coefUploadPercentChanged;
            _coefUpload.ResumeChanged += resumeChangedEventHandler;
            _coefUpload.ServerProxy = _serverProxy;
            _coefUpload.InitCoef(coefDic);
            _coefUpload.SetUploadResultMethod(coefUploadResultHandle);

            // Upload starts before the progress form is shown. The form's cancel action stops the
            // upload through CancelCoefUpload.
            _coefUpload.Start();

            ShowProcessForm(Frm_CorrectionConfig.GetLanguageInfo("UploadNow") + CorrectionGlobal.GetTipTag() + Frm_CorrectionConfig.GetLanguageInfo("CoefPleaseWait"), true, CancelCoefUpload);
        }

        /// <summary>
        /// Cancel stops the upload first and then closes the progress form.
        /// </summary>
        private void CancelCoefUpload(object sender, EventArgs e)
        {
            ExitCoefUpload();
            CloseProcessForm();
        }

        /// <summary>
        /// Does nothing once the upload has stopped. Otherwise it detaches the single-upload
        /// handlers, stops the upload, and drops the instance.
        /// </summary>
#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.UploadResult.cs holds fuller
        private void ExitCoefUpload()
        {
            if (_coefUpload != null && !_coefUpload.IsStopped())
            {
                _coefUpload.CoefUploadPercentChanged -= _coefUpload_CoefUploadPercentChanged;
                _coefUpload.ResumeChanged -= ResumeChanged;
                _coefUpload.Stop();
                _coefUpload = null;
            }
        }
#endif

        /// <summary>
        /// Batched counterpart of ExitCoefUpload. It detaches the handler that shows the
        /// "(n/total)" batch counter.
        /// </summary>
        private void ExitCoefUploadNew()
        {
            if (_coefUpload != null && !_coefUpload.IsStopped())
            {
                _coefUpload.CoefUploadPercentChanged -= _coefUpload_CoefUploadPercentChanged_New;
                _coefUpload.ResumeChanged -= ResumeChanged;
                _coefUpload.Stop();
                _coefUpload = null;
            }
        }

        /// <summary>
        /// 断点续传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.UploadResult.cs holds fuller
        private ResultData ResumeChanged(object sender, ResumeChangedEventArgs e)
        {
            ResultData resultData = new ResultData();
            if (this.InvokeRequired)
                this.Invoke(new Action(() =>
                {
                    frm_Breakpoint = new Frm_BreakpointResume(e.SuccessData.Count, e.FailData, e.ServerProxy, e.BaseCoefUpload, e.UploadTypeImp, e.UploadStrategy);
                    frm_Breakpoint.ShowInTaskbar = false;
                    frm_Breakpoint.TopLevel = true;
                    frm_Breakpoint.UpdateLanguage();
                    frm_Breakpoint.ShowDialog(this.ParentForm);
                    resultData = frm_Breakpoint.resultData;
                }));
            return resultData;
        }

        private void _coefUpload_CoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            ResetProcessFormText(Frm_CorrectionConfig.GetLanguageInfo("UploadNow") + CorrectionGlobal.GetTipTag() + Frm_CorrectionConfig.GetLanguageInfo("CoefPleaseWait") + " (" + e.CurPercent.ToString() + "%)");
        }

        private void _coefUpload_CoefUploadPercentChanged_New(object sender, CoefUploadPercentChangedEventArgs e)
        {
            ResetProcessFormText(Frm_CorrectionConfig.GetLanguageInfo("UploadNow") + CorrectionGlobal.GetTipTag() + Frm_CorrectionConfig.GetLanguageInfo("CoefPleaseWait") + " (" + e.CurPercent.ToString() + "%) (" + _nowSubAreaIndex.ToString() + "/" + _totalSubAreaCount.ToString() + ")");
        }
#endif

        DateTime _datetime = DateTime.Now;
        /// <summary>
        /// Logs how long the upload took since the button was pressed, then tears down the upload
        /// and shows its result.
        /// </summary>
#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.UploadResult.cs holds fuller
        private void CoefUploadResultHandle(ResultData resultData)
        {
            var ts = CorrectionGlobal.DateDiff(_datetime, DateTime.Now);
            string s = string.Format("系数上传总共耗时：{0}", ts);
            SystemLogCtrl.Error(s);
            ExitCoefUpload();
            CloseProcessForm();
            ShowCustomMessageBox(ParentForm, resultData.ResultMsg, "", MessageBoxButtons.OK, resultData.ReplyPackageResult == 0 ? MessageBoxIconType.OK : MessageBoxIconType.Error);
        }

        private void CoefUploadResultHandleNew(ResultData resultData)
        {
            SystemLogCtrl.Error("UC_StartUploadCoef >> crystalButton_uploadCoef_Click >> 上传完成分区：" + _nowSubAreaIndex);
            ExitCoefUploadNew();
            CloseProcessForm();
            // When uploading in batches, a message appears only on a failure or when the last
            // batch finishes. For example, with 3 batches, successful batches 1 and 2 stay silent
            // and batch 3 reports.
            if (!resultData.ReplyPackageResult.Equals(ReplyPackageResult.Success) || _totalSubAreaCount.Equals(_nowSubAreaIndex))
            {
                ShowCustomMessageBox(ParentForm, resultData.ResultMsg, "", MessageBoxButtons.OK, resultData.ReplyPackageResult.Equals(ReplyPackageResult.Success) ? MessageBoxIconType.OK : MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// Completion can be raised off the UI thread, so it is re-invoked on it before the base
        /// handler runs.
        /// </summary>
        protected override void DviUploader_CoefUploadCompleted(object sender, CoefUploadCompletedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                DviUploader_CoefUploadCompletedDele dele = DviUploader_CoefUploadCompleted;
                this.Invoke(dele, new object[] { sender, e });
            }
            else
            {
                base.DviUploader_CoefUploadCompleted(sender, e);
            }
        }

        private void SendRestartCmdForLuwlumCoefficient(ILEDDisplayInfo ledDisplay)
        {
            // With no cInfo, nothing is sent. Otherwise low-brightness correction is switched on
            // for each scan board that has board information.
            if (this.cInfo != null)
            {
                List<SelectedAreaCoefs> lstSelectedArea = new List<SelectedAreaCoefs>();
                SerialPortUploadCoefs.GetUploadScanBdCoefs(ledDisplay, this.cInfo, ref lstSelectedArea);
                for (int i = 0; i < lstSelectedArea.Count; i++)
                {
                    if (lstSelectedArea[i].ScanBdInfo != null)
                    {
                        Nova.Message.Common.PackageRequestWriteData requestWriteData = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetLowlumCorrectionOn(
                            _selectedPortName, lstSelectedArea[i].ScanBdInfo.SenderIndex, lstSelectedArea[i].ScanBdInfo.PortIndex, lstSelectedArea[i].ScanBdInfo.ConnectIndex
                            , SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, true,
                            SyveTra.GigabitSystem.Common.CorrectType.Brightness, null, null);

                        _serverProxy.SendRequestWriteData(requestWriteData);
                    }
                }
            }
        }
#endif


        #endregion

#if UC_STARTUPLOADCOEF_COPY // repeats members that UC_StartUploadCoef.UploadResult.cs holds fuller
        private void execSetAdjust_SetAdjustResultEvent(bool isResult)
        {
            ShowCustomMessageBox(ParentForm, Frm_CorrectionConfig.GetLanguageInfo("CofesUpload" + (isResult ? "OK" : "Fail")),
                    "", MessageBoxButtons.OK, isResult ? MessageBoxIconType.OK : MessageBoxIconType.Error);
            CloseProcessForm(DialogResult.OK);
        }

        public void crystalButton_saveCoefs_Click(object sender, EventArgs e)
        {
            SaveCoefs();
        }

        /// <summary>
        /// 将调整矩阵应用到选中的其他区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_apply_Click(object sender, EventArgs e)
        {
            // The selection comes from the embedded area selector. An empty or null selection only
            // shows a prompt and sends nothing.
            uC_SelectOperatedArea_applyOther.GetSelectedArea(out _applyAreaInfoList);
            if (_applyAreaInfoList == null || _applyAreaInfoList.Count == 0)
            {
                string msg = "";
                if (!CustomTransform.GetLanguageString("SelOperateArea", Frm_CorrectionConfig.HsLangTable, out msg))
                {
                    msg = "请选择操作区域！";
                }
                ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else
            {
                // Reset before the batch, so only failures from this batch can mark it
                // unsuccessful.
                _isApplySuccessful = true;
                for (int i = 0; i < _applyAreaInfoList.Count; i++)
                {
                    string strTag = "SetAreaAdjustMatrix";
                    // The last area's request carries the _Complete tag, which triggers the final
                    // result handling in RequestComplete.
                    if (i == _applyAreaInfoList.Count - 1)
                    {
                        strTag = "SetAreaAdjustMatrix_Complete";
                    }
                    // The same adjustment matrix is sent to every selected area.
                    Matrix matrix = _adjustMatrix;
                    // maxSize starts at 0 on every pass, so it ends up as this area's own width ×
                    // height. For example, 64×32 gives 2048.
                    int maxSize = 0;
                    if (maxSize < _applyAreaInfoList[i].ScanBoardInfo.Width * _applyAreaInfoList[i].ScanBoardInfo.Height)
                    {
                        maxSize = _applyAreaInfoList[i].ScanBoardInfo.Width * _applyAreaInfoList[i].ScanBoardInfo.Height;
                    }
                    // An area with no selected rectangles stops the loop. Requests already sent
                    // for earlier areas in this loop are not withdrawn.
                    if (!(_applyAreaInfoList[i].SelectedRectInSB.Count > 0))
                    {
                        CloseProcessForm(DialogResult.OK);
                        string errMsg;
                        if (!CustomTransform.GetLanguageString("SelectedApplyArea", Frm_CorrectionConfig.HsLangTable, out errMsg))
                        {
                            errMsg = "选择应用区域！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, errMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return;
                    }
                    SetAreaAdjustMatrix(_applyAreaInfoList.Count, maxSize, _applyAreaInfoList[i], matrix, strTag);
                }
                string procMsg = Frm_CorrectionConfig.GetLanguageInfo("SetParm");
                SetProcCtrlText(procMsg, false);
            }
        }
#endif

        private void linkLabel_applyToOther_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            panel_applyToOther.Visible = true;
        }

        /// <summary>
        /// Save flags are reset first so a new save starts from "not complete". The save functions
        /// and their extra arguments are paired by index.
        /// </summary>
        public void SaveCoefs()
        {
            _saveCount = 0; //保存计数器重置

            _isUploadedCoefs = false;    //再次固化时初始化此标记
            _isSaveComplete = false;    //同上理由
            string msg = string.Empty;
            List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>> saveFuncList = null;
            List<object[]> exObjectList = null;
            Action<ResultData> resultAct = ShowResultHandle;

            #region 设置委托

            // Each coefficient type gets its own ordered list of save functions. A type not listed
            // leaves saveFuncList null.
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineFix)
            {
                msg = Frm_CorrectionConfig.GetLanguageInfo("BrightDarkLineFixCoefSaving");

                saveFuncList = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>();
                saveFuncList.Add(CorrectionGlobal.SaveBrightDarkLineFixCoefsToFlash);

                exObjectList = new List<object[]>();
                exObjectList.Add(new object[] { FlashType.SPIFlash, CoefStoreAreaType.applicationArea });
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection ||
                CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrectionAdjust ||
                CorrectionGlobal.CorrectionCoefType == CoefType2.AdjustCommonCorrection) //多层校正需要存储公共系数
            {
                msg = Frm_CorrectionConfig.GetLanguageInfo("MultiLayerBrightCorrectionCoefSaving");

                saveFuncList = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>();
                saveFuncList.Add(CorrectionGlobal.SaveMultiLayerCorrectionCoefsToFlash);
                saveFuncList.Add(CorrectionGlobal.SaveCommonCorrectionCoefsToFlash);

                exObjectList = new List<object[]>();
                exObjectList.Add(new object[] { FlashType.SPIFlash });
                exObjectList.Add(new object[] { FlashType.SPIFlash });
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.DynamicCorrection)
            {
                // Dynamic correction saves both the dynamic and the common coefficients but passes
                // no extra-argument list.
                msg = Frm_CorrectionConfig.GetLanguageInfo("DynamicCorrectionCoefSaving");

                saveFuncList = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>();
                saveFuncList.Add(CorrectionGlobal.SaveDynamicCorrectionCoefsToFlash);
                saveFuncList.Add(CorrectionGlobal.SaveCommonCorrectionCoefsToFlash);
            }//多层亮度校正非亮度场景使用公共亮度系数
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.CommonCorrection)
            {
                msg = Frm_CorrectionConfig.GetLanguageInfo("CommonCorrectionCoefSaving");

                saveFuncList = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>();
                saveFuncList.Add(CorrectionGlobal.SaveCommonCorrectionCoefsToFlash);

                exObjectList = new List<object[]>();
                exObjectList.Add(new object[] { FlashType.SPIFlash });
            }//低亮度校正功能固化
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.LowLumCorrection)
            {
                // Low-brightness saving stores the coefficients and then switches the
                // low-brightness function on, in that order.
                msg = Frm_CorrectionConfig.GetLanguageInfo("LowLumCorrectionCoefSaving");

                saveFuncList = new List<Func<ILCTServerBaseProxy, string, byte, byte, ushort, bool, object[], bool>>();
                saveFuncList.Add(CorrectionGlobal.SaveLowlumCorrectionCoefsToFlash);
                saveFuncList.Add(CorrectionGlobal.OpenLowlumEnable);
            }
            #endregion
            // In composite mode without full-screen selection, one save is sent per screen.
            // Single-screen mode uses the selected port, and other modes use each screen's own
            // port.
            if (_upLoadScanBdInfoDic != null && _upLoadScanBdInfoDic.Count > 0 && !_isFullScreenSelected)
            {
                for (int i = 0; i < _upLoadScanBdInfoDic.Count; i++)
                {
                    List<ScanBoardSelectedAreaInfo> selectedScanBoardInfo = _upLoadScanBdInfoDic.ElementAt(i).Value;
                    CorrectionGlobal.CommonSendEx(_serverProxy, CorrectionGlobal.ScreenOperationMode,
                        new List<ILEDDisplayInfo> { _ledDisplayInfo }, new List<PhysicalDisplayInfo> { _phyDisplayInfo }, 0,
                        CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single ? this._selectedPortName : _upLoadScanBdInfoDic.ElementAt(i).Key.screen.CommPortName,
                        saveFuncList, exObjectList, _isFullScreenSelected, selectedScanBoardInfo, resultAct,
                        Frm_CorrectionConfig.GetLanguageInfo("ButtonSave"));

                }
            }
            else
            {
                CorrectionGlobal.CommonSendEx(_serverProxy, CorrectionGlobal.ScreenOperationMode,
                    new List<ILEDDisplayInfo> { _ledDisplayInfo }, new List<PhysicalDisplayInfo> { _phyDisplayInfo }, 0,
                     this._selectedPortName, saveFuncList, exObjectList, _isFullScreenSelected, _scanBoardSelectedInfo, resultAct,
                     Frm_CorrectionConfig.GetLanguageInfo("ButtonSave"));
            }
            // The progress form is shown after all save requests are issued. Results then arrive
            // through ShowResultHandle.
            ShowProcessForm(msg, false);
        }
    }
}
