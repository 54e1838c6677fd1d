using System;
using System.Collections.Generic;
using System.Threading;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 监控线程：按周期(或手动)逐个通讯口读所有接收卡的监控数据(ReaderScannerDataHelper，每个发送卡网口一个线程，
    /// 同一网口上的卡依次读)，读完一个口、全部口时通知；可暂停、恢复
    /// </summary>
    public class HWStatusMonitor : IDisposable
    {
        /// <summary>
        /// 读一张接收卡时第一个请求(读接收卡参数)的Tag，每张卡的开始/结束通知都带它
        /// </summary>
        public static readonly string READHWSTATUSTAG = "ReadScaner_ScannerParamater";
        /// <summary>
        /// 回读设置的返回值数量(与ReaderScannerDataHelper的缺省值相同)
        /// </summary>
        private const int POWERBACKNUMBER = 2;

        private ILCTServerBaseProxy _serverProxy;
        private Thread _refreshThread = null;
        private AutoResetEvent _refreshEvent = new AutoResetEvent(false);
        private ManualResetEvent _resumeEvent = new ManualResetEvent(true);
        private volatile bool _isDisposed = false;
        private volatile bool _isPaused = false;

        public event BeginReadSBMonitorInfoEventHandler BeginReadSBMonitorInfoEvent;
        public event CompleteReadSBMonitorInfoEventHandler CompleteReadSBMonitorInfoEvent;
        public event BeginRefreshOneCommPortEventHandler BeginRefreshOneCommPortEvent;
        public event CompleteRefreshOneCommPortEventHandler CompleteRefreshOneCommPortEvent;
        public event BeginRefreshAllCommPortEventHandler BeginRefreshAllCommPortStatusEvent;
        public event CompleteRefreshAllCommPortEventHandler CompleteRefreshAllCommPortEvent;
        public event EventHandler RefreshThreadIsPauseEvent;
        public event EventHandler RefreshThreadIsResumeEvent;

        /// <summary>
        /// 是否周期监控(否则只在手动刷新时读)
        /// </summary>
        public bool IsCycleMonitor { get; set; }
        /// <summary>
        /// 监控周期(ms)
        /// </summary>
        public int MonitorCycle { get; set; }
        /// <summary>
        /// 读卡失败重试次数
        /// </summary>
        public int ReadFailedRetryTimes { get; set; }
        /// <summary>
        /// 各通讯口的显示屏信息，下次刷新起生效
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> LedDisplayInfoDic { get; set; }
        /// <summary>
        /// 各通讯口的发送卡主备信息，下次刷新起生效
        /// </summary>
        public Dictionary<string, List<SenderRedundancyInfo>> CurSenderRedundancyDic { get; set; }

        public HWStatusMonitor(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ILEDDisplayInfo>> ledDisplayInfoDic,
            Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic)
        {
            _serverProxy = serverProxy;
            LedDisplayInfoDic = ledDisplayInfoDic;
            CurSenderRedundancyDic = senderRedundancyDic;
            IsCycleMonitor = true;
            MonitorCycle = 60000;
        }

        /// <summary>
        /// 开启监控线程，开启后立即读一次
        /// </summary>
        public void Initialize()
        {
            if (ReaderScannerDataHelper.AllScannerMonitorDataDic == null)
            {
                ReaderScannerDataHelper.AllScannerMonitorDataDic = new System.Collections.Concurrent.ConcurrentDictionary<string, System.Collections.Concurrent.ConcurrentDictionary<string, ScannerMonitorData>>();
            }
            _refreshThread = new Thread(RefreshThread);
            _refreshThread.IsBackground = true;
            _refreshThread.Start();
        }

        public void ManualRefreshStatus()
        {
            _refreshEvent.Set();
        }

        public void PauseRefreshThread()
        {
            _isPaused = true;
            _resumeEvent.Reset();
        }

        public void ResumeRefreshThead()
        {
            _isPaused = false;
            _resumeEvent.Set();
        }

        public string GetMonitorDataDicKey(byte senderIndex, byte portIndex, ushort connectIndex)
        {
            return senderIndex.ToString() + '-' + portIndex.ToString() + '-' + connectIndex.ToString();
        }

        public void Dispose()
        {
            _isDisposed = true;
            _resumeEvent.Set();
            _refreshEvent.Set();
            if (_refreshThread != null && _refreshThread != Thread.CurrentThread)
            {
                _refreshThread.Join(1000);
            }
        }

        private void RefreshThread()
        {
            bool isFirst = true;
            while (!_isDisposed)
            {
                if (!isFirst)
                {
                    _refreshEvent.WaitOne(IsCycleMonitor ? MonitorCycle : Timeout.Infinite);
                }
                isFirst = false;
                WaitIfPaused();
                if (!_isDisposed)
                {
                    RefreshAllCommPort();
                }
            }
        }

        private void WaitIfPaused()
        {
            if (!_isPaused || _isDisposed)
            {
                return;
            }
            if (RefreshThreadIsPauseEvent != null)
            {
                RefreshThreadIsPauseEvent(this, EventArgs.Empty);
            }
            _resumeEvent.WaitOne();
            if (!_isDisposed && RefreshThreadIsResumeEvent != null)
            {
                RefreshThreadIsResumeEvent(this, EventArgs.Empty);
            }
        }

        private void RefreshAllCommPort()
        {
            Dictionary<string, List<ILEDDisplayInfo>> ledDic = LedDisplayInfoDic;
            Dictionary<string, ReadOneCommPortStatusResInfo> resDic = new Dictionary<string, ReadOneCommPortStatusResInfo>();
            Dictionary<string, Dictionary<string, ScannerMonitorData>> dataDicDic = new Dictionary<string, Dictionary<string, ScannerMonitorData>>();
            if (BeginRefreshAllCommPortStatusEvent != null)
            {
                BeginRefreshAllCommPortStatusEvent(this, EventArgs.Empty);
            }
            if (ledDic != null)
            {
                foreach (string commPort in ledDic.Keys)
                {
                    WaitIfPaused();
                    if (_isDisposed)
                    {
                        return;
                    }
                    if (BeginRefreshOneCommPortEvent != null)
                    {
                        BeginRefreshOneCommPortEvent(this, new BeginRefreshOneCommPortEventArgs(commPort));
                    }
                    Dictionary<string, ScannerMonitorData> dataDic = RefreshOneCommPort(commPort, ledDic[commPort]);
                    ReadOneCommPortStatusResInfo resInfo = new ReadOneCommPortStatusResInfo();
                    resInfo.IsReadStatusSuccess = true;
                    resDic[commPort] = resInfo;
                    dataDicDic[commPort] = dataDic;
                    if (CompleteRefreshOneCommPortEvent != null)
                    {
                        CompleteRefreshOneCommPortEvent(this, new CompleteRefreshOneCommPortEventArgs(commPort, resInfo, dataDic));
                    }
                }
            }
            if (CompleteRefreshAllCommPortEvent != null)
            {
                CompleteRefreshAllCommPortEvent(this, new CompleteRefreshAllCommPortEventArgs(resDic, dataDicDic));
            }
        }

        /// <summary>
        /// 读一个口上所有屏的接收卡：同一发送卡网口的卡在一个线程里依次读，各网口并行，全部读完后返回该口的监控数据
        /// </summary>
        private Dictionary<string, ScannerMonitorData> RefreshOneCommPort(string commPort, List<ILEDDisplayInfo> ledList)
        {
            Dictionary<string, List<KeyValuePair<int, ScanBoardRegionInfo>>> chainDic = new Dictionary<string, List<KeyValuePair<int, ScanBoardRegionInfo>>>();
            int cardCount = 0;
            for (int screen = 0; ledList != null && screen < ledList.Count; screen++)
            {
                for (int t = 0; ledList[screen] != null && t < ledList[screen].ScannerCount; t++)
                {
                    ScanBoardRegionInfo region = ledList[screen][t];
                    if (region == null || region.SenderIndex == byte.MaxValue)
                    {
                        continue;
                    }
                    string chainKey = ReaderScannerDataHelper.GetRedundancyAddStr(region.SenderIndex, region.PortIndex);
                    if (!chainDic.ContainsKey(chainKey))
                    {
                        chainDic.Add(chainKey, new List<KeyValuePair<int, ScanBoardRegionInfo>>());
                    }
                    chainDic[chainKey].Add(new KeyValuePair<int, ScanBoardRegionInfo>(screen, region));
                    cardCount++;
                }
            }

            Dictionary<string, Dictionary<string, SenderRedundancyInfo>> redundancyDic = GetRedundancyDic();
            MutipleThreadResetEvent resetEvent = new MutipleThreadResetEvent(cardCount);
            foreach (List<KeyValuePair<int, ScanBoardRegionInfo>> chain in chainDic.Values)
            {
                List<KeyValuePair<int, ScanBoardRegionInfo>> cards = chain;
                new Thread(() =>
                {
                    foreach (KeyValuePair<int, ScanBoardRegionInfo> card in cards)
                    {
                        ReaderScannerDataHelper helper = new ReaderScannerDataHelper();
                        helper.threadResetEvent = resetEvent;
                        helper.BeginReadSBMonitorInfoEvent += Helper_BeginReadSBMonitorInfoEvent;
                        helper.CompleteReadSBMonitorInfoEvent += Helper_CompleteReadSBMonitorInfoEvent;
                        helper.ReaderOneScannerMonitorDataMain(_serverProxy, commPort, ReadStatusAddrType.NormalAddr, redundancyDic,
                            card.Key, card.Value, ReadFailedRetryTimes, POWERBACKNUMBER, true);
                        helper.Dispose();
                    }
                }) { IsBackground = true }.Start();
            }
            resetEvent.WaitAll();

            Dictionary<string, ScannerMonitorData> dataDic = new Dictionary<string, ScannerMonitorData>();
            System.Collections.Concurrent.ConcurrentDictionary<string, ScannerMonitorData> portDic;
            if (ReaderScannerDataHelper.AllScannerMonitorDataDic.TryGetValue(commPort, out portDic) && portDic != null)
            {
                foreach (KeyValuePair<string, ScannerMonitorData> pair in portDic)
                {
                    dataDic[pair.Key] = pair.Value;
                }
            }
            return dataDic;
        }

        /// <summary>
        /// 主备信息按口、主发送卡"发送卡-网口"为键，供读卡失败时改读备份路径
        /// </summary>
        private Dictionary<string, Dictionary<string, SenderRedundancyInfo>> GetRedundancyDic()
        {
            Dictionary<string, Dictionary<string, SenderRedundancyInfo>> dic = new Dictionary<string, Dictionary<string, SenderRedundancyInfo>>();
            Dictionary<string, List<SenderRedundancyInfo>> srcDic = CurSenderRedundancyDic;
            if (srcDic == null)
            {
                return dic;
            }
            foreach (string commPort in srcDic.Keys)
            {
                dic[commPort] = new Dictionary<string, SenderRedundancyInfo>();
                foreach (SenderRedundancyInfo info in srcDic[commPort] ?? new List<SenderRedundancyInfo>())
                {
                    dic[commPort][ReaderScannerDataHelper.GetRedundancyAddStr(info.MasterSenderIndex, info.MasterPortIndex)] = info;
                }
            }
            return dic;
        }

        private void Helper_BeginReadSBMonitorInfoEvent(object sender, BeginPackageRequestEventArgs e)
        {
            if (e != null && BeginReadSBMonitorInfoEvent != null)
            {
                BeginReadSBMonitorInfoEvent(this, e);
            }
        }

        private void Helper_CompleteReadSBMonitorInfoEvent(object sender, CompletePackageRequestEventArgs e)
        {
            if (e != null && CompleteReadSBMonitorInfoEvent != null)
            {
                CompleteReadSBMonitorInfoEvent(this, e);
            }
        }
    }
}
