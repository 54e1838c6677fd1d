/*
 * Validates the LED screen layout set up in the UI and writes it to sender cards over the selected
 * port. A caller fills the processor's properties (display lists, calculator, redundancy list,
 * dialog callback, parent form and so on), sets ResultFunc and calls Start, which runs
 * SendScreenInfoToHW on a pool task. That path builds per-sender sync data and gets region lists
 * from the calculator. It then runs four ordered checks whose failures become localized warning
 * dialogs, confirms that each referenced sender exists, marks each output port as master and
 * finally hands the display list to ScreenCofigAccessorNew. SetScreenALLWidth and SetReduInfos are
 * separate entry points that write enclosing sizes, redundancy info and the sync data held in
 * _syncVideoData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;

using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using Nova.Equipment.Protocol.TGProtocol;

using SyveTra.GigabitSystem.Log;
using Nova.Lct.Framework.Common;

using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Assistant;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Takes nearly all of its inputs through settable properties rather than the constructor, so a
    /// caller must assign the lists, calculator, dialog callback and parent form before Start. The
    /// send path dereferences several of them, such as _syncVideoData, _ledDisplayCaculator and
    /// _showCustomMessage, without null checks.
    /// </summary>
    internal class SendScreenParametersProcessor
    {
        /// <summary>
        /// 返回结果
        /// </summary>
        protected Nova.Lct.Framework.Common.ResultData _resultData;
        /// <summary>
        /// 返回结果时的事件
        /// </summary>
        protected Action<object, Nova.Lct.Framework.Common.ResultData> _resultFunc;
        /// <summary>
        /// Raised through OnProcessingInfo, which passes the given sender and args unchanged to
        /// every subscriber.
        /// </summary>
        public event ProcessingInfoEventHandler ProcessingInfo;

        public delegate void ProcessingInfoEventHandler(object sender, ProcessingInfoEventArgs e);
        /// <summary>
        /// Does nothing when there are no subscribers, so it can be called before anyone attaches.
        /// </summary>
        public void OnProcessingInfo(object sender, ProcessingInfoEventArgs e)
        {
            if (ProcessingInfo != null)
            {
                this.ProcessingInfo.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Receives this processor and the ResultData of the send; Start runs nothing at all while
        /// this is null.
        /// </summary>
        public Action<object, Nova.Lct.Framework.Common.ResultData> ResultFunc
        {
            get
            {
                return this._resultFunc;
            }
            set
            {
                this._resultFunc = value;
            }
        }

        /// <summary>
        /// Provides EquipmentTable, which is used to check which senders exist on the port, and is
        /// passed to every hardware write.
        /// </summary>
        protected ILCTServerBaseProxy _serverProxy;
        public ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return this._serverProxy;
            }
            set
            {
                this._serverProxy = value;
            }
        }

        /// <summary>
        /// Port key used by the main send path and by SendMasterPortFlag; it is distinct from
        /// SelectedPortName, which the redundancy, sync and enclosing writes use instead.
        /// </summary>
        public string CommPort
        {
            get
            {
                return this._commPort;
            }
            set
            {
                this._commPort = value;
            }
        }

        /// <summary>
        /// The task is fire and forget: its returned task is discarded, so an exception inside the
        /// send stays in the task. The result reaches the caller only through ResultFunc on a pool
        /// thread, and the dialog callback is invoked from that thread as well.
        /// </summary>
        public void Start()
        {
            Task.Factory.StartNew(() =>
            {
                // The null check wraps the whole call, so with no result callback the screen data
                // is never sent.
                if (this._resultFunc != null)
                {
                    this._resultFunc(this, this.SendScreenInfoToHW());
                }
            });
        }

        internal Action OnScreenInfoChangedAux
        {
            get
            {
                return this._onScreenInfoChangedAux;
            }
            set
            {
                this._onScreenInfoChangedAux = value;
            }
        }

        /// <summary>
        /// Sets only CommPort. SelectedPortName stays empty until it is assigned, although
        /// SetScreenALLWidth, SetReduInfos and the sync write address hardware through it.
        /// </summary>
        internal SendScreenParametersProcessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            this._serverProxy = serverProxy;
            this._commPort = selectedPortName;
            // Default OK result prefixed with the class tag; the send path builds its own
            // ResultData objects and does not return this one.
            this._resultData = new Nova.Lct.Framework.Common.ResultData() { ReplyPackageResult = ReplyPackageResult.Ok, ResultMsg = _tag + ReplyPackageResult.Ok.ToString() };
        }

        /// <summary>
        /// Port used by SetScreenALLWidth, SetReduInfos and SendVideoSyncData.
        /// </summary>
        internal string SelectedPortName
        {
            get
            {
                return this._selectedPortName;
            }
            set
            {
                this._selectedPortName = value;
            }
        }

        /// <summary>
        /// Sender card model id. It is compared with the X180 AM335x card's enum hash code to drop
        /// sender and port numbers from error texts, and it is mapped to a card type to decide sync
        /// support and port count.
        /// </summary>
        internal int ModelId
        {
            get
            {
                return this._modelId;
            }
            set
            {
                this._modelId = value;
            }
        }


        /// <summary>
        /// Keyed by sender index; the send path clears it and refills it through
        /// SetSendVideoSyncData, so it must be non-null before Start.
        /// </summary>
        internal Dictionary<byte, SyncVideoData> SyncVideoData
        {
            get
            {
                return this._syncVideoData;
            }
            set
            {
                this._syncVideoData = value;
            }
        }

        /// <summary>
        /// Display list that is validated and actually sent. LedDisplayList is used only for the
        /// enclosing-size and redundancy writes.
        /// </summary>
        internal List<ILEDDisplayInfo> OldDisplayList
        {
            get
            {
                return this._oldDisplayList;
            }
            set
            {
                this._oldDisplayList = value;
            }
        }

        /// <summary>
        /// Also supplies element 0 for the redundancy feature check, so it must be non-empty
        /// whenever redundancy entries exist.
        /// </summary>
        internal List<ILEDDisplayInfo> LedDisplayList
        {
            get
            {
                return this._ledDisplayList;
            }
            set
            {
                this._ledDisplayList = value;
            }
        }

        /// <summary>
        /// Turns the display list into DVI, port and scan-board region lists, and exposes
        /// LastScreenScanBdRegion, the per-screen scan-board dictionary that the checks run on.
        /// </summary>
        internal HardwareDistributionCaculator LedDisplayCaculator
        {
            get
            {
                return this._ledDisplayCaculator;
            }
            set
            {
                this._ledDisplayCaculator = value;
            }
        }

        /// <summary>
        /// Only its width and height are read, for the out-of-range confirmation text; it is also
        /// passed on to the final accessor.
        /// </summary>
        internal GraphicsDVIPortInfo GraphicsDVIInfo
        {
            get
            {
                return this._graphicsDviInf;
            }
            set
            {
                this._graphicsDviInf = value;
            }
        }

        /// <summary>
        /// UI screen controls read in index order; control i is paired with display i of the old
        /// display list when building sync data.
        /// </summary>
        internal List<UC_LEDScreen> LedScreenList
        {
            get
            {
                return this._ledScreenList;
            }
            set
            {
                this._ledScreenList = value;
            }
        }

        /// <summary>
        /// Master/slave sender pairs, used to copy sync data to slaves, to write redundancy and by
        /// the final accessor.
        /// </summary>
        internal List<SenderRedundancyInfo> SenderReduInfoList
        {
            get
            {
                return this._senderReduInfoList;
            }
            set
            {
                this._senderReduInfoList = value;
            }
        }

        /// <summary>
        /// Only UpDownType matters here: it turns on IsSend3D1600Height in the final accessor.
        /// </summary>
        internal VideoSourceType Videotype3D1600
        {
            get
            {
                return this._videotype3D1600;
            }
            set
            {
                this._videotype3D1600 = value;
            }
        }

        /// <summary>
        /// When this is null the model's default port count is used unchanged; otherwise LoadSelect
        /// may adjust it.
        /// </summary>
        internal SenderProperty SenderProp
        {
            get
            {
                return this._senderProp;
            }
            set
            {
                this._senderProp = value;
            }
        }

        /// <summary>
        /// Dialog callback taking parent form, text, caption, buttons and icon; its DialogResult is
        /// inspected only for the Yes/No range question.
        /// </summary>
        internal Func<Form, string, string, MessageBoxButtons, MessageBoxIconType, DialogResult> ShowCustomMessage
        {
            get
            {
                return this._showCustomMessage;
            }
            set
            {
                this._showCustomMessage = value;
            }
        }

        internal Form ParentForm
        {
            get
            {
                return this._parentForm;
            }
            set
            {
                this._parentForm = value;
            }
        }

        /// <summary>
        /// Shared language table for every GetLanguageString lookup. When a key is not found the
        /// call returns false, and the built-in Chinese text beside each lookup is used instead.
        /// </summary>
        internal static Hashtable S_HsLangTable;

        /// <summary>
        /// Prepares and validates the data to send; false means a warning has already been shown.
        /// All five outputs are assigned on every path that returns. The validation reads the
        /// calculator's LastScreenScanBdRegion, which reflects the region call made just before it.
        /// </summary>
        private bool SendScreenInfoToHWAux(out Dictionary<byte, SyncVideoData> isSupportSyncs, out List<SenderDVIRegionInfo> dviRegionList, out List<SenderDVIRegionInfo> realDviRegionList,
                                          out List<SenderPortRegionInfo> portRegionList, out List<ScanBoardRegionInfo> scanBdRegionList)
        {
            // Only senders whose merged sync flag is set are copied here; entries without sync
            // stay in _syncVideoData for SendVideoSyncData.
            isSupportSyncs = new Dictionary<byte, SyncVideoData>();
            // Clearing first stops entries from a previous send from merging into this one, since
            // SetSendVideoSyncData unions with any existing entry per sender.
            this._syncVideoData.Clear();
            // 求同步数据
            if (CustomTransform.IsSupportSync(CustomTransform.ModelIdToNSCarType(this._modelId)))
            {
                this.SetSendVideoSyncData(this._oldDisplayList);
                if (this._syncVideoData != null && this._syncVideoData.Count > 0)
                {
                    foreach (var pair in this._syncVideoData)
                    {
                        if (pair.Value.IsSync)
                        {
                            isSupportSyncs[pair.Key] = pair.Value;
                        }
                    }
                }
            }
            // Runs even for models without sync support; the scan-board list from this call
            // decides whether there is anything to send at all.
            this._ledDisplayCaculator.GetSenderAllRegionInfo(this._oldDisplayList, out dviRegionList, out realDviRegionList, out portRegionList, out scanBdRegionList);

            string res;
            // An empty scan-board list means no receiving card was entered. This is reported
            // before any of the detailed checks run.
            if (scanBdRegionList == null || scanBdRegionList.Count == 0)
            {
                res = "";
                if (!CustomTransform.GetLanguageString("AtLeastOneSBInfo", S_HsLangTable, out res))
                {
                    res = "至少需要填写一张接收卡的信息！";
                }
                this._showCustomMessage(this._parentForm, res, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            string ErrorMessage;
            // The checks run in a fixed order, and only the first failure is reported.
            if (!this.CheckScreenInfoValidate(this._oldDisplayList, realDviRegionList, this._ledDisplayCaculator.LastScreenScanBdRegion, out ErrorMessage))
            {
                // 提示报错
                _showCustomMessage(this._parentForm, ErrorMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            return true;
        }



        //检测带载是否正常
        private bool CheckLoad(List<ILEDDisplayInfo> screenList, out string ErrorMessage)
        {
            // Walks every port of every screen, adding each port's receiving card count to a
            // running total, and stops at the first port that carries more than 1024 cards. If the
            // running total at that moment is above 20480, it reports the total limit. Otherwise
            // it names the screen (1-based) and, except on the X180 AM335x model, the sender and
            // port. Example: ports loading 1000 and 1030 on screen 2 give a total of 2030 and the
            // per-port message for screen 2.
            ErrorMessage = string.Empty;
            // The total counts ports only up to and including the first one over 1024, and it is
            // compared only when such a port is found.
            int totalLoad = 0;
            for (int screenIndex = 0; screenIndex < screenList.Count; screenIndex++)
            {
                List<ScreenPortAddrInfo> screenPortInfoList;
                screenList[screenIndex].GetScreenPortAddrInfo(out screenPortInfoList);
                for (int j = 0; j < screenPortInfoList.Count; j++)
                {
                    totalLoad = totalLoad + screenPortInfoList[j].LoadScannerCount;
                    if (screenPortInfoList[j].LoadScannerCount > 1024)
                    {
                        string result = "";
                        if (totalLoad > 20480)
                        {
                            if (!CustomTransform.GetLanguageString("TotalScannerThan20480", S_HsLangTable, out result))
                            {
                                result = "一个串口下能带载的总接收卡数不能大于20480！";
                            }
                            ErrorMessage = result;
                            return false;
                            // 指出哪一屏哪一个网口下带载数有问题
                        }
                        string scn = string.Empty;
                        if (!CustomTransform.GetLanguageString("Screen", S_HsLangTable, out scn))
                        {
                            scn = "屏";
                        }
                        ErrorMessage = ErrorMessage + scn + (screenIndex + 1).ToString() + ":";
                        result = "";
                        if (!CustomTransform.GetLanguageString("ExistLoadThan1024", S_HsLangTable, out result))
                        {
                            result = "存在带载接收卡数大于1024的网口！";
                        }
                        ErrorMessage = ErrorMessage + result;
                        // The sender and port suffix is left out for this model, which is matched
                        // by comparing its enum hash code with the model id.
                        if (this._modelId != NSCardType.TalreRex_X180_Sender_Of_AM335x.GetHashCode())
                        {
                            if (!CustomTransform.GetLanguageString("SenderIndex", S_HsLangTable, out scn))
                            {
                                scn = "发送卡序号";
                            }
                            ErrorMessage = ErrorMessage + "(" + scn + ":" + (screenPortInfoList[j].SenderIndex + 1).ToString() + ",";
                            if (!CustomTransform.GetLanguageString("NetPortIndex", S_HsLangTable, out scn))
                            {
                                scn = "网口序号";
                            }
                            ErrorMessage = ErrorMessage + scn + ":" + (screenPortInfoList[j].PortIndex + 1).ToString() + ")";
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        //检查自身区域是否完全
        private bool CheckSelfAddr(List<ILEDDisplayInfo> screenList, Dictionary<int, List<ScanBoardRegionInfo>> screenScanBdRegionDict, List<ScreenPortAddrInfo> allScreenPortInfoList, List<ScreenScanBdMapping> screenScanBdMapping, out string ErrorMessage)
        {
            // Does two jobs per screen key. It fills allScreenPortInfoList with one entry per
            // sender/port pair, whose LoadScannerCount is summed over the screens, and it rejects
            // a screen that has two scan boards at the same sender, port and connect index. Each
            // scan board of a screen that passes is appended to screenScanBdMapping with its
            // screen index. Dictionary keys are used directly as indexes into screenList, so each
            // key must be a valid position.
            ErrorMessage = string.Empty;
            // 检测屏幕自身的寻址情况
            foreach (int screenIndex in screenScanBdRegionDict.Keys)
            {
                List<ScreenPortAddrInfo> screenPortInfoList;
                screenList[screenIndex].GetScreenPortAddrInfo(out screenPortInfoList);
                // all端口带载总数量统计
                for (int i = 0; i < screenPortInfoList.Count; i++)
                {
                    // Matches on sender and port only. The first occurrence is added as a Clone,
                    // and later occurrences add to that stored entry's LoadScannerCount. Example:
                    // sender 0 port 1 loading 3 on screen 1 and 2 on screen 2 gives one entry of
                    // 5.
                    ScreenPortAddrInfo found = allScreenPortInfoList.Find(delegate (ScreenPortAddrInfo info)
                    {
                        return info.SenderIndex == screenPortInfoList[i].SenderIndex && info.PortIndex == screenPortInfoList[i].PortIndex;
                    }
                    );
                    if (found != null)
                    {
                        found.LoadScannerCount += screenPortInfoList[i].LoadScannerCount;
                    }
                    else
                    {
                        allScreenPortInfoList.Add((ScreenPortAddrInfo)screenPortInfoList[i].Clone());
                    }
                }
                // 相同端口地址下的寻址检测,同一屏内的寻址情况不允许重叠
                for (int i = 0; i < screenScanBdRegionDict[screenIndex].Count; i++)
                {
                    ScanBoardRegionInfo temp = screenScanBdRegionDict[screenIndex][i];
                    // Searches the screen's whole board list for each board, so a duplicate pair
                    // is caught at the first of its members; the message shows 1-based sender,
                    // port and connect indexes.
                    List<ScanBoardRegionInfo> scanBdList = screenScanBdRegionDict[screenIndex].FindAll((ScanBoardRegionInfo info) =>
                    {
                        return temp.SenderIndex == info.SenderIndex && temp.PortIndex == info.PortIndex && temp.ConnectIndex == info.ConnectIndex;
                    });
                    if (scanBdList.Count > 1)
                    {
                        string scn;
                        if (!CustomTransform.GetLanguageString("Screen", S_HsLangTable, out scn))
                        {
                            scn = "屏";
                        }
                        ErrorMessage = scn;
                        if (!CustomTransform.GetLanguageString("AddrRepetitive", S_HsLangTable, out scn))
                        {
                            scn = "存在重复物理地址的接收卡!";
                        }
                        ErrorMessage = ErrorMessage + (screenIndex + 1).ToString() + scn + "(";
                        if (!CustomTransform.GetLanguageString("RepetitiveAddr", S_HsLangTable, out scn))
                        {
                            scn = "重复地址为：";
                        }
                        ErrorMessage = ErrorMessage + scn;
                        if (!CustomTransform.GetLanguageString("SenderIndex", S_HsLangTable, out scn))
                        {
                            scn = "发送卡序号";
                        }
                        ErrorMessage = ErrorMessage + scn + ":" + (scanBdList[0].SenderIndex + 1).ToString() + "，";
                        if (!CustomTransform.GetLanguageString("NetPortIndex", S_HsLangTable, out scn))
                        {
                            scn = "网口序号";
                        }
                        ErrorMessage = ErrorMessage + scn + ":" + (scanBdList[0].PortIndex + 1).ToString() + "，";
                        if (!CustomTransform.GetLanguageString("ScannerIndex", S_HsLangTable, out scn))
                        {
                            scn = "接收卡序号";
                        }
                        ErrorMessage =
                            ErrorMessage + scn + ":" + (scanBdList[0].ConnectIndex + 1).ToString() + ")";
                        return false;

                    }
                    else
                    {
                        // Boards are mapped only until a duplicate is found, and the method then
                        // returns at once, so on failure the mapping is partial.
                        ScreenScanBdMapping map = new ScreenScanBdMapping();
                        map.ScanBdRegionInfo = temp;
                        map.ScreenIndex = screenIndex;
                        screenScanBdMapping.Add(map);
                    }
                }
            }
            return true;
        }

        //检查屏间区域是否重叠
        private bool CheckAddrBetweenScreens(List<ScreenScanBdMapping> screenScanBdMapping, out string ErrorMessage)
        {
            // CheckSelfAddr has already rejected duplicates inside one screen, so any address
            // shared by more than one mapping here belongs to different screens. Each mapping is
            // compared with every other one, and the first shared sender/port/connect address is
            // reported together with all the screens that use it.
            ErrorMessage = string.Empty;
            for (int i = 0; i < screenScanBdMapping.Count; i++)
            {
                List<ScreenScanBdMapping> maps = screenScanBdMapping.FindAll((ScreenScanBdMapping map) =>
                {
                    return map.ScanBdRegionInfo.SenderIndex == screenScanBdMapping[i].ScanBdRegionInfo.SenderIndex
                        && map.ScanBdRegionInfo.PortIndex == screenScanBdMapping[i].ScanBdRegionInfo.PortIndex
                        && map.ScanBdRegionInfo.ConnectIndex == screenScanBdMapping[i].ScanBdRegionInfo.ConnectIndex;
                });

                if (maps.Count > 1)
                {
                    string scn = string.Empty;
                    if (!CustomTransform.GetLanguageString("Screen", S_HsLangTable, out scn))
                    {
                        scn = "屏";
                    }
                    // Joins 1-based screen numbers with an enumeration comma after the localized
                    // screen word; screens at indexes 0 and 2 sharing a board produce the numbers
                    // 1、3.
                    for (int j = 0; j < maps.Count; j++)
                    {
                        scn = scn + (maps[j].ScreenIndex + 1).ToString();
                        if (j < maps.Count - 1)
                        {
                            scn += "、";
                        }
                    }
                    ErrorMessage = scn;
                    if (!CustomTransform.GetLanguageString("AddrRepetitive", S_HsLangTable, out scn))
                    {
                        scn = "存在重复物理地址的接收卡!";
                    }
                    ErrorMessage = ErrorMessage + scn + "(";
                    if (!CustomTransform.GetLanguageString("RepetitiveAddr", S_HsLangTable, out scn))
                    {
                        scn = "重复地址为：";
                    }
                    ErrorMessage = ErrorMessage + scn;
                    // For the X180 AM335x model, only the receiving card number is listed.
                    if (this._modelId != NSCardType.TalreRex_X180_Sender_Of_AM335x.GetHashCode())
                    {
                        if (!CustomTransform.GetLanguageString("SenderIndex", S_HsLangTable, out scn))
                        {
                            scn = "发送卡序号";
                        }
                        ErrorMessage = ErrorMessage + scn + ":" + (maps[0].ScanBdRegionInfo.SenderIndex + 1).ToString() + ",";
                        if (!CustomTransform.GetLanguageString("NetPortIndex", S_HsLangTable, out scn))
                        {
                            scn = "网口序号";
                        }
                        ErrorMessage = ErrorMessage + scn + ":" + (maps[0].ScanBdRegionInfo.PortIndex + 1).ToString() + ",";
                    }

                    if (!CustomTransform.GetLanguageString("ScannerIndex", S_HsLangTable, out scn))
                    {
                        scn = "接收卡序号";
                    }
                    ErrorMessage =
                        ErrorMessage + scn + ":" + (maps[0].ScanBdRegionInfo.ConnectIndex + 1).ToString() + ")";
                    return false;
                }
            }
            return true;
        }

        //检查映射关系是否连续
        private bool CheckScannerNumber(List<ILEDDisplayInfo> screenList, Dictionary<int, List<ScanBoardRegionInfo>> screenScanBdRegionDict, List<ScreenPortAddrInfo> allScreenPortInfoList, out string ErrorMessage)
        {
            // For each aggregated sender/port entry, it requires that connect indexes 0 up to
            // LoadScannerCount minus 1 all exist on some board of some screen, searched through
            // each screen's indexer up to ScannerCount. A missing index 0 is reported as not
            // starting from 1; otherwise the first missing index is reported as a gap, shown
            // 1-based. Example: a load of 4 with boards at connect 0, 1 and 3 stops at 2 and
            // reports card 3.
            ErrorMessage = string.Empty;
            for (int i = 0; i < allScreenPortInfoList.Count; i++)
            {
                // Stays false when LoadScannerCount is 0, since the inner loop never runs, so such
                // a port is reported as not starting from 1.
                bool startFromZero = false;
                bool connectScannerContinuous = true;
                int loadContinuousScannerCount = 0;
                int count = allScreenPortInfoList[i].LoadScannerCount;
                for (int j = 0; j < count; j++)
                {
                    bool exist = false;
                    for (int k = 0; k < screenList.Count; k++)
                    {
                        int cnt = screenList[k].ScannerCount;
                        for (int l = 0; l < cnt; l++)
                        {
                            // Only one matching board is needed. The break leaves the board loop
                            // but not the screen loop, which does not change the result.
                            ScanBoardRegionInfo info = screenList[k][l];
                            if (info.SenderIndex == allScreenPortInfoList[i].SenderIndex &&
                                info.PortIndex == allScreenPortInfoList[i].PortIndex &&
                                info.ConnectIndex == j)
                            {
                                if (j == 0)
                                {
                                    startFromZero = true;
                                }
                                exist = true;
                                break;
                            }
                        }
                    }
                    // When index 0 is missing this records 0, but the start-from-one message below
                    // takes priority.
                    if (!exist)
                    {
                        connectScannerContinuous = false;
                        loadContinuousScannerCount = j;
                        break;
                    }
                }

                string result;
                if (!startFromZero)
                {
                    if (this._modelId == NSCardType.TalreRex_X180_Sender_Of_AM335x.GetHashCode())
                    {
                        if (!CustomTransform.GetLanguageString("StartFormOneInVirtualSender", S_HsLangTable, out result))
                        {
                            result = "接收卡序号必须从1开始！";
                        }
                    }
                    else if (!CustomTransform.GetLanguageString("StartFormOne", S_HsLangTable, out result))
                    {
                        result = "发送卡每个网口下的接收卡序号必须从1开始！";
                    }
                    string scn = string.Empty;
                    if (!CustomTransform.GetLanguageString("SenderIndex", S_HsLangTable, out scn))
                    {
                        scn = "发送卡序号";
                    }
                    string port = string.Empty;
                    if (!CustomTransform.GetLanguageString("NetPortIndex", S_HsLangTable, out port))
                    {
                        port = "网口序号";
                    }
                    ErrorMessage = result;
                    if (this._modelId != NSCardType.TalreRex_X180_Sender_Of_AM335x.GetHashCode())
                    {
                        ErrorMessage = ErrorMessage + "(" + scn +
                                       (allScreenPortInfoList[i].SenderIndex + 1).ToString() + "," + port + (allScreenPortInfoList[i].PortIndex + 1).ToString() + ")";
                    }
                    return false;
                }

                if (!connectScannerContinuous)
                {
                    if (!CustomTransform.GetLanguageString("MustBeContinuous", S_HsLangTable, out result))
                    {
                        result = "接收卡的序号必须是连续的!";
                    }
                    // ErrorMessage is still empty here, so the text starts with the continuity
                    // message.
                    ErrorMessage = ErrorMessage + result + "(";
                    if (!CustomTransform.GetLanguageString("NoExistScanner", S_HsLangTable, out result))
                    {
                        result = "错误：接收卡不存在,序号为:";
                    }
                    string scn = string.Empty;
                    if (!CustomTransform.GetLanguageString("SenderIndex", S_HsLangTable, out scn))
                    {
                        scn = "发送卡序号";
                    }
                    string port = string.Empty;
                    if (!CustomTransform.GetLanguageString("NetPortIndex", S_HsLangTable, out port))
                    {
                        port = "网口序号";
                    }
                    if (this._modelId != NSCardType.TalreRex_X180_Sender_Of_AM335x.GetHashCode())
                    {
                        ErrorMessage = ErrorMessage + result +
                                       (loadContinuousScannerCount + 1).ToString() + "," + scn + ":" +
                                       (allScreenPortInfoList[i].SenderIndex + 1).ToString() + "," + port + ":" +
                                       (allScreenPortInfoList[i].PortIndex + 1).ToString() + ")";
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + result + (loadContinuousScannerCount + 1).ToString() + ")";
                    }
                    return false;
                }
            }
            return true;
        }


        //检查屏信息的合法性
        private bool CheckScreenInfoValidate(List<ILEDDisplayInfo> screenList, List<SenderDVIRegionInfo> realDviRegionList, Dictionary<int, List<ScanBoardRegionInfo>> screenScanBdRegionDict, out string ErrorMessage)
        {
            // Runs the four checks in order and returns the first error. The order matters:
            // CheckSelfAddr fills the port totals and the screen-to-board mapping that
            // CheckAddrBetweenScreens and CheckScannerNumber read, so those two cannot run before
            // it.
            ErrorMessage = string.Empty;

            if (!CheckLoad(screenList, out ErrorMessage))
            {
                return false;
            }
            // New lists for each validation, so totals from an earlier send are never added twice.
            List<ScreenScanBdMapping> screenScanBdMapping = new List<ScreenScanBdMapping>();
            List<ScreenPortAddrInfo> allScreenPortInfoList = new List<ScreenPortAddrInfo>();

            if (!CheckSelfAddr(screenList, screenScanBdRegionDict, allScreenPortInfoList, screenScanBdMapping, out ErrorMessage))
            {
                return false;
            }

            if (!CheckAddrBetweenScreens(screenScanBdMapping, out ErrorMessage))
            {
                return false;
            }

            if (!CheckScannerNumber(screenList, screenScanBdRegionDict, allScreenPortInfoList, out ErrorMessage))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获得同步视频资源
        /// </summary>
        private void SetSendVideoSyncData(List<ILEDDisplayInfo> ledDisplayInfos)
        {
            // Builds per-sender sync data in _syncVideoData. For each UI screen i, it reads the
            // sync flag and total width and height from the control and takes the rectangle of
            // display i. For every sender feeding that display, it merges with whatever is already
            // stored for that sender: rectangles are unioned when the stored one has positive
            // size, the sync flag is ORed and total sizes take the maximum. The result is stored
            // under the sender and under each of its redundancy slaves.
            SyncVideoData svd = new SyncVideoData();

            // Maps a master sender to its distinct slaves. Entries where master equals slave are
            // skipped, and a repeated pair adds the slave only once.
            Dictionary<byte, List<byte>> MasterSenderIndex_SlaveSenderIndex = new Dictionary<byte, List<byte>>();
            if ((this._senderReduInfoList != null) && (this._senderReduInfoList.Count > 0))
            {
                foreach (SenderRedundancyInfo item in this._senderReduInfoList)
                {
                    if (item.MasterSenderIndex != item.SlaveSenderIndex)
                    {
                        if (MasterSenderIndex_SlaveSenderIndex.ContainsKey(item.MasterSenderIndex))
                        {
                            if (MasterSenderIndex_SlaveSenderIndex[item.MasterSenderIndex].Contains(item.SlaveSenderIndex) == false)
                            {
                                MasterSenderIndex_SlaveSenderIndex[item.MasterSenderIndex].Add(item.SlaveSenderIndex);
                            }
                        }
                        else
                        {
                            MasterSenderIndex_SlaveSenderIndex.Add(item.MasterSenderIndex, new List<byte>());
                            MasterSenderIndex_SlaveSenderIndex[item.MasterSenderIndex].Add(item.SlaveSenderIndex);
                        }
                    }
                }
            }

            // Driven by the control count: controls beyond the display count still have their sync
            // info read, but nothing is stored for them.
            for (int i = 0; i < this._ledScreenList.Count; i++)
            {
                bool isSync = false;
                int totalScreenWidth = 0;
                int totalScreenHeight = 0;
                _ledScreenList[i].ReadSyncDataInfo(out isSync, out totalScreenWidth, out totalScreenHeight);
                svd.IsSync = isSync;
                svd.TotalScreenWidth = totalScreenWidth;
                svd.TotalScreenHeight = totalScreenHeight;

                if (i < ledDisplayInfos.Count)
                {
                    List<ScreenSenderAddrInfo> list;
                    ledDisplayInfos[i].GetScreenSenderAddrInfo(out list);
                    // Example: a 1920x1080 display at (0,0) and another at (1920,0) on the same
                    // sender end with a stored rectangle of (0,0,3840,1080).
                    svd.RectSender = new Rectangle(ledDisplayInfos[i].GetScreenPosition(), ledDisplayInfos[i].GetScreenSize());
                    if (list != null)
                    {
                        foreach (var addrInfo in list)
                        {
                            // The same local value carries its unioned rectangle on to the next
                            // sender of this display, so senders later in the list also include
                            // the earlier senders' stored areas.
                            svd.senderIndex = addrInfo.SenderIndex;
                            // 某屏点亮位置范围
                            if (this.SyncVideoData.ContainsKey(addrInfo.SenderIndex))
                            {
                                // Stored rectangles with zero width or height are skipped, because
                                // unioning with an empty rectangle at the origin would stretch the
                                // result to (0,0).
                                if (this.SyncVideoData[addrInfo.SenderIndex].RectSender.Width > 0)
                                {
                                    if (this.SyncVideoData[addrInfo.SenderIndex].RectSender.Height > 0)
                                    {
                                        svd.RectSender = Rectangle.Union(svd.RectSender,
                                       this.SyncVideoData[addrInfo.SenderIndex].RectSender);

                                    }
                                }
                                // 是否有同步视频处理盒
                                svd.IsSync = svd.IsSync || this.SyncVideoData[addrInfo.SenderIndex].IsSync;
                                // 总屏的宽高
                                svd.TotalScreenWidth = Math.Max(this.SyncVideoData[addrInfo.SenderIndex].
                                    TotalScreenWidth, svd.TotalScreenWidth);
                                // Totals keep the larger of the stored and the new value, so one
                                // sender shared by screens reports the biggest total size.
                                svd.TotalScreenHeight = Math.Max(this.SyncVideoData[addrInfo.SenderIndex].TotalScreenHeight, svd.TotalScreenHeight);
                            }
                            // Overwrites the sender's entry with the merged value.
                            this.SyncVideoData[addrInfo.SenderIndex] = svd;

                            // Slaves get the same data with senderIndex set to the slave, so the
                            // later sync write reaches them too.
                            if (MasterSenderIndex_SlaveSenderIndex.ContainsKey(addrInfo.SenderIndex))
                            {
                                foreach (var slaveAddr in MasterSenderIndex_SlaveSenderIndex[addrInfo.SenderIndex])
                                {
                                    svd.senderIndex = slaveAddr;
                                    this.SyncVideoData[slaveAddr] = svd;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置发送卡信息到硬件
        /// </summary>
        private Nova.Lct.Framework.Common.ResultData SendScreenInfoToHW()
        {
            // Runs on the Start task. It validates through SendScreenInfoToHWAux and checks that
            // every sender referenced by a scan board exists on the port. It then settles the DVI
            // regions, asking the user when none fall inside the display, flags each output port
            // as master and returns the result of ScreenCofigAccessorNew. Each failure returns a
            // Failed ResultData without sending anything further, and writes already made, such as
            // earlier master flags, are not undone.
            SystemLogCtrl.Info("SendScreenInfoToHW开始");
            Dictionary<byte, SyncVideoData> isSupportSyncs;
            List<SenderDVIRegionInfo> dviRegionList;
            List<SenderDVIRegionInfo> realDviRegionList;//所有发送卡映射最小矩形信息集合
            List<SenderPortRegionInfo> portRegionList;
            List<ScanBoardRegionInfo> scanBdRegionList;
            if (!this.SendScreenInfoToHWAux(out isSupportSyncs, out dviRegionList, out realDviRegionList, out portRegionList, out scanBdRegionList))
            {
                SystemLogCtrl.Info("SendScreenInfoToHW失败");
                return new Nova.Lct.Framework.Common.ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = "SendScreenInfoToHWAux" + ReplyPackageResult.Failed.ToString() };
            }

            // The loop variable indexes scan-board regions, not screens. A sender index must be
            // below the port's EquipTypeCount: with 2 senders, indexes 0 and 1 pass and index 2 is
            // reported as sender 3. A port missing from EquipmentTable fails on the first region.
            for (int screenIndex = 0; screenIndex < scanBdRegionList.Count; screenIndex++)
            {
                if (!_serverProxy.EquipmentTable.ContainsKey(_commPort) || scanBdRegionList[screenIndex].SenderIndex > this._serverProxy.EquipmentTable[_commPort].EquipTypeCount - 1)
                {
                    string sendError = string.Empty;
                    if (!CustomTransform.GetLanguageString("SenderNotExist", S_HsLangTable, out sendError))
                    {
                        sendError = "发送卡没有连接或发送卡故障：发送卡序号为 ";
                    }
                    sendError += (scanBdRegionList[screenIndex].SenderIndex + 1).ToString();
                    SystemLogCtrl.Info("SendScreenInfoToHW：" + sendError);
                    _showCustomMessage(this._parentForm, sendError, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return new Nova.Lct.Framework.Common.ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = "SendScreenInfoToHW" + ReplyPackageResult.Failed.ToString() };
                }
            }

            // An empty real region list means no sender maps into the current graphics output. The
            // user may still continue, and the graphics resolution is appended to the question for
            // context.
            if (realDviRegionList == null || realDviRegionList.Count == 0)
            {
                string msg;
                if (!CustomTransform.GetLanguageString("OutOfAange", S_HsLangTable, out msg))
                {
                    msg = "发送卡的映射区域不在当前显示屏的范围，请确认是否继续发送？";
                }
                msg = msg + "\r\n";
                string lang = string.Empty;
                if (!CustomTransform.GetLanguageString("CurrentGraphicInfo", S_HsLangTable, out lang))
                {
                    lang = "当前显示器分辨率为：";
                }
                lang = "(" + lang + _graphicsDviInf.GraphicsWidth.ToString() + "px × " + _graphicsDviInf.GraphicsHeight.ToString() + "px)";
                msg = msg + lang;
                SystemLogCtrl.Info("SendScreenInfoToHW：" + msg);
                DialogResult dr = _showCustomMessage(this._parentForm, msg, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question);
                if (dr != DialogResult.Yes)
                {
                    return new Nova.Lct.Framework.Common.ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = "SendScreenInfoToHW" + ReplyPackageResult.Failed.ToString() };
                }
                // On Yes, the empty real list replaces the DVI regions.
                dviRegionList = realDviRegionList;
            }
            else if (isSupportSyncs != null && isSupportSyncs.Count > 0)
            {
                // Sync-capable senders take their DVI region from the two-output calculator call
                // instead. Only entries already present in dviRegionList are replaced, matched on
                // the sync data's senderIndex.
                SystemLogCtrl.Info("SendScreenInfoToHW：isSupportSyncs != null && isSupportSyncs.Count > 0");

                List<SenderDVIRegionInfo> senderDviRegions, senderDviRealRects;
                this._ledDisplayCaculator.GetSenderAllRegionInfo(this._oldDisplayList, out senderDviRegions, out senderDviRealRects);
                foreach (byte sender in isSupportSyncs.Keys)
                {
                    SenderDVIRegionInfo dviRegion = senderDviRegions.Find((SenderDVIRegionInfo a) =>
                    {
                        return a.SenderIndex == isSupportSyncs[sender].senderIndex;
                    });

                    int idx = dviRegionList.FindIndex((SenderDVIRegionInfo a) =>
                    {
                        return a.SenderIndex == isSupportSyncs[sender].senderIndex;
                    });
                    if (idx >= 0)
                    {
                        dviRegionList[idx] = dviRegion;
                    }
                }
                realDviRegionList = dviRegionList;
            }

            // The port count comes from the model id, cast through byte, and may be changed by the
            // sender's LoadSelect.
            int PortNumber = (byte)CustomTransform.GetPortNumber(this._modelId);
            if (this._senderProp != null)
            {
                PortNumber = CustomTransform.UpdatePortCount(PortNumber, CustomTransform.ModelIdToNSCarType(this._modelId), _senderProp.LoadSelect); 
            }
            // Each port's master flag is written with sender index 255 by SendMasterPortFlag; the
            // first failed port aborts the send.
            for (int i = 0; i < PortNumber; i++)
            {
                if (!SendMasterPortFlag(i, true))
                {
                    SystemLogCtrl.Info("SendScreenInfoToHW：!SendMasterPortFlag(i, true)");
                    return new Nova.Lct.Framework.Common.ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = "SendScreenInfoToHW" + ReplyPackageResult.Failed.ToString() };
                }
            }

            // For this module id, a single byte 0x01 is written to one register on sender index
            // 255 before the configuration is sent.
            if (CloudServerManager.CurCare._moduleID == 32065)
            {
                int regId = 0x02000125;
                if (!CommonMarsTransportOperate.CommonSendCommand(this._serverProxy, this._commPort, DeviceTypes.ScanCard,
                                       new ScanBoardPosition() { SenderIndex = 255, PortIndex = 0, ScanBdIndex = 0 }, regId,
                                       "SpecialDeviceSendMessage20220516_S1", new byte[] { 0x01 }))
                {
                    SystemLogCtrl.Info("SendScreenInfoToHW：!SendMasterPortFlag(i, true)");
                    return new Nova.Lct.Framework.Common.ResultData() { ReplyPackageResult = ReplyPackageResult.Failed, ResultMsg = "SendScreenInfoToHW" + ReplyPackageResult.Failed.ToString() };
                }
            }

            // 3D up-down video sources turn on the 1600-height option; every other source leaves
            // it off.
            ScreenCofigAccessorNew screenCofigAccessor = new ScreenCofigAccessorNew(this._serverProxy, this._senderProp, this._graphicsDviInf, this._commPort)
            {
                IsSend3D1600Height = this._videotype3D1600 == VideoSourceType.UpDownType
            };
            // The accessor's ResultData is returned as it is.
            return screenCofigAccessor.SendScreenInfoToHW(this._oldDisplayList, this._senderReduInfoList);
        }

        /// <summary>
        /// 设置所有屏中发送卡最大的宽高
        /// </summary>
        internal bool SetScreenALLWidth()
        {
            // For each sender index, finds the largest right edge (X plus width) and bottom edge
            // (Y plus height) over all screens in LedDisplayList that use that sender. It then
            // writes those two values to the sender's video enclosing register. It stops at the
            // first failed write and returns false; senders written before that keep their new
            // values.
            List<ScreenMaxInfo> screenMaxInfos = new List<ScreenMaxInfo>();
            foreach (ILEDDisplayInfo screen in _ledDisplayList)
            {
                ushort screenX = 0;
                ushort screenY = 0;

                // Only standard and complex displays supply a position; any other type is treated
                // as starting at (0,0).
                if (screen is StandardLEDDisplayInfo)
                {
                    StandardLEDDisplayInfo ssc = screen as StandardLEDDisplayInfo;
                    screenX = ssc.X;
                    screenY = ssc.Y;
                }
                else if (screen is ComplexLEDDisplayInfo)
                {
                    // Casting to ushort in the default unchecked context wraps negative or
                    // above-65535 coordinates.
                    Point showLocation = (screen as ComplexLEDDisplayInfo).GetScreenPosition();
                    screenX = (ushort)(showLocation.X);
                    screenY = (ushort)(showLocation.Y);
                }
                Size screenSize = screen.GetScreenSize();

                List<ScreenSenderAddrInfo> screenInfoList = new List<ScreenSenderAddrInfo>();
                screen.GetScreenSenderAddrInfo(out screenInfoList);
                if (screenInfoList != null && screenInfoList.Count > 0)
                {
                    // Grouping means a sender listed several times for one screen is counted once
                    // for that screen.
                    IEnumerable<IGrouping<byte, ScreenSenderAddrInfo>> sinI = screenInfoList.GroupBy(a => a.SenderIndex);

                    foreach (IGrouping<byte, ScreenSenderAddrInfo> findSifIGrouping in sinI)
                    {
                        byte senderindex = findSifIGrouping.Key;
                        ScreenMaxInfo sinfo = screenMaxInfos.Find(c => c.Senderindex == senderindex);
                        if (sinfo == null)
                        {
                            sinfo = new ScreenMaxInfo { ScreenX = (ushort)(screenSize.Width + screenX), ScreenY = (ushort)(screenSize.Height + screenY), Senderindex = senderindex };
                            screenMaxInfos.Add(sinfo);
                        }
                        else
                        {
                            // Example: sender 0 used by a 1920-wide screen at X 0 and a 1920-wide
                            // screen at X 1920 ends with ScreenX 3840.
                            if (sinfo.ScreenX < (ushort)(screenSize.Width + screenX))
                            {
                                sinfo.ScreenX = (ushort)(screenSize.Width + screenX);
                            }
                            if (sinfo.ScreenY < (ushort)(screenSize.Height + screenY))
                            {
                                sinfo.ScreenY = (ushort)(screenSize.Height + screenY);
                            }
                        }
                    }
                }

            }

            foreach (ScreenMaxInfo item in screenMaxInfos)
            {
                // The buffer size comes from AddressMapping; only its first four bytes are filled
                // and the rest stay zero.
                byte[] dataValue = new byte[AddressMapping.SenderVideoEnclosingAddrOccupancy];
                // Little-endian 16-bit values: ScreenX 3840 gives 3840 % 256 = 0 and 3840 / 256 =
                // 15, so the bytes are 0x00 and 0x0F.
                dataValue[0] = (byte)(item.ScreenX % 256);
                dataValue[1] = (byte)(item.ScreenX / 256);
                dataValue[2] = (byte)(item.ScreenY % 256);
                dataValue[3] = (byte)(item.ScreenY / 256);
                if (!CommonMarsTransportOperate.CommonSendCommand(this._serverProxy, this._selectedPortName, DeviceTypes.ScanCard,
                    new ScanBoardPosition() { SenderIndex = item.Senderindex, PortIndex = 0, ScanBdIndex = 0 }, (int)AddressMapping.SenderVideoEnclosingAddr,
                    "SetSenderVideoEnclosingMode", dataValue))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 设置冗余信息到发送卡
        /// </summary>
        internal bool SetReduInfos()
        {
            // The redundancy write is skipped for the X180 AM335x model and when there are no
            // redundancy entries. Otherwise redundancy info is written with ReduCofigAccessor, and
            // then, for sync-capable models, the sync data is written as well.
            if (this._modelId != NSCardType.TalreRex_X180_Sender_Of_AM335x.GetHashCode())
            {
                if (this._senderReduInfoList != null && (this._senderReduInfoList.Count > 0))
                {
                    bool success = true;

                    // The feature check uses the first entry of LedDisplayList, which must
                    // therefore exist.
                    bool isSupportRedVerSync = FunctionListAccessor.IsSenderFunctionSupport(SenderFunctionListEnum.RedundancyVerSync, this._selectedPortName, this._ledDisplayList[0]);
                    ReduCofigAccessor reduAccessor = new ReduCofigAccessor(this._serverProxy, this._selectedPortName, isSupportRedVerSync, true);

                    // Success is set only inside the callback; if the accessor never calls it,
                    // success keeps its initial true.
                    reduAccessor.SendReduInfo(this._senderReduInfoList, (res) => { success = (res == WriteConfigRes.SUCCESS); });
                    if (!success)
                    {
                        return false;
                    }
                }
            }

            // Sync support is decided here by parsing the model id's text into NSCardType, while
            // the send path uses ModelIdToNSCarType.
            if (CustomTransform.IsSupportSync(CommonHelper.GetEnum<NSCardType>(this._modelId.ToString())))
            {
                if (!SendVideoSyncData())
                {
                    return false;
                }
            }

            return true;
        }
        

        /// <summary>
        /// 发送同步视频资源
        /// </summary>
        private bool SendVideoSyncData()
        {
            // Having nothing to write counts as success.
            if (this._syncVideoData == null || this._syncVideoData.Count == 0)
            {
                return true;
            }
            // Every stored entry is written, including ones whose sync flag is off, so those
            // senders receive a disabled flag.
            foreach (KeyValuePair<byte, SyncVideoData> item in this._syncVideoData)
            {
                // Layout: byte 0 is the sync flag, bytes 1-2 the total width and bytes 3-4 the
                // total height, each little-endian. Example: a width of 1920 gives 0x80, 0x07.
                byte[] data = new byte[5];
                if (item.Value.IsSync)
                {
                    data[0] = 0x01;
                }
                else
                {
                    data[0] = 0x00;
                }

                data[1] = (byte)(item.Value.TotalScreenWidth);
                data[2] = (byte)(item.Value.TotalScreenWidth >> 8);
                data[3] = (byte)(item.Value.TotalScreenHeight);
                data[4] = (byte)(item.Value.TotalScreenHeight >> 8);
                // Addressed by the value's senderIndex field; the first failed write stops the
                // loop.
                if (!CommonMarsTransportOperate.CommonSendCommand(this._serverProxy, this._selectedPortName, DeviceTypes.ScanCard,
                      new ScanBoardPosition() { SenderIndex = item.Value.senderIndex, PortIndex = 0, ScanBdIndex = 0 }, 
                      (int)AddressMapping.Sender_EnableSyncAndTotalDataAddr,
                      "SendVideoSyncData", data))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the master or slave marker to the register that TGProtocolParser gives for
        /// portIndex. addr is passed as the sender index, and the caller here relies on its default
        /// of 255.
        /// </summary>
        private bool SendMasterPortFlag(int portIndex, bool isMaster, byte addr = 255)
        {
            bool res = (CommonMarsTransportOperate.CommonSendCommand(this._serverProxy, this._commPort, DeviceTypes.ScanCard,
                                   new ScanBoardPosition() { SenderIndex = addr, PortIndex = 0, ScanBdIndex = 0 }, (int)TGProtocolParser.GetMasterAddr(portIndex),
                                   "SendMasterPortFlag", TGProtocolParser.GetMasterOrSlaveBytes(isMaster)));
            // The delay runs after every write, failed or not, before the result is returned.
            CustomTransform.Delay(10, 1);
            return res;
        }

        /// <summary>
        /// Starts empty and is replaced by the constructor argument.
        /// </summary>
        protected string _commPort = string.Empty;
        /// <summary>
        /// Empty until SelectedPortName is assigned.
        /// </summary>
        private string _selectedPortName = string.Empty;
        /// <summary>
        /// Prefix for the default ResultData message.
        /// </summary>
        private const string _tag = "SendScreenParameters";

        private Action _onScreenInfoChangedAux;
        private int _modelId;
        /// <summary>
        /// Not created here; it must be assigned through SyncVideoData before sending, because
        /// SendScreenInfoToHWAux clears it.
        /// </summary>
        private Dictionary<byte, SyncVideoData> _syncVideoData;
        private List<ILEDDisplayInfo> _oldDisplayList;
        private List<ILEDDisplayInfo> _ledDisplayList;
        private HardwareDistributionCaculator _ledDisplayCaculator;
        private GraphicsDVIPortInfo _graphicsDviInf;
        private List<UC_LEDScreen> _ledScreenList;
        private List<SenderRedundancyInfo> _senderReduInfoList;
        private VideoSourceType _videotype3D1600;
        private SenderProperty _senderProp;
        private Func<Form, string, string, MessageBoxButtons, MessageBoxIconType, DialogResult> _showCustomMessage;
        private Form _parentForm;
    }
}
