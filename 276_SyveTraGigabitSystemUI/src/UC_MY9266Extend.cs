/*
 * A user control that lets the user pick a driver current speed for the red, green and blue chips
 * and set first-scan compensation, and exposes each choice as a property. On Load, InitUI fills
 * three separate BindingSources with every DriverCurrentSpeedType value. Each entry is labelled
 * from _hsLangTable, or with the raw enum name if the lookup fails. InitUI then binds the combo
 * boxes, the check box and both numeric boxes to the matching properties. The class declares no
 * change notification, so values set before Load become the controls' starting state, but later
 * setter calls from code are not shown in the controls.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MY9266Extend : UserControl
    {
        private DriverCurrentSpeedType _redSpeed = DriverCurrentSpeedType.SPEED_UNIFORM;
        public DriverCurrentSpeedType RedSpeed
        {
            get { return _redSpeed; }
            set { _redSpeed = value; }
        }

        private DriverCurrentSpeedType _greenSpeed = DriverCurrentSpeedType.SPEED_UNIFORM;
        public DriverCurrentSpeedType GreenSpeed
        {
            get { return _greenSpeed; }
            set { _greenSpeed = value; }
        }

        private DriverCurrentSpeedType _blueSpeed = DriverCurrentSpeedType.SPEED_UNIFORM;
        public DriverCurrentSpeedType BlueSpeed
        {
            get { return _blueSpeed; }
            set { _blueSpeed = value; }
        }

        private bool _enableEnhanceFirstScan;
        public bool EnableEnhanceFirstScan
        {
            get { return _enableEnhanceFirstScan; }
            set
            {
                _enableEnhanceFirstScan = value;
                // Keeps the compensation inputs usable only while the flag is on; because the
                // check box binding writes on every change, unticking it disables the panel at
                // once.
                panel_scanCompensation.Enabled = value;
            }
        }

        private int _firstScanCompensation;
        /// <summary>
        /// The bound numeric box limits this to 0 through 30, the designer's minimum and maximum.
        /// </summary>
        public int FirstScanCompensation
        {
            get { return _firstScanCompensation; }
            set { _firstScanCompensation = value; }
        }

        private int _otherScanCompenscation;
        public int OtherScanCompenscation
        {
            get { return _otherScanCompenscation; }
            set { _otherScanCompenscation = value; }
        }

        /// <summary>
        /// Has no backing field; it reads and writes the group box state directly, so the value is
        /// lost if the control is rebuilt.
        /// </summary>
        public bool IsEnableCurrentSpeed
        {
            get { return groupBox_driverSpeed.Enabled; }
            set { groupBox_driverSpeed.Enabled = value; }
        }
        #region variable def

        /// <summary>
        /// Each combo box needs its own source: sharing one would share its current position, so
        /// picking a red speed would also move green and blue.
        /// </summary>
        BindingSource _redChipBs = new BindingSource();
        BindingSource _greenChipBs = new BindingSource();
        BindingSource _blueChipBs = new BindingSource();

        Hashtable _hsLangTable;
        #endregion

        #region ctor

        public UC_MY9266Extend()
        {
            InitializeComponent();
        }
        #endregion

        #region UI handle

        private void InitUI()
        {
            foreach (DriverCurrentSpeedType item in Enum.GetValues(typeof(DriverCurrentSpeedType)))
            {
                string disPlayValue = "";
                // If no translation is found for the enum name, the name itself is shown, so every
                // value still appears in the list.
                if (!CustomTransform.GetLanguageString(item.ToString(), _hsLangTable, out disPlayValue))
                {
                    disPlayValue = item.ToString();
                }

                var redChipSource = new ComboBoxDataSet(disPlayValue, item);
                _redChipBs.Add(redChipSource);

                var greenChipSource = new ComboBoxDataSet(disPlayValue, item);
                _greenChipBs.Add(greenChipSource);

                var blueChipSource = new ComboBoxDataSet(disPlayValue, item);
                _blueChipBs.Add(blueChipSource);
            }

            comboBox_redChip.DisplayMember = "Name";
            comboBox_redChip.ValueMember = "Data";
            comboBox_redChip.DataSource = _redChipBs;
            // OnPropertyChanged writes the chosen enum into RedSpeed as soon as the selection
            // changes, not only when the control loses focus.
            Binding bindChipR = new Binding("SelectedValue", this, "RedSpeed", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_redChip.DataBindings.Add(bindChipR);

            comboBox_greenChip.DisplayMember = "Name";
            comboBox_greenChip.ValueMember = "Data";
            comboBox_greenChip.DataSource = _greenChipBs;
            Binding bindChipG = new Binding("SelectedValue", this, "GreenSpeed", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_greenChip.DataBindings.Add(bindChipG);

            comboBox_blueChip.DisplayMember = "Name";
            comboBox_blueChip.ValueMember = "Data";
            comboBox_blueChip.DataSource = _blueChipBs;
            Binding bindChipB = new Binding("SelectedValue", this, "BlueSpeed", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_blueChip.DataBindings.Add(bindChipB);

            Binding bindEnableEnhance = new Binding("Checked", this, "EnableEnhanceFirstScan", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_enableEnhanceFirsScan.DataBindings.Add(bindEnableEnhance);

            Binding bindFirstScanCompensation = new Binding("Value", this, "FirstScanCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_firstScanCompensation.DataBindings.Add(bindFirstScanCompensation);

            Binding bindOtherScanCompensation = new Binding("Value", this, "OtherScanCompenscation", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_otherScanCompensation.DataBindings.Add(bindOtherScanCompensation);
        }
        #endregion

        #region Event handle
        /// <summary>
        /// Binding happens here, not in the constructor, so properties assigned between
        /// construction and display set the controls' first values.
        /// </summary>
        private void UC_MY9266Extend_Load(object sender, EventArgs e) {
            InitUI();
        }
        #endregion

    }
}
