namespace SyveTra.GigabitSystem.UI
{
    // 用于唤醒监视器配置修改回调
	public delegate void NotifyMonitoringCfgChangedEventHandler(string str);
}
