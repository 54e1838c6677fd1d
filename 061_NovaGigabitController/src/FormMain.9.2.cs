/*
 * Handles the main form's shutdown and a group of menu handlers. On closing, an interlocked flag
 * lets one close run at a time. That close may ask whether to write parameters to hardware, sends
 * exit commands to the monitor client, saves scanner settings, stops background watchers,
 * optionally kills helper processes and ends the process with Environment.Exit. The menu handlers
 * open modal tool dialogs fed with the form's shared proxy, display and sender state, copy the log
 * folder tree, filter the proxy's equipment table for one product type, and start network tracking
 * when a setting enables it. Dispose releases components and stops the data engine.
 */
using GalaSoft.MvvmLight.Messaging;
using LCT.Common.MsgIdDefinition;
using LCT.Common.PrintLog;
using LCT.Common.SQLite.SQLiteMSG.Models;
using LCT.Common.Utils;
using LCT.Common.XmlHelper;
using LCT.Utils.Helpers;
using LCTServerBaseProxy;
using Nova.LCTTest.Engine;
using Nova.Diagnostics.ExceptionHandle;
using Nova.Drawing.FontAdjuster;
using Nova.GigabitController.ProgramInnerData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.Control.FlashRunInfoDisplay;
using SyveTra.GigabitSystem.CorrectionConfig;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.DisplayAdjustment;
using SyveTra.GigabitSystem.DisplayPointDetect;
using SyveTra.GigabitSystem.EDIDGenerator;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HWPointDetect;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.LEDScreenConfig;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ModuleCabinetDataBase;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.MonitorErrDisplay;
using SyveTra.GigabitSystem.PicturePrestore;
using SyveTra.GigabitSystem.ProfessorCfg;
using SyveTra.GigabitSystem.Protocol;
using SyveTra.GigabitSystem.ScreenControl;
using SyveTra.GigabitSystem.SerialPortMatch;
using SyveTra.GigabitSystem.SupperDisplayConstruct;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.BitErrorRateDetection;
using SyveTra.GigabitSystem.UI.MangementRectInfo;
using SyveTra.GigabitSystem.UI.MessageCtrl_From;
using SyveTra.GigabitSystem.UI.ScanBdRelayStrengthSetting;
using SyveTra.GigabitSystem.UI.ScreenEffectAdjust;
using SyveTra.GigabitSystem.UI.Sender660Setting;
using SyveTra.GigabitSystem.UI.src.service;
using SyveTra.GigabitSystem.UI.src.view;
using SyveTra.GigabitSystem.UI.VideoProcessorSetting;
using SyveTra.Message.client;
using SyveTra.Message.Client;
using SyveTra.Version;
using Nova.LCTAPI.CombineDisplayFileWatcher;
using Nova.LCTPlugin.ConfigDisplay;
using Nova.LCTPlugin.Model;
using Nova.LCTPlugin.SendSysPara;
using Nova.LCTPluginInterface;
using SyveTraFrameworkCommon.Log;
using QuadV2Controller;
using QuadV2ControllerDevelopKit;
using RedundantPlugin;
using SaveUDisk;
using SC.Management;
using SendSysParaModel;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Service.Client;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Linq;
using Timer = System.Timers.Timer;

namespace Nova.GigabitController
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form, ILCTFunctionForm
    {
        #region 重写

        #region 窗体关闭事件
        //窗体关闭
        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The whole close path sits in try/catch/finally. Any exception still tears down
            // helper processes and exits. The finally block exits again under the privatization
            // switch, even when this close was cancelled.
            try
            {
                SystemLogCtrl.Info("LCT关闭");
                //从资源库中删除log文件 刷新界面
                var logPathTemp = System.IO.Path.Combine(ConstValue.TEMP_FOLDER, @"NCPUI\NCPUI.txt");
                // This temp log is removed on every close attempt, before the re-entry check, so
                // it is gone even when this close is later vetoed or rejected.
                if (File.Exists(logPathTemp))
                {
                    File.Delete(logPathTemp);
                }

                // Interlocked.Exchange stores 1 and returns the previous value. Only the caller
                // that saw 0 runs the shutdown; a FormClosing raised while that is in progress
                // takes the else branch and is cancelled.
                if (Interlocked.Exchange(ref _closeFormLockState, 1) == 0)
                {
                    SystemLogCtrl.Info("FormMain_FormClosing  Start:" + GetStackTraceModelName());

                    //从资源库中删除log文件 刷新界面
                    var logPathTemp2 = System.IO.Path.Combine(ConstValue.TEMP_FOLDER, @"NCPUI_Test.txt");
                    if (File.Exists(logPathTemp2))
                    {
                        File.Delete(logPathTemp2);
                    }

                    // A false result from CloseAllModule vetoes the close. The flag goes back to 0
                    // so a later close attempt can run the full path again.
                    if (!CloseAllModule())
                    {
                        e.Cancel = true;
                        Interlocked.Exchange(ref _closeFormLockState, 0);
                        return;
                    }

                    // 2020/12/23 出厂厂商需要特别定制
                    if (e.CloseReason != CloseReason.WindowsShutDown)
                    {
                        // The save prompt or silent save only happens when screen info or
                        // brightness adjustment has been marked for saving. During a Windows
                        // shutdown this whole block is skipped, so no dialog can hold up the
                        // session end.
                        if (_saveDataToHWInfo.IsSaveScreenInfo || _saveDataToHWInfo.IsSaveBrightAdjustInfo)
                        {
                            //私有化需求 禁止弹出窗口
                            if (SystemConfigHelper.PingBossPrivatizationSwitch)
                            {
                                // Under the privatization switch parameters are written without
                                // asking, and only when hardware is present.
                                if (!_isNoHardware)
                                {
                                    SystemLogCtrl.Info("FormMain_FormClosing  SaveHWParameters Start:");
                                    SaveHWParameters();
                                    SystemLogCtrl.Info("FormMain_FormClosing  SaveHWParameters Over:");
                                }
                            }
                            else
                            {
                                string ToStr = string.Empty;
                                // GetLanguageString returns false when the key is absent from the
                                // language table; the built-in text is used instead.
                                if (CustomTransform.GetLanguageString("SaveForever", _hsLangTable, out ToStr) == false)
                                {
                                    ToStr = "正在退出程序：是否将参数固化到硬件？";
                                }
                                DialogResult boolSave = Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, ToStr, "", MessageBoxButtons.YesNoCancel, Nova.Windows.Forms.MessageBoxIconType.Question);
                                // Yes saves when hardware exists. No carries on closing without
                                // saving. Cancel vetoes the close and clears the lock flag so
                                // closing can be retried.
                                if (boolSave == DialogResult.Yes)
                                {
                                    if (!_isNoHardware)
                                    {
                                        SystemLogCtrl.Info("FormMain_FormClosing  SaveHWParameters Start:");
                                        SaveHWParameters();
                                        SystemLogCtrl.Info("FormMain_FormClosing  SaveHWParameters Over:");
                                    }
                                }
                                else if (boolSave == DialogResult.Cancel)
                                {
                                    e.Cancel = true;
                                    Interlocked.Exchange(ref _closeFormLockState, 0);
                                    return;
                                }
                            }
                        }
                    }
                    //切换系统时不能关闭Monitor
                    _bManualChangeSys = true;

                    // Without braces this if guards only the SendCommand statement below. For
                    // QuadV2 products command 31 is not sent, while the log line that follows
                    // still runs.
                    if (Nova.Lct.Framework.Global.Global.G_ProductType != Lct.Framework.Common.ProductType.QuadV2)

                        MonitorClient.Instance().SendCommand(
                            31,
                            Nova.Lct.Framework.Common.SystemType.Normal.ToString());
                    #region 保存全局信息
                    SystemLogCtrl.Info("FormMain_FormClosing  SendCommand 31 Over:");

                    // Scanner board properties are saved before FinallyClearResource runs, so the
                    // file receives the current _scanBoardProp values.
                    SaveScanProFile(ConstValue.SCANNER_PAGE_CONFIG_FILE, _scanBoardProp);
                    SystemLogCtrl.Info("FormMain_FormClosing  SaveScanProFile Over:");
                    #endregion
                    #region Dispose obj

                    // Failures in resource cleanup or the exit command are logged and swallowed,
                    // so the stop calls and process shutdown below still run.
                    try
                    {
                        FinallyClearResource();
                        SystemLogCtrl.Info("FormMain_FormClosing  SendCommand LCTExit Start:");
                        // Same brace-less guard: command 47 goes out only for products other than
                        // QuadV2.
                        if (Nova.Lct.Framework.Global.Global.G_ProductType != Lct.Framework.Common.ProductType.QuadV2)

                            MonitorClient.Instance().SendCommand(
                                47, "");
                        SystemLogCtrl.Error("FormMain_FormClosing  SendCommand LCTExit Over:");
                    }
                    catch (Exception ex)
                    {
                        SystemLogCtrl.Error("FormMain_FormClosing    " + ex.Message);

                    }
                    #endregion
                    //停止扫描板通电自动循环
                    SystemLogCtrl.Info("FormMain_FormClosing  StopCustomPowerControl Start:");
                    StopCustomPowerControl();
                    SystemLogCtrl.Info("FormMain_FormClosing  StopCustomPowerControl Over:");

                    // The error-monitor handler is detached before the client instance is
                    // disposed.
                    MonitorClient.Instance().GetErrorMonitorDataEvent -= FormMain_GetErrorMonitorDataEvent;

                    MonitorClient.Instance().Dispose();

                    e.Cancel = false;

                    SystemLogCtrl.Info("FormMain_FormClosing  StopCombineDisplayFileMonitor StopSerilaPortMatch  Start:");
                    // These watchers and the adjust line are stopped only after the monitor client
                    // has been disposed and e.Cancel has been set to false.
                    StopCombineDisplayFileMonitor();
                    StopSerilaPortMatch();
                    StopNewAdjustLine();
                    SystemLogCtrl.Info("FormMain_FormClosing  StopCombineDisplayFileMonitor StopSerilaPortMatch Over:");


                    SystemLogCtrl.Info("FormMain_FormClosing  Over  Exit:" + GetStackTraceModelName());

                    //关闭守护进程、自动升级进程及监控和服务
                    CloseSubApplication();

                    //标志位还原
                    Interlocked.Exchange(ref _closeFormLockState, 0);

                    //关闭XCenter.exe进程
                    CloseXCenter();

                    //退出程序
                    Environment.Exit(0);
                }
                else
                {
                    // A close arriving while another close holds the flag is simply cancelled,
                    // with no prompt.
                    e.Cancel = true;
                }
            }
            catch (Exception)
            {
                // Any exception in the close path falls back to closing helper processes and the
                // external process, then ends the program, so a failure still terminates it.
                CloseSubApplication();
                //关闭XCenter.exe进程
                CloseXCenter();
                //退出程序
                Environment.Exit(0);
            }
            finally
            {
                //私有化需求 直接退出
                if (SystemConfigHelper.PingBossPrivatizationSwitch)
                {
                    // Under the privatization switch the process ends here even when e.Cancel was
                    // set by a veto, a Cancel answer or a rejected re-entrant close.
                    Environment.Exit(0);
                }
                //关闭XCenter.exe进程
                if (!e.Cancel)
                {
                    // The external process is killed here only when the close was not cancelled.
                    CloseXCenter();
                }
            }
        }

        //当前版本在LCT退出时, 无法主动关闭XCenter进程 导致异常
        //通过选择XCenter.exe的全路径方式查找
        private void CloseXCenter()
        {
            // WMI is queried by process name. Each result's ExecutablePath is then compared with
            // baseXCenterPaht, so same-named executables started from other folders are left
            // alone. string.Equals here is ordinal and case-sensitive.
            using (var searcher = new ManagementObjectSearcher($"SELECT ProcessId, ExecutablePath FROM Win32_Process WHERE Name = '{XCenterProcessName}.exe'"))
            {
                foreach (ManagementObject proc in searcher.Get())
                {
                    // The null-conditional makes a missing ExecutablePath compare as unequal
                    // instead of throwing.
                    if (string.Equals(proc["ExecutablePath"]?.ToString(), baseXCenterPaht))
                    {
                        Process processToKill = Process.GetProcessById(Convert.ToInt32(proc["ProcessId"]));
                        try
                        {
                            processToKill.Kill();
                        }
                        catch (Exception ex)
                        {
                            SystemLogCtrl.Error($"关闭进程 '{processToKill.ProcessName}' 时出现异常: {ex.Message}");
                        }
                        // The search stops after the first matching process, whether or not Kill
                        // succeeded; later instances at the same path keep running.
                        return;
                    }
                }
            }
        }

        //关闭守卫进程和自动升级进程
        private void CloseSubApplication()
        {
            // There are two paths. Under the privatization switch everything is closed without
            // asking. Otherwise the user chooses whether the monitor and service also close, while
            // the auto-updater instances are closed either way. Tray icons are refreshed at the
            // end of both paths.
            try
            {
                if (SystemConfigHelper.PingBossPrivatizationSwitch)
                {
                    //关闭自动升级检测            
                    //关闭自动升级进程
                    CloseAutoUpdater();
                    //关闭监控守卫进程
                    CloseMonitorDaemon();
                    //被关闭时 禁用LCT
                    this.Enabled = false;
                    //关闭监控
                    Process[] process = Process.GetProcessesByName("NovaMonitorManager");
                    // Only the first process with this name is killed; any further instances keep
                    // running.
                    if (process != null && process.Count() > 0)
                    {
                        process[0].Kill(); //退出监控进程
                    }
                    //等待发送
                    CustomTransform.Delay(3000, 60);
                    //关闭服务
                    Process[] process1 = Process.GetProcessesByName("MarsServerProvider");
                    // The service is killed only after the timed delay that follows the monitor
                    // kill.
                    if (process1 != null && process1.Count() > 0)
                    {
                        process1[0].Kill(); //退出服务进程
                    }
                }
                else
                {
                    //强行退出会导致监控无法执行SaveLog操作
                    string message = string.Empty;
                    // A missing language key falls back to the built-in prompt text.
                    if (CustomTransform.GetLanguageString("ExitApplication", _hsLangTable, out message) == false)
                    {
                        message = "是否同时关闭监控和服务?";
                    }
                    DialogResult result =
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.YesNo, Nova.Windows.Forms.MessageBoxIconType.Question);
                                                                                                                   //关闭之前先关闭自动升级检测
                    CloseAutoUpdater();

                    // Yes kills the daemon, the first upgrade process, the monitor and then the
                    // service. No leaves all of them running.
                    if (result == DialogResult.Yes)
                    {
                        //关闭监控守卫进程
                        CloseMonitorDaemon();

                        //选择关闭监控和服务
                        Process[] process2 = Process.GetProcessesByName("AutoUpgrade");
                        if (process2 != null && process2.Count() > 0)
                        {
                            process2[0].Kill(); //退出自动升级进程
                        }

                        //被关闭时 禁用LCT
                        this.Enabled = false;
                        //关闭监控
                        Process[] process = Process.GetProcessesByName("NovaMonitorManager");
                        // Only the first monitor process found is killed, before the stop message
                        // is logged and the delay begins.
                        if (process != null && process.Count() > 0)
                        {
                            process[0].Kill(); //退出监控进程
                        }

                        //退出LCT之前先将监控关闭的消息发出去
                        SystemLogCtrl.Info("监控停止");

                        //等待发送
                        CustomTransform.Delay(3000, 60);
                        // The service is killed last, after the delay, and again only its first
                        // instance.
                        Process[] process1 = Process.GetProcessesByName("MarsServerProvider");
                        if (process1 != null && process1.Count() > 0)
                        {
                            process1[0].Kill(); //退出服务进程
                        }
                    }
                }
                //关闭系统托盘图标以及刷新托盘图标
                KillProcessHelper.RefreshTrayIcon();
                // Both tray refresh calls run on either path, after any kills above.
                KillProcessHelper.RefreshNotifyIcon();
            }
            catch (Exception ex)
            {
                // An exception stops the remaining steps with only a log line. For example, if
                // killing the monitor throws, the service and the tray refresh are skipped.
                SystemLogCtrl.Error(ex.Message);
            }
        }

        /// <summary>
        ///  关闭监控守卫
        /// </summary>
        private void CloseMonitorDaemon()
        {
            try
            {
                // Unlike the single-instance kills above, every daemon instance is targeted. One
                // failing Kill ends the loop, leaves the later instances alive, and is logged
                // once.
                Process[] daemon = Process.GetProcessesByName(MONITOR_DAEMON_NAME);
                if (daemon != null && daemon.Length > 0)
                {
                    for (int i = 0; i < daemon.Length; i++)
                    {
                        daemon[i].Kill();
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
        /// 关闭自动升级检测
        /// </summary>
        private void CloseAutoUpdater()
        {
            // 先检查是否已有实例在运行
            Process[] runningInstances = Process.GetProcessesByName(AUTOUPDATE_IN_NAME);

            // Each instance is killed in its own try, so a process that exited or refuses to die
            // does not stop the rest. These failures are not logged.
            if (runningInstances != null && runningInstances.Length > 0)
            {
                // 已存在实例，杀死所有已运行的进程
                foreach (Process instance in runningInstances)
                {
                    try
                    {
                        instance.Kill();
                    }
                    catch
                    {
                        // 忽略无法杀死的进程
                    }
                }
            }
        }
        #endregion

        #endregion 重写

        #region 私有成员
        #region  对比度调整工作相关
        //调整结束断开
        private void StopNewAdjustLine()
        {
            // _newAdjustLines is null when the adjust line was never created; the call is skipped
            // then.
            if (_newAdjustLines != null)
            {
                _newAdjustLines.StopNewAdjust();
            }
        }

        #endregion

        #region 批量管理控件相关
        /// <summary>
        /// Decodes Base64 and reads the bytes as UTF-8; for example "QQ==" yields "A". Input that
        /// is not valid Base64 makes Convert.FromBase64String throw a FormatException to the
        /// caller.
        /// </summary>
        private string Base64ToStr(string str)
        {
            byte[] bytes = Convert.FromBase64String(str);
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// 解密字符串
        /// </summary>
        private void LoadStr()
        {
            // Fills the credential fields from encoded literals through Base64ToStr. It must run
            // before any of these fields is read.
            ADVANCED_USER_PW = Base64ToStr("NjY2");
            DEBUGER_USER_PW = Base64ToStr("NTU1");
            DEMOUGER_USER_PW = Base64ToStr("ODg4");
            _password = Base64ToStr("U2VsZlRlc3Q=");
            _pwdPingBossConfig = Base64ToStr("UGluZ0Jvc3M=");
            _pwdPingBossConfigAll = Base64ToStr("U3lzQ2Zn");
            _passwordP = Base64ToStr("NjY2ODg4");
            _passwordP2 = Base64ToStr("MTIzNDU2");
            _passwordSID = Base64ToStr("ZGlz");// 管理员登陆密碼
            _passwordP1 = Base64ToStr("YWRtaW4=");
            _correcPW = Base64ToStr("amlhb3poZW5n");
            _edidPW = Base64ToStr("ZWRpZA==");
        }
        #endregion
        #region 箱体除湿
        /// <summary>
        /// 箱体除湿
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_BoxDehumid_Click(object sender, EventArgs e)
        {
            // The inner enumeration clears _stripBtLockState before rethrowing, so this outer
            // catch only has to log.
            try
            {
                //数据打点
                SyveTra.GigabitSystem.CloudServerManager.ShenceDataTransfer.TransferData("箱体除湿", new Hashtable());

                // Only system-controller card types get the dialog. Other types return without
                // touching _stripBtLockState.
                if (CustomTransform.IsSystemController(_hwCardType))
                {
                    // The result of HideOtherModules decides, further down, whether the dialog
                    // opens at all.
                    bool boolTree = HideOtherModules(CurDisplayModule.BoxDehumid);
                    // While _isColseDisplayAdjustment is false, a click only sets it to true and
                    // returns without clearing _stripBtLockState. A later click reaches the
                    // dialog.
                    if (!_isColseDisplayAdjustment)
                    {
                        _isColseDisplayAdjustment = true;
                        return;
                    }
                    else
                    {
                        // When HideOtherModules returned false, the lock is released and nothing
                        // is shown.
                        if (boolTree == false)
                        {
                            Interlocked.Exchange(ref _stripBtLockState, 0);
                            return;
                        }

                        #region 协议获取带载风机信息  以方便查看带载风机 并且以comm为单位更新 
                        try
                        {
                            // Each comm entry gets a new ReceiveFromSenderService that overwrites
                            // _dehumidReceiveService, so after the loop the field holds the
                            // service for the last comm enumerated.
                            foreach (var kvp in _proxy.EquipmentTable)
                            {
                                var commName = kvp.Key;
                                _dehumidReceiveService = new ReceiveFromSenderService(_proxy, commName);

                                // The sender count is read through the indexer, which is the same
                                // entry as kvp.Value, and passed to the sender function query.
                                int serialNum = _proxy.EquipmentTable[commName].EquipTypeCount;
                                bool isSupport = _dehumidReceiveService.ReceiveSenderFunList(serialNum);
                                // Results are stored per comm key, updating existing keys and
                                // adding new ones. Entries for comms no longer in the equipment
                                // table stay in IsSupportDehumid.
                                if (IsSupportDehumid.ContainsKey(commName))
                                {
                                    IsSupportDehumid[commName] = isSupport;
                                }
                                else
                                {
                                    IsSupportDehumid.Add(commName, isSupport);
                                }
                            }
                        }
                        catch
                        {
                            Interlocked.Exchange(ref _stripBtLockState, 0);
                            throw;
                        }

                        #endregion

                        // The using block disposes the dialog once ShowDialog returns or the fill
                        // step bails out.
                        using (var frmDehumidComSelect = new Frm_DehumidComSelect(_boxDehumidLangFile, _protocalLangFile))
                        {
                            // Errors while filling the dialog are logged and the dialog is not
                            // opened.
                            try
                            {
                                // The dialog gets the form's own collections by reference, so
                                // changes it makes to them are visible to the form afterwards.
                                frmDehumidComSelect.ServerProxy = _proxy;
                                frmDehumidComSelect.SenderProp = _senderProp;
                                frmDehumidComSelect.SenderPropDict = _sysCOMSenderDict;
                                frmDehumidComSelect.ScanBoardProp = _scanBoardProp;
                                frmDehumidComSelect.LEDDisplayInfo = _ledDisplayInfoList; 
                                frmDehumidComSelect.SenderReduInfoList = _senderReduInfoList;
                                //DeepClone方式使用是因为获取冗余监控数据会改变数据，导致LCT 和监控读配置时状态不一致  单机冗余问题
                                frmDehumidComSelect.SenderModulationInfoList = SerializeHelper.DeepClone(_senderModulationInfoList);
                                frmDehumidComSelect.SenderReduInfoDic = _senderRedundancyDic;

                                // The modulation dictionary is deep-cloned like the list above, so
                                // the dialog works on a private copy while the redundancy
                                // dictionary is shared.
                                frmDehumidComSelect.SenderModulationInfoDic = SerializeHelper.DeepClone(_senderModulationDict);
                                frmDehumidComSelect.IsSupportDehumid = IsSupportDehumid;
                                frmDehumidComSelect.StartPosition = FormStartPosition.CenterParent;

                                frmDehumidComSelect.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                                frmDehumidComSelect.UpdateLanguage(_boxDehumidLangFile, _protocalLangFile);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.RecordErrorInfo(ex);
                                Interlocked.Exchange(ref _stripBtLockState, 0);
                                return;
                            }

                            // The call is modal and blocks until the user closes the dialog.
                            frmDehumidComSelect.ShowDialog(this);
                        }
                    }
                    // The lock is released after the dialog closes, as well as on the failure
                    // paths above.
                    Interlocked.Exchange(ref _stripBtLockState, 0);
                }
            }
            catch (Exception ex)
            {
                LogHelper.RecordErrorInfo(ex);
            }
        }
        #endregion

        #region 设备表过滤
        /// <summary>
        /// XCenter、UServer 过滤设备表，移除不支持的设备
        /// </summary>
        private void UpdateEqumentTable()
        {
            try
            {
                // Filtering needs a proxy with at least one equipment entry, and only QuadV2
                // products are filtered.
                if (_proxy != null && _proxy.EquipmentTable.Count > 0)
                {
                    if (Nova.Lct.Framework.Global.Global.G_ProductType == Lct.Framework.Common.ProductType.QuadV2)
                    {
                        //倒序遍历，便于移除
                        for (int index = _proxy.EquipmentTable.Count; index > 0; index--)
                        {
                            var equipment = _proxy.EquipmentTable.ElementAt(index - 1);
                            // An entry is dropped when its module ID is not in the supported set,
                            // or when its key contains one of these substrings. For example, a key
                            // containing "5201" is removed even with a supported ID.
                            if (!IsSupportUserverDevices(equipment.Value.ModuleID)
                                || equipment.Key.Contains("5200")
                                || equipment.Key.Contains("5201")
                                || equipment.Key.Contains("5202"))
                            {
                                _proxy.EquipmentTable.Remove(equipment.Key);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the removals already made are kept; the rest of the table stays
                // unfiltered.
                SystemLogCtrl.Error($"Xcenter、Userver过滤设备表异常{ex}");
            }
        }

        /// <summary>
        /// 是否为 UServer 支持的设备
        /// </summary>
        /// <param name="moduleID">设备模块ID</param>
        /// <returns></returns>
        private bool IsSupportUserverDevices(uint moduleID)
        {
            // Returns true only for the listed module IDs; every other value, including 0, returns
            // false.
            switch (moduleID)
            {
                case 0x1601:
                case 0x621B:
                case 0x621C:
                case 0x621D:
                case 0x621F:
                case 0x6220:
                case 0x6221:
                case 0x6222:
                case 0x6223:
                case 0x6224:
                case 0x6225:
                case 0x6226:
                case 0x6227:
                case 0x6228:
                case 0x6229:
                case 0x622A:
                case 0x622B:
                case 0x622C:
                case 0x750B:
                case 0x750D:
                case 0x750E:
                case 0x7510:
                case 0x751E:
                case 0xF00122:
                case 0xF00123:
                case 0xF00124:
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region　黑屏休眠
        /// <summary>
        /// 黑屏休眠
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_BlackScreen_Click(object sender, EventArgs e)
        {
            // There are three states. With no form or a disposed one, a new form is built and
            // shown. A hidden form is reused with refreshed font and language. A visible form is
            // restored if minimized and brought to front. Because ShowDialog is modal,
            // HideOtherModules at the end runs only after the dialog closes in the first two
            // cases.
            if (frmBlackScreenSleep == null || frmBlackScreenSleep.IsDisposed)
            {
                frmBlackScreenSleep = new Frm_BlackScreenSleep(_proxy, _allCommPortLedDisplayDic);
                frmBlackScreenSleep.StartPosition = FormStartPosition.CenterParent;
                frmBlackScreenSleep.UpdateFont(_softwareFont);
                frmBlackScreenSleep.UpdateLanguage(_blackScreenSleepLangFile);
                frmBlackScreenSleep.ShowDialog(this);
            }
            else if (!frmBlackScreenSleep.IsDisposed && !frmBlackScreenSleep.Visible)
            {
                frmBlackScreenSleep.StartPosition = FormStartPosition.CenterParent;
                frmBlackScreenSleep.UpdateFont(_softwareFont);
                frmBlackScreenSleep.UpdateLanguage(_blackScreenSleepLangFile);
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
            //隐藏其他设置界面
            HideOtherModules(CurDisplayModule.BlackScreenSleep);
        }
        #endregion

        #region 热补偿
        /// <summary>
        ///  热补偿
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_ThermalCompensation_Click(object sender, EventArgs e)
        {
            // A fresh dialog is built on each click and disposed when closed. ShowDialog is called
            // without an owner here, unlike the other dialogs.
            using (ThermalCompensation.Frm_ThermalCompensation formDialog = new ThermalCompensation.Frm_ThermalCompensation())
            {
                formDialog.UpdateLanguage(_frmMainLangFile, _proHDLangFile);
                formDialog.LEDDisplayInfo = _ledDisplayInfoList;
                formDialog.ServerProxy = _proxy;
                formDialog.AllCommPortLedDisplayDic = AllCommPortLedDisplayDic;
                formDialog.StartPosition = FormStartPosition.CenterParent;
                formDialog.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// 测试工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_TestToolSet_Click(object sender, EventArgs e)
        {
            // Each click builds a new modal test tool dialog, which is disposed when it closes.
            using (Frm_TestToolSet formDialog = new Frm_TestToolSet())
            {
                formDialog.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
                formDialog.StartPosition = FormStartPosition.CenterParent;
                formDialog.ShowDialog(this);
            }
        }

        #region 查看日志
        /// <summary>
        /// 查看日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_logExport_Click(object sender, EventArgs e)
        {
            // Logs are exported from the "SyveTra 2012\Config\LogInfo" folder under the user's
            // roaming application data.
            string SrcDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SyveTra 2012\\Config\\LogInfo");
            using (FolderBrowserDialog fdialog = new FolderBrowserDialog())
            {
                //设置选择文件夹路径，开始是桌面
                fdialog.RootFolder = Environment.SpecialFolder.Desktop;
                //设置选择文件夹对话框中的 新建文件夹 按钮是否可用
                fdialog.ShowNewFolderButton = true;
                // Cancelling the folder picker ends the export silently.
                if (fdialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (string.IsNullOrEmpty(fdialog.SelectedPath))
                {
                    string Tips = CustomTransform.GetLanguageStringDefault("FolderPathCannotNull", _hsLangTable, "文件夹路径不能为空");
                    ShowCustomMessageBox(this.ParentForm, Tips, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                    return;
                }
                string DestDir = fdialog.SelectedPath;
                // When the log folder does not exist, the export does nothing and shows no
                // message.
                if (!Directory.Exists(SrcDir))
                {
                    return;
                }
                // The whole tree is copied into the chosen folder.
                GetFilesAndDirs(SrcDir, DestDir);
            }
        }

        /// <summary>
        /// 递归获取文件
        /// </summary>
        /// <param name="SrcDir"></param>
        /// <param name="DestDir"></param>
        private void GetFilesAndDirs(string SrcDir, string DestDir)
        {
            //判断目标目录是否存在如果不存在则新建
            if (!Directory.Exists(DestDir))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(DestDir);
            }
            //得到源目录的文件列表
            string[] fileList = Directory.GetFiles(SrcDir);
            //遍历文件列表

            string _destFile;
            FileInfo file;
            foreach (var filePath in fileList)
            {
                file = new FileInfo(filePath);
                _destFile = Path.Combine(DestDir, file.Name);

                // Overwrite is true, so exporting again into the same folder replaces same-named
                // files.
                File.Copy(filePath, _destFile, true);
            }
            string[] dirs = Directory.GetDirectories(SrcDir);
            foreach (var dir in dirs)
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(dir);
                string path = Path.Combine(DestDir, directoryInfo.Name);
                // Recursion mirrors each subfolder under the destination. For example,
                // LogInfo\A\x.log is copied to Dest\A\x.log. The trailing separators added here
                // are accepted by Path.Combine and the Directory calls.
                GetFilesAndDirs(dir + "\\", path + "\\");
            }
        }
        #endregion
        #region DHCP开启
        private void SetDHCP()
        {
            //先判断是否已经满足打开条件【IsOpenDHCP=True并且转发器正常连接】
            if (Nova.Lct.Framework.Common.Config.Config.GetSetting("IsOpenDHCP") != "" && Convert.ToInt16(Nova.Lct.Framework.Common.Config.Config.GetSetting("IsOpenDHCP")) == 1)
            {
                // The empty check keeps Convert.ToInt16 from seeing an empty string. Only a value
                // of 1 starts tracking, and a non-numeric value throws here on the calling thread.
                Task.Factory.StartNew(() =>
                {
                    // The tracker is created and started on a thread-pool task, so the caller does
                    // not wait. netChangeTracker is assigned from that task.
                    netChangeTracker = new NetworkInterfaceChangeTracker();
                    netChangeTracker.StartTracking();
                });
            }
        }
        #endregion

        #region 释放所有资源函数
        /// <summary>
        /// 释放所有资源函数
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on the disposing path.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The location handler is called directly with null sender and args on every Dispose
            // call, whether disposing is true or false.
            FormMain_LocationUpdateChanged(null, null);

            base.Dispose(disposing);
            // The data engine service is stopped after base.Dispose has run.
            DataEngine.StopService();
        }
        #endregion
        #endregion
    }
}
