/*
 * Edits a chip's extended settings held in ExtendProperty: nine drop-down lists are bound two-way
 * to its per-color byte properties, and an advanced panel shows three 16-bit register values as
 * high and low hex bytes in six text boxes. The Load handler runs the setup in a fixed order: it
 * loads translated labels, builds and binds the lists, then shows or hides the advanced panel.
 * ExtendProperty and ScanBdProp should be set before Load, because the bindings attach to the
 * object held at that moment and advanced mode reads ScanBdProp. Register text reaches
 * ExtendProperty only when a caller invokes GetDataFromUI.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_SM16027Extend : UserControl
    {
        /// <summary>
        /// Starts with a default instance so the bindings made in InitialUI have a target even if
        /// the host never assigns one.
        /// </summary>
        private ChipSM16027ExtendProperty _extendProperty = new ChipSM16027ExtendProperty();

        public ChipSM16027ExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            // Assigning after Load does not rebind: the drop-down lists stay bound to the object
            // held when InitialUI ran.
            set { _extendProperty = value; }
        }

        private bool _isInitial = true;

        /// <summary>
        /// Display texts for the list items; UpdateLanguage may replace them, and it must run
        /// before InitialUI because each item copies its text when it is created.
        /// </summary>
        string LowColor_Close = "关闭";
        string LowColor_Slight = "较强";
        string LowColor_Normal = "较弱";
        

        /// <summary>
        /// Filled by UpdateLanguage; EnabledControl and the validation handler read it to look up
        /// translated texts.
        /// </summary>
        System.Collections.Hashtable _hsTable;

        /// <summary>
        /// Each list gets its own BindingSource and its own item objects, so the three color lists
        /// keep independent positions and choosing in one does not move the others.
        /// </summary>
        BindingSource _redLowColor = new BindingSource();
        BindingSource _greenLowColor = new BindingSource();
        BindingSource _blueLowColor = new BindingSource();

        BindingSource _redLowAshPitsImprove = new BindingSource();
        BindingSource _greenLowAshPitsImprove = new BindingSource();
        BindingSource _blueLowAshPitsImprove = new BindingSource();

        BindingSource _redVanishingStrength = new BindingSource();
        BindingSource _greenVanishingStrength = new BindingSource();
        BindingSource _blueVanishingStrength = new BindingSource();

        /// <summary>
        /// Read by GetConfigData whenever advanced mode is switched on.
        /// </summary>
        ScanBoardProperty _scanBdProp;

        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        public UC_SM16027Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Meant to run once, from Load; a second call would append duplicate items and add a
        /// second binding for the same SelectedValue, which DataBindings.Add rejects.
        /// </summary>
        public void InitialUI()
        {             
            Binding bind = null;       
            // Two items: index 0 takes the LowColor_Normal text and index 1 takes LowColor_Slight,
            // and each stores its index as the value.
            for (int i = 0; i < 2; i++)
            {
                string name = i.ToString();
                if (i == 0)
                {
                    name = LowColor_Normal;    
                }
                else
                {
                    name = LowColor_Slight;
                }
                byte value = (byte)i;

                ComboBoxDataSet data = new ComboBoxDataSet(name, value);
                _redVanishingStrength.Add(data);
                data = new ComboBoxDataSet(name, value);
                _greenVanishingStrength.Add(data);
                data = new ComboBoxDataSet(name, value);
                _blueVanishingStrength.Add(data);
            }

            comboBox_RVanishingStrength.DisplayMember = "Name";
            comboBox_RVanishingStrength.ValueMember = "Data";
            comboBox_RVanishingStrength.DataSource = _redVanishingStrength;
            // Formatting is off, and OnPropertyChanged writes the selected byte into the property
            // as soon as the selection changes, without waiting for validation.
            bind = new Binding("SelectedValue", _extendProperty, "RVanishingStrength", false, DataSourceUpdateMode.OnPropertyChanged); 
            comboBox_RVanishingStrength.DataBindings.Add(bind);

            comboBox_GVanishingStrength.DisplayMember = "Name";
            comboBox_GVanishingStrength.ValueMember = "Data";
            comboBox_GVanishingStrength.DataSource = _greenVanishingStrength;
            bind = new Binding("SelectedValue", _extendProperty, "GVanishingStrength", false, DataSourceUpdateMode.OnPropertyChanged); 
            comboBox_GVanishingStrength.DataBindings.Add(bind);

            comboBox_BVanishingStrength.DisplayMember = "Name";
            comboBox_BVanishingStrength.ValueMember = "Data";
            comboBox_BVanishingStrength.DataSource = _blueVanishingStrength;
            bind = new Binding("SelectedValue", _extendProperty, "BVanishingStrength", false, DataSourceUpdateMode.OnPropertyChanged); 
            comboBox_BVanishingStrength.DataBindings.Add(bind);

            // Five items: index 0 gets the close text with value 0, and items 1 to 4 show their
            // index with values from GetValue, so choosing "3" stores 6.
            for (int i = 0; i < 5; i++)
            {
                string name = "";
                if (i == 0)
                {
                    name = LowColor_Close;
                }
                else
                {
                    name = i.ToString();
                }
                byte value = GetValue(i);

                ComboBoxDataSet data = new ComboBoxDataSet(name, value);
                _redLowColor.Add(data);
                data = new ComboBoxDataSet(name, value);
                _greenLowColor.Add(data);
                data = new ComboBoxDataSet(name, value);
                _blueLowColor.Add(data);
            }

            comboBox_RedLowImprove.DisplayMember = "Name";
            comboBox_RedLowImprove.ValueMember = "Data";
            comboBox_RedLowImprove.DataSource = _redLowColor;
            bind = new Binding("SelectedValue", _extendProperty, "RLowAshImprovement", false, DataSourceUpdateMode.OnPropertyChanged); 
            comboBox_RedLowImprove.DataBindings.Add(bind);

            comboBox_GreenLowImprove.DisplayMember = "Name";
            comboBox_GreenLowImprove.ValueMember = "Data";
            comboBox_GreenLowImprove.DataSource = _greenLowColor;
            bind = new Binding("SelectedValue", _extendProperty, "GLowAshImprovement", false, DataSourceUpdateMode.OnPropertyChanged); 
            comboBox_GreenLowImprove.DataBindings.Add(bind);
            comboBox_BlueLowImprove.DisplayMember = "Name";
            comboBox_BlueLowImprove.ValueMember = "Data";
            comboBox_BlueLowImprove.DataSource = _blueLowColor;
            bind = new Binding("SelectedValue", _extendProperty, "BLowAshImprovement", false, DataSourceUpdateMode.OnPropertyChanged); 
            comboBox_BlueLowImprove.DataBindings.Add(bind);

            // Four items whose labels run one ahead of their values: index 0 gets the close text
            // with value 0, then labels "2", "3" and "4" store 1, 2 and 3.
            for (int i = 0; i < 4; i++)
            {
                string name = (i + 1).ToString();
                if (i == 0)
                {
                    name = LowColor_Close;
                }              
                ComboBoxDataSet data = new ComboBoxDataSet(name, (byte)i);
                _redLowAshPitsImprove.Add(data);
                data = new ComboBoxDataSet(name, (byte)i);
                _greenLowAshPitsImprove.Add(data);
                data = new ComboBoxDataSet(name, (byte)i);
                _blueLowAshPitsImprove.Add(data);
            }

            comboBox_RLowAshPitsImprove.DisplayMember = "Name";
            comboBox_RLowAshPitsImprove.ValueMember = "Data";
            comboBox_RLowAshPitsImprove.DataSource = _redLowAshPitsImprove;
            bind = new Binding("SelectedValue", _extendProperty, "RLowAshPitsImprove", false, DataSourceUpdateMode.OnPropertyChanged); 
            comboBox_RLowAshPitsImprove.DataBindings.Add(bind);

            comboBox_GLowAshPitsImprove.DisplayMember = "Name";
            comboBox_GLowAshPitsImprove.ValueMember = "Data";
            comboBox_GLowAshPitsImprove.DataSource = _greenLowAshPitsImprove;
            bind = new Binding("SelectedValue", _extendProperty, "GLowAshPitsImprove", false, DataSourceUpdateMode.OnPropertyChanged); 
            comboBox_GLowAshPitsImprove.DataBindings.Add(bind);

            comboBox_BLowAshPitsImprove.DisplayMember = "Name";
            comboBox_BLowAshPitsImprove.ValueMember = "Data";
            comboBox_BLowAshPitsImprove.DataSource = _blueLowAshPitsImprove;
            bind = new Binding("SelectedValue", _extendProperty, "BLowAshPitsImprove", false, DataSourceUpdateMode.OnPropertyChanged); 
            comboBox_BLowAshPitsImprove.DataBindings.Add(bind);
        }

        /// <summary>
        /// Maps 1, 2, 3 and 4 to 4, 5, 6 and 7; any other input, including 0, returns 0.
        /// </summary>
        private byte GetValue(int i)
        {
            byte value = 0;
            if (i == 1)
            {
                value = 4;
            }
            else if (i == 2)
            {
                value = 5;
            }
            else if (i == 3)
            {
                value = 6;
            }
            else if (i == 4)
            {
                value = 7;
            }
            return value;
        }

        /// <summary>
        /// Each key found in the shared language table replaces its default text; a key that is
        /// missing leaves the default in place.
        /// </summary>
        private void UpdateLanguage()
        {
            string result = "";
            _hsTable = Form_LEDScreenConfig.HsLangTable;

            if (CustomTransform.GetLanguageString("BlankingVoltageClose", _hsTable, out result))
            {
                LowColor_Close = result;
            }
            if (CustomTransform.GetLanguageString("LowColorSlight", _hsTable, out result))
            {
                LowColor_Slight = result;
            }
            if (CustomTransform.GetLanguageString("LowColorNormal", _hsTable, out result))
            {
                LowColor_Normal = result;
            }
        }

        /// <summary>
        /// Texts must be translated before InitialUI copies them into list items, and the bindings
        /// must exist before the mode is applied.
        /// </summary>
        private void UC_SM16027Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            InitialUI();
            EnabledControl(ExtendProperty.IsAdvancedMode);
            _isInitial = false;
        }

        /// <summary>
        /// When enabled, it shows the panel, labels the button with the text for switching back,
        /// and refills the register boxes through GetConfigData on every call; when disabled, it
        /// only hides the panel and leaves the box text as it is.
        /// </summary>
        private void EnabledControl(bool enable)
        {
            string result = string.Empty;

            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode"
                    , _hsTable, out result))
                {
                    result = "普通模式";
                }
                panel_expert.Visible = true;
                crystalButton_expert.Text = result;
                GetConfigData();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode"
                    , _hsTable, out result))
                {
                    result = "高级模式";
                }
                panel_expert.Visible = false;
                crystalButton_expert.Text = result;
            }

        }

        /// <summary>
        /// Builds a chip configuration for the scan board, copies the four gains into it as bytes,
        /// and serializes it. Bytes from index 3 upward are ORed onto the mask, while indices 0 to
        /// 2 keep their plain mask values. Initialize reads indices 3 to 8, so both arrays need at
        /// least nine bytes.
        /// </summary>
        private void GetConfigData()
        {
            ChipRegistorConfigBase chip = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            chip.RedGain = (byte)ScanBdProp.RedGain;
            chip.GreenGain = (byte)ScanBdProp.GreenGain;
            chip.BlueGain = (byte)ScanBdProp.BlueGain;
            chip.VRedGain = (byte)ScanBdProp.VRedGain;
            byte[] tempRegData = null;
            byte[] regData = chip.ToBytes();
            chip.GetMask(out tempRegData);
            for (int i = 0; i < regData.Length; i++)
            {
                if (i > 2)
                {
                    tempRegData[i] = (byte)(tempRegData[i] | regData[i]);
                }
            }

            Initialize(tempRegData);
        }

        /// <summary>
        /// When all three stored values are zero, the boxes show serialized bytes, with the low
        /// byte at index 3, 5 or 7 and the high byte one index above it. Otherwise each stored
        /// value is split: 0x1A2B gives "1A" high and "2B" low. VRedRegValueConfigFirst is not part
        /// of the zero test.
        /// </summary>
        private void Initialize(byte[] firstRegData)
        {
            if (ExtendProperty.RedRegValueConfigFirst == 0
                && ExtendProperty.GreenRegValueConfigFirst == 0 && ExtendProperty.BlueRegValueConfigFirst == 0)
            {
                textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                textBox_redLowReg.Text = firstRegData[3].ToString("x2");
                textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
                textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
                textBox_blueLowReg.Text = firstRegData[7].ToString("x2");
            }
            else
            {
                textBox_redHighReg.Text = (ExtendProperty.RedRegValueConfigFirst >> 8).ToString("X2");
                textBox_redLowReg.Text = ((byte)ExtendProperty.RedRegValueConfigFirst).ToString("X2");
                textBox_greenHighReg.Text = (ExtendProperty.GreenRegValueConfigFirst >> 8).ToString("X2");
                textBox_greenLowReg.Text = ((byte)ExtendProperty.GreenRegValueConfigFirst).ToString("X2");
                textBox_blueHighReg.Text = (ExtendProperty.BlueRegValueConfigFirst >> 8).ToString("X2");
                textBox_blueLowReg.Text = ((byte)ExtendProperty.BlueRegValueConfigFirst).ToString("X2");
            }
           
           
        }
        /// <summary>
        /// Parses each box as a hex byte and joins the pair as high shifted left by 8 plus low:
        /// "1A" and "2B" give 0x1A2B, which is 6699. VRedRegValueConfigFirst reuses the red boxes.
        /// Text that does not parse makes Convert.ToByte throw, and every path that does not throw
        /// returns true.
        /// </summary>
        public bool GetDataFromUI()
        {

            // Overwrites the stored values whether or not advanced mode is showing, so the boxes
            // must already hold valid text.
            ExtendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8)
                + Convert.ToByte(textBox_redLowReg.Text, 16));
            ExtendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_greenHighReg.Text, 16) << 8) 
                + Convert.ToByte(textBox_greenLowReg.Text, 16));
            ExtendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_blueHighReg.Text, 16) << 8)
                + Convert.ToByte(textBox_blueLowReg.Text, 16));

            ExtendProperty.VRedRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8)
                + Convert.ToByte(textBox_redLowReg.Text, 16));


            return true;
        }

        /// <summary>
        /// Switching back to advanced mode runs Initialize again, so any box edits not yet saved
        /// through GetDataFromUI are replaced.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
            EnabledControl(ExtendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// All six register boxes share this handler. Text longer than two characters, or text that
        /// does not parse as base-16, shows a warning, resets the box to "00" and sets Cancel so
        /// focus stays in the box.
        /// </summary>
        private void textBox_redHighReg_Validating(object sender, CancelEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox tb = (TextBox)sender;
                string error = string.Empty;
                if (!CustomTransform.GetLanguageString("InputDataFormat"
                    , _hsTable, out error))
                {
                    error = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }

                if (tb.Text.Length > 2)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, error
                        , "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                    tb.Text = 0.ToString("x2");
                    e.Cancel = true;
                }
                else
                {
                    try
                    {
                        // The result is discarded; the call only tests whether the text parses as
                        // a hex byte, and a failure lands in the catch.
                        Convert.ToByte(tb.Text, 16);

                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, error
                            , "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                        tb.Text = 0.ToString("x2");
                        e.Cancel = true;
                    }
                }
            }
        }

    }
}
