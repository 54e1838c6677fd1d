/*
 * Provides the monitor's business-layer data access. MonitorDBService implements
 * IMonitorDBService: it resolves a repository from its own PersistanceContext on each call and
 * passes screen addresses or DTOs straight through to it. Most public methods share one pattern:
 * log the arguments with LogMethodDebug, call the repository, and log the outcome with
 * LogReturnDebug. If an exception occurs, they log it with LogException and return null or false
 * instead of throwing. Save methods replace stored rows either by delete-then-insert or by a
 * lookup that chooses between update and insert. ConfigProviderFactory separately finds
 * attribute-marked config provider types by reflection and gets instances of them from the Ioc
 * container.
 */
using Log4NetLibrary;
using Monitor.BLL.Common;
using Monitor.Ioc;
using Monitor.Persistance.Core;
using Monitor.Persistance.Shared;
using Monitor.Persistance.Shared.Contracts;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;

namespace Monitor.BLL.Service
{
    /// <summary>
    /// Maps config provider types by the ConfigMark on their ConfigProviderAttribute, and wraps the
    /// Ioc container for creating provider instances.
    /// </summary>
    class ConfigProviderFactory
    {
        /// <summary>
        /// Keeps only types that are assignable to IConfigProvider and also carry
        /// ConfigProviderAttribute, mapping each ConfigMark to its type. The map is rebuilt from
        /// scratch on every call.
        /// </summary>
        public static Dictionary<string, Type> GetTokenProviderMap()
        {
            var allTokenProviderTypeDict = new Dictionary<string, Type>();
            var assembly = Assembly.GetExecutingAssembly();
            // GetTypes throws ReflectionTypeLoadException if any type in the assembly fails to
            // load, and that aborts the whole scan.
            var allTypes = assembly.GetTypes();
            foreach (var type in allTypes)
            {
                if (typeof(Monitor.BLL.Service.Config.IConfigProvider).IsAssignableFrom(type))
                {
                    // Types that implement the interface but have no attribute are skipped
                    // silently, so an unmarked provider never appears in the map.
                    var attr = type.GetCustomAttribute<Monitor.BLL.Service.Config.ConfigProviderAttribute>();
                    if (attr != null)
                    {
                        // Dictionary.Add throws ArgumentException if two provider types declare
                        // the same ConfigMark. Marks must therefore be unique across the assembly,
                        // and the exception escapes to the caller.
                        allTokenProviderTypeDict.Add(attr.ConfigMark, type);
                    }
                }
            }
            return allTokenProviderTypeDict;
        }

        /// <summary>
        /// The constraint limits T to IConfigProvider types. Creating the instance is left entirely
        /// to Ioc.Ioc.Get, so the caller receives whatever the container supplies for T.
        /// </summary>
        public static T GetProviderInstance<T> () where T : Monitor.BLL.Service.Config.IConfigProvider
        {
            return Ioc.Ioc.Get<T>();

        }
        /// <summary>
        /// Non-generic form for types taken from GetTokenProviderMap, where the type is known only
        /// at run time. No IConfigProvider check is made here, so the caller must pass a suitable
        /// type.
        /// </summary>
        public static object GetProviderInstance(Type type)
        {
            return Ioc.Ioc.Get(type);

        }
    }
    /// <summary>
    /// Every public method resolves its repository afresh from _persistanceContext rather than
    /// caching it in a field. Apart from the key-value methods, calls are wrapped so that failures
    /// are logged rather than thrown.
    /// </summary>
    public class MonitorDBService : IMonitorDBService
    {
        /// <summary>
        /// Created once in the constructor and shared by all methods of this instance. Each
        /// repository comes from GetService on it.
        /// </summary>
        PersistanceContext _persistanceContext;
        /// <summary>
        /// Named log obtained once from the container's LogFactory. All three logging helpers write
        /// through it.
        /// </summary>
        private ILogService _log;
        public MonitorDBService()
        {
            _persistanceContext = new PersistanceContext();
            // The LogFactory is fetched from Ioc inside the constructor, so the container must be
            // able to supply one before any MonitorDBService is created.
            _log = Ioc.Ioc.Get<LogFactory>().CreateLog("MonitorDBService");
        }

        /// <summary>
        /// Writes one debug entry made of a fixed label, the call chain, and the argument
        /// serialised to JSON with Json.NET. Frame 0 is this helper, so the loop starts at 1; with
        /// the count capped at 5, frames 1 to 4 are printed innermost first. Example:
        /// GetSpotCheakConfigs calling GetSpotCheakConfig yields
        /// "MonitorDBService.GetSpotCheakConfig-&gt;MonitorDBService.GetSpotCheakConfigs-&gt;"
        /// followed by up to two outer callers.
        /// </summary>
        private void LogMethodDebug(object param)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("函数调用：   ");
            StackTrace stack = new StackTrace();
            // With no frames available, only the label is logged and the argument is not
            // serialised.
            if (stack.FrameCount > 0)
            {
                int count = stack.FrameCount;
                if (stack.FrameCount > 5)
                {
                    count = 5;
                }
                for (int i = 1; i < count; i++)
                {
                    StackFrame stackFrame = stack.GetFrame(i);
                    var method = stackFrame.GetMethod();
                    sb.Append($"{method.DeclaringType.Name}.{method.Name}->");
                }
                sb.AppendLine($"参数值:");
                // The whole argument is serialised before _log.Debug is called, so the cost is
                // paid even if debug output is discarded. Parameterless callers pass "", which
                // serialises as an empty JSON string.
                sb.AppendLine(JsonConvert.SerializeObject(param));
            }
            _log.Debug(sb.ToString());
        }
        /// <summary>
        /// Same layout as LogMethodDebug, but the count is capped at 2, so only frame 1 (the method
        /// that is returning) is named. A bool result serialises as true or false, and a null
        /// result as null.
        /// </summary>
        private void LogReturnDebug(object param)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("函数返回：   ");
            StackTrace stack = new StackTrace();
            if (stack.FrameCount > 0)
            {
                int count = stack.FrameCount;
                if (stack.FrameCount > 2)
                {
                    count = 2;
                }
                for (int i = 1; i < count; i++)
                {
                    StackFrame stackFrame = stack.GetFrame(i);
                    var method = stackFrame.GetMethod();
                    sb.Append($"{method.DeclaringType.Name}.{method.Name}->");
                }
                sb.AppendLine($"返回值:");
                sb.AppendLine(JsonConvert.SerializeObject(param));
            }
            _log.Debug(sb.ToString());
        }
        /// <summary>
        /// Unlike the debug helpers, the loop starts at frame 0, so the chain begins with
        /// LogException itself, followed by up to four callers (the count is capped at 5). The
        /// exception message prefixes the chain, and the entry is written at error level.
        /// </summary>
        private void LogException(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            StackTrace stack = new StackTrace();
            if (stack.FrameCount > 0)
            {
                sb = new StringBuilder();
                sb.AppendFormat("{0}：", ex.Message);
                int count = stack.FrameCount;
                if (stack.FrameCount > 5)
                {
                    count = 5;
                }
                for (int i = 0; i < count; i++)
                {
                    StackFrame stackFrame = stack.GetFrame(i);
                    var method = stackFrame.GetMethod();
                    sb.AppendFormat("{0}.{1}->", method.DeclaringType.Name, method.Name);
                }
            }
            // ex.StackTrace records where the exception was thrown, while the frames above record
            // where it was caught and logged; both end up in the same entry.
            sb.AppendLine(string.Format("{0},{1}", ex.Message, ex.StackTrace));
            _log.Error(sb.ToString());
        }

        #region IMonitorDBService Members
        /// <summary>
        /// 根据地址获取一个报警配置对象
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public AlarmConfig GetAlarmConfigDTO(ScreenAddress address)
        {
            // Pattern shared by the single-address getters. A null from the repository is passed
            // through unchanged. Any exception, including one from logging or from resolving the
            // repository, is logged and turned into null, so callers cannot tell "not found" from
            // "failed".
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<IAlarmConfigRepository>();
                var result = service.GetAlarmConfig(address);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }
        /// <summary>
        /// 获取一组报警配置对象
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public List<AlarmConfig> GetAlarmConfigDTOs(List<ScreenAddress> address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<IAlarmConfigRepository>();
                var result = new List<AlarmConfig>();
                // Looks up each address with the same repository and drops null results. The
                // output can therefore be shorter than the input, and its positions do not line up
                // with the addresses. An empty list gives an empty result. A null list, or an
                // exception for any address, discards everything gathered so far and returns null.
                foreach (var item in address)
                {
                    var config = service.GetAlarmConfig(item);
                    if (config != null)
                        result.Add(config);
                }
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取监控历史配置
        /// </summary>
        /// <returns></returns>
        public SystemMonitorPeriodConfig GetMonitorConfig()
        {
            try
            {
                // The method has no argument, so an empty string is logged in its place.
                LogMethodDebug("");
                var service = _persistanceContext.GetService<ISystemMonitorPeriodConfigRepository>();
                var result = service.GetSystemMonitorPeriodConfig();
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据地址获取读取类型配置
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public MonitorReadTypeConfig GetMonitorReadTypeConfigDTO(ScreenAddress address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<IMonitorReadTypeConfigRepository>();
                var result = service.GetMonitorReadTypeConfig(address);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据地址获取读取类型配置
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public List<MonitorReadTypeConfig> GetMonitorReadTypeConfigsDTOs(List<ScreenAddress> address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<IMonitorReadTypeConfigRepository>();
                var result = new List<MonitorReadTypeConfig>();
                // Same skip-null batch rule as GetAlarmConfigDTOs: one failing address makes the
                // whole call return null.
                foreach (var item in address)
                {
                    var config = service.GetMonitorReadTypeConfig(item);
                    if (config != null)
                        result.Add(config);
                }
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据地址获取屏幕信息
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public SystemScreenInfo GetScreenInfo(ScreenAddress address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<IScreenInfoRepository>();
                // SaveScreenInfo uses this same repository call to choose between update and
                // insert, so a null here means no stored info for the address.
                var result = service.GetScreenInfo(address);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }
        /// <summary>
        /// 获取一组屏幕信息
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public List<SystemScreenInfo> GetScreenInfos(List<ScreenAddress> address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<IScreenInfoRepository>();
                var result = new List<SystemScreenInfo>();
                // Batch form of GetScreenInfo with the same rules: nulls are dropped, and any
                // exception yields null for the whole list.
                foreach (var item in address)
                {
                    var info = service.GetScreenInfo(item);
                    if (info != null)
                        result.Add(info);
                }
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取屏幕监控配置
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public ScreenMonitorReaderConfig GetScreenMonitorConfig(ScreenAddress address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<IScreenMonitorConfigRepository>();
                // SaveScreenMonitorConfigDTO uses this repository lookup as its existence check.
                var result = service.GetMonitorConfig(address);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }
        /// <summary>
        /// 获取 一组 屏幕的 监控配置
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public List<ScreenMonitorReaderConfig> GetScreenMonitorConfigs(List<ScreenAddress> address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<IScreenMonitorConfigRepository>();
                var result = new List<ScreenMonitorReaderConfig>();
                // Nulls are skipped and any exception aborts the batch, as in the other list
                // getters.
                foreach (var item in address)
                {
                    var config = service.GetMonitorConfig(item);
                    if (config != null)
                        result.Add(config);
                }
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取屏幕十次监控数据
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public ScreenMonitorData GetScreenMonitorData(ScreenAddress address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<IScreenMonitorDataRepository>();
                var result = service.GetScreenMonitorData(address);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }
        /// <summary>
        /// 获取一组屏幕 监控数据
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public List<ScreenMonitorData> GetScreenMonitorDatas(List<ScreenAddress> address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<IScreenMonitorDataRepository>();
                var result = new List<ScreenMonitorData>();
                // Per-address monitor data is collected under the same skip-null, all-or-null
                // rule.
                foreach (var item in address)
                {
                    var config = service.GetScreenMonitorData(item);
                    if (config != null)
                        result.Add(config);
                }
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }
        /// <summary>
        /// 获取能见度配置
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public SmartBrightConfig GetSmartBrightConfigDTO(ScreenAddress address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<ISmartBrightConfigRepository>();
                var result = service.GetSmartBrightConfig(address);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }
        /// <summary>
        /// 获取一组屏幕能见度配置
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public List<SmartBrightConfig> GetSmartBrightConfigDTOs(List<ScreenAddress> address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<ISmartBrightConfigRepository>();
                var result = new List<SmartBrightConfig>();
                // Batch brightness lookup. Like the other list getters, it expects a non-null
                // list.
                foreach (var item in address)
                {
                    var config = service.GetSmartBrightConfig(item);
                    if (config != null)
                        result.Add(config);
                }
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }
        /// <summary>
        /// 获取策略配置
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public StrategyConfig GetStrategyConfigDTO(ScreenAddress address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<IStrategyConfigRepository>();
                var result = service.GetStrategyConfig(address);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }
        /// <summary>
        /// 获取一组策略配置
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public List<StrategyConfig> GetStrategyConfigDTOs(List<ScreenAddress> address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<IStrategyConfigRepository>();
                var result = new List<StrategyConfig>();
                // Collects strategy configs per address, leaving out addresses that have none
                // stored.
                foreach (var item in address)
                {
                    var config = service.GetStrategyConfig(item);
                    if (config != null)
                        result.Add(config);
                }
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取系统报警 Email 配置
        /// </summary>
        /// <returns></returns>
        public EmailConfig GetSystemEmailConfigDTO()
        {
            try
            {
                LogMethodDebug("");
                var emailConfigRepository = _persistanceContext.GetService<IEmailConfigRepository>();
                // GetFrist with an always-true predicate returns the first stored email config.
                // SaveSystemEmailConfigDTO inserts without removing older rows, so which row comes
                // first depends on the repository's ordering.
                var emailConfig = emailConfigRepository.GetFrist(a => true);
                LogReturnDebug(emailConfig);
                return emailConfig;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }
        /// <summary>
        /// 保存报警 配置 信息
        /// </summary>
        /// <param name="alarmConfigDTO"></param>
        /// <returns></returns>
        public bool SaveAlarmConfigDTO(AlarmConfig alarmConfigDTO)
        {
            try
            {
                LogMethodDebug(alarmConfigDTO);
                // Saves by replacement: the stored config for the same Address is deleted, then
                // the new one is inserted and the insert's result returned.
                var service = _persistanceContext.GetService<IAlarmConfigRepository>();
                // The delete has its own try so that a failure of any kind does not stop the
                // insert. The error only goes to Debug.WriteLine, which is conditional on DEBUG,
                // so builds without DEBUG keep no record of it.
                try
                {
                    service.DeleteAlarmConfig(alarmConfigDTO.Address);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message + " " + ex.StackTrace);
                }
                // Delete and insert are separate calls. If the insert throws, the outer catch
                // returns false after the old config has already been deleted.
                var result = service.InsertAlarmConfig(alarmConfigDTO);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }

        }
        /// <summary>
        /// 保存监控历史信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool SaveMonitorConfigDTO(SystemMonitorPeriodConfig dto)
        {
            try
            {
                LogMethodDebug(dto);
                var service = _persistanceContext.GetService<ISystemMonitorPeriodConfigRepository>();
                // A delete is issued only when a period config already exists. The delete is given
                // the incoming dto, not the stored object.
                if (service.GetSystemMonitorPeriodConfig() != null)
                {
                    service.DeleteSystemMonitorPeriodConfig(dto);
                }
                // Unlike the address-keyed saves, the delete here has no inner try, so a failing
                // delete skips the insert and the method returns false.
                var result = service.InsertSystemMonitorPeriodConfig(dto);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }
        /// <summary>
        /// 保存读取类型配置
        /// </summary>
        /// <param name="monitorReadTypeConfigDTO"></param>
        /// <returns></returns>
        public bool SaveMonitorReadTypeConfigDTO(MonitorReadTypeConfig monitorReadTypeConfigDTO)
        {
            try
            {
                LogMethodDebug(monitorReadTypeConfigDTO);
                var service = _persistanceContext.GetService<IMonitorReadTypeConfigRepository>();
                try
                {
                    // Same delete-then-insert replacement as SaveAlarmConfigDTO, keyed on the
                    // config's Address; a failed delete is only written to debug output.
                    service.DeleteMonitorReadTypeConfig(monitorReadTypeConfigDTO.Address);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message + " " + ex.StackTrace);
                }
                var result = service.InsertMonitorReadTypeConfig(monitorReadTypeConfigDTO);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }

        }

        /// <summary>
        /// Reads the ICare config as the first row GetFrist returns for an always-true predicate.
        /// Whatever GetFrist returns for an empty table is passed through unchanged, and exceptions
        /// become null.
        /// </summary>
        public NovaICareConfig GetNovaICareConfigDTO()
        {
            try
            {
                LogMethodDebug("");
                var iCareConfigRepository = _persistanceContext.GetService<INovaICareConfigRepository>();
                var iCareConfig = iCareConfigRepository.GetFrist(a => true);
                LogReturnDebug(iCareConfig);
                return iCareConfig;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Only Update is called, so saving assumes a row already exists. There is no insert
        /// fallback, and the repository's Update result is returned.
        /// </summary>
        public bool SaveNovaCareConfigDTO(NovaICareConfig novaICareConfigDTO)
        {
            try
            {
                LogMethodDebug(novaICareConfigDTO);
                var service = _persistanceContext.GetService<INovaICareConfigRepository>();
                var result = service.Update(novaICareConfigDTO);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// 保存屏幕信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool SaveScreenInfo(SystemScreenInfo info)
        {
            try
            {
                LogMethodDebug(info);
                var service = _persistanceContext.GetService<IScreenInfoRepository>();
                // Upsert keyed on info.Address: the existence lookup decides between
                // UpdateScreenInfo and InsertScreenInfo. The initial false is overwritten by
                // whichever call runs and survives only if an exception is thrown.
                bool result = false;
                if (service.GetScreenInfo(info.Address) != null)
                {
                    result = service.UpdateScreenInfo(info);
                }
                else
                {
                    result = service.InsertScreenInfo(info);
                }
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// 保存屏幕监控配置
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool SaveScreenMonitorConfigDTO(ScreenMonitorReaderConfig dto)
        {
            try
            {
                LogMethodDebug(dto);
                var service = _persistanceContext.GetService<IScreenMonitorConfigRepository>();
                bool result = false;
                // Same upsert, but keyed on the ScreenAddress property with the branches reversed:
                // a null lookup means insert, anything else means update.
                if (service.GetMonitorConfig(dto.ScreenAddress) == null)
                {
                    result = service.InsertMonitorConfig(dto);
                }
                else
                {
                    result = service.UpdateMonitorConfig(dto);
                }
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// 保存屏幕十次监控数据
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool SaveScreenMonitorData(ScreenMonitorData dto)
        {
            return false;
        }
        /// <summary>
        /// 保存能见度配置
        /// </summary>
        /// <param name="smartBrightConfigDTO"></param>
        /// <returns></returns>
        public bool SaveSmartBrightConfigDTO(SmartBrightConfig smartBrightConfigDTO)
        {
            try
            {
                // Delete-then-insert keyed on Address. A failing delete is tolerated and the
                // insert's result is returned.
                LogMethodDebug(smartBrightConfigDTO);
                var service = _persistanceContext.GetService<ISmartBrightConfigRepository>();
                try
                {
                    service.DeleteSmartBrightConfig(smartBrightConfigDTO.Address);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message + " " + ex.StackTrace);
                }
                var result = service.InsertSmartBrightConfig(smartBrightConfigDTO);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }

        }
        /// <summary>
        /// 删除策略
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public bool DeleteStrategyConfig(ScreenAddress address)
        {
            // Logging and repository resolution sit outside the try, so exceptions from them reach
            // the caller instead of producing false. Inside, true is returned whenever the
            // repository delete does not throw, whether or not anything was stored.
            LogMethodDebug(address);
            var service = _persistanceContext.GetService<IStrategyConfigRepository>();
            try
            {
                service.DeleteStrategyConfig(address);
                LogReturnDebug(true);
                return true;
            }
            catch (Exception e)
            {
                LogException(e);
                return false;
            }
        }

        /// <summary>
        /// 保存策略配置
        /// </summary>
        /// <param name="strategyConfigDTO"></param>
        /// <returns></returns>
        public bool SaveStrategyConfigDTO(StrategyConfig strategyConfigDTO)
        {
            // As in DeleteStrategyConfig, logging and resolution happen before the try and can
            // throw to the caller. The nested try then tolerates a failed delete so that the
            // insert still runs.
            LogMethodDebug(strategyConfigDTO);
            var service = _persistanceContext.GetService<IStrategyConfigRepository>();
            try
            {
                try
                {
                    service.DeleteStrategyConfig(strategyConfigDTO.Address);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message + " " + ex.StackTrace);
                }
                var result = service.InsertStrategyConfig(strategyConfigDTO);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }

        }

        /// <summary>
        /// Only inserts; no existing email config is removed first, while GetSystemEmailConfigDTO
        /// reads back just the first row.
        /// </summary>
        public bool SaveSystemEmailConfigDTO(EmailConfig emailConfigDTO)
        {
            try
            {
                LogMethodDebug(emailConfigDTO);
                var service = _persistanceContext.GetService<IEmailConfigRepository>();
                var result = service.Insert(emailConfigDTO);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }
        /// <summary>
        /// 永久保存 脏包信息
        /// </summary>
        /// <param name="reduinfo"></param>
        /// <returns></returns>
        public bool SaveSystemReduInfo(List<SystemRudeInfo> reduinfo)
        {
            return true;
        }

        #region reduinfos

        /// <summary>
        /// Fetches every stored screen info in one repository call rather than per address. Returns
        /// null on failure, never a partial list.
        /// </summary>
        public List<SystemScreenInfo> GetALLScreenInfos()
        {
            try
            {
                LogMethodDebug("");
                var service = _persistanceContext.GetService<IScreenInfoRepository>();
                var result = service.GetALLScreenInfo();
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Reads the UI real-time config through the repository's GetMonitorConfig, keyed by screen
        /// address.
        /// </summary>
        public SystemUIRealTimeConfig GetUIRealTimeConfig(ScreenAddress address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<IUIRealTimeConfigRepository>();
                var result = service.GetMonitorConfig(address);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }
        public bool SaveUIRealTimeConfig(SystemUIRealTimeConfig config)
        {

            // Logging and resolution run outside the try, as in SaveStrategyConfigDTO.
            LogMethodDebug(config);
            var service = _persistanceContext.GetService<IUIRealTimeConfigRepository>();
            try
            {
                try
                {
                    // Replaces the config by delete-then-insert. DeleteUIRealTimeConfig calls the
                    // same delete and returns its result, whereas here a failure is only written
                    // to debug output.
                    service.DeleteMonitorConfig(config.Address);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message + " " + ex.StackTrace);
                }
                var result = service.InsertMonitorConfig(config);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }

        }

        public bool DeleteUIRealTimeConfig(ScreenAddress address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<IUIRealTimeConfigRepository>();
                // Returns the repository's delete result directly; an exception is logged and
                // becomes false.
                var result = service.DeleteMonitorConfig(address);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 获取一组 现场核对配置
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public List<SpotCheckConfig> GetSpotCheakConfigs(List<ScreenAddress> address)
        {
            // Unlike the other batch getters, this never returns null: a null or empty list gives
            // an empty result. Each address goes through GetSpotCheakConfig, which catches its own
            // exceptions and returns null. A failing address is therefore skipped while the rest
            // still load, and each lookup is logged separately rather than the list as a whole.
            var result = new List<SpotCheckConfig>();
            if (address != null && address.Count > 0)
            {
                foreach (var item in address)
                {
                    var spotCheakConfig = GetSpotCheakConfig(item);
                    if (spotCheakConfig != null)
                    {
                        result.Add(spotCheakConfig);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 获取一个 现场核对配置
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public SpotCheckConfig GetSpotCheakConfig(ScreenAddress address)
        {
            try
            {
                LogMethodDebug(address);
                var service = _persistanceContext.GetService<ISpotCheckConfigRepository>();
                var result = service.GetSpotCheckConfig(address);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return null;
            }
        }
        /// <summary>
        /// 保存一条 屏幕 配置 包括 色度，能见度
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool SaveSportCheakConfig(SpotCheckConfig config)
        {
            // The delete is keyed on config.Screen rather than an Address property as in the other
            // replacement saves. A failed delete is tolerated, and the insert's result is
            // returned.
            LogMethodDebug(config);
            var service = _persistanceContext.GetService<ISpotCheckConfigRepository>();
            try
            {
                try
                {
                    service.DeleteSpotCheckConfig(config.Screen);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message + " " + ex.StackTrace);
                }
                var result = service.InsertSpotCheckConfig(config);
                LogReturnDebug(result);
                return result;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }

        }


        /// <summary>
        /// 获取Key Value
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetKeyValue(string key)
        {
            // No logging and no try: repository exceptions reach the caller. The null-conditional
            // yields null when Get returns no entry, so a missing key and a stored null value look
            // the same to the caller.
            IKeyValueRepository repository = _persistanceContext.GetService<IKeyValueRepository>();
            var dto = repository.Get(key);
            return dto?.Value;
        }
        /// <summary>
        /// 设置 key value
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetKeyValue(string key, string value)
        {
            IKeyValueRepository repository = _persistanceContext.GetService<IKeyValueRepository>();
            // Delete's result is ignored, so setting a key that is not stored yet still goes
            // ahead. The method returns Set's result, and exceptions from either call propagate.
            repository.Delete(key);
            return repository.Set(new KeyValueDTO(key) { Value = value });
        }
        /// <summary>
        /// 清除key 值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ClearKeyValue(string key)
        {
            IKeyValueRepository repository = _persistanceContext.GetService<IKeyValueRepository>();
            // Returns Delete's own result. Exceptions propagate, as in GetKeyValue.
            return repository.Delete(key);
        }

        public ScreenSpotCheakData GetScreenSpotCheakData(ScreenAddress address)
        {
            return null;
        }

        public bool SaveScreenSpotCheakData(ScreenSpotCheakData spotCheakData)
        {
            return false;
        }
        #endregion
    }
}
