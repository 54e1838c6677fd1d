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
            // Any pattern with no local counterpart, including future protocol values, becomes
            // Custorm.
            ZoneDisplayType ret = ZoneDisplayType.Custorm;
            switch (netMode)
            {
                case SyveTra.Correction.PatternType.Gray:
                    ret = ZoneDisplayType.Gray;
                    break;
                case SyveTra.Correction.PatternType.Red:
                    ret = ZoneDisplayType.Red;
                    break;
                case SyveTra.Correction.PatternType.Green:
                    ret = ZoneDisplayType.Green;
                    break;
                case SyveTra.Correction.PatternType.Blue:
                    
                    ret = ZoneDisplayType.Blue;
                    break;
                case SyveTra.Correction.PatternType.Black:
                    ret = ZoneDisplayType.Black;
                    break;
                case SyveTra.Correction.PatternType.Cyan:
                    ret = ZoneDisplayType.Cyan;
                    break;
                case SyveTra.Correction.PatternType.Magenta:
                    ret = ZoneDisplayType.Magenta;
                    break;
                case SyveTra.Correction.PatternType.Yellow:
                    ret = ZoneDisplayType.Yellow;
                    break;
                default:
                    ret = ZoneDisplayType.Custorm;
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
            // Unknown local modes, Custorm among them, are sent as Gray. A round trip therefore
            // loses custom patterns: Custorm -> Gray -> Gray.
            SyveTra.Correction.PatternType ret = SyveTra.Correction.PatternType.Gray;
            switch (zoneMode)
            {
                case ZoneDisplayType.Gray:
                    ret = SyveTra.Correction.PatternType.Gray;
                    break;
                case ZoneDisplayType.Red:
                    ret = SyveTra.Correction.PatternType.Red;
                    break;
                case ZoneDisplayType.Green:
                    ret = SyveTra.Correction.PatternType.Green;
                    break;
                case ZoneDisplayType.Blue:
                    ret = SyveTra.Correction.PatternType.Blue;
                    break;
                case ZoneDisplayType.Black:
                    ret = SyveTra.Correction.PatternType.Black;
                    break;
                case ZoneDisplayType.Cyan:
                    ret = SyveTra.Correction.PatternType.Cyan;
                    break;
                case ZoneDisplayType.Magenta:
                    ret = SyveTra.Correction.PatternType.Magenta;
                    break;
                case ZoneDisplayType.Yellow:
                    ret = SyveTra.Correction.PatternType.Yellow;
                    break;
                default:
                    ret = SyveTra.Correction.PatternType.Gray;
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
            // Only the eight listed colours are mapped; anything else previews as red.
            switch (netColor)
            {
                case DisplayColorType.Red:
                    return Color.Red;
                case DisplayColorType.Green:
                    // FromArgb(0, 255, 0) gives full green. The named Color.Green is (0, 128, 0)
                    // and would preview darker.
                    return Color.FromArgb(0, 255, 0);
                case DisplayColorType.Blue:
                    return Color.Blue;
                case DisplayColorType.White:
                    return Color.White;
                case DisplayColorType.Black:
                    return Color.Black;
                case DisplayColorType.Yellow:
                    return Color.Yellow;
                case DisplayColorType.Cyan:
                    return Color.Cyan;
                case DisplayColorType.Magenta:
                    return Color.Magenta;
                default:
                    return Color.Red;
            }
        }


        /// <summary>
        /// Scales the preview colour by the brightness byte, 0 to 255. For example, Green with
        /// bright 128 gives (0, 128, 0) and White gives (128, 128, 128).
        /// </summary>
        public static Color NetColorToLocalColorNew(DisplayColorType netColor,byte bright)
        {
            switch (netColor)
            {

                case DisplayColorType.Red:
                    return Color.FromArgb(bright, 0, 0);
                case DisplayColorType.Green:
                    return Color.FromArgb(0, bright, 0);
                case DisplayColorType.Blue:
                    return Color.FromArgb(0, 0, bright);
                case DisplayColorType.White:
                    return Color.FromArgb(bright, bright, bright);
                // Only Red, Green, Blue and White are scaled here. Yellow, Cyan, Magenta, Black
                // and any other value all fall through to red at the given brightness.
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
            SyveTra.GigabitSystem.Formattor.PatternType ret = SyveTra.GigabitSystem.Formattor.PatternType.Gray;
            switch (zoneMode)
            {
                case ZoneDisplayType.Gray:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.Gray;
                    break;
                case ZoneDisplayType.Red:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.Red;
                    break;
                case ZoneDisplayType.Green:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.Green;
                    break;
                case ZoneDisplayType.Blue:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.Blue;
                    break;
                case ZoneDisplayType.Black:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.Black;
                    break;
                case ZoneDisplayType.Cyan:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.Cyan;
                    break;
                case ZoneDisplayType.Magenta:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.Magenta;
                    break;
                case ZoneDisplayType.Yellow:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.Yellow;
                    break;
                default:
                    ret = SyveTra.GigabitSystem.Formattor.PatternType.Gray;
                    break;
            }
            return ret;
        }
        #endregion
    }
}
