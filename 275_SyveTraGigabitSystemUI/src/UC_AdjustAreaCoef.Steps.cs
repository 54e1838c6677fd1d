using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Nova.Correct.QuickViewCorrect;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.CoefGetNew;
using SyveTra.GigabitSystem.UI.NewCorrectionForms.MultiLayerCoefAdjust;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using UC_LedInfo = SyveTra.LctCommon.LedScreenInfo;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 调整区域系数
    /// </summary>
    public partial class UC_AdjustAreaCoef : UC_CorrectionBase
    {
        /// <summary>
        /// 黑场箱体位置信息
        /// </summary>
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.cs holds fuller
        private ScannerCabinetCorrectLocationSize _scannerCabinetCorrectLocationSize;

        /// <summary>
        /// 回读系数管理者
        /// </summary>
         private MultiLayerCoefGetProcessor _coefGetProcessor;

        /// <summary>
        /// 所有多层系数集合【屏类型+系数集合】
        /// </summary>
        private Dictionary<string, Dictionary<byte, List<BaseCoef>>> _allMultiLayerCorrectionCoefDic;

        /// <summary>
        /// 屏幕信息
        /// </summary>
        private ILEDDisplayInfo _ledDisplayInfo = null;

        /// <summary>
        /// 头信息
        /// </summary>
        private string _headText = string.Empty;

        /// <summary>
        /// 通过所选对象回读的区域系数
        /// </summary>
        private List<WriteCoefficientInfo> _adjustAreaCoefs = null;

        /// <summary>
        /// 所选模块控制区域信息
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _adjustAreaInfoList = null;

        /// <summary>
        /// 是否上传完成
        /// </summary>
        private bool _isComplete = false;

        /// <summary>
        /// 用于计算开始调整后的校正系数
        /// </summary>
        private MultiLayerCoefAdjustMethod _multiLayerCoefAdjustMethod = new MultiLayerCoefAdjustMethod();

        /// <summary>
        /// 退出回读箱体ID标志位
        /// </summary>
        private bool _isExitReadID = false;

        private Dictionary<SyveTra.LctCommon.LedScreenInfo, List<ScanBoardSelectedAreaInfo>> _selectedDic = null;

        /// <summary>
        /// 获取行走模块的的系数
        /// </summary>
        private Dictionary<byte, List<BaseCoef>> _orginDic = null;
        /// <summary>
        /// 调整行走模块后的系数
        /// </summary>
        private Dictionary<byte, List<BaseCoef>> _adjustCoefsDic = null;

        /// <summary>
        /// 所选择的模块要最终上传的系数
        /// </summary>
        private Dictionary<byte, List<BaseCoef>> _multiLayerUploadCorrectionCoefDic = new Dictionary<byte, List<BaseCoef>>();
        private bool _isAdjustCoefsFailed = true;

        //gamma调节参数
        Tuple<double, double, double> gammaRanges;

        Dictionary<string, Tuple<double, double, double>> gammaAdjust = new Dictionary<string, Tuple<double, double, double>>();
        AsyncWork _asyncWork = null;

        /// <summary>
        /// 当前步骤
        /// </summary>
        private AdjustCoefsStep CurStep = AdjustCoefsStep.GetDestArea;

        /// <summary>
        /// 屏幕信息
        /// </summary>
        [Browsable(false)]
        public SyveTra.GigabitSystem.Common.ILEDDisplayInfo LEDDisplayInfo
        {
            get
            {
                return _ledDisplayInfo;
            }
            set
            {
                _ledDisplayInfo = value;
                if (_ledDisplayInfo != null)
                {
                    uc_DestSelect.LEDDisplayInfo = _ledDisplayInfo;
                    uc_AdjustMode.LEDDisplayInfo = _ledDisplayInfo;
                    uc_StartUploadCoefs.LEDDisplayInfo = _ledDisplayInfo;
                    uc_CoefsAdjust.LEDDisplayInfo = _ledDisplayInfo;
                }
            }
        }
#endif

        /// <summary>
        /// 服务器代理
        /// </summary>
        [Browsable(false)]
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            set
            {
                _serverProxy = value;
                if (uc_StartUploadCoefs != null)
                {
                    uc_StartUploadCoefs.ServerProxy = _serverProxy;
                }
                if (uc_AdjustMode != null)
                {
                    uc_AdjustMode.ServerProxy = _serverProxy;
                    uc_CoefsAdjust.ServerProxy = _serverProxy;
                }
            }
        }

#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.cs holds fuller
        [Browsable(false)]
        public string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            set
            {
                _selectedPortName = value;
                if (uc_StartUploadCoefs != null)
                {
                    uc_AdjustMode.SelectedPortName = _selectedPortName;
                    uc_StartUploadCoefs.SelectedPortName = _selectedPortName;
                    uc_CoefsAdjust.SelectedPortName = _selectedPortName;
                    // The card type comes from the equipment table entry for the port. If the port
                    // is not in the table, the card types keep their previous values.
                    if (_serverProxy != null)
                    {
                        if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                        {
                            int nModuleId = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                            NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(nModuleId);
                            uc_DestSelect.NsCardType = nsCardType;
                            uc_AdjustMode.HWCardType = nsCardType;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 完成设置事件
        /// </summary>
        public event EventHandler CompleteSettingEvent;

        /// <summary>
        /// 主动触发相关事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnCompleteSettingEvent(object sender, EventArgs e)
        {
            // The LED selection overlays are released before the completion event, so the listener
            // never sees them still open.
            uc_DestSelect.DisposeLEDSelected();
            uc_AdjustMode.DisposeLEDSelected();
            if (CompleteSettingEvent != null)
            {
                CompleteSettingEvent(sender, e);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_AdjustAreaCoef()
        {
            InitializeComponent();
            _isNeedUploadCoef = true;
        }

        /// <summary>
        /// 初始化UI
        /// </summary>
        private void InitUI()
        {
            uc_DestSelect.Parent = groupBox_container;
            uc_DestSelect.HeadText = _headText;
            uc_DestSelect.Dock = DockStyle.Fill;

            uc_DestSelect.SelectByPixelsEnable = false;//默认为以模组选择（单卡连接箱体，以及级联箱体）

            uc_DestSelect.EnableModPixelMode(false);//默认可以选择，全选时才会改变
            uc_DestSelect.EnableFullScreenMode(true);
            uc_DestSelect.Visible = true;

            uc_AdjustMode.Parent = groupBox_container;
            uc_AdjustMode.CompletedGetCoefsEvent += OnCompletedGetCoefsEvent;
            uc_AdjustMode.CompletedGetAdjustMatrixEvent += OnCompletedGetAdjustMatrixEvent;
            uc_AdjustMode.Dock = DockStyle.Fill;
            uc_AdjustMode.Visible = false;

            uc_CoefsAdjust.Parent = groupBox_container;
            uc_CoefsAdjust.AdjustMatrixChangedEvent += _ucCoefsAdjust_AdjustMatrixChangedEvent;
            uc_CoefsAdjust.LEDDisplayInfo = _ledDisplayInfo;
            uc_CoefsAdjust.Dock = DockStyle.Fill;
            uc_CoefsAdjust.Visible = false;

            uc_FinetuningCoef.Parent = groupBox_container;
            uc_FinetuningCoef.Dock = DockStyle.Fill;
            uc_FinetuningCoef.Visible = false;

            uc_StartUploadCoefs.Parent = groupBox_container;
            uc_StartUploadCoefs.Dock = DockStyle.Fill;
            uc_StartUploadCoefs.ServerProxy = _serverProxy;
            uc_StartUploadCoefs.SelectedPortName = _selectedPortName;
            uc_StartUploadCoefs.Visible = false;

            uC_CoefAdjustNew.Parent = groupBox_container;
            uC_CoefAdjustNew.Dock = DockStyle.Fill;
            uC_CoefAdjustNew.Visible = false;

            InitCoefTypeCombox();
        }

        /// <summary>
        /// 设置屏幕操作模式
        /// </summary>
        public void SetScreenOperationMode()
        {
            uc_DestSelect.SetScreenOperationMode();
        }
#endif

        #region 处理格式转换模块的事件
        /// <summary>
        /// 回读系数事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.cs holds fuller
        public void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            if ((Nova.Equipment.Protocol.TGProtocol.CoefficientOperateResults.BeginCalculate != e.Result))
            {
                string failToAdjust = "";
                if (!CustomTransform.GetLanguageString("FailToAdjustArea",Frm_CorrectionConfig.HsLangTable, out failToAdjust)) failToAdjust = "调整区域的系数预处理失败！";
                ShowCustomMessageBox(this.ParentForm,failToAdjust, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                SetProcCtrlEnable(false);
                CloseProcessForm(DialogResult.Cancel);
            }
            else
            {
                _adjustAreaCoefs = e.CoefsInfoList;

                // In Other mode, the read-back coefficients are uploaded to the hardware at once.
                // In the other modes, this step only ends and waits for the finetuning step.
                if (uc_AdjustMode.CoefsAdjustMode == UC_CoefAdjustMode.AdjustMode.Other)
                {
                    ThreadParameters threadParameters = new ThreadParameters();

                    threadParameters.ledDisplayList = new List<ILEDDisplayInfo>();
                    threadParameters.ledDisplayList.Add(_ledDisplayInfo);
                    threadParameters.screenIndex = 0;
                    threadParameters.coefficientInfo = e.CoefsInfoList;
                    threadParameters.IsShowProcessBar = true;

                    _isComplete = false;
                    StartUploadCoefsToHW(threadParameters);
                }
                else
                {
                    string success = "";
                    if (!CustomTransform.GetLanguageString("SuccessfulToAdjust",Frm_CorrectionConfig.HsLangTable, out success)) success = "调整区域的系数预处理完成，可以在下一步进行微调!";
                    ShowCustomMessageBox(this.ParentForm,success, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                    SetProcCtrlEnable(false);
                    CloseProcessForm(DialogResult.OK);
                }
            }
        }

        /// <summary>
        /// 行走模块停止计算时调用，系数获取方式为调整矩阵回读
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCompletedGetAdjustMatrixEvent(object sender, CompletedAdjustMatrixEventArgs e)
        {
            if (!e.Result)
            {
                string failToAdjust = "";
                if (!CustomTransform.GetLanguageString("FailToAdjustArea",Frm_CorrectionConfig.HsLangTable, out failToAdjust)) failToAdjust = "调整区域的系数预处理失败！";
                ShowCustomMessageBox(this.ParentForm,failToAdjust, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                SetProcCtrlEnable(false);
                CloseProcessForm(DialogResult.Cancel);
            }
            else
            {
                string success = "";
                if (!CustomTransform.GetLanguageString("SuccessfulToAdjust",Frm_CorrectionConfig.HsLangTable, out success)) success = "调整区域的系数预处理完成，可以在下一步进行微调!";
                ShowCustomMessageBox(this.ParentForm,success, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                SetProcCtrlEnable(false);
                CloseProcessForm(DialogResult.OK);

                uc_CoefsAdjust.SetCoefToColorManagerCtrl(e.CoefsInfoList, e.RefCoefsInfoList);
            }
        }

        /// <summary>
        /// 调整矩阵改变时，校正系数应用到刷新窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="matrix"></param>
        private void _ucCoefsAdjust_AdjustMatrixChangedEvent(object sender, MatrixLibrary.Matrix matrix)
        {
        }
#endif
        #endregion

        #region 处理格式转换模块的事件
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.cs holds fuller
        protected override void DviUploader_CoefUploadCompleted(object sender, CoefUploadCompletedEventArgs e)
        {
            // Upload completion can be raised from a worker thread, so the call is passed to the
            // UI thread before the base handler and the message box run.
            if (!this.InvokeRequired)
            {
                base.DviUploader_CoefUploadCompleted(sender, e);
                if (e.Result == CoefOperationResult.Succeed)
                {
                    string success = "";
                    if (!CustomTransform.GetLanguageString("SuccessfulToAdjust", Frm_CorrectionConfig.HsLangTable, out success)) success = "调整区域的系数预处理完成，可以在下一步进行微调!";
                    ShowCustomMessageBox(this.ParentForm, success, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                    SetProcCtrlEnable(false);
                    CloseProcessForm(DialogResult.OK);
                }
                else
                {
                    string failToAdjust = "";
                    if (!CustomTransform.GetLanguageString("FailToAdjustArea", Frm_CorrectionConfig.HsLangTable, out failToAdjust)) failToAdjust = "调整区域的系数预处理失败！";
                    ShowCustomMessageBox(this.ParentForm, failToAdjust, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                    SetProcCtrlEnable(false);
                    CloseProcessForm(DialogResult.Cancel);
                }
            }
            else
            {
                DviUploader_CoefUploadCompletedDele dele = new DviUploader_CoefUploadCompletedDele(DviUploader_CoefUploadCompleted);
                this.Invoke(dele, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 请求完成后的处理流程：上传系数成功后保存系数到Flash
        /// </summary>
        /// <param name="packageRes"></param>
        /// <param name="comRes"></param>
        /// <param name="ackType"></param>
        /// <param name="strTag"></param>
        /// <param name="request"></param>
        protected override void RequestComplete(Nova.Message.Common.PackageResults packageRes, Nova.IO.Port.CommResults comRes, SyveTra.GigabitSystem.Common.AckResults ackType, string strTag, Nova.Message.Common.PackageBase request)
        {
            base.RequestComplete(packageRes, comRes, ackType, strTag, request);
            if ((ackType == Common.AckResults.SuccussAck) && (comRes == CommResults.Success) && (PackageResults.ok == packageRes))
            {
                if (strTag == "SetAreaSpecifyCoefs_Complete")
                {
                    //当上传handle都返回成功后，开始保存系数到Flash(循环保存)
                    string strTagName = "SaveCoefsToFlash";
                    // Saves to flash one selected area at a time. Only the last request carries
                    // the "_Complete" tag, so the success message and closing the progress form
                    // happen once, when that reply arrives.
                    for (int screenIndex = 0; screenIndex < _adjustAreaInfoList.Count; screenIndex++)
                    {
                        if (screenIndex == _adjustAreaInfoList.Count - 1)
                        {
                            strTagName = "SaveCoefsToFlash_Complete";
                        }
                        // This waits before every save request, including the first, so N areas
                        // add about N times 3 seconds before the last save is sent.
                        CustomTransform.Delay(3000,20);
                        ScanBoardSelectedAreaInfo scanBoardSelectedInfo = _adjustAreaInfoList[screenIndex];

                        SaveCoefsToFlash(scanBoardSelectedInfo.ScanBoardInfo.SenderIndex,
                            scanBoardSelectedInfo.ScanBoardInfo.PortIndex,
                            scanBoardSelectedInfo.ScanBoardInfo.ConnectIndex, FlashType.SPIFlash, strTagName);
                    }
                }
                else if (strTag == "SaveCoefsToFlash_Complete")
                {
                    string success = "";
                    if (!CustomTransform.GetLanguageString("SuccessfulToAdjust",Frm_CorrectionConfig.HsLangTable, out success)) success = "调整区域的系数预处理完成，可以在下一步进行微调!";
                    ShowCustomMessageBox(this.ParentForm,success, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                    SetProcCtrlEnable(false);
                    CloseProcessForm(DialogResult.OK);
                }
            }
            else
            {
                if (strTag == "SetAreaSpecifyCoefs" || strTag == "SetAreaSpecifyCoefs_Complete"
                    || strTag == "SaveCoefsToFlash" || strTag == "SaveCoefsToFlash_Complete")
                {
                    // Any of the four upload or save tags can fail separately. _isComplete makes
                    // sure the failure box and closing of the progress form happen only once. The
                    // flag is cleared when an upload starts.
                    if (!_isComplete)
                    {
                        _isComplete = true;
                        string failToAdjust = "";
                        if (!CustomTransform.GetLanguageString("FailToAdjustArea", Frm_CorrectionConfig.HsLangTable, out failToAdjust)) failToAdjust = "调整区域的系数预处理失败！";
                        ShowCustomMessageBox(this.ParentForm,failToAdjust, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                        SetProcCtrlEnable(false);
                        CloseProcessForm(DialogResult.Cancel);
                    }
                }
            }
        }
#endif
        #endregion

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="hsTable"></param>
        /// <param name="hsProtocalTable"></param>
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.cs holds fuller
        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            string strLanguage = "";
            base.UpdateLanguage(hsTable, hsProtocalTable);
            //选调整块窗体UI显示文字
            if (!CustomTransform.GetLanguageString("SelAjustArea",hsTable, out strLanguage)) strLanguage = "选择要调整系数的区域";
            uc_DestSelect.HeadText = strLanguage;
            uc_DestSelect.UpdateLanguage(hsTable, hsProtocalTable);

            //选调整模式窗体UI显示文字
            if (!CustomTransform.GetLanguageString("SelAjustMode",hsTable, out strLanguage)) strLanguage = "选择调整系数的模式";
            uc_AdjustMode.HeadText = strLanguage;
            uc_AdjustMode.UpdateLanguage(hsTable, hsProtocalTable);

            uc_CoefsAdjust.UpdateLanguage(hsTable, hsProtocalTable);

            uC_CoefAdjustNew.UpdateLanguage(Frm_CorrectionConfig.LanguageFileName, Frm_CorrectionConfig.ProxyLangName);

            //应用和保存调整的系数UI显示文字
            if (!CustomTransform.GetLanguageString("ApplyAndSaveCoefs",hsTable, out strLanguage)) strLanguage = "应用及保存校正系数";
            uc_StartUploadCoefs.HeadText = strLanguage;
            if (!CustomTransform.GetLanguageString("SelApplyArea",hsTable, out strLanguage)) strLanguage = "选择要应用效果的区域";
            uc_StartUploadCoefs.ApplyHeadText = strLanguage;
            uc_StartUploadCoefs.UpdateLanguage(hsTable, hsProtocalTable);

            uc_FinetuningCoef.UpdateLanguage(hsTable, hsProtocalTable);
            if (CurStep == AdjustCoefsStep.Apply)
            {
                if (!CustomTransform.GetLanguageString("Finish", Frm_CorrectionConfig.HsLangTable, out strLanguage)) strLanguage = "完成";

            }
            else
            {
                //下一步按钮
                if (!CustomTransform.GetLanguageString("NextStep", Frm_CorrectionConfig.HsLangTable, out strLanguage)) strLanguage = "下一步";
            }
            crystalButton_nextStep.Text = strLanguage;

        }
#endif

        /// <summary>
        /// 隐藏所有子控件
        /// </summary>
        private void HideAllCtrl()
        {
            uc_DestSelect.Visible = false;
            uc_FinetuningCoef.Visible = false;
            uc_StartUploadCoefs.Visible = false;
            uc_AdjustMode.Visible = false;
            uc_CoefsAdjust.Visible = false;
            uc_StartUploadCoefs.Visible = false;
            label_CoefType.Visible = false;
            comboBox_CoefType.Visible = false;
            uC_CoefAdjustNew.Visible = false;

        }
        /// <summary>
        /// 下一步
        /// </summary>
        private void SetNextStep()
        {
            string errorMsg;
            string finishStr = CustomTransform.GetLanguageStringDefault("Finish", Frm_CorrectionConfig.HsLangTable, "完成");

            if (CurStep == AdjustCoefsStep.GetDestArea)
            {
                if (!uc_DestSelect.CheckUIValid(FunctionInterface.UC_AdjustAreaCoef, out errorMsg))
                {
                    ShowCustomMessageBox(this.ParentForm,errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }

                if (GetCoefType() == SyveTra.GigabitSystem.Common.CoefType.common)
                {
                    HideAllCtrl();
                    uc_AdjustMode.Visible = true;
                    uc_DestSelect.ShowLEDSelected(false);
                    crystalButton_lastStep.Visible = true;
                    CurStep = AdjustCoefsStep.GetCoefs;
                }
                //多层校正步骤
                else if (GetCoefType() == SyveTra.GigabitSystem.Common.CoefType.MultiLayer)
                {
                    CorrectionGlobal.SelectAdjustCoefType = SelectAdjustCoefType.MultiCoefType;
                    HideAllCtrl();
                    uC_CoefAdjustNew.Visible = true;
                    uc_DestSelect.ShowLEDSelected(false);
                    crystalButton_lastStep.Visible = true;
                    crystalButton_nextStep.Text = finishStr;
                    CurStep = AdjustCoefsStep.Adjust;
                    // The multi-layer path jumps straight to Adjust, and the next-step button
                    // reads "Finish". If no area is selected, it returns with the step already
                    // changed.
                    uC_CoefAdjustNew.UC_CoefAdjustNew_Init(CorrectionGlobal.MulitLayerNum[0]);
                    //获取点选数据
                    if (!GetSelectArea(out _selectedDic))
                        return;
                    //回读模块系数
                    GetCoefs();
                }
                else
                {
                    List<ScanBoardSelectedAreaInfo> selectedAreaInfo;
                    //获取点选数据
                    LEDDisplayInfo = _ledDisplayInfo;
                    uc_DestSelect.GetAllSBSelectedAreaInfo(out selectedAreaInfo);

                    HideAllCtrl();
                    ShowOnlyOne(uc_FinetuningCoef);
                    uc_DestSelect.ShowLEDSelected(false);

                    crystalButton_lastStep.Visible = true;
                    CurStep = AdjustCoefsStep.GetCoefs;
                    //回读箱体ID并在箱体微调界面显示出来
                    _isExitReadID = false;
                    Task tsk = new Task(() => GetScannerID(selectedAreaInfo));
                    tsk.Start();
                    tsk.ContinueWith(t => CloseProcessForm(DialogResult.OK));

                    SetProcCtrlText("", true);
                    // The finetuning control gets the same list object the task fills in. Its
                    // MrvID and location fields may still be empty at this point.
                    uc_FinetuningCoef.SelectedAreaInfo = selectedAreaInfo;
                }
            }
            else if (CurStep == AdjustCoefsStep.GetCoefs)
            {
                if (GetCoefType() == SyveTra.GigabitSystem.Common.CoefType.common)
                {
                    //得到区域调整信息
                    List<ScanBoardSelectedAreaInfo> listAdjustInfo = null;
                    uc_DestSelect.GetSelectedArea(out listAdjustInfo);
                    if (!uc_AdjustMode.CheckUIValid(out errorMsg))
                    {
                        ShowCustomMessageBox(this.ParentForm,errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                    _adjustAreaInfoList = listAdjustInfo;

                    uc_CoefsAdjust.SetAdjustArea(listAdjustInfo);
                    SetProcCtrlEnable(true);
                    //进行模块调整预处理，当是行走模块调整的时候，会在后面停止行走模块并计算系数(调整校正调整系数矩阵为单位矩阵)
                    uc_AdjustMode.GetAdjustAreaAdjustMatrix(listAdjustInfo);
                    if (!CustomTransform.GetLanguageString("BusyPreAdjustArea", Frm_CorrectionConfig.HsLangTable, out errorMsg)) errorMsg = "正在预处理要调整系数的区域校正数据，请稍后...";
                    DialogResult dr = SetProcCtrlText(errorMsg, false);
                    if (dr != DialogResult.OK) return;
                    HideAllCtrl();
                    uc_AdjustMode.ShowLEDSelected(false);

                    uc_StartUploadCoefs.ScanBoardSelectedInfo = listAdjustInfo;
                    //将设置的调整矩阵传给校正矩阵预览控件
                    uc_CoefsAdjust.LastAdjustMatrix = uc_AdjustMode.EffectTranMatrix;
                    uc_CoefsAdjust.Visible = true;
                    CurStep = AdjustCoefsStep.Adjust;
                }
                else
                {
                    //检查箱体大小设置是否正确
                    bool bt = uc_FinetuningCoef.SizeIsOK(out errorMsg);
                    if (!bt)
                    {
                        ShowCustomMessageBox(this.ParentForm,errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }
                    else
                    {
                        ShowOnlyOne(uc_StartUploadCoefs);
                        uc_StartUploadCoefs.OutputCoefficientList = new List<OutputCoefficientInfo>();

                        uc_StartUploadCoefs.CurcoefType = uc_FinetuningCoef.CurCoefType;
                        if (uc_FinetuningCoef.CurCoefType == SyveTra.GigabitSystem.Common.CoefType.common)
                        {
                            uc_StartUploadCoefs.UploadCoefsInfoList = uc_FinetuningCoef.GetData();
                        }
                        else
                        {
                            uc_StartUploadCoefs.UploadLowLumCoefsInfoList = uc_FinetuningCoef.GetData();
                        }
                    }
                    crystalButton_nextStep.Text = finishStr;
                    CurStep = AdjustCoefsStep.Apply;
                    return;
                }
            }
            else if (CurStep == AdjustCoefsStep.Adjust)
            {
                if (GetCoefType() == SyveTra.GigabitSystem.Common.CoefType.MultiLayer)
                {
                    OnCompleteSettingEvent(this, EventArgs.Empty);
                    return;
                }
                HideAllCtrl();
                uc_StartUploadCoefs.SetApplyToOtherVisible(true);
                uc_StartUploadCoefs.LEDDisplayInfo = _ledDisplayInfo;

                uc_StartUploadCoefs.SetUploadVisible(false);           //回读上传按钮
                uc_StartUploadCoefs.AdjustMatrix = uc_CoefsAdjust.LastAdjustMatrix;
                uc_StartUploadCoefs.EffectTranMatrix = uc_AdjustMode.EffectTranMatrix;
                uc_StartUploadCoefs.UploadCoefsInfoList = _adjustAreaCoefs;//保存的系数

                if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.WholeScreenSelect)
                {
                    // In whole-screen mode, the upload target is this display, with the list of
                    // areas chosen in the GetCoefs step.
                    uc_StartUploadCoefs.SetUpLoadScanBdInfoDic(new Dictionary<LctCommon.LedScreenInfo, List<ScanBoardSelectedAreaInfo>>() { { new UC_LedInfo() { lEDDisplayInfo = _ledDisplayInfo }, _adjustAreaInfoList } });
                }

                CorrectionGlobal.DataFileType = DataFileType.CorrectionDb;

                uc_StartUploadCoefs.Visible = true;
                // The handler is added each time this step is entered, so going back and forward
                // again subscribes it more than once.
                uc_StartUploadCoefs.FinishCoefSaveEvent += FinishCoefSaveEvent;
                CurStep = AdjustCoefsStep.Apply;
            }
            else if (CurStep == AdjustCoefsStep.Apply)
            {

                uc_StartUploadCoefs.CloseScreenTopologyFrm();
                OnCompleteSettingEvent(this, EventArgs.Empty);
                return;
            }

            // Only the Adjust branch falls through to this point, with CurStep now Apply; the
            // other branches have returned already. For a non-normal coefficient type it closes
            // the view at once.
            if (CurStep == AdjustCoefsStep.Apply)
            {
                if (GetCoefType() == SyveTra.GigabitSystem.Common.CoefType.common)
                {
                    CorrectionGlobal.CorrectionCoefType = CoefType2.CommonCorrection;
                    uc_StartUploadCoefs.CurcoefType = SyveTra.GigabitSystem.Common.CoefType.common;
                    crystalButton_nextStep.Text = finishStr;
                }
                else//低灰调节
                {
                    CorrectionGlobal.CorrectionCoefType = CoefType2.LowLumCorrection;
                    uc_StartUploadCoefs.CurcoefType = SyveTra.GigabitSystem.Common.CoefType.lowlum;
                    ShowOnlyOne(uc_StartUploadCoefs);
                    uc_StartUploadCoefs.CloseScreenTopologyFrm();
                    OnCompleteSettingEvent(this, EventArgs.Empty);
                }
            }
        }


        /// <summary>
        /// 获取点选数据
        /// </summary>
        /// <param name="selectedDic"></param>
        /// <returns></returns>
        private bool GetSelectArea(out Dictionary<UC_LedInfo, List<ScanBoardSelectedAreaInfo>> selectedDic)
        {
            selectedDic = null;
            string errorMsg;

            //得到区域调整信息
            bool bt = CheckGetDestAreaNew(out errorMsg);
            if (!bt)
            {
                ShowCustomMessageBox(this.ParentForm,errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return bt;
            }
            else
            {
                //得到区域调整信息
                if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.GridScreenSelect)
                    uc_DestSelect.GetSelectedArea(out selectedDic);
                else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.WholeScreenSelect)
                {
                    List<ScanBoardSelectedAreaInfo> listAdjustInfo = null;
                    uc_DestSelect.GetSelectedArea(out listAdjustInfo);
                    selectedDic = new Dictionary<UC_LedInfo, List<ScanBoardSelectedAreaInfo>>();
                    // In whole-screen mode, there is a single key for this display, with the
                    // selected port name attached.
                    selectedDic.Add(new UC_LedInfo() { lEDDisplayInfo = _ledDisplayInfo, screen = new OneScreenInfoOfSupperDisplay() { CommPortName = _selectedPortName } }, listAdjustInfo);
                }
            }
            return bt;
        }

        /// <summary>
        /// 判断区域选择是否合法
        /// </summary>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.cs holds fuller
        private bool CheckGetDestAreaNew(out string errorMsg)
        {
            return uc_DestSelect.CheckUIValid(FunctionInterface.UC_AdjustAreaCoef, out errorMsg);
        }

        /// <summary>
        /// 回读系数
        /// </summary>
        private void GetCoefs()
        {
            // A second call while a read-back is running stops it instead of starting a new one.
            // GetResult also calls ExitGet, so the next call starts fresh.
            if (_coefGetProcessor != null)
                ExitGet();
            else
            {
                Dictionary<UC_LedInfo, List<ScanBoardSelectedAreaInfo>> uploadInfo = _selectedDic;
                CoefType2 coefType2;
                if (CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
                {
                    coefType2 = CoefType2.MultiLayerBrightCorrectionAdjust;
                }
                else
                {
                    coefType2 = CoefType2.UnKnown;
                }
                _coefGetProcessor = new MultiLayerCoefGetProcessor { ServerProxy = _serverProxy, CommPort = _selectedPortName };
                _coefGetProcessor.SetGetResultMethod(GetResult);
                _coefGetProcessor.Init(uploadInfo, coefType2, CorrectionGlobal.SelectAdjustCoefType);
                _coefGetProcessor.Start();
                //显示进度条
                string langStr = "";
                if (CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
                {
                    langStr = CustomTransform.GetLanguageStringDefault("MultiLayerCoefFromFlash", Frm_CorrectionConfig.HsLangTable, "正在从Flash回读全灰阶系数，请稍后...");
                }
                else
                {
                    langStr = CustomTransform.GetLanguageStringDefault("CorrectTypeStrCommon", Frm_CorrectionConfig.HsLangTable, "正在回读校正系数，请稍后...");
                }
                ShowProcessForm(langStr, true, CancelCoefUpload);
            }
        }

        private void ExitGet()
        {
            if (_coefGetProcessor != null)
            {
                _coefGetProcessor.Stop();
                _coefGetProcessor = null;
            }
        }

        private void CancelCoefUpload(object sender, System.EventArgs e)
        {
            ExitGet();
            CloseProcessForm();
        }

        /// <summary>
        /// 回读结果通知
        /// </summary>
        /// <param name="resultData"></param>
        private void GetResult(ResultData resultData)
        {
            try
            {
                if (resultData.ReplyPackageResult == ReplyPackageResult.Success)
                {
                    _orginDic = resultData._allAdjustCoefsDic;
                    _allMultiLayerCorrectionCoefDic = resultData._allMultiLayerCorrectionCoefDic;
                    SetProcCtrlEnable(true);
                }
                else
                {
                    // If the control is no longer on a form, the message box is skipped, and the
                    // processor and the progress form are still closed below.
                    if (this.ParentForm != null)
                        ShowCustomMessageBox(this.ParentForm,resultData.ResultMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                //进度条窗口处理
                ExitGet();
                CloseProcessForm();
            }
            catch (Exception exp)
            {
                SystemLogCtrl.Error(exp.Message);
            }
        }

        /// <summary>
        /// 窗口关闭，通知退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void FrmProc_ExitEvent(object sender, EventArgs e)
        {
            _isExitReadID = true;
            //停止上载
            IsExitUpload = true;
            CloseProcessForm(DialogResult.Cancel);
        }
#endif

        /// <summary>
        /// 回读箱体ID
        /// </summary>
        /// <param name="selectedAreaInfo"></param>
        private void GetScannerID(object selectedAreaInfo)
        {
            try
            {
                ScannerIDInfo _scannerIDInfo;
                List<ScanBoardSelectedAreaInfo> areaInfo = (List<ScanBoardSelectedAreaInfo>)selectedAreaInfo;
                string str;
                if (!CustomTransform.GetLanguageString("strReadingData", Frm_CorrectionConfig.HsLangTable, out str)) str = "所有文件";
                string readID = "";
                if (_ledDisplayInfo == null)
                {
                    SystemLogCtrl.Info("_ledDisplayInfo == null");
                    return;
                }

                readID = Frm_CorrectionConfig.GetLanguageInfo("ReadingScannerID");
                ManualResetEvent _waitForScannerIDMetux = new ManualResetEvent(false);
                // Areas are read one after another with one shared event: Reset, send, then wait
                // for the callback's Set. A reply that comes after the timeout can still Set the
                // event and cut short the next wait.
                for (int i = 0; i < areaInfo.Count; i++)
                {
                    // FrmProc_ExitEvent sets this flag to stop reading. It is checked only between
                    // areas, so the current request still runs to its end.
                    if (_isExitReadID) break;
                    ScanBoardRegionInfo info = areaInfo[i].ScanBoardInfo;
                    // An area whose SenderIndex is byte.MaxValue has no sender to ask, so it is
                    // skipped and its progress percentage is not shown.
                    if (info.SenderIndex == byte.MaxValue)
                        continue;
                    {
                        _scannerIDInfo = new ScannerIDInfo();
                        // Progress uses integer division of (i+1)*100 by the count. For example,
                        // with 3 areas the steps are 33, 66 and 100.
                        int value = (i + 1) * 100 / areaInfo.Count;
                        ResetProcCtrlText(String.Format(readID + "{0}%", value), true);
                        PackageRequestReadData readRequest;
                        readRequest = TGProtocolParser.ReadScannerCabinetID(_selectedPortName, info.SenderIndex,
                       info.PortIndex, info.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       "ReadScannerCabinetID", null,
                          (sender, e) =>
                        {
                            PackageBase request = e.Request;
                            if (request != null)
                            {
                                if ((PackageResults.ok != request.PackResult) ||
                                    (CommResults.Success != request.CommResult) ||
                                    (request.AckCode != 0))
                                {
                                    // Once the control is disposed, the callback returns without
                                    // Set. The loop then waits out the full timeout for this
                                    // request.
                                    if (IsDisposed)
                                    {
                                        return;
                                    }

                                    SystemLogCtrl.Info(
                                        "回读箱体ID，硬件回包异常。");
                                }
                                else
                                {
                                    TGProtocolParser.ParseScannerCabinetID(
                                        (PackageRequestReadData)request,
                                        out _scannerIDInfo);
                                }
                            }
                            else
                            {
                                SystemLogCtrl.Info(
                                    "回读箱体ID，readRequest 为空。");
                            }
                            _waitForScannerIDMetux.Set();
                        });
                        _waitForScannerIDMetux.Reset();
                        _serverProxy.SendRequestReadData(readRequest);
                        // The wait is the command timeout plus one extra second. On timeout, or if
                        // no ID was parsed, the location-size read for this area is skipped as
                        // well.
                        if (!_waitForScannerIDMetux.WaitOne(
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT + 1000, false))
                        {
                            continue;
                        }
                        if (_scannerIDInfo == null)
                        {
                            continue;
                        }

                        info.IsHasMrvID = _scannerIDInfo.IsValid;
                        string mrvId = _scannerIDInfo.UserModeID;
                        info.MrvID = mrvId;
                        info.MrvIDObject = _scannerIDInfo;

                        //回读黑场位置
                        PackageRequestReadData readRequest1;
                        readRequest1 = TGProtocolParser.ReadScannerCabinetCorrectLocationSize(_selectedPortName, info.SenderIndex,
                       info.PortIndex, info.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       "", null,
                          (sender, e) =>
                          {
                              PackageBase request = e.Request;
                              if (request != null)
                              {
                                  if ((PackageResults.ok != request.PackResult) ||
                                      (CommResults.Success != request.CommResult) ||
                                      (request.AckCode != 0))
                                  {
                                      if (IsDisposed)
                                      {
                                          return;
                                      }

                                      SystemLogCtrl.Info(
                                          "回读位置信息，硬件回包异常。");
                                  }
                                  else
                                  {
                                      TGProtocolParser.ParseScannerCabinetCorrectLocationSize(
                                          (PackageRequestReadData)request,
                                          out _scannerCabinetCorrectLocationSize);
                                  }
                              }
                              else
                              {
                                  SystemLogCtrl.Info(
                                      "回读位置信息，readRequest 为空。");
                              }
                              _waitForScannerIDMetux.Set();
                          });
                        _scannerCabinetCorrectLocationSize = null;
                        _waitForScannerIDMetux.Reset();
                        _serverProxy.SendRequestReadData(readRequest1);
                        if (!_waitForScannerIDMetux.WaitOne(
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT + 1000, false))
                        {
                            continue;
                        }
                        if (_scannerCabinetCorrectLocationSize == null)
                        {
                            continue;
                        }
                        // The location values are copied field by field into
                        // info.CabinetCorrectLocationSize, so the shared
                        // _scannerCabinetCorrectLocationSize object can be replaced on the next
                        // read.
                        info.CabinetCorrectLocationSize.IsValid = _scannerCabinetCorrectLocationSize.IsValid;
                        info.CabinetCorrectLocationSize.StartCol = _scannerCabinetCorrectLocationSize.StartCol;
                        info.CabinetCorrectLocationSize.StartRow = _scannerCabinetCorrectLocationSize.StartRow;
                        info.CabinetCorrectLocationSize.Width = _scannerCabinetCorrectLocationSize.Width;
                        info.CabinetCorrectLocationSize.Height = _scannerCabinetCorrectLocationSize.Height;
                    }
                }
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error(e.Message);
            }
        }

        private void FinishCoefSaveEvent(object sender, UploadCoefEventArgs args)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    FinishCoefSaveEvent(sender, args);
                }));
            }
            else
            {
                if (args.UploadCoefRes == UploadCoefResType.Succeed)
                {
                    crystalButton_lastStep.Visible = false;
                }
            }
        }

        /// <summary>
        /// 上一步
        /// </summary>
        private void SetLastStep()
        {
            HideAllCtrl();

            string nextStep = CustomTransform.GetLanguageStringDefault("NextStep", Frm_CorrectionConfig.HsLangTable, "下一步");
            if (CurStep == AdjustCoefsStep.Apply)
            {
                crystalButton_nextStep.Text = nextStep;
                if (GetCoefType() == SyveTra.GigabitSystem.Common.CoefType.common)
                {
                    uc_CoefsAdjust.Visible = true;
                    CurStep = AdjustCoefsStep.Adjust;
                }
                else
                {
                    ShowOnlyOne(uc_FinetuningCoef);
                    CurStep = AdjustCoefsStep.GetCoefs;
                }
            }
            else if (CurStep == AdjustCoefsStep.Adjust)
            {
                //多层校正调整，切换到选择区域
                if (GetCoefType() == SyveTra.GigabitSystem.Common.CoefType.MultiLayer)
                {
                    crystalButton_nextStep.Text = nextStep;
                    crystalButton_lastStep.Visible = false;
                    label_CoefType.Visible = true;
                    comboBox_CoefType.Visible = true;
                    ShowOnlyOne(uc_DestSelect);
                    uc_DestSelect.Visible = true;
                    CurStep = AdjustCoefsStep.GetDestArea;
                }
                else
                {
                    uc_AdjustMode.Visible = true;
                    CurStep = AdjustCoefsStep.GetCoefs;
                }
            }
            else if (CurStep == AdjustCoefsStep.GetCoefs)
            {
                label_CoefType.Visible = true;
                // Going back to area selection shows the coefficient-type picker again, because
                // HideAllCtrl hid it when leaving that step.
                comboBox_CoefType.Visible = true;
                ShowOnlyOne(uc_DestSelect);
                uc_DestSelect.Visible = true;

                CurStep = AdjustCoefsStep.GetDestArea;
            }
            if (CurStep == AdjustCoefsStep.GetDestArea)
            {
                crystalButton_lastStep.Visible = false;
            }
        }
        private void ShowOnlyOne(System.Windows.Forms.Control control)
        {
            // Only these three panels are toggled, so the others must be hidden first with
            // HideAllCtrl. Panels are matched by Name, not by reference.
            System.Windows.Forms.Control[] ctrls = new System.Windows.Forms.Control[] { uc_FinetuningCoef, uc_DestSelect, uc_StartUploadCoefs };
            foreach (var ctrl in ctrls)
            {
                if (ctrl.Name == control.Name)
                {
                    ctrl.Visible = true;
                }
                else
                {
                    ctrl.Visible = false;
                }
            }

        }
        #region 窗口和子控件事件
        /// <summary>
        /// 窗口控件加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_AdjustAreaCoef_Load(object sender, EventArgs e)
        {
            InitUI();
            UpdateLanguage(Frm_CorrectionConfig.HsLangTable, Frm_CorrectionConfig.HsProtocalTable);

            crystalButton_lastStep.Visible = false;

            // The area-selection control is disposed explicitly when this control is disposed,
            // after its LED selection has been released.
            Disposed += UC_AdjustAreaCoef_Disposed;
        }

#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.cs holds fuller
        void UC_AdjustAreaCoef_Disposed(Object sender, EventArgs e)
        {
            uc_DestSelect.DisposeLEDSelected();
            uc_DestSelect.Dispose();
        }

        /// <summary>
        /// 下一步按钮事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_nextStep_Click(object sender, EventArgs e)
        {
            SetNextStep();
        }

        /// <summary>
        /// 上一步按钮事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_lastStep_Click(object sender, EventArgs e)
        {
            SetLastStep();
        }

        /// <summary>
        /// 重新开始按钮事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_restart_Click(object sender, EventArgs e)
        {
            HideAllCtrl();
            uc_StartUploadCoefs.CloseScreenTopologyFrm();

            uc_FinetuningCoef.CloseFrmSelectOnScreen();
            OnCompleteSettingEvent(this, EventArgs.Empty);

        }
        public void UC_AdjustAreaCoef_KeyUp(object sender, KeyEventArgs e)
        {
            uc_DestSelect.UC_SelectOperatedArea_KeyUp(sender, e);
        }
        public void UC_AdjustAreaCoef_KeyDown(object sender, KeyEventArgs e)
        {
            uc_DestSelect.UC_SelectOperatedArea_KeyDown(sender, e);
        }
#endif
        #endregion

        #region comboBox_CoefType        
        /// <summary>
        /// 初始化系数类型下拉框
        /// </summary>
        private void InitCoefTypeCombox()
        {
            string normalCoef = CustomTransform.GetLanguageStringDefault("CorrectTypeStrCommon", Frm_CorrectionConfig.HsLangTable, "正常系数");
            string lowlumCoef = CustomTransform.GetLanguageStringDefault("CorrectTypeStrLow", Frm_CorrectionConfig.HsLangTable, "低灰系数");
            string multiLayerCoef = CustomTransform.GetLanguageStringDefault("MultiLayerCoef", Frm_CorrectionConfig.HsLangTable, "全灰阶系数");
            comboBox_CoefType.Items.Clear();
            comboBox_CoefType.Items.Add(normalCoef);
            comboBox_CoefType.Items.Add(lowlumCoef);
            // The upload layer standard is read from the hardware before the multi-layer item is
            // offered. It is done here, so it runs again each time the combobox is rebuilt.
            if (CorrectionGlobal.MultiLayerCorrectionIsSupport)
            {
                //设置上传层标准
                CorrectionGlobal.MultiLightLayers_scan = CorrectionGlobal.GetUploadLayer(_serverProxy, _selectedPortName, LEDDisplayInfo);
                comboBox_CoefType.Items.Add(multiLayerCoef);
            }

            if (comboBox_CoefType.Items.Count > 0)
            {
                comboBox_CoefType.SelectedIndex = 0;
            }

            InitUCDestSelectVis(GetCoefType());
        }

        /// <summary>
        /// The combobox index maps to the item order added in InitCoefTypeCombox. Index 2 exists
        /// only when multi-layer is supported, and -1 falls back to normal.
        /// </summary>
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.cs holds fuller
        private CoefType GetCoefType()
        {
            CoefType coefType;
            switch (comboBox_CoefType.SelectedIndex)
            {
                case 0:
                    coefType = CoefType.common;
                    break;
                case 1:
                    coefType = CoefType.lowlum;
                    break;
                case 2:
                    coefType = CoefType.MultiLayer;
                    break;
                default:
                    coefType = CoefType.common;
                    break;
            }

            return coefType;
        }

        /// <summary>
        /// 初始化选择区域控件显示
        /// </summary>
        /// <param name="coef"></param>
        private void InitUCDestSelectVis(CoefType coef)
        {
            if (coef == CoefType.common || coef == CoefType.MultiLayer)
            {
                uc_DestSelect.SelectByPixelsEnable = true;
                uc_DestSelect.EnableModPixelMode(true);
            }
            else
            {
                uc_DestSelect.SelectByPixelsEnable = false;
                uc_DestSelect.EnableModPixelMode(false);
            }
        }

        private void comboBox_CoefType_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitUCDestSelectVis(GetCoefType());
        }
#endif
        #endregion

        #region 多层调整校正系数处理
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.cs holds fuller
        internal void AdjustCoefs(int currentLayer, MultiLayerCoefType layerEnum)
        {
            if (!BeforeAdjustWorkChecked(currentLayer, layerEnum))
                return;
            _asyncWork = new AsyncWork(bWorker_DoWork_Adjust, bWorker_RunWorkerCompleted_Adjust); //异步模式
            _asyncWork.Start();
        }

        private bool BeforeAdjustWorkChecked(int currentLayer, MultiLayerCoefType layerEnum)
        {
            if (CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
            {
                // Multi-layer adjustment needs the read-back dictionary that GetResult fills.
                // Without it, the user is told to read the coefficients first.
                if (_allMultiLayerCorrectionCoefDic == null || _allMultiLayerCorrectionCoefDic.Count == 0)
                {
                    string langStr = CustomTransform.GetLanguageStringDefault("GetCorrectCoef", Frm_CorrectionConfig.HsLangTable, "请获取校正系数");
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, langStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return false;
                }
            }

            //调整转换
            gammaRanges = uC_CoefAdjustNew.GetAdjustRange();
            // Brightness ranges are stored per layer number, and colour and combined ranges under
            // one fixed key each. Later adjustments overwrite earlier ones with the same key.
            if (layerEnum == MultiLayerCoefType.L_Layer)
            {
                gammaAdjust["bright" + currentLayer.ToString()] = gammaRanges;
            }
            else if (layerEnum == MultiLayerCoefType.H_Layer)
            {
                gammaAdjust["chroma"] = gammaRanges;
            }
            else
            {
                gammaAdjust["all"] = gammaRanges;
            }
            uC_CoefAdjustNew.GammaAdjust = gammaAdjust;
            return true;
        }
#endif

        void bWorker_DoWork_Adjust(object sender, DoWorkEventArgs e)
        {
            string langStr = "";
            if (CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
            {
                langStr = CustomTransform.GetLanguageStringDefault("MultiLayerCoefAdjusting", Frm_CorrectionConfig.HsLangTable, "正在调整全灰阶校正系数，请稍后......");
            }
            // This BeginInvoke is posted before the work below starts, so it runs ahead of the
            // completion handler's post. The control is disabled and the progress text shown
            // while, or after, the coefficients are adjusted.
            this.BeginInvoke(new Action(() =>
            {
                this.Enabled = false;
                SetProcCtrlText(langStr, false);
            }));
            try
            {
                // The upload dictionary is cleared before each run. The combined H_And_L_Layer
                // branch then accumulates the brightness and colour results into it, one after the
                // other.
                _multiLayerUploadCorrectionCoefDic.Clear();
                //全灰阶调节
                if (CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
                {
                    string strType = "";
                    // For a single layer, ResetProperty replaces _adjustCoefsDic with a deep copy
                    // of the stored coefficients for that type. The adjustment is then applied to
                    // that fresh copy, never to the copy left by an earlier adjustment.
                    if (CorrectionGlobal.LayerEnum != MultiLayerCoefType.H_And_L_Layer)
                    {
                        if (CorrectionGlobal.LayerEnum == MultiLayerCoefType.H_Layer)
                        {
                            CorrectionGlobal.CorrectionCoefType = CoefType2.AdjustCommonCorrection;
                            strType = "AdjustCommonCorrection";
                            ResetProperty(strType);
                        }
                        else if (CorrectionGlobal.LayerEnum == MultiLayerCoefType.L_Layer)
                        {
                            CorrectionGlobal.CorrectionCoefType = CoefType2.MultiLayerBrightCorrectionAdjust;
                            strType = "MultiLayerBrightCorrectionAdjust";
                            ResetProperty(strType);
                        }
                        _multiLayerCoefAdjustMethod.AreaCorrectionCoefAdjust(_multiLayerUploadCorrectionCoefDic, _adjustCoefsDic, gammaRanges, CorrectionGlobal.LayerEnum, strType);
                    }
                    else
                    {
                        // Exceptions in the combined branch are passed on to the outer handler,
                        // which records the run as failed. A failure partway
                        // through leaves only the brightness half in the upload dictionary.
                        try
                        {
                            //1.亮度系数调整
                            CorrectionGlobal.CorrectionCoefType = CoefType2.MultiLayerBrightCorrectionAdjust;
                            strType = "MultiLayerBrightCorrectionAdjust";
                            ResetProperty(strType);
                            _multiLayerCoefAdjustMethod.AreaCorrectionCoefAdjust(_multiLayerUploadCorrectionCoefDic, _adjustCoefsDic, gammaRanges, MultiLayerCoefType.L_Layer, strType);
                            Thread.Sleep(1500);
                            //2.色彩系数调整
                            CorrectionGlobal.CorrectionCoefType = CoefType2.AdjustCommonCorrection;
                            strType = "AdjustCommonCorrection";
                            ResetProperty(strType);
                            _multiLayerCoefAdjustMethod.AreaCorrectionCoefAdjust(_multiLayerUploadCorrectionCoefDic, _adjustCoefsDic, gammaRanges, MultiLayerCoefType.H_Layer, strType);
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                        finally
                        {
                            // The layer setting is forced back to H_And_L_Layer even on failure.
                            // The completed handler checks it to decide whether to upload the
                            // accumulated dictionary or only _adjustCoefsDic.
                            CorrectionGlobal.LayerEnum = MultiLayerCoefType.H_And_L_Layer;
                        }
                    }
                }
                _isAdjustCoefsFailed = false;
            }
            catch (Exception exp)
            {
                SystemLogCtrl.Error(exp.Message);
                _isAdjustCoefsFailed = true;
            }
        }

        void bWorker_RunWorkerCompleted_Adjust(object sender, RunWorkerCompletedEventArgs e)
        {
            // The completion handler may not run on the UI thread, so a new thread posts the work
            // through BeginInvoke. Closing the progress form and re-enabling the control then
            // happens asynchronously, possibly after the upload control below is already set up.
            new Thread(new ThreadStart(() => this.BeginInvoke(new Action(() =>
            {
                CloseProcessForm(DialogResult.OK);
                this.Enabled = true;
            })))).Start();

            if (!_isAdjustCoefsFailed)
            {
                try
                {
                    uc_StartUploadCoefs.SetApplyToOtherVisible(false);
                    uc_StartUploadCoefs.IsUseExtendScreen = _isUseExtendScreen;
                    // The combined run accumulates both layers in
                    // _multiLayerUploadCorrectionCoefDic. A single-layer run leaves its result in
                    // _adjustCoefsDic, so the two cases read from different dictionaries.
                    if (CorrectionGlobal.LayerEnum == MultiLayerCoefType.H_And_L_Layer && CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
                    {
                        uc_StartUploadCoefs.SetCorrectionCoefDic(_multiLayerUploadCorrectionCoefDic);
                    }
                    else
                    {
                        uc_StartUploadCoefs.SetCorrectionCoefDic(_adjustCoefsDic);
                    }
                    uc_StartUploadCoefs.SetUpLoadScanBdInfoDic(_selectedDic);
                    uc_StartUploadCoefs.IsFullScreenSelected = uc_DestSelect.GetCurrentSelectType() == AreaSelectType.FullScreen;
                    uc_StartUploadCoefs.UIShowHandle();
                    _isAdjustCoefsFailed = false;
                }
                catch (Exception exp)
                {
                    SystemLogCtrl.Error(exp.Message);
                    _isAdjustCoefsFailed = true;
                }
            }
            // UploadCoef spins until _asyncWork becomes null, so clearing it here is what releases
            // a waiting script call. If this handler never runs, that wait never ends.
            if (_asyncWork != null)
            {
                _asyncWork.Stop();
                _asyncWork = null;
            }

            // Controls.Find matches by Name, and the designer names this control
            // "uC_CoefAdjustNew" with a capital C; the string lookup must match that Name exactly,
            // or Find returns an empty array and indexing [0] throws. This handler has no
            // try/catch around this step.
            var list = this.Controls.Find("uc_CoefAdjustNew", true)[0] as UC_CoefAdjustNew;
            list.ReturnAdjustCoefsResult(_isAdjustCoefsFailed);
        }

#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.cs holds fuller
        private void ResetProperty(string key)
        {
            Dictionary<byte, List<BaseCoef>> value;
            // TryGetValue leaves value null when the key is missing. SetUploadDynamicDic then
            // throws while enumerating it, and the adjust worker catches that and records the run
            // as failed.
            _allMultiLayerCorrectionCoefDic.TryGetValue(key, out value);
            SetUploadDynamicDic(value);
        }
        /// <summary>
        /// Deep copy through BinaryFormatter serialization. T and everything it references must be
        /// marked [Serializable], or Serialize throws. A null input returns default(T) without
        /// serializing.
        /// </summary>
        T DeepCopyT<T>(T obj)
        {
            if (obj == null) { return default(T); }

            object tmp;

            using (MemoryStream memoryStream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(memoryStream, obj);
                memoryStream.Seek(0, SeekOrigin.Begin);
                tmp = formatter.Deserialize(memoryStream);
                memoryStream.Close();
            }

            T result = (T)tmp;
            return result;
        }
        /// <summary>
        /// Rebuilds _adjustCoefsDic as new BaseCoef objects with deep-copied Coefs lists, so
        /// adjusting them never changes the stored read-back values. LedScreenInfo is assigned by
        /// reference, not copied.
        /// </summary>
        private void SetUploadDynamicDic(Dictionary<byte, List<BaseCoef>> coefsDic)
        {
            _adjustCoefsDic = new Dictionary<byte, List<BaseCoef>>();
            foreach (var item in coefsDic)
            {
                List<BaseCoef> baseCoef1 = new List<BaseCoef>();
                for (int i = 0; i < item.Value.Count; i++)
                {
                    var temp = item.Value[i];
                    List<SelectedAreaCoefs> selectAreaCoef = DeepCopyT<List<SelectedAreaCoefs>>(temp.Coefs);
                    baseCoef1.Add(new BaseCoef(temp._coefType)
                    {
                        Coefs = selectAreaCoef,
                        LedScreenInfo = temp.LedScreenInfo,
                        StartX = temp.StartX,
                        StartY = temp.StartY,
                        Width = temp.Width,
                        Height = temp.Height,
                    });
                }
                _adjustCoefsDic.Add(item.Key, baseCoef1);
            }
        }
#endif

        #region 在主窗体的微调模式下上传调整系数
        /// <summary>
        /// 脚本用
        /// </summary>
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.cs holds fuller
        public void UploadCoef()
        {
            // Application.DoEvents keeps the UI message loop running, so the posted completion
            // handler can execute and clear _asyncWork. Without it, this loop on the UI thread
            // would never end.
            while (_asyncWork != null)
            {
                Application.DoEvents();
            }
            // If the last adjustment failed or threw, nothing is uploaded. The flag starts out
            // true, so calling this before any adjustment also does nothing.
            if (_isAdjustCoefsFailed)
                return;
            uc_StartUploadCoefs.crystalButton_uploadCoef_Click(null, null);
        }
        /// <summary>
        /// 脚本用
        /// </summary>
        public void SaveCoefs()
        {
            uc_StartUploadCoefs.crystalButton_saveCoefs_Click(null, null);
        }
#endif

        #endregion

        #endregion
        /// <summary>
        /// 调整校正系数步骤
        /// </summary>
        enum AdjustCoefsStep
        {
            /// <summary>
            /// 获取区域
            /// </summary>
            GetDestArea,

            /// <summary>
            /// 获取调整方式
            /// </summary>
            GetCoefs,

            /// <summary>
            /// 调整系数
            /// </summary>
            Adjust,

            /// <summary>
            /// 应用系数
            /// </summary>
            Apply
        }


    }
}
