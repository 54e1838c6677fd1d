/*
 * The automatic brightness calculation method, stored as 0 for AllAverage or 1 for NoMaxMinAver.
 */
namespace Monitor.HWAccesser.Common.SmartBright
{
    /// <summary>
    /// 自动亮度的计算方式
    /// </summary>
    public enum AutoBrightCalcType
    {
        AllAverage = 0,
        NoMaxMinAver = 1,
    }
}
