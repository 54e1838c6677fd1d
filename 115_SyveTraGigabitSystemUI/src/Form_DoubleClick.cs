/*
 * Shows one border of a scan board as a strip of numbered 24-pixel cells and lets the user toggle
 * cells by clicking or by dragging a rectangle. Left and right borders give a vertical strip with
 * one cell per unit of ScanBoard.Height; top and bottom borders give a horizontal strip with one
 * cell per unit of ScanBoard.Width. Load builds the shared bitmap _bmp and shows it in the picture
 * box. The mouse handlers map points to cell indices through GetPointNum and repaint cells through
 * DrawSelect and ClearSelect. Chosen indices stay in SelectDic after OK or Cancel, while
 * _selectNumRect remembers the last dragged rectangle so that a later drag without Ctrl can undo
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 灯窗口的高级选项
    /// </summary>
    public partial class Form_DoubleClick : Form
    {
        /// <summary>
        /// 选择边框类型
        /// </summary>
        public SelectBorderType Type
        {
            // The constructor argument only sizes the window and does not set this, so it must be
            // set before the form loads; otherwise the default LeftTopPoint makes Load return
            // without drawing anything.
            set { type = value; }
            get { return type; }
        }
        /// <summary>
        /// 选择边框类型
        /// </summary>
        private SelectBorderType type = SelectBorderType.LeftTopPoint;
        /// <summary>
        /// 扫描板参数
        /// </summary>
        public ScanBoardRegionInfo ScanBoard
        {
            // Height sets the cell count for left and right borders and Width sets it for top and
            // bottom ones; Load draws nothing when either is zero.
            set { scanBoard = value; }
            get { return scanBoard; }
        }
        /// <summary>
        /// 扫描板参数
        /// </summary>
        private ScanBoardRegionInfo scanBoard = new ScanBoardRegionInfo();
        /// <summary>
        /// 多语言文件路径
        /// </summary>
        public string LanguageFilePath
        {
            // Handed to MultiLanguageUtils.UpdateLanguage when the form loads.
            get { return _languageFilePath; }
            set { _languageFilePath = value; }
        }
        /// <summary>
        /// 多语言文件路径
        /// </summary>
        private string _languageFilePath = "";
        /// <summary>
        /// 存储选择灯板内容
        /// </summary>
        public Dictionary<int, SelectType> SelectDic
        {
            // Keys are zero-based cell indices and values record whether a cell came from a click
            // or a rectangle. Closing the form leaves this dictionary intact, so it still holds
            // the selection afterwards.
            set { _selectDic = value; }
            get { return _selectDic; }
        }
        /// <summary>
        /// 存储选择灯板内容
        /// </summary>
        private Dictionary<int, SelectType> _selectDic = new Dictionary<int, SelectType>();
        /// <summary>
        /// 选择颜色
        /// </summary>
        private ushort[] rgbValues = new ushort[3];
        /// <summary>
        /// 是否按下Ctrl键
        /// </summary>
        private bool isPressCtrl = false;
        /// <summary>
        /// 图像实际宽度
        /// </summary>
        private int bmpWidth = 0;
        /// <summary>
        /// 图像实际高度
        /// </summary>
        private int bmpHeight = 0;
        /// <summary>
        /// 内含gdi+绘图的Bitmap位图
        /// </summary>
        private Bitmap _bmp;
        /// <summary>
        /// 窗喜大小
        /// </summary>
        private Size picsize;
        /// <summary>
        /// 鼠标起始选择位置
        /// </summary>
        private Point start;
        /// <summary>
        /// 鼠标终止选择位置
        /// </summary>
        private Point end;
        /// <summary>
        /// 是否鼠标按下
        /// </summary>
        private bool blnDraw;
        /// <summary>
        /// 画图
        /// </summary>
        private Graphics g;
        /// <summary>
        /// 序号字体
        /// </summary>
        private static readonly Font _numFont = new Font("宋体", 8);
        /// <summary>
        /// 选择的矩形范围内的灯点序号
        /// </summary>
        private List<int> _selectNumRect = new List<int>();
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="type1"></param>
        public Form_DoubleClick(SelectBorderType type1)
        {
            // This must run first so that the sizes set below override the designer's 280×490
            // client size.
            InitializeComponent();
            if (type1 == SelectBorderType.LeftBorder || type1 == SelectBorderType.RightBorder)
            {
                this.Size = new Size(300, 700);
            }
            else if (type1 == SelectBorderType.TopBorder || type1 == SelectBorderType.BottomBorder)
            {
                this.Size = new Size(900, 350);
            }
            this.Refresh();
            // CenterParent places the window over its owner when it is shown with ShowDialog.
            StartPosition = FormStartPosition.CenterParent; 
        }
         /// <summary>
        /// 加载窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_DoubleClick_Load(object sender, EventArgs e)
        {            
            MultiLanguageUtils.UpdateLanguage(_languageFilePath, this);

            // The wheel handler is hooked on the form, not on the panel, so panel1_MouseWheel gets
            // form-relative coordinates and checks by itself whether the cursor is over the panel.
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseWheel);

            // This is the background colour of unselected cells. DrawOriginalTopoGraphy writes
            // these three values in order into 24bpp memory, which stores blue, green and red, so
            // a cell shows R=135, G=206, B=250. ClearSelect builds the same colour through
            // Color.FromArgb(rgbValues[2], rgbValues[1], rgbValues[0]), so a cleared cell matches
            // an untouched one.
            rgbValues[0] = 250;
            rgbValues[1] = 206;
            rgbValues[2] = 135;
            // With no cells to show, _bmp stays null, and the mouse handlers and button1_Click
            // then return early.
            if (scanBoard.Height == 0 || scanBoard.Width == 0)
            {
                return;
            }
            // Each cell takes 24 pixels, so a board of height 10 gives a 24×240 bitmap for a side
            // border.
            if (type == SelectBorderType.LeftBorder || type == SelectBorderType.RightBorder)
            {
                this.pictureBox1.Location = new Point(3, 3);
                bmpHeight = scanBoard.Height * 24;
                bmpWidth = 24;
            }
            else if (type == SelectBorderType.TopBorder || type == SelectBorderType.BottomBorder)
            {
                this.pictureBox1.Location = new Point(3, 3);
                bmpHeight = 24;
                bmpWidth = scanBoard.Width * 24;
            }
            else
            {
                // Any other border type, such as the default LeftTopPoint, also leaves _bmp null.
                return;
            }

            //绘制初始图像
            this.DrawOriginalTopoGraphy();

            if (type == SelectBorderType.LeftBorder || type == SelectBorderType.RightBorder)
            {
                // Cell 9 exists only when the count exceeds 9. Adding key 9 and clearing it at
                // once repaints cell 9 with the background fill and its number, and leaves
                // SelectDic without key 9. Dictionary.Add throws if a SelectDic set by the caller
                // already holds 9.
                if (scanBoard.Height > 9)
                {
                    _selectDic.Add(9, SelectType.Click);
                    this.ClearSelect(9);
                }
            }
            else if (type == SelectBorderType.TopBorder || type == SelectBorderType.BottomBorder)
            {
                if (scanBoard.Width > 9)
                {
                    _selectDic.Add(9, SelectType.Click);
                    this.ClearSelect(9);
                }
            }
        }
        /// <summary>
        /// 移动滚轮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Scrolls the strip 10 pixels per wheel event along its long axis. AutoScrollPosition
            // reads back negative offsets but is set with positive ones, hence Math.Abs. For
            // example, a reading of Y = -40 becomes 50 on a downward turn (Delta < 0) and 30 on an
            // upward one.
            if (type == SelectBorderType.LeftBorder || type == SelectBorderType.RightBorder)
            {
                if (_bmp != null)
                {
                    Point mPoint = new Point(e.X, e.Y);
                    // The form-relative point and the panel's rectangle are both converted to
                    // screen coordinates so they can be compared.
                    mPoint = this.PointToScreen(mPoint);
                    if (panel1.RectangleToScreen(panel1.DisplayRectangle).Contains(mPoint))
                    {
                        Point lastPoint = panel1.AutoScrollPosition;
                        if (e.Delta < 0)
                        {
                            lastPoint.Y = Math.Abs(lastPoint.Y) + 10;
                        }
                        else
                        {
                            lastPoint.Y = Math.Abs(lastPoint.Y) - 10;
                        }
                        panel1.AutoScrollPosition = lastPoint;
                    }
                }
            }
            else if (type == SelectBorderType.TopBorder || type == SelectBorderType.BottomBorder)
            {
                // This is the same scroll as above, applied along X for the horizontal strip.
                if (_bmp != null)
                {
                    Point mPoint = new Point(e.X, e.Y);
                    mPoint = this.PointToScreen(mPoint);
                    if (panel1.RectangleToScreen(panel1.DisplayRectangle).Contains(mPoint))
                    {
                        Point lastPoint = panel1.AutoScrollPosition;
                        if (e.Delta < 0)
                        {
                            lastPoint.X = Math.Abs(lastPoint.X) + 10;
                        }
                        else
                        {
                            lastPoint.X = Math.Abs(lastPoint.X) - 10;
                        }
                        panel1.AutoScrollPosition = lastPoint;
                    }
                }
            }
        }

  
        /// <summary>
        /// 鼠标按下事件，记录起始选择坐标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // There is nothing to select before Load has built the bitmap.
            if (_bmp == null)
            {
                return;
            }
            if (pictureBox1.Image == null && pictureBox1.BackgroundImage == null)
            {
                return;
            }

            if (g != null)
            {
                // Only one screen Graphics is kept, and the previous drag's one is released before
                // the next is created.
                g.Dispose();
            }
            // This draws on the picture box's screen surface, not into _bmp, so the rubber band
            // disappears at the next Refresh.
            g = pictureBox1.CreateGraphics();

            // start and end stay equal until MouseMove updates end, and MouseUp treats equal
            // points as a click.
            start.X = e.X;
            start.Y = e.Y;
            end.X = e.X;
            end.Y = e.Y;

            //开始绘制 
            blnDraw = true;
        }
        /// <summary>
        /// 鼠标移动事件，实时绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (_bmp == null)
            {
                return;
            }
            if (pictureBox1.Image == null && pictureBox1.BackgroundImage == null)
            {
                return;
            }
            //绘制前清空原有界面
            if (blnDraw == true)
            {
                // Repainting from the image erases the previous rubber band before the new one is
                // drawn.
                pictureBox1.Refresh();
                end.X = e.X;
                end.Y = e.Y;
                // The rectangle is normalised for all four drag directions because DrawRectangle
                // needs a positive size. For example, dragging from (50,30) to (20,10) gives width
                // -30 and height -20, so the rectangle is drawn at (20,10) with size 30×20.
                int width = end.X - start.X;
                int height = end.Y - start.Y;
                if (width >= 0 && height >= 0)
                {
                    g.DrawRectangle(Pens.Blue, start.X, start.Y, width, height);
                }
                else if (width < 0 && height < 0)
                {
                    g.DrawRectangle(Pens.Blue, end.X, end.Y, 0 - width, 0 - height);
                }
                else if (width >= 0 && height < 0)
                {
                    g.DrawRectangle(Pens.Blue, start.X, end.Y, width, 0 - height);
                }
                else
                {
                    g.DrawRectangle(Pens.Blue, end.X, start.Y, 0 - width, height);
                }
              
            }
        }
        /// <summary>
        /// 绘制节点
        /// </summary>
        /// <param name="num"></param>
        private void ClearSelect(int num)
        {
            // Returns cell num to its unselected look and drops it from SelectDic, but only when
            // it is a key there; otherwise the bitmap is left alone. A negative num, such as the
            // -1 that GetPointNum returns for a miss, is ignored. _bmp is changed in place without
            // a refresh, so the change shows at the picture box's next repaint.
            if (num < 0)
            {
                return;
            }
            Graphics _g = Graphics.FromImage(_bmp);
            Size strFont = TextRenderer.MeasureText(num.ToString(), _numFont);
            if (type == SelectBorderType.LeftBorder || type == SelectBorderType.RightBorder)
            {
                if (_selectDic.ContainsKey(num))
                {
                    // x from 1 to 22 and y from num*24+1 to num*24+22 cover the 22×22 interior of
                    // the cell and keep the gray outline on pixels 0 and 23. For num = 2 that is
                    // rows 49 to 70.
                    for (int x = 1; x < 23; x++)
                    {
                        for (int y = num * 24 + 1; y < num * 24 + 23; y++)
                        {
                            _bmp.SetPixel(x, y, Color.FromArgb(rgbValues[2], rgbValues[1], rgbValues[0]));
                        }
                    }
                    // Centres the number in the cell; with a measured text size of 8×12 it is
                    // drawn at (8, num*24 + 6).
                    _g.DrawString(num.ToString(), _numFont, Brushes.Red, (float)(12 - strFont.Width / 2.0), (float)(num * 24 + 12 - strFont.Height / 2.0));
                    _selectDic.Remove(num);
                }
            }
            else if (type == SelectBorderType.TopBorder || type == SelectBorderType.BottomBorder)
            {
                if (_selectDic.ContainsKey(num))
                {
                    for (int x = 1; x < 23; x++)
                    {
                        for (int y = num * 24 + 1; y < num * 24 + 23; y++)
                        {
                            // The horizontal strip reuses the vertical loops with swapped
                            // coordinates, so the loop's y runs along the bitmap's X axis.
                            _bmp.SetPixel(y, x, Color.FromArgb(rgbValues[2], rgbValues[1], rgbValues[0]));
                        }
                    }
                    _g.DrawString(num.ToString(), _numFont, Brushes.Red, (float)(num * 24 + 12 - strFont.Width / 2.0), (float)(12 - strFont.Height / 2.0));
                    _selectDic.Remove(num);
                }
            }
            _g.Dispose();
            _g = null;
        }
        /// <summary>
        /// 绘制节点
        /// </summary>
        /// <param name="num"></param>
        private void DrawSelect(int num, SelectType selectType)
        {
            // A Click toggles cell num, while a Rect only adds. An unselected cell is filled
            // yellow and stored with selectType; a selected one is cleared on Click and left as it
            // is on Rect. Indices past the last cell are ignored, which lets GetAllLEDSelect pass
            // a range that reaches beyond the strip.
            if (num < 0)
            {
                return;
            }
            Graphics _g = Graphics.FromImage(_bmp);
            Size strFont = TextRenderer.MeasureText(num.ToString(), _numFont);
            if (type == SelectBorderType.LeftBorder || type == SelectBorderType.RightBorder)
            {
                // num is zero-based, so a Height of 10 accepts indices 0 to 9.
                if (num > scanBoard.Height - 1)
                {
                    _g.Dispose();
                    return;
                }
                if (_selectDic.ContainsKey(num))
                {
                    // A rectangle never deselects: the number is only redrawn, and the method
                    // returns before the picture box refresh.
                    if (selectType == SelectType.Rect)
                    {
                        _g.DrawString(num.ToString(), _numFont, Brushes.Red, (float)(12 - strFont.Width / 2.0), (float)(num * 24 + 12 - strFont.Height / 2.0));
                        _g.Dispose();
                        return;
                    }
                    else
                    {
                        for (int x = 1; x < 23; x++)
                        {
                            for (int y = num * 24 + 1; y < num * 24 + 23; y++)
                            {
                                _bmp.SetPixel(x, y, Color.FromArgb(rgbValues[2], rgbValues[1], rgbValues[0]));
                            }
                        }
                        _g.DrawString(num.ToString(), _numFont, Brushes.Red, (float)(12 - strFont.Width / 2.0), (float)(num * 24 + 12 - strFont.Height / 2.0));
                        _selectDic.Remove(num);
                    }
                }
                else
                {
                    for (int x = 1; x < 23; x++)
                    {
                        for (int y = num * 24 + 1; y < num * 24 + 23; y++)
                        {
                            _bmp.SetPixel(x, y, Color.Yellow);
                        }
                    }
                    _g.DrawString(num.ToString(), _numFont, Brushes.Red, (float)(12 - strFont.Width / 2.0), (float)(num * 24 + 12 - strFont.Height / 2.0));
                    // Add cannot throw here because this branch runs only when the key is absent.
                    _selectDic.Add(num, selectType);
                }
            }
            else if (type == SelectBorderType.TopBorder || type == SelectBorderType.BottomBorder)
            {
                if (num > scanBoard.Width - 1)
                {
                    _g.Dispose();
                    return;
                }
                if (_selectDic.ContainsKey(num))
                {
                    if (selectType == SelectType.Rect)
                    {
                        _g.DrawString(num.ToString(), _numFont, Brushes.Red, (float)(num * 24 + 12 - strFont.Width / 2.0), (float)(12 - strFont.Height / 2.0));
                        _g.Dispose();
                        return;
                    }
                    else
                    {
                        for (int x = 1; x < 23; x++)
                        {
                            for (int y = num * 24 + 1; y < num * 24 + 23; y++)
                            {
                                _bmp.SetPixel(y, x, Color.FromArgb(rgbValues[2], rgbValues[1], rgbValues[0]));
                            }
                        }
                        _g.DrawString(num.ToString(), _numFont, Brushes.Red, (float)(num * 24 + 12 - strFont.Width / 2.0), (float)(12 - strFont.Height / 2.0));
                        _selectDic.Remove(num);
                    }
                }
                else
                {
                    for (int x = 1; x < 23; x++)
                    {
                        for (int y = num * 24 + 1; y < num * 24 + 23; y++)
                        {
                            _bmp.SetPixel(y, x, Color.Yellow);
                        }
                    }
                    _g.DrawString(num.ToString(), _numFont, Brushes.Red, (float)(num * 24 + 12 - strFont.Width / 2.0), (float)(12 - strFont.Height / 2.0));
                    _selectDic.Add(num, selectType);
                }
            }
            // Reassigning the image and refreshing shows the SetPixel changes at once.
            pictureBox1.Image = _bmp;
            this.pictureBox1.Refresh();
            _g.Dispose();
        }
        /// <summary>
        /// 根据坐标选择灯点
        /// </summary>
        /// <param name="point"></param>
        private void GetLEDSelect(Point point)
        {
            // A click forgets the last rectangle, so a later drag without Ctrl no longer clears
            // those cells and they stay selected.
            if (_selectNumRect != null)
            {
                _selectNumRect.Clear();
            }

            int num = GetPointNum(point);
            // -1 means the point lies beside the strip.
            if (num == -1)
            {
                return;
            }
            this.DrawSelect(num, SelectType.Click);
        }
        /// <summary>
        /// 根据坐标选择灯点
        /// </summary>
        /// <param name="leftTop"></param>
        /// <param name="rightBottom"></param>
        private void GetAllLEDSelect(Point leftTop, Point rightBottom)
        {
            // Selects every cell from the rectangle's top edge to its bottom edge (vertical strip)
            // or from its left edge to its right edge (horizontal strip). Each index is recorded
            // in _selectNumRect, even when DrawSelect ignores it as out of range.
            if (_selectNumRect != null)
            {
                _selectNumRect.Clear();
            }

            if (type == SelectBorderType.LeftBorder || type == SelectBorderType.RightBorder)
            {
                // The rectangle must overlap the central band from x 107 to 123, which lies 4
                // pixels inside each edge of the cell column at 103 to 126.
                if (rightBottom.X < 107 || leftTop.X > 123)
                {
                    return;
                }
                // x = 115 is the column's middle, so GetPointNum never rejects these points and
                // only Y picks the cell. For example, a drag from y = 30 to y = 100 selects cells
                // 1 to 4 (30/24 = 1.25 and 100/24 ≈ 4.17). A Y slightly above the box truncates to
                // 0, while a Y further up gives negative indices, which DrawSelect skips.
                int leftNum = GetPointNum(new Point(115, leftTop.Y));
                int rightNum = GetPointNum(new Point(115, rightBottom.Y));

                for (int i = leftNum; i < rightNum + 1; i++)
                {
                    DrawSelect(i, SelectType.Rect);
                    _selectNumRect.Add(i);
                }
            }
            else if (type == SelectBorderType.TopBorder || type == SelectBorderType.BottomBorder)
            {
                // This is the same band test on Y, from 92 to 108 inside the row at 88 to 111,
                // with y = 100 as the middle.
                if (rightBottom.Y < 92 || leftTop.Y > 108)
                {
                    return;
                }
                int leftNum = GetPointNum(new Point(leftTop.X, 100));
                int rightNum = GetPointNum(new Point(rightBottom.X, 100));

                for (int i = leftNum; i < rightNum + 1; i++)
                {
                    DrawSelect(i, SelectType.Rect);
                    _selectNumRect.Add(i);
                }
            }
        }
        /// <summary>
        /// 获取选择的灯点序号
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private int GetPointNum(Point point)
        {
            // Maps a picture-box point to a zero-based cell index, or to -1. The image is centred
            // in the picture box, so for a side border the column spans x 103 to 126 ((230 - 24) /
            // 2 = 103) and the index is Y/24, truncated. For a top or bottom border the row spans
            // y 88 to 111 ((200 - 24) / 2 = 88) and the index is X/24. For example, (115, 50)
            // gives 2. There is no upper-bound check here, because DrawSelect drops indices past
            // the strip.
            if (type == SelectBorderType.LeftBorder || type == SelectBorderType.RightBorder)
            {
                if (point.X < 103 || point.X > 126)
                {
                    return -1;
                }
                return (int)(point.Y / 24.0);
            }
            else if (type == SelectBorderType.TopBorder || type == SelectBorderType.BottomBorder)
            {
                if (point.Y < 88 || point.Y > 111)
                {
                    return -1;
                }
                return (int)(point.X / 24.0);
            }
            // A non-border type has no strip.
            return -1;
        }
        /// <summary>
        /// 绘制初始图像，显示面板灯序号
        /// </summary>
        private void DrawOriginalTopoGraphy()
        {
            //创建Bitmap对象，取出内含GDI+图像缓冲区数据的句柄
            byte[] rgbValuesOld = new byte[bmpHeight * bmpWidth * 3];
            BitmapData bmpData;
            IntPtr ptr;
            // Fills a packed 24bpp buffer with the background colour. No row padding is needed,
            // because every row is a multiple of 24 pixels (72 bytes) and so already meets the
            // 4-byte stride alignment; this lets the flat copy line up with the rows at Scan0.
            for (int i = 0; i < bmpHeight * bmpWidth; i++)
            {
                rgbValuesOld[i * 3 + 0] = (byte)rgbValues[0];
                rgbValuesOld[i * 3 + 1] = (byte)rgbValues[1];
                rgbValuesOld[i * 3 + 2] = (byte)rgbValues[2];
            }

            // The old bitmap is still the picture box image, so it is disposed only after the new
            // one has been assigned below.
            Bitmap oldBmp = _bmp;
            _bmp = new Bitmap(bmpWidth, bmpHeight);
            // Locking in Format24bppRgb exposes each pixel as blue, green and red bytes, so
            // rgbValues[0] ends up as blue.
            bmpData = _bmp.LockBits(
                  new Rectangle(0, 0, bmpWidth, bmpHeight),
                  ImageLockMode.ReadWrite,
                  PixelFormat.Format24bppRgb);
            ptr = bmpData.Scan0;
            Marshal.Copy(rgbValuesOld, 0, ptr, bmpHeight * bmpWidth * 3);
            _bmp.UnlockBits(bmpData);

            //创建GDI+绘图环境
            Graphics g = Graphics.FromImage(_bmp);
            if (type == SelectBorderType.LeftBorder || type == SelectBorderType.RightBorder)
            {
                int num = 0;
                for (int i = 0; i < scanBoard.Height; i++)
                {
                    num++;
                    // Each cell gets a gray outline on pixels 0 and 23 of its 24-pixel slot, and
                    // its zero-based index is drawn at the centre.
                    g.DrawRectangle(Pens.Gray, new Rectangle(0, i * 24, 23, 23));
                    Size strFont = TextRenderer.MeasureText(num.ToString(), _numFont);
                    g.DrawString(i.ToString(), _numFont, Brushes.Red, (float)(12 - strFont.Width / 2.0), (float)(i * 24 + 12 - strFont.Height / 2.0));
                }
                // A 230-pixel width with CenterImage places the 24-pixel image at x 103.
                // GetPointNum and GetAllLEDSelect depend on that offset, so changing 230 or the
                // size mode moves their bounds.
                picsize.Width = 230;
                picsize.Height = bmpHeight;
            }
            else if (type == SelectBorderType.TopBorder || type == SelectBorderType.BottomBorder)
            {
                int num = 0;
                for (int i = 0; i < scanBoard.Width; i++)
                {
                    num++;
                    Size strFont = TextRenderer.MeasureText(num.ToString(), _numFont);
                    g.DrawRectangle(Pens.Gray, new Rectangle(i * 24, 0, 23, 23));
                    g.DrawString(i.ToString(), _numFont, Brushes.Red, (float)(i * 24 + 12 - strFont.Width / 2.0), (float)(12 - strFont.Height / 2.0));
                }
                picsize.Width = bmpWidth;
                // Likewise, a height of 200 pixels centres the row at y 88.
                picsize.Height = 200;
            }
            this.pictureBox1.Size = picsize;
            pictureBox1.Image = _bmp;
            this.pictureBox1.Refresh();
            if (oldBmp != null)
            {
                oldBmp.Dispose();
            }
            g.Dispose();
            g = null;
        }
        /// <summary>
        /// 清除之前选中的区域
        /// </summary>
        private void ClearLastselect()
        {
            // Clears the cells of the last dragged rectangle. ClearSelect skips indices that are
            // out of range or not in SelectDic, so any cell inside that rectangle is cleared,
            // including one that was selected before it.
            if (_selectNumRect == null || _selectNumRect.Count == 0)
            {
                return;
            }
            for (int i = 0; i < _selectNumRect.Count; i++)
            {
                this.ClearSelect(_selectNumRect[i]);
            }
            _selectNumRect.Clear();
        }
        /// <summary>
        /// 鼠标抬起事件，获取选择的坐标并传递信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            //结束绘制 
            this.pictureBox1.Refresh();
            // The Refresh above erases the rubber band, and this flag stops MouseMove from drawing
            // until the next MouseDown.
            blnDraw = false;
            if (_bmp == null)
            {
                return;
            }

            int width = end.X - start.X;
            int height = end.Y - start.Y;
            // end is updated only in MouseMove, so any move of at least one pixel after MouseDown
            // turns the click into a rectangle selection.
            if (width == 0 && height == 0)
            {
                this.GetLEDSelect(start);
            }
            else
            {
                if (pictureBox1.Image == null && pictureBox1.BackgroundImage == null)
                {
                    return;
                }
                // Without Ctrl, a new rectangle first clears the cells of the previous one; with
                // Ctrl they stay and the new cells are added to them.
                if (isPressCtrl == false)
                {
                    if (_selectNumRect != null && _selectNumRect.Count != 0)
                    {
                        this.ClearLastselect();
                        this.pictureBox1.Refresh();
                        _selectNumRect.Clear();
                    }
                }
                // The top-left and bottom-right corners are passed whatever the drag direction.
                // For example, a drag from (50,30) to (20,80) has width -30 and height 50, so it
                // passes (20,30) and (50,80).
                if (width >= 0 && height >= 0)
                {
                    this.GetAllLEDSelect(start, end);
                }
                else if (width < 0 && height < 0)
                {
                    this.GetAllLEDSelect(end, start);
                }
                else if (width >= 0 && height < 0)
                {
                    this.GetAllLEDSelect(new Point(start.X, end.Y), new Point(end.X, start.Y));
                }
                else
                {
                    this.GetAllLEDSelect(new Point(end.X, start.Y), new Point(start.X, end.Y));
                }
            }
        }

        /// <summary>
        /// 按下Ctrl
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_DoubleClick_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before its controls; the flag becomes true
            // on any key pressed while Ctrl is held.
            isPressCtrl = e.Control;
        }
        /// <summary>
        /// 抬起Ctrl
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_DoubleClick_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key clears the flag, even while Ctrl is still held.
            isPressCtrl = false;
        }
        /// <summary>
        /// 确定按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vistaButton_Ok_Click(object sender, EventArgs e)
        {
            // Both buttons leave SelectDic unchanged; only DialogResult differs.
            DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 取消按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vistaButton_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_DoubleClick_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the bitmap but keeps SelectDic, which still holds the selection after the
            // form closes.
            if (_bmp != null)
            {
                _bmp.Dispose();
                _bmp = null;
            }
            if (_selectNumRect != null)
            {
                _selectNumRect.Clear();
                _selectNumRect = null;
            }
            GC.Collect();
        }
        /// <summary>
        /// 清除选中的灯板内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Empties every selection, including entries that came in through SelectDic; when no
            // bitmap exists the dictionaries are still emptied.
            _selectNumRect.Clear();
            _selectDic.Clear();
            if (_bmp == null)
            {
                return;
            }
            // Draws a fresh bitmap and then repeats Load's step for cell 9.
            this.DrawOriginalTopoGraphy();
            if (type == SelectBorderType.LeftBorder || type == SelectBorderType.RightBorder)
            {
                if (scanBoard.Height > 9)
                {
                    _selectDic.Add(9, SelectType.Click);
                    this.ClearSelect(9);
                }
            }
            else if (type == SelectBorderType.TopBorder || type == SelectBorderType.BottomBorder)
            {
                if (scanBoard.Width > 9)
                {
                    _selectDic.Add(9, SelectType.Click);
                    this.ClearSelect(9);
                }
            }
        }
    }
}
