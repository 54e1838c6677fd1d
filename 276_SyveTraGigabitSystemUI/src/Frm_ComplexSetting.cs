using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Edits one cabinet of the complex screen: its sender, port and place in the port's chain,
    /// and its position and size. OK writes the values into the cabinet and raises
    /// ComplexSettingCompelete; the dialog closes only when the handler accepts them.
    /// </summary>
    public class Frm_ComplexSetting : Form
    {
        public enum ComplexSettingType
        {
            Add,
            Edit,
        }

        public class ComplexSettingCompleteEventArgs : EventArgs
        {
            public ComplexSettingCompleteEventArgs(ScanBoardRegionInfo scanBdRegionInfo, int settingRowIndex)
            {
                ScanBdRegionInfo = scanBdRegionInfo;
                SettingRowIndex = settingRowIndex;
            }

            public ScanBoardRegionInfo ScanBdRegionInfo { get; private set; }

            /// <summary>The edited cabinet's row; -1 for a new cabinet or a group.</summary>
            public int SettingRowIndex { get; private set; }
        }

        /// <summary>Returns whether the values are accepted (the dialog then closes).</summary>
        public delegate bool ComplexSettingCompleteEventHandler(object sender, ComplexSettingCompleteEventArgs e);

        public event ComplexSettingCompleteEventHandler ComplexSettingCompelete;

        private readonly ScanBoardRegionInfo _info;
        private readonly int _settingRowIndex;
        private readonly NumericUpDown _sender = new NumericUpDown();
        private readonly NumericUpDown _port = new NumericUpDown();
        private readonly NumericUpDown _connect = new NumericUpDown();
        private readonly NumericUpDown _x = new NumericUpDown();
        private readonly NumericUpDown _y = new NumericUpDown();
        private readonly NumericUpDown _width = new NumericUpDown();
        private readonly NumericUpDown _height = new NumericUpDown();
        private Dictionary<int, int> _portDic;
        private bool _lockWiringFields;
        private bool _lockSizeFields;

        public Frm_ComplexSetting(ScanBoardRegionInfo scanBdRegionInfo, ComplexSettingType settingType, int settingRowIndex, SourceSelectLoadMode loadSelect)
        {
            _info = scanBdRegionInfo;
            _settingRowIndex = settingRowIndex;
            SettingType = settingType;
            LoadSelect = loadSelect;
            Name = "Frm_ComplexSetting";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(260, 290);
            AddRow("Sender", _sender, 1, byte.MaxValue, _info.SenderIndex, 0);
            AddRow("Port", _port, 1, byte.MaxValue, _info.PortIndex, 1);
            AddRow("Connect index", _connect, 0, ushort.MaxValue, _info.ConnectIndex, 2);
            AddRow("X", _x, 0, ushort.MaxValue, _info.X, 3);
            AddRow("Y", _y, 0, ushort.MaxValue, _info.Y, 4);
            AddRow("Width", _width, 0, ushort.MaxValue, _info.Width, 5);
            AddRow("Height", _height, 0, ushort.MaxValue, _info.Height, 6);
            _sender.ValueChanged += (s, e) => ResolveConnectIndex();
            _port.ValueChanged += (s, e) => ResolveConnectIndex();
            Button ok = new Button { Text = "OK", Left = 90, Top = 250, Width = 75 };
            Button cancel = new Button { Text = "Cancel", Left = 175, Top = 250, Width = 75, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Confirm();
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public ComplexSettingType SettingType { get; private set; }

        public SourceSelectLoadMode LoadSelect { get; private set; }

        public NSCardType HWDeviceType { get; set; }

        public bool IsDemoMode { get; set; }

        /// <summary>Real port count per sender, keyed by the zero-based sender index; bounds the port box.</summary>
        public Dictionary<int, int> PortDic
        {
            get { return _portDic; }
            set
            {
                _portDic = value;
                ApplyPortLimit();
            }
        }

        /// <summary>Gives the next free connect index of a sender and port (both from 1) when a new cabinet changes them.</summary>
        public Func<int, int, ushort> NextConnectIndexResolver { get; set; }

        /// <summary>Sender, port and connect index are shown but not editable.</summary>
        public bool LockWiringFields
        {
            get { return _lockWiringFields; }
            set
            {
                _lockWiringFields = value;
                _sender.Enabled = _port.Enabled = _connect.Enabled = !value;
            }
        }

        /// <summary>Width and height are shown but not editable.</summary>
        public bool LockSizeFields
        {
            get { return _lockSizeFields; }
            set
            {
                _lockSizeFields = value;
                _width.Enabled = _height.Enabled = !value;
            }
        }

        private void AddRow(string text, NumericUpDown box, int min, int max, int value, int row)
        {
            Label label = new Label { Text = text, Left = 12, Top = 14 + row * 32, Width = 100 };
            box.Minimum = min;
            box.Maximum = max;
            box.Value = Math.Max(min, Math.Min(max, value));
            box.SetBounds(120, 12 + row * 32, 120, 22);
            Controls.Add(label);
            Controls.Add(box);
        }

        private void ApplyPortLimit()
        {
            int ports;
            if (_portDic != null && _portDic.TryGetValue((int)_sender.Value - 1, out ports) && ports > 0)
            {
                _port.Maximum = ports;
            }
        }

        private void ResolveConnectIndex()
        {
            ApplyPortLimit();
            if (SettingType == ComplexSettingType.Add && !_lockWiringFields && NextConnectIndexResolver != null)
            {
                _connect.Value = NextConnectIndexResolver((int)_sender.Value, (int)_port.Value);
            }
        }

        private void Confirm()
        {
            _info.SenderIndex = (byte)_sender.Value;
            _info.PortIndex = (byte)_port.Value;
            _info.ConnectIndex = (ushort)_connect.Value;
            _info.X = (ushort)_x.Value;
            _info.Y = (ushort)_y.Value;
            _info.Width = (ushort)_width.Value;
            _info.Height = (ushort)_height.Value;
            ComplexSettingCompleteEventHandler handler = ComplexSettingCompelete;
            if (handler == null || handler(this, new ComplexSettingCompleteEventArgs(_info, _settingRowIndex)))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
