using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ThreadNew;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The fields and the screen-UI bookkeeping of the multi-screen page that the other pieces use
    /// (its main file is not in the tree). Only the current screen has a live UC_LEDScreen in
    /// panel_ScreenHost; the other screens live as display infos in _oldDisplayList.
    /// </summary>
    public partial class UC_LEDScreen_Multiply
    {
        // Tab bar sizes of the designer (UC_LEDScreen_Multiply.Designer.cs): the buttons are 90×28, the
        // tab strip 26 high.
        private const int ScreenTabItemMinWidth = 90;
        private const int ScreenTabItemPadding = 28;
        private const int ScreenTabItemHeight = 24;
        // PLACEHOLDER: width of the "more" block after the last tab; nobody in the tree gives it.
        private const int ScreenTabMoreWidth = 40;
        private const int DefaultMaxLEDDisplayCount = 64;

        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy;
        private SenderProperty _senderProp;
        private ScanBoardProperty _scanBoardProp;
        private GraphicsDVIPortInfo _graphicsDviInf;
        private HardwareDistributionCaculator _ledDisplayCaculator;
        private SaveDataToHWInfo _saveDataToHWInfo;
        private ThreadSend _threadSend;
        private Form_ProcessingEx _processForm;
        private Task getIpsTask;
        private VideoSourceType _videotype3D1600 = VideoSourceType.LeftRightType;
        private List<SenderLowDelayValid> _senderLowDelayValidList;
        private List<EquipmentStateInfo> portListInfo = new List<EquipmentStateInfo>();

        private int _screenCount;
        private int _currentScreenIndex;
        private int _tabWindowStart;
        private List<ILEDDisplayInfo> _hwSendDisplayList;
        private List<int> _hwSendScreenIndices;
        private bool _hwSendCurrentOnly;

        private bool _bClickUpdata;
        private bool _isCancelChecking;
        private bool _isDemoMode;
        private bool _isTestMode;
        private bool _isFreeRouting;
        private bool _isLowDelay;
        private bool _readLowDelayFail;
        private bool _isSentScreenInfo;
        private bool _isSwitchingScreen;
        private bool _suppressCurrentScreenChanged;
        private bool _supportHDR10ScanGamma;
        private bool _supportScanHDR10BitGamma;

        private Panel _screenTabChrome;
        private Button _screenTabMoreButton;
        private ToolTip _screenTabMoreTip;

        // The large-load (K16) controls of the older layout (UC_LEDScreen_Multiply.5.2.cs); the
        // built layout does not place them, so they stay hidden.
        private CheckBox checkBox_IsSupportHigh = new CheckBox() { Visible = false };
        private Label label_MaxLoad = new Label() { Visible = false };
        private Nova.Control.ComboBoxWithTooltip cbm_OnePortMaxLoad = new Nova.Control.ComboBoxWithTooltip() { Visible = false };

        /// <summary>Shown inside the reload dialog: editing and sending controls are hidden.</summary>
        public bool IsPingBossReloadShow { get; set; }

        public event Action<Hashtable> ScreenShenCeAction;

        #region 处理中提示
        private void ShowProcessForm(string message, bool canClose)
        {
            Nova.Lct.Framework.Global.ProcessHelper.ShowProcessForm(ParentForm, message, canClose);
        }

        private void ShowProcessFormNonModal(string message, bool canClose)
        {
            Nova.Lct.Framework.Global.ProcessHelper.ShowProcessFormNonModal(ParentForm, message, canClose);
        }

        private void ResetProcessFormText(string message)
        {
            Nova.Lct.Framework.Global.ProcessHelper.ResetProcessFormText(message);
        }

        private void CloseProcessForm()
        {
            Nova.Lct.Framework.Global.ProcessHelper.CloseProcessForm();
        }
        #endregion

        #region 页签
        private int GetScreenTabItemWidth()
        {
            return ScreenTabItemMinWidth;
        }

        /// <summary>How many tabs fit in the strip besides the "more" block; at least 1.</summary>
        private int GetVisibleTabCapacity()
        {
            int pitch = GetScreenTabItemWidth() + 2;
            int capacity = (panel_ScreenTabStrip.Width - ScreenTabMoreWidth) / pitch;
            return Math.Max(1, capacity);
        }

        private bool CanScrollTabWindowNext()
        {
            return _tabWindowStart + GetVisibleTabCapacity() < _screenCount;
        }

        private string GetScreenTitle(int screenIndex)
        {
            string title;
            if (!CustomTransform.GetLanguageString("Screen", _hsLangTable, out title) || string.IsNullOrEmpty(title))
            {
                title = "屏";
            }
            return title + (screenIndex + 1).ToString();
        }

        private void EnsureScreenTabMoreButton()
        {
            if (_screenTabChrome != null)
            {
                return;
            }
            _screenTabChrome = new Panel() { Visible = false, BackColor = ScreenTabNormalBack };
            _screenTabMoreButton = new Button() { Text = "...", Dock = DockStyle.Fill, FlatStyle = FlatStyle.Flat, Font = ScreenTabArrowFont };
            _screenTabMoreButton.Click += ScreenTabMoreButton_Click;
            _screenTabMoreTip = new ToolTip();
            _screenTabChrome.Controls.Add(_screenTabMoreButton);
            panel_ScreenTabStrip.Controls.Add(_screenTabChrome);
        }
        #endregion

        #region 屏体控件
        /// <summary>The live screen control of the index, or null when it has none.</summary>
        private UC_LEDScreen TryGetLedScreen(int screenIndex)
        {
            if (screenIndex < 0 || screenIndex >= _ledScreenList.Count)
            {
                return null;
            }
            UC_LEDScreen screen = _ledScreenList[screenIndex];
            return screen == null || screen.IsDisposed ? null : screen;
        }

        /// <summary>Any live screen control, whatever its slot.</summary>
        private UC_LEDScreen FindLivingScreenUi()
        {
            return _ledScreenList.Find(screen => screen != null && !screen.IsDisposed);
        }

        /// <summary>The stored display info of a screen, or null when it has none.</summary>
        private ILEDDisplayInfo GetCachedDisplayInfo(int screenIndex)
        {
            if (_oldDisplayList == null || screenIndex < 0 || screenIndex >= _oldDisplayList.Count)
            {
                return null;
            }
            return _oldDisplayList[screenIndex];
        }

        /// <summary>Pads _oldDisplayList with nulls so that the index can be assigned.</summary>
        private void EnsureOldDisplayListSlot(int screenIndex)
        {
            while (_oldDisplayList.Count <= screenIndex)
            {
                _oldDisplayList.Add(null);
            }
        }

        private void EnsureLedScreenSlot(int screenIndex)
        {
            while (_ledScreenList.Count <= screenIndex)
            {
                _ledScreenList.Add(null);
            }
        }

        /// <summary>A copy of the display info where it can be cloned, else the same object.</summary>
        private static ILEDDisplayInfo CloneDisplayInfoOrSame(ILEDDisplayInfo displayInfo)
        {
            ICloneable cloneable = displayInfo as ICloneable;
            return cloneable == null ? displayInfo : (ILEDDisplayInfo)cloneable.Clone();
        }

        /// <summary>
        /// After a full send has emptied _oldDisplayList, it again holds copies of the screens just
        /// sent, so the page keeps showing them.
        /// </summary>
        private void RestoreOldDisplayListAfterCommitClear()
        {
            if (_ledDisplayList == null)
            {
                return;
            }
            foreach (ILEDDisplayInfo info in _ledDisplayList)
            {
                _oldDisplayList.Add(CloneDisplayInfoOrSame(info));
            }
        }

        /// <summary>
        /// Takes the current screen's edits into its slot of _oldDisplayList; false when the inputs
        /// are not valid and strict is asked.
        /// </summary>
        private bool FlushActiveScreenToOldList(bool strict)
        {
            UC_LEDScreen screen = TryGetLedScreen(_currentScreenIndex);
            if (screen == null)
            {
                return true;
            }
            bool checkPass;
            ILEDDisplayInfo info = screen.GetLedDisplayInfoAndSend(out checkPass);
            if (!checkPass)
            {
                return !strict;
            }
            EnsureOldDisplayListSlot(_currentScreenIndex);
            _oldDisplayList[_currentScreenIndex] = CloneDisplayInfoOrSame(info);
            return true;
        }

        private static void ClearActiveScreenUndoHistory(UC_LEDScreen screen)
        {
            if (screen == null)
            {
                return;
            }
            UC_LEDScreen_Complex complex = screen.UcLedScreenDic.Value[LEDDisplyType.ComplexType] as UC_LEDScreen_Complex;
            if (complex != null)
            {
                complex.ClearUndoHistory();
            }
        }

        /// <summary>Hands the page-wide settings to a screen control.</summary>
        private void BindScreenSettings(UC_LEDScreen screen)
        {
            screen.HWDeviceType = _hwDeviceType;
            screen.IsDemoMode = _isDemoMode;
            screen.SenderProp = _senderProp;
            screen.GraphicsDviInf = _graphicsDviInf;
            screen.SenderReduInfoList = _senderReduInfoList;
            if (screen.HWDeviceType != PortDicSkipCardTypeA && screen.HWDeviceType != PortDicSkipCardTypeB)
            {
                screen.PortDic = CustomTransform.GetSelectPortCount(_serverProxy, _selectedPortName);
            }
            UC_LEDScreen_Complex complex = screen.UcLedScreenDic.Value[LEDDisplyType.ComplexType] as UC_LEDScreen_Complex;
            if (complex != null)
            {
                complex.SupportHDR10ScanGamma = _supportHDR10ScanGamma;
                complex.SupportScanHDR10BitGamma = _supportScanHDR10BitGamma;
            }
        }

        /// <summary>Moves the screen control into the host panel and into the slot of the index.</summary>
        private void PlaceSharedScreenUiAt(int screenIndex, UC_LEDScreen screen)
        {
            int oldSlot = _ledScreenList.IndexOf(screen);
            if (oldSlot >= 0)
            {
                _ledScreenList[oldSlot] = null;
            }
            EnsureLedScreenSlot(screenIndex);
            _ledScreenList[screenIndex] = screen;
            if (screen.Parent != panel_ScreenHost)
            {
                panel_ScreenHost.Controls.Add(screen);
            }
            screen.BringToFront();
        }

        /// <summary>Shows the stored screen of the index (an empty one when none is stored) in the control; false when that fails.</summary>
        private bool TryAttachCachedScreen(UC_LEDScreen screen, int screenIndex, bool bindSettings)
        {
            try
            {
                if (bindSettings)
                {
                    BindScreenSettings(screen);
                }
                screen.SetLedDisplayInfoNew(GetCachedDisplayInfo(screenIndex) ?? new StandardLEDDisplayInfo());
                return true;
            }
            catch (Exception ex)
            {
                Log.SystemLogCtrl.Error("UC_LEDScreen_Multiply >> TryAttachCachedScreen >> " + ex);
                return false;
            }
        }

        /// <summary>Removes a control that could not be rebound and frees its slot.</summary>
        private void DiscardDeadScreenUi(int screenIndex, UC_LEDScreen screen)
        {
            int slot = _ledScreenList.IndexOf(screen);
            if (slot >= 0)
            {
                _ledScreenList[slot] = null;
            }
            if (!screen.IsDisposed)
            {
                screen.Dispose();
            }
        }

        /// <summary>Builds (or reuses) the control of the index and shows its stored screen.</summary>
        private void EnsureScreenUiAt(int screenIndex, bool bindSettings)
        {
            UC_LEDScreen screen = TryGetLedScreen(screenIndex);
            if (screen == null)
            {
                screen = new UC_LEDScreen();
                PlaceSharedScreenUiAt(screenIndex, screen);
                TryAttachCachedScreen(screen, screenIndex, true);
                return;
            }
            PlaceSharedScreenUiAt(screenIndex, screen);
            TryAttachCachedScreen(screen, screenIndex, bindSettings);
        }

        /// <summary>Destroys the control of the index (its screen stays in _oldDisplayList).</summary>
        private void DestroyScreenUiAt(int screenIndex)
        {
            UC_LEDScreen screen = TryGetLedScreen(screenIndex);
            if (screen != null)
            {
                DiscardDeadScreenUi(screenIndex, screen);
            }
        }

        /// <summary>Destroys every screen control but those of the two indices.</summary>
        private void EvictScreenUiExcept(int keepIndex, int keepIndex2)
        {
            for (int i = 0; i < _ledScreenList.Count; i++)
            {
                if (i != keepIndex && i != keepIndex2)
                {
                    DestroyScreenUiAt(i);
                }
            }
        }

        /// <summary>
        /// Sets the screen count (1 to the maximum) after taking in the current screen's edits,
        /// keeps the stored screens that still fit, shows the current screen and redraws the tab
        /// bar; rebuild hands the page settings to the shown control again.
        /// </summary>
        private void UpdateLEDDisplayInfo(int count, bool rebuild = false)
        {
            FlushActiveScreenToOldList(false);
            ShowScreens(count, rebuild);
        }

        private void ShowScreens(int count, bool rebuild)
        {
            count = Math.Max(1, Math.Min(count, _maxLEDDisplayCount));
            for (int i = count; i < _ledScreenList.Count; i++)
            {
                DestroyScreenUiAt(i);
            }
            if (_ledScreenList.Count > count)
            {
                _ledScreenList.RemoveRange(count, _ledScreenList.Count - count);
            }
            _screenCount = count;
            if (_currentScreenIndex >= _screenCount)
            {
                _currentScreenIndex = _screenCount - 1;
            }
            EnsureScreenUiAt(_currentScreenIndex, rebuild);
            EvictScreenUiExcept(_currentScreenIndex, -1);
            RefreshScreenTabBar(true);
        }

        /// <summary>The count typed in the combo, clamped to 1..maximum (1 when it is not a number).</summary>
        private int ParseAndClampLEDDisplayCount(bool logInvalid)
        {
            int count;
            if (!int.TryParse(comboBox_LEDDisplayCount.Text, out count))
            {
                if (logInvalid)
                {
                    Log.SystemLogCtrl.Warn("UC_LEDScreen_Multiply >> invalid screen count: " + comboBox_LEDDisplayCount.Text);
                }
                count = 1;
            }
            return Math.Max(1, Math.Min(count, _maxLEDDisplayCount));
        }

        private void SyncLEDDisplayCountCombo(int count)
        {
            if (count >= 1 && count <= comboBox_LEDDisplayCount.Items.Count)
            {
                comboBox_LEDDisplayCount.SelectedIndex = count - 1;
            }
        }

        /// <summary>The screen count box takes digits only.</summary>
        private void comboBox_LEDDisplayCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>A typed count outside 1..maximum is put back into range on leaving the box.</summary>
        private void comboBox_LEDDisplayCount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SyncLEDDisplayCountCombo(ParseAndClampLEDDisplayCount(false));
        }

        /// <summary>Redraws the page from _oldDisplayList (one empty screen when it holds none).</summary>
        private void RefreshUI()
        {
            if (InvokeRequired)
            {
                Invoke(new RefreshUIDele(RefreshUI));
                return;
            }
            int count = _oldDisplayList == null || _oldDisplayList.Count == 0 ? 1 : _oldDisplayList.Count;
            SyncLEDDisplayCountCombo(count);
            ShowScreens(count, true);
        }

        /// <summary>
        /// Merges a stored screen's connect indices into the per "sender-port" maximum and minimum.
        /// The stored screen counts from 0 while the complex panel counts from 1, so each index is
        /// raised by one (as the panel does when it takes over a complex screen); cabinets without
        /// a sender (0xff) are left out.
        /// </summary>
        private static void MergeConnectIndexFromDisplayInfo(ILEDDisplayInfo info, Dictionary<string, int> maxConnectIndexList,
            Dictionary<string, int> minConnectIndexList)
        {
            Dictionary<string, int> max = new Dictionary<string, int>();
            Dictionary<string, int> min = new Dictionary<string, int>();
            for (int i = 0; i < info.ScannerCount; i++)
            {
                ScanBoardRegionInfo region = info[i];
                if (region == null || region.SenderIndex == 0xff)
                {
                    continue;
                }
                string key = (region.SenderIndex + 1) + "-" + (region.PortIndex + 1);
                int connectIndex = region.ConnectIndex + 1;
                MergeConnectIndexDict(new Dictionary<string, int> { { key, connectIndex } }, max, true);
                MergeConnectIndexDict(new Dictionary<string, int> { { key, connectIndex } }, min, false);
            }
            MergeConnectIndexDict(max, maxConnectIndexList, true);
            MergeConnectIndexDict(min, minConnectIndexList, false);
        }

        /// <summary>
        /// The complex and standard panels of the current screen start their connect indices after
        /// those the other screens already use.
        /// </summary>
        private void ApplyConnectIndexForCurrentScreen()
        {
            UC_LEDScreen screen = TryGetLedScreen(_currentScreenIndex);
            UC_LEDScreen_Complex complex = screen == null ? null : screen.UcLedScreenDic.Value[LEDDisplyType.ComplexType] as UC_LEDScreen_Complex;
            if (complex == null)
            {
                return;
            }
            Dictionary<string, int> maxConnectIndexList;
            Dictionary<string, int> minConnectIndexList;
            GetMaxConnectIndex(_currentScreenIndex, out maxConnectIndexList, out minConnectIndexList);
            complex.SetStartConnectIndexInCurrentScreen(maxConnectIndexList, minConnectIndexList);
            UC_LEDScreen_Standard standard = screen.UcLedScreenDic.Value[LEDDisplyType.StandardType] as UC_LEDScreen_Standard;
            if (standard != null)
            {
                standard.SetStartConnectIndexInCurrentScreen(maxConnectIndexList, minConnectIndexList);
            }
        }

        /// <summary>Writes the master (or backup) flag of one output port to every sender.</summary>
        private void SendMasterPortFlag(int portIndex, bool isMaster)
        {
            PackageRequestWriteData requestWriteDataElement = TGProtocolParser.SetMasterOrSlave(_selectedPortName, 0xFF, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "WriteMasterFlagComplete", false, portIndex, isMaster, null, null, false, "MasterOrBackUpSateConfig");
            _serverProxy.SendRequestWriteData(requestWriteDataElement);
            CustomTransform.Delay(10, 1);
        }

        /// <summary>
        /// End of a screen send: monitoring resumes, the progress form closes and the outcome is
        /// reported; a failure is also shown.
        /// </summary>
        private void SendVideoSyncDataCallBack(WriteConfigRes res)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<WriteConfigRes>(SendVideoSyncDataCallBack), res);
                return;
            }
            SyveTra.GigabitSystem.MonitorClientManager.MonitorClient.
                Instance().ResumeMonitorDataSend("UC_LEDScreen_Multiply_SendScreenIfoCallBack");
            bool success = res == WriteConfigRes.Succeed;
            ReportShenceData("发送到屏体", success);
            CloseProcessForm();
            if (!success)
            {
                string info;
                if (!CustomTransform.GetLanguageString("SenderScreenInfoFault", _hsLangTable, out info))
                {
                    info = "发送屏体信息失败！";
                }
                ShowCustomMessage(ParentForm, info, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
            }
        }

        /// <summary>The hidden tab control of the older layout: its page index is the screen index.</summary>
        private void tabControl_LEDDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            SwitchToScreen(tabControl_LEDDisplay.SelectedIndex);
        }

        /// <summary>Saves every screen (with the current screen's edits) to a screen file (*.scr).</summary>
        private void crystalButton_SaveToFile_Click(object sender, EventArgs e)
        {
            string result;
            if (!CustomTransform.GetLanguageString("ScreenConfigFile", _hsLangTable, out result))
            {
                result = "屏体信息文件";
            }
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = result + "(*.scr)|*.scr";
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (!FlushActiveScreenToOldList(true))
                {
                    return;
                }
                ScreenInfoAccessor screenInfoAccessor = new ScreenInfoAccessor(_serverProxy, _hwDeviceType, _selectedPortName);
                if (!screenInfoAccessor.SaveDviScreenInfoToFile(saveFileDialog.FileName, _graphicsDviInf, _oldDisplayList))
                {
                    if (!CustomTransform.GetLanguageString("SaveScreenInfoFault", _hsLangTable, out result))
                    {
                        result = "保存屏体信息文件失败！";
                    }
                    ShowCustomMessage(ParentForm, result, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                }
            }
        }

        /// <summary>
        /// Before a save every screen needs a configured topology for the export; unconfigured
        /// names the screens that have none.
        /// </summary>
        private bool TryValidateExportTopologyConfigured(List<ILEDDisplayInfo> displayList, out List<string> unconfigured)
        {
            unconfigured = new List<string>();
            for (int i = 0; i < displayList.Count; i++)
            {
                if (displayList[i] == null
                    || !ScreenTopologyExportHelper.HasConfiguredTopology(ScreenTopologyExportHelper.ExtractCabinets(displayList[i])))
                {
                    unconfigured.Add(GetScreenTitle(i));
                }
            }
            return unconfigured.Count == 0;
        }

        /// <summary>The HDR10 gamma support of the scan boards goes on to the complex panels.</summary>
        private void UploadScanHDR10Support()
        {
            foreach (UC_LEDScreen screen in _ledScreenList)
            {
                UC_LEDScreen_Complex complex = screen == null ? null : screen.UcLedScreenDic.Value[LEDDisplyType.ComplexType] as UC_LEDScreen_Complex;
                if (complex != null)
                {
                    complex.SupportHDR10ScanGamma = _supportHDR10ScanGamma;
                }
            }
        }

        /// <summary>The 10-bit HDR10 gamma support of the senders goes on to the complex panels.</summary>
        private void UploadSenderHDR10Support()
        {
            foreach (UC_LEDScreen screen in _ledScreenList)
            {
                UC_LEDScreen_Complex complex = screen == null ? null : screen.UcLedScreenDic.Value[LEDDisplyType.ComplexType] as UC_LEDScreen_Complex;
                if (complex != null)
                {
                    complex.SupportScanHDR10BitGamma = _supportScanHDR10BitGamma;
                }
            }
        }

        /// <summary>
        /// The writes after a screen send (largest screen size per sender, redundancy and video
        /// sync) are held by the send processor; it gets the sent screens.
        /// </summary>
        private SendScreenParametersProcessor CreateSendProcessor()
        {
            return new SendScreenParametersProcessor(_serverProxy, _selectedPortName)
            {
                SelectedPortName = _selectedPortName,
                ModelId = _hwDeviceType.GetHashCode(),
                SyncVideoData = _syncVideoData,
                OldDisplayList = HwSendDisplayList,
                LedDisplayList = _ledDisplayList,
                SenderReduInfoList = _senderReduInfoList,
                SenderProp = _senderProp,
            };
        }

        private bool SetScreenALLWidth()
        {
            return CreateSendProcessor().SetScreenALLWidth();
        }

        private bool SetReduInfos()
        {
            return CreateSendProcessor().SetReduInfos();
        }

        /// <summary>The chosen capture rate (screens per second) is written to the sender as its virtual frame rate.</summary>
        private void comboBox_CapScreenCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            int frameRate;
            if (int.TryParse(comboBox_CapScreenCount.Text, out frameRate))
            {
                SendSetVirtualFrameRateRequest(frameRate);
            }
        }

        /// <summary>
        /// Counts the receiving cards behind every sender port: the walk starts at sender 0, port
        /// 0, card 0, RequestInfoComplete goes on from each reply and ends with the count dialog.
        /// </summary>
        private void crystalButtonGetScandCount_Click(object sender, EventArgs e)
        {
            portListInfo.Clear();
            PackageRequestReadData request = TGProtocolParser.ReadGamma(_selectedPortName, 0, 0, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ScandBordWorkState", null, CompleteRequestinfo);
            request.UserToken = Form_LEDScreenConfig.HWSenderCount + "," + GetPortCount(_hwDeviceType);
            _serverProxy.SendRequestReadData(request);
            // The tip is modal: it is shown once the walk has begun, and its end closes it. It has a close
            // box: a controller that answers every card address (the demo one) never ends the walk.
            ShowProcessForm(CustomTransform.GetLanguageStringDefault("ReadingScanerCount", _hsLangTable, "正在读取接收卡数量，请稍候..."), true);
        }

        /// <summary>
        /// Exports the topology of every screen (with the current screen's edits): PNG images in
        /// a ZIP or one PDF page per screen. A screen without a configured topology stops it.
        /// </summary>
        private void crystalButton_ExportTopology_Click(object sender, EventArgs e)
        {
            if (!FlushActiveScreenToOldList(true))
            {
                return;
            }
            List<string> unconfigured;
            if (_oldDisplayList.Count == 0 || !TryValidateExportTopologyConfigured(_oldDisplayList, out unconfigured))
            {
                ShowCustomMessage(ParentForm, CustomTransform.GetLanguageStringDefault("HaveNoConfigScreen", _hsLangTable, "存在没配置的显示屏！"),
                    "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                return;
            }
            Frm_ExportTopologyFormat.ExportFormatKind format;
            if (!Frm_ExportTopologyFormat.TrySelect(ParentForm, out format))
            {
                return;
            }
            bool isPdf = format == Frm_ExportTopologyFormat.ExportFormatKind.Pdf;
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = isPdf ? "PDF(*.pdf)|*.pdf" : "ZIP(*.zip)|*.zip";
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                List<ScreenTopologyExportHelper.ScreenExportItem> screens = new List<ScreenTopologyExportHelper.ScreenExportItem>();
                for (int i = 0; i < _oldDisplayList.Count; i++)
                {
                    ILEDDisplayInfo display = _oldDisplayList[i];
                    screens.Add(new ScreenTopologyExportHelper.ScreenExportItem()
                    {
                        ScreenIndex = i,
                        ScreenName = GetScreenTitle(i),
                        DisplayTypeName = ScreenTopologyExportHelper.GetDisplayTypeName(display),
                        Cabinets = ScreenTopologyExportHelper.ExtractCabinets(display),
                        ScreenSize = display.GetScreenSize(),
                    });
                }
                string error;
                bool exported = isPdf ? ScreenTopologyExportHelper.ExportToPdf(screens, saveFileDialog.FileName, out error)
                    : ScreenTopologyExportHelper.ExportToZip(screens, saveFileDialog.FileName, out error);
                if (!exported)
                {
                    ShowCustomMessage(ParentForm, error, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                }
            }
        }

        /// <summary>
        /// Saves the sent screens into the hardware after the reload send: the ports' master flags
        /// are written first, and their completion (RequestComplete_HW2) goes on to
        /// SaveToHardware_PingBoss.
        /// </summary>
        private void SaveToHW2_PingBoss()
        {
            SendMasterPortFlag_PingBoss(true);
        }

        /// <summary>
        /// Reads the screens back from the hardware ("回读"): the read runs off the UI thread and
        /// OnReadScreenInfoFromHW takes its result on the UI thread.
        /// </summary>
        private void crystalButton_lastSetting_Click(object sender, EventArgs e)
        {
            ShowProcessFormNonModal(CustomTransform.GetLanguageStringDefault("OnReadingScreenInfo", _hsLangTable, "正在读取屏体信息，请稍后..."), false);
            ScreenInfoAccessorNew accessor = new ScreenInfoAccessorNew(_serverProxy, (int)_hwDeviceType, _selectedPortName);
            Task.Factory.StartNew(() =>
            {
                Nova.Lct.Framework.Common.ResultData result = accessor.LoadDviScreenInfoFromHW((object[])null);
                BeginInvoke(new Action(() => OnReadScreenInfoFromHW(result)));
            });
        }

        /// <summary>Notes the screen under each of its senders, whose sync setting is read back.</summary>
        private void IsReadVideoSyncData(UC_LEDScreen screen, ILEDDisplayInfo displayInfo)
        {
            if (screen == null || displayInfo == null)
            {
                return;
            }
            List<ScreenSenderAddrInfo> senderList;
            displayInfo.GetScreenSenderAddrInfo(out senderList);
            if (senderList == null)
            {
                return;
            }
            foreach (ScreenSenderAddrInfo senderInfo in senderList)
            {
                List<UC_LEDScreen> screens;
                if (!_readVideoData.TryGetValue(senderInfo.SenderIndex, out screens))
                {
                    screens = new List<UC_LEDScreen>();
                    _readVideoData.Add(senderInfo.SenderIndex, screens);
                }
                if (!screens.Contains(screen))
                {
                    screens.Add(screen);
                }
            }
        }

        /// <summary>
        /// Reads the sync setting (on/off and the total size) of every noted sender; each reply
        /// goes to the screens noted under that sender.
        /// </summary>
        private void ReadVideoSyncData()
        {
            foreach (KeyValuePair<byte, List<UC_LEDScreen>> item in _readVideoData)
            {
                PackageRequestReadData request = TGProtocolParser.ReadSender_EnableSyncAndTotalData(_selectedPortName, item.Key,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadVideoSyncData", null, ReadVideoSyncDataComplete);
                request.UserToken = item.Value;
                _serverProxy.SendRequestReadData(request);
            }
        }

        /// <summary>
        /// The reply holds the sync flag, then the total width and height low byte first (as
        /// SendVideoSyncData writes them); a short or failed reply changes nothing.
        /// </summary>
        private void ReadVideoSyncDataComplete(object sender, CompletePackageRequestEventArgs e)
        {
            PackageRequestReadData pack = e.Request as PackageRequestReadData;
            byte[] data;
            if (pack == null || !TGProtocolParser.ParseReadSender_EnableSyncAndTotalData(pack, out data) || data == null || data.Length < 5)
            {
                return;
            }
            List<UC_LEDScreen> screens = pack.UserToken as List<UC_LEDScreen>;
            BeginInvoke(new Action(() =>
            {
                foreach (UC_LEDScreen screen in screens)
                {
                    if (!screen.IsDisposed)
                    {
                        screen.SetSyncDataInfo(data[0] == 0x01, data[1] | (data[2] << 8), data[3] | (data[4] << 8));
                    }
                }
            }));
        }

        /// <summary>
        /// Completion of the page's single requests, told apart by their tag: the last video-sync
        /// write of the reload send ends that send; a read virtual frame rate is selected in the
        /// capture box (without writing it back); a failed read or write of it is shown beside
        /// the box.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new CompletePackageRequestEventHandler(CompleteRequestDealing), sender, e);
                return;
            }
            PackageBase pack = e.Request;
            bool success = pack != null && IsCompleteOK(pack);
            string tag = pack == null ? string.Empty : pack.Tag;
            if (tag == "SendVideoSyncData_Complete")
            {
                SendVideoSyncDataCallBack_PingBoss(success ? WriteConfigRes.Success : WriteConfigRes.CommunicateError);
            }
            else if (tag == CONNECTION_READFRAMERATE)
            {
                int frameRate;
                if (success && TGProtocolParser.ParseVirtualFrameRate((PackageRequestReadData)pack, out frameRate))
                {
                    comboBox_CapScreenCount.SelectedIndexChanged -= comboBox_CapScreenCount_SelectedIndexChanged;
                    comboBox_CapScreenCount.SelectedItem = frameRate.ToString();
                    comboBox_CapScreenCount.SelectedIndexChanged += comboBox_CapScreenCount_SelectedIndexChanged;
                    label_ReadFrameRateRet.Text = string.Empty;
                }
                else
                {
                    label_ReadFrameRateRet.Text = CustomTransform.GetLanguageStringDefault("ReadFrameRateFail", _hsLangTable, "读取失败");
                }
            }
            else if (tag == CONNECTION_SETFRAMERATE)
            {
                label_ReadFrameRateRet.Text = success ? string.Empty : CustomTransform.GetLanguageStringDefault("SetFrameRateFail", _hsLangTable, "设置失败");
            }
        }

        /// <summary>Gives the screen of the index a UUID when it has none.</summary>
        private static void SetUUID(ILEDDisplayInfo info, int screenIndex)
        {
            if (info != null && string.IsNullOrEmpty(info.UUID))
            {
                info.UUID = Guid.NewGuid().ToString();
            }
        }
        #endregion
    }
}
