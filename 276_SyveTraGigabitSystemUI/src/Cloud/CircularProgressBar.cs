using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 圆环进度条: 底色圆环上按Progress/MaxValue画出进度弧, 中间显示百分比
    /// </summary>
    public class CircularProgressBar : System.Windows.Forms.Control
    {
        private int _progress;
        private int _maxValue = 100;

        public CircularProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public Color BottomColor { get; set; } = Color.LightGray;

        public Color TopColor { get; set; } = Color.LimeGreen;

        public int MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = Math.Max(1, value); Invalidate(); }
        }

        public int Progress
        {
            get { return _progress; }
            set { _progress = Math.Max(0, Math.Min(_maxValue, value)); Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int ring = 10;
            int side = Math.Min(Width, Height) - ring * 2;
            if (side <= 0)
            {
                return;
            }
            Rectangle rect = new Rectangle((Width - side) / 2, (Height - side) / 2, side, side);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen bottom = new Pen(BottomColor, ring))
            using (Pen top = new Pen(TopColor, ring))
            using (Brush text = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawEllipse(bottom, rect);
                e.Graphics.DrawArc(top, rect, -90, 360f * _progress / _maxValue);
                string percent = (_progress * 100 / _maxValue) + "%";
                SizeF size = e.Graphics.MeasureString(percent, Font);
                e.Graphics.DrawString(percent, Font, text, (Width - size.Width) / 2, (Height - size.Height) / 2);
            }
        }
    }
}
