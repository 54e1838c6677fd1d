/*
 * Keeps every monitor setting and data record in process memory, so IMonitorDBService can be used
 * without a database. Per-screen records live in dictionaries keyed by ScreenAddress: each Save
 * replaces any entry with an equal key, and each single Get returns null for an unknown key.
 * System-wide settings are single fields that Save overwrites with the caller's object. Nothing is
 * persisted, so all state ends with the instance. The list getters return every stored value
 * without consulting the address list they receive.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace Monitor.BLL.Service
{
   public class TestDBService : IMonitorDBService
    {   
        /// <summary>
        /// 用于测试系统监测配置
        /// </summary>
        private SystemMonitorPeriodConfig _mdto = new SystemMonitorPeriodConfig() {  PeriodType=MonitorPeriodType.SecCycle,ErrorReadCount=1,RefreshPeriod=30};
        /// <summary>
        /// 用于保存屏体信息的字典
        /// </summary>
        private Dictionary<ScreenAddress,SystemScreenInfo> _screeninfo=new Dictionary<ScreenAddress, SystemScreenInfo>();
        /// <summary>
        ///  用于保存屏体监控信息的字典
        /// </summary>
        private Dictionary<ScreenAddress, ScreenMonitorReaderConfig> _screenconfig = new Dictionary<ScreenAddress, ScreenMonitorReaderConfig>();
        /// <summary>
        /// 保存屏体监控数据的字典
        /// </summary>
        private Dictionary<ScreenAddress, ScreenMonitorData> _mdbconfig = new Dictionary<ScreenAddress, ScreenMonitorData>();
        /// <summary>
        /// 保存屏体读取类型配置的字典
        /// </summary>
        private Dictionary<ScreenAddress, MonitorReadTypeConfig> _readTypeConfig = new Dictionary<ScreenAddress, MonitorReadTypeConfig>();
        /// <summary>
        /// 保存屏体策略配置
        /// </summary>
        private Dictionary<ScreenAddress, StrategyConfig> _strategyConfig = new Dictionary<ScreenAddress, StrategyConfig>();
        /// <summary>
        /// 保存屏体报警配置
        /// </summary>
        private Dictionary<ScreenAddress, AlarmConfig> _alarmConfig = new Dictionary<ScreenAddress, AlarmConfig>();
        /// <summary>
        /// 保存屏体智能亮度配置
        /// </summary>
        private Dictionary<ScreenAddress, SmartBrightConfig> _smartBrightConfig = new Dictionary<ScreenAddress, SmartBrightConfig>();
        /// <summary>
        /// 保存行为准则配置
        /// </summary>
        private NovaICareConfig _novaICareConfig = new NovaICareConfig();

        /// <summary>
        /// System-wide receiver info list. SaveSystemReduInfo swaps in the caller's list object
        /// itself, so changes the caller later makes to that list show up here.
        /// </summary>
        private List<SystemRudeInfo> _reduinfo = new List<SystemRudeInfo>();

        /// <summary>
        /// Starts as a new EmailConfig, so GetSystemEmailConfigDTO returns that default instance
        /// until SaveSystemEmailConfigDTO replaces it.
        /// </summary>
        private EmailConfig _emailConfig = new EmailConfig();

        /// <summary>
        /// Returns the current period config, initially SecCycle with RefreshPeriod 30 and
        /// ErrorReadCount 1. Used as a screen's PeriodConfig in
        /// ScreenMonitorCycleJobService.ConfigCycle, that config gives a read every 30 seconds.
        /// </summary>
        public SystemMonitorPeriodConfig GetMonitorConfig()
        {
            return _mdto;
        }

        /// <summary>
        /// Looks up by dictionary key equality, that is ScreenAddress's Equals and GetHashCode.
        /// Only an address equal to the saved one finds the record; any other address gives null.
        /// </summary>
        public SystemScreenInfo GetScreenInfo(ScreenAddress address)
        {
            if (_screeninfo.ContainsKey(address))
            {
                return _screeninfo[address];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a new list of every stored info, whatever addresses are passed. The list is a
        /// snapshot, so later saves do not alter it.
        /// </summary>
        public List<SystemScreenInfo> GetScreenInfos(List<ScreenAddress> address)
        {
            return _screeninfo.Values.ToList();
        }
        /// <summary>
        /// Gives the same result as GetScreenInfos.
        /// </summary>
        public List<SystemScreenInfo> GetALLScreenInfos()
        {
            return _screeninfo.Values.ToList();
        }

        public ScreenMonitorReaderConfig GetScreenMonitorConfig(ScreenAddress address)
        {
            if (_screenconfig.ContainsKey(address))
            {
                return _screenconfig[address];
            }
            else
            {
                return null;
            }
        }

        public List<ScreenMonitorReaderConfig> GetScreenMonitorConfigs(List<ScreenAddress> address)
        {
            return _screenconfig.Values.ToList();
        }

        public ScreenMonitorData GetScreenMonitorData(ScreenAddress address)
        {
            if (_mdbconfig.ContainsKey(address))
            {
                return _mdbconfig[address];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Keeps the given object itself, not a copy, and reports true on every call. A null
        /// argument is stored and later returned by GetMonitorConfig.
        /// </summary>
        public bool SaveMonitorConfigDTO(SystemMonitorPeriodConfig dto)
        {
            _mdto = dto;
            return true;
        }

        /// <summary>
        /// Inserts or replaces the record keyed by info.Address, so two infos with equal addresses
        /// leave only the second. A null info throws NullReferenceException when Address is read.
        /// Returns true whenever it does not throw.
        /// </summary>
        public bool SaveScreenInfo(SystemScreenInfo info)
        {
            if (_screeninfo.ContainsKey(info.Address))
            {
                _screeninfo[info.Address] = info;
            }
            else
            {
                _screeninfo.Add(info.Address, info);
            }
            return true;
        }

        /// <summary>
        /// Performs the same insert-or-replace as SaveScreenInfo on the same dictionary, so each
        /// method overwrites what the other stored.
        /// </summary>
        public bool SaveScreenInfoDTO(SystemScreenInfo dto)
        {
            if (_screeninfo.ContainsKey(dto.Address))
            {
                _screeninfo[dto.Address] = dto;
            }
            else
            {
                _screeninfo.Add(dto.Address, dto);
            }
            return true;
        }

        /// <summary>
        /// Keyed by the config's ScreenAddress property, which is the key that
        /// GetScreenMonitorConfig looks up.
        /// </summary>
        public bool SaveScreenMonitorConfigDTO(ScreenMonitorReaderConfig dto)
        {
            if (_screenconfig.ContainsKey(dto.ScreenAddress))
            {
                _screenconfig[dto.ScreenAddress] = dto;
            }
            else
            {
                _screenconfig.Add(dto.ScreenAddress, dto);
            }
            return true;
        }

        /// <summary>
        /// Monitor data is keyed by its Screen property. GetScreenMonitorData and
        /// GetScreenMonitorDatas read the same dictionary.
        /// </summary>
        public bool SaveScreenMonitorData(ScreenMonitorData dto)
        {
            if (_mdbconfig.ContainsKey(dto.Screen))
            {
                _mdbconfig[dto.Screen] = dto;
            }
            else
            {
                _mdbconfig.Add(dto.Screen, dto);
            }
            return true;
        }

        /// <summary>
        /// Stores the caller's list by reference and reports true.
        /// </summary>
        public bool SaveSystemReduInfo(List<SystemRudeInfo> reduinfo)
        {
            _reduinfo = reduinfo;
            return true;
        }

        /// <summary>
        /// Uses the same insert-or-replace pattern, keyed by Address. The ContainsKey check first
        /// keeps Add from meeting a duplicate key.
        /// </summary>
        public bool SaveMonitorReadTypeConfigDTO(MonitorReadTypeConfig monitorReadTypeConfigDTO)
        {

            var address = monitorReadTypeConfigDTO.Address;
            if (_readTypeConfig.ContainsKey(address))
            {
                _readTypeConfig[address] = monitorReadTypeConfigDTO;
            }
            else
                _readTypeConfig.Add(address, monitorReadTypeConfigDTO);
            return true;
        }

        public MonitorReadTypeConfig GetMonitorReadTypeConfigDTO(ScreenAddress address)
        {
            if (_readTypeConfig.ContainsKey(address))
            {
                return _readTypeConfig[address];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns every stored read-type config, because the address list is not consulted.
        /// </summary>
        public List<MonitorReadTypeConfig> GetMonitorReadTypeConfigsDTOs(List<ScreenAddress> address)
        {
            return _readTypeConfig.Values.ToList();
        }

        public StrategyConfig GetStrategyConfigDTO(ScreenAddress address)
        {
            if (_strategyConfig.ContainsKey(address))
            {
                return _strategyConfig[address];
            }
            else
            {
                return null;
            }
        }

        public List<StrategyConfig> GetStrategyConfigDTOs(List<ScreenAddress> address)
        {
            return _strategyConfig.Values.ToList();
        }

        /// <summary>
        /// Inserts or replaces the strategy config for its Address. A later save for an equal
        /// address overwrites the earlier one.
        /// </summary>
        public bool SaveStrategyConfigDTO(StrategyConfig strategyConfigDTO)
        {
            var address = strategyConfigDTO.Address;
            if (_strategyConfig.ContainsKey(address))
            {
                _strategyConfig[address] = strategyConfigDTO;
            }
            else
            {
                _strategyConfig.Add(address, strategyConfigDTO);
            }
            return true;
        }

        /// <summary>
        /// Inserts or replaces the alarm config for its Address, and returns true unless the
        /// argument is null.
        /// </summary>
        public bool SaveAlarmConfigDTO(AlarmConfig alarmConfigDTO)
        {
            var address = alarmConfigDTO.Address;
            if (_alarmConfig.ContainsKey(address))
            {
                _alarmConfig[address] = alarmConfigDTO;
            }
            else
            {
                _alarmConfig.Add(address, alarmConfigDTO);
            }
            return true;
        }

        public AlarmConfig GetAlarmConfigDTO(ScreenAddress address)
        {
            if (_alarmConfig.ContainsKey(address))
            {
                return _alarmConfig[address];
            }
            else
            {
                return null;
            }
        }

        public List<AlarmConfig> GetAlarmConfigDTOs(List<ScreenAddress> address)
        {
            return _alarmConfig.Values.ToList();
        }

        /// <summary>
        /// Replaces the single system-wide config field with the given object. That field also
        /// starts as a default instance, so the matching getter never returns null before a save.
        /// </summary>
        public bool SaveNovaCareConfigDTO(NovaICareConfig novaICareConfigDTO)
        {
            _novaICareConfig = novaICareConfigDTO;
            return true;
        }

        public NovaICareConfig GetNovaICareConfigDTO()
        {
            return _novaICareConfig;
        }

        public EmailConfig GetSystemEmailConfigDTO()
        {
            return _emailConfig;
        }

        public bool SaveSystemEmailConfigDTO(EmailConfig emailConfigDTO)
        {
            _emailConfig = emailConfigDTO;
            return true;
        }

        /// <summary>
        /// Inserts or replaces the smart-brightness config keyed by its Address.
        /// </summary>
        public bool SaveSmartBrightConfigDTO(SmartBrightConfig smartBrightConfigDTO)
        {
            var address = smartBrightConfigDTO.Address;
            if (_smartBrightConfig.ContainsKey(address))
            {
                _smartBrightConfig[address] = smartBrightConfigDTO;
            }
            else
            {
                _smartBrightConfig.Add(address, smartBrightConfigDTO);
            }
            return true;

        }

        public List<SmartBrightConfig> GetSmartBrightConfigDTOs(List<ScreenAddress> address)
        {
            return _smartBrightConfig.Values.ToList();
        }

        /// <summary>
        /// Returns the smart-brightness config saved for an equal address, or null if there is
        /// none.
        /// </summary>
        public SmartBrightConfig GetSmartBrightConfigDTO(ScreenAddress address)
        {
            if (_smartBrightConfig.ContainsKey(address))
            {
                return _smartBrightConfig[address];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns all stored monitor data regardless of the addresses passed.
        /// </summary>
        public List<ScreenMonitorData> GetScreenMonitorDatas(List<ScreenAddress> address)
        {
            return _mdbconfig.Values.ToList();
        }

        public bool DeleteUIRealTimeConfig(ScreenAddress address)
        {
            throw new NotImplementedException();
        }

        SystemUIRealTimeConfig IMonitorDBService.GetUIRealTimeConfig(ScreenAddress address)
        {
            throw new NotImplementedException();
        }

        public bool SaveUIRealTimeConfig(SystemUIRealTimeConfig config)
        {
            throw new NotImplementedException();
        }

        public List<SpotCheckConfig> GetSpotCheakConfigs(List<ScreenAddress> address)
        {
            throw new NotImplementedException();
        }

        public SpotCheckConfig GetSpotCheakConfig(ScreenAddress address)
        {
            throw new NotImplementedException();
        }

        public bool SaveSportCheakConfig(SpotCheckConfig config)
        {
            throw new NotImplementedException();
        }

        public string GetKeyValue(string key)
        {
            throw new NotImplementedException();
        }

        public bool SetKeyValue(string key, string value)
        {
            throw new NotImplementedException();
        }

        public bool ClearKeyValue(string key)
        {
            throw new NotImplementedException();
        }

        public bool DeleteStrategyConfig(ScreenAddress address)
        {
            throw new NotImplementedException();
        }

        public ScreenSpotCheakData GetScreenSpotCheakData(ScreenAddress address)
        {
            throw new NotImplementedException();
        }

        public bool SaveScreenSpotCheakData(ScreenSpotCheakData spotCheakData)
        {
            throw new NotImplementedException();
        }
    }

}
