/*
 * Draws a scrollable grid of equal cells with a numbered ruler above it and one to its left, and
 * maps pixel positions to row and column indices. Callers set the grid with SetColumnAndRow or
 * ResetColumnAndRow, which compute the full pixel size from module size times zoom.
 * CaculatePanelSize then places the drawing panel and rulers, and panel_drawZone_SizeChanged
 * decides for each axis whether to show a scroll bar at module size or to stretch cells to fill
 * the panel. The pixel offsets vpos and hpos and the cell size _width and _height are shared state
 * read by every paint handler, by GetDisplayRegion and by the index lookups. Mouse, key and paint
 * events of the drawing panel are passed on as this control's own events, and ExPainted lets a
 * subscriber draw on top after each repaint.
 */
using System;
using System.Drawing;
using Nova.Control.Grid;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    /// <summary>
    /// panel_top and panel_left act as rulers and are moved and sized to follow panel_drawZone; the
    /// two scroll bars sit along the right and bottom edges.
    /// </summary>
    public class LedPointBasicGrid : UserControl
    {
        /// <summary>
        /// Chosen through GridDrawLocationStyle. It only changes anything in CaculatePanelSize, and
        /// only when IsAutoZoom is false and the grid is smaller than the space available.
        /// </summary>
        public enum DrawLoationType
        {
            LeftTop,            // 左上角
            Center,             // 中间
        }

        /// <summary>
        /// Read only by the ModuleWidth and ModuleHeight setters, which decide from it whether to
        /// run a layout pass and then set it back to NullZoom.
        /// </summary>
        public enum GridZoomInfo
        {
            NullZoom,           // 正常尺寸
            Narrow,             // 缩小
            Enlarge             // 放大
        }
        #region 字段
        /// <summary>
        /// Nothing in this class sets Narrow or Enlarge; the module size setters only read it and
        /// reset it to NullZoom.
        /// </summary>
        public GridZoomInfo LedGridZoomInfo;

        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private CPanel panel_drawZone;
        private CPanel panel_left;
        private CPanel panel_top;

        /// <summary>
        /// Unscaled cell size in pixels. It can only be changed through ModuleWidth and
        /// ModuleHeight, and both reject values of zero or less.
        /// </summary>
        private int _ModuleWidth = 40;
        private int _ModuleHeight = 40;

        protected Pen _pen = new Pen(Color.Black);                  // 格子线条颜色
        protected Font _font = new Font("宋体", 16);                // 序列号字体
        private static readonly Font _labelFont = new Font("宋体", 10);  // 刻度小字体
        protected SolidBrush _brush = new SolidBrush(Color.Black);  // 序列号字体的颜色

        protected SolidBrush _currentBrush = new SolidBrush(Color.Orange);  // 十字线颜色

        protected SolidBrush _currentDrawBrush = new SolidBrush(Color.Yellow);  // 下一个要绘制的区域的颜色
        private int _rows = 0;                      // 屏行数
        private int _columns = 0;                   // 屏列数
        /// <summary>
        /// The Zoom setter keeps this at 0.1 or more.
        /// </summary>
        private float _zoom = 1.0f;                  // 模组显示缩放比例,=实际显示尺寸/原始尺寸
        /// <summary>
        /// Cell size as drawn. When an axis scrolls it equals module size times zoom; when the grid
        /// fits, it is panel size divided by the count, using integer division. Every row and
        /// column lookup divides by these two values.
        /// </summary>
        private float _width = 40;                   // 每个显示单元的宽度
        private float _height = 40;                  // 每个显示单元的高度

        /// <summary>
        /// Full grid size in pixels at module size times zoom, truncated to int. For example, 30
        /// columns of 40 px at zoom 1 gives 1200. The scroll range and the border checks compare it
        /// with panelW and panelH.
        /// </summary>
        private int _screenW = 0;               // 整屏宽度
        private int _screenH = 0;               // 整屏高度
        /// <summary>
        /// Copied from the drawing panel in each layout pass; the scroll methods measure their
        /// limits against these cached values, not the live panel size.
        /// </summary>
        private int panelH = 0;                 // 绘图页面高度
        private int panelW = 0;                 // 绘图页面宽度

        /// <summary>
        /// Pixel offset of the first visible point within the full grid. It runs from 0 to _screenH
        /// - panelH while a bar is shown and is 0 otherwise.
        /// </summary>
        private int vpos = 0;       // 垂直滚动条位置
        private int hpos = 0;       // 水平滚动条位置

        /// <summary>
        /// Set to true only by SetColumnAndRow and ResetColumnAndRow and to false by Clear. While
        /// it is false, no layout pass runs and the paint handlers draw no grid or labels.
        /// </summary>
        private bool _isDraw = false;
        /// <summary>
        /// True only while CaculatePanelSize runs. It makes panel_drawZone_SizeChanged ignore the
        /// resize events that CaculatePanelSize itself causes.
        /// </summary>
        private bool _isCaculateDrawZoonSize = false;		// 重新计算绘制区大小
        private int _MouseWheelUnitPixels = 1;              // 鼠标滚轮一格对应的象素，值为+-1，滚轮上滚+1，下滚-1

        private bool _isShowHScrollBar = false;		        // 是否显示水平滚动条
        private bool _isShowVScrollBar = false;		        // 是否显示垂直滚动条

        private DrawLoationType _drawType = DrawLoationType.LeftTop;// 绘图区域绘图类型
        protected bool _isnum = true;   // 是否显示数字
        protected bool _isAutoZoom = true;   // 是否自动缩放
        private System.Drawing.Point _lastMousePoint = new System.Drawing.Point();    // 最后鼠标所在点坐标

        /// <summary>
        /// Written by CanNarrowGrid and by the module size setters; in the Narrow state it decides
        /// whether a new module size gets a layout pass.
        /// </summary>
        public bool IsZoomGrid = true;
        public bool IsEnlargeGrid = true;

        private System.ComponentModel.IContainer components = null;
        
        #endregion //字段

        #region 构造函数
        public LedPointBasicGrid()
        {
            // Must run first: every statement below uses the child controls it creates.
            InitializeComponent();

            // These handlers are added on top of those wired in InitializeComponent, so the
            // drawing panel's MouseWheel ends up with two handlers.
            vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(vScrollBar_Scroll);
            hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(hScrollBar_Scroll);
            panel_drawZone.SizeChanged += new System.EventHandler(panel_drawZone_SizeChanged);
            panel_drawZone.Paint += new System.Windows.Forms.PaintEventHandler(panel_drawZone_Paint);
            panel_left.Paint += new System.Windows.Forms.PaintEventHandler(panel_left_Paint);
            panel_top.Paint += new System.Windows.Forms.PaintEventHandler(panel_top_Paint);
            panel_drawZone.KeyUp += new System.Windows.Forms.KeyEventHandler(panel_drawZone_KeyUp);
            panel_drawZone.MouseWheel += new System.Windows.Forms.MouseEventHandler(panel_drawZone_MouseWheel);

            // Sizes are cached before Clear. Clear leaves _isDraw false, so no layout pass runs
            // until a grid is set.
            panelH = panel_drawZone.Height;
            panelW = panel_drawZone.Width;
            System.Diagnostics.Debug.WriteLine("初始化绘制区大小:" + panelH.ToString() + "/" + panelW.ToString());
            Clear();
            // Double buffering here covers the control itself; DoubleBuffer then handles child
            // controls by type name.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            DoubleBuffer(this);
        }
        #endregion //构造函数

        #region 公开属性

        /// <summary>
        /// 显示模组的缩放倍数（建议为2的N次方：1/0.5/0.25/0.125...）
        /// </summary>
        public float Zoom
        {
            get { return _zoom; }
            set
            {
                // Values below 0.1 are raised to 0.1. For example, 0.05 becomes 0.1, and 10
                // columns of 40 px then give _screenW = 40.
                _zoom = value;
                if (_zoom < 0.1f)
                {
                    _zoom = 0.1f;
                }

                // Only the full pixel size changes here. _width and _height are recomputed in the
                // layout pass, and only while a grid is set.
                _screenW = (int)(_columns * _ModuleWidth * _zoom);
                _screenH = (int)(_rows * _ModuleHeight * _zoom);
                // CaculatePanelSize suppresses the panel's own SizeChanged event, so the explicit
                // call after it is what rebuilds the cell size and scroll bars for the new panel
                // size.
                CaculatePanelSize();
                panel_drawZone_SizeChanged(null, null);
            }
        }

        /// <summary>
        /// 获取行数
        /// </summary>
        public int Row
        {
            get { return _rows; }
        }

        /// <summary>
        /// 获取列数
        /// </summary>
        public int Column
        {
            get { return _columns; }
        }

        /// <summary>
        /// 格子宽度
        /// </summary>
        public float GridWidth
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// 格子高度
        /// </summary>
        public float GridHeight
        {
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// 获取绘制下一个点的颜色
        /// </summary>
        public SolidBrush CurrentDrawBrush
        {
            get { return _currentDrawBrush; }
        }

        /// <summary>
        /// 最后鼠标所在点坐标
        /// </summary>
        public System.Drawing.Point LastMousePoint
        {
            get { return _lastMousePoint; }
            set
            {
                // Repaints all three panels so the ruler highlight follows the point. The ruler
                // painters treat (0,0) as no point and highlight nothing for it.
                _lastMousePoint = value;
                RefreshPanels();
            }
        }

        /// <summary>
        /// 绘制区域背景颜色
        /// </summary>
        public Color DrawRegionBackColor
        {
            get { return panel_drawZone.BackColor; }
            set
            {
                // The paint handler clears the drawing panel with this colour before drawing
                // lines.
                panel_drawZone.BackColor = value;
                RefreshPanels();
            }
        }

        /// <summary>
        /// 网格颜色
        /// </summary>
        public System.Drawing.Color LineColor
        {
            get { return _pen.Color; }
            set
            {
                // _pen is used both for the border lines and for the grid lines, so its colour and
                // width apply to both.
                _pen.Color = value;
                RefreshPanels();
            }
        }

        /// <summary>
        /// 网格线宽
        /// </summary>
        public float LineWidth
        {
            get { return _pen.Width; }
            set
            {
                _pen.Width = value;
                RefreshPanels();
            }
        }

        /// <summary>
        /// 格子序列号是否显示
        /// </summary>
        public virtual bool IsDrawNum
        {
            get { return _isnum; }
            set { _isnum = value; RefreshPanels(); }
        }

        /// <summary>
        /// 序列号颜色
        /// </summary>
        public System.Drawing.Color NumColor
        {
            get { return _brush.Color; }
            set
            {
                _brush.Color = value;
                RefreshPanels();
            }
        }

        /// <summary>
        /// 序列号字体
        /// </summary>
        public System.Drawing.Font NumFont
        {
            get { return _font; }
            set
            {
                // The reference is stored, not copied, and Dispose disposes whatever font is
                // current, including one passed in here.
                _font = value;
                RefreshPanels();
            }
        }

        /// <summary>
        /// 模块宽度
        /// </summary>
        public int ModuleWidth
        {
            get { return _ModuleWidth; }
            set
            {
                // Zero or negative values are only logged, and the old width and layout stay. This
                // is what stops ButtonZoom_Click at 1: 1 / 2 gives 0, which is refused.
                if (value <= 0)
                {
                    System.Diagnostics.Debug.WriteLine("模块宽不能小于0");
                }
                else
                {
                    _ModuleWidth = value;
                    // Only the width side of the full size is recomputed; _screenH keeps its last
                    // value.
                    _screenW = (int)(_columns * _ModuleWidth * _zoom);
                    CaculatePanelSize();
                    System.Diagnostics.Debug.WriteLine("实际屏大小：" + _screenH.ToString() + "/" + _screenW.ToString());

                    // In every branch LedGridZoomInfo ends as NullZoom. The layout pass runs in
                    // all cases except the Narrow state with IsZoomGrid false; there the panel is
                    // placed, but cell size and scroll bars are not recomputed.
                    if (LedGridZoomInfo == GridZoomInfo.NullZoom)
                    {
                        panel_drawZone_SizeChanged(null, null);
                        IsZoomGrid = true;
                    }
                    else
                        if (LedGridZoomInfo == GridZoomInfo.Narrow)// 当前为缩小状态
                        {
                            LedGridZoomInfo = GridZoomInfo.NullZoom;
                            // 如果可以正常显示
                            if (IsZoomGrid)
                            {
                                panel_drawZone_SizeChanged(null, null);
                            }
                        }
                        else// 当前为放大状态
                        {
                            LedGridZoomInfo = GridZoomInfo.NullZoom;
                            IsZoomGrid = true;
                            panel_drawZone_SizeChanged(null, null);
                        }
                }
            }
        }

        /// <summary>
        /// 模块高度
        /// </summary>
        public int ModuleHeight
        {
            get { return _ModuleHeight; }
            set
            {
                // Same rules as ModuleWidth: non-positive values are only logged.
                if (value <= 0)
                {
                    System.Diagnostics.Debug.WriteLine("模块高不能小于0");
                }
                else
                {
                    _ModuleHeight = value;
                    // Only _screenH is recomputed; the width side is left as it was.
                    _screenH = (int)(_rows * _ModuleHeight * _zoom);
                    CaculatePanelSize();
                    System.Diagnostics.Debug.WriteLine("实际屏大小：" + _screenH.ToString() + "/" + _screenW.ToString());

                    // Same state handling as in the ModuleWidth setter.
                    if (LedGridZoomInfo == GridZoomInfo.NullZoom)
                    {
                        panel_drawZone_SizeChanged(null, null);
                        IsZoomGrid = true;
                    }else 
                        if (LedGridZoomInfo == GridZoomInfo.Narrow)// 当前为缩小状态
                        {
                            LedGridZoomInfo = GridZoomInfo.NullZoom;
                            // 如果可以正常显示
                            if (IsZoomGrid)
                            {
                                panel_drawZone_SizeChanged(null, null);
                            }
                        }
                        else// 当前为放大状态
                        {
                            LedGridZoomInfo = GridZoomInfo.NullZoom;
                            IsZoomGrid = true;
                            panel_drawZone_SizeChanged(null, null);

                        }
                }
            }
        }

        /// <summary>
        /// 能否使网格缩小至当前大小
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public bool CanNarrowGrid(float width, float height)
        {
            // 以两倍宽高显示后仍能完整显示
            if ((_rows * height * 2 <= panel_drawZone.Height) && (_columns * width*2 <= panel_drawZone.Width))
            {
                // Reached when the grid still fits the panel at twice the given cell size on both
                // axes; the field and the result are then false. Example: 10 rows of 8 px doubled
                // is 160 ≤ 188, and 10 columns of 10 px doubled is 200 ≤ 265. In all other cases
                // both are true.
                IsZoomGrid = false;
            }
            else
            {
                IsZoomGrid = true;
            }
            return IsZoomGrid;
        }

        /// <summary>
        /// 一个滚轮转动，达到多少象素
        /// </summary>
        public int MouseWheelUnitPixels
        {
            get { return _MouseWheelUnitPixels; }
            set { _MouseWheelUnitPixels = value; }
        }

        /// <summary>
        /// 是否根据外围空间尺寸，自动缩小/放大显示内容（true则自动根据外围空间尺寸，缩小/放大显示内容，false则固定设定的内容显示尺寸）
        /// </summary>
        public virtual bool IsAutoZoom
        {
            set
            {
                // When true, CaculatePanelSize always fills the whole area between the rulers and
                // the scroll bars. When false, it shrinks the drawing panel to the grid on any
                // axis where the grid is smaller.
                _isAutoZoom = value;
                CaculatePanelSize();
                panel_drawZone_SizeChanged(null, null);
            }
            get { return _isAutoZoom; }
        }

        /// <summary>
        /// 绘制左侧的尺寸
        /// </summary>
        public int LeftPanelWidth
        {
            get { return panel_left.Width; }
        }

        /// <summary>
        /// 绘制上侧的尺寸
        /// </summary>
        public int TopPanelHeight
        {
            get { return panel_top.Height; }
        }


        /// <summary>
        /// 垂直滚动条宽度
        /// </summary>
        public int VScrollBarWidth
        {
            get { return vScrollBar.Width; }
        }

        /// <summary>
        /// 水平滚动条高度
        /// </summary>
        public int HScrolBarHeight
        {
            get { return hScrollBar.Height; }
        }

        /// <summary>
        /// The setter lays everything out again at once; see DrawLoationType for when the choice is
        /// visible.
        /// </summary>
        public DrawLoationType GridDrawLocationStyle
        {
            set
            {
                _drawType = value;
                CaculatePanelSize();
                panel_drawZone_SizeChanged(null, null);
            }
            get { return _drawType; }
        }

        /// <summary>
        /// Reflects the last layout pass; Clear sets both flags back to false.
        /// </summary>
        public bool IsShowHScrollBar
        {
            get { return _isShowHScrollBar; }
        }

        public bool IsShowVScrollBar
        {
            get { return _isShowVScrollBar; }
        }

        public Panel LeftPanel
        {
            get
            {
                return panel_left;
            }
        }

        public Panel TopPanel
        {
            get
            {
                return panel_top;
            }
        }

        [System.ComponentModel.Description("绘制区Panel")]
        public Panel DrawPanel
        {
            get { return panel_drawZone; }
        }

        /// <summary>
        /// Each read creates a new 9-point Font, and the control keeps no reference to it. This
        /// member hides the inherited Font property, so code that reads Font through a Control
        /// reference still gets the base value.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Font Font
        {
            get
            {
                return new Font("宋体", 9f, FontStyle.Regular);
            }
        }
        #endregion // 公开属性

        #region 公开事件
        /// <summary>
        /// Raised with null sender and args by SetVScroll and SetHScroll. After a user drag it is
        /// raised with the scroll bar and its ScrollEventArgs, only at EndScroll.
        /// </summary>
        public event System.EventHandler ScrollValueChanged;				// 滚动事件
        /// <summary>
        /// Raised after the grid lines on every repaint of the drawing panel, with this control as
        /// sender and the panel's Graphics in the args. It is raised even when no grid is set.
        /// </summary>
        public event System.Windows.Forms.PaintEventHandler ExPainted;		// 扩展绘制事件
        #endregion // 公开事件

        #region 公开方法
        //-----------------------------------------------------
        /// <summary>
        /// 设置格子行列数
        /// </summary>
        /// <param name="columns">格子列数</param>
        /// <param name="rows">格子行数</param>
        /// <returns></returns>
        public virtual bool SetColumnAndRow(int columns, int rows)
        {
            // Counts of zero or less are refused before anything changes, so a failed call keeps
            // the current grid.
            if ((rows <= 0) || (columns <= 0))
            {
                return false;
            }

            // Clear sets the counts to zero, resets both scroll bars and sets the cell size back
            // to module size times zoom. It leaves vpos and hpos alone; the layout pass reloads
            // them from the bars.
            Clear();

            _rows = rows;
            _columns = columns;
            // Example: 30 columns of 40 px at zoom 0.5 gives _screenW = 600.
            _screenW = (int)(_columns * _ModuleWidth * _zoom);
            _screenH = (int)(_rows * _ModuleHeight * _zoom);

            CaculatePanelSize();

            System.Diagnostics.Debug.WriteLine("实际屏大小：" + _screenH.ToString() + "/" + _screenW.ToString());

            // Must be set before the layout pass, which does nothing while _isDraw is false.
            _isDraw = true;
            panel_drawZone_SizeChanged(null, null);
            return true;
        }

        /// <summary>
        /// 清空网格显示
        /// </summary>
        public virtual bool Clear()
        {
            _columns = 0;
            _rows = 0;
            _width = _ModuleWidth * Zoom;
            _height = _ModuleHeight * Zoom;
            // Maximum 0 with LargeChange 1 leaves both bars with no range; they are then hidden
            // until a layout pass finds an axis larger than the panel.
            vScrollBar.Maximum = 0;
            vScrollBar.LargeChange = 1;
            vScrollBar.Value = 0;
            vScrollBar.Minimum = 0;

            hScrollBar.Maximum = 0;
            hScrollBar.LargeChange = 1;
            hScrollBar.Value = 0;
            hScrollBar.Minimum = 0;

            vScrollBar.Hide();
            hScrollBar.Hide();
            _isDraw = false;

            _isShowHScrollBar = false;
            _isShowVScrollBar = false;

            // Refresh repaints the control and its children. With _isDraw false, the drawing panel
            // shows only its background and the rulers stay empty.
            this.Refresh();
            return true;
        }

        /// <summary>
        /// 重新设置格子行列数
        /// </summary>
        /// <param name="columns">格子列数</param>
        /// <param name="rows">格子行数</param>
        /// <returns></returns>
        public virtual bool ResetColumnAndRow(int columns, int rows, bool bClearOldGrid)
        {
            if ((rows <= 0) || (columns <= 0))
            {
                return false;
            }

            // With bClearOldGrid true this is just SetColumnAndRow. Otherwise the counts change
            // without Clear, so the bars keep their values. The layout pass then moves them back
            // into the new range, or sets them to 0 on an axis that no longer needs a bar.
            if (bClearOldGrid)
            {
                return SetColumnAndRow(columns, rows);
            }
            else
            {
                _rows = rows;
                _columns = columns;
                _screenW = (int)(_columns * _ModuleWidth * _zoom);
                _screenH = (int)(_rows * _ModuleHeight * _zoom);

                CaculatePanelSize();

                System.Diagnostics.Debug.WriteLine("实际屏大小：" + _screenH.ToString() + "/" + _screenW.ToString());

                _isDraw = true;
                panel_drawZone_SizeChanged(null, null);
                return true;
            }
        }

        //--------------------------Scroll相关-------------------------
        /// <summary>
        /// 获取掩盖起来的显示内容的位置，所有出参设置为左上角
        /// </summary>
        /// <param name="beginRowIndex"></param>
        /// <param name="beginColumnIndex"></param>
        /// <param name="beginX"></param>
        /// <param name="beginY"></param>
        /// <returns></returns>
        public virtual bool GetDisplayRegion(out int beginRowIndex, out int beginColumnIndex, out int endRowIndex, out int endColumnIndex, out float beginX, out float beginY, out float gridwidth, out float gridheight)
        {
            // All outputs are set first, so a false return leaves the indices at -1 and the
            // offsets and sizes at 0.
            beginRowIndex = -1;
            beginColumnIndex = -1;
            endRowIndex = -1;
            endColumnIndex = -1;
            beginX = 0;
            beginY = 0;
            gridwidth = 0; ;
            gridheight = 0;

            if ((_columns <= 0) || (_rows <= 0))
            {
                return false;
            }

            // First visible index by truncating division; the negative remainder is how far that
            // first cell starts above or left of the panel edge. Example: hpos 50 with 40 px cells
            // gives column 1 and beginX -10.
            beginRowIndex = (int)(vpos / _height);
            beginColumnIndex = (int)(hpos / _width);

            // X起始位置
            beginX = -(hpos % _width);

            // Y起始位置
            beginY = -(vpos % _height);

            // These use Convert.ToInt32, which rounds to nearest with ties to even instead of
            // truncating. Example: 265 / 40 = 6.625 gives 7, and 50 / 40 = 1.25 gives 1, so
            // endColumnIndex is 8. The end indices are not limited to Column - 1 or Row - 1.
            int h1 = Convert.ToInt32(panel_drawZone.Width / _width);
            int h2 = Convert.ToInt32(panel_drawZone.Height / _height);
            endRowIndex = Convert.ToInt32(vpos / _height) + h2;
            endColumnIndex = Convert.ToInt32(hpos / _width) + h1;
            gridwidth = _width;
            gridheight = _height;
            return true;
        }
        //-------------------------------------------------------------


        //---------------------鼠标滚动相关方法------------------------

        /// <summary>
        /// 设置垂直滚动条的位置
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public virtual bool SetVScroll(int pos)
        {
            // No grid set means nothing to scroll.
            if (_columns == 0 || _rows == 0)
            {
                return false;
            }

            // The whole grid fits vertically, so there is no offset to set and vpos stays as it
            // was.
            if (_screenH <= panelH)
            {
                // 可以显示所有的行数
                return false;
            }

            // Any pos outside 0 to _screenH - panelH, negative ones included, is replaced by the
            // largest offset. Example: 800 and 188 allow 0 to 612; 700 becomes 612, and so does
            // -5.
            if ((pos <= (_screenH - panelH)) && (pos >= 0))
            {
                vpos = pos;
            }
            else
            {
                vpos = _screenH - panelH;
            }

            // Panels are repainted before the bar's Value changes. Setting Value in code does not
            // raise the bar's Scroll event, so vScrollBar_Scroll does not run again.
            RefreshPanels();
            vScrollBar.Value = vpos;
            // Subscribers get null sender and args on this path, unlike the drag path.
            if (ScrollValueChanged != null)
            {
                ScrollValueChanged(null, null);
            }
            return true;
        }

        /// <summary>
        /// 设置水平滚动条的位置
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public virtual bool SetHScroll(int pos)
        {
            if (_columns == 0 || _rows == 0)
            {
                return false;
            }

            // Same rules as SetVScroll, on the horizontal axis against panelW.
            if (_screenW <= panelW)
            {
                // 可以显示所有的列数
                return false;
            }

            if ((pos <= (_screenW - panelW)) && (pos >= 0))
            {
                hpos = pos;
            }
            else
            {
                hpos = _screenW - panelW;
            }
            RefreshPanels();
            hScrollBar.Value = hpos;
            if (ScrollValueChanged != null)
            {
                System.Diagnostics.Debug.WriteLine(hpos);
                ScrollValueChanged(null, null);
            }
            return true;
        }

        /// <summary>
        /// 设置指定行始显示
        /// </summary>
        /// <param name="rowindex"></param>
        /// <returns></returns>
        public virtual bool SetScrollStartRow(int rowindex)
        {
            // Row index to pixels at the current cell height, rounded. Example: row 5 at 40 px
            // gives 200. Out-of-range indices, negative ones too, land on the last offset through
            // SetVScroll.
            int pos = Convert.ToInt32(rowindex * _height);
            return SetVScroll(pos);
        }

        /// <summary>
        /// 设置指定列起始显示
        /// </summary>
        /// <param name="columnindex"></param>
        /// <returns></returns>
        public virtual bool SetScrollStartColumn(int columnindex)
        {
            // Same conversion for columns, passed through SetHScroll's range check.
            int pos = Convert.ToInt32(columnindex * _width);
            return SetHScroll(pos);
        }

        /// <summary>
        /// 获取垂直滚动条的位置
        /// </summary>
        /// <param name="vScrollPos"></param>
        /// <returns></returns>
        public virtual bool GetVScrollPosition(out int vScrollPos)
        {
            // -1 together with false means either no grid or no vertical scrolling.
            if (_columns == 0 || _rows == 0)
            {
                vScrollPos = -1;
                return false;
            }

            if (_screenH <= panelH)
            {
                // 现实全部内容，不需要滚动
                vScrollPos = -1;
                return false;
            }
            // Returns the bar's Value; SetVScroll, the scroll handler and the layout pass keep it
            // equal to vpos.
            vScrollPos = vScrollBar.Value;
            return true;
        }

        /// <summary>
        /// 获取水平滚动条的位置
        /// </summary>
        /// <param name="hScrollPos"></param>
        /// <returns></returns>
        public virtual bool GetHScrollPosition(out int hScrollPos)
        {
            if (_columns == 0 || _rows == 0)
            {
                hScrollPos = -1;
                return false;
            }

            if (_screenW <= panelW)
            {
                // 显示全部内容，不需要滚动
                hScrollPos = -1;
                return false;
            }
            hScrollPos = hScrollBar.Value;
            return true;
        }

        /// <summary>
        /// 获取点击坐标对应的格子行列号
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="rowindex"></param>
        /// <param name="columnindex"></param>
        /// <returns></returns>
        public virtual bool GetRowColumnIndexFromXY(int x, int y, out int rowindex, out int columnindex)
        {
            // 计算偏移量
            int ox = x + hpos;
            // x and y are drawing panel coordinates; adding the scroll offsets turns them into
            // full-grid pixels.
            int oy = y + vpos;

            rowindex = -1;
            columnindex = -1;

            if ((_columns <= 0) || (_rows <= 0))
            {
                return false;
            }

            // Truncating division by the drawn cell size. Example: x 30 with hpos 50 and 40 px
            // cells gives 80 / 40 = column 2. The result is not checked against Column or Row, so
            // a point past the last cell gives an index that large or larger.
            columnindex = (int)(ox / _width);
            rowindex = (int)(oy / _height);
            return true;
        }
        //-------------------------------------------------------------

        #endregion // 公开方法

        #region 滚动条事件及相关操作

        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Subscribers hear only about the end of a drag; intermediate positions just repaint.
            if (e.Type == ScrollEventType.EndScroll)
            {
                if (ScrollValueChanged != null)
                {
                    ScrollValueChanged(sender, e);
                }
            }

            // vpos follows every change during the drag, so each repaint uses the current offset.
            if (e.OldValue != e.NewValue)
            {
                vpos = e.NewValue;
                System.Diagnostics.Debug.WriteLine("垂直滚动位置：" + vpos.ToString());
            }
            RefreshPanels();
        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                if (ScrollValueChanged != null)
                {
                    ScrollValueChanged(sender, e);
                }
            }

            if (e.OldValue != e.NewValue)
            {
                hpos = e.NewValue;
                System.Diagnostics.Debug.WriteLine("水平滚动位置：" + hpos.ToString());
            }

            RefreshPanels();
        }

        private void panel_drawZone_SizeChanged(object sender, EventArgs e)
        {
            // Set while CaculatePanelSize resizes the panel. Layout then runs once, through the
            // explicit call that follows, instead of once per size change.
            if (_isCaculateDrawZoonSize)
            {
                //忽略本次事件
                return;
            }

            // These cached sizes are what the scroll methods and the layout below compare against.
            panelH = panel_drawZone.Height;
            panelW = panel_drawZone.Width;
            System.Diagnostics.Debug.WriteLine("更改后的绘制区大小:" + panel_drawZone.Width.ToString() + "/" + panel_drawZone.Height.ToString());

            if (_isDraw)
            {

                // If the full grid is taller than the panel, cells keep their module size and the
                // bar scrolls over _screenH pixels. Otherwise cells are stretched to fill the
                // panel. That uses integer division: 188 / 10 rows gives 18. This branch runs
                // only while _isDraw is true, and that is set only after rows > 0 were accepted,
                // so the division never sees zero rows.
                if (_screenH > panelH)
                {
                    _height = _ModuleHeight * Zoom;
                    // 垂直滚动条可见
                    vScrollBar.Maximum = _screenH - 1;
                    // With Maximum = _screenH - 1 and LargeChange = panelH, the user can drag to
                    // _screenH - panelH at most. For example, 800 and 188 give 612.
                    vScrollBar.LargeChange = panelH;
                    vScrollBar.SmallChange = 5;
                    vScrollBar.Show();
                    _isShowVScrollBar = true;

                    // After the panel grows, the old offset may lie past the new end. Example:
                    // vpos 700 with _screenH 800 and panelH 188 moves the bar to 612.
                    if ((vpos + panelH) > _screenH)
                    {
                        vScrollBar.Value = _screenH - panelH;
                    }
                }
                else
                {
                    //垂直滚动条隐藏
                    _height = panelH / _rows;
                    // The hidden bar still gets a range that matches the panel, so Value 0 is
                    // valid and vpos is reset to 0 below.
                    vScrollBar.LargeChange = panelH;
                    vScrollBar.Maximum = panelH - 1;
                    vScrollBar.SmallChange = 5;
                    vScrollBar.Value = 0;
                    vScrollBar.Hide();
                    _isShowVScrollBar = false;
                }
                // vpos is reloaded from the bar so that both agree after any clamp or reset above.
                vpos = vScrollBar.Value;
                System.Diagnostics.Debug.WriteLine("panel_drawZone_SizeChanged 垂直滚动条最大值：" + vScrollBar.Maximum.ToString());
                System.Diagnostics.Debug.WriteLine("panel_drawZone_SizeChanged 垂直滚动位置：" + vScrollBar.Value.ToString());

                // Same decision for the horizontal axis, against panelW and _screenW.
                if (_screenW > panelW)
                {
                    _width = _ModuleWidth * Zoom;
                    // 水平滚动条可见
                    hScrollBar.Maximum = _screenW - 1;
                    hScrollBar.LargeChange = panelW;
                    hScrollBar.SmallChange = 5;
                    hScrollBar.Show();
                    _isShowHScrollBar = true;

                    if ((hpos + panelW) > _screenW)
                    {
                        hScrollBar.Value = _screenW - panelW;
                    }
                }
                else
                {
                    // Integer division again: a 265 px panel with 10 columns gives 26.
                    _width = panelW / _columns;
                    //水平滚动条隐藏
                    hScrollBar.LargeChange = panelW;
                    hScrollBar.Maximum = panelW - 1;
                    hScrollBar.SmallChange = 5;
                    hScrollBar.Value = 0;
                    hScrollBar.Hide();
                    _isShowHScrollBar = false;
                }
                // hpos is reloaded from the bar for the same reason as vpos.
                hpos = hScrollBar.Value;

                System.Diagnostics.Debug.WriteLine("panel_drawZone_SizeChanged 水平滚动条最大值：" + hScrollBar.Maximum.ToString());
                System.Diagnostics.Debug.WriteLine("panel_drawZone_SizeChanged 水平滚动位置：" + hScrollBar.Value.ToString());
                // Runs only while a grid is set; otherwise the panels are not repainted here.
                RefreshPanels();
            } 
        }

        #endregion // 滚动条事件及相关操作

        #region 绘制相关方法

        private void panel_drawZone_Paint(object sender, PaintEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("Paint");
            // With no grid, only the background is cleared; ExPainted is still raised below.
            if (_isDraw)
            {
                e.Graphics.Clear(panel_drawZone.BackColor);

                // 左
                if (hpos == 0)
                {
                    e.Graphics.DrawLine(_pen, 0, 0, 0, panel_drawZone.Height);
                }

                // 右
                if ((hpos == (_screenW - panelW)) || (panel_drawZone.Width >= _screenW))
                {
                    e.Graphics.DrawLine(_pen, panel_drawZone.Width - 1, 0, panel_drawZone.Width - 1, panel_drawZone.Height);
                }

                // 上
                if (vpos == 0)
                {
                    e.Graphics.DrawLine(_pen, 0, 0, panel_drawZone.Width, 0);
                }

                // 下
                if ((vpos == (_screenH - panelH)) || (panel_drawZone.Height >= _screenH))
                {
                    e.Graphics.DrawLine(_pen, 0, panel_drawZone.Height - 1, panel_drawZone.Width, panel_drawZone.Height - 1);
                }

                // The panel's current size is passed in, so the lines cover exactly the visible
                // area.
                DrawProc(e.Graphics, vpos, hpos, panel_drawZone.Width, panel_drawZone.Height);
            }
            else
            {
                e.Graphics.Clear(panel_drawZone.BackColor);
            }

            // 扩展绘制
            if (ExPainted != null)
            {
                ExPainted(this, e);
            }

            System.Diagnostics.Debug.WriteLine("panel_drawZone_Paint 垂直滚动条高度：" + vScrollBar.Height.ToString());
            System.Diagnostics.Debug.WriteLine("panel_drawZone_Paint 水平滚动条的宽度:" + hScrollBar.Width.ToString());
        }

        /// <summary>
        /// 计算鼠标所在行
        /// </summary>
        public int CalcuteMouseCurrentRow()
        {
            // Mouse Y plus the scroll offset, divided by the cell height. Example: Y 30 with vpos
            // 50 and 40 px cells gives row 2. There is no range check.
            return (int)((LastMousePoint.Y + vpos) / _height);
        }

        /// <summary>
        /// 计算鼠标所在列
        /// </summary>
        public int CalcuteMouseCurrentColumn()
        {
            // Same computation horizontally, using X, hpos and _width.
            return (int)((LastMousePoint.X + hpos) / _width);
        }

        private void panel_left_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn while no grid is set, so the ruler shows only its background.
            if (_isDraw)
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
                // 绘制显示的行数
                int showRowCount = (int)(panel_left.Height / (double)_height);

                // 网格起始的Y偏移量
                Single offsety = _height - vpos % _height;

                // 开始的行索引
                int baseRowIndex = (int)(vpos / _height);

                // 计算鼠标所在行
                int nMouseCurrentRow = CalcuteMouseCurrentRow();
                // Labels are drawn only when IsDrawNum is true.
                if (_isnum)
                {
                    // Only the first visible label is measured. That measure decides the font for
                    // every label in this pass, including later ones with more digits.
                    SizeF sz = e.Graphics.MeasureString((baseRowIndex + 1).ToString(), _font);
                    // The loop runs from -1 to showRowCount so that partly visible rows at both
                    // edges also get a label.
                    for (int i = -1; i <= showRowCount; i++)
                    {
                        // Centres the label on its row. Example: vpos 10 with 40 px rows gives
                        // offsety 30; i = -1 centres on y 10, which is the middle of the row from
                        // -10 to 30. That row is labelled baseRowIndex + 1, so labels are 1-based.
                        float offsety2 = i * _height + _height / 2 - sz.Height / 2 + offsety;

                        // If the measured height of a label in _font exceeds the row height, the
                        // smaller static _labelFont is used instead.
                        if (sz.Height <= _height)
                        {
                            // The 0-based mouse row plus 1 is compared with the 1-based label, so
                            // the row under the last mouse point is drawn with _currentBrush.
                            if (nMouseCurrentRow + 1 == baseRowIndex + i + 2 && (LastMousePoint.X != 0 || LastMousePoint.Y != 0))
                            {
                                System.Diagnostics.Debug.WriteLine(string.Format("LastMousePoint.Y={0}, _height={1}, nMouseCurrentRow={2}, (baseRowIndex + j + 2)={3}", LastMousePoint.Y, _height, nMouseCurrentRow, (baseRowIndex + i + 2)));
                                e.Graphics.DrawString((baseRowIndex + i + 2).ToString(), _font, _currentBrush, 0, offsety2);
                            }
                            else
                            {
                                e.Graphics.DrawString((baseRowIndex + i + 2).ToString(), _font, _brush, 0, offsety2);
                            }
                        }
                        else
                        {
                            // In this small-font branch the highlight compares the mouse row + 1
                            // with the label, as above.
                            if (nMouseCurrentRow + 1 == baseRowIndex + i + 2 && (LastMousePoint.X != 0 || LastMousePoint.Y != 0))
                            {
                                e.Graphics.DrawString((baseRowIndex + i + 2).ToString(), _labelFont, _currentBrush, 0, offsety2);
                            }
                            else
                            {
                                e.Graphics.DrawString((baseRowIndex + i + 2).ToString(), _labelFont, _brush, 0, offsety2);
                            }
                        }
                    }
                }
            }

        }

        private void panel_top_Paint(object sender, PaintEventArgs e)
        {
            if (_isDraw)
            {
                // Same steps as panel_left_Paint, across the columns.
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
                // 绘制显示的列数
                int showColumnCount = (int)(panel_top.Width / (double)_width);

                // 网格起始的X偏移量
                Single offsetx = _width - hpos % _width;

                // 开始的列索引
                int baseColumnIndex = (int)(hpos / _width);

                //给出当前光标在面板的那个格子里
                int nMouseCurrentColumn = CalcuteMouseCurrentColumn();


                if (_isnum)
                {
                    // As for rows, only the first label is measured, here by width, and that
                    // result picks the font for the whole pass.
                    SizeF sz = e.Graphics.MeasureString((baseColumnIndex + 1).ToString(), _font);
                    int rowIndex = 0;
                    for (int i = -1; i <= showColumnCount; i++)
                    {
                        // Centres each label on its column; with offsetx, i = -1 lands on the
                        // first visible column, labelled baseColumnIndex + 1.
                        float offsetx2 = i * _width + _width / 2 - sz.Width / 2 + offsetx;

                        if (sz.Width <= _width)
                        {
                            if (nMouseCurrentColumn + 1 == baseColumnIndex + i + 2 && ((LastMousePoint.X != 0 || LastMousePoint.Y != 0)))
                            {
                                e.Graphics.DrawString((baseColumnIndex + i + 2).ToString(), _font, _currentBrush, offsetx2, 0);
                            }
                            else
                            {
                                e.Graphics.DrawString((baseColumnIndex + i + 2).ToString(), _font, _brush, offsetx2, 0);
                            }
                        }
                        else
                        {
                            // In this small-font branch the highlight compares the mouse column
                            // + 1 with the 1-based label.
                            if (nMouseCurrentColumn + 1 == (baseColumnIndex + i + 2) && (LastMousePoint.X != 0 || LastMousePoint.Y != 0))
                            {
                                e.Graphics.DrawString((baseColumnIndex + i + 2).ToString(), _labelFont, _currentBrush, offsetx2, 0);
                            }
                            else
                            {
                                e.Graphics.DrawString((baseColumnIndex + i + 2).ToString(), _labelFont, _brush, offsetx2, 0);
                            }
                        }

                        rowIndex++;
                    }
                }
            }


        }

        #endregion // 绘制相关方法

        #region 私有方法

        /// <summary>
        /// Refresh paints each panel at once, so the grid and both rulers show the same offsets and
        /// mouse point.
        /// </summary>
        public void RefreshPanels()
        {
            panel_drawZone.Refresh();
            panel_left.Refresh();
            panel_top.Refresh();
        }

        private void CaculatePanelSize()
        {
            // Must be set before any panel size changes and cleared at the end. The callers then
            // run panel_drawZone_SizeChanged themselves after this method returns.
            _isCaculateDrawZoonSize = true;

            // Fixed mode: on each axis the panel takes the grid size when the grid is smaller than
            // the space between ruler and scroll bar, and the whole space otherwise.
            if (!_isAutoZoom)
            {
                int width = 0;
                int height = 0;
                // 修正绘图区域的大小
                if (_screenW < (this.Width - panel_left.Width - vScrollBar.Width))
                {
                    // 绘制区小于限定区域，固定宽度
                    width = _screenW;

                    // 绘图方式
                    if (_drawType == DrawLoationType.LeftTop)
                    {
                        panel_drawZone.Left = panel_left.Right;
                    }
                    else
                        if (_drawType == DrawLoationType.Center)
                        {
                            // Centres the panel in the free width. Example: control width 300,
                            // ruler 28, bar 16 and a 200 px grid give (300 - 200 - 28 - 16) / 2 +
                            // 28 = 56.
                            panel_drawZone.Left = (this.Width - width - panel_left.Width - vScrollBar.Width) / 2 + panel_left.Width;
                        }
                }
                else
                {
                    // The grid is at least as wide as the space, so the panel fills it and
                    // scrolling takes over.
                    width = this.Width - panel_left.Width - vScrollBar.Width;
                    panel_drawZone.Left = panel_left.Right;
                }

                if (_screenH < (this.Height - panel_top.Height - hScrollBar.Height))
                {
                    height = _screenH;
                    // 绘图方式
                    if (_drawType == DrawLoationType.LeftTop)
                    {
                        panel_drawZone.Top = panel_top.Bottom;
                    }
                    else
                        if (_drawType == DrawLoationType.Center)
                        {
                            panel_drawZone.Top = (this.Height - height - panel_top.Height - hScrollBar.Height) / 2 + panel_top.Bottom;
                        }
                }
                else
                {
                    panel_drawZone.Top = panel_top.Bottom;
                    height = this.Height - panel_top.Height - hScrollBar.Height;
                }
                // Width and height are applied last, after the position is chosen.
                panel_drawZone.Width = width;
                panel_drawZone.Height = height;

            }
            else
            {
                // 在工具条下部，整个绘图空间的区域
                panel_drawZone.Left = panel_left.Right;
                panel_drawZone.Top = panel_top.Bottom;
                panel_drawZone.Width = this.Width - panel_left.Width - vScrollBar.Width;
                panel_drawZone.Height = this.Height - panel_top.Height - hScrollBar.Height;

            }

            // 顶部刻度尺
            panel_top.Left = panel_drawZone.Left;

            // 左侧刻度尺
            panel_left.Top = panel_drawZone.Top;

            // 顶部刻度
            panel_top.Width = panel_drawZone.Width;

            // 左侧刻度
            panel_left.Height = panel_drawZone.Height;

            // 水平滚动条
            hScrollBar.Top = this.Bottom - hScrollBar.Height;

            // 垂直滚动条
            vScrollBar.Left = this.Right - vScrollBar.Width;

            // Cleared only after every resize above, so none of those resizes reached the layout
            // handler.
            _isCaculateDrawZoonSize = false;
        }

        /// <summary>
        /// 绘制网格线
        /// </summary>
        /// <param name="g"></param>
        /// <param name="vPos"></param>
        /// <param name="hPos"></param>
        /// <param name="bufwidth"></param>
        /// <param name="bufheight"></param>
        private void DrawProc(System.Drawing.Graphics g, int vPos, int hPos, int bufwidth, int bufheight)
        {
            // Lines run from i = -1 to the count so partly visible cells at both edges get their
            // lines. Example: width 265 with 40 px cells gives count 6; hPos 50 gives offsetx 30,
            // so the column lines fall at -10, 30, 70 and so on up to 270.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
            // 网格起始的X偏移量
            Single offsetx = _width - hPos % _width;
            // 网格起始的Y偏移量
            Single offsety = _height - vPos % _height;

            // 开始的列索引
            int baseColumnIndex = (int)(hPos / _width);
            // 开始的行索引
            int baseRowIndex = (int)(vPos / _height);

            // 绘制显示的列
            int showColumnCount = (int)(bufwidth / (double)_width);
            // 绘制显示的行
            int showRowCount = (int)(bufheight / (double)_height);

            //绘制列线
            for (int i = -1; i <= showColumnCount; i++)
            {
                //绘制列线
                g.DrawLine(_pen, _width * i + offsetx, 0, _width * i + offsetx, bufheight);
            }
            //绘制行线
            for (int i = -1; i <= showRowCount; i++)
            {
                // Row lines use offsety and _height in the same way, across the full buffer width.
                g.DrawLine(_pen, 0, _height * i + offsety, bufwidth, _height * i + offsety);
            }
            System.Diagnostics.Debug.WriteLine("DrawProc 垂直滚动条高度：" + vScrollBar.Height.ToString());
            System.Diagnostics.Debug.WriteLine("DrawProc 水平滚动条的宽度:" +hScrollBar.Width.ToString());
        }

        #endregion // 私有方法

        #region 鼠标键盘等事件
        //---------------------------------------------
        public event MouseEventHandler DisPlayRegionMouseDown;
        public event MouseEventHandler DisPlayRegionMouseMove;
        public event MouseEventHandler DisPlayRegionMouseUp;

        // 键盘事件
        public event PreviewKeyDownEventHandler DisPlayRegionKeyDown;
        public event KeyEventHandler DisPlayRegionKeyUp;

        /// <summary>
        /// This and the handlers below pass the panel's event on unchanged, with the panel as
        /// sender, only when there is a subscriber.
        /// </summary>
        private void panel_drawZone_MouseDown(object sender, MouseEventArgs e)
        {
            if (DisPlayRegionMouseDown != null)
            {
                DisPlayRegionMouseDown(sender, e);
            }
        }

        private void panel_drawZone_MouseMove(object sender, MouseEventArgs e)
        {
            if (DisPlayRegionMouseMove != null)
            {
                DisPlayRegionMouseMove(sender, e);
            }
        }

        public event EventHandler DisPlayRegionMouseDoubleClick;

        private void panel_drawZone_DoubleClick(object sender, EventArgs e)
        {
            if (DisPlayRegionMouseDoubleClick != null)
            {
                DisPlayRegionMouseDoubleClick(sender, e);
            }
        }

        /// <summary>
        /// Attached in the constructor but empty; wheel behaviour comes from Zoom_MouseWheel, which
        /// is attached in InitializeComponent.
        /// </summary>
        private void panel_drawZone_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        public event MouseEventHandler DrawRegionMouseDoubleClick;
        public event MouseEventHandler DisplayRegionMouseClick;
        public event EventHandler DisplayRegionMouseLeave;
        public event EventHandler DisplayRegionMouseEnter;

        private void panel_drawZone_MouseEnter(object sender, EventArgs e)
        {
            // Focus moves to the panel on entry so it gets keyboard input, which KeyUp and
            // PreviewKeyDown pass on.
            panel_drawZone.Focus();
            if (DisplayRegionMouseEnter != null)
            {
                DisplayRegionMouseEnter(sender, e);
            }
        }

        private void panel_drawZone_MouseUp(object sender, MouseEventArgs e)
        {
            if (DisPlayRegionMouseUp != null)
            {
                DisPlayRegionMouseUp(sender, e);
            }
        }

        private void panel_drawZone_KeyUp(object sender, KeyEventArgs e)
        {
            if (DisPlayRegionKeyUp != null)
            {
                DisPlayRegionKeyUp(sender, e);
            }
        }

        /// <summary>
        /// Resizing the whole control places the panels again and then runs the layout pass
        /// explicitly, because the panel's own size events are suppressed meanwhile.
        /// </summary>
        private void BasicGrid_SizeChanged(object sender, EventArgs e)
        {
            CaculatePanelSize();
            panel_drawZone_SizeChanged(null, null);
        }

        private void panel_drawZone_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (DisPlayRegionKeyDown != null)
            {
                DisPlayRegionKeyDown(sender, e);
            }
        }

        private void panel_drawZone_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (DrawRegionMouseDoubleClick != null)
            {
                DrawRegionMouseDoubleClick(sender, e);
            }
        }

        private void panel_drawZone_MouseClick(object sender, MouseEventArgs e)
        {
            if (DisplayRegionMouseClick != null)
            {
                DisplayRegionMouseClick(sender, e);
            }
        }

        private void panel_drawZone_MouseLeave(object sender, EventArgs e)
        {
            if (DisplayRegionMouseLeave != null)
            {
                DisplayRegionMouseLeave(sender, e);
            }
        }

        /// <summary>
        /// A wheel turn away from the user (positive Delta) calls ButtonEnlarge_Click with Ctrl
        /// held and VScrollDown without. A negative Delta calls ButtonZoom_Click with Ctrl and
        /// VScrollUp without. A zero Delta does nothing.
        /// </summary>
        private void Zoom_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    //放大网格
                    ButtonEnlarge_Click(null, null);
                }
                else
                {
                    VScrollDown();
                }
            }
            else if (e.Delta < 0)
            {


                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    //缩小网格
                    ButtonZoom_Click(null, null);
                }
                else
                {
                    VScrollUp();
                }
            }
        }

        /// <summary>
        /// Adds 5 px to the offset, capped at the bar's Maximum. SetVScroll then caps it again at
        /// _screenH - panelH. Example: Maximum 799 with a limit of 612; 610 becomes 615, then 612.
        /// </summary>
        private void VScrollUp()
        {
            if (IsShowVScrollBar)
            {
                int tempVPos = vScrollBar.Value + 5;
                if (tempVPos > vScrollBar.Maximum)
                {
                    tempVPos = vScrollBar.Maximum;
                }

                SetVScroll(tempVPos);
            }
        }

        /// <summary>
        /// Subtracts 5 px, but not below Minimum. Example: 3 becomes -2, is raised to 0, and
        /// SetVScroll accepts 0.
        /// </summary>
        private void VScrollDown()
        {
            if (IsShowVScrollBar)
            {
                int tempVPos = vScrollBar.Value - 5;
                if (tempVPos < vScrollBar.Minimum)
                {
                    tempVPos = vScrollBar.Minimum;
                }

                SetVScroll(tempVPos);
            }
        }

        /// <summary>
        /// 放大网格
        /// </summary>
        public void ButtonEnlarge_Click(object sender, EventArgs e)
        {
            // 判断能否继续放大
            if (ModuleWidth <= 80)
            {
                // Doubles both module sizes while the width is at most 80: 40, 80, 160, then no
                // further. Each setter runs its own layout pass.
                ModuleWidth += ModuleWidth;
                ModuleHeight += ModuleHeight;
                RefreshPanels();
            }
        }

        /// <summary>
        /// 缩小网格
        /// </summary>
        public void ButtonZoom_Click(object sender, EventArgs e)
        {
            // Halves both sizes with integer division: 40, 20, 10, 5, 2, 1. At 1 the result 0 is
            // refused by the setters, so the size stays 1.
            ModuleWidth = ModuleWidth / 2;
            ModuleHeight = ModuleHeight / 2;
            RefreshPanels();
        }

        #endregion // 鼠标键盘等事件

        #region 控件双缓冲
        /// <summary>    
        /// 对控件及其子控件(包括嵌套的子控件)递归地实现双缓冲.  
        /// </summary>    
        /// <param name="control"></param>    
        public static void DoubleBuffer(System.Windows.Forms.Control control)
        {
            // Only direct children are walked here; nesting is reached through the recursive calls
            // below.
            System.Windows.Forms.Control.ControlCollection cons = control.Controls;
            //如果当前控件包含其它控件则对它们采用递归调用    
            foreach (System.Windows.Forms.Control con in cons)
            {
                // Matching is on the exact runtime type name, so a type derived from one of these
                // under another name is neither changed nor recursed into.
                Type type = con.GetType();
                //获取当前控件对象的类型  
                if (type.Name.Equals("Button") || type.Name.Equals("TextBox") || type.Name.Equals("Label") || type.Name.Equals("DateTimePicker")
                    || type.Name.Equals("Panel") || type.Name.Equals("DataGridView") || type.Name.Equals("SplitterPanel")
                    || (type.Name.Equals("TabControl") || type.Name.Equals("Label")) || type.Name.Equals("SplitContainer"))
                {
                    //获取该控件对象的DoubleBuffered属性    
                    System.Reflection.PropertyInfo property = type.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                    //将该控件对象的DoubleBuffered属性设置为真, 这样设置该对象属性可以避免界面闪烁.  
                    property.SetValue(con, true, null);

                    // Containers among the matched types are walked recursively after their own
                    // flag is set; TabPage is only walked, and its flag is not set.
                    if (type.Name.Equals("Panel") || type.Name.Equals("SplitterPanel")
                        || type.Name.Equals("TabControl") || type.Name.Equals("SplitContainer"))
                    {
                        //递归调用自身    
                        DoubleBuffer(con);
                    }
                }
                else if (type.Name.Equals("TabPage"))
                {
                    //递归调用自身    
                    DoubleBuffer(con);
                }
            }
        }
        #endregion 控件双缓冲

        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // These GDI objects are owned by this instance. The static _labelFont is shared by all
            // instances and is not disposed here.
            if (disposing)
            {
                _pen.Dispose();
                _font.Dispose();
                _brush.Dispose();
                _currentBrush.Dispose();
                _currentDrawBrush.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a 300 by 220 control. Positions and sizes set here hold only until
        /// CaculatePanelSize first runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.panel_top = new CPanel();
            this.panel_left = new CPanel();
            this.panel_drawZone = new CPanel();
            this.SuspendLayout();
            // 
            // hScrollBar
            // 
            this.hScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar.LargeChange = 1;
            this.hScrollBar.Location = new System.Drawing.Point(18, 204);
            this.hScrollBar.Maximum = 0;
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(266, 16);
            this.hScrollBar.SmallChange = 0;
            this.hScrollBar.TabIndex = 3;
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right);
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Location = new System.Drawing.Point(283, 16);
            this.vScrollBar.Maximum = 0;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(16, 188);
            this.vScrollBar.SmallChange = 0;
            this.vScrollBar.TabIndex = 4;
            // 
            // panel_top
            // 
            this.panel_top.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.panel_top.Location = new System.Drawing.Point(28, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(265, 26);
            this.panel_top.TabIndex = 7;
            // 
            // panel_left
            // 
            this.panel_left.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left);
            this.panel_left.Location = new System.Drawing.Point(0, 26);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(28, 188);
            this.panel_left.TabIndex = 6;
            // 
            // panel_drawZone
            // 
            this.panel_drawZone.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.panel_drawZone.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel_drawZone.Location = new System.Drawing.Point(18, 16);
            this.panel_drawZone.Name = "panel_drawZone";
            this.panel_drawZone.Size = new System.Drawing.Size(265, 188);
            this.panel_drawZone.TabIndex = 5;
            this.panel_drawZone.DoubleClick += new System.EventHandler(this.panel_drawZone_DoubleClick);
            this.panel_drawZone.MouseLeave += new System.EventHandler(this.panel_drawZone_MouseLeave);
            this.panel_drawZone.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panel_drawZone_PreviewKeyDown);
            this.panel_drawZone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_drawZone_MouseDown);
            this.panel_drawZone.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_drawZone_MouseMove);
            this.panel_drawZone.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_drawZone_MouseClick);
            this.panel_drawZone.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_drawZone_MouseDoubleClick);
            this.panel_drawZone.MouseEnter += new System.EventHandler(this.panel_drawZone_MouseEnter);
            this.panel_drawZone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_drawZone_MouseUp);
            this.panel_drawZone.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Zoom_MouseWheel);
            // 
            // LedPointBasicGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.panel_left);
            this.Controls.Add(this.panel_drawZone);
            this.Controls.Add(this.hScrollBar);
            this.Controls.Add(this.vScrollBar);
            this.Name = "BasicGrid";
            this.Size = new System.Drawing.Size(300, 220);
            this.SizeChanged += new System.EventHandler(this.BasicGrid_SizeChanged);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
