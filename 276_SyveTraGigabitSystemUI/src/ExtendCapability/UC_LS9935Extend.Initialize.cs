/*
 * Moves the LS9935 settings of the scan-board property (_scanBdProp.LS9935Data) into the extension
 * panel's controls and turns user edits back into updates on the working object _ls9935Secial.
 * initilize fills every control from _scanBdProp.LS9935Data and then copies that data into
 * _ls9935Secial.ls9935Data, which the event handlers edit. While the flag _isChangeValue is true,
 * every guarded handler returns at once, so programmatic writes to controls are not treated as
 * user edits. Some handlers copy the working data back to _scanBdProp and rerun initilize so that
 * all controls show the result. Send results come back through CompleteRequestDealing, which moves
 * to the UI thread before it shows a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Runtime;
using Nova.IO.Port;
using Nova.Control;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.Xml.Serialization;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_LS9935Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Fills the controls from _scanBdProp.LS9935Data with _isChangeValue raised, so the
        /// guarded change handlers ignore these writes. The leakage and gray lists are rebuilt only
        /// while _isIntial is set, which happens during the Load handler. This method also runs
        /// again from handlers that change several values at once.
        /// </summary>
        public void initilize()
        {
            // Raising the flag first matters, because each assignment below can fire a
            // ValueChanged or CheckedChanged handler that would otherwise send the half-loaded
            // values on.
            _isChangeValue = true;

            // The guard checks ScanBdProp, but the body reads the field _scanBdProp. When the
            // check fails, only the flag toggle runs.
            if (ScanBdProp != null)
            {
                // The new-PCB option is hidden by default and is shown only for the two
                // pass-through decode types checked below.
                checkBox_IsNewPcbVersion.Visible = false;
                if (_scanBdProp.StandardLedModuleProp.DecType == DecodeType._56PassThrouh ||
                    _scanBdProp.StandardLedModuleProp.DecType == DecodeType._SM16216EPassThrouh)
                {
                    checkBox_IsNewPcbVersion.Visible = true;
                    checkBox_IsNewPcbVersion.Checked = _scanBdProp.LS9935Data.IsNewPcbVersion;
                }


                textBox_sysClkAndPhase.Text = _scanBdProp.LS9935Data.SystemClock.ToString();
                textBox_redJumpTwo.Text = _scanBdProp.LS9935Data.RedJumpTwo.ToString();
                textBox_redJumpFour.Text = _scanBdProp.LS9935Data.RedJumpFour.ToString();
                textBox_greenJumpTwo.Text = _scanBdProp.LS9935Data.GreenJumpTwo.ToString();
                textBox_greenJumpFour.Text = _scanBdProp.LS9935Data.GreenJumpFour.ToString();
                textBox_blueJumpTwo.Text = _scanBdProp.LS9935Data.BlueJumpTwo.ToString();
                textBox_blueJumpFour.Text = _scanBdProp.LS9935Data.BlueJumpFour.ToString();

                textBox_Conpensate.Text = _scanBdProp.LS9935Data.CompensateValue.ToString();
                textBox_redCompsention.Text = _scanBdProp.LS9935Data.RedCompsentionOne.ToString();
                textBox_greenCompsention.Text = _scanBdProp.LS9935Data.GreenCompsentionOne.ToString();
                textBox_blueCompsention.Text = _scanBdProp.LS9935Data.BlueCompsentionOne.ToString();
                textBox_Frame.Text = _scanBdProp.LS9935Data.FriedFreuquance.ToString();
                textBox_minGama.Text = _scanBdProp.LS9935Data.GammaStartValue.ToString();
                textBox_MaxGama.Text = _scanBdProp.LS9935Data.GammaMaxValue.ToString();
                textBox_contrast.Text = _scanBdProp.LS9935Data.ContrastValue.ToString();
                // RGBSQ is used directly as the combo index, so its value must fall inside the
                // item list that the designer supplied.
                comboBox_RGBSort.SelectedIndex = _scanBdProp.LS9935Data.RGBSQ;
                // An out-of-range GammaShift is skipped, and the control keeps whatever value it
                // already held.
                if (_scanBdProp.LS9935Data.GammaShift >= textBox_GammaStep.Minimum && _scanBdProp.LS9935Data.GammaShift <= textBox_GammaStep.Maximum)
                {
                    textBox_GammaStep.Value = _scanBdProp.LS9935Data.GammaShift;
                }

                //参数设置查看中的首行数据设置
                SetControlValue(numericUpDown_FirstLineRed, _scanBdProp.LS9935Data.FirstLineRed);
                SetControlValue(numericUpDown_FirstLineGreen, _scanBdProp.LS9935Data.FirstLineGreen);
                SetControlValue(numericUpDown_FirstLineBlue, _scanBdProp.LS9935Data.FirstLineBlue);

                // Unlike its neighbours, line charge is assigned straight to Value and not through
                // SetControlValue.
                numericUpDown_LineCharge.Value = _scanBdProp.LS9935Data.LineCharge;
                SetControlValue(numericUpDownVal0, _scanBdProp.LS9935Data.ShadowZeroVal0);
                SetControlValue(numericUpDownVal1, _scanBdProp.LS9935Data.ShadowZeroVal1);
                SetControlValue(numericUpDownVal2, _scanBdProp.LS9935Data.ShadowZeroVal2);
                // The elimination-mode items are rebuilt from _eliminateModle on every call, and
                // then SelectRowSwitch picks the entry by position.
                this.comboBoxWithTooltip_EliminateModle.Items.Clear();
                for (int i = 0; i < this._eliminateModle.Length; i++)
                {
                    this.comboBoxWithTooltip_EliminateModle.Items.Add(this._eliminateModle[i]);
                }
                this.comboBoxWithTooltip_EliminateModle.SelectedIndex = _scanBdProp.LS9935Data.SelectRowSwitch;

                // Only the value 1 counts as checked here. Any other stored value, such as 2,
                // leaves the box unchecked.
                if (_scanBdProp.LS9935Data.Select32Port == 1)
                {
                    checkBox_32Port9929.Checked = true;
                }
                else
                {
                    checkBox_32Port9929.Checked = false;
                }

                hScrollBar_RGain.Value = _scanBdProp.LS9935Data.CurrentRed;
                hScrollBar_GGain.Value = _scanBdProp.LS9935Data.CurrentGreen;
                hScrollBar_BGain.Value = _scanBdProp.LS9935Data.CurrentBlue;

                // This uses the opposite rule from Select32Port: zero unchecks and any non-zero
                // value checks.
                if (_scanBdProp.LS9935Data.PassThroughMode == 0)
                {
                    checkBox_PassThrough.Checked = false;
                }
                else
                {
                    checkBox_PassThrough.Checked = true;
                }
                if (_scanBdProp.LS9935Data.RowJiangPing == 0)
                {
                    checkBox_RowJiangPing.Checked = false;
                }
                else
                {
                    checkBox_RowJiangPing.Checked = true;
                }
                if (_scanBdProp.LS9935Data.BackMode == 1)
                {
                    checkBox_backMode.Checked = true;
                }
                else
                {
                    checkBox_backMode.Checked = false;
                }

                SetControlValue(numericUpDown_FixValue, _scanBdProp.LS9935Data.FixValue);
                // The range test uses ROScale truncated to int, while the assignment keeps the
                // fractional value. Out-of-range values leave the control unchanged.
                if ((int)_scanBdProp.LS9935Data.ROScale >= 0 && (int)_scanBdProp.LS9935Data.ROScale <= numericUpDown_ROScale.Maximum)
                {
                    numericUpDown_ROScale.Value = (Decimal)_scanBdProp.LS9935Data.ROScale;
                }

                SetControlValue(numericUpDown_ColEliminateUpPointOne, _scanBdProp.LS9935Data.ColEliminateUpPointOne);
                SetControlValue(numericUpDown_ColEliminateUpPointTwo, _scanBdProp.LS9935Data.ColEliminateUpPointTwo);
                SetControlValue(numericUpDown_ColEliminateUpPointThree, _scanBdProp.LS9935Data.ColEliminateUpPointThree);
                SetControlValue(numericUpDown_ColUpVoltateOne, _scanBdProp.LS9935Data.ColUpVoltageOne);
                SetControlValue(numericUpDown_ColUpVoltateTwo, _scanBdProp.LS9935Data.ColUpVoltageTwo);
                SetControlValue(numericUpDown_ColUpVoltateThree, _scanBdProp.LS9935Data.ColUpVoltageThree);
                SetControlValue(numericUpDown_CourrentThresholdVoltageOne, _scanBdProp.LS9935Data.CurrentThresholdVoltateOne);
                SetControlValue(numericUpDown_CourrentThresholdVoltageTwo, _scanBdProp.LS9935Data.CurrentThresholdVoltateTwo);
                SetControlValue(numericUpDown_CourrentThresholdVoltageThree, _scanBdProp.LS9935Data.CurrentThresholdVoltateThree);
                SetControlValue(numericUpDown_ColUpDriveOne, _scanBdProp.LS9935Data.ColUpDriveOne);
                SetControlValue(numericUpDown_ColUpDriveTwo, _scanBdProp.LS9935Data.ColUpDriveTwo);
                SetControlValue(numericUpDown_ColUpDriveThree, _scanBdProp.LS9935Data.ColUpDriveThree);
                SetControlValue(numericUpDown_ModePinControlOne, _scanBdProp.LS9935Data.ModePinControlOne);
                SetControlValue(numericUpDown_ModePinControlTwo, _scanBdProp.LS9935Data.ModePinControlTwo);
                SetControlValue(numericUpDown_ModePinControlThree, _scanBdProp.LS9935Data.ModePinControlThree);
                SetControlValue(numericUpDown_StartColorOne, _scanBdProp.LS9935Data.StartColorOne);
                SetControlValue(numericUpDown_StartColorTwo, _scanBdProp.LS9935Data.StartColorTwo);
                SetControlValue(numericUpDown_StartColorThree, _scanBdProp.LS9935Data.StartColorThree);
                SetControlValue(numericUpDown_StartColorFour, _scanBdProp.LS9935Data.StartColorFour);
                SetControlValue(numericUpDown_StartScanOne, _scanBdProp.LS9935Data.StartScanOne);
                SetControlValue(numericUpDown_StartScanTwo, _scanBdProp.LS9935Data.StartScanTwo);
                SetControlValue(numericUpDown_StartScanThree, _scanBdProp.LS9935Data.StartScanThree);
                SetControlValue(numericUpDown_StartScanFour, _scanBdProp.LS9935Data.StartScanFour);
                SetControlValue(numericUpDown_RowMergeMode, _scanBdProp.LS9935Data.RowMergeMode);
                SetControlValue(numericUpDown_RedDataPhase, _scanBdProp.LS9935Data.RDataPhase);
                SetControlValue(numericUpDown_GreenDataPhase, _scanBdProp.LS9935Data.GDataPhase);
                SetControlValue(numericUpDown_LineClockPhase, _scanBdProp.LS9935Data.LineClockPhase);
                SetControlValue(numericUpDown_LineOutPutDalay, _scanBdProp.LS9935Data.LineOutPutDalay);
                SetControlValue(numericUpDown_TotalNumber, _scanBdProp.LS9935Data.TotalNumber);

                // Each duty-cycle value is shown with two decimals, for example 0.5 becomes
                // "0.50". The stored LineDutyCycle is an index into this list, not a value.
                this.comboBoxWithTooltip_LineDutyCycle.Items.Clear();
                foreach (double selRowSwitch in _scanBdProp.LS9935Data.LineDutyCycleList)
                {
                    this.comboBoxWithTooltip_LineDutyCycle.Items.Add(selRowSwitch.ToString("f2"));
                }
                this.comboBoxWithTooltip_LineDutyCycle.SelectedIndex = _scanBdProp.LS9935Data.LineDutyCycle;
                SetminPulseLimit(
                        _scanBdProp.LS9935Data.OEHiLevel,
                        _scanBdProp.LS9935Data.OELoLevel);
                // From this point the working object holds a copy of the bound data. Handlers edit
                // that copy, and the rest of this method reads some values, such as Value3D and
                // PreParam, from it.
                _scanBdProp.LS9935Data.CopyTo(_ls9935Secial.ls9935Data);
                // The list rebuild runs only during the Load handler. Later calls to initilize
                // from handlers keep the existing lists and selections.
                if (_isIntial)
                {
                    // The DataSource is cleared first so that assigning the new list rebinds the
                    // combo.
                    this.comboBox_LeakageTotal.DataSource = null;
                    List<ComboBoxDataSet> lstDataSourceLeakageTotal = new List<ComboBoxDataSet>();
                    if (_scanBdProp.LS9935Data.CurLeakageTotal > 0)
                    {
                        // For a total of 3, this builds the entries "Del0", "Del1" and "Del2" with
                        // data 0 to 2. A total of zero or less gives an empty list, and no
                        // selection is set.
                        for (int i = 0; i < _scanBdProp.LS9935Data.CurLeakageTotal; i++)
                        {
                            lstDataSourceLeakageTotal.Add(new ComboBoxDataSet("Del" + i, i));
                        }
                    }
                    this.comboBox_LeakageTotal.DataSource = lstDataSourceLeakageTotal;
                    this.comboBox_LeakageTotal.DisplayMember = "Name";
                    this.comboBox_LeakageTotal.ValueMember = "Data";

                    if (_scanBdProp.LS9935Data.CurLeakageTotal > 0)
                    {
                        // A stored index past the end falls back to the first entry. For example,
                        // total 3 with index 5 selects "Del0".
                        if (_scanBdProp.LS9935Data.CurLeakageIndex >= _scanBdProp.LS9935Data.CurLeakageTotal)
                        {
                            this.comboBox_LeakageTotal.SelectedIndex = 0;
                        }
                        else
                        {
                            this.comboBox_LeakageTotal.SelectedIndex = _scanBdProp.LS9935Data.CurLeakageIndex;
                        }
                    }

                    this.comboBox_GraySelect.DataSource = null;
                    List<ComboBoxDataSet> lstDataSourceGray = new List<ComboBoxDataSet>();
                    if (_scanBdProp.LS9935Data.CurGrayTotal > 0)
                    {
                        for (int i = 0; i < _scanBdProp.LS9935Data.CurGrayTotal; i++)
                        {
                            lstDataSourceGray.Add(new ComboBoxDataSet("Gray" + i, i));
                        }
                    }
                    this.comboBox_GraySelect.DataSource = lstDataSourceGray;
                    this.comboBox_GraySelect.DisplayMember = "Name";
                    this.comboBox_GraySelect.ValueMember = "Data";

                    // This uses the same fallback as the leakage list: an index at or above
                    // CurGrayTotal selects "Gray0".
                    if (_scanBdProp.LS9935Data.CurGrayTotal > 0)
                    {
                        if (_scanBdProp.LS9935Data.CurGrayIndex >= _scanBdProp.LS9935Data.CurGrayTotal)
                        {
                            this.comboBox_GraySelect.SelectedIndex = 0;
                        }
                        else
                        {
                            this.comboBox_GraySelect.SelectedIndex = _scanBdProp.LS9935Data.CurGrayIndex;
                        }
                    }
                }
                // The 3D range is 0 to Value3DMax. A stored value outside it is replaced by the
                // maximum, not clamped to the nearer bound. With a maximum of 10, both 15 and -1
                // show 10.
                numericUpDown_3DParam.Minimum = 0;
                numericUpDown_3DParam.Maximum = _ls9935Secial.ls9935Data.Value3DMax;
                if (_ls9935Secial.ls9935Data.Value3D < numericUpDown_3DParam.Minimum || _ls9935Secial.ls9935Data.Value3D > numericUpDown_3DParam.Maximum)
                {
                    numericUpDown_3DParam.Value = numericUpDown_3DParam.Maximum;
                }
                else
                {
                    numericUpDown_3DParam.Value = _ls9935Secial.ls9935Data.Value3D;
                }
                // The label repeats the range just applied, for example "0~10".
                label_3dRange.Text = "0~" + _ls9935Secial.ls9935Data.Value3DMax;

                // The open-test checkbox reflects only GreenOpenDetection. Blue open detection has
                // its own numeric control on the next line.
                checkBox_OpenTestSwitch.Checked = _scanBdProp.LS9935Data.GreenOpenDetection > 0 ? true : false;
                SetControlValue(numericUpDown_blueOpenTest, _scanBdProp.LS9935Data.BlueOpenDetection);
                SetControlValue(numericUpDown_redPersentGain, _scanBdProp.LS9935Data.RedPresentGain);
                SetControlValue(numericUpDown_greenPersentGain, _scanBdProp.LS9935Data.GreenPresentGain);
                SetControlValue(numericUpDown_bluePersentGain, _scanBdProp.LS9935Data.BluePresentGain);
                SetControlValue(numericUpDown_redFirstLineLowGray, _scanBdProp.LS9935Data.RedLowGrayFirstLine);
                SetControlValue(numericUpDown_greenFirstLineLowGray, _scanBdProp.LS9935Data.GreenLowGrayFirstLine);
                SetControlValue(numericUpDown_blueFirstLineLowGray, _scanBdProp.LS9935Data.BlueLowGrayFirstLine);
                checkBox_LowPower.Checked = _scanBdProp.LS9935Data.IsLowPower;

                // The pre-parameter values are read from the working copy that was filled by
                // CopyTo above.
                checkBox_PreSwitch.Checked = _ls9935Secial.ls9935Data.PreParamEnable;
                // As with ROScale, the range test truncates to int and skips out-of-range values.
                if ((int)_ls9935Secial.ls9935Data.PreParamValue >= 0 && (int)_ls9935Secial.ls9935Data.PreParamValue <= numericUpDown_PreParamValue.Maximum)
                {
                    numericUpDown_PreParamValue.Value = (decimal)_ls9935Secial.ls9935Data.PreParamValue;
                }

                // Counts how many list entries come before the first entry whose text equals
                // HighNumber, which gives the combo index.
                int selectHighCurrent = 0;
                this.comboBox_highNumber.Items.Clear();
                foreach (int hn in _scanBdProp.LS9935Data.HighNumberList)
                {
                    this.comboBox_highNumber.Items.Add(hn.ToString());
                }
                // Entries are compared as strings. With a list of {2, 4, 8}, a HighNumber of 4
                // stops the loop at index 1.
                foreach (int hn in _scanBdProp.LS9935Data.HighNumberList)
                {
                    if (hn.ToString() != _scanBdProp.LS9935Data.HighNumber.ToString())
                    {
                        selectHighCurrent++;
                    }
                    else
                    {
                        break;
                    }
                }
                // When nothing matched, the count equals the list length and the last entry is
                // selected. For example, HighNumber 5 with {2, 4, 8} selects index 2. An empty
                // list gives -1, which means no selection.
                if (selectHighCurrent == _scanBdProp.LS9935Data.HighNumberList.Count)
                {
                    this.comboBox_highNumber.SelectedIndex = selectHighCurrent - 1;
                }
                else
                {
                    this.comboBox_highNumber.SelectedIndex = selectHighCurrent;
                }

                this.comboBox_StartRefresh.Items.Clear();
                int selectStartRefresh = 0;
                foreach (int hn in _scanBdProp.LS9935Data.StarRefreshRateList)
                {
                    this.comboBox_StartRefresh.Items.Add(hn.ToString());
                }
                // This uses the same position search as for HighNumber, here matching
                // StarRefreshRate in StarRefreshRateList.
                foreach (int hn in _scanBdProp.LS9935Data.StarRefreshRateList)
                {
                    if (hn.ToString() != _scanBdProp.LS9935Data.StarRefreshRate.ToString())
                    {
                        selectStartRefresh++;
                    }
                    else
                    {
                        break;
                    }
                }
                // The no-match test compares against the count of the working copy's list, while
                // the items came from _scanBdProp's list.
                if (selectStartRefresh == _ls9935Secial.ls9935Data.StarRefreshRateList.Count)
                {
                    this.comboBox_StartRefresh.SelectedIndex = selectStartRefresh - 1;
                }
                else
                {
                    this.comboBox_StartRefresh.SelectedIndex = selectStartRefresh;
                }

                // 最大亮度
                numericUpDown_maxBrightValue.Value = _scanBdProp.LS9935Data.MaxBrightness;

                // Any positive status value checks the high-frequency box.
                checkBox_HighFrequence.Checked = _scanBdProp.LS9935Data.HighFrequenceStatus > 0 ? true : false;

            }


            // The flag is lowered only at the end, so user edits after this point reach the
            // handlers again.
            _isChangeValue = false;
        }

        

        /// <summary>
        /// Applies a typed compensation value. Empty text is ignored so the user can clear the box
        /// and retype.
        /// </summary>
        private void textBox_Conpensate_TextChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }

            if (this.textBox_Conpensate.Text == "")
            {
                return;
            }

            int result = 0;
            if (!int.TryParse(textBox_Conpensate.Text, out result))
            {
                // Non-integer text is replaced with 6000. Because the flag is down, that
                // assignment fires this handler again, which then parses 6000 and applies it.
                // Typing "abc" therefore ends with 6000 applied.
                textBox_Conpensate.Text = 6000.ToString();
                return;
            }

            // Once the text has parsed as an int, the double conversion cannot fail. Both the
            // stored value and the update call receive that double.
            Double val = Convert.ToDouble(textBox_Conpensate.Text);
            _ls9935Secial.ls9935Data.CompensateValue = val;
            result = _ls9935Secial.UpdateConpensate(val);

            // Only the gamma fields are refreshed. The compensation box is left alone because it
            // is the source of this change.
            UpdateGamma(_ls9935Secial.ls9935Data);

        }

        /// <summary>
        /// Writes the derived gamma and contrast values back to the controls, with the flag raised
        /// so that these writes do not trigger further updates. Afterwards the flag is always
        /// false, whatever it was before.
        /// </summary>
        private void UpdateGamma(LS9935Data lsData)
        {

            _isChangeValue = true;
            textBox_minGama.Text = lsData.GammaStartValue.ToString();
            textBox_MaxGama.Text = lsData.GammaMaxValue.ToString();
            // This uses the same range guard as in initilize: an out-of-range GammaShift leaves
            // the step control as it was.
            if (lsData.GammaShift >= textBox_GammaStep.Minimum && lsData.GammaShift <= textBox_GammaStep.Maximum)
            {
                textBox_GammaStep.Value = lsData.GammaShift;
            }
            textBox_contrast.Text = lsData.ContrastValue.ToString();
            textBox_MaxGama.Text = lsData.GammaMaxValue.ToString();
            _isChangeValue = false;
        }

        /// <summary>
        /// Does the same as UpdateGamma and also rewrites the compensation box. It is used after
        /// first-line edits, which can change the compensation value too.
        /// </summary>
        private void UpdateCompsentionAndGamma(LS9935Data lsData)
        {
            _isChangeValue = true;
            textBox_Conpensate.Text = lsData.CompensateValue.ToString();
            textBox_minGama.Text = lsData.GammaStartValue.ToString();
            textBox_MaxGama.Text = lsData.GammaMaxValue.ToString();
            if (lsData.GammaShift >= textBox_GammaStep.Minimum && lsData.GammaShift <= textBox_GammaStep.Maximum)
            {
                textBox_GammaStep.Value = lsData.GammaShift;
            }
            textBox_contrast.Text = lsData.ContrastValue.ToString();
            textBox_MaxGama.Text = lsData.GammaMaxValue.ToString();
            _isChangeValue = false;
        }


        /// <summary>
        /// Updates the line-charge hint only when SelectRowSwitch is 2. The hint shows twice the
        /// sum of val and BANKLIMIT, so val 10 gives "(&gt;=" followed by 2*(10+BANKLIMIT) and ")".
        /// In any other mode the label keeps its previous text.
        /// </summary>
        private void SetLimitUI(int val)
        {
            if (_ls9935Secial.ls9935Data.SelectRowSwitch == 2)
            {
                string str = "(>=" + (2 * (val + BANKLIMIT)).ToString() + ")";
                label_LineCharge9929.Text = str;
            }
        }



        /// <summary>
        /// A line-charge edit updates the working copy, reapplies the bank preset and default
        /// compensation, and then copies everything back to _scanBdProp and reruns initilize, so
        /// every control shows the values after these updates.
        /// </summary>
        private void numericUpDown_LineCharge_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }

            int val = (int)numericUpDown_LineCharge.Value;
            _ls9935Secial.ls9935Data.LineCharge = val;
            _ls9935Secial.UpdateLineCharge(val);
            SetBankPreset();
            GetDefaultConpensate();

            // Without this copy-back, initilize would reload the old bound values and then copy
            // them over the working copy, which would undo the edit.
            _ls9935Secial.ls9935Data.CopyTo(_scanBdProp.LS9935Data);
            this.initilize();
        }

        /// <summary>
        /// Calls UpdateBankPreset with null and 0. It shares the handler guard, so it does nothing
        /// while controls are being filled.
        /// </summary>
        private void SetBankPreset()
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            _ls9935Secial.UpdateBankPreset(null, 0);
        }

        /// <summary>
        /// Stores the error-begin value in the working copy and passes it to UpdateErrorBegin.
        /// </summary>
        private void numericUpDown_ErrorBegin_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }

            int val = (int)numericUpDown_ErrorBegin.Value;
            _ls9935Secial.ls9935Data.ErrorBegin = val;
            _ls9935Secial.UpdateErrorBegin(val);

            _ls9935Secial.UpdateErrorBegin(val);
        }

        /// <summary>
        /// Sets _isIntial so that initilize also builds the leakage and gray lists, and lowers it
        /// at the end so that later initilize calls skip that rebuild.
        /// </summary>
        private void UC_LS9935Extend_Load(object sender, EventArgs e)
        {
            _isIntial = true;
            this.UpdateLanguage();

            if (_scanBdProp != null)
            {
                // 停电续传显隐
                UpdateTotalNumberShow(_scanBdProp.StandardLedModuleProp.DecType);
            }

            this.initilize();

            if (_scanBdProp != null)
            {
                // SetminPulseLimit runs again here with the same OE levels that initilize already
                // passed.
                SetminPulseLimit(
                    _scanBdProp.LS9935Data.OEHiLevel,
                    _scanBdProp.LS9935Data.OELoLevel);
            }

            this.floatNumberTextbox_RedGain.LostFocus += new EventHandler(floatNumberTextbox_RedGain_LostFocus);
            this.floatNumberTextbox_GreenGain.LostFocus += new EventHandler(floatNumberTextbox_GreenGain_LostFocus);
            this.floatNumberTextbox_BlueGain.LostFocus += new EventHandler(floatNumberTextbox_BlueGain_LostFocus);

            // These combo handlers are attached only after initilize has bound and selected the
            // lists, so the initial selection does not run them.
            this.comboBox_LeakageTotal.SelectedIndexChanged += new EventHandler(comboBox_LeakageTotal_SelectedIndexChanged);
            comboBox_GraySelect.SelectedIndexChanged += new EventHandler(comboBox_GraySelect_SelectedIndexChanged);

            // The scroll handlers and the gamma checkbox handler are called directly with null
            // arguments, so their bodies run once against the values that initilize just loaded.
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);

            checkBox_GammaParameter_CheckedChanged(null, null);


            this._isIntial = false;
        }

        /// <summary>
        /// Reports the outcome of a send. When it is called off the UI thread, it re-invokes itself
        /// through Invoke with the same arguments and does nothing more on the calling thread.
        /// </summary>
        private void CompleteRequestDealing(Object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(handler, new object[] { sender, e });
            }
            else
            {
                string str = string.Empty;

                //获取下发结果，并做相应的弹出提示
                if (e.Request.CommResult == CommResults.OK &&
                    e.Request.AckCode == 0 &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    // Successful requests with any other tag finish silently. Only
                    // "SendScanner_PM" shows the success box.
                    if (e.Request.Tag == "SendScanner_PM")
                    {
                        //数据下发成功
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out str))
                        {
                            str = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out str))
                    {
                        str = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }

        }

        /// <summary>
        /// Changing the elimination mode updates the row switch, reapplies the bank preset and
        /// reinitialises the working object. It then copies the data back and reruns initilize so
        /// that all controls follow the new mode.
        /// </summary>
        private void comboBoxWithTooltip_label_EliminateModle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            int val = this.comboBoxWithTooltip_EliminateModle.SelectedIndex;
            _ls9935Secial.ls9935Data.SelectRowSwitch = val;
            _ls9935Secial.UpdateIsRowSwitch(val);
            SetBankPreset();
            _ls9935Secial.Initailize(true);

            _ls9935Secial.ls9935Data.CopyTo(_scanBdProp.LS9935Data);
            this.initilize();
        }

        /// <summary>
        /// Stores 1 for checked and 0 for unchecked, which matches initilize, where only 1 shows as
        /// checked.
        /// </summary>
        private void checkBox_32Port_CheckedChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            int val = 0;
            if (checkBox_32Port9929.Checked)
            {
                val = 1;
            }
            _ls9935Secial.ls9935Data.Select32Port = val;
            _ls9935Secial.Update32Port(val);
        }

        /// <summary>
        /// All three first-line handlers run the same guard and then delegate, so a change to any
        /// one colour sends all three current values.
        /// </summary>
        private void numericUpDown_FirstLineBlue_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }

            GetFirstLineData();
        }

        private void numericUpDown_FirstLineGreen_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }

            GetFirstLineData();
        }

        private void numericUpDown_FirstLineRed_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }

            GetFirstLineData();
        }

        /// <summary>
        /// Has no guard of its own and relies on its callers to check _ls9935Secial and the flag.
        /// It passes all three colour values together, then refreshes compensation and gamma,
        /// because the update can change them.
        /// </summary>
        private void GetFirstLineData()
        {
            int val_red = (int)numericUpDown_FirstLineRed.Value;
            int val_green = (int)numericUpDown_FirstLineGreen.Value;
            int val_blue = (int)numericUpDown_FirstLineBlue.Value;
            _ls9935Secial.ls9935Data.FirstLineRed = val_red;
            _ls9935Secial.ls9935Data.FirstLineGreen = val_green;
            _ls9935Secial.ls9935Data.FirstLineBlue = val_blue;
            _ls9935Secial.UpdateFirstLine(val_red, val_green, val_blue);
            UpdateCompsentionAndGamma(_ls9935Secial.ls9935Data);
        }

        /// <summary>
        /// Writes the three percentage gains straight to their controls, with no range check and
        /// without raising _isChangeValue. A null argument does nothing.
        /// </summary>
        private void UpdatePreCurrent(LS9935Data ls9935Data)
        {
            if (ls9935Data == null)
            {
                return;
            }

            numericUpDown_redPersentGain.Value = ls9935Data.RedPresentGain;
            numericUpDown_greenPersentGain.Value = ls9935Data.GreenPresentGain;
            numericUpDown_bluePersentGain.Value = ls9935Data.BluePresentGain;
        }

        /// <summary>
        /// Lets the user pick a .txt file and passes its path to LoadTestMode. Cancelling the
        /// dialog returns without a call, and the using block disposes the dialog either way.
        /// </summary>
        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }

            using (OpenFileDialog FileDialog = new OpenFileDialog())
            {
                string filter = "";
                // Set filter for file extension
                FileDialog.Filter = filter + "(*.txt)|*.txt";

                if (FileDialog.ShowDialog() != DialogResult.OK)
                    return;
                string path = FileDialog.FileName;
                _ls9935Secial.LoadTestMode(path);
            }
        }

        /// <summary>
        /// Stores the mode as 1 or 0, but passes the checked state as a bool to UpdatePassThrough.
        /// Afterwards only the maximum gamma box is refreshed.
        /// </summary>
        private void checkBox_PassThrough_CheckedChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            int val = 0;
            if (checkBox_PassThrough.Checked)
            {
                val = 1;
            }
            bool gammaIsActive = checkBox_PassThrough.Checked;
            _ls9935Secial.ls9935Data.PassThroughMode = val;
            _ls9935Secial.UpdatePassThrough(gammaIsActive);
            textBox_MaxGama.Text = _ls9935Secial.ls9935Data.GammaMaxValue.ToString();
        }

        /// <summary>
        /// Both this handler and the ROScale handler read both controls and send the pair together,
        /// so a change to either one also re-sends the other's current value.
        /// </summary>
        private void numericUpDown_FixValue_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            int val = (int)numericUpDown_FixValue.Value;
            double ratio = (double)numericUpDown_ROScale.Value;

            _ls9935Secial.ls9935Data.FixValue = val;
            _ls9935Secial.ls9935Data.ROScale = ratio;

            _ls9935Secial.UpdateFixvalueAndROScale(val, ratio);
            textBox_MaxGama.Text = _ls9935Secial.ls9935Data.GammaMaxValue.ToString();
        }

        private void numericUpDown_ROScale_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            int val = (int)numericUpDown_FixValue.Value;
            double ratio = (double)numericUpDown_ROScale.Value;

            _ls9935Secial.ls9935Data.FixValue = val;
            _ls9935Secial.ls9935Data.ROScale = ratio;

            _ls9935Secial.UpdateFixvalueAndROScale(val, ratio);
            textBox_MaxGama.Text = _ls9935Secial.ls9935Data.GammaMaxValue.ToString();
        }

        #region --- 电流阈值 ---

        /// <summary>
        /// These handlers have no guard of their own. Both callees check _isChangeValue, so nothing
        /// happens while initilize fills the controls.
        /// </summary>
        private void numericUpDown_ColEliminateUpPointOne_ValueChanged(object sender, EventArgs e)
        {
            SetColEliminateUpPoint();
            SetBankPreset();
        }

        private void numericUpDown_ColEliminateUpPointTwo_ValueChanged(object sender, EventArgs e)
        {
            SetColEliminateUpPoint();
            SetBankPreset();
        }

        private void numericUpDown_ColEliminateUpPointThree_ValueChanged(object sender, EventArgs e)
        {
            SetColEliminateUpPoint();
            SetBankPreset();
        }

        /// <summary>
        /// Sends all three column elimination points together whenever any one of them changes,
        /// then refreshes the maximum gamma, which the update can alter.
        /// </summary>
        private void SetColEliminateUpPoint()
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            int point1 = (int)numericUpDown_ColEliminateUpPointOne.Value;
            int point2 = (int)numericUpDown_ColEliminateUpPointTwo.Value;
            int point3 = (int)numericUpDown_ColEliminateUpPointThree.Value;

            _ls9935Secial.ls9935Data.ColEliminateUpPointOne = point1;
            _ls9935Secial.ls9935Data.ColEliminateUpPointTwo = point2;
            _ls9935Secial.ls9935Data.ColEliminateUpPointThree = point3;
            _ls9935Secial.UpdateColEliminateUpPoint(point1, point2, point3);
            textBox_MaxGama.Text = _ls9935Secial.ls9935Data.GammaMaxValue.ToString();
        }

        /// <summary>
        /// Uses the same pattern for the three column voltages: it stores all three in the working
        /// copy, sends them in one call, and refreshes the maximum gamma box.
        /// </summary>
        private void SetColUpVoltate()
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            int vol1 = (int)numericUpDown_ColUpVoltateOne.Value; ;
            int vol2 = (int)numericUpDown_ColUpVoltateTwo.Value;
            int vol3 = (int)numericUpDown_ColUpVoltateThree.Value;

            _ls9935Secial.ls9935Data.ColUpVoltageOne = vol1;
            _ls9935Secial.ls9935Data.ColUpVoltageTwo = vol2;
            _ls9935Secial.ls9935Data.ColUpVoltageThree = vol3;
            _ls9935Secial.UpdateColUpVoltage(vol1, vol2, vol3);
            textBox_MaxGama.Text = _ls9935Secial.ls9935Data.GammaMaxValue.ToString();
        }
        #endregion --- 电流阈值 ---
    }
}
