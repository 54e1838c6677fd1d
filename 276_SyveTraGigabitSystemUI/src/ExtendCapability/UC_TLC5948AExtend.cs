/*
 * Edits the extended TLC5948A chip settings held in ExtendProperty and, in advanced mode, the raw
 * bytes of two register groups. On Load the language table is fetched, InitPar fills the drop-down
 * lists and binds every simple control two-way to ExtendProperty, and EnabledControl applies the
 * current mode. Entering advanced mode fills the hex text boxes from registers built out of
 * ScanBdProp; a user click back to normal mode parses those boxes through the register config and
 * copies its decoded extend settings into ExtendProperty. ScanBdProp must be assigned before
 * either path runs, since both dereference it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 通过扩展性配置，提供高级模式及普通模式区分。
    /// </summary>
    public partial class UC_TLC5948AExtend : UserControl
    {
        /// <summary>
        /// The bindings created in InitPar hold a reference to whichever object this field contains
        /// at Load time, so assigning a new object through ExtendProperty after Load leaves the
        /// controls editing the old one.
        /// </summary>
        private ChipTLC5948AExtendProperty _extendProperty = new ChipTLC5948AExtendProperty();

        public ChipTLC5948AExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }

        /// <summary>
        /// Has no default; GetConfigData and GetFormToBytes both read it, so it must be set before
        /// advanced mode is shown or left.
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        private BindingSource _repeatDisplayMode = new BindingSource();//重复显示模式数据源

        private BindingSource _PWMDisplayMode = new BindingSource();//PWM显示模式数据源

        /// <summary>
        /// Red, green and blue each get their own BindingSource because combo boxes sharing one
        /// source would share its current position, and picking a value in one would move the
        /// others.
        /// </summary>
        private BindingSource _openCheckVoltageRed = new BindingSource();//开路检测阈值电压(R)

        private BindingSource _openCheckVoltageGreen = new BindingSource();//开路检测阈值电压(G)

        private BindingSource _openCheckVoltageBlue = new BindingSource();//开路检测阈值电压(B)

        private BindingSource _shortCheckVoltageRed = new BindingSource();//短路检测阈值电压(R)

        private BindingSource _shortCheckVoltageGreen = new BindingSource();//短路检测阈值电压(G)

        private BindingSource _shortCheckVoltageBlue = new BindingSource();//短路检测阈值电压(B)

        private BindingSource _hiddenCheck = new BindingSource();//隐形点检使能数据源

        private BindingSource _checkLostGain = new BindingSource();//点检损耗电流值数据源

        private BindingSource _energySaveMode = new BindingSource();//节能模式数据源

        private BindingSource _globalBrightRed = new BindingSource();//全局亮度调节（R）数据源
        private BindingSource _globalBrightGreen = new BindingSource();//全局亮度调节（G）数据源
        private BindingSource _globalBrightBlue = new BindingSource();//全局亮度调节（B）数据源

        //是否点击高级命令按钮
        private bool _isClick = false;

        //多语言资源表
        private Hashtable _hsTable;

        public UC_TLC5948AExtend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each list item pairs a display Name with an int Data; with ValueMember "Data" the combo
        /// box's SelectedValue is the item index, and the binding writes that index straight into
        /// the named ExtendProperty property on every change. The DataSource is set before the
        /// binding is added so the list exists when the bound value is applied. Property names are
        /// plain strings, so renaming a property of the extend class breaks these bindings only at
        /// run time.
        /// </summary>
        private void InitPar()
        {
            Binding bind = null; 

            //构造PWM显示模式表
            for (int i = 0; i < 2; i++)
            {
                string name = "";
                if (i == 0)
                {
                    name = "Normal Mode";
                }
                else
                {
                    name = "Enhanced Mode";
                }
                ComboBoxDataSet PWMDisplayMode = new ComboBoxDataSet(name, i);
                _PWMDisplayMode.Add(PWMDisplayMode);
            }
            this.comboBox_PWMDisplay.DisplayMember = "Name";
            this.comboBox_PWMDisplay.ValueMember = "Data";
            this.comboBox_PWMDisplay.DataSource = _PWMDisplayMode;
            bind = new Binding("SelectedValue", _extendProperty, "PWMDisplayMode", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_PWMDisplay.DataBindings.Add(bind);

            //构造开路检测阈值电压(R)下拉列表
            for (int i = 0; i < 4; i++)
            {
                // Index i is stored, while the label shows (i+1)*0.3 volts: i=0 gives 0.3v and i=3
                // gives 1.2v; the number is formatted with the current culture's decimal
                // separator.
                string name = (i + 1)*0.3+"v";
                ComboBoxDataSet temp = new ComboBoxDataSet(name, i);
                _openCheckVoltageRed.Add(temp);
                 temp = new ComboBoxDataSet(name, i);
                _openCheckVoltageGreen.Add(temp);
                 temp = new ComboBoxDataSet(name, i);
                _openCheckVoltageBlue.Add(temp);
            }
            this.comboBox_RedVoltageOpen.DisplayMember = "Name";
            this.comboBox_RedVoltageOpen.ValueMember = "Data";
            this.comboBox_RedVoltageOpen.DataSource = this._openCheckVoltageRed;
            bind = new Binding("SelectedValue", _extendProperty, "OpenCheckVoltageRed", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RedVoltageOpen.DataBindings.Add(bind);
            this.comboBox_GreenVoltageOpen.DisplayMember = "Name";
            this.comboBox_GreenVoltageOpen.ValueMember = "Data";
            this.comboBox_GreenVoltageOpen.DataSource = this._openCheckVoltageGreen;
            bind = new Binding("SelectedValue", _extendProperty, "OpenCheckVoltageGreen", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GreenVoltageOpen.DataBindings.Add(bind);
            this.comboBox_BlueVoltageOpen.DisplayMember = "Name";
            this.comboBox_BlueVoltageOpen.ValueMember = "Data";
            this.comboBox_BlueVoltageOpen.DataSource = this._openCheckVoltageBlue;
            bind = new Binding("SelectedValue", _extendProperty, "OpenCheckVoltageBlue", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BlueVoltageOpen.DataBindings.Add(bind);

            //构造短路检测阈值电压(R)下拉列表
            for (int i = 0; i < 4; i++)
            {
                // Labels run 35, 45, 55, 65 %Vcc for stored indices 0 to 3, e.g. i=2 gives 2*10+35
                // = 55.
                string name = (i*10+35) + "%Vcc";
                ComboBoxDataSet temp = new ComboBoxDataSet(name, i);
                _shortCheckVoltageRed.Add(temp);
                temp = new ComboBoxDataSet(name, i);
                _shortCheckVoltageGreen.Add(temp);
                temp = new ComboBoxDataSet(name, i);
                _shortCheckVoltageBlue.Add(temp);
            }
            this.comboBox_RedVoltageShort.DisplayMember = "Name";
            this.comboBox_RedVoltageShort.ValueMember = "Data";
            this.comboBox_RedVoltageShort.DataSource = this._shortCheckVoltageRed;
            bind = new Binding("SelectedValue", _extendProperty, "ShortCheckVoltageRed", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RedVoltageShort.DataBindings.Add(bind);
            this.comboBox_GreenVoltageShort.DisplayMember = "Name";
            this.comboBox_GreenVoltageShort.ValueMember = "Data";
            this.comboBox_GreenVoltageShort.DataSource = this._shortCheckVoltageGreen;
            bind = new Binding("SelectedValue", _extendProperty, "ShortCheckVoltageGreen", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GreenVoltageShort.DataBindings.Add(bind);
            this.comboBox_BlueVoltageShort.DisplayMember = "Name";
            this.comboBox_BlueVoltageShort.ValueMember = "Data";
            this.comboBox_BlueVoltageShort.DataSource = this._shortCheckVoltageBlue;
            bind = new Binding("SelectedValue", _extendProperty, "ShortCheckVoltageBlue", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BlueVoltageShort.DataBindings.Add(bind);

            //构造隐形点检使能下拉列表
            for (int i = 0; i < 2; i++)
            {
                // Stored value 0 means Close and 1 means Open.
                string name = "";
                if (i == 0)
                {
                    name = "Close";
                }
                else
                {
                    name = "Open";
                }
                ComboBoxDataSet dt = new ComboBoxDataSet(name, i);
                _hiddenCheck.Add(dt);
            }
            this.comboBox_HiddenCheck.DisplayMember = "Name";
            this.comboBox_HiddenCheck.ValueMember = "Data";
            this.comboBox_HiddenCheck.DataSource = this._hiddenCheck;
            bind = new Binding("SelectedValue", _extendProperty, "HiddenCheck", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_HiddenCheck.DataBindings.Add(bind);

            //构造点检损耗电流下拉列表
            for (int i = 0; i < 4; i++)
            {
                // Indices 0 to 3 map to 2.0uA, 10uA, 20uA and 1.0mA; only the index reaches
                // ExtendProperty.
                string name = "";
                if (i == 0)
                {
                    name = "2.0uA";
                }
                else if (i == 1)
                {
                    name = "10uA";
                }
                else if (i == 2)
                {
                    name = "20uA";
                }
                else
                {
                    name = "1.0mA";
                }
                ComboBoxDataSet dt = new ComboBoxDataSet(name, i);
                _checkLostGain.Add(dt);
            }
            this.comboBox_CheckLostGain.DisplayMember = "Name";
            this.comboBox_CheckLostGain.ValueMember = "Data";
            this.comboBox_CheckLostGain.DataSource = this._checkLostGain;
            bind = new Binding("SelectedValue", _extendProperty, "CheckLostGain", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_CheckLostGain.DataBindings.Add(bind);

            //开启重复显示模式
            bind = new Binding("Checked", _extendProperty, "RepeatDisplayMode", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_repeatDisplay.DataBindings.Add(bind);

            //全局亮度调节（R）
            bind = new Binding("Value", _extendProperty, "GlobalBrightRed", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_GlobalBrightRed.DataBindings.Add(bind);

            //全局亮度调节（G）
            bind = new Binding("Value", _extendProperty, "GlobalBrightGreen", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_GlobalBrightGreen.DataBindings.Add(bind);

            //全局亮度调节（B）
            bind = new Binding("Value", _extendProperty, "GlobalBrightBlue", false, DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDown_GlobalBrightBlue.DataBindings.Add(bind);
        }

        /// <summary>
        /// The language table is read first because EnabledControl looks up the button caption in
        /// it. _isClick is still false here, so starting in normal mode never parses the empty
        /// register boxes, while starting in advanced mode fills them from ScanBdProp.
        /// </summary>
        private void UC_TLC5948AExtend_Load(object sender, EventArgs e)
        {
            _hsTable = Form_LEDScreenConfig.HsLangTable;

            InitPar();

            EnabledControl(this.ExtendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Setting the flag marks this switch as user-driven; EnabledControl only converts the
        /// edited register bytes back into ExtendProperty when it sees the flag while turning
        /// advanced mode off.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;

            ExtendProperty.IsAdvancedMode = !(ExtendProperty.IsAdvancedMode);

            EnabledControl(this.ExtendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// The button caption always names the mode the user can switch to, falling back to a
        /// built-in Chinese text when the language key is missing. Turning advanced mode on reloads
        /// the text boxes from ScanBdProp, so edits made during an earlier advanced session are
        /// replaced. Turning it off hides both groups and, only after a click, applies the boxes
        /// and clears the flag so a later programmatic call does not apply them again.
        /// </summary>
        private void EnabledControl(bool enable)
        {
            string tempString = string.Empty;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out tempString))
                {
                    tempString = "普通模式";
                }
                crystalButton_expert.Text = tempString;
                this.groupBox_first.Visible = true;
                this.groupBox_second.Visible = true;
                GetConfigData(); 
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out tempString))
                {
                    tempString = "高级模式";
                }
                crystalButton_expert.Text = tempString;
                this.groupBox_first.Visible = false;
                this.groupBox_second.Visible = false;

                if (_isClick)
                {
                    GetFormToBytes();
                    _isClick = false;
                }
            }
        }

        /// <summary>
        /// Each 16-bit value is the high box shifted left eight bits plus the low box: "12" and
        /// "34" give 0x1200 + 0x34 = 0x1234, which is 4660. The VRed values read the same red boxes
        /// as the red values. The result is always true; a box that does not parse as hex makes
        /// Convert.ToByte throw instead.
        /// </summary>
        public bool GetDataFromUI()
        {
            this.ExtendProperty.RedRegValueConfigFirst = (ushort)(((Convert.ToByte(this.textBox_redHighRegFirst.Text, 16) << 8)) + Convert.ToByte(this.textBox_redLowRegFirst.Text, 16));
            this.ExtendProperty.GreenRegValueConfigFirst = (ushort)(((Convert.ToByte(this.textBox_greenHighRegFirst.Text, 16) << 8)) + Convert.ToByte(this.textBox_greenLowRegFirst.Text, 16));
            this.ExtendProperty.BlueRegValueConfigFirst = (ushort)(((Convert.ToByte(this.textBox_blueHighRegFirst.Text, 16) << 8)) + Convert.ToByte(this.textBox_blueLowRegFirst.Text, 16));
            this.ExtendProperty.VRedRegValueConfigFirst = (ushort)(((Convert.ToByte(this.textBox_redHighRegFirst.Text, 16) << 8)) + Convert.ToByte(this.textBox_redLowRegFirst.Text, 16));

            this.ExtendProperty.RedRegValueConfigSecond = (ushort)(((Convert.ToByte(this.textBox_redHighRegSecond.Text, 16) << 8)) + Convert.ToByte(this.textBox_redLowRegSecond.Text, 16));
            this.ExtendProperty.GreenRegValueConfigSecond = (ushort)(((Convert.ToByte(this.textBox_greenHighRegSecond.Text, 16) << 8)) + Convert.ToByte(this.textBox_greenLowRegSecond.Text, 16));
            this.ExtendProperty.BlueRegValueConfigSecond = (ushort)(((Convert.ToByte(this.textBox_blueHighRegSecond.Text, 16) << 8)) + Convert.ToByte(this.textBox_blueLowRegSecond.Text, 16));
            this.ExtendProperty.VRedRegValueConfigSecond = (ushort)(((Convert.ToByte(this.textBox_redHighRegSecond.Text, 16) << 8)) + Convert.ToByte(this.textBox_redLowRegSecond.Text, 16));

            return true;
        }

        /// <summary>
        /// Both 11-byte buffers use the layout that Initialize reads: byte 0 is the driver chip
        /// type, bytes 1 and 2 stay zero, then low/high pairs for red (3,4), green (5,6) and blue
        /// (7,8), and bytes 9 and 10 repeat the red pair. For example, red high "12" and low "34"
        /// put 0x34 at index 3 and 0x12 at index 4.
        /// </summary>
        private void GetFormToBytes()
        {
            byte[] firstRegParameterbuffer = new byte[11];
            byte[] secondRegParameterbuffer = new byte[11];
            firstRegParameterbuffer[0] = (byte)(this.ScanBdProp.StandardLedModuleProp.DriverChipType);
            firstRegParameterbuffer[3] = Convert.ToByte(this.textBox_redLowRegFirst.Text, 16);
            firstRegParameterbuffer[4] = Convert.ToByte(this.textBox_redHighRegFirst.Text, 16);
            firstRegParameterbuffer[5] = Convert.ToByte(this.textBox_greenLowRegFirst.Text, 16);
            firstRegParameterbuffer[6] = Convert.ToByte(this.textBox_greenHighRegFirst.Text, 16);
            firstRegParameterbuffer[7] = Convert.ToByte(this.textBox_blueLowRegFirst.Text, 16);
            firstRegParameterbuffer[8] = Convert.ToByte(this.textBox_blueHighRegFirst.Text, 16);
            firstRegParameterbuffer[9] = Convert.ToByte(this.textBox_redLowRegFirst.Text, 16);
            firstRegParameterbuffer[10] = Convert.ToByte(this.textBox_redHighRegFirst.Text, 16);

            secondRegParameterbuffer[0] = (byte)(this.ScanBdProp.StandardLedModuleProp.DriverChipType);
            secondRegParameterbuffer[3] = Convert.ToByte(this.textBox_redLowRegSecond.Text, 16);
            secondRegParameterbuffer[4] = Convert.ToByte(this.textBox_redHighRegSecond.Text, 16);
            secondRegParameterbuffer[5] = Convert.ToByte(this.textBox_greenLowRegSecond.Text, 16);
            secondRegParameterbuffer[6] = Convert.ToByte(this.textBox_greenHighRegSecond.Text, 16);
            secondRegParameterbuffer[7] = Convert.ToByte(this.textBox_blueLowRegSecond.Text, 16);
            secondRegParameterbuffer[8] = Convert.ToByte(this.textBox_blueHighRegSecond.Text, 16);
            secondRegParameterbuffer[9] = Convert.ToByte(this.textBox_redLowRegSecond.Text, 16);
            secondRegParameterbuffer[10] = Convert.ToByte(this.textBox_redHighRegSecond.Text, 16);

            // The first buffer is decoded by FromBytes and the second by FromBytesSecondReg, so
            // the two group boxes must stay in this order.
            ChipRegistorConfigBase regBase = ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp.Clone() as ScanBoardProperty);
            regBase.FromBytes(firstRegParameterbuffer);
            regBase.FromBytesSecondReg(secondRegParameterbuffer);

            // Only a TLC5948A register config carries extend settings; for any other chip type
            // nothing is copied and ExtendProperty keeps its bound values.
            if (regBase is ChipTLC5948ARegistorConfig)
            {
                ChipTLC5948ARegistorConfig tlc5948ARegConfig = regBase as ChipTLC5948ARegistorConfig;

                // The decoded copy would otherwise carry its own mode flag over the one just
                // toggled off, so it is forced to normal mode before CopyTo overwrites
                // ExtendProperty.
                tlc5948ARegConfig.Extend.IsAdvancedMode = false;

                tlc5948ARegConfig.Extend.CopyTo(this.ExtendProperty);
            }

        }

        /// <summary>
        /// The board's four gains are pushed into a register config before serialising, so the
        /// displayed bytes reflect the current gains as well as the chip defaults.
        /// </summary>
        private void GetConfigData()
        {
            ChipRegistorConfigBase regBase = ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp);

            regBase.RedGain = (byte)(this.ScanBdProp.RedGain);
            regBase.GreenGain = (byte)(this.ScanBdProp.GreenGain);
            regBase.BlueGain = (byte)(this.ScanBdProp.BlueGain);
            regBase.VRedGain = (byte)(this.ScanBdProp.VRedGain);

            byte[] mask = null;
            byte[] mask2 = null;

            byte[] tempData = regBase.ToBytes();
            regBase.GetMask(out mask);

            regBase.GetMaskSecondReg(out mask2);

            // For the first group, every byte from index 3 onward becomes mask OR data, e.g. mask
            // 0xF0 with data 0x05 shows as 0xF5; indices 0 to 2 keep the bare mask. The loop runs
            // to tempData.Length, so the mask must be at least that long. The second group is
            // shown as its mask only.
            for (int i = 0; i < tempData.Length; i++)
            {
                if (i > 2)
                {
                    mask[i] = (byte)(mask[i] | tempData[i]);
                }
            }
            Initialize(mask, mask2);
        }

        /// <summary>
        /// 出初化界面
        /// </summary>
        /// <param name="firstRegData">第一组寄存器数据</param>
        /// <param name="secondRegData">第二组寄存器数据</param>
        private void Initialize(byte[] firstRegData, byte[] secondRegData)
        {
            this.textBox_redHighRegFirst.Text = firstRegData[4].ToString("x2");
            this.textBox_redLowRegFirst.Text = firstRegData[3].ToString("x2");
            this.textBox_greenHighRegFirst.Text = firstRegData[6].ToString("x2");
            this.textBox_greenLowRegFirst.Text = firstRegData[5].ToString("x2");
            this.textBox_blueHighRegFirst.Text = firstRegData[8].ToString("x2");
            this.textBox_blueLowRegFirst.Text = firstRegData[7].ToString("x2");

            this.textBox_redHighRegSecond.Text = secondRegData[4].ToString("x2");
            this.textBox_redLowRegSecond.Text = secondRegData[3].ToString("x2");
            this.textBox_greenHighRegSecond.Text = secondRegData[6].ToString("x2");
            this.textBox_greenLowRegSecond.Text = secondRegData[5].ToString("x2");
            this.textBox_blueHighRegSecond.Text = secondRegData[8].ToString("x2");
            this.textBox_blueLowRegSecond.Text = secondRegData[7].ToString("x2");
        }

        /// <summary>
        /// One handler serves all twelve register text boxes, so it reads the box from sender.
        /// Setting e.Cancel keeps focus in the box until the user enters a valid value.
        /// </summary>
        private void textBox_redHighRegFirst_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox temp = (TextBox)sender;
                string recordString = string.Empty;
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out recordString))
                {
                    recordString = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                // Text longer than two characters is rejected before parsing, so "100" is blocked
                // even though it is valid hex; the box is reset to "00" in that case.
                if (temp.Text.Length > 2)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, recordString, "",
                        MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    temp.Text = (0).ToString("x2");
                    e.Cancel = true;
                    return;
                }

                // A one- or two-character value is checked by parsing it as base 16: "f" passes as
                // 0x0F, while "zz" fails, shows the same warning and cancels without clearing the
                // text.
                try
                {
                    Convert.ToByte(temp.Text, 16);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, recordString, "", 
                        MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    e.Cancel = true;
                }
            }
        }
    }
}
