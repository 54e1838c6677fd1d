/*
 * Holds a selected rectangle on one scan board together with its coefficient data, its empty-point
 * list and per-module coefficients. The full constructor derives the rectangle's screen position
 * from the board's screen position, then takes the area rectangle either from an optional
 * AreaRectWrapper or from that derived rectangle. The two shorter constructors chain to it with
 * null coefficients or null empty points and no wrapper. ModuleInfoCoefs has no initializer, so it
 * stays null until a caller assigns it.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 已选择区域的信息
    /// </summary>
    [Serializable]
    public class SelectedAreaCoefs
    {
        /// <summary>
        /// 已选择的扫描板信息
        /// </summary>
        public ScanBoardRegionInfo ScanBdInfo;

        /// <summary>
        /// 已选择的区域在扫描板中的大小
        /// </summary>
        public Rectangle SelectedRectInScanBd;

        /// <summary>
        /// 已选择的区域在整个屏幕中的大小
        /// </summary>
        public Rectangle SelectedRectInScreen;

        /// <summary>
        /// 已选择的扫描板在整个屏幕中的位置
        /// </summary>
        public Point SelectedSbPosInScreen;

        /// <summary>
        /// 已选择的区域中的显示信息
        /// </summary>
        public ushort[] SelectedRectCoefs;

        /// <summary>
        /// 空显示点信息
        /// </summary>
        public List<Point> EmptyCoefsPoint;

        /// <summary>
        /// 已选择的矩行框的大小
        /// </summary>
        public Rectangle AreaRect;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="scanBdInfo">已选择的扫描板信息</param>
        /// <param name="selectedRectInSb">已选择的区域在扫描板中的大小</param>
        /// <param name="selectedSbPosInScreen">已选择的扫描板在整个屏幕中的位置</param>
        /// <param name="selectedRectCoefs">已选择的区域中的显示信息</param>
        /// <param name="emptyCoefsPoint">空显示点信息</param>
        /// <param name="areaRectWrapper">已选择的矩行框的大小</param>
        public SelectedAreaCoefs(ScanBoardRegionInfo scanBdInfo, Rectangle selectedRectInSb, Point selectedSbPosInScreen,
                                 ushort[] selectedRectCoefs, List<Point> emptyCoefsPoint, AreaRectWrapper areaRectWrapper = null)
        {
            // The coefficient array and the point list are stored by reference, and either may be
            // null when a shorter constructor is used.
            ScanBdInfo = scanBdInfo;
            SelectedRectInScanBd = selectedRectInSb;
            SelectedSbPosInScreen = selectedSbPosInScreen;
            SelectedRectCoefs = selectedRectCoefs;
            EmptyCoefsPoint = emptyCoefsPoint;
            // SelectedRectInScreen is a field, not a property, so the next lines can set X, Y,
            // Width and Height on the struct in place.
            SelectedRectInScreen = new Rectangle();
            // Shifts the rectangle from board coordinates to screen coordinates and keeps its
            // size; for example, rect (10, 20, 64, 32) on a board at (128, 256) gives (138, 276,
            // 64, 32).
            SelectedRectInScreen.X = selectedRectInSb.X + selectedSbPosInScreen.X;
            SelectedRectInScreen.Y = selectedRectInSb.Y + selectedSbPosInScreen.Y;
            SelectedRectInScreen.Width = selectedRectInSb.Width;
            SelectedRectInScreen.Height = selectedRectInSb.Height;

            // Without a wrapper, AreaRect gets a copy of SelectedRectInScreen; with one, it takes
            // the wrapper's rectangle, which may differ from the selected rectangle.
            AreaRect = (null == areaRectWrapper) ? SelectedRectInScreen : areaRectWrapper.areaRect;
        }

        /// <summary>
        /// 选中区域中各模组的信息及系数（模组系数上传用）
        /// </summary>
        public List<ModuleInfoCoef> ModuleInfoCoefs;

        /// <summary>
        /// 构造函数：区域尚无系数（模组系数上传先建区域，再按模组填系数）
        /// </summary>
        public SelectedAreaCoefs(ScanBoardRegionInfo scanBdInfo, Rectangle selectedRectInSb, Point selectedSbPosInScreen)
            : this(scanBdInfo, selectedRectInSb, selectedSbPosInScreen, null, null)
        {
        }

        /// <summary>
        /// 构造函数：区域系数已读出，没有空显示点
        /// </summary>
        public SelectedAreaCoefs(ScanBoardRegionInfo scanBdInfo, Rectangle selectedRectInSb, Point selectedSbPosInScreen, ushort[] selectedRectCoefs)
            : this(scanBdInfo, selectedRectInSb, selectedSbPosInScreen, selectedRectCoefs, null)
        {
        }
    }

    /// <summary>
    /// Wrapping the Rectangle struct in a class lets the optional constructor parameter default to
    /// null, which the constructor reads as no separate area rectangle.
    /// </summary>
    public class AreaRectWrapper
    {
        public Rectangle areaRect;
    }
}
