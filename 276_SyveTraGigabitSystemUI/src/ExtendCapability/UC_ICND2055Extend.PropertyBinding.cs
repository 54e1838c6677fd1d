/*
 * Builds and fills the expert settings panel of a user control for a three-colour (R, G, B) chip.
 * At construction, PropertyBind ties the panel's controls to the Red, Green and Blue
 * sub-properties of ExtendRGBVProperty through WinForms data bindings, and InitComboBox fills the
 * display-mode list. On Load, EnabledControl shows or hides the expert panel. When it is shown,
 * GetConfigData turns a clone of the scan board property into per-register byte rows, and
 * Initialize writes them into the hex text boxes. When it is hidden after a click, GetFormToBytes
 * runs the reverse path, reading the UI bytes back through a cloned register config into
 * ExtendRGBVProperty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// ICND2055扩展功能界面
    /// </summary>
    public partial class UC_ICND2055Extend : UserControl
    {
        #region Property
        /// <summary>
        /// The bindings made in PropertyBind capture the RedProperty, GreenProperty and
        /// BlueProperty objects held by the default instance when the constructor runs. Assigning a
        /// new instance through this setter later does not move those bindings onto the new object.
        /// </summary>
        public ChipICND2055RGBVExtendProperty ExtendRGBVProperty
        {
            get { return _extendRGBVProperty; }
            set { _extendRGBVProperty = value; }
        }

        /// <summary>
        /// 获取内置芯片的特性
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        /// <summary>
        /// 发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            get { return _senderProperty; }
            set { _senderProperty = value; }
        }
        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        /// <summary>
        /// 服务器消息代理对象
        /// </summary>
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        /// <summary>
        /// 发送卡串口名
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        /// <summary>
        /// 保存色温亮度设置信息
        /// </summary>
        public ColorTempBrightInfo ColorTempBrightInfo
        {
            get { return _colorTempBrightInfo; }
            set { _colorTempBrightInfo = value; }
        }
        #endregion Property

        #region 私有成员
#pragma warning disable 0169, 0414
        /// <summary>关联颜色平衡的BindingSource对象</summary>
        private BindingSource _rCouplingToAdjust = new BindingSource();
        /// <summary>关联颜色平衡的BindingSource对象</summary>
        private BindingSource _gCouplingToAdjust = new BindingSource();
        /// <summary>关联颜色平衡的BindingSource对象</summary>
        private BindingSource _bCouplingToAdjust = new BindingSource();
        /// <summary>关联交叉颜色平衡的BindingSource对象</summary>
        private BindingSource _rCrossCouplingToAdjust = new BindingSource();
        /// <summary>关联交叉颜色平衡的BindingSource对象</summary>
        private BindingSource _gCrossCouplingToAdjust = new BindingSource();
        /// <summary>关联交叉颜色平衡的BindingSource对象</summary>
        private BindingSource _bCrossCouplingToAdjust = new BindingSource();
        /// <summary>关联弱亮电压的BindingSource对象</summary>
        private BindingSource _redKneeVoltage = new BindingSource();
        /// <summary>关联弱亮电压的BindingSource对象</summary>
        private BindingSource _greenKneeVoltage = new BindingSource();
        /// <summary>关联弱亮电压的BindingSource对象</summary>
        private BindingSource _blueKneeVoltage = new BindingSource();
        /// <summary>关联开通延时的BindingSource对象</summary>
        private BindingSource _redSlowlyOpen = new BindingSource();
        /// <summary>关联开通延时的BindingSource对象</summary>
        private BindingSource _greenSlowlyOpen = new BindingSource();
        /// <summary>关联开通延时的BindingSource对象</summary>
        private BindingSource _blueSlowlyOpen = new BindingSource();

        /// <summary>级联芯片扩展属性</summary>
        private ChipICND2055RGBVExtendProperty _extendRGBVProperty = new ChipICND2055RGBVExtendProperty();
        /// <summary>节能模式控制选项</summary>
        private string[] EnergySavingModeStr = { "显示优先", "节能优先" };
        /// <summary>同步显示控制选项</summary>
        private string[] DisplayModeStr = { "帧同步模式", "去帧间隔模式" };
        /// <summary>灰阶级别选项</summary>
        private string[] numTextBox_GrayScaleStr = new string[6];
        /// <summary>Gamma表，512B</summary>
        private byte[] _gammaTable = new byte[512];
        /// <summary>保存色温亮度设置信息</summary>
        private ColorTempBrightInfo _colorTempBrightInfo = new ColorTempBrightInfo();
        /// <summary>标记是否初始化2055的界面</summary>
        bool IsInit2055ExtendWindows = true;

        /// <summary>
        /// 取反
        /// </summary>
        private string _strNegation = "取反";
        /// <summary>
        /// 不取反
        /// </summary>
        private string _strNegationNot = "不取反";
        #endregion

        #region 构造函数

        /// <summary>
        /// The order matters. InitializeComponent must create the child controls before they are
        /// moved, filled or bound. PropertyBind then binds them to the ExtendRGBVProperty instance
        /// created by the field initializer.
        /// </summary>
        public UC_ICND2055Extend()
        {
            InitializeComponent();
            this.panel_expert.Location = new Point(0, 0);
            this.Size = new Size(681, 558);

            // 初始化加亮模式
            InitComboBox();

            // 属性绑定
            PropertyBind();
        }

        /// <summary>
        /// 初始化各空间项
        /// </summary>
        private void InitComboBox()
        {
            // 加亮模式
            comboBox_DisplayMode.Items.Add("帧同步模式");
            // UpdateDisplayMode relies on these two entries. It selects index 0 or 1, so a list
            // holding fewer than two items would make index 1 invalid.
            comboBox_DisplayMode.Items.Add("去帧间隔模式");
        }

        /// <summary>
        /// 绑定属性
        /// </summary>
        private void PropertyBind()
        {
            // 基础参数
            string[] baseParStr = { "ShadowEliminationLevel", "ShadowEliminationTime", "TheFirstSweepDarkCompensation",
                                    "FineTuningTheFirstSweepDarkCompensationEnable", "TheFirstLineSlantsDarkCompensationTime", "LowAshColorCompensation",
                                    "CouplingToAdjust", "EnableCouplingToAdjust","CrossCouplingToAdjust"};

            System.Windows.Forms.Control[] baseParControl = {
                                           this.numericUpDown_RShadowEliminationLevel, this.numericUpDown_GShadowEliminationLevel,this.numericUpDown_BShadowEliminationLevel,

                                           this.numericUpDown_RShadowEliminationTime,  this.numericUpDown_GShadowEliminationTime,  this.numericUpDown_BShadowEliminationTime,

                                           this.numericUpDown_RTheFirstSweepDarkCompensation, this.numericUpDown_GTheFirstSweepDarkCompensation,this.numericUpDown_BTheFirstSweepDarkCompensation,

                                           this.checkBox_RFineTuningTheFirstSweepDarkCompensation, this.checkBox_GFineTuningTheFirstSweepDarkCompensation,this.checkBox_BFineTuningTheFirstSweepDarkCompensation,

                                           this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime, this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime, this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime,

                                           this.numericUpDown_RLowAshColorCompensation, this.numericUpDown_GLowAshColorCompensation, this.numericUpDown_BLowAshColorCompensation,

                                           this.numericUpDown_RCouplingToAdjust, this.numericUpDown_GCouplingToAdjust, this.numericUpDown_BCouplingToAdjust,

                                           this.checkBox_REnableCouplingToAdjust, this.checkBox_GEnableCouplingToAdjust, this.checkBox_BEnableCouplingToAdjust,
                                           
                                           this.numericUpDown__RCrossCouplingToAdjust, this.numericUpDown_GCrossCouplingToAdjust,this.numericUpDown_BCrossCouplingToAdjust
                                       };

            // Each name in baseParStr owns three consecutive controls in baseParControl, R at i*3,
            // G at i*3+1 and B at i*3+2. For example, i = 7 ("EnableCouplingToAdjust") maps to
            // entries 21, 22 and 23, the three EnableCouplingToAdjust check boxes. Both arrays
            // must stay in step: 9 names and 27 controls.
            for (int i = 0; i < baseParStr.Length; i++)
            {
                // Indices 3 and 7 are the two rows made of check boxes, so they bind "Checked".
                // Every other row is made of NumericUpDown controls and binds "Value". Reordering
                // baseParStr means updating these indices too.
                if (i == 3 || i == 7)
                {
                    // CheckBox
                    PropertyBindUnit(baseParStr[i], "Checked", ExtendRGBVProperty.RedProperty, baseParControl[i * 3]);
                    PropertyBindUnit(baseParStr[i], "Checked", ExtendRGBVProperty.GreenProperty, baseParControl[i * 3 + 1]);
                    PropertyBindUnit(baseParStr[i], "Checked", ExtendRGBVProperty.BlueProperty, baseParControl[i * 3 + 2]);
                }
                else
                {
                    // NumberUpDown
                    PropertyBindUnit(baseParStr[i], "Value", ExtendRGBVProperty.RedProperty, baseParControl[i * 3]);
                    PropertyBindUnit(baseParStr[i], "Value", ExtendRGBVProperty.GreenProperty, baseParControl[i * 3 + 1]);
                    PropertyBindUnit(baseParStr[i], "Value", ExtendRGBVProperty.BlueProperty, baseParControl[i * 3 + 2]);
                }
            }

            // 低灰一致性，公用
            PropertyBindUnit("LowAshUniformity", "Value", ExtendRGBVProperty.RedProperty, this.numericUpDown_LowAshUniformity);

            // 增强耦合抑制性能
            PropertyBindUnit("CouplingEnhancedMode", "Checked", ExtendRGBVProperty.RedProperty, checkBox_CouplingEnhancedMode);

            // DCLK数
            Binding dclkBinding = null;
            // R
            dclkBinding = new Binding("Text",
                                     ExtendRGBVProperty.RedProperty,
                                     "DclkNumPerScanRegPart",
                                     false,
                                     DataSourceUpdateMode.OnPropertyChanged);
            // With formatting disabled, the text is converted to and from the property's type
            // without a format provider. OnPropertyChanged writes back to the property on every
            // text change, not only when focus leaves the control.
            this.textBox_DclkNumPerScan.DataBindings.Add(dclkBinding);

            // G
            dclkBinding = new Binding("Text",
                                     ExtendRGBVProperty.GreenProperty,
                                     "DclkNumPerScanRegPart",
                                     false,
                                     DataSourceUpdateMode.OnPropertyChanged);
            // Green and Blue each have their own DCLK text box bound to the same member name on
            // their own colour object.
            this.textBox_GDclkNumPerScan.DataBindings.Add(dclkBinding);

            // B
            dclkBinding = new Binding("Text",
                                     ExtendRGBVProperty.BlueProperty,
                                     "DclkNumPerScanRegPart",
                                     false,
                                     DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_BDclkNumPerScan.DataBindings.Add(dclkBinding);

            // 除坏点
            PropertyBindUnit("EnableToRemoveBadPoints", "Checked", ExtendRGBVProperty.RedProperty, this.checkBox_EnableToRemoveBadPoints);

            // 清除次数
            dclkBinding = new Binding("Value",
                                     ExtendRGBVProperty.RedProperty,
                                     "RefreshTheNumberOfClusters",
                                     false,
                                     DataSourceUpdateMode.OnPropertyChanged);
            // The clear count is bound only to the Red object. UpdateGrayScale later reads
            // RedProperty.RefreshTheNumberOfClusters to compute the displayed gray-scale value.
            this.numericUpDown_RefreshTheNumberOfClusters.DataBindings.Add(dclkBinding);

            // 加亮模式
            dclkBinding = new Binding("Text",
                                     ExtendRGBVProperty.RedProperty,
                                     "DisplayMode",
                                     false,
                                     DataSourceUpdateMode.OnPropertyChanged);
            // The same DisplayMode member also decides the combo box selection in
            // UpdateDisplayMode, where 0 selects index 0 and any other value selects index 1.
            this.textBox_DisplayMode.DataBindings.Add(dclkBinding);

            // 节能模式
            dclkBinding = new Binding("Text",
                                     ExtendRGBVProperty.RedProperty,
                                     "EnergySavingMode",
                                     false,
                                     DataSourceUpdateMode.OnPropertyChanged);
            // InitEnergySavingMode reads this same EnergySavingMode member to choose a radio
            // button: 0 checks radioBtn_Bright and anything else checks radioBtn_limit.
            this.textBox_EnergySavingMode.DataBindings.Add(dclkBinding);

            // 开通延时
            for (int i = 1; i < 5; i++)
            {
                // The same ComboBoxDataSet instance is added to all three colour lists, so the R,
                // G and B combos share item objects. Items run from Name "1"/Data 1 up to Name
                // "4"/Data 4.
                ComboBoxDataSet comboboxDataSet = new ComboBoxDataSet(i.ToString(), (byte)i);
                _redSlowlyOpen.Add(comboboxDataSet);
                _greenSlowlyOpen.Add(comboboxDataSet);
                _blueSlowlyOpen.Add(comboboxDataSet);
            }

            // R
            comboBox_RSlowlyOpen.DisplayMember = "Name";
            // ValueMember "Data" makes SelectedValue the byte stored in each item. The
            // SlowlyOpening binding below therefore exchanges that byte, while the user sees Name.
            comboBox_RSlowlyOpen.ValueMember = "Data";
            // DisplayMember and ValueMember are set before DataSource, so the list is shown with
            // the right members from the start.
            comboBox_RSlowlyOpen.DataSource = _redSlowlyOpen;
            dclkBinding = new Binding("SelectedValue",
                                     ExtendRGBVProperty.RedProperty,
                                     "SlowlyOpening",
                                     false,
                                     DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RSlowlyOpen.DataBindings.Add(dclkBinding);

            // G
            comboBox_GSlowlyOpen.DisplayMember = "Name";
            comboBox_GSlowlyOpen.ValueMember = "Data";
            comboBox_GSlowlyOpen.DataSource = _greenSlowlyOpen;
            dclkBinding = new Binding("SelectedValue",
                                     ExtendRGBVProperty.GreenProperty,
                                     "SlowlyOpening",
                                     false,
                                     DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GSlowlyOpen.DataBindings.Add(dclkBinding);

            // B
            comboBox_BSlowlyOpen.DisplayMember = "Name";
            comboBox_BSlowlyOpen.ValueMember = "Data";
            comboBox_BSlowlyOpen.DataSource = _blueSlowlyOpen;
            dclkBinding = new Binding("SelectedValue",
                                     ExtendRGBVProperty.BlueProperty,
                                     "SlowlyOpening",
                                     false,
                                     DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BSlowlyOpen.DataBindings.Add(dclkBinding);

            #region 弱亮电压
            // 弱亮电压
            for (int i = 0; i < 4; i++)
            {
                // Each label is computed as 0.16 + i × 0.08, giving about 0.16, 0.24, 0.32 and
                // 0.40 for i = 0 to 3, while Data holds the index 0 to 3 itself. KneeVoltage
                // therefore stores the option index, not the voltage. The label text comes from
                // double.ToString, so it follows the current culture's number format.
                ComboBoxDataSet comboboxDataSet = new ComboBoxDataSet((0.16 + i * 0.08).ToString(), (byte)i);
                _redKneeVoltage.Add(comboboxDataSet);
                _greenKneeVoltage.Add(comboboxDataSet);
                _blueKneeVoltage.Add(comboboxDataSet);
            }

            // R
            comboBox_RKneeVoltage.DisplayMember = "Name";
            comboBox_RKneeVoltage.ValueMember = "Data";
            // The knee-voltage combos are wired the same way as the slow-opening ones: Name is
            // shown, and the byte in Data is bound to KneeVoltage on each colour object.
            comboBox_RKneeVoltage.DataSource = _redKneeVoltage;
            dclkBinding = new Binding("SelectedValue",
                                     ExtendRGBVProperty.RedProperty,
                                     "KneeVoltage",
                                     false,
                                     DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RKneeVoltage.DataBindings.Add(dclkBinding);

            // G
            comboBox_GKneeVoltage.DisplayMember = "Name";
            comboBox_GKneeVoltage.ValueMember = "Data";
            comboBox_GKneeVoltage.DataSource = _greenKneeVoltage;
            dclkBinding = new Binding("SelectedValue",
                                     ExtendRGBVProperty.GreenProperty,
                                     "KneeVoltage",
                                     false,
                                     DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GKneeVoltage.DataBindings.Add(dclkBinding);

            // B
            comboBox_BKneeVoltage.DisplayMember = "Name";
            comboBox_BKneeVoltage.ValueMember = "Data";
            comboBox_BKneeVoltage.DataSource = _blueKneeVoltage;
            dclkBinding = new Binding("SelectedValue",
                                     ExtendRGBVProperty.BlueProperty,
                                     "KneeVoltage",
                                     false,
                                     DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BKneeVoltage.DataBindings.Add(dclkBinding);
            #endregion
        }

        /// <summary>
        /// Creates one binding from a control property (propertyValue, such as "Value" or
        /// "Checked") to a member of the data object (propertyname), with formatting disabled and
        /// write-back on every change. Adding a second binding for the same control property
        /// throws, so each control/property pair must be bound only once.
        /// </summary>
        private void PropertyBindUnit(string propertyname
                                                , string propertyValue
                                                , ChipICND2055RGBVExtendProperty property
                                                , System.Windows.Forms.Control control)
        {
            Binding memberBinding = null;
            memberBinding = new Binding(propertyValue,
                                         property,
                                         propertyname,
                                         false,
                                         DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add(memberBinding);
        }

        /// <summary>
        /// Same as the overload above, for a ChipICND2055ExtendProperty data source. The
        /// compile-time type of the argument decides which overload is called.
        /// </summary>
        private void PropertyBindUnit(string propertyname, string propertyValue, ChipICND2055ExtendProperty property, System.Windows.Forms.Control control)
        {
            Binding memberBinding = null;
            memberBinding = new Binding(propertyValue,
                                         property,
                                         propertyname,
                                         false,
                                         DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add(memberBinding);
        }

        /// <summary>
        /// 初始化扩展界面
        /// </summary>
        /// <param name="isInital">是否取扩展属性中的寄存器值</param>
        /// <param name="regvalue">芯片寄存器值</param>
        private void Initialize(bool isInital, byte[][] regvalue)
        {
            // Only GroupBox children of panel_expert are visited. The group box name gives the
            // register row, and the text boxes inside are matched to a colour and byte half by
            // name.
            for (int i = 0; i < panel_expert.Controls.Count; i++)
            {
                if (panel_expert.Controls[i] is GroupBox)
                {
                    string regGroupStr = panel_expert.Controls[i].Name;
                    // The value returned by GetRegGroupNum is reduced by one and used as the row
                    // index into RegValue and regvalue. A group box whose name gives a number
                    // outside the register range makes the indexing below throw.
                    int regGroupNum = this.GetRegGroupNum(regGroupStr) - 1;
                    foreach (System.Windows.Forms.Control item in panel_expert.Controls[i].Controls)
                    {
                        // Controls other than TextBox inside a group box are left unchanged. The
                        // checks below run in a fixed order, and continue stops at the first name
                        // fragment that matches.
                        if (item is TextBox)
                        {
                            string chipStrAndgroup = item.Name;
                            // R
                            if (chipStrAndgroup.Contains("RedHigh"))
                            {
                                // When isInital is true, each text box shows one byte of the
                                // 16-bit stored register value: High takes value >> 8 and Low
                                // takes the (byte) cast, which keeps the low 8 bits. For example,
                                // 0x1A2B shows "1a" and "2b". Otherwise, the bytes come from the
                                // row read from the chip config: red low/high at positions 3/4,
                                // green at 5/6 and blue at 7/8.
                                item.Text = isInital ? (ExtendRGBVProperty.RedProperty.RegValue[regGroupNum] >> 8).ToString("x2") : regvalue[regGroupNum][4].ToString("x2");
                                continue;
                            }
                            if (chipStrAndgroup.Contains("RedLow"))
                            {
                                item.Text = isInital ? ((byte)ExtendRGBVProperty.RedProperty.RegValue[regGroupNum]).ToString("x2") : regvalue[regGroupNum][3].ToString("x2");
                                continue;
                            }
                            // G
                            if (chipStrAndgroup.Contains("GreenHigh"))
                            {
                                item.Text = isInital ? (ExtendRGBVProperty.GreenProperty.RegValue[regGroupNum] >> 8).ToString("x2") : (item.Text = regvalue[regGroupNum][6].ToString("x2")); ;
                                continue;
                            }
                            if (chipStrAndgroup.Contains("GreenLow"))
                            {
                                item.Text = isInital ? ((byte)ExtendRGBVProperty.GreenProperty.RegValue[regGroupNum]).ToString("x2") : regvalue[regGroupNum][5].ToString("x2");
                                continue;
                            }
                            // B
                            if (chipStrAndgroup.Contains("BlueHigh"))
                            {
                                item.Text = isInital ? (ExtendRGBVProperty.BlueProperty.RegValue[regGroupNum] >> 8).ToString("x2") : regvalue[regGroupNum][8].ToString("x2");
                                continue;
                            }
                            if (chipStrAndgroup.Contains("BlueLow"))
                            {
                                item.Text = isInital ? ((byte)ExtendRGBVProperty.BlueProperty.RegValue[regGroupNum]).ToString("x2") : regvalue[regGroupNum][7].ToString("x2");
                                continue;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// _isInitalPar is true only during the first block of loading, so code that checks it can
        /// tell the initial fill from later user edits. GetFormToBytes, for example, skips forcing
        /// advanced mode while it is set.
        /// </summary>
        private void UC_ICND2055Extend_Load(object sender, EventArgs e)
        {
            _isInitalPar = true;
            // 高级模式
            EnabledControl(ExtendRGBVProperty.RedProperty.IsAdvancedMode, true);

            // The check box is set before its CheckedChanged handler is attached, so loading the
            // initial value from ScanBdProp does not fire the handler.
            this.checkBox_EnableToRemoveBadPoints.Checked = ScanBdProp.IsStarSwipPoint;
            this.checkBox_EnableToRemoveBadPoints.CheckedChanged += new EventHandler(checkBox_EnableToRemoveBadPoints_CheckedChanged);
            this.crystalButton_GetRidOfTheBadPoints.Enabled = ScanBdProp.IsStarSwipPoint;

            // 更新DCLK值
            InitDclkNumPerScan();

            //根据选择语言更新Label
            UpdateLanguage();

            _isInitalPar = false;

            // InitialGain runs while IsInit2055ExtendWindows is still true. The flag is cleared
            // right after, before the display mode, gray scale and energy-saving mode are filled
            // in.
            InitialGain();

            IsInit2055ExtendWindows = false;

            InitDisplayMode();

            UpdateGrayScale();

            InitEnergySavingMode();
        }

        /// <summary>
        /// 初始化节能模式
        /// </summary>
        private void InitEnergySavingMode()
        {
            // Nothing is changed when ScanBdProp, the extend property or its Red part is null, so
            // the radio buttons keep their designer state.
            if ((ScanBdProp != null) && (this._extendRGBVProperty != null) && (this._extendRGBVProperty.RedProperty != null))
            {
                if (this._extendRGBVProperty.RedProperty.EnergySavingMode == 0)
                {
                    radioBtn_Bright.Checked = true;
                }
                else
                {
                    radioBtn_limit.Checked = true;
                }
            }
        }

        /// <summary>
        ///  普通模式、高级模式相关界面显示处理
        /// </summary>
        /// <param name="enable">是否为高级模式</param>
        /// <param name="isInital">是否初始化</param>
        private void EnabledControl(bool enable, bool isInital)
        {
            // enable selects advanced mode. The button then shows the label for the opposite mode,
            // so it reads as "switch to" the other mode. Each label falls back to a built-in
            // Chinese string when _hsTable has no entry for it.
            string str = string.Empty;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out str))     // 点击设置为普通模式
                {
                    str = "普通模式";
                }

                crystalButton_expert.Text = str;
                this.panel_expert.Visible = true;
                // Showing the panel always reloads the register text boxes from a fresh register
                // config. With isInital true they come from ExtendRGBVProperty's stored values;
                // otherwise from the computed register bytes.
                GetConfigData(isInital);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out str))       // 点击设置为高级模式
                {
                    str = "高级模式";
                }
                this.panel_expert.Visible = false;
                this.crystalButton_expert.Text = str;
                // Leaving advanced mode saves the UI only when _isClick is set. The order matters:
                // gains are applied first, GetFormToBytes then copies the register bytes into
                // ExtendRGBVProperty, and only after that are the energy-saving and display-mode
                // controls refreshed from the updated values. _isClick is reset so a later
                // non-click call does not save again.
                if (_isClick)
                {
                    UpdateGainValue();
                    // 将拓展界面的值存储到扫描板属性中
                    GetFormToBytes();
                    //初始化节能模式
                    InitEnergySavingMode();
                    //初始化加速模式
                    UpdateDisplayMode();
                    _isClick = false;
                }
            }
        }

        void UpdateDisplayMode()
        {
            if (this._extendRGBVProperty.RedProperty.DisplayMode == 0)
            {
                this.comboBox_DisplayMode.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_DisplayMode.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// 更新灰阶级别
        /// </summary>
        void UpdateGrayScale()
        {
            if ((this._extendRGBVProperty != null) && (this._extendRGBVProperty.RedProperty != null))
            {
                // The shown gray-scale value is GclkNum × (RefreshTheNumberOfClusters + 1). For
                // example, GclkNum 256 with 3 clears gives 1024.
                this.numTextBox_GrayScale1.Text = (this._extendRGBVProperty.RedProperty.GclkNum * (this._extendRGBVProperty.RedProperty.RefreshTheNumberOfClusters + 1)).ToString();
                // GclkNum / 4 is passed as a byte, so 256 becomes 64. Values of GclkNum at or
                // above 1024 keep only the low 8 bits of the quotient after the cast.
                this.Update2055GrayConrol(this._extendRGBVProperty.RedProperty.RefreshTheNumberOfClusters, (byte)(this._extendRGBVProperty.RedProperty.GclkNum / 4));
            }
        }

        /// <summary>
        /// 更新增益
        /// </summary>
        void UpdateGainValue()
        {
            // Only the red scroll bar value is passed as the byte argument. The three scroll
            // handlers are then called directly with null sender and args, so they must not
            // dereference either.
            this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_RGain.Value);
            this.hScrollBar_RGain_Scroll(null, null);
            this.hScrollBar_GGain_Scroll(null, null);
            this.hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// 将拓展界面的值存储到扫描板属性中
        /// </summary>
        void GetFormToBytes()
        {
            byte[][] aRegDataFormUI;
            // The out parameter returns one byte row per register as read from the expert panel.
            // These rows are then loaded into a register config through SetChipValueByByte.
            this.GetDataFromAdUI(out aRegDataFormUI);
            // 创建芯片（扫描板）临时类
            ScanBoardProperty tmpScanBoardProperty = (ScanBoardProperty)this.ScanBdProp.Clone();
            // The clone's ChipPropey must be a ChipICND2055RGBVExtendProperty. Otherwise the
            // as-casts yield null and setting IsAdvancedMode throws.
            if (!_isInitalPar)
            {
                (tmpScanBoardProperty.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.IsAdvancedMode = true;
                (tmpScanBoardProperty.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.IsAdvancedMode = true;
                (tmpScanBoardProperty.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.IsAdvancedMode = true;
            }
            ChipRegistorConfigBase tmp = ChipRegistorConfigFactory.GetChipRegistorConfig(tmpScanBoardProperty);
            // The factory builds the config from the cloned property. The UI rows then overwrite
            // its register contents in the fixed order kept by SetChipValueByByte.
            this.SetChipValueByByte(aRegDataFormUI, ref tmp);       // 向临时类中写入UI给的值

            // The as-cast assumes the factory returned a ChipICND2055RegistorConfig for this
            // property; a null result would throw on the next line.
            ChipICND2055RegistorConfig chipReg =
            tmp as ChipICND2055RegistorConfig;
            // The advanced-mode flags in the result are taken from this control's current
            // ExtendRGBVProperty, replacing whatever the factory and the byte parsing left in the
            // config.
            chipReg.ChipExtend.RedProperty.IsAdvancedMode = this.ExtendRGBVProperty.RedProperty.IsAdvancedMode;
            chipReg.ChipExtend.GreenProperty.IsAdvancedMode = this.ExtendRGBVProperty.GreenProperty.IsAdvancedMode;
            chipReg.ChipExtend.BlueProperty.IsAdvancedMode = this.ExtendRGBVProperty.BlueProperty.IsAdvancedMode;
            //从第一级芯片的拓展属性赋值到级联芯片的扩展属性
            chipReg.ChipExtend.CopyTo(this.ExtendRGBVProperty);
        }

        void GetConfigData(bool isInital)       // 普通/高级模式皆需要通过读取芯片固定获取
        {
            // The clone receives ExtendRGBVProperty's values through CopyTo, so building the
            // register config does not touch the shared ScanBdProp.
            ScanBoardProperty tmpScanBdProp = (ScanBoardProperty)this.ScanBdProp.Clone();

            // 将大屏总属性中的基色增益值传递到发实时通讯中，用作界面显示
            ExtendRGBVProperty.RedProperty.Gain = (ushort)this._scanBdProp.RedGain;
            ExtendRGBVProperty.GreenProperty.Gain = (ushort)this._scanBdProp.GreenGain;
            ExtendRGBVProperty.BlueProperty.Gain = (ushort)this._scanBdProp.BlueGain;

            this.ExtendRGBVProperty.CopyTo(
                (tmpScanBdProp.ChipPropey as ChipICND2055RGBVExtendProperty));

            ChipRegistorConfigBase tmpScanBoardProperty
                = ChipRegistorConfigFactory.GetChipRegistorConfig(tmpScanBdProp);
            // The register config also gets the R, G and B gains plus VRedGain directly. The
            // register bytes produced by GetRegValueFromChip are computed from these values.
            tmpScanBoardProperty.RedGain = (ushort)this._scanBdProp.RedGain;
            tmpScanBoardProperty.GreenGain = (ushort)this._scanBdProp.GreenGain;
            tmpScanBoardProperty.BlueGain = (ushort)this._scanBdProp.BlueGain;
            tmpScanBoardProperty.VRedGain = (ushort)this._scanBdProp.VRedGain;

            byte[][] regData;
            this.GetRegValueFromChip(tmpScanBoardProperty, out regData);
            Initialize(isInital, regData);

        }

        void GetRegValueFromChip(ChipRegistorConfigBase chipReg, out byte[][] regData)
        {
            // The outer array has RegLength rows, and each row is allocated by the GetMask call
            // that fills it. Rows 0 to 46 are filled here, so RegLength must be at least 47.
            regData = new Byte[ChipICND2055ExtendProperty.RegLength][];

            // Row k receives register k + 1. Initialize relies on this by using (group number − 1)
            // as the row index.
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
        /// Loads the rows back in the same order GetRegValueFromChip produced them, so regData[k]
        /// is written into the register it was read from. regData must hold at least 47 non-null
        /// rows.
        /// </summary>
        void SetChipValueByByte(byte[][] regData, ref ChipRegistorConfigBase chipReg)
        {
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
        #endregion
    }
}
