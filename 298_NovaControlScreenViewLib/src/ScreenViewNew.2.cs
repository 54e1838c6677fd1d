using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
#if DEBUG
using System.Diagnostics;
#endif

namespace Nova.Control.ScreenViewLib
{
    public class ScreenViewNew : UserControl
    {
        /// <summary>
        /// 行标签初始化文字
        /// </summary>
        public static string RowText = "行";

        /// <summary>
        /// 列标签初始化文字
        /// </summary>
        public static string ColumnText = "列";

        #region 属性

        /// <summary>选择区域内容改变事件</summary>

        public event SelectedRegionChangeHandle SelectedRegionChanged;
        /// <summary>
        /// 显示数据区的背景色
        /// </summary>
        public Color DrawRegionBackColor
        {
            get
            {
                return this.panel_drawzone.BackColor;
            }
            set
            {
                this.panel_drawzone.BackColor = value;
                this.panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// 线条颜色
        /// </summary>
        public Color LineColor
        {
            get
            {
                return this._pen.Color;
            }
            set
            {
                this._pen.Color = value;
                this.panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// 选择区域颜色
        /// </summary>
        public Color SelectRectColor
        {
            get
            {
                return (Color)this._selbrush.Color;
            }
            set
            {
                _selbrush.Color = value;
                this.panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// 是否显示序号
        /// </summary>
        public bool IsDrawNum
        {
            get
            {
                return this._isnum;
            }
            set
            {
                _isnum = value;
                this.panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// 序号字体颜色
        /// </summary>
        public Color NumColor
        {
            get
            {
                return this._brush.Color;
            }
            set
            {
                _brush.Color = value;
                this.panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// 序号字体
        /// </summary>
        public Font NumFont
        {
            get
            {
                return this._font;
            }
            set
            {
                this._font = value;
                this.panel_drawzone.Refresh();
            }
        }
        private static int _ModuleHeight = 20;
        /// <summary>
        /// 显示模块宽
        /// </summary>
        public int ModuleWidth
        {
            get
            {
                return _ModuleWidth;
            }
            set
            {
                _ModuleWidth = value;
                this._hLength = this._columns * _ModuleWidth;
                this._vLength = this._rows * _ModuleHeight;
#if DEBUG
                Debug.WriteLine("实际屏大小：" + _vLength.ToString() + "/" + _hLength.ToString());
#endif
                panel_drawzone_SizeChanged(null, null);
            }
        }

        private static int _ModuleWidth = 20;
        /// <summary>
        /// 显示模块高度
        /// </summary>
        public int ModuleHeight
        {
            get
            {
                return _ModuleHeight;
            }
            set
            {
                _ModuleHeight = value;
                this._hLength = this._columns * _ModuleWidth;
                this._vLength = this._rows * _ModuleHeight;
#if DEBUG
                Debug.WriteLine("实际屏大小：" + _vLength.ToString() + "/" + _hLength.ToString());
#endif
                panel_drawzone_SizeChanged(null, null);
            }
        }

        private int _rows = 0;

        private int _columns = 0;

        private bool _isDrawModuleGroupLine = false;

        private static Size _ModuleGroupSize = new Size(4,4);
        /// <summary>
        /// 分组矩形的大小
        /// </summary>
        public Size ModuleGroupSize
        {
            get
            {
                return _ModuleGroupSize;
            }
            set
            {
                if (value.Width == 0) value.Width = 1;
                if (value.Height == 0) value.Height = 1;
                _ModuleGroupSize = value;
                panel_drawzone_SizeChanged(null, null);
            }
        }

        /// <summary>
        /// 是否显示分组的矩形框
        /// </summary>
        public bool IsDrawModuleGroupLine
        {
            get
            {
                return _isDrawModuleGroupLine;
            }
            set
            {
                _isDrawModuleGroupLine = value;
                panel_drawzone.Refresh();
            }
        }

        private Color _moduleGroupColor = Color.Red;
        /// <summary>
        /// 模块分组的颜色
        /// </summary>
        public Color ModuleGroupColor
        {
            get
            {
                return _moduleGroupColor;
            }
            set
            {
                _moduleGroupColor = value;
                panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// 是否允许多选
        /// </summary>
        public bool IsMultipleSelect
        {
            get
            {
                return this._isMultipleSelect;
            }
            set
            {
                this._isMultipleSelect = value;
            }
        }

        /// <summary>
        /// 显示区域的宽度
        /// </summary>
        private float _width = _ModuleWidth;

        /// <summary>
        /// 显示区域的高度
        /// </summary>
        private float _height = _ModuleHeight;

        /// <summary>
        /// 绘制区域水平的总长度
        /// </summary>
        private int _hLength = 0;

        /// <summary>
        /// 绘制区域垂直的高度
        /// </summary>
        private int _vLength = 0;

        /// <summary>
        /// 绘制区域的高度
        /// </summary>
        private int panelH = 0;
        /// <summary>
        /// 绘制区域的宽度
        /// </summary>
        private int panelW = 0;

        /// <summary>
        /// 垂直滚动条位置
        /// </summary>
        private int vpos = 0;

        /// <summary>
        /// 水平滚动条位置
        /// </summary>
        private int hpos = 0;

        /// <summary>
        /// 线条画笔
        /// </summary>
        private Pen _pen = new Pen(Color.Black);

        /// <summary>
        /// 标签字体
        /// </summary>
        private Font _font = new System.Drawing.Font("宋体", 8);

        /// <summary>
        /// 画笔
        /// </summary>
        private SolidBrush _brush = new SolidBrush(Color.Blue);

        /// <summary>
        /// 选中选区画笔
        /// </summary>
        private SolidBrush _selbrush = new SolidBrush(Color.Yellow);

        /// <summary>
        /// 行列表头画笔
        /// </summary>
        private SolidBrush _headbrush = new SolidBrush(Color.Gray);

        /// <summary>
        /// 设置显示是否数据,当进行了列和行设置后才能为真.
        /// </summary>
        private bool _isDraw = false;

        /// <summary>
        /// 是否显示序号
        /// </summary>
        private bool _isnum = true;
        #endregion


        #region 公共方法

        /// <summary>
        /// 初始化屏幕显示控件
        /// </summary>
        public ScreenViewNew()
        {
            InitializeComponent();

            this.panelH = this.panel_drawzone.Height;
            this.panelW = this.panel_drawzone.Width;
            MouseWheel -= new MouseEventHandler(DrawZoneMouseWheel);
            MouseWheel += new MouseEventHandler(DrawZoneMouseWheel);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);

#if DEBUG
            Debug.WriteLine("初始化绘制区大小:" + panelH.ToString() + "/" + panelW.ToString());
#endif

        }
        private void DrawZoneMouseWheel(object sender, MouseEventArgs e)
        {
            //向上滑动 -=  向下滑动 +=
            if (e.Delta > 0)
            {
                if (vScrollBar.Value >= 20)
                {
                    vScrollBar.Value -= 20;
                }
                else
                {
                    vScrollBar.Value = 0;
                }
            }
            else
            {
                if (vScrollBar.Value + this.panel_drawzone.Height + 20 > vScrollBar.Maximum)
                {
                    if (vScrollBar.Maximum - this.panel_drawzone.Height >= 0)
                    {
                        vScrollBar.Value = vScrollBar.Maximum - this.panel_drawzone.Height;
                    }
                    else
                    {
                        vScrollBar.Value = 0;
                    }
                }
                else
                {
                    vScrollBar.Value += 20;
                }
            }
            this.vScrollBar_Scroll(this, null);

        }
        /// <summary>
        /// 覆盖用户控件窗口消息的默认行为
        /// </summary>
        /// <param name="m"></param>
        protected override void OnNotifyMessage(Message m)
        {
            if (m.Msg != 20)
            {
                base.OnNotifyMessage(m);
            }
        }
        /// <summary>
        /// 滚动控件的滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenView_Scroll(object sender, ScrollEventArgs e)
        {
            int y1 = 0;
            int x1 = 0;
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                x1 = e.NewValue;
            }
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                y1 = e.NewValue;
            }
        }
        /// <summary>
        /// 垂直滚动条拖动更新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e != null)
            {
                if (e.OldValue != e.NewValue)
                {
                    this.vpos = e.NewValue;
                    if (sender != null)
                    {
                        this.panel_drawzone.Refresh();
                    }
                }
            }
            else
            {
                if (this.vpos != this.vScrollBar.Value)
                {
                    vpos = this.vScrollBar.Value;
#if DEBUG
                    Debug.WriteLine("垂直滚动位置：" + vpos.ToString());
#endif
                    this.panel_drawzone.Refresh();
                }
            }

        }
        /// <summary>
        /// 水平滚动条拖动更新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.OldValue != e.NewValue)
            {
                this.hpos = e.NewValue;
                if (sender != null)
                {
                    this.panel_drawzone.Refresh();
                }
            }
        }
        /// <summary>
        /// 绘制区改变大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_drawzone_SizeChanged(object sender, EventArgs e)
        {
            this.panelH = this.panel_drawzone.Height;
            this.panelW = this.panel_drawzone.Width;
#if DEBUG
            Debug.WriteLine("更改后的绘制区大小:" + this.panel_drawzone.Width.ToString() + "/" + this.panel_drawzone.Height.ToString());
#endif
            //更改行和列尺寸重要代码
            if (this._isDraw)
            {
                #region 高度
                if (this._vLength > this.panelH)
                {
                    this._height = ScreenViewNew._ModuleHeight;

                    this.vScrollBar.Maximum = this._vLength - 1;
                    this.vScrollBar.LargeChange = this.panelH;
                    this.vScrollBar.SmallChange = 20;
                    if (this.vpos + this.panelH > this._vLength)
                    {
                        this.vScrollBar.Value = (this._vLength - this.panelH);
                    }
                }
                else
                {
                    this._height = (float)this.panelH / (float)this._rows;

                    this.vScrollBar.LargeChange = this.panelH;
                    this.vScrollBar.Maximum = this.panelH - 1;
                    this.vScrollBar.SmallChange = 20;
                    this.vScrollBar.Value = 0;
                }
                this.vpos = this.vScrollBar.Value;
#if DEBUG
                Debug.WriteLine("垂直滚动条长：" + vScrollBar.Maximum.ToString());
                Debug.WriteLine("垂直滚动位置：" + this.vpos.ToString());
#endif
                #endregion

                #region 宽度

                if (this._hLength > this.panelW)
                {
                    this._width = ScreenViewNew._ModuleWidth;

                    this.hScrollBar.Maximum = this._hLength - 1;
                    this.hScrollBar.LargeChange = this.panelW;
                    this.hScrollBar.SmallChange = 35;
                    if (hpos + this.panelW > this._hLength)
                    {
                        this.hScrollBar.Value = (this._hLength - this.panelW);
                    }
                }
                else
                {
                    this._width = (float)panelW / (float)this._columns;

                    this.hScrollBar.LargeChange = this.panelW;
                    this.hScrollBar.Maximum = this.panelW - 1;
                    this.hScrollBar.SmallChange = 5;
                    this.hScrollBar.Value = 0;
                }
                this.hpos = this.hScrollBar.Value;
#if DEBUG
                Debug.WriteLine("水平滚动条长：" + hScrollBar.Maximum.ToString());
                Debug.WriteLine("水平滚动位置：" + this.hpos.ToString());
#endif
                #endregion

                this.panel_drawzone.Refresh();
            }
        }
        /// <summary>
        /// 绘制数据显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_drawzone_Paint(object sender, PaintEventArgs e)
        {
            if (_isDraw)
            {
                DrawProc(e.Graphics, this.vpos, this.hpos, this.panel_drawzone.Width, this.panel_drawzone.Height);
            }
            else
            {
                e.Graphics.Clear(this.panel_drawzone.BackColor);
            }

        }
        /// <summary>
        /// 绘制区域鼠标移动事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_drawzone_MouseMove(object sender, MouseEventArgs e)
        {
            int posx = e.X + hpos;
            int posy = e.Y + vpos;
            bool _isReDrawRect = false;
            if (e.Button == MouseButtons.None)
            {
                //鼠标改变光标
                ChangeCursor(posx, posy, out _tmpPos);
            }
            if (_tmpX != e.X || _tmpY != e.Y)
            {
                _tmpX = e.X;
                _tmpY = e.Y;
                if (_columns > 0 && _rows > 0)
                {
                    //显示鼠标所在的行和列
                    int ci = 0, ri = 0;
                    ci = (int)((posx) / _width);
                    ri = (int)((posy) / _height);
                    if (ci - 1 >= 0 && ri - 1 >= 0)
                    {
                        this.toolTip.SetToolTip(this.panel_drawzone, RowText + ":" + (ri - 1).ToString() + "\n" + ColumnText + ":" + (ci - 1).ToString());
                        //如果鼠标左键按下有操作
                        if (e.Button == MouseButtons.Left)
                        {
                            if (e.X >= 0 && e.X < this.panel_drawzone.Width && e.Y >= 0 && e.Y < this.panel_drawzone.Height)
                            {
                                //判断是否是在选择区域的边缘的操作
                                int startCI = this.startCI;
                                int stopCI = this.stopCI;
                                int startRI = this.startRI;
                                int stopRI = this.stopRI;
                                int move = 0;
                                if (pos != MousePos.Other)
                                {
                                    #region 选择区域的改变

                                    if (pos == MousePos.Left)
                                    {
                                        _isReDrawRect = true;
                                        if (this.startCI != ci)
                                        {
                                            if (this.stopCI < ci)
                                            {
                                                #region stopCI作为了头,需要更改

                                                this.startCI = this.stopCI;
                                                this.stopCI = ci;
                                                pos = MousePos.Right;
                                                #endregion
                                            }
                                            else
                                            {

                                                move = ci - this.startCI;
                                                this.startCI = ci;
                                            }

                                            //向左移动事件
                                            if (e.X < 50 || (this.panel_drawzone.Width - e.X) < 50)
                                            {
                                                int value = hScrollBar.Value - (move * ModuleWidth) * -1;
                                                if (value > 0)
                                                {
                                                    hScrollBar.Value -= (move * ModuleWidth) * -1;
                                                    ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.LargeIncrement, hScrollBar.Value);
                                                    hScrollBar_Scroll(hScrollBar, e1);
                                                }
                                                else
                                                {
                                                    hScrollBar.Value = 0;
                                                    ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.LargeIncrement, hScrollBar.Value);
                                                    hScrollBar_Scroll(hScrollBar, e1);
                                                }

                                            }
                                        }

                                    }

                                    if (pos == MousePos.Right)
                                    {
                                        _isReDrawRect = true;
                                        if (this.stopCI != ci)
                                        {
                                            if (this.startCI > ci)
                                            {
                                                #region startCI作为了头,需要更改

                                                this.stopCI = this.startCI;
                                                this.startCI = ci;
                                                pos = MousePos.Left;
                                                #endregion
                                            }
                                            else
                                            {
                                                move = ci - this.stopCI;
                                                this.stopCI = ci;
                                            }

                                            //向右移动事件
                                            if (e.X < 50 || (this.panel_drawzone.Width - e.X) < 50)
                                            {
                                                int value = hScrollBar.Value + (move * ModuleWidth);
                                                if (hScrollBar.Maximum - this.panel_drawzone.Width > value)
                                                {
                                                    if (value >= 0)
                                                    {
                                                        hScrollBar.Value += (move * ModuleWidth);
                                                        ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.LargeIncrement, hScrollBar.Value);
                                                        hScrollBar_Scroll(hScrollBar, e1);
                                                    }
                                                }
                                                else
                                                {
                                                    hScrollBar.Value = Math.Max(0, hScrollBar.Maximum - panel_drawzone.Width - 1);
                                                    ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.LargeIncrement, hScrollBar.Value);
                                                    hScrollBar_Scroll(hScrollBar, e1);
                                                }

                                            }
                                        }

                                    }

                                    if (pos == MousePos.Top)
                                    {
                                        _isReDrawRect = true;
                                        if (this.startRI != ri)
                                        {
                                            if (this.stopRI < ri)
                                            {
                                                #region stopRI作为了头,需要更改

                                                this.startRI = this.stopRI;
                                                this.stopRI = ri;
                                                pos = MousePos.Buttom;
                                                #endregion
                                            }
                                            else
                                            {
                                                move = ri - this.startRI;
                                                this.startRI = ri;
                                            }

                                            //向上移动事件
                                            if (e.Y < 50 || (this.panel_drawzone.Height - e.Y) < 50)
                                            {
                                                int value = vScrollBar.Value - (move * ModuleHeight * -1);
                                                if (value > 0)
                                                {
                                                    vScrollBar.Value -= (move * ModuleHeight * -1);
                                                    ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.LargeIncrement, vScrollBar.Value);
                                                    vScrollBar_Scroll(vScrollBar, e1);
                                                }
                                                else
                                                {
                                                    vScrollBar.Value = 0;
                                                    ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.LargeIncrement, vScrollBar.Value);
                                                    vScrollBar_Scroll(vScrollBar, e1);
                                                }

                                            }
                                        }

                                    }

                                    if (pos == MousePos.Buttom)
                                    {
                                        _isReDrawRect = true;
                                        if (this.stopRI != ri)
                                        {
                                            if (this.startRI > ri)
                                            {
                                                #region startRI作为了头,需要更改

                                                this.stopRI = this.startRI;
                                                this.startRI = ri;
                                                pos = MousePos.Top;
                                                #endregion
                                            }
                                            else
                                            {
                                                move = ri - this.stopRI;
                                                this.stopRI = ri;
                                            }

                                            //向下移动事件
                                            if (e.Y < 50 || (this.panel_drawzone.Height - e.Y) < 50)
                                            {
                                                int value = vScrollBar.Value + (move * ModuleHeight);
                                                if (vScrollBar.Maximum - this.panel_drawzone.Height > value)
                                                {
                                                    if (value >= 0)
                                                    {
                                                        vScrollBar.Value += (move * ModuleHeight);
                                                        ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.LargeIncrement, vScrollBar.Value);
                                                        vScrollBar_Scroll(vScrollBar, e1);
                                                    }
                                                }
                                                else
                                                {
                                                    vScrollBar.Value = Math.Max(0, vScrollBar.Maximum - this.panel_drawzone.Height - 1);
                                                    ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.LargeIncrement, vScrollBar.Value);
                                                    vScrollBar_Scroll(vScrollBar, e1);
                                                }

                                            }
                                        }

                                    }
                                    #endregion
                                }
                                else
                                {
                                    #region 整块选择区域的改变

                                    if (this._mStartCI >= 0 || this._mStartRI >= 0)
                                    {
                                        if (ci != this._mStartCI || ri != this._mStartRI)//复制的动作
                                        {
                                            this._mStopCI = ci;
                                            this._mStopRI = ri;
                                            this.ChangeRectPosition();
                                            this._mStartCI = ci;
                                            this._mStartRI = ri;
                                        }
                                    }
                                    else
                                    {
                                        this._stopColumnIndex = ci;
                                        this._stopRowIndex = ri;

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
                                    #endregion
                                }

                                {
                                    if (startCI != this.startCI || startRI != this.startRI || stopCI != this.stopCI || stopRI != this.stopRI)
                                    {

                                        if (!_isMultipleSelect)
                                        {
                                            this.stopCI = this.startCI;
                                            this.stopRI = this.startRI;
                                        }
                                        RegionInfo info;
                                        if ((e.Y < 50 || (this.panel_drawzone.Height - e.Y) < 50
                                            || e.X < 50 || (this.panel_drawzone.Width - e.X) < 50) && !_isReDrawRect)
                                        {
                                            move = this.stopRI - stopRI;
                                            int move1 = this.stopCI - stopCI;
                                            if (move1 >= 0)
                                            {
                                                if (hScrollBar.Value + (move1 * ModuleWidth) > hScrollBar.Maximum)
                                                {
                                                    hScrollBar.Value = hScrollBar.Maximum;
                                                }
                                                else
                                                {
                                                    hScrollBar.Value += (move1 * ModuleWidth);
                                                }

                                                ScrollEventArgs e2 = new ScrollEventArgs(ScrollEventType.LargeIncrement, hScrollBar.Value);
                                                hScrollBar_Scroll(hScrollBar, e2);
                                            }
                                            else
                                            {
                                                move1 = move1 * -1;//转出整数
                                                if (hScrollBar.Value - (move1 * ModuleWidth) < 0)
                                                {
                                                    hScrollBar.Value = hScrollBar.Minimum;
                                                }
                                                else
                                                {
                                                    hScrollBar.Value -= (move1 * ModuleWidth);
                                                }

                                                ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.LargeIncrement, hScrollBar.Value);
                                                hScrollBar_Scroll(hScrollBar, e1);
                                            }

                                            if (move >= 0)
                                            {
                                                if (vScrollBar.Value + (move * ModuleHeight) > vScrollBar.Maximum)
                                                {
                                                    vScrollBar.Value = vScrollBar.Maximum;
                                                }
                                                else
                                                {
                                                    vScrollBar.Value += (move * ModuleHeight);
                                                }
                                                ScrollEventArgs e2 = new ScrollEventArgs(ScrollEventType.LargeIncrement, vScrollBar.Value);
                                                vScrollBar_Scroll(vScrollBar, e2);
                                            }
                                            else
                                            {
                                                move = move * -1;//转出整数
                                                if (vScrollBar.Value - (move * ModuleHeight) < 0)
                                                {
                                                    vScrollBar.Value = vScrollBar.Minimum;
                                                }
                                                else
                                                {
                                                    vScrollBar.Value -= (move * ModuleHeight);
                                                }
                                                ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.LargeIncrement, vScrollBar.Value);
                                                vScrollBar_Scroll(vScrollBar, e1);
                                            }

                                        }
                                        info = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
                                        if (this.SelectedRegionChanged != null)
                                        {
                                            this.SelectedRegionChanged(this, info);
                                        }
                                    }
                                }
                                this.panel_drawzone.Refresh();
                            }
                        }
                    }
                    else
                    {
                        toolTip.SetToolTip(this.panel_drawzone, "");
                    }
                }
                else
                {
                    toolTip.SetToolTip(this.panel_drawzone, "");
                }
            }
        }
        /// <summary>
        /// 绘制区域鼠标按下事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_drawzone_MouseDown(object sender, MouseEventArgs e)
        {
            if (this._columns > 0 && this._rows > 0)
            {
                //更改鼠标的显示形状
                if (e.Button == MouseButtons.Left)
                {
                    int posx = e.X + hpos;
                    int posy = e.Y + vpos;
                    int ci = 0, ri = 0;
                    ci = (int)(posx / _width);
                    ri = (int)(posy / _height);
                    if (ci - 1 >= 0 && ri - 1 >= 0)
                    {
                        this.toolTip.SetToolTip(this.panel_drawzone, RowText + ":" + (ri - 1).ToString() + "\n" + ColumnText + ":" + (ci - 1).ToString());
                        if (!this.ChangeCursor(posx, posy, out pos))
                        {
                            if (this.startCI < 0)//startCI小于0就表示还没有给区域赋值
                            {
                                this.startCI = ci;
                                this.stopCI = ci;
                                this.startRI = ri;
                                this.stopRI = ri;

                                if (this.SelectedRegionChanged != null)
                                {
                                    RegionInfo info = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
                                    this.SelectedRegionChanged(this, info);
                                }
                            }
                            else//是否复制选区
                            {
                                if (ci >= this.startCI && ci <= this.stopCI && ri >= this.startRI && ri <= this.stopRI)
                                {
                                    this._mStartCI = ci;
                                    this._mStartRI = ri;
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
                            //可以拖选
                            this._startColumnIndex = ci;
                            this._startRowIndex = ri;
                            this._stopColumnIndex = -1;
                            this._stopRowIndex = -1;
                        }
                        else
                        {
                            this._clickPoint.X = e.X;
                            this._clickPoint.Y = e.Y;
                        }
                    }
                    else
                    {

                        toolTip.SetToolTip(this.panel_drawzone, "");
                        return;
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    ClearSelection();
                }

                this.panel_drawzone.Focus();
            }
        }
        /// <summary>
        /// 绘制区域鼠标放开事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_drawzone_MouseUp(object sender, MouseEventArgs e)
        {
            if (this._columns > 0 && this._rows > 0)
            {
                bool blank = false;
                if (e.X > this._width && e.Y <= this._height && e.Button == MouseButtons.Left)
                {
                    blank = true;
                }
                else if (e.X <= this._width && e.Y > this._height && e.Button == MouseButtons.Left)
                {
                    blank = true;
                }

                if (blank)
                {
                    this.panel_drawzone.Refresh();
                }
                else
                {

                    this._mStartCI = -1;
                    this._mStartRI = -1;
                    this._mStopCI = -1;
                    this._mStopRI = -1;

                    if (_clickPoint.X == e.X && _clickPoint.Y == e.Y && pos == MousePos.Other)
                    {
                        startCI = -1;
                        stopCI = -1;
                        startRI = -1;
                        stopRI = -1;
                        _clickPoint.X = -1000;
                        _clickPoint.Y = -1000;

                        if (this.SelectedRegionChanged != null)
                        {
                            RegionInfo info = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
                            this.SelectedRegionChanged(this, info);
                        }
                    }

                    this.panel_drawzone.Refresh();
                }

            }
        }

        #endregion

        #region 显示数据处理

        /// <summary>
        /// 绘制过程
        /// </summary>
        /// <param name="g">指定渲染的对象</param>
        /// <param name="vPos">垂直滚动条偏移</param>
        /// <param name="hPos">水平滚动条偏移</param>
        /// <param name="bufwidth">渲染对象的宽</param>
        /// <param name="bufheight">渲染对象的高</param>
        private void DrawProc(Graphics g, int vPos, int hPos, int bufwidth, int bufheight)
        {

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;

            g.Clear(this.panel_drawzone.BackColor);

            //整个控件可以绘制数据的模块数
            int show_ci = (int)((double)bufwidth / this._width);
            int show_ri = (int)((double)bufheight / this._height);
            float tim = this._width - hPos % this._width;
            float num = this._height - vPos % this._height;
            if (bufwidth - this._width * (show_ci - 1) + tim > this._width)
            {
                show_ci += 1;
            }


            int _cindex = (int)(hPos / this._width);
            int _rindex = (int)(vPos / this._height);
            if (this.stopCI >= 0)//是否绘制了范围
            {
                float xbeg = (startCI - _cindex - 1) * _width + tim;
                float ybeg = (startRI - _rindex - 1) * _height + num;
                float width = (stopCI - startCI + 1) * _width;
                float height = (stopRI - startRI + 1) * _height;
                if (xbeg < this._width)
                {
                    width -= (this._width - xbeg);
                    xbeg = this._width;
                }
                if (ybeg < this._height)
                {
                    height -= (this._height - ybeg);
                    ybeg = this._height;
                }
                g.FillRectangle(this._selbrush, xbeg, ybeg, width, height);
            }
            #region 绘制线条
            for (int w = 0; w < show_ri; w++)
            {

                if (w < 1)
                {
                    g.DrawLine(_pen, 0, this._height, bufwidth, this._height);
                    g.FillRectangle(_headbrush, 0, 0, bufwidth, this._height);//绘制行列头
                    g.FillRectangle(_headbrush, 0, this._height + 1, this._width, bufheight);
                }
                else
                {
                    g.DrawLine(_pen, 0, this._height * w + num, bufwidth, this._height * w + num);
                }
                if (_isnum)
                {
                    if ((this._height * w + num + 5) > this._height)
                    {
                        g.DrawString((_rindex + w).ToString(), _font, _brush, 5, this._height * w + num + 5);
                    }
                }
                for (int c = 0; c < show_ci; c++)
                {
                    if (c < 1)
                    {
                        g.DrawLine(_pen, this._width, 0, this._width, bufheight);
                    }
                    else
                    {
                        g.DrawLine(_pen, this._width * c + tim, 0, this._width * c + tim, bufheight);
                    }

                    if (_isnum && w < 1)
                    {
                        if ((this._width * c + tim + 5) > this._width)
                        {
                            g.DrawString((_cindex + c).ToString(), _font, _brush, this._width * c + tim + 5, 5);
                        }
                    }
                    if (_dataSouce != null)
                    {
                        if (_dataSouce.GetLength(0) >= _rindex + w + 1 && _dataSouce.GetLength(1) >= (_cindex + c + 1))
                        {
                            if ((this._height * w + num + 5) > this._height && (this._width * c + tim + 5) > this._width)
                            {
                                if (SuperOne)
                                {
                                    g.DrawString(_dataSouce[_rindex + w, _cindex + c].ToString("#0"), _font, _brush, this._width * c + tim, this._height * w + num + 5);
                                }
                                else
                                {
                                    g.DrawString(_dataSouce[_rindex + w, _cindex + c].ToString("#0.000"), _font, _brush, this._width * c + tim, this._height * w + num + 5);
                                }

                            }
                        }
                    }
                }
            }


            #endregion

            #region 绘制分组矩形框

            if (_isDrawModuleGroupLine)
            {
                float _mwidth = this._width * this.ModuleGroupSize.Width;
                float _mheight = this._height * this.ModuleGroupSize.Height;
                int _mshow_ci = (int)((double)bufwidth / _mwidth);
                int _mshow_ri = (int)((double)bufheight / _mheight);
                if ((int)((double)bufwidth % _mwidth) != 0) _mshow_ci += 1;
                if ((int)((double)bufheight % _mheight) != 0) _mshow_ri += 1;
                float _mtim = _mwidth - hPos % _mwidth;
                float _mnum = _mheight - vPos % _mheight;
                Pen _mpen = new Pen(this.ModuleGroupColor);

                for (int c = 0; c < _mshow_ci; c++)
                {

                    g.DrawLine(_mpen, _mwidth * c + _mtim, 0, _mwidth * c + _mtim, bufheight);

                }

                for (int w = 0; w < _mshow_ri; w++)
                {
                    g.DrawLine(_mpen, 0, _mheight * w + _mnum, bufwidth, _mheight * w + _mnum);

                }
                _mpen.Dispose();
            }
            #endregion

        }
        #endregion

        #region 内部方法

        /// <summary>
        /// 块区域的编辑类型
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="pos"></param>
        /// <returns>true 可以编辑</returns>
        private bool ChangeCursor(int x, int y, out MousePos pos)
        {
            pos = MousePos.Other;
            if (_columns <= 0)
                return false;
            if (this.startCI >= 0)//判断是否绘制
            {

                int xbeg = (int)(this.startCI * this._width + 0.5);
                int xend = (int)((this.stopCI + 1) * this._width + 0.5);
                int ybeg = (int)(this.startRI * this._height + 0.5);
                int yend = (int)((this.stopRI + 1) * this._height + 0.5);
                if (x >= xbeg - 1 && x <= xend + 1 && y >= ybeg - 1 && y <= yend + 1)
                {
                    if (x >= xbeg - 1 && x <= xbeg + 1)
                    {
                        pos = MousePos.Left;
                        Cursor.Current = Cursors.SizeWE;
                        return true;
                    }
                    if (x >= xend - 1 && x <= xend + 1)
                    {
                        pos = MousePos.Right;
                        Cursor.Current = Cursors.SizeWE;
                        return true;
                    }
                    if (y >= ybeg - 1 && y <= ybeg + 1)
                    {
                        pos = MousePos.Top;
                        Cursor.Current = Cursors.SizeNS;
                        return true;
                    }
                    if (y >= yend - 1 && y <= yend + 1)
                    {
                        pos = MousePos.Buttom;
                        Cursor.Current = Cursors.SizeNS;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        ///　更改粘贴的位置
        /// </summary>
        private void ChangeRectPosition()
        {
            int mv1 = 0, mv2 = 0;//x,y坐标移动数量

            if (this._mStopCI <= this._mStartCI)
            {
                mv2 = this._mStartCI - this._mStopCI;
                if (this.startCI - mv2 < 0)
                {
                    this.stopCI -= this.startCI;
                    this.startCI = 0;
                }
                else
                {
                    this.startCI -= mv2;
                    this.stopCI -= mv2;
                }
            }
            else
            {
                mv2 = this._mStopCI - this._mStartCI;
                if (this.stopCI + mv2 >= this._columns)
                {
                    this.startCI = this._columns - 1 - (this.stopCI - this.startCI);
                    this.stopCI = this._columns - 1;
                }
                else
                {
                    this.startCI += mv2;
                    this.stopCI += mv2;
                }
            }
            if (this._mStopRI >= this._mStartRI)
            {
                mv1 = this._mStopRI - this._mStartRI;
                if (this.stopRI + mv1 >= this._rows)
                {
                    this.startRI = this._rows - 1 - (this.stopRI - this.startRI);
                    this.stopRI = this._rows - 1;
                }
                else
                {
                    this.startRI += mv1;
                    this.stopRI += mv1;
                }
            }
            else
            {
                mv1 = this._mStartRI - this._mStopRI;
                if (this.startRI - mv1 < 0)
                {
                    this.stopRI -= this.startRI;
                    this.startRI = 0;
                }
                else
                {
                    this.startRI -= mv1;
                    this.stopRI -= mv1;
                }
            }
        }
        #endregion

        #region 调整处理

        /// <summary>
        /// 灰度是否为16bit
        /// </summary>
        private bool _superone;
        /// <summary>
        /// 灰度是否为16bit
        /// </summary>
        public bool SuperOne
        {
            get
            {
                return _superone;
            }
            set
            {
                _superone = value;
            }
        }

        /// <summary>
        /// 限制大小
        /// </summary>
        private float _limitval;
        /// <summary>
        /// 限制大小
        /// </summary>
        public float Limitval
        {
            get
            {
                return _limitval;
            }
            set
            {
                _limitval = value;
            }
        }
        /// <summary>
        /// 调整选择区域的值: 加、减、乘
        /// </summary>
        /// <param name="param">数量</param>
        /// <param name="oper">操作</param>
        /// <returns>true 成功</returns>
        public bool AjustValue(float param, Operator oper)
        {
            if (_dataSouce == null)
                return false;
            if (this.startCI + this.stopCI + this.startRI + this.stopRI > 0)
            {
                int sci = (this.startCI - 1 < 0 ? 0 : this.startCI - 1);
                int eci = (this.stopCI - 1 < 0 ? 0 : this.stopCI - 1);
                int sri = (this.startRI - 1 < 0 ? 0 : this.startRI - 1);
                int eri = (this.stopRI - 1 < 0 ? 0 : this.stopRI - 1);
                for (int w = sri; w <= eri; w++)
                {
                    for (int c = sci; c <= eci; c++)
                    {
                        switch (oper)
                        {
                            case Operator.Add:
                                this._dataSouce[w, c] += param;
                                break;
                            case Operator.Substract:
                                this._dataSouce[w, c] -= param;
                                break;
                            case Operator.Muliply:
                                this._dataSouce[w, c] *= param;
                                break;
                            default:
                                break;
                        }
                        float limit = SuperOne ? _limitval : 1;
                        this._dataSouce[w, c] = this._dataSouce[w, c] < 0 ? 0 : this._dataSouce[w, c];
                        this._dataSouce[w, c] = this._dataSouce[w, c] > limit ? limit : this._dataSouce[w, c];
                    }
                }
                this.panel_drawzone.Refresh();
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 微调(增加或减少).
        /// </summary>
        /// <param name="value">微调大小</param>
        /// <param name="I">调整数量</param>
        /// <returns>true 成功</returns>
        public bool SetFinetuningvalues(string value, int I)
        {
            if (_dataSouce == null)
                return false;
            float range = 0;
            bool isbit = false;
            switch (value)
            {
                case "0.005":
                    range = float.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case "0.01":
                    range = float.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case "0.02":
                    range = float.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case "1/63":
                    range = float.Parse("0.016", CultureInfo.InvariantCulture);
                    break;
                case "1/225":
                    range = float.Parse("0.004", CultureInfo.InvariantCulture);
                    break;
                case "1%":
                    range = 0.01F;
                    isbit = true;
                    break;
                case "2%":
                    range = 0.02F;
                    isbit = true;
                    break;
                case "5%":
                    range = 0.05F;
                    isbit = true;
                    break;
                default:
                    break;
            }
            if (this.startCI + this.stopCI + this.startRI + this.stopRI > 0)
            {
                int sci = (this.startCI - 1 < 0 ? 0 : this.startCI - 1);
                int eci = (this.stopCI - 1 < 0 ? 0 : this.stopCI - 1);
                int sri = (this.startRI - 1 < 0 ? 0 : this.startRI - 1);
                int eri = (this.stopRI - 1 < 0 ? 0 : this.stopRI - 1);
                for (int w = sri; w <= eri; w++)
                {
                    for (int c = sci; c <= eci; c++)
                    {
                        if (_superone)
                        {
                            this._dataSouce[w, c] += I;
                            this._dataSouce[w, c] = this._dataSouce[w, c] < 0 ? 0 : this._dataSouce[w, c];
                            this._dataSouce[w, c] = this._dataSouce[w, c] > _limitval ? _limitval : this._dataSouce[w, c];
                        }
                        else
                        {
                            if (isbit)
                            {
                                this._dataSouce[w, c] += this._dataSouce[w, c] * range * I;
                            }
                            else
                            {
                                this._dataSouce[w, c] += range * I;
                            }

                            this._dataSouce[w, c] = this._dataSouce[w, c] < 0 ? 0 : this._dataSouce[w, c];
                            this._dataSouce[w, c] = this._dataSouce[w, c] > 1 ? 1 : this._dataSouce[w, c];
                        }
                    }

                }
                this.panel_drawzone.Refresh();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 设置选择区域的值
        /// </summary>
        /// <param name="val">范围0-1</param>
        /// <returns>true 成功</returns>
        public bool SetValues(float val)
        {
            if (_dataSouce == null)
                return false;
            if (this.startCI + this.stopCI + this.startRI + this.stopRI > 0)
            {
                int sci = (this.startCI - 1 < 0 ? 0 : this.startCI - 1);
                int eci = (this.stopCI - 1 < 0 ? 0 : this.stopCI - 1);
                int sri = (this.startRI - 1 < 0 ? 0 : this.startRI - 1);
                int eri = (this.stopRI - 1 < 0 ? 0 : this.stopRI - 1);
                for (int w = sri; w <= eri; w++)
                {
                    for (int c = sci; c <= eci; c++)
                    {

                        this._dataSouce[w, c] = val;
                        this._dataSouce[w, c] = this._dataSouce[w, c] < 0 ? 0 : this._dataSouce[w, c];
                        this._dataSouce[w, c] = this._dataSouce[w, c] > 1 ? 1 : this._dataSouce[w, c];
                    }
                }
                this.panel_drawzone.Refresh();
                return true;
            }
            else
                return false;
        }
        #endregion

        #region 设置显示数据

        /// <summary>
        /// 设置列和行
        /// </summary>
        /// <param name="columns">数量</param>
        /// <param name="rows">数量</param>
        /// <returns>true 成功</returns>
        public bool SetColumnAndRow(int columns, int rows)
        {
            this.Clear();
            if (rows > 0 && columns > 0)
            {
                this._rows = rows + 1;
                this._columns = columns + 1;

                this._hLength = this._columns * _ModuleWidth;
                this._vLength = this._rows * _ModuleHeight;
#if DEBUG
                Debug.WriteLine("实际屏大小：" + _vLength.ToString() + "/" + _hLength.ToString());
#endif
                _isDraw = true;
                this.panel_drawzone_SizeChanged(null, null);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 恢复控件到初始化状态
        /// </summary>
        /// <returns>true 成功</returns>
        public bool Clear()
        {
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

            this._width = ScreenViewNew._ModuleWidth;
            this._height = ScreenViewNew._ModuleHeight;

            this.vScrollBar.Maximum = 0;
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Value = 0;
            this.vScrollBar.Minimum = 0;

            this.hScrollBar.Maximum = 0;
            this.hScrollBar.LargeChange = 1;
            this.hScrollBar.Value = 0;
            this.hScrollBar.Minimum = 0;


            this._isDraw = false;
            this.Refresh();
            if (SelectedRegionChanged != null)
            {
                RegionInfo info = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
                this.SelectedRegionChanged(this, info);
            }
            return true;
        }

        #endregion

        #region 选择区域

        /// <summary>
        /// 获取选择的区域
        /// </summary>
        /// <param name="startColumnIndex">-1 表示未选择</param>
        /// <param name="stopColumnIndex"></param>
        /// <param name="startRowIndex">从1开启</param>
        /// <param name="stopRowIndex"></param>
        /// <returns>true表示操作成功</returns>
        public bool GetSelectedRegion(out int startColumnIndex, out int stopColumnIndex, out int startRowIndex, out int stopRowIndex)
        {
            startColumnIndex = this.startCI;
            stopColumnIndex = this.stopCI;
            startRowIndex = this.startRI;
            stopRowIndex = this.stopRI;

            return IsSelected();

        }

        /// <summary>
        /// 块是否有选择区域
        /// </summary>
        /// <returns></returns>
        public bool IsSelected()
        {
            if (this.stopCI < 0)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// 设置所有列和行的块为选择的状态
        /// </summary>
        /// <returns>true成功</returns>
        public bool SetSelectedRegion()
        {
            if (this._columns <= 0 || this._rows <= 0)
            {
                return false;
            }

            this.startCI = 0;
            this.startRI = 0;
            this.stopRI = this._rows - 1;
            this.stopCI = this._columns - 1;

            this.panel_drawzone.Refresh();

            if (this.SelectedRegionChanged != null)
            {
                RegionInfo info = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
                this.SelectedRegionChanged(this, info);
            }

            return true;
        }


        /// <summary>
        /// 手动指定选择的区域
        /// </summary>
        /// <param name="startRowIndex">开始行  >=0</param>
        /// <param name="stopRowIndex">结束行  >=startRowIndex</param>
        /// <param name="startColumnIndex">开始列 >=1 </param>
        /// <param name="stopColumnIndex">结束列  >=_startColumnIndex</param>
        /// <returns>true成功</returns>
        public bool SetSelectedRegion(int startColumnIndex, int stopColumnIndex, int startRowIndex, int stopRowIndex)
        {
            if (this._columns < 0 || this._rows < 0)
            {
                return false;
            }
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
                RegionInfo info = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
                this.SelectedRegionChanged(this, info);
            }
            return true;
        }

        /// <summary>
        /// 清除所有选择区域
        /// </summary>
        public void ClearSelection()
        {
            this.startCI = -1;
            this.stopCI = -1;
            this.startRI = -1;
            this.stopRI = -1;

            this.panel_drawzone.Refresh();

            if (this.SelectedRegionChanged != null)
            {
                RegionInfo info = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
                this.SelectedRegionChanged(this, info);
            }
        }
        #endregion

        #region 放大和缩小显示

        /// <summary>
        /// 横向，纵向放大缩小事件
        /// </summary>
        /// <param name="x">最终缩小参数</param>
        /// <param name="y">最终缩小参数</param>
        public void SetZoom(float x, float y)
        {
            x = x > 1 ? 1 : x;
            y = y > 1 ? 1 : y;
            hScrollBar.Value = Math.Max(0, (int)((hScrollBar.Maximum - panel_drawzone.Width - 1) * x));
            ScrollEventArgs e = new ScrollEventArgs(ScrollEventType.LargeIncrement, hScrollBar.Value);
            this.hScrollBar_Scroll(null, e);
            vScrollBar.Value = Math.Max(0, (int)((vScrollBar.Maximum - panel_drawzone.Height - 1) * y));
            ScrollEventArgs e1 = new ScrollEventArgs(ScrollEventType.LargeIncrement, vScrollBar.Value);
            this.vScrollBar_Scroll(null, e1);
            this.panel_drawzone.Refresh();
        }
        #endregion

        #region Click和DoubleClick
        /// <summary>
        /// 鼠标点击事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_drawzone_Click(object sender, EventArgs e)
        {
            int posx = ((MouseEventArgs)e).X + hpos;
            int posy = ((MouseEventArgs)e).Y + vpos;
            int ci = 0, ri = 0;
            ci = (int)(posx / _width);
            ri = (int)(posy / _height);
            if (((MouseEventArgs)e).X <= _width && ((MouseEventArgs)e).Y <= _height && ((MouseEventArgs)e).Button == MouseButtons.Left)
            {
                //选择所有区域
                this.startCI = 0;
                this.stopCI = this._columns - 1;
                this.startRI = 0;
                this.stopRI = this._rows - 1;
            }
            else if (((MouseEventArgs)e).X <= _width && ((MouseEventArgs)e).Y > _height && ((MouseEventArgs)e).Button == MouseButtons.Left)
            {
                if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    //选择整行
                    startCI = 0;
                    stopCI = this._columns - 1;
                    if (startRI > ri)
                    {
                        startRI = ri;
                    }
                    else
                    {
                        stopRI = ri;
                    }
                }
                else
                {
                    //选择整行
                    startCI = 0;
                    stopCI = this._columns - 1;
                    startRI = ri;
                    stopRI = ri;
                }


            }
            else if (((MouseEventArgs)e).X > _width && ((MouseEventArgs)e).Y <= _height && ((MouseEventArgs)e).Button == MouseButtons.Left)
            {
                if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    //选择整列
                    startRI = 0;
                    stopRI = this._rows - 1;
                    if (startCI > ci)
                    {
                        startCI = ci;
                    }
                    else
                    {
                        stopCI = ci;
                    }
                }
                else
                {
                    //选择整列
                    startCI = ci;
                    stopCI = ci;
                    startRI = 0;
                    stopRI = this._rows - 1;
                }
            }
            if ((((MouseEventArgs)e).X <= _width || ((MouseEventArgs)e).Y <= _height) && ((MouseEventArgs)e).Button == MouseButtons.Left && this.SelectedRegionChanged != null)
            {
                RegionInfo info = new RegionInfo(this.startCI, this.stopCI, this.startRI, this.stopRI);
                this.SelectedRegionChanged(this, info);
            }
        }
        /// <summary>
        /// 绘制的数据块鼠标双击事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_drawzone_DoubleClick(object sender, EventArgs e)
        {
        }
        #endregion

        #region 设置显示数据
        /// <summary>
        /// 设置要显示的数据
        /// </summary>
        private float[,] _dataSouce = null;

        /// <summary>
        /// 要显示的数据
        /// </summary>
        public float[,] DataSouce
        {
            get
            {
                return this._dataSouce;
            }
            set
            {
                _dataSouce = value;
                this.panel_drawzone.Refresh();
            }
        }

        #endregion

        #region 定义变量
        /// <summary>
        /// 临时x
        /// </summary>
        private int _tmpX;
        /// <summary>
        /// 临时Y
        /// </summary>
        private int _tmpY;
        /// <summary>
        /// 鼠标位置
        /// </summary>
        private MousePos pos;
        /// <summary>
        /// 临时mousepos
        /// </summary>
        private MousePos _tmpPos;
        private int startCI = -1;//选择区域起始列索引
        private int stopCI = -1;//选择区域截至列索引
        private int startRI = -1;//选择区域起始行索引
        private int stopRI = -1;//选择区域截至行索引

        private int _mStartCI = -1;//记录鼠标在区域选择的起始列索引
        private int _mStartRI = -1;//记录鼠标在区域选择的起始行索引
        private int _mStopCI = -1;//记录鼠标在区域选择的当前列索引
        private int _mStopRI = -1;//记录鼠标在区域选择的当前行索引

        private int _startColumnIndex = -1;//记录拖动选择区域的时候鼠标的起始位置列
        private int _stopColumnIndex = -1;//记录拖动选择区域的时候鼠标的截至位置列
        private int _startRowIndex = -1;//记录拖动选择区域的时候鼠标的起始位置行
        private int _stopRowIndex = -1;//记录拖动选择区域的时候鼠标的截至位置行

        private Point _clickPoint = new Point();
        private bool _isMultipleSelect = true;

        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private CPanel panel_drawzone;
        private HScrollBar hScrollBar;
        private VScrollBar vScrollBar;
        private ToolTip toolTip;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.hScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar.LargeChange = 1;
            this.hScrollBar.Location = new System.Drawing.Point(0, 169);
            this.hScrollBar.Maximum = 0;
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(253, 16);
            this.hScrollBar.SmallChange = 0;
            this.hScrollBar.TabIndex = 6;
            this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Location = new System.Drawing.Point(252, 0);
            this.vScrollBar.Maximum = 0;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(16, 169);
            this.vScrollBar.SmallChange = 0;
            this.vScrollBar.TabIndex = 7;
            this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            // 
            // panel_drawzone
            // 
            this.panel_drawzone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_drawzone.BackColor = System.Drawing.Color.DarkGray;
            this.panel_drawzone.Location = new System.Drawing.Point(0, 0);
            this.panel_drawzone.Name = "panel_drawzone";
            this.panel_drawzone.Size = new System.Drawing.Size(252, 169);
            this.panel_drawzone.TabIndex = 5;
            this.panel_drawzone.SizeChanged += new System.EventHandler(this.panel_drawzone_SizeChanged);
            this.panel_drawzone.Click += new System.EventHandler(this.panel_drawzone_Click);
            this.panel_drawzone.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_drawzone_Paint);
            this.panel_drawzone.DoubleClick += new System.EventHandler(this.panel_drawzone_DoubleClick);
            this.panel_drawzone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_drawzone_MouseDown);
            this.panel_drawzone.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_drawzone_MouseMove);
            this.panel_drawzone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_drawzone_MouseUp);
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
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScreenView_Scroll);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
