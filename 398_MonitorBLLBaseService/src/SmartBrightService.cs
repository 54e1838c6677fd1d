/*
 * Runs scheduled brightness and gamma adjustment for one LED screen. InitScreenInfo reads the
 * hardware to build a shared environment: a list of ports with duplicates removed, the first scan
 * board that answers a brightness read, and whether every sender supports screen-wide adjustment.
 * UpdateSmartBrightConfig loads the schedule and, for auto brightness, a light-sensor service.
 * Both must run before the periodic ElapsedHandler can do real work. Each pass on a background
 * task sends a heartbeat to every sender and refreshes the sensor when asked. When an adjustment
 * is due, it sends a brightness value, fixed or sensor-derived and held inside the alarm range,
 * then gamma, to every source and redundant region. Results are reported through debug logs and
 * the read, set and exception events.
 */
using Monitor.BLL.BaseService.SmartBright;
using Monitor.BLL.Common;
using Monitor.HWAccesser;
using Monitor.HWAccesser.Common.SmartBright;
using Monitor.Ioc;
using MonitorCommon;
using Nova.IO;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using System;
using System.Collections.Generic;
using Log4NetLibrary;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HWAccesserCommon = Monitor.HWAccesser.Common;
using SmartBrightAdjustType = Monitor.HWAccesser.Common.SmartBright.SmartBrightAdjustType;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 开启自动亮度调节
    /// 轮巡的获取当前时间，检查当前应该的亮度并进行修改
    /// 如果获取的光线探头发生问题，使用平台中设置的默认参数替代
    /// 当自动亮度调节没有设置 (xml配置文件中没有配置)的情况下，不会开启自动亮度调节
    /// 关闭自动亮度调节
    /// 开启的情况下才可以。
    /// </summary>
    public class SmartBrightService : ServiceBase, IBrightOperate, IDisposable
    {
        /// <summary>
        /// 默认的log
        /// </summary>
        ILogService _log = null;
        /// <summary>
        /// Once UpdateSmartBrightConfig has created the dedicated "SmartBright" log, that log is
        /// returned. Before then, every message goes to Context.Log instead.
        /// </summary>
        private ILogService log
        {
            get
            {
                if (_log == null)
                {
                    return Context.Log;
                }
                return _log;
            }
        }

        /// <summary>
        /// 屏体地址信息，在初始化时获取的。
        /// </summary>
        private ScreenAddress _address;

        /// <summary>
        /// 是否正在调节。
        /// </summary>
        bool _isWorking = false;
        /// <summary>
        /// 是否启用控制
        /// </summary>
        bool _isEnable = true;

        /// <summary>
        /// 用于操作硬件的对象
        /// </summary>
        ISmartBrightAccesser _smartBrightAccesser;

        /// <summary>
        /// 用于光传感器服务
        /// </summary>
        ILightSensorService _lightSensorService;

        /// <summary>
        /// Set by UpdateSmartBrightConfig and set to null by RemoveSmartBrightConfig. While it is
        /// null, SmartBrightStart does nothing, so clearing it turns automatic adjustment off
        /// without touching the hardware environment.
        /// </summary>
        private SmartBrightConfig _smartBrightConfig;

        /// <summary>
        /// Built once in InitScreenInfo. It holds the sender list, the port list with duplicates
        /// removed, the first readable scan board and the screen-adjust settings, and every read
        /// and send path takes its addresses from it.
        /// </summary>
        private SmartBrightServiceEnvironment _smartBrightServiceEnvironment;

        /// <summary>
        /// Readonly path under ConstValue.TEMP_FOLDER, fixed when the instance is created.
        /// </summary>
        public readonly string GammaFile = ConstValue.TEMP_FOLDER + "SmartTempGamma.tmp";

        /// <summary>
        /// Turns a configured gamma value into the int table that SendGamma sends to the ports.
        /// </summary>
        IGammaService _gammaService = new GammaService();

        /// <summary>
        /// Recreated on every UpdateSmartBrightConfig call. It decides when the light sensor needs
        /// updating and when an adjustment is due, and it supplies the config node for the current
        /// schedule.
        /// </summary>
        SmartBrightConfigManager _smartBrightConfigManager;

        /// <summary>
        /// Used by SmartBrightExamine to compare the brightness read back from the screen with the
        /// configured brightness, and to report whether they disagree.
        /// </summary>
        SmartBrighExaminer _smartBrighExaminer = new SmartBrighExaminer();

        /// <summary>
        /// 屏显示亮度上下限
        /// </summary>
        BrightAlarmRange _alarmRange = new BrightAlarmRange();

        #region 事件定义

        /// <summary>
        /// 当读取亮度完成时触发
        /// </summary>
        public event EventHandler<ReadBrightEventArgs> OnReadBrightComplate;
        /// <summary>
        /// 设置亮度完成时触发
        /// </summary>
        public event EventHandler<SetBrightEventArgs> OnSetBrightComplate;
        /// <summary>
        /// 在发生异常时触发
        /// </summary>
        public event EventHandler<BrightException> OnException;

        #endregion

        /// <summary>
        /// The constructor does nothing. The hardware accessor and environment come from
        /// InitScreenInfo, and the config, log, sensor service and manager come from
        /// UpdateSmartBrightConfig.
        /// </summary>
        public SmartBrightService()
        {
        }

        /// <summary>
        /// 开启自动亮度调节
        /// </summary>
        /// <param name="systemSenderInfo"></param>
        /// <param name="systemScanBDInfo"></param>
        public void InitScreenInfo(SenderAddressCollection systemSenderInfo, ScanBDReadAddressCollection systemScanBDInfo)
        {
            // If either collection is null, the method returns early and leaves the accessor and
            // environment unset. Later passes then have no addresses to work with.
            if (systemSenderInfo == null || systemScanBDInfo == null)
            {
                return;
            }
            // The accessor has to exist before the environment is built.
            // GetSmartBrightServiceEnvironment talks to the hardware through it, both to query
            // sync-adjust support and to probe scan boards with brightness reads.
            _smartBrightAccesser = new SmartBrightAccesser();
            _smartBrightServiceEnvironment = GetSmartBrightServiceEnvironment(systemSenderInfo, systemScanBDInfo);
        }

        /// <summary>
        /// 更新亮度配置文件
        /// </summary>
        /// <param name="smartBrightConfig"></param>
        public void UpdateSmartBrightConfig(Monitor.BLL.Common.SmartBrightConfig smartBrightConfig)
        {
            if (smartBrightConfig == null)
            {
                return;
            }
            // Replaces the fallback context log with a log named "SmartBright" from the IoC log
            // factory. All later OutputLog and error calls write there.
            _log = Ioc.Ioc.Get<Log4NetLibrary.LogFactory>().CreateLog("SmartBright");
            _smartBrightConfig = smartBrightConfig;
            SmartBrightConfig config = smartBrightConfig;
            // This address is copied into every read, set and exception event argument, so
            // subscribers can tell which screen the event belongs to.
            _address = smartBrightConfig.Address;
            _smartBrightConfigManager = new SmartBrightConfigManager();
            // The light-sensor service is created and initialised only when the config enables
            // auto brightness. SetAutoBriht calls this service, so it is needed for any AutoBright
            // schedule.
            if (config.IsAutoBrightAdjust())
            {
                _lightSensorService = new LightSensorService();
                LightSensorServiceContext serviceContext =
                    GetLightSensorServiceContext(config.AutoBrightFeatures, config.SmartBrightFeatures);
                _lightSensorService.Init(serviceContext, this.log);
            }
            // The manager is given the per-schedule configs and the shared features.
            // SmartBrightStart later asks it whether the sensor needs updating, whether to adjust,
            // and which node applies.
            _smartBrightConfigManager.Init(config.OneSmartBrightConfigs, config.SmartBrightFeatures);
            this.OutputLog("[开启自动亮度调节]");
        }

        /// <summary>
        /// 关闭自动亮度调节
        /// </summary>
        public void RemoveSmartBrightConfig()
        {
            // Only the config reference is cleared. The sensor service, config manager and
            // environment stay in place, so a later UpdateSmartBrightConfig call turns adjustment
            // back on.
            _smartBrightConfig = null;
            this.OutputLog("[关闭自动亮度调节]");
        }

        /// <summary>
        /// This flag gates only the adjustment step inside SmartBrightStart. Heartbeats and
        /// light-sensor updates keep running while it is false.
        /// </summary>
        public void SetEnable(bool isEnable)
        {
            _isEnable = isEnable;
            this.OutputLog(string.Format("[isEnable] this._isEnable=={0}", isEnable));

        }

        #region 组件需要环境数据


        /// <summary>
        /// 初始化光传感器服务
        /// </summary>
        /// <param name="autoBrightFeatures"></param>
        /// <param name="smartBrightFeatures"></param>
        private LightSensorServiceContext GetLightSensorServiceContext
            (AutoBrightFeatures autoBrightFeatures, SmartBrightFeatures smartBrightFeatures)
        {
            LightSensorServiceContext context = new LightSensorServiceContext();

            context.SmartBrightNightMode = autoBrightFeatures.SmartBrightNightMode;

            context.AutoBrightMappingList = autoBrightFeatures.AutoBrightMappingList;
            // The calculation type is always set to Max, whatever the supplied features say.
            context.CalcType = SyveTra.GigabitSystem.Common.AutoBrightCalcType.Max;

            context.OpticalFailureInfo = autoBrightFeatures.OpticalFailureInfo;

            context.UseLightSensorList = autoBrightFeatures.UseLightSensorList;

            // Maps each sensor's first sender SN to its comm port. When two sensors share an SN,
            // the first one listed wins: for example, entries (SN A, COM3) and (SN A, COM4)
            // produce only A→COM3.
            context.SnAndComMappingDict = new Dictionary<string, string>();
            context.SmartBrightFeatures = smartBrightFeatures;
            // A null or empty sensor list leaves the map empty. Every other field of the context
            // is still filled in.
            if (autoBrightFeatures.UseLightSensorList != null && autoBrightFeatures.UseLightSensorList.Count != 0)
            {
                for (int i = 0; i < autoBrightFeatures.UseLightSensorList.Count; i++)
                {
                    HWAccesserCommon.SmartBright.PeripheralsLocation path = autoBrightFeatures.UseLightSensorList[i];

                    if (!context.SnAndComMappingDict.ContainsKey(path.FirstSenderSN))
                    {
                        context.SnAndComMappingDict.Add(path.FirstSenderSN, path.CommPort);
                    }
                }
            }
            return context;
        }

        /// <summary>
        /// 获取亮度调节用的容器环境变量
        /// </summary>
        /// <param name="systemSenderInfo"></param>
        /// <param name="systemScanBDInfo"></param>
        /// <returns></returns>
        private SmartBrightServiceEnvironment GetSmartBrightServiceEnvironment(SenderAddressCollection systemSenderInfo, ScanBDReadAddressCollection systemScanBDInfo)
        {
            SmartBrightServiceEnvironment environment = new SmartBrightServiceEnvironment();
            environment.SystemSenderInfo = systemSenderInfo;
            // The port list is built first because both the first valid scan board and the
            // screen-adjust addresses are derived from it, not from the raw scan-board input.
            environment.SystemPortInfo = GetSystemPortInfo(systemScanBDInfo);
            environment.FirstScanBD = GetFirstValidScanBD(environment.SystemPortInfo);
            environment.ScreenAdjustEnvironment = new ScreenAdjustEnvironment();
            // This asks every sender over the hardware, so building the environment takes longer
            // as the number of senders grows.
            environment.ScreenAdjustEnvironment.IsScreenAdjust = GetIsScreenAdjustEnable(systemSenderInfo);
            environment.ScreenAdjustEnvironment.ScreenAdjustAddresss = GetScreenAdjustAddresss(environment.SystemPortInfo);


            // The full environment is written as JSON to the debug log, which shows the addresses
            // every later pass will use.
            this.OutputLog("组建环境信息 Environment == " + environment.ToJson());

            return environment;
        }

        /// <summary>
        /// 屏体调节，读回需要的参数
        /// </summary>
        /// <param name="systemPortInfo"></param>
        /// <returns></returns>
        private List<ScreenAdjustAddress> GetScreenAdjustAddresss(ScanBDReadAddressCollection systemPortInfo)
        {
            // Collects every source region, plus the redundant region of each port that has one,
            // into one list for grouping.
            List<Monitor.HWAccesser.Common.ScanBDReadRegionAddress> allScanBDAddress = new List<HWAccesserCommon.ScanBDReadRegionAddress>();

            for (int i = 0; i < systemPortInfo.ScanBDReadAddress.Count; i++)
            {
                HWAccesserCommon.ScanBDReadAddressInfo addressInfo = systemPortInfo.ScanBDReadAddress[i];

                if (addressInfo.SrcRegionInfo != null)
                {
                    allScanBDAddress.Add(addressInfo.SrcRegionInfo);
                }
                // A redundant region is included only when the port reports redundancy and the
                // redundant info is not null.
                if (addressInfo.IsHasRedundancy && addressInfo.ReduRegionInfo != null)
                {
                    allScanBDAddress.Add(addressInfo.ReduRegionInfo);
                }
            }

            List<ScreenAdjustAddress> screenAdjustAddresss = new List<ScreenAdjustAddress>();

            // Regions are grouped by COM, and each COM becomes one ScreenAdjustAddress. Its
            // SenderbroadcastAddress is built from that COM with the sender byte 0xFF, and it
            // holds a map from sender index to port indices for that COM.
            var groups = allScanBDAddress.GroupBy(w => w.COM);
            if (groups != null)
            {
                foreach (var group in groups)
                {
                    ScreenAdjustAddress screenAdjustAddress = new ScreenAdjustAddress();
                    screenAdjustAddress.SenderbroadcastAddress = new HWAccesserCommon.SenderAddress(group.Key, 0xFF);
                    screenAdjustAddress.SendPorts = this.GetSendPortsByScreen(group.ToList());

                    screenAdjustAddresss.Add(screenAdjustAddress);
                }
            }

            return screenAdjustAddresss;
        }

        /// <summary>
        /// 获取是否支持屏体调节
        /// </summary>
        /// <param name="systemSenderInfo"></param>
        /// <returns></returns>
        private bool GetIsScreenAdjustEnable(SenderAddressCollection systemSenderInfo)
        {
            // Starts as true. The first sender that returns null or reports Enable false sets it
            // to false and stops further queries. An empty sender list therefore yields true.
            bool enable = true;

            for (int sender = 0; sender < systemSenderInfo.SenderAddresses.Count; sender++)
            {
                BrightSyncAdjustEnableHW isSupported = _smartBrightAccesser.ReadBrightSyncAdjustEnableHW(systemSenderInfo.SenderAddresses[sender]);

                if (isSupported == null || !isSupported.Enable)
                {
                    enable = false;
                    break;
                }
            }

            return enable;
        }

        /// <summary>
        /// 获取屏体内端口的映射关系 key：IscanBd，value：List<byte>
        /// </summary>
        /// <param name="scanBDReadRegionAddresss"></param>
        private Dictionary<byte, List<byte>> GetSendPortsByScreen(List<HWAccesserCommon.ScanBDReadRegionAddress> scanBDReadRegionAddresss)
        {
            // Builds a map from sender index to its distinct port indices, in the order they first
            // appear. For example, regions (sender 0, port 0), (0, 1), (0, 1) and (1, 0) give {0:
            // [0, 1], 1: [0]}. Grouping makes each key unique, so Add never meets a duplicate key.
            Dictionary<byte, List<byte>> sendPortsByScreen = new Dictionary<byte, List<byte>>();

            var groupByIScanBD = scanBDReadRegionAddresss.GroupBy(w => w.SenderIndex);
            if (groupByIScanBD != null)
            {
                foreach (var itemSender in groupByIScanBD)
                {
                    List<byte> listPorts = new List<byte>();
                    var groupByPortIndexs = itemSender.GroupBy(port => port.PortIndex);
                    if (groupByPortIndexs != null)
                    {
                        foreach (var portIndex in groupByPortIndexs)
                        {
                            listPorts.Add(portIndex.Key);
                        }
                    }

                    sendPortsByScreen.Add(itemSender.Key, listPorts);
                }
            }
            return sendPortsByScreen;
        }

        /// <summary>
        /// 获取合法的GlobalBright的索引值。所在位置为源，索引值为0。
        /// </summary>
        /// <param name="systemScanBDInfo"></param>
        /// <returns></returns>
        private HWAccesserCommon.ScanBDReadRegionAddress GetFirstValidScanBD(ScanBDReadAddressCollection systemScanBDInfo)
        {
            // Probes each port in order at region index 0 with a brightness read: the source
            // region first, then the redundant region if there is one. Each probe raises the
            // read-complete event and writes a log entry. If no port answers, the method returns
            // null.
            for (int i = 0; i < systemScanBDInfo.ScanBDReadAddress.Count; i++)
            {
                HWAccesserCommon.ScanBDReadAddressInfo scanBDInfo = systemScanBDInfo.ScanBDReadAddress[i];
                HWAccesserCommon.ScanBDReadRegionAddress scanBDRead = new HWAccesserCommon.ScanBDReadRegionAddress(
                                                                                          scanBDInfo.SrcRegionInfo.COM, 
                                                                                          scanBDInfo.SrcRegionInfo.SenderIndex,
                                                                                          scanBDInfo.SrcRegionInfo.PortIndex,
                                                                                          0);
                HWAccesserCommon.SmartBright.GlobalBrightHW bright = ReadBrightValue(scanBDRead);

                if (bright != null)
                {                   
                    // The stored SrcRegionInfo is returned, not the index-0 probe address built
                    // above. Later reads therefore use the region exactly as it was configured.
                    return scanBDInfo.SrcRegionInfo;
                }
                if (scanBDInfo.IsHasRedundancy)
                {
                    HWAccesserCommon.ScanBDReadRegionAddress redundantScanBDRead = new HWAccesserCommon.ScanBDReadRegionAddress(
                                                                                          scanBDInfo.ReduRegionInfo.COM, 
                                                                                          scanBDInfo.ReduRegionInfo.SenderIndex,
                                                                                          scanBDInfo.ReduRegionInfo.PortIndex,
                                                                                          0);
                    HWAccesserCommon.SmartBright.GlobalBrightHW redundanrBright = ReadBrightValue(redundantScanBDRead);
                    if (redundanrBright != null)
                    {
                        return scanBDInfo.ReduRegionInfo;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取系统的端口信息，对于分区，其冗余端口使用原端口信息代替。
        /// </summary>
        /// <param name="systemScanBDInfo"></param>
        /// <returns></returns>
        private ScanBDReadAddressCollection GetSystemPortInfo(ScanBDReadAddressCollection systemScanBDInfo)
        {
            // Each scan-board entry is mapped to its broadcast port form. Null results are
            // dropped, and entries that List.Contains finds equal to one already added are
            // skipped, so several regions on one port end up as a single entry.
            ScanBDReadAddressCollection systemPortInfo = new ScanBDReadAddressCollection();
            systemPortInfo.ScanBDReadAddress = new List<HWAccesserCommon.ScanBDReadAddressInfo>();

            for (int i = 0; i < systemScanBDInfo.ScanBDReadAddress.Count; i++)
            {
                HWAccesserCommon.ScanBDReadAddressInfo portInfo = HWAccesserCommon.SenderAddressExpansion.GetBroadcastPortAddressInfo(systemScanBDInfo.ScanBDReadAddress[i]);
                if (portInfo != null && !systemPortInfo.ScanBDReadAddress.Contains(portInfo))
                {
                    systemPortInfo.ScanBDReadAddress.Add(portInfo);
                }
            }
            return systemPortInfo;
        }
        #endregion

        /// <summary>
        /// A re-entrancy guard: if the previous pass is still running, this call returns without
        /// doing anything. The pass itself runs on the thread pool, so the caller returns at once.
        /// </summary>
        public void ElapsedHandler()
        {
            if (_isWorking)
            {
                return;
            }
            // The flag is set before Task.Run, so ticks that arrive while the task is still queued
            // are skipped as well.
            _isWorking = true;
            Task.Run(
              () =>
              {
                  try
                  {
                      SmartBrightStart();
                   
                  }
                  catch (Exception ex)
                  {
                      // Any exception from the pass is caught here. Its message goes to the error
                      // log and to OnException instead of propagating out of the task.
                      NotifyOnException(ex.Message);
                  }                  
                  // Reached after both success and a caught exception, so one failed pass does not
                  // block all later ones.
                  _isWorking = false;

              }
            );
        }

        /// <summary>
        /// 设置告警亮度范围
        /// </summary>
        /// <param name="maxBrightPercent">超过最大值范围进行修改</param>
        /// <param name="minBrightPercent">小于最小值范围进行修改</param>
        public void SetAlarmBrightRange(float maxBrightPercent, float minBrightPercent)
        {            
            // Example with max 100 and min 25: the range becomes 255 and 63, since 25*255/100 =
            // 63.75 is truncated. A current reading of 40 is then raised to 63 and sent directly.
            // If the read fails, the midpoint (63+255)/2 = 159 is sent. This reads FirstScanBD
            // from the environment, so InitScreenInfo must have run first.
            this.OutputLog(string.Format("告警限制 最大=={0}% 最小=={1}%", maxBrightPercent, minBrightPercent));
            _alarmRange = new BrightAlarmRange(maxBrightPercent, minBrightPercent);
            HWAccesserCommon.SmartBright.GlobalBrightHW readBright 
                = ReadBrightValue(_smartBrightServiceEnvironment.FirstScanBD);
            if (readBright != null)
            {
                byte readBrightValue = readBright.GlobalValue;
                byte alarmBrightValue = _alarmRange.GetAlarmRangeBright(readBrightValue);
                if (readBrightValue != alarmBrightValue)
                {
                    // Brightness is sent only when clamping changed the value. A reading already
                    // inside the range causes no write.
                    SetBrgithDirect(alarmBrightValue);
                }
            }
            else
            {
                SetBrgithDirect(_alarmRange.GetAverageValue());
            }
        }

        /// <summary>
        /// 自动亮度调节
        /// 获取时间，当处于时间段时进行修改
        /// </summary>
        private void SmartBrightStart()
        {
            // Nothing happens unless a config is loaded and the config itself reports that it is
            // enabled.
            if (this._smartBrightConfig != null && this._smartBrightConfig.IsEnable())
            {
                this.OutputLog("心跳");
				
                // If the heartbeat fails on any sender, the rest of the pass is skipped: no sensor
                // update and no adjustment.
                if (!SetHWHeartbeat(this._smartBrightServiceEnvironment.SystemSenderInfo))
                {
                    return;
                }

                // The sensor refresh is decided by the config manager alone and does not depend on
                // the _isEnable flag.
                if (this._smartBrightConfigManager.IsNeedUpdatelightSensor())
                {
                    _lightSensorService.UpdatelightSensor();
                }

                if (_isEnable && this._smartBrightConfigManager.IsNeedAdjust())
                {
                    SmartBrightConfigManager.ConfigNode node = this._smartBrightConfigManager.GetOneSmartBrightConfig();
                    // AdjustInfo is called on the node only when BrightAdjustHandle reports that
                    // both the brightness and the gamma steps succeeded. A failed send never
                    // reaches it.
                    bool isComplate =  BrightAdjustHandle(node.SmartBrightConfig);
                    if (isComplate)
                    {
                        node.AdjustInfo();
                    }
                }
            }
        }

        #region 下发Gamma、RGB
        /// <summary>
        /// Returns false for a null config. Otherwise all sends are attempted even after an earlier
        /// one fails, and only the brightness and gamma results decide the return value.
        /// </summary>
        private bool BrightAdjustHandle(OneSmartBrightConfig oneSmartBrightConfigs)
        {
            if (oneSmartBrightConfigs == null)
            {
                return false;
            }

            // Brightness is sent before gamma. A step that is disabled in the config counts as
            // successful, so it does not block completion.
            bool isSetSucessful = SendBright(oneSmartBrightConfigs);
            bool isSendGammaSucessful = SendGamma(oneSmartBrightConfigs);
            SendRGBComponent(oneSmartBrightConfigs);


            if (isSetSucessful && isSendGammaSucessful)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 屏体暂无该协议整合亮度、Gamma、RGB。则当前暂不执行下发RGB
        /// </summary>
        /// <param name="oneSmartBrightConfigs"></param>
        private void SendRGBComponent(OneSmartBrightConfig oneSmartBrightConfigs)
        {
            if (!oneSmartBrightConfigs.IsColorTempEnable)
            {
                return;
            }
        }

        /// <summary>
        /// 发送Gamma
        /// </summary>
        /// <param name="oneSmartBrightConfigs"></param>
        /// <returns>发送是否成功</returns>
        private bool SendGamma(OneSmartBrightConfig oneSmartBrightConfigs)
        {
            // When gamma is disabled, the method returns true so that the brightness result alone
            // decides completion.
            if (!oneSmartBrightConfigs.IsGammaEnable)
            {
                return true;
            }

            // A null or empty table counts as failure. In that case nothing is sent and no
            // set-complete event is raised.
            int[] guamma = _gammaService.GetGamma(oneSmartBrightConfigs.GammaValue);

            if (guamma == null || guamma.Length == 0)
            {
                return false;
            }

            bool isAllSucessful = true;

            // One table, built with InputBank64 mode and the Rb part, is reused for every port.
            HWAccesserCommon.SmartBright.GammaTableHW gammaTable = new HWAccesserCommon.SmartBright.GammaTableHW(GammaMode.InputBank64, GammaPart.Rb, guamma);

            ScanBDReadAddressCollection scanBDReadAddressInfo = _smartBrightServiceEnvironment.SystemPortInfo;

            for (int i = 0; i < scanBDReadAddressInfo.ScanBDReadAddress.Count; i++)
            {
                HWAccesserCommon.ScanBDReadAddressInfo item = scanBDReadAddressInfo.ScanBDReadAddress[i];

                // Every source region, and every redundant region where one exists, gets the
                // table. A failure marks the overall result false, but the loop carries on with
                // the remaining ports.
                bool isSuccessed= _smartBrightAccesser.SetGamme(item.SrcRegionInfo, gammaTable);
                if (!isSuccessed)
                {
                    isAllSucessful = false;
                }

                if (item.IsHasRedundancy)
                {
                    bool setSuccessed = _smartBrightAccesser.SetGamme(item.ReduRegionInfo, gammaTable);
                    if (!setSuccessed)
                    {
                        isAllSucessful = false;
                    }
                }
            }

            // The event reports the gamma value, cast to byte, in the field otherwise used for
            // brightness.
            this.NotifyOnSetBrightComplate(isAllSucessful, SetBrightType.SetGamma, (byte)oneSmartBrightConfigs.GammaValue );

            return isAllSucessful;
        }

        /// <summary>
        /// 发送亮度
        /// </summary>
        /// <param name="oneSmartBrightConfigs"></param>
        /// <returns>发送是否成功</returns>
        private bool SendBright(OneSmartBrightConfig oneSmartBrightConfigs)
        {
            // When brightness is disabled, the method returns true so that the gamma result alone
            // decides completion.
            if (!oneSmartBrightConfigs.IsBrightEnable)
            {
                return true;
            }

            bool isSucessful = false;

            // An AutoBright schedule takes its percentage from the light sensor. Every other
            // schedule type uses the BrightPercent configured on the node.
            switch (oneSmartBrightConfigs.ScheduleType)
            {
                case SmartBrightAdjustType.AutoBright:
                    isSucessful = SetAutoBriht(oneSmartBrightConfigs);
                    break;           
            
                default:
                    isSucessful = SetFixBriht(oneSmartBrightConfigs, oneSmartBrightConfigs.BrightPercent);
                    break;
            }

            return isSucessful;
        }

        /// <summary>
        /// 设置自动亮度
        /// 1.调用光探头AutoBrightService 获取是否可以使用光探头
        /// 2.获取光探头的亮度
        /// 3.调用设置到屏幕上
        /// </summary>
        /// <param name="oneSmartBrightConfigs"></param>
        private bool SetAutoBriht(OneSmartBrightConfig oneSmartBrightConfigs)
        {
            // The starting value of 30 is always overwritten by the out parameter. When the sensor
            // gives no result, the method still returns true, so the pass counts as complete even
            // though no brightness was sent.
            double autoBrightPercent = 30;
            bool isLightSensorErr;

            //获取亮度结果
            bool isGetSensorSucess = _lightSensorService.GetAutoBrihtPercent(out autoBrightPercent, out isLightSensorErr);

            if (isGetSensorSucess)
            {
                this.OutputLog(string.Format("{0} 是否光探头失效=={1} 亮度值== {2}", SetBrightTypeExpansion.ToLog(SetBrightType.GetAutoBriht), isLightSensorErr, autoBrightPercent));

                // The sensor's double percentage is narrowed to float before conversion and
                // clamping.
                return SetFixBriht(oneSmartBrightConfigs,(float)autoBrightPercent);
            }
            else
            {
                this.OutputLog("光探头获取次数未满/光探头失效且无失效设置,故本次不调节");

                //没有找到光探头的情况下不处理                
                return true;
            }
        }

        /// <summary>
        /// 设置固定亮度
        /// </summary>
        /// <param name="autoBrightPercent">固定亮度时：为BrightPercent，自动亮度时：为autoBrightPercent</param>
        private bool SetFixBriht(OneSmartBrightConfig oneSmartBrightConfigs, float autoBrightPercent)
        {
            // The value is computed from the node's BrightPercent and replaced by the passed
            // percentage only for AutoBright, so for fixed schedules the second argument has no
            // effect. Example: 50% gives 50*255/100 = 127.5, truncated to 127. With a 25–100%
            // alarm range, 20% (51) is raised to 63.
            byte sendBrightValue = BrightValueHelper.BrightPercentToValue(oneSmartBrightConfigs.BrightPercent);

            if (oneSmartBrightConfigs.ScheduleType == SmartBrightAdjustType.AutoBright)
            {
                sendBrightValue = BrightValueHelper.BrightPercentToValue(autoBrightPercent);
            }

            byte alarmBrightValue = this._alarmRange.GetAlarmRangeBright(sendBrightValue);

            if (sendBrightValue != alarmBrightValue)
            {
                // A log entry is written only when clamping changed the value. The clamped value
                // is always the one that gets sent.
                this.OutputLog(string.Format("告警限制亮度({0})==原亮度({1})", alarmBrightValue, sendBrightValue));
            }

            //设置亮度，考虑亮度设置卡死的情况
            bool isSetSucessful = false;
            // The gradual-change flag comes from the loaded config's features. This method
            // therefore needs _smartBrightConfig to be non-null, which SmartBrightStart checks
            // before calling it.
            if (_smartBrightConfig.SmartBrightFeatures.IsBrightGradualEnable)
            {
                isSetSucessful = SetBrgithGradual(alarmBrightValue);
            }
            else
            {
                isSetSucessful = SetBrgithDirect(alarmBrightValue);
            }
           
            return isSetSucessful;
        }


        /// <summary>
        /// 设置亮度
        /// </summary>
        /// <param name="endBrightValue">目标亮度</param>
        private bool SetBrgithDirect(byte endBrightValue)
        {
            // A single screen-wide command is used per COM when every sender reported sync-adjust
            // support during init. Otherwise a value is written to every port, including redundant
            // regions.
            bool isDirectSend = false;
            if (this._smartBrightServiceEnvironment.ScreenAdjustEnvironment.IsScreenAdjust)
            {
                isDirectSend = SetBrgithDirectByScreen(endBrightValue, _smartBrightServiceEnvironment.ScreenAdjustEnvironment.ScreenAdjustAddresss);
            }
            else
            {
                ScanBDReadAddressCollection systemScanBDInfo = _smartBrightServiceEnvironment.SystemPortInfo;
                isDirectSend = SetBrgithDirectByPort(endBrightValue, systemScanBDInfo);
            }
            return isDirectSend;
        }
        
        /// <summary>
        /// 设置渐变亮度
        /// </summary>
        /// <param name="endBrightValue">目标亮度</param>
        private bool SetBrgithGradual(byte endBrightValue)
        {
            // The start defaults to the target. If the read fails, the stepping loops run zero
            // times and only the final direct write is made.
            byte startingBrightValue = endBrightValue;
            HWAccesserCommon.SmartBright.GlobalBrightHW readBright
                = ReadBrightValue(_smartBrightServiceEnvironment.FirstScanBD);

            if (readBright != null)
            {
                startingBrightValue = readBright.GlobalValue;
            }

            if (this._smartBrightServiceEnvironment.ScreenAdjustEnvironment.IsScreenAdjust)
            {
                return SetBrgithGradualByScreen(startingBrightValue, endBrightValue,_smartBrightServiceEnvironment.ScreenAdjustEnvironment.ScreenAdjustAddresss);
            }
            else
            {
                ScanBDReadAddressCollection systemScanBDInfo  = _smartBrightServiceEnvironment.SystemPortInfo;
                return SetBrgithGradualByPort(startingBrightValue, endBrightValue, systemScanBDInfo);
            }
        }

        /// <summary>
        /// 读取亮度值
        /// </summary>
        /// <param name="scanBD"></param>
        /// <returns>返回亮度值</returns>
        private HWAccesserCommon.SmartBright.GlobalBrightHW ReadBrightValue(HWAccesser.Common.ScanBDReadRegionAddress scanBD)
        {
            // Wraps the accessor read and raises the read-complete event either way, reporting 0
            // when the read fails. The caller gets the accessor's object, or null on failure.
            HWAccesserCommon.SmartBright.GlobalBrightHW brightValue = _smartBrightAccesser.ReadBrightValue(scanBD);

            bool isSucessful = false;

            byte natureBrightValue = 0;

            if (brightValue != null)
            {
                isSucessful = true;
                natureBrightValue = brightValue.GlobalValue;
            }

            this.NotifyOnReadBrightComplate(isSucessful, natureBrightValue);

            return brightValue;
        }

        #region 按屏幕调节
        /// <summary>
        /// 设置渐变亮度
        /// </summary>
        /// <param name="endBrightValue">目标亮度</param>
        /// <param name="startingBrightValue">当前亮度</param>
        private bool SetBrgithGradualByScreen(byte startingBrightValue, byte endBrightValue, List<ScreenAdjustAddress> screenAdjustAddresss)
        {
            // Steps in increments of 4 with a 100 ms pause between writes, then always sends the
            // exact target. Example: from 10 to 21 sends 14, 18, then 21; from 30 to 20 sends 26,
            // 22, then 20. Only the final write decides the return value, and a full 0→255 ramp
            // takes about 6.3 seconds of pauses.
            if (startingBrightValue < endBrightValue)
            {
                for (int i = startingBrightValue + 4; i <= endBrightValue; i = i + 4)
                {
                    // The int counter stays between the start and end values, so the byte cast
                    // keeps its value.
                    SetBrgithDirectByScreen((byte)i, screenAdjustAddresss);
                    Thread.Sleep(100);
                }
            }
            else if (startingBrightValue > endBrightValue)
            {
                for (int i = startingBrightValue - 4; i >= endBrightValue; i = i - 4)
                {
                    SetBrgithDirectByScreen((byte)i, screenAdjustAddresss);
                    Thread.Sleep(100);
                }
            }

            return SetBrgithDirectByScreen(endBrightValue, screenAdjustAddresss);
        }

        /// <summary>
        /// 设置亮度
        /// </summary>
        /// <param name="endBrightValue">目标亮度</param>
        private bool SetBrgithDirectByScreen(byte endBrightValue, List<ScreenAdjustAddress> screenAdjustAddresss)
        {
            // Sends one message per COM group. Any failure makes the result false, and the event
            // is raised once per call, which includes every intermediate step of a ramp.
            bool isSucessful = true;

            for (int i = 0; i < screenAdjustAddresss.Count; i++)
            {
                HWAccesserCommon.SmartBright.GlobalBrightByScreenHW setBright = new HWAccesserCommon.SmartBright.GlobalBrightByScreenHW(
                                 endBrightValue, screenAdjustAddresss[i].SendPorts);

                bool isAdjustSucess = _smartBrightAccesser.SetBrightByScreen(screenAdjustAddresss[i].SenderbroadcastAddress, setBright);
                if (!isAdjustSucess)
                {
                    isSucessful = false;
                }
            }

            this.NotifyOnSetBrightComplate(isSucessful, SetBrightType.SetBrightByScreen, endBrightValue);

            return isSucessful;
        }
        #endregion

        #region 按端口调节

        /// <summary>
        /// 设置亮度
        /// </summary>
        /// <param name="brightValue">目标亮度</param>
        /// <param name="systemScanBDInfo">系统端口信息</param>
        private bool SetBrgithDirectByPort(byte brightValue, ScanBDReadAddressCollection systemScanBDInfo)
        {
            // One brightness object is shared by all writes. Each port gets its source region and
            // then, if it has one, its redundant region.
            bool isSucessful = true;

            HWAccesser.Common.SmartBright.GlobalBrightHW setBright = new HWAccesserCommon.SmartBright.GlobalBrightHW(brightValue);

            for (int i = 0; i < systemScanBDInfo.ScanBDReadAddress.Count; i++)
            {
                HWAccesser.Common.ScanBDReadAddressInfo adb = systemScanBDInfo.ScanBDReadAddress[i];

                bool isAdjustSucess = _smartBrightAccesser.SetBrightValue(adb.SrcRegionInfo, setBright);
                if (!isAdjustSucess)
                {
                    isSucessful = false;
                }
                if (adb.IsHasRedundancy)
                {
                    bool isReduSucess = _smartBrightAccesser.SetBrightValue(adb.ReduRegionInfo, setBright);
                    if (!isReduSucess)
                    {
                        isSucessful = false;
                    }
                }
            }

            this.NotifyOnSetBrightComplate(isSucessful, SetBrightType.SetBrightByPort, brightValue);
            return isSucessful;
        }
        #region 渐变
        /// <summary>
        /// 设置渐变亮度
        /// </summary>
        /// <param name="endBrightValue">目标亮度</param>
        /// <param name="startingBrightValue">当前亮度</param>
        /// <param name="systemPortInfo">系统端口信息</param>
        private bool SetBrgithGradualByPort(byte startingBrightValue, byte endBrightValue, ScanBDReadAddressCollection systemPortInfo)
        {
            // Uses the same 4-step, 100 ms ramp as the screen-wide path, but writes per port. The
            // ramp's result comes only from the final exact write.
            if (startingBrightValue < endBrightValue)
            {
                for (int i = startingBrightValue + 4; i <= endBrightValue; i = i + 4)
                {
                    SetBrgithDirectByPort((byte)i, systemPortInfo);
                    Thread.Sleep(100);
                }
            }
            else if (startingBrightValue > endBrightValue)
            {
                for (int i = startingBrightValue - 4; i >= endBrightValue; i = i - 4)
                {
                    SetBrgithDirectByPort((byte)i, systemPortInfo);
                    Thread.Sleep(100);
                }
            }

            return SetBrgithDirectByPort(endBrightValue, systemPortInfo);
        }
        #endregion
        #endregion

        /// <summary>
        /// 发送接收卡心跳
        /// </summary>
        private bool SetHWHeartbeat(SenderAddressCollection systemSenderInfo)
        {
            // Every sender is sent a heartbeat even after an earlier one fails. One failure is
            // enough to make the pass stop in SmartBrightStart.
            bool isSuccessed = true;

            for (int i = 0; i < systemSenderInfo.SenderAddresses.Count; i++)
            {
                if (!_smartBrightAccesser.SetHWHeartbeat(systemSenderInfo.SenderAddresses[i]))
                {
                    isSuccessed = false;
                }
            }

            return isSuccessed;
        }
        #endregion

        #region 日志打印
        private void OutputLog(string message)
        {
            // Every routine message is written at Debug level. Exceptions go through log.Error in
            // NotifyOnException instead.
            log.Debug(message);
        }

        public void Dispose()
        {
            // Dispose only writes a log entry.
            this.OutputLog("[Dispose()] 自动亮度调节已注销!!");
        }
        #endregion

        #region 抽查
        /// <summary>
        /// 智能亮度抽查
        /// </summary>
        private void SmartBrightExamine()
        {
            // When the examiner says an inspection is due, the method reads the current brightness
            // from the first valid scan board. It passes the schedule type, the configured
            // percentage and the read value to the examiner, or records a failed read, and then
            // logs whether the examiner raises an alarm.
            if (this._smartBrighExaminer.IsNeedInspection())
            {
                SmartBrightConfigManager.ConfigNode node = this._smartBrightConfigManager.GetOneSmartBrightConfig();

                HWAccesser.Common.SmartBright.GlobalBrightHW readBrightInfo = ReadBrightValue(this._smartBrightServiceEnvironment.FirstScanBD);

                if (readBrightInfo != null)
                {
                    this._smartBrighExaminer.Update(node.SmartBrightConfig.ScheduleType,
                        node.SmartBrightConfig.BrightPercent,
                        readBrightInfo.GlobalValue);
                }
                else
                {
                    this._smartBrighExaminer.UpdateFaild(node.SmartBrightConfig.ScheduleType, node.SmartBrightConfig.BrightPercent);

                }

                if (this._smartBrighExaminer.IsAlarm())
                {
                    this.OutputLog("[抽查Error] 当前亮度与配置不符合!!");
                }
                else
                {
                    this.OutputLog("[抽查OK] 当前亮度与配置相符");
                }
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 发送读取亮度完成事件
        /// </summary>
        /// <param name="isSuccessed"></param>
        /// <param name="brightValue"></param>
        private void NotifyOnReadBrightComplate(bool isSuccessed, byte brightValue)
        {
            // The result is logged before the subscriber check, so it is recorded even with no
            // handlers. Handlers run on the calling thread, which during a periodic pass is the
            // background task.
            this.OutputLog(string.Format("读取亮度 结果=={0} 亮度值== {1}",isSuccessed,brightValue));
            if (OnReadBrightComplate == null)
            {
                return;
            }
            ReadBrightEventArgs e = new ReadBrightEventArgs(_address, isSuccessed, brightValue);

            OnReadBrightComplate(this, e);
        }

        /// <summary>
        /// 发送异常事件
        /// </summary>
        /// <param name="mesaage"></param>
        private void NotifyOnException(string mesaage)
        {
            // The error log is always written. The event is raised only when someone has
            // subscribed.
            this.log.Error("异常" + mesaage);
            if (OnException != null)
            {
                OnException(this, new BrightException(_address, mesaage));
            }
        }

        /// <summary>
        /// 发送设置亮度完成事件
        /// </summary>
        /// <param name="isSuccessed"></param>
        /// <param name="brightValue"></param>
        private void NotifyOnSetBrightComplate(bool isSuccessed, SetBrightType sType, byte brightValue)
        {
            // SetBrightTypeExpansion.ToLog supplies a readable label for the log line. The enum
            // name is appended as well.
            this.OutputLog(string.Format("{0} 结果=={1} 亮度值== {2} 类型 == {3}",SetBrightTypeExpansion.ToLog(sType), isSuccessed, brightValue,sType));
            if (OnSetBrightComplate == null)
            {
                return;
            }
            SetBrightEventArgs e = new SetBrightEventArgs(_address, isSuccessed, sType, brightValue);

            OnSetBrightComplate(this, e);
        }
        #endregion
    }

    /// <summary>
    /// Converts between percent and the 0–255 hardware value, truncating in both directions. 100%
    /// gives 255 and 50% gives 127, while 127 converts back to about 49.8%, so a round trip can
    /// lose a little.
    /// </summary>
    public static class BrightValueHelper
    {
        public static byte BrightPercentToValue(float brightPercent)
        {
            return (byte)(brightPercent * 255 / 100);
        }
        public static float BrightValueToPercent(byte brightValue)
        {
            return (brightValue / 255f) * 100;
        }
    }
    /// <summary>
    /// 设置亮度的类型
    /// </summary>
    public static class SetBrightTypeExpansion
    {
        /// <summary>
        /// Labels each SetBrightType for log lines. Any type not listed falls through to the
        /// generic brightness label.
        /// </summary>
        public static string ToLog(this SetBrightType sType)
        {
            switch (sType)
            {
                case SetBrightType.SetBrightByScreen:
                    return "按屏体调节";
                case SetBrightType.SetBrightByPort:
                    return "按网口调节";
                case SetBrightType.GetAutoBriht:
                    return "获取光探头亮度";
                case SetBrightType.SetGamma:
                    return "下发Gamma";
                default:
                    return "下发亮度";
            }
        }
    }

    /// <summary>
    /// 屏幕告警亮度限制
    /// 开灯亮度（25%）<= BRI <= 亮度上限（100%）
    /// </summary>
    public class BrightAlarmRange
    {
        /// <summary>
        /// 开灯亮度(0 ~255)
        /// </summary>
        byte _minBrightValue = 0;
        /// <summary>
        /// 亮度上限
        /// </summary>
        byte _maxBrightValue = 255;

        /// <summary>
        /// With the default range of 0 to 255, every byte passes through clamping unchanged.
        /// </summary>
        public BrightAlarmRange()
        {
        }

        /// <summary>
        /// The maximum comes first in the parameter list. Both percentages are truncated by
        /// BrightPercentToValue, so 25% becomes 63.
        /// </summary>
        public BrightAlarmRange(float maxBrightPercent, float minBrightPercent)
        {
            this._maxBrightValue = BrightValueHelper.BrightPercentToValue(maxBrightPercent);
            this._minBrightValue = BrightValueHelper.BrightPercentToValue(minBrightPercent);
        }

        /// <summary>
        /// 得到平均值，用于读取亮度失败的情况下，重新下发亮度
        /// </summary>
        /// <returns></returns>
        public byte GetAverageValue()
        {
            // The sum is computed as int, so it does not wrap. For example, (63 + 255) / 2 = 159.
            return (byte)((this._minBrightValue + this._maxBrightValue) / 2);
        }

        /// <summary>
        /// 获取告警亮度
        /// </summary>
        /// <param name="brightValue"></param>
        /// <returns></returns>
        public byte GetAlarmRangeBright(byte brightValue)
        {
            // The lower bound is checked first. With min 63 and max 255, a value of 40 becomes 63
            // and a value of 200 is returned unchanged.
            if (brightValue < this._minBrightValue)
            {
                return this._minBrightValue;
            }
            else if (brightValue > this._maxBrightValue)
            {
                return this._maxBrightValue;
            }
            return brightValue;
        }
    }

    #region 事件参数
    /// <summary>
    /// Event data that names only the screen whose spot check is starting.
    /// </summary>
    public class ScreenCheakStartEventArgs : EventArgs
    {
        public ScreenAddress Address
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 开始检测后返回点检测数据
    /// </summary>
    public class ScreenCheakComplateEventArgs : EventArgs
    {
        /// <summary>
        /// Spot-check data returned once checking of the whole screen has finished.
        /// </summary>
        public ScreenSpotCheakData ScreenSpotCheak
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 单个扫描板完成检测
    /// </summary>
    public class ScreenScanBDCheakComplateEventArgs : EventArgs
    {
        /// <summary>
        /// The screen to which the finished scan board belongs.
        /// </summary>
        public ScreenAddress ScreenAddress
        {
            get;
            set;
        }

        /// <summary>
        /// 检测结果
        /// </summary>
        public ScanBDSpotCheakResult CheakResult
        {
            get;
            set;
        }
    }
    #endregion
    /// <summary>
    /// Groups the spot-check results of each scan board with the address of the screen they came
    /// from.
    /// </summary>
    public class ScreenSpotCheakResult
    {
        /// <summary>
        /// 地址
        /// </summary>
        public ScreenAddress ScreenAddress
        {
            get;
            set;
        }
        /// <summary>
        /// 检测结果
        /// </summary>
        public List<ScanBDSpotCheakResult> CheakResults
        {
            get;
            set;
        }
    }
}
