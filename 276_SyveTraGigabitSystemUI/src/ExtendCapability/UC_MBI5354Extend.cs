/*
 * Provides a Windows Forms panel for editing extended chip settings per colour channel, along with
 * low-grey compensation values. InitialUI builds one value list for each setting and channel, then
 * binds the combo boxes, check boxes and numeric boxes to ExtendProperty's red, green and blue
 * sub-objects or to ExtendProperty itself. It also loads the low-grey compensation fields from
 * ScanBdProp. GetLowAshExtendValue copies those compensation fields back into ScanBdProp.
 * ScanBdProp, ServerProxy and SelectedPortName pass each assignment on to the shared bad-point
 * helper, and ScanBdProp must be set before InitialUI runs.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
public partial class UC_MBI5354Extend : UserControl
    {

        /// <summary>
        /// Fixed 512-byte buffer, allocated once when the control is created and kept for its
        /// lifetime.
        /// </summary>
        private byte[] _gammaTable = new byte[512] ;

        /// <summary>
        /// 去残影绑定到ComboBox的数据源
        /// </summary>
        private BindingSource _RUnderEliminateGhost = new BindingSource();
        /// <summary>
        /// Green and blue lists are filled by the same loop as red, with the values 0 to 15.
        /// </summary>
        private BindingSource _GUnderEliminateGhost = new BindingSource();
        private BindingSource _BUnderEliminateGhost = new BindingSource();

        /// <summary>
        /// 开路检测功率绑定到ComboBox的数据源
        /// </summary>
        private BindingSource _ROpenDetectPower = new BindingSource();
        private BindingSource _GOpenDetectPower = new BindingSource();
        private BindingSource _BOpenDetectPower = new BindingSource();

        /// <summary>
        /// 低灰一次改善绑定到ComboBox的数据源
        /// </summary>
        private BindingSource _RFirstSweepDimFirst = new BindingSource();
        private BindingSource _GFirstSweepDimFirst = new BindingSource();
        private BindingSource _BFirstSweepDimFirst = new BindingSource();


        /// <summary>
        /// 低灰二次改善绑定到ComboBox的数据源
        /// </summary>
        private BindingSource _RFirstSweepDimSecond = new BindingSource();
        private BindingSource _GFirstSweepDimSecond = new BindingSource();
        private BindingSource _BFirstSweepDimSecond = new BindingSource();

        /// <summary>
        /// 低灰色偏一次改善绑定到ComboBox的数据源
        /// </summary>
        private BindingSource _RLowAshColorFirst = new BindingSource();
        private BindingSource _GLowAshColorFirst = new BindingSource();
        private BindingSource _BLowAshColorFirst = new BindingSource();

        /// <summary>
        /// 低灰色偏二次改善绑定到ComboBox的数据源
        /// </summary>
        private BindingSource _RLowAshColorSecond = new BindingSource();
        private BindingSource _GLowAshColorSecond = new BindingSource();
        private BindingSource _BLowAshColorSecond = new BindingSource();


        /// <summary>
        /// 无效点使能
        /// </summary>
        private BadPointEnToHW _badPointEnToHW = new BadPointEnToHW();

        /// <summary>
        /// GBVE扩展功能
        /// </summary>
        private Chip5354RGBVExtendPropey _extendProperty = new Chip5354RGBVExtendPropey();


        /// <summary>
        /// 亮度色温系数
        /// </summary>
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();

        /// <summary>
        /// GBVE扩展功能
        /// </summary>
        public Chip5354RGBVExtendPropey ExtendProperty
        {
            get { return _extendProperty; }
            // Replacing the object after InitialUI does not move the existing bindings. Each
            // Binding keeps the RedProperty, GreenProperty, BlueProperty or whole-object reference
            // it was created with, so assign this before InitialUI runs.
            set { _extendProperty = value; }
        }

        /// <summary>
        /// 内建芯片属性
        /// </summary>
        Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict;

        /// <summary>
        /// 内建芯片属性
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        /// <summary>
        /// 一个组属性
        /// </summary>
        ScanBoardProperty _scanBdProp;

        /// <summary>
        /// 一个组属性
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set
            {
                _scanBdProp = value;
                // Forwarded so the bad-point helper works on the same group object. InitialUI
                // reads and rewrites this object, so it must be non-null by the time InitialUI
                // runs.
                _badPointEnToHW.ScanBdProp = _scanBdProp;
            }
        }

        /// <summary>
        /// 与LCT后台进程会话代理
        /// </summary>
        SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// 与LCT后台进程会话代理
        /// </summary>
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                // Kept in step with the bad-point helper, which is handed the same proxy on every
                // assignment.
                _badPointEnToHW.ServerProxy = _serverProxy;
            }
        }

        /// <summary>
        /// 当前显示的芯片
        /// </summary>
        private CurChipInfo _curDisplayChipInfo;

        /// <summary>
        /// 已选择的端口号
        /// </summary>
        private string _selectedPortName;

        /// <summary>
        /// 已选择的端口号
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                // Same forwarding as ScanBdProp and ServerProxy: the helper's port name follows
                // each assignment made here.
                _badPointEnToHW.SelectedPortName = _selectedPortName;
            }
        }

        /// <summary>
        /// 快捷按钮
        /// </summary>
        private Nova.Control.Button.PopButton _popButton;

        /// <summary>
        /// 语言包
        /// </summary>
        private Hashtable _hsTable;

        /// <summary>
        /// 更新后台GIB文件对象
        /// </summary>
        private GainInfo _sendGainInfo;

        /// <summary>
        /// 解决滑块的多播事件
        /// </summary>
        private bool _isClick;

        /// <summary>
        /// flase  禁止自动发送数据 
        /// </summary>
        private bool _isSendData = false;

        /// <summary>
        /// 文本框改变标志
        /// </summary>
        private bool _textValueIsChanged = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_MBI5354Extend()
        {
            // Builds only the designer controls. The value lists and data bindings come later from
            // InitialUI, which reads ScanBdProp and therefore needs it assigned first.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化UI
        /// </summary>
        private void InitialUI()
        {
            //去残影
            Binding bind = null;
            // Run InitialUI once per control. The lists are field BindingSources that are only
            // appended to, and adding a second binding for the same control property throws
            // ArgumentException. Every combo box below shows an item's Name and uses its Data as
            // the selected value.
            ComboBoxDataSet cbd = null;
            for (int i = 0; i < 16; i++)
            {
                // Both branches give j the same value as i. For i = 5 the item is named "5" and
                // carries byte 5, so the list runs "0" to "15".
                byte j;
                if (i == 0)
                {
                    j = 0;
                }
                else
                {
                    j = (byte)i;
                }

                // A separate item object is created for each channel's list, so no entry is shared
                // between lists.
                cbd = new ComboBoxDataSet(i.ToString(), j);
                _RUnderEliminateGhost.Add(cbd);


                cbd = new ComboBoxDataSet(i.ToString(), j);
                _GUnderEliminateGhost.Add(cbd);

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _BUnderEliminateGhost.Add(cbd);
            }

            // DisplayMember and ValueMember are set before DataSource, and the SelectedValue
            // binding is added last. This lets the bound DeGhostLevel be matched against an item's
            // Data.
            comboBox_RUnderEliminateGhost.DisplayMember = "Name";
            comboBox_RUnderEliminateGhost.ValueMember = "Data";
            comboBox_RUnderEliminateGhost.DataSource = _RUnderEliminateGhost;
            // With OnPropertyChanged, the chosen Data is written back to RedProperty.DeGhostLevel
            // as soon as the selection changes, not only on validation. Formatting is turned off
            // by the false argument.
            bind = new Binding("SelectedValue", _extendProperty.RedProperty,
                  "DeGhostLevel", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RUnderEliminateGhost.DataBindings.Add(bind);

            comboBox_BUnderEliminateGhost.DisplayMember = "Name";
            comboBox_BUnderEliminateGhost.ValueMember = "Data";
            comboBox_BUnderEliminateGhost.DataSource = _BUnderEliminateGhost;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty,
                  "DeGhostLevel", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BUnderEliminateGhost.DataBindings.Add(bind);

            comboBox_GUnderEliminateGhost.DisplayMember = "Name";
            comboBox_GUnderEliminateGhost.ValueMember = "Data";
            comboBox_GUnderEliminateGhost.DataSource = _GUnderEliminateGhost;
            // Green is wired after blue here; the order has no effect because each channel has its
            // own list and its own binding.
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty,
                  "DeGhostLevel", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GUnderEliminateGhost.DataBindings.Add(bind);


            //低灰Y轴消除开关
            bind = new Binding("Checked", _extendProperty.RedProperty,
                "LowAshdimLineConpensentionY", false, DataSourceUpdateMode.OnPropertyChanged);
            // Each Y-axis check box binds Checked to LowAshdimLineConpensentionY on its own
            // channel object; the red one is bound just above.
            checkBox_RLowAshYaxisEn.DataBindings.Add(bind);

            bind = new Binding("Checked", _extendProperty.GreenProperty,
               "LowAshdimLineConpensentionY", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_GLowAshYaxisEn.DataBindings.Add(bind);

            bind = new Binding("Checked", _extendProperty.BlueProperty,
             "LowAshdimLineConpensentionY", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_BLowAshYaxisEn.DataBindings.Add(bind);


            //低灰色偏一次改善
            for (int i = 0; i < 16; i++)
            {
                // Runs sixteen times, so each channel's first colour-cast list holds 0 to 15.
                byte j;
                if (i == 0)
                {
                    j = 0;
                }
                else
                {
                    j = (byte)i;
                }

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _RLowAshColorFirst.Add(cbd);

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _GLowAshColorFirst.Add(cbd);

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _BLowAshColorFirst.Add(cbd);
            }

            //低灰色偏二次改善
            for (int i = 0; i < 4; i++)
            {
                // Runs four times, so each channel's second colour-cast list holds 0 to 3.
                byte j;
                if (i == 0)
                {
                    j = 0;
                }
                else
                {
                    j = (byte)i;
                }

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _RLowAshColorSecond.Add(cbd);

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _BLowAshColorSecond.Add(cbd);
                cbd = new ComboBoxDataSet(i.ToString(), j);
                _GLowAshColorSecond.Add(cbd);
            }

            //区域一R场
            comboBox_RedLowAshColorFirst.DisplayMember = "Name";
            // Despite its name ending in First, this combo box takes the four-entry list from the
            // second loop and writes LowAshImprovementTwo. The green and blue boxes below follow
            // the same pairing.
            comboBox_RedLowAshColorFirst.ValueMember = "Data";
            comboBox_RedLowAshColorFirst.DataSource = _RLowAshColorSecond;
            // RedProperty.LowAshImprovementTwo receives the chosen Data byte, 0 to 3, as soon as
            // the selection changes.
            bind = new Binding("SelectedValue", _extendProperty.RedProperty,
                   "LowAshImprovementTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RedLowAshColorFirst.DataBindings.Add(bind);

            comboBox_GreenLowAshColorFirst.DisplayMember = "Name";
            comboBox_GreenLowAshColorFirst.ValueMember = "Data";
            comboBox_GreenLowAshColorFirst.DataSource = _GLowAshColorSecond;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty,
                   "LowAshImprovementTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GreenLowAshColorFirst.DataBindings.Add(bind);

            comboBox_BlueLowAshColorFirst.DisplayMember = "Name";
            comboBox_BlueLowAshColorFirst.ValueMember = "Data";
            comboBox_BlueLowAshColorFirst.DataSource = _BLowAshColorSecond;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty,
                   "LowAshImprovementTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BlueLowAshColorFirst.DataBindings.Add(bind);

            //区域二R场
            comboBox_RLowLowAshColorSecond.DisplayMember = "Name";
            // These combo boxes, named with Second, take the sixteen-entry lists and write
            // LowAshImprovementFirst with values 0 to 15.
            comboBox_RLowLowAshColorSecond.ValueMember = "Data";
            comboBox_RLowLowAshColorSecond.DataSource = _RLowAshColorFirst;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty,
                    "LowAshImprovementFirst", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RLowLowAshColorSecond.DataBindings.Add(bind);

            comboBox_GreenLowAshColorSecond.DisplayMember = "Name";
            comboBox_GreenLowAshColorSecond.ValueMember = "Data";
            comboBox_GreenLowAshColorSecond.DataSource = _GLowAshColorFirst;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty,
                   "LowAshImprovementFirst", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GreenLowAshColorSecond.DataBindings.Add(bind);

            comboBox_BlueLowAshColorSecond.DisplayMember = "Name";
            comboBox_BlueLowAshColorSecond.ValueMember = "Data";
            comboBox_BlueLowAshColorSecond.DataSource = _BLowAshColorFirst;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty,
                   "LowAshImprovementFirst", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BlueLowAshColorSecond.DataBindings.Add(bind);

            //低灰一次改善
            for (int i = 0; i < 16; i++)
            {
                // Sixteen values, 0 to 15, for FirstSweepEliminateFirst on each channel.
                byte j;
                if (i == 0)
                {
                    j = 0;
                }
                else
                {
                    j = (byte)i;
                }

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _RFirstSweepDimFirst.Add(cbd);

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _GFirstSweepDimFirst.Add(cbd);

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _BFirstSweepDimFirst.Add(cbd);
            }

            comboBox_redFirstSweepDimFirst.DisplayMember = "Name";
            comboBox_redFirstSweepDimFirst.ValueMember = "Data";
            comboBox_redFirstSweepDimFirst.DataSource = _RFirstSweepDimFirst;
            // Here names and properties line up: the ...FirstSweepDimFirst boxes write
            // FirstSweepEliminateFirst.
            bind = new Binding("SelectedValue", _extendProperty.RedProperty,
                   "FirstSweepEliminateFirst", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_redFirstSweepDimFirst.DataBindings.Add(bind);


            comboBox_greenFirstSweepDimFirst.DisplayMember = "Name";
            comboBox_greenFirstSweepDimFirst.ValueMember = "Data";
            comboBox_greenFirstSweepDimFirst.DataSource = _GFirstSweepDimFirst;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty,
                   "FirstSweepEliminateFirst", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_greenFirstSweepDimFirst.DataBindings.Add(bind);


            comboBox_blueFirstSweepDimFirst.DisplayMember = "Name";
            comboBox_blueFirstSweepDimFirst.ValueMember = "Data";
            comboBox_blueFirstSweepDimFirst.DataSource = _BFirstSweepDimFirst;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty,
                   "FirstSweepEliminateFirst", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_blueFirstSweepDimFirst.DataBindings.Add(bind);


            //低灰二次改善
            for (int i = 0; i < 8; i++)
            {
                // Eight values, 0 to 7, for FirstSweepEliminateTwo on each channel.
                byte j;
                if (i == 0)
                {
                    j = 0;
                }
                else
                {
                    j = (byte)i;
                }

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _RFirstSweepDimSecond.Add(cbd);

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _GFirstSweepDimSecond.Add(cbd);

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _BFirstSweepDimSecond.Add(cbd);
            }

            comboBox_redFirstSweepDimSecond.DisplayMember = "Name";
            comboBox_redFirstSweepDimSecond.ValueMember = "Data";
            comboBox_redFirstSweepDimSecond.DataSource = _RFirstSweepDimSecond;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty,
                   "FirstSweepEliminateTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_redFirstSweepDimSecond.DataBindings.Add(bind);

            comboBox_greenFirstSweepDimSecond.DisplayMember = "Name";
            comboBox_greenFirstSweepDimSecond.ValueMember = "Data";
            comboBox_greenFirstSweepDimSecond.DataSource = _GFirstSweepDimSecond;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty,
                  "FirstSweepEliminateTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_greenFirstSweepDimSecond.DataBindings.Add(bind);

            comboBox_blueFirstSweepDimSecond.DisplayMember = "Name";
            comboBox_blueFirstSweepDimSecond.ValueMember = "Data";
            comboBox_blueFirstSweepDimSecond.DataSource = _BFirstSweepDimSecond;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty,
                   "FirstSweepEliminateTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_blueFirstSweepDimSecond.DataBindings.Add(bind);

            //是否开启去残影加强模式
            bind = new Binding("Checked", _extendProperty.RedProperty,
           "EnhancedMode", false, DataSourceUpdateMode.OnPropertyChanged);
            // The enhanced de-ghost mode check boxes bind Checked to EnhancedMode on their own
            // channel object.
            checkBoxn_RUnderGhost.DataBindings.Add(bind);

            bind = new Binding("Checked", _extendProperty.GreenProperty,
             "EnhancedMode", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBoxn_GUnderGhost.DataBindings.Add(bind);

            bind = new Binding("Checked", _extendProperty.BlueProperty,
             "EnhancedMode", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBoxn_BUnderGhost.DataBindings.Add(bind);



            //开路检测功率
            for (int i = 0; i < 4; i++)
            {
                // Four values, 0 to 3, for OpenDetectPower on each channel.
                byte j;
                if (i == 0)
                {
                    j = 0;
                }
                else
                {
                    j = (byte)i;
                }

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _ROpenDetectPower.Add(cbd);

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _GOpenDetectPower.Add(cbd);

                cbd = new ComboBoxDataSet(i.ToString(), j);
                _BOpenDetectPower.Add(cbd);
            }

            comboBox_RopenDetectPower.DisplayMember = "Name";
            comboBox_RopenDetectPower.ValueMember = "Data";
            comboBox_RopenDetectPower.DataSource = _ROpenDetectPower;
            // Writes the red channel's OpenDetectPower as soon as the selection changes, like the
            // other per-channel combo boxes.
            bind = new Binding("SelectedValue", _extendProperty.RedProperty,
                   "OpenDetectPower", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RopenDetectPower.DataBindings.Add(bind);

            comboBox_BopenDetectPower.DisplayMember = "Name";
            comboBox_BopenDetectPower.ValueMember = "Data";
            comboBox_BopenDetectPower.DataSource = _BOpenDetectPower;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty,
                   "OpenDetectPower", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BopenDetectPower.DataBindings.Add(bind);

            comboBox_GopenDetectPower.DisplayMember = "Name";
            comboBox_GopenDetectPower.ValueMember = "Data";
            comboBox_GopenDetectPower.DataSource = _GOpenDetectPower;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty,
                   "OpenDetectPower", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GopenDetectPower.DataBindings.Add(bind);

            //低灰提高扩展功能
            //是否开启低灰提高
            bind = new Binding("Checked", _extendProperty,
                  "EnableLowImprovement", false, DataSourceUpdateMode.OnPropertyChanged);
            // Bound to EnableLowImprovement on the whole ExtendProperty, not on a channel. The
            // same check box is assigned from ScanBdProp further down.
            checkBox_IsOpenLowAshCompensation.DataBindings.Add(bind);

            //是否节能
            bind = new Binding("Checked", _extendProperty,
                   "EnableEnergyConserve", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_SavingPower.DataBindings.Add(bind);

            //整体电流增益调整
            bind = new Binding("Value", _extendProperty,
                   "GlobalCurrentGainConst", false, DataSourceUpdateMode.OnPropertyChanged);
            // Both numeric boxes bind Value to whole-object fields rather than per-channel ones,
            // so each setting covers all three colours.
            numericUpDown_GlobalCurrentGainConst.DataBindings.Add(bind);


            bind = new Binding("Value", _extendProperty,
                   "GlobalCurrentGainAdjust", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GlobalCurrentGainAdjust.DataBindings.Add(bind);

            //是否开启低灰亮度均匀性平滑功能
            bind = new Binding("Checked", _extendProperty,
                    "EnableLowAshUniformity", false, DataSourceUpdateMode.OnPropertyChanged);
            // Low-grey uniformity smoothing is also a single whole-object flag.
            checkBox_EnableLowAshUnisfty.DataBindings.Add(bind);

            //是否开启低灰补偿

            checkBox_IsOpenLowAshCompensation.Checked = ScanBdProp.IsOpenLowAshCompensation;
            // The check box was just set from ScanBdProp.IsOpenLowAshCompensation, so that value
            // is what it shows after this step. Here the two compensation boxes are enabled only
            // when that flag is true.
            EnableControl(ScanBdProp.IsOpenLowAshCompensation);
            // A stored 0 is rewritten to 1 on the ScanBdProp object itself before loading, so the
            // shared object changes even if nothing is saved later. For example,
            // LowAshCompensationOne = 0 becomes 1 and the box shows 1.
            if (ScanBdProp.LowAshCompensationOne == 0)
            {
                ScanBdProp.LowAshCompensationOne = 1;
            }
            if (ScanBdProp.LowAshCompensationTwo == 0)
            {
                ScanBdProp.LowAshCompensationTwo = 1;
            }
            // NumericUpDown.Value throws ArgumentOutOfRangeException for values outside the box's
            // Minimum and Maximum, so the stored bytes must fall within the range set on these
            // boxes.
            numericUpDown_LowAshCompensationOne.Value = ScanBdProp.LowAshCompensationOne;
            numericUpDown_LowAshCompensationTwo.Value = ScanBdProp.LowAshCompensationTwo;

            //故障点消除
            bind = new Binding("Checked", _extendProperty,
                     "FailureLEDElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            // Failure-LED elimination is a whole-object flag bound to checkBox_SetConfig.
            checkBox_SetConfig.DataBindings.Add(bind);

            //填充数据
            InitialGain();

            // Runs after the bindings and InitialGain, and only caches the shared language table.
            UpdateLanguage();
        }

        /// <summary>
        /// Reverse of the loading in InitialUI: copies the check box and the two numeric boxes back
        /// into ScanBdProp. The explicit decimal-to-byte casts drop any fraction toward zero (3.7
        /// becomes 3) and throw OverflowException outside 0 to 255, so the boxes' ranges must stay
        /// within a byte.
        /// </summary>
        public void GetLowAshExtendValue()
        {
            ScanBdProp.IsOpenLowAshCompensation = checkBox_IsOpenLowAshCompensation.Checked;
            ScanBdProp.LowAshCompensationOne = (byte)numericUpDown_LowAshCompensationOne.Value;
            ScanBdProp.LowAshCompensationTwo = (byte)numericUpDown_LowAshCompensationTwo.Value;
        }

        /// <summary>
        /// LCT联动
        /// </summary>
        /// <param name="enable"></param>
        private void EnableControl(bool enable)
        {
            // Only the two compensation numeric boxes follow the flag; the check box itself is not
            // touched here.
            numericUpDown_LowAshCompensationTwo.Enabled = enable;
            numericUpDown_LowAshCompensationOne.Enabled = enable;
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        private void UpdateLanguage()
        {
            // Only stores a reference to the static HsLangTable. No control text changes in this
            // method, and later reads of _hsTable see any changes made to that same table.
            Hashtable hsTable = Form_LEDScreenConfig.HsLangTable;
            _hsTable = hsTable;
        }

        /// <summary>
        /// The fields below hold this control's child controls. InitialUI works only with the combo
        /// boxes, check boxes and numeric boxes among them.
        /// </summary>
        private IContainer components;
        private CheckBox checkBox_Gain;
        private CheckBox checkBox_GainSynchronous;
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
        private Label label_BGainUnit;
        private GroupBox groupBox_Gain;
        private Label label_GGainUnit;
        private Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private Label label_BGain;
        private Label label_GGain;
        private Label label_RGain;
        private HScrollBar hScrollBar_BGain;
        private HScrollBar hScrollBar_GGain;
        private HScrollBar hScrollBar_RGain;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private Nova.Control.Button.PopButton popButton_AType;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private Nova.Control.Button.PopButton popButton_BType;
        private Nova.Control.Button.PopButton popButton_DType;
        private Nova.Control.Button.PopButton popButton_CType;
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
        /// <summary>
        /// Bound in InitialUI to GlobalCurrentGainAdjust; the box declared next is bound to
        /// GlobalCurrentGainConst.
        /// </summary>
        private NumericUpDown numericUpDown_GlobalCurrentGainAdjust;
        private NumericUpDown numericUpDown_GlobalCurrentGainConst;
        private Label label_GlobalCurrentGainConst;
        private Nova.Control.CrystalButton crystalButton_expert;
        private GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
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
        /// <summary>
        /// Bound to EnableLowImprovement, loaded from ScanBdProp.IsOpenLowAshCompensation in
        /// InitialUI, and read back into it by GetLowAshExtendValue.
        /// </summary>
        private CheckBox checkBox_IsOpenLowAshCompensation;
        private Label label10;
        /// <summary>
        /// Loaded from ScanBdProp.LowAshCompensationTwo, enabled or disabled by EnableControl, and
        /// read back as a byte by GetLowAshExtendValue.
        /// </summary>
        private NumericUpDown numericUpDown_LowAshCompensationTwo;
        private Label label_LowAshCompensationTwo;
        /// <summary>
        /// Same handling as the box above, for ScanBdProp.LowAshCompensationOne.
        /// </summary>
        private NumericUpDown numericUpDown_LowAshCompensationOne;
        private Label label_LowAshCompensationOne;
        private Label label11;
        /// <summary>
        /// Each of these combo boxes gets its own list and a SelectedValue binding to one channel's
        /// property in InitialUI.
        /// </summary>
        private ComboBox comboBox_BUnderEliminateGhost;
        private ComboBox comboBox_GUnderEliminateGhost;
        private ComboBox comboBox_blueFirstSweepDimFirst;
        private ComboBox comboBox_RUnderEliminateGhost;
        private ComboBox comboBox_greenFirstSweepDimFirst;
        private ComboBox comboBox_BlueLowAshColorFirst;
        private ComboBox comboBox_redFirstSweepDimFirst;
        private ComboBox comboBox_GreenLowAshColorFirst;
        /// <summary>
        /// Despite First in its name, this box lists 0 to 3 and writes
        /// RedProperty.LowAshImprovementTwo.
        /// </summary>
        private ComboBox comboBox_RedLowAshColorFirst;
        private ComboBox comboBox_BlueLowAshColorSecond;
        private ComboBox comboBox_blueFirstSweepDimSecond;
        private ComboBox comboBox_GreenLowAshColorSecond;
        private ComboBox comboBox_RLowLowAshColorSecond;
        private ComboBox comboBox_greenFirstSweepDimSecond;
        private ComboBox comboBox_redFirstSweepDimSecond;
        private Label label_UnderEliminateGhosting;
        private Nova.Control.CrystalButton crystalButton_SetTime;
        private Label label_LowAshColorCastCompensation1;
        private CheckBox checkBoxn_BUnderGhost;
        private Label label_LowAshColorCastCompensation2;
        private CheckBox checkBoxn_GUnderGhost;
        private Label label_LowAshYaxisElimination;
        private Label label_FirstSweepDimEliminationFir;
        private CheckBox checkBoxn_RUnderGhost;
        private Label label_FirstSweepDimEliminationSec;
        /// <summary>
        /// Y-axis check boxes, one per colour, each bound to LowAshdimLineConpensentionY on its
        /// channel.
        /// </summary>
        private CheckBox checkBox_RLowAshYaxisEn;
        private Label label_UnderEliminateGhostingEnhancedMode;
        private CheckBox checkBox_GLowAshYaxisEn;
        private CheckBox checkBox_BLowAshYaxisEn;
        /// <summary>
        /// Open-detect power selectors, each offering only the values 0 to 3.
        /// </summary>
        private ComboBox comboBox_BopenDetectPower;
        private ComboBox comboBox_GopenDetectPower;
        private ComboBox comboBox_RopenDetectPower;
        private Label label_openDetectPower;
    }
}
