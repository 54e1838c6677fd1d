using Nova.Control;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Common.Gamma;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Xml;
using RSG;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 多显示屏UserControl
    /// </summary>
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {
        #region check project compatible
        /// <summary>
        /// 判断显示屏冗余端口是否被已经被别的显示屏从设备使用了
        /// </summary>
        /// <param name="screenIndex"></param>
        /// <param name="displayInfo"></param>
        /// <returns></returns>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.ScreenInfoSync.cs holds fuller
        private bool CheckScrReduInfoConflict(int screenIndex, ILEDDisplayInfo displayInfo)
        {
            List<SyveTra.GigabitSystem.Common.ScreenPortAddrInfo> scrPortInfoList = new List<ScreenPortAddrInfo>();
            displayInfo.GetScreenPortAddrInfo(out scrPortInfoList);
            for (int i = 0; i < scrPortInfoList.Count; i++)
            {
                byte senderIndx = scrPortInfoList[i].SenderIndex;
                byte netPortIndex = scrPortInfoList[i].PortIndex;
                SenderRedundancyInfo resultSenderReduInfo;
                // Any result other than Valid is treated as a conflict. The method warns and
                // returns true on the first conflicting port, so later ports are not reported.
                if (CommonCaculator.CheckNetPortForScrCfg(senderIndx, netPortIndex, SenderReduInfoList, out resultSenderReduInfo) != CommonCaculator.ScrNetPortValidType.Valid)
                {
                    string strScrTxt;
                    if (!CustomTransform.GetLanguageString("ScreenText", _hsLangTable, out strScrTxt))
                        strScrTxt = "显示屏";
                    string strSdrIndex;
                    if (!CustomTransform.GetLanguageString("SenderIndex", _hsLangTable, out strSdrIndex))
                        strSdrIndex = "发送卡";
                    string strNetPtIndex;
                    if (!CustomTransform.GetLanguageString("NetPortIndex", _hsLangTable, out strNetPtIndex))
                        strNetPtIndex = "网口";
                    string strUseAsSlaveDev;
                    if (!CustomTransform.GetLanguageString("DevUsedAsSlaveDev", _hsLangTable, out strUseAsSlaveDev))
                        strUseAsSlaveDev = "已经被配置作为冗余设备的从设备！";
                    // Screen, sender and port are shown 1-based; the stored values are 0-based.
                    string strErrMsg = strScrTxt + ": " + (screenIndex + 1).ToString() + ", " +
                        strSdrIndex + ": " + (senderIndx + 1).ToString() + ", " +
                        strNetPtIndex + ": " + (netPortIndex + 1).ToString() + " " +
                        strUseAsSlaveDev;
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                                                    strErrMsg,
                                                    "",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIconType.Warning);
                    return true;
                }
            }
            return false;
        }
#endif
        #endregion check project compatible

        #region    //扫描板读取指令[0xD3] [0xC1] 作为发送卡通信指令

        /// <summary>
        /// 发送连接测试
        /// </summary>
        /// <param name="info"></param>
        private void SendCheckScreenScanBoardCmd(CheckScreenInfo info)
        {
            // The gamma read is used as the connection test. Its completion is routed to
            // CompleteRequestDealing with the CONNECTION_TEST_COMMAND tag.
            PackageRequestReadData requestData = TGProtocolParser.ReadGamma(_selectedPortName,
                                                                         info.ScanBoardInfo.SenderIndex,
                                                                         info.ScanBoardInfo.PortIndex,
                                                                         info.ScanBoardInfo.ConnectIndex,
                                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                         CONNECTION_TEST_COMMAND,
                                                                         null,
                                                                         CompleteRequestDealing);
            _serverProxy.SendRequestReadData(requestData);
        }

        private void SendReadVirtualFrameRateRequest()
        {
            // The frame-rate read and write both go to sender index 0 and complete through
            // CompleteRequestDealing, where the tag tells them apart.
            PackageRequestReadData requestData = TGProtocolParser.ReadVirtualFrameRate(_selectedPortName,
                                                                                   0,
                                                                                   CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                                                                                   CONNECTION_READFRAMERATE,
                                                                                   null,
                                                                                   CompleteRequestDealing);
            _serverProxy.SendRequestReadData(requestData);
        }
        private void SendSetVirtualFrameRateRequest(int iFrameRate)
        {
            PackageRequestWriteData requestData = TGProtocolParser.SetVirtualFrameRate(_selectedPortName,
                                                                                    0,
                                                                                    CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                                                                                    CONNECTION_SETFRAMERATE,
                                                                                    false,
                                                                                    iFrameRate,
                                                                                    null,
                                                                                    CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(requestData);
        }

        #endregion

        #region 扫描卡连接检测功能

        /// <summary>
        /// 显示正在检测的进度
        /// </summary>
        /// <param name="info">检测的卡信息</param>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.ScreenInfoSync.cs holds fuller
        private void ShowCheckingScreenProcess(CheckScreenInfo info)
        {
            if (this.InvokeRequired)//在非UI线程中运行的话
            {
                //Invoke到UI线程中执行
                ShowCheckingScreenProcessDele showDele = new ShowCheckingScreenProcessDele(ShowCheckingScreenProcess);
                this.Invoke(showDele, new object[] { info });
            }
            else
            {
                // A new progress form is created only when there is none or the previous one was
                // disposed. ExitEvent is subscribed only at creation, so the cancel handler is
                // never attached twice to the same form.
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                    _processForm.ExitEvent += new EventHandler(CheckingScreenProcess_ExitEvent);
                }

                _processForm.IsShowCancelButton = true;
                string strChkingSccaner = string.Empty;
                string strWaitMsg = string.Empty;

                if (!CustomTransform.GetLanguageString("OnCheckScanner", _hsLangTable, out strChkingSccaner))
                    strChkingSccaner = "正在检测接收卡的通信状态,接收卡序号：";
                if (!CustomTransform.GetLanguageString("UserWaitMsg", _hsLangTable, out strWaitMsg))
                    strWaitMsg = "请稍后......";
                // LamarSender_UNSA_A1 shows only the connect index. Other devices show a 1-based
                // (sender, port, connect) triple.
                if (_hwDeviceType == DeviceTypes.LamarSender_UNSA_A1)
                {
                    _processForm.ProcessText = strChkingSccaner + (info.ScanBoardInfo.ConnectIndex + 1).ToString() + "\n" + strWaitMsg;
                }
                else
                {
                    _processForm.ProcessText = strChkingSccaner + "(" + (info.ScanBoardInfo.SenderIndex + 1).ToString() + "," +
                                                                    (info.ScanBoardInfo.PortIndex + 1).ToString() + "," +
                                                                    (info.ScanBoardInfo.ConnectIndex + 1).ToString() + ")，" + strWaitMsg;
                }

                // ShowDialog blocks until the form closes, so only the first call shows it. Later
                // calls only change ProcessText on the visible form.
                if (!_processForm.Visible)
                    _processForm.ShowDialog();
            }
        }
#endif

        /// <summary>
        /// 取消正在检测指令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckingScreenProcess_ExitEvent(object sender, EventArgs e)
        {
            // The cancel flag is set before the form closes, so checking code that reads it sees
            // the cancellation.
            _isCancelChecking = true;
            CloseProcessForm();
        }
        #endregion

        #region 数据处理
        /// <summary>
        /// 校验每个显示屏中，如果发送卡是被冗余的，冗余的发送卡序号必须是存在的。
        /// </summary>
        /// <param name="ledDisplayInfoList"></param>
        /// <param name="senderReduInfoList"></param>
#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.ScreenInfoSync.cs holds fuller
        private bool CheckReduSenderExist(List<ILEDDisplayInfo> ledDisplayInfoList, List<SenderRedundancyInfo> senderReduInfoList, out string errMsg)
        {
            errMsg = "";
            int cardCount = 0; //发送卡真实数量，这个只有系统控制器使用，要读控制器，而不是外面的缓存数据结构。
            // The equipment table is read under the proxy's equipment lock. cardCount stays 0
            // unless the selected port is in the table and its module ID is a system controller.
            // With cardCount 0, the byte comparison below never passes, so any screen with a
            // redundant sender fails the check.
            lock (_serverProxy.EquimentObject)
            {
                if (_serverProxy.EquipmentTable.ContainsKey(_selectedPortName))
                {
                    ushort moduelID = _serverProxy.EquipmentTable[_selectedPortName].ModuleID;
                    var carType = CustomTransform.ModelIdToNSCarType(moduelID);
                    if (CustomTransform.IsSystemController(moduelID))
                    {
                        cardCount = _serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount;
                    }
                }
            }

            //校验1：作为发送卡使用的底层序号，只要超出真实数量的就校验错误。
            //遍历每一个显示屏看是否存在错误。
            for (int i = 0; i < ledDisplayInfoList.Count; i++)
            {
                List<ScreenPortAddrInfo> scrNetPortList = new List<ScreenPortAddrInfo>();
                ledDisplayInfoList[i].GetScreenPortAddrInfo(out scrNetPortList);
                //遍历每个显示屏中的所有从设备
                for (int j = 0; j < scrNetPortList.Count; j++)
                {
                    byte sender;
                    // Only senders listed as redundancy masters are checked. The slave index
                    // returned for them is what gets compared with the real card count.
                    if (IsReduContainSender(scrNetPortList[j].SenderIndex, senderReduInfoList, out sender) == false) //如果不在冗余列表，跳出。
                        continue;
                    if (sender < cardCount) //比对发送卡数量
                        continue;
                    string msg = "";
                    string temp;
                    //未搜索到，
                    //第{0}屏里面 冗余发送卡序号 {1} 不存在！
                    if (!CustomTransform.GetLanguageString("Screen", _hsLangTable, out temp)) { temp = "屏"; }
                    msg = temp + (i + 1).ToString() + ": ";

                    if (!CustomTransform.GetLanguageString("ReduEquipmentNoExist", _hsLangTable, out temp)) { temp = "冗余设备未连接，请连接冗余设备或者删除该显示屏的冗余信息！"; }
                    msg += temp + "\r\n";

                    if (!CustomTransform.GetLanguageString("ReduSenderNoExist", _hsLangTable, out temp)) { temp = "冗余发送卡序号为："; }
                    msg += "(" + temp + (sender + 1).ToString() + ")";
                    // Stops at the first failing screen; errMsg describes only that one, using
                    // 1-based screen and sender numbers.
                    errMsg = msg;
                    return false;
                }
            }
            return true;
        }
#endif

        /// <summary>
        /// 检查显示屏中的发送卡是否有冗余配置
        /// </summary>
        /// <param name="masterSender"></param>
        /// <param name="reduInfoList"></param>
        /// <param name="slaveSender">如果冗余，输出冗余设备的在显示屏中的序号（from 0）</param>
        /// <returns>true:发送卡有冗余；false:发送卡没有冗余</returns>
        public bool IsReduContainSender(byte masterSender, List<SenderRedundancyInfo> reduInfoList, out byte slaveSender)
        {
            // slaveSender is 0 when no entry is found, and 0 is also a valid slave index. Only the
            // return value tells the two cases apart.
            slaveSender = 0;
            // Find returns the first entry whose master matches, so a duplicate master entry is
            // never consulted.
            SenderRedundancyInfo reduInfo = reduInfoList.Find((temp) =>
            {
                if (temp.MasterSenderIndex == masterSender)
                    return true;
                else
                    return false;
            });
            if (reduInfo != null)
            {
                slaveSender = reduInfo.SlaveSenderIndex;
                return true;
            }
            return false;
        }
        #endregion 数据处理

        #region 语言更新
        /// <summary>
        /// 「烧录当前屏体」tooltip 随主界面语言刷新
        /// </summary>
        private void ApplySendCurrentScreenLanguage()
        {
            if (toolTip_SendCurrentScreen == null)
                return;
            // Falls back to the form-wide language table when this control's table has not been
            // loaded yet.
            Hashtable langHash = _hsLangTable ?? Form_LEDScreenConfig.HsLangTable;
            string tip = CustomTransform.GetLanguageStringDefault(
                "Complex_SendCurrentScreenTip",
                langHash,
                "勾选后优先下发当前编辑屏；若其它屏与当前屏共用发送卡，将自动一并下发。不勾选则下发全部屏");
            string groupTip = CustomTransform.GetLanguageStringDefault(
                "Complex_SendGroupTip",
                langHash,
                "发送范围：与右侧「发送」按钮配套使用");
            // Each control is checked for null before setting its tooltip, so a missing control
            // does not stop the other tooltip from being set.
            if (checkBox_SendCurrentScreen != null)
                toolTip_SendCurrentScreen.SetToolTip(checkBox_SendCurrentScreen, tip);
            if (panel_SendGroup != null)
                toolTip_SendCurrentScreen.SetToolTip(panel_SendGroup, groupTip);
        }

        /// <summary>
        /// 更新UC下所有scanBoardFormat的语言为当前Language
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            //修改UC_LEDScreen_Multiply的语言

            if (!this.InvokeRequired)
            {
                // The parent form is updated first, then this control's string tables are
                // reloaded. The tooltips, tab icons and combo items below read those tables, so
                // they must come after the reload.
                if (ParentForm != null)
                {
                    MultiLanguageUtils.UpdateLanguage(langFileName, this.ParentForm);
                }

                MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_LEDScreenConfig_String", out _hsLangTable);
                MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out _hsProtocalTable);
                ApplySendCurrentScreenLanguage();
                ApplyScreenTabArrowIcons();

                bool bResult = true;
                // Every child screen is updated even after one fails; the result is false if any
                // child reports failure.
                for (int i = 0; i < _ledScreenList.Count; i++)
                {
                    if (_ledScreenList[i] != null && !_ledScreenList[i].UpdateLanguage(langFileName, proxyLangName))
                        bResult = false;
                }

                RebuildCurrentScreenComboItems();

                return bResult;
            }

            else
            {
                //创建一个外部委托对象，传入应该调用的函数名
                UpdateLanguageDele updateLanguageDele = new UpdateLanguageDele(UpdateLanguage);
                //在创建控件的线程中调用委托对象
                return (bool)this.Invoke(updateLanguageDele, new object[] { langFileName, proxyLangName });
            }
        }

        #endregion
        #region 处理 硬件Sender 清除屏体的按钮事件
        /// <summary>
        /// 清除屏体，恢复为1个屏幕
        /// </summary>
        public void ClearScreen()
        {
            if (!this.InvokeRequired)
            {
                int i; const int n = 1;
                // Screen UIs are destroyed while _ledScreenList still holds them; the lists are
                // cleared only afterwards.
                for (i = 0; i < _ledScreenList.Count; i++) { DestroyScreenUiAt(i); }
                _ledScreenList.Clear();
                _ledDisplayList.Clear();
                LogListState("ClearScreen_beforeClearOld");
                _oldDisplayList.Clear();
                LogListState("ClearScreen_afterClearOld");
                // Resets to a single screen at index 0. A previous index of -1 means there is no
                // earlier screen.
                _screenCount = 1;
                _currentScreenIndex = n - 1;
                _previousScreenIndex = -1;
                RebuildCurrentScreenComboItems();
                _bClickUpdata = false;
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("清除屏体");

                RefreshUI();
                // Listeners receive the emptied _oldDisplayList after the UI has been refreshed.
                OnScreenInfoChanged(this, new ScreenInfoChangedEventArgs(_oldDisplayList, true, _selectedPortName));
            }
            else
            {
                //创建一个外部委托对象，传入应该调用的函数名
                ClearScreenDele sendDele = new ClearScreenDele(ClearScreen);
                //在创建控件的线程中调用委托对象
                this.Invoke(sendDele);
            }
        }
        #endregion

        /// <summary>
        /// 搜索可用的连接序号，最大序号
        /// </summary>
        /// <param name="currentScreenIndex">当前显示屏</param>
        /// <param name="maxConnectIndexList">返回此值，端口 对应的 连接序号最大值，列表</param>
        /// <param name="minConnectIndexList">返回此值，端口 对应的 连接序号最小值，列表</param>
        private void GetMaxConnectIndex(int currentScreenIndex, out Dictionary<string, int> maxConnectIndexList, out Dictionary<string, int> minConnectIndexList)
        {
            maxConnectIndexList = new Dictionary<string, int>();
            minConnectIndexList = new Dictionary<string, int>();
            // The screen being edited is excluded so that its own connection indices do not limit
            // it. Other screens contribute from both their live UI and their cached display info,
            // so a screen with no UI still counts through its cache.
            for (int screenIndex = 0; screenIndex < _screenCount; screenIndex++)
            {
                //获取当前屏的所有扫描卡连接序号的最大值
                if (currentScreenIndex != screenIndex)
                {
                    UC_LEDScreen screen = TryGetLedScreen(screenIndex);
                    if (screen != null)
                    {
                        Dictionary<string, int> maxConnectIndex; Dictionary<string, int> minConnectIndex;
                        screen.GetMaxAndMinConnectIndexByCurrentScreen(out maxConnectIndex, out minConnectIndex);

                        MergeConnectIndexDict(maxConnectIndex, maxConnectIndexList, true);
                        MergeConnectIndexDict(minConnectIndex, minConnectIndexList, false);
                    }

                    if (GetCachedDisplayInfo(screenIndex) != null)
                    {
                        MergeConnectIndexFromDisplayInfo(GetCachedDisplayInfo(screenIndex), maxConnectIndexList, minConnectIndexList);
                    }
                }
            }
        }

        /// <summary>合并端口连接序号：大值取 max，小值取 min</summary>
        private static void MergeConnectIndexDict(Dictionary<string, int> source, Dictionary<string, int> target, bool isMax)
        {
            // Null dictionaries are ignored. Keys only in source are added. For keys in both,
            // isMax keeps the larger value and otherwise the smaller one; for example, target
            // {"A":3} merged with source {"A":5,"B":2} under isMax gives {"A":5,"B":2}.
            if (source == null || target == null) return;
            foreach (string key in source.Keys)
            {
                if (!target.ContainsKey(key))
                {
                    target.Add(key, source[key]);
                }
                else if (isMax)
                {
                    if (source[key] >= target[key])
                        target[key] = source[key];
                }
                else
                {
                    if (source[key] <= target[key])
                        target[key] = source[key];
                }
            }
        }

        /// <summary>同步软件UI</summary>
        public void UpdateUIWithSenderFunction()
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the update and returns immediately, so a caller on another
                // thread is not blocked.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    UpdateUIWithSenderFunction();
                }));
            }
            else
            {
                // 仅在服务端返回过功能集合时显示「只发送屏幕」；未连接/未读功能时保持 Designer 默认隐藏，避免串口断开后仍残留显示
                this.checkBox_OnlySender.Visible = this.pictureBox_OnlySenderTips.Visible = false;
                // Both controls stay hidden unless the sender function list exists, contains
                // OnlySenderMode, and that entry is true.
                if (SenderFunctionList != null && SenderFunctionList.ContainsKey(HardwareFunctionManager.Mode.SendFunction.OnlySenderMode))
                {
                    this.checkBox_OnlySender.Visible = this.pictureBox_OnlySenderTips.Visible = SenderFunctionList[HardwareFunctionManager.Mode.SendFunction.OnlySenderMode];
                }
            }
        }
        #region Form事件处理
        /// <summary>
        /// 用户控件载入
        /// </summary>
        private void UC_LEDScreen_Multiply_Load(object sender, EventArgs e)
        {
            // The navigation bar is laid out before the guard, so it is laid out even when no
            // graphics interface is set. Mapping and the distribution calculator are created only
            // when _graphicsDviInf is set.
            LayoutCurrentScreenNavBar();
            if (_graphicsDviInf == null)
            {
                return;
            }
            InitMapping();
            _ledDisplayCaculator = new HardwareDistributionCaculator(_graphicsDviInf);
        }

        #endregion

        #region 同用户控件公开函数事件
        public void ReadSenderParameters()
        {
            ReadSenderMode();
        }


        private void ReadSenderModeParameter()
        {
            // The sender mode is read only when OnlySenderMode is supported and enabled.
            if (this.SenderFunctionList != null && this.SenderFunctionList.ContainsKey(HardwareFunctionManager.Mode.SendFunction.OnlySenderMode) && this.SenderFunctionList[HardwareFunctionManager.Mode.SendFunction.OnlySenderMode])
            {
                this.ReadSenderMode();
            }
        }
        /// <summary>
        /// 点击发送按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Update_Click(object sender, EventArgs e)
        {
            // The flag is set before the display info is updated, so code running during the
            // update sees that the user clicked Send.
            _bClickUpdata = true;
            SystemLogCtrl.Info("_bClickUpdata：true");
            // The parsed and clamped count is written back to the combo before use, so the UI
            // shows the value actually applied.
            int n = ParseAndClampLEDDisplayCount(true);
            SyncLEDDisplayCountCombo(n);
            UpdateLEDDisplayInfo(n, true);
            // Language is reapplied after the update so that newly built screen controls get the
            // current language.
            this.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, Form_LEDScreenConfig.ProxyLangName);
        }
        #endregion

        #region 下发数据准备

        /// <summary>
        /// 每次点击「发送」时重新解析范围模式，避免沿用上次遗留状态
        /// </summary>
        private void PrepareHardwareSendDisplayList()
        {
            List<int> includedIndices;
            // Current-screen mode is used only when the checkbox is ticked and the current index
            // points to a non-null entry in _oldDisplayList. In every other case all screens are
            // sent. All four _hwSend fields are reassigned on both paths.
            if (checkBox_SendCurrentScreen != null
                && checkBox_SendCurrentScreen.Checked
                && _oldDisplayList != null
                && _currentScreenIndex >= 0
                && _currentScreenIndex < _oldDisplayList.Count
                && _oldDisplayList[_currentScreenIndex] != null)
            {
                var list = BuildCurrentScreenRelatedSendList(_oldDisplayList, _currentScreenIndex, out includedIndices);
                _hwSendCurrentOnly = true;
                _hwSendScreenIndex = _currentScreenIndex;
                _hwSendScreenIndices = includedIndices;
                _hwSendDisplayList = list;
                SystemLogCtrl.Info("PrepareHardwareSendDisplayList: currentOnly index=" + _currentScreenIndex
                                    + ", relatedCount=" + list.Count
                                    + ", indices=" + string.Join(",", includedIndices.ConvertAll(x => x.ToString()).ToArray()));
            }
            else
            {
                _hwSendCurrentOnly = false;
                _hwSendScreenIndex = -1;
                _hwSendScreenIndices = null;
                // In all-screens mode the send list is the same object as _oldDisplayList, not a
                // copy.
                _hwSendDisplayList = _oldDisplayList;
                SystemLogCtrl.Info("PrepareHardwareSendDisplayList: all screens count="
                                    + (_oldDisplayList != null ? _oldDisplayList.Count : 0).ToString());
            }
        }

        /// <summary>
        /// 以当前屏为种子，沿「相互共用发送卡」拓扑收集前序/前后相关屏（含传递关系，如 1↔2、2↔3 则 1~3 一并下发）
        /// </summary>
        private List<ILEDDisplayInfo> BuildCurrentScreenRelatedSendList(List<ILEDDisplayInfo> sourceList, int currentIndex, out List<int> includedIndices)
        {
            includedIndices = new List<int>();
            List<ILEDDisplayInfo> sendList = new List<ILEDDisplayInfo>();
            if (sourceList == null || currentIndex < 0 || currentIndex >= sourceList.Count || sourceList[currentIndex] == null)
            {
                return sendList;
            }

            int total = sourceList.Count;
            HashSet<byte>[] sendersPerScreen = new HashSet<byte>[total];
            for (int i = 0; i < total; i++)
            {
                if (sourceList[i] == null)
                {
                    sendersPerScreen[i] = new HashSet<byte>();
                    continue;
                }
                sendersPerScreen[i] = CollectConfiguredSenderIndices(sourceList[i]);
            }

            bool[] visited = new bool[total];
            Queue<int> bfs = new Queue<int>();
            visited[currentIndex] = true;
            bfs.Enqueue(currentIndex);

            // Breadth-first walk over the screens that share sender cards, seeded with the current
            // screen. Sharing is transitive: with screen 0 using senders {0}, screen 1 using
            // {0,1}, screen 2 using {1} and screen 3 using {2}, seeding at 0 reaches 0, 1 and 2
            // but not 3. A screen with an empty sender set is never linked to anything, which
            // includes every screen without configured cabinets.
            while (bfs.Count > 0)
            {
                int u = bfs.Dequeue();
                HashSet<byte> su = sendersPerScreen[u];
                for (int v = 0; v < total; v++)
                {
                    if (visited[v] || sourceList[v] == null)
                        continue;
                    HashSet<byte> sv = sendersPerScreen[v];
                    if (su.Count == 0 || sv.Count == 0)
                        continue;
                    if (!SenderSetsIntersect(su, sv))
                        continue;
                    visited[v] = true;
                    bfs.Enqueue(v);
                }
            }

            // Results are collected in ascending screen index order, not in visit order.
            // includedIndices[k] is always the screen index of sendList[k];
            // CommitScreenInfoAfterSuccessfulSend relies on this pairing.
            for (int j = 0; j < total; j++)
            {
                if (!visited[j] || sourceList[j] == null)
                    continue;
                if (!IsScreenConfiguredForHardwareSend(sourceList[j]))
                    continue;
                includedIndices.Add(j);
                sendList.Add(sourceList[j]);
            }

            // When no reached screen passes IsScreenConfiguredForHardwareSend, the current screen
            // is still sent alone, so the list is never empty once the guard above has passed.
            if (sendList.Count == 0)
            {
                includedIndices.Add(currentIndex);
                sendList.Add(sourceList[currentIndex]);
            }

            return sendList;
        }

        private static bool IsScreenConfiguredForHardwareSend(ILEDDisplayInfo info)
        {
            if (info == null)
                return false;
            ScanBoardRegionInfo first;
            info.GetFirstScanBoardInList(out first);
            return first != null;
        }

        private static bool SenderSetsIntersect(HashSet<byte> a, HashSet<byte> b)
        {
            if (a == null || b == null || a.Count == 0 || b.Count == 0)
                return false;
            // Iterates the smaller set and probes the larger one, so the cost follows the smaller
            // sender count.
            HashSet<byte> small = a.Count <= b.Count ? a : b;
            HashSet<byte> large = a.Count <= b.Count ? b : a;
            foreach (byte value in small)
            {
                if (large.Contains(value))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 仅从机箱布局中的发送卡序号归并（与 ScreenTopologyExportHelper / 形状生成一致）。
        /// 不含「端口配置」中的 senderIndex：端口行可能仍保留默认 0，会导致与真实发卡 0/1 混在一起，误连成对屏。
        /// 未配置箱体的屏不参与共用发卡联动。
        /// </summary>
        private static HashSet<byte> CollectConfiguredSenderIndices(ILEDDisplayInfo info)
        {
            HashSet<byte> set = new HashSet<byte>();
            if (info == null || !IsScreenConfiguredForHardwareSend(info))
                return set;
            AddSenderIndicesFromConfiguredCabinets(info, set);
            return set;
        }

        private static void AddSenderIndicesFromConfiguredCabinets(ILEDDisplayInfo info, HashSet<byte> set)
        {
            try
            {
                List<ScanBoardRegionInfo> cabinets = ScreenTopologyExportHelper.ExtractCabinetsRaw(info);
                if (cabinets == null)
                    return;
                for (int c = 0; c < cabinets.Count; c++)
                {
                    ScanBoardRegionInfo cab = cabinets[c];
                    // Cabinets are skipped if they are null, have sender index 0xFF, are a default
                    // scan region, or have a non-positive width or height. Only cabinets that are
                    // actually placed contribute a sender index.
                    if (cab == null)
                        continue;
                    if (cab.SenderIndex == 0xFF || cab.SenderIndex == 255)
                        continue;
                    if (CustomTransform.IsDefaultScanRegion(cab))
                        continue;
                    if (cab.Width <= 0 || cab.Height <= 0)
                        continue;
                    set.Add(cab.SenderIndex);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("UC_LEDScreen_Multiply >> AddSenderIndicesFromConfiguredCabinets >> " + ex);
            }
        }

        private List<ILEDDisplayInfo> HwSendDisplayList
        {
            // Before any send has been prepared, this returns _oldDisplayList.
            get { return _hwSendDisplayList ?? _oldDisplayList; }
        }

        private bool IsHardwareSendCurrentOnly()
        {
            // The flag alone is not enough; current-screen mode also needs a non-empty prepared
            // list. Otherwise callers fall back to full-list behaviour.
            return _hwSendCurrentOnly && _hwSendDisplayList != null && _hwSendDisplayList.Count > 0;
        }

        /// <summary>是否为「烧录当前屏」模式（供我的屏幕保存/固化判断）</summary>
        [Browsable(false)]
        public bool IsHardwareSendCurrentOnlyMode
        {
            get { return IsHardwareSendCurrentOnly(); }
        }

        /// <summary>我的屏幕落盘：当前屏模式下仅包含「当前及共用发卡」的屏</summary>
        [Browsable(false)]
        public List<ILEDDisplayInfo> LedDisplayListForHardwareSave
        {
            get
            {
                if (IsHardwareSendCurrentOnly())
                    return _hwSendDisplayList;
                return _ledDisplayList;
            }
        }

        /// <summary>硬件固化：当前屏模式保留未发送屏，仅固化本次成功下发的相关屏</summary>
        [Browsable(false)]
        public List<ILEDDisplayInfo> LedDisplayListForSolidify
        {
            get
            {
                // In current-screen mode solidify uses _oldDisplayList, which the commit has
                // already updated only at the sent indices, so screens that were not sent keep
                // their stored values.
                if (IsHardwareSendCurrentOnly() && _oldDisplayList != null && _oldDisplayList.Count > 0)
                    return _oldDisplayList;
                return _ledDisplayList;
            }
        }

        private void CommitScreenInfoAfterSuccessfulSend()
        {
            if (IsHardwareSendCurrentOnly())
            {
                if (_ledDisplayList == null)
                    _ledDisplayList = new List<ILEDDisplayInfo>();

                List<int> indices = _hwSendScreenIndices;
                // Falls back to a single index if no index list was recorded. It prefers the index
                // captured when the send was prepared over the current one, because the user may
                // have switched screens since then.
                if (indices == null || indices.Count == 0)
                {
                    indices = new List<int>();
                    indices.Add(_hwSendScreenIndex >= 0 ? _hwSendScreenIndex : _currentScreenIndex);
                }

                // _hwSendDisplayList and indices are parallel lists. The loop stops at the shorter
                // of the two, so an entry with no matching index is skipped and not written to the
                // wrong slot.
                for (int i = 0; i < _hwSendDisplayList.Count && i < indices.Count; i++)
                {
                    int idx = indices[i];
                    ILEDDisplayInfo sent = _hwSendDisplayList[i];
                    if (sent == null || idx < 0)
                        continue;
                    // Pads _ledDisplayList with nulls so that screen index idx can be assigned
                    // directly. For example, Count 2 and idx 4 adds three nulls.
                    while (_ledDisplayList.Count <= idx)
                        _ledDisplayList.Add(null);
                    // The same sent screen is written into both lists as separate clones. Later
                    // edits to one list then do not show up in the other, or in
                    // _hwSendDisplayList, as long as CloneDisplayInfoOrSame returns a copy.
                    _ledDisplayList[idx] = CloneDisplayInfoOrSame(sent);
                    EnsureOldDisplayListSlot(idx);
                    if (_oldDisplayList != null)
                        _oldDisplayList[idx] = CloneDisplayInfoOrSame(sent);
                }

                LogListState("CommitScreenInfo_CurrentOnly_BeforeEvent");
                OnScreenInfoChanged(this, new ScreenInfoChangedEventArgs(_ledDisplayList, true, _selectedPortName));
                _isSentScreenInfo = true;
                SystemLogCtrl.Info("CommitScreenInfoAfterSuccessfulSend: currentOnly indices="
                                    + string.Join(",", indices.ConvertAll(x => x.ToString()).ToArray()));
                return;
            }

            // Full send: the event is raised with _oldDisplayList before the swap. After the swap
            // _ledDisplayList holds the list that was just sent, and _oldDisplayList holds the
            // previous _ledDisplayList, which is then emptied. The order of the event, swap and
            // Clear matters; reordering them changes which list listeners get and which list is
            // emptied.
            List<ILEDDisplayInfo> temp = _ledDisplayList;
            LogListState("CommitScreenInfo_Full_BeforeSwap");
            OnScreenInfoChanged(this, new ScreenInfoChangedEventArgs(_oldDisplayList, true, _selectedPortName));
            _ledDisplayList = _oldDisplayList;
            _oldDisplayList = temp;
            LogListState("CommitScreenInfo_Full_BeforeClearOld");
            _oldDisplayList.Clear();
            LogListState("CommitScreenInfo_Full_AfterClearOld");
            RestoreOldDisplayListAfterCommitClear();
            _isSentScreenInfo = true;
        }
        #endregion

        #region 校准扫描卡


        /// <summary>
        /// 通过发送卡下发数据到扫描卡协议
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="deviceTypes"></param>
        /// <param name="scanBoardPosition"></param>
        /// <param name="addr"></param>
        /// <param name="strTag"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool SendRequest_writeData8(ILCTServerBaseProxy serverProxy, string commPort, DeviceTypes deviceTypes, ScanBoardPosition scanBoardPosition, uint addr, string strTag, byte[] data)
        {
            bool bRes = false;
            // Blocks the calling thread until the completion callback runs or the send is refused.
            // WaitOne has no timeout here, so the wait ends only when one of those two paths sets
            // the event.
            AutoResetEvent locker = new AutoResetEvent(false);
            // Splits the 32-bit register address into two 16-bit halves. For example, 0x12345678
            // gives destAddrH 0x1234 and destAddrL 0x5678.
            ushort destAddrH = (ushort)((addr & 0xFFFF0000) >> 16);
            ushort destAddrL = (ushort)(addr & 0xFFFF);
            PackageRequestWriteData requestData = new PackageRequestWriteData(
                commPort,
                254,
                (byte)scanBoardPosition.SenderIndex, //master SenderIndex
                (byte)deviceTypes,//device Type
                (byte)scanBoardPosition.PortIndex, //net port index
                (ushort)scanBoardPosition.ScanBdIndex, //scanBoard index
                destAddrH,//写起始地址的前16位
                destAddrL,//写起始地址的后16位
                SpecialPackID.RECACULATE_PARAMS_ID,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag,
                false,//是否可写，false
                data,//写数据，长度（解码有关=40+dataCnt）
                data == null ? 0 : data.Length,
                null,
                delegate(object sender, CompletePackageRequestEventArgs readResult)
                {
                    PackageRequestWriteData request = (PackageRequestWriteData)readResult.Request;
                    bRes = IsCompleteOK(request);
                    locker.Set();
                }
            );
            // If the request is not accepted, the completion callback is not relied on. The event
            // is set here so that WaitOne below does not wait forever.
            bool accepted = serverProxy.SendRequestWriteData(requestData);
            if (!accepted)
            {
                bRes = false;
                locker.Set();
            }
            locker.WaitOne();
            if (accepted)
                locker.Close();
            return bRes;
        }

#if UC_LEDSCREEN_MULTIPLY_COPY // repeats members that UC_LEDScreen_Multiply.SendScanBoard.cs holds fuller
        private bool IsCompleteOK(PackageBase pack)
        {
            // Success requires all three: the package result, the communication result and a zero
            // acknowledge code.
            return pack.PackResult == PackageResults.SUCCESS
                   && pack.CommResult == CommResults.OK
                   && pack.AckCode == 0;
        }
#endif

        #region 检测
        /// <summary>
        /// 检测串口扫描板是否空闲
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <param name="timeout"></param>
        /// <param name="Internal"></param>
        /// <param name="excutCount"></param>
        /// <returns></returns>
        private bool CheckOneComScannerIsFree(ILCTServerBaseProxy serverProxy, string selectedPortName, int timeout, int Internal, int excutCount)
        {
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            // The result starts as Success, so a missing callback is caught only by the WaitOne
            // timeout below. A completion that arrives after the timeout only updates these locals
            // and no longer affects the return value.
            CheckResult pollResult = CheckResult.Success;
            string exMessage = string.Empty;

            PollingScannerRegisterAccessor accessor = new PollingScannerRegisterAccessor(serverProxy);
            accessor.CheckOneComScannerState(selectedPortName, Internal, excutCount).Then((result) =>
            {
                pollResult = result;
                pollAutoResetEvent.Set();
            }).Catch((Exception ex) =>
            {
                exMessage = ex.Message;
                pollAutoResetEvent.Set();
            });

            // Returns false on timeout, on any result other than Success, or when the promise was
            // rejected with a non-empty exception message.
            if (!pollAutoResetEvent.WaitOne(timeout, false)
                || pollResult != CheckResult.Success
                || !string.IsNullOrEmpty(exMessage))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否指定要检测的扫描板，例如指定的网口下的指定的连接序号是否空闲，是否关闭轮训
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="selectedPortName"></param>
        /// <returns></returns>
        private bool CheckScannerIsFree(ILCTServerBaseProxy serverProxy,
                                                   string selectedPortName,
                                                   byte senderIndex,
                                                   byte portIndex,
                                                   int connectIndex,
                                                   int timeout,int Internal, int excutCount)
        {
            AutoResetEvent pollAutoResetEvent = new AutoResetEvent(false);
            CheckResult pollResult = CheckResult.Success;
            string exMessage = string.Empty;

            // The target scanner is identified by port name, sender, net port and connect index.
            // The connect index is cast to ushort. The wait below follows the same timeout and
            // failure rules as CheckOneComScannerIsFree.
            PollingScannerRegisterAccessor accessor = new PollingScannerRegisterAccessor(serverProxy);
            accessor.ExcuteCheck(serverProxy, new PollingScannerRegisterAccessor.PackInfo()
            {
                Com = selectedPortName,
                Sender = senderIndex,
                Port = portIndex,
                Scanner = (ushort)connectIndex
            }, Internal, excutCount).Then((result) =>
            {
                pollResult = result;
                pollAutoResetEvent.Set();
            }).Catch((Exception ex) =>
            {
                exMessage = ex.Message;
                pollAutoResetEvent.Set();
            });

            if (!pollAutoResetEvent.WaitOne(timeout, false)
                || pollResult != CheckResult.Success
                || !string.IsNullOrEmpty(exMessage))
            {
                return false;
            }
            return true;
        }

        #endregion
        #endregion
    }
}
