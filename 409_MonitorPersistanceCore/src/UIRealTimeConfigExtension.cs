/*
 * Maps real-time UI configuration between T_UIRealTimeConfig rows and SystemUIRealTimeConfig. It
 * stores the shown alarm levels as comma-separated text and turns the screen relation into JSON.
 * ToModel stamps the screen id as ScreenKey after mapping.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.DB.Shared;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.Persistance.Core
{
    public static class UIRealTimeConfigExtension
    {
        public static SystemUIRealTimeConfig ToDTO(this T_UIRealTimeConfig model)
        {
            return AutoMapperContext.Current.Map<SystemUIRealTimeConfig>(model);
        }
        private static readonly char separator = ',';
        public static IEnumerable<AlarmLevel> GetSystemMonitorTypes(this T_UIRealTimeConfig model)
        {
            // A row with no stored levels yields an empty list, not null.
            if (string.IsNullOrEmpty(model.ShowAlarmLevels))
            {
                return new List<AlarmLevel>();
            }
            string[] typesStr = model.ShowAlarmLevels.Split(separator);

            // Parsing is deferred until enumeration. Enum.Parse accepts numbers, so the text "1,3"
            // becomes the levels whose values are 1 and 3.
            return typesStr.ToList().Select(type => (AlarmLevel)Enum.Parse(typeof(AlarmLevel), type));
        }
        public static string GetSystemMonitorTypeStr(this SystemUIRealTimeConfig model)
        {
            // Levels are written as integer values, not names. Levels with values 1 and 3 become
            // "1,3", which GetSystemMonitorTypes reads back.
            return string.Join(separator.ToString(), model.ShowAlarmLevels.Select(t => (int)t).ToArray());
        }

        public static T_UIRealTimeConfig ToModel(this SystemUIRealTimeConfig dto, string screenId)
        {
            T_UIRealTimeConfig model = AutoMapperContext.Current.Map<T_UIRealTimeConfig>(dto);
            model.ScreenKey = screenId;
            return model;
        }

        public static string Serialize(this ScreenRelationSharp configs)
        {

            var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

            return JsonConvert.SerializeObject(configs, settings);
        }

        public static ScreenRelationSharp Deserialize(this ScreenRelationSharp extended, string serializeStr)
        {
            var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

            return JsonConvert.DeserializeObject<ScreenRelationSharp>(serializeStr, settings);
        }



    }
}
