/*
 * Maps alarm parameters between T_AlarmParameter rows and AlarmParameter objects, and turns a
 * per-level threshold table into JSON text and back. ToModel stamps the screen key after mapping.
 * Serialize and FromStr form a pair that must share TypeNameHandling.Auto.
 */
using AutoMapper;
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.DB.Shared;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Monitor.Persistance.Core
{
    public static class AlarmParameterExtension
    {
        public static AlarmParameter ToDTO(this T_AlarmParameter model)
        {
            return AutoMapperContext.Current.Map<AlarmParameter>(model);
        }

        public static T_AlarmParameter ToModel(this AlarmParameter dto, string ScreenId)
        {
            var model = AutoMapperContext.Current.Map<T_AlarmParameter>(dto);
            model.ScreenKey = ScreenId;
            return model;
        }

        public static string Serialize(this Dictionary<AlarmLevel, RuleThresholdParameter> thresholdTable)
        {
            // Auto writes type metadata only where a value's runtime type differs from its
            // declared type, so derived threshold parameters keep their type when read back.
            var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };
            return JsonConvert.SerializeObject(thresholdTable, settings);
        }

        public static Dictionary<AlarmLevel, RuleThresholdParameter> FromStr(this Dictionary<AlarmLevel, RuleThresholdParameter> thresholdTable, string serializeStr)
        {
            var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };
            // The receiver only selects this overload; the returned table is built from
            // serializeStr alone.
            return JsonConvert.DeserializeObject<Dictionary<AlarmLevel, RuleThresholdParameter>>(serializeStr, settings);
        }

    }
}
