/*
 * A WinForms control that holds a pixel rectangle (X, Y, width, height) in four numeric fields and
 * maps it onto the scan-board regions of either one LED display or a combined physical display
 * built from several sub-screens. Assigning either display property resets the rectangle to cover
 * that whole display. Every field change is clamped against the display size in
 * numericUpDown_area_ValueChanged, which then calls numericUpDown_area_KeyUp to flag out-of-range
 * fields in _errControlRedraw, repaint the panel and raise SelSBAreaInfoChangedEvent. The
 * GetAllSBSelectedAreaInfo overloads clip each region to the rectangle and report the overlap in
 * region-local pixels. A display should be assigned before the fields change, because both
 * handlers read _ledDisplayInfo for the size whenever _physicalDisplayInfo is null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.LctCommon;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 像素区域选择控件
    /// </summary>
    public partial class UC_PixelSelect : UserControl , ISbSelected
    {
        /// <summary>
        /// When set, this display's GetScreenPosition is treated as the origin of the selection
        /// fields, so field values are display-local pixels.
        /// </summary>
        private ILEDDisplayInfo _ledDisplayInfo = null; // 存储传进来的屏显示信息
        [System.ComponentModel.Browsable(false)]
        public ILEDDisplayInfo LedDisplayInfo
        {
            get { return _ledDisplayInfo; }
            // Setting a display resets the selection to cover all of it; each Value assignment
            // raises ValueChanged, so the clamping and event logic run during the reset.
            set 
            { 
                _ledDisplayInfo = value;
                if (_ledDisplayInfo != null)
                {
                    Point points = _ledDisplayInfo.GetScreenPosition();
                    Size sizes = _ledDisplayInfo.GetScreenSize();
                    // X and Y are zeroed before width and height are set; otherwise the width
                    // branch of the ValueChanged handler would see the old X and move X left, e.g.
                    // X=50 and a new width of 192 on a 192-wide display would force X to 0 through
                    // a clamp.
                    numericUpDown_areaX.Value = 0;
                    numericUpDown_areaY.Value = 0;
                    // NumericUpDown rejects values above its Maximum (65536 in the designer) with
                    // ArgumentOutOfRangeException.
                    numericUpDown_areaWidth.Value = sizes.Width;
                    numericUpDown_areaHeight.Value = sizes.Height;
                }
            }
        }
        
        /// <summary>
        /// Setting this does not clear _ledDisplayInfo; whenever it is non-null, the handlers take
        /// the size from it instead of from the single display.
        /// </summary>
        private PhysicalDisplayInfo _physicalDisplayInfo = null;// 存储传进来的物理屏显示信息
        [System.ComponentModel.Browsable(false)]
        public PhysicalDisplayInfo PhysicalDisplayInfo
        {
            get { return _physicalDisplayInfo; }
            set 
            {
                _physicalDisplayInfo = value;
                if (_physicalDisplayInfo != null)
                {
                    // The size is the bounding box of all sub-screens, not the size of any one of
                    // them.
                    Size sizes = GetPhysicalDisplaySize();
                    numericUpDown_areaX.Value = 0;
                    numericUpDown_areaY.Value = 0;
                    numericUpDown_areaWidth.Value = sizes.Width;
                    numericUpDown_areaHeight.Value = sizes.Height;
                }
            }
        }

        public UC_PixelSelect()
        {
            InitializeComponent();
        }

        // 获取物理屏尺寸
        private Size GetPhysicalDisplaySize()
        {
            // Computes the bounding box of every sub-screen in the combined layout: width is the
            // largest right edge minus the smallest left edge, height the same vertically. For
            // example, sub-screens at X=0 (width 128) and X=128 (width 64) give 192 - 0 = 192
            // pixels wide. Callers must check _physicalDisplayInfo for null first, because this
            // method dereferences it.
            Size _physicalDisplaySizeOut = new Size(0, 0); // 物理屏大小度初始值
            int iXtemp = -1;//最大X值临时变量
            int iXMin = int.MaxValue;//最小X值临时变量
            int iYtemp = -1;//最大Y值临时变量
            int iYMin = int.MaxValue;//最小Y值临时变量
            // 计算选中扫描板大小和偏置大小
            foreach (OneScreenInfoOfSupperDisplay subScreenInfoTemp in _physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int realIndexTemp = subScreenInfoTemp.ScreenIndex;
                // Each sub-screen's CommPortName must be a key of CurConfigLedInfoIndexDic, or the
                // dictionary indexer throws KeyNotFoundException.
                int realIndexTempList = _physicalDisplayInfo.CurConfigLedInfoIndexDic[subScreenInfoTemp.CommPortName].FindIndex(a => a == realIndexTemp);

                iXMin = Math.Min(iXMin, subScreenInfoTemp.ScreenX);
                iXtemp = Math.Max(iXtemp, subScreenInfoTemp.ScreenX + subScreenInfoTemp.ScreenWidth);
                iYMin = Math.Min(iYMin, subScreenInfoTemp.ScreenY);
                iYtemp = Math.Max(iYtemp, subScreenInfoTemp.ScreenY + subScreenInfoTemp.ScreenHeight);
            }
            // With an empty sub-screen list the sentinels are never replaced, so each dimension
            // becomes -1 - int.MaxValue.
            _physicalDisplaySizeOut.Height = iYtemp - iYMin;
            _physicalDisplaySizeOut.Width = iXtemp - iXMin;
            return _physicalDisplaySizeOut;
        }

        /// <summary>
        /// The getter returns the raw field value, which is local to the display. The setter takes
        /// an absolute coordinate and subtracts the single display's screen X when there is one.
        /// For example, with the screen at X=100, assigning 150 stores 50 and reading then gives
        /// 50.
        /// </summary>
        public int SelectedStartX 
        {
            get { return int.Parse(numericUpDown_areaX.Value.ToString()); }
            set 
            {
                Point pointMP;
                // When only a physical display is set, GetScreenPoint returns false and the value
                // is stored unchanged.
                if (GetScreenPoint(out pointMP))
                {
                    numericUpDown_areaX.Value = value - pointMP.X;
                }
                else
                {
                    numericUpDown_areaX.Value = value;
                }
            }
        }
        public int SelectedStartY
        {
            get { return int.Parse(numericUpDown_areaY.Value.ToString()); }
            set 
            {
                Point pointMP;
                if (GetScreenPoint(out pointMP))
                {
                    numericUpDown_areaY.Value = value - pointMP.Y;
                }
                else
                {
                    numericUpDown_areaY.Value = value;
                }
            }
        }
        /// <summary>
        /// Width and height need no origin shift, so they pass straight through to the fields.
        /// </summary>
        public int SelectedWidth 
        {
            get { return int.Parse(numericUpDown_areaWidth.Value.ToString()); }
            set { numericUpDown_areaWidth.Value = value; }
        }
        public int SelectedHeight 
        {
            get { return int.Parse(numericUpDown_areaHeight.Value.ToString()); }
            set { numericUpDown_areaHeight.Value = value; }
        }

        /// <summary>
        /// Holds the fields currently flagged out of range, each with its border color;
        /// numericUpDown_area_KeyUp adds and removes entries, and panel_pixelAreaSelect_Paint draws
        /// one marker per entry.
        /// </summary>
        private Dictionary<Control, Color> _errControlRedraw = new Dictionary<Control, Color>();// 里面保存需要重绘的控件和对应的边框颜色

        public event SelSBAreaInfoChangedEventHandler SelSBAreaInfoChangedEvent; // 选中的扫描板区域信息发生变化事件
        /// <summary>
        /// The event is always raised with this control as sender; the sender argument is not
        /// forwarded.
        /// </summary>
        private void OnSelSBAreaInfoChangedEvent(object sender, SelSBAreaInfoChangedEventArgs args)
        {
            if (SelSBAreaInfoChangedEvent != null)
            {
                SelSBAreaInfoChangedEvent(this, args);
            }
        }

        #region 获取选中扫描板区域信息

        /// <summary>
        /// Maps the selection onto every sub-screen of the physical display. It returns false and a
        /// null dictionary when no physical display is set or when the rectangle extends past the
        /// bounding box. Otherwise it returns true with one entry per sub-screen that overlaps at
        /// least one region; the dictionary can be empty.
        /// </summary>
        public bool GetAllSBSelectedAreaInfo(out Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> sbSelectedAreaInfoList)
        {
            sbSelectedAreaInfoList = null;

            if (_physicalDisplayInfo == null)
            {
                return false;
            }
            Size sizeMP = new Size(0, 0); // 物理屏大小度初始值
            int iXtemp = -1;//最大X值临时变量
            int iXMin = int.MaxValue;//最小X值临时变量
            int iYtemp = -1;//最大Y值临时变量
            int iYMin = int.MaxValue;//最小Y值临时变量
            // 计算选中扫描板大小和偏置大小
            foreach (OneScreenInfoOfSupperDisplay subScreenInfoTemp in _physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int realIndexTemp = subScreenInfoTemp.ScreenIndex;
                int realIndexTempList = _physicalDisplayInfo.CurConfigLedInfoIndexDic[subScreenInfoTemp.CommPortName].FindIndex(a => a == realIndexTemp);

                iXMin = Math.Min(iXMin, subScreenInfoTemp.ScreenX);
                iXtemp = Math.Max(iXtemp, subScreenInfoTemp.ScreenX + subScreenInfoTemp.ScreenWidth);
                iYMin = Math.Min(iYMin, subScreenInfoTemp.ScreenY);
                iYtemp = Math.Max(iYtemp, subScreenInfoTemp.ScreenY + subScreenInfoTemp.ScreenHeight);
            }
            sizeMP.Height = iYtemp - iYMin;
            sizeMP.Width = iXtemp - iXMin;
            // The rectangle is checked against the bounding-box size with its origin at 0,0, so
            // the output stays null on this failure path.
            if ((int)numericUpDown_areaX.Value + (int)numericUpDown_areaWidth.Value > sizeMP.Width
                || (int)numericUpDown_areaY.Value + (int)numericUpDown_areaHeight.Value > sizeMP.Height)
            {
                return false;
            }
            // The output is created only after both checks pass, so callers can tell a rejected
            // selection (null) from one that covers no region (empty).
            sbSelectedAreaInfoList = new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>();
            foreach (OneScreenInfoOfSupperDisplay subScreenInfo in _physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int realIndex = subScreenInfo.ScreenIndex;
                // The position of ScreenIndex in the port's index list selects the matching
                // display in LedInfoDic; if the index is absent, FindIndex gives -1 and the list
                // indexer throws.
                int realIndexList = _physicalDisplayInfo.CurConfigLedInfoIndexDic[subScreenInfo.CommPortName].FindIndex(a => a == realIndex);
                ILEDDisplayInfo ledDisplayInfo = _physicalDisplayInfo.LedInfoDic[subScreenInfo.CommPortName][realIndexList];
                // Region coordinates are absolute; subtracting this position makes them local to
                // the display, and adding the sub-screen's ScreenX/ScreenY moves them into
                // combined coordinates.
                Point pointOfScreen = ledDisplayInfo.GetScreenPosition();
                LedScreenInfo ledScreenInfo = new LedScreenInfo()
                {
                    screen = subScreenInfo,
                    lEDDisplayInfo = ledDisplayInfo,
                };

                List<ScanBoardSelectedAreaInfo> tempSB = new List<ScanBoardSelectedAreaInfo>();
                // The selection rectangle is already in combined coordinates, which is the space
                // every region rectangle is moved into before testing.
                Rectangle rectSelectBD = new Rectangle((int)numericUpDown_areaX.Value, (int)numericUpDown_areaY.Value
                , (int)numericUpDown_areaWidth.Value, (int)numericUpDown_areaHeight.Value);
                // Only complex, standard and simple layouts add regions; any other type leaves
                // tempSB empty, and that sub-screen is skipped below.
                if (ledDisplayInfo.Type == LEDDisplyType.LEDDisply_Complex)
                {
                    ComplexLEDDisplayInfo complexLeddisplayinfo = (ComplexLEDDisplayInfo)ledDisplayInfo;
                    List<ScanBoardRegionInfo> listTemp = complexLeddisplayinfo.ScanBoardRegionInfoList.FindAll((ScanBoardRegionInfo info) =>
                    {
                        // Complex boards are moved into combined-screen coordinates by the
                        // sub-screen offset, like the standard and simple branches below.
                        Rectangle rect = new Rectangle(info.X - pointOfScreen.X + subScreenInfo.ScreenX, info.Y - pointOfScreen.Y + subScreenInfo.ScreenY, (int)info.Width, (int)info.Height);
                        if (rect.IntersectsWith(rectSelectBD))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    });
                    if (listTemp != null)
                    {
                        for (int i = 0; i < listTemp.Count; i++)
                        {
                            // pointSB is the region's display-local origin. It is stored with the
                            // result and later subtracted again to turn the clipped rectangle into
                            // region-local pixels.
                            Point pointSB = new Point(listTemp[i].X - pointOfScreen.X, listTemp[i].Y - pointOfScreen.Y);
                            Rectangle rectBD = new Rectangle(pointSB.X + subScreenInfo.ScreenX, pointSB.Y + subScreenInfo.ScreenY, (int)listTemp[i].Width, (int)listTemp[i].Height);
                            // FindAll kept only regions that intersect the selection, so this clip
                            // always leaves a non-empty rectangle.
                            rectBD.Intersect(rectSelectBD);

                            List<Rectangle> listPixIgnore = new List<Rectangle>();
                            // Worked case: display at X=100, region at X=164 (width 64),
                            // sub-screen ScreenX=128, selection X=200 width 100. Then
                            // pointSB.X=64, the combined span is 192..256, the clip gives
                            // 200..256, and the stored rectangle is X=200-64-128=8 with width 56.
                            listPixIgnore.Add(new Rectangle(rectBD.X - pointSB.X - subScreenInfo.ScreenX, rectBD.Y - pointSB.Y - subScreenInfo.ScreenY, rectBD.Width, rectBD.Height));

                            tempSB.Add(new ScanBoardSelectedAreaInfo(listTemp[i], listPixIgnore, pointSB));
                        }
                    }

                }
                else if (ledDisplayInfo.Type == LEDDisplyType.LEDDisply_Standard)
                {
                    StandardLEDDisplayInfo standardLeddisplayinfo = (StandardLEDDisplayInfo)ledDisplayInfo;

                    for (int i = 0; i < standardLeddisplayinfo.ScanBoardRows; i++)
                    {
                        for (int j = 0; j < standardLeddisplayinfo.ScanBoardCols; j++)
                        {
                            // The layout indexer takes the column first and the row second.
                            ScanBoardRegionInfo SBRegionInfo = standardLeddisplayinfo[j, i];
                            // Cells whose SenderIndex is 255 are left out of the result.
                            if (SBRegionInfo.SenderIndex == 255)
                            {
                                continue;
                            }
                            // Same transform as the complex branch: display-local origin first,
                            // then the sub-screen offset for the intersection test.
                            Point pointSB = new Point(SBRegionInfo.X - pointOfScreen.X, SBRegionInfo.Y - pointOfScreen.Y);
                            Rectangle rect = new Rectangle(pointSB.X + subScreenInfo.ScreenX, pointSB.Y + subScreenInfo.ScreenY
                                , (int)SBRegionInfo.Width, (int)SBRegionInfo.Height);

                            if (rect.IntersectsWith(rectSelectBD))
                            {
                                rect.Intersect(rectSelectBD);

                                List<Rectangle> listPixIgnore = new List<Rectangle>();
                                listPixIgnore.Add(new Rectangle(rect.X - pointSB.X - subScreenInfo.ScreenX
                                    , rect.Y - pointSB.Y - subScreenInfo.ScreenY, rect.Width, rect.Height));

                                tempSB.Add(new ScanBoardSelectedAreaInfo(SBRegionInfo, listPixIgnore, pointSB));
                            }

                        }
                    }
                }
                else if (ledDisplayInfo.Type == LEDDisplyType.LEDDisply_Simple)
                {
                    SimpleLEDDisplayInfo simpleLeddisplayinfo = (SimpleLEDDisplayInfo)ledDisplayInfo;

                    for (int i = 0; i < simpleLeddisplayinfo.ScanBdRows; i++)
                    {
                        for (int j = 0; j < simpleLeddisplayinfo.ScanBdCols; j++)
                        {
                            ScanBoardRegionInfo SBRegionInfo = simpleLeddisplayinfo[j, i];
                            Point pointSB = new Point(SBRegionInfo.X - pointOfScreen.X, SBRegionInfo.Y - pointOfScreen.Y);
                            Rectangle rect = new Rectangle(pointSB.X + subScreenInfo.ScreenX, pointSB.Y + subScreenInfo.ScreenY
                                , (int)SBRegionInfo.Width, (int)SBRegionInfo.Height);

                            if (rect.IntersectsWith(rectSelectBD))
                            {
                                rect.Intersect(rectSelectBD);

                                List<Rectangle> listPixIgnore = new List<Rectangle>();
                                listPixIgnore.Add(new Rectangle(rect.X - pointSB.X - subScreenInfo.ScreenX
                                    , rect.Y - pointSB.Y - subScreenInfo.ScreenY, rect.Width, rect.Height));

                                tempSB.Add(new ScanBoardSelectedAreaInfo(SBRegionInfo, listPixIgnore, pointSB));
                            }

                        }
                    }
                }
                // Only sub-screens with at least one overlapping region get an entry.
                if (tempSB != null && tempSB.Count != 0)
                {
                    // If an equal key is already present, the regions are appended instead of
                    // letting Add throw ArgumentException.
                    if (!sbSelectedAreaInfoList.ContainsKey(ledScreenInfo))
                        sbSelectedAreaInfoList.Add(ledScreenInfo, tempSB);
                    else
                        sbSelectedAreaInfoList[ledScreenInfo].AddRange(tempSB);
                }
            }
            // True means the selection fit the bounding box, even when no region overlapped it.
            return true;
        }
        #endregion
        
        #region 获取选中扫描板区域信息
        /// <summary>
        /// 获取选中扫描板区域信息
        /// </summary>
        /// <param name="sbSelectedAreaInfoList">选中扫描板信息列表</param>
        /// <returns></returns>
        public bool GetAllSBSelectedAreaInfo(out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList)
        {
            // This overload works on the single display only; region rectangles stay display-local
            // and get no sub-screen offset.
            sbSelectedAreaInfoList = null;
            if (_ledDisplayInfo == null)
            {
                return false;
            }
            // Unlike the physical overload, the list exists before the size check, so a rejected
            // selection returns false together with an empty list rather than null.
            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            // Regions carry absolute coordinates. Subtracting this position puts them in the same
            // local space as the selection fields.
            Point pointOfScreen = _ledDisplayInfo.GetScreenPosition();
            Size size = _ledDisplayInfo.GetScreenSize();
            // The right and bottom edges may equal the display size exactly; only exceeding it
            // fails.
            if ((int)numericUpDown_areaX.Value + (int)numericUpDown_areaWidth.Value > size.Width 
                || (int)numericUpDown_areaY.Value + (int)numericUpDown_areaHeight.Value > size.Height)
            {
                return false;
            }
            Rectangle rectSelectBD = new Rectangle((int)numericUpDown_areaX.Value, (int)numericUpDown_areaY.Value
                , (int)numericUpDown_areaWidth.Value, (int)numericUpDown_areaHeight.Value);
            // Types other than complex, standard and simple produce an empty list but still return
            // true.
            if (_ledDisplayInfo.Type == LEDDisplyType.LEDDisply_Complex)
            {
                ComplexLEDDisplayInfo complexLeddisplayinfo = (ComplexLEDDisplayInfo)_ledDisplayInfo;
                List<ScanBoardRegionInfo> listTemp = complexLeddisplayinfo.ScanBoardRegionInfoList.FindAll((ScanBoardRegionInfo info) => 
                {
                    Rectangle rect = new Rectangle(info.X - pointOfScreen.X, info.Y - pointOfScreen.Y, (int)info.Width, (int)info.Height);
                    if (rect.IntersectsWith(rectSelectBD))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                });
                if (listTemp != null)
                {
                    for (int i = 0; i < listTemp.Count; i++)
                    {
                        // Worked case: screen at (100,50), region at (164,50) of size 64x32,
                        // selection (50,0,40,16). Then pointSB is (64,0), the clip is
                        // (64,0,26,16), and the region-local rectangle below is (0,0,26,16).
                        Point pointSB = new Point(listTemp[i].X - pointOfScreen.X, listTemp[i].Y - pointOfScreen.Y);
                        Rectangle rectBD = new Rectangle(pointSB.X, pointSB.Y, (int)listTemp[i].Width, (int)listTemp[i].Height);
                        rectBD.Intersect(rectSelectBD);

                        List<Rectangle> listPixIgnore = new List<Rectangle>();
                        listPixIgnore.Add(new Rectangle(rectBD.X - pointSB.X, rectBD.Y - pointSB.Y, rectBD.Width, rectBD.Height));

                        sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(listTemp[i], listPixIgnore, pointSB));
                    }
                }

            }
            else if (_ledDisplayInfo.Type == LEDDisplyType.LEDDisply_Standard)
            {
                StandardLEDDisplayInfo standardLeddisplayinfo = (StandardLEDDisplayInfo)_ledDisplayInfo;

                for (int i = 0; i < standardLeddisplayinfo.ScanBoardRows; i++)
                {
                    for (int j = 0; j < standardLeddisplayinfo.ScanBoardCols; j++)
                    {
                        ScanBoardRegionInfo SBRegionInfo = standardLeddisplayinfo[j, i];
                        // Standard-layout cells whose SenderIndex is 255 are skipped; only the
                        // standard-layout branches check for it.
                        if (SBRegionInfo.SenderIndex == 255)
                        {
                            continue;
                        }
                        Point pointSB = new Point(SBRegionInfo.X - pointOfScreen.X, SBRegionInfo.Y - pointOfScreen.Y);
                        Rectangle rect = new Rectangle(pointSB.X, pointSB.Y, (int)SBRegionInfo.Width, (int)SBRegionInfo.Height);

                        if (rect.IntersectsWith(rectSelectBD))
                        {
                            rect.Intersect(rectSelectBD);

                            List<Rectangle> listPixIgnore = new List<Rectangle>();
                            listPixIgnore.Add(new Rectangle(rect.X - pointSB.X, rect.Y - pointSB.Y, rect.Width, rect.Height));

                            sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(SBRegionInfo, listPixIgnore, pointSB));
                        }

                    }
                }
            }
            else if (_ledDisplayInfo.Type == LEDDisplyType.LEDDisply_Simple)
            {
                SimpleLEDDisplayInfo simpleLeddisplayinfo = (SimpleLEDDisplayInfo)_ledDisplayInfo;

                for (int i = 0; i < simpleLeddisplayinfo.ScanBdRows; i++)
                {
                    for (int j = 0; j < simpleLeddisplayinfo.ScanBdCols; j++)
                    {
                        // Simple layouts are indexed column first, row second, as in the standard
                        // branch.
                        ScanBoardRegionInfo SBRegionInfo = simpleLeddisplayinfo[j, i];
                        Point pointSB = new Point(SBRegionInfo.X - pointOfScreen.X, SBRegionInfo.Y - pointOfScreen.Y);
                        Rectangle rect = new Rectangle(pointSB.X, pointSB.Y, (int)SBRegionInfo.Width, (int)SBRegionInfo.Height);

                        if (rect.IntersectsWith(rectSelectBD))
                        {
                            rect.Intersect(rectSelectBD);

                            List<Rectangle> listPixIgnore = new List<Rectangle>();
                            listPixIgnore.Add(new Rectangle(rect.X - pointSB.X, rect.Y - pointSB.Y, rect.Width, rect.Height));

                            sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(SBRegionInfo, listPixIgnore, pointSB));
                        }

                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 获取整个选中扫描板的总区域及坐标
        /// </summary>
        /// <param name="selectPoint"></param>
        /// <param name="selectSize"></param>
        /// <returns></returns>
        public bool GetAllSBSelectedAreaCoordinate(out Point selectPoint, out Size selectSize)
        {
            // Returns the selection in absolute screen coordinates by adding the single display's
            // position to the field values; a physical display alone gives false and empty values.
            selectPoint = new Point();
            selectSize = new Size();
            if (_ledDisplayInfo == null)
            {
                return false;
            }
            selectPoint = _ledDisplayInfo.GetScreenPosition();
            // Example: screen at (100,50) with fields X=10, Y=5 gives (110,55); width and height
            // are copied unchanged.
            selectPoint = new Point(selectPoint.X + (int)numericUpDown_areaX.Value, selectPoint.Y + (int)numericUpDown_areaY.Value);
            selectSize = new Size((int)numericUpDown_areaWidth.Value, (int)numericUpDown_areaHeight.Value);
            return true;
        }
        #endregion

        #region 获取屏体上区域topx和topy
        /// <summary>
        /// 获取屏体上区域topx和topy
        /// </summary>
        /// <param name="pointmp"></param>
        /// <returns></returns>
        private bool GetScreenPoint(out Point pointmp)
        {
            // Reports the single display's screen position, or false with (0,0) when none is set;
            // only the SelectedStartX/Y setters use it.
            pointmp = new Point();
            if (_ledDisplayInfo == null)
            {
                return false;
            }
            pointmp = _ledDisplayInfo.GetScreenPosition();
            return true;
        }
        #endregion
        
        #region 区域宽高数值变化
        /// <summary>
        /// 区域宽高数值变化
        /// </summary>
        private void numericUpDown_area_ValueChanged(object sender, EventArgs e)
        {
            // Shared ValueChanged handler for all four fields. A change to X or Y shrinks width or
            // height to fit. A change to width or height moves X or Y back instead. Example: on a
            // 192-wide display with width 192, setting X to 50 cuts the width to 142.
            try
            {

                if (sender is NumericUpDown)
                {
                    NumericUpDown num = sender as NumericUpDown;//获取当前控件
                    Size sizemp;
                    // The physical display, when set, always defines the size limit, even if a
                    // single display is also assigned.
                    if (_physicalDisplayInfo != null)
                        sizemp = GetPhysicalDisplaySize();
                    else
                        sizemp = _ledDisplayInfo.GetScreenSize(); //获取屏幕宽高
                    // The sender is told apart by its designer Name string, so renaming a field
                    // breaks its branch.
                    if (num.Name == "numericUpDown_areaX")
                    {
                        if (numericUpDown_areaX.Value + numericUpDown_areaWidth.Value > sizemp.Width)
                        {
                            // This assignment raises ValueChanged again for the width field; by
                            // then X+width equals the limit, so that nested call changes nothing
                            // more.
                            numericUpDown_areaWidth.Value = sizemp.Width - numericUpDown_areaX.Value;
                        }
                    }
                    if (num.Name == "numericUpDown_areaY")
                    {
                        if (numericUpDown_areaY.Value + numericUpDown_areaHeight.Value > sizemp.Height)
                        {
                            numericUpDown_areaHeight.Value = sizemp.Height - numericUpDown_areaY.Value;
                        }
                    }
                    if (num.Name == "numericUpDown_areaWidth")
                    {
                        if (numericUpDown_areaX.Value + numericUpDown_areaWidth.Value > sizemp.Width)
                        {
                            // If width alone exceeds the display, this value is negative. The
                            // NumericUpDown setter then throws ArgumentOutOfRangeException
                            // (Minimum defaults to 0), the catch ends the adjustment, and the
                            // still-oversized rectangle is flagged by the call below.
                            numericUpDown_areaX.Value = sizemp.Width - numericUpDown_areaWidth.Value;
                        }
                    }
                    if (num.Name == "numericUpDown_areaHeight")
                    {
                        if (numericUpDown_areaY.Value + numericUpDown_areaHeight.Value > sizemp.Height)
                        {
                            numericUpDown_areaY.Value = sizemp.Height - numericUpDown_areaHeight.Value;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            
            // This runs after every change, including clamped or failed ones, so flags and the
            // event always reflect the final field values; the null KeyEventArgs is never read.
            numericUpDown_area_KeyUp(sender, null);
        }
        #endregion

        #region 区域数值改变时,反馈给LedDisplaySB
        /// <summary>
        /// Validates the current rectangle, updates the red flags, repaints and raises
        /// SelSBAreaInfoChangedEvent. The sender must be a NumericUpDown, because its Text and
        /// dictionary key are taken from it.
        /// </summary>
        private void numericUpDown_area_KeyUp(object sender, KeyEventArgs e)
        {
            NumericUpDown numforTemp = sender as NumericUpDown;
            // A field whose text was cleared gets its last Value written back, so it never stays
            // blank.
            if (string.IsNullOrEmpty((sender as NumericUpDown).Text))
            {
                numforTemp.Text = numforTemp.Value.ToString();
            }
            Point pointTemp = new Point(0,0);
            Size sizeOutTemp = new Size();
            if (_physicalDisplayInfo != null)
                sizeOutTemp = GetPhysicalDisplaySize();
            else
                sizeOutTemp = _ledDisplayInfo.GetScreenSize();
            Rectangle rect1 = new Rectangle((int)numericUpDown_areaX.Value, (int)numericUpDown_areaY.Value, (int)numericUpDown_areaWidth.Value, (int)numericUpDown_areaHeight.Value);
            Rectangle rect = new Rectangle(new Point(0, 0), sizeOutTemp);
            // The rectangle must lie fully inside (0,0)-(size), the same rule the
            // GetAllSBSelectedAreaInfo overloads use.
            if (rect.Contains(rect1) == false)
            {
                // An out-of-range selection first sends an empty list. The later event in this
                // method also carries an empty list, because the list overload rejects the same
                // rectangle.
                if (_ledDisplayInfo != null)
                    OnSelSBAreaInfoChangedEvent(this, new SelSBAreaInfoChangedEventArgs(new List<ScanBoardSelectedAreaInfo>()));
                // Only the field that triggered the check is flagged, although the other field on
                // the same axis may share the blame.
                _errControlRedraw[numforTemp] = Color.Red;
                
            }
            else
            {
                if (_errControlRedraw.ContainsKey(numforTemp))
                {
                    _errControlRedraw.Remove(numforTemp);
                }
            }
            // Once an axis fits, both of its fields are unflagged, including one flagged by an
            // earlier change to another field.
            if ((int)numericUpDown_areaX.Value + (int)numericUpDown_areaWidth.Value <= sizeOutTemp.Width)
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
            if ((int)numericUpDown_areaY.Value + (int)numericUpDown_areaHeight.Value <= sizeOutTemp.Height)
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
            // The panel repaint is what draws or removes the markers for the current
            // _errControlRedraw entries.
            panel_pixelAreaSelect.Invalidate();

            // Regions are reported only for a single display; with just a physical display, no
            // region event is raised here.
            if (_ledDisplayInfo != null)
            {
                List<ScanBoardSelectedAreaInfo> outScanBoadInfoSelected1;
                bool bTemp = GetAllSBSelectedAreaInfo(out outScanBoadInfoSelected1);
                try
                {
                    // Exceptions thrown by subscribers are logged rather than passed back into the
                    // UI event chain.
                    OnSelSBAreaInfoChangedEvent(this, new SelSBAreaInfoChangedEventArgs(outScanBoadInfoSelected1));
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(" >> UC_PixelSelect >> numericUpDown_area_KeyUp >> " + ex.ToString());
                }
            }
        }
        #endregion
        
        #region panel重绘
        /// <summary>
        /// Passes each flagged field and its stored color to CustomTransform.RectagleCtrl on the
        /// panel's Graphics; with no entries, nothing is drawn.
        /// </summary>
        private void panel_pixelAreaSelect_Paint(object sender, PaintEventArgs e)
        {
            foreach (var item in _errControlRedraw)
            {
                CustomTransform.RectagleCtrl(e.Graphics, item.Key, item.Value, 2, new Size(2, 2));
            }
        }
        #endregion
    }
}
