/*
 * Loads an LS9929 extended-settings panel from the scan board's LS9929 data and hands edits made
 * in its controls to the _ls9929Secial helper through its Update methods. initilize copies the
 * stored values into the controls while _isChangeValue is true. The change handlers that check
 * that flag therefore return early and do not pass those values straight back. Most handlers write
 * the edited value into _ls9929Secial.ls9929Data and call a matching Update method. Some of them
 * then copy the working data back to _scanBdProp.LS9929Data or rebuild the whole panel. The gain
 * scroll bars and their text boxes share one raw-to-percentage display and always pass all three
 * channel currents together. CompleteRequestDealing reports send results and moves itself onto the
 * UI thread before showing a message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_LS9929Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Fills every control from _scanBdProp.LS9929Data, then copies that data into
        /// _ls9929Secial.ls9929Data so later edits start from the stored values. Setting a ComboBox
        /// SelectedIndex outside its item range throws. The stored indexes for RGB order,
        /// elimination mode, bank preset and line duty cycle must therefore fit the lists built
        /// here. Nothing is filled when ScanBdProp is null, but _isChangeValue is still cleared at
        /// the end.
        /// </summary>
        public void initilize()
        {
            _isChangeValue = true;//避免多次触发
            if (null != ScanBdProp)
            {
                // The PCB version checkbox is hidden first and is shown with its stored state only
                // for the LS9929A and LS9929C decode types.
                checkBox_IsNewPcbVersion.Visible = false;
                if (_scanBdProp.StandardLedModuleProp.DecType == DecodeType.LS9929A || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.LS9929C)
                {
                    checkBox_IsNewPcbVersion.Visible = true;
                    checkBox_IsNewPcbVersion.Checked = _scanBdProp.LS9929Data.IsNewPcbVersion;
                }
                textBox_redJumpOne.Text = _scanBdProp.LS9929Data.RedJumpOne.ToString();
                textBox_redJumpTwo.Text = _scanBdProp.LS9929Data.RedJumpTwo.ToString();
                textBox_redJumpThree.Text = _scanBdProp.LS9929Data.RedJumpThree.ToString();
                textBox_redJumpFour.Text = _scanBdProp.LS9929Data.RedJumpFour.ToString();
                textBox_greenJumpOne.Text = _scanBdProp.LS9929Data.GreenJumpOne.ToString();
                textBox_greenJumpTwo.Text = _scanBdProp.LS9929Data.GreenJumpTwo.ToString();
                textBox_greenJumpThree.Text = _scanBdProp.LS9929Data.GreenJumpThree.ToString();
                textBox_greenJumpFour.Text = _scanBdProp.LS9929Data.GreenJumpFour.ToString();
                textBox_blueJumpOne.Text = _scanBdProp.LS9929Data.BlueJumpOne.ToString();
                textBox_blueJumpTwo.Text = _scanBdProp.LS9929Data.BlueJumpTwo.ToString();
                textBox_blueJumpThree.Text = _scanBdProp.LS9929Data.BlueJumpThree.ToString();
                textBox_blueJumpFour.Text = _scanBdProp.LS9929Data.BlueJumpFour.ToString();

                textBox_Conpensate.Text = _scanBdProp.LS9929Data.CompensateValue.ToString();
                textBox_sysClkAndPhase.Text = _scanBdProp.LS9929Data.SystemClock.ToString();

                textBox_Frame.Text = _scanBdProp.LS9929Data.FriedFreuquance.ToString();
                textBox_minGama.Text = _scanBdProp.LS9929Data.GammaStartValue.ToString();
                textBox_MaxGama.Text = _scanBdProp.LS9929Data.GammaMaxValue.ToString();
                textBox_contrast.Text = _scanBdProp.LS9929Data.ContrastValue.ToString();
                // RGBSQ is used directly as an index into the combo box's existing items, so it
                // must be below their count.
                comboBox_RGBSort.SelectedIndex = _scanBdProp.LS9929Data.RGBSQ;

                // An out-of-range gamma shift leaves the control at the value it already held. The
                // error-begin and shadow values below fall back to the control minimum instead.
                if (_scanBdProp.LS9929Data.GammaShift >= (double)textBox_GammaStep.Minimum && _scanBdProp.LS9929Data.GammaShift <= (double)textBox_GammaStep.Maximum)
                {

                    textBox_GammaStep.Value = _scanBdProp.LS9929Data.GammaShift;
                }
                this.SetControlValue(this.numericUpDown_FirstLineRed, (double)_scanBdProp.LS9929Data.FirstLineRed);
                this.SetControlValue(this.numericUpDown_FirstLineGreen, (double)_scanBdProp.LS9929Data.FirstLineGreen);
                this.SetControlValue(this.numericUpDown_FirstLineBlue, (double)_scanBdProp.LS9929Data.FirstLineBlue);
                this.SetControlValue(this.numericUpDown_LineCharge, (double)_scanBdProp.LS9929Data.LineCharge);
                // Example with a control range of 0 to 100: a stored 150 shows as 0, and a stored
                // 40 shows as 40.
                if (_scanBdProp.LS9929Data.ErrorBegin >= (double)numericUpDown_ErrorBegin.Minimum && _scanBdProp.LS9929Data.ErrorBegin <= (double)numericUpDown_ErrorBegin.Maximum)
                {
                    numericUpDown_ErrorBegin.Value = _scanBdProp.LS9929Data.ErrorBegin;
                }
                else
                {
                    numericUpDown_ErrorBegin.Value = numericUpDown_ErrorBegin.Minimum;
                }
                if (_scanBdProp.LS9929Data.ShadowZeroVal0 >= (double)numericUpDownVal0.Minimum && _scanBdProp.LS9929Data.ShadowZeroVal0 <= (double)numericUpDownVal0.Maximum)
                {
                    numericUpDownVal0.Value = _scanBdProp.LS9929Data.ShadowZeroVal0;
                }
                else
                {
                    numericUpDownVal0.Value = numericUpDownVal0.Minimum;
                }
                if (_scanBdProp.LS9929Data.ShadowZeroVal1 >= (double)numericUpDownVal1.Minimum && _scanBdProp.LS9929Data.ShadowZeroVal1 <= (double)numericUpDownVal1.Maximum)
                {
                    numericUpDownVal1.Value = _scanBdProp.LS9929Data.ShadowZeroVal1;
                }
                else
                {
                    numericUpDownVal1.Value = numericUpDownVal1.Minimum;
                }
                if (_scanBdProp.LS9929Data.ShadowZeroVal2 >= (double)numericUpDownVal2.Minimum && _scanBdProp.LS9929Data.ShadowZeroVal2 <= (double)numericUpDownVal2.Maximum)
                {
                    numericUpDownVal2.Value = _scanBdProp.LS9929Data.ShadowZeroVal2;
                }
                else
                {
                    numericUpDownVal2.Value = numericUpDownVal2.Minimum;
                }
                // The elimination-mode list is rebuilt from _eliminateModle before the stored
                // SelectRowSwitch index is selected. This method also runs again from the
                // elimination-mode handler, so clearing first avoids duplicate entries.
                comboBoxWithTooltip_EliminateModle.Items.Clear();
                for (int i = 0; i < _eliminateModle.Length; i++)
                {
                    comboBoxWithTooltip_EliminateModle.Items.Add(_eliminateModle[i]);
                }
                comboBoxWithTooltip_EliminateModle.SelectedIndex = _scanBdProp.LS9929Data.SelectRowSwitch;
                // Select32Port is an integer flag: only 1 checks the box, and any other value
                // clears it.
                if (_scanBdProp.LS9929Data.Select32Port == 1)
                {
                    checkBox_32Port9929.Checked = true;
                }
                else
                {
                    checkBox_32Port9929.Checked = false;
                }

                // Raw gain values go straight into the scroll bars, which throw if a value is
                // outside their range. The text boxes show a percentage with one decimal, as the
                // scroll handlers do.
                hScrollBar_RGain.Value = _scanBdProp.LS9929Data.CurrentRed;
                hScrollBar_GGain.Value = _scanBdProp.LS9929Data.CurrentGreen;
                hScrollBar_BGain.Value = _scanBdProp.LS9929Data.CurrentBlue;
                // Example: if GetCurrentGainShow returns 0.875 for the bar value, the box shows
                // "87.5".
                floatNumberTextbox_RedGain.Text = (GetCurrentGainShow(hScrollBar_RGain.Value) * 100.0f).ToString("f1");
                floatNumberTextbox_GreenGain.Text = (GetCurrentGainShow(hScrollBar_GGain.Value) * 100.0f).ToString("f1");
                floatNumberTextbox_BlueGain.Text = (GetCurrentGainShow(hScrollBar_BGain.Value) * 100.0f).ToString("f1");
                // PassThroughMode and RowJiangPing both treat zero as off and any non-zero value
                // as on.
                if (_scanBdProp.LS9929Data.PassThroughMode == 0)
                {
                    checkBox_PassThrough.Checked = false;
                }
                else
                {
                    checkBox_PassThrough.Checked = true;
                }
              
                if (_scanBdProp.LS9929Data.RowJiangPing == 0)
                {
                    checkBox_RowJiangPing.Checked = false;
                }
                else
                {
                    checkBox_RowJiangPing.Checked = true;
                }

                // ROScale is written straight to Value with no range fallback, so a value outside
                // the control's Minimum..Maximum throws.
                numericUpDown_ROScale.Value = (decimal)_scanBdProp.LS9929Data.ROScale;

                numericUpDown_FixValue.Value = _scanBdProp.LS9929Data.FixValue;
                this.SetControlValue(this.numericUpDown_FixValue, (double)_scanBdProp.LS9929Data.FixValue);

                this.SetControlValue(this.numericUpDown_ColEliminateUpPointOne, (double)_scanBdProp.LS9929Data.ColEliminateUpPointOne);
                this.SetControlValue(this.numericUpDown_ColEliminateUpPointTwo, (double)_scanBdProp.LS9929Data.ColEliminateUpPointTwo);
                this.SetControlValue(this.numericUpDown_ColEliminateUpPointThree, (double)_scanBdProp.LS9929Data.ColEliminateUpPointThree);

                this.SetControlValue(this.numericUpDown_ColUpVoltateOne, (double)_scanBdProp.LS9929Data.ColUpVoltageOne);
                this.SetControlValue(this.numericUpDown_ColUpVoltateTwo, (double)_scanBdProp.LS9929Data.ColUpVoltageTwo);
                this.SetControlValue(this.numericUpDown_ColUpVoltateThree, (double)_scanBdProp.LS9929Data.ColUpVoltageThree);

                this.SetControlValue(this.numericUpDown_CourrentThresholdVoltageOne, (double)_scanBdProp.LS9929Data.CurrentThresholdVoltateOne);
                this.SetControlValue(this.numericUpDown_CourrentThresholdVoltageTwo, (double)_scanBdProp.LS9929Data.CurrentThresholdVoltateTwo);
                this.SetControlValue(this.numericUpDown_CourrentThresholdVoltageThree, (double)_scanBdProp.LS9929Data.CurrentThresholdVoltateThree);
                this.SetControlValue(this.numericUpDown_ColUpDriveOne, (double)_scanBdProp.LS9929Data.ColUpDriveOne);
                this.SetControlValue(this.numericUpDown_ColUpDriveTwo, (double)_scanBdProp.LS9929Data.ColUpDriveTwo);
                this.SetControlValue(this.numericUpDown_ColUpDriveThree, (double)_scanBdProp.LS9929Data.ColUpDriveThree);

                this.SetControlValue(this.numericUpDown_ModePinControlOne, (double)_scanBdProp.LS9929Data.ModePinControlOne);
                this.SetControlValue(this.numericUpDown_ModePinControlTwo, (double)_scanBdProp.LS9929Data.ModePinControlTwo);
                this.SetControlValue(this.numericUpDown_ModePinControlThree, (double)_scanBdProp.LS9929Data.ModePinControlThree);

                this.SetControlValue(this.numericUpDown_StartColorOne, (double)_scanBdProp.LS9929Data.StartColorOne);
                this.SetControlValue(this.numericUpDown_StartColorTwo, (double)_scanBdProp.LS9929Data.StartColorTwo);
                this.SetControlValue(this.numericUpDown_StartColorThree, (double)_scanBdProp.LS9929Data.StartColorThree);
                this.SetControlValue(this.numericUpDown_StartColorFour, (double)_scanBdProp.LS9929Data.StartColorFour);
                this.SetControlValue(this.numericUpDown_StartScanOne, (double)_scanBdProp.LS9929Data.StartScanOne);
                this.SetControlValue(this.numericUpDown_StartScanTwo, (double)_scanBdProp.LS9929Data.StartScanTwo);
                this.SetControlValue(this.numericUpDown_StartScanThree, (double)_scanBdProp.LS9929Data.StartScanThree);
                this.SetControlValue(this.numericUpDown_StartScanFour, (double)_scanBdProp.LS9929Data.StartScanFour);
                this.SetControlValue(this.numericUpDown_RowMergeMode, (double)_scanBdProp.LS9929Data.RowMergeMode);
                this.SetControlValue(this.numericUpDown_RedDataPhase, (double)_scanBdProp.LS9929Data.RDataPhase);
                this.SetControlValue(this.numericUpDown_GreenDataPhase, (double)_scanBdProp.LS9929Data.GDataPhase);
                this.SetControlValue(this.numericUpDown_LineClockPhase, (double)_scanBdProp.LS9929Data.LineClockPhase);
                this.SetControlValue(this.numericUpDown_LineOutPutDalay, (double)_scanBdProp.LS9929Data.LineOutPutDalay);
                this.SetControlValue(this.numericUpDown_TotalNumber, (double)_scanBdProp.LS9929Data.TotalNumber);
                // Bank presets and line duty cycles are rebuilt on every call. Duty cycles show
                // two decimals, e.g. 0.5 as "0.50", and the stored LineDutyCycle is an index into
                // that list, not a duty value.
                comboBoxWithTooltip_BankPreset.Items.Clear();
                for (int i = 0; i < _bankPreset.Length; i++)
                {
                    comboBoxWithTooltip_BankPreset.Items.Add(_bankPreset[i]);
                }
                comboBoxWithTooltip_BankPreset.SelectedIndex = _scanBdProp.LS9929Data.BankPreset;

                comboBoxWithTooltip_LineDutyCycle.Items.Clear();
                foreach (double lineDutyCycle in _scanBdProp.LS9929Data.LineDutyCycleList)
                {
                    comboBoxWithTooltip_LineDutyCycle.Items.Add(lineDutyCycle.ToString("f2"));
                }
                comboBoxWithTooltip_LineDutyCycle.SelectedIndex = _scanBdProp.LS9929Data.LineDutyCycle;
                SetminPulseLimit(_scanBdProp.LS9929Data.OEHiLevel, _scanBdProp.LS9929Data.OELoLevel);
                // The 3D range and value further down are read from this working copy rather than
                // from _scanBdProp.
                _scanBdProp.LS9929Data.CopyTo(_ls9929Secial.ls9929Data);
                // The leakage and gray selectors are rebuilt only when _isIntial is set. Each gets
                // one entry per count, named with a prefix and its index ("Del0", "Del1", ...),
                // and that index is its value. For a count of zero or less, an empty list is bound
                // and no selection is made.
                if (_isIntial)
                {
                    comboBox_LeakageTotal.DataSource = null;
                    List<ComboBoxDataSet> listLeakage = new List<ComboBoxDataSet>();
                    if (_scanBdProp.LS9929Data.CurLeakageTotal > 0)
                    {
                        for (int i = 0; i < _scanBdProp.LS9929Data.CurLeakageTotal; i++)
                        {
                            listLeakage.Add(new ComboBoxDataSet("Del" + i, i));
                        }

                    }
                    comboBox_LeakageTotal.DataSource = listLeakage;
                    comboBox_LeakageTotal.DisplayMember = "Name";
                    comboBox_LeakageTotal.ValueMember = "Data";
                    if (_scanBdProp.LS9929Data.CurLeakageTotal > 0)
                    {
                        // A stored index at or past the count falls back to the first entry; for
                        // example, a total of 3 with index 5 selects "Del0".
                        if (_scanBdProp.LS9929Data.CurLeakageIndex >= _scanBdProp.LS9929Data.CurLeakageTotal)
                        {
                            comboBox_LeakageTotal.SelectedIndex = 0;
                        }
                        else
                        {
                            comboBox_LeakageTotal.SelectedIndex = _scanBdProp.LS9929Data.CurLeakageIndex;
                        }
                    }

                    comboBox_GraySelect.DataSource = null;
                    List<ComboBoxDataSet> listGray = new List<ComboBoxDataSet>();
                    if (_scanBdProp.LS9929Data.CurGrayTotal > 0)
                    {
                        for (int i = 0; i < _scanBdProp.LS9929Data.CurGrayTotal; i++)
                        {
                            listGray.Add(new ComboBoxDataSet("Gray" + i, i));
                        }

                    }
                    comboBox_GraySelect.DataSource = listGray;
                    comboBox_GraySelect.DisplayMember = "Name";
                    comboBox_GraySelect.ValueMember = "Data";
                    if (_scanBdProp.LS9929Data.CurGrayTotal > 0)
                    {
                        // Same fallback as for leakage; for example, a gray total of 2 with index
                        // 2 selects "Gray0".
                        if (_scanBdProp.LS9929Data.CurGrayIndex >= _scanBdProp.LS9929Data.CurGrayTotal)
                        {
                            comboBox_GraySelect.SelectedIndex = 0;
                        }
                        else
                        {
                            comboBox_GraySelect.SelectedIndex = _scanBdProp.LS9929Data.CurGrayIndex;
                        }
                    }
                }
                // The 3D range is 0 to Value3DMax, and a value outside it is replaced by the
                // maximum, not the minimum. Example: with maximum 10 and stored 12, the control
                // shows 10 and the label reads "0~10".
                numericUpDown_3DParam.Minimum = 0;
                numericUpDown_3DParam.Maximum = _ls9929Secial.ls9929Data.Value3DMax;
                if (_ls9929Secial.ls9929Data.Value3D < numericUpDown_3DParam.Minimum || _ls9929Secial.ls9929Data.Value3D > numericUpDown_3DParam.Maximum)
                {
                    numericUpDown_3DParam.Value = numericUpDown_3DParam.Maximum;
                }
                else
                {
                    numericUpDown_3DParam.Value = _ls9929Secial.ls9929Data.Value3D;
                }
                label_3dRange.Text = "0~" + _ls9929Secial.ls9929Data.Value3DMax;

                // i1 counts the entries before the first one whose string form matches HighNumber.
                // If none matches, i1 equals the list count and the last entry is selected.
                // Example: list 2, 4, 8 with HighNumber 4 selects index 1. With HighNumber 5, i1
                // reaches 3, so index 2 is selected. An empty list gives -1, which leaves no
                // selection.
                int i1 = 0;
                comboBox_highNumber.Items.Clear();
                foreach (int item in _scanBdProp.LS9929Data.HighNumberList)
                {
                    comboBox_highNumber.Items.Add(item.ToString());
                }

                foreach (int item in _scanBdProp.LS9929Data.HighNumberList)
                {
                    if (item.ToString() != _scanBdProp.LS9929Data.HighNumber.ToString())
                    {
                        ++i1;
                    }
                    else
                    {
                        break;
                    }
                }
                if (i1 == _scanBdProp.LS9929Data.HighNumberList.Count)
                {
                    comboBox_highNumber.SelectedIndex = i1 - 1;
                }
                else
                {
                    comboBox_highNumber.SelectedIndex = i1;
                }

                comboBox_StartRefresh.Items.Clear();

                // The start refresh rate is chosen the same way as the high number, and an
                // unmatched rate selects the last entry. The fallback test here compares i2
                // against the count of the list in _ls9929Secial.ls9929Data.
                int i2 = 0;
                foreach (int item in _scanBdProp.LS9929Data.StarRefreshRateList)
                {
                    comboBox_StartRefresh.Items.Add(item.ToString());
                }

                foreach (int item in _scanBdProp.LS9929Data.StarRefreshRateList)
                {
                    if (item.ToString() != _scanBdProp.LS9929Data.StarRefreshRate.ToString())
                    {
                        ++i2;
                    }
                    else
                    {
                        break;
                    }
                }
                if (i2 == _ls9929Secial.ls9929Data.StarRefreshRateList.Count)
                {
                    comboBox_StartRefresh.SelectedIndex = i2 - 1;
                }
                else
                {
                    comboBox_StartRefresh.SelectedIndex = i2;
                }

                checkBox_Is9929Simplied.Checked = _scanBdProp.LS9929Data.IsSimplyfy;

                // Written straight to Value, which throws if MaxBrightness is outside the
                // control's range.
                numericUpDown_maxBrightValue.Value = _scanBdProp.LS9929Data.MaxBrightness; 

                // Any HighFrequenceStatus above zero checks the box; zero or a negative value
                // clears it.
                checkBox_HighFrequence.Checked = _scanBdProp.LS9929Data.HighFrequenceStatus > 0 ? true : false;
            }

            // Clearing the flag re-enables the change handlers. It must come after every
            // assignment above so none of them passes a value back to _ls9929Secial.
            _isChangeValue = false;
        }

        //更新消隐模式列表
        private void UpdateEliminationMode()
        {
            // Rebuilds the bank preset list from _bankPreset and reselects the stored BankPreset,
            // the same steps initilize uses. Unlike initilize, it does not set _isChangeValue
            // around the change.
            comboBoxWithTooltip_BankPreset.Items.Clear();
            for (int i = 0; i < _bankPreset.Length; i++)
            {
                comboBoxWithTooltip_BankPreset.Items.Add(_bankPreset[i]);
            }

            comboBoxWithTooltip_BankPreset.SelectedIndex = _scanBdProp.LS9929Data.BankPreset;
        }


        /// <summary>
        /// Applies the typed compensation value. Empty text is ignored and leaves the stored value
        /// as it was. Text that is not a whole number, such as "12.5" or "abc", is replaced by
        /// "6000". That assignment raises TextChanged again, and with the flag clear, the second
        /// pass parses 6000 and applies it.
        /// </summary>
        private void textBox_Conpensate_TextChanged(object sender, EventArgs e)
        {
            if (null == _ls9929Secial || _isChangeValue)
            {
                return;
            }
            if (textBox_Conpensate.Text == "")
            {
                return;
            }
            int r;
            if (!Int32.TryParse(textBox_Conpensate.Text, out r))
            {
                textBox_Conpensate.Text = "6000";
                return;
            }
            // The text has already passed the integer parse, so this gives the same whole number
            // as a double.
            double d = Convert.ToDouble(textBox_Conpensate.Text);
            _ls9929Secial.ls9929Data.CompensateValue = d;
            r = _ls9929Secial.UpdateConpensate(d);
        }

        /// <summary>
        /// Stores and passes on the line charge. SetBankPreset and GetDefaultConpensate run before
        /// the copy back to _scanBdProp, so anything they change in the working data reaches the
        /// scan board data too.
        /// </summary>
        private void numericUpDown_LineCharge_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9929Secial || _isChangeValue)
            {
                return;
            }

            int value = (int)numericUpDown_LineCharge.Value;
            _ls9929Secial.ls9929Data.LineCharge = value;
            _ls9929Secial.UpdateLineCharge(value);

            SetBankPreset();
            GetDefaultConpensate();
            _ls9929Secial.ls9929Data.CopyTo(_scanBdProp.LS9929Data);
        }


        /// <summary>
        /// Stores the error begin value and passes it to _ls9929Secial. It then refreshes the
        /// compensation box and 3D control so they show what the working data now holds. Unlike the
        /// line charge handler, it does not copy back to _scanBdProp.
        /// </summary>
        private void numericUpDown_ErrorBegin_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9929Secial || _isChangeValue)
            {
                return;
            }
            int value = (int)numericUpDown_ErrorBegin.Value;
            _ls9929Secial.ls9929Data.ErrorBegin = value;

            _ls9929Secial.UpdateErrorBegin(value);
            _ls9929Secial.UpdateErrorBegin(value);
            UpdateCompsentionAnd3D(_ls9929Secial.ls9929Data);
        }

        private void UpdateCompsentionAnd3D(LS9929Data lsData)
        {

            _isChangeValue = true;//避免多次触发
            // Setting this text would otherwise run textBox_Conpensate_TextChanged and apply the
            // value again. The 3D control is clamped the same way as in initilize: an out-of-range
            // value shows as Value3DMax.
            textBox_Conpensate.Text = lsData.CompensateValue.ToString();
            numericUpDown_3DParam.Minimum = 0;
            numericUpDown_3DParam.Maximum = lsData.Value3DMax;
            if (lsData.Value3D < numericUpDown_3DParam.Minimum || lsData.Value3D > numericUpDown_3DParam.Maximum)
            {
                numericUpDown_3DParam.Value = numericUpDown_3DParam.Maximum;
            }
            else
            {
                numericUpDown_3DParam.Value = lsData.Value3D;
            }
            label_3dRange.Text = "0~" + lsData.Value3DMax;
            // The flag is always cleared here, whatever its value was before the call.
            _isChangeValue = false;
        }

        private void CompleteRequestDealing(
              object sender,
              Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // The completion can arrive off the UI thread. In that case the method re-enters
            // itself through Invoke with the same arguments, which blocks the caller until the UI
            // thread has handled it.
            if (this.InvokeRequired == false)
            {
                string caption = string.Empty;

                // A request counts as successful only when the ack code is zero, communication is
                // Normal and packing is ok. A success message is shown only for requests tagged
                // "SendScanner_PM", and other successful requests stay silent. Any failure shows a
                // warning whatever its tag.
                if ((e.Request.AckCode == 0x00)
                    && (e.Request.CommResult == Nova.IO.Port.CommResults.Normal)
                    && (e.Request.PackResult == Nova.Message.Common.PackageResults.ok))
                {
                    if (e.Request.Tag == "SendScanner_PM")
                    {
                        // The caption comes from the language table _hsTable. When the key is
                        // missing, a built-in Chinese text is used instead.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out caption))
                        {
                            caption = "发送成功！";
                        }
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, caption, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out caption))
                    {
                        caption = "发送失败！";
                    }
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, caption, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                }
            }
            else
            {
                Nova.Message.Common.CompletePackageRequestEventHandler handler = new Nova.Message.Common.CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(handler, new object[] { sender, e });
            }
        }

        private void comboBoxWithTooltip_label_EliminateModle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen row-switch mode, passes it on and resets the bank presets. The
            // result of Initailize(true) is copied to _scanBdProp, and initilize reloads every
            // control from it. initilize rebuilds this same combo box while _isChangeValue is
            // true, so the SelectedIndexChanged it raises returns at this guard instead of
            // recursing.
            if (null == _ls9929Secial || _isChangeValue)
            {
                return;
            }

            int ind = comboBoxWithTooltip_EliminateModle.SelectedIndex;
            _ls9929Secial.ls9929Data.SelectRowSwitch = ind;

            _ls9929Secial.UpdateIsRowSwitch(ind);
            SetBankPreset();

            //执行新模式下的初始化
            _ls9929Secial.Initailize(true);
            _ls9929Secial.ls9929Data.CopyTo(_scanBdProp.LS9929Data);
            initilize();
        }



        private void checkBox_32Port_CheckedChanged(object sender, EventArgs e)
        {
            if (null == _ls9929Secial || _isChangeValue)
            {
                return;
            }

            // The checkbox maps to Select32Port as 1 when checked and 0 when cleared.
            int value = 0;
            if (checkBox_32Port9929.Checked)
            {
                value = 1;
            }
            _ls9929Secial.ls9929Data.Select32Port = value;

            _ls9929Secial.Update32Port(value);

        }

        /// <summary>
        /// All three first-line handlers share GetFirstLineData, so a change to any one colour
        /// sends all three values together.
        /// </summary>
        private void numericUpDown_FirstLineBlue_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9929Secial || _isChangeValue)
            {
                return;
            }
            GetFirstLineData();
        }

        private void numericUpDown_FirstLineGreen_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9929Secial || _isChangeValue)
            {
                return;
            }
            GetFirstLineData();
        }

        private void numericUpDown_FirstLineRed_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9929Secial || _isChangeValue)
            {
                return;
            }
            GetFirstLineData();
        }

        private void GetFirstLineData()
        {
            // There is no guard here; callers check _ls9929Secial for null and _isChangeValue
            // first. All three controls are read and stored, then sent in one UpdateFirstLine
            // call.
            int firstR = (int)numericUpDown_FirstLineRed.Value;
            int firstG = (int)numericUpDown_FirstLineGreen.Value;
            int firstB = (int)numericUpDown_FirstLineBlue.Value;

            _ls9929Secial.ls9929Data.FirstLineRed = firstR;
            _ls9929Secial.ls9929Data.FirstLineGreen = firstG;
            _ls9929Secial.ls9929Data.FirstLineBlue = firstB;
            _ls9929Secial.UpdateFirstLine(firstR, firstG, firstB);
        }

        /// <summary>
        /// Refreshes the red percentage text on every scroll event, but sends currents only on
        /// EndScroll, so intermediate drag positions are not sent. All three bar values go in one
        /// UpdateCurrent call, followed by UpdateParamaters(false). A null e, as passed by the
        /// Enter-key handler, only refreshes the text. The _ls9929Secial null check comes after the
        /// text update, so the text follows the bar even without a helper.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            floatNumberTextbox_RedGain.Text = (GetCurrentGainShow(hScrollBar_RGain.Value) * 100.0f).ToString("f1");
            if (null != e)
            {
                if (e.Type == ScrollEventType.EndScroll)
                {
                    int valueR = hScrollBar_RGain.Value;
                    int valueG = hScrollBar_GGain.Value;
                    int valueB = hScrollBar_BGain.Value;
                    if (null != _ls9929Secial)
                    {
                        _ls9929Secial.UpdateCurrent(valueR, valueG, valueB);
                        _ls9929Secial.UpdateParamaters(false);
                    }
                }
            }

        }

        /// <summary>
        /// Same steps as the red handler, with the green text box. All three bar values are still
        /// sent together on EndScroll.
        /// </summary>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            floatNumberTextbox_GreenGain.Text = (GetCurrentGainShow(hScrollBar_GGain.Value) * 100.0f).ToString("f1");
            if (null != e)
            {
                if (e.Type == ScrollEventType.EndScroll)
                {
                    int valueR = hScrollBar_RGain.Value;
                    int valueG = hScrollBar_GGain.Value;
                    int valueB = hScrollBar_BGain.Value;
                    if (null != _ls9929Secial)
                    {
                        _ls9929Secial.UpdateCurrent(valueR, valueG, valueB);
                        _ls9929Secial.UpdateParamaters(false);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the red handler, with the blue text box. All three bar values are still
        /// sent together on EndScroll.
        /// </summary>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            floatNumberTextbox_BlueGain.Text = (GetCurrentGainShow(hScrollBar_BGain.Value) * 100.0f).ToString("f1");
            if (null != e)
            {
                if (e.Type == ScrollEventType.EndScroll)
                {
                    int valueR = hScrollBar_RGain.Value;
                    int valueG = hScrollBar_GGain.Value;
                    int valueB = hScrollBar_BGain.Value;
                    if (null != _ls9929Secial)
                    {
                        _ls9929Secial.UpdateCurrent(valueR, valueG, valueB);
                        _ls9929Secial.UpdateParamaters(false);
                    }
                }
            }
        }

        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            // Asks for a .txt file and hands its path to LoadTestMode. Cancelling the dialog does
            // nothing, and the handler also does nothing while _isChangeValue is set.
            if (null == _ls9929Secial || _isChangeValue)
            {
                return;
            }
            OpenFileDialog openFileDlg = new OpenFileDialog();
            string title = "";
            // With an empty title, the filter description shown is just "(*.txt)".
            openFileDlg.Filter = title + "(*.txt)|*.txt";
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDlg.FileName;

                _ls9929Secial.LoadTestMode(filename);
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Typing in any of the three gain boxes only sets _textValueIsChanged. The typed value is
        /// applied by the Enter-key handlers below.
        /// </summary>
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// Applies a typed red gain. GetCurrentGain turns the text into a raw bar value and returns
        /// false for text it rejects, in which case nothing changes. Here UpdateParamaters(false)
        /// runs before UpdateCurrent, the reverse of the order in the scroll handlers.
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int tempGain;
            if (!GetCurrentGain(floatNumberTextbox_RedGain.Text, out tempGain))
            {
                return;
            }
            // ScrollBar.Value throws for a value outside Minimum..Maximum, so the raw value from
            // GetCurrentGain must lie within the bar's range.
            hScrollBar_RGain.Value = tempGain;

            // Null arguments make the scroll handler refresh only the text, without sending
            // anything.
            hScrollBar_RGain_Scroll(null, null);
            // Repeats the formatting from the scroll handler, which returns before updating the
            // text while _isChangeValue is set.
            floatNumberTextbox_RedGain.Text = (GetCurrentGainShow(hScrollBar_RGain.Value) * 100.0f).ToString("f1");

            int valueR = hScrollBar_RGain.Value;
            int valueG = hScrollBar_GGain.Value;
            int valueB = hScrollBar_BGain.Value;

            if (null != _ls9929Secial)
            {
                _ls9929Secial.UpdateParamaters(false);
                _ls9929Secial.UpdateCurrent(valueR, valueG, valueB);
            }
        }

        /// <summary>
        /// Same steps as the red Enter handler for green. All three bar values are sent after
        /// UpdateParamaters(false).
        /// </summary>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int tempGain;
            if (!GetCurrentGain(floatNumberTextbox_GreenGain.Text, out tempGain))
            {
                return;
            }
            hScrollBar_GGain.Value = tempGain;

            hScrollBar_GGain_Scroll(null, null);
            floatNumberTextbox_GreenGain.Text = (GetCurrentGainShow(hScrollBar_GGain.Value) * 100.0f).ToString("f1");

            int valueR = hScrollBar_RGain.Value;
            int valueG = hScrollBar_GGain.Value;
            int valueB = hScrollBar_BGain.Value;

            if (null != _ls9929Secial)
            {
                _ls9929Secial.UpdateParamaters(false);
                _ls9929Secial.UpdateCurrent(valueR, valueG, valueB);
            }
        }

        /// <summary>
        /// Same steps as the red Enter handler for blue. All three bar values are sent after
        /// UpdateParamaters(false).
        /// </summary>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int tempGain;
            if (!GetCurrentGain(floatNumberTextbox_BlueGain.Text, out tempGain))
            {
                return;
            }
            hScrollBar_BGain.Value = tempGain;
            hScrollBar_BGain_Scroll(null, null);
            floatNumberTextbox_BlueGain.Text = (GetCurrentGainShow(hScrollBar_BGain.Value) * 100.0f).ToString("f1");

            int valueR = hScrollBar_RGain.Value;
            int valueG = hScrollBar_GGain.Value;
            int valueB = hScrollBar_BGain.Value;

            if (null != _ls9929Secial)
            {
                _ls9929Secial.UpdateParamaters(false);
                _ls9929Secial.UpdateCurrent(valueR, valueG, valueB);
            }
        }
    }
}
