/*
 * A WinForms user control that draws a scrollable grid of rows and columns in a central panel,
 * with 1-based column numbers in a top panel, row numbers in a left panel, and scroll bars on the
 * right and bottom. SetColumnAndRow or ResetColumnAndRow stores the counts and the grid's full
 * pixel size (count times module size). CaculatePanelSize then lays out the panels, and
 * panel_drawZone_SizeChanged picks the drawn cell size and the scroll bar ranges; every resize and
 * layout property repeats that pair in the same order. The scroll offsets vpos/hpos, the float
 * cell sizes _width/_height and the cached panel size are shared by painting, hit testing and
 * GetDisplayRegion. The draw panel's mouse and key events are re-raised as public events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Reflection;

namespace Nova.Control.Grid
{
    /// <summary>
    /// 基础网格类,用于绘制网格
    /// </summary>
    public class BasicGrid : System.Windows.Forms.UserControl
    {

        #region Fields
        //Fields
        private int _ModuleWidth = 20;    //每个矩形模块的宽度(屏幕坐标)
        private int _ModuleHeight = 20;   //每个矩形模块的高度(屏幕坐标)
        /// <summary>
        /// _rows and _columns stay 0 until SetColumnAndRow or ResetColumnAndRow succeeds; every
        /// scroll, hit-test and display-region method returns false while either is 0.
        /// </summary>
        private int _rows = 0;            //每列的行数(模块则表示高度上有多少个模块)
        private int _columns = 0;         //每行的列数(模块则表示宽度上有多少个模块)
        /// <summary>
        /// _width and _height are the cell size actually drawn. panel_drawZone_SizeChanged sets
        /// each to the module size when the grid overflows the panel, and to the panel size divided
        /// by the count when it fits; for example, a panel 188 px high with 5 rows gives 37.6.
        /// </summary>
        private float _width = 20;        //每列的宽度,初始状态:显示区能容下矩形屏时,等于ModuleWidth,不能容下时,等于显示区宽度/显示列数
        private float _height = 20;       //每行的高度,初始状态:显示区能容下矩形屏时,等于ModuleHeight,不能容下时,等于显示区高度/显示行数
        /// <summary>
        /// _screenW and _screenH are the grid's pixel size at module scale, count times module size
        /// (30 columns of 20 px give 600); comparing them with panelW/panelH decides whether
        /// scrolling is needed.
        /// </summary>
        private int _screenW = 0;         //矩形屏总宽度
        private int _screenH = 0;         //矩形屏总高度
        /// <summary>
        /// panelH and panelW cache the draw panel size; only the constructor and
        /// panel_drawZone_SizeChanged refresh them, and SetVScroll/SetHScroll clamp against these
        /// cached values.
        /// </summary>
        private int panelH = 0;           //绘制区高度
        private int panelW = 0;           //绘制区宽度
        /// <summary>
        /// vpos and hpos are pixel offsets of the panel's top-left corner within the whole grid;
        /// the Scroll handlers, SetVScroll/SetHScroll and the size pass keep them in step with the
        /// scroll bar values.
        /// </summary>
        private int vpos = 0;             //垂直滚动位置,垂直滚动条的值
        private int hpos = 0;             //水平滚动位置,水平滚动条的值
        /// <summary>
        /// The pen, font and brush are shared by all three panels' paint handlers; the property
        /// setters change them in place and repaint.
        /// </summary>
        protected Pen _pen = new Pen(Color.Black);       //画笔
        protected Font _font = new Font("宋体", 8);      //文本字体
        protected SolidBrush _brush = new SolidBrush(Color.Blue);    //文本刷
        /// <summary>
        /// Holds the font created at field initialisation so Dispose can release it even after
        /// NumFont has replaced _font.
        /// </summary>
        private Font _defaultFont;                       //控件自己创建的字体
        /// <summary>
        /// Set by the column/row setters and cleared by Clear; while false, the size pass does
        /// nothing and the draw panel is only cleared to its back color.
        /// </summary>
        private bool _isDraw = false;     //默认是不绘制
        /// <summary>
        /// True only while CaculatePanelSize moves and resizes the panels, so the SizeChanged
        /// events this raises on panel_drawZone are ignored; callers run panel_drawZone_SizeChanged
        /// once afterwards instead.
        /// </summary>
        private bool _isCaculateDrawZoonSize = false;  //是否正在计算,确定各区域的大小 
        /// <summary>
        /// Each 120 units of wheel delta move the vertical offset by this many pixels; no range is
        /// enforced on it.
        /// </summary>
        private int _MouseWheelUnitPixels = 1;       //鼠标滚动滚轮一个满格,垂直滚动条的值增加/减少的数量
        private bool _isShowHScrollBar = false;      //是否显示水平滚动条,模块类需要读到,所以用属性
        private bool _isShowVScrollBar = false;      //是否显示垂直滚动条,模块类需要读到,所以用属性
        /// <summary>
        /// When auto zoom is off and the grid is smaller than the available space, this decides
        /// whether the draw panel sits at the top-left or is centered.
        /// </summary>
        private DrawLoationType _drawType = DrawLoationType.LeftTop;      //网格绘制位置类型
        protected bool _isnum = true;                //是否绘制序列号
        /// <summary>
        /// True makes the draw panel always fill the available space; false shrinks it to the
        /// grid's size when the grid is smaller.
        /// </summary>
        protected bool _isAutoZoom = true;           //是否自动放大/缩小  
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region properties
        //properties 
        /// <summary>
        /// 属性
        /// 绘制区背景色
        /// </summary>
        public Color DrawRegionBackColor
        {
            get { return panel_drawZone.BackColor; }
            set
            {
                panel_drawZone.BackColor = value;
                // Each appearance setter repaints the draw panel and both number panels together
                // so lines and numbers stay consistent.
                RefreshPanels();
            }
        }
        /// <summary>
        /// 属性
        /// 网格线颜色
        /// </summary>
        public Color LineColor
        {
            get { return _pen.Color; }
            set
            {
                _pen.Color = value;
                RefreshPanels();
            }
        }

        /// <summary>
        /// 属性
        /// 网格线宽度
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
        /// 属性
        /// 是否绘制序列号
        /// </summary>
        public virtual bool IsDrawNum
        {
            get { return _isnum; }
            set
            {
                _isnum = value;
                RefreshPanels();
            }
        }

        /// <summary>
        /// 属性
        /// 序列号颜色
        /// </summary>
        public Color NumColor
        {
            get { return _brush.Color; }
            set
            {
                _brush.Color = value;
                RefreshPanels();
            }
        }

        /// <summary>
        /// 属性
        /// 序列号字体
        /// </summary>
        public Font NumFont
        {
            get { return _font; }
            set
            {
                // Only the reference is stored; Dispose releases _defaultFont, not a font assigned
                // here.
                _font = value;
                RefreshPanels();
            }
        }

        /// <summary>
        /// 属性
        /// 矩形屏模块的宽,必须大于0
        /// </summary>
        public int ModuleWidth
        {
            get { return _ModuleWidth; }
            set
            {
                // A zero or negative width is rejected with only a debug message, and the old
                // value stays.
                if (value <= 0)
                {
                    Debug.WriteLine("模块宽不能小于0");
                    return;
                }
                _ModuleWidth = value;
                // Recomputed from the current column count, so before any grid is set it stays 0.
                _screenW = _columns * _ModuleWidth;
                // Layout comes first, then the size pass: CaculatePanelSize suppresses the panel's
                // own SizeChanged, so this explicit call recomputes _width and the scroll ranges
                // for the new panel size.
                CaculatePanelSize();
                Debug.WriteLine("实际屏大小：" + _screenH.ToString() + "/" + _screenW.ToString());
                this.panel_drawZone_SizeChanged(null, null);
            }
        }

        /// <summary>
        /// 属性
        /// 矩形屏模块的高度,必须大于0
        /// </summary>
        public int ModuleHeight
        {
            get { return _ModuleHeight; }
            set
            {
                if (value <= 0)
                {
                    Debug.WriteLine("模块高不能小于0");
                    return;
                }
                _ModuleHeight = value;
                // Same order as ModuleWidth: recompute the grid height, lay out, then rerun the
                // size pass.
                _screenH = _rows * _ModuleHeight;
                CaculatePanelSize();
                Debug.WriteLine("实际屏大小：" + _screenH.ToString() + "/" + _screenW.ToString());
                this.panel_drawZone_SizeChanged(null, null);
            }
        }

        /// <summary>
        /// 属性
        /// 鼠标滚动滚轮一个满格,垂直滚动条的值增加/减少的数量
        /// </summary>
        public int MouseWheelUnitPixels
        {
            get { return _MouseWheelUnitPixels; }
            set { _MouseWheelUnitPixels = value; }
        }

        /// <summary>
        /// 属性
        /// 是否显示自动放大缩小矩形屏
        /// </summary>
        public virtual bool IsAutoZoom
        {
            get { return _isAutoZoom; }
            set
            {
                // Changing the zoom mode resizes the draw panel, then the size pass rescales
                // cells; with zoom on, a grid that fits is stretched to fill the panel.
                _isAutoZoom = value;
                CaculatePanelSize();
                this.panel_drawZone_SizeChanged(null, null);
            }
        }

        /// <summary>
        /// 属性
        /// 列区的宽度
        /// </summary>
        public int LeftPanelWidth
        {
            get { return panel_left.Width; }
        }

        /// <summary>
        /// 属性
        /// 行区的高度
        /// </summary>
        public int TopPanelHeight
        {
            get { return panel_top.Height; }
        }

        /// <summary>
        /// 属性
        /// 垂直滚动条的宽度
        /// </summary>
        public int VScrollBarWidth
        {
            get { return vScrollBar.Width; }
        }

        /// <summary>
        /// 属性
        /// 水平滚动条的高度
        /// </summary>
        public int HScrolBarHeight
        {
            get { return hScrollBar.Height; }
        }

        /// <summary>
        /// Position style of the draw panel; CaculatePanelSize acts on it only when auto zoom is
        /// off.
        /// </summary>
        public DrawLoationType GridDrawLocationStyle
        {
            get { return this._drawType; }
            set
            {
                this._drawType = value;
                CaculatePanelSize();
                this.panel_drawZone_SizeChanged(null, null);
            }
        }

        /// <summary>
        /// 属性
        /// 是否显示水平滚动条,模块类需要读到,所以用属性
        /// </summary>
        public bool IsShowHScrollBar { get { return this._isShowHScrollBar; } }

        /// <summary>
        /// 属性
        /// 是否显示垂直滚动条,模块类需要读到,所以用属性
        /// </summary>
        public bool IsShowVScrollBar { get { return this._isShowVScrollBar; } }

        /// <summary>
        /// 属性
        /// 列区
        /// </summary>
        public Panel LeftPanel { get { return panel_left; } }

        /// <summary>
        /// 属性
        /// 行区
        /// </summary>
        public Panel TopPanel { get { return panel_top; } }

        /// <summary>
        /// 属性
        /// 绘制区，绘制内容到此区域。
        /// </summary>
        [Description("绘制区Panel")]
        public Panel DrawPanel { get { return this.panel_drawZone; } }

        /// <summary>
        /// 属性
        /// 规避WinFormDesiner一些问题
        /// </summary>
        [Browsable(false)]
        public Font Font { get { return new Font("宋体",9,FontStyle.Regular); } }

        #endregion

        #region drawpanelShow
        //绘制区
        //滚动条值改变事件
        public event System.EventHandler ScrollValueChanged;

        //给外界调用的附加的绘制事件
        public event PaintEventHandler ExPainted;

        /// <summary>
        /// These events forward the draw panel's own events with the panel as sender, so mouse
        /// coordinates are relative to panel_drawZone and can go straight into
        /// GetRowColumnIndexFromXY.
        /// </summary>
        public event MouseEventHandler DisPlayRegionMouseDown;
        public event MouseEventHandler DisPlayRegionMouseMove;
        public event MouseEventHandler DisPlayRegionMouseUp;  
        public event PreviewKeyDownEventHandler DisPlayRegionKeyDown;
        public event KeyEventHandler DisPlayRegionKeyUp;
        /// <summary>
        /// DisPlayRegionMouseDoubleClick is raised from DoubleClick with plain EventArgs;
        /// DrawRegionMouseDoubleClick is raised from MouseDoubleClick and carries the mouse
        /// position and button.
        /// </summary>
        public event System.EventHandler DisPlayRegionMouseDoubleClick;
        public event MouseEventHandler DrawRegionMouseDoubleClick;
       
        public event MouseEventHandler DisplayRegionMouseClick;
        public event EventHandler DisplayRegionMouseLeave;//鼠标光标离开时触发    
        public event EventHandler DisplayRegionMouseEnter;//鼠标光标进入绘制区时触发    

        

        /// <summary>
        /// 事件
        /// </summary>
        private void panel_drawZone_MouseDown(object sender, MouseEventArgs e)
        {
            if (DisPlayRegionMouseDown != null)  //如果不为空,表示有其他类请求此事件,相当于激发事件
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

        private void panel_drawZone_DoubleClick(object sender, EventArgs e)
        {
            if (DisPlayRegionMouseDoubleClick != null)
            {
                DisPlayRegionMouseDoubleClick(sender, e);
            }
        }

      


/// <summary>
/// The wheel moves only the vertical offset, by _MouseWheelUnitPixels per 120 delta units. Integer
/// division means a delta below 120 moves nothing; for example, Delta -240 with 10 pixels per unit
/// gives Value + 20.
/// </summary>
private void panel_drawZone_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel is acted on only while the pointer lies inside the draw panel.
            if (panel_drawZone.ClientRectangle.Contains(e.X, e.Y))
            {
                if (e.Delta > 0)
                {
                    // Scrolling up is skipped when the bar is hidden or already at the top, and
                    // the result is floored at 0.
                    if (vScrollBar.Visible && vScrollBar.Value > 0)
                    {
                        int value = vScrollBar.Value - (e.Delta / 120) * _MouseWheelUnitPixels;
                        value = Math.Max(0, value);
                        this.SetVScroll(value);
                    }
                }
                else
                {
                    if (vScrollBar.Visible && vScrollBar.Value < vScrollBar.Maximum)
                    {
                        int value = vScrollBar.Value - (e.Delta / 120) * _MouseWheelUnitPixels;
                        // Capped at the bar's Maximum (_screenH - 1); SetVScroll then moves any
                        // value past _screenH - panelH to the bottom end.
                        value = Math.Min(value, vScrollBar.Maximum);
                        this.SetVScroll(value);
                    }
                }
            }
        }
       
        /// <summary>
        /// 事件
        /// </summary>
        private void panel_drawZone_MouseEnter(object sender, EventArgs e)
        {
            // Focusing the panel on entry lets it receive wheel and key events without a click
            // first.
            panel_drawZone.Focus();
            if (DisplayRegionMouseEnter != null)
            {
                DisplayRegionMouseEnter(sender, e);
            }
        }

        /// <summary>
        /// 事件
        /// </summary>
        private void panel_drawZone_MouseUp(object sender, MouseEventArgs e)
        {
            if (DisPlayRegionMouseUp != null)
            {
                DisPlayRegionMouseUp(sender, e);
            }
        }

        /// <summary>
        /// 事件
        /// </summary>
        private void panel_drawZone_KeyUp(object sender, KeyEventArgs e)
        {
            if (DisPlayRegionKeyUp != null)
            {
                DisPlayRegionKeyUp(sender, e);
            }
        }

        /// <summary>
        /// The whole control was resized: lay out the panels, then rerun the size pass, in the same
        /// order as the property setters.
        /// </summary>
        private void BasicGrid_SizeChanged(object sender, EventArgs e)
        {
            CaculatePanelSize();
            this.panel_drawZone_SizeChanged(null, null);
        }

        /// <summary>
        /// Key presses are forwarded from PreviewKeyDown, which the panel raises before KeyDown;
        /// key releases come through KeyUp, which is wired in the constructor.
        /// </summary>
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
            if (DisplayRegionMouseLeave != null)//鼠标光标离开时触发
            {
                DisplayRegionMouseLeave(sender,e);
            }
        }

        #endregion
        /// <summary>
        /// 构造函数，两个滚动条都实现其滚动时间，两个三个pannel的重绘事件,绘制区大小改路时图形重绘事件,键盘相关事件,鼠标相关事件
        /// </summary>
        public BasicGrid()
        {
            // Captured before anything can replace _font, so Dispose always receives the initial
            // font.
            _defaultFont = _font;
            // InitializeComponent creates the scroll bars and panels; every handler wired below
            // depends on them existing.
            InitializeComponent();
            this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // SizeChanged is attached after InitializeComponent, so the designer's initial sizing
            // does not run the size pass.
            this.panel_drawZone.SizeChanged += new System.EventHandler(this.panel_drawZone_SizeChanged);
            panel_drawZone.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_drawZone_Paint);
            this.panel_left.Paint += new PaintEventHandler(this.panel_left_Paint);
            this.panel_top.Paint += new PaintEventHandler(this.panel_top_Paint);
            this.panel_drawZone.KeyUp += new KeyEventHandler(panel_drawZone_KeyUp);
            this.panel_drawZone.MouseWheel += new MouseEventHandler(panel_drawZone_MouseWheel);
            // Seeds the cached panel size that SetVScroll/SetHScroll compare against before any
            // size pass has run.
            panelH = panel_drawZone.Height;
            panelW = panel_drawZone.Width;

            Debug.WriteLine("初始化绘制区大小:" + panelH.ToString() + "/" + panelW.ToString());
            // Puts the scroll bars and cell sizes into the no-grid state; _isDraw is false
            // afterwards, so only the background is painted until a grid is set.
            this.Clear();//构造函数完成时,清除数据,绘制区的大小一定是模块的倍数                              

            // Double buffering for the control itself; DoubleBuffer then walks the child controls.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            DoubleBuffer(this);

        }

        /// <summary>
        /// 行列变大时
        /// 设置网格的行数和列数
        /// 难点:要考虑首次设置,但是行列比初始值小

        /// </summary>
        /// <param name="rows">行数</param>
        /// <param name="columns">列数</param>
        /// <returns>成功返回true,不成功返回false</returns>
        public virtual bool SetColumnAndRow(int columns, int rows)
        {
            // Non-positive counts are rejected before Clear runs, so a failed call leaves the
            // current grid intact.
            if (rows <= 0 || columns <= 0)
            {
                return false;
            }

            Clear();//清除原来的网格

            _rows = rows;
            _columns = columns;

            // Grid pixel size at module scale, e.g. 30 columns x 20 px = 600 px; this drives the
            // layout and whether a scroll bar appears.
            _screenW = _columns * _ModuleWidth;
            _screenH = _rows * _ModuleHeight;
            CaculatePanelSize();
            Debug.WriteLine("实际屏大小：" + _screenH.ToString() + "/" + _screenW.ToString());
            // Must be true before the size pass, which does nothing while it is false.
            _isDraw = true;

            this.panel_drawZone_SizeChanged(null, null);
            return true;
        }

        /// <summary>
        /// 清除操作
        /// 擦除后,所有位置归0
        /// 网格滚动条最大值都取0,并且不显示两个滚动条
        /// 超级重要:一个屏幕之前已经编辑或者已经显示,如果进入硬件更早的界面,
        ///         肯定会调用Clear();报表这就是新建一个屏幕。
        /// 本函数在构造函数中,绘制之前,改变了绘制区大小之前调用
        /// </summary>
        public virtual bool Clear()
        {
            // Counts go to 0 so every query method returns false, and the cell size returns to the
            // module size.
            _columns = 0;
            _rows = 0;
            _width = _ModuleWidth;
            _height = _ModuleHeight;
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
            // Refresh also repaints the child panels; with _isDraw false, the draw panel is just
            // cleared.
            this.Refresh();
            return true;
        }

        /// <summary>
        /// Without bClearOldGrid, the scroll bars and offsets are kept and the size pass fits them
        /// to the new grid; with it, the call is the same as SetColumnAndRow.
        /// </summary>
        public virtual bool ResetColumnAndRow(int columns, int rows,bool bClearOldGrid)
        {
            if (rows <= 0 || columns <= 0)
            {
                return false;
            }

            if (bClearOldGrid)
                return this.SetColumnAndRow(columns, rows);

            _rows = rows;
            _columns = columns;

            _screenW = _columns * _ModuleWidth;
            _screenH = _rows * _ModuleHeight;
            CaculatePanelSize();
            Debug.WriteLine("实际屏大小：" + _screenH.ToString() + "/" + _screenW.ToString());
            _isDraw = true;

            this.panel_drawZone_SizeChanged(null, null);
            return true;
        }




        /// <summary>
        /// 1.获取绘图数据
        /// 2.数据清零操作
        /// 3.显示区的左上角的坐标和大小(屏幕坐标)
        /// 4.计算行起始位置,列起始位置
        /// 这些数据的用处:
        /// 1.模块数据读取
        /// 2.模块开始绘制显示时,绘制列表起点行索引
        /// 3.模块开始绘制显示时,绘制列表起点行索引
        /// 4.模块开始绘制,开始绘制点坐标(行列表较粗方便文本绘制)
        /// 5.模块开始绘制,开始绘制点坐标(行列表较粗方便文本绘制)
        /// 6.模块开始绘制,列表宽度,(行列表较粗方便文本绘制)
        /// 7.模块开始绘制,列表高度,(行列表较粗方便文本绘制)
        /// </summary>
        /// <returns></returns>
        public virtual bool GetDisplayRegion(out int beginRowIndex, out int beginColumnIndex, out int endRowIndex, out int endColumnIndex,
            out float beginX, out float beginY, out float gridwidth, out float gridheight)
        {

            // Outputs default to index -1 and zero geometry, so a false return still leaves
            // defined values.
            beginRowIndex = -1;
            beginColumnIndex = -1;
            endRowIndex = -1;
            endColumnIndex = -1;
            beginX = 0;
            beginY = 0;
            gridwidth = 0;
            gridheight = 0;
            if (_columns <= 0 || _rows <= 0)
            {
                return false;
            }

            // The first visible row/column is the offset divided by the cell size, truncated;
            // beginX/beginY are the negative pixel shift of that partial cell. For example, hpos
            // 45 with _width 20 gives column 2 and beginX -5.
            beginRowIndex = (int)(vpos / _height);
            beginColumnIndex = (int)(hpos / _width);
            beginX = -(hpos % _width);
            beginY = -(vpos % _height);
            // Visible cell counts use Convert.ToInt32, which rounds to nearest instead of
            // truncating: 265 / 20 = 13.25 gives 13, and 270 / 20 = 13.5 gives 14 (ties go to
            // even).
            int W = Convert.ToInt32(panel_drawZone.Width / _width);
            int H = Convert.ToInt32(panel_drawZone.Height / _height);

            // End indices add those counts to the rounded start; with hpos 45 the start 2.25
            // rounds to 2, so the end column is 15. They are not clamped to the grid size and can
            // pass the last index.
            endRowIndex = Convert.ToInt32(vpos / _height) + H;
            endColumnIndex = Convert.ToInt32(hpos / _width) + W;
            gridwidth = _width;
            gridheight = _height;


            return true;
        }


        //滚动条设置
        public virtual bool SetVScroll(int pos)
        {

            // Returns false when there is no grid, or when the grid fits the panel height and no
            // scrolling is possible.
            if (_columns == 0 || _rows == 0)
                return false;
            if (_screenH <= panelH)
                return false;
            // Any position outside 0..(_screenH - panelH), negative ones included, sets vpos to
            // the bottom end. With _screenH 600 and panelH 188, 500 becomes 412, and so does -1.
            if (pos <= (_screenH - panelH) && pos >= 0)
            {
                vpos = pos;
            }
            else
            {
                vpos = _screenH - panelH;
            }

            // Repaints before updating the bar; assigning Value from code does not raise Scroll,
            // so the Scroll handlers do not run again.
            this.RefreshPanels();
            vScrollBar.Value = vpos;

            if (ScrollValueChanged != null)  //如果不为空,表示有其他类请求此事件,相当于激发事件
            {
                // Subscribers receive a null sender and null args here, whereas the Scroll path
                // passes the bar and its ScrollEventArgs.
                ScrollValueChanged(null, null);
            }
            return true;
        }

        /// <summary>
        /// Horizontal twin of SetVScroll, clamped against _screenW - panelW.
        /// </summary>
        public virtual bool SetHScroll(int pos)
        {
            if (_columns == 0 || _rows == 0)
                return false;
            if (_screenW <= panelW)
                return false;
            if (pos <= (_screenW - panelW) && pos >= 0)
            {
                hpos = pos;
            }
            else
            {
                hpos = _screenW - panelW;
            }

            this.RefreshPanels();
            hScrollBar.Value = hpos;

            if (ScrollValueChanged != null)  //如果不为空,表示有其他类请求此事件,相当于激发事件
            {
                Debug.WriteLine(hpos);
                ScrollValueChanged(null, null);
            }
            return true;
        }

        public virtual bool SetScrollStartRow(int rowindex)
        {
            // Converts a row index to a pixel offset using the currently drawn cell height,
            // rounded; row 10 at 20 px gives 200. When the grid fits, SetVScroll returns false
            // whatever the index.
            int pos = System.Convert.ToInt32(rowindex * _height);
            return SetVScroll(pos);
        }

        public virtual bool SetScrollStartColumn(int columnindex)
        {
            int pos = System.Convert.ToInt32(columnindex * _width);
            return SetHScroll(pos);
        }

        /// <summary>
        /// 得到垂直滚动条的位置
        /// 矩形屏高度大于绘制区高度时,才有垂直滚动条的值
        /// 如果不大于时,返回值就是-1
        /// 如果大于时,返回垂直滚动条滚动位置
        /// </summary>
        /// <param name="vScrollPos">垂直滚动条滚动位置</param>
        /// <returns>失败时返回false,否则返回true</returns>
        public virtual bool GetVScrollPosition(out int vScrollPos)
        {
            if (_columns == 0 || _rows == 0)
            {
                vScrollPos = -1;
                return false;
            }
            if (_screenH <= panelH)
            {
                vScrollPos = -1;
                return false;
            }
            vScrollPos = vScrollBar.Value;
            return true;
        }

        /// <summary>
        /// 得到水平滚动条的位置
        /// 矩形屏宽度大于绘制区宽度时,才有水平滚动条的值
        /// 如果不大于时,返回值就是-1
        /// 如果大于时,返回水平滚动条滚动位置
        /// </summary>
        /// <param name="hScrollPos">水平滚动条滚动位置</param>
        /// <returns>失败时返回false,否则返回true</returns>
        public virtual bool GetHScrollPosition(out int hScrollPos)
        {
            if (_columns == 0 || _rows == 0)
            {
                hScrollPos = -1;
                return false;
            }
            if (_screenW <= panelW)
            {
                hScrollPos = -1;
                return false;
            }
            hScrollPos = hScrollBar.Value;
            return true;
        }

        //根据屏幕坐标得到行列索引
        public virtual bool GetRowColumnIndexFromXY(int x, int y, out int rowindex, out int columnindex)
        {
            // Panel coordinates are shifted by the scroll offsets into whole-grid pixels before
            // dividing by the cell size. For example, x 30 with hpos 45 and _width 20 gives 75 /
            // 20, which is column 3.
            int X = x + hpos;
            int Y = y + vpos;
            rowindex = -1;
            columnindex = -1;
            if (_columns <= 0 || _rows <= 0)
            {
                return false;
            }

            // The result is truncated and not checked against the grid bounds, so points right of
            // or below the last cell give indices past the end; -5 gives 0 and -25 gives -1.
            columnindex = (int)(X / _width);
            rowindex = (int)(Y / _height);            
            return true;
        }



        //滚动条的滚动事件
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // ScrollValueChanged fires here only when the user finishes a scroll action, while
            // every Scroll step still updates the offset and repaints.
            if (e.Type == ScrollEventType.EndScroll)
            {
                if (ScrollValueChanged != null)  //如果不为空,表示有其他类请求此事件,相当于激发事件
                {
                    ScrollValueChanged(sender, e);
                }
            }
            // The offset takes the bar's new value in pixels, and the three panels are then
            // repainted so numbers and lines move together.
            if (e.OldValue != e.NewValue)
            {
                vpos = e.NewValue;
                Debug.WriteLine("垂直滚动位置：" + vpos.ToString());
            }

            RefreshPanels();
        }


        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                if (ScrollValueChanged != null)  //如果不为空,表示有其他类请求此事件,相当于激发事件
                {
                    ScrollValueChanged(sender, e);
                }
            }
            if (e.OldValue != e.NewValue)
            {
                hpos = e.NewValue;
                Debug.WriteLine("水平滚动位置：" + hpos.ToString());
            }            

            RefreshPanels();
        }

        //显示区大小更改时触发的事件
        private void panel_drawZone_SizeChanged(object sender, System.EventArgs e)
        {
            if (this._isCaculateDrawZoonSize)  //正在计算各区域大小时不处理
                return;
            // The cached size is refreshed first; SetVScroll, SetHScroll and the branches below
            // compare against it.
            panelH = panel_drawZone.Height;
            panelW = panel_drawZone.Width;
            Debug.WriteLine("更改后的绘制区大小:" + panel_drawZone.Width.ToString() + "/" + panel_drawZone.Height.ToString());
            // Nothing is recomputed before a grid is set.
            if (_isDraw)
            {                
                //绘制区的高度不够,需要滚动
                if (_screenH > panelH)
                {
                    // The grid is taller than the panel, so cells stay at module height. Maximum =
                    // _screenH - 1 with LargeChange = panelH lets the user reach at most Maximum -
                    // LargeChange + 1 = _screenH - panelH; 600 and 188 give 412.
                    _height = _ModuleHeight;
                    vScrollBar.Maximum = _screenH - 1;
                    vScrollBar.LargeChange = panelH;
                    vScrollBar.SmallChange = 5;
                    vScrollBar.Show();
                    _isShowVScrollBar = true;
                    //滚动位置超出范围时,滚动条停在底部
                    if (vpos + panelH > _screenH)
                    {
                        // Pulls the offset back so the last row stays at the panel bottom after
                        // the panel grew.
                        vScrollBar.Value = _screenH - panelH;
                    }
                }
                else//绘制区的高度能容下,则变原大
                {
                    // The grid fits, so rows fill the panel height exactly, e.g. 188 / 5 rows =
                    // 37.6 px. With zoom off, the panel is already _rows * _ModuleHeight high, so
                    // this gives the module height. The bar is reset to 0 and hidden.
                    _height = (float)panelH / _rows;
                    vScrollBar.LargeChange = panelH;
                    vScrollBar.Maximum = panelH - 1;
                    vScrollBar.SmallChange = 5;
                    vScrollBar.Value = 0;
                    vScrollBar.Hide();
                    _isShowVScrollBar = false;
                }
                // Taken from the bar after both branches, so the offset and the bar agree once the
                // size pass ends.
                vpos = vScrollBar.Value;
                Debug.WriteLine("panel_drawZone_SizeChanged 垂直滚动条最大值：" + vScrollBar.Maximum.ToString());
                Debug.WriteLine("panel_drawZone_SizeChanged 垂直滚动位置：" + vScrollBar.Value.ToString());
                //绘制区的宽度不够,需要滚动
                if (_screenW > panelW)
                {
                    // Same rule for width: module-size columns, and a range that reaches _screenW
                    // - panelW when the grid is wider than the panel.
                    _width = _ModuleWidth;
                    hScrollBar.Maximum = _screenW - 1;
                    hScrollBar.LargeChange = panelW;
                    hScrollBar.SmallChange = 5;
                    hScrollBar.Show();
                    _isShowHScrollBar = true;
                    //滚动位置超出范围时,滚动条停在最右
                    if (hpos + panelW > _screenW)
                    {
                        hScrollBar.Value = _screenW - panelW;
                    }
                }
                else//绘制区的宽度能容下,则变原大
                {
                    // The grid fits horizontally, so columns are stretched to panelW / _columns,
                    // e.g. 266 / 10 = 26.6 px.
                    _width = (float)panelW / _columns;
                    hScrollBar.LargeChange = panelW;
                    hScrollBar.Maximum = panelW - 1;
                    hScrollBar.SmallChange = 5;
                    hScrollBar.Value = 0;
                    hScrollBar.Hide();
                    _isShowHScrollBar = false;
                }
                hpos = hScrollBar.Value;
                Debug.WriteLine("panel_drawZone_SizeChanged 水平滚动条最大值：" + hScrollBar.Maximum.ToString());
                Debug.WriteLine("panel_drawZone_SizeChanged 水平滚动位置：" + hScrollBar.Value.ToString());
                this.RefreshPanels();
            }
        }


        //绘制区重新绘制事件
        private void panel_drawZone_Paint(object sender, PaintEventArgs e)
        {
            Debug.WriteLine("Paint");
            if (_isDraw)
            {
                // Outer border lines are drawn only for grid edges that are in view: the left edge
                // when scrolled fully left, the right edge when scrolled fully right or when the
                // grid fits, and likewise for top and bottom.
                if (this.hpos == 0)
                {
                    e.Graphics.DrawLine(this._pen, 0, 0, 0, panel_drawZone.Height);
                }
                if (this.hpos == this._screenW - panelW || panel_drawZone.Width >= _screenW)
                {
                    // Width - 1 is the last pixel column inside the panel; a line at Width would
                    // fall outside.
                    e.Graphics.DrawLine(this._pen, panel_drawZone.Width - 1 , 0, panel_drawZone.Width - 1, panel_drawZone.Height);
                }
                if (this.vpos == 0)
                {
                    e.Graphics.DrawLine(this._pen, 0, 0, panel_drawZone.Width , 0);
                }
                if (this.vpos == this._screenH - panelH || panel_drawZone.Height >= _screenH)
                {
                    e.Graphics.DrawLine(this._pen, 0, panel_drawZone.Height - 1, panel_drawZone.Width, panel_drawZone.Height - 1);
                }


                // Interior lines come from DrawProc, using the same offsets as the number panels.
                DrawProc(e.Graphics, vpos, hpos, panel_drawZone.Width, panel_drawZone.Height);
            }
            else
            {
                e.Graphics.Clear(this.panel_drawZone.BackColor);
            }
            //一个类中的某个事件可以附带着执行其他代码(跨类进行)
            //一般传递的参数是sender,e--负责传递绘制时所需要的类,相当于接口
            if (ExPainted != null)
            {
                // ExPainted is raised in both states after the grid lines, with this control as
                // sender, so subscribers draw on top.
                ExPainted(this, e);
            }
            Debug.WriteLine("panel_drawZone_Paint 垂直滚动条高度：" + vScrollBar.Height.ToString());
            Debug.WriteLine("panel_drawZone_Paint 水平滚动条的宽度:" + hScrollBar.Width.ToString());
        }

        private void panel_left_Paint(object sender, PaintEventArgs e)
        {
            if (_isDraw)
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                e.Graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;

                // i runs from -1 to conut, giving conut + 2 labels, which cover the partial cells
                // at both ends.
                int conut = (int)(panel_left.Height / _height);

                // The cell for loop index i starts at i * _height + beginy, which is row Ysn + i +
                // 1, and is labelled Ysn + i + 2, so rows are shown 1-based. With vpos 0 and
                // _height 20, beginy is 20, and i = -1 is row 0 with label 1 at y = 10 - text
                // height / 2.
                float beginy = _height - vpos % _height;
                int Ysn = (int)(vpos / _height);
                if (_isnum)
                {
                    for (int i = -1; i <= conut; i++)
                    {
                        SizeF size = e.Graphics.MeasureString(((Ysn + i) + 2).ToString(), _font);
                        float y = i * _height + _height / 2 - size.Height / 2 + beginy;

                        e.Graphics.DrawString(((Ysn + i) + 2).ToString(), _font, _brush, 0, y);
                    }
                }
            }
        }

        private void panel_top_Paint(object sender, PaintEventArgs e)
        {
            if (_isDraw)
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                e.Graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                // Column numbers follow the same scheme horizontally with _width and hpos, each
                // label centered in its cell.
                int conut = (int)(panel_top.Width / _width);

                float beginx = _width - hpos % _width;
                int Xsn = (int)(hpos / _width);
                if (_isnum)
                {
                    for (int i = -1; i <= conut; i++)
                    {
                        SizeF size = e.Graphics.MeasureString(((Xsn + i) + 2).ToString(), _font);
                        float x = i * _width + _width / 2 - size.Width / 2 + beginx;
                        
                        e.Graphics.DrawString(((Xsn + i) + 2).ToString(), _font, _brush, x, 0);
                    }
                }
            }
        }




        //刷新三个绘制区
        private void RefreshPanels()
        {
            // Refresh repaints at once, so all three panels show the current offsets before the
            // caller continues.
            this.panel_drawZone.Refresh();
            this.panel_left.Refresh();
            this.panel_top.Refresh();
        }

        /// <summary>
        /// 1.矩形屏不管以什么方式将这几个panel撑开
        /// </summary>
        private void CaculatePanelSize()
        {
            this._isCaculateDrawZoonSize = true;
            if (!_isAutoZoom)
            {                
                // Zoom off: each dimension uses the grid's module-scale size when that is smaller
                // than the space left after the number panel and scroll bar, and the whole space
                // otherwise.
                int Width = 0;//有矩形屏的话，矩形屏大小决定
                int Height = 0;

                //通过矩形屏大小确定绘制区大小，矩形屏宽度小于绘制区归原大
                if (_screenW < (this.Width - panel_left.Width - vScrollBar.Width))
                {
                    Width = _columns * _ModuleWidth;
                    // Centering example: a control 300 wide, left panel 18, bar 16 and 10 columns
                    // of 20 px give Left = (300 - 200 - 18 - 16) / 2 + 18 = 51. Any other
                    // DrawLoationType leaves Left where it was.
                    if (this._drawType == DrawLoationType.LeftTop)
                        panel_drawZone.Left = panel_left.Right;
                    else if (this._drawType == DrawLoationType.Center)
                        panel_drawZone.Left = (this.Width - Width - panel_left.Width - vScrollBar.Width) / 2
                            + (panel_left.Width);
                }
                else//放大
                {
                    // The grid is wider than the space, so the panel fills it and scrolling takes
                    // over; it is always left-aligned in this case.
                    Width = this.Width - panel_left.Width - vScrollBar.Width;
                    panel_drawZone.Left = panel_left.Right;
                }
                //矩形屏高度小于绘制区高度矩形屏设置原大

                if (_screenH < (this.Height - panel_top.Height - hScrollBar.Height))
                {
                    Height = _rows * _ModuleHeight;
                    if (this._drawType == DrawLoationType.LeftTop)
                        panel_drawZone.Top = panel_top.Bottom;
                    else if (this._drawType == DrawLoationType.Center)
                        panel_drawZone.Top = (this.Height - Height - panel_top.Height - hScrollBar.Height) / 2
                            + (panel_top.Bottom);
                }
                else//放大
                {
                    panel_drawZone.Top = panel_top.Bottom;
                    Height = this.Height - panel_top.Height - hScrollBar.Height;
                }

                panel_drawZone.Width = Width;
                panel_drawZone.Height = Height;
            }
            else
            {
                //放大缩小。
                panel_drawZone.Left = panel_left.Right;
                // Zoom on: the panel always fills the space, e.g. a 300x220 control with an 18 px
                // left panel, a 16 px top panel and 16 px bars gives 266x188. Room for both bars
                // is reserved even while they are hidden.
                panel_drawZone.Top = panel_top.Bottom;
                panel_drawZone.Width = this.Width - panel_left.Width - vScrollBar.Width;
                panel_drawZone.Height = this.Height - panel_top.Height - hScrollBar.Height;
            }
            //公共部分
            panel_top.Left = panel_drawZone.Left;
            // The number panels and scroll bars are then aligned to the draw panel's edges and
            // lengths, so they follow a centered or shrunken panel.
            panel_left.Top = panel_drawZone.Top;
            panel_top.Width = panel_drawZone.Width;
            panel_left.Height = panel_drawZone.Height;
            hScrollBar.Top = panel_drawZone.Bottom;
            hScrollBar.Width = panel_drawZone.Width;
            vScrollBar.Left = panel_drawZone.Right;
            vScrollBar.Height = panel_drawZone.Height;
            this._isCaculateDrawZoonSize = false;
        }

        /// <summary>
        /// 绘制网格线
        /// </summary>
        /// <param name="g">重画图形要用到的显示屏</param>
        /// <param name="vPos">重画垂直偏移量</param>
        /// <param name="hPos">重画水平偏移量</param>
        /// <param name="bufwidth">重画图形的宽</param>
        /// <param name="bufheight">重画图形的高</param>
        private void DrawProc(Graphics g, int vPos, int hPos, int bufwidth, int bufheight)
        {
            //设置高速渲染，不然绘制过多图形的时候会很慢
            g.SmoothingMode = SmoothingMode.HighSpeed;
            g.PixelOffsetMode = PixelOffsetMode.HighSpeed;

            //根据滚动位置计算第一根网格线的偏移量
            float beginx = _width - hPos % _width;
            // beginx/beginy put loop index 0 on the first line after the partial cell; index -1 is
            // the line at -(offset % size), which may lie off-panel. With hPos 45 and _width 20,
            // beginx is 15 and lines fall at -5, 15, 35 and onward.
            float beginy = _height - vPos % _height;

            int Xsn = (int)(hPos / _width);
            int Ysn = (int)(vPos / _height);

            // Lines run for index -1 up to count - 1; a 265 px panel with 20 px cells gives 13, so
            // the last vertical line is at 20 * 12 + 15 = 255.
            int Xcount = (int)(bufwidth / _width);
            int Ycount = (int)(bufheight / _height);

            for (int X = -1; X < Xcount; X++)
            {
                g.DrawLine(_pen, _width * X + beginx, 0, _width * X + beginx, bufheight);
            }
            for (int Y = -1; Y < Ycount; Y++)
            {
                g.DrawLine(_pen, 0, _height * Y + beginy, bufwidth, _height * Y + beginy);
            }

            Debug.WriteLine("DrawProc 垂直滚动条高度：" + vScrollBar.Height.ToString());
            Debug.WriteLine("DrawProc 水平滚动条的宽度:" + hScrollBar.Width.ToString());
        }


        /// <summary>
        /// 解决控件内部控件的双缓冲的问题。
        /// </summary>
        /// <param name="control"></param>
        public static void DoubleBuffer(System.Windows.Forms.Control control)
        {
            // Walks the direct children and recurses into containers, setting the non-public
            // DoubleBuffered property by reflection on controls whose runtime type name is in the
            // list below.
            System.Windows.Forms.Control.ControlCollection controls = control.Controls;
            foreach (System.Windows.Forms.Control c in controls)
            {
                // Matching uses the simple type name, so it does not follow inheritance; a derived
                // class counts only if its own name is listed.
                Type type = c.GetType();
                // 只可以解决下面的控件
                if (type.Name.Equals("Button") ||
                    type.Name.Equals("TextBox") ||
                    type.Name.Equals("Label") ||
                    type.Name.Equals("DateTimePicker") ||
                    type.Name.Equals("Panel") ||
                    type.Name.Equals("DataGridView") ||
                    type.Name.Equals("SplitterPanel") ||
                    type.Name.Equals("TabControl") ||
                    type.Name.Equals("Label") ||
                    type.Name.Equals("SplitContainer"))
                {
                    PropertyInfo pi = type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
                    pi.SetValue(c, true, null);
                    // Listed container types are recursed into so their children are covered too;
                    // a TabPage is recursed into without setting its own flag.
                    if (type.Name.Equals("Panel") ||
                        type.Name.Equals("SplitterPanel") ||
                        type.Name.Equals("TabControl") ||
                        type.Name.Equals("SplitContainer"))
                    {
                        DoubleBuffer(c);
                    }
                }
                else if (type.Name.Equals("TabPage"))
                {
                    DoubleBuffer(c);
                }
            }
        }



        #region IDisposable 成员

        /// <summary>
        /// Releases the designer container and the GDI objects this control created: the pen, the
        /// brush and the initial font.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _pen.Dispose();
                _brush.Dispose();
                _defaultFont.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion



        #region Windows Form Designer generated code

        /// <summary>
        /// Designer支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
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
            this.panel_top.Location = new System.Drawing.Point(18, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(265, 16);
            this.panel_top.TabIndex = 7;
            //             
            // panel_left
            //             
            this.panel_left.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left);
            this.panel_left.Location = new System.Drawing.Point(0, 16);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(18, 188);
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
            //             
            // BasicGrid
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
        #region 1.定义的变量和属性
        //为规避设计器问题，使用自定义的CPanel控件
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.VScrollBar vScrollBar;
        /// <summary>
        /// panel_drawZone shows the grid lines and raises the forwarded mouse and key events;
        /// panel_left shows row numbers and panel_top column numbers, each sized to follow the draw
        /// panel.
        /// </summary>
        private CPanel panel_drawZone;
        private CPanel panel_left;
        private CPanel panel_top;
        /// <summary>
        /// CaculatePanelSize tests only LeftTop and Center. With any other value, a grid smaller
        /// than the space keeps whatever position the draw panel had before, while a larger grid is
        /// still placed at the top-left.
        /// </summary>
        public enum DrawLoationType : int
        {
            LeftTop, Center,
            // Names the cabinet forms (027, 029) set. TopLeft is LeftTop under another name; no
            // value or layout was found for the other two, so they are numbered apart.
            TopLeft = LeftTop,
            LeftBottom = 0x10,
            CenterMax = 0x11
        };
        #endregion
    }
}
