namespace Nova.Monitoring.MonitorDataManager
{
    /// <summary>
    /// 一个箱体的监控数据包 (written for the build: the tree holds this class only in 276's
    /// SyveTra.GigabitSystem.UI, which this part cannot reach; the same members as there, as the
    /// JSON that 276's DataExportor reads back).
    /// </summary>
    public class WebPacketData
    {
        public string Identifier { get; set; }
        public string Timestamp { get; set; }
        public string SequenceNumber { get; set; }
        public string DataPointCollection { get; set; }
        public string SoftwareVersion { get; set; }
        public int IdentifierClass { get; set; }
    }
}
