/*
 * Keeps a list of rectangles in layout units and paints them, scaled by LengthForOnePixel, onto an
 * inner double-buffered panel that sits inside a scrolling panel. The user can select, drag, snap
 * and nudge them. Public methods add, edit and remove entries in _curGridInfoList, and
 * InvallidateDraw then recomputes the bounding box, resizes the panel and repaints. Mouse handlers
 * share _lastPos, _operateGridIndex, _gridTempInfo, _selectedGridIndex and _focusGridIndex.
 * MouseDown selects by hit test, MouseMove with the left button drags the selection, and MouseUp
 * snaps it to the nearest suitable corner of another grid. Arrow keys move the selection, or
 * resize it with Shift, and ProcessCmdKey keeps those keys from navigating focus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.Control.DoubleBufferControl;
using System.Drawing;
namespace Nova.Control
{
    public partial class DragRectangleGridLayout : UserControl
    {
        #region 属性

        /// <summary>
        /// 最小限度宽度
        /// </summary>
        private readonly int MIN_WIDTH = 5;
        /// <summary>
        /// 最小限度高度
        /// </summary>
        private readonly int MIN_HEIGHT = 5;
        /// <summary>
        /// 吸附的最大距离
        /// </summary>
        private readonly int MAX_ATTACHTIMES=150;

        /// <summary>
        /// 选中格子样式
        /// </summary>
        private RectGridStyle _selectedStyle = null;
        /// <summary>
        /// Returns the shared style object DrawGrid uses for the grid at _selectedGridIndex. It is
        /// a reference type (its field starts as null), so callers can change its colours and font
        /// in place.
        /// </summary>
        public RectGridStyle SelectedStyle
        {
            get { return _selectedStyle; }

        }
        /// <summary>
        /// 焦点格子样式
        /// </summary>
        private RectGridStyle _focusStyle = null;
        /// <summary>
        /// Style for the grid under the mouse. DrawGrid checks selection first, so a grid that is
        /// both hovered and selected is painted with SelectedStyle.
        /// </summary>
        public RectGridStyle FocusStyle
        {
            get {return _focusStyle; }

        }
        /// <summary>
        /// 普通格子样式
        /// </summary>
        private RectGridStyle _normalStyle = null;
        /// <summary>
        /// Style for every grid that is neither selected nor hovered.
        /// </summary>
        public RectGridStyle NormalStyle
        {
            get {  return _normalStyle; }

        }
        /// <summary>
        /// 可以选择
        /// </summary>
        private bool _isCanSelect = false;

        /// <summary>
        /// 实际长度和像素的比例关系.当设置为0.1时,代表1个像素为10个长方格单位
        /// </summary>
        private float _lengthForOnePixel = 1f;

        /// <summary>
        /// 当前的网格方块列表
        /// </summary>
        private List<DragRectGridInfo> _curGridInfoList=null;

        /// <summary>
        /// 选择格子的索引
        /// </summary>
        private int _selectedGridIndex=-1;

        /// <summary>
        /// Index of the grid under the mouse. MouseMove sets it from a hit test only when no
        /// left-button drag is running, and it is -1 over empty space or after MouseLeave.
        /// RemoveGrid and DeleteAllGrid keep it in step with the list.
        /// </summary>
        private int _focusGridIndex=-1;

        /// <summary>
        /// 是否在格子上显示文字值
        /// </summary>
        private bool _isShowTextValue=true;

      


        /// <summary>
        /// 网格的默认大小
        /// </summary>
        private Size _gridDefaultSize = new Size(100, 100);
        /// <summary>
        /// Size in layout units, used by AddDefaultSizeGrid, ResetGridInfo and ResetAllGridInfo.
        /// Changing it leaves grids that already exist untouched.
        /// </summary>
        public Size DefaultGridSize
        {
            get { return _gridDefaultSize; }
            set { _gridDefaultSize = value; }

        }

        /// <summary>
        /// 是否支持容器中的网格可以编辑,编辑功能包括:增加,移动,调整方块大小,删除方块
        /// </summary>
        public bool IsDoControl
        {
            get;
            set;
        }

        /// <summary>
        /// Static, so all instances share it. The constructor sets it to int.MaxValue by
        /// int.MaxValue, so GetStrSize measures text with no width limit to wrap against.
        /// </summary>
        private static Size ProposedSize = Size.Empty; // for unconstrained size.
        /// <summary>
        /// Drawn in the centre of a grid whose Name equals the empty string.
        /// </summary>
        private static string DefaultName = "?";
        /// <summary>
        /// Extra pixels added to the draw panel's width and height beyond the furthest grid edge in
        /// GetDrawPannelSize.
        /// </summary>
        private static int DrawZoonSizeOffset = 2;

        /// <summary>
        /// 实际长度和像素的比例关系.当设置为0.1时,代表1个像素为10个长方格单位
        /// </summary>
        public float LengthForOnePixel
        {
            // Zoom factor from layout units to pixels. For example, 0.5 paints a 100-unit grid as
            // 50 pixels.
            get { return _lengthForOnePixel; }
            set 
            {
                // Values outside (0, 1] are ignored without error, so the scale can shrink the
                // layout but never enlarge it past one pixel per unit.
                if (value <= 0 || value > 1)
                {
                    return;
                }
                _lengthForOnePixel = value;
                // A valid new scale changes the panel size as well as the picture, so the full
                // re-layout and repaint is run.
                InvallidateDraw();
            }

        }

        /// <summary>
        /// DrawGrid disposes and recreates this pen, the brush and the name font for every grid it
        /// paints, so these initial values only last until the first grid is drawn.
        /// </summary>
        private Pen _gridBorderLinePen = new Pen(Color.Black, 2);

        private SolidBrush _gridBrush = new SolidBrush(Color.Green);
        private Font _gridNameFont = new System.Drawing.Font("System", 10, FontStyle.Bold);
        /// <summary>
        /// Overwritten per grid by DrawGrid from the chosen style before any text is drawn.
        /// </summary>
        private Color _gridNameForeColor = Color.Black;

        /// <summary>
        /// Never replaced by DrawGrid. It draws a silver inner outline just inside the style border
        /// of every grid, whatever its state.
        /// </summary>
        private Pen _gridEdgeLinePen = new Pen(Color.Silver, 2);
        private Color _gridNumberColor = Color.Black;

        /// <summary>
        /// 画布区域
        /// </summary>
        private Rectangle _layoutUCRectF = Rectangle.Empty;

        /// <summary>
        /// 所有网格占据的区域
        /// </summary>
        private Rectangle _allGridReion = Rectangle.Empty;
        /// <summary>
        /// Top-left of the bounding box of all grids in layout units, as last computed by
        /// GetDrawZoonSize. It gives (0,0) before the first computation or when the box equals
        /// Rectangle.Empty.
        /// </summary>
        public Point StartLocationGridReion
        {
            get
            {
                // Rectangle.Empty is (0,0,0,0). An empty list yields exactly that box, so this
                // branch is skipped and the origin is returned.
                if (_allGridReion!= Rectangle.Empty)
                {
                     return new Point(_allGridReion.X, _allGridReion.Y);
                } 
                return new Point(0,0);
            }
        }

        /// <summary>
        /// 格子信息列表
        /// </summary>
        public List<DragRectGridInfo> CurGridInfoList
        {
            // Returns the live list itself. Adding or removing through it skips the index
            // adjustments RemoveGrid performs, and nothing is redrawn until InvallidateDraw is
            // called.
            get { return _curGridInfoList; }
        }
        /// <summary>
        /// 当前选择的网格索引
        /// </summary>
        public int SelectedGridIndex
        {
            // -1 means no selection. Set only by the mouse handlers, RemoveGrid and DeleteAllGrid.
            get { return _selectedGridIndex; }
        }

        /// <summary>
        /// Exposes the inner panel the grids are painted on. GetDrawPannelSize resizes it whenever
        /// the layout changes.
        /// </summary>
        public DoubleBufferPanel DrawPannel
        {
            get { return doubleBufferPanel_Draw; }
        }

        /// <summary>
        /// 是否显示文字
        /// </summary>
        public bool IsShowTextValue
        {
            // When true, DrawGrid shows the 1-based index at the top-left and the name in the
            // centre. When false, only the index is drawn, centred.
            get { return _isShowTextValue; }
            // Setting this does not repaint. The new mode shows on the next refresh.
            set { _isShowTextValue = value; }
        }
        #endregion

        #region 自定义事件

        /// <summary>
        /// GridMouseDown, GridMouseMove and GridMouseDoubleClick pass the result of Clone() on the
        /// grid under the cursor, or null over empty space.
        /// </summary>
        public event DragRectGridMouseEventHandler GridMouseDown = null;
        public event DragRectGridMouseEventHandler GridMouseMove = null;
        /// <summary>
        /// Passes whatever _gridTempInfo holds at release. After a drag that is the live selected
        /// entry from the list rather than a clone.
        /// </summary>
        public event DragRectGridMouseEventHandler GridMouseUp = null;
        public event DragRectGridMouseEventHandler GridMouseDoubleClick = null;
        /// <summary>
        /// 网格选择发生变化
        /// </summary>
        public event EventHandler GridSelectionChanged = null;
        /// <summary>
        /// Forwards the panel's raw MouseEventArgs with no hit test and no grid info.
        /// </summary>
        public event MouseEventHandler GridMouseClick = null;
        #endregion

        /// <summary>
        /// Last mouse position in panel pixels. MouseMove takes its drag delta from this and stores
        /// the new position after every handled move.
        /// </summary>
        Point _lastPos;
        /// <summary>
        /// Receives the hit-test result through the out parameter of GetGridIndexByPixel: an index
        /// into _curGridInfoList, or -1.
        /// </summary>
        private int _operateGridIndex = -1;

        /// <summary>
        /// Holds a clone for event arguments on hover, down and double-click, but during drag and
        /// snap it references the selected list entry itself, so writes through it move the real
        /// grid.
        /// </summary>
        DragRectGridInfo _gridTempInfo = null;

        /// <summary>
        /// Direction of the last mouse step. MouseMove uses it only to skip steps of zero length.
        /// </summary>
        private MoveTrendType moveTrendType = MoveTrendType.None;

        /// <summary>
        /// Snap threshold in pixels for IsMeetAttachCondition. Distances there are in layout units
        /// and are multiplied by _lengthForOnePixel before the comparison.
        /// </summary>
        private int _attachNearByPixel = 50;

        /// <summary>
        /// Turns on user painting with double buffering, then builds the three default styles. Each
        /// style gets its own Font object, and DrawGrid clones that font before use, so the style
        /// fonts are not disposed by the drawing code.
        /// </summary>
        public DragRectangleGridLayout()
        {
            InitializeComponent();

            //一.设置属性
            //1.提供自定义的绘制功能
            //2.重绘是调整大小
            //3.对所有绘画进行双缓存
            //4.对bitmap进行双缓冲
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            // Static field written on every construction, always with the same value.
            ProposedSize = new Size(int.MaxValue, int.MaxValue);

            _curGridInfoList = new List<DragRectGridInfo>();
            _selectedGridIndex = -1;
            _focusGridIndex = -1;
            // Enables selection and keyboard editing. MouseDown and PreviewKeyDown return early
            // when this is false.
            _isCanSelect = true;

            _focusStyle = new RectGridStyle();
            _focusStyle.BackColor =Color.Gold;
            _focusStyle.BoardColor = Color.DarkGreen;
            _focusStyle.BoardWidth = 1;
            _focusStyle.NameForeColor = Color.Black;
            _focusStyle.GridNumberColor = Color.Blue;
            _focusStyle.GridFont = new Font(  "System",9, FontStyle.Bold);

            _selectedStyle = new RectGridStyle();
            _selectedStyle.BackColor = Color.Cyan;
            _selectedStyle.BoardColor = Color.Blue;
            _selectedStyle.BoardWidth = 1;
            _selectedStyle.NameForeColor = Color.Blue;
            _selectedStyle.GridNumberColor = Color.Blue;
            _selectedStyle.GridFont = new Font("System", 9, FontStyle.Bold);

            _normalStyle = new RectGridStyle();
            _normalStyle.BackColor = Color.Wheat;
            _normalStyle.BoardColor = Color.Black;
            _normalStyle.BoardWidth = 1;
            _normalStyle.NameForeColor = Color.Black;
            _normalStyle.GridNumberColor = Color.Blue;
            _normalStyle.GridFont = new Font("System", 9, FontStyle.Bold);
           
        }


       
        #region API

        /// <summary>
        /// 增加默认尺寸大小的网格
        /// </summary>
        public bool AddDefaultSizeGrid(Point gridLocation)
        {
            // Appends a grid at a location in layout units with an empty name and DefaultGridSize.
            // It always returns true and does not repaint, so call InvallidateDraw afterwards.
            DragRectGridInfo gridInfo = new DragRectGridInfo();
            gridInfo.Name = "";
            gridInfo.Region = new Rectangle(gridLocation.X,gridLocation.Y,_gridDefaultSize.Width,_gridDefaultSize.Height);
            gridInfo.CustomObj = null;
            this._curGridInfoList.Add(gridInfo);
            return true;

        }
        /// <summary>
        /// 增加新的网格,自定义网格的尺寸大小
        /// </summary>
        /// <param name="name">网格名称</param>
        /// <param name="gridRect">网格坐标</param>
        /// <param name="customObj">网格信息对象</param>
        public bool AddGrid(string name, Rectangle gridRect, object customObj)
        {
            // Appended last, so the new grid is painted over earlier ones (unless one of them is
            // selected) and is found first by GetGridIndexByPixel. It always returns true and does
            // not repaint.
            DragRectGridInfo gridInfo = new DragRectGridInfo();
            gridInfo.Name = name;
            gridInfo.Region = gridRect;
            gridInfo.CustomObj = customObj;
            this._curGridInfoList.Add(gridInfo);
            return true;
        }
        /// <summary>
        /// 按照可以映射到实际屏幕上坐标来获得网格信息
        /// </summary>
        /// <param name="index">网格索引</param>
        /// <param name="gridInfo">返回的网格信息</param>
        public bool GetGridValidInfo(int index, out DragRectGridInfo gridInfo)
        {
            // Returns Clone() of the entry with its region shifted so the bounding box's top-left
            // becomes the origin. For example, box at (20,30) and grid at (50,40) give (30,10).
            // The box comes from the last GetDrawZoonSize run, so changes made to the list since
            // the last redraw are not reflected in the offset.
            if (_curGridInfoList == null || index >= _curGridInfoList.Count)
            {
                gridInfo = null;
                return false;
            }
            gridInfo = (DragRectGridInfo)_curGridInfoList[index].Clone();
            // Region is adjusted through the returned object, not through the list entry.
            gridInfo.Region.X -= _allGridReion.X;
            gridInfo.Region.Y -= _allGridReion.Y;
            return true;
        }
        /// <summary>
        /// 通过网格索引获得网格信息
        /// </summary>
        /// <param name="index">网格索引</param>
        /// <param name="gridInfo">返回的网格信息</param>
        public bool GetGridInfo(int index, out DragRectGridInfo gridInfo)
        {
            // Same lookup as GetGridValidInfo but with the region left in layout units, unshifted.
            if (_curGridInfoList == null || index >= _curGridInfoList.Count)
            {
                gridInfo = null;
                return false;
            }
            gridInfo = (DragRectGridInfo)_curGridInfoList[index].Clone();
            return true;
        }

        /// <summary>
        /// 通过网格索引移除网格
        /// </summary>
        /// <param name="index">网格索引</param>
        public bool RemoveGrid(int index)
        {
            // An out-of-range index returns true, the same as a successful removal. Callers cannot
            // tell the two apart, and no repaint happens either way.
            if (_curGridInfoList == null || index < 0 || index >= _curGridInfoList.Count)
            {
                return true;
            }
            _curGridInfoList.RemoveAt(index);
            // Removing shifts later entries down by one, so stored indices are adjusted. For
            // example, selection 3 becomes 2 after removing index 1. Removing the selected grid
            // clears the selection and raises GridSelectionChanged with null sender and arguments.
            if (_selectedGridIndex==index)
            {
                _selectedGridIndex = -1;
                if (this.GridSelectionChanged!=null)
                {
                    GridSelectionChanged(null, null);
                }
            }
            else if (_selectedGridIndex > index)
            {
                _selectedGridIndex--;
            }
            // The hover index follows the same rule, but no event is raised for it.
            if (_focusGridIndex == index)
            {
                _focusGridIndex = -1;
            }
            else if (_focusGridIndex > index)
            {
                _focusGridIndex--;
            }
            return true;
        }

        /// <summary>
        /// 通过索引更新网格的基本信息
        /// </summary>
        /// <param name="gridSize">网格尺寸</param>
        /// <param name="customObj">网格自定义属性信息</param>
        public bool SetGridInfo(int index, string name, Size gridSize, object customObj)
        {
            // Only the name, size and custom object change. X and Y are kept, and no repaint is
            // triggered.
            if (_curGridInfoList == null || index >= _curGridInfoList.Count)
            {
                return false;
            }
            _curGridInfoList[index].Name = name;
            _curGridInfoList[index].Region.Width = gridSize.Width;
            _curGridInfoList[index].Region.Height = gridSize.Height;
            _curGridInfoList[index].CustomObj = customObj;
            return true;
        }
        /// <summary>
        /// 通过索引 重新设置网格的基本信息为默认的信息
        /// </summary>
        /// <param name="index">网格索引</param>
        public bool ResetGridInfo(int index)
        {
            // Restores the empty name, default size and null custom object while keeping the
            // grid's position.
            if (_curGridInfoList == null || index >= _curGridInfoList.Count)
            {
                return false;
            }
            _curGridInfoList[index].Name = "";
            _curGridInfoList[index].Region.Width = _gridDefaultSize.Width;
            _curGridInfoList[index].Region.Height = _gridDefaultSize.Height;
            _curGridInfoList[index].CustomObj = null;
            return true;
        }

        /// <summary>
        /// 重新设置当前网格列表的基本信息为默认的信息
        /// </summary>
        public bool ResetAllGridInfo()
        {
            // Applies the ResetGridInfo rule to every entry. It returns true even when the list is
            // empty.
            if (_curGridInfoList != null&&_curGridInfoList.Count>0)
            {
                for (int i = 0; i < _curGridInfoList.Count; i++)
                {
                    _curGridInfoList[i].Name = "";
                    _curGridInfoList[i].Region.Width = _gridDefaultSize.Width;
                    _curGridInfoList[i].Region.Height = _gridDefaultSize.Height;
                    _curGridInfoList[i].CustomObj = null;
                }
              
            }
            return true;
        }

        /// <summary>
        /// 删除目前所有的网格
        /// </summary>
        public void DeleteAllGrid()
        {
            // Clears the list and both indices, and raises GridSelectionChanged even if nothing
            // was selected before.
            if (_curGridInfoList != null)
            {
                _curGridInfoList.Clear();
            }
            _selectedGridIndex = -1;
            _focusGridIndex = -1;
            if (this.GridSelectionChanged != null)
            {
                GridSelectionChanged(null, null);
            }
        }
        #endregion

        #region 绘画方法

        /// <summary>
        /// 失效再绘制
        /// </summary>
        public void InvallidateDraw()
        {
            // Order matters: the bounding box and panel size must be current before the
            // synchronous Refresh, or grids beyond the old panel edge would be cut off.
            GetDrawPannelSize();
            doubleBufferPanel_Draw.Refresh();
        }

        /// <summary>
        /// 绘制一个网格
        /// </summary>
        /// <param name="drawZoonGraphic">绘制的画布</param>
        /// <param name="gridIndex">网格的索引</param>
        /// <param name="name">网格的名字</param>
        /// <param name="rectF">网格的浮点矩形</param>
        private void DrawGrid(Graphics drawZoonGraphic, int gridIndex, string name, RectangleF rectF)
        {
            // Paints one grid in pixel coordinates, with its style picked by priority: selected,
            // then hovered, then normal.
            if (_lengthForOnePixel <= 0)
            {
                return;
            }
           
            // The previous pen, brush and font are released before new ones are made, so each grid
            // painted does not leave GDI objects behind. The font is cloned from the style so that
            // this dispose never hits the style's own font.
            _gridBorderLinePen.Dispose();
            _gridBrush.Dispose();
            _gridNameFont.Dispose();
            if (_selectedGridIndex==gridIndex)
            {
                _gridBorderLinePen = new Pen(_selectedStyle.BoardColor,_selectedStyle.BoardWidth);
                _gridBrush = new SolidBrush(_selectedStyle.BackColor);
                _gridNameFont = (Font)_selectedStyle.GridFont.Clone();
                _gridNameForeColor=_selectedStyle.NameForeColor;
                _gridNumberColor = _selectedStyle.GridNumberColor;
            }
            else if (_focusGridIndex==gridIndex)
            {
                _gridBorderLinePen = new Pen(_focusStyle.BoardColor, _focusStyle.BoardWidth);
                _gridBrush = new SolidBrush(_focusStyle.BackColor);
                _gridNameFont = (Font)_focusStyle.GridFont.Clone();
                _gridNameForeColor = _focusStyle.NameForeColor;
                _gridNumberColor = _focusStyle.GridNumberColor;
            }
            else
            {
                _gridBorderLinePen = new Pen(_normalStyle.BoardColor, _normalStyle.BoardWidth);
                _gridBrush = new SolidBrush(_normalStyle.BackColor);
                _gridNameFont = (Font)_normalStyle.GridFont.Clone();
                _gridNameForeColor = _normalStyle.NameForeColor;
                _gridNumberColor = _normalStyle.GridNumberColor;
            }
            // Background first, so the outlines and text drawn next land on top of it.
            drawZoonGraphic.FillRectangle(_gridBrush, rectF.X, rectF.Y, rectF.Width, rectF.Height);
            // Inset by half the pen width so the stroke stays inside rectF. For example, a 1-wide
            // pen at X=10 draws at 10.5 with the width reduced by 1.
            drawZoonGraphic.DrawRectangle(_gridBorderLinePen, rectF.X + _gridBorderLinePen.Width / 2, rectF.Y + _gridBorderLinePen.Width / 2, rectF.Width - _gridBorderLinePen.Width, rectF.Height - _gridBorderLinePen.Width);
            // The inner outline starts where the border ends. With border 1 and edge 2, each side
            // moves in by 1 + 1 = 2, and width and height shrink by 1·2 + 2 = 4.
            drawZoonGraphic.DrawRectangle(_gridEdgeLinePen, rectF.X + _gridBorderLinePen.Width + _gridEdgeLinePen.Width / 2, rectF.Y + _gridBorderLinePen.Width + _gridEdgeLinePen.Width / 2, rectF.Width - _gridBorderLinePen.Width * 2 - _gridEdgeLinePen.Width, rectF.Height - _gridBorderLinePen.Width * 2 - _gridEdgeLinePen.Width);
        
     
            // Numbers are 1-based, so list index 0 shows as "1".
            string drawNumberStr= (gridIndex+1).ToString();
            if (this._isShowTextValue)
            {
                //如果本身大于矩形边框,那么不在画布上绘制
                SizeF numberSize = GetStrSize(drawZoonGraphic, drawNumberStr, _gridNameFont);
                // The number is drawn only when it fits strictly inside the grid in both
                // directions. Tiny grids at low zoom show no corner number.
                if (numberSize.Width < rectF.Width && numberSize.Height < rectF.Height)
                {
                    DrawStrForLeftTop(drawZoonGraphic, drawNumberStr, _gridNameFont, _gridNumberColor, rectF);
                }
            }
            string drawNameStr = name;
            // Only an exactly empty name is replaced. The name is taken as given otherwise.
            if (drawNameStr == "")
            {
                drawNameStr = DefaultName;
            }
            if (this._isShowTextValue)
            {
                // With text shown, the name goes in the centre and the number in the corner.
                // Otherwise the number alone is centred, with no size check.
                DrawStrForCenter(drawZoonGraphic, drawNameStr, _gridNameFont, _gridNameForeColor, rectF);
            }
            else
            {
                DrawStrForCenter(drawZoonGraphic, drawNumberStr, _gridNameFont, _gridNameForeColor, rectF);
            }
        
        }
        /// <summary>
        /// 在矩形正中绘制字符串
        /// </summary>
        private void DrawStrForCenter(Graphics drawZoonGraphic, string drawStr,Font drawFont,Color foreColor, RectangleF drawRegion)
        {
            // TextRenderer takes an integer rectangle, so the float bounds are truncated first.
            // Centring is done by the flags, and NoPadding drops the default side padding.
            TextFormatFlags textFlags = TextFormatFlags.HorizontalCenter|TextFormatFlags.VerticalCenter|TextFormatFlags.NoPadding;
            Rectangle rect = new Rectangle((int)drawRegion.X, (int)drawRegion.Y, (int)drawRegion.Width, (int)drawRegion.Height);
            TextRenderer.DrawText(drawZoonGraphic, drawStr, drawFont, rect, foreColor, textFlags);
        }

        /// <summary>
        /// 在矩形左上角绘制字符串
        /// </summary>
        private void DrawStrForLeftTop(Graphics drawZoonGraphic,string drawStr,Font drawFont,Color foreColor, RectangleF drawRegion)
        {
            // Same truncation as DrawStrForCenter, but with no alignment flags the text sits at
            // the rectangle's top-left.
            TextFormatFlags textFlags = TextFormatFlags.NoPadding;
            Rectangle rect = new Rectangle((int)drawRegion.X,(int)drawRegion.Y, (int)drawRegion.Width, (int)drawRegion.Height);
            TextRenderer.DrawText(drawZoonGraphic, drawStr, drawFont, rect, foreColor, textFlags);
        }


        /// <summary>
        /// 计算指定字符串在指定字体下的尺寸
        /// </summary>
        /// <param name="drawZoonGraphic">绘制的画布</param>
        /// <returns>返回字符串在指定的字体下的尺寸</returns>
        private SizeF GetStrSize(Graphics drawZoonGraphic, string drawStr,Font drawFont)
        {
            TextFormatFlags textFlags = TextFormatFlags.NoPadding;
            // Measured with the same NoPadding flag and font as the drawing calls, so the fit test
            // in DrawGrid matches what is drawn.
            return TextRenderer.MeasureText(drawZoonGraphic, drawStr, drawFont, ProposedSize, textFlags);
        }

        /// <summary>
        /// 获得所有网格占据的区域
        /// </summary>
        private void GetDrawZoonSize()
        {
            // Start values come from the first grid, while the end values start at 0, so Right and
            // Bottom never fall below 0. An empty list gives (0,0,0,0). For example, grids
            // (10,20,30,40) and (50,5,10,10) give start (10,5), end (60,60) and box (10,5,50,55).
            int startX=0;
            int startY=0;
            int endX=0;
            int endY=0;
            for (int i = 0; i < _curGridInfoList.Count; i++)
            {
                if (i==0)
                {
                    startX = _curGridInfoList[i].Region.X;
                    startY = _curGridInfoList[i].Region.Y;
                }
                else
                {
                    startX = Math.Min(startX, _curGridInfoList[i].Region.X);
                    startY = Math.Min(startY, _curGridInfoList[i].Region.Y);
                }
                endX = Math.Max(endX, _curGridInfoList[i].Region.Right);
                endY = Math.Max(endY, _curGridInfoList[i].Region.Bottom);
            }
            _allGridReion = new Rectangle(startX,startY, endX-startX, endY-startY);
            
        
        }
        /// <summary>
        /// 获得绘制画板的大小,包括网格覆盖的区域
        /// </summary>
        private void GetDrawPannelSize()
        {
            // Uses Right and Bottom rather than Width and Height, so the space between the origin
            // and the box is inside the panel. For example, Right 200 at scale 0.5 gives width 100
            // + 2 = 102 pixels.
            GetDrawZoonSize();
            doubleBufferPanel_Draw.Width = (int)((_allGridReion.Right) * _lengthForOnePixel+DrawZoonSizeOffset);
            doubleBufferPanel_Draw.Height = (int)((_allGridReion.Bottom) * _lengthForOnePixel + DrawZoonSizeOffset);
        }

        /// <summary>
        /// 通过像素坐标获得格子的索引位置
        /// </summary>
        private bool GetGridIndexByPixel(int pixelX,int pixelY,out int index)
        {
            // Each region is scaled to pixels and tested from the last entry back to the first, so
            // later entries win where grids overlap. RectangleF.Contains includes the left and top
            // edges but not the right and bottom ones.
            index = -1;
            RectangleF rectF;
            int count = _curGridInfoList.Count;
            //从最上一个开始判断
            for (int i = count - 1; i >= 0; i--)
            {
                rectF = new RectangleF(_curGridInfoList[i].Region.X * _lengthForOnePixel,_curGridInfoList[i].Region.Y * _lengthForOnePixel,_curGridInfoList[i].Region.Width * _lengthForOnePixel,_curGridInfoList[i].Region.Height* _lengthForOnePixel);
                if (rectF.Contains(pixelX, pixelY))
                {
                    index = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获得当前点的移动趋势
        /// </summary>
        private MoveTrendType GetMoveTrend(Point lastPos,Point curPos)
        {
            // Screen Y grows downward, so a smaller Y after the move means ToTop. Equal X or equal
            // Y gives a straight direction, and any other step is one of the four diagonals.
            if (lastPos.X==curPos.X&&lastPos.Y==curPos.Y)
            {
                return MoveTrendType.None;
            }
            else if (lastPos.X == curPos.X)
            {
                if (lastPos.Y>curPos.Y)
                {
                    return MoveTrendType.ToTop;
                }
                else 
                {
                    return MoveTrendType.ToBottom;
                }
            }
            else if (lastPos.Y==curPos.Y)
            {
                if (lastPos.X>curPos.X)
                {
                    return MoveTrendType.ToLeft;
                }
                else 
                {
                    return MoveTrendType.ToRight;
                }
            }
            else
            {
                if (lastPos.X>curPos.X&&lastPos.Y>curPos.Y)
                {
                    return MoveTrendType.ToLeftTop;
                }
                else if (lastPos.X>curPos.X&&lastPos.Y<curPos.Y)
                {
                    return MoveTrendType.ToLeftBottom;
                }
                else if (lastPos.X<curPos.X&&lastPos.Y<curPos.Y)
                {
                    return MoveTrendType.ToRightBottom;
                }
                else
                {
                    return MoveTrendType.ToRightTop;
                }
            }
        }

        /// <summary>
        /// 判断是否满足吸附条件
        /// </summary>
        /// <param name="sorRect">要吸附的矩形</param>
        /// <param name="desRect">要吸附的参考矩形</param>
        /// <param name="moveType">当前矩形移动的趋势</param>
        /// <param name="distance">吸附的间隔距离</param>
        private bool IsMeetAttachCondition(RectangleF sorRect,RectangleF desRect,MoveTrendType moveType,out int distance)
        {
            // Tests whether the moving rectangle sorRect can snap to desRect along one straight
            // direction. It requires overlap (touching counts) on the other axis and desRect on
            // the side being moved toward, then measures an edge gap in layout units. It returns
            // true when the gap, scaled to pixels, is under _attachNearByPixel. Diagonal or None
            // directions never match.
            distance = 0;
            if (moveType == MoveTrendType.ToLeft)
            {//左移,按照右边线距离计算
                // Vertical overlap check. Rectangles that only touch top-to-bottom still pass.
                if (desRect.Bottom < sorRect.Top)
                {
                    return false;
                }
                if (desRect.Top > sorRect.Bottom)
                {
                    return false;
                }
                // desRect's left edge must be at or left of sorRect's left edge.
                if (desRect.Left > sorRect.Left )
                {//右边线
                    return false;
                }
                if (desRect.Top == sorRect.Bottom)
                {//包括贴底的情况
                    // Rectangles stacked edge to edge are aligned by their left edges. The
                    // distance is negative when desRect lies further left.
                    distance =(int)( desRect.Left - sorRect.Left);
                    if (Math.Abs(distance)*_lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
                else if(desRect.Bottom == sorRect.Top)
                {//包括贴顶的情况
                    distance = (int)(desRect.Left - sorRect.Left);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
                else if (desRect.IntersectsWith(sorRect))
                {//全包含的情况
                    // For overlapping rectangles the left edges are also aligned.
                    distance =(int)( desRect.Left - sorRect.Left);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
                else
                {//全不包含的情况
                    // With a gap between them, the distance runs from desRect's right edge to
                    // sorRect's left. For example, des right 90 and sor left 100 give -10, and
                    // 10·1 < 50 at scale 1 matches.
                    distance =(int)( desRect.Right - sorRect.Left);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
            }
            else if (moveType == MoveTrendType.ToRight)
            {//右移,按照左边线距离计算
                if (desRect.Bottom < sorRect.Top)
                {
                    return false;
                }
                if (desRect.Top > sorRect.Bottom)
                {
                    return false;
                }
                // desRect's right edge must be at or right of sorRect's right edge. The branches
                // below align right edges, or with a gap measure from sorRect's right to desRect's
                // left.
                if (desRect.Right < sorRect.Right)
                {//右边线
                    return false;
                }
                if (desRect.Top == sorRect.Bottom)
                {//包括贴底的情况
                    distance = (int)(desRect.Right - sorRect.Right);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
                else if (desRect.Bottom == sorRect.Top)
                {//包括贴顶的情况
                    distance = (int)(desRect.Right - sorRect.Right);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
                else if (desRect.IntersectsWith(sorRect))
                {//全包含的情况
                    distance = (int)(desRect.Right - sorRect.Right);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
                else
                {//全不包含的情况
                    distance = (int)(desRect.Left - sorRect.Right);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
            }

            else if (moveType == MoveTrendType.ToTop)
            {//上移,按照下边线距离计算

                // Horizontal overlap check, mirroring the ToLeft case on the other axis.
                if (desRect.Right < sorRect.Left)
                {
                    return false;
                }
                if (desRect.Left > sorRect.Right )
                {
                    return false;
                }
                // desRect must start at or above sorRect. The branches align top edges, or with a
                // gap measure from sorRect's top to desRect's bottom.
                if (desRect.Top > sorRect.Top)
                {//下边线
                    return false;
                }
                if (desRect.Left == sorRect.Right)
                {//包括贴左边的情况
                    distance =(int)( desRect.Top - sorRect.Top);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
                else if (desRect.Right == sorRect.Left)
                {//包括贴右的情况
                    distance = (int)(desRect.Top - sorRect.Top);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
                else if (desRect.IntersectsWith(sorRect))
                {//全包含的情况
                    distance = (int)(desRect.Top - sorRect.Top);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
                else
                {//全不包含的情况
                    distance =(int)(desRect.Bottom - sorRect.Top);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
            }
            else if (moveType == MoveTrendType.ToBottom)
            {
                if (desRect.Right < sorRect.Left)
                {
                    return false;
                }
                if (desRect.Left > sorRect.Right)
                {
                    return false;
                }
                // sorRect must not extend below desRect. The branches align bottom edges, or with
                // a gap measure from sorRect's bottom to desRect's top.
                if (sorRect.Bottom > desRect.Bottom)
                {//上边线
                    return false;
                }
                if (desRect.Left == sorRect.Right)
                {//包括贴左边的情况
                    distance = (int)(desRect.Bottom - sorRect.Bottom);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
                else if (desRect.Right == sorRect.Left)
                {//包括贴右的情况
                    distance = (int)(desRect.Bottom - sorRect.Bottom);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
                else if (desRect.IntersectsWith(sorRect))
                {//全包含的情况
                    distance = (int)(desRect.Bottom - sorRect.Bottom);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }
                else
                {//全不包含的情况
                    distance = (int)(desRect.Top - sorRect.Bottom);
                    if (Math.Abs(distance) * _lengthForOnePixel < _attachNearByPixel)
                    {
                        return true;
                    }
                }

            }
            // Reached for None, for diagonals, or when every distance was too large.
            return false;
        }

        /// <summary>
        /// 对目前可以吸附的矩形吸附
        /// </summary>
        /// <param name="curRectIndex">移动的矩形</param>
        /// <param name="moveType">移动的趋势</param>
        /// <param name="distance">吸附的距离</param>
        private bool AttachNearByRect(int curRectIndex,MoveTrendType moveType, out bool bXDirection,out int distance)
        {
            // Checks every other grid with IsMeetAttachCondition, splitting a diagonal move into
            // its horizontal and vertical parts, and keeps the smallest distance found.
            // bXDirection is written on each accepted match, so it reports the axis of the last
            // match found rather than necessarily the one whose distance is kept.
            RectangleF refRecf = RectangleF.Empty;
          

            bool IsFind = false;
            
            int thisDistance = 0;
            distance = 0;
            bXDirection = false;
            for (int i = 0; i < _curGridInfoList.Count; i++)
            {
                if (i == curRectIndex)
                {
                    continue;
                }
                //可变化的一个方向值
                MoveTrendType subMoveType = MoveTrendType.ToLeft;
                //另一个方向
                MoveTrendType subMoveType2 = MoveTrendType.ToLeft;
                bool bMoveToDirection = true;
                // Straight moves test one direction only. Diagonals set bMoveToDirection so the
                // second direction is tested as well.
                switch (moveType)
                {
                    case MoveTrendType.ToLeftBottom:
                        subMoveType = MoveTrendType.ToLeft;
                        subMoveType2 = MoveTrendType.ToBottom;
                        break;
                    case MoveTrendType.ToLeftTop:
                        subMoveType = MoveTrendType.ToLeft;
                        subMoveType2 = MoveTrendType.ToTop;
                        break;
                    case MoveTrendType.ToRightBottom:
                        subMoveType = MoveTrendType.ToRight;
                        subMoveType2 = MoveTrendType.ToBottom;
                        break;
                    case MoveTrendType.ToRightTop:
                        subMoveType = MoveTrendType.ToRight;
                        subMoveType2 = MoveTrendType.ToTop;
                        break;
                    default:
                        subMoveType = moveType;
                        bMoveToDirection = false;
                        break;
                }
                    if (IsMeetAttachCondition(_curGridInfoList[curRectIndex].Region, _curGridInfoList[i].Region, subMoveType, out thisDistance))
                    {
                        if (IsFind)
                        {
                            if (Math.Abs(thisDistance) < Math.Abs(distance))
                            {
                                distance = thisDistance;
                                refRecf = _curGridInfoList[i].Region;
                            }
                        }
                        else
                        {
                            IsFind = true;
                            distance = thisDistance;
                            refRecf = _curGridInfoList[i].Region;

                        }
                        if (subMoveType == MoveTrendType.ToTop || subMoveType == MoveTrendType.ToBottom)
                        {
                            bXDirection = false;
                        }
                        else
                        {
                            bXDirection = true;
                        }
                    }
                    if (bMoveToDirection)
                    {
                        if (IsMeetAttachCondition(_curGridInfoList[curRectIndex].Region, _curGridInfoList[i].Region, subMoveType2, out thisDistance))
                        {
                            if (IsFind)
                            {
                                // This comparison uses the signed distances, while the first-axis
                                // comparison above uses absolute values.
                                if (thisDistance < distance)
                                {
                                    distance = thisDistance;
                                    refRecf = _curGridInfoList[i].Region;
                                }
                            }
                            else
                            {
                                IsFind = true;
                                distance = thisDistance;
                                refRecf = _curGridInfoList[i].Region;

                            }
                            if (subMoveType2 == MoveTrendType.ToTop || subMoveType2 == MoveTrendType.ToBottom)
                            {
                                bXDirection = false;
                            }
                            else
                            {
                                bXDirection = true;
                            }
                        }
                    }
               
            }

          

            return IsFind;
        }

        /// <summary>
        /// 对目前可以吸附的矩形吸附
        /// </summary>
        /// <param name="curRectIndex">移动的矩形</param>
        /// <returns>吸附需要移动的距离</returns>
        private Point AttachNearByRect(int curRectIndex)
        {
            // Snap used on mouse up. For each other grid it takes the closest corner pair from
            // getFamilyPoints, keeps pairs within MAX_ATTACHTIMES, and returns the MovePoint of
            // the shortest accepted pair, or (0,0) when none qualifies.
            Point result=new Point();
           
            List<PointToPointMessage> l = new List<PointToPointMessage>();

            for (int i = 0; i < _curGridInfoList.Count; i++)
            {
                if (i == curRectIndex)
                {
                    continue;
                }
                Rectangle sor = _curGridInfoList[curRectIndex].Region;
                Rectangle des = _curGridInfoList[i].Region;
                List<PointToPointMessage> family = getFamilyPoints(sor, des);
                if (family.Count < 1) continue;
                // Lenght comes from rectangles in layout units and is compared with 150 without
                // scaling by _lengthForOnePixel, so the snap reach on screen shrinks as the zoom
                // falls.
                if (family[0].Lenght <= MAX_ATTACHTIMES)
                {
                    result = family[0].MovePoint;
                    // Pairs of the same corner type, and pairs of diagonally opposite corners, are
                    // dropped. For example, the moving grid's RightTop meeting another grid's
                    // LeftTop is kept, which places the two side by side.
                    if (family[0].Des.TrendType == family[0].Sor.TrendType)
                        continue;
                    if (family[0].Des.TrendType == PointTrendType.LeftTop && family[0].Sor.TrendType == PointTrendType.RightBottom)
                        continue;
                    if (family[0].Des.TrendType == PointTrendType.RightBottom && family[0].Sor.TrendType == PointTrendType.LeftTop)
                        continue;
                    if (family[0].Des.TrendType == PointTrendType.LeftBottom && family[0].Sor.TrendType == PointTrendType.RightTop)
                        continue;
                    if (family[0].Des.TrendType == PointTrendType.RightTop && family[0].Sor.TrendType == PointTrendType.LeftBottom)
                        continue;
                    l.Add(family[0]);
                }
            }
            if (l.Count < 1) return new Point();
            // On a tie, the first candidate in list order wins.
            PointToPointMessage min = l.Where(a => a.Lenght == (l.Min(b => b.Lenght))).First();
            return min.MovePoint;
        }
        /// <summary>
        /// Builds the four corners of each rectangle, tagged with their corner type. For each
        /// corner of recSor it keeps the nearest corner of recDes (first on a tie), then returns
        /// every pair tied for the overall minimum, so the result holds between one and four items.
        /// </summary>
        private List<PointToPointMessage> getFamilyPoints(Rectangle recSor,Rectangle recDes)
        {
            List<DerectionPoint> pointsS = new List<DerectionPoint>();
            List<DerectionPoint> pointsD = new List<DerectionPoint>();
            pointsS.Add(new DerectionPoint(recSor.Location, PointTrendType.LeftTop));
            pointsS.Add(new DerectionPoint(new Point(recSor.X, recSor.Y + recSor.Height), PointTrendType.LeftBottom));
            pointsS.Add(new DerectionPoint(new Point(recSor.X + recSor.Width, recSor.Y), PointTrendType.RightTop));
            pointsS.Add(new DerectionPoint(new Point(recSor.X + recSor.Width, recSor.Y + recSor.Height), PointTrendType.RightBottom));

            pointsD.Add(new DerectionPoint(recDes.Location, PointTrendType.LeftTop));
            pointsD.Add(new DerectionPoint(new Point(recDes.X, recDes.Y + recDes.Height), PointTrendType.LeftBottom));
            pointsD.Add(new DerectionPoint(new Point(recDes.X + recDes.Width, recDes.Y), PointTrendType.RightTop));
            pointsD.Add(new DerectionPoint(new Point(recDes.X + recDes.Width, recDes.Y + recDes.Height), PointTrendType.RightBottom));

            List<PointToPointMessage> lins = new List<PointToPointMessage>();
            foreach (DerectionPoint s in pointsS)
            {//起点
                List<PointToPointMessage> li = new List<PointToPointMessage>();
                foreach (DerectionPoint d in pointsD)
                {//终点
                    PointToPointMessage l = new PointToPointMessage();
                    l.Sor = s;
                    l.Des = d;
                    l.GetLenght();
                    li.Add(l);
                }//获得一个起点与对应的最近的终点
                // li always holds four pairs here, so a nearest pair is always found.
                PointToPointMessage fro = li.Where(a => a.Lenght == (li.Min(b => b.Lenght))).FirstOrDefault();
                if (fro != null) lins.Add(fro);
            }//最终获取这些组合中的最小值
            lins = lins.Where(a => a.Lenght == (lins.Min(b => b.Lenght))).ToList();
            return lins;
        }
        #region 防越界移动函数

        /// <summary>
        /// Moves horizontally without letting X go below 0, while positive offsets are unlimited.
        /// For example, X=3 with offset -10 clamps to -3, leaving X at 0.
        /// </summary>
        private void MoveX(ref Rectangle rect,int offsetX)
        {
            // Already at the left limit, so a leftward move has nothing to do.
            if (rect.X==0&&offsetX<0)
            {
                return;
            }
            int realOffsetX;
            if (offsetX>0)
            {
                realOffsetX = offsetX;
            }
            else
            {
                realOffsetX = Math.Max(offsetX, 0 - rect.X);
            }
            rect.X += realOffsetX;
        }

        /// <summary>
        /// Vertical counterpart of MoveX. Y stops at 0 and downward moves are not limited.
        /// </summary>
        private void MoveY(ref Rectangle rect, int offsetY)
        {
            if (rect.Y == 0 && offsetY < 0)
            {
                return;
            }
            int realOffsetY;
            if (offsetY > 0)
            {
                realOffsetY = offsetY;
            }
            else
            {
                realOffsetY = Math.Max(offsetY, 0 - rect.Y);
            }
            rect.Y += realOffsetY;
        }

        /// <summary>
        /// 拉伸左侧 
        /// </summary>
        private void LeftDrag(ref Rectangle rect, int offsetX)
        {
            if (offsetX < 0 && rect.Left == 0)
            {
                return;
            }
            // At or below the minimum width, the edge cannot be pushed further right.
            if (offsetX>0&&!(rect.Width>MIN_WIDTH))
            {
                return;
            }
            int realOffsetX = 0;
            if (offsetX > 0)
            {
                realOffsetX = Math.Min(offsetX, rect.Width - MIN_WIDTH);
            }
            else
            {
                realOffsetX = Math.Max(offsetX, 0 - rect.Left);
            }
            rect.X += realOffsetX;
            rect.Width -= realOffsetX;
        }

        /// <summary>
        /// 拉伸上侧 
        /// </summary>
        private void TopDrag(ref Rectangle rect, int offsetY)
        {
            if (offsetY < 0 && rect.Top == 0)
            {
                return;
            }
            if (offsetY > 0 && !(rect.Height > MIN_HEIGHT))
            {
                return;
            }
            int realOffsetY = 0;
            if (offsetY > 0)
            {
                realOffsetY = Math.Min(offsetY, rect.Height - MIN_HEIGHT);
            }
            else
            {
                realOffsetY = Math.Max(offsetY, 0 - rect.Top);
            }
            rect.Y += realOffsetY;
            rect.Height -= realOffsetY;
        }

        /// <summary>
        /// X is fixed. The right edge is cut back to the control's Width in layout units, or to its
        /// previous position if it already lay beyond that, and the result is never left below 5.
        /// </summary>
        private void WidthDrag(ref Rectangle rect, int offsetX)
        {
            // The control width in pixels is divided by the scale to get layout units. For
            // example, Width 400 at scale 0.5 allows Right up to 800.
            int maxRight = Math.Max((int)(this.Width / _lengthForOnePixel), rect.Right);
            rect.Width += offsetX;
            if (rect.Right >= maxRight)
            {
                rect.Width -= rect.Right - maxRight;
            }
            if (rect.Width < MIN_HEIGHT)
            {
                rect.Width = MIN_WIDTH;
            }
           

        }
        /// <summary>
        /// Y is fixed. The bottom edge is cut back to the control's Height in layout units, or to
        /// its previous position if it already lay beyond that, and height is never left below
        /// MIN_HEIGHT.
        /// </summary>
        private void HeightDrag(ref Rectangle rect, int offsetY)
        {
            // For example, Height 300 at scale 0.5 gives a bottom limit of 600 layout units,
            // unless the grid already extends further.
            int maxBottom = Math.Max((int)(this.Height / _lengthForOnePixel), rect.Bottom);
            rect.Height += offsetY;
            if (rect.Bottom >= maxBottom)
            {
                rect.Height -= rect.Bottom - maxBottom;
            }
            if (rect.Height < MIN_HEIGHT)
            {
                rect.Height = MIN_HEIGHT;
            }

        }
        
        #endregion
        #endregion

        #region 绘画事件
        /// <summary>
        /// Paints every unselected grid in list order, then the selected one last so it sits on top
        /// of any overlap. Any exception is caught and ignored, leaving the rest of that frame
        /// unpainted.
        /// </summary>
        private void doubleBufferPanel_Draw_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Favours drawing speed over antialiasing, since this runs on every mouse move
                // during a drag.
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;

                RectangleF rectF;
                //绘制其余部分
                for (int i = 0; i < _curGridInfoList.Count; i++)
                {
                    if (_selectedGridIndex == i)
                    {
                        continue;
                    }
                    // Layout units times the scale give pixel coordinates on the draw panel.
                    rectF = new RectangleF(_curGridInfoList[i].Region.X * _lengthForOnePixel, _curGridInfoList[i].Region.Y * _lengthForOnePixel, _curGridInfoList[i].Region.Width * _lengthForOnePixel, _curGridInfoList[i].Region.Height * _lengthForOnePixel);
                    DrawGrid(e.Graphics, i, _curGridInfoList[i].Name, rectF);
                }
                //绘制选取部分
                if (_selectedGridIndex != -1 && _selectedGridIndex < _curGridInfoList.Count)
                {
                    // Bounds check, so an out-of-range selected index is never drawn.
                    rectF = new RectangleF(_curGridInfoList[_selectedGridIndex].Region.X * _lengthForOnePixel, _curGridInfoList[_selectedGridIndex].Region.Y * _lengthForOnePixel, _curGridInfoList[_selectedGridIndex].Region.Width * _lengthForOnePixel, _curGridInfoList[_selectedGridIndex].Region.Height * _lengthForOnePixel);
                    DrawGrid(e.Graphics, _selectedGridIndex, _curGridInfoList[_selectedGridIndex].Name, rectF);
                }
               
            }
            catch { }
        }

        /// <summary>
        /// GridMouseDown is raised before the selection changes, so its handlers still see the old
        /// SelectedGridIndex. Left and right clicks then select the grid that was hit, and a click
        /// on empty space clears the selection. Other buttons leave the selection alone.
        /// </summary>
        private void doubleBufferPanel_Draw_MouseDown(object sender, MouseEventArgs e)
        {
            _lastPos = e.Location;
            // The out parameter overwrites _operateGridIndex with -1 on a miss.
            if (GetGridIndexByPixel(e.X,e.Y,out _operateGridIndex))
            {
                _gridTempInfo = (DragRectGridInfo)_curGridInfoList[_operateGridIndex].Clone();
            }
            else
            {
                _gridTempInfo = null;
            }
            if (GridMouseDown!=null)
            {
                GridMouseDown(sender, new DragRectGridMouseEventArgs(e, _gridTempInfo));
            }
            if (!_isCanSelect)
            {
                return;
            }
            if (e.Button==MouseButtons.Left||e.Button == MouseButtons.Right)
            {
                if (_gridTempInfo==null)
                 {//点空了,反选
                     _selectedGridIndex=-1;
                     if (GridSelectionChanged != null)
                     {
                         GridSelectionChanged(null, null);
                     }
                 }
                else
                {
                    // Clicking the grid that is already selected raises no event.
                    if (_selectedGridIndex!= _operateGridIndex)
                    {
                         _selectedGridIndex=_operateGridIndex;
                         if (GridSelectionChanged != null)
                         {
                             GridSelectionChanged(null, null);
                         }
                    }

                }
                _lastPos = e.Location;
            }
        }

        /// <summary>
        /// Has two modes. With the left button down and a selection present, it drags the selected
        /// grid, whichever grid is under the cursor. Otherwise it hit-tests for hover, raises
        /// GridMouseMove and updates the focus index. Both paths store the new position and
        /// refresh.
        /// </summary>
        private void doubleBufferPanel_Draw_MouseMove(object sender, MouseEventArgs e)
        {
          
            if (_curGridInfoList==null||_curGridInfoList.Count<=0)
            {
                return;
            }
            if (e.Button == MouseButtons.Left && _selectedGridIndex!=-1)
            {//左键按下状态,判定移动趋势
                
                Cursor.Current = Cursors.SizeAll;
                // References the live entry rather than a clone, so the MoveX and MoveY calls
                // below change the list directly.
                _gridTempInfo = _curGridInfoList[_selectedGridIndex];

                int moveSubX = e.Location.X - _lastPos.X;
                int moveSubY = e.Location.Y - _lastPos.Y;
               
                moveTrendType = GetMoveTrend(_lastPos, e.Location);
                // A step of zero length is ignored before any scrolling or moving happens.
                if (moveTrendType == MoveTrendType.None)
                {
                    return;
                }
                //一.计算窗体在屏幕中的坐标位置
                Point scroolParentLocationInScreen = this.PointToScreen(doubleBufferPanel_Scroll.Location);
                ////二.计算出鼠标在屏幕中的位置
                Point curPosition = Cursor.Position;
                ////三.修正网格的真实坐标位置
                float subX = moveSubX / _lengthForOnePixel;
                if (subX<0)
                {
                    subX-=0.5f;
                }
                else
                {
                    subX+=0.5f;
                }
                float subY = moveSubY / _lengthForOnePixel;
                if (subY<0)
                {
                    subY-=0.5f;
                }
                else
                {
                    subY+=0.5f;
                }
                // When the cursor passes the left or top edge of the scroll panel on screen, it is
                // pinned to that edge and the view scrolls back by 5. The move is skipped while
                // the pointer's panel coordinate is negative, and _lastPos is then left at its old
                // value.
                if (curPosition.X < scroolParentLocationInScreen.X)
                {
                    Cursor.Position = new Point(scroolParentLocationInScreen.X, Cursor.Position.Y);
                    if (doubleBufferPanel_Scroll.HorizontalScroll.Value>5) doubleBufferPanel_Scroll.HorizontalScroll.Value -= 5;
                    if (e.Location.X<0) return;
                }
                else if (curPosition.Y < scroolParentLocationInScreen.Y)
                {
                    Cursor.Position = new Point(Cursor.Position.X, scroolParentLocationInScreen.Y);
                    if (doubleBufferPanel_Scroll.VerticalScroll.Value>5) doubleBufferPanel_Scroll.VerticalScroll.Value -= 5;
                    if (e.Location.Y<0) return;

                }
                // Right and bottom edge scrolling is tested against this control's size but pins
                // the cursor using the scroll panel's size. DragRectangleGridLayout_SizeChanged
                // keeps those two sizes equal.
                if (Cursor.Position.X > scroolParentLocationInScreen.X + this.Width)
                {
                    Cursor.Position = new Point(scroolParentLocationInScreen.X + doubleBufferPanel_Scroll.Width, Cursor.Position.Y);
                    doubleBufferPanel_Scroll.HorizontalScroll.Value += 5;
                }
                if (Cursor.Position.Y > scroolParentLocationInScreen.Y + this.Height)
                {
                    Cursor.Position = new Point(Cursor.Position.X, scroolParentLocationInScreen.Y + doubleBufferPanel_Scroll.Height);
                    doubleBufferPanel_Scroll.VerticalScroll.Value += 5;
                }

                // Clamped at 0 on the left and top only. The panel is then resized so a grid
                // dragged right or down stays paintable and scrollable.
                MoveX(ref _gridTempInfo.Region, (int)subX);
                MoveY(ref _gridTempInfo.Region, (int)subY);
                GetDrawPannelSize();
              
    
            }
            else
            {//当前状态的获取鼠标状态信息
                // Hover path: the cursor becomes a hand over a grid, and the hit index becomes the
                // focus index, or -1 over empty space.
                if (GetGridIndexByPixel(e.X, e.Y, out _operateGridIndex))
                {

                    _gridTempInfo = (DragRectGridInfo)_curGridInfoList[_operateGridIndex].Clone();
                    Cursor.Current = Cursors.Hand;
                }
                else
                {
                    _gridTempInfo = null;
                }
                if (GridMouseMove != null)
                {
                    GridMouseMove(sender, new DragRectGridMouseEventArgs(e, _gridTempInfo));
                }
                _focusGridIndex = _operateGridIndex;
            }
            _lastPos = e.Location;
            // Control.Refresh also invalidates child controls, so the draw panel repaints with the
            // new position or focus.
            this.Refresh();
        }

        /// <summary>
        /// GridMouseUp is raised first. Then, on any button release while a grid is selected, the
        /// corner snap offset from AttachNearByRect(int) is applied to it through the same clamped
        /// moves used for dragging.
        /// </summary>
        private void doubleBufferPanel_Draw_MouseUp(object sender, MouseEventArgs e)
        {

            if (GridMouseUp!=null)
            {
                GridMouseUp(sender,new DragRectGridMouseEventArgs(e,_gridTempInfo));
            }
            //吸附功能
            if (_selectedGridIndex > -1)
            {
                _gridTempInfo= _curGridInfoList[_selectedGridIndex];
                Point attachPoint=AttachNearByRect(_selectedGridIndex);

                //移动矩形
                MoveX(ref _gridTempInfo.Region, attachPoint.X);
                MoveY(ref _gridTempInfo.Region, attachPoint.Y);
                // _lastPos receives the grid's location in layout units here, not a mouse position
                // in pixels.
                _lastPos = _gridTempInfo.Region.Location;
                GetDrawPannelSize();
              
            }
            Cursor.Current = Cursors.Default;
            this.Refresh();
        }

        private void doubleBufferPanel_Draw_MouseClick(object sender, MouseEventArgs e)
        {
            if (GridMouseClick!=null)
            {
                GridMouseClick(sender, e);
            }
        }

        /// <summary>
        /// Hit-tests and reports the grid under the cursor. Selection and focus are left unchanged.
        /// </summary>
        private void doubleBufferPanel_Draw_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //判断当前点鼠标所在的网格位置
            if (GetGridIndexByPixel(e.X, e.Y, out _operateGridIndex))
            {

                _gridTempInfo = (DragRectGridInfo)_curGridInfoList[_operateGridIndex].Clone();
            }
            else
            {
                _gridTempInfo = null;
            }
            if (GridMouseDoubleClick != null)
            {
                GridMouseDoubleClick(sender, new DragRectGridMouseEventArgs(e, _gridTempInfo));
            }
        }

        private void doubleBufferPanel_Draw_MouseLeave(object sender, EventArgs e)
        {
            // Clears the hover highlight once the pointer leaves, since no further MouseMove
            // arrives to update it.
            _focusGridIndex = -1;
            this.Refresh();
        }
        /// <summary>
        /// 键盘事件方向操作选中的网格
        /// </summary>
        private void doubleBufferPanel_Draw_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (!_isCanSelect)
            {
                return;
            }
            if (_selectedGridIndex != -1 && _selectedGridIndex < _curGridInfoList.Count)
            {
                //极限位置护栏
                if (e.KeyValue!=38&&e.KeyValue!=40&&e.KeyValue!=37&&e.KeyValue!=39)
                {
                    return;
                }
                Rectangle tempRegion=_curGridInfoList[_selectedGridIndex].Region;
                if (e.Shift)
                {//shift

                    if (e.KeyValue == 38)
                    {//上移
                        HeightDrag(ref tempRegion,-1);
                    }
                    else if (e.KeyValue == 40)
                    {//下移

                        HeightDrag(ref tempRegion,1);
                    }
                    else if (e.KeyValue == 37)
                    {//左移

                        WidthDrag(ref tempRegion, -1);
                    }
                    else if (e.KeyValue == 39)
                    {//右移

                        WidthDrag(ref tempRegion, 1);
                    }
                }
                else
                {
                    // KeyData includes modifiers, so Ctrl or Alt with an arrow matches nothing
                    // here. The unchanged region is still written back and redrawn.
                    if (e.KeyData == Keys.Up)
                    {//上移
                        MoveY(ref tempRegion, -1);
                    }
                    else if (e.KeyData == Keys.Down)
                    {//下移

                        MoveY(ref tempRegion, 1);
                    }
                    else if (e.KeyData == Keys.Left)
                    {//左移

                        MoveX(ref tempRegion, -1);
                    }
                    else if (e.KeyData == Keys.Right)
                    {//右移

                        MoveX(ref tempRegion, 1);
                    }
                }
                _curGridInfoList[_selectedGridIndex].Region = tempRegion;
                InvallidateDraw();
            }
            
        }

        private void doubleBufferPanel_Draw_MouseEnter(object sender, EventArgs e)
        {
            // Gives the panel keyboard focus on hover so its PreviewKeyDown handler receives the
            // arrow keys.
            doubleBufferPanel_Draw.Focus();
        }

        private void doubleBufferPanel_Draw_Scroll(object sender, ScrollEventArgs e)
        {
            // Re-applies the panel size and repaints after scrolling.
            GetDrawPannelSize();
            this.Refresh();
        }
        #endregion

        #region 控件基本事件
        private void DragRectangleGridLayout_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the scroll panel the same size as the control. MouseMove's edge scrolling
            // relies on this equality.
            doubleBufferPanel_Scroll.Width = this.Width;
            doubleBufferPanel_Scroll.Height = this.Height;
        }
        #endregion

        #region 防止键盘订阅

        /// <summary>
        /// Arrow keys, with any modifiers, are reported as handled here, so the form does not use
        /// them to move focus between controls. The grid changes for these keys come from the
        /// panel's PreviewKeyDown handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys keyCode = keyData & Keys.KeyCode;
            switch (keyCode)
            {
                case Keys.Left://判定上下左右
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }








}
