/*
 * Shows bit error counts for every receiving card reachable through each communication port in the
 * screen dictionary. The constructor builds a port → sender tree and a flat list with one
 * ScanbdBitErrorInfo entry per receiving card, opens the SQLite store and creates an idle timer. A
 * manual click or a timer tick calls ReadAllErrorBitNum. That method queues one thread-pool pass
 * over the rows currently bound to the grid and reads each card synchronously through
 * ReadErrorBitNum, combining each result with the maximum kept in SQLite. The worker and
 * FormClosing share _isReading, _isClosed and the obj lock, so no row is updated once closing has
 * begun.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using SyveTra.Message.Client;
using Scanboard=SyveTra.GigabitSystem.Common.ScanBoardRegionInfo;
using Screen=SyveTra.GigabitSystem.Common.ILEDDisplayInfo;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.BitErrorRateDetection;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    public partial class Form_BitErrorRateMain : Form
    {

        #region 变量定义
        /// <summary>
        /// 服务器代理
        /// </summary>
        private readonly ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// 当前所有通讯口下的信息
        /// </summary>
        private readonly Dictionary<string, List<Screen>> _screenCollectionsDir;

        /// <summary>
        /// 自动定时刷新误码
        /// </summary>
        System.Threading.Timer _autoFresh;

        /// <summary>
        /// 当前通讯口的误码列表
        /// </summary>
        private List<ScanbdBitErrorInfo> _curComPortBitErrorInfoList = new List<ScanbdBitErrorInfo>();

        /// <summary>
        /// 多语言相关
        /// </summary>
        Hashtable _hsLangTable = null;

        /// <summary>
        /// Language file path kept so the trend dialog opened from the detail column can load the
        /// same language resources.
        /// </summary>
        private string _langFilePath;
        /// <summary>
        /// 读取误码线程所对应的对象
        /// </summary>
        private object obj = new object();
        /// <summary>
        /// Set while a read pass runs. Tree clicks and further read requests are ignored until the
        /// worker's finally clears it.
        /// </summary>
        private bool _isReading = false;
        /// <summary>
        /// Set under obj by FormClosing. The worker tests it under the same lock before touching a
        /// row, so a pass that is still running stops at the next card.
        /// </summary>
        private volatile bool _isClosed = false;

        /// <summary>
        /// Modal progress dialog shown by ShowProcessForm and closed by CloseProcessForm from the
        /// worker's finally block.
        /// </summary>
        protected Form_ProcessingEx _processForm = null;

        #endregion

        #region 自有变量

        /// <summary>
        /// Kind of tree node, stored in TreeNodeInfo so the click handler knows which filter to
        /// apply to the card list.
        /// </summary>
        private enum TreeNodeType
        {
            RootNode = 0,       //根节点
            ComPortNode = 1,    //网口
            SenderNode = 2,     //发送卡节点
        }

        /// <summary>
        /// Tag object attached to every tree node. The constructor chosen fixes the node type: no
        /// arguments gives the root, a port name gives a port node, and a port name plus sender
        /// index gives a sender node.
        /// </summary>
        private class TreeNodeInfo
        {
            public TreeNodeType NodeType { get; }=TreeNodeType.RootNode;
            public string ComportName { get; }
            public byte SenderIndex { get; }
            public TreeNodeInfo()
            {
                NodeType = TreeNodeType.RootNode;
            }
            public TreeNodeInfo(string comportName)
            {
                NodeType = TreeNodeType.ComPortNode;
                this.ComportName = comportName;
            }
            public TreeNodeInfo(string comportName,byte senderIndex)
            {
                NodeType = TreeNodeType.SenderNode;
                this.ComportName = comportName;
                this.SenderIndex = senderIndex;
            }
        }

        #endregion
        
        #region 构造函数

        /// <summary>
        /// The call order matters. The language table must be loaded before GetAllDeviceInfo reads
        /// the "All" label, and the grid columns are bound by hand rather than generated from
        /// ScanbdBitErrorInfo.
        /// </summary>
        public Form_BitErrorRateMain(ILCTServerBaseProxy serverProxy, Dictionary<string, List<Screen>> screenCollectionsDir, string langFile)
        {
            InitializeComponent();
            UpdateLanguage(langFile);
            this.dataGridView_BitErrorInfo.AutoGenerateColumns = false;
            _serverProxy = serverProxy;
            _screenCollectionsDir = screenCollectionsDir;
            GetAllDeviceInfo(screenCollectionsDir);
            SqliteAccessor.ConnDatabase();
            // The timer is created without a due time or period, so it stays idle until the
            // auto-refresh checkbox calls Change.
            _autoFresh = new System.Threading.Timer(new TimerCallback(TimeredFreshErrorBitNum));
        }
        #endregion
        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="langFileName"></param>
        private void UpdateLanguage(string langFileName)
        {
            // Kept for Form_ErrorBitTrend, which receives the same file.
            _langFilePath = langFileName;
             MultiLanguageUtils.UpdateLanguage(langFileName,this);
             MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_BitErrorRateMainString", ref _hsLangTable);
             // The table is assigned to a static member, so every ScanbdBitErrorInfo shares this
             // form's language table.
             ScanbdBitErrorInfo.HsLangTable = _hsLangTable;
             Column_DetectResult.HeaderText =GetLanguageInfo("DetectResult", "检测状态");
             Column_PortAddr.HeaderText = GetLanguageInfo("PortAddr", "网口地址");
             Column_SenderAddString.HeaderText = GetLanguageInfo("SenderIndex", "发送卡");
             Column_ScannerAddr.HeaderText = GetLanguageInfo("ScannerAddr", "接收卡地址");
             Column_DetectResultDetail.HeaderText = GetLanguageInfo("DetectResultDetail", "误码详情");
             Column_ClearErrorBit.HeaderText = GetLanguageInfo("ClearErrorBit", "清零误码");
             Column_LocationScreen.HeaderText = GetLanguageInfo("LocationScreen", "打屏定位");
             Column_ClearErrorBit.Text = GetLanguageInfo("ClearErrorBit", "清零误码");
             Column_LocationScreen.Text = GetLanguageInfo("LocationScreen", "打屏定位");
        }

        /// <summary>
        /// 获取多语言信息
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        private string GetLanguageInfo(string tag, string defaultValue)
        {
            // Keys are looked up in lower case; for example "DetectResult" is looked up as
            // "detectresult". If no table is loaded or the key is missing, the supplied Chinese
            // default is returned.
            if (_hsLangTable != null && _hsLangTable.Contains(tag.ToLower()))
            {
                return (string)_hsLangTable[tag.ToLower()];
            }
            else
            {
                return defaultValue;
            }
        }

        #region 窗体事件
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_BitErrorRateMain_Load(object sender, EventArgs e)
        {
            // Start with auto-refresh off. The loop below broadcasts a clear-and-enable command to
            // every sender, port and receiving card on each communication port, so counting starts
            // from zero when the form opens.
            checkBox_IsAutoDetect.Checked = false;
            foreach (var com in this._screenCollectionsDir.Keys)
            {
                this.WriteIsClearAndOpenErrorBitEnable(com, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
            }
        }
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_BitErrorRateMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Taking obj waits for any per-card update the worker is running, so once this returns
            // the worker sees _isClosed before its next row update.
            lock (obj)
            {
                _isClosed = true;
            }
            // Pending sends are cancelled, the database is closed and the timer is stopped. Any
            // exception is swallowed so closing always goes ahead.
            try
            {
                this._serverProxy.CancelServerAllSend();
                SqliteAccessor.CloseConn();
                _autoFresh.Change(Timeout.Infinite, Timeout.Infinite);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 构造设备列表树
        /// </summary>
        /// <param name="screenCollectionsDir"></param>
        private void GetAllDeviceInfo(Dictionary<string, List<Screen>> screenCollectionsDir)
        {
            // Builds a tree with one root ("All"), one child per port, and under each port one
            // child per distinct sender string. For every receiving card it also adds an entry to
            // _curComPortBitErrorInfoList.
            this.treeView_DeviceList.Nodes.Clear();
            TreeNode AllNode =new TreeNode(GetLanguageInfo("All", "全部"));
            AllNode.Tag = new TreeNodeInfo();
            foreach (string comport in screenCollectionsDir.Keys)
            {
                TreeNode comportNode = new TreeNode(comport);
                comportNode.Tag = new TreeNodeInfo(comport);
                if ((screenCollectionsDir[comport] != null) && (screenCollectionsDir[comport].Count > 0))
                {
                    foreach (Screen screen in screenCollectionsDir[comport])
                    {
                        Scanboard tempScanboard = null;
                        // Walks the screen's receiving cards. The index returned feeds the next
                        // GetNextScanBoardInList call until it returns -1.
                        int scanboardIndex = screen.GetFirstScanBoardInList(out tempScanboard);
                        while (scanboardIndex != -1)
                        {
                            //向当前TreeView组织添加发送卡节点
                            ScanbdBitErrorInfo scanbdBitStatusInfo = new ScanbdBitErrorInfo
                             {
                                 ComPort = comport
                             };
                            scanbdBitStatusInfo.SenderIndex = tempScanboard.SenderIndex;
                            scanbdBitStatusInfo.PortIndex = tempScanboard.PortIndex;
                            scanbdBitStatusInfo.ScannerIndex = tempScanboard.ConnectIndex;
                            // One entry is added per receiving card, including cards that share a
                            // sender with earlier ones. Only the tree nodes below are
                            // deduplicated.
                            _curComPortBitErrorInfoList.Add(scanbdBitStatusInfo);
                            string senderStr = scanbdBitStatusInfo.SenderString;
                            TreeNode senderNode = new TreeNode(senderStr);
                            senderNode.Tag = new TreeNodeInfo(comport,tempScanboard.SenderIndex);
                            senderNode.Name = senderStr;
                            // Sender nodes are matched by display text, so two cards whose
                            // SenderString is equal share one tree node.
                            if (comportNode.Nodes.Count == 0)
                            {
                                comportNode.Nodes.Add(senderNode);
                            }
                            else
                            {
                                bool isExistSederNode = false;
                                foreach (TreeNode treenode in comportNode.Nodes)
                                {
                                    if (treenode.Text.Equals(senderStr))
                                    {
                                        isExistSederNode = true;
                                        break;
                                    }
                                }
                                if (!isExistSederNode)
                                {
                                    comportNode.Nodes.Add(senderNode);
                                }
                            }
                            scanboardIndex = screen.GetNextScanBoardInList(scanboardIndex, out tempScanboard);
                        }

                    }
                }
                AllNode.Nodes.Add(comportNode);
            }
            this.treeView_DeviceList.Nodes.Add(AllNode);
            this.treeView_DeviceList.ExpandAll();
            Sort(ref _curComPortBitErrorInfoList);
            // FindAll returns a new list holding the same entry objects. Changes the worker makes
            // to bound rows therefore also change the entries in the master list.
            this.bindingSourceAllScanner.DataSource = _curComPortBitErrorInfoList.FindAll(a => a!=null);
        }

        /// <summary>
        /// 设备列表节点选择事件--》切换当前设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_DeviceList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button==System.Windows.Forms.MouseButtons.Left)
            {                
                // The Tag set in GetAllDeviceInfo decides the filter. A port node shows that
                // port's cards, a sender node shows cards matching both port and sender index, and
                // the root shows all cards.
                TreeNodeInfo oneScanbdBitErrorInfo= (TreeNodeInfo)e.Node.Tag;
                if (oneScanbdBitErrorInfo == null)
                {
                    return;
                }
                // The grid's contents are not swapped while a read pass is enumerating the binding
                // source.
                if (_isReading)
                {
                    return;
                }
                this.bindingSourceAllScanner.Clear();
                List< ScanbdBitErrorInfo>  bitErrorInfoList=null;
                if (oneScanbdBitErrorInfo.NodeType==TreeNodeType.ComPortNode)
                {
                    bitErrorInfoList = this._curComPortBitErrorInfoList.FindAll(w => w.ComPort == oneScanbdBitErrorInfo.ComportName);
                }
                else if (oneScanbdBitErrorInfo.NodeType == TreeNodeType.SenderNode)
                {
                    bitErrorInfoList = this._curComPortBitErrorInfoList.FindAll(w => w.ComPort == oneScanbdBitErrorInfo.ComportName && w.SenderIndex == oneScanbdBitErrorInfo.SenderIndex);
                }
                else
                {
                    bitErrorInfoList = this._curComPortBitErrorInfoList.FindAll(a => a != null);
                }
                Sort(ref bitErrorInfoList);
                this.bindingSourceAllScanner.DataSource = bitErrorInfoList;
                this.dataGridView_BitErrorInfo.Refresh();
            }
        }
        #endregion
        #region 刷新设置

        /// <summary>
        /// 自动刷新选择事件--》自动刷新误码控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_IsAutoDetect_CheckedChanged(object sender, EventArgs e)
        {
            // The interval is in minutes, limited by the control to 1–30. A value of 5 gives a
            // period of 300000 ms, and the first tick comes 100 ms after the box is checked.
            int refreshInterval = (int)this.numericUpDown_AutoFreshInternal.Value;
            if (this.checkBox_IsAutoDetect.Checked)
            {
                _autoFresh.Change(100, refreshInterval * 60 * 1000);
            }
            else
            {
                _autoFresh.Change(Timeout.Infinite, Timeout.Infinite);
            }
            // Device controls stay disabled for as long as auto-refresh is on.
            EnableDeviceUI(!checkBox_IsAutoDetect.Checked);
        }
        /// <summary>
        /// 界面设备相关控件使能/失能
        /// </summary>
        /// <param name="enable"></param>
        private void EnableDeviceUI(bool enable)
        {
            // The method may be called from the worker thread, so the call is re-queued onto the
            // UI thread with BeginInvoke and does not block the caller.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    EnableDeviceUI(enable);
                }));
            }
            else
            {
                groupBox_DevieceList.Enabled = enable;
                numericUpDown_AutoFreshInternal.Enabled = enable;
                button_ManualFresh.Enabled = enable;
                button_Clear.Enabled = enable;

                numericUpDown_AutoFreshInternal.Enabled = enable;
                button_ManualFresh.Enabled = enable;

                //自动刷新时，设备相关控件保持失能
                if (enable)
                {
                    numericUpDown_AutoFreshInternal.Enabled = (!this.checkBox_IsAutoDetect.Checked);
                    button_ManualFresh.Enabled = (!this.checkBox_IsAutoDetect.Checked);
                    
                    groupBox_DevieceList.Enabled=(!this.checkBox_IsAutoDetect.Checked);
                    button_Clear.Enabled=(!this.checkBox_IsAutoDetect.Checked);
                }
            }
        }

        /// <summary>
        /// 清零误码并开启误码检测
        /// </summary>
        /// <param name="strCommPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scannerIndex"></param>
        private void WriteIsClearAndOpenErrorBitEnable(string strCommPort, byte senderIndex, byte portIndex, ushort scannerIndex)
        {
            // Builds a write request that clears the counter and re-enables detection for the
            // given address; broadcast addresses reach every card. The request is sent without
            // waiting for an answer.
            PackageRequestWriteData writeRequest = TGProtocolParser.WriteBitErrorRateClearData(strCommPort, senderIndex, portIndex, scannerIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, null, false, null, null);
            _serverProxy.SendRequestWriteData(writeRequest);
        }

        /// <summary>
        /// 读取接收卡误码数
        /// </summary>
        /// <param name="curScanbdBitErrorInfo"></param>
        /// <returns></returns>
        private int ReadErrorBitNum( ScanbdBitErrorInfo curScanbdBitErrorInfo)
        {
            // Blocks the calling thread until the read request's completion callback sets this
            // event, or until 4000 ms pass. It is longer than the 3000 ms request timeout so a
            // timed-out request can still report back.
            ManualResetEvent autoResetEvent = new ManualResetEvent(false);
            int errorBitNum = int.MinValue; //定义一个变量errorBitNum，读取值为int.MinValue时，代表不支持检测；读取值为int.MaxValue时，代表读取数据失败
            PackageRequestReadData readRequest = TGProtocolParser.ReadBitErrorRateData(curScanbdBitErrorInfo.ComPort, curScanbdBitErrorInfo.SenderIndex, curScanbdBitErrorInfo.PortIndex, curScanbdBitErrorInfo.ScannerIndex, 3000, null, null,
                (object sender, CompletePackageRequestEventArgs e) =>
                {
                    // Only a zero ack code with a correct result and a complete package counts as
                    // success. Every other completion is reported as a failed read (int.MaxValue).
                    if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.RS_RIGHT) && e.Request.PackResult == PackResultType.WellDone)
                    {
                        PackageRequestReadData newreadRequest = e.Request as PackageRequestReadData;
                        UInt16 recvErrorBitRoomNum = 0;
                        // Parsing failure means the card does not support detection, shown as
                        // int.MinValue. A parsed count is at most 65535 because it arrives as a
                        // UInt16.
                        if (TGProtocolParser.ParseBitErrorRateData(newreadRequest, out recvErrorBitRoomNum))
                        {
                            errorBitNum = recvErrorBitRoomNum;
                        }
                        else
                        {
                            errorBitNum = int.MinValue;//返回值不支持误码检测
                        }
                        autoResetEvent.Set();
                    }
                    else
                    {
                        errorBitNum = int.MaxValue;
                        autoResetEvent.Set();
                    }
                });
            // If the request cannot be sent, the value is marked as failed but the wait below
            // still runs; without a callback it ends by timing out, which also gives int.MaxValue.
            if (!this._serverProxy.SendRequestReadData(readRequest))
            {
                errorBitNum = int.MaxValue; //发送请求失败
            }
            if (!autoResetEvent.WaitOne(4000))//超时时间调为4000ms
            {
                errorBitNum = int.MaxValue; //发送请求超时
            }
            return errorBitNum;
        }

        /// <summary>
        /// 手动刷新误码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ManualFresh_Click(object sender, EventArgs e)
        {   
            // Stops any automatic timer before reading. The read is queued first because
            // ShowProcessForm opens a modal dialog that blocks this handler until the worker's
            // finally closes it.
            _autoFresh.Change(Timeout.Infinite, Timeout.Infinite);
            if (bindingSourceAllScanner == null || bindingSourceAllScanner.Count <= 0)
            {
                return;
            }
            ReadAllErrorBitNum();
            ShowProcessForm(GetLanguageInfo("ReadingData", "正在读取数据..."), false);
        }

        /// <summary>
        /// 定时器中读取误码方法（刷新误码）
        /// </summary>
        /// <param name="state"></param>
        private void TimeredFreshErrorBitNum(object state)
        {
            // Runs on a timer thread. Ticks that arrive while a pass is still in progress return
            // at the _isReading check.
            ReadAllErrorBitNum();
        }

        /// <summary>
        /// 读取列表中所有接收卡的误码
        /// </summary>
        private void ReadAllErrorBitNum()
        {             
            try
            {
                // With nothing bound there is nothing to read. Any progress dialog opened for this
                // request is closed straight away.
                if (bindingSourceAllScanner == null || bindingSourceAllScanner.Count <= 0)
                {
                    CloseProcessForm();
                    return;
                }
                if (_isReading)
                {
                    return;
                }
                // The lock covers queuing the work item. The loop itself runs on the pool thread
                // and takes the lock for each card.
                lock (obj)
                {
                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((callBack) => 
                    {
                        try
                        {
                        EnableDeviceUI(false);
                        _isReading = true;
                        // Enumerates whatever rows are bound when the pass runs, so a tree filter
                        // limits which cards are read.
                        foreach (ScanbdBitErrorInfo scanbdBitStatusInfo in this.bindingSourceAllScanner)
                        {
                            // The hardware read runs outside the lock, which can take up to 4 s
                            // per card. Only the row update below holds obj.
                            int errorBitNum = ReadErrorBitNum(scanbdBitStatusInfo);
                            lock (obj)
                            {
                            if (_isClosed)
                            {
                                // Leaves the pass if the form is closing. The finally block still
                                // clears _isReading but skips the UI calls.
                                return;
                            }
                            if ((errorBitNum != int.MinValue) && (errorBitNum != int.MaxValue))
                            {
                                // The raw count is saved before merging. Unsupported
                                // (int.MinValue) and failed (int.MaxValue) results skip this block
                                // and are written to the row unchanged at the end.
                                scanbdBitStatusInfo.ErrorBitNum = errorBitNum;
                                SqliteAccessor.InserErrorBitInfo(scanbdBitStatusInfo);
                                // A count that reached 65535 triggers a clear of that card, and
                                // its contribution is treated as 0 from here on.
                                if (scanbdBitStatusInfo.ErrorBitNum >= UInt16.MaxValue)//误码数大于65535则清零重新统计
                                {
                                    errorBitNum = 0;
                                    this.WriteIsClearAndOpenErrorBitEnable(scanbdBitStatusInfo.ComPort, scanbdBitStatusInfo.SenderIndex, scanbdBitStatusInfo.PortIndex, scanbdBitStatusInfo.ScannerIndex);
                                }
                                // Example: a read of 120 with a stored maximum of 150 shows 150. A
                                // stored maximum of 100 instead shows 120 + 100 = 220, as does any
                                // stored maximum of 65535 or more, which is added instead.
                                int maxErrorCount = SqliteAccessor.GetAllMaxErrorCount(scanbdBitStatusInfo);
                                if (maxErrorCount < UInt16.MaxValue && maxErrorCount >= errorBitNum)//累加前和统计最大值进行比较
                                {
                                    errorBitNum = maxErrorCount;
                                }
                                else//统计最大值小于累加值,说明之前有过清零动作
                                {
                                    errorBitNum += maxErrorCount;
                                }
                            }    
                            scanbdBitStatusInfo.ErrorBitNum = errorBitNum;
                            // Repaints the grid after each card, so rows update one at a time
                            // during a pass.
                            FreshDataGridviewUI();
                            }
                        }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            // Cleared in finally so an exception part-way through a pass does not
                            // block later reads. The UI is re-enabled only if the form is still
                            // open.
                            _isReading = false;
                            try
                            {
                                if (!_isClosed)
                                {
                                    EnableDeviceUI(true);
                                    CloseProcessForm();
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                ));
              }
            }
            catch
            {
                // Reached if queuing the work item throws. The UI is restored here because no
                // worker will do it.
                EnableDeviceUI(true);
                CloseProcessForm();
            }
        }

        /// <summary>
        /// 刷新dataGridView信息
        /// </summary>
        private void FreshDataGridviewUI()
        {
            if (this.InvokeRequired)
            {
                // Re-posts itself to the UI thread without waiting, since the worker calls this
                // method for every card.
                this.BeginInvoke(new MethodInvoker(FreshDataGridviewUI));
            }
            else
            {
                this.dataGridView_BitErrorInfo.Refresh();
            }
            
        }

        /// <summary>
        /// 清零误码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Clear_Click(object sender, EventArgs e)
        {
            //清零误码
            foreach (var com in this._screenCollectionsDir.Keys)
            {
                // Broadcast clear for every port. Afterwards the in-memory counts are zeroed and
                // all stored records are deleted, so the next merge starts from zero.
                this.WriteIsClearAndOpenErrorBitEnable(com, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS);
            }
            //UI界面显示刷新
            foreach (ScanbdBitErrorInfo scanbdBitStatusInfo in this._curComPortBitErrorInfoList)
            {
                scanbdBitStatusInfo.ErrorBitNum = 0;
            }
            //更改数据库
            SqliteAccessor.DeleteAllScannerErrorBitInfo();
            FreshDataGridviewUI();
        }

        /// <summary>
        /// 误码率排序
        /// </summary>
        /// <param name="tempList"></param>
        private void Sort(ref List<ScanbdBitErrorInfo> tempList)
        {
            // Null and empty lists are left as they are. Otherwise rows are ordered by sender text
            // (case-insensitive), then sender index, port index and receiving card index.
            if (tempList == null || tempList.Count == 0)
            {
                return;
            }
            //按接收卡地址排序
            tempList.Sort((first, second) =>
            {
                //按发送卡排序
                int result = string.Compare(first.SenderAddString, second.SenderAddString, true);
                if (result < 0)
                {
                    return -1;
                }
                else if (result > 0)
                {
                    return 1;
                }
                else
                {
                    //按发送卡序号排序
                    if (first.SenderIndex < second.SenderIndex)
                    {
                        return -1;
                    }
                    else if (first.SenderIndex > second.SenderIndex)
                    {
                        return 1;
                    }
                    else
                    {
                        //按网口排序
                        if (first.PortIndex < second.PortIndex)
                        {
                            return -1;
                        }
                        else if (first.PortIndex > second.PortIndex)
                        {
                            return 1;

                        }
                        else
                        {
                            //按收卡排序
                            if (first.ScannerIndex < second.ScannerIndex)
                            {
                                return -1;
                            }
                            else if (first.ScannerIndex > second.ScannerIndex)
                            {
                                return 1;
                            }
                            else
                            {
                                return 0;
                            }
                        }
                    }
                }
            }
           );
        }
        #endregion

        #region 打屏定位

     
        /// <summary>
        /// 锁定/解锁屏
        /// </summary>
        /// <param name="curScanbdBitErrorInfo"></param>
        /// <param name="selfTestMode"></param>
        private void LockOrUnlockScreen( ScanbdBitErrorInfo curScanbdBitErrorInfo, TestMode selfTestMode)
        {
            // Sends a self-test mode write to one card; TM_LOCATION locks the screen for locating
            // it, and the default TestMode value is sent to unlock. No answer is awaited.
            PackageRequestWriteData writeRequest = TGProtocolParser.SetSelfTestMode(curScanbdBitErrorInfo.ComPort, curScanbdBitErrorInfo.SenderIndex, curScanbdBitErrorInfo.PortIndex, curScanbdBitErrorInfo.ScannerIndex, (int)CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, null, false, selfTestMode, null, null);
            _serverProxy.SendRequestWriteData(writeRequest);
        }

        #endregion

       /// <summary>
       /// 误码列表单元格点击事件
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void dataGridView_BitErrorInfo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells or the row header give negative indices and are ignored.
            if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
            {
                return;
            }
            DataGridViewColumn col = dataGridView_BitErrorInfo.Columns[e.ColumnIndex];
            if (col.Name ==Column_ClearErrorBit.Name)
            {
                // The clear column reads the card from CurrentRow, while the other columns index
                // the binding source by e.RowIndex.
                DataGridViewRow dgvr = dataGridView_BitErrorInfo.CurrentRow;
                ScanbdBitErrorInfo curScanbdBitErrorInfo = dgvr.DataBoundItem as ScanbdBitErrorInfo;
                if (curScanbdBitErrorInfo != null)
                {
                    //清零误码
                    this.WriteIsClearAndOpenErrorBitEnable(curScanbdBitErrorInfo.ComPort, curScanbdBitErrorInfo.SenderIndex, curScanbdBitErrorInfo.PortIndex, curScanbdBitErrorInfo.ScannerIndex);
                    //更改数据库
                    SqliteAccessor.DeleteCurScannerErrorBitInfo(curScanbdBitErrorInfo);
                    //更改UI
                    foreach (ScanbdBitErrorInfo scanbdBitStatusInfo in this.bindingSourceAllScanner)
                    {
                        if (scanbdBitStatusInfo.ComPort == curScanbdBitErrorInfo.ComPort
                            && scanbdBitStatusInfo.SenderIndex == curScanbdBitErrorInfo.SenderIndex
                            && scanbdBitStatusInfo.PortIndex == curScanbdBitErrorInfo.PortIndex
                            && scanbdBitStatusInfo.ScannerIndex == curScanbdBitErrorInfo.ScannerIndex
                            )
                        {
                            scanbdBitStatusInfo.ErrorBitNum = 0;
                        }
                    }
                }
                FreshDataGridviewUI();
            }//锁屏
            else if (col.Name == Column_LocationScreen.Name)
            {
                ScanbdBitErrorInfo curScanbdBitErrorInfo = (ScanbdBitErrorInfo)bindingSourceAllScanner[e.RowIndex];
                if (curScanbdBitErrorInfo != null)
                {
                    // Each click flips the stored lock state and sends the matching mode, so
                    // clicking twice locks and then unlocks the card's screen.
                    curScanbdBitErrorInfo.IsLockScreen = !curScanbdBitErrorInfo.IsLockScreen;
                    TestMode mode = default(TestMode);
                    if (curScanbdBitErrorInfo.IsLockScreen)
                    {
                        mode = TestMode.TM_LOCATION;
                    }
                    LockOrUnlockScreen(curScanbdBitErrorInfo, mode);
                }
            }//误码详情
            else if (col.Name == Column_DetectResultDetail.Name)
            {
                ScanbdBitErrorInfo curScanbdBitErrorInfo = (ScanbdBitErrorInfo)bindingSourceAllScanner[e.RowIndex];
                if (curScanbdBitErrorInfo != null)
                {
                    // Opens the card's trend view as a modal dialog. The using block disposes it
                    // when it closes.
                    using (Form_ErrorBitTrend errorBitTrend = new Form_ErrorBitTrend(curScanbdBitErrorInfo, _serverProxy, _langFilePath))
                    {
                        errorBitTrend.ShowDialog(this);
                    }
                }
            }
        }

        #region//等待窗体

        /// <summary>
        /// 显示进度框
        /// </summary>
        /// <param name="isShowCancelButton">是否显示取消按钮</param>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            // From a background thread the call is marshalled with Invoke, which waits for it to
            // finish. Nothing is shown while the form is hidden, and ShowDialog blocks until
            // CloseProcessForm closes the dialog.
            if (!this.InvokeRequired)
            {
                if (this.Visible)
                {
                    if (_processForm == null || _processForm.IsDisposed)
                    {
                        _processForm = new Form_ProcessingEx();
                    }
                    else
                    {
                        _processForm.Dispose();
                    }
                    // A new dialog is always created, and any earlier one that is still alive has
                    // already been disposed above.
                    _processForm = new Form_ProcessingEx();
                    _processForm.StartPosition = FormStartPosition.CenterParent;
                    _processForm.IsShowCancelButton = isShowCancelButton;
                    _processForm.ProcessText = msg;
                    _processForm.ShowDialog(this.ParentForm);
                }
            }
            else
            {
                this.Invoke(new MethodInvoker(() => ShowProcessForm(msg, isShowCancelButton)));
            }
        }

        /// <summary>
        /// 关闭进度条弹窗
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            // Called by the worker from its thread; Invoke waits until the dialog is closed and
            // disposed on the UI thread. Calling it again is harmless because disposed dialogs are
            // skipped.
            if (!this.InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
            else
            {
                this.Invoke(new MethodInvoker(() => CloseProcessForm()));
            }
        }
        #endregion
       
    }
}
