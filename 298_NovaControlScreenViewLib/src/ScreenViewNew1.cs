/*
 * Draws a scrollable grid of cells on an inner panel, with a fixed header row and header column
 * that number the visible rows and columns, and lets the user select rectangular regions of cells
 * with the mouse. SetColumnAndRow must be called first: it stores the counts plus one header slot
 * each, computes the full grid size in pixels and turns drawing on, and Clear turns it off again.
 * panel_drawzone_SizeChanged turns that size into a cell size and scroll bar ranges, the scroll
 * handlers keep the pixel offsets vpos and hpos, and DrawProc paints from those offsets on every
 * refresh. Mouse down starts a region in selectedRects, and mouse move with the left button
 * stretches it, auto-scrolls near the edges and raises SelectedRegionChanged. Optional per-cell
 * text comes from the data source.
 */
namespace Nova.Control.ScreenViewLib
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Diagnostics;
	using System.Windows.Forms;
	using SyveTra.GigabitSystem.Log;

	public partial class ScreenViewNew1 : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Row height in pixels used when the grid is taller than the panel; it is also the step
        /// for wheel scrolling, auto-scroll and the scroll bar's small change.
        /// </summary>
        private int _ModuleHeight = 20;

        private Color _moduleGroupColor = Color.Red;

        /// <summary>
        /// Column width in pixels used when the grid is wider than the panel; it is also the
        /// horizontal auto-scroll step.
        /// </summary>
        private int _ModuleWidth = 20;

        /// <summary>
        /// Cell width actually drawn and hit-tested: equal to _ModuleWidth when the grid overflows
        /// the panel, otherwise the panel width divided by Columns so the cells fill it.
        /// </summary>
        private float _width = 20;

        /// <summary>
        /// Cell height actually drawn, set like _width either from _ModuleHeight or from the panel
        /// height divided by Rows.
        /// </summary>
        private float _height = 20;

        private Pen _pen = new Pen(Color.Black);

        private Font _font = new Font("宋体", 8);

        private SolidBrush _brush = new SolidBrush(Color.Blue);

        private SolidBrush _selbrush = new SolidBrush(Color.Yellow);

        private SolidBrush _headbrush = new SolidBrush(Color.Gray);
        /// <summary>
        /// When true, DrawProc writes the row and column numbers in the headers plus the R, G and B
        /// labels.
        /// </summary>
        private bool _isnum = true;

        /// <summary>
        /// Every selected region, in grid cell indices; the region being dragged is also in this
        /// list, so changing its stop values moves what is painted.
        /// </summary>
        private List<Rect> selectedRects = new List<Rect>();

        /// <summary>
        /// Cells per group box, width in columns and height in rows, used for the group lines.
        /// </summary>
        private System.Drawing.Size _ModuleGroupSize = new System.Drawing.Size(4, 4);

        private bool _isDrawModuleGroupLine = false;

        /// <summary>
        /// Full grid width in pixels, Columns times _ModuleWidth with the header column included;
        /// it is compared with the panel width to choose between scrolling and stretching.
        /// </summary>
        private int _hLength;

        /// <summary>
        /// Full grid height in pixels, Rows times _ModuleHeight with the header row included.
        /// </summary>
        private int _vLength;

        private bool _isMultipleSelect = true;

        /// <summary>
        /// Grid column of the leftmost visible cell, taken from the horizontal pixel offset; with
        /// hpos 45 and _width 20 it is 2.
        /// </summary>
        private int baseColIndex
        {
            get
            {
                return (int)(hpos / _width);
            }
        }

        /// <summary>
        /// Grid row of the topmost visible cell, found the same way from vpos.
        /// </summary>
        private int baseRowIndex
        {
            get
            {
                return (int)(vpos / _height);
            }
        }

        /// <summary>
        /// Labels used in the cell tooltip; because they are static, one change affects every
        /// instance.
        /// </summary>
        public static string RowText = "行";

        public static string ColumnText = "列";

        /// <summary>
        /// Grid rows plus one header row; 0 while no grid is set.
        /// </summary>
        public int Rows { get; private set; }

        public int Columns { get; private set; }

        public Color DrawRegionBackColor
        {
            get { return this.panel_drawzone.BackColor; }
            set
            {
                this.panel_drawzone.BackColor = value;
                this.panel_drawzone.Refresh();
            }
        }

        public Color LineColor
        {
            get { return this._pen.Color; }
            set
            {
                this._pen.Color = value;
                this.panel_drawzone.Refresh();
            }
        }

        public Color SelectRectColor
        {
            get { return this._selbrush.Color; }
            set
            {
                this._selbrush.Color = value;
                this.panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// Receives the changed region; Clear and ClearSelection send a region of four -1 values.
        /// </summary>
        public delegate void SelectedRectChangeHandle(object sender, Rect args);
        public event SelectedRectChangeHandle SelectedRegionChanged;

        public bool IsDrawNum
        {
            set
            {
                _isnum = value;
                this.panel_drawzone.Refresh();
            }
            get { return _isnum; }
        }

        public Color NumColor
        {
            get { return this._brush.Color; }
            set
            {
                this._brush.Color = value;
                this.panel_drawzone.Refresh();
            }
        }

        public Font NumFont
        {
            get { return this._font; }
            set
            {
                this._font = value;
                this.panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// Recomputes both full lengths from the current counts and reruns the layout, which does
        /// nothing until a grid has been set.
        /// </summary>
        public int ModuleWidth
        {
            get { return _ModuleWidth; }
            set
            {
                _ModuleWidth = value;
                this.vScrollBar.SmallChange = this.ModuleWidth;
                _hLength = Columns * _ModuleWidth;
                _vLength = Rows * _ModuleHeight;
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("实际屏大小：" + _vLength.ToString() + "/" + _hLength.ToString());

                panel_drawzone_SizeChanged(null, null);
            }
        }

        /// <summary>
        /// Same as ModuleWidth, for the row height.
        /// </summary>
        public int ModuleHeight
        {
            get { return _ModuleHeight; }
            set
            {
                _ModuleHeight = value;
                this.hScrollBar.SmallChange = _ModuleHeight;
                _hLength = Columns * _ModuleWidth;
                _vLength = Rows * _ModuleHeight;
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("实际屏大小：" + _vLength.ToString() + "/" + _hLength.ToString());

                panel_drawzone_SizeChanged(null, null);
            }
        }

        public Size ModuleGroupSize
        {
            get { return _ModuleGroupSize; }
            set
            {
                // A zero size is raised to 1 so the group line spacing in DrawProc never becomes
                // zero.
                if (value.Width == 0)
                {
                    value.Width = 1;
                }
                if (value.Height == 0)
                {
                    value.Height = 1;
                }
                _ModuleGroupSize = value;
                this.panel_drawzone_SizeChanged(null, null);
            }
        }

        public bool IsDrawModuleGroupLine
        {
            get { return _isDrawModuleGroupLine; }
            set
            {
                _isDrawModuleGroupLine = value;
                this.panel_drawzone.Refresh();
            }
        }

        public Color ModuleGroupColor
        {
            get { return _moduleGroupColor; }
            set
            {
                _moduleGroupColor = value;
                this.panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// When false, every mouse-down drops the earlier regions even with Ctrl held.
        /// </summary>
        public bool IsMultipleSelect
        {
            get { return _isMultipleSelect; }
            set { _isMultipleSelect = value; }
        }

        /// <summary>
        /// Supplies the strings shown inside cells; while it is null, cells stay empty.
        /// </summary>
        public ScreenViewDataSource DataSouce
        {
            get { return this._dataSouce; }
            set { this._dataSouce = value; this.panel_drawzone.Refresh(); }
        }

        public ScreenViewNew1()
        {
            InitializeComponent();
            // Caches the panel size before any layout runs.
            this.panelH = this.panel_drawzone.Height;
            this.panelW = this.panel_drawzone.Width;
            // Removing the handler before adding it guarantees a single wheel subscription.
            this.MouseWheel -= new MouseEventHandler(this.DrawZoneMouseWheel);
            this.MouseWheel += new MouseEventHandler(this.DrawZoneMouseWheel);
            // Double buffering paints into a buffer first, which cuts flicker on the frequent
            // refreshes.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Lets OnNotifyMessage see the control's window messages.
            SetStyle(ControlStyles.EnableNotifyMessage, true);
            SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("初始化绘制区大小:" + panelH.ToString() + "/" + panelW.ToString());
        }

        /// <summary>
        /// Scrolls one module height per wheel notch, up for a positive delta and down otherwise,
        /// then syncs vpos through vScrollBar_Scroll.
        /// </summary>
        private void DrawZoneMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                // Near the top, clamps to 0 instead of going negative.
                if (this.vScrollBar.Value >= _ModuleHeight)
                {
                    this.vScrollBar.Value -= _ModuleHeight;
                }
                else
                {
                    this.vScrollBar.Value = 0;
                }
            }
            else
            {
                // Near the end, jumps to the last position that still fills the panel; with
                // Maximum 419, panel height 169 and Value 240, 240 + 169 + 20 passes 419, so Value
                // becomes 250.
                if (this.vScrollBar.Value + this.panel_drawzone.Height + _ModuleHeight > this.vScrollBar.Maximum)
                {
                    if (this.vScrollBar.Maximum - this.panel_drawzone.Height >= 0)
                        this.vScrollBar.Value = this.vScrollBar.Maximum - this.panel_drawzone.Height;
                    else
                        this.vScrollBar.Value = 0;
                }
                else
                {
                    this.vScrollBar.Value += _ModuleHeight;
                }
            }
            // Null arguments select the branch that reads the bar's Value directly and repaints
            // only if it changed.
            this.vScrollBar_Scroll(this, null);
        }

        protected override void OnNotifyMessage(Message m)
        {
            if (m.Msg != 0x14)
            { // 阻止系统擦除背景
                base.OnNotifyMessage(m);
            }
        }

        private void ScreenView_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) //横向滚动
            {
                int newhpos = e.NewValue;
            }
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                int newvpos = e.NewValue;
            }
        }

        /// <summary>
        /// Two paths: with event arguments it takes NewValue and repaints only when a sender is
        /// given, which lets SetZoom pass null and repaint once; without arguments it copies the
        /// bar's Value.
        /// </summary>
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e != null)
            {
                if (e.OldValue != e.NewValue)
                {
                    vpos = e.NewValue;
                    if (sender != null)
                    {
                        panel_drawzone.Refresh();
                    }
                }
                return;
            }
            if (vpos != vScrollBar.Value)
            {
                vpos = vScrollBar.Value;
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("垂直滚动位置：" + vpos.ToString());
                panel_drawzone.Refresh();
            }
        }
        /// <summary>
        /// Takes the new value when it differs; unlike the vertical handler it needs non-null
        /// arguments, which every caller here supplies.
        /// </summary>
        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.OldValue != e.NewValue)
            {
                hpos = e.NewValue;
                if (sender != null)
                {
                    panel_drawzone.Refresh();
                }
            }
        }

        /// <summary>
        /// Scroll offsets in pixels, in the same units as the scroll bar values; DrawProc and
        /// GetCellIndex derive the visible cells from them.
        /// </summary>
        int vpos = 0;
        int hpos = 0;

        /// <summary>
        /// True only between a successful SetColumnAndRow and the next Clear; it gates layout and
        /// painting.
        /// </summary>
        bool _isDraw = false;
        bool _isedit = false;
        int panelH;
        int panelW;
        int _tmpX = 0;
        int _tmpY = 0;
        MousePos pos = MousePos.Other;
        MousePos _tmpPos = MousePos.Other;
        /// <summary>
        /// Region being dragged; MouseMove ignores the pointer while it is null.
        /// </summary>
        Rect currentMouseRect = null;

        Point _clickPoint;

        ScreenViewDataSource _dataSouce;

        /// <summary>
        /// Recomputes cell size and scroll ranges from the panel size; the setters also call it
        /// with null arguments after changing sizes.
        /// </summary>
        private void panel_drawzone_SizeChanged(object sender, EventArgs e)
        {
            this.panelH = this.panel_drawzone.Height;
            this.panelW = this.panel_drawzone.Width;
            SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("更改后的绘制区大小:" + panel_drawzone.Width.ToString() + "/" + panel_drawzone.Height.ToString());
            if (_isDraw)
            {
                // Grid taller than the panel: cells keep the module height and the bar spans the
                // whole grid, with LargeChange equal to the panel height so the thumb stands for
                // the visible part; for a 420-pixel grid and a 169-pixel panel, Maximum is 419.
                if (_vLength > this.panelH)
                {
                    _height = _ModuleHeight;
                    vScrollBar.Maximum = _vLength - 1;
                    vScrollBar.LargeChange = this.panelH;
                    vScrollBar.SmallChange = _ModuleHeight;
                    // After the panel grows, pulls a position past the end back so the last row
                    // ends at the bottom edge.
                    if (vpos + this.panelH > _vLength)
                    {
                        vScrollBar.Value = _vLength - this.panelH;
                    }
                }
                else
                {
                    // The grid fits: rows are stretched to fill the panel, for example 169 / 5
                    // rows = 33.8 pixels, and the range equals the panel, so there is nothing to
                    // scroll.
                    _height = panelH / ((float)Rows);
                    vScrollBar.LargeChange = this.panelH;
                    vScrollBar.Maximum = this.panelH - 1;
                    vScrollBar.SmallChange = _ModuleHeight;
                    vScrollBar.Value = 0;
                }
                // vpos is copied from the bar because Value may have been changed above.
                vpos = vScrollBar.Value;
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("垂直滚动条长：" + vScrollBar.Maximum.ToString());
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("垂直滚动位置：" + vScrollBar.Value.ToString());
                // Same choice horizontally, against the panel width.
                if (_hLength > this.panelW)
                {
                    _width = _ModuleWidth;
                    hScrollBar.Maximum = _hLength - 1;
                    hScrollBar.LargeChange = this.panelW;
                    hScrollBar.SmallChange = ModuleWidth;
                    if (hpos + this.panelW > _hLength)
                    {
                        hScrollBar.Value = _hLength - this.panelW;
                    }
                }
                else
                {
                    _width = panelW / ((float)Columns);
                    hScrollBar.LargeChange = this.panelW;
                    hScrollBar.Maximum = this.panelW - 1;
                    hScrollBar.SmallChange = ModuleWidth;
                    hScrollBar.Value = 0;
                }
                hpos = hScrollBar.Value;
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("水平滚动条长：" + hScrollBar.Maximum.ToString());
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("水平滚动位置：" + hScrollBar.Value.ToString());
                this.panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// Without a grid, only the background is cleared.
        /// </summary>
        private void panel_drawzone_Paint(object sender, PaintEventArgs e)
        {
            if (_isDraw)
            {
                DrawProc(e.Graphics, this.panel_drawzone.Width, this.panel_drawzone.Height);
            }
            else
            {
                e.Graphics.Clear(this.panel_drawzone.BackColor);
            }
        }

        /// <summary>
        /// Does work only after a mouse-down has started a region and only when the pointer has
        /// moved; the tooltip shows the indices as GetCellIndex returns them, counted from the
        /// first visible cell.
        /// </summary>
        private void panel_drawzone_MouseMove(object sender, MouseEventArgs e)
        {
            if (currentMouseRect == null)
            {
                return;
            }
            if (_tmpX != e.X || _tmpY != e.Y)
            {
                _tmpX = e.X;
                _tmpY = e.Y;
                if (Columns <= 0 || Rows <= 0)
                {
                    toolTip.SetToolTip(this.panel_drawzone, "");
                    return;
                }
                int columnIndex;
                int rowIndex;
                GetCellIndex(e, out columnIndex, out rowIndex);
                // Outside the cells, including the header strips, the tooltip is emptied.
                if (columnIndex < 0 || rowIndex < 0)
                {
                    toolTip.SetToolTip(this.panel_drawzone, "");
                }
                else
                {
                    toolTip.SetToolTip(this.panel_drawzone, RowText + ":" + rowIndex + "\n" + ColumnText + ":" + columnIndex);
                }
                if (e.Button == MouseButtons.Left)
                {
                    // Stops extending the region once the pointer leaves the panel.
                    if (e.X < 0 || e.X >= this.panel_drawzone.Width || e.Y < 0 || e.Y >= this.panel_drawzone.Height)
                    {
                        return;
                    }
                    int rowIndexOfPanel;
                    if (rowIndex == -1)//空白区域
                    {
                        // A pointer over the header row stretches the region to the last grid row,
                        // Rows - 2; with Rows 11 that is row 9.
                        rowIndexOfPanel = Rows - 2;
                    }
                    else
                    {
                        // The visible offset plus the first visible row gives the grid row.
                        rowIndexOfPanel = rowIndex + baseRowIndex;
                    }
                    currentMouseRect.StopRow = rowIndexOfPanel;

                    int columnIndexOfPanel;
                    if (columnIndex == -1)
                    {
                        columnIndexOfPanel = Columns - 2;
                    }
                    else
                    {
                        columnIndexOfPanel = columnIndex + baseColIndex;
                    }
                    currentMouseRect.StopCol = columnIndexOfPanel;

                    // May scroll by one module when the pointer is near an edge, so dragging past
                    // the view continues the selection.
                    UpdateScroll(columnIndex, rowIndex);
                    if (this.SelectedRegionChanged != null)
                        this.SelectedRegionChanged(this, currentMouseRect);
                    panel_drawzone.Refresh();
                }
            }
        }

        /// <summary>
        /// Horizontal first, then vertical; each may move its bar by one module.
        /// </summary>
        private void UpdateScroll(int col, int row)
        {
            UpdateHScroll(col);
            UpdateVScroll(row);
        }

        /// <summary>
        /// Counts the whole module rows that fit in the panel; a pointer in the last two of them
        /// scrolls down one module, capped at Maximum minus the panel height, and a pointer in the
        /// first visible row scrolls up, floored at Minimum. With a 169-pixel panel and 20-pixel
        /// modules max_row is 8, so rows 6 and up scroll.
        /// </summary>
        private void UpdateVScroll(int row)
        {
            int max_row = this.panel_drawzone.Height / _ModuleHeight;
            if (row >= max_row - 2)
            {
                if (vScrollBar.Value + _ModuleHeight > vScrollBar.Maximum - this.panel_drawzone.Height)
                    vScrollBar.Value = Math.Max(vScrollBar.Minimum, vScrollBar.Maximum - this.panel_drawzone.Height);
                else
                    vScrollBar.Value += _ModuleHeight;
            }
            else if (row == 0)
            {
                if (vScrollBar.Value - _ModuleHeight < vScrollBar.Minimum)
                    vScrollBar.Value = vScrollBar.Minimum;
                else
                    vScrollBar.Value -= _ModuleHeight;
            }
            // Passing the bar as sender makes the handler repaint at the new position.
            ScrollEventArgs scrollEventArgs = new ScrollEventArgs(ScrollEventType.SmallIncrement, vScrollBar.Value);
            vScrollBar_Scroll(vScrollBar, scrollEventArgs);
        }

        /// <summary>
        /// Horizontal counterpart of UpdateVScroll, using module widths.
        /// </summary>
        private void UpdateHScroll(int col)
        {
            int max_col = this.panel_drawzone.Width / _ModuleWidth;
            if (col >= max_col - 2)
            {
                if (hScrollBar.Value + _ModuleWidth > hScrollBar.Maximum - this.panel_drawzone.Width)
                    hScrollBar.Value = Math.Max(hScrollBar.Minimum, hScrollBar.Maximum - this.panel_drawzone.Width);
                else
                    hScrollBar.Value += _ModuleWidth;
            }
            else if (col == 0)
            {
                if (hScrollBar.Value - _ModuleWidth < hScrollBar.Minimum)
                    hScrollBar.Value = hScrollBar.Minimum;
                else
                    hScrollBar.Value -= _ModuleWidth;
            }
            ScrollEventArgs scrollEventArgs = new ScrollEventArgs(ScrollEventType.SmallIncrement,hScrollBar.Value);
            hScrollBar_Scroll(hScrollBar, scrollEventArgs);
        }

        /// <summary>
        /// 鼠标落下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_drawzone_MouseDown(object sender, MouseEventArgs e)
        {
            // Without Ctrl, or when IsMultipleSelect is false, the earlier regions are dropped;
            // otherwise the new region is added to them. This runs even when no grid is set.
            if (!_isMultipleSelect || (ModifierKeys & Keys.Control) != Keys.Control)
            {
                selectedRects.Clear();
            }
            // Without a grid nothing more happens: no region is started and focus is not moved.
            if (Columns <= 0 || Rows <= 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                int columnIndex;
                int rowIndex;
                GetCellIndex(e, out columnIndex, out rowIndex);
                if (columnIndex < 0 || rowIndex < 0)
                {
                    toolTip.SetToolTip(this.panel_drawzone, "");
                }
                else
                {
                    toolTip.SetToolTip(this.panel_drawzone, RowText + ":" + rowIndex + "\n" + ColumnText + ":" + columnIndex);
                }
                int rowobjectIndexStart;
                int rowobjectIndexStop;
                int columnObjectIndexStart;
                int columnObjectIndexStop;
                // A click in the header row selects the whole column, rows 0 to Rows - 2; a click
                // in the header column selects the whole row; the corner cell selects everything.
                if (rowIndex == -1)
                {
                    rowobjectIndexStart = 0;
                    rowobjectIndexStop = Rows - 2;
                }
                else
                {
                    rowobjectIndexStart = rowIndex + baseRowIndex;
                    rowobjectIndexStop = rowIndex + baseRowIndex;
                }
                if (columnIndex == -1)
                {
                    columnObjectIndexStart = 0;
                    columnObjectIndexStop = Columns - 2;
                }
                else
                {
                    columnObjectIndexStart = columnIndex + baseColIndex;
                    columnObjectIndexStop = columnIndex + baseColIndex;
                }
                // Arguments go as column start, row start, column stop, row stop; the region
                // starts as one cell, and SelectedRegionChanged is raised only when a drag moves
                // it.
                this.currentMouseRect = new Rect(columnObjectIndexStart, rowobjectIndexStart, columnObjectIndexStop, rowobjectIndexStop);
                selectedRects.Add(currentMouseRect);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // The right button drops every region and reports an empty selection.
                ClearSelection();
            }
            this.panel_drawzone.Focus();
        }

        /// <summary>
        /// Maps a pixel position to a cell offset from the first visible cell, with -1 over the
        /// header strip; the first grid line sits at _width minus hpos modulo _width. With _width
        /// 20 and hpos 45 that line is at 15, so x 40 gives ceil(25 / 20) - 1 = 1, which plus
        /// baseColIndex 2 is grid column 3.
        /// </summary>
        private void GetCellIndex(MouseEventArgs e, out int columnIndex, out int rowIndex)
        {
            int borderX = e.X;
            int borderY = e.Y;
            columnIndex = ((int)Math.Ceiling((double)((borderX - (_width - hpos % _width)) / _width))) - 1;
            rowIndex = ((int)Math.Ceiling((double)((borderY - (_height - vpos % _height)) / _height))) - 1;
        }
        /// <summary>
        /// Only repaints; the region already holds its last stop cell.
        /// </summary>
        private void panel_drawzone_MouseUp(object sender, MouseEventArgs e)
        {
            if (Columns <= 0 || Rows <= 0)
            {
                return;
            }
            this.panel_drawzone.Refresh();
        }


        /// <summary>
        /// Paints in this order: background, selection fills, header strips with grid lines and
        /// numbers, cell text, then group lines; later layers draw over earlier ones, so grid lines
        /// stay visible over selected cells.
        /// </summary>
        private void DrawProc(Graphics g, int bufwidth, int bufheight)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
            //画背景
            g.Clear(this.panel_drawzone.BackColor);

            // Number of whole cells that fit; lines and text are drawn for these.
            int column = (int)((double)bufwidth / _width);
            int row = (int)((double)bufheight / _height);
            // Pixel position of the first grid line after the scroll offset; with _width 20 and
            // hpos 45 it is 15.
            float hexclength = _width - hpos % _width;
            float vexclength = _height - vpos % _height;

            //选中单元
            selectedRects.ForEach(rect =>
            {
                // Converts grid indices to pixels relative to the view, using the smaller index so
                // a region dragged up or left is drawn the same way.
                float x = (Math.Min(rect.StartCol, rect.StopCol) - baseColIndex) * _width + hexclength;
                float y = (Math.Min(rect.StartRow, rect.StopRow) - baseRowIndex) * _height + vexclength;
                float w = (Math.Abs(rect.StopCol - rect.StartCol) + 1) * _width;
                float h = (Math.Abs(rect.StopRow - rect.StartRow) + 1) * _height;
                // Clips the part that would fall under the header column: a region starting at x
                // 15 with _width 20 loses 5 pixels and starts at 20.
                if (x < _width)
                {
                    w -= _width - x;
                    x = _width;
                }
                if (y < _height)
                {
                    h -= _height - y;
                    y = _height;
                }
                g.FillRectangle(_selbrush, x, y, w, h);
            });

            for (int i = 0; i < row; i++)
            {
                // The first pass draws the header: the line under the header row and the gray
                // fills of the top and left strips.
                if (i < 1)
                {
                    g.DrawLine(_pen, 0, _height, bufwidth, _height);
                    g.FillRectangle(_headbrush, 0, 0, bufwidth, _height);
                    g.FillRectangle(_headbrush, 0, _height + 1, _width, bufheight);
                }
                else
                {
                    g.DrawLine(_pen, 0, _height * i + vexclength, bufwidth, _height * i + vexclength);
                }
                // Numbers a row only when its text would fall below the header row, then stacks
                // the R, G and B labels down the header column at ModuleWidth - 10.
                if (_isnum && _height * i + vexclength + 5 > _height)
                {
                    g.DrawString((this.baseRowIndex + i).ToString(), _font, _brush, 5, _height * i + vexclength + 5);
                    g.DrawString("R", _font, _brush, ModuleWidth - 10, _height * i + vexclength + 5);
                    g.DrawString("G", _font, _brush, ModuleWidth - 10, _height * i + vexclength + 5 + this._font.Height);
                    g.DrawString("B", _font, _brush, ModuleWidth - 10, _height * i + vexclength + 5 + 2 * this._font.Height);
                }
                for (int j = 0; j < column; j++)
                {
                    if (j < 1)
                    {
                        // The header column's right edge is fixed at _width; the other column
                        // lines follow the scroll offset.
                        g.DrawLine(_pen, _width, 0, _width, bufheight);
                    }
                    else
                    {
                        g.DrawLine(_pen, _width * j + hexclength, 0, _width * j + hexclength, bufheight);
                    }
                    //画横标文字
                    if (_isnum && i < 1 && _width * j + hexclength + 5 > _width)
                    {
                        g.DrawString((this.baseColIndex+j).ToString(), _font, _brush, _width * j + hexclength + 5, 5);
                    }

                    // Cell text is drawn only where its start lies right of and below the headers;
                    // visible cell (i, j) is grid cell (baseRowIndex + i, baseColIndex + j).
                    if (_dataSouce != null && _height * i + vexclength + 5 > _height && _width * j + hexclength + 5 > _width)
                    {
                        DrawMutiRowStringOfCell(g, i, j, this.baseColIndex, this.baseRowIndex, hexclength, vexclength);
                    }
                }
            }
            // Group line spacing is a cell size times the group size; counts are rounded up so a
            // partly visible group still gets its line, and the lines shift with the scroll offset
            // the same way as grid lines. With _width 20 and 4 columns per group, the lines are 80
            // pixels apart.
            if (IsDrawModuleGroupLine)
            {
                //“组边框”
                float offsetWidth = _width * ModuleGroupSize.Width;
                float offsetHeight = _height * ModuleGroupSize.Height;
                int lineColumnNum = (int)((double)bufwidth / offsetWidth);
                int lineRowNum = (int)((double)bufheight / offsetHeight);
                if ((int)((double)bufwidth % offsetWidth) != 0)
                {
                    lineColumnNum++;
                }
                if ((int)((double)bufheight % offsetHeight) != 0)
                {
                    lineRowNum++;
                }
                float hexcOffset = offsetWidth - hpos % offsetWidth;
                float vexcOffset = offsetHeight - vpos % offsetHeight;
                // Created for each paint and disposed after the lines are drawn.
                Pen moudgeGrouPen = new Pen(ModuleGroupColor);
                for (int i = 0; i < lineColumnNum; i++)
                {
                    g.DrawLine(moudgeGrouPen, offsetWidth * i + hexcOffset, 0, offsetWidth * i + hexcOffset, bufheight);
                }
                for (int i = 0; i < lineRowNum; i++)
                {
                    g.DrawLine(moudgeGrouPen, 0, offsetHeight * i + vexcOffset, bufwidth, offsetHeight * i + vexcOffset);
                }
                moudgeGrouPen.Dispose();
            }
        }

        /// <summary>
        /// Draws each string the data source returns for grid cell (row, column) one font height
        /// below the previous one, starting 5 pixels below the cell top at its left edge; nothing
        /// clips the text to the cell.
        /// </summary>
        private void DrawMutiRowStringOfCell(Graphics g, int i, int j, int baseCol, int baseRow, float hexclength, float vexclength)
        {
            int index = 0;
            foreach (string str in _dataSouce.GetData(i + baseRow, j + baseCol))
            {
                g.DrawString(str, _font, _brush, _width * j + hexclength, _height * i + vexclength + 5 + index++ * this._font.Height);
            }
        }

        public bool SetColumnAndRow(int columns, int rows)
        {
            // Clears first, so even a rejected call leaves no grid and reports an empty selection.
            this.Clear();
            if (rows <= 0 || columns <= 0)
            {
                return false;
            }
            // Adds one header row and one header column; 16 columns and 8 rows give Columns 17 and
            // Rows 9, so with 20-pixel modules _hLength is 340.
            this.Rows = rows + 1;
            this.Columns = columns + 1;
            _hLength = Columns * _ModuleWidth;
            _vLength = Rows * _ModuleHeight;
            SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("实际屏大小：" + _vLength.ToString() + "/" + _hLength.ToString());
            // Drawing must be on before the layout call, which otherwise does nothing.
            _isDraw = true;
            panel_drawzone_SizeChanged(null, null);
            return true;
        }

        /// <summary>
        /// Resets to no grid: module-sized cells, empty scroll ranges, zero offsets and no regions,
        /// then raises SelectedRegionChanged with -1 in all four places as the empty marker; always
        /// returns true.
        /// </summary>
        public bool Clear()
        {
            this.Columns = 0;
            this.Rows = 0;
            this._width = _ModuleWidth;
            this._height = _ModuleHeight;
            this.vScrollBar.Maximum = 0;
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Value = 0;
            this.vScrollBar.Minimum = 0;
            this.hScrollBar.Maximum = 0;
            this.hScrollBar.LargeChange = 1;
            this.hScrollBar.Value = 0;
            this.hScrollBar.Minimum = 0;
            vpos = 0;
            hpos = 0;
            currentMouseRect = null;
            selectedRects.Clear();
            _isDraw = false;
            this.Refresh();
            if (this.SelectedRegionChanged != null)
                this.SelectedRegionChanged(this, new Nova.Control.ScreenViewLib.Rect(-1, -1, -1, -1));
            return true;
        }

        /// <summary>
        /// Gives out the internal list itself, so later selections and Clear change what the caller
        /// holds; returns whether any region exists.
        /// </summary>
        public bool GetSelectedRegion(out List<Rect> rects)
        {
            rects = selectedRects;
            return IsSelected();
        }

        public bool IsSelected()
        {
            return selectedRects.Count > 0;
        }

        /// <summary>
        /// Adds a region covering every grid cell, columns 0 to Columns - 2 and rows 0 to Rows - 2,
        /// to the existing regions rather than replacing them.
        /// </summary>
        public bool SetSelectedRegion()
        {
            if (Columns <= 0 || Rows <= 0)
            {
                return false;
            }
            Rect newRect = new Rect(0, 0, Columns - 2, Rows - 2);
            selectedRects.Add(newRect);
            this.panel_drawzone.Refresh();
            if (this.SelectedRegionChanged != null)
                this.SelectedRegionChanged(this, newRect);
            return true;
        }

        /// <summary>
        /// Rejects negative indices, column indices at or above Columns, and start values above
        /// stop values; otherwise adds the region, repaints and raises the event.
        /// </summary>
        public bool SetSelectedRegion(int startColumnIndex, int stopColumnIndex, int startRowIndex, int stopRowIndex)
        {
            if (Columns < 0 || Rows < 0)
            {
                return false;
            }
            if (startColumnIndex < 0 || startColumnIndex >= Columns)
            {
                return false;
            }
            if (stopColumnIndex < 0 || stopColumnIndex >= Columns)
            {
                return false;
            }
            if (startRowIndex < 0)
            {
                return false;
            }
            if (stopRowIndex < 0)
            {
                return false;
            }
            if (startColumnIndex > stopColumnIndex || startRowIndex > stopRowIndex)
            {
                return false;
            }
            Rect newRect = new Rect(startColumnIndex, startRowIndex, stopColumnIndex, stopRowIndex);
            selectedRects.Add(newRect);
            this.panel_drawzone.Refresh();
            if (this.SelectedRegionChanged != null)
                this.SelectedRegionChanged(this, newRect);
            return true;
        }

        /// <summary>
        /// Also drops the region being dragged, so further mouse moves do nothing until the next
        /// mouse-down.
        /// </summary>
        public void ClearSelection()
        {
            currentMouseRect = null;
            selectedRects.Clear();
            this.panel_drawzone.Refresh();
            if (this.SelectedRegionChanged != null)
                this.SelectedRegionChanged(this, new Nova.Control.ScreenViewLib.Rect(-1, -1, -1, -1));
        }

        public float MaxValue
        {
            get { return this._maxValue; }
            set { this._maxValue = value; }
        }

        private float _maxValue = 0;

        /// <summary>
        /// Scrolls to fractions of the scrollable range, each capped at 1: Value is (Maximum -
        /// panel size - 1) times the fraction, floored at 0. With Maximum 339, a 252-pixel panel
        /// and x 0.5, the horizontal Value is 43.
        /// </summary>
        public void SetZoom(float x, float y)
        {
            x = (x > 1) ? 1 : x;
            y = (y > 1) ? 1 : y;
            this.hScrollBar.Value = Math.Max(0, (int)((this.hScrollBar.Maximum - this.panel_drawzone.Width - 1) * x));
            ScrollEventArgs e = new ScrollEventArgs(ScrollEventType.LargeIncrement, hScrollBar.Value);
            // A null sender keeps the handlers from repainting; one Refresh follows at the end.
            this.hScrollBar_Scroll(null, e);
            this.vScrollBar.Value = Math.Max(0, (int)((this.vScrollBar.Maximum - this.panel_drawzone.Height - 1) * y));
            ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.LargeIncrement, vScrollBar.Value);
            this.vScrollBar_Scroll(null, e1);
            this.panel_drawzone.Refresh();
        }

        private void panel_drawzone_DoubleClick(object sender, EventArgs e)
        {
            _isedit = true;
        }

        /// <summary>
        /// Needs DataSouce to be set; x and y go to UpdateData unchanged, then the view repaints.
        /// </summary>
        public void UpdateDataSource(int x,int y,List<string> strList)
        {
            _dataSouce.UpdateData(x, y, strList);
            this.panel_drawzone.Refresh();
        }
    }
}
