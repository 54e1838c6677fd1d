/*
 * Builds the LCT main monitor data from the read-type configuration and the per-screen fault
 * totals. GetLCTMainMonitorData first gathers the enabled read types into refresh flags through
 * GetMonitorAllTypeInfo. It then builds two per-screen error tables, one for fault levels and one
 * for alarm levels, by running GetFaultMonitorInfos and GetMonitorErrData with different level
 * bounds. Finally it derives validity flags from which monitor types appear in the scan-board
 * totals, and each call builds new objects from its inputs.
 */
using System.Collections.Generic;
using System.Linq;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Alarm;
using Nova.Monitoring.Common;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.UI;

namespace Monitor.BLL.Communicate.Convert
{
    internal static class LCTMainMonitorDataHelper
    {
        /// <summary>
        /// Sender DVI, scan-board status and temperature start on and every other flag starts off.
        /// Each list entry can only switch a flag on, so order and duplicates do not matter, and an
        /// empty list yields just the three defaults. For example, [FanConnect, BankVoltage] adds
        /// IsUpdateFan and IsUpdateMCStatus. Power, row line, general status and MS receive card
        /// are never switched on here, and types such as ReceiveCard or Voltage map to no flag.
        /// </summary>
        internal static MonitorAllTypeInfo GetMonitorAllTypeInfo(List<SystemMonitorType> list)
        {
            if (list == null)
            {
                return null;
            }
            var info = new MonitorAllTypeInfo();
            info.IsUpdateSenderDVI = true;
            info.IsUpdateSBStatus = true;
            info.IsUpdateTemperature = true;
            info.IsUpdateMCStatus = false;
            info.IsUpdateHubMCStatus = false;
            info.IsUpdateHumidity = false;
            info.IsUpdateSmoke = false;
            info.IsUpdateBackPower = false;
            info.IsUpdateFan = false;
            info.IsUpdatePower = false;
            info.IsUpdateRowLine = false;
            info.IsUpdateGeneralStatus = false;
            info.IsUpdateSmartModule = false;
            info.IsUpdateMSRvCard = false;
            foreach (var pc in list)
            {
                switch (pc)
                {
                    case SystemMonitorType.None:
                        break;
                    // The Temperature and Sender cases set flags that already start true, so they
                    // change nothing.
                    case SystemMonitorType.Temperature:
                        info.IsUpdateTemperature = true;
                        break;
                    case SystemMonitorType.FanConnect:
                        info.IsUpdateFan = true;
                        break;
                    case SystemMonitorType.Sender:
                        info.IsUpdateSenderDVI = true;
                        break;
                    case SystemMonitorType.ReceiveCard:
                        break;
                    case SystemMonitorType.FanSpeed:
                        break;
                    case SystemMonitorType.PowerCheckLed:
                        break;
                    case SystemMonitorType.HubReceiveCard:
                        break;
                    // The hub line, scan-board state, link, chip and check-LED types all feed the
                    // single scan-board status flag.
                    case SystemMonitorType.HubLineReceiveCard:
                        info.IsUpdateSBStatus = true;
                        break;
                    case SystemMonitorType.ScanBDState:
                        info.IsUpdateSBStatus = true;
                        break;
                    case SystemMonitorType.Humidity:
                        info.IsUpdateHumidity = true;
                        break;
                    case SystemMonitorType.Voltage:
                        break;
                    case SystemMonitorType.ScanCardLinkStatus:
                        info.IsUpdateSBStatus = true;
                        break;
                    case SystemMonitorType.ScanChipHType:
                        info.IsUpdateSBStatus = true;
                        break;
                    case SystemMonitorType.BackupPower:
                        info.IsUpdateBackPower = true;
                        break;
                    case SystemMonitorType.DataCheckLed:
                        info.IsUpdateSBStatus = true;
                        break;
                    case SystemMonitorType.ClockCheckLed:
                        info.IsUpdateSBStatus = true;
                        break;
                    case SystemMonitorType.ScanBoardCheckLed:
                        info.IsUpdateSBStatus = true;
                        break;
                    // Managing-card temperature, bank voltage and the managing-card current and
                    // extend voltage/current types all map to the managing-card status flag, while
                    // hub managing-card temperature has its own flag.
                    case SystemMonitorType.ManageCardTemperature:
                        info.IsUpdateMCStatus = true;
                        break;
                    case SystemMonitorType.HubManageCardTemperature:
                        info.IsUpdateHubMCStatus = true;
                        break;
                    case SystemMonitorType.RtcCheckLed:
                        break;
                    case SystemMonitorType.ExtendPortTemperature:
                        break;
                    case SystemMonitorType.Smoke:
                        info.IsUpdateSmoke = true;
                        break;
                    case SystemMonitorType.BankVoltage:
                        info.IsUpdateMCStatus = true;
                        break;
                    case SystemMonitorType.ManageCardHighCurrent:
                        info.IsUpdateMCStatus = true;
                        break;
                    case SystemMonitorType.ManageCardLowCurrent:
                        info.IsUpdateMCStatus = true;
                        break;
                    case SystemMonitorType.MonitoringCardExtendVoltage:
                        info.IsUpdateMCStatus = true;
                        break;
                    case SystemMonitorType.MonitoringCardExtendCurrent:
                        info.IsUpdateMCStatus = true;
                        break;
                    // The four voltage channels, the external temperature probe and the humiture
                    // sensor all enable smart-module refresh.
                    case SystemMonitorType.VoltageOne:
                        info.IsUpdateSmartModule = true;
                        break;
                    case SystemMonitorType.VoltageTwo:
                        info.IsUpdateSmartModule = true;
                        break;
                    case SystemMonitorType.VoltageThree:
                        info.IsUpdateSmartModule = true;
                        break;
                    case SystemMonitorType.VoltageFour:
                        info.IsUpdateSmartModule = true;
                        break;
                    case SystemMonitorType.TemperatureExternalProbe:
                        info.IsUpdateSmartModule = true;
                        break;
                    case SystemMonitorType.HumitureSensor:
                        info.IsUpdateSmartModule = true;
                        break;
                    case SystemMonitorType.ScanBoardFger:
                        break;
                    case SystemMonitorType.IcChipStatus:
                        break;
                    default:
                        break;
                }
            }
            return info;
        }
        /// <summary>
        /// Returns null when either input is null or empty, so screens without any read
        /// configuration yield no data at all.
        /// </summary>
        internal static LCTMainMonitorData GetLCTMainMonitorData(List<MonitorReadTypeConfig> config, List<ScreenMonitorFaultTotalInfo> list)
        {
            if (config == null || config.Count == 0 || list == null || list.Count == 0)
            {
                return null;
            }
            var info = new LCTMainMonitorData();
            //RefreshTypeInfo刷新类型讯息
            var x = config.Where(w => w.ConfigTable != null && w.ConfigTable.Count != 0)
                ?.SelectMany(w1 => w1.ConfigTable)?.Where(w2 => w2.ReadEnable)?.Select(w3 => w3.ReadType);
            if (x == null)
            {
                return null;
            }
            // Read types come from every config whose table is non-empty, keeping only ReadEnable
            // entries. The same type from several configs simply repeats in the list, which
            // GetMonitorAllTypeInfo tolerates.
            info.RefreshTypeInfo = GetMonitorAllTypeInfo(x.ToList());

            // Redundancy state is left as an empty dictionary instead of being filled from the
            // inputs.
            info.RedundantStateInfoDic = new SerializableDictionary<string, SerializableDictionary<int, SyveTra.GigabitSystem.Common.RedundantStateInfo>>();
            //FaultMonitorInfos故障监控讯息
            info.FaultMonitorInfos = GetFaultMonitorInfos(config, list, AlarmConfig.AlarmLevel.Fatal, AlarmConfig.AlarmLevel.OutRange);
            //AlarmMonitorInfos报警监控讯息
            info.AlarmMonitorInfos = GetFaultMonitorInfos(config, list, AlarmConfig.AlarmLevel.Normal, AlarmConfig.AlarmLevel.Low);
            //ValidInfo
            info.ValidInfo = GetMonitorIsValidInfo(list);
            return info;
        }
        /// <summary>
        /// With no screens this returns the object as constructed. Otherwise sender DVI, scan-board
        /// status and temperature are always valid. Smoke or humidity becomes valid when any
        /// screen's scan-board totals hold that type as a key, whatever totals it contains.
        /// </summary>
        private static MonitorIsValidInfo GetMonitorIsValidInfo(List<ScreenMonitorFaultTotalInfo> list)
        {
            var info = new MonitorIsValidInfo();
            if (list == null || list.Count == 0)
            {
                return info;
            }

            info.IsSenderDVIValid = true;
            info.IsSBStatusValid = true;
            info.IsTemperatureValid = true;

            var type = list.SelectMany(w => w.ScanBDTotals)?.Select(w1 => w1.Key);
            if (type != null)
            {
                if (type.Contains(SystemMonitorType.Smoke))
                {
                    info.IsSmokeValid = true;
                }
                if (type.Contains(SystemMonitorType.Humidity))
                {
                    info.IsHumidityValid = true;
                }
            }
            return info;
        }
        /// <summary>
        /// Produces one MonitorErrData per screen, keyed by the screen's SN; Dictionary.Add throws
        /// ArgumentException if two screens share an SN. The two levels are inclusive bounds
        /// compared by the enum's underlying order. The same totals therefore give the fault table
        /// with Fatal..OutRange and the alarm table with Normal..Low.
        /// </summary>
        private static SerializableDictionary<string, SyveTra.GigabitSystem.Common.MonitorErrData> GetFaultMonitorInfos(List<MonitorReadTypeConfig> config, List<ScreenMonitorFaultTotalInfo> list, AlarmConfig.AlarmLevel levelRange1, AlarmConfig.AlarmLevel levelRange2)
        {
            var faultDic = new SerializableDictionary<string, SyveTra.GigabitSystem.Common.MonitorErrData>();
            if (list != null && list.Count != 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    SyveTra.GigabitSystem.Common.MonitorErrData monitorErrData = GetMonitorErrData(list[i].ScanBDTotals, list[i].SenderTotals, levelRange1, levelRange2);
                    faultDic.Add(list[i].Address.SN, monitorErrData);
                }
            }
            return faultDic;
        }

        /// <summary>
        /// Counts only two things: sender DVI exceptions from the Sender totals and scan-board link
        /// errors from the ScanCardLinkStatus totals. Each is summed over the entries whose level
        /// lies between the two bounds inclusive. A null sender dictionary returns a default object
        /// without reading the scan-board totals.
        /// </summary>
        private static SyveTra.GigabitSystem.Common.MonitorErrData GetMonitorErrData(Dictionary<SystemMonitorType, List<ErrorTotalInfo>> scanBDTotals, Dictionary<SystemMonitorType, List<ErrorTotalInfo>> senderTotals, AlarmConfig.AlarmLevel levelRange1, AlarmConfig.AlarmLevel levelRange2)
        {
            var info = new SyveTra.GigabitSystem.Common.MonitorErrData();
            if (senderTotals == null)
            {
                return info;
            }

            // The remaining counters are zeroed and are not filled from the totals here.
            info.SmokeAlarmCount = 0;
            info.TemperatureAlarmCount = 0;
            info.HumidityAlarmCount = 0;
            info.FanAlarmSwitchCount = 0;
            info.PowerAlarmSwitchCount = 0;
            info.SoketAlarmCount = 0;
            info.BackPowerAlarmCount = 0;
            info.MCStatusErrCount = 0;
            info.GeneralSwitchErrCount = 0;
            info.SmartModuleStateErrCount = 0;
            if (senderTotals.ContainsKey(SystemMonitorType.Sender))
            {
                // Every total whose level falls in range is added into the count.
                var i = senderTotals[SystemMonitorType.Sender].FindAll(w => w.Level >= levelRange1 && w.Level <= levelRange2);
                if (i.Count != 0)
                {
                    // Summing as long and then casting to ushort wraps in an unchecked context.
                    // Counts 3 and 5 give 8, but a total of 70000 becomes 4464. When no entry is
                    // in range, the field keeps its default.
                    info.SenderDviExceptionCnt = (ushort)i.Sum(w => (long)w.Count);
                }
            }
            if (scanBDTotals.ContainsKey(SystemMonitorType.ScanCardLinkStatus))
            {
                var i = scanBDTotals[SystemMonitorType.ScanCardLinkStatus].FindAll(w => w.Level >= levelRange1 && w.Level <= levelRange2);
                if (i.Count != 0)
                {
                    // The same in-range summing and ushort cast applies to scan-board link status,
                    // feeding SBStatusErrCount.
                    info.SBStatusErrCount = (ushort)i.Sum(w => (long)w.Count);
                }
            }
            return info;
        }
    }
}
