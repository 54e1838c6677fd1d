using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// SCC读取SCC监视板信息完成委托
    /// </summary>
    public delegate void CompleteReadSBMonitorInfoEventHandler(object sender, CompletePackageRequestEventArgs e);
}
