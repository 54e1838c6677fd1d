/*
 * Drives a borderless, topmost, black form as a hardware output display that holds a single color
 * zone at index 0. SetDisplayInfo must run before ShowColorZoon, because it creates the zone
 * object that ShowColorZoon fills in. ShowColorZoon also stores the display rectangle's absolute
 * location. SetzoneInfoLocation uses that stored location to move the zone when the screen origin
 * changes. Dispose hides and closes the form.
 */
using SyveTra.CorrectionProtocol;
using Nova.Windows.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 工厂校正硬件输出显示程序类
    /// </summary>
    public class HWDisplayScreenHelp : IDisposable
    {
        private Frm_ColorZoneDisplay _colorZoneFrm;
        private ColorZoneInfo _zoneInfo;
        /// <summary>
        /// Absolute location of the last drawn display rectangle, set by ShowColorZoon; it stays
        /// (0,0) until a pattern or block has been shown.
        /// </summary>
        private Point _displayRectLocation = new Point(0, 0);
        public HWDisplayScreenHelp(Frm_ColorZoneDisplay Colorzone)
        {
            _colorZoneFrm = Colorzone;
        }

        /// <summary>
        /// 设置窗体信息
        /// </summary>
        public void SetDisplayInfo(Size comScreen, bool isUseExtendScreen)
        {
            // Places the form just right of the primary screen's working area, so the extended
            // screen is assumed to sit to the right of the primary one.
            if (isUseExtendScreen)
                _colorZoneFrm.Location = new Point(SystemInformation.WorkingArea.Width, 0);  //扩展屏为第二屏幕
            else
                _colorZoneFrm.Location = new Point(0, 0);

            _colorZoneFrm.Size = comScreen;
            _colorZoneFrm.IsShowFrmEdge = false;
            _colorZoneFrm.TopMost = true;
            _colorZoneFrm.BackColor = Color.Black;

            // Clearing and then adding one zone guarantees that this zone is index 0, the index
            // every later update targets.
            _zoneInfo = new ColorZoneInfo();
            _zoneInfo.IsShowZoneEdgeLine = false;
            _colorZoneFrm.ClearAllZone();
            _colorZoneFrm.AddZone(_zoneInfo);
            _colorZoneFrm.SetZoneInfo(0, _zoneInfo);
            _colorZoneFrm.InvalidateDrawArea();
        }
        /// <summary>
        /// 打开或关闭显示窗口
        /// </summary>
        public void DisplayShowSwitch(bool isOpen)
        {
            if (isOpen)
                _colorZoneFrm.Show();
            else
                _colorZoneFrm.Hide();

        }
        /// <summary>
        /// 切换背景色
        /// </summary>
        public bool ShowColorZoon(Point DisplayLocation, HWDisplayParameterTemp HWParameter)
        {
            //实际显示屏幕的偏移量
            Point Deviationp = new Point(0, 0);
            // For any other pattern type the zone is left unchanged, but it is still pushed to the
            // form and true is returned.
            if (HWParameter.PatternType == DisplayPatternType.Pattern)
            {
                HWDisplayParameterPattern _patternPara = HWParameter.PatternParameter;
                _zoneInfo.BrightPercent = _patternPara.BrightValue;
                _zoneInfo.BackColor = Color.FromArgb(_patternPara.RedBrightValue, _patternPara.GreenBrightValue, _patternPara.BlueBrightValue);
                _zoneInfo.intervalPixels = new Point(_patternPara.IntervalPixelsX, _patternPara.IntervalPixelsY);
                _zoneInfo.StartPoint = _patternPara.Position;
                Deviationp = _patternPara.DisplayRectInfo.Location;
                // Converts the absolute rectangle to form-relative coordinates, e.g. rect at
                // (2020,50) with DisplayLocation (1920,0) gives zone location (100,50).
                Deviationp.X = Deviationp.X - DisplayLocation.X;
                Deviationp.Y = Deviationp.Y - DisplayLocation.Y;
                _zoneInfo.Location = Deviationp;
                _zoneInfo.DisplayMode = ZoneDisplayType.PointCurrency;
                _zoneInfo.Size = _patternPara.DisplayRectInfo.Size;
                _displayRectLocation = _patternPara.DisplayRectInfo.Location;
            }
            else if (HWParameter.PatternType == DisplayPatternType.Block)
            {
                HWDisplayParameterBlock _block = HWParameter.BlockParameter;
                _zoneInfo.BrightPercent = _block.BrightValue;
                _zoneInfo.BackColor = Color.FromArgb(_block.RedBrightValue, _block.GreenBrightValue, _block.BlueBrightValue);
                _zoneInfo.intervalPixels = new Point(_block.IntervalPixelsX, _block.IntervalPixelsY);
                _zoneInfo.BlockSize = _block.BlackSize;
                // This absolute location is overwritten a few lines later by the form-relative
                // offset.
                _zoneInfo.Location = _block.DisplayRectInfo.Location;
                Deviationp = _block.DisplayRectInfo.Location;
                Deviationp.X = Deviationp.X - DisplayLocation.X;
                Deviationp.Y = Deviationp.Y - DisplayLocation.Y;
                _zoneInfo.Location = Deviationp;

                _zoneInfo.DisplayMode = ZoneDisplayType.BlockCurrency;
                _zoneInfo.Size = _block.DisplayRectInfo.Size;
                _displayRectLocation = _block.DisplayRectInfo.Location;
            }

            _colorZoneFrm.SetZoneInfo(0, _zoneInfo);

            return true;
        }
        /// <summary>
        /// 更新显示屏图形的偏移量
        /// </summary>
        /// <param name="DisplayLocation">扩展屏的原始位置</param>
        /// <param name="Deviationp">显示屏的偏移参数</param>
        public void SetzoneInfoLocation(Point DisplayLocation, Point Deviationp)
        {
            // Recomputes the offset from the last stored absolute rectangle against the new
            // DisplayLocation; before any ShowColorZoon call this yields (-DisplayLocation.X,
            // -DisplayLocation.Y).
            Point Location = _displayRectLocation;// 显示图形的位置
            Location.X = Location.X - DisplayLocation.X;
            Location.Y = Location.Y - DisplayLocation.Y;
            _colorZoneFrm.SetZoneLocation(0, Location);
            return;
        }
        /// <summary>
        /// 卸载窗体
        /// </summary>
        public void Dispose()
        {
            // Closing a form opened with Show disposes it, so the helper cannot display again
            // after this call.
            if (_colorZoneFrm != null)
            {
                _colorZoneFrm.Hide();
                _colorZoneFrm.Close();
            }
            if (_zoneInfo != null)
            {
                _zoneInfo = null;
            }
            GC.SuppressFinalize(this);
        }
    }
}
