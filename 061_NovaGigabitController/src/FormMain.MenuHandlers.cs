/*
 * Menu and toolbar click handlers of the main window: most open, reuse or bring forward a child
 * window for one feature, or change the login or demo state. Module windows are mostly kept in
 * fields and rebuilt only when null or disposed, then given the current language, font and display
 * dictionaries on each click. The correction, screen control, global settings, multi-screen and
 * prestore handlers use _stripBtLockState through Interlocked.Exchange as a busy flag, call
 * HideOtherModules, and reset the flag on every return after taking it. Many menu items forward to
 * a toolbar handler with null arguments, so both entry points share one code path. Login, logout
 * and demo switching update _userLoginInfo, _curSystemType and static device flags, then refresh
 * the toolbar through ChangeToolStripStatus and Hide1600ProConfigFunction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using System.Net.Sockets;
using System.Drawing;
using System.Diagnostics;
using Nova.Control.ModuleCabinetControl;
using System.Net.NetworkInformation;
using BaseDataManager;
using Nova.Xml.Serialization;
using SystemType = Nova.Lct.Framework.Common.SystemType;
using EquipmentInfo = SyveTra.Message.Client.EquipmentInfo;

namespace Nova.GigabitController
{
    /// <summary>
    /// 应用程序主窗口类对象
    /// </summary>
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region 屏校正操作相关事件处理函数
        /// <summary>
        /// The click is recorded through TransferData even when busy, then _stripBtLockState serves
        /// as a busy flag: Interlocked.Exchange stores 1 and returns the old value, so a second
        /// click arriving while this handler runs sees 1 and leaves at once without touching the
        /// flag.
        /// </summary>
        private void toolStripButton_correction_Click(object sender, EventArgs e)
        {
            SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("校正", new Hashtable());
            if (Interlocked.Exchange(ref _stripBtLockState, 1) != 0)
                return;
            // The coefficient bit length is chosen from the scan board's chip type; when no board
            // or chip property is known, the earlier value of ConstValue.CorrectionCoefsBitLength
            // is left as it was.
            if (_scanBoardProp != null && _scanBoardProp.ChipPropey != null)
            {
                if (_scanBoardProp.ChipPropey.ChipType == ChipType.Chip_SCL8081)
                {
                    ConstValue.CorrectionCoefsBitLength = 16;
                }
                else if ((_scanBoardProp.ChipPropey.ChipType == ChipType.Chip_XM11202G)
                    || (_scanBoardProp.ChipPropey.ChipType == (ChipType)300)
                    || (_scanBoardProp.ChipPropey.ChipType == ChipType.Chip_XM10480G))
                {
                    ConstValue.CorrectionCoefsBitLength = 8;
                }
                else if (_scanBoardProp.ChipPropey.ChipType == ChipType.Chip_TBS5367)
                {
                    ConstValue.CorrectionCoefsBitLength = 4;
                }
                else
                {
                    // Any chip type not matched above gets 6 bits.
                    ConstValue.CorrectionCoefsBitLength = 6;
                }
            }

            // The correction window is built once and kept in _correctionFrm; it is rebuilt only
            // after disposal, so the three event subscriptions below are attached once per
            // instance.
            if (this._correctionFrm == null || this._correctionFrm.IsDisposed)
            {
                // These two values are assigned on the Frm_CorrectionConfig type itself before the
                // constructor runs, so the new instance reads the current chip attribute
                // dictionary and sender properties.
                Frm_CorrectionConfig.ChipBuildInAttributeDict = _chipInherentPropertyDict;
                Frm_CorrectionConfig.SenderProp = _senderProp;
                // 根据屏参信息个数生成可以建立的显示屏信息
                _correctionFrm = new Frm_CorrectionConfig(_proxy, new List<ILEDDisplayInfo>(), _hwCardType, _selectedPortName);
                // 订阅FormClosing事件
                _correctionFrm.FormClosing += new FormClosingEventHandler(this.OnCorrectionFrm_FormClosing);
                // 订阅校正开关事件
                _correctionFrm.CorrectionSwitchChangeEvent += new CorrectionSwitchChangeEventHandler(OncorrectionFrm_CorrectionSwitchChangeEvent);
                // 订阅发送自动校正系数的事件
                _correctionFrm.CorrectionAutoCorrectLightUploadEvent += OncorrectionFrm_CorrectionAutoCoefUploadEvent;

                // IsInitialize stays false while language, font and InitialForm are applied, and
                // becomes true only after InitialForm returns.
                _correctionFrm.IsInitialize = false;

                _correctionFrm.UpdateLanguage(_correctionLangFile, _protocalLangFile);
                _correctionFrm.UpdateFont(_softwareFont); //初始字体

                _correctionFrm.InitialForm();
                _correctionFrm.IsInitialize = true;
                _correctionFrm.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
            }
            // These run on every click, so a reused window also gets the current physical display
            // list and hardware-absent flag.
            _correctionFrm.PhyDisplayInfoList = _phyDisplayInfoList;
            _correctionFrm.IsDemoMode = _isNoHardware;

            // Language and font are applied again here so a window created on an earlier click
            // follows any change made since.
            _correctionFrm.UpdateLanguage(_correctionLangFile, _protocalLangFile);
            _correctionFrm.UpdateFont(_softwareFont);
            // The result is kept for the show step: the window is centred and shown only when
            // HideOtherModules returns true.
            bool isHide = HideOtherModules(CurDisplayModule.Correction);

            // When _isColseDisplayAdjustment is false, this click only flips it to true and
            // releases the flag, leaving the window unshown; the next click reaches the show step.
            if (!this._isColseDisplayAdjustment)
            {
                this._isColseDisplayAdjustment = !this._isColseDisplayAdjustment;
                Interlocked.Exchange(ref _stripBtLockState, 0);
                return;
            }

            if (isHide)
            {
                SetChildFrmShowCenter(this, _correctionFrm);
            }

            Interlocked.Exchange(ref _stripBtLockState, 0);
        }
        #endregion

        #region 系统监控相关事件处理函数
        /// <summary>
        /// Same busy-flag pattern as the correction handler with one extra gate: the card type must
        /// pass IsSystemController. Because &amp;&amp; short-circuits, a card that fails returns
        /// before Interlocked.Exchange runs, so the flag is never taken and needs no reset.
        /// </summary>
        private void toolStripButton_screenCotrol_Click(object sender, EventArgs e)
        {
            SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("画面控制", new Hashtable());
            if (!(SyveTra.GigabitSystem.Common.CustomTransform.IsSystemController((int)_hwCardType) && (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)))
                return;
            // The physical display list and sender redundancy dictionary are passed only at
            // construction; this handler hands a reused window no newer values.
            if (_screenCtrl == null || _screenCtrl.IsDisposed)
            {
                _screenCtrl = new Frm_ScreenCtrl(_proxy, this._hwCardType, _phyDisplayInfoList, _senderRedundancyDic);

                _screenCtrl.UpdateLanguage(_screenCtrlLangFile, _protocalLangFile);
                _screenCtrl.UpdateFont(_softwareFont);
            }
            bool isHide = HideOtherModules(CurDisplayModule.DisplayCtrl);

            if (!this._isColseDisplayAdjustment)
            {
                this._isColseDisplayAdjustment = !this._isColseDisplayAdjustment;
                Interlocked.Exchange(ref _stripBtLockState, 0);
                return;
            }

            if (isHide)
            {
                SetChildFrmShowCenter(this, _screenCtrl);
                _screenCtrl.ReLoadUI();  //此处是为了解决日语版本界面在设计时界面无法完全显示的问题。
            }

            Interlocked.Exchange(ref _stripBtLockState, 0);
        }
        #endregion

        #region 菜单相关事件处理函数
        /// <summary>
        /// 响应插件菜单项的点击事件
        /// </summary>
        /// <param name="sender">事件触发者，即具体的菜单项</param>
        /// <param name="e">事件包含的参数</param>
        private void toolStripMenuItem_plugIn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 库管理菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_managerLib_Click(object sender, EventArgs e)
        {
            // Both library menu items forward to the database manager toolbar handler with null
            // sender and arguments.
            toolStripButton_dataBaseManager_Click(null, null);
        }
        private void ToolStripMenuItem_libManage_Click(object sender, EventArgs e)
        {
            toolStripButton_dataBaseManager_Click(null, null);
        }

        #endregion

        #region 硬件调试相关事件处理函数
        /// <summary>
        /// The self-test window is modeless and reused across clicks; it is handled in three
        /// states, and the display dictionary is reassigned in each.
        /// </summary>
        private void toolStripButton_selfTest_Click(object sender, EventArgs e)
        {
            // First click or after disposal: a new window is created with the current port and
            // demo flag and shown owned by the main window.
            if (_selfTestFrm == null || _selfTestFrm.IsDisposed)
            {
                _selfTestFrm = new SelfTest(_proxy, _selectedPortName, _isDemoMode);
                _selfTestFrm.StartPosition = FormStartPosition.CenterParent;
                // 当前屏体类信息列表
                _selfTestFrm.AllLedDisplayDic = _allCommPortLedDisplayDic;
                _selfTestFrm.Show(this);
            }
            else if (!_selfTestFrm.IsDisposed && !_selfTestFrm.Visible)
            {
                // Window exists but is hidden: it is shown again, centred on the parent.
                _selfTestFrm.StartPosition = FormStartPosition.CenterParent;
                // 当前屏体类信息列表
                _selfTestFrm.AllLedDisplayDic = _allCommPortLedDisplayDic;
                _selfTestFrm.Show(this);
            }
            else if (!_selfTestFrm.IsDisposed && _selfTestFrm.Visible)
            {
                // Window already visible: a minimized window is restored to Normal before
                // BringToFront, otherwise bringing it forward would leave it minimized.
                if (_selfTestFrm.WindowState == FormWindowState.Minimized)
                {
                    _selfTestFrm.WindowState = FormWindowState.Normal;
                }
                // 当前屏体类信息列表
                _selfTestFrm.AllLedDisplayDic = _allCommPortLedDisplayDic;
                _selfTestFrm.BringToFront();
            }
        }
        /// <summary>
        /// 硬件配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_selfConfig_Click(object sender, EventArgs e)
        {
            // A new dialog is created on every click and shown modally; its table is read only
            // after ShowDialog returns.
            _PingBossConfig = new SyveTra.GigabitSystem.SystemConfig.FrmPingBossHWConfig();
            _PingBossConfig.ShowInTaskbar = false;
            _PingBossConfig.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            _PingBossConfig.MaximizeBox = false;
            _PingBossConfig.MinimizeBox = false;
            _PingBossConfig.ShowDialog();
            // PiontHashtable null means no record is sent; otherwise a FixedConfig entry is filled
            // with MAC, OS version, program version and demo state, plus the dialog's values under
            // the keys operation_type_var and result_var, and passed to CloseFixedConfig.
            if (_PingBossConfig.PiontHashtable != null)
            {
                CloudBuryPointManager.Mode.FixedConfig mode =
                    new CloudBuryPointManager.Mode.FixedConfig();

                mode.MacVar = ShenceDataConfig.Instance().getMac();
                mode.OsVar = ShenceDataConfig.Instance().getOSVersion();
                mode.VersionVar = ShenceDataConfig.Instance().getLCTVersion();
                mode.IsDemoVar = _curSystemType == SystemType.DemoSystem ? "是" : "否";

                mode.OperationVar = _PingBossConfig.PiontHashtable["operation_type_var"].ToString();
                mode.ResultVar = _PingBossConfig.PiontHashtable["result_var"].ToString();
                CloudBuryPointManager.Logic.BuryPointLogic.CloseFixedConfig(mode);
            }
        }

        /// <summary>
        /// PB服务器定制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_PingBossPrivatization_Click(object sender, EventArgs e)
        {
            // The server configuration window is reused while not disposed, but shown modally only
            // when HideOtherModules returns true.
            if (frmPingBossServerCfg == null || frmPingBossServerCfg.IsDisposed)
            {
                frmPingBossServerCfg = new FrmPingBossServerCfg();
            }
            bool isHide = HideOtherModules(CurDisplayModule.PingBossPrivatization);
            if (isHide)
            {
                frmPingBossServerCfg.UpdateLanguage("", "");//更新整个窗体的语言,请按控件名,为不同窗体使用不同的语言包
                frmPingBossServerCfg.ShowDialog();

                // 修改服务器IP后重启控制器
                if (FrmPingBossServerCfg.ChangeServerOK == true)
                {
                    // After a successful server change the main window is disabled so it takes no
                    // more input, then its own closing handler is run directly with UserClosing
                    // arguments and cancel false, taking the same shutdown path as a user close.
                    this.Enabled = false;
                    FormClosingEventArgs e2 = new FormClosingEventArgs(CloseReason.UserClosing, false);
                    FormMain_FormClosing(null, e2);
                }
            }
        }

        /// <summary>
        /// 硬件保存配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_HWSaveCfg_Click(object sender, EventArgs e)
        {
            // Forwards to the hardware configuration handler, so this menu item opens the same
            // modal dialog and sends the same record.
            this.toolStripButton_selfConfig_Click(null, null);
        }

        /// <summary>
        /// 系统配置菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_SysCfg_Click(object sender, EventArgs e)
        {
            // A fresh system configuration window is created on each click and placed by
            // SetChildFrmShowCenter; the field keeps only the latest instance.
            _PingBossConfigAll = new SyveTra.GigabitSystem.SystemConfig.FrmSystemConfig();
            _PingBossConfigAll.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            SetChildFrmShowCenter(this, _PingBossConfigAll);
        }

        /// <summary>
        /// 计算器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_caculator_Click(object sender, EventArgs e)
        {
            //启动计算器程序
            System.Diagnostics.Process process;
            // The program at CACULATOR_PATH is started only if that file exists; otherwise a
            // warning is shown and the handler returns.
            if (!System.IO.File.Exists(CACULATOR_PATH))
            {
                string szLanguage = string.Empty;
                // GetLanguageString returns false when the NotFileCacls key has no entry in
                // _hsLangTable, in which case the built-in Chinese text is used.
                if (!CustomTransform.GetLanguageString("NotFileCacls", _hsLangTable, out szLanguage))
                {
                    szLanguage = "在系统目录下找不到计算器！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, szLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            // Each started process is appended to _myStartProcessList, so every launch stays
            // reachable from the main window.
            process = System.Diagnostics.Process.Start(CACULATOR_PATH);
            _myStartProcessList.Add(process);

        }
        #endregion

        /// <summary>
        /// 测试工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_testTool_Click(object sender, EventArgs e)
        {
            // Exceptions from the test tool handler are caught and written to the system log with
            // message and stack trace, so they do not escape the menu click.
            try
            {
                toolStripButtonTestTool_Click(null, null);
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error("Exception----ToolStripMenuItem_testTool_Click:" + ex.Message + ":" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Logout first clears the static login, sync and demo flags, then calls LogOut only for an
        /// async login whose proxy is the async device type; the type test guards the cast.
        /// </summary>
        private void ToolStripMenuItem_AdvanceLogout_Click(object sender, EventArgs e)
        {
            // 退出超级管理员权限
            AsyncDeviceDetail.IsDemoLogined = false;
            AsyncDeviceDetail.IsLogined = false;
            DeviceDetail.IsSyncDevice = false;
            SyveTra.LctCommon.Global.IsDemoMode = false;
            if (_userLoginInfo.UserLoginType == UserLoginType.AsyncLogin && _proxy is LCTServerMessageProxyAsyncDevice)
            {
                (_proxy as LCTServerMessageProxyAsyncDevice).LogOut();
            }
            // The login type is set to UnLogin before ChangeToolStripStatus reads it, so the
            // toolbar reflects the logged-out state.
            _userLoginInfo.UserLoginType = UserLoginType.UnLogin;
            this.ChangeToolStripStatus(_userLoginInfo.UserLoginType);

            // The configuration entries and registration image are re-evaluated for the new state.
            this.Hide1600ProConfigFunction();
            // 如果是退出演示模式的，会退出到正常模式
            if (_curSystemType == SystemType.DemoSystem)
            {
                // In demo mode the demo menu handler is reused; since the current type is
                // DemoSystem it takes its leave-demo branch and returns to _lastSystemType.
                this.ToolStripMenuItem_enterDemo_Click(null, null);
            }

            if (_displayAdjustment != null)
            {
                // Admin login calls HideCustomGamma with true; logout calls it with false.
                _displayAdjustment.HideCustomGamma(false);
            }
        }

        private void ToolStripMenuItem_screenConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Like the test tool item, the screen configuration item logs any exception from
                // the LED toolbar handler instead of letting it escape.
                toolStripButton_LED_Click(null, null);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Exception:" + ex.Message + ":" + ex.StackTrace);
            }
        }

        /// <summary>
        /// The brightness, calibration, monitor, function card and global parameter items below
        /// each forward to their toolbar handler with null sender and arguments.
        /// </summary>
        private void ToolStripMenuItem_brightness_Click(object sender, EventArgs e)
        {
            toolStripButton_Brightness_Click(null, null);
        }

        private void ToolStripMenuItem_calibration_Click(object sender, EventArgs e)
        {
            toolStripButton_correction_Click(null, null);
        }

        private void ToolStripMenuItem_monitor_Click(object sender, EventArgs e)
        {
            toolStripButton_sysMonitor_Click(null, null);
        }

        private void ToolStripMenuItem_funcCard_Click(object sender, EventArgs e)
        {
            toolStripButton_functionCard_Click(null, null);
        }

        private void ToolStripMenuItem_globalParams_Click(object sender, EventArgs e)
        {
            toolStripButton_globalControl_Click(null, null);
        }

        private void menuStrip_Main_MouseMove(object sender, MouseEventArgs e)
        {
        }

        #region 控制器参数设置相关事件处理函数
        private void toolStripButton_globalControl_Click(object sender, EventArgs e)
        {
            // Same busy-flag, reuse and show pattern as the correction handler.
            if (Interlocked.Exchange(ref _stripBtLockState, 1) != 0)
                return;
            if (_frmGlobalSetting == null || _frmGlobalSetting.IsDisposed)
            {
                // The global settings window gets _ledDisplayInfoList and its language only at
                // creation; IsDemoMode is refreshed on every click.
                _frmGlobalSetting = new Frm_GlobalSetting(this._ledDisplayInfoList, _proxy, _selectedPortName);

                _frmGlobalSetting.UpdateLanguage(_frmGlobalLangFile, _protocalLangFile);
            }
            _frmGlobalSetting.IsDemoMode = _isNoHardware;
            bool isHide = HideOtherModules(CurDisplayModule.GlobalSetting);

            if (!this._isColseDisplayAdjustment)
            {
                this._isColseDisplayAdjustment = !this._isColseDisplayAdjustment;
                Interlocked.Exchange(ref _stripBtLockState, 0);
                return;
            }

            if (isHide)
            {
                SetChildFrmShowCenter(this, _frmGlobalSetting);
            }

            Interlocked.Exchange(ref _stripBtLockState, 0);
        }
        #endregion

        #region 硬件信息相关事件处理函数
        // 硬件信息
        private void ToolStripMenuItem_hwInfo_Click(object sender, EventArgs e)
        {
            // The hardware info dialog is created per click inside a using block, so it is
            // disposed when ShowDialog returns; _frmHwInfo then refers to a disposed form until
            // the next click.
            using (_frmHwInfo = new Frm_HWInfo(this._proxy, _selectedPortName, _userLoginInfo))
            {
                SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("硬件信息", new Hashtable());
                _frmHwInfo.HWInfoLangFile = _hwInfoFile;
                _frmHwInfo.UpdateLanguage(_frmHWInfoLangFile, _protocalLangFile);
                _frmHwInfo.UpdateFont(_softwareFont);
                _frmHwInfo.SenderModulationInfoDic = this.SenderModulationInfoDic;
                _frmHwInfo.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                _frmHwInfo.ShowInTaskbar = false;
                _frmHwInfo.IsDemoMode = _isDemoMode;
                _frmHwInfo.IsNoHardware = _isNoHardware;
                _frmHwInfo.ShowDialog();
            }
        }
        #endregion        

        #region 显示控制相关事件处理函数
        /// <summary>
        /// 多屏管理菜单点击处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_combineManager_Click(object sender, EventArgs e)
        {
            // Here the flag is taken before TransferData, so a click made while busy is not
            // recorded.
            if (Interlocked.Exchange(ref _stripBtLockState, 1) != 0)
                return;
            SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("多屏管理", new Hashtable());
            // The super display list is read from SUPPERDISPLAY_CONFIGSNFILE only when the window
            // is created; a reused window is not reloaded from the file, while its language and
            // font are reapplied on every click.
            if (_frmCombineManager == null || _frmCombineManager.IsDisposed)
            {
                List<SupperDisplayInfo> allSupperDisplayInfoLst;
                SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGSNFILE, out allSupperDisplayInfoLst);
                _frmCombineManager = new Frm_ConfigCombineDisplay(_proxy, this.AllCommPortLedDisplayDic, allSupperDisplayInfoLst, this._commPortSNDic);
            }
            _frmCombineManager.UpdateLanguage(_frmScreenManagerLangFile, _protocalLangFile);
            _frmCombineManager.UpdateFont(_softwareFont);
            bool isHide = HideOtherModules(CurDisplayModule.CombineManager);

            if (!this._isColseDisplayAdjustment)
            {
                this._isColseDisplayAdjustment = !this._isColseDisplayAdjustment;
                Interlocked.Exchange(ref _stripBtLockState, 0);
                return;
            }

            if (isHide)
            {
                SetChildFrmShowCenter(this, _frmCombineManager);
            }

            Interlocked.Exchange(ref _stripBtLockState, 0);
        }
        #endregion

        /// <summary>
        /// 超级密码登录菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_AdvanceLogin_Click(object sender, EventArgs e)
        {
            // The login dialog is built from ADVANCED_USER_PW, which the update-password handler
            // can replace while the program runs; the using block disposes the dialog whatever the
            // result.
            using (Frm_UserLogin frmUserLogin = new Frm_UserLogin(ADVANCED_USER_PW))
            {
                frmUserLogin.UpdateLanguage(_frmUserLoginLangFile, _protocalLangFile);
                _fontAdjust.Attach(frmUserLogin);
                if (frmUserLogin.ShowDialog(this) == DialogResult.OK)
                {
                    // On OK the user becomes Admin and the system type DefaultSystem, then the
                    // toolbar, custom gamma and configuration entries are refreshed and device
                    // sync is turned off.
                    this._userLoginInfo.UserLoginType = UserLoginType.Admin;
                    this._curSystemType = SystemType.DefaultSystem;
                    this.ChangeToolStripStatus(this._userLoginInfo.UserLoginType);
                    if (_displayAdjustment != null)
                    {
                        _displayAdjustment.HideCustomGamma(true);
                    }
                    Hide1600ProConfigFunction();
                    SyveTra.GigabitSystem.UI.DeviceDetail.IsSyncDevice = false;
                }
            }
        }

        /// <summary>
        /// 根据接收卡型号和语言设置屏参配置入口及注册图标
        /// </summary>
        private void Hide1600ProConfigFunction()
        {
            // When a listed module ID is present, the LED button, screen config menu item and
            // no-screen label are enabled only if both _curLangFlag and the thread UI culture are
            // zh-CN; with no such module all three are enabled. For example, a matching device
            // with _curLangFlag zh-CN but UI culture en-US disables all three.
            if (IsHasQ600ProModelID())
            {
                // _curLangFlag must equal zh-CN exactly, while the culture name is compared
                // ignoring case.
                if (this._curLangFlag == "zh-CN" &&
                  System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Equals("zh-CN", StringComparison.CurrentCultureIgnoreCase))
                {
                    toolStripButton_LED.Enabled = true;
                    ToolStripMenuItem_screenConfig.Enabled = true;
                    label_noScreenInfo.Enabled = true;
                }
                else
                {
                    toolStripButton_LED.Enabled = false;
                    ToolStripMenuItem_screenConfig.Enabled = false;
                    label_noScreenInfo.Enabled = false;
                }
            }
            else
            {
                toolStripButton_LED.Enabled = true;
                ToolStripMenuItem_screenConfig.Enabled = true;
                label_noScreenInfo.Enabled = true;
            }
            // The registration image uses the same two-part language test, independent of the
            // module check: zh-CN on both picks the 注册 resource, anything else 注册_eng.
            if (this._curLangFlag == "zh-CN"
                   && System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Equals("zh-CN", StringComparison.CurrentCultureIgnoreCase))
            {
                this.toolStripButton_CareRegistration.Image = global::Nova.GigabitController.Properties.Resources.注册;
            }
            else
            {
                this.toolStripButton_CareRegistration.Image = global::Nova.GigabitController.Properties.Resources.注册_eng;
            }     
        }

        /// <summary>
        /// 是否为1600pro 和Q600pro 软硬件配置模式
        /// </summary>
        /// <returns></returns>
        private bool IsHasQ600ProModelID()
        {
            // Returns true at the first equipment entry whose ModuleID is one of the seven listed
            // values and false when none matches; any exception during the scan, such as from a
            // null proxy or table, is swallowed and also yields false.
            try
            {
                foreach (KeyValuePair<string, EquipmentInfo> et in _proxy.EquipmentTable)
                {
                    if (et.Value.ModuleID == 4357 || et.Value.ModuleID == 4365
                        || et.Value.ModuleID == 4876 || et.Value.ModuleID == 4373
                        || et.Value.ModuleID == 4866 || et.Value.ModuleID == 38462
                        || et.Value.ModuleID == 38463)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// 更新超级密码菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_UpdatePassWord_Click(object sender, EventArgs e)
        {
            // The dialog receives the current password; on OK its Password replaces
            // ADVANCED_USER_PW in memory, so the next super login checks against the new value.
            using (Frm_UserPwdUpdate frmUserLogin = new Frm_UserPwdUpdate(ADVANCED_USER_PW))
            {
                frmUserLogin.UpdateLanguage(_frmUserLoginLangFile, _protocalLangFile);
                _fontAdjust.Attach(frmUserLogin);
                if (frmUserLogin.ShowDialog(this) == DialogResult.OK)
                {
                    ADVANCED_USER_PW = frmUserLogin.Password;
                }
            }
        }

        /// <summary>
        /// 调试工程师菜单的响应事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件的参数</param>
        private void ToolStripMenuItem_debugerLogin_Click(object sender, EventArgs e)
        {
            // The debugger login checks against DEBUGER_USER_PW and, unlike the super login,
            // attaches no font adjuster to the dialog.
            using (Frm_UserLogin frmUserLogin = new Frm_UserLogin(DEBUGER_USER_PW))
            {
                frmUserLogin.UpdateLanguage(_frmUserLoginLangFile, _protocalLangFile);
                if (frmUserLogin.ShowDialog(this) == DialogResult.OK)
                {
                    this._userLoginInfo.UserLoginType = UserLoginType.Debuger;
                    this.ChangeToolStripStatus(this._userLoginInfo.UserLoginType);
                    // 更新屏参设置界面的用户登录类型
                    if (this._ledScreenConfig != null && !this._ledScreenConfig.IsDisposed)
                    {
                        // Only a live screen configuration window receives the new login type; a
                        // null or disposed one is skipped.
                        this._ledScreenConfig.CurUserLoginType = this._userLoginInfo.UserLoginType;
                    }
                }
            }
        }

        #region 调试页面
        /// <summary>
        /// 添加调试页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_debugPage_Click(object sender, EventArgs e)
        {
            // The debugger window is reused until disposed; the display dictionary is handed over
            // only at creation, while Owner and the centre-screen position are set on each click
            // before Show.
            if (_frmDebuger == null || _frmDebuger.IsDisposed)
            {
                _frmDebuger = new FrmDebuger(_proxy, _selectedPortName, _scanBoardProp);
                _frmDebuger.AllCommPortLedDisplayDic = this._allCommPortLedDisplayDic;
            }
            _frmDebuger.Owner = this;
            _frmDebuger.StartPosition = FormStartPosition.CenterScreen;
            _frmDebuger.Show(this);
        }
        #endregion

        #region 主状态栏设备信息标签响应函数
        
        /// <summary>
        /// 用于鼠标左键和右键响应事件的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel_DetailInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A left click opens the connection information popup and a right click opens the scan
            // board list and starts its refresh timer; other buttons and a null argument do
            // nothing.
            if (null != e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (_frmConnectInfo == null || _frmConnectInfo.IsDisposed)
                    {
                        _frmConnectInfo = new FrmConnectInfo();
                    }
                    // The popup sits 5 pixels right of and 20 below the label's top-left corner in
                    // screen coordinates; unlike the right-click list, it is not clamped to the
                    // working area.
                    Point p = this.linkLabel_DetailInfo.Parent.PointToScreen(this.linkLabel_DetailInfo.Location);
                    int nFormX = p.X + 5;
                    int nFormY = p.Y + 20;
                    _frmConnectInfo.Location = new System.Drawing.Point(nFormX, nFormY);
                    // Opacity is zero during Show and 0.95 after, and TopMost is set then cleared
                    // so the popup is raised above other windows once without staying on top.
                    _frmConnectInfo.Opacity = 0;
                    _frmConnectInfo.Show();
                    _frmConnectInfo.Opacity = 0.95;
                    _frmConnectInfo.TopMost = true;
                    _frmConnectInfo.BringToFront();
                    _frmConnectInfo.TopMost = false;
                    _frmConnectInfo.Activate();
                    _frmConnectInfo.SetFrmRegion();
                    // After showing, the popup gets the proxy, demo flag, language and font, and
                    // its grid is initialized before UpdateConnectInfo fills it; with no proxy,
                    // null is passed.
                    _frmConnectInfo.ServerProxy = this._proxy;
                    _frmConnectInfo.isDemoMode = (this._curSystemType == SystemType.DemoSystem);
                    _frmConnectInfo.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
                    _fontAdjust.Attach(_frmConnectInfo);
                    _frmConnectInfo.InitializationDataGridView();
                    _frmConnectInfo.Font = this.Font;
                    _fontAdjust.UpdateFont(_softwareFont);
                    if (null != _proxy)
                    {
                        _frmConnectInfo.UpdateConnectInfo(_proxy.EquipmentTable);
                    }
                    else
                    {
                        _frmConnectInfo.UpdateConnectInfo(null);
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // Nothing opens unless the proxy's equipment table has at least one key; the
                    // first key becomes SelectedPortNameDefault.
                    if (_proxy == null || _proxy.EquipmentTable == null || _proxy.EquipmentTable.Keys == null || _proxy.EquipmentTable.Keys.Count == 0)
                        return;
                    this.SelectedPortNameDefault = _proxy.EquipmentTable.Keys.First<string>();
                    // The timer started here is stopped by the FormClosed handler subscribed when
                    // the list window is created.
                    this.timerRefrshScanCard.Interval = this.RefreshInterval;
                    this.timerRefrshScanCard.Start();
                    if (this._frm_ComplexScanBoardList == null || _frm_ComplexScanBoardList.IsDisposed)
                    {
                        this._frm_ComplexScanBoardList = new Form_ComplexScanBoardList();
                        // FormClosed is subscribed only on a new instance, so the handler runs
                        // once per close.
                        this._frm_ComplexScanBoardList.FormClosed += new FormClosedEventHandler(_frm_ComplexScanBoardList_FormClosed);
                        this._frm_ComplexScanBoardList.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, Form_LEDScreenConfig.ProxyLangName);
                    }

                    Point p = this.linkLabel_DetailInfo.Parent.PointToScreen(this.linkLabel_DetailInfo.Location);
                    int nFormX = p.X + 5;
                    // The vertical offset is DELAYCYCTIME pixels below the label, before clamping.
                    int nFormY = p.Y + DELAYCYCTIME;
                    Rectangle mScreen = Screen.GetWorkingArea(this);
                    Point mPoint = new Point(mScreen.Right, mScreen.Bottom);
                    // The popup is clamped into the working area by its right and bottom edges.
                    // For example, with a 1920-wide area at 0,0, a 600-wide list and
                    // nFormX 1500, 1500+600 > 1920, so nFormX becomes 1920-600-5 = 1315.
                    if (nFormX + this._frm_ComplexScanBoardList.Width > mPoint.X)
                    {
                        nFormX = mPoint.X - this._frm_ComplexScanBoardList.Width - 5;
                    }
                    if (nFormY + this._frm_ComplexScanBoardList.Height > mPoint.Y)
                    {
                        nFormY = mPoint.Y - this._frm_ComplexScanBoardList.Height - 5;
                    }
                    this._frm_ComplexScanBoardList.Location = new System.Drawing.Point(nFormX, nFormY);
                    this._frm_ComplexScanBoardList.Opacity = 0;
                    this._frm_ComplexScanBoardList.Opacity = 0.95;
                    this._frm_ComplexScanBoardList.TopMost = true;
                    this._frm_ComplexScanBoardList.BringToFront();
                    this._frm_ComplexScanBoardList.Activate();
                    this._frm_ComplexScanBoardList.SetFrmRegion();
                    // With no finished auto refresh, the nullable date gives default(DateTime) to
                    // InitGridData; the grid is filled before Show.
                    this._frm_ComplexScanBoardList.InitGridData(this._portListInfo, this.LastAutoRefreshScanCardFinishDate.GetValueOrDefault());
                    this._frm_ComplexScanBoardList.Show();
                }
            }
        }

        void _frm_ComplexScanBoardList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the list stops the timer, marks the auto refresh finished and zeroes
            // CurrentRefreshCount, so the next right click starts from a clean count.
            this.timerRefrshScanCard.Stop();
            this.AutoRefreshIsFinish = true;
            this.CurrentRefreshCount = 0;
        }
        #endregion

        /// <summary>
        /// 点检
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_pointDetect_Click(object sender, EventArgs e)
        {
            // Forwards to the point detect toolbar handler with null sender and arguments.
            this.toolStripButton_pointDetect_Click(null, null);
        }

        private void ToolStripMenuItem_prestorePicture_Click(object sender, EventArgs e)
        {
            // Same busy-flag pattern, with the flag taken before TransferData as in the
            // multi-screen handler.
            if (Interlocked.Exchange(ref _stripBtLockState, 1) != 0)
                return;
            SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("预存画面", new Hashtable());
            if (_frmStroeSetting == null || _frmStroeSetting.IsDisposed)
            {
                _frmStroeSetting = new FrmStoreSetting();

                // Load and FormClosed are subscribed once per window instance, calling
                // OnOpenUIStopMonitor when it loads and OnClosedUIResumeMonitor when it closes.
                _frmStroeSetting.Load += this.OnOpenUIStopMonitor;
                _frmStroeSetting.FormClosed += this.OnClosedUIResumeMonitor;

                _frmStroeSetting.ServerProxy = _proxy;
                // A missing PicturePrestoreConfigDict is replaced with an empty
                // SerializableDictionary first, so the window is never handed null from here.
                if (_programConfig.PicturePrestoreConfigDict == null)
                {
                    _programConfig.PicturePrestoreConfigDict = new Nova.Xml.Serialization.SerializableDictionary<string, PicturePrestoreConfig>();
                }
                _frmStroeSetting.PicturePrestoreConfigDict = _programConfig.PicturePrestoreConfigDict;

                _frmStroeSetting.AllCommPortLedDisplayDic = this._allCommPortLedDisplayDic;
            }
            // Demo flag, language and font are reapplied on every click, including for a reused
            // window.
            _frmStroeSetting.IsDemoMode = this._isNoHardware;
            _frmStroeSetting.UpdateLanguage(_frmStroeSettingFile, _protocalLangFile);
            _frmStroeSetting.UpdateFont(_softwareFont); //初始字体
            bool isHide = HideOtherModules(CurDisplayModule.PicturePrestore);

            if (!this._isColseDisplayAdjustment)
            {
                this._isColseDisplayAdjustment = !this._isColseDisplayAdjustment;
                Interlocked.Exchange(ref _stripBtLockState, 0);
                return;
            }

            if (isHide)
            {
                SetChildFrmShowCenter(this, _frmStroeSetting);
            }

            Interlocked.Exchange(ref _stripBtLockState, 0);
        }

        /// <summary>
        /// 进入演示模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_enterDemo_Click(object sender, EventArgs e)
        {
            // Every module must close first; if CloseAllModule returns false the switch is
            // abandoned and the current proxy keeps running.
            if (!CloseAllModule())
            {
                return;
            }
            // The current server proxy is terminated before a proxy for the target system type is
            // initialized and registered.
            TerminateServerProxy();
            string szLanguage = "";
            // 是否演示状态
            if (_curSystemType != SystemType.DemoSystem)
            {
                // Entering demo saves the current type in _lastSystemType so leaving demo can
                // return to it, and the menu text then offers to exit demo mode.
                _lastSystemType = _curSystemType;

                InitalizeServerProxy(SystemType.DemoSystem);
                RegisterToServer(SystemType.DemoSystem);

                if (!CustomTransform.GetLanguageString("ExitDemoMode", _hsLangTable, out szLanguage))
                {
                    szLanguage = "退出演示模式";
                }
            }
            else
            {
                // Leaving demo reinitializes and registers with the saved type, sets the menu to
                // offer entering demo again and restores the window title to _windowsName.
                InitalizeServerProxy(_lastSystemType);
                RegisterToServer(_lastSystemType);
                if (!CustomTransform.GetLanguageString("EnterDemoMode", _hsLangTable, out szLanguage))
                {
                    szLanguage = "进入演示模式";
                }

                this.Text = _windowsName;
            }

            // After either branch the reconnect handler runs, the menu text takes the localized or
            // built-in szLanguage, and OnEquipmentChangeEvent is called with null arguments.
            this.toolStripMenuItem_Reconnect_Click(null, null);
            ToolStripMenuItem_enterDemo.Text = szLanguage;
            this.OnEquipmentChangeEvent(null, null);
        }

        /// <summary>
        /// 显示最近更新控制器的信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel_LastCtrlInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
    }
}
