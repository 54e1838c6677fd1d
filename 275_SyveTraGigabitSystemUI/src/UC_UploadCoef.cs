using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Nova;
using Nova.Control;
using Nova.Database;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
using Nova.Lct.Framework.Common;
using SyveTra.LctCommon;
 

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_UploadCoef : UC_CorrectionBase
    {
        /// <summary>
        /// This is the module size, in pixels, given to the destination selector in place of its
        /// default.
        /// </summary>
        private const int _moduleWidth = 16;
        private const int _moduleHeight = 16;
        /// <summary>
        /// These lists are static, so every instance shares them. The coefficient handler clears
        /// them before each refill.
        /// </summary>
        public static List<WriteCoefficientInfo> CoefficientInfoList = new List<WriteCoefficientInfo>();
        public static List<WriteCoefficientInfo> LowLumCoefficientInfoList = new List<WriteCoefficientInfo>();
        /// <summary>
        /// This is written by GetCorrectionCoefs and the other readers through GetSelectedArea, and
        /// read when the upload view is set up.
        /// </summary>
        public static List<ScanBoardSelectedAreaInfo> UpLoadScanBdInfo = null;
        private static Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> UpLoadScanBdInfoDic = null;
        private MultiLayerAreaCoefFileHeader _multiLayerAreaCoefFileHeader;
        private DynamicAreaCoefFileHeader _dynamicAreaCoefFileHeader;

        /// <summary>
        /// 上传向导的步骤
        /// </summary>
        private enum UploadStep
        {
            GetDestArea = 0,
            GetCoefs = 1,
            Upload = 2,
        }

        /// <summary>
        /// 当前所处的步骤
        /// </summary>
        private UploadStep CurStep = UploadStep.GetCoefs;

        #region 属性----IP属性，选中的系数来源视频卡IP，选中的目的地视频卡IP，      
        /// <summary>
        /// LED箱体信息
        /// </summary>
        private ILEDDisplayInfo _ledDisplayInfo = null;
#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.SubAreaUpload.cs holds fuller
        [System.ComponentModel.Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                _ledDisplayInfo = value;
                // A null value is stored but not pushed down, so the children keep the previous
                // display.
                if (_ledDisplayInfo != null)
                {
                    uc_DestSelect.LEDDisplayInfo = _ledDisplayInfo;
                    uc_CoefsSource.LEDDisplayInfo = _ledDisplayInfo;
                    uc_StartUploadCoef.LEDDisplayInfo = _ledDisplayInfo;
                }
            }
        }
#endif
        /// <summary>
        /// 物理大屏信息
        /// </summary>
        private PhysicalDisplayInfo _phyDisplayInfo = null;
#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.SubAreaUpload.cs holds fuller
        [System.ComponentModel.Browsable(false)]
        public PhysicalDisplayInfo PhyDisplayInfo
        {
            get { return _phyDisplayInfo; }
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
#endif
        /// <summary>
        /// 目的需要显示的标题的头部字符
        /// </summary>
        private string _headString = string.Empty;
#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.SubAreaUpload.cs holds fuller
        public string HeadString
        {
            set { _headString = value; }
        }
#endif
        #endregion

        /// <summary>
        /// 发送命令的代理类
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                uc_StartUploadCoef.ServerProxy = _serverProxy;
                uc_CoefsSource.ServerProxy = _serverProxy;
                uc_DestSelect.ServerProxy = _serverProxy;

                // The proxy is passed to the children even when null. Only the card-type lookup
                // needs it.
                if (_serverProxy != null)
                {
                    // Both this setter and SelectedPortName recompute the card type. Whichever of
                    // the two is set last, with both present, decides NsCardType, so they can be
                    // set in either order.
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int moduleID = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(moduleID);
                        uc_CoefsSource.NsCardType = nsCardType;
                        uc_DestSelect.NsCardType = nsCardType;
                    }
                }
            }
        }

        /// <summary>
        /// 选中的端口名
        /// </summary>
#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.SubAreaUpload.cs holds fuller
        [System.ComponentModel.Browsable(false)]
        public String SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                uc_StartUploadCoef.SelectedPortName = _selectedPortName;
                uc_CoefsSource.SelectedPortName = _selectedPortName;

                if (_serverProxy != null)
                {
                    if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                    {
                        int moduleID = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                        NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(moduleID);
                        uc_CoefsSource.NsCardType = nsCardType;
                        uc_DestSelect.NsCardType = nsCardType;
                    }
                }

            }
        }
#endif

        #region ----初始化---
        public UC_UploadCoef(ILEDDisplayInfo lEDDisplay)
        {
            InitializeComponent();
            // This sets the field directly, bypassing the LEDDisplayInfo setter, so the child
            // controls do not receive the display here.
            this._ledDisplayInfo = lEDDisplay;
        }
        /// <summary>
        /// 打开或关闭络源视频卡的整屏模式（画框重画颜色校正系数）
        /// </summary>
        /// <param name="enable"></param>
        public void EnableSourceFullScreen(bool enable)
        {
        }

        /// <summary>
        /// 打开或关闭目的地视频卡的整屏模式
        /// </summary>
        /// <param name="enable"></param>
        public void EnableDestFullScreen(bool enable)
        {
            //源视频卡和目的视频卡打开整屏模式要同时关闭，基本的使用情况是这样的。
            uc_DestSelect.EnableFullScreenPixelMode(enable);
        }

        /// <summary>
        /// 亮线系数（校正tableform里创建校正亮线的label，导致校正系数行列不能读到1920，把分辨率长和宽设置成看到的值就能读取到系数）
        /// </summary>
        public List<OutputCoefficientInfo> OutputCoefficientInfoList = new List<OutputCoefficientInfo>();

        private void InitUI()
        {
            //显示选择目的地
            uc_DestSelect.Parent = this.groupBox_container;
            uc_DestSelect.HeadText = _headString;
            uc_DestSelect.Dock = DockStyle.Fill;
            uc_DestSelect.Visible = false;
            //显示选择系数来源
            uc_CoefsSource.Parent = this.groupBox_container;
            uc_CoefsSource.Dock = DockStyle.Fill;
            uc_CoefsSource.Visible = true;//显示第一步选择系数参数
            uc_CoefsSource.SetModeSelectVisible(false);
            uc_CoefsSource.SetUploadModeVisible(true);
            // The wizard opens on the source step, with the database source checked.
            uc_CoefsSource.SetCheckedMode(UC_CoefsSource.CoefsSourceType.Database);
            uc_CoefsSource.CompletedGetCoefsEvent += new CompletedCoefsEventHandler(_ucCoefsSource_CompletedGetCoefsEvent);
            uc_CoefsSource.CompletedAdjustLineEvent += new CompletedAdjustLineEventHandler(uc_CoefsSource_CompletedAdjustLineEvent);

            //显示校正系数上传状态
            uc_StartUploadCoef.Parent = this.groupBox_container;
            uc_StartUploadCoef.Dock = DockStyle.Fill;
            uc_StartUploadCoef.Visible = false;
        }

        /// <summary>
        /// 对话框结束前使用，隐藏uc_CoefsSource、uc_DestSelect、uc_StartUploadCoef的窗体
        /// </summary>
        private void HideAllCtrl()
        {
            uc_DestSelect.Visible = false;
            uc_CoefsSource.Visible = false;
            uc_StartUploadCoef.Visible = false;
        }

        /// <summary>
        /// 异形屏操作模式设置为算大屏
        /// </summary>
        public void SetScreenOperationMode()
        {
            uc_DestSelect.SetScreenOperationMode();     
        }

        /// <summary>
        /// 得到总屏或者大屏的高宽
        /// </summary>
        /// <returns>返回大屏尺寸</returns>
        private Size GetScreenSize()
        {
            Size size = new Size() { Width = 0, Height = 0 };
            //异型屏用此方法
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
            {
                Point begPos = new Point() { X = -1, Y = -1 };
                int maxX = -1;
                int minX = Int32.MaxValue;
                int maxY = -1;
                int minY = Int32.MaxValue;
                // The size is the bounding box of all sub-screens. For example, (0,0) 100×50 and
                // (100,20) 60×80 give x 0..160 and y 0..100, a size of 160×100.
                foreach (OneScreenInfoOfSupperDisplay screenInfo in _phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
                {
                    int ledInfoIndex = screenInfo.ScreenIndex;

                    //取出该箱体的在配置文档中的index
                    int ledIndex = _phyDisplayInfo.CurConfigLedInfoIndexDic[screenInfo.CommPortName].FindIndex(
                        delegate(byte a)
                        {
                            return a == ledInfoIndex;
                        });

                    minX = Math.Min(minX, (screenInfo.ScreenX));
                    maxX = Math.Max(maxX, screenInfo.ScreenX + screenInfo.ScreenWidth);

                    minY = Math.Min(minY, (screenInfo.ScreenY));
                    maxY = Math.Max(maxY, (screenInfo.ScreenY + screenInfo.ScreenHeight));

                    if (begPos.X == -1)
                    {
                        begPos = _phyDisplayInfo.LedInfoDic[screenInfo.CommPortName][ledIndex].GetScreenPosition();
                    }
                }
                size.Height = maxY - minY;
                size.Width = maxX - minX;
            }
            else
            {
                size = _ledDisplayInfo.GetScreenSize();
            }

            return size;
        }
        /// <summary>
        /// 箱体选择模式，自动赋值模组区域
        /// </summary>
        /// <param name="areaSelect"></param>
        private void ModuleSelectModelChangeFunc(UC_ScreenAreaAcquirer.AreaSelectType areaSelect)
        {
            // The two enum types are matched by member name. A name present in one and not the
            // other cannot map.
            AreaSelectType type = CommonHelper.GetEnum<AreaSelectType>(areaSelect.ToString());

            label_moduleSelectAreaTip.Visible = false;
            // The tip appears only for module-coefficient upload with a topology selection.
            if (CorrectionGlobal.IsModuleCoefUpload&&type == AreaSelectType.Topology)//多选拓扑
            {
                label_moduleSelectAreaTip.Visible = true;
                
            }
        }
        /// <summary>
        /// 模组系数上传区域设置
        /// </summary>
        private void ModuleCoefUploadAreaSetting()
        {
            uc_DestSelect.EnableFullScreenMode(false);
            uc_DestSelect.EnableTopolopyMultiple(false);
            uc_DestSelect.EnableMultMod(false);
            //模组系数强制区域上传
            CorrectionGlobal.IsRegionalUpload = true;
            // Passing ColumnCount and RowCount to both the module size and the pixel size makes
            // one module span the whole selectable surface.
            uc_DestSelect.SetModuleValue(CorrectionGlobal.ColumnCount, CorrectionGlobal.RowCount);
            uc_DestSelect.SetPixelSize(CorrectionGlobal.ColumnCount, CorrectionGlobal.RowCount);
            uc_DestSelect.EnableScanBdPixel(false);//仿沉浸
            
            uc_DestSelect.ModuleUISetting(false);
            uc_DestSelect.PixelModelUISetting(false);
            label_moduleSelectAreaTip.Visible = true;
        }
        
        /// <summary>
        /// 把对话框定位到下一个步骤
        /// </summary>
        private void SetNextStep()
        {
            string errorMsg;
            if (CurStep == UploadStep.GetCoefs)
            {
                //读取系数只能是磁盘
                bool valid = CheckCofsSource(out errorMsg);
                if (!valid)
                {
                    ShowCustomMessageBox(this.ParentForm, errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }

                HideAllCtrl();
                bool enableFullScreenMode = true;
                // An Unreal database turns off full-screen pixel mode. This only takes effect
                // outside module upload, because ModuleCoefUploadAreaSetting disables full-screen
                // mode anyway.
                if (uc_CoefsSource.GetDatabaseType() == AccessDatabaseType.Unreal)
                {
                    enableFullScreenMode = false;
                }

                //默认的箱体选区功能10*10的模组，重新赋值箱体实际的模组大小
                uc_DestSelect.SetModuleValue(_moduleWidth, _moduleHeight);
                //箱体像素大小
                Size surfaceSize = GetScreenSize();
                uc_DestSelect.SetPixelSize(surfaceSize.Width, surfaceSize.Height);
                uc_DestSelect.SetModuleSelectModelChangeFunc(ModuleSelectModelChangeFunc);
                label_moduleSelectAreaTip.Visible = false;
                uc_DestSelect.ModuleUISetting(true);
                uc_DestSelect.PixelModelUISetting(true);

                //模组系数强制区域上传
                if (CorrectionGlobal.IsModuleCoefUpload)
                {
                    ModuleCoefUploadAreaSetting();
                   
                }
                else
                {                    
                    uc_DestSelect.EnableFullScreenPixelMode(enableFullScreenMode);
                    uc_DestSelect.EnableTopolopyMultiple(true);
                }

                // When only adjust lines were chosen, whole-screen pixel selection is disabled.
                if (uc_CoefsSource.CheakIsOnlyAdjustLine())
                {
                    uc_DestSelect.EnableScreenPixelMode(false);
                }
                else
                {
                    uc_DestSelect.EnableScreenPixelMode(true);
                }
                uc_DestSelect.Visible = true;

                crystalButton_lastStep.Visible = true;

                // Regional upload is offered only for types other than the two bright/dark-line
                // types, and not in module upload, which forces regional upload on.
                if (CorrectionGlobal.CorrectionCoefType != CoefType2.BrightDarkLineFix
                    && CorrectionGlobal.CorrectionCoefType != CoefType2.BrightDarkLineDoc
                    &&!CorrectionGlobal.IsModuleCoefUpload)//生产确认
                {
                    checkBox_RegionalUpload.Visible = true;
                }

                CurStep = UploadStep.GetDestArea;
            }
            else if (CurStep == UploadStep.GetDestArea)
            {
                bool valid = CheckGetDestArea(out errorMsg);

                if (!valid)
                {
                    ShowCustomMessageBox(this.ParentForm, errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                SetProcCtrlEnable(true);
                if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineDoc)          //当为亮线校正时
                {
                    // The database read runs on the UI thread, before the progress dialog opens.
                    GetCorrectionCoefs();
                    errorMsg = Frm_CorrectionConfig.GetLanguageInfo("ObtainNow") + Frm_CorrectionConfig.GetLanguageInfo("CoefPleaseWait");
                    DialogResult dialogResult = SetProcCtrlText(errorMsg);
                    // Anything but OK makes the destination selector visible again and returns
                    // before CurStep changes, so the user stays on the destination step. The
                    // coefficient handler closes the progress form with OK or Cancel.
                    if (dialogResult != DialogResult.OK)
                    {
                        uc_DestSelect.Visible = true;
                        return;
                    }
                    else
                    {
                        HideAllCtrl();

                        //隐藏选中的LED箱体框架
                        uc_DestSelect.ShowLEDSelected(false);
                        //赋值选择的异形屏选中区域，暂时没有使用
                        uc_StartUploadCoef.ScanBoardSelectedInfo = UpLoadScanBdInfo;
                        uc_StartUploadCoef.SetApplyToOtherVisible(false);
                        uc_StartUploadCoef.UploadCoefsInfoList = CoefficientInfoList;
                        uc_StartUploadCoef.UploadLowLumCoefsInfoList = LowLumCoefficientInfoList;
                        uc_StartUploadCoef.OutputCoefficientList = OutputCoefficientInfoList;
                        // This chained assignment also writes CorrectionGlobal.IsUseExtendScreen.
                        uc_StartUploadCoef.IsUseExtendScreen = CorrectionGlobal.IsUseExtendScreen = _isUseExtendScreen;
                        //当校正上传方式或是处理器不支持沉浸时，子区域系数会被发送（这里重新赋值一遍类型）
                        uc_StartUploadCoef.CurcoefType = uc_CoefsSource.CurCoefType;
                        if (CorrectionGlobal.ScreenOperationMode==ScreenOperationMode.Single)
                        {
                            // Screen mode wraps the single selection in a one-entry dictionary.
                            // The upload control then receives the same shape as in SupperDisplay
                            // mode. In any other mode the dictionary is not set at all.
                            uc_StartUploadCoef.SetUpLoadScanBdInfoDic(new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>() 
                               {{new LedScreenInfo(){lEDDisplayInfo=_ledDisplayInfo},UpLoadScanBdInfo}});
                        }
                        //算大屏传给上传界面子屏和子屏选区的字典
                        else if (CorrectionGlobal.ScreenOperationMode==ScreenOperationMode.SuperDisplayBaseSet)
                        {
                            uc_StartUploadCoef.SetUpLoadScanBdInfoDic(UpLoadScanBdInfoDic);
                        }
                        // The upload view is told whether the current selection is full-screen.
                        uc_StartUploadCoef.IsFullScreenSelected = (uc_DestSelect.GetCurrentSelectType() == AreaSelectType.FullScreen);
                        uc_StartUploadCoef.UIShowHandle();
                        uc_StartUploadCoef.Visible = true;
                    }
                }
                else
                {
                    // Every type except BrightDarkLineDoc is fetched through AsyncWork.
                    _asyncWork = new AsyncWork(bWorker_DoWork, bWorker_RunWorkerCompleted);
                    _asyncWork.Start();
                }

                // On the asynchronous path the step becomes Upload and the button reads "Finish"
                // as soon as the work starts, not when it ends. Only the queued disable keeps the
                // user from clicking on while coefficients are still loading.
                CurStep = UploadStep.Upload;
                checkBox_RegionalUpload.Visible = false;
                label_moduleSelectAreaTip.Visible = false;
            }
            else if (CurStep == UploadStep.Upload)
            {
                // At the last step the "next" button finishes the wizard: it offers to save, then
                // raises the completion event.
                AskForSaveCoefs();
                OnCompleteSettingEvent(this, EventArgs.Empty);
                return;
            }

            // This is reached only when the step became Upload. The returns above leave the button
            // text unchanged.
            if (CurStep == UploadStep.Upload)
            {
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("Finish",
                                    Frm_CorrectionConfig.HsLangTable, out errorMsg))
                {
                    errorMsg = "完成";
                }
                crystalButton_nextStep.Text = errorMsg;
            }
        }

        private AsyncWork _asyncWork = null;
        private Dictionary<byte, List<BaseCoef>> _correctionCoefDic = null;
        private int _returnResults = -1;
        private void bWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The progress text and the disable are queued onto the control's thread with
            // BeginInvoke, and this method does not wait for them. The fetch below can therefore
            // start before the dialog is shown. Being queued before this method returns, they run
            // before the completed handler's close action. BeginInvoke needs a created handle, so
            // without one the disable and dialog are skipped entirely.
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(() =>
                {
                    // The whole control is disabled during the fetch and re-enabled only by
                    // the queued action in the completed handler.
                    this.Enabled = false;
                    SetProcCtrlText(Frm_CorrectionConfig.GetLanguageInfo("ObtainNow") + CorrectionGlobal.GetTipTag() + Frm_CorrectionConfig.GetLanguageInfo("CoefPleaseWait"));
                }));
            }
            try
            {
                if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
                {
                    var multiLayerCorrectionDatas = GetMultiLayerCorrectionCoefs();
                    _correctionCoefDic = multiLayerCorrectionDatas.Item2;
                    _multiLayerAreaCoefFileHeader = multiLayerCorrectionDatas.Item1;
                }
                else if (CorrectionGlobal.CorrectionCoefType == CoefType2.DynamicCorrection && CorrectionGlobal.AdaptiveCorrectionIsSupport)
                {
                    var dynamicCorrectionDatas = GetDynamicCorrectionCoefs();
                    _correctionCoefDic = dynamicCorrectionDatas.Item2;
                    _dynamicAreaCoefFileHeader = dynamicCorrectionDatas.Item1;
                }
                else
                {
                    _correctionCoefDic = new Dictionary<byte, List<BaseCoef>>();
                    // Single-list types use key 0 so they match the first key of the two-list
                    // dictionaries.
                    _correctionCoefDic.Add(0, GetCorrectionCoefs());
                }
            }
            catch (Exception exception)
            {
                SystemLogCtrl.Error(exception.Message);
                _correctionCoefDic = null;
                _returnResults = -1;
            }
        }

        private void bWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Closing the progress form and re-enabling the control are queued the same way, after
            // the show action, which was queued first. The message boxes and view switch below run
            // without waiting for them.
            new Thread(() =>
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

            // _returnResults starts at -1 and is rewritten by the multi-layer or dynamic readers.
            // If DoWork threw, the dictionary is cleared and the code set to -1, which lands in
            // ShowResults' default branch. A zero result skips the message and continues to the
            // upload view.
            if (_correctionCoefDic == null || ((CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection || CorrectionGlobal.CorrectionCoefType == CoefType2.DynamicCorrection) && _returnResults != 0))
            {
                ShowResults(_returnResults);
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.CommonCorrection && !CorrectionGlobal.CheckoutCorrectionCoefDic(_correctionCoefDic))
            {
                string upLoadFailed;
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("GetCoefsError",
                    Frm_CorrectionConfig.HsLangTable, out upLoadFailed))
                {
                    upLoadFailed = "获取校正系数失败！";
                }
                string invalidPara;
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("DB_INVALID_PARAS",
                     Frm_CorrectionConfig.HsLangTable, out invalidPara))
                {
                    invalidPara = "数据库错误:数据库参数无效!";
                }
                upLoadFailed += invalidPara;
                ShowCustomMessageBox(this.ParentForm, upLoadFailed, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else
            {
                try
                {
                    HideAllCtrl();

                    //隐藏选中的LED箱体框架
                    uc_DestSelect.ShowLEDSelected(false);
                    uc_StartUploadCoef.SetApplyToOtherVisible(false);
                    uc_StartUploadCoef.IsUseExtendScreen = _isUseExtendScreen;
                    uc_StartUploadCoef.IsSubAreaUpload = false;
                    uc_StartUploadCoef.SetCorrectionCoefDic(_correctionCoefDic);

                    if (CorrectionGlobal.CorrectionCoefType == CoefType2.MultiLayerBrightCorrection)
                    {
                        uc_StartUploadCoef.SetMultiLayerAreaCoefFileHeader(_multiLayerAreaCoefFileHeader);
                    }
                    else if (CorrectionGlobal.CorrectionCoefType == CoefType2.DynamicCorrection)
                    {
                        uc_StartUploadCoef.SetDynamciAreaCoefFileHeader(_dynamicAreaCoefFileHeader);
                    }

                    if (CorrectionGlobal.ScreenOperationMode==ScreenOperationMode.Single)
                    {
                        uc_StartUploadCoef.SetUpLoadScanBdInfoDic(new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>() 
                               {{new LedScreenInfo(){lEDDisplayInfo=_ledDisplayInfo},UpLoadScanBdInfo}});
                    }
                    //算大屏传给上传界面子屏和子屏选区的字典
                    else if (CorrectionGlobal.ScreenOperationMode==ScreenOperationMode.SuperDisplayBaseSet)
                    {
                        uc_StartUploadCoef.SetUpLoadScanBdInfoDic(UpLoadScanBdInfoDic);
                    }
                    uc_StartUploadCoef.IsFullScreenSelected = (uc_DestSelect.GetCurrentSelectType() == AreaSelectType.FullScreen);
                    uc_StartUploadCoef.UIShowHandle();
                    uc_StartUploadCoef.Visible = true;
                }
                catch (Exception exception)
                {
                    SystemLogCtrl.Error(exception.Message);
                }
            }

            // The finished worker is stopped and dropped, so the next run creates a new one.
            if (_asyncWork != null)
            {
                _asyncWork.Stop();
                _asyncWork = null;
            }
        }

#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.SubAreaUpload.cs holds fuller
        private void ShowResults(int resultStatus)
        {
            string errorMsg = Frm_CorrectionConfig.GetLanguageInfo("MultilayerCorrectionObtainFail");
            string sdk = Frm_CorrectionConfig.GetLanguageInfo("SDKError");
            switch (resultStatus)
            {
                case -7:
                    errorMsg = errorMsg + sdk + "(" + Frm_CorrectionConfig.GetLanguageInfo("RaiseAnException") + ")";
                    break;
                case -8:
                    errorMsg += Frm_CorrectionConfig.GetLanguageInfo("CoefTypeError");
                    break;
                // Case order does not matter in a C# switch. Any code other than -7, -8 or -2,
                // including the initial -1, replaces the prefix with the generic ObtainFail text
                // instead of appending to it.
                default:
                    errorMsg = Frm_CorrectionConfig.GetLanguageInfo("ObtainFail");
                    break;
                case -2:
                    errorMsg += Frm_CorrectionConfig.GetLanguageInfo("OutOfResolutionRange");
                    break;
            }
            ShowCustomMessageBox(this.ParentForm, errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
        }
#endif

        /// <summary>
        /// 把对话框定位到上一个步骤(目前只有最后一步需要上一步)
        /// </summary>
        private void SetLastStep()
        {
            HideAllCtrl();

            if (CurStep == UploadStep.Upload)
            {
                string finishedLabel;
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("NextStep",
                 Frm_CorrectionConfig.HsLangTable, out finishedLabel))
                {
                    finishedLabel = "下一步";
                }
                crystalButton_nextStep.Text = finishedLabel;

                //把目的的控件显示出来
                uc_DestSelect.Visible = true;

                // This check leaves out the module-upload test. The IsModuleCoefUpload branch
                // below hides the checkbox again, so the end result matches the forward step.
                if (CorrectionGlobal.CorrectionCoefType != CoefType2.BrightDarkLineFix
                    && CorrectionGlobal.CorrectionCoefType != CoefType2.BrightDarkLineDoc)//生产确认
                {
                    checkBox_RegionalUpload.Visible = true;
                }
                if (CorrectionGlobal.IsModuleCoefUpload)
                {
                    checkBox_RegionalUpload.Visible = false;
                    label_moduleSelectAreaTip.Visible = false;
                    //用户即使选择拓扑区域，但实际选择全屏区域
                    if (uc_DestSelect.GetCurrentSelectType() == AreaSelectType.Topology)
                    {
                        label_moduleSelectAreaTip.Visible = true;
                    }
                }
                CurStep = UploadStep.GetDestArea;
            }
            else if (CurStep == UploadStep.GetDestArea)
            {
                uc_CoefsSource.Visible = true;
                CurStep = UploadStep.GetCoefs;
            }


            // The back button is hidden at the first step, so this method is never entered with
            // CurStep already at GetCoefs.
            if (CurStep == UploadStep.GetCoefs)
            {
                crystalButton_lastStep.Visible = false;
                checkBox_RegionalUpload.Visible = false;
                label_moduleSelectAreaTip.Visible = false;
            }
        }

        /// <summary>
        /// 取得系数的接口函数
        /// </summary>
        /// <returns></returns>
        private List<BaseCoef> GetCorrectionCoefs()
        {
            List<BaseCoef> correctionCoefList = new List<BaseCoef>();

            // For this type the return value is always empty. In Screen mode the method reads the
            // selection and asks the source control for database coefficients; in any other mode
            // it does nothing.
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineDoc)//读取数据库 明暗线比例系数
            {
                //只有异型屏时才从数据库里读取系数
                if (CorrectionGlobal.ScreenOperationMode ==ScreenOperationMode.Single)
                {
                    uc_DestSelect.GetSelectedArea(out UpLoadScanBdInfo);
                    uc_CoefsSource.GetDatabaseCoefs(UpLoadScanBdInfo);
                }
                return correctionCoefList;
            }
            else
            {
                Func<byte, List<ScanBoardSelectedAreaInfo>, LedScreenInfo, BaseCoef> coefGetMethod =null;
                //读取文件 
                if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineFix)
                {
                    coefGetMethod = uc_CoefsSource.GetBrightDarkLineCoefsFromFile;
                }
                else if (CorrectionGlobal.CorrectionCoefType == CoefType2.CommonCorrection)
                {
                    coefGetMethod = uc_CoefsSource.GetCommonCorrectionCoefsFromFile;
                }
                else if (CorrectionGlobal.CorrectionCoefType == CoefType2.LowLumCorrection)
                {
                    coefGetMethod = uc_CoefsSource.GetLowLumCorrectionCoefsFromFile;
                }
                // Types without a file reader, such as MultiLayerBrightCorrection or
                // DynamicCorrection, get an empty list here.
                if (coefGetMethod==null)
                {
                    return correctionCoefList; 
                }
                //大屏操作（模组精度）
                if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
                {
                    uc_DestSelect.GetSelectedArea(out UpLoadScanBdInfo);
                    correctionCoefList.Add(coefGetMethod(0, UpLoadScanBdInfo, new LedScreenInfo() { lEDDisplayInfo=_ledDisplayInfo,screen=new OneScreenInfoOfSupperDisplay(){ CommPortName=_selectedPortName} }));
                }
                //算大屏操作（单片机精度）因此要注明匹配箱体（对算大屏根据醒目找到配置文件，然后找到该醒目最近的通信卡，就是知道了该区域是哪一个箱体）
                else if (CorrectionGlobal.ScreenOperationMode ==ScreenOperationMode.SuperDisplayBaseSet)
                {
                    uc_DestSelect.GetSelectedArea(out UpLoadScanBdInfoDic);

                    // The order of coefficients follows the key enumeration order of
                    // UpLoadScanBdInfoDic, one entry per sub-screen.
                    for (int i = 0; i < UpLoadScanBdInfoDic.Count; i++)
                    {
                        BaseCoef coef = coefGetMethod(0, UpLoadScanBdInfoDic[UpLoadScanBdInfoDic.Keys.ElementAt(i)], UpLoadScanBdInfoDic.Keys.ElementAt(i));
                        correctionCoefList.Add(coef);
                    }
                }
                return correctionCoefList;
            }
        }

        /// <summary>
        /// 取得区域比例系数
        /// </summary>
        /// <returns></returns>
        private Tuple<DynamicAreaCoefFileHeader,Dictionary<byte, List<BaseCoef>>> GetDynamicCorrectionCoefs()
        {
            //取得该区域的方式是文件
            Dictionary<byte, List<BaseCoef>> dynamicCorrectionCoefDic = new Dictionary<byte, List<BaseCoef>>();
            DynamicAreaCoefFileHeader fileHeader= new DynamicAreaCoefFileHeader();
            //校正后区域系数字典
            List<BaseCoef> dynamicCorrectionCoefList = new List<BaseCoef>();
            //校正前区域系数字典
            List<BaseCoef>  commonCorrectionCoefList = new List<BaseCoef>();
            //取对应的混合系数
            //大屏操作（模组精度）
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
            {
                uc_DestSelect.GetSelectedArea(out UpLoadScanBdInfo);
                CommonCorrectionCoef commonCorrectionCoef = new CommonCorrectionCoef();
                DynamicCorrectionCoef dynamicCorrectionCoef = new DynamicCorrectionCoef();
                // In Screen mode there is no early exit. Non-null results are added whatever code
                // comes back, and the caller decides from _returnResults.
                _returnResults = uc_CoefsSource.GetDynamicCoefsFromFile(ref fileHeader,ref dynamicCorrectionCoef, ref commonCorrectionCoef, UpLoadScanBdInfo, new LedScreenInfo() { lEDDisplayInfo = _ledDisplayInfo, screen = new OneScreenInfoOfSupperDisplay() { CommPortName = _selectedPortName } });
                if (dynamicCorrectionCoef!=null)
                {
                    dynamicCorrectionCoefList.Add(dynamicCorrectionCoef);
                }
                if (commonCorrectionCoef!=null)
                {
                    commonCorrectionCoefList.Add(commonCorrectionCoef);
                }
            }
                //算大屏操作（单片机精度）因此要注明匹配箱体（对算大屏根据醒目找到配置文件，然后找到该醒目最近的通信卡，就是知道了该区域是哪一个箱体）
            else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
            {
                uc_DestSelect.GetSelectedArea(out UpLoadScanBdInfoDic);

                for (int i = 0; i < UpLoadScanBdInfoDic.Count; i++)
                {
                    CommonCorrectionCoef commonCorrectionCoef = new CommonCorrectionCoef();
                    DynamicCorrectionCoef dynamicCorrectionCoef = new DynamicCorrectionCoef();
                    // fileHeader is passed by ref across every sub-screen, so what is returned is
                    // whatever the last call left in it. The first nonzero code stops the loop,
                    // and entries already added for earlier sub-screens stay in the lists.
                    _returnResults = uc_CoefsSource.GetDynamicCoefsFromFile(ref fileHeader,ref dynamicCorrectionCoef, ref commonCorrectionCoef, UpLoadScanBdInfoDic[UpLoadScanBdInfoDic.Keys.ElementAt(i)], UpLoadScanBdInfoDic.Keys.ElementAt(i));
                    if (_returnResults != 0)
                    {
                        break;
                    }
                    if (dynamicCorrectionCoef != null)
                    {
                        dynamicCorrectionCoefList.Add(dynamicCorrectionCoef);
                    }
                    if (commonCorrectionCoef != null)
                    {
                        commonCorrectionCoefList.Add(commonCorrectionCoef);
                    }
                }
            }

            // Consumers read fixed keys: 0 holds the dynamic coefficients and 1 holds the common
            // coefficients, one entry per sub-screen that returned a non-null object. Both keys
            // are always present, even when both lists are empty.
            dynamicCorrectionCoefDic.Add(0, dynamicCorrectionCoefList);
            dynamicCorrectionCoefDic.Add(1, commonCorrectionCoefList);
            return new Tuple<DynamicAreaCoefFileHeader, Dictionary<byte, List<BaseCoef>>>(fileHeader,dynamicCorrectionCoefDic);
        }

         /// <summary>
        /// 取得系数的接口函数
        /// </summary>
        /// <returns></returns>
        private Tuple<MultiLayerAreaCoefFileHeader,Dictionary<byte, List<BaseCoef>>> GetMultiLayerCorrectionCoefs()
        {
            //取得该区域的方式是文件
            Dictionary<byte, List<BaseCoef>> multiLayerCorrectionCoefDic = new Dictionary<byte, List<BaseCoef>>();
            MultiLayerAreaCoefFileHeader fileHeader= new MultiLayerAreaCoefFileHeader();
            List<BaseCoef>  multiLayerBrightCorrectionCoefList = new List<BaseCoef>();
            List<BaseCoef> commonCorrectionCoefList = new List<BaseCoef>();
            
            //大屏操作（模组精度）
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Single)
            {
                uc_DestSelect.GetSelectedArea(out UpLoadScanBdInfo);
                CommonCorrectionCoef commonCorrectionCoef = new CommonCorrectionCoef();
                MultiLayerBrightCorrectionCoef multiLayerBrightCorrectionCoef = new MultiLayerBrightCorrectionCoef();
                _returnResults = uc_CoefsSource.GetMultiLayerCorrectionCoefsFromFile(ref fileHeader, ref multiLayerBrightCorrectionCoef, ref commonCorrectionCoef, UpLoadScanBdInfo, new LedScreenInfo() { lEDDisplayInfo = _ledDisplayInfo, screen = new OneScreenInfoOfSupperDisplay() { CommPortName = _selectedPortName } });
                if (multiLayerBrightCorrectionCoef != null)
                {
                    multiLayerBrightCorrectionCoefList.Add(multiLayerBrightCorrectionCoef);
                }
                if (commonCorrectionCoef != null)
                {
                    commonCorrectionCoefList.Add(commonCorrectionCoef);
                }
            }
            //算大屏操作（单片机精度）因此要注明匹配箱体（对算大屏根据醒目找到配置文件，然后找到该醒目最近的通信卡，就是知道了该区域是哪一个箱体）
            else if (CorrectionGlobal.ScreenOperationMode ==ScreenOperationMode.SuperDisplayBaseSet)
            {
                uc_DestSelect.GetSelectedArea(out UpLoadScanBdInfoDic);

                for (int i = 0; i < UpLoadScanBdInfoDic.Count; i++)
                {
                    CommonCorrectionCoef commonCorrectionCoef = new CommonCorrectionCoef();
                    MultiLayerBrightCorrectionCoef multiLayerBrightCorrectionCoef = new MultiLayerBrightCorrectionCoef();
                    // As in the dynamic reader, the header is shared by ref and the loop stops at
                    // the first nonzero code. Partial lists are still returned.
                    _returnResults = uc_CoefsSource.GetMultiLayerCorrectionCoefsFromFile(ref fileHeader,ref multiLayerBrightCorrectionCoef, ref commonCorrectionCoef, UpLoadScanBdInfoDic[UpLoadScanBdInfoDic.Keys.ElementAt(i)], UpLoadScanBdInfoDic.Keys.ElementAt(i));
                    if (_returnResults != 0)
                    {
                        break;
                    }
                    if (multiLayerBrightCorrectionCoef != null)
                    {
                        multiLayerBrightCorrectionCoefList.Add(multiLayerBrightCorrectionCoef);
                    }
                    if (commonCorrectionCoef != null)
                    {
                        commonCorrectionCoefList.Add(commonCorrectionCoef);
                    }
                }
            }

            // Keys match the dynamic reader: 0 holds the multi-layer bright coefficients and 1
            // holds the common coefficients.
            multiLayerCorrectionCoefDic.Add(0, multiLayerBrightCorrectionCoefList);
            multiLayerCorrectionCoefDic.Add(1, commonCorrectionCoefList);
            return new Tuple<MultiLayerAreaCoefFileHeader , Dictionary<byte, List<BaseCoef>>>(fileHeader,multiLayerCorrectionCoefDic);
        }


        /// <summary>
        /// 获得多层文件的头部信息
        /// </summary>
        /// <param name="subAreaForLargestMemoryListDic"></param>
        /// <returns></returns>
        private MultiLayerAreaCoefFileHeader GetMultiLayerAreaCoefFileHeader(Dictionary<LedScreenInfo, List<List<ScanBoardSelectedAreaInfo>>> subAreaForLargestMemoryListDic)
        {
            MultiLayerAreaCoefFileHeader fileHeader= new MultiLayerAreaCoefFileHeader();
            CommonCorrectionCoef commonCorrectionCoef = new CommonCorrectionCoef();
            MultiLayerBrightCorrectionCoef multiLayerBrightCorrectionCoef = new MultiLayerBrightCorrectionCoef();
            // Only the first sub-area of the first list of the first screen is read, and only the
            // header is kept. This throws if the dictionary or either list is empty, and it
            // overwrites _returnResults.
            _returnResults = uc_CoefsSource.GetMultiLayerCorrectionCoefsFromFile(ref fileHeader, ref multiLayerBrightCorrectionCoef, ref commonCorrectionCoef, new List<ScanBoardSelectedAreaInfo>() { subAreaForLargestMemoryListDic.Values.ElementAt(0)[0][0] }, subAreaForLargestMemoryListDic.Keys.ElementAt(0));
            return fileHeader;
        }
        /// <summary>
        /// 传入模组信息,进行多层矫正系数获取
        /// </summary>
        /// <param name="ledScreenInfo"></param>
        /// <param name="subAreaList"></param>
        /// <returns></returns>
        private Dictionary<byte, List<BaseCoef>> GetMultiLayerCorrectionCoefs(LedScreenInfo ledScreenInfo, List<ScanBoardSelectedAreaInfo> subAreaList)
        {
            Dictionary<byte, List<BaseCoef>> multiLayerCorrectionCoef = new Dictionary<byte, List<BaseCoef>>();
            List<BaseCoef> multiLayerBrightCorrectionCoef = new List<BaseCoef>();
            List<BaseCoef> commonCorrectionCoef = new List<BaseCoef>();

            CommonCorrectionCoef commonCorrectionCoef1 = new CommonCorrectionCoef();
            MultiLayerBrightCorrectionCoef multiLayerBrightCorrectionCoef1 = new MultiLayerBrightCorrectionCoef();
            _returnResults = uc_CoefsSource.GetMultiLayerCorrectionCoefsFromFile(ref multiLayerBrightCorrectionCoef1,ref commonCorrectionCoef1, subAreaList, ledScreenInfo);
            if (multiLayerBrightCorrectionCoef1 != null)
            {
                multiLayerBrightCorrectionCoef.Add(multiLayerBrightCorrectionCoef1);
            }
            if (commonCorrectionCoef1 != null)
            {
                commonCorrectionCoef.Add(commonCorrectionCoef1);
            }

            multiLayerCorrectionCoef.Add(0, multiLayerBrightCorrectionCoef);
            multiLayerCorrectionCoef.Add(1, commonCorrectionCoef);
            return multiLayerCorrectionCoef; 
        }

        /// <summary>
        /// 传入模组信息,进行矫正系数获取（明暗线和校正系数）
        /// </summary>
        /// <param name="ledScreenInfo"></param>
        /// <param name="subAreaList"></param>
        /// <returns></returns>
        private Dictionary<byte, List<BaseCoef>> GetCoefs(LedScreenInfo ledScreenInfo, List<ScanBoardSelectedAreaInfo> subAreaList)
        {
            Func<byte, List<ScanBoardSelectedAreaInfo>, LedScreenInfo, BaseCoef> coefGetMethod = null;
            //读取文件 
            if (CorrectionGlobal.CorrectionCoefType == CoefType2.BrightDarkLineFix)
            {
                coefGetMethod = uc_CoefsSource.GetBrightDarkLineCoefsFromFile;
            }
            else if (CorrectionGlobal.CorrectionCoefType == CoefType2.CommonCorrection)
            {
                coefGetMethod = uc_CoefsSource.GetCommonCorrectionCoefsFromFile;
            }

            List<BaseCoef> correctionCoefList = new List<BaseCoef>();
            // coefGetMethod is set only for BrightDarkLineFix and CommonCorrection. For any other
            // type it stays null and this call throws NullReferenceException.
            BaseCoef coef = coefGetMethod(0, subAreaList, ledScreenInfo);
            correctionCoefList.Add(coef);
            Dictionary<byte, List<BaseCoef>> correctionCoefDic = new Dictionary<byte, List<BaseCoef>>();
            correctionCoefDic.Add(0, correctionCoefList);

            return correctionCoefDic;
        }
        #region 检测UI参数的合法性。

        /// <summary>
        /// 检测目的视频卡的UI参数是否正确
        /// </summary>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        private bool CheckGetDestArea(out string errorMsg)
        {
            return uc_DestSelect.CheckUIValid(FunctionInterface.UC_UploadCoef, out errorMsg);
        }

        /// <summary>
        /// 检测系数来源的视频卡的UI参数是否正确
        /// </summary>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        private bool CheckCofsSource(out string errorMsg)
        {
            return uc_CoefsSource.CheckUIValid(out errorMsg);
        }
        #endregion


        /// <summary>
        /// 提示用户是否保存校正系数
        /// </summary>
#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.SubAreaUpload.cs holds fuller
        private void AskForSaveCoefs()
        {
            if (uc_StartUploadCoef.IsUploadedCoefs)
            {
                //取得已发送给控制卡但未保存至Flash的个数
                string unsaveCoefs;
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("CoefsUnsave",
                    Frm_CorrectionConfig.HsLangTable, out unsaveCoefs))
                {
                    unsaveCoefs = "上传的校正系数还没有保存到硬件，请问是否要保存？";
                }
                DialogResult result = ShowCustomMessageBox(this.ParentForm, unsaveCoefs, "",
                    MessageBoxButtons.YesNo, MessageBoxIconType.Question);
                if (result == DialogResult.Yes)
                {
                    uc_StartUploadCoef.SaveCoefs();
                    // This returns only once IsSaveComplete becomes true; there is no time limit.
                    // DoEvents keeps the UI thread pumping messages so the save can report back.
                    while (!uc_StartUploadCoef.IsSaveComplete)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    unsaveCoefs = Frm_CorrectionConfig.GetLanguageInfo("SavingCoef");
                }
            }
        }
#endif

        /// <summary>
        /// 完成获取系数
        /// </summary>
        private void _ucCoefsSource_CompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            DialogResult procText = DialogResult.Cancel;
            if (e.Result != ReadCoefsError.SUCCEED)
            {
                SetProcCtrlEnable(false);
                string readFail;
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("GetCoefsError",
                      Frm_CorrectionConfig.HsLangTable, out readFail))
                {
                    readFail = "获取校正系数失败！";
                }
                readFail += ReadCoefsErrorToString(e.Result);
                ShowCustomMessageBox(this.ParentForm, readFail, "",
                   MessageBoxButtons.OK, MessageBoxIconType.Error);

                SystemLogCtrl.Info(e.Result.ToString());

                procText = DialogResult.Cancel;
            }
            else 
            {
                // This is the adjust-line-only case: no coefficient lists arrived but adjust-line
                // entries exist. Both static lists are emptied and OutputCoefficientInfoList is
                // kept, so the adjust lines go on by themselves with an OK result.
                if (e.CoefsInfoList == null && OutputCoefficientInfoList.Count > 0 && e.LowLumCoefsInfoList == null)
                {
                    SetProcCtrlEnable(false);
                    CoefficientInfoList.Clear();
                    LowLumCoefficientInfoList.Clear();
                    procText = DialogResult.OK;
                }
                else
                {
                    procText = DialogResult.OK;
                    CoefficientInfoList.Clear();
                    LowLumCoefficientInfoList.Clear();

                    Point screenPoint = _ledDisplayInfo.GetScreenPosition();
                    if (e.CoefsInfoList != null && e.CoefsInfoList.Count != 0)
                    {
                        //条目来自文件，存在引用情况; 当大屏同时存在校正系数和亮线系数时，需要处理深度拷贝
                        for (int i = 0; i < e.CoefsInfoList.Count; i++)
                        {
                            // ScreenAdjustLineMerger writes into writeCoef. Merging into the clone
                            // leaves the entry in e.CoefsInfoList unchanged.
                            WriteCoefficientInfo writeCoef = (WriteCoefficientInfo)e.CoefsInfoList[i].Clone();
                            if (OutputCoefficientInfoList.Count > 0)
                            {
                                ScreenAdjustLineMerger(screenPoint, writeCoef, OutputCoefficientInfoList);
                            }

                            CoefficientInfoList.Add(writeCoef);
                        }
                    }
                    if (e.LowLumCoefsInfoList != null && e.LowLumCoefsInfoList.Count != 0)
                    {
                        //当大屏同时存在校正系数和亮线系数时，需要处理深度拷贝
                        for (int i = 0; i < e.LowLumCoefsInfoList.Count; i++)
                        {
                            WriteCoefficientInfo writeCoef = (WriteCoefficientInfo)e.LowLumCoefsInfoList[i].Clone();
                            if (OutputCoefficientInfoList.Count > 0)
                            {
                                ScreenAdjustLineMerger(screenPoint, writeCoef, OutputCoefficientInfoList);
                            }

                            LowLumCoefficientInfoList.Add(writeCoef);
                        }
                    }

                    // The adjust lines have now been merged into every copied entry. Emptying the
                    // list keeps them from also being sent as a separate list.
                    OutputCoefficientInfoList.Clear();
                }
            }
            //此文件存在处理中将CorrectionGlobal.CommonCoefReadEvent设为false的情况，例如大屏情况中。所以在此将他设为true
            CorrectionGlobal.CommonCoefReadEvent.Set();
            // The result passed here is what the progress dialog returns to the step that opened
            // it.
            CloseProcessForm(procText);
        }
        /// <summary>
        /// 完成亮线系数连接
        /// 注：此文件存在处理中将CorrectionGlobal.CommonCoefReadEvent设为false的情况，例如大屏情况中。所以在此将他设为true
        /// {此事件关键是让亮线系数不与校正系数一起上传造成板子亮线系数丢失问题}
        /// </summary>
        private void uc_CoefsSource_CompletedAdjustLineEvent(object sender, CompletedAdjustLineEventArgs e)
        {
            if (e.Result != ReadCoefsError.SUCCEED)
            {
                OutputCoefficientInfoList.Clear();
            }
            else
            {
                // This keeps the event's list object itself, not a copy. The Clear() in the
                // coefficient handler empties that same object, which whoever supplied
                // e.AdjustLineInfoList also holds.
                OutputCoefficientInfoList = e.AdjustLineInfoList;
            }
        }

        #endregion

        #region 界面显示部份的代码

#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.SubAreaUpload.cs holds fuller
        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            string findString = "";
            base.UpdateLanguage(hsTable, hsProtocalTable);

            if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("SelUploadDatabase", hsTable, out findString))
            {
                findString = "选择上传系数的数据库";
            }
            uc_CoefsSource.UpdateLanguage(hsTable, hsProtocalTable);
            uc_CoefsSource.HeadText = findString;

            if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("SelUploadArea", hsTable, out findString))
            {
                findString = "选择上传系数的区域";
            }

            uc_DestSelect.HeadText = findString;
            uc_DestSelect.UpdateLanguage(hsTable, hsProtocalTable);

            if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("UpLoadCoefficiect", hsTable, out findString))
            {
                findString = "上传校正系数";
            }

            uc_StartUploadCoef.HeadText = findString;

            if (CurStep == UploadStep.Upload)
            {
                findString = "";
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("Finish",
                                    Frm_CorrectionConfig.HsLangTable, out findString))
                {
                    findString = "完成";
                }
            }
            else
            {
                findString = "";
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("NextStep",
                 Frm_CorrectionConfig.HsLangTable, out findString))
                {
                    findString = "下一步";
                }
            }
            crystalButton_nextStep.Text = findString;
        }
#endif

        #endregion

#if UC_UPLOADCOEF_COPY // repeats members that UC_UploadCoef.SubAreaUpload.cs holds fuller
        private void UC_UploadCoef_Load(object sender, EventArgs e)
        {
            InitUI();
            UpdateLanguage(Frm_CorrectionConfig.HsLangTable, Frm_CorrectionConfig.HsProtocalTable);
            crystalButton_lastStep.Visible = false;
            checkBox_RegionalUpload.Visible = false;
            checkBox_RegionalUpload.Checked = false;
            // Every load starts with regional upload off. Module upload later forces it on.
            CorrectionGlobal.IsRegionalUpload = checkBox_RegionalUpload.Checked;
            // The disposal cleanup of uc_DestSelect is attached in Load. A control that was never
            // loaded skips it.
            this.Disposed += new EventHandler(UC_UploadCoef_Disposed);
        }

        private void UC_UploadCoef_Disposed(object sender, EventArgs e)
        {
            uc_DestSelect.DisposeLEDSelected();
            uc_DestSelect.Dispose();
        }
#endif

        #region 事件处理函数

        /// <summary>
        /// 完成设置，关闭此控件的承载窗体
        /// </summary>
        public event EventHandler CompleteSettingEvent;

        /// <summary>
        /// 完成设置，关闭此控件的承载窗体
        /// </summary>
        private void OnCompleteSettingEvent(object sender, EventArgs e)
        {
            // The LED selection frame is removed before listeners react to completion.
            uc_DestSelect.DisposeLEDSelected();
            if (CompleteSettingEvent != null)
            {
                CompleteSettingEvent(sender, e);
            }
        }

        /// <summary>
        /// 单击按钮进入下一步,不同的阶段进入的效果是不同的
        /// </summary>
        private void crystalButton_nextStep_Click(object sender, EventArgs e)
        {
            SetNextStep();
        }
        /// <summary>
        /// 单击按钮返回上一步，同上
        /// </summary>
        private void crystalButton_lastStep_Click(object sender, EventArgs e)
        {
            SetLastStep();
        }
       
        /// <summary>
        /// End the  Wizard,Back to the Normal State
        /// </summary>
        private void crystalButton_restart_Click(object sender, EventArgs e)
        {
            // A save is offered only once the upload step has been reached.
            if (CurStep == UploadStep.Upload)
            {
                AskForSaveCoefs();
            }

            OnCompleteSettingEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// 键按下时响应事件
        /// </summary>
        public void UC_UploadCoef_KeyDown(object sender, KeyEventArgs e)
        {
            uc_DestSelect.UC_SelectOperatedArea_KeyDown(sender, e);
        }

        /// <summary>
        /// 键抬起时响应事件
        /// </summary>
        public void UC_UploadCoef_KeyUp(object sender, KeyEventArgs e)
        {
            uc_DestSelect.UC_SelectOperatedArea_KeyUp(sender, e);
        }

        #endregion

        private void checkBox_RegionalUpload_CheckedChanged(object sender, EventArgs e)
        {
            CorrectionGlobal.IsRegionalUpload = checkBox_RegionalUpload.Checked;
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private Nova.Control.CrystalButton crystalButton_restart;
        private System.Windows.Forms.GroupBox groupBox_container;
        private Nova.Control.CrystalButton crystalButton_nextStep;
        private Nova.Control.CrystalButton crystalButton_lastStep;
        private UC_SelectOperatedArea uc_DestSelect;
        private UC_CoefsSource uc_CoefsSource;
        private UC_StartUploadCoef uc_StartUploadCoef;
        private System.Windows.Forms.CheckBox checkBox_RegionalUpload;
        private System.Windows.Forms.Label label_moduleSelectAreaTip;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.crystalButton_restart = new Nova.Control.CrystalButton();
            this.groupBox_container = new System.Windows.Forms.GroupBox();
            this.uc_StartUploadCoef = new UC_StartUploadCoef();
            this.uc_CoefsSource = new UC_CoefsSource();
            this.uc_DestSelect = new UC_SelectOperatedArea();
            this.crystalButton_nextStep = new Nova.Control.CrystalButton();
            this.crystalButton_lastStep = new Nova.Control.CrystalButton();
            this.checkBox_RegionalUpload = new System.Windows.Forms.CheckBox();
            this.label_moduleSelectAreaTip = new System.Windows.Forms.Label();
            this.groupBox_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_restart
            // 
            this.crystalButton_restart.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_restart.AutoEllipsis = true;
            this.crystalButton_restart.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_restart.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_restart.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_restart.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_restart.ButtonCornorRadius = 5;
            this.crystalButton_restart.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_restart.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_restart.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_restart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_restart.IsButtonFoucs = false;
            this.crystalButton_restart.Location = new System.Drawing.Point(698, 551);
            this.crystalButton_restart.Name = "crystalButton_restart";
            this.crystalButton_restart.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_restart.TabIndex = 3;
            this.crystalButton_restart.Text = "返回";
            this.crystalButton_restart.Transparency = 50;
            this.crystalButton_restart.UseVisualStyleBackColor = false;
            this.crystalButton_restart.Click += new System.EventHandler(this.crystalButton_restart_Click);
            // 
            // groupBox_container
            // 
            this.groupBox_container.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_container.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_container.Controls.Add(this.uc_StartUploadCoef);
            this.groupBox_container.Controls.Add(this.uc_CoefsSource);
            this.groupBox_container.Controls.Add(this.uc_DestSelect);
            this.groupBox_container.Location = new System.Drawing.Point(0, 0);
            this.groupBox_container.Name = "groupBox_container";
            this.groupBox_container.Size = new System.Drawing.Size(783, 545);
            this.groupBox_container.TabIndex = 0;
            this.groupBox_container.TabStop = false;
            // 
            // uc_StartUploadCoef
            // 
            this.uc_StartUploadCoef.AdjustMatrix = null;
            this.uc_StartUploadCoef.ApplyHeadText = "选择要操作的系数区域";
            this.uc_StartUploadCoef.AutoScroll = true;
            this.uc_StartUploadCoef.BackColor = System.Drawing.Color.AliceBlue;
            this.uc_StartUploadCoef.CaculateDelayExpectTime = 4000;
            this.uc_StartUploadCoef.EffectTranMatrix = null;
            this.uc_StartUploadCoef.GetCorrectionCoefs = null;
            this.uc_StartUploadCoef.HeadText = "上传校正系数";
            this.uc_StartUploadCoef.IsFullScreenSelected = true;
            this.uc_StartUploadCoef.isLowLumAdjust = false;
            this.uc_StartUploadCoef.IsSubAreaUpload = false;
            this.uc_StartUploadCoef.IsUseExtendScreen = false;
            this.uc_StartUploadCoef.LEDDisplayInfo = null;
            this.uc_StartUploadCoef.Location = new System.Drawing.Point(503, 60);
            this.uc_StartUploadCoef.Name = "uc_StartUploadCoef";
            this.uc_StartUploadCoef.OutputCoefficientList = null;
            this.uc_StartUploadCoef.PhyDisplayInfo = null;
            this.uc_StartUploadCoef.ScanBoardSelectedInfo = null;
            this.uc_StartUploadCoef.SelectedPortName = "";
            this.uc_StartUploadCoef.ServerProxy = null;
            this.uc_StartUploadCoef.Size = new System.Drawing.Size(113, 107);
            this.uc_StartUploadCoef.TabIndex = 2;
            this.uc_StartUploadCoef.UploadCoefsInfoList = null;
            this.uc_StartUploadCoef.UploadLowLumCoefsInfoList = null;
            this.uc_StartUploadCoef.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            // 
            // uc_CoefsSource
            // 
            this.uc_CoefsSource.AutoScroll = true;
            this.uc_CoefsSource.BackColor = System.Drawing.Color.AliceBlue;
            this.uc_CoefsSource.CaculateDelayExpectTime = 4000;
            this.uc_CoefsSource.HeadText = "选择系数来源";
            this.uc_CoefsSource.IsShowSelectCaseidFromFile = false;
            this.uc_CoefsSource.IsUseExtendScreen = false;
            this.uc_CoefsSource.LEDDisplayInfo = null;
            this.uc_CoefsSource.Location = new System.Drawing.Point(82, 38);
            this.uc_CoefsSource.Name = "uc_CoefsSource";
            this.uc_CoefsSource.NsCardType = SyveTra.GigabitSystem.Common.NSCardType.Unknown;
            this.uc_CoefsSource.PhyDisplayInfo = null;
            this.uc_CoefsSource.SelectedPortName = "";
            this.uc_CoefsSource.ServerProxy = null;
            this.uc_CoefsSource.Size = new System.Drawing.Size(122, 144);
            this.uc_CoefsSource.TabIndex = 0;
            this.uc_CoefsSource.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            // 
            // uc_DestSelect
            // 
            this.uc_DestSelect.AutoScroll = true;
            this.uc_DestSelect.CaculateDelayExpectTime = 4000;
            this.uc_DestSelect.HeadText = "选择要操作的系数区域";
            this.uc_DestSelect.IsUseExtendScreen = false;
            this.uc_DestSelect.LEDDisplayInfo = null;
            this.uc_DestSelect.Location = new System.Drawing.Point(281, 38);
            this.uc_DestSelect.Name = "uc_DestSelect";
            this.uc_DestSelect.NsCardType = SyveTra.GigabitSystem.Common.NSCardType.Unknown;
            this.uc_DestSelect.PhyDisplayInfo = null;
            this.uc_DestSelect.SelectByPixelsEnable = true;
            this.uc_DestSelect.SelectedPortName = "";
            this.uc_DestSelect.ServerProxy = null;
            this.uc_DestSelect.Size = new System.Drawing.Size(164, 144);
            this.uc_DestSelect.TabIndex = 1;
            this.uc_DestSelect.UploadMode = SyveTra.GigabitSystem.UI.UploadMode.SerialPort;
            // 
            // crystalButton_nextStep
            // 
            this.crystalButton_nextStep.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_nextStep.AutoEllipsis = true;
            this.crystalButton_nextStep.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_nextStep.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_nextStep.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_nextStep.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_nextStep.ButtonCornorRadius = 5;
            this.crystalButton_nextStep.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_nextStep.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_nextStep.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_nextStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_nextStep.IsButtonFoucs = false;
            this.crystalButton_nextStep.Location = new System.Drawing.Point(605, 551);
            this.crystalButton_nextStep.Name = "crystalButton_nextStep";
            this.crystalButton_nextStep.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_nextStep.TabIndex = 2;
            this.crystalButton_nextStep.Text = "下一步";
            this.crystalButton_nextStep.Transparency = 50;
            this.crystalButton_nextStep.UseVisualStyleBackColor = false;
            this.crystalButton_nextStep.Click += new System.EventHandler(this.crystalButton_nextStep_Click);
            // 
            // crystalButton_lastStep
            // 
            this.crystalButton_lastStep.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_lastStep.AutoEllipsis = true;
            this.crystalButton_lastStep.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_lastStep.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_lastStep.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_lastStep.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_lastStep.ButtonCornorRadius = 5;
            this.crystalButton_lastStep.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_lastStep.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_lastStep.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_lastStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_lastStep.IsButtonFoucs = false;
            this.crystalButton_lastStep.Location = new System.Drawing.Point(512, 551);
            this.crystalButton_lastStep.Name = "crystalButton_lastStep";
            this.crystalButton_lastStep.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_lastStep.TabIndex = 1;
            this.crystalButton_lastStep.Text = "上一步";
            this.crystalButton_lastStep.Transparency = 50;
            this.crystalButton_lastStep.UseVisualStyleBackColor = false;
            this.crystalButton_lastStep.Click += new System.EventHandler(this.crystalButton_lastStep_Click);
            // 
            // checkBox_RegionalUpload
            // 
            this.checkBox_RegionalUpload.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.checkBox_RegionalUpload.AutoEllipsis = true;
            this.checkBox_RegionalUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBox_RegionalUpload.Location = new System.Drawing.Point(387, 559);
            this.checkBox_RegionalUpload.Name = "checkBox_RegionalUpload";
            this.checkBox_RegionalUpload.Size = new System.Drawing.Size(72, 16);
            this.checkBox_RegionalUpload.TabIndex = 4;
            this.checkBox_RegionalUpload.Text = "区域上传";
            this.checkBox_RegionalUpload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_RegionalUpload.UseVisualStyleBackColor = true;
            this.checkBox_RegionalUpload.CheckedChanged += new System.EventHandler(this.checkBox_RegionalUpload_CheckedChanged);
            // 
            // label_moduleSelectAreaTip
            // 
            this.label_moduleSelectAreaTip.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.label_moduleSelectAreaTip.AutoEllipsis = true;
            this.label_moduleSelectAreaTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_moduleSelectAreaTip.ForeColor = System.Drawing.Color.Red;
            this.label_moduleSelectAreaTip.Location = new System.Drawing.Point(100, 558);
            this.label_moduleSelectAreaTip.Name = "label_moduleSelectAreaTip";
            this.label_moduleSelectAreaTip.Size = new System.Drawing.Size(269, 23);
            this.label_moduleSelectAreaTip.TabIndex = 5;
            this.label_moduleSelectAreaTip.Text = "请双击箱体，选择要上传的模组区域";
            this.label_moduleSelectAreaTip.Visible = false;
            // 
            // UC_UploadCoef
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.label_moduleSelectAreaTip);
            this.Controls.Add(this.checkBox_RegionalUpload);
            this.Controls.Add(this.crystalButton_lastStep);
            this.Controls.Add(this.crystalButton_nextStep);
            this.Controls.Add(this.crystalButton_restart);
            this.Controls.Add(this.groupBox_container);
            this.Name = "UC_UploadCoef";
            this.Size = new System.Drawing.Size(783, 586);
            this.Load += new System.EventHandler(this.UC_UploadCoef_Load);
            this.groupBox_container.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
