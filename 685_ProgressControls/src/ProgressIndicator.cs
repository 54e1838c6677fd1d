using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ProgressControls
{
    /// <summary>
    /// 等待动画控件：一圈圆点依次高亮旋转，Start 开始，Stop 停止。
    /// </summary>
    public class ProgressIndicator : Control
    {
        private const int CircleCount = 8;
        private readonly Timer _timer;
        private int _activeIndex;
        private Color _circleColor = Color.DarkGray;

        public ProgressIndicator()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            _timer = new Timer();
            _timer.Interval = 100;
            _timer.Tick += (s, e) =>
            {
                _activeIndex = (_activeIndex + 1) % CircleCount;
                Invalidate();
            };
        }

        /// <summary>
        /// 动画每步的间隔（毫秒）
        /// </summary>
        [DefaultValue(100)]
        public int AnimationSpeed
        {
            get { return _timer.Interval; }
            set { _timer.Interval = Math.Max(1, value); }
        }

        /// <summary>
        /// 圆点颜色
        /// </summary>
        public Color CircleColor
        {
            get { return _circleColor; }
            set { _circleColor = value; Invalidate(); }
        }

        public void Start()
        {
            _timer.Start();
        }

        public void Stop()
        {
            _timer.Stop();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int side = Math.Min(ClientSize.Width, ClientSize.Height);
            if (side <= 0)
            {
                return;
            }
            float dot = side / 6f;
            float radius = side / 2f - dot / 2f;
            PointF center = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            for (int i = 0; i < CircleCount; i++)
            {
                double angle = 2 * Math.PI * i / CircleCount;
                float x = center.X + (float)(radius * Math.Cos(angle)) - dot / 2f;
                float y = center.Y + (float)(radius * Math.Sin(angle)) - dot / 2f;
                // 当前位置最亮，越靠后越淡
                int age = (_activeIndex - i + CircleCount) % CircleCount;
                int alpha = _timer.Enabled ? 255 - age * 255 / CircleCount : 80;
                using (var brush = new SolidBrush(Color.FromArgb(alpha, _circleColor)))
                {
                    e.Graphics.FillEllipse(brush, x, y, dot, dot);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
