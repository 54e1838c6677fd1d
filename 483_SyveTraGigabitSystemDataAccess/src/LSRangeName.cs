namespace SyveTra.GigabitSystem.DataAccess
{
    /// <summary>
    /// 灵星雨芯片设置项在SDK范围表中的序号（SDKRange.GetRangeStrArr / GetMinMaxValueArr 的下标）。
    /// Written for the build: the LS9926 page (367) names the entries; the LS9930, LS9935 and LS9961
    /// pages read the same two entries by number (19 and 39).
    /// </summary>
    public enum LSRangeName
    {
        /// <summary>
        /// 列上拉驱动（列扫描控制器）
        /// </summary>
        ColumnScanControllerRange = 19,

        /// <summary>
        /// 误差起始
        /// </summary>
        ErrorBeginRange = 39,
    }
}
