/*
 * Turns a map of port keys to LED display descriptions into one tab per screen, reads or clears
 * bit error statistics through a BERDetectionAccessor, and shows the results in the tab viewers
 * and the status strip. UpdateLanguage and SetScreenDataSource both end in RestScreenData, which
 * rebuilds the screen list, the tabs and the accessor together. Language text should be loaded
 * first, because screen names and status texts come from the language table. Refresh, clear and
 * auto-read act on every screen when the full-screen box is checked, and otherwise on the selected
 * tab's Tag. Results come back through accessor events that may arrive off the UI thread, so each
 * handler re-enters itself through Invoke.
 */
using Nova.Control;
using SyveTra.GigabitSystem.BERDetection;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.Drawing;
using SyveTra.GigabitSystem.Model;
using SyveTra.GigabitSystem.UI.PlatformSaved;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    public partial class Frm_BERDetection : Form
    {
        /// <summary>
        /// Replaced on every RestScreenData call; the previous instance has auto-read stopped and
        /// its handlers detached first, so only one accessor feeds this form.
        /// </summary>
        BERDetectionAccessor _berAccessor;
        /// <summary>
        /// Passed to each new accessor created in RestScreenData.
        /// </summary>
        ILCTServerBaseProxy _proxy = null;
        /// <summary>
        /// Flat list with one entry per LED display, in the same order as the tabs built from it.
        /// </summary>
        List<ScreenDisplay> _screenDisplays;
        /// <summary>
        /// Kept so viewers created later in InitTableControl load the same language file as the
        /// form.
        /// </summary>
        String _langFileName = String.Empty;
        /// <summary>
        /// Looked up with lowercased keys by GetLanguageInfo; null until UpdateLanguage runs.
        /// </summary>
        Hashtable _hsLangTable;
        Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;
        /// <summary>
        /// Labels cached for the reading-progress status text; they stay empty until UpdateLanguage
        /// sets them.
        /// </summary>
        String READ_STR = "";
        String COM_STR = "";
        String SENDER_STR = "";
        String PORT_STR = "";
        String SCANNER_STR = "";

        /// <summary>
        /// No accessor exists yet; it is created by the first call to SetScreenDataSource or
        /// UpdateLanguage.
        /// </summary>
        public Frm_BERDetection(ILCTServerBaseProxy proxy)
        {
            InitializeComponent();
            _proxy = proxy;
        }

        /// <summary>
        /// 根据语言配置文件修改界面显示的内容
        /// </summary>
        /// <param name="langFileName">语言配置文件路径</param>
        public void UpdateLanguage(string langFileName)
        {
            // Stored before RestScreenData because InitTableControl hands it to every new viewer.
            _langFileName = langFileName;
            //兼容新界面显示的控件,根据配置文件修改参数
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            //根据配置文件读取语言
            MultiLanguageUtils.ReadLanguageResource(langFileName, Frm_BERDetection_Resource.Frm_BitErrorRateDetection_String,
             out _hsLangTable);

            // Cached once here so ReadingBitErrorRateEvent, which runs for every board read, only
            // formats strings.
            READ_STR = GetLanguageInfo("Read");
            COM_STR = GetLanguageInfo("Com");
            SENDER_STR = GetLanguageInfo("Sender");
            PORT_STR = GetLanguageInfo("Port");
            SCANNER_STR = GetLanguageInfo("Scanner");
            // Rebuilding lets tab names pick up the newly loaded "Screen" text.
            RestScreenData();
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="allCommPortLedDisplayDic">串口号--LED显示屏</param>
        public void SetScreenDataSource(
            Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic)
        {
            // A null map becomes an empty one, so conversion yields no screens, no tabs are built
            // and both buttons end up disabled.
            if (allCommPortLedDisplayDic == null)
            {
                allCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
            }
            _allCommPortLedDisplayDic = allCommPortLedDisplayDic;

            RestScreenData();
        }

        private void RestScreenData()
        {
            // Guards the first call from UpdateLanguage, which can come before any data source is
            // set.
            if (_allCommPortLedDisplayDic == null)
            {
                _allCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
            }
            // Nothing to tear down on the first rebuild; afterwards the old accessor must stop
            // reading and stop raising events into this form.
            if (_berAccessor != null)
            {
                _berAccessor.SetAutoRead(false, null);
                // Removing with a new delegate works because delegates are equal when target and
                // method match.
                _berAccessor.FinshedGetAllBitErrorRateEvent -= new BERDetectionAccessor.BitErrorRateReadEventHandler(FinshedGetAllBitErrorRate);
                _berAccessor.CompleteClearBitErrorRateEvent -= new BERDetectionAccessor.BitErrorRateClearEventHandler(CompleteClearAllBitErrorRate);
                _berAccessor.ReadingBitErrorRateEvent -= new BERDetectionAccessor.BitErrorRateReadStateEventHandler(ReadingBitErrorRateEvent);
            }
            // Must run before the accessor is created, since the accessor is built over
            // _screenDisplays.
            ConvertScreensCollections(out _screenDisplays, _allCommPortLedDisplayDic);
            //初始化表格控件信息
            InitTableControl();

            _berAccessor = new BERDetectionAccessor(_proxy, _screenDisplays);
            // 全部误码统计读取完成
            _berAccessor.FinshedGetAllBitErrorRateEvent += new BERDetectionAccessor.BitErrorRateReadEventHandler(FinshedGetAllBitErrorRate);
            // 全部误码统计清零完成
            _berAccessor.CompleteClearBitErrorRateEvent += new BERDetectionAccessor.BitErrorRateClearEventHandler(CompleteClearAllBitErrorRate);
            // 正在读取误码统计
            _berAccessor.ReadingBitErrorRateEvent += new BERDetectionAccessor.BitErrorRateReadStateEventHandler(ReadingBitErrorRateEvent);
            // Restarts auto-read through the interval handler; the tab count check matters because
            // the single-screen path reads SelectedTab.Tag.
            if (checkBox_AutoRefresh.Checked && tabControl_ScreenInfo.TabPages.Count > 0)
            {
                numericUpDown_Interval_ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 将屏体数据转换到界面显示的实体中
        /// </summary>
        /// <param name="screenDisplayList"></param>
        /// <param name="screenCollections"></param>
        public bool ConvertScreensCollections(out List<ScreenDisplay> screenDisplayList, Dictionary<string, List<ILEDDisplayInfo>> screenCollections)
        {
            // A new list is built on every call, and the method returns true on every path.
            screenDisplayList = new List<ScreenDisplay>();
            //显示数据
            foreach (string commSN in screenCollections.Keys)
            {
                List<ILEDDisplayInfo> objList = screenCollections[commSN];
                // Numbering restarts at 1 for each port key, so key "P1" with two displays and
                // "Screen" text "Screen" gives "P1-Screen1" and "P1-Screen2".
                Int32 screenIndex = 1;
                foreach (var ledDislpay in objList)
                {
                    ScreenDisplay screenDisplay = new ScreenDisplay();
                    StringBuilder formatBilder = new StringBuilder();
                    // If the language table lacks "Screen", the text is empty and the name becomes
                    // "P1-1".
                    formatBilder.AppendFormat("{0}-{1}{2}", commSN.ToString(), GetLanguageInfo("Screen"), screenIndex.ToString());
                    screenDisplay.LedDisplayInfoList = new List<LEDDisplay>();
                    screenDisplay.ScreenName = formatBilder.ToString();
                    screenDisplay.Width = ledDislpay.GetScreenSize().Width;
                    screenDisplay.Heigh = ledDislpay.GetScreenSize().Height;
                    screenDisplay.ScreenType = ledDislpay.Type;
                    // The same string is used as name and as SN; the SN becomes the tab Tag that
                    // identifies the screen to the accessor.
                    screenDisplay.ScreenSN = formatBilder.ToString();
                    screenIndex++;


                    // Each ScreenDisplay wraps exactly one LEDDisplay built from the same source
                    // display.
                    LEDDisplay ucLedDisplay = new LEDDisplay();
                    ucLedDisplay.ScanBoardRegionInfoList = new List<ScanBoardRegionInfo>();
                    ucLedDisplay.ComeName = commSN;
                    ucLedDisplay.Width = ledDislpay.GetScreenSize().Width;
                    ucLedDisplay.Heigh = ledDislpay.GetScreenSize().Height;
                    ucLedDisplay.X = ledDislpay.GetScreenPosition().X;
                    ucLedDisplay.Y = ledDislpay.GetScreenPosition().Y;

                    ucLedDisplay.LedDisplayInfo = ledDislpay;
                    //获取扫描板信息
                    ScanBoardRegionInfo regionInfo = null;
                    // Scan boards are walked by index: the first call gives a start index and each
                    // next call takes the previous one, with -1 ending the walk.
                    Int32 boardIndex = ledDislpay.GetFirstScanBoardInList(out regionInfo);
                    List<ScreenPortAddrInfo> listScreenPortAddrInfo = null;
                    ledDislpay.GetScreenPortAddrInfo(out listScreenPortAddrInfo);
                    // The position step gets the port address list by ref and the space-location
                    // step receives that list afterwards, so the three calls keep this order.
                    while (boardIndex != -1)
                    {
                        //获取扫描板位置信息
                        ScanRegionInfoDrawer.GetScanBoardPosiotion(ledDislpay, regionInfo, ref listScreenPortAddrInfo);
                        //获取扫描板偏移量
                        ScanRegionInfoDrawer.GetScanBoardOffset(ledDislpay, regionInfo);
                        //获取空间坐标位置
                        ScanRegionInfoDrawer.GetSpaceLocation(ledDislpay, regionInfo, listScreenPortAddrInfo);

                        // The region is added only after the three drawer calls have run on it.
                        ucLedDisplay.ScanBoardRegionInfoList.Add(regionInfo);
                        boardIndex = ledDislpay.GetNextScanBoardInList(boardIndex, out regionInfo);
                    }
                    //添加单个屏体
                    screenDisplay.LedDisplayInfoList.Add(ucLedDisplay);
                    screenDisplayList.Add(screenDisplay);
                }
            }
            return true;
        }

        /// <summary>
        /// Stops the accessor's timed reads so none continue after the form is closed.
        /// </summary>
        private void Frm_BERDetection_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 关闭自动刷新
            _berAccessor.SetAutoRead(false, null);
        }

        /// <summary>
        /// 初始化表格控件显示内容
        /// </summary>
        private void InitTableControl()
        {
            // Null only before the first conversion has run.
            if (_screenDisplays == null)
            {
                return;
            }
            // Old tabs and their viewers are dropped so only screens of the current list remain.
            tabControl_ScreenInfo.TabPages.Clear();
            // Zero-based and incremented per screen, so it matches the tab position and is passed
            // to the viewer as its index.
            Int32 serialNumber = 0;
            foreach (var screenDisplay in _screenDisplays)
            {
                TabPage tabPageSheet1 = new TabPage();
                tabPageSheet1.Location = new System.Drawing.Point(4, 22);
                // Read back by refresh, clear and auto-read to choose one screen when full-screen
                // mode is off.
                tabPageSheet1.Tag = screenDisplay.ScreenSN;
                tabPageSheet1.Padding = new System.Windows.Forms.Padding(3);
                tabPageSheet1.Size = new System.Drawing.Size(734, 418);
                tabPageSheet1.TabIndex = serialNumber;
                tabPageSheet1.Text = screenDisplay.ScreenName;
                tabPageSheet1.UseVisualStyleBackColor = true;
                UC_BERDetectDataViewer uc_BERDetectDataViewer = new UC_BERDetectDataViewer();
                // Language is applied before InitScreenInfo so the viewer's texts are set when it
                // shows the screen.
                uc_BERDetectDataViewer.UpdateLanguage(_langFileName);
                uc_BERDetectDataViewer.InitScreenInfo(serialNumber, screenDisplay);
                uc_BERDetectDataViewer.Dock = DockStyle.Fill;
                uc_BERDetectDataViewer.Location = new System.Drawing.Point(3, 3);
                // Full-screen refresh uses this Tag as the screen key; it holds the same string as
                // the tab Tag because name and SN are equal.
                uc_BERDetectDataViewer.Tag = screenDisplay.ScreenName;
                uc_BERDetectDataViewer.Size = new System.Drawing.Size(728, 412);
                uc_BERDetectDataViewer.TabIndex = serialNumber;
                serialNumber++;
                tabPageSheet1.Controls.Add(uc_BERDetectDataViewer);
                tabControl_ScreenInfo.TabPages.Add(tabPageSheet1);
            }
            // Refresh and clear are enabled only when at least one screen tab exists.
            if (tabControl_ScreenInfo.TabPages.Count > 0)
            {
                crystalButton_Refresh.Enabled = true;
                crystalButton_Clear.Enabled = true;
            }
            else
            {
                crystalButton_Refresh.Enabled = false;
                crystalButton_Clear.Enabled = false;
            }
        }

        private void crystalButton_Refresh_Click(object sender, EventArgs e)
        {
            //发送读取全部屏体错误码信息命令
            if (checkBox_FullScreenOperation.CheckState == CheckState.Checked)
            {
                _berAccessor.SendBitErrorRateAccessToScanCar(null);
            }
            else if (checkBox_FullScreenOperation.CheckState == CheckState.Unchecked)
            {
                _berAccessor.SendBitErrorRateAccessToScanCar(tabControl_ScreenInfo.SelectedTab.Tag.ToString());
            }
        }

        private void crystalButton_Clear_Click(object sender, EventArgs e)
        {
            // Lets the handler be called from a worker thread by re-entering on the UI thread.
            if (this.InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { crystalButton_Clear_Click(sender, e); });
                return;
            }

            // Status is set before the request goes out; CompleteClearAllBitErrorRate later
            // replaces it with the result.
            toolStripStatusLabel_State.Text = GetLanguageInfo("OnClear");

            // 清除全部屏体的错误码统计
            if (checkBox_FullScreenOperation.CheckState == CheckState.Checked)
            {
                _berAccessor.SendClearBitErrorRateAccessToScanCar(null);
            }
            else if (checkBox_FullScreenOperation.CheckState == CheckState.Unchecked)
            {
                _berAccessor.SendClearBitErrorRateAccessToScanCar(tabControl_ScreenInfo.SelectedTab.Tag.ToString());
            }
        }

        /// <summary>
        /// Each change sets the accessor interval and restarts auto-read with the current scope;
        /// RestScreenData also calls this to restart after a rebuild.
        /// </summary>
        private void numericUpDown_Interval_ValueChanged(object sender, EventArgs e)
        {
            // 改变自动刷新间隔
            _berAccessor.Internal = (int)numericUpDown_Interval.Value;
            // 重新自动刷新
            if (checkBox_FullScreenOperation.CheckState == CheckState.Checked)
            {
                //发送读取全部屏体错误码信息命令
                _berAccessor.SetAutoRead(true, null);
            }
            else if (checkBox_FullScreenOperation.CheckState == CheckState.Unchecked)
            {
                _berAccessor.SetAutoRead(true, tabControl_ScreenInfo.SelectedTab.Tag.ToString());
            }
        }

        /// <summary>
        /// Checking only locks the manual refresh and unlocks the interval; timed reading is
        /// started by numericUpDown_Interval_ValueChanged.
        /// </summary>
        private void checkBox_AutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_AutoRefresh.CheckState == CheckState.Checked)
            {
                crystalButton_Refresh.Enabled = false;
                numericUpDown_Interval.Enabled = true;
            }
            else if (checkBox_AutoRefresh.CheckState == CheckState.Unchecked)
            {
                // Refresh is re-enabled only when tabs exist, matching InitTableControl.
                crystalButton_Refresh.Enabled = tabControl_ScreenInfo.TabPages.Count > 0;
                numericUpDown_Interval.Enabled = false;
                // 关闭自动刷新
                _berAccessor.SetAutoRead(false, null);
            }
        }

        /// <summary>
        /// 全部误码统计清零完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void CompleteClearAllBitErrorRate(object sender, BitErrorRateClearCompleteEventArgs args)
        {
            // Accessor events may be raised on another thread, so the handler re-runs itself on
            // the UI thread.
            if (this.InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { CompleteClearAllBitErrorRate(sender, args); });
                return;
            }

            // The status text shows success or failure of the last clear request.
            if (args.IsSuccess)
            {
                toolStripStatusLabel_State.Text = GetLanguageInfo("ClearOk");
            }
            else
            {
                toolStripStatusLabel_State.Text = GetLanguageInfo("ClearFail");
            }
        }

        /// <summary>
        /// 全部误码统计读取完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FinshedGetAllBitErrorRate(object sender, BitErrorRateReadEventArgs e)
        {
            if (this.InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { FinshedGetAllBitErrorRate(sender, e); });
                return;
            }

            // Completion text comes first; the viewers are then updated from the same event data.
            String info = GetLanguageInfo("GetDetectDataCompleted");
            toolStripStatusLabel_State.Text = info;

            // Holds results for all screens that were read; each viewer filters out its own
            // entries.
            List<BitErrorRateRequestData> bitErrorRateRequestDataList = e.BitErrorRateRequestDataList;

            // UC_BERDetectDataViewer中保存了选中屏体的误码统计
            if (checkBox_FullScreenOperation.CheckState == CheckState.Checked)
            {
                FullScreenRefreshBERDetectDataViewer(bitErrorRateRequestDataList, e.DateTime);
            }
            else if (checkBox_FullScreenOperation.CheckState == CheckState.Unchecked)
            {
                UnFullScreenRefreshBERDetectDataViewer(bitErrorRateRequestDataList, e.DateTime);
            }
        }

        /// <summary>
        /// 全屏刷新误码统计界面
        /// </summary>
        /// <param name="BitErrorRateRequestDataList"></param>
        /// <param name="curTime"></param>
        private void FullScreenRefreshBERDetectDataViewer(List<BitErrorRateRequestData> BitErrorRateRequestDataList, string curTime)
        {
            // Reused for every viewer; each lookup overwrites these out values.
            int totalBitErrorCount = 0;
            int totalScanCarCount = 0;
            List<BitErrorRateRequestData> tmbitErrorRateRequestDataList = null;

            foreach (var tabPage in tabControl_ScreenInfo.TabPages)
            {
                foreach (var page in ((TabPage)tabPage).Controls)
                {
                    if ((page as UC_BERDetectDataViewer) != null)
                    {
                        var screen = page as UC_BERDetectDataViewer;
                        // Filters the full result list down to one screen by the viewer's Tag and
                        // returns its board entries and totals.
                        bool isValid = CommonDatas.GetCurrentScreenAllBitErrorRateInfo(screen.Tag.ToString(), _screenDisplays, BitErrorRateRequestDataList,
                            out tmbitErrorRateRequestDataList, out totalBitErrorCount, out totalScanCarCount);
                        // Time and totals are written for every viewer, even when the lookup
                        // reports no valid data.
                        screen.MonitoringTime = curTime;
                        screen.BitErrorCount = totalBitErrorCount.ToString();
                        screen.ScanCarCount = totalScanCarCount.ToString();
                        // When the lookup is not valid, the viewer keeps its previous board list.
                        if (isValid)
                        {
                            screen.ScreenScanBitErrorRateList = tmbitErrorRateRequestDataList;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 刷新单屏检测界面
        /// </summary>
        /// <param name="BitErrorRateRequestDataList"></param>
        /// <param name="curTime"></param>
        private void UnFullScreenRefreshBERDetectDataViewer(List<BitErrorRateRequestData> BitErrorRateRequestDataList, string curTime)
        {
            int totalBitErrorCount = 0;
            int totalScanCarCount = 0;
            List<BitErrorRateRequestData> tmbitErrorRateRequestDataList = null;

            // Walks the controls of the selected tab; the lookup runs for each control before the
            // type check, using the tab's Tag.
            foreach (var page in tabControl_ScreenInfo.SelectedTab.Controls)
            {
                bool isValid = CommonDatas.GetCurrentScreenAllBitErrorRateInfo(tabControl_ScreenInfo.SelectedTab.Tag.ToString(), _screenDisplays, BitErrorRateRequestDataList,
                    out  tmbitErrorRateRequestDataList, out  totalBitErrorCount, out  totalScanCarCount);
                // Only the viewer control receives the results; other controls in the tab are
                // skipped.
                if ((page as UC_BERDetectDataViewer) != null)
                {
                    var screen = page as UC_BERDetectDataViewer;
                    screen.MonitoringTime = curTime;
                    screen.BitErrorCount = totalBitErrorCount.ToString();
                    screen.ScanCarCount = totalScanCarCount.ToString();
                    if (isValid)
                    {
                        screen.ScreenScanBitErrorRateList = tmbitErrorRateRequestDataList;
                    }
                }
            }
        }

        /// <summary>
        /// 正在读取全部屏体误码统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ReadingBitErrorRateEvent(object sender, BitErrorRateReadingStateEventArgs args)
        {
            if (this.InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { ReadingBitErrorRateEvent(sender, args); });
                return;
            }

            // Describes the board being read right now, one event per board.
            BitErrorRateRequestData info = args.BitErrorRateRequestDataInfo;
            StringBuilder stateStr = new StringBuilder();
            // With labels "Read", "Com", "Sender", "Port", "Scanner" and values P1, 0, 1, 2 this
            // gives "Read||Com:P1 - Sender:0 - Port:1 - Scanner:2".
            stateStr.AppendFormat("{0}||{1}:{2} - {3}:{4} - {5}:{6} - {7}:{8}",
                READ_STR, 
                COM_STR, info.CommPort,
                SENDER_STR, info.SenderIndex,
                PORT_STR, info.PortIndex,
                SCANNER_STR, info.ScanIndex);

            toolStripStatusLabel_State.Text = stateStr.ToString();
        }

        /// <summary>
        /// The tag is lowercased before lookup, so table keys must be lowercase; a missing table or
        /// key yields an empty string.
        /// </summary>
        string GetLanguageInfo(string tag)
        {
            string result = string.Empty;
            if (_hsLangTable != null && _hsLangTable.Contains(tag.ToLower()))
            {
                return (string)_hsLangTable[tag.ToLower()];
            }

            return result;
        }
    }
}
