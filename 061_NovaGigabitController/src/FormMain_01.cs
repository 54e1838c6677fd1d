/*
 * Lets the main form switch between the quick and advanced screen-configuration dialogs, and opens
 * the system menu's modal tool dialogs. It also runs a timer-driven cycle that polls the default
 * sender port for how many scan boards hang off each network port, a periodic online-upgrade
 * check, replacement of .rep files, and the shutdown sequence. The two config dialogs pass LED
 * display info, redundancy info, port name and scan-board data back and forth through shared
 * fields, and each is rebuilt from the other's current state. Scan-board polling alternates a
 * write request and a read request. Both complete in CompleteRequestDealing2, are moved onto the
 * UI thread and are parsed in RequestComplete2, which fills the scan-board list form and sends the
 * next write. Interlocked flags keep the quick-dialog rebuild and form closing from being entered
 * twice at once.
 */
using LightspotCorrectionTool;
using Nova.Control.ModuleCabinetControl;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO;
using Nova.IO.Port;
using Nova.Lct.Framework.Common;
using SystemType = Nova.Lct.Framework.Common.SystemType;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.HWPointDetect;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.UI;
using Nova.Message.Common;
using Nova.Monitoring.Common;
using Nova.Windows.Forms;
using System;
using HardwareInfo = SyveTra.GigabitSystem.Common.HardwareInfo;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;


namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {

        #region 创建对话框
        /// <summary>
        /// 创建快速配屏
        /// </summary>
        /// <param name="ledDisplayInfoList"></param>
        /// <param name="selectPortName"></param>
        /// <param name="scanBoardVersionInfo"></param>

        private void CreateQuickScreenConfigDialog(List<ILEDDisplayInfo> ledDisplayInfoList, List<SenderRedundancyInfo> senderReduList, string selectPortName, SyveTra.GigabitSystem.HWConfigAccessor.ScanBoardProgramVersion scanBoardVersionInfo, bool isAsynchronous)
        {
            // Builds a new dialog and overwrites _quickScreenConfig without disposing any previous
            // instance, so a caller that replaces a live dialog must dispose it first, as
            // ShowQuickConfigUI does. The dialog is only configured here; callers center it and
            // bring it forward.
            _quickScreenConfig = new Frm_SmartConfigScreen(_proxy, _senderProp, _scanBoardProp, _moduleCabinetDB, _chipInherentPropertyDict, _hwCardType, selectPortName, _programConfig, isAsynchronous);
            _quickScreenConfig.UpdateLanguage(_ledScreenConfigLangFile, _protocalLangFile);
            _quickScreenConfig.UpdateFont(_softwareFont);
            _quickScreenConfig.SenderReduInfoList = senderReduList;
            _quickScreenConfig.GraphicsDVIInfo = _graphicsDVIPortInfo;
            _quickScreenConfig.LEDDisplayInfo = ledDisplayInfoList;
            _quickScreenConfig.ScanBoardVersionInfo = scanBoardVersionInfo;
            _quickScreenConfig.VisibleChanged += new EventHandler(OnReShowMessageForm);
            // Asking for advanced mode inside the quick dialog raises this event, and
            // OnEnterAdvancedMode then opens the advanced dialog.
            _quickScreenConfig.EnterAdvancedConfigModeEvent += new EnterAdvancedConfigModeEventHandler(OnEnterAdvancedMode);
        }


        /// <summary>
        ///  打开高级设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnEnterAdvancedMode(object sender, EnterAdvancedConfigModeEventArgs args)
        {
            // Only a successful config-file load replaces the held scan-board property and version
            // info; otherwise the advanced dialog opens with the values already stored in the
            // fields.
            if (args.IsLoadConfigFileSuccess)
            {
                _scanBoardProp = args.ScanBoardProp;
                _scanBoardVersionInfo = args.ScanBoardVersionInfo;
            }
            ShowAdvancedConfigUI();
        }

        private void ShowAdvancedConfigUI()
        {
            // Only system-controller card types get the advanced LED screen dialog; card type 8449
            // gets the TV card dialog instead, and any other type does nothing.
            if (CustomTransform.IsSystemController((int)_hwCardType))
            {
                // For this one card type the field rate and graphics size are forced to fixed
                // values before _senderProp and _graphicsDVIPortInfo are handed to the advanced
                // dialog below.
                if ((int)_hwCardType == 12545)
                {
                    _senderProp.FieldRate = 60;
                    _graphicsDVIPortInfo.GraphicsWidth = 65535;
                    _graphicsDVIPortInfo.GraphicsHeight = 65535;
                }
                // The message form is hidden while the advanced dialog is up, and
                // _bShowMessageForm records that it had been visible.
                if (_commuMessageForm.Visible)
                {
                    _bShowMessageForm = true;
                    _commuMessageForm.Hide();
                }
                // The advanced dialog is created lazily from the quick dialog's current display
                // info, port and redundancy list, and is created again if it was disposed.
                if (_ledScreenConfig == null || _ledScreenConfig.IsDisposed)
                {
                    CreateScreenConfigDialog(_quickScreenConfig.LEDDisplayInfo, _quickScreenConfig.SelectedPortName, _quickScreenConfig.SenderReduInfoList, false);
                }

                // Every property is pushed only when the dialog is hidden or the quick dialog now
                // targets a different port. A dialog already visible on the same port is just
                // restored and brought to front, so its current contents are kept.
                if (!_ledScreenConfig.Visible ||
                    (_ledScreenConfig.SelectedPortName != _quickScreenConfig.SelectedPortName))   //切换到其他串口
                {
                    _ledScreenConfig.SelectedPortName = _quickScreenConfig.SelectedPortName;
                    _ledScreenConfig.SenderModulationInfoList = _senderModulationInfoList;

                    // Display info cached for this port in _allCommPortLedDisplayDic takes
                    // precedence over the quick dialog's list.
                    if (_allCommPortLedDisplayDic.ContainsKey(_quickScreenConfig.SelectedPortName))
                    {
                        _ledScreenConfig.LEDDisplayInfo = _allCommPortLedDisplayDic[_quickScreenConfig.SelectedPortName];
                    }
                    else
                    {
                        _ledScreenConfig.LEDDisplayInfo = _quickScreenConfig.LEDDisplayInfo;
                    }
                            
                    _ledScreenConfig.HWCardType = _quickScreenConfig.HWCardType;
                    _ledScreenConfig.SenderReduInfoList = _senderReduInfoList;
                    _ledScreenConfig.ScanBoardProp = _scanBoardProp;
                    // ModalID is written into the shared _senderProp before it is assigned, so the
                    // dialog receives the current card type.
                    _senderProp.ModalID = (int)_hwCardType;
                    _ledScreenConfig.SenderProp = _senderProp;
                    _ledScreenConfig.ModuleCabinetDB = _moduleCabinetDB;
                    _ledScreenConfig.GraphicsDVIInfo = _graphicsDVIPortInfo;
                    _ledScreenConfig.CurUserLoginType = _userLoginInfo.UserLoginType;
                    _ledScreenConfig.SaveDataToHW = _saveDataToHWInfo;
                    _ledScreenConfig.IsDemoMode = _isNoHardware;
                    _ledScreenConfig.IsTestMode = _isDemoMode;
                    _ledScreenConfig.ScanBoardInfo = this._scanBoardVersionInfo;
                    // isTheAsynchronous becomes true only when the port is in the proxy's
                    // equipment table and its module ID is classed as asynchronous. An empty port
                    // name or an exception during the lookup gives false, and a port missing from
                    // the table leaves the previous value.
                    if (!string.IsNullOrEmpty(_quickScreenConfig.SelectedPortName))
                    {
                        try
                        {
                            if (_quickScreenConfig.ServerProxy.EquipmentTable.ContainsKey(_quickScreenConfig.SelectedPortName))
                            {
                                if (HardwareInfo.HardwareInfoList.IsAsynchronous(_quickScreenConfig.ServerProxy.EquipmentTable[_quickScreenConfig.SelectedPortName].ModuleID))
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
                            _ledScreenConfig.isTheAsynchronous = false;
                        }

                    }
                    else
                    {
                        _ledScreenConfig.isTheAsynchronous = false;
                    }
                    _ledScreenConfig.SetQuickConfigButtonVisible(true);

                    // isRefreshForm is set last, after every property above has been assigned.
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

                // The selected tab is updated on both paths, whether the dialog was refilled or
                // only brought forward.
                _ledScreenConfig.UpdateLEDScreenConfigSelectedTab();
            }
            else if ((int)_hwCardType == 8449)
            {
                // The TV dialog needs exactly one display, and it must be a ComplexLEDDisplayInfo.
                // A null list, an empty list, several displays or another display type shows an
                // information message instead.
                if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count == 1 &&
                    _ledDisplayInfoList[0] is ComplexLEDDisplayInfo)
                {
                    // The TV dialog is shown modally and disposed by the using block once it
                    // closes.
                    using (Frm_TVScreenConfig tvCardConfig = new Frm_TVScreenConfig(_selectedPortName, _proxy, (ComplexLEDDisplayInfo)_ledDisplayInfoList[0], _chipInherentPropertyDict, 60))
                    {
                        tvCardConfig.ShowDialog();
                    }
                }
                else
                {
                    string strInfoText = string.Empty;
                    // The message text is looked up in _hsLangTable, and the built-in text is used
                    // when the key is missing.
                    if (!CustomTransform.GetLanguageString("TVCardScreenInfoError", _hsLangTable, out strInfoText))
                    {
                        strInfoText = "电视卡屏体信息不正确！";
                    }
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this,
                        strInfoText,
                       "",
                        MessageBoxButtons.OK,
                        MessageBoxIconType.Information);
                }
            }
        }


        private void OnReturnToQuickConfigScreenMode(object sender, ScanBoardProperty scanBoard)
        {
            // A null scanBoard keeps the current _scanBoardProp; otherwise a clone is stored
            // rather than the instance passed in by the advanced dialog.
            if (scanBoard != null)
            {
                _scanBoardProp = (ScanBoardProperty)scanBoard.Clone();
            }
            ShowQuickConfigUI();
        }

        private void ShowQuickConfigUI()
        {
            if (CustomTransform.IsSystemController((int)_hwCardType))
            {
                // Interlocked.Exchange returns the old value, so only the caller that flips the
                // flag from 0 to 1 rebuilds the dialog. A call arriving while a rebuild is running
                // returns without doing anything.
                if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
                {
                    HideOtherModules(CurDisplayModule.QuickScreenConfig);

                    // The old quick dialog is disposed, and a new one is built from the advanced
                    // dialog's display info, redundancy list, port and scan-board info, so the
                    // quick view shows what was changed in advanced mode. _ledScreenConfig must
                    // already exist at this point.
                    if (_quickScreenConfig != null && !_quickScreenConfig.IsDisposed)
                    {
                        _quickScreenConfig.Dispose();
                    }

                    CreateQuickScreenConfigDialog(_ledScreenConfig.LEDDisplayInfo, _ledScreenConfig.SenderReduInfoList, _ledScreenConfig.SelectedPortName, _ledScreenConfig.ScanBoardInfo, false);

                    if (_quickScreenConfig.WindowState == FormWindowState.Minimized)
                    {
                        _quickScreenConfig.WindowState = FormWindowState.Normal;
                    }
                    _quickScreenConfig.BringToFront();
                    SetChildFrmShowCenter(this, _quickScreenConfig);
                    // The flag is released only after the new dialog is centered, so the whole
                    // rebuild counts as one guarded step.
                    Interlocked.Exchange(ref _stripBtLockState, 0);
                }
            }
        }
        #endregion

        #region 系统菜单

        /// <summary>
        /// Each menu tool dialog is created per click with the shared proxy, given the current font
        /// and language files, shown modally over the main form and disposed when it closes.
        /// </summary>
        private void EquiSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var _senderStateForm = new SenderStateForm(_proxy))
            {
                _senderStateForm.UpdateFont(_softwareFont);
                _senderStateForm.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
                _senderStateForm.ShowInTaskbar = false;
                _senderStateForm.StartPosition = FormStartPosition.CenterScreen;

                _senderStateForm.ShowDialog(this);
            }
        }

        private void LightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (LightForm lightForm = new LightForm(_proxy))
            {
                lightForm.UpdateFont(_softwareFont);
                lightForm.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
                lightForm.ShowInTaskbar = false;
                lightForm.StartPosition = FormStartPosition.CenterScreen;
                lightForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Calls itself again on the UI thread when called from another thread, because the menu
        /// item's visibility must be set on the thread that owns the form.
        /// </summary>
        private void VisbleLightTool()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    this.VisbleLightTool();
                }));
                return;
            }
            else
            {
                LightToolStripMenuItem.Visible = this.isVisbleLightToolStripMenuItem();
            }
        }
        private void ThresholdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ThresholdtForm thresholdtForm = new ThresholdtForm(_proxy))
            {
                thresholdtForm.UpdateFont(_softwareFont);
                thresholdtForm.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
                thresholdtForm.ShowInTaskbar = false;
                thresholdtForm.StartPosition = FormStartPosition.CenterScreen;
                thresholdtForm.ShowDialog(this);
            }
        }


        /// <summary>
        /// The tick works in cycles. When a cycle is finished, the tick resets the count to 1 and
        /// sends the write request; later ticks send read requests while CurrentRefreshCount is at
        /// most AutoRefreshMaxCount. With a maximum of 3: after the write the count is 1, reads go
        /// out at counts 1, 2 and 3 and leave it at 4, the next tick marks the cycle finished, and
        /// the tick after that sends the write again.
        /// </summary>
        private void timerRefrshScanCard_Tick(object sender, EventArgs e)
        {
            if (AutoRefreshIsFinish == false)
            {
                if (this.CurrentRefreshCount <= (this.AutoRefreshMaxCount))
                {
                    this.ReadScanerCountOfSenderCard();
                }
                else
                {
                    this.AutoRefreshIsFinish = true;
                    this.CurrentRefreshCount = 0;
                }
                // This increment also runs after the reset above, so a tick that finishes a cycle
                // leaves the count at 1, not 0.
                this.CurrentRefreshCount++;
            }
            else
            {
                // Starting a new cycle clears the flag before the write is sent, so a failed
                // write, which sets it back to true in RequestComplete2, makes the next tick start
                // over.
                this.AutoRefreshIsFinish = false;
                this.CurrentRefreshCount = 1;
                this.WriteSenderCardToGetScanerCount();
            }
        }

        #endregion

        #region 自动刷新接收的扫描卡

        /// <summary>
        /// 独占LED数据口，写主板参数发现多少个网口
        /// </summary>
        public void WriteSenderCardToGetScanerCount()
        {
            // Without a default port no request is built; the method only logs and returns.
            if (string.IsNullOrEmpty(this.SelectedPortNameDefault))
            {
                SystemLogCtrl.Info("未配置默认选中串口，不发送获取网口数量指令");
                return;
            }

            // The completion goes to CompleteRequestDealing2. RequestComplete2 parses only
            // responses tagged "ReadScanerCountOfSenderCard", so a successful write has no further
            // effect there, while a failed write ends the cycle.
            PackageRequestWriteData request = TGProtocolParser.WriteSenderCardToGetScanerCount(SelectedPortNameDefault, 0, 0, 255, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, this.WriteSenderCardToGetScanerCountTag, false, null, new CompletePackageRequestEventHandler(this.CompleteRequestDealing2));
            // With a null Proxy the request is dropped after logging, and the timer keeps cycling.
            if (Proxy != null)
            {
                Proxy.SendRequestWriteData(request);
            }
            else
            {

                SystemLogCtrl.Info("代理为空，不发送获取网口数量指令");
            }
        }


        /// <summary>
        /// 独占LED数据口，读取主板的参数，读取多少个网口
        /// </summary>
        public void ReadScanerCountOfSenderCard()
        {
            if (string.IsNullOrEmpty(this.SelectedPortNameDefault))
            {

                SystemLogCtrl.Info("未配置默认选中串口，不发送获取网口数量指令");
                return;
            }


            // The read request reports to the same completion handler as the write, and the
            // response's tag decides how it is handled.
            PackageRequestReadData request = TGProtocolParser.ReadScanerCountOfSenderCard(SelectedPortNameDefault,0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, this.ReadScanerCountOfSenderCardTag, null, new CompletePackageRequestEventHandler(CompleteRequestDealing2));
            if (Proxy != null)
            {
                Proxy.SendRequestReadData(request);
            }
            else
            {
                SystemLogCtrl.Info("代理为空，不发送获取网口数量指令");
            }
        }


        private void CompleteRequestDealing2(object sender, CompletePackageRequestEventArgs e)
        {
            // A completion can arrive on a worker thread. In that case the handler calls itself
            // again on the UI thread, and any exception from Invoke, such as one thrown after the
            // form is disposed, is swallowed.
            if (this.InvokeRequired == false)
            {
                // A completion that carries no request is ignored.
                if (e.Request != null)
                {
                    string tag = e.Request.Tag;

                    RequestComplete2(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, tag, e.Request);
                }
            }
            else
            {
                try
                {
                    CompletePackageRequestEventHandler instance = new CompletePackageRequestEventHandler(CompleteRequestDealing2);
                    this.Invoke(instance, new object[] { sender, e });
                }
                catch { }
            }
        }

        private void RequestComplete2(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            // Any failure in packaging, communication or acknowledgement ends the current cycle.
            // The flag and count are reset, so the next timer tick sends a fresh write.
            if ((ackType != AckResults.OK) || (comRes != CommResults.OK) || (packageRes != PackageResults.OK))
            {
                AutoRefreshIsFinish = true;
                CurrentRefreshCount = 0;
                return;
            }
            if (strTag == "ReadScanerCountOfSenderCard")
            {
                PackageRequestReadData readDataRes = (PackageRequestReadData)pack;
                byte[] resData = readDataRes.Data;

                if ((readDataRes == null) || (resData == null))
                {
                    return;
                }
                // The response must begin with the byte 2; any other first byte returns and leaves
                // _portListInfo as it was.
                if (resData[0] != 2)
                {
                    return;
                }
                // From index 1 the data is a sequence of port records, and parsing stops wherever
                // a byte of 255 is read. A port byte of 0 skips that port together with its two
                // count bytes; a nonzero port byte starts a record, followed by a two-byte count.
                // i is the 1-based port number and advances once per port byte. Example: [2, 0, 9,
                // 9, 1, 5, 0, 255] skips port 1, records port 2 with 5 boards on a little-endian
                // machine, then stops at index 7.
                int j = 1;
                int i = 1;
                bool bPort = true;
                // A new list replaces the old one on every valid response, so ports missing from
                // this response disappear from it.
                _portListInfo = new List<EquipmentStateInfo>();
                EquipmentStateInfo stateInfo = null;
                while (j < resData.Length)
                {
                    if (resData[j] == 255)
                    {
                        break;
                    }
                    else if (bPort == true)
                    {
                        if (resData[j] == 0)
                        {
                            stateInfo = null;
                            j = j + 3;
                            i++;
                        }
                        else
                        {
                            // SenderIndex is always 1, and PortIndex is the running port number i
                            // at this port byte.
                            stateInfo = new EquipmentStateInfo();
                            stateInfo.PortIndex = i;
                            stateInfo.SenderIndex = 1;
                            bPort = false;
                            j++;
                            i++;
                        }
                    }
                    else
                    {
                        // The two count bytes are read as a signed 16-bit value in machine byte
                        // order. The record is added only after its count is set, and the parser
                        // then expects a port byte again.
                        List<byte> data = new List<byte>(new byte[2] { resData[j], resData[j + 1] });
                        int length = BitConverter.ToInt16(data.ToArray(), 0);
                        stateInfo.ScandBordCount = length;
                        _portListInfo.Add(stateInfo);
                        bPort = true;
                        stateInfo = null;
                        j += 2;
                    }
                }

                // A parsed response records the finish time, resets the count to 0 so the timer's
                // read budget starts over, refreshes the scan-board grid if that form exists, and
                // sends the next write at once.
                LastAutoRefreshScanCardFinishDate = DateTime.Now;
                CurrentRefreshCount = 0;
                if (_frm_ComplexScanBoardList != null)
                {
                    _frm_ComplexScanBoardList.InitGridData(_portListInfo, LastAutoRefreshScanCardFinishDate.Value);
                }
                WriteSenderCardToGetScanerCount();
            }
        }


        #endregion


        /// <summary>
        /// Before the first check, any stale UpgradeInfo.txt is deleted and the update markers on
        /// both menu items are cleared.
        /// </summary>
        private void CheckVersionTimer()
        {
            int waitTime = GetOnlineUpgradeWaitTime();
            string _checkUpdateInfo = null;
            string softDir = null;
            _checkUpdateInfo = ConstValue.CONFIG_FOLDER + "UpgradeInfo.txt";
     
        
            if (File.Exists(_checkUpdateInfo))
            {
                File.Delete(_checkUpdateInfo);
            }
            DisplayIsUpdateInfo(toolStripMenuItem_help, false);
            DisplayIsUpdateInfo(this.ToolStripMenuItem_AutoUpdate, false);

            // timer is declared before it is assigned so the callback can refer to it, and the
            // null-conditional covers a callback that runs before the assignment. The first run
            // comes after REGISTER_TO_SERVER_INTERVAL, and later runs every waitTime.
            System.Threading.Timer timer = null;
            timer = new System.Threading.Timer((obj) =>
            {
                // The timer is stopped for the length of the run: the old result file is removed,
                // the upgrader is started, and the result is read.
                timer?.Change(-1, -1);
                if (File.Exists(_checkUpdateInfo))
                {
                    File.Delete(_checkUpdateInfo);
                }
                softDir = System.IO.Path.Combine(Application.StartupPath, "AutoUpgrade\\AutoUpgrade.exe");
                // The fourth argument is 1 when Global.IsInnerTest returns true and 2 otherwise;
                // mode 1, product name and version come first.
                int isInner = Global.IsInnerTest() ? 1 : 2;
                object[] param = { "1", ConstValue._productName, ConstValue._productVersion, isInner };
                string parameters = string.Format("{0} {1} {2} {3}", param);
                Global.StartProcess(softDir, parameters, true);
                // The result file is checked two seconds after launch; if it is missing then, both
                // markers are cleared.
                Thread.Sleep(2000);
                if (File.Exists(_checkUpdateInfo))
                {
                    using (StreamReader sr = new StreamReader(_checkUpdateInfo))
                    {
                        string line = null;
                        line = sr.ReadLine();
                        // The markers are shown only when the file's first line is TRUE in any
                        // letter case. An empty file or any other text clears them.
                        if (line != null && line.ToUpper() == "TRUE")
                        {
                            DisplayIsUpdateInfo(toolStripMenuItem_help, true);
                            DisplayIsUpdateInfo(this.ToolStripMenuItem_AutoUpdate, true);
                        }
                        else
                        {
                            DisplayIsUpdateInfo(toolStripMenuItem_help, false);
                            DisplayIsUpdateInfo(this.ToolStripMenuItem_AutoUpdate, false);
                        }
                    }
                }
                else
                {
                    DisplayIsUpdateInfo(toolStripMenuItem_help, false);
                    DisplayIsUpdateInfo(this.ToolStripMenuItem_AutoUpdate, false);

                }
                // Restarting with waitTime as both due time and period resumes the regular
                // schedule once this run is done.
                timer?.Change(waitTime, waitTime);
            }, null, REGISTER_TO_SERVER_INTERVAL, waitTime);
        }

        /// <summary>
        /// 获取在线升级检测间隔（毫秒），可由配置项BackDetectOnlineTime（分钟）指定
        /// </summary>
        private int GetOnlineUpgradeWaitTime()
        {
            // The default is 20 minutes, or 1,200,000 ms; a BackDetectOnlineTime of 5 gives
            // 300,000 ms. A missing key or a non-integer value keeps the default, and so does any
            // exception while reading the configuration.
            int waitTime = 1000 * 60 * 20;
            try
            {
                int minutes;
                if (ConfigurationManager.AppSettings.AllKeys.Contains("BackDetectOnlineTime") &&
                    int.TryParse(ConfigurationManager.AppSettings["BackDetectOnlineTime"].ToString(), out minutes))
                {
                    waitTime = minutes * 60 * 1000;
                }
                return waitTime;
            }
            catch (Exception)
            {
                return waitTime;
            }
        }

        /// <summary>
        /// Sets or clears the yellow-dot image on a menu item. It moves onto the UI thread with
        /// Invoke when called from the upgrade timer's thread.
        /// </summary>
        private void DisplayIsUpdateInfo(ToolStripMenuItem tool,bool isUpdateInfo)
        {
            if (isUpdateInfo)
            {
                if (this.InvokeRequired == false)
                {
                    tool.Image = Nova.GigabitController.Properties.Resources.littleYellowPoint;
                }
                else
                {
                    this.Invoke(new Action(() =>
                    {
                        tool.Image = Nova.GigabitController.Properties.Resources.littleYellowPoint;
                    }));
                }
            }
            else
            {
                if (this.InvokeRequired == false)
                {
                    tool.Image = null;
                }
                else
                {
                    this.Invoke(new Action(() =>
                    {
                        tool.Image = null;
                    }));
                }
            }
        }




        /// <summary>
        /// Starts the upgrader in mode 2 with product name and version only, without the inner-test
        /// argument the background check passes.
        /// </summary>
        private void ToolStripMenuItem_GreenUpdate_Click(object sender, EventArgs e)
        {
            string softDir = System.IO.Path.Combine(Application.StartupPath, "AutoUpgrade\\AutoUpgrade.exe");
            string parameters = "2 " + ConstValue._productName + " " + ConstValue._productVersion;
            Nova.Lct.Framework.Global.Global.StartProcess(softDir, parameters, false);
        }

        /// <summary>
        /// 升级dll
        /// </summary>
        private void UpdateDll()
        {
            //获取已经存在的路径下需要覆盖的dll
            List<string> repDllList = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.rep", SearchOption.AllDirectories).ToList();
            if (repDllList.Count > 0 || repDllList != null)
            {
                // Each *.rep file below the application base directory is copied over the file in
                // the same folder whose name lacks ".rep", so lib\A.dll.rep replaces lib\A.dll.
                // The .rep file is deleted only after a successful copy, so a failed copy leaves
                // it in place for a later call.
                foreach (var item in repDllList)
                {
                    string dllName = Path.Combine(Path.GetDirectoryName(item), Path.GetFileName(item).Replace(".rep", ""));
                    if (CopyFile(item, dllName))
                    {
                        if (File.Exists(item))
                        {
                            File.Delete(item);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Recursively collects files matching any of the patterns in directory and all its
        /// subfolders. A file that matches several patterns appears once per match.
        /// </summary>
        private static List<string> GetFiles(string directory, string[] patterns)
        {
            var files = new List<string>();

            foreach (var pattern in patterns)
            {
                foreach (var file in Directory.GetFiles(directory, pattern))
                {
                    files.Add(file);
                }
            }

            foreach (var folder in Directory.GetDirectories(directory))
            {
                files.AddRange(GetFiles(folder, patterns));
            }

            return files;
        }
        /// <summary>
        /// 拷贝文件
        /// </summary>
        /// <param name="path1">要拷贝的文件，必须要先存在</param>
        /// <param name="path2">拷贝到的位置</param>
        /// <returns></returns>
        public bool CopyFile(string path1, string path2)
        {
            // Overwrites path2 if it exists. Only IOException is caught and turned into false;
            // other exceptions, such as UnauthorizedAccessException, reach the caller.
            try
            {
                FileInfo fi1 = new FileInfo(path1);
                FileInfo fi2 = new FileInfo(path2);
                if (!File.Exists(path1))
                {
                    SystemLogCtrl.Info("要拷贝的文件不存在：" + path1);
                    return false;
                }
                fi1.CopyTo(path2, true);
            }
            catch (System.IO.IOException e)
            {
                SystemLogCtrl.Error(e.Message);
                return false;
            }
            return true;


        }


        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                SystemLogCtrl.Info("LCT关闭");
                // The NCPUI marker file is removed on every close attempt, including one that is
                // cancelled later or arrives while another close is running.
                if (File.Exists(Path.Combine(ConstValue.TEMP_FOLDER, "NCPUI\\NCPUI.txt")))
                {
                    File.Delete(Path.Combine(ConstValue.TEMP_FOLDER, "NCPUI\\NCPUI.txt"));
                }
                // A close that arrives while one is already in progress is cancelled and leaves the
                // flag to that close. Every path that cancels its own close resets the flag so the
                // user can try again.
                if (Interlocked.Exchange(ref _closeFormLockState, 1) == 0)
                {
                    SystemLogCtrl.Info("FormMain_FormClosing  Start:" + GetStackTraceModelName());
                    if (File.Exists(Path.Combine(ConstValue.TEMP_FOLDER, "NCPUI_Test.txt")))
                    {
                        File.Delete(Path.Combine(ConstValue.TEMP_FOLDER, "NCPUI_Test.txt"));
                    }
                    //屏参设置在主界面等待设置中时，用户要关闭LCT，要给予提示
                    if (!CloseAllModule())
                    {
                        // If any module refuses to close, the whole close is cancelled before
                        // anything is saved.
                        e.Cancel = true;
                        Interlocked.Exchange(ref _closeFormLockState, 0);
                        return;
                    }
                    // Saving to hardware is skipped on Windows shutdown and considered only when
                    // screen or brightness settings are pending. With PingBossPrivatizationSwitch
                    // set they are saved without asking, unless there is no hardware. Otherwise
                    // the user picks Yes to save, No to exit without saving, or Cancel to abort
                    // the close.
                    if (e.CloseReason != CloseReason.WindowsShutDown)
                    {
                        if (_saveDataToHWInfo.IsSaveScreenInfo ||
                            _saveDataToHWInfo.IsSaveBrightAdjustInfo)
                        {
                            if (SystemConfigHelper.PingBossPrivatizationSwitch)
                            {
                                if (!_isNoHardware)
                                {
                                    SystemLogCtrl.Info("FormMain_FormClosing  SaveHWParameters Start:");
                                    SaveHWParameters();
                                    SystemLogCtrl.Info("FormMain_FormClosing  SaveHWParameters Over:");
                                }
                            }
                            else
                            {
                                string strInfoText = string.Empty;
                                if (!CustomTransform.GetLanguageString("SaveForever", _hsLangTable, out strInfoText))
                                {
                                    strInfoText = "正在退出程序：是否将参数固化到硬件？";
                                }

                                DialogResult isSaveHWPara = Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this,
                                              strInfoText,
                                             "",
                                              MessageBoxButtons.YesNoCancel,
                                              MessageBoxIconType.Question);

                                if (isSaveHWPara == DialogResult.Yes)
                                {
                                    if (!_isNoHardware)
                                    {
                                        SystemLogCtrl.Info("FormMain_FormClosing  SaveHWParameters Start:");
                                        SaveHWParameters();
                                        SystemLogCtrl.Info("FormMain_FormClosing  SaveHWParameters Over:");
                                    }
                                }
                                else if (isSaveHWPara == DialogResult.Cancel)
                                {
                                    e.Cancel = true;
                                    Interlocked.Exchange(ref _closeFormLockState, 0);
                                    return;
                                }
                            }
                        }
                    }

                    //通知Moitor进入LCT系统
                    _bManualChangeSys = true;
                    MonitorClient.Instance().SendCommand(31, SystemType.LCT.ToString(), null);
                    SystemLogCtrl.Info("FormMain_FormClosing  SendCommand 31 Over:");

                    // Scan-board properties are written to the scanner page config file after the
                    // monitor has been notified and before resources are released.
                    this.SaveScanProFile(ConstValue.SCANNER_PAGE_CONFIG_FILE, _scanBoardProp);
                    SystemLogCtrl.Info("FormMain_FormClosing  SaveScanProFile Over:");
                    // Resource cleanup and command 47 are wrapped together, so a failure there is
                    // logged and the rest of the shutdown still runs.
                    try
                    {
                        FinallyClearResource();
                        SystemLogCtrl.Info("FormMain_FormClosing  SendCommand LCTExit Start:");
                        MonitorClient.Instance().SendCommand(47, "", null);
                        SystemLogCtrl.Info("FormMain_FormClosing  SendCommand LCTExit Over:");
                    }
                    catch (Exception ex)
                    {
                        SystemLogCtrl.Error("FormMain_FormClosing    " + ex.Message);
                    }
                    SystemLogCtrl.Info("FormMain_FormClosing  StopCustomPowerControl Start:");
                    this.StopCustomPowerControl();
                    SystemLogCtrl.Info("FormMain_FormClosing  StopCustomPowerControl Over:");
                    // The error-monitor handler is removed before the monitor client is disposed.
                    MonitorClient.Instance().GetErrorMonitorDataEvent -= new Action<string>(FormMain_GetErrorMonitorDataEvent);
                    MonitorClient.Instance().Dispose();
                    e.Cancel = false;
                    SystemLogCtrl.Info("FormMain_FormClosing  StopCombineDisplayFileMonitor StopSerilaPortMatch  Start:");
                    StopCombineDisplayFileMonitor();
                    StopSerilaPortMatch();
                    StopNewAdjustLine();
                    SystemLogCtrl.Info("FormMain_FormClosing  StopCombineDisplayFileMonitor StopSerilaPortMatch Over:");
                    SystemLogCtrl.Info("FormMain_FormClosing  Over  Exit:" + GetStackTraceModelName());                  

                    // Sub-applications are closed and the flag reset before Environment.Exit,
                    // which ends the process from inside this handler.
                    CloseSubApplication();
                    Interlocked.Exchange(ref _closeFormLockState, 0);
                    Environment.Exit(0);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception)
            {
                // Any exception during the sequence still closes the sub-applications and exits
                // the process.
                CloseSubApplication();
                Environment.Exit(0);
            }
            finally
            {
                // Environment.Exit inside the try or catch skips this block, so it runs only on
                // the paths that cancel or return. With PingBossPrivatizationSwitch set, those
                // paths also end the process, for example when CloseAllModule refuses or a second
                // close arrives.
                if (SystemConfigHelper.PingBossPrivatizationSwitch)
                {
                    Environment.Exit(0);
                }
            }

        }

    }
}
