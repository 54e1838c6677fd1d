namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 亮色度校正数据计算算法的connect顺序方向类型
    /// </summary>
    public enum ScanSequenceType
    {
        /// <summary>
        /// None is 0, so an unset direction means None rather than Asc.
        /// </summary>
        None,
        Asc,
        Desc,
        // The common calculators (063) call the descending scan order a ladder.
        Ladder = Desc,
    }
}
