/*
 * Routes incoming screen monitor data to a per-screen ScreenAlarmJudgeService, which writes alarm
 * levels onto the items in place. If a screen has no alarm config, its data passes through
 * untouched. Judge services are cached in a map keyed by screen address. The map fills lazily on
 * the first lookup of each screen. It is rebuilt whenever the provider raises
 * OnScreenMonitorConfigChanged: new screens are added, existing ones get the new config, and
 * addresses missing from the new list are dropped. One static lock guards the singleton creation,
 * the map and the cached config list, and every instance shares it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using Monitor.HWAccesser.Common;
using Log4NetLibrary;
using Monitor.Ioc;

namespace Monitor.BLL.Service.Alarm
{
    public class AlarmScreenMonitorDataFilter : IAlarmScreenMonitorDataFilter
    {
        IAlarmConfigProvider _provider = null;
        /// <summary>
        /// The last config list seen, either from the change event or from GetConfigs. It stays
        /// null until one of them supplies a list.
        /// </summary>
        List<AlarmConfig> _currentConfig = null;

        static AlarmScreenMonitorDataFilter _service = null;
        /// <summary>
        /// The singleton uses the parameterless constructor, so the first access resolves the
        /// provider through SystemConfigProviderService.
        /// </summary>
        public static AlarmScreenMonitorDataFilter Service
        {
            get
            {
                lock (Locker)
                {
                    if (_service == null)
                    {
                        AlarmScreenMonitorDataFilter filter = new AlarmScreenMonitorDataFilter();
                        _service = filter;
                    }
                    return _service;
                }
            }
        }

        /// <summary>
        /// One judge service per screen address. Entries are added on lookup or on a config change,
        /// and removed only on a config change.
        /// </summary>
        Dictionary<ScreenAddress, ScreenAlarmJudgeService> _judgeServiceMap = new Dictionary<ScreenAddress, ScreenAlarmJudgeService>();

        public AlarmScreenMonitorDataFilter()
        {
            // The "as" cast gives null if the provider registered as "AlarmConfig" does not
            // implement IAlarmConfigProvider. The subscription on the next line then throws
            // NullReferenceException.
            _provider = SystemConfigProviderService.Service.GetProvider("AlarmConfig") as IAlarmConfigProvider;
            _provider.OnScreenMonitorConfigChanged += _provider_OnScreenMonitorConfigChanged;
        }



        /// <summary>
        /// Takes an explicit provider and subscribes to its changes. This instance does not become
        /// the singleton.
        /// </summary>
        public AlarmScreenMonitorDataFilter(IAlarmConfigProvider provider)
        {
            _provider = provider;
            _provider.OnScreenMonitorConfigChanged += _provider_OnScreenMonitorConfigChanged;
        }

        private void _provider_OnScreenMonitorConfigChanged(object sender, AlarmConfigChangeEventArgs e)
        {
            lock (Locker)
            {
                _currentConfig = e.Configs;
                foreach(var config in _currentConfig)
                {
                    if (!_judgeServiceMap.ContainsKey(config.Address))
                    {
                        _judgeServiceMap.Add(config.Address, new ScreenAlarmJudgeService(config));
                    }
                    else
                    {
                        // An existing judge keeps its instance and only swaps its config, so code
                        // already holding it judges with the new thresholds.
                        _judgeServiceMap[config.Address].UpDateAlarmConfig(config);
                    }
                }
                // Keys are copied to a list first, so removing entries below does not disturb the
                // enumeration. Example: map {A,B} and new configs [A,C] give map {A,B,C} after the
                // loop, then B is removed.
                List<ScreenAddress> storageaddress = _judgeServiceMap.Keys.ToList();
                List<ScreenAddress> configaddress = _currentConfig.Select(a => a.Address).ToList();
                var del = storageaddress.Where(a => !configaddress.Contains(a));
                if (del != null)
                {
                    foreach (var i in del)
                    {
                        _judgeServiceMap.Remove(i);
                    }
                }
            }
        }


        /// <summary>
        /// Returns the same object it was given, with alarm states set in place, or unchanged when
        /// the screen has no alarm config.
        /// </summary>
        public ScreenScanBDMonitor FilterScanBDMonitorData(ScreenAddress screenAddress, ScreenScanBDMonitor sdata)
        {
            var judgeservice = GetScreenJudgeService(screenAddress);
            if (judgeservice != null)
            {
                return judgeservice.JudgeScanBDMonitorData(sdata);
            }
            else
                return sdata;
        }

        public ScreenSenderMonitor FilterSenderMonitorData(ScreenAddress screenAddress, ScreenSenderMonitor sdata)
        {
            var judgeservice = GetScreenJudgeService(screenAddress);
            if (judgeservice != null)
            {
                return judgeservice.JudgeSenderMonitorData(sdata);
            }
            else
                return sdata;
        }

        /// <summary>
        /// Judges every scan board and sender monitor in the data, using the judge service for the
        /// screen address carried in the data.
        /// </summary>
        public ScreenMonitorData FilteScreenMonitorData(ScreenMonitorData mdata)
        {
            var judgeservice = GetScreenJudgeService(mdata.Screen);
            if (judgeservice != null)
            {
                return judgeservice.JudgeScreenMonitorData(mdata);
            }
            else
                return mdata;
        }

        /// <summary>
        /// Returns the cached judge on a hit. Otherwise it asks the provider for the screen's
        /// config. It builds and caches a judge only when a config exists. With no config it
        /// returns null and caches nothing, so the next call asks the provider again.
        /// </summary>
        private ScreenAlarmJudgeService GetScreenJudgeService(ScreenAddress address)
        {
            lock (Locker)
            {
                if (_judgeServiceMap.ContainsKey(address))
                {
                    return _judgeServiceMap[address];
                }
                var config = _provider.GetAlarmConfig(address);
                ScreenAlarmJudgeService judgeservice = null;
                if(config != null)
                {
                    judgeservice = new ScreenAlarmJudgeService(config);
                    // The judge is stored under the address taken from the config itself.
                    _judgeServiceMap.Add(config.Address, judgeservice);
                    // If no list has been cached yet, or the cached list is empty, the full list
                    // is loaded from the provider before the new config is merged in.
                    if(_currentConfig == null || _currentConfig.Count==0)
                    {
                        _currentConfig = _provider.GetConfigs();
                    }
                    if(_currentConfig != null)
                    {
                        // The config is appended only when no entry with the same address is
                        // present, so repeated lookups do not add duplicates.
                        bool exist = _currentConfig.Any(a => a.Address == config.Address);
                        if (!exist)
                            _currentConfig.Add(config);
                    }
                }
                return judgeservice;
            }
        }

        /// <summary>
        /// Static, so the singleton getter and all instances serialize on the same object.
        /// </summary>
        static object Locker = new object();
    
    }
}
