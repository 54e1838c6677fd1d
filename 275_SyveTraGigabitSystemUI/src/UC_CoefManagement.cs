/*
 * Shows a menu of correction-coefficient operations and swaps in one child page per operation.
 * Each link handler builds a fresh page with the current proxy, port name and screen info, hides
 * the menu group box, shows the page and raises BeginCoefManageEvent. The page's
 * CompleteSettingEvent handler then hides the page, shows the menu again and raises
 * CompleteCoefManageEvent. On Load, InitUI enables or hides menu entries by
 * CorrectionGlobal.ScreenOperationMode, and a background task reads the current screen's function
 * lists. Key events reaching this control are forwarded to whichever child page is visible.
 */
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 系数管理界面
    /// </summary>
    public partial class UC_CoefManagement : UserControl
    {

        #region 全局变量
        /// <summary>
        /// Screen used in Normal mode. Most pages receive it through LEDDisplayInfo when opened,
        /// and the factory-upload, panel-flash and temperature handlers stop early while it is
        /// null.
        /// </summary>
        ILEDDisplayInfo _ledDisplayInfo = null;
        /// <summary>
        /// Combined-screen description used in SuperDisplayBaseSet mode. The resend handler checks
        /// its ScreenCombineInfo before the two shape checks read it, and Load passes it as a
        /// one-element list.
        /// </summary>
        PhysicalDisplayInfo _phyDisplayInfo = null;

        /// <summary>
        /// Handed to every child page when that page is created. The setter below also pushes it
        /// into two existing pages.
        /// </summary>
        ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// Starts empty. Load and the flash page use it as the key into AllCommPortLedDisplayDic.
        /// </summary>
        string _selectedPortName = string.Empty;

        // 标记是否为双网口控制卡，用于子系统设置页面做判断，开启/关闭端口2发送开关
        // 本类初始化时，直接根据LEDDisplayInfo的信息进行初始化，相关信息自己去寻找。
        //在界面initial的时候赋值 
        protected bool _isUseExtendScreen = false;

        /// <summary>
        /// The screen, among those of the selected port, whose function lists the Load reads.
        /// </summary>
        public int screenIndex = 0;

        /// <summary>
        /// 上传校正系数界面
        /// </summary>
        UC_UploadCoef _uploadCoef = null;
        /// <summary>
        /// 保存校正系数界面
        /// </summary>
        UC_SaveToDatabase _saveToDb = null;
        /// <summary>
        /// 变更接收卡界面
        /// </summary>
        UC_ChangeScanBD _changeScabd = null;
        /// <summary>
        /// 变更灯板界面
        /// </summary>
        UC_ChangeModule _changeMode = null;
        /// <summary>
        /// 调整校正系数区域
        /// </summary>
        UC_AdjustAreaCoef _adjustAreaCoef = null;

        /// <summary>
        /// 擦除或者重载校正系数界面
        /// </summary>
        UC_ErasesCoefs _ucEraseCoefs = null;
        /// <summary>
        /// 重新设置校正系数界面
        /// </summary>
        UC_ReSetCoefs _ucReSetCoefs = null;

        /// <summary>
        /// 重新设置上传系数界面
        /// </summary>
        UC_UploadCoefFactory _ucUploadCoefFactory = null;

        /// <summary>
        /// 灯板flash
        /// </summary>
        UC_LightPlankFlash _ucLightPlankFlash = null;

        /// <summary>
        /// 开关界面
        /// </summary>
        UC_Switch _ucSwitch = null;

        /// <summary>
        /// 多层校正阈值调节界面
        /// </summary>
        UC_MultiLayerCorrectionThresholdAdjust _multiLayerCorrectionThresholdAdjust = null;

        /// <summary>
        /// 热力系数上传界面
        /// </summary>
        UC_TemperatureCoefs temperatureCoefs;

        /// <summary>
        /// Raised after a page has been shown and the menu hidden, with this control as sender and
        /// EventArgs.Empty.
        /// </summary>
        public event EventHandler BeginCoefManageEvent;
        private void OnBeginCoefManageEvent(object sender, EventArgs e)
        {
            // The null test skips the call when nothing has subscribed, since invoking a null
            // delegate would throw.
            if (BeginCoefManageEvent != null)
            {
                BeginCoefManageEvent(sender, e);
            }
        }

        /// <summary>
        /// Raised from each page's completion handler once the menu is visible again.
        /// </summary>
        public event EventHandler CompleteCoefManageEvent;
        private void OnCompleteCoefManageEvent(object sender, EventArgs e)
        {
            // Same null guard as the begin event.
            if (CompleteCoefManageEvent != null)
            {
                CompleteCoefManageEvent(sender, e);
            }
        }

        /// <summary>
        /// Not raised here. Its current delegate value is passed into the flash page's constructor.
        /// </summary>
        public event CorrectionAutoLightUploadEventHandler AutoCorrectLightUploadEvent;

        /// <summary>
        /// Maps a port name to the screens on that port. Load indexes it with _selectedPortName
        /// without a null test, and the flash page is built only when it holds the selected port.
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic { get; set; }

        /// <summary>
        /// Copied into the flash page at creation, so a later change reaches only pages opened
        /// afterwards.
        /// </summary>
        [Browsable(false)]
        public bool IsDemoMode { get; set; }
        #endregion

        #region 属性和构造函数
        /// <summary>
        /// 灯板配置信息
        /// </summary>
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            // Setting this does not update pages that already exist. Each click handler assigns
            // the page's LEDDisplayInfo again when it opens it.
            set { _ledDisplayInfo = value; }
        }

        /// <summary>
        /// 物理设备信息
        /// </summary>
        [Browsable(false)]
        public PhysicalDisplayInfo PhyDisplayInfo
        {
            get { return _phyDisplayInfo; }
            // Read by the resend handler, by the two combined-screen checks and by Load.
            set { _phyDisplayInfo = value; }
        }

        /// <summary>
        /// 服务器客户端
        /// </summary>
        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                // The value is stored first, so pages created later pick it up. Only the upload
                // and save-to-database pages that already exist receive it here.
                _serverProxy = value;
                if (_uploadCoef != null)
                {
                    _uploadCoef.ServerProxy = _serverProxy;
                }
                if (_saveToDb != null)
                {
                    _saveToDb.ServerProxy = _serverProxy;
                }
            }
        }


        /// <summary>
        /// 收到控制卡反馈的串口名
        /// </summary>
        [Browsable(false)]
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                // Pushed into five existing page types. The erase, reset, factory, switch,
                // multi-layer, flash and temperature pages read _selectedPortName when they are
                // next created, and every click handler recreates its page.
                _selectedPortName = value;
                if (_uploadCoef != null) { _uploadCoef.SelectedPortName = _selectedPortName; }
                if (_saveToDb != null) {_saveToDb.SelectedPortName = _selectedPortName; }
                if (_changeScabd != null) { _changeScabd.SelectedPortName = _selectedPortName; }
                if (_changeMode != null) { _changeMode.SelectedPortName = _selectedPortName; }
                if (_adjustAreaCoef != null) { _adjustAreaCoef.SelectedPortName = _selectedPortName; }
            }
        }
        /// <summary>
        /// 获取或设置是否采用扩展屏协议。
        /// </summary>
        [Browsable(false)]
        public bool IsUseExtendScreen
        {
            // Copied into the upload, scan-board, module and temperature pages when they are
            // opened, not when this value changes.
            get { return _isUseExtendScreen; }
            set
            {
                _isUseExtendScreen = value;
            }
        }
        public UC_CoefManagement()
        {
            // Builds the menu and attaches the Load, KeyDown and KeyUp handlers.
            InitializeComponent();
        }
        #endregion

        #region 初始化界面
        private void UC_CoefManagement_Load(object sender, EventArgs e)
        {
            // Runs before the background read, so the menu's enabled and visible state follows the
            // mode as soon as Load ends.
            InitUI();
            // 进入校正：读取当前屏（所选串口下第 screenIndex 块）接收卡和发送卡的功能列表，各页面据此启用功能
            List<ILEDDisplayInfo> ledList = AllCommPortLedDisplayDic.ContainsKey(_selectedPortName) ? AllCommPortLedDisplayDic[_selectedPortName] : null;
            // ledList is null when the dictionary has no entry for the port. The read runs on a
            // thread-pool task that is not awaited here, so Load returns at once and the task's
            // outcome is not observed by this method.
            System.Threading.Tasks.Task.Factory.StartNew(() => CorrectionGlobal.GetScanFunctionNew(_serverProxy, CorrectionGlobal.ScreenOperationMode, screenIndex, _selectedPortName, ledList, new List<PhysicalDisplayInfo> { _phyDisplayInfo }));
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="_hsTable"></param>
        /// <param name="_hsProtocalTable"></param>
        /// <returns></returns>
        public bool UpdateLanguage(Hashtable _hsTable, Hashtable _hsProtocalTable)
        {
            // A page that has never been opened is null and is skipped. A disposed instance is
            // skipped too, so UpdateLanguage is never called on it.
            if (null != _uploadCoef && !_uploadCoef.IsDisposed)
            {
                _uploadCoef.UpdateLanguage(_hsTable, _hsProtocalTable);
            }
            if (null != _saveToDb && !_saveToDb.IsDisposed)
            {
                _saveToDb.UpdateLanguage(_hsTable, _hsProtocalTable);
            }
            if (null != _changeScabd && !_changeScabd.IsDisposed)
            {
                _changeScabd.UpdateLanguage(_hsTable, _hsProtocalTable);
            }
            if (null != _changeMode && !_changeMode.IsDisposed)
            {
                _changeMode.UpdateLanguage(_hsTable, _hsProtocalTable);
            }
            if (null != _adjustAreaCoef && !_adjustAreaCoef.IsDisposed)
            {
                _adjustAreaCoef.UpdateLanguage(_hsTable, _hsProtocalTable);
            }
            if (null != _ucEraseCoefs && !_ucEraseCoefs.IsDisposed)
            {
                _ucEraseCoefs.UpdateLanguage(_hsTable, _hsProtocalTable);
            }
            if (null != _ucUploadCoefFactory && !_ucUploadCoefFactory.IsDisposed)
            {
                _ucUploadCoefFactory.UpdateLanguage(_hsTable, _hsProtocalTable);
            }
            // The result is always true, whatever pages exist.
            return true;
        }

        public void InitUI()
        {
            // In SuperDisplayBaseSet every menu control except the header strip is disabled, while
            // visibility uses the same rule as Normal mode. Any other mode leaves the designer's
            // settings untouched.
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
            {
                for (int i = 0; i < this.groupBox_operationSelect.Controls.Count; i++)
                {
                    if (!this.groupBox_operationSelect.Controls[i].Name.Equals("seperatePanel_selectOperation"))
                    {
                        this.groupBox_operationSelect.Controls[i].Enabled = false;
                    }
                    // A control stays visible unless its name equals linkLabel_Switch or contains
                    // one of the multi-layer threshold names. Contains matches both the threshold
                    // link and its separator panel.
                    this.groupBox_operationSelect.Controls[i].Visible = !this.groupBox_operationSelect.Controls[i].Name.Equals("linkLabel_Switch")
                        && !(this.groupBox_operationSelect.Controls[i].Name.Contains("linkLabel_SetMultiLayerCorrectionThreshold")
                        || this.groupBox_operationSelect.Controls[i].Name.Contains("seperatePanel_SetMultiLayerCorrectionThreshold"));
                }
            }
            else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Normal)
            {
                for (int i = 0; i < this.groupBox_operationSelect.Controls.Count; i++)
                {
                    // The chained assignment computes Visible and gives Enabled the same value.
                    // For example, linkLabel_Switch ends up hidden and disabled, while
                    // linkLabel_resendCoef ends up shown and enabled.
                    this.groupBox_operationSelect.Controls[i].Enabled = this.groupBox_operationSelect.Controls[i].Visible =
                        !this.groupBox_operationSelect.Controls[i].Name.Equals("linkLabel_Switch")
                        && !(this.groupBox_operationSelect.Controls[i].Name.Contains("linkLabel_SetMultiLayerCorrectionThreshold")
                        || this.groupBox_operationSelect.Controls[i].Name.Contains("seperatePanel_SetMultiLayerCorrectionThreshold"));
                }
            }
        }


        /// <summary>
        /// 初始化上传校正系数
        /// </summary>
        private void InitUploadCoef(string uploadString)
        {
            // Disposing the previous instance also removes it from this control's Controls. The
            // new page starts hidden and fills the control, and the caller hides the menu before
            // showing it. Its completion handler is attached to the new instance only.
            if (_uploadCoef != null) { _uploadCoef.Dispose(); }
            _uploadCoef = new UC_UploadCoef(_ledDisplayInfo);
            _uploadCoef.ServerProxy = _serverProxy;
            _uploadCoef.SelectedPortName = _selectedPortName;
            _uploadCoef.LEDDisplayInfo = _ledDisplayInfo;
            _uploadCoef.Visible = false;
            _uploadCoef.Parent = this;
            _uploadCoef.Dock = DockStyle.Fill;
            // Callers in this class pass an empty string.
            _uploadCoef.HeadString = uploadString;
            _uploadCoef.CompleteSettingEvent += new EventHandler(UploadCoef_CompleteSettingEvent);
        }

        /// <summary>
        /// 初始化保存校正系数到数据库
        /// </summary>
        private void InitSaveToDatabase()
        {
            // Same pattern, but this page takes no header text.
            if (_saveToDb != null) { _saveToDb.Dispose(); }
            _saveToDb = new UC_SaveToDatabase();
            _saveToDb.SelectedPortName = _selectedPortName;
            _saveToDb.ServerProxy = _serverProxy;
            _saveToDb.LEDDisplayInfo = _ledDisplayInfo;
            _saveToDb.Visible = false;
            _saveToDb.Parent = this;
            _saveToDb.Dock = DockStyle.Fill;
            _saveToDb.CompleteSettingEvent += new EventHandler(SaveToDb_CompleteSettingEvent);
        }

        /// <summary>
        /// 初始化设置新接收卡
        /// </summary>
        private void IniChangeScanBd(string uploadString)
        {
            if (_changeScabd != null) { _changeScabd.Dispose(); }
            _changeScabd = new UC_ChangeScanBD();
            _changeScabd.ServerProxy = _serverProxy;
            _changeScabd.SelectedPortName = _selectedPortName;
            _changeScabd.Visible = false;
            _changeScabd.Parent = this;
            _changeScabd.Dock = DockStyle.Fill;
            // The header comes from the argument. The click handler passes an empty string.
            _changeScabd.HeadText = uploadString;
            _changeScabd.CompleteSettingEvent += new EventHandler(ChangeScabd_CompleteSettingEvent);
        }
        /// <summary>
        /// 初始化设置新灯板
        /// </summary>
        private void IniChangeMode(string uploadString)
        {
            if (_changeMode != null) { _changeMode.Dispose(); }
            _changeMode = new UC_ChangeModule();
            _changeMode.ServerProxy = _serverProxy;
            _changeMode.SelectedPortName = _selectedPortName;
            _changeMode.Visible = false;
            _changeMode.Parent = this;
            _changeMode.Dock = DockStyle.Fill;
            // The module page receives the argument as UploadString.
            _changeMode.UploadString = uploadString;
            _changeMode.CompleteSettingEvent += new EventHandler(ChangeMode_CompleteSettingEvent);
        }

        /// <summary>
        /// 初始化调整亮度色度
        /// </summary>
        private void IniAdjustAreaCoef(string uploadString)
        {
            if (_adjustAreaCoef != null) { _adjustAreaCoef.Dispose(); }
            _adjustAreaCoef = new UC_AdjustAreaCoef();
            _adjustAreaCoef.ServerProxy = _serverProxy;
            _adjustAreaCoef.SelectedPortName = _selectedPortName;
            _adjustAreaCoef.Visible = false;
            _adjustAreaCoef.Parent = this;
            _adjustAreaCoef.Dock = DockStyle.Fill;
            _adjustAreaCoef.CompleteSettingEvent += new EventHandler(AdjustAreaCoef_CompleteSettingEvent);
        }


        private void InitEraseCoefs(string HeadText)
        {
            // Same dispose, recreate and dock pattern as the other page builders.
            if (_ucEraseCoefs != null) { _ucEraseCoefs.Dispose(); }
            _ucEraseCoefs = new UC_ErasesCoefs();
            _ucEraseCoefs.ServerProxy = _serverProxy;
            _ucEraseCoefs.SelectedPortName = _selectedPortName;
            _ucEraseCoefs.Visible = false;
            _ucEraseCoefs.Parent = this;
            _ucEraseCoefs.Dock = DockStyle.Fill;
            _ucEraseCoefs.CompleteSettingEvent += new EventHandler(UCEraseCoefs_CompleteSettingEvent);
        }

        private void InitReSetCoefs(string HeadText)
        {
            // Same pattern. The completion handler is attached before the click handler shows the
            // page.
            if (_ucReSetCoefs != null) { _ucReSetCoefs.Dispose(); }
            _ucReSetCoefs = new UC_ReSetCoefs();
            _ucReSetCoefs.ServerProxy = _serverProxy;
            _ucReSetCoefs.SelectedPortName = _selectedPortName;
            _ucReSetCoefs.Visible = false;
            _ucReSetCoefs.Parent = this;
            _ucReSetCoefs.Dock = DockStyle.Fill;
            _ucReSetCoefs.CompleteSettingEvent += new EventHandler(UCReSetCoefs_CompleteSettingEvent);
        }

        private void InitSetMultiLayerCorrectionThreshold(string HeadTest = "")
        {
            // The page is rebuilt on every open, so the completion handler attached below is never
            // attached twice to one instance.
            if (_multiLayerCorrectionThresholdAdjust != null) { _multiLayerCorrectionThresholdAdjust.Dispose(); }
            _multiLayerCorrectionThresholdAdjust = new UC_MultiLayerCorrectionThresholdAdjust();
            _multiLayerCorrectionThresholdAdjust.ServerProxy = _serverProxy;
            _multiLayerCorrectionThresholdAdjust.SelectedPortName = _selectedPortName;
            _multiLayerCorrectionThresholdAdjust.Visible = false;
            _multiLayerCorrectionThresholdAdjust.Parent = this;
            _multiLayerCorrectionThresholdAdjust.Dock = DockStyle.Fill;
            _multiLayerCorrectionThresholdAdjust.CompleteSettingEvent += _MultiLayerCorrectionThresholdAdjust_CompleteSettingEvent;
        }

        private void _MultiLayerCorrectionThresholdAdjust_CompleteSettingEvent(object sender, EventArgs e)
        {
            // These are the same three steps that every completion handler here performs: hide the
            // page, show the menu, raise the complete event.
            _multiLayerCorrectionThresholdAdjust.Visible = false;
            this.groupBox_operationSelect.Visible = true;
            OnCompleteCoefManageEvent(this, EventArgs.Empty);

        }

        private void IniteReSetUploadCoefFactory(string HeadText)
        {
            // Same pattern for the factory-use upload page.
            if (_ucUploadCoefFactory != null) { _ucUploadCoefFactory.Dispose(); }
            _ucUploadCoefFactory = new UC_UploadCoefFactory();
            _ucUploadCoefFactory.ServerProxy = _serverProxy;
            _ucUploadCoefFactory.SelectedPortName = _selectedPortName;
            _ucUploadCoefFactory.Visible = false;
            _ucUploadCoefFactory.Parent = this;
            _ucUploadCoefFactory.Dock = DockStyle.Fill;
            _ucUploadCoefFactory.CompleteSettingEvent += new EventHandler(_ucUploadCoefFactory_CompleteSettingEvent);
        }

        private void IniteReSetSwitch(string p)
        {
            // Builds the switch page. Its menu link is hidden by InitUI in both known modes.
            if (_ucSwitch != null) { _ucSwitch.Dispose(); }
            _ucSwitch = new UC_Switch();
            _ucSwitch.SelectedPortName = _selectedPortName;
            _ucSwitch.ServerProxy = _serverProxy;
            _ucSwitch.Visible = false;
            _ucSwitch.Parent = this;
            _ucSwitch.Dock = DockStyle.Fill;
            _ucSwitch.CompleteSettingEvent += new EventHandler(UCSwitch_CompleteSettingEvent);
        }

        /// <summary>
        /// The flash page is created only when AllCommPortLedDisplayDic has an entry for the
        /// selected port. If the dictionary is unset or has none, _ucLightPlankFlash is left
        /// null.
        /// </summary>
        private void IniteLightPlankFlash()
        {
            // Setting the field to null after disposing means a failed lookup below leaves it
            // null, which the flash click handler tests.
            if (_ucLightPlankFlash != null) { _ucLightPlankFlash.Dispose(); _ucLightPlankFlash = null; }

            // Both the dictionary and an entry for the selected port are required, or no page is
            // built.
            if (AllCommPortLedDisplayDic != null && AllCommPortLedDisplayDic.ContainsKey(_selectedPortName))
            {
                // The page receives every screen on the port, screen index 0 and the event's
                // delegate as it stands now. Handlers added to AutoCorrectLightUploadEvent later
                // do not reach this page.
                _ucLightPlankFlash = new UC_LightPlankFlash(_serverProxy, AllCommPortLedDisplayDic[_selectedPortName], _selectedPortName, 0, AutoCorrectLightUploadEvent);
                _ucLightPlankFlash.Visible = false;
                // The demo flag is set before the page is parented and shown.
                _ucLightPlankFlash.IsDemoMode = this.IsDemoMode;
                _ucLightPlankFlash.Parent = this;
                _ucLightPlankFlash.Dock = DockStyle.Fill;
                _ucLightPlankFlash.CompleteSettingEvent += new EventHandler(_ucLightPlankFlash_CompleteSettingEvent);
            } 
        }

        private void UCSwitch_CompleteSettingEvent(object sender, EventArgs e)
        {
            // Returns to the menu after the switch page finishes.
            _ucSwitch.Visible = false;
            this.groupBox_operationSelect.Visible = true;
            OnCompleteCoefManageEvent(this, EventArgs.Empty);
        }

        #endregion

        #region 上传校正系数
        /// <summary>
        /// 上传校正系数完成设置事件接收
        /// </summary>
        private void UploadCoef_CompleteSettingEvent(object sender, EventArgs e)
        {
            // Runs on whatever thread the upload page raises its event on. Unlike the save
            // handler, it does not marshal to the UI thread.
            _uploadCoef.Visible = false;
            this.groupBox_operationSelect.Visible = true;
            OnCompleteCoefManageEvent(this, EventArgs.Empty);
        }
        #endregion

        #region 保存校正系数到数据库

        private void SaveToDb_CompleteSettingEvent(object sender, EventArgs e)
        {
            // When raised off the UI thread, the handler calls itself again through Invoke with
            // the same arguments. Invoke waits, so the page is hidden and the complete event
            // raised on the control's thread before the caller continues.
            if (!this.InvokeRequired)
            {
                _saveToDb.Visible = false;
                this.groupBox_operationSelect.Visible = true;
                OnCompleteCoefManageEvent(this, EventArgs.Empty);
            }
            else
            {
                this.Invoke(new EventHandler(SaveToDb_CompleteSettingEvent), new Object[] { sender, e });
            }
        }
        #endregion

        #region 更改接受卡设置
        private void ChangeScabd_CompleteSettingEvent(object sender, EventArgs e)
        {
            // Returns to the menu after the scan-board page finishes.
            _changeScabd.Visible = false;
            this.groupBox_operationSelect.Visible = true;
            OnCompleteCoefManageEvent(this, EventArgs.Empty);
        }
        #endregion

        #region 更改灯板设置
        private void ChangeMode_CompleteSettingEvent(object sender, EventArgs e)
        {
            // Returns to the menu after the module page finishes.
            _changeMode.Visible = false;
            this.groupBox_operationSelect.Visible = true;
            OnCompleteCoefManageEvent(this, EventArgs.Empty);
        }
        #endregion

        #region 调整校正系数区域
        private void AdjustAreaCoef_CompleteSettingEvent(object sender, EventArgs e)
        {
            // Returns to the menu after the area-adjust page finishes.
            _adjustAreaCoef.Visible = false;
            this.groupBox_operationSelect.Visible = true;
            OnCompleteCoefManageEvent(this, EventArgs.Empty);
        }
        #endregion

        #region 擦除或者重载校正系数
        private void UCEraseCoefs_CompleteSettingEvent(object sender, EventArgs e)
        {
            // Returns to the menu after the erase or reload page finishes.
            _ucEraseCoefs.Visible = false;
            this.groupBox_operationSelect.Visible = true;
            OnCompleteCoefManageEvent(this, EventArgs.Empty);

        }
        #endregion

        #region 重新设置校正系数
        private void UCReSetCoefs_CompleteSettingEvent(object sender, EventArgs e)
        {
            // Returns to the menu after the reset page finishes.
            _ucReSetCoefs.Visible = false;
            this.groupBox_operationSelect.Visible = true;
            OnCompleteCoefManageEvent(this, EventArgs.Empty);
        }
        #endregion

        #region 上传系数(工厂使用)
        /// <summary>
        /// 上传系数(工厂使用)
        /// </summary>
        private void _ucUploadCoefFactory_CompleteSettingEvent(object sender, EventArgs e)
        {
            // Returns to the menu after the factory upload page finishes.
            _ucUploadCoefFactory.Visible = false;
            this.groupBox_operationSelect.Visible = true;
            OnCompleteCoefManageEvent(this, EventArgs.Empty);
        }
        #endregion

        private void _ucLightPlankFlash_CompleteSettingEvent(object sender, EventArgs e)
        {
            // Returns to the menu after the flash page finishes.
            _ucLightPlankFlash.Visible = false;
            this.groupBox_operationSelect.Visible = true;
            OnCompleteCoefManageEvent(this, EventArgs.Empty);
        }


        //复杂屏一个组合屏幕一个子屏幕，则直接认为不是普通的，
        private bool IsCombScreenHasComplexSubScreen()
        {
            // Walks every list in LedInfoDic and returns true at the first ModuleGroup_11EqualsLed
            // screen. An empty dictionary gives false. The resend handler calls it only after
            // confirming _phyDisplayInfo is not null.
            foreach (List<ILEDDisplayInfo> tmpList in _phyDisplayInfo.LedInfoDic.Values)
            {
                foreach (ILEDDisplayInfo di in tmpList)
                {
                    if (di.Type.Equals(LEDDisplyType.ModuleGroup_11EqualsLed))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private bool IsRectangleCombScreen()
        {
            // Compares the sum of the sub-screen areas with the area of their bounding box. For
            // example, 100x50 screens at (0,0) and (100,0) sum to 10000 and span 200x50 = 10000,
            // so the result is true. Moving the second one to (100,10) makes the box 200x60 =
            // 12000, so the result is false.
            double areaBlock = 0;
            double maxX = double.MinValue, minX = double.MaxValue, maxY = double.MinValue, minY = double.MaxValue;

            // The caller has already rejected a null or empty list. With an empty list the min and
            // max values would stay at their starting extremes.
            foreach (OneScreenInfoOfSupperDisplay os in _phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                areaBlock += os.ScreenWidth * os.ScreenHeight;
                minX = Math.Min(minX, os.ScreenX);
                maxX = Math.Max(maxX, os.ScreenX + os.ScreenWidth);
                minY = Math.Min(minY, os.ScreenY);
                maxY = Math.Max(maxY, os.ScreenY + os.ScreenHeight);
            }

            double areaSum = (maxX - minX) * (maxY - minY);

            // The two areas must be exactly equal. There is no tolerance.
            return areaBlock.Equals(areaSum);
        }
        #region 重新发送校正系数
        /// <summary>
        /// 重新发送校正系数模块点击事件，显示重新发送校正系数界面
        /// </summary>
        private void linkLabel_resendCoef_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Set before validation, so it stays true even when a warning is shown below. The
            // other link handlers, apart from the temperature one, set it back to false once they
            // go ahead.
            CorrectionGlobal.IsResendCoefModuleClick = true;

            // Runs only in combined mode. The null and empty check must come first, because both
            // shape checks dereference ScreenCombineInfo and need a non-empty LedScreenInfoList.
            if ((CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
                && (this._phyDisplayInfo == null || this._phyDisplayInfo.ScreenCombineInfo == null || this._phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList == null || this._phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList.Count == 0)
                )
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("CombScreenInfoIsNull")+"！", "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            else if ((CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
                && (IsCombScreenHasComplexSubScreen() || !IsRectangleCombScreen()))
            {
                // Rejects combinations that contain a ModuleGroup_11EqualsLed sub-screen or whose
                // sub-screens do not fill their bounding rectangle.
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("RegularRectangleVerifyFailedInfo") + "！", "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            // The page must exist before its mode is set and before the screen info is chosen
            // below.
            InitUploadCoef("");

            _uploadCoef.SetScreenOperationMode(); //设置发送系数前，设置是普通,还是组合。

            // Normal mode sends a single screen and clears the combined info, and combined mode
            // does the reverse. In any other mode the LEDDisplayInfo set during creation stays in
            // place.
            if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.Normal)
            {
                _uploadCoef.LEDDisplayInfo = _ledDisplayInfo;
                _uploadCoef.PhyDisplayInfo = null;
            }
            else if (CorrectionGlobal.ScreenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
            {
                _uploadCoef.PhyDisplayInfo = _phyDisplayInfo;
                _uploadCoef.LEDDisplayInfo = null;
            }
            _uploadCoef.IsUseExtendScreen = _isUseExtendScreen; //外面判断.originSalveScreen是否有效。决定是否启动发送。

            // The menu is hidden before the page is shown, then listeners are told a management
            // operation has started.
            this.groupBox_operationSelect.Visible = false;
            _uploadCoef.Visible = true;

            OnBeginCoefManageEvent(this, EventArgs.Empty);

        }
        #endregion

        #region 保存校正系数到数据库
        /// <summary>
        /// 保存校正系数到数据库模块点击事件，显示保存校正系数到数据库界面
        /// </summary>
        private void linkLabel_saveToDatabase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clears the resend flag that the resend handler sets.
            CorrectionGlobal.IsResendCoefModuleClick = false;

            InitSaveToDatabase();
            // Sets the page's mode, then assigns the current screen again before the page is
            // shown.
            _saveToDb.SetScreenOperationMode();
            _saveToDb.LEDDisplayInfo = _ledDisplayInfo;
            this.groupBox_operationSelect.Visible = false;
            _saveToDb.Visible = true;

            OnBeginCoefManageEvent(this, EventArgs.Empty);
        }
        #endregion

        #region 设置新接收卡参数
        private void linkLabel_changeScanBD_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CorrectionGlobal.IsResendCoefModuleClick = false;

            IniChangeScanBd("");
            // The extend-screen flag is set before SetScreenOperationMode runs on the scan-board
            // page.
            _changeScabd.IsUseExtendScreen = _isUseExtendScreen;
            _changeScabd.SetScreenOperationMode();
            _changeScabd.LEDDisplayInfo = _ledDisplayInfo;
            this.groupBox_operationSelect.Visible = false;
            _changeScabd.Visible = true;

            OnBeginCoefManageEvent(this, EventArgs.Empty);
        }
        #endregion

        #region 设置新灯板参数

        /// <summary>
        /// 设置新灯板参数
        /// </summary>
        private void linkLabel_changeModule_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CorrectionGlobal.IsResendCoefModuleClick = false;

            IniChangeMode("");
            // Same order as the scan-board page: flag, then mode, then screen.
            _changeMode.IsUseExtendScreen = _isUseExtendScreen;
            _changeMode.SetScreenOperationMode();
            _changeMode.LEDDisplayInfo = _ledDisplayInfo;
            this.groupBox_operationSelect.Visible = false;
            _changeMode.Visible = true;

            OnBeginCoefManageEvent(this, EventArgs.Empty);
        }
        #endregion

        #region 调整校正系数区域
        private void linkLabel_coefAdjust_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CorrectionGlobal.IsResendCoefModuleClick = false;
            IniAdjustAreaCoef("");
            // The area-adjust page receives no extend-screen flag.
            _adjustAreaCoef.SetScreenOperationMode();
            _adjustAreaCoef.LEDDisplayInfo = _ledDisplayInfo;
            this.groupBox_operationSelect.Visible = false;
            _adjustAreaCoef.Visible = true;

            OnBeginCoefManageEvent(this, EventArgs.Empty);
        }
        #endregion

        #region
        /// <summary>
        /// 擦除或者重载校正系数
        /// </summary>
        private void linkLabel_eraseCoefs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CorrectionGlobal.IsResendCoefModuleClick = false;
            InitEraseCoefs("");
            this.groupBox_operationSelect.Visible = false;
            // Here the menu is hidden before the page's mode and screen are set. The page only
            // becomes visible afterwards.
            _ucEraseCoefs.SetScreenOperationMode();
            _ucEraseCoefs.LEDDisplayInfo = _ledDisplayInfo;
            _ucEraseCoefs.Visible = true;

            OnBeginCoefManageEvent(this, EventArgs.Empty);
        }
        #endregion

        #region 重新设置校正系数
        /// <summary>
        /// 重新设置校正系数
        /// </summary>
        private void linkLabel_ReSetCoefs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CorrectionGlobal.IsResendCoefModuleClick = false;
            InitReSetCoefs("");
            this.groupBox_operationSelect.Visible = false;
            // Same order as the erase handler.
            _ucReSetCoefs.SetScreenOperationMode();
            _ucReSetCoefs.LEDDisplayInfo = _ledDisplayInfo;
            _ucReSetCoefs.Visible = true;
            OnBeginCoefManageEvent(this, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// 上传系数(工厂使用)
        /// </summary>
        private void linkLabel_FactoryUploadCoef_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Returns without any message when no screen is set, and without touching the resend
            // flag.
            if (this._ledDisplayInfo == null)
            {
                return;
            }
            CorrectionGlobal.IsResendCoefModuleClick = false;
            IniteReSetUploadCoefFactory("");
            this.groupBox_operationSelect.Visible = false;
            _ucUploadCoefFactory.SetScreenOperationMode();
            _ucUploadCoefFactory.LEDDisplayInfo = _ledDisplayInfo;
            _ucUploadCoefFactory.Visible = true;
            OnBeginCoefManageEvent(this, EventArgs.Empty);
        }

        private void linkLabel_ModuleFlash_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this._ledDisplayInfo == null)
            {
                // Shows the same language key as the temperature handler when no screen is set.
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("Temperature_NoScreen"), "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            CorrectionGlobal.IsResendCoefModuleClick = false;
            IniteLightPlankFlash();
            // With no dictionary entry for the port, no page exists. The menu stays visible and no
            // begin event is raised.
            if (_ucLightPlankFlash == null)
            {
                return;
            }
            this.groupBox_operationSelect.Visible = false;
            _ucLightPlankFlash.SetScreenOperationMode();
            // The page gets a one-element list holding the current screen and starts at index 0,
            // even though it was constructed with every screen on the port.
            _ucLightPlankFlash.LEDDisplayInfoList = new List<ILEDDisplayInfo>() { _ledDisplayInfo };
            _ucLightPlankFlash.CurrentScreenIndex = 0;
            _ucLightPlankFlash.Visible = true;
            OnBeginCoefManageEvent(this, EventArgs.Empty);
        }

        private void linkLabel_Switch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the switch page. Its link is hidden in both modes, but the click handler stays
            // attached.
            CorrectionGlobal.IsResendCoefModuleClick = false;
            IniteReSetSwitch("");
            this.groupBox_operationSelect.Visible = false;
            _ucSwitch.SetScreenOperationMode();
            _ucSwitch.LEDDisplayInfo = _ledDisplayInfo;
            _ucSwitch.Visible = true;
            OnBeginCoefManageEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// 按键Press时响应
        /// </summary>
        public void UC_CoefManagement_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the factory upload and flash pages receive key presses, and the factory page is
            // checked first when both are visible.
            if (_ucUploadCoefFactory != null && _ucUploadCoefFactory.Visible)
            {
                _ucUploadCoefFactory.UC_UploadCoefFactory_KeyPress(sender, e);
            }
            else if (_ucLightPlankFlash != null && _ucLightPlankFlash.Visible)
            {
                _ucLightPlankFlash.OnKeyPress(e);
            }
        }

        /// <summary>
        /// 按键Down时响应
        /// </summary>
        public void UC_CoefManagement_KeyDown(object sender, KeyEventArgs e)
        {
            // The first visible page in this chain gets the key, checked in a fixed order. The
            // save-to-database, switch, multi-layer and temperature pages are not in the chain.
            if (_ucLightPlankFlash != null && _ucLightPlankFlash.Visible)
            {
                _ucLightPlankFlash.UC_OneCombineScreen_KeyDown(sender, e);
            }
            else if (_ucUploadCoefFactory != null && _ucUploadCoefFactory.Visible)
            {
                _ucUploadCoefFactory.UC_UploadCoefFactory_KeyDown(sender, e);
            }
            else if (_ucReSetCoefs != null && _ucReSetCoefs.Visible)
            {
                _ucReSetCoefs.UC_ReSetCoefs_KeyDown(sender, e);
            }
            else if (_ucEraseCoefs != null && _ucEraseCoefs.Visible)
            {
                _ucEraseCoefs.UC_ErasesCoefs_KeyDown(sender, e);
            }
            else if (_adjustAreaCoef != null && _adjustAreaCoef.Visible)
            {
                _adjustAreaCoef.UC_AdjustAreaCoef_KeyDown(sender, e);
            }
            else if (_changeMode != null && _changeMode.Visible)
            {
                _changeMode.UC_ChangeModule_KeyDown(sender, e);
            }
            else if (_changeScabd != null && _changeScabd.Visible)
            {
                _changeScabd.UC_ChangeScanBD_KeyDown(sender, e);
            }
            else if (_uploadCoef != null && _uploadCoef.Visible)
            {
                _uploadCoef.UC_UploadCoef_KeyDown(sender, e);
            }
        }

        /// <summary>
        /// 按键Up时响应消息
        /// 转发消息给相应组件
        /// </summary>
        public void UC_CoefManagement_KeyUp(object sender, KeyEventArgs e)
        {
            // Uses the same order as the KeyDown chain, so a key's down and up events go to the
            // same page.
            if (_ucLightPlankFlash != null && _ucLightPlankFlash.Visible)
            {
                _ucLightPlankFlash.UC_OneCombineScreen_KeyUp(sender, e);
            }
            else if (_ucUploadCoefFactory != null && _ucUploadCoefFactory.Visible)
            {
                _ucUploadCoefFactory.UC_UploadCoefFactory_KeyUp(sender, e);
            }
            else if (_ucReSetCoefs != null && _ucReSetCoefs.Visible)
            {
                _ucReSetCoefs.UC_ReSetCoefs_KeyUp(sender, e);
            }
            else if (_ucEraseCoefs != null && _ucEraseCoefs.Visible)
            {
                _ucEraseCoefs.UC_ErasesCoefs_KeyUp(sender, e);
            }
            else if (_adjustAreaCoef != null && _adjustAreaCoef.Visible)
            {
                _adjustAreaCoef.UC_AdjustAreaCoef_KeyUp(sender, e);
            }
            else if (_changeMode != null && _changeMode.Visible)
            {
                _changeMode.UC_ChangeModule_KeyUp(sender, e);
            }
            else if (_changeScabd != null && _changeScabd.Visible)
            {
                _changeScabd.UC_ChangeScanBD_KeyUp(sender, e);
            }
            else if (_uploadCoef != null && _uploadCoef.Visible)
            {
                _uploadCoef.UC_UploadCoef_KeyUp(sender, e);
            }
        }

        /// <summary>
        /// 多层校正阈值调节
        /// </summary>
        private void linkLabel_SetMultiLayerCorrectionThreshold_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CorrectionGlobal.IsResendCoefModuleClick = false;

            // Called with the default empty header.
            InitSetMultiLayerCorrectionThreshold();

            this.groupBox_operationSelect.Visible = false;
            // Reads the current screen through the LEDDisplayInfo property, which returns
            // _ledDisplayInfo.
            _multiLayerCorrectionThresholdAdjust.LedDisplayInfo = this.LEDDisplayInfo;
            _multiLayerCorrectionThresholdAdjust.Visible = true;

            OnBeginCoefManageEvent(this, EventArgs.Empty);
        }

        private void temperatureCoefsUpload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this._ledDisplayInfo == null)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("Temperature_NoScreen"), "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            // Builds the page inline rather than through an Init helper, using the same dispose,
            // recreate and dock steps. The resend flag keeps whatever value it already had.
            if (temperatureCoefs != null) { temperatureCoefs.Dispose(); }
            temperatureCoefs = new UC_TemperatureCoefs(_serverProxy);
            temperatureCoefs.SelectedPortName = _selectedPortName;
            temperatureCoefs.Visible = false;
            temperatureCoefs.Parent = this;
            temperatureCoefs.Dock = DockStyle.Fill;
            temperatureCoefs.LEDDisplayInfo = _ledDisplayInfo;
            // The extend-screen flag is copied before the page is shown.
            temperatureCoefs.IsUseExtendScreen = _isUseExtendScreen;
            temperatureCoefs.CompleteSettingEvent += UCTemperatureCoefs_CompleteEvent;

            this.groupBox_operationSelect.Visible = false;
            temperatureCoefs.Visible = true;

            OnBeginCoefManageEvent(this, EventArgs.Empty);
        }

        private void UCTemperatureCoefs_CompleteEvent(object sender, EventArgs e)
        {
            // Returns to the menu after the temperature page finishes.
            temperatureCoefs.Visible = false;
            this.groupBox_operationSelect.Visible = true;
            OnCompleteCoefManageEvent(this, EventArgs.Empty);
        }
    }
}
