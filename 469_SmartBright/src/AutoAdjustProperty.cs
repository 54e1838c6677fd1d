namespace SmartBright
{
    /// <summary>
    /// 自动调节属性 (written for the build): how many light-sensor readings make one value and the
    /// adjustment period.
    /// </summary>
    public class AutoAdjustProperty
    {
        public int AutoBrightReadLuxCnt { get; set; }

        public int AutoAdjustPeriod { get; set; }
    }
}
