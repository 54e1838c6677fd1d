/*
 * A WinForms editor for extended settings of a three-channel (red, green, blue) driver chip. The
 * constructor binds the controls to the Red, Green and Blue channel objects of ExtendRGBVProperty
 * with OnPropertyChanged updates, so each edit is written at once into those objects. Opening the
 * advanced panel runs GetConfigData: it clones the scan board property, copies the current
 * settings into the clone, builds a register config from it, cuts that into 47 per-register byte
 * arrays, and shows them in hex text boxes. Closing the panel after a click runs GetFormToBytes,
 * which does the reverse and copies the result back into ExtendRGBVProperty. The flags
 * _isInitalPar and _isClick decide whether advanced mode is forced on and whether the form is read
 * back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Monitoring;
using System.Linq;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_ICN2065Extend : UserControl
    {
        #region 属性列表
        /// <summary>
        /// 芯片属性
        /// </summary>
        ChipICN2065RGBVExtendProperty _extendRGBVProperty = new ChipICN2065RGBVExtendProperty();
        /// <summary>
        /// The controls were bound in the constructor to the channel objects that existed then.
        /// Assigning a new object here does not move those bindings, so the controls keep editing
        /// the old Red, Green and Blue objects.
        /// </summary>
        public ChipICN2065RGBVExtendProperty ExtendRGBVProperty
        {
            get { return _extendRGBVProperty; }
            set { _extendRGBVProperty = value; }
        }

        /// <summary>
        /// The position of each label is also the EnergySavingMode value, because that property is
        /// bound straight to the combo's SelectedIndex: 0 shows the first label, 1 the second.
        /// </summary>
        string[] EnergySavingModeStr = new string[2] { "显示优先", "节能优先" };
        string[] DisplayModeStr = new string[2] { "帧同步模式", "去帧间隔模式" };
        string[] numTextBox_GrayScaleStr = new string[6];


        /// <summary>
        /// 芯片的内置属性 例如盲区为3
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        public SenderProperty SenderProperty
        {
            get { return _senderProperty; }
            set { _senderProperty = value; }
        }

        /// <summary>
        /// This property is read during Load and cloned by GetConfigData and GetFormToBytes. It
        /// must be set before the control loads, and its ChipPropey must be a
        /// ChipICN2065RGBVExtendProperty, or those casts give null.
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        byte[] _gammaTable = new byte[512];
        ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();
        public ColorTempBrightInfo ColorTempBrightInfo
        {
            get { return _colorTempBrightInfo; }
            set { _colorTempBrightInfo = value; }
        }

        #endregion


        #region 变量

        /// <summary>
        /// Each combo box gets its own BindingSource, even though the three sources of a pair share
        /// the same item objects. This keeps the selected position of the red, green and blue
        /// combos independent.
        /// </summary>
        BindingSource _redKneeVoltage = new BindingSource();
        BindingSource _greenKneeVoltage = new BindingSource();
        BindingSource _blueKneeVoltage = new BindingSource();
        BindingSource _redSlowlyOpen = new BindingSource();
        BindingSource _greenSlowlyOpen = new BindingSource();
        BindingSource _blueSlowlyOpen = new BindingSource();
        /// <summary>
        /// Set to false in the load handler after the gain setup and just before InitDisplayMode
        /// and UpdateGrayScale run.
        /// </summary>
        bool IsInit2055ExtendWindows = true;
        string _strNegation = "取反";
        string _strNegationNot = "不取反";
        #endregion


        #region 初始化
        /// <summary>
        /// The order matters here. InitializeComponent creates the controls, and InitComboBox adds
        /// the energy-saving items before PropertyBind binds SelectedIndex to EnergySavingMode, so
        /// the bound index has an item to point at.
        /// </summary>
        public UC_ICN2065Extend()
        {
            InitializeComponent();
            InitComboBox();
            PropertyBind();
        }

        private void InitComboBox()
        {
            comboBox_EnergySavingMode.Items.Add(EnergySavingModeStr[0]);
            comboBox_EnergySavingMode.Items.Add(EnergySavingModeStr[1]);
            // Combo index 0 shows frame-sync mode and index 1 frame-gap removal, in the order the
            // language update adds them. UpdateDisplayMode depends on this: DisplayMode 0 selects index 0.
            comboBox_DisplayMode.Items.Add(DisplayModeStr[0]);
            comboBox_DisplayMode.Items.Add(DisplayModeStr[1]);
        }

        /// <summary>
        /// Creates every control-to-property binding. Formatting is off and update mode is
        /// OnPropertyChanged, so a value typed or picked is written to the channel object at once,
        /// not on validation.
        /// </summary>
        private void PropertyBind()
        {
            // The names and controls arrays are kept in parallel: entry i of names owns the three
            // controls from controls[i*3] to controls[i*3+2], in red, green, blue order. Adding a
            // name means adding its three controls in the same position.
            string[] names ={ "ShadowEliminationLevel","ShadowEliminationTime",
                              "TheFirstSweepDarkCompensation","FineTuningTheFirstSweepDarkCompensationEnable",
                              "TheFirstLineSlantsDarkCompensationTime","LowAshColorCompensation",
                              "CouplingToAdjust","EnableCouplingToAdjust","CrossCouplingToAdjust"
                              };
            System.Windows.Forms.Control[] controls ={numericUpDown_RShadowEliminationLevel,numericUpDown_GShadowEliminationLevel,numericUpDown_BShadowEliminationLevel,
                             numericUpDown_RShadowEliminationTime,numericUpDown_GShadowEliminationTime,numericUpDown_BShadowEliminationTime,
                             numericUpDown_RTheFirstSweepDarkCompensation,numericUpDown_GTheFirstSweepDarkCompensation,numericUpDown_BTheFirstSweepDarkCompensation,
                             checkBox_RFineTuningTheFirstSweepDarkCompensation,checkBox_GFineTuningTheFirstSweepDarkCompensation,checkBox_BFineTuningTheFirstSweepDarkCompensation,
                             numericUpDown_RTheFirstLineSlantsDarkCompensationTime,numericUpDown_GTheFirstLineSlantsDarkCompensationTime,numericUpDown_BTheFirstLineSlantsDarkCompensationTime,
                             numericUpDown_RLowAshColorCompensation,numericUpDown_GLowAshColorCompensation,numericUpDown_BLowAshColorCompensation,
                             numericUpDown_RCouplingToAdjust,numericUpDown_GCouplingToAdjust,numericUpDown_BCouplingToAdjust,
                             checkBox_REnableCouplingToAdjust,checkBox_GEnableCouplingToAdjust,checkBox_BEnableCouplingToAdjust,
                             numericUpDown_RCrossCouplingToAdjust,numericUpDown_GCrossCouplingToAdjust,numericUpDown_BCrossCouplingToAdjust
                             };

            // Worked example: i = 4 ("TheFirstLineSlantsDarkCompensationTime") binds controls[12],
            // [13] and [14], the R, G and B numeric boxes for that setting.
            for (int i = 0; i < names.Length; i++)
            {
                // Entries 3 and 7 are the two enable settings, whose controls are check boxes, so
                // they bind through Checked instead of Value.
                if (i == 3 || i == 7)
                {
                    PropertyBindUnit(names[i], "Checked", _extendRGBVProperty.RedProperty, controls[i * 3]);
                    PropertyBindUnit(names[i], "Checked", _extendRGBVProperty.GreenProperty, controls[i * 3 + 1]);
                    PropertyBindUnit(names[i], "Checked", _extendRGBVProperty.BlueProperty, controls[i * 3 + 2]);
                }
                else if (i == 9)
                {
                    PropertyBindUnit(names[i], "Text", _extendRGBVProperty.RedProperty, controls[i * 3]);
                }
                else 
                {
                    // The remaining entries are numeric up-downs bound through Value. Values
                    // outside a control's Minimum and Maximum will not fit it.
                    PropertyBindUnit(names[i], "Value", _extendRGBVProperty.RedProperty, controls[i * 3]);
                    PropertyBindUnit(names[i], "Value", _extendRGBVProperty.GreenProperty, controls[i * 3 + 1]);
                    PropertyBindUnit(names[i], "Value", _extendRGBVProperty.BlueProperty, controls[i * 3 + 2]);
                }
            }

            // These three single controls bind only to RedProperty. The Green and Blue objects get
            // no UI binding for LowAshUniformity, CouplingEnhancedMode or GclkNum here.
            PropertyBindUnit("LowAshUniformity", "Value", _extendRGBVProperty.RedProperty, numericUpDown_LowAshUniformity);
            PropertyBindUnit("CouplingEnhancedMode", "Checked", _extendRGBVProperty.RedProperty, checkBox_CouplingEnhancedMode);
            PropertyBindUnit("GclkNum", "Value", _extendRGBVProperty.RedProperty, numericUpDown_LineGrayScale);
            // Each channel has its own DclkNumPerScanRegPart text box. A text binding has to parse
            // the typed text into the property's type before it can write it.
            Binding binding = new Binding("Text", _extendRGBVProperty.RedProperty, "DclkNumPerScanRegPart", false, DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_DclkNumPerScan.DataBindings.Add(binding);
            binding = new Binding("Text", _extendRGBVProperty.GreenProperty, "DclkNumPerScanRegPart", false, DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_GDclkNumPerScan.DataBindings.Add(binding);
            binding = new Binding("Text", _extendRGBVProperty.BlueProperty, "DclkNumPerScanRegPart", false, DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_BDclkNumPerScan.DataBindings.Add(binding);
            // The three gain scroll bars bind Value to each channel's Gain. UpdateGainValue later
            // reads the red bar and replays all three scroll handlers.
            binding = new Binding("Value", _extendRGBVProperty.RedProperty, "Gain", false, DataSourceUpdateMode.OnPropertyChanged);
            this.hScrollBar_RGain.DataBindings.Add(binding);
            binding = new Binding("Value", _extendRGBVProperty.GreenProperty, "Gain", false, DataSourceUpdateMode.OnPropertyChanged);
            this.hScrollBar_GGain.DataBindings.Add(binding);
            binding = new Binding("Value", _extendRGBVProperty.BlueProperty, "Gain", false, DataSourceUpdateMode.OnPropertyChanged);
            this.hScrollBar_BGain.DataBindings.Add(binding);

            // SelectedIndex binds straight to EnergySavingMode, so the stored number is used as an
            // item index. This only works while the combo holds exactly the two labels added in
            // InitComboBox.
            PropertyBindUnit("EnergySavingMode", "SelectedIndex", _extendRGBVProperty.RedProperty, comboBox_EnergySavingMode);
            PropertyBindUnit("EnableToRemoveBadPoints", "Checked", _extendRGBVProperty.RedProperty, checkBox_EnableToRemoveBadPoints);
            binding = new Binding("Value", _extendRGBVProperty.RedProperty, "RefreshTheNumberOfClusters", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_RefreshTheNumberOfClusters.DataBindings.Add(binding);
            // DisplayMode binds to a text box, while comboBox_DisplayMode has no binding. That
            // combo is set by hand in UpdateDisplayMode instead.
            binding = new Binding("Text", _extendRGBVProperty.RedProperty, "DisplayMode", false, DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_DisplayMode.DataBindings.Add(binding);

            // The slow-opening choices are 1 to 4. Each item shows its number as text and carries
            // the same number as a byte. Sharing one item object across the three BindingSources
            // is possible because each combo keeps its own source.
            for (int i = 1; i < 5; i++)
            {
                ComboBoxDataSet item = new ComboBoxDataSet(i.ToString(), (byte)i);
                _redSlowlyOpen.Add(item);
                _greenSlowlyOpen.Add(item);
                _blueSlowlyOpen.Add(item);
            }
            // SelectedValue resolves through ValueMember, so the binding on the next lines stores
            // the item's Data byte in SlowlyOpening. DataSource and ValueMember are set first, so
            // there is a list to match against when the binding is added.
            comboBox_RSlowlyOpen.DisplayMember = "Name";
            comboBox_RSlowlyOpen.ValueMember = "Data";
            comboBox_RSlowlyOpen.DataSource = _redSlowlyOpen;
            binding = new Binding("SelectedValue", _extendRGBVProperty.RedProperty, "SlowlyOpening", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RSlowlyOpen.DataBindings.Add(binding);

            comboBox_GSlowlyOpen.DisplayMember = "Name";
            comboBox_GSlowlyOpen.ValueMember = "Data";
            comboBox_GSlowlyOpen.DataSource = _greenSlowlyOpen;
            binding = new Binding("SelectedValue", _extendRGBVProperty.GreenProperty, "SlowlyOpening", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GSlowlyOpen.DataBindings.Add(binding);

            comboBox_BSlowlyOpen.DisplayMember = "Name";
            comboBox_BSlowlyOpen.ValueMember = "Data";
            comboBox_BSlowlyOpen.DataSource = _blueSlowlyOpen;
            binding = new Binding("SelectedValue", _extendRGBVProperty.BlueProperty, "SlowlyOpening", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BSlowlyOpen.DataBindings.Add(binding);

            for (int i = 0; i < 4; i++)
            {
                // Knee voltage codes 0 to 3 get labels from 0.16 + i * 0.08, which gives about
                // 0.16, 0.24, 0.32 and 0.40. double.ToString uses the current culture, so the
                // decimal separator can differ. Only the code byte is stored.
                ComboBoxDataSet item = new ComboBoxDataSet((0.16 + i * 0.08).ToString(), (byte)i);
                _redKneeVoltage.Add(item);
                _greenKneeVoltage.Add(item);
                _blueKneeVoltage.Add(item);
            }
            comboBox_RKneeVoltage.DisplayMember = "Name";
            comboBox_RKneeVoltage.ValueMember = "Data";
            comboBox_RKneeVoltage.DataSource = _redKneeVoltage;
            binding = new Binding("SelectedValue", _extendRGBVProperty.RedProperty, "KneeVoltage", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RKneeVoltage.DataBindings.Add(binding);

            comboBox_GKneeVoltage.DisplayMember = "Name";
            comboBox_GKneeVoltage.ValueMember = "Data";
            comboBox_GKneeVoltage.DataSource = _greenKneeVoltage;
            binding = new Binding("SelectedValue", _extendRGBVProperty.GreenProperty, "KneeVoltage", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GKneeVoltage.DataBindings.Add(binding);

            comboBox_BKneeVoltage.DisplayMember = "Name";
            comboBox_BKneeVoltage.ValueMember = "Data";
            comboBox_BKneeVoltage.DataSource = _blueKneeVoltage;
            binding = new Binding("SelectedValue", _extendRGBVProperty.BlueProperty, "KneeVoltage", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BKneeVoltage.DataBindings.Add(binding);




        }

        /// <summary>
        /// Binds one control property (Value, Checked, Text or SelectedIndex) to one named property
        /// of one channel object. It uses the same no-formatting, OnPropertyChanged settings as the
        /// inline bindings above.
        /// </summary>
        private void PropertyBindUnit(string propertyname,string  propertyValue, ChipICN2065ExtendProperty property, System.Windows.Forms.Control control)
        {
            Binding binding = null;
            binding =new Binding(propertyValue,property,propertyname,false,DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add(binding);
        }

        /// <summary>
        /// Fills the hex text boxes in each GroupBox of panel_expert, one group per register. When
        /// isInital is true the bytes come from each channel's RegValue and regvalue is never read,
        /// so it may be null. Otherwise they come from the per-register arrays built by
        /// GetRegValueFromChip.
        /// </summary>
        void Initialize(bool isInital, byte[][] regvalue)
        {
            for (int i = 0; i < panel_expert.Controls.Count; i++)
            {
                if (panel_expert.Controls[i] is GroupBox)
                {
                    string modegroup = panel_expert.Controls[i].Name;
                    // Group numbers start at 1 and the register arrays start at 0, so group 1
                    // reads index 0. GetRegGroupNum has to return a number between 1 and the
                    // register count for every GroupBox in the panel.
                    int index = GetRegGroupNum(modegroup) - 1;
                    foreach (System.Windows.Forms.Control control in panel_expert.Controls[i].Controls)
                    {
                        // Only text boxes are filled, and which value a box gets depends only on
                        // whether its name contains RedHigh, RedLow, GreenHigh and so on.
                        if (control is TextBox)
                        {
                            string name = control.Name;
                            if (name.Contains("RedHigh"))
                            {
                                // When isInital is true, a RegValue of 0x1A2B shows as "1A" in the
                                // High box and "2B" in the Low box. Otherwise bytes 3 and 4 of the
                                // register array hold red low and high, 5 and 6 green, and 7 and 8
                                // blue, written in lowercase hex.
                                control.Text = isInital ? ((ExtendRGBVProperty.RedProperty.RegValue[index] >> 8)).ToString("X2") : regvalue[index][4].ToString("x2");
                            }
                            else if (name.Contains("RedLow"))
                            {
                                control.Text = isInital ? ((byte)(ExtendRGBVProperty.RedProperty.RegValue[index])).ToString("X2") : regvalue[index][3].ToString("x2");
                            }
                            else if (name.Contains("GreenHigh"))
                            {
                                control.Text = isInital ? ((ExtendRGBVProperty.GreenProperty.RegValue[index] >> 8)).ToString("X2") : regvalue[index][6].ToString("x2");
                            }
                            if (name.Contains("GreenLow"))
                            {
                                control.Text = isInital ? ((byte)(ExtendRGBVProperty.GreenProperty.RegValue[index])).ToString("X2") : regvalue[index][5].ToString("x2");
                            }
                            else if (name.Contains("BlueHigh"))
                            {
                                control.Text = isInital ? ((ExtendRGBVProperty.BlueProperty.RegValue[index] >> 8)).ToString("X2") : regvalue[index][8].ToString("x2");
                            }
                            else if (name.Contains("BlueLow"))
                            {
                                control.Text = isInital ? ((byte)(ExtendRGBVProperty.BlueProperty.RegValue[index])).ToString("X2") : regvalue[index][7].ToString("x2");
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// _isInitalPar stays true while the saved state is first shown, so GetConfigData does not
        /// force advanced mode while loading. It is cleared before the gain, display mode and
        /// grayscale values are set up.
        /// </summary>
        private void UC_ICND2055Extend_Load(object sender, EventArgs e)
        {

            _isInitalPar = true;
            // This passes isInital true, so if the chip is already in advanced mode the hex boxes
            // are filled from the saved RegValue words, not from a rebuilt register config.
            EnabledControl(ExtendRGBVProperty.RedProperty.IsAdvancedMode, true);
            // Through its Checked binding, this assignment also writes IsStarSwipPoint into
            // RedProperty.EnableToRemoveBadPoints.
            checkBox_EnableToRemoveBadPoints.Checked = ScanBdProp.IsStarSwipPoint;
            crystalButton_GetRidOfTheBadPoints.Enabled = ScanBdProp.IsStarSwipPoint;
            // The handler is attached only after the initial Checked value is set, so loading the
            // saved value does not run it.
            this.checkBox_EnableToRemoveBadPoints.CheckedChanged += new EventHandler(checkBox_EnableToRemoveBadPoints_CheckedChanged);

            InitDclkNumPerScan();
            UpdateLanguage();
            _isInitalPar = false;
            InitialGain();
            IsInit2055ExtendWindows = false;
            InitDisplayMode();
            UpdateGrayScale();

        }

        /// <summary>
        /// 显示或隐藏高级界面
        /// </summary>
        /// <param name="enable">true:高级界面visible=true; false高级界面visble=false, 数据界面有限制，只有恒流值和校正</param>
        private void EnabledControl(bool enable, bool isInital)
        {
            // When enable is true, the panel is shown, the button switches to the ordinary-mode
            // label, and the hex boxes are refilled. When it is false, the panel is hidden, and
            // the form is read back only when _isClick is set.
            string name = string.Empty;
            if (enable)
            {
                // If the language table has no entry for the key, the built-in Chinese label is
                // used instead.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out name))
                {
                    name = "普通模式";
                }
                crystalButton_expert.Text = name;
                this.panel_expert.Visible = true;
                GetConfigData(isInital);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out name))
                {
                    name = "高级模式";
                }
                panel_expert.Visible = false;
                crystalButton_expert.Text = name;
                // _isClick is cleared after a single read-back, so hiding the panel again without
                // a new click does not re-parse the hex boxes.
                if (_isClick)
                {
                    UpdateGainValue();////恒流
                    // Gains are pushed before GetFormToBytes rebuilds the properties from the hex
                    // boxes. The two combo refreshes come after, so they show the DisplayMode and
                    // EnergySavingMode values that were just copied back.
                    GetFormToBytes();
                    UpdateDisplayMode();//显示模式
                    UpdateEnergySavingMode();//节能模式
                    _isClick = false;
                }
            }
        }

        /// <summary>
        /// Only zero picks the first item. Any other value, such as 2, picks index 1.
        /// </summary>
        private void UpdateDisplayMode()
        {
            if (_extendRGBVProperty.RedProperty.DisplayMode == 0)
            {
                comboBox_DisplayMode.SelectedIndex = 0;
            }
            else
            {
                comboBox_DisplayMode.SelectedIndex = 1;
            }
        }

        private void UpdateEnergySavingMode()
        {
            if (_extendRGBVProperty != null)
            {
                // The stored value is used directly as the index. Values other than 0 or 1 are
                // outside the two items, and ComboBox rejects such an index with
                // ArgumentOutOfRangeException.
                comboBox_EnergySavingMode.SelectedIndex = _extendRGBVProperty.RedProperty.EnergySavingMode;
            }
        }

        private void UpdateGrayScale()
        {
            if (_extendRGBVProperty != null &&
                _extendRGBVProperty.RedProperty != null)
            {
                // The total grayscale is GclkNum times (RefreshTheNumberOfClusters + 1). For
                // example, GclkNum 64 and 3 clusters give 256, and the helper then receives 3 and
                // 64 / 4 = 16.
                numTextBox_GrayScale1.Text = (_extendRGBVProperty.RedProperty.GclkNum
                    * (_extendRGBVProperty.RedProperty.RefreshTheNumberOfClusters + 1)).ToString();
                Update2055GrayConrol(_extendRGBVProperty.RedProperty.RefreshTheNumberOfClusters, (byte)(_extendRGBVProperty.RedProperty.GclkNum / 4));
            }
        }

        /// <summary>
        /// 更新增益界面上的值
        /// </summary>
        private void UpdateGainValue()
        {
            // Only the red bar's value is passed as a byte. The three scroll handlers are then
            // called with null sender and args, so they must not use those arguments.
            this.CaculateShowAndSendGainInfo((byte)hScrollBar_RGain.Value);
            this.hScrollBar_RGain_Scroll(null, null);
            this.hScrollBar_GGain_Scroll(null, null);
            this.hScrollBar_BGain_Scroll(null, null);
        }

        #endregion

        /// <summary>
        /// 点击按钮或设置后获取界面上的值
        /// </summary>
        private void GetFormToBytes()
        {
            // Reads the hex boxes into register arrays, decodes them on a clone of the scan board
            // property, and copies the decoded chip settings into the existing ExtendRGBVProperty.
            // The copy targets the existing object, which the controls are bound to.
            byte[][] regData;
            GetDataFromAdUI(out regData);
            // The clone keeps _scanBdProp unchanged while the factory builds a register config
            // from the UI state.
            ScanBoardProperty UiscanBdProp = (ScanBoardProperty)this._scanBdProp.Clone();
            // Outside loading, all three channels of the clone are marked advanced before the
            // factory runs, so the register config is built for advanced mode.
            if (!this._isInitalPar)
            {
                ((UiscanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.IsAdvancedMode) = true;
                ((UiscanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.IsAdvancedMode) = true;
                ((UiscanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.IsAdvancedMode) = true;
            }
            // The factory picks the register config type from the scan board property. The cast
            // below needs it to be a ChipICN2065RegistorConfig, or regUi is null.
            ChipRegistorConfigBase chipUiReg = ChipRegistorConfigFactory.GetChipRegistorConfig(UiscanBdProp);
            SetChipValueByByte(regData, ref chipUiReg);
            ChipICN2065RegistorConfig regUi = chipUiReg as ChipICN2065RegistorConfig;

            // Whatever the clone carried, the live IsAdvancedMode flags are copied onto the
            // decoded result, so CopyTo does not change the current mode.
            regUi.ChipExtend.RedProperty.IsAdvancedMode = ExtendRGBVProperty.RedProperty.IsAdvancedMode;
            regUi.ChipExtend.GreenProperty.IsAdvancedMode = ExtendRGBVProperty.GreenProperty.IsAdvancedMode;
            regUi.ChipExtend.BlueProperty.IsAdvancedMode = ExtendRGBVProperty.BlueProperty.IsAdvancedMode;
            regUi.ChipExtend.CopyTo(ExtendRGBVProperty);
        }

        private void GetConfigData(bool isInital)
        {
            // Builds the register arrays from the current bound settings and shows them in the hex
            // boxes. Outside loading, it then marks all three channels as advanced.
            ScanBoardProperty scanboardProp = (ScanBoardProperty)_scanBdProp.Clone();
            // The settings edited through the bindings are copied into the clone's chip object, so
            // the register config reflects what is on screen, not the original saved values.
            _extendRGBVProperty.CopyTo(scanboardProp.ChipPropey as ChipICN2065RGBVExtendProperty);
            ChipRegistorConfigBase chipReg = ChipRegistorConfigFactory.GetChipRegistorConfig(scanboardProp);
            // Gains are taken from the real scan board property and cut to 16 bits. VRedGain is
            // set here but no other V-channel gain is.
            chipReg.RedGain = (ushort)_scanBdProp.RedGain;
            chipReg.GreenGain = (ushort)_scanBdProp.GreenGain;
            chipReg.BlueGain = (ushort)_scanBdProp.BlueGain;
            chipReg.VRedGain = (ushort)_scanBdProp.VRedGain;
            byte[][] regValue = new byte[ChipICN2065ExtendProperty.RegLength][];
            // GetRegValueFromChip allocates its own array through its out parameter, so the array
            // created on the line above is replaced.
            GetRegValueFromChip(chipReg, out regValue);
            // With isInital false, the boxes take bytes from regValue. With isInital true, they
            // still show RegValue, and regValue is only built.
            this.Initialize(isInital, regValue);
            if (!this._isInitalPar)
            {
                ExtendRGBVProperty.RedProperty.IsAdvancedMode = true;
                ExtendRGBVProperty.GreenProperty.IsAdvancedMode = true;
                ExtendRGBVProperty.BlueProperty.IsAdvancedMode = true;
            }
        }

        /// <summary>
        /// 获取芯片数据转总体数据
        /// </summary>
        /// <param name="chipReg">芯片数据</param>
        /// <param name="regData">总体数据</param>
        private void GetRegValueFromChip(ChipRegistorConfigBase chipReg, out byte[][] regData)
        {
            // Register k+1 goes to index k, so 47 registers fill indexes 0 to 46 and RegLength
            // must be at least 47. The order must match SetChipValueByByte and the group numbers
            // used by Initialize.
            regData = new byte[ChipICN2065ExtendProperty.RegLength][];
            chipReg.GetMask(out regData[0]);
            chipReg.GetMaskSecondReg(out regData[1]);
            chipReg.GetMaskThirdReg(out regData[2]);
            chipReg.GetMaskFourReg(out regData[3]);
            chipReg.GetMaskFiveReg(out regData[4]);
            chipReg.GetMaskSixReg(out regData[5]);
            chipReg.GetMaskSevenReg(out regData[6]);
            chipReg.GetMaskEightReg(out regData[7]);
            chipReg.GetMaskNineReg(out regData[8]);
            chipReg.GetMaskTenReg(out regData[9]);
            chipReg.GetMaskElevenReg(out regData[10]);
            chipReg.GetMaskTwelveReg(out regData[11]);
            chipReg.GetMaskThirteenReg(out regData[12]);
            chipReg.GetMaskForteenReg(out regData[13]);

            chipReg.GetMaskFifteenReg(out regData[14]);
            chipReg.GetMaskSixteenReg(out regData[15]);
            chipReg.GetMaskSeveteenReg(out regData[16]);
            chipReg.GetMaskEighteenReg(out regData[17]);
            chipReg.GetMaskNineteenReg(out regData[18]);
            chipReg.GetMaskTwentyReg(out regData[19]);
            chipReg.GetMaskTwentyOneReg(out regData[20]);
            chipReg.GetMaskTwentyTwoReg(out regData[21]);
            chipReg.GetMaskTwentyThreeReg(out regData[22]);
            chipReg.GetMaskTwentyFourReg(out regData[23]);
            chipReg.GetMaskTwentyFiveReg(out regData[24]);
            chipReg.GetMaskTwentySixReg(out regData[25]);
            chipReg.GetMaskTwentySevenReg(out regData[26]);
            chipReg.GetMaskTwentyEightReg(out regData[27]);
            chipReg.GetMaskTwentyNineReg(out regData[28]);
            chipReg.GetMaskThirtyReg(out regData[29]);
            chipReg.GetMaskThirtyOneReg(out regData[30]);
            chipReg.GetMaskThirtyTwoReg(out regData[31]);
            chipReg.GetMaskThirtyThreeReg(out regData[32]);
            chipReg.GetMaskThirtyFourReg(out regData[33]);
            chipReg.GetMaskThirtyFiveReg(out regData[34]);
            chipReg.GetMaskThirtySixReg(out regData[35]);
            chipReg.GetMaskThirtySevenReg(out regData[36]);
            chipReg.GetMaskThirtyEightReg(out regData[37]);
            chipReg.GetMaskThirtyNineReg(out regData[38]);
            chipReg.GetMaskFortyReg(out regData[39]);

            chipReg.GetMaskFortyOneReg(out regData[40]);
            chipReg.GetMaskFortyTwoReg(out regData[41]);
            chipReg.GetMaskFortyThreeReg(out regData[42]);
            chipReg.GetMaskFortyFourReg(out regData[43]);
            chipReg.GetMaskFortyFiveReg(out regData[44]);
            chipReg.GetMaskFortySixReg(out regData[45]);
            chipReg.GetMaskFortySevenReg(out regData[46]);

        }

        /// <summary>
        /// 获取总体数据转芯片数据
        /// </summary>
        /// <param name="regData">总体数据</param>
        /// <param name="chipReg">芯片数据</param>
        private void SetChipValueByByte(byte[][] regData, ref ChipRegistorConfigBase chipReg)
        {
            // Loads each register's bytes back into chipReg in the same order GetRegValueFromChip
            // produced them, so index k feeds register k+1. regData needs all 47 entries, each
            // shaped as its FromBytes method expects.
            chipReg.FromBytes(regData[0]);
            chipReg.FromBytesSecondReg(regData[1]);
            chipReg.FromBytesThirdReg(regData[2]);
            chipReg.FromBytesFourReg(regData[3]);
            chipReg.FromBytesFiveReg(regData[4]);
            chipReg.FromBytesSixReg(regData[5]);
            chipReg.FromBytesSevenReg(regData[6]);
            chipReg.FromBytesEightReg(regData[7]);
            chipReg.FromBytesNineReg(regData[8]);
            chipReg.FromBytesTenReg(regData[9]);
            chipReg.FromBytesElevenReg(regData[10]);
            chipReg.FromBytesTwelveReg(regData[11]);
            chipReg.FromBytesThirteenReg(regData[12]);
            chipReg.FromBytesForteenReg(regData[13]);
            chipReg.FromBytesFifteenReg(regData[14]);
            chipReg.FromBytesSixteenReg(regData[15]);
            chipReg.FromBytesSeveteenReg(regData[16]);
            chipReg.FromBytesEighteenReg(regData[17]);
            chipReg.FromBytesNineteenReg(regData[18]);
            chipReg.FromBytesTwentyReg(regData[19]);
            chipReg.FromBytesTwentyOneReg(regData[20]);
            chipReg.FromBytesTwentyTwoReg(regData[21]);
            chipReg.FromBytesTwentyThreeReg(regData[22]);
            chipReg.FromBytesTwentyFourReg(regData[23]);
            chipReg.FromBytesTwentyFiveReg(regData[24]);
            chipReg.FromBytesTwentySixReg(regData[25]);
            chipReg.FromBytesTwentySevenReg(regData[26]);
            chipReg.FromBytesTwentyEightReg(regData[27]);
            chipReg.FromBytesTwentyNineReg(regData[28]);
            chipReg.FromBytesThirtyReg(regData[29]);
            chipReg.FromBytesThirtyOneReg(regData[30]);
            chipReg.FromBytesThirtyTwoReg(regData[31]);
            chipReg.FromBytesThirtyThreeReg(regData[32]);
            chipReg.FromBytesThirtyFourReg(regData[33]);
            chipReg.FromBytesThirtyFiveReg(regData[34]);
            chipReg.FromBytesThirtySixReg(regData[35]);
            chipReg.FromBytesThirtySevenReg(regData[36]);
            chipReg.FromBytesThirtyEightReg(regData[37]);
            chipReg.FromBytesThirtyNineReg(regData[38]);
            chipReg.FromBytesFortyReg(regData[39]);

            chipReg.FromBytesFortyOneReg(regData[40]);
            chipReg.FromBytesFortyTwoReg(regData[41]);
            chipReg.FromBytesFortyThreeReg(regData[42]);
            chipReg.FromBytesFortyFourReg(regData[43]);
            chipReg.FromBytesFortyFiveReg(regData[44]);
            chipReg.FromBytesFortySixReg(regData[45]);
            chipReg.FromBytesFortySevenReg(regData[46]);
        }
    }

}
