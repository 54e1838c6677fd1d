/*
 * Edits one chip's extended register set for red, green and blue and sends it to the hardware,
 * through two views of the same data. The ordinary view is numeric, checkbox and combo controls
 * bound to named fields of the extend property; the advanced view is a grid of 49 raw 16-bit
 * register values per colour. Whenever the user switches views or saves, the values of the view
 * being left are read into the shared _extendProperty, and the other view is refreshed from it.
 * Writes go out as asynchronous requests through ServerProxy, and their completion callbacks show
 * the result on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Nova.Drawing;
using Nova.IO;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UiControlAdjustmentUtils;
using Nova.Message.Common;
using Nova.Windows.Forms; 


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片扩展功能界面
    /// </summary>
    public partial class UC_TBS2218Extend : UC_ChipExtendBase
    {

        /// <summary>
        /// Working copy of the chip settings that both views read and write. It stays null until
        /// the ScanBdProp setter receives a matching property type, and the Load handler and most
        /// methods dereference it without a check.
        /// </summary>
        ChipTBS2218RGBVExtendProperty _extendProperty;
        /// <summary>
        /// Set only by the mode button, so UpdateMode pulls values out of the view being left only
        /// on a user toggle and not on the call made during load.
        /// </summary>
        private bool _isClick;   
        /// <summary>
        /// True while the first view is loaded or UpdateMode sets the button text, so the
        /// TextChanged handler does not overwrite it and the open-circuit checkbox handler sends
        /// nothing.
        /// </summary>
        private bool _isInitUI;
        /// <summary>
        /// Board settings returned by ScanBdProp. The getter copies the working chip property back
        /// into it, and ResetScanPropParams reads the scan type from it.
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();
        /// <summary>
        /// Grid column headers in column order: index, red, green, blue. Translate overwrites them
        /// in place before InitRegistorList uses them.
        /// </summary>
        private string[] _strRegistor = { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        /// <summary>
        /// Texts of the energy-saving combo. The position of each text is the value stored in
        /// ScreenEnergySaving, so index 0 is the first text and index 3 the last.
        /// </summary>
        private string[] _strBlackScreenEnergySaving = { "正常模式", "低功耗模式1", "低功耗模式2", "睡眠模式" };

        public UC_TBS2218Extend()
        {
            InitializeComponent();
            // Tags this control with its chip type. The meaning of the arguments lies in ChipType.
            this.ChipType = new ChipType(304, false);
        }

        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // The getter writes the edited working copy back into the board property before
                // returning it, so every read of ScanBdProp publishes the current edits. The cast
                // yields null if ChipPropey holds another type.
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipTBS2218RGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {                
                // A property of another chip type only replaces _scanBdProp and leaves the working
                // copy as it was. A matching one is cloned, so edits stay in the clone until the
                // getter copies them back.
                if (value.ChipPropey is ChipTBS2218RGBVExtendProperty)
                {
                    ChipTBS2218RGBVExtendProperty extendProperty = value.ChipPropey as ChipTBS2218RGBVExtendProperty;
                    _extendProperty = (ChipTBS2218RGBVExtendProperty)extendProperty.Clone();
                }
                _scanBdProp = value;
            }
        }      

        /// <summary>
        /// The order matters. Translation must come before the combo and grid are built because
        /// both use the translated strings. The grid rows must exist before UpdateAdvanceUI indexes
        /// rows 0 to 48. The ordinary view is filled with _isInitUI set, so the checkbox handler
        /// sends nothing while the values are loaded.
        /// </summary>
        private void UC_TBS2218Extend_Load(object sender, EventArgs e)
        {
            //获取多语言信息
            Translate();
            //初始化下拉菜单项
            this.InitialComboxItems();
            //初始化寄存器列表
            this.InitRegistorList();
            //初始化电流增益
            InitCurrentGain();
            //初始化高级模式界面
            UpdateAdvanceUI();
            //初始化普通模式界面
            _isInitUI = true;
            UpdateOrdinaryUI();
            _isInitUI = false;
            //初始化界面模式
            UpdateMode(_extendProperty.IsAdvancedMode);
            // The designer places the expert panel beside the normal one. Moving it onto the same
            // spot and cutting the width to 666 leaves one panel area, and UpdateMode's Visible
            // switch decides which view shows.
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new Size(666, this.Size.Height);
        }

        private void Translate()
        {
            // With no language table the built-in Chinese defaults stay. GetLangControlText
            // returns the passed default when a key is not found.
            if (this.LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(this.LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(this.LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(this.LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(this.LanguageTable, "BlueChip", _strRegistor[3]);

                _strBlackScreenEnergySaving[0] = GetLangControlText(this.LanguageTable, "NormalMode", _strBlackScreenEnergySaving[0]);
                _strBlackScreenEnergySaving[1] = GetLangControlText(this.LanguageTable, "LowPowerOne", _strBlackScreenEnergySaving[1]);
                _strBlackScreenEnergySaving[2] = GetLangControlText(this.LanguageTable, "LowPowerTwo", _strBlackScreenEnergySaving[2]);
                _strBlackScreenEnergySaving[3] = GetLangControlText(this.LanguageTable, "SleepMode", _strBlackScreenEnergySaving[3]);
            }
        }

        private void InitialComboxItems()
        {
            comboBox_OpenDetectionVoltageR.Items.Clear();
            comboBox_OpenDetectionVoltageG.Items.Clear();
            comboBox_OpenDetectionVoltageB.Items.Clear();
            // Replaces the designer's voltage texts with "0" to "7", so each item's text equals
            // its index. SelectedIndex is then stored directly as OpenDetectionVoltage.
            for (int i = 0; i < 8; i++)
            {
                comboBox_OpenDetectionVoltageR.Items.Add(i.ToString());
                comboBox_OpenDetectionVoltageG.Items.Add(i.ToString());
                comboBox_OpenDetectionVoltageB.Items.Add(i.ToString());
            }       
            comboBox_ScreenEnergySaving.Items.Clear();
            comboBox_ScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[0]);
            comboBox_ScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[1]);
            comboBox_ScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[2]);
            comboBox_ScreenEnergySaving.Items.Add(_strBlackScreenEnergySaving[3]);
            // The combo holds the four mode texts in array order, so SelectedIndex matches the
            // ScreenEnergySaving value written in UpdateOrdinaryUI.
            AutoAdjustingComboxLengthUtils.AdjustComboBoxDropDownListWidth(comboBox_ScreenEnergySaving);
        }

        /// <summary>
        /// Passes the step info before the gains, so the gain control knows its steps when the
        /// three colour gains are shown.
        /// </summary>
        private void InitCurrentGain()
        {
            uC_ChipCurrentGain1.GainStepInfo=this._extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        private void InitRegistorList()
        {
            // Splits the width left after the row header across four columns, less a margin. With
            // the designer's 629 width and 51 header: (629 - 51) / 4 - 5 = 144 - 5 = 139 pixels
            // each, using integer division.
            int cellWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4-5;
            dataGridView_RegistorList.Columns.Clear();
            #region 寄存器列表
            DataGridViewTextBoxColumn clmSortId = new DataGridViewTextBoxColumn();
            clmSortId.Name = "RegistorIndex";
            clmSortId.HeaderText = _strRegistor[0];
            clmSortId.DataPropertyName = "RegistorIndex";
            clmSortId.ReadOnly = true;
            clmSortId.SortMode = DataGridViewColumnSortMode.NotSortable;
            clmSortId.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(clmSortId);

            clmSortId = new DataGridViewTextBoxColumn();
            clmSortId.Name = "RedChipRegistor";
            clmSortId.HeaderText = _strRegistor[1];
            clmSortId.DataPropertyName = "RedChipRegistor";
            clmSortId.ReadOnly = true;
            clmSortId.SortMode = DataGridViewColumnSortMode.NotSortable;
            clmSortId.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(clmSortId);

            clmSortId = new DataGridViewTextBoxColumn();
            clmSortId.Name = "GreenChipRegistor";
            clmSortId.HeaderText = _strRegistor[2];
            clmSortId.DataPropertyName = "GreenChipRegistor";
            clmSortId.ReadOnly = true;
            clmSortId.SortMode = DataGridViewColumnSortMode.NotSortable;
            clmSortId.Width = cellWidth;
            dataGridView_RegistorList.Columns.Add(clmSortId);

            clmSortId = new DataGridViewTextBoxColumn();
            clmSortId.Name = "BlueChipRegistor";
            clmSortId.HeaderText = _strRegistor[3];
            clmSortId.DataPropertyName = "BlueChipRegistor";
            clmSortId.ReadOnly = true;
            clmSortId.SortMode = DataGridViewColumnSortMode.NotSortable;
            clmSortId.Width =   cellWidth;
            dataGridView_RegistorList.Columns.Add(clmSortId);

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int rowIndex = 0;
            // One row per register, 49 in all. Row i shows the 1-based number i + 1 and
            // RegValue[i] of each colour as four hex digits, so 0x3A appears as "003A".
            // GetDataFromAdvance and UpdateAdvanceUI rely on this row order and count.
            for (int i = 0; i < 49; i++)
            {                
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.Height = 30;
                rowIndex = dataGridView_RegistorList.Rows.Add(dataGridViewRow);
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].Value = (i + 1).ToString();
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
                                            
                // Only the register-number column is locked; the three colour cells are editable
                // and are checked by CellEndEdit.
                dataGridView_RegistorList.Rows[rowIndex].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[rowIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowIndex].Cells[3].ReadOnly = false;
            }
 
            #endregion
          
        }


        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            // Toggles from the stored mode rather than from the panel state. _isClick makes
            // UpdateMode carry the current view's values across first.
            UpdateMode(!_extendProperty.IsAdvancedMode);
        }

        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // While _isInitUI is clear, any change to the button text is replaced with the label
            // that fits the visible panel: the ordinary-mode label when the expert grid shows, the
            // advanced-mode label otherwise. The built-in Chinese text is used when the language
            // key is missing.
            if (!_isInitUI)
            {
                string tempStr;
                //根据当前模式设置适配显示内容
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out tempStr))
                    {
                        tempStr = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out tempStr))
                    {
                        tempStr = "高级模式";
                    }
                }
                crystalButton_Advance.Text = tempStr;
            }
        }


        /// <summary>
        /// Shows the requested view, sets the button label, and on a user toggle saves the values
        /// of the view being left before refreshing the other. Both the refresh and the saved flag
        /// use the same _extendProperty, so no edit is lost across a switch.
        /// </summary>
        private void UpdateMode(bool enable)
        {
            // Quietly does nothing before ScanBdProp has supplied a matching chip property.
            if (_scanBdProp == null || _extendProperty == null) return;
            _isInitUI = true;
            string langStr="";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out langStr))
                {
                    langStr = "普通模式";

                }
                crystalButton_Advance.Text = langStr;
                // Reads the ordinary controls into the property before the grid is rebuilt from
                // it. Without this step the grid would show the register values from before the
                // user's edits.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateAdvanceUI();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out langStr))
                {
                    langStr = "高级模式";

                }
                crystalButton_Advance.Text = langStr;
                // Parses the grid back into the property before UpdateOrdinaryUI fills the
                // controls from it.
                if (_isClick)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // Saved last so that SaveDataParam and the defaults button read the mode that is now
            // showing.
            _extendProperty.IsAdvancedMode = enable;

            _isInitUI = false;
        }


        /// <summary>
        /// 从高级界面中获取数据
        /// </summary>
        private void GetDataFromAdvance()
        {
            if (dataGridView_RegistorList == null) return;
            // Reads every grid row as hex, so row i becomes RegValue[i] for each colour: "003A"
            // parses to 58. CellEndEdit leaves each edited cell as hex text of at most 0xFFFF, so
            // the UInt16 parse fits.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[i];
                _extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(row.Cells[1].Value.ToString(),16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }            
        }

        /// <summary>
        /// Writes only the value cells and assumes InitRegistorList has already created the 49
        /// rows.
        /// </summary>
        private void UpdateAdvanceUI()
        {
            for (int i = 0; i < 49; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        /// <summary>
        /// Copies every ordinary control into the property. Each cast to byte fits because the
        /// designer caps every numeric control at 255 or lower.
        /// </summary>
        private void GetDataFromOrdinary()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            _extendProperty.RedProperty.BlankingOneLevel = (byte)numericUpDown_RBlankingOneLevel.Value;
            _extendProperty.GreenProperty.BlankingOneLevel = (byte)numericUpDown_GBlankingOneLevel.Value;
            _extendProperty.BlueProperty.BlankingOneLevel = (byte)numericUpDown_BBlankingOneLevel.Value;

            _extendProperty.RedProperty.BlankingTwoTime = (byte)numericUpDown_RBlankingTwoTime.Value;
            _extendProperty.GreenProperty.BlankingTwoTime = (byte)numericUpDown_GBlankingTwoTime.Value;
            _extendProperty.BlueProperty.BlankingTwoTime = (byte)numericUpDown_BBlankingTwoTime.Value;

            _extendProperty.RedProperty.LowGrayCompensationOne =  (byte)numericUpDown_RLowGrayCompensationOne.Value;
            _extendProperty.GreenProperty.LowGrayCompensationOne = (byte)numericUpDown_GLowGrayCompensationOne.Value;
            _extendProperty.BlueProperty.LowGrayCompensationOne = (byte)numericUpDown_BLowGrayCompensationOne.Value;

            _extendProperty.RedProperty.LowGrayCompensationTwo = (byte)numericUpDown_RLowGrayCompensationTwo.Value;
            _extendProperty.GreenProperty.LowGrayCompensationTwo = (byte)numericUpDown_GLowGrayCompensationTwo.Value;
            _extendProperty.BlueProperty.LowGrayCompensationTwo = (byte)numericUpDown_BLowGrayCompensationTwo.Value;

            _extendProperty.RedProperty.LowgrayDeviationCompensation3 = (byte)numericUpDown_LowGrayCompensation3R.Value;
            _extendProperty.GreenProperty.LowgrayDeviationCompensation3 = (byte)numericUpDown_LowGrayCompensation3G.Value;
            _extendProperty.BlueProperty.LowgrayDeviationCompensation3= (byte)numericUpDown_LowGrayCompensation3B.Value;

            // The striation-improve 2 controls feed two fields per colour: this one, and
            // GradualTransitionOptimization2 further down.
            _extendProperty.RedProperty.LowGrayTransverseStriationImprove= (byte)numericUpDown_RLowGrayTransverseStriationImprove2.Value;
            _extendProperty.GreenProperty.LowGrayTransverseStriationImprove = (byte)numericUpDown_GLowGrayTransverseStriationImprove2.Value;
            _extendProperty.BlueProperty.LowGrayTransverseStriationImprove= (byte)numericUpDown_BLowGrayTransverseStriationImprove2.Value;

            _extendProperty.RedProperty.CouplingOptimizationOne= (byte)numericUpDown_RCouplingOptimizationOne.Value;
            _extendProperty.GreenProperty.CouplingOptimizationOne = (byte)numericUpDown_GCouplingOptimizationOne.Value;
            _extendProperty.BlueProperty.CouplingOptimizationOne= (byte)numericUpDown_BCouplingOptimizationOne.Value;

            // These two settings are shared by all colours, so they live on the extend property
            // and not per colour.
            _extendProperty.CouplingOptimizationTwo = (ushort)numericUpDown_CouplingOptimizationTwo.Value;           
            _extendProperty.TestGrade= (ushort)numericUpDown_TestGrade.Value;

            _extendProperty.Get0x04RegValue();

            // The combo index 0 to 3 is stored as the mode value, matching the order of
            // _strBlackScreenEnergySaving.
            _extendProperty.ScreenEnergySaving = (byte)comboBox_ScreenEnergySaving.SelectedIndex;  
            _extendProperty.GradualTransitionOptimization1= (byte)numericUpDown_LowGrayTransverseStriationImprove1.Value; 

            _extendProperty.MG = (byte)numericUpDown_MG.Value;
            _extendProperty.MGEnable = checkBox_MGEn.Checked; 
            _extendProperty.PWMBitWidth = (byte)numericUpDown_PWMBitWidth.Value; 
            _extendProperty.PAMBitWidth = (byte)numericUpDown_PAMBitWidth.Value;
            // BitBase is always saved as 4, whatever its disabled control shows.
            _extendProperty.BitBase = 4;
            _extendProperty.MinPAM = (byte)numericUpDown_MinPAM.Value; 
            _extendProperty.MaxPAM = (byte)numericUpDown_MaxPAM.Value;
            _extendProperty.BitShift = (byte)numericUpDown_BitShift.Value;

            _extendProperty.RedProperty.LowgrayBrightCompensationTime = (byte)numericUpDown_LowgrayBrightCompensationTimeR.Value;
            _extendProperty.GreenProperty.LowgrayBrightCompensationTime = (byte)numericUpDown_LowgrayBrightCompensationTimeG.Value;
            _extendProperty.BlueProperty.LowgrayBrightCompensationTime = (byte)numericUpDown_LowgrayBrightCompensationTimeB.Value;

            _extendProperty.RedProperty.LowgrayBrightCompensationTimeEn = checkBox_LowgrayBrightCompensationTimeR.Checked;
            _extendProperty.GreenProperty.LowgrayBrightCompensationTimeEn = checkBox_LowgrayBrightCompensationTimeG.Checked;
            _extendProperty.BlueProperty.LowgrayBrightCompensationTimeEn = checkBox_LowgrayBrightCompensationTimeB.Checked;

            _extendProperty.RedProperty.LowgrayBrightCompensation1 = (byte)numericUpDown_LowgrayBrightCompensation1R.Value;
            _extendProperty.GreenProperty.LowgrayBrightCompensation1 = (byte)numericUpDown_LowgrayBrightCompensation1G.Value;
            _extendProperty.BlueProperty.LowgrayBrightCompensation1 = (byte)numericUpDown_LowgrayBrightCompensation1B.Value;

            _extendProperty.RedProperty.KneeVoltage = (byte)numericUpDown_KneeVoltageR.Value;
            _extendProperty.GreenProperty.KneeVoltage = (byte)numericUpDown_KneeVoltageG.Value;
            _extendProperty.BlueProperty.KneeVoltage = (byte)numericUpDown_KneeVoltageB.Value;

            _extendProperty.RedProperty.CurrentGear = (byte)numericUpDown_CurrentGearR.Value;
            _extendProperty.GreenProperty.CurrentGear = (byte)numericUpDown_CurrentGearG.Value;
            _extendProperty.BlueProperty.CurrentGear = (byte)numericUpDown_CurrentGearB.Value;

            _extendProperty.RedProperty.CouplingOptimizationMode = (byte)numericUpDown_CouplingOptimizationModeR.Value;
            _extendProperty.GreenProperty.CouplingOptimizationMode = (byte)numericUpDown_CouplingOptimizationModeG.Value;
            _extendProperty.BlueProperty.CouplingOptimizationMode = (byte)numericUpDown_CouplingOptimizationModeB.Value;

            // Same controls as LowGrayTransverseStriationImprove above, so both fields end up with
            // equal values.
            _extendProperty.RedProperty.GradualTransitionOptimization2 = (byte)numericUpDown_RLowGrayTransverseStriationImprove2.Value;
            _extendProperty.GreenProperty.GradualTransitionOptimization2 = (byte)numericUpDown_GLowGrayTransverseStriationImprove2.Value;
            _extendProperty.BlueProperty.GradualTransitionOptimization2 = (byte)numericUpDown_BLowGrayTransverseStriationImprove2.Value;

            _extendProperty.RedProperty.GradualTransitionOptimization3 = (byte)numericUpDown_LowGrayTransverseStriationImprove3R.Value;
            _extendProperty.GreenProperty.GradualTransitionOptimization3 = (byte)numericUpDown_LowGrayTransverseStriationImprove3G.Value;
            _extendProperty.BlueProperty.GradualTransitionOptimization3 = (byte)numericUpDown_LowGrayTransverseStriationImprove3B.Value;

            // The index equals the voltage step because InitialComboxItems fills the combos with
            // "0" to "7". With no selection SelectedIndex is -1, which the byte cast turns into
            // 255.
            _extendProperty.RedProperty.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageR.SelectedIndex;
            _extendProperty.GreenProperty.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageG.SelectedIndex;
            _extendProperty.BlueProperty.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageB.SelectedIndex;

            _extendProperty.EnableOpenCircuitProtection = checkBox_OpenCurrentCheck.Checked;
            
            int red, green, blue;
            // The gain control hands back the three colour gains as ints, which are stored
            // unchanged.
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedGain=red;
            _extendProperty.GreenGain=green;
            _extendProperty.BlueGain=blue;
        }



        /// <summary>
        /// Fills the ordinary controls from the property. It does nothing if any colour property is
        /// null, and it is the inverse of GetDataFromOrdinary.
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            #region RGB
            SetNumericUpDownControlValue(numericUpDown_RBlankingOneLevel, _extendProperty.RedProperty.BlankingOneLevel);
            SetNumericUpDownControlValue(numericUpDown_GBlankingOneLevel, _extendProperty.GreenProperty.BlankingOneLevel);
            SetNumericUpDownControlValue(numericUpDown_BBlankingOneLevel, _extendProperty.BlueProperty.BlankingOneLevel);

            SetNumericUpDownControlValue(numericUpDown_RBlankingTwoTime, _extendProperty.RedProperty.BlankingTwoTime);
            SetNumericUpDownControlValue(numericUpDown_GBlankingTwoTime, _extendProperty.GreenProperty.BlankingTwoTime);
            SetNumericUpDownControlValue(numericUpDown_BBlankingTwoTime, _extendProperty.BlueProperty.BlankingTwoTime);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompensationOne, _extendProperty.RedProperty.LowGrayCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompensationOne, _extendProperty.GreenProperty.LowGrayCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompensationOne, _extendProperty.BlueProperty.LowGrayCompensationOne);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompensationTwo, _extendProperty.RedProperty.LowGrayCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompensationTwo, _extendProperty.GreenProperty.LowGrayCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompensationTwo, _extendProperty.BlueProperty.LowGrayCompensationTwo);

            // These controls are set twice, from LowGrayTransverseStriationImprove here and from
            // GradualTransitionOptimization2 below; the later call decides what shows.
            SetNumericUpDownControlValue(numericUpDown_RLowGrayTransverseStriationImprove2, _extendProperty.RedProperty.LowGrayTransverseStriationImprove);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayTransverseStriationImprove2, _extendProperty.GreenProperty.LowGrayTransverseStriationImprove);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayTransverseStriationImprove2, _extendProperty.BlueProperty.LowGrayTransverseStriationImprove);

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationOne, _extendProperty.RedProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationOne, _extendProperty.GreenProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationOne, _extendProperty.BlueProperty.CouplingOptimizationOne);

            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationTwo, _extendProperty.CouplingOptimizationTwo);            
            SetNumericUpDownControlValue(numericUpDown_TestGrade, _extendProperty.TestGrade);

            // Selects the energy-saving text by the stored value, so values 0 to 3 select the
            // matching mode.
            comboBox_ScreenEnergySaving.SelectedIndex = _extendProperty.ScreenEnergySaving;

            SetNumericUpDownControlValue(numericUpDown_MG, _extendProperty.MG);
            checkBox_MGEn.Checked = _extendProperty.MGEnable;
            SetNumericUpDownControlValue(numericUpDown_PWMBitWidth, _extendProperty.PWMBitWidth);
            SetNumericUpDownControlValue(numericUpDown_PAMBitWidth, _extendProperty.PAMBitWidth);
            SetNumericUpDownControlValue(numericUpDown_BitBase, _extendProperty.BitBase);
            SetNumericUpDownControlValue(numericUpDown_MinPAM, _extendProperty.MinPAM);
            SetNumericUpDownControlValue(numericUpDown_MaxPAM, _extendProperty.MaxPAM);
            SetNumericUpDownControlValue(numericUpDown_BitShift, _extendProperty.BitShift);
            SetNumericUpDownControlValue(numericUpDown_LowGrayTransverseStriationImprove1, _extendProperty.GradualTransitionOptimization1);            


            SetNumericUpDownControlValue(numericUpDown_LowGrayCompensation3R, _extendProperty.RedProperty.LowgrayDeviationCompensation3);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompensation3G, _extendProperty.GreenProperty.LowgrayDeviationCompensation3);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompensation3B, _extendProperty.BlueProperty.LowgrayDeviationCompensation3);

            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensationTimeR, _extendProperty.RedProperty.LowgrayBrightCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensationTimeG, _extendProperty.GreenProperty.LowgrayBrightCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensationTimeB, _extendProperty.BlueProperty.LowgrayBrightCompensationTime);

            checkBox_LowgrayBrightCompensationTimeR.Checked = _extendProperty.RedProperty.LowgrayBrightCompensationTimeEn;
            checkBox_LowgrayBrightCompensationTimeG.Checked = _extendProperty.GreenProperty.LowgrayBrightCompensationTimeEn;
            checkBox_LowgrayBrightCompensationTimeB.Checked = _extendProperty.BlueProperty.LowgrayBrightCompensationTimeEn;

            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensation1R, _extendProperty.RedProperty.LowgrayBrightCompensation1);
            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensation1G, _extendProperty.GreenProperty.LowgrayBrightCompensation1);
            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensation1B, _extendProperty.BlueProperty.LowgrayBrightCompensation1);

            SetNumericUpDownControlValue(numericUpDown_KneeVoltageR, _extendProperty.RedProperty.KneeVoltage);
            SetNumericUpDownControlValue(numericUpDown_KneeVoltageG, _extendProperty.GreenProperty.KneeVoltage);
            SetNumericUpDownControlValue(numericUpDown_KneeVoltageB, _extendProperty.BlueProperty.KneeVoltage);

            SetNumericUpDownControlValue(numericUpDown_CurrentGearR, _extendProperty.RedProperty.CurrentGear);
            SetNumericUpDownControlValue(numericUpDown_CurrentGearG, _extendProperty.GreenProperty.CurrentGear);
            SetNumericUpDownControlValue(numericUpDown_CurrentGearB, _extendProperty.BlueProperty.CurrentGear);

            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationModeR, _extendProperty.RedProperty.CouplingOptimizationMode);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationModeG, _extendProperty.GreenProperty.CouplingOptimizationMode);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationModeB, _extendProperty.BlueProperty.CouplingOptimizationMode);
             
            SetNumericUpDownControlValue(numericUpDown_RLowGrayTransverseStriationImprove2, _extendProperty.RedProperty.GradualTransitionOptimization2);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayTransverseStriationImprove2, _extendProperty.GreenProperty.GradualTransitionOptimization2);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayTransverseStriationImprove2, _extendProperty.BlueProperty.GradualTransitionOptimization2);

            SetNumericUpDownControlValue(numericUpDown_LowGrayTransverseStriationImprove3R, _extendProperty.RedProperty.GradualTransitionOptimization3);
            SetNumericUpDownControlValue(numericUpDown_LowGrayTransverseStriationImprove3G, _extendProperty.GreenProperty.GradualTransitionOptimization3);
            SetNumericUpDownControlValue(numericUpDown_LowGrayTransverseStriationImprove3B, _extendProperty.BlueProperty.GradualTransitionOptimization3);

            comboBox_OpenDetectionVoltageR.SelectedIndex=_extendProperty.RedProperty.OpenDetectionVoltage;
            comboBox_OpenDetectionVoltageG.SelectedIndex=_extendProperty.GreenProperty.OpenDetectionVoltage;
            comboBox_OpenDetectionVoltageB.SelectedIndex=_extendProperty.BlueProperty.OpenDetectionVoltage;
            
            // The red colour's fifth register (index 4) overrides TestGrade when it holds one of
            // five fixed patterns, giving grades 0 to 4 in the case order. Any other value keeps
            // the stored grade. The grid and the grade control therefore agree after a load or a
            // switch.
            switch (_extendProperty.RedProperty.RegValue[4])
            {
                case 0xC008:
                    _extendProperty.TestGrade = 0;
                    break;
                case 0x6004:
                    _extendProperty.TestGrade = 1;
                    break;
                case 0x3002:
                    _extendProperty.TestGrade = 2;
                    break;
                case 0x1801:
                    _extendProperty.TestGrade = 3;
                    break;
                case 0xFFFF:
                    _extendProperty.TestGrade = 4;
                    break;
                default:
                    break;
            }
            // Set directly rather than through the helper. The grade control's range of 0 to 4
            // covers every value the switch can assign.
            numericUpDown_TestGrade.Value = _extendProperty.TestGrade;

            // Setting Checked raises CheckedChanged when the value changes. That handler writes to
            // the hardware only outside load and a mode switch (_isInitUI).
            checkBox_OpenCurrentCheck.Checked = _extendProperty.EnableOpenCircuitProtection;
            #endregion
            // Sets the gains again after all other fields, so the gain control matches the
            // property even when reached from the defaults button.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }


        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }


        /// <summary>
        /// Saves the active view into the property, builds the three payloads, then queues three
        /// writes in order: the main register block, one fixed byte, then the following bytes. Each
        /// completes asynchronously; only the first write's tag produces a success message, while a
        /// failure of any of them shows an error.
        /// </summary>
        private void SendRegData( )
        {
            if (_extendProperty == null) return;
            this.SaveDataParam();
            Byte[] buffer = _extendProperty.GetSpecialGroupBytes();
            Byte[] buffer38003C00 = {0xFF};
            Byte[] buffer0x38003C01Tto0x38003C0F = _extendProperty.Get0x38003C00Bytes();
            // A null main block stops all three sends, even though the other two buffers are
            // already built.
            if (buffer == null) return;
            //发送寄存器数据到0x1B000000处
            SendRegDataToHW(0x1B000000, buffer, "SendExtendDataSuccessful");
            //发送数据到0x38003C00处
            SendRegDataToHW(0x38003C00, buffer38003C00, "SendExtendDataSuccessfulTo0x38003C00");
            //发送数据到0x38003C01起始处
            SendRegDataToHW(0x38003C01, buffer0x38003C01Tto0x38003C0F, "SendExtendDataSuccessfulBetween0x38003C01and0x38003C0F");
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="dataAddr">目标地址</param>
        /// <param name="data">数据</param>
        /// <param name="strTag">标签</param>
        private void SendRegDataToHW(UInt32 dataAddr, Byte[] data, string strTag)
        {
            // Splits the 32-bit target into two 16-bit halves for the request. For example,
            // 0x1B0000F8 gives high 0x1B00 and low 0x00F8.
            UInt16 deviceHigh = (UInt16)(dataAddr >> 16);
            UInt16 deviceLow = (UInt16)(dataAddr);
            // Describes one write of the whole buffer at the split address on the selected port.
            // Completion is reported to CompleteRequestSendExtendData, and the tag tells that
            // handler which message to show.
            PackageRequestWriteData request = new PackageRequestWriteData(
                    this.SelectedPortName,
                    0xFE,
                    0xFF,
                    0x01,
                    0xFF,
                    0xFFFF,                   //StartPage
                    deviceHigh,					//StartAddressHigh
                    deviceLow,					//StartAddress
                    0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    strTag,					//SendFileBlock
                    false,
                    data,						//SendData
                    data.Length,			//SendDataLen
                    null,					//BeginPackageRequestEventHandler
                    this.CompleteRequestSendExtendData					//CompletePackageRequestEventHandler
                     );
            // Only queues the request; the result arrives later in the completion handler.
            this.ServerProxy.SendRequestWriteData(request);
        }

        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion may be raised off the UI thread, so the call is re-issued on the
            // control's thread before any message box or control is touched.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler UIDealingHandler = CompleteRequestSendExtendData;
                this.Invoke(UIDealingHandler, new object[] { sender, e });
                return;
            }

            string tipStr = string.Empty;
            // Success needs all three: zero ack, CR_SUCCESS and a good package. Otherwise an error
            // box shows, whatever the tag.
            if (e.Request.AckCode == 0
                && e.Request.CommResult == CommResults.CR_SUCCESS
                && e.Request.PackResult == PackageResults.ok)
            {
                // On success only two tags show a message; writes sent with an empty tag, and the
                // later parts of SendRegData, complete silently.
                if (e.Request.Tag == "SendExtendDataSuccessful")
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out tipStr))
                    {
                        tipStr = "发送成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tipStr, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                }
                else if (e.Request.Tag == "RemovePointResetCmd")
                {
                    if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out tipStr))
                    {
                        tipStr = "开路检测执行成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tipStr, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                    // Re-enables the protection checkbox once the open-circuit command has
                    // reported success.
                    checkBox_OpenCurrentCheck.Enabled = true;
                    
                }

            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out tipStr))
                {
                    tipStr = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tipStr, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
            }
        }
        /// <summary>
        /// 跨线程调用Dealing流程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Same thread marshalling and success test as CompleteRequestSendExtendData, but for
            // requests completed through the base class's handler.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler UIDealingHandler = this.CompleteRequestDealing;
                this.Invoke(UIDealingHandler, new object[] { sender, e });
                return;
            }

            string tipStr = string.Empty;
            if (e.Request.AckCode == 0
                && e.Request.CommResult == CommResults.CR_SUCCESS
                && e.Request.PackResult == PackageResults.ok)
            {
                // On success only these three tags show a message; any other tag completes
                // silently.
                if (e.Request.Tag == "SendRegistorDataToHW")
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out tipStr))
                    {
                        tipStr = "发送成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tipStr, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                }
                else if (e.Request.Tag == "SendDataReset")
                {
                    if (!CustomTransform.GetLanguageString("SendDtatReset", this.LanguageTable, out tipStr))
                    {
                        tipStr = "重置成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tipStr, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                }
                else if (e.Request.Tag == "SendRemoveBadPointsCommand")
                {
                    if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out tipStr))
                    {
                        tipStr = "去除坏点成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tipStr, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out tipStr))
                {
                    tipStr = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tipStr, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
            }
        }

        /// <summary>
        /// Restores defaults after the user confirms with OK; Cancel changes nothing.
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string str = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OKCancel, MessageBoxIconType.QUESTION) == DialogResult.OK)
            {
                // Resets the registers in the working copy first, then refreshes the scan type
                // from the board settings.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanPropParams();
                //依据不同的界面模式，刷新显示
                this._scanBdProp.ChipPropey = _extendProperty;
                // Points the board property at the working copy and copies it back through the
                // ScanBdProp getter, so later reads see the defaults.
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipTBS2218RGBVExtendProperty);            
                // Refreshes only the view that shows and stores that mode. The ordinary refresh
                // runs with _isInitUI clear, so a change to the checkbox there already writes to
                // the hardware. The chained assignment below then clears Checked, then the
                // protection flag, then the test button's Enabled, and group 31 is written at
                // 0x1B0000F8.
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    this.UpdateAdvanceUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    this.UpdateOrdinaryUI();
                }
                //修改按钮状态
                crystalButton_Test.Enabled = _extendProperty.EnableOpenCircuitProtection = checkBox_OpenCurrentCheck.Checked  = false;
                //发送默认值
                SendRegDataToHW(0x1B0000F8, _extendProperty.GetOneRegGroupByte(31), "");
            }
        }
        
        /// <summary>
        /// 保存数据到寄存器
        /// </summary>
        public override void SaveDataParam()
        {
            //获取数据
            if (!_extendProperty.IsAdvancedMode)
            {
                // Takes the values from whichever view is active, as stored by UpdateMode.
                this.GetDataFromOrdinary();
            }
            else
            {
                this.GetDataFromAdvance();
            }

            // These three are read from the ordinary controls again even in advanced mode, so they
            // always follow those controls.
            _extendProperty.MaxPAM = (byte)numericUpDown_MaxPAM.Value;
            _extendProperty.MinPAM = (byte)numericUpDown_MinPAM.Value;
            _extendProperty.BitShift = (byte)numericUpDown_BitShift.Value;
            // Runs last, so the scan type always reflects the current board settings at save time.
            ResetScanPropParams();
          }
        private void ResetScanPropParams()
        {            
            // Copies the module's scan type into the chip property as a byte.
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
        }


        //失去焦点，数据范围检查
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Checks each edited cell as four-digit hex. Text that does not parse, or that falls
            // outside 0x0000 to 0xFFFF, is replaced with "0000" and an error box shows.
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            string tipstr;
            if (!CustomTransform.GetLanguageString("InputDataFormatError", this.LanguageTable, out tipstr))
            {
                tipstr = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }

            try
            {
                // Base-16 parsing into an Int32 accepts up to eight hex digits. "10000" gives
                // 65536, which fails the upper bound, and "FFFFFFFF" gives -1, which fails the
                // lower bound.
                int num = Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value.ToString(), 16);
                if (num < 0x0000 || num > 0xFFFF)
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tipstr, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
                }
            }
            catch
            {
                // A parse failure, such as a non-hex character or an empty cell, ends here and the
                // same reset applies.
                dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, tipstr, "", MessageBoxButtons.OK, MessageBoxIconType.ERROR);
            }
        }

        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            // Stores the current grade and detection voltages before building the registers that
            // depend on them.
            this._extendProperty.TestGrade = (ushort)numericUpDown_TestGrade.Value;
            this._extendProperty.RedProperty.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageR.SelectedIndex;
            this._extendProperty.GreenProperty.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageG.SelectedIndex;
            this._extendProperty.BlueProperty.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageB.SelectedIndex;

            //设置0x1f、0x04、0x20寄存器
            Byte[] buffer0x1f = _extendProperty.Get0x1fRegValue();
            // The target offsets match group number times 8 from 0x1B000000: 0x1f × 8 = 0xF8, 0x04
            // × 8 = 0x20 and 0x20 × 8 = 0x100.
            Byte[] buffer0x04 = _extendProperty.Get0x04RegValue();
            Byte[] buffer0x20 = _extendProperty.Get0x20RegValue();
            SendRegDataToHW(0x1B0000F8, buffer0x1f, "");//0x1f
            SendRegDataToHW(0x1B000020, buffer0x04, "");//0x04
            SendRegDataToHW(0x1B000100, buffer0x20, "");//0x20

            // Pauses the calling thread, the UI thread on a click, for one second between the
            // register writes and the command.
            Thread.Sleep(1000); //延时1秒
            // The tag makes CompleteRequestSendExtendData show the open-circuit success message
            // and re-enable the checkbox.
            SendRegDataToHW(0x0100009E, new byte[] { 0x02 }, "RemovePointResetCmd");
        }

        /// <summary>
        /// Also fires on programmatic changes, from UpdateOrdinaryUI and the defaults button. Only
        /// the defaults button then writes group 31, the 0x300 group and the detection switch to
        /// the hardware.
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            //修改去除坏点按钮状态
            crystalButton_Test.Enabled = _extendProperty.EnableOpenCircuitProtection = checkBox_OpenCurrentCheck.Checked;
            // The test button and the protection flag follow the checkbox before this check, so
            // they stay in step even during load or a mode switch.
            if (_isInitUI) return;
            // Writes group 31 at its offset (31 × 8 = 0xF8), then the 0x300 group, then the
            // protection switch, all as separate asynchronous requests with no success message.
            SendRegDataToHW(0x1B0000F8, _extendProperty.GetOneRegGroupByte(31), "");

            SendRegDataToHW(0x1B000300, _extendProperty.Get300RegGroupByte(), "");

            //发送开路检测开关
            SetBadPointEnToHW(checkBox_OpenCurrentCheck.Checked);
        }

    }
}
