using System;
using System.Configuration;

namespace LCT.Config.ConfigInformation
{
    /// <summary>
    /// 读取配置项的值：程序配置文件appSettings中与配置项同名的键。
    /// </summary>
    public static class ConfigValue
    {
        /// <summary>
        /// 读取整数配置；未配置或不是整数时返回缺省值。
        /// </summary>
        public static int GetValueByInt(ConfigKey key, int defaultValue)
        {
            string text = ConfigurationManager.AppSettings[key.ToString()];
            int value;
            if (string.IsNullOrEmpty(text) || !int.TryParse(text.Trim(), out value))
            {
                return defaultValue;
            }
            return value;
        }
    }
}
