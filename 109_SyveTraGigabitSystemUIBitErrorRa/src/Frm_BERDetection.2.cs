/*
 * Presents a bit error rate detection window that shows one tab per LED screen and drives reads
 * and clears through a BERDetectionAccessor. New screen data from SetScreenDataSource and a
 * language change from UpdateLanguage both go through RestScreenData. RestScreenData converts each
 * port's display list into ScreenDisplay objects, rebuilds the tab pages with one
 * UC_BERDetectDataViewer each, and replaces the accessor with a fresh one wired to this form's
 * three handlers. The Refresh, Clear and interval controls send requests either for every screen
 * or for the selected tab, depending on the full-screen check box. The accessor's events are
 * marshalled onto the UI thread, where they update the status bar and push per-screen results into
 * the viewers, matched by the screen name string stored in the tab and viewer tags.
 */
namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using Nova.Resource.Language;
    using SyveTra.GigabitSystem.BERDetection;
    using SyveTra.Message.Client;
    using Nova.Control;
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// 整屏误码检测窗体类
    /// </summary>
    public class Frm_BERDetection : Form
    {
        #region 控件变量
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusStrip StatusStrip_StateInfo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabControl_ScreenInfo;
        /// <summary>
        /// Fixed caption at the left of the status strip; only toolStripStatusLabel_State beside it
        /// is rewritten by the handlers.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStrStatus_Care;
        /// <summary>
        /// Chooses between requesting every screen and only the selected tab. Its state is read
        /// when a request is sent and read again when results come back, so toggling it in between
        /// changes which viewers get updated.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_FullScreenOperation;
        private System.Windows.Forms.Label lab_sec;
        private System.Windows.Forms.Label lab_time;
        private System.Windows.Forms.NumericUpDown numericUpDown_Interval;
        private Nova.Control.CrystalButton crystalButton_Clear;
        private System.Windows.Forms.CheckBox checkBox_AutoRefresh;
        private Nova.Control.CrystalButton crystalButton_Refresh;
        /// <summary>
        /// Receives the progress, completion and clear-result text that the click and accessor
        /// event handlers write, each time on the UI thread.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_State;
        #endregion

        #region 公共变量
        #region 对外公开函数的变量声明
        /// <summary>
        /// 获取误码信息访问属性变量
        /// </summary>
        BERDetectionAccessor _berAccessor = null;
        /// <summary>
        /// 代理变量
        /// </summary>
        ILCTServerBaseProxy _proxy = null;
        /// <summary>
        /// 屏幕数据显示集
        /// </summary>
        private List<ScreenDisplay> _screenDisplays = null;
        /// <summary>
        /// 语言列表文件
        /// </summary>
        private Hashtable _hsLangTable = null;
        /// <summary>
        /// 语言编码格式
        /// </summary>
        private string _langFileName = string.Empty;
        /// <summary>
        /// 所有发送板接收卡集
        /// </summary>
        Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic = null;
        /// <summary>
        /// 读取
        /// </summary>
        private string READ_STR = "";
        /// <summary>
        /// 串口号
        /// </summary>
        private string COM_STR = "";
        /// <summary>
        /// 发送板索引
        /// </summary>
        private string SENDER_STR = "";
        /// <summary>
        /// 网口索引号
        /// </summary>
        private string PORT_STR = "";
        /// <summary>
        /// 扫描卡索引号
        /// </summary>
        private string SCANNER_STR = ""; 
        #endregion

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region 公共函数
        #region 对外公开函数 

        #region 构造函数
        /// <summary>
        /// 整屏误码率检测构造函数
        /// </summary>
        /// <param name="proxy"></param>
        public Frm_BERDetection(ILCTServerBaseProxy proxy)
        {
            // The accessor is not created here. _berAccessor stays null until SetScreenDataSource
            // or UpdateLanguage runs RestScreenData, so one of those calls has to come before the
            // buttons, the interval box or form closing are used.
            InitializeComponent();
            _proxy = proxy;
        }
	    #endregion

        #region 更新界面语言
        /// <summary>
        /// 更新界面语言
        /// </summary>
        /// <param name="langFileName">语言文件名</param>
        public void UpdateLanguage(string langFileName)
        {
            // Kept so that viewers created later in InitTableControl get the same language file.
            _langFileName = langFileName;
            // 刷新主界面
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            // 刷新语言资源表
           
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_BitErrorRateDetection_String", out _hsLangTable);
            // GetLanguageInfo lowercases the lookup key, so the table must hold entries such as
            // "read" and "com"; a missing key leaves that prefix empty. These five prefixes are
            // used only to format the reading status in ReadingBitErrorRateEvent. The
            // RestScreenData call that follows rebuilds every tab, so screen names and viewers
            // pick up the new language.
            READ_STR = GetLanguageInfo("Read");          //"读取";
            COM_STR = GetLanguageInfo("Com");            //"串口";
            SENDER_STR = GetLanguageInfo("Sender");      //"发送盒";
            PORT_STR = GetLanguageInfo("Port");          //"端口";
            SCANNER_STR = GetLanguageInfo("Scanner");    //"扫描卡";
            //如果是更新语言则需要通知各个子窗体重新刷新语言

            RestScreenData();
        }
        #endregion

        #region 设置屏体数据
        /// <summary>
        /// 设置屏体数据
        /// </summary>
        /// <param name="allCommPortLedDisplayDic">屏体配置数据集合</param>
        public void SetScreenDataSource(Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic)
        {
            // A null source is swapped for an empty dictionary. That yields no screens, no tabs
            // and disabled Refresh and Clear buttons rather than a failure inside the conversion.
            if (allCommPortLedDisplayDic == null)
            {
                allCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
            }
            _allCommPortLedDisplayDic = allCommPortLedDisplayDic;
            
            RestScreenData();
        }

        /// <summary>
        /// 刷新屏体数据
        /// </summary>
        private void RestScreenData()
        {
            // Covers UpdateLanguage arriving before any screen data has been set.
            if (_allCommPortLedDisplayDic == null)
            {
                _allCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
            }

            // The old accessor is stopped and detached before being replaced; otherwise its
            // auto-read could keep raising events into this form's handlers for the previous
            // screen list. Removing with a new delegate works because delegates to the same method
            // on the same instance compare equal.
            if (_berAccessor != null)
            {
                _berAccessor.SetAutoRead(false, null);
                _berAccessor.FinshedGetAllBitErrorRateEvent -= new BERDetectionAccessor.BitErrorRateReadEventHandler(FinshedGetAllBitErrorRate);
                _berAccessor.CompleteClearBitErrorRateEvent -= new BERDetectionAccessor.BitErrorRateClearEventHandler(CompleteClearAllBitErrorRate);
                _berAccessor.ReadingBitErrorRateEvent -= new BERDetectionAccessor.BitErrorRateReadStateEventHandler(ReadingBitErrorRateEvent);
            }

            // Conversion must precede InitTableControl, which builds tabs from _screenDisplays,
            // and the accessor constructor, which receives the same list.
            ConvertScreensCollections(out _screenDisplays, _allCommPortLedDisplayDic);
            InitTableControl();

            // 初始化读取屏信息类型接口实例
            _berAccessor = new BERDetectionAccessor(_proxy, _screenDisplays);
            // The new accessor is wired to the same three handlers that were detached from the old
            // one.
            _berAccessor.FinshedGetAllBitErrorRateEvent += new BERDetectionAccessor.BitErrorRateReadEventHandler(FinshedGetAllBitErrorRate);
            _berAccessor.CompleteClearBitErrorRateEvent += new BERDetectionAccessor.BitErrorRateClearEventHandler(CompleteClearAllBitErrorRate);
            _berAccessor.ReadingBitErrorRateEvent +=new BERDetectionAccessor.BitErrorRateReadStateEventHandler(ReadingBitErrorRateEvent);
            // Auto-read is restarted only if it was switched on. The tab count check keeps the
            // single-screen branch from reading the tag of a selected tab that does not exist.
            if (checkBox_AutoRefresh.Checked && tabControl_ScreenInfo.TabPages.Count > 0)
            {
                // Reuses the interval handler to copy the current interval onto the new accessor
                // and start auto-read in the current full-screen or single-screen mode.
                numericUpDown_Interval_ValueChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region 转换屏体集合
        /// <summary>
        /// 转换屏体集合
        /// </summary>
        /// <param name="screenDisplayList">转换后的屏体集合</param>
        /// <param name="screenCollections">默认的屏体集合</param>
        /// <returns>布尔类型</returns>
        public bool ConvertScreensCollections(out List<ScreenDisplay> screenDisplayList, Dictionary<string, List<ILEDDisplayInfo>> screenCollections)
        {
            // Every input display becomes one ScreenDisplay holding one LEDDisplay, in dictionary
            // key order and then list order. The method always returns true.
            screenDisplayList = new List<ScreenDisplay>();
            //构造ui屏列表，从大量的数据中摘取出屏幕部分
            foreach (string comName in screenCollections.Keys)
            {
                List<ILEDDisplayInfo> screenList = screenCollections[comName];
                // Numbering restarts at 1 for each port key, so names stay distinct only through
                // the port prefix.
                int screenIndex = 1;//代表第几个屏幕

                foreach (ILEDDisplayInfo oneScreen in screenList)
                {
                    ScreenDisplay screen = new ScreenDisplay();
                    StringBuilder sbScreenName = new StringBuilder();

                    // For port key "COM3" and a "screen" entry of "Screen", the second display
                    // gives "COM3-Screen2"; with no language table loaded it becomes "COM3-2".
                    // This string is both ScreenName and ScreenSN and later serves as the key that
                    // ties tabs and viewers to results.
                    sbScreenName.AppendFormat("{0}-{1}{2}", comName.ToString(), GetLanguageInfo("Screen"), screenIndex.ToString());
                    screen.LedDisplayInfoList = new List<LEDDisplay>();
                    //屏名称 -- 端口名-屏序号
                    screen.ScreenName = sbScreenName.ToString();
                    //从大屏信息获取屏宽
                    screen.Width = oneScreen.GetScreenSize().Width;
                    //从大屏信息获取屏高
                    screen.Heigh = oneScreen.GetScreenSize().Height;
                    //获取屏类型
                    screen.ScreenType = (ScreenType)oneScreen.Type;
                    //屏的唯一id
                    screen.ScreenSN = sbScreenName.ToString();
                    screenIndex++;

                    // The LEDDisplay keeps the port name, size, position and the display object
                    // itself, so results can be related back to it.
                    LEDDisplay led = new LEDDisplay();
                    led.ScanBoardRegionInfoList = new List<ScanBoardRegionInfo>();
                    led.ComeName = comName;
                    led.Width = oneScreen.GetScreenSize().Width;
                    led.Heigh = oneScreen.GetScreenSize().Height;
                    led.X = oneScreen.GetScreenPosition().X;
                    led.Y = oneScreen.GetScreenPosition().Y;
                    //oneScreen集合原装赋值式转给LedDisplayInfo
                    led.LedDisplayInfo = oneScreen;
                    ScanBoardRegionInfo scanbdieInfo = null;
                    // The scan board list is walked with index handles. The first call returns an
                    // index and a board, each next call takes the previous index, and -1 ends the
                    // walk, so a display with no boards gets an empty ScanBoardRegionInfoList.
                    int index = oneScreen.GetFirstScanBoardInList(out scanbdieInfo);
                    List<ScreenPortAddrInfo> screenPortAddrInfoList=null;
                    oneScreen.GetScreenPortAddrInfo(out screenPortAddrInfoList);
                    while (index != -1)
                    {

                        led.ScanBoardRegionInfoList.Add(scanbdieInfo);
                        index = oneScreen.GetNextScanBoardInList(index, out scanbdieInfo);
                    }
                    screen.LedDisplayInfoList.Add(led);
                    screenDisplayList.Add(screen);
                }
            }
            return true;
        }
	    #endregion
        #endregion

        #region 界面事件定义
        #endregion

        #region 界面函数
        /// <summary>
        /// 窗体关闭事件：关闭线程
        /// </summary>
        private void Frm_BERDetection_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 关闭自动刷新
            _berAccessor.SetAutoRead(false,null);
        }
        #endregion
        #region 设置控件元素
        /// <summary>
        /// 设置控件元素
        /// </summary>
        private void InitTableControl()
        {
            // Returns without touching the tabs when no conversion has run yet.
            if (_screenDisplays == null)
            {
                return;
            }

            // All existing pages are dropped, so the viewers and any results they show are
            // replaced on each rebuild.
            tabControl_ScreenInfo.TabPages.Clear();
            //先校准屏序号
            int screenIndex = 0;
            foreach (ScreenDisplay screenDisplay in _screenDisplays)
            {
                TabPage page = new TabPage();
                page.Location = new System.Drawing.Point(4, 22);
                // The page tag holds ScreenSN, which the single-screen paths read; the viewer
                // below is tagged with ScreenName, which the full-screen path reads. Both carry
                // the same string from ConvertScreensCollections.
                page.Tag = screenDisplay.ScreenSN;
                page.Padding = new System.Windows.Forms.Padding(3);
                page.Size = new System.Drawing.Size(734, 418);
                page.TabIndex = screenIndex;
                page.Text = screenDisplay.ScreenName;
                page.UseVisualStyleBackColor = true;
                UC_BERDetectDataViewer bERDetectDataViewer = new UC_BERDetectDataViewer();
                // Language is applied before InitScreenInfo, using the file name stored by
                // UpdateLanguage.
                bERDetectDataViewer.UpdateLanguage(_langFileName);

                // The index passed is zero-based and matches TabIndex, unlike the one-based number
                // in the screen name.
                bERDetectDataViewer.InitScreenInfo(screenIndex,screenDisplay);
                bERDetectDataViewer.Dock = System.Windows.Forms.DockStyle.Fill;
                bERDetectDataViewer.Location = new System.Drawing.Point(3, 3);
                bERDetectDataViewer.Tag = screenDisplay.ScreenName;
                bERDetectDataViewer.Size = new System.Drawing.Size(728, 412);
                bERDetectDataViewer.TabIndex = screenIndex;
                screenIndex++;
                page.Controls.Add(bERDetectDataViewer);
                tabControl_ScreenInfo.TabPages.Add(page);

            }
            // Refresh and Clear are usable only when at least one screen exists.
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
        #endregion

        #region 界面操作控件事件
        /// <summary>
        /// 刷新按钮事件
        /// </summary>
        private void crystalButton_Refresh_Click(object sender, EventArgs e)
        {
            // 如果是同时操作, 则具体指定哪一块屏幕(因为读取屏信息不能同时操作)
            if (checkBox_FullScreenOperation.CheckState == CheckState.Checked)
            {
                // Full-screen mode passes null where single-screen mode passes the selected tab's
                // ScreenSN. Neither branch runs if the box is in the indeterminate state.
                _berAccessor.SendBitErrorRateAccessToScanCar(null);
            }
            // 如果不是整屏操作, 则执行针对单块屏幕操作
            else if (checkBox_FullScreenOperation.CheckState == CheckState.Unchecked)
            {
                // The tab tag is the ScreenSN set in InitTableControl.
                _berAccessor.SendBitErrorRateAccessToScanCar(tabControl_ScreenInfo.SelectedTab.Tag.ToString());
            }
        }
        /// <summary>
        /// 清零按钮事件
        /// </summary>
        private void crystalButton_Clear_Click(object sender, EventArgs e)
        {
            // Re-enters itself on the UI thread when called from another thread, since it writes
            // to controls.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    crystalButton_Clear_Click(sender,e);
                }));
            }
            else
            {
                // The status is set before sending; the success or failure text arrives later
                // through CompleteClearAllBitErrorRate.
                toolStripStatusLabel_State.Text = GetLanguageInfo("OnClear");
                // 如果是同时操作, 则具体指定哪一块屏幕(因为读取屏信息不能同时操作)
                if (checkBox_FullScreenOperation.CheckState == CheckState.Checked)
                {
                    _berAccessor.SendClearBitErrorRateAccessToScanCar(null);
                }
                // 如果不是整屏操作, 则执行针对单块屏幕操作
                else if (checkBox_FullScreenOperation.CheckState == CheckState.Unchecked)
                {
                    _berAccessor.SendClearBitErrorRateAccessToScanCar(tabControl_ScreenInfo.SelectedTab.Tag.ToString());
                }
            }
        }

        /// <summary>
        /// 设置请求间隔值改变事件
        /// </summary>
        private void numericUpDown_Interval_ValueChanged(object sender, EventArgs e)
        {
            // The decimal value is truncated to an int, so 2.7 becomes 2. Changing the interval
            // also starts auto-read in the current mode.
            _berAccessor.Internal = (int)numericUpDown_Interval.Value;

            // 如果是同时操作, 则具体指定哪一块屏幕(因为读取屏信息不能同时操作)
            if (checkBox_FullScreenOperation.CheckState == CheckState.Checked)
            {
                _berAccessor.SetAutoRead(true, null);
            }
            // 如果不是整屏操作, 则执行针对单块屏幕操作
            else if (checkBox_FullScreenOperation.CheckState == CheckState.Unchecked)
            {
                _berAccessor.SetAutoRead(true, tabControl_ScreenInfo.SelectedTab.Tag.ToString());
            }
        }

        /// <summary>
        /// 设置自动刷新方式改变事件
        /// </summary>
        private void checkBox_AutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box only enables the interval box and disables Refresh. No reading
            // starts until the interval value changes or RestScreenData runs.
            if (checkBox_AutoRefresh.CheckState == CheckState.Checked)
            {
                crystalButton_Refresh.Enabled = false;
                numericUpDown_Interval.Enabled = true;
            }
            else if (checkBox_AutoRefresh.CheckState == CheckState.Unchecked)
            {
                // Refresh comes back only if there are screens to read.
                crystalButton_Refresh.Enabled = tabControl_ScreenInfo.TabPages.Count > 0;
                numericUpDown_Interval.Enabled = false;

                // Unchecking turns auto-read off on the accessor.
                _berAccessor.SetAutoRead(false,null);
            }
        }
        #endregion

        #region 获取语言文件
        /// <summary>
        /// 获取语言文件
        /// </summary>
        private string GetLanguageInfo(string tag)
        {
            string langInfo = string.Empty;

            // Tags are lowercased before lookup. A null table or a missing key yields an empty
            // string rather than an exception, so untranslated text simply shows blank.
            if (_hsLangTable != null && _hsLangTable.Contains(tag.ToLower()))
            {
                return (string)_hsLangTable[tag.ToLower()];
            }
            return langInfo;
        }
        #endregion
        /// <summary>
        /// 完成内容清除消息方法
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="args">消息体</param>
        private void CompleteClearAllBitErrorRate(object sender, BitErrorRateClearCompleteEventArgs args)
        {
            // Accessor events can arrive off the UI thread, so the handler reposts itself through
            // Invoke, which blocks the caller until the label is updated.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    CompleteClearAllBitErrorRate(sender, args);
                }));
            }
            else
            {
                bool isSucceed = args.IsSuccess;

                if (isSucceed)
                {
                    toolStripStatusLabel_State.Text = GetLanguageInfo("ClearOk");
                }
                else
                {
                    toolStripStatusLabel_State.Text = GetLanguageInfo("ClearFail");
                }
            }
        }
        /// <summary>
        /// 取得所有发送盒下的屏幕数据完毕
        /// </summary>
        /// <param name="sender">消息发送类</param>
        /// <param name="e">全屏误差数据定义</param>
        private void FinshedGetAllBitErrorRate(object sender, BitErrorRateReadEventArgs e)
        {
            // Follows the same Invoke pattern as the clear handler, then hands the result list to
            // one of two refresh paths.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    FinshedGetAllBitErrorRate(sender,e);
                }));
            }
            else
            {
                string hangeTip = GetLanguageInfo("GetDetectDataCompleted");
                toolStripStatusLabel_State.Text = hangeTip;
                List<BitErrorRateRequestData> BitErrorRateRequestDataList = e.BitErrorRateRequestDataList;
                // The mode is read at completion, so results are spread according to the box's
                // current state rather than its state when the read was sent.
                if (this.checkBox_FullScreenOperation.CheckState == CheckState.Unchecked)               //如果当前状态为单屏模式下
                {
                    UnFullScreenRefreshBERDetectDataViewer(BitErrorRateRequestDataList, e.DateTime);
                }
                else if (this.checkBox_FullScreenOperation.CheckState == CheckState.Checked)            //如果当前状态为全屏模式模式下
                {
                    FullScreenRefreshBERDetectDataViewer(BitErrorRateRequestDataList, e.DateTime);
                }
            }
        }
        /// <summary>
        /// 全屏刷新误码读取界面
        /// </summary>
        private void FullScreenRefreshBERDetectDataViewer(List<BitErrorRateRequestData> BitErrorRateRequestDataList, string curTime)
        {
            // The out variables are overwritten for every viewer, so nothing carries over between
            // tabs except through the call.
            int count = 0;
            int scanNum = 0;
            string configFileName = null;
            List<BitErrorRateRequestData> bitErrorRateList = null;
            //遍历全屏的页面
            foreach (TabPage tab in this.tabControl_ScreenInfo.TabPages)
            {
                foreach (var control in tab.Controls)
                {
                    if (control is UC_BERDetectDataViewer)
                    {
                        UC_BERDetectDataViewer dataViewer = control as UC_BERDetectDataViewer;
                        // The viewer tag is the screen name string. CommonDatas uses it with
                        // _screenDisplays to pick this screen's entries out of the combined result
                        // list and to return the values shown as the error count and the scan card
                        // count.
                        configFileName = dataViewer.Tag.ToString();
                        bool isSucceed = CommonDatas.GetCurrentScreenAllBitErrorRateInfo(configFileName, _screenDisplays,
                            BitErrorRateRequestDataList, out bitErrorRateList, out count, out scanNum);
                        // Time and counts are written even when the lookup fails; on failure only
                        // the per-scan list is left as it was.
                        dataViewer.MonitoringTime = curTime;
                        dataViewer.BitErrorCount = count.ToString();
                        dataViewer.ScanCarCount = scanNum.ToString();
                        if (isSucceed)
                        {
                            dataViewer.ScreenScanBitErrorRateList = bitErrorRateList;
                        }
                    }

                }
            }
        }
        /// <summary>
        /// 单屏刷新误码读取界面
        /// </summary>
        /// <param name="BitErrorRateRequestDataList">误码集合</param>
        /// <param name="curTime">当前时间</param>
        private void UnFullScreenRefreshBERDetectDataViewer(List<BitErrorRateRequestData> BitErrorRateRequestDataList, string curTime)
        {
            // Only the selected tab's controls are walked. The lookup runs once per control, but
            // only the viewer uses its result.
            int count = 0;
            int scanNum = 0;
            string configFileName = null;
            List<BitErrorRateRequestData> bitErrorRateList = null;
            //遍历当前选中的页面
            foreach (var control in this.tabControl_ScreenInfo.SelectedTab.Controls)
            {
                // Uses the page tag, ScreenSN, which holds the same string as the viewer tag used
                // in full-screen mode.
                configFileName = tabControl_ScreenInfo.SelectedTab.Tag.ToString();
                bool isSucceed = CommonDatas.GetCurrentScreenAllBitErrorRateInfo(configFileName, _screenDisplays,
                            BitErrorRateRequestDataList, out bitErrorRateList, out count, out scanNum);
                if (control is UC_BERDetectDataViewer)
                {
                    UC_BERDetectDataViewer dataViewer = control as UC_BERDetectDataViewer;
                    dataViewer.MonitoringTime = curTime;
                    dataViewer.BitErrorCount = count.ToString();
                    dataViewer.ScanCarCount = scanNum.ToString();
                    if (isSucceed)
                    {
                        dataViewer.ScreenScanBitErrorRateList = bitErrorRateList;
                    }
                }
            }
        }
        /// <summary>
        /// 读取误码准备
        /// </summary>
        /// <param name="sender">数据传输类</param>
        /// <param name="args">发送盒索引与端口索引以及扫描卡索引定义</param>
        private void ReadingBitErrorRateEvent(object sender, BitErrorRateReadingStateEventArgs args)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    ReadingBitErrorRateEvent(sender, args);
                }));
            }
            else
            {
                BitErrorRateRequestData requestData = args.BitErrorRateRequestDataInfo;
                StringBuilder dealTip = new StringBuilder();
                // Suppose the prefixes are "Read", "Com", "Sender", "Port" and "Scanner" and the
                // request is on COM3, sender 0, port 1, scan card 5. The text is then
                // "Read||Com:COM3 - Sender:0 - Port:1 - Scanner:5". Before UpdateLanguage the
                // prefixes are empty, so only the separators and numbers remain.
                dealTip.AppendFormat("{0}||{1}:{2} - {3}:{4} - {5}:{6} - {7}:{8}",
                    READ_STR, COM_STR, requestData.CommPort, SENDER_STR, requestData.SenderIndex,
                    PORT_STR, requestData.PortIndex, SCANNER_STR, requestData.ScanIndex);
                toolStripStatusLabel_State.Text = dealTip.ToString();
            }
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the accessor's auto-read is switched
            // off separately in the FormClosed handler.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl_ScreenInfo = new System.Windows.Forms.TabControl();
            this.StatusStrip_StateInfo = new System.Windows.Forms.StatusStrip();
            this.toolStrStatus_Care = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_State = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lab_sec = new System.Windows.Forms.Label();
            this.lab_time = new System.Windows.Forms.Label();
            this.numericUpDown_Interval = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_Clear = new Nova.Control.CrystalButton();
            this.checkBox_AutoRefresh = new System.Windows.Forms.CheckBox();
            this.crystalButton_Refresh = new Nova.Control.CrystalButton();
            this.checkBox_FullScreenOperation = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.StatusStrip_StateInfo.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Interval)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tabControl_ScreenInfo);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(744, 446);
            this.panel1.TabIndex = 0;
            // 
            // tabControl_ScreenInfo
            // 
            this.tabControl_ScreenInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_ScreenInfo.Location = new System.Drawing.Point(0, 0);
            this.tabControl_ScreenInfo.Name = "tabControl_ScreenInfo";
            this.tabControl_ScreenInfo.SelectedIndex = 0;
            this.tabControl_ScreenInfo.Size = new System.Drawing.Size(742, 444);
            this.tabControl_ScreenInfo.TabIndex = 0;
            // 
            // StatusStrip_StateInfo
            // 
            this.StatusStrip_StateInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrStatus_Care,
            this.toolStripStatusLabel_State});
            this.StatusStrip_StateInfo.Location = new System.Drawing.Point(0, 461);
            this.StatusStrip_StateInfo.Name = "StatusStrip_StateInfo";
            this.StatusStrip_StateInfo.Size = new System.Drawing.Size(906, 22);
            this.StatusStrip_StateInfo.TabIndex = 1;
            this.StatusStrip_StateInfo.Text = "statusStrip1";
            // 
            // toolStrStatus_Care
            // 
            this.toolStrStatus_Care.Name = "toolStrStatus_Care";
            this.toolStrStatus_Care.Size = new System.Drawing.Size(71, 17);
            this.toolStrStatus_Care.Text = "Care状态：";
            // 
            // toolStripStatusLabel_State
            // 
            this.toolStripStatusLabel_State.Name = "toolStripStatusLabel_State";
            this.toolStripStatusLabel_State.Size = new System.Drawing.Size(32, 17);
            this.toolStripStatusLabel_State.Text = "空闲";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lab_sec);
            this.panel2.Controls.Add(this.lab_time);
            this.panel2.Controls.Add(this.numericUpDown_Interval);
            this.panel2.Controls.Add(this.crystalButton_Clear);
            this.panel2.Controls.Add(this.checkBox_AutoRefresh);
            this.panel2.Controls.Add(this.crystalButton_Refresh);
            this.panel2.Controls.Add(this.checkBox_FullScreenOperation);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(762, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(144, 461);
            this.panel2.TabIndex = 2;
            // 
            // lab_sec
            // 
            this.lab_sec.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.lab_sec.AutoSize = true;
            this.lab_sec.Location = new System.Drawing.Point(122, 341);
            this.lab_sec.Name = "lab_sec";
            this.lab_sec.Size = new System.Drawing.Size(11, 12);
            this.lab_sec.TabIndex = 8;
            this.lab_sec.Text = "s";
            // 
            // lab_time
            // 
            this.lab_time.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.lab_time.AutoSize = true;
            this.lab_time.Location = new System.Drawing.Point(15, 340);
            this.lab_time.Name = "lab_time";
            this.lab_time.Size = new System.Drawing.Size(65, 12);
            this.lab_time.TabIndex = 7;
            this.lab_time.Text = "刷新间隔：";
            // 
            // numericUpDown_Interval
            // 
            this.numericUpDown_Interval.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.numericUpDown_Interval.Enabled = false;
            this.numericUpDown_Interval.Location = new System.Drawing.Point(81, 335);
            this.numericUpDown_Interval.Name = "numericUpDown_Interval";
            this.numericUpDown_Interval.Size = new System.Drawing.Size(39, 21);
            this.numericUpDown_Interval.TabIndex = 6;
            this.numericUpDown_Interval.ValueChanged += new System.EventHandler(this.numericUpDown_Interval_ValueChanged);
            // 
            // crystalButton_Clear
            // 
            this.crystalButton_Clear.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_Clear.AutoEllipsis = true;
            this.crystalButton_Clear.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Clear.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Clear.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Clear.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Clear.ButtonCornorRadius = 5;
            this.crystalButton_Clear.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Clear.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Clear.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Clear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Clear.IsButtonFoucs = false;
            this.crystalButton_Clear.Location = new System.Drawing.Point(17, 422);
            this.crystalButton_Clear.Name = "crystalButton_Clear";
            this.crystalButton_Clear.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_Clear.TabIndex = 5;
            this.crystalButton_Clear.Text = "清零";
            this.crystalButton_Clear.Transparency = 50;
            this.crystalButton_Clear.UseVisualStyleBackColor = false;
            this.crystalButton_Clear.Click += new System.EventHandler(this.crystalButton_Clear_Click);
            // 
            // checkBox_AutoRefresh
            // 
            this.checkBox_AutoRefresh.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.checkBox_AutoRefresh.AutoSize = true;
            this.checkBox_AutoRefresh.Location = new System.Drawing.Point(17, 306);
            this.checkBox_AutoRefresh.Name = "checkBox_AutoRefresh";
            this.checkBox_AutoRefresh.Size = new System.Drawing.Size(72, 16);
            this.checkBox_AutoRefresh.TabIndex = 4;
            this.checkBox_AutoRefresh.Text = "自动刷新";
            this.checkBox_AutoRefresh.UseVisualStyleBackColor = true;
            this.checkBox_AutoRefresh.CheckedChanged += new System.EventHandler(this.checkBox_AutoRefresh_CheckedChanged);
            // 
            // crystalButton_Refresh
            // 
            this.crystalButton_Refresh.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_Refresh.AutoEllipsis = true;
            this.crystalButton_Refresh.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Refresh.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Refresh.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Refresh.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Refresh.ButtonCornorRadius = 5;
            this.crystalButton_Refresh.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Refresh.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Refresh.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Refresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Refresh.IsButtonFoucs = false;
            this.crystalButton_Refresh.Location = new System.Drawing.Point(17, 374);
            this.crystalButton_Refresh.Name = "crystalButton_Refresh";
            this.crystalButton_Refresh.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_Refresh.TabIndex = 3;
            this.crystalButton_Refresh.Text = "刷新";
            this.crystalButton_Refresh.Transparency = 50;
            this.crystalButton_Refresh.UseVisualStyleBackColor = false;
            this.crystalButton_Refresh.Click += new System.EventHandler(this.crystalButton_Refresh_Click);
            // 
            // checkBox_FullScreenOperation
            // 
            this.checkBox_FullScreenOperation.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.checkBox_FullScreenOperation.AutoSize = true;
            this.checkBox_FullScreenOperation.Location = new System.Drawing.Point(17, 277);
            this.checkBox_FullScreenOperation.Name = "checkBox_FullScreenOperation";
            this.checkBox_FullScreenOperation.Size = new System.Drawing.Size(72, 16);
            this.checkBox_FullScreenOperation.TabIndex = 2;
            this.checkBox_FullScreenOperation.Text = "全屏操作";
            this.checkBox_FullScreenOperation.UseVisualStyleBackColor = true;
            // 
            // Frm_BERDetection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 483);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.StatusStrip_StateInfo);
            this.Controls.Add(this.panel1);
            this.Name = "Frm_BERDetection";
            this.Text = "误码检测";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_BERDetection_FormClosed);
            this.panel1.ResumeLayout(false);
            this.StatusStrip_StateInfo.ResumeLayout(false);
            this.StatusStrip_StateInfo.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Interval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
