/*
 * Two adjust modes, stored as 0 for CommonMode and 1 for HighMode.
 */
namespace Monitor.HWAccesser.Common.SmartBright
{
    /// <summary>
    /// 调节模式
    /// </summary>
    public enum AdjustMode
    {
        CommonMode = 0,
        HighMode = 1,
    }
}
