using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 自定义工具提示：shows lines of text, one per row, in the given colour and font, for a control.
    /// </summary>
    public class CustomToolTip : ToolTip
    {
        private List<string> _tipInfo = new List<string>();

        /// <summary>
        /// 提示文字字体
        /// </summary>
        public Font TipContentFont { get; set; } = SystemFonts.DefaultFont;

        /// <summary>
        /// 提示文字颜色
        /// </summary>
        public Color TextForeColor { get; set; } = Color.Black;

        /// <summary>
        /// 提示框所属的窗体
        /// </summary>
        public Form Owner { get; set; }

        public CustomToolTip()
        {
            OwnerDraw = true;
            Popup += CustomToolTip_Popup;
            Draw += CustomToolTip_Draw;
        }

        /// <summary>
        /// 设置控件的提示：null or an empty list removes the tip.
        /// </summary>
        public void SetTipInfo(System.Windows.Forms.Control control, List<string> tipInfo)
        {
            _tipInfo = tipInfo == null ? new List<string>() : new List<string>(tipInfo);
            SetToolTip(control, _tipInfo.Count == 0 ? null : string.Join("\n", _tipInfo));
        }

        private void CustomToolTip_Popup(object sender, PopupEventArgs e)
        {
            Size size = TextRenderer.MeasureText(string.Join("\n", _tipInfo), TipContentFont);
            e.ToolTipSize = new Size(size.Width + 6, size.Height + 6);
        }

        private void CustomToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            TextRenderer.DrawText(e.Graphics, string.Join("\n", _tipInfo), TipContentFont, new Point(e.Bounds.X + 3, e.Bounds.Y + 3), TextForeColor);
        }

        // The title font and the disposed flag that 426's Frm_SpecifyScanner sets and tests.
        public Font TipTitleFont { get; set; } = SystemFonts.DefaultFont;

        public bool IsDisposed { get; private set; }

        protected override void Dispose(bool disposing)
        {
            IsDisposed = true;
            base.Dispose(disposing);
        }
    }
}
