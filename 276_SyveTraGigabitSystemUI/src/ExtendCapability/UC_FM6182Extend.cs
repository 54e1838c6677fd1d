/*
 * Binds red, green and blue drop-downs and number spinners to the three per-colour sub-objects of
 * an extended chip property, and shows per-colour gain sliders as percentages of 63. In advanced
 * mode it also shows two groups of raw register bytes as hex text. On Load it fetches the language
 * table, builds the option lists and bindings, draws the gains and applies the stored mode. The
 * mode button flips that mode. Entering advanced mode fills the hex boxes from a chip register
 * configuration built from the scan board property. Leaving it parses the boxes back through such
 * a configuration into the extended property and the board gains, and GetDataFromUI lets a caller
 * pack the boxes into 16-bit register values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections;

using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_FM6182Extend : UserControl
    {
        #region 成员

        /// <summary>
        /// Every combo box and spinner is bound to this object in InitialUI. Those bindings capture
        /// RedProperty, GreenProperty and BlueProperty as they are at load time, so a replacement
        /// passed through ExtendProperty should be assigned before the control loads.
        /// GetFormToBytes refreshes it in place with CopyTo instead of replacing it.
        /// </summary>
        ChipFM6182RGBVExtendPropey _extendProperty = new ChipFM6182RGBVExtendPropey();
        
        //扩展功能数据绑定下拉列表.////////////////////////////////////////////////////////
        BindingSource _currentLowCompsentionRed = new BindingSource();
        /// <summary>
        /// Each combo box gets its own BindingSource even though the three colours list the same
        /// items. Combo boxes that share one BindingSource share its current position, so picking a
        /// value for one colour would move the others.
        /// </summary>
        BindingSource _currentLowCompsentionGreen = new BindingSource();
        BindingSource _currentLowCompsentionBlue = new BindingSource();

        BindingSource _lowCompsentionRed = new BindingSource();
        BindingSource _lowCompsentionGreen = new BindingSource();
        BindingSource _lowCompsentionBlue = new BindingSource();


        BindingSource _firstCompsentionOneRed = new BindingSource();
        BindingSource _firstCompsentionOneGreen = new BindingSource();
        BindingSource _firstCompsentionOneBlue = new BindingSource();


        BindingSource _errorDetectionRed = new BindingSource();
        BindingSource _errorDetectionGreen = new BindingSource();
        BindingSource _errorDetectionBlue = new BindingSource();


        BindingSource _ghostEliminationRed = new BindingSource();
        BindingSource _ghostEliminationGreen = new BindingSource();
        BindingSource _ghostEliminationBlue = new BindingSource();


        BindingSource _detectionEableRed = new BindingSource();
        BindingSource _detectionEableGreen = new BindingSource();
        BindingSource _detectionEableBlue = new BindingSource();


        BindingSource _firstCompsentionTwoRed = new BindingSource();
        BindingSource _firstCompsentionTwoGreen = new BindingSource();
        BindingSource _firstCompsentionTwoBlue = new BindingSource();


        BindingSource _currentPointRed = new BindingSource();
        BindingSource _currentPointGreen = new BindingSource();
        BindingSource _currentPointBlue = new BindingSource();


        BindingSource _openUpTimeRed = new BindingSource();
        BindingSource _openUpTimeGreen = new BindingSource();
        BindingSource _openUpTimeBlue = new BindingSource();


        BindingSource _PDMOpenTimeRed = new BindingSource();
        BindingSource _PDMOpenTimeGreen = new BindingSource();
        BindingSource _PDMOpenTimeBlue = new BindingSource();


        BindingSource _ParityTimeSetRed = new BindingSource();
        BindingSource _ParityTimeSetGreen = new BindingSource();
        BindingSource _ParityTimeSetBlue = new BindingSource();

        ILCTServerBaseProxy _serverProxy;
        string _selectedPortName;
        /// <summary>
        /// The gain sliders read and write this board property, and GetConfigData and
        /// GetFormToBytes clone it to build a chip register configuration. It is dereferenced
        /// during Load, so the owner must set it first.
        /// </summary>
        ScanBoardProperty _scanBdProp;
        /// <summary>
        /// True when the mode change came from the mode button rather than from Load. GetConfigData
        /// uses it to build registers for the mode before the toggle, and EnabledControl parses the
        /// hex boxes back only when leaving advanced mode after a click, then clears it.
        /// </summary>
        bool _isClick = false;
        //扩展功能数据绑定下拉列表.////////////////////////////////////////////////////////

        System.Collections.Hashtable _hsTable = null;
        #endregion//成员

        #region 属性

        /// <summary>
        /// 获取或设置
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        /// <summary>
        /// 获取或设置
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        /// <summary>
        /// 获取或设置
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        /// <summary>
        /// 获取或设置
        /// </summary>
        public ChipFM6182RGBVExtendPropey ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }
        #endregion//属性

        #region 构造函数

        public UC_FM6182Extend()
        {
            // Only builds the InitializeComponent controls; option lists, bindings and the mode
            // are set up in the Load handler.
            InitializeComponent();
        }
        #endregion//构造函数

        #region 方法

        /// <summary>
        /// Fills the option lists for the combo boxes and binds every combo box and spinner to the
        /// matching property of the red, green or blue sub-object. Each list item pairs display
        /// text with its loop position, and that position is what the binding stores, so the item
        /// order below defines the values written to the chip property. It adds to the lists
        /// without clearing them, so it is meant to run once, from Load.
        /// </summary>
        void InitialUI()
        {
            Binding binding = null;
            ComboBoxDataSet data = null;

            #region 初始化BindingSource

            string itemstr = "";
            //电流档位
            for (int i = 0; i < 4; i++)
            {
                // The stored value is the position, not the current: picking 16mA stores 2 and 3mA
                // stores 1, so reordering these cases changes what gets written.
                switch (i)
                {
                    case 0: itemstr = "32mA"; break;
                    case 1: itemstr = "3mA"; break;
                    case 2: itemstr = "16mA"; break;
                    case 3: itemstr = "8mA"; break;
                    default: itemstr = "32mA"; break;
                }
                
                // A separate item object is created for each colour's list, so the three lists
                // hold equal content but share no instances.
                data = new ComboBoxDataSet(itemstr, i);
                _currentLowCompsentionRed.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _currentLowCompsentionGreen.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _currentLowCompsentionBlue.Add(data);


            }

            //错误侦测
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    case 0:
                        // GetLanguageString returns false when the key has no entry it can use in
                        // _hsTable, and the literal inside the if is then used. Every localized
                        // label in this class follows the same pattern.
                        if (!CustomTransform.GetLanguageString("OpenSense", _hsTable, out itemstr))
                           {
                            itemstr = "开路侦测";
                        }
                        break;
                    case 1:
                        if (!CustomTransform.GetLanguageString("ShortSense", _hsTable, out itemstr))
                        {
                            itemstr = "短路侦测";
                        }
                        break;
                    default: 
                        if (!CustomTransform.GetLanguageString("OpenSense", _hsTable, out itemstr))
                           {
                            itemstr = "开路侦测";
                        }
                        break;
                }
                
                data = new ComboBoxDataSet(itemstr, i);
                _errorDetectionRed.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _errorDetectionGreen.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _errorDetectionBlue.Add(data);
            }


            //鬼影消除设置
            for (int i = 0; i < 4; i++)
            {
                switch (i)
                {
                    // Index 0 is the off entry and 1 to 3 are the numbered settings, so the bound
                    // GhostElimination value is 0 when switched off.
                    case 0:
                        if (!CustomTransform.GetLanguageString("LANG_CLOSE", _hsTable, out itemstr))
                           {
                            itemstr = "鬼影消除关闭";
                        }
                        break;
                    case 1:
                        if (!CustomTransform.GetLanguageString("EliminateGhostOne", _hsTable, out itemstr))
                           {
                            itemstr = "鬼影消除1";
                        }
                        break;
                    case 2:
                        if (!CustomTransform.GetLanguageString("EliminateGhostTwo", _hsTable, out itemstr))
                           {
                            itemstr = "鬼影消除2";
                        }
                        break;
                    case 3:
                        if (!CustomTransform.GetLanguageString("EliminateGhostThree", _hsTable, out itemstr))
                           {
                            itemstr = "鬼影消除3";
                        }
                        break;
                    default:
                        if (!CustomTransform.GetLanguageString("LANG_CLOSE", _hsTable, out itemstr))
                           {
                            itemstr = "鬼影消除关闭";
                        }
                        break;
                }
                data = new ComboBoxDataSet(itemstr, i);
                _ghostEliminationRed.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _ghostEliminationGreen.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _ghostEliminationBlue.Add(data);
            }


            //LED侦测使能
            for (int i = 0; i < 2; i++)
            {
                switch (i)
                {
                    // Index 0 is the enable text and 1 the disable text, so the bound
                    // DetectionEable value is 0 when enabled and 1 when not.
                    case 0:
                        if (!CustomTransform.GetLanguageString("Enable2117", _hsTable, out itemstr))
                           {
                            itemstr = "Enable";
                        }
                        break;
                    case 1:
                        if (!CustomTransform.GetLanguageString("NotEnable2117", _hsTable, out itemstr))
                           {
                            itemstr = "Not Enable";
                        }
                        break;
                    default: 
                        if (!CustomTransform.GetLanguageString("Enable2117", _hsTable, out itemstr))
                           {
                            itemstr = "Enable";
                        }
                        break;
                }
                data = new ComboBoxDataSet(itemstr, i);
                _detectionEableRed.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _detectionEableGreen.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _detectionEableBlue.Add(data);
            }


            //拐点恒流调节
            for (int i = 0; i < 4; i++)
            {
                switch (i)
                {
                    // The four low-knee entries map one to one onto the stored values 0 to 3.
                    case 0: 
                        if (!CustomTransform.GetLanguageString("CCLI0", _hsTable, out itemstr))
                           {
                            itemstr = "恒流低拐点0";
                        }
                        break;
                    case 1:
                        if (!CustomTransform.GetLanguageString("CCLI1", _hsTable, out itemstr))
                           {
                            itemstr = "恒流低拐点1";
                        }
                        break;
                    case 2:
                        if (!CustomTransform.GetLanguageString("CCLI2", _hsTable, out itemstr))
                           {
                            itemstr = "恒流低拐点2";
                        }
                        break;
                    case 3:
                        if (!CustomTransform.GetLanguageString("CCLI3", _hsTable, out itemstr))
                           {
                            itemstr = "恒流低拐点3";
                        }
                        break;
                    default:
                        if (!CustomTransform.GetLanguageString("CCLI0", _hsTable, out itemstr))
                           {
                            itemstr = "恒流低拐点0";
                        }
                        break;
                }
                data = new ComboBoxDataSet(itemstr, i);
                _currentPointRed.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _currentPointGreen.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _currentPointBlue.Add(data);
            }


            //打开上升沿时间
            for (int i = 0; i < 4; i++)
            {
                switch (i)
                {
                    // Same position-as-value scheme: 10ns stores 0 and 45ns stores 3.
                    case 0: itemstr = "10ns"; break;
                    case 1: itemstr = "15ns"; break;
                    case 2: itemstr = "30ns"; break;
                    case 3: itemstr = "45ns"; break;
                    default: itemstr = "10ns"; break;
                }
                
                data = new ComboBoxDataSet(itemstr, i);
                _openUpTimeRed.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _openUpTimeGreen.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _openUpTimeBlue.Add(data);
            }


            //PDM打开延时设定
            for (int i = 0; i < 4; i++)
            {
                // The delay prefix is looked up first on every pass. Case 0 then replaces it with
                // the no-delay text, while cases 1 to 3 append a duration to it; with no
                // translation, for example, index 2 becomes Delay56S.
                if (!CustomTransform.GetLanguageString("Delay2038S", _hsTable, out itemstr))
                   {
                    itemstr = "Delay";
                }
                switch (i)
                {
                    case 0: 
                        if (!CustomTransform.GetLanguageString("NotDelay2038S", _hsTable, out itemstr))
                           {
                            itemstr = "Not Delay";
                        }
                        break;
                    case 1: itemstr += "28S"; break;
                    case 2: itemstr += "56S"; break;
                    case 3: itemstr += "112S"; break;
                    default:
                        if (!CustomTransform.GetLanguageString("NotDelay2038S", _hsTable, out itemstr))
                           {
                            itemstr = "不延时";
                        }
                        break;
                }
                
                data = new ComboBoxDataSet(itemstr, i);
                _PDMOpenTimeRed.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _PDMOpenTimeGreen.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _PDMOpenTimeBlue.Add(data);
            }


            //奇偶延时设定
            for (int i = 0; i < 4; i++)
            {
                // Built the same way as the list above with shorter durations; without a
                // translation index 3 reads Delay4.5S and stores 3.
                if (!CustomTransform.GetLanguageString("Delay2038S", _hsTable, out itemstr))
                   {
                    itemstr = "Delay";
                }
                switch (i)
                {
                    case 0: 
                        if (!CustomTransform.GetLanguageString("NotDelay2038S", _hsTable, out itemstr))
                           {
                            itemstr = "Not Delay";
                        }
                        break;
                    case 1: itemstr += "1.5S"; break;
                    case 2: itemstr += "3.0S"; break;
                    case 3: itemstr += "4.5S"; break;
                    default:
                        if (!CustomTransform.GetLanguageString("NotDelay2038S", _hsTable, out itemstr))
                           {
                            itemstr = "Not Delay";
                        }
                        break;
                }
                
                data = new ComboBoxDataSet(itemstr, i);
                _ParityTimeSetRed.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _ParityTimeSetGreen.Add(data);
                data = new ComboBoxDataSet(itemstr, i);
                _ParityTimeSetBlue.Add(data);
            }
            #endregion//初始化BindingSource



            #region 绑定

            //电流档位
            comboBox_CurrentLowCompsentionRed.DisplayMember = "Name";
            // DisplayMember and ValueMember name the text and value properties of ComboBoxDataSet.
            // SelectedValue is bound with OnPropertyChanged, so the chosen position is written
            // into the colour sub-object as soon as the selection changes rather than when the
            // control is validated.
            comboBox_CurrentLowCompsentionRed.ValueMember = "Data";
            comboBox_CurrentLowCompsentionRed.DataSource = _currentLowCompsentionRed;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "CurrentLowCompsention", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_CurrentLowCompsentionRed.DataBindings.Add(binding);

            comboBox_CurrentLowCompsentionGreen.DisplayMember = "Name";
            comboBox_CurrentLowCompsentionGreen.ValueMember = "Data";
            comboBox_CurrentLowCompsentionGreen.DataSource = _currentLowCompsentionGreen;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "CurrentLowCompsention", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_CurrentLowCompsentionGreen.DataBindings.Add(binding);

            comboBox_CurrentLowCompsentionBlue.DisplayMember = "Name";
            comboBox_CurrentLowCompsentionBlue.ValueMember = "Data";
            comboBox_CurrentLowCompsentionBlue.DataSource = _currentLowCompsentionBlue;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "CurrentLowCompsention", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_CurrentLowCompsentionBlue.DataBindings.Add(binding);


            
            //低灰补偿
            binding = new Binding("Value", _extendProperty.RedProperty, "LowCompsention", false, DataSourceUpdateMode.OnPropertyChanged);
            // Spinners bind Value directly. InitializeComponent limits these low-gray spinners to
            // 0 to 7 and starts them at 1 until the binding supplies the property value.
            numericUpDown_LowCompsentionRed.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty.GreenProperty, "LowCompsention", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_LowCompsentionGreen.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty.BlueProperty, "LowCompsention", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_LowCompsentionBlue.DataBindings.Add(binding);


            //第一扫偏暗补偿1
            binding = new Binding("Value", _extendProperty.RedProperty, "FirstCompsentionOne", false, DataSourceUpdateMode.OnPropertyChanged);
            // These first dark-compensation spinners also range from 0 to 7.
            numericUpDown_FirstCompsentionOneRed.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty.GreenProperty, "FirstCompsentionOne", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_FirstCompsentionOneGreen.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty.BlueProperty, "FirstCompsentionOne", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_FirstCompsentionOneBlue.DataBindings.Add(binding);


            //LED错误侦测
            comboBox_ErrorDetectionRed.DisplayMember = "Name";
            comboBox_ErrorDetectionRed.ValueMember = "Data";
            comboBox_ErrorDetectionRed.DataSource = _errorDetectionRed;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "ErrorDetection", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_ErrorDetectionRed.DataBindings.Add(binding);

            comboBox_ErrorDetectionGreen.DisplayMember = "Name";
            comboBox_ErrorDetectionGreen.ValueMember = "Data";
            comboBox_ErrorDetectionGreen.DataSource = _errorDetectionGreen;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "ErrorDetection", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_ErrorDetectionGreen.DataBindings.Add(binding);

            comboBox_ErrorDetectionBlue.DisplayMember = "Name";
            comboBox_ErrorDetectionBlue.ValueMember = "Data";
            comboBox_ErrorDetectionBlue.DataSource = _errorDetectionBlue;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "ErrorDetection", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_ErrorDetectionBlue.DataBindings.Add(binding);


            //鬼影消除设定
            comboBox_GhostEliminationRed.DisplayMember = "Name";
            comboBox_GhostEliminationRed.ValueMember = "Data";
            comboBox_GhostEliminationRed.DataSource = _ghostEliminationRed;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "GhostElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GhostEliminationRed.DataBindings.Add(binding);

            comboBox_GhostEliminationGreen.DisplayMember = "Name";
            comboBox_GhostEliminationGreen.ValueMember = "Data";
            comboBox_GhostEliminationGreen.DataSource = _ghostEliminationGreen;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "GhostElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GhostEliminationGreen.DataBindings.Add(binding);

            comboBox_GhostEliminationBlue.DisplayMember = "Name";
            comboBox_GhostEliminationBlue.ValueMember = "Data";
            comboBox_GhostEliminationBlue.DataSource = _ghostEliminationBlue;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "GhostElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GhostEliminationBlue.DataBindings.Add(binding);




            //LED侦测使能
            comboBox_DetectionEableRed.DisplayMember = "Name";
            comboBox_DetectionEableRed.ValueMember = "Data";
            comboBox_DetectionEableRed.DataSource = _detectionEableRed;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "DetectionEable", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_DetectionEableRed.DataBindings.Add(binding);

            comboBox_DetectionEableGreen.DisplayMember = "Name";
            comboBox_DetectionEableGreen.ValueMember = "Data";
            comboBox_DetectionEableGreen.DataSource = _detectionEableGreen;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "DetectionEable", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_DetectionEableGreen.DataBindings.Add(binding);

            comboBox_DetectionEableBlue.DisplayMember = "Name";
            comboBox_DetectionEableBlue.ValueMember = "Data";
            comboBox_DetectionEableBlue.DataSource = _detectionEableBlue;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "DetectionEable", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_DetectionEableBlue.DataBindings.Add(binding);


            //第一扫偏暗补偿2
            binding = new Binding("Value", _extendProperty.RedProperty, "FirstCompsentionTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            // InitializeComponent allows 0 to 15 for this second compensation row, twice the range
            // of the other spinner rows.
            numericUpDown_FirstCompsentionTwoRed.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty.GreenProperty, "FirstCompsentionTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_FirstCompsentionTwoGreen.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty.BlueProperty, "FirstCompsentionTwo", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_FirstCompsentionTwoBlue.DataBindings.Add(binding);


            //恒流拐点调节
            comboBox_CurrentPointRed.DisplayMember = "Name";
            comboBox_CurrentPointRed.ValueMember = "Data";
            comboBox_CurrentPointRed.DataSource = _currentPointRed;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "CurrentPoint", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_CurrentPointRed.DataBindings.Add(binding);

            comboBox_CurrentPointGreen.DisplayMember = "Name";
            comboBox_CurrentPointGreen.ValueMember = "Data";
            comboBox_CurrentPointGreen.DataSource = _currentPointGreen;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "CurrentPoint", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_CurrentPointGreen.DataBindings.Add(binding);

            comboBox_CurrentPointBlue.DisplayMember = "Name";
            comboBox_CurrentPointBlue.ValueMember = "Data";
            comboBox_CurrentPointBlue.DataSource = _currentPointBlue;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "CurrentPoint", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_CurrentPointBlue.DataBindings.Add(binding);


            //打开上升沿时间
            comboBox_OpenUpTimeRed.DisplayMember = "Name";
            comboBox_OpenUpTimeRed.ValueMember = "Data";
            comboBox_OpenUpTimeRed.DataSource = _openUpTimeRed;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "OpenUpTime", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_OpenUpTimeRed.DataBindings.Add(binding);

            comboBox_OpenUpTimeGreen.DisplayMember = "Name";
            comboBox_OpenUpTimeGreen.ValueMember = "Data";
            comboBox_OpenUpTimeGreen.DataSource = _openUpTimeGreen;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "OpenUpTime", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_OpenUpTimeGreen.DataBindings.Add(binding);

            comboBox_OpenUpTimeBlue.DisplayMember = "Name";
            comboBox_OpenUpTimeBlue.ValueMember = "Data";
            comboBox_OpenUpTimeBlue.DataSource = _openUpTimeBlue;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "OpenUpTime", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_OpenUpTimeBlue.DataBindings.Add(binding);


            //PDM打开延时设定
            comboBox_PDMOpenTimeRed.DisplayMember = "Name";
            comboBox_PDMOpenTimeRed.ValueMember = "Data";
            comboBox_PDMOpenTimeRed.DataSource = _PDMOpenTimeRed;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "PDMOpenTime", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_PDMOpenTimeRed.DataBindings.Add(binding);


            comboBox_PDMOpenTimeGreen.DisplayMember = "Name";
            comboBox_PDMOpenTimeGreen.ValueMember = "Data";
            comboBox_PDMOpenTimeGreen.DataSource = _PDMOpenTimeGreen;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "PDMOpenTime", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_PDMOpenTimeGreen.DataBindings.Add(binding);


            comboBox_PDMOpenTimeBlue.DisplayMember = "Name";
            comboBox_PDMOpenTimeBlue.ValueMember = "Data";
            comboBox_PDMOpenTimeBlue.DataSource = _PDMOpenTimeBlue;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "PDMOpenTime", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_PDMOpenTimeBlue.DataBindings.Add(binding);


            //奇偶延时设定
            comboBox_ParityTimeSetRed.DisplayMember = "Name";
            comboBox_ParityTimeSetRed.ValueMember = "Data";
            comboBox_ParityTimeSetRed.DataSource = _ParityTimeSetRed;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "ParityTimeSet", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_ParityTimeSetRed.DataBindings.Add(binding);


            comboBox_ParityTimeSetGreen.DisplayMember = "Name";
            comboBox_ParityTimeSetGreen.ValueMember = "Data";
            comboBox_ParityTimeSetGreen.DataSource = _ParityTimeSetGreen;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "ParityTimeSet", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_ParityTimeSetGreen.DataBindings.Add(binding);


            comboBox_ParityTimeSetBlue.DisplayMember = "Name";
            comboBox_ParityTimeSetBlue.ValueMember = "Data";
            comboBox_ParityTimeSetBlue.DataSource = _ParityTimeSetBlue;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "ParityTimeSet", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_ParityTimeSetBlue.DataBindings.Add(binding);
            #endregion//绑定

        }

        #region 控件禁用
        /// <summary>
        /// Switches between normal and advanced mode. Entering advanced mode shows the register
        /// panel and fills it through GetConfigData. Leaving it hides the panel and, only if a
        /// click caused the change, parses the hex boxes back into the settings with
        /// GetFormToBytes. It ends by storing enable as the mode flag.
        /// </summary>
        void EnabledControl(bool enable)
        {
            string _content = string.Empty;
            if (enable)
            {
                // The button always shows the label of the mode it will switch to, so advanced
                // mode shows the normal-mode text.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out _content))
                   {
                    _content = "普通模式";
                }
                crystalButton_expert.Text = _content;

                panel_expert.Visible = true;
                // The panel is shown before it is filled. On a click path _isClick is still set
                // here, because it is cleared only when leaving advanced mode.
                GetConfigData();                
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out _content))
                      {
                    _content = "高级模式";
                }

                panel_expert.Visible = false;
                crystalButton_expert.Text = _content;
                
                // When Load starts in normal mode nothing has been typed into the boxes, so
                // parsing them back is limited to a click.
                if (_isClick)
                {
                    GetFormToBytes();
                    _isClick = false;
                }
            }
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 获取扩展属性
        /// </summary>
        void GetConfigData()
        {
            // Pushes the current settings into the scan board's chip property, then works on a
            // clone so the flag change below leaves ScanBdProp untouched. On a click
            // _extendProperty already holds the new mode, so the clone's flag is inverted before
            // the register configuration is built from it.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipFM6182RGBVExtendPropey);

            ScanBoardProperty scan = (ScanBoardProperty)ScanBdProp.Clone();
            if (_isClick)//高级模式和普通模式的转换
            {
                (scan.ChipPropey as ChipFM6182RGBVExtendPropey).IsAdvancedMode = !(scan.ChipPropey as ChipFM6182RGBVExtendPropey).IsAdvancedMode;
            }
            // The factory picks the register configuration from the cloned board. Gains come from
            // the live ScanBdProp and are cast to bytes, which holds the 0 to 63 slider range
            // without loss, and VRed takes the board's own VRedGain.
            ChipRegistorConfigBase chipRegConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(scan);
            chipRegConfig.RedGain = (byte)ScanBdProp.RedGain;
            chipRegConfig.GreenGain = (byte)ScanBdProp.GreenGain;
            chipRegConfig.BlueGain = (byte)ScanBdProp.BlueGain;
            chipRegConfig.VRedGain = (byte)ScanBdProp.VRedGain;

            Byte[] FirstConfigMask = null;
            Byte[] secondConfigMask = null;

            // buffer holds the encoded register bytes; both masks come back through out
            // parameters.
            byte[] buffer = chipRegConfig.ToBytes();
            chipRegConfig.GetMask(out FirstConfigMask);
            chipRegConfig.GetMaskSecondReg(out secondConfigMask);
            // From index 3 on, the first mask is OR-ed with the encoded bytes so the boxes show
            // both, while indices 0 to 2 keep the mask alone; mask 0x80 with byte 0x05, for
            // example, shows 85. FirstConfigMask must be at least as long as buffer or the
            // indexing throws. The second mask is passed on as returned.
            for (int i = 0; i < buffer.Length; i++)
            {
                if (i > 2)
                {
                    FirstConfigMask[i] = (byte)(FirstConfigMask[i] | buffer[i]);
                }
            }
            Initialize(FirstConfigMask, secondConfigMask);
        }

        /// <summary>
        /// Fills the twelve hex boxes. In normal mode each 16-bit register value is split into a
        /// high byte (shift right by 8) and a low byte (cast to byte) in upper-case hex, so 0x1A2B
        /// gives 1A and 2B. In advanced mode the boxes show bytes 3 to 8 of the arrays in
        /// lower-case hex: red 3/4, green 5/6, blue 7/8, with the low byte at the odd index. The
        /// arrays are read only in advanced mode, and then they must hold at least nine bytes.
        /// </summary>
        void Initialize(byte[] firstRegData, byte[] secondRegData)
        {
            //初始化
            if (!_extendProperty.IsAdvancedMode)
            {
                textBox_redHighRegFirst.Text = (_extendProperty.RedProperty.RegValueConfigFirst >> 8).ToString("X2");
                textBox_redLowRegFirst.Text = ((byte)(_extendProperty.RedProperty.RegValueConfigFirst)).ToString("X2");
                textBox_greenHighRegFirst.Text = (_extendProperty.GreenProperty.RegValueConfigFirst >> 8).ToString("X2");
                textBox_greenLowRegFirst.Text = ((byte)(_extendProperty.GreenProperty.RegValueConfigFirst)).ToString("X2");
                textBox_blueHighRegFirst.Text = (_extendProperty.BlueProperty.RegValueConfigFirst >> 8).ToString("X2");
                textBox_blueLowRegFirst.Text = ((byte)(_extendProperty.BlueProperty.RegValueConfigFirst)).ToString("X2");

                textBox_redHighRegSecond.Text = (_extendProperty.RedProperty.RegValueConfigSecond >> 8).ToString("X2");
                textBox_redLowRegSecond.Text = ((byte)(_extendProperty.RedProperty.RegValueConfigSecond)).ToString("X2");
                textBox_greenHighRegSecond.Text = (_extendProperty.GreenProperty.RegValueConfigSecond >> 8).ToString("X2");
                textBox_greenLowRegSecond.Text = ((byte)(_extendProperty.GreenProperty.RegValueConfigSecond)).ToString("X2");
                textBox_blueHighRegSecond.Text = (_extendProperty.BlueProperty.RegValueConfigSecond >> 8).ToString("X2");
                textBox_blueLowRegSecond.Text = ((byte)(_extendProperty.BlueProperty.RegValueConfigSecond)).ToString("X2");
            }
            else//初始化高级功能页
            {
                // These positions match the ones GetFormToBytes writes back, so a round trip
                // leaves each value in its own box.
                textBox_redHighRegFirst.Text = firstRegData[4].ToString("x2");
                textBox_redLowRegFirst.Text = firstRegData[3].ToString("x2");
                textBox_greenHighRegFirst.Text = firstRegData[6].ToString("x2");
                textBox_greenLowRegFirst.Text = firstRegData[5].ToString("x2");
                textBox_blueHighRegFirst.Text = firstRegData[8].ToString("x2");
                textBox_blueLowRegFirst.Text = firstRegData[7].ToString("x2");

                textBox_redHighRegSecond.Text = secondRegData[4].ToString("x2");
                textBox_redLowRegSecond.Text = secondRegData[3].ToString("x2");
                textBox_greenHighRegSecond.Text = secondRegData[6].ToString("x2");
                textBox_greenLowRegSecond.Text = secondRegData[5].ToString("x2");
                textBox_blueHighRegSecond.Text = secondRegData[8].ToString("x2");
                textBox_blueLowRegSecond.Text = secondRegData[7].ToString("x2");
            }
        }

        /// <summary>
        /// 将读取的数据打包
        /// </summary>
        void GetFormToBytes()
        {
            //写入模组时的字节
            Byte[] FirstConfigBytes = new Byte[11];
            // Builds two 11-byte frames in the layout Initialize reads. Byte 0 holds the driver
            // chip type, bytes 3 to 8 hold the red, green and blue low/high pairs, and bytes 1 and
            // 2 stay zero. Each box is parsed as hex, so text that has not passed the Validating
            // handler makes Convert.ToByte throw.
            FirstConfigBytes[0] = (Byte)ScanBdProp.StandardLedModuleProp.DriverChipType;

            FirstConfigBytes[4] = Convert.ToByte(textBox_redHighRegFirst.Text, 16);
            FirstConfigBytes[3] = Convert.ToByte(textBox_redLowRegFirst.Text, 16);
            FirstConfigBytes[6] = Convert.ToByte(textBox_greenHighRegFirst.Text, 16);
            FirstConfigBytes[5] = Convert.ToByte(textBox_greenLowRegFirst.Text, 16);
            FirstConfigBytes[8] = Convert.ToByte(textBox_blueHighRegFirst.Text, 16);
            FirstConfigBytes[7] = Convert.ToByte(textBox_blueLowRegFirst.Text, 16);
            // Positions 9 and 10 take the red pair again, as GetDataFromUI does when it copies red
            // into VRedProperty.
            FirstConfigBytes[10] = Convert.ToByte(textBox_redHighRegFirst.Text, 16);
            FirstConfigBytes[9] = Convert.ToByte(textBox_redLowRegFirst.Text, 16);

            Byte[] SecondConfigBytes = new Byte[11];
            SecondConfigBytes[0] = (Byte)ScanBdProp.StandardLedModuleProp.DriverChipType;

            SecondConfigBytes[4] = Convert.ToByte(textBox_redHighRegSecond.Text, 16);
            SecondConfigBytes[3] = Convert.ToByte(textBox_redLowRegSecond.Text, 16);
            SecondConfigBytes[6] = Convert.ToByte(textBox_greenHighRegSecond.Text, 16);
            SecondConfigBytes[5] = Convert.ToByte(textBox_greenLowRegSecond.Text, 16);
            SecondConfigBytes[8] = Convert.ToByte(textBox_blueHighRegSecond.Text, 16);
            SecondConfigBytes[7] = Convert.ToByte(textBox_blueLowRegSecond.Text, 16);
            SecondConfigBytes[10] = Convert.ToByte(textBox_redHighRegSecond.Text, 16);
            SecondConfigBytes[9] = Convert.ToByte(textBox_redLowRegSecond.Text, 16);
            
            //将字节转化为芯片配置
            ChipRegistorConfigBase chipRegConfig = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone());
            // A fresh configuration, built from another clone of the board, decodes both frames.
            // ScanBdProp itself is changed only when the decoded gains are copied back below.
            chipRegConfig.FromBytes(FirstConfigBytes);
            chipRegConfig.FromBytesSecondReg(SecondConfigBytes);

            ChipFM6182RegistorConfig fm6182RegConfig = chipRegConfig as ChipFM6182RegistorConfig;
            // The mode flag is set on the decoded property before CopyTo, so _extendProperty keeps
            // its current mode after the copy.
            fm6182RegConfig.ExtendProperty.IsAdvancedMode = _extendProperty.IsAdvancedMode;
            fm6182RegConfig.ExtendProperty.CopyTo(_extendProperty);

            // The decoded gains go back to the board, and GetGainToUI moves the sliders and
            // percentage boxes to match.
            ScanBdProp.RedGain = fm6182RegConfig.RedGain;
            ScanBdProp.GreenGain = fm6182RegConfig.GreenGain;
            ScanBdProp.BlueGain = fm6182RegConfig.BlueGain;
            GetGainToUI();
        }
        #endregion//控件禁用

        /// <summary>
        /// 将当前RGB芯片的Gain显示到UI
        /// </summary>
        void GetGainToUI()
        {
            {
                // HScrollBar.Value throws ArgumentOutOfRangeException outside Minimum to Maximum,
                // so the board gains must lie between 0 and 63 here. Setting Value in code does
                // not raise Scroll, so the handlers are called directly; they ignore sender and
                // args, which makes the null arguments harmless.
                hScrollBar_RGain.Value = ScanBdProp.RedGain;
                hScrollBar_GGain.Value = ScanBdProp.GreenGain;
                hScrollBar_BGain.Value = ScanBdProp.BlueGain;

                hScrollBar_RGain_Scroll(null, null);
                hScrollBar_GGain_Scroll(null, null);
                hScrollBar_BGain_Scroll(null, null);
            }
        }

        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Shows the slider position as a percentage of 63 with two decimals, so 32 gives 50.79
            // and 63 gives 100.00. The raw position, not the percentage, is written to the board.
            // With LargeChange 1 and Maximum 63, dragging reaches the whole 0 to 63 range.
            int valueRed = hScrollBar_RGain.Value;
            floatNumberTextbox_RedGain.Text = ((valueRed / 63.0) * 100.0).ToString("f2");
            ScanBdProp.RedGain = valueRed;
        }
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Same scaling for green: 16 gives 25.40.
            int valueGreen = hScrollBar_GGain.Value;
            floatNumberTextbox_GreenGain.Text = ((valueGreen / 63.0) * 100.0).ToString("f2");
            ScanBdProp.GreenGain = valueGreen;
        }
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Same scaling for blue: 0 gives 0.00.
            int valueBlue = hScrollBar_BGain.Value;
            floatNumberTextbox_BlueGain.Text = ((valueBlue / 63.0) * 100.0).ToString("f2");
            ScanBdProp.BlueGain = valueBlue;
        }

        #region 方法

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // The click is marked before the mode is flipped, because EnabledControl and
            // GetConfigData read _isClick to choose between loading the register boxes and parsing
            // them back.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.IsAdvancedMode);
        }
        #region 方法

        /// <summary>
        /// 验证UI参数，获取数据
        /// </summary>
        /// <returns></returns>
        public bool GetDataFromUI()
        {
            // Returns false when any of the twelve boxes is empty, leaving the settings untouched.
            // Otherwise each high/low pair becomes one 16-bit value, the high byte shifted left by
            // 8 plus the low byte, so 1A and 2B give 0x1A2B (6699). Non-empty text that is not hex
            // makes Convert.ToByte throw instead of returning false.
            if (string.IsNullOrEmpty(textBox_redHighRegFirst.Text) || string.IsNullOrEmpty(textBox_greenHighRegFirst.Text)
               || string.IsNullOrEmpty(textBox_blueHighRegFirst.Text) || string.IsNullOrEmpty(textBox_redHighRegSecond.Text)
               || string.IsNullOrEmpty(textBox_greenHighRegSecond.Text) || string.IsNullOrEmpty(textBox_blueHighRegSecond.Text)
               || string.IsNullOrEmpty(textBox_redLowRegFirst.Text) || string.IsNullOrEmpty(textBox_greenLowRegFirst.Text)
               || string.IsNullOrEmpty(textBox_blueLowRegFirst.Text) || string.IsNullOrEmpty(textBox_redLowRegSecond.Text)
               || string.IsNullOrEmpty(textBox_greenLowRegSecond.Text) || string.IsNullOrEmpty(textBox_blueLowRegSecond.Text))
            {
                return false;
            }

            _extendProperty.RedProperty.RegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighRegFirst.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegFirst.Text, 16));
            _extendProperty.GreenProperty.RegValueConfigFirst = (ushort)((Convert.ToByte(textBox_greenHighRegFirst.Text, 16) << 8) + Convert.ToByte(textBox_greenLowRegFirst.Text, 16));
            _extendProperty.BlueProperty.RegValueConfigFirst = (ushort)((Convert.ToByte(textBox_blueHighRegFirst.Text, 16) << 8) + Convert.ToByte(textBox_blueLowRegFirst.Text, 16));
            // VRed copies the red value for both register groups.
            _extendProperty.VRedProperty.RegValueConfigFirst = _extendProperty.RedProperty.RegValueConfigFirst;
            _extendProperty.RedProperty.RegValueConfigSecond = (ushort)((Convert.ToByte(textBox_redHighRegSecond.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegSecond.Text, 16));
            _extendProperty.GreenProperty.RegValueConfigSecond = (ushort)((Convert.ToByte(textBox_greenHighRegSecond.Text, 16) << 8) + Convert.ToByte(textBox_greenLowRegSecond.Text, 16));
            _extendProperty.BlueProperty.RegValueConfigSecond = (ushort)((Convert.ToByte(textBox_blueHighRegSecond.Text, 16) << 8) + Convert.ToByte(textBox_blueLowRegSecond.Text, 16));
            _extendProperty.VRedProperty.RegValueConfigSecond = _extendProperty.RedProperty.RegValueConfigSecond;
            return true;
        }
        #endregion//方法


        #endregion//方法
        
        private void UC_FM6182Extend_Load(object sender, EventArgs e)
        {
            // The order matters. The language table comes first because every label lookup in
            // InitialUI and EnabledControl reads _hsTable, and the bindings must exist before the
            // mode is applied. GetGainToUI dereferences ScanBdProp, so it must already be set.
            UpdateLanguage();
            InitialUI();
            GetGainToUI();
            // _isClick is false here, so the boxes are filled only when the stored mode is
            // advanced and are never parsed back.
            EnabledControl(_extendProperty.IsAdvancedMode);
        }

        private void UpdateLanguage()
        {
            // Reads the language table from the static HsLangTable of Form_LEDScreenConfig each
            // time the control loads.
            Hashtable hashTable = Form_LEDScreenConfig.HsLangTable;
            _hsTable = hashTable;
        }

        /// <summary>
        /// All twelve register boxes share this handler. Text longer than two characters is reset
        /// to 00, and Cancel keeps the focus in the box. Shorter text is checked by parsing it as
        /// hex, and a failed parse shows the hint and keeps the focus but leaves the text as typed.
        /// For example 7f and F pass, G1 fails the parse, and 100 is rejected on length.
        /// </summary>
        private void textBox_redHighRegFirst_Validating(object sender, CancelEventArgs e)//寄存器输入验证
        {
            if (sender is TextBox)
            {
                TextBox xtbx = (TextBox)sender;
                String strHint = string.Empty;

                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out strHint))
                   {
                    strHint = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }

                if (xtbx.Text.Length > 2)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strHint, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    xtbx.Text = 0.ToString("x2");
                    e.Cancel = true;
                    return;
                }

                try
                {
                    Convert.ToByte(xtbx.Text, 16);
                    return;
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strHint, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    e.Cancel = true;
                }
            }
        }
        #endregion//方法
    }
}
