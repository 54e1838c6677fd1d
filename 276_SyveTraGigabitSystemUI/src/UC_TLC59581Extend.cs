/*
 * Presents a panel of extended LED driver-chip register settings plus a red gamma-table preset
 * choice, and sends them to scan boards over a selected port. On Load, UpdateLanguage swaps the
 * default option texts for localized ones, the scan board's red gamma table is copied into
 * _gammaTable, and InitialUI fills one BindingSource per combo box with name/value pairs and binds
 * every editor two-way to a property of ExtendProperty. The preset buttons replace the gamma table
 * from a file, and the send button pushes two configuration registers followed by the gamma table
 * as a file. Replies come back through CompleteRequestSendExtendData, which moves itself onto the
 * UI thread before showing a message. ScanBdProp must be assigned before the control loads,
 * because Load reads its RedGammaTable without a null check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using System.IO;
using Nova.Windows.Forms;
using Nova.Control.Button;
using Nova.IO.Port;
using System.Collections;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_TLC59581Extend : UserControl
    {
        /// <summary>
        /// Every editor binds to this instance when InitialUI runs; assigning a new object through
        /// ExtendProperty afterwards leaves the existing bindings on the old one.
        /// </summary>
        private ChipTLC59581ExtendProperty _extendProperty = new ChipTLC59581ExtendProperty();
        /// <summary>
        /// Load copies exactly 512 bytes from ScanBdProp.RedGammaTable into this array, so that
        /// table needs at least 512 entries or Array.Copy throws. A preset click replaces the array
        /// with whatever the gamma file yields.
        /// </summary>
        private byte[] _gammaTable = new byte[512];
        /// <summary>
        /// Default option texts. UpdateLanguage may overwrite entries by index, and InitialUI reads
        /// them when it builds the list items, so the language pass must come first.
        /// </summary>
        private string[] _lowControlStr = new string[] { "较弱增强", "中等增强", "较强增强", "高等增强" };
        private string[] _improveTheLowAsh = new string[] { "弱", "通用", "中等", "高等" };
        private string[] _netgatVolateCtrlStr = new string[] { "强", "高", "中", "弱" };
        private string[] _gclkStr = new string[] { "单边沿触发", "双边沿触发" };
        /// <summary>
        /// CLOSE labels each "off" entry; MODE is the prefix for the numbered precharge entries.
        /// Both are replaced by UpdateLanguage when a translation exists.
        /// </summary>
        private string CLOSE = "关闭";
        private string MODE = "模式";
        /// <summary>
        /// File names appended to ConstValue.COMMONDATA_PATH by GetFileGammaTable.
        /// </summary>
        private string GAMMANAMEA = "GoodGamma_A.gamdat";
        private string GAMMANAMEB = "GoodGamma_B.gamdat";
        /// <summary>
        /// Each combo box gets its own BindingSource. Sharing one source between the red, green and
        /// blue boxes would give them one currency position, so picking a value in one would move
        /// the others.
        /// </summary>
        private BindingSource _redControl = new BindingSource();
        private BindingSource _greenControl = new BindingSource();
        private BindingSource _blueControl = new BindingSource();
        private BindingSource _lowControl = new BindingSource();
        private BindingSource _rInterference = new BindingSource();
        private BindingSource _gInterference = new BindingSource();
        private BindingSource _bInterference = new BindingSource();
        private BindingSource _rNetVolatageCtrl = new BindingSource();
        private BindingSource _gNetVolatageCtrl = new BindingSource();
        private BindingSource _bNetVolatageCtrl = new BindingSource();
        private BindingSource _gclk = new BindingSource();
        private BindingSource _prechargeModeControl = new BindingSource();
        private BindingSource _caterpillarElimination = new BindingSource();
        /// <summary>
        /// The settings object the chip register configuration is meant to reflect; every control
        /// in InitialUI writes into it as soon as its value changes.
        /// </summary>
        public ChipTLC59581ExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }
        /// <summary>
        /// Read on Load, read and written by the preset buttons, and passed to the register-config
        /// factory when sending.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }
        /// <summary>
        /// SendExtendValue returns silently while this is null.
        /// </summary>
        private string _selectedPortName;
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }
        /// <summary>
        /// Carries the write requests; SendExtendValue does nothing while it is null.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }
        /// <summary>
        /// Records the preset button last shown as selected; only AllowSenderSingleRidge writes it.
        /// </summary>
        PopButton _popButton;
        /// <summary>
        /// Language table cached by UpdateLanguage and reused for the send and result messages.
        /// </summary>
        Hashtable _hsTable;
        public UC_TLC59581Extend()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must run once: a second call would append duplicate list items and add a second binding
        /// for the same control property. The bindings use formatting off and OnPropertyChanged, so
        /// the bound property is written on every selection change rather than on validation.
        /// </summary>
        public void InitialUI()
        {
            Binding binding = null;
            // Only the first two passes add an item, so the GCLK list ends up with two entries
            // whose values are 0 and 1.
            for (int i = 0; i < 3; i++)
            {
                ComboBoxDataSet dataSet = null;
                if (i < 2)
                {
                    dataSet = new ComboBoxDataSet(_gclkStr[i], (byte)i);
                    _gclk.Add(dataSet);
                }
            }
            // The precharge values do not follow the display order: CLOSE maps to 4, then the
            // three mode entries map to 0, 2 and 3, so the value 1 is never offered. For example,
            // choosing the second mode entry stores 2.
            ComboBoxDataSet dataSetEmpty = new ComboBoxDataSet(CLOSE, (byte)4);
            _prechargeModeControl.Add(dataSetEmpty);
            // Builds the text by appending the number to MODE, for example MODE followed by "1".
            dataSetEmpty = new ComboBoxDataSet(MODE + 1.ToString(), (byte)0);
            _prechargeModeControl.Add(dataSetEmpty);
            dataSetEmpty = new ComboBoxDataSet(MODE + 2.ToString(), (byte)2);
            _prechargeModeControl.Add(dataSetEmpty);
            dataSetEmpty = new ComboBoxDataSet(MODE + 3.ToString(), (byte)3);
            _prechargeModeControl.Add(dataSetEmpty);
            // DisplayMember and ValueMember are set before DataSource, and the SelectedValue
            // binding is added after it, so the bound value can be matched against the loaded
            // items.
            comboBox_GCLK.DisplayMember = "Name";
            comboBox_GCLK.ValueMember = "Data";
            comboBox_GCLK.DataSource = _gclk;
            binding = new Binding("SelectedValue", _extendProperty, "EdgeSetGCLK", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GCLK.DataBindings.Add(binding);
            comboBox_PrechargeModeControl.DisplayMember = "Name";
            comboBox_PrechargeModeControl.ValueMember = "Data";
            comboBox_PrechargeModeControl.DataSource = _prechargeModeControl;
            binding = new Binding("SelectedValue", _extendProperty, "PrechargeModeControl", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_PrechargeModeControl.DataBindings.Add(binding);
            // Pass 0 gives CLOSE with value 0; passes 1 to 4 show the numbers "1" to "4" but store
            // i + 3. For example, i = 2 displays "2" and stores 5, so the values 1 to 3 are never
            // produced.
            for (int i = 0; i < 5; i++)
            {
                string name = i.ToString();
                byte data = (byte)(i + 3);
                if (i < 1)
                {
                    name = CLOSE;
                    data = 0;
                }
                ComboBoxDataSet dataSet = new ComboBoxDataSet(name, data);
                _caterpillarElimination.Add(dataSet);
            }
            comboBox_CaterpillarElimination.DisplayMember = "Name";
            comboBox_CaterpillarElimination.ValueMember = "Data";
            comboBox_CaterpillarElimination.DataSource = _caterpillarElimination;
            binding = new Binding("SelectedValue", _extendProperty, "CaterpillarElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_CaterpillarElimination.DataBindings.Add(binding);
            // Check boxes bind their Checked state and numeric boxes their Value. The designer
            // limits the numbers to 0–511 for the three gains, 0–7 for global brightness and 0–3
            // for TD0.
            binding = new Binding("Checked", _extendProperty, "PWMModelSelecte", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_StartPWMControl.DataBindings.Add(binding);
            binding = new Binding("Checked", _extendProperty, "RedInhibitoryControlEMI", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_RedEMI.DataBindings.Add(binding);
            binding = new Binding("Checked", _extendProperty, "HighLightInterference", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_HLightInterference.DataBindings.Add(binding);
            binding = new Binding("Checked", _extendProperty, "GreenInhibitoryControlEMI", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_GreenEMI.DataBindings.Add(binding);
            binding = new Binding("Checked", _extendProperty, "BlueInhibitoryControlEMI", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_BlueEMI.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "RedGain", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_RedGain.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "GreenGain", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GreenGain.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "BlueGain", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BlueGain.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "GlobalBrightness", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GlobalBright.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty, "SetTD0", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_SetTD0.DataBindings.Add(binding);
            binding = new Binding("Checked", _extendProperty, "PowerSavingModeSettings", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_SavePower.DataBindings.Add(binding);
            // Sixteen passes give each colour's low-gray list the values 0 to 15, with 0 shown as
            // CLOSE. The first four passes also fill the low-control list from _improveTheLowAsh
            // and the three interference lists from _lowControlStr, all with values 0 to 3.
            for (int i = 0; i < 16; i++)
            {
                string name = "";
                if (i < 1)
                {
                    name = CLOSE;
                }
                else
                {
                    name = i.ToString();
                }
                // A separate ComboBoxDataSet is created for each colour list rather than sharing
                // one object between lists.
                ComboBoxDataSet dataSet = new ComboBoxDataSet(name, (byte)i);
                _redControl.Add(dataSet);
                dataSet = new ComboBoxDataSet(name, (byte)i);
                _greenControl.Add(dataSet);
                dataSet = new ComboBoxDataSet(name, (byte)i);
                _blueControl.Add(dataSet);
                if (i < 4)
                {
                    name = _improveTheLowAsh[i];
                    dataSet = new ComboBoxDataSet(name, (byte)i);
                    _lowControl.Add(dataSet);
                    name = _lowControlStr[i];
                    dataSet = new ComboBoxDataSet(name, (byte)i);
                    _rInterference.Add(dataSet);
                    dataSet = new ComboBoxDataSet(name, (byte)i);
                    _gInterference.Add(dataSet);
                    dataSet = new ComboBoxDataSet(name, (byte)i);
                    _bInterference.Add(dataSet);
                }
            }
            comboBox_RedControl.DisplayMember = "Name";
            comboBox_RedControl.ValueMember = "Data";
            comboBox_RedControl.DataSource = _redControl;
            binding = new Binding("SelectedValue", _extendProperty, "RedLowGrayscaleUniformity", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RedControl.DataBindings.Add(binding);
            comboBox_GreenControl.DisplayMember = "Name";
            comboBox_GreenControl.ValueMember = "Data";
            comboBox_GreenControl.DataSource = _greenControl;
            binding = new Binding("SelectedValue", _extendProperty, "GreenLowGrayscaleUniformity", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GreenControl.DataBindings.Add(binding);
            comboBox_BlueControl.DisplayMember = "Name";
            comboBox_BlueControl.ValueMember = "Data";
            comboBox_BlueControl.DataSource = _blueControl;
            binding = new Binding("SelectedValue", _extendProperty, "BlueLowGrayscaleUniformity", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BlueControl.DataBindings.Add(binding);
            comboBox_LowControl.DisplayMember = "Name";
            comboBox_LowControl.ValueMember = "Data";
            comboBox_LowControl.DataSource = _lowControl;
            binding = new Binding("SelectedValue", _extendProperty, "HardwarePar", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_LowControl.DataBindings.Add(binding);
            comboBox_RInterference.DisplayMember = "Name";
            comboBox_RInterference.ValueMember = "Data";
            comboBox_RInterference.DataSource = _rInterference;
            binding = new Binding("SelectedValue", _extendProperty, "RedInterference", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RInterference.DataBindings.Add(binding);
            comboBox_GInterference.DisplayMember = "Name";
            comboBox_GInterference.ValueMember = "Data";
            comboBox_GInterference.DataSource = _gInterference;
            binding = new Binding("SelectedValue", _extendProperty, "GreenInterference", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GInterference.DataBindings.Add(binding);
            comboBox_BInterference.DisplayMember = "Name";
            comboBox_BInterference.ValueMember = "Data";
            comboBox_BInterference.DataSource = _bInterference;
            binding = new Binding("SelectedValue", _extendProperty, "BlueInterference", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BInterference.DataBindings.Add(binding);

            // The stored values run opposite to the display order: entry 0 stores 3, and entry 1
            // stores 2 (3 - 1), down to entry 3 storing 0.
            for (int i = 0; i < 4; i++)
            {
                string name = _netgatVolateCtrlStr[i];
                ComboBoxDataSet dataSet = null;
                dataSet = new ComboBoxDataSet(name, (byte)(3 - i));
                _rNetVolatageCtrl.Add(dataSet);
                dataSet = new ComboBoxDataSet(name, (byte)(3 - i));
                _gNetVolatageCtrl.Add(dataSet);
                dataSet = new ComboBoxDataSet(name, (byte)(3 - i));
                _bNetVolatageCtrl.Add(dataSet);
            }
            comboBox_redVolatageCtrl.DisplayMember = "Name";
            comboBox_redVolatageCtrl.ValueMember = "Data";
            comboBox_redVolatageCtrl.DataSource = _rNetVolatageCtrl;
            binding = new Binding("SelectedValue", _extendProperty, "RedNegVoltageCtrl", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_redVolatageCtrl.DataBindings.Add(binding);
            comboBox_greenVolatageCtrl.DisplayMember = "Name";
            comboBox_greenVolatageCtrl.ValueMember = "Data";
            comboBox_greenVolatageCtrl.DataSource = _gNetVolatageCtrl;
            binding = new Binding("SelectedValue", _extendProperty, "GreenNegVoltageCtrl", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_greenVolatageCtrl.DataBindings.Add(binding);
            comboBox_blueVolatageCtrl.DisplayMember = "Name";
            comboBox_blueVolatageCtrl.ValueMember = "Data";
            comboBox_blueVolatageCtrl.DataSource = _bNetVolatageCtrl;
            binding = new Binding("SelectedValue", _extendProperty, "BlueNegVoltageCtrl", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_blueVolatageCtrl.DataBindings.Add(binding);
            // Runs last, after every list is bound, to mark which preset matches the table
            // currently on the scan board.
            InitialPopButton();
        }

        /// <summary>
        /// Order matters: the texts are localized before InitialUI copies them into list items, and
        /// _gammaTable is seeded from the scan board so a send without a preset click resends the
        /// current table.
        /// </summary>
        private void UC_TLC59581Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Array.Copy(_scanBdProp.RedGammaTable, 0, _gammaTable, 0, _gammaTable.Length);
            InitialUI();
        }
        /// <summary>
        /// Each lookup replaces a default only when the key is found in the table, so missing keys
        /// leave the built-in text in place. The label text is set directly because it is not built
        /// from a list.
        /// </summary>
        private void UpdateLanguage()
        {
            string value = "";
            Hashtable hsTable = Form_LEDScreenConfig.HsLangTable;
            this._hsTable = hsTable;
            if (CustomTransform.GetLanguageString("LowEnhancement", hsTable, out value))
            {
                _lowControlStr[0] = value;
            }
            if (CustomTransform.GetLanguageString("LowToHightEnhancement", hsTable, out value))
            {
                _lowControlStr[1] = value;
            }
            if (CustomTransform.GetLanguageString("MediumToHightEnhancement", hsTable, out value))
            {
                _lowControlStr[2] = value;
            }
            if (CustomTransform.GetLanguageString("HightEnhancement", hsTable, out value))
            {
                _lowControlStr[3] = value;
            }
            if (CustomTransform.GetLanguageString("Enhancement", hsTable, out value))
            {
                _netgatVolateCtrlStr[0] = value;
            }
            if (CustomTransform.GetLanguageString("Hight", hsTable, out value))
            {
                _netgatVolateCtrlStr[1] = value;
            }
            if (CustomTransform.GetLanguageString("Medium", hsTable, out value))
            {
                _netgatVolateCtrlStr[2] = value;
            }
            if (CustomTransform.GetLanguageString("Low", hsTable, out value))
            {
                _netgatVolateCtrlStr[3] = value;
            }
            if (CustomTransform.GetLanguageString("LowMode", hsTable, out value))
            {
                _improveTheLowAsh[0] = value;
            }
            if (CustomTransform.GetLanguageString("CommonMode", hsTable, out value))
            {
                _improveTheLowAsh[1] = value;
            }
            if (CustomTransform.GetLanguageString("MediumMode", hsTable, out value))
            {
                _improveTheLowAsh[2] = value;
            }
            if (CustomTransform.GetLanguageString("HightMode", hsTable, out value))
            {
                _improveTheLowAsh[3] = value;
            }
            if (CustomTransform.GetLanguageString("ExternalMode", hsTable, out value))
            {
                MODE = value;
            }
            if (CustomTransform.GetLanguageString("BlankingVoltageClose", hsTable, out value))
            {
                CLOSE = value;
            }
            if (CustomTransform.GetLanguageString("OneTriggerMode", hsTable, out value))
            {
                _gclkStr[0] = value;
            }
            if (CustomTransform.GetLanguageString("DoubleTriggerMode", hsTable, out value))
            {
                _gclkStr[1] = value;
            }
            if (CustomTransform.GetLanguageString("label_NegVolatageCtrl", hsTable, out value))
            {
                label_NegVolatageCtrl.Text = value;
            }
        }
        /// <summary>
        /// Loads the named gamma file from the common data directory and converts it into the byte
        /// table used for comparison, copying and sending. How a missing or bad file is handled is
        /// left to GammaTableInfo.
        /// </summary>
        private byte[] GetFileGammaTable(string name)
        {
            return GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name));
        }
        #region popbutton
        /// <summary>
        /// Puts both preset buttons in the Down style and then raises only the given one, so at
        /// most one preset looks selected at a time.
        /// </summary>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.Down;
            popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.Down;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Up;
            _popButton = popButton;
        }
        /// <summary>
        /// Replaces the working table with preset A and copies it into the scan board's red table;
        /// the destination must be at least as long as the file table. GammaValue is set to 255 and
        /// the table is written to the temp file. Nothing is sent to hardware until the send button
        /// is pressed.
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            _gammaTable = GetFileGammaTable(GAMMANAMEA);
            Array.Copy(_gammaTable, _scanBdProp.RedGammaTable, _gammaTable.Length);
            _scanBdProp.GammaValue = 255;
            AllowSenderSingleRidge(popButton_AType);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
           
        }

        /// <summary>
        /// Same steps as the preset A handler, using the B file and button.
        /// </summary>
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            _gammaTable = GetFileGammaTable(GAMMANAMEB);
            Array.Copy(_gammaTable, _scanBdProp.RedGammaTable, _gammaTable.Length);
            _scanBdProp.GammaValue = 255;
            AllowSenderSingleRidge(popButton_BType);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
        }
        /// <summary>
        /// Compares the scan board's red table against preset A, then preset B; the first match is
        /// highlighted and the method returns. If neither matches, both buttons keep the Down style
        /// set by the designer.
        /// </summary>
        private void InitialPopButton()
        {
            if (_scanBdProp != null)
            {
                byte[] fileTable = GetFileGammaTable(GAMMANAMEA);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileTable))
                {
                    AllowSenderSingleRidge(popButton_AType);
                    return;
                }
                fileTable = GetFileGammaTable(GAMMANAMEB);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, fileTable))
                {
                    AllowSenderSingleRidge(popButton_BType);
                    return;
                }
            }
        }
        /// <summary>
        /// Sending is started only from this button.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendValue();
        }
        #endregion

        /// <summary>
        /// Returns false for a null table or when any step throws, closing the stream if it was
        /// opened. FileMode.Create truncates an existing file, and the raw bytes are written with
        /// no header. A missing directory is created first.
        /// </summary>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            if (gammaTable == null)
            {
                return false;
            }
            FileStream fsStream = null;
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                fsStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fsStream.Write(gammaTable, 0, gammaTable.Length);
                fsStream.Close();
                return true;
            }
            catch (System.Exception Ex)
            {
                Ex.ToString();
                if (fsStream != null)
                {
                    fsStream.Close();
                }
            }
            return false;
        }
        /// <summary>
        /// The packets go out in a fixed order: first register, second register, then the gamma
        /// file. All three use the broadcast sender, port and scan-board addresses, and each
        /// carries a tag that the completion handler checks.
        /// </summary>
        private void SendExtendValue()
        {
            if (_serverProxy == null || _selectedPortName == null)
            {
                return;
            }
            // The register images are built from ScanBdProp, not from the controls directly;
            // GetMask and GetMaskSecondReg fill the first-register and second-register parameters.
            ChipRegistorConfigBase chipRegistor = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            byte[] firstParameter = null;
            byte[] secondParameter = null;
            chipRegistor.GetMask(out firstParameter);
            chipRegistor.GetMaskSecondReg(out secondParameter);
            PackageRequestWriteData requestWriteData = TGProtocolParser.SetConfigRegister(
                SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigFirstRegister",
                false,
                firstParameter,
                null,
                CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(requestWriteData);
            requestWriteData = TGProtocolParser.SetConfigRegister(
                    SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetConfigSecondRegister",
                    false,
                    secondParameter,
                    null,
                    CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(requestWriteData);
            // The table is saved again here so the temp file always matches _gammaTable at send
            // time. If this save fails, the two register writes have already been queued; only the
            // gamma-file send is skipped, and a failure message is shown instead.
            if (!SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE))
            {
                string message = string.Empty;
                // Falls back to the built-in text when the language table has no entry for the
                // key.
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out message))
                {
                    message = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm,
                                                      message,
                                                      "",
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIconType.Warning);
                return;
            }
            // Sends the temp file written just above, at offset 0, to the scan boards' red gamma
            // table; its completion is tagged "SetGammaTable".
            PackageRequestWriteFile packRequestWriteRegister = TGProtocolParser.SetRedGammaTable(
                            SelectedPortName,
                            SystemAddress.SENDER_BROADCAST_ADDRESS,
                            SystemAddress.PORT_BROADCAST_ADDRESS,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "SetGammaTable",
                            false,
                            ConstValue.TEMP_GAMMA_FILE,
                            0,
                            null,
                            this.CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteFile(packRequestWriteRegister);
        }
        /// <summary>
        /// A request counts as successful only when AckCode is 0, CommResult is Ok and PackResult
        /// is ok. Register writes that succeed show nothing; only the tagged gamma-file reply shows
        /// the success message. Any failing request shows the failure message, so one send can
        /// raise up to three warnings.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string message = string.Empty;
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.Ok) && (e.Request.PackResult == PackageResults.ok))
                {
                   if (e.Request.Tag == "SetGammaTable")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out message))
                        {
                            message = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm,
                                                              message,
                                                              "",
                                                              MessageBoxButtons.OK,
                                                              MessageBoxIconType.Information);
                   }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out message))
                    {
                        message = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,
                                                        message,
                                                       "",
                                                       MessageBoxButtons.OK,
                                                        MessageBoxIconType.Warning);
                }
            }
            else
            {
                // Off the UI thread, the same arguments are passed back through a synchronous
                // Invoke, so the message boxes are always shown on the control's thread.
                CompletePackageRequestEventHandler completePackageRequestEventHandler = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(completePackageRequestEventHandler, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Container for designer components, disposed in Dispose when present.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when called with disposing true; the base class
        /// then releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. This is also the only place where the Load, preset-button and
        /// send-button handlers are attached, and where the numeric maxima that bound the gain,
        /// brightness and TD0 values are set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UC_TLC59581Extend));
            this.comboBox_LowControl = new ComboBox();
            this.label_LowShow = new Label();
            this.checkBox_SavePower = new CheckBox();
            this.label_SavePower = new Label();
            this.label_GCLK = new Label();
            this.label_ChargeSet = new Label();
            this.numericUpDown_SetTD0 = new NumericUpDown();
            this.label_TD0Set = new Label();
            this.checkBox_StartPWMControl = new CheckBox();
            this.label_PWMModelSet = new Label();
            this.checkBox_BlueEMI = new CheckBox();
            this.checkBox_GreenEMI = new CheckBox();
            this.checkBox_RedEMI = new CheckBox();
            this.label_EMI = new Label();
            this.comboBox_BlueControl = new ComboBox();
            this.comboBox_GreenControl = new ComboBox();
            this.comboBox_RedControl = new ComboBox();
            this.label_laySet = new Label();
            this.numericUpDown_BlueGain = new NumericUpDown();
            this.numericUpDown_GreenGain = new NumericUpDown();
            this.numericUpDown_RedGain = new NumericUpDown();
            this.label_Gain = new Label();
            this.numericUpDown_GlobalBright = new NumericUpDown();
            this.label_blueChip = new Label();
            this.label_greenChip = new Label();
            this.label_redChip = new Label();
            this.label_globelBright = new Label();
            this.label_Interference = new Label();
            this.comboBox_BInterference = new ComboBox();
            this.comboBox_GInterference = new ComboBox();
            this.comboBox_RInterference = new ComboBox();
            this.comboBox_PrechargeModeControl = new ComboBox();
            this.comboBox_GCLK = new ComboBox();
            this.comboBox_CaterpillarElimination = new ComboBox();
            this.label_CaterpillarElimination = new Label();
            this.comboBox_blueVolatageCtrl = new ComboBox();
            this.comboBox_greenVolatageCtrl = new ComboBox();
            this.comboBox_redVolatageCtrl = new ComboBox();
            this.label_NegVolatageCtrl = new Label();
            this.checkBox_HLightInterference = new CheckBox();
            this.label_HLightInterference = new Label();
            this.popButton_AType = new PopButton();
            this.popButton_BType = new PopButton();
            this.label_GammaAdjust = new Label();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            ((ISupportInitialize)(this.numericUpDown_SetTD0)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_BlueGain)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GreenGain)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_RedGain)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_GlobalBright)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox_LowControl
            // 
            this.comboBox_LowControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_LowControl.FormattingEnabled = true;
            this.comboBox_LowControl.Location = new Point(480, 297);
            this.comboBox_LowControl.Name = "comboBox_LowControl";
            this.comboBox_LowControl.Size = new Size(121, 20);
            this.comboBox_LowControl.TabIndex = 63;
            // 
            // label_LowShow
            // 
            this.label_LowShow.AutoEllipsis = true;
            this.label_LowShow.Location = new Point(302, 297);
            this.label_LowShow.Name = "label_LowShow";
            this.label_LowShow.Size = new Size(139, 20);
            this.label_LowShow.TabIndex = 62;
            this.label_LowShow.Text = "改善第一扫的低灰表现:";
            // 
            // checkBox_SavePower
            // 
            this.checkBox_SavePower.AutoEllipsis = true;
            this.checkBox_SavePower.Location = new Point(145, 372);
            this.checkBox_SavePower.Name = "checkBox_SavePower";
            this.checkBox_SavePower.Size = new Size(70, 20);
            this.checkBox_SavePower.TabIndex = 61;
            this.checkBox_SavePower.Text = "启用";
            this.checkBox_SavePower.UseVisualStyleBackColor = true;
            // 
            // label_SavePower
            // 
            this.label_SavePower.AutoEllipsis = true;
            this.label_SavePower.Location = new Point(14, 372);
            this.label_SavePower.Name = "label_SavePower";
            this.label_SavePower.Size = new Size(111, 20);
            this.label_SavePower.TabIndex = 60;
            this.label_SavePower.Text = "省电模式控制:";
            // 
            // label_GCLK
            // 
            this.label_GCLK.AutoEllipsis = true;
            this.label_GCLK.Location = new Point(16, 265);
            this.label_GCLK.Name = "label_GCLK";
            this.label_GCLK.Size = new Size(111, 20);
            this.label_GCLK.TabIndex = 58;
            this.label_GCLK.Text = "GCLK边沿设置:";
            // 
            // label_ChargeSet
            // 
            this.label_ChargeSet.AutoEllipsis = true;
            this.label_ChargeSet.Location = new Point(16, 297);
            this.label_ChargeSet.Name = "label_ChargeSet";
            this.label_ChargeSet.Size = new Size(111, 20);
            this.label_ChargeSet.TabIndex = 56;
            this.label_ChargeSet.Text = "预充电模式控制:";
            // 
            // numericUpDown_SetTD0
            // 
            this.numericUpDown_SetTD0.Location = new Point(145, 334);
            this.numericUpDown_SetTD0.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_SetTD0.Name = "numericUpDown_SetTD0";
            this.numericUpDown_SetTD0.Size = new Size(121, 21);
            this.numericUpDown_SetTD0.TabIndex = 55;
            // 
            // label_TD0Set
            // 
            this.label_TD0Set.AutoEllipsis = true;
            this.label_TD0Set.Location = new Point(16, 334);
            this.label_TD0Set.Name = "label_TD0Set";
            this.label_TD0Set.Size = new Size(104, 20);
            this.label_TD0Set.TabIndex = 54;
            this.label_TD0Set.Text = "设置TD0:";
            // 
            // checkBox_StartPWMControl
            // 
            this.checkBox_StartPWMControl.AutoEllipsis = true;
            this.checkBox_StartPWMControl.Location = new Point(480, 372);
            this.checkBox_StartPWMControl.Name = "checkBox_StartPWMControl";
            this.checkBox_StartPWMControl.Size = new Size(70, 20);
            this.checkBox_StartPWMControl.TabIndex = 53;
            this.checkBox_StartPWMControl.Text = "启用";
            this.checkBox_StartPWMControl.UseVisualStyleBackColor = true;
            // 
            // label_PWMModelSet
            // 
            this.label_PWMModelSet.AutoEllipsis = true;
            this.label_PWMModelSet.Location = new Point(308, 372);
            this.label_PWMModelSet.Name = "label_PWMModelSet";
            this.label_PWMModelSet.Size = new Size(100, 20);
            this.label_PWMModelSet.TabIndex = 52;
            this.label_PWMModelSet.Text = "PWM模式控制:";
            // 
            // checkBox_BlueEMI
            // 
            this.checkBox_BlueEMI.AutoEllipsis = true;
            this.checkBox_BlueEMI.Location = new Point(480, 229);
            this.checkBox_BlueEMI.Name = "checkBox_BlueEMI";
            this.checkBox_BlueEMI.Size = new Size(121, 20);
            this.checkBox_BlueEMI.TabIndex = 49;
            this.checkBox_BlueEMI.Text = "启用";
            this.checkBox_BlueEMI.UseVisualStyleBackColor = true;
            // 
            // checkBox_GreenEMI
            // 
            this.checkBox_GreenEMI.AutoEllipsis = true;
            this.checkBox_GreenEMI.Location = new Point(304, 229);
            this.checkBox_GreenEMI.Name = "checkBox_GreenEMI";
            this.checkBox_GreenEMI.Size = new Size(121, 20);
            this.checkBox_GreenEMI.TabIndex = 48;
            this.checkBox_GreenEMI.Text = "启用";
            this.checkBox_GreenEMI.UseVisualStyleBackColor = true;
            // 
            // checkBox_RedEMI
            // 
            this.checkBox_RedEMI.AutoEllipsis = true;
            this.checkBox_RedEMI.Location = new Point(145, 229);
            this.checkBox_RedEMI.Name = "checkBox_RedEMI";
            this.checkBox_RedEMI.Size = new Size(121, 20);
            this.checkBox_RedEMI.TabIndex = 47;
            this.checkBox_RedEMI.Text = "启用";
            this.checkBox_RedEMI.UseVisualStyleBackColor = true;
            // 
            // label_EMI
            // 
            this.label_EMI.AutoEllipsis = true;
            this.label_EMI.Location = new Point(16, 229);
            this.label_EMI.Name = "label_EMI";
            this.label_EMI.Size = new Size(111, 20);
            this.label_EMI.TabIndex = 46;
            this.label_EMI.Text = "通道EMI抑制控制:";
            // 
            // comboBox_BlueControl
            // 
            this.comboBox_BlueControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_BlueControl.FormattingEnabled = true;
            this.comboBox_BlueControl.Location = new Point(480, 119);
            this.comboBox_BlueControl.Name = "comboBox_BlueControl";
            this.comboBox_BlueControl.Size = new Size(121, 20);
            this.comboBox_BlueControl.TabIndex = 45;
            // 
            // comboBox_GreenControl
            // 
            this.comboBox_GreenControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_GreenControl.FormattingEnabled = true;
            this.comboBox_GreenControl.Location = new Point(304, 117);
            this.comboBox_GreenControl.Name = "comboBox_GreenControl";
            this.comboBox_GreenControl.Size = new Size(121, 20);
            this.comboBox_GreenControl.TabIndex = 44;
            // 
            // comboBox_RedControl
            // 
            this.comboBox_RedControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_RedControl.FormattingEnabled = true;
            this.comboBox_RedControl.Location = new Point(145, 116);
            this.comboBox_RedControl.Name = "comboBox_RedControl";
            this.comboBox_RedControl.Size = new Size(121, 20);
            this.comboBox_RedControl.TabIndex = 43;
            // 
            // label_laySet
            // 
            this.label_laySet.AutoEllipsis = true;
            this.label_laySet.Location = new Point(16, 119);
            this.label_laySet.Name = "label_laySet";
            this.label_laySet.Size = new Size(123, 20);
            this.label_laySet.TabIndex = 42;
            this.label_laySet.Text = "低灰增强控制寄存器:";
            // 
            // numericUpDown_BlueGain
            // 
            this.numericUpDown_BlueGain.Location = new Point(480, 80);
            this.numericUpDown_BlueGain.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_BlueGain.Name = "numericUpDown_BlueGain";
            this.numericUpDown_BlueGain.Size = new Size(121, 21);
            this.numericUpDown_BlueGain.TabIndex = 41;
            // 
            // numericUpDown_GreenGain
            // 
            this.numericUpDown_GreenGain.Location = new Point(304, 80);
            this.numericUpDown_GreenGain.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_GreenGain.Name = "numericUpDown_GreenGain";
            this.numericUpDown_GreenGain.Size = new Size(121, 21);
            this.numericUpDown_GreenGain.TabIndex = 40;
            // 
            // numericUpDown_RedGain
            // 
            this.numericUpDown_RedGain.Location = new Point(145, 80);
            this.numericUpDown_RedGain.Maximum = new decimal(new int[] { 511, 0, 0, 0 });
            this.numericUpDown_RedGain.Name = "numericUpDown_RedGain";
            this.numericUpDown_RedGain.Size = new Size(121, 21);
            this.numericUpDown_RedGain.TabIndex = 39;
            // 
            // label_Gain
            // 
            this.label_Gain.AutoEllipsis = true;
            this.label_Gain.Location = new Point(16, 81);
            this.label_Gain.Name = "label_Gain";
            this.label_Gain.Size = new Size(111, 20);
            this.label_Gain.TabIndex = 38;
            this.label_Gain.Text = "电流增益：";
            // 
            // numericUpDown_GlobalBright
            // 
            this.numericUpDown_GlobalBright.Location = new Point(145, 45);
            this.numericUpDown_GlobalBright.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GlobalBright.Name = "numericUpDown_GlobalBright";
            this.numericUpDown_GlobalBright.Size = new Size(121, 21);
            this.numericUpDown_GlobalBright.TabIndex = 37;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new Point(478, 16);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new Size(93, 20);
            this.label_blueChip.TabIndex = 36;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new Point(315, 16);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new Size(93, 20);
            this.label_greenChip.TabIndex = 35;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new Point(170, 16);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new Size(93, 20);
            this.label_redChip.TabIndex = 34;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_globelBright
            // 
            this.label_globelBright.AutoEllipsis = true;
            this.label_globelBright.Location = new Point(16, 47);
            this.label_globelBright.Name = "label_globelBright";
            this.label_globelBright.Size = new Size(111, 20);
            this.label_globelBright.TabIndex = 33;
            this.label_globelBright.Text = "全局亮度:";
            // 
            // label_Interference
            // 
            this.label_Interference.AutoEllipsis = true;
            this.label_Interference.Location = new Point(16, 187);
            this.label_Interference.Name = "label_Interference";
            this.label_Interference.Size = new Size(111, 20);
            this.label_Interference.TabIndex = 64;
            this.label_Interference.Text = "耦合现象消除:";
            // 
            // comboBox_BInterference
            // 
            this.comboBox_BInterference.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_BInterference.FormattingEnabled = true;
            this.comboBox_BInterference.Location = new Point(480, 187);
            this.comboBox_BInterference.Name = "comboBox_BInterference";
            this.comboBox_BInterference.Size = new Size(121, 20);
            this.comboBox_BInterference.TabIndex = 67;
            // 
            // comboBox_GInterference
            // 
            this.comboBox_GInterference.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_GInterference.FormattingEnabled = true;
            this.comboBox_GInterference.Location = new Point(304, 187);
            this.comboBox_GInterference.Name = "comboBox_GInterference";
            this.comboBox_GInterference.Size = new Size(121, 20);
            this.comboBox_GInterference.TabIndex = 66;
            // 
            // comboBox_RInterference
            // 
            this.comboBox_RInterference.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_RInterference.FormattingEnabled = true;
            this.comboBox_RInterference.Location = new Point(145, 187);
            this.comboBox_RInterference.Name = "comboBox_RInterference";
            this.comboBox_RInterference.Size = new Size(121, 20);
            this.comboBox_RInterference.TabIndex = 65;
            // 
            // comboBox_PrechargeModeControl
            // 
            this.comboBox_PrechargeModeControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_PrechargeModeControl.FormattingEnabled = true;
            this.comboBox_PrechargeModeControl.Location = new Point(145, 297);
            this.comboBox_PrechargeModeControl.Name = "comboBox_PrechargeModeControl";
            this.comboBox_PrechargeModeControl.Size = new Size(121, 20);
            this.comboBox_PrechargeModeControl.TabIndex = 68;
            // 
            // comboBox_GCLK
            // 
            this.comboBox_GCLK.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_GCLK.FormattingEnabled = true;
            this.comboBox_GCLK.Location = new Point(145, 265);
            this.comboBox_GCLK.Name = "comboBox_GCLK";
            this.comboBox_GCLK.Size = new Size(121, 20);
            this.comboBox_GCLK.TabIndex = 69;
            // 
            // comboBox_CaterpillarElimination
            // 
            this.comboBox_CaterpillarElimination.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_CaterpillarElimination.FormattingEnabled = true;
            this.comboBox_CaterpillarElimination.Location = new Point(480, 265);
            this.comboBox_CaterpillarElimination.Name = "comboBox_CaterpillarElimination";
            this.comboBox_CaterpillarElimination.Size = new Size(121, 20);
            this.comboBox_CaterpillarElimination.TabIndex = 71;
            // 
            // label_CaterpillarElimination
            // 
            this.label_CaterpillarElimination.AutoEllipsis = true;
            this.label_CaterpillarElimination.Location = new Point(302, 265);
            this.label_CaterpillarElimination.Name = "label_CaterpillarElimination";
            this.label_CaterpillarElimination.Size = new Size(139, 20);
            this.label_CaterpillarElimination.TabIndex = 70;
            this.label_CaterpillarElimination.Text = "毛毛虫消除:";
            // 
            // comboBox_blueVolatageCtrl
            // 
            this.comboBox_blueVolatageCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_blueVolatageCtrl.FormattingEnabled = true;
            this.comboBox_blueVolatageCtrl.Location = new Point(478, 153);
            this.comboBox_blueVolatageCtrl.Name = "comboBox_blueVolatageCtrl";
            this.comboBox_blueVolatageCtrl.Size = new Size(121, 20);
            this.comboBox_blueVolatageCtrl.TabIndex = 75;
            // 
            // comboBox_greenVolatageCtrl
            // 
            this.comboBox_greenVolatageCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_greenVolatageCtrl.FormattingEnabled = true;
            this.comboBox_greenVolatageCtrl.Location = new Point(304, 153);
            this.comboBox_greenVolatageCtrl.Name = "comboBox_greenVolatageCtrl";
            this.comboBox_greenVolatageCtrl.Size = new Size(121, 20);
            this.comboBox_greenVolatageCtrl.TabIndex = 74;
            // 
            // comboBox_redVolatageCtrl
            // 
            this.comboBox_redVolatageCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_redVolatageCtrl.FormattingEnabled = true;
            this.comboBox_redVolatageCtrl.Location = new Point(145, 150);
            this.comboBox_redVolatageCtrl.Name = "comboBox_redVolatageCtrl";
            this.comboBox_redVolatageCtrl.Size = new Size(121, 20);
            this.comboBox_redVolatageCtrl.TabIndex = 73;
            // 
            // label_NegVolatageCtrl
            // 
            this.label_NegVolatageCtrl.AutoEllipsis = true;
            this.label_NegVolatageCtrl.Location = new Point(16, 153);
            this.label_NegVolatageCtrl.Name = "label_NegVolatageCtrl";
            this.label_NegVolatageCtrl.Size = new Size(111, 20);
            this.label_NegVolatageCtrl.TabIndex = 72;
            this.label_NegVolatageCtrl.Text = "反压控制:";
            // 
            // checkBox_HLightInterference
            // 
            this.checkBox_HLightInterference.AutoEllipsis = true;
            this.checkBox_HLightInterference.Location = new Point(145, 410);
            this.checkBox_HLightInterference.Name = "checkBox_HLightInterference";
            this.checkBox_HLightInterference.Size = new Size(121, 20);
            this.checkBox_HLightInterference.TabIndex = 78;
            this.checkBox_HLightInterference.Text = "启用";
            this.checkBox_HLightInterference.UseVisualStyleBackColor = true;
            // 
            // label_HLightInterference
            // 
            this.label_HLightInterference.AutoEllipsis = true;
            this.label_HLightInterference.Location = new Point(14, 410);
            this.label_HLightInterference.Name = "label_HLightInterference";
            this.label_HLightInterference.Size = new Size(106, 20);
            this.label_HLightInterference.TabIndex = 77;
            this.label_HLightInterference.Text = "高亮耦合补偿:";
            // 
            // popButton_AType
            // 
            this.popButton_AType.AutoEllipsis = true;
            this.popButton_AType.BackgroundImage = ((Image)(resources.GetObject("popButton_AType.BackgroundImage")));
            this.popButton_AType.BorderLineWidth = 4;
            this.popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.Down;
            this.popButton_AType.DarkShadowColor = SystemColors.ActiveCaption;
            this.popButton_AType.DownStyleBackColor = Color.ForestGreen;
            this.popButton_AType.FlatAppearance.BorderSize = 0;
            this.popButton_AType.FlatStyle = FlatStyle.Flat;
            this.popButton_AType.LightShadowColor = SystemColors.ActiveCaption;
            this.popButton_AType.Location = new Point(145, 439);
            this.popButton_AType.Name = "popButton_AType";
            this.popButton_AType.Size = new Size(118, 29);
            this.popButton_AType.TabIndex = 85;
            this.popButton_AType.TabStop = false;
            this.popButton_AType.Text = "预设A";
            this.popButton_AType.UpStyleBackColor = Color.DodgerBlue;
            this.popButton_AType.UseVisualStyleBackColor = true;
            this.popButton_AType.Click += new EventHandler(this.popButton_AType_Click);
            // 
            // popButton_BType
            // 
            this.popButton_BType.AutoEllipsis = true;
            this.popButton_BType.BackgroundImage = ((Image)(resources.GetObject("popButton_BType.BackgroundImage")));
            this.popButton_BType.BorderLineWidth = 4;
            this.popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.Down;
            this.popButton_BType.DarkShadowColor = SystemColors.ActiveCaption;
            this.popButton_BType.DownStyleBackColor = Color.ForestGreen;
            this.popButton_BType.FlatAppearance.BorderSize = 0;
            this.popButton_BType.FlatStyle = FlatStyle.Flat;
            this.popButton_BType.LightShadowColor = SystemColors.ActiveCaption;
            this.popButton_BType.Location = new Point(304, 439);
            this.popButton_BType.Name = "popButton_BType";
            this.popButton_BType.Size = new Size(121, 29);
            this.popButton_BType.TabIndex = 87;
            this.popButton_BType.TabStop = false;
            this.popButton_BType.Text = "预设B";
            this.popButton_BType.UpStyleBackColor = Color.DodgerBlue;
            this.popButton_BType.UseVisualStyleBackColor = true;
            this.popButton_BType.Click += new EventHandler(this.popButton_BType_Click);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new Point(14, 442);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new Size(113, 23);
            this.label_GammaAdjust.TabIndex = 86;
            this.label_GammaAdjust.Text = "伽马曲线修正：";
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = Color.Black;
            this.crystalButton_SewndData.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new Point(526, 439);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 88;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new EventHandler(this.crystalButton_SewndData_Click);
            // 
            // UC_TLC59581Extend
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.popButton_AType);
            this.Controls.Add(this.popButton_BType);
            this.Controls.Add(this.label_GammaAdjust);
            this.Controls.Add(this.checkBox_HLightInterference);
            this.Controls.Add(this.label_HLightInterference);
            this.Controls.Add(this.comboBox_blueVolatageCtrl);
            this.Controls.Add(this.comboBox_greenVolatageCtrl);
            this.Controls.Add(this.comboBox_redVolatageCtrl);
            this.Controls.Add(this.label_NegVolatageCtrl);
            this.Controls.Add(this.comboBox_CaterpillarElimination);
            this.Controls.Add(this.label_CaterpillarElimination);
            this.Controls.Add(this.comboBox_GCLK);
            this.Controls.Add(this.comboBox_PrechargeModeControl);
            this.Controls.Add(this.comboBox_BInterference);
            this.Controls.Add(this.comboBox_GInterference);
            this.Controls.Add(this.comboBox_RInterference);
            this.Controls.Add(this.label_Interference);
            this.Controls.Add(this.comboBox_LowControl);
            this.Controls.Add(this.label_LowShow);
            this.Controls.Add(this.checkBox_SavePower);
            this.Controls.Add(this.label_SavePower);
            this.Controls.Add(this.label_GCLK);
            this.Controls.Add(this.label_ChargeSet);
            this.Controls.Add(this.numericUpDown_SetTD0);
            this.Controls.Add(this.label_TD0Set);
            this.Controls.Add(this.checkBox_StartPWMControl);
            this.Controls.Add(this.label_PWMModelSet);
            this.Controls.Add(this.checkBox_BlueEMI);
            this.Controls.Add(this.checkBox_GreenEMI);
            this.Controls.Add(this.checkBox_RedEMI);
            this.Controls.Add(this.label_EMI);
            this.Controls.Add(this.comboBox_BlueControl);
            this.Controls.Add(this.comboBox_GreenControl);
            this.Controls.Add(this.comboBox_RedControl);
            this.Controls.Add(this.label_laySet);
            this.Controls.Add(this.numericUpDown_BlueGain);
            this.Controls.Add(this.numericUpDown_GreenGain);
            this.Controls.Add(this.numericUpDown_RedGain);
            this.Controls.Add(this.label_Gain);
            this.Controls.Add(this.numericUpDown_GlobalBright);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Controls.Add(this.label_globelBright);
            this.Name = "UC_TLC59581Extend";
            this.Size = new Size(638, 485);
            this.Load += new EventHandler(this.UC_TLC59581Extend_Load);
            ((ISupportInitialize)(this.numericUpDown_SetTD0)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_BlueGain)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GreenGain)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_RedGain)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_GlobalBright)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls; InitialUI fills and binds them after the control has been
        /// constructed.
        /// </summary>
        private ComboBox comboBox_LowControl;
        private Label label_LowShow;
        private CheckBox checkBox_SavePower;
        private Label label_SavePower;
        private Label label_GCLK;
        private Label label_ChargeSet;
        private NumericUpDown numericUpDown_SetTD0;
        private Label label_TD0Set;
        private CheckBox checkBox_StartPWMControl;
        private Label label_PWMModelSet;
        private CheckBox checkBox_BlueEMI;
        private CheckBox checkBox_GreenEMI;
        private CheckBox checkBox_RedEMI;
        private Label label_EMI;
        private ComboBox comboBox_BlueControl;
        private ComboBox comboBox_GreenControl;
        private ComboBox comboBox_RedControl;
        private Label label_laySet;
        private NumericUpDown numericUpDown_BlueGain;
        private NumericUpDown numericUpDown_GreenGain;
        private NumericUpDown numericUpDown_RedGain;
        private Label label_Gain;
        private NumericUpDown numericUpDown_GlobalBright;
        private Label label_blueChip;
        private Label label_greenChip;
        private Label label_redChip;
        private Label label_globelBright;
        private Label label_Interference;
        private ComboBox comboBox_BInterference;
        private ComboBox comboBox_GInterference;
        private ComboBox comboBox_RInterference;
        private ComboBox comboBox_PrechargeModeControl;
        private ComboBox comboBox_GCLK;
        private ComboBox comboBox_CaterpillarElimination;
        private Label label_CaterpillarElimination;
        private ComboBox comboBox_blueVolatageCtrl;
        private ComboBox comboBox_greenVolatageCtrl;
        private ComboBox comboBox_redVolatageCtrl;
        private Label label_NegVolatageCtrl;
        private CheckBox checkBox_HLightInterference;
        private Label label_HLightInterference;
        private PopButton popButton_AType;
        private PopButton popButton_BType;
        private Label label_GammaAdjust;
        private Nova.Control.CrystalButton crystalButton_SewndData;
    }
}
