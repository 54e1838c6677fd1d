/*
 * Drives the main window's screen-configuration dialogs, several tool dialogs, a timer-driven poll
 * that reads scan board counts per network port from the sending card, background upgrade checks
 * and replacement of pending files. The quick and advanced configuration dialogs pass data back
 * and forth through shared fields such as _scanBoardProp, _quickScreenConfig and _ledScreenConfig.
 * The advanced dialog is filled from the quick one, and the quick one is rebuilt from the advanced
 * one. In the count poll, a write command arms each round, later timer ticks send reads, and each
 * successful read is parsed into the port grid before the write is sent again. Upgrade checks run
 * an external upgrader on a thread-pool timer and show a marker on two menu items based on the
 * result file it leaves behind.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;

using System.Xml.Serialization;
using Helpers;
using KT8RelaySwitch;
using LightspotCorrectionTool;
using LSFollow;
using LSFollow.CommandHelper;
using ModuleColorCorrect.Common;
using Nova.Drawing.FontAdjuster;
using Nova.Equipment.Protocol.ProtocolEnum;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.FuncCard.Management;
using Nova.GigabitController.Properties;
using Nova.GigabitController.StateSetting;
using Nova.IO.Port;
using SyveTra.GigabitSystem.BlackScreenSleep;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.DHCPServer;
using SyveTra.GigabitSystem.EDIDGenerator;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWPointDetect;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.LoginModule;
using SyveTra.GigabitSystem.LoginModule.CommServiceHost;
using SyveTra.GigabitSystem.LoginModule.CommServiceHost.DataParse;
using SyveTra.GigabitSystem.LoginModule.CommServiceHost.Login;
using SyveTra.GigabitSystem.LoginModule.CommServiceHost.Service;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.MonitorErrDisplay;
using SyveTra.GigabitSystem.PicturePrestore;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.SerialPortMatch;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UpgradeCabinetModule;
using SyveTra.GigabitSystem.UserTest;
using SyveTra.Message.Client;
using Nova.Monitoring;
using Nova.Net.Mail;
using Nova.Windows.Forms;
using SyveTraFrameworkCommon;
using SyveTra.DisplayMethod;
using PMMessage;
using PMMessage.AsyncDeviceLogin;
using PMMessage.Attachment;
using PMMessage.MonitorMessage;
using ImageQualityServerClient;
using ImagequalityEngine;
using SyveTra.GigabitSystem.DataClass;
using Emulator.Logger;
using Emulator.Config.LedScreenConfig;
using Nova.Monitoring.Common;
using Nova.Control;
using System.Configuration;
using Nova.Lct.Framework.Global;
using Lct212;
using Nova.Lct.Framework.Common.Language;
using SyveTra.GigabitSystem.LoginModule.View;
using SyveTra;
using SyveTra.GigabitSystem.LoginModule.CommunicationModule.HttpService.Response;
using SyveTra.GigabitSystem.UI.Event;
using SyveTra.GigabitSystem.UI.Event.EventArgs;
using Nova.Lct.Framework.Common.Permission;

namespace Nova.GigabitController
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class FormMain : Form, Common.ILCTFunctionForm
    {
        /// <summary>
        /// 创建配屏对话框
        /// </summary>
        /// <param name="ledDisplayInfoList">屏体信息</param>
        /// <param name="senderReduList">冗余参数</param>
        /// <param name="selectPortName">串口名</param>
        /// <param name="scanBoardVersionInfo">固件版本信息</param>
        /// <param name="isAsynchronous"></param>
        private void CreateQuickScreenConfigDialog(List<ILEDDisplayInfo> ledDisplayInfoList, List<SenderRedundancyInfo> senderReduList, string selectPortName, ScanBoardProgramVersion scanBoardVersionInfo,bool isAsynchronous)
        {
            // Builds a fresh quick-configuration dialog from the shared proxy, card properties,
            // cabinet database and program config. The previous instance is not disposed here, so
            // ShowQuickConfigUI disposes it before calling this.
            _quickScreenConfig = new Frm_SmartConfigScreen(_proxy, _senderProp, _scanBoardProp, _moduleCabinetDB, _chipInherentPropertyDict,
                _hwCardType, selectPortName, _programConfig, isAsynchronous);

            // Language and font are applied before data is assigned. The two event hookups re-show
            // the message form when the dialog's visibility changes and switch to the advanced
            // dialog when the dialog asks for it.
            _quickScreenConfig.UpdateLanguage(_ledScreenConfigLangFile, _protocalLangFile);
            _quickScreenConfig.UpdateFont(_softwareFont);
            _quickScreenConfig.SenderReduInfoList = senderReduList;
            _quickScreenConfig.LEDDisplayInfo = ledDisplayInfoList;
            _quickScreenConfig.ScanBoardVersionInfo = scanBoardVersionInfo;      
            _quickScreenConfig.VisibleChanged += OnReShowMessageForm;
            _quickScreenConfig.EnterAdvancedConfigModeEvent += OnEnterAdvancedMode;

        }

        /// <summary>
        /// 快速配屏界面触发高级界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnEnterAdvancedMode(object sender, EnterAdvancedConfigModeEventArgs args)
        {
            // Scan board properties and firmware info are taken from the event only when the
            // configuration file loaded successfully; otherwise the advanced dialog opens with the
            // values already held.
            if (args.IsLoadConfigFileSuccess)
            {
                _scanBoardProp = args.ScanBoardProp;
                _scanBoardVersionInfo = args.ScanBoardVersionInfo;
            }
            ShowAdvancedConfigUI();
        }
        /// <summary>
        /// 显示大屏高级界面
        /// </summary>
        private void ShowAdvancedConfigUI()
        {
            // Only system controllers get the advanced screen dialog. The NVF1 card type gets a
            // TV-card dialog instead, and other card types do nothing here.
            if (CustomTransform.IsSystemController(_hwCardType))
            {
                // For this one card type, the field rate is forced to 60 and the graphics width
                // and height to ushort.MaxValue (65535) before the dialog reads these shared
                // objects.
                if ((int)_hwCardType == 12545)
                {
                    _senderProp.FieldRate = (float)60;
                    _graphicsDVIPortInfo.GraphicsWidth = ushort.MaxValue;
                    _graphicsDVIPortInfo.GraphicsHeight = ushort.MaxValue;
                }
                // The communication message form is hidden while the advanced dialog is shown, and
                // _bShowMessageForm records that it was visible.
                if (_commuMessageForm.Visible)
                {
                    _bShowMessageForm = true;
                    _commuMessageForm.Hide();
                }

                // The advanced dialog is created lazily from the quick dialog's displays, port and
                // redundancy list. This reads _quickScreenConfig directly, so the quick dialog
                // must exist before advanced mode is entered.
                if (_ledScreenConfig == null || _ledScreenConfig.IsDisposed)
                {
                    CreateScreenConfigDialog(_quickScreenConfig.LEDDisplayInfo, _quickScreenConfig.SelectedPortName, _quickScreenConfig.SenderReduInfoList,false);
                }

                // Data is pushed into the dialog only when it is hidden or when the quick dialog's
                // selected port differs from the one it holds. An already visible dialog on the
                // same port is only restored and raised, keeping its current state.
                if (!_ledScreenConfig.Visible 
                    ||_ledScreenConfig.SelectedPortName != _quickScreenConfig.SelectedPortName)
                {
                    _ledScreenConfig.SelectedPortName = _quickScreenConfig.SelectedPortName;
                    _ledScreenConfig.SenderModulationInfoList = _senderModulationInfoList;
                    //拼接通讯口获得所有屏体的方法
                    if (_allCommPortLedDisplayDic.ContainsKey(_quickScreenConfig.SelectedPortName))
                    {
                        // Displays collected across all joined communication ports for this port
                        // name take priority over the quick dialog's own list.
                        _ledScreenConfig.LEDDisplayInfo = _allCommPortLedDisplayDic[_quickScreenConfig.SelectedPortName];
                    }
                    else
                    {
                        _ledScreenConfig.LEDDisplayInfo = _quickScreenConfig.LEDDisplayInfo;
                    }
                    _ledScreenConfig.HWCardType = _quickScreenConfig.HWCardType;
                    _ledScreenConfig.SenderReduInfoList = _senderReduInfoList;
                    _ledScreenConfig.ScanBoardProp = _scanBoardProp;
                    // ModalID is stamped with the current card type on the shared sender property
                    // object before that object is handed to the dialog.
                    _senderProp.ModalID = (int)_hwCardType;
                    _ledScreenConfig.SenderProp = _senderProp;
                    _ledScreenConfig.ModuleCabinetDB = _moduleCabinetDB;
                    _ledScreenConfig.GraphicsDVIInfo = _graphicsDVIPortInfo;
                    _ledScreenConfig.CurUserLoginType = _userLoginInfo.UserLoginType;
                    _ledScreenConfig.SaveDataToHW = _saveDataToHWInfo;
                    _ledScreenConfig.IsDemoMode = _isNoHardware;
                    _ledScreenConfig.IsTestMode = _isDemoMode;
                    _ledScreenConfig.ScanBoardInfo = _scanBoardVersionInfo;

                    // The asynchronous flag comes from the module ID of the equipment on the
                    // selected port. An empty port name, or any exception during the lookup, sets
                    // it false. A port missing from the equipment table leaves the flag at its
                    // previous value.
                    if (!string.IsNullOrEmpty(_quickScreenConfig.SelectedPortName))
                    {
                        try
                        {
                            if (_quickScreenConfig.ServerProxy.EquipmentTable.ContainsKey(_quickScreenConfig.SelectedPortName))
                            {
                                if (HardwareInfo.HardwareInfoList.IsAsynchronous((int)_quickScreenConfig.ServerProxy.EquipmentTable[_quickScreenConfig.SelectedPortName].ModuleID))//异步发送卡
                                {
                                    _ledScreenConfig.isTheAsynchronous = true;
                                }
                                else
                                {
                                    _ledScreenConfig.isTheAsynchronous = false;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            SystemLogCtrl.Error("Exception" + ex.Message + ":" + ex.StackTrace);
                            _ledScreenConfig.isTheAsynchronous = false; //设置为false

                        }
                    }
                    else
                    {
                        _ledScreenConfig.isTheAsynchronous = false;//设置为false
                    }

                    // isRefreshForm is raised only on this refresh path, after the dialog is
                    // centered; the restore path below never sets it.
                    _ledScreenConfig.SetQuickConfigButtonVisible(true);
                    SetChildFrmShowCenter(this, _ledScreenConfig);
                    _ledScreenConfig.isRefreshForm = true;
                }
                else
                {
                    if (_ledScreenConfig.WindowState == FormWindowState.Minimized)
                    {
                        _ledScreenConfig.WindowState = FormWindowState.Normal;
                    }

                    _ledScreenConfig.BringToFront();
                }
                // Runs on both the refresh and the restore path, so the selected tab is updated
                // every time advanced mode is entered.
                _ledScreenConfig.UpdateLEDScreenConfigSelectedTab();
            }
            else if ((int)_hwCardType == (int)NSCardType.NVF1)
            {
                // The TV-card dialog needs exactly one display, and it must be a
                // ComplexLEDDisplayInfo. A null list, zero or several displays, or another display
                // type shows a warning instead.
                if (_ledDisplayInfoList == null || _ledDisplayInfoList.Count != 1 || _ledDisplayInfoList[0] as ComplexLEDDisplayInfo == null)
                {
                    string tmp = string.Empty;
                    // Falls back to a built-in Chinese text when the language table has no entry
                    // for this key.
                    if (!CustomTransform.GetLanguageString("TVCardScreenInfoError", _hsLangTable, out tmp))
                        tmp = "电视卡屏体信息不正确！";
                    CustomMessageBox.ShowCustomMessageBox(this, tmp, "",
                           MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                else
                {
                    // The TV dialog is modal and is disposed when it closes. It receives
                    // _selectedPortName, not the quick dialog's selected port.
                    using (Frm_TVScreenConfig frm = new Frm_TVScreenConfig(_selectedPortName, _proxy, _ledDisplayInfoList[0] as ComplexLEDDisplayInfo, _chipInherentPropertyDict, 60))
                    {
                        frm.ShowDialog();
                    }
                }

            }
        }

        /// <summary>
        /// 大屏高级界面做完箱体智能配置触发到快速配屏界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="scanBoard">扫描板属性</param>
        private void OnReturnToQuickConfigScreenMode(object sender, ScanBoardProperty scanBoard)
        {
            //箱体智能配置修改了scanBoardProperty参数，需要从BoxWizardport类取出
            if (scanBoard != null)
                _scanBoardProp = (ScanBoardProperty)scanBoard.Clone();
            // A null argument leaves the current scan board properties unchanged; otherwise the
            // stored value is the result of Clone(), not the advanced dialog's instance. The quick
            // dialog is then rebuilt from the advanced dialog's data.
            ShowQuickConfigUI();
        }

        /// <summary>
        /// 显示快速配屏界面
        /// </summary>
        private void ShowQuickConfigUI()
        {
            // Interlocked.Exchange sets the guard to 1 and returns its old value, so only a call
            // that finds it at 0 proceeds. A call arriving while another is inside this block is
            // ignored silently.
            if (CustomTransform.IsSystemController(_hwCardType)
                && Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                // Other modules are hidden first. Then the old quick dialog is disposed and
                // replaced by one built from the advanced dialog's displays, redundancy list, port
                // and firmware info, always with the asynchronous flag false. _ledScreenConfig
                // must therefore be non-null here.
                HideOtherModules(CurDisplayModule.QuickScreenConfig);

                if (_quickScreenConfig != null && !_quickScreenConfig.IsDisposed)
                {
                    _quickScreenConfig.Dispose();
                }
                CreateQuickScreenConfigDialog(_ledScreenConfig.LEDDisplayInfo, _ledScreenConfig.SenderReduInfoList, _ledScreenConfig.SelectedPortName, _ledScreenConfig.ScanBoardInfo
                    ,false);

                if (_quickScreenConfig.WindowState == FormWindowState.Minimized)
                {
                    _quickScreenConfig.WindowState = FormWindowState.Normal;
                }

                _quickScreenConfig.BringToFront();
                SetChildFrmShowCenter(this, _quickScreenConfig);
                // Releases the guard so that later calls can rebuild the quick dialog again.
                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        /// <summary>
        /// 读取发送卡状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 点击读取发送卡状态，弹出状态设置界面
        private void EquiSetToolStripMenuItem_Click(object sender, EventArgs e)
        {           
            // This handler and the two tool handlers below follow one pattern. Each builds its
            // dialog around the shared proxy, applies the software font and main-window language,
            // and shows it modally, centered on screen. The using block disposes the dialog once
            // it closes.
            using (SenderStateForm frmStateSet = new SenderStateForm(_proxy))
            {
                frmStateSet.UpdateFont(_softwareFont);
                frmStateSet.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
                frmStateSet.ShowInTaskbar = false;
                frmStateSet.StartPosition = FormStartPosition.CenterScreen;
                frmStateSet.ShowDialog(this);
            }
        }

        /// <summary>
        /// 点击灯光工具栏刷新灯光打开对应窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (LightForm lightFrm = new LightForm(_proxy))
            {
                lightFrm.UpdateFont(_softwareFont);
                lightFrm.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
                lightFrm.ShowInTaskbar = false;
                lightFrm.StartPosition = FormStartPosition.CenterScreen;
                lightFrm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 更改灯光菜单是否可见
        /// </summary>
        private void VisbleLightTool()
        {
            // Visibility may be updated from a non-UI thread. In that case the call is re-run
            // synchronously on the UI thread through Invoke, where InvokeRequired is false.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { VisbleLightTool(); }));
            }
            else
            {
                LightToolStripMenuItem.Visible = isVisbleLightToolStripMenuItem();
            }

        }

        /// <summary>
        /// 点击灯光工具栏校正阈值打开对应窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThresholdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ThresholdtForm thresholdForm = new ThresholdtForm(_proxy))
            {
                thresholdForm.UpdateFont(_softwareFont);
                thresholdForm.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
                thresholdForm.ShowInTaskbar = false;
                thresholdForm.StartPosition = FormStartPosition.CenterScreen;
                thresholdForm.ShowDialog(this);
            }
        }



        /// <summary>
        /// 自动刷新网口数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerRefrshScanCard_Tick(object sender, EventArgs e)
        {
            // The ticks form a cycle. When the previous round has finished, the count restarts at
            // 1 and the write command is sent. On later ticks, reads are sent until
            // CurrentRefreshCount passes AutoRefreshMaxCount; then the round ends and the next
            // tick writes again.
            if (!AutoRefreshIsFinish)
            {//表示还在自动刷新的过程中.
                // Example with AutoRefreshMaxCount 3: the write tick sets the count to 1, and
                // reads go out while the count is 1, 2 and 3. The tick that sees 4 ends the round
                // and resets the count to 0, and the increment below then leaves it at 1.
                if (CurrentRefreshCount <= AutoRefreshMaxCount)//未超过最大次数时仍然读取,别的时候不再.
                {
                    ReadScanerCountOfSenderCard();
                }
                else
                {
                    AutoRefreshIsFinish = true;
                    CurrentRefreshCount = 0;
                }

                // Runs after both branches above, so the count is incremented even on the tick
                // that ends the round.
                CurrentRefreshCount++;
            }
            else
            {
                AutoRefreshIsFinish = false;//置为false,表示内部状态.
                CurrentRefreshCount = 1;
                WriteSenderCardToGetScanerCount();
            }
        }

        /// <summary>
        /// 写主接收卡获取扫描口数量控制命令
        /// </summary>
        public void WriteSenderCardToGetScanerCount()
        {
            // Without a default port no command is sent, and the refresh state stays as the tick
            // left it.
            if (string.IsNullOrEmpty(SelectedPortNameDefault))
            {
                SystemLogCtrl.Info("未配置默认选中串口，不发送获取网口数量指令");
                return;
            }

            // The completion is routed to CompleteRequestDealing2. A failed write ends the round
            // there; a successful one only arms the reads that later ticks send.
            PackageRequestWriteData request = TGProtocolParser.WriteSenderCardToGetScanerCount(
                SelectedPortNameDefault, 0, 0, 255, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                WriteSenderCardToGetScanerCountTag, false, null, CompleteRequestDealing2);

            if (Proxy != null)
            {
                Proxy.SendRequestWriteData(request);
            }
            else
                SystemLogCtrl.Info("代理为空，不发送获取网口数量指令");
        }

        /// <summary>
        /// 获取发送卡的扫描板数量
        /// </summary>
        public void ReadScanerCountOfSenderCard()
        {
            if (string.IsNullOrEmpty(SelectedPortNameDefault))
            {
                SystemLogCtrl.Info("未配置默认选中串口，不发送获取网口数量指令");
                return;
            }

            // The read uses the same completion handler. Its reply carries the per-port scan board
            // counts that RequestComplete2 parses.
            PackageRequestReadData request = TGProtocolParser.ReadScanerCountOfSenderCard(SelectedPortNameDefault,
                0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                ReadScanerCountOfSenderCardTag, null, CompleteRequestDealing2);

            if (Proxy != null)
            {
                Proxy.SendRequestReadData(request);
            }
            else
                SystemLogCtrl.Info("代理为空，不发送获取网口数量指令");

        }

        private void CompleteRequestDealing2(object sender, CompletePackageRequestEventArgs e)
        {
            // Protocol completions can arrive on another thread, so the handler re-enters itself
            // on the UI thread through Invoke. If Invoke throws, for example because the window
            // handle no longer exists, the result is dropped.
            if (this.InvokeRequired) //需要切换线程
            {
                try
                {
                    CompletePackageRequestEventHandler dgt = new CompletePackageRequestEventHandler(CompleteRequestDealing2);
                    this.Invoke(dgt, sender, e);
                }
                catch
                {
                    // ignored
                }

                return;
            }
            // A completion without a request object is ignored.
            if (e.Request != null)
            {
                String strTag = e.Request.Tag;
                RequestComplete2(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, strTag, e.Request);
            }
        }


        private void RequestComplete2(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            // A failed acknowledgement, communication or packaging result, for either the write or
            // the read, ends the current round and resets the count. The next timer tick then
            // starts over with a write.
            if (ackType != AckResults.OK || comRes != CommResults.OK || packageRes != PackageResults.OK)
            {
                AutoRefreshIsFinish = true;
                CurrentRefreshCount = 0;
                return;
            }

            // Only completions tagged with this literal are parsed; a successful write completion
            // needs no further handling.
            if (strTag == "ReadScanerCountOfSenderCard")
            {
                PackageRequestReadData packData = (PackageRequestReadData)pack;
                byte[] dataArray = packData?.Data;
                if (packData == null || dataArray == null)
                {
                    return;
                }
                // A reply whose first byte is not 0x02 is ignored, leaving the previous port list
                // and the refresh state unchanged.
                if (dataArray[0] != 0x02)
                {
                    return;
                }
                //设置网口统计
                int j = 1; int portNum = 1; bool isPort = true;
                // After the first byte, the reply is a series of port records ended by 0xFF. A
                // nonzero marker byte starts a saved port and is followed by two count bytes. A
                // 0x00 marker skips three bytes without producing a record. The port number
                // advances by one for every marker, whether saved or not.
                _portListInfo = new List<EquipmentStateInfo>();
                EquipmentStateInfo tmp = null;
                while (j < dataArray.Length)
                {
                    if (dataArray[j] == 0xFF)//结束
                    {
                        break;
                    }

                    if (isPort)
                    {
                        if (dataArray[j] == 0x00)//0x00没有发送卡仅方便拼接,不会保存
                        {
                            tmp = null;//没有发送卡仅方便拼接,不会保存
                            j = j + 3;
                            portNum++;
                        }
                        else
                        {
                            // Every saved port is assigned sender index 1.
                            tmp = new EquipmentStateInfo
                            {
                                PortIndex = portNum,
                                SenderIndex =  1//默认为第一张发送卡,现在统一为发送卡
                            };


                            isPort = false;
                            j++; portNum++;
                        }
                        continue;
                    }

                    // BitConverter reads the two bytes in the machine's byte order (low byte first
                    // on little-endian hardware). Example: the reply 02 01 05 00 00 00 00 FF
                    // yields one record, port 1 with 5 scan boards; port 2 is skipped and parsing
                    // stops at FF. The reply must end with 0xFF, because a record cut off mid-way
                    // indexes past the array.
                    var array = new List<byte> { dataArray[j], dataArray[j + 1] };
                    var tmpNum = BitConverter.ToInt16(array.ToArray(), 0);
                    tmp.ScandBordCount = tmpNum;//添加扫描板信息
                    _portListInfo.Add(tmp);
                    isPort = true;
                    tmp = null;
                    j = j + 2;
                }

                // A successful parse timestamps the refresh, resets the count and fills the grid
                // if it is open. The write is then re-sent immediately, so polling continues
                // without waiting for the round limit.
                LastAutoRefreshScanCardFinishDate = DateTime.Now;
                CurrentRefreshCount = 0;

                if (_frm_ComplexScanBoardList != null)
                {
                        _frm_ComplexScanBoardList.InitGridData(_portListInfo, LastAutoRefreshScanCardFinishDate);
                }
                WriteSenderCardToGetScanerCount();
            }
        }

        /// <summary>
        /// 检查版本
        /// </summary>
        private void CheckVersionTimer()
        {
            //以定时器方式使用自动升级程序
            int waitTime = GetOnlineUpgradeWaitTime();

            // The upgrader's result file is deleted before scheduling, so a stale answer from an
            // earlier run cannot show the update marker.
            string _checkUpdateInfo = null;
            string softDir = null;
            _checkUpdateInfo = ConstValue.CONFIG_FOLDER + "UpgradeInfo.txt";
            if (File.Exists(_checkUpdateInfo))
            {
                File.Delete(_checkUpdateInfo);
            }

            //加载之前隐藏升级图标
            DisplayIsUpdateInfo(toolStripMenuItem_help, false);
            // Both markers start hidden until the first check completes.
            DisplayIsUpdateInfo(ToolStripMenuItem_AutoUpdate, false);
            //自动升级应用程序
            System.Threading.Timer timer = null;
            // A thread-pool timer first fires after REGISTER_TO_SERVER_INTERVAL and then every
            // waitTime milliseconds. The callback pauses the timer with Change(-1, -1) so that
            // checks do not overlap while it blocks, and re-arms it at the end.
            timer = new System.Threading.Timer(obj =>
            {
                timer?.Change(-1, -1);
                if (File.Exists(_checkUpdateInfo))
                {
                    File.Delete(_checkUpdateInfo);
                }
                // The upgrader is started with mode 1, the product name, the product version, and
                // 1 on the inner test network or 2 otherwise.
                softDir = Path.Combine(Application.StartupPath, "AutoUpgrade\\AutoUpgrade.exe");
                //参数设定

                //内外网环境是否有单独的版本升级连接
                int isInnerNet = (Global.IsInnerTest() ? 1 : 2);
                string tmpParamter = String.Format("1 {0} {1} {2}", ConstValue._productName, ConstValue._productVersion, isInnerNet);
                Global.StartProcess(softDir, tmpParamter, true);
                // A fixed two-second wait precedes the check for the result file. If the file has
                // not appeared by then, the markers stay hidden until the next check.
                Thread.Sleep(2000);
                if (File.Exists(_checkUpdateInfo))
                {
                    using (var sr = new StreamReader(_checkUpdateInfo))
                    {
                        string isNewer = null;
                        isNewer = sr.ReadLine();
                        // Only a first line equal to TRUE, ignoring case, shows the yellow marker.
                        // Any other text, or an empty file, hides it.
                        if (isNewer != null && isNewer.ToUpper() == "TRUE")
                        {
                            //存在，需要升级
                            DisplayIsUpdateInfo(toolStripMenuItem_help, true);
                            DisplayIsUpdateInfo(ToolStripMenuItem_AutoUpdate, true);
                        }
                        else
                        {
                            //不需要升级不显示
                            DisplayIsUpdateInfo(toolStripMenuItem_help, false);
                            DisplayIsUpdateInfo(ToolStripMenuItem_AutoUpdate, false);

                        }
                    }
                }
                else
                {
                    //不需要升级不显示
                    DisplayIsUpdateInfo(toolStripMenuItem_help, false);
                    DisplayIsUpdateInfo(ToolStripMenuItem_AutoUpdate, false);
                }


                // Re-arming uses the configured interval for both the due time and the period.
                timer?.Change(waitTime, waitTime);
            }, null, REGISTER_TO_SERVER_INTERVAL, waitTime);
        }

        private int GetOnlineUpgradeWaitTime()
        {
            // The default is 20 minutes, 20 × 60 × 1000 = 1,200,000 ms. The BackDetectOnlineTime
            // app setting, given in minutes, replaces it when it parses as an integer, so "5"
            // yields 300,000 ms. A missing key, an unparsable value or any exception keeps the
            // default.
            int defaultTime = 20 * 60 * 1000;
            try
            {
                int onlineUpgradeTime;
                if (ConfigurationManager.AppSettings.AllKeys.Contains("BackDetectOnlineTime"))
                {
                    if (int.TryParse(ConfigurationManager.AppSettings["BackDetectOnlineTime"].ToString(), out onlineUpgradeTime))
                    {
                        defaultTime = onlineUpgradeTime * 60 * 1000;
                    }
                }
                return defaultTime;
            }
            catch (Exception)
            {
                return defaultTime;
            }
        }

        /// <summary>
        /// 显示是否升级
        /// </summary>
        /// <param name="tool"></param>
        /// <param name="isUpdateInfo"></param>
        private void DisplayIsUpdateInfo(ToolStripMenuItem tool, bool isUpdateInfo)
        {
            // The marker image is set or cleared on the UI thread, going through Invoke when
            // called from the timer's thread-pool thread.
            if (isUpdateInfo)
            {
                if (!this.InvokeRequired)
                {
                    tool.Image = (Image)Resources.littleYellowPoint;
                }
                else
                {
                    this.Invoke(new Action(() =>
                    {
                        {
                            tool.Image = (Image)Resources.littleYellowPoint;
                        }
                    }));
                }
            }
            else
            {
                if (!this.InvokeRequired)
                {
                    tool.Image = null;
                }
                else
                {
                    this.Invoke(new Action(() =>
                    {
                        {
                            tool.Image = null;
                        }
                    }));
                }
            }
        }

        /// <summary>
        /// 升级dll方法
        /// </summary>
        private void UpdateDll()
        {
            // Every *.rep file under the application base directory, searched recursively, is
            // copied over the file with the same name minus that extension, e.g. Foo.dll.rep onto
            // Foo.dll. The .rep file is deleted only after a successful copy, so a failed copy
            // leaves it for a later run. Replace removes every ".rep" in the name, not only the
            // trailing one.
            List<string> repFiles = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.rep", SearchOption.AllDirectories).ToList();
            if ((repFiles.Count > 0) || (repFiles != null))
            {
                foreach (string repFile in repFiles)
                {
                    string normalFile = Path.Combine(Path.GetDirectoryName(repFile), Path.GetFileName(repFile).Replace(".rep", ""));
                    bool result = CopyFile(repFile, normalFile);
                    if (result && File.Exists(repFile))
                    {
                        File.Delete(repFile);
                    }
                }
            }
        }

        /// <summary>
        /// 遍历文件夹及其子文件夹，获取匹配的文件
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="patterns"></param>
        /// <returns></returns>
        static List<string> GetFiles(string directory, string[] patterns)
        {
            // In each directory, patterns are applied one after another before recursing into
            // subdirectories. A file matching two patterns is therefore listed twice, and a
            // parent's files come before its children's.
            List<string> files = new List<string>();

            foreach (string pattern in patterns)
            {
                foreach (string file in Directory.GetFiles(directory, pattern))
                {
                    files.Add(file);
                }
            }

            foreach (string subdirectory in Directory.GetDirectories(directory))
            {
                files.AddRange(GetFiles(subdirectory, patterns));
            }

            return files;
        }


        /// <summary>
        /// copy文件
        /// </summary>
        /// <param name="path1">源文件路径</param>
        /// <param name="path2">指定路径</param>
        /// <returns></returns>
        public bool CopyFile(string path1, string path2)
        {
            try
            {
                // Returns false and logs when the source is missing or an IOException occurs; an
                // existing destination is overwritten. Other exception types, such as
                // UnauthorizedAccessException, propagate to the caller.
                FileInfo file1 = new FileInfo(path1);
                FileInfo file2 = new FileInfo(path2);

                if (!File.Exists(path1))
                {
                    SystemLogCtrl.Info("要拷贝的文件不存在：" + path1);
                    return false;
                }
                file1.CopyTo(path2, true);
            }
            catch (System.IO.IOException ex)
            {
                SystemLogCtrl.Error(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Starts the upgrader in mode 2 with the product name and version, without the network
        /// argument that the timed check passes.
        /// </summary>
        private void ToolStripMenuItem_GreenUpdate_Click(object sender, EventArgs e)
        {
            //绿色升级 
            Global.StartProcess(Path.Combine(Application.StartupPath, "AutoUpgrade\\AutoUpgrade.exe"), "2 " + ConstValue._productName + " " + ConstValue._productVersion, false);
        }



        #region 卸载服务
        private void UninstallService()
        {
            String filepath = Application.StartupPath + @"\SwitchTools\Config\Config.xml";
            if (File.Exists(filepath))
            {
                List<Nova.Lct.Framework.Common.ProcDectConfig> ProcDectConfigs = Nova.Lct.Framework.Common.Helper.XmlHelper.GetAllLeafNode(filepath);
                Process[] Processarray = Process.GetProcesses();
                List<string> ProcessDectects = new List<string>();

                foreach (Nova.Lct.Framework.Common.ProcDectConfig ProcDectConfig in ProcDectConfigs)
                {
                    foreach (Process Pro in Processarray)
                    {
                        if (ProcDectConfig.ProcessName == Pro.ProcessName)
                        {
                            string CurrentVer = ProcDectConfig.Version;
                            string Version = "";
                            foreach (char c in CurrentVer)
                            {
                                if (c >= '0' && c <= '9')
                                    Version += c.ToString();
                            }
                            string CopyrightFilePath = "";
                            if (Pro.ProcessName == "NovaMonitorManager")
                            {
                                CopyrightFilePath = Application.StartupPath + @"\Resource\CopyRight.xml";
                            }
                            else
                            {
                                CopyrightFilePath = System.IO.Directory.GetParent(Pro.MainModule.FileName) + @"\Resource\CopyRight.xml";
                            }
                            List<Nova.Lct.Framework.Common.CopyRightConfig> copyRightConfigs = Nova.Lct.Framework.Common.Helper.XmlHelper.GetCopyRightVersion(CopyrightFilePath);
                            string CopyrightVE = "";
                            foreach (var copyrightVersion in copyRightConfigs)
                            {
                                CurrentVer = copyrightVersion.Version;
                                foreach (char c in CurrentVer)
                                {
                                    if (c >= '0' && c <= '9')
                                        CopyrightVE += c.ToString();
                                }
                            }
                            if (string.IsNullOrEmpty(CopyrightVE))
                                continue;
                            int intVE = Int32.Parse(CopyrightVE);
                            int intVersion = Int32.Parse(Version);
                            if (intVE - intVersion >= 0)
                            {
                                ProcessDectects.Add(Pro.ProcessName);
                                // After a match, the search over running processes stops for this
                                // config entry; the remaining config entries are still checked.
                                break;
                            }
                        }
                    }
                }
                if (ProcessDectects.Count == 0)
                {
                    Nova.Lct.Framework.Common.CommonHelper.ExecBatch(Application.StartupPath + @"\SwitchTools\卸载脚本.bat", "", false);
                }
            }
        }


        #endregion
    }
}
