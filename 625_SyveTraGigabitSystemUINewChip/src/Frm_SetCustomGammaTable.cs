using System;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 自定义Gamma表：the chip extend pages open it with the board's gamma table (16-bit entries,
    /// low byte first, as GammaTableInfo packs them) and read GammaTable back after OK. Each entry
    /// is edited in a grid row; values above the board's MaxGammaValue are refused.
    /// </summary>
    public class Frm_SetCustomGammaTable : Form
    {
        private readonly DataGridView _grid = new DataGridView();
        private readonly Button _ok = new Button();
        private readonly Button _cancel = new Button();
        private byte[] _gammaTable = new byte[0];
        private bool _isEnable = true;

        public Frm_SetCustomGammaTable()
        {
            Name = "Frm_SetCustomGammaTable";
            Text = "Gamma";
            ClientSize = new Size(300, 460);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            _grid.Location = new Point(8, 8);
            _grid.Size = new Size(284, 408);
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.Columns.Add("Gray", "Gray");
            _grid.Columns.Add("Value", "Value");
            _grid.Columns[0].ReadOnly = true;
            _grid.CellValidating += Grid_CellValidating;

            _ok.Text = "OK";
            _ok.Location = new Point(136, 426);
            _ok.Click += (s, e) => { DialogResult = DialogResult.OK; };
            _cancel.Text = "Cancel";
            _cancel.Location = new Point(216, 426);
            _cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = _ok;
            CancelButton = _cancel;

            Controls.Add(_grid);
            Controls.Add(_ok);
            Controls.Add(_cancel);
        }

        /// <summary>
        /// 扫描板属性：its MaxGammaValue bounds the entries (none when 0 or less)
        /// </summary>
        public ScanBoardProperty ScanBoardProp { get; set; }

        /// <summary>
        /// 默认Gamma类型：the page's gamma choice before the manual edit
        /// </summary>
        public DefaultGammaType GammaType { get; set; }

        /// <summary>
        /// 根据多语言文件更新界面文字：the page's language file, through its proxy name pattern when
        /// it has one (as UC_ChipExtendBase.UpdateLanguage builds it)
        /// </summary>
        public void UpdateLanguage(string languageFileName, string proxyLangName)
        {
            string langFile = string.IsNullOrEmpty(proxyLangName) ? languageFileName : string.Format(proxyLangName, languageFileName);
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFile, this);
        }

        /// <summary>
        /// 是否允许修改
        /// </summary>
        public bool IsEnable
        {
            get { return _isEnable; }
            set
            {
                _isEnable = value;
                _grid.Columns[1].ReadOnly = !value;
                _ok.Enabled = value;
            }
        }

        /// <summary>
        /// Gamma表（每项两字节，低字节在前）
        /// </summary>
        public byte[] GammaTable
        {
            get
            {
                byte[] table = new byte[_gammaTable.Length];
                for (int i = 0; i < _grid.Rows.Count; i++)
                {
                    int value = Convert.ToInt32(_grid.Rows[i].Cells[1].Value);
                    table[i * 2] = (byte)value;
                    table[i * 2 + 1] = (byte)(value >> 8);
                }
                return table;
            }
            set
            {
                _gammaTable = value ?? new byte[0];
                _grid.Rows.Clear();
                for (int i = 0; i + 1 < _gammaTable.Length; i += 2)
                {
                    _grid.Rows.Add(i / 2, _gammaTable[i] | (_gammaTable[i + 1] << 8));
                }
            }
        }

        private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex != 1)
            {
                return;
            }
            int max = ScanBoardProp != null && ScanBoardProp.MaxGammaValue > 0 ? ScanBoardProp.MaxGammaValue : ushort.MaxValue;
            int value;
            if (!int.TryParse(Convert.ToString(e.FormattedValue), out value) || value < 0 || value > max)
            {
                e.Cancel = true;
            }
        }
    }
}
