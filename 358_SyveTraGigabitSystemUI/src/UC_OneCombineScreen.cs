/*
 * Edits one combined ("super") display: each member screen is a draggable rectangle in the grid
 * layout, bound to a port and screen index picked in a shared screen-list window. The constructor
 * clones the given SupperDisplayInfo, corrects stored sizes against live LED data, builds one grid
 * per slot and marks each bound screen as used in the list window. Right-clicking a grid opens
 * that window, and its pick event fills the selected grid; unbinding and removal release screens
 * back to it. ProcessCurSupperDisplayInfo must run before CurSupperDisplayInfo reflects the edits,
 * since until then it holds the constructor's clone. Zoom comes from the scroll bar, or from Ctrl
 * plus the wheel when the IsDoControl flag is set.
 */
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using Nova.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_OneCombineScreen : UserControl
    {
        //工具提示
        CustomToolTip _customToolTip = null;

        //屏选择窗体
        Frm_ScreenList _screenListFrm = null;

        // Bold font created by UpdateFont and shared by the focus and selected styles.
        Font _boldFont = null;

        //默认格子大小
        readonly Point DefaultGridSize = new Point(640, 480);

        /// <summary>
        /// Position of this display in the caller's list, passed back unchanged with every rename
        /// notification.
        /// </summary>
        int _supperDisplayIndex = 0;

        /// <summary>
        /// 超级屏信息
        /// </summary>
        private SupperDisplayInfo _curSupperDisplayInfo = null;
        /// <summary>
        /// Holds the constructor's clone until ProcessCurSupperDisplayInfo replaces it with an
        /// object rebuilt from the grids.
        /// </summary>
        public SupperDisplayInfo CurSupperDisplayInfo
        {
            get { return _curSupperDisplayInfo; }
        }

        /// <summary>
        /// 软件所有的屏体信息
        /// </summary>
        Dictionary<string, List<ILEDDisplayInfo>> _ledInfoDic = null;
       
        /// <summary>
        /// Raised on every keystroke in the name box with this control's display index and the new
        /// text.
        /// </summary>
        public RenameSupperDisplayEventHandler RenameSupperDisplayEvent = null;
        
        public UC_OneCombineScreen(int displayIndex, SupperDisplayInfo displayInfo, 
            Dictionary<string, List<ILEDDisplayInfo>> LedInfoDic, Frm_ScreenList screenFrm)
        {
            // Style overrides follow InitializeComponent so they replace the designer values,
            // including its 100x100 default grid size.
            InitializeComponent();

            dragRectangleGridLayout_Screen.SelectedStyle.BackColor = Color.DarkGreen;
            dragRectangleGridLayout_Screen.SelectedStyle.NameForeColor = Color.Lime;
            dragRectangleGridLayout_Screen.SelectedStyle.GridNumberColor = Color.SpringGreen;
            dragRectangleGridLayout_Screen.FocusStyle.BackColor = Color.Aqua;
            dragRectangleGridLayout_Screen.NormalStyle.BackColor = Color.LightSkyBlue;
            dragRectangleGridLayout_Screen.DefaultGridSize = new System.Drawing.Size(640, 480);

            _ledInfoDic = LedInfoDic;
            _screenListFrm = screenFrm;
            _customToolTip = new CustomToolTip();
            _supperDisplayIndex = displayIndex;
            // Working on a clone keeps the caller's object untouched until
            // ProcessCurSupperDisplayInfo builds a new one.
            _curSupperDisplayInfo = (SupperDisplayInfo)displayInfo.Clone();

            if (_screenListFrm != null)
            {
                // Any number of these controls may share one list window; the handler ignores
                // picks while this control is hidden.
                _screenListFrm.ClickSetScreenInfoEvent += new SetScreenInfoForGrid(ScreenInfoFrm_ClickScreenInfoEvent);
            }

            //信息加载
            textBox_Name.Text = _curSupperDisplayInfo.SupperDisplayName;
            // Sizes are corrected before the grids are built, so the grids use the current screen
            // sizes rather than the saved ones.
            GetAllScreenNewSize();

            if (_curSupperDisplayInfo != null && _curSupperDisplayInfo.ScreenCount > 0)
            {
                for (byte screenIndex = 0; screenIndex < _curSupperDisplayInfo.ScreenCount; screenIndex++)
                {
                    if (_curSupperDisplayInfo[screenIndex] == null)
                    {
                        // An empty slot still gets a default-size grid so the grid count matches
                        // ScreenCount; slot 2, for example, is placed at (1280, 1280).
                        dragRectangleGridLayout_Screen.AddDefaultSizeGrid(new Point((screenIndex * DefaultGridSize.X), (screenIndex * DefaultGridSize.X)));
                        continue;
                    }
                    // The grid's binding carries port, index and sender SN, the same three values
                    // ProcessCurSupperDisplayInfo later copies back into a screen info.
                    var screenInfo = (OneScreenInfoOfSupperDisplay)_curSupperDisplayInfo[screenIndex].Clone();
                    Rectangle screenRect = new Rectangle(screenInfo.ScreenX, screenInfo.ScreenY, screenInfo.ScreenWidth, screenInfo.ScreenHeight);
                    
                    //设置绑定数据
                    ScreenGridBindingObj bindingObj = new ScreenGridBindingObj();
                    bindingObj.CommPort = screenInfo.CommPortName;
                    bindingObj.ScreenIndex = screenInfo.ScreenIndex;
                    bindingObj.SenderSN = screenInfo.FirstSenderSN;
                    string gridName = StasticFunction.GetScreenGridName(bindingObj.CommPort, bindingObj.ScreenIndex);
                    dragRectangleGridLayout_Screen.AddGrid(gridName, screenRect, bindingObj);
                    //更新这个屏使用的情况
                    _screenListFrm.AddSelectedScreenInfo(bindingObj.CommPort, bindingObj.ScreenIndex);
                }
                numericUpDown_ScreenCnt.Value = _curSupperDisplayInfo.ScreenCount;
            }
            else
            {
                numericUpDown_ScreenCnt.Value = 1;
                dragRectangleGridLayout_Screen.AddDefaultSizeGrid(new Point(0, 0));
            }

            // The designer label shows 0.1 while the scroll value is 20; calling the handler
            // directly sets the scale to 0.2 and syncs the label.
            hScrollBar_PixelLength_Scroll(null, null);
        }

        /// <summary>
        /// 重置所有的Grid信息
        /// </summary>
        public void ResetAllGridScreenInfo()
        {
            // Only releases each bound screen in the list window; the grids keep their bindings
            // until the caller clears them.
            for (int i = 0; i < dragRectangleGridLayout_Screen.CurGridInfoList.Count; i++)
            {
                if (dragRectangleGridLayout_Screen.CurGridInfoList[i].CustomObj != null)
                {
                    var bindObj = (ScreenGridBindingObj)dragRectangleGridLayout_Screen.CurGridInfoList[i].CustomObj;
                    _screenListFrm.ResetOneGridInfoOfScreen(bindObj.CommPort, bindObj.ScreenIndex);
                }
            }
        }

        /// <summary>
        /// Recomputes the name of every bound grid with the same function used at construction,
        /// then redraws; unbound or null grids are skipped.
        /// </summary>
        public void UpdateLanguage()
        {
            string gridName = "";
            for (int index = 0; index < dragRectangleGridLayout_Screen.CurGridInfoList.Count; index++)
            {
                if (dragRectangleGridLayout_Screen.CurGridInfoList[index] == null ||
                    dragRectangleGridLayout_Screen.CurGridInfoList[index].CustomObj == null)
                {
                    continue;
                }
                ScreenGridBindingObj bindingObj = (ScreenGridBindingObj)dragRectangleGridLayout_Screen.CurGridInfoList[index].CustomObj;
                gridName = StasticFunction.GetScreenGridName(bindingObj.CommPort, bindingObj.ScreenIndex);
                dragRectangleGridLayout_Screen.CurGridInfoList[index].Name = gridName;
            }
            dragRectangleGridLayout_Screen.InvallidateDraw();
        }

        /// <summary>
        /// Applies the window font to the tooltip and grid styles, with a bold copy for focus and
        /// selected states.
        /// </summary>
        public void UpdateFont(Font windowFont)
        {
            _customToolTip.TipContentFont = windowFont;
            dragRectangleGridLayout_Screen.NormalStyle.GridFont = windowFont;
            // The previous bold font is disposed only after both styles point at the new one, so
            // no style is left holding a disposed font.
            Font oldBoldFont = _boldFont;
            _boldFont = new Font(windowFont.FontFamily, windowFont.Size, FontStyle.Bold);
            dragRectangleGridLayout_Screen.FocusStyle.GridFont = _boldFont;
            dragRectangleGridLayout_Screen.SelectedStyle.GridFont = _boldFont;
            if (oldBoldFont != null)
            {
                oldBoldFont.Dispose();
            }
        }

        /// <summary>
        /// Shows the bounding box of all grids as "W x H"; with no grids the label is cleared.
        /// </summary>
        void GetSupperScreemSize()
        {
            if (dragRectangleGridLayout_Screen.CurGridInfoList.Count <= 0)
            {
                label_size.Text = "";
                return;
            }

            // Example: grids at (0,0,640,480) and (640,0,640,480) give x edges {0,640,640,1280}
            // and y edges {0,480,0,480}, so the label reads "1280 x 480".
            List<int> xList = new List<int>();
            List<int> yList = new List<int>();
            foreach (DragRectGridInfo theGrid in dragRectangleGridLayout_Screen.CurGridInfoList)
            {
                int xSum = 0;
                int ySum = 0;

                xList.Add(theGrid.Region.Left);
                xSum = theGrid.Region.Left + theGrid.Region.Width;
                xList.Add(xSum);
                yList.Add(theGrid.Region.Top);
                ySum = theGrid.Region.Top + theGrid.Region.Height;
                yList.Add(ySum);
            }

            int width = xList.Max() - xList.Min();
            int height = yList.Max() - yList.Min();
            label_size.Text = string.Format("{0} x {1}", width, height);
        }

        /// <summary>
        /// Handles a pick in the shared list window: binds the chosen screen to the selected grid,
        /// resizes it to the screen's size and marks the screen as used.
        /// </summary>
        private void ScreenInfoFrm_ClickScreenInfoEvent(string commPort, byte screenIndex, string senderSN, Size screenSize)
        {
            if (!this.Visible)
            {
                return;
            }

            // A pick with no valid selected grid is dropped, and the list window stays open.
            int selectedIndex = dragRectangleGridLayout_Screen.SelectedGridIndex;
 
            //检查在列表种的Index
            if (selectedIndex < 0 || selectedIndex >= dragRectangleGridLayout_Screen.CurGridInfoList.Count)
            {
                return;
            }

            // The window is hidden before the grid changes, so one pick updates only one grid.
            _screenListFrm.Hide();

            ScreenGridBindingObj bindingObj = new ScreenGridBindingObj();
            bindingObj.CommPort = commPort;
            bindingObj.ScreenIndex = screenIndex; 
            bindingObj.SenderSN = senderSN;
            string gridName = StasticFunction.GetScreenGridName(commPort, screenIndex); 
            dragRectangleGridLayout_Screen.SetGridInfo(selectedIndex,
                gridName, screenSize, bindingObj);

            _screenListFrm.AddSelectedScreenInfo(commPort, screenIndex);
            
            dragRectangleGridLayout_Screen.InvallidateDraw();
        }

        private void AddScreenGrid(string gridName, Rectangle screenRect, ScreenGridBindingObj customObj)
        {
            dragRectangleGridLayout_Screen.AddGrid(gridName, screenRect, customObj);
        }

        /// <summary>
        /// Releases the grid's screen in the list window before removal, while its binding can
        /// still be read; out-of-range indexes are ignored.
        /// </summary>
        private void RemoveScreenGrid(int gridIndex)
        {
            //检查在列表种的Index
            if (gridIndex < 0 || gridIndex >= dragRectangleGridLayout_Screen.CurGridInfoList.Count)
            {
                return;
            }
            if (dragRectangleGridLayout_Screen.CurGridInfoList[gridIndex].CustomObj != null)
            {
                var bindObj = (ScreenGridBindingObj)dragRectangleGridLayout_Screen.CurGridInfoList[gridIndex].CustomObj;
                _screenListFrm.ResetOneGridInfoOfScreen(bindObj.CommPort, bindObj.ScreenIndex);
            }
            dragRectangleGridLayout_Screen.RemoveGrid(gridIndex);
        }

        /// <summary>
        /// Grows or shrinks the grid count to match the number box; new grids all start at (0,0),
        /// and removed grids do not release their screens in the list window.
        /// </summary>
        private void ConfigScreenRectCount()
        {
            int oldRectCnt = dragRectangleGridLayout_Screen.CurGridInfoList.Count;
            int newRectCnt = Convert.ToInt32(numericUpDown_ScreenCnt.Value);
            int theMinus = newRectCnt - oldRectCnt;
            if (theMinus > 0)
            {
                for (int i = 0; i < theMinus; i++)
                { 
                    dragRectangleGridLayout_Screen.AddDefaultSizeGrid(new Point(0, 0));
                }
            }
            else if (theMinus < 0)
            {
                // Removing from the highest index down keeps the lower indexes valid while the
                // list shrinks.
                for (int i = oldRectCnt - 1; i >= newRectCnt; i--)
                {
                    dragRectangleGridLayout_Screen.RemoveGrid(i);
                }
            }
            dragRectangleGridLayout_Screen.InvallidateDraw();
        }

        //获取屏体新的大小
        private void GetAllScreenNewSize()
        {
            if (_curSupperDisplayInfo == null ||_ledInfoDic == null)
            {
                return;
            }

            byte index = 0;
            byte otherIndex = 0;
            string portName;
            string otherportName;
            ushort width_d = 0;
            ushort height_d = 0;
            int endX = 0;
            int endY = 0;

            for (byte i = 0; i < _curSupperDisplayInfo.ScreenCount; i++)
            {
                if (_curSupperDisplayInfo[i] == null)
                {
                    continue;
                }
                OneScreenInfoOfSupperDisplay info = (OneScreenInfoOfSupperDisplay)_curSupperDisplayInfo[i].Clone();
                
                index = info.ScreenIndex;
                portName = info.CommPortName;
                // A screen is adjusted only when its port has a list long enough to contain its
                // index; other screens keep their saved size.
                if (_ledInfoDic.ContainsKey(portName) && _ledInfoDic[portName] != null && _ledInfoDic[portName].Count > index)
                {
                    //使用GetScreenSize方法代替GetScreeRect(小单元板异型屏实际是不连续的拼接)LCTR-1005
                    Size size = _ledInfoDic[portName][index].GetScreenSize();
                    
                    if (size.Width == info.ScreenWidth && size.Height == info.ScreenHeight)
                    {
                        continue;
                    }
                    else
                    {
                        // Example: a screen at X 0 and width 640 that is now 800 wide gives
                        // width_d 160 and endX 640, so a neighbour starting at X 640 moves to 800.
                        width_d = (ushort)(size.Width - info.ScreenWidth);
                        height_d = (ushort)(size.Height - info.ScreenHeight);
                        endX = info.ScreenWidth + info.ScreenX;
                        endY = info.ScreenHeight + info.ScreenY;

                        info.ScreenWidth = (ushort)size.Width;
                        info.ScreenHeight = (ushort)size.Height;
                        _curSupperDisplayInfo.SetOneScreenInfo(i, info);

                        // Each other screen moves on one axis at most: right if it starts at or
                        // after the old right edge, otherwise down if it starts at or after the
                        // old bottom edge.
                        for (byte otherscreenIndex = 0; otherscreenIndex < _curSupperDisplayInfo.ScreenCount; otherscreenIndex++)
                        {
                            if (_curSupperDisplayInfo[otherscreenIndex] == null)
                            {
                                continue;
                            }
                            OneScreenInfoOfSupperDisplay otherInfo = (OneScreenInfoOfSupperDisplay)_curSupperDisplayInfo[otherscreenIndex].Clone();
                            otherIndex = otherInfo.ScreenIndex;
                            otherportName = otherInfo.CommPortName;

                            // The changed screen itself is identified by port name and screen
                            // index and is skipped.
                            if (otherportName == portName && otherIndex == index)
                            {
                                continue;
                            }
                            else
                            {
                                if (otherInfo.ScreenX >= endX)
                                {
                                    otherInfo.ScreenX += width_d;
                                }
                                else if (otherInfo.ScreenY >= endY)
                                {
                                    otherInfo.ScreenY += height_d;
                                }
                                _curSupperDisplayInfo.SetOneScreenInfo(otherscreenIndex, otherInfo);
                            }
                        }
                    }
                }
            }
        }

        #region event
        /// <summary>
        /// Applies the number box: adds new grids in a tidy arrangement or removes them from the
        /// end, then refreshes the size label.
        /// </summary>
        private void crystalButton_Config_Click(object sender, EventArgs e)
        {
            int oldRectCnt = dragRectangleGridLayout_Screen.CurGridInfoList.Count;
            int newRectCnt = Convert.ToInt32(numericUpDown_ScreenCnt.Value);
            int theMinus = newRectCnt - oldRectCnt;
            if (theMinus > 0)
            {
                List<Point> points = new List<Point>();
                // With a single grid, the whole arrangement is computed from that grid's corner,
                // and the first point is dropped because the existing grid fills it; going from 1
                // to 3 adds grids at X+640 and X+1280.
                if (oldRectCnt == 1)
                {
                    CalculationLineAndColumn(newRectCnt, dragRectangleGridLayout_Screen.CurGridInfoList[0].Region.Location, out points);

                    points.RemoveAt(0);
                }
                else
                {
                    List<int> yList = new List<int>();

                    foreach (DragRectGridInfo theGrid in dragRectangleGridLayout_Screen.CurGridInfoList)
                    {
                        int ySum = 0;
                        yList.Add(theGrid.Region.Top);
                        ySum = theGrid.Region.Top + theGrid.Region.Height;
                        yList.Add(ySum);
                    }
                    // With several grids, new ones are laid out from X 0, starting at the lowest
                    // bottom edge so they fall below every existing grid.
                    CalculationLineAndColumn(theMinus, new Point(0, yList.Max()), out points);
                }

                for (int i = 0; i < points.Count; i++)
                {
                    dragRectangleGridLayout_Screen.AddDefaultSizeGrid(points[i]);
                }
            }
            else if (theMinus < 0)
            {
                // Removal goes through RemoveScreenGrid, so the removed screens are released in
                // the list window.
                for (int i = oldRectCnt - 1; i >= newRectCnt; i--)
                {
                    RemoveScreenGrid(i);
                }
            }
            dragRectangleGridLayout_Screen.InvallidateDraw();

             GetSupperScreemSize();
        }

        /// <summary>
        /// Returns the top-left corners for needCreateCount grids, spaced 640 apart horizontally
        /// and 480 apart vertically.
        /// </summary>
        void CalculationLineAndColumn(int needCreateCount, Point startLocation, out List<Point> points)
        {
            points = new List<Point>();
            if (needCreateCount < 6)
            {
                /*-------当个数小于6时，为横向排列；---------------*/
                for (int i = 0; i < needCreateCount; i++)
                {
                    // Fewer than 6 grids form one row, for example 3 grids from (0,0) go to (0,0),
                    // (640,0) and (1280,0).
                    points.Add(new Point(startLocation.X + (DefaultGridSize.X * i), startLocation.Y));
                }

            }
            else
            {
                // Each candidate holds a row count in x and a column count in y; last holds
                // leftover grids for an extra row.
                List<item> items = new List<item>();
                //--------当个数大于等于6时；
                for (int i = 6; i >= 1; i--)
                {
                    if (needCreateCount % i == 0)//存储满足条件的(行，列)数据；
                    {
                        if (needCreateCount / i > 6)
                        {
                            continue;
                        }
                        else
                        {
                            item it = new item();
                            it.x = needCreateCount / i;
                            it.y = i;
                            if (it.x != 1 && it.y != 1)
                                items.Add(it);
                        }
                    }
                }
                // When no exact split exists, as for 7, the fallback is full rows of 6 plus a
                // partial row: 7 gives one row of 6 and one grid below.
                if (items.Count < 1)//若没有合适的行列组合
                {
                    item it = new item();
                    it.x = needCreateCount / 6;
                    it.y = 6;
                    it.last = needCreateCount % 6;
                    items.Add(it);
                }

                // The candidate with the fewest rows wins, so 8 becomes 2 rows of 4 and 6 becomes
                // 2 rows of 3.
                var returnItem = items.Where(x => x.x == items.Min(a => a.x)).FirstOrDefault();
                if (returnItem == null)
                    return;

                for (int i = 0; i < returnItem.x; i++)
                {
                    for (int j = 0; j < returnItem.y; j++)
                    {
                        points.Add(new Point(startLocation.X + (DefaultGridSize.X * j), startLocation.Y + (DefaultGridSize.Y * i)));
                    }
                }
                // The leftover grids, if any, start at the left edge of the row below the full
                // rows.
                for (int j = 0; j < returnItem.last; j++)
                {
                    points.Add(new Point(startLocation.X + (DefaultGridSize.X * j), startLocation.Y + (DefaultGridSize.Y * returnItem.x)));
                }
            }
        }

        private void textBox_Name_TextChanged(object sender, EventArgs e)
        {
            if (RenameSupperDisplayEvent != null)
            {
                RenameSupperDisplayEvent(_supperDisplayIndex, textBox_Name.Text);
            }
        }

        /// <summary>
        /// The size label is filled once the control loads, and the wheel handler is attached here
        /// rather than in the constructor.
        /// </summary>
        private void UC_Display_Load(object sender, EventArgs e)
        {
            GetSupperScreemSize();
            this.MouseWheel += new MouseEventHandler(Screen_MouseWheel);
        }

        /// <summary>
        /// Value divided by 100 is the grid layout's scale; the bar's range starts at 1, so the
        /// scale is never below 0.01, and 20 gives 0.2.
        /// </summary>
        private void hScrollBar_PixelLength_Scroll(object sender, ScrollEventArgs e)
        {
            dragRectangleGridLayout_Screen.LengthForOnePixel = hScrollBar_PixelLength.Value / 100f;
            label_Value.Text = dragRectangleGridLayout_Screen.LengthForOnePixel.ToString();
        }

        /// <summary>
        /// After a Yes answer, releases every bound screen in the list window and then clears the
        /// grid bindings.
        /// </summary>
        private void crystalButton_Reset_Click(object sender, EventArgs e)
        {
            string showString = Frm_ConfigCombineDisplay.GetLangControlText("IsResetScreenInfo", "确认需要重置所有已添加的屏体信息吗?");
            if (CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, showString, "",
               MessageBoxButtons.YesNo, MessageBoxIconType.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            ResetAllGridScreenInfo();
            dragRectangleGridLayout_Screen.ResetAllGridInfo();
            dragRectangleGridLayout_Screen.InvallidateDraw();
        }

        /// <summary>
        /// A click that hits no grid hides the list window; a right click on a grid opens it with
        /// the grid's current binding.
        /// </summary>
        private void dragRectangleGridLayout_Screen_GridMouseClick(object sender, MouseEventArgs e)
        {
            int gridIndex = dragRectangleGridLayout_Screen.SelectedGridIndex;
            if (gridIndex < 0 || gridIndex >= dragRectangleGridLayout_Screen.CurGridInfoList.Count)
            {
                _screenListFrm.Hide();
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                POINT p = new POINT();
                GetCursorPos(ref p);

                Point pointFrm = new Point(p.X, p.Y);

                Rectangle rectFrm = Screen.PrimaryScreen.WorkingArea;

                if (pointFrm.X < rectFrm.Left)
                {
                    pointFrm.X = rectFrm.Left;
                }
                else if (pointFrm.X + _screenListFrm.Width > rectFrm.Right)
                {
                    pointFrm.X = rectFrm.Right - _screenListFrm.Width;
                }

                if (pointFrm.Y < rectFrm.Top)
                {
                    pointFrm.Y = rectFrm.Top;
                }
                else if (pointFrm.Y + _screenListFrm.Height > rectFrm.Bottom)
                {
                    pointFrm.Y = rectFrm.Bottom - _screenListFrm.Height;
                }

                // Removing before adding keeps exactly one subscription no matter how many right
                // clicks occur.
                _screenListFrm.RemoveScreenEvent -= new RemoveScreenEventHandler(_screenListFrm_RemoveScreenEvent);
                _screenListFrm.RemoveScreenEvent += new RemoveScreenEventHandler(_screenListFrm_RemoveScreenEvent);

                Debug.WriteLine("格子移动====fOffSetY" + Cursor.Position.ToString());

                // The window opens at the cursor, pulled back so its right and bottom edges stay
                // within the primary working area's width and height.
                Point ptFrm = Cursor.Position;
                if (ptFrm.X + _screenListFrm.Width > rectFrm.Width)
                {
                    ptFrm.X = rectFrm.Width - _screenListFrm.Width;
                }

                if (ptFrm.Y + _screenListFrm.Height > rectFrm.Height)
                {
                    ptFrm.Y = rectFrm.Height - _screenListFrm.Height;
                }

                _screenListFrm.Location = ptFrm;
                _screenListFrm.BringToFront();
                if (dragRectangleGridLayout_Screen.CurGridInfoList[gridIndex].CustomObj != null)
                {
                    var bindingObj = (ScreenGridBindingObj)dragRectangleGridLayout_Screen.CurGridInfoList[gridIndex].CustomObj;
                    // The list window is told the bound screen's index and a "port-index" label;
                    // an unbound grid sends -1 and an empty string.
                    _screenListFrm.BindScreenInfo(bindingObj.ScreenIndex, bindingObj.CommPort + "-" + bindingObj.ScreenIndex);
                }
                else
                {
                    _screenListFrm.BindScreenInfo(-1, string.Empty);
                }
                _screenListFrm.Opacity = 1;
                _screenListFrm.Show();
            }
            dragRectangleGridLayout_Screen.InvallidateDraw();
        }

        /// <summary>
        /// Clears the selected grid's binding when the list window reports a removal; the list
        /// window itself raised the event.
        /// </summary>
        void _screenListFrm_RemoveScreenEvent()
        {
            int gridIndex = dragRectangleGridLayout_Screen.SelectedGridIndex;
            if (gridIndex < 0)
            {
                return;
            }

            dragRectangleGridLayout_Screen.ResetGridInfo(gridIndex);

            dragRectangleGridLayout_Screen.InvallidateDraw();
        }

        private void dragRectangleGridLayout_Screen_GridMouseMove(object sender, DragRectGridMouseEventArgs e)
        {
            // Mouse-move events at an unchanged position are ignored, so the tooltip is not
            // rebuilt without motion.
            if (e.BaseMouseEventArgs.Location == _lastMovePoint)
            {
                return;
            }

            _lastMovePoint = e.BaseMouseEventArgs.Location;

            // Outside all grids, the list window is hidden and the tooltip is cleared by passing
            // null.
            if (e.GridInfo == null)
            {
                _screenListFrm.Hide();
                _customToolTip.TextForeColor = Color.Black;
                _customToolTip.SetTipInfo(dragRectangleGridLayout_Screen.DrawPannel, null);
            }
            else
            {
                List<string> showTipInfo = new List<string>();

                // An unbound grid shows a red warning tip; a bound one shows its name and size in
                // black.
                if (e.GridInfo.CustomObj == null)
                {
                    showTipInfo.Add(Frm_ConfigCombineDisplay.GetLangControlText("NotAddScreen", "未添加屏体!"));
                    _customToolTip.TextForeColor = Color.Red;
                    _customToolTip.SetTipInfo(dragRectangleGridLayout_Screen.DrawPannel, showTipInfo);
                }
                else
                {
                    ScreenGridBindingObj bindingObj = (ScreenGridBindingObj)e.GridInfo.CustomObj;
                    //显示格子对应的屏名称
                    showTipInfo.Add(e.GridInfo.Name);
                    //显示格子对应的屏大小
                    showTipInfo.Add("(W,H):(" + e.GridInfo.Region.Width.ToString() + "," + e.GridInfo.Region.Height.ToString() + ")");
                    _customToolTip.TextForeColor = Color.Black;
                    _customToolTip.SetTipInfo(dragRectangleGridLayout_Screen.DrawPannel, showTipInfo);
                    // The size label is recomputed while hovering bound grids, so it follows grids
                    // that have been dragged.
                    GetSupperScreemSize();
                }
            }
        }
        #endregion
       
        /// <summary>
        /// 得到超级屏的SN
        /// </summary>
        /// <param name="snList"></param>
        /// <returns></returns>
        string GetSupperSN(List<string> snList)
        {
            string str =string.Empty;
            //按字母表顺序排序
            snList.Sort();

            foreach (string strSN in snList)
            {
                str += strSN;
            }
            
             return StrToMD5(str);
        }

        /// <summary>
        /// Hashes the GB2312 bytes of the string with MD5 and writes each of the 16 bytes as two
        /// uppercase hex digits, giving 32 characters.
        /// </summary>
        string StrToMD5(string str)
        {
            byte[] b = Encoding.GetEncoding("GB2312").GetBytes(str);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] result = md5.ComputeHash(b);
            string strMd5="";
            for (int i = 0; i < result.Length; i++)
            {
                strMd5 +=result[i].ToString("X2");
            }
            return strMd5;
        }
        
        /// <summary>
        /// 生成当前超级屏信息 
        /// </summary>
        /// <returns>操作成功返回 true，否则返回 false</returns>
        public bool ProcessCurSupperDisplayInfo()
        {
            string name = textBox_Name.Text;
            // Convert.ToByte throws OverflowException when there are more than 255 grids.
            byte count = Convert.ToByte(dragRectangleGridLayout_Screen.CurGridInfoList.Count);

            _curSupperDisplayInfo = new SupperDisplayInfo(name, count);

            OneScreenInfoOfSupperDisplay screenInfo;
            DragRectGridInfo gridInfo;
            ScreenGridBindingObj bindingObj;
            bool isValidScreen = false;
            List<string> SnList = new List<string>();
            for (byte screenIndex = 0; screenIndex < count; screenIndex++)
            {
               
                bool isValid = dragRectangleGridLayout_Screen.GetGridValidInfo(screenIndex, out gridInfo);
                if (isValid && gridInfo.CustomObj != null)
                {
                    isValidScreen = true;
                    screenInfo = new OneScreenInfoOfSupperDisplay();
                    // The region values are cast to ushort, the same type used for the stored
                    // coordinates.
                    screenInfo.ScreenX = (ushort)gridInfo.Region.X;
                    screenInfo.ScreenY = (ushort)gridInfo.Region.Y;
                    screenInfo.ScreenWidth = (ushort)gridInfo.Region.Width;
                    screenInfo.ScreenHeight = (ushort)gridInfo.Region.Height;

                    bindingObj = (ScreenGridBindingObj)dragRectangleGridLayout_Screen.CurGridInfoList[screenIndex].CustomObj;
                    screenInfo.CommPortName = bindingObj.CommPort;
                    screenInfo.ScreenIndex = bindingObj.ScreenIndex;
                    screenInfo.FirstSenderSN = bindingObj.SenderSN;
                    // Each entry combines sender SN and screen index, so two screens on one sender
                    // give different keys for the display SN.
                    SnList.Add(bindingObj.SenderSN + "-" + bindingObj.ScreenIndex);
                }
                else
                {
                    screenInfo = null;
                }

                _curSupperDisplayInfo.SetOneScreenInfo(screenIndex, screenInfo);
            }

            //生成新超级屏SN
            _curSupperDisplayInfo.SupperDisplaySN = GetSupperSN(SnList);

            // If no grid was valid, the result is replaced by an empty display with the same name
            // and zero screens, and the computed SN is dropped.
            if (!isValidScreen)
            {
                _curSupperDisplayInfo = new SupperDisplayInfo(name, 0);
            }

            // The method returns true whenever it finishes without an exception.
            return true;
        }

        //实现热键[ctrl],只针对子组件模式成立
        bool _isDoControl = false;

        /// <summary>
        /// 是否响应CTRL操作（隶属主控件的标识）
        /// </summary>
        public bool IsDoControl
        {
            // Set by the key-down handler while Ctrl is held and cleared on key up; the wheel zoom
            // works only while it is true.
            get { return _isDoControl; }
            set { _isDoControl = value; }
        }

        //ctrl+鼠标滚轮缩放
        public void Screen_MouseWheel(object sender, MouseEventArgs e)
        {
            //响应热键对应的功能
            if (_isDoControl == true)
            {
                Rectangle rcFrm = dragRectangleGridLayout_Screen.RectangleToScreen(dragRectangleGridLayout_Screen.ClientRectangle);
                if (rcFrm.Contains(Cursor.Position))
                {
                    if (e.Delta > 0 && hScrollBar_PixelLength.Value > hScrollBar_PixelLength.Minimum)
                    {
                        hScrollBar_PixelLength.Value -= 1;
                    }
                    else if (e.Delta <= 0 && hScrollBar_PixelLength.Value < hScrollBar_PixelLength.Maximum)
                    {
                        hScrollBar_PixelLength.Value += 1;
                    }
                    // Setting Value from code does not raise the Scroll event, so the handler is
                    // called directly to update the scale and label.
                    hScrollBar_PixelLength_Scroll(null, null);
                }
            }
        }

        /// <summary>
        /// Nothing in this class subscribes this or the key-up handler, so the Ctrl flag changes
        /// only when something outside attaches them.
        /// </summary>
        public void UC_OneCombineScreen_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.Control == true)
            {
                _isDoControl = true;
            }
            
        }
        public void UC_OneCombineScreen_KeyUp(Object sender, KeyEventArgs e)
        {
            _isDoControl = false;
        }
        
        /// <summary>
        /// Last mouse position seen by the grid mouse-move handler, used to skip repeated events at
        /// the same point.
        /// </summary>
        private Point _lastMovePoint = new Point();
       
        #region "Win32API"
        /// <summary>
        /// Reads the cursor position in screen coordinates into a POINT.
        /// </summary>
        [DllImport("User32.dll")]
        static extern bool GetCursorPos(ref POINT lpPoint);

        /// <summary>
        /// Two sequential ints match the layout Win32 expects for GetCursorPos.
        /// </summary>
        private struct POINT
        {
            public int X;
            public int Y;
        }

        #endregion "Win32API"
    }
}
