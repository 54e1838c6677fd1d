using System;
using System.Configuration;
using System.IO;

namespace Nova.Lct.Framework.Common.Config
{
    /// <summary>
    /// The correction settings: the appSettings of CorrectionConfig.config beside the program (the
    /// compression bases and bit shifts of the coefficient upload). A key that is not there reads
    /// as an empty string.
    /// </summary>
    public static class CorrectionConfig
    {
        public const string FileName = "CorrectionConfig.config";

        private static readonly object locker = new object();
        private static KeyValueConfigurationCollection settings;

        public static string GetSetting(string key)
        {
            lock (locker)
            {
                if (settings == null)
                {
                    var map = new ExeConfigurationFileMap
                    {
                        ExeConfigFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName)
                    };
                    settings = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings;
                }
                KeyValueConfigurationElement element = settings[key];
                return element == null ? string.Empty : element.Value;
            }
        }
    }
}
