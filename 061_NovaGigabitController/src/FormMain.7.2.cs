/*
 * Handlers for the main form's toolbar buttons and menu items, plus its shutdown countdown timer
 * and connection-info link. Most handlers reuse one cached child form, creating it only when it is
 * null or disposed, and refresh its language, font and data before showing it. The module pages
 * (brightness, correction, display control, global settings, multi-screen) share a gate:
 * `_stripBtLockState` is swapped to 1 on entry, and the handler does nothing if it was already 1.
 * The flag `_isColseDisplayAdjustment`, set when the brightness page closes, makes the next module
 * page skip showing itself once. The login and logout handlers change
 * `_userLoginInfo.UserLoginType` and then refresh toolbar state through `ChangeToolStripStatus`.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using System.Diagnostics;
using SyveTra.GigabitSystem.UI;
using System.IO;
using SyveTra.GigabitSystem.Log;
using System.Net.NetworkInformation;
using SBZSignInformationManagement;
using System.Threading;
using Nova.ConfigFile;
using System.Drawing;
using SyveTra.GigabitSystem.SupperDisplayConstruct;
using SyveTra.GigabitSystem.AsyncDeviceLogin;
using SyveTra.GigabitSystem.ModuleCabinetDataBase;
using SyveTra.AsyncCommShell;
using Nova.Monitoring.HardwareMonitor;
using SyveTra.GigabitSystem.Manager;
using SyveTra.GigabitSystem.BorderForm;
using SyveTra.GigabitSystem.Common.Structure;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.CombineDisplayFileWatcher;
using SyveTra.GigabitSystem.SerialPortMatchTools;
using SyveTra.GigabitSystem.MultiMediaServerControl;
using SyveTra.GigabitSystem.ModuleCabinetControl;
using SyveTra.GigabitSystem.LEDScreenConfig;
using SyveTra.GigabitSystem.CommunicationMessageForm;
using SyveTra.GigabitSystem.ScreenControl;
using Nova.FuncCard.Management;
using SyveTra.GigabitSystem.MonitorErrDisplay;
using SyveTra.GigabitSystem.DisplayPointDetect;
using SyveTra.GigabitSystem.PicturePrestore;
using SyveTra.GigabitSystem.EDIDGenerator;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ConfigDisplay;
using SyveTra.GigabitSystem.ProfessorCfg;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Protocol;
using SyveTra.GigabitSystem.SystemConfig;
using Nova.Message.CustomData;
using Nova.Windows.Skins;
using SyveTra.GigabitSystem.SerialPortMatch;
using SyveTra.GigabitSystem.HardwareFiles;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.HWPointDetect;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.AsyncDeviceSetting;
using SyveTra.SystemConfig;
using Nova.Tools;
using SyveTra.LocalDataPolling;
using AsyncControlCabinetCtrl;
using SyveTra.GigabitSystem.MessageBox;
using SyveTra.GigabitSystem.CloudServerManager;

namespace Nova.GigabitController
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region 按钮->事件
        /// <summary>
        /// Opens the brightness adjustment page; the card type picks one of two paths, and any
        /// other card type only triggers the data transfer call.
        /// </summary>
        private void toolStripButton_Brightness_Click(object sender, EventArgs e)
        {
            // Passes the page label and an empty table to `ShenceDataTransfer` before any
            // card-type check, so this runs even when no page opens.
            ShenceDataTransfer.TransferData("亮度", new Hashtable());
            // System controllers get a reused, non-modal page behind the toolbar gate;
            // `MCTRL350_ANode` gets a fresh modal window below.
            if (CustomTransform.IsSystemController(_hwCardType))
            {
                // `Interlocked.Exchange` stores 1 and returns the old value, so only a caller that
                // finds 0 enters; a second click while the gate is held is ignored.
                if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
                {
                    // The page is built once and kept in `_displayAdjustment`; a closed (disposed)
                    // page is rebuilt with the current proxy, board, sender and display data.
                    if (_displayAdjustment == null || _displayAdjustment.IsDisposed)
                    {
                        _displayAdjustment = new FrmMain_DisplayAdjustment(_proxy, _scanBoardProp,
                                    _senderProp, _hwCardType, _phyDisplayInfoList, _chipInherentPropertyDict, _senderRedundancyDic,_sysCOMSenderDict);
                        //先解绑,避免解绑时报错
                        _displayAdjustment.ColseDisplayAdjustFormEvent -= new EventHandler(_displayAdjustment_ColseDisplayAdjustFormEvent);
                        // Removing the handler first and then adding it leaves exactly one
                        // subscription to the close event on this instance.
                        _displayAdjustment.ColseDisplayAdjustFormEvent += new EventHandler(_displayAdjustment_ColseDisplayAdjustFormEvent);
                    }

                    // Login-dependent settings are applied on every click, so a page reused from
                    // an earlier login is brought up to date.
                    if (_userLoginInfo != null)
                    {
                        // The async display-debug login forces system type `MRV330QAsync`; every
                        // other login type passes `_curSystemType` through.
                        _displayAdjustment.CurSystemType = _userLoginInfo.UserLoginType == UserLoginType.LoginType_AsyncDeviceDisplayDebug ? Nova.Lct.Framework.Common.SystemType.MRV330QAsync : _curSystemType;
                        // `IsLogin` is true for every login type except `LoginType_Normal`.
                        _displayAdjustment.IsLogin = (_userLoginInfo.UserLoginType == UserLoginType.LoginType_Normal ? false : true);
                    }
                    // These properties and the language files are re-applied on each open, not
                    // only when the page is created.
                    _displayAdjustment.Font = this.Font;
                    _displayAdjustment.SaveDataToHW = _saveDataToHWInfo;
                    _displayAdjustment.IsDemoMode = _isDemoMode;
                    _displayAdjustment.UpdateLanguage(_displayAdjustLangFile, _protocalLangFile);
                    _displayAdjustment.IsEnableAutoAdjust = _isEnableAutoAdjust;

                    // The page is centered and given the software font only when
                    // `HideOtherModules` returns true for the Brightness module.
                    if (this.HideOtherModules(CurDisplayModule.Brightness))
                    {
                        this.SetChildFrmShowCenter(this, _displayAdjustment);
                        _displayAdjustment.UpdateFont(this._softwareFont);
                    }

                    // The gate is released here whether or not the page was shown; the close event
                    // handler also releases it.
                    Interlocked.Exchange(ref _stripBtLockState, 0);                    
                }
            }
            else if (_hwCardType == HWCardType.MCTRL350_ANode)
            {
                // This card type gets a new modal window on each click; it does not touch the gate
                // or the cached `_displayAdjustment`.
                FrmMain_DisplayAdjustment adj1 = new FrmMain_DisplayAdjustment(_proxy, _scanBoardProp,
                                    _senderProp, _hwCardType, _phyDisplayInfoList, _chipInherentPropertyDict, _senderRedundancyDic,_sysCOMSenderDict);
                adj1.IsDemoMode = _isDemoMode;
                // `ShowDialog` blocks until the window closes, after which it is disposed right
                // away.
                adj1.ShowDialog();
                adj1.Dispose();
                return;
            }
        }

        /// <summary>
        /// Handles the brightness page's close event; the sender carries a bool that tells the
        /// other module pages whether to show themselves next.
        /// </summary>
        private void _displayAdjustment_ColseDisplayAdjustFormEvent(object sender, EventArgs e)
        {
            // Events from a page already disposed are ignored, so neither the flag nor the gate
            // changes for them.
            if (_displayAdjustment != null && !_displayAdjustment.IsDisposed)
            {
                // A boxed bool sender is read back through its string form ("True" or "False");
                // any other sender, including null, counts as false.
                if (sender is bool)
                {
                    _isColseDisplayAdjustment = bool.Parse(sender.ToString());
                   
                }
                else
                {
                    // False makes the next correction, display control, global settings or
                    // multi-screen handler skip showing its page once.
                    _isColseDisplayAdjustment = false;
                   
                }
                // This releases the toolbar gate.
                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }
        /// <summary>
        /// Each tick shows the remaining seconds of the shutdown countdown; the first tick places
        /// the message box and the tick at zero closes every module.
        /// </summary>
        private void timer_countDown_Tick(object sender, EventArgs e)
        {
            // The countdown box is created on first use or when a previous one was disposed.
            if (_countdownForm == null || _countdownForm.IsDisposed)
            {
                _countdownForm = new CustomMessageBox();
            }

            string strLangDes = string.Empty;    //语言支持标识符
            string strShowText = string.Empty;

            // Each text part is read from `_hsLangTable` by key, with a built-in Chinese text used
            // when the key is missing.
            if (!CustomTransform.GetLanguageString("CloseAllWindows", _hsLangTable, out strLangDes))
            {
                strLangDes = "底层服务已经退出，需要关闭所有操作窗口！";
            }
            strShowText = strLangDes + " \r\n\r\n";

            if (!CustomTransform.GetLanguageString("CountDown", _hsLangTable, out strLangDes))
            {
                strLangDes = "            倒计时：";
            }
            // The message is built as the notice, a blank line, then the countdown label plus
            // `_currentCount` and " s".
            strShowText = strShowText + strLangDes + _currentCount.ToString() + " s";
            _countdownForm.Message = strShowText;

            // Only the first tick, when `_currentCount` still equals `TOTAL_COUNTDOWN`, positions
            // and shows the box; later ticks only change its text.
            if (_currentCount == TOTAL_COUNTDOWN)
            {
                // The box is kept fully transparent while it is placed and shown, then made
                // opaque.
                _countdownForm.Opacity = 0;
                _countdownForm.StartPosition = FormStartPosition.Manual;
                // This centers the box on the main form. For example, with Left 100, Width 1200
                // and a box 400 wide, the box's Left is 100 + (1200 - 400) / 2 = 500.
                _countdownForm.Left = this.Left + ((this.Width - _countdownForm.Width) / 2);
                _countdownForm.Top = this.Top + ((this.Height - _countdownForm.Height) / 2);
                if (!_countdownForm.Visible)
                {
                    _countdownForm.Show(this);
                }
                _countdownForm.Opacity = 1;
            }

            // At zero the timer stops and `CloseAllModule` runs. Example: starting at 3, the ticks
            // show 3, 2, 1 and 0, and the tick showing 0 closes everything.
            if (_currentCount == 0)
            {
                timer_countDown.Enabled = false;
                this.CloseAllModule();

                _countdownForm.Opacity = 0;
                _countdownForm.Hide();
            }

            // The decrement also runs on the last tick, so the counter ends at -1 after the timer
            // stops.
            _currentCount--;
        }

        /// <summary>
        /// 
        /// 校正Click
        /// </summary>
        /// <param name="sender">以对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void toolStripButton_correction_Click(object sender, EventArgs e)
        {
            // Opens the correction page behind the same toolbar gate as the brightness page.
            ShenceDataTransfer.TransferData("校正", new Hashtable());
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                // The correction coefficient width is chosen from the scan board's chip type. It
                // is stored in the shared static `ConstValue`, so it affects all code that reads
                // it.
                if (_scanBoardProp != null && _scanBoardProp.ChipPropey != null)
                {
                    if (_scanBoardProp.ChipPropey.ChipType == SyveTra.GigabitSystem.Common.ChipType.Chip_SCL8081)
                    {
                        // `SCL8081` uses 16 bits; `XM11202G`, `MBI5268_GS` and `XM10480G` use 8;
                        // `TBS5367` uses 4; every other chip uses 6.
                        ConstValue.CorrectionCoefsBitLength = 16;
                    }
                    else if (_scanBoardProp.ChipPropey.ChipType == ChipType.Chip_XM11202G || _scanBoardProp.ChipPropey.ChipType == ChipType.Chip_MBI5268_GS
                        || _scanBoardProp.ChipPropey.ChipType == ChipType.Chip_XM10480G)
                    {
                        ConstValue.CorrectionCoefsBitLength = 8;
                    }
                    else if (_scanBoardProp.ChipPropey.ChipType == ChipType.Chip_TBS5367)
                    {
                        ConstValue.CorrectionCoefsBitLength = 4;
                    }
                    else
                    {
                        // If the board or chip data is null, none of these branches runs and the
                        // width stays at whatever was set last.
                        ConstValue.CorrectionCoefsBitLength = 6;
                    }
                }

                if (_correctionFrm == null || _correctionFrm.IsDisposed)
                {
                    // These two static values are assigned on the class before a new instance is
                    // constructed.
                    Frm_CorrectionConfig.ChipBuildInAttributeDict = _chipInherentPropertyDict;
                    Frm_CorrectionConfig.SenderProp = _senderProp;
                    _correctionFrm = new Frm_CorrectionConfig(_proxy, new List<ILEDDisplayInfo>(), _hwCardType, _selectedPortName);
                    // The closing, correction-switch and auto-coefficient-upload events are hooked
                    // only when the page is created, so each instance is subscribed once.
                    _correctionFrm.FormClosing += OnCorrectionFrm_FormClosing;
                    _correctionFrm.CorrectionSwitchChangeEvent += OncorrectionFrm_CorrectionSwitchChangeEvent;//667以下设备，发送亮度校正及修正系数时，需要提醒打开亮度校正开关以及修正开关
                    _correctionFrm.CorrectionAutoCorrectLightUploadEvent += OncorrectionFrm_CorrectionAutoCoefUploadEvent;

                    // `IsInitialize` is false while language, font and `InitialForm` run, and
                    // becomes true only after they finish.
                    _correctionFrm.IsInitialize = false;
                    _correctionFrm.UpdateLanguage(this._correctionLangFile, this._protocalLangFile);
                    _correctionFrm.UpdateFont(this._softwareFont);
                    _correctionFrm.InitialForm();
                    _correctionFrm.IsInitialize = true;
                    //获取所有通讯口下的LED屏显示信息列表字典,在修正系数和亮度调节窗口中，可以调用该字典的数据
                    _correctionFrm.AllCommPortLedDisplayDic = this._allCommPortLedDisplayDic;
                }
                // The display list and demo flag are refreshed on every open; the demo flag comes
                // from `_isNoHardware`, not from `_isDemoMode`.
                _correctionFrm.PhyDisplayInfoList = _phyDisplayInfoList;
                _correctionFrm.IsDemoMode = _isNoHardware;

                _correctionFrm.UpdateLanguage(_correctionLangFile, _protocalLangFile);
                _correctionFrm.UpdateFont(this._softwareFont);             
                // `HideOtherModules` runs before the flag check, so it runs even when the page is
                // then not shown.
                bool isHideOther=this.HideOtherModules(CurDisplayModule.Correction);
                // When the adjustment page opened this page (flag false), the flag is reset to
                // true and the method releases the gate and returns without showing the form.
                if (!_isColseDisplayAdjustment)
                {
                    // The flag is set back to true, so only the first module page opened after the
                    // brightness page closes with false is skipped.
                    _isColseDisplayAdjustment = !_isColseDisplayAdjustment;//如果从亮度调节弹出该页面，则不处理打开和关闭亮度调节窗口
                    Interlocked.Exchange(ref _stripBtLockState, 0);
                    return;
                }
                else
                {
                    if (isHideOther)
                    {
                        this.SetChildFrmShowCenter(this, _correctionFrm);
                    }

                }
                // This is the normal exit: the page was shown (or `HideOtherModules` returned
                // false) and the gate is released.
                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        /// <summary>
        /// 
        /// LED界面显示控制->按钮->事件
        /// </summary>
        /// <param name="sender">以对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void toolStripButton_screenCotrol_Click(object sender, EventArgs e)
        {
            // Opens the display-control page for system controllers only.
            ShenceDataTransfer.TransferData("画面控制", new Hashtable());
            // Because of the short-circuit `&&`, other card types never reach
            // `Interlocked.Exchange`, so the gate is left untouched for them.
            if (CustomTransform.IsSystemController(_hwCardType) && Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                // The page is created once with the proxy, card type, physical display list and
                // sender redundancy data; language and font are set only at creation.
                if (_screenCtrl == null || _screenCtrl.IsDisposed)
                {
                    _screenCtrl = new Frm_ScreenCtrl(_proxy, _hwCardType, _phyDisplayInfoList,_senderRedundancyDic);
                    _screenCtrl.UpdateLanguage(this._screenCtrlLangFile, this._protocalLangFile);
                    _screenCtrl.UpdateFont(this._softwareFont);

                }
                // `HideOtherModules` is called before the skip check and decides whether the page
                // is centered below.
                bool isHideOther=this.HideOtherModules(CurDisplayModule.DisplayCtrl);
                // This is the same adjustment-page hand-off as in the correction handler.
                if (!_isColseDisplayAdjustment)
                {

                    _isColseDisplayAdjustment = !_isColseDisplayAdjustment;//如果从亮度调节弹出该页面，则不处理打开和关闭亮度调节窗口
                    Interlocked.Exchange(ref _stripBtLockState, 0);
                    return;
                }
                else
                {
                    if (isHideOther)
                    {
                        this.SetChildFrmShowCenter(this, _screenCtrl);
                        // `ReLoadUI` runs after the page is centered, on every open that shows it.
                        _screenCtrl.ReLoadUI();
                    }

                }

                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        /// <summary>
        /// 
        /// 功能卡界面->按钮->事件
        /// </summary>
        /// <param name="sender">以对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void toolStripMenuItem_plugIn_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 
        /// 创建库文件->事件
        /// </summary>
        /// <param name="sender">以对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void ToolStripMenuItem_CreateDB_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 
        /// 选择已有库文件->事件
        /// </summary>
        /// <param name="sender">以对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void ToolStripMenuItem_selectDB_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///  
        /// 函数库管理->事件
        /// </summary>
        /// <param name="sender">以对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void ToolStripMenuItem_managerLib_Click(object sender, EventArgs e)
        {
            // Forwards to the database manager button handler with null sender and args.
            this.toolStripButton_dataBaseManager_Click(null, null);

        }

        private void ToolStripMenuItem_libManage_Click(object sender, EventArgs e)
        {
            // This second menu item also forwards to the database manager button handler.
            this.toolStripButton_dataBaseManager_Click(null, null);
        }

        /// <summary>
        /// 
        /// 显示控制卡硬件自检工具菜单->中控通讯链路硬件自检->单击->事件
        /// </summary>
        /// <param name="sender">以参数形式出现的对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void toolStripButton_selfTest_Click(object sender, EventArgs e)
        {
            // The self-test window is non-modal and reused: it is created and shown when missing
            // or disposed, and otherwise shown again or brought forward.
            if (_selfTestFrm == null || _selfTestFrm.IsDisposed)
            {
                // It receives the proxy, the selected port and the demo flag only at construction,
                // so later changes to these do not reach an existing window.
                _selfTestFrm = new SelfTest(_proxy, _selectedPortName, _isDemoMode);
                _selfTestFrm.StartPosition = FormStartPosition.CenterParent;
                _selfTestFrm.AllLedDisplayDic = _allCommPortLedDisplayDic;
                _selfTestFrm.Show(this);
            }
            else
            {
                if (!_selfTestFrm.IsDisposed)
                {
                    // A hidden but live window is shown again centered on this form, with the
                    // current LED display dictionary.
                    if (!_selfTestFrm.Visible)
                    {
                        _selfTestFrm.StartPosition = FormStartPosition.CenterParent;
                        _selfTestFrm.AllLedDisplayDic = _allCommPortLedDisplayDic;
                        _selfTestFrm.Show(this);
                    }
                    else if (_selfTestFrm.Visible)
                    {
                        // A visible window is restored from minimized before it is brought to the
                        // front, and its display dictionary is refreshed.
                        if (_selfTestFrm.WindowState == FormWindowState.Minimized)
                        {
                            _selfTestFrm.WindowState = FormWindowState.Normal;
                        }
                        _selfTestFrm.AllLedDisplayDic = _allCommPortLedDisplayDic;
                        _selfTestFrm.BringToFront();
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// 显示控制卡配置调出工具->系统配置->单击->事件
        /// </summary>
        /// <param name="sender">以参数形式出现的对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void toolStripButton_selfConfig_Click(object sender, EventArgs e)
        {
            // Each click builds a new hardware config form and replaces the previous reference in
            // `_PingBossConfig`.
            _PingBossConfig = new FrmPingBossHWConfig();
            _PingBossConfig.StartPosition = FormStartPosition.CenterParent;

            this.SetChildFrmShowCenter(this, _PingBossConfig);
        }

        /// <summary>
        /// 系统设置->乐显私有化配置->配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_PingBossPrivatization_Click(object sender, EventArgs e)
        {
            // The server config form is reused until disposed, and is shown modally only when
            // `HideOtherModules` allows it.
            if (frmPingBossServerCfg == null || frmPingBossServerCfg.IsDisposed)
            {
                frmPingBossServerCfg = new FrmPingBossServerCfg();
            }
            if (this.HideOtherModules(CurDisplayModule.PingBossPrivatization))
            {
                // Both language file names are passed as empty strings.
                frmPingBossServerCfg.UpdateLanguage("", "");
                frmPingBossServerCfg.ShowDialog();

                // `ChangeServerOK` is a static flag read after the dialog closes; when true, this
                // form is disabled and its own closing handler is run directly.
                if (FrmPingBossServerCfg.ChangeServerOK)
                {
                    this.Enabled = false;

                    // The handler gets a user-closing reason with cancel set to false, as if the
                    // user had closed the main form.
                    FormClosingEventArgs ex = new FormClosingEventArgs(CloseReason.UserClosing, false);
                    FormMain_FormClosing(null, ex);
                }
            }
        }

        /// <summary>
        /// 
        /// 显示控制卡配置调出工具->系统配置->单击->事件
        /// </summary>
        /// <param name="sender">以参数形式出现的对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void ToolStripMenuItem_HWSaveCfg_Click(object sender, EventArgs e)
        {
            // Forwards to the hardware config button handler, which builds a new form each time.
            toolStripButton_selfConfig_Click(null, null);
        }
        /// <summary>
        /// 
        /// 系统整机配置->显示工程运行步骤->单击->事件
        /// </summary>
        /// <param name="sender">以参数形式出现的对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void toolStripButton_SysCfg_Click(object sender, EventArgs e)
        {
            // Like the hardware config button, this creates a new system config form on every
            // click.
            _PingBossConfigAll = new FrmSystemConfig();
            _PingBossConfigAll.StartPosition = FormStartPosition.CenterParent;

            this.SetChildFrmShowCenter(this, _PingBossConfigAll);
        }

        /// <summary>
        /// 显示计算器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_caculator_Click(object sender, EventArgs e)
        {
            // Starts the calculator at `CACULATOR_PATH`, or shows a localized warning with a
            // built-in Chinese fallback when the file is missing.
            if (!File.Exists(CACULATOR_PATH))
            {
                string localstr = string.Empty;
                //在没有找到文件的情况下给出相关信息提示
                if (!CustomTransform.GetLanguageString("NotFileCacls", this._hsLangTable, out localstr))
                {
                    localstr = "在系统目录下找不到计算器！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, localstr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else
            {
                Process caculator = Process.Start(CACULATOR_PATH);
                // The started process is recorded in `_myStartProcessList` alongside other
                // processes this form starts.
                _myStartProcessList.Add(caculator);
            }
        }

        /// <summary>
        /// 打开检测工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_testTool_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the test tool handler is logged with its message and stack
                // trace and not rethrown, so the menu click never fails.
                toolStripButtonTestTool_Click(null, null);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Exception----ToolStripMenuItem_testTool_Click:" + ex.Message + ":" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 
        /// 高级用户注销->退出登录菜单
        /// </summary>
        /// <param name="sender">以参数形式出现的对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void ToolStripMenuItem_AdvanceLogout_Click(object sender, EventArgs e)
        {
            // Logout first clears the static login, demo and sync-device flags, whatever the
            // current login type is.
            AsyncDeviceDetail.IsDemoLogined = false;
            AsyncDeviceDetail.IsLogined = false;
            DeviceDetail.IsSyncDevice = false;
            SyveTra.LctCommon.Global.IsDemoMode = false;
            // `_userLoginInfo` is read without a null check, so it must be set before this item
            // can be used.
            if (_userLoginInfo.UserLoginType == UserLoginType.LoginType_AsyncDeviceDisplayDebug)
            {
                // Only an async display-debug login whose proxy is the async-device proxy is
                // logged out on the device.
                if (_proxy is LCTServerMessageProxyAsyncDevice)
                {
                    ((LCTServerMessageProxyAsyncDevice)_proxy).LogOut();
                }
            }

            // The user drops back to a normal login, and toolbar state and enabled functions are
            // refreshed in that order.
            _userLoginInfo.UserLoginType = UserLoginType.LoginType_Normal;
            ChangeToolStripStatus(_userLoginInfo.UserLoginType);
            EnableFunction();

            // For the `MRV410S` system type, logout also runs the Demo menu handler.
            if (_curSystemType == Nova.Lct.Framework.Common.SystemType.MRV410S)
            {
                ToolStripMenuItem_Demo_Click(null, null);
            }
            if (_displayAdjustment != null)
            {
                // Custom gamma is hidden again on an existing brightness page; advanced login
                // passes true instead.
                _displayAdjustment.HideCustomGamma(false);
            }

        }

        private void ToolStripMenuItem_screenConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards to the LED screen config button handler; exceptions are logged, not
                // rethrown.
                toolStripButton_LED_Click(null, null);
            }
            catch (System.Exception ex)
            {
                SystemLogCtrl.Error("Exception:" + ex.Message + ":" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 
        /// 显示屏调节菜单->调亮->单击->事件
        /// </summary>
        /// <param name="sender">以参数形式出现的对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void ToolStripMenuItem_brightness_Click(object sender, EventArgs e)
        {
            // Menu twin of the brightness button; null arguments are passed and ignored.
            toolStripButton_Brightness_Click(null, null);
        }

        /// <summary>
        /// 
        /// 显示屏调节菜单->校正->单击->事件
        /// </summary>
        /// <param name="sender">以参数形式出现的对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void ToolStripMenuItem_calibration_Click(object sender, EventArgs e)
        {
            // Menu twin of the correction button, sharing its gate and skip flag.
            toolStripButton_correction_Click(null, null);
        }

        /// <summary>
        /// 
        /// LED监控菜单->监控测试->单击->事件
        /// </summary>
        /// <param name="sender">以参数形式出现的对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void ToolStripMenuItem_monitor_Click(object sender, EventArgs e)
        {
            // Forwards to the system monitor button handler.
            toolStripButton_sysMonitor_Click(null, null);
        }

        /// <summary>
        /// 
        /// 功能卡界面菜单->功能卡界面->单击->事件
        /// </summary>
        /// <param name="sender">以参数形式出现的对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void ToolStripMenuItem_funcCard_Click(object sender, EventArgs e)
        {
            // Forwards to the function card button handler.
            toolStripButton_functionCard_Click(null, null);
        }

        private void ToolStripMenuItem_globalParams_Click(object sender, EventArgs e)
        {
            // Forwards to the global-settings button handler below.
            toolStripButton_globalControl_Click(null, null);
        }

        /// <summary>
        /// 
        /// 菜单工具条->鼠标移动->事件
        /// </summary>
        /// <param name="sender">以参数形式出现的对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void menuStrip_Main_MouseMove(object sender, MouseEventArgs e)
        {
        }
        #region 配置 全同步参数配置
        /// <summary>
        /// 全同步参数配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_globalControl_Click(object sender, EventArgs e)
        {
            // The global-settings page uses the same gate and adjustment-page hand-off as the
            // correction page.
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                // The global settings page is built once from the LED display list, proxy and
                // selected port; language is set only at creation.
                if (_frmGlobalSetting == null || _frmGlobalSetting.IsDisposed)
                {
                    _frmGlobalSetting = new Frm_GlobalSetting(_ledDisplayInfoList, _proxy, _selectedPortName);
                    _frmGlobalSetting.UpdateLanguage(_frmGlobalLangFile, _protocalLangFile);
                }
                // The demo flag is refreshed from `_isNoHardware` on every open.
                _frmGlobalSetting.IsDemoMode = _isNoHardware;
               bool isHideOther=this.HideOtherModules(CurDisplayModule.GlobalSetting);
                if (!_isColseDisplayAdjustment)
                {

                    _isColseDisplayAdjustment = !_isColseDisplayAdjustment;//如果从亮度调节弹出该页面，则不处理打开和关闭亮度调节窗口
                    Interlocked.Exchange(ref _stripBtLockState, 0);
                    return;
                }
                else
                {
                    if (isHideOther)
                    {
                        this.SetChildFrmShowCenter(this, _frmGlobalSetting);
                    }

                }
                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        #endregion

        #region 配置 硬件信息
        /// <summary>
        /// 硬件信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_hwInfo_Click(object sender, EventArgs e)
        {
            // The hardware info dialog is created new on each click and disposed when the `using`
            // block ends; the same instance is also stored in `_frmHwInfo`.
            using (Frm_HWInfo frmHWInfo = _frmHwInfo=new Frm_HWInfo(_proxy, _selectedPortName, _userLoginInfo))
            {
                // The data transfer call runs inside the `using` block, after the form has been
                // constructed.
                ShenceDataTransfer.TransferData("硬件信息", new Hashtable());
                frmHWInfo.HWInfoLangFile = _hwInfoFile;
                frmHWInfo.UpdateLanguage(_frmHWInfoLangFile, _protocalLangFile);
                frmHWInfo.UpdateFont(this._softwareFont);

                //染色开关，向硬件信息界面传递发送卡模块调制方式
                frmHWInfo.SenderModulationInfoDic = SenderModulationInfoDic;
                // The dialog is modal, centered on this form and kept off the taskbar; the demo
                // and no-hardware flags are passed separately.
                frmHWInfo.StartPosition = FormStartPosition.CenterParent;
                frmHWInfo.ShowInTaskbar = false;
                frmHWInfo.IsDemoMode = this._isDemoMode;
                frmHWInfo.IsNoHardware = _isNoHardware;
                frmHWInfo.ShowDialog();
            }
        }
        #endregion

        #region 配置 多屏管理
        /// <summary>
        /// 多屏管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_combineManager_Click(object sender, EventArgs e)
        {
            // Opens the multi-screen manager behind the toolbar gate, with the same
            // brightness-page skip as the correction page.
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                ShenceDataTransfer.TransferData("多屏管理", new Hashtable());
                if (_frmCombineManager == null || _frmCombineManager.IsDisposed)
                {
                    //spi清单
                    List<SupperDisplayInfo> spiInfolist;
                    // The combined-display list is loaded from its config file only when a new
                    // manager page is needed, so a reused page keeps the list it was built with.
                    SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGSNFILE, out spiInfolist);
                    _frmCombineManager = new Frm_ConfigCombineDisplay(_proxy,AllCommPortLedDisplayDic, spiInfolist, _commPortSNDic);
                }

                // Language and font are re-applied on every open, including reuse.
                _frmCombineManager.UpdateLanguage(_frmScreenManagerLangFile, _protocalLangFile);
                _frmCombineManager.UpdateFont(this._softwareFont);

               bool isHideOther=this.HideOtherModules(CurDisplayModule.CombineManager);
                if (!_isColseDisplayAdjustment)
                {

                    _isColseDisplayAdjustment = !_isColseDisplayAdjustment;//如果从亮度调节弹出该页面，则不处理打开和关闭亮度调节窗口
                    Interlocked.Exchange(ref _stripBtLockState, 0);
                    return;
                }
                else
                {
                    if (isHideOther)
                    {
                        this.SetChildFrmShowCenter(this, _frmCombineManager);
                    }

                }
                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        #endregion
        #endregion

        #region 账户登录->调试账户->事件
        /// <summary>
        /// 
        /// 账户登录菜单->高级调试账户
        /// </summary>
        private void ToolStripMenuItem_AdvanceLogin_Click(object sender, EventArgs e)//高级用户登录
        {
            // The advanced login dialog checks against `ADVANCED_USER_PW` and is disposed after it
            // closes; nothing changes unless it returns OK.
            using (Frm_UserLogin userLoginForm = new Frm_UserLogin(ADVANCED_USER_PW))
            {
                userLoginForm.UpdateLanguage(_frmUserLoginLangFile, _protocalLangFile);
                // `_fontAdjust` is attached to the dialog so it follows the software font.
                _fontAdjust.Attach(userLoginForm);
                if (userLoginForm.ShowDialog(this) == DialogResult.OK)
                {
                    // A successful advanced login also switches the system type to `MRV400` before
                    // the toolbar is refreshed.
                    _userLoginInfo.UserLoginType = UserLoginType.LoginType_Advance;
                    _curSystemType = Nova.Lct.Framework.Common.SystemType.MRV400;
                    ChangeToolStripStatus(_userLoginInfo.UserLoginType);

                    if (_displayAdjustment != null)
                    {
                        // Custom gamma is shown on an open brightness page; logout passes false to
                        // hide it again.
                        _displayAdjustment.HideCustomGamma(true);
                    }
                    Hide1600ProConfigFunction();
                    // The sync-device flag is cleared last, after the 1600 Pro feature check.
                    DeviceDetail.IsSyncDevice = false;
                }
            }
        }

        /// <summary>
        /// Sets whether the LED screen config entries are enabled, and picks the registration icon,
        /// from the connected modules and the UI language.
        /// </summary>
        private void Hide1600ProConfigFunction()
        {
            // With one of the listed modules connected, the LED config button, menu item and
            // no-screen label are enabled only for a Chinese UI; otherwise all three are enabled.
            if (IsHasQ600ProModelID())
            {
                // Both `_curLangFlag` and the current thread's UI culture name must be "zh-CN";
                // the culture check ignores case.
                if (_curLangFlag == "zh-CN" && Thread.CurrentThread.CurrentUICulture.Name.Equals("zh-CN", StringComparison.CurrentCultureIgnoreCase))
                {
                    this.toolStripButton_LED.Enabled = true;
                    this.ToolStripMenuItem_screenConfig.Enabled = true;
                    this.label_noScreenInfo.Enabled = true;
                }
                else
                {
                    this.toolStripButton_LED.Enabled = false;
                    this.ToolStripMenuItem_screenConfig.Enabled = false;
                    this.label_noScreenInfo.Enabled = false;
                }
            }
            else
            {
                this.toolStripButton_LED.Enabled = true;
                this.ToolStripMenuItem_screenConfig.Enabled = true;
                this.label_noScreenInfo.Enabled = true;
            }

            // The same two-part language check picks the Chinese or the English registration
            // image, whatever modules are connected.
            if (_curLangFlag == "zh-CN" && Thread.CurrentThread.CurrentUICulture.Name.Equals("zh-CN", StringComparison.CurrentCultureIgnoreCase))
            {
                toolStripButton_CareRegistration.Image = Nova.GigabitController.Properties.Resources.注册;
            }
            else
            {
                toolStripButton_CareRegistration.Image = Nova.GigabitController.Properties.Resources.注册_eng;
            }
        }

        /// <summary>
        /// Returns true as soon as any entry in the proxy's equipment table has one of five listed
        /// module IDs.
        /// </summary>
        private bool IsHasQ600ProModelID()
        {
            try
            {
                // A null proxy or table, or any other exception during the scan, is swallowed and
                // gives false.
                foreach (var equitemId in _proxy.EquipmentTable)
                {
                    if (equitemId.Value.ModuleID == 4357 || equitemId.Value.ModuleID == 4365
                        || equitemId.Value.ModuleID == 4876 || equitemId.Value.ModuleID == 4373
                        || equitemId.Value.ModuleID == 4866)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch { }
            return false;
        }

        private void ToolStripMenuItem_UpdatePassWord_Click(object sender, EventArgs e)
        {
            // The password update dialog starts from `ADVANCED_USER_PW`; only an OK result
            // replaces it with the entered password.
            using (Frm_UserPwdUpdate upwd = new Frm_UserPwdUpdate(ADVANCED_USER_PW))
            {
                upwd.UpdateLanguage(_frmUserLoginLangFile, _protocalLangFile);
                _fontAdjust.Attach(upwd);
                if (upwd.ShowDialog(this) == DialogResult.OK)
                {
                    this.ADVANCED_USER_PW=upwd.Password;
                }
            }
        }

        /// <summary>
        /// 
        /// 账户登录菜单->调试账户
        /// </summary>
        /// <param name="sender">以参数形式出现的对象</param>
        /// <param name="e">包含该事件的数据</param>
        private void ToolStripMenuItem_debugerLogin_Click(object sender, EventArgs e)
        {
            // The debugger login checks against `DEBUGER_USER_PW`; unlike the advanced login, no
            // font adjustment is attached.
            using (Frm_UserLogin userLoginForm4Debuger = new Frm_UserLogin(DEBUGER_USER_PW))
            {
                userLoginForm4Debuger.UpdateLanguage(_frmUserLoginLangFile, _protocalLangFile);
                if (userLoginForm4Debuger.ShowDialog(this) == DialogResult.OK)
                {
                    //成功登录调试账户
                    this._userLoginInfo.UserLoginType = UserLoginType.LoginType_Debuger;
                    // After the toolbar is refreshed, the new login type is also pushed to the LED
                    // screen config form, but only if it is open.
                    ChangeToolStripStatus(_userLoginInfo.UserLoginType);
                    if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                    {
                        _ledScreenConfig.CurUserLoginType = this._userLoginInfo.UserLoginType;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 调试选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_debugPage_Click(object sender, EventArgs e)
        {
            // The debugger window is reused until disposed; its display dictionary is set only
            // when the window is created.
            if (_frmDebuger == null || _frmDebuger.IsDisposed)
            {
                _frmDebuger = new FrmDebuger(_proxy, _selectedPortName, _scanBoardProp);
                _frmDebuger.AllCommPortLedDisplayDic = this._allCommPortLedDisplayDic;
            }

            // Owner and centering are set on every open before the window is shown non-modally.
            _frmDebuger.Owner = this;
            _frmDebuger.StartPosition = FormStartPosition.CenterScreen;
            _frmDebuger.Show(this);
        }

        #region 连接信息单击事件
        /// <summary>
        /// 连接信息单击事件
        /// </summary>
        private void linkLabel_DetailInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A left click shows the connection-info popup; a right click shows the scan-card
            // list. Other buttons, and null args, do nothing.
            if (e != null)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)  // 鼠标左键
                {
                    if (_frmConnectInfo == null || _frmConnectInfo.IsDisposed)
                    {
                        _frmConnectInfo = new FrmConnectInfo();
                    }

                    // The link's location is converted to screen coordinates through its parent,
                    // and the popup is placed 5 pixels right of it and 20 pixels below.
                    Point deviceDetailLocation = linkLabel_DetailInfo.Parent.PointToScreen(linkLabel_DetailInfo.Location);
                    int showX = deviceDetailLocation.X + 5;
                    int showY = deviceDetailLocation.Y + 20;
                    _frmConnectInfo.Location = new Point(showX, showY);
                    // The popup is shown fully transparent and then set to 95% opacity.
                    _frmConnectInfo.Opacity = 0;
                    _frmConnectInfo.Show();
                    _frmConnectInfo.Opacity = 0.95;
                    // Setting `TopMost` true around `BringToFront` and then false raises the popup
                    // above other windows without leaving it always on top.
                    _frmConnectInfo.TopMost = true;
                    _frmConnectInfo.BringToFront();
                    _frmConnectInfo.TopMost = false;
                    _frmConnectInfo.Activate();
                    //窗体做成圆角
                    _frmConnectInfo.SetFrmRegion();

                    _frmConnectInfo.ServerProxy = _proxy;
                    // Language, font adjustment and grid setup run after the popup is already
                    // visible, and then the font is applied through `_fontAdjust`.
                    _frmConnectInfo.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
                    _fontAdjust.Attach(_frmConnectInfo);
                    _frmConnectInfo.InitializationDataGridView();
                    _frmConnectInfo.Font = this.Font;
                    _fontAdjust.UpdateFont(_softwareFont);

                    // The equipment table is refreshed through `UpdateEqumentTable` before it is
                    // passed to the popup; without a proxy, the popup gets null.
                    if (_proxy != null)
                    {
                        UpdateEqumentTable();
                        _frmConnectInfo.UpdateConnectInfo(_proxy.EquipmentTable);
                    }
                    else
                    {
                        _frmConnectInfo.UpdateConnectInfo(null);
                    }
                }
                //右键松开直接弹出卡列表
                else if (e.Button == System.Windows.Forms.MouseButtons.Right)//右键
                {
                    // A right click needs a non-empty equipment table: its first key becomes
                    // `SelectedPortNameDefault`, and otherwise the handler returns before starting
                    // the timer.
                    if (_proxy != null && _proxy.EquipmentTable != null && _proxy.EquipmentTable.Keys != null && _proxy.EquipmentTable.Keys.Count != 0)
                    {
                        SelectedPortNameDefault = _proxy.EquipmentTable.Keys.First();
                    }
                    else
                        return;
                    //开启扫描卡定时器
                    timerRefrshScanCard.Interval = RefreshInterval;
                    // The scan-card refresh timer is (re)started at `RefreshInterval` on each
                    // right click.
                    timerRefrshScanCard.Start();
                    // The list form is created once until disposed; its close handler and language
                    // are set only then, using the LED screen config form's static file names.
                    if (_frm_ComplexScanBoardList == null || _frm_ComplexScanBoardList.IsDisposed)
                    {
                        _frm_ComplexScanBoardList = new SyveTra.GigabitSystem.UI.Form_ComplexScanBoardList();
                        _frm_ComplexScanBoardList.FormClosed += new FormClosedEventHandler(_frm_ComplexScanBoardList_FormClosed);

                        _frm_ComplexScanBoardList.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, Form_LEDScreenConfig.ProxyLangName);
                    }
                    Point deviceDetailLocation = linkLabel_DetailInfo.Parent.PointToScreen(linkLabel_DetailInfo.Location);
                    int showX = deviceDetailLocation.X + 5;
                    // The vertical offset is `DELAYCYCTIME`, not the 20 pixels the left-click
                    // popup uses.
                    int showY = deviceDetailLocation.Y + DELAYCYCTIME;

                    //设置窗口的显示位置
                    Rectangle workingRectangle = Screen.GetWorkingArea(this);//获取工作区域大小                     
                    // The right and bottom edges of the work area are used as the limits. The list
                    // is moved back inside it with a 5-pixel margin. For
                    // example, with a 1920-wide area, a 400-wide list and X 1700, X becomes 1515.
                    Point pointLocation = new Point(workingRectangle.Right, workingRectangle.Bottom);

                    if (showX + _frm_ComplexScanBoardList.Width > pointLocation.X)
                    {
                        showX = pointLocation.X - _frm_ComplexScanBoardList.Width - 5;
                    }
                    if (showY + _frm_ComplexScanBoardList.Height > pointLocation.Y)
                    {
                        showY = pointLocation.Y - _frm_ComplexScanBoardList.Height - 5;
                    }

                    _frm_ComplexScanBoardList.Location = new Point(showX, showY);
                    // Opacity is set to 0 and then straight to 0.95, and `TopMost` stays true for
                    // this list.
                    _frm_ComplexScanBoardList.Opacity = 0;
                    _frm_ComplexScanBoardList.Opacity = 0.95;
                    _frm_ComplexScanBoardList.TopMost = true;
                    _frm_ComplexScanBoardList.BringToFront();
                    _frm_ComplexScanBoardList.Activate();
                    //窗体做成圆角
                    _frm_ComplexScanBoardList.SetFrmRegion();
                    // The grid is filled with `_portListInfo` and the time of the last automatic
                    // refresh before the form is shown.
                    _frm_ComplexScanBoardList.InitGridData(_portListInfo, LastAutoRefreshScanCardFinishDate);
                    _frm_ComplexScanBoardList.Show();
                }
            }
        }
        #endregion
    }
}
