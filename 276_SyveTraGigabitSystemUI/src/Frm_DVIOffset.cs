using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Edits the start offset (X, Y) of each DVI input of a screen: one row per DVI the input mode
    /// uses (two for the dual inputs, else four), keyed by the DVI index from 1. While the screen
    /// is being reloaded for a check the offsets are only shown.
    /// </summary>
    public class Frm_DVIOffset : Form
    {
        private readonly Dictionary<int, NumericUpDown[]> _boxes = new Dictionary<int, NumericUpDown[]>();
        private Dictionary<int, Point> _result;

        public Frm_DVIOffset(Dictionary<int, Point> dviOffset, DviSelectMode dviMode, NSCardType hwDeviceType, bool isReadOnly)
        {
            Name = "Frm_DVIOffset";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            int count = dviMode == DviSelectMode.Dual_DVI || dviMode == DviSelectMode.DVITwoWithNormal ? 2 : 4;
            List<int> keys = new List<int>();
            for (int i = 1; i <= count; i++)
            {
                keys.Add(i);
            }
            if (dviOffset != null)
            {
                foreach (int key in dviOffset.Keys)
                {
                    if (!keys.Contains(key))
                    {
                        keys.Add(key);
                    }
                }
            }
            keys.Sort();
            int row = 0;
            foreach (int key in keys)
            {
                Point p;
                if (dviOffset == null || !dviOffset.TryGetValue(key, out p))
                {
                    p = Point.Empty;
                }
                Controls.Add(new Label { Text = "DVI" + key, Left = 12, Top = 14 + row * 32, Width = 50 });
                NumericUpDown x = NewBox(p.X, 70, row, isReadOnly);
                NumericUpDown y = NewBox(p.Y, 170, row, isReadOnly);
                _boxes.Add(key, new[] { x, y });
                row++;
            }
            Button ok = new Button { Text = "OK", Left = 110, Top = 12 + row * 32, Width = 75, Enabled = !isReadOnly };
            Button cancel = new Button { Text = "Cancel", Left = 195, Top = 12 + row * 32, Width = 75, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Confirm();
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(282, 48 + row * 32);
        }

        /// <summary>The offsets entered, by DVI index; null until OK.</summary>
        public Dictionary<int, Point> GetDviOffset()
        {
            return _result;
        }

        private NumericUpDown NewBox(int value, int left, int row, bool isReadOnly)
        {
            NumericUpDown box = new NumericUpDown { Minimum = 0, Maximum = ushort.MaxValue, Enabled = !isReadOnly };
            box.Value = Math.Max(0, Math.Min(ushort.MaxValue, value));
            box.SetBounds(left, 12 + row * 32, 90, 22);
            Controls.Add(box);
            return box;
        }

        private void Confirm()
        {
            _result = new Dictionary<int, Point>();
            foreach (KeyValuePair<int, NumericUpDown[]> kv in _boxes)
            {
                _result.Add(kv.Key, new Point((int)kv.Value[0].Value, (int)kv.Value[1].Value));
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
