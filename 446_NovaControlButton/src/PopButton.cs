using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control.Button
{
    /// <summary>
    /// 可弹起/按下的按钮：每次点击在弹起(Raise)与按下(Groove)之间切换，
    /// 弹起时用UpStyleBackColor、按下时用DownStyleBackColor作背景，边框以浅/深阴影色画出凸起或凹陷。
    /// </summary>
    public class PopButton : System.Windows.Forms.Button
    {
        private ButtonBorderStyleType _buttonBorderStyle = ButtonBorderStyleType.Raise;
        private Color _upStyleBackColor = SystemColors.ButtonFace;
        private Color _downStyleBackColor = SystemColors.ButtonHighlight;
        private Color _lightShadowColor = SystemColors.ControlLightLight;
        private Color _darkShadowColor = SystemColors.ControlDarkDark;
        private int _borderLineWidth = 2;
        private string _toolTipText = string.Empty;
        private ToolTip _toolTip = null;

        public PopButton()
        {
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// 按钮的边框状态（弹起或按下）
        /// </summary>
        [Category("自定义属性")]
        [Description("按钮的边框状态（弹起或按下）")]
        public ButtonBorderStyleType ButtonBorderStyle
        {
            get { return _buttonBorderStyle; }
            set
            {
                _buttonBorderStyle = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 弹起时的背景颜色
        /// </summary>
        [Category("自定义属性")]
        [Description("弹起时的背景颜色")]
        public Color UpStyleBackColor
        {
            get { return _upStyleBackColor; }
            set
            {
                _upStyleBackColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 按下时的背景颜色
        /// </summary>
        [Category("自定义属性")]
        [Description("按下时的背景颜色")]
        public Color DownStyleBackColor
        {
            get { return _downStyleBackColor; }
            set
            {
                _downStyleBackColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 边框线的浅阴影色
        /// </summary>
        [Category("自定义属性")]
        [Description("边框线的浅阴影色")]
        public Color LightShadowColor
        {
            get { return _lightShadowColor; }
            set
            {
                _lightShadowColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 边框线的深阴影色
        /// </summary>
        [Category("自定义属性")]
        [Description("边框线的深阴影色")]
        public Color DarkShadowColor
        {
            get { return _darkShadowColor; }
            set
            {
                _darkShadowColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 边框线的宽度
        /// </summary>
        [Category("自定义属性")]
        [Description("边框线的宽度")]
        public int BorderLineWidth
        {
            get { return _borderLineWidth; }
            set
            {
                _borderLineWidth = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 鼠标停留时的提示信息
        /// </summary>
        [Category("自定义属性")]
        [Description("鼠标停留时的提示信息")]
        public string ToolTipText
        {
            get { return _toolTipText; }
            set
            {
                _toolTipText = value;
                if (string.IsNullOrEmpty(value))
                {
                    if (_toolTip != null)
                    {
                        _toolTip.SetToolTip(this, string.Empty);
                    }
                    return;
                }
                if (_toolTip == null)
                {
                    _toolTip = new ToolTip();
                }
                _toolTip.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// 点击时在弹起与按下之间切换，然后触发Click事件
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            _buttonBorderStyle = _buttonBorderStyle == ButtonBorderStyleType.Groove ? ButtonBorderStyleType.Raise : ButtonBorderStyleType.Groove;
            this.Invalidate();
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            Rectangle rect = this.ClientRectangle;
            bool isDown = _buttonBorderStyle == ButtonBorderStyleType.Groove;

            using (SolidBrush backBrush = new SolidBrush(isDown ? _downStyleBackColor : _upStyleBackColor))
            {
                g.FillRectangle(backBrush, rect);
            }
            if (this.BackgroundImage != null)
            {
                g.DrawImage(this.BackgroundImage, rect);
            }

            // 凸起：左上浅、右下深；凹陷：左上深、右下浅
            Color topLeft = isDown ? _darkShadowColor : _lightShadowColor;
            Color bottomRight = isDown ? _lightShadowColor : _darkShadowColor;
            int width = Math.Max(0, Math.Min(_borderLineWidth, Math.Min(rect.Width, rect.Height) / 2));
            using (Pen tlPen = new Pen(topLeft))
            using (Pen brPen = new Pen(bottomRight))
            {
                for (int i = 0; i < width; i++)
                {
                    g.DrawLine(tlPen, rect.Left + i, rect.Top + i, rect.Right - 1 - i, rect.Top + i);
                    g.DrawLine(tlPen, rect.Left + i, rect.Top + i, rect.Left + i, rect.Bottom - 1 - i);
                    g.DrawLine(brPen, rect.Left + i, rect.Bottom - 1 - i, rect.Right - 1 - i, rect.Bottom - 1 - i);
                    g.DrawLine(brPen, rect.Right - 1 - i, rect.Top + i, rect.Right - 1 - i, rect.Bottom - 1 - i);
                }
            }

            // 按下时文字右下偏移一个像素
            Rectangle textRect = new Rectangle(rect.X + width, rect.Y + width, rect.Width - width * 2, rect.Height - width * 2);
            if (isDown)
            {
                textRect.Offset(1, 1);
            }
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
            if (this.AutoEllipsis)
            {
                flags |= TextFormatFlags.EndEllipsis;
            }
            TextRenderer.DrawText(g, this.Text, this.Font, textRect, this.Enabled ? this.ForeColor : SystemColors.GrayText, flags);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _toolTip != null)
            {
                _toolTip.Dispose();
                _toolTip = null;
            }
            base.Dispose(disposing);
        }
    }
}
