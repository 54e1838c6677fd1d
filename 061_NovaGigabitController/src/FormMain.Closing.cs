/*
 * Shuts down the main window and the helper programs it started, and opens tool dialogs from the
 * menu. CloseSubApplication decides which external processes to stop, either without asking or
 * after a Yes/No prompt, and uses CloseAutoUpdater and CloseMonitorDaemon for part of that work.
 * Most menu handlers hand the shared _proxy, display dictionaries and language files to a modal
 * dialog. The box dehumidification handler first queries every port and holds the
 * _stripBtLockState flag, which it resets to 0 on most exit paths. Dispose releases components,
 * runs the location handler, calls the base dispose and stops DataEngine, in that order.
 */
namespace Nova.GigabitController
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using global::LCT.Utils.Helpers;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.HWConfigAccessor;
    using SyveTra.GigabitSystem.Log;
    using SyveTra.GigabitSystem.SystemConfig;
    using SyveTra.GigabitSystem.UI;
    using SyveTra.GigabitSystem.UI.src.service;
    using SyveTra.GigabitSystem.UI.src.view;
    using SyveTra.GigabitSystem.UI.View;
    using SyveTra.Message.Client;
    using Nova.LCTTest.Engine;
    using Nova.Windows.Forms;
    using Commom.Helper;
    public partial class FormMain : System.Windows.Forms.Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm
    {
        /// <summary>
        /// 关闭自Form启动的应用程序
        /// </summary>
        private void CloseSubApplication()
        {
            // Any exception in either branch, including one from CloseAutoUpdater (which has no
            // outer try), is logged here, and the tray refresh calls below are then skipped.
            try
            {
                #region PingBoss
                // With the switch on, the helpers are stopped without asking the user. Otherwise
                // the user is prompted, and the auto updater is the only helper closed whatever
                // the answer.
                if (SystemConfigHelper.PingBossPrivatizationSwitch)
                {
                    this.CloseAutoUpdater();
                    this.CloseMonitorDaemon();

                    // Disabling the form blocks user input while the Delay calls below run.
                    this.Enabled = false;

                    Process[] monitorManagers = Process.GetProcessesByName("NovaMonitorManager");
                    if (monitorManagers != null && monitorManagers.Count() > 0)
                    {
                        // Only the first process with this name is killed; any other instances
                        // keep running.
                        monitorManagers[0].Kill();
                    }

                    // This Delay call sits between killing the monitor manager and killing the
                    // server provider, so the two kills happen in that order.
                    CustomTransform.Delay(3000, 60);

                    Process[] marsSvrProvider = Process.GetProcessesByName("MarsServerProvider");
                    if (marsSvrProvider != null && marsSvrProvider.Count() > 0)
                    {
                        marsSvrProvider[0].Kill();
                    }

                }
                #endregion
                else
                {
                    string caption;
                    // The caption comes from the language table, and the built-in Chinese text is
                    // used when the key is missing.
                    if (!CustomTransform.GetLanguageString("ExitApplication", _hsLangTable, out caption))
                    {
                        caption = "是否同时关闭监控和服务?";
                    }

                    DialogResult dlgResult = CustomMessageBox.ShowCustomMessageBox(this, caption,
                                                "", MessageBoxButtons.YesNo,
                                                 MessageBoxIconType.Information);

                    // Runs before the answer is checked, so choosing No still closes the auto
                    // updater.
                    this.CloseAutoUpdater();

                    // On Yes, the kill order is daemon, AutoUpgrade, NovaMonitorManager, then
                    // MarsServerProvider, with Delay calls between the last three.
                    if (dlgResult == DialogResult.Yes)
                    {
                        this.CloseMonitorDaemon();

                        // 结束自动更新程序
                        Process[] proAutoUpgrade = Process.GetProcessesByName("AutoUpgrade");
                        // As in the branch above, only element [0] of each process array is
                        // killed.
                        if (proAutoUpgrade != null && proAutoUpgrade.Count() > 0)
                        {
                            proAutoUpgrade[0].Kill();
                        }
                        //Monitor监控 
                        this.Enabled = false;
                        CustomTransform.Delay(2000, 60);
                        Process[] proMonitorDaemon = Process.GetProcessesByName("NovaMonitorManager");
                        if (proMonitorDaemon != null && proMonitorDaemon.Count() > 0)
                        {
                            proMonitorDaemon[0].Kill();
                        }

                        SystemLogCtrl.Info("监控停止");
                        CustomTransform.Delay(1000, 60);
                        //MarsServerProvider服务端
                        Process[] marsSvrProvider = Process.GetProcessesByName("MarsServerProvider");
                        if (marsSvrProvider != null && marsSvrProvider.Count() > 0)
                        {
                            marsSvrProvider[0].Kill();
                        }
                    }
                }


                // Both branches reach these refresh calls unless an exception occurred first.
                KillProcessHelper.RefreshTrayIcon();
                KillProcessHelper.RefreshNotifyIcon();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }
        }
        /// <summary>
        /// 关闭监控守护进程
        /// </summary>
        private void CloseMonitorDaemon()
        {
            // An exception from one Kill ends the loop, so the processes after it in the array are
            // not killed, and only the message is logged.
            try
            {
                Process[] proMonitorDaemon = Process.GetProcessesByName(MONITOR_DAEMON_NAME);
                if (null != proMonitorDaemon && 0 != proMonitorDaemon.Length)
                {
                    for (int procIdx = 0; procIdx < proMonitorDaemon.Length; ++procIdx)
                    {
                        // Every process with the daemon name is killed, not only the first, and a
                        // debug line is written after each kill.
                        proMonitorDaemon[procIdx].Kill();

                        SystemLogCtrl.Debug("CloseMonitorDaemon:关闭守护进程成功");
                    }
                }

            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("CloseMonitorDaemon:关闭守护进程异常:" + ex.Message);
            }
        }
        /// <summary>
        /// 关闭自动更新程序
        /// </summary>
        private void CloseAutoUpdater()
        {
            // GetProcessesByName is outside the try, so a failure here goes to the caller.
            // Failures from Kill are caught one process at a time, so one failed kill does not
            // stop the rest.
            Process[] proAutoUpdater = Process.GetProcessesByName(this.AUTOUPDATE_IN_NAME);
            if (null != proAutoUpdater && 0 != proAutoUpdater.Length)
            {
                foreach (Process pro in proAutoUpdater)
                {
                    try
                    {
                        pro.Kill();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 关闭亮点校正程序
        /// </summary>
        private void StopNewAdjustLine()
        {
            // The null check lets this be called before _newAdjustLines is created.
            if (null != _newAdjustLines)
            {
                _newAdjustLines.StopNewAdjust();
            }
        }

        /// <summary>
        /// Decodes Base64 to bytes and reads them as UTF-8. Convert.FromBase64String throws
        /// FormatException on input that is not valid Base64.
        /// </summary>
        string Base64ToStr(string str)
        {
            byte[] bb = Convert.FromBase64String(str);
            return Encoding.UTF8.GetString(bb);
        }

        void LoadStr()
        {
            ADVANCED_USER_PW = Base64ToStr("UEhCG6WWC3jSGGO=");
            DEBUGER_USER_PW = Base64ToStr("UEhCG6WWC3jSGGO=");
            DEMOUGER_USER_PW = Base64ToStr("UEhCG6WWC3jSGGO=");

            _password = Base64ToStr("UEhCG6WWC3jSGGO=");
            _pwdPingBossConfig = Base64ToStr("UEhCG6WWC3jSGGO=");
            _pwdPingBossConfigAll = Base64ToStr("UEhCG6WWC3jSGGO=");
            _passwordP = Base64ToStr("UEhCG6WWC3jSGGO=");
            _passwordP2 = Base64ToStr("UEhCG6WWC3jSGGO=");
            _passwordSID = Base64ToStr("UEhCG6WWC3jSGGO=");
            _passwordP1 = Base64ToStr("UEhCG6WWC3jSGGO=");

            _correcPW = Base64ToStr("UEhCG6WWC3jSGGO=");
            _edidPW = Base64ToStr("UEhCG6WWC3jSGGO=");
        }
        /// <summary>
        /// 箱体除湿
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ToolStripMenuItem_BoxDehumid_Click(object sender, EventArgs e)
        {
            try
            {
                // The event is sent before any check, so it is recorded even when the dialog never
                // opens.
                SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("箱体除湿", new Hashtable());
                if (CustomTransform.IsSystemController((int)_hwCardType))
                {               
                    // HideOtherModules is called before the flag check, so its effect happens on
                    // every branch.
                    bool result = this.HideOtherModules(CurDisplayModule.BoxDehumid);
                    // When the flag is not true it becomes true and the handler returns without
                    // querying devices, opening the dialog or resetting _stripBtLockState.
                    if (_isColseDisplayAdjustment != true)
                    {
                        _isColseDisplayAdjustment = (_isColseDisplayAdjustment != true);
                        return;
                    }
                    else if(result!=true)
                    {
                        // Writes 0 to _stripBtLockState atomically when HideOtherModules returned
                        // false, then leaves.
                        System.Threading.Interlocked.Exchange(ref _stripBtLockState, 0);
                        return;
                    }
                    else
                    {

                        //箱体除湿入口查询是否支持-begin
                        CommonMarsTransportOperate._timeoutMultiple = 2;//增大超时时间，不然超时报错命令不支持
                        try
                        {
                            // For each port a new ReceiveFromSenderService is created, so
                            // _dehumidReceiveService keeps the last port's instance. The result
                            // for each port is written into IsSupportDehumid, replacing any
                            // earlier value for that port.
                            foreach (var item in _proxy.EquipmentTable)
                            {
                                var commPort = item.Key;
                                _dehumidReceiveService = new ReceiveFromSenderService(_proxy, commPort);
                                // The equipment type count for the port is passed to the support
                                // query.
                                int deviceNum = _proxy.EquipmentTable[commPort].EquipTypeCount;
                                bool isSupport = _dehumidReceiveService.ReceiveSenderFunList(deviceNum);
                                if (IsSupportDehumid.ContainsKey(commPort))
                                    IsSupportDehumid[commPort] = isSupport;
                                else
                                    IsSupportDehumid.Add(commPort, isSupport);
                            }
                        }
                        catch
                        {
                            CommonMarsTransportOperate._timeoutMultiple = 90;
                            System.Threading.Interlocked.Exchange(ref _stripBtLockState, 0);
                            // The rethrown exception goes to the outer catch at the end of this
                            // handler, which logs its message. The dialog is not shown.
                            throw;
                        }
                        // Reached only when every port query completes; on an exception the catch
                        // above resets the multiplier and releases the lock.
                        CommonMarsTransportOperate._timeoutMultiple = 90;
                        //箱体除湿入口查询是否支持-end

                        using (Frm_DehumidComSelect localForm = new Frm_DehumidComSelect(_boxDehumidLangFile,_protocalLangFile))
                        {
                            // Setup failures are logged and the dialog is not opened.
                            try
                            {
                                localForm.ServerProxy = this._proxy;
                                localForm.SenderProp = this._senderProp;
                                localForm.SenderPropDict = this._sysCOMSenderDict;
                                localForm.ScanBoardProp = this._scanBoardProp;
                                localForm.LEDDisplayInfo = this._ledDisplayInfoList;
                                localForm.SenderReduInfoList = this._senderReduInfoList;
                                // Only the two modulation collections go through
                                // SerializeHelper.DeepClone. The other collections and
                                // dictionaries are assigned directly from this form's fields.
                                localForm.SenderModulationInfoList = SerializeHelper.DeepClone(this._senderModulationInfoList);
                                localForm.SenderReduInfoDic = _senderRedundancyDic;
                                localForm.SenderModulationInfoDic = SerializeHelper.DeepClone(_senderModulationDict);
                                localForm.IsSupportDehumid = IsSupportDehumid;

                                localForm.StartPosition = FormStartPosition.CenterParent;
                                localForm.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                                localForm.UpdateLanguage(_boxDehumidLangFile, _protocalLangFile);
                            }
                            catch (Exception ex)
                            {
                                SystemLogCtrl.Error(ex.Message);
                                System.Threading.Interlocked.Exchange(ref _stripBtLockState, 0);
                                return;
                            }
                            // ShowDialog blocks until the dialog closes. The lock is reset only
                            // after that, and only once the using block has disposed the form.
                            localForm.ShowDialog(this);
                        }
                        System.Threading.Interlocked.Exchange(ref _stripBtLockState, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }

        }

        void ToolStripMenuItem_BlackScreen_Click(object sender, EventArgs e)
        {
            // Three cases: a null or disposed form is created and shown; an existing hidden form
            // has its display data, font and language refreshed and is shown modally; a visible
            // form is restored if minimized and brought to the front.
            if (frmBlackScreenSleep == null || frmBlackScreenSleep.IsDisposed)
            {
                frmBlackScreenSleep = new SyveTra.GigabitSystem.UI.Frm_BlackScreenSleep(_proxy);
                frmBlackScreenSleep.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                frmBlackScreenSleep.StartPosition = FormStartPosition.CenterParent;                
                frmBlackScreenSleep.UpdateFont(_softwareFont);
                frmBlackScreenSleep.UpdateLanguage(this._blackScreenSleepLangFile);
                frmBlackScreenSleep.ShowDialog(this);
            }
            else if (!frmBlackScreenSleep.IsDisposed && !frmBlackScreenSleep.Visible)
            {
                frmBlackScreenSleep.StartPosition = FormStartPosition.CenterParent;
                frmBlackScreenSleep.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                frmBlackScreenSleep.UpdateFont(_softwareFont);
                frmBlackScreenSleep.UpdateLanguage(this._blackScreenSleepLangFile);
                frmBlackScreenSleep.ShowDialog(this);
            }
            else if (!frmBlackScreenSleep.IsDisposed && frmBlackScreenSleep.Visible)
            {
                if (frmBlackScreenSleep.WindowState == FormWindowState.Minimized)
                {
                    frmBlackScreenSleep.WindowState = FormWindowState.Normal;
                }
                frmBlackScreenSleep.BringToFront();
            }
            // Runs in all three cases. In the first two it runs only after the modal dialog has
            // closed.
            HideOtherModules(CurDisplayModule.BlackScreenSleep);
        }

        void ToolStripMenuItem_ThermalCompensation_Click(object sender, EventArgs e)
        {
            using (ThermalCompensation.Frm_ThermalCompensation frm = new ThermalCompensation.Frm_ThermalCompensation())
            {
                frm.UpdateLanguage(this._frmMainLangFile, this._proHDLangFile);
                frm.LEDDisplayInfo = this._ledDisplayInfoList;
                frm.ServerProxy = this._proxy;
                frm.AllCommPortLedDisplayDic = this.AllCommPortLedDisplayDic;
                frm.StartPosition = FormStartPosition.CenterParent;
                // Unlike the other dialogs here, this one is shown without an owner, so
                // CenterParent has no parent form to center on.
                frm.ShowDialog();
            }
            
        }

        void ToolStripMenuItem_TestToolSet_Click(object sender, EventArgs e)
        {
            using (Frm_TestToolSet localForm = new Frm_TestToolSet())
            {
                localForm.UpdateLanguage(this._frmMainLangFile, this._protocalLangFile);
                localForm.StartPosition = FormStartPosition.CenterParent;
                localForm.ShowDialog(this);
            }
        }


        private void toolStripMenuItem_logExport_Click(object sender, EventArgs e)
        {
            // The source is the per-user roaming AppData folder; if it does not exist, nothing
            // is copied.
            string strpath = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                                        @"SyveTra 2012\Config\LogInfo");

            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.RootFolder = Environment.SpecialFolder.Desktop;
                dialog.ShowNewFolderButton = true;

                // Cancelling the folder picker ends the export and copies nothing.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (string.IsNullOrEmpty(dialog.SelectedPath))
                {
                    string prompt = CustomTransform.GetLanguageStringDefault("FolderPathCannotNull", _hsLangTable, "文件夹路径不能为空");
                    
                    this.ShowCustomMessageBox(this.ParentForm, prompt, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Error);

                    return;
                }
                // The log tree is copied into the chosen folder itself, not into a new subfolder.
                GetFilesAndDirs(strpath, dialog.SelectedPath);          
            }
        }


        /// <summary>
        /// Copies srcDir into destDir recursively and overwrites files with the same name. Example:
        /// LogInfo holding a.log and a subfolder X with b.log gives dest\a.log and dest\X\b.log,
        /// and dest\X is created when the recursive call sees it is missing.
        /// </summary>
        void GetFilesAndDirs(string srcDir, string destDir)
        {
            if (!Directory.Exists(srcDir))
            {
                return;
            }
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }
            foreach (string f in Directory.GetFiles(srcDir))
            {
                FileInfo f2 = new FileInfo(f);
                string destFile = Path.Combine(destDir, f2.Name);
                File.Copy(f, destFile, true);
            }
            foreach (string d in Directory.GetDirectories(srcDir))
            {
                DirectoryInfo d2 = new DirectoryInfo(d);
                string destDir2 = Path.Combine(destDir, d2.Name);
                // A trailing separator is added to both paths. Path.Combine and Directory.Exists
                // treat a path with a trailing separator the same as one without it.
                GetFilesAndDirs(d + "\\", destDir2 + "\\");
            }
        }

        private void SetDHCP()
        {
            // Tracking starts only when the setting is not empty and converts to 1. A value that
            // is not numeric makes Convert.ToInt16 throw here.
            if (Nova.Lct.Framework.Common.Config.Config.GetSetting("IsOpenDHCP") != "" && Convert.ToInt16(Nova.Lct.Framework.Common.Config.Config.GetSetting("IsOpenDHCP"))==1)
            {
                // The tracker is created and started on a thread-pool task, so netChangeTracker is
                // assigned after SetDHCP has returned.
                Task.Factory.StartNew(() =>
                {
                    netChangeTracker = new NetworkInterfaceChangeTracker();
                    netChangeTracker.StartTracking();
                    return;
                });
            }
        }

        void ToolStripMenuItem_deviceCommu_Click(object sender, EventArgs e)
        {
            using (SyveTra.GigabitSystem.UI.Frm_LanMode localForm = new SyveTra.GigabitSystem.UI.Frm_LanMode())
            {
                localForm.ServerProxy = this._proxy;
                localForm.FrmMainLangFile = _frmMainLangFile;
                localForm.StartPosition = FormStartPosition.CenterParent;
                localForm.UpdateLanguage(this._frmMainLangFile, this._proHDLangFile);
                localForm.ShowDialog(this);
            }
        }
        void ToolStripMenuItem_CabinetsMaintenance_Click(object sender, EventArgs e)
        {
            Nova.Control.Frm_COMSelect select = new Nova.Control.Frm_COMSelect(_proxy, _allCommPortLedDisplayDic);
            select.StartPosition = FormStartPosition.CenterParent;
            select.UpdateLanguage(this._frmCabinetsMaintenanceFile);
            // Any dialog result other than Cancel counts as a confirmed port choice, and that
            // choice is stored in SelectedPortName before the maintenance form opens.
            if (select.ShowDialog(this) != DialogResult.Cancel)
            {
                SelectedPortName = select.SelectedPortName;
                SyveTra.GigabitSystem.UI.View.Frm_CabinetsMaintenance localForm = new SyveTra.GigabitSystem.UI.View.Frm_CabinetsMaintenance(_proxy, select.LEDDisplayInfo, select.SelectedPortName);
                localForm.StartPosition = FormStartPosition.CenterParent;
                localForm.UpdateFont(this._softwareFont);
                localForm.UpdateLanguage(this._frmCabinetsMaintenanceFile);
                localForm.ShowDialog(this);
                localForm.Dispose();
                // Called only after a port is chosen and the maintenance dialog has closed.
                HideOtherModules(CurDisplayModule.BlackScreenSleep);
            }
            // The selection dialog is disposed by hand on both paths, because it is not in a using
            // block.
            select.Dispose();
        }
        /// <summary>
        /// 点击程序加载按钮，启动程序加载界面
        /// </summary>
        void toolStripButton_ProgramUpgrade_Click(object sender, EventArgs e)
        {
            LoadPrograms();
        }
        private void LoadPrograms()
        {
            using (SyveTra.GigabitSystem.UI.LoadProgramsForm localForm = new SyveTra.GigabitSystem.UI.LoadProgramsForm(_proxy, "", "", ""))
            {
                try
                {
                    localForm.StartPosition = FormStartPosition.CenterParent;
                    localForm.DistributorLangFile = this._distributorLangFile;
                    localForm.Sender3DLangFile = this._sender3DLangFile;
                    localForm.HWInfoLangFileName = this._hwInfoFile;
                    localForm.UpdateLanguage(this._proHDLangFile, this._protocalLangFile);
                    localForm.UpdateFont(this._softwareFont);
                    // UpdateHardwareFromClosed has two handlers, OnClosedUIResumeMonitor and then
                    // ResumeAutoConnectSwitch, which run in the order they were added.
                    // StopAutoConnectSwitch is the matching handler for the load event.
                    localForm.UpdateHardwareFromClosed += new SyveTra.GigabitSystem.UI.FromChangeEventHandle(OnClosedUIResumeMonitor);
                    localForm.UpdateHardwareFromLoad += StopAutoConnectSwitch;
                    localForm.UpdateHardwareFromClosed += ResumeAutoConnectSwitch;
                    localForm.BegainUpdateProgramEvent += new SyveTra.GigabitSystem.UI.UpdateProgramChangeEventHandle(OnBegainUpdateProgram);
                    localForm.EndUpdateProgramEvent += new SyveTra.GigabitSystem.UI.UpdateProgramChangeEventHandle(OnEndUpdateProgram);
                    localForm.IsEnableSender = _isSenderEnable;
                    localForm.ShowDialog(this);
                }
                catch (Exception exception)
                {
                    // The full exception text is logged, not only the message, and the using block
                    // still disposes the form.
                    SystemLogCtrl.Error(exception.ToString());
                }
            }
        }




        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, and before the base class disposes the form.
            this.FormMain_LocationUpdateChanged(null,null);
            base.Dispose(disposing);
            // Runs after base.Dispose, so the data service stops only after the form's own
            // cleanup.
            DataEngine.StopService();
        }
    }
}
