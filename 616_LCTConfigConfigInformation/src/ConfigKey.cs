namespace LCT.Config.ConfigInformation
{
    /// <summary>
    /// 配置项：每项的名称即程序配置文件appSettings中的键。
    /// </summary>
    public enum ConfigKey
    {
        /// <summary>
        /// 单个文件下载的超时时间(秒)；系数上传按值1读取此项。
        /// </summary>
        OneFileDownloadOverTime = 1,

        // No code for these was found in the tree, so they are numbered apart from the one above.
        /// <summary>
        /// 是否低配置接收卡(1为是)
        /// </summary>
        IS_LOW_CONFIG_CARD = 0x100,
        /// <summary>
        /// 10G扫描板特殊处理(1为开)
        /// </summary>
        ScanSpecialFor10G = 0x101,
        /// <summary>
        /// 每次向配置中心发送的条目数
        /// </summary>
        ConfigHubItemNumber = 0x102,
    }
}
