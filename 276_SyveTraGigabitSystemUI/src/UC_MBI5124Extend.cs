/*
 * Edits per-colour chip settings in a user control: combo boxes and a checkbox are data-bound to
 * the red, green and blue sub-properties of _extendProperty, and an optional advanced panel holds
 * hex text boxes for the high and low byte of each colour's first register. Load builds the data
 * sources and bindings, then shows or hides the advanced panel according to
 * RedProperty.IsAdvancedMode. Showing the panel copies the settings into ScanBdProp.ChipPropey,
 * asks the register-config factory for a mask and fills the text boxes. Leaving the panel by
 * button packs the text boxes into an 11-byte array and decodes it back into _extendProperty.
 * ScanBdProp must be assigned before the advanced panel can be shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5124Extend : UserControl
    {
        #region 成员

        /// <summary>
        /// The bindings made in Initialize attach to the RedProperty, GreenProperty and
        /// BlueProperty objects of this instance, so assigning a new object through ExtendProperty
        /// after Load leaves the controls bound to the old sub-objects.
        /// </summary>
        Chip5124RGBVExtendPropey _extendProperty = new Chip5124RGBVExtendPropey();
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// Set only by the expert button, so text boxes are written back through GetFormToBytes
        /// when the user leaves advanced mode, not when Load applies the stored mode.
        /// </summary>
        private bool _isClick;
        /// <summary>
        /// Read during Load and used for button captions and the validation message; it is null
        /// until Load runs.
        /// </summary>
        System.Collections.Hashtable _hsTable;

        /// <summary>
        /// Each combo box gets its own BindingSource because combo boxes that share one source also
        /// share the current position, so picking a value in one would change the others.
        /// </summary>
        BindingSource _RColorCompensate = new BindingSource();
        BindingSource _GColorCompensate = new BindingSource();
        BindingSource _BColorCompensate = new BindingSource();

        BindingSource _RSetBlanking = new BindingSource();
        BindingSource _GSetBlanking = new BindingSource();
        BindingSource _BSetBlanking = new BindingSource();
        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        public UC_MBI5124Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 驱动芯片参数配置
        /// </summary>
        /// <remarks>
        /// 设置扫描板驱动芯片参数配置
        /// </remarks>
        public Chip5124RGBVExtendPropey ExtendProperty
        {
            get { return _extendProperty; }
            set { this._extendProperty = value; }
        }
        /// <summary>
        /// 定义扫描板属性
        /// </summary>
        /// <remarks>
        /// 定义扫描板属性，扫描板的扫描方式，扫描板每行的驱动芯片个数，标准LED模组属性
        /// </remarks>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        /// <summary>
        /// True only while Load runs; GetConfigData reads it to decide whether to toggle
        /// IsAdvancedMode around the mask calculation.
        /// </summary>
        private bool _isInitalPar = false;
        /// <summary>
        /// Called only from Load, because a second run would append duplicate items and bind the
        /// same control property twice. Items carry the digit as Name and the byte as Data: 0–3 for
        /// colour compensation, 0–7 for blanking.
        /// </summary>
        private void Initialize()
        {
            //初始化combobox的数据源
            for (int i = 0; i < 4; i++)
            {
                byte value = (byte)i;
                ComboBoxDataSet cbSet = new ComboBoxDataSet(i.ToString(), value);
                _RColorCompensate.Add(cbSet);

                cbSet = new ComboBoxDataSet(i.ToString(), value);
                _GColorCompensate.Add(cbSet);

                cbSet = new ComboBoxDataSet(i.ToString(), value);
                _BColorCompensate.Add(cbSet);

            }

            comboBox_RColorCompensate.DisplayMember = "Name";
            comboBox_RColorCompensate.ValueMember = "Data";
            comboBox_RColorCompensate.DataSource = _RColorCompensate;
            // SelectedValue yields the item's Data byte, and OnPropertyChanged pushes each new
            // selection into the bound property straight away.
            Binding binding = new Binding("SelectedValue", _extendProperty.RedProperty, "ColorCompensate", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RColorCompensate.DataBindings.Add(binding);

            comboBox_GColorCompensate.DisplayMember = "Name";
            comboBox_GColorCompensate.ValueMember = "Data";
            comboBox_GColorCompensate.DataSource = _GColorCompensate;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "ColorCompensate", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GColorCompensate.DataBindings.Add(binding);

            comboBox_BColorCompensate.DisplayMember = "Name";
            comboBox_BColorCompensate.ValueMember = "Data";
            comboBox_BColorCompensate.DataSource = _BColorCompensate;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "ColorCompensate", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BColorCompensate.DataBindings.Add(binding);

            for (int i = 0; i < 8; i++)
            {
                byte value = (byte)i;
                ComboBoxDataSet cbSet = new ComboBoxDataSet(i.ToString(), value);
                _RSetBlanking.Add(cbSet);

                cbSet = new ComboBoxDataSet(i.ToString(), value);
                _GSetBlanking.Add(cbSet);

                cbSet = new ComboBoxDataSet(i.ToString(), value);
                _BSetBlanking.Add(cbSet);
            }
            comboBox_RSetBlanking.DisplayMember = "Name";
            comboBox_RSetBlanking.ValueMember = "Data";
            comboBox_RSetBlanking.DataSource = _RSetBlanking;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "SetBlanking", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_RSetBlanking.DataBindings.Add(binding);
            
            comboBox_GSetBlanking.DisplayMember = "Name";
            comboBox_GSetBlanking.ValueMember = "Data";
            comboBox_GSetBlanking.DataSource = _GSetBlanking;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "SetBlanking", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GSetBlanking.DataBindings.Add(binding);
            comboBox_BSetBlanking.DisplayMember = "Name";
            comboBox_BSetBlanking.ValueMember = "Data";
            comboBox_BSetBlanking.DataSource = _BSetBlanking;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "SetBlanking", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_BSetBlanking.DataBindings.Add(binding);

            // Only the red sub-property is bound to the checkbox; GetExtendProperty copies the
            // checkbox state to all four colours.
            binding = new Binding("Checked", _extendProperty.RedProperty, "LowAshImproveEnable", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_LowAshImproveEnable.DataBindings.Add(binding);
        }
        /// <summary>
        /// Packs each high/low pair into one ushort, e.g. high "1A" and low "3C" give (0x1A
        /// &lt;&lt; 8) + 0x3C = 0x1A3C. Returns false when any low-byte box is empty; the high-byte
        /// boxes are not checked here. The VRed word always mirrors red.
        /// </summary>
        public bool GetDataFromUI()
        {
            if (textBox_redLowReg.Text == "" || textBox_greenLowReg.Text == "" || textBox_blueLowReg.Text == "")
            {
                return false;
            }
            _extendProperty.RedProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(textBox_redLowReg.Text, 16));
            _extendProperty.GreenProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_greenHighReg.Text, 16) << 8) + Convert.ToByte(textBox_greenLowReg.Text, 16));
            _extendProperty.BlueProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_blueHighReg.Text, 16) << 8) + Convert.ToByte(textBox_blueLowReg.Text, 16));
            _extendProperty.VRedProperty.VRedRegValueConfigFirst = _extendProperty.RedProperty.RedRegValueConfigFirst;
            return true;
        }
        /// <summary>
        /// Copies the current control values into all four sub-properties, with VRed taking the red
        /// combo values. The unboxing casts need a selected item, so this is meant to run after
        /// Load has filled the combo boxes.
        /// </summary>
        public void GetExtendProperty()
        {
            _extendProperty.RedProperty.ColorCompensate = (byte)comboBox_RColorCompensate.SelectedValue;
            _extendProperty.GreenProperty.ColorCompensate = (byte)comboBox_GColorCompensate.SelectedValue;
            _extendProperty.BlueProperty.ColorCompensate = (byte)comboBox_BColorCompensate.SelectedValue;
            _extendProperty.VRedProperty.ColorCompensate = (byte)comboBox_RColorCompensate.SelectedValue;

            _extendProperty.RedProperty.SetBlanking = (byte)comboBox_RSetBlanking.SelectedValue;
            _extendProperty.GreenProperty.SetBlanking = (byte)comboBox_GSetBlanking.SelectedValue;
            _extendProperty.BlueProperty.SetBlanking = (byte)comboBox_BSetBlanking.SelectedValue;
            _extendProperty.VRedProperty.SetBlanking = (byte)comboBox_RSetBlanking.SelectedValue;

            _extendProperty.RedProperty.LowAshImproveEnable = checkBox_LowAshImproveEnable.Checked;
            _extendProperty.GreenProperty.LowAshImproveEnable = checkBox_LowAshImproveEnable.Checked;
            _extendProperty.BlueProperty.LowAshImproveEnable = checkBox_LowAshImproveEnable.Checked;
            _extendProperty.VRedProperty.LowAshImproveEnable = checkBox_LowAshImproveEnable.Checked;
        }

        #region 事件
        /// <summary>
        /// The language table is fetched before EnabledControl because the button caption is looked
        /// up in it; the flag brackets the whole start-up so GetConfigData leaves IsAdvancedMode
        /// untouched.
        /// </summary>
        private void UC_MBI5124Extend_Load(object sender, EventArgs e)
        {
            _isInitalPar = true;
            
            this.Initialize();
            this._hsTable = Form_LEDScreenConfig.HsLangTable;
            EnabledControl(_extendProperty.RedProperty.IsAdvancedMode);
            _isInitalPar = false;
        }

        /// <summary>
        /// Flips the stored mode and applies it; _isClick marks the change as user-driven so
        /// leaving advanced mode commits the text boxes.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            _extendProperty.RedProperty.IsAdvancedMode = !_extendProperty.RedProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.RedProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Enabling shows the panel and fills it through GetConfigData, and the button then offers
        /// the way back to ordinary mode. Disabling hides the panel and, only after a click, parses
        /// the text boxes into _extendProperty. Built-in captions are used when the table has no
        /// entry.
        /// </summary>
        private void EnabledControl(bool enable)
        {
            string strLang = string.Empty;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this._hsTable, out strLang))
                    strLang = "普通模式";
                this.crystalButton_expert.Text = strLang;

                this.panel_expert.Visible = true;
                this.GetConfigData();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", this._hsTable, out strLang))
                    strLang = "高级模式";
                this.panel_expert.Visible = false;
                this.crystalButton_expert.Text = strLang;

                if (_isClick)
                {
                    this.GetFormToBytes();
                    _isClick = false;
                }
            }
            //保证先获得值再赋属性
            _extendProperty.RedProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// Outside Load the mode is cleared first, so Initialize(byte[]) fills the boxes from the
        /// factory's mask bytes and the mode is set again afterwards. During Load with advanced
        /// mode stored, the flag stays true and the boxes show the stored register words instead.
        /// </summary>
        private void GetConfigData()
        {
            if (!_isInitalPar)
            {
                _extendProperty.RedProperty.IsAdvancedMode = false;
            }

            // The factory receives a clone of the scan board property, so its work does not alter
            // ScanBdProp.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as Chip5124RGBVExtendPropey);
            ChipRegistorConfigBase registorConfig = ChipRegistorConfigFactory
                .GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone());
            byte[] firstRegData;
            registorConfig.GetMask(out firstRegData);

            this.Initialize(firstRegData);
            if (!_isInitalPar)
            {
                _extendProperty.RedProperty.IsAdvancedMode = true;
            }
        }

        /// <summary>
        /// In advanced mode each stored word is split: 0x1A3C gives "1A" from &gt;&gt; 8 and "3C"
        /// from the byte cast, which keeps the low 8 bits. Otherwise the bytes are read from the
        /// mask, which needs at least 9 entries: indexes 4/3 for red, 6/5 for green and 8/7 for
        /// blue (high/low), shown in lower-case hex.
        /// </summary>
        private void Initialize(byte[] firstRegData)
        {
            if (_extendProperty.RedProperty.IsAdvancedMode)
            {
                textBox_redHighReg.Text = (_extendProperty.RedProperty.RedRegValueConfigFirst >> 8).ToString("X2");
                textBox_redLowReg.Text = ((byte)_extendProperty.RedProperty.RedRegValueConfigFirst).ToString("X2");

                textBox_greenHighReg.Text = (_extendProperty.GreenProperty.GreenRegValueConfigFirst >> 8).ToString("X2");
                textBox_greenLowReg.Text = ((byte)_extendProperty.GreenProperty.GreenRegValueConfigFirst).ToString("X2");

                textBox_blueHighReg.Text = (_extendProperty.BlueProperty.BlueRegValueConfigFirst >> 8).ToString("X2");
                textBox_blueLowReg.Text = ((byte)_extendProperty.BlueProperty.BlueRegValueConfigFirst).ToString("X2");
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
        /// Builds the same layout that Initialize(byte[]) reads. Index 0 holds the driver chip type
        /// and indexes 3–8 hold the colour low/high bytes; indexes 9–10 repeat red, and indexes 1–2
        /// stay zero. FromBytes decodes the array into a fresh register config.
        /// </summary>
        private void GetFormToBytes()
        {
            byte[] firstRegDatas = new byte[11];
            firstRegDatas[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            firstRegDatas[3] = Convert.ToByte(textBox_redLowReg.Text, 16);
            firstRegDatas[4] = Convert.ToByte(textBox_redHighReg.Text, 16);
            firstRegDatas[5] = Convert.ToByte(textBox_greenLowReg.Text, 16);
            firstRegDatas[6] = Convert.ToByte(textBox_greenHighReg.Text, 16);
            firstRegDatas[7] = Convert.ToByte(textBox_blueLowReg.Text, 16);
            firstRegDatas[8] = Convert.ToByte(textBox_blueHighReg.Text, 16);
            firstRegDatas[9] = Convert.ToByte(textBox_redLowReg.Text, 16);
            firstRegDatas[10] = Convert.ToByte(textBox_redHighReg.Text, 16);

            ChipRegistorConfigBase registorConfig = ChipRegistorConfigFactory
                .GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone());
            registorConfig.FromBytes(firstRegDatas);

            ChipMBI5124RegistorConfig reg = registorConfig as ChipMBI5124RegistorConfig;
            // The current mode is copied into the decoded settings first, so the following CopyTo
            // leaves IsAdvancedMode as it was.
            reg.ExtendProperty.RedProperty.IsAdvancedMode = _extendProperty.RedProperty.IsAdvancedMode;
            reg.ExtendProperty.CopyTo(_extendProperty);
        }

        /// <summary>
        /// Shared by all six hex boxes. Text longer than two characters, such as "FFF", is
        /// rejected, and so is text that will not parse as hex, such as "1G". Setting e.Cancel
        /// keeps focus in the box until the input passes.
        /// </summary>
        private void textBox_redHighReg_Validating(object sender, CancelEventArgs e)
        {
            TextBox temp = (TextBox)sender;
            string mess = string.Empty;

            if (!CustomTransform.GetLanguageString("InputDataFormat", this._hsTable, out mess))
                mess = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            if (temp.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                    mess, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
                return;
            }
            try
            {
                Convert.ToByte(temp.Text, 16);
            }
            catch (Exception ee)
            {
                ee.ToString();
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                    mess, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                e.Cancel = true;
            }
        }

        #endregion
    }
}
