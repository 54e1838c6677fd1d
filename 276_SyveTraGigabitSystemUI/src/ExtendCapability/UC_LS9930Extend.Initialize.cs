/*
 * Loads a scan board's stored LS9930 settings into the panel's text boxes, spin boxes, combo
 * boxes, check boxes and scroll bars, and sends user edits on to a working copy held by
 * _ls9930Secial. initilize fills the controls from _scanBdProp.LS9930Data and then copies that
 * data into _ls9930Secial.ls9930Data. The click and change handlers edit that working copy and
 * pass the new values to its Update and FixedJump calls. The _isChangeValue flag is raised around
 * each programmatic refill so the change handlers ignore the events the refill raises. Some
 * handlers copy the working data back and call initilize to redraw the whole panel, while others
 * refresh only the compensation and 3D controls. The Load handler sets _isIntial so the leakage
 * and gray lists get built, and it attaches the remaining event handlers only after the first
 * fill.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;

#endregion

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    ///     进行LS9930特殊参数设置
    /// </summary>
    public partial class UC_LS9930Extend : UC_ChipExtendBase
    {
        /// <summary>
        ///     初始化
        /// </summary>
        public void initilize()
        {
            // Raised for the whole refill and lowered at the end, so the ValueChanged and
            // TextChanged handlers in this class return early instead of treating these
            // assignments as user edits.
            this._isChangeValue = true;
            // The whole board-property fill is skipped when ScanBdProp is null; the 3D block after
            // it still runs against whatever the working copy already holds.
            if (this.ScanBdProp != null)
            {
                this.textBox_redJumpOne.Text = this._scanBdProp.LS9930Data.RedJumpOne.ToString();
                this.textBox_redJumpTwo.Text = this._scanBdProp.LS9930Data.RedJumpTwo.ToString();
                this.textBox_redJumpThree.Text = this._scanBdProp.LS9930Data.RedJumpThree.ToString();
                this.textBox_redJumpFour.Text = this._scanBdProp.LS9930Data.RedJumpFour.ToString();

                this.textBox_greenJumpOne.Text = this._scanBdProp.LS9930Data.GreenJumpOne.ToString();
                this.textBox_greenJumpTwo.Text = this._scanBdProp.LS9930Data.GreenJumpTwo.ToString();
                this.textBox_greenJumpThree.Text = this._scanBdProp.LS9930Data.GreenJumpThree.ToString();
                this.textBox_greenJumpFour.Text = this._scanBdProp.LS9930Data.GreenJumpFour.ToString();

                this.textBox_blueJumpOne.Text = this._scanBdProp.LS9930Data.BlueJumpOne.ToString();
                this.textBox_blueJumpTwo.Text = this._scanBdProp.LS9930Data.BlueJumpTwo.ToString();
                this.textBox_blueJumpThree.Text = this._scanBdProp.LS9930Data.BlueJumpThree.ToString();
                this.textBox_blueJumpFour.Text = this._scanBdProp.LS9930Data.BlueJumpFour.ToString();

                this.textBox_Conpensate.Text = this._scanBdProp.LS9930Data.CompensateValue.ToString();
                this.textBox_minPulse.Text = this._scanBdProp.LS9930Data.MinWidth.ToString();
                this.SetMinErrorBegin();
                this.textBox_Frame.Text = this._scanBdProp.LS9930Data.FriedFreuquance.ToString();
                this.textBox_minGama.Text = this._scanBdProp.LS9930Data.GammaStartValue.ToString();
                this.textBox_MaxGama.Text = this._scanBdProp.LS9930Data.GammaMaxValue.ToString();
                this.textBox_contrast.Text = this._scanBdProp.LS9930Data.ContrastValue.ToString();
                // The gamma step is assigned only when the stored value fits the control's range;
                // otherwise the control keeps the value it already shows rather than being
                // clamped.
                if (this._scanBdProp.LS9930Data.GammaShift >= (double)this.textBox_GammaStep.Minimum
                    && this._scanBdProp.LS9930Data.GammaShift <= (double)this.textBox_GammaStep.Maximum)
                {
                    this.textBox_GammaStep.Value = _scanBdProp.LS9930Data.GammaShift;
                }

                // A stored RowShadow of zero or less leaves the line-shadow spin box at whatever
                // value it currently holds.
                if (this._scanBdProp.LS9930Data.RowShadow > 0)
                {
                    this.numericUpDown_LineShadow.Value = this._scanBdProp.LS9930Data.RowShadow;
                }

                // These direct assignments to NumericUpDown.Value expect the stored data to lie
                // inside each control's Minimum and Maximum, since WinForms throws
                // ArgumentOutOfRangeException for a value outside them.
                this.numericUpDown_FirstLineRed.Value = this._scanBdProp.LS9930Data.FirstLineRed;
                this.numericUpDown_FirstLineGreen.Value = this._scanBdProp.LS9930Data.FirstLineGreen;
                this.numericUpDown_FirstLineBlue.Value = this._scanBdProp.LS9930Data.FirstLineBlue;

                this.numericUpDown_LineCharge.Value = this._scanBdProp.LS9930Data.LineCharge;
                // The lower bound for ShadowThree depends on the decode type: with OEHiLevel 10
                // and OELoLevel 4 it is 12 under LS9811 and 14 under any other type.
                if (this._scanBdProp.StandardLedModuleProp.DecType == Common.DecodeType.LS9811)
                {
                    this.numericUpDown_ShadowThree.Minimum = this._scanBdProp.LS9930Data.OEHiLevel + 2;
                }
                else
                {
                    this.numericUpDown_ShadowThree.Minimum = this._scanBdProp.LS9930Data.OEHiLevel
                                                             + this._scanBdProp.LS9930Data.OELoLevel;
                }

                // The label echoes the bound that was just set, so with the numbers above it reads
                // "( >=14)".
                this.label_ShadowThreeArange.Text = "( >=" + numericUpDown_ShadowThree.Minimum + ")";
                // An out-of-range stored ShadowThree falls back to the new minimum instead of
                // throwing; the shadow zone and the three shadow-zero values below use the same
                // pattern.
                if (this._scanBdProp.LS9930Data.ShadowThree >= (double)this.numericUpDown_ShadowThree.Minimum
                    && this._scanBdProp.LS9930Data.ShadowThree <= (double)this.numericUpDown_ShadowThree.Maximum)
                {
                    this.numericUpDown_ShadowThree.Value = _scanBdProp.LS9930Data.ShadowThree;
                }
                else
                {
                    this.numericUpDown_ShadowThree.Value = this.numericUpDown_ShadowThree.Minimum;
                }

                if (this._scanBdProp.LS9930Data.ShadowZone >= (double)this.numericUpDown_shadow.Minimum
                    && this._scanBdProp.LS9930Data.ShadowZone <= (double)this.numericUpDown_shadow.Maximum)
                {
                    this.numericUpDown_shadow.Value = _scanBdProp.LS9930Data.ShadowZone;
                }
                else
                {
                    this.numericUpDown_shadow.Value = this.numericUpDown_shadow.Minimum;
                }

                if (this._scanBdProp.LS9930Data.ShadowZeroVal0 >= (double)this.numericUpDownVal0.Minimum
                    && this._scanBdProp.LS9930Data.ShadowZeroVal0 <= (double)this.numericUpDownVal0.Maximum)
                {
                    this.numericUpDownVal0.Value = _scanBdProp.LS9930Data.ShadowZeroVal0;
                }
                else
                {
                    this.numericUpDownVal0.Value = this.numericUpDownVal0.Minimum;
                }

                if (this._scanBdProp.LS9930Data.ShadowZeroVal1 >= (double)this.numericUpDownVal1.Minimum
                    && this._scanBdProp.LS9930Data.ShadowZeroVal1 <= (double)this.numericUpDownVal1.Maximum)
                {
                    this.numericUpDownVal1.Value = _scanBdProp.LS9930Data.ShadowZeroVal1;
                }
                else
                {
                    this.numericUpDownVal1.Value = this.numericUpDownVal1.Minimum;
                }

                if (this._scanBdProp.LS9930Data.ShadowZeroVal2 >= (double)this.numericUpDownVal2.Minimum
                    && this._scanBdProp.LS9930Data.ShadowZeroVal2 <= (double)this.numericUpDownVal2.Maximum)
                {
                    this.numericUpDownVal2.Value = _scanBdProp.LS9930Data.ShadowZeroVal2;
                }
                else
                {
                    this.numericUpDownVal2.Value = this.numericUpDownVal2.Minimum;
                }

                // The list is cleared before it is refilled because initilize runs again after
                // several edits, and the items would otherwise be appended a second time.
                this.comboBoxWithTooltip_EliminateModle.Items.Clear();
                for (int i = 0; i < this._eliminateModle.Length; i++)
                {
                    this.comboBoxWithTooltip_EliminateModle.Items.Add(this._eliminateModle[i]);
                }

                // SelectRowSwitch is used directly as a position in the _eliminateModle items just
                // added, so it must be smaller than that array's length.
                this.comboBoxWithTooltip_EliminateModle.SelectedIndex = this._scanBdProp.LS9930Data.SelectRowSwitch;

                // Only the value 1 checks the box; 0 or any other value leaves it unchecked.
                if (this._scanBdProp.LS9930Data.Select32Port == 1)
                {
                    this.checkBox_32Port9929.Checked = true;
                }
                else
                {
                    this.checkBox_32Port9929.Checked = false;
                }

                // The scroll bars are set first and the text boxes then copy from the bars, so
                // each text shows the value the bar actually holds.
                this.hScrollBar_RGain.Value = this._scanBdProp.LS9930Data.CurrentRed;
                this.hScrollBar_GGain.Value = this._scanBdProp.LS9930Data.CurrentGreen;
                this.hScrollBar_BGain.Value = this._scanBdProp.LS9930Data.CurrentBlue;

                this.floatNumberTextbox_RedGain.Text = this.hScrollBar_RGain.Value.ToString();
                this.floatNumberTextbox_GreenGain.Text = this.hScrollBar_GGain.Value.ToString();
                this.floatNumberTextbox_BlueGain.Text = this.hScrollBar_BGain.Value.ToString();
                // Called before the row-eliminate voltages are assigned further down, so any
                // limits it applies for Mode9739 are already in place when those values are set.
                this.SetRowEliminateVoltageLimit(this._scanBdProp.LS9930Data.Mode9739);
                // Unlike the 32-port and back-mode boxes, pass-through and RowJiangPing treat any
                // non-zero value as checked, not only 1.
                if (this._scanBdProp.LS9930Data.PassThroughMode == 0)
                {
                    this.checkBox_PassThrough.Checked = false;
                }
                else
                {
                    this.checkBox_PassThrough.Checked = true;
                }

                if (this._scanBdProp.LS9930Data.RowJiangPing == 0)
                {
                    this.checkBox_RowJiangPing.Checked = false;
                }
                else
                {
                    this.checkBox_RowJiangPing.Checked = true;
                }
                this.checkBox_LowPower.Checked = this._scanBdProp.LS9930Data.IsLowPower;
                // Back mode, like the 32-port box, is checked only for the exact value 1.
                if (this._scanBdProp.LS9930Data.BackMode == 1)
                {
                    this.checkBox_backMode.Checked = true;
                }
                else
                {
                    this.checkBox_backMode.Checked = false;
                }

                this.numericUpDown_FixValue.Value = this._scanBdProp.LS9930Data.FixValue;
                // ROScale is cast to decimal because NumericUpDown.Value takes a decimal.
                this.numericUpDown_ROScale.Value = (decimal)this._scanBdProp.LS9930Data.ROScale;
                this.numericUpDown_ColEliminateUpPointOne.Value = this._scanBdProp.LS9930Data.ColEliminateUpPointOne;
                this.numericUpDown_ColEliminateUpPointTwo.Value = this._scanBdProp.LS9930Data.ColEliminateUpPointTwo;
                this.numericUpDown_ColEliminateUpPointThree.Value = this._scanBdProp.LS9930Data.ColEliminateUpPointThree;
                this.numericUpDown_ColUpVoltateOne.Value = this._scanBdProp.LS9930Data.ColUpVoltageOne;
                this.numericUpDown_ColUpVoltateTwo.Value = this._scanBdProp.LS9930Data.ColUpVoltageTwo;
                this.numericUpDown_ColUpVoltateThree.Value = this._scanBdProp.LS9930Data.ColUpVoltageThree;
                this.numericUpDown_CourrentThresholdVoltageOne.Value =
                    this._scanBdProp.LS9930Data.CurrentThresholdVoltateOne;
                this.numericUpDown_CourrentThresholdVoltageTwo.Value =
                    this._scanBdProp.LS9930Data.CurrentThresholdVoltateTwo;
                this.numericUpDown_CourrentThresholdVoltageThree.Value =
                    this._scanBdProp.LS9930Data.CurrentThresholdVoltateThree;
                this.numericUpDown_ColUpDriveOne.Value = this._scanBdProp.LS9930Data.ColUpDriveOne;
                this.numericUpDown_ColUpDriveTwo.Value = this._scanBdProp.LS9930Data.ColUpDriveTwo;
                this.numericUpDown_ColUpDriveThree.Value = this._scanBdProp.LS9930Data.ColUpDriveThree;
                this.numericUpDown_ModePinControlOne.Value = this._scanBdProp.LS9930Data.ModePinControlOne;
                this.numericUpDown_ModePinControlTwo.Value = this._scanBdProp.LS9930Data.ModePinControlTwo;
                this.numericUpDown_ModePinControlThree.Value = this._scanBdProp.LS9930Data.ModePinControlThree;
                this.numericUpDown_RowEliminateModeOne.Value = this._scanBdProp.LS9930Data.RowEliminateModeOne;
                this.numericUpDown_RowEliminateModeTwo.Value = this._scanBdProp.LS9930Data.RowEliminateModeTwo;
                this.numericUpDown_RowEliminateModeThree.Value = this._scanBdProp.LS9930Data.RowEliminateModeThree;
                this.numericUpDown_RowEliminateVoltageR.Value = this._scanBdProp.LS9930Data.RowBankVoltageRed;
                this.numericUpDown_RowEliminateVoltageG.Value = this._scanBdProp.LS9930Data.RowBankVoltageGreen;
                this.numericUpDown_RowEliminateVoltageB.Value = this._scanBdProp.LS9930Data.RowBankVoltageBlue;
                this.numericUpDown_RowDownVoltagePointOne.Value =
                    this._scanBdProp.LS9930Data.RowDownVoltagePointOne;
                this.numericUpDown_RowDownVoltagePointTwo.Value =
                    this._scanBdProp.LS9930Data.RowDownVoltagePointTwo;
                this.numericUpDown_RowDownVoltagePointThree.Value =
                    this._scanBdProp.LS9930Data.RowDownVoltagePointThree;
                this.numericUpDown_RowDownClampOne.Value = this._scanBdProp.LS9930Data.RowDownVoltageClampPointOne;
                this.numericUpDown_RowDownClampTwo.Value = this._scanBdProp.LS9930Data.RowDownVoltageClampPointTwo;
                this.numericUpDown_RowDownClampThree.Value = this._scanBdProp.LS9930Data.RowDownVoltageClampPointThree;
                this.numericUpDown_StartColorOne.Value = this._scanBdProp.LS9930Data.StartColorOne;
                this.numericUpDown_StartColorTwo.Value = this._scanBdProp.LS9930Data.StartColorTwo;
                this.numericUpDown_StartColorThree.Value = this._scanBdProp.LS9930Data.StartColorThree;
                this.numericUpDown_StartColorFour.Value = this._scanBdProp.LS9930Data.StartColorFour;
                this.numericUpDown_StartScanOne.Value = this._scanBdProp.LS9930Data.StartScanOne;
                this.numericUpDown_StartScanTwo.Value = this._scanBdProp.LS9930Data.StartScanTwo;
                this.numericUpDown_StartScanThree.Value = this._scanBdProp.LS9930Data.StartScanThree;
                this.numericUpDown_StartScanFour.Value = this._scanBdProp.LS9930Data.StartScanFour;

                // Each duty ratio is shown with two decimals, so 0.5 appears as "0.50"; DutyRation
                // is then used as a position in this list, not as a ratio.
                this.comboBoxWithTooltip_DutyCycle.Items.Clear();
                foreach (double item in this._scanBdProp.LS9930Data.DutyRationList)
                {
                    this.comboBoxWithTooltip_DutyCycle.Items.Add(item.ToString("f2"));
                }
                this.comboBoxWithTooltip_DutyCycle.SelectedIndex = this._scanBdProp.LS9930Data.DutyRation;

                // Preset names come from _bankPreset, and BankPreset selects one by its position
                // in that array.
                this.comboBoxWithTooltip_BankPreset.Items.Clear();
                for (int i = 0; i < this._bankPreset.Length; i++)
                {
                    this.comboBoxWithTooltip_BankPreset.Items.Add(this._bankPreset[i]);
                }
                this.comboBoxWithTooltip_BankPreset.SelectedIndex = this._scanBdProp.LS9930Data.BankPreset;
                this.numericUpDown_RowMergeMode.Value = this._scanBdProp.LS9930Data.RowMergeMode;
                this.numericUpDown_RedDataPhase.Value = this._scanBdProp.LS9930Data.RDataPhase;
                this.numericUpDown_GreenDataPhase.Value = this._scanBdProp.LS9930Data.GDataPhase;
                this.numericUpDown_LineClockPhase.Value = this._scanBdProp.LS9930Data.LineClockPhase;
                this.numericUpDown_LineOutPutDalay.Value = this._scanBdProp.LS9930Data.LineOutPutDalay;
                this.numericUpDown_TotalNumber.Value = this._scanBdProp.LS9930Data.TotalNumber;

                // The line duty cycles follow the same two-decimal format and the same
                // position-based selection as the duty-cycle list.
                this.comboBoxWithTooltip_LineDutyCycle.Items.Clear();
                foreach (double item in this._scanBdProp.LS9930Data.LineDutyCycleList)
                {
                    this.comboBoxWithTooltip_LineDutyCycle.Items.Add(item.ToString("f2"));
                }
                this.comboBoxWithTooltip_LineDutyCycle.SelectedIndex = this._scanBdProp.LS9930Data.LineDutyCycle;

                // Pulse limits are set from both OE levels; the edit handlers below separately use
                // OELoLevel as the floor for jump and minimum-pulse values.
                this.SetminPulseLimit(
                    this._scanBdProp.LS9930Data.OEHiLevel,
                    this._scanBdProp.LS9930Data.OELoLevel);

                // The board data is copied into the working copy only after all controls are
                // filled, and all handlers read and write that copy. Handlers that redraw the
                // panel copy it back to _scanBdProp first, so this line does not overwrite their
                // edit with stale values.
                this._scanBdProp.LS9930Data.CopyTo(this._ls9930Secial.ls9930Data);

                // 填充LS9930漏电灰度点消除
                if (this._isIntial)
                {
                    // _isIntial is set only while the Load handler runs, so these lists are built
                    // at load and are not rebuilt when handlers call initilize again. The data
                    // source is cleared first so that the new list can be bound.
                    this.comboBox_LeakageTotal.DataSource = null;
                    List<ComboBoxDataSet> leaList = new List<ComboBoxDataSet>();
                    // A total of zero or less leaves the list empty; a total of 3 gives the items
                    // Del0, Del1 and Del2, whose Data values are 0, 1 and 2.
                    if (this._scanBdProp.LS9930Data.CurLeakageTotal > 0)
                    {
                        for (int i = 0; i < this._scanBdProp.LS9930Data.CurLeakageTotal; i++)
                        {
                            leaList.Add(new ComboBoxDataSet("Del" + i, i));
                        }
                    }

                    this.comboBox_LeakageTotal.DataSource = leaList;
                    this.comboBox_LeakageTotal.DisplayMember = "Name";
                    this.comboBox_LeakageTotal.ValueMember = "Data";
                    if (this._scanBdProp.LS9930Data.CurLeakageTotal > 0)
                    {
                        // A stored index outside the list, such as index 5 with a total of 3,
                        // selects the first entry instead.
                        if (this._scanBdProp.LS9930Data.CurLeakageIndex >= this._scanBdProp.LS9930Data.CurLeakageTotal)
                        {
                            this.comboBox_LeakageTotal.SelectedIndex = 0;
                        }
                        else
                        {
                            this.comboBox_LeakageTotal.SelectedIndex = this._scanBdProp.LS9930Data.CurLeakageIndex;
                        }
                    }
                    // 填充LS9930 Gray Check
                    this.comboBox_GraySelect.DataSource = null;
                    List<ComboBoxDataSet> grayList = new List<ComboBoxDataSet>();
                    // The gray list is built the same way, so a total of 2 gives Gray0 and Gray1,
                    // and an out-of-range CurGrayIndex falls back to the first entry.
                    if (this._scanBdProp.LS9930Data.CurGrayTotal > 0)
                    {
                        for (int i = 0; i < this._scanBdProp.LS9930Data.CurGrayTotal; i++)
                        {
                            grayList.Add(new ComboBoxDataSet("Gray" + i, i));
                        }
                    }

                    this.comboBox_GraySelect.DataSource = grayList;
                    this.comboBox_GraySelect.DisplayMember = "Name";
                    this.comboBox_GraySelect.ValueMember = "Data";
                    if (this._scanBdProp.LS9930Data.CurGrayTotal > 0)
                    {
                        if (this._scanBdProp.LS9930Data.CurGrayIndex >= this._scanBdProp.LS9930Data.CurGrayTotal)
                        {
                            this.comboBox_GraySelect.SelectedIndex = 0;
                        }
                        else
                        {
                            this.comboBox_GraySelect.SelectedIndex = this._scanBdProp.LS9930Data.CurGrayIndex;
                        }
                    }
                }
            }

            // 3D
            this.numericUpDown_3DParam.Minimum = 0;
            // The 3D range is always 0 to the working copy's Value3DMax, and it is applied even
            // when ScanBdProp was null.
            this.numericUpDown_3DParam.Maximum = this._ls9930Secial.ls9930Data.Value3DMax;
            // Any out-of-range value, including a negative one, is replaced by the maximum and not
            // the minimum; with Value3DMax 10 and Value3D 15 the control shows 10.
            if (this._ls9930Secial.ls9930Data.Value3D < this.numericUpDown_3DParam.Minimum
                || this._ls9930Secial.ls9930Data.Value3D > this.numericUpDown_3DParam.Maximum)
            {
                this.numericUpDown_3DParam.Value = this.numericUpDown_3DParam.Maximum;
            }
            else
            {
                this.numericUpDown_3DParam.Value = this._ls9930Secial.ls9930Data.Value3D;
            }

            this.label_3dRange.Text = "0~" + this._ls9930Secial.ls9930Data.Value3DMax;

            this._isChangeValue = false;
        }

        /// <summary>
        /// Raises red jump one by 1 with no lower-bound check, writes all four red jump boxes into
        /// the working copy, and calls FixedJump with channel 0, passing the first jump value as
        /// the last argument.
        /// </summary>
        private void crystalButton_redJumpRight_Click(object sender, EventArgs e)
        {
            double redJumpOne = Convert.ToDouble(this.textBox_redJumpOne.Text);
            double redJumpTwo = Convert.ToDouble(this.textBox_redJumpTwo.Text);
            double redJumpThree = Convert.ToDouble(this.textBox_redJumpThree.Text);
            double redJumpFour = Convert.ToDouble(this.textBox_redJumpFour.Text);
            redJumpOne = redJumpOne + 1;
            if (this._ls9930Secial != null)
            {
                this._ls9930Secial.ls9930Data.RedJumpOne = redJumpOne;
                this._ls9930Secial.ls9930Data.RedJumpTwo = redJumpTwo;
                this._ls9930Secial.ls9930Data.RedJumpThree = redJumpThree;
                this._ls9930Secial.ls9930Data.RedJumpFour = redJumpFour;
                this._ls9930Secial.FixedJump(0, redJumpTwo, redJumpThree, redJumpFour, redJumpOne);
            }
            // The box is updated even when _ls9930Secial is null, so the shown value can then move
            // ahead of the working copy.
            this.textBox_redJumpOne.Text = redJumpOne.ToString();
        }

        /// <summary>
        /// Lowers red jump one by 1 and refuses the step through GetErrMin. With OELoLevel 4 and a
        /// shown value of 4, the new value 3 is refused and nothing changes.
        /// </summary>
        private void crystalButton_redJumpLeft_Click(object sender, EventArgs e)
        {
            double redJumpOne = Convert.ToDouble(this.textBox_redJumpOne.Text);
            double redJumpTwo = Convert.ToDouble(this.textBox_redJumpTwo.Text);
            double redJumpThree = Convert.ToDouble(this.textBox_redJumpThree.Text);
            double redJumpFour = Convert.ToDouble(this.textBox_redJumpFour.Text);
            redJumpOne = redJumpOne - 1;

            if (this.GetErrMin(redJumpOne))
            {
                return;
            }

            if (this._ls9930Secial != null)
            {
                this._ls9930Secial.ls9930Data.RedJumpOne = redJumpOne;
                this._ls9930Secial.ls9930Data.RedJumpTwo = redJumpTwo;
                this._ls9930Secial.ls9930Data.RedJumpThree = redJumpThree;
                this._ls9930Secial.ls9930Data.RedJumpFour = redJumpFour;
                this._ls9930Secial.FixedJump(0, redJumpTwo, redJumpThree, redJumpFour, redJumpOne);
            }
            this.textBox_redJumpOne.Text = redJumpOne.ToString();
        }

        /// <summary>
        /// Green right runs GetErrMin after raising the value, unlike red and blue right, so a step
        /// is still refused if the raised value remains below OELoLevel. Green uses channel index 1
        /// in FixedJump.
        /// </summary>
        private void crystalButton_greenJumpRight_Click(object sender, EventArgs e)
        {
            double greenJumpOne = Convert.ToDouble(this.textBox_greenJumpOne.Text);
            double greenJumpTwo = Convert.ToDouble(this.textBox_greenJumpTwo.Text);
            double greenJumpThree = Convert.ToDouble(this.textBox_greenJumpThree.Text);
            double greenJumpFour = Convert.ToDouble(this.textBox_greenJumpFour.Text);
            greenJumpOne = greenJumpOne + 1;

            if (this.GetErrMin(greenJumpOne))
            {
                return;
            }

            if (this._ls9930Secial != null)
            {
                this._ls9930Secial.ls9930Data.GreenJumpOne = greenJumpOne;
                this._ls9930Secial.ls9930Data.GreenJumpTwo = greenJumpTwo;
                this._ls9930Secial.ls9930Data.GreenJumpThree = greenJumpThree;
                this._ls9930Secial.ls9930Data.GreenJumpFour = greenJumpFour;
                this._ls9930Secial.FixedJump(
                    1,
                    greenJumpTwo,
                    greenJumpThree,
                    greenJumpFour,
                    greenJumpOne);
            }
            this.textBox_greenJumpOne.Text = greenJumpOne.ToString();
        }

        /// <summary>
        /// Mirrors red left for green: it steps down by 1, refuses results below OELoLevel, and
        /// calls FixedJump with channel 1.
        /// </summary>
        private void crystalButton_greenJumpLeft_Click(object sender, EventArgs e)
        {
            double greenJumpOne = Convert.ToDouble(this.textBox_greenJumpOne.Text);
            double greenJumpTwo = Convert.ToDouble(this.textBox_greenJumpTwo.Text);
            double greenJumpThree = Convert.ToDouble(this.textBox_greenJumpThree.Text);
            double greenJumpFour = Convert.ToDouble(this.textBox_greenJumpFour.Text);
            greenJumpOne = greenJumpOne - 1;

            if (this.GetErrMin(greenJumpOne))
            {
                return;
            }

            if (this._ls9930Secial != null)
            {
                this._ls9930Secial.ls9930Data.GreenJumpOne = greenJumpOne;
                this._ls9930Secial.ls9930Data.GreenJumpTwo = greenJumpTwo;
                this._ls9930Secial.ls9930Data.GreenJumpThree = greenJumpThree;
                this._ls9930Secial.ls9930Data.GreenJumpFour = greenJumpFour;
                this._ls9930Secial.FixedJump(
                    1,
                    greenJumpTwo,
                    greenJumpThree,
                    greenJumpFour,
                    greenJumpOne);
            }
            this.textBox_greenJumpOne.Text = greenJumpOne.ToString();
        }

        /// <summary>
        /// Returns true only when val is strictly below the working copy's OELoLevel, so a value
        /// equal to OELoLevel passes; callers treat true as a refusal of the step.
        /// </summary>
        private bool GetErrMin(double val)
        {
            if (val < this._ls9930Secial.ls9930Data.OELoLevel)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Raises blue jump one by 1 with no lower-bound check and calls FixedJump with channel 2,
        /// with the first jump value as the last argument.
        /// </summary>
        private void crystalButton_blueJumpRight_Click(object sender, EventArgs e)
        {
            double blueJumpOne = Convert.ToDouble(this.textBox_blueJumpOne.Text);
            double blueJumpTwo = Convert.ToDouble(this.textBox_blueJumpTwo.Text);
            double blueJumpThree = Convert.ToDouble(this.textBox_blueJumpThree.Text);
            double blueJumpFour = Convert.ToDouble(this.textBox_blueJumpFour.Text);
            blueJumpOne = blueJumpOne + 1;
            if (this._ls9930Secial != null)
            {
                this._ls9930Secial.ls9930Data.BlueJumpOne = blueJumpOne;
                this._ls9930Secial.ls9930Data.BlueJumpTwo = blueJumpTwo;
                this._ls9930Secial.ls9930Data.BlueJumpThree = blueJumpThree;
                this._ls9930Secial.ls9930Data.BlueJumpFour = blueJumpFour;
                this._ls9930Secial.FixedJump(2, blueJumpTwo, blueJumpThree, blueJumpFour, blueJumpOne);
            }
            this.textBox_blueJumpOne.Text = blueJumpOne.ToString();
        }

        /// <summary>
        /// Blue left checks GetErrMin, so blue jump one cannot go below OELoLevel.
        /// </summary>
        private void crystalButton_blueJumpLeft_Click(object sender, EventArgs e)
        {
            double blueJumpOne = Convert.ToDouble(this.textBox_blueJumpOne.Text);
            double blueJumpTwo = Convert.ToDouble(this.textBox_blueJumpTwo.Text);
            double blueJumpThree = Convert.ToDouble(this.textBox_blueJumpThree.Text);
            double blueJumpFour = Convert.ToDouble(this.textBox_blueJumpFour.Text);
            blueJumpOne = blueJumpOne - 1;

            if (this.GetErrMin(blueJumpOne))
            {
                return;
            }

            if (this._ls9930Secial != null)
            {
                this._ls9930Secial.ls9930Data.BlueJumpOne = blueJumpOne;
                this._ls9930Secial.ls9930Data.BlueJumpTwo = blueJumpTwo;
                this._ls9930Secial.ls9930Data.BlueJumpThree = blueJumpThree;
                this._ls9930Secial.ls9930Data.BlueJumpFour = blueJumpFour;
                this._ls9930Secial.FixedJump(2, blueJumpTwo, blueJumpThree, blueJumpFour, blueJumpOne);
            }
            this.textBox_blueJumpOne.Text = blueJumpOne.ToString();
        }

        /// <summary>
        /// Ignores events raised during a refill or before the working copy exists.
        /// </summary>
        private void textBox_Conpensate_TextChanged(object sender, EventArgs e)
        {
            if (this._ls9930Secial == null
                || this._isChangeValue)
            {
                return;
            }

            // An empty box is let through unchanged so the user can clear it while typing.
            if (this.textBox_Conpensate.Text == "")
            {
                return;
            }

            int val;

            // Text that is not an integer is replaced with "6000"; that assignment raises this
            // handler again, which then parses and applies 6000.
            if (!int.TryParse(this.textBox_Conpensate.Text, out val))
            {
                this.textBox_Conpensate.Text = "6000";
                return;
            }

            // The accepted text is stored in the working copy as a double and passed to
            // UpdateConpensate.
            double value = Convert.ToDouble(this.textBox_Conpensate.Text);
            this._ls9930Secial.ls9930Data.CompensateValue = value;
            val = this._ls9930Secial.UpdateConpensate(value);
        }

        /// <summary>
        /// Applies a new minimum pulse width typed into its box, following the same guards as the
        /// compensation box.
        /// </summary>
        private void textBox_minPulse_TextChanged(object sender, EventArgs e)
        {
            if (this._ls9930Secial == null
                || this._isChangeValue)
            {
                return;
            }

            if (this.textBox_minPulse.Text == "")
            {
                return;
            }

            int val;
            // Non-integer text is reset to "5", which re-enters this handler, and 5 is then
            // applied only if it passes the OELoLevel check.
            if (!int.TryParse(this.textBox_minPulse.Text, out val))
            {
                this.textBox_minPulse.Text = "5";
                return;
            }

            int intValue = Convert.ToInt32(this.textBox_minPulse.Text);

            // Values below OELoLevel are not stored. With OELoLevel 6, entering 5 leaves MinWidth
            // unchanged while the box still shows 5.
            if (intValue >= this._ls9930Secial.ls9930Data.OELoLevel)
            {
                this._ls9930Secial.ls9930Data.MinWidth = intValue;
                this._ls9930Secial.UpdateMinPlus(intValue);
            }
        }

        /// <summary>
        /// Shows the lower bound 2 × (val + BANKLIMIT); val 3 with a BANKLIMIT of 2 would read
        /// "(&gt;=10)". The line-charge label gets the same bound only when SelectRowSwitch is 2,
        /// and otherwise it keeps its text.
        /// </summary>
        private void SetLimitUI(int val)
        {
            this.label_LineShadowLimit.Text = "(>=" + 2 * (val + BANKLIMIT) + ")";
            if (this._ls9930Secial.ls9930Data.SelectRowSwitch == 2)
            {
                this.label_LineCharge9930.Text = "(>=" + 2 * (val + BANKLIMIT) + ")";
            }
        }

        /// <summary>
        /// Stores and applies the new row shadow and the bank preset, copies the working data back
        /// to _scanBdProp, and calls initilize so every control is redrawn from the result.
        /// </summary>
        private void numericUpDown_LineShadow_ValueChanged(object sender, EventArgs e)
        {
            if (this._ls9930Secial == null
                || this._isChangeValue)
            {
                return;
            }

            int lineShadow = (int)this.numericUpDown_LineShadow.Value;
            this._ls9930Secial.ls9930Data.RowShadow = lineShadow;
            this._ls9930Secial.UpdateRowShadow(lineShadow);
            this.SetBankPreset();
            // Must run before initilize, because initilize copies _scanBdProp into the working
            // copy and would otherwise bring back the old row shadow.
            this._ls9930Secial.ls9930Data.CopyTo(this._scanBdProp.LS9930Data);
            this.initilize();
        }

        /// <summary>
        /// Follows the same store, apply, copy-back and full-redraw order as the line-shadow
        /// handler, for the line charge.
        /// </summary>
        private void numericUpDown_LineCharge_ValueChanged(object sender, EventArgs e)
        {
            if (this._ls9930Secial == null
                || this._isChangeValue)
            {
                return;
            }

            int shadowZoneVal = (int)this.numericUpDown_LineCharge.Value;
            this._ls9930Secial.ls9930Data.LineCharge = shadowZoneVal;
            this._ls9930Secial.UpdateLineCharge(shadowZoneVal);
            this.SetBankPreset();
            this._ls9930Secial.ls9930Data.CopyTo(this._scanBdProp.LS9930Data);
            this.initilize();
        }

        /// <summary>
        /// Applies ShadowThree without copying back to _scanBdProp or redrawing the whole panel;
        /// only the compensation text and the 3D control are refreshed afterwards.
        /// </summary>
        private void numericUpDown_ShadowThree_ValueChanged(object sender, EventArgs e)
        {
            if (this._ls9930Secial == null
                || this._isChangeValue)
            {
                return;
            }

            int shadowZoneVal = (int)this.numericUpDown_ShadowThree.Value;
            this._ls9930Secial.ls9930Data.ShadowThree = shadowZoneVal;
            this._ls9930Secial.UpdateShadowThree(shadowZoneVal);
            this.SetBankPreset();
            this.UpdateCompsentionAnd3D(this._ls9930Secial.ls9930Data);
        }

        /// <summary>
        /// Applies the error-begin value with the same partial refresh as ShadowThree, so
        /// _scanBdProp is not updated here.
        /// </summary>
        private void numericUpDown_ErrorBegin_ValueChanged(object sender, EventArgs e)
        {
            if (this._ls9930Secial == null
                || this._isChangeValue)
            {
                return;
            }

            int errorBegin = (int)this.numericUpDown_ErrorBegin.Value;
            this._ls9930Secial.ls9930Data.ErrorBegin = errorBegin;
            this._ls9930Secial.UpdateErrorBegin(errorBegin);
            this.UpdateCompsentionAnd3D(this._ls9930Secial.ls9930Data);
        }

        /// <summary>
        /// Raises _isChangeValue so that setting the compensation text does not re-enter
        /// textBox_Conpensate_TextChanged and call UpdateConpensate again. Compensation is read
        /// from lsData, but the 3D range and value always come from _ls9930Secial.ls9930Data,
        /// following the same out-of-range rule as initilize.
        /// </summary>
        private void UpdateCompsentionAnd3D(LS9930Data lsData)
        {
            this._isChangeValue = true;
            this.textBox_Conpensate.Text = lsData.CompensateValue.ToString();
            this.numericUpDown_3DParam.Minimum = 0;
            this.numericUpDown_3DParam.Maximum = this._ls9930Secial.ls9930Data.Value3DMax;
            if (this._ls9930Secial.ls9930Data.Value3D < this.numericUpDown_3DParam.Minimum
                || this._ls9930Secial.ls9930Data.Value3D > this.numericUpDown_3DParam.Maximum)
            {
                this.numericUpDown_3DParam.Value = this.numericUpDown_3DParam.Maximum;
            }
            else
            {
                this.numericUpDown_3DParam.Value = this._ls9930Secial.ls9930Data.Value3D;
            }

            this.label_3dRange.Text = "0~" + this._ls9930Secial.ls9930Data.Value3DMax;
            this._isChangeValue = false;
        }

        //用于Load页面
        private void UC_LS9930Extend_Load(object sender, EventArgs e)
        {
            // Raised only for this load so that initilize builds the leakage and gray lists.
            this._isIntial = true;
            this.Translate();
            if (this._scanBdProp != null)
            {
                // These run before initilize, so any ranges they set from the decode type are in
                // place before the stored values are assigned.
                this.SetRowDownVoltagePointOneRange(this._scanBdProp.StandardLedModuleProp.DecType);
                this.UpdateTotalNumberShow(this._scanBdProp.StandardLedModuleProp.DecType);
            }
            this.initilize();
            this.UpdateLanguage();
            // Subscribed after initilize so that filling the boxes and binding the lists does not
            // invoke these handlers; they are added again each time this Load handler runs.
            this.floatNumberTextbox_RedGain.LostFocus += this.floatNumberTextbox_RedGain_LostFocus;
            this.floatNumberTextbox_GreenGain.LostFocus += this.floatNumberTextbox_GreenGain_LostFocus;
            this.floatNumberTextbox_BlueGain.LostFocus += this.floatNumberTextbox_BlueGain_LostFocus;
            this.comboBox_LeakageTotal.SelectedIndexChanged += this.comboBox_LeakageTotal_SelectedIndexChanged;
            this.comboBox_GraySelect.SelectedIndexChanged += this.comboBox_GraySelect_SelectedIndexChanged;
            this._isIntial = false;
        }
    }
}
