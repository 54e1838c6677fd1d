using System;
using System.Collections.Generic;
using System.ComponentModel;
#if DEBUG
using System.Diagnostics;
#endif
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Nova.Control.ScreenViewLib
{
    public class ScreenViewNew1 : UserControl
    {
        public delegate void SelectedRectChangeHandle(object sender, Rect args);

        public event SelectedRectChangeHandle SelectedRegionChanged;

        /// <summary>
        /// 绘制区基准列索引
        /// </summary>
        private int baseColIndex
        {
            get { return (int)(hpos / _width); }
        }

        /// <summary>
        /// 绘制区基准行索引
        /// </summary>
        private int baseRowIndex
        {
            get { return (int)(vpos / _height); }
        }

        /// <summary>
        /// 显示区背景色
        /// </summary>
        public Color DrawRegionBackColor
        {
            get
            {
                return panel_drawzone.BackColor;
            }
            set
            {
                panel_drawzone.BackColor = value;
                panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color LineColor//屏幕数据的行列颜色
        {
            get
            {
                return _pen.Color;
            }
            set
            {
                _pen.Color = value;
                panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// 选中单元格覆盖颜色
        /// </summary>
        public Color SelectRectColor
        {
            get
            {
                return _selbrush.Color;
            }
            set
            {
                _selbrush.Color = value;
                panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// 是否显示数字
        /// </summary>
        public bool IsDrawNum
        {
            get
            {
                return _isnum;
            }
            set
            {
                _isnum = value;
                panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// 数字颜色
        /// </summary>
        public Color NumColor
        {
            get
            {
                return _brush.Color;
            }
            set
            {
                _brush.Color = value;
                panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// 数字字体
        /// </summary>
        public Font NumFont
        {
            get
            {
                return _font;
            }
            set
            {
                _font = value;
                panel_drawzone.Refresh();
            }
        }

        /// <summary>
        /// 模组宽度,模组宽和高必须相等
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
                this.vScrollBar.SmallChange = this.ModuleWidth;
                _hLength = this.Columns * _ModuleWidth;

                _vLength = this.Rows * _ModuleHeight;
#if DEBUG
                Debug.WriteLine("实际屏大小：" + _vLength.ToString() + "/" + _hLength.ToString());
#endif
                panel_drawzone_SizeChanged(null, null);
            }
        }

        /// <summary>
        /// 模组高度,模组宽和高必须相等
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
                hScrollBar.SmallChange = _ModuleHeight;
                _hLength = this.Columns * _ModuleWidth;
                _vLength = this.Rows * _ModuleHeight;
#if DEBUG
                Debug.WriteLine("实际屏大小：" + _vLength.ToString() + "/" + _hLength.ToString());
#endif
                panel_drawzone_SizeChanged(null, null);
            }
        }

        /// <summary>
        /// 模组组大小显示
        /// </summary>
        public Size ModuleGroupSize
        {
            get
            {
                return _ModuleGroupSize;
            }
            set
            {
                if (value.Width == 0)
                {
                    value.Width = 1;
                }
                if (value.Height == 0)
                {
                    value.Height = 1;
                }
                _ModuleGroupSize = value;
                panel_drawzone_SizeChanged(null, null);
            }
        }

        /// <summary>
        /// 是否打开模组组网格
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
        /// <summary>
        /// 模组组颜色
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

        public bool IsMultipleSelect
        {
            get
            {
                return _isMultipleSelect;
            }
            set
            {
                _isMultipleSelect = value;
            }
        }

        public ScreenViewDataSource DataSouce
        {
            get
            {
                return _dataSouce;
            }
            set
            {
                _dataSouce = value;
                panel_drawzone.Refresh();
            }
        }

        public static string RowText = "行";
        public static string ColumnText = "列";

        /// <summary>
        /// 行格子数
        /// </summary>
        public int Rows
        {
            get;
            private set;
        } = 0;

        /// <summary>
        /// 列格子数
        /// </summary>
        public int Columns
        {
            get;
            private set;
        } = 0;
        private bool _isDrawModuleGroupLine = false;
        private Color _moduleGroupColor = Color.Red;
        private float _width;
        private float _height;
        private int _hLength = 0;
        private int _vLength = 0;
        private int panelH = 0;
        private int panelW = 0;
        private int vpos = 0;//滚动条的垂直滚动位置
        private int hpos = 0;//滚动条的水平滚动位置

        private Pen _pen = new Pen(Color.Black);
        private Font _font = new Font("宋体", 8);
        private SolidBrush _brush = new SolidBrush(Color.Blue);
        private SolidBrush _selbrush = new SolidBrush(Color.Yellow);
        private SolidBrush _headbrush = new SolidBrush(Color.Gray);
        private bool _isDraw = false;
        private bool _isnum = true; // is draw hex data
        private bool _isedit = false;
        private List<Rect> selectedRects = new List<Rect>();  //all the selected cell
        private Point _clickPoint;
        private bool _isMultipleSelect = true;
        private int _ModuleHeight = 20;
        private int _ModuleWidth = 20;
        private Size _ModuleGroupSize = new Size(4,4);
        private ScreenViewDataSource _dataSouce = null;

        /// <summary>
        /// 设置最大值,未用
        /// </summary>
        public float MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                this._maxValue = value;
            }
        }

        /// <summary>
        /// 设置行,列。并重新绘制
        /// </summary>
        /// <param name="columns"></param>
        /// <param name="rows"></param>
        public bool SetColumnAndRow(int columns, int rows)
        {
            Clear();
            if (rows <= 0 || columns <= 0)
            {
                return false;
            }
            this.Rows = rows+1;//多出扫描行
            this.Columns = columns+1;//多出一列，多出一灰色列，给表格增加一个轮廓
            _hLength = this.Columns * _ModuleWidth;
            _vLength = this.Rows * _ModuleHeight;
#if DEBUG
            Debug.WriteLine("实际屏大小：" + _vLength.ToString() + "/" + _hLength.ToString());
#endif
            _isDraw = true;
            panel_drawzone_SizeChanged(null, null);
            return true;
        }

        /// <summary>
        /// 清空绘图数据与位置数据
        /// </summary>
        /// <returns></returns>
        public bool Clear()
        {
            Columns = 0;
            Rows = 0;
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

            _isDraw = false;
            this.currentMouseRect = null;
            this.selectedRects.Clear();
            this.Refresh();
            if (SelectedRegionChanged != null)
            {
                SelectedRegionChanged(this, new Rect(-1, -1, -1, -1));
            }

            return true;
        }

        /// <summary>
        /// 得到已经选中的区域块
        /// </summary>
        /// <param name="rects"></param>
        /// <returns></returns>
        public bool GetSelectedRegion(out List<Rect> rects)
        {
            rects = selectedRects;
            return IsSelected();
        }

        /// <summary>
        /// 是否已经选中
        /// </summary>
        /// <returns></returns>
        public bool IsSelected()
        {
            return this.selectedRects.Count > 0;
        }

        /// <summary>
        /// 全选设置
        /// </summary>
        /// <returns></returns>
        public bool SetSelectedRegion()
        {
            if (Columns <= 0 || Rows <= 0)
                return false;
            Rect newRect = new Rect(0, 0, Columns - 2, Rows - 2);
            selectedRects.Add(newRect);
            panel_drawzone.Refresh();
            if (SelectedRegionChanged != null)
            {
                SelectedRegionChanged(this, newRect);
            }
            return true;
        }

        /// <summary>
        /// 区域设置
        /// </summary>
        /// <param name="startColumnIndex"></param>
        /// <param name="stopColumnIndex"></param>
        /// <param name="startRowIndex"></param>
        /// <param name="stopRowIndex"></param>
        /// <returns></returns>
        public bool SetSelectedRegion(int startColumnIndex, int stopColumnIndex, int startRowIndex, int stopRowIndex)
        {
            if (Columns < 0 || Rows < 0)
                return false;
            if (startColumnIndex < 0 || startColumnIndex >= Columns)
                return false;
            if (stopColumnIndex < 0 || stopColumnIndex >= Columns)
                return false;
            if (startRowIndex < 0)
                return false;
            if (stopRowIndex < 0)
                return false;
            if (startColumnIndex > stopColumnIndex || startRowIndex > stopRowIndex)
                return false;

            Rect newRect = new Rect(startColumnIndex, startRowIndex, stopColumnIndex, stopRowIndex);
            selectedRects.Add(newRect);
            panel_drawzone.Refresh();

            if (SelectedRegionChanged != null)
            {
                SelectedRegionChanged(this, newRect);
            }

            return true;
        }

        /// <summary>
        /// 清楚区域已选择所有点
        /// </summary>
        public void ClearSelection()
        {
            this.currentMouseRect = null;
            this.selectedRects.Clear();
            panel_drawzone.Refresh();
            if (SelectedRegionChanged != null)
            {
                SelectedRegionChanged(this, new Rect(-1, -1, -1, -1));
            }
        }

        /// <summary>
        /// 重置缩放
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SetZoom(float x, float y)
        {
            x = x > 1 ? 1 : (x < 0 ? 0 : x);

            y = y > 1 ? 1 : (y < 0 ? 0 : y);

            this.hScrollBar.Value = Math.Max(this.hScrollBar.Minimum, (int)((this.hScrollBar.Maximum - this.panel_drawzone.Width - 1) * x));
            ScrollEventArgs hEvet = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.hScrollBar.Value);
            hScrollBar_Scroll(null, hEvet);

            this.vScrollBar.Value = Math.Max(this.vScrollBar.Minimum, (int)((this.vScrollBar.Maximum - this.panel_drawzone.Height - 1) * y));
            ScrollEventArgs vEvet = new ScrollEventArgs(ScrollEventType.LargeIncrement, this.vScrollBar.Value);
            this.vScrollBar_Scroll(null, vEvet);

            panel_drawzone.Refresh();
        }

        private void panel_drawzone_DoubleClick(object sender, EventArgs e)
        {
            _isedit = true;
        }

        public void UpdateDataSource(int x, int y, List<string> strList)
        {
            _dataSouce.UpdateData(x, y, strList);
            panel_drawzone.Refresh();
        }

        IContainer components = null;


        #region Windows 窗体设计器生成的代码

        public ScreenViewNew1()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            _width = _ModuleWidth;
            _height = _ModuleHeight;

            panelH = panel_drawzone.Height;

            panelW = panel_drawzone.Width;
            MouseWheel -= DrawZoneMouseWheel;
            MouseWheel += DrawZoneMouseWheel;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.EnableNotifyMessage, true);
#if DEBUG
            Debug.WriteLine("初始化绘制区大小:" + panelH.ToString() + "/" + panelW.ToString());
#endif
        }

        private void DrawZoneMouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)//往上
            {
                if (vScrollBar.Value < _ModuleHeight)
                {
                    vScrollBar.Value = 0;
                }
                else
                {
                    vScrollBar.Value -= _ModuleHeight;
                }
            }
            else
            {
                if ((vScrollBar.Value + panel_drawzone.Height + _ModuleHeight) > vScrollBar.Maximum)
                {
                    if ((vScrollBar.Maximum - panel_drawzone.Height) < 0)
                    {
                        vScrollBar.Value = 0;
                    }
                    else
                    {
                        vScrollBar.Value = vScrollBar.Maximum - panel_drawzone.Height;

                    }
                }
                else
                {
                    vScrollBar.Value += _ModuleHeight;
                }
            }
            vScrollBar_Scroll(this, null);
        }

        /// <summary>
        /// override base message
        /// </summary>
        /// <param name="m"></param>
        protected override void OnNotifyMessage(Message m)
        {
            //Filter out the WM_ERASEBKGND message
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }

        private void ScreenView_Scroll(object sender, ScrollEventArgs e)
        {
            int diff_v = 0;
            int diff_h = 0;
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                diff_h = e.NewValue;
            }
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                diff_v = e.NewValue;
            }
        }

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
            }
            else
            {
                if (vpos != vScrollBar.Value)
                {
                    vpos = vScrollBar.Value;
#if DEBUG
                    Debug.WriteLine("垂直滚动位置：" + vpos.ToString());
#endif
                    panel_drawzone.Refresh();
                }
            }
        }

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

        private void panel_drawzone_SizeChanged(object sender, EventArgs e)
        {
            panelH = panel_drawzone.Height;
            panelW = panel_drawzone.Width;
#if DEBUG
            Debug.WriteLine("更改后的绘制区大小:" + panel_drawzone.Width.ToString() + "/" + panel_drawzone.Height.ToString());
#endif
            if (_isDraw)
            {
                if (_vLength > panelH)
                {
                    _height = _ModuleHeight;
                    vScrollBar.Maximum = _vLength - 1;
                    vScrollBar.LargeChange = panelH;
                    vScrollBar.SmallChange = _ModuleHeight;
                    if (vpos + panelH > _vLength)
                    {
                        vScrollBar.Value = _vLength - panelH;
                    }

                }
                else
                {
                    _height = (float)panelH / (float)Rows;
                    vScrollBar.LargeChange = panelH;
                    vScrollBar.Maximum = panelH - 1;
                    vScrollBar.SmallChange = _ModuleHeight;
                    vScrollBar.Value = 0;
                }
                vpos = vScrollBar.Value;
#if DEBUG
                Debug.WriteLine("垂直滚动条长：" + vScrollBar.Maximum.ToString());
                Debug.WriteLine("垂直滚动位置：" + vScrollBar.Value.ToString());
#endif
                if (_hLength > panelW)
                {
                    _width = _ModuleWidth;

                    hScrollBar.Maximum = _hLength - 1;
                    hScrollBar.LargeChange = panelW;
                    hScrollBar.SmallChange = ModuleHeight;
                    if (hpos + panelW > _hLength)
                    {
                        hScrollBar.Value = _hLength - panelW;
                    }
                }
                else
                {
                    _width = (float)panelW / (float)Columns;
                    hScrollBar.LargeChange = panelW;
                    hScrollBar.Maximum = panelW - 1;
                    hScrollBar.SmallChange = ModuleWidth;
                    hScrollBar.Value = 0;
                }
                hpos = hScrollBar.Value;
#if DEBUG
                Debug.WriteLine("水平滚动条长：" + hScrollBar.Maximum.ToString());
                Debug.WriteLine("水平滚动位置：" + hScrollBar.Value.ToString());
#endif
                panel_drawzone.Refresh();
            }

        }

        private void panel_drawzone_Paint(object sender, PaintEventArgs e)
        {
            if (_isDraw)
            {
                DrawProc(e.Graphics, panel_drawzone.Width, panel_drawzone.Height);
            }
            else
            {
                e.Graphics.Clear(panel_drawzone.BackColor);
            }

        }

        int _tmpX = 0;
        int _tmpY = 0;

        MousePos pos;
        MousePos _tmpPos;

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_drawzone_MouseMove(object sender, MouseEventArgs e)
        {
            if(currentMouseRect == null) return;
            if (_tmpX != e.X || _tmpY != e.Y)
            {
                _tmpX = e.X;
                _tmpY = e.Y;
                if (this.Columns <= 0 || this.Rows <= 0)
                {
                    toolTip.SetToolTip(panel_drawzone, "");
                    return;
                }
                int col, row;
                GetCellIndex(e, out col, out row);
                if (col < 0 || row < 0)
                {
                    toolTip.SetToolTip(panel_drawzone, "");
                }
                else
                {
                    toolTip.SetToolTip(panel_drawzone, RowText + ":" + row + "\n" + ColumnText + ":" + col);
                }

                if (e.Button == MouseButtons.Left)
                {
                    if (!((e.X >= 0 && e.X < panel_drawzone.Width) && (e.Y >= 0 && e.Y < panel_drawzone.Height)))
                    {
                        return;
                    }

                    int endRow;
                    if (row == -1)
                    {
                        endRow = Rows - 2;
                    }
                    else
                    {
                        endRow = row + baseRowIndex;
                    }

                    currentMouseRect.StopRow = endRow;

                    int endCol;
                    if (col == -1)
                    {
                        endCol = Columns - 2;
                    }
                    else
                    {
                        endCol = col + baseColIndex;
                    }
                    currentMouseRect.StopCol = endCol;

                    UpdateScroll(col, row);

                    if (SelectedRegionChanged != null)
                    {
                        SelectedRegionChanged(this, currentMouseRect);
                    }


                    panel_drawzone.Refresh();
                }
            }
        }

        private void UpdateScroll(int col,int row)
        {
            UpdateHScroll(col);
            UpdateVScroll(row);
        }

        private void UpdateVScroll(int row)
        {
            int maxRow = panel_drawzone.Height / _ModuleHeight;
            if (row >= (maxRow - 2))
            {
                if (vScrollBar.Value + _ModuleHeight > (vScrollBar.Maximum - panel_drawzone.Height))
                {
                    vScrollBar.Value = Math.Max(vScrollBar.Minimum, vScrollBar.Maximum - panel_drawzone.Height);
                }
                else
                {
                    vScrollBar.Value = vScrollBar.Value + _ModuleHeight;
                }
            }
            else if (row == 0)
            {
                if (vScrollBar.Value - _ModuleHeight < vScrollBar.Minimum)
                {
                    vScrollBar.Value = vScrollBar.Minimum;
                }
                else
                {
                    vScrollBar.Value = vScrollBar.Value - _ModuleHeight;
                }
            }

            ScrollEventArgs eve = new ScrollEventArgs(ScrollEventType.SmallIncrement, vScrollBar.Value);

            vScrollBar_Scroll(vScrollBar, eve);
        }

        private void UpdateHScroll(int col)
        {
            int maxCol = panel_drawzone.Width / _ModuleWidth;
            if (col >= (maxCol - 2))
            {
                if (hScrollBar.Value + _ModuleWidth > (hScrollBar.Maximum - panel_drawzone.Width))
                {
                    hScrollBar.Value = Math.Max(hScrollBar.Minimum, hScrollBar.Maximum - panel_drawzone.Width);
                }
                else
                {
                    hScrollBar.Value = hScrollBar.Value + _ModuleWidth;
                }
            }
            else if (col == 0)
            {
                if (hScrollBar.Value - _ModuleWidth < hScrollBar.Minimum)
                {
                    hScrollBar.Value = hScrollBar.Minimum;
                }
                else
                {
                    hScrollBar.Value = hScrollBar.Value - _ModuleWidth;
                }
            }
            ScrollEventArgs eve = new ScrollEventArgs(ScrollEventType.SmallIncrement, hScrollBar.Value);
            hScrollBar_Scroll(hScrollBar, eve);
        }

        //鼠标左键按下，释放
        Rect currentMouseRect;
        private float _maxValue;

        private void panel_drawzone_MouseDown(object sender, MouseEventArgs e)
        {
            if (!_isMultipleSelect || !((ModifierKeys & Keys.Control) == Keys.Control))
            {
                selectedRects.Clear();
            }
            Console.WriteLine("panel_drawzone_MouseDown");
            if (this.Columns <= 0 || this.Rows <= 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                int col, row;
                GetCellIndex(e, out col, out row);
                if (col < 0 || row < 0)
                {
                    toolTip.SetToolTip(panel_drawzone, "");
                }
                else
                {
                    toolTip.SetToolTip(panel_drawzone, RowText + ":" + row + "\n" + ColumnText + ":" + col);
                }

                int startCol;
                int startRow;
                int endCol;
                int endRow;
                if (row == -1)
                {
                    startRow = 0;
                    endRow = Rows - 2;
                }
                else
                {
                    startRow = row + baseRowIndex;
                    endRow = row + baseRowIndex;
                }

                if (col == -1)
                {
                    startCol = 0;
                    endCol = Columns - 2;
                }
                else
                {
                    startCol = col + baseColIndex;
                    endCol = col + baseColIndex;
                }

                currentMouseRect = new Rect(startCol, startRow, endCol, endRow);

                selectedRects.Add(currentMouseRect);

            }
            else if (e.Button == MouseButtons.Right)
            {
                ClearSelection();
            }
            panel_drawzone.Focus();
        }



        /// <summary>
        /// 通过鼠标位置获取单元格的索引
        /// </summary>
        /// <param name="e"></param>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        private void GetCellIndex(MouseEventArgs e, out int columnIndex, out int rowIndex)
        {
            int x = e.X;
            int y = e.Y;

            columnIndex = (int)Math.Ceiling((x - (_width - hpos % _width)) / _width) - 1;
            rowIndex = (int)Math.Ceiling((y - (_height - vpos % _height)) / _height) - 1;
        }

        private void panel_drawzone_MouseUp(object sender, MouseEventArgs e)
        {
            Console.WriteLine("panel_drawzone_MouseUp");
            if (this.Columns <= 0 || this.Rows <= 0)
            {
                return;
            }
            panel_drawzone.Refresh();
        }

        /// <summary>
        /// 控件绘图处理函数
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bufwidth"></param>
        /// <param name="bufheight"></param>
        private void DrawProc(Graphics g, int bufwidth, int bufheight)
        {
            g.SmoothingMode = SmoothingMode.HighSpeed;
            g.PixelOffsetMode = PixelOffsetMode.HighSpeed;
            g.Clear(panel_drawzone.BackColor);
            //绘制区列数
            int buffercellcountX = (int)(bufwidth / _width);
            //绘制区行数
            int buffercellcountY = (int)(bufheight / _height);
            //横向滚动整格的偏移量
            float hexclength = _width - (hpos % _width);
            //纵向滚动整格的偏移量
            float vexclength = _height - (vpos % _height);


            //绘制区域
            selectedRects.ForEach(rect =>
            {
                float x = ((Math.Min(rect.StartCol, rect.StopCol) - baseColIndex) * _width) + hexclength;
                float y = ((Math.Min(rect.StartRow, rect.StopRow) - baseRowIndex) * _height) + vexclength;
                float width = (Math.Abs(rect.StopCol - rect.StartCol) + 1) * _width;
                float height = (Math.Abs(rect.StopRow - rect.StartRow) + 1) * _height;
                if (x < _width)
                {
                    width -= _width - x;
                    x = _width;
                }
                if (y < _height)
                {
                    height -= _height - y;
                    y = _height;
                }
                g.FillRectangle(_selbrush, x, y, width, height);           
            });

            //绘制区域的线和头
            for (int y = 0; y < buffercellcountY; y++)
            {
                //画线的坐标
                if (y < 1)
                {
                    g.DrawLine(_pen, 0, _height, bufwidth, _height);
                    g.FillRectangle(_headbrush, 0, 0, bufwidth, _height);
                    g.FillRectangle(_headbrush, 0, _height + 1, _width, bufheight);
                }
                else
                {
                    g.DrawLine(_pen, 0, _height * y + vexclength, bufwidth, _height * y + vexclength);
                }
                //画数字的坐标
                if (_isnum)
                {
                    if (_height * y + vexclength + 5 > _height)
                    {
                        g.DrawString((baseRowIndex + y).ToString(), _font, _brush, 5, _height * y + vexclength + 5);
                        g.DrawString("R", _font, _brush, ModuleWidth - 10, _height * y + vexclength + 5);
                        g.DrawString("G", _font, _brush, ModuleWidth - 10, _height * y + vexclength + 5 + _font.Height);
                        g.DrawString("B", _font, _brush, ModuleWidth - 10, _height * y + vexclength + 5 + _font.Height * 2);
                    }
                }

                //绘制区域的列
                for (int x = 0; x < buffercellcountX; x++)
                {
                    //画线
                    if (x < 1)
                    {
                        g.DrawLine(_pen, _width, 0, _width, bufheight);
                    }
                    else
                    {
                        g.DrawLine(_pen, _width * x + hexclength, 0, _width * x + hexclength, bufheight);
                    }

                    //画数字
                    if (_isnum && y < 1)
                    {
                        if (_width * x + hexclength + 5 > _width)
                        {
                            g.DrawString((baseColIndex + x).ToString(), _font, _brush, _width * x + hexclength + 5, 5);
                        }
                    }

                    if (_dataSouce != null)
                    {
                        if (_height * y + vexclength + 5 > _height && _width * x + hexclength + 5 > _width)
                        {
                            DrawMutiRowStringOfCell(g, y, x, baseColIndex, baseRowIndex, hexclength, vexclength);
                        }
                    }

                }
            }
            //绘制模组格子
            if (_isDrawModuleGroupLine)
            {
                float cellWidth = _width * ModuleGroupSize.Width;
                float cellHeight = _height * ModuleGroupSize.Height;
                int cellSizeX = (int)(bufwidth / cellWidth);
                int cellSizeY = (int)(bufheight / cellHeight);
                if ((int)(bufwidth % cellWidth) != 0)
                {
                    cellSizeX++;
                }
                if ((int)(bufheight % cellHeight) != 0)
                {
                    cellSizeY++;
                }
                float startX = cellWidth - (hpos % cellWidth);
                float startY = cellHeight - (vpos % cellHeight);
                Pen bluepen = new Pen(ModuleGroupColor);
                for (int x = 0; x < cellSizeX; x++)
                {
                    g.DrawLine(bluepen, cellWidth * x + startX, 0, cellWidth * x + startX, bufheight);
                }
                for (int y = 0; y < cellSizeY; y++)
                {
                    g.DrawLine(bluepen, 0, cellHeight * y + startY, bufwidth, cellHeight * y + startY);
                }
                bluepen.Dispose();
            }

        }

        private void DrawMutiRowStringOfCell(Graphics g,int i,int j,int baseCol,int baseRow,float hexclength,float vexclength)
        {
            int count = 0;
            foreach(string str in _dataSouce.GetData(i+baseRow, j+baseCol))
            {
                g.DrawString(str, _font, _brush, _width * j + hexclength, _height * i + vexclength + 5 + (count++) * _font.Height);
            }
        }

        #endregion
        #region 组件设计器生成的代码
        private HScrollBar hScrollBar;
        private VScrollBar vScrollBar;
        private CPanel panel_drawzone;
        private ToolTip toolTip;


        #endregion


        #region "override"

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _pen.Dispose();
                _font.Dispose();
                _brush.Dispose();
                _selbrush.Dispose();
                _headbrush.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "event handler"


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel_drawzone = new Nova.Control.ScreenViewLib.CPanel();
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
