/*
 * Describes what is selected on one scan board: the board's region info, the rectangles picked
 * inside it, the board's top-left position in the whole screen, its module row and column counts,
 * and one entry per module. The constructor fills only the first three, so ModuleRow and ModulCol
 * stay 0 and ModuleIDInfo stays null until a caller sets them. ModuleInfoCoefs starts as an empty
 * list. ModuleIDInfoSetting holds one module's index, size, three positions, ID and a selection
 * flag.
 */
using System.Collections.Generic;
using System.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 扫描板中已选的区域及该区域的大小
    /// </summary>
    public class ScanBoardSelectedAreaInfo
    {
        /// <summary>
        /// 扫描板在整个屏幕中的区域信息
        /// </summary>
        public ScanBoardRegionInfo ScanBoardInfo
        {
            get;
            set;
        }

        /// <summary>
        /// 当前扫描板中选中的区域
        /// </summary>
        public List<Rectangle> SelectedRectInSB
        {
            get;
            set;
        }

        /// <summary>
        /// 扫描板左上角在整个屏幕中的位置
        /// </summary>
        public Point SelectedSbPosInScreen
        {
            get;
            set;
        }

        /// <summary>
        /// 当前选择扫描板的模组行数
        /// </summary>
        public int ModuleRow
        {
            get;
            set;
        }

        /// <summary>
        /// 当前选择扫描板的模组列数
        /// </summary>
        public int ModulCol
        {
            get;
            set;
        }

        /// <summary>
        /// 当前选择扫描板中选择的模组信息
        /// </summary>
        public List<ModuleIDInfoSetting> ModuleIDInfo
        {
            get;
            set;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sbInfo">扫描板在整个屏幕中的区域信息</param>
        /// <param name="selectedRectInSB">当前扫描板中选中的区域</param>
        /// <param name="selectedSbInScreen">扫描板左上角在整个屏幕中的位置</param>
        public ScanBoardSelectedAreaInfo(ScanBoardRegionInfo sbInfo,
            List<Rectangle> selectedRectInSB, Point selectedSbInScreen)
        {
            // The list is stored by reference, so later changes the caller makes to
            // selectedRectInSB also show up in SelectedRectInSB.
            ScanBoardInfo = sbInfo;
            SelectedRectInSB = selectedRectInSB;
            SelectedSbPosInScreen = selectedSbInScreen;
        }

        /// <summary>
        /// 当前选择扫描板中选中模组的信息及系数（模组闪测ID后填入）
        /// </summary>
        public List<ModuleInfoCoef> ModuleInfoCoefs
        {
            // The initializer runs before the constructor body, so every instance starts with an
            // empty, non-null list that callers can add to directly.
            get;
            set;
        } = new List<ModuleInfoCoef>();
    }

    /// <summary>
    /// 模组选择信息
    /// </summary>
    public class ModuleIDInfoSetting
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ModuleIDInfoSetting()
        {
            // A new entry starts unselected; ModuleIndex and the sizes stay 0, the three locations
            // stay at (0, 0) and ModuleID stays null until set.
            IsSelect = false;
        }

        /// <summary>
        /// 当前模组的在扫描板中的索引号
        /// </summary>
        public int ModuleIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 当前模组的宽度
        /// </summary>
        public int ModuleWith
        {
            get;
            set;
        }

        /// <summary>
        /// 当前模组的高度
        /// </summary>
        public int ModuleHeight
        {
            get;
            set;
        }

        /// <summary>
        /// 模组在扫描板中的位置
        /// </summary>
        public Point LocationInSB
        {
            // LocationInSB, LocationInScreen and LocationInWholeScreen are set independently;
            // nothing in this class derives one from another.
            get;
            set;
        }

        /// <summary>
        /// 模组在鼠标所在屏幕中的位置
        /// </summary>
        public Point LocationInScreen
        {
            get;
            set;
        }

        /// <summary>
        /// 模组在整个屏幕中的位置
        /// </summary>
        public Point LocationInWholeScreen
        {
            get;
            set;
        }

        /// <summary>
        /// 当前模组的ID
        /// </summary>
        public string ModuleID
        {
            get;
            set;
        }

        /// <summary>
        /// 当前模组是否被选择
        /// </summary>
        public bool IsSelect
        {
            get;
            set;
        }
    }
}
