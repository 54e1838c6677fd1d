using System;
using System.Configuration;

namespace Commom.Helper
{
    /// <summary>
    /// 读取程序配置文件（exe.config）appSettings 中的值
    /// </summary>
    public static class ConfigurationHelper
    {
        /// <summary>
        /// The value under key, or null when the key is not set. The file is read again on every
        /// call, so a value changed in it since start is seen.
        /// </summary>
        public static string Get(string key)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            var config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            return config.AppSettings.Settings[key]?.Value;
        }
    }
}
