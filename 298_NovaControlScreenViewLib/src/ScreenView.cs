/*
 * A WinForms user control that draws a scrollable grid of rows and columns on a double-buffered
 * panel and lets the user select a rectangular block of cells with the mouse. SetColumnAndRow
 * sizes the grid. The panel's size handler then either keeps cells at ModuleSize pixels with
 * scroll bars or stretches them to fill the panel, and Paint draws through DrawProc at the scroll
 * offsets vpos and hpos. Mouse handlers turn panel pixels into cell indices, start a new
 * selection, resize it by dragging an edge, and auto-scroll when a drag nears a border. Reported
 * changes are raised through SelectedRegionChanged as a RegionInfo, with -1 meaning nothing is
 * selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Nova.Control.ScreenViewLib
{
    /// <summary>
    /// Signature of SelectedRegionChanged; the RegionInfo carries the selection's start/stop column
    /// and row, all -1 when nothing is selected.
    /// </summary>
    public delegate void SelectedRegionChangeHandle(System.Object sender, RegionInfo e);

    public class ScreenView : UserControl
    {
        /// <summary>
        /// _ModuleSize and _ModuleGroupSize are static, so setting ModuleSize or ModuleGroupSize on
        /// any one ScreenView changes the values every instance uses at its next layout or paint.
        /// </summary>
        static int _ModuleSize = 20;
        static Size _ModuleGroupSize = new Size(4, 4);

        public ScreenView()
        {
            // InitializeComponent must run first: it creates panel_drawzone, the scroll bars and
            // the tooltip, and wires the mouse, paint, size and scroll handlers used below.
            InitializeComponent();
            // Only the panel size is cached here; nothing is drawn until SetColumnAndRow sets
            // _isDraw.
            panelH = panel_drawzone.Height;
            panelW = panel_drawzone.Width;

            SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("初始化绘制区大小:" + panelH.ToString() + "/" + panelW.ToString());
        }

        /// <summary>
        /// 行文本
        /// </summary>
        public static string RowText = "行";

        /// <summary>
        /// 列文本
        /// </summary>
        public static string ColumnText = "列";

        #region 属性
        /// <summary>
        /// 设置绘制区背景颜色
        /// </summary>
        public System.Drawing.Color DrawRegionBackColor
        {
            set
            {
                // Both the empty state and DrawProc clear the panel to this colour, and Refresh
                // repaints at once.
                panel_drawzone.BackColor = value;
                panel_drawzone.Refresh();
            }
            get { return this.panel_drawzone.BackColor; }
        }

        /// <summary>
        /// 设置网格线颜色
        /// </summary>
        public System.Drawing.Color LineColor
        {
            set
            {
                // _pen is reused for every grid line, so changing its Color takes effect on the
                // next paint without creating a new pen.
                this._pen.Color = value;
                panel_drawzone.Refresh();
            }
            get { return this._pen.Color; }
        }

        /// <summary>
        /// 选中矩形框填充颜色
        /// </summary>
        public System.Drawing.Color SelectRectColor
        {
            set
            {
                // _selbrush fills the selected cells in DrawProc, under the grid lines.
                this._selbrush.Color = value;
                panel_drawzone.Refresh();
            }
            get { return this._selbrush.Color; }
        }

        /// <summary>
        /// 是否绘制行列号
        /// </summary>
        public bool IsDrawNum
        {
            set
            {
                // _isnum switches the row and column labels that DrawProc writes beside each grid
                // line.
                _isnum = value;
                panel_drawzone.Refresh();
            }
            get { return _isnum; }
        }

        /// <summary>
        /// 设置行列号字体颜色
        /// </summary>
        public System.Drawing.Color NumColor
        {
            set
            {
                _brush.Color = value;
                panel_drawzone.Refresh();
            }
            get { return _brush.Color; }
        }

        /// <summary>
        /// 设置行列号字体
        /// </summary>
        public System.Drawing.Font NumFont
        {
            set
            {
                // The font object is stored as given and used by DrawString on each paint.
                _font = value;
                panel_drawzone.Refresh();
            }
            get { return _font; }
        }
        /// <summary>
        /// 网格绘图尺寸
        /// </summary>
        public int ModuleSize
        {
            set
            {
                // Content size is recomputed from the current grid, e.g. 64 columns at 20 pixels
                // gives _hLength 1280. With no grid loaded both lengths become 0.
                _ModuleSize = value;
                _hLength = System.Convert.ToInt32(_columns * _ModuleSize);
                _vLength = System.Convert.ToInt32(_rows * _ModuleSize);

                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info("实际屏大小：" + _vLength.ToString() + "/" + _hLength.ToString());
                // The size handler is called directly to redo cell sizes and scroll ranges; it
                // repaints only while a grid is loaded.
                panel_drawzone_SizeChanged(null, null);
            }
            get
            {
                return _ModuleSize;
            }
        }

        /// <summary>
        /// 箱体组尺寸
        /// </summary>
        public System.Drawing.Size ModuleGroupSize
        {
            set
            {
                // Zero is replaced by 1 because DrawProc divides the panel size by the group's
                // pixel size.
                if (value.Width == 0)
                {
                    value.Width = 1;
                }
                if (value.Height == 0)
                {
                    value.Height = 1;
                }
                _ModuleGroupSize = value;

                // Relayout and repaint through the size handler, which does nothing beyond caching
                // the panel size while no grid is loaded.
                panel_drawzone_SizeChanged(null, null);
            }

            get
            {
                return _ModuleGroupSize;
            }
        }

        /// <summary>
        /// 是否绘制箱体组分割线
        /// </summary>
        public bool IsDrawModuleGroupLine
        {
            set
            {
                // Group lines are drawn on top of the normal grid lines in DrawProc.
                _isDrawModuleGroupLine = value;
                panel_drawzone.Refresh();
            }

            get
            {
                return _isDrawModuleGroupLine;
            }
        }

        /// <summary>
        /// 箱体组分割线颜色
        /// </summary>
        public Color ModuleGroupColor
        {
            set
            {
                // DrawProc makes a new pen from this colour on each paint, so the Refresh below is
                // enough to show the change.
                _moduleGroupColor = value;
                panel_drawzone.Refresh();
            }

            get
            {
                return _moduleGroupColor;
            }
        }

        /// <summary>
        /// 箱体组分割线颜色
        /// </summary>
        private Color _moduleGroupColor = Color.Red;

        /// <summary>
        /// 是否可以多选当颜色变化是触发事件
        /// </summary>
        public bool IsMultipleSelect
        {
            set
            {
                // Read only by mouse drags in panel_drawzone_MouseMove: when false, a changed
                // selection is collapsed to its start cell before the event is raised. Setting it
                // neither repaints nor raises an event.
                _isMultipleSelect = value;

            }

            get
            {
                return _isMultipleSelect;
            }
        }

        #endregion

        #region 数据区
        /// <summary>
        /// _rows and _columns are the grid size. A value of 0 means no grid, which makes the mouse
        /// handlers return early.
        /// </summary>
        private int _rows = 0;
        private int _columns = 0;

        private bool _isDrawModuleGroupLine = false;

        /// <summary>
        /// _width and _height are the on-screen pixel size of one cell. They equal ModuleSize when
        /// the content scrolls and the panel size divided by the count when it fits, hence floats.
        /// </summary>
        private float _width = _ModuleSize;
        private float _height = _ModuleSize;

        /// <summary>
        /// _pen draws grid lines, _font and _brush draw labels, and _selbrush fills the selection.
        /// </summary>
        private System.Drawing.Pen _pen = new Pen(Color.Black);
        private System.Drawing.Font _font = new Font("宋体", 8);
        private System.Drawing.SolidBrush _brush = new SolidBrush(Color.Blue);
        private System.Drawing.SolidBrush _selbrush = new SolidBrush(Color.Yellow);
        /// <summary>
        /// _hLength and _vLength are the full content size in pixels at ModuleSize. They are
        /// compared with the panel size to choose between scrolling and stretching.
        /// </summary>
        private int _hLength = 0;
        private int _vLength = 0;
        /// <summary>
        /// Cached size of the drawing panel, re-read on every size change and used for scroll
        /// limits.
        /// </summary>
        private int panelH;
        private int panelW;
        /// <summary>
        /// Scroll offsets in content pixels. Adding them to a mouse position gives a content
        /// coordinate, and DrawProc shifts the grid by them.
        /// </summary>
        private int vpos = 0;
        private int hpos = 0;

        private bool _isnum = true;

        /// <summary>
        /// Set by SetColumnAndRow and cleared by Clear. While false, the panel only clears to its
        /// back colour and layout just caches the panel size.
        /// </summary>
        private bool _isDraw = false;

        /// <summary>
        /// Raised on mouse selection changes, SetSelectedRegion, ClearSelection and Clear, each
        /// time with a new RegionInfo of the current indices.
        /// </summary>
        public event SelectedRegionChangeHandle SelectedRegionChanged;
        /// <summary>
        /// Current selection as inclusive cell indices, all -1 when nothing is selected. IsSelected
        /// and DrawProc test only stopCI.
        /// </summary>
        private int startCI = -1;
        private int stopCI = -1;
        private int startRI = -1;
        private int stopRI = -1;

        /// <summary>
        /// Origin and target cell for moving the whole selection. They are reset to -1 on MouseUp
        /// and Clear, and ChangeRectPosition shifts the selection by their difference.
        /// </summary>
        private int _mStartCI = -1;
        private int _mStartRI = -1;
        private int _mStopCI = -1;
        private int _mStopRI = -1;

        /// <summary>
        /// Anchor (start) and current corner (stop) of a rubber-band selection. They are kept
        /// unordered and sorted into startCI..stopCI and startRI..stopRI as the mouse moves.
        /// </summary>
        private int _startColumnIndex = -1;
        private int _stopColumnIndex = -1;
        private int _startRowIndex = -1;
        private int _stopRowIndex = -1;

        private bool _isMultipleSelect = true;
        #endregion

        #region 方法区

        private void ScreenView_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.HorizontalScroll)
            {
                int m = e.NewValue;
            }

            if (e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.VerticalScroll)
            {
                int m = e.NewValue;
            }
        }

        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Only a real change of value updates vpos and repaints; notifications at the same
            // position are ignored.
            if (e.OldValue != e.NewValue)
            {
                vpos = e.NewValue;
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("垂直滚动位置：" + vpos.ToString());
                panel_drawzone.Refresh();
            }
        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.OldValue != e.NewValue)
            {
                hpos = e.NewValue;
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("水平滚动位置：" + hpos.ToString());
                panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// Besides handling resizes, this is called directly by ModuleSize, ModuleGroupSize and
        /// SetColumnAndRow to redo layout. For each axis it chooses between scrolling at ModuleSize
        /// when the content is longer than the panel, and stretching cells to fill the panel with
        /// the scroll pinned at 0.
        /// </summary>
        private void panel_drawzone_SizeChanged(object sender, EventArgs e)
        {
            panelH = panel_drawzone.Height;
            panelW = panel_drawzone.Width;
            SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("更改后的绘制区大小:" + panel_drawzone.Width.ToString() + "/" + panel_drawzone.Height.ToString());
            if (_isDraw)
            {
                if (_vLength > panelH)
                {
                    //当网格值大于显示窗口高度时
                    _height = _ModuleSize;
                    // With Maximum _vLength - 1 and LargeChange panelH, the highest Value a user
                    // can reach is _vLength - panelH, e.g. 400 - 169 = 231, the same as
                    // GetMaxVerticalScrollPosition.
                    vScrollBar.Maximum = _vLength - 1;
                    vScrollBar.LargeChange = panelH;
                    vScrollBar.SmallChange = 5;
                    // If the panel grew so the view would run past the end of the content, Value
                    // is pulled back. For example, vpos 300, panelH 169 and _vLength 400 give 469
                    // > 400, so Value becomes 231.
                    if (vpos + panelH > _vLength)
                    {
                        vScrollBar.Value = _vLength - panelH;
                    }
                }
                else
                {
                    // Fit mode shares the panel height among the rows, e.g. 169 / 5 rows = 33.8
                    // pixels each. Maximum panelH - 1 with LargeChange panelH leaves no scroll
                    // range.
                    _height = panelH / (float)_rows;
                    vScrollBar.LargeChange = panelH;
                    vScrollBar.Maximum = panelH - 1;
                    vScrollBar.SmallChange = 5;
                    vScrollBar.Value = 0;
                }
                // vpos is re-read from the bar so drawing and hit testing use the value just
                // clamped or reset.
                vpos = vScrollBar.Value;
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("垂直滚动条长：" + vScrollBar.Maximum.ToString());
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("垂直滚动位置：" + vScrollBar.Value.ToString());
                // The same two-mode layout for the horizontal axis, using _hLength, panelW and
                // _columns.
                if (_hLength > panelW)
                {
                    //当网格值大于显示窗口宽度时
                    _width = _ModuleSize;
                    hScrollBar.Maximum = _hLength - 1;
                    hScrollBar.LargeChange = panelW;
                    hScrollBar.SmallChange = 5;
                    if (hpos + panelW > _hLength)
                    {
                        hScrollBar.Value = _hLength - panelW;
                    }
                }
                else
                {
                    _width = panelW / (float)_columns;
                    hScrollBar.LargeChange = panelW;
                    hScrollBar.Maximum = panelW - 1;
                    hScrollBar.SmallChange = 5;
                    hScrollBar.Value = 0;
                }
                hpos = hScrollBar.Value;
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("水平滚动条长：" + hScrollBar.Maximum.ToString());
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("水平滚动位置：" + hScrollBar.Value.ToString());
                panel_drawzone.Refresh();
            }
        }

        private void panel_drawzone_Paint(object sender, PaintEventArgs e)
        {
            if (_isDraw)
            {

                // The panel's current size is passed rather than the cached panelW and panelH.
                DrawProc(e.Graphics, vpos, hpos, panel_drawzone.Width, panel_drawzone.Height);
            }
            else
            {
                e.Graphics.Clear(panel_drawzone.BackColor);
            }
        }

        /// <summary>
        /// Handles hover and drag. With the left button down it first auto-scrolls near the edges,
        /// then converts the pointer to a cell. Depending on pos, it resizes the selection by one
        /// edge, moves it, or stretches a rubber-band selection from the anchor.
        /// </summary>
        private void panel_drawzone_MouseMove(object sender, MouseEventArgs e)
        {
            bool dragScrolled = false;
            if (e.Button == MouseButtons.Left)
            {
                // A scroll forces the update below even when e.X and e.Y equal the last handled
                // position, so holding still near an edge keeps extending the selection as the
                // view moves.
                dragScrolled = AutoScrollWhenDragging(e.X, e.Y);
            }

            int x, y;
            // Panel coordinates plus the scroll offsets give content pixels, which is what
            // ChangeCursor and the cell division expect.
            x = e.X + hpos;
            y = e.Y + vpos;
            if (e.Button == MouseButtons.None)
            {
                // With no button held, only the cursor shape is updated when hovering on a
                // selection edge.
                ChangeCursor(x, y, out _tmpPos);
            }
            // Positions already handled are skipped unless the view just scrolled.
            if (_tmpX != e.X || _tmpY != e.Y || dragScrolled)
            {
                _tmpX = e.X;
                _tmpY = e.Y;
                // Without a grid the tooltip is blanked and nothing else is done.
                if (_columns <= 0 || _rows <= 0)
                {
                    toolTip.SetToolTip(this.panel_drawzone, "");
                    return;
                }
                // Dividing by the cell size gives the index, e.g. x 45 with _width 20 gives column
                // 2. Clamping is needed because capture keeps delivering positions outside the
                // panel.
                int _col = ClampModuleIndex((int)(x / _width), _columns);
                int _row = ClampModuleIndex((int)(y / _height), _rows);

                // The tooltip shows the 1-based row and column, labelled with the static RowText
                // and ColumnText.
                toolTip.SetToolTip(this.panel_drawzone, RowText + ":" + (_row + 1).ToString() + "\n" + ColumnText + ":" + (_col + 1).ToString());

                if (e.Button == MouseButtons.Left)
                {
                    // Snapshot of the selection, so the event below is raised only when an index
                    // actually changed.
                    int _startcol = startCI;
                    int _stopcol = stopCI;
                    int _startrow = startRI;
                    int _stoprow = stopRI;
                    if (pos != MousePos.Other)
                    {
                        // When the dragged left edge passes the right edge, the two swap roles.
                        // For example, columns 3..5 with the left edge dragged to 7 become 5..7,
                        // and pos becomes Right so the drag continues as a right-edge drag.
                        if (pos == MousePos.Left)
                        {
                            if (startCI != _col)
                            {
                                if (stopCI < _col)
                                {
                                    startCI = stopCI;
                                    stopCI = _col;
                                    pos = MousePos.Right;
                                }
                                else
                                {
                                    startCI = _col;
                                }
                            }
                        }
                        // These checks are separate ifs. After a swap, the opposite edge's check
                        // runs in the same pass and finds its index already equal to the cell, so
                        // it changes nothing.
                        if (pos == MousePos.Right)
                        {
                            if (stopCI != _col)
                            {
                                if (startCI > _col)
                                {
                                    stopCI = startCI;
                                    startCI = _col;
                                    pos = MousePos.Left;
                                }
                                else
                                {
                                    stopCI = _col;
                                }
                            }
                        }
                        // Top and bottom edges follow the same swap rule on rows.
                        if (pos == MousePos.Top)
                        {
                            if (startRI != _row)
                            {
                                if (stopRI < _row)
                                {
                                    startRI = stopRI;
                                    stopRI = _row;
                                    pos = MousePos.Buttom;
                                }
                                else
                                {
                                    startRI = _row;
                                }
                            }
                        }
                        if (pos == MousePos.Buttom)
                        {
                            if (stopRI != _row)
                            {
                                if (startRI > _row)
                                {
                                    stopRI = startRI;
                                    startRI = _row;
                                    pos = MousePos.Top;
                                }
                                else
                                {
                                    stopRI = _row;
                                }
                            }
                        }
                    }
                    else
                    {
                        //箱体拖动功能
                        if (_mStartCI >= 0 || _mStartRI >= 0)
                        {
                            // Each cell step of the pointer shifts the whole selection by that
                            // step. The origin is then rebased to the current cell, so the next
                            // step is measured from here.
                            if (_col != _mStartCI || _row != _mStartRI)
                            {
                                _mStopCI = _col;
                                _mStopRI = _row;
                                this.ChangeRectPosition();
                                _mStartCI = _col;
                                _mStartRI = _row;
                            }
                        }
                        else
                        {
                            // The anchor from MouseDown and the current cell are ordered per axis,
                            // so dragging up-left from the anchor gives the same kind of range as
                            // dragging down-right.
                            _stopColumnIndex = _col;
                            _stopRowIndex = _row;
                            if (_startColumnIndex < _stopColumnIndex)
                            {
                                startCI = _startColumnIndex;
                                stopCI = _stopColumnIndex;
                            }
                            else
                            {
                                startCI = _stopColumnIndex;
                                stopCI = _startColumnIndex;
                            }

                            if (_startRowIndex < _stopRowIndex)
                            {
                                startRI = _startRowIndex;
                                stopRI = _stopRowIndex;
                            }
                            else
                            {
                                startRI = _stopRowIndex;
                                stopRI = _startRowIndex;
                            }
                        }

                    }
                    if (_startcol != startCI || _startrow != startRI || _stopcol != stopCI || _stoprow != stopRI)
                    {
                        // In single-select mode the region collapses to its start cell, so both
                        // the event and the drawing show one cell.
                        if (!_isMultipleSelect)
                        {
                            stopCI = startCI;
                            stopRI = startRI;
                        }
                        if (SelectedRegionChanged != null)
                        {
                            RegionInfo e1 = new RegionInfo(startCI, stopCI, startRI, stopRI);
                            SelectedRegionChanged(this, e1);
                        }
                    }
                    // Repaints on every handled drag step, whether or not the selection changed.
                    panel_drawzone.Refresh();
                }
            }
        }

        /// <summary>
        /// A left press either grabs an edge of the current selection or starts a new one-cell
        /// selection; a right press clears the selection.
        /// </summary>
        private void panel_drawzone_MouseDown(object sender, MouseEventArgs e)
        {
            if (_columns <= 0 || _rows <= 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                // Capture keeps MouseMove and MouseUp arriving while the pointer is outside the
                // panel, which the drag auto-scroll relies on.
                panel_drawzone.Capture = true;
                int x = e.X + hpos;
                int y = e.Y + vpos;

                int _col = ClampModuleIndex((int)(x / _width), _columns);
                int _row = ClampModuleIndex((int)(y / _height), _rows);

                toolTip.SetToolTip(this.panel_drawzone, RowText + ":" + (_row + 1).ToString() + "\n" + ColumnText + ":" + (_col + 1).ToString());
                // ChangeCursor sets pos to the grabbed edge, or to Other when the press is not on
                // an edge of the selection.
                if (!ChangeCursor(x, y, out pos))
                {
                    // The new selection starts at the pressed cell and is reported at once.
                    startCI = _col;
                    stopCI = _col;
                    startRI = _row;
                    stopRI = _row;

                    if (SelectedRegionChanged != null)
                    {
                        RegionInfo e1 = new RegionInfo(startCI, stopCI, startRI, stopRI);
                        SelectedRegionChanged(this, e1);
                    }

                    // Anchor for the rubber band; MouseMove fills in the stop corner.
                    _startColumnIndex = _col;
                    _startRowIndex = _row;
                    _stopColumnIndex = -1;
                    _stopRowIndex = -1;
                    // The press point is set outside the panel, so the release comparison in
                    // MouseUp is made against an off-panel point.
                    this._clickPoint.X = -1000;
                    this._clickPoint.Y = -1000;

                }
                else
                {
                    // Edge press: the exact panel point is remembered for the comparison in
                    // MouseUp.
                    this._clickPoint.X = e.X;
                    this._clickPoint.Y = e.Y;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                //清除已选择
                this.ClearSelection();
            }

        }

        private void panel_drawzone_MouseUp(object sender, MouseEventArgs e)
        {
            // Capture is released before the grid check, so it is released even when no grid is
            // loaded.
            panel_drawzone.Capture = false;
            if (_columns <= 0 || _rows <= 0)
            {
                return;
            }

            // Any move-drag ends here by resetting its origin and target.
            this._mStartCI = -1;
            this._mStartRI = -1;
            this._mStopCI = -1;
            this._mStopRI = -1;

            // A release at exactly the recorded press point while pos is Other clears the
            // selection and reports it empty.
            if (this._clickPoint.X == e.X && this._clickPoint.Y == e.Y && pos == MousePos.Other)
            {
                startCI = -1;
                stopCI = -1;
                startRI = -1;
                stopRI = -1;
                this._clickPoint.X = -1000;
                this._clickPoint.Y = -1000;

                if (SelectedRegionChanged != null)
                {
                    RegionInfo e1 = new RegionInfo(startCI, stopCI, startRI, stopRI);
                    SelectedRegionChanged(this, e1);
                }

            }
            panel_drawzone.Refresh();
        }

        /// <summary>
        /// Clamps a cell index into 0..moduleCount-1, e.g. 12 with 10 columns gives 9 and -1 gives
        /// 0. A count of 0 or less gives 0.
        /// </summary>
        private static int ClampModuleIndex(int index, int moduleCount)
        {
            if (moduleCount <= 0)
            {
                return 0;
            }

            if (index < 0)
            {
                return 0;
            }

            if (index >= moduleCount)
            {
                return moduleCount - 1;
            }

            return index;
        }

        private int GetMaxVerticalScrollPosition()
        {
            // Largest useful scroll offset is the content length minus the view length, or 0 when
            // the content fits, e.g. 1280 - 252 = 1028.
            return Math.Max(0, _vLength - panelH);
        }

        private int GetMaxHorizontalScrollPosition()
        {
            return Math.Max(0, _hLength - panelW);
        }

        private void SetVerticalScrollPosition(int newValue)
        {
            // Does nothing when the content fits. Otherwise it clamps into 0..max and keeps vpos
            // equal to the bar's Value, which DrawProc and hit testing read.
            int maxValue = GetMaxVerticalScrollPosition();
            if (maxValue <= 0)
            {
                return;
            }

            newValue = Math.Max(0, Math.Min(maxValue, newValue));
            if (vScrollBar.Value != newValue)
            {
                vScrollBar.Value = newValue;
            }
            vpos = newValue;
        }

        private void SetHorizontalScrollPosition(int newValue)
        {
            // Horizontal counterpart of SetVerticalScrollPosition, keeping hpos equal to the bar's
            // Value.
            int maxValue = GetMaxHorizontalScrollPosition();
            if (maxValue <= 0)
            {
                return;
            }

            newValue = Math.Max(0, Math.Min(maxValue, newValue));
            if (hScrollBar.Value != newValue)
            {
                hScrollBar.Value = newValue;
            }
            hpos = newValue;
        }

        /// <summary>
        /// Scrolls while the dragging pointer is within DragScrollMargin pixels of an edge or
        /// beyond it, and returns whether any axis moved.
        /// </summary>
        private bool AutoScrollWhenDragging(int mouseX, int mouseY)
        {
            bool scrolled = false;
            // The step is the larger SmallChange. Both bars start with SmallChange 0 until layout
            // sets 5, hence the fallback of 5.
            int scrollStep = Math.Max(vScrollBar.SmallChange, hScrollBar.SmallChange);
            if (scrollStep <= 0)
            {
                scrollStep = 5;
            }

            int maxVerticalValue = GetMaxVerticalScrollPosition();
            if (maxVerticalValue > 0)
            {
                if (mouseY < DragScrollMargin)
                {
                    // Deeper into the margin scrolls faster: mouseY 4 gives max(5, 16 - 4) = 12
                    // pixels, and a captured pointer at -30 gives 46.
                    int step = Math.Max(scrollStep, DragScrollMargin - mouseY);
                    // Already at the top, so nothing scrolls and scrolled stays false.
                    if (vpos > 0)
                    {
                        SetVerticalScrollPosition(vpos - step);
                        scrolled = true;
                    }
                }
                else if (mouseY >= panel_drawzone.Height - DragScrollMargin)
                {
                    // Bottom margin example: panel height 169 and mouseY 165 give max(5, 165 - 153
                    // + 1) = 13.
                    int step = Math.Max(scrollStep, mouseY - (panel_drawzone.Height - DragScrollMargin) + 1);
                    if (vpos < maxVerticalValue)
                    {
                        SetVerticalScrollPosition(vpos + step);
                        scrolled = true;
                    }
                }
            }

            int maxHorizontalValue = GetMaxHorizontalScrollPosition();
            if (maxHorizontalValue > 0)
            {
                if (mouseX < DragScrollMargin)
                {
                    int step = Math.Max(scrollStep, DragScrollMargin - mouseX);
                    if (hpos > 0)
                    {
                        SetHorizontalScrollPosition(hpos - step);
                        scrolled = true;
                    }
                }
                else if (mouseX >= panel_drawzone.Width - DragScrollMargin)
                {
                    int step = Math.Max(scrollStep, mouseX - (panel_drawzone.Width - DragScrollMargin) + 1);
                    if (hpos < maxHorizontalValue)
                    {
                        SetHorizontalScrollPosition(hpos + step);
                        scrolled = true;
                    }
                }
            }

            if (scrolled)
            {
                panel_drawzone.Refresh();
            }

            return scrolled;
        }

        /// <summary>
        /// Draws one frame at scroll offset (hPos, vPos) in panel coordinates. The order is the
        /// selection fill first, then grid lines with optional labels, then optional group lines on
        /// top.
        /// </summary>
        private void DrawProc(System.Drawing.Graphics g, int vPos, int hPos, int bufwidth, int bufheight)
        {
            g.SmoothingMode = SmoothingMode.HighSpeed;
            g.PixelOffsetMode = PixelOffsetMode.HighSpeed;
            g.Clear(panel_drawzone.BackColor);
            // Number of whole cells that fit. The loops run one extra time, so a partly visible
            // cell at the end still gets its line.
            int intwidthnum = (int)(bufwidth / _width);
            int intheightnum = (int)(bufheight / _height);

            //计算平移值
            float hmove = _width - hPos % _width;
            // hmove and vmove place the first grid line. With _width 20 and hPos 45, 5 pixels of
            // the first visible cell are hidden, so the line falls at 20 - 5 = 15. An offset of
            // whole cells gives a full cell, not 0.
            float vmove = _height - vPos % _height;
            // m and n count the whole cells scrolled off, e.g. 45 / 20 gives 2.
            int m = (int)(hPos / _width);
            int n = (int)(vPos / _height);
            // The fill's x works out to startCI * _width - hPos: with startCI 3, m 2 and hmove 15
            // it is (3 - 2 - 1) * 20 + 15 = 15 = 60 - 45. The width covers the inclusive range, so
            // 3..5 spans 3 cells.
            if (stopCI >= 0)
            {
                //绘制填充矩形
                g.FillRectangle(
                    _selbrush,
                    (startCI - m - 1) * _width + hmove,
                    (startRI - n - 1) * _height + vmove,
                    (stopCI - startCI + 1) * _width,
                    (stopRI - startRI + 1) * _height
                        );
            }

            for (int i = 0; i <= intwidthnum; i++)
            {
                //绘制纵向线
                g.DrawLine(
                    _pen,
                    _width * i + hmove,
                    0,
                    _width * i + hmove,
                    bufheight
                        );
                if (_isnum)
                {
                    g.DrawString((m + i + 2).ToString(), _font, _brush, _width * i + hmove, 0);
                }
            }

            for (int i = 0; i <= intheightnum; i++)
            {
                //绘制横向线
                g.DrawLine(_pen, 0, _height * i + vmove, bufwidth, _height * i + vmove);
                if (_isnum)
                {
                    g.DrawString((n + i + 2).ToString(), _font, _brush, 0, _height * i + vmove);
                }
            }

            if (_isDrawModuleGroupLine)
            {
                // Group lines are spaced ModuleGroupSize cells apart and shifted by hmove2 and
                // vmove2, which are computed the same way as hmove and vmove.
                float _moduleGroupWidth = _width * ModuleGroupSize.Width;
                float _moduleGroupHeight = _height * ModuleGroupSize.Height;

                //绘制箱体组分割线
                int intModuleGroupWidthCount = (int)(bufwidth / _moduleGroupWidth);
                // Counts are rounded up so a partly visible group at the end still gets its line,
                // e.g. a 252-pixel panel with 80-pixel groups gives 3 plus 1 = 4 lines.
                int intModuleGroupHeightCount = (int)(bufheight / _moduleGroupHeight);

                //如果有未排除的箱体，则多绘制一组
                if ((int)(bufwidth % _moduleGroupWidth) != 0)
                {
                    intModuleGroupWidthCount++;
                }
                if ((int)(bufheight % _moduleGroupHeight) != 0)
                {
                    intModuleGroupHeightCount++;
                }

                //计算平移值
                float hmove2 = _moduleGroupWidth - hPos % _moduleGroupWidth;
                float vmove2 = _moduleGroupHeight - vPos % _moduleGroupHeight;
                // The pen is created per paint and disposed after both loops.
                Pen _moduleGroupPen = new Pen(this.ModuleGroupColor);

                for (int i = 0; i < intModuleGroupWidthCount; i++)
                {
                    //绘制纵向线
                    g.DrawLine(
                        _moduleGroupPen,
                        _moduleGroupWidth * i + hmove2,
                        0,
                        _moduleGroupWidth * i + hmove2,
                        bufheight
                            );
                }

                for (int i = 0; i < intModuleGroupHeightCount; i++)
                {
                    //绘制横向线
                    g.DrawLine(_moduleGroupPen, 0, _moduleGroupHeight * i + vmove2, bufwidth, _moduleGroupHeight * i + vmove2);
                }
                _moduleGroupPen.Dispose();
            }
        }

        /// <summary>
        /// Hit-tests content point (x, y) against the selection's edges with 1 pixel of tolerance
        /// either side. For the first edge matched, in the order left, right, top, bottom, it
        /// returns true, sets pos and shows a resize cursor. Otherwise pos stays Other.
        /// </summary>
        private bool ChangeCursor(int x, int y, out MousePos pos)
        {
            pos = MousePos.Other;
            if (_columns <= 0)
            {
                return false;
            }
            if (startCI >= 0)
            {
                int _startc, _stopc, _startr, _stopr;
                // Edge pixels are rounded to the nearest pixel, e.g. startCI 2 with _width 12.6
                // gives (int)(25.2 + 0.5) = 25. Stop edges use index + 1 because the range is
                // inclusive.
                _startc = (int)(startCI * _width + 0.5);
                _stopc = (int)((stopCI + 1) * _width + 0.5);
                _startr = (int)(startRI * _height + 0.5);
                _stopr = (int)((stopRI + 1) * _height + 0.5);

                // Outside the selection box grown by 1 pixel, no edge can match.
                if (x < _startc - 1 || x > _stopc + 1 || y < _startr - 1 || y > _stopr + 1)
                {
                    return false;
                }
                // Left is tested first, so at a corner the horizontal resize wins.
                if (x >= _startc - 1 && x <= _startc + 1)
                {
                    pos = MousePos.Left;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeWE;
                    return true;
                }
                if (x >= _stopc - 1 && x <= _stopc + 1)
                {
                    pos = MousePos.Right;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeWE;
                    return true;
                }
                if (y >= _startr - 1 && y <= _startr + 1)
                {
                    pos = MousePos.Top;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeNS;
                    return true;
                }
                if (y >= _stopr - 1 && y <= _stopr + 1)
                {
                    pos = MousePos.Buttom;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeNS;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shifts the whole selection by the cell difference between the move origin and target,
        /// keeping its size and stopping at the grid borders.
        /// </summary>
        private void ChangeRectPosition()
        {
            int _upDownDiff = 0;
            int _rightLeftDiff = 0;

            if (_mStopCI <= _mStartCI)
            {
                _rightLeftDiff = _mStartCI - _mStopCI;
                // Past the left border the selection is pinned to start at 0, e.g. columns 1..3
                // moved left by 4 become 0..2.
                if (this.startCI - _rightLeftDiff < 0)
                {
                    this.stopCI = this.stopCI - this.startCI;
                    this.startCI = 0;
                }
                else
                {
                    this.startCI -= _rightLeftDiff;
                    this.stopCI -= _rightLeftDiff;
                }
            }
            else
            {
                _rightLeftDiff = _mStopCI - _mStartCI;
                // Past the right border it is pinned to end at the last column, e.g. 10 columns
                // and 6..8 moved right by 3 become 7..9.
                if ((this.stopCI + _rightLeftDiff) >= this._columns)
                {
                    this.startCI = this._columns - 1 - (this.stopCI - this.startCI);
                    this.stopCI = this._columns - 1;
                }
                else
                {
                    this.startCI += _rightLeftDiff;
                    this.stopCI += _rightLeftDiff;
                }
            }

            // Rows follow the same rule; a zero difference takes this branch and leaves the rows
            // unchanged.
            if (_mStopRI >= _mStartRI)
            {
                _upDownDiff = _mStopRI - _mStartRI;
                if ((this.stopRI + _upDownDiff) >= this._rows)
                {
                    this.startRI = _rows - 1 - (this.stopRI - this.startRI);
                    this.stopRI = _rows - 1;
                }
                else
                {
                    this.startRI += _upDownDiff;
                    this.stopRI += _upDownDiff;
                }
            }
            else
            {
                _upDownDiff = _mStartRI - _mStopRI;
                if (this.startRI - _upDownDiff < 0)
                {
                    this.stopRI = this.stopRI - this.startRI;
                    this.startRI = 0;
                }
                else
                {
                    this.startRI -= _upDownDiff;
                    this.stopRI -= _upDownDiff;
                }
            }

        }
        #endregion

        #region 公共方法***********************************************************

        public bool SetColumnAndRow(int columns, int rows)
        {
            // Clear runs first, so the old selection is dropped and an empty event is raised even
            // when the new size is rejected. A zero or negative count returns false and leaves the
            // control blank.
            Clear();
            if (rows <= 0 || columns <= 0)
            {
                return false;
            }
            _rows = rows;
            _columns = columns;
            // Content size at ModuleSize, e.g. 64 x 32 at 20 pixels is 1280 x 640, which the
            // layout compares with the panel size.
            this._hLength = System.Convert.ToInt32(columns * _ModuleSize);
            this._vLength = System.Convert.ToInt32(rows * _ModuleSize);
            SyveTra.GigabitSystem.Log.SystemLogCtrl.Debug("实际屏大小：" + _vLength.ToString() + "/" + _hLength.ToString());
            // _isDraw must be set before the layout call, which does nothing beyond caching the
            // size while it is false.
            _isDraw = true;
            panel_drawzone_SizeChanged(null, null);
            return true;
        }

        /// <summary>
        /// 清空所有数据
        /// </summary>
        public bool Clear()
        {
            // Resets grid, selection, drag state, cell size and both scroll bars to the empty
            // state, repaints, raises SelectedRegionChanged with all -1, and always returns true.
            this._columns = 0;
            this._rows = 0;
            this._startColumnIndex = -1;
            this._stopColumnIndex = -1;
            this._startRowIndex = -1;
            this._stopRowIndex = -1;

            this._mStartCI = -1;
            this._mStartRI = -1;
            this._mStopCI = -1;
            this._mStopRI = -1;


            startCI = -1;
            stopCI = -1;
            startRI = -1;
            stopRI = -1;
            _width = _ModuleSize;
            _height = _ModuleSize;

            // Maximum 0 with LargeChange 1 leaves the bars no scroll range, matching vpos and hpos
            // 0 below.
            vScrollBar.Maximum = 0;
            vScrollBar.LargeChange = 1;
            vScrollBar.Value = 0;
            vScrollBar.Minimum = 0;

            hScrollBar.Maximum = 0;
            hScrollBar.LargeChange = 1;
            hScrollBar.Value = 0;
            hScrollBar.Minimum = 0;
            vpos = 0;
            hpos = 0;

            _isDraw = false;
            // Repaints the whole control; with _isDraw false the panel just clears to its back
            // colour.
            this.Refresh();
            if (SelectedRegionChanged != null)
            {
                RegionInfo e1 = new RegionInfo(startCI, stopCI, startRI, stopRI);
                SelectedRegionChanged(this, e1);
            }

            return true;
        }

        /// <summary>
        /// 获取當前選擇區域
        /// </summary>
        /// <param name="startColumnIndex">起始列</param>
        /// <param name="stopColumnIndex">截止列</param>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="stopRowIndex">截止行</param>
        /// <returns>true表示選擇區域，false表示未選擇</returns>
        public bool GetSelectedRegion(out int startColumnIndex, out int stopColumnIndex, out int startRowIndex, out int stopRowIndex)
        {
            // Copies the current indices, which are all -1 when nothing is selected; the return
            // value comes from IsSelected.
            startColumnIndex = startCI;
            stopColumnIndex = stopCI;
            startRowIndex = startRI;
            stopRowIndex = stopRI;
            return IsSelected();
        }

        /// <summary>
        ///  判断有没有选中
        /// </summary>
        /// <returns>是否已选中：true表示已选中；false表示未选中</returns>
        public bool IsSelected()
        {
            // Only stopCI is tested; the clearing paths set all four indices to -1 together.
            return stopCI < 0 ? false : true;
        }


        /// <summary>
        /// 设置选择区域为全屏选中
        /// </summary>
        /// <returns></returns>
        public bool SetSelectedRegion()
        {
            // Selects every cell explicitly as 0..count-1 rather than with -1 markers. With no
            // grid it returns false and changes nothing.
            if (_columns <= 0 || _rows <= 0)
            {
                return false;
            }
            startCI = 0;
            startRI = 0;
            stopRI = _rows - 1;
            stopCI = _columns - 1;

            this.panel_drawzone.Refresh();
            if (SelectedRegionChanged != null)
            {
                RegionInfo e1 = new RegionInfo(startCI, stopCI, startRI, stopRI);
                SelectedRegionChanged(this, e1);
            }
            return true;
        }

        /// <summary>
        /// 设置区域为选择状态
        /// </summary>
        /// <param name="startColumnIndex">起始列</param>
        /// <param name="stopColumnIndex">截止列</param>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="stopRowIndex">截止行</param>
        /// <returns></returns>
        public bool SetSelectedRegion(int startColumnIndex, int stopColumnIndex, int startRowIndex, int stopRowIndex)
        {
            // With an empty grid every index fails the range test below, so the call returns
            // false. Reversed ranges are rejected rather than swapped, e.g. start column 5 with
            // stop column 3.
            if (_columns < 0 || _rows < 0)
            {
                return false;
            }
            if (startColumnIndex < 0 || startColumnIndex >= _columns ||
                stopColumnIndex < 0 || stopColumnIndex >= _columns ||
                startRowIndex < 0 || startRowIndex >= _rows ||
                stopRowIndex < 0 || stopRowIndex >= _rows ||
                startColumnIndex > stopColumnIndex ||
                startRowIndex > stopRowIndex)
            {
                return false;
            }
            // IsMultipleSelect is not applied here, so a multi-cell region is kept even in
            // single-select mode.
            startCI = startColumnIndex;
            stopCI = stopColumnIndex;
            startRI = startRowIndex;
            stopRI = stopRowIndex;
            this.panel_drawzone.Refresh();

            if (SelectedRegionChanged != null)
            {
                RegionInfo e1 = new RegionInfo(startCI, stopCI, startRI, stopRI);
                SelectedRegionChanged(this, e1);
            }
            return true;
        }

        /// <summary>
        /// 清除已选择
        /// </summary>
        public void ClearSelection()
        {
            // Clears only the selection; the grid, scroll position and cell sizes stay.
            startCI = -1;
            stopCI = -1;
            startRI = -1;
            stopRI = -1;

            this.panel_drawzone.Refresh();
            if (SelectedRegionChanged != null)
            {
                RegionInfo e1 = new RegionInfo(startCI, stopCI, startRI, stopRI);
                SelectedRegionChanged(this, e1);
            }
        }
        #endregion

        #region 代码正文

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components holds the ToolTip created in InitializeComponent and is disposed with
                // the control.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The double-buffered surface that all drawing and mouse handling use; the scroll bars
        /// beside it are driven by the layout code.
        /// </summary>
        private CPanel panel_drawzone;

        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// Both scroll bars start with Maximum 0, LargeChange 1 and SmallChange 0;
        /// AutoScrollWhenDragging's fallback step covers the 0 until layout sets SmallChange 5.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel_drawzone = new Nova.Control.ScreenViewLib.CPanel();
            this.SuspendLayout();
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Location = new System.Drawing.Point(252, 0);
            this.vScrollBar.Maximum = 0;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(16, 169);
            this.vScrollBar.SmallChange = 0;
            this.vScrollBar.TabIndex = 2;
            this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            // 
            // hScrollBar
            // 
            this.hScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar.LargeChange = 1;
            this.hScrollBar.Location = new System.Drawing.Point(0, 169);
            this.hScrollBar.Maximum = 0;
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(253, 16);
            this.hScrollBar.SmallChange = 0;
            this.hScrollBar.TabIndex = 1;
            this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // panel_drawzone
            // 
            this.panel_drawzone.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.panel_drawzone.BackColor = System.Drawing.Color.DarkGray;
            this.panel_drawzone.Location = new System.Drawing.Point(0, 0);
            this.panel_drawzone.Name = "panel_drawzone";
            this.panel_drawzone.Size = new System.Drawing.Size(252, 169);
            this.panel_drawzone.TabIndex = 4;
            this.panel_drawzone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_drawzone_MouseDown);
            this.panel_drawzone.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_drawzone_MouseMove);
            this.panel_drawzone.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_drawzone_Paint);
            this.panel_drawzone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_drawzone_MouseUp);
            this.panel_drawzone.SizeChanged += new System.EventHandler(this.panel_drawzone_SizeChanged);
            // 
            // ScreenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.hScrollBar);
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.panel_drawzone);
            this.Name = "ScreenView";
            this.Size = new System.Drawing.Size(268, 185);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScreenView_Scroll);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        /// <summary>
        /// Last pointer position that MouseMove acted on, in panel coordinates.
        /// </summary>
        int _tmpX = 0;
        int _tmpY = 0;
        //存储鼠标位置
        private MousePos pos = MousePos.Other;
        /// <summary>
        /// pos is the edge being dragged, set on MouseDown; _tmpPos only receives hover hit tests,
        /// so hovering does not overwrite pos during a drag.
        /// </summary>
        private MousePos _tmpPos = MousePos.Other;

        /// <summary>
        /// Panel point of an edge press, or an off-panel point otherwise, compared in MouseUp.
        /// </summary>
        private System.Drawing.Point _clickPoint = new Point();

        /// <summary>
        /// 拖动矩形时，移动到边缘开始滚动的距离
        /// </summary>
        private const int DragScrollMargin = 16;
    }
}
