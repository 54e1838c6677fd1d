using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_MY9263Extend : UserControl
    {
        //-------
        // Fields
        //-------

        private ScanBoardProperty _scanBdProp = null;

        /// <summary>
        /// Target of every combo-box binding. Initialize binds to the RedProperty, GreenProperty
        /// and BlueProperty objects this field holds at that moment, so assigning a new object
        /// through ExtendProperty after Load leaves the combo boxes bound to the old parts.
        /// </summary>
        private Chip9263RGBVExtendPropey _extendProperty = new Chip9263RGBVExtendPropey();

        /// <summary>
        /// Client代理对象
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// 选中的端口
        /// </summary>
        private string _selectedPortName;

        /// <summary>
        /// Item lists for the gray-scale mode combo boxes. Each color has its own BindingSource
        /// because controls bound to one BindingSource share its current position, so picking an
        /// item in one color's box would also move the other two.
        /// </summary>
        private BindingSource _RColorModeSelect = new BindingSource();
        private BindingSource _GColorModeSelect = new BindingSource();
        private BindingSource _BColorModeSelect = new BindingSource();

        /// <summary>
        /// Close/open item lists for the auto-close-all-channels setting, one list per color for
        /// the same reason as the mode lists.
        /// </summary>
        private BindingSource _RAutoCloseChannel = new BindingSource();
        private BindingSource _GAutoCloseChannel = new BindingSource();
        private BindingSource _BAutoCloseChannel = new BindingSource();

        /// <summary>
        /// Close/open item lists for resetting the APDM/PWM counter, one per color.
        /// </summary>
        private BindingSource _RResetAPDMOrPWM = new BindingSource();
        private BindingSource _GResetAPDMOrPWM = new BindingSource();
        private BindingSource _BResetAPDMOrPWM = new BindingSource();

        /// <summary>
        /// Auto/manual item lists for data sync, one per color; the manual entry carries true.
        /// </summary>
        private BindingSource _RSycUpdate = new BindingSource();
        private BindingSource _GSycUpdate = new BindingSource();
        private BindingSource _BSycUpdate = new BindingSource();

        /// <summary>
        /// External/internal item lists for the gray-scale clock source, one per color.
        /// </summary>
        private BindingSource _RGCKPriver = new BindingSource();
        private BindingSource _GGCKPriver = new BindingSource();
        private BindingSource _BGCKPriver = new BindingSource();

        /// <summary>
        /// Normal/saving item lists for the power-saving setting, one per color.
        /// </summary>
        private BindingSource _RSavingMode = new BindingSource();
        private BindingSource _GSavingMode = new BindingSource();
        private BindingSource _BSavingMode = new BindingSource();

        /// <summary>
        /// Close/open item lists for the clock watchdog setting, one per color.
        /// </summary>
        private BindingSource _RGCKMonitor = new BindingSource();
        private BindingSource _GGCKMonitor = new BindingSource();
        private BindingSource _BGCKMonitor = new BindingSource();

        /// <summary>
        /// Item lists for the LED short-detect voltage. Each holds four entries whose values are
        /// the bytes 0 to 3.
        /// </summary>
        private BindingSource _RLedThreadHold = new BindingSource();
        private BindingSource _GLedThreadHold = new BindingSource();
        private BindingSource _BLedThreadHold = new BindingSource();

        /// <summary>
        /// Holds the last gain scroll-bar positions as bytes. CaculateShowAndSendGainInfo and
        /// GetDefaulCurrentGainStep write it; GetDefaulCurrentGainStep also reads it back to
        /// position the bars.
        /// </summary>
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();
        //有存储电流增益表的芯片的信息表
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict;
        //界面当前显示芯片的信息
        private CurChipInfo _curDisplayChipInfo;
        //设置参数
        private GainInfo _sendGainInfo;
        /// <summary>
        /// 输入框地值是否改变
        /// </summary>
        bool _textValueIsChanged = false;

        /// <summary>
        /// Language table captured by UpdateLanguage. The gain-input and send-result message boxes
        /// look up their texts in it later, so it is null until Load has run.
        /// </summary>
        private Hashtable _hsTable;
        //数据同步、灰阶时钟、节能模式的显示文本
        private string[] _sycUpdateStr = { "自动同步", "手动同步" };
        /// <summary>
        /// Index 0 is the internal clock text and index 1 the external one. Initialize pairs index
        /// 1 with false and index 0 with true, so the display order is the reverse of the array
        /// order.
        /// </summary>
        private string[] _gckPrivderStr = { "内部GCK", "外部GCK" };
        /// <summary>
        /// Index 0 is the power-saving text and index 1 the normal-operation text. Initialize pairs
        /// normal with false and saving with true.
        /// </summary>
        private string[] _savingPowerMode = { "节能模式", "正常操作模式" };
        /// <summary>
        /// These are instance fields, not constants, because UpdateLanguage overwrites them with
        /// translated text; Initialize must run afterwards for the translations to appear in the
        /// item lists.
        /// </summary>
        private string CLOSE = "关闭";
        private string OPEN = "打开";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox comboBox_BColorCompensate;
        private System.Windows.Forms.ComboBox comboBox_GColorCompensate;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.ComboBox comboBox_RColorCompensate;
        private System.Windows.Forms.Label label_SetColorGrayMode;
        private System.Windows.Forms.Label label_AutoCloseChannel;
        private System.Windows.Forms.Label label_ResetAPDMOrPWM;
        private System.Windows.Forms.Label label_SycUpdate;
        private System.Windows.Forms.Label label_GCKPriver;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Label label_GCKMonitor;
        private System.Windows.Forms.Label label_SavingMode;
        private System.Windows.Forms.ComboBox comboBox_RedAutoCloseChannel;
        private System.Windows.Forms.ComboBox comboBox_GCloseChannel;
        private System.Windows.Forms.ComboBox comboBox_BCloseChannel;
        private System.Windows.Forms.ComboBox comboBox_RResetAPDMOrPWM;
        private System.Windows.Forms.ComboBox comboBox_GResetAPDMOrPWM;
        private System.Windows.Forms.ComboBox comboBox_BResetAPDMOrPWM;
        private System.Windows.Forms.ComboBox comboBox_RSycUpdate;
        private System.Windows.Forms.ComboBox comboBox_GSycUpdate;
        private System.Windows.Forms.ComboBox comboBox_BSycUpdate;
        private System.Windows.Forms.ComboBox comboBox_RGCKPriver;
        private System.Windows.Forms.ComboBox comboBox_GGCKPriver;
        private System.Windows.Forms.ComboBox comboBox_BGCKPriver;
        private System.Windows.Forms.ComboBox comboBox_RSavingMode;
        private System.Windows.Forms.ComboBox comboBox_GSavingMode;
        private System.Windows.Forms.ComboBox comboBox_BSavingMode;
        private System.Windows.Forms.ComboBox comboBox_RGCKMonitor;
        private System.Windows.Forms.ComboBox comboBox_GGCKMonitor;
        private System.Windows.Forms.ComboBox comboBox_BGCKMonitor;
        private System.Windows.Forms.ComboBox comboBox_rLedThreadType;
        private System.Windows.Forms.Label label_LEDThreadHold;
        private System.Windows.Forms.Label label__rLedThreadTypeUnit;
        private System.Windows.Forms.Label label_gLedThreadTypeUnit;
        private System.Windows.Forms.ComboBox comboBox_GLedThreadType;
        private System.Windows.Forms.Label label__bLedThreadTypeUnit;
        private System.Windows.Forms.ComboBox comboBox_BLedThreadType;

        //--------------
        // Constructors
        //--------------

        public UC_MY9263Extend()
        {
            // Only builds the controls here. Bindings and gain setup wait for the Load event, so
            // the host can set ScanBdProp, ChipBuildInAttributeDict and the other properties
            // between construction and display.
            InitializeComponent();
        }

        //----------
        // Properties
        //----------

        /// <summary>
        /// 灰阶芯片输出内建属性表
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            // Maps a chip type to its built-in gain data. FindDriverChipType and
            // GetDefaulCurrentGainStep look up the module's driver chip here. When the map is null
            // at load time, InitialGain skips every chip-dependent step and the bars keep their
            // stored positions.
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        /// <summary>
        /// Settings object the combo boxes edit; SendExtendData copies it into ScanBdProp's chip
        /// property before building the register bytes.
        /// </summary>
        public Chip9263RGBVExtendPropey ExtendProperty
        {
            get
            {
                return _extendProperty;
            }
            set
            {
                _extendProperty = value;
            }
        }

        /// <summary>
        /// Scan-board data the control reads and updates. Its gains give the starting bar positions
        /// and its driver chip type selects the gain table; SendExtendData writes the sent gains
        /// back into it.
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get
            {
                return _scanBdProp;
            }
            set
            {
                _scanBdProp = value;
            }
        }

        /// <summary>
        /// Proxy that SendExtendData uses to queue both register-write requests; it is not used
        /// before a send.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            set
            {
                _serverProxy = value;
            }
        }


        //-------
        // Methods
        //-------


        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            //INITIATE RED Color Chip BingdingSource
            Binding bind;

            ComboBoxDataSet stu;
            //INITIATE RED COLOR CHIP

            stu = new ComboBoxDataSet("APDM", false);
            // Each mode list gets an APDM entry carrying false and a PWM entry carrying true. With
            // ValueMember "Data", SelectedValue becomes that bool, and the binding writes it into
            // ModeSelecte.
            _RColorModeSelect.Add(stu);

            stu = new ComboBoxDataSet("PWM", true);
            _RColorModeSelect.Add(stu);

            //INITIAL GREEN COLOR CHIP
            stu = new ComboBoxDataSet("APDM", false);
            _GColorModeSelect.Add(stu);

            stu = new ComboBoxDataSet("PWM", true);
            _GColorModeSelect.Add(stu);

            //INITIAL BLUE COLOR CHIP
            stu = new ComboBoxDataSet("APDM", false);
            _BColorModeSelect.Add(stu);

            stu = new ComboBoxDataSet("PWM", true);
            _BColorModeSelect.Add(stu);

            comboBox_RColorCompensate.DisplayMember = "Name";
            comboBox_RColorCompensate.ValueMember = "Data";
            comboBox_RColorCompensate.DataSource = _RColorModeSelect;
            // The binding uses formatting off and DataSourceUpdateMode.OnPropertyChanged, so every
            // selection change is written to the property at once, not on validation. Adding the
            // binding also pushes the property's current value into the box, which selects the
            // matching item.
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "ModeSelecte", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RColorCompensate.DataBindings.Add(bind);

            comboBox_GColorCompensate.DisplayMember = "Name";
            comboBox_GColorCompensate.ValueMember = "Data";
            comboBox_GColorCompensate.DataSource = _GColorModeSelect;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "ModeSelecte", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GColorCompensate.DataBindings.Add(bind);

            comboBox_BColorCompensate.DisplayMember = "Name";
            comboBox_BColorCompensate.ValueMember = "Data";
            comboBox_BColorCompensate.DataSource = _BColorModeSelect;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "ModeSelecte", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BColorCompensate.DataBindings.Add(bind);




            //R CHIP Auto Open And Close Channle
            stu = new ComboBoxDataSet(CLOSE, false);
            // Close entries carry false and open entries carry true, so EnAutoCloseChannel true
            // shows the open text.
            _RAutoCloseChannel.Add(stu);

            stu = new ComboBoxDataSet(OPEN, true);
            _RAutoCloseChannel.Add(stu);

            stu = new ComboBoxDataSet(CLOSE, false);
            _GAutoCloseChannel.Add(stu);

            stu = new ComboBoxDataSet(OPEN, true);
            _GAutoCloseChannel.Add(stu);

            stu = new ComboBoxDataSet(CLOSE, false);
            _BAutoCloseChannel.Add(stu);

            stu = new ComboBoxDataSet(OPEN, true);
            _BAutoCloseChannel.Add(stu);

            comboBox_RedAutoCloseChannel.DisplayMember = "Name";
            comboBox_RedAutoCloseChannel.ValueMember = "Data";
            comboBox_RedAutoCloseChannel.DataSource = _RAutoCloseChannel;
            // Same immediate-write binding as the mode boxes, targeting EnAutoCloseChannel of each
            // color part.
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "EnAutoCloseChannel", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RedAutoCloseChannel.DataBindings.Add(bind);

            comboBox_GCloseChannel.DisplayMember = "Name";
            comboBox_GCloseChannel.ValueMember = "Data";
            comboBox_GCloseChannel.DataSource = _GAutoCloseChannel;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "EnAutoCloseChannel", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GCloseChannel.DataBindings.Add(bind);

            comboBox_BCloseChannel.DisplayMember = "Name";
            comboBox_BCloseChannel.ValueMember = "Data";
            comboBox_BCloseChannel.DataSource = _BAutoCloseChannel;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "EnAutoCloseChannel", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BCloseChannel.DataBindings.Add(bind);


            //R CHIP Reset Apdm or PWN counter
            stu = new ComboBoxDataSet(CLOSE, false);
            // Close is false and open is true here too, so EnResetAPDMOrPWM true shows the open
            // text.
            _RResetAPDMOrPWM.Add(stu);

            stu = new ComboBoxDataSet(OPEN, true);
            _RResetAPDMOrPWM.Add(stu);

            stu = new ComboBoxDataSet(CLOSE, false);
            _GResetAPDMOrPWM.Add(stu);

            stu = new ComboBoxDataSet(OPEN, true);
            _GResetAPDMOrPWM.Add(stu);

            stu = new ComboBoxDataSet(CLOSE, false);
            _BResetAPDMOrPWM.Add(stu);

            stu = new ComboBoxDataSet(OPEN, true);
            _BResetAPDMOrPWM.Add(stu);

            comboBox_RResetAPDMOrPWM.DisplayMember = "Name";
            comboBox_RResetAPDMOrPWM.ValueMember = "Data";
            comboBox_RResetAPDMOrPWM.DataSource = _RResetAPDMOrPWM;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "EnResetAPDMOrPWM", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RResetAPDMOrPWM.DataBindings.Add(bind);

            comboBox_GResetAPDMOrPWM.DisplayMember = "Name";
            comboBox_GResetAPDMOrPWM.ValueMember = "Data";
            comboBox_GResetAPDMOrPWM.DataSource = _GResetAPDMOrPWM;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "EnResetAPDMOrPWM", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GResetAPDMOrPWM.DataBindings.Add(bind);

            comboBox_BResetAPDMOrPWM.DisplayMember = "Name";
            comboBox_BResetAPDMOrPWM.ValueMember = "Data";
            comboBox_BResetAPDMOrPWM.DataSource = _BResetAPDMOrPWM;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "EnResetAPDMOrPWM", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BResetAPDMOrPWM.DataBindings.Add(bind);


            //R Syc Update
            stu = new ComboBoxDataSet(_sycUpdateStr[0], false);
            // The auto-sync text carries false and the manual-sync text carries true, which is why
            // the bound property is EnManualSyc.
            _RSycUpdate.Add(stu);

            stu = new ComboBoxDataSet(_sycUpdateStr[1], true);
            _RSycUpdate.Add(stu);

            stu = new ComboBoxDataSet(_sycUpdateStr[0], false);
            _GSycUpdate.Add(stu);

            stu = new ComboBoxDataSet(_sycUpdateStr[1], true);
            _GSycUpdate.Add(stu);

            stu = new ComboBoxDataSet(_sycUpdateStr[0], false);
            _BSycUpdate.Add(stu);

            stu = new ComboBoxDataSet(_sycUpdateStr[1], true);
            _BSycUpdate.Add(stu);

            comboBox_RSycUpdate.DisplayMember = "Name";
            comboBox_RSycUpdate.ValueMember = "Data";
            comboBox_RSycUpdate.DataSource = _RSycUpdate;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "EnManualSyc", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RSycUpdate.DataBindings.Add(bind);

            comboBox_GSycUpdate.DisplayMember = "Name";
            comboBox_GSycUpdate.ValueMember = "Data";
            comboBox_GSycUpdate.DataSource = _GSycUpdate;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "EnManualSyc", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GSycUpdate.DataBindings.Add(bind);

            comboBox_BSycUpdate.DisplayMember = "Name";
            comboBox_BSycUpdate.ValueMember = "Data";
            comboBox_BSycUpdate.DataSource = _BSycUpdate;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "EnManualSyc", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BSycUpdate.DataBindings.Add(bind);


            //R GCKPriver
            stu = new ComboBoxDataSet(_gckPrivderStr[1], false);
            // The external clock text is added first with false and the internal text second with
            // true, so GclkPrivider true selects the internal clock entry.
            _RGCKPriver.Add(stu);

            stu = new ComboBoxDataSet(_gckPrivderStr[0], true);
            _RGCKPriver.Add(stu);

            stu = new ComboBoxDataSet(_gckPrivderStr[1], false);
            _GGCKPriver.Add(stu);

            stu = new ComboBoxDataSet(_gckPrivderStr[0], true);
            _GGCKPriver.Add(stu);

            stu = new ComboBoxDataSet(_gckPrivderStr[1], false);
            _BGCKPriver.Add(stu);

            stu = new ComboBoxDataSet(_gckPrivderStr[0], true);
            _BGCKPriver.Add(stu);

            comboBox_RGCKPriver.DisplayMember = "Name";
            comboBox_RGCKPriver.ValueMember = "Data";
            comboBox_RGCKPriver.DataSource = _RGCKPriver;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "GclkPrivider", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RGCKPriver.DataBindings.Add(bind);

            comboBox_GGCKPriver.DisplayMember = "Name";
            comboBox_GGCKPriver.ValueMember = "Data";
            comboBox_GGCKPriver.DataSource = _GGCKPriver;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "GclkPrivider", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GGCKPriver.DataBindings.Add(bind);

            comboBox_BGCKPriver.DisplayMember = "Name";
            comboBox_BGCKPriver.ValueMember = "Data";
            comboBox_BGCKPriver.DataSource = _BGCKPriver;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "GclkPrivider", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BGCKPriver.DataBindings.Add(bind);


            //R SavingMode
            stu = new ComboBoxDataSet(_savingPowerMode[1], false);
            // The normal-operation text carries false and the saving text carries true, so
            // PowerSavingMode true selects the saving entry.
            _RSavingMode.Add(stu);

            stu = new ComboBoxDataSet(_savingPowerMode[0], true);
            _RSavingMode.Add(stu);

            stu = new ComboBoxDataSet(_savingPowerMode[1], false);
            _GSavingMode.Add(stu);

            stu = new ComboBoxDataSet(_savingPowerMode[0], true);
            _GSavingMode.Add(stu);

            stu = new ComboBoxDataSet(_savingPowerMode[1], false);
            _BSavingMode.Add(stu);

            stu = new ComboBoxDataSet(_savingPowerMode[0], true);
            _BSavingMode.Add(stu);

            comboBox_RSavingMode.DisplayMember = "Name";
            comboBox_RSavingMode.ValueMember = "Data";
            comboBox_RSavingMode.DataSource = _RSavingMode;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "PowerSavingMode", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RSavingMode.DataBindings.Add(bind);

            comboBox_GSavingMode.DisplayMember = "Name";
            comboBox_GSavingMode.ValueMember = "Data";
            comboBox_GSavingMode.DataSource = _GSavingMode;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "PowerSavingMode", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GSavingMode.DataBindings.Add(bind);

            comboBox_BSavingMode.DisplayMember = "Name";
            comboBox_BSavingMode.ValueMember = "Data";
            comboBox_BSavingMode.DataSource = _BSavingMode;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "PowerSavingMode", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BSavingMode.DataBindings.Add(bind);

            //R GCKMonitor
            stu = new ComboBoxDataSet(CLOSE, false);
            // Watchdog lists use close for false and open for true, bound to GclkMonitor.
            _RGCKMonitor.Add(stu);

            stu = new ComboBoxDataSet(OPEN, true);
            _RGCKMonitor.Add(stu);

            stu = new ComboBoxDataSet(CLOSE, false);
            _GGCKMonitor.Add(stu);

            stu = new ComboBoxDataSet(OPEN, true);
            _GGCKMonitor.Add(stu);

            stu = new ComboBoxDataSet(CLOSE, false);
            _BGCKMonitor.Add(stu);

            stu = new ComboBoxDataSet(OPEN, true);
            _BGCKMonitor.Add(stu);

            comboBox_RGCKMonitor.DisplayMember = "Name";
            comboBox_RGCKMonitor.ValueMember = "Data";
            comboBox_RGCKMonitor.DataSource = _RGCKMonitor;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "GclkMonitor", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RGCKMonitor.DataBindings.Add(bind);

            comboBox_GGCKMonitor.DisplayMember = "Name";
            comboBox_GGCKMonitor.ValueMember = "Data";
            comboBox_GGCKMonitor.DataSource = _GGCKMonitor;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "GclkMonitor", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GGCKMonitor.DataBindings.Add(bind);

            comboBox_BGCKMonitor.DisplayMember = "Name";
            comboBox_BGCKMonitor.ValueMember = "Data";
            comboBox_BGCKMonitor.DataSource = _BGCKMonitor;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "GclkMonitor", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BGCKMonitor.DataBindings.Add(bind);

            //R LEDThreadHold
            for (int i = 0; i < 4; i ++)
            {
                // Builds the labels 2, 3 and 4 for codes 0, 1 and 2, and (3 + 1.5) = 4.5 for code
                // 3. The labels sit next to a "V" unit label. The 4.5 label is formatted with the
                // current culture, so some cultures show it as "4,5".
                byte b = (byte)i;
                if (i < 3)
                {
                    // The value is stored as a byte, so LedThreadType is compared against byte
                    // values 0 to 3.
                    stu = new ComboBoxDataSet((i + 2).ToString(), b);
                }
                else 
                {
                    stu = new ComboBoxDataSet((i + 1.5).ToString(),b);
                }
                _RLedThreadHold.Add(stu);
            }

            comboBox_rLedThreadType.DisplayMember = "Name";
            comboBox_rLedThreadType.ValueMember = "Data";
            comboBox_rLedThreadType.DataSource = _RLedThreadHold;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "LedThreadType", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_rLedThreadType.DataBindings.Add(bind);

            // Builds the same four voltage entries for the green list; the list needs its own
            // items so the green box keeps its own position.
            for (int i = 0; i < 4; i++)
            {
                byte b = (byte)i;
                if (i < 3)
                {
                    stu = new ComboBoxDataSet((i + 2).ToString(), b);
                }
                else
                {
                    stu = new ComboBoxDataSet((i + 1.5).ToString(), b);
                }
                _GLedThreadHold.Add(stu);
            }

            comboBox_GLedThreadType.DisplayMember = "Name";
            comboBox_GLedThreadType.ValueMember = "Data";
            comboBox_GLedThreadType.DataSource = _GLedThreadHold;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "LedThreadType", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GLedThreadType.DataBindings.Add(bind);


            // Builds the same four voltage entries for the blue list.
            for (int i = 0; i < 4; i++)
            {
                byte b = (byte)i;
                if (i < 3)
                {
                    stu = new ComboBoxDataSet((i + 2).ToString(), b);
                }
                else
                {
                    stu = new ComboBoxDataSet((i + 1.5).ToString(), b);
                }
                _BLedThreadHold.Add(stu);
            }

            comboBox_BLedThreadType.DisplayMember = "Name";
            comboBox_BLedThreadType.ValueMember = "Data";
            comboBox_BLedThreadType.DataSource = _BLedThreadHold;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "LedThreadType", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BLedThreadType.DataBindings.Add(bind);




            //Gain
            this.InitialGain();

        }



        /// <summary>
        /// UpdateLanguage must run before Initialize, because Initialize builds its items from
        /// CLOSE, OPEN and the string arrays that UpdateLanguage replaces.
        /// </summary>
        private void UC_MY9263Extend_Load(object sender, EventArgs e)
        {
            this.UpdateLanguage();

            this.Initialize();
        }

        #region Gain

        /// <summary>
        /// Sets the bars from the stored gains first. HScrollBar.Value throws
        /// ArgumentOutOfRangeException outside Minimum..Maximum, so each stored gain must be 0 to
        /// 255 here, the designer maximum. When the chip is found, GetDefaulCurrentGainStep moves
        /// the bars to the chip default. UpdataUIData then moves them back to the stored gains when
        /// the chip supports a gain table, so stored values win in that case.
        /// </summary>
        private void InitialGain()
        {
            // Assigning Value does not raise the Scroll event, so the text boxes and _sendGainInfo
            // are not updated by these lines alone.
            this.hScrollBar_RGain.Value = _scanBdProp.RedGain;
            this.hScrollBar_GGain.Value = _scanBdProp.GreenGain;
            this.hScrollBar_BGain.Value = _scanBdProp.BlueGain;

            //设置输入地值改变时，输入地值加载并失去焦点事件,需放在这里,不然很容易引起事件叠加
            this.floatNumberTextbox_RedGain.LostFocus += new EventHandler(floatNumberTextbox_RedGain_LostFocus);
            this.floatNumberTextbox_GreenGain.LostFocus += new EventHandler(floatNumberTextbox_GreenGain_LostFocus);
            this.floatNumberTextbox_BlueGain.LostFocus += new EventHandler(floatNumberTextbox_BlueGain_LostFocus);

            // A null map skips chip lookup and defaults. The bars then keep the stored positions
            // without matching text or send values.
            if (_chipBuildInAttributeDict != null)
            {
                this.FindDriverChipType(_scanBdProp.StandardLedModuleProp.DriverChipType);
                this.GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
                // The flag is true only when FindDriverChipType found the chip, the chip reports
                // gain support and it has a step table.
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain == true)
                {
                    this.UpdataUIData();
                }
            }
        }

        /// <summary>
        /// Casts the stored gains to byte. In the default unchecked context this keeps only the low
        /// 8 bits, for example 300 becomes 44.
        /// </summary>
        private void UpdataUIData()
        {
            this.UpdateGain((byte)_scanBdProp.RedGain, (byte)_scanBdProp.GreenGain, (byte)_scanBdProp.BlueGain);
        }
        /// <summary>
        /// update gain on UI
        /// </summary>
        /// <param name="redGain"></param>
        /// <param name="greenGain"></param>
        /// <param name="blueGain"></param>
        private void UpdateGain(byte redGain, byte greenGain, byte blueGain)
        {
            int gainStep;
            float setCurrent;

            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(redGain, out gainStep, out setCurrent);
            this.hScrollBar_RGain.Value = gainStep;
            this.hScrollBar_RGain_Scroll(null, null);

            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(greenGain, out gainStep, out setCurrent);
            this.hScrollBar_GGain.Value = gainStep;
            this.hScrollBar_GGain_Scroll(null, null);

            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(blueGain, out gainStep, out setCurrent);
            this.hScrollBar_BGain.Value = gainStep;
            this.hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// Each key replaces its default text only when the lookup succeeds; a missing key leaves
        /// the built-in Chinese text. The table is also kept in _hsTable for the later message
        /// boxes.
        /// </summary>
        private void UpdateLanguage()
        {
            string langStr = "";

            Hashtable hsTable = Form_LEDScreenConfig.HsLangTable;

            this._hsTable = hsTable;

            if (CustomTransform.GetLanguageString(@"BlankingVoltageClose", hsTable, out langStr))
            {
                this.CLOSE = langStr;
            }

            if (CustomTransform.GetLanguageString(@"OpenMode", hsTable, out langStr))
            {
                this.OPEN = langStr;
            }

            if (CustomTransform.GetLanguageString(@"sycUpdateAutoStr", hsTable, out langStr))
            {
                this._sycUpdateStr[0] = langStr;
            }

            if (CustomTransform.GetLanguageString(@"sycUpdateManualStr", hsTable, out langStr))
            {
                this._sycUpdateStr[1] = langStr;
            }

            // The outer-clock key fills slot 1 and the inner-clock key slot 0, matching the
            // default texts in _gckPrivderStr.
            if (CustomTransform.GetLanguageString(@"gckPrivderOutStr", hsTable, out langStr))
            {
                this._gckPrivderStr[1] = langStr;
            }

            if (CustomTransform.GetLanguageString(@"gckPrivderInStr", hsTable, out langStr))
            {
                this._gckPrivderStr[0] = langStr;
            }

            // The key named savingPowerModeOpen fills slot 1, which holds the normal-operation
            // text by default, and savingPowerModeClose fills slot 0.
            if (CustomTransform.GetLanguageString(@"savingPowerModeOpen", hsTable, out langStr))
            {
                this._savingPowerMode[1] = langStr;
            }

            if (CustomTransform.GetLanguageString(@"savingPowerModeClose", hsTable, out langStr))
            {
                this._savingPowerMode[0] = langStr;
            }

            }

        /// <summary>
        /// Red Gain value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_RGain.Value))
            {
                return;
            }
            // Builds register bytes on a clone, so _scanBdProp keeps its stored gains until
            // SendExtendData writes them.
            this.GatGainFormUI();
        }
        /// <summary>
        /// Green Gain value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_GGain.Value))
            {
                return;
            }
            this.GatGainFormUI();
        }
        /// <summary>
        /// Blue Gain value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_BGain.Value))
            {
                return;
            }
            this.GatGainFormUI();
        }

        /// <summary>
        /// Red Gain TBD value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }
        /// <summary>
        /// Red Gain TBD enter key down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte redGain = 0;
            float redRrgistorValue = 0;
            if (!this.GetGainStepBySetting(this.floatNumberTextbox_RedGain.Text, redRrgistorValue, out redGain))
            {
                return;
            }
            this.hScrollBar_RGain.Value = redGain;
            ScrollEventArgs es = new ScrollEventArgs(ScrollEventType.EndScroll, redGain);
            this.hScrollBar_RGain_Scroll(this, es);
        }
        /// <summary>
        /// Red Gain TBD On Lost focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged == true)
            {
                _textValueIsChanged = false;
                this.floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// Green Gain TBD value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }
        /// <summary>
        /// Green Gain TBD enter key down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte greenGain = 0;
            float greenRrgistorValue = 0;
            if (!this.GetGainStepBySetting(this.floatNumberTextbox_GreenGain.Text, greenRrgistorValue, out greenGain))
            {
                return;
            }
            this.hScrollBar_GGain.Value = greenGain;
            ScrollEventArgs es = new ScrollEventArgs(ScrollEventType.EndScroll, greenGain);
            this.hScrollBar_GGain_Scroll(this, es);
        }
        /// <summary>
        /// Green Gain TBD On Lost focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged == true)
            {
                _textValueIsChanged = false;
                this.floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// Blue Gain TBD value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }
        /// <summary>
        /// Blue Gain TBD enter key down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte blueGain = 0;
            float blueRrgistorValue = 0;
            if (!this.GetGainStepBySetting(this.floatNumberTextbox_BlueGain.Text, blueRrgistorValue, out blueGain))
            {
                return;
            }
            this.hScrollBar_BGain.Value = blueGain;
            ScrollEventArgs es = new ScrollEventArgs(ScrollEventType.EndScroll, blueGain);
            this.hScrollBar_BGain_Scroll(this, es);
        }
        /// <summary>
        /// Blue Gain TBD On Lost focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged == true)
            {
                _textValueIsChanged = false;
                this.floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// 根据new value 获取灰度值并计算显示值和发送值
        /// </summary>
        ///  <param name="operHcrollBarValue">操纵的滚动条的参数</param>
        private bool CaculateShowAndSendGainInfo(byte operHcrollBarValue)
        {
            string gainInfoStr = "";
            float curruntGain = 0;
            float resistanceValue = 0;

            if (this.checkBox_GainSynchronous.Checked == true)
            {
                this.hScrollBar_RGain.Value = operHcrollBarValue;
                this.hScrollBar_GGain.Value = operHcrollBarValue;
                this.hScrollBar_BGain.Value = operHcrollBarValue;
            }


            if (!this.GetShowAndSendCurrentGain(this.hScrollBar_RGain.Value,
                 resistanceValue,
                 out curruntGain,
                 out _sendGainInfo.RedGain))
            {
                return false;
            }
            gainInfoStr = this.GetCurrentDisplayStr(curruntGain);
            this.floatNumberTextbox_RedGain.Text = gainInfoStr;

            if (!this.GetShowAndSendCurrentGain(this.hScrollBar_GGain.Value,
                resistanceValue,
                out curruntGain,
                out _sendGainInfo.GreenGain))
            {
                return false;
            }
            gainInfoStr = this.GetCurrentDisplayStr(curruntGain);
            this.floatNumberTextbox_GreenGain.Text = gainInfoStr;


            if (!this.GetShowAndSendCurrentGain(this.hScrollBar_BGain.Value,
                resistanceValue,
                out curruntGain,
                out _sendGainInfo.BlueGain))
            {
                return false;
            }
            gainInfoStr = this.GetCurrentDisplayStr(curruntGain);
            this.floatNumberTextbox_BlueGain.Text = gainInfoStr;

            // The V channel always gets the red register value.
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;


            // Records the final bar positions, after any sync copy, as bytes.
            this._colorTempBrightInfo.RedGain = (byte)this.hScrollBar_RGain.Value;
            this._colorTempBrightInfo.GreenGain = (byte)this.hScrollBar_GGain.Value;
            this._colorTempBrightInfo.BlueGain = (byte)this.hScrollBar_BGain.Value;

            return true;
        }

        /// <summary>
        /// Converts a gain ratio into percentage text with two decimals, for example 1.0 becomes
        /// "100.00". The decimal separator follows the current culture.
        /// </summary>
        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            string displayText = (fCurrentGain * 100).ToString("f2");
            return displayText;
        }

        /// <summary>
        /// 获取滚动条的灰度值对应的串行显示值和实际发送值
        /// </summary>
        /// <param name="scrollValue">value of scrollBar</param>
        /// <param name="resistanceValue">resistance value</param>
        /// <param name="showValue">current value show on TBD</param>
        /// <param name="sendValue">current value send to register</param>
        /// <returns>successd return true,otherwise return false </returns>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            showValue = 0;
            sendValue = 0;
            if (_curDisplayChipInfo.ChipType == ChipType.Unknown)
            {
                return false;
            }
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return false;
            }
            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                return false;
            }

            int gainStep = this.GetGainStepFromList(scrollValue);
            showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[gainStep].CurrentGain;

            sendValue = (ushort)_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[gainStep].RegistorValue;

            return true;
        }

        /// <summary>
        /// Clamps only the top end. With TotalStep 64, a value of 100 becomes 63, while values
        /// below TotalStep pass through unchanged. Without driver info it returns step 0.
        /// </summary>
        int GetGainStepFromList(int scrollBarValue)
        {
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return 0;
            }
            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                this.InitCurrentGainList();
            }

            if (scrollBarValue >= _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep)
            {
                scrollBarValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }
            return scrollBarValue;
        }

        /// <summary>
        /// initial GainInfo
        /// </summary>
        void InitCurrentGainList()
        {
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return;
            }
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping = new System.Collections.Generic.Dictionary<int, RegistorGainMapping>();
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 256;
            RegistorGainMapping mapping = null;
            for (int i = 0; i <= 255; i++)
            {
                mapping = new RegistorGainMapping();
                mapping.CurrentGain = i;
                mapping.RegistorValue = (byte)i;

                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(i, mapping); ;
            }
        }

        /// <summary>
        /// get Current Gain by setting gain
        /// </summary>
        /// <param name="setCurrent">current displayed on TBD</param>
        /// <param name="resistanceValue">resistance value</param>
        /// <param name="currentStepIndex"> current step(the serial number) about Current value and Registor value </param>
        /// <returns> success return true, otherwise return false</returns>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out byte currentStepIndex)
        {
            currentStepIndex = 0;
            float curTBDDis;
            Dictionary<int, RegistorGainMapping> gainStepMap;
            RegistorGainMapping stepMapping;
            RegistorGainMapping nextStepMapping;
            if (setCurrent == "")
            {
                string lanStr = "";
                if (!CustomTransform.GetLanguageString(@"InputDataFormat", _hsTable, out lanStr))
                {
                    lanStr = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                   lanStr, "",
                   MessageBoxButtons.OK,
                   MessageBoxIconType.Information);
                return false;
            }
            if (_curDisplayChipInfo.DriverChipInfo == null ||
                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                return false;
            }
            // Parsing follows the current culture, the same culture GetCurrentDisplayStr uses when
            // writing the text.
            float step = Convert.ToSingle(setCurrent);
            curTBDDis = 0;
            curTBDDis = step / 100;

            gainStepMap = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;
            // The search assumes keys run 0..Count-1 in ascending order and CurrentGain rises with
            // the key. If not, the between-test never matches and the search ends at the last key.
            // If the loop never breaks, the result stays 0 and the method still returns true.
            foreach (int key in gainStepMap.Keys)
            {
                stepMapping = gainStepMap[key];
                // Placeholder so the between-test has an object at the last key. That key is
                // always caught by the first branch before the comparison is reached.
                nextStepMapping = new RegistorGainMapping();
                if (key < gainStepMap.Count - 1)
                {
                    nextStepMapping = gainStepMap[key + 1];
                }
                // Picks this key on an exact match, at the last key (so any input above the table
                // ends here), or at key 0 when the input is below the first step.
                if (curTBDDis == stepMapping.CurrentGain ||
                    key == gainStepMap.Count - 1 ||
                    (key == 0 && curTBDDis < stepMapping.CurrentGain))
                {
                    currentStepIndex = (byte)key;
                    break;
                }
                else if (curTBDDis > stepMapping.CurrentGain &&
                       curTBDDis < nextStepMapping.CurrentGain)
                {
                    int gainStep = 0;
                    // Picks the nearer neighbour, with a tie going to key + 1. Example: key 10 is
                    // 0.5 and key 11 is 0.6, input "57" gives 0.57, and the distances 0.07 and
                    // 0.03 select 11.
                    gainStep = Math.Abs(stepMapping.CurrentGain - curTBDDis) < Math.Abs(nextStepMapping.CurrentGain - curTBDDis) ? key : key + 1;

                    currentStepIndex = (byte)gainStep;
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// 根据界面增益生成寄存器配置
        /// </summary>
        private void GatGainFormUI()
        {
            // Works on a clone of the scan-board data, with a register config chosen by
            // ChipRegistorConfigFactory for it, so neither _scanBdProp nor the chip property
            // changes here.
            ScanBoardProperty scanProp = (ScanBoardProperty)_scanBdProp.Clone();
            ChipRegistorConfigBase chipRegistorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(scanProp);

            scanProp.RedGain = _sendGainInfo.RedGain;
            scanProp.GreenGain = _sendGainInfo.GreenGain;
            scanProp.BlueGain = _sendGainInfo.BlueGain;
            scanProp.VRedGain = _sendGainInfo.VRedGain;

            chipRegistorConfig.RedGain = _sendGainInfo.RedGain;
            chipRegistorConfig.GreenGain = _sendGainInfo.GreenGain;
            chipRegistorConfig.BlueGain = _sendGainInfo.BlueGain;
            chipRegistorConfig.VRedGain = _sendGainInfo.VRedGain;

            chipRegistorConfig.ToBytes();

        }

        /// <summary>
        /// 从字节数据获取信息
        /// </summary>
        /// <param name="firstRegData">The first Reg data.</param>
        private void GetGainFormByte(byte[] firstRegData)
        {
            ScanBoardProperty scanProp = (ScanBoardProperty)_scanBdProp.Clone();
            ChipRegistorConfigBase chipRegistorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(scanProp);
            chipRegistorConfig.FromBytes(firstRegData);
            this.UpdateGain((byte)chipRegistorConfig.RedGain, (byte)chipRegistorConfig.GreenGain, (byte)chipRegistorConfig.BlueGain);
        }

        /// <summary>
        /// 设置现在模块电流增益值（默认值）
        /// </summary>
        /// <param name="getChipType"></param>
        /// <returns></returns>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            int defaultGain = 0;
            int defaultGainStep = 0;
            float setCurrent = 0;
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _chipBuildInAttributeDict[getChipType].GetDefaultGain(out defaultGain, out defaultGainStep, out setCurrent);
                this._colorTempBrightInfo.RedGain = (byte)defaultGain;
                this._colorTempBrightInfo.GreenGain = (byte)defaultGain;
                this._colorTempBrightInfo.BlueGain = (byte)defaultGain;
                this.hScrollBar_RGain.Value = _colorTempBrightInfo.RedGain;
                this.hScrollBar_GGain.Value = _colorTempBrightInfo.GreenGain;
                this.hScrollBar_BGain.Value = _colorTempBrightInfo.BlueGain;
                this.hScrollBar_RGain_Scroll(null, null);
                this.hScrollBar_GGain_Scroll(null, null);
                this.hScrollBar_BGain_Scroll(null, null);
               
                return true;
            }

            return false;
        }

       /// <summary>
       /// Loads the chip's entry into _curDisplayChipInfo, and marks gain as supported only when
       /// the chip reports support and has a step table. A found chip returns true even when gain
       /// is unsupported; an unlisted chip leaves _curDisplayChipInfo unchanged and returns false.
       /// </summary>
       private  bool FindDriverChipType(ChipType getChipType)
        {
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = _chipBuildInAttributeDict[getChipType].IsSupportCurrentGain;
                _curDisplayChipInfo.DriverChipInfo = _chipBuildInAttributeDict[getChipType];
                _curDisplayChipInfo.ChipType = getChipType;
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain == true)
                {
                    if (_chipBuildInAttributeDict[getChipType].CurrentGainStepInfo == null)
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    }
                    else
                    {
                        // Maximum becomes Count - 1, so bar positions map one-to-one to step keys;
                        // 64 steps give positions 0 to 63. LargeChange is 1 in the designer, so a
                        // user can actually scroll to Maximum, since the last reachable value is
                        // Maximum - LargeChange + 1.
                        this.hScrollBar_BGain.Maximum =
                            _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;

                        this.hScrollBar_GGain.Maximum =
                            _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;

                        this.hScrollBar_RGain.Maximum =
                           _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;

                        // Runs the handlers so the text boxes and _sendGainInfo reflect the new
                        // table.
                        this.hScrollBar_RGain_Scroll(null, null);
                        this.hScrollBar_GGain_Scroll(null, null);
                        this.hScrollBar_BGain_Scroll(null, null);
                    }
                }
                return true;
            }
            return false;
        }
        #endregion

        #region Send Data

        /// <summary>
        /// Sends the current settings; the result is reported asynchronously through
        /// CompleteRequestSendExtendData.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            this.SendExtendData();
        }



        /// <summary>
        /// Copies ExtendProperty into the scan-board chip property, then builds a register config
        /// from ScanBdProp itself, not a clone. Gains from _sendGainInfo replace the config's gains
        /// only when the chip supports a gain table. The mask goes out first, tagged
        /// SetConfigRegister, and the values second, tagged SetConfigRegisterType2. Both go to the
        /// broadcast sender, port and scan-board addresses on SelectedPortName.
        /// </summary>
        private void SendExtendData()
        {
            this.ExtendProperty.CopyTo(this._scanBdProp.ChipPropey as Chip9263RGBVExtendPropey);
            ChipRegistorConfigBase chipRegistorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp);
            if (_curDisplayChipInfo.ReadChipSucAndSupportGain == true)
            {
                chipRegistorConfig.RedGain = _sendGainInfo.RedGain;
                chipRegistorConfig.GreenGain = _sendGainInfo.GreenGain;
                chipRegistorConfig.BlueGain = _sendGainInfo.BlueGain;
                chipRegistorConfig.VRedGain = _sendGainInfo.VRedGain;
            }

            byte[] bMask;
            byte[] bValue = chipRegistorConfig.ToBytes();
            chipRegistorConfig.GetMask(out bMask);
            PackageRequestWriteData packageRequestWriteData = TGProtocolParser.SetConfigRegister(this._selectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegister",
                false,
                bMask,
                null,
                CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(packageRequestWriteData);

            packageRequestWriteData = TGProtocolParser.SetConfigRegister(this._selectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
               SystemAddress.PORT_BROADCAST_ADDRESS,
               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               "SetConfigRegisterType2",
               false,
               bValue,
               null,
               CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(packageRequestWriteData);

            // The gains are stored back right after both requests are queued, before any reply, so
            // a later load shows them even when the send fails.
            this._scanBdProp.BlueGain = chipRegistorConfig.BlueGain;
            this._scanBdProp.RedGain = chipRegistorConfig.RedGain;
            this._scanBdProp.GreenGain = chipRegistorConfig.GreenGain;
        }

        /// <summary>
        /// request complete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired == false)
            {
                string lanStr = string.Empty;
                if (e.Request.AckCode == 0 &&
                    e.Request.CommResult == Nova.IO.Port.CommResults.Successful &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetConfigRegisterType2")
                    {
                        if (!CustomTransform.GetLanguageString(@"SendExtendDataSuccessd", _hsTable, out lanStr))
                        {
                            lanStr = @"发送成功！";
                        }
                        //提示是否成功
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                                 lanStr, "",
                                   MessageBoxButtons.OK,
                                    MessageBoxIconType.Information);
                    }
                    return;
                }
                else
                {
                    if (!CustomTransform.GetLanguageString(@"SendExtendDataFault", _hsTable, out lanStr))
                    {
                        lanStr = @"发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                                 lanStr, "",
                                   MessageBoxButtons.OK,
                                    MessageBoxIconType.Error);
                    return;
                }
            }
            else
            {
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(handler, new object[] { sender, e });
            }
        }

        #endregion

        /// <summary>
        /// Checking the box re-runs the red handler, which copies the red position to green and
        /// blue, so red wins. Unchecking changes no values.
        /// </summary>
        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_GainSynchronous.Checked == true)
            {
                this.hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, this.hScrollBar_RGain.Value));
            }
        }

        /// <summary>
        /// Restores the chip's default gain on all three bars without sending. An unlisted driver
        /// chip changes nothing.
        /// </summary>
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            this.GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
        }

        /// <summary>
        /// 选中的端口
        /// </summary>
        public string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            set
            {
                _selectedPortName = value;
            }
        }

        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates the controls, gives the gain bars Maximum 255 and
        /// LargeChange 1, starts the gain texts at "100", and wires the Scroll, Enter-key,
        /// TextChanged, Click, CheckedChanged and Load handlers. The LostFocus handlers are
        /// attached later, in InitialGain.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_BColorCompensate = new System.Windows.Forms.ComboBox();
            this.comboBox_GColorCompensate = new System.Windows.Forms.ComboBox();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.comboBox_RColorCompensate = new System.Windows.Forms.ComboBox();
            this.label_SetColorGrayMode = new System.Windows.Forms.Label();
            this.label_AutoCloseChannel = new System.Windows.Forms.Label();
            this.label_ResetAPDMOrPWM = new System.Windows.Forms.Label();
            this.label_SycUpdate = new System.Windows.Forms.Label();
            this.label_GCKPriver = new System.Windows.Forms.Label();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.crystalButton_DefaultCurrent = new Nova.Control.CrystalButton();
            this.label_BGainUnit = new System.Windows.Forms.Label();
            this.label_GGainUnit = new System.Windows.Forms.Label();
            this.label_RGainUnit = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.label_GCKMonitor = new System.Windows.Forms.Label();
            this.label_SavingMode = new System.Windows.Forms.Label();
            this.comboBox_RedAutoCloseChannel = new System.Windows.Forms.ComboBox();
            this.comboBox_GCloseChannel = new System.Windows.Forms.ComboBox();
            this.comboBox_BCloseChannel = new System.Windows.Forms.ComboBox();
            this.comboBox_RResetAPDMOrPWM = new System.Windows.Forms.ComboBox();
            this.comboBox_GResetAPDMOrPWM = new System.Windows.Forms.ComboBox();
            this.comboBox_BResetAPDMOrPWM = new System.Windows.Forms.ComboBox();
            this.comboBox_RSycUpdate = new System.Windows.Forms.ComboBox();
            this.comboBox_GSycUpdate = new System.Windows.Forms.ComboBox();
            this.comboBox_BSycUpdate = new System.Windows.Forms.ComboBox();
            this.comboBox_RGCKPriver = new System.Windows.Forms.ComboBox();
            this.comboBox_GGCKPriver = new System.Windows.Forms.ComboBox();
            this.comboBox_BGCKPriver = new System.Windows.Forms.ComboBox();
            this.comboBox_RSavingMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GSavingMode = new System.Windows.Forms.ComboBox();
            this.comboBox_BSavingMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RGCKMonitor = new System.Windows.Forms.ComboBox();
            this.comboBox_GGCKMonitor = new System.Windows.Forms.ComboBox();
            this.comboBox_BGCKMonitor = new System.Windows.Forms.ComboBox();
            this.comboBox_rLedThreadType = new System.Windows.Forms.ComboBox();
            this.label_LEDThreadHold = new System.Windows.Forms.Label();
            this.label__rLedThreadTypeUnit = new System.Windows.Forms.Label();
            this.label_gLedThreadTypeUnit = new System.Windows.Forms.Label();
            this.comboBox_GLedThreadType = new System.Windows.Forms.ComboBox();
            this.label__bLedThreadTypeUnit = new System.Windows.Forms.Label();
            this.comboBox_BLedThreadType = new System.Windows.Forms.ComboBox();
            this.groupBox_Gain.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_BColorCompensate
            // 
            this.comboBox_BColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BColorCompensate.FormattingEnabled = true;
            this.comboBox_BColorCompensate.Location = new System.Drawing.Point(515, 47);
            this.comboBox_BColorCompensate.Name = "comboBox_BColorCompensate";
            this.comboBox_BColorCompensate.Size = new System.Drawing.Size(106, 20);
            this.comboBox_BColorCompensate.TabIndex = 80;
            // 
            // comboBox_GColorCompensate
            // 
            this.comboBox_GColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GColorCompensate.FormattingEnabled = true;
            this.comboBox_GColorCompensate.Location = new System.Drawing.Point(359, 47);
            this.comboBox_GColorCompensate.Name = "comboBox_GColorCompensate";
            this.comboBox_GColorCompensate.Size = new System.Drawing.Size(106, 20);
            this.comboBox_GColorCompensate.TabIndex = 79;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(496, 15);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 78;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(348, 15);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 77;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(206, 15);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 76;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_RColorCompensate
            // 
            this.comboBox_RColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RColorCompensate.FormattingEnabled = true;
            this.comboBox_RColorCompensate.Location = new System.Drawing.Point(202, 49);
            this.comboBox_RColorCompensate.Name = "comboBox_RColorCompensate";
            this.comboBox_RColorCompensate.Size = new System.Drawing.Size(106, 20);
            this.comboBox_RColorCompensate.TabIndex = 75;
            // 
            // label_SetColorGrayMode
            // 
            this.label_SetColorGrayMode.AutoEllipsis = true;
            this.label_SetColorGrayMode.Location = new System.Drawing.Point(19, 49);
            this.label_SetColorGrayMode.Name = "label_SetColorGrayMode";
            this.label_SetColorGrayMode.Size = new System.Drawing.Size(161, 20);
            this.label_SetColorGrayMode.TabIndex = 74;
            this.label_SetColorGrayMode.Text = "灰阶模式:";
            this.label_SetColorGrayMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_AutoCloseChannel
            // 
            this.label_AutoCloseChannel.AutoEllipsis = true;
            this.label_AutoCloseChannel.Location = new System.Drawing.Point(19, 80);
            this.label_AutoCloseChannel.Name = "label_AutoCloseChannel";
            this.label_AutoCloseChannel.Size = new System.Drawing.Size(161, 20);
            this.label_AutoCloseChannel.TabIndex = 85;
            this.label_AutoCloseChannel.Text = "自动关闭全部通道:";
            this.label_AutoCloseChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ResetAPDMOrPWM
            // 
            this.label_ResetAPDMOrPWM.AutoEllipsis = true;
            this.label_ResetAPDMOrPWM.Location = new System.Drawing.Point(19, 111);
            this.label_ResetAPDMOrPWM.Name = "label_ResetAPDMOrPWM";
            this.label_ResetAPDMOrPWM.Size = new System.Drawing.Size(161, 20);
            this.label_ResetAPDMOrPWM.TabIndex = 89;
            this.label_ResetAPDMOrPWM.Text = "重置APDM/PWM计数器:";
            this.label_ResetAPDMOrPWM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SycUpdate
            // 
            this.label_SycUpdate.AutoEllipsis = true;
            this.label_SycUpdate.Location = new System.Drawing.Point(19, 146);
            this.label_SycUpdate.Name = "label_SycUpdate";
            this.label_SycUpdate.Size = new System.Drawing.Size(161, 20);
            this.label_SycUpdate.TabIndex = 93;
            this.label_SycUpdate.Text = "数据同步:";
            this.label_SycUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCKPriver
            // 
            this.label_GCKPriver.AutoEllipsis = true;
            this.label_GCKPriver.Location = new System.Drawing.Point(19, 182);
            this.label_GCKPriver.Name = "label_GCKPriver";
            this.label_GCKPriver.Size = new System.Drawing.Size(161, 20);
            this.label_GCKPriver.TabIndex = 97;
            this.label_GCKPriver.Text = "灰阶时钟:";
            this.label_GCKPriver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.crystalButton_DefaultCurrent);
            this.groupBox_Gain.Controls.Add(this.label_BGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_GGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_RGainUnit);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.label_BGain);
            this.groupBox_Gain.Controls.Add(this.label_GGain);
            this.groupBox_Gain.Controls.Add(this.label_RGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(7, 327);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(660, 136);
            this.groupBox_Gain.TabIndex = 101;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(19, 107);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 36;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            this.checkBox_GainSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_GainSynchronous_CheckedChanged);
            // 
            // crystalButton_DefaultCurrent
            // 
            this.crystalButton_DefaultCurrent.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_DefaultCurrent.AutoEllipsis = true;
            this.crystalButton_DefaultCurrent.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultCurrent.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultCurrent.ButtonCornorRadius = 3;
            this.crystalButton_DefaultCurrent.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultCurrent.IsButtonFoucs = false;
            this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(566, 102);
            this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
            this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_DefaultCurrent.TabIndex = 37;
            this.crystalButton_DefaultCurrent.Text = "默认值";
            this.crystalButton_DefaultCurrent.Transparency = 50;
            this.crystalButton_DefaultCurrent.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultCurrent.Click += new System.EventHandler(this.crystalButton_DefaultCurrent_Click);
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(640, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(640, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(640, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(590, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
            this.floatNumberTextbox_BlueGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(589, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
            this.floatNumberTextbox_GreenGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(590, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
            this.floatNumberTextbox_RedGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_RedGain_TextChanged);
            // 
            // label_BGain
            // 
            this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain.Location = new System.Drawing.Point(8, 75);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(29, 25);
            this.label_BGain.TabIndex = 11;
            this.label_BGain.Tag = "";
            this.label_BGain.Text = "B";
            this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            // 
            this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GGain.Location = new System.Drawing.Point(8, 47);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new System.Drawing.Size(29, 25);
            this.label_GGain.TabIndex = 10;
            this.label_GGain.Tag = "";
            this.label_GGain.Text = "G";
            this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RGain
            // 
            this.label_RGain.BackColor = System.Drawing.Color.Red;
            this.label_RGain.Location = new System.Drawing.Point(8, 17);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(29, 25);
            this.label_RGain.TabIndex = 9;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BGain.Maximum = 255;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(546, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 255;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(546, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RGain.Maximum = 255;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(547, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(573, 479);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 102;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // label_GCKMonitor
            // 
            this.label_GCKMonitor.AutoEllipsis = true;
            this.label_GCKMonitor.Location = new System.Drawing.Point(18, 250);
            this.label_GCKMonitor.Name = "label_GCKMonitor";
            this.label_GCKMonitor.Size = new System.Drawing.Size(161, 20);
            this.label_GCKMonitor.TabIndex = 107;
            this.label_GCKMonitor.Text = "GCK看门狗:";
            this.label_GCKMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SavingMode
            // 
            this.label_SavingMode.AutoEllipsis = true;
            this.label_SavingMode.Location = new System.Drawing.Point(18, 214);
            this.label_SavingMode.Name = "label_SavingMode";
            this.label_SavingMode.Size = new System.Drawing.Size(161, 20);
            this.label_SavingMode.TabIndex = 103;
            this.label_SavingMode.Text = "节能模式:";
            this.label_SavingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RedAutoCloseChannel
            // 
            this.comboBox_RedAutoCloseChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RedAutoCloseChannel.FormattingEnabled = true;
            this.comboBox_RedAutoCloseChannel.Location = new System.Drawing.Point(202, 80);
            this.comboBox_RedAutoCloseChannel.Name = "comboBox_RedAutoCloseChannel";
            this.comboBox_RedAutoCloseChannel.Size = new System.Drawing.Size(106, 20);
            this.comboBox_RedAutoCloseChannel.TabIndex = 86;
            // 
            // comboBox_GCloseChannel
            // 
            this.comboBox_GCloseChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCloseChannel.FormattingEnabled = true;
            this.comboBox_GCloseChannel.Location = new System.Drawing.Point(359, 78);
            this.comboBox_GCloseChannel.Name = "comboBox_GCloseChannel";
            this.comboBox_GCloseChannel.Size = new System.Drawing.Size(106, 20);
            this.comboBox_GCloseChannel.TabIndex = 87;
            // 
            // comboBox_BCloseChannel
            // 
            this.comboBox_BCloseChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCloseChannel.FormattingEnabled = true;
            this.comboBox_BCloseChannel.Location = new System.Drawing.Point(515, 78);
            this.comboBox_BCloseChannel.Name = "comboBox_BCloseChannel";
            this.comboBox_BCloseChannel.Size = new System.Drawing.Size(106, 20);
            this.comboBox_BCloseChannel.TabIndex = 88;
            // 
            // comboBox_RResetAPDMOrPWM
            // 
            this.comboBox_RResetAPDMOrPWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RResetAPDMOrPWM.FormattingEnabled = true;
            this.comboBox_RResetAPDMOrPWM.Location = new System.Drawing.Point(202, 111);
            this.comboBox_RResetAPDMOrPWM.Name = "comboBox_RResetAPDMOrPWM";
            this.comboBox_RResetAPDMOrPWM.Size = new System.Drawing.Size(106, 20);
            this.comboBox_RResetAPDMOrPWM.TabIndex = 90;
            // 
            // comboBox_GResetAPDMOrPWM
            // 
            this.comboBox_GResetAPDMOrPWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GResetAPDMOrPWM.FormattingEnabled = true;
            this.comboBox_GResetAPDMOrPWM.Location = new System.Drawing.Point(359, 109);
            this.comboBox_GResetAPDMOrPWM.Name = "comboBox_GResetAPDMOrPWM";
            this.comboBox_GResetAPDMOrPWM.Size = new System.Drawing.Size(106, 20);
            this.comboBox_GResetAPDMOrPWM.TabIndex = 91;
            // 
            // comboBox_BResetAPDMOrPWM
            // 
            this.comboBox_BResetAPDMOrPWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BResetAPDMOrPWM.FormattingEnabled = true;
            this.comboBox_BResetAPDMOrPWM.Location = new System.Drawing.Point(515, 109);
            this.comboBox_BResetAPDMOrPWM.Name = "comboBox_BResetAPDMOrPWM";
            this.comboBox_BResetAPDMOrPWM.Size = new System.Drawing.Size(106, 20);
            this.comboBox_BResetAPDMOrPWM.TabIndex = 92;
            // 
            // comboBox_RSycUpdate
            // 
            this.comboBox_RSycUpdate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RSycUpdate.FormattingEnabled = true;
            this.comboBox_RSycUpdate.Location = new System.Drawing.Point(202, 146);
            this.comboBox_RSycUpdate.Name = "comboBox_RSycUpdate";
            this.comboBox_RSycUpdate.Size = new System.Drawing.Size(106, 20);
            this.comboBox_RSycUpdate.TabIndex = 94;
            // 
            // comboBox_GSycUpdate
            // 
            this.comboBox_GSycUpdate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSycUpdate.FormattingEnabled = true;
            this.comboBox_GSycUpdate.Location = new System.Drawing.Point(359, 144);
            this.comboBox_GSycUpdate.Name = "comboBox_GSycUpdate";
            this.comboBox_GSycUpdate.Size = new System.Drawing.Size(106, 20);
            this.comboBox_GSycUpdate.TabIndex = 95;
            // 
            // comboBox_BSycUpdate
            // 
            this.comboBox_BSycUpdate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BSycUpdate.FormattingEnabled = true;
            this.comboBox_BSycUpdate.Location = new System.Drawing.Point(515, 144);
            this.comboBox_BSycUpdate.Name = "comboBox_BSycUpdate";
            this.comboBox_BSycUpdate.Size = new System.Drawing.Size(106, 20);
            this.comboBox_BSycUpdate.TabIndex = 96;
            // 
            // comboBox_RGCKPriver
            // 
            this.comboBox_RGCKPriver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RGCKPriver.FormattingEnabled = true;
            this.comboBox_RGCKPriver.Location = new System.Drawing.Point(202, 182);
            this.comboBox_RGCKPriver.Name = "comboBox_RGCKPriver";
            this.comboBox_RGCKPriver.Size = new System.Drawing.Size(106, 20);
            this.comboBox_RGCKPriver.TabIndex = 98;
            // 
            // comboBox_GGCKPriver
            // 
            this.comboBox_GGCKPriver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GGCKPriver.FormattingEnabled = true;
            this.comboBox_GGCKPriver.Location = new System.Drawing.Point(359, 180);
            this.comboBox_GGCKPriver.Name = "comboBox_GGCKPriver";
            this.comboBox_GGCKPriver.Size = new System.Drawing.Size(106, 20);
            this.comboBox_GGCKPriver.TabIndex = 99;
            // 
            // comboBox_BGCKPriver
            // 
            this.comboBox_BGCKPriver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BGCKPriver.FormattingEnabled = true;
            this.comboBox_BGCKPriver.Location = new System.Drawing.Point(515, 180);
            this.comboBox_BGCKPriver.Name = "comboBox_BGCKPriver";
            this.comboBox_BGCKPriver.Size = new System.Drawing.Size(106, 20);
            this.comboBox_BGCKPriver.TabIndex = 100;
            // 
            // comboBox_RSavingMode
            // 
            this.comboBox_RSavingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RSavingMode.FormattingEnabled = true;
            this.comboBox_RSavingMode.Location = new System.Drawing.Point(201, 214);
            this.comboBox_RSavingMode.Name = "comboBox_RSavingMode";
            this.comboBox_RSavingMode.Size = new System.Drawing.Size(106, 20);
            this.comboBox_RSavingMode.TabIndex = 104;
            // 
            // comboBox_GSavingMode
            // 
            this.comboBox_GSavingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSavingMode.FormattingEnabled = true;
            this.comboBox_GSavingMode.Location = new System.Drawing.Point(358, 212);
            this.comboBox_GSavingMode.Name = "comboBox_GSavingMode";
            this.comboBox_GSavingMode.Size = new System.Drawing.Size(106, 20);
            this.comboBox_GSavingMode.TabIndex = 105;
            // 
            // comboBox_BSavingMode
            // 
            this.comboBox_BSavingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BSavingMode.FormattingEnabled = true;
            this.comboBox_BSavingMode.Location = new System.Drawing.Point(514, 212);
            this.comboBox_BSavingMode.Name = "comboBox_BSavingMode";
            this.comboBox_BSavingMode.Size = new System.Drawing.Size(106, 20);
            this.comboBox_BSavingMode.TabIndex = 106;
            // 
            // comboBox_RGCKMonitor
            // 
            this.comboBox_RGCKMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RGCKMonitor.FormattingEnabled = true;
            this.comboBox_RGCKMonitor.Location = new System.Drawing.Point(201, 250);
            this.comboBox_RGCKMonitor.Name = "comboBox_RGCKMonitor";
            this.comboBox_RGCKMonitor.Size = new System.Drawing.Size(106, 20);
            this.comboBox_RGCKMonitor.TabIndex = 108;
            // 
            // comboBox_GGCKMonitor
            // 
            this.comboBox_GGCKMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GGCKMonitor.FormattingEnabled = true;
            this.comboBox_GGCKMonitor.Location = new System.Drawing.Point(358, 248);
            this.comboBox_GGCKMonitor.Name = "comboBox_GGCKMonitor";
            this.comboBox_GGCKMonitor.Size = new System.Drawing.Size(106, 20);
            this.comboBox_GGCKMonitor.TabIndex = 109;
            // 
            // comboBox_BGCKMonitor
            // 
            this.comboBox_BGCKMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BGCKMonitor.FormattingEnabled = true;
            this.comboBox_BGCKMonitor.Location = new System.Drawing.Point(514, 248);
            this.comboBox_BGCKMonitor.Name = "comboBox_BGCKMonitor";
            this.comboBox_BGCKMonitor.Size = new System.Drawing.Size(106, 20);
            this.comboBox_BGCKMonitor.TabIndex = 110;
            // 
            // comboBox_rLedThreadType
            // 
            this.comboBox_rLedThreadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rLedThreadType.FormattingEnabled = true;
            this.comboBox_rLedThreadType.Location = new System.Drawing.Point(201, 288);
            this.comboBox_rLedThreadType.Name = "comboBox_rLedThreadType";
            this.comboBox_rLedThreadType.Size = new System.Drawing.Size(106, 20);
            this.comboBox_rLedThreadType.TabIndex = 111;
            // 
            // label_LEDThreadHold
            // 
            this.label_LEDThreadHold.AutoEllipsis = true;
            this.label_LEDThreadHold.Location = new System.Drawing.Point(19, 288);
            this.label_LEDThreadHold.Name = "label_LEDThreadHold";
            this.label_LEDThreadHold.Size = new System.Drawing.Size(161, 20);
            this.label_LEDThreadHold.TabIndex = 112;
            this.label_LEDThreadHold.Text = "LED短路侦测电压:";
            this.label_LEDThreadHold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label__rLedThreadTypeUnit
            // 
            this.label__rLedThreadTypeUnit.AutoEllipsis = true;
            this.label__rLedThreadTypeUnit.Location = new System.Drawing.Point(313, 288);
            this.label__rLedThreadTypeUnit.Name = "label__rLedThreadTypeUnit";
            this.label__rLedThreadTypeUnit.Size = new System.Drawing.Size(25, 20);
            this.label__rLedThreadTypeUnit.TabIndex = 113;
            this.label__rLedThreadTypeUnit.Text = "V";
            this.label__rLedThreadTypeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_gLedThreadTypeUnit
            // 
            this.label_gLedThreadTypeUnit.AutoEllipsis = true;
            this.label_gLedThreadTypeUnit.Location = new System.Drawing.Point(471, 288);
            this.label_gLedThreadTypeUnit.Name = "label_gLedThreadTypeUnit";
            this.label_gLedThreadTypeUnit.Size = new System.Drawing.Size(21, 20);
            this.label_gLedThreadTypeUnit.TabIndex = 115;
            this.label_gLedThreadTypeUnit.Text = "V";
            this.label_gLedThreadTypeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GLedThreadType
            // 
            this.comboBox_GLedThreadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLedThreadType.FormattingEnabled = true;
            this.comboBox_GLedThreadType.Location = new System.Drawing.Point(359, 288);
            this.comboBox_GLedThreadType.Name = "comboBox_GLedThreadType";
            this.comboBox_GLedThreadType.Size = new System.Drawing.Size(103, 20);
            this.comboBox_GLedThreadType.TabIndex = 114;
            // 
            // label__bLedThreadTypeUnit
            // 
            this.label__bLedThreadTypeUnit.AutoEllipsis = true;
            this.label__bLedThreadTypeUnit.Location = new System.Drawing.Point(626, 289);
            this.label__bLedThreadTypeUnit.Name = "label__bLedThreadTypeUnit";
            this.label__bLedThreadTypeUnit.Size = new System.Drawing.Size(21, 20);
            this.label__bLedThreadTypeUnit.TabIndex = 117;
            this.label__bLedThreadTypeUnit.Text = "V";
            this.label__bLedThreadTypeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BLedThreadType
            // 
            this.comboBox_BLedThreadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLedThreadType.FormattingEnabled = true;
            this.comboBox_BLedThreadType.Location = new System.Drawing.Point(514, 289);
            this.comboBox_BLedThreadType.Name = "comboBox_BLedThreadType";
            this.comboBox_BLedThreadType.Size = new System.Drawing.Size(103, 20);
            this.comboBox_BLedThreadType.TabIndex = 116;
            // 
            // UC_MY9263Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.label__bLedThreadTypeUnit);
            this.Controls.Add(this.comboBox_BLedThreadType);
            this.Controls.Add(this.label_gLedThreadTypeUnit);
            this.Controls.Add(this.comboBox_GLedThreadType);
            this.Controls.Add(this.label__rLedThreadTypeUnit);
            this.Controls.Add(this.label_LEDThreadHold);
            this.Controls.Add(this.comboBox_rLedThreadType);
            this.Controls.Add(this.comboBox_BGCKMonitor);
            this.Controls.Add(this.comboBox_GGCKMonitor);
            this.Controls.Add(this.comboBox_RGCKMonitor);
            this.Controls.Add(this.label_GCKMonitor);
            this.Controls.Add(this.comboBox_BSavingMode);
            this.Controls.Add(this.comboBox_GSavingMode);
            this.Controls.Add(this.comboBox_RSavingMode);
            this.Controls.Add(this.label_SavingMode);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.comboBox_BGCKPriver);
            this.Controls.Add(this.comboBox_GGCKPriver);
            this.Controls.Add(this.comboBox_RGCKPriver);
            this.Controls.Add(this.label_GCKPriver);
            this.Controls.Add(this.comboBox_BSycUpdate);
            this.Controls.Add(this.comboBox_GSycUpdate);
            this.Controls.Add(this.comboBox_RSycUpdate);
            this.Controls.Add(this.label_SycUpdate);
            this.Controls.Add(this.comboBox_BResetAPDMOrPWM);
            this.Controls.Add(this.comboBox_GResetAPDMOrPWM);
            this.Controls.Add(this.comboBox_RResetAPDMOrPWM);
            this.Controls.Add(this.label_ResetAPDMOrPWM);
            this.Controls.Add(this.comboBox_BCloseChannel);
            this.Controls.Add(this.comboBox_GCloseChannel);
            this.Controls.Add(this.comboBox_RedAutoCloseChannel);
            this.Controls.Add(this.label_AutoCloseChannel);
            this.Controls.Add(this.comboBox_BColorCompensate);
            this.Controls.Add(this.comboBox_GColorCompensate);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Controls.Add(this.comboBox_RColorCompensate);
            this.Controls.Add(this.label_SetColorGrayMode);
            this.Name = "UC_MY9263Extend";
            this.Size = new System.Drawing.Size(670, 520);
            this.Load += new System.EventHandler(this.UC_MY9263Extend_Load);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.ResumeLayout(false);
        }



    }
}
