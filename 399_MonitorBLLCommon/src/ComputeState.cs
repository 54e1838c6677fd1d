namespace Monitor.BLL.Common
{
    /// <summary>
    /// 上位机运行状态: its alarm state is the reading
    /// </summary>
    public class ComputeState : MonitorItem
    {
        public ComputeState()
            : base(SystemMonitorType.ComputeStatus)
        {
        }
    }
}
