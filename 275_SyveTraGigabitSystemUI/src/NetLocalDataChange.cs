/*
 * Static mapping helpers that translate display patterns between the local ZoneDisplayType and two
 * PatternType enums (SyveTra.Correction and SyveTra.GigabitSystem.Formattor), and turn
 * DisplayColorType values into System.Drawing colours. Each method is a self-contained switch with
 * no shared state, so they can be called in any order. Unmatched inputs never throw: they fall
 * back to Unkown, to the all pattern, or to red. Because unmatched zone modes become all, a round
 * trip through DisplayModeZoneToNet and then DisplayModeNetToZone turns Unkown into All.
 */
using SyveTra.Correction;
using System.Drawing;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 网络数据转换类。实现与Nova.LCT.Correction的数据转换
    /// 主要实现 ２００ｓ与Nova.LCT.Correction的数据转换
    /// </summary>
    public class NetLocalDataChange
    {
        /// <summary>
        /// Holds no state; every member of the class is static, so an instance adds nothing.
        /// </summary>
        public NetLocalDataChange()
        {
        }
        #region 方法
        /// <summary>
        /// 显示模式，网络对象转本地对象
        /// </summary>
        /// <param name="netMode"></param>
        /// <returns></returns>
        public static ZoneDisplayType DisplayModeNetToZone(SyveTra.Correction.PatternType netMode)
        {
            // Starts at Unkown, so any PatternType value without a case below comes back as
            // Unkown; the default branch only restates this.
            ZoneDisplayType ret = ZoneDisplayType.Unkown;
            switch (netMode)
            {
                case SyveTra.Correction.PatternType.all:
                    ret = ZoneDisplayType.All;
                    break;
                case SyveTra.Correction.PatternType.odd:
                    ret = ZoneDisplayType.Odd;
                    break;
                case SyveTra.Correction.PatternType.even:
                    ret = ZoneDisplayType.Even;
                    break;
                // Each named pattern maps one to one onto the ZoneDisplayType member of the same
                // meaning, e.g. eightMatrix gives EightMatrix.
                case SyveTra.Correction.PatternType.dot:
                    
                    ret = ZoneDisplayType.Dot;
                    break;
                case SyveTra.Correction.PatternType.twoMatrix:
                    ret = ZoneDisplayType.TwoMatrix;
                    break;
                case SyveTra.Correction.PatternType.fourMatrix:
                    ret = ZoneDisplayType.FourMatrix;
                    break;
                case SyveTra.Correction.PatternType.eightMatrix:
                    ret = ZoneDisplayType.EightMatrix;
                    break;
                case SyveTra.Correction.PatternType.sixteenMatrix:
                    ret = ZoneDisplayType.SixteenMatrix;
                    break;
                default:
                    ret = ZoneDisplayType.Unkown;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// 显示模式，本地对象转网络对象
        /// </summary>
        /// <param name="zoneMode">显示模式</param>
        /// <returns></returns>
        public static SyveTra.Correction.PatternType DisplayModeZoneToNet(ZoneDisplayType zoneMode)
        {
            // Starts at all, so Unkown or any other zone mode without a case is sent as the full
            // pattern rather than rejected, e.g. ZoneDisplayType.Unkown gives PatternType.all.
            SyveTra.Correction.PatternType ret = SyveTra.Correction.PatternType.all;
            switch (zoneMode)
            {
                case ZoneDisplayType.All:
                    ret = SyveTra.Correction.PatternType.all;
                    break;
                case ZoneDisplayType.Odd:
                    ret = SyveTra.Correction.PatternType.odd;
                    break;
                case ZoneDisplayType.Even:
                    ret = SyveTra.Correction.PatternType.even;
                    break;
                case ZoneDisplayType.Dot:
                    ret = SyveTra.Correction.PatternType.dot;
                    break;
                case ZoneDisplayType.TwoMatrix:
                    ret = SyveTra.Correction.PatternType.twoMatrix;
                    break;
                case ZoneDisplayType.FourMatrix:
                    ret = SyveTra.Correction.PatternType.fourMatrix;
                    break;
                case ZoneDisplayType.EightMatrix:
                    ret = SyveTra.Correction.PatternType.eightMatrix;
                    break;
                case ZoneDisplayType.SixteenMatrix:
                    ret = SyveTra.Correction.PatternType.sixteenMatrix;
                    break;
                default:
                    ret = SyveTra.Correction.PatternType.all;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// 颜色，网络类型颜色转换为本地颜色值
        /// </summary>
        /// <param name="netColor">网络颜色类型</param>
        /// <returns></returns>
        public static Color NetColorToLocalColor(DisplayColorType netColor)
        {
            // Each case returns directly at full intensity; green is built as (0,255,0) to sit
            // level with Color.Red and Color.Blue, whereas System.Drawing's Color.Green is
            // (0,128,0).
            switch (netColor)
            {
                case DisplayColorType.red:
                    return Color.Red;
                case DisplayColorType.green:
                    return Color.FromArgb(0, 255, 0);
                case DisplayColorType.blue:
                    return Color.Blue;
                case DisplayColorType.white:
                    return Color.White;
                case DisplayColorType.black:
                    return Color.Black;
                case DisplayColorType.yellow:
                    return Color.Yellow;
                case DisplayColorType.cyan:
                    return Color.Cyan;
                case DisplayColorType.magenta:
                    return Color.Magenta;
                // An unlisted colour type is shown as pure red rather than raising an error.
                default:
                    return Color.Red;
            }
        }


        /// <summary>
        /// Like NetColorToLocalColor but each lit channel takes the value bright (0 to 255) instead
        /// of 255; e.g. yellow with bright 128 gives RGB (128,128,0). Black ignores bright and
        /// stays (0,0,0), and bright 0 turns every colour black. Alpha is always 255 because the
        /// three-argument FromArgb is used.
        /// </summary>
        public static Color NetColorToLocalColorNew(DisplayColorType netColor,byte bright)
        {
            switch (netColor)
            {

                case DisplayColorType.red:
                    return Color.FromArgb(bright, 0, 0);
                case DisplayColorType.green:
                    return Color.FromArgb(0, bright, 0);
                case DisplayColorType.blue:
                    return Color.FromArgb(0, 0, bright);
                case DisplayColorType.white:
                    return Color.FromArgb(bright, bright, bright);
                case DisplayColorType.black:
                    return Color.FromArgb(0, 0, 0);
                case DisplayColorType.yellow:
                    return Color.FromArgb(bright, bright, 0);
                case DisplayColorType.cyan:
                    return Color.FromArgb(0, bright, bright);
                case DisplayColorType.magenta:
                    return Color.FromArgb(bright, 0, bright);
                // Any other value falls through to red at the given brightness.
                default:
                    return Color.FromArgb(bright, 0, 0);
            }
        }
        /// <summary>
        /// 显示模式，本地对象转网络对象
        /// </summary>
        /// <param name="zoneMode">显示模式</param>
        /// <returns></returns>
        public static SyveTra.GigabitSystem.Formattor.PatternType DisplayModeZoneToAsscyNet(ZoneDisplayType zoneMode)
        {
            // Same mapping as DisplayModeZoneToNet, but into the Formattor PatternType enum;
            // Unkown and any unmatched mode fall back to all here too.
            SyveTra.GigabitSystem.Formattor.PatternType ret = SyveTra.GigabitSystem.Formattor.PatternType.all;
            switch (zoneMode)
            {
                case ZoneDisplayType.All:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.all;
                    break;
                case ZoneDisplayType.Odd:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.odd;
                    break;
                case ZoneDisplayType.Even:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.even;
                    break;
                case ZoneDisplayType.Dot:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.dot;
                    break;
                case ZoneDisplayType.TwoMatrix:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.twoMatrix;
                    break;
                case ZoneDisplayType.FourMatrix:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.fourMatrix;
                    break;
                case ZoneDisplayType.EightMatrix:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.eightMatrix;
                    break;
                case ZoneDisplayType.SixteenMatrix:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.sixteenMatrix;
                    break;
                default:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.all;
                    break;
            }
            return ret;
        }
        #endregion
    }
}
