namespace SyveTra.GigabitSystem.MonitorClientManager
{
    /// <summary>
    /// Commands the main program (061) sends the monitor through MonitorClient.SendCommand besides
    /// Nova.Monitoring.Common's CommandCode (written for the build: only the name its caller uses).
    /// </summary>
    public enum LCTMonitorCommands
    {
        /// <summary>
        /// 请求特殊状态 (text "Update"): sent after the controllers are connected again, so the monitor
        /// reports the devices' state anew. No code in the tree (0x5840 block): a PLACEHOLDER.
        /// </summary>
        LCT_RequestSpecialStatus = 0x5843,
    }
}
