/*
 * Hosts the settings page for one LED driver chip. Per-colour detection, grading and compensation
 * values, plus chip-wide switches, go through WinForms data bindings into _extendProperty. Red,
 * green and blue gain sliders write into the scan-board property object. An advanced panel shows
 * the same state as 54 raw register bytes in hex. UpDataAdvancedUI converts the properties into
 * those bytes through the register-config factory. UpDataNormalUI parses the bytes back and
 * decodes them into the properties. Sending pushes the registers to every scan board through the
 * server proxy, and bad-point removal runs as a short chain of writes, each started from the
 * completion callback of the one before.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_MBI5359Extend : UserControl
    {
        /// <summary>
        /// Holds the chip settings that the numeric controls and check boxes are bound to. Each
        /// send or refresh copies it into _scanBdProp.ChipPropey and reads it back from the decoded
        /// register config.
        /// </summary>
        private Chip5359RGBExtendProperty _extendProperty = new Chip5359RGBExtendProperty();
        /// <summary>
        /// Scan-board state shared with the caller: gains, the bad-point flag and ChipPropey.
        /// BindIngData dereferences it, so it must be assigned before the control's Load event
        /// runs.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// Channel through which every write request is sent. It must be set before either button
        /// is clicked.
        /// </summary>
        private Message.Client.ILCTServerBaseProxy _serverProxy;
        private string _selectedPortName;
        /// <summary>
        /// Helper that receives the same board, proxy and port as this control, through the three
        /// property setters below. checkBox_SetConfig_CheckedChanged uses it to push the bad-point
        /// enable state.
        /// </summary>
        private readonly BadPointEnToHW _badPointEnToHW = new BadPointEnToHW();
        /// <summary>
        /// The bindings made in BindIngData point at the instance held when Load runs. Replacing it
        /// afterwards leaves the controls bound to the old object.
        /// </summary>
        public Chip5359RGBExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set
            {
                _scanBdProp = value;
                // Kept in step so that _badPointEnToHW always addresses the same board as this
                // control.
                _badPointEnToHW.ScanBdProp = _scanBdProp;
            }
        }
        public Message.Client.ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                _badPointEnToHW.ServerProxy = _serverProxy;
            }
        }
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                _badPointEnToHW.SelectedPortName = _selectedPortName;
            }
        }
        /// <summary>
        /// Language lookup table used for every message and button caption. A missing key falls
        /// back to the built-in text next to each lookup.
        /// </summary>
        private System.Collections.Hashtable _hsTable;
        /// <summary>
        /// Becomes true on the first Advanced/Normal toggle and is never reset here. Until then,
        /// switching to normal mode skips parsing the register boxes, which are still empty at load
        /// time.
        /// </summary>
        private bool _isClick;
        public UC_MBI5359Extend()
        {
            InitializeComponent();
            // Read once at construction, so a language table replaced later is not picked up by
            // this instance.
            _hsTable = Form_LEDScreenConfig.HsLangTable;
        }
        private void UC_MBI5359Extend_Load(object sender, EventArgs e)
        {
            // Bindings and slider positions are set first, so the controls show the current board
            // state before the mode is forced to normal.
            BindIngData();
            // Every load starts in normal mode, whatever mode the property object held before.
            // Because _isClick is false at this point, UpdateUI(false) does not parse the empty
            // register boxes.
            _extendProperty.IsAdvancedMode = false;
            UpdateUI(_extendProperty.IsAdvancedMode);
        }
        /// <summary>
        /// Slider range is 0 to 127 with LargeChange 1, so the user can reach Maximum. The
        /// percentage shown is value / 127 × 100 with two decimals, for example 64 gives 50.39 and
        /// 127 gives 100.00.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // BindIngData and UpDataNormalUI also call this handler with null sender and args. It
            // only reads the scroll bar, so those calls simply refresh the text and the stored
            // gain.
            int value = hScrollBar_RGain.Value;
            if (checkBox_GainSynchronous.Checked)
            {
                // With sync on, moving any one slider sets all three bars, texts and gains to the
                // same value.
                SyncGainValue(value);
            }
            else
            {
                floatNumberTextbox_RedGain.Text = ((double)value / hScrollBar_RGain.Maximum * 100d).ToString("F2");
                _scanBdProp.RedGain = (ushort)value;
            }
        }
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            int value = hScrollBar_GGain.Value;
            if (checkBox_GainSynchronous.Checked)
            {
                SyncGainValue(value);
            }
            else
            {
                floatNumberTextbox_GreenGain.Text = ((double)value / hScrollBar_GGain.Maximum * 100d).ToString("F2");
                _scanBdProp.GreenGain = (ushort)value;
            }
        }
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            int value = hScrollBar_BGain.Value;
            if (checkBox_GainSynchronous.Checked)
            {
                SyncGainValue(value);
            }
            else
            {
                floatNumberTextbox_BlueGain.Text = ((double)value / hScrollBar_BGain.Maximum * 100d).ToString("F2");
                _scanBdProp.BlueGain = (ushort)value;
            }
        }
        /// <summary>
        /// Shared Validating handler for all 54 register boxes. It keeps each box to one byte
        /// written as two hex digits.
        /// </summary>
        private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            String strMessage;
            if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out strMessage))
            {
                strMessage = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }
            // More than two characters can never be a single hex byte, so the entry is rejected
            // before parsing. Setting Cancel keeps focus in the box until the user corrects it.
            if (tb.Text.Length > 2)
            {
				CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.WARNING);
                e.Cancel = true;
                return;
            }
            try
            {
                // An empty box, or one holding a non-hex digit, throws here and goes to the
                // warning path below.
                var result = Convert.ToByte(tb.Text.Trim(), 16);
                // Normalises the entry to two upper-case digits, for example "a" becomes "0A".
                // UpDataNormalUI can then parse every box the same way.
                tb.Text = result.ToString("X2");
            }
            catch (Exception ex)
            {
                ex.ToString();
				CustomMessageBox.ShowCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.WARNING);
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Binds each per-colour numeric control to the matching property of the R, G or B
        /// sub-object, and each chip-wide control to _extendProperty itself. OnPropertyChanged
        /// pushes every change into the property object at once, not only when focus leaves the
        /// control.
        /// </summary>
        private void BindIngData()
        {
            Binding binding = null;
            binding = new Binding("Value", _extendProperty.RextendProperty, "OpenDetectionVoltage", false,
             DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_rOpenDetectionVoltage.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.GextendProperty, "OpenDetectionVoltage", false,
             DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_gOpenDetectionVoltage.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.BextendProperty, "OpenDetectionVoltage", false,
             DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_bOpenDetectionVoltage.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.RextendProperty, "CloseDetectionVoltage", false,
            DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_rCloseDetectionVoltage.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.GextendProperty, "CloseDetectionVoltage", false,
             DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_gCloseDetectionVoltage.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.BextendProperty, "CloseDetectionVoltage", false,
             DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_bCloseDetectionVoltage.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.RextendProperty, "CoarseGrade", false,
            DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_rCoarseGrade.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.GextendProperty, "CoarseGrade", false,
             DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_gCoarseGrade.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.BextendProperty, "CoarseGrade", false,
             DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_bCoarseGrade.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.RextendProperty, "AdvancedLowGayCompensation", false,
            DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_rAdvancedLowGayCompensation.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.GextendProperty, "AdvancedLowGayCompensation", false,
             DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_gAdvancedLowGayCompensation.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.BextendProperty, "AdvancedLowGayCompensation", false,
             DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_bAdvancedLowGayCompensation.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.RextendProperty, "LowGayCompensation", false,
            DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_rLowGayCompensation.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.GextendProperty, "LowGayCompensation", false,
             DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_gLowGayCompensation.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.BextendProperty, "LowGayCompensation", false,
             DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_bLowGayCompensation.DataBindings.Add(binding);

            // The designer limits these controls to 0..7 for FineGrade, 0..3 for the voltages and
            // advanced compensation, 0..15 for CoarseGrade and 0..63 for LowGayCompensation. Bound
            // values outside those ranges cannot be shown.
            binding = new Binding("Value", _extendProperty, "FineGrade", false,
             DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_FineGrade.DataBindings.Add(binding);

            binding = new Binding("Checked", _extendProperty, "IstwoWayTransmission", false,
             DataSourceUpdateMode.OnPropertyChanged);
            checkBox_IstwoWayTransmission.DataBindings.Add(binding);

            binding = new Binding("Checked", _extendProperty, "IsSavePower", false,
             DataSourceUpdateMode.OnPropertyChanged);
            checkBox_IsSavePower.DataBindings.Add(binding);

            binding = new Binding("Checked", _extendProperty, "IsSavePowerPlus", false,
             DataSourceUpdateMode.OnPropertyChanged);
            checkBox_IsSavePowerPlus.DataBindings.Add(binding);

            binding = new Binding("Checked", _extendProperty, "IsAmplifyCurrent", false,
             DataSourceUpdateMode.OnPropertyChanged);
            checkBox_IsAmplifyCurrent.DataBindings.Add(binding);

            binding = new Binding("Checked", _extendProperty, "IsGhostRemovalEnhance", false,
             DataSourceUpdateMode.OnPropertyChanged);
            checkBox_IsGhostRemovalEnhance.DataBindings.Add(binding);

            // Assigning Checked raises CheckedChanged only when the value actually changes. In
            // that case the load itself sends the bad-point state to hardware through
            // _badPointEnToHW.
            checkBox_SetConfig.Checked = _scanBdProp.IsStarSwipPoint;

            // Setting ScrollBar.Value outside Minimum..Maximum throws. A stored gain above 127 is
            // therefore skipped, and the bar and its text keep their designer defaults.
            if (_scanBdProp.RedGain >= hScrollBar_RGain.Minimum &&
                _scanBdProp.RedGain <= hScrollBar_RGain.Maximum)
            {
                hScrollBar_RGain.Value = _scanBdProp.RedGain;
                // Calls the handler by hand, because setting Value from code does not raise
                // Scroll. The percentage text would otherwise stay at its default.
                hScrollBar_RGain_Scroll(null, null);
            }
            if (_scanBdProp.GreenGain >= hScrollBar_GGain.Minimum &&
                _scanBdProp.GreenGain <= hScrollBar_GGain.Maximum)
            {
                hScrollBar_GGain.Value = _scanBdProp.GreenGain;
                hScrollBar_GGain_Scroll(null, null);
            }
            if (_scanBdProp.BlueGain >= hScrollBar_BGain.Minimum &&
                _scanBdProp.BlueGain <= hScrollBar_BGain.Maximum)
            {
                hScrollBar_BGain.Value = _scanBdProp.BlueGain;
                hScrollBar_BGain_Scroll(null, null);
            }
        }
        /// <summary>
        /// Moves all three bars, texts and scan-board gains to one value. The percentage uses each
        /// bar's own Maximum, which is 127 for all three, so all three texts read the same.
        /// </summary>
        private void SyncGainValue(int Value)
        {
            hScrollBar_RGain.Value = Value;
            hScrollBar_GGain.Value = Value;
            hScrollBar_BGain.Value = Value;
            floatNumberTextbox_RedGain.Text = ((double)Value / hScrollBar_RGain.Maximum * 100d).ToString("F2");
            floatNumberTextbox_GreenGain.Text = ((double)Value / hScrollBar_GGain.Maximum * 100d).ToString("F2");
            floatNumberTextbox_BlueGain.Text = ((double)Value / hScrollBar_BGain.Maximum * 100d).ToString("F2");
            ScanBdProp.RedGain = Value;
            ScanBdProp.GreenGain = Value;
            ScanBdProp.BlueGain = Value;
        }
        /// <summary>
        /// Fills the 54 register boxes from the current settings. It copies _extendProperty into
        /// the board, asks the config built for that board for its byte mask, and reads the decoded
        /// properties back.
        /// </summary>
        private void UpDataAdvancedUI()
        {
            // Once _isClick is set, IsAdvancedMode is inverted while the mask is built and
            // inverted again at the end. The config therefore sees the mode value from before the
            // click.
            if (_isClick)
            {
                _extendProperty.IsAdvancedMode = !(_extendProperty.IsAdvancedMode);
            }
            // The board must hold the current settings before the factory builds a config from it,
            // because GetMask works from _scanBdProp.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as Chip5359RGBExtendProperty);
            ChipRegistorConfigBase deviceConfig;
            deviceConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProp);
            byte[] arrayByte;
            deviceConfig.GetMask(out arrayByte);
            // Only the MBI5359 config exposes ExtendProperty. For any other config type the
            // property object is left as it is, but the boxes are still filled if the mask has 54
            // bytes.
            var hardWareRegConfig = deviceConfig as ChipMBI5359RegistorConfig;
            if (hardWareRegConfig != null)
            {
                hardWareRegConfig.ExtendProperty.CopyTo(_extendProperty);
                _extendProperty.CopyTo(_scanBdProp.ChipPropey);

            }
            // The mask is nine blocks of six bytes in the order Global1, Global2, Global3, R1, R2,
            // G1, G2, B1, B2. Each block holds Register1 to Register3, low byte first. Index =
            // block × 6 + (register − 1) × 2 + (1 for high), so G2 Register3 High is 6 × 6 + 2 × 2
            // + 1 = 41. Any other length leaves the boxes unchanged.
            if (arrayByte != null && arrayByte.Length == 54)
            {
                textBox_Global1_Register1_Low.Text = arrayByte[0].ToString("X2");
                textBox_Global1_Register1_High.Text = arrayByte[1].ToString("X2");
                textBox_Global1_Register2_Low.Text = arrayByte[2].ToString("X2");
                textBox_Global1_Register2_High.Text = arrayByte[3].ToString("X2");
                textBox_Global1_Register3_Low.Text = arrayByte[4].ToString("X2");
                textBox_Global1_Register3_high.Text = arrayByte[5].ToString("X2");

                textBox_Global2_Register1_Low.Text = arrayByte[6].ToString("X2");
                textBox_Global2_Register1_High.Text = arrayByte[7].ToString("X2");
                textBox_Global2_Register2_Low.Text = arrayByte[8].ToString("X2");
                textBox_Global2_Register2_High.Text = arrayByte[9].ToString("X2");
                textBox_Global2_Register3_Low.Text = arrayByte[10].ToString("X2");
                textBox_Global2_Register3_high.Text = arrayByte[11].ToString("X2");

                textBox_Global3_Register1_Low.Text = arrayByte[12].ToString("X2");
                textBox_Global3_Register1_High.Text = arrayByte[13].ToString("X2");
                textBox_Global3_Register2_Low.Text = arrayByte[14].ToString("X2");
                textBox_Global3_Register2_High.Text = arrayByte[15].ToString("X2");
                textBox_Global3_Register3_Low.Text = arrayByte[16].ToString("X2");
                textBox_Global3_Register3_High.Text = arrayByte[17].ToString("X2");

                textBox_R1_Register1_Low.Text = arrayByte[18].ToString("X2");
                textBox_R1_Register1_High.Text = arrayByte[19].ToString("X2");
                textBox_R1_Register2_Low.Text = arrayByte[20].ToString("X2");
                textBox_R1_Register2_High.Text = arrayByte[21].ToString("X2");
                textBox_R1_Register3_Low.Text = arrayByte[22].ToString("X2");
                textBox_R1_Register3_High.Text = arrayByte[23].ToString("X2");

                textBox_R2_Register1_Low.Text = arrayByte[24].ToString("X2");
                textBox_R2_Register1_High.Text = arrayByte[25].ToString("X2");
                textBox_R2_Register2_Low.Text = arrayByte[26].ToString("X2");
                textBox_R2_Register2_High.Text = arrayByte[27].ToString("X2");
                textBox_R2_Register3_Low.Text = arrayByte[28].ToString("X2");
                textBox_R2_Register3_High.Text = arrayByte[29].ToString("X2");

                textBox_G1_Register1_Low.Text = arrayByte[30].ToString("X2");
                textBox_G1_Register1_High.Text = arrayByte[31].ToString("X2");
                textBox_G1_Register2_Low.Text = arrayByte[32].ToString("X2");
                textBox_G1_Register2_High.Text = arrayByte[33].ToString("X2");
                textBox_G1_Register3_Low.Text = arrayByte[34].ToString("X2");
                textBox_G1_Register3_High.Text = arrayByte[35].ToString("X2");

                textBox_G2_Register1_Low.Text = arrayByte[36].ToString("X2");
                textBox_G2_Register1_High.Text = arrayByte[37].ToString("X2");
                textBox_G2_Register2_Low.Text = arrayByte[38].ToString("X2");
                textBox_G2_Register2_High.Text = arrayByte[39].ToString("X2");
                textBox_G2_Register3_Low.Text = arrayByte[40].ToString("X2");
                textBox_G2_Register3_High.Text = arrayByte[41].ToString("X2");

                textBox_B1_Register1_Low.Text = arrayByte[42].ToString("X2");
                textBox_B1_Register1_High.Text = arrayByte[43].ToString("X2");
                textBox_B1_Register2_Low.Text = arrayByte[44].ToString("X2");
                textBox_B1_Register2_High.Text = arrayByte[45].ToString("X2");
                textBox_B1_Register3_Low.Text = arrayByte[46].ToString("X2");
                textBox_B1_Register3_High.Text = arrayByte[47].ToString("X2");

                textBox_B2_Register1_Low.Text = arrayByte[48].ToString("X2");
                textBox_B2_Register1_High.Text = arrayByte[49].ToString("X2");
                textBox_B2_Register2_Low.Text = arrayByte[50].ToString("X2");
                textBox_B2_Register2_High.Text = arrayByte[51].ToString("X2");
                textBox_B2_Register3_Low.Text = arrayByte[52].ToString("X2");
                textBox_B2_Register3_High.Text = arrayByte[53].ToString("X2");
            }

            if (_isClick)
            {
                _extendProperty.IsAdvancedMode = !(_extendProperty.IsAdvancedMode);
            }
        }
        /// <summary>
        /// Reverse of UpDataAdvancedUI. It parses the 54 boxes using the same index layout, decodes
        /// them with FromBytes, and refreshes the properties, bad-point box and sliders from the
        /// result.
        /// </summary>
        public void UpDataNormalUI()
        {
            byte[] arrayByte = new byte[54];
            // An empty or non-hex box throws here, and this method does not catch it. The
            // Validating handler keeps edited boxes to two hex digits, but boxes never filled by
            // UpDataAdvancedUI stay empty.
            arrayByte[0] = Convert.ToByte(textBox_Global1_Register1_Low.Text, 16);
            arrayByte[1] = Convert.ToByte(textBox_Global1_Register1_High.Text, 16);
            arrayByte[2] = Convert.ToByte(textBox_Global1_Register2_Low.Text, 16);
            arrayByte[3] = Convert.ToByte(textBox_Global1_Register2_High.Text, 16);
            arrayByte[4] = Convert.ToByte(textBox_Global1_Register3_Low.Text, 16);
            arrayByte[5] = Convert.ToByte(textBox_Global1_Register3_high.Text, 16);
            arrayByte[6] = Convert.ToByte(textBox_Global2_Register1_Low.Text, 16);
            arrayByte[7] = Convert.ToByte(textBox_Global2_Register1_High.Text, 16);
            arrayByte[8] = Convert.ToByte(textBox_Global2_Register2_Low.Text, 16);
            arrayByte[9] = Convert.ToByte(textBox_Global2_Register2_High.Text, 16);
            arrayByte[10] = Convert.ToByte(textBox_Global2_Register3_Low.Text, 16);
            arrayByte[11] = Convert.ToByte(textBox_Global2_Register3_high.Text, 16);
            arrayByte[12] = Convert.ToByte(textBox_Global3_Register1_Low.Text, 16);
            arrayByte[13] = Convert.ToByte(textBox_Global3_Register1_High.Text, 16);
            arrayByte[14] = Convert.ToByte(textBox_Global3_Register2_Low.Text, 16);
            arrayByte[15] = Convert.ToByte(textBox_Global3_Register2_High.Text, 16);
            arrayByte[16] = Convert.ToByte(textBox_Global3_Register3_Low.Text, 16);
            arrayByte[17] = Convert.ToByte(textBox_Global3_Register3_High.Text, 16);
            arrayByte[18] = Convert.ToByte(textBox_R1_Register1_Low.Text, 16);
            arrayByte[19] = Convert.ToByte(textBox_R1_Register1_High.Text, 16);
            arrayByte[20] = Convert.ToByte(textBox_R1_Register2_Low.Text, 16);
            arrayByte[21] = Convert.ToByte(textBox_R1_Register2_High.Text, 16);
            arrayByte[22] = Convert.ToByte(textBox_R1_Register3_Low.Text, 16);
            arrayByte[23] = Convert.ToByte(textBox_R1_Register3_High.Text, 16);
            arrayByte[24] = Convert.ToByte(textBox_R2_Register1_Low.Text, 16);
            arrayByte[25] = Convert.ToByte(textBox_R2_Register1_High.Text, 16);
            arrayByte[26] = Convert.ToByte(textBox_R2_Register2_Low.Text, 16);
            arrayByte[27] = Convert.ToByte(textBox_R2_Register2_High.Text, 16);
            arrayByte[28] = Convert.ToByte(textBox_R2_Register3_Low.Text, 16);
            arrayByte[29] = Convert.ToByte(textBox_R2_Register3_High.Text, 16);
            arrayByte[30] = Convert.ToByte(textBox_G1_Register1_Low.Text, 16);
            arrayByte[31] = Convert.ToByte(textBox_G1_Register1_High.Text, 16);
            arrayByte[32] = Convert.ToByte(textBox_G1_Register2_Low.Text, 16);
            arrayByte[33] = Convert.ToByte(textBox_G1_Register2_High.Text, 16);
            arrayByte[34] = Convert.ToByte(textBox_G1_Register3_Low.Text, 16);
            arrayByte[35] = Convert.ToByte(textBox_G1_Register3_High.Text, 16);
            arrayByte[36] = Convert.ToByte(textBox_G2_Register1_Low.Text, 16);
            arrayByte[37] = Convert.ToByte(textBox_G2_Register1_High.Text, 16);
            arrayByte[38] = Convert.ToByte(textBox_G2_Register2_Low.Text, 16);
            arrayByte[39] = Convert.ToByte(textBox_G2_Register2_High.Text, 16);
            arrayByte[40] = Convert.ToByte(textBox_G2_Register3_Low.Text, 16);
            arrayByte[41] = Convert.ToByte(textBox_G2_Register3_High.Text, 16);
            arrayByte[42] = Convert.ToByte(textBox_B1_Register1_Low.Text, 16);
            arrayByte[43] = Convert.ToByte(textBox_B1_Register1_High.Text, 16);
            arrayByte[44] = Convert.ToByte(textBox_B1_Register2_Low.Text, 16);
            arrayByte[45] = Convert.ToByte(textBox_B1_Register2_High.Text, 16);
            arrayByte[46] = Convert.ToByte(textBox_B1_Register3_Low.Text, 16);
            arrayByte[47] = Convert.ToByte(textBox_B1_Register3_High.Text, 16);
            arrayByte[48] = Convert.ToByte(textBox_B2_Register1_Low.Text, 16);
            arrayByte[49] = Convert.ToByte(textBox_B2_Register1_High.Text, 16);
            arrayByte[50] = Convert.ToByte(textBox_B2_Register2_Low.Text, 16);
            arrayByte[51] = Convert.ToByte(textBox_B2_Register2_High.Text, 16);
            arrayByte[52] = Convert.ToByte(textBox_B2_Register3_Low.Text, 16);
            arrayByte[53] = Convert.ToByte(textBox_B2_Register3_High.Text, 16);
            // The current settings go into the board first, so that the factory picks the config
            // matching them. FromBytes then overrides that state with the bytes typed by the user.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as Chip5359RGBExtendProperty);
            ChipRegistorConfigBase deviceConfig;
            deviceConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProp);
            var hardWareRegConfig = deviceConfig as ChipMBI5359RegistorConfig;
            deviceConfig.FromBytes(arrayByte);
            if (hardWareRegConfig != null)
            {
                // Pulling the decoded properties back updates every bound numeric control and
                // check box. Copying them on to ChipPropey keeps the board in step with what is
                // shown.
                hardWareRegConfig.ExtendProperty.CopyTo(_extendProperty);
                _extendProperty.CopyTo(_scanBdProp.ChipPropey);
            }
            // Re-reads the flag and gains from the board, so the check box and sliders match it
            // after decoding. As in BindIngData, a changed check state raises CheckedChanged and
            // writes to hardware.
            checkBox_SetConfig.Checked = _scanBdProp.IsStarSwipPoint;
            if (_scanBdProp.RedGain >= hScrollBar_RGain.Minimum &&
             _scanBdProp.RedGain <= hScrollBar_RGain.Maximum)
            {
                hScrollBar_RGain.Value = _scanBdProp.RedGain;
                hScrollBar_RGain_Scroll(null, null);
            }
            if (_scanBdProp.GreenGain >= hScrollBar_GGain.Minimum &&
             _scanBdProp.GreenGain <= hScrollBar_GGain.Maximum)
            {
                hScrollBar_GGain.Value = _scanBdProp.GreenGain;
                hScrollBar_GGain_Scroll(null, null);
            }
            if (_scanBdProp.BlueGain >= hScrollBar_BGain.Minimum &&
             _scanBdProp.BlueGain <= hScrollBar_BGain.Maximum)
            {
                hScrollBar_BGain.Value = _scanBdProp.BlueGain;
                hScrollBar_BGain_Scroll(null, null);
            }

        }//下传数据时更新UI
        /// <summary>
        /// Flips the mode and redraws. Entering advanced mode fills the boxes from the properties,
        /// and leaving it parses the boxes back into them.
        /// </summary>
        private void crystalButton_Advanced_Click(object sender, EventArgs e)
        {
            _isClick = true;
            _extendProperty.IsAdvancedMode = !(_extendProperty.IsAdvancedMode);
            UpdateUI(_extendProperty.IsAdvancedMode);
        }
        /// <summary>
        /// Also changes the button caption, so that it names the mode the next click will switch
        /// to.
        /// </summary>
        private void UpdateUI(bool isAdvancedMode)
        {
            string strTarget;
            if (isAdvancedMode)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out strTarget))
                {
                    strTarget = "普通模式";
                }
                crystalButton_Advance.Text = strTarget;
                panel_Advanced.Visible = true;
                UpDataAdvancedUI();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out strTarget))
                {
                    strTarget = "高级模式";
                }
                crystalButton_Advance.Text = strTarget;
                panel_Advanced.Visible = false;
                // On the first load _isClick is false and the boxes are empty, so parsing them is
                // skipped. After any click it always runs when the panel is hidden.
                if (_isClick)
                {
                    UpDataNormalUI();
                }
            }
        }
        /// <summary>
        /// Brings the board's chip property up to date before sending. In advanced mode the hex
        /// boxes are the source, so they are decoded first.
        /// </summary>
        private void GetScanBordData()
        {
            if (ExtendProperty.IsAdvancedMode)
            {
                UpDataNormalUI();
                ExtendProperty.CopyTo(_scanBdProp.ChipPropey as Chip5359RGBExtendProperty);
            }
            else
            {
                ExtendProperty.CopyTo(_scanBdProp.ChipPropey as Chip5359RGBExtendProperty);
            }
        }
        /// <summary>
        /// Sends the full register image. It refreshes the board from the UI, builds the mask,
        /// decodes it once more to sync the properties, and issues one broadcast write whose reply
        /// is handled by CompleteRequestSendExtendData.
        /// </summary>
        private void crystalButton_SendData_Click(object sender, EventArgs e)
        {
            GetScanBordData();
            byte[] buffer;
            ChipRegistorConfigBase deviceConfig;
            deviceConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProp);
            deviceConfig.GetMask(out buffer);
            var hardWareRegConfig = deviceConfig as ChipMBI5359RegistorConfig;
            deviceConfig.FromBytes(buffer);
            if (hardWareRegConfig != null)
            {
                hardWareRegConfig.ExtendProperty.CopyTo(_extendProperty);
                _extendProperty.CopyTo(_scanBdProp.ChipPropey);
            }
            // Addressed to the broadcast sender, port and scan-board addresses, so every board
            // reached through SelectedPortName receives the same bytes. The tag
            // "SetConfigRegister" is what the completion handler checks.
            PackageRequestWriteData requestSendExtendData = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.Set5359RegAddress(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", false, buffer, null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(requestSendExtendData);
        }
        /// <summary>
        /// Completion callback for the register write. It may arrive off the UI thread.
        /// </summary>
        private void CompleteRequestSendExtendData(Object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler completePackageRequestEventHandler = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                // Invoke re-runs this method on the UI thread and waits for it to finish. That
                // thread is needed to show the message box and touch the button.
                this.Invoke(completePackageRequestEventHandler, new object[] { sender, e });
            }
            else
            {
                string strPrompt = string.Empty;
                // Success needs all three checks: a zero acknowledgement code, a successful port
                // result and an ok package result. A failure in any one of them shows the failure
                // message.
                if (0 == e.Request.AckCode && Nova.IO.Port.CommResults.Success == e.Request.CommResult &&
                 PackageResults.ok == e.Request.PackResult)
                {
                    if (e.Request.Tag == "SetConfigRegister")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out strPrompt))
                        {
                            strPrompt = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strPrompt, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out strPrompt))
                    {
                        strPrompt = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strPrompt, "", MessageBoxButtons.OK, MessageBoxIconType.WARNING);
                }
                // Runs on success and on failure alike, so the bad-point button is never left
                // disabled by this reply.
                crystalButton_SetConfig.Enabled = true;
            }
        }
        /// <summary>
        /// Starts the bad-point removal sequence. It stores the check state on the board, writes
        /// the full register image tagged "SetGlobal1_Reg1High", and leaves the next steps to
        /// CompleteRequestDealing.
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            var isEnableRemoved = checkBox_SetConfig.Checked;
            label_Prompt.Visible = isEnableRemoved;
            // Disabled until a reply reaches CompleteRequestDealing, which re-enables it on every
            // reply, including the first one in the chain.
            crystalButton_SetConfig.Enabled = false;
            _scanBdProp.IsStarSwipPoint = isEnableRemoved;
            // In advanced mode the hex boxes hold the latest values, so they are decoded before
            // the mask is rebuilt.
            if (_extendProperty.IsAdvancedMode)
            {
                UpDataNormalUI();
            }
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as Chip5359RGBExtendProperty);
            ChipRegistorConfigBase deviceConfig;
            deviceConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBdProp);
            byte[] arrayByte;
            deviceConfig.GetMask(out arrayByte);
            var hardWareRegConfig = deviceConfig as ChipMBI5359RegistorConfig;
            deviceConfig.FromBytes(arrayByte);
            if (hardWareRegConfig != null)
            {
                hardWareRegConfig.ExtendProperty.CopyTo(_extendProperty);
                _extendProperty.CopyTo(_scanBdProp.ChipPropey);
            }

            PackageRequestWriteData requestSendConfigData = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.Set5359RegAddress(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGlobal1_Reg1High", false, arrayByte, null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(requestSendConfigData);
        }
        /// <summary>
        /// Writes raw bytes to one 32-bit device address using the broadcast addresses. The address
        /// is split into 16-bit halves, for example 0x020000FC gives AddressHigh 0x0200 and
        /// AddressLow 0x00FC. Every reply goes to CompleteRequestDealing, which uses the tag to
        /// pick the next step.
        /// </summary>
        private void SendData(byte[] data, string tag, int address)
        {
            ushort AddressHigh = (ushort)(address >> 16);
            ushort AddressLow = (ushort)address;
            PackageRequestWriteData requestSetConfigData = new PackageRequestWriteData(SelectedPortName, 254, SystemAddress.SENDER_BROADCAST_ADDRESS, 1, SystemAddress.PORT_BROADCAST_ADDRESS,

             SystemAddress.SCANBOARD_BROADCAST_ADDRESS, AddressHigh, AddressLow, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,

                tag, false, data, data.Length, null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(requestSetConfigData);
        }
        /// <summary>
        /// Drives the bad-point chain one reply at a time. The register write is followed by a zero
        /// byte to 0x020000FC. Then 5 or 0 goes to the same address, depending on the check box,
        /// together with 2 to 0x0100009E. The final step shows the result.
        /// </summary>
        private void CompleteRequestDealing(Object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler completePackageRequestEventHandler = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(completePackageRequestEventHandler, new object[] { sender, e });
            }
            else
            {
                string promptMessage = string.Empty;
                if (e.Request.AckCode == 0 && Nova.IO.Port.CommResults.Success == e.Request.CommResult && PackageResults.ok == e.Request.PackResult)
                {
                    if (e.Request.Tag == "SetGlobal1_Reg1High")
                    {
                        // Each step waits 50 ms before issuing the next write. The wait runs on
                        // the UI thread after the Invoke, so the window does not respond during
                        // it.
                        System.Threading.Thread.Sleep(50);
                        byte[] buffer = new byte[1] { 0 };
                        SendData(buffer, "SetConfigSwipErrorPointWrite0", 0x020000FC);
                    }
                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite0")
                    {
                        // Here the check box is read as it stands now, not as it was when the
                        // sequence began. IsStarSwipPoint is set again from that value.
                        System.Threading.Thread.Sleep(50);
                        byte[] data;
                        byte[] data2;
                        if (checkBox_SetConfig.Checked == true)
                        {
                            data = new byte[1] { 5 };
                            data2 = new byte[1] { 2 };
                            ScanBdProp.IsStarSwipPoint = true;
                        }
                        else
                        {
                            data = new byte[1] { 0 };
                            data2 = new byte[1] { 2 };
                            ScanBdProp.IsStarSwipPoint = false;
                        }
                        SendData(data, "SetConfigSwipErrorPointWrite1", 0x020000FC);
                        // This write carries an empty tag, so its reply matches none of the
                        // branches. On success it only re-enables the button, and on failure it
                        // shows the failure message.
                        SendData(data2, "", 0x0100009E);
                    }
                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite1")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", _hsTable, out promptMessage))
                        {
                            promptMessage = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, promptMessage, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                        // Re-enabled only after the final step succeeds.
                        checkBox_SetConfig.Enabled = true;
                    }

                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SetDataFault", _hsTable, out promptMessage))
                    {
                        promptMessage = "去除失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, promptMessage, "", MessageBoxButtons.OK, MessageBoxIconType.WARNING);
                }
                // Runs for every reply in the chain, whether it succeeded or failed.
                crystalButton_SetConfig.Enabled = true;
            }
        }
        /// <summary>
        /// Raised both by the user and by code that assigns Checked with a different value, as
        /// BindIngData and UpDataNormalUI do. Each time, the new state goes to the board and to
        /// hardware through _badPointEnToHW.
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            _scanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            _badPointEnToHW.SetBadPointEnToHW(checkBox_SetConfig.Checked);
        }
        /// <summary>
        /// Only the blue low-gray control has this handler. It packs three blue settings into
        /// B1_Register1: the advanced compensation (0..3) in bits 12–13, the coarse grade (0..15)
        /// in bits 8–11 and the low-gray value (0..63) in bits 0–5. For example 2, 5 and 10 give
        /// 0x2000 | 0x0500 | 0x000A = 0x250A. The other two controls feed this value only when the
        /// blue low-gray value changes.
        /// </summary>
        private void numericUpDown_bLowGayCompensation_ValueChanged(object sender, EventArgs e)
        {
            _extendProperty.B1_Register1 =
                (ushort)(((int)numericUpDown_bAdvancedLowGayCompensation.Value << 12) |
                ((int)numericUpDown_bCoarseGrade.Value << 8) |
                (int)numericUpDown_bLowGayCompensation.Value);

        }
    }
}
