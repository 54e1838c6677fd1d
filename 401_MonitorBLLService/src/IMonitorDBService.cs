/*
 * Persistence contract for monitor settings and data. It covers per-screen reader, alarm,
 * read-type, strategy, smart-bright, UI real-time and spot-check configs, screen info and monitor
 * data. It also covers system-wide period, email and care configs, plus a string key-value store.
 * Many kinds offer a single-address getter, a getter taking a list of addresses and a save
 * returning success.
 */
using System.Collections.Generic;

using Monitor.BLL.Common;

namespace Monitor.BLL.Service
{
    public interface IMonitorDBService
    {
        /// <summary>
        /// The system-wide monitor period config, which is not tied to any screen.
        /// </summary>
        SystemMonitorPeriodConfig GetMonitorConfig();

        bool SaveMonitorConfigDTO(SystemMonitorPeriodConfig dto);

        /// <summary>
        /// List lookups take the screen addresses to fetch and return their configs as a list.
        /// </summary>
        List<ScreenMonitorReaderConfig> GetScreenMonitorConfigs(List<ScreenAddress> address);

        ScreenMonitorReaderConfig GetScreenMonitorConfig(ScreenAddress address);

        bool SaveScreenMonitorConfigDTO(ScreenMonitorReaderConfig dto);

        SystemScreenInfo GetScreenInfo(ScreenAddress address);

        bool SaveScreenInfo(SystemScreenInfo info);

        List<SystemScreenInfo> GetScreenInfos(List<ScreenAddress> address);

        /// <summary>
        /// Returns screen info for every stored screen, without an address filter.
        /// </summary>
        List<SystemScreenInfo> GetALLScreenInfos();

        ScreenMonitorData GetScreenMonitorData(ScreenAddress address);

        List<ScreenMonitorData> GetScreenMonitorDatas(List<ScreenAddress> address);

        bool SaveScreenMonitorData(ScreenMonitorData dto);

        bool SaveSystemReduInfo(List<SystemRudeInfo> reduinfo);

        AlarmConfig GetAlarmConfigDTO(ScreenAddress address);

        List<AlarmConfig> GetAlarmConfigDTOs(List<ScreenAddress> address);

        bool SaveAlarmConfigDTO(AlarmConfig alarmConfigDTO);

        bool SaveMonitorReadTypeConfigDTO(MonitorReadTypeConfig monitorReadTypeConfigDTO);

        MonitorReadTypeConfig GetMonitorReadTypeConfigDTO(ScreenAddress address);

        List<MonitorReadTypeConfig> GetMonitorReadTypeConfigsDTOs(List<ScreenAddress> address);

        StrategyConfig GetStrategyConfigDTO(ScreenAddress address);

        List<StrategyConfig> GetStrategyConfigDTOs(List<ScreenAddress> address);

        bool SaveStrategyConfigDTO(StrategyConfig strategyConfigDTO);

        /// <summary>
        /// Strategy and UI real-time configs can also be deleted by screen address.
        /// </summary>
        bool DeleteStrategyConfig(ScreenAddress address);

        bool SaveSmartBrightConfigDTO(SmartBrightConfig smartBrightConfigDTO);

        List<SmartBrightConfig> GetSmartBrightConfigDTOs(List<ScreenAddress> address);

        SmartBrightConfig GetSmartBrightConfigDTO(ScreenAddress address);

        NovaICareConfig GetNovaICareConfigDTO();

        bool SaveNovaCareConfigDTO(NovaICareConfig novaICareConfigDTO);

        EmailConfig GetSystemEmailConfigDTO();

        bool SaveSystemEmailConfigDTO(EmailConfig emailConfigDTO);

        SystemUIRealTimeConfig GetUIRealTimeConfig(ScreenAddress address);

        bool SaveUIRealTimeConfig(SystemUIRealTimeConfig config);

        bool DeleteUIRealTimeConfig(ScreenAddress address);

        List<SpotCheckConfig> GetSpotCheakConfigs(List<ScreenAddress> address);

        SpotCheckConfig GetSpotCheakConfig(ScreenAddress address);

        bool SaveSportCheakConfig(SpotCheckConfig config);

        ScreenSpotCheakData GetScreenSpotCheakData(ScreenAddress address);

        bool SaveScreenSpotCheakData(ScreenSpotCheakData spotCheakData);

        /// <summary>
        /// A simple string store: read a value by key, set a key to a value, or clear a key; set
        /// and clear report success.
        /// </summary>
        string GetKeyValue(string key);

        bool SetKeyValue(string key, string value);

        bool ClearKeyValue(string key);
    }
}
