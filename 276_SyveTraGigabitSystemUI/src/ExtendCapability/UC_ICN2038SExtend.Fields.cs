using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using Common;
using Nova.Message;
using SyveTra.GigabitSystem.UI.ExtendCapability;
using System.Collections;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// ICN2038S恒流芯片扩展功能
    /// </summary>
    public partial class UC_ICN2038SExtend : UserControl
    {
        /// <summary>
        /// Set only through ServerProxy, which also hands the same proxy to _badPointEnToHW so
        /// bad-pixel detection talks to the same server as this panel.
        /// </summary>
        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// Written only through SelectedPortName so that _badPointEnToHW always sends on the same
        /// port as the rest of this panel.
        /// </summary>
        private string _selectedPortName;
        /// <summary>
        /// Written through ScanBdProp, which keeps _badPointEnToHW on the same scan board property
        /// object as this panel.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict;
        private bool _isClick;
        private Hashtable _hsTable;
        private bool _isInitalPar;
        private bool _textValueIsChanged;
        private CurChipInfo _curDisplayChipInfo;
        private int _minOE;

        /// <summary>
        /// Never null after construction unless a caller assigns null through ExtendProperty.
        /// </summary>
        private ChipICN2038SExtendProperty _extendProperty = new ChipICN2038SExtendProperty();
        /// <summary>
        /// Built together with the panel; the ServerProxy, SelectedPortName and ScanBdProp setters
        /// copy their values into it.
        /// </summary>
        private BadPointEnToHW _badPointEnToHW = new BadPointEnToHW();
        /// <summary>
        /// One BindingSource for each red, green and blue combo box, plus one for the blanking
        /// mode, so every list can be bound on its own.
        /// </summary>
        private BindingSource _RGainPoint = new BindingSource();
        private BindingSource _GGainPoint = new BindingSource();
        private BindingSource _BGainPoint = new BindingSource();
        private BindingSource _ROESignalSelect = new BindingSource();
        private BindingSource _GOESignalSelect = new BindingSource();
        private BindingSource _SYVOTIXSignalSelect = new BindingSource();
        private BindingSource _REnableSignalSelect = new BindingSource();
        private BindingSource _RDelayTime = new BindingSource();
        private BindingSource _GDelayTime = new BindingSource();
        private BindingSource _BDelayTime = new BindingSource();
        private BindingSource _RBlankingSignalSelect = new BindingSource();
        private BindingSource _GBlankingSignalSelect = new BindingSource();
        private BindingSource _BBlankingSignalSelect = new BindingSource();
        private BindingSource _RFallingTimeSelect = new BindingSource();
        private BindingSource _GFallingTimeSelect = new BindingSource();
        private BindingSource _BFallingTimeSelect = new BindingSource();
        private BindingSource _RLATCHSelect = new BindingSource();
        private BindingSource _GLATCHSelect = new BindingSource();
        private BindingSource _BLATCHSelect = new BindingSource();
        private BindingSource _RAMSelect = new BindingSource();
        private BindingSource _GAMSelect = new BindingSource();
        private BindingSource _BAMSelect = new BindingSource();
        private BindingSource _RAMSignalSelect = new BindingSource();
        private BindingSource _RCurrentRangSelect = new BindingSource();
        private BindingSource _GCurrentRangSelect = new BindingSource();
        private BindingSource _BCurrentRangSelect = new BindingSource();
        private BindingSource _RCLKtoSDOSelect = new BindingSource();
        private BindingSource _GCLKtoSDOSelect = new BindingSource();
        private BindingSource _BCLKtoSDOSelect = new BindingSource();
        private BindingSource _ROEWidthSelect = new BindingSource();
        private BindingSource _GOEWidthSelect = new BindingSource();
        private BindingSource _SYVOTIXWidthSelect = new BindingSource();
        private BindingSource _BlankingMode = new BindingSource();
        /// <summary>
        /// Tags for the five register rows, so handlers shared between rows can tell which row
        /// raised an event.
        /// </summary>
        private string regTag1 = "Tag_Reg1";
        private string regTag2 = "Tag_Reg2";
        private string regTag3 = "Tag_Reg3";
        private string regTag4 = "Tag_Reg4";
        private string regTag5 = "Tag_Reg5";
        private string regUnChecked1 = "regUnChecked1";
        private string regButton1 = "regButton1";
        /// <summary>
        /// Five register rows of eight bytes each, matching the five tags above; the arrays hold
        /// zeros until they are filled.
        /// </summary>
        private byte[] firstByteList = new byte[8];
        private byte[] secondByteList = new byte[8];
        private byte[] thirdByteList = new byte[8];
        private byte[] fourByteList = new byte[8];
        private byte[] fiveByteList = new byte[8];

#if UC_ICN2038SEXTEND_COPY // repeats members that UC_ICN2038SExtend.Designer.cs holds fuller
        private IContainer components;
        private GroupBox groupBox_WhiteBalance;
        private Label label_BGain;
        private Label label_GGain;
        private Label label_RGain;
        private HScrollBar hScrollBar_BWhiteBalance;
        private HScrollBar hScrollBar_GWhiteBalance;
        private HScrollBar hScrollBar_RWhiteBalance;
        private CheckBox checkBox_WhiteBalance;
        private GroupBox groupBox_Gain;
        private CheckBox checkBox_Gain;
        private Label label_BGainUnit;
        private Label label_GGainUnit;
        private Label label_RGainUnit;
        private FloatNumberTextbox floatNumberTextbox_BlueGain;
        private FloatNumberTextbox floatNumberTextbox_GreenGain;
        private FloatNumberTextbox floatNumberTextbox_RedGain;
        private Label label_RgainValue;
        private HScrollBar hScrollBar_BGain;
        private HScrollBar hScrollBar_GGain;
        private HScrollBar hScrollBar_RGain;
        private GroupBox groupBox_CurrentPoint;
        private Label label7;
        private Label label8;
        private Label label9;
        private ComboBox comboBox_BGainPoint;
        private ComboBox comboBox_GGainPoint;
        private ComboBox comboBox_RGainPoint;
        private GroupBox groupBox_ConstantCurrent;
        private CheckBox checkBox_ConstantCurrent;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label10;
        private Label label11;
        private Label label12;
        private HScrollBar hScrollBar_BConstantCurrent;
        private HScrollBar hScrollBar_GConstantCurrent;
        private HScrollBar hScrollBar_RConstantCurrent;
        private ComboBox comboBox_ROESignalSelect;
        private ComboBox comboBox_GOESignalSelect;
        private ComboBox comboBox_SYVOTIXSignalSelect;
        private Label label_OESignalSelect;
        private Label label_EnableSignalSelect;
        private Label label16_BlankingSignalSelect;
        private ComboBox comboBox_RBlankingSignalSelect;
        private ComboBox comboBox_GBlankingSignalSelect;
        private ComboBox comboBox_BBlankingSignalSelect;
        private Label label_FallingTimeSelect;
        private ComboBox comboBox_RFallingTimeSelect;
        private ComboBox comboBox_GFallingTimeSelect;
        private ComboBox comboBox_BFallingTimeSelect;
        private Label label_LATCHSelect;
        private ComboBox comboBox_RLATCHSelect;
        private ComboBox comboBox_GLATCHSelect;
        private ComboBox comboBox_BLATCHSelect;
        private Label label_AMSelect;
        private ComboBox comboBox_RAMSelect;
        private ComboBox comboBox_GAMSelect;
        private ComboBox comboBox_BAMSelect;
        private Label label_AMSignalSelect;
        private Label label_CurrentRangSelect;
        private ComboBox comboBox_RCurrentRangSelect;
        private ComboBox comboBox_GCurrentRangSelect;
        private ComboBox comboBox_BCurrentRangSelect;
        private Label label_CLKtoSDOSelect;
        private ComboBox comboBox_RCLKtoSDOSelect;
        private ComboBox comboBox_GCLKtoSDOSelect;
        private ComboBox comboBox_BCLKtoSDOSelect;
        private Label label_OEWidthSelect;
        private ComboBox comboBox_ROEWidthSelect;
        private ComboBox comboBox_GOEWidthSelect;
        private ComboBox comboBox_SYVOTIXWidthSelect;
        private CrystalButton crystalButton_expert;
        private CrystalButton crystalButton_SewndData;
        private CheckBox checkBox_REnableSignalSelect;
        private CheckBox checkBox_GEnableSignalSelect;
        private CheckBox checkBox_BEnableSignalSelect;
        private CheckBox checkBox_RAMSignalSelect;
        private CheckBox checkBox_GAMSignalSelect;
        private CheckBox checkBox_BAMSignalSelect;
        private Label label_DelayTime;
        private ComboBox comboBox_RDelayTime;
        private ComboBox comboBox_GDelayTime;
        private ComboBox comboBox_BDelayTime;
        private Panel panel_expert;
        private GroupBox groupBox_first;
        private Label label_lowByte;
        private Label label_hightByte;
        private Label label_blue;
        private Label label_green;
        private Label label_red;
        private GroupBox groupBox_second;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private TextBox textBox_BConstantCurrent;
        private TextBox textBox_GConstantCurrent;
        private TextBox textBox_RConstantCurrent;
        private CrystalButton crystalButton_DefaultValue;
        private Panel panel1;
        private Panel panel2;
        private Label label_BlankingMode;
        private ComboBoxWithTooltip comboBox_BlankingMode;
        private CheckBox checkBox_HandUpdata;
        private Label label_HandUpdata;
        private Label label_BgainValue;
        private Label label_GgainValue;
        private NumericUpDown textBox_blueLowRegFirst;
        private NumericUpDown textBox_blueHighRegFirst;
        private NumericUpDown textBox_greenLowRegFirst;
        private NumericUpDown textBox_greenHighRegFirst;
        private NumericUpDown textBox_redLowRegFirst;
        private NumericUpDown textBox_redHighRegFirst;
        private NumericUpDown textBox_redHighRegSecond;
        private NumericUpDown textBox_blueLowRegSecond;
        private NumericUpDown textBox_blueHighRegSecond;
        private NumericUpDown textBox_greenLowRegSecond;
        private NumericUpDown textBox_greenHighRegSecond;
        private NumericUpDown textBox_redLowRegSecond;
        private Panel panel_BadPoints;
        private CrystalButton crystalButton_SetConfig;
        private CheckBox checkBox_SetConfig;
        private FloatNumberTextbox textBox_BlueWhiteBalance;
        private FloatNumberTextbox textBox_GreenWhiteBalance;
        private FloatNumberTextbox textBox_RedWhiteBalance;
        private Label label_ROEWidth;
        private Label label_GOEWidth;
        private Label label_SYVOTIXWidth;
#endif

        /// <summary>
        /// 服务器代理
        /// 指定服务器代理
        /// </summary>
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            // Keep the forwarding to _badPointEnToHW in this setter; assigning _serverProxy
            // directly would leave bad-pixel detection on the old proxy or on none.
            set 
            {
                _serverProxy = value;
                _badPointEnToHW.ServerProxy = _serverProxy;
            }
            get { return _serverProxy; }
        }

        /// <summary>
        /// 获取或设置选中的端口
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            // The port name is passed on unchanged, null included; this setter does no checking.
            set 
            {
                _selectedPortName = value; 
                _badPointEnToHW.SelectedPortName = _selectedPortName; 
            }
        }

        /// <summary>
        ///  ICN2038S恒流芯片扩展功能属性
        /// </summary>
        public ChipICN2038SExtendProperty ExtendProperty
        {
            // Returns the live object, not a copy, so edits made through the getter change what
            // this panel holds.
            get { return _extendProperty; }
            // The setter swaps the reference as given, with no null check, and nothing is
            // forwarded to _badPointEnToHW.
            set{_extendProperty = value;}
        }

        /// <summary>
        /// 硬件芯片属性
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            // Both fields end up holding the same object, so a later change to its members is seen
            // by both this panel and bad-pixel detection.
            set { _scanBdProp = value; _badPointEnToHW.ScanBdProp = _scanBdProp; }
        }

        /// <summary>
        /// 芯片属性信息
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        { 
            // The dictionary is stored by reference, not copied, so later changes made by the
            // owner are visible here.
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        /// <summary>
        /// 最小OE
        /// </summary>
        public int MinOE
        {
            // Plain storage; nothing in these accessors limits its range.
            get { return _minOE; }
            set { _minOE = value; }
        }

        /// <summary>
        /// Fields and controls are in place once InitializeComponent returns, but the proxy, port
        /// and scan board stay null until their setters run.
        /// </summary>
        public UC_ICN2038SExtend()
        {
            InitializeComponent();
        }
    }
}
