/*
 * Loads one scan board's LS9926 settings into this panel's controls and pushes the user's edits
 * back out. On Load, initilize fills every control from _scanBdProp.LS9926Data and copies that
 * data into the working copy _ls9926Secial.ls9926Data. Edit handlers write the working copy and
 * call the matching Update method on _ls9926Secial; the jump buttons also send its PmData through
 * SendScanner_PM. The row shadow and line charge handlers copy the working copy back into
 * _scanBdProp and rerun initilize. _isChangeValue mutes the handlers while controls are filled in
 * code, and _isIntial limits the leakage and gray list rebuild to the first load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.CloudServerManager;

namespace SyveTra.GigabitSystem.UI.ExtendCapability {
    public partial class UC_LS9926Extend : UC_ChipExtendBase {
        /// <summary>
        /// Fills the controls from _scanBdProp.LS9926Data, then copies that data into the working
        /// copy that the edit handlers change. Load calls it, and so do the row shadow and line
        /// charge handlers after they write back. The NumericUpDown, ComboBox and ScrollBar
        /// assignments that have no range guard need the stored values to lie inside each control's
        /// range; otherwise WinForms throws ArgumentOutOfRangeException.
        /// </summary>
        public void initilize() {
            // Set before any control is touched, so every ValueChanged or TextChanged handler that
            // checks _isChangeValue returns at once. Without it, filling the controls would echo
            // each stored value straight back to the device.
            _isChangeValue = true;
            // When there are no properties, no control is filled and only the flag is reset.
            if (ScanBdProp != null) {
                checkBox_IsNewPcbVersion.Visible = false;
                // The PCB version option is shown only for the LS9958 and LS9968 decode types and
                // stays hidden for every other type.
                if (_scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecLS9958 || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecLS9968) {
                    checkBox_IsNewPcbVersion.Visible = true;
                    checkBox_IsNewPcbVersion.Checked = _scanBdProp.LS9926Data.IsNewPcbVersion;
                }
                textBox_redJumpOne.Text = _scanBdProp.LS9926Data.RedJumpOne.ToString();
                textBox_redJumpTwo.Text = _scanBdProp.LS9926Data.RedJumpTwo.ToString();
                textBox_redJumpThree.Text = _scanBdProp.LS9926Data.RedJumpThree.ToString();
                textBox_redJumpFour.Text = _scanBdProp.LS9926Data.RedJumpFour.ToString();
                textBox_greenJumpOne.Text = _scanBdProp.LS9926Data.GreenJumpOne.ToString();
                textBox_greenJumpTwo.Text = _scanBdProp.LS9926Data.GreenJumpTwo.ToString();
                textBox_greenJumpThree.Text = _scanBdProp.LS9926Data.GreenJumpThree.ToString();
                textBox_greenJumpFour.Text = _scanBdProp.LS9926Data.GreenJumpFour.ToString();
                textBox_blueJumpOne.Text = _scanBdProp.LS9926Data.BlueJumpOne.ToString();
                textBox_blueJumpTwo.Text = _scanBdProp.LS9926Data.BlueJumpTwo.ToString();
                textBox_blueJumpThree.Text = _scanBdProp.LS9926Data.BlueJumpThree.ToString();
                textBox_blueJumpFour.Text = _scanBdProp.LS9926Data.BlueJumpFour.ToString();
                textBox_Conpensate.Text = _scanBdProp.LS9926Data.CompensateValue.ToString();
                textBox_minPulse.Text = _scanBdProp.LS9926Data.MinWidth.ToString();
                textBox_Frame.Text = _scanBdProp.LS9926Data.FriedFreuquance.ToString();
                textBox_minGama.Text = _scanBdProp.LS9926Data.GammaStartValue.ToString();
                textBox_MaxGama.Text = _scanBdProp.LS9926Data.GammaMaxValue.ToString();
                textBox_contrast.Text = _scanBdProp.LS9926Data.ContrastValue.ToString();
                comboBox_RGBSort.SelectedIndex = _scanBdProp.LS9926Data.RGBSQ;

                // An out-of-range GammaShift leaves the control's previous value in place.
                if (_scanBdProp.LS9926Data.GammaShift >= textBox_GammaStep.Minimum && _scanBdProp.LS9926Data.GammaShift <= textBox_GammaStep.Maximum) {
                    textBox_GammaStep.Value = _scanBdProp.LS9926Data.GammaShift;
                }

                // A RowShadow of zero or less is not applied, so the control keeps whatever value
                // it already showed.
                if (_scanBdProp.LS9926Data.RowShadow > 0) {
                    numericUpDown_LineShadow.Value = _scanBdProp.LS9926Data.RowShadow;
                }
                numericUpDown_FirstLineRed.Value = _scanBdProp.LS9926Data.FirstLineRed;
                numericUpDown_FirstLineGreen.Value = _scanBdProp.LS9926Data.FirstLineGreen;
                numericUpDown_FirstLineBlue.Value = _scanBdProp.LS9926Data.FirstLineBlue;
                numericUpDown_LineCharge.Value = _scanBdProp.LS9926Data.LineCharge;
                // The lower bound for shadow three depends on the decode type. For MBI5050 it is
                // OEHiLevel + 2; otherwise it is OEHiLevel + OELoLevel. For example, OEHiLevel 3
                // and OELoLevel 4 give a minimum of 7 and the label "( >=7)".
                if (_scanBdProp.StandardLedModuleProp.DecType == DecodeType.DecMBI5050) {
                    numericUpDown_ShadowThree.Minimum = _scanBdProp.LS9926Data.OEHiLevel + 2;
                } else {
                    numericUpDown_ShadowThree.Minimum = _scanBdProp.LS9926Data.OEHiLevel + _scanBdProp.LS9926Data.OELoLevel;
                }
                label_ShadowThreeArange.Text = "( >=" + numericUpDown_ShadowThree.Minimum.ToString() + ")";
                // A stored value outside the range is replaced by the control's minimum, so the
                // control never receives a value it would reject.
                if (_scanBdProp.LS9926Data.ShadowThree >= numericUpDown_ShadowThree.Minimum
                     && _scanBdProp.LS9926Data.ShadowThree <= numericUpDown_ShadowThree.Maximum) {
                    numericUpDown_ShadowThree.Value = _scanBdProp.LS9926Data.ShadowThree;
                } else {
                    numericUpDown_ShadowThree.Value = numericUpDown_ShadowThree.Minimum;
                }
                // Same fallback as shadow three: an out-of-range ErrorBegin shows as the control's
                // minimum.
                if (_scanBdProp.LS9926Data.ErrorBegin >= numericUpDown_ErrorBegin.Minimum
                     && _scanBdProp.LS9926Data.ErrorBegin <= numericUpDown_ErrorBegin.Maximum) {
                    numericUpDown_ErrorBegin.Value = _scanBdProp.LS9926Data.ErrorBegin;
                } else {
                    numericUpDown_ErrorBegin.Value = numericUpDown_ErrorBegin.Minimum;
                }
                // Like RowShadow, a zero or negative ShadowZone leaves the control unchanged.
                if (_scanBdProp.LS9926Data.ShadowZone > 0) {
                    numericUpDown_shadow.Value = _scanBdProp.LS9926Data.ShadowZone;
                }

                #region Shadow偏移量
                // Each of the three shadow offsets is clamped the same way, falling back to the
                // control's minimum when out of range.
                if (_scanBdProp.LS9926Data.ShadowZeroVal0 >= numericUpDownVal0.Minimum
                    && _scanBdProp.LS9926Data.ShadowZeroVal0 <= numericUpDownVal0.Maximum) {
                    numericUpDownVal0.Value = _scanBdProp.LS9926Data.ShadowZeroVal0;
                } else {
                    numericUpDownVal0.Value = numericUpDownVal0.Minimum;
                }
                if (_scanBdProp.LS9926Data.ShadowZeroVal1 >= numericUpDownVal1.Minimum
                    && _scanBdProp.LS9926Data.ShadowZeroVal1 <= numericUpDownVal1.Maximum) {
                    numericUpDownVal1.Value = _scanBdProp.LS9926Data.ShadowZeroVal1;
                } else {
                    numericUpDownVal1.Value = numericUpDownVal1.Minimum;
                }
                if (_scanBdProp.LS9926Data.ShadowZeroVal2 >= numericUpDownVal2.Minimum
                    && _scanBdProp.LS9926Data.ShadowZeroVal2 <= numericUpDownVal2.Maximum) {
                    numericUpDownVal2.Value = _scanBdProp.LS9926Data.ShadowZeroVal2;
                } else {
                    numericUpDownVal2.Value = numericUpDownVal2.Minimum;
                }

                #endregion

                // The list is cleared before it is refilled, so repeated initilize calls do not
                // pile up duplicate entries. The selection is read from
                // LS9929Data.SelectRowSwitch, not from LS9926Data.
                comboBoxWithTooltip_EliminateModle.Items.Clear();
                for (int i = 0; i < _eliminateModle.Length; i++) {
                    comboBoxWithTooltip_EliminateModle.Items.Add(_eliminateModle[i]);
                }
                comboBoxWithTooltip_EliminateModle.SelectedIndex = _scanBdProp.LS9929Data.SelectRowSwitch;

                // Only the value 1 checks the box; 0 and any other value leave it unchecked.
                if (_scanBdProp.LS9926Data.Select32Port == 1) {
                    checkBox_32Port9929.Checked = true;
                } else {
                    checkBox_32Port9929.Checked = false;
                }

                hScrollBar_RGain.Value = _scanBdProp.LS9926Data.CurrentRed;
                hScrollBar_GGain.Value = _scanBdProp.LS9926Data.CurrentGreen;
                hScrollBar_BGain.Value = _scanBdProp.LS9926Data.CurrentBlue;
                // The text boxes copy the scroll bars' values, not the raw data, so they show
                // exactly what the bars accepted.
                floatNumberTextbox_RedGain.Text = hScrollBar_RGain.Value.ToString();
                floatNumberTextbox_GreenGain.Text = hScrollBar_GGain.Value.ToString();
                floatNumberTextbox_BlueGain.Text = hScrollBar_BGain.Value.ToString();
              
                // Passes Mode9739 so the row elimination voltage limits are set before the
                // RowBankVoltage values are assigned further down.
                SetRowEliminateVoltageLimit(_scanBdProp.LS9926Data.Mode9739);

                // Zero means unchecked and any nonzero value means checked; the same rule applies
                // to RowJiangPing below.
                if (_scanBdProp.LS9926Data.PassThroughMode == 0) {
                    checkBox_PassThrough.Checked = false;
                } else {
                    checkBox_PassThrough.Checked = true;
                }

                if (_scanBdProp.LS9926Data.RowJiangPing == 0) {
                    checkBox_RowJiangPing.Checked = false;
                } else {
                    checkBox_RowJiangPing.Checked = true;
                }

                numericUpDown_FixValue.Value = _scanBdProp.LS9926Data.FixValue;
                numericUpDown_ROScale.Value = (decimal)_scanBdProp.LS9926Data.ROScale;
                numericUpDown_ColEliminateUpPointOne.Value = _scanBdProp.LS9926Data.ColEliminateUpPointOne;
                numericUpDown_ColEliminateUpPointTwo.Value = _scanBdProp.LS9926Data.ColEliminateUpPointTwo;
                numericUpDown_ColEliminateUpPointThree.Value = _scanBdProp.LS9926Data.ColEliminateUpPointThree;
                numericUpDown_ColUpVoltateOne.Value = _scanBdProp.LS9926Data.ColUpVoltageOne;
                numericUpDown_ColUpVoltateTwo.Value = _scanBdProp.LS9926Data.ColUpVoltageTwo;
                numericUpDown_ColUpVoltateThree.Value = _scanBdProp.LS9926Data.ColUpVoltageThree;
                numericUpDown_CourrentThresholdVoltageOne.Value = _scanBdProp.LS9926Data.CurrentThresholdVoltateOne;
                numericUpDown_CourrentThresholdVoltageTwo.Value = _scanBdProp.LS9926Data.CurrentThresholdVoltateTwo;
                numericUpDown_CourrentThresholdVoltageThree.Value = _scanBdProp.LS9926Data.CurrentThresholdVoltateThree;
                numericUpDown_ColUpDriveOne.Value = _scanBdProp.LS9926Data.ColUpDriveOne;
                numericUpDown_ColUpDriveTwo.Value = _scanBdProp.LS9926Data.ColUpDriveTwo;
                numericUpDown_ColUpDriveThree.Value = _scanBdProp.LS9926Data.ColUpDriveThree;
                numericUpDown_ModePinControlOne.Value = _scanBdProp.LS9926Data.ModePinControlOne;
                numericUpDown_ModePinControlTwo.Value = _scanBdProp.LS9926Data.ModePinControlTwo;
                numericUpDown_ModePinControlThree.Value = _scanBdProp.LS9926Data.ModePinControlThree;
                numericUpDown_RowEliminateModeOne.Value = _scanBdProp.LS9926Data.RowEliminateModeOne;
                numericUpDown_RowEliminateModeTwo.Value = _scanBdProp.LS9926Data.RowEliminateModeTwo;
                numericUpDown_RowEliminateModeThree.Value = _scanBdProp.LS9926Data.RowEliminateModeThree;
                numericUpDown_RowEliminateVoltageR.Value = _scanBdProp.LS9926Data.RowBankVoltageRed;
                numericUpDown_RowEliminateVoltageG.Value = _scanBdProp.LS9926Data.RowBankVoltageGreen;
                numericUpDown_RowEliminateVoltageB.Value = _scanBdProp.LS9926Data.RowBankVoltageBlue;
                numericUpDown_RowDownVoltagePointOne.Value = _scanBdProp.LS9926Data.RowDownVoltagePointOne;
                numericUpDown_RowDownVoltagePointTwo.Value = _scanBdProp.LS9926Data.RowDownVoltagePointTwo;
                numericUpDown_RowDownVoltagePointThree.Value = _scanBdProp.LS9926Data.RowDownVoltagePointThree;
                numericUpDown_RowDownClampOne.Value = _scanBdProp.LS9926Data.RowDownVoltageClampPointOne;
                numericUpDown_RowDownClampTwo.Value = _scanBdProp.LS9926Data.RowDownVoltageClampPointTwo;
                numericUpDown_RowDownClampThree.Value = _scanBdProp.LS9926Data.RowDownVoltageClampPointThree;
                numericUpDown_StartColorOne.Value = _scanBdProp.LS9926Data.StartColorOne;
                numericUpDown_StartColorTwo.Value = _scanBdProp.LS9926Data.StartColorTwo;
                numericUpDown_StartColorThree.Value = _scanBdProp.LS9926Data.StartColorThree;
                numericUpDown_StartColorFour.Value = _scanBdProp.LS9926Data.StartColorFour;
                numericUpDown_StartScanOne.Value = _scanBdProp.LS9926Data.StartScanOne;
                numericUpDown_StartScanTwo.Value = _scanBdProp.LS9926Data.StartScanTwo;
                numericUpDown_StartScanThree.Value = _scanBdProp.LS9926Data.StartScanThree;
                numericUpDown_StartScanFour.Value = _scanBdProp.LS9926Data.StartScanFour;

                // Each duty ratio is shown with two decimals, so 0.5 becomes "0.50". DutyRation is
                // an index into this list, not the ratio itself.
                comboBoxWithTooltip_DutyCycle.Items.Clear();
                foreach (var item in _scanBdProp.LS9926Data.DutyRationList) {
                    comboBoxWithTooltip_DutyCycle.Items.Add(item.ToString("f2"));
                }
                comboBoxWithTooltip_DutyCycle.SelectedIndex = _scanBdProp.LS9926Data.DutyRation;
                comboBoxWithTooltip_BankPreset.Items.Clear();

                // The same fill-and-select steps as UpdateEliminationMode.
                for (int i = 0; i < _bankPreset.Length; i++) {
                    comboBoxWithTooltip_BankPreset.Items.Add(_bankPreset[i]);
                }
                comboBoxWithTooltip_BankPreset.SelectedIndex = _scanBdProp.LS9926Data.BankPreset;
                numericUpDown_RowMergeMode.Value = _scanBdProp.LS9926Data.RowMergeMode;
                numericUpDown_RedDataPhase.Value = _scanBdProp.LS9926Data.RDataPhase;
                numericUpDown_GreenDataPhase.Value = _scanBdProp.LS9926Data.GDataPhase;
                numericUpDown_LineClockPhase.Value = _scanBdProp.LS9926Data.LineClockPhase;
                numericUpDown_LineOutPutDalay.Value = _scanBdProp.LS9926Data.LineOutPutDalay;
                numericUpDown_TotalNumber.Value = _scanBdProp.LS9926Data.TotalNumber;

                // Same pattern as the duty cycle list: items are formatted with "f2" and
                // LineDutyCycle selects by index.
                comboBoxWithTooltip_LineDutyCycle.Items.Clear();
                foreach (var item in _scanBdProp.LS9926Data.LineDutyCycleList) {
                    comboBoxWithTooltip_LineDutyCycle.Items.Add(item.ToString("f2"));
                }
                comboBoxWithTooltip_LineDutyCycle.SelectedIndex = _scanBdProp.LS9926Data.LineDutyCycle;

                // Applies the minimum pulse limits derived from the two OE levels.
                SetminPulseLimit(_scanBdProp.LS9926Data.OEHiLevel, _scanBdProp.LS9926Data.OELoLevel);
                // From here on the working copy mirrors the stored properties, and all handlers
                // edit the copy rather than _scanBdProp directly.
                _scanBdProp.LS9926Data.CopyTo(_ls9926Secial.ls9926Data);
                // The leakage and gray lists are rebuilt only while Load has _isIntial set. Later
                // calls from the row shadow and line charge handlers leave these lists and their
                // selections as they are.
                if (_isIntial) {
                    // Detaching the old source first lets the control accept the new list cleanly.
                    comboBox_LeakageTotal.DataSource = null;
                    List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();

                    // One entry per leakage set: a total of 3 gives "Del0", "Del1" and "Del2" with
                    // data values 0, 1 and 2. A total of zero leaves the list empty.
                    if(_scanBdProp.LS9926Data.CurLeakageTotal > 0) {
                        for(int i = 0; i < _scanBdProp.LS9926Data.CurLeakageTotal; i++) {
                            list.Add(new ComboBoxDataSet("Del" + i.ToString(), i));
                        }
                    }

                    comboBox_LeakageTotal.DataSource = list;
                    comboBox_LeakageTotal.DisplayMember = "Name";
                    comboBox_LeakageTotal.ValueMember = "Data";

                    // A stored index at or beyond the total falls back to the first entry. With an
                    // empty list no selection is set.
                    if (_scanBdProp.LS9926Data.CurLeakageTotal > 0) {
                        if(_scanBdProp.LS9926Data.CurLeakageIndex >= _scanBdProp.LS9926Data.CurLeakageTotal) {
                            comboBox_LeakageTotal.SelectedIndex = 0;
                        } else {
                            comboBox_LeakageTotal.SelectedIndex = _scanBdProp.LS9926Data.CurLeakageIndex;
                        }
                    }

                    comboBox_GraySelect.DataSource = null;
                    List<ComboBoxDataSet> listGray = new List<ComboBoxDataSet>();

                    // Built like the leakage list: a total of 2 yields "Gray0" and "Gray1" with
                    // data 0 and 1.
                    if(_scanBdProp.LS9926Data.CurGrayTotal > 0) {
                        for(int i = 0; i < _scanBdProp.LS9926Data.CurGrayTotal; i++) {
                            listGray.Add(new ComboBoxDataSet("Gray" + i.ToString(), i));
                        }
                    }

                    comboBox_GraySelect.DataSource = listGray;
                    comboBox_GraySelect.DisplayMember = "Name";
                    comboBox_GraySelect.ValueMember = "Data";

                    // Same guard as for leakage: an index past the end selects entry 0, and an
                    // empty list is left unselected.
                    if (_scanBdProp.LS9926Data.CurGrayTotal > 0) {
                        if (_scanBdProp.LS9926Data.CurGrayIndex >= _scanBdProp.LS9926Data.CurGrayTotal) {
                            comboBox_GraySelect.SelectedIndex = 0;
                        } else {
                            comboBox_GraySelect.SelectedIndex = _scanBdProp.LS9926Data.CurGrayIndex;
                        }
                    }
                }

                // The 3D range comes from the working copy's Value3DMax, so the bounds are set
                // before the value is assigned.
                numericUpDown_3DParam.Minimum = 0;
                numericUpDown_3DParam.Maximum = _ls9926Secial.ls9926Data.Value3DMax;

                // Unlike the other clamps, an out-of-range 3D value falls back to the maximum, not
                // the minimum. With Value3DMax 10 and Value3D 12, the control shows 10 and the
                // label reads "0~10".
                if (_ls9926Secial.ls9926Data.Value3D < numericUpDown_3DParam.Minimum || _ls9926Secial.ls9926Data.Value3D > numericUpDown_3DParam.Maximum) {
                    numericUpDown_3DParam.Value = numericUpDown_3DParam.Maximum;
                } else {
                    numericUpDown_3DParam.Value = _ls9926Secial.ls9926Data.Value3D;
                }

                label_3dRange.Text = "0~" + _ls9926Secial.ls9926Data.Value3DMax;
            }
            // Re-enables the edit handlers once every control holds its loaded value.
            _isChangeValue = false;
        }

        /// <summary>
        /// Rebuilds the bank preset list from _bankPreset and reselects the stored BankPreset
        /// index. These are the same steps initilize uses for this list.
        /// </summary>
        private void UpdateEliminationMode() {
            comboBoxWithTooltip_BankPreset.Items.Clear();

            for (int i = 0; i < _bankPreset.Length; i++) {
                comboBoxWithTooltip_BankPreset.Items.Add(_bankPreset[i]);
            }
            comboBoxWithTooltip_BankPreset.SelectedIndex = _scanBdProp.LS9926Data.BankPreset;
        }

        private void crystalButton_redJumpRight_Click(object sender, EventArgs e) {
            double data1 = Convert.ToDouble(textBox_redJumpOne.Text);
            double data2 = Convert.ToDouble(textBox_redJumpTwo.Text);
            double data3 = Convert.ToDouble(textBox_redJumpThree.Text);
            double data4 = Convert.ToDouble(textBox_redJumpFour.Text);
            data1++;           
            if(_ls9926Secial != null) {
                _ls9926Secial.ls9926Data.RedJumpOne = data1;
                _ls9926Secial.ls9926Data.RedJumpTwo = data2;
                _ls9926Secial.ls9926Data.RedJumpThree = data3;
                _ls9926Secial.ls9926Data.RedJumpFour = data4;
                _ls9926Secial.FixedJump(0, data2, data3, data4, data1);
                // Sends the PmData that FixedJump produced, tagged "SetJump".
                SendScanner_PM(_ls9926Secial.ls9926Data.PmData, "SetJump");
            }

            // The text box is updated even when there is no working object, and the default
            // compensation is then recomputed from the new jump.
            textBox_redJumpOne.Text = data1.ToString();
            GetDefaultConpensate();
        }

        /// <summary>
        /// Steps red jump one down by one. If the result drops below OELoLevel, GetErrMin stops the
        /// handler and nothing is sent or shown. For example, with OELoLevel 4 and a box showing
        /// "4", the step to 3 is rejected and the box stays "4".
        /// </summary>
        private void crystalButton_redJumpLeft_Click(object sender, EventArgs e) {
            double data1 = Convert.ToDouble(textBox_redJumpOne.Text);
            double data2 = Convert.ToDouble(textBox_redJumpTwo.Text);
            double data3 = Convert.ToDouble(textBox_redJumpThree.Text);
            double data4 = Convert.ToDouble(textBox_redJumpFour.Text);
            data1--;
            if (GetErrMin(data1)) return;
            if(_ls9926Secial != null) {
                _ls9926Secial.ls9926Data.RedJumpOne = data1;
                _ls9926Secial.ls9926Data.RedJumpTwo = data2;
                _ls9926Secial.ls9926Data.RedJumpThree = data3;
                _ls9926Secial.ls9926Data.RedJumpFour = data4;
                _ls9926Secial.FixedJump(0, data2, data3, data4, data1);
                SendScanner_PM(_ls9926Secial.ls9926Data.PmData, "SetJump");
            }

            textBox_redJumpOne.Text = data1.ToString();
            GetDefaultConpensate();
        }

        /// <summary>
        /// Green uses channel 1. Here the increased value is also checked against OELoLevel before
        /// it is applied.
        /// </summary>
        private void crystalButton_greenJumpRight_Click(object sender, EventArgs e) {
            double data1 = Convert.ToDouble(textBox_greenJumpOne.Text);
            double data2 = Convert.ToDouble(textBox_greenJumpTwo.Text);
            double data3 = Convert.ToDouble(textBox_greenJumpThree.Text);
            double data4 = Convert.ToDouble(textBox_greenJumpFour.Text);
            data1++;
            if (GetErrMin(data1)) return;
            if(_ls9926Secial != null) {
                _ls9926Secial.ls9926Data.GreenJumpOne = data1;
                _ls9926Secial.ls9926Data.GreenJumpTwo = data2;
                _ls9926Secial.ls9926Data.GreenJumpThree = data3;
                _ls9926Secial.ls9926Data.GreenJumpFour = data4;
                _ls9926Secial.FixedJump(1, data2, data3, data4, data1);
                SendScanner_PM(_ls9926Secial.ls9926Data.PmData, "SetJump");
            }

            textBox_greenJumpOne.Text = data1.ToString();
            GetDefaultConpensate();
        }

        /// <summary>
        /// Green step down: channel 1, and the same OELoLevel floor as the red step down.
        /// </summary>
        private void crystalButton_greenJumpLeft_Click(object sender, EventArgs e) {
            double data1 = Convert.ToDouble(textBox_greenJumpOne.Text);
            double data2 = Convert.ToDouble(textBox_greenJumpTwo.Text);
            double data3 = Convert.ToDouble(textBox_greenJumpThree.Text);
            double data4 = Convert.ToDouble(textBox_greenJumpFour.Text);
            data1--;
            if (GetErrMin(data1)) return;
            if(_ls9926Secial != null) {
                _ls9926Secial.ls9926Data.GreenJumpOne = data1;
                _ls9926Secial.ls9926Data.GreenJumpTwo = data2;
                _ls9926Secial.ls9926Data.GreenJumpThree = data3;
                _ls9926Secial.ls9926Data.GreenJumpFour = data4;
                _ls9926Secial.FixedJump(1, data2, data3, data4, data1);
                SendScanner_PM(_ls9926Secial.ls9926Data.PmData, "SetJump");
            }

            textBox_greenJumpOne.Text = data1.ToString();
            GetDefaultConpensate();
        }

        /// <summary>
        /// Returns true when a jump value falls below the working copy's OELoLevel. Callers treat
        /// true as "reject the step".
        /// </summary>
        private bool GetErrMin(double val) {
            if(val < _ls9926Secial.ls9926Data.OELoLevel) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Blue uses channel 2 and otherwise follows the red step up.
        /// </summary>
        private void crystalButton_blueJumpRight_Click(object sender, EventArgs e) {
            double data1 = Convert.ToDouble(textBox_blueJumpOne.Text);
            double data2 = Convert.ToDouble(textBox_blueJumpTwo.Text);
            double data3 = Convert.ToDouble(textBox_blueJumpThree.Text);
            double data4 = Convert.ToDouble(textBox_blueJumpFour.Text);
            data1++;           
            if(_ls9926Secial != null) {
                _ls9926Secial.ls9926Data.BlueJumpOne = data1;
                _ls9926Secial.ls9926Data.BlueJumpTwo = data2;
                _ls9926Secial.ls9926Data.BlueJumpThree = data3;
                _ls9926Secial.ls9926Data.BlueJumpFour = data4;
                _ls9926Secial.FixedJump(2, data2, data3, data4, data1);
                SendScanner_PM(_ls9926Secial.ls9926Data.PmData, "SetJump");
            }

            textBox_blueJumpOne.Text = data1.ToString();
            GetDefaultConpensate();
        }

        /// <summary>
        /// Blue step down: channel 2, and the same OELoLevel floor as the other step-down handlers.
        /// </summary>
        private void crystalButton_blueJumpLeft_Click(object sender, EventArgs e) {
            double data1 = Convert.ToDouble(textBox_blueJumpOne.Text);
            double data2 = Convert.ToDouble(textBox_blueJumpTwo.Text);
            double data3 = Convert.ToDouble(textBox_blueJumpThree.Text);
            double data4 = Convert.ToDouble(textBox_blueJumpFour.Text);
            data1--;
            if (GetErrMin(data1)) return;
            if(_ls9926Secial != null) {
                _ls9926Secial.ls9926Data.BlueJumpOne = data1;
                _ls9926Secial.ls9926Data.BlueJumpTwo = data2;
                _ls9926Secial.ls9926Data.BlueJumpThree = data3;
                _ls9926Secial.ls9926Data.BlueJumpFour = data4;
                _ls9926Secial.FixedJump(2, data2, data3, data4, data1);
                SendScanner_PM(_ls9926Secial.ls9926Data.PmData, "SetJump");
            }

            textBox_blueJumpOne.Text = data1.ToString();
            GetDefaultConpensate();
        }

        /// <summary>
        /// Ignored while controls are being filled or when there is no working object. An empty box
        /// is also ignored, so the user can clear it while typing.
        /// </summary>
        private void textBox_Conpensate_TextChanged(object sender, EventArgs e) {
            if (_ls9926Secial == null || _isChangeValue) return;
            if (textBox_Conpensate.Text == "") {
                return;
            }

            int val = 0;
            // Only whole numbers are accepted. Other text is replaced by "6000", and that change
            // fires this handler again, which stores and applies 6000.
            if (!int.TryParse(textBox_Conpensate.Text, out val)) {
                textBox_Conpensate.Text = "6000";
                return;
            }

            // The text has already parsed as an int, so this conversion cannot fail. The value is
            // stored in the working copy first, then passed to UpdateConpensate.
            double data = Convert.ToDouble(textBox_Conpensate.Text);
            _ls9926Secial.ls9926Data.CompensateValue = data;
            int retVal = _ls9926Secial.UpdateConpensate(data);
        }

        /// <summary>
        /// Follows the compensation handler's pattern, but non-integer text resets to "5", which
        /// re-enters the handler with 5.
        /// </summary>
        private void textBox_minPulse_TextChanged(object sender, EventArgs e) {
            if (_ls9926Secial == null || _isChangeValue) return;
            if (textBox_minPulse.Text == "") {
                return;
            }

            int val = 0;
            if (!int.TryParse(textBox_minPulse.Text, out val)) {
                textBox_minPulse.Text = "5";
                return;
            }

            int data = Convert.ToInt32(textBox_minPulse.Text);
            // Widths below OELoLevel are silently not applied, and the box keeps the rejected
            // text. With OELoLevel 6, typing 5 changes nothing.
            if(data >= _ls9926Secial.ls9926Data.OELoLevel) {
                _ls9926Secial.ls9926Data.MinWidth = data;
                _ls9926Secial.UpdateMinPlus(data);
            }
        }

        /// <summary>
        /// Applies the new row shadow, recomputes the bank preset and default compensation, then
        /// writes the working copy back into _scanBdProp. Rerunning initilize refreshes every
        /// dependent control, such as the shadow three minimum. Its _isChangeValue guard stops that
        /// refresh from retriggering this handler.
        /// </summary>
        private void numericUpDown_LineShadow_ValueChanged(object sender, EventArgs e) {
            if (_ls9926Secial == null || _isChangeValue) return;
            int val = (int)numericUpDown_LineShadow.Value;
            _ls9926Secial.ls9926Data.RowShadow = val;
            _ls9926Secial.UpdateRowShadow(val);
            SetBankPreset();
            GetDefaultConpensate();

            _ls9926Secial.ls9926Data.CopyTo(_scanBdProp.LS9926Data);
            initilize();
        }

        /// <summary>
        /// Same sequence as the row shadow handler: update, recompute, write back, refresh all
        /// controls.
        /// </summary>
        private void numericUpDown_LineCharge_ValueChanged(object sender, EventArgs e) {
            if (_ls9926Secial == null || _isChangeValue) return;
            int val = (int)numericUpDown_LineCharge.Value;
            _ls9926Secial.ls9926Data.LineCharge = val;
            _ls9926Secial.UpdateLineCharge(val);
            SetBankPreset();
            GetDefaultConpensate();

            _ls9926Secial.ls9926Data.CopyTo(_scanBdProp.LS9926Data);
            initilize();
        }

        /// <summary>
        /// Only updates the working copy, the device and the bank preset. Nothing is written back
        /// to _scanBdProp and the form is not refreshed.
        /// </summary>
        private void numericUpDown_ShadowThree_ValueChanged(object sender, EventArgs e) {
            if (_ls9926Secial == null || _isChangeValue) return;
            int val = (int)numericUpDown_ShadowThree.Value;
            _ls9926Secial.ls9926Data.ShadowThree = val;
            _ls9926Secial.UpdateShadowThree(val);
            SetBankPreset();
        }

        /// <summary>
        /// After the device update, the compensation and 3D values are recomputed from the working
        /// copy.
        /// </summary>
        private void numericUpDown_ErrorBegin_ValueChanged(object sender, EventArgs e) {
            if (_ls9926Secial == null || _isChangeValue) return;
            int val = (int)numericUpDown_ErrorBegin.Value;
            _ls9926Secial.ls9926Data.ErrorBegin = val;
            _ls9926Secial.UpdateErrorBegin(val);
            _ls9926Secial.UpdateErrorBegin(val);
            UpdateCompsentionAnd3D(_ls9926Secial.ls9926Data);
        }

        /// <summary>
        /// _isIntial stays true through the initilize call, so the leakage and gray lists are built
        /// exactly during this load.
        /// </summary>
        private void UC_LS9926Extend_Load(object sender, EventArgs e) {
            _isIntial = true;
            Translate();

            // The voltage point range and total number display depend on the decode type. They are
            // set before initilize so the stored values are assigned against the right ranges.
            if (_scanBdProp != null) {
                SetRowDownVoltagePointOneRange(_scanBdProp.StandardLedModuleProp.DecType);
                UpdateTotalNumberShow(_scanBdProp.StandardLedModuleProp.DecType);
            }
            initilize();
            // The pulse limits are applied again after initilize has filled and copied the data.
            if (_scanBdProp != null) {
                SetminPulseLimit(_scanBdProp.LS9926Data.OEHiLevel, _scanBdProp.LS9926Data.OELoLevel);
            }
            UpdateLanguage();

            // The handlers are attached only after initilize. This way, setting DataSource and
            // SelectedIndex during loading cannot fire the leakage or gray selection handlers.
            floatNumberTextbox_RedGain.LostFocus += floatNumberTextbox_RedGain_LostFocus;
            floatNumberTextbox_GreenGain.LostFocus += floatNumberTextbox_GreenGain_LostFocus;
            floatNumberTextbox_BlueGain.LostFocus += floatNumberTextbox_BlueGain_LostFocus;
            comboBox_LeakageTotal.SelectedIndexChanged += comboBox_LeakageTotal_SelectedIndexChanged;
            comboBox_GraySelect.SelectedIndexChanged += comboBox_GraySelect_SelectedIndexChanged;
            // Cleared so that later initilize calls skip rebuilding the leakage and gray lists.
            _isIntial = false;
        }
    }
}
