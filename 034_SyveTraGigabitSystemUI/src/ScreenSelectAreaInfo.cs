/*
 * Records one selection on the screen: the scan board region info, the selection type, the board's
 * row and column, the module's row and column inside that board, and the module rectangle. Clone
 * builds a separate instance from these fields.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 屏幕选择的实体
    /// </summary>
    public class ScreenSelectAreaInfo : System.ICloneable
    {
        #region ICloneable 成员

        public object Clone()
        {
            ScreenSelectAreaInfo info = new ScreenSelectAreaInfo();

            // ScanBDInfo must be set before cloning, because with its default null this call
            // throws NullReferenceException; the copy holds whatever ScanBoardRegionInfo.Clone
            // returns.
            info.ScanBDInfo = (ScanBoardRegionInfo)this.ScanBDInfo.Clone();
            info.SelectType = SelectType;
            info.ScanBDRowIndex = ScanBDRowIndex;
            info.ScanBDColIndex = ScanBDColIndex;
            info.ModRowIndexInScanBD = ModRowIndexInScanBD;
            info.ModColIndexInScanBD = ModColIndexInScanBD;
            // Rectangle is a struct, so the copy's ModRect is independent of this one, as are the
            // copied int and enum fields.
            info.ModRect = ModRect;
            return info;
        }

        #endregion

        /// <summary>								
        /// 扫描板区域信息								
        /// </summary>								
        public ScanBoardRegionInfo ScanBDInfo = null;

        /// <summary>
        /// 选择方式
        /// </summary>
        public ScreenSelectType SelectType = ScreenSelectType.Cabinet;

        /// <summary>
        /// 扫描板行号
        /// </summary>
        public int ScanBDRowIndex = 0;

        /// <summary>
        /// 扫描板列号
        /// </summary>
        public int ScanBDColIndex = 0;

        /// <summary>
        /// 模组在扫描板中的行号
        /// </summary>
        public int ModRowIndexInScanBD = 0;

        /// <summary>
        /// 模组在扫描板中的列号
        /// </summary>
        public int ModColIndexInScanBD = 0;

        /// <summary>
        /// 区域
        /// </summary>
        public System.Drawing.Rectangle ModRect = new Rectangle();
    }
}
