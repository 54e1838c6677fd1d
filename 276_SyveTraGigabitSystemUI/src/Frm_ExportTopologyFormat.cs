/*
 * Builds, in code, a small modal dialog that asks whether the topology image is exported as PNG
 * files in a ZIP or as a PDF. Callers use TrySelect, which shows the dialog over an owner window
 * and returns the choice only when OK was pressed. Every caption goes through the language table
 * with a Chinese default text. Only the PDF radio button is kept as a field, and the chosen format
 * is read from its checked state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 导出格式选择：PNG 每屏打包为 ZIP；PDF 多屏为多页。
    /// </summary>
    internal sealed class Frm_ExportTopologyFormat : Form
    {
        /// <summary>
        /// The values are set explicitly, and PngZip is 0, so it is also the enum's default value.
        /// </summary>
        public enum ExportFormatKind
        {
            PngZip = 0,
            Pdf = 1
        }

        private readonly RadioButton _radioPdf;

        /// <summary>
        /// Both radios share one group box, so an unchecked PDF button means PNG is selected. A
        /// null field also yields PngZip.
        /// </summary>
        public ExportFormatKind SelectedFormat =>
            _radioPdf != null && _radioPdf.Checked ? ExportFormatKind.Pdf : ExportFormatKind.PngZip;

        public Frm_ExportTopologyFormat()
        {
            // Each call passes a language key, the shared language table and a Chinese fallback
            // caption.
            Text = Common.CustomTransform.GetLanguageStringDefault(
                "Complex_ExportFormatTitle", Form_LEDScreenConfig.HsLangTable, "选择导出格式");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // The child controls below use absolute positions sized for this 340 by 168 client
            // area, so changing it means moving them too.
            ClientSize = new Size(340, 168);
            Font = new Font("宋体", 9F);
            BackColor = Color.AliceBlue;

            Label lblTip = new Label
            {
                AutoSize = false,
                AutoEllipsis = true,
                Location = new Point(16, 14),
                Size = new Size(308, 22),
                Text = Common.CustomTransform.GetLanguageStringDefault(
                    "Complex_ExportFormatTip", Form_LEDScreenConfig.HsLangTable, "请选择连屏图导出格式："),
                BackColor = Color.AliceBlue
            };

            GroupBox grp = new GroupBox
            {
                Location = new Point(16, 40),
                Size = new Size(308, 72),
                Text = Common.CustomTransform.GetLanguageStringDefault(
                    "Complex_ExportFormatGroup", Form_LEDScreenConfig.HsLangTable, "格式"),
                BackColor = Color.AliceBlue
            };

            // PNG starts checked, so confirming without touching the options returns PngZip.
            RadioButton radioPng = new RadioButton
            {
                AutoSize = false,
                AutoEllipsis = true,
                Location = new Point(20, 24),
                Size = new Size(268, 22),
                Text = Common.CustomTransform.GetLanguageStringDefault(
                    "Complex_ExportPngZip", Form_LEDScreenConfig.HsLangTable, "PNG（打包为 ZIP，每屏一张图）"),
                Checked = true,
                BackColor = Color.AliceBlue,
                UseVisualStyleBackColor = false
            };

            _radioPdf = new RadioButton
            {
                AutoSize = false,
                AutoEllipsis = true,
                Location = new Point(20, 46),
                Size = new Size(268, 22),
                Text = Common.CustomTransform.GetLanguageStringDefault(
                    "Complex_ExportPdf", Form_LEDScreenConfig.HsLangTable, "PDF（多屏为多页）"),
                BackColor = Color.AliceBlue,
                UseVisualStyleBackColor = false
            };

            // Putting both radios in the same container makes WinForms treat them as one exclusive
            // group, so checking one unchecks the other.
            grp.Controls.Add(radioPng);
            grp.Controls.Add(_radioPdf);

            // Setting DialogResult on the button closes the modal dialog with that result when
            // clicked, so no click handler is needed.
            Nova.Control.CrystalButton btnOk = new Nova.Control.CrystalButton
            {
                Text = Common.CustomTransform.GetLanguageStringDefault(
                    "Complex_OK", Form_LEDScreenConfig.HsLangTable, "确定"),
                Size = new Size(80, 28),
                Location = new Point(150, 126),
                AutoEllipsis = true,
                DialogResult = DialogResult.OK
            };
            StyleCrystalButton(btnOk);

            Nova.Control.CrystalButton btnCancel = new Nova.Control.CrystalButton
            {
                Text = Common.CustomTransform.GetLanguageStringDefault(
                    "Complex_Cancel", Form_LEDScreenConfig.HsLangTable, "取消"),
                Size = new Size(80, 28),
                Location = new Point(244, 126),
                AutoEllipsis = true,
                DialogResult = DialogResult.Cancel
            };
            StyleCrystalButton(btnCancel);

            Controls.Add(lblTip);
            Controls.Add(grp);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            // These bind Enter to OK and Esc to Cancel.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Gives both buttons the same colours and a 5-pixel corner radius.
        /// </summary>
        private static void StyleCrystalButton(Nova.Control.CrystalButton btn)
        {
            btn.BackColor = Color.DodgerBlue;
            btn.BottonActivatedColor = Color.LimeGreen;
            btn.ButtonBusyBorderColor = Color.DimGray;
            btn.ButtonClickColor = Color.Green;
            btn.ButtonCornorRadius = 5;
            btn.ButtonFreeBorderColor = Color.DimGray;
            btn.ButtonSelectedColor = Color.LimeGreen;
        }

        public static bool TrySelect(IWin32Window owner, out ExportFormatKind format)
        {
            // The form is disposed when the using block ends, so SelectedFormat must be read
            // inside it.
            using (Frm_ExportTopologyFormat frm = new Frm_ExportTopologyFormat())
            {
                if (frm.ShowDialog(owner) == DialogResult.OK)
                {
                    format = frm.SelectedFormat;
                    return true;
                }
            }

            // On Cancel, Esc or closing the window, the out value still has to be assigned.
            // Callers should rely on the false return, not on this PngZip value.
            format = ExportFormatKind.PngZip;
            return false;
        }
    }
}
