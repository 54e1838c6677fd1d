/*
 * Maps read-type parameter configuration between T_ParameterConfig rows and
 * MonitorReadTypeConfig.ParameterConfig, stamping the screen key on the way to the row. Integer
 * lists are stored as comma-separated text through ToStr and FromStr. The advanced extension list
 * is stored as JSON through Serialize and Deserialize, which share TypeNameHandling.Auto.
 */
using Monitor.BLL.Common;
using Monitor.DB.Shared;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.Persistance.Core
{
    public static class ParameterConfigExtension
    {
        private static char seperator = ',';
        public static MonitorReadTypeConfig.ParameterConfig ToDTO(this T_ParameterConfig model)
        {
            return AutoMapperContext.Current.Map<MonitorReadTypeConfig.ParameterConfig>(model);
        }

        public static T_ParameterConfig ToModel(this MonitorReadTypeConfig.ParameterConfig dto, string screenId)
        {
            T_ParameterConfig model = AutoMapperContext.Current.Map<T_ParameterConfig>(dto);
            model.ScreenKey = screenId;
            return model;
        }
        public static string ToStr(this List<int> list)
        {
            // For example, [3, 7, 12] becomes "3,7,12", and an empty list becomes an empty string.
            return string.Join(seperator.ToString(), list.ToArray());
        }

        public static List<int> FromStr(this List<int> list, string str)
        {
            // Null or empty text yields null rather than an empty list, so callers must check the
            // result. The result is built only from str.
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }
            // "3,7,12" gives [3, 7, 12]. Any entry int.Parse cannot read, such as the blank one
            // after a trailing comma, throws FormatException.
            return str?.Split(seperator).Select(v => int.Parse(v))?.ToList();
        }

        public static string Serialize(this List<MonitorReadTypeConfig.ParameterAdvanceExtended> extended)
        {
            var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };
            return JsonConvert.SerializeObject(extended, settings);
        }
        public static List<MonitorReadTypeConfig.ParameterAdvanceExtended> Deserialize(this List<MonitorReadTypeConfig.ParameterAdvanceExtended> extended, string serializeStr)
        {
            var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

            return JsonConvert.DeserializeObject<List<MonitorReadTypeConfig.ParameterAdvanceExtended>>(serializeStr, settings);
        }
    }
}
