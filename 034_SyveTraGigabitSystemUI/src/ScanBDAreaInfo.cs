using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 扫描板在整个屏幕中的区域信息
    /// </summary>
    public class ScanBDAreaInfo
    {
        /// <summary>
        /// 扫描板信息
        /// </summary>
        public ScanBoardRegionInfo ScanBDinfo = null;

        /// <summary>
        /// 扫描板所在的行号
        /// </summary>
        public int RowIndex = 0;

        /// <summary>
        /// 扫描板所在的列号
        /// </summary>
        public int ColumnIndex = 0;
    }
}
