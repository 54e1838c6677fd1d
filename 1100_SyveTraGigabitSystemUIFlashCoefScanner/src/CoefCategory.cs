namespace SyveTra.GigabitSystem.UI.FlashCoefScanner
{
    /// <summary>
    /// 系数分类：亮度（常规）系数、高灰 1、高灰 2、低灰系数。结果窗口按此分 Tab 页
    /// （Frm_FlashCoefScannerResult.CategoryToTabIndex 的顺序）。
    /// </summary>
    public enum CoefCategory
    {
        CommonCoef,
        FullGray1,
        FullGray2,
        LowGray,
    }
}
