namespace Nova.Monitoring.Common
{
    /// <summary>
    /// 屏体部件数量 (written for the build): how many devices of one type a screen has.
    /// </summary>
    public class PartInfo
    {
        public DeviceType Type { get; set; }

        public int Amount { get; set; }
    }
}
