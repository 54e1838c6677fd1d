using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 开始读取SCC监视板信息委托
    /// </summary>
    public delegate void BeginReadSBMonitorInfoEventHandler(object sender, BeginPackageRequestEventArgs e);
}
