/*
 * A WinForms user control for a scan board chip's extended settings. Its host supplies the chip
 * property object, a server proxy, a port name and the scan-board property. On load it copies the
 * board's red gamma table into a local 512-byte buffer, then runs language, control and enable
 * setup in that order. The shown helpers turn the per-channel blanking grade, compensation grade
 * and compensation-mode index into the 4-bit codes used for the third group of data, each through
 * a fixed lookup switch. The host must assign ScanBdProp before the Load event fires, because the
 * load handler reads it without any null check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Control;
using Nova.Control.Button;

namespace SyveTra.GigabitSystem.UI
{
	public partial class UC_SUM2033Extend : UserControl
	{
        #region 扫描板芯片信息


        #region"成员变量"
        /// <summary>
        /// Starts as a fresh instance, so ExtendProperty is non-null until a caller replaces it.
        /// The Load handler reads its IsAdvancedMode flag, so assigning null here would make Load
        /// throw.
        /// </summary>
        private ChipSUM2033ExtendProperty _extendProperty = new ChipSUM2033ExtendProperty();
        private ILCTServerBaseProxy _serverProxy = null;
        // 串口
        private string _selectedPortName;

        /// <summary>
        /// Stays null until the host sets ScanBdProp. The Load handler dereferences it for both the
        /// red gamma table and the chip property, so it must be assigned before the control loads.
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict = null;
        private ChipType _chip = ChipType.Unknown;

        private bool _isFirstSend = false;

        /// <summary>
        /// Local gamma buffer. Load fills all 512 entries from the scan board's RedGammaTable, so
        /// that table needs at least 512 elements or Array.Copy throws an ArgumentException.
        /// </summary>
        private byte[] _gammaTable = new byte[512];

        /// <summary>
        /// Twenty-one binding sources, seven per colour channel (red, green, blue): vanishing
        /// level, set vanishing, compensation level, compensation mode, constant settings, current
        /// synchronou and open-circuit check.
        /// </summary>
        private BindingSource _redVanishingLevel = new BindingSource();
        private BindingSource _greenVanishinglevel = new BindingSource();
        private BindingSource _blueVanishingLevel = new BindingSource();
        private BindingSource _redSetVanishing = new BindingSource();
        private BindingSource _greenSetVanishing = new BindingSource();
        private BindingSource _blueSetVanishing = new BindingSource();
        private BindingSource _redCompensationLevel = new BindingSource();
        private BindingSource _greenCompensationlevel = new BindingSource();
        private BindingSource _blueCompensationLevel = new BindingSource();
        private BindingSource _redCompensationMode = new BindingSource();
        private BindingSource _greenCompensationMode = new BindingSource();
        private BindingSource _blueCompensationMode = new BindingSource();
        private BindingSource _redConstantSettings = new BindingSource();
        private BindingSource _greenConstantSettings = new BindingSource();
        private BindingSource _blueConstantSettings = new BindingSource();
        private BindingSource _redCurrentSynchronou = new BindingSource();
        private BindingSource _greenCurrentSynchronou = new BindingSource();
        private BindingSource _blueCurrentSynchronou = new BindingSource();
        private BindingSource _redOpenCircuitCheck = new BindingSource();
        private BindingSource _greenOpenCircuitCheck = new BindingSource();
        private BindingSource _blueOpenCircuitCheck = new BindingSource();
        private PopButton _popButton;
        private System.Collections.Hashtable _hsTable;
        private bool _isClick;
        private CurChipInfo _curDisplayChipInfo;
        public GainInfo _sendGainInfo;
        private bool _textValueIsChanged;
        /// <summary>
        /// Default Chinese captions for the blanking level and mode, the compensation level and
        /// mode, and the high and low open-circuit detection voltage choices.
        /// </summary>
        private string BlankingStr = "消影等级";
        private string BlankingMode = "消影模式";
        private string CompensationStr = "补偿等级";
        private string CompensationMode = "补偿模式";
        private string OpenCircuitCheckOpen = "高检测电压";
        private string OpenCircuitCheckClose = "低检测电压";
        private  bool _isSendData;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private ComboBoxWithTooltip comboBox_BblankingSetting;
        private ComboBoxWithTooltip comboBox_GblankingSetting;
        private ComboBoxWithTooltip comboBox_RblankingSetting;
        private ComboBoxWithTooltip comboBox_BVanishingcompensation;
        private ComboBoxWithTooltip comboBox_GVanishingcompensation;
        private ComboBoxWithTooltip comboBox_RVanishingcompensation;
        private Label label_compensationLoevel;
        private Label label_blankingSetting;
        private Label label_chainBue;
        private Label label_chainGreen;
        private Label label_chainRed;
        private ComboBoxWithTooltip comboBox_BblankingMode;
        private ComboBoxWithTooltip comboBox_GblankingMode;
        private ComboBoxWithTooltip comboBox_RblankingMode;
        private Label label_lankingSettingMode;
        private ComboBoxWithTooltip comboBox_BcompensationMode;
        private ComboBoxWithTooltip comboBox_GcompensationMode;
        private ComboBoxWithTooltip comboBox_RcompensationMode;
        private Label label_compensateMode;
        private Label label_OpenCircuitProtection;
        private CheckBox checkBox_ROpenCircuitProtection;
        private CheckBox checkBox_GOpenCircuitProtection;
        private CheckBox checkBox_BOpenCircuitProtection;
        private ComboBoxWithTooltip comboBox_BCurrentSynchronou;
        private ComboBoxWithTooltip comboBox_GCurrentSynchronou;
        private ComboBoxWithTooltip comboBox_RCurrentSynchronou;
        private Label label_CurrentSynchronou;
        private ComboBoxWithTooltip comboBox_BOpenCircuitCheck;
        private ComboBoxWithTooltip comboBox_GOpenCircuitCheck;
        private ComboBoxWithTooltip comboBox_ROpenCircuitCheck;
        private ComboBoxWithTooltip comboBox_BConstantSettings;
        private ComboBoxWithTooltip comboBox_GConstantSettings;
        private ComboBoxWithTooltip comboBox_RConstantSettings;
        private Label label_ConstantSettings;
        private Label label_OpenCircuitCheck;
        private PopButton popButton_AType;
        private PopButton popButton_ManuallySet;
        private PopButton popButton_BType;
        private Label label_GammaAdjust;
        private PopButton popButton_CType;
        private PopButton popButton_DType;
        private PopButton popButton_DefaultType;
        private CrystalButton crystalButton_SewndData;
        private CheckBox checkBox_BCurrentWork;
        private CheckBox checkBox_GCurrentWork;
        private CheckBox checkBox_RCurrentWork;
        private Label label_CurrentWork;
        private Panel panel_expert;
        private GroupBox groupBox_third;
        private TextBox textBox_GthirdhightByte;
        private TextBox textBox_BthirdLowByte;
        private Label label_thirdlowByte;
        private TextBox textBox_GthirdLowByte;
        private Label label_thirdhightByte;
        private TextBox textBox_RthirdhightByte;
        private Label label_thirdBlue;
        private TextBox textBox_RthirdlowByte;
        private Label label_thirdGreen;
        private Label label_thirdRed;
        private TextBox textBox_BthirdhightByte;
        private GroupBox groupBox_Second;
        private TextBox textBox_greenHighRegs;
        private TextBox textBox_blueLowRegs;
        private Label label_lowBytes;
        private TextBox textBox_greenLowRegs;
        private Label label_hightBytes;
        private TextBox textBox_redHighRegs;
        private Label label_blues;
        private TextBox textBox_redLowRegs;
        private Label label_greens;
        private Label label_reds;
        private TextBox textBox_blueHighRegs;
        private GroupBox groupBox_first;
        private TextBox textBox_greenHighReg;
        private TextBox textBox_blueLowReg;
        private Label label_lowByte;
        private TextBox textBox_greenLowReg;
        private Label label_hightByte;
        private TextBox textBox_redHighReg;
        private Label label_blue;
        private TextBox textBox_redLowReg;
        private Label label_green;
        private Label label_red;
        private TextBox textBox_blueHighReg;
        private CrystalButton crystalButton_expert;
        private GroupBox groupBox3;
        private CheckBox checkBox_BBValue;
        private CheckBox checkBox_GBValue;
        private CheckBox checkBox_RBValue;
        private CheckBox checkBox_openGainSet;
        private Timer timer_SendData;
        private CrystalButton crystalButton_ReStart;
        private CheckBox checkBox_MultiRate;
        private CheckBox checkBox_UseBright;
        private CheckBox checkBox_UsingGamma;
        private GroupBox groupBox_Gain;
        private CheckBox checkBox_GainSynchronous;
        private Label label_BGainUnit;
        private Label label_GGainUnit;
        private Label label_RGainUnit;
        private FloatNumberTextbox floatNumberTextbox_BlueGain;
        private FloatNumberTextbox floatNumberTextbox_GreenGain;
        private FloatNumberTextbox floatNumberTextbox_RedGain;
        private Label label_BGain;
        private Label label_GGain;
        private Label label_RGain;
        private HScrollBar hScrollBar_BGain;
        private HScrollBar hScrollBar_GGain;
        private HScrollBar hScrollBar_RGain;
        private GroupBox groupBox_FourReg;
        private TextBox textBox_greenHighFour;
        private TextBox textBox_blueLowFour;
        private Label label_FourLowByte;
        private TextBox textBox_greenLowFour;
        private Label label_FourHightByte;
        private TextBox textBox_redHighFour;
        private Label label_FourBlue;
        private TextBox textBox_redLowFour;
        private Label label_FourGreen;
        private Label label_FourRed;
        private TextBox textBox_blueHighFour;
        private Label label_BGain1;
        private Label label_GGain1;
        private Label label_RGain1;
        #endregion

        /// <summary>
		/// 芯片属性
		/// </summary>
		public ChipSUM2033ExtendProperty ExtendProperty
		{
			// Returns the instance created at field initialisation unless a caller has replaced it
			// through the setter.
			get { return _extendProperty; }
			set { _extendProperty = value; }
		}
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

       
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        public ScanBoardProperty ScanBdProp
        {
            // Returns null until the host assigns a value; see the Load handler for why it must be
            // set before the control loads.
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }
        #endregion

        /// <summary>
        /// Only calls InitializeComponent. ScanBdProp therefore has to be assigned after
        /// construction and before the Load event fires.
        /// </summary>
        public UC_SUM2033Extend()
		{
			InitializeComponent();
		}

        #region 界面事件
        /// <summary>
        /// Order matters here: the gamma file names are set first, then the red gamma table is
        /// copied, and only then do UpdateLanguage, InitControl and EnabledControl run. The
        /// multi-rate checkbox is set last from the chip property.
        /// </summary>
        private void UC_SUM2033Extend_Load(object sender, EventArgs e)
        {
            // Points the A to D gamma names at the files GAMA1 to GAMA4 before any other load step
            // runs.
            GammaTableInfo.AGAMMANAME = "GAMA1.gamdat";
            GammaTableInfo.BGAMMANAME = "GAMA2.gamdat";
            GammaTableInfo.CGAMMANAME = "GAMA3.gamdat";
            GammaTableInfo.DGAMMANAME = "GAMA4.gamdat";
            // Copies exactly _gammaTable.Length (512) bytes starting at index 0 of both arrays. It
            // throws if _scanBdProp is null or its RedGammaTable is shorter than 512.
            Array.Copy(_scanBdProp.RedGammaTable, 0, _gammaTable, 0, _gammaTable.Length);
            UpdateLanguage();
            InitControl();
            // The advanced-mode flag comes from ExtendProperty, not from the scan board's chip
            // property read on the next line.
            EnabledControl(ExtendProperty.IsAdvancedMode, true);
            // The `as` cast yields null when ChipPropey is not a ChipSUM2033ExtendProperty, and
            // reading IsDoubleRate then throws. The chip property must therefore be of that type.
            checkBox_MultiRate.Checked = (_scanBdProp.ChipPropey as ChipSUM2033ExtendProperty).IsDoubleRate;
        }
        #endregion

        #region 处理第3组数据-消影模式、 消影等级、 补偿模式、 补偿等级、 常亮设置、 开路检测设置
        /// <summary>
        /// 消影等级：0级，1级，2级，3级，4级，5级，6级，7级,8级
        /// </summary>
        private byte GetBlankingSettingValue(BlankingSetting enumValue)
        {
            // The codes are not in numeric order. Read with their four bits reversed, grades 1 to
            // 8 give 8 to 15. For example, Grade3 returns 0x05 = 0101, which reversed is 1010 = 10
            // = 7 + 3. Every grade from 1 to 8 has the lowest bit set, while Grade0 maps to 0x00.
            switch (enumValue)
            {

                case BlankingSetting.Grade0:
                    return 0x00;
                case BlankingSetting.Grade1:
                    return 0x01;
                case BlankingSetting.Grade2:
                    return 0x09;
                case BlankingSetting.Grade3:
                    return 0x05;
                case BlankingSetting.Grade4:
                    return 0x0d;
                case BlankingSetting.Grade5:
                    return 0x03;
                case BlankingSetting.Grade6:
                    return 0x0b;
                case BlankingSetting.Grade7:
                    return 0x07;
                case BlankingSetting.Grade8:
                    return 0x0f;

                // An enum value with no case falls back to 0x00, the same code as Grade0.
                default:
                    return 0x00;
            }
        }

        /// <summary>
        /// 补偿等级
        /// </summary>
        /// <param name="enumValue">1级至16级</param>
        private byte GetCompensationLevelValue(CompensationLevel enumValue)
        {
            // Grades 1 to 8 use the same codes as blanking grades 1 to 8, and grades 9 to 16 reuse
            // the remaining even codes. Read with bits reversed, each code equals (grade + 7) mod
            // 16. For example, Grade12 returns 0x0c = 1100, which reversed is 0011 = 3 = (12 + 7)
            // mod 16. All sixteen 4-bit values appear exactly once.
            switch (enumValue)
            {
                case CompensationLevel.Grade1:
                    return 0x01;
                case CompensationLevel.Grade2:
                    return 0x09;
                case CompensationLevel.Grade3:
                    return 0x05;
                case CompensationLevel.Grade4:
                    return 0x0d;
                case CompensationLevel.Grade5:
                    return 0x03;
                case CompensationLevel.Grade6:
                    return 0x0b;
                case CompensationLevel.Grade7:
                    return 0x07;
                case CompensationLevel.Grade8:
                    return 0x0f;
                case CompensationLevel.Grade9:
                    return 0x00;
                case CompensationLevel.Grade10:
                    return 0x08;
                case CompensationLevel.Grade11:
                    return 0x04;
                case CompensationLevel.Grade12:
                    return 0x0c;
                case CompensationLevel.Grade13:
                    return 0x02;
                case CompensationLevel.Grade14:
                    return 0x0a;
                case CompensationLevel.Grade15:
                    return 0x06;
                case CompensationLevel.Grade16:
                    return 0x0E;
                // An unmatched value falls back to 0x01, the same code as Grade1, so an unknown
                // grade cannot be told apart from Grade1 once encoded.
                default:
                    return 0x01;
            }
        }
        /// <summary>
        /// 补偿模式
        /// </summary>
        /// <param name="index">补偿模式索引</param>
        private byte GetCompensationMode(int index)
        {
            // Indexes 0 to 3 map to (index + 3) mod 4. For example, index 0 gives 0x03 and index 2
            // gives 0x01.
            switch (index)
            {
                case 0:
                    return 0x03;
                case 1:
                    return 0x00;
                case 2:
                    return 0x01;
                case 3:
                    return 0x02;
                // Any other index, including -1 or anything above 3, yields 0x00, the same code as
                // index 1.
                default:
                    return 0x00;
            }
        }
        #endregion
    }
}
