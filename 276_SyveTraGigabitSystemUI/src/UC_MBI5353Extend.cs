/*
 * Edits a driver chip's per-colour and global extended register settings through WinForms data
 * binding, writing each change into a shared Chip5353RGBVExtendPropey object. InitialUI fills
 * eighteen BindingSource lists with small integer choices (0–15, 0–7 or 0–3) and attaches them to
 * combo boxes. It then binds each combo's SelectedValue, and the Checked or Value of the check
 * boxes and numeric fields, to a property of the red, green or blue sub-object or of the extend
 * object itself. The two low-grey compensation numbers are not bound: InitialUI copies them from
 * ScanBdProp into the controls, and GetLowAshExtendValue copies them back. ScanBdProp, ServerProxy
 * and SelectedPortName are forwarded to a BadPointEnToHW helper, so both hold the same references.
 * ExtendProperty and ScanBdProp must be assigned before InitialUI runs, because it binds to the
 * first and reads the second.
 */
using Nova.Windows.Forms;
using Nova.Control;
using Nova.Control.Button;
using SyveTra.GigabitSystem.UI;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Text;
using System.Timers;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5353Extend : UserControl
    {
        #region Fields

        /// <summary>
        /// Chip-type lookup table, only stored and returned through ChipBuildInAttributeDict here.
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict;
        private byte[] _gammaTable = new byte[512];
        /// <summary>
        /// Scan board settings. InitialUI reads the low-grey compensation values from it and may
        /// rewrite them, and GetLowAshExtendValue writes them back, so it must be non-null before
        /// either runs.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy;
        private CurChipInfo _curDisplayChipInfo;
        private string _selectedPortName;
        /// <summary>
        /// One option list per colour and per setting. Each combo needs its own BindingSource:
        /// combos sharing one source in the same binding context would share its current position,
        /// so choosing a value in one colour would move the others.
        /// </summary>
        private BindingSource _RUnderEliminateGhost = new BindingSource();
        private BindingSource _GUnderEliminateGhost = new BindingSource();
        private BindingSource _BUnderEliminateGhost = new BindingSource();
        /// <summary>
        /// Open-circuit detect power choices, filled with four entries (0–3) per colour.
        /// </summary>
        private BindingSource _ROpenDetectPower = new BindingSource();
        private BindingSource _GOpenDetectPower = new BindingSource();
        private BindingSource _BOpenDetectPower = new BindingSource();
        /// <summary>
        /// First ripple-elimination field choices, sixteen entries (0–15) per colour.
        /// </summary>
        private BindingSource _RFirstSweepDimFirst = new BindingSource();
        private BindingSource _GFirstSweepDimFirst = new BindingSource();
        private BindingSource _BFirstSweepDimFirst = new BindingSource();
        /// <summary>
        /// Second ripple-elimination field choices, eight entries (0–7) per colour.
        /// </summary>
        private BindingSource _RFirstSweepDimSecond = new BindingSource();
        private BindingSource _GFirstSweepDimSecond = new BindingSource();
        private BindingSource _BFirstSweepDimSecond = new BindingSource();
        /// <summary>
        /// Low-grey colour-cast "First" lists hold sixteen entries (0–15). InitialUI attaches them
        /// to the combos named "...Second", which write LowAshImprovementFirst.
        /// </summary>
        private BindingSource _RLowAshColorFirst = new BindingSource();
        private BindingSource _GLowAshColorFirst = new BindingSource();
        private BindingSource _BLowAshColorFirst = new BindingSource();
        /// <summary>
        /// Low-grey colour-cast "Second" lists hold four entries (0–3). InitialUI attaches them to
        /// the combos named "...First", which write LowAshImprovementTwo.
        /// </summary>
        private BindingSource _RLowAshColorSecond = new BindingSource();
        private BindingSource _GLowAshColorSecond = new BindingSource();
        private BindingSource _BLowAshColorSecond = new BindingSource();
        private PopButton _popButton;
        /// <summary>
        /// Language table copied from Form_LEDScreenConfig.HsLangTable by UpdateLanguage.
        /// </summary>
        private Hashtable _hsTable;
        /// <summary>
        /// Helper that receives the same ScanBdProp, ServerProxy and SelectedPortName as this
        /// control through the property setters.
        /// </summary>
        private BadPointEnToHW _badPointEnToHW = new BadPointEnToHW();
        /// <summary>
        /// Target of every data binding made in InitialUI. Its RedProperty, GreenProperty and
        /// BlueProperty sub-objects take the per-colour values, and the object itself takes the
        /// global switches and gain numbers.
        /// </summary>
        private Chip5353RGBVExtendPropey _extendProperty = new Chip5353RGBVExtendPropey();
        private GainInfo _sendGainInfo;
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();
        private bool _isClick;
        private bool _isSendData;
        private bool _textValueIsChanged;

        /// <summary>
        /// Designer container for components created by InitializeComponent.
        /// </summary>
        private IContainer components;
        private CheckBox checkBox_Gain;
        private CheckBox checkBox_GainSynchronous;
        private CrystalButton crystalButton_DefaultCurrent;
        private Label label_BGainUnit;
        private GroupBox groupBox_Gain;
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
        private CrystalButton crystalButton_SewndData;
        private PopButton popButton_AType;
        private PopButton popButton_ManuallySet;
        private PopButton popButton_BType;
        private PopButton popButton_DType;
        private PopButton popButton_CType;
        private Label label_GammaAdjust;
        private ContextMenuStrip contextMenuStrip1;
        private TextBox textBox_blueLowRegs;
        private Label label_lowBytes;
        private TextBox textBox_greenLowRegs;
        private Label label_hightBytes;
        private TextBox textBox_redHighRegs;
        private Label label_blues;
        private TextBox textBox_redLowRegs;
        private TextBox textBox_GthirdhightByte;
        private TextBox textBox_BthirdLowByte;
        private Label label_thirdlowByte;
        private TextBox textBox_GthirdLowByte;
        private Label label_thirdhightByte;
        private TextBox textBox_RthirdhightByte;
        private TextBox textBox_greenHighRegs;
        private GroupBox groupBox_Second;
        private Label label_greens;
        private Label label_reds;
        private TextBox textBox_blueHighRegs;
        private Label label_thirdBlue;
        private TextBox textBox_RthirdlowByte;
        private Label label_thirdRed;
        private TextBox textBox_BthirdhightByte;
        private GroupBox groupBox_third;
        private Label label_thirdGreen;
        private Panel panel_expert;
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
        private Label label_redChip;
        private Label label_greenChip;
        private Label label_blueChip;
        private Panel panel1;
        private Label label_GlobalCurrentGainAdjus;
        private NumericUpDown numericUpDown_GlobalCurrentGainAdjust;
        private NumericUpDown numericUpDown_GlobalCurrentGainConst;
        private Label label_GlobalCurrentGainConst;
        private CrystalButton crystalButton_expert;
        private GroupBox groupBox_SerCong;
        private CrystalButton crystalButton_SetConfig;
        private Label label_Prompt;
        private CheckBox checkBox_SetConfig;
        private GroupBox groupBox_GobleReg;
        private TextBox textBox_SecondGroupHigh;
        private TextBox textBox_ThirdGroupLow;
        private Label label_GlowBytes;
        private TextBox textBox_SecondGroupLow;
        private Label label_GhightBytes;
        private TextBox textBox_FirstGroupHigh;
        private Label label_ThirdGroup;
        private TextBox textBox_FirstGroupLow;
        private Label label_SecondGroup;
        private Label label_FirstGroup;
        private TextBox textBox_ThirdGroupHigh;
        private CheckBox checkBox_SavingPower;
        private CheckBox checkBox_EnableLowAshUnisfty;
        private CheckBox checkBox_IsOpenLowAshCompensation;
        private Label label10;
        private NumericUpDown numericUpDown_LowAshCompensationTwo;
        private Label label_LowAshCompensationTwo;
        private NumericUpDown numericUpDown_LowAshCompensationOne;
        private Label label_LowAshCompensationOne;
        private Label label11;
        private ComboBox comboBox_BUnderEliminateGhost;
        private ComboBox comboBox_GUnderEliminateGhost;
        private ComboBox comboBox_blueFirstSweepDimFirst;
        private ComboBox comboBox_RUnderEliminateGhost;
        private ComboBox comboBox_greenFirstSweepDimFirst;
        private ComboBox comboBox_BlueLowAshColorFirst;
        private ComboBox comboBox_redFirstSweepDimFirst;
        private ComboBox comboBox_GreenLowAshColorFirst;
        private ComboBox comboBox_RedLowAshColorFirst;
        private ComboBox comboBox_BlueLowAshColorSecond;
        private ComboBox comboBox_blueFirstSweepDimSecond;
        private ComboBox comboBox_GreenLowAshColorSecond;
        private ComboBox comboBox_RLowLowAshColorSecond;
        private ComboBox comboBox_greenFirstSweepDimSecond;
        private ComboBox comboBox_redFirstSweepDimSecond;
        private Label label_UnderEliminateGhosting;
        private CrystalButton crystalButton_SetTime;
        private Label label_LowAshColorCastCompensation1;
        private CheckBox checkBoxn_BUnderGhost;
        private Label label_LowAshColorCastCompensation2;
        private CheckBox checkBoxn_GUnderGhost;
        private Label label_LowAshYaxisElimination;
        private Label label_FirstSweepDimEliminationFir;
        private CheckBox checkBoxn_RUnderGhost;
        private Label label_FirstSweepDimEliminationSec;
        private CheckBox checkBox_RLowAshYaxisEn;
        private Label label_UnderEliminateGhostingEnhancedMode;
        private CheckBox checkBox_GLowAshYaxisEn;
        private CheckBox checkBox_BLowAshYaxisEn;
        private ComboBox comboBox_BopenDetectPower;
        private ComboBox comboBox_GopenDetectPower;
        private ComboBox comboBox_RopenDetectPower;
        private Label label_openDetectPower;
        #endregion

        /// <summary>
        /// The setter only swaps the reference. Bindings made by InitialUI keep pointing at the
        /// objects they were given, so a replacement must be assigned before InitialUI runs for the
        /// controls to edit it.
        /// </summary>
        public Chip5353RGBVExtendPropey ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }

        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        /// <summary>
        /// The setter also hands the same instance to _badPointEnToHW, so changes made through
        /// either one are seen by both.
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set
            {
                _scanBdProp = value;
                _badPointEnToHW.ScanBdProp = _scanBdProp;
            }
        }

        /// <summary>
        /// Like ScanBdProp, the assigned proxy is passed on to _badPointEnToHW so both use the same
        /// connection object.
        /// </summary>
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            set
            {
                _serverProxy = value;
                _badPointEnToHW.ServerProxy = _serverProxy;
            }
        }
        /// <summary>
        /// The port name is mirrored into _badPointEnToHW on every assignment; reading returns the
        /// last value set here.
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }

            set
            {
                _selectedPortName = value;
                _badPointEnToHW.SelectedPortName = _selectedPortName;
            }
        }

        #region 构造函数

        /// <summary>
        /// Builds only the designer controls; option lists, bindings and low-grey values are set up
        /// later by InitialUI.
        /// </summary>
        public UC_MBI5353Extend()
        {
            InitializeComponent();
        }


        #endregion
        #region 函数方法

        /// <summary>
        /// Fills the option lists, binds every combo and check box to _extendProperty or its colour
        /// sub-objects, and loads the unbound low-grey values from ScanBdProp. It calls Add on
        /// existing BindingSource fields and DataBindings, so a second call would append duplicate
        /// items and add a second binding for the same property, which WinForms rejects.
        /// </summary>
        private void InitialUI()
        {
            #region Fild Data

            // Reused for every binding created below; each Add call keeps its own Binding
            // instance.
            Binding bind = null;
            ComboBoxDataSet item = null;

            //红禁灭鬼影
            for (int i = 0; i < 16; i++)
            {
                byte data;
                // Both branches give the same number, so every entry's Data equals its index: i =
                // 5 yields Name "5" and Data 5, and i = 0 yields "0" and 0.
                if (i == 0)
                {
                    data = 0;
                }
                else
                {
                    data = (byte)i;
                }
                // A separate ComboBoxDataSet is created for each colour list, so the three lists
                // hold distinct but identical items.
                item = new ComboBoxDataSet(i.ToString(), data);
                _RUnderEliminateGhost.Add(item);
                item = new ComboBoxDataSet(i.ToString(), data);
                _GUnderEliminateGhost.Add(item);
                item = new ComboBoxDataSet(i.ToString(), data);
                _BUnderEliminateGhost.Add(item);
            }

            // The combo shows each item's Name text and returns its Data byte as SelectedValue.
            // That SelectedValue is bound to the red sub-object's DeGhostLevel.
            comboBox_RUnderEliminateGhost.DisplayMember = "Name";
            comboBox_RUnderEliminateGhost.ValueMember = "Data";
            comboBox_RUnderEliminateGhost.DataSource = _RUnderEliminateGhost;
            // OnPropertyChanged pushes the value into DeGhostLevel as soon as the selection
            // changes, rather than when the combo loses focus; every binding in this method uses
            // the same mode.
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "DeGhostLevel",
                false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RUnderEliminateGhost.DataBindings.Add(bind);

            comboBox_BUnderEliminateGhost.DisplayMember = "Name";
            comboBox_BUnderEliminateGhost.ValueMember = "Data";
            comboBox_BUnderEliminateGhost.DataSource = _BUnderEliminateGhost;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "DeGhostLevel",
                false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BUnderEliminateGhost.DataBindings.Add(bind);

            comboBox_GUnderEliminateGhost.DisplayMember = "Name";
            comboBox_GUnderEliminateGhost.ValueMember = "Data";
            comboBox_GUnderEliminateGhost.DataSource = _GUnderEliminateGhost;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "DeGhostLevel",
                false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GUnderEliminateGhost.DataBindings.Add(bind);

            //低灰Y轴补偿
            bind = new Binding("Checked", _extendProperty.RedProperty, "LowAshdimLineConpensentionY",
                false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_RLowAshYaxisEn.DataBindings.Add(bind);
            bind = new Binding("Checked", _extendProperty.GreenProperty, "LowAshdimLineConpensentionY",
                false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_GLowAshYaxisEn.DataBindings.Add(bind);
            bind = new Binding("Checked", _extendProperty.BlueProperty, "LowAshdimLineConpensentionY",
               false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_BLowAshYaxisEn.DataBindings.Add(bind);


            //针对低灰偏色改善的数据
            for (int i = 0; i < 16; i++)
            {
                // Builds the sixteen-entry lists (values 0–15) used for LowAshImprovementFirst.
                byte data;
                if (i == 0)
                {
                    data = 0;
                }
                else
                {
                    data = (byte)i;
                }
                item = new ComboBoxDataSet(i.ToString(), data);
                _RLowAshColorFirst.Add(item);
                item = new ComboBoxDataSet(i.ToString(), data);
                _GLowAshColorFirst.Add(item);
                item = new ComboBoxDataSet(i.ToString(), data);
                _BLowAshColorFirst.Add(item);
            }
            for (int i = 0; i < 4; i++)
            {
                // Builds the four-entry lists (values 0–3) used for LowAshImprovementTwo.
                byte data;
                if (i == 0)
                {
                    data = 0;
                }
                else
                {
                    data = (byte)i;
                }
                item = new ComboBoxDataSet(i.ToString(), data);
                _RLowAshColorSecond.Add(item);
                item = new ComboBoxDataSet(i.ToString(), data);
                _BLowAshColorSecond.Add(item);
                item = new ComboBoxDataSet(i.ToString(), data);
                _GLowAshColorSecond.Add(item);
            }



            // The combo named "...First" shows the four-entry "Second" list and writes
            // LowAshImprovementTwo, so its choices run 0–3. The same pairing is repeated for green
            // and blue below.
            comboBox_RedLowAshColorFirst.DisplayMember = "Name";
            comboBox_RedLowAshColorFirst.ValueMember = "Data";
            comboBox_RedLowAshColorFirst.DataSource = _RLowAshColorSecond;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "LowAshImprovementTwo",
                false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RedLowAshColorFirst.DataBindings.Add(bind);

            comboBox_GreenLowAshColorFirst.DisplayMember = "Name";
            comboBox_GreenLowAshColorFirst.ValueMember = "Data";
            comboBox_GreenLowAshColorFirst.DataSource = _GLowAshColorSecond;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "LowAshImprovementTwo",
                false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GreenLowAshColorFirst.DataBindings.Add(bind);

            comboBox_BlueLowAshColorFirst.DisplayMember = "Name";
            comboBox_BlueLowAshColorFirst.ValueMember = "Data";
            comboBox_BlueLowAshColorFirst.DataSource = _BLowAshColorSecond;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "LowAshImprovementTwo",
                false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BlueLowAshColorFirst.DataBindings.Add(bind);

            // The combo named "...Second" shows the sixteen-entry "First" list and writes
            // LowAshImprovementFirst, so its choices run 0–15. The same pairing is repeated for
            // green and blue below.
            comboBox_RLowLowAshColorSecond.DisplayMember = "Name";
            comboBox_RLowLowAshColorSecond.ValueMember = "Data";
            comboBox_RLowLowAshColorSecond.DataSource = _RLowAshColorFirst;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "LowAshImprovementFirst",
               false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RLowLowAshColorSecond.DataBindings.Add(bind);


            comboBox_GreenLowAshColorSecond.DisplayMember = "Name";
            comboBox_GreenLowAshColorSecond.ValueMember = "Data";
            comboBox_GreenLowAshColorSecond.DataSource = _GLowAshColorFirst;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "LowAshImprovementFirst",
                false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GreenLowAshColorSecond.DataBindings.Add(bind);

            comboBox_BlueLowAshColorSecond.DisplayMember = "Name";
            comboBox_BlueLowAshColorSecond.ValueMember = "Data";
            comboBox_BlueLowAshColorSecond.DataSource = _BLowAshColorFirst;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "LowAshImprovementFirst",
                false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BlueLowAshColorSecond.DataBindings.Add(bind);

            //一次扫IC消除电流水波纹
            for (int i = 0; i < 16; i++)
            {
                // Sixteen choices (0–15) per colour for FirstSweepEliminateFirst.
                byte data;
                if (i == 0)
                {
                    data = 0;
                }
                else
                {
                    data = (byte)i;
                }
                item = new ComboBoxDataSet(i.ToString(), data);
                _RFirstSweepDimFirst.Add(item);
                item = new ComboBoxDataSet(i.ToString(), data);
                _GFirstSweepDimFirst.Add(item);
                item = new ComboBoxDataSet(i.ToString(), data);
                _BFirstSweepDimFirst.Add(item);
            }

            comboBox_redFirstSweepDimFirst.DisplayMember = "Name";
            comboBox_redFirstSweepDimFirst.ValueMember = "Data";
            comboBox_redFirstSweepDimFirst.DataSource = _RFirstSweepDimFirst;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "FirstSweepEliminateFirst",
                 false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_redFirstSweepDimFirst.DataBindings.Add(bind);

            comboBox_greenFirstSweepDimFirst.DisplayMember = "Name";
            comboBox_greenFirstSweepDimFirst.ValueMember = "Data";
            comboBox_greenFirstSweepDimFirst.DataSource = _GFirstSweepDimFirst;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "FirstSweepEliminateFirst",
                false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_greenFirstSweepDimFirst.DataBindings.Add(bind);

            comboBox_blueFirstSweepDimFirst.DisplayMember = "Name";
            comboBox_blueFirstSweepDimFirst.ValueMember = "Data";
            comboBox_blueFirstSweepDimFirst.DataSource = _BFirstSweepDimFirst;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "FirstSweepEliminateFirst",
                false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_blueFirstSweepDimFirst.DataBindings.Add(bind);


            //二次扫IC消除电流水波纹   选择第二位
            for (int i = 0; i < 8; i++)
            {
                // Only eight choices (0–7) here, so FirstSweepEliminateTwo can be set no higher
                // than 7 from this list.
                byte data;
                if (i == 0)
                {
                    data = 0;
                }
                else
                {
                    data = (byte)i;
                }
                item = new ComboBoxDataSet(i.ToString(), data);
                _RFirstSweepDimSecond.Add(item);
                item = new ComboBoxDataSet(i.ToString(), data);
                _GFirstSweepDimSecond.Add(item);
                item = new ComboBoxDataSet(i.ToString(), data);
                _BFirstSweepDimSecond.Add(item);
            }

            comboBox_redFirstSweepDimSecond.DisplayMember = "Name";
            comboBox_redFirstSweepDimSecond.ValueMember = "Data";
            comboBox_redFirstSweepDimSecond.DataSource = _RFirstSweepDimSecond;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "FirstSweepEliminateTwo",
                 false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_redFirstSweepDimSecond.DataBindings.Add(bind);

            comboBox_greenFirstSweepDimSecond.DisplayMember = "Name";
            comboBox_greenFirstSweepDimSecond.ValueMember = "Data";
            comboBox_greenFirstSweepDimSecond.DataSource = _GFirstSweepDimSecond;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "FirstSweepEliminateTwo",
                 false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_greenFirstSweepDimSecond.DataBindings.Add(bind);

            comboBox_blueFirstSweepDimSecond.DisplayMember = "Name";
            comboBox_blueFirstSweepDimSecond.ValueMember = "Data";
            comboBox_blueFirstSweepDimSecond.DataSource = _BFirstSweepDimSecond;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "FirstSweepEliminateTwo",
                 false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_blueFirstSweepDimSecond.DataBindings.Add(bind);

            //增强模式
            bind = new Binding("Checked", _extendProperty.RedProperty, "EnhancedMode",
                false, DataSourceUpdateMode.OnPropertyChanged);
            checkBoxn_RUnderGhost.DataBindings.Add(bind);
            bind = new Binding("Checked", _extendProperty.GreenProperty, "EnhancedMode",
                false, DataSourceUpdateMode.OnPropertyChanged);
            checkBoxn_GUnderGhost.DataBindings.Add(bind);
            bind = new Binding("Checked", _extendProperty.BlueProperty, "EnhancedMode",
                false, DataSourceUpdateMode.OnPropertyChanged);
            checkBoxn_BUnderGhost.DataBindings.Add(bind);

            //开路灯品质检测功率
            for (int i = 0; i < 4; i++)
            {
                // Four choices (0–3) per colour for OpenDetectPower.
                byte data;
                if (i == 0)
                {
                    data = 0;
                }
                else
                {
                    data = (byte)i;
                }
                item = new ComboBoxDataSet(i.ToString(), data);
                _ROpenDetectPower.Add(item);
                item = new ComboBoxDataSet(i.ToString(), data);
                _GOpenDetectPower.Add(item);
                item = new ComboBoxDataSet(i.ToString(), data);
                _BOpenDetectPower.Add(item);
            }

            comboBox_RopenDetectPower.DisplayMember = "Name";
            comboBox_RopenDetectPower.ValueMember = "Data";
            comboBox_RopenDetectPower.DataSource = _ROpenDetectPower;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "OpenDetectPower",
                 false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RopenDetectPower.DataBindings.Add(bind);

            comboBox_BopenDetectPower.DisplayMember = "Name";
            comboBox_BopenDetectPower.ValueMember = "Data";
            comboBox_BopenDetectPower.DataSource = _BOpenDetectPower;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "OpenDetectPower",
                 false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BopenDetectPower.DataBindings.Add(bind);

            comboBox_GopenDetectPower.DisplayMember = "Name";
            comboBox_GopenDetectPower.ValueMember = "Data";
            comboBox_GopenDetectPower.DataSource = _GOpenDetectPower;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "OpenDetectPower",
                 false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GopenDetectPower.DataBindings.Add(bind);

            //低灰改善
            bind = new Binding("Checked", _extendProperty, "EnableLowImprovement",
                false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_IsOpenLowAshCompensation.DataBindings.Add(bind);


            // Global switches and gain numbers are bound to the extend object itself, not to a
            // colour sub-object.
            bind = new Binding("Checked", _extendProperty, "EnableEnergyConserve",
                 false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_SavingPower.DataBindings.Add(bind);
            // A NumericUpDown's Value must lie within its Minimum..Maximum, so the bound
            // GlobalCurrentGainConst and GlobalCurrentGainAdjust values have to fit the range set
            // on these controls.
            bind = new Binding("Value", _extendProperty, "GlobalCurrentGainConst",
                 false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GlobalCurrentGainConst.DataBindings.Add(bind);

            bind = new Binding("Value", _extendProperty, "GlobalCurrentGainAdjust",
                 false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GlobalCurrentGainAdjust.DataBindings.Add(bind);

            bind = new Binding("Checked", _extendProperty, "EnableLowAshUniformity",
                 false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_EnableLowAshUnisfty.DataBindings.Add(bind);


            // ScanBdProp is dereferenced here, so it must be assigned before InitialUI. The two
            // compensation inputs are then enabled or disabled to match the loaded flag.
            checkBox_IsOpenLowAshCompensation.Checked = ScanBdProp.IsOpenLowAshCompensation;
            EnableControl(ScanBdProp.IsOpenLowAshCompensation);
            // A stored zero is rewritten as 1 in ScanBdProp itself, so the board settings change
            // even if the user never edits the field. For example 0 becomes 1, while 5 stays 5.
            if (ScanBdProp.LowAshCompensationOne == 0)
            {
                ScanBdProp.LowAshCompensationOne = 1;
            }
            if (ScanBdProp.LowAshCompensationTwo == 0)
            {
                ScanBdProp.LowAshCompensationTwo = 1;
            }


            // These two values are copied, not bound. Assigning a number outside the control's
            // Minimum..Maximum throws ArgumentOutOfRangeException, and later edits only reach
            // ScanBdProp through GetLowAshExtendValue.
            numericUpDown_LowAshCompensationOne.Value = ScanBdProp.LowAshCompensationOne;
            numericUpDown_LowAshCompensationTwo.Value = ScanBdProp.LowAshCompensationTwo;

            // The failure-LED elimination flag is bound to the check box in the set-config group.
            bind = new Binding("Checked", _extendProperty, "FailureLEDElimination",
                 false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_SetConfig.DataBindings.Add(bind);

            InitialGain();
            // Runs last so the language table is stored after all controls are bound.
            UpdateLanguage();

            #endregion
        }

        /// <summary>
        /// Copies the unbound low-grey values from the controls back into ScanBdProp; edits made
        /// after this call stay in the controls until it runs again. The decimal-to-byte cast drops
        /// any fraction (3.0 gives 3) and throws OverflowException for values outside 0–255.
        /// </summary>
        public void GetLowAshExtendValue()
        {
            ScanBdProp.IsOpenLowAshCompensation = checkBox_IsOpenLowAshCompensation.Checked;
            ScanBdProp.LowAshCompensationOne = (byte)numericUpDown_LowAshCompensationOne.Value;
            ScanBdProp.LowAshCompensationTwo = (byte)numericUpDown_LowAshCompensationTwo.Value;
        }

        /// <summary>
        /// Toggles only the two low-grey compensation inputs; the check box that drives them stays
        /// enabled.
        /// </summary>
        private void EnableControl(bool enable)
        {
            numericUpDown_LowAshCompensationTwo.Enabled = enable;
            numericUpDown_LowAshCompensationOne.Enabled = enable;

        }
        /// <summary>
        /// 更新语言
        /// </summary>
        private void UpdateLanguage()
        {
            // Takes the shared table from Form_LEDScreenConfig at call time, so a table replaced
            // there later is not seen until this runs again.
            Hashtable hsTable = Form_LEDScreenConfig.HsLangTable;
            _hsTable = hsTable;
        }

        #endregion
    }
}
