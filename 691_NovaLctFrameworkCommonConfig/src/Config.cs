using System.Collections.Generic;
using System.Configuration;

namespace Nova.Lct.Framework.Common.Config
{
    /// <summary>
    /// The program's settings: the appSettings of its .exe.config. A key that is not there reads
    /// as null.
    /// </summary>
    public static class Config
    {
        private static readonly object locker = new object();
        private static readonly Dictionary<string, string> changed = new Dictionary<string, string>();

        public static string GetSetting(string key)
        {
            lock (locker)
            {
                string value;
                if (changed.TryGetValue(key, out value))
                {
                    return value;
                }
            }
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// Sets the value for this run and writes it to the program's .exe.config.
        /// </summary>
        public static void SetSetting(string key, string value)
        {
            lock (locker)
            {
                changed[key] = value;
            }
            try
            {
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                if (config.AppSettings.Settings[key] == null)
                {
                    config.AppSettings.Settings.Add(key, value);
                }
                else
                {
                    config.AppSettings.Settings[key].Value = value;
                }
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (ConfigurationErrorsException)
            {
            }
        }

        /// <summary>
        /// Reads the program's .exe.config again, so values changed in the file show (061's test-tool window).
        /// </summary>
        public static void RefreshConifgs()
        {
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
