/*
 * Maps screen monitor reader configuration between T_ScreenMonitorConfig rows and
 * ScreenMonitorReaderConfig. It also handles the read-type list, which the row keeps as one
 * comma-separated string. GetSystemMonitorTypeStr writes enum names, and GetSystemMonitorTypes
 * parses them back.
 */
using Monitor.BLL.Common;
using Monitor.DB.Shared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.Persistance.Core
{
    public static class MonitorConfigExtension
    {
        public static ScreenMonitorReaderConfig ToDTO(this T_ScreenMonitorConfig model)
        {

            return AutoMapperContext.Current.Map<ScreenMonitorReaderConfig>(model);
        }
        private static readonly char separator = ',';
        public static IEnumerable<SystemMonitorType> GetSystemMonitorTypes(this T_ScreenMonitorConfig model)
        {
            string[] typesStr = model.ReadTypes.Split(separator);

            // Two types stored as "A,B" split into two entries, and each is parsed by name.
            // Parsing is deferred until the result is enumerated, and Enum.Parse throws then on an
            // empty or unknown entry.
            return typesStr.ToList().Select(type => (SystemMonitorType)Enum.Parse(typeof(SystemMonitorType), type));
        }
        public static string GetSystemMonitorTypeStr(this ScreenMonitorReaderConfig model)
        {
            return string.Join(separator.ToString(), model.ReadTypes.Select(t => t.ToString()).ToArray());
        }

        public static T_ScreenMonitorConfig ToModel(this ScreenMonitorReaderConfig dto, string screenId)
        {
            T_ScreenMonitorConfig model = AutoMapperContext.Current.Map<T_ScreenMonitorConfig>(dto);
            model.ScreenKey = screenId;
            return model;
        }



    }
}
