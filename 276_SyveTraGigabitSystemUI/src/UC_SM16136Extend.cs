/*
 * Lets the user edit four settings for each of three colour channels: a blanking enable flag, a
 * blanking voltage byte, a low-gray improvement enable flag and a low-gray improvement level. Each
 * channel's settings live in one ChipSM16136ExtendProperty object. The caller assigns these
 * objects, and the Load handler first swaps in translated option texts, then fills the check boxes
 * and combo boxes from the objects while _isInitial blocks the change handlers. After that, each
 * handler writes the user's edit straight back into the same object, so the caller reads the
 * results from the references it holds.
 */
using Nova.Message.Common;
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_SM16136Extend : UserControl
    {
        /// <summary>
        /// Assign before the control loads, because InitialUI reads it. The red handlers then
        /// change this same object's properties rather than replacing it.
        /// </summary>
        public ChipSM16136ExtendProperty RedExtendProperty
        {
            get
            {
                return this._redExtendProperty;
            }
            set
            {
                this._redExtendProperty = value;
            }
        }
        public ChipSM16136ExtendProperty GreenExtendProperty
        {
            get
            {
                return this._greenExtendProperty;
            }
            set
            {
                this._greenExtendProperty = value;
            }
        }
        public ChipSM16136ExtendProperty BlueExtendProperty
        {
            get
            {
                return this._blueExtendProperty;
            }
            set
            {
                this._blueExtendProperty = value;
            }
        }

        public ChipSM16136ExtendProperty VRedExtendProperty
        {
            get
            {
                return this._vRedExtendProperty;
            }
            set
            {
                this._vRedExtendProperty = value;
            }
        }
        /// <summary>
        /// Defaults let the control load and accept edits even if the caller never assigns the
        /// properties.
        /// </summary>
        private ChipSM16136ExtendProperty _redExtendProperty = new ChipSM16136ExtendProperty();
        private ChipSM16136ExtendProperty _greenExtendProperty = new ChipSM16136ExtendProperty();
        private ChipSM16136ExtendProperty _blueExtendProperty = new ChipSM16136ExtendProperty();
        private ChipSM16136ExtendProperty _vRedExtendProperty = new ChipSM16136ExtendProperty();

        /// <summary>
        /// These numbers are the bytes written to BlankingVoltage. No member has the value 2, so
        /// choosing the third option stores 3.
        /// </summary>
        private enum BlankingVoltageValue
        {
            VoltageOne = 0,
            VoltageTwo = 1,
            VoltageThree = 3       
        }

        /// <summary>
        /// These numbers are stored into LowImproveValue as a ushort, from 0 to 3.
        /// </summary>
        private enum LowColorImprovementValue
        {
            Close = 0,
            Slight = 1,
            Normal = 2,
            Better = 3            
        }

        /// <summary>
        /// Voltage item texts; UpdateLanguage does not replace them.
        /// </summary>
        private string Voltage_One = "0.85*VDD";
        private string Voltage_Two = "0.90*VDD";
        private string Voltage_Three = "VDD";

        /// <summary>
        /// Built-in texts for the low-gray items. UpdateLanguage may overwrite them, and that must
        /// happen before InitialUI copies them into the list items.
        /// </summary>
        private string LowColor_Close = "关闭";
        private string LowColor_Slight = "轻微改善";
        private string LowColor_Normal = "正常改善";
        private string LowColor_Better = "较好改善";
        /// <summary>
        /// True from construction until Load has filled the controls. Every change handler returns
        /// early while it is set, so the Checked and SelectedValue assignments in InitialUI don't
        /// write back into the property objects.
        /// </summary>
        private bool _isInitial;

        /// <summary>
        /// Each combo box gets its own BindingSource, so each keeps its own current position. If
        /// two combo boxes shared one source, changing one would move the other's selection.
        /// </summary>
        BindingSource _redVoltage = new BindingSource();
        BindingSource _greenVoltage = new BindingSource();
        BindingSource _blueVoltage = new BindingSource();

        BindingSource _redLowColor = new BindingSource();
        BindingSource _greenLowColor = new BindingSource();
        BindingSource _blueLowColor = new BindingSource();
        public UC_SM16136Extend()
        {
            InitializeComponent();
            this._isInitial = true;
        }

        /// <summary>
        /// Copies the property values into the controls. Items are appended to the binding sources
        /// rather than replacing them; Load calls this once.
        /// </summary>
        public void InitialUI()
        {
            this.checkBox_Blue.Checked = this.BlueExtendProperty.BlankingEnable;
            this.checkBox_Green.Checked = this.GreenExtendProperty.BlankingEnable;
            this.checkBox_Red.Checked = this.RedExtendProperty.BlankingEnable;

            this.checkBox_lowRed.Checked = this.RedExtendProperty.LowImproveEnable;
            this.checkBox_LowGreen.Checked = this.GreenExtendProperty.LowImproveEnable;
            this.checkBox_LowBlue.Checked = this.BlueExtendProperty.LowImproveEnable;

            // Enum.GetValues returns the members sorted by value, so the items appear in the order
            // 0, 1, 3.
            foreach (BlankingVoltageValue value in Enum.GetValues(typeof(BlankingVoltageValue)))
            {
                string name = "";
                if (value == BlankingVoltageValue.VoltageOne)
                {
                    name = Voltage_One;
                }
                else if (value == BlankingVoltageValue.VoltageTwo)
                {
                    name = Voltage_Two;
                }
                else if (value == BlankingVoltageValue.VoltageThree)
                {
                    name = Voltage_Three;
                }

                // Each channel gets a separate item instance. Name is the text shown, and Data,
                // the enum value, is what SelectedValue returns through the DisplayMember and
                // ValueMember settings below.
                ComboBoxDataSet redVoltageSet = new ComboBoxDataSet(name, value);
                this._redVoltage.Add(redVoltageSet);
                ComboBoxDataSet greenVoltageSet = new ComboBoxDataSet(name, value);
                this._greenVoltage.Add(greenVoltageSet);
                ComboBoxDataSet blueVoltageSet = new ComboBoxDataSet(name, value);
                this._blueVoltage.Add(blueVoltageSet);
            }

            this.comboBox_RedVoltage.DisplayMember = "Name";
            this.comboBox_RedVoltage.ValueMember = "Data";
            this.comboBox_RedVoltage.DataSource = this._redVoltage;
            // SelectedValue is compared with each item's Data, so it is given the enum, not the
            // raw byte. For example, a stored byte of 2 maps to VoltageThree and selects the VDD
            // item.
            this.comboBox_RedVoltage.SelectedValue = this.GetBlankingVoltageValue(this.RedExtendProperty.BlankingVoltage);

            this.comboBox_GreenVoltage.DisplayMember = "Name";
            this.comboBox_GreenVoltage.ValueMember = "Data";
            this.comboBox_GreenVoltage.DataSource = this._greenVoltage;
            this.comboBox_GreenVoltage.SelectedValue = this.GetBlankingVoltageValue(this.GreenExtendProperty.BlankingVoltage);

            this.comboBox_BlueVoltage.DisplayMember = "Name";
            this.comboBox_BlueVoltage.ValueMember = "Data";
            this.comboBox_BlueVoltage.DataSource = this._blueVoltage;
            this.comboBox_BlueVoltage.SelectedValue = this.GetBlankingVoltageValue(this.BlueExtendProperty.BlankingVoltage);

            foreach (LowColorImprovementValue colorImprovementValue in Enum.GetValues(typeof(LowColorImprovementValue)))
            {
                string name = "";
                if (colorImprovementValue == LowColorImprovementValue.Close)
                {
                    name = this.LowColor_Close;
                }
                else if (colorImprovementValue == LowColorImprovementValue.Slight)
                {
                    name = this.LowColor_Slight;
                }
                else if (colorImprovementValue == LowColorImprovementValue.Normal)
                {
                    name = this.LowColor_Normal;
                }
                else
                {
                    name = this.LowColor_Better;
                }

                ComboBoxDataSet redLowColorSet = new ComboBoxDataSet(name, colorImprovementValue);
                this._redLowColor.Add(redLowColorSet);
                ComboBoxDataSet greenLowColorSet = new ComboBoxDataSet(name, colorImprovementValue);
                this._greenLowColor.Add(greenLowColorSet);
                ComboBoxDataSet blueLowColorSet = new ComboBoxDataSet(name, colorImprovementValue);
                this._blueLowColor.Add(blueLowColorSet);
            }

            this.comboBox_RedLowImprove.DisplayMember = "Name";
            this.comboBox_RedLowImprove.ValueMember = "Data";
            this.comboBox_RedLowImprove.DataSource = this._redLowColor;
            // The ushort is cast to byte before mapping, which keeps only the low 8 bits. For
            // example, 259 becomes 3 and selects the Better item.
            this.comboBox_RedLowImprove.SelectedValue = this.GetLowColorImprovementValue((byte)this.RedExtendProperty.LowImproveValue);

            this.comboBox_GreenLowImprove.DisplayMember = "Name";
            this.comboBox_GreenLowImprove.ValueMember = "Data";
            this.comboBox_GreenLowImprove.DataSource = this._greenLowColor;
            this.comboBox_GreenLowImprove.SelectedValue = this.GetLowColorImprovementValue((byte)this.GreenExtendProperty.LowImproveValue);

            this.comboBox_BlueLowImprove.DisplayMember = "Name";
            this.comboBox_BlueLowImprove.ValueMember = "Data";
            this.comboBox_BlueLowImprove.DataSource = this._blueLowColor;
            this.comboBox_BlueLowImprove.SelectedValue = this.GetLowColorImprovementValue((byte)this.BlueExtendProperty.LowImproveValue);
        }

        /// <summary>
        /// Looks up each key in the shared language table. Where the lookup fails, the field keeps
        /// its built-in Chinese text.
        /// </summary>
        private void UpdateLanguage()
        {
            string txt = "";

            var _hsLangTable = Form_LEDScreenConfig.HsLangTable;
            if (CustomTransform.GetLanguageString("BlankingVoltageClose", _hsLangTable, out txt))
            {
                LowColor_Close = txt;
            }
            if (CustomTransform.GetLanguageString("BlankingVoltageSlight", _hsLangTable, out txt))
            {
                LowColor_Slight = txt;
            }
            if (CustomTransform.GetLanguageString("ExternalProp_Normal", _hsLangTable, out txt))
            {
                LowColor_Normal = txt;
            }
            if (CustomTransform.GetLanguageString("ExternalProp_Better", _hsLangTable, out txt))
            {
                LowColor_Better = txt;
            }

        }

        /// <summary>
        /// The order matters. Texts are translated before InitialUI builds the items, and the guard
        /// is cleared only once the controls show the stored values. Only the voltage combo boxes
        /// are enabled to match their blanking check boxes here; the low-gray combo boxes keep the
        /// Enabled state set in InitializeComponent.
        /// </summary>
        private void UC_SM16136Extend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            this.InitialUI();
            this._isInitial = false;           
            this.comboBox_BlueVoltage.Enabled = this.checkBox_Blue.Checked;
            this.comboBox_GreenVoltage.Enabled = this.checkBox_Green.Checked;
            this.comboBox_RedVoltage.Enabled = this.checkBox_Red.Checked;
        }

        /// <summary>
        /// Maps a stored byte to an option: 0 gives VoltageOne, 1 gives VoltageTwo, and any other
        /// value, such as 2 or 255, gives VoltageThree.
        /// </summary>
        private BlankingVoltageValue GetBlankingVoltageValue(byte value)
        {
            if (value == 0)
            {
                return BlankingVoltageValue.VoltageOne; 
            }
            else if (value == 1)
            {
                return BlankingVoltageValue.VoltageTwo;
            }
            else
            {
                return BlankingVoltageValue.VoltageThree;
            }
        }

        /// <summary>
        /// Values 1, 2 and 3 map to matching members. Zero and any other value, such as 4, fall
        /// through to Close.
        /// </summary>
        private LowColorImprovementValue GetLowColorImprovementValue(byte dataValue)
        {
            if (dataValue == 3)
            {
                return LowColorImprovementValue.Better;
            }
            else if (dataValue == 1)
            {
                return LowColorImprovementValue.Slight;
            }
            else if (dataValue == 2)
            {
                return LowColorImprovementValue.Normal;
            }
            else
            {
                return LowColorImprovementValue.Close;
            }
        }

        /// <summary>
        /// Stores the flag and enables or disables the red voltage combo box with it, so a voltage
        /// can be chosen only while blanking is on. The green and blue handlers below do the same
        /// for their channels.
        /// </summary>
        private void checkBox_Red_CheckedChanged(object sender, EventArgs e)
        {
            if (this._isInitial)
            {
                return;
            }
            this.RedExtendProperty.BlankingEnable = this.checkBox_Red.Checked;
            this.comboBox_RedVoltage.Enabled = this.checkBox_Red.Checked;
        }

        private void checkBox_Green_CheckedChanged(object sender, EventArgs e)
        {
            if (this._isInitial)
            {
                return;
            }
            this.GreenExtendProperty.BlankingEnable = this.checkBox_Green.Checked;
            this.comboBox_GreenVoltage.Enabled = this.checkBox_Green.Checked;
        }

        private void checkBox_Blue_CheckedChanged(object sender, EventArgs e)
        {
            if (this._isInitial)
            {
                return;
            }
            this.BlueExtendProperty.BlankingEnable = this.checkBox_Blue.Checked;
            this.comboBox_BlueVoltage.Enabled = this.checkBox_Blue.Checked;
        }

        private void comboBox_RedVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._isInitial)
            {
                return;
            }
            // SelectedValue returns the item's boxed enum, which is cast back and stored as its
            // number. For example, the VDD item stores 3.
            BlankingVoltageValue value = (BlankingVoltageValue)this.comboBox_RedVoltage.SelectedValue;
            this.RedExtendProperty.BlankingVoltage = (byte)value;
        }

        private void comboBox_GreenVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._isInitial)
            {
                return;
            }
            BlankingVoltageValue value = (BlankingVoltageValue)this.comboBox_GreenVoltage.SelectedValue;
            this.GreenExtendProperty.BlankingVoltage = (byte)value;
        }

        private void comboBox_BlueVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._isInitial)
            {
                return;
            }
            BlankingVoltageValue value = (BlankingVoltageValue)this.comboBox_BlueVoltage.SelectedValue;
            this.BlueExtendProperty.BlankingVoltage = (byte)value;
        }

        private void comboBox_RedLowImprove_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._isInitial)
            {
                return;
            }

            // Stores the level, 0 to 3, as a ushort. This happens whether or not the low-gray
            // check box is ticked.
            LowColorImprovementValue value = (LowColorImprovementValue)this.comboBox_RedLowImprove.SelectedValue;
            this.RedExtendProperty.LowImproveValue = (ushort)value;
        }

        private void comboBox_GreenLowImprove_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._isInitial)
            {
                return;
            }

            LowColorImprovementValue value = (LowColorImprovementValue)this.comboBox_GreenLowImprove.SelectedValue;
            this.GreenExtendProperty.LowImproveValue = (ushort)value;
        }

        private void comboBox_BlueLowImprove_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._isInitial)
            {
                return;
            }

            LowColorImprovementValue value = (LowColorImprovementValue)this.comboBox_BlueLowImprove.SelectedValue;
            this.BlueExtendProperty.LowImproveValue = (ushort)value;
        }

        private void checkBox_lowRed_CheckedChanged(object sender, EventArgs e)
        {
            if (this._isInitial)
            {
                return;
            }
            // Only the flag is stored. Unlike the blanking handlers, this one does not enable or
            // disable the matching level combo box.
            this.RedExtendProperty.LowImproveEnable = this.checkBox_lowRed.Checked;

        }

        private void checkBox_LowGreen_CheckedChanged(object sender, EventArgs e)
        {
            if (this._isInitial)
            {
                return;
            }
            this.GreenExtendProperty.LowImproveEnable = this.checkBox_LowGreen.Checked;
        }

        private void checkBox_LowBlue_CheckedChanged(object sender, EventArgs e)
        {
            if (this._isInitial)
            {
                return;
            }
            this.BlueExtendProperty.LowImproveEnable = this.checkBox_LowBlue.Checked;
        }


    }
}
