using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Nova.Control.Panel
{
    /// <summary>
    /// 渐变色面板：a panel whose background runs from GradualStartColor to GradualStopColor,
    /// left to right (Horizontal) or top to bottom (Vertical).
    /// </summary>
    public class GradualColorPanel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// 渐变方向
        /// </summary>
        public enum GradualType
        {
            Horizontal,
            Vertical,
            // Name the effect-setting page's designer (056) uses.
            垂直渐变 = Vertical,
        }

        private GradualType _colorGradualType = GradualType.Horizontal;
        private Color _gradualStartColor = Color.Blue;
        private Color _gradualStopColor = Color.LightBlue;

        public GradualColorPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public GradualType ColorGradualType
        {
            get { return _colorGradualType; }
            set { _colorGradualType = value; Invalidate(); }
        }

        public Color GradualStartColor
        {
            get { return _gradualStartColor; }
            set { _gradualStartColor = value; Invalidate(); }
        }

        public Color GradualStopColor
        {
            get { return _gradualStopColor; }
            set { _gradualStopColor = value; Invalidate(); }
        }

        /// <summary>
        /// 用渐变色填充 rect
        /// </summary>
        protected void FillGradual(Graphics g, Rectangle rect)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            float angle = _colorGradualType == GradualType.Horizontal ? 0f : 90f;
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, _gradualStartColor, _gradualStopColor, angle))
            {
                g.FillRectangle(brush, rect);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            FillGradual(e.Graphics, ClientRectangle);
            base.OnPaint(e);
        }
    }
}
