using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 输入图像截取控件 (written for the build: the tree does not hold this control; the members
    /// are those the input-picture page uses). It shows BaseImage stretched over the control and
    /// lets the user drag a selection rectangle (control coordinates, at least MinSelectSize)
    /// while CanReset is set; a double click switches between the whole area and the selection
    /// (FullScreenState), and a right click clears the selection when IsSupportClear is set.
    /// GetResultBmp cuts the selected part out of BaseImage. While a selection is shown, the text
    /// Label_Display and the input-side rectangle that DisplayLableEvent returns are drawn in its
    /// top left corner.
    /// </summary>
    public class ImageProcessControl : Control
    {
        public delegate Rectangle DisplayLableHandler();

        /// <summary>
        /// 取得选区在输入源中的位置，用于显示
        /// </summary>
        public event DisplayLableHandler DisplayLableEvent;

        private Image _baseImage;
        private Rectangle _selected;
        private Point _dragStart;
        private bool _isDragging;

        public ImageProcessControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            CanReset = true;
            IsSupportClear = true;
        }

        /// <summary>
        /// 底图
        /// </summary>
        public Image BaseImage
        {
            get { return _baseImage; }
            set { _baseImage = value; Invalidate(); }
        }

        /// <summary>
        /// 是否允许修改选区
        /// </summary>
        public bool CanReset { get; set; }

        /// <summary>
        /// 是否支持自动截取
        /// </summary>
        public bool IsSupportCut { get; set; }

        /// <summary>
        /// 是否允许右键清除选区
        /// </summary>
        public bool IsSupportClear { get; set; }

        /// <summary>
        /// 最小选区
        /// </summary>
        public Size MinSelectSize { get; set; }

        /// <summary>
        /// 是否处于全区域状态
        /// </summary>
        public bool FullScreenState { get; set; }

        /// <summary>
        /// 显示的信号源名称
        /// </summary>
        public string Label_Display { get; set; }

        /// <summary>
        /// 是否有选区
        /// </summary>
        public bool IsDrawed { get; private set; }

        /// <summary>
        /// 当前选区（控件坐标）
        /// </summary>
        public Rectangle SelectedRectangle
        {
            get { return _selected; }
        }

        /// <summary>
        /// 设置选区（控件坐标）
        /// </summary>
        public void SetSelectRect(Rectangle rect)
        {
            _selected = rect;
            IsDrawed = true;
            FullScreenState = false;
            Invalidate();
        }

        /// <summary>
        /// 清除选区
        /// </summary>
        public void ClearDraw()
        {
            _selected = Rectangle.Empty;
            IsDrawed = false;
            Invalidate();
        }

        /// <summary>
        /// 底图中被选中的部分；没有选区时为整幅底图
        /// </summary>
        public Bitmap GetResultBmp()
        {
            if (_baseImage == null)
            {
                return null;
            }
            if (!IsDrawed || ClientSize.Width <= 0 || ClientSize.Height <= 0)
            {
                return new Bitmap(_baseImage);
            }
            float scaleX = (float)_baseImage.Width / ClientSize.Width;
            float scaleY = (float)_baseImage.Height / ClientSize.Height;
            Rectangle source = Rectangle.Round(new RectangleF(_selected.X * scaleX, _selected.Y * scaleY, _selected.Width * scaleX, _selected.Height * scaleY));
            source.Intersect(new Rectangle(Point.Empty, _baseImage.Size));
            if (source.Width <= 0 || source.Height <= 0)
            {
                return new Bitmap(_baseImage);
            }
            Bitmap result = new Bitmap(source.Width, source.Height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(_baseImage, new Rectangle(Point.Empty, source.Size), source, GraphicsUnit.Pixel);
            }
            return result;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && CanReset)
            {
                _dragStart = e.Location;
                _isDragging = true;
            }
            else if (e.Button == MouseButtons.Right && IsSupportClear)
            {
                ClearDraw();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_isDragging)
            {
                Rectangle rect = Rectangle.FromLTRB(Math.Min(_dragStart.X, e.X), Math.Min(_dragStart.Y, e.Y),
                    Math.Max(_dragStart.X, e.X), Math.Max(_dragStart.Y, e.Y));
                rect.Width = Math.Max(rect.Width, MinSelectSize.Width);
                rect.Height = Math.Max(rect.Height, MinSelectSize.Height);
                SetSelectRect(rect);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _isDragging = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (CanReset)
            {
                FullScreenState = !FullScreenState;
                if (FullScreenState)
                {
                    _selected = new Rectangle(Point.Empty, ClientSize);
                    IsDrawed = true;
                }
                Invalidate();
            }
            base.OnMouseDoubleClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (_baseImage != null)
            {
                e.Graphics.DrawImage(_baseImage, new Rectangle(Point.Empty, ClientSize));
            }
            if (IsDrawed)
            {
                using (Pen pen = new Pen(ForeColor))
                {
                    e.Graphics.DrawRectangle(pen, _selected);
                }
                string text = Label_Display;
                if (DisplayLableEvent != null)
                {
                    Rectangle input = DisplayLableEvent();
                    text = string.Format("{0} {1},{2} {3}x{4}", Label_Display, input.X, input.Y, input.Width, input.Height);
                }
                using (Brush brush = new SolidBrush(ForeColor))
                {
                    e.Graphics.DrawString(text ?? string.Empty, Font, brush, _selected.Location);
                }
            }
            base.OnPaint(e);
        }
    }
}
