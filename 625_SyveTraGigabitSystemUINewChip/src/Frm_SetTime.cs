using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 时序设置：the chip pages open it with the board's row change point, DHT and control end
    /// point, and read the row change point and DHT back after OK (the control end point is shown
    /// only).
    /// </summary>
    public class Frm_SetTime : Form
    {
        private readonly NumericUpDown numericUpDown_LineOccation = new NumericUpDown();
        private readonly NumericUpDown numericUpDown_DHT = new NumericUpDown();
        private readonly NumericUpDown numericUpDown_CtrlEndPoint = new NumericUpDown();

        public Frm_SetTime()
        {
            Name = "Frm_SetTime";
            Text = "时序设置";
            ClientSize = new Size(260, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            AddRow(0, "label_LineOccation", "换行时刻", numericUpDown_LineOccation, ushort.MaxValue);
            AddRow(1, "label_DHT", "DHT", numericUpDown_DHT, byte.MaxValue);
            AddRow(2, "label_CtrlEndPoint", "控制结束时刻", numericUpDown_CtrlEndPoint, ushort.MaxValue);
            numericUpDown_CtrlEndPoint.Enabled = false;

            Button ok = new Button { Name = "button_OK", Text = "OK", Location = new Point(96, 114), DialogResult = DialogResult.OK };
            Button cancel = new Button { Name = "button_Cancel", Text = "Cancel", Location = new Point(176, 114), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void AddRow(int row, string labelName, string text, NumericUpDown box, int maximum)
        {
            Controls.Add(new Label { Name = labelName, Text = text, Location = new Point(8, 12 + row * 32), AutoSize = true });
            box.Location = new Point(136, 10 + row * 32);
            box.Width = 110;
            box.Maximum = maximum;
            Controls.Add(box);
        }

        private static decimal InRange(NumericUpDown box, int value)
        {
            return Math.Max(box.Minimum, Math.Min(box.Maximum, value));
        }

        /// <summary>
        /// 换行时刻
        /// </summary>
        public int LineOccation
        {
            get { return (int)numericUpDown_LineOccation.Value; }
            set { numericUpDown_LineOccation.Value = InRange(numericUpDown_LineOccation, value); }
        }

        /// <summary>
        /// DHT (the board keeps it in one byte)
        /// </summary>
        public int DHT
        {
            get { return (int)numericUpDown_DHT.Value; }
            set { numericUpDown_DHT.Value = InRange(numericUpDown_DHT, value); }
        }

        /// <summary>
        /// 控制结束时刻 (shown only)
        /// </summary>
        public int CtrlEndPoint
        {
            get { return (int)numericUpDown_CtrlEndPoint.Value; }
            set { numericUpDown_CtrlEndPoint.Value = InRange(numericUpDown_CtrlEndPoint, value); }
        }

        /// <summary>
        /// The GCLK divider of the page that opens the dialog (the MBI5153/5155 pages hand it in);
        /// the dialog's rows do not change it and no caller reads it back.
        /// </summary>
        public byte GCLKRate { get; set; }
    }
}
