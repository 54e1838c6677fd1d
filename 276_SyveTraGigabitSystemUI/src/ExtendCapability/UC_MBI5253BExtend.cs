/*
 * Holds the state of a Windows Forms user control for advanced settings of the 5253B chip. It
 * keeps the child controls for per-channel gains, register high/low byte text boxes, numeric
 * settings, check boxes and pop buttons, plus the data the host passes in. The host creates the
 * control, then supplies a chip attribute dictionary, a scan board property, a server proxy and a
 * port name through get/set properties that store values without checks. ExtendProperty, GammaType
 * and SendGainInfo expose the edited settings. Some working state is created with the control and
 * some stays null until assigned, so any code that reads a field must know which group it belongs
 * to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

using Nova.Control;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 5253B IC高级设置界面
    /// </summary>
    public partial class UC_MBI5253BExtend : UserControl
    {
        /// <summary>
        /// Six status messages for reset, automatic reset and automatic reset time. The first three
        /// report success and the last three report failure, in the same order, so the failure text
        /// for index i sits at index i + 3; for example, index 1 pairs with index 4.
        /// </summary>
        private string[] Restoration = { "复位成功", "自动复位设置成功", "自动复位时间设置成功", "复位失败", "自动复位设置失败", "自动复位时间设置失败" };

        /// <summary>
        /// A pop button reference kept apart from the designer-declared pop buttons below; nothing
        /// assigns it at construction, so it is null until set.
        /// </summary>
        private Nova.Control.Button.PopButton _popButton;

        /// <summary>
        /// Backing field for ChipBuildInAttributeDict, with one ChipInfo per ChipType key. It is
        /// null until the host assigns it, because no initializer creates a dictionary here.
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict;

        /// <summary>
        /// The next four fields back the host-supplied properties below. The control only stores
        /// them and never validates or replaces them on its own.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy;
        private CurChipInfo _curDisplayChipInfo;
        private string _selectedPortName;

        /// <summary>
        /// Left null at construction; code that reads it must assign it first.
        /// </summary>
        private Hashtable _hsTable;
        /// <summary>
        /// Fixed 512-byte buffer allocated with the control, so unlike _hsTable and mask it is
        /// never null after construction; every element starts at zero.
        /// </summary>
        private byte[] _gammaTable = new byte[512];

        /// <summary>
        /// Four file names that differ only in their five-letter stem and share the .gamdat
        /// extension. They are instance fields, not constants, so each control holds its own
        /// values.
        /// </summary>
        private String GAMMANAMEA = "AAAAA.gamdat";
        private String GAMMANAMEB = "BBBBB.gamdat";
        private String GAMMANAMEC = "CCCCC.gamdat";
        private String GAMMANAMED = "DDDDD.gamdat";

        /// <summary>
        /// Created up front, so ExtendProperty returns a usable object from the start even if the
        /// host never calls the setter.
        /// </summary>
        private Chip5253BRGBExtendPropety _extendProperty = new Chip5253BRGBExtendPropety();

        //自定义Gamma设置
        private DefaultGammaType _gammaType = DefaultGammaType.Default;

        //增益值造成的亮度和色温计算值
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();
        /// <summary>
        /// A struct: all gains 0 until the gain scroll bars fill it. SendGainInfo exposes it without a setter.
        /// </summary>
        private GainInfo _sendGainInfo;                         //编辑框增益数据

        /// <summary>
        /// One BindingSource per colour channel, red, green and blue, each created empty with the
        /// control. The names match the three FirstSweepDimFirst combo boxes and numeric boxes
        /// declared below.
        /// </summary>
        BindingSource _RFirstSweepDimFirst = new BindingSource();
        BindingSource _GFirstSweepDimFirst = new BindingSource();
        BindingSource _BFirstSweepDimFirst = new BindingSource();
        /// <summary>
        /// Flags that start false, unlike the two Adjust flags that follow, which start true; code
        /// that toggles them must restore the expected starting state for the next pass.
        /// </summary>
        private bool _isClick = false;
        private bool _isSendData = false;
        private bool IsTextAdjust = true;
        private bool IsNumericUpDownAdjust = true;

        private bool _textValueIsChanged = false;
        /// <summary>
        /// No initializer, so this array is null until assigned, unlike _gammaTable; any length it
        /// has comes only from the code that sets it.
        /// </summary>
        private byte[] mask;

        /// <summary>
        /// Component container declared with the child controls; it stays null unless assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The fields from here to the end of the list are the child controls of the form, declared
        /// as fields so event code can reach them by name.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private Nova.Control.CrystalButton crystalButton_SetTime;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.ComboBox comboBox_greenFirstSweepDimFirst;
        private System.Windows.Forms.ComboBox comboBox_redFirstSweepDimFirst;
        private System.Windows.Forms.Label label_FirstSweepDimElimination;
        private System.Windows.Forms.ComboBox comboBox_blueFirstSweepDimFirst;
        private System.Windows.Forms.CheckBox checkBox_Gain;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private Nova.Control.CrystalButton crystalButton_expert;
        private System.Windows.Forms.CheckBox checkBox_EnDoubleRefresh;
        private System.Windows.Forms.Label label_reduceHigh;
        /// <summary>
        /// Red, green and blue gain each have a scroll bar, a caption label, a float number text
        /// box and a unit label, declared in matching R/G/B order.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_BGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private System.Windows.Forms.Label label_RGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_BGainUnit;
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
        /// <summary>
        /// These check boxes hold the on/off options for gain synchronisation, multi-rate and the
        /// gradual transition optimisation switch.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_MutiRate;
        private System.Windows.Forms.CheckBox checkBox_GradualTransitionOptimizationSwitch;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Two LowAshCompensation settings exist in a plain pair and in a pair with the 5253
        /// suffix, each as a NumericUpDown with its own label.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationOne;
        private System.Windows.Forms.Label label_LowAshCompensationOne;
        private System.Windows.Forms.Label label_LowAshCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationTwo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationOne5253;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// groupBox_first and groupBox_Second each hold six text boxes, a low byte and a high byte
        /// for each of red, green and blue. The Second set repeats the same names with a trailing
        /// s.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_first;
        private System.Windows.Forms.TextBox textBox_greenHighReg;
        private System.Windows.Forms.TextBox textBox_blueLowReg;
        private System.Windows.Forms.Label label_lowByte;
        private System.Windows.Forms.TextBox textBox_greenLowReg;
        private System.Windows.Forms.Label label_hightByte;
        private System.Windows.Forms.TextBox textBox_redHighReg;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.TextBox textBox_redLowReg;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.TextBox textBox_blueHighReg;
        private System.Windows.Forms.GroupBox groupBox_Second;
        private System.Windows.Forms.TextBox textBox_greenHighRegs;
        private System.Windows.Forms.TextBox textBox_blueLowRegs;
        private System.Windows.Forms.Label label_lowBytes;
        private System.Windows.Forms.TextBox textBox_greenLowRegs;
        private System.Windows.Forms.Label label_hightBytes;
        private System.Windows.Forms.TextBox textBox_redHighRegs;
        private System.Windows.Forms.Label label_blues;
        private System.Windows.Forms.TextBox textBox_redLowRegs;
        private System.Windows.Forms.Label label_greens;
        private System.Windows.Forms.Label label_reds;
        private System.Windows.Forms.TextBox textBox_blueHighRegs;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// groupBox_Five, groupBox_third and groupBox_Six repeat the same six-box layout, with R, G
        /// and B text boxes for a low byte and a high byte.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_Five;
        private System.Windows.Forms.TextBox textBox_GfivehightByte;
        private System.Windows.Forms.TextBox textBox_BfivelowByte;
        private System.Windows.Forms.Label label_fivelowByte;
        private System.Windows.Forms.TextBox textBox_GfivelowByte;
        private System.Windows.Forms.Label label_fivehightByte;
        private System.Windows.Forms.TextBox textBox_RfivehightByte;
        private System.Windows.Forms.Label label_fiveBlue;
        private System.Windows.Forms.TextBox textBox_RfivelowByte;
        private System.Windows.Forms.Label label_fiveGreen;
        private System.Windows.Forms.Label label_fiveRed;
        private System.Windows.Forms.TextBox textBox_BfivehightByte;
        private System.Windows.Forms.GroupBox groupBox_third;
        private System.Windows.Forms.TextBox textBox_GthirdhightByte;
        private System.Windows.Forms.TextBox textBox_BthirdLowByte;
        private System.Windows.Forms.Label label_thirdlowByte;
        private System.Windows.Forms.TextBox textBox_GthirdLowByte;
        private System.Windows.Forms.Label label_thirdhightByte;
        private System.Windows.Forms.TextBox textBox_RthirdhightByte;
        private System.Windows.Forms.Label label_thirdBlue;
        private System.Windows.Forms.TextBox textBox_RthirdlowByte;
        private System.Windows.Forms.Label label_thirdGreen;
        private System.Windows.Forms.Label label_thirdRed;
        private System.Windows.Forms.TextBox textBox_BthirdhightByte;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationTwo5253;
        private System.Windows.Forms.GroupBox groupBox_Six;
        private System.Windows.Forms.TextBox textBox_GsixhightByte;
        private System.Windows.Forms.TextBox textBox_BsixlowByte;
        private System.Windows.Forms.Label label_sixlowByte;
        private System.Windows.Forms.TextBox textBox_GsixlowByte;
        private System.Windows.Forms.Label label_sixhightByte;
        private System.Windows.Forms.TextBox textBox_RsixhightByte;
        private System.Windows.Forms.Label label_blueBlue;
        private System.Windows.Forms.TextBox textBox_RsixlowByte;
        private System.Windows.Forms.Label label_sixGreen;
        private System.Windows.Forms.Label label_sixRed;
        private System.Windows.Forms.TextBox textBox_BsixhightByte;
        /// <summary>
        /// Check box for turning LowAshCompensation on or off, declared beside the register groups.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_IsOpenLowAshCompensation;
        /// <summary>
        /// This group uses three numbered groups instead of colour channels, each with a low-byte
        /// and a high-byte text box.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_FourReg;
        private System.Windows.Forms.TextBox textBox_SecondGroupHigh;
        private System.Windows.Forms.TextBox textBox_ThirdGroupLow;
        private System.Windows.Forms.Label label_GlowBytes;
        private System.Windows.Forms.TextBox textBox_SecondGroupLow;
        private System.Windows.Forms.Label label_GhightBytes;
        private System.Windows.Forms.TextBox textBox_FirstGroupHigh;
        private System.Windows.Forms.Label label_ThirdGroup;
        private System.Windows.Forms.TextBox textBox_FirstGroupLow;
        private System.Windows.Forms.Label label_SecondGroup;
        private System.Windows.Forms.Label label_FirstGroup;
        private System.Windows.Forms.TextBox textBox_ThirdGroupHigh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Panel that holds the expert settings groups declared below, alongside
        /// crystalButton_expert.
        /// </summary>
        private System.Windows.Forms.Panel panel_expert;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_UnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.Label label_UnderEliminateGhosting;
        private System.Windows.Forms.Label label_grade1;
        private System.Windows.Forms.Label label_grade2;
        /// <summary>
        /// UnderEliminateGhostingEnhancedMode, GrayHorizontalStripesEliminateLow and
        /// LowAshEnhanceUniformity each get one check box per colour channel, in B, G, R order.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_BUnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.CheckBox checkBox_GUnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.CheckBox checkBox_RUnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox_BGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_GGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_RGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_GrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_LowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_BLowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_GLowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_RLowAshEnhanceUniformity;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation1;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation2;
        private System.Windows.Forms.Label label_SwapErrorPoint;
        private System.Windows.Forms.Label label37;
        /// <summary>
        /// Per-channel DislodgeBadPointsGrade values, one NumericUpDown each for blue, green and
        /// red.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BDislodgeBadPointsGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDislodgeBadPointsGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDislodgeBadPointsGrade;
        private System.Windows.Forms.Label label_GammaAdjust;
        /// <summary>
        /// Gamma choice buttons, four lettered types from A to D plus a manual setting, shown next
        /// to label_GammaAdjust.
        /// </summary>
        private Nova.Control.Button.PopButton popButton_AType;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private Nova.Control.Button.PopButton popButton_DType;
        private Nova.Control.Button.PopButton popButton_CType;
        private Nova.Control.Button.PopButton popButton_BType;
        /// <summary>
        /// LowAshColorCastCompensation and two AdvancedRLowAshColorCastCompensation levels, each
        /// with one NumericUpDown per channel. A third advanced level is declared further down.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCastCompensation;
        /// <summary>
        /// Per-channel UnderEliminateGhost values, one NumericUpDown for each of red, green and
        /// blue.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_GUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_BUnderEliminateGhost;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label_chainRed;
        private System.Windows.Forms.Label label_chainGreen;
        private System.Windows.Forms.Label label_chainBue;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label_FourBlue;
        private System.Windows.Forms.Label label_FourGreen;
        private System.Windows.Forms.Label label_FortyTwoRed;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// A seventh register set with the same R/G/B low-byte and high-byte text box layout as the
        /// earlier groups.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_GsevenhightByte;
        private System.Windows.Forms.TextBox textBox_BsevenlowByte;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_GsevenlowByte;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_RsevenhightByte;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_RsevenlowByte;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox_BsevenhightByte;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation3;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation3;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation3;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation3;
        /// <summary>
        /// Automatic reset controls: the check box toggles the option, one button applies it and
        /// another resets directly. The Restoration messages cover these three actions.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_AutoRester;
        private Nova.Control.CrystalButton crystalButton_AutoResterSet;
        private Nova.Control.CrystalButton crystalButton_Rester;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label_DarkBlockCompensationThree;
        private System.Windows.Forms.Label label_DarkBlockCompensationTwo;
        private System.Windows.Forms.Label label_DarkBlockCompensationOne;
        /// <summary>
        /// TextGhostElimination, FirstSweepBiasElimination and CrossCouplingOptimization each take
        /// one NumericUpDown per channel, grouped with the DarkBlockCompensation labels.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RTextGhostElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTextGhostElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTextGhostElimination;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCrossCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCrossCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCrossCouplingOptimization;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label_GradientCompensationOne;
        private System.Windows.Forms.Label label_GradientCompensation;
        /// <summary>
        /// GradientCompensation and GradientCompensationOne each take one NumericUpDown per colour
        /// channel.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RGradientCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGradientCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGradientCompensation;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGradientCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGradientCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGradientCompensationOne;
        /// <summary>
        /// Numeric counterparts to the three FirstSweepDimFirst combo boxes, one per channel.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_blueFirstSweepDimFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenFirstSweepDimFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_redFirstSweepDimFirst;

        /// <summary>
        /// Runs only InitializeComponent, so none of the host-supplied properties is set during
        /// construction. The host must assign ChipBuildInAttributeDict, ScanBdProp, ServerProxy and
        /// SelectedPortName afterwards, before any code that reads them.
        /// </summary>
        public UC_MBI5253BExtend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the settings object created with the control until a caller replaces it. The
        /// setter stores the given value as is, with no check.
        /// </summary>
        public Chip5253BRGBExtendPropety ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }

        //默认Gamma类型
        public DefaultGammaType GammaType
        {
            // Returns DefaultGammaType.Default until a caller assigns another value.
            get
            {
                return _gammaType;
            }
            set
            {
                _gammaType = value;
            }
        }

        /// <summary>
        /// 发送增益数据
        /// </summary>
        public GainInfo SendGainInfo
        {
            // Read-only: callers can read the edited gain data but cannot replace it through this
            // property.
            get { return _sendGainInfo; }
        }

        /// <summary>
        /// 芯片属性
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            // The getter hands out the stored dictionary itself, so callers see and change the
            // same instance the control holds.
            get
            {
                return _chipBuildInAttributeDict;
            }
            set
            {
                // Dictionary is a reference type, so this keeps the caller's instance and not a
                // copy; later changes the caller makes to its entries are visible here, and
                // assigning null is accepted.
                _chipBuildInAttributeDict = value;
            }
        }

        /// <summary>
        /// 当前显示区域
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get
            {
                return _scanBdProp;
            }
            set
            {
                // Stored without checks; nothing in this control fills it in by itself.
                _scanBdProp = value;
            }
        }

        /// <summary>
        /// 服务器
        /// </summary>
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            // The proxy is held by reference as an interface, so it is null until the host assigns
            // it, and assigning null clears it.
            set
            {
                _serverProxy = value;
            }
        }

        /// <summary>
        /// 当前串口
        /// </summary>
        public string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            // Accepts any string, including null or empty, with no check that the name refers to a
            // real port.
            set
            {
                _selectedPortName = value;
            }
        }
    }
}
