/*
 * A WinForms control that draws a grid of rows and columns on a double-buffered panel and lets the
 * user select a rectangular cell range with the mouse. SetColumnAndRow turns drawing on and runs
 * the size handler. That handler picks the cell size: the fixed module size with scrolling when
 * the grid is larger than the panel, or the panel stretched over the cells when it fits. It then
 * sets the scroll bars, and Paint calls DrawProc with the scroll offsets. The mouse handlers share
 * the selection fields and the grabbed edge in pos, and selection changes are reported through
 * SelectedRegionChanged as a RegionInfo.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Nova.Control.ScreenViewLib
{
    /// <summary>
    /// 模组屏控件
    /// </summary>
    public class ScreenView : UserControl
    {
        #region 属性
        /// <summary>
        /// 行文本  默认为"行"
        /// </summary>
        public static string RowText = "行";
        /// <summary>
        /// 列文本  默认为"列"
        /// </summary>
        public static string ColumnText = "列";
        #region 属性值
        /// <summary>
        /// Last panel-space pointer position seen by MouseMove. A move event at the same point
        /// returns early, after the hover cursor update.
        /// </summary>
        private int _tmpX;
        private int _tmpY;
        /// <summary>
        /// Both fields are static, so ModuleSize and ModuleGroupSize are shared by all ScreenView
        /// instances, and each instance's layout and Clear read the shared value.
        /// </summary>
        private static int _ModuleSize = 20;
        private static Size _ModuleGroupSize = new Size(4, 4);
        /// <summary>
        /// Edge of the selection grabbed by the current left-button press, set by MouseDown through
        /// ChangeCursor. Other means the drag builds a rubber-band selection from the anchor cell.
        /// </summary>
        private MousePos pos;
        /// <summary>
        /// Receives the hover result in MouseMove, so hover checks don't overwrite the edge held in
        /// pos during a drag.
        /// </summary>
        private MousePos _tmpPos;
        #endregion
        /// <summary>
        /// 绘制区域后台色
        /// </summary>
        public Color DrawRegionBackColor { get { return panel_drawzone.BackColor; } set { panel_drawzone.BackColor = value; panel_drawzone.Refresh(); } }
        /// <summary>
        /// 模组屏线颜色
        /// </summary>
        public Color LineColor { get { return _pen.Color; } set { _pen.Color = value; panel_drawzone.Refresh(); } }
        /// <summary>
        /// 模组屏选中区背景色
        /// </summary>
        public Color SelectRectColor { get { return _selbrush.Color; } set { _selbrush.Color = value; panel_drawzone.Refresh(); } }
        /// <summary>
        /// 是否绘制行列数字
        /// </summary>
        public bool IsDrawNum { get { return _isnum; } set { _isnum = value; panel_drawzone.Refresh(); } }
        /// <summary>
        /// 行列数字的颜色
        /// </summary>
        public Color NumColor { get { return _brush.Color; } set { _brush.Color = value; panel_drawzone.Refresh(); } }
        /// <summary>
        /// 行列数字的字体
        /// </summary>
        public Font NumFont { get { return _font; } set { _font = value; panel_drawzone.Refresh(); } }
        /// <summary>
        /// 模组尺寸
        /// </summary>
        public int ModuleSize { get { return _ModuleSize; } set { _ModuleSize = value; _hLength = _columns * _ModuleSize; _vLength = _rows * _ModuleSize; System.Diagnostics.Debug.WriteLine("实际屏大小：" + _vLength.ToString() + "/" + _hLength.ToString()); panel_drawzone_SizeChanged(null, null); } }
        /// <summary>
        /// 模组组尺度（用来绘制分屏线）
        /// </summary>
        public System.Drawing.Size ModuleGroupSize
        {
            get
            {
                return _ModuleGroupSize;
            }
            set
            {
                // A zero group size becomes 1, so the group pixel width and height used as
                // divisors in DrawProc stay non-zero.
                if (value.Width == 0)
                {
                    value.Width = 1;
                }
                if (value.Height == 0)
                {
                    value.Height = 1;
                }
                _ModuleGroupSize = value;
                // Goes through the size handler, which lays out and redraws only once a grid has
                // been set.
                panel_drawzone_SizeChanged(null, null);
            }
        }
        /// <summary>
        /// 是否绘制模组组之间的边界线
        /// </summary>
        public bool IsDrawModuleGroupLine { get { return _isDrawModuleGroupLine; } set { _isDrawModuleGroupLine = value; panel_drawzone.Refresh(); } }
        /// <summary>
        /// 模组组边界线的颜色
        /// </summary>
        public Color ModuleGroupColor { get { return _moduleGroupColor; } set { _moduleGroupColor = value; panel_drawzone.Refresh(); } }
        /// <summary>
        /// 是否开启多选功能
        /// </summary>
        public bool IsMultipleSelect { get { return _isMultipleSelect; } set { _isMultipleSelect = value; } }
        #region 变量
        /// <summary>
        /// Both counts are positive exactly when _isDraw is true. Only SetColumnAndRow sets them,
        /// together with _isDraw, and Clear zeroes them and resets _isDraw at the same time.
        /// </summary>
        private int _rows = 0;
        private int _columns = 0;
        private bool _isDrawModuleGroupLine = false;
        private Color _moduleGroupColor = Color.Red;
        /// <summary>
        /// Drawn pixel size of one cell. It is the module size when the grid overflows the panel in
        /// that direction, and otherwise the panel size divided by the cell count.
        /// </summary>
        private float _width = _ModuleSize;
        private float _height = _ModuleSize;
        /// <summary>
        /// Full grid size in pixels at the module size, compared with the panel size to choose
        /// between scrolling and stretching.
        /// </summary>
        private int _hLength = 0;
        private int _vLength = 0;
        private int panelH = 0;
        private int panelW = 0;
        /// <summary>
        /// Scroll offsets in pixels. Mouse handlers add them to panel coordinates to get grid
        /// coordinates.
        /// </summary>
        private int vpos = 0;
        private int hpos = 0;
        /// <summary>
        /// The pen and brushes live as long as the control and are recolored in place by the
        /// LineColor, SelectRectColor and NumColor setters.
        /// </summary>
        private Pen _pen = new Pen(Color.Black);
        private Font _font = new Font("宋体", 8);
        private SolidBrush _brush = new SolidBrush(Color.Blue);
        private SolidBrush _selbrush = new SolidBrush(Color.Yellow);
        private bool _isDraw = false;
        private bool _isnum = true;
        /// <summary>
        /// Current selection as inclusive column and row indices. All four are -1 when nothing is
        /// selected.
        /// </summary>
        private int startCI = -1;
        private int stopCI = -1;
        private int startRI = -1;
        private int stopRI = -1;
        /// <summary>
        /// Cell where a move drag was last processed. Move mode runs in MouseMove only while a
        /// start index is non-negative, and MouseUp resets all four.
        /// </summary>
        private int _mStartCI = -1;
        private int _mStartRI = -1;
        private int _mStopCI = -1;
        private int _mStopRI = -1;
        /// <summary>
        /// Anchor cell of a rubber-band selection, set on mouse down. MouseMove spans the selection
        /// from here to the cell under the pointer.
        /// </summary>
        private int _startColumnIndex = -1;
        private int _stopColumnIndex = -1;
        private int _startRowIndex = -1;
        private int _stopRowIndex = -1;
        /// <summary>
        /// Panel position of a press that landed on a selection edge, checked in MouseUp.
        /// </summary>
        private System.Drawing.Point _clickPoint = new Point();
        /// <summary>
        /// Read only by MouseMove. When false, a selection made by dragging collapses to its start
        /// cell.
        /// </summary>
        private bool _isMultipleSelect = true;
        #endregion
        #region 控件
        private IContainer components = null;
        private CPanel panel_drawzone;
        private VScrollBar vScrollBar;
        private HScrollBar hScrollBar;
        private ToolTip toolTip;
        #endregion
        #endregion

        #region 事件
        /// <summary>
        /// 选中区域（起始、终止列行位置）发生改变时触发此事件
        /// </summary>
        public event SelectedRegionChangeHandle SelectedRegionChanged;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ScreenView()
        {
            // Caches the panel size before any grid exists; the size handler refreshes these
            // values on each resize.
            InitializeComponent();
            panelH = panel_drawzone.Height;
            panelW = panel_drawzone.Width;
            System.Diagnostics.Debug.WriteLine("初始化绘制区大小:" + panelH.ToString() + "/" + panelW.ToString());
        }
        #endregion

        #region 事件响应
        private void ScreenView_Scroll(object sender, ScrollEventArgs e)
        {
        }
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Redraws only when the position really changed; Paint and the mouse handlers read the
            // new offset.
            if (e.OldValue != e.NewValue)
            {
                vpos = e.NewValue;
                System.Diagnostics.Debug.WriteLine("垂直滚动位置：" + vpos.ToString());
                panel_drawzone.Refresh();
            }
        }
        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.OldValue != e.NewValue)
            {
                hpos = e.NewValue;
                System.Diagnostics.Debug.WriteLine("水平滚动位置：" + hpos.ToString());
                panel_drawzone.Refresh();
            }
        }
        /// <summary>
        /// Lays out the grid for the current panel size: it chooses the cell size for each axis and
        /// sets both scroll bars. It is also called with null arguments after the grid, module size
        /// or group size changes.
        /// </summary>
        private void panel_drawzone_SizeChanged(object sender, EventArgs e)
        {
            panelH = panel_drawzone.Height;
            panelW = panel_drawzone.Width;
            System.Diagnostics.Debug.WriteLine("更改后的绘制区大小:" + panel_drawzone.Width.ToString() + "/" + panel_drawzone.Height.ToString());
            // Does nothing before SetColumnAndRow, so _rows and _columns are positive in the
            // divisions below.
            if (_isDraw)
            {
                #region 设置垂直滚动条
                if (_vLength > panelH)
                {
                    _height = _ModuleSize;
                    // With LargeChange equal to the panel height, the highest value the user can
                    // reach is Maximum - LargeChange + 1, which is _vLength - panelH. For example,
                    // 10 rows of 20 px on a 169 px panel give 199 - 169 + 1 = 31.
                    vScrollBar.Maximum = _vLength - 1;
                    vScrollBar.LargeChange = panelH;
                    vScrollBar.SmallChange = 5;
                    // After the panel grows, keeps the view from running past the grid's end. For
                    // example, vpos 31 with a 200 px grid and a panel grown to 180 moves the value
                    // to 20.
                    if (vpos + panelH > _vLength)
                    {
                        vScrollBar.Value = _vLength - panelH;
                    }
                }
                else
                {
                    // The grid fits, so rows are stretched to fill the panel; for example, 5 rows
                    // on 169 px give 33.8 px each. A Maximum of panelH - 1 with LargeChange panelH
                    // leaves 0 as the only reachable value.
                    _height = ((float)panelH) / ((float)_rows);
                    vScrollBar.LargeChange = panelH;
                    vScrollBar.Maximum = panelH - 1;
                    vScrollBar.SmallChange = 5;
                    vScrollBar.Value = 0;
                }
                // Reads the bar's value back, because it may have been clamped above or reset to
                // 0.
                vpos = vScrollBar.Value;
                System.Diagnostics.Debug.WriteLine("垂直滚动条长：" + vScrollBar.Maximum.ToString());
                System.Diagnostics.Debug.WriteLine("垂直滚动位置：" + vScrollBar.Value.ToString());
                #endregion
                #region 设置水平滚动条
                if (_hLength > panelW)
                {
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
                    // The same stretch for columns; for example, 12 columns on 252 px give 21 px
                    // each.
                    _width = ((float)panelW) / ((float)_columns);
                    hScrollBar.LargeChange = panelW;
                    hScrollBar.Maximum = panelW - 1;
                    hScrollBar.SmallChange = 5;
                    hScrollBar.Value = 0;
                }
                hpos = hScrollBar.Value;
                System.Diagnostics.Debug.WriteLine("水平滚动条长：" + hScrollBar.Maximum.ToString());
                System.Diagnostics.Debug.WriteLine("水平滚动位置：" + hScrollBar.Value.ToString());
                #endregion
                // Redraws once both bars and both cell sizes are set.
                panel_drawzone.Refresh();
            }
        }
        private void panel_drawzone_Paint(object sender, PaintEventArgs e)
        {
            // Before a grid is set, the panel is only filled with its back color.
            if (_isDraw)
            {
                DrawProc(e.Graphics, vpos, hpos, panel_drawzone.Width, panel_drawzone.Height);
            }
            else
            {
                e.Graphics.Clear(panel_drawzone.BackColor);
            }
        }
        private void panel_drawzone_MouseMove(object sender, MouseEventArgs e)
        {
            // Pointer position in grid pixels: panel coordinates plus the scroll offsets.
            int mpX = e.X + hpos;
            int mpY = e.Y + vpos;
            // With no button held, only the cursor over selection edges is updated. The result
            // goes to _tmpPos and leaves pos untouched.
            if (e.Button == System.Windows.Forms.MouseButtons.None)
            {
                ChangeCursor(mpX, mpY, out _tmpPos);
            }
            // Skips repeated MouseMove events at an unchanged point, so the tooltip isn't set
            // again and the selection isn't recomputed.
            if (_tmpX == e.X && _tmpY == e.Y)
            {
                return;
            }
            _tmpX = e.X;
            _tmpY = e.Y;
            if (_columns <= 0 || _rows <= 0)
            {
                // Without a grid, the tooltip text is emptied.
                toolTip.SetToolTip(panel_drawzone, "");
            }
            else
            {
                // Cell under the pointer. For example, _width 20, hpos 31 and e.X 10 give mpX 41
                // and column 2, shown as 3 in the 1-based tooltip.
                int pColumnIndex = (int)(mpX / _width);
                int pRowIndex = (int)(mpY / _height);
                toolTip.SetToolTip(panel_drawzone, RowText + ":" + (pRowIndex + 1).ToString() + "\n" + ColumnText + ":" + (pColumnIndex + 1).ToString());
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // While dragging, points outside the panel are ignored, so the selection stays
                    // at the last cell reached inside it.
                    if (e.X < 0 || e.X >= panel_drawzone.Width || e.Y < 0 || e.Y >= panel_drawzone.Height)
                    {
                        return;
                    }
                    // Saved so the event below fires only when this move actually changed the
                    // selection.
                    int oldstartCI = startCI;
                    int oldstopCI = stopCI;
                    int oldstartRI = startRI;
                    int oldstopRI = stopRI;
                    if (pos != MousePos.Other)
                    {
                        #region 调整选中区域
                        // Dragging an edge: the grabbed edge follows the pointer's cell. Crossing
                        // the opposite edge swaps the two and flips pos, so the drag carries on
                        // from the other side. For example, columns 2..5 with the left edge
                        // dragged to column 7 become 5..7 with pos Right.
                        if (pos == MousePos.Left)
                        {
                            if (startCI != pColumnIndex)
                            {
                                if (stopCI < pColumnIndex)
                                {
                                    startCI = stopCI;
                                    stopCI = pColumnIndex;
                                    pos = MousePos.Right;
                                }
                                else
                                {
                                    startCI = pColumnIndex;
                                }
                            }
                        }
                        // These are separate ifs, so after a flip from Left the Right check runs
                        // in the same call. stopCI already equals the pointer column by then, so
                        // nothing more changes.
                        if (pos == MousePos.Right)
                        {
                            if (stopCI != pColumnIndex)
                            {
                                if (startCI > pColumnIndex)
                                {
                                    stopCI = startCI;
                                    startCI = pColumnIndex;
                                    pos = MousePos.Left;
                                }
                                else
                                {
                                    stopCI = pColumnIndex;
                                }
                            }
                        }
                        if (pos == MousePos.Top)
                        {
                            if (startRI != pRowIndex)
                            {
                                if (stopRI < pRowIndex)
                                {
                                    startRI = stopRI;
                                    stopRI = pRowIndex;
                                    pos = MousePos.Buttom;
                                }
                                else
                                {
                                    startRI = pRowIndex;
                                }
                            }
                        }
                        if (pos == MousePos.Buttom)
                        {
                            if (stopRI != pRowIndex)
                            {
                                if (startRI > pRowIndex)
                                {
                                    stopRI = startRI;
                                    startRI = pRowIndex;
                                    pos = MousePos.Top;
                                }
                                else
                                {
                                    stopRI = pRowIndex;
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // Move mode shifts the whole selection by the cell step since the last
                        // processed cell, then records the current cell as the new reference.
                        if (_mStartCI >= 0 || _mStartRI >= 0)
                        {
                            if (pColumnIndex != _mStartCI || pRowIndex != _mStartRI)
                            {
                                _mStopCI = pColumnIndex;
                                _mStopRI = pRowIndex;
                                ChangeRectPosition();
                                _mStartCI = pColumnIndex;
                                _mStartRI = pRowIndex;
                            }
                        }
                        else
                        {
                            // Rubber band: orders the anchor and the current cell on each axis.
                            // For example, anchor column 6 dragged to column 2 selects columns
                            // 2..6.
                            _stopColumnIndex = pColumnIndex;
                            _stopRowIndex = pRowIndex;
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
                    // Single-select mode collapses the range to its start cell, whichever path
                    // above produced it.
                    if (!_isMultipleSelect)
                    {
                        stopCI = startCI;
                        stopRI = startRI;
                    }
                    if (SelectedRegionChanged != null)
                    {
                        if (oldstartCI != startCI || oldstartRI != startRI || oldstopCI != stopCI || oldstopRI != stopRI)
                        {
                            RegionInfo r = new RegionInfo(startCI, stopCI, startRI, stopRI);
                            SelectedRegionChanged(this, r);
                        }
                    }
                    panel_drawzone.Refresh();
                }
            }
        }
        private void panel_drawzone_MouseDown(object sender, MouseEventArgs e)
        {
            if (_columns <= 0 || _rows <= 0)
            {
                return;
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                int mpX = e.X + hpos;
                int mpY = e.Y + vpos;
                int pColumnIndex = (int)(mpX / _width);
                int pRowIndex = (int)(mpY / _height);
                toolTip.SetToolTip(panel_drawzone, RowText + ":" + (pRowIndex + 1).ToString() + "\n" + ColumnText + ":" + (pColumnIndex + 1).ToString());
                // ChangeCursor stores the grabbed edge in pos. Off an edge, the press starts a new
                // one-cell selection at the pointer and makes that cell the rubber-band anchor.
                if (ChangeCursor(mpX, mpY, out pos) == false)
                {
                    startCI = pColumnIndex;
                    stopCI = pColumnIndex;
                    startRI = pRowIndex;
                    stopRI = pRowIndex;
                    if (SelectedRegionChanged != null)
                    {
                        RegionInfo r = new RegionInfo(startCI, stopCI, startRI, stopRI);
                        SelectedRegionChanged(this, r);
                    }
                    _startColumnIndex = pColumnIndex;
                    _startRowIndex = pRowIndex;
                    _stopColumnIndex = -1;
                    _stopRowIndex = -1;
                }
                else{
                    // Pressing on an edge leaves the selection unchanged and keeps the press point
                    // for the release check in MouseUp.
                    _clickPoint.X =e.X ;
                    _clickPoint.Y = e.Y;
                }
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The right button clears the selection, which raises SelectedRegionChanged with
                // all -1.
                ClearSelection();
            }
        }

        private void panel_drawzone_MouseUp(object sender, MouseEventArgs e)
        {
            if (_columns <= 0 || _rows <= 0)
            {
                return;
            }
            // Ends any move drag, so the next MouseMove doesn't treat the pointer as a move
            // reference.
            _mStartCI = -1;
            _mStartRI = -1;
            _mStopCI = -1;
            _mStopRI = -1;
            // Clears the selection only when released at the recorded press point with pos on an edge.
            // -1000 keeps that point from matching again.
            if (_clickPoint.X == e.X && _clickPoint.Y == e.Y && pos != MousePos.Other)
            {
                startCI = -1;
                stopCI = -1;
                startRI = -1;
                stopRI = -1;
                _clickPoint.X = -1000;
                _clickPoint.Y = -1000;
                if (SelectedRegionChanged != null)
                {
                    RegionInfo r = new RegionInfo(startCI, stopCI, startRI, stopRI);
                    SelectedRegionChanged(this, r);
                }
            }
            // Repaints on each release once a grid exists, even when the selection is unchanged.
            panel_drawzone.Refresh();
        }
        #endregion

        #region 绘制函数
        /// <summary>
        /// Paints the visible part of the grid at the given scroll offsets: the selection fill
        /// first, then cell lines with 1-based numbers, then the optional group lines on top.
        /// </summary>
        private void DrawProc(Graphics g, int vPos, int hPos, int bufwidth, int bufheight)
        {            
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
            g.Clear(panel_drawzone.BackColor);
            // Number of whole cells that fit the panel; the loops below run to it inclusively,
            // which draws one line more than that.
            int cnumMax = (int)(bufwidth / _width);
            int rnumMax = (int)(bufheight / _height);
            // Screen position of the first cell border to the right of the left edge, and the
            // index of the partly visible first column. For example, _width 20 and hPos 31 give
            // cLast 9 and cbegin 1, so column 2 starts at x 9.
            float cLast = _width - (hPos % _width);
            float rLast = _height - (vPos % _height);
            int cbegin = (int)(hPos / _width);
            int rbegin = (int)(vPos / _height);
            if (stopCI >= 0)
            {
                // Maps grid indices to screen space with the same offsets; for startCI 2 in that
                // example, (2 - 1 - 1) * 20 + 9 = 9. The size covers stop - start + 1 cells
                // because the indices are inclusive.
                g.FillRectangle(_selbrush, (startCI - cbegin - 1) * _width + cLast, (startRI - rbegin - 1) * _height + rLast, ((stopCI - startCI + 1) * _width), ((stopRI - startRI + 1) * _height));
            }
            for (int i = 0; i <= cnumMax; i++)//列线
            {
                g.DrawLine(_pen, _width * i + cLast, 0.0f, _width * i + cLast, bufheight);
                if (_isnum)
                {
                    // Labels the cell to the right of line i, whose 0-based index is cbegin + i +
                    // 1, with a 1-based number. With hPos 0, the first label, 2, sits right of the
                    // line at x = _width.
                    g.DrawString((cbegin + i + 2).ToString(), _font, _brush, _width * i + cLast, 0.0f);
                }
            }
            for (int i = 0; i <= rnumMax; i++)//行线
            {
                g.DrawLine(_pen, 0.0f, _height * i + rLast, bufwidth, _height * i + rLast);
                if (_isnum)
                {
                    g.DrawString((rbegin + i + 2).ToString(), _font, _brush, 0.0f, _height * i + rLast);
                }
            }
            #region 模组组线绘制
            if (_isDrawModuleGroupLine)
            {
                float modulegoup_width = _width * ModuleGroupSize.Width;
                float modulegoup_height = _height * ModuleGroupSize.Height;
                // Group counts round up, so a partly visible group still gets its line.
                int g_num_all_columns = (int)(bufwidth / modulegoup_width);
                int g_num_all_rows = (int)(bufheight / modulegoup_height);
                if ((int)(bufwidth % modulegoup_width) != 0)
                {
                    g_num_all_columns++;
                }
                if ((int)(bufheight % modulegoup_height) != 0)
                {
                    g_num_all_rows++;
                }
                // The same offset calculation as cLast, measured in group widths and heights; the
                // pen is created per paint from ModuleGroupColor and disposed after use.
                float modulegoup_dLast = modulegoup_width - (hPos % modulegoup_width);
                float modulegoup_tLast = modulegoup_height - (vPos % modulegoup_height);
                Pen modulegoup_pen = new Pen(this.ModuleGroupColor);
                for (int i = 0; i < g_num_all_columns; i++)//列
                {
                    g.DrawLine(modulegoup_pen, modulegoup_width * i + modulegoup_dLast, 0.0f, modulegoup_width * i + modulegoup_dLast, bufheight);
                }
                for (int i = 0; i < g_num_all_rows; i++)//行
                {
                    g.DrawLine(modulegoup_pen, 0.0f, modulegoup_height * i + modulegoup_tLast, bufwidth, modulegoup_height * i + modulegoup_tLast);
                }
                modulegoup_pen.Dispose();
            }
            #endregion
        }
        /// <summary>
        /// Tests whether a grid-space point lies within 1 pixel of a selection edge. If it does,
        /// sets the resize cursor, reports the edge in pos and returns true. Left and right are
        /// checked before top and bottom, so at a corner the vertical edge wins.
        /// </summary>
        private bool ChangeCursor(int x, int y, out MousePos pos)
        {
            pos = MousePos.Other;
            if (_columns <= 0)
            {
                return false;
            }
            // With no selection, pos stays Other and the result is false.
            if (startCI >= 0)//判断是否选中
            {
                // Edges in grid pixels, rounded to the nearest pixel. For example, startCI 2 with
                // _width 21.5 gives 43, and x from 42 to 44 then counts as the left edge.
                int startx = (int)((startCI * _width) + 0.5);
                int stopx = (int)(((stopCI + 1) * _width) + 0.5);
                int starty = (int)(startRI * _height + 0.5);
                int stopy = (int)(((stopRI + 1) * _height) + 0.5);
                // Points more than 1 pixel outside the selection box are rejected. Points inside
                // that touch no edge fall through to false.
                if (x < startx - 1 || x > stopx + 1 || y < starty - 1 || y > stopy + 1)
                {
                    return false;
                }
                else
                {
                    if (x >= (startx - 1) && x <= (startx + 1))
                    {
                        pos = MousePos.Left;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeWE;
                        return true;
                    }
                    if (x >= (stopx - 1) && x <= (stopx + 1))
                    {
                        pos = MousePos.Right;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeWE;
                        return true;
                    }
                    if (y >= (starty - 1) && y <= (starty + 1))
                    {
                        pos = MousePos.Top;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeNS;
                        return true;
                    }
                    if (y >= (stopy - 1) && y <= (stopy + 1))
                    {
                        pos = MousePos.Buttom;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeNS;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Shifts the whole selection by the cell difference between the _mStop and _mStart
        /// indices. It keeps the selection's size and pins it against the grid borders.
        /// </summary>
        private void ChangeRectPosition()
        {
            int Vdif = 0;
            int Hdif = 0;
            if (_mStopCI <= _mStartCI)
            {
                Hdif = _mStartCI - _mStopCI;
                // If the shift would pass column 0, the selection is pushed against column 0
                // instead; for example, 3..5 moved left by 5 becomes 0..2.
                if (startCI - Hdif < 0)
                {
                    stopCI -= startCI;
                    startCI = 0;
                }
                else
                {
                    startCI -= Hdif;
                    stopCI -= Hdif;
                }
            }
            else
            {
                Hdif = _mStopCI - _mStartCI;
                // Likewise against the last column; for example, 5..7 moved right by 4 in 10
                // columns becomes 7..9.
                if (stopCI + Hdif >= _columns)
                {
                    startCI = _columns - 1 - (stopCI - startCI);
                    stopCI = _columns - 1;
                }
                else
                {
                    startCI += Hdif;
                    stopCI += Hdif;
                }
            }
            // Rows follow the same rules, with the downward case tested first.
            if (_mStopRI >= _mStartRI)
            {
                Vdif = _mStopRI - _mStartRI;
                if (stopRI + Vdif >= _rows)
                {
                    startRI = _rows - 1 - (stopRI - startRI);
                    stopRI = _rows - 1;
                }
                else
                {
                    startRI += Vdif;
                    stopRI += Vdif;
                }
            }
            else
            {
                Vdif = _mStartRI - _mStopRI;
                if (startRI - Vdif < 0)
                {
                    stopRI -= startRI;
                    startRI = 0;
                }
                else
                {
                    startRI -= Vdif;
                    stopRI -= Vdif;
                }
            }
        }
        #endregion

        #region 其它公开函数
        /// <summary>
        /// 设置模组屏的行数和列数
        /// </summary>
        /// <param name="columns">列数</param>
        /// <param name="rows">行数</param>
        public bool SetColumnAndRow(int columns, int rows)
        {
            // Clear runs first, so invalid counts still leave the view emptied, with no grid drawn
            // and SelectedRegionChanged raised with all -1.
            Clear();
            if (rows <= 0 || columns <= 0)
            {
                return false;
            }
            _rows = rows;
            _columns = columns;
            _hLength = columns * _ModuleSize;
            _vLength = rows * _ModuleSize;
            System.Diagnostics.Debug.WriteLine("实际屏大小：" + _vLength.ToString() + "/" + _hLength.ToString());
            // _isDraw must be set before calling the size handler, which lays out and redraws only
            // when it is true.
            _isDraw = true;
            panel_drawzone_SizeChanged(null, null);
            return true;
        }
        /// <summary>
        /// 清除绘制区域
        /// </summary>
        public bool Clear()
        {
            // Resets the grid, anchors, move state and selection to their empty values, and falls
            // back to the module size for each cell.
            _columns = 0;
            _rows = 0;
            _startColumnIndex = -1;
            _stopColumnIndex = -1;
            _startRowIndex = -1;
            _stopRowIndex = -1;
            _mStartCI = -1;
            _mStartRI = -1;
            _mStopCI = -1;
            _mStopRI = -1;
            startCI = -1;
            stopCI = -1;
            startRI = -1;
            stopRI = -1;
            _width = _ModuleSize;
            _height = _ModuleSize;
            // Maximum 0 with LargeChange 1 leaves 0 as the only reachable value, so nothing
            // scrolls until the next layout.
            vScrollBar.Maximum = 0;
            vScrollBar.LargeChange = 1;
            vScrollBar.Value = 0;
            vScrollBar.Minimum = 0;
            hScrollBar.Maximum = 0;
            hScrollBar.LargeChange = 1;
            hScrollBar.Value = 0;
            hScrollBar.Minimum = 0;
            _isDraw = false;
            this.Refresh();
            // Raised on each call, whether or not anything was selected before.
            if (SelectedRegionChanged != null)
            {
                RegionInfo r = new RegionInfo(startCI, stopCI, startRI, stopRI);
                SelectedRegionChanged(this, r);
            }
            return true;
        }
        /// <summary>
        /// 获取选中的区域
        /// </summary>
        /// <param name="startColumnIndex">起始列位置</param>
        /// <param name="stopColumnIndex">终止列位置</param>
        /// <param name="startRowIndex">起始行位置</param>
        /// <param name="stopRowIndex">终止行位置</param>
        public bool GetSelectedRegion(out int startColumnIndex, out int stopColumnIndex, out int startRowIndex, out int stopRowIndex)
        {
            // The indices are -1 when nothing is selected, which matches a false return.
            startColumnIndex = startCI;
            stopColumnIndex = stopCI;
            startRowIndex = startRI;
            stopRowIndex = stopRI;
            return IsSelected();
        }
        /// <summary>
        /// 检测绘制区域是否选中有选择区域
        /// </summary>
        public bool IsSelected()
        {
            // Treats the selection as present when stopCI is non-negative; the clearing paths set
            // all four indices to -1 together.
            if (stopCI < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 选中整个区域
        /// </summary>
        public bool SetSelectedRegion()
        {
            // Selects the whole grid, for example columns 0..9 and rows 0..4 for a 10 x 5 grid,
            // then raises the event.
            if (_columns <= 0 || _rows <= 0)
            {
                return false;
            }
            startCI = 0;
            startRI = 0;
            stopRI = _rows - 1;
            stopCI = _columns - 1;
            panel_drawzone.Refresh();
            if (this.SelectedRegionChanged != null)
            {
                RegionInfo r = new RegionInfo(startCI, stopCI, startRI, stopRI);
                SelectedRegionChanged(this, r);
            }
            return true;

        }
        /// <summary>
        /// 通过起始、终止行列位置选中区域
        /// </summary>
        /// <param name="startColumnIndex">起始列位置</param>
        /// <param name="stopColumnIndex">终止列位置</param>
        /// <param name="startRowIndex">起始行位置</param>
        /// <param name="stopRowIndex">终止行位置</param>
        public bool SetSelectedRegion(int startColumnIndex, int stopColumnIndex, int startRowIndex, int stopRowIndex)
        {
            // With no grid, _columns is 0 and the range checks below reject any index, so the call
            // returns false.
            if (_columns < 0 || _rows < 0)
            {
                return false;
            }
            if (startColumnIndex < 0 || startColumnIndex >= _columns)
            {
                return false;
            }
            if (stopColumnIndex < 0 || stopColumnIndex >= _columns)
            {
                return false;
            }
            if (startRowIndex < 0 || startRowIndex >= _rows)
            {
                return false;
            }
            if (stopRowIndex < 0 || stopRowIndex >= _rows)
            {
                return false;
            }
            // Reversed ranges are rejected rather than swapped. The single-select setting isn't
            // applied here.
            if (startColumnIndex > stopColumnIndex || startRowIndex > stopRowIndex)
            {
                return false;
            }

            startCI = startColumnIndex;
            stopCI = stopColumnIndex;
            startRI = startRowIndex;
            stopRI = stopRowIndex;
            panel_drawzone.Refresh();
            if (this.SelectedRegionChanged != null)
            {
                RegionInfo r = new RegionInfo(startCI, stopCI, startRI, stopRI);
                SelectedRegionChanged(this, r);
            }
            return true;
        }
        /// <summary>
        /// 清除选中区域
        /// </summary>
        public void ClearSelection()
        {
            // Raises SelectedRegionChanged with all -1 even when nothing was selected.
            startCI = -1;
            stopCI = -1;
            startRI = -1;
            stopRI = -1;
            panel_drawzone.Refresh();
            if (SelectedRegionChanged != null)
            {
                RegionInfo r = new RegionInfo(startCI, stopCI, startRI, stopRI);
                SelectedRegionChanged(this, r);
            }
        }
        #endregion

        #region 组件
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The drawing panel fills the control except for a 16 px strip on the
        /// right for the vertical bar and one at the bottom for the horizontal bar, and anchors
        /// keep this on resize. It also wires the panel's mouse, paint and size events to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel_drawzone = new CPanel();
            this.SuspendLayout();
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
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
            this.hScrollBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            this.panel_drawzone.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
    }
}
