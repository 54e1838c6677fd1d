using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using SyveTra.GigabitSystem.Log;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.CorrectionProtocol;
using SyveTra.LctCommon;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.UI.CoefGetNew;
using SyveTra.GigabitSystem.UI.NewCorrectionForms.MultiLayerCoefAdjust;
using Nova.IO.Port;
using Nova.Windows.Forms;
using System.Threading.Tasks;
using System.IO;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_AdjustAreaCoef : UC_CorrectionBase
    {
        #region member
        /// <summary>
        /// Wizard steps in order. MultiLayer goes from GetDestArea straight to Adjust and finishes
        /// there; LowLum uses GetCoefs for fine-tuning and then Apply.
        /// </summary>
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.Steps.cs holds fuller
        enum AdjustCoefsStep
        {
            GetDestArea,
            GetCoefs,
            Adjust,
            Apply,
        }
#endif
        ILEDDisplayInfo _ledDisplayInfo = null;
        private string _headText = string.Empty;             // UC标题
        ScannerCabinetCorrectLocationSize _scannerCabinetCorrectLocationSize;
        /// <summary>
        /// Coefficient list from the last successful read in OnCompletedGetCoefsEvent; handed to
        /// the upload control on the apply step.
        /// </summary>
        List<WriteCoefficientInfo> _adjustAreaCoefs = null;
        List<ScanBoardSelectedAreaInfo> _adjustAreaInfoList = null;
        /// <summary>
        /// Set by the first failing apply or save reply so only one failure message is shown.
        /// </summary>
        bool _isComplete = false;
        MultiLayerCoefAdjustMethod _multiLayerCoefAdjustMethod = new MultiLayerCoefAdjustMethod();
        MultiLayerCoefGetProcessor _coefGetProcessor;
        bool _isExitReadID = false;
        Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> _selectedDic = null;
        Dictionary<byte, List<BaseCoef>> _orginDic = null; // 调节的原始数据
        Dictionary<byte, List<BaseCoef>> _adjustCoefsDic = null; //调节之后的数据，调节后的只包括调节的区域
        /// <summary>
        /// Read-back coefficients keyed by CommonCoefKey and MultiLayerBrightCoefKey; SaveCoefs
        /// writes adjusted values back under the same keys.
        /// </summary>
        Dictionary<string, Dictionary<byte, List<BaseCoef>>> _allMultiLayerCorrectionCoefDic = null;
        Tuple<double, double, double> gammaRanges;
        private readonly string CommonCoefKey = "AdjustCommonCorrection";
        private readonly string MultiLayerBrightCoefKey = "MultiLayerBrightCorrectionAdjust";
        //调节多层系数 上传的系数
        Dictionary<byte, List<BaseCoef>> _multiLayerUploadCorrectionCoefDic = new Dictionary<byte, List<BaseCoef>>();
        /// <summary>
        /// Starts true, so UploadCoef does nothing until an adjustment has succeeded.
        /// </summary>
        bool _isAdjustCoefsFailed = true;
        Dictionary<string, Tuple<double, double, double>> gammaAdjust = new Dictionary<string, Tuple<double, double, double>>();
        /// <summary>
        /// Non-null while an adjustment runs; UploadCoef waits for it to become null.
        /// </summary>
        AsyncWork _asyncWork = null;
        /// <summary>
        /// Result of the last adjust-matrix read; the normal path moves past the mode step only
        /// when it is true.
        /// </summary>
        bool _readCoefRes = false;

        #endregion member

        #region Method

        public UC_AdjustAreaCoef()
        {
            InitializeComponent();
            _isNeedUploadCoef = true;
        }

        private void InitUI()
        {
            // 设置目标区域的UC
            uc_DestSelect.Parent = groupBox_container;
            uc_DestSelect.HeadText = _headText;
            uc_DestSelect.Dock = DockStyle.Fill;
            uc_DestSelect.SelectByPixelsEnable = false;
            uc_DestSelect.EnableModPixelMode(false);
            uc_DestSelect.EnableFullScreenMode(true);
            uc_DestSelect.Visible = true;

            // 设置调节系数模式UI
            uc_AdjustMode.Parent = groupBox_container;
            uc_AdjustMode.CompletedGetCoefsEvent += new CompletedCoefsEventHandler(OnCompletedGetCoefsEvent);
            uc_AdjustMode.CompletedGetAdjustMatrixEvent += new CompletedAdjustMatrixEventHandler(OnCompletedGetAdjustMatrixEvent);
            uc_AdjustMode.Dock = DockStyle.Fill;
            uc_AdjustMode.Visible = false;

            // 设置系数调节UI
            uc_CoefsAdjust.Parent = groupBox_container;
            uc_CoefsAdjust.AdjustMatrixChangedEvent += new AdjustMatrixChangedEventHandler(_ucCoefsAdjust_AdjustMatrixChangedEvent);
            uc_CoefsAdjust.LEDDisplayInfo = _ledDisplayInfo;
            uc_CoefsAdjust.Dock = DockStyle.Fill;
            uc_CoefsAdjust.Visible = false;

            // 设置微调UI
            uc_FinetuningCoef.Parent = groupBox_container;
            uc_FinetuningCoef.Dock = DockStyle.Fill;
            uc_FinetuningCoef.Visible = false;

            // 设置应用目标区域UI
            uc_StartUploadCoefs.Parent = groupBox_container;
            uc_StartUploadCoefs.Dock = DockStyle.Fill;
            // Copies the proxy and port current at load; later changes reach the children through
            // the ServerProxy and SelectedPortName setters.
            uc_StartUploadCoefs.ServerProxy = _serverProxy;
            uc_StartUploadCoefs.SelectedPortName = _selectedPortName;
            uc_StartUploadCoefs.Visible = false;

            // 初始化多层系数
            uC_CoefAdjustNew.Parent = groupBox_container;
            uC_CoefAdjustNew.Dock = DockStyle.Fill;
            uC_CoefAdjustNew.Visible = false;
            // Must stay after the uc_DestSelect setup above: selecting index 0 (Normal) turns
            // pixel selection back on, overriding the settings made at the top of this method.
            InitCoefTypeCombox();
        }

        public void SetScreenOperationMode()
        {
            uc_DestSelect.SetScreenOperationMode();
        }

        public void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            if (e.Result != (int)ReplyPackageResult.Succeed)
            {
                string str = "";
                if (!CustomTransform.GetLanguageString("FailToAdjustArea", Frm_CorrectionConfig.HsLangTable, out str))
                {
                    str = "调整区域的系数预处理失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                SetProcCtrlEnable(false);
                CloseProcessForm(DialogResult.Cancel);
            }
            else
            {
                _adjustAreaCoefs = e.CoefsInfoList;
                // In Other mode the read coefficients are uploaded to the first display at once
                // and the progress form is not closed in this branch; otherwise the user is told
                // the data is ready for fine-tuning.
                if (uc_AdjustMode.CoefsAdjustMode == UC_CoefAdjustMode.AdjustMode.Other)
                {
                    ThreadParameters parameters = new ThreadParameters();
                    parameters.ledDisplayList = new List<ILEDDisplayInfo>();
                    parameters.ledDisplayList.Add(_ledDisplayInfo);
                    parameters.screenIndex = 0;
                    parameters.coefficientInfo = e.CoefsInfoList;
                    parameters.IsShowProcessBar = true;
                    _isComplete = false;
                    StartUploadCoefsToHW(parameters);
                }
                else
                {
                    string str = "";
                    if (!CustomTransform.GetLanguageString("SuccessfulToAdjust", Frm_CorrectionConfig.HsLangTable, out str))
                    {
                        str = "调整区域的系数预处理完成，可以在下一步进行微调!";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    SetProcCtrlEnable(false);
                    CloseProcessForm(DialogResult.OK);
                }
            }
        }

        void OnCompletedGetAdjustMatrixEvent(object sender, CompletedAdjustMatrixEventArgs e)
        {
            string str = "";
            if (!e.Result)
            {
                _readCoefRes = false;
                if (!CustomTransform.GetLanguageString("FailToAdjustArea", Frm_CorrectionConfig.HsLangTable, out str))
                {
                    str = "调整区域的系数预处理失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                SetProcCtrlEnable(false);
                CloseProcessForm(DialogResult.Cancel);
            }
            else
            {
                // Set before CloseProcessForm so the flag is already true when the code waiting on
                // the progress form checks it.
                _readCoefRes = true;
                if (!CustomTransform.GetLanguageString("SuccessfulToAdjust", Frm_CorrectionConfig.HsLangTable, out str))
                {
                    str = "调整区域的系数预处理完成，可以在下一步进行微调!";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                SetProcCtrlEnable(false);
                CloseProcessForm(DialogResult.OK);

                uc_CoefsAdjust.SetCoefToColorManagerCtrl(e.CoefsInfoList, e.RefCoefsInfoList);
            }
        }

        private void _ucCoefsAdjust_AdjustMatrixChangedEvent(object sender, MatrixLibrary.Matrix matrix)
        {

        }

        protected override void DviUploader_CoefUploadCompleted(object sender, CoefUploadCompletedEventArgs e)
        {
            // Handling runs on the UI thread; from another thread the method re-enters itself
            // through Invoke, which waits until the UI thread has run it.
            if (!this.InvokeRequired)
            {
                base.DviUploader_CoefUploadCompleted(sender, e);
                if (e.Result == CoefOperationResult.Succeed)
                {
                    string str = "";
                    if (!CustomTransform.GetLanguageString("SuccessfulToAdjust", Frm_CorrectionConfig.HsLangTable, out str))
                    {
                        str = "调整区域的系数预处理完成，可以在下一步进行微调!";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    SetProcCtrlEnable(false);
                    CloseProcessForm(DialogResult.OK);
                }
                else
                {
                    string str = "";
                    if (!CustomTransform.GetLanguageString("FailToAdjustArea", Frm_CorrectionConfig.HsLangTable, out str))
                    {
                        str = "调整区域的系数预处理失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    SetProcCtrlEnable(false);
                    CloseProcessForm(DialogResult.Cancel);
                }
            }
            else
            {
                DviUploader_CoefUploadCompletedDele dele = new DviUploader_CoefUploadCompletedDele(this.DviUploader_CoefUploadCompleted);
                this.Invoke(dele, new
                object[] { sender, e });
            }
        }

        protected override void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            base.RequestComplete(packageRes, comRes, ackType, strTag, request);
            // A reply counts as successful only when ack, communication and package results are
            // all OK; any one failing sends it to the failure branch.
            if (!(ackType == AckResults.ok && comRes == CommResults.OK && (packageRes == PackageResults.ok)))
            {
                if (strTag == "SetAreaSpecifyCoefs" || strTag == "SetAreaSpecifyCoefs_Complete" ||
                    strTag == "SaveCoefsToFlash" || strTag == "SaveCoefsToFlash_Complete")
                {
                    // Only the first failing reply with one of these tags shows the message and
                    // closes the progress form; later failures are ignored while _isComplete is
                    // true. It is cleared when an upload starts.
                    if (!_isComplete)
                    {
                        _isComplete = true;
                        string str = "";
                        if (!CustomTransform.GetLanguageString("FailToAdjustArea", Frm_CorrectionConfig.HsLangTable, out str))
                        {
                            str = "调整区域的系数预处理失败！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        SetProcCtrlEnable(false);
                        CloseProcessForm(DialogResult.Cancel);
                    }
                }
            }
            else
            {
                if (strTag == "SetAreaSpecifyCoefs_Complete")
                {
                    // After the area coefficients are applied, each selected area is saved to
                    // flash in turn. Only the last request carries SaveCoefsToFlash_Complete, so
                    // the success message appears once, when that final reply arrives; with one
                    // area the first request is already the last. With an empty list no save is
                    // sent and no success message follows.
                    string tag = "SaveCoefsToFlash";
                    for (int i = 0; i < _adjustAreaInfoList.Count; i++)
                    {
                        if (i == _adjustAreaInfoList.Count - 1)
                        {
                            tag = "SaveCoefsToFlash_Complete";
                        }

                        // Delay runs before every save request, including the first.
                        SyveTra.GigabitSystem.Common.CustomTransform.Delay(3000, 20);
                        ScanBoardSelectedAreaInfo area = _adjustAreaInfoList[i];
                        SaveCoefsToFlash(area.ScanBoardInfo.SenderIndex, area.ScanBoardInfo.PortIndex, area.ScanBoardInfo.ConnectIndex, FlashType.SPIFlash, tag);
                    }
                }
                else if (strTag == "SaveCoefsToFlash_Complete")
                {
                    string str = "";
                    if (!CustomTransform.GetLanguageString("SuccessfulToAdjust", Frm_CorrectionConfig.HsLangTable, out str))
                    {
                        str = "调整区域的系数预处理完成，可以在下一步进行微调!";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    SetProcCtrlEnable(false);
                    CloseProcessForm(DialogResult.OK);
                }
            }
        }

        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            string str = "";
            base.UpdateLanguage(hsTable, hsProtocalTable);

            if (!CustomTransform.GetLanguageString("SelAjustArea", hsTable, out str))
            {
                str = "选择要调整系数的区域";
            }
            uc_DestSelect.HeadText = str;
            uc_DestSelect.UpdateLanguage(hsTable, hsProtocalTable);

            if (!CustomTransform.GetLanguageString("SelAjustMode", hsTable, out str))
            {
                str = "选择调整系数的模式";
            }
            uc_AdjustMode.HeadText = str;
            uc_AdjustMode.UpdateLanguage(hsTable, hsProtocalTable);

            uc_CoefsAdjust.UpdateLanguage(hsTable, hsProtocalTable);

            uC_CoefAdjustNew.UpdateLanguage(Frm_CorrectionConfig.LanguageFileName, Frm_CorrectionConfig.ProxyLangName);

            if (!CustomTransform.GetLanguageString("ApplyAndSaveCoefs", hsTable, out str))
            {
                str = "应用及保存校正系数";
            }
            uc_StartUploadCoefs.HeadText = str;

            if (!CustomTransform.GetLanguageString("SelApplyArea", hsTable, out str))
            {
                str = "选择要应用效果的区域";
            }
            uc_StartUploadCoefs.ApplyHeadText = str;
            uc_StartUploadCoefs.UpdateLanguage(hsTable, hsProtocalTable);

            uc_FinetuningCoef.UpdateLanguage(hsTable, hsProtocalTable);

            // The caption follows CurStep, so switching language on the apply step keeps Finish.
            if (CurStep == AdjustCoefsStep.Apply)
            {
                if (!CustomTransform.GetLanguageString("Finish", Frm_CorrectionConfig.HsLangTable, out str))
                {
                    str = "完成";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("NextStep", Frm_CorrectionConfig.HsLangTable, out str))
                {
                    str = "下一步";
                }
            }
            crystalButton_nextStep.Text = str;
        }

        /// <summary>
        /// Also hides the coefficient-type selector; it reappears only on the area-selection step,
        /// so the type cannot change once the wizard has moved on.
        /// </summary>
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.Steps.cs holds fuller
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
#endif

        AdjustCoefsStep CurStep = AdjustCoefsStep.GetDestArea;
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.Steps.cs holds fuller
        private void SetNextStep()
        {
            string msg = "";
            // Preloaded with the Finish caption for branches that move to the last step.
            string str = SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageStringDefault("Finish", Frm_CorrectionConfig.HsLangTable, "完成");
            if (CurStep == AdjustCoefsStep.GetDestArea)
            {
                if (!uc_DestSelect.CheckUIValid(FunctionInterface.UC_AdjustAreaCoef, out msg))
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                // Normal goes on to the mode step, MultiLayer jumps straight to Adjust, and LowLum
                // goes to fine-tuning and starts reading scanner IDs.
                if (GetCoefType() == Common.CoefType.common)
                {
                    HideAllCtrl();
                    uc_AdjustMode.Visible = true;
                    uc_DestSelect.ShowLEDSelected(false);
                    crystalButton_lastStep.Visible = true;
                    CurStep = AdjustCoefsStep.GetCoefs;
                }
                else if (GetCoefType() == Common.CoefType.MultiLayer)
                {
                    AdjustAreaMultiLayerCalibration(str);
                }
                else
                {
                    List<ScanBoardSelectedAreaInfo> selectedAreaInfo;
                    // Assigning through the property, not the field, pushes the display to the
                    // child controls again before the read.
                    LEDDisplayInfo = _ledDisplayInfo;
                    uc_DestSelect.GetAllSBSelectedAreaInfo(out selectedAreaInfo);

                    HideAllCtrl();
                    ShowOnlyOne(uc_FinetuningCoef);
                    uc_DestSelect.ShowLEDSelected(false);
                    crystalButton_lastStep.Visible = true;
                    CurStep = AdjustCoefsStep.GetCoefs;
                    // Scanner IDs and locations are read on a background task; the progress form
                    // is closed when the task ends, whether it finished or returned early.
                    _isExitReadID = false;
                    Task task = new Task(() => GetScannerID(selectedAreaInfo));
                    task.Start();
                    task.ContinueWith((t) => { CloseProcessForm(DialogResult.OK); });
                    SetProcCtrlText("", true);
                    // Gets the same list object the task above is reading.
                    uc_FinetuningCoef.SelectedAreaInfo = selectedAreaInfo;
                }

            }

            else if (CurStep == AdjustCoefsStep.GetCoefs)
            {
                if (GetCoefType() == Common.CoefType.common)
                {
                    AdjustAreaBrightnessAndChromaCalibration(msg);
                }
                else
                {
                    // LowLum path: after fine-tuning the data goes straight to the apply step, and
                    // the method returns so the shared Apply block at the end does not run for it.
                    if (!uc_FinetuningCoef.SizeIsOK(out msg))
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                        return;
                    }

                    ShowOnlyOne(uc_StartUploadCoefs);
                    uc_StartUploadCoefs.OutputCoefficientList = new List<OutputCoefficientInfo>();
                    uc_StartUploadCoefs.CurcoefType = uc_FinetuningCoef.CurCoefType;
                    // The fine-tuned data goes into a different upload list depending on the
                    // fine-tuning control's own coefficient type. isLowLumAdjust is cleared again
                    // when the wizard finishes or is left through the return button.
                    if (uc_FinetuningCoef.CurCoefType == CoefType.common)
                    {
                        uc_StartUploadCoefs.UploadCoefsInfoList = uc_FinetuningCoef.GetData();
                    }
                    else
                    {
                        uc_StartUploadCoefs.UploadLowLumCoefsInfoList = uc_FinetuningCoef.GetData();
                        uc_StartUploadCoefs.isLowLumAdjust = true;
                    }
                    // str holds the Finish caption here.
                    crystalButton_nextStep.Text = str;
                    CurStep = AdjustCoefsStep.Apply;
                    return;
                }

            }
            else if (CurStep == AdjustCoefsStep.Adjust)
            {
                // In multi-layer mode Next on the adjust step ends the wizard at once; there is no
                // separate apply step.
                if (GetCoefType() == Common.CoefType.MultiLayer)
                {
                    OnCompleteSettingEvent(this, EventArgs.Empty);

                    return;
                }

                HideAllCtrl();
                uc_StartUploadCoefs.SetApplyToOtherVisible(true);
                uc_StartUploadCoefs.LEDDisplayInfo = _ledDisplayInfo;
                uc_StartUploadCoefs.SetUploadVisible(false);
                uc_StartUploadCoefs.AdjustMatrix = uc_CoefsAdjust.LastAdjustMatrix;
                uc_StartUploadCoefs.EffectTranMatrix = uc_AdjustMode.EffectTranMatrix;
                uc_StartUploadCoefs.UploadCoefsInfoList = _adjustAreaCoefs;
                // In single-screen mode the upload control gets a one-screen dictionary built from
                // the current display and the areas chosen on the mode step.
                if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
                {
                    uc_StartUploadCoefs.SetUpLoadScanBdInfoDic(new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>() { { new LedScreenInfo() { lEDDisplayInfo = _ledDisplayInfo }, _adjustAreaInfoList } });
                }
                CorrectionGlobal.DataFileType = DataFileType.CorrectionDb;

                uc_StartUploadCoefs.Visible = true;
                uc_StartUploadCoefs.FinishCoefSaveEvent += new UploadCoefEventHandle(FinishCoefSaveEvent);
                CurStep = AdjustCoefsStep.Apply;
            }
            else if (CurStep == AdjustCoefsStep.Apply)
            {
                // Finish from the apply step closes the topology window and clears the low-gray
                // flag before the completion event.
                uc_StartUploadCoefs.CloseScreenTopologyFrm();
                uc_StartUploadCoefs.isLowLumAdjust = false;
                OnCompleteSettingEvent(this, EventArgs.Empty);
                return;
            }

            // Reached only after a branch above has set CurStep to Apply without returning; it
            // sets the global coefficient type for the upload.
            if (CurStep == AdjustCoefsStep.Apply)
            {
                if (GetCoefType() == SyveTra.GigabitSystem.Common.CoefType.common)
                {
                    CorrectionGlobal.CorrectionCoefType = CoefType2.CommonCorrection;
                    uc_StartUploadCoefs.CurcoefType = CoefType.common;
                    crystalButton_nextStep.Text = str;
                }
                else
                {
                    CorrectionGlobal.CorrectionCoefType = CoefType2.LowLumCorrection;
                    uc_StartUploadCoefs.CurcoefType = CoefType.lowlum;
                    ShowOnlyOne(uc_StartUploadCoefs);
                    uc_StartUploadCoefs.CloseScreenTopologyFrm();
                    OnCompleteSettingEvent(this, EventArgs.Empty);
                }

            }
        }
#endif

        /// <summary>
        /// Multi-layer skips the mode and fine-tuning steps. The button shows Finish and CurStep
        /// becomes Adjust before the area check, so Back from here goes through
        /// RollbackMultiLayerAdjustToDestArea even if that check fails.
        /// </summary>
        private void AdjustAreaMultiLayerCalibration(string finish)
        {
            CorrectionGlobal.SelectAdjustCoefType = SelectAdjustCoefType.MultiCoefType;
            HideAllCtrl();
            uC_CoefAdjustNew.Visible = true;
            uc_DestSelect.ShowLEDSelected(false);
            crystalButton_lastStep.Visible = true;
            crystalButton_nextStep.Text = finish;

            CurStep = AdjustCoefsStep.Adjust;
            // Initialised with the first entry of CorrectionGlobal.MulitLayerNum; an empty
            // collection throws here.
            uC_CoefAdjustNew.UC_CoefAdjustNew_Init(CorrectionGlobal.MulitLayerNum[0]);
            // _selectedDic is replaced here and later passed to the upload control in
            // bWorker_RunWorkerCompleted_Adjust.
            if (!GetSelectArea(out _selectedDic))
            {
                return;
            }

            GetCoefs();
        }

        /// <summary>
        /// Normal path from the mode step: validates the mode, stores the areas, reads the adjust
        /// matrix on a task and shows the progress form meanwhile.
        /// </summary>
        private void AdjustAreaBrightnessAndChromaCalibration(string msg)
        {
            List<ScanBoardSelectedAreaInfo> selectedAreaInfo;
            uc_DestSelect.GetSelectedArea(out selectedAreaInfo);

            if (!uc_AdjustMode.CheckUIValid(out msg))
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            // This is also the list the flash-save loop in RequestComplete walks.
            _adjustAreaInfoList = selectedAreaInfo;
            uc_CoefsAdjust.SetAdjustArea(selectedAreaInfo);

            SetProcCtrlEnable(true);
            Task.Factory.StartNew(() =>
            {
                // Cleared inside the task, before the read starts, so a true left over from an
                // earlier pass cannot advance the step.
                _readCoefRes = false;
                uc_AdjustMode.GetAdjustAreaAdjustMatrix(selectedAreaInfo);
                CloseProcessForm();
            });

            if (!CustomTransform.GetLanguageString("BusyPreAdjustArea", Frm_CorrectionConfig.HsLangTable, out msg))
            {
                msg = "正在预处理要调整系数的区域校正数据，请稍后...";
            }
            ShowProcessForm(msg, false);
            // The step advances only if _readCoefRes is already true when the progress form
            // returns. The task above clears it first, and OnCompletedGetAdjustMatrixEvent sets it
            // true only on success, so a failed or unfinished read leaves the panel on the mode
            // step.
            if (!_readCoefRes)
            {
                return;
            }

            HideAllCtrl();
            uc_AdjustMode.ShowLEDSelected(false);
            uc_StartUploadCoefs.ScanBoardSelectedInfo = selectedAreaInfo;
            uc_CoefsAdjust.LastAdjustMatrix = uc_AdjustMode.EffectTranMatrix;
            uc_CoefsAdjust.Visible = true;
            CurStep = AdjustCoefsStep.Adjust;
        }

        /// <summary>
        /// After a failed area check it warns and returns false with selectedDic null. In
        /// multiple-screen mode the destination control fills the dictionary; in single mode one
        /// entry is built for the current display and port. Any other mode returns true with a null
        /// dictionary.
        /// </summary>
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.Steps.cs holds fuller
        private bool GetSelectArea(out Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> selectedDic)
        {
            selectedDic = null;
            string msg;
            bool bRes = CheckGetDestAreaNew(out msg);
            if (!bRes)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return bRes;
            }

            if (CorrectionGlobal.ScreenOperationMode== ScreenOperationMode.Comb)
                uc_DestSelect.GetSelectedArea(out selectedDic);
            else if (CorrectionGlobal.ScreenOperationMode== ScreenOperationMode.Single)
            {
                List<ScanBoardSelectedAreaInfo> selectedAreaInfo;
                uc_DestSelect.GetSelectedArea(out selectedAreaInfo);

                selectedDic = new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>();
                selectedDic.Add(new LedScreenInfo() { lEDDisplayInfo = _ledDisplayInfo, screen = new OneScreenInfoOfSupperDisplay() { CommPortName = _selectedPortName } }, selectedAreaInfo);
            }

            return bRes;
        }
#endif

        private bool CheckGetDestAreaNew(out string errorMsg)
        {
            return uc_DestSelect.CheckUIValid(FunctionInterface.UC_AdjustAreaCoef, out errorMsg);
        }

        private void GetCoefs()
        {
            // An existing processor is stopped and the call returns without starting a new read,
            // so a second call during a read acts as a cancel. GetResult clears the field when a
            // read ends, which lets the next call start afresh.
            if (_coefGetProcessor != null)
            {
                ExitGet();
                return;
            }

            var selectAreaDic = _selectedDic;
            CoefType2 type;
            if (CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
            {
                type = CoefType2.MultiLayerBrightCorrectionAdjust;
            }
            else
            {
                type = CoefType2.UnKnown;
            }

            _coefGetProcessor = new MultiLayerCoefGetProcessor()
            {
                ServerProxy = _serverProxy,
                CommPort = _selectedPortName
            };
            // The result callback is registered before Start, so GetResult is in place before the
            // processor can report.
            _coefGetProcessor.SetGetResultMethod(GetResult);
            //由于点击调节微调下一步，会重新创建coefGetProcessor，_selectAdjustCoefType在这里又是固定值使正常系数的调节微调出问题。
            _coefGetProcessor.Init(selectAreaDic, type, CorrectionGlobal.SelectAdjustCoefType);

            _coefGetProcessor.Start();

            string processInfo = "";
            if (CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
            {
                processInfo = SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageStringDefault("MultiLayerCoefFromFlash", Frm_CorrectionConfig.HsLangTable, "回读全灰阶系数，请稍后...");

            }
            else
            {
                processInfo = SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageStringDefault("CorrectTypeStrCommon", Frm_CorrectionConfig.HsLangTable, "正在回读校正系数，请稍后...");
            }

            // Cancelling from the progress form goes to CancelCoefUpload, which stops this
            // processor.
            ShowProcessForm(processInfo, true, CancelCoefUpload);
        }

        void ExitGet()
        {
            if (_coefGetProcessor != null)
            {
                _coefGetProcessor.Stop();
                _coefGetProcessor = null;
            }
        }

        void CancelCoefUpload(object sender, EventArgs e)
        {
            ExitGet();
            CloseProcessForm();
            // Cancelling the read during the multi-layer adjust step also disables save and upload
            // in uC_CoefAdjustNew and returns the wizard to area selection. The UI work is posted
            // with BeginInvoke when the cancel arrives off the UI thread.
            if (CurStep == AdjustCoefsStep.Adjust && GetCoefType() == Common.CoefType.MultiLayer)
            {
                Action action = () =>
                {
                    uC_CoefAdjustNew.SetSaveUploadEnabled(false);
                    RollbackMultiLayerAdjustToDestArea();
                };
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(action);
                }
                else
                {
                    action();
                }
            }
        }

        private void GetResult(ResultData resultData)
        {
            try
            {
                // A null result ends the read silently: the processor is stopped and the progress
                // form closed with no message.
                if (resultData == null)
                {
                    ExitGet();
                    CloseProcessForm();
                    return;
                }
                if (resultData.ReplyPackageResult == ReplyPackageResult.Succeed)
                {
                    // Both dictionaries are taken as returned; ResetProperty and SaveCoefs look up
                    // _allMultiLayerCorrectionCoefDic by CommonCoefKey and
                    // MultiLayerBrightCoefKey.
                    _orginDic = resultData._allAdjustCoefsDic;
                    _allMultiLayerCorrectionCoefDic = resultData._allMultiLayerCorrectionCoefDic;

                    SetProcCtrlEnable(true);
                }
                else
                {
                    // This result ends the read without any message.
                    if (resultData.ReplyPackageResult == ReplyPackageResult.No3155ModuleSend)
                    {
                        ExitGet();
                        CloseProcessForm();
                        return;
                    }
                    // Without a ParentForm the message is skipped; the read is still ended below.
                    if (this.ParentForm != null)
                    {
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, resultData.ResultMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                }
                // Reached on success and after a shown failure; it clears _coefGetProcessor so the
                // next GetCoefs call starts a new read.
                ExitGet();
                CloseProcessForm();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }
        }

        protected override void FrmProc_ExitEvent(object sender, System.EventArgs e)
        {
            // Sets both stop flags; GetScannerID checks _isExitReadID before each board.
            _isExitReadID = true;
            IsExitUpload = true;
            CloseProcessForm(DialogResult.Cancel);
        }

        /// <summary>
        /// Runs on a task started from SetNextStep. For each selected board it sends two read
        /// requests in sequence, cabinet ID and then correction location and size, waits for each
        /// reply on one shared ManualResetEvent, and writes the results into that board's
        /// ScanBoardInfo.
        /// </summary>
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.Steps.cs holds fuller
        private void GetScannerID(object selectedAreaInfo)
        {
            try
            {
                List<ScanBoardSelectedAreaInfo> scanInfo = (List<ScanBoardSelectedAreaInfo>)selectedAreaInfo;
                string str = "";
                if (null == _ledDisplayInfo)
                {
                    SystemLogCtrl.Info("_ledDisplayInfo == null");
                    return;
                }
                str = Frm_CorrectionConfig.GetLanguageInfo("ReadingScannerID");
                ManualResetEvent _waitForScannerIDMetux = new ManualResetEvent(false);
                ScannerIDInfo _scannerIDInfo;
                for (int i = 0; i < scanInfo.Count; i++)
                {
                    // _isExitReadID is set by FrmProc_ExitEvent and checked only here, so the
                    // board in progress still finishes its requests, up to two waits, before the
                    // loop stops.
                    if (_isExitReadID)
                    {
                        break;
                    }
                    var tmp = scanInfo[i].ScanBoardInfo;
                    // Boards whose SenderIndex is 255 get no requests.
                    if (tmp.SenderIndex == 255)
                    {
                        continue;
                    }

                    _scannerIDInfo = new ScannerIDInfo();
                    // Integer percent of boards reached so far; with 3 boards it shows 33, 66 and
                    // 100.
                    int progressBarValue = (i + 1) * 100 / scanInfo.Count;
                    ResetProcCtrlText(string.Format(str + "{0}%", progressBarValue), true);

                    PackageRequestReadData readRequest = TGProtocolParser.ReadScannerCabinetID(_selectedPortName, tmp.SenderIndex, tmp.PortIndex, tmp.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "ReadScannerCabinetID", null, (object sender, CompletePackageRequestEventArgs e) =>
                        {
                            PackageBase request = e.Request;
                            if (request != null)
                            {
                                if (request.AckCode != (int)AckResults.ok || request.CommResult != CommResults.OK || request.PackResult != PackageResults.ok)
                                {
                                    if (this.IsDisposed) //是否正在释放，这段目的是：因为如果手动关闭整个UI界面导致_serverProxy为null，所以回调时调用程序会报错
                                    {
                                        return;
                                    }
                                    SystemLogCtrl.Info("回读箱体ID，硬件回包异常。");
                                }
                                else
                                {
                                    TGProtocolParser.ParseScannerCabinetID((PackageRequestReadData)request, out _scannerIDInfo);
                                }
                            }
                            else
                            {
                                SystemLogCtrl.Info("回读箱体ID，readRequest 为空。");
                            }
                            _waitForScannerIDMetux.Set();
                        });

                    // Reset before sending so a Set left from the previous request cannot end this
                    // wait early.
                    _waitForScannerIDMetux.Reset();
                    _serverProxy.SendRequestReadData(readRequest);
                    // Waits one second longer than the timeout handed to the protocol request, so
                    // the callback normally fires first. On timeout the board keeps its old values
                    // and the loop moves to the next board.
                    if (!_waitForScannerIDMetux.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT + 1000))
                    {
                        continue;
                    }
                    // A null ID result also skips the location request for this board.
                    if (_scannerIDInfo == null)
                    {
                        continue;
                    }

                    tmp.IsHasMrvID = _scannerIDInfo.IsValid;
                    string userModeId = _scannerIDInfo.UserModeID;
                    tmp.MrvID = userModeId;
                    tmp.MrvIDObject = _scannerIDInfo;

                    PackageRequestReadData locationSizeRequest = TGProtocolParser.ReadScannerCabinetCorrectLocationSize(_selectedPortName, tmp.SenderIndex, tmp.PortIndex, tmp.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                        , "", null,
                        (object sender, CompletePackageRequestEventArgs e) =>
                        {
                            PackageBase request = e.Request;
                            if (request != null)
                            {
                                if (request.AckCode != (int)AckResults.ok || request.CommResult != CommResults.OK || request.PackResult != PackageResults.ok)
                                {
                                    if (this.IsDisposed) //是否正在释放，这段目的是：因为如果手动关闭整个UI界面导致_serverProxy为null，所以回调时调用程序会报错
                                    {
                                        return;
                                    }
                                    SystemLogCtrl.Info("回读位置信息，硬件回包异常。");
                                }
                                else
                                {
                                    TGProtocolParser.ParseScannerCabinetCorrectLocationSize((PackageRequestReadData)request, out _scannerCabinetCorrectLocationSize);
                                }
                            }
                            else
                            {
                                SystemLogCtrl.Info("回读位置信息，readRequest 为空。");
                            }
                            _waitForScannerIDMetux.Set();
                        });
                    // Reset again because the same event is reused for the second request.
                    _scannerCabinetCorrectLocationSize = null;
                    _waitForScannerIDMetux.Reset();
                    _serverProxy.SendRequestReadData(locationSizeRequest);
                    if (!_waitForScannerIDMetux.WaitOne(CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT + 1000))
                    {
                        continue;
                    }
                    if (_scannerCabinetCorrectLocationSize == null)
                    {
                        continue;
                    }

                    // Fields are copied one by one into the board's existing
                    // CabinetCorrectLocationSize object instead of replacing it.
                    tmp.CabinetCorrectLocationSize.IsValid = _scannerCabinetCorrectLocationSize.IsValid;
                    tmp.CabinetCorrectLocationSize.StartCol = _scannerCabinetCorrectLocationSize.StartCol;
                    tmp.CabinetCorrectLocationSize.StartRow = _scannerCabinetCorrectLocationSize.StartRow;
                    tmp.CabinetCorrectLocationSize.Width = _scannerCabinetCorrectLocationSize.Width;
                    tmp.CabinetCorrectLocationSize.Height = _scannerCabinetCorrectLocationSize.Height;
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
                this.Invoke(new MethodInvoker(() => { FinishCoefSaveEvent(sender, args); }));
            }
            else
            {
                if (args.UploadCoefRes == UploadCoefResType.Succeed)
                {
                    // After a successful save Back is hidden, so the wizard cannot return to
                    // earlier steps.
                    crystalButton_lastStep.Visible = false;
                }
            }
        }
#endif

        #region 窗体交换

        /// <summary>
        /// Walks the steps backwards, with the coefficient type choosing the target: from Apply,
        /// Normal returns to Adjust and LowLum to fine-tuning; from Adjust, MultiLayer returns
        /// straight to area selection, mirroring the forward jump.
        /// </summary>
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.Steps.cs holds fuller
        private void SetLastStep()
        {
            HideAllCtrl();
            string str = SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageStringDefault("NextStep", Frm_CorrectionConfig.HsLangTable, "下一步");
            if (CurStep == AdjustCoefsStep.Apply)
            {
                crystalButton_nextStep.Text = str;
                if (GetCoefType() == Common.CoefType.common)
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
                if (GetCoefType() == Common.CoefType.MultiLayer)
                {
                    RollbackMultiLayerAdjustToDestArea();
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
                comboBox_CoefType.Visible = true;
                ShowOnlyOne(uc_DestSelect);
                uc_DestSelect.Visible = true;
                CurStep = AdjustCoefsStep.GetDestArea;
            }

            // Back is hidden on the first step.
            if (CurStep == AdjustCoefsStep.GetDestArea)
            {
                crystalButton_lastStep.Visible = false;
            }
        }
#endif

        /// <summary>
        /// Also resets the Next caption, which the multi-layer path had set to Finish.
        /// </summary>
        private void RollbackMultiLayerAdjustToDestArea()
        {
            string str = SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageStringDefault("NextStep", Frm_CorrectionConfig.HsLangTable, "下一步");
            HideAllCtrl();
            crystalButton_nextStep.Text = str;
            crystalButton_lastStep.Visible = false;
            label_CoefType.Visible = true;
            comboBox_CoefType.Visible = true;
            ShowOnlyOne(uc_DestSelect);
            uc_DestSelect.Visible = true;
            CurStep = AdjustCoefsStep.GetDestArea;
        }

        /// <summary>
        /// Only these three controls are toggled, matched by Name. uc_AdjustMode, uc_CoefsAdjust
        /// and uC_CoefAdjustNew are left as they are, so callers hide those with HideAllCtrl first.
        /// </summary>
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.Steps.cs holds fuller
        private void ShowOnlyOne(Control control)
        {
            Control[] controlArray = new Control[] { uc_FinetuningCoef, uc_DestSelect, uc_StartUploadCoefs };
            foreach (var tmp in controlArray)
            {
                if (tmp.Name == control.Name)
                {
                    tmp.Visible = true;
                }
                else
                {
                    tmp.Visible = false;
                }
            }
        }
#endif

        #endregion 窗体交换

#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.Steps.cs holds fuller
        private void UC_AdjustAreaCoef_Load(object sender, EventArgs e)
        {
            InitUI();
            UpdateLanguage(Frm_CorrectionConfig.HsLangTable, Frm_CorrectionConfig.HsProtocalTable);
            crystalButton_lastStep.Visible = false;
            // The Disposed handler is attached on Load, so the destination control is disposed
            // here only if the panel was loaded.
            this.Disposed += new EventHandler(UC_AdjustAreaCoef_Disposed);
        }
#endif

        private void UC_AdjustAreaCoef_Disposed(object sender, EventArgs e)
        {
            uc_DestSelect.DisposeLEDSelected();
            uc_DestSelect.Dispose();
        }

        private void crystalButton_nextStep_Click(object sender, EventArgs e)
        {
            SetNextStep();
        }

        private void crystalButton_lastStep_Click(object sender, EventArgs e)
        {
            SetLastStep();
        }

        private void crystalButton_restart_Click(object sender, EventArgs e)
        {
            // The completion event is raised whether or not cleanup throws.
            try
            {
                // 清理资源和数据
                CleanupResources();

                // 重置低灰调节标志
                uc_StartUploadCoefs.isLowLumAdjust = false;

                // 隐藏所有控件
                HideAllCtrl();

                // 关闭相关对话框
                uc_StartUploadCoefs.CloseScreenTopologyFrm();
                uc_FinetuningCoef.CloseFrmSelectOnScreen();

                // 触发完成事件
                OnCompleteSettingEvent(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("crystalButton_restart_Click 清理异常: " + ex.Message);
                // 即使清理失败也要触发完成事件
                OnCompleteSettingEvent(this, EventArgs.Empty);
            }
        }

        public void UC_AdjustAreaCoef_KeyUp(object sender, KeyEventArgs e)
        {
            uc_DestSelect.UC_SelectOperatedArea_KeyUp(sender, e);
        }

        public void UC_AdjustAreaCoef_KeyDown(object sender, KeyEventArgs e)
        {
            uc_DestSelect.UC_SelectOperatedArea_KeyDown(sender, e);
        }

        #region 全灰阶校正
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.Steps.cs holds fuller
        private void InitCoefTypeCombox()
        {
            var corStr = CustomTransform.GetLanguageStringDefault("CorrectTypeStrCommon", Frm_CorrectionConfig.HsLangTable, "正常系数");
            var lowColorStr = CustomTransform.GetLanguageStringDefault("CorrectTypeStrLow", Frm_CorrectionConfig.HsLangTable, "低灰系数");
            var multiStr = CustomTransform.GetLanguageStringDefault("MultiLayerCoef", Frm_CorrectionConfig.HsLangTable, "全灰阶系数");
            comboBox_CoefType.Items.Clear();
            comboBox_CoefType.Items.Add(corStr);
            comboBox_CoefType.Items.Add(lowColorStr);
            if (CorrectionGlobal.MultiLayerCorrectionIsSupport)
                comboBox_CoefType.Items.Add(multiStr);

            // At least two items were added above, so index 0 is always selected here.
            if (comboBox_CoefType.Items.Count > 0)
                comboBox_CoefType.SelectedIndex = 0;

            InitUCDestSelectVis(GetCoefType());
        }
#endif

        /// <summary>
        /// Maps the combo index to a type: 0 Normal, 1 LowLum, 2 MultiLayer. Index 2 exists only
        /// when MultiLayerCorrectionIsSupport is true; no selection (-1) counts as Normal.
        /// </summary>
        private Common.CoefType GetCoefType()
        {
            Common.CoefType coefType = Common.CoefType.common;
            switch (comboBox_CoefType.SelectedIndex)
            {
                case 0:
                    coefType = Common.CoefType.common;
                    break;
                case 1:
                    coefType = Common.CoefType.lowlum;
                    break;
                case 2:
                    coefType = Common.CoefType.MultiLayer;
                    break;
                default:
                    coefType = Common.CoefType.common;
                    break;
            }

            return coefType;
        }

        private void InitUCDestSelectVis(Common.CoefType coef)
        {
            // Pixel and module-pixel selection are on for Normal and MultiLayer and off for
            // LowLum.
            if ((coef == Common.CoefType.common) || (coef == Common.CoefType.MultiLayer))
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

        #region 全灰阶指标调整

        /// <summary>
        /// Validates and records the gamma range, then runs the adjustment on AsyncWork; _asyncWork
        /// stays set until bWorker_RunWorkerCompleted_Adjust clears it.
        /// </summary>
        internal void AdjustCoefs(int currentLayer, MultiLayerCoefType layerEnum)
        {
            if (!BeforeAdjustWorkChecked(currentLayer, layerEnum))
            {
                return;
            }
            _asyncWork = new AsyncWork(bWorker_DoWork_Adjust, bWorker_RunWorkerCompleted_Adjust);
            _asyncWork.Start();

        }

        private bool BeforeAdjustWorkChecked(int currentLayer, MultiLayerCoefType layerEnum)
        {
            if (CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
            {
                // In multi-coefficient mode an adjustment needs read-back coefficients; with none
                // the user is told and nothing runs.
                if (_allMultiLayerCorrectionCoefDic == null || _allMultiLayerCorrectionCoefDic.Count == 0)
                {
                    string msg = SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageStringDefault("GetCorrectCoef", Frm_CorrectionConfig.HsLangTable, "请获取校正系数");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return false;
                }
            }
            gammaRanges = uC_CoefAdjustNew.GetAdjustRange();
            // Ranges are kept per target: L_Layer under "bright" plus the layer number, H_Layer
            // under "chroma", anything else under "all". Layer 2 gives "bright2"; repeating a
            // layer overwrites its entry.
            if (layerEnum == MultiLayerCoefType.L_Layer)
            {
                gammaAdjust["bright" + currentLayer.ToString()] = gammaRanges; //当前
            }
            else if (layerEnum == MultiLayerCoefType.H_Layer)
            {
                gammaAdjust["chroma"] = gammaRanges;
            }
            else
            {
                gammaAdjust["all"] = gammaRanges;//所有
            }
            uC_CoefAdjustNew.GammaAdjust = gammaAdjust;

            return true;
        }

        /// <summary>
        /// Runs off the UI thread, so UI changes are posted with BeginInvoke. A single-layer run
        /// adjusts one key; H_And_L_Layer runs the L and H passes in turn.
        /// </summary>
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.Steps.cs holds fuller
        private void bWorker_DoWork_Adjust(object sender, DoWorkEventArgs e)
        {
            string str = "";
            if (CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
            {
                str = SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageStringDefault("MultiLayerCoefAdjusting", Frm_CorrectionConfig.HsLangTable, "正在调整全灰阶校正系数，请稍后......");
            }
            new Thread(() => { this.BeginInvoke(new Action(() => { this.Enabled = false; SetProcCtrlText(str, false); })); }).Start();
            try
            {
                // Cleared at the start of every run so results from an earlier adjustment are not
                // uploaded again.
                _multiLayerUploadCorrectionCoefDic.Clear();
                if (CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType)
                {
                    string debugPath = "";
                    if (!(CorrectionGlobal.LayerEnum == MultiLayerCoefType.H_And_L_Layer))
                    {
                        if (CorrectionGlobal.LayerEnum == MultiLayerCoefType.H_Layer)
                        {
                            // The global coefficient type is set to match the layer before its
                            // coefficients are reset and adjusted.
                            CorrectionGlobal.CorrectionCoefType = CoefType2.AdjustCommonCorrection;
                            // ResetProperty rebuilds _adjustCoefsDic from the read-back
                            // coefficients for this key, so each run adjusts the stored values and
                            // not the output of the previous run.
                            ResetProperty(CommonCoefKey);
                        }
                        else if (CorrectionGlobal.LayerEnum == MultiLayerCoefType.L_Layer)
                        {
                            CorrectionGlobal.CorrectionCoefType = CoefType2.MultiLayerBrightCorrectionAdjust;
                            ResetProperty(MultiLayerBrightCoefKey);
                        }

                        _multiLayerCoefAdjustMethod.AreaCorrectionCoefAdjust(_multiLayerUploadCorrectionCoefDic, _adjustCoefsDic, gammaRanges, CorrectionGlobal.LayerEnum, debugPath);
                    }
                    else
                    {
                        try
                        {
                            CorrectionGlobal.CorrectionCoefType = CoefType2.MultiLayerBrightCorrectionAdjust;
                            ResetProperty(MultiLayerBrightCoefKey);
                            // L pass first, then H. Each pass is preceded by its own
                            // ResetProperty, so the H pass does not start from the L results left
                            // in _adjustCoefsDic. Both passes add to
                            // _multiLayerUploadCorrectionCoefDic.
                            _multiLayerCoefAdjustMethod.AreaCorrectionCoefAdjust(_multiLayerUploadCorrectionCoefDic, _adjustCoefsDic, gammaRanges, MultiLayerCoefType.L_Layer, debugPath);

                            Thread.Sleep(1500);
                            CorrectionGlobal.CorrectionCoefType = CoefType2.AdjustCommonCorrection;
                            ResetProperty(CommonCoefKey);
                            _multiLayerCoefAdjustMethod.AreaCorrectionCoefAdjust(_multiLayerUploadCorrectionCoefDic, _adjustCoefsDic, gammaRanges, MultiLayerCoefType.H_Layer, debugPath);
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                        finally
                        {
                            // LayerEnum is put back to H_And_L_Layer whatever happens, because the
                            // completion handler tests it to choose which dictionary to upload.
                            CorrectionGlobal.LayerEnum = MultiLayerCoefType.H_And_L_Layer;
                        }
                    }
                }
                //当前调节成功为false
                _isAdjustCoefsFailed = false;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                _isAdjustCoefsFailed = true;
            }
        }

        /// <summary>
        /// Combined H and L runs upload _multiLayerUploadCorrectionCoefDic, which holds both
        /// passes; single-layer runs upload _adjustCoefsDic. _asyncWork is cleared before the
        /// result goes to the adjust control, which releases the wait in UploadCoef. Controls.Find
        /// compares names ignoring case, so "uc_CoefAdjustNew" finds the designer's
        /// uC_CoefAdjustNew.
        /// </summary>
        private void bWorker_RunWorkerCompleted_Adjust(object sender, RunWorkerCompletedEventArgs e)
        {
            new Thread(() => { this.BeginInvoke(new Action(() => { CloseProcessForm(DialogResult.OK); this.Enabled = true; })); }).Start();

            if (!_isAdjustCoefsFailed)
            {
                try
                {
                    uc_StartUploadCoefs.SetApplyToOtherVisible(false);
                    uc_StartUploadCoefs.IsUseExtendScreen = _isUseExtendScreen;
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
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.Message);
                    _isAdjustCoefsFailed = true;
                }
            }
            if (_asyncWork != null)
            {
                _asyncWork.Stop();
                _asyncWork = null;
            }

            (this.Controls.Find("uc_CoefAdjustNew", true)[0] as UC_CoefAdjustNew).ReturnAdjustCoefsResult(_isAdjustCoefsFailed);
        }
#endif

        /// <summary>
        /// 重置绑定之前读回的系数，在上传时再做绑定
        /// </summary>
        private void ResetProperty(string key)
        {
            // A missing key leaves coefsDic null, and SetUploadDynamicDic then throws on it; in a
            // single-layer run that reaches the outer catch in bWorker_DoWork_Adjust and marks the
            // adjustment failed.
            Dictionary<byte, List<BaseCoef>> coefsDic;//初始化
            _allMultiLayerCorrectionCoefDic.TryGetValue(key, out coefsDic);
            SetUploadDynamicDic(coefsDic);//重置,避免数据冲突，导致调节结果不对
        }

        //深拷贝一个对象
        private T DeepCopyT<T>(T obj)
        {
            // Serialises and reads back, so T and everything it references must be marked
            // serializable; null gives default(T).
            if (obj == null)
                return default(T);

            object retval;
            using (MemoryStream ms = new MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Serialize(ms, obj);
                ms.Seek(0, SeekOrigin.Begin);
                retval = formatter.Deserialize(ms);
                ms.Close();
            }

            return (T)retval;
        }

        /// <summary>
        /// 深拷贝（可调节）Dictionary<byte, List_BaseCoef>
        /// </summary>
        private void SetUploadDynamicDic(Dictionary<byte, List<BaseCoef>> coefsDic)
        {
            // A new dictionary is built on every call; only Coefs is deep-copied, the other
            // BaseCoef members are assigned from the read-back entry.
            _adjustCoefsDic = new Dictionary<byte, List<BaseCoef>>();
            foreach (var coefs in coefsDic)
            {
                List<BaseCoef> tmpCoefArray = new List<BaseCoef>();
                for (int i = 0; i < coefs.Value.Count; i++)
                {
                    BaseCoef tmpCoef = coefs.Value[i];
                    List<SelectedAreaCoefs> coefInfo = DeepCopyT(tmpCoef.Coefs);

                    tmpCoefArray.Add(new BaseCoef(tmpCoef._coefType)
                    {
                        Coefs = coefInfo,
                        LedScreenInfo = tmpCoef.LedScreenInfo,
                        StartX = tmpCoef.StartX,
                        StartY = tmpCoef.StartY,
                        Width = tmpCoef.Width,
                        Height = tmpCoef.Height
                    });
                }
                _adjustCoefsDic.Add(coefs.Key, tmpCoefArray);
            }
        }
        #endregion

        #endregion
        public void UploadCoef()
        {
            // Pumps messages until the completion handler of the adjustment clears _asyncWork,
            // then returns without uploading if that adjustment failed. With no adjustment run yet
            // the flag still holds its initial true, so nothing is uploaded.
            while (_asyncWork != null)
            {
                Application.DoEvents();
            }
            if (_isAdjustCoefsFailed)
            {
                return;
            }
            uc_StartUploadCoefs.crystalButton_uploadCoef_Click(null, null);
        }

        public void SaveCoefs()
        {
            // Nothing is saved in multi-coefficient mode until coefficients have been read back.
            if (CorrectionGlobal.SelectAdjustCoefType == SelectAdjustCoefType.MultiCoefType && (_allMultiLayerCorrectionCoefDic == null || _allMultiLayerCorrectionCoefDic.Count == 0))
            {
                SystemLogCtrl.Error("SaveCoefs blocked: multi-layer correction coef dict is not ready.");
                return;
            }
            // For a single-layer run the adjusted dictionary replaces the stored entry for that
            // layer, so the next ResetProperty for that key starts from the saved values. For
            // H_And_L_Layer the stored entries are left unchanged.
            if (!(CorrectionGlobal.LayerEnum == MultiLayerCoefType.H_And_L_Layer))
            {
                if (CorrectionGlobal.LayerEnum == MultiLayerCoefType.H_Layer)
                {
                    _allMultiLayerCorrectionCoefDic[CommonCoefKey] = _adjustCoefsDic;//保留之前读回绑定填充的可调节系数，在调节后保存
                }
                else if (CorrectionGlobal.LayerEnum == MultiLayerCoefType.L_Layer)
                {
                    _allMultiLayerCorrectionCoefDic[MultiLayerBrightCoefKey] = _adjustCoefsDic;
                }
            }
            uc_StartUploadCoefs.crystalButton_saveCoefs_Click(null, null);
        }

        /// <summary>
        /// 清理当前类中所有的校正系数数据和相关资源
        /// </summary>
        public void CleanupResources()
        {
            // Clears in order: this control's coefficient data, then the child controls' data,
            // then the average matrix.
            try
            {
                // 清理核心校正系数数据
                CleanupCoefficientData();

                // 清理模块UI中的校正系数数据
                uc_CoefsAdjust.ClearCoefInfoData();

                // 清理调整模式中的数据
                uc_AdjustMode.ClearCoefsList();

                // 清理平均矩阵数据
                ClearAverMatrix();

                // 更彻底的内存释放
                System.GC.Collect();
                // The second Collect reclaims objects whose finalizers ran during
                // WaitForPendingFinalizers.
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("CleanupResources 异常: " + ex.Message);
            }
        }

        /// <summary>
        /// 清理核心校正系数数据
        /// </summary>
        private void CleanupCoefficientData()
        {
            try
            {
                // 清理调整区域校正系数列表
                if (_adjustAreaInfoList != null)
                {
                    _adjustAreaInfoList.Clear();
                    _adjustAreaInfoList = null;
                }

                //多层校正系数
                ClearAdjustAreaCoefs();
                ClearSelectDic();
                ClearOrginDic();
                ClearAllMultiCoefDic();
                ClearAdjustCoefDic();
                ClearMultiUoloadCoefDic();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("CleanupCoefficientData 异常: " + ex.Message);
            }
        }

        private void ClearMultiUoloadCoefDic()
        {
            // Null or empty returns early. Inner coefficient lists are cleared before their
            // containers, and null entries are skipped.
            if (_multiLayerUploadCorrectionCoefDic == null || _multiLayerUploadCorrectionCoefDic.Count == 0)
            {   //提前检测
                return;
            }
            foreach (var dic in _multiLayerUploadCorrectionCoefDic)
            {
                if (dic.Value == null)
                {
                    continue;
                }
                foreach (var coef in dic.Value)
                {
                    if (coef == null)
                    {
                        continue;
                    }

                    coef.Coefs?.Clear();
                }
                dic.Value.Clear();
            }
            // Emptied but kept, because bWorker_DoWork_Adjust calls Clear on it without a null
            // check.
            _multiLayerUploadCorrectionCoefDic.Clear();
        }

        private void ClearAdjustCoefDic()
        {
            if (_adjustCoefsDic == null || _adjustCoefsDic.Count == 0)
            {   //提前检测
                return;
            }
            foreach (var dic in _adjustCoefsDic)
            {
                if (dic.Value == null)
                {
                    continue;
                }
                foreach (var coef in dic.Value)
                {
                    if (coef == null)
                    {
                        continue;
                    }

                    coef.Coefs?.Clear();
                }
                dic.Value.Clear();
            }
            _adjustCoefsDic.Clear();
            // Set to null; the next ResetProperty creates it again.
            _adjustCoefsDic = null;
        }

        private void ClearAllMultiCoefDic()
        {
            if (_allMultiLayerCorrectionCoefDic == null || _allMultiLayerCorrectionCoefDic.Count == 0)
            {   //提前检测
                return;
            }

            foreach (var correctionEntry in _allMultiLayerCorrectionCoefDic)
            {
                if (correctionEntry.Value == null)
                {
                    continue;
                }
                foreach (var coefListEntry in correctionEntry.Value)
                {
                    if (coefListEntry.Value == null)
                    {
                        continue;
                    }
                    foreach (var coef in coefListEntry.Value)
                    {
                        if (coef == null)
                        {
                            continue;
                        }

                        coef.Coefs?.Clear();
                    }
                    coefListEntry.Value.Clear();
                }
                correctionEntry.Value.Clear();
            }
            _allMultiLayerCorrectionCoefDic.Clear();
            _allMultiLayerCorrectionCoefDic = null;
        }

        private void ClearOrginDic()
        {
            if (_orginDic == null || _orginDic.Count == 0)
            {   //提前检测
                return;
            }
            foreach (var dic in _orginDic)
            {
                if (dic.Value == null)
                {
                    continue;
                }
                foreach (var coef in dic.Value)
                {
                    if (coef == null)
                    {
                        continue;
                    }

                    coef.Coefs?.Clear();
                }
                dic.Value.Clear();
            }
            _orginDic.Clear();
            _orginDic = null;
        }

        private void ClearSelectDic()
        {
            if (_selectedDic == null || _selectedDic.Count == 0)
            {   //提前检测
                return;
            }
            foreach (var selectInfo in _selectedDic)
            {
                if (selectInfo.Value == null)
                {
                    continue;
                }
                selectInfo.Value.Clear();
            }
            _selectedDic.Clear();
            _selectedDic = null;
        }

        private void ClearAdjustAreaCoefs()
        {

            if (_adjustAreaCoefs == null || _adjustAreaCoefs.Count == 0)
            {   //提前检测
                return;
            }
            foreach (var coef in _adjustAreaCoefs)
            {
                if (coef == null || coef.Coefficient == null)
                {
                    continue;
                }
                // Coefficient arrays are zeroed before the reference is dropped.
                Array.Clear(coef.Coefficient, 0, coef.Coefficient.Length);
                coef.Coefficient = null;
            }
            _adjustAreaCoefs.Clear();
            _adjustAreaCoefs = null;
        }

        #endregion Method
        #region 外部属性

        /// <summary>
        /// LED Display对象
        /// </summary>
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get
            {
                return this._ledDisplayInfo;
            }
            set
            {
                this._ledDisplayInfo = value;
                // A null display is stored but not passed to the child controls, which keep the
                // previous one.
                if (this._ledDisplayInfo == null)
                {
                    return;
                }

                uc_DestSelect.LEDDisplayInfo = this._ledDisplayInfo;
                uc_AdjustMode.LEDDisplayInfo = this._ledDisplayInfo;
                uc_StartUploadCoefs.LEDDisplayInfo = this._ledDisplayInfo;
                uc_CoefsAdjust.LEDDisplayInfo = this._ledDisplayInfo;

            }
        }

        /// <summary>
        /// 服务代理对象
        /// </summary>
#if UC_ADJUSTAREACOEF_COPY // repeats members that UC_AdjustAreaCoef.Steps.cs holds fuller
        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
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
#endif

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
                // The card type is looked up in the proxy's equipment table and set only when the
                // port is listed there.
                if (uc_StartUploadCoefs != null)
                {
                    uc_AdjustMode.SelectedPortName = _selectedPortName;
                    uc_StartUploadCoefs.SelectedPortName = _selectedPortName;
                    uc_CoefsAdjust.SelectedPortName = _selectedPortName;
                    if (_serverProxy != null)
                    {
                        if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                        {
                            int moduleId = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                            NSCardType cardtype = CustomTransform.ModelIdToNSCarType(moduleId);
                            uc_DestSelect.NsCardType = cardtype;
                            uc_AdjustMode.HWCardType = cardtype;
                        }
                    }
                }
            }
        }

        #endregion 外部属性

        #region 相关事件

        /// <summary>
        /// 设置完成后发出此事件
        /// </summary>
        public event EventHandler CompleteSettingEvent;
        private void OnCompleteSettingEvent(object sender, EventArgs e)
        {
            // The LED selection windows of both selection controls are disposed before listeners
            // are told the panel is done.
            uc_DestSelect.DisposeLEDSelected();
            uc_AdjustMode.DisposeLEDSelected();

            if (CompleteSettingEvent != null)
            {
                CompleteSettingEvent(sender, e);
            }
        }
        #endregion 相关事件
    }
}
