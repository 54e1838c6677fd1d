/*
 * Converts smart brightness configuration between T_SmartBrightConfig rows and SmartBrightConfig.
 * It also turns three parts into JSON text and back: smart features, auto features and the list of
 * OneSmartBrightConfig entries. ToDTO attaches the caller's ScreenAddress after mapping, while
 * ToModel stamps the screen id as ScreenKey, so screen identity travels outside the AutoMapper
 * maps. Every Serialize is paired with the Deserialize overload for the same type, and both use
 * TypeNameHandling.Auto.
 */
using AutoMapper;
using Monitor.BLL.Common;
using Monitor.DB.Shared;
using Monitor.Persistance.Shared;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Monitor.Persistance.Core
{
    public static class SmartBrightConfigExtension
    {
        public static SmartBrightConfig ToDTO(this T_SmartBrightConfig model, ScreenAddress address)
        {
            var dto = AutoMapperContext.Current.Map<SmartBrightConfig>(model);
            // Assigned after Map so that the caller's address replaces anything the map set.
            dto.Address = address;

            return dto;
        }

        public static T_SmartBrightConfig ToModel(this SmartBrightConfig dto, string ScreenId)
        {
            T_SmartBrightConfig model = AutoMapperContext.Current.Map<T_SmartBrightConfig>(dto);

            model.ScreenKey = ScreenId;
            return model;
        }

        public static string Serialize(this SmartBrightFeatures dto)
        {
            // Auto writes $type only for nested values whose runtime type differs from the
            // declared one. Reading needs the same setting to restore them.
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            return JsonConvert.SerializeObject(dto, setting);
        }
        public static SmartBrightFeatures Deserialize(this SmartBrightFeatures dto, string str)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            // The receiver value only selects the overload; the result comes from str.
            return JsonConvert.DeserializeObject<SmartBrightFeatures>(str, setting);
        }
        public static string Serialize(this AutoBrightFeatures dto)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            return JsonConvert.SerializeObject(dto, setting);
        }
        public static AutoBrightFeatures Deserialize(this AutoBrightFeatures dto, string str)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            return JsonConvert.DeserializeObject<AutoBrightFeatures>(str, setting);
        }
        public static string Serialize(this List<OneSmartBrightConfig> dto)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            return JsonConvert.SerializeObject(dto, setting);
        }
        public static List<OneSmartBrightConfig> Deserialize(this List<OneSmartBrightConfig> dto, string str)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            return JsonConvert.DeserializeObject<List<OneSmartBrightConfig>>(str, setting);
        }
    }
}
