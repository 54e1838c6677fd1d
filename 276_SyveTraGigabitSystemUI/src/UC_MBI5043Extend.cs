/*
 * A Windows Forms user control that shows red, green and blue settings of an extended chip
 * property object and binds them both ways to three rows of controls: combo boxes for color-shift
 * compensation and for pre-charge mode, and check boxes that enable charging. On Load it first
 * resolves the localized prefix for mode names, then fills six binding sources with four items
 * each. It then binds each control to a property of the matching color sub-object of
 * ExtendProperty. Edits are written back as soon as the bound control property changes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5043Extend : UserControl
    {
        public UC_MBI5043Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Default instance, so Initialize has sub-objects to bind to even when the caller never
        /// sets ExtendProperty.
        /// </summary>
        private Chip5043RGBVExtendPropey _extendProperty = new Chip5043RGBVExtendPropey();
        public Chip5043RGBVExtendPropey ExtendProperty
        {
            get
            {
                return _extendProperty;
            }
            set
            {
                // Bindings capture the Red, Green and Blue sub-objects when Initialize runs, so
                // assigning a new object after Load leaves the controls attached to the old ones.
                _extendProperty = value; 
            }
        }

        /// <summary>
        /// Each combo box gets its own binding source; sharing one would tie the three selections
        /// to a single current position.
        /// </summary>
        private BindingSource _RColorCompensate = new BindingSource();
        private BindingSource _GColorCompensate = new BindingSource();
        private BindingSource _BColorCompensate = new BindingSource();
        private BindingSource _RSetDisapparate = new BindingSource();
        private BindingSource _GSetDisapparate = new BindingSource();
        private BindingSource _BSetDisapparate = new BindingSource();
        /// <summary>
        /// Prefix for pre-charge mode item names; UpdateLanguage may replace it, and Initialize
        /// reads it when it builds the lists.
        /// </summary>
        private string MSG = "模式";       // 多语言
        private void Initialize()
        {
            // The shown names run from 1 to 4 while the stored values run from 0 to 3; for
            // example, i = 2 shows "3" and stores byte 2.
            for (int i = 0; i < 4; i++)
            {
                byte tempData = (byte)i;
                ComboBoxDataSet cbItem = new ComboBoxDataSet((i + 1).ToString(), tempData);
                _RColorCompensate.Add(cbItem);

                cbItem = new ComboBoxDataSet((i + 1).ToString(), tempData);
                _GColorCompensate.Add(cbItem);

                cbItem = new ComboBoxDataSet((i + 1).ToString(), tempData);
                _BColorCompensate.Add(cbItem);
            }

            comboBox_RColorCompensate.DisplayMember = "Name";
            comboBox_RColorCompensate.ValueMember = "Data";
            comboBox_RColorCompensate.DataSource = _RColorCompensate;
            // SelectedValue resolves through ValueMember "Data" to the item's byte. Formatting is
            // off, and each change of the selection is pushed to the color sub-object at once.
            Binding b = new Binding("SelectedValue", _extendProperty.RedProperty, "ColorShiftCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RColorCompensate.DataBindings.Add(b);

            comboBox_GColorCompensate.DisplayMember = "Name";
            comboBox_GColorCompensate.ValueMember = "Data";
            comboBox_GColorCompensate.DataSource = _GColorCompensate;
            b = new Binding("SelectedValue", _extendProperty.GreenProperty, "ColorShiftCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GColorCompensate.DataBindings.Add(b);

            comboBox_BColorCompensate.DisplayMember = "Name";
            comboBox_BColorCompensate.ValueMember = "Data";
            comboBox_BColorCompensate.DataSource = _BColorCompensate;
            b = new Binding("SelectedValue", _extendProperty.BlueProperty, "ColorShiftCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BColorCompensate.DataBindings.Add(b);


            // Same stored values 0 to 3, but each name carries the MSG prefix, so value 0 is shown
            // as MSG followed by "1".
            for (int i = 0; i < 4; i++)
            {
                byte tempData = (byte)i;
                ComboBoxDataSet cbItem = new ComboBoxDataSet(MSG + (i + 1).ToString(), tempData);
                _RSetDisapparate.Add(cbItem);


                cbItem = new ComboBoxDataSet(MSG + (i + 1).ToString(), tempData);
                _GSetDisapparate.Add(cbItem);

                cbItem = new ComboBoxDataSet(MSG + (i + 1).ToString(), tempData);
                _BSetDisapparate.Add(cbItem);
            }

            comboBox_RSelectPreChargeMode.DisplayMember = "Name";
            comboBox_RSelectPreChargeMode.ValueMember = "Data";
            comboBox_RSelectPreChargeMode.DataSource = _RSetDisapparate;
            b = new Binding("SelectedValue", _extendProperty.RedProperty, "SelectChargeMode", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RSelectPreChargeMode.DataBindings.Add(b);

            comboBox_GSelectPreChargeMode.DisplayMember = "Name";
            comboBox_GSelectPreChargeMode.ValueMember = "Data";
            comboBox_GSelectPreChargeMode.DataSource = _GSetDisapparate;
            b = new Binding("SelectedValue", _extendProperty.GreenProperty, "SelectChargeMode", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GSelectPreChargeMode.DataBindings.Add(b);

            comboBox_BSelectPreChargeMode.DisplayMember = "Name";
            comboBox_BSelectPreChargeMode.ValueMember = "Data";
            comboBox_BSelectPreChargeMode.DataSource = _BSetDisapparate;
            b = new Binding("SelectedValue", _extendProperty.BlueProperty, "SelectChargeMode", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BSelectPreChargeMode.DataBindings.Add(b);


            // The check boxes bind Checked directly, with no item list.
            b = new Binding("Checked", _extendProperty.RedProperty, "EnableCharge", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_RedStar.DataBindings.Add(b);

            b = new Binding("Checked", _extendProperty.GreenProperty, "EnableCharge", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_GreenStar.DataBindings.Add(b);

            b = new Binding("Checked", _extendProperty.BlueProperty, "EnableCharge", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_BlueStar.DataBindings.Add(b);
        }


        /// <summary>
        /// Looks up "ExternalMode" in the shared language table; when the lookup fails, MSG keeps
        /// its default text.
        /// </summary>
        private void UpdateLanguage()
        {
            string msg = "";                       // 临时变量,用来存储多语言
            Hashtable hs = Form_LEDScreenConfig.HsLangTable;
            if (CustomTransform.GetLanguageString("ExternalMode", hs, out msg))
                MSG = msg;
        }

        /// <summary>
        /// UpdateLanguage must run before Initialize, because item names are built from MSG once,
        /// when the lists are filled, and are not rebuilt later.
        /// </summary>
        private void UC_MBI5043Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Initialize();
        }
    }
}
