namespace Nova.Monitoring.MonitorDataManager
{
    /// <summary>
    /// 系统设置信息 (written for the build): the monitor's network proxy.
    /// </summary>
    public class SystemSettingInfo
    {
        public bool IsEnableProxy { get; set; }

        public string ProxyAddress { get; set; } = string.Empty;

        public int ProxyPort { get; set; }
    }
}
