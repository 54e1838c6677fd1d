/*
 * Maps the monitor period configuration between the T_MonitorPeriodConfig row and
 * SystemMonitorPeriodConfig, and stores its cycle list as JSON. Unlike the per-screen extensions,
 * ToModel takes no screen id and sets no ScreenKey. The class is internal to its assembly.
 */
using Monitor.BLL.Common;
using Monitor.DB.Shared;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Monitor.Persistance.Core
{
    internal static class SystemMonitorPeriodConfigExtension
    {
        public static SystemMonitorPeriodConfig ToDTO(this T_MonitorPeriodConfig model)
        {
            var dto = AutoMapperContext.Current.Map<SystemMonitorPeriodConfig>(model);
            return dto;
        }

        public static T_MonitorPeriodConfig ToModel(this SystemMonitorPeriodConfig dto)
        {
            T_MonitorPeriodConfig model = AutoMapperContext.Current.Map<T_MonitorPeriodConfig>(dto);

            return model;
        }
        public static string Serialize(this List<CycleConfig> configs)
        {

            var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

            // TypeNameHandling.Auto adds $type for cycle configs whose runtime type is derived,
            // and Deserialize must use the same setting to read them.
            return JsonConvert.SerializeObject(configs, settings);
        }

        public static List<CycleConfig> Deserialize(this List<CycleConfig> extended, string serializeStr)
        {
            var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

            return JsonConvert.DeserializeObject<List<CycleConfig>>(serializeStr, settings);
        }


    }
}
