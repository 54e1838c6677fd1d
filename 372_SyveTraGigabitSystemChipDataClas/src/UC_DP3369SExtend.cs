/*
 * A WinForms user control, exported through MEF as a UC_ChipExtendBase, that edits the chip
 * extension settings of a scan board. The ScanBdProp setter clones a matching
 * ChipDP3369SRGBVExtendProperty into _extendProperty, and the getter copies that working clone
 * back into the scan board's chip property. On Load it translates texts, sets up the current-gain
 * controls, builds the register grid, fills the combo boxes, fills both the grid and the ordinary
 * view, and then shows one panel according to IsAdvancedMode. When the mode button toggles panels,
 * values from the panel being left are first written into _extendProperty, so both views stay on
 * one shared copy. Two helpers convert between a coefficient and a register value using
 * DclkUnitCycle and GclkFrequencyCoefficient.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_DP3369SExtend : UC_ChipExtendBase
    {
        #region 字段

        /// <summary>
        /// Working clone that every control reads from and writes to; the caller's object changes
        /// only when the ScanBdProp getter copies it back. It stays null until the setter receives
        /// a ChipDP3369SRGBVExtendProperty, yet Load and the getter dereference it, so the setter
        /// must run first.
        /// </summary>
        private ChipDP3369SRGBVExtendProperty _extendProperty;
        /// <summary>
        /// Object handed out by the ScanBdProp getter; the setter replaces it with the incoming
        /// value, whatever its chip type.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// Set only by the mode button, so that UpdateMode pulls data out of the panel being left;
        /// the first UpdateMode call from Load sees false and pulls nothing.
        /// </summary>
        private Boolean _isClick                                       = false;
        /// <summary>
        /// True while UpdateMode runs, so the button's TextChanged handler leaves the text that
        /// UpdateMode has just set.
        /// </summary>
        private Boolean _isInitUI                                      = false;
        /// <summary>
        /// These four are copied from the cloned property each time the setter gets a matching chip
        /// type.
        /// </summary>
        private UInt16  _displayRefreshRate;
        private UInt16  _lineGraydepth;
        private Byte    _gclkFrequencyCoefficient;
        private Byte    _highGrayIndependentRefresh;
        private Label   label_CouplingCoefficient;
        /// <summary>
        /// Headers of the four grid columns, in column order; Translate overwrites the entries in
        /// place, so it has to run before InitRegistorList reads them.
        /// </summary>
        private String[] _strRegistor = new[] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };
        private Label label_redChip;
        private Label label_greenChip;
        private Label label_blueChip;
        /// <summary>
        /// Shared item list for the red, green and blue inflection-point combo boxes; the order of
        /// the entries fixes each item's index.
        /// </summary>
        private String[] _strConstantCurrentOutputInflectPointLevel = new String[] { "0.18V-0.28V", "0.20V-0.30V", "0.23V-0.4V", "0.26-0.5V", "0.34V-0.6V" };
        private String[] _strCurrentOutputRange = new String[] { "0.5mA-18mA", "0.5mA-21mA", "0.5mA-25mA", "0.5mA-30mA", "0.5mA-36mA" };
        /// <summary>
        /// The item order fixes the selected index of the black-screen energy combo box.
        /// </summary>
        private String[] _strBlackScreenConseverEnergy = new String[] { "效果优先", "黑屏节能", "低功耗优先" };
        /// <summary>
        /// Index 0 goes with IsExternalResistor == 0 and index 1 with any other value, as
        /// InitComboBox selects.
        /// </summary>
        private String[] _strIsExternalResistor = new String[] { "有外置电阻", "无外置电阻" };
        /// <summary>
        /// Fixed text put into the black-screen text box by InitComboBox, after Translate may have
        /// replaced it.
        /// </summary>
        private String strDynamicConverseEnergy = "动态节能";
        private Panel panel_Normal;
        private CrystalButton crystalButton_DefalutValue;
        private CrystalButton crystalButton_Send;
        private CrystalButton crystalButton_Advance;
        private CrystalButton crystalButton_GetRidOfTheBadPoints;
        private CheckBox checkBox_SetConfig;
        private NumericUpDown numericUpDown_BEliminateShadowMoment;
        private NumericUpDown numericUpDown_GEliminateShadowMoment;
        private NumericUpDown numericUpDown_REliminateShadowMoment;
        private NumericUpDown numericUpDown_BEliminateShadowLevel;
        private NumericUpDown numericUpDown_BEliminateShadowTime;
        private NumericUpDown numericUpDown_GEliminateShadowLevel;
        private NumericUpDown numericUpDown_GEliminateShadowTime;
        private NumericUpDown numericUpDown_REliminateShadowLevel;
        private NumericUpDown numericUpDown_REliminateShadowTime;
        private NumericUpDown numericUpDown_BCouplingOptimizationOne;
        private NumericUpDown numericUpDown_GCouplingOptimizationOne;
        private NumericUpDown numericUpDown_RCouplingOptimizationOne;
        private Label lable_ShadowEliminationMoment;
        private NumericUpDown numericUpDown_BCouplingOptimizationLevel;
        private NumericUpDown numericUpDown_BLowGrayPittingOptimization;
        private NumericUpDown numericUpDown_BCouplingOptimizationCoefficient;
        private NumericUpDown numericUpDown_GCouplingOptimizationLevel;
        private NumericUpDown numericUpDown_GLowGrayPittingOptimization;
        private NumericUpDown numericUpDown_GCouplingOptimizationCoefficient;
        private NumericUpDown numericUpDown_RLowGrayPittingOptimization;
        private NumericUpDown numericUpDown_RCouplingOptimizationLevel;
        private NumericUpDown numericUpDown_RCouplingOptimizationCoefficient;
        private Label lable_FirstLineCompsLevel;
        private Panel panel_Expert;
        private DataGridView dataGridView_RegistorList;
        private Label label_CouplingOptimization1;
        private NumericUpDown numericUpDown_BLowGrayDisplayEffectEnhanceThree;
        private NumericUpDown numericUpDown_GLowGrayDisplayEffectEnhanceThree;
        private NumericUpDown numericUpDown_RLowGrayDisplayEffectEnhanceThree;
        private NumericUpDown numericUpDown_RGammaSmooth;
        private Label label_ShadowEliminationLevel1;
        private Label label_SetConstantCurrent;
        private Label lb_LowGrayDisplayEnhance;
        private Label label_CouplingOptimization;
        private Label lable_LowGreyPittingOptimization;
        private Label label_CouplingOptimizationGrade;
        private Label label_BlackScreenDynamicConserveEnergy;
        private Label label_LowGrayDisplayEffectEnhanceThree;
        private CheckBox checkBox_gShadowEliminationEnable_3;
        private CheckBox checkBox_gShadowEliminationEnhanced;
        private CheckBox checkBox_gShadowEliminationEnable_2;
        private CheckBox checkBox_EnableCouplingG;
        private CheckBox checkBox_EnableCouplingB;
        private CheckBox checkBox_EnableCouplingR;
        private CheckBox checkBox_BOpenCircuitProtection;
        private CheckBox checkBox_enableEnhanceFirsScan;
        private CheckBox checkBox_BlueStar;
        private CheckBox checkBox_GradientoptimizationProG;
        private CheckBox checkBox_GradientoptimizationProB;
        private CheckBox checkBox_GradientoptimizationProR;
        private NumericUpDown numericUpDown_BGammaSmooth;
        private NumericUpDown numericUpDown_GGammaSmooth;
        private GroupBox groupBox_OtherConfig;
        private GroupBox groupBox_DisplayEffectAdjust;
        private GroupBox groupBox_OutputCurrentSetting;
        private TextBox textBox_BCurrentOutputRange;
        private TextBox textBox_GCurrentOutputRange;
        private TextBox textBox_RCurrentOutputRange;
        private Label lable_CurrentOutputRange;
        private CheckBox checkBox_rShadowEliminationEnable_2;
        private CheckBox checkBox_rShadowEliminationEnable_3;
        private CheckBox checkBox_rShadowEliminationEnhanced;
        private ComboBoxWithTooltip ComboBox_BConstantCurrentOutputInflectPointLevel;
        private ComboBoxWithTooltip ComboBox_GConstantCurrentOutputInflectPointLevel;
        private ComboBoxWithTooltip ComboBox_RConstantCurrentOutputInflectPointLevel;
        private ComboBoxWithTooltip ComboBox_BlackScreenDynamicConserveEnergy;
        private TextBox textBox_BlackScreenDynamicConserveEnergy;
        private Label label_Prompt;
        private NumericUpDown numericUpDown_BCurrentGainTwo;
        private NumericUpDown numericUpDown_GCurrentGainTwo;
        private NumericUpDown numericUpDown_RCurrentGainTwo;
        private Label label_CurrGain2;
        private Label label_IsExternalResistor;
        private ComboBoxWithTooltip comboBox_IsExternalResistor;
        private CheckBox checkBox_GreenStar;
        private UC_ChipCurrentGain uC_ChipCurrentGain2;
        private CheckBox checkBox_EnableToRemoveBadPoints;
        private CheckBox checkBox_GEnableCouplingEnhan;
        private CheckBox checkBox_GCurrentWork;
        private Label label_ShadowEliminationTime;
        private Label label_WithoutResistant;
        private NumericUpDown numericUpDown_WithoutResistantB;
        private NumericUpDown numericUpDown_WithoutResistantG;
        private NumericUpDown numericUpDown_WithoutResistantR;
        private Label lb_resistance;
        private Label label_RCurrentResistance;
        private Label label_GCurrentResistance;
        private Label label_BCurrentResistance;
        private NumericUpDown numericUpDown_Res;
        private NumericUpDown numericUpDown_Ges;
        private NumericUpDown numericUpDown_Bes;
        private NumericUpDown numericUpDown_gammaredLow;
        private Label label_gammaLowGray;
        private NumericUpDown numericUpDown_gammagreenLow;
        private CheckBox checkBox_GainSynchronous;
        private NumericUpDown numericUpDown_gammablueLow;
        private CheckBox checkBox_GOpenCircuitProtection;
        private CheckBox checkBox_GradientOptimization;
        private CheckBox checkBox_GEnableCouplingToAdjust;
        private NumericUpDown numericUpDown_BCouplingOptimizationTwo;
        private NumericUpDown numericUpDown_GCouplingOptimizationTwo;
        private NumericUpDown numericUpDown_RCouplingOptimizationTwo;
        private Label label_EnableCouplingToAdjust;
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private CheckBox checkBox_OpenCurrentHalvedB;
        private CheckBox checkBox_OpenCurrentHalvedG;
        private CheckBox checkBox_OpenCurrentHalvedR;
        private NumericUpDown numericUpDown_LowGrayB;
        private NumericUpDown numericUpDown_LowGrayG;
        private NumericUpDown numericUpDown_LowGrayR;
        private Label checkBox_LowGrayOptimization;
        private NumericUpDown numericUpDown_BOpenFast;
        private NumericUpDown numericUpDown_GOpenFast;
        private NumericUpDown numericUpDown_ROpenFast;
        private Label label_FastOpenChannel;
        private CheckBox checkBox_LowAshColorB;
        private CheckBox checkBox_LowAshColorR;
        private CheckBox checkBox_LowAshColorG;
        private IContainer components = null;

        #endregion

        public UC_DP3369SExtend()
        {
            // Creates the designer controls; every other method here uses them, so it has to come
            // first.
            InitializeComponent();

            // 设置独有的ChipType属性
            ChipType = new ChipType(377, false);
        }

        #region 属性

        /// <summary>
        /// Before handing the scan board out, the getter copies the edited clone into its chip
        /// property via an as-cast, which gives null when that chip property is of another type.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipDP3369SRGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // Only a matching chip type replaces the clone and the cached timing values; for
                // any other type the previous _extendProperty stays while _scanBoardProperty still
                // takes the new value.
                if (value.ChipPropey is ChipDP3369SRGBVExtendProperty)
                {
                    var tmpChipProp = value.ChipPropey as ChipDP3369SRGBVExtendProperty;
                    // Cloned so that edits in the UI do not touch the caller's object until the
                    // getter runs.
                    _extendProperty = (ChipDP3369SRGBVExtendProperty)tmpChipProp.Clone();

                    _displayRefreshRate         = _extendProperty.DisplayRefreshRate;
                    _lineGraydepth              = _extendProperty.LineGraydepth;
                    _gclkFrequencyCoefficient   = _extendProperty.GclkFrequencyCoefficient;
                    _highGrayIndependentRefresh = _extendProperty.HighGrayIndependentRefresh;
                }

                _scanBoardProperty = value;
            }
        }

        #endregion

        #region 事件

        #region UC_ChipExtendBase事件重载

        /// <summary>
        /// The order matters: Translate comes before the grid and combo boxes so that they pick up
        /// translated texts, and the grid must exist before UpdateAdvanceUI writes into its rows.
        /// </summary>
        private void UC_DP3369SExtend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Translate(); // 翻译控件文本
            InitCurrentGain();
            InitRegistorList();
            InitComboBox();
            UpdateAdvanceUI();
            UpdateOrdinaryUI();

            // At this point _isClick is false, so this call only sets panel visibility and the
            // button text and redraws the chosen view, without reading the other panel.
            UpdateMode(_extendProperty.IsAdvancedMode);

            // Both panels sit at the same spot, and UpdateMode keeps exactly one of them visible.
            panel_Expert.Location = panel_Normal.Location;
            Size = new Size(666, Size.Height);
            // These handlers are attached only after the controls are filled, so the values set
            // during Load raise none of them. Each colour's gamma-smooth and low-gray gamma boxes
            // share one handler.
            this.numericUpDown_RGammaSmooth.ValueChanged += new EventHandler(NumericUpDownR_ValueChanged);
            this.numericUpDown_GGammaSmooth.ValueChanged += new EventHandler(NumericUpDownG_ValueChanged);
            this.numericUpDown_BGammaSmooth.ValueChanged += new EventHandler(NumericUpDownB_ValueChanged);
            this.numericUpDown_gammaredLow.ValueChanged += new EventHandler(NumericUpDownR_ValueChanged);
            this.numericUpDown_gammagreenLow.ValueChanged += new EventHandler(NumericUpDownG_ValueChanged);
            this.numericUpDown_gammablueLow.ValueChanged += new EventHandler(NumericUpDownB_ValueChanged);
        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            // With no language table, the Chinese defaults in the arrays and fields stay as they
            // are.
            if (LanguageTable != null)
            {
                _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
                _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
                _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
                _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);
                _strBlackScreenConseverEnergy[0] = GetLangControlText(LanguageTable, "EffectFirst", _strBlackScreenConseverEnergy[0]);
                _strBlackScreenConseverEnergy[1] = GetLangControlText(LanguageTable, "BlackEnergySaving", _strBlackScreenConseverEnergy[1]);
                _strBlackScreenConseverEnergy[2] = GetLangControlText(LanguageTable, "LowPowerPriority", _strBlackScreenConseverEnergy[2]);
                strDynamicConverseEnergy = GetLangControlText(LanguageTable, "DynamicEnergySaving", strDynamicConverseEnergy);
                _strIsExternalResistor[0] = CustomTransform.GetLanguageStringDefault("HavingExternalResistor", LanguageTable, "有外置电阻");
                _strIsExternalResistor[1] = CustomTransform.GetLanguageStringDefault("WithoutExternalResistor", LanguageTable, "无外置电阻");
                // Title of the first gain control, which InitCurrentGain fills with the bad-point
                // removal gains.
                uC_ChipCurrentGain1.SetTitleText(CustomTransform.GetLanguageStringDefault("CurrentGainOfDecayingPoint", LanguageTable, "去坏点电流增益"));
            }
        }

        /// <summary>
        /// Returns without touching any control when there is no property yet. Otherwise it clamps
        /// the three low-gray boxes, then gives both gain controls the step info before
        /// SetCurrentGain2 and SetCurrentGain1 push steps into them.
        /// </summary>
        private void InitCurrentGain()
        {
            if (this._extendProperty == null)
            { return; }
            this.SetLowGrayRRange(this.numericUpDown_LowGrayR);
            this.SetLowGrayRRange(this.numericUpDown_LowGrayG);
            this.SetLowGrayRRange(this.numericUpDown_LowGrayB);

            this.uC_ChipCurrentGain2.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            this.SetCurrentGain2();
            this.SetCurrentGain1();
        }

        /// <summary>
        /// The value is clamped first and the Maximum set after. Example with LineGraydepth 64: a
        /// value of 100 becomes 64 with Maximum 64, and a value of 30 stays 30 with Maximum 64. The
        /// same call can also raise Maximum when the depth is larger.
        /// </summary>
        private void SetLowGrayRRange(NumericUpDown numericUp)
        {
            if (numericUp.Value >= this._extendProperty.LineGraydepth)
            {
                numericUp.Value = this._extendProperty.LineGraydepth;
            }
            numericUp.Maximum = _extendProperty.LineGraydepth;
        }

        /// <summary>
        /// Each raw colour gain is turned into a step index by GetStepCurrentGain; only the steps
        /// reach the second gain control, and the gain values that come out are not used.
        /// </summary>
        private void SetCurrentGain2()
        {
            Int32 stepR;
            Single gainR;
            this._extendProperty.GetStepCurrentGain(this._extendProperty.RedGain, out stepR, out gainR);
            Int32 stepG;
            Single gainG;
            this._extendProperty.GetStepCurrentGain(this._extendProperty.GreenGain, out stepG, out gainG);
            Int32 stepB;
            Single gainB;
            this._extendProperty.GetStepCurrentGain(this._extendProperty.BlueGain, out stepB, out gainB);
            this.uC_ChipCurrentGain2.SetCurrentGain(stepR, stepG, stepB);
        }

        /// <summary>
        /// The items are cleared first, so calling it again replaces the list instead of adding the
        /// entries twice.
        /// </summary>
        private void InitComboBoxItemNew(ComboBox comboBox, String[] strVal)
        {
            comboBox.Items.Clear();
            foreach (string item in strVal)
            {
                comboBox.Items.Add(item);
            }
        }

        private void InitComboBox()
        {
            InitComboBoxItemNew(ComboBox_RConstantCurrentOutputInflectPointLevel, _strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItemNew(ComboBox_GConstantCurrentOutputInflectPointLevel, _strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItemNew(ComboBox_BConstantCurrentOutputInflectPointLevel, _strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItemNew(ComboBox_BlackScreenDynamicConserveEnergy, _strBlackScreenConseverEnergy);
            textBox_BlackScreenDynamicConserveEnergy.Text = strDynamicConverseEnergy;
            InitComboBoxItemNew(comboBox_IsExternalResistor, _strIsExternalResistor);
            // Any nonzero IsExternalResistor selects the second item.
            comboBox_IsExternalResistor.SelectedIndex = this._extendProperty.IsExternalResistor == 0 ? 0 : 1;
        }

        #endregion

        /// <summary>
        /// 初始化芯片寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            #region 设置表头

            // Splits the grid width, less the row-header width, into four columns, minus 5 each.
            // Example: width 500 with row header 40 gives (500 − 40) / 4 − 5 = 110.
            var defaultWidth = (dataGridView_RegistorList.Width - dataGridView_RegistorList.RowHeadersWidth) / 4 - 5;
            dataGridView_RegistorList.Columns.Clear();
            // 寄存器序号
            var txtCol = new DataGridViewTextBoxColumn();
            txtCol.Name             = "RegistorIndex";
            txtCol.HeaderText       = _strRegistor[0];
            txtCol.DataPropertyName = "RegistorIndex";
            txtCol.ReadOnly         = true;
            txtCol.SortMode         = DataGridViewColumnSortMode.NotSortable;
            txtCol.Width            = defaultWidth;
            dataGridView_RegistorList.Columns.Add(txtCol);
            // RGB-R
            txtCol                  = new DataGridViewTextBoxColumn();
            txtCol.Name             = "RedChipRegistor";
            txtCol.HeaderText       = _strRegistor[1];
            txtCol.DataPropertyName = "RedChipRegistor";
            txtCol.ReadOnly         = true;
            txtCol.SortMode         = DataGridViewColumnSortMode.NotSortable;
            txtCol.Width            = defaultWidth;
            dataGridView_RegistorList.Columns.Add(txtCol);
            // RGB-G
            txtCol                  = new DataGridViewTextBoxColumn();
            txtCol.Name             = "GreenChipRegistor";
            txtCol.HeaderText       = _strRegistor[2];
            txtCol.DataPropertyName = "GreenChipRegistor";
            txtCol.ReadOnly         = true;
            txtCol.SortMode         = DataGridViewColumnSortMode.NotSortable;
            txtCol.Width            = defaultWidth;
            dataGridView_RegistorList.Columns.Add(txtCol);
            // RGB-B
            txtCol                  = new DataGridViewTextBoxColumn();
            txtCol.Name             = "BlueChipRegistor";
            txtCol.HeaderText       = _strRegistor[3];
            txtCol.DataPropertyName = "BlueChipRegistor";
            txtCol.ReadOnly         = true;
            txtCol.SortMode         = DataGridViewColumnSortMode.NotSortable;
            txtCol.Width            = defaultWidth;
            dataGridView_RegistorList.Columns.Add(txtCol);

            // Rows are cleared so a rebuild does not append to old rows; UpdateAdvanceUI and
            // GetDataFromAdvance rely on row i holding register i.
            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;

            #endregion

            Int32 idx = 0;
            // One row per register index 0 to REGLENTH − 1. The first column shows the 1-based
            // number, and each colour shows the value as four uppercase hex digits, for example 26
            // becomes "001A".
            for (int i = 0; i < ChipDP3369SExtendProperty.REGLENTH; ++i)
            {
                var dataRow = new DataGridViewRow();
                dataRow.Height = 30;
                idx = dataGridView_RegistorList.Rows.Add(dataRow);
                dataGridView_RegistorList.Rows[idx].Cells[0].Value = (i + 1).ToString();
                dataGridView_RegistorList.Rows[idx].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[idx].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[idx].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");

                // Only the three colour cells can be edited; GetDataFromAdvance parses those edits
                // back.
                dataGridView_RegistorList.Rows[idx].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[idx].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[idx].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[idx].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        /// Marks the change as user-driven and asks for the mode opposite to the stored one, so
        /// UpdateMode first saves what the current panel holds.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            UpdateMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Outside UpdateMode, the button text names the mode the user would switch to: "normal"
        /// while the expert panel shows and "advanced" otherwise, each falling back to Chinese when
        /// the language table has no entry.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitUI)
            {
                String strValue;
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strValue))
                    {
                        strValue = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strValue))
                    {
                        strValue = "高级模式";
                    }
                }
                this.crystalButton_Advance.Text = strValue;
            }
        }

        #endregion

        /// <summary>
        /// 更新模式
        /// </summary>
        /// <param name="enable">true：进入高级模式，false：进入普通模式</param>
        private void UpdateMode(Boolean enable)
        {
            // Stops the button's TextChanged handler from rewriting the text set below while this
            // method runs.
            _isInitUI = true;
            String strTmp = "";
            if (enable)
            {
                this.panel_Normal.Visible = false;
                this.panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strTmp))
                {
                    strTmp = "普通模式";
                }
                this.crystalButton_Advance.Text = strTmp;
                if (_isClick)
                {
                    // When the user enters advanced mode, the ordinary fields are saved into the
                    // property first, so the grid redrawn next shows them.
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateAdvanceUI();
            }
            else
            {
                this.panel_Expert.Visible = false;
                this.panel_Normal.Visible = true;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strTmp))
                {
                    strTmp = "高级模式";
                }
                this.crystalButton_Advance.Text = strTmp;
                if (_isClick)
                {
                    // When the user leaves advanced mode, the grid is parsed into the property
                    // before the ordinary view is redrawn from it.
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }

            // Stored in the clone, so the next click toggles from here and the getter passes the
            // mode on to the scan board property.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// Each colour cell is read as a hexadecimal UInt16. Text that is not hex, or a value above
        /// FFFF, makes Convert throw, and so does a cell whose Value is null. Row i writes
        /// RegValue[i], so the arrays need at least RowCount entries.
        /// </summary>
        private void GetDataFromAdvance()
        {
            if (null == dataGridView_RegistorList)
            { return; }

            for (Int32 i = 0; i < dataGridView_RegistorList.RowCount; ++i)
            {
                var dataRow = dataGridView_RegistorList.Rows[i];
                _extendProperty.RedProperty.RegValue[i]   = Convert.ToUInt16(dataRow.Cells[1].Value.ToString(), 16);
                _extendProperty.GreenProperty.RegValue[i] = Convert.ToUInt16(dataRow.Cells[2].Value.ToString(), 16);
                _extendProperty.BlueProperty.RegValue[i]  = Convert.ToUInt16(dataRow.Cells[3].Value.ToString(), 16);
            }
        }

        /// <summary>
        /// Only rewrites cell values; it assumes InitRegistorList has already made REGLENTH rows.
        /// </summary>
        private void UpdateAdvanceUI()
        {
            for (Int32 i = 0; i < ChipDP3369SExtendProperty.REGLENTH; ++i)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }

        /// <summary>
        /// 已知系数coefficient计算寄存器值regValue
        /// </summary>
        /// <param name="coefficient">系数</param>
        /// <returns>寄存器值regValue</returns>
        private Decimal UpdateRegByCoefficient(Decimal coefficient)
        {
            // reg = 0.4 × coefficient × (12.5 / DclkUnitCycle) × (GclkFrequencyCoefficient + 1) −
            // 1. Example: coefficient 2, DclkUnitCycle 5 and GclkFrequencyCoefficient 0 give 0.4 ×
            // 2 × 2.5 × 1 − 1 = 1. A zero DclkUnitCycle makes the division throw. The result is
            // not clamped.
            return Convert.ToDecimal((0.4m) * coefficient * ((125.0m / 10.0m) / _scanBoardProperty.DclkUnitCycle) * (_extendProperty.GclkFrequencyCoefficient + 1) - 1);
        }

        /// <summary>
        /// 已知寄存器值regValue计算系数coefficient
        /// </summary>
        /// <param name="regValue">寄存器值</param>
        /// <returns>系数</returns>
        private Decimal UpdateCoefficientByReg(Decimal regValue)
        {
            // Inverts the formula of UpdateRegByCoefficient, then clamps to 0.5–2.0, so a round
            // trip only gives back coefficients inside that range. Example with DclkUnitCycle 5
            // and GclkFrequencyCoefficient 0: reg 0 gives 1 / 0.4 / 2.5 / 1 = 1.0, while reg 4
            // gives 5.0, which is clamped to 2.0.
            Decimal coefficientxxxx        = Convert.ToDecimal((regValue + 1.0m) / (0.4m) / ((125.0m / 10.0m) / _scanBoardProperty.DclkUnitCycle) / (_extendProperty.GclkFrequencyCoefficient + 1));
            coefficientxxxx        = coefficientxxxx < 0.5m ? 0.5m : coefficientxxxx;
            coefficientxxxx        = coefficientxxxx > 2.0m ? 2.0m : coefficientxxxx;
            return coefficientxxxx;
        }
        /// <summary>
        /// Works like SetCurrentGain2, but uses the bad-point removal gains and fills the first
        /// gain control.
        /// </summary>
        private void SetCurrentGain1()
        {
            Int32 stepR;
            Single gainR;
            this._extendProperty.GetStepCurrentGain(this._extendProperty.RomoveBadPointsRedGain,
                out stepR, out gainR);
            Int32 stepG;
            Single gainG;
            this._extendProperty.GetStepCurrentGain(this._extendProperty.RomoveBadPointsGreenGain,
                out stepG, out gainG);
            Int32 stepB;
            Single gainB;
            this._extendProperty.GetStepCurrentGain(this._extendProperty.RomoveBadPointsBlueGain,
                out stepB, out gainB);
            this.uC_ChipCurrentGain1.SetCurrentGain(stepR, stepG, stepB);
        }
    }
}
