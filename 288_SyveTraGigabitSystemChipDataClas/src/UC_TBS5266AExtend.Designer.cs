using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UiControlAdjustmentUtils;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    [System.ComponentModel.Composition.Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase))]
    public partial class UC_TBS5266AExtend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        private ChipTBS5266ARGBVExtendProperty _extendProperty;

        private bool _isClick;

        private bool _isInitUI;

        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        private string[] _strRegistor = new string[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };

        private string[] _strLowPowerMode = new string[] { "正常模式", "低功耗模式", "睡眠模式" };

        public UC_TBS5266AExtend()
        {
            InitializeComponent();
            ChipType = ChipTBS5266AInfo.ConstChipType;
        }

        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipTBS5266ARGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                if (value.ChipPropey is ChipTBS5266ARGBVExtendProperty)
                {
                    ChipTBS5266ARGBVExtendProperty chipProperty = value.ChipPropey as ChipTBS5266ARGBVExtendProperty;
                    _extendProperty = (ChipTBS5266ARGBVExtendProperty)chipProperty.Clone();
                }
                _scanBoardProperty = value;
            }
        }

        private void UC_TBS5266AExtend_Load(object sender, EventArgs e)
        {
            Translate();
            InitialComboxItems();
            InitRegistorList();
            InitCurrentGain();
            UpdateAdvanceUI();
            _isInitUI = true;
            UpdateOrdinaryUI();
            _isInitUI = false;
            UpdateMode(_extendProperty.IsAdvancedMode);
            panel_Expert.Location = panel_Normal.Location;
            Size = new Size(666, Size.Height);
        }

        private void InitialComboxItems()
        {
            comboBox_OpenDetectionVoltageR.Items.Clear();
            comboBox_OpenDetectionVoltageG.Items.Clear();
            comboBox_OpenDetectionVoltageB.Items.Clear();
            for (int i = 0; i < 8; i++)
            {
                comboBox_OpenDetectionVoltageR.Items.Add(i.ToString());
                comboBox_OpenDetectionVoltageG.Items.Add(i.ToString());
                comboBox_OpenDetectionVoltageB.Items.Add(i.ToString());
            }
            comboBox_ShortDetectionVoltageR.Items.Clear();
            comboBox_ShortDetectionVoltageG.Items.Clear();
            comboBox_ShortDetectionVoltageB.Items.Clear();
            for (int i = 0; i < 64; i++)
            {
                comboBox_ShortDetectionVoltageR.Items.Add(i.ToString());
                comboBox_ShortDetectionVoltageG.Items.Add(i.ToString());
                comboBox_ShortDetectionVoltageB.Items.Add(i.ToString());
            }
            comboBox_LowPowerMode.Items.Clear();
            comboBox_LowPowerMode.Items.Add(_strLowPowerMode[0]);
            comboBox_LowPowerMode.Items.Add(_strLowPowerMode[1]);
            comboBox_LowPowerMode.Items.Add(_strLowPowerMode[2]);
            AutoAdjustingComboxLengthUtils.AdjustComboBoxDropDownListWidth(comboBox_LowPowerMode);
        }

        private void InitCurrentGain()
        {
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        private void InitRegistorList()
        {
            int columnWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = "RegistorIndex";
            column.HeaderText = _strRegistor[0];
            column.DataPropertyName = "RegistorIndex";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "RedChipRegistor";
            column.HeaderText = _strRegistor[1];
            column.DataPropertyName = "RedChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "GreenChipRegistor";
            column.HeaderText = _strRegistor[2];
            column.DataPropertyName = "GreenChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "BlueChipRegistor";
            column.HeaderText = _strRegistor[3];
            column.DataPropertyName = "BlueChipRegistor";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = columnWidth;
            dataGridView_RegistorList.Columns.Add(column);

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;
            int rowIndex = 0;
            for (int i = 0; i < 47; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                rowIndex = dataGridView_RegistorList.Rows.Add(row);
                DataGridViewCellCollection cells = dataGridView_RegistorList.Rows[rowIndex].Cells;
                cells[0].Value = (i + 1).ToString();
                cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
                cells[0].ReadOnly = true;
                cells[1].ReadOnly = false;
                cells[2].ReadOnly = false;
                cells[3].ReadOnly = false;
            }
        }

        private void Translate()
        {
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
                _strLowPowerMode[0] = GetLangControlText(LanguageTable, "NormalMode", _strLowPowerMode[0]);
                _strLowPowerMode[1] = GetLangControlText(LanguageTable, "LowPowerMode", _strLowPowerMode[1]);
                _strLowPowerMode[2] = GetLangControlText(LanguageTable, "SleepMode", _strLowPowerMode[2]);
            }
        }

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            UpdateMode(!_extendProperty.IsAdvancedMode);
        }

        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (_isInitUI)
            {
                return;
            }
            string text;
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out text))
                {
                    text = "普通模式";
                }
            }
            else if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out text))
            {
                text = "高级模式";
            }
            crystalButton_Advance.Text = text;
        }

        private void UpdateMode(bool enable)
        {
            if (_scanBoardProperty == null || _extendProperty == null)
            {
                return;
            }
            _isInitUI = true;
            string text = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out text))
                {
                    text = "普通模式";
                }
                crystalButton_Advance.Text = text;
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
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out text))
                {
                    text = "高级模式";
                }
                crystalButton_Advance.Text = text;
                if (_isClick)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        private void GetDataFromAdvance()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[i];
                _extendProperty.RedProperty.RegValue[i] = Convert.ToUInt16(row.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(row.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i] = Convert.ToUInt16(row.Cells[3].Value.ToString(), 16);
            }
        }

        private void UpdateAdvanceUI()
        {
            for (int i = 0; i < 47; i++)
            {
                DataGridViewCellCollection cells = dataGridView_RegistorList.Rows[i].Cells;
                cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        private void GetDataFromOrdinary()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            var red = _extendProperty.RedProperty;
            var green = _extendProperty.GreenProperty;
            var blue = _extendProperty.BlueProperty;

            red.ShadowEliminationElectric = (byte)numericUpDown_ShadowEliminationElectricR.Value;
            green.ShadowEliminationElectric = (byte)numericUpDown_ShadowEliminationElectricG.Value;
            blue.ShadowEliminationElectric = (byte)numericUpDown_ShadowEliminationElectricB.Value;
            red.BlankTime = (byte)numericUpDown_BlankTimeR.Value;
            green.BlankTime = (byte)numericUpDown_BlankTimeG.Value;
            blue.BlankTime = (byte)numericUpDown_BlankTimeB.Value;
            red.OcclusionOptimizationOne = (byte)numericUpDown_HiddenOptimizationOneR.Value;
            green.OcclusionOptimizationOne = (byte)numericUpDown_HiddenOptimizationOneG.Value;
            blue.OcclusionOptimizationOne = (byte)numericUpDown_HiddenOptimizationOneB.Value;
            red.OcclusionOptimizationTwo = checkBox_HiddenOptimizationTwoR.Checked;
            green.OcclusionOptimizationTwo = checkBox_HiddenOptimizationTwoG.Checked;
            blue.OcclusionOptimizationTwo = checkBox_HiddenOptimizationTwoB.Checked;
            red.LowGrayCompsentionOne = (byte)numericUpDown_LowGrayCompsentionOneR.Value;
            green.LowGrayCompsentionOne = (byte)numericUpDown_LowGrayCompsentionOneG.Value;
            blue.LowGrayCompsentionOne = (byte)numericUpDown_LowGrayCompsentionOneB.Value;
            red.LowGrayCompsentionTwo = (byte)numericUpDown_LowGrayCompsentionTwoR.Value;
            green.LowGrayCompsentionTwo = (byte)numericUpDown_LowGrayCompsentionTwoG.Value;
            blue.LowGrayCompsentionTwo = (byte)numericUpDown_LowGrayCompsentionTwoB.Value;
            red.LowAshColorCastCompensation3 = (byte)numericUpDown_LowAshColorCastCompensation3R.Value;
            green.LowAshColorCastCompensation3 = (byte)numericUpDown_LowAshColorCastCompensation3G.Value;
            blue.LowAshColorCastCompensation3 = (byte)numericUpDown_LowAshColorCastCompensation3B.Value;
            red.LowgrayBrightCompensationTime = (byte)numericUpDown_LowgrayBrightCompensationTimeR.Value;
            green.LowgrayBrightCompensationTime = (byte)numericUpDown_LowgrayBrightCompensationTimeG.Value;
            blue.LowgrayBrightCompensationTime = (byte)numericUpDown_LowgrayBrightCompensationTimeB.Value;
            red.LowGrayBrightComps1 = (byte)numericUpDown_LowGrayBrightComps1R.Value;
            green.LowGrayBrightComps1 = (byte)numericUpDown_LowGrayBrightComps1G.Value;
            blue.LowGrayBrightComps1 = (byte)numericUpDown_LowGrayBrightComps1B.Value;
            red.CouplingOptimization1 = (byte)numericUpDown_CouplingOptimization1R.Value;
            green.CouplingOptimization1 = (byte)numericUpDown_CouplingOptimization1G.Value;
            blue.CouplingOptimization1 = (byte)numericUpDown_CouplingOptimization1B.Value;
            red.EnableCouplingToAdjust2 = (byte)numericUpDown_EnableCouplingToAdjust2R.Value;
            green.EnableCouplingToAdjust2 = (byte)numericUpDown_EnableCouplingToAdjust2G.Value;
            blue.EnableCouplingToAdjust2 = (byte)numericUpDown_EnableCouplingToAdjust2B.Value;
            red.EnableCouplingToAdjust3 = (byte)numericUpDown_EnableCouplingToAdjust3R.Value;
            green.EnableCouplingToAdjust3 = (byte)numericUpDown_EnableCouplingToAdjust3G.Value;
            blue.EnableCouplingToAdjust3 = (byte)numericUpDown_EnableCouplingToAdjust3B.Value;
            red.KneeVoltage = (byte)numericUpDown_KneeVoltageR.Value;
            green.KneeVoltage = (byte)numericUpDown_KneeVoltageG.Value;
            blue.KneeVoltage = (byte)numericUpDown_KneeVoltageB.Value;
            red.CouplingOptimizationEnModel = (byte)numericUpDown_CouplingOptimizationEnModelR.Value;
            green.CouplingOptimizationEnModel = (byte)numericUpDown_CouplingOptimizationEnModelG.Value;
            blue.CouplingOptimizationEnModel = (byte)numericUpDown_CouplingOptimizationEnModelB.Value;
            _extendProperty.GradualTransitionOptimization1 = (byte)numericUpDown_GradualTransitionOptimization1.Value;
            red.GradualTransitionOptimization2 = (byte)numericUpDown_GradualTransitionOptimization2R.Value;
            green.GradualTransitionOptimization2 = (byte)numericUpDown_GradualTransitionOptimization2G.Value;
            blue.GradualTransitionOptimization2 = (byte)numericUpDown_GradualTransitionOptimization2B.Value;
            red.GradualTransitionOptimization3 = (byte)numericUpDown_GradualTransitionOptimization3R.Value;
            green.GradualTransitionOptimization3 = (byte)numericUpDown_GradualTransitionOptimization3G.Value;
            blue.GradualTransitionOptimization3 = (byte)numericUpDown_GradualTransitionOptimization3B.Value;
            _extendProperty.LowPowerMode = (byte)comboBox_LowPowerMode.SelectedIndex;
            _extendProperty.TestGrade = (ushort)numericUpDown_TestGrade.Value;
            _extendProperty.Get0x0fRegValue();
            _extendProperty.MG = (byte)numericUpDown_MG.Value;
            _extendProperty.MGEnable = checkBox_MGEn.Checked;
            _extendProperty.BitBase = 4;
            _extendProperty.MinPAM = (byte)numericUpDown_MinPAM.Value;
            _extendProperty.MaxPAM = (byte)numericUpDown_MaxPAM.Value;
            _extendProperty.BitShift = (byte)numericUpDown_BitShift.Value;
            red.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageR.SelectedIndex;
            green.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageG.SelectedIndex;
            blue.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageB.SelectedIndex;
            red.ShortDetectionVoltage = (byte)comboBox_ShortDetectionVoltageR.SelectedIndex;
            green.ShortDetectionVoltage = (byte)comboBox_ShortDetectionVoltageG.SelectedIndex;
            blue.ShortDetectionVoltage = (byte)comboBox_ShortDetectionVoltageB.SelectedIndex;
            _extendProperty.EnableOpenCircuitProtection = checkBox_OpenCurrentCheck.Checked;

            int redGain, greenGain, blueGain;
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;
        }

        private void UpdateOrdinaryUI()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            var red = _extendProperty.RedProperty;
            var green = _extendProperty.GreenProperty;
            var blue = _extendProperty.BlueProperty;

            SetNumericUpDownControlValue(numericUpDown_ShadowEliminationElectricR, red.ShadowEliminationElectric);
            SetNumericUpDownControlValue(numericUpDown_ShadowEliminationElectricG, green.ShadowEliminationElectric);
            SetNumericUpDownControlValue(numericUpDown_ShadowEliminationElectricB, blue.ShadowEliminationElectric);
            SetNumericUpDownControlValue(numericUpDown_BlankTimeR, red.BlankTime);
            SetNumericUpDownControlValue(numericUpDown_BlankTimeG, green.BlankTime);
            SetNumericUpDownControlValue(numericUpDown_BlankTimeB, blue.BlankTime);
            SetNumericUpDownControlValue(numericUpDown_HiddenOptimizationOneR, red.OcclusionOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_HiddenOptimizationOneG, green.OcclusionOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_HiddenOptimizationOneB, blue.OcclusionOptimizationOne);
            checkBox_HiddenOptimizationTwoR.Checked = red.OcclusionOptimizationTwo;
            checkBox_HiddenOptimizationTwoG.Checked = green.OcclusionOptimizationTwo;
            checkBox_HiddenOptimizationTwoB.Checked = blue.OcclusionOptimizationTwo;
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionOneR, red.LowGrayCompsentionOne);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionOneG, green.LowGrayCompsentionOne);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionOneB, blue.LowGrayCompsentionOne);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionTwoR, red.LowGrayCompsentionTwo);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionTwoG, green.LowGrayCompsentionTwo);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionTwoB, blue.LowGrayCompsentionTwo);
            SetNumericUpDownControlValue(numericUpDown_LowAshColorCastCompensation3R, red.LowAshColorCastCompensation3);
            SetNumericUpDownControlValue(numericUpDown_LowAshColorCastCompensation3G, green.LowAshColorCastCompensation3);
            SetNumericUpDownControlValue(numericUpDown_LowAshColorCastCompensation3B, blue.LowAshColorCastCompensation3);
            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensationTimeR, red.LowgrayBrightCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensationTimeG, green.LowgrayBrightCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_LowgrayBrightCompensationTimeB, blue.LowgrayBrightCompensationTime);
            SetNumericUpDownControlValue(numericUpDown_LowGrayBrightComps1R, red.LowGrayBrightComps1);
            SetNumericUpDownControlValue(numericUpDown_LowGrayBrightComps1G, green.LowGrayBrightComps1);
            SetNumericUpDownControlValue(numericUpDown_LowGrayBrightComps1B, blue.LowGrayBrightComps1);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimization1R, red.CouplingOptimization1);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimization1G, green.CouplingOptimization1);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimization1B, blue.CouplingOptimization1);
            SetNumericUpDownControlValue(numericUpDown_EnableCouplingToAdjust2R, red.EnableCouplingToAdjust2);
            SetNumericUpDownControlValue(numericUpDown_EnableCouplingToAdjust2G, green.EnableCouplingToAdjust2);
            SetNumericUpDownControlValue(numericUpDown_EnableCouplingToAdjust2B, blue.EnableCouplingToAdjust2);
            SetNumericUpDownControlValue(numericUpDown_EnableCouplingToAdjust3R, red.EnableCouplingToAdjust3);
            SetNumericUpDownControlValue(numericUpDown_EnableCouplingToAdjust3G, green.EnableCouplingToAdjust3);
            SetNumericUpDownControlValue(numericUpDown_EnableCouplingToAdjust3B, blue.EnableCouplingToAdjust3);
            SetNumericUpDownControlValue(numericUpDown_KneeVoltageR, red.KneeVoltage);
            SetNumericUpDownControlValue(numericUpDown_KneeVoltageG, green.KneeVoltage);
            SetNumericUpDownControlValue(numericUpDown_KneeVoltageB, blue.KneeVoltage);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationEnModelR, red.CouplingOptimizationEnModel);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationEnModelG, green.CouplingOptimizationEnModel);
            SetNumericUpDownControlValue(numericUpDown_CouplingOptimizationEnModelB, blue.CouplingOptimizationEnModel);
            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimization1, _extendProperty.GradualTransitionOptimization1);
            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimization2R, red.GradualTransitionOptimization2);
            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimization2G, green.GradualTransitionOptimization2);
            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimization2B, blue.GradualTransitionOptimization2);
            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimization3R, red.GradualTransitionOptimization3);
            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimization3G, green.GradualTransitionOptimization3);
            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimization3B, blue.GradualTransitionOptimization3);
            comboBox_LowPowerMode.SelectedIndex = _extendProperty.LowPowerMode;
            SetNumericUpDownControlValue(numericUpDown_MG, _extendProperty.MG);
            checkBox_MGEn.Checked = _extendProperty.MGEnable;
            SetNumericUpDownControlValue(numericUpDown_PWMBitWidth, _extendProperty.PWMBitWidth);
            SetNumericUpDownControlValue(numericUpDown_PAMBitWidth, _extendProperty.PAMBitWidth);
            SetNumericUpDownControlValue(numericUpDown_BitBase, _extendProperty.BitBase);
            SetNumericUpDownControlValue(numericUpDown_MinPAM, _extendProperty.MinPAM);
            SetNumericUpDownControlValue(numericUpDown_MaxPAM, _extendProperty.MaxPAM);
            SetNumericUpDownControlValue(numericUpDown_BitShift, _extendProperty.BitShift);
            comboBox_OpenDetectionVoltageR.SelectedIndex = red.OpenDetectionVoltage;
            comboBox_OpenDetectionVoltageG.SelectedIndex = green.OpenDetectionVoltage;
            comboBox_OpenDetectionVoltageB.SelectedIndex = blue.OpenDetectionVoltage;
            switch (red.RegValue[15])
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
            }
            numericUpDown_TestGrade.Value = _extendProperty.TestGrade;
            comboBox_ShortDetectionVoltageR.SelectedIndex = red.ShortDetectionVoltage;
            comboBox_ShortDetectionVoltageG.SelectedIndex = green.ShortDetectionVoltage;
            comboBox_ShortDetectionVoltageB.SelectedIndex = blue.ShortDetectionVoltage;
            checkBox_OpenCurrentCheck.Checked = _extendProperty.EnableOpenCircuitProtection;
            crystalButton_OpenCircuitTest.Enabled = checkBox_OpenCurrentCheck.Checked;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }
            SaveDataParam();
            byte[] specialGroupBytes = _extendProperty.GetSpecialGroupBytes();
            byte[] startFlag = new byte[] { 0xFF };
            byte[] tailBytes = _extendProperty.Get0x38003C00Bytes();
            if (specialGroupBytes != null)
            {
                SendRegDataToHW(0x1B000000u, specialGroupBytes, "SendExtendDataSuccessful");
                SendRegDataToHW(0x38003C00u, startFlag, "SendExtendDataSuccessfulTo0x38003C00");
                SendRegDataToHW(0x38003C01u, tailBytes, "SendExtendDataSuccessfulBetween0x38003C01and0x38003C0F");
            }
        }

        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            ushort addrHigh = (ushort)(dataAddr >> 16);
            ushort addrLow = (ushort)dataAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName, 254, 255, 1, 255, 65535, addrHigh, addrLow, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, strTag, false, data, data.Length, null,
                new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));
            ServerProxy.SendRequestWriteData(request);
        }

        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new CompletePackageRequestEventHandler(CompleteRequestSendExtendData), new object[] { sender, e });
                return;
            }
            string msg = string.Empty;
            if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Ok && e.Request.PackResult == PackageResults.ok)
            {
                sendAndOpenTestSuccess(e, msg);
                return;
            }
            if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out msg))
            {
                msg = "发送失败！";
            }
            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
        }

        public void sendAndOpenTestSuccess(CompletePackageRequestEventArgs e, string msg)
        {
            if (e.Request.Tag == "SendExtendDataSuccessful")
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out msg))
                {
                    msg = "发送成功！";
                }
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                return;
            }
            if (e.Request.Tag == "RemovePointResetCmd")
            {
                if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out msg))
                {
                    msg = "开路检测执行成功！";
                }
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                checkBox_OpenCurrentCheck.Enabled = true;
            }
        }

        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new CompletePackageRequestEventHandler(CompleteRequestDealing), new object[] { sender, e });
                return;
            }
            string msg = string.Empty;
            if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Ok && e.Request.PackResult == PackageResults.ok)
            {
                sendResAndOpenTestSuccess(e, msg);
                return;
            }
            if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out msg))
            {
                msg = "发送失败！";
            }
            Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
        }

        public void sendResAndOpenTestSuccess(CompletePackageRequestEventArgs e, string msg)
        {
            if (e.Request.Tag == "SendRegistorDataToHW")
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out msg))
                {
                    msg = "发送成功！";
                }
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
            }
            if (e.Request.Tag == "SendDataReset")
            {
                if (!CustomTransform.GetLanguageString("SendDtatReset", LanguageTable, out msg))
                {
                    msg = "重置成功！";
                }
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
            }
            if (e.Request.Tag == "SendRemoveBadPointsCommand")
            {
                if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out msg))
                {
                    msg = "去除坏点成功！";
                }
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
            }
        }

        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string content = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            if (Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, content, "", MessageBoxButtons.OKCancel, Nova.Windows.Forms.MessageBoxIconType.Question) != DialogResult.OK)
            {
                return;
            }
            _extendProperty.SetChipRegisterDefaultValue();
            ResetScanPropParams();
            if (panel_Expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvanceUI();
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI();
            }
            crystalButton_OpenCircuitTest.Enabled = _extendProperty.EnableOpenCircuitProtection = checkBox_OpenCurrentCheck.Checked = false;
            SendRegDataToHW(0x1B0000F8u, _extendProperty.GetOneRegGroupByte(31), "");
        }

        public override void SaveDataParam()
        {
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvance();
            }
            _extendProperty.MaxPAM = (byte)numericUpDown_MaxPAM.Value;
            _extendProperty.MinPAM = (byte)numericUpDown_MinPAM.Value;
            _extendProperty.BitShift = (byte)numericUpDown_BitShift.Value;
            ResetScanPropParams();
            _scanBoardProperty.ChipPropey = _extendProperty;
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipTBS5266ARGBVExtendProperty);
        }

        private void ResetScanPropParams()
        {
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.GrayDepth = (byte)(16 - _scanBoardProperty.GrayDepth);
            _extendProperty.Subfield = (byte)Math.Log(_scanBoardProperty.SubFields, 2);
        }

        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            string msg;
            if (!CustomTransform.GetLanguageString("InputDataFormatError", LanguageTable, out msg))
            {
                msg = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            DataGridViewCell cell = dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex];
            try
            {
                int value = Convert.ToInt32(cell.Value.ToString(), 16);
                if (value < 0 || value > 0xFFFF)
                {
                    cell.Value = 0.ToString("X4");
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                }
            }
            catch
            {
                cell.Value = 0.ToString("X4");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
            }
        }

        private void crystalButton_RemoveBadPoints_Click(object sender, EventArgs e)
        {
            _extendProperty.TestGrade = (ushort)numericUpDown_TestGrade.Value;
            _extendProperty.RedProperty.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageR.SelectedIndex;
            _extendProperty.GreenProperty.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageG.SelectedIndex;
            _extendProperty.BlueProperty.OpenDetectionVoltage = (byte)comboBox_OpenDetectionVoltageB.SelectedIndex;
            byte[] reg0x1e = _extendProperty.Get0x1eRegValue();
            byte[] reg0x1d = _extendProperty.Get0x1dRegValueOpenCur();
            byte[] reg0x0f = _extendProperty.Get0x0fRegValue();
            SendRegDataToHW(0x1B0000E8u, reg0x1d, "");
            SendRegDataToHW(0x1B000078u, reg0x0f, "");
            SendRegDataToHW(0x01B000F0u, reg0x1e, "RemovePointResetCmd");
            Thread.Sleep(1000);
            SendRegDataToHW(0x0100009Eu, new byte[] { 2 }, "SendRemoveBadPointsCommand");
        }

        private void checkBox_OpenCurrentCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInitUI)
            {
                return;
            }
            crystalButton_OpenCircuitTest.Enabled = _extendProperty.EnableOpenCircuitProtection = checkBox_OpenCurrentCheck.Checked;
            SendRegDataToHW(0x1B0000F0u, _extendProperty.GetOneRegGroupByte(30), "");
            SendRegDataToHW(0x1B000300u, _extendProperty.Get300RegGroupByte(), "");
            SetBadPointEnToHW(checkBox_OpenCurrentCheck.Checked);
        }

        private void checkBox_OpenShortCircuitProtection_CheckedChanged(object sender, EventArgs e)
        {
            crystalButton_ShortCircuitTest.Enabled = _extendProperty.EnableShortCircuitProtection = checkBox_OpenShortCircuitProtection.Checked;
            SendRegDataToHW(0x1B0000F0u, _extendProperty.GetOneRegGroupByte(30), "");
            SetBadPointEnToHW(checkBox_OpenShortCircuitProtection.Checked);
        }

        private void crystalButton_ShortCircuitTest_Click(object sender, EventArgs e)
        {
            _extendProperty.EnableShortCircuitProtection = false;
            _extendProperty.TestGrade = (ushort)numericUpDown_TestGrade.Value;
            _extendProperty.RedProperty.ShortDetectionVoltage = (byte)comboBox_ShortDetectionVoltageR.SelectedIndex;
            _extendProperty.GreenProperty.ShortDetectionVoltage = (byte)comboBox_ShortDetectionVoltageG.SelectedIndex;
            _extendProperty.BlueProperty.ShortDetectionVoltage = (byte)comboBox_ShortDetectionVoltageB.SelectedIndex;
            byte[] reg0x1e = _extendProperty.Get0x1eRegValue();
            byte[] reg0x1d = _extendProperty.Get0x1dRegValueShortCur();
            byte[] reg0x0f = _extendProperty.Get0x0fRegValue();
            SendRegDataToHW(0x1B0000E8u, reg0x1d, "");
            SendRegDataToHW(0x1B000078u, reg0x0f, "");
            SendRegDataToHW(0x01B000F0u, reg0x1e, "");
            Thread.Sleep(1000);
            _extendProperty.EnableShortCircuitProtection = true;
        }
    }
}
