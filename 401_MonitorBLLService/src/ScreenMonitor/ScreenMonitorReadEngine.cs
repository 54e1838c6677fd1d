/*
 * Keeps the screen-monitor readers in step with configuration and starts reads. When the config
 * provider raises a change, the handler reloads reader configs and the period config, reuses,
 * creates or stops cycle readers by key, disposes services for keys that are gone, reinitialises
 * each remaining reader with its service, rebuilds the data sender over the current services, and
 * then starts a read. In Real period mode a read means calling InitReadOnce on readers directly;
 * otherwise it means triggering the scheduled cycle jobs. The ManualRead overloads start reads on
 * demand in the same two ways. The reader map, the config map and the service map are shared by
 * all these steps and must stay keyed alike.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Easy.MessageHub;
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Alarm;
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.Message;
using Monitor.BLL.Service.Notify;
using Monitor.HWAccesser.Common;
using Monitor.Persistance.Core;

namespace Monitor.BLL.Service.ScreenMonitor
{
    /// <summary>
    /// 屏监视读取引擎
    /// </summary>
    public class ScreenMonitorReadEngine
    {
        #region ctor
        /// <summary>
        /// 构造器
        /// </summary>
        public ScreenMonitorReadEngine()
        {

            // The provider is looked up by name and cast with as; the code that follows assumes it
            // is an IScreenMonitorConfigProvider.
            _provider = SystemConfigProviderService.Service.GetProvider("ScreenMonitorConfig") as IScreenMonitorConfigProvider;
            // Removing before adding keeps exactly one subscription even if this handler was
            // already attached to the same provider.
            _provider.OnScreenMonitorConfigChanged -= _provider_OnScreenMonitorConfigChanged;
            _provider.OnScreenMonitorConfigChanged += _provider_OnScreenMonitorConfigChanged;

            _notifyer = new ScreenMonitorMessageNotifyer();

            _datanotifyer = new ScreenMonitorDataNotifyer();

            _dataFilter = Monitor.BLL.Service.Alarm.AlarmScreenMonitorDataFilter.Service;
        }

        /// <summary>
        /// Takes the same four collaborators the default constructor looks up, so each can be
        /// supplied directly.
        /// </summary>
        public ScreenMonitorReadEngine(IScreenMonitorConfigProvider provider,
            IScreenMonitorMessageNotify notifyer, IScreenMonitorDataNotify datanotify, Monitor.BLL.Service.Alarm.IAlarmScreenMonitorDataFilter datafilter)
        {
            _provider = provider;
            _provider.OnScreenMonitorConfigChanged -= _provider_OnScreenMonitorConfigChanged;
            _provider.OnScreenMonitorConfigChanged += _provider_OnScreenMonitorConfigChanged;
            _notifyer = notifyer;
            _datanotifyer = datanotify;
            _dataFilter = datafilter;
        }
        #endregion ctor

        /// <summary>
        /// Reader per config key; kept across config changes so unchanged keys reuse their reader.
        /// </summary>
        Dictionary<string, ScreenMonitorCycleReader> _cycleReadMap = new Dictionary<string, ScreenMonitorCycleReader>();
        /// <summary>
        /// Rebuilt on every load with the latest config per key; ConfigReaders reads each reader's
        /// config from here.
        /// </summary>
        Dictionary<string, ScreenMonitorReaderConfig> _readConfigs = new Dictionary<string, ScreenMonitorReaderConfig>();
        SystemMonitorPeriodConfig _periodConfig;
        /// <summary>
        /// 信号机服务字典
        /// </summary>
        Dictionary<string, ScreenMonitorService> _sMServiceMap = new Dictionary<string, ScreenMonitorService>();


        /// <summary>
        /// Order matters: the period config must be set before ConfigReaders, because
        /// CreateScreenService reads ErrorReadCount from it, and the data sender is built after
        /// ConfigReaders so it sees the services created there.
        /// </summary>
        private void _provider_OnScreenMonitorConfigChanged(object sender, ScreenMonitorConfigChangerEventArgs e)
        {
            //加载并配置cyclereaders
            var configs = _provider.GetConfigs();

            _periodConfig = _provider.GetSystemMonitorPeriodConfig();

            var readers = LoadCycleReaders(configs,_periodConfig);

            ConfigReaders(readers);

            if (this._dataSender != null)
            {
                // The old sender is uninitialised before being replaced, so two senders never
                // exist over the same services.
                _dataSender.UnInitScreen(); this._dataSender = null;
            }

            //sender
            _dataSender = CreateScreenDataSender();

            //刚读取之后的 读第1圈
            if (_periodConfig != null && _periodConfig.PeriodType == MonitorPeriodType.Real)
            {
                // Real mode reads each reader once right away instead of waiting for scheduled
                // jobs.
                foreach (var one in _cycleReadMap)
                {
                    one.Value.InitReadOnce();
                }
            }
            else
            {
                //trigger all read
                ScreenMonitorCycleJobService.Service.TriggerALLCycle();
            }
        }

        IScreenMonitorMessageNotify _notifyer;
        IScreenMonitorDataNotify _datanotifyer;
        Monitor.BLL.Service.Alarm.IAlarmScreenMonitorDataFilter _dataFilter;
        IScreenMonitorConfigProvider _provider;
        ScreenMonitorDataSender _dataSender;
        /// <summary>
        /// Gate for the parameterless ManualRead: false for 3 seconds after a successful call, so
        /// repeat calls in that window return false.
        /// </summary>
        bool _manualSwitch = true;

        #region 100%可用范式

        /// <summary>
        /// Guards access to _cycleReadMap and _readConfigs during the add loop and reader
        /// configuration.
        /// </summary>
        object MapObj = new object();

        /// <summary>
        /// 加载配置中  新增的读取项
        /// 并处理减掉的读取项
        /// </summary>
        /// <param name="configs"></param>
        /// <param name="periodConfig"></param>
        /// <returns></returns>
        private List<IScreenMonitorCycleReader> LoadCycleReaders(List<ScreenMonitorReaderConfig> configs, SystemMonitorPeriodConfig periodConfig)
        {
            List<IScreenMonitorCycleReader> readers = new List<IScreenMonitorCycleReader>();

            // Cleared first, so after loading it holds exactly the keys in the new configs.
            _readConfigs.Clear();//清除保存的

            // With null configs the maps are left as they are and an empty list is returned.
            if (configs != null)
            {
                //处理新增的
                foreach (var one in configs)
                {
                    lock (MapObj)
                    {
                        if (_cycleReadMap.ContainsKey(one.Key))
                        {
                            readers.Add(_cycleReadMap[one.Key]);
                        }
                        else
                        {
                            var cyReader = new ScreenMonitorCycleReader(one);
                            readers.Add(cyReader);
                            _cycleReadMap.Add(one.Key, cyReader);
                        }
                        // Add throws ArgumentException if two configs share a Key, because the map
                        // was cleared above and already holds the first one.
                        _readConfigs.Add(one.Key, one);
                    }
                }

                //处理减少的
                //减掉的stop并删掉 对应项
                List<string> removeKeys = new List<string>();
                // Example: map holds A and B, configs hold A and C; readers returned are A
                // (reused) and C (new), and B is stopped and removed here.
                foreach (var one in _cycleReadMap)
                {
                    if (configs.Exists(a => a.Key == one.Key)) continue;//存在的跳开
                    removeKeys.Add(one.Key);
                }
                if (removeKeys.Count > 0)
                {
                    foreach (var fr in removeKeys)
                    {
                        // A removed reader is stopped before it leaves the map, so it does not
                        // keep reading an address that is no longer configured.
                        _cycleReadMap[fr].StopReader();
                        _cycleReadMap.Remove(fr);
                    }
                }

                //处理service关系
                removeKeys.Clear();
                // Services for keys no longer configured are disposed and removed, which keeps
                // _sMServiceMap keyed like _cycleReadMap.
                foreach (var one in _sMServiceMap)
                {
                    if (configs.Exists(a => a.Key == one.Key)) continue;//存在的跳开
                    removeKeys.Add(one.Key);
                }
                if (removeKeys.Count > 0)
                {
                    foreach (var fr in removeKeys)
                    {
                        _sMServiceMap[fr].Dispose();
                        _sMServiceMap.Remove(fr);
                    }
                }
            }
            return readers;

        }

        private void ConfigReaders(List<IScreenMonitorCycleReader> reader)
        {
            if (reader != null && reader.Count > 0)
            {
                lock (MapObj)
                {
                    foreach (var one in reader)
                    {
                        var key = one.ReaderConfig.Key;
                        if (_cycleReadMap.ContainsKey(key))
                        {
                            // The config comes from _readConfigs, so the reader is reinitialised
                            // with the newest settings for its key.
                            var config = _readConfigs[key];
                            // Each reader is stopped before InitReader, including reused ones, so
                            // no reader runs with old settings.
                            one.StopReader();
                            // The service for an existing key is reused, so it keeps the address,
                            // read types and fail count it was first built with.
                            one.InitReader(CreateScreenService(config, _periodConfig), _notifyer, config, _periodConfig);
                        }
                    }
                }
            }
            // The fixed-info cycle is deleted and then configured again with 180 on every load,
            // even when no readers are passed in.
            ScreenMonitorCycleJobService.Service.DeleteCycle("ScreenFixInfoCycleReader_ALL");
            ScreenMonitorCycleJobService.Service.ConfigFixCycle(180);
        }

        private ScreenMonitorService CreateScreenService(ScreenMonitorReaderConfig config, SystemMonitorPeriodConfig periodconfig)
        {
            if (!_sMServiceMap.ContainsKey(config.Key))
            {
                // The service gets its fail count from the period config and its read-type
                // settings from the provider for that screen address.
                _sMServiceMap.Add(config.Key, new ScreenMonitorService(new ScreenMonitorServiceConfig
                {
                    Address = config.ScreenAddress,
                    FailCount = periodconfig.ErrorReadCount,
                    ReadTypes = config.ReadTypes,
                    ReadConfig = _provider.GetMonitorReadTypeConfig(config.ScreenAddress)
                }));
            }
            return _sMServiceMap[config.Key];
        }



        private ScreenMonitorDataSender CreateScreenDataSender()
        {
            // The sender gets a snapshot list of the services present now; services created later
            // are not in it.
            return new ScreenMonitorDataSender(_sMServiceMap.Values.ToList<IScreenMonitorGet>(), _datanotifyer, _dataFilter);
        }

        #endregion

        #region 可选方式1：启用立即触发方式读取
        /// <summary>
        /// 指定地址立即读取，停止之前所有读取动作，立即读取之后重置后启动循环读取
        /// </summary>
        /// <param name="addresss"></param>
        /// <returns></returns>
        public bool ManualRead(List<ScreenAddress> addresss)
        {
            // A null list throws here; an empty list does nothing and still returns true.
            foreach (var one in addresss)
            {
                if (_periodConfig != null && _periodConfig.PeriodType == MonitorPeriodType.Real)
                {
                    foreach (var kv in _cycleReadMap)
                    {
                        // Only readers whose configured address equals the given one are read; an
                        // address with no reader is skipped.
                        if (kv.Value.ReaderConfig.ScreenAddress == one)
                        {
                            kv.Value.InitReadOnce();
                        }
                    }
                }
                else
                {
                    // Outside Real mode the scheduled cycle for the screen's serial number is
                    // triggered instead.
                    ScreenMonitorCycleJobService.Service.TriggerCycle(one.SN);
                }
            }

            // Always true when no exception occurs; the result does not show whether any reader
            // matched.
            return true;
        }


        /// <summary>
        /// 手动 全部读取
        /// </summary>
        /// <returns></returns>
        public bool ManualRead()
        {
            if (_manualSwitch)
            {
                // Closed before work starts, so a second call during the read or the 3-second hold
                // returns false.
                _manualSwitch = false;
                try
                {
                    if (_periodConfig != null && _periodConfig.PeriodType == MonitorPeriodType.Real)
                    {
                        foreach (var kv in _cycleReadMap)
                        {
                            kv.Value.InitReadOnce();
                        }
                    }
                    else
                    {
                        ScreenMonitorCycleJobService.Service.TriggerALLCycle();
                    }
                }
                catch
                {
                    // On failure the gate is reopened at once, so a retry is allowed immediately.
                    _manualSwitch = true;
                    return false;
                }
                Task.Factory.StartNew(() =>
                {
                    // The gate reopens about 3 seconds after a successful start, on a background
                    // task, without waiting for the reads to finish.
                    Thread.Sleep(3000); _manualSwitch = true;
                });
                return true;
            }
            return false;
        }

        #endregion

    }
}
