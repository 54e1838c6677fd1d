using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The low-gray colour cast dialog of the MBI5353 extend page: the MBI515x delta T and DHT
    /// register values (0 to 255), laid out as Frm_SetTime.
    /// </summary>
    public class Frm_Set515xData : Form
    {
        private readonly NumericUpDown numericUpDown_DeltaT = new NumericUpDown();
        private readonly NumericUpDown numericUpDown_DhT = new NumericUpDown();

        public Frm_Set515xData()
        {
            Name = "Frm_Set515xData";
            Text = "MBI515x";
            ClientSize = new Size(260, 118);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            AddRow(0, "label_DeltaT", "Delta T", numericUpDown_DeltaT);
            AddRow(1, "label_DhT", "DHT", numericUpDown_DhT);
            Button ok = new Button { Name = "button_OK", Text = "OK", Location = new Point(96, 82), DialogResult = DialogResult.OK };
            Button cancel = new Button { Name = "button_Cancel", Text = "Cancel", Location = new Point(176, 82), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void AddRow(int row, string labelName, string text, NumericUpDown box)
        {
            Controls.Add(new Label { Name = labelName, Text = text, Location = new Point(8, 12 + row * 32), AutoSize = true });
            box.Location = new Point(136, 10 + row * 32);
            box.Width = 110;
            box.Maximum = byte.MaxValue;
            Controls.Add(box);
        }

        public int MBI515xDeltaT
        {
            get { return (int)numericUpDown_DeltaT.Value; }
            set { numericUpDown_DeltaT.Value = Math.Max(0, Math.Min(byte.MaxValue, value)); }
        }

        public int MBI515xDhT
        {
            get { return (int)numericUpDown_DhT.Value; }
            set { numericUpDown_DhT.Value = Math.Max(0, Math.Min(byte.MaxValue, value)); }
        }
    }
}
