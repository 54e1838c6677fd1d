/*
 * Handles what follows the system-configuration dialog, reads scan board and sender state back
 * from the hardware, builds the user-defined command menu and starts the external upgrade check.
 * ReadRxCfgxAndInitFrm moves itself onto the UI thread and then branches on the dialog result.
 * Cancel only unlocks and closes the progress form. OK re-reads the device and adopts the dialog's
 * data. Any other result configures and shows the screen-configuration dialog. DeviceInfoOpreate
 * fills the shared fields scanBoardCardVer and _curScanBdState, which the screen-configuration
 * branch copies into _ledScreenConfig, so it has to run before they are read. StartAutoUpdater
 * restores pending .utmp files and then launches AutoUpgrade.exe, unless a setting turns it off.
 */
using System;
using HardwareInfo = SyveTra.GigabitSystem.Common.HardwareInfo;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net.Sockets;
using System.Security.AccessControl;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataBase;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Control;
using Nova.Message.Common;
using Nova.Lct.Framework.Global;
using Nova.Lct.Framework.Common.Helper;
using ThreadState = System.Threading.ThreadState;
using LCT.Utils.Models;
using SyveTra.GigabitSystem.UI.NewNcpSend;


namespace Nova.GigabitController
{
    /// <summary>
    /// 软件主框架界面
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm
    {
        /// <summary>
        /// 读取接受卡配置文件 并更新
        /// </summary>
        /// <param name="frmConfig"></param>
        /// <param name="res"></param>
        public void ReadRxCfgxAndInitFrm(FrmSysConfigMode frmConfig, DialogResult res)
        {
            #region 初始化
            // When called from a worker thread, the method re-posts itself with BeginInvoke and
            // returns at once, so the caller does not wait and all form access below runs on the
            // UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => { 
                    ReadRxCfgxAndInitFrm(frmConfig,res);
                }));
                return;
            }
            // On Cancel nothing from the dialog is applied; _stripBtLockState is atomically set
            // back to 0 and the progress form is closed.
            if (res == DialogResult.Cancel)
            {
                Interlocked.Exchange(ref _stripBtLockState, 0);
                this.CloseProcessForm();
                return;
            }
            else if (res == DialogResult.OK)
            {
                // Re-reads the device first, so the scan board version and state are current
                // before the dialog's data is adopted.
                DeviceInfoOpreate();
                #region 重连高刷
                // The dialog's values are adopted only when it reports a successful send;
                // otherwise this branch just unlocks and closes.
                if (frmConfig.SendSysCfgRes == SendConfigResult.SendSuccess)
                {
                    // When IsPingBossReloadShow is set, a ping dialog is created instead, and the
                    // method returns before _stripBtLockState is reset.
                    if (!IsPingBossReloadShow)
                    {
                        // A null ScanBoardProp from the dialog keeps the current value instead of
                        // overwriting it.
                        if (frmConfig.ScanBoardProp != null)
                        {
                            this.ScanBoardProp = frmConfig.ScanBoardProp;
                        }

                        this.SenderReduInfoList = frmConfig.SenderReduInfoList;
                        this.SenderModulationInfoList = frmConfig.SenderModulationInfoList;
                        // The per-port display and redundancy dictionaries are replaced only when
                        // the dialog flags every comm port's info as changed.
                        if (frmConfig.IsAllCommInfoChanged)
                        {
                            this.AllCommPortLedDisplayDic = frmConfig.AllCommPortLedDisplayDic;
                            this.SenderReduInfoDic = frmConfig.SenderReduInfoDic;
                        }
                        //刷新配置项
                        if (_ledScreenConfig == null)
                        {
                            // The screen-configuration dialog is created on demand, so the two
                            // flags set below have an object to land on.
                            CreateScreenConfigDialog(frmConfig.LEDDisplayInfo, frmConfig.SelectedPortName, frmConfig.SenderReduInfoList, false);
                        }
                        this.LEDDisplayInfoList = frmConfig.LEDDisplayInfo;
                        _ledScreenConfig.IsSentReduInfo = true;
                        _ledScreenConfig.IsSendScreenInfo = true;
                    }
                    else
                    {
                        CreatePingBossDialog(frmConfig, false);
                        this.CloseProcessForm();
                        return;
                    }
                }
                #endregion
                // Clearing the lock makes the strip button usable again.
                Interlocked.Exchange(ref _stripBtLockState, 0);
                this.CloseProcessForm();
                return;
            }

            //获取配置信息
            this.HWCardType = frmConfig.HWCardType;
            // Any result other than Cancel or OK reaches this point. The port, redundancy list and
            // sender properties are copied before DeviceInfoOpreate, which builds its manager from
            // _selectedPortName.
            _selectedPortName = frmConfig.SelectedPortName;
            _senderReduInfoList = frmConfig.SenderReduInfoList;
            _senderProp = frmConfig.SenderProp;
            DeviceInfoOpreate();
            // Under Talrerex the scan board tab state is forced to BaseSystem, replacing whatever
            // DeviceInfoOpreate computed.
            if (_curSystemType == Lct.Framework.Common.SystemType.Talrerex)
            {
                _curScanBdState = SyveTra.Ncp.Manager.NcpFileModel.ScanBdShowType.BaseSystem;
            }

            SystemLogCtrl.Info("接收卡页签状态" + _curScanBdState.ToString());

            #endregion

            // MRV352A gets a fixed 60 Hz field rate, and both graphics dimensions are set to
            // 0xFFFF (65535).
            if (_hwCardType == NSCardType.MRV352A)
            {
                _senderProp.FieldRate = 60.00f;
                _graphicsDVIPortInfo.GraphicsWidth = 0xFFFF;
                _graphicsDVIPortInfo.GraphicsHeight = 0xFFFF;
            }
            // The communication message form is hidden while configuring, and _bShowMessageForm
            // records that it had been visible.
            if (_commuMessageForm.Visible)
            {
                _bShowMessageForm = true;
                _commuMessageForm.Hide();
            }
            // If the dialog is already open for the same port, it is only restored from minimized
            // and no data is pushed into it again.
            if ((_ledScreenConfig != null) && (_ledScreenConfig.Visible) && (_ledScreenConfig.SelectedPortName == frmConfig.SelectedPortName))
            {
                if (_ledScreenConfig.WindowState == FormWindowState.Minimized)
                {
                    _ledScreenConfig.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                _senderProp.ModalID = (int)_hwCardType;
                // A new dialog is created, its creation time is logged in milliseconds, and it is
                // then given the sender, scan board and redundancy data.
                if (_ledScreenConfig == null)
                {
                    stopwatch.Start();
                    CreateScreenConfigDialog(frmConfig.LEDDisplayInfo, frmConfig.SelectedPortName, frmConfig.SenderReduInfoList, false);
                    stopwatch.Stop();
                    SystemLogCtrl.Info($"FormMain>>CreateScreenConfigDialog>>{stopwatch.ElapsedMilliseconds}");
                    _ledScreenConfig.SenderProp = _senderProp;
                    _ledScreenConfig.ScanBoardInfo = frmConfig.ScanBoardInfo;
                    _ledScreenConfig.CurSenderRedundancyDic = _senderRedundancyDic;
                    // Display info saved per port takes precedence over the info carried by the
                    // configuration dialog.
                    if (_allCommPortLedDisplayDic.ContainsKey(frmConfig.SelectedPortName))
                    {
                        _ledScreenConfig.LEDDisplayInfo = _allCommPortLedDisplayDic[frmConfig.SelectedPortName];
                    }
                    else
                    {
                        _ledScreenConfig.LEDDisplayInfo = frmConfig.LEDDisplayInfo;
                    }
                    _ledScreenConfig.ScanBdShow = _curScanBdState;
                    
                }
                else if ((!_ledScreenConfig.Visible) || (_ledScreenConfig.SelectedPortName != frmConfig.SelectedPortName))
                {
                    // An existing dialog that is hidden or bound to another port is rebound to the
                    // new port and gets the full set of current properties.
                    _ledScreenConfig.SenderProp = _senderProp;
                    _ledScreenConfig.SelectedPortName = frmConfig.SelectedPortName;
                    _ledScreenConfig.SenderModulationInfoList = _senderModulationInfoList;
                    _ledScreenConfig.CurSenderRedundancyDic = _senderRedundancyDic;
                    _ledScreenConfig.ScanBoardInfo = frmConfig.ScanBoardInfo;
                    if (_allCommPortLedDisplayDic.ContainsKey(frmConfig.SelectedPortName))
                    {
                        _ledScreenConfig.LEDDisplayInfo = _allCommPortLedDisplayDic[frmConfig.SelectedPortName];
                    }
                    else
                    {
                        _ledScreenConfig.LEDDisplayInfo = frmConfig.LEDDisplayInfo;
                    }
                    _ledScreenConfig.HWCardType = frmConfig.HWCardType;
                    _ledScreenConfig.SenderReduInfoList = _senderReduInfoList;
                    _ledScreenConfig.ScanBoardProp = _scanBoardProp;
                    _ledScreenConfig.ModuleCabinetDB = _moduleCabinetDB;
                    _ledScreenConfig.GraphicsDVIInfo = _graphicsDVIPortInfo;
                    _ledScreenConfig.CurUserLoginType = _userLoginInfo.UserLoginType;
                    _ledScreenConfig.SaveDataToHW = _saveDataToHWInfo;
                    _ledScreenConfig.IsDemoMode = _isNoHardware;
                    _ledScreenConfig.ScanBdShow = _curScanBdState;
                }

                // Set for both the newly created and the rebound dialog.
                _ledScreenConfig.IsTestMode = _isDemoMode;
                #region 设置卡版本
                // Replaces the ScanBoardInfo assigned above with the version read in
                // DeviceInfoOpreate, which is null when the link or position read failed.
                _ledScreenConfig.ScanBoardInfo = scanBoardCardVer;
                #endregion
                // isTheAsynchronous is true only when the port name is non-empty, the equipment
                // table exists and contains that port, and its module ID counts as asynchronous in
                // HardwareInfoList. Any failed check gives false.
                if (!string.IsNullOrEmpty(frmConfig.SelectedPortName) && (frmConfig.ServerProxy.EquipmentTable != null) &&
                    frmConfig.ServerProxy.EquipmentTable.ContainsKey(frmConfig.SelectedPortName) &&
                    HardwareInfo.HardwareInfoList.IsAsynchronous(frmConfig.ServerProxy.EquipmentTable[frmConfig.SelectedPortName].ModuleID))
                {
                    _ledScreenConfig.isTheAsynchronous = true;   
                }
                else
                {
                    _ledScreenConfig.isTheAsynchronous = false;  
                }

                // The dialog is centered over the main form and then flagged to refresh.
                SetChildFrmShowCenter(this, _ledScreenConfig);
                _ledScreenConfig.isRefreshForm = true;
            }

            // Runs on every path that gets this far, including the restore-only one; DoEvents lets
            // pending UI messages be processed before the progress form closes.
            _ledScreenConfig.SetQuickConfigButtonVisible(false);
            Application.DoEvents();
            this.CloseProcessForm();
        }

        /// <summary>
        /// Reads the sender link and scan board position through DeviceConfigManager, stores the
        /// scan board version and tab state, and updates Global.isSupportVirtualScreen from the
        /// sender function read-back.
        /// </summary>
        private void DeviceInfoOpreate()
        {
            try
            {
                BaseDataManager.DataManager.DeviceConfigManager deviceConfigManager =
                                    new BaseDataManager.DataManager.DeviceConfigManager(_selectedPortName, _proxy);

                var linkSuccess = deviceConfigManager.ReadSenderLink();
                ScanBoardPositionNew sbPoinPet = new ScanBoardPositionNew();

                // The position is read only after a successful link read, and its result
                // overwrites linkSuccess, so a failure in either step leads to the else branch
                // below.
                if (linkSuccess)
                {
                    linkSuccess = deviceConfigManager.GetSBPosition(out sbPoinPet);
                }
                // The device state is reset whatever the link outcome, before any further reads.
                deviceConfigManager.RestDeviceState();
                if (linkSuccess)
                {
                    // Reads the card version, then the scan board functions; ReadScanBoardConfig02
                    // runs only if the function read returns true.
                    scanBoardCardVer = new BaseDataManager.DataManager.ScanBoardVersionManager().GetScanBoardCardVer(_proxy, sbPoinPet);
                    if (deviceConfigManager.ReadScandBoardFunction(sbPoinPet))
                    {
                        deviceConfigManager.ReadScanBoardConfig02(sbPoinPet);
                    }
                }
                else
                {
                    // On a link failure the version is cleared, and the function read is still
                    // made with the extra true argument.
                    scanBoardCardVer = null;
                    deviceConfigManager.ReadScandBoardFunction(sbPoinPet, true);
                }

                #region Distribute Load Program
                // The NCP scan board state is looked up only when the link succeeded and
                // ComPortData records a successful function scan. Without a version it passes ID 0
                // and false; with one it passes the ScanBoardID and true. Otherwise the state is
                // NoShow.
                if (linkSuccess && BaseDataManager.ComPortData.Instance.ScanBoardInfo.ScanFuncSuccess)
                {
                    _readFromScannerForNcp = new DataFromScannerForNcp(_proxy, _selectedPortName);
                    if (scanBoardCardVer == null)
                    {
                        _curScanBdState = _readFromScannerForNcp.GetScanBdStateByPostion(_selectedPortName, sbPoinPet, 0, false);
                    }
                    else
                    {
                        _curScanBdState = _readFromScannerForNcp.GetScanBdStateByPostion(_selectedPortName, sbPoinPet,
                                                                                    scanBoardCardVer.ScanBoardID, true);
                    }
                }
                else
                {
                    _curScanBdState = SyveTra.Ncp.Manager.NcpFileModel.ScanBdShowType.NoShow;
                }
                #endregion

                // The sender functions are read for every outcome; isSupportVirtualScreen changes
                // only when that read reports success and otherwise keeps its previous value.
                deviceConfigManager.ReadSenderFunction(sbPoinPet);
                #region 发送卡回读信息 发送卡单启双显
                if (BaseDataManager.ComPortData.Instance.ScanBoardInfo.SenderInfo.SenderFunctionSuccess)
                {
                    // The dictionary indexer throws KeyNotFoundException if the
                    // SingleCardDuaScreen key is missing, and the catch below handles it.
                    Global.isSupportVirtualScreen = BaseDataManager.ComPortData.Instance.ScanBoardInfo.SenderInfo.SenderFunctionDic[HardwareFunctionManager.Mode.SendFunction.SingleCardDuaScreen];
                }
                #endregion 发送卡回读信息 发送卡单启双显
                #region 教授论坛模式-单启双显权限
                // Talrerex always enables single-card dual-screen, overriding the value read back
                // from the sender.
                if (Global.G_SystemType == Lct.Framework.Common.SystemType.Talrerex)
                {
                    Global.isSupportVirtualScreen = true;
                }
                #endregion  教授论坛模式-单启双显权限
            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed, so fields assigned before the failure
                // keep their new values and the rest keep their old ones.
                SystemLogCtrl.Error($"DeviceInfoOpreate:{e}");
            }
        }

        private void UserDefinedInit()
        {
            // Invoke runs the menu rebuild synchronously on the UI thread; the directory is
            // created first if it does not exist.
            this.Invoke(new MethodInvoker(() =>
            {
                if (!Directory.Exists(ConstValue.User_Defined))
                {
                    Directory.CreateDirectory(ConstValue.User_Defined);
                }
                List<string> tempPath = new List<string>();
                LED.Common.Helpers.FileHelper.GetPathFiles(ConstValue.User_Defined, ref tempPath);
                if (tempPath != null && tempPath.Count > 0)
                {
                    if (ToolStripMenuItem_Information != null)
                    {
                        ToolStripMenuItem_Information.Visible = true;
                        ToolStripMenuItem_Information.DropDownItems.Clear();
                        // The limit comes from the UserDefinedMaxCount setting; any parse failure,
                        // including a missing setting, falls back to 10.
                        int iMaxCount = -1;
                        try
                        {
                            iMaxCount = int.Parse(Nova.Lct.Framework.Common.Config.Config.GetSetting("UserDefinedMaxCount"));
                        }
                        catch
                        {
                            iMaxCount = 10;
                        }
                        // The items were cleared just above, so this only checks that iMaxCount is
                        // positive. Files are then added until iMaxCount is reached.
                        if (ToolStripMenuItem_Information.DropDownItems.Count < iMaxCount)
                        {
                            foreach (var path in tempPath)
                            {
                                // Files are added in the order returned; for example, with a limit
                                // of 10 and 15 files only the first 10 appear, and a zero or
                                // negative limit adds none.
                                if (ToolStripMenuItem_Information.DropDownItems.Count >= iMaxCount)
                                {
                                    break;
                                }
                                string txt = System.IO.Path.GetFileNameWithoutExtension(path);
                                ToolStripMenuItem item = new ToolStripMenuItem();
                                // The file name without extension becomes the menu name and text,
                                // and Tag keeps the full path that UserDefineClick executes.
                                item.Name = item.Text = txt;
                                item.Tag = path;
                                item.Width = 120;
                                item.Click += new EventHandler(UserDefineClick);
                                ToolStripMenuItem_Information.DropDownItems.Add(item);
                            }
                        }
                    }
                    else
                    {
                        // A missing menu item is reported in a message box and nothing else is
                        // built.
                        MessageBox.Show("自定义指令菜单【ToolStripMenuItem_Information】不存在！");
                        return;
                    }
                }
                else
                {
                    // With no files in the directory, the menu is hidden and emptied.
                    ToolStripMenuItem_Information.Visible = false;
                    ToolStripMenuItem_Information.DropDownItems.Clear();
                }
            }));
        }
        // 自定义指令的点击事件
        private void UserDefineClick(object sender, EventArgs e)
        {
            // Runs the command file stored in the item's Tag through a new SelfTest that uses the
            // current proxy, font and language files; a file deleted since the menu was built gets
            // a localized error instead.
            if (sender != null)
            {
                // A sender that is not a ToolStripMenuItem makes this cast throw
                // InvalidCastException.
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                if (item != null)
                {
                    if (item.Tag != null && !string.IsNullOrEmpty(item.Tag.ToString()))
                    {
                        if (System.IO.File.Exists(item.Tag.ToString()))
                        {
                            SelfTest test = new SelfTest(_proxy, "", _isDemoMode);
                            test.UpdateFont(_softwareFont);
                            test.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
                            test.ExecuteUserDefineCommand(item.Tag.ToString());
                        }
                        else
                        {
                            string szShow = string.Empty;
                            if (!CustomTransform.GetLanguageString("NoSuchFile", _hsLangTable, out szShow))
                            {
                                // Used when the language table has no NoSuchFile entry.
                                szShow = "不存在该文档!";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this, szShow, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        }
                    }
                }
            }
        }
        #region 升级相关
        /// <summary>
        /// Each *.utmp file under the startup folder and its subfolders is copied over its target,
        /// then deleted; for example, "x.dll.utmp" becomes "x.dll". Replace removes every ".utmp"
        /// in the full path, not only the suffix.
        /// </summary>
        private static void RecoverUpdateTmpFile()
        {
            try
            {
                foreach (var item in Directory.GetFiles(System.Windows.Forms.Application.StartupPath, "*.utmp",
                                                                        System.IO.SearchOption.AllDirectories))
                {
                    string fileName = item.Replace(".utmp", "");
                    System.IO.File.Copy(item, fileName, true);
                    System.IO.File.Delete(item);
                }
            }
            catch (Exception e)
            {
                // An exception stops the loop and is logged; files already handled stay replaced.
                SystemLogCtrl.Error("Link:" + e);
            }
        }

        /// <summary>
        /// 获取是否关掉软件升级提醒
        /// </summary>
        /// <returns></returns>
        private bool GetRemindState()
        {
            // Reads AutoStartState from AutoUpgrade.exe's configuration file. A missing key gives
            // false, and a value that is not a boolean makes bool.Parse throw FormatException,
            // which is not caught here.
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(Path.Combine(System.Windows.Forms.Application.StartupPath, @"AutoUpgrade\AutoUpgrade.exe"));
            System.Configuration.KeyValueConfigurationElement userSetting = config.AppSettings.Settings["AutoStartState"];
            if (userSetting == null)
                return false;
            else
                return bool.Parse(userSetting.Value);
        }
        /// <summary>
        /// 开启多线程自动升级检测
        /// </summary>
        private void StartAutoUpdater()
        {
            // True means upgrade reminders are turned off, so neither the .utmp recovery nor the
            // upgrader runs.
            if (GetRemindState())
                return;
            string softDir = null;
            // Recovery runs synchronously on the calling thread, before the background task starts
            // the upgrader.
            RecoverUpdateTmpFile();
            Task.Factory.StartNew(() =>
            {
                // Passes 1 in inner-test mode and 2 otherwise, as the last of the four arguments
                // "4 <product name> <product version> <mode>".
                int iTest = Global.IsInnerTest() ? 1 : (2);//区分测试模式
                softDir = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"AutoUpgrade\AutoUpgrade.exe");
                string softArg = $"4 {ConstValue._productName} {ConstValue._productVersion} {iTest}";
                Global.StartProcess(softDir, softArg, false);
            });
        }
        #endregion
    }
}
