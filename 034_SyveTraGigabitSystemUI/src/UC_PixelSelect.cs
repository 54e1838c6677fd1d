/*
 * A WinForms control that lets the user pick a pixel rectangle (start column, start row, width,
 * height) on either one LED screen or a combined physical display built from several screens.
 * Assigning a display resets the four spin boxes to cover the whole screen. Each value change
 * first clamps the partner value so the area stays on screen. It then flags out-of-range boxes in
 * red and, in single-screen mode, works out which scan boards the area overlaps and raises
 * SelSBAreaInfoChangedEvent with those overlaps. Callers can also ask for the overlaps or the
 * absolute selection coordinates on demand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.LctCommon;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_PixelSelect : UserControl, ISbSelected
    {
        private Panel panel_pixelAreaSelect;
        private NumericUpDown numericUpDown_areaHeight;
        private Label label_areaHeightSc;
        private NumericUpDown numericUpDown_areaWidth;
        private Label label_areaWidthSc;
        private NumericUpDown numericUpDown_areaY;
        private Label label_startRowNumSc;
        private NumericUpDown numericUpDown_areaX;
        private Label label_startColNumSc;

        /// <summary>
        /// Single-screen source for sizes, screen origin and scan board layout; every single-screen
        /// computation and the change event depend on it being non-null.
        /// </summary>
        private ILEDDisplayInfo _ledDisplayInfo = null;
        /// <summary>
        /// Combined-display source; when non-null the change handlers measure bounds against it
        /// instead of the single screen.
        /// </summary>
        private PhysicalDisplayInfo _physicalDisplayInfo = null;
        /// <summary>
        /// Spin boxes to outline on the panel, with their color; only Red is ever stored, and
        /// entries are removed once their axis fits on the screen again.
        /// </summary>
        private Dictionary<Control, Color> _errControlRedraw = new Dictionary<Control, Color>();
        private IContainer components = null;

        public UC_PixelSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     被选中的屏信息
        /// </summary>
        [Browsable(false)]
        public ILEDDisplayInfo LedDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                // Setting this does not clear the physical display, so bounds checks still use the
                // physical size if one was assigned earlier.
                _ledDisplayInfo = value;
                if (_ledDisplayInfo != null)
                {
                    Size size = _ledDisplayInfo.GetScreenSize();
                    // Resets the selection to (0, 0, full width, full height); each set that
                    // changes a value goes through the ValueChanged clamp handler.
                    ApplyScreenSizeToAreaControls(size);
                }
            }
        }

        /// <summary>
        ///     拼接屏物理屏信息
        /// </summary>
        [Browsable(false)]
        public PhysicalDisplayInfo PhysicalDisplayInfo
        {
            get { return _physicalDisplayInfo; }
            set
            {
                _physicalDisplayInfo = value;
                if (_physicalDisplayInfo != null)
                {
                    Size size = GetPhysicalDisplaySize();
                    ApplyScreenSizeToAreaControls(size);
                }
            }
        }

        /// <summary>
        ///     获取物理屏尺寸
        /// </summary>
        private Size GetPhysicalDisplaySize()
        {
            // Takes the bounding box of all member screens in combined coordinates: screens at
            // (0,0) 128x64 and (128,0) 128x64 give minX 0, maxX 256, minY 0, maxY 64, so the size
            // is 256x64.
            Size size = new Size(0, 0);
            int maxX = -1;
            int minX = int.MaxValue;
            int maxY = -1;
            int minY = int.MaxValue;
            foreach (OneScreenInfoOfSupperDisplay screenInfo in _physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int index = screenInfo.ScreenIndex;
                // Each screen's CommPortName must be a key of CurConfigLedInfoIndexDic, or the
                // dictionary indexer throws.
                int subItemOfListViewIndex =
                    _physicalDisplayInfo.CurConfigLedInfoIndexDic[screenInfo.CommPortName].FindIndex(a => a == index);
                minX = Math.Min(minX, screenInfo.ScreenX);
                maxX = Math.Max(maxX, screenInfo.ScreenX + screenInfo.ScreenWidth);
                minY = Math.Min(minY, screenInfo.ScreenY);
                maxY = Math.Max(maxY, screenInfo.ScreenY + screenInfo.ScreenHeight);
            }
            size.Height = maxY - minY;
            size.Width = maxX - minX;
            return size;
        }

        #region ISBSelected 成员

        /// <summary>
        ///     所选区域起始x相对屏的x
        /// </summary>
        public int SelectedStartX
        {
            // Returns the spin box value as it stands, which is relative to the screen origin; the
            // setter below is the only place the origin is subtracted.
            get { return int.Parse(numericUpDown_areaX.Value.ToString()); }
            set
            {
                // A value in absolute coordinates is turned into a screen-relative one by
                // subtracting the single screen's position; without a single screen it is stored
                // unchanged.
                Point pointmp;
                if (GetScreenPoint(out pointmp))
                {
                    SafeSetNumericValue(numericUpDown_areaX, value - pointmp.X);
                }
                else
                {
                    SafeSetNumericValue(numericUpDown_areaX, value);
                }
            }
        }

        /// <summary>
        ///     所选区域起始y相对屏的y
        /// </summary>
        public int SelectedStartY
        {
            get { return int.Parse(numericUpDown_areaY.Value.ToString()); }
            set
            {
                Point pointmp;
                if (GetScreenPoint(out pointmp))
                {
                    SafeSetNumericValue(numericUpDown_areaY, value - pointmp.Y);
                }
                else
                {
                    SafeSetNumericValue(numericUpDown_areaY, value);
                }
            }
        }

        /// <summary>
        ///     被选中区域宽度
        /// </summary>
        public int SelectedWidth
        {
            get { return int.Parse(numericUpDown_areaWidth.Value.ToString()); }
            set { SafeSetNumericValue(numericUpDown_areaWidth, value); }
        }

        /// <summary>
        ///     被选中区域高度
        /// </summary>
        public int SelectedHeight
        {
            get { return int.Parse(numericUpDown_areaHeight.Value.ToString()); }
            set { SafeSetNumericValue(numericUpDown_areaHeight, value); }
        }
        #endregion

        /// <summary>
        /// X and Y are zeroed before width and height are set, so the width and height handlers see
        /// X+W and Y+H equal to the screen size rather than beyond it, and do not shift the start.
        /// </summary>
        private void ApplyScreenSizeToAreaControls(Size screenSize)
        {
            SafeSetNumericValue(numericUpDown_areaX, 0);
            SafeSetNumericValue(numericUpDown_areaY, 0);
            SafeSetNumericValue(numericUpDown_areaWidth, screenSize.Width);
            SafeSetNumericValue(numericUpDown_areaHeight, screenSize.Height);
        }

        /// <summary>
        /// Only ever raises Maximum, never lowers it, so a larger screen widens the range and a
        /// later smaller one leaves it wide.
        /// </summary>
        private static void EnsureNumericMaximum(NumericUpDown control, decimal needed)
        {
            if (control == null)
            {
                return;
            }
            if (needed > control.Maximum)
            {
                control.Maximum = needed;
            }
        }

        /// <summary>
        /// Values below Minimum are raised to it (e.g. a negative "screen width minus X" becomes
        /// 0), and Maximum is raised to fit, so assigning Value cannot throw for being out of
        /// range.
        /// </summary>
        private static void SafeSetNumericValue(NumericUpDown control, decimal value)
        {
            if (control == null)
            {
                return;
            }
            if (value < control.Minimum)
            {
                value = control.Minimum;
            }
            EnsureNumericMaximum(control, value);
            control.Value = value;
        }


        /// <summary>
        ///     所选区域跨越的扫描板相交部分
        /// </summary>
        public event SelSBAreaInfoChangedEventHandler SelSBAreaInfoChangedEvent;

        /// <summary>
        /// Always passes this control as the sender, whatever sender was given.
        /// </summary>
        private void OnSelSBAreaInfoChangedEvent(Object sender, SelSBAreaInfoChangedEventArgs args)
        {
            if (null != SelSBAreaInfoChangedEvent) SelSBAreaInfoChangedEvent(this, args);
        }

        /// <summary>
        ///     获取被选中区域相交部分扫描板信息
        /// </summary>
        /// <param name="sbSelectedAreaInfoList">被选中区域相交部分扫描板信息</param>
        /// <returns></returns>
        public bool GetAllSBSelectedAreaInfo(out Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> sbSelectedAreaInfoList)
        {
            // Physical-display overload: maps the selection, in combined coordinates, onto every
            // member screen's scan boards and groups the overlaps by screen.
            sbSelectedAreaInfoList = null;
            if (_physicalDisplayInfo == null) return false;
            Size laSceenSize = new Size();
            int maxX = -1;
            int minX = int.MaxValue;
            int maxY = -1;
            int minY = int.MaxValue;
            foreach (OneScreenInfoOfSupperDisplay screenInfo in _physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int index = screenInfo.ScreenIndex;
                int subItemOfListViewIndex =
                    _physicalDisplayInfo.CurConfigLedInfoIndexDic[screenInfo.CommPortName].FindIndex(a => a == index);
                minX = Math.Min(minX, screenInfo.ScreenX);
                maxX = Math.Max(maxX, screenInfo.ScreenX + screenInfo.ScreenWidth);
                minY = Math.Min(minY, screenInfo.ScreenY);
                maxY = Math.Max(maxY, screenInfo.ScreenY + screenInfo.ScreenHeight);
            }
            laSceenSize.Height = maxY - minY;
            laSceenSize.Width = maxX - minX;
            // Rejects a selection that runs past the combined bounding box, leaving the out
            // parameter null.
            if (Convert.ToInt32(this.numericUpDown_areaX.Value) + Convert.ToInt32(this.numericUpDown_areaWidth.Value) >
                laSceenSize.Width ||
                Convert.ToInt32(this.numericUpDown_areaY.Value) + Convert.ToInt32(this.numericUpDown_areaHeight.Value) >
                laSceenSize.Height)
            {
                return false;
            }
            sbSelectedAreaInfoList = new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>();
            foreach (OneScreenInfoOfSupperDisplay screen in _physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int index = screen.ScreenIndex;
                int subItemOfListViewIndex =
                    _physicalDisplayInfo.CurConfigLedInfoIndexDic[screen.CommPortName].FindIndex(a => a == index);
                // The screen's position in its port's configured index list selects the matching
                // display info in LedInfoDic for that port.
                ILEDDisplayInfo ledDisplayInfo = _physicalDisplayInfo.LedInfoDic[screen.CommPortName][subItemOfListViewIndex];
                Point screenPosition = ledDisplayInfo.GetScreenPosition();
                LedScreenInfo newLedScreenIfo = new LedScreenInfo { screen = screen, lEDDisplayInfo = ledDisplayInfo };
                List<ScanBoardSelectedAreaInfo> palAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
                // The selection rectangle is taken as is in combined coordinates, and each board
                // is moved into that space below.
                Rectangle rect = new Rectangle(Convert.ToInt32(numericUpDown_areaX.Value),
                    Convert.ToInt32(numericUpDown_areaY.Value),
                    Convert.ToInt32(numericUpDown_areaWidth.Value),
                    Convert.ToInt32(numericUpDown_areaHeight.Value));
                if (ledDisplayInfo.Type == LEDDisplyType.ComplexDisplay)
                {
                    ComplexLEDDisplayInfo complexInfo = (ComplexLEDDisplayInfo)ledDisplayInfo;
                    // Keeps only boards whose rectangle, moved from screen-relative to combined
                    // space by adding ScreenX/ScreenY, touches the selection; the loop below
                    // therefore skips any further intersection test.
                    List<ScanBoardRegionInfo> scanBdRegionInfoList = complexInfo.ScanBoardRegionInfoList.FindAll(
                        delegate(ScanBoardRegionInfo info)
                        {
                            Rectangle depRect = new Rectangle(info.X - screenPosition.X + screen.ScreenX,
                                info.Y - screenPosition.Y + screen.ScreenY, info.Width, info.Height);
                            if (depRect.IntersectsWith(rect))
                                return true;
                            else return false;
                        });
                    if (scanBdRegionInfoList != null)
                    {
                        for (int bdnum = 0; bdnum < scanBdRegionInfoList.Count; bdnum++)
                        {
                            Point scanBdPos = new Point(scanBdRegionInfoList[bdnum].X - screenPosition.X + screen.ScreenX,
                                scanBdRegionInfoList[bdnum].Y - screenPosition.Y + screen.ScreenY);
                            Rectangle depRect = new Rectangle(scanBdPos.X, scanBdPos.Y,
                                scanBdRegionInfoList[bdnum].Width, scanBdRegionInfoList[bdnum].Height);
                            depRect.Intersect(rect);
                            List<Rectangle> selPixelAreaList = new List<Rectangle>();
                            // scanBdPos is stored screen-relative; the pixel rectangle then
                            // subtracts the screen offset again, giving the overlap relative to
                            // the board's own top-left. Example: ScreenX 256, board at 64 on its
                            // screen, overlap starting at 330 gives pixel X 330-64-256 = 10.
                            scanBdPos = new Point(scanBdPos.X - screen.ScreenX, scanBdPos.Y - screen.ScreenY);
                            selPixelAreaList.Add(new Rectangle(depRect.X - scanBdPos.X - screen.ScreenX,
                                depRect.Y - scanBdPos.Y - screen.ScreenY, depRect.Width, depRect.Height));

                            palAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanBdRegionInfoList[bdnum], selPixelAreaList,
                                scanBdPos));
                        }
                    }
                }
                else if (ledDisplayInfo.Type == LEDDisplyType.StandardDisplay)
                {
                    StandardLEDDisplayInfo standLEDInfo = (StandardLEDDisplayInfo)ledDisplayInfo;
                    // The outer loop runs over ScanBoardRows and the inner over ScanBoardCols, and
                    // the indexer receives the inner loop variable first.
                    for (int w = 0; w < standLEDInfo.ScanBoardRows; w++)
                    {
                        for (int h = 0; h < standLEDInfo.ScanBoardCols; h++)
                        {
                            ScanBoardRegionInfo scanBdRegionInfo = standLEDInfo[h, w];
                            if (scanBdRegionInfo.SenderIndex == 255)    //当发送卡编号为0xff（255）时 为异形卡
                                continue;
                            // Board position relative to its screen; the rectangle used for the
                            // test is shifted by the screen's combined offset.
                            Point scanBdPos = new Point(scanBdRegionInfo.X - screenPosition.X, scanBdRegionInfo.Y - screenPosition.Y);
                            Rectangle depRect = new Rectangle(scanBdPos.X + screen.ScreenX, scanBdPos.Y + screen.ScreenY,
                                scanBdRegionInfo.Width, scanBdRegionInfo.Height);
                            if (depRect.IntersectsWith(rect))
                            {
                                depRect.Intersect(rect);
                                List<Rectangle> selPixelAreaList = new List<Rectangle>();
                                selPixelAreaList.Add(new Rectangle(depRect.X - scanBdPos.X - screen.ScreenX,
                                    depRect.Y - scanBdPos.Y - screen.ScreenY, depRect.Width, depRect.Height));

                                palAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanBdRegionInfo, selPixelAreaList,
                                    scanBdPos));
                            }
                        }
                    }

                }
                else if (ledDisplayInfo.Type == LEDDisplyType.SimpleDisplay)
                {
                    // Same as the standard branch, except that boards with SenderIndex 255 are not
                    // skipped here.
                    SimpleLEDDisplayInfo standLEDInfo = (SimpleLEDDisplayInfo)ledDisplayInfo;
                    for (int w = 0; w < standLEDInfo.ScanBdRows; w++)
                    {
                        for (int h = 0; h < standLEDInfo.ScanBdCols; h++)
                        {
                            ScanBoardRegionInfo scanBdRegionInfo = standLEDInfo[h, w];
                            Point scanBdPos = new Point(scanBdRegionInfo.X - screenPosition.X, scanBdRegionInfo.Y - screenPosition.Y);
                            Rectangle depRect = new Rectangle(scanBdPos.X + screen.ScreenX, scanBdPos.Y + screen.ScreenY,
                                scanBdRegionInfo.Width, scanBdRegionInfo.Height);
                            if (depRect.IntersectsWith(rect))
                            {
                                depRect.Intersect(rect);
                                List<Rectangle> selPixelAreaList = new List<Rectangle>();
                                selPixelAreaList.Add(new Rectangle(depRect.X - scanBdPos.X - screen.ScreenX,
                                    depRect.Y - scanBdPos.Y - screen.ScreenY, depRect.Width, depRect.Height));

                                palAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanBdRegionInfo, selPixelAreaList,
                                    scanBdPos));
                            }
                        }
                    }
                }
                // Screens the selection does not reach get no dictionary entry.
                if (palAreaInfoList == null || palAreaInfoList.Count == 0)
                    continue;
                // If an equal key is already present, the boards are appended to its list instead
                // of replacing it.
                if (!sbSelectedAreaInfoList.ContainsKey(newLedScreenIfo))
                    sbSelectedAreaInfoList.Add(newLedScreenIfo, palAreaInfoList);
                else
                    sbSelectedAreaInfoList[newLedScreenIfo].AddRange(palAreaInfoList);
            }
            // Returns true even when no board overlaps, in which case the dictionary is empty.
            return true;

        }

        /// <summary>
        ///     获取被选中区域相交部分扫描板信息
        /// </summary>
        /// <param name="sbSelectedAreaInfoList">被选中区域相交部分扫描板信息</param>
        /// <returns></returns>
        public bool GetAllSBSelectedAreaInfo(out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList)
        {
            sbSelectedAreaInfoList = null;
            // Single-screen overload; the list is created before the range check, so on a false
            // return after that check the caller still gets an empty list.
            if (_ledDisplayInfo == null) return false;
            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();

            // Board coordinates are absolute, so the screen origin is subtracted to compare them
            // with the screen-relative selection.
            Point screenPosition = _ledDisplayInfo.GetScreenPosition();

            Size screenSize = _ledDisplayInfo.GetScreenSize();
            // The area must end inside the screen: on a 256-wide screen, X 200 with width 64 fails
            // because 264 > 256.
            if (Convert.ToInt32(this.numericUpDown_areaX.Value) + Convert.ToInt32(this.numericUpDown_areaWidth.Value) >
                screenSize.Width ||
                Convert.ToInt32(this.numericUpDown_areaY.Value) + Convert.ToInt32(this.numericUpDown_areaHeight.Value) >
                screenSize.Height)
            {
                return false;
            }

            Rectangle rect = new Rectangle(Convert.ToInt32(this.numericUpDown_areaX.Value),
                Convert.ToInt32(this.numericUpDown_areaY.Value),
                Convert.ToInt32(this.numericUpDown_areaWidth.Value),
                Convert.ToInt32(this.numericUpDown_areaHeight.Value));
            if (_ledDisplayInfo.Type == LEDDisplyType.ComplexDisplay)
            {
                ComplexLEDDisplayInfo complexInfo = (ComplexLEDDisplayInfo)_ledDisplayInfo;
                // Complex layouts list boards freely, so candidates are filtered by overlap first.
                List<ScanBoardRegionInfo> scanBdRegionInfoList = complexInfo.ScanBoardRegionInfoList.FindAll(
                    delegate(ScanBoardRegionInfo info)
                    {
                        Rectangle depRect = new Rectangle(info.X - screenPosition.X, info.Y - screenPosition.Y,
                            info.Width, info.Height);
                        if (depRect.IntersectsWith(rect))
                            return true;
                        else return false;
                    });
                if (scanBdRegionInfoList != null)
                {
                    for (int bdnum = 0; bdnum < scanBdRegionInfoList.Count; bdnum++)
                    {
                        // Example: screen at X 100 and board at X 164 with width 64 give
                        // scanBdPos.X 64; a selection from 80 with width 100 overlaps 80..144, so
                        // the pixel area is X 16, width 48.
                        Point scanBdPos = new Point(scanBdRegionInfoList[bdnum].X - screenPosition.X, scanBdRegionInfoList[bdnum].Y - screenPosition.Y);
                        Rectangle depRect = new Rectangle(scanBdPos.X, scanBdPos.Y, scanBdRegionInfoList[bdnum].Width, scanBdRegionInfoList[bdnum].Height);
                        depRect.Intersect(rect);
                        List<Rectangle> selPixelAreaList = new List<Rectangle>();
                        selPixelAreaList.Add(new Rectangle(depRect.X - scanBdPos.X, depRect.Y - scanBdPos.Y,
                            depRect.Width, depRect.Height));

                        sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanBdRegionInfoList[bdnum],
                            selPixelAreaList, scanBdPos));
                    }
                }
            }
            else if (_ledDisplayInfo.Type == LEDDisplyType.StandardDisplay)
            {
                StandardLEDDisplayInfo standLEDInfo = (StandardLEDDisplayInfo)_ledDisplayInfo;
                // Boards with SenderIndex 255 are left out, as the existing note says; every other
                // board is tested against the selection.
                for (int w = 0; w < standLEDInfo.ScanBoardRows; w++)
                {
                    for (int h = 0; h < standLEDInfo.ScanBoardCols; h++)
                    {
                        ScanBoardRegionInfo scanBdRegionInfo = standLEDInfo[h, w];
                        if (scanBdRegionInfo.SenderIndex == 255)    //当发送卡编号为0xff（255）时 为异形卡
                            continue;
                        Point scanBdPos = new Point(scanBdRegionInfo.X - screenPosition.X, scanBdRegionInfo.Y - screenPosition.Y);
                        Rectangle depRect = new Rectangle(scanBdPos.X, scanBdPos.Y, scanBdRegionInfo.Width,
                            scanBdRegionInfo.Height);
                        if (depRect.IntersectsWith(rect))
                        {
                            depRect.Intersect(rect);
                            List<Rectangle> selPixelAreaList = new List<Rectangle>();
                            selPixelAreaList.Add(new Rectangle(depRect.X - scanBdPos.X, depRect.Y - scanBdPos.Y,
                                depRect.Width, depRect.Height));

                            sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanBdRegionInfo, selPixelAreaList,
                                scanBdPos));
                        }
                    }
                }

            }
            else if (_ledDisplayInfo.Type == LEDDisplyType.SimpleDisplay)
            {
                // Same per-board computation as the standard branch, without the SenderIndex 255
                // skip.
                SimpleLEDDisplayInfo standLEDInfo = (SimpleLEDDisplayInfo)_ledDisplayInfo;
                for (int w = 0; w < standLEDInfo.ScanBdRows; w++)
                {
                    for (int h = 0; h < standLEDInfo.ScanBdCols; h++)
                    {
                        ScanBoardRegionInfo scanBdRegionInfo = standLEDInfo[h, w];
                        Point scanBdPos = new Point(scanBdRegionInfo.X - screenPosition.X, scanBdRegionInfo.Y - screenPosition.Y);
                        Rectangle depRect = new Rectangle(scanBdPos.X, scanBdPos.Y, scanBdRegionInfo.Width,
                            scanBdRegionInfo.Height);
                        if (depRect.IntersectsWith(rect))
                        {
                            depRect.Intersect(rect);
                            List<Rectangle> selPixelAreaList = new List<Rectangle>();
                            selPixelAreaList.Add(new Rectangle(depRect.X - scanBdPos.X, depRect.Y - scanBdPos.Y,
                                depRect.Width, depRect.Height));

                            sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanBdRegionInfo, selPixelAreaList,
                                scanBdPos));
                        }
                    }
                }
            }
            // True once the range check passes, even if the list stays empty.
            return true;
        }

        /// <summary>
        /// 获取屏坐标系下被选中的区域
        /// </summary>
        /// <param name="selectPoint"></param>
        /// <param name="selectSize"></param>
        /// <returns></returns>
        public bool GetAllSBSelectedAreaCoordinate(out Point selectPoint, out Size selectSize)
        {
            selectPoint = default(Point);
            selectSize = default(Size);
            // Only the single-screen mode is supported; with no single screen it returns false and
            // default values.
            if (_ledDisplayInfo == null) return false;

            selectPoint = _ledDisplayInfo.GetScreenPosition();

            // Converts the relative start back to absolute: a screen at (100,50) with X 10 and Y
            // 20 gives (110,70).
            selectPoint = new Point(selectPoint.X + Convert.ToInt32(this.numericUpDown_areaX.Value), selectPoint.Y + Convert.ToInt32(this.numericUpDown_areaY.Value));

            selectSize = new Size(Convert.ToInt32(this.numericUpDown_areaWidth.Value),
                Convert.ToInt32(this.numericUpDown_areaHeight.Value));

            return true;
        }


        /// <summary>
        /// 图片模式时锁定设置区域的宽和高
        /// </summary>
        public void PixelModelUISetting(bool isenable)
        {
            // Turning the width and height boxes off also stops the X/Y handlers from shrinking
            // them, so a locked size that overflows is only flagged in red.
            numericUpDown_areaWidth.Enabled = isenable;
            numericUpDown_areaHeight.Enabled = isenable;
        }

        /// <summary>
        /// Reports whether a single screen is set, and gives its absolute origin if so.
        /// </summary>
        private bool GetScreenPoint(out Point pointmp)
        {
            pointmp = default(Point);
            if (_ledDisplayInfo == null) return false;
            pointmp = _ledDisplayInfo.GetScreenPosition();
            return true;
        }

        private void numericUpDown_area_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Compares the sender's Name with the designer names, so renaming a spin box
                // breaks the matching branch.
                if (sender is NumericUpDown)
                {
                    NumericUpDown tmp = sender as NumericUpDown;
                    Size screenSize;
                    // Uses the physical display when set; with neither display set, GetScreenSize
                    // is called on null and the catch below swallows the exception.
                    if(_physicalDisplayInfo != null)
                        screenSize = GetPhysicalDisplaySize();
                    else
                        screenSize = _ledDisplayInfo.GetScreenSize();
                    // Moving X shrinks the width to fit: screen 256, X changed to 220 with width
                    // 64 sets width to 36.
                    if (tmp.Name == "numericUpDown_areaX" && numericUpDown_areaWidth.Enabled)
                    {
                        if (numericUpDown_areaX.Value + numericUpDown_areaWidth.Value > screenSize.Width)
                        {
                            SafeSetNumericValue(numericUpDown_areaWidth, screenSize.Width - numericUpDown_areaX.Value);
                        }

                    }
                    if (tmp.Name == "numericUpDown_areaY" && numericUpDown_areaHeight.Enabled)
                    {
                        if (numericUpDown_areaY.Value + numericUpDown_areaHeight.Value > screenSize.Height)
                        {
                            SafeSetNumericValue(numericUpDown_areaHeight, screenSize.Height - numericUpDown_areaY.Value);
                        }
                    }
                    // Growing the width pushes X left instead: screen 256, X 200, width changed to
                    // 100 sets X to 156.
                    if (tmp.Name == "numericUpDown_areaWidth")
                    {
                        if (numericUpDown_areaX.Value + numericUpDown_areaWidth.Value > screenSize.Width)
                        {
                            SafeSetNumericValue(numericUpDown_areaX, screenSize.Width - numericUpDown_areaWidth.Value);
                        }
                    }
                    if (tmp.Name == "numericUpDown_areaHeight")
                    {
                        if (numericUpDown_areaY.Value + numericUpDown_areaHeight.Value > screenSize.Height)
                        {
                            SafeSetNumericValue(numericUpDown_areaY, screenSize.Height - numericUpDown_areaHeight.Value);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure in the clamping is ignored so that the checks and notification below
                // still run.
                ;
            }
            // Validation and notification run after every value change, including the nested
            // changes made by the clamping above.
            numericUpDown_area_KeyUp(sender, null);

        }

        private void numericUpDown_area_KeyUp(object sender, KeyEventArgs e)
        {
            NumericUpDown tempObj = sender as NumericUpDown;
            // A box whose text was cleared is refilled with its current Value.
            if (string.IsNullOrEmpty((sender as UpDownBase).Text))
            {
                tempObj.Text = tempObj.Value.ToString();
            }
            Point p1 = new Point(0, 0);
            Size screenSize;
            screenSize = default(Size);
            // Unlike the clamp handler, this call has no try block, so an exception from
            // GetScreenSize here is not caught.
            if (_physicalDisplayInfo != null)
                screenSize = GetPhysicalDisplaySize();
            else
                screenSize = _ledDisplayInfo.GetScreenSize();

            Rectangle rectmp =
                new Rectangle((int)numericUpDown_areaX.Value,
                    (int)numericUpDown_areaY.Value,
                    (int)numericUpDown_areaWidth.Value,
                    (int)numericUpDown_areaHeight.Value);
            // The selection must lie inside the screen, whether or not its size is locked: on a
            // 256x128 screen with a 64x32 area, X must stay at or below 192.
            Rectangle rect2 = new Rectangle(new Point(0, 0), screenSize);
            // Rectangle.Contains accepts edges, so an area ending exactly at the screen border
            // counts as inside.
            if (!rect2.Contains(rectmp))
            {
                // In single-screen mode listeners are first sent an empty list so they drop any
                // previous selection.
                if (_ledDisplayInfo != null)
                    OnSelSBAreaInfoChangedEvent(this, new SelSBAreaInfoChangedEventArgs(new List<ScanBoardSelectedAreaInfo>()));
                // Only the box that raised the change is flagged; its partner is not marked.
                _errControlRedraw[tempObj] = Color.Red;
            }
            else
            {
                if (_errControlRedraw.ContainsKey(tempObj))
                {
                    _errControlRedraw.Remove(tempObj);
                }
            }
            // Once the horizontal extent fits, both X and width lose their flags, whichever one
            // triggered the earlier error.
            if (!((int)numericUpDown_areaX.Value + (int)numericUpDown_areaWidth.Value > screenSize.Width))
            {
                if (_errControlRedraw.ContainsKey(numericUpDown_areaX))
                {
                    _errControlRedraw.Remove(numericUpDown_areaX);
                }
                if (_errControlRedraw.ContainsKey(numericUpDown_areaWidth))
                {
                    _errControlRedraw.Remove(numericUpDown_areaWidth);
                }
            }
            if (!((int)numericUpDown_areaY.Value + (int)numericUpDown_areaHeight.Value > screenSize.Height))
            {
                if (_errControlRedraw.ContainsKey(numericUpDown_areaY))
                {
                    _errControlRedraw.Remove(numericUpDown_areaY);
                }
                if (_errControlRedraw.ContainsKey(numericUpDown_areaHeight))
                {
                    _errControlRedraw.Remove(numericUpDown_areaHeight);
                }
            }
            // Repaints the panel so the Paint handler redraws outlines from the updated map.
            panel_pixelAreaSelect.Invalidate();
            if (_ledDisplayInfo != null)
            {
                List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList;
                // The return value is not checked; after a failed range check the list is empty,
                // so listeners get a second empty notification.
                bool sucess = GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
                try
                {
                    // Exceptions thrown by subscribers are logged and do not propagate out of the
                    // value-change path.
                    OnSelSBAreaInfoChangedEvent(this, new SelSBAreaInfoChangedEventArgs(sbSelectedAreaInfoList));
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(" >> UC_PixelSelect >> numericUpDown_area_KeyUp >> " + ex.ToString());
                }
            }
        }

        private void panel_pixelAreaSelect_Paint(object sender, PaintEventArgs e)
        {
            // Passes each flagged control and its stored color to CustomTransform.RectagleCtrl on
            // the panel's Graphics.
            foreach (KeyValuePair<Control, Color> n in _errControlRedraw)
            {
                CustomTransform.RectagleCtrl(e.Graphics, n.Key, n.Value, 2, new Size(2, 2));
            }
        }

        /// <summary>
        /// components is released only on an explicit Dispose; the base class then disposes the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each spin box's initial Value is assigned before its ValueChanged handler is attached,
        /// so building the control never runs the handler, which would need display info.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_pixelAreaSelect = new Panel();
            this.numericUpDown_areaHeight = new NumericUpDown();
            this.label_areaHeightSc = new Label();
            this.numericUpDown_areaWidth = new NumericUpDown();
            this.label_areaWidthSc = new Label();
            this.numericUpDown_areaY = new NumericUpDown();
            this.label_startRowNumSc = new Label();
            this.numericUpDown_areaX = new NumericUpDown();
            this.label_startColNumSc = new Label();
            this.panel_pixelAreaSelect.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_areaHeight)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_areaWidth)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_areaY)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_areaX)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_pixelAreaSelect
            // 
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaHeight);
            this.panel_pixelAreaSelect.Controls.Add(this.label_areaHeightSc);
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaWidth);
            this.panel_pixelAreaSelect.Controls.Add(this.label_areaWidthSc);
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaY);
            this.panel_pixelAreaSelect.Controls.Add(this.label_startRowNumSc);
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaX);
            this.panel_pixelAreaSelect.Controls.Add(this.label_startColNumSc);
            this.panel_pixelAreaSelect.Location = new Point(39, 44);
            this.panel_pixelAreaSelect.Name = "panel_pixelAreaSelect";
            this.panel_pixelAreaSelect.Size = new Size(234, 166);
            this.panel_pixelAreaSelect.TabIndex = 6;
            this.panel_pixelAreaSelect.Paint += new PaintEventHandler(this.panel_pixelAreaSelect_Paint);
            // 
            // numericUpDown_areaHeight
            // 
            this.numericUpDown_areaHeight.Location = new Point(127, 128);
            this.numericUpDown_areaHeight.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this.numericUpDown_areaHeight.Name = "numericUpDown_areaHeight";
            this.numericUpDown_areaHeight.Size = new Size(95, 21);
            this.numericUpDown_areaHeight.TabIndex = 7;
            this.numericUpDown_areaHeight.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_areaHeight.ValueChanged += new EventHandler(this.numericUpDown_area_ValueChanged);
            // 
            // label_areaHeightSc
            // 
            this.label_areaHeightSc.AutoEllipsis = true;
            this.label_areaHeightSc.Location = new Point(13, 133);
            this.label_areaHeightSc.Name = "label_areaHeightSc";
            this.label_areaHeightSc.Size = new Size(108, 20);
            this.label_areaHeightSc.TabIndex = 6;
            this.label_areaHeightSc.Text = "区域高度：";
            // 
            // numericUpDown_areaWidth
            // 
            this.numericUpDown_areaWidth.Location = new Point(127, 91);
            this.numericUpDown_areaWidth.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this.numericUpDown_areaWidth.Name = "numericUpDown_areaWidth";
            this.numericUpDown_areaWidth.Size = new Size(95, 21);
            this.numericUpDown_areaWidth.TabIndex = 5;
            this.numericUpDown_areaWidth.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_areaWidth.ValueChanged += new EventHandler(this.numericUpDown_area_ValueChanged);
            // 
            // label_areaWidthSc
            // 
            this.label_areaWidthSc.AutoEllipsis = true;
            this.label_areaWidthSc.Location = new Point(13, 96);
            this.label_areaWidthSc.Name = "label_areaWidthSc";
            this.label_areaWidthSc.Size = new Size(108, 20);
            this.label_areaWidthSc.TabIndex = 4;
            this.label_areaWidthSc.Text = "区域宽度：";
            // 
            // numericUpDown_areaY
            // 
            this.numericUpDown_areaY.Location = new Point(127, 54);
            this.numericUpDown_areaY.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this.numericUpDown_areaY.Name = "numericUpDown_areaY";
            this.numericUpDown_areaY.Size = new Size(95, 21);
            this.numericUpDown_areaY.TabIndex = 3;
            this.numericUpDown_areaY.ValueChanged += new EventHandler(this.numericUpDown_area_ValueChanged);
            // 
            // label_startRowNumSc
            // 
            this.label_startRowNumSc.AutoEllipsis = true;
            this.label_startRowNumSc.Location = new Point(13, 59);
            this.label_startRowNumSc.Name = "label_startRowNumSc";
            this.label_startRowNumSc.Size = new Size(108, 20);
            this.label_startRowNumSc.TabIndex = 2;
            this.label_startRowNumSc.Text = "起始像素行号：";
            // 
            // numericUpDown_areaX
            // 
            this.numericUpDown_areaX.Location = new Point(127, 17);
            this.numericUpDown_areaX.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this.numericUpDown_areaX.Name = "numericUpDown_areaX";
            this.numericUpDown_areaX.Size = new Size(95, 21);
            this.numericUpDown_areaX.TabIndex = 1;
            this.numericUpDown_areaX.ValueChanged += new EventHandler(this.numericUpDown_area_ValueChanged);
            // 
            // label_startColNumSc
            // 
            this.label_startColNumSc.AutoEllipsis = true;
            this.label_startColNumSc.Location = new Point(13, 22);
            this.label_startColNumSc.Name = "label_startColNumSc";
            this.label_startColNumSc.Size = new Size(108, 20);
            this.label_startColNumSc.TabIndex = 0;
            this.label_startColNumSc.Text = "起始像素列号：";
            // 
            // UC_PixelSelect
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.panel_pixelAreaSelect);
            this.Name = "UC_PixelSelect";
            this.Size = new Size(312, 254);
            this.panel_pixelAreaSelect.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDown_areaHeight)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_areaWidth)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_areaY)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_areaX)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
