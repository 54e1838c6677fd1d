/*
 * Edits extended per-color settings for the red, green and blue chips: a small-current checkbox
 * plus three dropdowns (low-gray compensation 0–7, first-sweep compensation 0–7, ghosting
 * elimination 0–3). On Load, UpdateLanguage may replace the default option-name strings from the
 * shared language table, and then InitialUI builds the option lists from those strings. InitialUI
 * then binds each control two-way to the red, green or blue sub-object of _extendProperty. The
 * ExtendProperty setter never reassigns the field, so those bindings stay attached to the same
 * object for the control's whole life.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MY9862Extend : UserControl
    {
        /// <summary>
        /// The getter returns the same object the controls are bound to, so a caller reads the
        /// user's latest choices directly from it.
        /// </summary>
        public ChipMY9862RGBExtendProperty ExtendProperty
        {
            set
            { 
                // The target is the existing instance rather than a new reference, because every
                // binding made in InitialUI points at _extendProperty's sub-objects and would be
                // left on a stale object if the field were replaced.
                value.CopyTo(_extendProperty); 
            }
            get
            {
                return _extendProperty;
            }
        }
        /// <summary>
        /// Created with the control so InitialUI has sub-objects to bind to even when
        /// ExtendProperty is never set.
        /// </summary>
        private ChipMY9862RGBExtendProperty _extendProperty = new ChipMY9862RGBExtendProperty();

        public UC_MY9862Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each combo box gets its own BindingSource and its own item objects, because combo boxes
        /// sharing one BindingSource share its current position and would change selection
        /// together.
        /// </summary>
        private BindingSource _redLowAshImprovementBS = new BindingSource();
        private BindingSource _greenLowAshImprovementBS = new BindingSource();
        private BindingSource _blueLowAshImprovementBS = new BindingSource();

        private BindingSource _redFirstSweepBS = new BindingSource();
        private BindingSource _greenFirstSweepBS = new BindingSource();
        private BindingSource _blueFirstSweepBS = new BindingSource();

        private BindingSource _redGhostingBS = new BindingSource();
        private BindingSource _greenGhostingBS = new BindingSource();
        private BindingSource _blueGhostingBS = new BindingSource();

        /// <summary>
        /// Default option-name prefixes. UpdateLanguage may overwrite them, but only before
        /// InitialUI, which bakes them into item names.
        /// </summary>
        private string LANG_LowAshImprovement = "补偿";
        private string LANG_FirstSweepImprovement = "第一扫补偿";
        private string LANG_Ghosting = "鬼影消除";
        private string LANG_CLOSE = "鬼影消除关闭";

        /// <summary>
        /// Must run once per control: a second call would append eight more items to each list and
        /// add a second binding to the same control property, which the DataBindings collection
        /// rejects with an exception.
        /// </summary>
        public void InitialUI()
        {
            Binding bind = null;
            // OnPropertyChanged writes to the data object as soon as the checkbox toggles, not
            // when the control is validated.
            bind = new Binding("Checked", _extendProperty.RedProperty, "CompensationMode", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_RCompensationMode.DataBindings.Add(bind);
            bind = new Binding("Checked", _extendProperty.GreenProperty, "CompensationMode", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_GCompensationMode.DataBindings.Add(bind);
            bind = new Binding("Checked", _extendProperty.BlueProperty, "CompensationMode", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_BCompensationMode.DataBindings.Add(bind);
            // One pass builds all nine lists in step. For example, index 3 adds an item named with
            // the low-gray prefix plus "3", with Data (byte)3, to each compensation list, and a
            // Ghosting item with Data 3.
            for (int index = 0; index < 8; ++index)
            {
                string name = LANG_LowAshImprovement + index.ToString();
                ComboBoxDataSet item = new ComboBoxDataSet(name, (byte)index);
                _redLowAshImprovementBS.Add(item);
                item = new ComboBoxDataSet(name, (byte)index);
                _greenLowAshImprovementBS.Add(item);
                item = new ComboBoxDataSet(name, (byte)index);
                _blueLowAshImprovementBS.Add(item);

                name = LANG_FirstSweepImprovement + index.ToString();
                item = new ComboBoxDataSet(name, (byte)index);
                _redFirstSweepBS.Add(item);
                item = new ComboBoxDataSet(name, (byte)index);
                _greenFirstSweepBS.Add(item);
                item = new ComboBoxDataSet(name, (byte)index);
                _blueFirstSweepBS.Add(item);

                // Ghosting options stop at 3, so each ghosting list holds four items. Value 0 is
                // labelled with the close text instead of a number, giving close, then prefix plus
                // 1, 2 and 3.
                if (index < 4)
                {
                    if (index == 0)
                    {
                        name = LANG_CLOSE;
                    }
                    else
                    {
                        name = LANG_Ghosting + index.ToString();
                    }
                    item = new ComboBoxDataSet(name, (byte)index);
                    _redGhostingBS.Add(item);
                    item = new ComboBoxDataSet(name, (byte)index);
                    _greenGhostingBS.Add(item);
                    item = new ComboBoxDataSet(name, (byte)index);
                    _blueGhostingBS.Add(item);
                }
            }

            // DisplayMember and ValueMember are set before DataSource so the box shows Name and
            // SelectedValue yields the Data byte. The SelectedValue binding then selects the item
            // whose Data equals the property's current value and writes the chosen Data back on
            // change.
            comboBox_RLowAshImprovement.DisplayMember = "Name";
            comboBox_RLowAshImprovement.ValueMember = "Data";
            comboBox_RLowAshImprovement.DataSource = _redLowAshImprovementBS;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "LowAshImprovement", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RLowAshImprovement.DataBindings.Add(bind);

            comboBox_BLowAshImprovement.DisplayMember = "Name";
            comboBox_BLowAshImprovement.ValueMember = "Data";
            comboBox_BLowAshImprovement.DataSource = _blueLowAshImprovementBS;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "LowAshImprovement", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BLowAshImprovement.DataBindings.Add(bind);

            comboBox_GLowAshImprovement.DisplayMember = "Name";
            comboBox_GLowAshImprovement.ValueMember = "Data";
            comboBox_GLowAshImprovement.DataSource = _greenLowAshImprovementBS;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "LowAshImprovement", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GLowAshImprovement.DataBindings.Add(bind);

            comboBox_RFirstSweepCompensation.DisplayMember = "Name";
            comboBox_RFirstSweepCompensation.ValueMember = "Data";
            comboBox_RFirstSweepCompensation.DataSource = _redFirstSweepBS;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "FirstSweepCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RFirstSweepCompensation.DataBindings.Add(bind);

            comboBox_BFirstSweepCompensation.DisplayMember = "Name";
            comboBox_BFirstSweepCompensation.ValueMember = "Data";
            comboBox_BFirstSweepCompensation.DataSource = _blueFirstSweepBS;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "FirstSweepCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BFirstSweepCompensation.DataBindings.Add(bind);

            comboBox_GFirstSweepCompensation.DisplayMember = "Name";
            comboBox_GFirstSweepCompensation.ValueMember = "Data";
            comboBox_GFirstSweepCompensation.DataSource = _greenFirstSweepBS;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "FirstSweepCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GFirstSweepCompensation.DataBindings.Add(bind);

            comboBox_REliminateGhostingSet.DisplayMember = "Name";
            comboBox_REliminateGhostingSet.ValueMember = "Data";
            comboBox_REliminateGhostingSet.DataSource = _redGhostingBS;
            bind = new Binding("SelectedValue", _extendProperty.RedProperty, "EliminateGhostingSet", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_REliminateGhostingSet.DataBindings.Add(bind);

            comboBox_BEliminateGhostingSet.DisplayMember = "Name";
            comboBox_BEliminateGhostingSet.ValueMember = "Data";
            comboBox_BEliminateGhostingSet.DataSource = _blueGhostingBS;
            bind = new Binding("SelectedValue", _extendProperty.BlueProperty, "EliminateGhostingSet", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BEliminateGhostingSet.DataBindings.Add(bind);

            comboBox_GEliminateGhostingSet.DisplayMember = "Name";
            comboBox_GEliminateGhostingSet.ValueMember = "Data";
            comboBox_GEliminateGhostingSet.DataSource = _greenGhostingBS;
            bind = new Binding("SelectedValue", _extendProperty.GreenProperty, "EliminateGhostingSet", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GEliminateGhostingSet.DataBindings.Add(bind);

        }

        /// <summary>
        /// UpdateLanguage must come first because InitialUI copies the LANG_ strings into item
        /// names, and the names are not refreshed afterwards.
        /// </summary>
        private void UC_MY9862Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();

            InitialUI();
        }


        /// <summary>
        /// Looks up each of the four keys in Form_LEDScreenConfig.HsLangTable. When
        /// GetLanguageString returns false, the built-in default string stays in place. Only the
        /// dropdown option names are affected here; the label texts set in InitializeComponent are
        /// left untouched.
        /// </summary>
        private void UpdateLanguage()
        {
            string languageValue = "";
            System.Collections.Hashtable hashTable = Form_LEDScreenConfig.HsLangTable;

            if (CustomTransform.GetLanguageString("LANG_LowAshImprovement", hashTable, out languageValue))
            {
                this.LANG_LowAshImprovement = languageValue;
            }

            if (CustomTransform.GetLanguageString("LANG_FirstSweepImprovement", hashTable, out languageValue))
            {
                this.LANG_FirstSweepImprovement = languageValue;
            }

            if (CustomTransform.GetLanguageString("LANG_Ghosting", hashTable, out languageValue))
            {
                this.LANG_Ghosting = languageValue;
            }

            if (CustomTransform.GetLanguageString("LANG_CLOSE", hashTable, out languageValue))
            {
                this.LANG_CLOSE = languageValue;
            }
           
        }
    }
}
