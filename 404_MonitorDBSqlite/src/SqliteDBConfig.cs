/*
 * Picks the database file for a model type under PathHelper.MonitorPath. The two listed monitor
 * types go to a separate data file, and every other type goes to the default file.
 */
using MonitorCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Monitor.DB.Sqlite
{
    public class SqliteDBConfig
    {
        public static string DefaultDBFile = "Newmonitor.DB";

        /// <summary>
        /// The map is rebuilt on every read.
        /// </summary>
        public static Dictionary<Type,string> DefaultDBFileMap { get
            {
                var maps = new Dictionary<Type, string>();
                maps.Add(typeof(Shared.T_ScreenScanBDMonitor), "NewmonitorData.DB");
                maps.Add(typeof(Shared.T_ScreenSenderMonitor), "NewmonitorData.DB");

                return maps;
            } }

        public static string GetDefaultDBFile<TModel>()
        {
            var defaultFile = DefaultDBFile;

            if (DefaultDBFileMap.Keys.Contains(typeof(TModel)))
            {
                defaultFile = DefaultDBFileMap[typeof(TModel)];
            }

            // For example, T_ScreenSenderMonitor gives MonitorPath combined with
            // "NewmonitorData.DB", and an unlisted type gives MonitorPath combined with
            // "Newmonitor.DB".
            return Path.Combine(PathHelper.MonitorPath, defaultFile);
        }
    }
}
