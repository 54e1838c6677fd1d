/*
 * Edits a ChipTLC5958ExtendProperty through WinForms data binding: the check boxes, numeric
 * up-downs and combo boxes are each tied to one named property of that object, and
 * OnPropertyChanged mode pushes every edit into it immediately. On Load, the four low-gray option
 * labels are first replaced from the language table, then the bindings and combo item lists are
 * built. The order matters because the combo items copy their text from _lowControlStr when they
 * are created.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_TLC5958Extend : UserControl
    {
        /// <summary>
        /// The bindings made in InitialUI keep the instance assigned at that moment, so a different
        /// object must be assigned before Load for the controls to edit it.
        /// </summary>
        public ChipTLC5958ExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { this._extendProperty = value; }
        }

        /// <summary>
        /// ExtendProperty property of this chip
        /// </summary>
        private ChipTLC5958ExtendProperty _extendProperty = new ChipTLC5958ExtendProperty();

        /// <summary>
        /// Cb data source
        /// </summary>
        private BindingSource _redControl = new BindingSource();
        
        /// <summary>
        /// Cb data source
        /// </summary>
        private BindingSource _greenControl = new BindingSource();

        /// <summary>
        /// Cb data source
        /// </summary>
        private BindingSource _blueControl = new BindingSource();

        /// <summary>
        /// Cb data source
        /// </summary>
        private BindingSource _lowControl = new BindingSource();
        /// <summary>
        /// The default option labels; an entry's array index becomes its item's Data value (0 to
        /// 3), and UpdateLanguage may replace any entry before the items are built.
        /// </summary>
        private string[] _lowControlStr = new string[]{ "关闭", "较弱增强", "中等增强", "较强增强" };
        public UC_TLC5958Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the bindings and fills the option lists, so it should run only once: a second call
        /// would bind a property that is already bound, which the bindings collection rejects, and
        /// it would also add every item again.
        /// </summary>
        public void InitialUI()
        {
            Binding bindData = null;
            bindData = new Binding("Checked", _extendProperty, "RedInhibitoryControlEMI", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_RedEMI.DataBindings.Add(bindData);
            bindData = new Binding("Checked", _extendProperty, "GreenInhibitoryControlEMI", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_GreenEMI.DataBindings.Add(bindData);
            bindData = new Binding("Checked", _extendProperty, "BlueInhibitoryControlEMI", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_BlueEMI.DataBindings.Add(bindData);
            bindData = new Binding("Checked", _extendProperty, "TimingControl", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_OpenDelay.DataBindings.Add(bindData);
            bindData = new Binding("Checked", _extendProperty, "PWMModelSelecte", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_StartPWMControl.DataBindings.Add(bindData);
            bindData = new Binding("Checked", _extendProperty, "ChargingMode", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_ChargeControl.DataBindings.Add(bindData);
            bindData = new Binding("Checked", _extendProperty, "EdgeSetGCLK", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_GCLKControl.DataBindings.Add(bindData);
            bindData = new Binding("Checked", _extendProperty, "PowerSavingModeSettings", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_SavePower.DataBindings.Add(bindData);
            // The designer limits these to 0–511 for each gain, 0–7 for global brightness and 0–3
            // for TD0, so the bound values are expected to stay within those ranges.
            bindData = new Binding("Value", _extendProperty, "RedGain", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_RedGain.DataBindings.Add(bindData);
            bindData = new Binding("Value", _extendProperty, "GreenGain", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GreenGain.DataBindings.Add(bindData);
            bindData = new Binding("Value", _extendProperty, "BlueGain", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BlueGain.DataBindings.Add(bindData);
            bindData = new Binding("Value", _extendProperty, "GlobalBrightness", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GlobalBright.DataBindings.Add(bindData);
            bindData = new Binding("Value", _extendProperty, "SetTD0", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_SetTD0.DataBindings.Add(bindData);
            // Each combo gets its own BindingSource and its own item objects; if two combos shared
            // one source, they would share a current position and changing one selection would
            // change the others.
            for (int i = 0; i < 4; i++)
            {
                string val = _lowControlStr[i];
                ComboBoxDataSet cbd = new ComboBoxDataSet(val, (byte)i);
                this._redControl.Add(cbd);
                cbd = new ComboBoxDataSet(val, (byte)i);
                this._greenControl.Add(cbd);
                cbd = new ComboBoxDataSet(val, (byte)i);
                this._blueControl.Add(cbd);
                cbd = new ComboBoxDataSet(val, (byte)i);
                this._lowControl.Add(cbd);
            }
            // DisplayMember and ValueMember are set before DataSource, and the SelectedValue
            // binding is added only after the items exist. For example, if
            // RedLowAshEnhancedControl holds 2, the item whose Data is 2 is selected and its label
            // at index 2 is shown.
            comboBox_RedControl.DisplayMember = "Name";
            comboBox_RedControl.ValueMember = "Data";
            comboBox_RedControl.DataSource = this._redControl;
            bindData = new Binding("SelectedValue", _extendProperty, "RedLowAshEnhancedControl", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RedControl.DataBindings.Add(bindData);
            comboBox_GreenControl.DisplayMember = "Name";
            comboBox_GreenControl.ValueMember = "Data";
            comboBox_GreenControl.DataSource = this._greenControl;
            bindData = new Binding("SelectedValue", _extendProperty, "GreenLowAshEnhancedControl", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GreenControl.DataBindings.Add(bindData);
            comboBox_BlueControl.DisplayMember = "Name";
            comboBox_BlueControl.ValueMember = "Data";
            comboBox_BlueControl.DataSource = this._blueControl;
            bindData = new Binding("SelectedValue", _extendProperty, "BlueLowAshEnhancedControl", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BlueControl.DataBindings.Add(bindData);
            comboBox_LowControl.DisplayMember = "Name";
            comboBox_LowControl.ValueMember = "Data";
            comboBox_LowControl.DataSource = this._lowControl;
            bindData = new Binding("SelectedValue", _extendProperty, "ImproveTheLowAsh", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_LowControl.DataBindings.Add(bindData);
        }

        /// <summary>
        /// Looks up each option label in the shared language table by key. When a key is not found,
        /// that entry keeps its current text, so a partial table still produces four usable labels.
        /// </summary>
        private void UpdateLanguage()
        {
            string tStr = "";
            Hashtable ht = Form_LEDScreenConfig.HsLangTable;
            if (CustomTransform.GetLanguageString("NoEnhancement", ht, out tStr))
            {
                this._lowControlStr[0] = tStr;
            }
            if (CustomTransform.GetLanguageString("WeakEnhancement", ht, out tStr))
            {
                this._lowControlStr[1] = tStr;
            }
            if (CustomTransform.GetLanguageString("MediumEnhancement", ht, out tStr))
            {
                this._lowControlStr[2] = tStr;
            }
            if (CustomTransform.GetLanguageString("StrongEnhancement", ht, out tStr))
            {
                this._lowControlStr[3] = tStr;
            }
        }
        /// <summary>
        /// Runs UpdateLanguage first so the combo items are built with the translated labels.
        /// </summary>
        private void UC_TLC5958Extend_Load(object sender, EventArgs e)
        {
            this.UpdateLanguage();
            this.InitialUI();
        }
    }
}
