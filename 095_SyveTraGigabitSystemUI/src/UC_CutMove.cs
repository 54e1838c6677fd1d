/*
 * Shows a preview picture with a darkened overlay and a movable cut rectangle, and reports where
 * that rectangle falls on a larger map area. Callers set ScreenMapSize, the IsScreenWidthBig and
 * IsScreenHeightBig flags and BitImage, then ScreenRect. SetScreenRect clamps the map rectangle,
 * converts it to panel space through Common.Instance.GetExternalToUC and repaints. Dragging inside
 * the rectangle on panel_PicArea moves the panel-space rectangle, and each step goes through
 * OnChangedAreaEvent, which converts back to map space and raises ChangedAreaEvent. The panel
 * rectangles, the map rectangle and the drag flag are shared fields kept in step by these methods,
 * so ScreenMapSize must be set before ScreenRect for the clamping to use it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_CutMove : UserControl
    {
        #region 发送截取
        /// <summary>
        /// isSend is false for events raised during a drag, and true for those raised by
        /// SetScreenRect and by the left button release; rect is in map coordinates.
        /// </summary>
        public delegate void ChangedAreaHandler(bool isSend, Rectangle rect);
        public event ChangedAreaHandler ChangedAreaEvent;
        /// <summary>
        /// Holds MouseEventArgs.Location from the panel handlers, so it is in panel client
        /// coordinates; each move offsets the rectangle by the difference from it.
        /// </summary>
        private Point m_LastMSPoint;//鼠标位置(屏幕坐标)

        /// <summary>
        /// Panel-space cut rectangle, set from the map rectangle in SetScreenRect and moved by
        /// dragging; pictureBox1_Paint leaves this area undimmed.
        /// </summary>
        private Rectangle _newCutRect;//新的矩形位置（唯一截取区域）
        /// <summary>
        /// Panel rectangle last invalidated; MouseDown hit-tests against it, and each repaint
        /// invalidates it first so the vacated area is redrawn.
        /// </summary>
        private Rectangle _oldCutRect;//过去的矩形位置
        private bool _isMove;//指示鼠标是否移动

        /// <summary>
        /// Panel rectangle of the last reported change, used by OnChangedAreaEvent to tell which
        /// axes did not move.
        /// </summary>
        private Rectangle _lastUIRect;//鼠标当前UI界面位置

        /// <summary>
        /// Copy of the control size taken in the SizeChanged handler; it stays empty until the
        /// first resize, and every coordinate conversion uses it.
        /// </summary>
        private Size _panelSize;//预览界面大小

        private Size _screenMapSize;//加载到屏的范围大小
        /// <summary>
        /// Cut rectangle in map coordinates; dragging changes only its location, never its size.
        /// </summary>
        private Rectangle _screenRect;//截取对应的显示范围
        private bool _isScreenWidthBig;//加载到的屏的范围在宽度方向上是否大于有效范围
        private bool _isScreenHeightBig;//加载到的屏的范围在高度方向上是否大于有效范围

        private Bitmap _bitmap;//内容图片
        public UC_CutMove()
        {
            InitializeComponent();
            // The control paints itself, redraws on resize and double-buffers, so repaints during
            // a drag are composed off-screen.
            this.SetStyle(
                         ControlStyles.UserPaint |
                         ControlStyles.ResizeRedraw |
                         ControlStyles.SupportsTransparentBackColor |
                         ControlStyles.AllPaintingInWmPaint |
                         ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            // Replaces the designer's Zoom setting, so the preview image is stretched to fill the
            // control.
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        }
        /// <summary>
        /// Called from Dispose when disposing is true; frees the stored copy and the displayed
        /// image.
        /// </summary>
        private void ReleaseCutImages()
        {
            if (_bitmap != null)
            {
                _bitmap.Dispose();
                _bitmap = null;
            }
            if (pictureBox1 != null && !pictureBox1.IsDisposed && pictureBox1.Image != null)
            {
                // The image is detached from pictureBox1 before it is disposed, so the control
                // never holds a disposed image.
                Image image = pictureBox1.Image;
                pictureBox1.Image = null;
                image.Dispose();
            }
        }

        /// <summary>
        /// 加载到屏的范围大小
        /// </summary>
        public Size ScreenMapSize
        {
            get { return _screenMapSize; }
            set { _screenMapSize = value; }
        }
        /// <summary>
        /// 截取对应的显示范围
        /// </summary>
        public Rectangle ScreenRect
        {
            get { return _screenRect; }
            set
            {
                _screenRect = value;
                // Assigning ScreenRect clamps it to ScreenMapSize at once, repositions the panel
                // rectangle and raises ChangedAreaEvent with isSend true.
                SetScreenRect(_screenRect.Location);
            }
        }
        /// <summary>
        /// 加载到的屏的范围在宽度方向上是否大于有效范围
        /// </summary>
        public bool IsScreenWidthBig
        {
            get { return _isScreenWidthBig; }
            set { _isScreenWidthBig = value; }
        }

        /// <summary>
        /// 加载到的屏的范围在高度方向上是否大于有效范围
        /// </summary>
        public bool IsScreenHeightBig
        {
            get { return _isScreenHeightBig; }
            set { _isScreenHeightBig = value; }
        }
        /// <summary>
        /// 内容图片
        /// </summary>
        public Bitmap BitImage
        {
            set
            {
                // PicImageChange makes its own clone for display, and _bitmap is a second clone,
                // so the caller keeps ownership of value.
                PicImageChange(value);
                // A null value clears the display and returns before the stored copy is touched.
                if (value == null)
                {
                    pictureBox1.Image = null;
                    return;
                }
                if (_bitmap != null)
                {
                    _bitmap.Dispose();
                }
                _bitmap = (Bitmap)value.Clone();
            }
            get
            {
                return _bitmap;
            }
        }

        /// <summary>
        /// 截取区域改变触发函数
        /// </summary>
        /// <param name="rect">最终截取区域</param>
        private void OnChangedAreaEvent(bool isSend, Rectangle rect)
        {

            // With no subscriber nothing is converted or stored, so _lastUIRect and _screenRect
            // advance only while someone listens.
            if (ChangedAreaEvent != null)
            {
                // An axis whose panel coordinate equals the last reported one keeps its earlier
                // map coordinate, so a horizontal-only drag does not shift Y through a round trip
                // of conversion.
                bool isSameX = false;
                bool isSameY = false;
                if (_lastUIRect.X == rect.X)
                {
                    isSameX = true;
                }
                if (_lastUIRect.Y == rect.Y)
                {
                    isSameY = true;
                }

                _lastUIRect = rect;
                // The panel rectangle is converted to map space with GetUCToExternal, using the
                // panel and map sizes.
                rect = Common.Instance.GetUCToExternal(_panelSize, _screenMapSize, rect, new Size(5, 5), false);
                if (isSameX)
                {
                    rect.X = _screenRect.X;
                }
                if (isSameY)
                {
                    rect.Y = _screenRect.Y;
                }
                // Only the location comes from the mouse; the width and height stay those of the
                // current _screenRect.
                rect.Width = _screenRect.Width;
                rect.Height = _screenRect.Height;

                // Clamp example: with map width 1920, X 1800 and width 400, X becomes 1520; with
                // width 2500, X would become -580, so the width is cut to 1920 and X set to 0.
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
                // Stored before raising the event, so handlers that read ScreenRect see the
                // clamped value.
                _screenRect = rect;
                ChangedAreaEvent(isSend, rect);

            }
        }
        /// <summary>
        /// 宽度和高度改变后图片也进行对应的变化
        /// </summary>
        /// <param name="bit"></param>
        private void PicImageChange(Bitmap bit)
        {
            Image oldImage = pictureBox1.Image;
            if (bit == null)
            {
                pictureBox1.Image = null;
            }
            else
            {
                pictureBox1.Image = (Bitmap)bit.Clone();
            }
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
        }
        /// <summary>
        /// 设置截取显示范围的位置
        /// </summary>
        /// <param name="point">左上角坐标</param>
        public void SetScreenRect(Point point)
        {
            // The same clamping as in OnChangedAreaEvent runs first, so the panel rectangle is
            // always derived from a map rectangle that fits the map.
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
            // _lastUIRect is set to the same panel rectangle that is passed to OnChangedAreaEvent,
            // so both axes count as unchanged and the event reports the clamped _screenRect
            // location exactly.
            _lastUIRect = _newCutRect;
            //先清除掉我们不需要的部分,否则会有刷新问题
            panel_PicArea.Invalidate(_oldCutRect, false);
            _oldCutRect = _newCutRect;
            panel_PicArea.Invalidate(_oldCutRect, false);

            OnChangedAreaEvent(true, _newCutRect);
        }

        #endregion

        /// <summary>
        /// A drag starts only when the press lands inside the current cut rectangle; presses
        /// elsewhere are ignored.
        /// </summary>
        private void panel_PicArea_MouseDown(object sender, MouseEventArgs e)
        {
            //判断范围栏是否包含鼠标按下的点、
            if (_oldCutRect.Contains(e.Location))
            {
                m_LastMSPoint = e.Location;
                _isMove = true;//移动标志置位
            }
        }

        private void panel_PicArea_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_isMove)
                {
                    this.Cursor = Cursors.Hand;
                    // Moves by the delta since the last event; a move from (100,50) to (112,47)
                    // shifts the rectangle by (12,-3).
                    _newCutRect.Offset(e.Location.X - m_LastMSPoint.X, e.Location.Y - m_LastMSPoint.Y);


                    // Clamps to the control's client size; the upper-bound checks run after the
                    // zero checks, so they decide X and Y when the rectangle is larger than the
                    // control.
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
                    int offX = 0;
                    int offY = 0;
                    bool isBigMove = false;
                    // When the map exceeds the input on an axis and the rectangle moved along it,
                    // the preview image is rebuilt from _bitmap, with the new panel coordinate as
                    // the offset on that axis.
                    if (_isScreenWidthBig)
                    {
                        if (_oldCutRect.X != _newCutRect.X)
                        {
                            offX = _newCutRect.X;
                            isBigMove = true;
                        }
                    }
                    if (_isScreenHeightBig)
                    {
                        if (_oldCutRect.Y != _newCutRect.Y)
                        {
                            offY = _newCutRect.Y;
                            isBigMove = true;
                        }
                    }
                    if (isBigMove)
                    {
                        Bitmap bit = new Bitmap(this.Width - offX, this.Height - offY);
                        Graphics g = Graphics.FromImage(bit);
                        g.FillEllipse(Brushes.Aquamarine, offX, offY, bit.Width, bit.Height);
                        g.DrawImage(_bitmap, offX, offY, bit.Width, bit.Height);

                        Bitmap bit2 = new Bitmap(bit, new Size(bit.Width, bit.Height));
                        // PicImageChange clones bit2 for display, so all three temporaries can be
                        // disposed here.
                        PicImageChange(bit2);
                        bit.Dispose();
                        g.Dispose();
                        bit2.Dispose();
                    }
                    panel_PicArea.Invalidate(_oldCutRect, false);
                    panel_PicArea.Invalidate(_newCutRect, false);
                    // The last point and _oldCutRect are updated before raising the event, so the
                    // next move and the next repaint start from this position.
                    m_LastMSPoint = e.Location;
                    _oldCutRect = _newCutRect;
                    // Raised with isSend false on every move step; the final event with isSend
                    // true comes from MouseUp.
                    OnChangedAreaEvent(false, _newCutRect);
                }
            }
        }

        private void panel_PicArea_MouseUp(object sender, MouseEventArgs e)
        {
            // The drag ends on any button release, but only a left release reports the final
            // position with isSend true.
            _isMove = false;
            this.Cursor = Cursors.Default;
            if (e.Button == MouseButtons.Left)
            {
                OnChangedAreaEvent(true, _newCutRect);
            }
        }

        //绘图
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            if (pictureBox1.Image == null)
            {
                return;
            }
            Graphics g = e.Graphics;
            // Excluding the cut rectangle from the clip leaves that area uncovered while the rest
            // of the control is filled.
            g.ExcludeClip(_newCutRect);
            // The fill is opaque black when the map exceeds the input on either axis; otherwise it
            // is black with alpha 180, so the picture shows through dimmed.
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

        private void UC_CutMove_SizeChanged(object sender, EventArgs e)
        {
            // Recomputes the panel rectangle for the new size from the unchanged map location;
            // this also raises ChangedAreaEvent.
            _panelSize = this.Size;
            SetScreenRect(_screenRect.Location);
        }
    }
}
