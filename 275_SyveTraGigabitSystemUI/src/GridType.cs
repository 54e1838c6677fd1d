namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 网格类型
    /// </summary>
    public enum GridType
    {
        /// <summary>
        /// Values follow declaration order from 0, so inserting a member shifts later ones.
        /// </summary>
        ScanBoardGird,//扫描板
        ComplexScreenGrid,//复合屏
        ScreenGrid,//屏级别
        Module = 0x4C06,//模组 (283's module cells)
        
    }
}
