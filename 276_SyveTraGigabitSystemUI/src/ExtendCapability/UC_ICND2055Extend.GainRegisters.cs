/*
 * Keeps an LED driver-chip settings panel in step with the scan board property. It loads localized
 * texts into radio buttons, the display-mode list and the grayscale preset list. It reads hex
 * register text boxes from the expert panel into per-register byte rows and then into 16-bit red,
 * green and blue values. It also maps the three gain scroll bars through the chip's gain-step
 * table to shown currents and register values. Scroll positions above 127 skip 42 table entries,
 * so a scroll bar's maximum lands on the table's last entry. FindDriverChipType must fill
 * _curDisplayChipInfo first; until then gain mapping returns false and nothing is sent on.
 */
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI;
    using Nova.Windows.Forms;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class UC_ICND2055Extend : UserControl
    {
        /// <summary>
        /// Stores the shared language table in _hsTable, which GetGainStepBySetting also reads for
        /// its error text. A missing energy-saving or display-mode key keeps whatever that array
        /// slot already held. A missing grayscale key falls back to a built-in text instead. Both
        /// lists are cleared before filling, so calling this again after a language change does not
        /// duplicate items. Both radio buttons get their tooltip from the same toolTip_Bright
        /// component.
        /// </summary>
        private void UpdateLanguage()
        {
            string langString = "";
            Hashtable langTable = Form_LEDScreenConfig.HsLangTable;
            this._hsTable = langTable;
            if (CustomTransform.GetLanguageString("_strNegation", this._hsTable, out langString))
            {
                this._strNegation = langString;
            }
            if (CustomTransform.GetLanguageString("_strNegationNot", this._hsTable, out langString))
            {
                this._strNegationNot = langString;
            }
            if (CustomTransform.GetLanguageString("EnergySavingModeStr1", this._hsTable, out langString))
            {
                this.EnergySavingModeStr[0] = langString;
            }
            this.radioBtn_Bright.Text = this.EnergySavingModeStr[0];
            this.toolTip_Bright.SetToolTip(this.radioBtn_Bright, this.EnergySavingModeStr[0]);
            if (CustomTransform.GetLanguageString("EnergySavingModeStr2", this._hsTable, out langString))
            {
                this.EnergySavingModeStr[1] = langString;
            }
            this.radioBtn_limit.Text = this.EnergySavingModeStr[1];
            this.toolTip_Bright.SetToolTip(this.radioBtn_limit, this.EnergySavingModeStr[1]);
            this.comboBox_DisplayMode.Items.Clear();
            if (CustomTransform.GetLanguageString("DisplayModeStr1", this._hsTable, out langString))
            {
                this.DisplayModeStr[0] = langString;
            }
            this.comboBox_DisplayMode.Items.Add(this.DisplayModeStr[0]);
            if (CustomTransform.GetLanguageString("DisplayModeStr2", this._hsTable, out langString))
            {
                this.DisplayModeStr[1] = langString;
            }
            this.comboBox_DisplayMode.Items.Add(this.DisplayModeStr[1]);
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale1", this._hsTable, out langString))
            {
                langString = "预设A";
            }
            this.numTextBox_GrayScaleStr[0] = langString;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale2", this._hsTable, out langString))
            {
                langString = "预设B";
            }
            this.numTextBox_GrayScaleStr[1] = langString;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale3", this._hsTable, out langString))
            {
                langString = "预设C";
            }
            this.numTextBox_GrayScaleStr[2] = langString;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale4", this._hsTable, out langString))
            {
                langString = "预设D";
            }
            this.numTextBox_GrayScaleStr[3] = langString;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale5", this._hsTable, out langString))
            {
                langString = "预设E";
            }
            this.numTextBox_GrayScaleStr[4] = langString;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale6", this._hsTable, out langString))
            {
                langString = "其他";
            }
            this.numTextBox_GrayScaleStr[5] = langString;
            this.numTextBox_GrayScale.Items.Clear();
            for (int i = 0; i < this.numTextBox_GrayScaleStr.Length; i++)
            {
                this.numTextBox_GrayScale.Items.Add(this.numTextBox_GrayScaleStr[i]);
            }
        }

        /// <summary>
        /// Flips each colour's advanced flag on its own and copies the results onto the scan
        /// board's chip property when one is attached. EnabledControl receives only red's new flag.
        /// The three flags agree after the toggle only if they agreed before it.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            this._isClick = true;
            this.ExtendRGBVProperty.RedProperty.IsAdvancedMode = !this.ExtendRGBVProperty.RedProperty.IsAdvancedMode;
            this.ExtendRGBVProperty.GreenProperty.IsAdvancedMode = !this.ExtendRGBVProperty.GreenProperty.IsAdvancedMode;
            this.ExtendRGBVProperty.BlueProperty.IsAdvancedMode = !this.ExtendRGBVProperty.BlueProperty.IsAdvancedMode;
            if (this.ScanBdProp != null)
            {
                ((ChipICND2055RGBVExtendProperty)this.ScanBdProp.ChipPropey).RedProperty.IsAdvancedMode = this.ExtendRGBVProperty.RedProperty.IsAdvancedMode;
                ((ChipICND2055RGBVExtendProperty)this.ScanBdProp.ChipPropey).GreenProperty.IsAdvancedMode = this.ExtendRGBVProperty.GreenProperty.IsAdvancedMode;
                ((ChipICND2055RGBVExtendProperty)this.ScanBdProp.ChipPropey).BlueProperty.IsAdvancedMode = this.ExtendRGBVProperty.BlueProperty.IsAdvancedMode;
            }
            this.EnabledControl(this.ExtendRGBVProperty.RedProperty.IsAdvancedMode, false);
        }

        /// <summary>
        /// Looks one level into panel_expert, at the children of each of its controls. If any
        /// TextBox there is blank or whitespace, this returns false before any register value is
        /// written. Otherwise it parses the boxes and stores the 16-bit values. Text that is not
        /// hex, or exceeds FF, makes Convert.ToByte throw here rather than return false.
        /// </summary>
        public bool GetDataFromUI()
        {
            for (int i = 0; i < this.panel_expert.Controls.Count; i++)
            {
                foreach (Control c in this.panel_expert.Controls[i].Controls)
                {
                    if ((c is TextBox) && string.IsNullOrWhiteSpace(c.Text))
                    {
                        return false;
                    }
                }
            }
            byte[][] buffer = null;
            this.GetDataFromAdUI(out buffer);
            this.SetChipRegValue(buffer);
            return true;
        }

        /// <summary>
        /// Builds RegLength rows of 11 bytes each. Byte 0 holds the driver chip type. Bytes 3/4,
        /// 5/6 and 7/8 hold the red, green and blue low/high bytes. For every row except the first,
        /// red is copied again into 9/10. Bytes 1 and 2 stay zero, and so does any row with no
        /// matching GroupBox.
        /// </summary>
        private void GetDataFromAdUI(out byte[][] regData)
        {
            regData = new byte[ChipICND2055ExtendProperty.RegLength][];
            for (int j = 0; j < ChipICND2055ExtendProperty.RegLength; j++)
            {
                regData[j] = new byte[11];
            }
            for (int i = 0; i < this.panel_expert.Controls.Count; i++)
            {
                if (this.panel_expert.Controls[i] is GroupBox)
                {
                    string spig = this.panel_expert.Controls[i].Name;
                    // GetRegGroupNum is 1-based, so "_ThreeReg" lands in row 2. A name it does not
                    // recognise returns 1, which makes that group write into row 0. A number above
                    // RegLength makes the row index throw.
                    int regNum = this.GetRegGroupNum(spig) - 1;
                    regData[regNum][0] = (byte)this.ScanBdProp.StandardLedModuleProp.DriverChipType;
                    foreach (Control c in this.panel_expert.Controls[i].Controls)
                    {
                        if (c is TextBox)
                        {
                            string TextName = c.Name;
                            // Text box names are matched by substring, and the first branch that
                            // matches wins. For example, a box whose name contains "RedHigh" with
                            // text "1A" in row 2 sets regData[2][4] and regData[2][10] to 0x1A.
                            if (TextName.Contains("RedHigh"))
                            {
                                regData[regNum][4] = Convert.ToByte(c.Text, 0x10);
                                if (regNum != 0)
                                {
                                    regData[regNum][10] = Convert.ToByte(c.Text, 0x10);
                                }
                            }
                            else if (TextName.Contains("RedLow"))
                            {
                                regData[regNum][3] = Convert.ToByte(c.Text, 0x10);
                                if (regNum != 0)
                                {
                                    regData[regNum][9] = Convert.ToByte(c.Text, 0x10);
                                }
                            }
                            else if (TextName.Contains("GreenHigh"))
                            {
                                regData[regNum][6] = Convert.ToByte(c.Text, 0x10);
                            }
                            else if (TextName.Contains("GreenLow"))
                            {
                                regData[regNum][5] = Convert.ToByte(c.Text, 0x10);
                            }
                            else if (TextName.Contains("BlueHigh"))
                            {
                                regData[regNum][8] = Convert.ToByte(c.Text, 0x10);
                            }
                            else if (TextName.Contains("BlueLow"))
                            {
                                regData[regNum][7] = Convert.ToByte(c.Text, 0x10);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Joins each high/low byte pair into one 16-bit value. For example, [4]=0x01 and [3]=0x2C
        /// give 0x012C, which is 300, for red. VRed is taken from the same red bytes 3/4. Bytes
        /// 9/10 are not read here.
        /// </summary>
        private void SetChipRegValue(byte[][] regData)
        {
            for (int i = 0; i < ChipICND2055ExtendProperty.RegLength; i++)
            {
                this.ExtendRGBVProperty.RedProperty[i] = (ushort)((regData[i][4] << 8) + regData[i][3]);
                this.ExtendRGBVProperty.GreenProperty[i] = (ushort)((regData[i][6] << 8) + regData[i][5]);
                this.ExtendRGBVProperty.BlueProperty[i] = (ushort)((regData[i][8] << 8) + regData[i][7]);
                this.ExtendRGBVProperty.VRedProperty[i] = (ushort)((regData[i][4] << 8) + regData[i][3]);
            }
        }

        /// <summary>
        /// Maps a group box name to its register number, from 1 to 47, by testing substrings in a
        /// fixed order. The first match wins. Names must use exactly the spellings tested here,
        /// such as "_ForteenReg" and "_SeveteenReg". The hex literals are plain numbers, for
        /// example 0x10 is 16 and 0x2f is 47. Anything unmatched returns 1.
        /// </summary>
        private int GetRegGroupNum(string spig)
        {
            if (spig.Contains("_FirstReg"))
            {
                return 1;
            }
            if (spig.Contains("_SecondReg"))
            {
                return 2;
            }
            if (spig.Contains("_ThreeReg"))
            {
                return 3;
            }
            if (spig.Contains("_FourReg"))
            {
                return 4;
            }
            if (spig.Contains("_FiveReg"))
            {
                return 5;
            }
            if (spig.Contains("_SixReg"))
            {
                return 6;
            }
            if (spig.Contains("_SevenReg"))
            {
                return 7;
            }
            if (spig.Contains("_EightReg"))
            {
                return 8;
            }
            if (spig.Contains("_NineReg"))
            {
                return 9;
            }
            if (spig.Contains("_TenReg"))
            {
                return 10;
            }
            if (spig.Contains("_ElevenReg"))
            {
                return 11;
            }
            if (spig.Contains("_TwelveReg"))
            {
                return 12;
            }
            if (spig.Contains("_ThirteenReg"))
            {
                return 13;
            }
            if (spig.Contains("_ForteenReg"))
            {
                return 14;
            }
            if (spig.Contains("_FifteenReg"))
            {
                return 15;
            }
            if (spig.Contains("_SixteenReg"))
            {
                return 0x10;
            }
            if (spig.Contains("_SeveteenReg"))
            {
                return 0x11;
            }
            if (spig.Contains("_EighteenReg"))
            {
                return 0x12;
            }
            if (spig.Contains("_NineteenReg"))
            {
                return 0x13;
            }
            if (spig.Contains("_TwentyReg"))
            {
                return 20;
            }
            if (spig.Contains("_TwentyOneReg"))
            {
                return 0x15;
            }
            if (spig.Contains("_TwentyTwoReg"))
            {
                return 0x16;
            }
            if (spig.Contains("_TwentyThreeReg"))
            {
                return 0x17;
            }
            if (spig.Contains("_TwentyFourReg"))
            {
                return 0x18;
            }
            if (spig.Contains("_TwentyFiveReg"))
            {
                return 0x19;
            }
            if (spig.Contains("_TwentySixReg"))
            {
                return 0x1a;
            }
            if (spig.Contains("_TwentySevenReg"))
            {
                return 0x1b;
            }
            if (spig.Contains("_TwentyEightReg"))
            {
                return 0x1c;
            }
            if (spig.Contains("_TwentyNineReg"))
            {
                return 0x1d;
            }
            if (spig.Contains("_ThirtyReg"))
            {
                return 30;
            }
            if (spig.Contains("_ThirtyOneReg"))
            {
                return 0x1f;
            }
            // This test has no leading underscore, unlike the others, so any name containing
            // "ThirtyTwoReg" matches.
            if (spig.Contains("ThirtyTwoReg"))
            {
                return 0x20;
            }
            if (spig.Contains("_ThirtyThreeReg"))
            {
                return 0x21;
            }
            if (spig.Contains("_ThirtyFourReg"))
            {
                return 0x22;
            }
            if (spig.Contains("_ThirtyFiveReg"))
            {
                return 0x23;
            }
            if (spig.Contains("_ThirtySixReg"))
            {
                return 0x24;
            }
            if (spig.Contains("_ThirtySevenReg"))
            {
                return 0x25;
            }
            if (spig.Contains("_ThirtyEightReg"))
            {
                return 0x26;
            }
            if (spig.Contains("_ThirtyNineReg"))
            {
                return 0x27;
            }
            if (spig.Contains("_FortyReg"))
            {
                return 40;
            }
            if (spig.Contains("_FortyOneReg"))
            {
                return 0x29;
            }
            if (spig.Contains("_FortyTwoReg"))
            {
                return 0x2a;
            }
            if (spig.Contains("_FortyThreeReg"))
            {
                return 0x2b;
            }
            if (spig.Contains("_FortyFourReg"))
            {
                return 0x2c;
            }
            if (spig.Contains("_FortyFiveReg"))
            {
                return 0x2d;
            }
            if (spig.Contains("_FortySixReg"))
            {
                return 0x2e;
            }
            if (spig.Contains("_FortySevenReg"))
            {
                return 0x2f;
            }
            return 1;
        }

        /// <summary>
        /// Converts the stored register-side gains into scroll positions. Values of 170 or more
        /// move down by 42, so 200 becomes scroll position 158. Values that still fall outside a
        /// scroll bar's range reset to that bar's Minimum. Every call adds another LostFocus
        /// subscription, so calling it twice makes each handler run twice. When the chip table
        /// exists, the original stored gains are then re-mapped through the chip's own step lookup.
        /// </summary>
        private void InitialGain()
        {
            this._sendGainInfo.RedGain = (ushort)this._scanBdProp.RedGain;
            this._sendGainInfo.GreenGain = (ushort)this._scanBdProp.GreenGain;
            this._sendGainInfo.BlueGain = (ushort)this._scanBdProp.BlueGain;
            // Reverses the +42 skip applied in GetShowAndSendCurrentGain, where positions above
            // 127 address table entries from 170 up.
            if (this._sendGainInfo.RedGain >= 170)
            {
                this._sendGainInfo.RedGain = (ushort)(this._sendGainInfo.RedGain - 42);
            }
            if (this._sendGainInfo.GreenGain >= 170)
            {
                this._sendGainInfo.GreenGain = (ushort)(this._sendGainInfo.GreenGain - 42);
            }
            if (this._sendGainInfo.BlueGain >= 170)
            {
                this._sendGainInfo.BlueGain = (ushort)(this._sendGainInfo.BlueGain - 42);
            }
            if ((this._sendGainInfo.RedGain < this.hScrollBar_RGain.Minimum) || (this._sendGainInfo.RedGain > this.hScrollBar_RGain.Maximum))
            {
                this._sendGainInfo.RedGain = (ushort)this.hScrollBar_RGain.Minimum;
            }
            if ((this._sendGainInfo.GreenGain < this.hScrollBar_GGain.Minimum) || (this._sendGainInfo.GreenGain > this.hScrollBar_GGain.Maximum))
            {
                this._sendGainInfo.GreenGain = (ushort)this.hScrollBar_GGain.Minimum;
            }
            if ((this._sendGainInfo.BlueGain < this.hScrollBar_BGain.Minimum) || (this._sendGainInfo.BlueGain > this.hScrollBar_BGain.Maximum))
            {
                this._sendGainInfo.BlueGain = (ushort)this.hScrollBar_BGain.Minimum;
            }
            this.hScrollBar_RGain.Value = this._sendGainInfo.RedGain;
            this.hScrollBar_GGain.Value = this._sendGainInfo.GreenGain;
            this.hScrollBar_BGain.Value = this._sendGainInfo.BlueGain;
            this.floatNumberTextbox_RedGain.LostFocus += new EventHandler(this.floatNumberTextbox_RedGain_LostFocus);
            this.floatNumberTextbox_GreenGain.LostFocus += new EventHandler(this.floatNumberTextbox_GreenGain_LostFocus);
            this.floatNumberTextbox_BlueGain.LostFocus += new EventHandler(this.floatNumberTextbox_BlueGain_LostFocus);
            if (this._chipBuildInAttributeDict != null)
            {
                this.FindDriverChipType(this._scanBdProp.StandardLedModuleProp.DriverChipType);
                if (this._curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    this.UpdateGain((byte)this._scanBdProp.RedGain, (byte)this._scanBdProp.GreenGain, (byte)this._scanBdProp.BlueGain);
                }
            }
        }

        /// <summary>
        /// Asks the chip info for the scroll position of each register gain, ignores the resistance
        /// it returns, and replays each scroll handler so text boxes and registers follow. If the
        /// sync checkbox is checked, each handler copies its bar to all three, so all bars end on
        /// blue's position. A position outside a bar's range makes setting Value throw.
        /// </summary>
        private void UpdateGain(byte redGain, byte greenGain, byte blueGain)
        {
            int showValue = 0;
            float resistanceValue = 0f;
            this._curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(redGain, out showValue, out resistanceValue);
            this.hScrollBar_RGain.Value = showValue;
            this.hScrollBar_RGain_Scroll(null, null);
            this._curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(greenGain, out showValue, out resistanceValue);
            this.hScrollBar_GGain.Value = showValue;
            this.hScrollBar_GGain_Scroll(null, null);
            this._curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(blueGain, out showValue, out resistanceValue);
            this.hScrollBar_BGain.Value = showValue;
            this.hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// Applies the chip's default LED current to all three colours as a scroll position, with
        /// no 42-step shift. It returns false and changes nothing when the chip type is not in the
        /// table. The scroll handlers then rebuild the displayed currents and register values.
        /// </summary>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            int ledCurrent = 0;
            int configResistance = 0;
            float currentGain = 0f;
            if (this._chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                this._chipBuildInAttributeDict[getChipType].GetDefaultGain(out ledCurrent, out configResistance, out currentGain);
                this._colorTempBrightInfo.RedGain = (byte)ledCurrent;
                this._colorTempBrightInfo.GreenGain = (byte)ledCurrent;
                this._colorTempBrightInfo.BlueGain = (byte)ledCurrent;
                this.hScrollBar_RGain.Value = (byte)ledCurrent;
                this.hScrollBar_GGain.Value = (byte)ledCurrent;
                this.hScrollBar_BGain.Value = (byte)ledCurrent;
                this.hScrollBar_RGain_Scroll(null, null);
                this.hScrollBar_GGain_Scroll(null, null);
                this.hScrollBar_BGain_Scroll(null, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads the chip's entry into _curDisplayChipInfo. If the chip claims gain support but has
        /// no step table, support is switched off and true is still returned. A table of 256
        /// entries gives each bar a Maximum of 255 - 42 = 213, and position 213 maps back to entry
        /// 255. An unknown chip type returns false and leaves _curDisplayChipInfo as it was.
        /// </summary>
        private bool FindDriverChipType(ChipType getChipType)
        {
            if (this._chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                this._curDisplayChipInfo.ReadChipSucAndSupportGain = this._chipBuildInAttributeDict[getChipType].IsSupportCurrentGain;
                this._curDisplayChipInfo.DriverChipInfo = this._chipBuildInAttributeDict[getChipType];
                this._curDisplayChipInfo.ChipType = getChipType;
                if (this._curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    if (this._chipBuildInAttributeDict[getChipType].CurrentGainStepInfo == null)
                    {
                        this._curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                        return true;
                    }
                    this.hScrollBar_BGain.Maximum = (this._chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1) - 42;
                    this.hScrollBar_GGain.Maximum = (this._chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1) - 42;
                    this.hScrollBar_RGain.Maximum = (this._chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1) - 42;
                    this.hScrollBar_RGain_Scroll(null, null);
                    this.hScrollBar_GGain_Scroll(null, null);
                    this.hScrollBar_BGain_Scroll(null, null);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passes the moved bar's value so that, when sync is on, the other bars copy it. The
        /// register text boxes are refreshed only when all three colours map successfully.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_RGain.Value))
            {
                this.GatGainFormUI();
            }
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_GGain.Value))
            {
                this.GatGainFormUI();
            }
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_BGain.Value))
            {
                this.GatGainFormUI();
            }
        }

        /// <summary>
        /// All three gain boxes share the single _textValueIsChanged flag. Whichever box loses
        /// focus first after an edit consumes it.
        /// </summary>
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            this._textValueIsChanged = true;
        }

        /// <summary>
        /// When the typed current resolves to a step, the bar is moved and the scroll handler is
        /// run by hand. Setting Value in code does not raise Scroll, so without this the text boxes
        /// and registers would not update.
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte scrollbarValue = 0;
            float resistanceValue = 0f;
            if (this.GetGainStepBySetting(this.floatNumberTextbox_RedGain.Text, resistanceValue, out scrollbarValue))
            {
                this.hScrollBar_RGain.Value = scrollbarValue;
                this.hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, scrollbarValue));
            }
        }

        /// <summary>
        /// Applies an edited value when focus leaves the box, but only if the text changed since
        /// the last apply. Clearing the flag first keeps a repeated focus loss from showing the
        /// error box again.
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

        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte scrollbarValue = 0;
            float resistanceValue = 0f;
            if (this.GetGainStepBySetting(this.floatNumberTextbox_GreenGain.Text, resistanceValue, out scrollbarValue))
            {
                this.hScrollBar_GGain.Value = scrollbarValue;
                this.hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, scrollbarValue));
            }
        }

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

        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {

            byte scrollbarValue = 0;
            float resistanceValue = 0f;
            if (this.GetGainStepBySetting(this.floatNumberTextbox_BlueGain.Text, resistanceValue, out scrollbarValue))
            {
                this.hScrollBar_BGain.Value = scrollbarValue;
                this.hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, scrollbarValue));
            }
        }

        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (this._textValueIsChanged)
            {
                this._textValueIsChanged = false;
                this.floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// With sync checked, all bars first take the operated value. Each colour is then mapped in
        /// turn, red, green, then blue. A failure returns false at once, so colours already mapped
        /// keep their new values. VRed copies the red register gain. _colorTempBrightInfo stores
        /// scroll positions, not register values.
        /// </summary>
        private bool CaculateShowAndSendGainInfo(byte operHcrollBarValue)
        {
            float ledCurrent = 0f;
            string currentStr = "";
            float resistanceValue = 0f;
            float showResistanceValue = 0f;
            float showblueResistanceValue = 0f;
            if (this.checkBox_GainSynchronous.Checked)
            {
                this.hScrollBar_RGain.Value = operHcrollBarValue;
                this.hScrollBar_GGain.Value = operHcrollBarValue;
                this.hScrollBar_BGain.Value = operHcrollBarValue;
            }
            if (!this.GetShowAndSendCurrentGain(this.hScrollBar_RGain.Value, resistanceValue, out ledCurrent, out this._sendGainInfo.RedGain))
            {
                return false;
            }
            this._scanBdProp.RedGain = this._sendGainInfo.RedGain;
            currentStr = this.GetCurrentDisplayStr(ledCurrent);
            this.floatNumberTextbox_RedGain.Text = currentStr;
            if (!this.GetShowAndSendCurrentGain(this.hScrollBar_GGain.Value, showResistanceValue, out ledCurrent, out this._sendGainInfo.GreenGain))
            {
                return false;
            }
            this._scanBdProp.GreenGain = this._sendGainInfo.GreenGain;
            currentStr = this.GetCurrentDisplayStr(ledCurrent);
            this.floatNumberTextbox_GreenGain.Text = currentStr;
            if (!this.GetShowAndSendCurrentGain(this.hScrollBar_BGain.Value, showblueResistanceValue, out ledCurrent, out this._sendGainInfo.BlueGain))
            {
                return false;
            }
            this._scanBdProp.BlueGain = this._sendGainInfo.BlueGain;
            currentStr = this.GetCurrentDisplayStr(ledCurrent);
            this.floatNumberTextbox_BlueGain.Text = currentStr;
            this._scanBdProp.VRedGain = this._scanBdProp.RedGain;
            this._colorTempBrightInfo.RedGain = (byte)this.hScrollBar_RGain.Value;
            this._colorTempBrightInfo.GreenGain = (byte)this.hScrollBar_GGain.Value;
            this._colorTempBrightInfo.BlueGain = (byte)this.hScrollBar_BGain.Value;
            return true;
        }

        /// <summary>
        /// Shows the gain scaled by 100 with two decimals, so 0.5 becomes "50.00". The format uses
        /// the current culture's decimal separator, which matches float.TryParse in
        /// GetGainStepBySetting.
        /// </summary>
        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            fCurrentGain.ToString();
            return (fCurrentGain * 100f).ToString("f2");
        }

        /// <summary>
        /// Returns false with zero outputs when no chip, chip info or step table is loaded.
        /// Otherwise positions above 127 gain 42, so position 130 reads entry 172. The shown value
        /// is that entry's CurrentGain, and the send value is its RegistorValue. A key missing from
        /// the mapping throws.
        /// </summary>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            showValue = 0f;
            sendValue = 0;
            if (this._curDisplayChipInfo.ChipType == ChipType.Unknown)
            {
                return false;
            }
            if (this._curDisplayChipInfo.DriverChipInfo == null)
            {
                return false;
            }
            if (this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                return false;
            }
            if (scrollValue > 0x7f)
            {
                scrollValue += 42;
            }
            // GetGainStepFromList caps the index at TotalStep - 1. Because of the guards above,
            // the step table is never null by the time it is called from here.
            int currentStep = this.GetGainStepFromList(scrollValue);
            showValue = this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[currentStep].CurrentGain;
            sendValue = (ushort)this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[currentStep].RegistorValue;
            return true;
        }

        /// <summary>
        /// Limits only the upper end: an index at or above TotalStep becomes TotalStep - 1.
        /// Negative values pass through unchanged.
        /// </summary>
        private int GetGainStepFromList(int scrollBarValue)
        {
            if (this._curDisplayChipInfo.DriverChipInfo == null)
            {
                return 0;
            }
            if (this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                this.InitCurrentGainList();
            }
            if (scrollBarValue >= this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep)
            {
                scrollBarValue = this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }
            return scrollBarValue;
        }

        /// <summary>
        /// Replaces the mapping with a 256-entry identity table. Entry i has CurrentGain i and
        /// RegistorValue i, and TotalStep is set to 256.
        /// </summary>
        private void InitCurrentGainList()
        {
            if (this._curDisplayChipInfo.DriverChipInfo == null)
            {
                return;
            }
            this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping = new Dictionary<int, RegistorGainMapping>();
            this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 0x100;
            RegistorGainMapping newStep = null;
            for (int i = 0; i <= 0xff; i++)
            {
                newStep = new RegistorGainMapping();
                newStep.CurrentGain = i;
                newStep.RegistorValue = (byte)i;
                this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(i, newStep);
            }
        }

        /// <summary>
        /// Turns a typed percentage back into a step. Dividing by 100 undoes GetCurrentDisplayStr,
        /// so "22" becomes 0.22. Only parse failure returns false. Every other path returns true,
        /// falling back to the red bar's Minimum when nothing matches. The red bar's range is used
        /// to accept the result for all three colours.
        /// </summary>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out byte currentStepIndex)
        {
            float shownCurrent;
            currentStepIndex = 0;
            // Empty text, or text that does not parse in the current culture, shows the localized
            // format error. The fallback message is used only if the language table has none.
            if (setCurrent == "" || !float.TryParse(setCurrent, out shownCurrent))
            {
                string inputFormatError = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", this._hsTable, out inputFormatError))
                {
                    inputFormatError = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, inputFormatError, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return false;
            }
            // Keys 128 to 169 are redirected to entry 170, so that band is compared as if it were
            // entry 170. An exact CurrentGain match, the last entry, or a value below entry 0 or
            // entry 170 ends the search. Entry 0 returns the red Minimum. Otherwise the loop
            // returns the original key, not the redirected index, unless the index lies outside
            // the red bar's range, in which case the search continues.
            float sendShownCurrent = 0f;
            sendShownCurrent = shownCurrent / 100f;
            Dictionary<int, RegistorGainMapping> mappingList = this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;
            bool hadFindIndex = false;
            int deskTop = 0;
            foreach (int key in mappingList.Keys)
            {
                deskTop = key;
                if ((deskTop > 0x7f) && (deskTop < 170))
                {
                    deskTop = 170;
                }
                RegistorGainMapping currentLevelMapping = mappingList[deskTop];
                RegistorGainMapping nextLevelMapping = new RegistorGainMapping();
                if (deskTop < (mappingList.Count - 1))
                {
                    nextLevelMapping = mappingList[deskTop + 1];
                }
                // Equality here is an exact float comparison, so a typed value that only rounds to
                // an entry's gain falls through to the between-neighbours test below.
                if ((sendShownCurrent == currentLevelMapping.CurrentGain) || ((deskTop == (mappingList.Count - 1)) || ((deskTop == 0) && (sendShownCurrent < currentLevelMapping.CurrentGain))) || ((deskTop == 170) && (sendShownCurrent < currentLevelMapping.CurrentGain)))
                {
                    if (deskTop == 0)
                    {
                        currentStepIndex = (byte)this.hScrollBar_RGain.Minimum;
                        hadFindIndex = true;
                        return true;
                    }
                    if ((deskTop < this.hScrollBar_RGain.Minimum) || (deskTop > this.hScrollBar_RGain.Maximum))
                    {
                        continue;
                    }
                    currentStepIndex = (byte)key;
                    hadFindIndex = true;
                    return true;
                }
                // Between two neighbouring entries the nearer one wins, and a tie goes to the
                // upper entry. For example, entries 10 at 0.20 and 11 at 0.25 with input 0.22 give
                // differences of 0.02 and 0.03, so 10 is chosen.
                if ((sendShownCurrent > currentLevelMapping.CurrentGain) && (sendShownCurrent < nextLevelMapping.CurrentGain))
                {
                    int targetDeskTop = (Math.Abs((float)(currentLevelMapping.CurrentGain - sendShownCurrent)) < Math.Abs((float)(nextLevelMapping.CurrentGain - sendShownCurrent))) ? deskTop : (deskTop + 1);
                    if ((targetDeskTop >= this.hScrollBar_RGain.Minimum) && (targetDeskTop <= this.hScrollBar_RGain.Maximum))
                    {
                        currentStepIndex = (byte)targetDeskTop;
                        hadFindIndex = true;
                        return true;
                    }
                }
            }
            if (!hadFindIndex)
            {
                currentStepIndex = (byte)this.hScrollBar_RGain.Minimum;
            }
            return true;
        }

        /// <summary>
        /// Refreshes the scan board data, then clones it with advanced mode cleared so the register
        /// config is built in normal mode without touching the live chip property. The gains are
        /// copied onto the extend property, the clone and the config. The config's
        /// twenty-nine-register bytes then go to the low-byte text boxes.
        /// </summary>
        private void GatGainFormUI()
        {
            this.GetScanBordData();
            ScanBoardProperty property = (ScanBoardProperty)this._scanBdProp.Clone();
            (property.ChipPropey as ChipICND2055RGBVExtendProperty).RedProperty.IsAdvancedMode = false;
            (property.ChipPropey as ChipICND2055RGBVExtendProperty).GreenProperty.IsAdvancedMode = false;
            (property.ChipPropey as ChipICND2055RGBVExtendProperty).BlueProperty.IsAdvancedMode = false;
            ChipRegistorConfigBase modelPara = ChipRegistorConfigFactory.GetChipRegistorConfig(property);
            this.ExtendRGBVProperty.RedProperty.Gain = (ushort)this._scanBdProp.RedGain;
            this.ExtendRGBVProperty.GreenProperty.Gain = (ushort)this._scanBdProp.GreenGain;
            this.ExtendRGBVProperty.BlueProperty.Gain = (ushort)this._scanBdProp.BlueGain;
            property.RedGain = this._scanBdProp.RedGain;
            property.GreenGain = this._scanBdProp.GreenGain;
            property.BlueGain = this._scanBdProp.BlueGain;
            property.VRedGain = this._scanBdProp.VRedGain;
            modelPara.RedGain = (ushort)this._scanBdProp.RedGain;
            modelPara.GreenGain = (ushort)this._scanBdProp.GreenGain;
            modelPara.BlueGain = (ushort)this._scanBdProp.BlueGain;
            modelPara.VRedGain = (ushort)this._scanBdProp.VRedGain;
            byte[] convertBytes = null;
            convertBytes = modelPara.ToBytesTwentyNineReg();
            this.GetTwentyNineRegConfigData(convertBytes);
        }

        /// <summary>
        /// Writes bytes 3, 5 and 7 as two lowercase hex digits, matching the red, green and blue
        /// low-byte slots read by GetDataFromAdUI. It writes only when all three boxes already hold
        /// text. High-byte boxes are left as they are.
        /// </summary>
        private void GetTwentyNineRegConfigData(byte[] TwentyNineRegData)
        {
            if (!string.IsNullOrEmpty(this.textBox_TwentyNineRedLowReg.Text) && !string.IsNullOrEmpty(this.textBox_TwentyNineGreenLowReg.Text) && !string.IsNullOrEmpty(this.textBox_TwentyNineBlueLowReg.Text))
            {
                this.textBox_TwentyNineRedLowReg.Text = TwentyNineRegData[3].ToString("x2");
                this.textBox_TwentyNineGreenLowReg.Text = TwentyNineRegData[5].ToString("x2");
                this.textBox_TwentyNineBlueLowReg.Text = TwentyNineRegData[7].ToString("x2");
            }
        }

        /// <summary>
        /// The reverse of GatGainFormUI: it parses register bytes through a config built from a
        /// clone of the scan board data. The resulting gains are cut to bytes and pushed to the
        /// scroll bars through UpdateGain.
        /// </summary>
        private void GetGainFormByte(byte[] GainRegData)
        {
            ChipRegistorConfigBase modelPara = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)this._scanBdProp.Clone());
            modelPara.FromBytesTwentyNineReg(GainRegData);
            this.UpdateGain((byte)modelPara.RedGain, (byte)modelPara.GreenGain, (byte)modelPara.BlueGain);
        }

        /// <summary>
        /// On checking, replays the red bar so green and blue take red's value. Unchecking leaves
        /// all three as they are.
        /// </summary>
        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_GainSynchronous.Checked)
            {
                this.hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, this.hScrollBar_RGain.Value));
            }
        }

        /// <summary>
        /// The result is ignored, so for a chip type missing from the table the click does nothing.
        /// </summary>
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            this.GetDefaulCurrentGainStep(this._scanBdProp.StandardLedModuleProp.DriverChipType);
        }
    }
}
