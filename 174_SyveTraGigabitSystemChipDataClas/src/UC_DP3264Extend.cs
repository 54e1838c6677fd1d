/*
 * Edits the DP3264 chip's extended settings in a Windows Forms control and writes them to
 * hardware. All edits go to a private ChipDP3264RGBVExtendProperty that the ScanBdProp setter
 * fills from a clone of the board's chip property. The Load handler builds the combo boxes and
 * register grid, then shows either the ordinary panel of per-channel controls or the advanced grid
 * of raw R/G/B register words. GetDataFromOrdinary or GetDataFromAdvaced reads the visible view
 * back into the property. SaveDataParam does that read and then restores scan-board values through
 * RecoveryParameters. Every hardware write goes through SendRegDataToHW, whose callback returns to
 * the UI thread and uses the request tag to show a result or start the next write of the bad-point
 * removal chain.
 */
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MEF Export attribute publishes this control under the UC_ChipExtendBase contract, so a
    /// host that composes that contract can obtain it without referring to this type.
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_DP3264Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Exchanges the whole scan-board configuration with the host. The getter reads no
        /// controls, so call SaveDataParam first if the values on screen must be included. The
        /// setter takes a new board and reloads the local copy only when the board's chip property
        /// has the DP3264 type.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // The cast uses as, so for a board whose chip property has another type, CopyTo
                // receives null.
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipDP3264RGBVExtendProperty);

                return _scanBdProp;
            }
            set
            {
                // value must not be null, because value.ChipPropey is read before any check. A
                // chip property of another type leaves _extendProperty as it was, while
                // _scanBdProp is still replaced below.
                if (value.ChipPropey is ChipDP3264RGBVExtendProperty)
                {
                    ChipDP3264RGBVExtendProperty property = value.ChipPropey as ChipDP3264RGBVExtendProperty;
                    // Edits go to the object returned by Clone rather than to value.ChipPropey
                    // itself; the getter is where they are copied back.
                    _extendProperty = (ChipDP3264RGBVExtendProperty)property.Clone();
                     // These two are cached because RecoveryParameters writes them back after
                     // every save and every default reset. The coupling conversions also use _r as
                     // a factor.
                     _lineGclkNum = _extendProperty.LineGclkNum;
                     _r = _extendProperty.R;
                }
                // Assigned even for a non-DP3264 chip property, so RecoveryParameters and the
                // coupling conversions read ScanType, RefNumPerVs and DclkUnitCycle from the
                // newest board.
                _scanBdProp = value;
            }
        }
        #region 变量

        private Hashtable _hsTable = null;
        /// <summary>
        /// Taken from the property in the ScanBdProp setter. RecoveryParameters copies it back into
        /// _extendProperty.LineGclkNum, so a save or default reset always ends with the loaded
        /// value.
        /// </summary>
        private byte _lineGclkNum;
        /// <summary>
        /// Cached R from the same setter. It is restored by RecoveryParameters, and the coupling
        /// conversions use it as (R + 1).
        /// </summary>
        private byte _r;
        /// <summary>
        /// Set only by the mode button, so UpDataMode knows the switch comes from the user and must
        /// first read the view being left into _extendProperty; UpDataMode clears it again. At Load
        /// it stays false, so the first view is painted from the property without reading any
        /// controls.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True only while the Load handler runs.
        /// </summary>
        private bool _isInitial = false;

        /// <summary>
        /// Working copy that all controls read from and write to. It is replaced by a clone
        /// whenever ScanBdProp is set with a DP3264 chip property.
        /// </summary>
        private ChipDP3264RGBVExtendProperty _extendProperty = new ChipDP3264RGBVExtendProperty();
        /// <summary>
        /// Header texts for the four grid columns. Translate replaces the entries in place, so it
        /// must run before InitRegistorList reads them.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Black-screen energy-saving modes in combo order. The stored
        /// BlackScreenDynamicEnergySaving is index + 1, and 0 means disabled; for example, the
        /// third entry is stored as 3.
        /// </summary>
        private string[] _strBlackScreenEnergySaving = new string[] { "效果优先", "黑屏节能", "低功耗优先" };
        /// <summary>
        /// High-gray refresh modes in combo order. The stored HighGrayDataIndependentRefresh is
        /// index + 2, and 0 means off. The second entry is therefore stored as 3, the value
        /// RecoveryParameters treats as carrying its own RefreshNumPerVs.
        /// </summary>
        private string[] _strDisplayMode = new string[] { "同步模式", "异步模式" };
        /// <summary>
        /// Starts as an empty board, so the getter, RecoveryParameters and the coupling conversions
        /// have an object before the host assigns ScanBdProp.
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        #endregion 变量
        #region 构造函数

        /// <summary>
        /// Only sets the chip type and builds the designer controls. Combo items, grid rows and all
        /// values are filled later by the Load handler.
        /// </summary>
        public UC_DP3264Extend()
        {
            this.ChipType = ChipType.DP3264; 


            InitializeComponent();
        }

        #endregion 构造函数
        #region 事件


        /// <summary>
        /// Brings _extendProperty up to date with the screen before it is read or sent. Only the
        /// visible view is read, chosen by IsAdvancedMode, which UpDataMode and the default-value
        /// handler keep in step with panel_Expert.
        /// </summary>
        public override void SaveDataParam()
        {
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvaced();
            }
            // Runs after the read, so ScanType, LineGclkNum, R and, except in asynchronous
            // high-gray mode, RefreshNumPerVs come from the scan board and the cached values, not
            // from the view.
            RecoveryParameters();
        }

        #endregion 事件
        #region UI

        /// <summary>
        /// Builds the UI in a fixed order. Translate fills the text arrays, which InitRegistorList
        /// uses for column headers and IntialComBoxControl uses for combo items. The combos must
        /// hold their items before UpdateOrdinaryUI sets SelectedIndex, and the grid rows must
        /// exist before UpdateRegUIControl writes to them.
        /// </summary>
        private void UC_DP3264Extend_Load(object sender, EventArgs e)
        {
            _isInitial = true;
            Translate();
            InitCurrentGain();
            InitRegistorList();
            IntialComBoxControl();
            // _isClick is false here, so this only paints the saved mode from _extendProperty.
            UpDataMode(_extendProperty.IsAdvancedMode);

            //将高级模式界面的位置设为与普通界面位置相同
            panel_Expert.Location = panel_Normal.Location;
            // The designer places panel_Expert beside panel_Normal on a 1369-pixel-wide surface;
            // once the two overlap, 700 pixels fit either one. panel_Expert comes before
            // panel_Normal in Controls, so it is drawn on top and hides the normal panel whenever
            // it is visible.
            this.Size = new System.Drawing.Size(700, this.Size.Height);

            _isInitial = false;
        }

        /// <summary>
        /// Toggles between the two views. Setting _isClick first makes UpDataMode read the view
        /// being left into _extendProperty, so its edits reach the property before the other view
        /// is painted.
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// After the user confirms, resets the property to chip defaults. UpdateParamer receives
        /// the current board, SetChipRegisterDefaultValue follows, and RecoveryParameters puts back
        /// the scan-board and cached values. Cancel changes nothing.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string strResource = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, strResource, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            if (result == DialogResult.OK)
            {
                _extendProperty.UpdateParamer(_scanBdProp);
                _extendProperty.SetChipRegisterDefaultValue();
                RecoveryParameters();
                // The view to repaint is chosen from panel_Expert.Visible. IsAdvancedMode is then
                // set to match it, so the next SaveDataParam reads the same view.
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateRegUIControl();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
            }
        }

        /// <summary>
        /// Checks a register cell after editing. The text must parse as base 16 and fall in
        /// 0..0xFFFF; otherwise the cell is reset to "0000" and a warning is shown. For example,
        /// "1FFFF" parses to 131071 and is reset, while "12G4" throws and is reset in the catch.
        /// This keeps every cell parseable by the Convert.ToUInt16 call in GetDataFromAdvaced.
        /// </summary>
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strTips = string.Empty;
            int rowNo = e.RowIndex;
            int clmNo = e.ColumnIndex;
            // The warning text is looked up before parsing. The built-in Chinese message is used
            // when the language table has no entry.
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out strTips))
            {
                strTips = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                int temp = Convert.ToInt32(dataGridView_RegistorList.Rows[rowNo].Cells[clmNo].Value.ToString(), 16);
                // Convert.ToInt32 with base 16 reads eight-digit input as two's complement, so
                // "FFFFFFFF" yields -1. The lower bound catches such values, and the upper bound
                // catches anything wider than four hex digits.
                if (temp < 0 || temp > UInt16.MaxValue)
                {
                    dataGridView_RegistorList.Rows[rowNo].Cells[clmNo].Value = ((UInt16)0).ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strTips, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                // Reached for non-hex text and for an empty cell, whose null Value makes ToString
                // throw.
                dataGridView_RegistorList.Rows[rowNo].Cells[clmNo].Value = ((UInt16)0).ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strTips, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }
        private void checkBox_BlackScreenEnergySavingEnable_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shows the mode combo only while the box is checked and aligns it with the checkbox row.
        /// This is wired to Click, which runs on user clicks, so UpdateOrdinaryUI sets the same
        /// visibility itself when it assigns Checked.
        /// </summary>
        private void checkBox_BlackScreenEnergySavingEnable_Click(object sender, EventArgs e)
        {
            comboBox_BlackScreenEnergySaving.Visible = checkBox_BlackScreenEnergySavingEnable.Checked;
            comboBox_BlackScreenEnergySaving.Top = checkBox_BlackScreenEnergySavingEnable.Top;
        }

        private void checkBox_HighGrayDataIndependentRefresh_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The combo follows the checkbox. The refresh-count box and its limit label appear only
        /// when the box is checked and the asynchronous entry (index 1) is selected, which is the
        /// case in which GetDataFromOrdinary stores a refresh count.
        /// </summary>
        private void checkBox_HighGrayDataIndependentRefresh_Click(object sender, EventArgs e)
        {
            comboBox_HighGrayDataIndependentRefresh.Visible = checkBox_HighGrayDataIndependentRefresh.Checked;
            numericUpDown_RefNum.Visible = lb_MaxRefNums.Visible = 
                checkBox_HighGrayDataIndependentRefresh.Checked && comboBox_HighGrayDataIndependentRefresh.SelectedIndex == 1 ? true : false;

            comboBox_HighGrayDataIndependentRefresh.Top = numericUpDown_RefNum.Top = checkBox_HighGrayDataIndependentRefresh.Top;
        }

        /// <summary>
        /// Each knee-voltage handler refreshes the read-only current-range box of its own channel
        /// from the selected grade; GetCurOutputRange holds the mapping.
        /// </summary>
        private void cb_RKneeVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            TB_RCurOutputRange.Text = GetCurOutputRange(cb_RKneeVoltage.SelectedIndex);       
        }

        private void cb_GKneeVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            TB_GCurOutputRange.Text = GetCurOutputRange(cb_GKneeVoltage.SelectedIndex);  
        }

        private void cb_BKneeVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            TB_BCurOutputRange.Text = GetCurOutputRange(cb_BKneeVoltage.SelectedIndex);  
        }

        /// <summary>
        /// 设置模式方式的内容显示隐藏
        /// </summary>
        private void comboBox_HighGrayDataIndependentRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the asynchronous entry, the only one with a refresh count. The box is
            // moved onto the combo's row.
            numericUpDown_RefNum.Visible = lb_MaxRefNums.Visible = comboBox_HighGrayDataIndependentRefresh.SelectedIndex == 1 ? true : false;
            numericUpDown_RefNum.Top = comboBox_HighGrayDataIndependentRefresh.Top;
        }

        /// <summary>
        /// Each gain control receives the property's step information before SetCurrentGain1 or
        /// SetCurrentGain2 pushes levels into it. uC_ChipCurrentGain1 carries the main gains and
        /// uC_ChipCurrentGain2 the Err gains.
        /// </summary>
        private void InitCurrentGain()
        {
            if (_extendProperty == null) return;
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain1();
                

            uC_ChipCurrentGain2.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain2();       
        }
        /// <summary>
        /// Refills all combo lists, and the Clear calls keep a repeated call from duplicating
        /// items. Item order matters because indexes, not texts, are stored. Knee-voltage indexes
        /// 0..4 become ConstantCurrentOutputInflectionPointGrade and select the matching case in
        /// GetCurOutputRange.
        /// </summary>
        private void IntialComBoxControl()
        {
            //输出拐点等级
            cb_RKneeVoltage.Items.Clear();
            cb_GKneeVoltage.Items.Clear();
            cb_BKneeVoltage.Items.Clear();
            cb_RKneeVoltage.Items.Add("0.18V-0.28V");
            cb_RKneeVoltage.Items.Add("0.2V-0.3V");
            cb_RKneeVoltage.Items.Add("0.23V-0.4V");
            cb_RKneeVoltage.Items.Add("0.26V-0.5V");
            cb_RKneeVoltage.Items.Add("0.34V-0.6V");

            cb_GKneeVoltage.Items.Add("0.18V-0.28V");
            cb_GKneeVoltage.Items.Add("0.2V-0.3V");
            cb_GKneeVoltage.Items.Add("0.23V-0.4V");
            cb_GKneeVoltage.Items.Add("0.26V-0.5V");
            cb_GKneeVoltage.Items.Add("0.34V-0.6V");

            cb_BKneeVoltage.Items.Add("0.18V-0.28V");
            cb_BKneeVoltage.Items.Add("0.2V-0.3V");
            cb_BKneeVoltage.Items.Add("0.23V-0.4V");
            cb_BKneeVoltage.Items.Add("0.26V-0.5V");
            cb_BKneeVoltage.Items.Add("0.34V-0.6V");

            //黑屏节能模式
            comboBox_BlackScreenEnergySaving.Items.Clear();
            // These texts come from the array that Translate may have replaced. Their order must
            // stay aligned with the index + 1 encoding in GetDataFromOrdinary.
            comboBox_BlackScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_BlackScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_BlackScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[2]);

            //高灰数据刷新模式
            comboBox_HighGrayDataIndependentRefresh.Items.Clear();
            // There are only two entries, so under the index + 2 encoding the stored values are 2
            // and 3.
            comboBox_HighGrayDataIndependentRefresh.Items.Add(_strDisplayMode[0]);
            comboBox_HighGrayDataIndependentRefresh.Items.Add(_strDisplayMode[1]);
        }

        /// <summary>
        /// Replaces the default Chinese texts with entries from LanguageTable and keeps each
        /// default whose key is missing. With no table, every default stays, including the title of
        /// the second gain control.
        /// </summary>
        private void Translate()
        {
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
                _strBlackScreenEnergySaving[0] = GetLangControlText(LanguageTable, "EffectFirst", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(LanguageTable, "BlackEnergySaving", _strBlackScreenEnergySaving[1]);
                _strBlackScreenEnergySaving[2] = GetLangControlText(LanguageTable, "LowPowerPriority", _strBlackScreenEnergySaving[2]);
                _strDisplayMode[0] = GetLangControlText(LanguageTable, "SynMode", _strDisplayMode[0]);
                _strDisplayMode[1] = GetLangControlText(LanguageTable, "AsynchronousMode", _strDisplayMode[1]);

                string strTemp = "";
                if (!CustomTransform.GetLanguageString("CurrentGainOfDecayingPoint", LanguageTable, out strTemp))
                {
                    strTemp = "去坏点电流增益";
                }
                uC_ChipCurrentGain2.SetTitleText(strTemp);

            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch: four fixed-width, non-sortable text columns, then
        /// REG_LENGTH rows. Each column width is the space beside the row headers divided by four,
        /// minus 5, in integer math. For example, a 672-pixel grid with 41-pixel headers gives 631
        /// / 4 - 5 = 152.
        /// </summary>
        private void InitRegistorList()
        {
            int width = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            // Columns are cleared first, and rows are cleared after the columns are built, so a
            // repeated call starts from an empty grid.
            dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = "RegistorIndex";
            col.HeaderText = _strRegistor[0];
            col.DataPropertyName = "RegistorIndex";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;   //排序
            col.Width = width;
            dataGridView_RegistorList.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "RedChipRegistor";
            col.HeaderText = _strRegistor[1];
            col.DataPropertyName = "RedChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;   //排序
            col.Width = width;
            dataGridView_RegistorList.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "GreenChipRegistor";
            col.HeaderText = _strRegistor[2];
            col.DataPropertyName = "GreenChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;   //排序
            col.Width = width;
            dataGridView_RegistorList.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "BlueChipRegistor";
            col.HeaderText = _strRegistor[3];
            col.DataPropertyName = "BlueChipRegistor";
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;   //排序
            col.Width = width;
            dataGridView_RegistorList.Columns.Add(col);


            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int index = 0;
            // Row i holds register i of each channel and shows i + 1 in the first column. Values
            // are written as four-digit uppercase hex, for example 165 becomes "00A5", which is
            // the form CellEndEdit checks and GetDataFromAdvaced parses.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                index = dataGridView_RegistorList.Rows.Add(row);
                dataGridView_RegistorList.Rows[index].Cells[0].Value = (i + 1).ToString();
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4"); 
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4"); 
                // The number column stays read-only, while the three channel cells of each row are
                // set to editable.
                dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
            }
        } 

        /// <summary>
        /// Overwrites fields that this editor does not take from its own controls. ScanType comes
        /// from the board's LED module, and LineGclkNum and R come from the values cached when
        /// ScanBdProp was set. It is called after every view read and after a default reset, so
        /// neither can change these fields.
        /// </summary>
        private void RecoveryParameters()
        {
            
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            // 3 is the stored value for the asynchronous high-gray mode, in which
            // GetDataFromOrdinary has already set RefreshNumPerVs from the refresh-count box.
            // Every other mode takes the board's RefNumPerVs.
            if (_extendProperty.HighGrayDataIndependentRefresh != 3)
            {
                _extendProperty.RefreshNumPerVs = (byte)_scanBdProp.RefNumPerVs;
            }
            _extendProperty.LineGclkNum = _lineGclkNum;
            _extendProperty.R = _r;
        }

        /// <summary>
        /// Shows the advanced view when enable is true and the ordinary view otherwise, and labels
        /// the button with the mode it would switch to. It then repaints the shown view from
        /// _extendProperty. When the call comes from the button (_isClick), the view being left is
        /// read first; IsAdvancedMode is updated last.
        /// </summary>
        private void UpDataMode(bool enable)
        {
            string strTips = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strTips))
                {
                    strTips = "普通模式";
                }
                crystalButton_Advance.Text = strTips; 
                if (_isClick)
                {
                    // The ordinary controls are read before the grid is repainted; reversing the
                    // steps would repaint the grid before these edits reach _extendProperty.
                    GetDataFromOrdinary();     
                    _isClick = false;
                }
                UpdateRegUIControl();    
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strTips))
                {
                    strTips = "高级模式";
                }
                crystalButton_Advance.Text = strTips;
                if (_isClick)
                {
                    // The grid words are parsed back into the three RegisterArray lists before the
                    // ordinary controls are repainted.
                    GetDataFromAdvaced();
                    _isClick = false;
                }             
                UpdateOrdinaryUI();
            }  
            _extendProperty.IsAdvancedMode = enable;
        }

        private void UpdateRegUIControl()
        {
            // Every register row is refreshed here, as in InitRegistorList.
            for (int i = 0; i < _extendProperty.REG_LENGTH; i++)
            {
                // Relies on InitRegistorList having created REG_LENGTH rows; the number column is
                // left as built.
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[i].ToString("X4"); 
            }
        }

        /// <summary>
        /// Maps a knee-voltage grade to the current-range text shown beside it. The upper limits
        /// are 0 → 18 mA, 1 → 21 mA, 2 → 25 mA, 3 → 30 mA and 4 → 36 mA, all starting at 0.5 mA.
        /// Any other index, such as -1 for an empty selection, gets the 21 mA default.
        /// </summary>
        private string GetCurOutputRange(int index)
        {
            string range = "0.5mA~21mA";
            switch (index)
            {
                case 0:
                    range = "0.5mA~18mA";
                    break;
                case 1:
                    range = "0.5mA~21mA";
                    break;
                case 2:
                    range = "0.5mA~25mA";
                    break;
                case 3:
                    range = "0.5mA~30mA";
                    break;
                case 4:            
                    range = "0.5mA~36mA";
                    break;
                default:
                    break;
            }
            
             return range;
        }      


         /// <summary>
         /// Decodes a stored Gamma smoothing byte into the 0..32 level shown in the UI, reversing
         /// SetGammaSmoothingRegValue. With bit 7 clear (levels that are multiples of 8), the level
         /// is 8 + (reg - 8) * 8, so 9 gives 16. With bit 7 set, it is bits 6..4 plus 8 × (bit 3 +
         /// bits 2..0), so 0xC9 gives 4 + (1 + 1) * 8 = 20.
         /// </summary>
         private int GetGammaSmoothingLevel( byte regValue )
        {
            byte high = ByteOperation.GetBitsValue(regValue, 7, 7);
            if ( high == 0 )
            {
                return 8 + (regValue - 8) * 8;
            }
            else
            {
                return regValue.GetBitsValue(6, 4) + (ByteOperation.GetBitsValue(regValue, 3, 3) + ByteOperation.GetBitsValue(regValue, 2, 0)) * 8;
            }
        }

         /// <summary>
         /// Encodes a 0..32 level for storage. Bit 7 marks a level that is not a multiple of 8, bit
         /// 3 marks a level of 8 or more, bits 6..4 hold level % 8, and bits 2..0 hold level / 8 -
         /// 1 (0 below 8). Examples: 16 → 0x09, 10 → 0xA8, 5 → 0xD0, 0 → 0x00.
         /// </summary>
         private byte SetGammaSmoothingRegValue(int level)
        {
            byte regValue = 0;
            regValue = ByteOperation.SetBitsValue(regValue, 7, 7, (byte)(level % 8 == 0 ? 0 : 1));
            regValue = ByteOperation.SetBitsValue(regValue, 3, 3, (byte)(level < 8 ? 0 : 1));
            regValue = ByteOperation.SetBitsValue(regValue, 6, 4, (byte)(level % 8));
            regValue = ByteOperation.SetBitsValue(regValue, 2, 0, (byte)((level >= 8) ? level / 8 - 1 : 0));
            return regValue;
        }

        /// <summary>
        /// Converts a stored coupling byte into the coefficient shown in the UI: (reg + 1) / 0.4 /
        /// (125 / DclkUnitCycle) / (R + 1). For example, with DclkUnitCycle 25 and R 1, reg 3 gives
        /// 4 / 0.4 / 5 / 2 = 1.0. Because it reads _scanBdProp and _r, the displayed value follows
        /// the current board and the cached R.
        /// </summary>
        private decimal GetCouplingCoefficient(byte regValue)
        {
            float llevel = (float)((regValue + 1) / 0.4 / (125 / (float)_scanBdProp.DclkUnitCycle) / (_r + 1));
            // Results below 0.5 are shown as 0.5, the minimum of the coefficient boxes.
            llevel = llevel <= 0.5f ? 0.5f : llevel;
            return (decimal)(llevel);
        }

        /// <summary>
        /// Inverse of GetCouplingCoefficient: 0.4 × level × (125 / DclkUnitCycle) × (R + 1),
        /// truncated to int, minus 1. With DclkUnitCycle 25 and R 1, a level of 1.0 gives 4 - 1 =
        /// 3. Because of the truncation, not every level survives a round trip: 0.7 gives 2.8, then
        /// 2 - 1 = 1, which reads back as 0.5.
        /// </summary>
        private byte SetCouplingCoefficient(decimal level)
        {
            byte regValue = 0;
            regValue = (byte)((int)(0.4 * (float)level * (125 / (float)_scanBdProp.DclkUnitCycle) * (_r + 1)) - 1);
            return regValue;
        }
        /// <summary>
        /// 设置电流增益显示改变
        /// </summary>
        private void SetCurrentGain1()
        {
            int rLev, gLev, bLev;
            float rCurr, gCurr, bCurr;
            // GetStepCurrentGain turns each stored gain into a step level and a current. Only the
            // levels are passed to the control; the currents are not used here.
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out rLev, out rCurr);
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out gLev, out gCurr);
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out bLev, out bCurr);
            uC_ChipCurrentGain1.SetCurrentGain(rLev, gLev, bLev);
        }
        
        /// <summary>
        /// 设置消坏点电流增益显示改变
        /// </summary>
        private void SetCurrentGain2()
        {        
            int rErrLev, gErrLev, bErrLev;
            float rErrCurr, gErrCurr, bErrCurr;
            // Same conversion for the Err gains, shown in the second gain control.
            // GetDataFromOrdinary writes that control's levels back into ErrRedGain, ErrGreenGain
            // and ErrBlueGain.
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrRedGain, out rErrLev, out rErrCurr);
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrGreenGain, out gErrLev, out gErrCurr);
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrBlueGain, out bErrLev, out bErrCurr);
            uC_ChipCurrentGain2.SetCurrentGain(rErrLev, gErrLev, bErrLev);
        }

        /// <summary>
        /// Parses every grid row back into RegisterArray[i] of the three channels as a base-16
        /// UInt16. It relies on CellEndEdit having kept each cell within four hex digits, and on
        /// AllowUserToAddRows being false, so that RowCount equals the REG_LENGTH rows
        /// InitRegistorList created.
        /// </summary>
        private void GetDataFromAdvaced()
        {
            if (dataGridView_RegistorList == null) return;
            int Count = dataGridView_RegistorList.RowCount;
            for (int i = 0; i < Count; i++)
            {
                DataGridViewRow DataRow = dataGridView_RegistorList.Rows[i];
                _extendProperty.RedProperty.RegisterArray[i] = Convert.ToUInt16(DataRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[i] = Convert.ToUInt16(DataRow.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[i] = Convert.ToUInt16(DataRow.Cells[3].Value.ToString(), 16);         
            }
        }

        /// <summary>
        /// Paints every ordinary-view control from _extendProperty. The combos must already hold
        /// their items, because a SelectedIndex outside the list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            cb_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.ConstantCurrentOutputInflectionPointGrade;
            cb_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.ConstantCurrentOutputInflectionPointGrade;
            cb_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.ConstantCurrentOutputInflectionPointGrade;

            // Setting SelectedIndex raises SelectedIndexChanged only when the index actually
            // changes, so the range texts are also set explicitly here.
            TB_RCurOutputRange.Text = GetCurOutputRange(cb_RKneeVoltage.SelectedIndex);
            TB_GCurOutputRange.Text = GetCurOutputRange(cb_GKneeVoltage.SelectedIndex);
            TB_BCurOutputRange.Text = GetCurOutputRange(cb_BKneeVoltage.SelectedIndex);

            SetNumericUpDownControlValue(numUD_RLowGreyPittingOptimization, _extendProperty.RedProperty.LowGreyPittingOptimization);
            SetNumericUpDownControlValue(numUD_GLowGreyPittingOptimization, _extendProperty.GreenProperty.LowGreyPittingOptimization);
            SetNumericUpDownControlValue(numUD_BLowGreyPittingOptimization, _extendProperty.BlueProperty.LowGreyPittingOptimization);

            int temp = 0;
            // A stored 0 is shown as level 0 without decoding; GetGammaSmoothingLevel explains
            // why.
            if (_extendProperty.RedProperty.GammaSmoothingLevel > 0)
            {
                temp = GetGammaSmoothingLevel(_extendProperty.RedProperty.GammaSmoothingLevel);
            }
            else
            {
                temp = 0;
            }
            SetNumericUpDownControlValue(numUD_RGammaSmoothingLevel, temp);

            if (_extendProperty.GreenProperty.GammaSmoothingLevel > 0)
            {
                temp = GetGammaSmoothingLevel(_extendProperty.GreenProperty.GammaSmoothingLevel);
            }
            else
            {
                temp = 0;
            }
            SetNumericUpDownControlValue(numUD_GGammaSmoothingLevel, temp);

            if (_extendProperty.BlueProperty.GammaSmoothingLevel > 0)
            {
                temp = GetGammaSmoothingLevel(_extendProperty.BlueProperty.GammaSmoothingLevel);
            }
            else
            {
                temp = 0;
            }
            SetNumericUpDownControlValue(numUD_BGammaSmoothingLevel, temp);

            checkBox_RShadowEliminationLevel.Checked = _extendProperty.RedProperty.ShadowEliminationLevelEnable;
            checkBox_GShadowEliminationLevel.Checked = _extendProperty.GreenProperty.ShadowEliminationLevelEnable;
            checkBox_BShadowEliminationLevel.Checked = _extendProperty.BlueProperty.ShadowEliminationLevelEnable;

            SetNumericUpDownControlValue(numUD_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numUD_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            SetNumericUpDownControlValue(numUD_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);

            SetNumericUpDownControlValue(numUD_RShadowEliminationMoment, _extendProperty.RedProperty.ShadowEliminationMoment);
            SetNumericUpDownControlValue(numUD_GShadowEliminationMoment, _extendProperty.GreenProperty.ShadowEliminationMoment);
            SetNumericUpDownControlValue(numUD_BShadowEliminationMoment, _extendProperty.BlueProperty.ShadowEliminationMoment);

            SetNumericUpDownControlValue(numUD_RShadowEliminationTime, _extendProperty.RedProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numUD_GShadowEliminationTime, _extendProperty.GreenProperty.ShadowEliminationTime);
            SetNumericUpDownControlValue(numUD_BShadowEliminationTime, _extendProperty.BlueProperty.ShadowEliminationTime);

            checkBox_RCouplingOptimization.Checked = _extendProperty.RedProperty.CouplingOptimizationEnable;
            checkBox_GCouplingOptimization.Checked = _extendProperty.GreenProperty.CouplingOptimizationEnable;
            checkBox_BCouplingOptimization.Checked = _extendProperty.BlueProperty.CouplingOptimizationEnable;

            checkBox_RCoupledEnhancementModeEn.Checked = _extendProperty.RedProperty.CouplingOptimizationEnhance;
            checkBox_GCoupledEnhancementModeEn.Checked = _extendProperty.GreenProperty.CouplingOptimizationEnhance;
            checkBox_BCoupledEnhancementModeEn.Checked = _extendProperty.BlueProperty.CouplingOptimizationEnhance;

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationGrade, _extendProperty.RedProperty.CouplingOptimizationGrade);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationGrade, _extendProperty.GreenProperty.CouplingOptimizationGrade);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationGrade, _extendProperty.BlueProperty.CouplingOptimizationGrade);

            // Each coefficient is converted from its stored byte using the current board's
            // DclkUnitCycle and the cached R.
            SetNumericUpDownControlValue(numericUpDown_RCouplingCoefficient,GetCouplingCoefficient(_extendProperty.RedProperty.CouplingCoefficient));
            SetNumericUpDownControlValue(numericUpDown_GCouplingCoefficient, GetCouplingCoefficient(_extendProperty.GreenProperty.CouplingCoefficient));
            SetNumericUpDownControlValue(numericUpDown_BCouplingCoefficient, GetCouplingCoefficient(_extendProperty.BlueProperty.CouplingCoefficient));

            checkBox_LowGrayDisplayEnhance.Checked = _extendProperty.LowGrayDisplayEnhance;

            // 0 means disabled; stored values 1..3 select combo entries 0..2, the inverse of
            // GetDataFromOrdinary.
            if (_extendProperty.BlackScreenDynamicEnergySaving == 0)
            {
                checkBox_BlackScreenEnergySavingEnable.Checked = false;
                comboBox_BlackScreenEnergySaving.SelectedIndex = 0;
            }
            else
            {
                checkBox_BlackScreenEnergySavingEnable.Checked = true;
                comboBox_BlackScreenEnergySaving.SelectedIndex = _extendProperty.BlackScreenDynamicEnergySaving - 1;
            }
            comboBox_BlackScreenEnergySaving.Visible = checkBox_BlackScreenEnergySavingEnable.Checked;

            // 0 means off; 2 and 3 select the synchronous and asynchronous entries (index = value
            // - 2). Only the asynchronous entry shows the refresh-count box and its limit label.
            if (_extendProperty.HighGrayDataIndependentRefresh == 0)
            {
                checkBox_HighGrayDataIndependentRefresh.Checked = false;
                numericUpDown_RefNum.Visible = lb_MaxRefNums.Visible = comboBox_HighGrayDataIndependentRefresh.Visible = false;
                comboBox_HighGrayDataIndependentRefresh.SelectedIndex = 0;               
            }
            else
            {
                checkBox_HighGrayDataIndependentRefresh.Checked = true;
                comboBox_HighGrayDataIndependentRefresh.Visible = true;
                comboBox_HighGrayDataIndependentRefresh.SelectedIndex = _extendProperty.HighGrayDataIndependentRefresh - 2;
                if (comboBox_HighGrayDataIndependentRefresh.SelectedIndex == 1)
                {
                    numericUpDown_RefNum.Visible = lb_MaxRefNums.Visible = true;
                }
                else
                {
                    numericUpDown_RefNum.Visible = lb_MaxRefNums.Visible = false;
                }
            }
            // Maximum is set before Value, so MaxRefreshNum replaces the designer's 128 first and
            // Math.Min keeps the stored count inside it. The label echoes the limit, for example
            // "(<=64)" when the maximum is 64.
            numericUpDown_RefNum.Maximum = _extendProperty.MaxRefreshNum;
            numericUpDown_RefNum.Value = Math.Min(_extendProperty.RefreshNum, _extendProperty.MaxRefreshNum);
            numericUpDown_RefNum.Refresh();
            lb_MaxRefNums.Text = string.Format("(<={0})", _extendProperty.MaxRefreshNum);
           
            // The bad-point button is enabled only while removal is enabled, as in the checkbox's
            // click handler.
            checkBox_SetConfig.Checked = _extendProperty.EnableToRemoveBadPoints;
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;

            SetCurrentGain2();           
            SetCurrentGain1();
           

        }

        
        /// <summary>
        /// Reads every ordinary-view control into _extendProperty, the inverse of UpdateOrdinaryUI.
        /// Combo indexes become grades and numeric values are cast to byte. Gamma levels and
        /// coupling coefficients are encoded by SetGammaSmoothingRegValue and
        /// SetCouplingCoefficient, and the two gain controls supply the Err gains and the main
        /// gains.
        /// </summary>
        private void GetDataFromOrdinary()
        {
            _extendProperty.RedProperty.ConstantCurrentOutputInflectionPointGrade = (byte)cb_RKneeVoltage.SelectedIndex;           
            _extendProperty.GreenProperty.ConstantCurrentOutputInflectionPointGrade = (byte)cb_GKneeVoltage.SelectedIndex;       
            _extendProperty.BlueProperty.ConstantCurrentOutputInflectionPointGrade = (byte)cb_BKneeVoltage.SelectedIndex;
         
            _extendProperty.RedProperty.LowGreyPittingOptimization = (byte)numUD_RLowGreyPittingOptimization.Value;
            _extendProperty.GreenProperty.LowGreyPittingOptimization = (byte)numUD_GLowGreyPittingOptimization.Value;
            _extendProperty.BlueProperty.LowGreyPittingOptimization = (byte)numUD_BLowGreyPittingOptimization.Value;

            int temp = 0;
            temp = SetGammaSmoothingRegValue((int)numUD_RGammaSmoothingLevel.Value);
            _extendProperty.RedProperty.GammaSmoothingLevel = (byte)temp;

            temp = SetGammaSmoothingRegValue((int)numUD_GGammaSmoothingLevel.Value);
            _extendProperty.GreenProperty.GammaSmoothingLevel = (byte)temp;

            temp = SetGammaSmoothingRegValue((int)numUD_BGammaSmoothingLevel.Value);
            _extendProperty.BlueProperty.GammaSmoothingLevel = (byte)temp;

            _extendProperty.RedProperty.ShadowEliminationLevelEnable = checkBox_RShadowEliminationLevel.Checked;
            _extendProperty.GreenProperty.ShadowEliminationLevelEnable = checkBox_GShadowEliminationLevel.Checked;
            _extendProperty.BlueProperty.ShadowEliminationLevelEnable = checkBox_BShadowEliminationLevel.Checked;

            _extendProperty.RedProperty.ShadowEliminationLevel = (byte)numUD_RShadowEliminationLevel.Value;
            _extendProperty.GreenProperty.ShadowEliminationLevel = (byte)numUD_GShadowEliminationLevel.Value;
            _extendProperty.BlueProperty.ShadowEliminationLevel = (byte)numUD_BShadowEliminationLevel.Value;

            _extendProperty.RedProperty.ShadowEliminationMoment = (byte)numUD_RShadowEliminationMoment.Value;
            _extendProperty.GreenProperty.ShadowEliminationMoment = (byte)numUD_GShadowEliminationMoment.Value;
            _extendProperty.BlueProperty.ShadowEliminationMoment = (byte)numUD_BShadowEliminationMoment.Value;

            _extendProperty.RedProperty.ShadowEliminationTime = (byte)numUD_RShadowEliminationTime.Value;
            _extendProperty.GreenProperty.ShadowEliminationTime = (byte)numUD_GShadowEliminationTime.Value;
            _extendProperty.BlueProperty.ShadowEliminationTime = (byte)numUD_BShadowEliminationTime.Value;

            _extendProperty.RedProperty.CouplingOptimizationEnable = checkBox_RCouplingOptimization.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationEnable = checkBox_GCouplingOptimization.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationEnable = checkBox_BCouplingOptimization.Checked;

            _extendProperty.RedProperty.CouplingOptimizationEnhance = checkBox_RCoupledEnhancementModeEn.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationEnhance = checkBox_GCoupledEnhancementModeEn.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationEnhance = checkBox_BCoupledEnhancementModeEn.Checked;

            _extendProperty.RedProperty.CouplingOptimizationGrade = (byte)numericUpDown_RCouplingOptimizationGrade.Value;
            _extendProperty.GreenProperty.CouplingOptimizationGrade = (byte)numericUpDown_GCouplingOptimizationGrade.Value;
            _extendProperty.BlueProperty.CouplingOptimizationGrade = (byte)numericUpDown_BCouplingOptimizationGrade.Value;

            _extendProperty.RedProperty.CouplingCoefficient = SetCouplingCoefficient(numericUpDown_RCouplingCoefficient.Value);
            _extendProperty.GreenProperty.CouplingCoefficient = SetCouplingCoefficient(numericUpDown_GCouplingCoefficient.Value);
            _extendProperty.BlueProperty.CouplingCoefficient = SetCouplingCoefficient(numericUpDown_BCouplingCoefficient.Value);

            _extendProperty.LowGrayDisplayEnhance = checkBox_LowGrayDisplayEnhance.Checked;

            // Unchecked stores 0; checked stores index + 1, so the third entry becomes 3.
            if (!checkBox_BlackScreenEnergySavingEnable.Checked)
            {
                _extendProperty.BlackScreenDynamicEnergySaving = 0;
            }
            else
            {
                _extendProperty.BlackScreenDynamicEnergySaving = (byte)( comboBox_BlackScreenEnergySaving.SelectedIndex + 1);
            }

            // Unchecked stores 0; checked stores index + 2. Only the asynchronous entry (stored as
            // 3) writes the refresh counts, which is why RecoveryParameters leaves RefreshNumPerVs
            // alone for 3.
            if (!checkBox_HighGrayDataIndependentRefresh.Checked)
            {
                _extendProperty.HighGrayDataIndependentRefresh = 0;
            }
            else
            {
                _extendProperty.HighGrayDataIndependentRefresh = (byte)( comboBox_HighGrayDataIndependentRefresh.SelectedIndex + 2);
                if (comboBox_HighGrayDataIndependentRefresh.SelectedIndex == 1)
                {
                    // RefreshNumPerVs is capped at 64 while RefreshNum keeps the full entry, so
                    // 100 is stored as 64 and 100.
                    _extendProperty.RefreshNumPerVs = (byte)(numericUpDown_RefNum.Value > 64 ? 64 : numericUpDown_RefNum.Value);
                    _extendProperty.RefreshNum = (byte)numericUpDown_RefNum.Value;
                }             
            }

            _extendProperty.EnableToRemoveBadPoints = checkBox_SetConfig.Checked;

            int errRLevel, errGLevel, errBLevel;
            // The second gain control holds the Err gains and the first holds the main gains,
            // matching SetCurrentGain2 and SetCurrentGain1.
            uC_ChipCurrentGain2.GetCurrentGain(out errRLevel, out errGLevel, out errBLevel);
            _extendProperty.ErrRedGain = errRLevel;
            _extendProperty.ErrGreenGain = errGLevel;
            _extendProperty.ErrBlueGain = errBLevel;

            int rLevel, gLevel, bLevel;
            uC_ChipCurrentGain1.GetCurrentGain(out rLevel, out gLevel, out bLevel);
            _extendProperty.RedGain = rLevel;
            _extendProperty.GreenGain = gLevel;
            _extendProperty.BlueGain = bLevel;

         

        }

        /// <summary>
        /// Starts the bad-point removal chain by writing group 0 to 0x0200008D with the tag
        /// "SendFirstReg". Each later write is issued from CompleteRequestSendExtendData after the
        /// previous one succeeds. Nothing is sent without a selected port and a server proxy, and
        /// unlike SendRegData this does not call SaveDataParam before building the bytes.
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.SelectedPortName) || this.ServerProxy == null) return;
            byte[] data = _extendProperty.GetGroupBytes(0);
            // A null group skips the write, so the chain does not start.
            if (data != null)
            {
                SendRegDataToHW(0x0200008Du, data, "SendFirstReg");
            }
        }

        /// <summary>
        /// Keeps the button, the property flag and the hardware in step with the checkbox. The flag
        /// is set before GetGroupBytes(10) is called, and the bytes go to 0x1B000000 tagged
        /// "RemoveBadPointEn". On success, a message appears only when removal was turned off.
        /// </summary>
        private void checkBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            _extendProperty.EnableToRemoveBadPoints = checkBox_SetConfig.Checked;
            byte[] data = _extendProperty.GetGroupBytes(10);
            if (data != null)
            {
                SendRegDataToHW(0x1B000000u, data, "RemoveBadPointEn");
            }
        }

        #region 得到去除坏点的配置字
        /// <summary>
        /// Each chain step writes one byte group to a fixed address and tags the request with its
        /// own name, which CompleteRequestSendExtendData uses to choose the next step. The steps
        /// are group 0 → 0x0200008D, group 1 → 0x020000EA, group 9 → 0x02000071 and group 10 →
        /// 0x02000158. A null group ends the chain without a message.
        /// </summary>
        private void SendFirstReg()
        {
            byte[] data = _extendProperty.GetGroupBytes(0);
            if (data != null)
            {
                SendRegDataToHW(0x0200008Du, data, "SendFirstReg");
            }
        }
        private void SendSecondReg()
        {
            byte[] data = _extendProperty.GetGroupBytes(1);
            if (data != null)
            {
                SendRegDataToHW(0x020000EAu, data, "SendSecondReg");
            }
        }
        private void SendThirdReg()
        {
            byte[] data = _extendProperty.GetGroupBytes(9);
            if (data != null)
            {
                SendRegDataToHW(0x02000071u, data, "SendThirdReg");
            }
        }
        private void SendFifthReg()
        {
            byte[] data = _extendProperty.GetGroupBytes(10);
            if (data != null)
            {
                SendRegDataToHW(0x02000158u, data, "SendFifthReg");
            }
        }

        #endregion 得到去除坏点的配置字


        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();            
        }

        /// <summary>
        /// 发送寄存器数据
        /// </summary>
        private void SendRegData()
        {
            if (_extendProperty == null) return;

           
            // The screen is read first, so the groups built below match what is shown. The three
            // writes are queued back to back without waiting for each completion. Only the last,
            // tagged "SendRegistorDataToHW", reports success, while a failure of any of them shows
            // the failure message.
            SaveDataParam();

            byte[] data = new byte[1];
            // 0x55 when high-gray independent refresh is checked, 0x00 otherwise.
            data[0] = checkBox_HighGrayDataIndependentRefresh.Checked ? (byte)0x55 : (byte)0x00;
            SendRegDataToHW(0x0200015Eu, data, "SendSpecial15EDataToHW"); //发送 0x15E不刷新寄存器的值

            byte[] data2 = _extendProperty.GetFourthGroupBytes();
            if (data2 != null)
            {
                SendRegDataToHW(0x020000F5u, data2, "SendErrGain");//配置消影显示模式2的消影电流增益调节范围
            }


            byte[] data1 = _extendProperty.GetSpecialGroupBytes();//发送特殊配置字
            if (data1 != null)
            {
                SendRegDataToHW(0x1B000000u, data1, "SendRegistorDataToHW");
            }
        }

        /// <summary>
        /// 发送寄存器数据
        /// </summary>
        /// <param name="strTag">标志</param>
        private void SendRegDataToHW( uint dataAddr,byte[] data, string strTag)
        {
            // The 32-bit address carries the IC value in its upper 16 bits and the register
            // address in its lower 16 bits. For example, 0x0200008D gives IC 0x0200 and address
            // 0x008D, and 0x1B000000 gives IC 0x1B00 and address 0.
            ushort IC = (ushort)(dataAddr >> 16);
            ushort address = (ushort)dataAddr;
            // The request carries strTag and the data length and completes through
            // CompleteRequestSendExtendData, which routes on that tag. data must not be null,
            // because its Length is read here.
            PackageRequestWriteData packageWriteData = new PackageRequestWriteData(this.SelectedPortName, 254, 255, 1, 255,
                 ushort.MaxValue, IC, address, 0, (CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT), strTag, false,
                data, data.Length, null, new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));

            // ServerProxy must be set at this point; a null proxy throws NullReferenceException.
            this.ServerProxy.SendRequestWriteData(packageWriteData);
        }

        /// <summary>
        /// Handles the completion of every request sent through SendRegDataToHW. When called off
        /// the UI thread, it re-invokes itself through Invoke, so the dialogs and control changes
        /// below always run on the UI thread.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string tips = string.Empty;
                // A request counts as successful only with ack code 0, a finished communication
                // result and an ok package result. Anything else shows the failure message and,
                // for a chain step, stops the chain.
                if (e.Request.AckCode == 0x00
                    && e.Request.CommResult == Nova.IO.Port.CommResults.RESULT_FINISH
                    && e.Request.PackResult == PackageResults.ok)
                {
                    // Success is routed by tag. Tags with no branch here, such as
                    // "SendSpecial15EDataToHW" and "SendErrGain", complete without a message.
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out tips))
                        {
                            tips = "发送成功！";
                        }                                   
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, tips, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemoveBadPointEn")
                    {
                        if (!checkBox_SetConfig.Checked)
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out tips))
                            {
                                tips = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, tips, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        }
                         
                    }
                    else if (e.Request.Tag == "RemoveBadPointReg")
                    {
                            SendFirstReg();
                    }
                    else if (e.Request.Tag == "SendFirstReg")
                    {
                        // The chain runs SendFirstReg → SendSecondReg → SendThirdReg →
                        // SendFifthReg, and each step starts only after the previous write has
                        // succeeded.
                        SendSecondReg();
                    }
                    else if (e.Request.Tag == "SendSecondReg")
                    {                       
                        SendThirdReg();
                    }
                    else if (e.Request.Tag == "SendThirdReg")
                    {
                        SendFifthReg();         
                    }
                    else if (e.Request.Tag == "SendFifthReg")
                    {
                        // Reached after group 10 succeeds. CustomTransform.Delay runs before the
                        // final single-byte write, and the success of that write closes the chain.
                        CustomTransform.Delay(200, 5);
                        //发出去除重置命令
                        SendRegDataToHW(0x0100009Eu, new byte[] { 2 }, "RemovePointResetCmd");
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out tips))
                        {
                            tips = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, tips, "", MessageBoxButtons.OK,MessageBoxIconType.Information);
                        // Re-enables the bad-point button at the end of a successful chain.
                        crystalButton_SetConfig.Enabled = true;
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out tips))
                    {
                        tips = "发送失败！";
                    }                     
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, tips, "", MessageBoxButtons.OK,                       
                        MessageBoxIconType.Warning);
                }
            }
            else
            {
                // Re-enters this handler on the UI thread with the same sender and arguments.
                // Invoke blocks the calling thread until the handler returns.
                CompletePackageRequestEventHandler handle = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(handle, new object[] { sender, e });
            }
        }
        #endregion UI

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            Nova.Drawing.FontAdjuster fontAdjuster2 = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.labelR = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.label_CouplingOptimization = new System.Windows.Forms.Label();
            this.label_CoupledEnhancementModeEn = new System.Windows.Forms.Label();
            this.label_CouplingOptimizationGrade = new System.Windows.Forms.Label();
            this.label_CouplingCoefficient = new System.Windows.Forms.Label();
            this.numUD_RShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingCoefficient = new System.Windows.Forms.NumericUpDown();
            this.numUD_GShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingCoefficient = new System.Windows.Forms.NumericUpDown();
            this.numUD_BShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingCoefficient = new System.Windows.Forms.NumericUpDown();
            this.lb_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.lb_CouplingOptimizationGrade = new System.Windows.Forms.Label();
            this.lb_CouplingCoefficient = new System.Windows.Forms.Label();
            this.lb_KneeVoltage = new System.Windows.Forms.Label();
            this.lable_CurrentOutputRange = new System.Windows.Forms.Label();
            this.lable_FirstLineCompsLevel = new System.Windows.Forms.Label();
            this.numUD_RGammaSmoothingLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_GGammaSmoothingLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_BGammaSmoothingLevel = new System.Windows.Forms.NumericUpDown();
            this.lable_LowGreyPittingOptimization = new System.Windows.Forms.Label();
            this.numUD_RLowGreyPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numUD_GLowGreyPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numUD_BLowGreyPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.lable_ShadowEliminationMoment = new System.Windows.Forms.Label();
            this.numUD_RShadowEliminationMoment = new System.Windows.Forms.NumericUpDown();
            this.numUD_GShadowEliminationMoment = new System.Windows.Forms.NumericUpDown();
            this.numUD_BShadowEliminationMoment = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numUD_RShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_GShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numUD_BShadowEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.lb_LowGrayDisplayEnhance = new System.Windows.Forms.Label();
            this.checkBox_LowGrayDisplayEnhance = new System.Windows.Forms.CheckBox();
            this.lb_LowGreyPittingOptimization = new System.Windows.Forms.Label();
            this.lb_GammaSmoothingLevel = new System.Windows.Forms.Label();
            this.lb_ShadowEliminationLevel = new System.Windows.Forms.Label();
            this.lb_ShadowEliminationMoment = new System.Windows.Forms.Label();
            this.cb_RKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.cb_BKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.cb_GKneeVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.TB_RCurOutputRange = new System.Windows.Forms.TextBox();
            this.TB_GCurOutputRange = new System.Windows.Forms.TextBox();
            this.TB_BCurOutputRange = new System.Windows.Forms.TextBox();
            this.checkBox_RGammaSmLevelEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_GGammaSmLevelEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_BGammaSmLevelEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_RShadowEliminationLevel = new System.Windows.Forms.CheckBox();
            this.checkBox_GShadowEliminationLevel = new System.Windows.Forms.CheckBox();
            this.checkBox_BShadowEliminationLevel = new System.Windows.Forms.CheckBox();
            this.checkBox_RCouplingOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_RCoupledEnhancementModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GCouplingOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_GCoupledEnhancementModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_BCouplingOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_BCoupledEnhancementModeEn = new System.Windows.Forms.CheckBox();
            this.label_BlackScreenEnergySaving = new System.Windows.Forms.Label();
            this.label_HighGrayDataIndependentRefresh = new System.Windows.Forms.Label();
            this.comboBox_BlackScreenEnergySaving = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_HighGrayDataIndependentRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_BlackScreenEnergySavingEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_HighGrayDataIndependentRefresh = new System.Windows.Forms.CheckBox();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.numericUpDown_RefNum = new System.Windows.Forms.NumericUpDown();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.lb_MaxRefNums = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain2 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RGammaSmoothingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GGammaSmoothingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BGammaSmoothingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowGreyPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GLowGreyPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BLowGreyPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RShadowEliminationMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GShadowEliminationMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BShadowEliminationMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BShadowEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefNum)).BeginInit();
            this.panel_Normal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(687, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(672, 609);
            this.panel_Expert.TabIndex = 102;
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(672, 609);
            this.dataGridView_RegistorList.TabIndex = 286;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(437, 626);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 31);
            this.crystalButton_DefalutValue.TabIndex = 286;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(572, 626);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 285;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(20, 623);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 31);
            this.crystalButton_Advance.TabIndex = 284;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster2;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(4, 629);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(635, 149);
            this.uC_ChipCurrentGain1.TabIndex = 281;
            // 
            // labelR
            // 
            this.labelR.BackColor = System.Drawing.Color.Red;
            this.labelR.Location = new System.Drawing.Point(194, 9);
            this.labelR.Name = "labelR";
            this.labelR.Size = new System.Drawing.Size(29, 25);
            this.labelR.TabIndex = 562;
            this.labelR.Tag = "";
            this.labelR.Text = "R";
            this.labelR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            this.labelG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelG.BackColor = System.Drawing.Color.LimeGreen;
            this.labelG.Location = new System.Drawing.Point(342, 9);
            this.labelG.Name = "labelG";
            this.labelG.Size = new System.Drawing.Size(29, 25);
            this.labelG.TabIndex = 563;
            this.labelG.Tag = "";
            this.labelG.Text = "G";
            this.labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelB
            // 
            this.labelB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelB.Location = new System.Drawing.Point(505, 9);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(29, 25);
            this.labelB.TabIndex = 564;
            this.labelB.Tag = "";
            this.labelB.Text = "B";
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(10, 216);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(106, 17);
            this.label_ShadowEliminationTime.TabIndex = 565;
            this.label_ShadowEliminationTime.Text = "消影时间";
            this.label_ShadowEliminationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CouplingOptimization
            // 
            this.label_CouplingOptimization.AutoEllipsis = true;
            this.label_CouplingOptimization.Location = new System.Drawing.Point(10, 244);
            this.label_CouplingOptimization.Name = "label_CouplingOptimization";
            this.label_CouplingOptimization.Size = new System.Drawing.Size(106, 17);
            this.label_CouplingOptimization.TabIndex = 565;
            this.label_CouplingOptimization.Text = "耦合优化";
            this.label_CouplingOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CoupledEnhancementModeEn
            // 
            this.label_CoupledEnhancementModeEn.AutoEllipsis = true;
            this.label_CoupledEnhancementModeEn.Location = new System.Drawing.Point(10, 271);
            this.label_CoupledEnhancementModeEn.Name = "label_CoupledEnhancementModeEn";
            this.label_CoupledEnhancementModeEn.Size = new System.Drawing.Size(106, 17);
            this.label_CoupledEnhancementModeEn.TabIndex = 565;
            this.label_CoupledEnhancementModeEn.Text = "耦合增强模式";
            this.label_CoupledEnhancementModeEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CouplingOptimizationGrade
            // 
            this.label_CouplingOptimizationGrade.AutoEllipsis = true;
            this.label_CouplingOptimizationGrade.Location = new System.Drawing.Point(10, 298);
            this.label_CouplingOptimizationGrade.Name = "label_CouplingOptimizationGrade";
            this.label_CouplingOptimizationGrade.Size = new System.Drawing.Size(106, 17);
            this.label_CouplingOptimizationGrade.TabIndex = 565;
            this.label_CouplingOptimizationGrade.Text = "耦合优化等级";
            this.label_CouplingOptimizationGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CouplingCoefficient
            // 
            this.label_CouplingCoefficient.AutoEllipsis = true;
            this.label_CouplingCoefficient.Location = new System.Drawing.Point(10, 326);
            this.label_CouplingCoefficient.Name = "label_CouplingCoefficient";
            this.label_CouplingCoefficient.Size = new System.Drawing.Size(106, 17);
            this.label_CouplingCoefficient.TabIndex = 565;
            this.label_CouplingCoefficient.Text = "耦合优化系数";
            this.label_CouplingCoefficient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_RShadowEliminationTime
            // 
            this.numUD_RShadowEliminationTime.Location = new System.Drawing.Point(174, 214);
            this.numUD_RShadowEliminationTime.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_RShadowEliminationTime.Name = "numUD_RShadowEliminationTime";
            this.numUD_RShadowEliminationTime.Size = new System.Drawing.Size(67, 21);
            this.numUD_RShadowEliminationTime.TabIndex = 566;
            // 
            // numericUpDown_RCouplingOptimizationGrade
            // 
            this.numericUpDown_RCouplingOptimizationGrade.Location = new System.Drawing.Point(174, 296);
            this.numericUpDown_RCouplingOptimizationGrade.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationGrade.Name = "numericUpDown_RCouplingOptimizationGrade";
            this.numericUpDown_RCouplingOptimizationGrade.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_RCouplingOptimizationGrade.TabIndex = 566;
            // 
            // numericUpDown_RCouplingCoefficient
            // 
            this.numericUpDown_RCouplingCoefficient.DecimalPlaces = 1;
            this.numericUpDown_RCouplingCoefficient.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_RCouplingCoefficient.Location = new System.Drawing.Point(174, 324);
            this.numericUpDown_RCouplingCoefficient.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_RCouplingCoefficient.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_RCouplingCoefficient.Name = "numericUpDown_RCouplingCoefficient";
            this.numericUpDown_RCouplingCoefficient.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_RCouplingCoefficient.TabIndex = 566;
            this.numericUpDown_RCouplingCoefficient.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // numUD_GShadowEliminationTime
            // 
            this.numUD_GShadowEliminationTime.Location = new System.Drawing.Point(327, 214);
            this.numUD_GShadowEliminationTime.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_GShadowEliminationTime.Name = "numUD_GShadowEliminationTime";
            this.numUD_GShadowEliminationTime.Size = new System.Drawing.Size(67, 21);
            this.numUD_GShadowEliminationTime.TabIndex = 567;
            // 
            // numericUpDown_GCouplingOptimizationGrade
            // 
            this.numericUpDown_GCouplingOptimizationGrade.Location = new System.Drawing.Point(327, 296);
            this.numericUpDown_GCouplingOptimizationGrade.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationGrade.Name = "numericUpDown_GCouplingOptimizationGrade";
            this.numericUpDown_GCouplingOptimizationGrade.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_GCouplingOptimizationGrade.TabIndex = 567;
            // 
            // numericUpDown_GCouplingCoefficient
            // 
            this.numericUpDown_GCouplingCoefficient.DecimalPlaces = 1;
            this.numericUpDown_GCouplingCoefficient.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_GCouplingCoefficient.Location = new System.Drawing.Point(327, 324);
            this.numericUpDown_GCouplingCoefficient.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_GCouplingCoefficient.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_GCouplingCoefficient.Name = "numericUpDown_GCouplingCoefficient";
            this.numericUpDown_GCouplingCoefficient.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_GCouplingCoefficient.TabIndex = 567;
            this.numericUpDown_GCouplingCoefficient.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // numUD_BShadowEliminationTime
            // 
            this.numUD_BShadowEliminationTime.Location = new System.Drawing.Point(478, 214);
            this.numUD_BShadowEliminationTime.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_BShadowEliminationTime.Name = "numUD_BShadowEliminationTime";
            this.numUD_BShadowEliminationTime.Size = new System.Drawing.Size(67, 21);
            this.numUD_BShadowEliminationTime.TabIndex = 568;
            // 
            // numericUpDown_BCouplingOptimizationGrade
            // 
            this.numericUpDown_BCouplingOptimizationGrade.Location = new System.Drawing.Point(478, 296);
            this.numericUpDown_BCouplingOptimizationGrade.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationGrade.Name = "numericUpDown_BCouplingOptimizationGrade";
            this.numericUpDown_BCouplingOptimizationGrade.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_BCouplingOptimizationGrade.TabIndex = 568;
            // 
            // numericUpDown_BCouplingCoefficient
            // 
            this.numericUpDown_BCouplingCoefficient.DecimalPlaces = 1;
            this.numericUpDown_BCouplingCoefficient.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_BCouplingCoefficient.Location = new System.Drawing.Point(478, 324);
            this.numericUpDown_BCouplingCoefficient.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_BCouplingCoefficient.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_BCouplingCoefficient.Name = "numericUpDown_BCouplingCoefficient";
            this.numericUpDown_BCouplingCoefficient.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_BCouplingCoefficient.TabIndex = 568;
            this.numericUpDown_BCouplingCoefficient.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // lb_ShadowEliminationTime
            // 
            this.lb_ShadowEliminationTime.AutoSize = true;
            this.lb_ShadowEliminationTime.Location = new System.Drawing.Point(594, 216);
            this.lb_ShadowEliminationTime.Name = "lb_ShadowEliminationTime";
            this.lb_ShadowEliminationTime.Size = new System.Drawing.Size(53, 12);
            this.lb_ShadowEliminationTime.TabIndex = 569;
            this.lb_ShadowEliminationTime.Text = "（0~15）";
            // 
            // lb_CouplingOptimizationGrade
            // 
            this.lb_CouplingOptimizationGrade.AutoSize = true;
            this.lb_CouplingOptimizationGrade.Location = new System.Drawing.Point(594, 298);
            this.lb_CouplingOptimizationGrade.Name = "lb_CouplingOptimizationGrade";
            this.lb_CouplingOptimizationGrade.Size = new System.Drawing.Size(53, 12);
            this.lb_CouplingOptimizationGrade.TabIndex = 569;
            this.lb_CouplingOptimizationGrade.Text = "（0~31）";
            // 
            // lb_CouplingCoefficient
            // 
            this.lb_CouplingCoefficient.AutoSize = true;
            this.lb_CouplingCoefficient.Location = new System.Drawing.Point(594, 326);
            this.lb_CouplingCoefficient.Name = "lb_CouplingCoefficient";
            this.lb_CouplingCoefficient.Size = new System.Drawing.Size(59, 12);
            this.lb_CouplingCoefficient.TabIndex = 569;
            this.lb_CouplingCoefficient.Text = "（0.5~2）";
            // 
            // lb_KneeVoltage
            // 
            this.lb_KneeVoltage.Location = new System.Drawing.Point(10, 51);
            this.lb_KneeVoltage.Name = "lb_KneeVoltage";
            this.lb_KneeVoltage.Size = new System.Drawing.Size(106, 17);
            this.lb_KneeVoltage.TabIndex = 570;
            this.lb_KneeVoltage.Text = "输出拐点电压";
            this.lb_KneeVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lable_CurrentOutputRange
            // 
            this.lable_CurrentOutputRange.Location = new System.Drawing.Point(10, 78);
            this.lable_CurrentOutputRange.Name = "lable_CurrentOutputRange";
            this.lable_CurrentOutputRange.Size = new System.Drawing.Size(106, 17);
            this.lable_CurrentOutputRange.TabIndex = 574;
            this.lable_CurrentOutputRange.Text = "电流输出范围";
            this.lable_CurrentOutputRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lable_FirstLineCompsLevel
            // 
            this.lable_FirstLineCompsLevel.Location = new System.Drawing.Point(10, 133);
            this.lable_FirstLineCompsLevel.Name = "lable_FirstLineCompsLevel";
            this.lable_FirstLineCompsLevel.Size = new System.Drawing.Size(106, 17);
            this.lable_FirstLineCompsLevel.TabIndex = 578;
            this.lable_FirstLineCompsLevel.Text = "Gamma平滑";
            this.lable_FirstLineCompsLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_RGammaSmoothingLevel
            // 
            this.numUD_RGammaSmoothingLevel.Location = new System.Drawing.Point(174, 131);
            this.numUD_RGammaSmoothingLevel.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numUD_RGammaSmoothingLevel.Name = "numUD_RGammaSmoothingLevel";
            this.numUD_RGammaSmoothingLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_RGammaSmoothingLevel.TabIndex = 581;
            this.numUD_RGammaSmoothingLevel.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numUD_GGammaSmoothingLevel
            // 
            this.numUD_GGammaSmoothingLevel.Location = new System.Drawing.Point(327, 131);
            this.numUD_GGammaSmoothingLevel.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numUD_GGammaSmoothingLevel.Name = "numUD_GGammaSmoothingLevel";
            this.numUD_GGammaSmoothingLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_GGammaSmoothingLevel.TabIndex = 580;
            this.numUD_GGammaSmoothingLevel.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numUD_BGammaSmoothingLevel
            // 
            this.numUD_BGammaSmoothingLevel.Location = new System.Drawing.Point(478, 131);
            this.numUD_BGammaSmoothingLevel.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numUD_BGammaSmoothingLevel.Name = "numUD_BGammaSmoothingLevel";
            this.numUD_BGammaSmoothingLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_BGammaSmoothingLevel.TabIndex = 579;
            this.numUD_BGammaSmoothingLevel.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // lable_LowGreyPittingOptimization
            // 
            this.lable_LowGreyPittingOptimization.Location = new System.Drawing.Point(10, 103);
            this.lable_LowGreyPittingOptimization.Name = "lable_LowGreyPittingOptimization";
            this.lable_LowGreyPittingOptimization.Size = new System.Drawing.Size(106, 17);
            this.lable_LowGreyPittingOptimization.TabIndex = 582;
            this.lable_LowGreyPittingOptimization.Text = "低灰麻点优化";
            this.lable_LowGreyPittingOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_RLowGreyPittingOptimization
            // 
            this.numUD_RLowGreyPittingOptimization.Location = new System.Drawing.Point(174, 101);
            this.numUD_RLowGreyPittingOptimization.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_RLowGreyPittingOptimization.Name = "numUD_RLowGreyPittingOptimization";
            this.numUD_RLowGreyPittingOptimization.Size = new System.Drawing.Size(67, 21);
            this.numUD_RLowGreyPittingOptimization.TabIndex = 583;
            this.numUD_RLowGreyPittingOptimization.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numUD_GLowGreyPittingOptimization
            // 
            this.numUD_GLowGreyPittingOptimization.Location = new System.Drawing.Point(327, 101);
            this.numUD_GLowGreyPittingOptimization.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_GLowGreyPittingOptimization.Name = "numUD_GLowGreyPittingOptimization";
            this.numUD_GLowGreyPittingOptimization.Size = new System.Drawing.Size(67, 21);
            this.numUD_GLowGreyPittingOptimization.TabIndex = 584;
            this.numUD_GLowGreyPittingOptimization.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numUD_BLowGreyPittingOptimization
            // 
            this.numUD_BLowGreyPittingOptimization.Location = new System.Drawing.Point(478, 101);
            this.numUD_BLowGreyPittingOptimization.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_BLowGreyPittingOptimization.Name = "numUD_BLowGreyPittingOptimization";
            this.numUD_BLowGreyPittingOptimization.Size = new System.Drawing.Size(67, 21);
            this.numUD_BLowGreyPittingOptimization.TabIndex = 585;
            this.numUD_BLowGreyPittingOptimization.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // lable_ShadowEliminationMoment
            // 
            this.lable_ShadowEliminationMoment.Location = new System.Drawing.Point(10, 188);
            this.lable_ShadowEliminationMoment.Name = "lable_ShadowEliminationMoment";
            this.lable_ShadowEliminationMoment.Size = new System.Drawing.Size(106, 17);
            this.lable_ShadowEliminationMoment.TabIndex = 586;
            this.lable_ShadowEliminationMoment.Text = "消影时刻";
            this.lable_ShadowEliminationMoment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_RShadowEliminationMoment
            // 
            this.numUD_RShadowEliminationMoment.Location = new System.Drawing.Point(174, 186);
            this.numUD_RShadowEliminationMoment.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_RShadowEliminationMoment.Name = "numUD_RShadowEliminationMoment";
            this.numUD_RShadowEliminationMoment.Size = new System.Drawing.Size(67, 21);
            this.numUD_RShadowEliminationMoment.TabIndex = 589;
            this.numUD_RShadowEliminationMoment.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numUD_GShadowEliminationMoment
            // 
            this.numUD_GShadowEliminationMoment.Location = new System.Drawing.Point(327, 186);
            this.numUD_GShadowEliminationMoment.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_GShadowEliminationMoment.Name = "numUD_GShadowEliminationMoment";
            this.numUD_GShadowEliminationMoment.Size = new System.Drawing.Size(67, 21);
            this.numUD_GShadowEliminationMoment.TabIndex = 588;
            this.numUD_GShadowEliminationMoment.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numUD_BShadowEliminationMoment
            // 
            this.numUD_BShadowEliminationMoment.Location = new System.Drawing.Point(478, 186);
            this.numUD_BShadowEliminationMoment.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_BShadowEliminationMoment.Name = "numUD_BShadowEliminationMoment";
            this.numUD_BShadowEliminationMoment.Size = new System.Drawing.Size(67, 21);
            this.numUD_BShadowEliminationMoment.TabIndex = 587;
            this.numUD_BShadowEliminationMoment.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(10, 162);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(128, 17);
            this.label_ShadowEliminationLevel1.TabIndex = 590;
            this.label_ShadowEliminationLevel1.Text = "消影等级";
            this.label_ShadowEliminationLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_RShadowEliminationLevel
            // 
            this.numUD_RShadowEliminationLevel.Location = new System.Drawing.Point(174, 160);
            this.numUD_RShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_RShadowEliminationLevel.Name = "numUD_RShadowEliminationLevel";
            this.numUD_RShadowEliminationLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_RShadowEliminationLevel.TabIndex = 591;
            this.numUD_RShadowEliminationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numUD_GShadowEliminationLevel
            // 
            this.numUD_GShadowEliminationLevel.Location = new System.Drawing.Point(327, 160);
            this.numUD_GShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_GShadowEliminationLevel.Name = "numUD_GShadowEliminationLevel";
            this.numUD_GShadowEliminationLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_GShadowEliminationLevel.TabIndex = 592;
            this.numUD_GShadowEliminationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numUD_BShadowEliminationLevel
            // 
            this.numUD_BShadowEliminationLevel.Location = new System.Drawing.Point(478, 160);
            this.numUD_BShadowEliminationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_BShadowEliminationLevel.Name = "numUD_BShadowEliminationLevel";
            this.numUD_BShadowEliminationLevel.Size = new System.Drawing.Size(67, 21);
            this.numUD_BShadowEliminationLevel.TabIndex = 593;
            this.numUD_BShadowEliminationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lb_LowGrayDisplayEnhance
            // 
            this.lb_LowGrayDisplayEnhance.Location = new System.Drawing.Point(10, 354);
            this.lb_LowGrayDisplayEnhance.Name = "lb_LowGrayDisplayEnhance";
            this.lb_LowGrayDisplayEnhance.Size = new System.Drawing.Size(106, 17);
            this.lb_LowGrayDisplayEnhance.TabIndex = 595;
            this.lb_LowGrayDisplayEnhance.Text = "低灰显示效果增强";
            this.lb_LowGrayDisplayEnhance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_LowGrayDisplayEnhance
            // 
            this.checkBox_LowGrayDisplayEnhance.AutoEllipsis = true;
            this.checkBox_LowGrayDisplayEnhance.Location = new System.Drawing.Point(174, 353);
            this.checkBox_LowGrayDisplayEnhance.Name = "checkBox_LowGrayDisplayEnhance";
            this.checkBox_LowGrayDisplayEnhance.Size = new System.Drawing.Size(49, 18);
            this.checkBox_LowGrayDisplayEnhance.TabIndex = 596;
            this.checkBox_LowGrayDisplayEnhance.UseVisualStyleBackColor = true;
            // 
            // lb_LowGreyPittingOptimization
            // 
            this.lb_LowGreyPittingOptimization.AutoSize = true;
            this.lb_LowGreyPittingOptimization.Location = new System.Drawing.Point(594, 105);
            this.lb_LowGreyPittingOptimization.Name = "lb_LowGreyPittingOptimization";
            this.lb_LowGreyPittingOptimization.Size = new System.Drawing.Size(47, 12);
            this.lb_LowGreyPittingOptimization.TabIndex = 599;
            this.lb_LowGreyPittingOptimization.Text = "（0~3）";
            // 
            // lb_GammaSmoothingLevel
            // 
            this.lb_GammaSmoothingLevel.AutoSize = true;
            this.lb_GammaSmoothingLevel.Location = new System.Drawing.Point(594, 135);
            this.lb_GammaSmoothingLevel.Name = "lb_GammaSmoothingLevel";
            this.lb_GammaSmoothingLevel.Size = new System.Drawing.Size(53, 12);
            this.lb_GammaSmoothingLevel.TabIndex = 600;
            this.lb_GammaSmoothingLevel.Text = "（0~32）";
            // 
            // lb_ShadowEliminationLevel
            // 
            this.lb_ShadowEliminationLevel.AutoSize = true;
            this.lb_ShadowEliminationLevel.Location = new System.Drawing.Point(594, 164);
            this.lb_ShadowEliminationLevel.Name = "lb_ShadowEliminationLevel";
            this.lb_ShadowEliminationLevel.Size = new System.Drawing.Size(53, 12);
            this.lb_ShadowEliminationLevel.TabIndex = 601;
            this.lb_ShadowEliminationLevel.Text = "（0~31）";
            // 
            // lb_ShadowEliminationMoment
            // 
            this.lb_ShadowEliminationMoment.AutoSize = true;
            this.lb_ShadowEliminationMoment.Location = new System.Drawing.Point(594, 188);
            this.lb_ShadowEliminationMoment.Name = "lb_ShadowEliminationMoment";
            this.lb_ShadowEliminationMoment.Size = new System.Drawing.Size(53, 12);
            this.lb_ShadowEliminationMoment.TabIndex = 603;
            this.lb_ShadowEliminationMoment.Text = "（0~15）";
            // 
            // cb_RKneeVoltage
            // 
            this.cb_RKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_RKneeVoltage.FormattingEnabled = true;
            this.cb_RKneeVoltage.Location = new System.Drawing.Point(174, 48);
            this.cb_RKneeVoltage.Name = "cb_RKneeVoltage";
            this.cb_RKneeVoltage.Size = new System.Drawing.Size(82, 20);
            this.cb_RKneeVoltage.TabIndex = 604;
            this.cb_RKneeVoltage.SelectedIndexChanged += new System.EventHandler(this.cb_RKneeVoltage_SelectedIndexChanged);
            // 
            // cb_BKneeVoltage
            // 
            this.cb_BKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BKneeVoltage.FormattingEnabled = true;
            this.cb_BKneeVoltage.Location = new System.Drawing.Point(478, 48);
            this.cb_BKneeVoltage.Name = "cb_BKneeVoltage";
            this.cb_BKneeVoltage.Size = new System.Drawing.Size(82, 20);
            this.cb_BKneeVoltage.TabIndex = 606;
            this.cb_BKneeVoltage.SelectedIndexChanged += new System.EventHandler(this.cb_BKneeVoltage_SelectedIndexChanged);
            // 
            // cb_GKneeVoltage
            // 
            this.cb_GKneeVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_GKneeVoltage.FormattingEnabled = true;
            this.cb_GKneeVoltage.Location = new System.Drawing.Point(327, 48);
            this.cb_GKneeVoltage.Name = "cb_GKneeVoltage";
            this.cb_GKneeVoltage.Size = new System.Drawing.Size(82, 20);
            this.cb_GKneeVoltage.TabIndex = 605;
            this.cb_GKneeVoltage.SelectedIndexChanged += new System.EventHandler(this.cb_GKneeVoltage_SelectedIndexChanged);
            // 
            // TB_RCurOutputRange
            // 
            this.TB_RCurOutputRange.Enabled = false;
            this.TB_RCurOutputRange.Location = new System.Drawing.Point(174, 74);
            this.TB_RCurOutputRange.Name = "TB_RCurOutputRange";
            this.TB_RCurOutputRange.Size = new System.Drawing.Size(82, 21);
            this.TB_RCurOutputRange.TabIndex = 607;
            // 
            // TB_GCurOutputRange
            // 
            this.TB_GCurOutputRange.Enabled = false;
            this.TB_GCurOutputRange.Location = new System.Drawing.Point(327, 76);
            this.TB_GCurOutputRange.Name = "TB_GCurOutputRange";
            this.TB_GCurOutputRange.Size = new System.Drawing.Size(82, 21);
            this.TB_GCurOutputRange.TabIndex = 608;
            // 
            // TB_BCurOutputRange
            // 
            this.TB_BCurOutputRange.Enabled = false;
            this.TB_BCurOutputRange.Location = new System.Drawing.Point(478, 74);
            this.TB_BCurOutputRange.Name = "TB_BCurOutputRange";
            this.TB_BCurOutputRange.Size = new System.Drawing.Size(82, 21);
            this.TB_BCurOutputRange.TabIndex = 609;
            // 
            // checkBox_RGammaSmLevelEnable
            // 
            this.checkBox_RGammaSmLevelEnable.AutoEllipsis = true;
            this.checkBox_RGammaSmLevelEnable.Location = new System.Drawing.Point(247, 132);
            this.checkBox_RGammaSmLevelEnable.Name = "checkBox_RGammaSmLevelEnable";
            this.checkBox_RGammaSmLevelEnable.Size = new System.Drawing.Size(41, 18);
            this.checkBox_RGammaSmLevelEnable.TabIndex = 610;
            this.checkBox_RGammaSmLevelEnable.UseVisualStyleBackColor = true;
            this.checkBox_RGammaSmLevelEnable.Visible = false;
            // 
            // checkBox_GGammaSmLevelEnable
            // 
            this.checkBox_GGammaSmLevelEnable.AutoEllipsis = true;
            this.checkBox_GGammaSmLevelEnable.Location = new System.Drawing.Point(398, 132);
            this.checkBox_GGammaSmLevelEnable.Name = "checkBox_GGammaSmLevelEnable";
            this.checkBox_GGammaSmLevelEnable.Size = new System.Drawing.Size(40, 18);
            this.checkBox_GGammaSmLevelEnable.TabIndex = 611;
            this.checkBox_GGammaSmLevelEnable.UseVisualStyleBackColor = true;
            this.checkBox_GGammaSmLevelEnable.Visible = false;
            // 
            // checkBox_BGammaSmLevelEnable
            // 
            this.checkBox_BGammaSmLevelEnable.AutoEllipsis = true;
            this.checkBox_BGammaSmLevelEnable.Location = new System.Drawing.Point(549, 132);
            this.checkBox_BGammaSmLevelEnable.Name = "checkBox_BGammaSmLevelEnable";
            this.checkBox_BGammaSmLevelEnable.Size = new System.Drawing.Size(34, 18);
            this.checkBox_BGammaSmLevelEnable.TabIndex = 612;
            this.checkBox_BGammaSmLevelEnable.UseVisualStyleBackColor = true;
            this.checkBox_BGammaSmLevelEnable.Visible = false;
            // 
            // checkBox_RShadowEliminationLevel
            // 
            this.checkBox_RShadowEliminationLevel.AutoEllipsis = true;
            this.checkBox_RShadowEliminationLevel.Location = new System.Drawing.Point(247, 161);
            this.checkBox_RShadowEliminationLevel.Name = "checkBox_RShadowEliminationLevel";
            this.checkBox_RShadowEliminationLevel.Size = new System.Drawing.Size(41, 18);
            this.checkBox_RShadowEliminationLevel.TabIndex = 613;
            this.checkBox_RShadowEliminationLevel.UseVisualStyleBackColor = true;
            // 
            // checkBox_GShadowEliminationLevel
            // 
            this.checkBox_GShadowEliminationLevel.AutoEllipsis = true;
            this.checkBox_GShadowEliminationLevel.Location = new System.Drawing.Point(398, 161);
            this.checkBox_GShadowEliminationLevel.Name = "checkBox_GShadowEliminationLevel";
            this.checkBox_GShadowEliminationLevel.Size = new System.Drawing.Size(40, 18);
            this.checkBox_GShadowEliminationLevel.TabIndex = 614;
            this.checkBox_GShadowEliminationLevel.UseVisualStyleBackColor = true;
            // 
            // checkBox_BShadowEliminationLevel
            // 
            this.checkBox_BShadowEliminationLevel.AutoEllipsis = true;
            this.checkBox_BShadowEliminationLevel.Location = new System.Drawing.Point(549, 161);
            this.checkBox_BShadowEliminationLevel.Name = "checkBox_BShadowEliminationLevel";
            this.checkBox_BShadowEliminationLevel.Size = new System.Drawing.Size(34, 18);
            this.checkBox_BShadowEliminationLevel.TabIndex = 615;
            this.checkBox_BShadowEliminationLevel.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCouplingOptimization
            // 
            this.checkBox_RCouplingOptimization.AutoEllipsis = true;
            this.checkBox_RCouplingOptimization.Location = new System.Drawing.Point(174, 244);
            this.checkBox_RCouplingOptimization.Name = "checkBox_RCouplingOptimization";
            this.checkBox_RCouplingOptimization.Size = new System.Drawing.Size(41, 18);
            this.checkBox_RCouplingOptimization.TabIndex = 616;
            this.checkBox_RCouplingOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCoupledEnhancementModeEn
            // 
            this.checkBox_RCoupledEnhancementModeEn.AutoEllipsis = true;
            this.checkBox_RCoupledEnhancementModeEn.Location = new System.Drawing.Point(174, 271);
            this.checkBox_RCoupledEnhancementModeEn.Name = "checkBox_RCoupledEnhancementModeEn";
            this.checkBox_RCoupledEnhancementModeEn.Size = new System.Drawing.Size(41, 18);
            this.checkBox_RCoupledEnhancementModeEn.TabIndex = 616;
            this.checkBox_RCoupledEnhancementModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCouplingOptimization
            // 
            this.checkBox_GCouplingOptimization.AutoEllipsis = true;
            this.checkBox_GCouplingOptimization.Location = new System.Drawing.Point(325, 244);
            this.checkBox_GCouplingOptimization.Name = "checkBox_GCouplingOptimization";
            this.checkBox_GCouplingOptimization.Size = new System.Drawing.Size(40, 18);
            this.checkBox_GCouplingOptimization.TabIndex = 617;
            this.checkBox_GCouplingOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCoupledEnhancementModeEn
            // 
            this.checkBox_GCoupledEnhancementModeEn.AutoEllipsis = true;
            this.checkBox_GCoupledEnhancementModeEn.Location = new System.Drawing.Point(325, 271);
            this.checkBox_GCoupledEnhancementModeEn.Name = "checkBox_GCoupledEnhancementModeEn";
            this.checkBox_GCoupledEnhancementModeEn.Size = new System.Drawing.Size(40, 18);
            this.checkBox_GCoupledEnhancementModeEn.TabIndex = 617;
            this.checkBox_GCoupledEnhancementModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_BCouplingOptimization
            // 
            this.checkBox_BCouplingOptimization.AutoEllipsis = true;
            this.checkBox_BCouplingOptimization.Location = new System.Drawing.Point(476, 244);
            this.checkBox_BCouplingOptimization.Name = "checkBox_BCouplingOptimization";
            this.checkBox_BCouplingOptimization.Size = new System.Drawing.Size(34, 18);
            this.checkBox_BCouplingOptimization.TabIndex = 618;
            this.checkBox_BCouplingOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_BCoupledEnhancementModeEn
            // 
            this.checkBox_BCoupledEnhancementModeEn.AutoEllipsis = true;
            this.checkBox_BCoupledEnhancementModeEn.Location = new System.Drawing.Point(476, 271);
            this.checkBox_BCoupledEnhancementModeEn.Name = "checkBox_BCoupledEnhancementModeEn";
            this.checkBox_BCoupledEnhancementModeEn.Size = new System.Drawing.Size(34, 18);
            this.checkBox_BCoupledEnhancementModeEn.TabIndex = 618;
            this.checkBox_BCoupledEnhancementModeEn.UseVisualStyleBackColor = true;
            // 
            // label_BlackScreenEnergySaving
            // 
            this.label_BlackScreenEnergySaving.Location = new System.Drawing.Point(10, 378);
            this.label_BlackScreenEnergySaving.Name = "label_BlackScreenEnergySaving";
            this.label_BlackScreenEnergySaving.Size = new System.Drawing.Size(106, 19);
            this.label_BlackScreenEnergySaving.TabIndex = 619;
            this.label_BlackScreenEnergySaving.Text = "黑屏节能模式：";
            this.label_BlackScreenEnergySaving.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HighGrayDataIndependentRefresh
            // 
            this.label_HighGrayDataIndependentRefresh.Location = new System.Drawing.Point(10, 406);
            this.label_HighGrayDataIndependentRefresh.Name = "label_HighGrayDataIndependentRefresh";
            this.label_HighGrayDataIndependentRefresh.Size = new System.Drawing.Size(106, 19);
            this.label_HighGrayDataIndependentRefresh.TabIndex = 619;
            this.label_HighGrayDataIndependentRefresh.Text = "高灰数据独立刷新";
            this.label_HighGrayDataIndependentRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BlackScreenEnergySaving
            // 
            this.comboBox_BlackScreenEnergySaving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySaving.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySaving.Location = new System.Drawing.Point(213, 375);
            this.comboBox_BlackScreenEnergySaving.Name = "comboBox_BlackScreenEnergySaving";
            this.comboBox_BlackScreenEnergySaving.Size = new System.Drawing.Size(75, 20);
            this.comboBox_BlackScreenEnergySaving.TabIndex = 620;
            // 
            // comboBox_HighGrayDataIndependentRefresh
            // 
            this.comboBox_HighGrayDataIndependentRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_HighGrayDataIndependentRefresh.FormattingEnabled = true;
            this.comboBox_HighGrayDataIndependentRefresh.Location = new System.Drawing.Point(213, 403);
            this.comboBox_HighGrayDataIndependentRefresh.Name = "comboBox_HighGrayDataIndependentRefresh";
            this.comboBox_HighGrayDataIndependentRefresh.Size = new System.Drawing.Size(75, 20);
            this.comboBox_HighGrayDataIndependentRefresh.TabIndex = 620;
            this.comboBox_HighGrayDataIndependentRefresh.SelectedIndexChanged += new System.EventHandler(this.comboBox_HighGrayDataIndependentRefresh_SelectedIndexChanged);
            // 
            // checkBox_BlackScreenEnergySavingEnable
            // 
            this.checkBox_BlackScreenEnergySavingEnable.AutoEllipsis = true;
            this.checkBox_BlackScreenEnergySavingEnable.Location = new System.Drawing.Point(174, 377);
            this.checkBox_BlackScreenEnergySavingEnable.Name = "checkBox_BlackScreenEnergySavingEnable";
            this.checkBox_BlackScreenEnergySavingEnable.Size = new System.Drawing.Size(33, 18);
            this.checkBox_BlackScreenEnergySavingEnable.TabIndex = 621;
            this.checkBox_BlackScreenEnergySavingEnable.UseVisualStyleBackColor = true;
            this.checkBox_BlackScreenEnergySavingEnable.CheckedChanged += new System.EventHandler(this.checkBox_BlackScreenEnergySavingEnable_CheckedChanged);
            this.checkBox_BlackScreenEnergySavingEnable.Click += new System.EventHandler(this.checkBox_BlackScreenEnergySavingEnable_Click);
            // 
            // checkBox_HighGrayDataIndependentRefresh
            // 
            this.checkBox_HighGrayDataIndependentRefresh.AutoEllipsis = true;
            this.checkBox_HighGrayDataIndependentRefresh.Location = new System.Drawing.Point(174, 405);
            this.checkBox_HighGrayDataIndependentRefresh.Name = "checkBox_HighGrayDataIndependentRefresh";
            this.checkBox_HighGrayDataIndependentRefresh.Size = new System.Drawing.Size(33, 18);
            this.checkBox_HighGrayDataIndependentRefresh.TabIndex = 621;
            this.checkBox_HighGrayDataIndependentRefresh.UseVisualStyleBackColor = true;
            this.checkBox_HighGrayDataIndependentRefresh.CheckedChanged += new System.EventHandler(this.checkBox_HighGrayDataIndependentRefresh_CheckedChanged);
            this.checkBox_HighGrayDataIndependentRefresh.Click += new System.EventHandler(this.checkBox_HighGrayDataIndependentRefresh_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(12, 440);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(126, 25);
            this.checkBox_SetConfig.TabIndex = 622;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_EnableToRemoveBadPoints_Click);
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 5;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(174, 438);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_SetConfig.TabIndex = 623;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_GetRidOfTheBadPoints_Click);
            // 
            // numericUpDown_RefNum
            // 
            this.numericUpDown_RefNum.Location = new System.Drawing.Point(304, 402);
            this.numericUpDown_RefNum.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_RefNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RefNum.Name = "numericUpDown_RefNum";
            this.numericUpDown_RefNum.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_RefNum.TabIndex = 624;
            this.numericUpDown_RefNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.lb_MaxRefNums);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain2);
            this.panel_Normal.Controls.Add(this.numericUpDown_RefNum);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_HighGrayDataIndependentRefresh);
            this.panel_Normal.Controls.Add(this.checkBox_BlackScreenEnergySavingEnable);
            this.panel_Normal.Controls.Add(this.comboBox_HighGrayDataIndependentRefresh);
            this.panel_Normal.Controls.Add(this.comboBox_BlackScreenEnergySaving);
            this.panel_Normal.Controls.Add(this.label_HighGrayDataIndependentRefresh);
            this.panel_Normal.Controls.Add(this.label_BlackScreenEnergySaving);
            this.panel_Normal.Controls.Add(this.checkBox_BCoupledEnhancementModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_BCouplingOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_GCoupledEnhancementModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_GCouplingOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_RCoupledEnhancementModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_RCouplingOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_BShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.checkBox_GShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.checkBox_RShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.checkBox_BGammaSmLevelEnable);
            this.panel_Normal.Controls.Add(this.checkBox_GGammaSmLevelEnable);
            this.panel_Normal.Controls.Add(this.checkBox_RGammaSmLevelEnable);
            this.panel_Normal.Controls.Add(this.TB_BCurOutputRange);
            this.panel_Normal.Controls.Add(this.TB_GCurOutputRange);
            this.panel_Normal.Controls.Add(this.TB_RCurOutputRange);
            this.panel_Normal.Controls.Add(this.cb_GKneeVoltage);
            this.panel_Normal.Controls.Add(this.cb_BKneeVoltage);
            this.panel_Normal.Controls.Add(this.cb_RKneeVoltage);
            this.panel_Normal.Controls.Add(this.lb_ShadowEliminationMoment);
            this.panel_Normal.Controls.Add(this.lb_ShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.lb_GammaSmoothingLevel);
            this.panel_Normal.Controls.Add(this.lb_LowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_LowGrayDisplayEnhance);
            this.panel_Normal.Controls.Add(this.lb_LowGrayDisplayEnhance);
            this.panel_Normal.Controls.Add(this.numUD_BShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.numUD_GShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.numUD_RShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Normal.Controls.Add(this.numUD_BShadowEliminationMoment);
            this.panel_Normal.Controls.Add(this.numUD_GShadowEliminationMoment);
            this.panel_Normal.Controls.Add(this.numUD_RShadowEliminationMoment);
            this.panel_Normal.Controls.Add(this.lable_ShadowEliminationMoment);
            this.panel_Normal.Controls.Add(this.numUD_BLowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.numUD_GLowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.numUD_RLowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.lable_LowGreyPittingOptimization);
            this.panel_Normal.Controls.Add(this.numUD_BGammaSmoothingLevel);
            this.panel_Normal.Controls.Add(this.numUD_GGammaSmoothingLevel);
            this.panel_Normal.Controls.Add(this.numUD_RGammaSmoothingLevel);
            this.panel_Normal.Controls.Add(this.lable_FirstLineCompsLevel);
            this.panel_Normal.Controls.Add(this.lable_CurrentOutputRange);
            this.panel_Normal.Controls.Add(this.lb_KneeVoltage);
            this.panel_Normal.Controls.Add(this.lb_CouplingCoefficient);
            this.panel_Normal.Controls.Add(this.lb_CouplingOptimizationGrade);
            this.panel_Normal.Controls.Add(this.lb_ShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingCoefficient);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingOptimizationGrade);
            this.panel_Normal.Controls.Add(this.numUD_BShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingCoefficient);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingOptimizationGrade);
            this.panel_Normal.Controls.Add(this.numUD_GShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingCoefficient);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingOptimizationGrade);
            this.panel_Normal.Controls.Add(this.numUD_RShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.label_CouplingCoefficient);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationGrade);
            this.panel_Normal.Controls.Add(this.label_CoupledEnhancementModeEn);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimization);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Location = new System.Drawing.Point(6, 8);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(672, 609);
            this.panel_Normal.TabIndex = 101;
            // 
            // lb_MaxRefNums
            // 
            this.lb_MaxRefNums.AutoSize = true;
            this.lb_MaxRefNums.Location = new System.Drawing.Point(379, 409);
            this.lb_MaxRefNums.Name = "lb_MaxRefNums";
            this.lb_MaxRefNums.Size = new System.Drawing.Size(59, 12);
            this.lb_MaxRefNums.TabIndex = 626;
            this.lb_MaxRefNums.Text = "（<=128）";
            // 
            // uC_ChipCurrentGain2
            // 
            this.uC_ChipCurrentGain2.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain2.LanguageFileName = "";
            this.uC_ChipCurrentGain2.LanguageTable = null;
            this.uC_ChipCurrentGain2.Location = new System.Drawing.Point(4, 471);
            this.uC_ChipCurrentGain2.Name = "uC_ChipCurrentGain2";
            this.uC_ChipCurrentGain2.ProxyLangName = "";
            this.uC_ChipCurrentGain2.Size = new System.Drawing.Size(641, 149);
            this.uC_ChipCurrentGain2.TabIndex = 625;
            // 
            // UC_DP3264Extend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_DP3264Extend";
            this.Size = new System.Drawing.Size(1369, 663);
            this.Load += new System.EventHandler(this.UC_DP3264Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RGammaSmoothingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GGammaSmoothingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BGammaSmoothingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RLowGreyPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GLowGreyPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BLowGreyPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RShadowEliminationMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GShadowEliminationMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BShadowEliminationMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_RShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_GShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BShadowEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefNum)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds only the register grid. The designer places it to the right of panel_Normal, and
        /// Load moves it over that panel.
        /// </summary>
        private System.Windows.Forms.Panel panel_Expert;
        /// <summary>
        /// Rows are built by InitRegistorList. The designer turns off adding and deleting rows,
        /// which keeps RowCount at REG_LENGTH, and CellEndEdit checks every edit.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        /// <summary>
        /// Resets the property to chip defaults after the user confirms.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        /// <summary>
        /// Sends the current settings through SendRegData.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_Send;
        /// <summary>
        /// Toggles between the views; UpDataMode sets its text to name the other mode.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_Advance;
        /// <summary>
        /// Main gain control. Its y position of 629 lies below the 609-pixel height of the
        /// auto-scrolling panel_Normal, so it is reached by scrolling.
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label labelR;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.Label label_CouplingOptimization;
        private System.Windows.Forms.Label label_CoupledEnhancementModeEn;
        private System.Windows.Forms.Label label_CouplingOptimizationGrade;
        private System.Windows.Forms.Label label_CouplingCoefficient;
        /// <summary>
        /// Shadow-elimination time for each channel, 0..15 by the designer limits, stored as a
        /// byte.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numUD_RShadowEliminationTime;
        /// <summary>
        /// Coupling optimization grade for each channel, 0..31, stored as a byte.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationGrade;
        /// <summary>
        /// Coupling coefficient boxes with one decimal place, step 0.1 and range 0.5..2. The
        /// coupling methods convert them to and from the stored byte.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingCoefficient;
        private System.Windows.Forms.NumericUpDown numUD_GShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingCoefficient;
        private System.Windows.Forms.NumericUpDown numUD_BShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingCoefficient;
        private System.Windows.Forms.Label lb_ShadowEliminationTime;
        private System.Windows.Forms.Label lb_CouplingOptimizationGrade;
        private System.Windows.Forms.Label lb_CouplingCoefficient;
        private System.Windows.Forms.Label lb_KneeVoltage;
        private System.Windows.Forms.Label lable_CurrentOutputRange;
        private System.Windows.Forms.Label lable_FirstLineCompsLevel;
        /// <summary>
        /// Gamma smoothing levels 0..32 with designer defaults 8, 10 and 16 for R, G and B;
        /// SetGammaSmoothingRegValue encodes them for storage.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numUD_RGammaSmoothingLevel;
        private System.Windows.Forms.NumericUpDown numUD_GGammaSmoothingLevel;
        private System.Windows.Forms.NumericUpDown numUD_BGammaSmoothingLevel;
        private System.Windows.Forms.Label lable_LowGreyPittingOptimization;
        /// <summary>
        /// Low-grey optimization values, 0..3, stored as a byte.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numUD_RLowGreyPittingOptimization;
        private System.Windows.Forms.NumericUpDown numUD_GLowGreyPittingOptimization;
        private System.Windows.Forms.NumericUpDown numUD_BLowGreyPittingOptimization;
        private System.Windows.Forms.Label lable_ShadowEliminationMoment;
        /// <summary>
        /// Shadow-elimination moment for each channel, 0..15.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numUD_RShadowEliminationMoment;
        private System.Windows.Forms.NumericUpDown numUD_GShadowEliminationMoment;
        private System.Windows.Forms.NumericUpDown numUD_BShadowEliminationMoment;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        /// <summary>
        /// Shadow-elimination level, 0..31. Its enable checkbox is stored separately, in
        /// ShadowEliminationLevelEnable.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numUD_RShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numUD_GShadowEliminationLevel;
        private System.Windows.Forms.NumericUpDown numUD_BShadowEliminationLevel;
        private System.Windows.Forms.Label lb_LowGrayDisplayEnhance;
        /// <summary>
        /// Stored directly as LowGrayDisplayEnhance.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_LowGrayDisplayEnhance;
        private System.Windows.Forms.Label lb_LowGreyPittingOptimization;
        private System.Windows.Forms.Label lb_GammaSmoothingLevel;
        private System.Windows.Forms.Label lb_ShadowEliminationLevel;
        private System.Windows.Forms.Label lb_ShadowEliminationMoment;
        /// <summary>
        /// The knee-voltage combos use DropDownList, so only the five listed grades can be chosen.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip cb_RKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip cb_BKneeVoltage;
        private Nova.Control.ComboBoxWithTooltip cb_GKneeVoltage;
        /// <summary>
        /// Disabled boxes that only show the range text returned by GetCurOutputRange.
        /// </summary>
        private System.Windows.Forms.TextBox TB_RCurOutputRange;
        private System.Windows.Forms.TextBox TB_GCurOutputRange;
        private System.Windows.Forms.TextBox TB_BCurOutputRange;
        private System.Windows.Forms.CheckBox checkBox_RGammaSmLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_GGammaSmLevelEnable;
        private System.Windows.Forms.CheckBox checkBox_BGammaSmLevelEnable;
        /// <summary>
        /// Per-channel enable flags for the shadow-elimination level.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_RShadowEliminationLevel;
        private System.Windows.Forms.CheckBox checkBox_GShadowEliminationLevel;
        private System.Windows.Forms.CheckBox checkBox_BShadowEliminationLevel;
        /// <summary>
        /// Per-channel enable flags for coupling optimization and for its enhancement mode.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_RCouplingOptimization;
        private System.Windows.Forms.CheckBox checkBox_RCoupledEnhancementModeEn;
        private System.Windows.Forms.CheckBox checkBox_GCouplingOptimization;
        private System.Windows.Forms.CheckBox checkBox_GCoupledEnhancementModeEn;
        private System.Windows.Forms.CheckBox checkBox_BCouplingOptimization;
        private System.Windows.Forms.CheckBox checkBox_BCoupledEnhancementModeEn;
        private System.Windows.Forms.Label label_BlackScreenEnergySaving;
        private System.Windows.Forms.Label label_HighGrayDataIndependentRefresh;
        /// <summary>
        /// Black-screen energy-saving mode, visible only while its checkbox is checked.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_BlackScreenEnergySaving;
        /// <summary>
        /// High-gray refresh mode; its SelectedIndexChanged shows or hides the refresh-count box.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_HighGrayDataIndependentRefresh;
        private System.Windows.Forms.CheckBox checkBox_BlackScreenEnergySavingEnable;
        private System.Windows.Forms.CheckBox checkBox_HighGrayDataIndependentRefresh;
        /// <summary>
        /// Its Click event, not CheckedChanged, runs checkBox_EnableToRemoveBadPoints_Click, so
        /// setting Checked from UpdateOrdinaryUI sends nothing.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        /// <summary>
        /// Its Click event runs crystalButton_GetRidOfTheBadPoints_Click, which starts the removal
        /// chain.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        /// <summary>
        /// Refresh count. UpdateOrdinaryUI replaces the designer maximum of 128 with MaxRefreshNum.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RefNum;
        /// <summary>
        /// Err gain control, whose title is set by Translate.
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain2;
        /// <summary>
        /// Ordinary view with AutoScroll; it holds all per-channel controls and both gain controls.
        /// </summary>
        private System.Windows.Forms.Panel panel_Normal;
        /// <summary>
        /// Shows the current refresh-count limit set by UpdateOrdinaryUI.
        /// </summary>
        private System.Windows.Forms.Label lb_MaxRefNums;
    }
}
