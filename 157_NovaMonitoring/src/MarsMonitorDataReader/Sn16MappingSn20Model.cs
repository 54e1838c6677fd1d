namespace Nova.Monitoring.MarsMonitorDataReader
{
    /// <summary>
    /// 16位SN与20位SN的对应 (written for the build: the tree does not hold this class).
    /// </summary>
    public class Sn16MappingSn20Model
    {
        public string SN16 { get; set; }

        public string SN20 { get; set; }

        public string MAC { get; set; }
    }
}
