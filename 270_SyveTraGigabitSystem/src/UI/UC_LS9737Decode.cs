/*
 * Edits one LS9737 decode-chip parameter object through three inputs: a grid showing each 16-bit
 * register as high and low hex bytes, a drop-down that maps voltage labels to byte codes, and a 0
 * to 128 first-line compensation box. ScanBdProp must be set before the control loads, because
 * Load fills the inputs from the working copy it clones and SaveDecodeParam reads the scan type
 * from the stored scan board. Edits flow back into the working copy through GetRegistorList and
 * SaveEliminationVoltage, and the ScanBdProp getter copies that working copy into the scan board.
 * The send button writes the register bytes and the compensation byte as two broadcast write
 * requests. Their completion callback hops to the UI thread to report the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Nova.Control;
using System.Linq.Expressions;




namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_DecodeMode_Base))]
    public partial class UC_LS9737Decode : UC_DecodeMode_Base
    {
        /// <summary>
        /// Pairs a drop-down label with the byte code stored in the parameter object. List position
        /// i always matches combo item i, because InitialEliminationVoltage adds both in the same
        /// loop.
        /// </summary>
        private struct EliminationVoltageMapTable
        {
            /// <summary>
            /// Code written to and compared with the parameter object's EliminationVoltage.
            /// </summary>
            public byte Value { get; set; }
            /// <summary>
            /// Text shown in the drop-down and used by UpdateEliminationVoltage and
            /// SaveEliminationVoltage to match an entry.
            /// </summary>
            public string UIValue { get; set; }
        }
        #region 构造函数

        /// <summary>
        /// The voltage items are built here, before Load, so the voltage property and handlers
        /// always find all 13 items.
        /// </summary>
        public UC_LS9737Decode()
        {
            InitializeComponent();
            InitialEliminationVoltage();
            this.DecodeType = DecodeType.DecodeType_LS9737;
        }

        #endregion

        #region 参数变量

        /// <summary>
        /// Header text for the first, read-only grid column.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号" };

        private BindingSource _eliminationVoltage = new BindingSource();
        /// <summary>
        /// Filled once by InitialEliminationVoltage; the last entry is the catch-all item that both
        /// lookups skip.
        /// </summary>
        private List<EliminationVoltageMapTable> _eliminationVoltageMapTableList = new List<EliminationVoltageMapTable>();
        /// <summary>
        /// Set only while CellEndEdit re-syncs the voltage, so the SelectedIndexChanged handler
        /// does not rewrite the grid while a cell is being edited.
        /// </summary>
        private bool _isEditRegistor = false;
        private bool _isInitial = false;
        /// <summary>
        /// Working copy that all inputs read and write; the outside only receives it through the
        /// ScanBdProp getter.
        /// </summary>
        private ChipLS9737DecodeParam _decodeChipProperty = new ChipLS9737DecodeParam();
        /// <summary>
        /// Stays null until ScanBdProp is assigned; SaveDecodeParam and SaveRegConfigData
        /// dereference it.
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;


        #endregion

        #region 参数属性

        /// <summary>
        /// The getter returns the live working copy, so changes to it show up in the next save or
        /// send. The setter stores a clone, so the caller's object is not changed by later edits.
        /// </summary>
        public ChipLS9737DecodeParam DecodeChipProperty
        {
            get
            {
                return _decodeChipProperty;
            }
            set
            {
                _decodeChipProperty = (ChipLS9737DecodeParam)value.Clone();
            }
        }

        /// <summary>
        /// The getter pushes the working copy into the scan board's extended parameter before
        /// returning the board, so a caller always sees the latest edits.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // This needs a board set before, and works only when the board's extended
                // parameter is a ChipLS9737DecodeParam.
                _decodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipLS9737DecodeParam);
                return _scanBdProp;
            }
            set
            {
                // A null assignment is ignored and keeps the previous board and working copy.
                if (value != null)
                {
                    // If the board carries another parameter type, the previous working copy is
                    // kept, but the board is still stored.
                    if (value.DecodeChipParamExtendProp is ChipLS9737DecodeParam)
                    {
                        ChipLS9737DecodeParam _ls9737DecodeParam = (ChipLS9737DecodeParam)value.DecodeChipParamExtendProp;
                        _decodeChipProperty = (ChipLS9737DecodeParam)_ls9737DecodeParam.Clone();
                    }
                    // Keeps the board itself, not a copy; the getter later writes into its
                    // extended parameter.
                    _scanBdProp = value;
                }
            }
        }

        /// <summary>
        /// Converts between the drop-down selection and the code in the map table with the same
        /// index.
        /// </summary>
        public byte comboBox_EliminationVoltageValue
        {
            get
            {
                // This needs a selection; with SelectedIndex at -1 the list index is out of range.
                return _eliminationVoltageMapTableList[comboBox_EliminationVoltage.SelectedIndex].Value;
            }
            set
            {
                // The index is set first when it is in range, then replaced by the item whose mapped
                // code equals the value, if there is one.
                if (comboBox_EliminationVoltage.Items.Count > value)
                {
                    comboBox_EliminationVoltage.SelectedIndex = value;
                }
                // Example: value 35 is past the 13 items, so the first step is skipped, and this
                // loop finds code 35 at index 9 ("3.5"). Value 5 selects index 5 in both steps.
                for (int i = 0; i < comboBox_EliminationVoltage.Items.Count; i++)
                {
                    Object _obj = comboBox_EliminationVoltage.Items[i];
                    if (_eliminationVoltageMapTableList[i].Value == value)
                    {
                        comboBox_EliminationVoltage.SelectedItem = _obj;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The getter truncates the decimal box value to a byte; the setter clamps into the box
        /// range, so 200 becomes 128 with the designer maximum.
        /// </summary>
        public byte FirstLineEliminateCompValue
        {
            get
            {
                return (byte)(this.numericUpDown_FirstLineEliminationCompsention.Value);
            }
            set
            {
                // An equal value returns early, so no ValueChanged is raised for a no-op
                // assignment.
                if (value == this.numericUpDown_FirstLineEliminationCompsention.Value)
                {
                    return;
                }
                if (value > this.numericUpDown_FirstLineEliminationCompsention.Maximum)
                {
                    this.numericUpDown_FirstLineEliminationCompsention.Value = this.numericUpDown_FirstLineEliminationCompsention.Maximum;
                }
                else if (value < this.numericUpDown_FirstLineEliminationCompsention.Minimum)
                {
                    this.numericUpDown_FirstLineEliminationCompsention.Value = this.numericUpDown_FirstLineEliminationCompsention.Minimum;
                }
                else
                {
                    this.numericUpDown_FirstLineEliminationCompsention.Value = value;
                }
            }
        }
        #endregion

        #region 加载窗体

        /// <summary>
        /// Runs once the control is shown, so ScanBdProp has to be assigned before then for the
        /// inputs to show the board's values.
        /// </summary>
        private void UC_LS9737Decode_Load(object sender, EventArgs e)
        {
            _isInitial = true;
            // Rows come from the working copy; REG_LEN sets how many rows there are.
            InitialRegistorList();
            FirstLineEliminateCompValue = _decodeChipProperty.FirstLineEliminationCompsention;
            UpdateEliminationVoltage();
            // The handler is attached only after UpdateEliminationVoltage has set the initial
            // text, so that startup selection does not read the grid or write the voltage back.
            this.comboBox_EliminationVoltage.SelectedIndexChanged += comboBox_EliminationVoltage_SelectedIndexChanged;
            _isInitial = false;
        }

        /// <summary>
        /// Copies the current inputs into the working copy: registers first, then the voltage, scan
        /// count and compensation. The caller still reads the result through ScanBdProp.
        /// </summary>
        public override void SaveDecodeParam()
        {
            GetRegistorList();

            // Takes the code from the current drop-down text; the catch-all item leaves the stored
            // code unchanged.
            SaveEliminationVoltage();

            // Casts the board's ScanType to a byte; this throws if no board was assigned.
            _decodeChipProperty.ScanCount = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            _decodeChipProperty.FirstLineEliminationCompsention = FirstLineEliminateCompValue;
        }

        #endregion

        #region 消影电压

        /// <summary>
        /// Builds the 13 entries: indices 0 to 7 get computed labels with codes 0 to 7, and 8 to 12
        /// get fixed label and code pairs. The last is the catch-all "其他".
        /// </summary>
        private void InitialEliminationVoltage()
        {
            _eliminationVoltageMapTableList.Clear();
            this.comboBox_EliminationVoltage.Items.Clear();

            // Each pass adds one map entry and one combo item, which keeps their indices aligned.
            for (int i = 0; i < 13; ++i)
            {
                EliminationVoltageMapTable _eliminationVoltageMapTable = new EliminationVoltageMapTable();
                if (i < 8)
                {
                    // Example: i=3 gives 0.7 + 3*13/35 ≈ 1.814, shown as "1.8"; i=7 gives 3.3. The
                    // "f1" format follows the current culture's decimal separator.
                    _eliminationVoltageMapTable.UIValue = (0.7 + i * 13f / 35f).ToString("f1");
                    _eliminationVoltageMapTable.Value = (byte)(i);
                }
                // This chain is separate from the i<8 branch; for i 0 to 7 none of its cases
                // match, so those entries keep the computed values.
                if (i == 8)
                {
                    _eliminationVoltageMapTable.UIValue = 3.4.ToString("f1");
                    _eliminationVoltageMapTable.Value = 31;
                }
                else if (i == 9)
                {
                    _eliminationVoltageMapTable.UIValue = 3.5.ToString("f1");
                    _eliminationVoltageMapTable.Value = 35;
                }
                else if (i == 10)
                {
                    _eliminationVoltageMapTable.UIValue = 3.6.ToString("f1");
                    _eliminationVoltageMapTable.Value = 47;
                }
                else if (i == 11)
                {
                    _eliminationVoltageMapTable.UIValue = 3.8.ToString("f1");
                    _eliminationVoltageMapTable.Value = 63;
                }
                else if (i == 12)
                {
                    // Catch-all entry. Both lookups stop before it, so it is shown only when no
                    // other code matches, and choosing it stores nothing.
                    _eliminationVoltageMapTable.UIValue = "其他";
                    _eliminationVoltageMapTable.Value = 32;
                }

                _eliminationVoltageMapTableList.Add(_eliminationVoltageMapTable);
                this.comboBox_EliminationVoltage.Items.Add(_eliminationVoltageMapTable.UIValue);
            }
        }

        /// <summary>
        /// Picks the drop-down item for the working copy's EliminationVoltage. Setting Text on a
        /// DropDownList combo selects the item with that text, which can raise
        /// SelectedIndexChanged.
        /// </summary>
        private void UpdateEliminationVoltage()
        {
            bool _isFind = false;
            // The last entry is excluded. For example, code 35 selects "3.5", while code 20, or
            // code 32 itself, ends up on "其他" through the fallback.
            for (int i = 0; i < _eliminationVoltageMapTableList.Count - 1; ++i)
            {
                if (_eliminationVoltageMapTableList[i].Value == _decodeChipProperty.EliminationVoltage)
                {
                    this.comboBox_EliminationVoltage.Text = _eliminationVoltageMapTableList[i].UIValue;
                    _isFind = true;
                    break;
                }
            }
            if (!_isFind)
            {
                this.comboBox_EliminationVoltage.Text = _eliminationVoltageMapTableList[_eliminationVoltageMapTableList.Count - 1].UIValue;
            }
        }

        #endregion


        #region 寄存器列表

        /// <summary>
        /// Rebuilds all nine columns and REG_LEN rows from the working copy; called on Load.
        /// </summary>
        private void InitialRegistorList()
        {
            // Nine columns split the width left after the row header; for example, a 803-pixel
            // grid with a 41-pixel header gives (803-41)/9-1 = 83.
            int _cellWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 9 - 1;

            dataGridView_RegistorList.Columns.Clear();
            // Every column is created read-only and unsortable; the data cells are made editable
            // per cell below.
            DataGridViewTextBoxColumn cellColumn = new DataGridViewTextBoxColumn();
            cellColumn.Name = "RegistorIndex";
            cellColumn.HeaderText = _strRegistor[0];
            cellColumn.DataPropertyName = "RegistorIndex";
            cellColumn.ReadOnly = true;
            cellColumn.Width = _cellWidth;
            cellColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(cellColumn);

            cellColumn = new DataGridViewTextBoxColumn();
            cellColumn.Name = "RegistorDOHigh";
            cellColumn.HeaderText = "DO(High)";
            cellColumn.DataPropertyName = "RegistorDOHigh";
            cellColumn.ReadOnly = true;
            cellColumn.Width = _cellWidth;
            cellColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(cellColumn);

            cellColumn = new DataGridViewTextBoxColumn();
            cellColumn.Name = "RegistorDOLow";
            cellColumn.HeaderText = "DO(Low)";
            cellColumn.DataPropertyName = "RegistorDOLow";
            cellColumn.ReadOnly = true;
            cellColumn.Width = _cellWidth;
            cellColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(cellColumn);

            cellColumn = new DataGridViewTextBoxColumn();
            cellColumn.Name = "RegistorD1High";
            cellColumn.HeaderText = "D1(High)";
            cellColumn.DataPropertyName = "RegistorD1High";
            cellColumn.ReadOnly = true;
            cellColumn.Width = _cellWidth;
            cellColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(cellColumn);

            cellColumn = new DataGridViewTextBoxColumn();
            cellColumn.Name = "RegistorD1Low";
            cellColumn.HeaderText = "D1(Low)";
            cellColumn.DataPropertyName = "RegistorD1Low";
            cellColumn.ReadOnly = true;
            cellColumn.Width = _cellWidth;
            cellColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(cellColumn);

            cellColumn = new DataGridViewTextBoxColumn();
            cellColumn.Name = "RegistorD2High";
            cellColumn.HeaderText = "D2(High)";
            cellColumn.DataPropertyName = "RegistorD2High";
            cellColumn.ReadOnly = true;
            cellColumn.Width = _cellWidth;
            cellColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(cellColumn);

            cellColumn = new DataGridViewTextBoxColumn();
            cellColumn.Name = "RegistorD2Low";
            cellColumn.HeaderText = "D2(Low)";
            cellColumn.DataPropertyName = "RegistorD2Low";
            cellColumn.ReadOnly = true;
            cellColumn.Width = _cellWidth;
            cellColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(cellColumn);

            cellColumn = new DataGridViewTextBoxColumn();
            cellColumn.Name = "RegistorD3High";
            cellColumn.HeaderText = "D3(High)";
            cellColumn.DataPropertyName = "RegistorD3High";
            cellColumn.ReadOnly = true;
            cellColumn.Width = _cellWidth;
            cellColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(cellColumn);

            cellColumn = new DataGridViewTextBoxColumn();
            cellColumn.Name = "RegistorD3Low";
            cellColumn.HeaderText = "D3(Low)";
            cellColumn.DataPropertyName = "RegistorD3Low";
            cellColumn.ReadOnly = true;
            cellColumn.Width = _cellWidth;
            cellColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_RegistorList.Columns.Add(cellColumn);


            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.AllowUserToAddRows = false;
            int _rowIndex = 0;
            // This needs RegistorList to hold at least REG_LEN entries, or the indexing throws.
            for (int i = 0; i < _decodeChipProperty.REG_LEN; ++i)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 25;
                _rowIndex = dataGridView_RegistorList.Rows.Add(row);
                dataGridView_RegistorList.Rows[_rowIndex].Cells[0].Value = ((i + 1).ToString());
                // Each 16-bit register is split into two hex byte cells; for example, 0x1A2B
                // becomes "1A" in the high column and "2B" in the low column.
                dataGridView_RegistorList.Rows[_rowIndex].Cells[1].Value = (((_decodeChipProperty.RegistorList[i].Registor_D0 >> 8) & 0xFF).ToString("X2"));
                dataGridView_RegistorList.Rows[_rowIndex].Cells[2].Value = ((_decodeChipProperty.RegistorList[i].Registor_D0 & 0xFF).ToString("X2"));
                dataGridView_RegistorList.Rows[_rowIndex].Cells[3].Value = (((_decodeChipProperty.RegistorList[i].Registor_D1 >> 8) & 0xFF).ToString("X2"));
                dataGridView_RegistorList.Rows[_rowIndex].Cells[4].Value = ((_decodeChipProperty.RegistorList[i].Registor_D1 & 0xFF).ToString("X2"));
                dataGridView_RegistorList.Rows[_rowIndex].Cells[5].Value = (((_decodeChipProperty.RegistorList[i].Registor_D2 >> 8) & 0xFF).ToString("X2"));
                dataGridView_RegistorList.Rows[_rowIndex].Cells[6].Value = ((_decodeChipProperty.RegistorList[i].Registor_D2 & 0xFF).ToString("X2"));
                dataGridView_RegistorList.Rows[_rowIndex].Cells[7].Value = (((_decodeChipProperty.RegistorList[i].Registor_D3 >> 8) & 0xFF).ToString("X2"));
                dataGridView_RegistorList.Rows[_rowIndex].Cells[8].Value = ((_decodeChipProperty.RegistorList[i].Registor_D3 & 0xFF).ToString("X2"));

                // The index cell stays locked, and the eight byte cells are opened for editing.
                dataGridView_RegistorList.Rows[_rowIndex].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[_rowIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[_rowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[_rowIndex].Cells[3].ReadOnly = false;
                dataGridView_RegistorList.Rows[_rowIndex].Cells[4].ReadOnly = false;
                dataGridView_RegistorList.Rows[_rowIndex].Cells[5].ReadOnly = false;
                dataGridView_RegistorList.Rows[_rowIndex].Cells[6].ReadOnly = false;
                dataGridView_RegistorList.Rows[_rowIndex].Cells[7].ReadOnly = false;
                dataGridView_RegistorList.Rows[_rowIndex].Cells[8].ReadOnly = false;
            }
        }

        /// <summary>
        /// Reverse of the grid fill: each register is rebuilt as (high &lt;&lt; 8) | low from two
        /// hex cells.
        /// </summary>
        private void GetRegistorList()
        {
            // If the grid or the list has fewer than REG_LEN entries, it returns without changing
            // anything.
            if (dataGridView_RegistorList == null
                || _decodeChipProperty == null
                || _decodeChipProperty.RegistorList.Count < _decodeChipProperty.REG_LEN
                || dataGridView_RegistorList.Rows.Count < _decodeChipProperty.REG_LEN)
            {
                return;
            }
            for (int i = 0; i < _decodeChipProperty.REG_LEN; ++i)
            {
                DataGridViewRow _row = dataGridView_RegistorList.Rows[i];
                // Example: "1A" and "2B" give 0x1A00 | 0x2B = 0x1A2B. The parse expects each cell
                // to hold a hex string from 00 to FF, as CellEndEdit keeps it.
                _decodeChipProperty.RegistorList[i].Registor_D0 = (UInt16)((Convert.ToByte(_row.Cells[1].Value.ToString(), 16) << 8) | Convert.ToByte(_row.Cells[2].Value.ToString(), 16));
                _decodeChipProperty.RegistorList[i].Registor_D1 = (UInt16)((Convert.ToByte(_row.Cells[3].Value.ToString(), 16) << 8) | Convert.ToByte(_row.Cells[4].Value.ToString(), 16));
                _decodeChipProperty.RegistorList[i].Registor_D2 = (UInt16)((Convert.ToByte(_row.Cells[5].Value.ToString(), 16) << 8) | Convert.ToByte(_row.Cells[6].Value.ToString(), 16));
                _decodeChipProperty.RegistorList[i].Registor_D3 = (UInt16)((Convert.ToByte(_row.Cells[7].Value.ToString(), 16) << 8) | Convert.ToByte(_row.Cells[8].Value.ToString(), 16));
            }
        }

        /// <summary>
        /// Rewrites the byte cells of existing rows from the working copy without adding rows.
        /// </summary>
        private void UpdateRegistorList()
        {
            // Returns unless the grid already has at least 21 rows and the list has REG_LEN
            // entries.
            if (dataGridView_RegistorList == null
                || dataGridView_RegistorList.Rows.Count < 13 + 8
                || _decodeChipProperty == null
                || _decodeChipProperty.RegistorList.Count < _decodeChipProperty.REG_LEN)
            {
                return;
            }
            // Cell formatting matches InitialRegistorList, so the two methods show identical text
            // for the same data.
            for (int i = 0; i < _decodeChipProperty.REG_LEN; ++i)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = (((_decodeChipProperty.RegistorList[i].Registor_D0 >> 8) & 0xFF).ToString("X2"));
                dataGridView_RegistorList.Rows[i].Cells[2].Value = ((_decodeChipProperty.RegistorList[i].Registor_D0 & 0xFF).ToString("X2"));
                dataGridView_RegistorList.Rows[i].Cells[3].Value = (((_decodeChipProperty.RegistorList[i].Registor_D1 >> 8) & 0xFF).ToString("X2"));
                dataGridView_RegistorList.Rows[i].Cells[4].Value = ((_decodeChipProperty.RegistorList[i].Registor_D1 & 0xFF).ToString("X2"));
                dataGridView_RegistorList.Rows[i].Cells[5].Value = (((_decodeChipProperty.RegistorList[i].Registor_D2 >> 8) & 0xFF).ToString("X2"));
                dataGridView_RegistorList.Rows[i].Cells[6].Value = ((_decodeChipProperty.RegistorList[i].Registor_D2 & 0xFF).ToString("X2"));
                dataGridView_RegistorList.Rows[i].Cells[7].Value = (((_decodeChipProperty.RegistorList[i].Registor_D3 >> 8) & 0xFF).ToString("X2"));
                dataGridView_RegistorList.Rows[i].Cells[8].Value = ((_decodeChipProperty.RegistorList[i].Registor_D3 & 0xFF).ToString("X2"));

                dataGridView_RegistorList.Rows[i].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[i].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[3].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[4].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[5].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[6].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[7].ReadOnly = false;
                dataGridView_RegistorList.Rows[i].Cells[8].ReadOnly = false;
            }
        }
        #endregion
        #region 消影电压
        /// <summary>
        /// Active only after Load. It reads the grid back first so pending cell values are not
        /// lost, then stores the new voltage code.
        /// </summary>
        private void comboBox_EliminationVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetRegistorList();
            SaveEliminationVoltage();
            // The refresh is skipped during CellEndEdit, which triggers this handler through
            // UpdateEliminationVoltage while the grid is the source of truth.
            if (!_isEditRegistor)
            {
                UpdateRegistorList();
            }

        }
        /// <summary>
        /// 保存消影电压
        /// </summary>
        private void SaveEliminationVoltage()
        {
            // With no selection there is nothing to map, and the stored code is kept.
            if(comboBox_EliminationVoltage.SelectedIndex == -1)
            {
                return;
            }
            if (_decodeChipProperty != null)
            {
                string _uiValue = comboBox_EliminationVoltage.Text;
                // Matches by label text, excluding the catch-all, so choosing "其他" keeps whatever
                // code is already stored.
                for (int i = 0; i < _eliminationVoltageMapTableList.Count - 1; ++i)
                {
                    if (_eliminationVoltageMapTableList[i].UIValue == _uiValue)
                    {
                        _decodeChipProperty.EliminationVoltage = _eliminationVoltageMapTableList[i].Value;
                        break;
                    }
                }
            }
        }
        #endregion
        #region 恢复默认值和发送数据
        /// <summary>
        /// Resets the working copy to defaults, then refreshes the grid before the voltage. The
        /// voltage refresh can fire SelectedIndexChanged, which reads the grid back into the
        /// parameter object, so a stale grid would overwrite the new defaults.
        /// </summary>
        private void crystalButton_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            if (_decodeChipProperty != null)
            {
                _decodeChipProperty.SetDecodeChipDefaultParam();
                UpdateRegistorList();
                FirstLineEliminateCompValue=  _decodeChipProperty.FirstLineEliminationCompsention;
                UpdateEliminationVoltage();
                string _defaultStr;
                if (!CustomTransform.GetLanguageString("SetDefaultValue", LanguageTable, out _defaultStr))
                {
                    _defaultStr = "恢复默认值成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _defaultStr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);


            }
        }
        /// <summary>
        /// Sending uses the working copy as it is after SaveRegConfigData; nothing is written back
        /// through ScanBdProp.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegDataToHW();
        }

        /// <summary>
        /// Like SaveDecodeParam but without SaveEliminationVoltage; the voltage code is whatever
        /// the drop-down handlers last stored.
        /// </summary>
        private void SaveRegConfigData()
        {
            GetRegistorList();
            _decodeChipProperty.ScanCount = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            _decodeChipProperty.FirstLineEliminationCompsention = FirstLineEliminateCompValue;

        }

        /// <summary>
        /// Does nothing unless a parameter object, a port name and a proxy are all present.
        /// Otherwise it sends two broadcast writes, the register block and then the compensation
        /// byte.
        /// </summary>
        private void SendRegDataToHW()
        {
            if ((_decodeChipProperty != null) && (!String.IsNullOrEmpty(this.SelectedPortName)) && (this.ServerProxy != null))
            {
                SaveRegConfigData();
                // If this returns null, the register write is skipped, but the compensation write
                // below is still sent.
                byte[] _buf = _decodeChipProperty.GetDecodeChipSpecialGroupBytes();
                if (_buf != null)
                {
                    // SpecialRegisterAddr goes in as its upper 16 bits and, after the UInt16 cast,
                    // its lower 16 bits. The tag "SetRegListData" tells this request apart in the
                    // completion callback.
                    PackageRequestWriteData _request = new PackageRequestWriteData(
                         this.SelectedPortName,
                         0xFE, SystemAddress.SENDER_BROADCAST_ADDRESS,
                         0x01, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        (UInt16)((_decodeChipProperty.SpecialRegisterAddr >> 16) & 0xFFFF), (UInt16)(_decodeChipProperty.SpecialRegisterAddr & 0xFFFFF), 0,  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRegListData",
                         false, _buf, _buf.Length, null, CompleteRequestSendExtendData);
                    this.ServerProxy.SendRequestWriteData(_request);
                }
                // Single-byte payload with the compensation just copied from the numeric box by
                // SaveRegConfigData.
                _buf = new byte[] {_decodeChipProperty.FirstLineEliminationCompsention};
                PackageRequestWriteData _requestFastFlash = new PackageRequestWriteData(
                         this.SelectedPortName,
                         0xFE, SystemAddress.SENDER_BROADCAST_ADDRESS,
                         0x01, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        0x200, 0x18E, 0x00, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRegConfigData",
                         false, _buf, _buf.Length, null, CompleteRequestSendExtendData);
                this.ServerProxy.SendRequestWriteData(_requestFastFlash);
            }
        }

        /// <summary>
        /// Reports a write result. On the UI thread it shows a message; from any other thread it
        /// re-enters itself through Invoke.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired == false)
            {
                string _statusStr = String.Empty;
                // Success needs a zero ack code, a COMM_OK transfer and an ok package result
                // together.
                if ((e.Request.AckCode == 0)
                    && (e.Request.CommResult == CommResults.COMM_OK)
                    && (e.Request.PackResult == PackageResults.ok))
                {
                    // Only the compensation write shows a success box, so one full send shows at
                    // most one success message. A failure of either write shows an error.
                    if (e.Request.Tag == "SetRegConfigData")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out _statusStr))
                        {
                            _statusStr = "发送成功！";
                        }
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _statusStr, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out _statusStr))
                    {
                        _statusStr = "发送失败！";
                    }
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _statusStr, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Stop);
                }
            }
            else
            {
                // Invoke blocks the calling thread until the UI thread has run the same method
                // with the same arguments.
                CompletePackageRequestEventHandler _simpleCompleteRequestSendCommandEventHandler = CompleteRequestSendExtendData;
                this.Invoke(_simpleCompleteRequestSendCommandEventHandler, sender, e);
            }
        }


        #endregion

        /// <summary>
        /// 寄存器列表编辑框完成编辑后操作函数主要内容如下：
        /// 1.检查输入值合法性
        /// 2.更新寄存器列表
        /// 3.更新消影电压
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string _info = string.Empty;
            int _rowIndex = e.RowIndex;
            int _colIndex = e.ColumnIndex;
            if (!CustomTransform.GetLanguageString("InputDataFormat", LanguageTable, out _info))
            {
                _info = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }
            try
            {
                // The cell text is parsed as hex. A null cell, non-hex text such as "ZZ", or an
                // out-of-range string throws and goes to the catch below.
                int _value = Convert.ToInt32(dataGridView_RegistorList.Rows[_rowIndex].Cells[_colIndex].Value.ToString(), 16);
                // Convert.ToInt32 with base 16 returns a negative value for "FFFFFFFF", so both
                // bounds are checked. "1FF" (511) is also rejected and reset to "00".
                if (_value < 0 || _value > 0xFF)
                {
                    this.dataGridView_RegistorList.Rows[_rowIndex].Cells[_colIndex].Value = 0.ToString("X2");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _info, "", MessageBoxButtons.OK, MessageBoxIconType.Stop);
                    return;
                }

                // Zero-based rows 1, 12 and 13 (shown as 2, 13 and 14) are the only edits that
                // re-sync the voltage selection. A valid value is left as typed, for example "a".
                if (_rowIndex == 1 || _rowIndex == 12 || _rowIndex == 13)
                {
                    // The flag brackets the re-sync, so the SelectedIndexChanged that
                    // UpdateEliminationVoltage may raise does not rewrite the grid.
                    _isEditRegistor = true;
                    GetRegistorList();
                    UpdateEliminationVoltage();
                    _isEditRegistor = false;
                }
            }
            catch
            {
                // Any parse failure resets the cell to "00", so GetRegistorList later always finds
                // a parseable value.
                this.dataGridView_RegistorList.Rows[_rowIndex].Cells[_colIndex].Value = 0.ToString("X2");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _info, "", MessageBoxButtons.OK, MessageBoxIconType.Stop);
            }
        }

        #region 子节控件


        private void dataGridView_RegistorList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Clicking the drop-down stores the grid and the current voltage before the user changes
        /// the selection.
        /// </summary>
        private void comboBox_EliminationVoltage_Click(object sender, EventArgs e)
        {
            GetRegistorList();
            SaveEliminationVoltage();
        }

        #endregion
    }
}
