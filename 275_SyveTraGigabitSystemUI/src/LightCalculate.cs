/*
 * Plain data classes describe the screens of a spliced display. AllScreenInfos holds a list of
 * combined screens and a list of single screens, together with mode, scan board and port values.
 * Each CombScreenInfo lists CombOneScreenInfo entries, and each entry wraps one OneScreenInfo with
 * an X and Y position. No property has an initializer, so every list and nested object is null
 * until it is assigned.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    #region 拼接光数据

    /// <summary>
    /// 整体信息
    /// </summary>
    public class AllScreenInfos
    {
        public List<CombScreenInfo> CombScreenInfoList { get; set; }

        public int CurScreenMode { get; set; }

        public List<OneScreenInfo> OneScreenInfoList { get; set; }

        public string ScanBoardType { get; set; }

        public string ScanBoardVersion { get; set; }

        public string CommPort { get; set; }
    }

    /// <summary>
    /// 拼接屏总体信息
    /// </summary>
    public class CombScreenInfo
    {
        public List<CombOneScreenInfo> CombOneScreenInfoList { get; set; }

        public int Index { get; set; }

        public int ScreenMode { get; set; }

        public string ScreenName { get; set; }

        public string ScreenSN { get; set; }

        public ScreenSize ScreenSize { get; set; }
    }

    /// <summary>
    /// 单个屏总体信息
    /// </summary>
    public class OneScreenInfo
    {
        public string CommPort { get; set; }

        public int[] GammaListInfo { get; set; }

        public int Index { get; set; }

        public int ScreenX { get; set; }

        public int ScreenY { get; set; }

        public ScanSize ScanSize { get; set; }

        public int ScreenMode { get; set; }

        public string ScreenName { get; set; }

        public ScreenSize ScreenSize { get; set; }

        public string Uuid { get; set; }
    }

    /// <summary>
    /// 扫描尺寸
    /// </summary>
    public class ScanSize
    {
        public int Height { get; set; }

        public int Width { get; set; }
    }

    /// <summary>
    /// 屏幕尺寸
    /// </summary>
    public class ScreenSize
    {
        public int Height { get; set; }

        public int Width { get; set; }
    }

    /// <summary>
    /// 拼接屏单个屏的信息
    /// </summary>
    public class CombOneScreenInfo
    {
        /// <summary>
        /// Despite the List suffix, this holds a single OneScreenInfo. The ScreenX and ScreenY
        /// below sit beside that object's own ScreenX and ScreenY.
        /// </summary>
        public OneScreenInfo ScreenInfoList { get; set; }

        public int ScreenX { get; set; }

        public int ScreenY { get; set; }
    }

    #endregion
}
