using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using BrightDarkLineFileOperate;
using MultiLayerCorrectionFileOperate;

using SyveTra.CorrectionProtocol;
using SyveTra.Message.Client;
using SyveTra.LctCommon;

using ScanBoardConfig;
using Nova.Database;
using RSG;



namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正系数配置上传UI
    /// </summary>
    public partial class UC_UploadCoef : UC_CorrectionBase
    {
        /// <summary>
        /// 主要用来保存上传系数时，内存不足的量 单位Mb
        /// </summary>
        private double _residueMemory;

        /// <summary>
        /// This list is static, so every instance of the panel shares it. It is cleared and
        /// refilled each time a coefficient read completes.
        /// </summary>
#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.cs holds fuller
        public static List<WriteCoefficientInfo> CoefficientInfoList = new List<WriteCoefficientInfo>();
        public static List<WriteCoefficientInfo> LowLumCoefficientInfoList = new List<WriteCoefficientInfo>();


        /// <summary>
        /// 亮度暗线的透明过渡区系数导出文件信息
        /// </summary>
        public List<OutputCoefficientInfo> OutputCoefficientInfoList = new List<OutputCoefficientInfo>();
        /// <summary>
        /// 专门用来上传系数操作的扫描板配置信息
        /// </summary>
        public static List<ScanBoardSelectedAreaInfo> UpLoadScanBdInfo = null;
        /// <summary>
        /// 上传系数扫描板配置信息（按返回字段）
        /// <remarks>2015-01-12 对于多区域操作而言，返回字典</remarks>
        /// </summary>
        private static Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> UpLoadScanBdInfoDic = null;
        /// <summary>
        /// This holds the multi-layer file header, which is set by the fetch or analysis workers
        /// and then passed to the upload panel.
        /// </summary>
        MultiLayerAreaCoefFileHeader _multiLayerAreaCoefFileHeader;
        /// <summary>
        /// 显示器信息接口 Modify by 2012-07-04
        /// </summary>
        ILEDDisplayInfo _ledDisplayInfo = null;

        /// <summary>
        /// 单屏信息接口 Modify by 2013-12-17
        /// </summary>
        PhysicalDisplayInfo _phyDisplayInfo = null;
        /// <summary>
        /// 辅助显示头部字符串
        /// </summary>
        string _headString = string.Empty;

        /// <summary>
        /// 当前步骤
        /// </summary>
        UploadStep CurStep = UploadStep.GetCoefs;
#endif
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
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
                    uc_CoefsSource.LEDDisplayInfo = _ledDisplayInfo;
                    uc_StartUploadCoef.LEDDisplayInfo = _ledDisplayInfo;
                }
            }
        }
        [Browsable(false)]
        public PhysicalDisplayInfo PhyDisplayInfo
        {
            get
            {
                return _phyDisplayInfo;
            }
            set
            {
                _phyDisplayInfo = value;
                if (_phyDisplayInfo != null)
                {
                    uc_DestSelect.PhyDisplayInfo = _phyDisplayInfo;
                    uc_CoefsSource.PhyDisplayInfo = _phyDisplayInfo;
                    uc_StartUploadCoef.PhyDisplayInfo = _phyDisplayInfo;
                }
            }
        }

        public string HeadString
        {
            set
            {
                _headString = value;
            }
        }

        /// <summary>
        /// The reserve in MB read from configuration. Until SubAreaUploadAnalysis runs, it stays 0.
        /// </summary>
        double _reserveMemoryForCoefUpload = 0;
#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.cs holds fuller
        AsyncWork _asyncWork = null;
        Dictionary<byte, List<BaseCoef>> _correctionCoefDic = null;
        /// <summary>
        /// This holds the result code of the last multi-layer read, where 0 means success. It
        /// starts at -1, so the multi-layer path counts as failed until a read has run.
        /// </summary>
        int _returnResults = -1;
#endif
        Dictionary<LedScreenInfo, List<List<ScanBoardSelectedAreaInfo>>> _subAreaForLargestMemoryListDic = null;
#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.cs holds fuller
        public UC_UploadCoef(ILEDDisplayInfo lEDDisplay)
        {
            InitializeComponent();
            _ledDisplayInfo = lEDDisplay;
        }

        /// <summary>
        /// 系数来源区域是否支持全屏模式
        /// </summary>
        /// <param name="enable"></param>
        public void EnableSourceFullScreen(bool enable)
        {
        }
        /// <summary>
        /// 系数目标区域是否支持全屏模式
        /// </summary>
        /// <param name="enable"></param>
        public void EnableDestFullScreen(bool enable)
        {
            uc_DestSelect.EnableFullScreenPixelMode(enable);
        }

        /// <summary>
        /// 初始化界面事件处理
        /// </summary>
        private void InitUI()
        {
            uc_DestSelect.Parent = groupBox_container;
            uc_DestSelect.HeadText = _headString;
            uc_DestSelect.Dock = DockStyle.Fill;
            uc_DestSelect.Visible = false;

            uc_CoefsSource.Parent = groupBox_container;
            uc_CoefsSource.Dock = DockStyle.Fill;
            uc_CoefsSource.Visible = true;
            uc_CoefsSource.SetModeSelectVisible(false);
            uc_CoefsSource.SetUploadModeVisible(true);
            uc_CoefsSource.SetCheckedMode(SyveTra.GigabitSystem.UI.UC_CoefsSource.CoefsSourceType.Database);
            uc_CoefsSource.CompletedGetCoefsEvent += new SyveTra.GigabitSystem.UI.CompletedCoefsEventHandler(_ucCoefsSource_CompletedGetCoefsEvent);
            uc_CoefsSource.CompletedAdjustLineEvent += new CompletedAdjustLineEventHandler(uc_CoefsSource_CompletedAdjustLineEvent);

            uc_StartUploadCoef.Parent = groupBox_container;
            uc_StartUploadCoef.Dock = DockStyle.Fill;
            uc_StartUploadCoef.Visible = false;
        }

        /// <summary>
        /// 隐藏所有子控件
        /// </summary>
        private void HideAllCtrl()
        {
            uc_DestSelect.Visible = false;
            uc_CoefsSource.Visible = false;
            uc_StartUploadCoef.Visible = false;
        }

        public void SetScreenOperationMode()
        {
            uc_DestSelect.SetScreenOperationMode();
        }

        /// <summary>
        /// 处理下一步按钮点击消息
        /// </summary>
        private void SetNextStep()
        {
            string error;
            // Each call moves forward one step, from source to target area to upload. A failed
            // check returns and leaves the step unchanged.
            if (CurStep == UploadStep.GetCoefs)  //判断当前选择的步骤是否读取校正系数
            {
                bool check = this.CheckCofsSource(out error);
                if (!check)
                {
                    this.ShowCustomMessageBox(this.ParentForm, error, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return;
                }

                HideAllCtrl();
                bool allowFullscreenset = true;
                // Bright and dark line sources allow only whole-pixel targets, so the full-screen
                // option is turned off.
                if (uc_CoefsSource.GetDatabaseType() == AccessDatabaseType.BrightDark)
                {
                    //如果是亮暗线，上传时系数区域仅支持整点操作，因此目标区域是否支持全屏模式按钮应去掉
                    allowFullscreenset = false;
                }
                uc_DestSelect.EnableFullScreenPixelMode(allowFullscreenset);

                uc_DestSelect.EnableTopolopyMultiple(true);

                //检查是否为亮暗线透过区系数文件
                if (uc_CoefsSource.CheakIsOnlyAdjustLine())
                {
                    uc_DestSelect.EnableScreenPixelMode(false);
                }
                else
                {
                    uc_DestSelect.EnableScreenPixelMode(true);
                }

                //显示UI
                uc_DestSelect.Visible = true;
                //列在不同的屏幕类型上多次复用同一个CorrectionGlobal.CorrectionCoefType，当界面切换，此值应当更新。
                //但亮暗线系数导出功能需要在"Frm_MaintainAsyncDevice.cs"里面做切换，不能改动，于是在此处做更新。
                crystalButton_lastStep.Visible = true;
                if (CorrectionGlobal.CorrectionCoefType != CoefType2.BrightDarkLineFix && !(CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineDoc))
                {
                    checkBox_RegionalUpload.Visible = true;
                }
                CurStep = UploadStep.GetDestArea; //处理选择系数区域选项
            }
            else if (CurStep == UploadStep.GetDestArea)
            {
                bool check = this.CheckGetDestArea(out error);
                if (!check)
                {
                    this.ShowCustomMessageBox(this.ParentForm, error, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return;
                }

                SetProcCtrlEnable(true);

                // Bright and dark line batch export skips the background fetch. It reads
                // synchronously and goes straight to the export panel.
                if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineDoc)//亮暗线批量导出
                {
                    GetCoefs();//导出时，若存在多个不同亮暗线系数的选择区域，则分出多个系数
                    error = Frm_CorrectionConfig.GetLanguageInfo("ObtainNow") + Frm_CorrectionConfig.GetLanguageInfo("CoefPleaseWait");

                    // If the progress box does not end with OK, the wizard stays on target
                    // selection; the step is not moved forward.
                    if (this.SetProcCtrlText(error, false) != DialogResult.OK)
                    {
                        uc_DestSelect.Visible = true;
                        return;
                    }

                    HideAllCtrl();
                    uc_DestSelect.ShowLEDSelected(false);
                    uc_StartUploadCoef.ScanBoardSelectedInfo = UpLoadScanBdInfo;
                    uc_StartUploadCoef.SetApplyToOtherVisible(false);
                    uc_StartUploadCoef.UploadCoefsInfoList = CoefficientInfoList;
                    uc_StartUploadCoef.UploadLowLumCoefsInfoList = LowLumCoefficientInfoList;
                    uc_StartUploadCoef.OutputCoefficientList = OutputCoefficientInfoList;
                    uc_StartUploadCoef.IsUseExtendScreen = CorrectionGlobal.IsUseExtendScreen = this._isUseExtendScreen;
                    uc_StartUploadCoef.CurcoefType = uc_CoefsSource.CurCoefType;
                    #region 解决导出一个项目中不同屏体系数报错
                    if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
                    {
                        uc_StartUploadCoef.SetUpLoadScanBdInfoDic(new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>() { { new LedScreenInfo() { lEDDisplayInfo = this._ledDisplayInfo }, UpLoadScanBdInfo } });
                    }
                    else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
                    {
                        uc_StartUploadCoef.SetUpLoadScanBdInfoDic(UpLoadScanBdInfoDic);
                    }
                    #endregion
                    uc_StartUploadCoef.IsFullScreenSelected = uc_DestSelect.GetCurrentSelectType() == AreaSelectType.FullScreen;
                    uc_StartUploadCoef.UIShowHandle();
                    uc_StartUploadCoef.Visible = true;
                }
                else//上传系数
                {
                    // Uploads fetch their coefficients on a worker thread. The panel switch
                    // happens in bWorker_RunWorkerCompleted, and the step is set to Upload without
                    // waiting for it.
                    _asyncWork = new AsyncWork(bWorker_DoWork, bWorker_RunWorkerCompleted);
                    _asyncWork.Start();
                }
                CurStep = UploadStep.Upload;
                //列在不同的屏幕类型上多次复用同一个CorrectionGlobal.CorrectionCoefType，当界面切换，此值应当更新。
                //但亮暗线系数导出功能需要在"Frm_MaintainAsyncDevice.cs"里面做切换，不能改动，于是在此处做更新。
                checkBox_RegionalUpload.Visible = false;
            }
            else if (CurStep == UploadStep.Upload)
            {
                //上传步骤，判断是否要保存到硬件
                AskForSaveCoefs();

                this.OnCompleteSettingEvent(this, EventArgs.Empty);
                return;
            }

            // Once the step reaches Upload, the next button turns into Finish.
            if (CurStep == UploadStep.Upload)
            {
                if (!CustomTransform.GetLanguageString("Finish", Frm_CorrectionConfig.HsLangTable, out error))
                {
                    error = "完成";
                }
                crystalButton_nextStep.Text = error;
            }
        }
#endif

        /// <summary>
        /// 判别用户选择的系数是否内存能否进行校正系数上传
        /// </summary>
        /// <returns></returns>
        private bool? SubAreaUploadAnalysis()
        {
            /// 获取可用物理内存 Mb
            _residueMemory = MemoryAnalyzer.GetResidueMemory() / 1048576;

            int tempPixelCount = 0;//记录所有被选择区域的像素点数量
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
            {
                uc_DestSelect.GetSelectedArea(out UpLoadScanBdInfo);//获取当前选择区域
                tempPixelCount = CorrectionGlobal.GetSelectAreaPixelCount(UpLoadScanBdInfo);
            }
            else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
            {
                uc_DestSelect.GetSelectedArea(out UpLoadScanBdInfoDic);
                for (int i = 0; i < UpLoadScanBdInfoDic.Count; i++)
                {
                    tempPixelCount += CorrectionGlobal.GetSelectAreaPixelCount(UpLoadScanBdInfoDic.Values.ElementAt(i));
                }
            }
            /// 估算当前被选择的区域进行校正系数操作所需的内存（最大） Mb
            double coefMemory = MemoryAnalyzer.GetScreenCoefMemory(CorrectionGlobal.CorrectionCoefType, tempPixelCount) / 1048576;
            // Multi-layer brightness correction also carries a common-correction layer, so that
            // layer's memory is added to the estimate.
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
            {
                coefMemory += MemoryAnalyzer.GetScreenCoefMemory(CoefType2.CommonCorrection, tempPixelCount) / 1048576;
            }
            /// 当前进测试发现，多层亮度校正上传过程中内保留物理内存 60 Mb(经过测试这里设定为默认可保留51Mb，如果程序崩溃再检查)
            _reserveMemoryForCoefUpload = Double.Parse(Nova.Lct.Framework.Common.Config.Config.GetSetting("ReserveMemoryForCoefUpload"));
            // The return value has three states. null means free memory is already below the
            // reserve and nothing can be uploaded. false means the whole selection fits. true
            // means only a part-by-part upload fits.
            if (_residueMemory < _reserveMemoryForCoefUpload)
            {
                return null;
            }

            if (_residueMemory > coefMemory + _reserveMemoryForCoefUpload)
            {
                /// 正常上传
                return false;
            }
            else
            {
                /// 只能部分上传
                return true;
            }
        }

        /// <summary>
        /// 获取校正系数工作异步线程
        /// </summary>
#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.cs holds fuller
        private void bWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The progress box is shown from a separate thread that posts back to the UI thread
            // with BeginInvoke, so this worker does not block waiting for it. If the handle does
            // not exist yet, no progress is shown.
            new System.Threading.Thread(() =>
            {
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        this.Enabled = false;
                        SetProcCtrlText(Frm_CorrectionConfig.GetLanguageInfo("ObtainNow") + CorrectionGlobal.GetTipTag() + Frm_CorrectionConfig.GetLanguageInfo("CoefPleaseWait"), false);
                    }));
                }
            }).Start();


            try
            {
                // The dictionary key is a layer index. For multi-layer correction, key 0 holds the
                // bright layer and key 1 holds the common layer; every other type puts its single
                // list under key 0.
                if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
                {
                    var retTuple = GetMultiLayerCorrectionCoefs();
                    _correctionCoefDic = retTuple.Item2;
                    _multiLayerAreaCoefFileHeader = retTuple.Item1;
                }
                else//除多层亮度校正外
                {
                    _correctionCoefDic = new Dictionary<byte, List<BaseCoef>>();

                    _correctionCoefDic.Add((byte)0, GetCoefs());
                }


            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                _correctionCoefDic = null;
            }

        }

        /// <summary>
        /// 获取校正系数工作异步线程执行完成
        /// </summary>
        private void bWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            new System.Threading.Thread(() =>
            {
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        CloseProcessForm(DialogResult.OK);
                        this.Enabled = true;
                        uc_DestSelect.Visible = true;
                    }));
                }
            }).Start();

            // _returnResults is set only by the multi-layer fetches, and it starts at -1. Its last
            // value decides whether the multi-layer path shows an error or carries on.
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection && _returnResults != 0)
            {
                ShowResults(_returnResults);
            }
            else if (_correctionCoefDic == null || (CorrectionGlobal.CorrectionCoefType == CoefType2.CommonCorrection && !CorrectionGlobal.CheckoutCorrectionCoefDic(_correctionCoefDic)))
            {
                /////显示错误
                string UI_Error = "";
                if (!CustomTransform.GetLanguageString("GetCoefsError", Frm_CorrectionConfig.HsLangTable, out UI_Error))
                {
                    UI_Error = "获取校正系数失败！";
                }
                string UI_Error_Para = "";
                if (!CustomTransform.GetLanguageString("DB_INVALID_PARAS", Frm_CorrectionConfig.HsLangTable, out UI_Error_Para))
                {
                    UI_Error_Para = "数据库错误:数据库参数无效!";
                }
                UI_Error += UI_Error_Para;

                this.ShowCustomMessageBox(this.ParentForm, UI_Error, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
            }
            else
            {
                try
                {
                    HideAllCtrl();
                    uc_DestSelect.ShowLEDSelected(false);
                    uc_StartUploadCoef.SetApplyToOtherVisible(false);
                    uc_StartUploadCoef.IsUseExtendScreen = _isUseExtendScreen;
                    uc_StartUploadCoef.IsSubAreaUpload = false;
                    uc_StartUploadCoef.SetCorrectionCoefDic(_correctionCoefDic);
                    if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
                    {
                        uc_StartUploadCoef.SetMultiLayerAreaCoefFileHeader(_multiLayerAreaCoefFileHeader);
                    }
                    #region 解决导出一个项目中不同屏体系数报错
                    if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
                    {
                        uc_StartUploadCoef.SetUpLoadScanBdInfoDic(new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>() { { new LedScreenInfo() { lEDDisplayInfo = this._ledDisplayInfo }, UpLoadScanBdInfo } });
                    }
                    else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
                    {
                        uc_StartUploadCoef.SetUpLoadScanBdInfoDic(UpLoadScanBdInfoDic);
                    }
                    #endregion
                    uc_StartUploadCoef.IsFullScreenSelected = uc_DestSelect.GetCurrentSelectType() == AreaSelectType.FullScreen;
                    uc_StartUploadCoef.UIShowHandle();
                    uc_StartUploadCoef.Visible = true;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.Message);
                }

            }
            // The worker is stopped and released once its results have been handed on, so the next
            // upload starts with a fresh AsyncWork.
            if (_asyncWork != null)
            {
                _asyncWork.Stop();
                _asyncWork = null;
            }
        }
#endif

        private void ShowResults(int resultStatus)
        {
            string strMsg = Frm_CorrectionConfig.GetLanguageInfo("MultilayerCorrectionObtainFail");
            string strSDKError = Frm_CorrectionConfig.GetLanguageInfo("SDKError");
            // These are result codes from the multi-layer coefficient read. -8, -7 and -2 get
            // their own messages. Any other non-zero code replaces the whole message with a
            // generic failure text.
            switch (resultStatus)
            {
                case -8:
                    strMsg += Frm_CorrectionConfig.GetLanguageInfo("CoefTypeError");
                    break;
                case -7:
                    strMsg += strSDKError + "(" + Frm_CorrectionConfig.GetLanguageInfo("RaiseAnException") + ")";
                    break;
                case -2:
                    strMsg += Frm_CorrectionConfig.GetLanguageInfo("OutOfResolutionRange");
                    break;
                default:
                    strMsg = Frm_CorrectionConfig.GetLanguageInfo("ObtainFail");
                    break;

            }
            this.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
        }


        /// <summary>
        /// This is the analysis worker for part-by-part upload. It only splits the selection into
        /// memory-sized parts and reads the multi-layer file header; the coefficients themselves
        /// are fetched per part later.
        /// </summary>
        private void bWorker_DoWork_New(object sender, DoWorkEventArgs e)
        {
            #region 提示
            new System.Threading.Thread(() =>
            {
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        this.Enabled = false;
                        SetProcCtrlText("正在分析校正系数内存占用, 请稍候......", false);
                    }));
                }
            }).Start();
            #endregion
            try
            {
                // The dictionary is created before any work is done and is reset to null when
                // splitting throws, so the null check in the completion handler catches both a
                // failed run and the case where this worker never ran.
                _subAreaForLargestMemoryListDic = new Dictionary<LedScreenInfo, List<List<ScanBoardSelectedAreaInfo>>>();
                if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
                {
                    List<List<ScanBoardSelectedAreaInfo>> subAreaForLargestMemoryList = GetSubAreaForLargestMemoryListForOneScreen(UpLoadScanBdInfo);

                    _subAreaForLargestMemoryListDic.Add(new LedScreenInfo() { lEDDisplayInfo = this._ledDisplayInfo, screen = new OneScreenInfoOfSupperDisplay() { CommPortName = this._selectedPortName, } }, subAreaForLargestMemoryList);
                }
                else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
                {
                    for (int i = 0; i < UpLoadScanBdInfoDic.Count; i++)
                    {
                        List<List<ScanBoardSelectedAreaInfo>> subAreaForLargestMemoryList = GetSubAreaForLargestMemoryListForOneScreen(UpLoadScanBdInfoDic.Values.ElementAt(i));
                        _subAreaForLargestMemoryListDic.Add(UpLoadScanBdInfoDic.Keys.ElementAt(i), subAreaForLargestMemoryList);
                    }
                }

                if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
                {
                    // Only the header is read here, using the first board of the first part of the
                    // first screen as a sample.
                    _multiLayerAreaCoefFileHeader = GetMultiLayerAreaCoefFileHeader(_subAreaForLargestMemoryListDic);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                _subAreaForLargestMemoryListDic = null;
            }
        }

        private List<List<ScanBoardSelectedAreaInfo>> GetSubAreaForLargestMemoryListForOneScreen(List<ScanBoardSelectedAreaInfo> upLoadScanBdInfo)
        {
            int groupSubScanBdCnt;
            /// estimateK 现假定为扫描板横向数目为偶数， 是基于提高效率的考虑（如果估算和实际分解无误差则效率最高）
            int estimateK = CorrectionGlobal.GetSelectAreaWidthAndHeight(upLoadScanBdInfo).Item1 % upLoadScanBdInfo[0].ScanBoardInfo.Width == 0 ?
                CorrectionGlobal.GetSelectAreaWidthAndHeight(upLoadScanBdInfo).Item1 / upLoadScanBdInfo[0].ScanBoardInfo.Width :
                CorrectionGlobal.GetSelectAreaWidthAndHeight(upLoadScanBdInfo).Item1 / upLoadScanBdInfo[0].ScanBoardInfo.Width + 1;
            // This is the memory in MB for the coefficients of one scan board, found by feeding
            // one board's pixel count (width * height) to the same estimator as the whole-area
            // check.
            double singleScanBdMemory = MemoryAnalyzer.GetScreenCoefMemory(CorrectionGlobal.CorrectionCoefType, upLoadScanBdInfo[0].ScanBoardInfo.Width * upLoadScanBdInfo[0].ScanBoardInfo.Height) / 1048576;
            int m = 0;
            // This counts how many boards in a row fit into the free memory once the reserve is
            // taken out. m stops at the first count whose total would reach the free memory; for
            // example, with 2 MB per board, a 51 MB reserve and 60 MB free, the loop breaks at m =
            // 4, since 5*2+51 >= 60.
            for (; m < estimateK; m++)
            {
                double tempEstimateResidueMemory = (m + 1) * singleScanBdMemory;
                if (tempEstimateResidueMemory + _reserveMemoryForCoefUpload >= _residueMemory)
                {
                    break;
                }
            }

            // When m reaches estimateK, a whole row of boards fits. The code then groups whole
            // rows instead, and l counts how many rows fit, starting from one row.
            if (m == estimateK)
            {
                /// 按行分：
                int estimateL = CorrectionGlobal.GetSelectAreaWidthAndHeight(upLoadScanBdInfo).Item2 % upLoadScanBdInfo[0].ScanBoardInfo.Height == 0 ?
                CorrectionGlobal.GetSelectAreaWidthAndHeight(upLoadScanBdInfo).Item2 / upLoadScanBdInfo[0].ScanBoardInfo.Height :
                CorrectionGlobal.GetSelectAreaWidthAndHeight(upLoadScanBdInfo).Item2 / upLoadScanBdInfo[0].ScanBoardInfo.Height + 1;
                int l = 1;
                for (; l < estimateL; l++)
                {
                    double tempEstimateResidueMemory = (l + 1) * singleScanBdMemory * estimateK;
                    if (tempEstimateResidueMemory + _reserveMemoryForCoefUpload >= _residueMemory)
                    {
                        break;
                    }
                }

                // The group size is whole rows times boards per row; for example, l = 3 with
                // estimateK = 8 gives 24 boards per part. This assumes the list is ordered row by
                // row.
                groupSubScanBdCnt = l * estimateK;
            }
            else
            {
                /// 按列分：
                while (m > 0)
                {
                    if (estimateK % m == 0)
                    {
                        break;
                    }

                    m--;
                }

                groupSubScanBdCnt = m;
            }

            // The list is cut into runs of groupSubScanBdCnt in list order, and any remainder
            // becomes one last, shorter part. For example, 50 boards in groups of 24 give parts of
            // 24, 24 and 2.
            int retPartCount = upLoadScanBdInfo.Count / groupSubScanBdCnt;
            int lastSegmengtSubScanBdCnt = upLoadScanBdInfo.Count % groupSubScanBdCnt;
            List<List<ScanBoardSelectedAreaInfo>> retSubAreaForLargestMemoryList = new List<List<ScanBoardSelectedAreaInfo>>();
            for (int i = 0; i < retPartCount; i++)
            {
                List<ScanBoardSelectedAreaInfo> tempScanBoardInfoList = new List<ScanBoardSelectedAreaInfo>();
                for (int p = 0; p < groupSubScanBdCnt; p++)
                {
                    tempScanBoardInfoList.Add(upLoadScanBdInfo[i * groupSubScanBdCnt + p]);
                }

                retSubAreaForLargestMemoryList.Add(tempScanBoardInfoList);
            }

            if (lastSegmengtSubScanBdCnt != 0)
            {
                List<ScanBoardSelectedAreaInfo> tempScanBoardInfoList = new List<ScanBoardSelectedAreaInfo>();
                for (int p = upLoadScanBdInfo.Count - lastSegmengtSubScanBdCnt; p < upLoadScanBdInfo.Count; p++)
                {
                    tempScanBoardInfoList.Add(upLoadScanBdInfo[p]);
                }

                retSubAreaForLargestMemoryList.Add(tempScanBoardInfoList);
            }

            return retSubAreaForLargestMemoryList;
        }

        private void bWorker_RunWorkerCompleted_New(object sender, RunWorkerCompletedEventArgs e)
        {
            new System.Threading.Thread(() =>
            {
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        CloseProcessForm(DialogResult.OK);
                        this.Enabled = true;
                        uc_DestSelect.Visible = true;
                    }));
                }
            }).Start();

            if (_subAreaForLargestMemoryListDic == null)
            {
                this.ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("AnalysisFail"), "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
            }
            else
            {
                try
                {
                    HideAllCtrl();
                    uc_DestSelect.ShowLEDSelected(false);
                    uc_StartUploadCoef.SetApplyToOtherVisible(false);
                    uc_StartUploadCoef.IsUseExtendScreen = _isUseExtendScreen;
                    uc_StartUploadCoef.IsSubAreaUpload = true;
                    if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
                    {
                        uc_StartUploadCoef.SetMultiLayerAreaCoefFileHeader(_multiLayerAreaCoefFileHeader);
                    }
                    #region 解决导出一个项目中不同屏体系数报错
                    if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
                    {
                        uc_StartUploadCoef.SetUpLoadScanBdInfoDic(new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>() { { new LedScreenInfo() { lEDDisplayInfo = this._ledDisplayInfo }, UpLoadScanBdInfo } });
                    }
                    else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
                    {
                        uc_StartUploadCoef.SetUpLoadScanBdInfoDic(UpLoadScanBdInfoDic);
                    }
                    #endregion
                    uc_StartUploadCoef.SetSubAreaForLargestMemoryListDic(_subAreaForLargestMemoryListDic);
                    if (CorrectionGlobal.CorrectionCoefType.Equals(CoefType2.MultiLayerBrightCorrection))
                    {
                        // The fetch functions are handed over rather than called, so the upload
                        // panel can fetch coefficients part by part. _returnResults still holds
                        // the code from the header read in the analysis step.
                        uc_StartUploadCoef.GetCorrectionCoefs = GetMultiLayerCorrectionCoefs;
                        if (_returnResults != 0)
                        {
                            ShowResults(_returnResults);
                            // Control jumps past the panel switch but still reaches the worker
                            // cleanup.
                            goto FuncClose;
                        }
                    }
                    else
                    {
                        uc_StartUploadCoef.GetCorrectionCoefs = GetCoefs;
                    }
                    uc_StartUploadCoef.IsFullScreenSelected = uc_DestSelect.GetCurrentSelectType() == AreaSelectType.FullScreen;
                    uc_StartUploadCoef.UIShowHandle();
                    uc_StartUploadCoef.Visible = true;
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.Message);
                }
            }

        // Cleanup runs on every path, including the early exit when the multi-layer header read
        // fails.
        FuncClose:
            if (_asyncWork != null)
            {
                _asyncWork.Stop();
                _asyncWork = null;
            }
        }

        /// <summary>
        /// 处理上一步按钮点击消息
        /// </summary>
#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.cs holds fuller
        private void SetLastStep()
        {
            HideAllCtrl();
            // Going back from Upload restores the Next label and shows target selection again.
            if (CurStep == UploadStep.Upload)
            {
                string error;
                if (!CustomTransform.GetLanguageString("NextStep", Frm_CorrectionConfig.HsLangTable, out error))
                {
                    error = "下一步";
                }
                crystalButton_nextStep.Text = error;

                uc_DestSelect.Visible = true;
                //列在不同的屏幕类型上多次复用同一个CorrectionGlobal.CorrectionCoefType，当界面切换，此值应当更新。
                //但亮暗线系数导出功能需要在"Frm_MaintainAsyncDevice.cs"里面做切换，不能改动，于是在此处做更新。
                if (CorrectionGlobal.CorrectionCoefType != CoefType2.BrightDarkLineFix && !(CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineDoc))
                {
                    checkBox_RegionalUpload.Visible = true;
                }
                CurStep = UploadStep.GetDestArea;
            }
            else if (CurStep == UploadStep.GetDestArea)
            {
                uc_CoefsSource.Visible = true;
                CurStep = UploadStep.GetCoefs;
            }
            if (CurStep == UploadStep.GetCoefs)
            {
                //返回到首步
                crystalButton_lastStep.Visible = false;
                //列在不同的屏幕类型上多次复用同一个CorrectionGlobal.CorrectionCoefType，当界面切换，此值应当更新。
                checkBox_RegionalUpload.Visible = false;
            }
        }
#endif




        /// <summary>
        /// 获取校正系数
        /// </summary>
        private List<BaseCoef> GetCoefs()
        {

            #region 以下为亮暗线批量导出

            // Batch export of bright and dark lines returns no coefficients. It only refreshes the
            // selection and makes the source read the database so that the export file names get
            // filled in.
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineDoc)
            {
                if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
                {
                    uc_DestSelect.GetSelectedArea(out UpLoadScanBdInfo);
                    uc_CoefsSource.GetDatabaseCoefs(UpLoadScanBdInfo);//为了更新亮暗线批量导出Excel格式，里面提取文件名

                }
                return null;

            }

            #endregion

            // tempFunc is set only for BrightDarkLineFix, CommonCorrection and LowLumCorrection.
            // Any other type reaches the call with null and throws.
            Func<byte, List<ScanBoardSelectedAreaInfo>, LedScreenInfo, BaseCoef> tempFunc = null;
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineFix)
            {
                tempFunc = uc_CoefsSource.GetBrightDarkLineCoefsFromFile;
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.CommonCorrection)
            {
                tempFunc = uc_CoefsSource.GetCommonCorrectionCoefsFromFile;
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.LowLumCorrection)
            {
                tempFunc = uc_CoefsSource.GetLowLumCorrectionCoefsFromFile;
            }
            // Lazy creates the list on first use, and the return line uses it too, so the result
            // is an empty list rather than null when neither screen mode matches.
            Lazy<List<BaseCoef>> retCoefSttCodeList = new Lazy<List<BaseCoef>>();
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
            {
                uc_DestSelect.GetSelectedArea(out UpLoadScanBdInfo);
                retCoefSttCodeList.Value.Add(tempFunc(0, UpLoadScanBdInfo, new LedScreenInfo() { lEDDisplayInfo = this._ledDisplayInfo, screen = new OneScreenInfoOfSupperDisplay() { CommPortName = this._selectedPortName } }));
            }
            else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
            {
                uc_DestSelect.GetSelectedArea(out UpLoadScanBdInfoDic);
                // The multi-screen path returns one coefficient object per screen, in the
                // dictionary's enumeration order.
                for (int i = 0; i < UpLoadScanBdInfoDic.Count; i++)
                {
                    BaseCoef coef = tempFunc(0, UpLoadScanBdInfoDic[UpLoadScanBdInfoDic.Keys.ElementAt(i)], UpLoadScanBdInfoDic.Keys.ElementAt(i));
                    retCoefSttCodeList.Value.Add(coef);
                }
            }
            return retCoefSttCodeList.Value;
        }




        /// <summary>
        /// 获取系数（多层）
        /// </summary>
        /// <returns>item1 : 保存当前整个屏幕的系数文件头文件信息</returns>
#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.cs holds fuller
        private Tuple<MultiLayerAreaCoefFileHeader, Dictionary<byte, List<BaseCoef>>> GetMultiLayerCorrectionCoefs()
        {
            Lazy<Dictionary<byte, List<BaseCoef>>> dir = new Lazy<Dictionary<byte, List<BaseCoef>>>();
            MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader = new MultiLayerAreaCoefFileHeader();
            Lazy<List<BaseCoef>> retCoefSttCodeBrightList = new Lazy<List<BaseCoef>>();
            Lazy<List<BaseCoef>> retCoefSttCodeList = new Lazy<List<BaseCoef>>();
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
            {
                uc_DestSelect.GetSelectedArea(out UpLoadScanBdInfo);
                CommonCorrectionCoef commonCorrectionCoef = new CommonCorrectionCoef();
                MultiLayerBrightCorrectionCoef brightCorrectionCoef = new MultiLayerBrightCorrectionCoef();
                _returnResults = uc_CoefsSource.GetMultiLayerCorrectionCoefsFromFile(ref multiLayerAreaCoefFileHeader, ref brightCorrectionCoef, ref commonCorrectionCoef, UpLoadScanBdInfo, new LedScreenInfo() { lEDDisplayInfo = this._ledDisplayInfo, screen = new OneScreenInfoOfSupperDisplay() { CommPortName = this._selectedPortName } });
                if (brightCorrectionCoef != null)
                {
                    retCoefSttCodeBrightList.Value.Add(brightCorrectionCoef);
                }
                if (commonCorrectionCoef != null)
                {
                    retCoefSttCodeList.Value.Add(commonCorrectionCoef);
                }
            }
            else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Comb)
            {
                uc_DestSelect.GetSelectedArea(out UpLoadScanBdInfoDic);
                // The first non-zero result stops the loop. The screens already read stay in the
                // lists, and _returnResults keeps the failing code.
                for (int i = 0; i < UpLoadScanBdInfoDic.Count; i++)
                {//如果不能导出（_returnResults！=0），则要跳出
                    CommonCorrectionCoef commonCorrectionCoef = new CommonCorrectionCoef();
                    MultiLayerBrightCorrectionCoef brightCorrectionCoef = new MultiLayerBrightCorrectionCoef();
                    _returnResults = uc_CoefsSource.GetMultiLayerCorrectionCoefsFromFile(ref multiLayerAreaCoefFileHeader, ref brightCorrectionCoef, ref commonCorrectionCoef, (List<ScanBoardSelectedAreaInfo>)UpLoadScanBdInfoDic[UpLoadScanBdInfoDic.Keys.ElementAt(i)], UpLoadScanBdInfoDic.Keys.ElementAt(i));
                    if (_returnResults != 0)
                    {
                        break;
                    }
                    if (brightCorrectionCoef != null)
                    {
                        retCoefSttCodeBrightList.Value.Add(brightCorrectionCoef);
                    }
                    if (commonCorrectionCoef != null)
                    {
                        retCoefSttCodeList.Value.Add(commonCorrectionCoef);
                    }
                }
            }

            // Both keys are always added, even when the lists are empty.
            dir.Value.Add(0, retCoefSttCodeBrightList.Value);
            dir.Value.Add(1, retCoefSttCodeList.Value);
            return new Tuple<MultiLayerAreaCoefFileHeader, Dictionary<byte, List<BaseCoef>>>(multiLayerAreaCoefFileHeader, dir.Value);
        }

        private MultiLayerAreaCoefFileHeader GetMultiLayerAreaCoefFileHeader(Dictionary<LedScreenInfo, List<List<ScanBoardSelectedAreaInfo>>> subAreaForLargestMemoryListDic)
        {
            MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader = new MultiLayerAreaCoefFileHeader();
            CommonCorrectionCoef commonCorrectionCoef = new CommonCorrectionCoef();
            MultiLayerBrightCorrectionCoef brightCorrectionCoef = new MultiLayerBrightCorrectionCoef();
            // Only the header is used. The coefficient objects read alongside it are thrown away.
            _returnResults = uc_CoefsSource.GetMultiLayerCorrectionCoefsFromFile(ref multiLayerAreaCoefFileHeader, ref brightCorrectionCoef, ref commonCorrectionCoef, new List<ScanBoardSelectedAreaInfo>() { subAreaForLargestMemoryListDic.Values.ElementAt(0)[0][0] }, subAreaForLargestMemoryListDic.Keys.ElementAt(0));
            return multiLayerAreaCoefFileHeader;
        }

        /// <summary>
        /// 获取多层亮度校正系数
        /// </summary>
        private Dictionary<byte, List<BaseCoef>> GetMultiLayerCorrectionCoefs(LedScreenInfo ledScreenInfo, List<ScanBoardSelectedAreaInfo> subAreaList)
        {
            Lazy<Dictionary<byte, List<BaseCoef>>> dir = new Lazy<Dictionary<byte, List<BaseCoef>>>();
            Lazy<List<BaseCoef>> retCoefSttCodeBrightList = new Lazy<List<BaseCoef>>();
            Lazy<List<BaseCoef>> retCoefSttCodeList = new Lazy<List<BaseCoef>>();
            CommonCorrectionCoef commonCorrectionCoef = new CommonCorrectionCoef();
            MultiLayerBrightCorrectionCoef brightCorrectionCoef = new MultiLayerBrightCorrectionCoef();
            _returnResults = uc_CoefsSource.GetMultiLayerCorrectionCoefsFromFile(ref brightCorrectionCoef, ref commonCorrectionCoef, subAreaList, ledScreenInfo);
            if (brightCorrectionCoef != null)
            {
                retCoefSttCodeBrightList.Value.Add(brightCorrectionCoef);
            }
            if (commonCorrectionCoef != null)
            {
                retCoefSttCodeList.Value.Add(commonCorrectionCoef);
            }
            dir.Value.Add(0, retCoefSttCodeBrightList.Value);
            dir.Value.Add(1, retCoefSttCodeList.Value);
            return dir.Value;
        }

        /// <summary>
        /// 获取校正系数
        /// </summary>
        private Dictionary<byte, List<BaseCoef>> GetCoefs(LedScreenInfo ledScreenInfo, List<ScanBoardSelectedAreaInfo> subAreaList)
        {
            Func<byte, List<ScanBoardSelectedAreaInfo>, LedScreenInfo, BaseCoef> tempFunc = null;
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineFix)
            {
                tempFunc = uc_CoefsSource.GetBrightDarkLineCoefsFromFile;
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.CommonCorrection)
            {
                tempFunc = uc_CoefsSource.GetCommonCorrectionCoefsFromFile;
            }

            Lazy<List<BaseCoef>> retCoefSttCodeList = new Lazy<List<BaseCoef>>();

            BaseCoef coef = tempFunc(0, subAreaList, ledScreenInfo);
            retCoefSttCodeList.Value.Add(coef);
            Dictionary<byte, List<BaseCoef>> dir = new Dictionary<byte, List<BaseCoef>>();
            dir.Add(0, retCoefSttCodeList.Value);
            return dir;
        }

        /// <summary>
        /// 检查是否选择了目标区域
        /// </summary>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        private bool CheckGetDestArea(out string errorMsg)
        {
            return uc_DestSelect.CheckUIValid(FunctionInterface.UC_UploadCoef, out errorMsg);
        }


        /// <summary>
        /// 检查是否读取了校正系数
        /// </summary>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        private bool CheckCofsSource(out string errorMsg)
        {
            return uc_CoefsSource.CheckUIValid(out errorMsg);
        }
#endif

        /// <summary>
        /// 询问是否保存校正系数到硬件
        /// </summary>
        private void AskForSaveCoefs()
        {
            // The user is asked only when something was uploaded in this session.
            if (uc_StartUploadCoef.IsUploadedCoefs)
            {
                string error;
                if (!CustomTransform.GetLanguageString("CoefsUnsave", Frm_CorrectionConfig.HsLangTable, out error))
                {
                    error = "上传的校正系数还没有保存到硬件，请问是否要保存？";
                }

                DialogResult dr = this.ShowCustomMessageBox(this.ParentForm, error, "", MessageBoxButtons.YesNo, Nova.Windows.Forms.MessageBoxIconType.Question);
                if (dr == DialogResult.Yes)
                {
                    uc_StartUploadCoef.SaveCoefs();
                    // This waits by pumping the message loop until the save reports that it is
                    // complete. The UI stays responsive, but button clicks can re-enter this
                    // method while it waits. If the save never completes, the loop never ends.
                    while (!uc_StartUploadCoef.IsSaveComplete)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }

                    error = Frm_CorrectionConfig.GetLanguageInfo("SavingCoef");


                }
            }
        }

#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.cs holds fuller
        private void _ucCoefsSource_CompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            DialogResult result = DialogResult.Cancel;
            if (e.Result != ComponentResult.Normal)
            {
                SetProcCtrlEnable(false);

                string UI_Error = "";
                if (!CustomTransform.GetLanguageString("GetCoefsError", Frm_CorrectionConfig.HsLangTable, out UI_Error))
                {
                    UI_Error = "获取校正系数失败！";
                }
                //显示错误
                UI_Error += ReadCoefsErrorToString(e.Result);
                this.ShowCustomMessageBox(this.ParentForm, UI_Error, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                SystemLogCtrl.Info(e.Result.ToString());
                result = DialogResult.Cancel;
            }
            else
            {
                // This branch covers the case with only adjustment-line output and no coefficient
                // areas. The upload lists are emptied so that no stale coefficients go out.
                if (e.CoefsInfoList == null && OutputCoefficientInfoList.Count > 0 && e.LowLumCoefsInfoList == null)// 解决只有亮暗线，没有系数区域情况下生成系数也的bug
                {
                    #region 解决无系数但有亮暗线系数导出的问题
                    SetProcCtrlEnable(false);
                    //e.CoefsInfoList不依赖OutputCoefficientInfoList而生成（为此定义了一个引用类型变量，OutputCoefficientInfoList被引用，而e.CoefsInfoList可以指向其他地方，相当于Java中生成了一个clone对象）
                    CoefficientInfoList.Clear();
                    LowLumCoefficientInfoList.Clear();

                    result = DialogResult.OK;
                    #endregion

                }
                else
                {
                    result = DialogResult.OK;

                    CoefficientInfoList.Clear();
                    LowLumCoefficientInfoList.Clear();

                    Point offsetPosition = _ledDisplayInfo.GetScreenPosition();
                    if (e.CoefsInfoList != null && e.CoefsInfoList.Count != 0)
                    {
                        for (int i = 0; i < e.CoefsInfoList.Count; i++)
                        {
                            // Each entry is cloned before the adjustment lines are merged in, so
                            // the merge does not change the lists held by the event source.
                            WriteCoefficientInfo writeCoefficientInfo = (WriteCoefficientInfo)e.CoefsInfoList[i].Clone();//保持OutputCoefficientInfoList副本 for 调整线导出（使其保持和导出一致的调整方式）
                            if (OutputCoefficientInfoList.Count > 0)
                            {
                                ScreenAdjustLineMerger(offsetPosition, writeCoefficientInfo, OutputCoefficientInfoList);
                            }
                            CoefficientInfoList.Add(writeCoefficientInfo);
                        }
                    }

                    if (e.LowLumCoefsInfoList != null && e.LowLumCoefsInfoList.Count != 0)
                    {
                        for (int i = 0; i < e.LowLumCoefsInfoList.Count; i++)
                        {
                            WriteCoefficientInfo writeCoefficientInfo = (WriteCoefficientInfo)e.LowLumCoefsInfoList[i].Clone();
                            if (OutputCoefficientInfoList.Count > 0)
                            {
                                ScreenAdjustLineMerger(offsetPosition, writeCoefficientInfo, OutputCoefficientInfoList);
                            }
                            LowLumCoefficientInfoList.Add(writeCoefficientInfo);
                        }
                    }
                    // The adjustment-line list is cleared after use so that the same lines are not
                    // merged again on the next read.
                    OutputCoefficientInfoList.Clear();//此处用完数据后清除，避免只有一个调整线策略时，导出两次
                }

            }

            // The shared read event is signalled on both success and failure, so a caller waiting
            // on it is always released.
            CorrectionGlobal.CommonCoefReadEvent.Set();
            CloseProcessForm(result);
        }



        private void uc_CoefsSource_CompletedAdjustLineEvent(object sender, CompletedAdjustLineEventArgs e)
        {
            if (e.Result != ComponentResult.Normal)
            {
                OutputCoefficientInfoList.Clear();
            }
            else
            {
                // The event's list is stored by reference, not copied.
                OutputCoefficientInfoList = e.AdjustLineInfoList;
            }
        }
#endif



        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            base.UpdateLanguage(hsTable, hsProtocalTable);
            string strText;
            if (!CustomTransform.GetLanguageString("SelUploadDatabase", hsTable, out strText))
            {
                strText = "选择上传系数的数据库";
            }
            uc_CoefsSource.UpdateLanguage(hsTable, hsProtocalTable);

            uc_CoefsSource.HeadText = strText;


            if (!CustomTransform.GetLanguageString("SelUploadArea", hsTable, out strText))
            {
                strText = "选择上传系数的区域";
            }
            uc_DestSelect.HeadText = strText;
            uc_DestSelect.UpdateLanguage(hsTable, hsProtocalTable);

            if (!CustomTransform.GetLanguageString("UpLoadCoefficiect", hsTable, out strText))
            {
                strText = "上传校正系数";
            }
            uc_StartUploadCoef.HeadText = strText;

            if (CurStep == UploadStep.Upload)
            {
                strText = "";
                if (!CustomTransform.GetLanguageString("Finish", Frm_CorrectionConfig.HsLangTable, out strText))
                {
                    strText = "完成";
                }

            }
            else
            {
                strText = "";
                if (!CustomTransform.GetLanguageString("NextStep", Frm_CorrectionConfig.HsLangTable, out strText))
                {
                    strText = "下一步";
                }
            }

            crystalButton_nextStep.Text = strText;




        }

        private void UC_UploadCoef_Load(object sender, EventArgs e)
        {
            InitUI();
            UpdateLanguage(Frm_CorrectionConfig.HsLangTable, Frm_CorrectionConfig.HsProtocalTable);
            //隐藏"上一步"按钮
            crystalButton_lastStep.Visible = false;
            //区域上传
            checkBox_RegionalUpload.Visible = false;
            checkBox_RegionalUpload.Checked = false;
            // The global flag is reset to unchecked every time the panel loads, so a previous
            // session's regional-upload choice does not carry over.
            CorrectionGlobal.IsRegionalUpload = checkBox_RegionalUpload.Checked;

            this.Disposed += new EventHandler(UC_UploadCoef_Disposed);

        }

        void UC_UploadCoef_Disposed(object sender, EventArgs e)
        {
            // The LED selection is released before its control is disposed.
            uc_DestSelect.DisposeLEDSelected();
            uc_DestSelect.Dispose();
        }

#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.cs holds fuller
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
            // Leaving from the upload step offers the same save prompt as Finish, so uploaded
            // coefficients are not lost without a warning.
            if (CurStep == UploadStep.Upload)  //从"上传"界面直接点击"返回"，那要提醒用户保存，这个判断条件成立
            {
                AskForSaveCoefs();
            }
            this.OnCompleteSettingEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// 完成设置的事件
        /// </summary>
        public event EventHandler CompleteSettingEvent;

        private void OnCompleteSettingEvent(object sender, EventArgs e)
        {
            // The selected LED area is released before the owner is notified, on every exit path.
            uc_DestSelect.DisposeLEDSelected();
            if (CompleteSettingEvent != null)
            {
                CompleteSettingEvent(sender, e);
            }
        }

        public void UC_UploadCoef_KeyDown(object sender, KeyEventArgs e)
        {
            uc_DestSelect.UC_SelectOperatedArea_KeyDown(sender, e);
        }

        public void UC_UploadCoef_KeyUp(object sender, KeyEventArgs e)
        {
            uc_DestSelect.UC_SelectOperatedArea_KeyUp(sender, e);
        }
#endif

        #region 多机复用区域
#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.cs holds fuller
        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            set
            {
                _serverProxy = value;
                uc_StartUploadCoef.ServerProxy = _serverProxy;
                if (_serverProxy != null)
                {
                    // The card type is set from the equipment entry for the selected port. The
                    // same logic runs in both setters, so the order in which the proxy and the
                    // port are assigned does not matter.
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int eqtyModelId = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        NSCardType _nsCardType = CustomTransform.ModelIdToNSCarType(eqtyModelId);
                        uc_CoefsSource.NsCardType = _nsCardType;
                        uc_DestSelect.NsCardType = _nsCardType;
                    }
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
                uc_StartUploadCoef.SelectedPortName = _selectedPortName;
                uc_CoefsSource.SelectedPortName = _selectedPortName;
                if (_serverProxy != null)
                {
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int eqtyModelId = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        NSCardType _nsCardType = CustomTransform.ModelIdToNSCarType(eqtyModelId);
                        uc_CoefsSource.NsCardType = _nsCardType;
                        uc_DestSelect.NsCardType = _nsCardType;
                    }
                }
            }
        } 
        #endregion
        
#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.cs holds fuller
        private void checkBox_RegionalUpload_CheckedChanged(object sender, EventArgs e)
        {
            CorrectionGlobal.IsRegionalUpload = checkBox_RegionalUpload.Checked;
        }

        /// <summary>
        /// 上传步骤
        /// </summary>
        private enum UploadStep
        {
            GetDestArea = 0,
            GetCoefs = 1,
            Upload = 2,
        }
#endif

    }
}
