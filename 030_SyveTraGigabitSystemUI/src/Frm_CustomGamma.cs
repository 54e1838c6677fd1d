using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LCT.DataManager.TGDataManager;
using LCT.Utils.Models;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 自定义Gamma: edits the red, green and blue gamma tables (one value for each gray level), fills
    /// them from a gamma curve, imports and exports them (GammaMethodTool, keys R, G, B). Opened with
    /// the page's tables it raises SendGammaTableToHardwareEvent on send, and the page reads the
    /// tables back (GammaTable ...); opened with the tables read from the receiving cards (the TBS
    /// distributed gamma) it writes them back to the cards itself. Written for the build: no file
    /// holds it; what UC_MannualAdjust uses.
    /// </summary>
    public class Frm_CustomGamma : Form
    {
        private static readonly string[] ColorKeys = { "R", "G", "B" };

        private readonly ComboBox comboBox_Color = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Width = 120 };
        private readonly GammaDataGridView gammaDataGridView_Table = new GammaDataGridView { Location = new Point(12, 44), Size = new Size(200, 400) };
        private readonly NumericUpDown numericUpDown_Gamma = new NumericUpDown { Location = new Point(230, 12), DecimalPlaces = 1, Increment = 0.1M, Minimum = 1.0M, Maximum = 4.0M, Value = 2.2M };
        private readonly Button button_Generate = new Button { Location = new Point(230, 44), Width = 110, Text = "Gamma" };
        private readonly Button button_Import = new Button { Location = new Point(230, 80), Width = 110, Text = "Import" };
        private readonly Button button_Export = new Button { Location = new Point(230, 116), Width = 110, Text = "Export" };
        private readonly Button button_Send = new Button { Location = new Point(230, 152), Width = 110, Text = "Send" };

        private readonly int[][] _tables = new int[3][];
        private readonly bool _is22Bit;
        private readonly bool _isSupportSingleGamma;
        private readonly List<Tuple<int, int, int, int>> _scannerParams;
        private readonly int _maxValue;
        private GammaAdjustInfo _gammaAdjustInfo;
        private int _curColor;

        /// <summary>
        /// Raised when the user sends the tables (the page's tables).
        /// </summary>
        public event EventHandler SendGammaTableToHardwareEvent;

        public Dictionary<string, List<ScreenPortAddrInfo>> CurAllScreenPortAddrDic { get; set; }
        public Dictionary<string, Dictionary<string, SenderRedundancyInfo>> RedundancyInfoDicDic { get; set; }
        public ILCTServerBaseProxy ServerProxy { get; set; }

        /// <summary>
        /// The page's gamma info with the edited tables of its HD mode.
        /// </summary>
        public Frm_CustomGamma(GammaAdjustInfo gammaAdjustInfo, ScanBoardProperty scanBoardProp, bool is22Bit, bool isSupportSingleGamma)
            : this(gammaAdjustInfo, is22Bit, isSupportSingleGamma, null)
        {
            _maxValue = is22Bit && gammaAdjustInfo.HDMode == HDEnableMode.Bit8 ? 0x3FFFF : 0xFFFF;
            int count = gammaAdjustInfo.HDMode == HDEnableMode.Bit12 ? 4096 : gammaAdjustInfo.HDMode == HDEnableMode.Bit10 ? 1024 : 256;
            byte[][] tables = GetTables(gammaAdjustInfo);
            byte[][] extends = { gammaAdjustInfo.ExtendGamma8BitTable, gammaAdjustInfo.ExtendGreenGamma8BitTable, gammaAdjustInfo.ExtendBlueGamma8BitTable };
            for (int c = 0; c < 3; c++)
            {
                _tables[c] = ToValues(tables[c], is22Bit ? extends[c] : null, count);
            }
            ShowTable(0);
        }

        /// <summary>
        /// The tables read from the receiving cards (keys R, G, B) and where they came from: for each
        /// block the bytes of one colour, the card address, the bytes of one entry and the bit depth.
        /// </summary>
        public Frm_CustomGamma(GammaAdjustInfo gammaAdjustInfo, Dictionary<string, int[]> scannerParm, bool is22Bit, DistrubutedModel distrubuted,
            List<Tuple<int, int, int, int>> scannerParams, ScanBoardProperty scanBoardProp, bool isSupportSingleGamma)
            : this(gammaAdjustInfo, is22Bit, isSupportSingleGamma, scannerParams)
        {
            _maxValue = (1 << scannerParams[0].Item4) - 1;
            for (int c = 0; c < 3; c++)
            {
                _tables[c] = scannerParm[ColorKeys[c]];
            }
            ShowTable(0);
        }

        private Frm_CustomGamma(GammaAdjustInfo gammaAdjustInfo, bool is22Bit, bool isSupportSingleGamma, List<Tuple<int, int, int, int>> scannerParams)
        {
            _gammaAdjustInfo = gammaAdjustInfo;
            _is22Bit = is22Bit;
            _isSupportSingleGamma = isSupportSingleGamma;
            _scannerParams = scannerParams;
            Text = FrmMain_DisplayAdjustment.GetLangControlText("CustomGamma", "自定义Gamma");
            ClientSize = new Size(360, 460);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // One table for all colours unless the card takes a table for each.
            comboBox_Color.Items.AddRange(isSupportSingleGamma ? new object[] { "R", "G", "B" } : new object[] { "RGB" });
            comboBox_Color.SelectedIndex = 0;
            comboBox_Color.SelectedIndexChanged += (s, e) => { KeepTable(); ShowTable(comboBox_Color.SelectedIndex); };
            button_Generate.Click += (s, e) => { gammaDataGridView_Table.SetAllValue(GetCurve(_tables[_curColor].Length, _maxValue, (double)numericUpDown_Gamma.Value)); };
            button_Import.Click += button_Import_Click;
            button_Export.Click += button_Export_Click;
            button_Send.Click += button_Send_Click;
            Controls.AddRange(new System.Windows.Forms.Control[] { comboBox_Color, gammaDataGridView_Table, numericUpDown_Gamma, button_Generate, button_Import, button_Export, button_Send });
        }

        public GammaAdjustInfo CurGammaAdjustInfo
        {
            get { return _gammaAdjustInfo; }
        }

        /// <summary>
        /// The red table as the cards take it: two bytes for each entry, low byte first (bits 0-15).
        /// </summary>
        public byte[] GammaTable { get { return CorrectionGlobal.GetGammaTable(_tables[0]); } }
        public byte[] GreenGammaTable { get { return CorrectionGlobal.GetGammaTable(_tables[1]); } }
        public byte[] BlueGammaTable { get { return CorrectionGlobal.GetGammaTable(_tables[2]); } }
        /// <summary>
        /// Bits 16-31 of the red table (the 22-bit extension), two bytes for each entry.
        /// </summary>
        public byte[] ExtendGammaTable { get { return CorrectionGlobal.GetExtendGammaTable(_tables[0]); } }
        public byte[] ExtendGreenGammaTable { get { return CorrectionGlobal.GetExtendGammaTable(_tables[1]); } }
        public byte[] ExtendBlueGammaTable { get { return CorrectionGlobal.GetExtendGammaTable(_tables[2]); } }

        /// <summary>
        /// count values of the curve max * (x / (count - 1)) ^ gamma.
        /// </summary>
        public static int[] GetCurve(int count, int max, double gamma)
        {
            int[] values = new int[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = (int)Math.Round(max * Math.Pow(count == 1 ? 1.0 : (double)i / (count - 1), gamma));
            }
            return values;
        }

        /// <summary>
        /// The bytes of one block for the cards, the reverse of UC_MannualAdjust.RestoreGammaTable:
        /// each value moved to the top bitDepth bits of its word (len bytes, 2 * len with an
        /// extension block), the word's low len bytes (low byte first) in the block and, with an
        /// extension block, its next len bytes there.
        /// </summary>
        public static byte[] PackGammaTable(int[] values, int len, int bitDepth, byte[] extension)
        {
            byte[] block = new byte[values.Length * len];
            int shift = bitDepth == 0 ? 0 : (extension != null ? 2 * len : len) * 8 - bitDepth;
            for (int i = 0; i < values.Length; i++)
            {
                uint word = (uint)values[i] << shift;
                for (int b = 0; b < len; b++)
                {
                    block[i * len + b] = (byte)(word >> (8 * b));
                    if (extension != null)
                    {
                        extension[i * len + b] = (byte)(word >> (8 * (b + len)));
                    }
                }
            }
            return block;
        }

        private static byte[][] GetTables(GammaAdjustInfo info)
        {
            if (info.HDMode == HDEnableMode.Bit12)
            {
                return new[] { info.Gamma12BitTable, info.GreenGamma12BitTable, info.BlueGamma12BitTable };
            }
            if (info.HDMode == HDEnableMode.Bit10)
            {
                return new[] { info.Gamma10BitTable, info.GreenGamma10BitTable, info.BlueGamma10BitTable };
            }
            return new[] { info.Gamma8BitTable, info.GreenGamma8BitTable, info.BlueGamma8BitTable };
        }

        private static int[] ToValues(byte[] table, byte[] extend, int count)
        {
            int[] values = new int[count];
            for (int i = 0; table != null && i < count && 2 * i + 1 < table.Length; i++)
            {
                values[i] = table[2 * i] | table[2 * i + 1] << 8;
                if (extend != null && 2 * i + 1 < extend.Length)
                {
                    values[i] |= extend[2 * i] << 16 | extend[2 * i + 1] << 24;
                }
            }
            return values;
        }

        private void ShowTable(int color)
        {
            _curColor = color;
            gammaDataGridView_Table.MaxInput = _maxValue;
            gammaDataGridView_Table.ValueArrayMaxLength = _tables[color].Length;
            gammaDataGridView_Table.SetAllValue(_tables[color]);
        }

        /// <summary>
        /// The grid's values into the table shown; with one table for all colours, into all three.
        /// </summary>
        private void KeepTable()
        {
            int[] values = gammaDataGridView_Table.GetAllValue();
            for (int c = 0; c < 3; c++)
            {
                if (c == _curColor || !_isSupportSingleGamma)
                {
                    _tables[c] = (int[])values.Clone();
                }
            }
        }

        private void button_Import_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Excel|*.xlsx" })
            {
                Dictionary<string, int[]> table;
                if (dialog.ShowDialog(this) == DialogResult.OK && new GammaMethodTool().ImportGammaTable(dialog.FileName, out table))
                {
                    for (int c = 0; c < 3; c++)
                    {
                        if (table.ContainsKey(ColorKeys[c]))
                        {
                            _tables[c] = table[ColorKeys[c]];
                        }
                    }
                    ShowTable(_curColor);
                }
            }
        }

        private void button_Export_Click(object sender, EventArgs e)
        {
            KeepTable();
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel|*.xlsx" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    new GammaMethodTool().ExportGammaTable(dialog.FileName, new Dictionary<string, int[]> { { "R", _tables[0] }, { "G", _tables[1] }, { "B", _tables[2] } });
                }
            }
        }

        private void button_Send_Click(object sender, EventArgs e)
        {
            KeepTable();
            if (_scannerParams == null)
            {
                SendGammaTableToHardwareEvent?.Invoke(this, EventArgs.Empty);
                return;
            }
            bool ok = true;
            foreach (KeyValuePair<uint, byte[]> block in GetScannerBlocks())
            {
                ok &= SendToScanners(block.Key, block.Value);
            }
            SystemLogCtrl.Info("自定义gamma 写接收卡：" + ok);
        }

        /// <summary>
        /// The R, G and B blocks one after another at each block's address; with two blocks (22-bit
        /// open) the second carries the high bytes of the first's words.
        /// </summary>
        public List<KeyValuePair<uint, byte[]>> GetScannerBlocks()
        {
            List<KeyValuePair<uint, byte[]>> blocks = new List<KeyValuePair<uint, byte[]>>();
            Tuple<int, int, int, int> main = _scannerParams[0];
            byte[] mainData = new byte[main.Item1 * 3];
            byte[] extData = _scannerParams.Count == 2 ? new byte[main.Item1 * 3] : null;
            for (int c = 0; c < 3; c++)
            {
                byte[] ext = extData == null ? null : new byte[main.Item1];
                byte[] block = PackGammaTable(_tables[c], main.Item3, main.Item4, ext);
                Array.Copy(block, 0, mainData, c * main.Item1, Math.Min(block.Length, main.Item1));
                if (ext != null)
                {
                    Array.Copy(ext, 0, extData, c * main.Item1, main.Item1);
                }
            }
            blocks.Add(new KeyValuePair<uint, byte[]>((uint)main.Item2, mainData));
            if (extData != null)
            {
                blocks.Add(new KeyValuePair<uint, byte[]>((uint)_scannerParams[1].Item2, extData));
            }
            return blocks;
        }

        /// <summary>
        /// Writes data at addr to every port of the screen and to its redundant slave links.
        /// </summary>
        private bool SendToScanners(uint addr, byte[] data)
        {
            bool ok = true;
            foreach (string commPort in CurAllScreenPortAddrDic.Keys)
            {
                foreach (ScreenPortAddrInfo port in CurAllScreenPortAddrDic[commPort])
                {
                    ok &= MarsDataSend.SendCommandByScanner(ServerProxy, new ScanBoardPositionNew { SelectedPortName = commPort, SenderIndex = port.SenderIndex, PortIndex = port.PortIndex, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS }, addr, "SendCustomGammaTable", data);
                    SenderRedundancyInfo slave;
                    Dictionary<string, SenderRedundancyInfo> redundancy;
                    if (RedundancyInfoDicDic != null && RedundancyInfoDicDic.TryGetValue(commPort, out redundancy)
                        && redundancy.TryGetValue(port.SenderIndex.ToString() + "-" + port.PortIndex + "-", out slave))
                    {
                        ok &= MarsDataSend.SendCommandByScanner(ServerProxy, new ScanBoardPositionNew { SelectedPortName = commPort, SenderIndex = slave.SlaveSenderIndex, PortIndex = slave.SlavePortIndex, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS }, addr, "SendCustomGammaTable", data);
                    }
                }
            }
            return ok;
        }
    }
}
