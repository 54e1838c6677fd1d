/*
 * Routes incoming command objects to the monitoring services and sends the replies back through
 * MonitorCommandSender. The constructor resolves the services from the Ioc container and
 * subscribes to two events: screen-list changes from the DB manager, and fault-total messages from
 * MessageNotifyService. The fault-total messages fill _errorTotalInfoDic, which is later read when
 * monitor data is sent to LCT. Brightness start and stop commands carry a screen SN as the first
 * '|' block, which is resolved to a ScreenAddress through the stored monitor data. Brightness
 * config is saved and read through the system config service, converted by
 * SmartBrightConfigHelper.
 */
using Log4NetLibrary;
using MonitorCommon;
using Monitor.BLL.Common;
using Monitor.BLL.Communicate.Convert;
using Monitor.BLL.BaseService;
using Monitor.BLL.BaseService.SmartBright;
using Monitor.BLL.Service.Alarm;
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.MonitorConfig;
using Monitor.BLL.Service.MonitorDB;
using Monitor.BLL.Service.Notify;
using Monitor.BLL.Service.ScreenMonitor;
using Monitor.BLL.Service.Smart;
using Monitor.HWAccesser.Common.SmartBright;
using Monitor.Ioc;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Monitoring.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using BrightnessHWExecType = Monitor.HWAccesser.Common.SmartBright.BrightnessHWExecType;
using static ServerProxy.ServiceProxyManager;


namespace Monitor.BLL.Communicate.Commands
{
    /// <summary>
    /// Holds one handler per command. Its only state of its own is the per-screen fault totals and
    /// the lazily cached brightness operator.
    /// </summary>
    public class CommandParamsDispatch : ICommandParamsDispatch
    {
        /// <summary>
        /// Names accepted in the SystemDemoChange command text. They are matched without regard to
        /// case.
        /// </summary>
        private enum SystemType
        {
            Synchronized,
            Asynchronous,
            TestSystem
        }

        #region Vars

        ILogService _log;
        ISystemConfigService _iConfigService;
        IScreenInfoRead _screenReader;
        IMonitorConfigProvider _monitorConfigProvider;
        ScreenMonitorReadEngine _screenMonitorReadEngine;
        IMonitorDBManagerService _monitorDBManagerService;
        ISmartBrightHWOperate _brightOperate;
        OtherHWService _otherHWService;


        /// <summary>
        /// Latest fault total per screen, keyed by screen SN. A newer message for the same SN
        /// replaces the older one.
        /// </summary>
        Dictionary<string, ScreenMonitorFaultTotalInfo> _errorTotalInfoDic
            = new Dictionary<string, ScreenMonitorFaultTotalInfo>();

        /// <summary>
        /// Resolved from Ioc on first access and cached, so every later call reuses the same
        /// instance.
        /// </summary>
        ISmartBrightHWOperate brightOperate
        {
            get
            {
                if(_brightOperate == null)
                {
                    _brightOperate = Monitor.Ioc.Ioc.Get<ISmartBrightHWOperate>();
                }

                return _brightOperate;
            }
        }

        #endregion

        /// <summary>
        /// The provider fetched by token is cast with 'as', so it must implement
        /// IMonitorConfigProvider or the event subscription that follows throws
        /// NullReferenceException.
        /// </summary>
        public CommandParamsDispatch()
        {
            _iConfigService = Monitor.Ioc.Ioc.Get<SystemConfigService>();

            _screenMonitorReadEngine = Monitor.Ioc.Ioc.Get<ScreenMonitorReadEngine>();
            _monitorConfigProvider = SystemConfigProviderService.Service.GetProvider("MonitorReadTypeConfigToken") as IMonitorConfigProvider;
            _monitorConfigProvider.OnScreenMonitorConfigChanged += _monitorConfigProvider_OnScreenMonitorConfigChanged;

            _monitorDBManagerService = Monitor.Ioc.Ioc.Get<IMonitorDBManagerService>();
            // Removing before adding keeps this handler attached at most once to the event.
            _monitorDBManagerService.OnSystemScreenChange -= _monitorDBManagerService_OnSystemScreenChange;
            _monitorDBManagerService.OnSystemScreenChange += _monitorDBManagerService_OnSystemScreenChange;

            _screenReader = Monitor.Ioc.Ioc.Get<IScreenInfoRead>();
            _otherHWService = Monitor.Ioc.Ioc.Get<OtherHWService>();

            // The same unregister-then-register pair for the fault-total message key, so the
            // receiver is not added twice.
            MessageNotifyService.Service.UnRegisterScreenMonitorFaultTotalInfoReceive("ScreenMonitorFaultTotalInfo", ScreenMonitorFaultTotalInfoMessageAction);
            MessageNotifyService.Service.RegisterScreenMonitorFaultTotalInfoReceive("ScreenMonitorFaultTotalInfo", ScreenMonitorFaultTotalInfoMessageAction);
        }

        #region CommandAction

        internal void ResumeDataAcquisitionAction(Command obj)
        {

        }

        internal void StopDataAcquisitionAction(Command obj)
        {

        }

        internal void UpdateSystemAction(Command obj)
        {

        }

        internal void SetSpotInspectionConfigInfoAction(Command obj)
        {

        }

        /// <summary>
        /// Runs on the GlobalDispatcherInvoker. Enum.Parse also accepts numbers: "2" becomes
        /// TestSystem and calls SetDomeModel. "5" is an undefined value, so it falls to the default
        /// branch and calls ClearDomeModel. Text matching neither a name nor a number throws inside
        /// the invoked delegate.
        /// </summary>
        internal void SystemDemoChangeAction(Command obj)
        {
            GlobalDispatcherInvoker invoker = Monitor.Ioc.Ioc.Get<GlobalDispatcherInvoker>();
            invoker.Invoke(() =>
                {
                    SystemType type = (SystemType)Enum.Parse(typeof(SystemType), obj.CommandText, true);
                    switch(type)
                    {
                        case SystemType.Synchronized:
                            ServerProxy.ServiceProxyManager.ProxtManager.GetProxy().ClearDomeModel();
                            break;
                        case SystemType.Asynchronous:
                        default:
                            ServerProxy.ServiceProxyManager.ProxtManager.GetProxy().ClearDomeModel();
                            break;
                        case SystemType.TestSystem:
                            ServerProxy.ServiceProxyManager.ProxtManager.GetProxy().SetDomeModel();
                            break;
                    }
                });
        }

        internal void SaveFucntionCardRoadPowerInfoAction(Command obj)
        {

        }

        internal void GetColorTempTableAction(Command obj)
        {
        }

        internal void LCTExitAction(Command obj)
        {
        }

        internal void AsyncDeviceLogOutAction(Command obj)
        {
        }

        internal void AsyncDeviceLoginAction(Command obj)
        {
        }

        /// <summary>
        /// Only the first '|' block is used as the SN. For example, "A1|x" looks up screen "A1". An
        /// unknown SN or empty text does nothing.
        /// </summary>
        internal void StopSmartBrightnessAction(Command obj)
        {
            if (obj == null || string.IsNullOrWhiteSpace(obj.CommandText))
            {
                return;
            }

            string[] blocks = obj.CommandText.Split(new char[] { '|' });
            if (blocks != null && blocks.Length > 0)
            {
                ScreenAddress address = GetScreenAddress(blocks[0]);
                if (address != null)
                {
                    brightOperate.SetSmartBrightEnable(address, false);
                }
            }
        }

        /// <summary>
        /// Mirrors StopSmartBrightnessAction but enables smart brightness. An SN with no stored
        /// monitor data is ignored.
        /// </summary>
        internal void StartSmartBrightnessAction(Command obj)
        {
            if (obj == null || string.IsNullOrWhiteSpace(obj.CommandText))
            {
                return;
            }

            string[] blocks = obj.CommandText.Split(new char[] { '|' });
            if (blocks != null && blocks.Length > 0)
            {
                ScreenAddress address = GetScreenAddress(blocks[0]);
                if (address != null)
                {
                    brightOperate.SetSmartBrightEnable(address, true);
                }
            }
        }

        internal void ResumeMonitorDataSendAction(Command obj)
        {
        }

        internal void StopMonitorDataSendAction(Command obj)
        {
        }

        #endregion

        #region ICommandParamsDispatch Members

        /// <summary>
        /// Delegates to the read engine; the result is whatever ManualRead reports.
        /// </summary>
        public bool ManualRefreshMonitor()
        {
            return _screenMonitorReadEngine.ManualRead();
        }

        public bool ManualRefreshMonitors(List<ScreenAddress> addresses)
        {
            return _screenMonitorReadEngine.ManualRead(addresses);
        }

        /// <summary>
        /// Passes all port indices straight to OtherHWService.
        /// </summary>
        public bool ScanBDScreenTest(ScreenAddress address, string com, byte senderIndex, byte portIndex, ushort conindex)
        {
            return _otherHWService.ScanBDScreenTest(address, com, senderIndex, portIndex, conindex);
        }

        /// <summary>
        /// Forwards to OtherHWService.CancelScreenBDScreen with the same arguments.
        /// </summary>
        public bool CancelScanBDScreenTest(ScreenAddress address, string com, byte senderIndex, byte portIndex, ushort conindex)
        {
            return _otherHWService.CancelScreenBDScreen(address, com, senderIndex, portIndex, conindex);
        }

        #endregion

        #region ScreenInfo Opt
        /// <summary>
        /// Each screen change rebuilds the full list from the DB, not just the changed screen, and
        /// pushes it as JSON under the key "ScreenBaseInfoList".
        /// </summary>
        void _monitorDBManagerService_OnSystemScreenChange(object sender, MonitorDBScreenChangeEventArgs e)
        {
            var data = _monitorDBManagerService.GetSystemScreenInfos();
            var ledbasicinfo = GetLedBasicInfo(data);

            MonitorCommandSender.Current.SendData("ScreenBaseInfoList", ledbasicinfo.ToJson());
        }


        /// <summary>
        /// A null input gives an empty list. Screens the helper cannot convert, which return null,
        /// are dropped. For example, three screens with one unconvertible give two entries.
        /// </summary>
        List<LedBasicInfo> GetLedBasicInfo(List<SystemScreenInfo> systemScreenInfos)
        {
            List<LedBasicInfo> ledinfos = new List<LedBasicInfo>();
            if (systemScreenInfos == null)
            {
                return ledinfos;
            }

            foreach (var item in systemScreenInfos)
            {
                LedBasicInfo led = LedBasicInfoHelper.GetLedBasicInfo(item);
                if (led != null)
                {
                    ledinfos.Add(led);
                }
            }

            return ledinfos;
        }

        #endregion

        #region LCT

        /// <summary>
        /// Ignores the incoming command and answers with an empty Null-code command to the LED
        /// target.
        /// </summary>
        internal void HeartBitsWithLCTAction(Command obj)
        {
            MonitorCommandSender.Current.SendOldCommand(new Command
            {
                Code = CommandCode.Null,
                Target = TargetType.LED,
                CommandText = string.Empty,
            });
        }

        /// <summary>
        /// Triggers a fresh read of every screen; nothing is sent back from here.
        /// </summary>
        internal void RefreshLedScreenConfigInfoAction(Command obj)
        {
            _screenReader.ReadALLScreen();
        }

        /// <summary>
        /// Builds the same list as the screen-change handler but returns it as a GetLEDScreenInfo
        /// old-style command.
        /// </summary>
        internal void LCTGetScreenInfoAction(Command obj)
        {
            var data = _monitorDBManagerService.GetSystemScreenInfos();
            var ledbasicinfo = GetLedBasicInfo(data);
            MonitorCommandSender.Current.SendOldCommand(new Command
            {
                Code = CommandCode.GetLEDScreenInfo,
                CommandText = ledbasicinfo.ToJson(),
                Target = TargetType.LED
            });
        }

        internal void LCTGetMonitorDataAction(Command obj)
        {
            SendOldCommandMonitorDataToLCT();
        }

        /// <summary>
        /// Stops silently if there are no configs or the helper returns null. The fault values are
        /// copied with ToList before being handed over.
        /// </summary>
        private void SendOldCommandMonitorDataToLCT()
        {
            List<MonitorReadTypeConfig> configs = _monitorConfigProvider.GetConfigs();
            if (configs == null)
            {
                return;
            }

            LCTMainMonitorData main = LCTMainMonitorDataHelper.GetLCTMainMonitorData(configs, _errorTotalInfoDic.Values.ToList());
            if (main == null)
            {
                return;
            }


            MonitorCommandSender.Current.SendOldCommand(new Command
            {
                Code = CommandCode.SendDataFromLED,
                Target = TargetType.LED,
                CommandText = main.ToJson()
            });
        }

        void _monitorConfigProvider_OnScreenMonitorConfigChanged(object sender, MonitorReadTypeConfigEventArgs e)
        {

            if(e == null)
            {
                return;
            }
        }

        /// <summary>
        /// Ignores messages without a fault total or an address. A null SN makes the dictionary
        /// throw, which the catch absorbs, so that message is dropped.
        /// </summary>
        private void ScreenMonitorFaultTotalInfoMessageAction(ScreenMonitorFaultTotalInfoMessage message)
        {
            if(message != null && message.FaultTotalInfo != null 
                && message.FaultTotalInfo.Address != null)
            {
                try
                {
                    if (_errorTotalInfoDic.ContainsKey(message.FaultTotalInfo.Address.SN))
                    {
                        _errorTotalInfoDic[message.FaultTotalInfo.Address.SN] = message.FaultTotalInfo;
                    }
                    else
                    {
                        _errorTotalInfoDic.Add(message.FaultTotalInfo.Address.SN, message.FaultTotalInfo);
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// CommandText must not be null. One block sets only the first value, two blocks set both,
        /// and three or more leave both empty. The reply is always ViewMonitoringUI with text
        /// "true".
        /// </summary>
        internal void ViewMonitoringUIAction(Command obj)
        {
            string[] blocks = obj.CommandText.Split(new char[] { '|' });

            string mainMenuBrightness = string.Empty;
            string subscreenSize = string.Empty;

            if (blocks.Length < 2)
            {
                mainMenuBrightness = blocks[0];
                subscreenSize = string.Empty;
            }
            else if (blocks.Length == 2)
            {
                mainMenuBrightness = blocks[0];
                subscreenSize = blocks[1];
            }

            switch (mainMenuBrightness)
            {
                case "OpenMonitoring":
                case "OpenSmartBrightness":
                case "OpenRegist":
                    break;
            }

            MonitorCommandSender.Current.SendOldCommand(new Command
            {
                Code = CommandCode.ViewMonitoringUI,
                Target = TargetType.LED,
                CommandText = "true",
            });
        }
        /// <summary>
        /// The text must split on '~' into exactly four parts, key~adjustType~configJson~x, or the
        /// method returns with no reply. If the config JSON itself contains '~', the count changes
        /// and the command is dropped.
        /// </summary>
        internal void SaveBrightnessConfigAction(Command obj)
        {
            string blocks = obj.CommandText;

            string[] strs = blocks.Split(new char[] { '~' });

            if(strs == null || strs.Count() != 4)
            {
                return;
            }

            string key = strs[0];
            BrightAdjustType brightAdjustType;
            SmartLightConfigInfo config = MonitorCommon.ObjectExpansion.ToObject<SmartLightConfigInfo>(strs[2]);

            // Auto maps to the Auto exec type, and every other parsed BrightAdjustType maps to
            // Manual. A bad enum, bad JSON or unknown screen skips the save.
            if(config != null && Enum.TryParse<BrightAdjustType>(strs[1], out brightAdjustType))
            {
                SmartBrightConfig info = GetSmartBrightConfig(config);
                if(info == null)
                {
                    return;
                }

                if(brightAdjustType == BrightAdjustType.Auto)
                {
                    info.BrightHWExecType = BrightnessHWExecType.Auto;
                }
                else
                {
                    info.BrightHWExecType = BrightnessHWExecType.Manual;
                }

                _iConfigService.SaveSmartBrightConfig(info);
            }

            // Sent whenever the four-part check passed, even if nothing was saved. For example,
            // key "k1" and id 7 give "k1|True|7".
            MonitorCommandSender.Current.SendData("BrightConfigSaveResult", string.Format("{0}|{1}|{2}", key,true.ToString(),obj.Id));
        }

        /// <summary>
        /// Converts the hardware part of the config first, then finds the screen whose SN matches
        /// exactly and case-sensitively. It returns null if the screen list is null or has no
        /// match.
        /// </summary>
        private SmartBrightConfig GetSmartBrightConfig(SmartLightConfigInfo config)
        {
            Monitor.HWAccesser.Common.SmartBright.DisplaySmartBrightEasyConfigBase stm = SmartBrightConfigHelper.GetDisplaySmartBrightEasyConfigBase(config.DisplayHardcareConfig);
            
            string sn = config.ScreenSN;
            List<SystemScreenInfo> info = _monitorDBManagerService.GetSystemScreenInfos();
            if(info == null)
            {
                return null;
            }

            SystemScreenInfo sinfo = info.FirstOrDefault(w => string.Equals(w.Address.SN, sn));
            if (sinfo != null)
            {
                SmartBrightConfig sbc = SmartBrightConfigHelper.GetSmartBrightConfig(stm, sinfo.Address);
                return sbc;
            }

            return null;
        }

        /// <summary>
        /// Each stored config passes through its hardware form and the common form into one
        /// SmartLightConfigInfo with its address. The config list must not be null. The result is
        /// sent with Source "MonitorUIClient".
        /// </summary>
        internal void GetBrightnessConfigAction(Command obj)
        {


            List<SmartLightConfigInfo> data = new List<SmartLightConfigInfo>();

            List<SmartBrightConfig> configs = _iConfigService.GetSmartBrightConfigs();
            for(int i = 0;i < configs.Count;i++)
            {
                Monitor.HWAccesser.Common.SmartBright.DisplaySmartBrightEasyConfigBase info = SmartBrightConfigHelper.GetSmartBrightConfigHW(configs[i]);

                SyveTra.GigabitSystem.Common.DisplaySmartBrightEasyConfigBase lct = SmartBrightConfigHelper.GetDisplaySmartBrightEasyConfigBase(info);

                SmartLightConfigInfo light = SmartBrightConfigHelper.GetSmartLightConfigInfo(lct,configs[i].Address);


                data.Add(light);
            }

            MonitorCommandSender.Current.SendOldCommand(new Command
            {
                Code = CommandCode.GetSmartLightConfigInfo,
                Source = "MonitorUIClient",
                Target = TargetType.LED,
                CommandText = data.ToJson()
            });
        }

        /// <summary>
        /// Takes the first monitor data entry whose screen SN matches ordinally. It returns null if
        /// the list is null or nothing matches.
        /// </summary>
        private ScreenAddress GetScreenAddress(string sn)
        {
            List<ScreenMonitorData> datas = _monitorDBManagerService.GetALLScreenMonitorDatas();
            if(datas != null)
            {
                ScreenMonitorData data = datas.FirstOrDefault(w => string.Equals(w.Screen.SN, sn));
                if(data == null)
                {
                    return null;
                }

                return data.Screen;
            }

            return null;
        }

        public void IcareSetSamrtBrightCinfig()
        {
        }

        #endregion
    }
}
