using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 自定义扫描：32 scan lines, each with the row (0-31) it takes, shown as "扫描1".."扫描32"
    /// (the word comes from SetScanText). The MBI5759B page keeps the values in its custom
    /// extend property (five bits an entry).
    /// </summary>
    public class UC_CustomScan : UserControl
    {
        private const int ScanCount = 32;
        private readonly Label[] _labels = new Label[ScanCount];
        private readonly NumericUpDown[] _values = new NumericUpDown[ScanCount];

        public UC_CustomScan()
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 8, RowCount = 8 };
            for (int i = 0; i < ScanCount; i++)
            {
                _labels[i] = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
                _values[i] = new NumericUpDown { Minimum = 0, Maximum = ScanCount - 1, Value = i, Width = 60 };
                table.Controls.Add(_labels[i], (i % 4) * 2, i / 4);
                table.Controls.Add(_values[i], (i % 4) * 2 + 1, i / 4);
            }
            Controls.Add(table);
            Size = new Size(670, 375);
            SetScanText("扫描");
        }

        /// <summary>
        /// 设置扫描行名称
        /// </summary>
        public void SetScanText(string scanText)
        {
            for (int i = 0; i < ScanCount; i++)
            {
                _labels[i].Text = scanText + (i + 1);
            }
        }

        /// <summary>
        /// 显示每个扫描行的行号；不是32个值时不变，超出范围的取边界
        /// </summary>
        public void SetScanValue(byte[] scanValue)
        {
            if (scanValue == null || scanValue.Length != ScanCount)
            {
                return;
            }
            for (int i = 0; i < ScanCount; i++)
            {
                _values[i].Value = Math.Min(scanValue[i], _values[i].Maximum);
            }
        }

        /// <summary>
        /// 取每个扫描行的行号
        /// </summary>
        public byte[] GetScanValue()
        {
            byte[] scanValue = new byte[ScanCount];
            for (int i = 0; i < ScanCount; i++)
            {
                scanValue[i] = (byte)_values[i].Value;
            }
            return scanValue;
        }
    }
}
