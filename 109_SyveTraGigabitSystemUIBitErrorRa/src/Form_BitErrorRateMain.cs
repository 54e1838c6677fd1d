/*
 * Shows every receiving card of the given screens in two grids, one for bit error counts and one
 * for noise ratio values, and reads both from the hardware over the server proxy. The constructor
 * builds the device tree and one bit error row and one noise row per card, opens the database and
 * creates a one-shot timer. Load pauses monitor data sending and writes the clear command to every
 * card of each port. Reads run on a thread-pool worker over a copy of the bound rows, guarded by
 * _isReading, and every control update is marshalled back to the UI thread. Auto detect reads bit
 * errors, then noise ratios, then rearms the timer with the chosen minutes. Closing sets
 * _isClosed, cancels pending sends, closes the database, stops the timer and resumes monitor data
 * sending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HardwareFunctionManager;
using HardwareFunctionManager.Scanborad;
using Mode = HardwareFunctionManager.Mode;
using LCT.DataManager;
using LCT.Utils.Models;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties;
using LCT.DataManager.TGDataManager;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    /// <summary>
    /// Each row's identity is its port name, sender index, port index and scanner index, and every
    /// read, write and row match in this form addresses a card by those four values.
    /// </summary>
    public class Form_BitErrorRateMain : Form
    {
        #region Fields

        /// <summary>
        /// Carries every read and write command sent to the cards, and its pending sends are
        /// cancelled when the window closes.
        /// </summary>
        private readonly ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// Keys are the port names stored in each row's ComPort and sent as the port in broadcast
        /// clears; each value lists the displays whose receiving cards become rows.
        /// </summary>
        private readonly Dictionary<string, List<ILEDDisplayInfo>> _screenCollectionsDir; // 所有打开的屏体列表

        /// <summary>
        /// Master list holding one row per card, built once in GetAllDeviceInfo. The grids bind to
        /// FindAll copies that hold the same row objects, so edits made through a grid row also
        /// change this list.
        /// </summary>
        private List<ScanbdBitErrorInfo> _curComPortBitErrorInfoList = new List<ScanbdBitErrorInfo>(); // 当前串口下误码率信息列表

        /// <summary>
        /// Noise ratio counterpart of the master list, with one row per card and the same identity
        /// fields.
        /// </summary>
        private List<ScanbdNoiseRatioInfo> _curComPortNoiseRatioInfoList = new List<ScanbdNoiseRatioInfo>(); // 当前串口下信噪比信息列表

        /// <summary>
        /// Created with only a callback, so it stays idle until Change is called; each Change in
        /// this form arms it for a single tick with no repeat period.
        /// </summary>
        private System.Threading.Timer _autoFresh; // 误码率自动刷新Timer

        /// <summary>
        /// Loaded from the language file; keys are looked up in lower case by GetLanguageInfo.
        /// </summary>
        private Hashtable _hsLangTable;

        /// <summary>
        /// Set by a worker just before its card loop and cleared after it; while true, tree clicks
        /// are ignored and new read requests only report completion.
        /// </summary>
        private bool _isReading; // 是否正在读取

        /// <summary>
        /// Set when the window closes. Workers and timer reads then stop without touching the form.
        /// </summary>
        private volatile bool _isClosed;

        /// <summary>
        /// Kept so the trend dialog can load the same language file.
        /// </summary>
        private string _langFilePath;

        /// <summary>
        /// Whether cards report a break count; decided once, from the first card read, and then
        /// applied to every row.
        /// </summary>
        private bool _isSupportErrorBitCount;

        /// <summary>
        /// Latch that makes ReadSupportErrorBit query break count support only once per window.
        /// </summary>
        private bool _isReadSupportErrorBit;

        /// <summary>
        /// Held only while a work item is queued, not while the worker reads the cards.
        /// </summary>
        private readonly object obj = new object();

        /// <summary>
        /// Shown in the break count column when the count is unsupported or the card gives no
        /// reply.
        /// </summary>
        private const string DETECTRESULTCOUTN = "/"; // 误码统计

        /// <summary>
        /// Tag under which monitor data sending is stopped on load and resumed on close.
        /// </summary>
        private const string MonitorDataSendTagBitError = "bitError";

        /// <summary>
        /// Modal progress dialog opened by a manual refresh and closed by the worker when its pass
        /// ends.
        /// </summary>
        protected Form_ProcessingEx _processForm;
        #endregion

        public Form_BitErrorRateMain(ILCTServerBaseProxy serverProxy,
            Dictionary<string, List<ILEDDisplayInfo>> screenCollectionsDir, string langFile)
        {
            // Controls must exist before UpdateLanguage sets their texts and before the tree and
            // grids are filled.
            InitializeComponent();

            // Runs before GetAllDeviceInfo so the root node label comes from the loaded table
            // rather than the default.
            UpdateLanguage(langFile); // 语言

            dataGridView_BitErrorInfo.AutoGenerateColumns = false; // 误码列 

            _serverProxy = serverProxy;
            _screenCollectionsDir = screenCollectionsDir;

            // Fills the tree and both row lists and binds the grids to sorted copies of those
            // lists.
            GetAllDeviceInfo(screenCollectionsDir);

            SqliteAccessor.ConnDatabase(); // 初始化数据库

            // No due time is given, so nothing is read until StartAutoDetect arms the timer.
            _autoFresh = new System.Threading.Timer(TimeredFreshErrorBitNum); // 误码率检测刷新
        }

        /// <summary>
        /// Catches and logs any failure so a close is never interrupted; it is called from both
        /// FormClosing and FormClosed, so a normal close asks to resume twice.
        /// </summary>
        private void TryResumeMonitorDataSendForBitError(string caller)
        {
            try
            {
                MonitorClient.Instance().ResumeMonitorDataSend(MonitorDataSendTagBitError);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($"Form_BitErrorRateMain TryResumeMonitorDataSendForBitError ({caller}): {ex}");
            }
        }

        /// <summary>
        /// A failure to stop monitor data sending is logged and loading continues.
        /// </summary>
        private void Form_BitErrorRateMain_Load(object sender, EventArgs e)
        {
            try
            {
                MonitorClient.Instance().StopMonitorDataSend(MonitorDataSendTagBitError);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($"Form_BitErrorRateMain StopMonitorDataSend({MonitorDataSendTagBitError}): {ex}");
            }
            // Unchecking raises CheckedChanged, which stops the timer and re-enables the device
            // controls.
            checkBox_IsAutoDetect.Checked = false; // 防止打开后前一次开着的抬头栏无背景色

            foreach (var screen in _screenCollectionsDir.Keys)
            {
                // Broadcast sender, port and scanner addresses send the clear write to every card
                // of this port in one command.
                WriteIsClearAndOpenErrorBitEnable(screen, SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS);                    
            }
        }

        private void Form_BitErrorRateMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Pending server sends are cancelled before the database is closed and the timer
                // stopped, all inside one try block. A read still running stops at its next card.
                this._isClosed = true;
                // Raises CheckedChanged, so the timer is stopped and the controls are updated
                // before the proxy sends are cancelled.
                checkBox_IsAutoDetect.Checked = false;
                this._serverProxy.CancelServerAllSend();
                SqliteAccessor.CloseConn();
                StopAutoDetect();
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error($"Form_BitErrorRateMain_FormClosing: {ex}");
            }
            finally
            {
                // If another handler cancelled the close, the window stays open and monitor data
                // sending stays paused.
                if (!e.Cancel)
                {
                    TryResumeMonitorDataSendForBitError("FormClosing");
                }
            }
        }

        private void Form_BitErrorRateMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            TryResumeMonitorDataSendForBitError("FormClosed");
        }

        /// <summary>
        /// Filters both grids to the clicked node: a port node shows that port's cards, a sender
        /// node also matches the sender index, and the root shows every card.
        /// </summary>
        private void treeView_DeviceList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TreeNodeInfo oneScanbdBitErrorInfo = (TreeNodeInfo)e.Node.Tag;
                if (oneScanbdBitErrorInfo == null)
                {
                    return;
                }
                // Clicks are ignored while a worker is reading, so the displayed rows do not
                // change during a pass.
                if (_isReading == true)
                {
                    return;
                }
                // Clear empties the list now bound to the grid, which is always a FindAll copy, so
                // the master lists keep every row.
                bindingSourceAllScanner.Clear();
                List<ScanbdBitErrorInfo> tempListBitErrorInfo = null;
                List<ScanbdNoiseRatioInfo> tempListNoiseRatioInfo = null;
                if (oneScanbdBitErrorInfo.NodeType == TreeNodeType.ComPortNode)
                {
                    tempListBitErrorInfo = _curComPortBitErrorInfoList.FindAll(w => w.ComPort == oneScanbdBitErrorInfo.ComportName);
                    tempListNoiseRatioInfo = _curComPortNoiseRatioInfoList.FindAll(w => w.ComPort == oneScanbdBitErrorInfo.ComportName);
                }
                else if (oneScanbdBitErrorInfo.NodeType == TreeNodeType.SenderNode)
                {
                    tempListBitErrorInfo =
                        _curComPortBitErrorInfoList.FindAll(w => w.ComPort == oneScanbdBitErrorInfo.ComportName
                            && w.SenderIndex == oneScanbdBitErrorInfo.SenderIndex);
                    tempListNoiseRatioInfo = _curComPortNoiseRatioInfoList.FindAll(w => w.ComPort == oneScanbdBitErrorInfo.ComportName
                            && w.SenderIndex == oneScanbdBitErrorInfo.SenderIndex);
                }
                else
                {
                    // The root node has no port name, so it falls through to this branch and shows
                    // all rows, copied without nulls.
                    tempListBitErrorInfo = _curComPortBitErrorInfoList.FindAll(a => a != null);
                    tempListNoiseRatioInfo = _curComPortNoiseRatioInfoList.FindAll(a => a != null);
                }

                // Sorting the copies keeps the sender, port and card order after filtering.
                Sort(ref tempListBitErrorInfo);
                Sort(ref tempListNoiseRatioInfo);
                bindingSourceAllScanner.DataSource = tempListBitErrorInfo;
                bindingSourceNoiseRatioInfo.DataSource = tempListNoiseRatioInfo;
                dataGridView_NoiseRatio.Refresh();
                dataGridView_BitErrorInfo.Refresh();
            }
        }

        /// <summary>
        /// While auto detect is on, the device tree, interval box and manual buttons are disabled;
        /// the checkbox stays usable so auto detect can be turned off.
        /// </summary>
        private void checkBox_IsAutoDetect_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_IsAutoDetect.Checked)
            {
                StartAutoDetect();                
            }
            else
            {
                StopAutoDetect();
            }

            // Turning auto detect off passes true, and EnableDeviceUI then enables every control
            // because the box is unchecked.
            EnableDeviceUI(!checkBox_IsAutoDetect.Checked);
        }

        /// <summary>
        /// Clears every card in hardware, every row on screen and every stored record; rows hidden
        /// by the tree filter are reset too because the master list is walked.
        /// </summary>
        private void button_Clear_Click(object sender, EventArgs e)
        {
            foreach (var screen in _screenCollectionsDir.Keys)
            {
                WriteIsClearAndOpenErrorBitEnable(screen, SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
            }

            // Every card row is zeroed on screen, matching the broadcast that clears every card.
            // The stored history is wiped for all cards.
            foreach (ScanbdBitErrorInfo oneBitErrorInfo in _curComPortBitErrorInfoList)
            {
                oneBitErrorInfo.ErrorBitNum = 0;
                // Before any read, _isSupportErrorBitCount is still false, so cleared rows show
                // "/" until the first pass decides support.
                oneBitErrorInfo.DetectResultCount = _isSupportErrorBitCount == true ? "0" : "/";
            }

            // Removes the stored history that ReadErrorInfo combines with new readings.
            SqliteAccessor.DeleteAllScannerErrorBitInfo();
            
            // Refreshes only the grid of the selected tab.
            FreshDataGridviewUI();
        }

        /// <summary>
        /// The three button columns are told apart by column name; clicks on header cells carry a
        /// negative index and are ignored.
        /// </summary>
        private void dataGridView_BitErrorInfo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            string strColumnName = dataGridView_BitErrorInfo.Columns[e.ColumnIndex].Name;
            
            if (strColumnName == this.Column_ClearErrorBit.Name)
            {
                // The row is taken from CurrentRow, while the other two branches use the clicked
                // row index.
                ScanbdBitErrorInfo selectScanbdBitErrorInfo = dataGridView_BitErrorInfo.CurrentRow.DataBoundItem as ScanbdBitErrorInfo;
                if (selectScanbdBitErrorInfo != null)
                {
                    // The clear write goes to this one card only, addressed by its own indexes
                    // instead of the broadcast ones.
                    WriteIsClearAndOpenErrorBitEnable(selectScanbdBitErrorInfo.ComPort, selectScanbdBitErrorInfo.SenderIndex,
                        selectScanbdBitErrorInfo.PortIndex, selectScanbdBitErrorInfo.ScannerIndex);                  
                    SqliteAccessor.DeleteCurScannerErrorBitInfo(selectScanbdBitErrorInfo);
                    // Zeroes every displayed row whose identity matches the selected card; the
                    // match is made on all four identity fields.
                    foreach (ScanbdBitErrorInfo oneScanbdBitErrorInfo in bindingSourceAllScanner)
                    {
                        ClearErrorBit(oneScanbdBitErrorInfo, selectScanbdBitErrorInfo);
                    }
                }
                // Runs even when no row was selected, so the grid is repainted either way.
                FreshDataGridviewUI();
            }
            else if (strColumnName == this.Column_LocationScreen.Name)
            {
                // Each click flips the row's lock flag; true sends the scanboard self-test mode to
                // that card and false sends the normal mode.
                ScanbdBitErrorInfo clickScanBitErrorInfo = (ScanbdBitErrorInfo)bindingSourceAllScanner[e.RowIndex];
                if (clickScanBitErrorInfo != null)
                {
                    clickScanBitErrorInfo.IsLockScreen = !clickScanBitErrorInfo.IsLockScreen; // 状态切换
                    TestMode selfTestMode = TestMode.TestModeNormal;
                    if (clickScanBitErrorInfo.IsLockScreen == true)
                    {
                        selfTestMode = TestMode.TestModeScanboard;
                    }
                    LockOrUnlockScreen(clickScanBitErrorInfo, selfTestMode);
                }
            }
            else if (strColumnName == this.Column_DetectResultDetail.Name)
            {
                ScanbdBitErrorInfo clickScanBitErrorInfo = (ScanbdBitErrorInfo)bindingSourceAllScanner[e.RowIndex];
                if (clickScanBitErrorInfo != null)
                {
                    // The dialog is modal and is disposed when it closes.
                    using (Form_ErrorBitTrend form_ErrorBitTrend = new Form_ErrorBitTrend(clickScanBitErrorInfo, this._serverProxy, _langFilePath))
                    {
                        form_ErrorBitTrend.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Resets a row only when its port, sender, port index and scanner index all equal those of
        /// the selected card; the break count becomes "0" when supported and "/" otherwise.
        /// </summary>
        private void ClearErrorBit(ScanbdBitErrorInfo oneScanbdBitErrorInfo, ScanbdBitErrorInfo selectScanbdBitErrorInfo)
        {
            
            if (oneScanbdBitErrorInfo.ComPort == selectScanbdBitErrorInfo.ComPort && 
                oneScanbdBitErrorInfo.SenderIndex == selectScanbdBitErrorInfo.SenderIndex && 
                oneScanbdBitErrorInfo.PortIndex == selectScanbdBitErrorInfo.PortIndex && 
                oneScanbdBitErrorInfo.ScannerIndex == selectScanbdBitErrorInfo.ScannerIndex)
            {
                oneScanbdBitErrorInfo.ErrorBitNum = 0;
                oneScanbdBitErrorInfo.DetectResultCount = _isSupportErrorBitCount == true ? "0" : "/";
            }
        }

        /// <summary>
        /// Stops the timer, queues a read for the selected tab and then shows the modal progress
        /// dialog.
        /// </summary>
        private void button_ManualFresh_Click(object sender, EventArgs e)
        {
            StopAutoDetect();
            // 读取误码 不同的tabpage调用不同的读取方法
            if (tabControl_Testing.SelectedIndex==0)
            {
                // With no rows to read, the handler returns before the progress dialog is shown.
                if (bindingSourceAllScanner == null || bindingSourceAllScanner.Count <= 0)
                {
                    return;
                }
                // This handler runs on the UI thread, so the snapshot is taken directly and the
                // card loop is queued to a worker before the dialog opens.
                ReadAllErrorBitNum();
            }
            else
            {
                if (bindingSourceNoiseRatioInfo == null || bindingSourceNoiseRatioInfo.Count <= 0)
                {
                    return;
                }
                ReadAllNoiseRatioInfoNum();
            }
            // ShowDialog blocks this handler until the worker's CloseProcessForm closes the dialog
            // through Invoke.
            ShowProcessForm(GetLanguageInfo("ReadingData", "正在读取数据..."),false);
        }

        /// <summary>
        /// Applies the language file to the controls, loads the string table section and shares
        /// that table with both row types through their static HsLangTable, then sets column
        /// headers with built-in defaults.
        /// </summary>
        private void UpdateLanguage(string langFileName)
        {
            _langFilePath = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_BitErrorRateMainString", out _hsLangTable);
            ScanbdBitErrorInfo.HsLangTable = _hsLangTable;
            ScanbdNoiseRatioInfo.HsLangTable = _hsLangTable;
            //DataGridView列中文
            this.DataGridViewImageColumn_BitmapState.HeaderText = GetLanguageInfo("DetectResult", "检测状态");
            this.dataGridViewTextBoxColumn_senderIndex.HeaderText = GetLanguageInfo("SenderIndex", "发送卡");
            this.dataGridViewTextBoxColumn_portIndex.HeaderText = GetLanguageInfo("PortAddr", "网口地址");
            this.senderIndexDataGridViewTextBoxColumn_scanIndex.HeaderText = GetLanguageInfo("ScannerAddr", "接收卡地址");


            this.Column_DetectResult.HeaderText = GetLanguageInfo("DetectResult", "检测状态");
            this.Column_PortAddr.HeaderText = GetLanguageInfo("PortAddr", "网口地址");
            this.Column_SenderAddString.HeaderText = GetLanguageInfo("SenderIndex", "发送卡");
            this.Column_ScannerAddr.HeaderText = GetLanguageInfo("ScannerAddr", "接收卡地址");
            this.Column_DetectResultDetail.HeaderText = GetLanguageInfo("DetectResultDetail", "误码详情");
            this.Column_DetectResultCount.HeaderText = GetLanguageInfo("DetectResultCount", "网线断开次数");
            this.Column_ClearErrorBit.HeaderText = GetLanguageInfo("ClearErrorBit", "清零误码");
            this.Column_LocationScreen.HeaderText = GetLanguageInfo("LocationScreen", "打屏定位");
            this.Column_ClearErrorBit.Text = GetLanguageInfo("ClearErrorBit", "清零误码");
            this.Column_LocationScreen.Text = GetLanguageInfo("LocationScreen", "打屏定位");
        }

        /// <summary>
        /// The tag is lowered before lookup; for example "ReadingData" is looked up as
        /// "readingdata", and a missing table or key returns the default text.
        /// </summary>
        private string GetLanguageInfo(string tag, string defaultValue)
        {
            if (_hsLangTable != null && _hsLangTable.Contains(tag.ToLower()))
            {
                return (string)_hsLangTable[tag.ToLower()];
            }
            return defaultValue;
        }

        /// <summary>
        /// Builds the tree root, one node per port and one node per distinct sender text, and adds
        /// one bit error row and one noise row per receiving card. A port with a null or empty
        /// display list still gets a node, with no children.
        /// </summary>
        private void GetAllDeviceInfo(Dictionary<string, List<ILEDDisplayInfo>> screenCollectionsDir)
        {
            treeView_DeviceList.Nodes.Clear();
            TreeNode rootNode = new TreeNode(GetLanguageInfo("All", "全部"));
            rootNode.Tag = new TreeNodeInfo();
            foreach (var oneComPort in screenCollectionsDir.Keys)
            {
                TreeNode comPoinNode = new TreeNode(oneComPort);

                comPoinNode.Tag = new TreeNodeInfo(oneComPort);

                if (screenCollectionsDir[oneComPort] != null && screenCollectionsDir[oneComPort].Count > 0)
                {
                    foreach (ILEDDisplayInfo oneComPortInfo in screenCollectionsDir[oneComPort])
                    {
                        ScanBoardRegionInfo oneSBRInfo = null;
                        // The returned index is handed back to GetNextScanBoardInList to get the
                        // next card, and -1 ends the walk.
                        int retValue = oneComPortInfo.GetFirstScanBoardInList(out oneSBRInfo);
                        while (retValue != -1)
                        {
                            ScanbdBitErrorInfo oneScanbdBitErrorInfo = new ScanbdBitErrorInfo();
                            oneScanbdBitErrorInfo.ComPort = oneComPort;
                            oneScanbdBitErrorInfo.SenderIndex = oneSBRInfo.SenderIndex;
                            oneScanbdBitErrorInfo.PortIndex = oneSBRInfo.PortIndex;
                            // The scanner index of both rows is taken from the card's
                            // ConnectIndex.
                            oneScanbdBitErrorInfo.ScannerIndex = oneSBRInfo.ConnectIndex;
                            oneScanbdBitErrorInfo.RefreshUI();
                            _curComPortBitErrorInfoList.Add(oneScanbdBitErrorInfo);

                            ScanbdNoiseRatioInfo oneScanbdNoiseRatioInfo = new ScanbdNoiseRatioInfo();
                            oneScanbdNoiseRatioInfo.ComPort = oneComPort;
                            oneScanbdNoiseRatioInfo.SenderIndex = oneSBRInfo.SenderIndex;
                            oneScanbdNoiseRatioInfo.PortIndex = oneSBRInfo.PortIndex;
                            oneScanbdNoiseRatioInfo.ScannerIndex = oneSBRInfo.ConnectIndex;
                            oneScanbdNoiseRatioInfo.RefreshUI();
                            _curComPortNoiseRatioInfoList.Add(oneScanbdNoiseRatioInfo);

                            // The sender node text comes from the row, so its format is decided by
                            // the row class.
                            string senderString = oneScanbdBitErrorInfo.SenderString;
                            TreeNode oneSenderNode = new TreeNode(senderString);
                            oneSenderNode.Tag = new TreeNodeInfo(oneComPort, oneSBRInfo.SenderIndex);
                            oneSenderNode.Name = senderString; // 不重复再添加

                            // Duplicates are detected by comparing node text; for example, three
                            // cards on one sender yield three rows but a single sender node.
                            if (comPoinNode.Nodes.Count == 0)
                            {
                                comPoinNode.Nodes.Add(oneSenderNode);
                            }
                            else
                            {
                                bool isExist = false;
                                foreach (TreeNode node in comPoinNode.Nodes)
                                {
                                    if (node.Text.Equals(senderString))
                                    {
                                        isExist = true;
                                        break;
                                    }
                                }
                                if (!isExist)
                                {
                                    comPoinNode.Nodes.Add(oneSenderNode);
                                }
                            }

                            retValue = oneComPortInfo.GetNextScanBoardInList(retValue, out oneSBRInfo);
                        }
                    }
                }              

                rootNode.Nodes.Add(comPoinNode);
            }
            treeView_DeviceList.Nodes.Add(rootNode);
            treeView_DeviceList.ExpandAll();

            // The master lists are sorted in place before the copies are bound.
            Sort(ref _curComPortBitErrorInfoList);
            Sort(ref _curComPortNoiseRatioInfoList);
            // FindAll copies the list and drops null entries, so later Clear calls on the binding
            // source leave the master list intact.
            bindingSourceAllScanner.DataSource = _curComPortBitErrorInfoList.FindAll(a => a != null);
            bindingSourceNoiseRatioInfo.DataSource = _curComPortNoiseRatioInfoList.FindAll(a => a != null);
        }

        /// <summary>
        /// Writes a one-byte value to the bit error clear address of the addressed card; passing
        /// broadcast addresses reaches every matching card at once.
        /// </summary>
        private void WriteIsClearAndOpenErrorBitEnable(string strCommPort, byte senderIndex, byte portIndex, UInt16 scannerIndex)
        {
            
            byte[] valueBytes = new byte[] { 0x05 };
            var portPos = new ScanBoardPositionNew()
            {
                SelectedPortName = strCommPort,
                SenderIndex = senderIndex,
                PortIndex = portIndex,
                ScanBdIndex = scannerIndex,
            };
            MarsDataSend.SendCommandByScanner(this._serverProxy, portPos, AddressMappingScanner.BitErrorRateClearAddr, "", valueBytes);
        }

        /// <summary>
        /// Returns the parsed 16-bit count, from 0 to 65535, int.MaxValue when the card gives no
        /// reply, and int.MinValue when the reply cannot be parsed. ReadErrorInfo treats both
        /// extremes as failures.
        /// </summary>
        private int ReadErrorBitNum(ScanbdBitErrorInfo curInfo)
        {
            var portPos = new ScanBoardPositionNew()
            {
                SelectedPortName = curInfo.ComPort,
                SenderIndex = curInfo.SenderIndex,
                PortIndex = curInfo.PortIndex,
                ScanBdIndex = curInfo.ScannerIndex,
            };
            // Uses the five-fold timeout multiple on the save-parameters timeout for this read.
            byte[] readBytes = MarsDataSend.ReceiveCommandByScanner(this._serverProxy, portPos,
                AddressMappingScanner.BitErrorRateAddr, "", AddressMappingScanner.BitErrorRateOccupancy,
                SendTimeOut.SENDER_SAVEPARAMS_TIMEOUT, SendTimeOutMulyiple.TIMEOUT_MULTIPLE_FIVE);
            if (readBytes == null || readBytes.Length == 0)
            {                
                return Int32.MaxValue;
            }
            ushort errorBitNum;
            if (TGProtocolParser.ParseBitErrorRateData(readBytes,out errorBitNum))
            {
                return errorBitNum;
            }
            else
            {
                return Int32.MinValue;
            }
        }

        /// <summary>
        /// When the sender has a first link, the query goes to card 0 on that link's port;
        /// otherwise it goes to the row's own port and card. Returns the bit error count flag from
        /// the card's function map.
        /// </summary>
        private bool ReadErrorBitCountIsSupport(ScanbdBitErrorInfo curInfo)
        {
            ScanFunctionList scanFunction = new ScanFunctionList();
            var portPos = new ScanBoardPositionNew();
            int firstLink = CommonDataManager.HardWareFirstLink.GetSenderLink(this._serverProxy,
                curInfo.ComPort, curInfo.SenderIndex);
            portPos.SelectedPortName = curInfo.ComPort;
            portPos.SenderIndex = curInfo.SenderIndex;
            // A result of -1 from GetSenderLink means no first link, so the row's own address is
            // used.
            if (firstLink == -1)
            {
                portPos.PortIndex = curInfo.PortIndex;
                portPos.ScanBdIndex = curInfo.ScannerIndex;
            }
            else
            {
                portPos.PortIndex = firstLink;
                portPos.ScanBdIndex = 0;
            }
            var result = scanFunction.GetRvCardFunction(this._serverProxy, portPos);
            return result[Mode.ScanFunction.BitErrorRateCount];
        }

        /// <summary>
        /// Returns only the first reply byte as decimal text, so the count ranges from "0" to
        /// "255"; for example a first byte of 3 gives "3". No reply gives "/".
        /// </summary>
        private string ReadErrorBitCount(ScanbdBitErrorInfo curInfo)
        {
            var portPos = new ScanBoardPositionNew()
            {
                SelectedPortName = curInfo.ComPort,
                SenderIndex = curInfo.SenderIndex,
                PortIndex = curInfo.PortIndex,
                ScanBdIndex = curInfo.ScannerIndex,
            };
            byte[] readBytes = MarsDataSend.ReceiveCommandByScanner(this._serverProxy, portPos,
                AddressMappingScanner.BitErrorRateCountAddr, "", AddressMappingScanner.BitErrorRateCountOccupancy);
            if (readBytes == null || readBytes.Length == 0)
            {
                return DETECTRESULTCOUTN;
            }
            int countValue = readBytes[0];
            return countValue.ToString();
        }

        /// <summary>
        /// Encodes the mode value into SelfTestModeOccupancy bytes and writes them to that one
        /// card's self-test mode address.
        /// </summary>
        private void LockOrUnlockScreen(ScanbdBitErrorInfo curInfo, TestMode selfTestMode)
        {
            byte[] DataByte;
            PatchDataWithoutUnLockCodes(out DataByte, AddressMapping.SelfTestModeOccupancy, (int)selfTestMode);
            var portPos = new ScanBoardPositionNew()
            {
                SelectedPortName = curInfo.ComPort,
                SenderIndex = curInfo.SenderIndex,
                PortIndex = curInfo.PortIndex,
                ScanBdIndex = curInfo.ScannerIndex,
            };
            MarsDataSend.SendCommandByScanner(this._serverProxy, portPos, AddressMappingScanner.SelfTestModeAddr, "", DataByte);
        }

        /// <summary>
        /// Fills the array lowest byte first; for example length 2 and data 258 give the bytes 2
        /// and 1.
        /// </summary>
        private static void PatchDataWithoutUnLockCodes(out byte[] bytes, int length, int data)
        {
            bytes = new byte[length];
            int index = 0;
            for (int i = 0; i < length; i++)
            {
                //高低顺序：高字节在低字节的存储器高位
                bytes[i] = (byte)(data >> index);
                index += 8;
            }
        }

        /// <summary>
        /// Stops any pending tick, then arms a single tick 100 ms ahead; later ticks are armed by
        /// ScheduleNextAutoDetectRead once a cycle completes.
        /// </summary>
        private void StartAutoDetect()
        {
            this.StopAutoDetect();
            int freshInterval = 100;
            this._autoFresh.Change(freshInterval, -1);
        }

        private void StopAutoDetect()
        {
            // A callback already running is not interrupted; its cycle rearms the timer only if
            // the checkbox is still checked.
            this._autoFresh.Change(-1, -1); // 不自动刷新了
        }

        /// <summary>
        /// Reads the interval box on the UI thread and converts minutes to milliseconds; for
        /// example 5 gives 5 × 60 × 1000 = 300000. The box allows 1 to 30 minutes.
        /// </summary>
        private int GetAutoFreshIntervalMs()
        {
            int freshInterval = 1;
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    freshInterval = (int)numericUpDown_AutoFreshInternal.Value;
                }));
            }
            else
            {
                freshInterval = (int)numericUpDown_AutoFreshInternal.Value;
            }
            return freshInterval * 60 * 1000;
        }

        /// <summary>
        /// Runs on the UI thread so the checkbox check and the timer rearm happen in order with
        /// CheckedChanged; if auto detect was turned off during the cycle, no new tick is armed.
        /// </summary>
        private void ScheduleNextAutoDetectRead()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(ScheduleNextAutoDetectRead));
                return;
            }

            if (!checkBox_IsAutoDetect.Checked)
            {
                return;
            }

            this._autoFresh.Change(this.GetAutoFreshIntervalMs(), -1);
        }

        /// <summary>
        /// Timer callbacks run on a thread-pool thread, so every control access below goes through
        /// Invoke or BeginInvoke.
        /// </summary>
        private void TimeredFreshErrorBitNum(object state)
        {
            BeginAutoDetectReadCycle();
        }

        private void BeginAutoDetectReadCycle()
        {
            // Counts the two reads of this cycle. Each calls onCompleted exactly once on every
            // path until the window closes, and only the second completion schedules the next tick. Because the timer is
            // one-shot, cycles never overlap.
            int pendingCount = 2;
            Action onCompleted = () =>
            {
                if (Interlocked.Decrement(ref pendingCount) == 0)
                {
                    ScheduleNextAutoDetectRead();
                }
            };

            // The noise ratio read starts only after the bit error read completes.
            ReadAllErrorBitNum(() =>
            {
                onCompleted();
                // The worker clears _isReading before calling its completion, so this noise read
                // is not turned away by the busy check.
                ReadAllNoiseRatioInfoNum(onCompleted);
            });
        }

        /// <summary>
        /// Reads every card in the bound bit error rows on a worker thread. Returns without calling
        /// onCompleted once the window is closed. An empty list or a busy flag completes at once,
        /// and an exception before queueing re-enables the controls, closes the dialog and
        /// completes.
        /// </summary>
        private void ReadAllErrorBitNum(Action onCompleted = null)
        {
            List<ScanbdBitErrorInfo> snapshotList;

            try
            {
                if (this._isClosed)
                {
                    return;
                }

                if (bindingSourceAllScanner == null || bindingSourceAllScanner.Count <= 0)
                {
                    this.CloseProcessForm();
                    onCompleted?.Invoke();
                    return;
                }

                // A second request while a pass runs only reports completion, so a cycle waiting
                // on it still advances.
                if (this._isReading)
                {
                    onCompleted?.Invoke();
                    return;
                }

                // 在UI线程上复制集合，防止 BindingSource 在后台线程被枚举时被修改
                snapshotList = null;
                if (this.InvokeRequired)
                {
                    // Invoke waits for the copy to finish, so snapshotList is set before the next
                    // line runs.
                    this.Invoke(new MethodInvoker(() => snapshotList = bindingSourceAllScanner.Cast<ScanbdBitErrorInfo>().ToList()));
                }
                else
                {
                    snapshotList = bindingSourceAllScanner.Cast<ScanbdBitErrorInfo>().ToList();
                }

                if (snapshotList == null || snapshotList.Count <= 0)
                {
                    this.CloseProcessForm();
                    onCompleted?.Invoke();
                    return;
                }

                // The lock covers only the queue call; the worker itself runs outside it.
                lock (obj)
                {
                    ThreadPool.QueueUserWorkItem(callBack =>
                    {
                        try
                        {
                            this.EnableDeviceUI(false);
                            this._isReading = true;
                            // The loop walks the snapshot, so tree clicks that rebind the grid
                            // cannot change the rows being read.
                            foreach (ScanbdBitErrorInfo info in snapshotList)
                            {
                                if (this._isClosed)
                                {
                                    return;
                                }
                                this.ReadErrorInfo(info);
                            }
                        }
                        catch
                        {
                        }
                        // Reached both after the loop ends and after an exception stops it, in
                        // which case the remaining cards of this pass are skipped.
                        this._isReading = false;
                        // After the window closes, the worker leaves without touching controls or
                        // calling onCompleted, so no further tick is armed.
                        if (this._isClosed)
                        {
                            return;
                        }
                        try
                        {
                            this.EnableDeviceUI(true);

                            //关闭处理窗口
                            this.CloseProcessForm();
                        }
                        catch
                        {
                        }
                        // Called last, after the controls are re-enabled and the dialog is closed.
                        onCompleted?.Invoke();
                    });
                }
            }
            catch
            {
                this.EnableDeviceUI(true);
                this.CloseProcessForm();
                onCompleted?.Invoke();
            }
        }

        /// <summary>
        /// Same flow as ReadAllErrorBitNum over the noise rows: snapshot on the UI thread, worker
        /// loop with close checks, _isReading guard, then re-enable, close the dialog and complete.
        /// </summary>
        private void ReadAllNoiseRatioInfoNum(Action onCompleted = null)
        {
            List<ScanbdNoiseRatioInfo> snapshotList;

            try
            {
                if (this._isClosed)
                {
                    return;
                }

                if (bindingSourceNoiseRatioInfo == null || bindingSourceNoiseRatioInfo.Count <= 0)
                {
                    this.CloseProcessForm();
                    onCompleted?.Invoke();
                    return;
                }

                if (this._isReading)
                {
                    onCompleted?.Invoke();
                    return;
                }

                // 在UI线程上复制集合，防止 BindingSource 在后台线程被枚举时被修改
                snapshotList = null;
                if (this.InvokeRequired)
                {
                    // Invoke waits for the copy, so the list is ready before the empty check
                    // below.
                    this.Invoke(new MethodInvoker(() => snapshotList = bindingSourceNoiseRatioInfo.Cast<ScanbdNoiseRatioInfo>().ToList()));
                }
                else
                {
                    snapshotList = bindingSourceNoiseRatioInfo.Cast<ScanbdNoiseRatioInfo>().ToList();
                }

                if (snapshotList == null || snapshotList.Count <= 0)
                {
                    this.CloseProcessForm();
                    onCompleted?.Invoke();
                    return;
                }

                lock (obj)
                {
                    ThreadPool.QueueUserWorkItem(callBack =>
                    {
                        try
                        {
                            this.EnableDeviceUI(false);
                            this._isReading = true;
                            foreach (ScanbdNoiseRatioInfo info in snapshotList)
                            {
                                if (this._isClosed)
                                {
                                    return;
                                }
                                // One failing card throws to the catch below and ends the rest of
                                // this pass.
                                this.ReadNoiseRatioInfo(info);
                            }
                        }
                        catch
                        {
                        }
                        this._isReading = false;
                        if (this._isClosed)
                        {
                            return;
                        }
                        try
                        {
                            this.EnableDeviceUI(true);

                            //关闭处理窗口
                            this.CloseProcessForm();
                        }
                        catch
                        {
                        }
                        onCompleted?.Invoke();
                    });
                }
            }
            catch
            {
                this.EnableDeviceUI(true);
                this.CloseProcessForm();
                onCompleted?.Invoke();
            }
        }

        /// <summary>
        /// Reads one card and then asks the UI thread to repaint the grid of the selected tab
        /// without waiting for it.
        /// </summary>
        private void ReadNoiseRatioInfo(ScanbdNoiseRatioInfo scanbdNoiseRatioInfo)
        {
            ReadSupportNoiseRatio(scanbdNoiseRatioInfo);          
            FreshDataGridviewUI();
        }

        /// <summary>
        /// Unlike the bit error path, support is queried for every card on every pass; an
        /// unsupported card keeps its previous PHY values.
        /// </summary>
        private void ReadSupportNoiseRatio(ScanbdNoiseRatioInfo scanbdNoiseRatioInfo)
        {
            scanbdNoiseRatioInfo.IsSupportNoiseRatio = ReadNoiseRatioIsSupport(scanbdNoiseRatioInfo);
            if (scanbdNoiseRatioInfo.IsSupportNoiseRatio)
            {
                this.ReadNoiseRatioCount(scanbdNoiseRatioInfo);
            }
        }

        /// <summary>
        /// Decodes eight 16-bit words from the reply into PHY1 CH1–CH4 and PHY2 CH1–CH4. Each word
        /// is sign and magnitude: bit 15 is the sign and the low 15 bits are the size. A reply
        /// shorter than 16 bytes makes ToInt16 throw, which ends the worker's pass.
        /// </summary>
        private void ReadNoiseRatioCount(ScanbdNoiseRatioInfo scanbdNoiseRatioInfo)
        {
            var portPos = new ScanBoardPositionNew()
            {
                SelectedPortName = scanbdNoiseRatioInfo.ComPort,
                SenderIndex = scanbdNoiseRatioInfo.SenderIndex,
                PortIndex = scanbdNoiseRatioInfo.PortIndex,
                ScanBdIndex = scanbdNoiseRatioInfo.ScannerIndex
            };
            byte[] readBytes = MarsDataSend.ReceiveCommandByScanner(this._serverProxy, portPos,
                AddressMappingScanner.NoiseRatioCountAddr, "", AddressMappingScanner.NoiseRatioCountOccupancy);
            if (readBytes != null && readBytes.Length != 0)
            {              
                byte[] dataBytes = readBytes;
                var receivedList = new short[8];
                for (int i = 0; i < 8; i++)
                {
                    // BitConverter uses the machine byte order; on a little-endian machine the
                    // bytes 0x05 and 0x80 give 0x8005.
                    var cacheData = BitConverter.ToInt16(dataBytes, i * 2);
                    // 1 << 8 * 2 - 1 evaluates to 1 << 15, the sign bit; a clear bit means a
                    // positive value.
                    var cacheSingle = (cacheData & (1 << 8 * 2 - 1)) == 0;
                    // Masking with 0x7FFF keeps the magnitude; for 0x8005 this leaves 5, which the
                    // next step turns into -5.
                    var cacheSilc = (short)(cacheData & (1 << 8 * 2 - 1) - 1);
                    if (!cacheSingle)
                    {
                        cacheSilc = (short)-cacheSilc;
                    }
                    receivedList[i] = cacheSilc;
                }
                scanbdNoiseRatioInfo.PHY1CH1 = receivedList[0];
                scanbdNoiseRatioInfo.PHY1CH2 = receivedList[1];
                scanbdNoiseRatioInfo.PHY1CH3 = receivedList[2];
                scanbdNoiseRatioInfo.PHY1CH4 = receivedList[3];
                scanbdNoiseRatioInfo.PHY2CH1 = receivedList[4];
                scanbdNoiseRatioInfo.PHY2CH2 = receivedList[5];
                scanbdNoiseRatioInfo.PHY2CH3 = receivedList[6];
                scanbdNoiseRatioInfo.PHY2CH4 = receivedList[7];
            }
        }

        /// <summary>
        /// Queries the card's function map at its own address and returns the noise ratio support
        /// flag.
        /// </summary>
        private bool ReadNoiseRatioIsSupport(ScanbdNoiseRatioInfo scanbdNoiseRatioInfo)
        {
            ScanFunctionList scanFunction = new ScanFunctionList();
            var portPos = new ScanBoardPositionNew()
            {
                SelectedPortName = scanbdNoiseRatioInfo.ComPort,
                SenderIndex = scanbdNoiseRatioInfo.SenderIndex,
                PortIndex = scanbdNoiseRatioInfo.PortIndex,
                ScanBdIndex = scanbdNoiseRatioInfo.ScannerIndex
            };
            var result = scanFunction.GetRvCardFunction(this._serverProxy, portPos);
            return result[Mode.ScanFunction.IsSupportScanbdNoiseRatio];
        }

        /// <summary>
        /// Reads the break count, then the error count, and combines a valid reading with the
        /// stored total. For a reading of 200 and a stored 150, the stored value is lower, so the
        /// result is 200 + 150 = 350; a reading of 100 and a stored 300 give 300. A failed read
        /// leaves int.MinValue or int.MaxValue in ErrorBitNum.
        /// </summary>
        private void ReadErrorInfo(ScanbdBitErrorInfo curScanbdBitErrorInfo)
        {            
            ReadSupportErrorBit(curScanbdBitErrorInfo);
            int errorCount = ReadErrorBitNum(curScanbdBitErrorInfo);
            if (errorCount != int.MinValue && errorCount != int.MaxValue)
            {
                // The raw reading is stored on the row first so the database insert records it.
                curScanbdBitErrorInfo.ErrorBitNum = errorCount;
                // 保存最大误码数到数据库中
                SqliteAccessor.InserErrorBitInfo(curScanbdBitErrorInfo);
                // 误码到了65535后手动清0
                if (curScanbdBitErrorInfo.ErrorBitNum >= 65535)
                {
                    // A reading of 65535 or more has reached the 16-bit limit, so the card is
                    // cleared and only the stored total is used from here on.
                    errorCount = 0;
                    WriteIsClearAndOpenErrorBitEnable(curScanbdBitErrorInfo.ComPort, curScanbdBitErrorInfo.SenderIndex,
                        curScanbdBitErrorInfo.PortIndex, curScanbdBitErrorInfo.ScannerIndex);                   
                }
                // 与数据库中最大误码数相加
                int dbErrorCount = SqliteAccessor.GetAllMaxErrorCount(curScanbdBitErrorInfo);
                // A stored total below 65535 that is at least the current reading replaces it;
                // otherwise the two are added, so a stored total of 70000 with a reading of 0
                // gives 70000.
                if (dbErrorCount < 65535 && dbErrorCount >= errorCount)
                {
                    errorCount = dbErrorCount;
                }
                else
                {
                    errorCount += dbErrorCount;
                }
            }
            curScanbdBitErrorInfo.ErrorBitNum = errorCount;
            FreshDataGridviewUI();
        }

        /// <summary>
        /// The first card read decides break count support for all rows; after that, each card only
        /// gets its count read, or "/" when unsupported.
        /// </summary>
        private void ReadSupportErrorBit(ScanbdBitErrorInfo curScanbdBitErrorInfo)
        {
            if (!_isReadSupportErrorBit)
            {
                _isReadSupportErrorBit = true;
                _isSupportErrorBitCount = ReadErrorBitCountIsSupport(curScanbdBitErrorInfo);
            }
            if (_isSupportErrorBitCount == true)
            {
                curScanbdBitErrorInfo.DetectResultCount = ReadErrorBitCount(curScanbdBitErrorInfo);
            }
            else
            {
                curScanbdBitErrorInfo.DetectResultCount = DETECTRESULTCOUTN;
            }
        }

        /// <summary>
        /// Disabling turns off the device tree, interval box, manual refresh and clear buttons.
        /// Enabling turns them back on only while auto detect is unchecked, so a pass that finishes
        /// during auto detect leaves them off. Calls from workers are queued to the UI thread
        /// without waiting.
        /// </summary>
        private void EnableDeviceUI(bool enable)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.EnableDeviceUI(enable);
                }));
                return;
            }
            this.groupBox_DevieceList.Enabled = enable;            
            this.numericUpDown_AutoFreshInternal.Enabled = enable;
            this.button_ManualFresh.Enabled = enable;
            this.button_Clear.Enabled = enable;
            if (enable)
            {
                this.numericUpDown_AutoFreshInternal.Enabled = !this.checkBox_IsAutoDetect.Checked;
                this.button_ManualFresh.Enabled = !this.checkBox_IsAutoDetect.Checked;
                this.groupBox_DevieceList.Enabled = !this.checkBox_IsAutoDetect.Checked;
                this.button_Clear.Enabled = !this.checkBox_IsAutoDetect.Checked;
            }
        }

        /// <summary>
        /// Only the grid on the selected tab is repainted, so values read for the other tab appear
        /// when it is refreshed again.
        /// </summary>
        private void FreshDataGridviewUI()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(FreshDataGridviewUI));
                return;
            }
            // 将误码率信息显示到datagridview中
            if (tabControl_Testing.SelectedIndex==0)
            {
                dataGridView_BitErrorInfo.Refresh();
            }
            else
            {
                dataGridView_NoiseRatio.Refresh();
            }
        }

        /// <summary>
        /// Sorts in place by sender text without regard to case, then by sender, port and scanner
        /// index; for example, with equal sender text, port 1 card 3 comes before port 2 card 0.
        /// The list reference itself is not replaced.
        /// </summary>
        private void Sort(ref List<ScanbdBitErrorInfo> tempList)
        {
            if (tempList == null || tempList.Count == 0)
            {
                return;
            }
            tempList.Sort((first, second) =>
            {
                int compareValue = string.Compare(first.SenderAddString, second.SenderAddString, true);
                if (compareValue < 0)
                {
                    return -1;
                }
                if (compareValue > 0)
                {
                    return 1;
                }
                if (first.SenderIndex < second.SenderIndex)
                {
                    return -1;
                }
                if (first.SenderIndex > second.SenderIndex)
                {
                    return 1;
                }
                if (first.PortIndex < second.PortIndex)
                {
                    return -1;
                }
                if (first.PortIndex > second.PortIndex)
                {
                    return 1;
                }
                if (first.ScannerIndex < second.ScannerIndex)
                {
                    return -1;
                }
                if (first.ScannerIndex > second.ScannerIndex)
                {
                    return 1;
                }
                return 0;
            });
        }

        /// <summary>
        /// Same ordering as the bit error sort, applied to the noise rows.
        /// </summary>
        private void Sort(ref List<ScanbdNoiseRatioInfo> tempList)
        {
            if (tempList == null || tempList.Count == 0)
            {
                return;
            }
            tempList.Sort((first, second) =>
            {
                int compareValue = string.Compare(first.SenderAddString, second.SenderAddString, true);
                if (compareValue < 0)
                {
                    return -1;
                }
                if (compareValue > 0)
                {
                    return 1;
                }
                if (first.SenderIndex < second.SenderIndex)
                {
                    return -1;
                }
                if (first.SenderIndex > second.SenderIndex)
                {
                    return 1;
                }
                if (first.PortIndex < second.PortIndex)
                {
                    return -1;
                }
                if (first.PortIndex > second.PortIndex)
                {
                    return 1;
                }
                if (first.ScannerIndex < second.ScannerIndex)
                {
                    return -1;
                }
                if (first.ScannerIndex > second.ScannerIndex)
                {
                    return 1;
                }
                return 0;
            });
        }

        /// <summary>
        /// 显示处理界面
        /// </summary>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            // Called from a worker, Invoke makes it wait until the modal dialog closes. Nothing is
            // shown while the window is hidden, and any earlier dialog still undisposed is
            // disposed before a new one is shown.
            if (!InvokeRequired)
            {
                if (Visible)
                {
                    if (_processForm == null || _processForm.IsDisposed)
                    {
                        _processForm = new Form_ProcessingEx();
                    }
                    else
                    {
                        _processForm.Dispose();
                    }

                    _processForm = new Form_ProcessingEx();
                    _processForm.StartPosition = FormStartPosition.CenterParent;
                    _processForm.IsShowCancelButton = isShowCancelButton;
                    _processForm.ProcessText = msg;
                    _processForm.ShowDialog(this.ParentForm);
                }
            }
            else
            {
                Invoke(new MethodInvoker(() =>
                {
                    ShowProcessForm(msg, isShowCancelButton);
                }));
            }
        }

        /// <summary>
        /// 关闭处理窗口
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            // The reference is kept after disposal, and the IsDisposed check makes later calls do
            // nothing; from a worker, Invoke waits until the close has run.
            if (!this.InvokeRequired)
            {
                if (this._processForm != null && !this._processForm.IsDisposed)
                {
                    this._processForm.Close();
                    this._processForm.Dispose();
                }
            }
            else
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.CloseProcessForm();
                }));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the two binding sources, so they are disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The timer is not part of components, so it is disposed separately; a tick
                // already running on a worker is not stopped by this.
                _autoFresh?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the tree click, checkbox, button, cell
        /// click, Load, FormClosing and FormClosed handlers. Grid columns bind to row properties
        /// through DataPropertyName, and the interval box is limited to 1 to 30 with a default of
        /// 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox_DevieceList = new System.Windows.Forms.GroupBox();
            this.treeView_DeviceList = new System.Windows.Forms.TreeView();
            this.checkBox_IsAutoDetect = new System.Windows.Forms.CheckBox();
            this.numericUpDown_AutoFreshInternal = new System.Windows.Forms.NumericUpDown();
            this.button_ManualFresh = new System.Windows.Forms.Button();
            this.label_TimeUnit = new System.Windows.Forms.Label();
            this.groupBox_FreshSetting = new System.Windows.Forms.GroupBox();
            this.button_Clear = new System.Windows.Forms.Button();
            this.dataGridView_BitErrorInfo = new System.Windows.Forms.DataGridView();
            this.Column_SenderAddString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DetectResultCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_LocationScreen = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_ClearErrorBit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tabControl_Testing = new System.Windows.Forms.TabControl();
            this.tabPage_bitErrorRate = new System.Windows.Forms.TabPage();
            this.tabPage_NoiseRatio = new System.Windows.Forms.TabPage();
            this.dataGridView_NoiseRatio = new System.Windows.Forms.DataGridView();
            this.DataGridViewImageColumn_BitmapState = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn_senderIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn_portIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn_PHY2CH3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn_PHY2CH4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_NotSupport = new System.Windows.Forms.Label();
            this.label_ReadDataError = new System.Windows.Forms.Label();
            this.label_ErrorBit = new System.Windows.Forms.Label();
            this.label_Normal = new System.Windows.Forms.Label();
            this.label_ImageReadDataErr = new System.Windows.Forms.Label();
            this.label_ImageNotSupport = new System.Windows.Forms.Label();
            this.label_ImageErrorBit = new System.Windows.Forms.Label();
            this.label_ImageNormal = new System.Windows.Forms.Label();
            this.label_NoRefresh = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column_DetectResult = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column_PortAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ScannerAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DetectResultDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceAllScanner = new System.Windows.Forms.BindingSource(this.components);
            this.senderIndexDataGridViewTextBoxColumn_scanIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn_PHY1CH1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn_PHY1CH2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn_PHY1CH3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn_PHY1CH4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn_PHY2CH1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn_PHY2CH2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceNoiseRatioInfo = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox_DevieceList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoFreshInternal)).BeginInit();
            this.groupBox_FreshSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_BitErrorInfo)).BeginInit();
            this.tabControl_Testing.SuspendLayout();
            this.tabPage_bitErrorRate.SuspendLayout();
            this.tabPage_NoiseRatio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NoiseRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAllScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceNoiseRatioInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_DevieceList
            // 
            this.groupBox_DevieceList.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left);
            this.groupBox_DevieceList.Controls.Add(this.treeView_DeviceList);
            this.groupBox_DevieceList.Location = new System.Drawing.Point(6, 7);
            this.groupBox_DevieceList.Name = "groupBox_DevieceList";
            this.groupBox_DevieceList.Size = new System.Drawing.Size(173, 544);
            this.groupBox_DevieceList.TabIndex = 3;
            this.groupBox_DevieceList.TabStop = false;
            this.groupBox_DevieceList.Text = "设备";
            // 
            // treeView_DeviceList
            // 
            this.treeView_DeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_DeviceList.HideSelection = false;
            this.treeView_DeviceList.Location = new System.Drawing.Point(3, 17);
            this.treeView_DeviceList.Name = "treeView_DeviceList";
            this.treeView_DeviceList.Size = new System.Drawing.Size(167, 524);
            this.treeView_DeviceList.TabIndex = 4;
            this.treeView_DeviceList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_DeviceList_NodeMouseClick);
            // 
            // checkBox_IsAutoDetect
            // 
            this.checkBox_IsAutoDetect.Location = new System.Drawing.Point(6, 12);
            this.checkBox_IsAutoDetect.Name = "checkBox_IsAutoDetect";
            this.checkBox_IsAutoDetect.Size = new System.Drawing.Size(112, 24);
            this.checkBox_IsAutoDetect.TabIndex = 4;
            this.checkBox_IsAutoDetect.Text = "自动刷新";
            this.checkBox_IsAutoDetect.UseVisualStyleBackColor = true;
            this.checkBox_IsAutoDetect.CheckedChanged += new System.EventHandler(this.checkBox_IsAutoDetect_CheckedChanged);
            // 
            // numericUpDown_AutoFreshInternal
            // 
            this.numericUpDown_AutoFreshInternal.Location = new System.Drawing.Point(124, 14);
            this.numericUpDown_AutoFreshInternal.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_AutoFreshInternal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_AutoFreshInternal.Name = "numericUpDown_AutoFreshInternal";
            this.numericUpDown_AutoFreshInternal.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_AutoFreshInternal.TabIndex = 5;
            this.numericUpDown_AutoFreshInternal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_AutoFreshInternal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // button_ManualFresh
            // 
            this.button_ManualFresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ManualFresh.Location = new System.Drawing.Point(220, 13);
            this.button_ManualFresh.Name = "button_ManualFresh";
            this.button_ManualFresh.Size = new System.Drawing.Size(75, 23);
            this.button_ManualFresh.TabIndex = 6;
            this.button_ManualFresh.Text = "手动刷新";
            this.button_ManualFresh.UseVisualStyleBackColor = true;
            this.button_ManualFresh.Click += new System.EventHandler(this.button_ManualFresh_Click);
            // 
            // label_TimeUnit
            // 
            this.label_TimeUnit.Location = new System.Drawing.Point(177, 15);
            this.label_TimeUnit.Name = "label_TimeUnit";
            this.label_TimeUnit.Size = new System.Drawing.Size(37, 19);
            this.label_TimeUnit.TabIndex = 7;
            this.label_TimeUnit.Text = "Min";
            this.label_TimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_FreshSetting
            // 
            this.groupBox_FreshSetting.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_FreshSetting.Controls.Add(this.button_Clear);
            this.groupBox_FreshSetting.Controls.Add(this.button_ManualFresh);
            this.groupBox_FreshSetting.Controls.Add(this.checkBox_IsAutoDetect);
            this.groupBox_FreshSetting.Controls.Add(this.numericUpDown_AutoFreshInternal);
            this.groupBox_FreshSetting.Controls.Add(this.label_TimeUnit);
            this.groupBox_FreshSetting.Location = new System.Drawing.Point(185, 7);
            this.groupBox_FreshSetting.Name = "groupBox_FreshSetting";
            this.groupBox_FreshSetting.Size = new System.Drawing.Size(986, 43);
            this.groupBox_FreshSetting.TabIndex = 11;
            this.groupBox_FreshSetting.TabStop = false;
            // 
            // button_Clear
            // 
            this.button_Clear.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.button_Clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Clear.Location = new System.Drawing.Point(884, 13);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(75, 23);
            this.button_Clear.TabIndex = 11;
            this.button_Clear.Text = "清零误码";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // dataGridView_BitErrorInfo
            // 
            this.dataGridView_BitErrorInfo.AllowUserToAddRows = false;
            this.dataGridView_BitErrorInfo.AllowUserToDeleteRows = false;
            this.dataGridView_BitErrorInfo.AllowUserToResizeColumns = false;
            this.dataGridView_BitErrorInfo.AllowUserToResizeRows = false;
            this.dataGridView_BitErrorInfo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.dataGridView_BitErrorInfo.AutoGenerateColumns = false;
            this.dataGridView_BitErrorInfo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle48.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle48.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle48.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle48.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle48.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle48.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_BitErrorInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle48;
            this.dataGridView_BitErrorInfo.ColumnHeadersHeight = 30;
            this.dataGridView_BitErrorInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_BitErrorInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_DetectResult,
            this.Column_SenderAddString,
            this.Column_PortAddr,
            this.Column_ScannerAddr,
            this.Column_DetectResultDetail,
            this.Column_DetectResultCount,
            this.Column_LocationScreen,
            this.Column_ClearErrorBit});
            this.dataGridView_BitErrorInfo.DataSource = this.bindingSourceAllScanner;
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle49.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle49.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle49.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle49.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle49.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle49.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_BitErrorInfo.DefaultCellStyle = dataGridViewCellStyle49;
            this.dataGridView_BitErrorInfo.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_BitErrorInfo.Name = "dataGridView_BitErrorInfo";
            this.dataGridView_BitErrorInfo.ReadOnly = true;
            this.dataGridView_BitErrorInfo.RowHeadersVisible = false;
            dataGridViewCellStyle50.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_BitErrorInfo.RowsDefaultCellStyle = dataGridViewCellStyle50;
            this.dataGridView_BitErrorInfo.RowTemplate.Height = 23;
            this.dataGridView_BitErrorInfo.RowTemplate.ReadOnly = true;
            this.dataGridView_BitErrorInfo.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_BitErrorInfo.Size = new System.Drawing.Size(977, 435);
            this.dataGridView_BitErrorInfo.TabIndex = 0;
            this.dataGridView_BitErrorInfo.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_BitErrorInfo_CellContentClick);
            // 
            // Column_SenderAddString
            // 
            this.Column_SenderAddString.DataPropertyName = "SenderAddString";
            this.Column_SenderAddString.HeaderText = "发送卡";
            this.Column_SenderAddString.Name = "Column_SenderAddString";
            this.Column_SenderAddString.ReadOnly = true;
            this.Column_SenderAddString.Width = 208;
            // 
            // Column_DetectResultCount
            // 
            this.Column_DetectResultCount.DataPropertyName = "DetectResultCount";
            this.Column_DetectResultCount.HeaderText = "网线断开次数";
            this.Column_DetectResultCount.Name = "Column_DetectResultCount";
            this.Column_DetectResultCount.ReadOnly = true;
            // 
            // Column_LocationScreen
            // 
            this.Column_LocationScreen.DataPropertyName = "LockScreenString";
            dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle51.NullValue = "打屏定位";
            this.Column_LocationScreen.DefaultCellStyle = dataGridViewCellStyle51;
            this.Column_LocationScreen.HeaderText = "打屏定位";
            this.Column_LocationScreen.Name = "Column_LocationScreen";
            this.Column_LocationScreen.ReadOnly = true;
            this.Column_LocationScreen.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_LocationScreen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column_LocationScreen.Text = "打屏定位";
            this.Column_LocationScreen.Width = 70;
            // 
            // Column_ClearErrorBit
            // 
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle52.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_ClearErrorBit.DefaultCellStyle = dataGridViewCellStyle52;
            this.Column_ClearErrorBit.HeaderText = "清零误码";
            this.Column_ClearErrorBit.Name = "Column_ClearErrorBit";
            this.Column_ClearErrorBit.ReadOnly = true;
            this.Column_ClearErrorBit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_ClearErrorBit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column_ClearErrorBit.Text = "清零误码";
            this.Column_ClearErrorBit.UseColumnTextForButtonValue = true;
            this.Column_ClearErrorBit.Width = 70;
            // 
            // tabControl_Testing
            // 
            this.tabControl_Testing.Controls.Add(this.tabPage_bitErrorRate);
            this.tabControl_Testing.Controls.Add(this.tabPage_NoiseRatio);
            this.tabControl_Testing.Location = new System.Drawing.Point(186, 50);
            this.tabControl_Testing.Name = "tabControl_Testing";
            this.tabControl_Testing.SelectedIndex = 0;
            this.tabControl_Testing.Size = new System.Drawing.Size(991, 467);
            this.tabControl_Testing.TabIndex = 12;
            // 
            // tabPage_bitErrorRate
            // 
            this.tabPage_bitErrorRate.Controls.Add(this.dataGridView_BitErrorInfo);
            this.tabPage_bitErrorRate.Location = new System.Drawing.Point(4, 22);
            this.tabPage_bitErrorRate.Name = "tabPage_bitErrorRate";
            this.tabPage_bitErrorRate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_bitErrorRate.Size = new System.Drawing.Size(983, 441);
            this.tabPage_bitErrorRate.TabIndex = 0;
            this.tabPage_bitErrorRate.Text = "误码率信息";
            this.tabPage_bitErrorRate.UseVisualStyleBackColor = true;
            // 
            // tabPage_NoiseRatio
            // 
            this.tabPage_NoiseRatio.Controls.Add(this.dataGridView_NoiseRatio);
            this.tabPage_NoiseRatio.Location = new System.Drawing.Point(4, 22);
            this.tabPage_NoiseRatio.Name = "tabPage_NoiseRatio";
            this.tabPage_NoiseRatio.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_NoiseRatio.Size = new System.Drawing.Size(983, 441);
            this.tabPage_NoiseRatio.TabIndex = 1;
            this.tabPage_NoiseRatio.Text = "信噪比信息";
            this.tabPage_NoiseRatio.UseVisualStyleBackColor = true;
            // 
            // dataGridView_NoiseRatio
            // 
            this.dataGridView_NoiseRatio.AllowUserToAddRows = false;
            this.dataGridView_NoiseRatio.AllowUserToDeleteRows = false;
            this.dataGridView_NoiseRatio.AllowUserToResizeColumns = false;
            this.dataGridView_NoiseRatio.AllowUserToResizeRows = false;
            this.dataGridView_NoiseRatio.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.dataGridView_NoiseRatio.AutoGenerateColumns = false;
            this.dataGridView_NoiseRatio.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle53.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle53.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle53.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle53.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle53.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle53.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_NoiseRatio.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle53;
            this.dataGridView_NoiseRatio.ColumnHeadersHeight = 30;
            this.dataGridView_NoiseRatio.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_NoiseRatio.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataGridViewImageColumn_BitmapState,
            this.dataGridViewTextBoxColumn_senderIndex,
            this.dataGridViewTextBoxColumn_portIndex,
            this.senderIndexDataGridViewTextBoxColumn_scanIndex,
            this.DataGridViewTextBoxColumn_PHY1CH1,
            this.DataGridViewTextBoxColumn_PHY1CH2,
            this.DataGridViewTextBoxColumn_PHY1CH3,
            this.DataGridViewTextBoxColumn_PHY1CH4,
            this.DataGridViewTextBoxColumn_PHY2CH1,
            this.DataGridViewTextBoxColumn_PHY2CH2,
            this.DataGridViewTextBoxColumn_PHY2CH3,
            this.DataGridViewTextBoxColumn_PHY2CH4});
            this.dataGridView_NoiseRatio.DataSource = this.bindingSourceNoiseRatioInfo;
            dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle54.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle54.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle54.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle54.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle54.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle54.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_NoiseRatio.DefaultCellStyle = dataGridViewCellStyle54;
            this.dataGridView_NoiseRatio.Location = new System.Drawing.Point(3, 3);
            this.dataGridView_NoiseRatio.Name = "dataGridView_NoiseRatio";
            this.dataGridView_NoiseRatio.RowHeadersVisible = false;
            dataGridViewCellStyle55.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_NoiseRatio.RowsDefaultCellStyle = dataGridViewCellStyle55;
            this.dataGridView_NoiseRatio.RowTemplate.Height = 23;
            this.dataGridView_NoiseRatio.RowTemplate.ReadOnly = true;
            this.dataGridView_NoiseRatio.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_NoiseRatio.Size = new System.Drawing.Size(977, 435);
            this.dataGridView_NoiseRatio.TabIndex = 1;
            // 
            // DataGridViewImageColumn_BitmapState
            // 
            this.DataGridViewImageColumn_BitmapState.DataPropertyName = "BitmapState";
            this.DataGridViewImageColumn_BitmapState.HeaderText = "检测状态";
            this.DataGridViewImageColumn_BitmapState.Name = "DataGridViewImageColumn_BitmapState";
            this.DataGridViewImageColumn_BitmapState.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn_senderIndex
            // 
            this.dataGridViewTextBoxColumn_senderIndex.DataPropertyName = "SenderAddString";
            this.dataGridViewTextBoxColumn_senderIndex.HeaderText = "发送卡";
            this.dataGridViewTextBoxColumn_senderIndex.Name = "dataGridViewTextBoxColumn_senderIndex";
            this.dataGridViewTextBoxColumn_senderIndex.ReadOnly = true;
            this.dataGridViewTextBoxColumn_senderIndex.Width = 163;
            // 
            // dataGridViewTextBoxColumn_portIndex
            // 
            this.dataGridViewTextBoxColumn_portIndex.DataPropertyName = "PortString";
            this.dataGridViewTextBoxColumn_portIndex.HeaderText = "网口地址";
            this.dataGridViewTextBoxColumn_portIndex.Name = "dataGridViewTextBoxColumn_portIndex";
            this.dataGridViewTextBoxColumn_portIndex.ReadOnly = true;
            this.dataGridViewTextBoxColumn_portIndex.Width = 70;
            // 
            // DataGridViewTextBoxColumn_PHY2CH3
            // 
            this.DataGridViewTextBoxColumn_PHY2CH3.DataPropertyName = "PHY2CH3String";
            this.DataGridViewTextBoxColumn_PHY2CH3.HeaderText = "PHY2-CH3";
            this.DataGridViewTextBoxColumn_PHY2CH3.Name = "DataGridViewTextBoxColumn_PHY2CH3";
            this.DataGridViewTextBoxColumn_PHY2CH3.ReadOnly = true;
            this.DataGridViewTextBoxColumn_PHY2CH3.Width = 70;
            // 
            // DataGridViewTextBoxColumn_PHY2CH4
            // 
            this.DataGridViewTextBoxColumn_PHY2CH4.DataPropertyName = "PHY2CH4String";
            this.DataGridViewTextBoxColumn_PHY2CH4.HeaderText = "PHY2-CH4";
            this.DataGridViewTextBoxColumn_PHY2CH4.Name = "DataGridViewTextBoxColumn_PHY2CH4";
            this.DataGridViewTextBoxColumn_PHY2CH4.ReadOnly = true;
            this.DataGridViewTextBoxColumn_PHY2CH4.Width = 70;
            // 
            // label_NotSupport
            // 
            this.label_NotSupport.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label_NotSupport.AutoEllipsis = true;
            this.label_NotSupport.Location = new System.Drawing.Point(1044, 531);
            this.label_NotSupport.Name = "label_NotSupport";
            this.label_NotSupport.Size = new System.Drawing.Size(107, 12);
            this.label_NotSupport.TabIndex = 20;
            this.label_NotSupport.Text = "不支持";
            this.label_NotSupport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ReadDataError
            // 
            this.label_ReadDataError.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label_ReadDataError.AutoEllipsis = true;
            this.label_ReadDataError.Location = new System.Drawing.Point(669, 529);
            this.label_ReadDataError.Name = "label_ReadDataError";
            this.label_ReadDataError.Size = new System.Drawing.Size(107, 12);
            this.label_ReadDataError.TabIndex = 19;
            this.label_ReadDataError.Text = "读取数据错误";
            this.label_ReadDataError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ErrorBit
            // 
            this.label_ErrorBit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label_ErrorBit.AutoEllipsis = true;
            this.label_ErrorBit.Location = new System.Drawing.Point(472, 529);
            this.label_ErrorBit.Name = "label_ErrorBit";
            this.label_ErrorBit.Size = new System.Drawing.Size(107, 12);
            this.label_ErrorBit.TabIndex = 18;
            this.label_ErrorBit.Text = "存在误码";
            this.label_ErrorBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Normal
            // 
            this.label_Normal.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label_Normal.AutoEllipsis = true;
            this.label_Normal.Location = new System.Drawing.Point(289, 529);
            this.label_Normal.Name = "label_Normal";
            this.label_Normal.Size = new System.Drawing.Size(107, 12);
            this.label_Normal.TabIndex = 17;
            this.label_Normal.Text = "正常";
            this.label_Normal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ImageReadDataErr
            // 
            this.label_ImageReadDataErr.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label_ImageReadDataErr.Image = global::SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.UnKnown;
            this.label_ImageReadDataErr.Location = new System.Drawing.Point(643, 523);
            this.label_ImageReadDataErr.Name = "label_ImageReadDataErr";
            this.label_ImageReadDataErr.Size = new System.Drawing.Size(25, 23);
            this.label_ImageReadDataErr.TabIndex = 16;
            // 
            // label_ImageNotSupport
            // 
            this.label_ImageNotSupport.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label_ImageNotSupport.Image = global::SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.NotSupport;
            this.label_ImageNotSupport.Location = new System.Drawing.Point(1018, 525);
            this.label_ImageNotSupport.Name = "label_ImageNotSupport";
            this.label_ImageNotSupport.Size = new System.Drawing.Size(25, 23);
            this.label_ImageNotSupport.TabIndex = 15;
            // 
            // label_ImageErrorBit
            // 
            this.label_ImageErrorBit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label_ImageErrorBit.Image = global::SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.Error;
            this.label_ImageErrorBit.Location = new System.Drawing.Point(446, 523);
            this.label_ImageErrorBit.Name = "label_ImageErrorBit";
            this.label_ImageErrorBit.Size = new System.Drawing.Size(25, 23);
            this.label_ImageErrorBit.TabIndex = 14;
            // 
            // label_ImageNormal
            // 
            this.label_ImageNormal.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label_ImageNormal.Image = global::SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.Normal;
            this.label_ImageNormal.Location = new System.Drawing.Point(263, 523);
            this.label_ImageNormal.Name = "label_ImageNormal";
            this.label_ImageNormal.Size = new System.Drawing.Size(25, 23);
            this.label_ImageNormal.TabIndex = 13;
            // 
            // label_NoRefresh
            // 
            this.label_NoRefresh.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label_NoRefresh.AutoEllipsis = true;
            this.label_NoRefresh.Location = new System.Drawing.Point(867, 531);
            this.label_NoRefresh.Name = "label_NoRefresh";
            this.label_NoRefresh.Size = new System.Drawing.Size(107, 12);
            this.label_NoRefresh.TabIndex = 22;
            this.label_NoRefresh.Text = "未刷新";
            this.label_NoRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label2.Image = global::SyveTra.GigabitSystem.UI.BitErrorRateDetection.Properties.Resources.NoRefresh;
            this.label2.Location = new System.Drawing.Point(836, 525);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 23);
            this.label2.TabIndex = 21;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.DataPropertyName = "LockScreenString";
            dataGridViewCellStyle56.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle56.NullValue = "打屏定位";
            this.dataGridViewButtonColumn1.DefaultCellStyle = dataGridViewCellStyle56;
            this.dataGridViewButtonColumn1.HeaderText = "打屏定位";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.ReadOnly = true;
            this.dataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn1.Text = "打屏定位";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 70;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "DetectResultType";
            this.dataGridViewImageColumn1.HeaderText = "检测结果";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "SenderAddString";
            this.dataGridViewTextBoxColumn1.HeaderText = "发送卡";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 210;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "DetectResultCount";
            this.dataGridViewTextBoxColumn2.HeaderText = "网线断开次数";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 70;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "PHY2CH3String";
            this.dataGridViewTextBoxColumn3.HeaderText = "PHY2-CH3";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 70;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "PHY2CH4String";
            this.dataGridViewTextBoxColumn4.HeaderText = "PHY2-CH4";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 70;
            // 
            // dataGridViewButtonColumn2
            // 
            dataGridViewCellStyle57.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle57.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewButtonColumn2.DefaultCellStyle = dataGridViewCellStyle57;
            this.dataGridViewButtonColumn2.HeaderText = "清零误码";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewButtonColumn2.Text = "清零误码";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn2.Width = 70;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.DataPropertyName = "DetectResultType";
            this.dataGridViewImageColumn2.HeaderText = "检测结果";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.Width = 50;
            // 
            // Column_DetectResult
            // 
            this.Column_DetectResult.DataPropertyName = "BitmapState";
            this.Column_DetectResult.HeaderText = "检测状态";
            this.Column_DetectResult.Name = "Column_DetectResult";
            this.Column_DetectResult.ReadOnly = true;
            this.Column_DetectResult.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_DetectResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column_DetectResult.Width = 70;
            // 
            // Column_PortAddr
            // 
            this.Column_PortAddr.DataPropertyName = "PortString";
            this.Column_PortAddr.HeaderText = "网口地址";
            this.Column_PortAddr.Name = "Column_PortAddr";
            this.Column_PortAddr.ReadOnly = true;
            this.Column_PortAddr.Width = 70;
            // 
            // Column_ScannerAddr
            // 
            this.Column_ScannerAddr.DataPropertyName = "ScannerString";
            this.Column_ScannerAddr.HeaderText = "接收卡地址";
            this.Column_ScannerAddr.Name = "Column_ScannerAddr";
            this.Column_ScannerAddr.ReadOnly = true;
            this.Column_ScannerAddr.Width = 80;
            // 
            // Column_DetectResultDetail
            // 
            this.Column_DetectResultDetail.DataPropertyName = "ErrorBitNumString";
            dataGridViewCellStyle58.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle58.ForeColor = System.Drawing.Color.Green;
            dataGridViewCellStyle58.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_DetectResultDetail.DefaultCellStyle = dataGridViewCellStyle58;
            this.Column_DetectResultDetail.HeaderText = "误码详情";
            this.Column_DetectResultDetail.Name = "Column_DetectResultDetail";
            this.Column_DetectResultDetail.ReadOnly = true;
            this.Column_DetectResultDetail.Width = 305;
            // 
            // bindingSourceAllScanner
            // 
            this.bindingSourceAllScanner.DataSource = typeof(SyveTra.GigabitSystem.UI.BitErrorRateDetection.ScanbdBitErrorInfo);
            // 
            // senderIndexDataGridViewTextBoxColumn_scanIndex
            // 
            this.senderIndexDataGridViewTextBoxColumn_scanIndex.DataPropertyName = "ScannerString";
            this.senderIndexDataGridViewTextBoxColumn_scanIndex.HeaderText = "接收卡地址";
            this.senderIndexDataGridViewTextBoxColumn_scanIndex.Name = "senderIndexDataGridViewTextBoxColumn_scanIndex";
            this.senderIndexDataGridViewTextBoxColumn_scanIndex.ReadOnly = true;
            this.senderIndexDataGridViewTextBoxColumn_scanIndex.Width = 80;
            // 
            // DataGridViewTextBoxColumn_PHY1CH1
            // 
            this.DataGridViewTextBoxColumn_PHY1CH1.DataPropertyName = "PHY1CH1String";
            this.DataGridViewTextBoxColumn_PHY1CH1.HeaderText = "PHY1-CH1";
            this.DataGridViewTextBoxColumn_PHY1CH1.Name = "DataGridViewTextBoxColumn_PHY1CH1";
            this.DataGridViewTextBoxColumn_PHY1CH1.ReadOnly = true;
            this.DataGridViewTextBoxColumn_PHY1CH1.Width = 70;
            // 
            // DataGridViewTextBoxColumn_PHY1CH2
            // 
            this.DataGridViewTextBoxColumn_PHY1CH2.DataPropertyName = "PHY1CH2String";
            this.DataGridViewTextBoxColumn_PHY1CH2.HeaderText = "PHY1-CH2";
            this.DataGridViewTextBoxColumn_PHY1CH2.Name = "DataGridViewTextBoxColumn_PHY1CH2";
            this.DataGridViewTextBoxColumn_PHY1CH2.ReadOnly = true;
            this.DataGridViewTextBoxColumn_PHY1CH2.Width = 70;
            // 
            // DataGridViewTextBoxColumn_PHY1CH3
            // 
            this.DataGridViewTextBoxColumn_PHY1CH3.DataPropertyName = "PHY1CH3String";
            this.DataGridViewTextBoxColumn_PHY1CH3.HeaderText = "PHY1-CH3";
            this.DataGridViewTextBoxColumn_PHY1CH3.Name = "DataGridViewTextBoxColumn_PHY1CH3";
            this.DataGridViewTextBoxColumn_PHY1CH3.ReadOnly = true;
            this.DataGridViewTextBoxColumn_PHY1CH3.Width = 70;
            // 
            // DataGridViewTextBoxColumn_PHY1CH4
            // 
            this.DataGridViewTextBoxColumn_PHY1CH4.DataPropertyName = "PHY1CH4String";
            this.DataGridViewTextBoxColumn_PHY1CH4.HeaderText = "PHY1-CH4";
            this.DataGridViewTextBoxColumn_PHY1CH4.Name = "DataGridViewTextBoxColumn_PHY1CH4";
            this.DataGridViewTextBoxColumn_PHY1CH4.ReadOnly = true;
            this.DataGridViewTextBoxColumn_PHY1CH4.Width = 70;
            // 
            // DataGridViewTextBoxColumn_PHY2CH1
            // 
            this.DataGridViewTextBoxColumn_PHY2CH1.DataPropertyName = "PHY2CH1String";
            this.DataGridViewTextBoxColumn_PHY2CH1.HeaderText = "PHY2-CH1";
            this.DataGridViewTextBoxColumn_PHY2CH1.Name = "DataGridViewTextBoxColumn_PHY2CH1";
            this.DataGridViewTextBoxColumn_PHY2CH1.ReadOnly = true;
            this.DataGridViewTextBoxColumn_PHY2CH1.Width = 70;
            // 
            // DataGridViewTextBoxColumn_PHY2CH2
            // 
            this.DataGridViewTextBoxColumn_PHY2CH2.DataPropertyName = "PHY2CH2String";
            this.DataGridViewTextBoxColumn_PHY2CH2.HeaderText = "PHY2-CH2";
            this.DataGridViewTextBoxColumn_PHY2CH2.Name = "DataGridViewTextBoxColumn_PHY2CH2";
            this.DataGridViewTextBoxColumn_PHY2CH2.ReadOnly = true;
            this.DataGridViewTextBoxColumn_PHY2CH2.Width = 70;
            // 
            // bindingSourceNoiseRatioInfo
            // 
            this.bindingSourceNoiseRatioInfo.DataSource = typeof(SyveTra.GigabitSystem.UI.BitErrorRateDetection.ScanbdNoiseRatioInfo);
            // 
            // Form_BitErrorRateMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 555);
            this.Controls.Add(this.label_NoRefresh);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_NotSupport);
            this.Controls.Add(this.label_ReadDataError);
            this.Controls.Add(this.label_ErrorBit);
            this.Controls.Add(this.label_Normal);
            this.Controls.Add(this.label_ImageReadDataErr);
            this.Controls.Add(this.label_ImageNotSupport);
            this.Controls.Add(this.label_ImageErrorBit);
            this.Controls.Add(this.label_ImageNormal);
            this.Controls.Add(this.tabControl_Testing);
            this.Controls.Add(this.groupBox_FreshSetting);
            this.Controls.Add(this.groupBox_DevieceList);
            this.MaximizeBox = false;
            this.Name = "Form_BitErrorRateMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = true;
            this.Text = "误码率检测";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_BitErrorRateMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_BitErrorRateMain_FormClosed);
            this.Load += new System.EventHandler(this.Form_BitErrorRateMain_Load);
            this.groupBox_DevieceList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoFreshInternal)).EndInit();
            this.groupBox_FreshSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_BitErrorInfo)).EndInit();
            this.tabControl_Testing.ResumeLayout(false);
            this.tabPage_bitErrorRate.ResumeLayout(false);
            this.tabPage_NoiseRatio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NoiseRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAllScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceNoiseRatioInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #region Controls

        /// <summary>
        /// Container that owns the binding sources and is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_DevieceList;
        private System.Windows.Forms.TreeView treeView_DeviceList;
        private System.Windows.Forms.CheckBox checkBox_IsAutoDetect;
        private System.Windows.Forms.NumericUpDown numericUpDown_AutoFreshInternal;
        private System.Windows.Forms.Button button_ManualFresh;
        private System.Windows.Forms.Label label_TimeUnit;
        private System.Windows.Forms.GroupBox groupBox_FreshSetting;
        private System.Windows.Forms.Button button_Clear;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridView dataGridView_BitErrorInfo;
        private System.Windows.Forms.BindingSource bindingSourceAllScanner;
        private System.Windows.Forms.TabControl tabControl_Testing;
        private System.Windows.Forms.TabPage tabPage_bitErrorRate;
        private System.Windows.Forms.TabPage tabPage_NoiseRatio;
        private System.Windows.Forms.DataGridViewImageColumn Column_DetectResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_SenderAddString;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PortAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ScannerAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DetectResultDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DetectResultCount;
        private System.Windows.Forms.DataGridViewButtonColumn Column_LocationScreen;
        private System.Windows.Forms.DataGridViewButtonColumn Column_ClearErrorBit;
        private System.Windows.Forms.DataGridView dataGridView_NoiseRatio;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.BindingSource bindingSourceNoiseRatioInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn errorBitNumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isLockScreenDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn bitmapStateDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn errorBitNumStringDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lockScreenStringDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn detectResultCountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Label label_NotSupport;
        private System.Windows.Forms.Label label_ReadDataError;
        private System.Windows.Forms.Label label_ErrorBit;
        private System.Windows.Forms.Label label_Normal;
        private System.Windows.Forms.Label label_ImageReadDataErr;
        private System.Windows.Forms.Label label_ImageNotSupport;
        private System.Windows.Forms.Label label_ImageErrorBit;
        private System.Windows.Forms.Label label_ImageNormal;
        private System.Windows.Forms.DataGridViewImageColumn DataGridViewImageColumn_BitmapState;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn_senderIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn_portIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn senderIndexDataGridViewTextBoxColumn_scanIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn_PHY1CH1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn_PHY1CH2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn_PHY1CH3;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn_PHY1CH4;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn_PHY2CH1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn_PHY2CH2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn_PHY2CH3;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn_PHY2CH4;
        private System.Windows.Forms.Label label_NoRefresh;
        private System.Windows.Forms.Label label2;

        #endregion

        /// <summary>
        /// Tag stored on each tree node; the constructor used decides NodeType, so the root has no
        /// port name and only sender nodes carry a sender index.
        /// </summary>
        private class TreeNodeInfo
        {
            public TreeNodeType NodeType { get; }
            public string ComportName { get;  }
            public byte SenderIndex { get; }

            public TreeNodeInfo()
            {
                this.NodeType = TreeNodeType.RootNode;
            }
            public TreeNodeInfo(string comportName)
            {
                this.NodeType = TreeNodeType.ComPortNode;
                this.ComportName = comportName;
            }
            public TreeNodeInfo(string comportName, byte senderIndex)
            {
                this.NodeType = TreeNodeType.SenderNode;
                this.ComportName = comportName;
                this.SenderIndex = senderIndex;
            }
        }

        /// <summary>
        /// Picks the filter applied in the tree click handler.
        /// </summary>
        private enum TreeNodeType
        {
            RootNode,
            ComPortNode,
            SenderNode
        }
    }
}
