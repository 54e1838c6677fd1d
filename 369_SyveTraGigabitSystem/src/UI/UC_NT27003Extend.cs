/*
 * Provides the MEF-exported extension panel that edits a chip property object holding red, green,
 * blue and VRed register arrays and sends the result to hardware. The panel has two views: a form
 * of named fields and an expert grid of raw hex register words. _extendProperty is the working
 * copy. ScanBdProp loads it and hands it out, the Update*UI methods push it into the controls, and
 * the Get*FromUI methods pull control values back into it. Load builds the grid and combo boxes
 * before UpDateModel picks the visible panel. Switching views first saves the view being left.
 * Sending runs SaveDataParam, then writes three byte groups through SendSynchronizeCmd, which
 * blocks on each write for up to 5000 ms.
 */
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_NT27003Extend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        #region 成员变量
        /// <summary>
        /// Working copy that every view reads from and writes to. The ScanBdProp setter replaces it
        /// with a clone, so edits made here do not reach the caller's object until ScanBdProp is
        /// read or SaveDataParam runs.
        /// </summary>
        private ChipNT27003RGBVExtendProperty _extendProperty = new ChipNT27003RGBVExtendProperty();

        /// <summary>
        /// Reports a fixed library version of 0 to the base class.
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 扩展属性
        /// </summary>
        public override Common.ScanBoardProperty ScanBdProp
        {
            get
            {
                // Each read pushes the working copy into the board property before returning it.
                // If ChipPropey is not a ChipNT27003RGBVExtendProperty, the as cast passes null to
                // CopyTo.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipNT27003RGBVExtendProperty);
                return this._scanBoardProperty;
            }
            set
            {
                // Only a chip property of this exact family replaces the working copy. For any
                // other type, _extendProperty keeps its previous values while the board property
                // itself is still replaced below.
                if (value.ChipPropey is ChipNT27003RGBVExtendProperty)
                {
                    ChipNT27003RGBVExtendProperty extendProperty = value.ChipPropey as ChipNT27003RGBVExtendProperty;
                    // The control edits a clone, not the caller's instance, so cancelling or
                    // ignoring the panel leaves the caller's object as it was.
                    _extendProperty = (ChipNT27003RGBVExtendProperty)extendProperty.Clone();
                }
                // Stored even when its ChipPropey was not accepted, so later reads of ScanBdProp
                // copy into whatever ChipPropey this object holds.
                this._scanBoardProperty = value;
            }
        }
        /// <summary>
        /// Board property returned through ScanBdProp. SaveDataParam and the default-value button
        /// point its ChipPropey at _extendProperty itself.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// One-element array so Translate can replace the header text in place before
        /// InitRegistorList reads it.
        /// </summary>
        private string[] _strRegistor = new string[] { "寄存器编号" };
        private string[] _strRegistorValue = new string[] { "寄存器值" };
        /// <summary>
        /// Headers of grid columns 1 to 4 in the order red, green, blue, VRed. Its length of 4 also
        /// sets the divisor in the column-width formula in InitRegistorList.
        /// </summary>
        private string[] _strRegistorUI = { "Port0", "Port1", "Port2", "Port3" };
        private string[] _pointDetect = { "正常", "开路", "短路" };
        /// <summary>
        /// Entries 0 and 1 are the row-label prefixes in InitRegistorList. Entry 0 ends in a space,
        /// which gives labels such as "Global 1", while entry 1 gives "IC1".
        /// </summary>
        private string[] _advanceUIName = { "Global ", "IC", "Local" };
        /// <summary>
        /// Index 0 means off and index 1 means on. This matches the rule, used in both directions
        /// by the combo-box code, that selected index 1 stands for true.
        /// </summary>
        private string[] _strSwitch = { "关闭", "开启" };
        private byte[] _binByteData = new byte[2500];
        private string myFilePath = string.Empty;
        private string myFileName = string.Empty;

        /// <summary>
        /// Set only by the mode button. It tells UpDateModel to carry values from the view being
        /// left into the one being shown, then UpDateModel clears it.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True while UpDateModel rewrites the button text, so crystalButton_expert_TextChanged
        /// does not overwrite the text it is setting.
        /// </summary>
        private bool _isInitUI = false;
        #endregion

        #region 构造
        public UC_NT27003Extend()
        {
            this.InitializeComponent();
            // Sets the base-class ChipType to ChipType.四零三三 after the designer controls exist.
            this.ChipType = ChipType.四零三三;
        }
        #endregion
        #region Function

        /// <summary>
        /// The order matters. The labels must be translated before the grid headers and row labels
        /// copy them, and the grid and combo items must exist before UpDateModel fills the visible
        /// view from _extendProperty.
        /// </summary>
        private void UC_NT27003Extend_Load(object sender, EventArgs e)
        {
            this.UpdateLanguage();
            this.Translate();
            this.InitRegistorList();
            this.InitComboBox();
            this.UpDateModel(_extendProperty.IsAdvancedMode);
            // Both panels are placed side by side in the designer. Here the expert panel moves on
            // top of the normal one, and from then on only the Visible toggle decides which one
            // shows.
            panel_Expert.Location = panel_Normal.Location;
			// Cuts the designer width of 1290 down to 654 so only the shared panel area and the
			// buttons below it stay in view.
			this.Size = new System.Drawing.Size(654, this.Size.Height);
        }

        /// <summary>
        /// Rebuilds the three on/off lists from _strSwitch, then selects each from the matching
        /// boolean in _extendProperty.
        /// </summary>
        private void InitComboBox()
        {
            comboBox_OverTemperatureProtection.Items.Clear();
            comboBox_OpenFillBlackSwitch.Items.Clear();
            comboBox_ErrorDetectMode.Items.Clear();
            // Adds exactly two items to each list, in the order off, on, so a selected index of 1
            // always means on.
            for (int i = 0; i <= 1; i++)
            {
                this.comboBox_OverTemperatureProtection.Items.Add(_strSwitch[i]);
                this.comboBox_OpenFillBlackSwitch.Items.Add(_strSwitch[i]);
                this.comboBox_ErrorDetectMode.Items.Add(_strSwitch[i]);
            }
            // True selects index 1 and false selects index 0. GetNormalFromUI reverses this, and
            // it treats any index other than 1, including -1, as false.
            comboBox_OverTemperatureProtection.SelectedIndex = _extendProperty.OverTemperatureProtection ? 1 : 0;
            comboBox_OpenFillBlackSwitch.SelectedIndex = _extendProperty.OpenFillBlackSwitch ? 1 : 0;
            comboBox_ErrorDetectMode.SelectedIndex = _extendProperty.ErrorDetectMode ? 1 : 0;
        }

        /// <summary>
        /// 传递扩展属性参数
        /// </summary>
        public override void SaveDataParam()
        {
            // Only the visible view is read back. Edits in the hidden view have already been
            // carried over by UpDateModel when the user switched views.
            if (_extendProperty.IsAdvancedMode)
            {
                this.GetAdvancedFromUI();
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                this.GetNormalFromUI();
                _extendProperty.IsAdvancedMode = false;
            }
            ResetScanBdPropData();
            // From here on ChipPropey and _extendProperty are the same instance, so later edits to
            // the working copy show through the board property.
            this._scanBoardProperty.ChipPropey = _extendProperty;
            this._extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipNT27003RGBVExtendProperty);
        }

        private void ResetScanBdPropData()
        {
        }

        /// <summary>
        /// Replaces the default texts in the label arrays with entries from LanguageTable. A
        /// missing key keeps the current text as the fallback. Load runs this before
        /// InitRegistorList, which copies these arrays into column headers and row labels.
        /// </summary>
        private void Translate()
        {
            _strRegistor[0] = GetLangControlText(this.LanguageTable, "RegisterID", _strRegistor[0]);//寄存器编号
            _pointDetect[0] = GetLangControlText(this.LanguageTable, "PointCommn", _pointDetect[0]);//点检测正常
            _pointDetect[1] = GetLangControlText(this.LanguageTable, "PointOpen", _pointDetect[1]);//点检测开路
            _pointDetect[2] = GetLangControlText(this.LanguageTable, "PointShort", _pointDetect[2]);//点检测短路

            _strRegistorUI[0] = GetLangControlText(this.LanguageTable, "Port0", _strRegistorUI[0]);//红
            _strRegistorUI[1] = GetLangControlText(this.LanguageTable, "Port1", _strRegistorUI[1]);//绿
            _strRegistorUI[2] = GetLangControlText(this.LanguageTable, "Port2", _strRegistorUI[2]);//蓝
            _strRegistorUI[3] = GetLangControlText(this.LanguageTable, "Port3", _strRegistorUI[3]);//虚拟红

            _advanceUIName[0] = GetLangControlText(this.LanguageTable, "Global", _advanceUIName[0]);  //全局
            _advanceUIName[1] = GetLangControlText(this.LanguageTable, "IC", _advanceUIName[1]);  //单IC
            _advanceUIName[2] = GetLangControlText(this.LanguageTable, "Local", _advanceUIName[2]);  //局部
        }




        /// <summary>
        /// 更新高级属性的UI
        /// </summary>
        private void UpdateAdvancedUI()
        {
            // Rewrites only cell values in the rows built by InitRegistorList, which must already
            // hold four rows per register index. Row 4*index+k belongs to red, green, blue and
            // VRed for k from 0 to 3. Labels and read-only flags are left unchanged.
            for (int index = 0; index < _extendProperty.REG_LENGTH/4; ++index)//循坏四十九次
            {

                // Columns run in reverse block order: cell 1 shows slot index+147 and cell 4 shows
                // slot index+0. For index 2, the red row is row 8 and shows slots 149, 100, 51 and
                // 2 as four-digit uppercase hex, so 26 appears as 001A.
                dataGridView_RegistorList.Rows[4 * index + 0].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[(index + 147)].ToString("X4");
                dataGridView_RegistorList.Rows[4 * index + 0].Cells[2].Value = _extendProperty.RedProperty.RegisterArray[(index + 98)].ToString("X4");
                dataGridView_RegistorList.Rows[4 * index + 0].Cells[3].Value = _extendProperty.RedProperty.RegisterArray[(index + 49)].ToString("X4");
                dataGridView_RegistorList.Rows[4 * index + 0].Cells[4].Value = _extendProperty.RedProperty.RegisterArray[(index + 0)].ToString("X4");

                dataGridView_RegistorList.Rows[4 * index + 1].Cells[1].Value = _extendProperty.GreenProperty.RegisterArray[(index + 147)].ToString("X4");
                dataGridView_RegistorList.Rows[4 * index + 1].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[(index + 98)].ToString("X4");
                dataGridView_RegistorList.Rows[4 * index + 1].Cells[3].Value = _extendProperty.GreenProperty.RegisterArray[(index + 49)].ToString("X4");
                dataGridView_RegistorList.Rows[4 * index + 1].Cells[4].Value = _extendProperty.GreenProperty.RegisterArray[(index + 0)].ToString("X4");

                dataGridView_RegistorList.Rows[4 * index + 2].Cells[1].Value = _extendProperty.BlueProperty.RegisterArray[(index + 147)].ToString("X4");
                dataGridView_RegistorList.Rows[4 * index + 2].Cells[2].Value = _extendProperty.BlueProperty.RegisterArray[(index + 98)].ToString("X4");
                dataGridView_RegistorList.Rows[4 * index + 2].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[(index + 49)].ToString("X4");
                dataGridView_RegistorList.Rows[4 * index + 2].Cells[4].Value = _extendProperty.BlueProperty.RegisterArray[(index + 0)].ToString("X4");

                dataGridView_RegistorList.Rows[4 * index + 3].Cells[1].Value = _extendProperty.VRedProperty.RegisterArray[(index + 147)].ToString("X4");
                dataGridView_RegistorList.Rows[4 * index + 3].Cells[2].Value = _extendProperty.VRedProperty.RegisterArray[(index + 98)].ToString("X4");
                dataGridView_RegistorList.Rows[4 * index + 3].Cells[3].Value = _extendProperty.VRedProperty.RegisterArray[(index + 49)].ToString("X4");
                dataGridView_RegistorList.Rows[4 * index + 3].Cells[4].Value = _extendProperty.VRedProperty.RegisterArray[(index + 0)].ToString("X4"); 
            }
        }

        /// <summary>
        /// 更新高级属性参数
        /// </summary>
        private void GetAdvancedFromUI()
        {
            // Guards the only reference it checks. Rows and cell values are used below without
            // checks.
            if (dataGridView_RegistorList == null)
            {
                return;
            }
            // Reverse of UpdateAdvancedUI, using the same row and column mapping, so a round trip
            // through the grid puts each word back in its slot.
            for (int index = 0; index < _extendProperty.REG_LENGTH / 4; ++index)//循环四十九次，对于红色成员来说
            {
                DataGridViewRow dataGridViewRow = dataGridView_RegistorList.Rows[4 * index + 0];
                // Parses the text as base 16 into a ushort. There is no try/catch here, so null or
                // unparsable cell text throws to the caller. The CellEndEdit handler resets bad
                // edits to 0000 before they reach this point.
                _extendProperty.RedProperty.RegisterArray[(index + 147)] = Convert.ToUInt16(dataGridViewRow.Cells[1].Value.ToString(), 16);
                _extendProperty.RedProperty.RegisterArray[(index + 98)] = Convert.ToUInt16(dataGridViewRow.Cells[2].Value.ToString(), 16);
                _extendProperty.RedProperty.RegisterArray[(index + 49)] = Convert.ToUInt16(dataGridViewRow.Cells[3].Value.ToString(), 16);
                _extendProperty.RedProperty.RegisterArray[(index + 0)] = Convert.ToUInt16(dataGridViewRow.Cells[4].Value.ToString(), 16);

                DataGridViewRow dataGridViewRow1 = dataGridView_RegistorList.Rows[4 * index + 1];
                _extendProperty.GreenProperty.RegisterArray[(index + 147)] = Convert.ToUInt16(dataGridViewRow1.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[(index + 98)] = Convert.ToUInt16(dataGridViewRow1.Cells[2].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[(index + 49)] = Convert.ToUInt16(dataGridViewRow1.Cells[3].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegisterArray[(index + 0)] = Convert.ToUInt16(dataGridViewRow1.Cells[4].Value.ToString(), 16);

                DataGridViewRow dataGridViewRow2 = dataGridView_RegistorList.Rows[4 * index + 2];
                _extendProperty.BlueProperty.RegisterArray[(index + 147)] = Convert.ToUInt16(dataGridViewRow2.Cells[1].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[(index + 98)] = Convert.ToUInt16(dataGridViewRow2.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[(index + 49)] = Convert.ToUInt16(dataGridViewRow2.Cells[3].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegisterArray[(index + 0)] = Convert.ToUInt16(dataGridViewRow2.Cells[4].Value.ToString(), 16);

                DataGridViewRow dataGridViewRow3 = dataGridView_RegistorList.Rows[4 * index + 3];
                _extendProperty.VRedProperty.RegisterArray[(index + 147)] = Convert.ToUInt16(dataGridViewRow3.Cells[1].Value.ToString(), 16);
                _extendProperty.VRedProperty.RegisterArray[(index + 98)] = Convert.ToUInt16(dataGridViewRow3.Cells[2].Value.ToString(), 16);
                _extendProperty.VRedProperty.RegisterArray[(index + 49)] = Convert.ToUInt16(dataGridViewRow3.Cells[3].Value.ToString(), 16);
                _extendProperty.VRedProperty.RegisterArray[(index + 0)] = Convert.ToUInt16(dataGridViewRow3.Cells[4].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// 更新普通属性的UI
        /// </summary>
        private void UpdateNormalUI()
        {
            // Pushes every named field of the working copy into its control through the base-class
            // helpers. It is called when the normal view is shown and after defaults are restored.
            SetNumericUpDownControlValue(this.numericUpDown_ScanShadowEliminationTime, _extendProperty.ScanShadowEliminationTime);
            SetNumericUpDownControlValue(this.numericUpDown_ScanShadowEliminationVoltage, _extendProperty.ScanShadowEliminationVoltage);
            SetNumericUpDownControlValue(this.numericUpDown_ScanOpeningDelayTime, _extendProperty.ScanOpeningDelayTime);
            SetNumericUpDownControlValue(this.numericUpDown_ScanCloseingDelayTime, _extendProperty.ScanCloseingDelayTime);
            SetNumericUpDownControlValue(this.numericUpDown_ShadowEliminationVoltageR, _extendProperty.ShadowEliminationVoltageR);
            SetNumericUpDownControlValue(this.numericUpDown_ShadowEliminationVoltageG, _extendProperty.ShadowEliminationVoltageG);
            SetNumericUpDownControlValue(this.numericUpDown_ShadowEliminationVoltageB, _extendProperty.ShadowEliminationVoltageB);
            SetNumericUpDownControlValue(this.numericUpDown_OpenVoltageR, _extendProperty.OpenCircuitDetectVoltageR);
            SetNumericUpDownControlValue(this.numericUpDown_OpenVoltageG, _extendProperty.OpenCircuitDetectVoltageG);
            SetNumericUpDownControlValue(this.numericUpDown_OpenVoltageB, _extendProperty.OpenCircuitDetectVoltageB);
            SetNumericUpDownControlValue(this.numericUpDown_PrechargeVoltagR, _extendProperty.PrechargeVoltagR);
            SetNumericUpDownControlValue(this.numericUpDown_PrechargeVoltagG, _extendProperty.PrechargeVoltagG);
            SetNumericUpDownControlValue(this.numericUpDown_PrechargeVoltagB, _extendProperty.PrechargeVoltagB);
            SetNumericUpDownControlValue(this.numericUpDown_RedRangeGain, _extendProperty.CurrentRangeSelectR);
            SetNumericUpDownControlValue(this.numericUpDown_GreenRangeGain, _extendProperty.CurrentRangeSelectG);
            SetNumericUpDownControlValue(this.numericUpDown_BlueRangeGain, _extendProperty.CurrentRangeSelectB);
            SetNumericUpDownControlValue(this.numericUpDown_PulseWidthCompensationR, _extendProperty.PWMCompensationR);
            SetNumericUpDownControlValue(this.numericUpDown_PulseWidthCompensationG, _extendProperty.PWMCompensationG);
            SetNumericUpDownControlValue(this.numericUpDown_PulseWidthCompensationB, _extendProperty.PWMCompensationB);
            SetNumericUpDownControlValue(this.numericUpDown_ColorTemperatureAdjustOneHighR, _extendProperty.ColorTemperatureAdjustOneHighR);
            SetNumericUpDownControlValue(this.numericUpDown_ColorTemperatureAdjustOneHighG, _extendProperty.ColorTemperatureAdjustOneHighG);
            SetNumericUpDownControlValue(this.numericUpDown_ColorTemperatureAdjustOneHighB, _extendProperty.ColorTemperatureAdjustOneHighB);
            SetNumericUpDownControlValue(this.numericUpDown_ColorTemperatureAdjustTwoHighR, _extendProperty.ColorTemperatureAdjustTwoHighR);
            SetNumericUpDownControlValue(this.numericUpDown_ColorTemperatureAdjustTwoHighG, _extendProperty.ColorTemperatureAdjustTwoHighG);
            SetNumericUpDownControlValue(this.numericUpDown_ColorTemperatureAdjustTwoHighB, _extendProperty.ColorTemperatureAdjustTwoHighB);
            SetNumericUpDownControlValue(this.numericUpDown_ColorTemperatureAdjustOneLowR, _extendProperty.ColorTemperatureAdjustOneLowR);
            SetNumericUpDownControlValue(this.numericUpDown_ColorTemperatureAdjustOneLowG, _extendProperty.ColorTemperatureAdjustOneLowG);
            SetNumericUpDownControlValue(this.numericUpDown_ColorTemperatureAdjustOneLowB, _extendProperty.ColorTemperatureAdjustOneLowB);
            SetNumericUpDownControlValue(this.numericUpDown_ColorTemperatureAdjustTwoLowR, _extendProperty.ColorTemperatureAdjustTwoLowR);
            SetNumericUpDownControlValue(this.numericUpDown_ColorTemperatureAdjustTwoLowG, _extendProperty.ColorTemperatureAdjustTwoLowG);
            SetNumericUpDownControlValue(this.numericUpDown_ColorTemperatureAdjustTwoLowB, _extendProperty.ColorTemperatureAdjustTwoLowB);
            // Booleans are turned into the on/off combo index: true gives 1 and false gives 0.
            SetComBoxControlValue(this.comboBox_OverTemperatureProtection, _extendProperty.OverTemperatureProtection ? 1 : 0);
            SetComBoxControlValue(this.comboBox_OpenFillBlackSwitch, _extendProperty.OpenFillBlackSwitch ? 1 : 0);
            SetComBoxControlValue(this.comboBox_ErrorDetectMode, _extendProperty.ErrorDetectMode ? 1 : 0);
            SetNumericUpDownControlValue(this.numericUpDown_CurrentGainR, _extendProperty.CurrentGainR);
            SetNumericUpDownControlValue(this.numericUpDown_CurrentGainG, _extendProperty.CurrentGainG);
            SetNumericUpDownControlValue(this.numericUpDown_CurrentGainB, _extendProperty.CurrentGainB);
        }

        /// <summary>
        /// 更新普通属性参数
        /// </summary>
        private void GetNormalFromUI()
        {
            // Copies each control value into the working copy. The decimal values are cast to int
            // or byte to match the property's field types.
            this._extendProperty.ScanShadowEliminationTime = (int)this.numericUpDown_ScanShadowEliminationTime.Value;
            this._extendProperty.ScanShadowEliminationVoltage = (int)this.numericUpDown_ScanShadowEliminationVoltage.Value;
            this._extendProperty.ScanOpeningDelayTime = (int)this.numericUpDown_ScanOpeningDelayTime.Value;
            this._extendProperty.ScanCloseingDelayTime = (int)this.numericUpDown_ScanCloseingDelayTime.Value;
            
            this._extendProperty.ShadowEliminationVoltageR = (int)this.numericUpDown_ShadowEliminationVoltageR.Value;
            this._extendProperty.ShadowEliminationVoltageG = (int)this.numericUpDown_ShadowEliminationVoltageG.Value;
            this._extendProperty.ShadowEliminationVoltageB = (int)this.numericUpDown_ShadowEliminationVoltageB.Value;
            // The byte casts are fed by controls whose designer maximum is 3, 7 or 31, with the
            // default minimum of 0. The current-gain controls allow up to 511 and are cast to int,
            // so none of these casts truncates within the designer limits.
            this._extendProperty.OpenCircuitDetectVoltageR = (byte)this.numericUpDown_OpenVoltageR.Value;
            this._extendProperty.OpenCircuitDetectVoltageG = (byte)this.numericUpDown_OpenVoltageG.Value;
            this._extendProperty.OpenCircuitDetectVoltageB = (byte)this.numericUpDown_OpenVoltageB.Value;
            this._extendProperty.PrechargeVoltagR = (int)this.numericUpDown_PrechargeVoltagR.Value;
            this._extendProperty.PrechargeVoltagG = (int)this.numericUpDown_PrechargeVoltagG.Value;
            this._extendProperty.PrechargeVoltagB = (int)this.numericUpDown_PrechargeVoltagB.Value;
            this._extendProperty.CurrentRangeSelectR = (byte)this.numericUpDown_RedRangeGain.Value;
            this._extendProperty.CurrentRangeSelectG = (byte)this.numericUpDown_GreenRangeGain.Value;
            this._extendProperty.CurrentRangeSelectB = (byte)this.numericUpDown_BlueRangeGain.Value;
            this._extendProperty.PWMCompensationR = (byte)this.numericUpDown_PulseWidthCompensationR.Value;
            this._extendProperty.PWMCompensationG = (byte)this.numericUpDown_PulseWidthCompensationG.Value;
            this._extendProperty.PWMCompensationB = (byte)this.numericUpDown_PulseWidthCompensationB.Value;
            this._extendProperty.ColorTemperatureAdjustOneHighR = (byte)this.numericUpDown_ColorTemperatureAdjustOneHighR.Value;
            this._extendProperty.ColorTemperatureAdjustOneHighG = (byte)this.numericUpDown_ColorTemperatureAdjustOneHighG.Value;
            this._extendProperty.ColorTemperatureAdjustOneHighB = (byte)this.numericUpDown_ColorTemperatureAdjustOneHighB.Value;
            this._extendProperty.ColorTemperatureAdjustTwoHighR = (byte)this.numericUpDown_ColorTemperatureAdjustTwoHighR.Value;
            this._extendProperty.ColorTemperatureAdjustTwoHighG = (byte)this.numericUpDown_ColorTemperatureAdjustTwoHighG.Value;
            this._extendProperty.ColorTemperatureAdjustTwoHighB = (byte)this.numericUpDown_ColorTemperatureAdjustTwoHighB.Value;
            this._extendProperty.ColorTemperatureAdjustOneLowR = (byte)this.numericUpDown_ColorTemperatureAdjustOneLowR.Value;
            this._extendProperty.ColorTemperatureAdjustOneLowG = (byte)this.numericUpDown_ColorTemperatureAdjustOneLowG.Value;
            this._extendProperty.ColorTemperatureAdjustOneLowB = (byte)this.numericUpDown_ColorTemperatureAdjustOneLowB.Value;
            this._extendProperty.ColorTemperatureAdjustTwoLowR = (byte)this.numericUpDown_ColorTemperatureAdjustTwoLowR.Value;
            this._extendProperty.ColorTemperatureAdjustTwoLowG = (byte)this.numericUpDown_ColorTemperatureAdjustTwoLowG.Value;
            this._extendProperty.ColorTemperatureAdjustTwoLowB = (byte)this.numericUpDown_ColorTemperatureAdjustTwoLowB.Value;
            // Only index 1 counts as on, so a combo with no selection (-1) stores false.
            this._extendProperty.OverTemperatureProtection = (comboBox_OverTemperatureProtection.SelectedIndex == 1 ? true : false);
            this._extendProperty.OpenFillBlackSwitch = (comboBox_OpenFillBlackSwitch.SelectedIndex == 1 ? true : false);
            this._extendProperty.ErrorDetectMode = (comboBox_ErrorDetectMode.SelectedIndex == 1 ? true : false);
            this._extendProperty.CurrentGainR = (int)this.numericUpDown_CurrentGainR.Value;
            this._extendProperty.CurrentGainG = (int)this.numericUpDown_CurrentGainG.Value;
            this._extendProperty.CurrentGainB = (int)this.numericUpDown_CurrentGainB.Value;
        }

        /// <summary>
        /// Builds five text columns, then REG_LENGTH/4 groups of four rows for red, green, blue and
        /// VRed, and fills them with the current register words.
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the width left after the row header across the five columns, less 5 pixels
            // each. For example, a 628-pixel grid with a 48-pixel header gives (628-48)/5-5 = 111.
            int widthCol = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / (_strRegistorUI.Length + 1) - 5;

            // Columns and rows are cleared first, so a second call rebuilds the grid instead of
            // adding to it.
            this.dataGridView_RegistorList.Columns.Clear();
            DataGridViewTextBoxColumn colInfo = new DataGridViewTextBoxColumn();
            colInfo.Name = "RegistorIndex";
            colInfo.HeaderText = _strRegistor[0];
            colInfo.DataPropertyName = "RegistorIndex";
            colInfo.ReadOnly = true;
            colInfo.SortMode = DataGridViewColumnSortMode.NotSortable;
            colInfo.Width = widthCol;
            this.dataGridView_RegistorList.Columns.Add(colInfo);

            colInfo = new DataGridViewTextBoxColumn();
            colInfo.Name = "RedChipRegistor";
            colInfo.HeaderText = _strRegistorUI[0];
            colInfo.DataPropertyName = "RedChipRegistor";
            colInfo.ReadOnly = true;
            colInfo.SortMode = DataGridViewColumnSortMode.NotSortable;
            colInfo.Width = widthCol;
            this.dataGridView_RegistorList.Columns.Add(colInfo);

            colInfo = new DataGridViewTextBoxColumn();
            colInfo.Name = "GreenChipRegistor";
            colInfo.HeaderText = _strRegistorUI[1];
            colInfo.DataPropertyName = "GreenChipRegistor";
            colInfo.ReadOnly = true;
            colInfo.SortMode = DataGridViewColumnSortMode.NotSortable;
            colInfo.Width = widthCol;
            this.dataGridView_RegistorList.Columns.Add(colInfo);

            colInfo = new DataGridViewTextBoxColumn();
            colInfo.Name = "BlueChipRegistor";
            colInfo.HeaderText = _strRegistorUI[2];
            colInfo.DataPropertyName = "BlueChipRegistor";
            colInfo.ReadOnly = true;
            colInfo.SortMode = DataGridViewColumnSortMode.NotSortable;
            colInfo.Width = widthCol;
            this.dataGridView_RegistorList.Columns.Add(colInfo);

            colInfo = new DataGridViewTextBoxColumn();
            colInfo.Name = "VRedChipRegistor";
            colInfo.HeaderText = _strRegistorUI[3];
            colInfo.DataPropertyName = "VRedChipRegistor";
            colInfo.ReadOnly = true;
            colInfo.SortMode = DataGridViewColumnSortMode.NotSortable;
            colInfo.Width = widthCol;
            this.dataGridView_RegistorList.Columns.Add(colInfo);

            this.dataGridView_RegistorList.Rows.Clear();
            this.dataGridView_RegistorList.TabStop = false;

            // globalLocal numbers the rows of the first nine register indices. IC starts at 9, so
            // its first increment gives 10, and 10/10 gives label number 1.
            int index = 0;
            int globalLocal = 0;
            int IC = 9;

            for (int indexReg = 0; indexReg < _extendProperty.REG_LENGTH / 4; indexReg++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;

                index = this.dataGridView_RegistorList.Rows.Add(row);

                // The first nine register indices give 36 rows, labelled Global 1 to Global 36
                // with the default prefix. This check is repeated for each of the four colour
                // rows.
                if (indexReg < 9)
                {
                    globalLocal++;
                    dataGridView_RegistorList.Rows[index].Cells[0].Value = _advanceUIName[0] + globalLocal.ToString();
                }
                else
                {
                    IC++;
                    // Integer division gives ten rows the same number: rows 36 to 45 carry IC 10
                    // to 19 and show IC1, and rows 46 to 55 show IC2. So one IC number spans two
                    // and a half register indices.
                    dataGridView_RegistorList.Rows[index].Cells[0].Value = _advanceUIName[1] + (IC / 10).ToString();
                }
                // Uses the same reversed block mapping as UpdateAdvancedUI: cell 1 holds slot
                // indexReg+147 and cell 4 holds slot indexReg+0.
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.RedProperty.RegisterArray[(indexReg + 147)].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.RedProperty.RegisterArray[(indexReg + 98)].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.RedProperty.RegisterArray[(indexReg + 49)].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[4].Value = _extendProperty.RedProperty.RegisterArray[(indexReg + 0)].ToString("X4");
                // Column 0 holds the row label and is marked read-only at cell level. The four
                // register cells are marked editable.
                this.dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                this.dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[4].ReadOnly = false;


                row = new DataGridViewRow();
                row.Height = 30;

                index = this.dataGridView_RegistorList.Rows.Add(row);

                if (indexReg < 9)
                {
                    globalLocal++;
                    dataGridView_RegistorList.Rows[index].Cells[0].Value = _advanceUIName[0] + globalLocal.ToString();
                }
                else
                {
                    IC++;
                    dataGridView_RegistorList.Rows[index].Cells[0].Value = _advanceUIName[1] + (IC / 10).ToString();
                }
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.GreenProperty.RegisterArray[(indexReg + 147)].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.GreenProperty.RegisterArray[(indexReg + 98)].ToString("X4"); 
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.GreenProperty.RegisterArray[(indexReg + 49)].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[4].Value = _extendProperty.GreenProperty.RegisterArray[(indexReg + 0)].ToString("X4");
                this.dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                this.dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[4].ReadOnly = false;


                row = new DataGridViewRow();
                row.Height = 30;

                index = this.dataGridView_RegistorList.Rows.Add(row);
                if (indexReg < 9)
                {
                    globalLocal++;
                    dataGridView_RegistorList.Rows[index].Cells[0].Value = _advanceUIName[0] + globalLocal.ToString();
                }
                else
                {
                    IC++;
                    dataGridView_RegistorList.Rows[index].Cells[0].Value = _advanceUIName[1] + (IC / 10).ToString();
                }
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.BlueProperty.RegisterArray[(indexReg + 147)].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.BlueProperty.RegisterArray[(indexReg + 98)].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.BlueProperty.RegisterArray[(indexReg + 49)].ToString("X4"); 
                dataGridView_RegistorList.Rows[index].Cells[4].Value = _extendProperty.BlueProperty.RegisterArray[(indexReg + 0)].ToString("X4");
                this.dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                this.dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[4].ReadOnly = false;



                row = new DataGridViewRow();
                row.Height = 30;

                index = this.dataGridView_RegistorList.Rows.Add(row);
                if (indexReg < 9)
                {
                    globalLocal++;
                    dataGridView_RegistorList.Rows[index].Cells[0].Value = _advanceUIName[0] + globalLocal.ToString();
                }
                else
                {
                    IC++;
                    dataGridView_RegistorList.Rows[index].Cells[0].Value = _advanceUIName[1] + (IC / 10).ToString();
                }
                dataGridView_RegistorList.Rows[index].Cells[1].Value = _extendProperty.VRedProperty.RegisterArray[(indexReg + 147)].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[2].Value = _extendProperty.VRedProperty.RegisterArray[(indexReg + 98)].ToString("X4");
                dataGridView_RegistorList.Rows[index].Cells[3].Value = _extendProperty.VRedProperty.RegisterArray[(indexReg + 49)].ToString("X4"); 
                dataGridView_RegistorList.Rows[index].Cells[4].Value = _extendProperty.VRedProperty.RegisterArray[(indexReg + 0)].ToString("X4");
                this.dataGridView_RegistorList.Rows[index].Cells[0].ReadOnly = true;
                this.dataGridView_RegistorList.Rows[index].Cells[1].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[2].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[3].ReadOnly = false;
                this.dataGridView_RegistorList.Rows[index].Cells[4].ReadOnly = false;
            }
        }

        /// <summary>
        /// 高级属性按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Marks the switch as user-driven, so UpDateModel saves the view being left before it
            // shows the other one.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            UpDateModel(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 更新预览模式
        /// </summary>
        /// <param name="enable"></param>
        private void UpDateModel(bool enable)
        {
            // Without both objects there is nothing to show or save, so the visible panel and the
            // button text stay as they are.
            if (_scanBoardProperty == null || _extendProperty == null)
            {
                 return;
            }
            // Raised for the whole method so the text assignment below does not trigger the
            // TextChanged handler's own rewrite.
            _isInitUI = true;
            string strInfo = "";
            if (enable)
            {
                this.panel_Expert.Visible = true;
                // The button shows the mode it will switch to: "normal mode" text while the expert
                // grid is visible.
                if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out strInfo))
                {
                    strInfo = "普通模式";
                }
                this.crystalButton_Advance.Text = strInfo;
                // On a user switch, the form values go into the working copy first, then the grid
                // is redrawn from it. Edits made in the form therefore show up in the grid. On
                // Load this step is skipped, because InitRegistorList has just filled the grid.
                if (_isClick)
                {
                    this.GetNormalFromUI();
                    this.UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else
            {
                this.panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out strInfo))
                {
                    strInfo = "高级模式";
                }
                this.crystalButton_Advance.Text = strInfo ;
                
                // On a user switch back, the grid words are parsed into the working copy before
                // the form is refreshed from it. This parse throws on any cell that is not valid
                // hex.
                if (_isClick)
                {
                    this.GetAdvancedFromUI();
                    _isClick = false;
                }
                // Runs on every call to the normal view, including Load, which is the first time
                // the form controls get the working copy's values.
                this.UpdateNormalUI();
            }
            // Keeps the stored flag equal to the panel shown, so SaveDataParam reads the right
            // view.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }


        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // Skipped while UpDateModel is running. Otherwise any outside change to the text is
            // replaced with the label for the current panel.
            if (!_isInitUI)
            {
                string strInfo = "高级模式";
                // The visible panel, not the stored flag, decides which text to use.
                if (this.panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out strInfo))
                    {
                        strInfo = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out strInfo))
                    {
                        strInfo = "高级模式";
                    }
                }
                this.crystalButton_Advance.Text = strInfo;
            }
        }

        /// <summary>
        /// 恢复默认值按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string strMsg = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            // Nothing changes unless the user confirms with OK.
            if (CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OKCancel,
                MessageBoxIconType.Query) == DialogResult.OK)
            {
                // Resets the working copy's registers to defaults. Any unsaved edits in either
                // view are discarded.
                this._extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();
                // Ties the board property to the working copy, the same way SaveDataParam does, so
                // the defaults are what ScanBdProp returns.
                this._scanBoardProperty.ChipPropey = this._extendProperty;
                this._extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipNT27003RGBVExtendProperty);
                // Only the visible view is redrawn. The hidden one gets the defaults when the user
                // switches, because the switch carries values over.
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    this.UpdateAdvancedUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    this.UpdateNormalUI();
                }
            }
        }

        /// <summary>
        /// 发送按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // All of the send logic lives in SendRegData, so the button and any other caller take
            // the same path.
            SendRegData();
        }

        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string format = string.Empty;
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            if (!CustomTransform.GetLanguageString("InputDataFormatError", this.LanguageTable, out format))
            {
                format = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            }
            try
            {
                // Reads the edited text as base 16. A null value, an empty string or a non-hex
                // string throws and ends in the catch below.
                int value = System.Convert.ToInt32(dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value.ToString(),
                    16);
                // Catches parses outside one 16-bit word. "1FFFF" gives 131071, which is over the
                // limit. "FFFFFFFF" parses as -1, which is below zero. Both reset the cell to
                // 0000.
                if (value < 0 || value > 65535)
                {
                    dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, format, "",
                        MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            catch
            {
                // Any parse failure also resets the cell to 0000, so GetAdvancedFromUI later finds
                // only valid hex in edited cells.
                dataGridView_RegistorList.Rows[rowIndex].Cells[columnIndex].Value = 0.ToString("X4");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, format, "",
                       MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        #region Send Message

        private void SendRegData()
        {
            if (_extendProperty == null) return;
            // Saves the visible view first, so the bytes built below reflect what is on screen.
            SaveDataParam();
            // The first write always goes to 0x1B000000. SendSynchronizeCmd splits that address
            // into high 0x1B00 and low 0x0000.
            byte[] commandPara = _extendProperty.GetSpecialGroupBytes();
            SendSynchronizeCmd(0x1B000000, commandPara);

            //发送扩展屏寄存器
            byte[] bytes1 = _extendProperty.GetFirstGroupBytes();
            byte[] bytes2 = _extendProperty.GetSecondGroupBytes();
            // The two register groups are sent only when both byte arrays exist. If either is
            // null, only the first write happens.
            if (bytes1 != null && bytes2 != null)
            {
               // The writes run in order. Each blocks until its callback fires or 5000 ms pass, so
               // one click can wait up to about 15 seconds.
               SendSynchronizeCmd(0x0200008D, bytes1);
               SendSynchronizeCmd(0x020000EA, bytes2);
            }
        }

        /// <summary>
        /// 接收数据重写处理消息函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Shows message boxes, so it must run on the control's thread. Calls from other
            // threads are sent through Invoke to this same method.
            if (!InvokeRequired)
            {
                string result = string.Empty;
                if (e.Request.AckCode == 0
                        && e.Request.CommResult == Nova.IO.Port.CommResults.Success
                        && e.Request.PackResult == PackageResults.ok)
                {
                    // Success is reported only for these two tags, and other successful requests
                    // stay silent. Requests built by SendSynchronizeCmd carry a null tag, so if
                    // one reaches this handler it can only produce the failure message.
                    if (e.Request.Tag == "SendRegistorDataToHW" || e.Request.Tag == "SendEnableErrGain")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out result))
                        {
                            result = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, result, "", MessageBoxButtons.OK,
                            MessageBoxIconType.Information);
                        return;
                    }
                }
                else
                {
                    // Any failed request produces the warning, whatever its tag. This covers a
                    // non-zero ack code, a port error or a bad package.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out result))
                    {
                        result = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, result, "", MessageBoxButtons.OK,
                        MessageBoxIconType.Warning);
                    return;
                }
            }
            else
            {
                // Re-enters this method on the UI thread with the same arguments. Invoke waits
                // until it has run.
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                Invoke(handler, new object[] { sender, e });
                return;
            }
        }

        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            // Written by the callback and read after the wait. It stays false if no callback
            // arrives in time.
            bool isSuccess = false;
            // Starts unsignalled. The callback signals it to release the WaitOne below.
            System.Threading.AutoResetEvent reset = new System.Threading.AutoResetEvent(false);
            PackageRequestWriteData req = new PackageRequestWriteData(
                SelectedPortName,//端口名称
                254,//发送端地址
                Common.SystemAddress.SENDER_BROADCAST_ADDRESS,//接收端地址
                1,//分配地址
                Common.SystemAddress.PORT_BROADCAST_ADDRESS,//控制器接收端口
                Common.SystemAddress.SCANBOARD_BROADCAST_ADDRESS,//扫描板接收端口
                (ushort)(address >> 16),//地址高16位
                (ushort)address,//地址低16位
                0,//保留位
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,//超时时间
                null,//标签 
                false,//是否需要转义
                data,
                data.Length,
                null,
                (obj, e) =>
                {
                    // A write counts as successful only when all three checks pass: a zero ack
                    // code, a successful port result and a good package result.
                    isSuccess = false;
                    if (e.Request.AckCode == 0
                       && e.Request.CommResult == Nova.IO.Port.CommResults.Success
                       && e.Request.PackResult == PackageResults.ok)
                    {
                        isSuccess = true;
                    }
                    // Wakes the waiting caller. The catch covers a callback that runs after the
                    // caller has already closed the event.
                    try { reset.Set(); } catch (ObjectDisposedException) { }
                }

                );

            // If the request cannot be queued, no callback is expected, so the event is closed and
            // false is returned without waiting.
            if (!ServerProxy.SendRequestWriteData(req))
            {
                reset.Close();
                return false;
            }
            // After a timeout the method returns false. A callback that arrives later finds the
            // event already released and does nothing.
            if (!reset.WaitOne(5000))
            {
                reset.Close();
                return false;
            }
            reset.Close();
            // Returns the result the callback recorded: true only for a full success within the
            // wait.
            return isSuccess;
        }
        #endregion
        #endregion
    }
}
