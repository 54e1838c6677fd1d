/*
 * Part of a WinForms user control for an LED driver chip that fills localized combo box entries,
 * turns the hex register text boxes of an expert panel into per-colour 16-bit register values, and
 * keeps red, green and blue current gain controls in step with the scan board property. Gain
 * changes flow from a scroll bar, typed text or a register byte array into
 * CaculateShowAndSendGainInfo, which maps the step through the chip's gain table, stores the
 * register values in _scanBdProp and rewrites the text boxes. GatGainFormUI then rebuilds one
 * register group's low-byte text boxes from those gains. FindDriverChipType must run first,
 * because the gain methods read the chip info and scroll bar maxima it sets.
 */
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_ICN2065Extend : UserControl
    {
        /// <summary>
        /// 更新语言
        /// </summary>
        private void UpdateLanguage()
        {
            // The table is re-read on every call, so a changed language table takes effect the
            // next time this runs; each lookup below only overwrites its string when the key is
            // found.
            String sLang = "";
            _hsTable = Form_LEDScreenConfig.HsLangTable;
            //取反
            if (CustomTransform.GetLanguageString("_strNegation", _hsTable, out sLang))
            {
                _strNegation = sLang;
            }
            //取反不
            if (CustomTransform.GetLanguageString("_strNegationNot", _hsTable, out sLang))
            {
                _strNegationNot = sLang;
            }
            //节能模式内容
            this.comboBox_EnergySavingMode.Items.Clear();
            if (CustomTransform.GetLanguageString("EnergySavingModeStr1", _hsTable, out sLang))
            {
                EnergySavingModeStr[0] = sLang;
            }
            this.comboBox_EnergySavingMode.Items.Add(EnergySavingModeStr[0]);
            if (CustomTransform.GetLanguageString("EnergySavingModeStr2", _hsTable, out sLang))
            {
                EnergySavingModeStr[1] = sLang;
            }
            this.comboBox_EnergySavingMode.Items.Add(EnergySavingModeStr[1]);
            // Only the red channel decides the selection: a mode of 0 picks the first entry and
            // any other value picks the second.
            if (_extendRGBVProperty.RedProperty.EnergySavingMode == 0)
            {
                this.comboBox_EnergySavingMode.SelectedIndex = 0;//节能模式从0开始
            }
            else
            {
                this.comboBox_EnergySavingMode.SelectedIndex = 1;
            }
            //显示模式内容
            comboBox_DisplayMode.Items.Clear();
            if (CustomTransform.GetLanguageString("DisplayModeStr1", _hsTable, out sLang))
            {
                DisplayModeStr[0] = sLang;
            }
            comboBox_DisplayMode.Items.Add(DisplayModeStr[0]);
            if (CustomTransform.GetLanguageString("DisplayModeStr2", _hsTable, out sLang))
            {
                DisplayModeStr[1] = sLang;
            }
            comboBox_DisplayMode.Items.Add(DisplayModeStr[1]);
            //灰度等级内容
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale1", _hsTable, out sLang))
            {
                sLang = "预设A";
            }
            numTextBox_GrayScaleStr[0] = sLang;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale2", _hsTable, out sLang))
            {
                sLang = "预设B";
            }
            numTextBox_GrayScaleStr[1] = sLang;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale3", _hsTable, out sLang))
            {
                sLang = "预设C";
            }
            numTextBox_GrayScaleStr[2] = sLang;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale4", _hsTable, out sLang))
            {
                sLang = "预设D";
            }
            numTextBox_GrayScaleStr[3] = sLang;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale5", _hsTable, out sLang))
            {
                sLang = "预设E";
            }
            numTextBox_GrayScaleStr[4] = sLang;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale6", _hsTable, out sLang))
            {
                sLang = "其他";
            }
            numTextBox_GrayScaleStr[5] = sLang;
            // Rebuilt in array order, so item index i in the list matches
            // numTextBox_GrayScaleStr[i].
            numTextBox_GrayScale.Items.Clear();
            for (int i = 0; i < numTextBox_GrayScaleStr.Length; i++)
            {
                numTextBox_GrayScale.Items.Add(numTextBox_GrayScaleStr[i]);
            }
        }

        /// <summary>
        /// 高级按钮
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            // Each colour's flag is flipped on its own, so colours that start out different stay
            // different after the click.
            ExtendRGBVProperty.RedProperty.IsAdvancedMode = !ExtendRGBVProperty.RedProperty.IsAdvancedMode;
            ExtendRGBVProperty.GreenProperty.IsAdvancedMode = !ExtendRGBVProperty.GreenProperty.IsAdvancedMode;
            ExtendRGBVProperty.BlueProperty.IsAdvancedMode = !ExtendRGBVProperty.BlueProperty.IsAdvancedMode;
            // The direct casts throw if the chip property on the scan board is of another type.
            if (ScanBdProp != null)
            {
                ((ChipICN2065RGBVExtendProperty)(ScanBdProp.ChipPropey)).RedProperty.IsAdvancedMode = ExtendRGBVProperty.RedProperty.IsAdvancedMode;
                ((ChipICN2065RGBVExtendProperty)(ScanBdProp.ChipPropey)).GreenProperty.IsAdvancedMode = ExtendRGBVProperty.GreenProperty.IsAdvancedMode;
                ((ChipICN2065RGBVExtendProperty)(ScanBdProp.ChipPropey)).BlueProperty.IsAdvancedMode = ExtendRGBVProperty.BlueProperty.IsAdvancedMode;
            }
            // The red channel's new mode alone decides which controls are enabled.
            EnabledControl(ExtendRGBVProperty.RedProperty.IsAdvancedMode, false);

        }

        /// <summary>
        /// 获取界面中的数据
        /// </summary>
        public bool GetDataFromUI()
        {
            // Only the children of each direct child of the panel are checked; one empty TextBox
            // returns false before any register value is written.
            for (int i = 0; i < panel_expert.Controls.Count; i++)
            {
                foreach (System.Windows.Forms.Control ctrlObj in panel_expert.Controls[i].Controls)
                {
                    if (ctrlObj is TextBox && string.IsNullOrEmpty(ctrlObj.Text))
                    {
                        return false;
                    }
                }
            }
            // Text is parsed as base-16, so a non-hex entry or one above FF makes Convert.ToByte
            // throw rather than return false.
            byte[][] regData;
            GetDataFromAdUI(out regData);
            SetChipRegValue(regData);
            return true;
        }

        /// <summary>
        /// 获取数据从界面UI
        /// </summary>
        private void GetDataFromAdUI(out byte[][] regData)
        {
            // One 11-byte row per register group: byte 0 holds the chip type, bytes 3/4 red
            // low/high, 5/6 green, 7/8 blue, and 9/10 a copy of red for every group but the first.
            // Bytes 1 and 2 stay zero, and a group with no GroupBox on the panel stays all zero.
            regData = new byte[ChipICN2065ExtendProperty.RegLength][];
            for (int i = 0; i < ChipICN2065ExtendProperty.RegLength; i++)
            {
                regData[i] = new byte[11];//寄存器长度11
            }
            for (int i = 0; i < panel_expert.Controls.Count; i++)
            {
                // Only GroupBox children carry register text boxes; any other panel child is
                // skipped.
                if (panel_expert.Controls[i] is GroupBox)
                {
                    String spig = panel_expert.Controls[i].Name;
                    // The group name picks the row; a name that matches no pattern lands in row 0,
                    // the same as "_FirstReg". For example, a box whose name contains "_SecondReg"
                    // fills row 1.
                    int regGroup = GetRegGroupNum(spig) - 1;
                    //芯片类型
                    regData[regGroup][0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
                    foreach (System.Windows.Forms.Control c in panel_expert.Controls[i].Controls)
                    {
                        if (c is TextBox)
                        {
                            string cName = c.Name;
                            // Matching is by substring, with "High" tested before "Low" for each
                            // colour. A box holding "1A" in group row 1 whose name contains
                            // "RedLow" sets bytes 3 and 9 of that row to 0x1A.
                            if (cName.Contains("RedHigh"))
                            {
                                regData[regGroup][4] = Convert.ToByte(c.Text, 16);
                                if (regGroup != 0)
                                {
                                    regData[regGroup][10] = Convert.ToByte(c.Text, 16);
                                }
                            }
                            else if (cName.Contains("RedLow"))
                            {
                                regData[regGroup][3] = Convert.ToByte(c.Text, 16);
                                if (regGroup != 0)
                                {
                                    regData[regGroup][9] = Convert.ToByte(c.Text, 16);
                                }
                            }
                            else if (cName.Contains("GreenHigh"))
                            {
                                regData[regGroup][6] = Convert.ToByte(c.Text, 16);
                            }
                            else if (cName.Contains("GreenLow"))
                            {
                                regData[regGroup][5] = Convert.ToByte(c.Text, 16);
                            }
                            else if (cName.Contains("BlueHigh"))
                            {
                                regData[regGroup][8] = Convert.ToByte(c.Text, 16);
                            }
                            else if (cName.Contains("BlueLow"))
                            {
                                regData[regGroup][7] = Convert.ToByte(c.Text, 16);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置芯片寄存器值
        /// </summary>
        /// <param name="regData"></param>
        private void SetChipRegValue(byte[][] regData)
        {
            // Rows must exist for every index below RegLength and hold at least nine bytes;
            // GetDataFromAdUI guarantees both.
            for (int i = 0; i < ChipICN2065ExtendProperty.RegLength; i++)
            {
                // High byte shifted up and added to the low byte: high 0x01 and low 0x2C give
                // 0x012C, which is 300.
                ExtendRGBVProperty.RedProperty[i] = (UInt16)((regData[i][4] << 8) + regData[i][3]);
                ExtendRGBVProperty.GreenProperty[i] = (UInt16)((regData[i][6] << 8) + regData[i][5]);
                ExtendRGBVProperty.BlueProperty[i] = (UInt16)((regData[i][8] << 8) + regData[i][7]);
                // VRed takes the same red bytes 3 and 4 rather than the copies in bytes 9 and 10.
                ExtendRGBVProperty.VRedProperty[i] = (UInt16)((regData[i][4] << 8) + regData[i][3]);
            }
        }

        /// <summary>
        /// 获取寄存器组数
        /// </summary>
        private int GetRegGroupNum(String spig)
        {
            // The first matching substring wins; the leading underscore keeps a name such as
            // "_FortyFourReg" from matching the "_FourReg" test. Any name matching none of the
            // patterns falls through to the final return of 1.
            if (spig.Contains("_FirstReg"))
            {
                return 1;
            }
            else if (spig.Contains("_SecondReg"))
            {
                return 2;
            }
            else if (spig.Contains("_ThreeReg"))
            {
                return 3;
            }
            else if (spig.Contains("_FourReg"))
            {
                return 4;
            }
            else if (spig.Contains("_FiveReg"))
            {
                return 5;
            }
            else if (spig.Contains("_SixReg"))
            {
                return 6;
            }
            else if (spig.Contains("_SevenReg"))
            {
                return 7;
            }
            else if (spig.Contains("_EightReg"))
            {
                return 8;
            }
            else if (spig.Contains("_NineReg"))
            {
                return 9;
            }
            else if (spig.Contains("_TenReg"))
            {
                return 10;
            }
            else if (spig.Contains("_ElevenReg"))
            {
                return 11;
            }
            else if (spig.Contains("_TwelveReg"))
            {
                return 12;
            }
            else if (spig.Contains("_ThirteenReg"))
            {
                return 13;
            }
            else if (spig.Contains("_ForteenReg"))
            {
                return 14;
            }
            else if (spig.Contains("_FifteenReg"))
            {
                return 15;
            }
            else if (spig.Contains("_SixteenReg"))
            {
                return 16;
            }
            else if (spig.Contains("_SeveteenReg"))
            {
                return 17;
            }
            else if (spig.Contains("_EighteenReg"))
            {
                return 18;
            }
            else if (spig.Contains("_NineteenReg"))
            {
                return 19;
            }
            else if (spig.Contains("_TwentyReg"))
            {
                return 20;
            }
            else if (spig.Contains("_TwentyOneReg"))
            {
                return 21;
            }
            else if (spig.Contains("_TwentyTwoReg"))
            {
                return 22;
            }
            else if (spig.Contains("_TwentyThreeReg"))
            {
                return 23;
            }
            else if (spig.Contains("_TwentyFourReg"))
            {
                return 24;
            }
            else if (spig.Contains("_TwentyFiveReg"))
            {
                return 25;
            }
            else if (spig.Contains("_TwentySixReg"))
            {
                return 26;
            }
            else if (spig.Contains("_TwentySevenReg"))
            {
                return 27;
            }
            else if (spig.Contains("_TwentyEightReg"))
            {
                return 28;
            }
            else if (spig.Contains("_TwentyNineReg"))
            {
                return 29;
            }
            else if (spig.Contains("_ThirtyReg"))
            {
                return 30;
            }
            else if (spig.Contains("_ThirtyOneReg"))
            {
                return 31;
            }
            else if (spig.Contains("ThirtyTwoReg"))
            {
                return 32;
            }
            else if (spig.Contains("_ThirtyThreeReg"))
            {
                return 33;
            }
            else if (spig.Contains("_ThirtyFourReg"))
            {
                return 34;
            }
            else if (spig.Contains("_ThirtyFiveReg"))
            {
                return 35;
            }
            else if (spig.Contains("_ThirtySixReg"))
            {
                return 36;
            }
            else if (spig.Contains("_ThirtySevenReg"))
            {
                return 37;
            }
            else if (spig.Contains("_ThirtyEightReg"))
            {
                return 38;
            }
            else if (spig.Contains("_ThirtyNineReg"))
            {
                return 39;
            }
            else if (spig.Contains("_FortyReg"))
            {
                return 40;
            }
            else if (spig.Contains("_FortyOneReg"))
            {
                return 41;
            }
            else if (spig.Contains("_FortyTwoReg"))
            {
                return 42;
            }
            else if (spig.Contains("_FortyThreeReg"))
            {
                return 43;
            }
            else if (spig.Contains("_FortyFourReg"))
            {
                return 44;
            }
            else if (spig.Contains("_FortyFiveReg"))
            {
                return 45;
            }
            else if (spig.Contains("_FortySixReg"))
            {
                return 46;
            }
            else if (spig.Contains("_FortySevenReg"))
            {
                return 47;
            }
            // Unmatched names share group 1, so their text boxes overwrite the first row's values.
            return 1;
        }

        /// <summary>
        /// 初始化电流输入框和滚动条
        /// </summary>
        private void InitialGain()
        {
            // The stored gains go straight into the bars before the chip's step table is known;
            // UpdataUIData below converts them into step positions when the chip supports gain.
            hScrollBar_RGain.Value = _scanBdProp.RedGain;
            hScrollBar_GGain.Value = _scanBdProp.GreenGain;
            hScrollBar_BGain.Value = _scanBdProp.BlueGain;

            // Focus loss is wired here in code, so text typed and then left without Enter is still
            // applied.
            floatNumberTextbox_RedGain.LostFocus += floatNumberTextbox_RedGain_LostFocus;
            floatNumberTextbox_GreenGain.LostFocus += floatNumberTextbox_GreenGain_LostFocus;
            floatNumberTextbox_BlueGain.LostFocus += floatNumberTextbox_BlueGain_LostFocus;

            // With no built-in chip table the bars keep their raw values and no chip info is
            // selected.
            if(_chipBuildInAttributeDict != null)
            { 
            FindDriverChipType(_scanBdProp.StandardLedModuleProp.DriverChipType);
            if(_curDisplayChipInfo.ReadChipSucAndSupportGain)
            {
                UpdataUIData();
            }
          }
        }

        /// <summary>
        /// 更新界面数据
        /// </summary>
        private void UpdataUIData()
        {
            // The byte casts keep only the low eight bits of each stored gain.
            UpdateGain((byte) _scanBdProp.RedGain, (byte) _scanBdProp.GreenGain, (byte)_scanBdProp.BlueGain);
        }

        /// <summary>
        /// 更新界面电流值
        /// </summary>
        private void UpdateGain(byte redGain, byte greenGain, byte blueGain)
        {
            int stepOrNum = 0;
            float resistanceValue = 0;

            // GetStepCurrentGain turns the register value into a step index; the resistance output
            // is not used here.
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(redGain, out stepOrNum, out resistanceValue);
            hScrollBar_RGain.Value = stepOrNum;
            // Setting Value in code does not raise Scroll, so the handler is called directly. Each
            // call recomputes all three colours, and with the synchronous box checked each call
            // copies its bar to the other two, so the blue call decides the final step for all
            // three.
            hScrollBar_RGain_Scroll(null, null);

            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(greenGain, out stepOrNum, out resistanceValue);
            hScrollBar_GGain.Value = stepOrNum;
            hScrollBar_GGain_Scroll(null, null);

            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(blueGain, out stepOrNum, out resistanceValue);
            hScrollBar_BGain.Value = stepOrNum;
            hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// 获得当前驱动芯片的默认电流
        /// </summary>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            // Only the step is used; the default grade and maximum current outputs are ignored.
            int stepOrNum = 0;
            int nDefaultGrade = 0;
            float maxCurrentGrade = 0;

            // An unknown chip returns false and leaves the bars, gains and colour temperature
            // untouched.
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _chipBuildInAttributeDict[getChipType].GetDefaultGain(out stepOrNum, out nDefaultGrade, out maxCurrentGrade);

                // 设置曝光亮色温
                _colorTempBrightInfo.RedGain = (byte)stepOrNum;
                _colorTempBrightInfo.GreenGain = (byte)stepOrNum;
                _colorTempBrightInfo.BlueGain = (byte)stepOrNum;
                
                hScrollBar_RGain.Value = (byte)stepOrNum;
                hScrollBar_GGain.Value = (byte)stepOrNum;
                hScrollBar_BGain.Value = (byte)stepOrNum;

                // These calls turn the new step into register values and text, because assigning
                // Value does not raise Scroll.
                hScrollBar_RGain_Scroll(null, null);
                hScrollBar_GGain_Scroll(null, null);
                hScrollBar_BGain_Scroll(null, null);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 查找驱动芯片类型
        /// </summary>
        private bool FindDriverChipType(ChipType getChipType)
        {
            // On a miss nothing in _curDisplayChipInfo changes, so the previous chip's info stays
            // in use.
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = _chipBuildInAttributeDict[getChipType].IsSupportCurrentGain;
                _curDisplayChipInfo.DriverChipInfo = _chipBuildInAttributeDict[getChipType];
                _curDisplayChipInfo.ChipType = getChipType;

                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    // A chip that claims gain support but has no step table is treated as
                    // unsupported, and the bars keep their old maxima.
                    if (_chipBuildInAttributeDict[getChipType].CurrentGainStepInfo == null)
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    }
                    else
                    {
                        // Maximum is Count - 1 so a bar position can be used directly as a key
                        // into GainStepMapping, whose keys run 0 to Count - 1.
                        hScrollBar_BGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_GGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_RGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;

                        // Refreshes the text boxes and gains to match the new table at the current
                        // bar positions.
                        hScrollBar_RGain_Scroll(null, null);
                        hScrollBar_GGain_Scroll(null, null);
                        hScrollBar_BGain_Scroll(null, null);
                    }
                }
                return true;
            }
                
            return false;
        }
        /// <summary>
        /// R增益水平滚动条值改变
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // On false (no chip, no chip info or no step table) the register text boxes are left
            // as they were.
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_RGain.Value))
            {
                return;
            }

            // Runs only after the gains in _scanBdProp are updated, since the register bytes are
            // built from them.
            GatGainFormUI();
        }

        /// <summary>
        /// G增益水平滚动条值改变
        /// </summary>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_GGain.Value))
            {
                return;
            }

            GatGainFormUI();
        }

        /// <summary>
        /// B增益水平滚动条值改变
        /// </summary>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_BGain.Value))
            {
                return;
            }

            GatGainFormUI();
        }

        /// <summary>
        /// R增益文本改变
        /// </summary>
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // One flag is shared by all three gain text boxes, so the next LostFocus of any of
            // them after an edit applies its own text.
            _textValueIsChanged = true;
        }

        /// <summary>
        /// R增益按下回车
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currenetStepIndex = 0;
            float resistanceValue = 0;

            // The resistance value passed is always 0; on empty or non-numeric text a warning is
            // shown and the bar is left unchanged.
            if (!GetGainStepBySetting(this.floatNumberTextbox_RedGain.Text, resistanceValue, out currenetStepIndex))
            {
               return;
            }

            // Setting Value in code does not raise Scroll, so the handler is called by hand to
            // update the gains and register text.
            hScrollBar_RGain.Value = currenetStepIndex;
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, currenetStepIndex));
        }

        /// <summary>
        /// RGain失去焦点
        /// </summary>
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged == true)
            {
                // Cleared before applying, so a later focus loss with no new edit does not apply
                // the text again.
                _textValueIsChanged = false;
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// G增益文本改变
        /// </summary>
        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// G增益按下回车
        /// </summary>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currenetStepIndex = 0;
            float resistanceValue = 0;

            // Same path as the red box: parse, find the nearest step, move the bar, then
            // recompute.
            if (!GetGainStepBySetting(this.floatNumberTextbox_GreenGain.Text, resistanceValue, out currenetStepIndex))
            {
                return;
            }

            hScrollBar_GGain.Value = currenetStepIndex;
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, currenetStepIndex));
        }

        /// <summary>
        /// GGain失去焦点
        /// </summary>
        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged == true)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// B增益文本改变
        /// </summary>
        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// B增益按下回车
        /// </summary>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currenetStepIndex = 0;
            float resistanceValue = 0;

            // Same path as the red box: parse, find the nearest step, move the bar, then
            // recompute.
            if (!GetGainStepBySetting(this.floatNumberTextbox_BlueGain.Text, resistanceValue, out currenetStepIndex))
            {
                return;
            }

            hScrollBar_BGain.Value = currenetStepIndex;
            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, currenetStepIndex));
        }

        /// <summary>
        /// BGain失去焦点
        /// </summary>
        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged == true)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// 计算显示和发送增益信息
        /// </summary>
        private bool CaculateShowAndSendGainInfo(byte operHcrollBarValue)
        {
            float showValue = 0;
            string strData = "";

            float currentResistanceValue = 0;
            float greenResistanceValue = 0;
            float blueResistanceValue = 0;

            // In synchronous mode the value passed, taken from the bar that triggered the call, is
            // copied to all three bars before any are read.
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain.Value = operHcrollBarValue;
                hScrollBar_GGain.Value = operHcrollBarValue;
                hScrollBar_BGain.Value = operHcrollBarValue;
            }

            // Colours are processed red, green, blue; a failure returns at once, so colours
            // handled earlier keep their new values. The resistance arguments are always 0.
            if (!GetShowAndSendCurrentGain(hScrollBar_RGain.Value, currentResistanceValue, out showValue, out _sendGainInfo.RedGain))
            {
                return false;
            }
            // _sendGainInfo and _scanBdProp both receive the register value, while the text box
            // shows the current from the same table entry.
            _scanBdProp.RedGain = _sendGainInfo.RedGain;
            strData = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_RedGain.Text = strData;

            if (!GetShowAndSendCurrentGain(hScrollBar_GGain.Value, greenResistanceValue, out showValue, out _sendGainInfo.GreenGain))
            {
                return false;
            }
            _scanBdProp.GreenGain = _sendGainInfo.GreenGain;
            strData = GetCurrentDisplayStr(showValue);
            this.floatNumberTextbox_GreenGain.Text = strData;

            if (!GetShowAndSendCurrentGain(hScrollBar_BGain.Value, blueResistanceValue, out showValue, out _sendGainInfo.BlueGain))
            {
                return false;
            }
            _scanBdProp.BlueGain = _sendGainInfo.BlueGain;
            strData = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_BlueGain.Text = strData;
            // VRed always follows red.
            _scanBdProp.VRedGain = _scanBdProp.RedGain;

            // 设置曝光亮色温
            _colorTempBrightInfo.RedGain = (byte)hScrollBar_RGain.Value;
            _colorTempBrightInfo.GreenGain = (byte)hScrollBar_GGain.Value;
            _colorTempBrightInfo.BlueGain = (byte)hScrollBar_BGain.Value;

            return true;
        }

        /// <summary>
        /// 获得当前显示的电流字符
        /// </summary>
        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            // The first assignment is replaced; the result is the gain times 100 with two decimals
            // in the current culture, so 0.5 becomes "50.00". GetGainStepBySetting divides by 100
            // to undo this.
            string str = fCurrentGain.ToString();
            float f = fCurrentGain * 100;
            str = f.ToString("f2");

            return str;
        }

        /// <summary>
        /// 获得显示和发送的电流值
        /// </summary>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue,  out  float showValue, out ushort sendValue)
        {
            showValue = 0;
            sendValue = 0;
            // All three checks must pass before the table lookup; any failure returns false with
            // both outputs 0.
            if (_curDisplayChipInfo.ChipType == ChipType.Unknown)
            {
                return false;
            }

            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return false;
            }

            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                return false;
            }

            // The clamped step is used as a dictionary key, so the mapping must hold every key
            // from 0 to TotalStep - 1.
            int gainStep = GetGainStepFromList(scrollValue);

            showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[gainStep].CurrentGain;
            sendValue = (ushort)_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[gainStep].RegistorValue;

            return true;
        }

        /// <summary>
        /// 获得增益步数值
        /// </summary>
        private int GetGainStepFromList(int scrollBarValue)
        {
            // With no chip info the step falls back to 0.
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return 0;
            }

            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                InitCurrentGainList();
            }

            // 如果超过最大值
            if (scrollBarValue >= _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep)
            {
                scrollBarValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }

            return scrollBarValue;
        }

        /// <summary>
        /// 初始化增益列表
        /// </summary>
        private void InitCurrentGainList()
        {
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return;
            }
            // Builds an identity table of 256 entries where step i has current i and register
            // value i.
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping = new Dictionary<int, RegistorGainMapping>();
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 256;
            RegistorGainMapping maping = null;
            for (int i = 0; i <= 255; i++)
            {
                maping = new RegistorGainMapping();
                maping.CurrentGain = i ;
                maping.RegistorValue = (byte)i;
                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(i, maping);

            }
        }
        /// <summary>
        /// Maps the typed current, shown as percent, to the nearest step index in the gain table.
        /// It returns false for empty or non-numeric text.
        /// </summary>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out byte currentStepIndex)
        {
            currentStepIndex = 0;


            float currentGain;

            // Empty or non-numeric text shows the format message.
            float setCurrentSet;
            // The text is parsed as a decimal float in the current culture, the same culture
            // GetCurrentDisplayStr formats in.
            if (setCurrent == "" || !float.TryParse(setCurrent, out setCurrentSet))
            {
                string strInputDataFormat = "";
                // Falls back to a fixed built-in message when the language table lacks the key.
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out strInputDataFormat))
                {
                    strInputDataFormat = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, strInputDataFormat, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                return false;
            }
            currentGain = 0;
             // Percent text is divided by 100 to match the table's CurrentGain scale.
             currentGain = setCurrentSet / 100;

            Dictionary<int, RegistorGainMapping> gainMapping = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;
            // Each key is compared with its neighbour at key + 1, which assumes contiguous keys
            // from 0; for the last key, next is an empty entry and is never used.
            foreach (int mapping in gainMapping.Keys)
            {
                RegistorGainMapping recent = gainMapping[mapping];
                RegistorGainMapping next = new RegistorGainMapping();

                if ((mapping) < (gainMapping.Count - 1))
                {
                    next = gainMapping[mapping + 1];
                }

                // An exact match, reaching the last key, or a value below the first entry ends the
                // search. Any value above every entry therefore picks the last step.
                if (currentGain == recent.CurrentGain || mapping == (gainMapping.Count - 1)
                    || ((mapping == 0) && (currentGain < recent.CurrentGain )))
                {
                    currentStepIndex = (byte)(mapping);
                    return true;
                }

                // Between two entries the nearer one wins and an exact tie goes to the higher
                // step. With 0.10 at step 3 and 0.20 at step 4, typing 16 gives 0.16, which is
                // 0.06 from step 3 and 0.04 from step 4, so the result is 4.
                if (currentGain > recent.CurrentGain && currentGain < next.CurrentGain)
                {
                    int iStepIndex = Math.Abs(recent.CurrentGain - currentGain) < Math.Abs(next.CurrentGain - currentGain) ? mapping : mapping + 1;
                    currentStepIndex = (byte)iStepIndex;
                    return true;
                }
            }
            // Reached only when the table is empty; the index then stays 0 and the call still
            // reports success.
            return true;
        }


        #region  //扩展界面Byte数组

        /// <summary>
        /// 根据界面增益更新29寄存器值
        /// </summary>
        private void GatGainFormUI()
        {
            // Runs before the clone so the copy reflects whatever this call sets on _scanBdProp.
            GetScanBordData();

            // Advanced mode is cleared only on the clone, so the config built from it sees all
            // three colours in normal mode while the user's own flags stay as set.
            ScanBoardProperty _scanBrdProp = (ScanBoardProperty)_scanBdProp.Clone();
            ((_scanBrdProp.ChipPropey as ChipICN2065RGBVExtendProperty).RedProperty.IsAdvancedMode) = false;
            ((_scanBrdProp.ChipPropey as ChipICN2065RGBVExtendProperty).GreenProperty.IsAdvancedMode) = false;
            ((_scanBrdProp.ChipPropey as ChipICN2065RGBVExtendProperty).BlueProperty.IsAdvancedMode) = false;

            ChipRegistorConfigBase regConfit = ChipRegistorConfigFactory.GetChipRegistorConfig(_scanBrdProp);
            
            _scanBrdProp.RedGain =_scanBdProp.RedGain;
            _scanBrdProp.GreenGain = _scanBdProp.GreenGain;
            _scanBrdProp.BlueGain = _scanBdProp.BlueGain;
            _scanBrdProp.VRedGain = _scanBdProp.VRedGain;

            // The gains are set on both the clone and the config object before the bytes are
            // produced.
            regConfit.RedGain = (ushort)_scanBdProp.RedGain;
            regConfit.GreenGain = (ushort)_scanBdProp.GreenGain;
            regConfit.BlueGain = (ushort)_scanBdProp.BlueGain;
            regConfit.VRedGain = (ushort)_scanBdProp.VRedGain;

            byte[] TwentyNineRegData = null;
            TwentyNineRegData = regConfit.ToBytesTwentyNineReg();
            GetTwentyNineRegConfigData(TwentyNineRegData);
        }

        /// <summary>
        /// 获得29寄存器值
        /// </summary>
        private void GetTwentyNineRegConfigData(byte[] TwentyNineRegData)
        {
            // Boxes that are empty stay empty; only when all three hold text are they overwritten.
            if (string.IsNullOrEmpty(textBox_TwentyNineRedLowReg.Text) || string.IsNullOrEmpty(textBox_TwentyNineGreenLowReg.Text)
                || string.IsNullOrEmpty(textBox_TwentyNineBlueLowReg.Text))
            {
                return;
            }
            // Bytes 3, 5 and 7 are the same low-byte offsets that GetDataFromAdUI reads back,
            // written as two lowercase hex digits.
            textBox_TwentyNineRedLowReg.Text = TwentyNineRegData[3].ToString("x2");
            textBox_TwentyNineGreenLowReg.Text = TwentyNineRegData[5].ToString("x2");
            textBox_TwentyNineBlueLowReg.Text = TwentyNineRegData[7].ToString("x2");
        }

        /// <summary>
        /// 将增益寄存器数据显示到界面上
        /// </summary>
        private void GetGainFormByte(byte[] GainRegData)
        {
            // Reverse of GatGainFormUI: register bytes are decoded on a clone and the gains are
            // pushed back through UpdateGain, keeping the low eight bits of each.
            ChipRegistorConfigBase regConfit = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)_scanBdProp.Clone());
            regConfit.FromBytesTwentyNineReg(GainRegData);
            UpdateGain((byte)regConfit.RedGain, (byte)regConfit.GreenGain, (byte)regConfit.BlueGain);
        }

        /// <summary>
        /// 增益同步勾选事件
        /// </summary>
        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box copies the red bar's step to green and blue; unchecking changes
            // nothing.
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value));
            }
        }

        #endregion

        /// <summary>
        /// 默认电流
        /// </summary>
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            // The result is ignored, so a chip missing from the built-in table leaves everything
            // unchanged.
            GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
        }

        /// <summary>
        /// 去除坏点
        /// </summary>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            byte[] regdataUnit;
            // The full register image is built from the current extended property before one
            // register is cut out of it.
            Chip2065RegValueSetting(_extendRGBVProperty, out regdataUnit);
            byte[] regdata = new byte[8];
            // Each register is eight bytes in the image, so register n starts at byte n * 8.
            System.Array.Copy(regdataUnit, ChipICN2065ExtendProperty.EnableToRemoveBadPointsReg * 8, regdata, 0, 8);
            // The write goes to the broadcast sender, port and scan board addresses, so every
            // receiving scan board gets the same eight bytes; CompleteRequestSendExtendData is the
            // completion callback.
            Nova.Message.Common.PackageRequestWriteData packageRequest = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.Set2055UnitRegisterWrite(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                   SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "GetRidOfTheBadPoints",
                                                                                   false, regdata, ChipICN2065ExtendProperty.EnableToRemoveBadPointsReg, null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(packageRequest);
        }
    }
}
