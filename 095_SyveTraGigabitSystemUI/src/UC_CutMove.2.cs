/*
 * A user control lets the user drag a fixed-size rectangle over a background picture and reports
 * where that rectangle sits on a larger map. The position is held twice: _screenRect in map units,
 * and _newCutRect/_oldCutRect in control pixels, with conversions done by Common.Instance using
 * _panelSize and _screenMapSize. SetScreenRect goes from a map position to control pixels.
 * OnChangedAreaEvent takes a control rectangle back to map units, clamps it and raises
 * ChangedAreaEvent with isSend false while dragging and true on release or on a programmatic move.
 * The picture box paint darkens everything outside the rectangle, and conversions use whatever
 * _panelSize the last SizeChanged stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 异关屏操作调度控制UI
    /// </summary>
    public partial class UC_CutMove : UserControl
    {
        /// <summary>
        /// 区域变化委托
        /// </summary>
        /// <param name="isSend">是否释放鼠标抬起事件</param>
        /// <param name="rect">区域值</param>
        public delegate void ChangedAreaHandler(bool isSend, Rectangle rect);

        /// <summary>
        /// 区域变化事件
        /// </summary>
        public event ChangedAreaHandler ChangedAreaEvent;
        /// <summary>
        /// 区域变化事件
        /// </summary>
        /// <param name="isSend">是否释放鼠标抬起事件</param>
        /// <param name="rect">区域值</param>
        private void OnChangedAreaEvent(bool isSend, Rectangle rect) 
        {
            // All of the work, including updating _lastUIRect and _screenRect, happens only when a
            // handler is attached; with no subscriber, drags do not update the stored map
            // position.
            if (ChangedAreaEvent != null)
            {
                // Each flag is true when the X (or Y) equals that of the last control rectangle,
                // meaning that axis did not move.
                bool isChangedWidth=false, isChangedHeight=false;
                if (_lastUIRect.X == rect.X)
                {
                    isChangedWidth = true;
                }
                if (_lastUIRect.Y == rect.Y)
                {
                    isChangedHeight = true;
                }
                _lastUIRect = rect;
                // After conversion, an axis that did not move takes its value from _screenRect, so
                // it keeps the exact stored map coordinate rather than a reconverted one.
                rect = Common.Instance.GetUCToExternal(_panelSize, _screenMapSize, rect, new Size(5,5),false);
                if(isChangedWidth){
                	rect.X = _screenRect.X;
                }
                if(isChangedHeight){
                	rect.Y = _screenRect.Y;
                }
                // Width and height always come from _screenRect, so dragging moves the area but
                // never resizes it.
                rect.Width = _screenRect.Width;
        
                rect.Height = _screenRect.Height;
                // This clamps the rectangle into the map. With a map width of 1920, X 1000 and
                // width 1280, X becomes 640. If the width alone exceeds the map (2000), X would be
                // -80, so the width shrinks to 1920 and X becomes 0. The vertical check works the
                // same way.
                if (rect.X + rect.Width > _screenMapSize.Width)
                {
                    rect.X = _screenMapSize.Width - rect.Width;
                    if (rect.X < 0)
                    {
                        rect.Width += rect.X;
                        rect.X = 0;
                    }
                }
                if (rect.Y + rect.Height > _screenMapSize.Height)
                {
                    rect.Y = _screenMapSize.Height - rect.Height;
                    if (rect.Y < 0)
                    {
                        rect.Height += rect.Y;
                        rect.Y = 0;
                    }
                }
                // The clamped map rectangle becomes the stored position before subscribers see it.
                _screenRect = rect;
                ChangedAreaEvent(isSend, rect);
            }
        }

        public UC_CutMove()
        {
            // The style flags enable user painting with optimized double buffering. The picture
            // box is switched to StretchImage, replacing the Zoom mode the designer set.
            InitializeComponent();
            //开启双缓冲	
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

        }

        private Size _screenMapSize;
        /// <summary>
        /// 画图区域大小
        /// </summary>
        public Size ScreenMapSize
        {
            get { return _screenMapSize; }
            set { _screenMapSize = value;}
        }

        private Rectangle _screenRect;
        /// <summary>
        /// 异关屏区域
        /// </summary>
        public Rectangle ScreenRect
        {
            get { return _screenRect; }
            // Assigning the whole rectangle stores its size, then SetScreenRect re-clamps the
            // location, redraws and raises ChangedAreaEvent with isSend true.
            set { _screenRect = value; SetScreenRect(_screenRect.Location); }
        }

        private bool _isScreenWidthBig = false;
        /// <summary>
        /// 屏的宽度是否大于信号源的宽度
        /// </summary>
        public bool IsScreenWidthBig
        {
            get { return _isScreenWidthBig; }
            set { _isScreenWidthBig = value; }
        }
        private bool _isScreenHeightBig = false;
        /// <summary>
        /// 屏的高度是否大于信号源的高度
        /// </summary>
        public bool IsScreenHeightBig
        {
            get { return _isScreenHeightBig; }
            set { _isScreenHeightBig = value; }
        }

        /// <summary>
        /// 图片映射源
        /// </summary>
        private Bitmap _bitmap;
        /// <summary>
        /// 背景图片
        /// </summary>
        public Bitmap BitImage
        {
            get { return _bitmap; }
            set { 
                // The picture box gets its own clone through PicImageChange, and this control
                // keeps a second clone in _bitmap for redrawing during drags. The caller's bitmap
                // is only cloned, never stored.
                PicImageChange(value);
                if (value == null)
                {
                    //先赋值给image【底层】，才可以实现快速拖动时，不报错
                    pictureBox1.Image = null;
                }
                else
                {
                    // The previous private copy is disposed before the new clone replaces it.
                    if (_bitmap != null)
                    {
                        _bitmap.Dispose();
                    }
                    _bitmap = (Bitmap)value.Clone();
                }
            }
        }

        //记录鼠标拖动的坐标点
        Point m_LastMSPoint;
        /// <summary>
        /// The current drag rectangle, in control pixels.
        /// </summary>
        private Rectangle _newCutRect;
        /// <summary>
        /// The rectangle last drawn, used for hit-testing in MouseDown and for invalidating the
        /// area the rectangle leaves.
        /// </summary>
        private Rectangle _oldCutRect;
        /// <summary>
        /// The control rectangle last reported; OnChangedAreaEvent compares against it to see which
        /// axes moved.
        /// </summary>
        private Rectangle _lastUIRect;
        private Rectangle _notifyRect;

        /// <summary>
        /// The control size recorded by the SizeChanged handler and used for every coordinate
        /// conversion.
        /// </summary>
        private Size _panelSize;

        /// <summary>
        /// True between a MouseDown inside the rectangle and the next MouseUp.
        /// </summary>
        private bool _isMove = false;

        /// <summary>
        /// 画图区域发生变化
        /// </summary>
        /// <param name="bit">图片</param>
        void PicImageChange(Bitmap bit) 
        {
            // The old image is captured first and disposed only after the replacement is assigned,
            // so the picture box never holds a disposed image.
            Image img = pictureBox1.Image;
            if (bit == null)
            {
                //先赋值给image【底层】，才可以实现快速拖动时，不报错
                pictureBox1.Image = null;
            }
            else
            {
                //先赋值给image【底层】，才可以实现快速拖动时，不报错
                pictureBox1.Image = (Bitmap)bit.Clone();
            }
            if (img != null)
            {
                img.Dispose();
            }

        }

        /// <summary>
        /// 设置像素的位置
        /// </summary>
        /// <param name="point">坐标点</param>
        public void SetScreenRect(Point point)
        {
            // The location is clamped into the map by the same rule as in OnChangedAreaEvent,
            // shrinking the size when the map is smaller than the rectangle.
            _screenRect.X = point.X;
            _screenRect.Y = point.Y;
            if (_screenRect.X + _screenRect.Width > _screenMapSize.Width)
            {
                _screenRect.X = _screenMapSize.Width - _screenRect.Width;
                if (_screenRect.X < 0)
                {
                    _screenRect.Width += _screenRect.X;
                    _screenRect.X = 0;
                }
            }
            if (_screenRect.Y + _screenRect.Height > _screenMapSize.Height)
            {
                _screenRect.Y = _screenMapSize.Height - _screenRect.Height;
                if (_screenRect.Y < 0)
                {
                    _screenRect.Height += _screenRect.Y;
                    _screenRect.Y = 0;
                }
            }
            _newCutRect = Common.Instance.GetExternalToUC(_panelSize, _screenMapSize, _screenRect);
            // Setting _lastUIRect to the new control rectangle makes OnChangedAreaEvent treat both
            // axes as unmoved, so the reported map X and Y are exactly the clamped values above.
            _lastUIRect = _newCutRect;
            // The old area and then the new area are invalidated so the shading is redrawn in both
            // places.
            panel_PicArea.Invalidate(_oldCutRect, false);
            _oldCutRect = _newCutRect;
            panel_PicArea.Invalidate(_oldCutRect, false);
            OnChangedAreaEvent(true, _newCutRect);
        }
      
        private void panel_PicArea_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only when the press lands inside the drawn rectangle; presses
            // elsewhere leave _isMove false.
            if (_oldCutRect.Contains(e.Location))
            {
                m_LastMSPoint = e.Location;
                _isMove = true;
            }
        }

        private void panel_PicArea_MouseMove(object sender, MouseEventArgs e)
        {
            //当鼠标的左键被按下时执行代码
            if (e.Button == MouseButtons.Left && _isMove)
            {
                //当鼠标被按下的时候显示为手掌的形状
                this.Cursor = Cursors.Hand;
                // The rectangle moves by the mouse delta since the last event. It is then clamped
                // to the control's own bounds, left and top first, then right and bottom.
                _newCutRect.Offset(e.Location.X - m_LastMSPoint.X, e.Location.Y - m_LastMSPoint.Y);
                if (_newCutRect.Location.X < 0)
                {
                    _newCutRect.X = 0;
                }
                if (_newCutRect.Location.Y < 0)
                {
                    _newCutRect.Y = 0;
                }
                if (_newCutRect.Location.X + _newCutRect.Width > this.Width)
                {
                    _newCutRect.X = this.Width - _newCutRect.Width;
                }
                if (_newCutRect.Location.Y + _newCutRect.Height > this.Height)
                {
                    _newCutRect.Y = this.Height - _newCutRect.Height;
                }

                //判断那条边已经放到尽头
                int leftOffsetX = 0, leftOffsetY = 0;
                bool isCutArea = false;//判断是否需要截图
                // A new image is built only when the screen is larger on an axis and the rectangle
                // moved along it; leftOffsetX/Y then hold the new left or top edge.
                if (_isScreenWidthBig)
                {
                    if (!(_oldCutRect.X == _newCutRect.X))
                    {
                        leftOffsetX = _newCutRect.X;
                        isCutArea = true;
                    }
                }
                if (_isScreenHeightBig)
                {
                    if (!(_oldCutRect.Y == _newCutRect.Y))
                    {
                        leftOffsetY = _newCutRect.Y;
                        isCutArea = true;
                    }
                }

                //重新加载图片
                if (isCutArea)
                {
                    // Example: a 400x300 control with a new X of 50 gives a 350x300 bitmap.
                    // _bitmap is drawn into it at the offset, so BitImage must have been set
                    // before a drag on such an axis. PicImageChange clones the result, so all
                    // three local objects are disposed here.
                    Bitmap myCutBit = new Bitmap(this.Width - leftOffsetX, this.Height - leftOffsetY);
                    Graphics g = Graphics.FromImage(myCutBit);
                    g.FillEllipse(Brushes.Aquamarine, leftOffsetX, leftOffsetY, myCutBit.Width, myCutBit.Height);//填充背景色
                    g.DrawImage(_bitmap, leftOffsetX, leftOffsetY, myCutBit.Width, myCutBit.Height);
                    Bitmap myBit = new Bitmap(myCutBit, new Size(myCutBit.Width ,myCutBit.Height));
                    PicImageChange(myBit);
                    myCutBit.Dispose();
                    g.Dispose();
                    myBit.Dispose();
                }
                // Both the vacated area and the new area are repainted, then the last point and
                // _oldCutRect advance for the next move event.
                panel_PicArea.Invalidate(_oldCutRect, false);
                panel_PicArea.Invalidate(_newCutRect, false);
                m_LastMSPoint = e.Location;
                _oldCutRect = _newCutRect;
                // Intermediate moves report isSend false.
                OnChangedAreaEvent(false, _newCutRect);
           
            }
        }

        private void panel_PicArea_MouseUp(object sender, MouseEventArgs e)
        {
            // The drag ends on any button release, but only a left-button release reports the
            // final position with isSend true.
            _isMove = false;
            this.Cursor = Cursors.Default;
            if (e.Button == MouseButtons.Left)
            {
                OnChangedAreaEvent(true, _newCutRect);
            }
        }

        private void UC_CutMove_SizeChanged(object sender, EventArgs e)
        {
            // The new size is stored first because SetScreenRect converts the unchanged map
            // position into control pixels for that size.
            _panelSize = this.Size;
            SetScreenRect(_screenRect.Location);
        }

        /// <summary>
        /// 呈现阴影区域
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            if (pictureBox1.Image != null)
            {
                Graphics g = e.Graphics;

                // Excluding the current rectangle from the clip leaves it uncovered while the rest
                // of the control is filled.
                g.ExcludeClip(_newCutRect);
                // The fill is fully opaque black when the screen exceeds the input on either axis.
                // Otherwise it is semi-transparent black (alpha 180), so the picture shows
                // through.
                if (_isScreenHeightBig || _isScreenWidthBig)
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(255, Color.Black)))
                    {
                        g.FillRectangle(brush, this.ClientRectangle);
                    }
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(180, Color.Black)))
                    {
                        g.FillRectangle(brush, this.ClientRectangle);
                    }
                }
            }
        }

    }
}
