/*
 * Edits the extended per-colour settings of one driver-chip type and, in advanced mode, the raw
 * first-group register bytes as hex text. On Load, the option lists for the three combo rows are
 * built and each combo's SelectedValue is bound to a property of ExtendProperty, so a choice is
 * written back as soon as it changes. The expert button toggles ExtendProperty.IsAdvancedMode.
 * Entering advanced mode fills the six hex boxes. Leaving it after a click parses the boxes into a
 * register byte array, round-trips it through the chip's register config and copies the result
 * back into ExtendProperty. ScanBdProp must be set before either mode switch that touches
 * registers.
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
    public partial class UC_SUM2017Extend : UserControl
    {
        /// <summary>
        /// Only the designer controls are created here; data sources and bindings are built in the
        /// Load handler, so ExtendProperty must be assigned before the control loads.
        /// </summary>
        public UC_SUM2017Extend()
        {
            InitializeComponent();
        }

        #region

        /// <summary>
        /// Language lookup table, taken from Form_LEDScreenConfig.HsLangTable on Load; used for the
        /// button captions and the validation message, with Chinese fallbacks when a key is
        /// missing.
        /// </summary>
        private Hashtable _hsTable;
        /// <summary>
        /// Set by the button handler and cleared in EnabledControl, so register text is written
        /// back only after a user toggle and not when Load applies the stored mode.
        /// </summary>
        private bool _isClick;  //判断是否是手动点击高级模式按钮
        /// <summary>
        /// True only while the Load handler runs; GetConfigData checks it so that initialisation
        /// leaves IsAdvancedMode unchanged.
        /// </summary>
        private bool _isIntialPar;  //判断是否是初始化界面

        /// <summary>
        /// The bindings capture the instance held at Load time, so replacing this object afterwards
        /// does not retarget the combo boxes.
        /// </summary>
        public ChipSUM2017TExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }
        private ChipSUM2017TExtendProperty _extendProperty = new ChipSUM2017TExtendProperty();

        /// <summary>
        /// Dereferenced by GetConfigData and GetFormToBytes, so it must be non-null before advanced
        /// mode is shown or left after a click.
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }
        private ScanBoardProperty _scanBdProp;

        #endregion
        #region 属性

        /// <summary>
        /// Each of these nine lists backs one combo box; items are ComboBoxDataSet pairs whose Name
        /// is shown and whose Data is the bound value.
        /// </summary>
        BindingSource _redVanishingCompensation = new BindingSource();

        BindingSource _greenVanishingCompensation = new BindingSource();

        BindingSource _blueVanishingCompensation = new BindingSource();

        BindingSource _redSetVanishing = new BindingSource();

        BindingSource _greenSetVanishing = new BindingSource();

        BindingSource _blueSetVanishing = new BindingSource();

        BindingSource _redConstantSettings = new BindingSource();

        BindingSource _greenConstantSettings = new BindingSource();

        BindingSource _blueConstantSettings = new BindingSource();

        #endregion

        #region 方法
        private void UC_SUM2017Extend_Load(object sender, EventArgs e)
        {
            // Order matters: the flag is raised first, the language table loaded, and InitPar
            // creates the bindings before EnabledControl may call GetConfigData; the flag is
            // lowered last.
            _isIntialPar = true;
            _hsTable = Form_LEDScreenConfig.HsLangTable;
            InitPar();
            EnabledControl(ExtendProperty.IsAdvancedMode);
            _isIntialPar = false;
        }
        /// <summary>
        /// 不应用于多个芯片配置界面
        /// </summary>
        private enum BlankingSetting : int
        { 
            /// <summary>
            /// InitPar walks these members in declaration order and uses the running index as the
            /// displayed text, so reordering them changes what each entry shows.
            /// </summary>
            Grade0, //0比特
            Grade1,//001
            Grade2,//010
            Grade3,//011
            Grade4,//100
            Grade5,//101
            Grade6,//110
            Grade7,//111           
        }
        /// <summary>
        /// 获取消隐等级
        /// </summary>
        private byte GetValue(BlankingSetting enumValue)
        {
            // Each grade maps to its 3-bit complement with the bit order reversed: Grade1 is 001,
            // complement 110, reversed 011, giving 3; Grade4 gives 011 reversed to 110, giving 6.
            // The default branch is reached only for values outside the declared members.
            switch (enumValue)
            {
                case BlankingSetting.Grade0:
                    return 7;
                case BlankingSetting.Grade1:
                    return 3;
                case BlankingSetting.Grade2:
                    return 5;
                case BlankingSetting.Grade3:
                    return 1;
                case BlankingSetting.Grade4:
                    return 6;
                case BlankingSetting.Grade5:
                    return 2;
                case BlankingSetting.Grade6:
                    return 4;
                case BlankingSetting.Grade7:
                    return 0;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Meant to run once, from Load; a second call would append another full set of items to
        /// every list and add a second binding to each SelectedValue.
        /// </summary>
        private void InitPar()
        {
            // Vanishing compensation
            Binding tempB = null; 

            int index = 0;
            // Display text is the index and the stored value comes from GetValue, so the entry
            // shown as "1" carries 3 and the one shown as "7" carries 0.
            foreach (BlankingSetting g in Enum.GetValues(typeof(BlankingSetting)))
            {
                string text = index.ToString();
                index++;
                var value = GetValue(g);
                // Each colour gets its own item instances and list, so the three combo boxes
                // select independently.
                ComboBoxDataSet redSet = new ComboBoxDataSet(text, value);
                this._redVanishingCompensation.Add(redSet);
                ComboBoxDataSet greenSet = new ComboBoxDataSet(text, value);
                this._greenVanishingCompensation.Add(greenSet);
                ComboBoxDataSet blueSet = new ComboBoxDataSet(text, value);
                this._blueVanishingCompensation.Add(blueSet);
            }

            this.comboBox_RVanishingcompensation.DisplayMember = "Name";
            this.comboBox_RVanishingcompensation.ValueMember = "Data";
            this.comboBox_RVanishingcompensation.DataSource = this._redVanishingCompensation;
            // The bound property is named by string, so renaming RSetVanishingCompensation in the
            // property class breaks the binding at run time rather than at compile time; the same
            // holds for every binding below.
            tempB = new Binding("SelectedValue", this._extendProperty, "RSetVanishingCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RVanishingcompensation.DataBindings.Add(tempB);

            this.comboBox_GVanishingcompensation.DisplayMember = "Name";
            this.comboBox_GVanishingcompensation.ValueMember = "Data";
            this.comboBox_GVanishingcompensation.DataSource = this._greenVanishingCompensation;
            tempB = new Binding("SelectedValue", this._extendProperty, "GSetVanishingCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GVanishingcompensation.DataBindings.Add(tempB);

            this.comboBox_BVanishingcompensation.DisplayMember = "Name";
            this.comboBox_BVanishingcompensation.ValueMember = "Data";
            this.comboBox_BVanishingcompensation.DataSource = this._blueVanishingCompensation;
            tempB = new Binding("SelectedValue", this._extendProperty, "BSetVanishingCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BVanishingcompensation.DataBindings.Add(tempB);

            /// Vanishing setting
            for (int i = 0; i < 4; i++)
            {
                string text = i.ToString();
                // The stored value runs opposite to the shown text: "0" stores 3 and "3" stores 0.
                ComboBoxDataSet redSet = new ComboBoxDataSet(text, (byte)(3 - i));
                this._redSetVanishing.Add(redSet);
                ComboBoxDataSet greenSet = new ComboBoxDataSet(text, (byte)(3 - i));
                this._greenSetVanishing.Add(greenSet);
                ComboBoxDataSet blueSet = new ComboBoxDataSet(text, (byte)(3 - i));
                this._blueSetVanishing.Add(blueSet);
            }


            this.comboBox_RblankingSetting.DisplayMember = "Name";
            this.comboBox_RblankingSetting.ValueMember = "Data";
            this.comboBox_RblankingSetting.DataSource = this._redSetVanishing;
            tempB = new Binding("SelectedValue", this._extendProperty, "RSetVanishing", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RblankingSetting.DataBindings.Add(tempB);

            this.comboBox_GblankingSetting.DisplayMember = "Name";
            this.comboBox_GblankingSetting.ValueMember = "Data";
            this.comboBox_GblankingSetting.DataSource = this._greenSetVanishing;
            tempB = new Binding("SelectedValue", this._extendProperty, "GSetVanishing", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GblankingSetting.DataBindings.Add(tempB);

            this.comboBox_BblankingSetting.DisplayMember = "Name";
            this.comboBox_BblankingSetting.ValueMember = "Data";
            this.comboBox_BblankingSetting.DataSource = this._blueSetVanishing;
            tempB = new Binding("SelectedValue", this._extendProperty, "BSetVanishing", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BblankingSetting.DataBindings.Add(tempB);


            /// Constant settings
            for (int i = 0; i < 4; i++)
            {
                // The labels fall as the stored value rises: "0.4V" stores 0 and "0.1V" stores 3.
                string text = string.Empty;
                switch (i)
                {
                    case 0:
                        text = "0.4V";
                        break;
                    case 1:
                        text = "0.3V";
                        break;
                    case 2:
                        text = "0.2V";
                        break;
                    case 3:
                        text = "0.1V";
                        break;
                }
                byte dataValue = (byte)i;
            
                ComboBoxDataSet redSet = new ComboBoxDataSet(text, dataValue);
                this._redConstantSettings.Add(redSet);
                ComboBoxDataSet greenSet = new ComboBoxDataSet(text, dataValue);
                this._greenConstantSettings.Add(greenSet);
                ComboBoxDataSet blueSet = new ComboBoxDataSet(text,dataValue);
                this._blueConstantSettings.Add(blueSet);
            }

            
            this.comboBox_RConstantSettings.DisplayMember = "Name";
            this.comboBox_RConstantSettings.ValueMember = "Data";
            this.comboBox_RConstantSettings.DataSource = this._redConstantSettings;
            tempB = new Binding("SelectedValue", this._extendProperty, "RConstantSettings", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RConstantSettings.DataBindings.Add(tempB);

            this.comboBox_GConstantSettings.DisplayMember = "Name";
            this.comboBox_GConstantSettings.ValueMember = "Data";
            this.comboBox_GConstantSettings.DataSource = this._greenConstantSettings;
            tempB = new Binding("SelectedValue", this._extendProperty, "GConstantSettings", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GConstantSettings.DataBindings.Add(tempB);

            this.comboBox_BConstantSettings.DisplayMember = "Name";
            this.comboBox_BConstantSettings.ValueMember = "Data";
            this.comboBox_BConstantSettings.DataSource = this._blueConstantSettings;
            tempB = new Binding("SelectedValue", this._extendProperty, "BConstantSettings", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BConstantSettings.DataBindings.Add(tempB);
        }

        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // _isClick must be set before EnabledControl runs, otherwise switching back to
            // ordinary mode would not copy the hex boxes into ExtendProperty.
            _isClick = true;
            ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
            EnabledControl(ExtendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Switches the caption, the visibility of the register group and the data direction:
        /// showing the group loads values into the boxes through GetConfigData, while hiding it
        /// after a click saves them through GetFormToBytes.
        /// </summary>
        private void EnabledControl(bool enable)
        {
            string text = string.Empty;
            if (enable)
            {
                // If the language table has no entry, the Chinese caption is used instead.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this._hsTable, out text))
                {
                    text = "普通模式";
                }
                this.crystalButton_expert.Text = text;
                groupBox_first.Visible = true;
                GetConfigData();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", this._hsTable, out text))
                {
                    text = "高级模式";
                }
                this.crystalButton_expert.Text = text;
                groupBox_first.Visible = false;
                if (_isClick)
                {
                    GetFormToBytes();
                    _isClick = false;
                }
            }
        }

        /// <summary>
        /// Outside Load, IsAdvancedMode has just been set true by the click, so it is cleared here
        /// to make Initialize take the path that reads computed register bytes, and it is set true
        /// again at the end. During Load the flag is left alone, so a control that opens in
        /// advanced mode shows the stored register values instead.
        /// </summary>
        private void GetConfigData()
        {
            if (!_isIntialPar)
            {
                ExtendProperty.IsAdvancedMode = false;
            }
            // The current settings are copied into the scan board's chip property before
            // ScanBdProp is handed to the factory below.
            ExtendProperty.CopyTo(ScanBdProp.ChipPropey as ChipSUM2017TExtendProperty);

            ChipRegistorConfigBase chipRegistorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            chipRegistorConfig.RedGain = (byte)ScanBdProp.RedGain;
            chipRegistorConfig.GreenGain = (byte)ScanBdProp.GreenGain;
            chipRegistorConfig.BlueGain = (byte)ScanBdProp.BlueGain;
            chipRegistorConfig.VRedGain = (byte)ScanBdProp.VRedGain;
            byte[] mask = null;
            byte[] chipFirst = chipRegistorConfig.ToBytes();
            chipRegistorConfig.GetMask(out mask);
            // Bytes at index 3 and above are OR-ed into the mask, and bytes 0 to 2 keep the mask
            // value unchanged; for example, mask 0x80 with config byte 0x15 becomes 0x95. The loop
            // assumes mask is at least as long as chipFirst.
            for (int i = 0; i < chipFirst.Length; i++)
            {
                if (i>2)
                {
                    mask[i] = (byte)(mask[i] | chipFirst[i]);
                }
            }
            Initialize(mask);
            if (!_isIntialPar)
            {
                ExtendProperty.IsAdvancedMode = true;
            }
        }
        /// <summary>
        /// Either reads bytes 3 to 8 of the given array as low/high pairs for red, green and blue
        /// in lowercase hex, or splits the stored 16-bit values. For example, 0x1A2B gives high
        /// "1A" and low "2B", with the low byte taken by the byte cast.
        /// </summary>
        private void Initialize(byte[] firstRegData)
        {
            if (!ExtendProperty.IsAdvancedMode)
            {
                this.textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                this.textBox_redLowReg.Text = firstRegData[3].ToString("x2");
                this.textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                this.textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
                this.textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
                this.textBox_blueLowReg.Text = firstRegData[7].ToString("x2");
            }
            else
            {
                textBox_redHighReg.Text = ((ExtendProperty.RedRegValueConfigFirst >> 8).ToString("X2"));
                textBox_redLowReg.Text = ((byte)ExtendProperty.RedRegValueConfigFirst).ToString("X2");

                textBox_greenHighReg.Text = ((ExtendProperty.GreenRegValueConfigFirst >> 8).ToString("X2"));
                textBox_greenLowReg.Text = ((byte)ExtendProperty.GreenRegValueConfigFirst).ToString("X2");

                textBox_blueHighReg.Text =((ExtendProperty.BlueRegValueConfigFirst >> 8).ToString("X2"));
                textBox_blueLowReg.Text = ((byte)ExtendProperty.BlueRegValueConfigFirst).ToString("X2");
            }
        }

        /// <summary>
        /// Update the configuration data by check the data from UI
        /// </summary>
        /// <returns></returns>
        public bool GetDataFromUI()
        {
            bool valid = true;
            ExtendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(textBox_redLowReg.Text, 16));
            ExtendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_greenHighReg.Text, 16) << 8) + Convert.ToByte(textBox_greenLowReg.Text, 16));
            ExtendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_blueHighReg.Text, 16) << 8) + Convert.ToByte(textBox_blueLowReg.Text, 16));

            // VRed has no boxes of its own and takes the red pair.
            ExtendProperty.VRedRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(textBox_redLowReg.Text, 16));
            return valid;
        }

        private void GetFormToBytes()
        {
            // The layout mirrors the one Initialize reads: [0] is the driver chip type, [1] and
            // [2] stay zero, [3..8] hold the low/high pairs for red, green and blue, and [9..10]
            // repeat the red pair.
            byte[] bytes = new byte[11];
            bytes[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            bytes[3] = Convert.ToByte(textBox_redLowReg.Text, 16);
            bytes[4] = Convert.ToByte(textBox_redHighReg.Text, 16);
            bytes[5] = Convert.ToByte(textBox_greenLowReg.Text, 16);
            bytes[6] = Convert.ToByte(textBox_greenHighReg.Text, 16);
            bytes[7] = Convert.ToByte(textBox_blueLowReg.Text, 16);
            bytes[8] = Convert.ToByte(textBox_blueHighReg.Text, 16);
            bytes[9] = Convert.ToByte(textBox_redLowReg.Text, 16);
            bytes[10] = Convert.ToByte(textBox_redHighReg.Text, 16);
            // A clone of ScanBdProp is passed rather than the instance itself.
            ChipRegistorConfigBase chipRegistorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone());
            chipRegistorConfig.FromBytes(bytes);
            // ExtendProperty is updated only when the factory returns the SUM2017T config type;
            // for any other type the parsed bytes are discarded.
            if (chipRegistorConfig is ChipSUM2017TRegistorConfig)
            {
                var reConfig = chipRegistorConfig as ChipSUM2017TRegistorConfig;
                // Cleared before the copy so ExtendProperty ends in ordinary mode, matching the
                // toggle that led here.
                reConfig.Extend.IsAdvancedMode = false;
                reConfig.Extend.CopyTo(ExtendProperty);
            }            
        }
 
        #endregion

        #region 高级模式输入值验证代码
        //因redhigh、redlow、green、blue、相应UI控件一样,所以用同一个方法验证
        private void textBox_redHighReg_Validating(object sender, CancelEventArgs e)
        {
            // This one handler serves all six hex boxes. Text longer than two characters is
            // rejected before parsing, so "0x1F" fails while "1F" or "f" pass, and text that is
            // not valid hex fails in Convert.ToByte. Setting e.Cancel keeps the focus in the
            // offending box.
            TextBox tempTextBoxHexaValue = (TextBox)sender;
            string strDataRegisterFormat = string.Empty;
            if (!CustomTransform.GetLanguageString("InputDataFormat", this._hsTable, out strDataRegisterFormat))
            {
                strDataRegisterFormat = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }
            if (tempTextBoxHexaValue.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strDataRegisterFormat, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
                e.Cancel = true;
                return;
            }
            try
            {
                Convert.ToByte(tempTextBoxHexaValue.Text, 16);
            }
            catch (Exception ex)
            {
                ex.ToString();
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strDataRegisterFormat, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
                e.Cancel = true;
            }
        }
        #endregion
    }
}
