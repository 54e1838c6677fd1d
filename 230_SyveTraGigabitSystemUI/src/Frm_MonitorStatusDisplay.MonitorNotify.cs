/*
 * Applies language and font changes to the monitor status form and its child controls, and handles
 * the notifications raised while hardware status is read. Every notification handler first
 * re-enters itself on the UI thread before it touches any control. UpdateLanguage loads the lookup
 * table that GetLangControlText reads, so the table must be loaded before any caption is looked
 * up. A read cycle starts with the begin-all event, reports each comm port and each request, and
 * then caches the data in the complete-all event. It ends when sender DVI reading completes and
 * sets _updateStatusFinish. The flags _isSettingDisplayInfo, _frmIsLoaded and _updateStatusFinish
 * decide what each handler may update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;


using SyveTra.GigabitSystem.Common;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Monitor;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Language;
using Nova.Resource.Language;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_MonitorStatusDisplay : Form, ILCTFunctionForm
    {
        #region 更新语言

        /// <summary>
        ///     更新语言
        /// </summary>
        /// <returns>更新是否成功</returns>
        #region ILCTFunctionForm 成员

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // The form's language file is stored first. The protocol parser and the protocol table
            // are then rebuilt from proxyLangName, so later result texts use the new language.
            LanFileName = langFileName;

            _protocalFileName = proxyLangName;
            _protocalLangParser = new SyveTra.GigabitSystem.Language.ProtocalLanguageParser(proxyLangName);
            MultiLanguageUtils.ReadLanguageResource(proxyLangName, "Protocol_Interface", out ProtocalHashTable);
            MultiLanguageUtils.UpdateLanguage(LanFileName, this);

            // LangHashTable must be filled before any GetLangControlText call below. Until then,
            // lookups read the previous table, or return the defaults if no table has been loaded
            // yet.
            MultiLanguageUtils.ReadLanguageResource(LanFileName, "Frm_MonitorStatusDisplayInfo", out LangHashTable);


            // The current caption is passed as the default, so a missing "frmtext" key keeps the
            // previous title instead of blanking it.
            StaticValueInfo.MonitorFrmText = GetLangControlText("FrmText", StaticValueInfo.MonitorFrmText);

            #region 发送卡状态监视

            // Child controls may not exist yet when the language is applied, so each one is
            // null-checked and skipped if it is missing.
            if (_senderStatusUC != null)
            {
                _senderStatusUC.UpdateLanguage(LangHashTable);
            }

            #endregion

            #region 每个显示屏监控

            // Every per-screen monitor control gets the same table, so all tabs switch language
            // together.
            if (_marsMonitorDisplayList != null)
            {
                for (int mc = 0; mc < _marsMonitorDisplayList.Count; mc++)
                {
                    _marsMonitorDisplayList[mc].UpdateLanguage(LangHashTable);
                }
            }

            #endregion

            #region 状态信息切换部分

            // putOnScreenName is declared outside the loop. A tab whose LedInfoDic has no keys
            // therefore reuses the name built for the previous tab, or "" for the first tab.
            string putOnScreenName = "";
            // The loop stops at the first tab that has no matching physical display entry, so any
            // later tabs keep their old captions.
            for (int i = 0; i < tabControl_ScreenLayout.TabCount; i++)
            {
                if (_physicalDisplayInfoList == null ||
                    i >= _physicalDisplayInfoList.Count)
                {
                    break;
                }

                // A display with no combined screens is named after its first comm port only. For
                // example, port "COM3" whose first configured LED index is 0 becomes "COM3-" plus
                // the "Screen" text plus "1".
                if (_physicalDisplayInfoList[i].ScreenCombineInfo == null || _physicalDisplayInfoList[i].ScreenCombineInfo.ScreenCount <= 0)
                {
                    foreach (string commPortName in _physicalDisplayInfoList[i].LedInfoDic.Keys)
                    {
                        putOnScreenName = commPortName + "-" + GetLangControlText("Screen", "屏")
                                        + (_physicalDisplayInfoList[i].CurConfigLedInfoIndexDic[commPortName][0] + 1);
                        break;
                    }
                }
                else
                {
                    // A combined screen shows its own physical screen name instead.
                    putOnScreenName = _physicalDisplayInfoList[i].PhysicalScreenName;
                }

                tabControl_ScreenLayout.TabPages[i].Text = putOnScreenName;
            }

            #endregion

            // If the server check fails, DemoStr is appended to the title. Otherwise
            // DisplayFrmText builds the title.
            if (DetectServerIsValid() == false)
            {
                Text = StaticValueInfo.MonitorFrmText + DemoStr;
            }
            else
            {
                DisplayFrmText();
            }

            #region 发送卡状态监视

            if (_senderStatusUC != null)
            {
                _senderStatusUC.UpdateLanguage(LangHashTable);
            }

            #endregion

            // The error list control receives the same table, so its column and type texts follow
            // the language too.
            ErrInfoUC.UpdateLanguge(LangHashTable);

            string toolTip = "";

            // Each status pop button gets its tooltip from the table. When a key is absent, the
            // Chinese default is used.
            toolTip = GetLangControlText("SBStatus", "接收卡状态");
            toolTip_Notice.SetToolTip(popButton_Status, toolTip);

            toolTip = GetLangControlText("MCStatus", "监控卡状态");
            toolTip_Notice.SetToolTip(popButton_MCStatus, toolTip);

            toolTip = GetLangControlText("Temperature", "温度");
            toolTip_Notice.SetToolTip(popButton_Temperature, toolTip);

            toolTip = GetLangControlText("Humidity", "湿度");
            toolTip_Notice.SetToolTip(popButton_Humidity, toolTip);

            toolTip = GetLangControlText("Smoke", "烟雾");
            toolTip_Notice.SetToolTip(popButton_Smoke, toolTip);

            toolTip = GetLangControlText("Fan", "风扇");
            toolTip_Notice.SetToolTip(popButton_Fan, toolTip);

            toolTip = GetLangControlText("Power", "电源");
            toolTip_Notice.SetToolTip(popButton_Power, toolTip);

            toolTip = GetLangControlText("RowLine", "箱体");
            toolTip_Notice.SetToolTip(popButton_RowLine, toolTip);

            toolTip = GetLangControlText("GeneralStatus", "箱门状态");
            toolTip_Notice.SetToolTip(popButton_GeneralStatus, toolTip);

            toolTip = GetLangControlText("SenderStatus", "发送卡状态");
            toolTip_Notice.SetToolTip(popButton_SenderStatus, toolTip);

            // These static strings are refreshed on every language change, so code that reads
            // StaticValueInfo afterwards sees the new language.
            StaticValueInfo.AllDisplayMonitorConfigSameStr = GetLangControlText("AllDisplayMonitorConfigSameStr", "所有屏统一进行刷新设置");
            StaticValueInfo.AllDisplayMonitorConfigDifferentStr = GetLangControlText("AllDisplayMonitorConfigDifferentStr", "每个屏分别进行刷新设置");

            StaticValueInfo.AdvanceSetFanName = GetLangControlText("Fan", "风扇");
            StaticValueInfo.AdvanceSetPowerName = GetLangControlText("Power", "电源");
            StaticValueInfo.SenderName = GetLangControlText("SenderName", "发送卡");
            StaticValueInfo.SenderPortName = GetLangControlText("PortName", "网口");
            StaticValueInfo.FuncCardName = GetLangControlText("FuncCardName", "多功能卡");

            StaticValueInfo.PowerSwitch1 = GetLangControlText("PowerSwitch1", "第");
            StaticValueInfo.PowerSwitch2 = GetLangControlText("PowerSwitch2", "路");
            StaticValueInfo.YesStr = GetLangControlText("YesStr", "是");
            StaticValueInfo.NoStr = GetLangControlText("NoStr", "否");

            StaticValueInfo.TemperatureCtrlStr = GetLangControlText("Temperature", "温度");
            StaticValueInfo.SmokeCtrlStr = GetLangControlText("SmokeCtrlStr", "有烟箱体");
            StaticValueInfo.BrightDecreaseStr = GetLangControlText("BrightDecreaseStr", "亮度降低");
            StaticValueInfo.RestoreBrightStr = GetLangControlText("RestoreBrightStr", "恢复亮度");
            StaticValueInfo.ShutOffForScreen = GetLangControlText("ShutOffForScreen", "显示屏断电");
            StaticValueInfo.OpenCoolingDevice = GetLangControlText("OpenCoolingDevice", "打开散热设备");
            StaticValueInfo.CloseCoolingDevice = GetLangControlText("CloseCoolingDevice", "关闭散热设备");
            StaticValueInfo.ViewPowerDetaiInfoStr = GetLangControlText("ViewPowerDetaiInfoStr", "查看");
            StaticValueInfo.SendNotifyEmail = GetLangControlText("SendNotifyEmail", "断电后发送邮件通知");

            StaticValueInfo.AllScreenInfo = GetLangControlText("AllScreenInfo", "全部");

            StaticValueInfo.SucceedStr = GetLangControlText("Successed", "成功");
            StaticValueInfo.FailedStr = GetLangControlText("Failed", "失败");
            StaticValueInfo.UnknownStr = GetLangControlText("Unknown", "未知");
            StaticValueInfo.CabinetCntUnit = GetLangControlText("CabinetCntUnit", "个");
            StaticValueInfo.EmailNotifyInfoException = GetLangControlText("EmailNotifyInfoException", "邮件配置信息异常");

            // Going by the defaults, index 0 holds the add-mode text and index 1 the confirm or
            // edit-mode text.
            StaticValueInfo.AddButtonText[0] = GetLangControlText("AddButtonText1", "添加");
            StaticValueInfo.AddButtonText[1] = GetLangControlText("AddButtonText2", "确定");

            StaticValueInfo.ExitButtonText[0] = GetLangControlText("ExitButtonText1", "退出");
            StaticValueInfo.ExitButtonText[1] = GetLangControlText("ExitButtonText2", "取消");

            StaticValueInfo.AddConfigInfoFrmText[0] = GetLangControlText("AddConfigInfoFrmText1", "添加一个控制信息");
            StaticValueInfo.AddConfigInfoFrmText[1] = GetLangControlText("AddConfigInfoFrmText2", "编辑控制信息");

            StaticValueInfo.TemperatureControl = GetLangControlText("TemperatureControl", "温度控制");
            StaticValueInfo.SmokeControl = GetLangControlText("SmokeControl", "烟雾控制");

            tabStripButton_FaultInfo.Text = GetLangControlText("tabStripButton_FaultInfo", "故障(告警)信息");
            tabStripButton_OperateInfo.Text = GetLangControlText("tabStripButton_OperateInfo", "交互信息");

            // Every path that reaches the end returns true.
            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            // The form, the operation log and the status strip are attached to the adjuster before
            // UpdateFont, so the font is applied to all three.
            CurrentFont = windowFont;
            AdjusterFontObj.Attach(this);
            AdjusterFontObj.Attach(uC_OperInfoDisplay);
            AdjusterFontObj.Attach(statusStrip_ReadHWStatus);
            AdjusterFontObj.UpdateFont(CurrentFont);

            ErrInfoUC.ErrorContentFont = windowFont;
            // The error type column uses a bold copy with the same family and size, for example
            // 9pt regular becomes 9pt bold.
            ErrInfoUC.ErrorTypeFont = new Font(windowFont.FontFamily, windowFont.Size, FontStyle.Bold);
            ErrInfoUC.CustomToolTipFont = windowFont;

            #region 发送卡状态监视

            // As in UpdateLanguage, child controls that do not exist yet are skipped.
            if (_senderStatusUC != null)
            {
                _senderStatusUC.CustomToolTipFont = windowFont;
                _senderStatusUC.CommPortFont = windowFont;
                _senderStatusUC.SenderNumFont = windowFont;
            }

            #endregion

            #region 每个显示屏监控

            // Each monitor control receives the same font for its form controls, tooltips, simple
            // or standard screens and complex screens.
            if (_marsMonitorDisplayList != null)
            {
                for (int mc = 0; mc < _marsMonitorDisplayList.Count; mc++)
                {
                    _marsMonitorDisplayList[mc].CtrlOfFormFont = windowFont;
                    _marsMonitorDisplayList[mc].CustomToolTipFont = windowFont;
                    _marsMonitorDisplayList[mc].SimpleOrStandardScreenFont = windowFont;
                    _marsMonitorDisplayList[mc].ComplexScreenFont = windowFont;
                }
            }

            #endregion

            // Returns true on every completed path.
            tabStripButton_FaultInfo.SelectedFont = windowFont;
            tabStripButton_OperateInfo.SelectedFont = windowFont;
            return true;
        }

        /// <summary>
        /// Keys in the form's section are lowercase, so "FrmText" is looked up as "frmtext". A null
        /// table or a missing key returns defaultText. controlName must be non-null because ToLower
        /// is called on it.
        /// </summary>
        public static string GetLangControlText(string controlName, string defaultText)
        {
            if (LangHashTable != null
                && LangHashTable.Contains(controlName.ToLower()))
            {
                // 语言Xml文件中隶属于该Form的Key都是小写的，
                return (string) LangHashTable[controlName.ToLower()];
            }

            return defaultText;
        }

        #endregion

        #endregion

        #region 监控线程发出的通知

        /// <summary>
        /// Raised when one comm port finishes reading. Invoke re-runs this handler on the UI thread
        /// and blocks the raising thread until it returns.
        /// </summary>
        private void MonitorHWStatus_CompleteRefreshOneCommPortEvent(
            object sender,
            CompleteRefreshOneCommPortEventArgs e)
        {
            if (InvokeRequired)
            {
                CompleteRefreshOneCommPortEventHandler mc =
                    MonitorHWStatus_CompleteRefreshOneCommPortEvent;
                Invoke(mc, sender, e);
                return;
            }

            // 网口名 + ":"+ "读监控信息结束!"
            string info = e.CommPortName + ":" + GetLangControlText("ReadResIs", "读监控信息结束") + "!";
            Color infoColor;
            Color statusStripInfoColor;
            // A success is logged in green with a black status line. A failure turns both the log
            // entry and the status line red.
            if (e.ReadResInfo.IsReadStatusSuccess)
            {
                infoColor = Color.Green;
                statusStripInfoColor = Color.Black;
            }
            else
            {
                infoColor = Color.Red;
                statusStripInfoColor = Color.Red;
            }

            UpdateStatusStripInfo(statusStripInfoColor, info);
            uC_OperInfoDisplay.WriteNetInfoToList(info, infoColor);

            // A failed port is only reported; the display controls keep their previous data.
            if (!e.ReadResInfo.IsReadStatusSuccess)
            {
                return;
            }

            // Display updates are skipped while display settings are being edited, so the edit
            // does not compete with incoming data.
            if (_marsMonitorDisplayList == null || _marsMonitorDisplayList.Count < 0 || _isSettingDisplayInfo == true)
            {
                return;
            }

            // Physical display i is paired with monitor control i. Every display that uses the
            // finished port is updated; for example, if display 2 uses "COM3",
            // _marsMonitorDisplayList[2] receives the COM3 data.
            for (int mainIndex = 0; mainIndex < _physicalDisplayInfoList.Count; mainIndex++)
            {
                #region 处理接收卡状态信息

                foreach (string commPortName in _physicalDisplayInfoList[mainIndex].LedInfoDic.Keys)
                {
                    if (commPortName != e.CommPortName)
                    {
                        continue;
                    }
                    // Guards against having fewer monitor controls than physical displays.
                    if (mainIndex >= _marsMonitorDisplayList.Count)
                    {
                        break;
                    }
                    _marsMonitorDisplayList[mainIndex].UpdateMonitorInfo(
                        e.ReadResInfo.CompleteTime, e.CommPortName, e.ScannerMonitorDataDict);
                }
                #endregion
            }
        }

        /// <summary>
        /// Raised when one comm port starts reading. The start is written to both the status strip
        /// and the operation log.
        /// </summary>
        private void MonitorHWStatus_BeginRefreshOneCommPortEvent(object sender, BeginRefreshOneCommPortEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginRefreshOneCommPortEventHandler mc =
                    MonitorHWStatus_BeginRefreshOneCommPortEvent;
                Invoke(mc, sender, e);
                return;
            }

            // 网口名 + ":"+ "开始读监控信息......"
            string info = e.CommPortName + ":" + GetLangControlText("IsBeginReadMonitorInfo", "开始读监控信息......");
            UpdateStatusStripInfo(Color.Black, info);
            uC_OperInfoDisplay.WriteNetInfoToList(info, Color.Green);
        }

        /// <summary>
        /// Raised after all ports have been read. It marshals to the UI thread with Invoke before
        /// it touches any form state.
        /// </summary>
        private void MonitorHWStatus_CompleteRefreshAllCommPortEvent(object sender, CompleteRefreshAllCommPortEventArgs e)
        {
            if (InvokeRequired)
            {
                CompleteRefreshAllCommPortEventHandler mc =
                    MonitorHWStatus_CompleteRefreshAllCommPortEvent;
                Invoke(mc, sender, e);
                return;
            }

            // The full result dictionaries are cached only when settings are not being edited.
            // _isHasRefreshMonitorData marks that at least one cycle's data has been stored.
            if (_isSettingDisplayInfo == false)
            {
                _isHasRefreshMonitorData = true;
                _monitorDataDicDic = e.ScannerMonitorDataDicDic;
                _monitorResInfDic = e.ReadStatusResultDic;
            }

            // When the server check fails, the registration error handler runs instead of the data
            // processing.
            if (DetectServerIsValid() == false)
            {
                ServerProxy_NotifyRegisterErrEvent(sender, null);
            }
            else
            {
                #region 处理数据

                if (_frmIsLoaded == true)
                {
                    if (_isSettingDisplayInfo == false)
                    {
                        // Only the monitor control of the selected tab redraws and recounts. The
                        // index is range-checked because there can be fewer controls than tabs.
                        int tabSelInd = tabControl_ScreenLayout.SelectedIndex;
                        if (tabSelInd >= 0 && tabSelInd < _marsMonitorDisplayList.Count)
                        {
                            _marsMonitorDisplayList[tabSelInd].RefreshDisplayAndStatisticsInfo();
                        }
                    }
                }

                // Sender DVI reading starts after the receiving-card data is handled. The
                // ReadSenderStatus_ handlers below report its progress.
                _readSenderStatus.RefreshSenderDviInfo();

                #endregion 
            }

            // The refresh counter and the e-mail settings are updated after every full cycle,
            // whatever the server check returned.
            _syetemRefreshIndex++;

            SetEnableSendEMail();
            ResetSendTime();
        }

        /// <summary>
        /// Raised at the start of a read cycle.
        /// </summary>
        private void MonitorHWStatus_BeginRefreshAllCommPortEvent(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler mc =
                    MonitorHWStatus_BeginRefreshAllCommPortEvent;
                Invoke(mc, sender, e);
                return;
            }

            // _updateStatusFinish is cleared so the pause and resume handlers act until DVI
            // reading completes and sets it again.
            _updateStatusFinish = false;

            if (_frmIsLoaded == true)
            {
                // The percent timer is started only once the form has loaded.
                SetTimeIntervalAndEnableTimer(TimerRunType.DisplayReadStatusPercent);
            }

            string info = GetLangControlText("IsBeginReadMonitorInfo", "开始读监控信息......");
            toolStripStatusLabel_ReadStatusInfo.Visible = true;
            toolStripProgressBar_ReadStatusPercent.Visible = true;
            UpdateStatusStripInfo(Color.Black, info);
            uC_OperInfoDisplay.WriteNetInfoToList(info, Color.Green);

            // In cyclic mode the next-refresh countdown label is reset to "0" while the read runs.
            if (_monitorHWStatus.IsCycleMonitor)
            {
                label_NextRefreshTimesValue.Text = "0";
            }
        }

        /// <summary>
        /// Raised when the reading thread pauses.
        /// </summary>
        private void MonitorHWStatus_RefreshThreadIsPauseEvent(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler mc =
                    MonitorHWStatus_RefreshThreadIsPauseEvent;
                Invoke(mc, sender, e);
                return;
            }

            // A pause that arrives after the cycle has finished is ignored, so it cannot hide the
            // finished status.
            if (_updateStatusFinish == true)
            {
                return;
            }

            if (_frmIsLoaded == true)
            {
                // The percent timer stops and the progress bar hides, but the label stays visible
                // to show the pause message.
                timer_ReadPercent.Enabled = false;
            }

            toolStripStatusLabel_ReadStatusInfo.Visible = true;
            toolStripProgressBar_ReadStatusPercent.Visible = false;
            string info = GetLangControlText("RefreshThreadIsPause", "刷新接收卡状态被暂停!");

            UpdateStatusStripInfo(Color.Black, info);
            uC_OperInfoDisplay.WriteNetInfoToList(info, Color.Green);
        }

        /// <summary>
        /// Raised when the reading thread resumes. It mirrors the pause handler.
        /// </summary>
        private void MonitorHWStatus_RefreshThreadIsResumeEvent(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler mc =
                    MonitorHWStatus_RefreshThreadIsResumeEvent;
                Invoke(mc, sender, e);
                return;
            }

            if (_updateStatusFinish == true)
            {
                return;
            }

            if (_frmIsLoaded == true)
            {
                // The percent timer and the progress bar come back. The label is written directly
                // and its color is reset to black, since a pause message may have changed it.
                timer_ReadPercent.Enabled = true;
            }

            toolStripStatusLabel_ReadStatusInfo.Visible = true;
            toolStripProgressBar_ReadStatusPercent.Visible = true;
            toolStripStatusLabel_ReadStatusInfo.ForeColor = Color.Black;
            string info = GetLangControlText("IsBeginReadMonitorInfo", "开始读监控信息......");
            toolStripStatusLabel_ReadStatusInfo.Text = info;
            uC_OperInfoDisplay.WriteNetInfoToList(info, Color.Green);
        }

        private void MonitorHWStatus_CompleteReadSBMonitorInfoEvent(object sender, CompletePackageRequestEventArgs e)
        {
            // 读监控信息
            if (e.Request.Tag != HWStatusMonitor.READHWSTATUSTAG)
            {
                return;
            }

            // The tag is checked before marshalling, so requests of other kinds never reach the UI
            // thread. BeginInvoke queues the call and does not block the reading thread, unlike
            // most handlers here.
            if (InvokeRequired)
            {
                CompletePackageRequestEventHandler mc =
                    MonitorHWStatus_CompleteReadSBMonitorInfoEvent;
                BeginInvoke(mc, sender, e);
                return;
            }

            // 读监控信息结束
            string readInfoResult = GetLangControlText("ReadResIs", "读监控信息结束") + "-"
                                    + _protocalLangParser.GetPackageResultInfo(e.Request);
            // 网口名,发送卡 n,网口 n,接收卡 n:读监控信息结束!
            string info = e.Request.PortName + "," + GetLangControlText("SenderName", "发送卡") + " " + (e.Request.DesAddr + 1)
                          + "," + GetLangControlText("PortName", "网口") + " " + (e.Request.PortAddr + 1)
                          + "," + GetLangControlText("ScanBoard", "接收卡") + " " + (e.Request.ScanBoardAddr + 1)
                          + ":" + readInfoResult + "!";

            // Addresses are zero-based and shown plus one. For example, DesAddr 0, PortAddr 1 and
            // ScanBoardAddr 4 on "COM3" read as "COM3,<sender> 1,<port> 2,<scan board> 5:".
            Color infoColor;

            // Success needs three things: the default PackResult, CommResults.Ok and AckCode 0.
            // Only failures are added to the operation log; successes appear only in the status
            // strip.
            if (e.Request.PackResult == default(PackageResults) &&
                e.Request.CommResult == CommResults.Ok && e.Request.AckCode == 0)
            {
                infoColor = Color.Black;
            }
            else
            {
                infoColor = Color.Red;
                uC_OperInfoDisplay.WriteNetInfoToList(info, infoColor);
            }

            UpdateStatusStripInfo(infoColor, info);
        }

        private void MonitorHWStatus_BeginReadSBMonitorInfoEvent(object sender, BeginPackageRequestEventArgs e)
        {
            // 读监控信息
            if (e.Request.Tag != HWStatusMonitor.READHWSTATUSTAG)
            {
                return;
            }

            // Uses the same tag filter and asynchronous BeginInvoke as the completion handler.
            if (InvokeRequired)
            {
                BeginPackageRequestEventHandler mc =
                    MonitorHWStatus_BeginReadSBMonitorInfoEvent;
                BeginInvoke(mc, sender, e);
                return;
            }

            // 网口名,发送卡 n,网口 n,接收卡 n:开始读监控信息......
            string info = e.Request.PortName + "," + GetLangControlText("SenderName", "发送卡") + " " + (e.Request.DesAddr + 1)
                          + "," + GetLangControlText("PortName", "网口") + " " + (e.Request.PortAddr + 1)
                          + "," + GetLangControlText("ScanBoard", "接收卡") + " " + (e.Request.ScanBoardAddr + 1)
                          + GetLangControlText("beginReadInfoStr", ":开始读监控信息......");
            // The "beginReadInfoStr" text starts with its own colon, so no ":" is added before it.
            UpdateStatusStripInfo(Color.Black, info);
        }

        /// <summary>
        /// Raised when sender DVI reading completes, which is the last step of a read cycle.
        /// </summary>
        private void ReadSenderStatus_CompleteRefreshDviInfoEvent(object sender, CompleteRefreshSenderDviEventArgs e)
        {
            if (InvokeRequired)
            {
                CompleteRefreshSenderDviEventHandler mc =
                    ReadSenderStatus_CompleteRefreshDviInfoEvent;
                Invoke(mc, sender, e);
                return;
            }

            // Setting _updateStatusFinish stops the pause and resume handlers from changing the
            // status strip for the rest of this cycle.
            _updateStatusFinish = true;
            if (e.IsRefreshSuccess)
            {
                // Only a successful refresh replaces the cached sender status and refresh-rate
                // dictionaries. After a failure, the previous values remain.
                _senderStatusDic = e.StatusDic;
                _senderRefreshDic = e.RefreshRateDic;
            }

            // If the sender status view is showing, its click handler runs again to redraw it with
            // the new data.
            if (_curType == MonitorDisplayType.SenderStatus)
            {
                popButton_SenderStatus_Click(null, null);
            }

            toolStripProgressBar_ReadStatusPercent.Visible = false;
            _updateStatusFinish = true;

            // "读监控信息结束!"
            string info = GetLangControlText("ReadResIs", "读监控信息结束") + "!";
            UpdateStatusStripInfo(Color.Black, info);
            uC_OperInfoDisplay.WriteNetInfoToList(info, Color.Green);

            if (DetectServerIsValid() == false)
            {
                ServerProxy_NotifyRegisterErrEvent(sender, null);
            }
            else
            {
                // The timer switches from the read-percent display to the next-refresh countdown.
                if (_frmIsLoaded == true)
                {
                    timer_ReadPercent.Enabled = false;
                    SetTimeIntervalAndEnableTimer(TimerRunType.DisplayNextRefreshTime);
                }

                if (_isSettingDisplayInfo == false)
                {
                    // The current _isNeedRefreshMonitorType is used first and then recomputed.
                    // Once _isHasDisplayInfo is true, later calls pass false.
                    GetAllFaultAndAlarmInfo(_isNeedRefreshMonitorType);
                    _isNeedRefreshMonitorType = !_isHasDisplayInfo;
                    UpdateFaultAndAlarmInfo(false);
                }
            }
        }

        /// <summary>
        /// 读发送卡DVI信息结束
        /// </summary>
        private void ReadSenderStatus_CompleteReadOneSenderDviEvent(object sender,
                                                                      CompletePackageRequestEventArgs e)
        {
            // Unlike the begin handler, this one applies no tag filter. It uses Invoke, so the
            // reading thread waits.
            if (InvokeRequired)
            {
                CompletePackageRequestEventHandler mc =
                    ReadSenderStatus_CompleteReadOneSenderDviEvent;
                Invoke(mc, sender, e);
                return;
            }

            // 读发送卡DVI信息结束
            string readInfoResult = GetLangControlText("ReadDVIInfoResIs", "读发送卡DVI信息结束") + "-"
                                    + _protocalLangParser.GetPackageResultInfo(e.Request);
            // 网口名,发送卡 n:读发送卡DVI信息结束!
            string info = e.Request.PortName + "," + GetLangControlText("SenderName", "发送卡") + " " + (e.Request.DesAddr + 1) + ":"
                          + readInfoResult + "!";

            // For example, DesAddr 0 on "COM3" reads as "COM3,<sender> 1:" followed by the result
            // text.
            Color infoColor;

            // This uses the same three-part success rule as the receiving-card handler. Only
            // failures go to the operation log.
            if (e.Request.PackResult == default(PackageResults) &&
                e.Request.CommResult == CommResults.Ok && e.Request.AckCode == 0)
            {
                infoColor = Color.Black;
            }
            else
            {
                infoColor = Color.Red;
                uC_OperInfoDisplay.WriteNetInfoToList(info, infoColor);
            }


            UpdateStatusStripInfo(infoColor, info);
        }

        /// <summary>
        /// Raised when sender DVI reading starts.
        /// </summary>
        private void ReadSenderStatus_BeginRefreshDviInfoEvent(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler mc =
                    ReadSenderStatus_BeginRefreshDviInfoEvent;
                Invoke(mc, sender, e);
                return;
            }

            // _updateStatusFinish is cleared again here, so the pause and resume handlers stay
            // active during DVI reading.
            _updateStatusFinish = false;

            string info = GetLangControlText("IsBeginReadDVIInfo", "开始读发送卡DVI信息......");
            toolStripStatusLabel_ReadStatusInfo.Visible = true;
            toolStripProgressBar_ReadStatusPercent.Visible = true;
            UpdateStatusStripInfo(Color.Black, info);
            uC_OperInfoDisplay.WriteNetInfoToList(info, Color.Green);
        }

        /// <summary>
        /// Only requests tagged READHWSTATUSTAG are reported.
        /// </summary>
        private void ReadSenderStatus_BeginReadOneSenderDviEvent(object sender, BeginPackageRequestEventArgs e)
        {
            // 读发送卡DVI信息
            if (e.Request.Tag != HWStatusMonitor.READHWSTATUSTAG)
            {
                return;
            }

            if (InvokeRequired)
            {
                BeginPackageRequestEventHandler mc =
                    ReadSenderStatus_BeginReadOneSenderDviEvent;
                // Invoke runs this handler on the UI thread and blocks the reading thread until it
                // returns.
                Invoke(mc, sender, e);
                return;
            }

            // 网口名,发送卡 n:开始发送卡DVI信息......
            string info = e.Request.PortName + "," + GetLangControlText("SenderName", "发送卡") + " " + (e.Request.DesAddr + 1)
                          + GetLangControlText("beginReadDVIStr", ":开始发送卡DVI信息......");
            // The "beginReadDVIStr" default carries its own leading colon, so it is appended
            // directly.
            UpdateStatusStripInfo(Color.Black, info);
        }

        #endregion
    }
}
