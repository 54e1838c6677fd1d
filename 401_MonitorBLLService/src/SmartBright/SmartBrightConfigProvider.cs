/*
 * Turns screen add, remove and change events into smart-brightness configuration changes and
 * raises them as OnScreenMonitorConfigChanged under the SmartBrightConfig provider name. Each
 * change pairs a screen address with its stored brightness config and the sender and scan-board
 * info from the screen service. Screens with no usable stored config have one read from hardware
 * and saved. ConfigChange handles an edit to one screen by raising a Change event and then writing
 * the config to hardware.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.BaseService.SmartBright;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.ConfigCenter;
using Monitor.BLL.Service.Smart;
using Monitor.Ioc;
using System;
using System.Collections.Generic;
namespace Monitor.BLL.Service.SmartBright
{
    [ConfigProvider("SmartBrightConfig")]
    public class SmartBrightConfigProvider : ISmartBrightConfigProvider
    {
        #region Private Members

        /// <summary>
        /// Reads and saves stored configs; the constructor binds it to SystemConfigService.
        /// </summary>
        private ISmartBrightConfigGet _smartBrightConfig;

        /// <summary>
        /// Hardware side: reads a config from a screen and writes one back.
        /// </summary>
        private ISmartBrightConfigOperate _smartBrightConfigOperater;

        private IScreenInfoGet _screenService;

        #endregion

        #region Ctor

        public SmartBrightConfigProvider()
        {
            var screenService = Ioc.Ioc.Get<ScreenInfoService>();

            var brightOperate = Ioc.Ioc.Get<SmartBrightConfigOperate>();

            var smartBrightConfigGetProvider = Ioc.Ioc.Get<SystemConfigService>();

            _smartBrightConfig = smartBrightConfigGetProvider;

            _smartBrightConfigOperater = brightOperate;

            _screenService = screenService;

            // Each screen-service event is detached before it is attached, so the provider keeps
            // one subscription per event.
            _screenService.OnRudeChange -= _screenService_OnRudeChange;

            _screenService.OnRudeChange += _screenService_OnRudeChange;

            _screenService.OnScreenChange -= _screenService_OnScreenChange;

            _screenService.OnScreenChange += _screenService_OnScreenChange;

        }

        #endregion

        /// <summary>
        /// Handles one screen event in three batches: removals first, then additions, then changes.
        /// Each batch is raised as its own event with its own change type, and a null or empty
        /// batch raises nothing.
        /// </summary>
        void _screenService_OnScreenChange(object sender, ScreenChangeEventArgs e)
        {
            if (e == null) return;
            var screenService = _screenService;
            //移除
            if (e.RemoveAddress != null && e.RemoveAddress.Count != 0)
            {
                List<SmartBrightConfigChangeInfo> removeConfigs = new List<SmartBrightConfigChangeInfo>();
                for (int i = 0; i < e.RemoveAddress.Count; i++)
                {
                    // Removal entries carry only the address, which is all the engine uses to find
                    // and dispose a screen's service.
                    removeConfigs.Add(new SmartBrightConfigChangeInfo()
                    {
                        Address = e.RemoveAddress[i],
                    });
                }
                ScreenMonitorConfigChangedNotify(ItemChangeType.Romove, removeConfigs);
            }
            //添加
            if (e.AddAddress != null && e.AddAddress.Count != 0)
            {
                List<SmartBrightConfigChangeInfo> addConfigs = new List<SmartBrightConfigChangeInfo>();
                for (int i = 0; i < e.AddAddress.Count; i++)
                {
                    var senderInfo = screenService.GetSystemSenderInfo(e.AddAddress[i]);

                    var config = _smartBrightConfig.GetSmartBrightConfig(e.AddAddress[i]);

                    // A missing config, or one without OneSmartBrightConfigs, is read from the
                    // screen's hardware and saved to the store; only screens that already had a
                    // stored config go into addConfigs for this event.
                    if (config == null || config.OneSmartBrightConfigs == null)
                    {
                        config = _smartBrightConfigOperater.ReadConfigFromHW(e.AddAddress[i], senderInfo);
                        _smartBrightConfig.SaveSmartBrightConfig(config);
                    }
                    else
                    {
                        var scanBDInfo = screenService.GetSystemScanBDInfo(e.AddAddress[i]);

                        var addBrightConfigInfo = new SmartBrightConfigChangeInfo()
                        {
                            Address = e.AddAddress[i],
                            SmartBrightConfig = config,
                            SystemScanBDInfo = scanBDInfo,
                            SystemSenderInfo = senderInfo,
                        };
                        addConfigs.Add(addBrightConfigInfo);
                    }
                }
                // If every added screen needed a hardware read, the list is empty and
                // ScreenMonitorConfigChangedNotify sends nothing.
                ScreenMonitorConfigChangedNotify(ItemChangeType.Add, addConfigs);
            }
            //状态改变
            if (e.ChangeAddress != null && e.ChangeAddress.Count != 0)
            {
                List<SmartBrightConfigChangeInfo> changeConfigs = new List<SmartBrightConfigChangeInfo>();
                for (int i = 0; i < e.ChangeAddress.Count; i++)
                {
                    // Change entries use the stored config as it is, with no hardware fallback.
                    var config = _smartBrightConfig.GetSmartBrightConfig(e.ChangeAddress[i]);

                    var senderInfo = screenService.GetSystemSenderInfo(e.ChangeAddress[i]);

                    var scanBDInfo = screenService.GetSystemScanBDInfo(e.ChangeAddress[i]);

                    var changeBrightConfigInfo = new SmartBrightConfigChangeInfo()
                    {
                        Address = e.ChangeAddress[i],
                        SmartBrightConfig = config,
                        SystemScanBDInfo=scanBDInfo,
                        SystemSenderInfo=senderInfo,
                    };
                    changeConfigs.Add(changeBrightConfigInfo);
                }
                ScreenMonitorConfigChangedNotify(ItemChangeType.Change, changeConfigs);
            }

        }



        void _screenService_OnRudeChange(object sender, RudeConfigChangeEventArgs e)
        {
            // Rude changes are accepted but produce no brightness event.
            if (e == null) return;
            //暂无操作
        }


        #region 通知亮度数据信息

        private void ScreenMonitorConfigChangedNotify(ItemChangeType changeType, List<SmartBrightConfigChangeInfo> configs)
        {
            // Nothing is built when there are no subscribers or no configs, so callers may pass
            // empty lists.
            if (OnScreenMonitorConfigChanged == null) return;
            if (configs == null || configs.Count == 0) return;
            SmartBrightConfigChangeEventArgs smartBrightEventArgs = new SmartBrightConfigChangeEventArgs();
            smartBrightEventArgs.ChangeType = changeType;
            smartBrightEventArgs.SmartBrightConfigs = configs;
            //通知改变
            OnScreenMonitorConfigChanged(this, smartBrightEventArgs);
        }

        #endregion




        #region ISmartBrightConfigProvider Members

        /// <summary>
        /// Returns the store's config list directly, without screen sender or scan-board info.
        /// </summary>
        public List<SmartBrightConfig> GetConfigs()
        {
            return _smartBrightConfig.GetSmartBrightConfigs();
        }

        #endregion

        #region IConfigProvider<SmartBrightConfig,SmartBrightConfigChangeEventArgs> Members

        public event EventHandler<SmartBrightConfigChangeEventArgs> OnScreenMonitorConfigChanged;

        #endregion

        #region IConfigProvider Task

        public void ConfigChange(object tocken)
        {
            // Tokens that are not a ScreenAddress, including null, are ignored.
            if (tocken == null || !(tocken is ScreenAddress))
            {
                return;
            }
            ScreenAddress address = tocken as ScreenAddress;
            var config = _smartBrightConfig.GetSmartBrightConfig(address);
            var sender = _screenService.GetSystemSenderInfo(address);
            var scanBDInfo = _screenService.GetSystemScanBDInfo(address);

            // Subscribers are told of the change first and the config is then written to the
            // screen hardware using the sender info, so the services are already updated by the
            // time the hardware write runs.
            var changeBrightConfigInfo = new SmartBrightConfigChangeInfo()
            {
                Address = address,
                SmartBrightConfig = config, 
                SystemScanBDInfo=scanBDInfo,
                SystemSenderInfo=sender,
            };
            //通知改变
            ScreenMonitorConfigChangedNotify(ItemChangeType.Change, new List<SmartBrightConfigChangeInfo>() { changeBrightConfigInfo });
            //配置更改写入硬件
            _smartBrightConfigOperater.SaveConfigToHW(sender, config);
        }

        #endregion
    }
}
