/*
 * Keeps one smart-brightness service per screen, keyed by screen SN, in step with change events
 * from the SmartBrightConfig provider. Each event adds, updates or disposes services, then
 * schedules the CycleSmartBright job while any service exists and deletes it once none do.
 * ElapsedHandler runs each service's periodic work, and read and set results from the services
 * become result messages for the notifier. The dictionary is shared by the event handler and the
 * timer pass and guarded by _serviceDicLocker.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.BaseService.SmartBright;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.Cycle;
using Monitor.BLL.Service.SmartBright;
using Monitor.HWAccesser.Common;
using Monitor.Ioc;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Smart
{
    public class SmartBrightEngine : ISmartBrightHWOperate
    {
        private ISmartBrightConfigProvider _provider;

        private ISmartBrightNotify _notify;

        //传感器配置字典
        private Dictionary<string, SmartBrightServiceCombination> _smartBrightServiceCombination = new Dictionary<string, SmartBrightServiceCombination>();

        //字典锁定对象
        private Object _serviceDicLocker = new Object();

        public SmartBrightEngine()
        {
            _notify = Ioc.Ioc.Get<SmartBrightNotify>();

            MonitorCommandSender.Current.SendCommandParams(new CommandParams()
                {
                    Source = "自动亮度TestTestTest"
                });

            _provider = SystemConfigProviderService.Service.GetProvider("SmartBrightConfig") as ISmartBrightConfigProvider;

            // Detaching before attaching leaves exactly one subscription even if this handler was
            // already attached to the same provider.
            _provider.OnScreenMonitorConfigChanged -= _provider_OnScreenMonitorConfigChanged;

            _provider.OnScreenMonitorConfigChanged += _provider_OnScreenMonitorConfigChanged;

        }


        #region ISmartBrightHWOperate Members

        public void ElapsedHandler()
        {
            if (_smartBrightServiceCombination == null || _smartBrightServiceCombination.Count == 0)
                return;

            // Holding the lock while iterating keeps a concurrent config change from modifying the
            // dictionary mid-enumeration, which would throw.
            lock (_serviceDicLocker)
            {
                foreach (var item in _smartBrightServiceCombination)
              {
                    item.Value.SmartBrightService.ElapsedHandler();
              }
            }
            

        }


        /// <summary>
        /// Screens with no service are silently ignored; both SetSmartBrightEnable overloads follow
        /// the same rule and differ only in taking the SN directly or from a ScreenAddress.
        /// </summary>
        public void SetAlarmBrightRange(ScreenAddress screenAddress, float maxBrightPercent, float minBrightPercent)
        {
            if (!_smartBrightServiceCombination.ContainsKey(screenAddress.SN)) return;

            _smartBrightServiceCombination[screenAddress.SN].SmartBrightService.SetAlarmBrightRange(maxBrightPercent, minBrightPercent);
        }

        public void SetSmartBrightEnable(string screenSN, bool isEnable)
        {
            if (!_smartBrightServiceCombination.ContainsKey(screenSN)) return;

            _smartBrightServiceCombination[screenSN].SmartBrightService.SetEnable(isEnable);
        }

        public void SetSmartBrightEnable(ScreenAddress screenAddress, bool isEnable)
        {
            if (!_smartBrightServiceCombination.ContainsKey(screenAddress.SN)) return;

            _smartBrightServiceCombination[screenAddress.SN].SmartBrightService.SetEnable(isEnable);
        }

        #endregion
        void _provider_OnScreenMonitorConfigChanged(object sender, SmartBrightConfigChangeEventArgs e)
        {
            // Events with a null or empty config list are dropped before any lock is taken.
            if (!e.VertifyOK()) return;

            var changeType = e.ChangeType;

            lock (_serviceDicLocker)
            {
            // Every item in one event shares the event's change type: an Add event listing screens
            // A and B creates or refreshes both, while a Romove event disposes both.
            for (int i = 0; i < e.SmartBrightConfigs.Count; i++)
            {
                var item = e.SmartBrightConfigs[i];
                switch (changeType)
            {
                case ItemChangeType.Add:
                    AddOrChangeSmartBrightService(item);
                    break;
                case ItemChangeType.Romove:
                    RomoveSmartBrightService(item.Address);
                    break;
                // Change takes the same path as Add, so a change for an unknown screen creates its
                // service.
                case ItemChangeType.Change:
                    AddOrChangeSmartBrightService(item);
                    break;
                default:
                    break;
            }
            }
            }

            // Runs after every event, so the job follows the dictionary: it is configured while at
            // least one screen has a service and deleted when the last one is removed.
            if (_smartBrightServiceCombination.Count != 0)
            {
                JobConfigService.Service.ConfigMonitorJob<CycleSmartBright>(SmartBrightSetting.TIMER_TINTERVAL);
            }
            else
            {
                JobConfigService.Service.DeleteMonitorJob<CycleSmartBright>(SmartBrightSetting.TIMER_TINTERVAL);
            }

           
        }

        /// <summary>
        /// Creates the screen's entry on first sight, or updates its existing context in place
        /// while keeping the same service object, then reinitializes the service from the new
        /// config.
        /// </summary>
        private void AddOrChangeSmartBrightService(SmartBrightConfigChangeInfo config)
        {
            //添加传感器服务
            if (!_smartBrightServiceCombination.ContainsKey(config.Address.SN))
            {
                SmartBrightServiceCombination combination = new SmartBrightServiceCombination();
                var context = new SmartBrightServiceContext(config.SmartBrightConfig, config.SystemSenderInfo, config.SystemScanBDInfo);
                combination.SmartBrightServiceContext = context;
                combination.SmartBrightService = new SmartBrightService();
                _smartBrightServiceCombination.Add(config.Address.SN, combination);
            }
            else
            {
                var combination = _smartBrightServiceCombination[config.Address.SN];
                combination.SmartBrightServiceContext.SmartBrightConfig = config.SmartBrightConfig;
                combination.SmartBrightServiceContext.SystemSenderInfo = config.SystemSenderInfo;
                combination.SmartBrightServiceContext.SystemScanBDInfo = config.SystemScanBDInfo;
            }

            var service = _smartBrightServiceCombination[config.Address.SN].SmartBrightService;

            // Handlers are detached first and reattached at the end, so repeated Add or Change
            // events for one screen never leave duplicate subscriptions.
            service.OnReadBrightComplate -= SmartBrightService_OnReadBrightComplate;
            service.OnSetBrightComplate -= SmartBrightService_OnSetBrightComplate;
            service.OnException -= SmartBrightService_OnException;
           
            //初始化亮度传感器信息
            service.InitScreenInfo(config.SystemSenderInfo, config.SystemScanBDInfo);

            //添加配置
            if (SmartBrightExpansion.IsEnable(config.SmartBrightConfig))
            {
                // An enabled config is pushed into the service; a disabled one makes the service
                // drop its config while the screen stays in the dictionary.
                service.UpdateSmartBrightConfig(config.SmartBrightConfig);
            }
            else
            {
                service.RemoveSmartBrightConfig();
            }
            
            service.OnReadBrightComplate += SmartBrightService_OnReadBrightComplate;
            service.OnSetBrightComplate += SmartBrightService_OnSetBrightComplate;
            service.OnException += SmartBrightService_OnException;
        }

        /// <summary>
        /// Screens without a service are ignored. Otherwise the handlers are detached before
        /// Dispose so the disposed service no longer calls into this engine, and only then is the
        /// entry removed.
        /// </summary>
        private void RomoveSmartBrightService(ScreenAddress address)
        {

            //移除传感器服务
            if (_smartBrightServiceCombination.ContainsKey(address.SN))
            {
                var service = _smartBrightServiceCombination[address.SN].SmartBrightService;
                service.OnReadBrightComplate -= SmartBrightService_OnReadBrightComplate;
                service.OnSetBrightComplate -= SmartBrightService_OnSetBrightComplate;
                service.OnException -= SmartBrightService_OnException;
                service.Dispose();
                _smartBrightServiceCombination.Remove(address.SN);
            }
        }

        void SmartBrightService_OnSetBrightComplate(object sender, SetBrightEventArgs e)
        {
            // A null argument is ignored; otherwise success flag, set type, address and brightness
            // value are copied into a SetBrightResultMessage for the notifier.
            if (e == null) return;
            SetBrightResultMessage message = new SetBrightResultMessage();
            message.IsSuccessed = e.IsSuccessed;
            message.SType = e.SType;
            message.Address = e.Address;
            message.BrightValue = e.BrightValue;

            _notify.NotifySmartBrightResultMessage(message);
           
        }

        void SmartBrightService_OnReadBrightComplate(object sender, ReadBrightEventArgs e)
        {
            // Reads follow the same pattern: address, value and success flag become a
            // ReadBrightResultMessage.
            if (e == null) return;

            ReadBrightResultMessage message = new ReadBrightResultMessage()
          {
              Address = e.Address,
              BrightValue = e.BrightValue,
              IsSuccessed = e.IsSuccessed,
          };

            _notify.NotifyReadBrightResultMessage(message);
        }

        void SmartBrightService_OnException(object sender, BrightException e)
        {
        }
    }
}
