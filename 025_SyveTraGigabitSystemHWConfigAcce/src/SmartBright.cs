/*
 * Runs scheduled and light-sensor-driven brightness control for LED displays, and also learns each
 * physical screen's driver chip and colour-temperature table. AttachSmartBright stores a
 * per-display day plan in _curAdjustDict and starts three timers. A 5 s tick picks the active plan
 * entry and registers one pending task per display in _brightAdjustDict. A 1 s tick runs each
 * task, either as a fixed-brightness send or as an ambient-light read. A 30 s heartbeat writes to
 * every monitored port. Sensor results come back through callbacks, are averaged, capped by night
 * mode and sent through BirghtDelayProcAccessor. Setting PhysicalInfos reloads colour-temperature
 * files, watches them and starts a chain of driver-chip reads, one at a time. Screens that failed
 * are retried every 10 minutes, and per-entry GUIDs let in-flight work see that its configuration
 * was replaced and stop.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Xml.Serialization;

using GalaSoft.MvvmLight.Messaging;

using SyveTra.Message.Client;
using Nova.IO;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Files;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 模组类，自动亮度模块
    /// </summary>
    public class SmartBright : IDisposable
    {
        /// <summary>
        /// 日志输出事件
        /// </summary>
        public event EventHandler OutputLogEvent;
        /// <summary>
        /// Period of SmartBrightAdjustTick in milliseconds; every 5 s the active day-plan entry is
        /// re-evaluated for each attached display.
        /// </summary>
        const int THREAD_NOTIFY_TIMESPAN = 5000;          //5s一次
        /// <summary>
        /// Period of ProcessAdjustBrightTick in ms; also the unit multiplied by _writeTime for the
        /// heartbeat timer, giving 30 × 1000 = 30000 ms.
        /// </summary>
        const int THREAD_PROCESSADJUST_TIMESPAN = 1000;     //1s一次
        /// <summary>
        /// 调节过程开始阶段的时间间隔
        /// 1min一次
        /// </summary>
        const int FIRST_FIXBRIGHT_TIMESPAN = 1;
        /// <summary>
        /// 调节过程时间间隔
        /// 10min一次
        /// </summary>
        const int LAST_FIXBRIGHT_TIMESPAN = 10;
        /// <summary>
        /// 调节过程开始时间，表示第一个10mins中
        /// </summary>
        const int FIXBRIGHT_FIRSTSTEP_TIEMSPAN = 10;

        /// <summary>
        /// Step handed to the delay processor when gradual brightness is enabled; -1 is passed
        /// instead when it is off.
        /// </summary>
        const int ONESTEPBRIGHTVALUE = 1; //步进值为1

        /// <summary>
        /// Delay in ms between gradual steps, passed as OneStepDelayTime.
        /// </summary>
        const int ONESTEP_DELAYTIME = 50; //50ms

        /// <summary>
        /// Per-display flags for fixed adjustments. IsHasAdjusts false forces an immediate send on
        /// the next process tick. IsAdjustFaild true makes the next successful completion log the
        /// 'Auto Bright Result ... true' line.
        /// </summary>
        class AdjustScreenNotify
        {
            public bool IsHasAdjusts { get; set; }
            public bool IsAdjustFaild { get; set; }
        }

        /// <summary>
        /// Per physical screen, keyed by PhysicalScreenSN in _ScreenInfoDic: the driver chip read
        /// from hardware (Xilinx3500 when the read fails), the colour-temperature table loaded from
        /// its file, and the watcher that reloads that file.
        /// </summary>
        class ScreenInfo
        {
            public string ScreenSN { get; set; }
            public ChipType DirverChip { get; set; }
            public ColorTempTable ColorTempTableValue { get; set; }
            public FileChangedWatcher FileChangeWatcher { get; set; }
        }

        /// <summary>
        /// One pending adjustment task per display in _brightAdjustDict. ItemID ties the task to
        /// the plan entry that produced it, and StartTime and LastAdjustTime drive the resend and
        /// sensor-read intervals.
        /// </summary>
        class BrightAdjsutParams
        {
            public DateTime StartTime { get; set; }
            public DateTime LastAdjustTime { get; set; }
            public string ItemID { get; set; }
            public string DisplayUDID { get; set; }
            public bool IsHasAdjust { get; set; }
            public bool IsBrightGradualEnable { get; set; }
            public SmartAdjustGammaParams GammaParam { get; set; }
            public ColorTempInfo ColorTempValueInfo { get; set; }
        }

        /// <summary>
        /// Fixed task; BrightDest is already on the 0–255 scale.
        /// </summary>
        class FixBrightParams : BrightAdjsutParams
        {
            public int BrightDest { get; set; }
        }

        /// <summary>
        /// Sensor task. LastRecommendBrightList collects one recommended percent per read, or -1
        /// for a failed read, until enough reads are in to average.
        /// </summary>
        class AutoBrightParams : BrightAdjsutParams
        {
            public AutoBrightExtendData AutoBrightData { get; set; }
            public List<int> LastRecommendBrightList { get; set; }
            public bool IsEnableNightMode { get; set; }
            public byte NightModeCount { get; set; }
            public List<NightMode> NightModeList { get; set; }
        }


        /// <summary>
        /// This serializable dictionary is to save sender redundancy configuration info.
        /// The key has the form like "TCP#192.168.2.167#6000"
        /// </summary>
        public Nova.Xml.Serialization.SerializableDictionary<string, List<SenderRedundancyInfo>> SenderRedundancyDic
        {
            // Looked up by port key when reading driver chips and handed to every
            // LightSensorAccessor, so a replacement takes effect on the next read.
            get { return _senderRedundancyDic; }
            set { _senderRedundancyDic = value; }
        }

        /// <summary>
        /// 配置文件中的屏信息 - CTConfiguration,CPLDConfiguration,EthernetConfiguration##FramerConfiguration
        /// </summary>
        public List<PhysicalDisplayInfo> PhysicalInfos
        {
            // Holds only the entries with a non-empty PhysicalScreenSN, as filtered by the setter.
            get { return _physicalInfos; }
            set 
            {
                
                
                // A null assignment is treated as an empty list, which stops every watcher and
                // leaves no chip to read.
                if (value == null)
                {
                    value = new List<PhysicalDisplayInfo>();
                }
                CustomTransform.Delay(500, 3);

                // _dicConfig is the duplicate-config cache of AttachSmartBright; clearing it lets
                // the next attach of an unchanged config take effect again.
                _physicalInfos.Clear();
                _dicConfig.Clear();
                for (int i = 0; i < value.Count; i++)
                {
                    // Entries without a serial number are dropped because _ScreenInfoDic and the
                    // colour-temperature folders are keyed by it.
                    if (!string.IsNullOrEmpty(value[i].PhysicalScreenSN))
                    {
                        _physicalInfos.Add(value[i]);
                    }
                }

                // _RereadChips holds positions in _physicalInfos, so it is rebuilt from scratch
                // together with the list.
                _RereadChips.Clear();
                if(_ScreenInfoDic != null)
                {
                    // Old watchers are stopped before the dictionary is dropped, so file changes
                    // for the previous screen set no longer reload tables.
                    foreach (ScreenInfo screenInfoTemp in _ScreenInfoDic.Values)
                    {
                        if(screenInfoTemp != null && screenInfoTemp.FileChangeWatcher != null)
                        {
                            screenInfoTemp.FileChangeWatcher.StopWatcher();
                        }
                    }
                    _ScreenInfoDic.Clear();
                }

                for (int i = 0; i < _physicalInfos.Count; i++)
                {
                    // Every position is marked for a driver-chip read; a position leaves the list
                    // only when its read succeeds.
                    _RereadChips.Add(i);
                    // When two entries share a serial number, only the first creates a ScreenInfo
                    // and loads the colour-temperature file, but both positions are still read.
                    if (!_ScreenInfoDic.ContainsKey(_physicalInfos[i].PhysicalScreenSN))
                    {
                        _ScreenInfoDic[_physicalInfos[i].PhysicalScreenSN] = new ScreenInfo() { ScreenSN = _physicalInfos[i].PhysicalScreenSN };
                        ReadColorTempConfigInfo(_physicalInfos[i].PhysicalScreenSN);
                    }
                }
                
                // Restart the read chain at the first screen; ReadOnePhysicalScreenDriverChip
                // issues one request and the completion handler moves on to the next.
                _readDisplayChipIndex = 0;
                ReadOnePhysicalScreenDriverChip();
            }
        }

        /// <summary>
        /// Keys are matched against the LedInfoDic keys of each physical screen when reading driver
        /// chips.
        /// </summary>
        Nova.Xml.Serialization.SerializableDictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic = new Nova.Xml.Serialization.SerializableDictionary<string, List<SenderRedundancyInfo>>();
        List<PhysicalDisplayInfo> _physicalInfos = new List<PhysicalDisplayInfo>();

        /// <summary>
        /// Created lazily by the first AttachSmartBright and kept disabled until a display is
        /// enabled.
        /// </summary>
        Timer _notifyTimeThread;
        Timer _processTimeThread;
        /// <summary>
        /// Enabled displays keyed by display UDID, each with its day plan and one GUID per plan
        /// entry; read and changed under _adjustCfgDictLockObj.
        /// </summary>
        private Dictionary<string, DispalyConfigExtend> _curAdjustDict = new Dictionary<string, DispalyConfigExtend>();
        /// <summary>
        /// One enabled display's plan; EachConfigItemIDList[i] is the GUID of OneDayConfigList[i].
        /// </summary>
        class DispalyConfigExtend
        {
            public DisplaySmartBrightEasyConfig Config { get; set; }
            public List<string>             EachConfigItemIDList { get; set; }   
        }

        /// <summary>
        /// _adjustCfgDictLockObj guards _curAdjustDict and _dicConfig; _brighAdjustLockObj guards
        /// _brightAdjustDict.
        /// </summary>
        object _adjustCfgDictLockObj = new object();
        object _brighAdjustLockObj = new object();

        /// <summary>
        /// Pending tasks, at most one per display UDID: the 5 s tick fills it and the 1 s tick runs
        /// it.
        /// </summary>
        private Dictionary<string, BrightAdjsutParams> _brightAdjustDict = new Dictionary<string, BrightAdjsutParams>();

        ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// Hardware info for all ports, handed to every brightness send.
        /// </summary>
        AllCOMHWBaseInfo _allComHWInfo;
        List<SupperDisplay> _supperDisplayList;
        /// <summary>
        /// Seconds between ambient-light reads and number of reads averaged per adjustment. Both
        /// are shared by all displays and overwritten by every accepted AttachSmartBright call, so
        /// the most recent config sets them for all.
        /// </summary>
        int _EACH_AUTOBRIGHT_WAITTIME = 60;      //60s
        int _AUTOBRIGHT_DETECT_TIMES = 2;

        /// <summary>
        /// FirstSenderSN to port key mapping, built once in the constructor and passed to every
        /// LightSensorAccessor.
        /// </summary>
        private Dictionary<string, string> _snAndComMappingDict = new Dictionary<string, string>();

        Timer _defTimer;
        /// <summary>
        /// Identifiers switched off through SetSmartEnableStatus; the 5 s tick skips them and drops
        /// their pending task.
        /// </summary>
        List<string> _SnDisableList;
        /// <summary>
        /// Heartbeat period in seconds: the timer fires every _writeTime seconds, and the value
        /// written to hardware is twice it.
        /// </summary>
        int _writeTime = 30;
        /// <summary>
        /// Keyed by physical screen SN and rebuilt by the PhysicalInfos setter.
        /// </summary>
        Dictionary<string, ScreenInfo> _ScreenInfoDic;
        /// <summary>
        /// Colour-temperature file path to screen SN; the file-changed handler uses it to find
        /// which table to reload.
        /// </summary>
        Dictionary<string, string> _fileSnDic;
        /// <summary>
        /// File name looked up inside each screen's colour-temperature folder.
        /// </summary>
        readonly string CORTEMPFILENAME = "ClrTempFile.clrtemp";
        /// <summary>
        /// 需要重试的屏的序列号
        /// </summary>
        List<int> _RereadChips;

        /// <summary>
        /// Keyed by display UDID; an entry is replaced whenever a new task is assigned to that
        /// display.
        /// </summary>
        Dictionary<string, AdjustScreenNotify> _screenAdjustNotifyControls = new Dictionary<string, AdjustScreenNotify>();
        /// <summary>
        /// Only one scan-board read is in flight at a time, so a single field holds it for
        /// unhooking and for Dispose.
        /// </summary>
        ReadScanBoardParameters _readScanBoardParameter;
        Timer _timer_ReadChipInfo;
        /// <summary>
        /// Position in _physicalInfos of the screen currently being read; shared by the setter, the
        /// completion handler and the retry timer.
        /// </summary>
        int _readDisplayChipIndex = 0;

        /// <summary>
        /// Last accepted config per display, stored as its XML text so AttachSmartBright can drop
        /// an identical repeat.
        /// </summary>
        Dictionary<string, string> _dicConfig;
        public SmartBright(ILCTServerBaseProxy serverProxy,AllCOMHWBaseInfo allComHWInfo,List<SupperDisplay> supperDisplayList)
        {
            _ScreenInfoDic = new Dictionary<string, ScreenInfo>();
            _fileSnDic = new Dictionary<string, string>();
            _RereadChips = new List<int>();

            _serverProxy = serverProxy;
            _allComHWInfo = allComHWInfo;
            _supperDisplayList = supperDisplayList;
            _SnDisableList = new List<string>();

            _dicConfig = new Dictionary<string, string>();

            // Built once from the hardware info given here; later changes to that info do not
            // alter this mapping.
            _snAndComMappingDict = GetSNAndComMapping(allComHWInfo);

            // Both timers start disabled. _defTimer starts with the first enabled display, and
            // _timer_ReadChipInfo only when a read pass ends with screens still to retry.
            _defTimer = new Timer(ThreadPulseAllCallback, null, Timeout.Infinite, Timeout.Infinite);
            _timer_ReadChipInfo = new Timer(ReadAllScreenInfoCallBack, null, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// The same string is matched both as a display UDID in the 5 s tick and as a physical
        /// screen SN for the colour-temperature watcher.
        /// </summary>
        public void SetSmartEnableStatus(string sn, bool bEnable)
        {
            // Enabling restarts the file watcher so later edits reload the table; disabling stops
            // it and leaves the last loaded table in place.
            if (bEnable)
            {
                if (_SnDisableList.Contains(sn))
                {
                    _SnDisableList.Remove(sn);
                }
                if (_ScreenInfoDic.ContainsKey(sn) && _ScreenInfoDic[sn].FileChangeWatcher != null)
                {
                    _ScreenInfoDic[sn].FileChangeWatcher.StartWatcher();
                }
            }
            else
            {
                if (!_SnDisableList.Contains(sn))
                {
                    _SnDisableList.Add(sn);
                }
                if (_ScreenInfoDic.ContainsKey(sn) && _ScreenInfoDic[sn].FileChangeWatcher != null)
                {
                    _ScreenInfoDic[sn].FileChangeWatcher.StopWatcher();
                }
            }
        }

        /// <summary>
        /// Replaces the list FindDisplayFromDisplayID searches; pending tasks use the new list on
        /// their next send.
        /// </summary>
        public void SetSupperDisplayList(List<SupperDisplay> supperDisplayList)
        {
            _supperDisplayList = supperDisplayList;
        }



        /// <summary>
        /// 为显示屏增加自动亮度调节
        /// 注意，如果已经有存在正在被调节亮度的过程，则从下轮再生效修改后的配置
        /// </summary>
        /// <param name="displayUDID"></param>
        /// <param name="config"></param>
        public void AttachSmartBright(string displayUDID, DisplaySmartBrightEasyConfig config)
        {
            // The Timer(callback) constructor leaves the timer disabled, so creating both here
            // starts nothing; they are started below when the first display is enabled.
            if (_notifyTimeThread == null)
            {
                _notifyTimeThread = new Timer(SmartBrightAdjustTick);
            }
            if(_processTimeThread == null)
            {
                _processTimeThread = new Timer(ProcessAdjustBrightTick);
            }

            // The timers are created even when the config is rejected here.
            if (config == null || string.IsNullOrEmpty(config.DisplayUDID) || string.IsNullOrEmpty(displayUDID))
            {
                OutputLog("Add BrightConfig ，Screen is null");
                return;
            }

            lock (_adjustCfgDictLockObj)
            {
                string oldConfigString = "";
                // Serialized before the start times are rewritten below, so the comparison uses
                // the config as passed in.
                string newConfigString = Serializer(typeof(DisplaySmartBrightEasyConfig), config);
                // An identical config for the same display is ignored entirely, so its pending
                // task keeps running with its original timing.
                if (_dicConfig != null && _dicConfig.ContainsKey(displayUDID) &&
                    _dicConfig[displayUDID] == newConfigString)
                {
                    OutputLog(string.Format("屏{0}Config 相同丢弃", displayUDID));
                    return;
                }
                else
                {
                    // Stored before the enable check, so a disabled config is remembered too and
                    // an exact repeat of it is ignored.
                    _dicConfig[displayUDID] = newConfigString;
                }

                // These are global, not per display.
                _EACH_AUTOBRIGHT_WAITTIME = config.AutoAdjustPeriod;
                _AUTOBRIGHT_DETECT_TIMES = config.AutoBrightReadLuxCnt;

                DispalyConfigExtend configEx = new DispalyConfigExtend();
                // Fresh GUIDs on every accepted config: any pending task or sensor callback that
                // still carries an older ItemID fails CheckItemStillAlive and stops.
                configEx.EachConfigItemIDList = new List<string>();
                configEx.Config = config;

                for (int i = 0; i < config.OneDayConfigList.Count; i++)
                {
                    //记录phy1，phy2的ID
                    configEx.EachConfigItemIDList.Add(Guid.NewGuid().ToString());

                    // Only hour and minute are kept and the date becomes today, so the 5 s tick
                    // can compare time of day. The caller's config object is modified in place.
                    DateTime tmpTime = config.OneDayConfigList[i].StartTime;

                    //由于目前协议中支持的时间是 H:M:S，故忽略S
                    config.OneDayConfigList[i].StartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, tmpTime.Hour, tmpTime.Minute, 0);
                }

                //先查看是否有设置有存在过亮度调节在进行中，在则不处理，下轮再生效
                //而且值存储最后一个要调节的显示屏配置
                //这样，可以通过停7.1和7.2来避免亮度生效时间前移
                if (config.IsSmartEnable)
                {
                    // Timers start only when the dictionary goes from empty to one display; adding
                    // more displays leaves them on their running schedule.
                    if (!_curAdjustDict.ContainsKey(displayUDID))   //查看字典中是否存在此显示屏
                    {
                        _curAdjustDict.Add(displayUDID, configEx);  //字典里不存此屏则添加
                        if (_curAdjustDict.Count == 1)  //字典里只有一个显示屏，则使能，Intik定时器
                        {
                            // Due time 0 makes the first plan evaluation, process tick and
                            // heartbeat happen at once.
                            _notifyTimeThread.Change(0, THREAD_NOTIFY_TIMESPAN);    //启动定时器，5秒一次
                            _processTimeThread.Change(0, THREAD_PROCESSADJUST_TIMESPAN);//启动定时器，1次/1秒
                            // 30 × 1000 = 30000 ms heartbeat period.
                            _defTimer.Change(0, _writeTime * THREAD_PROCESSADJUST_TIMESPAN);
                        }
                    }
                    else
                        _curAdjustDict[displayUDID] = configEx;//字典里添加过此屏，则覆盖该屏ID
                    OutputLog("新增配置，显示屏：" + displayUDID);
                }
                //修改过的配置也会到达这里
                //这两个条件的区别是：之前启动过智能亮度模块，但后来由用户手动增加为不智能的或者删除了此配置
                else if (_curAdjustDict.ContainsKey(displayUDID))
                {
                    _curAdjustDict.Remove(displayUDID);         //字典里存在此屏，则移除
                    OutputLog("新增配置时，要求不使能显示屏：" + displayUDID);
                }
            }
            // Runs for every accepted config, enabled or not. Dropping the pending task lets the
            // next 5 s tick build a new one from the new plan instead of keeping the old task.
            RemoveCurrentAdjustBright(displayUDID);


            WriteLog("新增配置，显示屏：" + displayUDID);
        }

        /// <summary>
        /// Produces the XML text of obj for the duplicate check; on an InvalidOperationException it
        /// logs and returns an empty string.
        /// </summary>
        private string Serializer(Type type, object obj)
        {
            MemoryStream Stream = new MemoryStream();
            XmlSerializer xml = new XmlSerializer(type);

            try
            {
                //序列化对象  
                xml.Serialize(Stream, obj);
                // Rewind after writing so the reader starts at the beginning of the XML.
                Stream.Position = 0;
                StreamReader sr = new StreamReader(Stream);
                string str = sr.ReadToEnd();

                sr.Dispose();

                return str;
            }
            catch (InvalidOperationException ex)
            {
                OutputLog("序列化Error:" + ex.ToString());
                return "";
            }
            finally
            {
                Stream.Dispose();
            }
        }

        /// <summary>
        /// 去掉智能亮度调节
        /// </summary>
        /// <param name="displayUDID"></param>
        public void DetachSmartBright(string displayUDID)
        {
            // For a display not in the dictionary, only the pending-task removal and the log below
            // happen.
            if (_curAdjustDict.ContainsKey(displayUDID))
            {
                lock (_adjustCfgDictLockObj)
                {
                    // The cached config text is dropped as well, so attaching the same config
                    // again later is not rejected as a duplicate.
                    if (_dicConfig != null && _dicConfig.ContainsKey(displayUDID))
                    {
                        _dicConfig.Remove(displayUDID);
                    }
                    _curAdjustDict.Remove(displayUDID);

                    //如果字典中没有显示屏需要调节，则关闭整个调节自动亮度定时器
                    if (_curAdjustDict.Count == 0)
                    {
                        // Last display gone: all three timers are paused but kept, so a later
                        // AttachSmartBright can restart them with Change.
                        _notifyTimeThread.Change(Timeout.Infinite, Timeout.Infinite);
                        _processTimeThread.Change(Timeout.Infinite, Timeout.Infinite);
                        _defTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    }
                }
                
            }
            RemoveCurrentAdjustBright(displayUDID);


            WriteLog("移除配置，显示屏：" + displayUDID);
        }

        /// <summary>
        /// Cancels the display's pending task; a send or sensor read already started finds its
        /// ItemID gone through CheckItemStillAlive.
        /// </summary>
        private void RemoveCurrentAdjustBright(string displayUDID)
        {
            lock (_brighAdjustLockObj)
            {
                if (_brightAdjustDict.ContainsKey(displayUDID))
                {
                    _brightAdjustDict.Remove(displayUDID);
                }
            }
        }

        /// <summary>
        /// 定时来提醒智能亮度，5s一次
        /// 解析显示屏的配置，获取到定亮处理参数
        /// </summary>
        /// <param name="state"></param>
        private void SmartBrightAdjustTick(object state)
        {
            // Read once so that every display in this pass is judged against the same instant.
            DateTime nowTime = DateTime.Now;
            lock (_adjustCfgDictLockObj)
            {
                //遍历每一个显示屏，
                //获取到显示屏的配置即可
                foreach (KeyValuePair<string, DispalyConfigExtend> adjustConfigKvp in _curAdjustDict)
                {
                    //显示屏的配置基类指针
                    DisplaySmartBrightEasyConfig displayConfigBase = adjustConfigKvp.Value.Config;
                    //当前的配置，null即表示目前遍历的显示屏不处于激活状态
                    OneSmartBrightEasyConfig currentConfig = null;

                    // Index of the chosen plan entry; it also selects the matching GUID from
                    // EachConfigItemIDList.
                    int selIndex = -1;
                    //遍历显示屏的每一个階段的配置，说明最后一步的配置声明可以是一天中的每一步
                    for (int i = 0; i < displayConfigBase.OneDayConfigList.Count; i++)
                    {
                        OneSmartBrightEasyConfig perItem = displayConfigBase.OneDayConfigList[i];
                        // A disabled display leaves currentConfig null, so no task is assigned.
                        // The check sits inside the loop, so it runs and logs once per plan entry.
                        if (_SnDisableList.Contains(displayConfigBase.DisplayUDID))
                        {
                            RemoveCurrentAdjustBright(displayConfigBase.DisplayUDID);
                            WriteLog("显示屏设置为不再调节：" + displayConfigBase.DisplayUDID);
                            continue;
                        }

                        //如果是激活状态，且当前星期数在活动时间段内
                        if (perItem.IsConfigEnable && perItem.CustomDayCollection.Contains(nowTime.DayOfWeek))
                        {
                            // Both sides are formatted as HH:mm and parsed back to today's date,
                            // so this compares time of day to the minute. Later matching entries
                            // overwrite earlier ones, so the last entry in list order whose start
                            // has passed wins.
                            if (Convert.ToDateTime(nowTime.ToString("HH:mm")) >= Convert.ToDateTime(perItem.StartTime.ToString("HH:mm")))                            //如果时间值已经没有超过当前时间，则使用，
                            {
                                //意味着只有startTime早于当前时间的配置中具有最近的，该条配置才会被采用
                                currentConfig = perItem;
                                selIndex = i;
                            }

                            // Fallback when no entry has started yet today: the last entry is
                            // used, provided it is itself enabled for today. Example: with entries
                            // at 08:00 and 20:00 and the time 06:00, neither has started, so the
                            // 20:00 entry is chosen.
                            if (i == displayConfigBase.OneDayConfigList.Count - 1 && selIndex == -1)
                            {
                                currentConfig = perItem;
                                selIndex = i;
                            }
                        }
                        else
                        {
                            // Logged for each plan entry that is disabled or not scheduled for
                            // today, so one display can log several lines per tick.
                            WriteLog(string.Format("屏{0}，没有找到周期{1}", displayConfigBase.DisplayUDID, nowTime.DayOfWeek));
                        }
                    }

                    //如果当前配置不为null，说明目前此要遍历的显示屏的配置有激活的
                    if (currentConfig != null)
                    {
                        // Stays an empty ColorTempInfo when colour temperature is off or no
                        // matching table segment exists.
                        ColorTempInfo info = new ColorTempInfo();

                        #region 近一步处理解析色温,获取到经替换后的亮度信息
                        if (currentConfig.IsColorTemp)
                        {
                            List<ColorTempBrightInfo> brightInfoTemp = null;
                            // Needs the display UDID to also be a key of _ScreenInfoDic, and a
                            // segment whose value equals the configured colour-temperature string.
                            if (_ScreenInfoDic.ContainsKey(adjustConfigKvp.Key) && GetColorTempInfo(currentConfig.ColorTempValue, _ScreenInfoDic[adjustConfigKvp.Key].ColorTempTableValue, out brightInfoTemp))
                            {
                                ChipType chipType = _ScreenInfoDic[adjustConfigKvp.Key].DirverChip;

                                WriteLog(string.Format("芯片类型:{0}", chipType.ToString()));
                                // Chips known to ChipDataMaker take the ColorTempInfoNew path with
                                // gains from the chip's extended property; other chips use a
                                // register config from ChipRegistorConfigFactory.
                                if (this.IsNewChipSystem(chipType))
                                {
                                    WriteLog(string.Format("芯片类型:{0},新芯片逻辑:{1}", chipType.ToString(), true));

                                    ColorTempInfoNew chipInfoNew = GetNewChipColorTempInfo(chipType);
                                    chipInfoNew.IsColorTempAdjust = currentConfig.IsColorTemp;
                                    chipInfoNew.BrightInfos = brightInfoTemp;

                                    // ChipConfig stays null on this path; OnWriteLogEvent reads
                                    // the gains from ChipGain instead.
                                    chipInfoNew.ChipConfig = null;

                                    info = chipInfoNew;
                                }
                                else
                                {
                                    WriteLog(string.Format("芯片类型:{0},新芯片逻辑:{1}", chipType.ToString(), false));

                                    info.IsColorTempAdjust = currentConfig.IsColorTemp;
                                    info.BrightInfos = brightInfoTemp;
                                    info.ChipConfig = GetChipConfig(chipType);
                                    // A chip type without a register config is marked as not
                                    // supporting current gain.
                                    if (info.ChipConfig == null)
                                    {
                                        info.IsSupportCurrentGain = false;
                                    }
                                    else
                                    {
                                        info.IsSupportCurrentGain = true;
                                    }
                                }
                            }
                        }
                        #endregion

                        //定时，则直接给亮度调节处理器登记处理参数
                        if (currentConfig.ScheduleType == SmartBrightAdjustType.ScheduleAdjust)
                        {
                            // A new task object is built every 5 s, but
                            // AsignToBrightAdjustProcessor keeps the existing one while ItemID is
                            // unchanged, so its timing is not reset. BrightDest maps percent to
                            // 0–255: 50% gives 50 × 255 / 100 = 127.
                            AsignToBrightAdjustProcessor(adjustConfigKvp.Key, new FixBrightParams()
                            {
                                BrightDest = (int)(currentConfig.BrightPercent * 255 / 100),
                                //LastAdjustTime设置为1分钟之前，确保一创建，套就处理，不用等待
                                LastAdjustTime = nowTime.AddMinutes(-1),
                                StartTime = nowTime,
                                ItemID = adjustConfigKvp.Value.EachConfigItemIDList[selIndex],
                                DisplayUDID = displayConfigBase.DisplayUDID,
                                IsBrightGradualEnable = displayConfigBase.IsBrightGradualEnable,
                                GammaParam = new SmartAdjustGammaParams()
                                {
                                    IsGammaAdjust = currentConfig.IsEnableGamma,
                                    GammaValue = (int)currentConfig.GammaValue
                                },
                                ColorTempValueInfo = info
                            });
                        }
                        else
                        {
                            // With the default 60 s wait, a LastAdjustTime one minute back already
                            // satisfies the period, so the first sensor read happens on the next
                            // process tick.
                            AsignToBrightAdjustProcessor(adjustConfigKvp.Key, new AutoBrightParams()
                            {
                                AutoBrightData = displayConfigBase.AutoBrightSetting,
                                //LastAdjustTime设置为1分钟之前，确保一创建，套就处理，不用等待
                                LastAdjustTime = nowTime.AddMinutes(-1),
                                StartTime = nowTime,
                                ItemID = adjustConfigKvp.Value.EachConfigItemIDList[selIndex],
                                DisplayUDID = displayConfigBase.DisplayUDID,
                                IsBrightGradualEnable = displayConfigBase.IsBrightGradualEnable,
                                GammaParam = new SmartAdjustGammaParams()
                                {
                                    IsGammaAdjust = currentConfig.IsEnableGamma,
                                    GammaValue = (int)currentConfig.GammaValue
                                },
                                ColorTempValueInfo = info,
                                IsEnableNightMode = displayConfigBase.IsEnableNightMode,
                                NightModeCount = displayConfigBase.NightModeCount,
                                NightModeList = displayConfigBase.NightModuList
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds colour-temperature info for chips known to ChipDataMaker; current gain counts as
        /// supported only when the chip's extended property implements ICurrentGainChip.
        /// </summary>
        private ColorTempInfoNew GetNewChipColorTempInfo(ChipType chipType)
        {
            ICurrentGainChip tempInfo = ChipDataMaker.GetExtendProperty(chipType) as ICurrentGainChip;
            


            ColorTempInfoNew info = new ColorTempInfoNew() { ChipType = chipType, ChipGain = tempInfo, IsSupportCurrentGain = tempInfo == null ? false : true };


            return info;
        }

        /// <summary>
        /// True when ChipDataMaker has chip info for the type; this decides which
        /// colour-temperature info class the 5 s tick builds.
        /// </summary>
        private bool IsNewChipSystem(ChipType chipType)
        {
            #region 0.192屏下亮度色坐标配置文件下发流程
            ChipInfoBase info = ChipDataMaker.GetChipInfo(chipType);
            if (info != null)
            {
                return true;
            }
            return false;
            #endregion
        }

        /// <summary>
        /// 追加亮度处理任务项到亮度调节器列表中
        /// 如果要调节的显示屏已经有了正在处理的任务，则不再处理追加
        /// 主要是避免亮度切换时，由于显示屏配置修改可能会造成亮度抖动现象
        /// </summary>
        /// <param name="displayUDID"></param>
        /// <param name="param"></param>
        private void AsignToBrightAdjustProcessor(string displayUDID, BrightAdjsutParams param)
        {
            // Same display and same ItemID: the running task is kept with its StartTime and
            // LastAdjustTime. Different ItemID: the old task is replaced and the notify flags
            // reset, so a fixed task sends immediately on the next tick.
            lock (_brighAdjustLockObj)
            {
                if (_brightAdjustDict.ContainsKey(displayUDID))
                {
                    if (_brightAdjustDict[displayUDID].ItemID != param.ItemID)
                    {
                        WriteLog(string.Format("此处理判断两个ItemID不一样，所以删除了：{0}，{1}", _brightAdjustDict[displayUDID].ItemID, param.ItemID));
                        _brightAdjustDict.Remove(displayUDID);
                        if (_screenAdjustNotifyControls.ContainsKey(displayUDID))
                        {
                            _screenAdjustNotifyControls.Remove(displayUDID);
                        }
                        // IsHasAdjusts false triggers the immediate send in ProcessFixBright, and
                        // IsAdjustFaild true makes its first success log the result line.
                        _screenAdjustNotifyControls[displayUDID] = new AdjustScreenNotify() { IsHasAdjusts = false, IsAdjustFaild = true };
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    if (_screenAdjustNotifyControls.ContainsKey(displayUDID))
                    {
                        _screenAdjustNotifyControls.Remove(displayUDID);
                    }
                    _screenAdjustNotifyControls[displayUDID] = new AdjustScreenNotify() { IsHasAdjusts = false, IsAdjustFaild = true };
                }
                // Reached for a display with no task or after a replaced task; an unchanged ItemID
                // has already returned above.
                _brightAdjustDict.Add(displayUDID, param);
            }
        }

        /// <summary>
        /// 后台处理线程，1s一次
        /// 当需要真正调节亮度时，才开启。
        /// 具体的亮度亮度处理类型会被派生为：
        /// 定时、自动等类型
        /// </summary>
        /// <param name="state"></param>
        private void ProcessAdjustBrightTick(object state)
        {
            // Tasks run while this lock is held, so assignments and removals from other threads
            // wait until the pass over all displays is finished.
            lock (_brighAdjustLockObj)
            {
                foreach (KeyValuePair<string, BrightAdjsutParams> kvp in _brightAdjustDict)
                {
                    WriteLog(string.Format("开始调节亮度了,屏：{0}", kvp.Key));
                    string msg = string.Format("{0},{1},{2},{3},{4},{5}", kvp.Key, kvp.Value.DisplayUDID,kvp.Value.IsHasAdjust,kvp.Value.StartTime, kvp.Value.ItemID, kvp.Value.LastAdjustTime);
                    WriteLog( msg);

                    // Any task that is not a fixed task is treated as a sensor task.
                    if (kvp.Value is FixBrightParams)
                    {
                        ProcessFixBright(kvp.Value as FixBrightParams);
                    }
                    else
                    {
                        ProcessAutoBright(kvp.Value as AutoBrightParams);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the segment for one colour-temperature value. brightInfos is an empty list when
        /// the table or its segment list is missing or nothing matches, and the segment's own list
        /// when one does.
        /// </summary>
        private bool GetColorTempInfo(string colorTempValue, ColorTempTable colorTempTable, out List<ColorTempBrightInfo> brightInfos)
        {
            brightInfos = new List<ColorTempBrightInfo>();
            if (colorTempTable == null || colorTempTable.ColorTempSegmentList == null)
            {
                return false;
            }
                
            // The first matching segment wins; null segments are skipped.
            foreach (ColorTempSegment segment in colorTempTable.ColorTempSegmentList)
            {
                if (segment != null && segment.ColorTempValue == colorTempValue)
                {
                    brightInfos = segment.ColorTempBrighInfoList;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 定时调节处理
        /// </summary>
        /// <param name="param"></param>
        private void ProcessFixBright(FixBrightParams param)
        {
            DateTime nowTime = DateTime.Now;
            TimeSpan span = nowTime - param.StartTime;
            TimeSpan adjustSpand = nowTime - param.LastAdjustTime;   //上次亮度调节到现在相差的时间

            bool isStartAdjust = false;


            // First tick after assignment: send at once and set IsHasAdjusts, so later ticks fall
            // through to the interval rules. A display without a notify entry goes straight to the
            // interval rules.
            if (_screenAdjustNotifyControls.ContainsKey(param.DisplayUDID) && _screenAdjustNotifyControls[param.DisplayUDID].IsHasAdjusts == false)
            {
                _screenAdjustNotifyControls[param.DisplayUDID].IsHasAdjusts = true;
                _screenAdjustNotifyControls[param.DisplayUDID].IsAdjustFaild = true;
                isStartAdjust = true;
            }
            else
            {
                // During the first 10 minutes after StartTime, sends are at least 1 minute apart;
                // after that, at least 10 minutes apart. Example: assigned at 08:00, it sends then
                // and once a minute through 08:10. At 08:11 the span exceeds 10, so the next send
                // waits until 08:20.
                if (span.TotalMinutes <= FIXBRIGHT_FIRSTSTEP_TIEMSPAN)
                {
                    if (adjustSpand.TotalMinutes >= FIRST_FIXBRIGHT_TIMESPAN)
                    {
                        isStartAdjust = true;
                    }
                }
                else
                {
                    if (adjustSpand.TotalMinutes >= LAST_FIXBRIGHT_TIMESPAN)
                    {
                        isStartAdjust = true;
                    }
                }
            }

            if (isStartAdjust) //立即调节或者两种step的分钟时间表到
            {
                //两个条件判断：
                //第一对当前项的判断，
                bool isItemIDStillIn = CheckItemStillAlive(param.DisplayUDID, param.ItemID);
                // Confirms the task is still the one registered for this display before anything
                // is sent.
                if (!isItemIDStillIn)
                {
                    OutputLog("配置已经变化，取消本次调节...组合屏ID：" + param.DisplayUDID);
                    WriteLog("配置已经变化，取消本次调节...组合屏ID：" + param.DisplayUDID);
                    return;
                }

                //第二步：判断显示屏是否有了新的修改，如果有，则说明工程师修改了智能亮度调节
                //再来说，D2-2.2Scheme_更新版2.doc 需求分析中对亮度调节命令的执行有两种规定：
                //A：立即；B：自动 - 按周期方式进行
                SupperDisplay cabinet = FindDisplayFromDisplayID(param.DisplayUDID, _supperDisplayList);
                // Display not in _supperDisplayList: nothing is sent and LastAdjustTime is left
                // unchanged, so the interval is still met and the send is tried again on the next
                // 1 s tick.
                if (cabinet == null)
                {
                    WriteLog("找不到对应显示屏，取消调节...组合屏ID：" + param.DisplayUDID);
                    return;
                }

                // Updated before the send starts, so the interval counts from the start of this
                // send, not from its completion.
                param.LastAdjustTime = nowTime;

                // In gradual mode brightness moves in steps of 1 every 50 ms; otherwise
                // OneStepBright -1 is passed.
                BirghtDelayProcAccessor procAccessor = new BirghtDelayProcAccessor(_serverProxy);
                BrightDelayProcParams delayParam = new BrightDelayProcParams()
                {
                    AllComHWInfo = _allComHWInfo,
                    Display = cabinet,
                    DestBright = param.BrightDest,

                    OneStepDelayTime = ONESTEP_DELAYTIME,
                    ScheduleType = SmartBrightAdjustType.ScheduleAdjust,
                    OneStepBright = param.IsBrightGradualEnable ? ONESTEPBRIGHTVALUE : -1,
                     SmartGammaParams = param.GammaParam,
                     ColorTempInfoValue = param.ColorTempValueInfo
                };
                // The result arrives in OnCompletedFixBrightProcess with this task as its user
                // token; per-step progress goes to OnWriteLogEvent.
                procAccessor.StartDelayProc(OnCompletedFixBrightProcess,OnWriteLogEvent, delayParam, param);
                OutputLog("开始调节显示屏亮度...组合屏ID：" + param.DisplayUDID);
                WriteLog("开始调节显示屏亮度...组合屏ID：" + param.DisplayUDID);

            }
            else
            {
                WriteLog("时间未到，不做定时调节...组合屏ID：" + param.DisplayUDID);
            }
        }

        /// <summary>
        /// Builds one log line per step reported by the delay processor. The user token is the
        /// task, and on success the value sent for that step is appended.
        /// </summary>
        private void OnWriteLogEvent(string tag,bool isResult,object userToGen)
        {
            BrightAdjsutParams param = userToGen as BrightAdjsutParams;
            string logMsg = param.DisplayUDID + tag + ":" + isResult.ToString() + ":";
            if (isResult)
            {
                switch (tag)
                {
                    case BirghtDelayProcAccessor.SET_GAMMA_VALUE_TAG:
                    case BirghtDelayProcAccessor.SET_GAMMA_TABLE_TAG:
                        logMsg += param.GammaParam.GammaValue;
                        break;
                    case BirghtDelayProcAccessor.SEND_CONFIG_REGISTER_TAG:
                        // New-chip info keeps its gains in ChipGain and older info in ChipConfig,
                        // so the log reads whichever one applies.
                        if (param.ColorTempValueInfo is ColorTempInfoNew)
                        {
                            ColorTempInfoNew infoNew = param.ColorTempValueInfo as ColorTempInfoNew;
                            logMsg += string.Format("R:{0},G:{1},B:{2}", infoNew.ChipGain.RedGain, infoNew.ChipGain.GreenGain, infoNew.ChipGain.BlueGain);
                        }
                        else
                        {
                            logMsg += string.Format("R:{0},G:{1},B:{2}", param.ColorTempValueInfo.ChipConfig.RedGain, param.ColorTempValueInfo.ChipConfig.GreenGain, param.ColorTempValueInfo.ChipConfig.BlueGain);
                        }
                        break;
                    case BirghtDelayProcAccessor.SEND_REDBRIGHT_TAG:
                    case BirghtDelayProcAccessor.SEND_VRED_BRIGHT_TAG:
                        logMsg += param.ColorTempValueInfo.AdjustBrightInfo.RedBright;
                        break;
                    case BirghtDelayProcAccessor.SEND_GREEN_BRIGHT_TAG:
                        logMsg += param.ColorTempValueInfo.AdjustBrightInfo.GreenBright;
                        break;
                    case BirghtDelayProcAccessor.SEND_BLUE_BRIGHT_TAG:
                        logMsg += param.ColorTempValueInfo.AdjustBrightInfo.BlueBright;
                        break;
                    default:
                        break;
                }
            }

            OutputLog(tag + logMsg);
        }


        /// <summary>
        /// 定时调节完成后的回调函数
        /// 是在线程池中被调用的！所以对状态数据的操作应该锁定
        /// </summary>
        /// <param name="result"></param>
        private void OnCompletedFixBrightProcess(CompletedBrightDelayProcResult result)
        {
            // The token is the FixBrightParams handed to StartDelayProc.
            FixBrightParams param = (FixBrightParams)result.UserToken;
            // An error sets IsAdjustFaild again, so the next success logs the 'true' result line
            // once more.
            if (result.Result == BrightDelayProcResult.BrightProcError)
            {
                _screenAdjustNotifyControls[param.DisplayUDID].IsAdjustFaild = true;
                WriteLog("定时出现错误，显示屏：" + param.DisplayUDID + "错误:" + result.Result);
                OutputLog(string.Format("Auto Bright Result:|{0}|{1}|{2}|{3}", param.DisplayUDID, (int)result.ScheduleType, result.Result, param.BrightDest));
                
            }
            else
            {
                WriteLog("定时调节完成，亮度:" + param.BrightDest);
                // IsAdjustFaild true means this is the first success since assignment or since an
                // error. Clearing it makes later resends log the 'Faild alter' variant instead.
                if (_screenAdjustNotifyControls.ContainsKey(param.DisplayUDID) && _screenAdjustNotifyControls[param.DisplayUDID].IsAdjustFaild)
                {
                    OutputLog(string.Format("Auto Bright Result:|{0}|{1}|true|{2}", param.DisplayUDID, (int)result.ScheduleType, param.BrightDest));
                    _screenAdjustNotifyControls[param.DisplayUDID].IsAdjustFaild = false;
                }
                else
                {
                    OutputLog(string.Format("Auto Bright Faild alter Result:|{0}|{1}|true|{2}", param.DisplayUDID, (int)result.ScheduleType, param.BrightDest));
                }
            }
        }

        /// <summary>
        /// 自动模式亮度处理
        /// </summary>
        /// <param name="param"></param>
        private void ProcessAutoBright(AutoBrightParams param)
        {
            DateTime nowTime = DateTime.Now;
            TimeSpan span = nowTime - param.StartTime;
            TimeSpan adjustSpand = nowTime - param.LastAdjustTime;

            // _EACH_AUTOBRIGHT_WAITTIME is in seconds and comes from AutoAdjustPeriod of the last
            // accepted config.
            if (adjustSpand.TotalSeconds >= _EACH_AUTOBRIGHT_WAITTIME)      //超过了自动调节周期
            {
                // Set before the alive check and the read, so a cancelled or failed read still
                // waits a full period before the next one.
                param.LastAdjustTime = nowTime;

                //两个条件判断：
                //第一对当前项的判断，
                bool isItemIDStillIn = CheckItemStillAlive(param.DisplayUDID, param.ItemID);
                if (!isItemIDStillIn)
                {
                    OutputLog("自动配置已经变化，取消本次调节...组合屏ID：" + param.DisplayUDID);
                    WriteLog("配置已经变化，取消本次调节...组合屏ID：" + param.DisplayUDID);
                    return;
                }

                //两种处理，第一种是调节完成回调； 第二种，参办 - 	P010-设置智能开关控制定时回读显示屏测量亮度 - 第4.4.3Smart_亮度调节模块_V1.9.doc
                LightSensorAccessor accessor = new LightSensorAccessor(_serverProxy, _snAndComMappingDict, _senderRedundancyDic);
                accessor.ReadEnvironmentBright(param.AutoBrightData, OnCompletedReadEnvironmentBright,param);
                WriteLog("周期来到，开始读取环境亮度...组合屏ID：" + param.DisplayUDID);
            }
            else
            {
                WriteLog("周期未到，不做读取环境亮度...组合屏ID：" + param.DisplayUDID);
            }
        }

        /// <summary>
        /// 读取环境亮度后的回调函数，记入日志
        /// </summary>
        /// <param name="result"></param>
        /// <param name="userToken"></param>
        private void OnCompletedReadEnvironmentBright(EnvironmentBrightResult result,object userToken)
        {
            // Every result is first broadcast under the 'EnviBright' token through the MVVM Light
            // messenger.
            Messenger.Default.Send<EnvironmentBrightResult>(result, "EnviBright");
            AutoBrightParams param = (AutoBrightParams)userToken;

            if(param.LastRecommendBrightList == null)
            {
                param.LastRecommendBrightList = new List<int>();
            }

            // A failed read is recorded as -1, so it counts toward the number of reads but not
            // toward the average.
            if (result.IsHaveOneOK)
            {
                OutputLog(string.Format("Read Screen ：{0},SensorValue(Lux):{1},ScreenBrightValue(%):{2}", param.DisplayUDID, result.EnvironmentBright, result.ScreenBrighAdjustTo));
                // ScreenBrighAdjustTo is the percent the accessor returns, logged as
                // ScreenBrightValue(%), and AutoFactAdjust averages it.
                param.LastRecommendBrightList.Add(result.ScreenBrighAdjustTo);
            }
            else
            {
                OutputLog(string.Format("Read Screen Error：{0},SensorValue(Lux):{1},ScreenBrightValue(%):{2}", param.DisplayUDID, -1,-1));
                param.LastRecommendBrightList.Add(-1);
            }

            // AutoFactAdjust returns at once until enough reads have been collected.
            AutoFactAdjust(param);
        }

        /// <summary>
        /// 自动亮度值进行调节
        /// </summary>
        /// <param name="param"></param>
        private void AutoFactAdjust(AutoBrightParams param)
        {
            // Waits until the list holds _AUTOBRIGHT_DETECT_TIMES entries; with the default of 2,
            // every second read leads to an adjustment.
            int readResultCnt = param.LastRecommendBrightList.Count;
            if (readResultCnt < _AUTOBRIGHT_DETECT_TIMES)
            {
                return;
            }

            int allSumBright = 0;
            int sucCnt = 0;
            // Only successful reads are summed. Example: 60, -1 and 70 give a sum of 130 over 2
            // successes.
            for (int i = 0; i < readResultCnt; i++)
            {
                if (param.LastRecommendBrightList[i] >= 0)
                {
                    allSumBright += param.LastRecommendBrightList[i];
                    sucCnt++;
                }
            }

            // Cleared before the checks below, so a cancelled or failed round starts counting
            // again from zero.
            param.LastRecommendBrightList.Clear();

            // Checked here because the plan can change while the sensor reads are outstanding, and
            // this callback does not hold the task lock.
            bool isItemIDStillIn = CheckItemStillAlive(param.DisplayUDID, param.ItemID);
            if (!isItemIDStillIn)
            {
                OutputLog("Config Changed，Cancel adjust...Screen ID：" + param.DisplayUDID);
                WriteLog("配置已经变化，取消本次调节...组合屏ID：" + param.DisplayUDID);
                return;
            }

            //第二步：判断显示屏是否有了新的修改，如果有，则说明工程师修改了智能亮度调节
            //再来说，D2-2.2Scheme_更新版2.doc 需求分析中对亮度调节命令的执行有两种规定：
            //A：立即；B：自动 - 按周期方式进行
            SupperDisplay cabinet = FindDisplayFromDisplayID(param.DisplayUDID, _supperDisplayList);
            if (cabinet == null)
            {
                OutputLog("Not find Screen，Cancel adjust...Screen ID：" + param.DisplayUDID);
                WriteLog("找不到对应显示屏，取消调节...组合屏ID：" + param.DisplayUDID);
                return;
            }


            //确认至少一半成功，否则不处理，在做调节，写日志给出，正在做环境亮度读取处理中
            if (sucCnt < ((double)_AUTOBRIGHT_DETECT_TIMES / 2))
            {
                // Fewer than half the reads succeeded: zeroing sucCnt discards the average and
                // routes to the failure branch below. With 2 reads one success is enough (1 is not
                // below 1.0); with 3, two are needed (1 < 1.5).
                OutputLog("Success< 50%,Error Screen ID：" + param.DisplayUDID);
                sucCnt = 0;
            }

            //确认当前是否处于夜间模式
            bool isInNightMode = false;
            // Cap in percent used when no night-mode entry applies; NightModeBrightValue
            // overwrites it.
            byte manualNightModeMaxBright = 30;
            DateTime nowTime = DateTime.Now;
            
                //如果夜间模式为none
                if (param.NightModeList == null)
                {
                    isInNightMode = false;
                }
                else
                {
                    // Decides from the current hour whether a night window is active, and returns
                    // its cap.
                    NightModeBrightValue(param.NightModeList, out manualNightModeMaxBright, out isInNightMode);
                }

                if (sucCnt > 0)
                {
                    // Integer average of the successful percents. Example: 60 and 70 give 65, and
                    // 65 × 255 / 100 = 165.75, which rounds to 166.
                    int destBrightPercent = allSumBright / sucCnt;
                    // The division is floating point, so rounding applies.
                    // For example, 33% gives 84.15, which rounds to 84.
                    int destBright = (int)System.Math.Round((double)(destBrightPercent * 255 / 100f),System.MidpointRounding.AwayFromZero);//分为0~100
                    int nightModeMaxBright = 0;

                    // The night cap applies only when night mode is enabled in the config and the
                    // current hour falls inside a window. Example: a 30% cap gives 30 × 255 / 100
                    // = 76, so a target of 166 is lowered to 76.
                    if (param.IsEnableNightMode)
                    {
                        if(isInNightMode)
                        {
                            nightModeMaxBright = manualNightModeMaxBright * 255 / 100;
                            if (destBright > nightModeMaxBright)
                            {
                                destBright = nightModeMaxBright;
                            }
                        }
                    }
                    

                    // Same send path as the fixed task, with AutoAdjust as schedule type and the
                    // averaged target.
                    BirghtDelayProcAccessor procAccessor = new BirghtDelayProcAccessor(_serverProxy);
                    BrightDelayProcParams delayParam = new BrightDelayProcParams()
                    {
                        AllComHWInfo = _allComHWInfo,
                        Display = cabinet,
                        DestBright = destBright,

                        OneStepDelayTime = ONESTEP_DELAYTIME,
                        ScheduleType = SmartBrightAdjustType.AutoAdjust,
                        OneStepBright = param.IsBrightGradualEnable ? ONESTEPBRIGHTVALUE : -1,
                        SmartGammaParams = param.GammaParam,
                        ColorTempInfoValue = param.ColorTempValueInfo
                    };
                    procAccessor.StartDelayProc(OnCompletedAutoBrightProcess,OnWriteLogEvent, delayParam, param);
                    OutputLog("Auto AdjustBright，Screen：" + param.DisplayUDID + ", Brightness(%)：" + destBrightPercent);
                    WriteLog("调节显示屏的亮度，显示屏：" + param.DisplayUDID + ", 亮度(%)：" + destBrightPercent);
                }else
                {
                    // Failure result is logged with a fixed 1 in the type column and -1 as
                    // brightness.
                    OutputLog(string.Format("Auto Bright Result:|{0}|{1}|{2}|{3}", param.DisplayUDID, 1, false, -1));
                    // Fallback percent from the optical-failure setting, or 0 when none is
                    // configured; it is sent only when that setting is enabled.
                    int destBrightPercent = param.AutoBrightData.OpticalFailureInfo != null ? param.AutoBrightData.OpticalFailureInfo.BrightnessValue : 0;
                    {
                        // Same rounding as the success path: 20% gives 20 × 255 / 100 = 51.
                        int destBright = (int)System.Math.Round((double)(destBrightPercent * 255 / 100f), System.MidpointRounding.AwayFromZero);
                        

                        int nightModeMaxBright = 0;
                        //如果是配置是开启夜间亮度调节，且当前时间段在夜间模式的时间段内
                        if (param.IsEnableNightMode)
                        {
                            if (isInNightMode)
                            {
                                nightModeMaxBright = manualNightModeMaxBright * 255 / 100;
                                if (destBright > nightModeMaxBright)
                                {
                                    destBright = nightModeMaxBright;
                                }
                            }
                        }

                        // Without an enabled optical-failure setting, no brightness is sent this
                        // round.
                        if (param.AutoBrightData.OpticalFailureInfo != null && param.AutoBrightData.OpticalFailureInfo.IsEnable)
                        {
                            BirghtDelayProcAccessor procAccessor = new BirghtDelayProcAccessor(_serverProxy);
                            BrightDelayProcParams delayParam = new BrightDelayProcParams()
                            {
                                AllComHWInfo = _allComHWInfo,
                                Display = cabinet,
                                DestBright = destBright,

                                OneStepDelayTime = ONESTEP_DELAYTIME,
                                ScheduleType = SmartBrightAdjustType.AbnormalAdjust,
                                OneStepBright = param.IsBrightGradualEnable ? ONESTEPBRIGHTVALUE : -1,
                                SmartGammaParams = param.GammaParam,
                                ColorTempInfoValue = param.ColorTempValueInfo
                            };
                            // Reported with AbnormalAdjust as schedule type, so the result log
                            // tells it apart from a sensor-based send.
                            procAccessor.StartDelayProc(OnCompletedAutoBrightProcess,OnWriteLogEvent, delayParam, param);
                            OutputLog("No Optical，and exist config，Screen："+param.DisplayUDID+", Brightness："+delayParam.DestBright);
                            WriteLog("无光探头，同时有失败配置时，调节显示屏的亮度，显示屏：" + param.DisplayUDID + ", 亮度：" + delayParam.DestBright);
                        }
                        else
                        {
                            WriteLog("No OpticalFailure Config，Stop Adjust，Screen ID：" + param.DisplayUDID);
                        }
                    }
                }
            
            
        }

        //判断当前是否处于夜间模式，并给出夜间模式的最大亮度
        private void NightModeBrightValue(List<NightMode> nightModeList, out byte bright, out bool isInNightMode)
        {
            DateTime nowTime;
            nowTime = new DateTime();
            nowTime = DateTime.Now;

            // Defaults are 30% and not in night mode when no entry matches. Only hours are
            // compared, so the minutes of the window times are ignored, and the first matching
            // entry in list order wins.
            bright = 30;
            isInNightMode = false;

            for (int i = 0; i < nightModeList.Count; i++)
            {
                DateTime nightEnd = nightModeList[i].NightModeStartTime;
                DateTime nightStart = nightModeList[i].NightModeEndTime;
                DateTime modeStartTime = nightModeList[i].NightModeStartTime;

                // Start hour after end hour means the window crosses midnight. Example: 22 to 6
                // matches hours 22–23 and 0–5.
                if ((modeStartTime.Hour > nightModeList[i].NightModeEndTime.Hour))
                {
                    if (((nowTime.Hour >= nightModeList[i].NightModeStartTime.Hour) && (nowTime.Hour <= 23)) || ((nowTime.Hour >= 0) && (nowTime.Hour < nightModeList[i].NightModeEndTime.Hour)))
                    {
                        isInNightMode = true;
                        bright = (byte)nightModeList[i].NightModeMaxBrightPercent;
                        return;
                    }
                    else
                    {
                        isInNightMode = false;
                    }
                }
                else if ((modeStartTime.Hour == nightModeList[i].NightModeEndTime.Hour))
                {
                    // Equal start and end hours count as a window covering the whole day, whatever
                    // the current time.
                    isInNightMode = true;
                    bright = (byte)nightModeList[i].NightModeMaxBrightPercent;
                    return;
                }
                else if ((nowTime.Hour >= nightModeList[i].NightModeStartTime.Hour) && (nowTime.Hour < nightModeList[i].NightModeEndTime.Hour))
                {
                    // Same-day window with the start hour inclusive and the end hour exclusive: 8
                    // to 18 matches hours 8–17.
                    isInNightMode = true;
                    bright = (byte)nightModeList[i].NightModeMaxBrightPercent;
                    return;
                }
                else
                    isInNightMode = false;
            }
        }

        /// <summary>
        /// 自动亮度调节完成后的回调函数，记入日志
        /// 线程池上下文
        /// </summary>
        /// <param name="result"></param>
        private void OnCompletedAutoBrightProcess(CompletedBrightDelayProcResult result)
        {
            // Logs only; unlike the fixed path, no notify flags are updated here.
            if (result.Result == BrightDelayProcResult.BrightProcError)
            {
                WriteLog("自动亮度出现错误，显示屏：" + ((AutoBrightParams)result.UserToken).DisplayUDID + "错误:" + result.Result);
                OutputLog(string.Format("Auto Bright Result:|{0}|{1}|{2}|{3}", ((AutoBrightParams)result.UserToken).DisplayUDID, (int)result.ScheduleType, result.Result,-1));
            }
            else
            {
                WriteLog("自动亮度调节完成");
                // On success the brightness reported back by the processor is logged, not the
                // requested target.
                OutputLog(string.Format("Auto Bright Result:|{0}|{1}|true|{2}", ((AutoBrightParams)result.UserToken).DisplayUDID, (int)result.ScheduleType, result.BrightValue));
            }
        }

        #region help function

        /// <summary>
        /// 检查此配置项是否依然还活着存在呢
        /// </summary>
        /// <param name="diplayID"></param>
        /// <param name="itemID"></param>
        /// <returns></returns>
        private bool CheckItemStillAlive( string diplayID, string itemID)
        {
            // An empty display id counts as not alive, so callers drop the work.
            if(string.IsNullOrEmpty(diplayID))
            {
                return false;
            }

            bool retValue = true;
            // The lookup takes _brighAdjustLockObj. Callers from ProcessAdjustBrightTick
            // already hold it, and the lock is re-entrant.
            lock (_brighAdjustLockObj)
            {
                if(!_brightAdjustDict.ContainsKey(diplayID))
                {
                    retValue = false;
                }
                else if (_brightAdjustDict[diplayID].ItemID != itemID)
                {
                    retValue = false;
                }
            }

            return retValue;
        }

        /// <summary>
        /// 给出显示屏ID对应的显示屏实体
        /// </summary>
        /// <param name="displayID"></param>
        /// <returns></returns>
        private SupperDisplay FindDisplayFromDisplayID(string displayID,List<SupperDisplay> displayList)
        {
            // List.Find returns null when no display has this UDID; callers then skip the send.
            SupperDisplay dis = displayList.Find(delegate(SupperDisplay display)
            {
                if (display.DisplayUDID == displayID)
                {
                    return true;
                }
                return false;
            });

            return dis;
        }

        /// <summary>
        /// Maps each port's FirstSenderSN to its port key; when two ports share an SN, the first
        /// one enumerated keeps it.
        /// </summary>
        private Dictionary<string, string> GetSNAndComMapping(AllCOMHWBaseInfo allBaseInfo)
        {
            Dictionary<string, string> snAndPort = new Dictionary<string, string>();

            foreach (KeyValuePair<string, OneCOMHWBaseInfo> oneInfoKvp in allBaseInfo.AllInfoDict)
            {
                if (!snAndPort.ContainsKey(oneInfoKvp.Value.FirstSenderSN))
                {
                    snAndPort.Add(oneInfoKvp.Value.FirstSenderSN, oneInfoKvp.Key);
                }
            }
            return snAndPort;
        }

        private void WriteLog(string msg)
        {
            // For diagnostics only; goes to Trace listeners, not to OutputLogEvent.
            Trace.WriteLine("SmartBright=>>>" + msg);
        }

        private void OutputLog(string msg)
        {
            // The formatted message is passed as the event's sender with null event args, so
            // subscribers read the text from sender.
            if (OutputLogEvent != null)
            {
                OutputLogEvent(string.Format("Class:SmartBrightClass=>>>{0}", msg), null);
            }
        }
        #endregion
        #region 获取色温命令
        /// <summary>
        /// 检查并读取显示屏的色温配置文件
        /// 该文件以线程供显示的特征名称进行命名
        /// </summary>
        /// <param name="screenSn"></param>
        private void ReadColorTempConfigInfo(string screenSn)
        {
            #region 0.192屏下亮度色坐标配置文件下发流程：使用新增功能上传色温表文件
            // Builds the table folder from the SN. A 16-character first part with exactly one '-'
            // suffix is regrouped in fours, and the suffix is read as hex plus one:
            // 'AAAABBBBCCCCDDDD-0A' becomes folder 'AAAA-BBBB-CCCC-DDDD\Screen11'. Any other SN
            // uses its first part as the folder.
            string[] sn = screenSn.Split('-');
            string folder = sn[0];
            string second = "";
            if (folder.Length == 16 && sn.Length == 2)
            {
                // A suffix that is not valid hex makes Convert.ToInt32 throw, and the exception
                // propagates out of the PhysicalInfos setter.
                int secondValue = Convert.ToInt32(sn[1], 16) + 1;
                folder = string.Format("{0}-{1}-{2}-{3}", folder.Substring(0, 4), folder.Substring(4, 4), folder.Substring(8, 4), folder.Substring(12, 4));
                second = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + folder + "\\" + "Screen" + secondValue;
            }
            else
            {
                second = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + folder;
            }

            
            // Created if missing; the table file inside may still be absent.
            if (!Directory.Exists(second))
            {
                Directory.CreateDirectory(second);
            }
            // Only screens without a watcher get one. The setter clears _ScreenInfoDic first, so
            // after a reassignment every screen gets a fresh watcher and an immediate table load.
            if (_ScreenInfoDic.ContainsKey(screenSn) && _ScreenInfoDic[screenSn].FileChangeWatcher == null)
            {
                string fileName = Path.Combine(second, CORTEMPFILENAME);
                // Registers path to SN so the change handler knows which screen's table to reload.
                _fileSnDic[fileName] = screenSn;
                // The watcher starts before the first read, so an edit made during that read still
                // triggers a reload.
                ColorTempFileWatcher(screenSn, fileName);
                ReadColorTempFileName(screenSn, fileName);
            }
            #endregion
        }

        /// <summary>
        /// 读取色温文件的内容
        /// </summary>
        private void ReadColorTempFileName(string sn, string fileName)
        {
            #region 0.192屏下亮度色坐标配置文件下发流程：使用新增功能上传色温表文件
            bool isOpen = false;
            ColorTempTableXml file = new ColorTempTableXml(fileName, Nova.Xml.XmlFile.XmlFileFlag.Read, out isOpen);

            ColorTempTable table = null;
            file.GetColorTempTableInfo(out table);
            // Whatever table GetColorTempTableInfo yields, null included, replaces the screen's
            // previous one; a null table makes GetColorTempInfo report no match.
            _ScreenInfoDic[sn].ColorTempTableValue = table;
            #endregion
        }

        /// <summary>
        /// 监控该文件是否变化
        /// </summary>
        /// <param name="fileName"></param>
        private void ColorTempFileWatcher(string sn, string fileName)
        {
            #region 0.192屏下亮度色坐标配置文件下发流程：使用新增功能上传色温表文件
            // One watcher per screen; SetSmartEnableStatus, the PhysicalInfos setter and Dispose
            // stop it.
            FileChangedWatcher fileChangedWatch = new FileChangedWatcher(fileName);
            fileChangedWatch.FileIsChangedEvent += new FileSystemEventHandler(fileChangedWatch_FileIsChangedEvent);
            fileChangedWatch.StartWatcher();
            _ScreenInfoDic[sn].FileChangeWatcher = fileChangedWatch;
            #endregion
        }

        /// <summary>
        /// 文件发生变化后的处理
        /// </summary>
        private void fileChangedWatch_FileIsChangedEvent(object sender, FileSystemEventArgs e)
        {
            #region 0.192屏下亮度色坐标配置文件下发流程
            // Events for paths not registered in _fileSnDic are ignored; each change event reloads
            // the whole table.
            if (_fileSnDic.ContainsKey(e.FullPath))
            {
                ReadColorTempFileName(_fileSnDic[e.FullPath], e.FullPath);
            }
            #endregion
        }

        /// <summary>
        /// 根据芯片类型获取具体的芯片类型以获取色温表
        /// </summary>
        private ChipRegistorConfigBase GetChipConfig(ChipType chipType)
        {
            #region 0.192屏下亮度色坐标配置文件下发流程

            // The caller treats a null result as no current-gain support.
            return ChipRegistorConfigFactory.GetChipRegistorConfig(chipType);
            #endregion
        }


        /// <summary>
        /// 从一个屏体中获取一个芯片的颜色数据
        /// </summary>
        /// <returns></returns>
        private bool ReadOnePhysicalScreenDriverChip()
        {
            #region 0.192屏下亮度色坐标配置文件下发流程

            // Starts at most one scan-board read per call. It walks positions from
            // _readDisplayChipIndex and skips those not in _RereadChips. It returns true once a
            // read is waiting for its reply, after which the completion handler advances the
            // chain; it returns false when the end of the list is reached.
            List<SenderRedundancyInfo> srInfos = null;
            bool isReadingOne = false;
            bool alreadyRead = false;
            ILEDDisplayInfo oneLedInfo = null;

            while (!isReadingOne)
            {
                if (_readDisplayChipIndex >= _physicalInfos.Count)
                {
                    return false;
                }

                alreadyRead = false;

                // Screens already read successfully are skipped.
                if (!_RereadChips.Contains(_readDisplayChipIndex))
                {
                    _readDisplayChipIndex++;
                    continue;
                }

                // The LedInfoDic keys are the port keys also looked up in _senderRedundancyDic.
                foreach (var item in _physicalInfos[_readDisplayChipIndex].LedInfoDic.Keys)
                {
                    for (int j = 0; j < _physicalInfos[_readDisplayChipIndex].LedInfoDic[item].Count; j++)
                    {
                        if (_physicalInfos[_readDisplayChipIndex].LedInfoDic[item] != null && !string.IsNullOrEmpty(_physicalInfos[_readDisplayChipIndex].PhysicalScreenSN))
                        {
                            oneLedInfo = _physicalInfos[_readDisplayChipIndex].LedInfoDic[item][j];
                            srInfos = null;
                            if (_senderRedundancyDic.ContainsKey(item))
                            {
                                srInfos = _senderRedundancyDic[item];
                            }


                            // A new reader replaces the previous one. Its events are hooked before
                            // the read starts, because the begin event is what sends the
                            // driver-type request. The screen SN is stored on it so the completion
                            // handler knows which ScreenInfo to update.
                            _readScanBoardParameter = new ReadScanBoardParameters(_serverProxy, item, oneLedInfo, srInfos, false);
                            // 将整体屏的物理ID存入接受回复包中
                            _readScanBoardParameter.stringTag = _physicalInfos[_readDisplayChipIndex].PhysicalScreenSN;

                            //添加读取屏参事件
                            _readScanBoardParameter.BeginReadScanBoardParamtersEvent += new BeginReadSBParametersEventHandler(ReadScanBoardParameter_BeginReadParamtersEvent);
                            //添加完成事件
                            _readScanBoardParameter.CompleteScanBoardParamtersEvent += new CompleteReadSBParametersEventHandler(ReadScanBoardParameter_CompleteParamtersEvent);

                            ReadScanBoardParametersResult result = _readScanBoardParameter.BeginReadOneScreenScanBoardParamters();
                            // A pending reply ends this call; the chain resumes in
                            // ReadScanBoardParameter_CompleteParamtersEvent.
                            if (result == ReadScanBoardParametersResult.RecordAndWaitPackageReply)
                            {
                                return true;
                            }
                            else
                            {
                                // Any other result: unhook, set the default chip for this screen
                                // and move to the next position. The position stays in
                                // _RereadChips, so the retry pass tries it again.
                                _readScanBoardParameter.BeginReadScanBoardParamtersEvent -= new BeginReadSBParametersEventHandler(ReadScanBoardParameter_BeginReadParamtersEvent);
                                _readScanBoardParameter.CompleteScanBoardParamtersEvent -= new CompleteReadSBParametersEventHandler(ReadScanBoardParameter_CompleteParamtersEvent);

                                if (_readDisplayChipIndex < _physicalInfos.Count && !string.IsNullOrEmpty(_physicalInfos[_readDisplayChipIndex].PhysicalScreenSN))
                                {
                                    _ScreenInfoDic[_physicalInfos[_readDisplayChipIndex].PhysicalScreenSN].DirverChip = ChipType.Xilinx3500;
                                }
                                alreadyRead = true;
                                break;
                            }
                        }
                    }
                    if (alreadyRead)
                    {
                        break;
                    }
                }
                _readDisplayChipIndex++;
            }
            return false;

            #endregion
        }

        /// <summary>
        /// 发起读取芯片信息请求的事件
        /// </summary>
        private void ReadScanBoardParameter_BeginReadParamtersEvent(object sender, BeginReadScanBoardParametersArgs e)
        {
            #region 0.192屏下亮度色坐标配置文件下发流程
            //读取驱动芯片
            ReadSBDriverChip(e.CommPort, e.SenderIndex, e.PortIndex, e.ScanBoardIndex, e.ReadOneScanBoardCompleteEvent);
            #endregion
        }

        /// <summary>
        /// Sends a driver-type read for one scan board. The reply goes to the callback the reader
        /// supplied in its begin event, tagged so the completion handler accepts it.
        /// </summary>
        private void ReadSBDriverChip(string commPort, byte senderIndex, byte portIndex, ushort scanBoardIndex, CompletePackageRequestEventHandler callBack)
        {
            #region 0.192屏下亮度色坐标配置文件下发流程

            PackageRequestReadData request = TGProtocolParser.ReadDriverType(commPort, senderIndex, portIndex, scanBoardIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SmartBright.READDRIVERCHIPTYPE_TAG, null, callBack);
            _serverProxy.SendRequestReadData(request);
            #endregion
        }

        /// <summary>
        /// 读取芯片完成的事件
        /// </summary>
        private void ReadScanBoardParameter_CompleteParamtersEvent(object sender, ReadScanBoardParametersCompleteArgs e)
        {
            #region 0.192屏下亮度色坐标配置文件下发流程
            // Replies with other tags are not part of this chain and are ignored, and the handlers
            // stay attached.
            if (e.Request.Tag == SmartBright.READDRIVERCHIPTYPE_TAG || e.Request.Tag == SmartBright.READREDGAMMATABLE_TAG)
            {
                
            }
            else
            {
                return;
            }
            // Unhooked first so a later event from this reader cannot advance the chain a second
            // time.
            _readScanBoardParameter.BeginReadScanBoardParamtersEvent -= new BeginReadSBParametersEventHandler(ReadScanBoardParameter_BeginReadParamtersEvent);
            _readScanBoardParameter.CompleteScanBoardParamtersEvent -= new CompleteReadSBParametersEventHandler(ReadScanBoardParameter_CompleteParamtersEvent);
            try
            {
                if (e.IsReadSuccess)
                {
                    // Xilinx3500 is the value kept when the reply cannot be parsed or the read
                    // fails.
                    ChipType driverValue = ChipType.Xilinx3500;

                    if (_ScreenInfoDic.ContainsKey((sender as ReadScanBoardParameters).stringTag))
                    {
                        if (TGProtocolParser.ParseDriverType((PackageRequestReadData)e.Request, out driverValue))
                        {
                            _ScreenInfoDic[(sender as ReadScanBoardParameters).stringTag].DirverChip = driverValue;
                        }
                        else
                        {
                            _ScreenInfoDic[(sender as ReadScanBoardParameters).stringTag].DirverChip = ChipType.Xilinx3500;
                        }
                    }

                    // Only a successful read removes the position from the retry list.
                    if (_RereadChips.Contains(_readDisplayChipIndex))
                    {
                        _RereadChips.Remove(_readDisplayChipIndex);
                    }
                }
                else
                {

                    if (_ScreenInfoDic.ContainsKey((sender as ReadScanBoardParameters).stringTag))
                    {
                        _ScreenInfoDic[(sender as ReadScanBoardParameters).stringTag].DirverChip = ChipType.Xilinx3500;
                    }
                }
                // Advance and start the next read. If none could be started and positions remain
                // unread, a retry pass is scheduled in 600000 ms, which is 10 minutes.
                _readDisplayChipIndex++;
                if (_readDisplayChipIndex < _physicalInfos.Count && ReadOnePhysicalScreenDriverChip())
                {
                    return;
                }else
                {
                    if(_RereadChips.Count > 0)
                    {
                        _timer_ReadChipInfo.Change(THREAD_CHANGE_READ_CHIP, THREAD_CHANGE_READ_CHIP);
                    }
                }

                
            }
            catch (Exception ee)
            {
                // Exceptions are written to Trace, and no further read is started from here.
                Trace.WriteLine(string.Format("{0},{1},{2},{3}", TAGNAME, "ReadScanBoardParameter_CompleteParamtersEvent", ee.Message, ee.StackTrace));
            }
                #endregion
        }

        /// <summary>
        /// 该函数是来处理重试的包的读取的
        /// 如果有些值未读出来，则重新下发读取色温表的指令
        /// </summary>
        /// <param name="state"></param>
        private void ReadAllScreenInfoCallBack(object state)
        {
            #region 0.192屏下亮度色坐标配置文件下发流程
            // The periodic timer is stopped first, so each retry pass runs once; the completion
            // handler arms it again if screens are still unread afterwards.
            _timer_ReadChipInfo.Change(Timeout.Infinite, Timeout.Infinite);

            // Restart from the first position; ReadOnePhysicalScreenDriverChip skips those already
            // read.
            _readDisplayChipIndex = 0;
            if(_RereadChips.Count > 0)
            {
                ReadOnePhysicalScreenDriverChip();
            }
            #endregion
        }
        #endregion
        /// <summary>
        /// Delay and period in ms of the retry pass for unread driver chips: 10 minutes.
        /// </summary>
        const int THREAD_CHANGE_READ_CHIP = 600000;
        const string TAGNAME = "SmartBright";
        const string DEFINFOTAG = "SetSoftToHWHeartbeatTime";
        /// <summary>
        /// Tags that mark driver-chip replies for the completion handler.
        /// </summary>
        const string READDRIVERCHIPTYPE_TAG = "ReadDriveChipTypeTag";
        const string READREDGAMMATABLE_TAG = "ReadRedGammaTable";
        #region 亮度和色坐标命令保活重试
        /// <summary>
        /// 线程上下文
        /// </summary>
        /// <param name="state"></param>
        private void ThreadPulseAllCallback(object state)
        {
            // Fires every _writeTime seconds on a thread-pool thread while any display is enabled.
            CheckAllEquipment();
        }

        /// <summary>
        /// 对全局的所有设备进行遍历
        /// </summary>
        private void CheckAllEquipment()
        {
            if (_serverProxy == null || _serverProxy.EquipmentTable == null)
            {
                return;
            }

            // Keys are copied first so the loop does not enumerate the live table, and each port
            // is checked again before use in case it was removed in the meantime.
            ArrayList list = new ArrayList(_serverProxy.EquipmentTable.Keys);

            foreach (string portName in list)
            {
                // Ports with an equipment type count of zero are skipped.
                if (_serverProxy.EquipmentTable.ContainsKey(portName) && (_serverProxy.EquipmentTable[portName].EquipTypeCount != 0))
                {
                    CheckEquipment(portName);
                }
            }
        }

        /// <summary>
        /// 检查某个监控卡对应的设备是否故障  
        /// </summary>
        /// <param name="portName"></param>
        private void CheckEquipment(string portName)
        {
            // Broadcast write to all senders on the port with one byte, _writeTime × 2: with the
            // default 30 that is 60, while the pulse repeats every 30 s. No completion callback is
            // attached.
            PackageRequestWriteData request = TGProtocolParser.SetSoftToHWHeartbeatTime(portName, SystemAddress.SENDER_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, DEFINFOTAG, false, new byte[] { (byte)(_writeTime * 2) }, null, null);
            _serverProxy.SendRequestWriteData(request);
        }
        #endregion
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Unhook the last reader so a reply arriving after disposal does not run the
            // completion handler.
            if (_readScanBoardParameter != null)
            {
                _readScanBoardParameter.BeginReadScanBoardParamtersEvent -= new BeginReadSBParametersEventHandler(ReadScanBoardParameter_BeginReadParamtersEvent);
                _readScanBoardParameter.CompleteScanBoardParamtersEvent -= new CompleteReadSBParametersEventHandler(ReadScanBoardParameter_CompleteParamtersEvent);
            }
            
            
            // Each timer is paused, disposed and set to null.
            if (_notifyTimeThread != null)
            {
                _notifyTimeThread.Change(Timeout.Infinite, Timeout.Infinite);
                _notifyTimeThread.Dispose();
                _notifyTimeThread = null;
            }

            if (_processTimeThread != null)
            {
                _processTimeThread.Change(Timeout.Infinite, Timeout.Infinite);
                _processTimeThread.Dispose();
                _processTimeThread = null;
            }

            if (_timer_ReadChipInfo != null)
            {
                _timer_ReadChipInfo.Change(Timeout.Infinite, Timeout.Infinite);
                _timer_ReadChipInfo.Dispose();
                _timer_ReadChipInfo = null;
            }

            if (_defTimer != null)
            {
                _defTimer.Change(Timeout.Infinite, Timeout.Infinite);
                _defTimer.Dispose();
                _defTimer = null;
            }

            // Watchers are stopped and the ScreenInfo entries dropped.
            if (_ScreenInfoDic != null)
            {
                foreach (ScreenInfo screenInfoTemp in _ScreenInfoDic.Values)
                {
                    if (screenInfoTemp != null && screenInfoTemp.FileChangeWatcher != null)
                    {
                        screenInfoTemp.FileChangeWatcher.StopWatcher();
                    }
                }
                _ScreenInfoDic.Clear();
            }

            _fileSnDic.Clear();
            _dicConfig.Clear();

            // _supperDisplayList is the list object the caller passed in, so this empties the
            // caller's list too.
            _supperDisplayList.Clear();
        }
    }
}
