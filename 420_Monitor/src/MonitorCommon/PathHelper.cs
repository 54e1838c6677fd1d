/*
 * Defines the config folder under the user's roaming application data folder and a monitoring
 * subfolder inside it, each ending in a backslash.
 */
using System;

namespace MonitorCommon
{
    public class PathHelper
    {
        public static readonly string Config_PATH = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\SyveTra 2012\Config\";
        public static readonly string MonitorPath = Config_PATH + @"Monitoring\";

    }
}
