using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读取发送卡Pro配置完成后回调的信息：配置列表、是否启用配置、读取结果 (written for the build:
    /// the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class ReadSenderProConfigInfo : ReadConfigCallBackInfo
    {
        public List<ConfigurationProDataPrams> ConfigurationDataParamsList { get; set; }

        public bool IsUsedConfig { get; set; }

        public ReadSenderProConfigInfo(List<ConfigurationProDataPrams> configurationDataParamsList, bool isUsedConfig, ReadConfigRes readRes)
            : base(readRes)
        {
            ConfigurationDataParamsList = configurationDataParamsList;
            IsUsedConfig = isUsedConfig;
        }
    }
}
