/*
 * Provides a WinForms panel for editing the per-colour extended settings of a driver chip and
 * sending them to scan boards over the TG protocol. On Load it binds checkboxes and combo boxes
 * straight to the red, green and blue sub-properties of _extendProperty, and shows the three
 * current-gain steps from ScanBdProp on sliders and percentage text boxes. An expert toggle
 * switches between that bound panel and a panel of raw hex register bytes, converting in each
 * direction through a chip register config built by ChipRegistorConfigFactory. The execute buttons
 * broadcast register frames through ServerProxy on SelectedPortName, and
 * CompleteRequestSendExtendData reports each outcome on the UI thread. The host must assign
 * ScanBdProp, ServerProxy and SelectedPortName before the control loads or a button is pressed.
 */
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    using Nova.Control;
    using Nova.Equipment.Protocol.TGProtocol;
    using Nova.IO.Port;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.Message.Client;
    using Nova.Message.Common;
    using Nova.Windows.Forms;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// The nested Color enum declared further down hides System.Drawing.Color inside this class, so
    /// any drawing colour used here has to be written fully qualified, as InitializeComponent does.
    /// </summary>
    public class UC_MBI5125Extend : UserControl
    {
        private string _selectedPortName;
        /// <summary>
        /// Carries every register write; it is dereferenced without a null check when a button is
        /// clicked.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// Shared model: the gain sliders write their raw 0..63 steps into it, GetConfigData and
        /// GetFormToBytes clone it to build register configs, and crystalButton_SetOne_Click copies
        /// _extendProperty into its ChipPropey.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// Each colour gets its own list instance so the three combo boxes for one setting keep
        /// independent selections rather than sharing one currency position.
        /// </summary>
        private BindingSource _RGhostStall = new BindingSource();
        private BindingSource _GGhostStall = new BindingSource();
        private BindingSource _BGhostStall = new BindingSource();
        private BindingSource _RGhostModle = new BindingSource();
        private BindingSource _GGhostModle = new BindingSource();
        private BindingSource _BGhostModle = new BindingSource();
        private BindingSource _RSettingNoise = new BindingSource();
        private BindingSource _GSettingNoise = new BindingSource();
        private BindingSource _BSettingNoise = new BindingSource();
        /// <summary>
        /// Holds seven entries with data values 1..7; there is no entry for 0.
        /// </summary>
        private BindingSource _OEPlusWidth = new BindingSource();
        /// <summary>
        /// Set only by the expert button, so EnabledControl can tell a user toggle from the call
        /// made on Load. It is cleared only when leaving advanced mode, so it stays true for the
        /// whole advanced session.
        /// </summary>
        private bool _isClick;
        /// <summary>
        /// Language table consulted by every GetLanguageString call; it must be filled by
        /// UpdateLanguage before any message or mode label is looked up.
        /// </summary>
        private Hashtable _hsTable;
        /// <summary>
        /// One flag shared by all three gain text boxes. It is also raised when a slider handler
        /// writes the text, so the next LostFocus on any gain box re-parses that box's text.
        /// </summary>
        private bool _textValueIsChanged;
        private IContainer components;
        private Panel panel_expert;
        private Label label_LowCompsention;
        private Label label_redChip;
        private Label label_blueChip;
        private Label label_greenChip;
        private Label label_refreshUp;
        private CheckBox checkBox_BLowCompsention;
        private CheckBox checkBox_GLowCompsention;
        private CheckBox checkBox_RLowCompsention;
        private CheckBox checkBox_BRefreshUp;
        private CheckBox checkBox_GRefreshUp;
        private CheckBox checkBox_RRefreshUp;
        private Label label_GhostStall;
        private ComboBox comboBox_BGhostStall;
        private ComboBox comboBox_GGhostStall;
        private ComboBox comboBox_RGhostStall;
        private ComboBox comboBox_BSettingNoise;
        private ComboBox comboBox_GSettingNoise;
        private ComboBox comboBox_RSettingNoise;
        private Label label_SettingNoise;
        private ComboBox comboBox_BGhostModle;
        private ComboBox comboBox_GGhostModle;
        private ComboBox comboBox_RGhostModle;
        private Label label_GhostModle;
        private Label label_OEPlusWidth;
        private GroupBox groupBox_Gain;
        private Label label_BGainUnit;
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
        private CheckBox checkBox_HardwareResetOne;
        private CrystalButton crystalButton_SetOne;
        private Label label_HardwareResetTwo;
        private CrystalButton crystalButton_SetTwo;
        private Label label_SoftwareReset;
        private CrystalButton crystalButton_SoftwareSet;
        private ComboBox comboBox_OEPlusWidth;
        private Panel panel_advance;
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
        private CrystalButton crystalButton_expert;

        public UC_MBI5125Extend()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// All data bindings are made against the instance held at Load time, so assigning a new
        /// object after Load leaves the controls bound to the old one.
        /// </summary>
        public Chip5125RGBVExtendPropey ExtendProperty
        {
            get
            {
                return this._extendProperty;
            }
            set
            {
                this._extendProperty = value;
            }
        }

        public string SelectedPortName
        {
            get
            {
                return this._selectedPortName;
            }
            set
            {
                this._selectedPortName = value;
            }
        }

        public ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return this._serverProxy;
            }
            set
            {
                this._serverProxy = value;
            }
        }

        /// <summary>
        /// Must be set before Load: GetGainToUI reads its gains, and the scroll handlers write back
        /// into it.
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get
            {
                return this._scanBdProp;
            }
            set
            {
                this._scanBdProp = value;
            }
        }

        /// <summary>
        /// Wires the bound controls to _extendProperty; it runs once from Load, and running it
        /// again would add a second binding to the same control properties. Bindings use
        /// OnPropertyChanged, so the model is updated as soon as a control value changes, not when
        /// focus leaves.
        /// </summary>
        private void InitialUI()
        {
            var binding = new System.Windows.Forms.Binding("Checked", this._extendProperty.RedProperty, "LowCompsention", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_RLowCompsention.DataBindings.Add(binding);
            binding = new System.Windows.Forms.Binding("Checked", this._extendProperty.GreenProperty, "LowCompsention", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_GLowCompsention.DataBindings.Add(binding);
            binding = new System.Windows.Forms.Binding("Checked", this._extendProperty.BlueProperty, "LowCompsention", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_BLowCompsention.DataBindings.Add(binding);
            binding = new System.Windows.Forms.Binding("Checked", this._extendProperty.RedProperty, "RefreshUp", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_RRefreshUp.DataBindings.Add(binding);
            binding = new System.Windows.Forms.Binding("Checked", this._extendProperty.GreenProperty, "RefreshUp", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_GRefreshUp.DataBindings.Add(binding);
            binding = new System.Windows.Forms.Binding("Checked", this._extendProperty.BlueProperty, "RefreshUp", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_BRefreshUp.DataBindings.Add(binding);

            ComboBoxDataSet comboDataSet = null;
            // Sixteen levels: display text "Level 1".."Level 16" maps to data values 0..15, so the
            // stored GhostStall is one less than the shown number.
            for (int i = 0; i < 16; i++)
            {
                string name = "Level " + (i + 1).ToString();
                comboDataSet = new ComboBoxDataSet(name, i);
                this._RGhostStall.Add(comboDataSet);
                comboDataSet = new ComboBoxDataSet(name, i);
                this._GGhostStall.Add(comboDataSet);
                comboDataSet = new ComboBoxDataSet(name, i);
                this._BGhostStall.Add(comboDataSet);
            }

            // DisplayMember and ValueMember are set before DataSource, and the SelectedValue
            // binding is added afterwards, so the bound value can be matched against the Data
            // column of an already populated list.
            comboBox_RGhostStall.DisplayMember = "Name";
            comboBox_RGhostStall.ValueMember = "Data";
            comboBox_RGhostStall.DataSource = this._RGhostStall;
            binding = new System.Windows.Forms.Binding("SelectedValue", this._extendProperty.RedProperty, "GhostStall", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RGhostStall.DataBindings.Add(binding);

            comboBox_GGhostStall.DisplayMember = "Name";
            comboBox_GGhostStall.ValueMember = "Data";
            comboBox_GGhostStall.DataSource = this._GGhostStall;
            binding = new System.Windows.Forms.Binding("SelectedValue", this._extendProperty.GreenProperty, "GhostStall", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GGhostStall.DataBindings.Add(binding);

            comboBox_BGhostStall.DisplayMember = "Name";
            comboBox_BGhostStall.ValueMember = "Data";
            comboBox_BGhostStall.DataSource = this._BGhostStall;
            binding = new System.Windows.Forms.Binding("SelectedValue", this._extendProperty.BlueProperty, "GhostStall", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BGhostStall.DataBindings.Add(binding);

            // Three entries: data 0 shows "Disable", 1 shows "Mode 1" and 2 shows "Mode 2". The
            // loop never reaches 3.
            for (int i = 0; i < 3; i++)
            {
                string name = string.Empty;
                if (i == 0 || i == 3)
                {
                    name = "Disable";
                }
                else if (i == 1)
                {
                    name = "Mode 1";
                }
                else
                {
                    name = "Mode 2";
                }
                comboDataSet = new ComboBoxDataSet(name, i);
                this._RGhostModle.Add(comboDataSet);
                comboDataSet = new ComboBoxDataSet(name, i);
                this._GGhostModle.Add(comboDataSet);
                comboDataSet = new ComboBoxDataSet(name, i);
                this._BGhostModle.Add(comboDataSet);
            }

            comboBox_RGhostModle.DisplayMember = "Name";
            comboBox_RGhostModle.ValueMember = "Data";
            comboBox_RGhostModle.DataSource = this._RGhostModle;
            binding = new System.Windows.Forms.Binding("SelectedValue", this._extendProperty.RedProperty, "GhostModle", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RGhostModle.DataBindings.Add(binding);

            comboBox_GGhostModle.DisplayMember = "Name";
            comboBox_GGhostModle.ValueMember = "Data";
            comboBox_GGhostModle.DataSource = this._GGhostModle;
            binding = new System.Windows.Forms.Binding("SelectedValue", this._extendProperty.GreenProperty, "GhostModle", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GGhostModle.DataBindings.Add(binding);

            comboBox_BGhostModle.DisplayMember = "Name";
            comboBox_BGhostModle.ValueMember = "Data";
            comboBox_BGhostModle.DataSource = this._BGhostModle;
            binding = new System.Windows.Forms.Binding("SelectedValue", this._extendProperty.BlueProperty, "GhostModle", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BGhostModle.DataBindings.Add(binding);

            // Four noise modes: display "Mode 1".."Mode 4" map to data 0..3, and data 0 triggers
            // the special case in UpdateUIFromModle.
            for (int i = 0; i < 4; i++)
            {
                string name = "Mode " + (i + 1).ToString();
                comboDataSet = new ComboBoxDataSet(name, i);
                this._RSettingNoise.Add(comboDataSet);
                comboDataSet = new ComboBoxDataSet(name, i);
                this._GSettingNoise.Add(comboDataSet);
                comboDataSet = new ComboBoxDataSet(name, i);
                this._BSettingNoise.Add(comboDataSet);
            }

            comboBox_RSettingNoise.DisplayMember = "Name";
            comboBox_RSettingNoise.ValueMember = "Data";
            comboBox_RSettingNoise.DataSource = this._RSettingNoise;
            binding = new System.Windows.Forms.Binding("SelectedValue", this._extendProperty.RedProperty, "SettingNoise", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RSettingNoise.DataBindings.Add(binding);

            comboBox_GSettingNoise.DisplayMember = "Name";
            comboBox_GSettingNoise.ValueMember = "Data";
            comboBox_GSettingNoise.DataSource = this._GSettingNoise;
            binding = new System.Windows.Forms.Binding("SelectedValue", this._extendProperty.GreenProperty, "SettingNoise", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GSettingNoise.DataBindings.Add(binding);

            comboBox_BSettingNoise.DisplayMember = "Name";
            comboBox_BSettingNoise.ValueMember = "Data";
            comboBox_BSettingNoise.DataSource = this._BSettingNoise;
            binding = new System.Windows.Forms.Binding("SelectedValue", this._extendProperty.BlueProperty, "SettingNoise", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BSettingNoise.DataBindings.Add(binding);

            // Labels follow 16 + (i - 1) * 8 ns; for example i = 1 gives "16ns", i = 3 gives
            // "32ns" and i = 7 gives "64ns", while the stored value is i itself.
            for (int i = 1; i < 8; i++)
            {
                comboDataSet = new ComboBoxDataSet((16 + (i - 1) * 8).ToString() + "ns", i);
                this._OEPlusWidth.Add(comboDataSet);
            }

            comboBox_OEPlusWidth.DisplayMember = "Name";
            comboBox_OEPlusWidth.ValueMember = "Data";
            comboBox_OEPlusWidth.DataSource = this._OEPlusWidth;
            // Unlike the per-colour settings, OE pulse width and HardwareResetOne are bound to
            // _extendProperty itself, so one value covers all three colours.
            binding = new System.Windows.Forms.Binding("SelectedValue", this._extendProperty, "OEPlusWidth", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_OEPlusWidth.DataBindings.Add(binding);

            binding = new System.Windows.Forms.Binding("Checked", this._extendProperty, "HardwareResetOne", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_HardwareResetOne.DataBindings.Add(binding);
        }

        /// <summary>
        /// Stores a reference to the shared static table; keys missing from it make each lookup
        /// fall back to the built-in text written next to that lookup.
        /// </summary>
        private void UpdateLanguage()
        {
            Hashtable hashTable = Form_LEDScreenConfig.HsLangTable;
            this._hsTable = hashTable;
        }

        /// <summary>
        /// Order matters: the language table is needed by EnabledControl's button text, InitialUI
        /// needs _extendProperty, and GetGainToUI needs ScanBdProp to be already assigned.
        /// LostFocus is wired here because the designer code only hooks TextChanged and
        /// EnterKeyDownEvent.
        /// </summary>
        private void UC_MBI5125Extend_Load(object sender, EventArgs e)
        {
            this.UpdateLanguage();
            this.InitialUI();
            GetGainToUI();
            EnabledControl(this._extendProperty.IsAdvancedMode);
            this.floatNumberTextbox_RedGain.LostFocus += new EventHandler(this.floatNumberTextbox_RedGain_LostFocus);
            this.floatNumberTextbox_GreenGain.LostFocus += new EventHandler(this.floatNumberTextbox_GreenGain_LostFocus);
            this.floatNumberTextbox_BlueGain.LostFocus += new EventHandler(this.floatNumberTextbox_BlueGain_LostFocus);
        }

        /// <summary>
        /// Reads only the slider, never the event arguments, which is why GetGainToUI can call it
        /// with nulls. It shows the percentage and stores the raw step in ScanBdProp; writing the
        /// text also fires TextChanged.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            int value = hScrollBar_RGain.Value;
            floatNumberTextbox_RedGain.Text = GetCurrentValue(value);
            _scanBdProp.RedGain = value;
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            int value = hScrollBar_GGain.Value;
            floatNumberTextbox_GreenGain.Text = GetCurrentValue(value);
            _scanBdProp.GreenGain = value;
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            int value = hScrollBar_BGain.Value;
            floatNumberTextbox_BlueGain.Text = GetCurrentValue(value);
            _scanBdProp.BlueGain = value;
        }

        /// <summary>
        /// Maps a 0..63 gain step to a percentage made of seven runs with a 1.4 stride, each
        /// starting 12.5 above the previous start. For example, step 0 gives 12.5, step 13 gives
        /// 30.7, step 14 jumps to 31.9, step 23 to 44.4 and step 63 gives 94.4 + 5.6, about 100.
        /// The result uses default double formatting, so it may show a long fraction.
        /// </summary>
        private string GetCurrentValue(int rainValue)
        {
            double currentValue = 0;
            if (rainValue < 14)
            {
                currentValue = 12.5 + 1.4 * rainValue;
            }
            else if (rainValue < 23)
            {
                currentValue = 31.9 + 1.4 * (rainValue - 14);
            }
            else if (rainValue < 32)
            {
                currentValue = 44.4 + 1.4 * (rainValue - 23);
            }
            else if (rainValue < 41)
            {
                currentValue = 56.9 + 1.4 * (rainValue - 32);
            }
            else if (rainValue < 50)
            {
                currentValue = 69.4 + 1.4 * (rainValue - 41);
            }
            else if (rainValue < 59)
            {
                currentValue = 81.9 + 1.4 * (rainValue - 50);
            }
            else
            {
                currentValue = 94.4 + 1.4 * (rainValue - 59);
            }

            return currentValue.ToString();
        }

        /// <summary>
        /// Inverse of GetCurrentValue: it picks the run by percentage, divides the distance from
        /// that run's start by 1.4 and truncates. For example, 50.5 falls in the run starting at
        /// 44.4: (50.5 - 44.4) / 1.4 = 4.36, truncated to 4, plus 23 gives 27. Below 12.5 the step
        /// is 0.
        /// </summary>
        private int GetGainValue(double currentValue)
        {
            int rainValue = 0;
            if (currentValue < 12.5)
            {
                rainValue = 0;
            }
            else if (currentValue < 31.9)
            {
                rainValue = (int)((currentValue - 12.5) / 1.4);
            }
            else if (currentValue < 44.4)
            {
                rainValue = (int)((currentValue - 31.9) / 1.4) + 14;
            }
            else if (currentValue < 56.9)
            {
                rainValue = (int)((currentValue - 44.4) / 1.4) + 23;
            }
            else if (currentValue < 69.4)
            {
                rainValue = (int)((currentValue - 56.9) / 1.4) + 32;
            }
            else if (currentValue < 81.9)
            {
                rainValue = (int)((currentValue - 69.4) / 1.4) + 41;
            }
            else if (currentValue < 94.4)
            {
                rainValue = (int)((currentValue - 81.9) / 1.4) + 50;
            }
            else
            {
                rainValue = (int)((currentValue - 94.4) / 1.4) + 59;
            }

            // Caps the step at 63, the Maximum of each gain slider; assigning a larger value to
            // ScrollBar.Value would throw ArgumentOutOfRangeException.
            if (rainValue > 63)
            {
                rainValue = 63;
            }

            return rainValue;
        }

        /// <summary>
        /// Assigning ScrollBar.Value does not raise Scroll, so the handlers are called directly to
        /// refresh the percentage text and write the same steps back into ScanBdProp. A gain
        /// outside 0..63 in ScanBdProp makes the Value assignment throw.
        /// </summary>
        private void GetGainToUI()
        {
            this.hScrollBar_RGain.Value = this.ScanBdProp.RedGain;
            this.hScrollBar_GGain.Value = this.ScanBdProp.GreenGain;
            this.hScrollBar_BGain.Value = this.ScanBdProp.BlueGain;

            this.hScrollBar_RGain_Scroll(null, null);
            this.hScrollBar_GGain_Scroll(null, null);
            this.hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// Pushes the edited options into ScanBdProp.ChipPropey first, so the factory builds the
        /// register config from the current UI state. It then sends that config's second-register
        /// mask bytes to every sender, port and scan board.
        /// </summary>
        private void crystalButton_SetOne_Click(object sender, EventArgs e)
        {
            this._extendProperty.CopyTo(this.ScanBdProp.ChipPropey as Chip5125RGBVExtendPropey);
            var chip = ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp);
            byte[] data = null;
            chip.GetMaskSecondReg(out data);
            // The tag string is what CompleteRequestSendExtendData checks before it shows the
            // success message, so it must stay equal to the literal used there.
            var req = TGProtocolParser.SetConfigRegisterWrite3(this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite3",
                false,
                data,
                null,
                this.CompleteRequestSendExtendData);

            this._serverProxy.SendRequestWriteData(req);
        }

        /// <summary>
        /// Completion callback for every write in this control; it may run off the UI thread, so it
        /// re-enters itself through Invoke before touching any window. A request counts as
        /// successful only when AckCode is 0, CommResult is Successful and PackResult is ok. A
        /// success box appears only for the tag "SetConfigRegisterWrite3", while a failure box
        /// appears for any tag.
        /// </summary>
        void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired == false)
            {
                string info = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Successful &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetConfigRegisterWrite3")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this._hsTable, out info))
                        {
                            info = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, string.Empty,
                            MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this._hsTable, out info))
                    {
                        info = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // Invoke blocks the calling thread until the UI thread has run the handler, and
                // the same EventArgs object is passed on.
                CompletePackageRequestEventHandler callback = this.CompleteRequestSendExtendData;
                this.Invoke(callback, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Sends two broadcast frames of eleven bytes: byte 0 is the module's driver chip type,
        /// followed by a fixed payload. The first frame carries 0x02 in bytes 3, 5, 7 and 9, and
        /// the second carries only zeros after the header.
        /// </summary>
        private void crystalButton_SetTwo_Click(object sender, EventArgs e)
        {
            byte chipType = (byte)this.ScanBdProp.StandardLedModuleProp.DriverChipType;
            byte[] data = new byte[] { chipType, 0X06, 0X00, 0X02, 0X00, 0X02, 0X00, 0X02, 0X00, 0X02, 0X00 };
            var req = TGProtocolParser.SetConfigRegisterWrite3(this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "setTwo",
                false,
                data,
                null,
                this.CompleteRequestSendExtendData);

            this._serverProxy.SendRequestWriteData(req);

            // Blocks the UI thread for 500 ms between the two writes; any completion callback that
            // arrives meanwhile waits in Invoke until the thread is free.
            Thread.Sleep(500);

            data = new byte[] { chipType, 0X06, 0X00, 0X00, 0X00, 0X00, 0X00, 0X00, 0X00, 0X00, 0X00 };
            req = TGProtocolParser.SetConfigRegisterWrite3(this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite3",
                false,
                data,
                null,
                this.CompleteRequestSendExtendData);

            this._serverProxy.SendRequestWriteData(req);
        }

        /// <summary>
        /// Same two-frame sequence as crystalButton_SetTwo_Click, except that the first frame
        /// carries 0x04 in bytes 3, 5, 7 and 9; the zero frame and the 500 ms pause follow in the
        /// same way.
        /// </summary>
        private void crystalButton_SoftwareSet_Click(object sender, EventArgs e)
        {
            byte chipType = (byte)this.ScanBdProp.StandardLedModuleProp.DriverChipType;
            byte[] data = new byte[] { chipType, 0X06, 0X00, 0X04, 0X00, 0X04, 0X00, 0X04, 0X00, 0X04, 0X00 };
            var req = TGProtocolParser.SetConfigRegisterWrite3(this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "setTwo",
                false,
                data,
                null,
                this.CompleteRequestSendExtendData);

            this._serverProxy.SendRequestWriteData(req);

            Thread.Sleep(500);

            data = new byte[] { chipType, 0X06, 0X00, 0X00, 0X00, 0X00, 0X00, 0X00, 0X00, 0X00, 0X00 };
            req = TGProtocolParser.SetConfigRegisterWrite3(this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite3",
                false,
                data,
                null,
                this.CompleteRequestSendExtendData);

            this._serverProxy.SendRequestWriteData(req);
        }

        /// <summary>
        /// The mode is flipped before EnabledControl runs, so GetConfigData sees the new value in
        /// _extendProperty. _isClick marks the call as user-driven, which lets leaving advanced
        /// mode parse the hex boxes back into the model.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            this._isClick = true;
            this._extendProperty.IsAdvancedMode = !this._extendProperty.IsAdvancedMode;
            EnabledControl(this._extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Entering advanced mode gives the button the label of the mode it will return to, shows
        /// the register panel and fills it with GetConfigData. Leaving hides the panel and, only
        /// after a user click, reads the hex boxes back with GetFormToBytes. The final assignment
        /// also runs for the call made on Load.
        /// </summary>
        private void EnabledControl(bool enable)
        {
            string key = string.Empty;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this._hsTable, out key))
                {
                    key = "普通模式";
                }
                this.crystalButton_expert.Text = key;
                this.panel_advance.Visible = true;
                GetConfigData();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", this._hsTable, out key))
                {
                    key = "高级模式";
                }
                this.panel_advance.Visible = false;
                this.crystalButton_expert.Text = key;
                if (_isClick)
                {
                    GetFormToBytes();
                    _isClick = false;
                }
            }

            this._extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// Builds an eleven-byte register frame from the hex boxes, decodes it through a config
        /// made from a clone of ScanBdProp, and copies the decoded options and gains back. Bytes 1
        /// and 2 stay zero, and bytes 9 and 10 are also taken from the red boxes. Text that is not
        /// hex, or that is above FF, makes Convert.ToByte throw.
        /// </summary>
        private void GetFormToBytes()
        {
            byte[] regBytes = new byte[11];
            regBytes[0] = (byte)this.ScanBdProp.StandardLedModuleProp.DriverChipType;
            regBytes[3] = Convert.ToByte(this.textBox_redLowReg.Text, 16);
            regBytes[4] = Convert.ToByte(this.textBox_redHighReg.Text, 16);
            regBytes[5] = Convert.ToByte(this.textBox_greenLowReg.Text, 16);
            regBytes[6] = Convert.ToByte(this.textBox_greenHighReg.Text, 16);
            regBytes[7] = Convert.ToByte(this.textBox_blueLowReg.Text, 16);
            regBytes[8] = Convert.ToByte(this.textBox_blueHighReg.Text, 16);
            regBytes[9] = Convert.ToByte(this.textBox_redLowReg.Text, 16);
            regBytes[10] = Convert.ToByte(this.textBox_redHighReg.Text, 16);
            // Works on a clone so FromBytes can change the config without touching ScanBdProp;
            // only the gains are copied back explicitly afterwards.
            ChipRegistorConfigBase extendBase = ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp.Clone() as ScanBoardProperty);
            extendBase.FromBytes(regBytes);
            var chip = extendBase as ChipMBI5125RegistorConfig;
            // The current mode flag is set on the decoded properties before CopyTo, so copying
            // them into _extendProperty does not replace the flag with whatever the frame decoded.
            chip.ExtendProperty.IsAdvancedMode = this._extendProperty.IsAdvancedMode;
            chip.ExtendProperty.CopyTo(_extendProperty);
            this.ScanBdProp.RedGain = chip.RedGain;
            this.ScanBdProp.GreenGain = chip.GreenGain;
            this.ScanBdProp.BlueGain = chip.BlueGain;
            // Refreshes the sliders and percentage texts from the decoded gains; a decoded gain
            // above 63 would make the slider assignment throw.
            GetGainToUI();
        }

        /// <summary>
        /// Produces the first-register bytes for the hex panel. It builds a config from a clone of
        /// ScanBdProp with the current gains, takes the mask and ORs the config's own bytes into it
        /// from index 3 onward; bytes 0..2 keep the mask's values. The mask array must be at least
        /// as long as the array returned by ToBytes.
        /// </summary>
        private void GetConfigData()
        {
            this._extendProperty.CopyTo(this.ScanBdProp.ChipPropey as Chip5125RGBVExtendPropey);
            var cloneBdProp = this.ScanBdProp.Clone() as ScanBoardProperty;
            // After a user click _extendProperty already holds the new mode, so inverting the flag
            // on the clone only makes the factory see the previous value while ScanBdProp itself
            // keeps the copied one.
            if (this._isClick)
            {
                (cloneBdProp.ChipPropey as Chip5125RGBVExtendPropey).IsAdvancedMode = !(cloneBdProp.ChipPropey as Chip5125RGBVExtendPropey).IsAdvancedMode;
            }
            ChipRegistorConfigBase ran = ChipRegistorConfigFactory.GetChipRegistorConfig(cloneBdProp);
            // Gains are narrowed to bytes; slider steps of 0..63 fit without loss.
            ran.RedGain = (byte)ScanBdProp.RedGain;
            ran.GreenGain = (byte)ScanBdProp.GreenGain;
            ran.BlueGain = (byte)ScanBdProp.BlueGain;
            ran.VRedGain = (byte)ScanBdProp.VRedGain;
            byte[] firstRegData, temData = null;
            temData = ran.ToBytes();
            ran.GetMask(out firstRegData);
            for (int j = 0; j < temData.Length; j++)
            {
                if (j > 2)
                {
                    firstRegData[j] = (byte)(firstRegData[j] | temData[j]);
                }
            }
            Initialize(firstRegData);
        }

        /// <summary>
        /// Fills the six hex boxes in one of two ways. Outside advanced mode it splits each
        /// colour's 16-bit RegValueConfigFirst into high and low bytes, for example 0x1A2B shows as
        /// "1A" and "2B". In advanced mode it shows bytes 3..8 of the frame as red low/high, green
        /// low/high and blue low/high in lowercase hex.
        /// </summary>
        private void Initialize(byte[] firstRegData)
        {
            if (!this._extendProperty.IsAdvancedMode)
            {
                this.textBox_redHighReg.Text = (this._extendProperty.RedProperty.RegValueConfigFirst >> 8).ToString("X2");
                this.textBox_redLowReg.Text = ((byte)this._extendProperty.RedProperty.RegValueConfigFirst).ToString("X2");
                this.textBox_greenHighReg.Text = (this._extendProperty.GreenProperty.RegValueConfigFirst >> 8).ToString("X2");
                this.textBox_greenLowReg.Text = ((byte)this._extendProperty.GreenProperty.RegValueConfigFirst).ToString("X2");
                this.textBox_blueHighReg.Text = (this._extendProperty.BlueProperty.RegValueConfigFirst >> 8).ToString("X2");
                this.textBox_blueLowReg.Text = ((byte)this._extendProperty.BlueProperty.RegValueConfigFirst).ToString("X2");
            }
            else
            {
                this.textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                this.textBox_redLowReg.Text = firstRegData[3].ToString("x2");
                this.textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                this.textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
                this.textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
                this.textBox_blueLowReg.Text = firstRegData[7].ToString("x2");
            }
        }

        /// <summary>
        /// Returns false without changing anything if a low-byte box is empty; the high-byte boxes
        /// are not checked. Otherwise each pair is combined as high &lt;&lt; 8 plus low, so "1A"
        /// and "2B" give 0x1A2B (6699). VRed gets the same value as red.
        /// </summary>
        public bool GetDataFromUI()
        {
            if (string.IsNullOrEmpty(this.textBox_redLowReg.Text) || string.IsNullOrEmpty(this.textBox_greenLowReg.Text) || string.IsNullOrEmpty(this.textBox_blueLowReg.Text))
            {
                return false;
            }

            this._extendProperty.RedProperty.RegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(this.textBox_redLowReg.Text, 16));
            this._extendProperty.GreenProperty.RegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_greenHighReg.Text, 16) << 8) + Convert.ToByte(this.textBox_greenLowReg.Text, 16));
            this._extendProperty.BlueProperty.RegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_blueHighReg.Text, 16) << 8) + Convert.ToByte(this.textBox_blueLowReg.Text, 16));
            this._extendProperty.VRedProperty.RegValueConfigFirst = this._extendProperty.RedProperty.RegValueConfigFirst;
            return true;
        }

        /// <summary>
        /// Reads the new mode from the bound model property rather than from SelectedValue, then
        /// passes red as the colour that changed.
        /// </summary>
        private void comboBox_RSettingNoise_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nioseMode = this._extendProperty.RedProperty.SettingNoise;
            UpdateUIFromModle(nioseMode, Color.Red);
        }

        /// <summary>
        /// Identifies which colour's combo box changed; it only drives the branches in
        /// UpdateUIFromModle.
        /// </summary>
        public enum Color
        {
            Red = 0,
            Green,
            Blue
        }

        /// <summary>
        /// Keeps the three noise settings consistent. Mode 0 on any colour checks HardwareResetOne
        /// (bound, so the model follows) and forces the other two colours to 0. A non-zero mode
        /// clears that box and is copied only into colours that are still 0. For example, red set
        /// to 2 with green 0 and blue 3 leaves green 2 and blue 3.
        /// </summary>
        private void UpdateUIFromModle(int nioseNum, Color color)
        {
            if (nioseNum == 0)
            {
                this.checkBox_HardwareResetOne.Checked = true;
                if (color == Color.Red)
                {
                    this._extendProperty.GreenProperty.SettingNoise = nioseNum;
                    this._extendProperty.BlueProperty.SettingNoise = nioseNum;
                }
                else if (color == Color.Green)
                {
                    this._extendProperty.BlueProperty.SettingNoise = nioseNum;
                    this._extendProperty.RedProperty.SettingNoise = nioseNum;
                }
                else if (color == Color.Blue)
                {
                    this._extendProperty.RedProperty.SettingNoise = nioseNum;
                    this._extendProperty.GreenProperty.SettingNoise = nioseNum;
                }
            }
            else
            {
                this.checkBox_HardwareResetOne.Checked = false;
                if (color == Color.Red)
                {
                    if (this._extendProperty.GreenProperty.SettingNoise == 0)
                    {
                        this._extendProperty.GreenProperty.SettingNoise = nioseNum;
                    }
                    if (this._extendProperty.BlueProperty.SettingNoise == 0)
                    {
                        this._extendProperty.BlueProperty.SettingNoise = nioseNum;
                    }
                }
                else if (color == Color.Green)
                {
                    if (this._extendProperty.RedProperty.SettingNoise == 0)
                    {
                        this._extendProperty.RedProperty.SettingNoise = nioseNum;
                    }
                    if (this._extendProperty.BlueProperty.SettingNoise == 0)
                    {
                        this._extendProperty.BlueProperty.SettingNoise = nioseNum;
                    }
                }
                else if (color == Color.Blue)
                {
                    if (this._extendProperty.RedProperty.SettingNoise == 0)
                    {
                        this._extendProperty.RedProperty.SettingNoise = nioseNum;
                    }
                    if (this._extendProperty.GreenProperty.SettingNoise == 0)
                    {
                        this._extendProperty.GreenProperty.SettingNoise = nioseNum;
                    }
                }
            }
        }

        private void comboBox_GSettingNoise_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nioseMode = this._extendProperty.GreenProperty.SettingNoise;
            UpdateUIFromModle(nioseMode, Color.Green);
        }

        private void comboBox_BSettingNoise_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nioseMode = this._extendProperty.BlueProperty.SettingNoise;
            UpdateUIFromModle(nioseMode, Color.Blue);
        }

        /// <summary>
        /// Only marks the text as edited; the value is applied on Enter or on LostFocus.
        /// </summary>
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            this._textValueIsChanged = true;
        }

        /// <summary>
        /// Converts the typed percentage to a step and applies it by setting the slider and calling
        /// the scroll handler, which rewrites the text in canonical form and stores the step in
        /// ScanBdProp. For example, typing 50.5 leaves the slider at 27 and the text at about 50.2.
        /// When the text is rejected, nothing changes.
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int currentGain = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_RedGain.Text, out currentGain))
            {
                return;
            }
            this.hScrollBar_RGain.Value = currentGain;
            this.hScrollBar_RGain_Scroll(this,
                new ScrollEventArgs(ScrollEventType.EndScroll, currentGain));
        }

        /// <summary>
        /// Applies the typed value only if the shared edit flag is set, and clears the flag first;
        /// the apply step rewrites the text through the scroll handler, which sets the flag again.
        /// </summary>
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            if (this._textValueIsChanged)
            {
                this._textValueIsChanged = false;
                this.floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            this._textValueIsChanged = true;
        }

        /// <summary>
        /// Green counterpart of the red Enter handler: it parses the text, sets the green slider
        /// and lets its scroll handler store the step.
        /// </summary>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int currentGain = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, out currentGain))
            {
                return;
            }
            this.hScrollBar_GGain.Value = currentGain;
            this.hScrollBar_GGain_Scroll(this,
                new ScrollEventArgs(ScrollEventType.EndScroll, currentGain));
        }

        /// <summary>
        /// Green counterpart of the red LostFocus handler; it runs the Enter handler with nulls,
        /// which the handler ignores.
        /// </summary>
        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (this._textValueIsChanged)
            {
                this._textValueIsChanged = false;
                this.floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            this._textValueIsChanged = true;
        }

        /// <summary>
        /// Blue counterpart of the red Enter handler: it parses the text, sets the blue slider and
        /// lets its scroll handler store the step.
        /// </summary>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int currentGain = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, out currentGain))
            {
                return;
            }
            this.hScrollBar_BGain.Value = currentGain;
            this.hScrollBar_BGain_Scroll(this,
                new ScrollEventArgs(ScrollEventType.EndScroll, currentGain));
        }

        /// <summary>
        /// Blue counterpart of the red LostFocus handler, using the same shared edit flag.
        /// </summary>
        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (this._textValueIsChanged)
            {
                this._textValueIsChanged = false;
                this.floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// Turns a percentage string into a gain step. Empty text shows a localized format message
        /// and returns false; any other text is parsed with Convert.ToSingle, which throws here on
        /// non-numeric input. The value is clamped to 0..101 and mapped with GetGainValue, so 101
        /// gives (101 - 94.4) / 1.4 = 4.7, truncated to 4, plus 59, which is step 63.
        /// </summary>
        private bool GetGainStepBySetting(string setCurrent, out int currentGain)
        {
            currentGain = 0;
            if (setCurrent == "")
            {
                string info = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", this._hsTable, out info))
                {
                    info = "格式不正确！（请输入0~100之间十进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, info, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            float current = Convert.ToSingle(setCurrent);
            if (current < 0f)
            {
                current = 0.0f;
            }
            if (current > 101.0f)
            {
                current = 101.0f;
            }
            currentGain = GetGainValue(current);
            return true;
        }

        /// <summary>
        /// Disposes the designer container along with the base control; the BindingSource fields
        /// are not added to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. panel_advance is added to Controls before panel_expert, so it sits
        /// above it in z-order and covers the option rows whenever EnabledControl makes it visible.
        /// The gain sliders allow 0..63 with a LargeChange of 1, and crystalButton_SetOne and
        /// checkBox_HardwareResetOne start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_expert = new System.Windows.Forms.Panel();
            this.comboBox_OEPlusWidth = new System.Windows.Forms.ComboBox();
            this.crystalButton_SoftwareSet = new Nova.Control.CrystalButton();
            this.label_SoftwareReset = new System.Windows.Forms.Label();
            this.crystalButton_SetTwo = new Nova.Control.CrystalButton();
            this.label_HardwareResetTwo = new System.Windows.Forms.Label();
            this.crystalButton_SetOne = new Nova.Control.CrystalButton();
            this.checkBox_HardwareResetOne = new System.Windows.Forms.CheckBox();
            this.label_OEPlusWidth = new System.Windows.Forms.Label();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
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
            this.comboBox_BSettingNoise = new System.Windows.Forms.ComboBox();
            this.comboBox_GSettingNoise = new System.Windows.Forms.ComboBox();
            this.comboBox_RSettingNoise = new System.Windows.Forms.ComboBox();
            this.label_SettingNoise = new System.Windows.Forms.Label();
            this.comboBox_BGhostModle = new System.Windows.Forms.ComboBox();
            this.comboBox_GGhostModle = new System.Windows.Forms.ComboBox();
            this.comboBox_RGhostModle = new System.Windows.Forms.ComboBox();
            this.label_GhostModle = new System.Windows.Forms.Label();
            this.comboBox_BGhostStall = new System.Windows.Forms.ComboBox();
            this.comboBox_GGhostStall = new System.Windows.Forms.ComboBox();
            this.comboBox_RGhostStall = new System.Windows.Forms.ComboBox();
            this.label_GhostStall = new System.Windows.Forms.Label();
            this.checkBox_BRefreshUp = new System.Windows.Forms.CheckBox();
            this.checkBox_GRefreshUp = new System.Windows.Forms.CheckBox();
            this.checkBox_RRefreshUp = new System.Windows.Forms.CheckBox();
            this.label_refreshUp = new System.Windows.Forms.Label();
            this.checkBox_BLowCompsention = new System.Windows.Forms.CheckBox();
            this.checkBox_GLowCompsention = new System.Windows.Forms.CheckBox();
            this.checkBox_RLowCompsention = new System.Windows.Forms.CheckBox();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_LowCompsention = new System.Windows.Forms.Label();
            this.panel_advance = new System.Windows.Forms.Panel();
            this.groupBox_first = new System.Windows.Forms.GroupBox();
            this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
            this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
            this.label_lowByte = new System.Windows.Forms.Label();
            this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
            this.label_hightByte = new System.Windows.Forms.Label();
            this.textBox_redHighReg = new System.Windows.Forms.TextBox();
            this.label_blue = new System.Windows.Forms.Label();
            this.textBox_redLowReg = new System.Windows.Forms.TextBox();
            this.label_green = new System.Windows.Forms.Label();
            this.label_red = new System.Windows.Forms.Label();
            this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.panel_expert.SuspendLayout();
            this.groupBox_Gain.SuspendLayout();
            this.panel_advance.SuspendLayout();
            this.groupBox_first.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.comboBox_OEPlusWidth);
            this.panel_expert.Controls.Add(this.crystalButton_SoftwareSet);
            this.panel_expert.Controls.Add(this.label_SoftwareReset);
            this.panel_expert.Controls.Add(this.crystalButton_SetTwo);
            this.panel_expert.Controls.Add(this.label_HardwareResetTwo);
            this.panel_expert.Controls.Add(this.crystalButton_SetOne);
            this.panel_expert.Controls.Add(this.checkBox_HardwareResetOne);
            this.panel_expert.Controls.Add(this.label_OEPlusWidth);
            this.panel_expert.Controls.Add(this.groupBox_Gain);
            this.panel_expert.Controls.Add(this.comboBox_BSettingNoise);
            this.panel_expert.Controls.Add(this.comboBox_GSettingNoise);
            this.panel_expert.Controls.Add(this.comboBox_RSettingNoise);
            this.panel_expert.Controls.Add(this.label_SettingNoise);
            this.panel_expert.Controls.Add(this.comboBox_BGhostModle);
            this.panel_expert.Controls.Add(this.comboBox_GGhostModle);
            this.panel_expert.Controls.Add(this.comboBox_RGhostModle);
            this.panel_expert.Controls.Add(this.label_GhostModle);
            this.panel_expert.Controls.Add(this.comboBox_BGhostStall);
            this.panel_expert.Controls.Add(this.comboBox_GGhostStall);
            this.panel_expert.Controls.Add(this.comboBox_RGhostStall);
            this.panel_expert.Controls.Add(this.label_GhostStall);
            this.panel_expert.Controls.Add(this.checkBox_BRefreshUp);
            this.panel_expert.Controls.Add(this.checkBox_GRefreshUp);
            this.panel_expert.Controls.Add(this.checkBox_RRefreshUp);
            this.panel_expert.Controls.Add(this.label_refreshUp);
            this.panel_expert.Controls.Add(this.checkBox_BLowCompsention);
            this.panel_expert.Controls.Add(this.checkBox_GLowCompsention);
            this.panel_expert.Controls.Add(this.checkBox_RLowCompsention);
            this.panel_expert.Controls.Add(this.label_blueChip);
            this.panel_expert.Controls.Add(this.label_greenChip);
            this.panel_expert.Controls.Add(this.label_redChip);
            this.panel_expert.Controls.Add(this.label_LowCompsention);
            this.panel_expert.Location = new System.Drawing.Point(34, 6);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(477, 453);
            this.panel_expert.TabIndex = 0;
            // 
            // comboBox_OEPlusWidth
            // 
            this.comboBox_OEPlusWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OEPlusWidth.FormattingEnabled = true;
            this.comboBox_OEPlusWidth.Location = new System.Drawing.Point(139, 357);
            this.comboBox_OEPlusWidth.Name = "comboBox_OEPlusWidth";
            this.comboBox_OEPlusWidth.Size = new System.Drawing.Size(73, 20);
            this.comboBox_OEPlusWidth.TabIndex = 198;
            // 
            // crystalButton_SoftwareSet
            // 
            this.crystalButton_SoftwareSet.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_SoftwareSet.AutoEllipsis = true;
            this.crystalButton_SoftwareSet.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SoftwareSet.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SoftwareSet.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SoftwareSet.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SoftwareSet.ButtonCornorRadius = 3;
            this.crystalButton_SoftwareSet.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SoftwareSet.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SoftwareSet.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SoftwareSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SoftwareSet.IsButtonFoucs = false;
            this.crystalButton_SoftwareSet.Location = new System.Drawing.Point(137, 422);
            this.crystalButton_SoftwareSet.Name = "crystalButton_SoftwareSet";
            this.crystalButton_SoftwareSet.Size = new System.Drawing.Size(73, 23);
            this.crystalButton_SoftwareSet.TabIndex = 197;
            this.crystalButton_SoftwareSet.Text = "执行";
            this.crystalButton_SoftwareSet.Transparency = 50;
            this.crystalButton_SoftwareSet.UseVisualStyleBackColor = false;
            this.crystalButton_SoftwareSet.Click += new System.EventHandler(this.crystalButton_SoftwareSet_Click);
            // 
            // label_SoftwareReset
            // 
            this.label_SoftwareReset.AutoEllipsis = true;
            this.label_SoftwareReset.Location = new System.Drawing.Point(16, 422);
            this.label_SoftwareReset.Name = "label_SoftwareReset";
            this.label_SoftwareReset.Size = new System.Drawing.Size(88, 20);
            this.label_SoftwareReset.TabIndex = 196;
            this.label_SoftwareReset.Text = "软件重置";
            this.label_SoftwareReset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_SetTwo
            // 
            this.crystalButton_SetTwo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_SetTwo.AutoEllipsis = true;
            this.crystalButton_SetTwo.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetTwo.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetTwo.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetTwo.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetTwo.ButtonCornorRadius = 3;
            this.crystalButton_SetTwo.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetTwo.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetTwo.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetTwo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetTwo.IsButtonFoucs = false;
            this.crystalButton_SetTwo.Location = new System.Drawing.Point(137, 389);
            this.crystalButton_SetTwo.Name = "crystalButton_SetTwo";
            this.crystalButton_SetTwo.Size = new System.Drawing.Size(73, 23);
            this.crystalButton_SetTwo.TabIndex = 195;
            this.crystalButton_SetTwo.Text = "执行";
            this.crystalButton_SetTwo.Transparency = 50;
            this.crystalButton_SetTwo.UseVisualStyleBackColor = false;
            this.crystalButton_SetTwo.Click += new System.EventHandler(this.crystalButton_SetTwo_Click);
            // 
            // label_HardwareResetTwo
            // 
            this.label_HardwareResetTwo.AutoEllipsis = true;
            this.label_HardwareResetTwo.Location = new System.Drawing.Point(14, 390);
            this.label_HardwareResetTwo.Name = "label_HardwareResetTwo";
            this.label_HardwareResetTwo.Size = new System.Drawing.Size(88, 20);
            this.label_HardwareResetTwo.TabIndex = 194;
            this.label_HardwareResetTwo.Text = "硬件重置";
            this.label_HardwareResetTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_SetOne
            // 
            this.crystalButton_SetOne.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.crystalButton_SetOne.AutoEllipsis = true;
            this.crystalButton_SetOne.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetOne.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetOne.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetOne.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetOne.ButtonCornorRadius = 3;
            this.crystalButton_SetOne.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetOne.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetOne.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetOne.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetOne.IsButtonFoucs = false;
            this.crystalButton_SetOne.Location = new System.Drawing.Point(376, 395);
            this.crystalButton_SetOne.Name = "crystalButton_SetOne";
            this.crystalButton_SetOne.Size = new System.Drawing.Size(73, 23);
            this.crystalButton_SetOne.TabIndex = 193;
            this.crystalButton_SetOne.Text = "执行";
            this.crystalButton_SetOne.Transparency = 50;
            this.crystalButton_SetOne.UseVisualStyleBackColor = false;
            this.crystalButton_SetOne.Visible = false;
            this.crystalButton_SetOne.Click += new System.EventHandler(this.crystalButton_SetOne_Click);
            // 
            // checkBox_HardwareResetOne
            // 
            this.checkBox_HardwareResetOne.AutoEllipsis = true;
            this.checkBox_HardwareResetOne.Location = new System.Drawing.Point(257, 396);
            this.checkBox_HardwareResetOne.Name = "checkBox_HardwareResetOne";
            this.checkBox_HardwareResetOne.Size = new System.Drawing.Size(96, 23);
            this.checkBox_HardwareResetOne.TabIndex = 192;
            this.checkBox_HardwareResetOne.Text = "硬件重置1";
            this.checkBox_HardwareResetOne.UseVisualStyleBackColor = true;
            this.checkBox_HardwareResetOne.Visible = false;
            // 
            // label_OEPlusWidth
            // 
            this.label_OEPlusWidth.AutoEllipsis = true;
            this.label_OEPlusWidth.Location = new System.Drawing.Point(14, 357);
            this.label_OEPlusWidth.Name = "label_OEPlusWidth";
            this.label_OEPlusWidth.Size = new System.Drawing.Size(110, 20);
            this.label_OEPlusWidth.TabIndex = 190;
            this.label_OEPlusWidth.Text = "OE脉宽（toepl）:";
            this.label_OEPlusWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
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
            this.groupBox_Gain.Location = new System.Drawing.Point(16, 227);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(436, 114);
            this.groupBox_Gain.TabIndex = 189;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(416, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(416, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(416, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(366, 78);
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
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(365, 49);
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
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(366, 21);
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
            this.hScrollBar_BGain.Maximum = 63;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(322, 20);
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
            this.hScrollBar_GGain.Maximum = 63;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(322, 20);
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
            this.hScrollBar_RGain.Maximum = 63;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(323, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // comboBox_BSettingNoise
            // 
            this.comboBox_BSettingNoise.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BSettingNoise.FormattingEnabled = true;
            this.comboBox_BSettingNoise.Location = new System.Drawing.Point(378, 201);
            this.comboBox_BSettingNoise.Name = "comboBox_BSettingNoise";
            this.comboBox_BSettingNoise.Size = new System.Drawing.Size(74, 20);
            this.comboBox_BSettingNoise.TabIndex = 188;
            this.comboBox_BSettingNoise.SelectedIndexChanged += new System.EventHandler(this.comboBox_BSettingNoise_SelectedIndexChanged);
            // 
            // comboBox_GSettingNoise
            // 
            this.comboBox_GSettingNoise.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSettingNoise.FormattingEnabled = true;
            this.comboBox_GSettingNoise.Location = new System.Drawing.Point(247, 201);
            this.comboBox_GSettingNoise.Name = "comboBox_GSettingNoise";
            this.comboBox_GSettingNoise.Size = new System.Drawing.Size(77, 20);
            this.comboBox_GSettingNoise.TabIndex = 187;
            this.comboBox_GSettingNoise.SelectedIndexChanged += new System.EventHandler(this.comboBox_GSettingNoise_SelectedIndexChanged);
            // 
            // comboBox_RSettingNoise
            // 
            this.comboBox_RSettingNoise.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RSettingNoise.FormattingEnabled = true;
            this.comboBox_RSettingNoise.Location = new System.Drawing.Point(128, 200);
            this.comboBox_RSettingNoise.Name = "comboBox_RSettingNoise";
            this.comboBox_RSettingNoise.Size = new System.Drawing.Size(78, 20);
            this.comboBox_RSettingNoise.TabIndex = 186;
            this.comboBox_RSettingNoise.SelectedIndexChanged += new System.EventHandler(this.comboBox_RSettingNoise_SelectedIndexChanged);
            // 
            // label_SettingNoise
            // 
            this.label_SettingNoise.AutoEllipsis = true;
            this.label_SettingNoise.Location = new System.Drawing.Point(14, 200);
            this.label_SettingNoise.Name = "label_SettingNoise";
            this.label_SettingNoise.Size = new System.Drawing.Size(98, 20);
            this.label_SettingNoise.TabIndex = 185;
            this.label_SettingNoise.Text = "抗噪声设定:";
            this.label_SettingNoise.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BGhostModle
            // 
            this.comboBox_BGhostModle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BGhostModle.FormattingEnabled = true;
            this.comboBox_BGhostModle.Location = new System.Drawing.Point(378, 158);
            this.comboBox_BGhostModle.Name = "comboBox_BGhostModle";
            this.comboBox_BGhostModle.Size = new System.Drawing.Size(74, 20);
            this.comboBox_BGhostModle.TabIndex = 184;
            // 
            // comboBox_GGhostModle
            // 
            this.comboBox_GGhostModle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GGhostModle.FormattingEnabled = true;
            this.comboBox_GGhostModle.Location = new System.Drawing.Point(247, 158);
            this.comboBox_GGhostModle.Name = "comboBox_GGhostModle";
            this.comboBox_GGhostModle.Size = new System.Drawing.Size(77, 20);
            this.comboBox_GGhostModle.TabIndex = 183;
            // 
            // comboBox_RGhostModle
            // 
            this.comboBox_RGhostModle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RGhostModle.FormattingEnabled = true;
            this.comboBox_RGhostModle.Location = new System.Drawing.Point(128, 157);
            this.comboBox_RGhostModle.Name = "comboBox_RGhostModle";
            this.comboBox_RGhostModle.Size = new System.Drawing.Size(78, 20);
            this.comboBox_RGhostModle.TabIndex = 182;
            // 
            // label_GhostModle
            // 
            this.label_GhostModle.AutoEllipsis = true;
            this.label_GhostModle.Location = new System.Drawing.Point(14, 157);
            this.label_GhostModle.Name = "label_GhostModle";
            this.label_GhostModle.Size = new System.Drawing.Size(98, 20);
            this.label_GhostModle.TabIndex = 181;
            this.label_GhostModle.Text = "消鬼影模式选择:";
            this.label_GhostModle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BGhostStall
            // 
            this.comboBox_BGhostStall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BGhostStall.FormattingEnabled = true;
            this.comboBox_BGhostStall.Location = new System.Drawing.Point(378, 118);
            this.comboBox_BGhostStall.Name = "comboBox_BGhostStall";
            this.comboBox_BGhostStall.Size = new System.Drawing.Size(74, 20);
            this.comboBox_BGhostStall.TabIndex = 180;
            // 
            // comboBox_GGhostStall
            // 
            this.comboBox_GGhostStall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GGhostStall.FormattingEnabled = true;
            this.comboBox_GGhostStall.Location = new System.Drawing.Point(247, 118);
            this.comboBox_GGhostStall.Name = "comboBox_GGhostStall";
            this.comboBox_GGhostStall.Size = new System.Drawing.Size(77, 20);
            this.comboBox_GGhostStall.TabIndex = 179;
            // 
            // comboBox_RGhostStall
            // 
            this.comboBox_RGhostStall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RGhostStall.FormattingEnabled = true;
            this.comboBox_RGhostStall.Location = new System.Drawing.Point(128, 117);
            this.comboBox_RGhostStall.Name = "comboBox_RGhostStall";
            this.comboBox_RGhostStall.Size = new System.Drawing.Size(78, 20);
            this.comboBox_RGhostStall.TabIndex = 178;
            // 
            // label_GhostStall
            // 
            this.label_GhostStall.AutoEllipsis = true;
            this.label_GhostStall.Location = new System.Drawing.Point(14, 117);
            this.label_GhostStall.Name = "label_GhostStall";
            this.label_GhostStall.Size = new System.Drawing.Size(98, 20);
            this.label_GhostStall.TabIndex = 79;
            this.label_GhostStall.Text = "消鬼影档位设定:";
            this.label_GhostStall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BRefreshUp
            // 
            this.checkBox_BRefreshUp.AutoEllipsis = true;
            this.checkBox_BRefreshUp.Location = new System.Drawing.Point(389, 78);
            this.checkBox_BRefreshUp.Name = "checkBox_BRefreshUp";
            this.checkBox_BRefreshUp.Size = new System.Drawing.Size(81, 23);
            this.checkBox_BRefreshUp.TabIndex = 78;
            this.checkBox_BRefreshUp.Text = "开启";
            this.checkBox_BRefreshUp.UseVisualStyleBackColor = true;
            // 
            // checkBox_GRefreshUp
            // 
            this.checkBox_GRefreshUp.AutoEllipsis = true;
            this.checkBox_GRefreshUp.Location = new System.Drawing.Point(257, 78);
            this.checkBox_GRefreshUp.Name = "checkBox_GRefreshUp";
            this.checkBox_GRefreshUp.Size = new System.Drawing.Size(81, 23);
            this.checkBox_GRefreshUp.TabIndex = 77;
            this.checkBox_GRefreshUp.Text = "开启";
            this.checkBox_GRefreshUp.UseVisualStyleBackColor = true;
            // 
            // checkBox_RRefreshUp
            // 
            this.checkBox_RRefreshUp.AutoEllipsis = true;
            this.checkBox_RRefreshUp.Location = new System.Drawing.Point(139, 78);
            this.checkBox_RRefreshUp.Name = "checkBox_RRefreshUp";
            this.checkBox_RRefreshUp.Size = new System.Drawing.Size(81, 23);
            this.checkBox_RRefreshUp.TabIndex = 76;
            this.checkBox_RRefreshUp.Text = "开启";
            this.checkBox_RRefreshUp.UseVisualStyleBackColor = true;
            // 
            // label_refreshUp
            // 
            this.label_refreshUp.AutoEllipsis = true;
            this.label_refreshUp.Location = new System.Drawing.Point(14, 78);
            this.label_refreshUp.Name = "label_refreshUp";
            this.label_refreshUp.Size = new System.Drawing.Size(88, 20);
            this.label_refreshUp.TabIndex = 75;
            this.label_refreshUp.Text = "刷新提升:";
            this.label_refreshUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BLowCompsention
            // 
            this.checkBox_BLowCompsention.AutoEllipsis = true;
            this.checkBox_BLowCompsention.Location = new System.Drawing.Point(391, 40);
            this.checkBox_BLowCompsention.Name = "checkBox_BLowCompsention";
            this.checkBox_BLowCompsention.Size = new System.Drawing.Size(79, 23);
            this.checkBox_BLowCompsention.TabIndex = 74;
            this.checkBox_BLowCompsention.Text = "开启";
            this.checkBox_BLowCompsention.UseVisualStyleBackColor = true;
            // 
            // checkBox_GLowCompsention
            // 
            this.checkBox_GLowCompsention.AutoEllipsis = true;
            this.checkBox_GLowCompsention.Location = new System.Drawing.Point(257, 40);
            this.checkBox_GLowCompsention.Name = "checkBox_GLowCompsention";
            this.checkBox_GLowCompsention.Size = new System.Drawing.Size(78, 23);
            this.checkBox_GLowCompsention.TabIndex = 73;
            this.checkBox_GLowCompsention.Text = "开启";
            this.checkBox_GLowCompsention.UseVisualStyleBackColor = true;
            // 
            // checkBox_RLowCompsention
            // 
            this.checkBox_RLowCompsention.AutoEllipsis = true;
            this.checkBox_RLowCompsention.Location = new System.Drawing.Point(139, 40);
            this.checkBox_RLowCompsention.Name = "checkBox_RLowCompsention";
            this.checkBox_RLowCompsention.Size = new System.Drawing.Size(81, 23);
            this.checkBox_RLowCompsention.TabIndex = 72;
            this.checkBox_RLowCompsention.Text = "开启";
            this.checkBox_RLowCompsention.UseVisualStyleBackColor = true;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(363, 9);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 71;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(231, 9);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 70;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(113, 9);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 69;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_LowCompsention
            // 
            this.label_LowCompsention.AutoEllipsis = true;
            this.label_LowCompsention.Location = new System.Drawing.Point(14, 40);
            this.label_LowCompsention.Name = "label_LowCompsention";
            this.label_LowCompsention.Size = new System.Drawing.Size(88, 20);
            this.label_LowCompsention.TabIndex = 65;
            this.label_LowCompsention.Text = "低灰补偿:";
            this.label_LowCompsention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_advance
            // 
            this.panel_advance.Controls.Add(this.groupBox_first);
            this.panel_advance.Location = new System.Drawing.Point(34, 9);
            this.panel_advance.Name = "panel_advance";
            this.panel_advance.Size = new System.Drawing.Size(477, 341);
            this.panel_advance.TabIndex = 199;
            // 
            // groupBox_first
            // 
            this.groupBox_first.Controls.Add(this.textBox_greenHighReg);
            this.groupBox_first.Controls.Add(this.textBox_blueLowReg);
            this.groupBox_first.Controls.Add(this.label_lowByte);
            this.groupBox_first.Controls.Add(this.textBox_greenLowReg);
            this.groupBox_first.Controls.Add(this.label_hightByte);
            this.groupBox_first.Controls.Add(this.textBox_redHighReg);
            this.groupBox_first.Controls.Add(this.label_blue);
            this.groupBox_first.Controls.Add(this.textBox_redLowReg);
            this.groupBox_first.Controls.Add(this.label_green);
            this.groupBox_first.Controls.Add(this.label_red);
            this.groupBox_first.Controls.Add(this.textBox_blueHighReg);
            this.groupBox_first.Location = new System.Drawing.Point(16, 24);
            this.groupBox_first.Name = "groupBox_first";
            this.groupBox_first.Size = new System.Drawing.Size(440, 243);
            this.groupBox_first.TabIndex = 8;
            this.groupBox_first.TabStop = false;
            this.groupBox_first.Text = "第一组寄存器";
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new System.Drawing.Point(121, 127);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new System.Drawing.Point(285, 175);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new System.Drawing.Point(283, 43);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new System.Drawing.Size(78, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new System.Drawing.Point(285, 127);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new System.Drawing.Point(124, 43);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new System.Drawing.Size(78, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new System.Drawing.Point(121, 79);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redHighReg.TabIndex = 1;
            // 
            // label_blue
            // 
            this.label_blue.AutoEllipsis = true;
            this.label_blue.Location = new System.Drawing.Point(33, 175);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(53, 20);
            this.label_blue.TabIndex = 3;
            this.label_blue.Text = "蓝芯片：";
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new System.Drawing.Point(285, 79);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new System.Drawing.Size(66, 21);
            this.textBox_redLowReg.TabIndex = 2;
            // 
            // label_green
            // 
            this.label_green.AutoEllipsis = true;
            this.label_green.Location = new System.Drawing.Point(33, 127);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(53, 20);
            this.label_green.TabIndex = 2;
            this.label_green.Text = "绿芯片：";
            // 
            // label_red
            // 
            this.label_red.AutoEllipsis = true;
            this.label_red.Location = new System.Drawing.Point(33, 79);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(53, 20);
            this.label_red.TabIndex = 1;
            this.label_red.Text = "红芯片：";
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new System.Drawing.Point(121, 175);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new System.Drawing.Size(65, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.AutoEllipsis = true;
            this.crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_expert.ButtonCornorRadius = 5;
            this.crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_expert.IsButtonFoucs = false;
            this.crystalButton_expert.Location = new System.Drawing.Point(28, 473);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_expert.TabIndex = 61;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // UC_MBI5125Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_advance);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.panel_expert);
            this.Name = "UC_MBI5125Extend";
            this.Size = new System.Drawing.Size(538, 514);
            this.Load += new System.EventHandler(this.UC_MBI5125Extend_Load);
            this.panel_expert.ResumeLayout(false);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.panel_advance.ResumeLayout(false);
            this.groupBox_first.ResumeLayout(false);
            this.groupBox_first.PerformLayout();
            this.ResumeLayout(false);
        }

       /// <summary>
       /// Created here so InitialUI always has an instance to bind, even if the host never assigns
       /// ExtendProperty; its IsAdvancedMode decides which panel shows after Load.
       /// </summary>
       private Chip5125RGBVExtendPropey _extendProperty = new Chip5125RGBVExtendPropey();
    }
}
