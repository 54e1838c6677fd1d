/*
 * Shows a bitmap in a window that can be dragged and resized inside a parent panel, and keeps a
 * matching rectangle in a second coordinate space, ScreenRect, in step with it. MouseMove sets a
 * resize or move cursor, and MouseDown reads that cursor to choose a mode. Later MouseMove calls
 * then change the control's bounds within PanelSize and raise SetRealAreaEvent. AreaChanged
 * converts the control rectangle through Common.Instance.GetUCToExternal into _currentNotifyRect,
 * and the event carries that rectangle. SetThisRect goes the other way: it places the control from
 * an external rectangle and blocks mouse drags for about 500 ms through a one-shot timer.
 * Double-clicking toggles between filling the panel and the saved bounds.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 输出窗口控件。
    /// </summary>
    public class UC_PicZoomMove : UserControl
    {
        //拖拽矩形操作
        private bool _bFullScreenState = false;         //当前窗体是否满屏
        private bool _bCursorOverFrm = false;           //鼠标是否悬浮在当前窗体上
        private string _currentColor = string.Empty;    //鼠标悬浮时的颜色
        private string _cursorLocation = string.Empty;  //鼠标在控件内的位置
        private bool _bDragX = false;                   //X方向改变大小
        private bool _bDragY = false;                   //Y方向改变大小            
        private bool _bDragXY = false;                  //X、Y方向改变大小
        private bool _bMoving = false;                  //移动窗口位置         
        private bool _isSet = false;                    //窗体位置是否刚由代码设置
        private System.Threading.Timer _timerSetRect = null;//移动窗体计时器

        /// <summary>
        /// 当前窗体所在电视墙的矩形信息
        /// </summary>
        private Rectangle _currentNotifyRect;//通知CUB的电视墙位置信息
        /// <summary>
        /// The control-coordinate rectangle last seen by AreaChanged or set by SetThisRect.
        /// AreaChanged compares new rectangles with it to find which components moved.
        /// </summary>
        private Rectangle _LastUIRect;
        /// <summary>
        /// Copies of _currentNotifyRect and _LastUIRect saved when a double-click fills the panel.
        /// The next double-click restores them.
        /// </summary>
        private Rectangle _currentNotifyFullRect;
        private Rectangle _LastUIFullRect;
        private Rectangle _originalLoc = new Rectangle(0, 0, 200, 200);//双击弹起来时的窗体信息

        private Point _startPoint;      //窗体控件开始点坐标
        private bool _isChanged = true; //窗体坐标是否可修改
        /// <summary>
        /// 当前窗体所在控件窗体的矩形信息
        /// </summary>
        private Size _panelSize;    //拖动窗体的父窗体的大小及截取控件的大小
        /// <summary>
        /// _minSize converted into control coordinates. Resize drags never make the control smaller
        /// than this.
        /// </summary>
        private Size _proMinSize;   //父窗体的size缩小后控件的最小移动范围

        private Size _minSize;      //拖动窗体的最小移动范围
        private Rectangle _screenRect;   //拖动窗体的窗体大小
        private Bitmap _bitmap;     //当前窗体

        private System.Windows.Forms.Label label_mouseLction;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 输出窗口类构造函数。
        /// </summary>
        public UC_PicZoomMove()
        {
            this.InitializeComponent();
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // Starts disabled (due time and period of -1). SetThisRect arms it, and the callback
            // turns it off again.
            _timerSetRect = new System.Threading.Timer(new System.Threading.TimerCallback(TimerSetRectCallBack), null, -1, -1);
        }
        public event SetAreaEventHandler SetRealAreaEvent;
        /// <summary>
        /// AreaChanged runs only when the event has a subscriber, so without one, mouse moves do
        /// not update _currentNotifyRect or _LastUIRect. The event sends the converted
        /// _currentNotifyRect, not the control rectangle that was passed in.
        /// </summary>
        private void OnSetRealAreaEvent(object sender, bool isSend, Rectangle rect)
        {
            if (SetRealAreaEvent != null)
            {
                AreaChanged(rect);

                SetRealAreaEvent(sender, new RealAreaEventArgs(isSend, _currentNotifyRect));
            }
        }


        /// <summary>
        /// Carries the external rectangle and IsSend. IsSend is false for intermediate drag updates
        /// and true after MouseUp, a double-click or SetThisRect.
        /// </summary>
        public class RealAreaEventArgs : EventArgs
        {
            private Rectangle _realRect = new Rectangle();
            public Rectangle RealRect
            {
                get { return _realRect; }
                set { _realRect = value; }
            }
            public bool IsSend { get; set; }
            public RealAreaEventArgs() { }
            public RealAreaEventArgs(bool isSend, Rectangle rect) { IsSend = isSend; _realRect = rect; }
        }
        public delegate void SetAreaEventHandler(object sender, RealAreaEventArgs Args);
        /// <summary>
        /// The flags are true when a component equals the previous control rectangle. Such
        /// components keep their previously notified external value instead of the converted one.
        /// Example: dragging only the right edge changes Width, so X, Y and Height come from
        /// _currentNotifyRect and only Width is recomputed.
        /// </summary>
        private void AreaChanged(Rectangle rect)
        {
            bool isWidthChange = false;
            bool isHeightChange = false;
            bool isXChange = false;
            bool isYChange = false;
            if (_LastUIRect.X == rect.X)
            {
                isXChange = true;
            }
            if (_LastUIRect.Y == rect.Y)
            {
                isYChange = true;
            }
            if (_LastUIRect.Width == rect.Width)
            {
                isWidthChange = true;
            }
            if (_LastUIRect.Height == rect.Height)
            {
                isHeightChange = true;
            }
            // _LastUIRect must be updated before the conversion so the next call compares against
            // this rectangle.
            _LastUIRect = rect;
            rect = Common.Instance.GetUCToExternal(_panelSize, _screenRect.Size, rect, _minSize);

            if (isXChange)
            {
                rect.X = _currentNotifyRect.X;
            }
            if (isYChange)
            {
                rect.Y = _currentNotifyRect.Y;
            }
            if (isWidthChange)
            {
                rect.Width = _currentNotifyRect.Width;
            }
            if (isHeightChange)
            {
                rect.Height = _currentNotifyRect.Height;
            }
            // Pushes the rectangle back inside the screen width, shrinking it if it is wider than
            // the screen. Example with a width of 1920: X=1500, W=600 gives X=1320; X=0, W=2000
            // gives X=-80, which then becomes W=1920, X=0.
            if ((rect.X + rect.Width) > _screenRect.Width)
            {
                rect.X = _screenRect.Width - rect.Width;
                if (rect.X < 0)
                {
                    rect.Width += rect.X;
                    rect.X = 0;
                }
            }
            if (rect.Y + rect.Height > _screenRect.Height)
            {
                rect.Y = _screenRect.Height - rect.Height;
                if (rect.Y < 0)
                {
                    rect.Height += rect.Y;
                    rect.Y = 0;
                }
            }
            // A control exactly the size of the panel, as after a double-click expands it, maps to
            // the whole screen rectangle regardless of the conversion.
            if (_LastUIRect.Size == _panelSize)
            {
                rect = new Rectangle(0, 0, _screenRect.Width, _screenRect.Height);
            }
            _currentNotifyRect = rect;
        }
        /// <summary>
        /// 拖动父窗体大小
        /// </summary>
        public Size PanelSize
        {
            get
            {
                return _panelSize;
            }
            // _panelSize is stored first. Reassigning ScreenRect to itself then recomputes
            // _proMinSize for the new panel, and SetThisRect re-places the control from the
            // unchanged external rectangle at the new scale.
            set
            {
                _panelSize = value;
                ScreenRect = _screenRect;
                SetThisRect(this._currentNotifyRect);
            }
        }
        /// <summary>
        /// 拖动窗体最小尺寸
        /// </summary>
        public Size MinSize
        {
            get
            {
                return _minSize;
            }
            set
            {
                // Grows _screenRect so it is never smaller than the new minimum, then recomputes
                // the minimum in control coordinates.
                _minSize = value;
                if (_screenRect.Width < _minSize.Width)
                {
                    _screenRect.Width = _minSize.Width;
                }
                if (_screenRect.Height < _minSize.Height)
                {
                    _screenRect.Height = _minSize.Height;
                }
                _proMinSize = Common.Instance.GetExternalToUC(_panelSize, _screenRect.Size, new Rectangle(0, 0, _minSize.Width, _minSize.Height)).Size;
            }
        }
        /// <summary>
        /// 窗体坐标是否可修改
        /// </summary>
        public bool IsChanged
        {
            get
            {
                return _isChanged;
            }
            set
            {
                _isChanged = value;
            }
        }
        /// <summary>
        /// 拖动窗体的尺寸
        /// </summary>
        public Rectangle ScreenRect
        {
            get
            {
                return _screenRect;
            }
            set
            {
                // Each dimension is raised to at least _minSize before storing. _proMinSize
                // depends on both _panelSize and the stored size, so it is refreshed here.
                if (value.Width < _minSize.Width)
                {
                    value.Width = _minSize.Width;
                }
                if (value.Height < _minSize.Height)
                {
                    value.Height = _minSize.Height;
                }
                _screenRect = value;
                _proMinSize = Common.Instance.GetExternalToUC(_panelSize, _screenRect.Size, new Rectangle(0, 0, _minSize.Width, _minSize.Height)).Size;
            }
        }
        /// <summary>
        /// 窗体截图
        /// </summary>
        public Bitmap OriginalMap
        {
            get
            {
                return _bitmap;
            }
            set
            {
                // Both old images are disposed before replacement. BackgroundImage and _bitmap
                // receive separate clones, so the caller keeps ownership of value. A bitmap
                // obtained from the getter becomes disposed when a new map is set.
                if (BackgroundImage != null)
                {
                    BackgroundImage.Dispose();
                }
                if (_bitmap != null)
                {
                    _bitmap.Dispose();
                }
                if (value == null)
                {
                    this.BackgroundImage = null;
                    _bitmap = null;
                }
                else
                {
                    this.BackgroundImage = (Bitmap)value.Clone();
                    _bitmap = (Bitmap)value.Clone();
                }
            }
        }
        /// <summary>
        /// 调用此函数改变窗体物理尺寸
        /// </summary>
        /// <param name="rect"></param>
        public void SetThisRect(Rectangle rect)
        {
            // Uses the same clamping as AreaChanged, but in external coordinates, before the
            // control is moved.
            if ((rect.X + rect.Width) > _screenRect.Width)
            {
                rect.X = _screenRect.Width - rect.Width;
                if (rect.X < 0)
                {
                    rect.Width += rect.X;
                    rect.X = 0;
                }
            }
            if (rect.Y + rect.Height > _screenRect.Height)
            {
                rect.Y = _screenRect.Height - rect.Height;
                if (rect.Y < 0)
                {
                    rect.Height += rect.Y;
                    rect.Y = 0;
                }
            }
            // The clamped external rectangle becomes the notified value. _LastUIRect is set to the
            // converted control rectangle so that the event raised below compares equal on every
            // component. AreaChanged then keeps these external values rather than reconverting
            // them, except when the control fills the panel.
            _currentNotifyRect = rect;
            rect = Common.Instance.GetExternalToUC(_panelSize, this.ScreenRect.Size, rect);
            _LastUIRect = rect;
            base.Left = rect.X;
            base.Top = rect.Y;
            base.Width = rect.Width;
            base.Height = rect.Height;
            // _isSet makes MouseDown ignore presses until the timer fires 500 ms later.
            _isSet = true;
            OnSetRealAreaEvent(this, true, new Rectangle(this.Location, this.Size));
            _timerSetRect.Change(500, 1000);
        }

        private void TimerSetRectCallBack(object state)
        {
            // Runs on a thread-pool thread. It stops the timer after the first tick, so the 1000
            // ms period never repeats.
            _timerSetRect.Change(-1, -1);
            _isSet = false;
        }

        //双击弹起来
        private void UC_PicZoomMove_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!_bFullScreenState)
            {
                // The current rectangles and bounds are saved before the control fills the panel.
                // Raising the event at that size then makes AreaChanged report the full screen
                // rectangle.
                _currentNotifyFullRect = _currentNotifyRect;
                _LastUIFullRect = _LastUIRect;
                _originalLoc = new Rectangle(base.Left, base.Top, base.Width, base.Height);
                this.Location = new Point(0, 0);
                this.Width = _panelSize.Width;
                this.Height = _panelSize.Height;
                _bFullScreenState = true;

                Size oldSize = new Size(this.Width, this.Height);
                this.Width = oldSize.Width;
                this.Height = oldSize.Height;
            }
            else
            {
                base.Left = _originalLoc.X;
                base.Top = _originalLoc.Y;
                base.Width = _originalLoc.Width;
                base.Height = _originalLoc.Height;
                _bFullScreenState = false;
                // The saved rectangles are restored before the event fires, so AreaChanged sees
                // the restored bounds equal to _LastUIRect and reports the saved external
                // rectangle unchanged.
                _currentNotifyRect = _currentNotifyFullRect;
                _LastUIRect = _LastUIFullRect;
            }
            OnSetRealAreaEvent(sender, true, new Rectangle(this.Location, this.Size));
        }

        private void UC_PicZoomMove_LocationChanged(object sender, EventArgs e)
        {
        }

        private void UC_PicZoomMove_MouseDown(object sender, MouseEventArgs e)
        {
            // Presses are ignored while editing is disabled or within 500 ms of SetThisRect.
            // _startPoint is in control coordinates and is used by moves to keep the grab point
            // under the cursor.
            if (!_isChanged || _isSet)
                return;
            _startPoint = new Point(e.X, e.Y);
            // The mode comes from the cursor that the previous MouseMove chose for this position.
            // Only the left button starts a drag.
            if (e.Button == MouseButtons.Left && this.Cursor == Cursors.SizeWE)
            {
                _bDragX = true;
            }
            else if (e.Button == MouseButtons.Left && this.Cursor == Cursors.SizeNS)
            {
                _bDragY = true;
            }
            else if (e.Button == MouseButtons.Left && this.Cursor == Cursors.SizeNWSE)
            {
                _bDragXY = true;
            }
            else if (e.Button == MouseButtons.Left && this.Cursor == Cursors.Hand)
            {
                _bMoving = true;
            }
        }

        private void UC_PicZoomMove_MouseLeave(object sender, EventArgs e)
        {
            if (_bCursorOverFrm)
            {
                _bCursorOverFrm = false;
                this.Invalidate();
            }
        }

        private void UC_PicZoomMove_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_bCursorOverFrm)
            {
                _bCursorOverFrm = true;
                this.Invalidate();
            }
            // _cursorLocation is assigned here but not displayed by this method.
            _cursorLocation = "(" + e.X.ToString() + "," + e.Y.ToString() + ")";
            try
            {
                //根据光标所处的位置来实时改变的窗体大小
                if (e.X >= this.Width - 5 && e.Y <= this.Height - 5)
                {
                    this.Cursor = Cursors.SizeWE;
                }
                else if (e.Y >= this.Height - 5 && e.X <= this.Width - 5)
                {
                    this.Cursor = Cursors.SizeNS;
                }
                else if (e.X > this.Width - 5 && e.Y > this.Height - 5)
                {
                    this.Cursor = Cursors.SizeNWSE;
                }
                else
                {
                    this.Cursor = Cursors.Hand;
                }

                if (_bDragX)
                {
                    // The left edge stays fixed, so the width equals the cursor X. The update is
                    // skipped when the cursor is past the panel's right side, and the width is
                    // floored at _proMinSize.Width.
                    if (e.X <= _panelSize.Width - this.Left)
                    {
                        if (e.X < _proMinSize.Width)
                        {
                            this.Width = _proMinSize.Width;
                        }
                        else
                        {
                            this.Width = e.X;
                        }
                    }
                }
                else if (_bDragY)
                {
                    if (e.Y <= _panelSize.Height - this.Top)
                    {
                        if (e.Y < _proMinSize.Height)
                        {
                            this.Height = _proMinSize.Height;
                        }
                        else
                        {
                            this.Height = e.Y;
                        }
                    }
                }
                else if (_bDragXY)
                {
                    if (e.X <= _panelSize.Width - this.Left && e.Y <= _panelSize.Height - this.Top)
                    {
                        if (e.X < _proMinSize.Width)
                        {
                            this.Width = _proMinSize.Width;
                        }
                        else
                        {
                            this.Width = e.X;
                        }
                        if (e.Y < _proMinSize.Height)
                        {
                            this.Height = _proMinSize.Height;
                        }
                        else
                        {
                            this.Height = e.Y;
                        }
                    }
                }
                else if (_bMoving)
                {
                    // e.X is relative to the control, which has already moved on earlier events,
                    // so Left + e.X − _startPoint.X keeps the original grab offset.
                    int left = this.Left + e.X - _startPoint.X;
                    int top = this.Top + e.Y - _startPoint.Y;
                    if (left < 0)
                    {
                        left = 0;
                    }
                    else if (left > _panelSize.Width)
                    {
                        left = _panelSize.Width;
                    }
                    // Keeps the whole control inside the panel. Example: panel width 800, control
                    // width 200, computed left 700 gives left = 600.
                    if (left + this.Width > _panelSize.Width)
                    {
                        left = _panelSize.Width - this.Width;
                    }
                    if (top < 0)
                    {
                        top = 0;
                    }
                    else if (top > _panelSize.Height)
                    {
                        top = _panelSize.Height;
                    }
                    if (top + this.Height > _panelSize.Height)
                    {
                        top = _panelSize.Height - this.Height;
                    }
                    this.Left = left;
                    this.Top = top;
                }
                // Intermediate updates are raised with isSend false. MouseUp sends the final
                // rectangle with isSend true.
                if (_bDragX || _bDragY || _bDragXY || _bMoving)
                {
                    OnSetRealAreaEvent(this, false, new Rectangle(this.Location, this.Size));
                }
            }
            catch
            { }
        }

        private void UC_PicZoomMove_MouseUp(object sender, MouseEventArgs e)
        {
            // Every mode is cleared and the final area is reported with isSend true. This happens
            // even after a plain click with no drag.
            _bDragX = false;
            _bDragY = false;
            _bDragXY = false;
            _bMoving = false;
            OnSetRealAreaEvent(this, true, new Rectangle(this.Location, this.Size));
        }

        private void UC_PicZoomMove_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 5-pixel red border inside the control's bounds.
            Graphics g = e.Graphics;
            if (_bCursorOverFrm)
            {
                Pen p = new Pen(Color.Red, 5);
                g.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                p.Dispose();
            }
            else
            {
                Pen p = new Pen(Color.Red, 5);
                g.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                p.Dispose();
            }
        }
        #region 自动产生的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The timer, the stored bitmap and the background clone are all owned by this
                // control, so they are disposed here.
                if (_timerSetRect != null)
                {
                    _timerSetRect.Dispose();
                }
                if (_bitmap != null)
                {
                    _bitmap.Dispose();
                    _bitmap = null;
                }
                if (BackgroundImage != null)
                {
                    Image image = BackgroundImage;
                    BackgroundImage = null;
                    image.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_mouseLction = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_mouseLction
            // 
            this.label_mouseLction.AutoSize = true;
            this.label_mouseLction.BackColor = System.Drawing.Color.Transparent;
            this.label_mouseLction.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.label_mouseLction.ForeColor = System.Drawing.Color.Red;
            this.label_mouseLction.Location = new System.Drawing.Point(12, 13);
            this.label_mouseLction.Name = "label_mouseLction";
            this.label_mouseLction.Size = new System.Drawing.Size(0, 12);
            this.label_mouseLction.TabIndex = 3;
            this.label_mouseLction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_PicZoomMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_mouseLction);
            this.Name = "UC_PicZoomMove";
            this.LocationChanged += new System.EventHandler(this.UC_PicZoomMove_LocationChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UC_PicZoomMove_Paint);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.UC_PicZoomMove_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UC_PicZoomMove_MouseDown);
            this.MouseLeave += new System.EventHandler(this.UC_PicZoomMove_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UC_PicZoomMove_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UC_PicZoomMove_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
