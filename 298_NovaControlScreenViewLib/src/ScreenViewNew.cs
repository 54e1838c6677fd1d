/*
 * Implements a Windows Forms control that draws a scrollable grid with a fixed header row and
 * header column and shows values from a float[,] array in its cells. The user can select, resize
 * and move a rectangular block of cells with the mouse, and the selected values can be edited.
 * SetColumnAndRow must run first: it stores the counts plus one for the headers, works out the
 * content size and calls panel_drawzone_SizeChanged, which sets the scroll bars and the cell size.
 * The Paint handler then renders through DrawProc using the scroll offsets vpos and hpos.
 * MouseDown picks the drag mode, MouseMove updates the shared selection fields and auto-scrolls,
 * MouseUp ends the drag, and the header Click handler selects rows, columns or everything. Most
 * selection changes raise SelectedRegionChanged with grid indices, while AjustValue,
 * SetFinetuningvalues and SetValues map those to data indices by subtracting one and clamp the
 * results.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;
using Log = SyveTra.GigabitSystem.Log;

namespace Nova.Control.ScreenViewLib
{
    /// <summary>
    /// 屏幕绘制区域
    /// </summary>
    public class ScreenViewNew : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Prefixes for the hover tooltip built in panel_drawzone_MouseMove and
        /// panel_drawzone_MouseDown. They are public static, so one assignment changes the text for
        /// every instance of the control.
        /// </summary>
        public static string RowText = "行";
        public static string ColumnText = "列";

        #region 枚举

        /// <summary>
        /// Default cell size in pixels. These fields, like _ModuleGroupSize, are static, so setting
        /// ModuleWidth, ModuleHeight or ModuleGroupSize on one instance changes them for every
        /// ScreenViewNew. They give the cell size when the content overflows the panel, and they
        /// give the total content length.
        /// </summary>
        private static int _ModuleHeight = 20;
        private static int _ModuleWidth = 20;

        #region 事件

        /// <summary>
        /// 模块编组的大小
        /// </summary>
        private static System.Drawing.Size _ModuleGroupSize = new Size(4, 4);
        private Color _moduleGroupColor = Color.Red;

        /// <summary>
        /// Grid counts including the header. SetColumnAndRow stores the requested count plus one,
        /// so index 0 is the header row or column and data index d sits at grid index d + 1. Both
        /// are zero after Clear, which every mouse handler treats as having no grid.
        /// </summary>
        private int _rows; //布局行列数据
        private int _columns; //布局行列数据
        /// <summary>
        /// Current on-screen cell size. panel_drawzone_SizeChanged keeps it at the module size when
        /// the content overflows the panel, and otherwise stretches it to the panel size divided by
        /// the count. All hit tests and drawing divide by these fields, not by _ModuleWidth or
        /// _ModuleHeight.
        /// </summary>
        private float _width = _ModuleWidth; //单线素宽度
        private float _height = _ModuleHeight; //单元素高度
        private bool _isDrawModuleGroupLine;

        #endregion
        /// <summary>
        /// 选择行集变更事件
        /// </summary>

        public event SelectedRegionChangeHandle SelectedRegionChanged;

        #endregion

        #region 声明、实例化
        /// <summary>
        /// Also the colour that DrawProc and the unloaded Paint path clear to, so changing it
        /// repaints at once.
        /// </summary>
        public Color DrawRegionBackColor
        {
            get { return this.panel_drawzone.BackColor; }
            set
            {

                this.panel_drawzone.BackColor = value;
                this.panel_drawzone.Refresh();

            }
        }

        /// <summary>
        /// Total content size in pixels, computed as _columns * _ModuleWidth and _rows *
        /// _ModuleHeight. It is compared with the panel size to decide whether an axis scrolls or
        /// stretches.
        /// </summary>
        private int _hLength; //水平长度
        private int _vLength; //垂直长度
        //---------------------滚动条----------------
        private int panelH, panelW; //可见区域的宽，高
        /// <summary>
        /// Current scroll offsets in content pixels. They are added to mouse coordinates to get
        /// content positions and passed to DrawProc as the top-left of the visible window. They
        /// change only through the scroll handlers and panel_drawzone_SizeChanged.
        /// </summary>
        private int vpos, hpos;
        /// <summary>
        /// True only between SetColumnAndRow and the next Clear. It gates both the layout work in
        /// panel_drawzone_SizeChanged and the grid painting.
        /// </summary>
        private bool _isDraw; //本控件是否处于加载状态
        /// <summary>
        /// Drawing tools reused by every paint; the colour and font properties further down change
        /// them in place and repaint.
        /// </summary>
        private System.Drawing.Pen _pen = new System.Drawing.Pen(Color.Black); //原色
        private System.Drawing.Font _font = new System.Drawing.Font("宋体", 8); //绘制文件字体
        private System.Drawing.SolidBrush _brush = new System.Drawing.SolidBrush(Color.Blue);
        private System.Drawing.SolidBrush _selbrush = new System.Drawing.SolidBrush(Color.Yellow);
        private System.Drawing.SolidBrush _headbrush = new System.Drawing.SolidBrush(Color.Gray);
        private bool _isnum = true;
        /// <summary>
        /// Current selection in grid indices, header included, kept ordered so that start is never
        /// greater than stop. All four are -1 when nothing is selected, and IsSelected tests only
        /// stopCI.
        /// </summary>
        private int startCI = -1; //选中区域的起始列索引
        private int stopCI = -1; //选中区域的终止列索引
        private int startRI = -1; //选中区域的起始行索引
        private int stopRI = -1; //选中区域的终止行索引

        /// <summary>
        /// 绘制区域
        /// </summary>
        public ScreenViewNew()
        {
            this.InitializeComponent();
            // Cache the panel's starting size; panel_drawzone_SizeChanged keeps these values
            // current afterwards.
            this.panelH = this.panel_drawzone.Height;//可视区域高
            this.panelW = this.panel_drawzone.Width; //可视区域宽
            // Removing the handler before adding it has no effect on a fresh instance; the pair
            // leaves a single wheel subscription.
            this.MouseWheel -=new MouseEventHandler(DrawZoneMouseWheel);
            //滚轮事件
            this.MouseWheel += new MouseEventHandler(DrawZoneMouseWheel);//转轮鼠标事件

            //双缓冲
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // EnableNotifyMessage is the style that makes Windows Forms call the OnNotifyMessage
            // override below.
            SetStyle(ControlStyles.EnableNotifyMessage, true);

            Log.SystemLogCtrl.Debug("初始化绘制区大小:" + this.panelH.ToString() + "/" + this.panelW.ToString());


        }

        /// <summary>
        /// Anchor cell of a move-drag. MouseDown sets it when the press lands inside the selection.
        /// After each shift it advances to the current cell, so ChangeRectPosition moves the block
        /// only by the step since the last move. It is -1 when no move is in progress.
        /// </summary>
        private int _mStartCI = -1;
    
        private int _mStartRI = -1;

        /// <summary>
        /// Current cell of a move-drag, compared with the anchor in ChangeRectPosition to get the
        /// step.
        /// </summary>
        private int _mStopCI = -1;

        private int _mStopRI = -1;

        /// <summary>
        /// Rubber-band anchor and end, in grid indices. MouseDown sets the start and clears the
        /// stop; the Other case of MouseMove sets the stop and copies the ordered pair into the
        /// selection.
        /// </summary>
        private int _startColumnIndex = -1;

        private int _stopColumnIndex = -1;
    
        private int _startRowIndex = -1;

        private int _stopRowIndex = -1;

        #region 属性
        /// <summary>
        /// When false, MouseMove collapses any changed selection to its start cell, so dragging
        /// selects only one cell.
        /// </summary>
        private bool _isMultipleSelect = true;

        //---------------------事件响应----------------

        #endregion


        //---------------------处理函数----------------

        private void DrawZoneMouseWheel(object sender, MouseEventArgs e)
        {
            // A positive Delta scrolls the view up 20 pixels, clamped at 0; otherwise it scrolls
            // down 20, clamped so the window's bottom stays within Maximum. Example: Value 10 with
            // Delta 120 gives 0. With Maximum 1019, a panel height of 169 and Value 840, scrolling
            // down gives 850.
            if (e.Delta > 0)
            {
                //滚轮往上滚，滚动条往下滚                
                if (this.vScrollBar.Value >= 20)
                {
                    this.vScrollBar.Value = this.vScrollBar.Value - 20;
                }
                else
                {
                    this.vScrollBar.Value = 0;
                }               
            }
            else
            {
                //滚轮往下滚
                if (this.vScrollBar.Value + this.panel_drawzone.Height + 20 > this.vScrollBar.Maximum)
                {
                    //超出区域则
                    if (this.vScrollBar.Maximum - this.panel_drawzone.Height >= 0)
                    {
                        this.vScrollBar.Value = this.vScrollBar.Maximum - this.panel_drawzone.Height;
                    }
                    else
                    {
                        this.vScrollBar.Value = 0;
                    }    
                }
                else
                {
                    this.vScrollBar.Value = this.vScrollBar.Value + 20;
                }
            }
            // A null ScrollEventArgs takes the branch of vScrollBar_Scroll that reads the bar's
            // Value into vpos and repaints only if the value changed.
            this.vScrollBar_Scroll(this, null);
                
        }
        protected override void OnNotifyMessage(Message m)
        {
            //Filter out the WM_ERASEBKGND message
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }
        //滚动条事件-整个绘制区滚动
        private void ScreenView_Scroll(object sender, ScrollEventArgs e)
        {
        }

        //结束
        #region 其它
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The bar's own Scroll event, the mouse handlers and SetZoom pass arguments; the wheel
            // handler passes null. With arguments, vpos takes NewValue, and the panel repaints
            // only when sender is not null. This lets SetZoom move both bars and then repaint
            // once.
            if (e != null)
            {
                // ScrollEventArgs built with the two-argument constructor carry OldValue -1, so
                // internal calls pass this test whenever NewValue is not -1.
                if (e.OldValue != e.NewValue)
                {
                    vpos = e.NewValue;
                    if (sender != null)
                    {
                        this.panel_drawzone.Refresh();
                    }
                }

            }
            else if (vpos != vScrollBar.Value)
            {
                vpos = vScrollBar.Value;
                Log.SystemLogCtrl.Debug("垂直滚动位置：" + vpos.ToString());
                panel_drawzone.Refresh();
            }
        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Same rules as the vertical handler, but e must not be null here: hpos takes
            // NewValue, and the repaint is skipped for a null sender.
            if (e.OldValue != e.NewValue)
            {
                hpos = e.NewValue;
                if (sender != null)
                {
                    this.panel_drawzone.Refresh();
                }
            }
        }

        //绘制区重绘
        private void panel_drawzone_SizeChanged(object sender, System.EventArgs e)
        {
            // Also called with null arguments from SetColumnAndRow, ModuleWidth, ModuleHeight and
            // ModuleGroupSize to redo layout. It recaches the panel size. Then, for each axis, it
            // either enables scrolling when the content is longer than the panel, or stretches the
            // cells to fill the panel and pins the bar at 0.
            this.panelH = panel_drawzone.Height;
            this.panelW = panel_drawzone.Width;
            Log.SystemLogCtrl.Debug("更改后的绘制区大小:" + this.panel_drawzone.Width.ToString() + "/" + this.panel_drawzone.Height.ToString());

            if (this._isDraw)
            {
                //垂直滚动条
                if (this._vLength > this.panelH)
                {
                    // Overflow case: cells keep the module size, Maximum is the content length
                    // minus 1 and LargeChange is the panel height, so the highest Value the user
                    // can reach is content minus panel. Example: 51 grid rows at 20 px give 1020;
                    // with a 169 px panel, Maximum is 1019 and the top can reach 851.
                    this._height = _ModuleHeight;
                    this.vScrollBar.Maximum = this._vLength - 1;
                    this.vScrollBar.LargeChange = this.panelH;
                    this.vScrollBar.SmallChange = 20;
                    // After the panel grows, the old offset could leave blank space below the
                    // content, so it is pulled back to the last full window. Example: vpos 851
                    // with the panel grown to 200 becomes 1020 - 200 = 820.
                    if (this.vpos + this.panelH > this._vLength)
                    {
                        this.vScrollBar.Value = this._vLength - this.panelH;
                    }
                }
                else
                {
                    // Fit case: rows stretch to fill the panel. Example: 5 grid rows in a 169 px
                    // panel are 33.8 px each. Maximum is panelH - 1 with LargeChange panelH, so
                    // the thumb fills the bar and nothing scrolls.
                    this._height = panelH / (float)this._rows;
                    this.vScrollBar.LargeChange = this.panelH;
                    this.vScrollBar.Maximum = this.panelH - 1;
                    this.vScrollBar.SmallChange = 20;
                    this.vScrollBar.Value = 0;
                }
                // Copy back whatever Value the bar ended with, since it may have been clamped or
                // zeroed above.
                this.vpos = this.vScrollBar.Value;
                Log.SystemLogCtrl.Debug("垂直滚动条长：" + this.vScrollBar.Maximum.ToString());
                Log.SystemLogCtrl.Debug("垂直滚动位置：" + this.vScrollBar.Value.ToString());
                //水平滚动条
                if (this._hLength > this.panelW)
                {
                    this._width = _ModuleWidth;
                    this.hScrollBar.Maximum = this._hLength - 1;
                    this.hScrollBar.LargeChange = this.panelW;
                    this.hScrollBar.SmallChange = 35;
                    if (this.hpos + this.panelW > this._hLength)
                    {
                        this.hScrollBar.Value = this._hLength - this.panelW;
                    }
                }
                else
                {
                    this._width = panelW / (float)this._columns;
                    this.hScrollBar.LargeChange = this.panelW;
                    this.hScrollBar.Maximum = this.panelW - 1;
                    this.hScrollBar.SmallChange = 5;
                    this.hScrollBar.Value = 0;
                }
                this.hpos = this.hScrollBar.Value;
                Log.SystemLogCtrl.Debug("水平滚动条长：" + this.hScrollBar.Maximum.ToString());
                Log.SystemLogCtrl.Debug("水平滚动位置：" + this.hScrollBar.Value.ToString());

                // Repaint with the new cell size and offsets.
                this.panel_drawzone.Refresh();
            }
        }

        //绘制框绘制(华丽的函数)

        private void panel_drawzone_Paint(object sender, PaintEventArgs e)
        {
            // Before SetColumnAndRow, or after Clear, only the background is painted.
            if (this._isDraw)
            {
                // vpos and hpos give the content pixel at the panel's top-left corner; the panel
                // size is the area to cover.
                DrawProc(e.Graphics, this.vpos, this.hpos, this.panel_drawzone.Width, this.panel_drawzone.Height);
            }
            else
            {
                //未加载处理
                e.Graphics.Clear(this.panel_drawzone.BackColor);
            }
        }
        /// <summary>
        /// Which edge of the selection the pointer is on, as found by ChangeCursor. Other means
        /// inside, outside, or no selection at all. While dragging, Left and Right (or Top and
        /// Buttom) switch when one edge is pulled past the opposite edge.
        /// </summary>
        internal enum MousePos
        {
            Left,
            Right,
            Top,
            Buttom,
            Other
        }

        /// <summary>
        /// Edge chosen at MouseDown. It decides how MouseMove changes the selection for the rest of
        /// the drag, and MouseUp checks it.
        /// </summary>
        private MousePos pos;
        /// <summary>
        /// Last panel coordinates handled by MouseMove; a move event at the same point is ignored.
        /// </summary>
        private int _tmpX;
        private int _tmpY;
        /// <summary>
        /// Out target for the hover call to ChangeCursor in MouseMove. Using it keeps a hover from
        /// overwriting pos, which belongs to the drag started at MouseDown.
        /// </summary>
        private MousePos _tmpPos ;
        /// <summary>
        /// Panel coordinates of the last press recorded by MouseDown. MouseUp clears the selection
        /// when the release happens exactly at this point with pos Other, then moves it to
        /// -1000,-1000.
        /// </summary>
        private Point _clickPoint;
        #endregion

        private void panel_drawzone_MouseMove(object sender, MouseEventArgs e)
        {
            // Works in content coordinates, that is, the panel point plus the scroll offset. With
            // no button pressed it only updates the cursor. With the left button it edits the
            // selection according to pos: edge drags resize the block, and Other either moves the
            // whole selection or extends a rubber band. A change may auto-scroll near the panel
            // border, raises SelectedRegionChanged and repaints.
            int realX, realY;
            bool isSizeChanged = false;

            //根据偏移位置得绘制区实际点
            realX = e.X + this.hpos;
            realY = e.Y + this.vpos;

            if (e.Button == MouseButtons.None)
            {
                this.ChangeCursor(realX, realY, out this._tmpPos);
            }


            if (this._tmpX != e.X || this._tmpY != e.Y)
            {
                this._tmpX = e.X;
                this._tmpY = e.Y;
              
                // No grid yet, or the grid was cleared: clear the tooltip and stop.
                if (this._columns <= 0 || this._rows <= 0)
                {
                    this.toolTip.SetToolTip(this.panel_drawzone, "");
                    return;
                }
                // Cell under the pointer, in grid indices. Example: hpos 45, e.X 40 and a cell
                // width of 20 give realX 85 and column 4, which the tooltip shows as data column
                // 3.
                int columnNo = (int)(realX / this._width);
                int rowNo = (int)(realY / this._height);
                // Index 0 is the header row or column; hovering or dragging there shows no tooltip
                // and leaves the selection alone.
                if (columnNo - 1 < 0 || rowNo - 1 < 0)
                {
                    this.toolTip.SetToolTip(this.panel_drawzone, "");
                    return;
                }
                this.toolTip.SetToolTip(this.panel_drawzone, RowText + ":" + (rowNo - 1).ToString() + "\n" + ColumnText + ":" + (columnNo - 1).ToString());
                if (e.Button == MouseButtons.Left)
                {
                    // Left-button moves reported outside the panel bounds are ignored, so the
                    // selection only follows the pointer inside the visible area.
                    if (e.X < 0|| e.X >= this.panel_drawzone.Width || e.Y < 0 || e.Y >= this.panel_drawzone.Height)
                    {
                        return;
                    }
    
                    // Snapshot taken so the code after the switch can tell whether anything
                    // changed and how far the stop corner moved.
                    int oldStartCI = this.startCI;
                    int oldStopCI = this.stopCI;
                    int oldStartRI = this.startRI;
                    int oldStopRI = this.stopRI;




                    switch (this.pos)
                    {
                        // Dragging the left edge. If it is pulled past the right edge, the old
                        // right column becomes the start and the pointer column the stop, and the
                        // drag continues as a Right drag. Otherwise the start follows the pointer,
                        // and offset holds the column step, which is negative when moving left.
                        case MousePos.Left:                          
                            isSizeChanged = true;
                            if (this.startCI != columnNo)
                            {
                                int offset = 0; //偏移量
                                if (this.stopCI < columnNo)
                                {
                                    this.startCI = this.stopCI;
                                    this.stopCI = columnNo;
                                    this.pos = MousePos.Right;
                                }
                                else
                                {
                                    offset = columnNo - this.startCI;
                                    this.startCI = columnNo;
                                }

                                //考虑滚动
                                if (e.X < 50 || this.panel_drawzone.Width - e.X < 50)
                                {
                                    //容错设计
                                    if (this.hScrollBar.Value - offset * _ModuleWidth*-1 > 0)
                                    {
                                        // Value - offset*_ModuleWidth*-1 equals Value +
                                        // offset*_ModuleWidth, so inside the 50 px border band the
                                        // view scrolls by the column step in module pixels.
                                        // Example: Value 100, offset -1 and width 20 give 80. A
                                        // result of 0 or less pins the bar at 0. After a swap,
                                        // offset is 0, so the bar keeps its value.
                                        this.hScrollBar.Value = this.hScrollBar.Value - offset*_ModuleWidth*-1;

                                        ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.hScrollBar.Value);
                                        // Passing the bar as sender makes the handler repaint with
                                        // the new hpos.
                                        this.hScrollBar_Scroll(this.hScrollBar, se);
                                    }
                                    else
                                    {
                                        this.hScrollBar.Value = 0;
                                        ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.hScrollBar.Value);
                                        this.hScrollBar_Scroll(this.hScrollBar, se);
                                    }
                                }


                            }
                            break;
                        // The right edge mirrors the left: pulling it past the start swaps the
                        // ends and continues as a Left drag. Otherwise offset is the step of the
                        // stop column.
                        case MousePos.Right:
                            isSizeChanged = true;
                            if (this.stopCI != columnNo)
                            {
                                int offset = 0; //偏移量
                                if (this.startCI > columnNo)
                                {
                                    this.stopCI = this.startCI;
                                    this.startCI = columnNo;
                                    this.pos = MousePos.Left;
                                }
                                else
                                {
                                    offset = columnNo - this.stopCI;
                                    this.stopCI = columnNo;
                                }

                                //考虑滚动
                                if (e.X < 50 || this.panel_drawzone.Width - e.X < 50)
                                {
                                    // Scroll forward only while the target stays below Maximum
                                    // minus the panel width and is not negative; otherwise jump to
                                    // max(0, Maximum - width - 1). Example: Maximum 659, width
                                    // 252, Value 390 and offset 1 at 20 px give 410. That is not
                                    // below 407, so the bar goes to 406.
                                    int tempHValue = (this.hScrollBar.Value + offset * _ModuleWidth);
                                    if (this.hScrollBar.Maximum - this.panel_drawzone.Width > tempHValue)
                                    {
                                        if (tempHValue >= 0)
                                        {
                                            this.hScrollBar.Value = this.hScrollBar.Value + offset * _ModuleWidth;

                                            ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.hScrollBar.Value);
                                            this.hScrollBar_Scroll(this.hScrollBar, se);
                                        }
                                    }
                                    else
                                    {
                                        this.hScrollBar.Value = Math.Max(0, this.hScrollBar.Maximum - this.panel_drawzone.Width - 1);
                                        ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.hScrollBar.Value);
                                        this.hScrollBar_Scroll(this.hScrollBar, se);

                                    }
                                    
                                }


                            }
                            break;
                        // The top and bottom edges follow the same rules as Left and Right,
                        // applied to rows, and scroll the vertical bar by _ModuleHeight per row
                        // step.
                        case MousePos.Top:
                            isSizeChanged = true;
                            if (this.startRI != rowNo)
                            {
                                int offset = 0; //偏移量
                                if (this.stopRI < rowNo)
                                {
                                    this.startRI = this.stopRI;
                                    this.stopRI = rowNo;
                                    this.pos = MousePos.Buttom;
                                }
                                else
                                {
                                    offset = rowNo - this.startRI;
                                    this.startRI = rowNo;
                                }

                                //考虑滚动
                                if (e.Y < 50 || this.panel_drawzone.Height - e.Y < 50)
                                {

                                    //容错设计

                                    if (this.vScrollBar.Value - offset * _ModuleHeight*-1 > 0)
                                    {
                                        this.vScrollBar.Value = this.vScrollBar.Value - offset * _ModuleHeight * -1;

                                        ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.vScrollBar.Value);
                                        this.vScrollBar_Scroll(this.vScrollBar, se);
                                    }
                                    else
                                    {
                                        //会发生滚动条值比实际范围小的情况出现
                                        this.vScrollBar.Value = 0;
                                        ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.vScrollBar.Value);
                                        this.vScrollBar_Scroll(this.vScrollBar, se);
                                    }

                                }


                            }
                            break;
                        case MousePos.Buttom:
                            isSizeChanged = true;
                            if (this.stopRI != rowNo)
                            {
                                int offset = 0; //偏移量
                                if (this.startRI > rowNo)
                                {
                                    this.stopRI = this.startRI;
                                    this.startRI = rowNo;
                                    this.pos = MousePos.Top;
                                }
                                else
                                {
                                    offset = rowNo - this.stopRI;
                                    this.stopRI = rowNo;
                                }

                                //考虑滚动
                                if (e.Y < 50 || this.panel_drawzone.Height - e.Y < 50)
                                {
                                    //容错设计
                                    int tempVValue = this.vScrollBar.Value + offset * _ModuleHeight;
                                    if (this.vScrollBar.Maximum - this.panel_drawzone.Height > tempVValue)
                                    {
                                        if (tempVValue >= 0)
                                        {
                                            this.vScrollBar.Value = this.vScrollBar.Value + offset * _ModuleHeight;

                                            ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.vScrollBar.Value);
                                            this.vScrollBar_Scroll(this.vScrollBar, se);
                                        }
                                    }
                                    else
                                    {
                                        //会发生滚动条值比实际范围小的情况出现
                                        this.vScrollBar.Value = Math.Max(0, this.vScrollBar.Maximum - this.panel_drawzone.Height - 1);
                                        ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.vScrollBar.Value);
                                        this.vScrollBar_Scroll(this.vScrollBar, se);
                                    }


                                }

                            }
                            break;
                        // Not on an edge. If MouseDown started a move-drag, each new cell shifts
                        // the selection by the step from the anchor and the anchor follows; for
                        // example, moving from (5,3) to (7,3) shifts the block two columns right.
                        // Otherwise this is a rubber band between the MouseDown cell and the
                        // current cell.
                        case MousePos.Other:
                      
                            if (this._mStartCI >= 0 || this._mStartRI >= 0)
                            {
                                // Shifting only when the cell changes keeps moves within one cell
                                // from applying the same step again.
                                if (columnNo != this._mStartCI || rowNo != this._mStartRI)
                                {
                                    this._mStopCI = columnNo;
                                    this._mStopRI = rowNo;
                                    this.ChangeRectPosition();
                                    this._mStartCI = columnNo;
                                    this._mStartRI = rowNo;
                                }


                            }

                            else
                            {
                                this._stopColumnIndex = columnNo;
                                this._stopRowIndex = rowNo;

                                // Order the pair so that startCI is not greater than stopCI
                                // whichever way the drag goes; for example, start 6 with the
                                // pointer at 3 gives 3..6.
                                if (this._startColumnIndex < this._stopColumnIndex)
                                {
                                    this.startCI = this._startColumnIndex;
                                    this.stopCI = this._stopColumnIndex;
                                }
                                else
                                {
                                    this.startCI = this._stopColumnIndex;
                                    this.stopCI = this._startColumnIndex;
                                }

                                if (this._startRowIndex < this._stopRowIndex)
                                {
                                    this.startRI = this._startRowIndex;
                                    this.stopRI = this._stopRowIndex;
                                }
                                else
                                {
                                    this.startRI = this._stopRowIndex;
                                    this.stopRI = this._startRowIndex;
                                }
                            }

                            break;
                        default:
                            break;
                    }
                    {
                        // Everything below runs only when the drag actually changed the selection.
                        if (oldStartCI != this.startCI || oldStartRI != this.startRI || oldStopCI != this.stopCI || oldStopRI != this.stopRI)
                        {
                            // Single-select mode keeps only the start cell.
                            if (!this._isMultipleSelect)
                            {
                                this.stopCI = this.startCI;
                                this.stopRI = this.startRI;
                            }
                            //考虑控制之外的处理
                            if (e.Y < 50 || this.panel_drawzone.Height - e.Y < 50 || e.X < 50 || this.panel_drawzone.Width - e.X < 50)
                            {
                                // Edge resizes already scrolled inside the switch. For move and
                                // rubber-band drags near any border, both bars scroll by how far
                                // the stop corner moved, in module pixels, clamped to the bar's
                                // Minimum and Maximum. Example: stop column 8 to 9, Value 200 and
                                // 20 px modules give 220.
                                if (!isSizeChanged)
                                {
                                    int columnOffset = this.stopCI - oldStopCI;
                                    int rowOffset = this.stopRI - oldStopRI;

                                    if (columnOffset >= 0)
                                    {
                                        if (this.hScrollBar.Value + columnOffset * _ModuleWidth > this.hScrollBar.Maximum)
                                        {
                                            this.hScrollBar.Value = this.hScrollBar.Maximum;
                                        }
                                        else
                                        {
                                            this.hScrollBar.Value = this.hScrollBar.Value + columnOffset * _ModuleWidth;
                                        }
                                        ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.hScrollBar.Value);
                                        this.hScrollBar_Scroll(this.hScrollBar, se);
                                    }
                                    else
                                    {
                                        columnOffset = -1 * columnOffset;
                                        if (this.hScrollBar.Value - columnOffset * _ModuleWidth < 0)
                                        {
                                            this.hScrollBar.Value = this.hScrollBar.Minimum;

                                        }
                                        else
                                        {
                                            this.hScrollBar.Value = this.hScrollBar.Value - columnOffset * _ModuleWidth;
                                        }
                                        ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.hScrollBar.Value);
                                        this.hScrollBar_Scroll(this.hScrollBar, se);

                                    }
                                    if (rowOffset >= 0)
                                    {
                                        if (this.vScrollBar.Value + rowOffset * _ModuleHeight > this.vScrollBar.Maximum)
                                        {
                                            this.vScrollBar.Value = this.vScrollBar.Maximum;
                                        }
                                        else
                                        {
                                            this.vScrollBar.Value = this.vScrollBar.Value + rowOffset * _ModuleHeight;
                                        }
                                        ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.vScrollBar.Value);
                                        this.vScrollBar_Scroll(this.vScrollBar, se);
                                    }
                                    else
                                    {
                                        rowOffset = -1 * rowOffset;
                                        if (this.vScrollBar.Value - rowOffset * _ModuleHeight < 0)
                                        {
                                            this.vScrollBar.Value = this.vScrollBar.Minimum;

                                        }
                                        else
                                        {
                                            this.vScrollBar.Value = this.vScrollBar.Value - rowOffset * _ModuleHeight;
                                        }
                                        ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.vScrollBar.Value);
                                        this.vScrollBar_Scroll(this.vScrollBar, se);

                                    }
                                }

                            }

                           
                            // The event carries grid indices with the header included, not
                            // data-array indices.
                            RegionInfo selectedInfo = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
                       

                            if (this.SelectedRegionChanged != null)
                            {
                                this.SelectedRegionChanged(this, selectedInfo); //触发区域选择改变的动作
                            }
                        }

                    }
                    // Repaint on every left-button move that passed the checks above, whether or
                    // not the selection changed.
                    this.panel_drawzone.Refresh();
                }
            }
        }

        /// <summary>
        /// Starts a left-button interaction. A press on a selection edge only records the point and
        /// leaves pos set for the resize in MouseMove. Otherwise pos is Other. With no selection,
        /// the pressed cell is selected at once and the event is raised. With a selection, a press
        /// inside it starts a move-drag. On both non-edge paths the rubber-band anchor is set. The
        /// right button clears the selection.
        /// </summary>
        private void panel_drawzone_MouseDown(object sender, MouseEventArgs e)
        {
            if (this._columns <= 0 || this._rows <= 0) return;
            if (e.Button == MouseButtons.Left)
            {
                int realX = e.X + this.hpos;
                int realY = e.Y + this.vpos;
                int columnNo = (int)(realX / this._width);
                int rowNo = (int)(realY / this._height);

                // Presses in the header row or column return here; panel_drawzone_Click handles
                // those.
                if (columnNo - 1 < 0 || rowNo - 1 < 0)
                {
                    this.toolTip.SetToolTip(this.panel_drawzone, "");
                    return;
                }
                this.toolTip.SetToolTip(this.panel_drawzone, RowText + ":" + (rowNo - 1).ToString() + "\n" + ColumnText + ":" + (columnNo - 1).ToString());
                // ChangeCursor writes pos directly, so this press decides the mode for the whole
                // drag.
                if (!this.ChangeCursor(realX, realY, out this.pos) /*鼠标是否处于边沿*/)
                {
                    // The click point is not recorded on this path, so releasing at the same spot
                    // keeps the new single-cell selection; a second plain click there clears it.
                    if (this.startCI < 0)
                    {
                        //没有选中前的起始点选中
                        this.startCI = columnNo;
                        this.stopCI = columnNo;
                        this.startRI = rowNo;
                        this.stopRI = rowNo;
           

                        if (this.SelectedRegionChanged != null)
                        {
                            RegionInfo selectedInfo = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
                     

                            this.SelectedRegionChanged(this, selectedInfo); //触发区域选择改变的动作

                        }
                    }
                    else
                    {
                        // A press inside the selection remembers the cell as the move anchor and
                        // shows the move cursor. Outside the selection there is no move-drag, and
                        // MouseMove rubber-bands from this cell instead.
                        if (columnNo >= this.startCI && columnNo <= this.stopCI && rowNo >= this.startRI && rowNo <= this.stopRI)
                        {
                            this._mStartCI = columnNo;
                            this._mStartRI = rowNo;
                            Cursor.Current = Cursors.SizeAll;
                        }
                        else
                        {
                            this._mStartCI = -1;
                            this._mStartRI = -1;
                        }

                        this._clickPoint.X = e.X;
                        this._clickPoint.Y = e.Y;
                    }
                    // Rubber-band start; MouseMove fills in the stop.
                    this._startColumnIndex = columnNo;
                    this._startRowIndex = rowNo;
                    this._stopColumnIndex = -1;
                    this._stopRowIndex = -1;
                }
                else
                {
                    //记录下来
                    this._clickPoint.X = e.X;
                    this._clickPoint.Y = e.Y;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.ClearSelection();
            }
            this.panel_drawzone.Focus();
        }

        /// <summary>
        /// Ends a drag: it clears the move anchor, clears the selection if the release is exactly
        /// at the recorded press point with pos Other, and repaints.
        /// </summary>
        private void panel_drawzone_MouseUp(object sender, MouseEventArgs e)
        {
            if (this._columns <= 0 || this._rows <= 0)
            {
                return;
            }
            bool isPreventClick = false;
            // Left releases in the header row right of the corner cell, or in the header column
            // below it, are tested in panel coordinates, where the headers are always drawn.
            // Windows Forms raises Click before MouseUp, so the row or column selection made by
            // panel_drawzone_Click is kept and only repainted here.
            if ((e.X > this._width && e.Y <= this._height) && e.Button == MouseButtons.Left)
            {
                isPreventClick = true;

            }
            else if ((e.X <= this._width && e.Y > this._height) && e.Button == MouseButtons.Left)
            {
                isPreventClick = true;
            }
            if (isPreventClick)
            {
                this.panel_drawzone.Refresh();
                return;
            }

            this._mStartCI = -1;
            this._mStartRI = -1;

            this._mStopCI = -1;
            this._mStopRI = -1;
            //接触某些干扰
            if (this._clickPoint.X == e.X && this._clickPoint.Y == e.Y && this.pos == MousePos.Other)
            {
                // A press and release at the same panel point with no edge drag turns the
                // selection off, even if the press was inside it.
                this.startCI = -1;
                this.stopCI = -1;
                this.startRI = -1;
                this.stopRI = -1;
                // After the clear, later releases are compared against -1000,-1000 until MouseDown
                // records a new press.
                this._clickPoint.X = -1000;
                this._clickPoint.Y = -1000;

                if (this.SelectedRegionChanged != null)
                {
                    RegionInfo selectedInfo = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
                 

                    this.SelectedRegionChanged(this, selectedInfo); //触发区域选择改变的动作
                }
            }

            this.panel_drawzone.Refresh();

        }

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="vPos">垂直向量</param>
        /// <param name="hPos">水平向量</param>
        /// <param name="bufwidth">画布宽</param>
        /// <param name="bufheight">画布高</param>

        private void DrawProc(Graphics g, int vPos, int hPos, int bufwidth, int bufheight)
        {
            //绘制区顶点 hPos vPos
            //绘制区右下角 hPos+bufwidth vPos+bufheight
            //通过计算确定需绘制多少列多少行，及区域垂直线条和水平线条                        
            //其他顶点欠理想情况下计算横线和竖线条数，显示图元
            g.SmoothingMode = SmoothingMode.HighSpeed;

            g.PixelOffsetMode = PixelOffsetMode.HighSpeed;

            // Paints the whole visible window on each call. The order is: selection fill, grid
            // lines with the header row and column, row and column numbers, cell values, then the
            // optional group lines. The header row and column stay fixed at the panel's top and
            // left while the content scrolls under them.
            g.Clear(this.panel_drawzone.BackColor);

            //计算可见的行数和列数

            int columns = (int)(bufwidth / (double)this._width);
            // Number of whole cells that fit in the panel on each axis; these bound the loops
            // below.
            int rows = (int)(bufheight / (double)this._height);



            //绘制的起始偏移
            float columnOffset = _width - (hPos % this._width);
            // Panel coordinate of the first grid line after the partly hidden top-left cell.
            // Example: width 20 and hPos 45 give 45 % 20 = 5, so lines sit at 15, 35, 55 and so
            // on. When hPos is a multiple of 20, the offset is a full 20.
            float rowOffset = _height - (vPos % this._height);


            //根据偏移量调整列数

            if (bufwidth - _width * (columns - 1) + columnOffset > this._width)
            {
                // Adds one loop pass when the width left over beyond columns - 1 cells, plus the
                // offset, is more than one cell, so a partly visible last column still gets its
                // line and values.
                columns++;
            }

            int colIndex = (int)(hPos / this._width);
            // First content cell index in view; with hPos 45 and width 20 it is 2.
            int rowIndex = (int)(vPos / this._height);

            //采用绘制矩形方式填充选中行
            if (this.stopCI >= 0)
            {
                // Selection rectangle in panel coordinates: grid index, minus the first visible
                // index, minus one, times the cell size, plus the offset. Example: startCI 4,
                // colIndex 2, width 20 and offset 15 give x 35, which is the cell spanning content
                // pixels 80..100.
                float x = (startCI - colIndex - 1) * this._width + columnOffset;
                float y = (startRI - rowIndex - 1) * this._height + rowOffset;
                float width = (stopCI - startCI + 1) * this._width;
                float height = (stopRI - startRI + 1) * this._height;
                // Trim the part that would lie under the header column or header row, so the fill
                // starts at the header's edge and its size shrinks by the trimmed amount.
                if (x < this._width)
                {
                    width = width - (this._width - x);
                    x = this._width;
                }
                if (y < this._height)
                {
                    height = height - (this._height - y);
                    y = this._height;
                }
                g.FillRectangle(this._selbrush, x, y, width, height);
               
            }

            for (int i1 = 0; i1 < rows; i1++)
            {
                // The first pass draws the header row band and header column band; they come after
                // the selection fill, so the fill never shows through the headers.
                if (i1 < 1)
                {
                    g.DrawLine(this._pen, 0, this._height, bufwidth, this._height);
                    g.FillRectangle(this._headbrush, 0, 0, bufwidth, this._height);

                    g.FillRectangle(this._headbrush, 0, this._height + 1, this._width, bufheight);
                }
                else
                {
                    g.DrawLine(this._pen, 0, (float)(this._height * i1+ rowOffset), bufwidth, (float)(this._height * i1 + rowOffset));
                }
                if (this._isnum)
                {
                    // Labels are drawn only when they land below the header row. Row label
                    // rowIndex + i1 is the data index of the row whose top line is at height*i1 +
                    // rowOffset, which matches the rowNo - 1 shown in the tooltip.
                    if (this._height * i1 + rowOffset + 5 > this._height)
                    {
                        g.DrawString((rowIndex + i1).ToString(), this._font, this._brush, 5, this._height * i1 + rowOffset + 5);
                    }
                }
                for (int i2 = 0; i2 < columns; i2++)
                {


                    if (i2 < 1)
                    {
                        g.DrawLine(this._pen, this._width, 0, this._width, bufheight);
                    }
                    else
                    {
                        g.DrawLine(this._pen, this._width * i2 + columnOffset, 0, this._width * i2 + columnOffset, bufheight);
                    }
                    if (this._isnum)
                    {
                        // Column labels go in the header row only (i1 = 0) and only to the right
                        // of the header column. Label colIndex + i2 is a data index; for example,
                        // hPos 45 puts label 3 at x 40, over the cell of grid column 4.
                        if (i1 < 1 && (this._width * i2 + columnOffset + 5 > this._width))
                        {
                            g.DrawString((colIndex + i2).ToString(), this._font, this._brush, this._width * i2 + columnOffset + 5, 5);
                        }
                    }
                    if (this._dataSouce != null)
                    {
                        // A value is drawn only when the array has that row and column. The cell
                        // [rowIndex + i1, colIndex + i2] uses the same offsets as the labels, and
                        // the same greater-than-_width and greater-than-_height tests keep values
                        // out of the headers.
                        if (this._dataSouce.GetLength(0) >= (rowIndex + i1 + 1)
                            && this._dataSouce.GetLength(1) >= (colIndex + i2 + 1))
                        {
                            if (this._height * i1 + rowOffset + 5 > this._height)
                            {
                                if (this._width * i2 + columnOffset + 5 > this._width)
                                {
                                    // SuperOne prints whole numbers with "#0"; otherwise three
                                    // decimals are shown.
                                    if (SuperOne)
                                    {
                                        g.DrawString(this._dataSouce[rowIndex + i1, colIndex + i2].ToString("#0"), this._font, this._brush, this._width * i2 + columnOffset, this._height * i1 + rowOffset + 5);
                                    }
                                    else
                                    {
                                        g.DrawString(this._dataSouce[rowIndex + i1, colIndex + i2].ToString("#0.000"), this._font, this._brush, this._width * i2 + columnOffset, this._height * i1 + rowOffset + 5);
                                    }
                                    
                                }

                            }
                        }
                    }
                }
            }

            //绘制模块边界
            if (this._isDrawModuleGroupLine)
            {
                // Group lines fall every ModuleGroupSize cells, using the same offset formula at
                // group scale. The counts are rounded up, so a partial group at the right or
                // bottom edge still gets its line.
                float groupWidth = this._width * this.ModuleGroupSize.Width;
                float groupHeight = this._height * this.ModuleGroupSize.Height;
                int groupColumns = (int)(bufwidth / (double)groupWidth);

                int groupRows = (int)(bufheight / (double)groupHeight);
                if ((int)(bufwidth % (double)groupWidth) != 0)
                {
                    groupColumns++;
                }

                if ((int)(bufheight % (double)groupHeight) != 0)
                {
                    groupRows++;
                }

                float g1ColumnOffset = groupWidth - hPos % groupWidth;
                float g1RowOffset = groupHeight - vPos % groupHeight;
                // The pen is created and disposed on each paint, so a changed ModuleGroupColor
                // takes effect on the next repaint.
                Pen g1Pen = new Pen(this.ModuleGroupColor); //画笔

                for (int i1 = 0; i1 < groupColumns; i1++)
                {
                    g.DrawLine(g1Pen, groupWidth * i1 + g1ColumnOffset, 0, groupWidth * i1 + g1ColumnOffset, bufheight);
                }

                for (int i1 = 0; i1 < groupRows; i1++)
                {
                    g.DrawLine(g1Pen, 0, groupHeight * i1 + g1RowOffset, bufwidth, groupHeight * i1 + g1RowOffset);
                }
                g1Pen.Dispose();
            }

        }
        /// <summary>
        /// Hit-tests a content point against the selection border with a tolerance of one pixel on
        /// each side, sets the matching resize cursor, and returns true with the edge in pos. Left
        /// is checked before Right, and both before Top and Buttom. It returns false with Other
        /// when there is no grid, no selection, or the point is off the border. Example: columns
        /// 2..4 at 20 px give left 40 and right 100, so x 39..41 counts as Left.
        /// </summary>
        private bool ChangeCursor(int x, int y, out MousePos pos)
        {
            pos = MousePos.Other;
            if (this._columns <= 0)
            {
                return false;
            }
            if (this.startCI >= 0)
            {
                // Adding 0.5 before the int cast rounds the float edges to the nearest pixel.
                int left = (int)(this.startCI * this._width + 0.5);
                int right = (int)((this.stopCI + 1) * this._width + 0.5);
                int top = (int)(this.startRI * this._height + 0.5);
                int buttom = (int)((this.stopRI + 1) * this._height + 0.5);

                if (x < left - 1 || x > right + 1 || y < top - 1 || y > buttom + 1)
                {
                    return false;
                }
                if (x >= left - 1 && x <= left + 1)
                {
                    pos = MousePos.Left;
                    Cursor.Current = Cursors.SizeWE;
                    return true;
                }
                else if (x >= right - 1 && x <= right + 1)
                {
                    pos = MousePos.Right;
                    Cursor.Current = Cursors.SizeWE;
                    return true;
                }
                else if (y >= top - 1 && y <= top + 1)
                {
                    pos = MousePos.Top;
                    Cursor.Current = Cursors.SizeNS;
                    return true;
                }
                else if (y >= buttom - 1 && y <= buttom + 1)
                {
                    pos = MousePos.Buttom;
                    Cursor.Current = Cursors.SizeNS;
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Moves the selection by the cell step from _mStartCI/_mStartRI to _mStopCI/_mStopRI while
        /// keeping its size. It clamps so the selection stays within grid indices 0.._columns - 1
        /// and 0.._rows - 1; the lower clamp allows the header index 0. Example: columns 3..5 in 10
        /// grid columns moved by +6 would end at 11, so the selection becomes 7..9.
        /// </summary>
        private void ChangeRectPosition()
        {
            //处理单模块模式下，移动范围出错的情况解决
            int offsetColumn = 0;

            int offsetRow = 0;
            //计算列偏移量和行偏移量
            //列位置改变
            if (this._mStopCI <= this._mStartCI)
            {
                offsetColumn = this._mStartCI - this._mStopCI;
                if (this.startCI - offsetColumn < 0)//起始值小于0
                {
                    // Clamped on the left: the block is shifted so startCI lands on 0 while the
                    // span stays the same.
                    this.stopCI = this.stopCI - this.startCI;
                    this.startCI = 0;

                }
                else
                {
                    this.startCI = this.startCI - offsetColumn;
                    this.stopCI = this.stopCI - offsetColumn;
                }
            }
            else
            {
                offsetColumn = this._mStopCI - this._mStartCI;
                if (this.stopCI + offsetColumn >= this._columns)
                {
                    this.startCI = this._columns - 1 - (this.stopCI - this.startCI);
                    this.stopCI = this._columns - 1;
                }
                else
                {
                    this.startCI = this.startCI + offsetColumn;
                    this.stopCI = this.stopCI + offsetColumn;
                }
            }

            //行位置改变
            if (this._mStopRI >= this._mStartRI)
            {
                // Rows follow the same rules; here the equal case goes through the downward branch
                // with a step of 0.
                offsetRow = this._mStopRI - this._mStartRI;
                if (this.stopRI + offsetRow >= this._rows)
                {
                    this.startRI = this._rows - 1 - (this.stopRI - this.startRI);
                    this.stopRI = this._rows - 1;

                }
                else
                {
                    this.startRI = this.startRI + offsetRow;
                    this.stopRI = this.stopRI + offsetRow;
                }
            }
            else
            {
                offsetRow = this._mStartRI - this._mStopRI;
                if (this.startRI - offsetRow < 0)
                {
                    this.stopRI = this.stopRI - this.startRI;
                    this.startRI = 0;
                }
                else
                {
                    this.startRI = this.startRI - offsetRow;
                    this.stopRI = this.stopRI - offsetRow;
                }
            }

        }

        /// <summary>
        /// Cell values indexed as [data row, data column]; data index d corresponds to grid index d
        /// + 1. While it is null, no values are drawn and every edit method returns false.
        /// </summary>
        private float[,] _dataSouce;



        /// <summary>
        /// 选择模式（超级模式或者普通模式）
        /// </summary>
        public bool SuperOne
        {
            get { return this._superone; }
            set { this._superone = value; }
        }

        /// <summary>
        /// In SuperOne mode, values print as integers, and AjustValue and SetFinetuningvalues clamp
        /// to _limitval; otherwise they clamp to 0..1. SetValues clamps to 0..1 in both modes.
        /// </summary>
        private bool _superone;

        /// <summary>
        /// 最大值（当超级模式时采用）
        /// </summary>
        public float Limitval
        {
            get { return this._limitval; }
            set { this._limitval = value; }
        }

        private float _limitval;

        /// <summary>
        /// 参数增减处理
        /// </summary>
        /// <param name="param">增减参数</param>
        /// <param name="oper">运算符</param>
        /// <returns>操作是否成功</returns>
        public bool AjustValue(float param, Operator oper)
        {
            //排除非选择范围下的操作
            if ((this.startCI + this.stopCI + this.startRI + this.stopRI) <= 0)
            {
                // With no selection all four indices are -1 and the sum is -4; a selection of only
                // grid cell 0,0 also sums to 0 and is rejected.
                return false;
            }

            if (this._dataSouce == null)
            {
                return false;
            }

            int colindex = 0;
            int colindex1 = 0;

            int rowindex = 0;
            int rowindex1 = 0;

            // Grid indices become data indices by subtracting one for the header, floored at 0, so
            // a select-all that starts at grid 0 starts at data 0. Example: grid columns 3..5 edit
            // data columns 2..4.
            colindex = (this.startCI - 1 < 0) ? 0 : (this.startCI - 1);
            colindex1 = (this.stopCI - 1 < 0) ? 0 : (this.stopCI - 1);

            rowindex = (this.startRI - 1 < 0) ? 0 : (this.startRI - 1);
            rowindex1 = (this.stopRI - 1 < 0) ? 0 : (this.stopRI - 1);



            for (int i = rowindex; i <= rowindex1; i++)
            {
                for (int j = colindex; j <= colindex1; j++)
                {
                    switch (oper)
                    {
                        case Operator.Add:
                            this._dataSouce[i, j] += param;
                            break;
                        case Operator.Substract:
                            this._dataSouce[i, j] -= param;
                            break;
                        case Operator.Muliply:
                            this._dataSouce[i, j] *= param;
                            break;
                    }
                    // After the operation, each selected value is clamped to the range 0 to limit.
                    // An operator not matched above leaves the value unchanged but still clamps
                    // it. Example: 0.9 with Add 0.3 and SuperOne off gives 1.2, which is stored as
                    // 1.
                    float limit = SuperOne ? this._limitval : 1.0f;

                    this._dataSouce[i, j] = (this._dataSouce[i, j] < 0) ? 0 : this._dataSouce[i, j];
                    this._dataSouce[i, j] = (this._dataSouce[i, j] > limit) ? limit : this._dataSouce[i, j];
                }
            }

            this.panel_drawzone.Refresh();
            return true;
        }

        /// <summary>
        /// 微调设置
        /// </summary>
        /// <param name="value">微调量</param>
        /// <param name="I">微调值</param>
        /// <returns></returns>
        public bool SetFinetuningvalues(string value, int I)
        {

            if (this._dataSouce == null)
            {
                return false;
            }
            float val1 = 0;
            bool check = false;
            // Maps the step name to an amount. Decimal strings parse as themselves, the two
            // fraction names use the fixed decimals written below, and the percentage names set
            // check for a relative change. Any other string leaves val1 at 0.
            switch (value)
            {
                case "0.005":
                case "0.01":
                case "0.02":

                    val1 = float.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case "1/63":
                    val1 = float.Parse("0.016", CultureInfo.InvariantCulture);
                    break;
                
                case "1/225":
                    val1 = float.Parse("0.004", CultureInfo.InvariantCulture);
                    break;
                case "1%":
                    val1 = 0.01f;
                    check = true;
                    break;
                case "2%":
                    val1 = 0.02f;
                    check = true;
                    break;
                case "5%":
                    val1 = 0.05f;
                    check = true;
                    break;


            }
           

            //排除非选择范围下的操作
            if ((this.startCI + this.stopCI + this.startRI + this.stopRI) <= 0)
            {
                return false;
            }


            int colindex = 0;
            int colindex1 = 0;

            int rowindex = 0;
            int rowindex1 = 0;

            colindex = (this.startCI - 1 < 0) ? 0 : (this.startCI - 1);
            colindex1 = (this.stopCI - 1 < 0) ? 0 : (this.stopCI - 1);

            rowindex = (this.startRI - 1 < 0) ? 0 : (this.startRI - 1);
            rowindex1 = (this.stopRI - 1 < 0) ? 0 : (this.stopRI - 1);



            for (int i = rowindex; i <= rowindex1; i++)
            {
                for (int j = colindex; j <= colindex1; j++)
                {

                    if (_superone)
                    {
                        this._dataSouce[i, j] += I ;

                        this._dataSouce[i, j] = (this._dataSouce[i, j] < 0) ? 0 : this._dataSouce[i, j];
                        this._dataSouce[i, j] = (this._dataSouce[i, j] > _limitval) ? _limitval : this._dataSouce[i, j];

                    }
                    else
                    {
                        // A relative step scales by the cell's own value: 0.5 with "2%" and I = -1
                        // gives 0.5 - 0.5*0.02 = 0.49. An absolute step adds val1 * I: "0.01" with
                        // I = 3 adds 0.03. Either result is then clamped to 0..1.
                        if (check)
                        {
                            this._dataSouce[i, j] += this._dataSouce[i, j] * val1 * I;

                        }
                        else
                        {
                            this._dataSouce[i, j] += val1 * I;

                        }


                        this._dataSouce[i, j] = (this._dataSouce[i, j] < 0) ? 0 : this._dataSouce[i, j];
                        this._dataSouce[i, j] = (this._dataSouce[i, j] > 1) ? 1 : this._dataSouce[i, j];

                    }
                }
            }

            this.panel_drawzone.Refresh();
            return true;
        }

        /// <summary>
        /// Writes val, clamped to 0..1 in both modes, into every selected data cell, using the same
        /// selection guard and grid-to-data mapping as AjustValue. It returns false when there is
        /// no data or no selection.
        /// </summary>
        public bool SetValues(float val)
        {
            if (this._dataSouce == null)
            {
                return false;
            }
            //排除非选择范围下的操作
            if ((this.startCI + this.stopCI + this.startRI + this.stopRI) <= 0)
            {
                return false;
            }

            int colindex = 0;
            int colindex1 = 0;

            int rowindex = 0;
            int rowindex1 = 0;

            colindex = (this.startCI - 1 < 0) ? 0 : (this.startCI - 1);
            colindex1 = (this.stopCI - 1 < 0) ? 0 : (this.stopCI - 1);

            rowindex = (this.startRI - 1 < 0) ? 0 : (this.startRI - 1);
            rowindex1 = (this.stopRI - 1 < 0) ? 0 : (this.stopRI - 1);



            for (int i = rowindex; i <= rowindex1; i++)
            {
                for (int j = colindex; j <= colindex1; j++)
                {
                    this._dataSouce[i, j] = val ;

                    this._dataSouce[i, j] = (this._dataSouce[i, j] < 0) ? 0 : this._dataSouce[i, j];
                    this._dataSouce[i, j] = (this._dataSouce[i, j] > 1) ? 1 : this._dataSouce[i, j];
                }
            }

            this.panel_drawzone.Refresh();
            return true;
        }

        #region 操作

        #region 逻辑
        /// <summary>
        /// 获取或设置绘制区域线条颜色
        /// </summary>
        public Color LineColor
        {
            get { return this._pen.Color; }
            // The colour setters change the shared pen or brush in place and repaint right away.
            set { this._pen.Color = value; this.panel_drawzone.Refresh(); }
        }

        /// <summary>
        /// 获取或设置选中区域背景颜色
        /// </summary>
        public Color SelectRectColor
        {
            get { return this._selbrush.Color; }
            set { this._selbrush.Color = value; this.panel_drawzone.Refresh(); }
        }

        #endregion

        /// <summary>
        /// 获取或设置是否显示行列编号
        /// </summary>
        public bool IsDrawNum
        {
            get { return this._isnum; }
            set { this._isnum = value; this.panel_drawzone.Refresh(); }
        }

        /// <summary>
        /// 获取或设置行列编号及数值颜色
        /// </summary>

        public Color NumColor
        {
            get { return this._brush.Color; }
            set { this._brush.Color = value; this.panel_drawzone.Refresh(); }
        }

        /// <summary>
        /// 获取或设置绘制区域字体及大小
        /// </summary>

        public Font NumFont
        {
            get { return this._font; }
            // Stores the given font object; DrawProc uses it for the row and column numbers and
            // the cell values.
            set { this._font = value; this.panel_drawzone.Refresh(); }
        }

        ///<summary>
        ///设置图元宽度（同时更新总长度）修正白背景问题
        ///</summary>
        public int ModuleWidth
        {
            set
            {
                // Changing the static module size recomputes both content lengths, whose counts
                // include the header, and reruns layout. Before SetColumnAndRow, or after Clear,
                // layout only recaches the panel size because _isDraw is false.
                _ModuleWidth = value;

                this._hLength = this._columns * _ModuleWidth; //水平长度
                this._vLength = this._rows * _ModuleHeight; //垂直长度
                Log.SystemLogCtrl.Info("实际屏大小：" + this._vLength.ToString() + "/" + this._hLength.ToString());
                this.panel_drawzone_SizeChanged(null, null);
            }
            get
            {
                return _ModuleWidth;
            }
        }

        ///<summary>
        ///设置图元高度（同时更新总长度）修正白背景问题
        ///</summary>
        public int ModuleHeight
        {
            set
            {
                _ModuleHeight = value;

                this._hLength = this._columns * _ModuleWidth; //水平长度
                this._vLength = this._rows * _ModuleHeight; //垂直长度
                Log.SystemLogCtrl.Info("实际屏大小：" + this._vLength.ToString() + "/" + this._hLength.ToString());
                this.panel_drawzone_SizeChanged(null, null);
            }
            get
            {
                return _ModuleHeight;
            }
        }
        /// <summary>
        /// 获取或设置单元模块编组的大小
        /// </summary>
        public System.Drawing.Size ModuleGroupSize
        {
            get { return _ModuleGroupSize; }
            set
            {
                // Zero sizes become 1, so this setter never hands DrawProc a zero group width or
                // height. The value is static and shared by all instances.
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

        /// <summary>
        /// 是否显示模块编组线条
        /// </summary>
        public bool IsDrawModuleGroupLine
        {
            get
            {
                return _isDrawModuleGroupLine;
            }
            set
            {
                this._isDrawModuleGroupLine = value;
                this.panel_drawzone.Refresh();

            }
        }
        /// <summary>
        /// 获取或设置模块编组线条颜色
        /// </summary>
        public Color ModuleGroupColor
        {
            get { return this._moduleGroupColor; }
            set { this._moduleGroupColor = value; this.panel_drawzone.Refresh(); }
        }


        /// <summary>
        /// 获取或设置是否多选
        /// </summary>
        public bool IsMultipleSelect
        {
            get { return this._isMultipleSelect; }
            // Only MouseMove reads this flag; SetSelectedRegion and header clicks can still select
            // ranges when it is false.
            set { this._isMultipleSelect = value; }
        }

        /// <summary>
        /// 赋值数据源
        /// </summary>
        public float[,] DataSouce
        {
            get { return this._dataSouce; }
            // The array is stored as given, so AjustValue, SetFinetuningvalues and SetValues
            // modify the caller's array.
            set { this._dataSouce = value; this.panel_drawzone.Refresh(); }
        }
        #endregion

        /// <summary>
        /// Must be called before the grid draws or reacts to the mouse. Clear runs first, so even a
        /// call with bad counts leaves the control empty and raises SelectedRegionChanged. Each
        /// count gets one extra for the header; for example, 32 columns and 16 rows give _columns
        /// 33 and _rows 17, which at 20 px is 660 by 340 content pixels.
        /// </summary>
        public bool SetColumnAndRow(int columns, int rows)
        {
            //数据初始化
            Clear();
            if (rows <= 0 || columns <= 0)
            {
                return false;
            }
            this._rows = rows + 1;
            this._columns = columns + 1;
            this._hLength = this._columns * _ModuleWidth; //水平长度
            this._vLength = this._rows * _ModuleHeight; //垂直长度
            Log.SystemLogCtrl.Debug("实际屏大小：" + this._vLength.ToString() + "/" + this._hLength.ToString());
            //行列的总长度
            this._isDraw = true;
            // Layout sets the scroll bars and cell size, then repaints.
            this.panel_drawzone_SizeChanged(null, null);
            return true;
        }

        /// <summary>
        /// 清除行列编号线条和选取框数据
        /// </summary>
        /// <returns>清除行列编号线条和选取框数据</returns>
        public bool Clear()
        {
            // Resets the grid counts, drag state, selection and scroll bars, turns drawing off,
            // and raises SelectedRegionChanged with all -1 so listeners see the selection go away.
            // It returns true on every path.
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

            this.startCI = -1;
            this.stopCI = -1;
            this.startRI = -1;
            this.stopRI = -1;
            this._width = _ModuleWidth;
            this._height = _ModuleHeight;
            // Both bars get an empty range; panel_drawzone_SizeChanged rebuilds them on the next
            // SetColumnAndRow.
            this.vScrollBar.Maximum = 0; //垂直滚动条最大范围变为0
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Value = 0;
            this.vScrollBar.Minimum = 0;
            this.hScrollBar.Maximum = 0; //水平滚动条最大范围变为0
            this.hScrollBar.LargeChange = 1;
            this.hScrollBar.Value = 0;
            this.hScrollBar.Minimum = 0;
            this._isDraw = false; //绘制标示false;
            // This refreshes the whole control; the panel's Paint handler now only clears the
            // background because _isDraw is false.
            this.Refresh();
            if (this.SelectedRegionChanged != null)
            {
                RegionInfo selectedInfo = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
                this.SelectedRegionChanged(this, selectedInfo); //触发区域选择改变的动作
            }
            return true;

        }

        /// <summary>
        /// 获得选框坐标(新增函数)
        /// </summary>
        /// <param name="startColumnIndex">开始列编号</param>
        /// <param name="stopColumnIndex">结束列编号</param>
        /// <param name="startRowIndex">开始行编号</param>
        /// <param name="stopRowIndex">结束行编号</param>
        /// <returns>是否有选框</returns>
        public bool GetSelectedRegion(out int startColumnIndex, out int stopColumnIndex, out int startRowIndex, out int stopRowIndex)
        {
            // Outputs grid indices including the header offset, or -1 for each when nothing is
            // selected; subtract one to get data-array indices.
            startColumnIndex = this.startCI;
            stopColumnIndex = this.stopCI;
            startRowIndex = this.startRI;
            stopRowIndex = this.stopRI;

            return this.IsSelected();
        }


        /// <summary>
        /// 是否包含选中区域
        /// </summary>
        /// <returns></returns>
        public bool IsSelected()
        {
            if (this.stopCI < 0)//只需判断一个值就可以了
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 选择全部
        /// </summary>
        /// <returns>成功与否</returns>
        public bool SetSelectedRegion()
        {
            if (this._columns <= 0 || this._rows <= 0)
            {
                return false;
            }

            // Select-all covers grid index 0 through the last index, including the header.
            this.startCI = 0;
            this.startRI = 0;
            this.stopRI = this._rows - 1;
            this.stopCI = this._columns - 1;

            // Unlike the corner-cell select-all in panel_drawzone_Click, this path repaints by
            // itself.
            this.panel_drawzone.Refresh();

            if (this.SelectedRegionChanged != null)
            {
                RegionInfo selectedInfo = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
                

                this.SelectedRegionChanged(this, selectedInfo); //触发区域选择改变的动作
            }
            return true;
        }

        /// <summary>
        /// 选择指定区域
        /// </summary>
        /// <param name="startColumnIndex">起始列</param>
        /// <param name="stopColumnIndex">结束列</param>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="stopRowIndex">结束行</param>
        /// <returns>是否选择成功</returns>
        public bool SetSelectedRegion(int startColumnIndex, int stopColumnIndex, int startRowIndex, int stopRowIndex)
        {
            if (this._columns < 0 || this._rows < 0)
            {
                return false;
            }

            // Each index must lie in 0..count - 1 of the grid, header included, with start not
            // greater than stop on both axes. With _columns 33, a column range of 1..32 covers
            // every data column. Any failure returns false and leaves the selection unchanged;
            // after Clear the counts are 0, so every range check fails.
            if (startColumnIndex < 0 || startColumnIndex >= this._columns)
            {
                return false;
            }
            if (stopColumnIndex < 0 || stopColumnIndex >= this._columns)
            {
                return false;
            }
            if (startRowIndex < 0 || startRowIndex >= this._rows)
            {
                return false;
            }
            if (stopRowIndex < 0 || stopRowIndex >= this._rows)
            {
                return false;
            }

            if (startColumnIndex > stopColumnIndex || startRowIndex > stopRowIndex)
            {
                return false;
            }


            this.startCI = startColumnIndex;
            this.stopCI = stopColumnIndex;

            this.startRI = startRowIndex;
            this.stopRI = stopRowIndex;

            this.panel_drawzone.Refresh();

            if (this.SelectedRegionChanged != null)
            {
                RegionInfo selectedInfo = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
             

                this.SelectedRegionChanged(this, selectedInfo); //触发区域选择改变的动作
            }
            return true; ;
        }

        /// <summary>
        /// 清除选中部分
        /// </summary>
        public void ClearSelection()
        {

            // Unlike Clear, this keeps the grid, the drag anchors and the scroll position; only
            // the selection is dropped, followed by a repaint and the event with all -1.
            this.startCI = -1;
            this.stopCI = -1;
            this.startRI = -1;
            this.stopRI = -1;
            this.panel_drawzone.Refresh();

            if (this.SelectedRegionChanged != null)
            {
                RegionInfo selectedInfo = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);

                this.SelectedRegionChanged(this, selectedInfo); //触发区域选择改变的动作
            }
        }

        /// <summary>
        /// 滚动条缩放 
        /// x横向 y垂直
        /// </summary>

        public void SetZoom(float x, float y)
        {
            // Fractions above 1 are capped, and negative ones end at 0 through the Math.Max below.
            // Each bar goes to that fraction of Maximum minus the panel size minus 1; for example,
            // Maximum 659, width 252 and x 0.5 give 203.
            x = (x > 1F) ? 1F : x;
            y = (y > 1F) ? 1F : y;

         
            //水平滚动块
            this.hScrollBar.Value = Math.Max(0, (int)((this.hScrollBar.Maximum - this.panel_drawzone.Width - 1) * x));
            ScrollEventArgs se = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.hScrollBar.Value);

            // A null sender stops each handler from repainting; the single Refresh at the end
            // covers both bars.
            this.hScrollBar_Scroll(null, se);
            //垂直滚动块
            this.vScrollBar.Value = Math.Max(0, (int)((this.vScrollBar.Maximum - this.panel_drawzone.Height - 1) * y));
            ScrollEventArgs se1 = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.vScrollBar.Value);

            this.vScrollBar_Scroll(null, se1);

            this.panel_drawzone.Refresh();
        }

        #endregion

        #region 释放以及虚方法
        /// <summary>
        /// Handles left clicks on the fixed header cells, tested in panel coordinates. The corner
        /// selects everything, the header column selects a whole row, and the header row selects a
        /// whole column; Shift extends the existing row or column range to the clicked one. Clicks
        /// elsewhere change nothing here.
        /// </summary>
        private void panel_drawzone_Click(object sender, EventArgs e)
        {
            int realX, realY;
            //根据偏移位置得绘制区实际位置
            realX = ((MouseEventArgs)e).X + this.hpos;
            realY = ((MouseEventArgs)e).Y + this.vpos;
            // Cell indices use content coordinates, while the header tests below use panel
            // coordinates because the headers do not scroll. Example: a click at panel y 50 with
            // vpos 40 and 20 px rows hits grid row 4.
            int columnNo = (int)(realX / this._width);
            int rowNo = (int)(realY / this._height);
            if ((((MouseEventArgs)e).X <= this._width && ((MouseEventArgs)e).Y <= this._height) && ((MouseEventArgs)e).Button == MouseButtons.Left)
            {
                //全部选择
                this.startCI = 0;
                this.stopCI = this._columns - 1;
                this.startRI = 0;
                this.stopRI = this._rows - 1;


            }
            else if ((((MouseEventArgs)e).X <= this._width && ((MouseEventArgs)e).Y > this._height) && ((MouseEventArgs)e).Button == MouseButtons.Left)
            {
                //选择列
                if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift)
                {
                    //按下了Shift键
                    this.startCI = 0;
                    this.stopCI = this._columns - 1;
                    // Shift extends the rows: a clicked row above the start moves the start up;
                    // otherwise the clicked row becomes the stop, which shrinks the range when it
                    // lies inside it.
                    if (this.startRI > rowNo)
                    {
                        this.startRI = rowNo;
                    }
                    else
                    {
                        this.stopRI = rowNo;
                    }
                }
                else
                {
                    //普通选择
                    this.startCI = 0;
                    this.stopCI = this._columns - 1;
                    this.startRI = rowNo;
                    this.stopRI = rowNo;
                }


            }
            else if ((((MouseEventArgs)e).X > this._width && ((MouseEventArgs)e).Y <= this._height) && ((MouseEventArgs)e).Button == MouseButtons.Left)
            {
                //选择行
                if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift)
                {
                    //按下了Shift键
                    this.startRI = 0;
                    this.stopRI = this._rows - 1;
                    // The same Shift rule applies to columns when a header-row cell is clicked.
                    if (this.startCI > columnNo)
                    {
                        this.startCI = columnNo;
                    }
                    else
                    {
                        this.stopCI = columnNo;
                    }
                }
                else
                {
                    //普通选择
                    this.startCI = columnNo;
                    this.stopCI = columnNo;
                    this.startRI = 0;
                    this.stopRI = this._rows - 1;
                }
            }
            // Raises the event for any left click in the header row or column, including the
            // corner. The repaint comes from panel_drawzone_MouseUp, which Windows Forms raises
            // after Click.
            if ((((MouseEventArgs)e).X <= this._width || ((MouseEventArgs)e).Y <= this._height) && ((MouseEventArgs)e).Button == MouseButtons.Left && this.SelectedRegionChanged != null)
            {
                RegionInfo selectedInfo = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
                this.SelectedRegionChanged(this, selectedInfo);
            }
        }

        private void panel_drawzone_DoubleClick(object sender, EventArgs e)
        {
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container owns the tooltip created in InitializeComponent, so disposing
            // it disposes the tooltip too.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器自动生成初始化函数
        /// <summary>
        /// 设计器自动生成初始化函数
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel_drawzone = new CPanel();
            this.SuspendLayout();
            // 
            // hScrollBar
            // 
            this.hScrollBar.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right);
            this.hScrollBar.LargeChange = 1;
            this.hScrollBar.Location = new System.Drawing.Point(0, 169);
            this.hScrollBar.Maximum = 0;
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(253, 16);
            this.hScrollBar.SmallChange = 0;
            this.hScrollBar.TabIndex = 6;
            this.hScrollBar.Scroll += new ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right);
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Location = new System.Drawing.Point(252, 0);
            this.vScrollBar.Maximum = 0;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(16, 169);
            this.vScrollBar.SmallChange = 0;
            this.vScrollBar.TabIndex = 7;
            this.vScrollBar.Scroll += new ScrollEventHandler(this.vScrollBar_Scroll);
            // 
            // panel_drawzone
            // 
            this.panel_drawzone.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right);
            this.panel_drawzone.BackColor = System.Drawing.Color.DarkGray;
            this.panel_drawzone.Location = new System.Drawing.Point(0, 0);
            this.panel_drawzone.Name = "panel_drawzone";
            this.panel_drawzone.Size = new System.Drawing.Size(252, 169);
            this.panel_drawzone.TabIndex = 5;
            this.panel_drawzone.SizeChanged += new System.EventHandler(this.panel_drawzone_SizeChanged);
            this.panel_drawzone.Click += new System.EventHandler(this.panel_drawzone_Click);
            this.panel_drawzone.Paint += new PaintEventHandler(this.panel_drawzone_Paint);
            this.panel_drawzone.DoubleClick += new System.EventHandler(this.panel_drawzone_DoubleClick);
            this.panel_drawzone.MouseDown += new MouseEventHandler(this.panel_drawzone_MouseDown);
            this.panel_drawzone.MouseMove += new MouseEventHandler(this.panel_drawzone_MouseMove);
            this.panel_drawzone.MouseUp += new MouseEventHandler(this.panel_drawzone_MouseUp);
            // 
            // ScreenViewNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hScrollBar);
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.panel_drawzone);
            this.Name = "ScreenViewNew";
            this.Size = new System.Drawing.Size(268, 185);
            this.Scroll += new ScrollEventHandler(this.ScreenView_Scroll);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Panel that carries all drawing and mouse handling; the scroll bars sit to its right and
        /// below it.
        /// </summary>
        private CPanel panel_drawzone;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.ToolTip toolTip;
        #endregion

    }
}
