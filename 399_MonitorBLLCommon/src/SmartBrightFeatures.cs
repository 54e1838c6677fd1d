namespace Monitor.BLL.Common
{
    /// <summary>
    /// 智能亮度功能参数
    /// </summary>
    public class SmartBrightFeatures
    {
        public int AutoAdjustPeriod { get; set; }

        public byte AutoBrightReadLuxCnt { get; set; }

        public bool IsSmartEnable { get; set; }

        public bool IsBrightGradualEnable { get; set; }
    }
}
