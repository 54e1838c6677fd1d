using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control.ExchangePicture;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Chooses the screen's virtual-pixel mode and the order of the four lamps (red, green, blue,
    /// virtual red) on one pixel. VirtualMap packs the order two bits a slot: field i names the
    /// slot lamp i goes to, as the screen pages' IntToVirtualMap reads it (0xE4 is the order
    /// 0, 1, 2, 3). OK gives the mode, the map, the picture style of the mode and a thumbnail.
    /// </summary>
    public class Frm_VirtualMode : Form
    {
        private static readonly Color[] LampColors = { Color.Red, Color.Lime, Color.Blue, Color.DarkRed };
        private static readonly string[] LampNames = { "R", "G", "B", "VR" };

        private readonly ComboBox _mode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox[] _slots = new ComboBox[4];

        public Frm_VirtualMode(int virtualMap, PictureStyleType pictureStyle, VirtualModeType virtualMode)
        {
            VirtualMap = virtualMap;
            pictureStyleType = pictureStyle;
            VirtualMode = virtualMode;
            Name = "Frm_VirtualMode";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(260, 230);
            Controls.Add(new Label { Text = "Virtual mode", Left = 12, Top = 14, Width = 100 });
            _mode.SetBounds(120, 12, 128, 22);
            foreach (VirtualModeType mode in new[] { VirtualModeType.NoVirtualWithoutColor, VirtualModeType.NonStandard, VirtualModeType.VirtualX, VirtualModeType.NonStandardX, VirtualModeType.NonStandardX_2 })
            {
                _mode.Items.Add(mode);
            }
            if (!_mode.Items.Contains(virtualMode))
            {
                _mode.Items.Add(virtualMode);
            }
            _mode.SelectedItem = virtualMode;
            Controls.Add(_mode);
            int[] order = MapToOrder(virtualMap == 0 ? 0xE4 : virtualMap);
            for (int i = 0; i < 4; i++)
            {
                Controls.Add(new Label { Text = "Position " + (i + 1), Left = 12, Top = 46 + i * 32, Width = 100 });
                _slots[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                _slots[i].Items.AddRange(LampNames);
                _slots[i].SelectedIndex = order[i];
                _slots[i].SetBounds(120, 44 + i * 32, 128, 22);
                Controls.Add(_slots[i]);
            }
            Button ok = new Button { Text = "OK", Left = 90, Top = 190, Width = 75 };
            Button cancel = new Button { Text = "Cancel", Left = 175, Top = 190, Width = 75, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Confirm();
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public VirtualModeType VirtualMode { get; private set; }

        public int VirtualMap { get; private set; }

        /// <summary>The thumbnail of the chosen order (null before OK).</summary>
        public Image pixture { get; private set; }

        public PictureStyleType pictureStyleType { get; private set; }

        /// <summary>Lamp shown at each position: position p shows the lamp whose field names p.</summary>
        private static int[] MapToOrder(int virtualMap)
        {
            int[] order = new int[4];
            for (int i = 0; i < 4; i++)
            {
                order[(virtualMap >> (i * 2)) & 0x3] = i;
            }
            return order;
        }

        private static PictureStyleType StyleOf(VirtualModeType mode, PictureStyleType current)
        {
            switch (mode)
            {
                case VirtualModeType.NonStandard:
                case VirtualModeType.NoVirtualWithoutColor:
                    return PictureStyleType.Style_Irregular;
                case VirtualModeType.VirtualX:
                    return PictureStyleType.Style_Square;
                case VirtualModeType.NonStandardX:
                case VirtualModeType.NonStandardX_2:
                    return PictureStyleType.Style_Non_Square;
                default:
                    return current;
            }
        }

        private void Confirm()
        {
            int map = 0;
            List<int> order = new List<int>();
            for (int p = 0; p < 4; p++)
            {
                int lamp = _slots[p].SelectedIndex;
                if (order.Contains(lamp))
                {
                    MessageBox.Show(this, "Each lamp can take one position only.");
                    return;
                }
                order.Add(lamp);
                map |= p << (lamp * 2);
            }
            VirtualMode = (VirtualModeType)_mode.SelectedItem;
            VirtualMap = map;
            pictureStyleType = StyleOf(VirtualMode, pictureStyleType);
            ExchangePictureData data = new ExchangePictureData { PictureStyle = pictureStyleType };
            for (int lamp = 0; lamp < 4; lamp++)
            {
                Bitmap patch = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(patch))
                {
                    g.Clear(LampColors[lamp]);
                }
                data.PictureDataList.Add(lamp, patch);
            }
            data.DisplaySeriationList.AddRange(order);
            using (UCExchangePicture picture = new UCExchangePicture())
            {
                picture.SetDisplayUCData(data);
                pixture = picture.GetThumbnailImage_UC();
            }
            foreach (Image patch in data.PictureDataList.Values)
            {
                patch.Dispose();
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
