/*
 * Provides the TLC6983 chip extension panel: a user control, exported through MEF as a
 * UC_ChipExtendBase, that edits a private clone of the chip's extended property in one of two
 * views. The ordinary view has per-color controls; the advanced view is a hex grid of raw
 * registers. The ScanBdProp setter installs the clone and must run before Load, because Load and
 * every handler dereference _extendProperty. Load builds the grid and combo items, then UpDataMode
 * shows one view and fills it from the clone; switching views copies the data out of the view
 * being left. SaveDataParam reads the active view back into the clone, and both send paths call it
 * before writing bytes to hardware, whose replies are handled in CompleteRequestDealing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.IO.Port;

using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_TLC6983Extend : UC_ChipExtendBase
    {
        #region 私有变量

        /// <summary>
        /// Working copy of the chip settings. It is a clone of the caller's object, so edits reach
        /// the caller only when the ScanBdProp getter copies them back.
        /// </summary>
        private ChipTLC6983RGBVExtendProperty _extendProperty;

        /// <summary>
        /// Set only by the mode button; it tells UpDataMode to copy data out of the view being
        /// left. It stays false during Load, so the first view is filled from the stored property
        /// without reading the other, unfilled view.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True while UpDataMode sets the mode button text, so crystalButton_expert_TextChanged
        /// leaves that text alone.
        /// </summary>
        private bool _isInitUI = false;
        /// <summary>
        /// Grid header texts. Index 0 is the register-number column and is replaced by Translate.
        /// Indexes 1 to 3 are the bit ranges of the three 16-bit words in each register and are
        /// never translated.
        /// </summary>
        private string[] _strRegistor = { "寄存器编号", "47~32", "31~16", "15~0" };
        /// <summary>
        /// Starts as an empty object so the field is not null before ScanBdProp is assigned; the
        /// setter replaces it with the caller's instance.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        #region property
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Copies the edited clone into the chip property object held by the scan board
                // object, so the caller sees every edit made since the setter ran.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipTLC6983RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // Only a TLC6983 RGBV extended property replaces the clone. For any other chip
                // property the scan board object is still stored, but _extendProperty keeps its
                // previous value.
                if (value.ChipPropey is ChipTLC6983RGBVExtendProperty)
                {
                    ChipTLC6983RGBVExtendProperty cp = value.ChipPropey as ChipTLC6983RGBVExtendProperty;
                    _extendProperty = cp.Clone() as ChipTLC6983RGBVExtendProperty;
                    // Snapshots SubField, GclkFreqR, Bit3 and ICNum into their Temp fields.
                    // SaveDataParam and the default-value button copy them back, so whatever
                    // reading a view or resetting registers does, these four end up with the
                    // values captured here.
                    _extendProperty.TempSubField = _extendProperty.SubField;
                    _extendProperty.TempGclkFreqR = _extendProperty.GclkFreqR;
                    _extendProperty.TempBit3 = _extendProperty.Bit3;
                    _extendProperty.TempICNum = _extendProperty.ICNum;
                }
                _scanBoardProperty = value;
            }
        }
        #endregion
        #endregion

        #region 构造函数
        public UC_TLC6983Extend()
        {
            InitializeComponent();

            // Marks the panel as the TLC6983 variant in the base class's ChipType.
            ChipType = ChipType.Chip_TLC6983;
        }
        #endregion

        #region method
        /// <summary>
        /// 保存前台数据到后台
        /// </summary>
        public override void SaveDataParam()
        {
            // Only the view currently shown is read. UpDataMode and the default button keep
            // IsAdvancedMode in step with panel_expert.Visible.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvance();
            }
            // ScanType always comes from the module settings in the scan board object, not from
            // either view.
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            // Restores the four fields captured in the ScanBdProp setter, undoing any change made
            // while reading the view.
            _extendProperty.SubField = _extendProperty.TempSubField;
            _extendProperty.GclkFreqR = _extendProperty.TempGclkFreqR;
            _extendProperty.Bit3 = _extendProperty.TempBit3;
            _extendProperty.ICNum = _extendProperty.TempICNum;
        }
        #endregion

        #region Event

        #region Form
        private void UC_TLC6983Extend_Load(object sender, EventArgs e)
        {
            // Order matters here. Translate must precede InitRegistorList, which uses
            // _strRegistor[0] as a header. The grid rows and combo items must exist before
            // UpDataMode fills a view, since UpdateAdvanceUC writes into existing rows and
            // UpdateOrdinaryUI selects existing items.
            Translate();
            InitRegistorList();
            InitialUC();
            InitCurrentGain();
            // Opens in the mode stored in the property. _isClick is false here, so nothing is read
            // back from the other view.
            UpDataMode(_extendProperty.IsAdvancedMode);
            // The designer places panel_expert beside panel_Normal. Moving it onto the same spot
            // and narrowing the control to 656 px makes the two panels share one area.
            // panel_expert was added to Controls first, so it sits above panel_Normal in z-order
            // and covers it when visible.
            panel_expert.Location = panel_Normal.Location;
            Size = new Size(656, Size.Height);
        }

        #endregion

        #region Control
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Must be set before UpDataMode, so that the view being left is copied into the
            // property before the other view is refreshed from it.
            _isClick = true;

            // Toggles the mode: advanced becomes ordinary and ordinary becomes advanced.
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // Skips changes made by UpDataMode itself. For any other change, it resets the text to
            // the mode the button will switch to: 'ordinary mode' while the grid is visible,
            // 'advanced mode' otherwise. The Chinese fallback is used when the language table has
            // no entry.
            if (!_isInitUI)
            {
                String strCommonsMode = "高级模式";
                if (panel_expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strCommonsMode))
                    {
                        strCommonsMode = "普通模式";
                    }

                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strCommonsMode))
                    {
                        strCommonsMode = "高级模式";
                    }
                }
                crystalButton_expert.Text = strCommonsMode;
            }
        }

        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Resets the registers, then restores ScanType and the four captured fields as
            // SaveDataParam does, so the reset does not change them.
            _extendProperty.SetChipRegisterDefaultValue();
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.SubField = _extendProperty.TempSubField;
            _extendProperty.GclkFreqR = _extendProperty.TempGclkFreqR;
            _extendProperty.Bit3 = _extendProperty.TempBit3;
            _extendProperty.ICNum = _extendProperty.TempICNum;
            // Only the visible view is refreshed. A later switch first copies this refreshed view
            // into the property, so the hidden view gets the defaults too.
            if (panel_expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvanceUC();
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI();
            }
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            // Stores the new state first; EnableErrGain then sends it at once, without waiting for
            // the Send button.
            _extendProperty.ExtendProperty.IsBadPoints = checkBox_SetConfig.Checked;
            EnableErrGain();
        }

        #region table设计器时间
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only checks the edited cell and resets it on error. The value reaches the property
            // later, through GetDataFromAdvance.
            String strValueOfRange = string.Empty;
            int ri = e.RowIndex;
            int ci = e.ColumnIndex;
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strValueOfRange))
            {
                strValueOfRange = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // Parses the text as base 16. '1A2B' gives 0x1A2B and is kept as typed, and 'AB'
                // is also kept and later read as 0x00AB. '10000' parses to 0x10000 and fails the
                // range test; 'FFFFFFFF' parses to -1 and fails it too.
                int value = Convert.ToInt32(dataGridView_RegistorList.Rows[ri].Cells[ci].Value.ToString(), 16);
                if (value < 0x0000 || value > 0xffff)
                {
                    dataGridView_RegistorList.Rows[ri].Cells[ci].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strValueOfRange, "", MessageBoxButtons.OK, MessageBoxIconType.Fault);
                }
            }
            catch
            {
                // Non-hex text and an empty cell, whose Value is null, end here. The cell becomes
                // '0000' so GetDataFromAdvance finds parseable text, and the format message is
                // shown.
                dataGridView_RegistorList.Rows[ri].Cells[ci].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strValueOfRange, "", MessageBoxButtons.OK, MessageBoxIconType.Fault);
            }
        }
        #endregion
        #endregion

        #endregion

        #region 公共函数
        /// <summary>
        /// 翻译菜单
        /// </summary>
        private void Translate()
        {
            // Only the register-number header goes through the language table; the bit-range
            // headers stay as written.
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
        }

        /// <summary>
        /// 初始化增益调节控件
        /// </summary>
        private void InitCurrentGain()
        {
            // Returns without changes if no TLC6983 property has been assigned.
            if (_extendProperty == null)
            {
                return;
            }

            // Step info is set only here, at Load. UpdateOrdinaryUI and GetDataFromOrdinary move
            // only the three gains, which live on _extendProperty itself rather than on
            // ExtendProperty.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 初始化datagrid列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the space beside the row headers into four equal columns, less 5 px each. A
            // 623 px grid with 43 px of row headers gives (623 - 43) / 4 - 5 = 140 px per column.
            int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            // Columns and rows are cleared first, so calling this again rebuilds the grid instead
            // of adding to it.
            dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn dc_registorIndex = new DataGridViewTextBoxColumn();
            dc_registorIndex.Name = "RegistorIndex";
            dc_registorIndex.HeaderText = _strRegistor[0];
            dc_registorIndex.DataPropertyName = "RegistorIndex";
            dc_registorIndex.ReadOnly = true;
            // Every column is unsortable; sorting would break the row order that
            // GetDataFromAdvance maps to register positions.
            dc_registorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            dc_registorIndex.Width = width;

            DataGridViewTextBoxColumn dc_redChipRegistor = new DataGridViewTextBoxColumn();
            dc_redChipRegistor.Name = "RedChipRegistor";
            dc_redChipRegistor.HeaderText = _strRegistor[1];
            dc_redChipRegistor.DataPropertyName = "RedChipRegistor";
            dc_redChipRegistor.ReadOnly = true;
            dc_redChipRegistor.SortMode = DataGridViewColumnSortMode.NotSortable;
            dc_redChipRegistor.Width = width;

            DataGridViewTextBoxColumn dc_greenChipRegistor = new DataGridViewTextBoxColumn();
            dc_greenChipRegistor.Name = "GreenChipRegistor";
            dc_greenChipRegistor.HeaderText = _strRegistor[2];
            dc_greenChipRegistor.DataPropertyName = "GreenChipRegistor";
            dc_greenChipRegistor.ReadOnly = true;
            dc_greenChipRegistor.SortMode = DataGridViewColumnSortMode.NotSortable;
            dc_greenChipRegistor.Width = width;

            DataGridViewTextBoxColumn dc_blueChipRegistor = new DataGridViewTextBoxColumn();
            dc_blueChipRegistor.Name = "BlueChipRegistor";
            dc_blueChipRegistor.HeaderText = _strRegistor[3];
            dc_blueChipRegistor.DataPropertyName = "BlueChipRegistor";
            dc_blueChipRegistor.ReadOnly = true;
            dc_blueChipRegistor.SortMode = DataGridViewColumnSortMode.NotSortable;
            dc_blueChipRegistor.Width = width;

            dataGridView_RegistorList.Columns.Add(dc_registorIndex);
            dataGridView_RegistorList.Columns.Add(dc_redChipRegistor);
            dataGridView_RegistorList.Columns.Add(dc_greenChipRegistor);
            dataGridView_RegistorList.Columns.Add(dc_blueChipRegistor);

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;

            int index = 0;
            // One row per register, REG_LENGTH rows in all. The number shown is one-based, while i
            // is zero-based.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                index = dataGridView_RegistorList.Rows.Add(row);
                dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();                          //Index
                // Each register takes 8 bytes of RegArrayUI. The grid shows the first 6 as three
                // big-endian 16-bit words; bytes j+6 and j+7 are neither shown nor written back.
                // For i = 1 (j = 8), bytes 0x12 and 0x34 at indexes 8 and 9 appear as '1234' in
                // the 47~32 column.
                int j = i * 8;

                string R_Registor = "";
                string G_Registor = "";
                string B_Registor = "";

                R_Registor += _extendProperty.ExtendProperty.RegArrayUI[j].ToString("X2");
                R_Registor += _extendProperty.ExtendProperty.RegArrayUI[j + 1].ToString("X2");
                dataGridView_RegistorList.Rows[i].Cells[1].Value = R_Registor;

                G_Registor += _extendProperty.ExtendProperty.RegArrayUI[j + 2].ToString("X2");
                G_Registor += _extendProperty.ExtendProperty.RegArrayUI[j + 3].ToString("X2");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = G_Registor;

                B_Registor += _extendProperty.ExtendProperty.RegArrayUI[j + 4].ToString("X2");
                B_Registor += _extendProperty.ExtendProperty.RegArrayUI[j + 5].ToString("X2");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = B_Registor;


                // The columns were made read-only above. Here each row's three word cells are set
                // to ReadOnly false, while the number cell stays read-only.
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
        }


        /// <summary>
        /// 初始化模组花面内部控件
        /// </summary>
        private void InitialUC()
        {
            cb_RLowGrayGradientAdj.Items.Clear();
            cb_GLowGrayGradientAdj.Items.Clear();
            cb_BLowGrayGradientAdj.Items.Clear();
            // The gradient lists show 1 to 32, but GetDataFromOrdinary stores SelectedIndex, so
            // the stored value is one less than the text: choosing '5' stores 4.
            for (int i = 0; i < 32; i++)
            {
                int value = i + 1;
                cb_RLowGrayGradientAdj.Items.Add(value.ToString());
                cb_GLowGrayGradientAdj.Items.Add(value.ToString());
                cb_BLowGrayGradientAdj.Items.Add(value.ToString());
            }

            cb_PowerSavingMode2.Items.Clear();
            // Power saving mode 2 has the same offset: items '1' to '4' map to stored values 0 to
            // 3.
            for (int i = 0; i < 4; i++)
            {
                int value = i + 1;
                cb_PowerSavingMode2.Items.Add(value.ToString());
            }

            // Item order defines the stored value: index 0 is 10mA and index 1 is 15mA.
            cb_MaxCurrentValue.Items.Clear();
            cb_MaxCurrentValue.Items.Add("10mA");
            cb_MaxCurrentValue.Items.Add("15mA");
        }

        private void UpDataMode(bool enable)
        {
            // Raised for the whole method so the TextChanged handler leaves the text set below
            // alone; it is cleared at the end.
            _isInitUI = true;
            string HighLevelMode = "";
            // When enable is true, the register grid is shown and the button is labelled with the
            // mode it returns to. When false, the grid is hidden and the ordinary controls beneath
            // it show through.
            if (enable)
            {
                panel_expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out HighLevelMode))
                {
                    HighLevelMode = "普通模式";
                }
                crystalButton_expert.Text = HighLevelMode;
                // On a user switch, the ordinary controls are read into the property before the
                // grid is refilled from it, so changes made in the ordinary view carry over.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateAdvanceUC();
            }
            else
            {
                panel_expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out HighLevelMode))
                {
                    HighLevelMode = "高级模式";
                }
                crystalButton_expert.Text = HighLevelMode;
                if (_isClick)
                {
                    // On a user switch, the grid is read back first, so hand-edited registers
                    // reach the property before the ordinary controls are refilled.
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // Stored last, once the shown view is filled, so SaveDataParam and the default button
            // act on the visible view.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// 更新模组高级模式界面
        /// </summary>
        private void UpdateAdvanceUC()
        {
            // Without the UI byte array there is nothing to show, and the grid keeps its previous
            // contents.
            if (_extendProperty.ExtendProperty.RegArrayUI == null)
            {
                return;
            }

            // Calls RegArrayToRegUI before reading RegArrayUI, the counterpart of the
            // RegUIToRegArray call that ends GetDataFromAdvance.
            _extendProperty.RegArrayToRegUI();
            // Relies on the REG_LENGTH rows made by InitRegistorList; cells are overwritten in
            // place with the same byte layout.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                int j = i * 8;

                string R_Registor = "";
                string G_Registor = "";
                string B_Registor = "";

                R_Registor += _extendProperty.ExtendProperty.RegArrayUI[j].ToString("X2");
                R_Registor += _extendProperty.ExtendProperty.RegArrayUI[j + 1].ToString("X2");
                dataGridView_RegistorList.Rows[i].Cells[1].Value = R_Registor;

                G_Registor += _extendProperty.ExtendProperty.RegArrayUI[j + 2].ToString("X2");
                G_Registor += _extendProperty.ExtendProperty.RegArrayUI[j + 3].ToString("X2");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = G_Registor;

                B_Registor += _extendProperty.ExtendProperty.RegArrayUI[j + 4].ToString("X2");
                B_Registor += _extendProperty.ExtendProperty.RegArrayUI[j + 5].ToString("X2");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = B_Registor;
            }
        }

        /// <summary>
        /// 获取模组高级模式界面控件的值
        /// </summary>
        private void GetDataFromAdvance()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            // Rows map back by position: row i fills bytes i*8 to i*8+5.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow item = dataGridView_RegistorList.Rows[i];
                int j = i * 8;
                // '1A2B' gives 0x1A2B, stored as 0x1A at j and 0x2B at j+1. Text that is not hex
                // within 0 to 0xFFFF makes Convert throw here; CellEndEdit resets bad edits to
                // '0000'.
                ushort u16Value = Convert.ToUInt16(item.Cells[1].Value.ToString(), 16);
                _extendProperty.ExtendProperty.RegArrayUI[j] = (byte)(u16Value >> 8);
                _extendProperty.ExtendProperty.RegArrayUI[j + 1] = (byte)u16Value;

                u16Value = Convert.ToUInt16(item.Cells[2].Value.ToString(), 16);
                _extendProperty.ExtendProperty.RegArrayUI[j + 2] = (byte)(u16Value >> 8);
                _extendProperty.ExtendProperty.RegArrayUI[j + 3] = (byte)u16Value;

                u16Value = Convert.ToUInt16(item.Cells[3].Value.ToString(), 16);
                _extendProperty.ExtendProperty.RegArrayUI[j + 4] = (byte)(u16Value >> 8);
                _extendProperty.ExtendProperty.RegArrayUI[j + 5] = (byte)u16Value;

            }

            // Once every row is written, RegUIToRegArray pushes the edited UI bytes into the
            // register array.
            _extendProperty.RegUIToRegArray();
        }

        /// <summary>
        /// 更新模组普通模式界面值
        /// </summary>
        private void UpdateOrdinaryUI()
        {

            // The combo fields hold the item indexes that GetDataFromOrdinary stores, so each
            // value selects the item one position below its displayed number.
            SetComBoxControlValue(cb_RLowGrayGradientAdj, _extendProperty.ExtendProperty.RLowGrayGradientAdj);
            SetComBoxControlValue(cb_GLowGrayGradientAdj, _extendProperty.ExtendProperty.GLowGrayGradientAdj);
            SetComBoxControlValue(cb_BLowGrayGradientAdj, _extendProperty.ExtendProperty.BLowGrayGradientAdj);

            SetNumericUpDownControlValue(numUD_RLowGrayBrightComps, _extendProperty.ExtendProperty.RLowGrayBrightCompensation);
            SetNumericUpDownControlValue(numUD_GLowGrayBrightComps, _extendProperty.ExtendProperty.GLowGrayBrightCompensation);
            SetNumericUpDownControlValue(numUD_BLowGrayBrightComps, _extendProperty.ExtendProperty.BLowGrayBrightCompensation);

            SetNumericUpDownControlValue(numUD_RCouplingParameterAdj1, _extendProperty.ExtendProperty.RCouplingParameterAdj1);
            SetNumericUpDownControlValue(numUD_GCouplingParameterAdj1, _extendProperty.ExtendProperty.GCouplingParameterAdj1);
            SetNumericUpDownControlValue(numUD_BCouplingParameterAdj1, _extendProperty.ExtendProperty.BCouplingParameterAdj1);

            SetNumericUpDownControlValue(numUD_RCouplingParameterAdj2, _extendProperty.ExtendProperty.RCouplingParameterAdj2);
            SetNumericUpDownControlValue(numUD_GCouplingParameterAdj2, _extendProperty.ExtendProperty.GCouplingParameterAdj2);
            SetNumericUpDownControlValue(numUD_BCouplingParameterAdj2, _extendProperty.ExtendProperty.BCouplingParameterAdj2);

            ckBox_RCouplingParameterAdj2.Checked = _extendProperty.ExtendProperty.IsRCouplingParameterAdj2;
            ckBox_GCouplingParameterAdj2.Checked = _extendProperty.ExtendProperty.IsGCouplingParameterAdj2;
            ckBox_BCouplingParameterAdj2.Checked = _extendProperty.ExtendProperty.IsBCouplingParameterAdj2;

            SetNumericUpDownControlValue(numUD_RLowAshColorCastComps, _extendProperty.ExtendProperty.RLowAshColorCastCompensation);
            SetNumericUpDownControlValue(numUD_GLowAshColorCastComps, _extendProperty.ExtendProperty.GLowAshColorCastCompensation);
            SetNumericUpDownControlValue(numUD_BLowAshColorCastComps, _extendProperty.ExtendProperty.BLowAshColorCastCompensation);

            // The three gains come from _extendProperty itself, not from ExtendProperty.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);

            SetNumericUpDownControlValue(numUD_RSlowlyOpen, _extendProperty.ExtendProperty.RSlowlyOpen);
            SetNumericUpDownControlValue(numUD_GSlowlyOpen, _extendProperty.ExtendProperty.GSlowlyOpen);
            SetNumericUpDownControlValue(numUD_BSlowlyOpen, _extendProperty.ExtendProperty.BSlowlyOpen);

            SetNumericUpDownControlValue(numUD_RQuickTurnOff, _extendProperty.ExtendProperty.RQuickTurnOff);
            SetNumericUpDownControlValue(numUD_GQuickTurnOff, _extendProperty.ExtendProperty.GQuickTurnOff);
            SetNumericUpDownControlValue(numUD_BQuickTurnOff, _extendProperty.ExtendProperty.BQuickTurnOff);

            ckBox_IsPowerSavingMode1.Checked = _extendProperty.ExtendProperty.IsPowerSavingMode1;
            SetComBoxControlValue(cb_PowerSavingMode2, _extendProperty.ExtendProperty.PowerSavingMode2);
            checkBox_SetConfig.Checked = _extendProperty.ExtendProperty.IsBadPoints;

            SetNumericUpDownControlValue(numUD_BlackFieldRegulation, _extendProperty.ExtendProperty.BlackFieldRegulation);
            ckBox_Is256FrameRateMode.Checked = _extendProperty.ExtendProperty.Is256FrameRateMode;
            SetNumericUpDownControlValue(numUD_GlobalGain, _extendProperty.ExtendProperty.GlobalGain);
            SetNumericUpDownControlValue(numUD_ShortDetectionLevel, _extendProperty.ExtendProperty.ShortDetectionLevel);
            SetComBoxControlValue(cb_MaxCurrentValue, _extendProperty.ExtendProperty.MaxCurrentValue);
            SetNumericUpDownControlValue(numUD_FirstLineDarkAdj, _extendProperty.ExtendProperty.FirstLineDarkAdj);

            ckBox_IsCouplingParameterAdj3.Checked = _extendProperty.ExtendProperty.IsCouplingParameterAdj3;
            SetNumericUpDownControlValue(numUD_CouplingParameterAdj4, _extendProperty.ExtendProperty.CouplingParameterAdj4);
            ckBox_IsCouplingParameterAdj4.Checked = _extendProperty.ExtendProperty.IsCouplingParameterAdj4;
        }

        /// <summary>
        /// 获取模组界面控制值保存到扩展属性中
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // Combo fields take SelectedIndex. If no item is selected, -1 becomes 255 through the
            // byte cast in the default unchecked context.
            _extendProperty.ExtendProperty.RLowGrayGradientAdj = (byte)cb_RLowGrayGradientAdj.SelectedIndex;
            _extendProperty.ExtendProperty.GLowGrayGradientAdj = (byte)cb_GLowGrayGradientAdj.SelectedIndex;
            _extendProperty.ExtendProperty.BLowGrayGradientAdj = (byte)cb_BLowGrayGradientAdj.SelectedIndex;

            // NumericUpDown values are cast straight to byte; their designer maxima (15, 3, 1, 63
            // or 7, depending on the control) keep them within byte range.
            _extendProperty.ExtendProperty.RLowGrayBrightCompensation = (byte)numUD_RLowGrayBrightComps.Value;
            _extendProperty.ExtendProperty.GLowGrayBrightCompensation = (byte)numUD_GLowGrayBrightComps.Value;
            _extendProperty.ExtendProperty.BLowGrayBrightCompensation = (byte)numUD_BLowGrayBrightComps.Value;

            _extendProperty.ExtendProperty.RCouplingParameterAdj1 = (byte)numUD_RCouplingParameterAdj1.Value;
            _extendProperty.ExtendProperty.GCouplingParameterAdj1 = (byte)numUD_GCouplingParameterAdj1.Value;
            _extendProperty.ExtendProperty.BCouplingParameterAdj1 = (byte)numUD_BCouplingParameterAdj1.Value;

            _extendProperty.ExtendProperty.RCouplingParameterAdj2 = (byte)numUD_RCouplingParameterAdj2.Value;
            _extendProperty.ExtendProperty.GCouplingParameterAdj2 = (byte)numUD_GCouplingParameterAdj2.Value;
            _extendProperty.ExtendProperty.BCouplingParameterAdj2 = (byte)numUD_BCouplingParameterAdj2.Value;

            _extendProperty.ExtendProperty.IsRCouplingParameterAdj2 = ckBox_RCouplingParameterAdj2.Checked;
            _extendProperty.ExtendProperty.IsGCouplingParameterAdj2 = ckBox_GCouplingParameterAdj2.Checked;
            _extendProperty.ExtendProperty.IsBCouplingParameterAdj2 = ckBox_BCouplingParameterAdj2.Checked;

            _extendProperty.ExtendProperty.RLowAshColorCastCompensation = (byte)numUD_RLowAshColorCastComps.Value;
            _extendProperty.ExtendProperty.GLowAshColorCastCompensation = (byte)numUD_GLowAshColorCastComps.Value;
            _extendProperty.ExtendProperty.BLowAshColorCastCompensation = (byte)numUD_BLowAshColorCastComps.Value;

            int R, G, B;
            // The gain control returns three ints, which go to RedGain, GreenGain and BlueGain.
            uC_ChipCurrentGain1.GetCurrentGain(out R, out G, out B);
            _extendProperty.RedGain = R;
            _extendProperty.GreenGain = G;
            _extendProperty.BlueGain = B;

            _extendProperty.ExtendProperty.RSlowlyOpen = (byte)numUD_RSlowlyOpen.Value;
            _extendProperty.ExtendProperty.GSlowlyOpen = (byte)numUD_GSlowlyOpen.Value;
            _extendProperty.ExtendProperty.BSlowlyOpen = (byte)numUD_BSlowlyOpen.Value;

            _extendProperty.ExtendProperty.RQuickTurnOff = (byte)numUD_RQuickTurnOff.Value;
            _extendProperty.ExtendProperty.GQuickTurnOff = (byte)numUD_GQuickTurnOff.Value;
            _extendProperty.ExtendProperty.BQuickTurnOff = (byte)numUD_BQuickTurnOff.Value;


            _extendProperty.ExtendProperty.IsPowerSavingMode1 = ckBox_IsPowerSavingMode1.Checked;
            _extendProperty.ExtendProperty.PowerSavingMode2 = (byte)cb_PowerSavingMode2.SelectedIndex;
            _extendProperty.ExtendProperty.IsBadPoints = checkBox_SetConfig.Checked;

            _extendProperty.ExtendProperty.BlackFieldRegulation = (byte)numUD_BlackFieldRegulation.Value;
            _extendProperty.ExtendProperty.Is256FrameRateMode=ckBox_Is256FrameRateMode.Checked;
            _extendProperty.ExtendProperty.GlobalGain = (byte)numUD_GlobalGain.Value;
            _extendProperty.ExtendProperty.ShortDetectionLevel = (byte)numUD_ShortDetectionLevel.Value;
            _extendProperty.ExtendProperty.MaxCurrentValue = (byte)cb_MaxCurrentValue.SelectedIndex;
            _extendProperty.ExtendProperty.FirstLineDarkAdj = (byte)numUD_FirstLineDarkAdj.Value;

            _extendProperty.ExtendProperty.IsCouplingParameterAdj3 = ckBox_IsCouplingParameterAdj3.Checked;
            _extendProperty.ExtendProperty.CouplingParameterAdj4 = (byte)numUD_CouplingParameterAdj4.Value;
            _extendProperty.ExtendProperty.IsCouplingParameterAdj4 = ckBox_IsCouplingParameterAdj4.Checked;

        }


        /// <summary>
        /// 发送寄存器数值到硬件
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }

            // SaveDataParam reads the visible view first, so edits not yet saved are included in
            // the bytes sent.
            SaveDataParam();
            // A null result sends nothing and shows no message.
            byte[] data = _extendProperty.GetSpecialGroupBytes();
            if (data != null)
            {
                // Written to address 0x1B000000. The tag lets CompleteRequestDealing recognize the
                // reply.
                SendRegDataToHW(0x1B000000, data, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// 发送使能去坏点数值到硬件
        /// </summary>
        private void EnableErrGain()
        {
            if (_extendProperty == null)
            {
                return;
            }

            // SaveDataParam runs first, so the whole visible view is saved, not only the checkbox,
            // before the byte is taken.
            SaveDataParam();
            byte[] data = new byte[1];
            // Only byte 5 of RegisterArray is sent, to 0x1B000005, five above the base address
            // used by SendRegData.
            data[0] = _extendProperty.ExtendProperty.RegisterArray[5];
            SendRegDataToHW(0x1B000005, data, "SendEnableErrGain");
        }
        #endregion

        #region 帧接收处理方法
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Replies may arrive off the UI thread. In that case the else branch re-invokes this
            // method on the UI thread and waits for it to finish.
            if (!InvokeRequired)
            {
                string strInfo = string.Empty;

                // Success needs all three: a zero ack code, a successful communication result and
                // an ok package result.
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.Success) && (e.Request.PackResult == PackageResults.ok))
                {
                    // The success message is shown only for the two tags sent by this control; a
                    // failure shows the fault message whatever the tag.
                    if (e.Request.Tag == "SendRegistorDataToHW" || e.Request.Tag == "SendEnableErrGain")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strInfo))
                        {
                            strInfo = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strInfo))
                    {
                        strInfo = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Fault);
                }
            }
            else
            {
                CompletePackageRequestEventHandler CPRH = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                Invoke(CPRH, new Object[] { sender, e });
            }
        }
        #endregion
    }
}
