using System;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 文字场窗体 (written for the build: the online-correction page shows it and no file of the tree
    /// holds it): a borderless window laid over the screen area that the correction client names; it
    /// draws the client's texts in a RowsCount x ColumnsCount grid, one text to a cell in row order,
    /// on the background colour dimmed by the intensity (percent). Colours come as 0xRRGGBB numbers.
    /// </summary>
    public partial class Frm_DisplayScreenText : Form
    {
        private DisplayScreenTextInfo _info;

        public Frm_DisplayScreenText()
        {
            InitializeComponent();
        }

        /// <summary>设置要显示的文字场</summary>
        public void SetDisplaySectionText(DisplayScreenTextInfo info)
        {
            _info = info;
            if (info != null)
            {
                this.BackColor = ScaleColor(ToColor(info.BgColor), info.Intensity);
            }
            this.Invalidate();
        }

        /// <summary>刷新文字场：isShow 时显示在最前</summary>
        public void UpdateScreenFrm(bool isShow)
        {
            if (isShow)
            {
                if (!this.Visible)
                {
                    this.Show();
                }
                this.TopMost = true;
                this.BringToFront();
            }
            this.Invalidate();
        }

        /// <summary>0xRRGGBB 数值转为颜色</summary>
        internal static Color ToColor(long value)
        {
            return Color.FromArgb((int)((value >> 16) & 0xFF), (int)((value >> 8) & 0xFF), (int)(value & 0xFF));
        }

        /// <summary>按亮度百分比（0~100）降低各分量</summary>
        internal static Color ScaleColor(Color color, long intensity)
        {
            long percent = Math.Max(0, Math.Min(100, intensity));
            return Color.FromArgb((int)(color.R * percent / 100), (int)(color.G * percent / 100), (int)(color.B * percent / 100));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_info == null || _info.ScreenTexts == null || _info.ScreenTexts.Count == 0)
            {
                return;
            }
            int rows = Math.Max(1, _info.RowsCount);
            int cols = Math.Max(1, _info.ColumnsCount);
            float cellWidth = (float)this.ClientSize.Width / cols;
            float cellHeight = (float)this.ClientSize.Height / rows;
            StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            for (int i = 0; i < _info.ScreenTexts.Count && i < rows * cols; i++)
            {
                ScreenTextInfo text = _info.ScreenTexts[i];
                if (text == null || string.IsNullOrEmpty(text.Text))
                {
                    continue;
                }
                RectangleF cell = new RectangleF((i % cols) * cellWidth, (i / cols) * cellHeight, cellWidth, cellHeight);
                using (Font font = new Font(this.Font.FontFamily, Math.Max(1, text.FontSize), FontStyle.Regular, GraphicsUnit.Pixel))
                using (SolidBrush brush = new SolidBrush(ScaleColor(ToColor(text.ForeColor), _info.Intensity)))
                {
                    e.Graphics.DrawString(text.Text, font, brush, cell, format);
                }
            }
        }
    }
}
