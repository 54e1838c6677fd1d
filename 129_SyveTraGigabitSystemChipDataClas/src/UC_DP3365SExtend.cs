/*
 * A Windows Forms user control, exported through MEF as a UC_ChipExtendBase, that shows and edits
 * the register settings of the DP3365S driver chip, either through a normal panel of named
 * settings or an expert grid of raw hex register words. The ScanBdProp setter clones the incoming
 * board's chip property into _extendProperty, which the UI methods here read and write, and the
 * getter copies that working copy back into the board's chip property. The Load handler prepares
 * texts, gain controls, the register grid and combo boxes before choosing the mode. UpdateMode
 * moves data between the two views when the user toggles the mode button, and the _isClick and
 * _isInitUI flags tell handlers whether a change comes from the user or from the control itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Nova.Drawing;
// (using of Nova.Drawing.FontAdjuster dropped: FontAdjuster is a class of Nova.Drawing, not a namespace)
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.UI.NewChip;
// (unused using of Nova.Languages dropped: no part holds that namespace)
using SyveTra.GigabitSystem.ChipGroupManager;



namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 寄存器设置控件,由他完成与界面交互，但不进行具体的操作
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public partial class UC_DP3365SExtend : UC_ChipExtendBase, IChipGroupMember
    {
        #region 变量

        /// <summary>
        /// 寄存器对象
        /// </summary>
        ChipDP3365SRGBVExtendProperty _extendProperty;

        /// <summary>
        /// 如个里面含有的值与界面临时值不相同需要保存的值
        /// </summary>
        byte _scanType;     //块数, 保存65256块数使用的
        /// <summary>
        /// This field and the ones around it are copied from _extendProperty each time ScanBdProp
        /// is set with a DP3365S chip property. They keep the values the board held at that moment,
        /// apart from the working copy.
        /// </summary>
        ushort _displayRefreshRate;
        ushort _lineGraydepth;
        byte _gclkFrequencyCoefficient;       // GCLK 使用，当前为 GCLK 的倍数， 如果实际402Hz ，则填入2
        byte _highGrayIndependentRefresh;

        #endregion

        #region 界面控件

        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Panel panel_Normal;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateShadowMoment;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateShadowMoment;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateShadowMoment;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateShadowLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateShadowTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateShadowLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateShadowTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateShadowLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateShadowTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationOne;
        private System.Windows.Forms.Label lable_ShadowEliminationMoment;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayPittingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationCoefficient;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayPittingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationCoefficient;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayPittingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationCoefficient;
        private System.Windows.Forms.Label label_CouplingCoefficient;
        private System.Windows.Forms.Label lable_FirstLineCompsLevel;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.Label label_CouplingOptimization1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayDisplayEffectEnhanceThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayDisplayEffectEnhanceThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayDisplayEffectEnhanceThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGammaSmooth;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.Label label_SetConstantCurrent;
        private System.Windows.Forms.Label lb_LowGrayDisplayEnhance;
        private System.Windows.Forms.Label label_CouplingOptimization;
        private System.Windows.Forms.Label lable_LowGreyPittingOptimization;
        private System.Windows.Forms.Label label_CouplingOptimizationGrade;
        private System.Windows.Forms.Label label_BlackScreenDynamicConserveEnergy;
        private System.Windows.Forms.Label label_LowGrayDisplayEffectEnhanceThree;
        private System.Windows.Forms.CheckBox checkBox_gShadowEliminationEnable_3;
        private System.Windows.Forms.CheckBox checkBox_gShadowEliminationEnhanced;
        private System.Windows.Forms.CheckBox checkBox_gShadowEliminationEnable_2;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingG;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingB;
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingR;
        private System.Windows.Forms.CheckBox checkBox_BOpenCircuitProtection;
        private System.Windows.Forms.CheckBox checkBox_enableEnhanceFirsScan;
        private System.Windows.Forms.CheckBox checkBox_BlueStar;
        private System.Windows.Forms.CheckBox checkBox_GradientoptimizationProG;
        private System.Windows.Forms.CheckBox checkBox_GradientoptimizationProB;
        private System.Windows.Forms.CheckBox checkBox_GradientoptimizationProR;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGammaSmooth;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGammaSmooth;
        private System.Windows.Forms.GroupBox groupBox_OtherConfig;
        private System.Windows.Forms.GroupBox groupBox_DisplayEffectAdjust;
        private System.Windows.Forms.GroupBox groupBox_OutputCurrentSetting;
        private System.Windows.Forms.TextBox textBox_BCurrentOutputRange;
        private System.Windows.Forms.TextBox textBox_GCurrentOutputRange;
        private System.Windows.Forms.TextBox textBox_RCurrentOutputRange;
        private System.Windows.Forms.Label lable_CurrentOutputRange;
        private System.Windows.Forms.CheckBox checkBox_rShadowEliminationEnable_2;
        private System.Windows.Forms.CheckBox checkBox_rShadowEliminationEnable_3;
        private System.Windows.Forms.CheckBox checkBox_rShadowEliminationEnhanced;
        private Nova.Control.ComboBoxWithTooltip ComboBox_BConstantCurrentOutputInflectPointLevel;
        private Nova.Control.ComboBoxWithTooltip ComboBox_GConstantCurrentOutputInflectPointLevel;
        private Nova.Control.ComboBoxWithTooltip ComboBox_RConstantCurrentOutputInflectPointLevel;
        private Nova.Control.ComboBoxWithTooltip ComboBox_BlackScreenDynamicConserveEnergy;
        private System.Windows.Forms.TextBox textBox_BlackScreenDynamicConserveEnergy;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCurrentGainTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCurrentGainTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCurrentGainTwo;
        private System.Windows.Forms.Label label_CurrGain2;
        private System.Windows.Forms.Label label_IsExternalResistor;
        private Nova.Control.ComboBoxWithTooltip comboBox_IsExternalResistor;
        private System.Windows.Forms.CheckBox checkBox_GreenStar;
        private UC_ChipCurrentGain uC_ChipCurrentGain2;
        private System.Windows.Forms.CheckBox checkBox_EnableToRemoveBadPoints;
        private System.Windows.Forms.CheckBox checkBox_GEnableCouplingEnhan;
        private System.Windows.Forms.CheckBox checkBox_GCurrentWork;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.Label label_WithoutResistant;
        private System.Windows.Forms.NumericUpDown numericUpDown_WithoutResistantB;
        private System.Windows.Forms.NumericUpDown numericUpDown_WithoutResistantG;
        private System.Windows.Forms.NumericUpDown numericUpDown_WithoutResistantR;
        private System.Windows.Forms.Label lb_resistance;
        private System.Windows.Forms.Label label_RCurrentResistance;
        private System.Windows.Forms.Label label_GCurrentResistance;
        private System.Windows.Forms.Label label_BCurrentResistance;
        private System.Windows.Forms.NumericUpDown numericUpDown_Res;
        private System.Windows.Forms.NumericUpDown numericUpDown_Ges;
        private System.Windows.Forms.NumericUpDown numericUpDown_Bes;
        private System.Windows.Forms.NumericUpDown numericUpDown_gammaredLow;
        private System.Windows.Forms.Label label_gammaLowGray;
        private System.Windows.Forms.NumericUpDown numericUpDown_gammagreenLow;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private System.Windows.Forms.NumericUpDown numericUpDown_gammablueLow;
        private System.Windows.Forms.CheckBox checkBox_GOpenCircuitProtection;
        private System.Windows.Forms.CheckBox checkBox_GradientOptimization;
        private System.Windows.Forms.CheckBox checkBox_GEnableCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationTwo;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.CheckBox checkBox_OpenCurrentHalvedB;
        private System.Windows.Forms.CheckBox checkBox_OpenCurrentHalvedG;
        private System.Windows.Forms.CheckBox checkBox_OpenCurrentHalvedR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayR;
        private System.Windows.Forms.Label checkBox_LowGrayOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_BOpenFast;
        private System.Windows.Forms.NumericUpDown numericUpDown_GOpenFast;
        private System.Windows.Forms.NumericUpDown numericUpDown_ROpenFast;
        private System.Windows.Forms.Label label_FastOpenChannel;
        private System.Windows.Forms.CheckBox checkBox_LowAshColorB;
        private System.Windows.Forms.CheckBox checkBox_LowAshColorR;
        private System.Windows.Forms.CheckBox checkBox_LowAshColorG;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label dianliuzeng120200;
        private System.Windows.Forms.Label ops07;
        private System.Windows.Forms.Label dianzu0255;
        private System.Windows.Forms.Label dianliu0127;
        private System.Windows.Forms.Label xiaoyingtime031;
        private System.Windows.Forms.Label xiaoying031;
        private System.Windows.Forms.Label ouhe2031;
        private System.Windows.Forms.Label ouhe1031;
        private System.Windows.Forms.Label label052;
        private System.Windows.Forms.Label ouhe031;
        private System.Windows.Forms.Label fsa1031;

        /// <summary>
        /// Designer container for components; it stays null unless the designer code assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Form控件类

        /// <summary>
        /// Starts as an empty board object so the field is never null before ScanBdProp is set. The
        /// getter still depends on _extendProperty, which is only assigned by the setter.
        /// </summary>
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// 是否是操作控件
        /// </summary>
        bool _isClick = false;//操作不做响应
        /// <summary>
        /// 是否在初始化
        /// </summary>
        bool _isInitUI = false;//正在初始化不进行事件响应

        /// <summary>
        /// 寄存器列表
        /// </summary>
        string[] _strRegistor = {"寄存器编号", "红芯片", "绿芯片", "蓝芯片" };

        /// <summary>
        /// 恒流输出拐点等级
        /// </summary>
        string[] _strConstantCurrentOutputInflectPointLevel =
            {"0.18V-0.28V", "0.20V-0.30V", "0.23V-0.4V",
            "0.26-0.5V", "0.34V-0.6V"};

        /// <summary>
        /// 电流输出范围
        /// </summary>
        string[] _strCurrentOutputRange =
            { "0.5mA-18mA", "0.5mA-21mA", "0.5mA-25mA",
            "0.5mA-30mA", "0.5mA-36mA" };

        /// <summary>
        /// 黑屏动态节能
        /// </summary>
        string[] _strBlackScreenConseverEnergy = { "效果优先", "黑屏节能", "低功耗优先" };

        /// <summary>
        /// Text shown in textBox_BlackScreenDynamicConserveEnergy by InitComboBox. Translate
        /// replaces it when a language table is present, so Translate must run first.
        /// </summary>
        string strDynamicConverseEnergy = "动态节能";

        /// <summary>
        /// 有无外置电阻
        /// </summary>
        string[] _strIsExternalResistor = { "有外置电阻", "无外置电阻" };

        /// <summary>
        /// DP3365S 驱动芯片的名字，
        /// </summary>
        string _chipName = "DP3365S";

        /// <summary>
        /// 高灰模式
        /// </summary>
        int _highGrayMode = 0;
        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public UC_DP3365SExtend()
        {
            // The designer controls must exist before anything else touches them, so this call
            // comes first.
            InitializeComponent();

            // Fixes the chip type this control reports to the base class. InjectChipType does not
            // change it later.
            this.ChipType = new ChipType(376, false);
        }

        #region 公共属性

        /// <summary>
        /// 带数据值的扫描板对象
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Writes the edited working copy into the board's chip property before handing the
            // board out. A caller reading this gets the current UI state only as far as it has
            // already been written into _extendProperty.
            get
            {
                // The as cast yields null when the board's chip property is of another type, and
                // that null is what CopyTo receives.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipDP3365SRGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // Only a DP3365S chip property replaces the working copy. For any other type,
                // _extendProperty and the cached fields keep their earlier values, while the board
                // object below is still replaced.
                if (value.ChipPropey is ChipDP3365SRGBVExtendProperty)
                {
                    ChipDP3365SRGBVExtendProperty temp = (ChipDP3365SRGBVExtendProperty)value.ChipPropey;
                    // Cloning lets edits in this control stay off the caller's object until the
                    // getter copies them back.
                    _extendProperty = (ChipDP3365SRGBVExtendProperty)temp.Clone();

                    // These copies are taken from the fresh clone, so they match what the board
                    // held when it was assigned.
                    _scanType = _extendProperty.ScanType;
                    _displayRefreshRate = _extendProperty.DisplayRefreshRate;
                    _lineGraydepth = _extendProperty.LineGraydepth;
                    _gclkFrequencyCoefficient = _extendProperty.GclkFrequencyCoefficient;
                    _highGrayIndependentRefresh = _extendProperty.HighGrayIndependentRefresh;
                }
                // The board is stored even when its chip property was not a DP3365S type, so
                // DclkUnitCycle and the getter's target come from this new board.
                _scanBoardProperty = value;
                // Records the module's driver type. ChipMemberIndex reads this same value back, so
                // setting a board here also changes the index this member reports.
                ChipCoreDP3365S.CurrentChipIdPro = _scanBoardProperty.StandardLedModuleProp.DriverTypePro;
            }
        }

        /// <summary>
        /// 打组时分配的序号
        /// </summary>
        public int ChipMemberIndex
        {
            get
            {
                // Returns the driver type last stored by the ScanBdProp setter rather than a value
                // kept in this instance.
                return ChipCoreDP3365S.CurrentChipIdPro;
            }
        }

        /// <summary>
        /// 在二合一控制卡中支持的解码方整方式
        /// </summary>
        public DecodeType CurrentDecode
        {
            get
            {
                // This control reports Active decoding in every case, whatever board is loaded.
                return DecodeType.Active;
            }
        }

        /// <summary>
        /// 提供给芯片组管理时用，初始化芯片类型
        /// </summary>
        /// <param name="chipType"></param>
        public void InjectChipType(ChipType chipType)
        {
        }
        #endregion

        #region 方法
        #region IChipRegister
        /// <summary>
        /// 初始化
        /// </summary>
        private void UC_DP3365SExtend_Load(object sender,EventArgs e)
        {
            // Translate runs before the grid and combo boxes are built because InitRegistorList
            // and InitComboBox read the translated arrays. InitRegistorList must create the rows
            // before UpdateAdvanceUI writes into them by index.
            this.UpdateLanguage();
            Translate();
            InitCurrentGain();
            InitRegistorList();
            InitComboBox();
            UpdateAdvanceUI();
            UpdateOrdinaryUI();
            UpdateMode(_extendProperty.IsAdvancedMode);
            // Both panels share one position and only one is visible at a time, so switching modes
            // swaps them in place. The width is then fixed at 666 while the height is kept.
            this.panel_Expert.Location = this.panel_Normal.Location;
            this.Size = new Size(666, this.Size.Height);

            // Removing the handlers before adding them keeps each handler attached once even if
            // Load runs again, because removing a handler that was never attached does nothing.
            // Each colour's gamma-smooth and gamma-low controls share one handler.
            numericUpDown_RGammaSmooth.ValueChanged -= NumericUpDownR_ValueChanged;
            numericUpDown_GGammaSmooth.ValueChanged -= NumericUpDownG_ValueChanged;
            numericUpDown_BGammaSmooth.ValueChanged -= NumericUpDownB_ValueChanged;
            numericUpDown_gammaredLow.ValueChanged -= NumericUpDownR_ValueChanged;
            numericUpDown_gammagreenLow.ValueChanged -= NumericUpDownG_ValueChanged;
            numericUpDown_gammablueLow.ValueChanged -= NumericUpDownB_ValueChanged;

            numericUpDown_RGammaSmooth.ValueChanged += NumericUpDownR_ValueChanged;
            numericUpDown_GGammaSmooth.ValueChanged += NumericUpDownG_ValueChanged;
            numericUpDown_BGammaSmooth.ValueChanged += NumericUpDownB_ValueChanged;
            numericUpDown_gammaredLow.ValueChanged += NumericUpDownR_ValueChanged;
            numericUpDown_gammagreenLow.ValueChanged += NumericUpDownG_ValueChanged;
            numericUpDown_gammablueLow.ValueChanged += NumericUpDownB_ValueChanged;
        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            // With no language table, every text keeps its built-in Chinese default.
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

                _strIsExternalResistor[0] = GetLangControlText(LanguageTable, "HavingExternalResistor", _strIsExternalResistor[0]);
                _strIsExternalResistor[1] = GetLangControlText(LanguageTable, "WithoutExternalResistor", _strIsExternalResistor[1]);

                //翻译可能没替换数组中的这个值，在这再转换一次
                string transCombox;
                // A second lookup overwrites the external-resistor texts. If a key is missing, the
                // entry falls back to the Chinese literal even when GetLangControlText returned
                // something else.
                if (!CustomTransform.GetLanguageString("HavingExternalResistor", LanguageTable, out transCombox))
                {
                    //如果用数组里已有的文本进行赋值
                    transCombox = "有外置电阻";
                }
                _strIsExternalResistor[0] = transCombox;

                if (!CustomTransform.GetLanguageString("WithoutExternalResistor", LanguageTable, out transCombox))
                {
                    //如果用数组里已有的文本进行赋值 
                    transCombox = "无外置电阻";
                }
                _strIsExternalResistor[1] = transCombox;

                //修改去坏点电流增益
                string tCurrentGainOfDecayingPoint;
                if (!CustomTransform.GetLanguageString("CurrentGainOfDecayingPoint", LanguageTable, out tCurrentGainOfDecayingPoint))
                {
                    //如果用数组里已有的文本进行赋值 
                    tCurrentGainOfDecayingPoint = "去坏点电流增益";
                }
                // The bad-point current-gain control gets its title from the language table, or
                // the Chinese default when the key is absent.
                this.uC_ChipCurrentGain1.SetTitleText(tCurrentGainOfDecayingPoint);
            }
        }

        /// <summary>
        /// 设置寄存器的电流建议范围
        /// </summary>
        private void InitCurrentGain()
        {
            // Returns before any control is touched when no chip property has been assigned yet.
            if (_extendProperty == null)
            {
                return;
            }
            SetLowGrayRRange(numericUpDown_LowGrayR);
            SetLowGrayRRange(numericUpDown_LowGrayG);
            SetLowGrayRRange(numericUpDown_LowGrayB);
            uC_ChipCurrentGain2.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain2();
            SetCurrentGain1();
        }

        /// <summary>
        /// 设置低灰度R检错数控最大范围
        /// </summary>
        /// <param name="numericUp"></param>
        private void SetLowGrayRRange(NumericUpDown numericUp)
        {
            // The value is lowered before Maximum is set, so the control never holds a value above
            // its range. For example, with LineGraydepth 8 and a value of 12, the value becomes 8
            // and the maximum becomes 8. With a value of 5, only the maximum changes.
            if (numericUp.Value >= _extendProperty.LineGraydepth)
            {
                numericUp.Value = _extendProperty.LineGraydepth;
            }
            // LineGraydepth comes from _extendProperty, so the limit follows the board last
            // assigned through ScanBdProp.
            numericUp.Maximum = _extendProperty.LineGraydepth;
        }

        /// <summary>
        /// 设置电流增益寄存器值
        /// </summary>
        private void SetCurrentGain2()
        {
            int rStep;
            float rCofficient;
            // GetStepCurrentGain turns each colour's gain into a step index for the gain control.
            // The coefficient it also returns is not used here.
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain,
                out rStep, out rCofficient);

            int gStep;
            float gCofficient;
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain,
                out gStep, out gCofficient);

            int bStep;
            float bCofficient;
            this._extendProperty.GetStepCurrentGain(this._extendProperty.BlueGain,
                out bStep, out bCofficient);
            // Only the three step indexes reach the display control, which shares
            // CurrentGainStepInfo with uC_ChipCurrentGain1, as set in InitCurrentGain.
            uC_ChipCurrentGain2.SetCurrentGain(rStep, gStep, bStep);
        }

        /// <summary>
        /// 初始化comBox
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="strVal"></param>
        private void InitComboBoxItemNew(ComboBox comboBox, string[] strVal)
        {
            // Clearing first lets this run again without duplicating entries. Items appear in
            // array order, so an item's index equals its position in the source array.
            comboBox.Items.Clear();
            foreach (string item in strVal) //去掉默认与自定义，改为下拉选择
            {
                comboBox.Items.Add(item);
            }
        }
        /// <summary>
        /// ComBox 初始化
        /// </summary>
        private void InitComboBox()
        {
            InitComboBoxItemNew(this.ComboBox_RConstantCurrentOutputInflectPointLevel, this._strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItemNew(this.ComboBox_GConstantCurrentOutputInflectPointLevel, this._strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItemNew(this.ComboBox_BConstantCurrentOutputInflectPointLevel, this._strConstantCurrentOutputInflectPointLevel);
            InitComboBoxItemNew(this.ComboBox_BlackScreenDynamicConserveEnergy, this._strBlackScreenConseverEnergy);
            textBox_BlackScreenDynamicConserveEnergy.Text = strDynamicConverseEnergy;
            InitComboBoxItemNew(this.comboBox_IsExternalResistor, this._strIsExternalResistor);
            // An IsExternalResistor value of 0 selects index 0, the text for having an external
            // resistor. Any other value selects index 1. The other combo boxes get their items
            // here but no selection.
            comboBox_IsExternalResistor.SelectedIndex = _extendProperty.IsExternalResistor == 0 ? 0 : 1; //0:有外置电阻  ||  1:无外置电阻
        }

        /// <summary>
        /// 初始化寄存器列表
        /// </summary>
        private void InitRegistorList()
        {
            // Splits the width left beside the row headers evenly over the four columns, less a
            // 5-pixel margin, using integer division. For example, a 600-pixel grid with 40-pixel
            // row headers gives 560 / 4 - 5 = 135 pixels per column.
            int format = ((this.dataGridView_RegistorList.Width - this.dataGridView_RegistorList.RowHeadersWidth) / 4) - 5;
            DataGridViewTextBoxColumn columnRegistorIndex = new DataGridViewTextBoxColumn();
            dataGridView_RegistorList.Columns.Clear();
            // 
            // 寄存器编号
            // 
            columnRegistorIndex.Name = "RegistorIndex";
            columnRegistorIndex.HeaderText = _strRegistor[0];
            columnRegistorIndex.DataPropertyName = "RegistorIndex";
            columnRegistorIndex.ReadOnly = true;
            columnRegistorIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            columnRegistorIndex.Width = format;
            this.dataGridView_RegistorList.Columns.Add(columnRegistorIndex);

            // 
            // R
            // 
            DataGridViewTextBoxColumn columnRelate = new DataGridViewTextBoxColumn();
            columnRelate.Name = "RedChipRegistor";
            columnRelate.HeaderText = _strRegistor[1];
            columnRelate.DataPropertyName = "RedChipRegistor";
            columnRelate.ReadOnly = true;
            columnRelate.SortMode = DataGridViewColumnSortMode.NotSortable;
            columnRelate.Width = format;
            this.dataGridView_RegistorList.Columns.Add(columnRelate);

            // 
            // G
            // 
            DataGridViewTextBoxColumn columnRxPath = new DataGridViewTextBoxColumn();
            columnRxPath.Name = "GreenChipRegistor";
            columnRxPath.HeaderText = _strRegistor[2];
            columnRxPath.DataPropertyName = "GreenChipRegistor";
            columnRxPath.ReadOnly = true;
            columnRxPath.SortMode = DataGridViewColumnSortMode.NotSortable;
            columnRxPath.Width = format;
            this.dataGridView_RegistorList.Columns.Add(columnRxPath);

            //
            // B
            //
            DataGridViewTextBoxColumn columnBlueChip = new DataGridViewTextBoxColumn();
            columnBlueChip.Name = "BlueChipRegistor";
            columnBlueChip.HeaderText = _strRegistor[3];
            columnBlueChip.DataPropertyName = "BlueChipRegistor";
            columnBlueChip.ReadOnly = true;
            columnBlueChip.SortMode = DataGridViewColumnSortMode.NotSortable;
            columnBlueChip.Width = format;
            this.dataGridView_RegistorList.Columns.Add(columnBlueChip);

            dataGridView_RegistorList.Rows.Clear();
            dataGridView_RegistorList.TabStop = false;//取消第一次Tab获取默认焦点
            int rowindex = 0;
            // One row per register word, REGLENTH in all. UpdateAdvanceUI and GetDataFromAdvance
            // depend on this row count and order, and row i maps to RegValue[i] of each colour.
            for (int i = 0; i < ChipDP3365SExtendProperty.REGLENTH; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Height = 30;
                rowindex = dataGridView_RegistorList.Rows.Add(row);
                dataGridView_RegistorList.Rows[rowindex].Cells[0].Value = (i + 1).ToString();
                // Each register word is shown as four uppercase hex digits. For example, 255
                // appears as 00FF. GetDataFromAdvance parses the same format back.
                dataGridView_RegistorList.Rows[rowindex].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowindex].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[rowindex].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
                // The register number column stays read-only, while the three colour cells can be
                // edited in expert mode.
                dataGridView_RegistorList.Rows[rowindex].Cells[0].ReadOnly = true;
                dataGridView_RegistorList.Rows[rowindex].Cells[1].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowindex].Cells[2].ReadOnly = false;
                dataGridView_RegistorList.Rows[rowindex].Cells[3].ReadOnly = false;
            }
        }

        /// <summary>
        ///点击高级值
        /// </summary>
        void crystalButton_expert_Click(object sender,EventArgs e)
        {
            // Marks the change as user-driven so UpdateMode first collects the values from the
            // view being left. Without the flag, edits in that view would not reach
            // _extendProperty.
            _isClick = true;
            UpdateMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 高级模式变化
        /// </summary>
        void crystalButton_expert_TextChanged(object sender,EventArgs e)
        {
            // Skipped while UpdateMode is running, since UpdateMode sets the button text itself.
            if (!_isInitUI)
            {
                string transOrdinaryOrAdvance = "高级模式";
                // The button shows the mode it would switch to. When the expert panel is visible
                // it offers normal mode, otherwise it offers advanced mode.
                if (panel_Expert.Visible)//高级
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out transOrdinaryOrAdvance))
                    {
                        //如果用数组里已有的文本进行赋值 
                        transOrdinaryOrAdvance = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out transOrdinaryOrAdvance))
                    {
                        //如果用数组里已有的文本进行赋值 
                        transOrdinaryOrAdvance = "高级模式";
                    }
                }
                crystalButton_Advance.Text = transOrdinaryOrAdvance;
            }
        }

        /// <summary>
        /// 更换当前模式
        /// </summary>
        private void UpdateMode(bool enable)
        {
            // Keeps the TextChanged handler from reacting to the text set below until the switch
            // finishes.
            _isInitUI = true;

            string transOrdinaryOrAdvance = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                // In expert mode the button offers a return to normal mode, with the Chinese
                // default used when the language key is missing.
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out transOrdinaryOrAdvance))
                {
                    //如果用数组里已有的文本进行赋值 
                    transOrdinaryOrAdvance = "普通模式";
                }
                crystalButton_Advance.Text = transOrdinaryOrAdvance;
                // Normal-panel values are written into _extendProperty only when the user clicked.
                // On Load, the flag is false and the register words are shown unchanged. The flag
                // is cleared so the next programmatic switch does not collect data.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                // The grid is refreshed after the collection step, so it shows the register words
                // that include the normal-panel edits.
                UpdateAdvanceUI();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out transOrdinaryOrAdvance))
                {
                    //如果用数组里已有的文本进行赋值 
                    transOrdinaryOrAdvance = "高级模式";
                }
                crystalButton_Advance.Text = transOrdinaryOrAdvance;
                if (_isClick)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // The mode is stored in the chip property, so Load on a later board picks the same
            // view through UpdateMode.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// 从高级模式中读取数据
        /// </summary>
        private void GetDataFromAdvance()
        {
            if (dataGridView_RegistorList == null)
            {
                return;
            }

            // All cells are parsed first. If any cell is not a hex value up to FFFF, nothing is
            // written and the registers keep their previous values. The new-row line is skipped.
            ushort[,] values = new ushort[dataGridView_RegistorList.RowCount, 3];
            // The first pass only parses into the values buffer. _extendProperty is touched only
            // after every row has parsed.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                DataGridViewRow row = dataGridView_RegistorList.Rows[i];
                if (row.IsNewRow)
                {
                    continue;
                }
                for (int c = 0; c < 3; c++)
                {
                    // An empty or null cell becomes an empty string and fails to parse. Values
                    // above FFFF, for example 10000, overflow ushort and also fail. Either case
                    // stops the method with the registers unchanged.
                    if (!ushort.TryParse(Convert.ToString(row.Cells[c + 1].Value), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out values[i, c]))
                    {
                        return;
                    }
                }
            }
            // The grid row index is used directly as the register index, which relies on
            // InitRegistorList having added the rows in register order.
            for (int i = 0; i < dataGridView_RegistorList.RowCount; i++)
            {
                if (dataGridView_RegistorList.Rows[i].IsNewRow)
                {
                    continue;
                }
                _extendProperty.RedProperty.RegValue[i] = values[i, 0];
                _extendProperty.GreenProperty.RegValue[i] = values[i, 1];
                _extendProperty.BlueProperty.RegValue[i] = values[i, 2];
            }
        }
        #endregion

        #region 8.所有原始数据转数据类帧
        #region 8.3高级信息
        /// <summary>
        /// 更新界面的数据
        /// </summary>
        private void UpdateAdvanceUI()
        {
            // Writes every register word back as X4 hex. The grid must already have REGLENTH rows
            // from InitRegistorList, since rows are addressed by index.
            for (int i = 0; i < ChipDP3365SExtendProperty.REGLENTH; i++)
            {
                dataGridView_RegistorList.Rows[i].Cells[1].Value = _extendProperty.RedProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[2].Value = _extendProperty.GreenProperty.RegValue[i].ToString("X4");
                dataGridView_RegistorList.Rows[i].Cells[3].Value = _extendProperty.BlueProperty.RegValue[i].ToString("X4");
            }
        }
        #endregion

        #region 8.4普通信息

        decimal UpdateRegByCoefficient(decimal coefficient)
        {
            // Converts a coefficient into a register value as 0.4 × coefficient × (125 /
            // DclkUnitCycle) × (GclkFrequencyCoefficient + 1) − 1. For example, a coefficient of 1
            // with DclkUnitCycle 25 and GclkFrequencyCoefficient 1 gives 0.4 × 1 × 5 × 2 − 1 = 3.
            // A DclkUnitCycle of zero makes the decimal division throw DivideByZeroException.
            decimal value = Convert.ToDecimal(0.4m * coefficient * ((125.0m) / _scanBoardProperty.DclkUnitCycle) * (_extendProperty.GclkFrequencyCoefficient + 1) - 1);
            return value;
        }

        decimal UpdateCoefficientByReg(decimal regValue)
        {
            // Inverse of UpdateRegByCoefficient. With DclkUnitCycle 25 and
            // GclkFrequencyCoefficient 1, a register value of 3 gives (3 + 1) / 0.4 / 5 / 2 = 1. A
            // register value of 0 gives 0.25, which the next lines raise to 0.5.
            decimal coefficient = Convert.ToDecimal((regValue + 1) / (0.4m) / (125.0m / _scanBoardProperty.DclkUnitCycle) / (_extendProperty.GclkFrequencyCoefficient + 1));
            //限制系数范围
            coefficient = coefficient < 0.5m ? 0.5m : coefficient;
            // After the lower bound, any result above 2.0 is cut to 2.0, so the returned
            // coefficient lies between 0.5 and 2.0. For example, a register value of 39 with the
            // numbers above gives 4.0 and returns 2.0.
            coefficient = coefficient > 2.0m ? 2.0m : coefficient;
            return coefficient;
        }

        /// <summary>
        /// 设置去坏点的电流寄存器值
        /// </summary>
        private void SetCurrentGain1()
        {
            int rStep;
            float rCofficient;
            // Does the same as SetCurrentGain2, but with the bad-point removal gains (the
            // RomoveBadPoints values) and the coefficients discarded.
            _extendProperty.GetStepCurrentGain(_extendProperty.RomoveBadPointsRedGain,
                out rStep, out rCofficient);

            int gStep;
            float gCofficient;
            _extendProperty.GetStepCurrentGain(_extendProperty.RomoveBadPointsGreenGain,
                out gStep, out gCofficient);

            int bStep;
            float bCofficient;
            _extendProperty.GetStepCurrentGain(_extendProperty.RomoveBadPointsBlueGain,
                out bStep, out bCofficient);
            // Only the step indexes reach uC_ChipCurrentGain1, whose step table InitCurrentGain
            // sets before calling this.
            uC_ChipCurrentGain1.SetCurrentGain(rStep, gStep, bStep);
        }
        #endregion

        #endregion
        #endregion
    }
}
