using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.BERDetection
{
    /// <summary>
    /// 屏单元类型。
    /// </summary>
    public enum ScreenType
    {
        /// <summary>
        /// 简单单屏
        /// </summary>
        SimpleSingleType,
        /// <summary>
        /// 标准单屏
        /// </summary>
        StandardType,
        /// <summary>
        /// 强化单屏
        /// </summary>
        ComplexType,
        /// <summary>
        /// 组合屏
        /// </summary>
        CombinationType,
        // Names the bit-error-rate page (109) uses: simple (cabinet-shaped) and big (regular rectangular)
        // screens are drawn per scan board, complex irregular screens as a list.
        SimpleScreen = SimpleSingleType,
        BigScreen = StandardType,
        箱体异形屏 = SimpleSingleType,
        常规矩形屏 = StandardType,
        复杂异形屏 = ComplexType,
    }

    /// <summary>
    /// 屏显
    /// </summary>
    public class ScreenDisplay
    {
        /// <summary>
        /// 屏名。
        /// </summary>
        public string ScreenName { get; set; }

        /// <summary>
        /// 屏体SN。
        /// </summary>
        public string ScreenSN { get; set; }

        /// <summary>
        /// 屏体的总宽度。
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 屏体的总高度。
        /// </summary>
        public int Heigh { get; set; }

        /// <summary>
        /// 屏显类型。
        /// </summary>
        public ScreenType ScreenType { get; set; }

        /// <summary>
        /// 屏子单元
        /// </summary>
        public List<LEDDisplay> LedDisplayInfoList { get; set; }
    }

    /// <summary>
    /// One display unit of a screen; its ScanBoardRegionInfoList drives reads while LedDisplayInfo
    /// supplies the ports used for clears.
    /// </summary>
    public class LEDDisplay
    {
        /// <summary>
        /// 显卡标识： 以太网口通讯同一网卡只会有一个显卡标识
        /// </summary>
        public string ComeName { get; set; }
        /// <summary>
        ///  屏宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 屏高度
        /// </summary>
        public int Heigh { get; set; }
        /// <summary>
        /// 屏在坐标的X位置
        /// </summary>
        public int X { get; set; }
        /// <summary>
        /// 屏在坐标的Y位置
        /// </summary>
        public int Y { get; set; }
        /// <summary>
        /// 屏单元 点调中扫描板列信息
        /// </summary>
        public ILEDDisplayInfo LedDisplayInfo { get; set; }
        /// <summary>
        /// 每个模组上连接信息（一张发送卡然后带多少扫描板）
        /// </summary>
        public List<ScanBoardRegionInfo> ScanBoardRegionInfoList { get; set; }

    }
}
