using System;
using System.Collections.Generic;
using System.Drawing;
using Newtonsoft.Json;
using Nova.Monitoring.Common;
using Nova.Monitoring.MarsDataAcquisition;
using Nova.Xml.Serialization;
using Nova.Monitoring.MarsMonitorDataReader;
using Nova.Monitoring.MarsMonitorDataReader.HWMonitorDataReaderCmd;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor;

namespace Nova.Monitoring.ColudSupport
{
    /// <summary>
    /// Mars硬件监控数据读取器 (written for the build: the tree does not hold this class; only the
    /// members that 391's PhysicalScreenDataReader and 157's commands use). It stands in 157
    /// because the commands that act on it (BaseCmd, CmdHandler.OnCmd) are internal there.
    /// Start registers its cache proxy with the message server and reads each controller port's
    /// screens and redundancy from the sending cards (025's AllCOMHWBaseInfoAccessor); a command
    /// text (CommandTextParser's JSON) goes through CmdHandler to the M3_* method of its type.
    /// A screen's SN is its port's first sender SN, "-" and its index on the port in two hex
    /// digits, as 320's ConstructPhysicalDisplaynInfo names it.
    /// </summary>
    public class MarsHWMonitorDataReader
    {
        protected readonly object lockSmartBright = new object();
        protected List<SupperDisplay> _supportList = new List<SupperDisplay>();
        protected SyveTra.GigabitSystem.HWConfigAccessor.SmartBright _smartBright;
        protected SmartLightAccessor _smartLightAccessor;
        private AllCOMHWBaseInfo _allComHWInfo = new AllCOMHWBaseInfo();
        private readonly LCTServerCacheProxy _serverProxy = new LCTServerCacheProxy();

        public event EventHandler HWInfoRefreshed;
        public event EventHandler<Dictionary<string, string>> DicScreenSn_PhysicalScreenSNChangedEvent;
        public event UpdateCfgFileResEventHandler NotifyUpdateCfgFileResEvent;
        public event ScreenSwitchEventHandler ScreenSwitchEvent;

        public MarsHWMonitorDataReader()
        {
            _smartLightAccessor = new SmartLightAccessor(_serverProxy);
            _smartBright = new SyveTra.GigabitSystem.HWConfigAccessor.SmartBright(_serverProxy, _allComHWInfo, _supportList);
        }

        /// <summary>
        /// 服务代理（消息服务客户端）
        /// </summary>
        public LCTServerCacheProxy ServerProxy
        {
            get { return _serverProxy; }
        }

        /// <summary>
        /// 各串口的首个发送卡SN：&lt;commport,sn&gt;
        /// </summary>
        public SerializableDictionary<string, string> CommSNList { get; private set; } = new SerializableDictionary<string, string>();

        public bool IsMonitorDataSendStopped { get; private set; }

        public bool IsMonitorStopped { get; private set; }

        public bool IsDemoMode { get; private set; }

        /// <summary>
        /// 启动：向消息服务注册并读取硬件信息
        /// </summary>
        public void Start()
        {
            _serverProxy.Initalize();
            _serverProxy.EquipmentChangeEvent += (s, e) => RefreshHWInfo();
            SystemLogCtrl.Info(GetType().Name + " started, registered=" + _serverProxy.IsRegisted);
            RefreshHWInfo();
        }

        public void Stop()
        {
            _serverProxy.Terminate();
        }

        /// <summary>
        /// 收到命令文本：排入命令处理器
        /// </summary>
        public void ReceiveCmdText(string cmdText)
        {
            CmdHandler.Instance().OnCmd(cmdText, this);
        }

        /// <summary>
        /// 重新读取所有串口的屏体与冗余信息（监控暂停时不读）
        /// </summary>
        public void RefreshHWInfo()
        {
            if (IsMonitorStopped)
            {
                return;
            }
            var res = new AllCOMHWBaseInfoAccessor(_serverProxy).ReadAllComHWBaseInfo((p, t) =>
            {
                _allComHWInfo = p.AllInfo ?? new AllCOMHWBaseInfo();
                var snList = new SerializableDictionary<string, string>();
                foreach (var item in _allComHWInfo.AllInfoDict)
                {
                    snList[item.Key] = item.Value.FirstSenderSN;
                }
                CommSNList = snList;
                SystemLogCtrl.Info("MarsHWMonitorDataReader: read " + snList.Count + " port(s)");
                if (HWInfoRefreshed != null)
                {
                    HWInfoRefreshed(this, EventArgs.Empty);
                }
            }, null);
            SystemLogCtrl.Info("MarsHWMonitorDataReader: read hardware info: " + res);
        }

        protected Dictionary<string, List<ILEDDisplayInfo>> GetAllCommPortLedDisplay()
        {
            var res = new Dictionary<string, List<ILEDDisplayInfo>>();
            foreach (var item in _allComHWInfo.AllInfoDict)
            {
                res.Add(item.Key, item.Value.LEDDisplayInfoList ?? new List<ILEDDisplayInfo>());
            }
            return res;
        }

        protected Dictionary<string, List<SenderRedundancyInfo>> GetAllCommPortReduInfos()
        {
            var res = new Dictionary<string, List<SenderRedundancyInfo>>();
            foreach (var item in _allComHWInfo.AllInfoDict)
            {
                res.Add(item.Key, item.Value.ReduInfoList ?? new List<SenderRedundancyInfo>());
            }
            return res;
        }

        protected Dictionary<string, List<SenderInfoEx>> GetAllCommPortSenderInfos()
        {
            var res = new Dictionary<string, List<SenderInfoEx>>();
            var table = _serverProxy.EquipmentTable;
            if (table == null)
            {
                return res;
            }
            foreach (var item in table)
            {
                var list = new List<SenderInfoEx>();
                for (int i = 0; i < item.Value.EquipTypeCount; i++)
                {
                    list.Add(new SenderInfoEx { PortName = item.Key, Senderindex = i, SenderName = item.Value.SenderName, ModelID = item.Value.ModuleID, FristSN = item.Value.FirstSenderSN });
                }
                res.Add(item.Key, list);
            }
            return res;
        }

        /// <summary>
        /// 所有屏体信息
        /// </summary>
        public List<ScreenInfo> GetAllScreenInfo()
        {
            var res = new List<ScreenInfo>();
            foreach (var item in _allComHWInfo.AllInfoDict)
            {
                var leds = item.Value.LEDDisplayInfoList;
                for (int i = 0; leds != null && i < leds.Count; i++)
                {
                    if (leds[i] == null)
                    {
                        continue;
                    }
                    var senders = new HashSet<byte>();
                    var scanners = GetScannerAddrs(item.Key, leds[i]);
                    scanners.ForEach(a => senders.Add(a.SenderIndex));
                    Size size = leds[i].GetScreenSize();
                    res.Add(new ScreenInfo
                    {
                        LedSN = item.Value.FirstSenderSN + "-" + i.ToString("X2"),
                        Commport = item.Key,
                        LedIndexOfCom = i,
                        LedWidth = size.Width,
                        LedHeight = size.Height,
                        PointCount = size.Width * size.Height,
                        SenderCardCount = senders.Count,
                        ScannerCardCount = scanners.Count
                    });
                }
            }
            return res;
        }

        /// <summary>
        /// 按屏体SN找到串口与屏体
        /// </summary>
        public bool GetScreenInfoByUDID(string screenUDID, out string commName, out ILEDDisplayInfo ledInfo)
        {
            commName = string.Empty;
            ledInfo = null;
            foreach (var screen in GetAllScreenInfo())
            {
                if (string.Equals(screen.LedSN, screenUDID, StringComparison.OrdinalIgnoreCase))
                {
                    commName = screen.Commport;
                    ledInfo = _allComHWInfo.AllInfoDict[screen.Commport].LEDDisplayInfoList[screen.LedIndexOfCom];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 设置屏体亮度：发给屏体所用的各发送卡端口（157的BrightAdjust）
        /// </summary>
        public HWSettingResult SetScreenBright(string screenUDID, byte brightness)
        {
            if (!_serverProxy.IsRegisted)
            {
                return HWSettingResult.RESULT_NO_REGIST;
            }
            string commName;
            ILEDDisplayInfo ledInfo;
            if (!GetScreenInfoByUDID(screenUDID, out commName, out ledInfo))
            {
                return HWSettingResult.RESULT_SCREEN_NOTFOUND;
            }
            var datas = BrightAdjust.GetSendBrightBySender(BrightAdjust.GetBroadcastSenderAddrs(GetScannerAddrs(commName, ledInfo)), brightness);
            if (datas == null)
            {
                return HWSettingResult.RESULT_FAILED;
            }
            _serverProxy.SendAllSenderData(datas);
            return HWSettingResult.RESULT_SUCCESS;
        }

        /// <summary>
        /// 读屏体是否已切换：串口上的首个发送卡SN与读取屏体信息时不同
        /// </summary>
        protected bool ReadSwitchLed(string commPort, ILEDDisplayInfo ledInfo)
        {
            var table = _serverProxy.EquipmentTable;
            string readSN;
            return table != null && table.ContainsKey(commPort) && CommSNList.TryGetValue(commPort, out readSN)
                && !string.Equals(table[commPort].FirstSenderSN, readSN, StringComparison.OrdinalIgnoreCase);
        }

        protected void OnNoticeScreenSwitchEvent(object sender, ScreenSwitchEventArgs e)
        {
            if (ScreenSwitchEvent != null)
            {
                ScreenSwitchEvent(this, e);
            }
        }

        protected void OnDicScreenSn_PhysicalScreenSNChanged(Dictionary<string, string> dic)
        {
            if (DicScreenSn_PhysicalScreenSNChangedEvent != null)
            {
                DicScreenSn_PhysicalScreenSNChangedEvent(this, dic);
            }
        }

        protected void OnNotifyUpdateCfgFileResEvent(object sender, UpdateCfgFileResEventArgs e)
        {
            if (NotifyUpdateCfgFileResEvent != null)
            {
                NotifyUpdateCfgFileResEvent(sender, e);
            }
        }

        private static List<ScannerAddr> GetScannerAddrs(string commPort, ILEDDisplayInfo ledInfo)
        {
            var res = new List<ScannerAddr>();
            ScanBoardRegionInfo scanBd;
            for (int i = ledInfo.GetFirstScanBoardInList(out scanBd); i >= 0; i = ledInfo.GetNextScanBoardInList(i, out scanBd))
            {
                res.Add(new ScannerAddr(commPort, scanBd.SenderIndex, scanBd.PortIndex, scanBd.ConnectIndex));
            }
            return res;
        }

        #region 命令

        internal void M3_UpdateLedScreenConfigInfoCmdExecute(TransferParams param) { RefreshHWInfo(); }

        internal void UpdateLedMonitoringConfigInfoCmdExecute(TransferParams param) { RefreshHWInfo(); }

        internal void M3_OpenDeviceCmdExecute(TransferParams param) { RefreshHWInfo(); }

        internal void M3_CloseDeviceCmdExecute(TransferParams param)
        {
            _allComHWInfo = new AllCOMHWBaseInfo();
            CommSNList = new SerializableDictionary<string, string>();
        }

        internal void M3_COMFindSNCmdExecute(TransferParams param) { RefreshHWInfo(); }

        internal void M3_FirstInitializeCmdExecute(TransferParams param) { RefreshHWInfo(); }

        /// <summary>
        /// 同步调节：把屏体（内容为屏体SN）所在串口的发送卡设为配置文件执行方式
        /// </summary>
        internal void M3_WriteSmartLightHWConfigCmdExecute(TransferParams param)
        {
            string commName;
            ILEDDisplayInfo ledInfo;
            if (GetScreenInfoByUDID(param.Content, out commName, out ledInfo))
            {
                _smartLightAccessor.WriteHWSmartLightData(commName, 0xFF, new ReadSmartLightDataParams
                {
                    BrightHWExecType = BrightnessHWExecType.BrightHWExecConfigINI,
                    DisplayConfigBase = new DisplaySmartBrightEasyConfigBase()
                }, null, null, "M3_SendSynAdjust");
            }
        }

        internal void M3_MonitorStopNotifyCmdExecute(TransferParams param) { IsMonitorStopped = true; }

        internal void M3_MonitorRenumeNotifyCmdExecute(TransferParams param)
        {
            IsMonitorStopped = false;
            RefreshHWInfo();
        }

        /// <summary>
        /// 暂停监控数据发送：缓存代理的请求暂不发出
        /// </summary>
        internal void M3_StopMonitorDataSendCmdExecute(TransferParams param)
        {
            _serverProxy.SetCacheEnable();
            IsMonitorDataSendStopped = true;
        }

        internal void M3_ResumeMonitorDataSendCmdExecute(TransferParams param)
        {
            _serverProxy.SetCacheDisable();
            IsMonitorDataSendStopped = false;
        }

        /// <summary>
        /// 智能亮度开关：内容为"屏体SN|标志"，标志为false时关闭
        /// </summary>
        internal void M3_EnableSmartBrightnessCmdExecute(TransferParams param)
        {
            string[] parts = (param.Content ?? string.Empty).Split('|');
            bool enable = parts.Length < 2 || !string.Equals(parts[1], "false", StringComparison.OrdinalIgnoreCase);
            lock (lockSmartBright)
            {
                _smartBright.SetSmartEnableStatus(parts[0], enable);
            }
        }

        internal void M3_SystemDemoChangeCmdExecute(TransferParams param)
        {
            bool demo;
            IsDemoMode = bool.TryParse(param.Content, out demo) && demo;
        }

        #endregion
    }
}
