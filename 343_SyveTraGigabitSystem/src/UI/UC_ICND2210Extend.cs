/*
 * Edits the extended register settings of one chip type for a scan board, either as named
 * per-colour fields or as a raw grid of 16-bit registers, and sends them to hardware. A cloned
 * ChipICND2210RGBVExtendProperty in _extendProperty holds all state. Load and mode switches copy
 * it into whichever panel is visible, and SaveDataParam, sending, and leaving a panel copy the
 * visible panel back into it. Several ValueChanged handlers also write single fields straight into
 * it and refresh derived displays: current output, blank time, and the limits of the first
 * coupling value. Sends are asynchronous, and RequestComplete picks the next step by the tag
 * string each send carried.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_ICND2210Extend : UC_ChipExtendBase
    {
        #region 变量
        /// <summary>
        /// Working copy of the chip settings. It is a clone taken in the ScanBdProp setter, so UI
        /// edits reach the board's own object only through CopyTo in the ScanBdProp getter or in
        /// SaveDataParam.
        /// </summary>
        private ChipICND2210RGBVExtendProperty _extendProperty
            = new ChipICND2210RGBVExtendProperty();
        /// <summary>
        /// Default grid header texts for the index, high-byte and low-byte columns. Translate
        /// overwrites them in place, so it must run before InitRegistorList reads them.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号", "高字节", "低字节" };
        /// <summary>
        /// True only while crystalButton_Advance_Click runs UpDataMode. It tells UpDataMode to read
        /// the panel being left before showing the other one.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// While true, numericUpDown_RGain_ValueChanged returns early, so programmatic filling of
        /// the controls does not feed values back into _extendProperty halfway through.
        /// </summary>
        private bool _isIntial = false;

        #endregion

        #region 属性

        /// <summary>
        /// Pass-through accessor for the chip attribute dictionary. Nothing else in this class
        /// reads it.
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict = null; //芯片True值，内建属性块
        private ScanBoardProperty _scanBdProp = null;
        /// <summary>
        /// 单元板属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Before returning, the getter copies the working copy into the board's chip property.
            // Callers therefore always see current edits, but ScanBdProp must already have been
            // assigned.
            get
            {
                this._extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipICND2210RGBVExtendProperty);
                return this._scanBdProp;
            }
            // A chip property of any other type leaves _extendProperty unchanged and still stores
            // the board. A matching one is cloned, so later edits here do not alter the caller's
            // object until copied back.
            set
            {
                if (value.ChipPropey is ChipICND2210RGBVExtendProperty)
                {
                    ChipICND2210RGBVExtendProperty extendProp = value.ChipPropey as ChipICND2210RGBVExtendProperty;
                    this._extendProperty = (ChipICND2210RGBVExtendProperty)extendProp.Clone();
                }
                this._scanBdProp = value;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Sets the chip type and library version on the base class. The Export attribute lets MEF
        /// discover this control as a UC_ChipExtendBase.
        /// </summary>
        public UC_ICND2210Extend()
        {
            InitializeComponent();
            this.ChipType = ChipType._2210;
            ChipLibVersion = 0x00;
        }
        #endregion

        #region 方法

        /// <summary>
        /// 保存数据
        /// </summary>
        public override void SaveDataParam()
        {
            // Whichever panel matches the current mode is the source of truth. Reading the hidden
            // one would overwrite the user's edits with stale values.
            if (!_extendProperty.IsAdvancedMode)
            {
                this.GetDataFromNormalUI(ref _extendProperty);
            }
            else
            {
                this.GetDataFromAdvancedUI();
            }

            // Pushes the collected values into the board's own chip property. This assumes
            // ScanBdProp was set and holds a ChipICND2210RGBVExtendProperty.
            this._extendProperty.CopyTo(this._scanBdProp.ChipPropey as ChipICND2210RGBVExtendProperty);
        }

        #endregion

        #region 事件

        /// <summary>
        /// Load order matters. Texts are translated before the grid headers are built, the combo
        /// boxes are filled before UpdateNormalUI sets their SelectedIndex, and the grid rows exist
        /// before UpdateRegUIControl indexes them.
        /// </summary>
        private void UC_ICND2210Extend_Load(object sender, EventArgs e)
        {
            _isIntial = true;
            Translate();
            this.IntialComBoxControl();
            InitRegistorList();
            // _isClick is false here, so UpDataMode only displays _extendProperty and reads
            // nothing back from the freshly created controls.
            UpDataMode(_extendProperty.IsAdvancedMode);
            // The designer places the two panels side by side at x 6 and x 659. Moving the expert
            // panel onto the normal one and cutting the width to 644, the panel width, leaves one
            // panel visible at a time.
            panel_Expert.Location = panel_Normal.Location;
            Size = new Size(644, Size.Height);
            _isIntial = false;
        }

        /// <summary>
        /// 国际化
        /// </summary>
        private void Translate()
        {
            // GetLangControlText looks each key up in LanguageTable and is passed the current
            // Chinese default as a fallback.
            _strRegistor[0] = GetLangControlText(this.LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(this.LanguageTable, "HighByte", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(this.LanguageTable, "LowByte", _strRegistor[2]);
        }


        /// <summary>
        /// The stored property values are zero-based indexes into these lists. For example,
        /// RSlowlyOpen = 3 selects the item shown as 4. Slowly-open values must lie in 0–15 and
        /// knee voltages in 0–3, or setting SelectedIndex throws ArgumentOutOfRangeException.
        /// </summary>
        private void IntialComBoxControl()
        {
            comboBox_RSlowlyOpen.Items.Clear();
            comboBox_GSlowlyOpen.Items.Clear();
            comboBox_BSlowlyOpen.Items.Clear();
            for (int i = 0; i < 16; i++)
            {
                string strTemp = (i + 1).ToString();
                comboBox_RSlowlyOpen.Items.Add(i + 1);
                comboBox_GSlowlyOpen.Items.Add(i + 1);
                comboBox_BSlowlyOpen.Items.Add(i + 1);
            }

            comboBox_RKneeVoltage.Items.Clear();
            comboBox_GKneeVoltage.Items.Clear();
            comboBox_BKneeVoltage.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                string strTemp = (0.16 + i * 0.08).ToString();//0.08V为步长
                comboBox_RKneeVoltage.Items.Add(i + 1);
                comboBox_GKneeVoltage.Items.Add(i + 1);
                comboBox_BKneeVoltage.Items.Add(i + 1);
            }
        }
        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the grid's usable width, excluding the row header, into three equal columns
            // with 8 pixels taken off each. For example, a 638-wide grid with a 41-wide row header
            // gives (638 − 41) / 3 − 8 = 191.
            int iWith = (this.dataGridView_RegistorList.Width - this.dataGridView_RegistorList.RowHeadersWidth) / 3 - 8;
            this.dataGridView_RegistorList.Columns.Clear();

            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = "RegistorIndex";
            column.HeaderText = _strRegistor[0];
            column.DataPropertyName = "RegistorIndex";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = iWith;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "HighByte";
            column.HeaderText = _strRegistor[1];
            column.DataPropertyName = "HighByte";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = iWith;
            dataGridView_RegistorList.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "LowByte";
            column.HeaderText = _strRegistor[2];
            column.DataPropertyName = "LowByte";
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Width = iWith;
            dataGridView_RegistorList.Columns.Add(column);

            // Rows are added by hand rather than through data binding, one per entry of
            // RegisterList. Because AllowUserToAddRows is false in the designer, RowCount equals
            // the register count.
            dataGridView_RegistorList.Rows.Clear();
            this.dataGridView_RegistorList.TabStop = false;
            int iIndex = 0;
            for (int iRow = 0; iRow < _extendProperty.RegisterList.Length; iRow++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 25;
                iIndex = this.dataGridView_RegistorList.Rows.Add(row);
                // The displayed index is 1-based, so register 0 appears as row "1".
                dataGridView_RegistorList.Rows[iIndex].Cells[0].Value = (iRow + 1).ToString();
                // Each 16-bit register is split into two two-digit hex strings. For example,
                // 0x12AB shows as "12" and "AB". GetDataFromAdvancedUI joins them back the same
                // way.
                dataGridView_RegistorList.Rows[iIndex].Cells[1].Value
                    = ((byte)((_extendProperty.RegisterList[iRow] >> 8))).ToString("X2");
                dataGridView_RegistorList.Rows[iIndex].Cells[2].Value
                    = ((byte)(_extendProperty.RegisterList[iRow])).ToString("X2");

                dataGridView_RegistorList.Rows[iIndex].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[iIndex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[iIndex].Cells[2].ReadOnly = false;
            }
        }


        #region  根据模式更新UI控件
        /// <summary>
        /// 更新高级模式UI控件
        /// </summary>
        private void UpdateRegUIControl()
        {
            // Refreshes only the byte cells of existing rows. InitRegistorList must have created
            // at least RegisterList.Length rows first.
            for (int iRow = 0; iRow < _extendProperty.RegisterList.Length; iRow++)
            {
                dataGridView_RegistorList.Rows[iRow].Cells[1].Value
                    = ((byte)((_extendProperty.RegisterList[iRow] >> 8))).ToString("X2");
                dataGridView_RegistorList.Rows[iRow].Cells[2].Value
                    = ((byte)(_extendProperty.RegisterList[iRow])).ToString("X2");
            }
        }

        /// <summary>
        /// 获取高级模式UI界面数据
        /// </summary>
        private void GetDataFromAdvancedUI()
        {
            // If the grid has fewer rows than registers, the method returns and RegisterList keeps
            // its previous contents.
            if ((this.dataGridView_RegistorList == null) || (_extendProperty == null)
                || (this.dataGridView_RegistorList.RowCount < _extendProperty.RegisterList.Length))
                return;

            for (int iRow = 0; iRow < dataGridView_RegistorList.RowCount; iRow++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[iRow];
                // Parses both cells as base-16 bytes and joins them as high << 8 | low. For
                // example, "12" and "AB" give 0x12AB. A value outside 00–FF would throw here,
                // which is why CellEndEdit resets bad input to "00".
                _extendProperty.RegisterList[iRow]
                    = (ushort)((Convert.ToByte(row.Cells[1].Value.ToString(), 16) << 8)
                    | Convert.ToByte(row.Cells[2].Value.ToString(), 16));
            }
        }

        /// <summary>
        /// 刷新普通模式UI界面
        /// </summary>
        private void UpdateNormalUI(ChipICND2210RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
                return;

            // Blocks the gain handler while controls are filled. The other ValueChanged handlers
            // do not check this flag and still run, writing the same values back into
            // _extendProperty.
            _isIntial = true;

            SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationLevel, extendProperty.RShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationLevel, extendProperty.GShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationLevel, extendProperty.BShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_RShadowEliminationTime, extendProperty.RShadowEliminationTime);
            SetNumericUpDownControlValue(this.numericUpDown_GShadowEliminationTime, extendProperty.GShadowEliminationTime);
            SetNumericUpDownControlValue(this.numericUpDown_BShadowEliminationTime, extendProperty.BShadowEliminationTime);
            SetNumericUpDownControlValue(this.numericUpDown_LowAshUniformity, extendProperty.LowAshuniformity);
            this.checkBox_ShadowEliminationEn.Checked = extendProperty.ShadowEliminationEn;
            this.checkBox_FirstLineDarkEn.Checked = extendProperty.FirstLineDarkEn;
            this.checkBox_ShadowEliminationEhancedEn.Checked = extendProperty.ShadowEliminationEhancedEn;
            this.checkBox_CouplingAdjustEnhacneModeEn.Checked = extendProperty.CouplingAdjustEnhacneModeEn;
            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsention, extendProperty.RLowGrayFirstLineDarkCompsention);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsention, extendProperty.GLowGrayFirstLineDarkCompsention);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsention, extendProperty.BLowGrayFirstLineDarkCompsention);
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshColorCompensation, extendProperty.RLowGrayOffset);
            SetNumericUpDownControlValue(this.numericUpDown_GLowAshColorCompensation, extendProperty.GLowGrayOffset);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshColorCompensation, extendProperty.BLowGrayOffset);
            SetNumericUpDownControlValue(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime, extendProperty.RLowGrayFirstLineDarkCompsentionTime);
            SetNumericUpDownControlValue(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime, extendProperty.GLowGrayFirstLineDarkCompsentionTime);
            SetNumericUpDownControlValue(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime, extendProperty.BLowGrayFirstLineDarkCompsentionTime);
            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationSecond, extendProperty.RCouplingOptimizationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationSecond, extendProperty.GCouplingOptimizationTwo);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationSecond, extendProperty.BCouplingOptimizationTwo);
            this.checkBox_REnableCouplingToAdjust.Checked = extendProperty.RCouplingOptimizationTwoEn;
            this.checkBox_GEnableCouplingToAdjust.Checked = extendProperty.GCouplingOptimizationTwoEn;
            this.checkBox_BEnableCouplingToAdjust.Checked = extendProperty.BCouplingOptimizationTwoEn;

            // The maxima of the three first coupling controls are lowered to RowGrayLevel before
            // their values are assigned, so those values are checked against the gray-level bound
            // rather than the designer's 255.
            this.UpdateCouplingOptimizationFirst(extendProperty);
            SetNumericUpDownControlValue(this.numericUpDown_RCouplingOptimizationFirst, extendProperty.RCouplingOptimizationOne);
            SetNumericUpDownControlValue(this.numericUpDown_GCouplingOptimizationFirst, extendProperty.GCouplingOptimizationOne);
            SetNumericUpDownControlValue(this.numericUpDown_BCouplingOptimizationFirst, extendProperty.BCouplingOptimizationOne);
            // These are zero-based indexes into the lists IntialComBoxControl built.
            this.comboBox_RSlowlyOpen.SelectedIndex = extendProperty.RSlowlyOpen;
            this.comboBox_GSlowlyOpen.SelectedIndex = extendProperty.GSlowlyOpen;
            this.comboBox_BSlowlyOpen.SelectedIndex = extendProperty.BSlowlyOpen;
            this.comboBox_RKneeVoltage.SelectedIndex = extendProperty.RKneePointVoltage;
            this.comboBox_GKneeVoltage.SelectedIndex = extendProperty.GKneePointVoltage;
            this.comboBox_BKneeVoltage.SelectedIndex = extendProperty.BKneePointVoltage;
            SetNumericUpDownControlValue(this.numericUpDown_LineShadowEliminationLevel, extendProperty.LineShadowEliminationLevel);
            SetNumericUpDownControlValue(this.numericUpDown_LineShadowEliminationMode, extendProperty.LineShadowEliminationMode);
            SetNumericUpDownControlValue(this.numericUpDown_RGain, extendProperty.RCurrentGain);
            SetNumericUpDownControlValue(this.numericUpDown_GGain, extendProperty.GCurrentGain);
            SetNumericUpDownControlValue(this.numericUpDown_BGain, extendProperty.BCurrentGain);
            SetNumericUpDownControlValue(this.numericUpDown_RGainAmplitude, extendProperty.RCurrentAmplitude);
            SetNumericUpDownControlValue(this.numericUpDown_GGainAmplitude, extendProperty.GCurrentAmplitude);
            SetNumericUpDownControlValue(this.numericUpDown_BGainAmplitude, extendProperty.BCurrentAmplitude);

            float iR, iG, iB;
            // Output currents are recalculated from the stored gain and amplitude and shown with
            // two decimals, because the gain handler was suppressed while those controls were set.
            _extendProperty.CaculateCurrentOutput(out iR, out iG, out iB);
            textBox_RGainOutput.Text = iR.ToString("f2");
            textBox_GGainOutput.Text = iG.ToString("f2");
            textBox_BGainOutput.Text = iB.ToString("f2");

            SetNumericUpDownControlValue(this.numericUpDown_LineLen, extendProperty.Line_Len);
            SetNumericUpDownControlValue(this.numericUpDown_RowLen, extendProperty.Row_Len);


            this.checkBox_EnableToRemoveBadPoints.Checked = extendProperty.FailureEliminationEn;
            // The bad-point button is usable only while the feature checkbox is checked.
            // checkBox_EnableToRemoveBadPoints_Click keeps the same rule on user clicks.
            this.crystalButton_SetConfig.Enabled = this.checkBox_EnableToRemoveBadPoints.Checked;
            this.checkBox_BlackScreenSavingEn.Checked = extendProperty.BlackScreenSavingEn;
            SetNumericUpDownControlValue(this.numericUpDown_ScanCountOfChipOne, extendProperty.ScanCountOfChipOne);
            SetNumericUpDownControlValue(this.numericUpDown_ScanCountOfChipTwo, extendProperty.ScanCountOfChipTwo);
            SetNumericUpDownControlValue(this.numericUpDown_ScanCountOfChipThree, extendProperty.ScanCountOfChipThree);
            SetNumericUpDownControlValue(this.numericUpDown_ScanCountOfChipFour, extendProperty.ScanCountOfChipFour);
            SetNumericUpDownControlValue(this.numericUpDown_RefreshGroupNum, extendProperty.RefreshGroupNum);
            // Assigning this control can trigger numericUpDown_RowGrayLevel_ValueChanged, which
            // recomputes the coupling maxima from the new value.
            SetNumericUpDownControlValue(this.numericUpDown_RowGrayLevel, extendProperty.RowGrayLevel);

            // Blank time depends on the sender's field rate, so it is left blank until
            // SenderProperty is available.
            if (this.SenderProperty != null)
            {
                textBox_BlankTime.Text = this.CalculateDclkAllowance(this.SenderProperty.FieldRate).ToString();
            }
            _isIntial = false;
        }


        /// <summary>
        /// 获取普通模式UI界面数据
        /// </summary>
        /// <param name="extendProperty"></param>
        private void GetDataFromNormalUI(ref ChipICND2210RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
                return;

            // Designer maxima keep each NumericUpDown within the target type's range, so these
            // casts do not wrap. For example, shadow levels stop at 31 and dark-compensation
            // values at 1023.
            extendProperty.RShadowEliminationLevel = (byte)(this.numericUpDown_RShadowEliminationLevel.Value);
            extendProperty.GShadowEliminationLevel = (byte)(this.numericUpDown_GShadowEliminationLevel.Value);
            extendProperty.BShadowEliminationLevel = (byte)(this.numericUpDown_BShadowEliminationLevel.Value);
            extendProperty.RShadowEliminationTime = (byte)(this.numericUpDown_RShadowEliminationTime.Value);
            extendProperty.GShadowEliminationTime = (byte)(this.numericUpDown_GShadowEliminationTime.Value);
            extendProperty.BShadowEliminationTime = (byte)(this.numericUpDown_BShadowEliminationTime.Value);
            extendProperty.LowAshuniformity = (byte)(this.numericUpDown_LowAshUniformity.Value);
            extendProperty.ShadowEliminationEn = this.checkBox_ShadowEliminationEn.Checked;
            extendProperty.CouplingAdjustEnhacneModeEn = this.checkBox_CouplingAdjustEnhacneModeEn.Checked;
            extendProperty.FirstLineDarkEn = this.checkBox_FirstLineDarkEn.Checked;
            extendProperty.ShadowEliminationEhancedEn = this.checkBox_ShadowEliminationEhancedEn.Checked;
            extendProperty.RLowGrayOffset = (byte)(this.numericUpDown_RLowAshColorCompensation.Value);
            extendProperty.GLowGrayOffset = (byte)(this.numericUpDown_GLowAshColorCompensation.Value);
            extendProperty.BLowGrayOffset = (byte)(this.numericUpDown_BLowAshColorCompensation.Value);
            extendProperty.RLowGrayFirstLineDarkCompsention = (ushort)(this.numericUpDown_RLowGrayFirstLineDarkCompsention.Value);
            extendProperty.GLowGrayFirstLineDarkCompsention = (ushort)(this.numericUpDown_GLowGrayFirstLineDarkCompsention.Value);
            extendProperty.BLowGrayFirstLineDarkCompsention = (ushort)(this.numericUpDown_BLowGrayFirstLineDarkCompsention.Value);
            extendProperty.RLowGrayFirstLineDarkCompsentionTime = (byte)(this.numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value);
            extendProperty.GLowGrayFirstLineDarkCompsentionTime = (byte)(this.numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value);
            extendProperty.BLowGrayFirstLineDarkCompsentionTime = (byte)(this.numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value);
            extendProperty.RCouplingOptimizationTwo = (byte)(this.numericUpDown_RCouplingOptimizationSecond.Value);
            extendProperty.GCouplingOptimizationTwo = (byte)(this.numericUpDown_GCouplingOptimizationSecond.Value);
            extendProperty.BCouplingOptimizationTwo = (byte)(this.numericUpDown_BCouplingOptimizationSecond.Value);
            extendProperty.RCouplingOptimizationTwoEn = this.checkBox_REnableCouplingToAdjust.Checked;
            extendProperty.GCouplingOptimizationTwoEn = this.checkBox_GEnableCouplingToAdjust.Checked;
            extendProperty.BCouplingOptimizationTwoEn = this.checkBox_BEnableCouplingToAdjust.Checked;
            extendProperty.RCouplingOptimizationOne = (byte)(this.numericUpDown_RCouplingOptimizationFirst.Value);
            extendProperty.GCouplingOptimizationOne = (byte)(this.numericUpDown_GCouplingOptimizationFirst.Value);
            extendProperty.BCouplingOptimizationOne = (byte)(this.numericUpDown_BCouplingOptimizationFirst.Value);
            extendProperty.RCurrentGain = (byte)(this.numericUpDown_RGain.Value);
            extendProperty.GCurrentGain = (byte)(this.numericUpDown_GGain.Value);
            extendProperty.BCurrentGain = (byte)(this.numericUpDown_BGain.Value);
            extendProperty.RCurrentAmplitude = (byte)(this.numericUpDown_RGainAmplitude.Value);
            extendProperty.GCurrentAmplitude = (byte)(this.numericUpDown_GGainAmplitude.Value);
            extendProperty.BCurrentAmplitude = (byte)(this.numericUpDown_BGainAmplitude.Value);
            // SelectedIndex is stored as-is. With no selection it would be −1, and the byte cast
            // turns that into 255.
            extendProperty.RSlowlyOpen = (byte)(this.comboBox_RSlowlyOpen.SelectedIndex);
            extendProperty.GSlowlyOpen = (byte)(this.comboBox_GSlowlyOpen.SelectedIndex);
            extendProperty.BSlowlyOpen = (byte)(this.comboBox_BSlowlyOpen.SelectedIndex);
            extendProperty.RKneePointVoltage = (byte)(this.comboBox_RKneeVoltage.SelectedIndex);
            extendProperty.GKneePointVoltage = (byte)(this.comboBox_GKneeVoltage.SelectedIndex);
            extendProperty.BKneePointVoltage = (byte)(this.comboBox_BKneeVoltage.SelectedIndex);
            extendProperty.LineShadowEliminationLevel = (byte)(this.numericUpDown_LineShadowEliminationLevel.Value);
            extendProperty.LineShadowEliminationMode = (byte)(this.numericUpDown_LineShadowEliminationMode.Value);
            // RowGrayLevel and RefreshGroupNum are not read here. Their ValueChanged handlers
            // write them into _extendProperty as soon as they change.
            extendProperty.Line_Len = (ushort)(this.numericUpDown_LineLen.Value);
            extendProperty.Row_Len = (ushort)(this.numericUpDown_RowLen.Value);

            extendProperty.FailureEliminationEn = this.checkBox_EnableToRemoveBadPoints.Checked;
            extendProperty.BlackScreenSavingEn = this.checkBox_BlackScreenSavingEn.Checked;
            extendProperty.ScanCountOfChipOne = (byte)(this.numericUpDown_ScanCountOfChipOne.Value);
            extendProperty.ScanCountOfChipTwo = (byte)(this.numericUpDown_ScanCountOfChipTwo.Value);
            extendProperty.ScanCountOfChipThree = (byte)(this.numericUpDown_ScanCountOfChipThree.Value);
            extendProperty.ScanCountOfChipFour = (byte)(this.numericUpDown_ScanCountOfChipFour.Value);
        }
        #endregion

        /// <summary>
        /// 切换模式
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Setting _isClick makes UpDataMode copy the panel being left into _extendProperty, so
            // edits survive the switch. The flag is cleared at once so other UpDataMode calls
            // display only.
            this._isClick = true;
            this.UpDataMode(!_extendProperty.IsAdvancedMode);
            this._isClick = false;
        }

        /// <summary>
        /// 切换模式
        /// </summary>
        /// <param name="enable"></param>
        private void UpDataMode(bool enable)
        {
            //按钮显示内容为变更的模式
            string strContent = "";
            // enable true means advanced mode. The button caption names the mode the user would
            // switch to, not the current one.
            if (enable)
            {
                this.panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode",
                    this.LanguageTable, out strContent))
                {
                    strContent = "普通模式";
                }
                if (_isClick)
                {
                    // When switching to the grid, the normal-panel values are read first, then the
                    // grid is redrawn from RegisterList.
                    this.GetDataFromNormalUI(ref _extendProperty);
                }
                this.UpdateRegUIControl();
            }
            else
            {
                this.panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode",
                    this.LanguageTable, out strContent))
                {
                    strContent = "高级模式";
                }
                if (_isClick)
                {
                    // When switching back, the hex grid is read first, then the field controls are
                    // redrawn.
                    this.GetDataFromAdvancedUI();
                }
                this.UpdateNormalUI(_extendProperty);
            }
            this.crystalButton_Advance.Text = strContent;
            // The mode is recorded last. SaveDataParam, GetRegConfigInfo and the next Advance
            // click all branch on this flag.
            this._extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 恢复默认参数
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            if (this._extendProperty != null)
            {
                // After the defaults are restored, the panel that is currently visible decides the
                // mode. UpDataMode then redraws it, and because _isClick is false, nothing is read
                // back that would overwrite the defaults.
                _extendProperty.SetChipRegisterDefaultValue();
                if (this.panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                }
                this.UpDataMode(_extendProperty.IsAdvancedMode);
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            this.SendDataToHW();
        }

        private void SendDataToHW()
        {
            // Collects the visible panel into _extendProperty so the bytes built next reflect what
            // is on screen.
            GetRegConfigInfo();
            byte[] reg3_73 = _extendProperty.GetSpecialGroupBytes();
            // A null or empty byte group sends nothing and shows no message.
            if ((reg3_73 != null) && (reg3_73.Length > 0))
            {
                //高级标识 也需要下发
                SendRegDataToHW(0x02000093, new byte[] { (byte)(_extendProperty.IsAdvancedMode ? 1 : 0) }, "");
                // The tag "SetRegConfigData" makes RequestComplete show the success message. The
                // mode-flag send before it uses an empty tag, so it produces a message only if it
                // fails.
                SendRegDataToHW(0x1B000000, reg3_73, "SetRegConfigData");
            }
        }

        /// <summary>
        /// 获取寄存器参数
        /// </summary>
        private void GetRegConfigInfo()
        {
            if (_extendProperty.IsAdvancedMode)
            {
                this.GetDataFromAdvancedUI();
            }
            else
            {
                this.GetDataFromNormalUI(ref _extendProperty);
            }
        }

        /// <summary>
        /// All six gain and amplitude controls share this handler. UpdateCurrentGainOutput re-reads
        /// all six, so it does not matter which control raised the event.
        /// </summary>
        private void numericUpDown_RGain_ValueChanged(object sender, EventArgs e)
        {
            if (_isIntial)
                return;

            //刷新电流输出
            this._extendProperty.RCurrentGain = (byte)(this.numericUpDown_RGain.Value);
            this.UpdateCurrentGainOutput(_extendProperty);
        }

        /// <summary>
        /// Copies the three gains and three amplitudes into the given property and shows the three
        /// currents that CaculateCurrentOutput returns, formatted "f2".
        /// </summary>
        private void UpdateCurrentGainOutput(ChipICND2210RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null)
                return;

            extendProperty.RCurrentGain = (byte)(this.numericUpDown_RGain.Value);
            extendProperty.GCurrentGain = (byte)(this.numericUpDown_GGain.Value);
            extendProperty.BCurrentGain = (byte)(this.numericUpDown_BGain.Value);
            extendProperty.RCurrentAmplitude = (byte)(this.numericUpDown_RGainAmplitude.Value);
            extendProperty.GCurrentAmplitude = (byte)(this.numericUpDown_GGainAmplitude.Value);
            extendProperty.BCurrentAmplitude = (byte)(this.numericUpDown_BGainAmplitude.Value);

            float iR, iG, iB;
            extendProperty.CaculateCurrentOutput(out iR, out iG, out iB);
            textBox_RGainOutput.Text = iR.ToString("f2");
            textBox_GGainOutput.Text = iG.ToString("f2");
            textBox_BGainOutput.Text = iB.ToString("f2");
        }

        /// <summary>
        /// 行灰度值改变，更新耦合优化一有效范围
        /// </summary>
        private void numericUpDown_RowGrayLevel_ValueChanged(object sender, EventArgs e)
        {
            // Stores the new gray level and limits the three first coupling values to it. For
            // example, dropping RowGrayLevel to 32 makes 32 their new Maximum, and NumericUpDown
            // lowers any value above 32 to 32.
            if (this._extendProperty != null)
            {
                this._extendProperty.RowGrayLevel = (byte)(this.numericUpDown_RowGrayLevel.Value);
                this.UpdateCouplingOptimizationFirst(_extendProperty);
            }
        }

        /// <summary>
        /// 刷新分组数改变
        /// </summary>
        private void numericUpDown_RefreshGroupNum_ValueChanged(object sender, EventArgs e)
        {
            // This handler, like the ScanCount and LineLen handlers below, checks SenderProperty
            // before using it.
            if ((this._extendProperty != null) && (this.SenderProperty != null))
            {
                // Recomputes blank time right away, because the group count enters the formula as
                // (iGroup + 1).
                _extendProperty.RefreshGroupNum = (byte)(this.numericUpDown_RefreshGroupNum.Value);
                this.textBox_BlankTime.Text = this.CalculateDclkAllowance(SenderProperty.FieldRate).ToString();
            }
        }

        /// <summary>
        /// Each scan count is summed into iScaningCount in CalculateDclkAllowance, so changing one
        /// refreshes the blank-time display.
        /// </summary>
        private void numericUpDown_ScanCountOfChipOne_ValueChanged(object sender, EventArgs e)
        {
            if (this._extendProperty != null)
            {
                _extendProperty.ScanCountOfChipOne = (byte)(this.numericUpDown_ScanCountOfChipOne.Value);
                if (this.SenderProperty != null)
                    this.textBox_BlankTime.Text = this.CalculateDclkAllowance(this.SenderProperty.FieldRate).ToString();
            }
        }

        private void numericUpDown_ScanCountOfChipTwo_ValueChanged(object sender, EventArgs e)
        {
            if (this._extendProperty != null)
            {
                _extendProperty.ScanCountOfChipTwo = (byte)(this.numericUpDown_ScanCountOfChipTwo.Value);
                if (this.SenderProperty != null)
                    this.textBox_BlankTime.Text = this.CalculateDclkAllowance(this.SenderProperty.FieldRate).ToString();
            }
        }

        private void numericUpDown_ScanCountOfChipThree_ValueChanged(object sender, EventArgs e)
        {
            if (this._extendProperty != null)
            {
                _extendProperty.ScanCountOfChipThree = (byte)(this.numericUpDown_ScanCountOfChipThree.Value);
                if (this.SenderProperty != null)
                    this.textBox_BlankTime.Text = this.CalculateDclkAllowance(this.SenderProperty.FieldRate).ToString();
            }
        }

        private void numericUpDown_ScanCountOfChipFour_ValueChanged(object sender, EventArgs e)
        {
            if (this._extendProperty != null)
            {
                _extendProperty.ScanCountOfChipFour = (byte)(this.numericUpDown_ScanCountOfChipFour.Value);
                if (this.SenderProperty != null)
                    this.textBox_BlankTime.Text = this.CalculateDclkAllowance(this.SenderProperty.FieldRate).ToString();
            }
        }

        /// <summary>
        /// Line_Len multiplies the whole subtracted term in CalculateDclkAllowance. The row-length
        /// control has no handler and reaches _extendProperty only through GetDataFromNormalUI.
        /// </summary>
        private void numericUpDown_LineLen_ValueChanged(object sender, EventArgs e)
        {
            if (this._extendProperty != null)
            {
                this._extendProperty.Line_Len = (ushort)(this.numericUpDown_LineLen.Value);
                if (this.SenderProperty != null)
                    this.textBox_BlankTime.Text = this.CalculateDclkAllowance(this.SenderProperty.FieldRate).ToString();
            }
        }

        /// <summary>
        /// 更新耦合优化一有效范围
        /// </summary>
        private void UpdateCouplingOptimizationFirst(ChipICND2210RGBVExtendProperty extendProp)
        {
            // RowGrayLevel is a byte, so the maximum these controls can reach here is 255,
            // matching their designer maximum.
            if (extendProp != null)
            {
                this.numericUpDown_RCouplingOptimizationFirst.Maximum = extendProp.RowGrayLevel;
                this.numericUpDown_GCouplingOptimizationFirst.Maximum = extendProp.RowGrayLevel;
                this.numericUpDown_BCouplingOptimizationFirst.Maximum = extendProp.RowGrayLevel;
            }
        }

        /// <summary>
        /// 去除坏点功能
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            // Stores the checkbox state and sends the whole group. On success with the box
            // checked, RequestComplete follows up with a second command tagged
            // "RemovePointResetCmd".
            _extendProperty.FailureEliminationEn = this.checkBox_EnableToRemoveBadPoints.Checked;
            byte[] reg3_73 = _extendProperty.GetSpecialGroupBytes();
            if (reg3_73 != null)
            {
                SendRegDataToHW(0x1B000000, reg3_73, "RemoveBadPointEn");
            }
        }


        /// <summary>
        /// Unchecking sends the group at once, and RequestComplete then reports cancellation.
        /// Checking only enables the button, and the actual send waits for
        /// crystalButton_GetRidOfTheBadPoints_Click.
        /// </summary>
        private void checkBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            this.crystalButton_SetConfig.Enabled = this.checkBox_EnableToRemoveBadPoints.Checked;

            if (_extendProperty != null)
            {
                _extendProperty.FailureEliminationEn = this.checkBox_EnableToRemoveBadPoints.Checked;
                byte[] reg3_73 = _extendProperty.GetSpecialGroupBytes();
                if (!this.checkBox_EnableToRemoveBadPoints.Checked)
                {
                    if (reg3_73 != null)
                    {
                        SendRegDataToHW(0x1B000000, reg3_73, "RemoveBadPointEn");
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// 计算工程寄存器3-12推荐所需要的空闲时间
        /// </summary>
        /// <param name="vsFreq"></param>
        /// <returns></returns>
        private int CalculateDclkAllowance(float vsFreq)
        {
            // Returns 0 when there is no working copy. The catch below also returns 0 for any
            // failure, such as a RegisterList shorter than 33 entries or a missing board property.
            if (_extendProperty == null)
                return 0;

            int iDclk = 0;
            try
            {
                #region 数据初始化

                int iGclkTotal = 0;
                int iRow = 0;
                int iGroup = 0;

                int iScaningCount = 0;
                // Keeps the largest of the three GetBitsValue(…, 7, 4) results from registers 16,
                // 24 and 32.
                iGclkTotal = UShortOperation.GetBitsValue(_extendProperty.RegisterList[16], 7, 4) > UShortOperation.GetBitsValue(_extendProperty.RegisterList[24], 7, 4) ? UShortOperation.GetBitsValue(_extendProperty.RegisterList[16], 7, 4) : UShortOperation.GetBitsValue(_extendProperty.RegisterList[24], 7, 4);
                iGclkTotal = iGclkTotal > UShortOperation.GetBitsValue(_extendProperty.RegisterList[32], 7, 4) ? iGclkTotal : UShortOperation.GetBitsValue(_extendProperty.RegisterList[32], 7, 4);
                iRow = _extendProperty.RowGrayLevel;
                iGroup = _extendProperty.RefreshGroupNum;
                iScaningCount = _extendProperty.ScanCountOfChipOne + _extendProperty.ScanCountOfChipTwo
                    + _extendProperty.ScanCountOfChipThree + _extendProperty.ScanCountOfChipFour;

                #endregion
                // This ratio comes from the board's DclkUnitCycle and the Gclk P, M and N
                // settings. The subtracted term below is divided by it.
                float ilinePulse = 125.0f / _scanBdProp.DclkUnitCycle
                    * ((float)_extendProperty.GclkFreqP / (_extendProperty.GclkFreqM * _extendProperty.GclkFreqN));
                //计算公式
                iDclk = (int)(1000.0f / (vsFreq) * 1000.0f - _extendProperty.Line_Len * iScaningCount * (iGroup + 1) / ilinePulse);
            }
            catch
            {
                return 0;
            }

            return iDclk;
        }

        #region  通讯返回
        protected override void RequestComplete(Nova.Message.Common.PackageResults packageRes,
                                                Nova.IO.Port.CommResults comRes,
                                                AckResults
                                                ackType,
                                                string strTag)
        {
            // Communication results can arrive on a non-UI thread. The call re-enters itself
            // through Invoke so that message boxes and control changes run on the UI thread.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new MethodInvoker(() => { this.RequestComplete(packageRes, comRes, ackType, strTag); }));
                return;
            }
            else
            {
                string strTemp = "";
                // A send counts as successful only when the ack, port and package results are all
                // OK. Any other combination shows the failure message, whatever the tag.
                if ((ackType == Common.AckResults.OK)
                    && (comRes == Nova.IO.Port.CommResults.OK)
                    && (packageRes == Nova.Message.Common.PackageResults.ok))
                {
                    // The tag chosen by the sender selects the follow-up. An unmatched tag on
                    // success, such as the empty tag of the mode-flag send, does nothing.
                    if (strTag == "SetRegConfigData")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd",
                            this.LanguageTable, out strTemp))
                        {
                            strTemp = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "",
                                   MessageBoxButtons.OK, MessageBoxIconType.Success);
                    }

                    //取消去除坏点
                    else if (strTag == "RemoveBadPointEn")
                    {
                        // The checkbox state at completion decides the path. Unchecked ends with a
                        // success message. Checked continues the two-step removal by sending the
                        // reset command after CustomTransform.Delay(200, 5).
                        if (!this.checkBox_EnableToRemoveBadPoints.Checked)
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", this.LanguageTable, out strTemp))
                            {
                                strTemp = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "",
                                MessageBoxButtons.OK, MessageBoxIconType.Success);
                        }
                        else
                        {
                            CustomTransform.Delay(200, 5);
                            SendRegDataToHW(0x0100009E, new byte[] { 2 }, "RemovePointResetCmd");
                        }
                    }

                    //重置
                    else if (strTag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", 
                            this.LanguageTable, out strTemp))
                        {
                            strTemp = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "",
                                   MessageBoxButtons.OK, MessageBoxIconType.Success);
                        // Re-enables the bad-point button once the second step of the removal has
                        // been confirmed.
                        this.crystalButton_SetConfig.Enabled = true;
                    }

                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strTemp))
                    {
                        strTemp = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "",
                        MessageBoxButtons.OK, MessageBoxIconType.Warn);
                }
            }
        }
        #endregion

        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strTemp = string.Empty;
            int iRow = e.RowIndex;
            int iColumn = e.ColumnIndex;
            if (!CustomTransform.GetLanguageString("InputDataFormat", this.LanguageTable, out strTemp))
            {
                strTemp = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }

            try
            {
                // Parses the edited cell as hex. The range check also catches strings that parse
                // to negatives, such as "FFFFFFFF", which gives −1, and values that are too large,
                // such as "1FF", which gives 511.
                int iValue = Convert.ToInt32(dataGridView_RegistorList.Rows[iRow].Cells[iColumn].Value.ToString(), 16);
                if (iValue < 0 || iValue > 255)
                {
                    dataGridView_RegistorList.Rows[iRow].Cells[iColumn].Value = 0.ToString("X2");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Warn);
                }
            }
            catch
            {
                // Unparsable text, or an empty cell whose Value is null and makes ToString throw,
                // is replaced with "00". This keeps GetDataFromAdvancedUI's Convert.ToByte calls
                // from failing later.
                dataGridView_RegistorList.Rows[iRow].Cells[iColumn].Value = 0.ToString("X2");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Warn);
            }
        }
    }
}
