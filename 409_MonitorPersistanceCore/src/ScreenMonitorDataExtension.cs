/*
 * Converts sender and scan-board monitoring records between their T_ rows and objects, and turns
 * their nested monitor items into JSON text and back. Both ToModel methods stamp the screen key
 * and the current local time on the row after mapping. As a result, the row's UpdateDate is the
 * conversion time, not any value carried by the object. Each Serialize has a matching Deserialize
 * overload, and each pair must share TypeNameHandling.Auto so that type metadata written for
 * derived items is honoured on the way back.
 */
using AutoMapper;
using Monitor.BLL.Common;
using Monitor.DB.Shared;
using Monitor.HWAccesser.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Monitor.Persistance.Core
{
    public static class ScreenMonitorDataExtension
    {
        public static ScreenSenderMonitor ToDTO(this T_ScreenSenderMonitor model)
        {
            return AutoMapperContext.Current.Map<ScreenSenderMonitor>(model);
        }

        public static T_ScreenSenderMonitor ToModel(this ScreenSenderMonitor dto, string screenId)
        {
            var model = AutoMapperContext.Current.Map<T_ScreenSenderMonitor>(dto);
            model.ScreenKey = screenId;
            // DateTime.Now is local time, and it overwrites whatever the map produced for
            // UpdateDate.
            model.UpdateDate = DateTime.Now;
            return model;
        }




        public static string Serialize(this Dictionary<SystemMonitorType, MonitorItem> items)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            return JsonConvert.SerializeObject(items, setting);
        }
        /// <summary>
        /// The receiver only picks the overload; the returned dictionary comes from serializeStr
        /// alone.
        /// </summary>
        public static Dictionary<SystemMonitorType, MonitorItem> Deserialize(this Dictionary<SystemMonitorType, MonitorItem> items, string serializeStr)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            var subRecords = JsonConvert.DeserializeObject<Dictionary<SystemMonitorType, MonitorItem>>(serializeStr, setting);

            return subRecords;


        }

        public static ScreenScanBDMonitor ToDTO(this T_ScreenScanBDMonitor model)
        {
            return AutoMapperContext.Current.Map<ScreenScanBDMonitor>(model);
        }

        public static T_ScreenScanBDMonitor ToModel(this ScreenScanBDMonitor dto, string screenId)
        {
            var model = AutoMapperContext.Current.Map<T_ScreenScanBDMonitor>(dto);
            model.ScreenKey = screenId;
            // Same stamping as the sender ToModel, taken at the moment of conversion.
            model.UpdateDate = DateTime.Now;
            return model;
        }




        public static string Serialize(this ScanBDReadAddressInfo items)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            return JsonConvert.SerializeObject(items, setting);
        }
        public static ScanBDReadAddressInfo Deserialize(this ScanBDReadAddressInfo items, string serializeStr)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            var subRecords = JsonConvert.DeserializeObject<ScanBDReadAddressInfo>(serializeStr, setting);

            return subRecords;
        }

        /// <summary>
        /// Each list of smart-model items is stored under its monitor type key. Auto adds $type
        /// only for items whose runtime type differs from SmartModelMonitorItem.
        /// </summary>
        public static string Serialize(this Dictionary<SystemMonitorType, List<SmartModelMonitorItem>> items)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            return JsonConvert.SerializeObject(items, setting);
        }
        /// <summary>
        /// 反序列化系统监控项中的
        /// </summary>
        public static Dictionary<SystemMonitorType, List<SmartModelMonitorItem>> Deserialize(this Dictionary<SystemMonitorType, List<SmartModelMonitorItem>> items, string serializeStr)
        {
            var setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.Auto };
            // Returns a new dictionary; the receiver only chooses the overload and is not merged
            // into.
            var subRecords = JsonConvert.DeserializeObject<Dictionary<SystemMonitorType, List<SmartModelMonitorItem>>>(serializeStr, setting);

            return subRecords;
            
            
        }
    }
}
