/*
 * Maps strategies between T_Strategy rows and Strategy objects, and stores a strategy's rules and
 * actions as JSON text. ToModel stamps the screen id as ScreenKey after mapping; ToDTO sets no
 * screen identity. Rules and actions each have a Serialize and Deserialize pair sharing
 * TypeNameHandling.Auto. Subclasses placed in a List<StrategyRule> or List<StrategyAction>
 * therefore keep their runtime type through $type entries.
 */
using AutoMapper;
using Monitor.BLL.Common;
using Monitor.DB.Shared;
using Monitor.HWAccesser.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Monitor.Persistance.Core
{
    public static class StrategyConfigExtension
    {
        public static Strategy ToDTO(this T_Strategy model)
        {

            var dto = AutoMapperContext.Current.Map<Strategy>(model);
            return dto;
        }

        public static T_Strategy ToModel(this Strategy dto, string ScreenId)
        {
            T_Strategy model = AutoMapperContext.Current.Map<T_Strategy>(dto);

            model.ScreenKey = ScreenId;
            return model;
        }
        public static string Serialize(this List<StrategyRule> dto)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            return JsonConvert.SerializeObject(dto, setting);
        }
        public static List<StrategyRule> Deserialize(this List<StrategyRule> extended, string serializeStr)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            // Returns a new list built from serializeStr; the receiver only picks this overload
            // over the StrategyAction one.
            return JsonConvert.DeserializeObject<List<StrategyRule>>(serializeStr, setting);
        }
        public static string Serialize(this List<StrategyAction> dto)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            return JsonConvert.SerializeObject(dto, setting);
        }
        public static List<StrategyAction> Deserialize(this List<StrategyAction> extended, string serializeStr)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            return JsonConvert.DeserializeObject<List<StrategyAction>>(serializeStr, setting);
        }

    }
}
