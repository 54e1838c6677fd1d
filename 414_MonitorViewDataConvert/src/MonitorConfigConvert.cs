/*
 * Reads and writes per-screen monitoring settings by combining two services. The read-type config
 * says which kinds of data are read for a screen. The system UI real-time config holds the title,
 * the main and backup screens and the alarm levels to show. GetMonitorConfig merges both into one
 * MonitorConfig for the view. SetMonitorConfig goes the other way: it resolves screen names
 * against the database screen list and saves only the UI part. Only the UI real-time config is
 * written or removed here; read-type settings are only read.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.ConfigCenter;
using Monitor.BLL.Service.MonitorDB;
using Monitor.View.Mode;
using Monitor.View.Utilities;
using Monitor.View.Utilities.ViewMode;
using Monitor.HWAccesser.Common;
using System.Linq;
using Monitor.Ioc;
using Monitor.Rule;

namespace Monitor.View.DataConvert
{
    public class MonitorConfigConvert
    {
        /// <summary>
        /// Both services are resolved from the container when the instance is built and kept for
        /// its lifetime. The read-type service, by contrast, is fetched anew on every call through
        /// GetManagerService.
        /// </summary>
        IMonitorDBManagerService monitorDBManagerService = Ioc.Ioc.Get<IMonitorDBManagerService>();
        ISystenUIConfigGet uIConfigService = Ioc.Ioc.Get<ISystenUIConfigGet>();

        private IMonitorReadTypeConfigGet GetManagerService()
        {
            return Ioc.Ioc.Get<IMonitorReadTypeConfigGet>();
        }


        /// <summary>
        /// Returns the read-type config straight from the service, without the merge that
        /// GetMonitorConfig performs.
        /// </summary>
        public MonitorReadTypeConfig GetScreenReadTypeConfig(ScreenAddress screenAddress)
        {
            return GetManagerService().GetMonitorReadTypeConfig(screenAddress);
        }

        /// <summary>
        /// 获取监控数据配置
        /// </summary>
        /// <returns></returns>
        public MonitorConfig GetMonitorConfig(ScreenAddress screenAddress)
        {
            if (screenAddress == null)
                return null;
            // If either config is missing the method returns null, so callers never get a partly
            // filled MonitorConfig.
            var readTypeconfig = GetManagerService().GetMonitorReadTypeConfig(screenAddress);
            var uiconfig = uIConfigService.GetSystemUIRealTimeConfig(screenAddress);
            if (readTypeconfig == null|| uiconfig==null)
                return null;
            MonitorConfig config = new MonitorConfig();
            config.ScreenTitle = uiconfig.ScreenTitle;
            if (uiconfig != null)
            {
                // MainScreen and BackupSceen hold screen names, not addresses. The backup stays
                // unset when there is no relation or no slave address.
                config.MainScreen = uiconfig.Address.Name;
                if (uiconfig.RelationSharp != null && uiconfig.RelationSharp.SlaveScreenAddress != null)
                {
                    config.BackupSceen = uiconfig.RelationSharp.SlaveScreenAddress.Name;
                }
                config.AlarmLevel = uiconfig.ShowAlarmLevels;
            }
            if (readTypeconfig.ConfigTable.Count > 0)
            {
                // Each ConfigTable entry copies its ReadEnable into one flag. Read types with
                // empty cases change nothing, so their flags keep MonitorConfig's defaults.
                foreach (var parameter in readTypeconfig.ConfigTable)
                {
                    switch (parameter.ReadType)
                    {
                        //发送卡
                        case SystemMonitorType.SdrVoltage:
                            config.HasSdrVoltage = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.SdrTemperature:
                            config.HasSdrTempurature = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.SdrFan:
                            config.HasSdrFans = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.SdrSignal:
                            config.HasVideoSignal = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.SdrPort:
                            config.HasSdrPort = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.SdrChip:
                            break;
                        case SystemMonitorType.SdrLoop:
                            break;
                        case SystemMonitorType.SdrCTI:
                            break;

                        //接收卡
                        case SystemMonitorType.RcvVoltage:
                            config.HasRcvVoltage = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.RcvTemperature:
                            config.HasRcvTempurature = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.RcvLoop:
                            break;
                        case SystemMonitorType.RcvWorkStatus:
                            config.HasRcvWorkStatus = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.RcvMainParam:
                            break;
                        case SystemMonitorType.RcvBackupPower:
                            config.HasBoxBackupPower = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.RcvBackupRcvCard:
                            config.HasBackupRcvCard = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.RcvBitErrorRate:
                            config.HasRcvErrorRate = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.RcvLightSpotTest:
                            config.HasPointDetect = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.RcvMonitorCard:
                            config.HasMonitorCard = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.RcvAlarmInfomation:
                            break;
                        case SystemMonitorType.RcvDoorStatus:
                            config.HasBoxDoorStatus = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.RcvFanSpeed:
                            config.HasBoxFanSpeed = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.RcvSmog:
                            config.HasSmoke = parameter.ReadEnable;
                            break;
                        // MduVoltage and ModuleAD feed the same flag, so when both appear the
                        // later entry in ConfigTable decides. RcvPower and RcvPowerVoltage share
                        // HasBoxPower in the same way.
                        case SystemMonitorType.MduVoltage:
                        case SystemMonitorType.ModuleAD:
                            config.HasModWinding = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.RcvPower:
                            config.HasBoxPower = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.RcvTemperature_HD:
                            config.HasBoxTempurature = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.RcvHumity:
                            config.HasBoxHumidity = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.RcvPowerVoltage:
                            config.HasBoxPower = parameter.ReadEnable;
                            break;
                        // This one read type sets two flags, HasModule and HasBoxWorkStatus.
                        case SystemMonitorType.MduModuleCount:
                            config.HasModule = parameter.ReadEnable;
                            config.HasBoxWorkStatus = parameter.ReadEnable; break;
                        case SystemMonitorType.MduOutPortVoltage:
                            config.HasModVoltage = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.MduOutPortTemperature:
                            config.HasModTempurature = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.MduPortTestSendAndReceiveInfo:
                            break;
                        case SystemMonitorType.MduWorkTime:
                            config.HasModWorkTime = parameter.ReadEnable;
                            break;
                        case SystemMonitorType.MduBrightness:
                            break;
                        case SystemMonitorType.MduHasOneOpenErrorByte:
                        case SystemMonitorType.RcvBlueStrip:
                            break;
                        default:
                            break;
                    }
                }
            }
            return config;
        }

        public bool SetMonitorConfig(MonitorConfig config)
        {
            // A main screen name is required. It and the backup name are matched against
            // Address.Name of the screens returned by the database service.
            if (string.IsNullOrEmpty(config.MainScreen))
            {
                return false;
            }
             
            var totalscreen = monitorDBManagerService.GetSystemScreenInfos();
            if (totalscreen == null)
                return false;
            var mainScreenObj = totalscreen.FirstOrDefault(r => r.Address.Name == config.MainScreen);
            if (mainScreenObj == null)
                return false;

            // A backup name that matches no screen is not treated as an error; the backup is
            // simply left out.
            var backubScreenObj = totalscreen.FirstOrDefault(r => r.Address.Name == config.BackupSceen);
            var uiconfig = uIConfigService.GetSystemUIRealTimeConfig(mainScreenObj.Address);
            // An existing UI config for the main screen is updated; otherwise a new one is created
            // and bound to that screen's address.
            if (uiconfig == null)
            {
                uiconfig = new SystemUIRealTimeConfig();

            }
            uiconfig.Address = mainScreenObj.Address;
            uiconfig.ScreenTitle = config.ScreenTitle;
            // The relation is rebuilt on every save, so an earlier slave address is dropped
            // whenever the backup name is not found.
            ScreenRelationSharp sharp = new ScreenRelationSharp();
            sharp.MasterScreenAddress = mainScreenObj.Address;
            if (backubScreenObj!=null)
            {
                sharp.SlaveScreenAddress = backubScreenObj.Address;
            }
            uiconfig.RelationSharp = sharp;
            uiconfig.ShowAlarmLevels = config.AlarmLevel;
            // The result is whatever the UI config service returns for the save.
            return uIConfigService.SaveSystemUIRealTimeConfig(uiconfig);
        }

        public bool RemoveMonitorConfig(ScreenAddress screenInfo)
        {
            // Removes only the UI real-time config for the screen and returns the service's
            // result; this call leaves read-type settings unchanged.
            return uIConfigService.RemoveSystemUIRealTimeConfig(screenInfo);
        }
    }
}
