/*
 * Loads a ChipLS9928ExtendProperty into the controls of a chip extension panel and writes user
 * edits back into the stored _extendProperty. initilize fills every control from a property object
 * while the shared _isChangeValue flag is set. Each control handler here checks that flag,
 * directly or through a helper, so filling the controls never echoes changes back into the
 * property. A handler copies one control, or a whole group of related controls, into
 * _extendProperty and calls the matching Update method; several then drop the bank preset back to
 * index 0 through SetBankPreset. Edits that can move derived values re-read them through
 * UpdateCompsentionAnd3D or by rerunning initilize, and CompleteRequestDealing reports a send
 * result on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Nova.Windows.Forms;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Resource.Language;

using SyveTra.LCTServerBaseProxy;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Forms;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.ChipCommonUI;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_LS9928Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Fills every control from extendProp, then copies extendProp into _extendProperty so
        /// later handlers edit the stored object. It is also rerun on _extendProperty itself after
        /// edits that can change several values at once, which refreshes the whole panel.
        /// </summary>
        public void initilize(ChipLS9928ExtendProperty extendProp)
        {
            // While this flag is true every change handler in this class returns at once, so the
            // many control assignments below do not write back into the property or trigger Update
            // calls and bank preset resets.
            _isChangeValue = true;
            if (ScanBdProp != null)
            {
                
                this.checkBox_IsNewPcbVersion.Visible = false;

                // The PCB version checkbox is shown and loaded only for the SM16272 and SM16272S
                // decode types; for any other type it stays hidden and its checked state is left
                // untouched.
                if (_scanBdProp.StandardLedModuleProp.DecType == DecodeType.SM16272 || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.SM16272S)
                {
                    this.checkBox_IsNewPcbVersion.Visible = true;
                    this.checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                }

                
                this.textBox_redJumpOne.Text = extendProp.RedJumpOne.ToString();
                this.textBox_redJumpTwo.Text = extendProp.RedJumpTwo.ToString();
                this.textBox_redJumpThree.Text = extendProp.RedJumpThree.ToString();
                this.textBox_redJumpFour.Text = extendProp.RedJumpFour.ToString();

                this.textBox_greenJumpOne.Text = extendProp.GreenJumpOne.ToString();
                this.textBox_greenJumpTwo.Text = extendProp.GreenJumpTwo.ToString();
                this.textBox_greenJumpThree.Text = extendProp.GreenJumpThree.ToString();
                this.textBox_greenJumpFour.Text = extendProp.GreenJumpFour.ToString();

                this.textBox_blueJumpOne.Text = extendProp.BlueJumpOne.ToString();
                this.textBox_blueJumpTwo.Text = extendProp.BlueJumpTwo.ToString();
                this.textBox_blueJumpThree.Text = extendProp.BlueJumpThree.ToString();
                this.textBox_blueJumpFour.Text = extendProp.BlueJumpFour.ToString();

                this.textBox_Conpensate.Text = extendProp.CompensateValue.ToString();
                this.textBox_sysClkAndPhase.Text = extendProp.SystemClock.ToString();
                this.textBox_Frame.Text = extendProp.FriedFreuquance.ToString();

                this.textBox_minGama.Text = extendProp.GammaStartValue.ToString();
                this.textBox_MaxGama.Text = extendProp.GammaMaxValue.ToString();
                this.textBox_contrast.Text = extendProp.ContrastValue.ToString();
                // RGBSQ is used directly as the combo box index, so it must be a valid item index
                // (or -1 for no selection).
                this.comboBox_RGBSort.SelectedIndex = extendProp.RGBSQ;
                // Assigning a NumericUpDown Value outside Minimum..Maximum throws, so an
                // out-of-range GammaShift is skipped and the control keeps its previous value.
                if ((decimal)extendProp.GammaShift >= this.textBox_GammaStep.Minimum && (decimal)extendProp.GammaShift <= this.textBox_GammaStep.Maximum)
                {
                    this.textBox_GammaStep.Value = (decimal)extendProp.GammaShift;
                }

                SetNumericUpDownControlValue(this.numericUpDown_FirstLineRed, extendProp.FirstLineRed);
                SetNumericUpDownControlValue(this.numericUpDown_FirstLineGreen, extendProp.FirstLineGreen);
                SetNumericUpDownControlValue(this.numericUpDown_FirstLineBlue, extendProp.FirstLineBlue);
                SetNumericUpDownControlValue(this.numericUpDown_LineCharge, extendProp.LineCharge);


                // Unlike GammaShift, an out-of-range ErrorBegin is not skipped; it falls back to
                // the control's Minimum, even when the stored value is above Maximum.
                if (extendProp.ErrorBegin >= (int)this.numericUpDown_ErrorBegin.Minimum && extendProp.ErrorBegin <= (int)this.numericUpDown_ErrorBegin.Maximum)
                {
                    this.numericUpDown_ErrorBegin.Value = extendProp.ErrorBegin;
                }
                else
                {
                    this.numericUpDown_ErrorBegin.Value = this.numericUpDown_ErrorBegin.Minimum;
                }

                // The three ShadowZero values follow the same rule as ErrorBegin: in range they
                // are shown as is, otherwise the control is set to its Minimum.
                if (extendProp.ShadowZeroVal0 >= (int)this.numericUpDownVal0.Minimum && extendProp.ShadowZeroVal0 <= (int)this.numericUpDownVal0.Maximum)
                {
                    this.numericUpDownVal0.Value = extendProp.ShadowZeroVal0;
                }
                else
                {
                    this.numericUpDownVal0.Value = this.numericUpDownVal0.Minimum;
                }

                if (extendProp.ShadowZeroVal1 >= (int)this.numericUpDownVal1.Minimum && extendProp.ShadowZeroVal1 <= (int)this.numericUpDownVal1.Maximum)
                {
                    this.numericUpDownVal1.Value = extendProp.ShadowZeroVal1;
                }
                else
                {
                    this.numericUpDownVal1.Value = this.numericUpDownVal1.Minimum;
                }

                if (extendProp.ShadowZeroVal2 >= (int)this.numericUpDownVal2.Minimum && extendProp.ShadowZeroVal2 <= (int)this.numericUpDownVal2.Maximum)
                {
                    this.numericUpDownVal2.Value = extendProp.ShadowZeroVal2;
                }
                else
                {
                    this.numericUpDownVal2.Value = this.numericUpDownVal2.Minimum;
                }

                // The list is rebuilt from _eliminateModle on every call, so SelectRowSwitch is an
                // index into that array and must be below its length.
                this.comboBoxWithTooltip_EliminateModle.Items.Clear();
                //加载消影模式
                for (int i = 0; i < _eliminateModle.Length; i++)
                {
                    this.comboBoxWithTooltip_EliminateModle.Items.Add(_eliminateModle[i]);
                }
                this.comboBoxWithTooltip_EliminateModle.SelectedIndex = extendProp.SelectRowSwitch;

                // Select32Port is stored as an int; only the value 1 checks the box, and any other
                // value leaves it unchecked.
                if (extendProp.Select32Port == 1)
                {
                    this.checkBox_32Port9929.Checked = true;
                }
                else
                {
                    this.checkBox_32Port9929.Checked = false;
                }

                //补色
                this.hScrollBar_RGain.Value = extendProp.CurrentRed;
                // The gain scroll bars are set first and the text boxes then show the scroll bar
                // values, so the three boxes always mirror the bars' current positions.
                this.hScrollBar_GGain.Value = extendProp.CurrentGreen;
                this.hScrollBar_BGain.Value = extendProp.CurrentBlue;

                this.floatNumberTextbox_RedGain.Text = hScrollBar_RGain.Value.ToString();
                this.floatNumberTextbox_GreenGain.Text = hScrollBar_GGain.Value.ToString();
                this.floatNumberTextbox_BlueGain.Text = hScrollBar_BGain.Value.ToString();

                // Any nonzero PassThroughMode checks the box; checkBox_PassThrough_CheckedChanged
                // writes back only 0 or 1.
                if (extendProp.PassThroughMode == 0)
                {
                    this.checkBox_PassThrough.Checked = false;
                }
                else
                {
                    this.checkBox_PassThrough.Checked = true;
                }

                // Any nonzero RowJiangPing checks the box; only zero leaves it unchecked.
                if (extendProp.RowJiangPing == 0)
                {
                    this.checkBox_RowJiangPing.Checked = false;
                }
                else
                {
                    this.checkBox_RowJiangPing.Checked = true;
                }

                this.numericUpDown_ROScale.Value = (decimal)extendProp.ROScale;
                // FixValue is assigned directly only when it lies inside the control's range.
                if (extendProp.FixValue >= this.numericUpDown_FixValue.Minimum && extendProp.FixValue <= this.numericUpDown_FixValue.Maximum)
                {
                    this.numericUpDown_FixValue.Value = extendProp.FixValue;
                }
                SetNumericUpDownControlValue(this.numericUpDown_FixValue, extendProp.FixValue);
                SetNumericUpDownControlValue(this.numericUpDown_ColEliminateUpPointOne, extendProp.ColEliminateUpPointOne);
                SetNumericUpDownControlValue(this.numericUpDown_ColEliminateUpPointTwo, extendProp.ColEliminateUpPointTwo);
                SetNumericUpDownControlValue(this.numericUpDown_ColEliminateUpPointThree, extendProp.ColEliminateUpPointThree);
                SetNumericUpDownControlValue(this.numericUpDown_ColUpVoltateOne, extendProp.ColUpVoltageOne);
                SetNumericUpDownControlValue(this.numericUpDown_ColUpVoltateTwo, extendProp.ColUpVoltageTwo);
                SetNumericUpDownControlValue(this.numericUpDown_ColUpVoltateThree, extendProp.ColUpVoltageThree);

                SetNumericUpDownControlValue(this.numericUpDown_CourrentThresholdVoltageOne, extendProp.CurrentThresholdVoltateOne);
                SetNumericUpDownControlValue(this.numericUpDown_CourrentThresholdVoltageTwo, extendProp.CurrentThresholdVoltateTwo);
                SetNumericUpDownControlValue(this.numericUpDown_CourrentThresholdVoltageThree, extendProp.CurrentThresholdVoltateThree);

                SetNumericUpDownControlValue(this.numericUpDown_ColUpDriveOne, extendProp.ColUpDriveOne);
                SetNumericUpDownControlValue(this.numericUpDown_ColUpDriveTwo, extendProp.ColUpDriveTwo);
                SetNumericUpDownControlValue(this.numericUpDown_ColUpDriveThree, extendProp.ColUpDriveThree);

                SetNumericUpDownControlValue(this.numericUpDown_ModePinControlOne, extendProp.ModePinControlOne);
                SetNumericUpDownControlValue(this.numericUpDown_ModePinControlTwo, extendProp.ModePinControlTwo);
                SetNumericUpDownControlValue(this.numericUpDown_ModePinControlThree, extendProp.ModePinControlThree);

                SetNumericUpDownControlValue(this.numericUpDown_StartColorOne, extendProp.StartColorOne);
                SetNumericUpDownControlValue(this.numericUpDown_StartColorTwo, extendProp.StartColorTwo);
                SetNumericUpDownControlValue(this.numericUpDown_StartColorThree, extendProp.StartColorThree);
                SetNumericUpDownControlValue(this.numericUpDown_StartColorFour, extendProp.StartColorFour);

                

                SetNumericUpDownControlValue(this.numericUpDown_StartScanOne, extendProp.StartScanOne);
                SetNumericUpDownControlValue(this.numericUpDown_StartScanTwo, extendProp.StartScanTwo);
                SetNumericUpDownControlValue(this.numericUpDown_StartScanThree, extendProp.StartScanThree);
                SetNumericUpDownControlValue(this.numericUpDown_StartScanFour, extendProp.StartScanFour);

                SetNumericUpDownControlValue(this.numericUpDown_RowMergeMode, extendProp.RowMergeMode);

                SetNumericUpDownControlValue(this.numericUpDown_RedDataPhase, extendProp.RDataPhase);
                SetNumericUpDownControlValue(this.numericUpDown_GreenDataPhase, extendProp.GDataPhase);
                SetNumericUpDownControlValue(this.numericUpDown_LineClockPhase, extendProp.LineClockPhase);
                SetNumericUpDownControlValue(this.numericUpDown_LineOutPutDalay, extendProp.LineOutPutDalay);
                SetNumericUpDownControlValue(this.numericUpDown_TotalNumber, extendProp.TotalNumber);

                // The bank preset list is reloaded from _bankPreset before BankPreset is applied
                // as the selected index.
                this.comboBoxWithTooltip_BankPreset.Items.Clear();
                for (int i = 0; i < _bankPreset.Length; i++)
                {
                    this.comboBoxWithTooltip_BankPreset.Items.Add(_bankPreset[i]);
                }

                this.comboBoxWithTooltip_BankPreset.SelectedIndex = extendProp.BankPreset;

                this.comboBoxWithTooltip_LineDutyCycle.Items.Clear();

                // Each duty cycle entry is shown with two decimals, for example 0.5 becomes
                // "0.50", and LineDutyCycle then picks one of these entries by position.
                foreach (var item in extendProp.LineDutyCycleList)
                {
                    this.comboBoxWithTooltip_LineDutyCycle.Items.Add(item.ToString("f2"));
                }

                this.comboBoxWithTooltip_LineDutyCycle.SelectedIndex = extendProp.LineDutyCycle;

                this.SetminPulseLimit(extendProp.OEHiLevel, extendProp.OELoLevel);

                // The copy has to happen before the 3D section below, because that section reads
                // its range and value from _extendProperty rather than from extendProp.
                extendProp.CopyTo(_extendProperty);

                #region 漏电回放
                // The leakage list is rebuilt only when _isIntial is set; otherwise the existing
                // items and selection are kept.
                if (_isIntial)
                {
                    this.comboBox_LeakageTotal.DataSource = null;
                    List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();
                    // With CurLeakageTotal 3 the list holds Del0, Del1 and Del2 with data 0 to 2.
                    // A CurLeakageIndex of 5 is past the end, so the first entry is selected
                    // instead. A total of 0 binds an empty list and sets no selection.
                    if (extendProp.CurLeakageTotal > 0)
                    {
                        for (int i = 0; i < extendProp.CurLeakageTotal; i++)
                        {
                            list.Add(new ComboBoxDataSet("Del" + i, i));
                        }
                    }

                    this.comboBox_LeakageTotal.DataSource = list;
                    this.comboBox_LeakageTotal.DisplayMember = "Name";
                    this.comboBox_LeakageTotal.ValueMember = "Data";
                    if (extendProp.CurLeakageTotal > 0)
                    {
                        if (extendProp.CurLeakageIndex >= extendProp.CurLeakageTotal)
                        {
                            this.comboBox_LeakageTotal.SelectedIndex = 0;
                        }
                        else
                        {
                            this.comboBox_LeakageTotal.SelectedIndex = extendProp.CurLeakageIndex;
                        }
                    }
                }
                #endregion

                #region 灰度选择
                // The gray list follows the same pattern as the leakage list: it is built only
                // when _isIntial is set, with entries Gray0 to Gray(n-1), and an index past the
                // end selects entry 0.
                if (_isIntial)
                {
                    this.comboBox_GraySelect.DataSource = null;
                    List<ComboBoxDataSet> list = new List<ComboBoxDataSet>();
                    if (extendProp.CurGrayTotal > 0)
                    {
                        for (int i = 0; i < extendProp.CurGrayTotal; i++)
                        {
                            list.Add(new ComboBoxDataSet("Gray" + i, i));
                        }
                    }

                    this.comboBox_GraySelect.DataSource = list;
                    this.comboBox_GraySelect.DisplayMember = "Name";
                    this.comboBox_GraySelect.ValueMember = "Data";
                    if (extendProp.CurGrayTotal > 0)
                    {
                        if (extendProp.CurGrayIndex >= extendProp.CurGrayTotal)
                        {
                            this.comboBox_GraySelect.SelectedIndex = 0;
                        }
                        else
                        {
                            this.comboBox_GraySelect.SelectedIndex = extendProp.CurGrayIndex;
                        }
                    }
                }
                #endregion

                #region 3D模式参数
                // The 3D range is reset to 0..Value3DMax on each call. An out-of-range Value3D
                // shows the maximum, so Value3DMax 15 with Value3D 20 shows 15, and the label
                // reads "0~15".
                this.numericUpDown_3DParam.Minimum = 0;
                this.numericUpDown_3DParam.Maximum = this._extendProperty.Value3DMax;
                if (this._extendProperty.Value3D < this.numericUpDown_3DParam.Minimum || this._extendProperty.Value3D > this.numericUpDown_3DParam.Maximum)
                {
                    this.numericUpDown_3DParam.Value = this.numericUpDown_3DParam.Maximum;
                }
                else
                {
                    this.numericUpDown_3DParam.Value = this._extendProperty.Value3D;
                }
                this.label_3dRange.Text = "0~" + this._extendProperty.Value3DMax;
                #endregion

                #region 高刷新模式
                int FIndex;
                FIndex = 0;
                this.comboBox_highNumber.Items.Clear();
                // The first loop fills the combo box; the second counts how many entries come
                // before the first one whose text equals HighNumber.
                foreach (int hn in extendProp.HighNumberList)
                {
                    this.comboBox_highNumber.Items.Add(hn.ToString());
                }
                foreach (int hn in extendProp.HighNumberList)
                {
                    string strHN = hn.ToString();
                    if (strHN != extendProp.HighNumber.ToString())
                    {
                        FIndex = FIndex + 1;
                    }
                    else
                    {
                        break;
                    }
				}

                // If no entry matches, FIndex ends equal to the list count and the last entry is
                // selected. For example, the list 1, 2, 4 with HighNumber 3 gives FIndex 3 and
                // selects index 2. An empty list gives FIndex 0, so SelectedIndex becomes -1 and
                // nothing is selected.
                if (FIndex == extendProp.HighNumberList.Count)
                {
                    this.comboBox_highNumber.SelectedIndex = FIndex - 1;
                }
                else
                {
                    this.comboBox_highNumber.SelectedIndex = FIndex;
                }
                #endregion

                #region 起始刷新频率
                // The start refresh rate is matched the same way as the high refresh number: it
                // selects the first entry with equal text, or the last entry when none matches.
                int FIndex2;
                FIndex2 = 0;
                this.comboBox_StartRefresh.Items.Clear();
                foreach (int hn in extendProp.StarRefreshRateList)
                {
                    this.comboBox_StartRefresh.Items.Add(hn.ToString());
                }
                foreach (int hn in extendProp.StarRefreshRateList)
                {
                    string strHN = hn.ToString();
                    if (strHN != extendProp.StarRefreshRate.ToString())
                    {
                        FIndex2 = FIndex2 + 1;
                    }
                    else
                    {
                        break;
                    }
                }

                // The count used here is read from the stored _extendProperty list, which the
                // CopyTo call above has just loaded from extendProp.
                if (FIndex2 == _extendProperty.StarRefreshRateList.Count)
                {
                    this.comboBox_StartRefresh.SelectedIndex = FIndex2 - 1; 
                    
                }
                else
                {
                    this.comboBox_StartRefresh.SelectedIndex = FIndex2; 
                }
                #endregion

                #region 9929简化版模式、最高亮度
                this.checkBox_Is9929Simplied.Checked = extendProp.IsSimplyfy;

                this.numericUpDown_maxBrightValue.Value = (decimal)extendProp.MaxBrightness;

                // Any HighFrequenceStatus above zero checks the box.
                this.checkBox_HighFrequence.Checked = extendProp.HighFrequenceStatus > 0 ? true : false;
                #endregion
            }

            // Clearing the flag here re-enables the change handlers for user edits once all
            // controls hold the loaded values.
            _isChangeValue = false;
        }

        /// <summary>
        /// Stores a typed compensation value. Empty text is ignored so the user can clear the box
        /// and retype without it being reset.
        /// </summary>
        private void textBox_Conpensate_TextChanged(object sender, EventArgs e)
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            if (this.textBox_Conpensate.Text == "")
            {
                return;
            }

            int iToken = 0;
            // Text that is not an integer, such as "12.5" or "abc", is replaced with "6000". The
            // new text parses, so if the replacement raises TextChanged again, 6000 is the value
            // stored.
            if (!int.TryParse(this.textBox_Conpensate.Text, out iToken))
            {
                this.textBox_Conpensate.Text = "6000";
                return;
            }

            // Only integer text reaches this point, so the double conversion succeeds.
            double value = Convert.ToDouble(this.textBox_Conpensate.Text);

            this._extendProperty.CompensateValue = value;

            iToken = this._extendProperty.UpdateConpensate(value);
        }

        /// <summary>
        /// A line charge change updates the property, resets the bank preset and default
        /// compensation, and then reruns initilize so that every control shows the values the
        /// update may have recalculated.
        /// </summary>
        private void numericUpDown_LineCharge_ValueChanged(object sender, EventArgs e)
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            int value = (int)this.numericUpDown_LineCharge.Value;

            this._extendProperty.LineCharge = value;
            this._extendProperty.UpdateLineCharge(value);
            this.SetBankPreset();
            this.GetDefaultConpensate();
            this.initilize(this._extendProperty);
        }

        /// <summary>
        /// After the error begin value is sent, the compensation text and the 3D range are
        /// refreshed from the property, because those are the values shown that depend on it.
        /// </summary>
        private void numericUpDown_ErrorBegin_ValueChanged(object sender, EventArgs e)
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            int value = (int)this.numericUpDown_ErrorBegin.Value;
            this._extendProperty.ErrorBegin = value;
            int iToken = this._extendProperty.UpdateErrorBegin(value);
            this._extendProperty.UpdateErrorBegin(value);

            UpdateCompsentionAnd3D(this._extendProperty);
        }

        /// <summary>
        /// Sets _isChangeValue while writing the compensation text, so
        /// textBox_Conpensate_TextChanged does not store the value back. The 3D block repeats
        /// initilize's rule: the range is 0..Value3DMax, and an out-of-range value shows the
        /// maximum.
        /// </summary>
        private void UpdateCompsentionAnd3D(ChipLS9928ExtendProperty lsData)
        {
            this._isChangeValue = true;
            this.textBox_Conpensate.Text = lsData.CompensateValue.ToString();

            this.numericUpDown_3DParam.Minimum = 0;
            this.numericUpDown_3DParam.Maximum = lsData.Value3DMax;
            if (lsData.Value3D < this.numericUpDown_3DParam.Minimum || lsData.Value3D > this.numericUpDown_3DParam.Maximum)
            {
                this.numericUpDown_3DParam.Value = this.numericUpDown_3DParam.Maximum;
            }
            else
            {
                this.numericUpDown_3DParam.Value = lsData.Value3D;
            }
            this.label_3dRange.Text = "0~" + lsData.Value3DMax;

            this._isChangeValue = false;
        }

        /// <summary>
        /// Shows a success or failure message for a completed package request. When it is raised
        /// off the UI thread, it invokes itself on the control's thread, and Invoke waits until
        /// that call finishes.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string strMulLanguage = string.Empty;
                // A request counts as successful only when the ack code is 0, communication is OK
                // and the package is complete.
                if ((e.Request.AckCode == 0)
                    && (e.Request.CommResult == CommResults.OK)
                    && (e.Request.PackResult == PackageResults.Complete))
                {
                    #region 下发通讯包，并且正确的响应
                    // A success message appears only for requests tagged "SendScanner_PM";
                    // successful requests with other tags show nothing.
                    if (e.Request.Tag == "SendScanner_PM")
                    {
                        // If the language table has no entry for the key, a built-in Chinese text
                        // is shown instead.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out  strMulLanguage))
                        {
                            strMulLanguage = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMulLanguage, "",
                                    MessageBoxButtons.OK, MessageBoxIconType.Message);
                    }
                    #endregion
                }
                else
                {
                    #region 下发通讯包，响应出错
                    // Any failed request shows an error message whatever its tag, using the same
                    // language lookup with a built-in fallback.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out  strMulLanguage))
                    {
                        strMulLanguage = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMulLanguage, "",
                                MessageBoxButtons.OK, MessageBoxIconType.Error);
                    #endregion
                }

            }
            else
            {
                CompletePackageRequestEventHandler te = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(te, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Changing the elimination mode re-initializes the property with Initailize(true) and
        /// copies it into the scan board's chip property. It then reruns initilize so every control
        /// reflects the recalculated values.
        /// </summary>
        private void comboBoxWithTooltip_label_EliminateModle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            int SelectRowSwitch = this.comboBoxWithTooltip_EliminateModle.SelectedIndex;
            _extendProperty.SelectRowSwitch = SelectRowSwitch;
            _extendProperty.UpdateIsRowSwitch(SelectRowSwitch);
            this.SetBankPreset();
            _extendProperty.Initailize(true);
            // The as-cast gives the scan board's chip property only when it is a
            // ChipLS9928ExtendProperty.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipLS9928ExtendProperty);
            initilize(_extendProperty);
        }

        /// <summary>
        /// Maps the checkbox to 1 or 0 before storing it and sending it through Update32Port.
        /// </summary>
        private void checkBox_32Port_CheckedChanged(object sender, EventArgs e)
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            int Select32Port = 0;
            if (this.checkBox_32Port9929.Checked)
            {
                Select32Port = 1;
            }
            this._extendProperty.Select32Port = Select32Port;

            this._extendProperty.Update32Port(Select32Port);
        }

        /// <summary>
        /// All three first-line handlers call GetFirstLineData, so a change in any one color
        /// re-sends the full red, green and blue triple.
        /// </summary>
        private void numericUpDown_FirstLineBlue_ValueChanged(object sender, EventArgs e)
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;
                GetFirstLineData();
        }

        private void numericUpDown_FirstLineGreen_ValueChanged(object sender, EventArgs e)
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;
			GetFirstLineData();
        }

        private void numericUpDown_FirstLineRed_ValueChanged(object sender, EventArgs e)
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;
			GetFirstLineData();
        }

        /// <summary>
        /// Reads all three first-line controls rather than only the one that changed, so the
        /// property and UpdateFirstLine always receive a consistent set.
        /// </summary>
        private void GetFirstLineData()
        {
            int FirstLineRed = (int)this.numericUpDown_FirstLineRed.Value;
            int FirstLineGreen = (int)this.numericUpDown_FirstLineGreen.Value;
            int FirstLineBlue = (int)this.numericUpDown_FirstLineBlue.Value;
            this._extendProperty.FirstLineRed = FirstLineRed;
            this._extendProperty.FirstLineGreen = FirstLineGreen;
            this._extendProperty.FirstLineBlue = FirstLineBlue;

            this._extendProperty.UpdateFirstLine(FirstLineRed, FirstLineGreen, FirstLineBlue);

        }

        /// <summary>
        ///  读取测试数据
        /// </summary>
        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            // The dialog lists only .txt files. Cancelling returns without loading, and the using
            // block disposes the dialog either way.
            using (OpenFileDialog openFileDialogLoadData = new OpenFileDialog())
            {
                string Filter = "";
                openFileDialogLoadData.Filter = Filter + "(*.txt)|*.txt";
                if (openFileDialogLoadData.ShowDialog() != DialogResult.OK) return;
                string loadDataFileName = openFileDialogLoadData.FileName;

                this._extendProperty.LoadTestMode(loadDataFileName);
            }
        }

        /// <summary>
        /// The stored PassThroughMode is 0 or 1, while UpdatePassThrough is given the checked state
        /// as a bool.
        /// </summary>
        private void checkBox_PassThrough_CheckedChanged(object sender, EventArgs e)
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            int PassThroughMode = 0;
            if (this.checkBox_PassThrough.Checked)
            {
                PassThroughMode = 1;
            }
            bool isPassThrough = this.checkBox_PassThrough.Checked;
            this._extendProperty.PassThroughMode = PassThroughMode;
            this._extendProperty.UpdatePassThrough(isPassThrough);
        }

        /// <summary>
        /// FixValue and ROScale are always stored and sent together, so this handler also reads the
        /// ROScale control. Compensation and 3D are then re-read from the property.
        /// </summary>
        private void numericUpDown_FixValue_ValueChanged(object sender, EventArgs e)
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            int FixValue = (int)this.numericUpDown_FixValue.Value;
            
            double ROScale = (double)this.numericUpDown_ROScale.Value;

            this._extendProperty.FixValue = FixValue;
            this._extendProperty.ROScale = ROScale;

            this._extendProperty.UpdateFixvalueAndROScale(FixValue, ROScale);

            UpdateCompsentionAnd3D(this._extendProperty);
        }

        /// <summary>
        /// Mirrors the FixValue handler: it sends both values as a pair and then refreshes
        /// compensation and 3D, so a change to either control has the same effect.
        /// </summary>
        private void numericUpDown_ROScale_ValueChanged(object sender, EventArgs e)
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            int FixValue = (int)this.numericUpDown_FixValue.Value;

            double ROScale = (double)this.numericUpDown_ROScale.Value;

            this._extendProperty.FixValue = FixValue;
            this._extendProperty.ROScale = ROScale;

            this._extendProperty.UpdateFixvalueAndROScale(FixValue, ROScale);

            UpdateCompsentionAnd3D(this._extendProperty);
        }

        #region ScanBoard2485参数

        /// <summary>
        /// Each handler for the column parameter groups below updates its whole group and then
        /// resets the bank preset.
        /// </summary>
        private void numericUpDown_ColEliminateUpPointOne_ValueChanged(object sender, EventArgs e)
        {
            SetColEliminateUpPoint();

            this.SetBankPreset();
        }

        private void numericUpDown_ColEliminateUpPointTwo_ValueChanged(object sender, EventArgs e)
        {
            SetColEliminateUpPoint();

            this.SetBankPreset();
        }

        private void numericUpDown_ColEliminateUpPointThree_ValueChanged(object sender, EventArgs e)
        {
            SetColEliminateUpPoint();

            this.SetBankPreset();
        }

        /// <summary>
        /// Sends all three elimination points in one UpdateColEliminateUpPoint call, whichever
        /// control changed.
        /// </summary>
        private void SetColEliminateUpPoint()
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            int ColEliminateUpPointOne = (int)this.numericUpDown_ColEliminateUpPointOne.Value;
            int ColEliminateUpPointTwo = (int)this.numericUpDown_ColEliminateUpPointTwo.Value;
            int ColEliminateUpPointThree = (int)this.numericUpDown_ColEliminateUpPointThree.Value;

            this._extendProperty.ColEliminateUpPointOne = ColEliminateUpPointOne;
            this._extendProperty.ColEliminateUpPointTwo = ColEliminateUpPointTwo;
            this._extendProperty.ColEliminateUpPointThree = ColEliminateUpPointThree;
            this._extendProperty.UpdateColEliminateUpPoint(ColEliminateUpPointOne, ColEliminateUpPointTwo, ColEliminateUpPointThree);

        }

        /// <summary>
        /// Reads all three voltage controls and sends them together, so the property never holds a
        /// partly updated set.
        /// </summary>
        private void SetColUpVoltate()
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            int ColUpVoltate1 = (int)this.numericUpDown_ColUpVoltateOne.Value;
            int ColUpVoltate2 = (int)this.numericUpDown_ColUpVoltateTwo.Value;
            int ColUpVoltate3 = (int)this.numericUpDown_ColUpVoltateThree.Value;

            this._extendProperty.ColUpVoltageOne = ColUpVoltate1;
            this._extendProperty.ColUpVoltageTwo = ColUpVoltate2;
            this._extendProperty.ColUpVoltageThree = ColUpVoltate3;
            this._extendProperty.UpdateColUpVoltage(ColUpVoltate1, ColUpVoltate2, ColUpVoltate3);
        }

        /// <summary>
        /// Same pattern as SetColUpVoltate, applied to the three current threshold voltages.
        /// </summary>
        private void SetCourrentThresholdVoltage()
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            int CurrentThresholdVoltate1 = (int)this.numericUpDown_CourrentThresholdVoltageOne.Value;
            int CurrentThresholdVoltate2 = (int)this.numericUpDown_CourrentThresholdVoltageTwo.Value;
            int CurrentThresholdVoltate3 = (int)this.numericUpDown_CourrentThresholdVoltageThree.Value;

            this._extendProperty.CurrentThresholdVoltateOne = CurrentThresholdVoltate1;
            this._extendProperty.CurrentThresholdVoltateTwo = CurrentThresholdVoltate2;
            this._extendProperty.CurrentThresholdVoltateThree = CurrentThresholdVoltate3;
            this._extendProperty.UpdateCurrentThresholdVoltate(CurrentThresholdVoltate1, CurrentThresholdVoltate2, CurrentThresholdVoltate3);
        }

        /// <summary>
        /// Same pattern as SetColUpVoltate, applied to the three column drive values.
        /// </summary>
        private void SetColUpDrive()
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            int ColUpDrive1 = (int)this.numericUpDown_ColUpDriveOne.Value;
            int ColUpDrive2 = (int)this.numericUpDown_ColUpDriveTwo.Value;
            int ColUpDrive3 = (int)this.numericUpDown_ColUpDriveThree.Value;

            this._extendProperty.ColUpDriveOne = ColUpDrive1;
            this._extendProperty.ColUpDriveTwo = ColUpDrive2;
            this._extendProperty.ColUpDriveThree = ColUpDrive3;
            this._extendProperty.UpdateColUpDrive(ColUpDrive1, ColUpDrive2, ColUpDrive3);
        }

        /// <summary>
        /// Same pattern as SetColUpVoltate, applied to the three mode pin control values.
        /// </summary>
        private void SetModePinControl()
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            int ModePinControl1 = (int)this.numericUpDown_ModePinControlOne.Value;
            int ModePinControl2 = (int)this.numericUpDown_ModePinControlTwo.Value;
            int ModePinControl3 = (int)this.numericUpDown_ModePinControlThree.Value;

            this._extendProperty.ModePinControlOne = ModePinControl1;
            this._extendProperty.ModePinControlTwo = ModePinControl2;
            this._extendProperty.ModePinControlThree = ModePinControl3;

            this._extendProperty.UpdateModePinControl(ModePinControl1, ModePinControl2, ModePinControl3);
        }

        private void numericUpDown_ColUpVoltateOne_ValueChanged(object sender, EventArgs e)
        {
            SetColUpVoltate();
            this.SetBankPreset();
        }

        private void numericUpDown_ColUpVoltateTwo_ValueChanged(object sender, EventArgs e)
        {
            SetColUpVoltate();
            this.SetBankPreset();
        }

        private void numericUpDown_ColUpVoltateThree_ValueChanged(object sender, EventArgs e)
        {
            SetColUpVoltate();
            this.SetBankPreset();
        }

        private void numericUpDown_CourrentThresholdVoltageOne_ValueChanged(object sender, EventArgs e)
        {
            SetCourrentThresholdVoltage();
            this.SetBankPreset();
        }

        private void numericUpDown_CourrentThresholdVoltageTwo_ValueChanged(object sender, EventArgs e)
        {
            SetCourrentThresholdVoltage();
            this.SetBankPreset();
        }

        private void numericUpDown_CourrentThresholdVoltageThree_ValueChanged(object sender, EventArgs e)
        {
            SetCourrentThresholdVoltage();
            this.SetBankPreset();
        }

        private void numericUpDown_ColUpDriveOne_ValueChanged(object sender, EventArgs e)
        {
            SetColUpDrive();
            this.SetBankPreset();
        }

        private void numericUpDown_ColUpDriveTwo_ValueChanged(object sender, EventArgs e)
        {
            SetColUpDrive();
            this.SetBankPreset();
        }

        private void numericUpDown_ColUpDriveThree_ValueChanged(object sender, EventArgs e)
        {
            SetColUpDrive();
            this.SetBankPreset();
        }

        private void numericUpDown_ModePinControlOne_ValueChanged(object sender, EventArgs e)
        {
            SetModePinControl();
            this.SetBankPreset();
        }

        private void numericUpDown_ModePinControlTwo_ValueChanged(object sender, EventArgs e)
        {
            SetModePinControl();
            this.SetBankPreset();
        }

        private void numericUpDown_ModePinControlThree_ValueChanged(object sender, EventArgs e)
        {
            SetModePinControl();
            this.SetBankPreset();
        }

        /// <summary>
        /// Sends all four start color values together through UpdateStartColor.
        /// </summary>
        private void SetStartColor()
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            int StartColor1 = (int)this.numericUpDown_StartColorOne.Value;
            int StartColor2 = (int)this.numericUpDown_StartColorTwo.Value;
            int StartColor3 = (int)this.numericUpDown_StartColorThree.Value;
            int StartColor4 = (int)this.numericUpDown_StartColorFour.Value;

            this._extendProperty.StartColorOne = StartColor1;
            this._extendProperty.StartColorTwo = StartColor2;
            this._extendProperty.StartColorThree = StartColor3;
            this._extendProperty.StartColorFour = StartColor4;
            this._extendProperty.UpdateStartColor(StartColor1, StartColor2, StartColor3, StartColor4);
        }

        /// <summary>
        /// Sends all four start scan values together through UpdateStartScan.
        /// </summary>
        private void SetStartScan()
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            int StartScan1 = (int)this.numericUpDown_StartScanOne.Value;
            int StartScan2 = (int)this.numericUpDown_StartScanTwo.Value;
            int StartScan3 = (int)this.numericUpDown_StartScanThree.Value;
            int StartScan4 = (int)this.numericUpDown_StartScanFour.Value;

            this._extendProperty.StartScanOne = StartScan1;
            this._extendProperty.StartScanTwo = StartScan2;
            this._extendProperty.StartScanThree = StartScan3;
            this._extendProperty.StartScanFour = StartScan4;

            this._extendProperty.UpdateStartScan(StartScan1, StartScan2, StartScan3, StartScan4);
        }

        /// <summary>
        /// Manual edits to a parameter group move the preset combo back to its first entry and call
        /// UpdateBankPreset with null and 0. The flag check keeps initilize from resetting the
        /// preset it has just loaded.
        /// </summary>
        private void SetBankPreset()
        {
            if ((_extendProperty == null) || (_isChangeValue)) return;

            this.comboBoxWithTooltip_BankPreset.SelectedIndex = 0;
            _extendProperty.UpdateBankPreset(null, 0);

        }
        #endregion

        /// <summary>
        /// Only the first start color control is handled here; it sends all four values and then
        /// resets the bank preset like the other groups.
        /// </summary>
        private void numericUpDown_StartColorOne_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor();
            this.SetBankPreset();
        }
    }
}
