using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Edits one cabinet of the common irregular screen (sender, port, place in the port's chain,
    /// position and size). On Add a board file may be chosen with a count of rows and columns: the
    /// handler then lays out RowCount x ColCount cabinets of that board, starting at the position.
    /// OK raises ComplexSettingCompelete with the dialog's own copy of the cabinet, so the caller's
    /// object changes only through the handler; the dialog closes when the handler accepts the values.
    /// </summary>
    public class Frm_ComplexSetting_CommonIrregular : Form
    {
        public enum ComplexSettingType
        {
            Add,
            Edit,
        }

        public class ComplexSettingCompleteEventArgs : EventArgs
        {
            public ComplexSettingCompleteEventArgs(ScanBoardRegionInfo scanBdRegionInfo, ComplexSettingType settingType, int settingRowIndex,
                string configFile, int rowCount, int colCount)
            {
                ScanBdRegionInfo = scanBdRegionInfo;
                SettingType = settingType;
                SettingRowIndex = settingRowIndex;
                ConfigFile = configFile;
                RowCount = rowCount;
                ColCount = colCount;
            }

            public ScanBoardRegionInfo ScanBdRegionInfo { get; private set; }

            public ComplexSettingType SettingType { get; private set; }

            /// <summary>The edited cabinet's row; -1 on Add.</summary>
            public int SettingRowIndex { get; private set; }

            /// <summary>The board file the cabinets are built from; empty when none was chosen.</summary>
            public string ConfigFile { get; private set; }

            public int RowCount { get; private set; }

            public int ColCount { get; private set; }

            /// <summary>Cabinets to build from the board file: RowCount x ColCount, 0 without a file.</summary>
            public int Number
            {
                get { return string.IsNullOrEmpty(ConfigFile) ? 0 : RowCount * ColCount; }
            }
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
        private readonly NumericUpDown _rows = new NumericUpDown();
        private readonly NumericUpDown _cols = new NumericUpDown();
        private readonly TextBox _configFile = new TextBox();
        private Dictionary<int, int> _portDic;
        private bool _isApplying;

        public Frm_ComplexSetting_CommonIrregular(ScanBoardRegionInfo scanBdRegionInfo, ComplexSettingType settingType, int settingRowIndex, SourceSelectLoadMode loadSelect)
        {
            _info = (ScanBoardRegionInfo)scanBdRegionInfo.Clone();
            _settingRowIndex = settingRowIndex;
            SettingType = settingType;
            LoadSelect = loadSelect;
            Name = "Frm_ComplexSetting_CommonIrregular";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AddRow("Sender", _sender, 1, byte.MaxValue, _info.SenderIndex, 0);
            AddRow("Port", _port, 1, byte.MaxValue, _info.PortIndex, 1);
            AddRow("Connect index", _connect, 0, ushort.MaxValue, _info.ConnectIndex, 2);
            AddRow("X", _x, 0, ushort.MaxValue, _info.X, 3);
            AddRow("Y", _y, 0, ushort.MaxValue, _info.Y, 4);
            AddRow("Width", _width, 0, ushort.MaxValue, _info.Width, 5);
            AddRow("Height", _height, 0, ushort.MaxValue, _info.Height, 6);
            int row = 7;
            if (settingType == ComplexSettingType.Add)
            {
                AddRow("Rows", _rows, 1, ushort.MaxValue, 1, row++);
                AddRow("Columns", _cols, 1, ushort.MaxValue, 1, row++);
                Controls.Add(new Label { Text = "Board file", Left = 12, Top = 14 + row * 32, Width = 100 });
                _configFile.SetBounds(120, 12 + row * 32, 95, 22);
                Button browse = new Button { Text = "...", Left = 218, Top = 11 + row * 32, Width = 24 };
                browse.Click += (s, e) => BrowseConfigFile();
                Controls.Add(_configFile);
                Controls.Add(browse);
                row++;
            }
            _sender.ValueChanged += (s, e) => ApplyPortLimit();
            Button ok = new Button { Text = "OK", Left = 90, Top = 12 + row * 32, Width = 75 };
            Button cancel = new Button { Text = "Cancel", Left = 175, Top = 12 + row * 32, Width = 75, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Confirm();
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(260, 52 + row * 32);
        }

        public ComplexSettingType SettingType { get; private set; }

        public SourceSelectLoadMode LoadSelect { get; private set; }

        /// <summary>The sending card's model (its NSCardType code).</summary>
        public int ModelId { get; set; }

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

        /// <summary>The board file chosen on Add (empty when none).</summary>
        public string ConfigFile
        {
            get { return _configFile.Text; }
        }

        /// <summary>Cabinets to build from the board file: rows x columns, 0 without a file.</summary>
        public int Number
        {
            get { return string.IsNullOrEmpty(ConfigFile) ? 0 : (int)_rows.Value * (int)_cols.Value; }
        }

        /// <summary>Set by the handler once it has applied (or refused) the values; the dialog does not close while it runs.</summary>
        public bool IsAddFinished { get; set; }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (_isApplying && !IsAddFinished)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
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

        private void BrowseConfigFile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "rcfgx|*.rcfgx|*.*|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _configFile.Text = dialog.FileName;
                }
            }
        }

        private void ApplyPortLimit()
        {
            int ports;
            if (_portDic != null && _portDic.TryGetValue((int)_sender.Value - 1, out ports) && ports > 0)
            {
                _port.Maximum = ports;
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
            bool accepted = true;
            if (handler != null)
            {
                IsAddFinished = false;
                _isApplying = true;
                try
                {
                    accepted = handler(this, new ComplexSettingCompleteEventArgs(_info, SettingType, _settingRowIndex, ConfigFile, (int)_rows.Value, (int)_cols.Value));
                }
                finally
                {
                    _isApplying = false;
                }
            }
            if (accepted)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
