/*
 * Links the LS9935B chip-extension panel to a ChipLS9935BExtendProperty in both directions.
 * initilize copies every field of the property into the form's text boxes, spinners, check boxes
 * and combo boxes, then copies the property into _extendProperty. The change handlers go the other
 * way: each writes its control values into _extendProperty and calls the matching Update method.
 * The shared _isChangeValue flag keeps the two directions apart. initilize and the
 * UpdateCompsention helpers raise it while they assign controls, and the handlers return early
 * while it is raised, so values set in code are not sent back as edits. The line-charge and
 * row-eliminate handlers redraw the whole panel by calling initilize(_extendProperty) after
 * updating. CompleteRequestDealing reports the outcome of a sent parameter package on the UI
 * thread.
 */
namespace SyveTra.GigabitSystem.UI.ExtendCapability {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.ComponentModel.Composition;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipDataClass;
    using SyveTra.GigabitSystem.UI.NewChip;
    using Nova.Resource.Language;
    using Nova.Message.Common;
    using Nova.IO.Port;

    /// <summary>灰度芯片LS9935B拓展界面
    /// 包括能力集设置&&灰度数量设置</summary>
    public partial class UC_LS9935BExtend : NewChip.UC_ChipExtendBase {
        /// <summary>加载界面</summary>
        /// <param name="extendProp">芯片扩展属性.</param> 
        public void initilize(ChipLS9935BExtendProperty extendProp) {
            // Raised for the whole fill so that the guarded change handlers return early instead
            // of writing the values just read back into _extendProperty. It is lowered again only
            // after the last control is assigned.
            _isChangeValue = true;
            // With no scan-board property nothing is filled, but the flag is still lowered at the
            // end, so the panel keeps its previous contents.
            if(ScanBdProp != null) {
                checkBox_IsNewPcbVersion.Visible = false;
                // The PCB-version check box is shown only for the two Shift595 decode types. For
                // any other decode type it stays hidden and its checked state is left as it was.
                if(_scanBdProp.StandardLedModuleProp.DecType == DecodeType.Shift595_BS || _scanBdProp.StandardLedModuleProp.DecType == DecodeType.Shift595_RA) {
                    checkBox_IsNewPcbVersion.Visible = true;
                    checkBox_IsNewPcbVersion.Checked = extendProp.IsNewPcbVersion;
                }
                // Numbers are shown with the default ToString, so any fractional values are
                // formatted with the current culture.
                textBox_redJumpTwo.Text = extendProp.RedJumpTwo.ToString();
                textBox_greenJumpTwo.Text = extendProp.GreenJumpTwo.ToString();
                textBox_blueJumpTwo.Text = extendProp.BlueJumpTwo.ToString();

                textBox_redJumpFour.Text = extendProp.RedJumpFour.ToString();
                textBox_greenJumpFour.Text = extendProp.GreenJumpFour.ToString();
                textBox_blueJumpFour.Text = extendProp.BlueJumpFour.ToString();

                textBox_redCompsention.Text = extendProp.RedCompsentionOne.ToString();
                textBox_greenCompsention.Text = extendProp.GreenCompsentionOne.ToString();
                textBox_blueCompsention.Text = extendProp.BlueCompsentionOne.ToString();

                textBox_Conpensate.Text = extendProp.CompensateValue.ToString();

                textBox_sysClkAndPhase.Text = extendProp.SystemClock.ToString();

                textBox_Frame.Text = extendProp.FriedFreuquance.ToString();

                textBox_minGama.Text = extendProp.GammaStartValue.ToString();

                textBox_MaxGama.Text = extendProp.GammaMaxValue.ToString();

                textBox_contrast.Text = extendProp.ContrastValue.ToString();

                // ComboBox.SelectedIndex throws ArgumentOutOfRangeException below -1 or at or past
                // the item count, so RGBSQ must index an existing entry; -1 clears the selection.
                comboBox_RGBSort.SelectedIndex = extendProp.RGBSQ;

                // An out-of-range GammaShift leaves the spinner's previous value in place, since
                // NumericUpDown.Value throws when assigned outside Minimum..Maximum.
                if(extendProp.GammaShift >= textBox_GammaStep.Minimum && extendProp.GammaShift <= textBox_GammaStep.Maximum) {
                    textBox_GammaStep.Value = extendProp.GammaShift;
                }

                SetNumericUpDownControlValue(numericUpDown_FirstLineRed, extendProp.FirstLineRed);
                SetNumericUpDownControlValue(numericUpDown_FirstLineGreen, extendProp.FirstLineGreen);
                SetNumericUpDownControlValue(numericUpDown_FirstLineBlue, extendProp.FirstLineBlue);

                //周期
                SetNumericUpDownControlValue(numericUpDown_LineCharge, extendProp.LineCharge);

                #region /* 误差值 */
                // Unlike the gamma step, an out-of-range ErrorBegin is replaced by the spinner's
                // Minimum, so the control always shows a legal value. The property's own
                // ErrorBegin is not changed here.
                if(extendProp.ErrorBegin >= numericUpDown_ErrorBegin.Minimum && extendProp.ErrorBegin <= numericUpDown_ErrorBegin.Maximum) {
                    numericUpDown_ErrorBegin.Value = extendProp.ErrorBegin;
                } else {
                    numericUpDown_ErrorBegin.Value = numericUpDown_ErrorBegin.Minimum;
                }
                #endregion

                #region /* 行消影工作模式 */
                // The mode list is rebuilt from _eliminateModle on every fill, so the items exist
                // before SelectRowSwitch is used as an index into them.
                comboBoxWithTooltip_EliminateModle.Items.Clear();
                for(int i = 0; i < _eliminateModle.Length; i++) {
                    comboBoxWithTooltip_EliminateModle.Items.Add(_eliminateModle[i]);
                }
                comboBoxWithTooltip_EliminateModle.SelectedIndex = extendProp.SelectRowSwitch;
                SetLineChargevalRange(extendProp);
                #endregion

                #region /* 9929芯片兼容 */
                // Only the value 1 checks this box; 0 and any other number leave it unchecked. The
                // pass-through and row-uniformity switches below treat any nonzero value as on.
                if(extendProp.Select32Port == 1) {
                    checkBox_32Port9929.Checked = true;
                } else {
                    checkBox_32Port9929.Checked = false;
                }
                #endregion

                #region /* 通道增益 */
                // ScrollBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
                // the three current values must already fit their bars.
                this.hScrollBar_RGain.Value = extendProp.CurrentRed;
                this.hScrollBar_GGain.Value = extendProp.CurrentGreen;
                this.hScrollBar_BGain.Value = extendProp.CurrentBlue;

                // The text boxes are filled from the bars rather than from extendProp, so each box
                // shows exactly the value its bar holds.
                floatNumberTextbox_RedGain.Text = hScrollBar_RGain.Value.ToString();
                floatNumberTextbox_GreenGain.Text = hScrollBar_GGain.Value.ToString();
                floatNumberTextbox_BlueGain.Text = hScrollBar_BGain.Value.ToString();
                #endregion

                #region /* 穿透模式 */
                if(extendProp.PassThroughMode == 0) {
                    checkBox_PassThrough.Checked = false;
                } else {
                    checkBox_PassThrough.Checked = true;
                }
                #endregion

                #region /* 行匀屏 */
                if(extendProp.RowJiangPing == 0) {
                    checkBox_RowJiangPing.Checked = false;
                } else {
                    checkBox_RowJiangPing.Checked = true;
                }
                #endregion

                #region /* r/o配比数值 */
                // ROScale is a double and is converted to decimal for the range test; an
                // out-of-range value keeps the spinner's previous value.
                if((decimal)extendProp.ROScale >= numericUpDown_ROScale.Minimum && (decimal)extendProp.ROScale <= numericUpDown_ROScale.Maximum) {
                    numericUpDown_ROScale.Value = (decimal)extendProp.ROScale;
                }
                #endregion

                #region /* 数模转换系数 */
                SetNumericUpDownControlValue(numericUpDown_FixValue, extendProp.FixValue);
                #endregion

                #region  全亮列消影开关 up+1占空比上限值
                SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointOne, extendProp.ColEliminateUpPointOne);
                SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointTwo, extendProp.ColEliminateUpPointTwo);
                SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointThree, extendProp.ColEliminateUpPointThree);
                #endregion

                #region  全亮列消影开关 全列开启的电压值
                SetNumericUpDownControlValue(numericUpDown_ColUpVoltateOne, extendProp.ColUpVoltageOne);
                SetNumericUpDownControlValue(numericUpDown_ColUpVoltateTwo, extendProp.ColUpVoltageTwo);
                SetNumericUpDownControlValue(numericUpDown_ColUpVoltateThree, extendProp.ColUpVoltageThree);
                #endregion

                #region  全亮列消影开关 全列开启的阈值模式
                SetNumericUpDownControlValue(numericUpDown_CourrentThresholdVoltageOne, extendProp.CurrentThresholdVoltateOne);
                SetNumericUpDownControlValue(numericUpDown_CourrentThresholdVoltageTwo, extendProp.CurrentThresholdVoltateTwo);
                SetNumericUpDownControlValue(numericUpDown_CourrentThresholdVoltageThree, extendProp.CurrentThresholdVoltateThree);
                #endregion

                #region  全亮列消影开关 全亮列开启的驱动能力模式
                SetNumericUpDownControlValue(numericUpDown_ColUpDriveOne, extendProp.ColUpDriveOne);
                SetNumericUpDownControlValue(numericUpDown_ColUpDriveTwo, extendProp.ColUpDriveTwo);
                SetNumericUpDownControlValue(numericUpDown_ColUpDriveThree, extendProp.ColUpDriveThree);
                #endregion

                #region  全亮列消影开关 MODE模式选择控制
                SetNumericUpDownControlValue(numericUpDown_ModePinControlOne, extendProp.ModePinControlOne);
                SetNumericUpDownControlValue(numericUpDown_ModePinControlTwo, extendProp.ModePinControlTwo);
                SetNumericUpDownControlValue(numericUpDown_ModePinControlThree, extendProp.ModePinControlThree);
                #endregion

                #region  起始色道设置
                SetNumericUpDownControlValue(numericUpDown_StartColorOne, extendProp.StartColorOne);
                SetNumericUpDownControlValue(numericUpDown_StartColorTwo, extendProp.StartColorTwo);
                SetNumericUpDownControlValue(numericUpDown_StartColorThree, extendProp.StartColorThree);
                SetNumericUpDownControlValue(numericUpDown_StartColorFour, extendProp.StartColorFour);
                #endregion

                #region  起始扫描设置
                SetNumericUpDownControlValue(numericUpDown_StartScanOne, extendProp.StartScanOne);
                SetNumericUpDownControlValue(numericUpDown_StartScanTwo, extendProp.StartScanTwo);
                SetNumericUpDownControlValue(numericUpDown_StartScanThree, extendProp.StartScanThree);
                SetNumericUpDownControlValue(numericUpDown_StartScanFour, extendProp.StartScanFour);
                #endregion

                #region  合行方式
                SetNumericUpDownControlValue(numericUpDown_RowMergeMode, extendProp.RowMergeMode);
                #endregion

                #region  红绿数据相位
                SetNumericUpDownControlValue(numericUpDown_RedDataPhase, extendProp.RDataPhase);
                SetNumericUpDownControlValue(numericUpDown_GreenDataPhase, extendProp.GDataPhase);
                #endregion

                #region  时钟相位
                SetNumericUpDownControlValue(numericUpDown_LineClockPhase, extendProp.LineClockPhase);
                #endregion

                #region  行输出延时
                SetNumericUpDownControlValue(numericUpDown_LineOutPutDalay, extendProp.LineOutPutDalay);
                #endregion

                #region  消影挡位：总档数
                SetNumericUpDownControlValue(numericUpDown_TotalNumber, extendProp.TotalNumber);
                #endregion

                #region  消影Bank状态
                comboBoxWithTooltip_BankPreset.Items.Clear();
                for(int i = 0; i < _bankPreset.Length; i++) {
                    comboBoxWithTooltip_BankPreset.Items.Add(_bankPreset[i]);
                }
                // BankPreset is an index into the list just rebuilt from _bankPreset and follows
                // the same bounds rule as the mode combo box.
                comboBoxWithTooltip_BankPreset.SelectedIndex = extendProp.BankPreset;
                #endregion

                #region  行通占空比
                comboBoxWithTooltip_LineDutyCycle.Items.Clear();
                // Each duty-cycle entry is shown with two decimals, e.g. 0.5 becomes "0.50" and
                // 33.333 becomes "33.33". LineDutyCycle is then an index into this list, not a
                // duty value.
                foreach(double item in extendProp.LineDutyCycleList) {
                    comboBoxWithTooltip_LineDutyCycle.Items.Add(item.ToString("f2"));
                }
                comboBoxWithTooltip_LineDutyCycle.SelectedIndex = extendProp.LineDutyCycle;
                #endregion

                #region  最新OE脉冲上下限
                SetminPulseLimit(extendProp.OEHiLevel, extendProp.OELoLevel);
                #endregion

                // The incoming property is copied into the working copy only after all controls
                // above are filled. When a handler calls initilize(_extendProperty), the source
                // and target are the same object.
                extendProp.CopyTo(_extendProperty);

                #region  漏电通道值
                // The leakage and gray selectors are rebuilt only when _isIntial is set. Otherwise
                // they keep their current items and selection.
                if(_isIntial) {
                    // DataSource is cleared before the new list is bound so the combo box drops
                    // its old binding and items. "Name" and "Data" refer to properties of
                    // ComboBoxDataSet.
                    this.comboBox_LeakageTotal.DataSource = null;
                    List<ComboBoxDataSet> leakageSet = new List<ComboBoxDataSet>();
                    // One entry is added per leakage channel: a total of 3 gives "Del0", "Del1"
                    // and "Del2" with values 0, 1 and 2. A total of 0 or less binds an empty list
                    // and sets no selection.
                    if(extendProp.CurLeakageTotal > 0) {
                        for(int i = 0; i < extendProp.CurLeakageTotal; i++) {
                            leakageSet.Add(new ComboBoxDataSet("Del" + i, i));
                        }
                    }
                    comboBox_LeakageTotal.DataSource = leakageSet;
                    this.comboBox_LeakageTotal.DisplayMember = "Name";
                    this.comboBox_LeakageTotal.ValueMember = "Data";
                    if(extendProp.CurLeakageTotal > 0) {
                        // An index past the end falls back to the first entry, e.g. a total of 3
                        // with index 5 selects "Del0".
                        if(extendProp.CurLeakageIndex >= extendProp.CurLeakageTotal) {
                            this.comboBox_LeakageTotal.SelectedIndex = 0;
                        } else {
                            this.comboBox_LeakageTotal.SelectedIndex = extendProp.CurLeakageIndex;
                        }
                    }

                    #region  灰度通道值
                    this.comboBox_GraySelect.DataSource = null;
                    List<ComboBoxDataSet> graySet = new List<ComboBoxDataSet>();
                    // Built the same way as the leakage list: a total of 2 gives "Gray0" and
                    // "Gray1", and a CurGrayIndex at or past the total selects index 0.
                    if(extendProp.CurGrayTotal > 0) {
                        for(int i = 0; i < extendProp.CurGrayTotal; i++) {
                            graySet.Add(new ComboBoxDataSet("Gray" + i, i));
                        }
                    }
                    comboBox_GraySelect.DataSource = graySet;
                    this.comboBox_GraySelect.DisplayMember = "Name";
                    this.comboBox_GraySelect.ValueMember = "Data";
                    if(extendProp.CurGrayTotal > 0) {
                        if(extendProp.CurGrayIndex >= extendProp.CurGrayTotal) {
                            this.comboBox_GraySelect.SelectedIndex = 0;
                        }else {
                            this.comboBox_GraySelect.SelectedIndex = extendProp.CurGrayIndex;
                        }
                    }
                    #endregion
                    
                }
               
                #endregion

                #region  暗零电极
                SetNumericUpDownControlValue(numericUpDownVal0, extendProp.ShadowZeroVal0);
                SetNumericUpDownControlValue(numericUpDownVal1, extendProp.ShadowZeroVal1);
                SetNumericUpDownControlValue(numericUpDownVal2, extendProp.ShadowZeroVal2);
                #endregion

                #region  开路检测
                // Any positive GreenOpenDetection turns the switch on; zero or a negative value
                // leaves it off.
                checkBox_OpenTestSwitch.Checked = extendProp.GreenOpenDetection > 0 ? true : false;
                SetNumericUpDownControlValue(numericUpDown_blueOpenTest, extendProp.BlueOpenDetection);
                #endregion

                #region  RGB百分比增益
                SetNumericUpDownControlValue(numericUpDown_redPersentGain, extendProp.RedPresentGain);
                SetNumericUpDownControlValue(numericUpDown_greenPersentGain, extendProp.GreenPresentGain);
                SetNumericUpDownControlValue(numericUpDown_bluePersentGain, extendProp.BluePresentGain);
                #endregion

                #region  首行低灰
                SetNumericUpDownControlValue(numericUpDown_redFirstLineLowGray, extendProp.RedLowGrayFirstLine);
                SetNumericUpDownControlValue(numericUpDown_greenFirstLineLowGray, extendProp.GreenLowGrayFirstLine);
                SetNumericUpDownControlValue(numericUpDown_blueFirstLineLowGray, extendProp.BlueLowGrayFirstLine);
                #endregion

                #region  高灰刷新率
                // highFrequenceNumber counts the list entries before the first one equal to
                // HighNumber, comparing their string forms.
                int highFrequenceNumber = 0;
                comboBox_highNumber.Items.Clear();
                foreach(int highNumber in extendProp.HighNumberList) {
                    comboBox_highNumber.Items.Add(highNumber.ToString());
                }
                // Example: for the list 60, 120, 240 with HighNumber 120, the loop stops at a
                // count of 1. With HighNumber 500 nothing matches and the count reaches 3.
                foreach(int highNumber in extendProp.HighNumberList) {
                    string number = highNumber.ToString();
                    if(number != extendProp.HighNumber.ToString()) {
                        highFrequenceNumber = highFrequenceNumber + 1;
                    } else {
                        break;
                    }
                }
                // A count equal to the list length means nothing matched, so the last item is
                // selected instead: 500 in the example selects index 2, "240". An empty list gives
                // a count of 0, so SelectedIndex becomes -1 and nothing is selected.
                if(highFrequenceNumber == extendProp.HighNumberList.Count) {
                    comboBox_highNumber.SelectedIndex = highFrequenceNumber - 1;
                } else {
                    comboBox_highNumber.SelectedIndex = highFrequenceNumber;
                }
                #endregion

                #region  起始刷新率
                // Same search as for the high refresh rate, applied to StarRefreshRateList and
                // StarRefreshRate.
                int startFrequenceNumber = 0;
                comboBox_StartRefresh.Items.Clear();
                foreach(int startNumber in extendProp.StarRefreshRateList) {
                    comboBox_StartRefresh.Items.Add(startNumber.ToString());
                }
                foreach(int startNumber in extendProp.StarRefreshRateList) {
                    string number = startNumber.ToString();
                    if(number != extendProp.StarRefreshRate.ToString()) {
                        startFrequenceNumber = startFrequenceNumber + 1;
                    } else {
                        break;
                    }
                }
                // An unmatched rate selects the last item, e.g. a count of 4 on a 4-entry list
                // selects index 3.
                if(startFrequenceNumber == _extendProperty.StarRefreshRateList.Count) {
                    comboBox_StartRefresh.SelectedIndex = startFrequenceNumber - 1;
                } else {
                    comboBox_StartRefresh.SelectedIndex = startFrequenceNumber;
                }
                #endregion

                #region  最大亮度
                // This assignment has no range test, so MaxBrightness must lie within the
                // spinner's Minimum..Maximum, or NumericUpDown.Value throws
                // ArgumentOutOfRangeException.
                numericUpDown_maxBrightValue.Value = extendProp.MaxBrightness;
                #endregion

                #region  高频切换
                checkBox_HighFrequence.Checked = extendProp.HighFrequenceStatus > 0 ? true : false;
                #endregion

                #region  低功耗模式
                checkBox_LowPower.Checked = extendProp.IsLowPower;
                #endregion

                #region  预参数帧
                checkBox_PreSwitch.Checked = extendProp.PreParamEnable;
                // The value is assigned only when it lies within the control's range.
                if((decimal)extendProp.PreParamValue >= numericUpDown_PreParamValue.Minimum && (decimal)extendProp.PreParamValue <= numericUpDown_PreParamValue.Maximum) {
                    numericUpDown_PreParamValue.Value = (decimal)extendProp.PreParamValue;
                }
                #endregion
            }
            // Lowered even when ScanBdProp was null, so later user edits reach the handlers again.
            _isChangeValue = false;
        }

        /// <summary>补偿值变化 </summary>
        private void textBox_Conpensate_TextChanged(object sender, EventArgs e) {
            // Same guard as the other handlers here: with no working property yet, or while a fill
            // is in progress, the change is not treated as a user edit.
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            // Empty text is ignored so the box can be cleared while typing without changing the
            // stored value.
            if(textBox_Conpensate.Text == "") {
                return;
            }
            int result = 0;
            // Non-integer text such as "abc" or "12.5" is replaced with "6000". That assignment
            // raises TextChanged again with the flag lowered, so the handler re-enters, parses
            // 6000, and stores and sends it.
            if(!int.TryParse(textBox_Conpensate.Text, out result )){
                textBox_Conpensate.Text = "6000";
                return;
            }
            // The text is known to be an integer at this point and is stored as a double, e.g.
            // "6500" becomes 6500.0.
            double value = Convert.ToDouble(textBox_Conpensate.Text);
            _extendProperty.CompensateValue = value;
            result = _extendProperty.UpdateConpensate(value);
        }

        /// <summary>周期值变化 </summary>
        private void numericUpDown_LineCharge_ValueChanged(object sender, EventArgs e) {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            // The order matters. The property takes the new line charge and UpdateLineCharge runs
            // first. SetBankPreset and GetDefaultConpensate follow, and only then does initilize
            // refresh every control from _extendProperty.
            int lineCharge = (int)numericUpDown_LineCharge.Value;
            _extendProperty.LineCharge = lineCharge;
            _extendProperty.UpdateLineCharge(lineCharge);
            SetBankPreset();
            GetDefaultConpensate();
            // Redraws the whole panel from the updated working property. Because initilize raises
            // _isChangeValue, its own control assignments do not re-enter this handler.
            initilize(_extendProperty);
        }

        /// <summary>误差参数下限值变化 </summary> 
        private void numericUpDown_ErrorBegin_ValueChanged(object sender, EventArgs e) {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            // The int cast truncates the spinner's decimal value toward zero, e.g. 2.7 gives 2.
            int errorBegin = (int)numericUpDown_ErrorBegin.Value;
            _extendProperty.ErrorBegin = errorBegin;
            int result = _extendProperty.UpdateErrorBegin(errorBegin);
            _extendProperty.UpdateErrorBegin(errorBegin);                      
            // Only the compensation text is refreshed after the error-begin update.
            UpdateCompsentionAnd3D(_extendProperty);
        }

        /// <summary>修改界面</summary> 
        private void UpdateCompsentionAnd3D(ChipLS9935BExtendProperty lsData) {
            // Raising the flag keeps textBox_Conpensate_TextChanged from parsing this text and
            // calling UpdateConpensate with the value just read from the property.
            _isChangeValue = true;
            textBox_Conpensate.Text = lsData.CompensateValue.ToString();
            _isChangeValue = false;
        }

        /// <summary>发送扩展参数的接收包是否成功</summary> 
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e) {
            // The handler may run off the UI thread. In that case it is re-run through
            // Control.Invoke, which blocks until the UI thread has called this method with the
            // same sender and arguments.
            if(InvokeRequired == false) {
                #region 发送灯板芯片扩展参数
                string resultString = string.Empty;
                // Success needs all three results at once: AckCode 0, CommResult OK and PackResult
                // ok. Any other combination shows the failure box.
                if(e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.ok) {
                    // A successful reply shows a message only for the "SendScanner_PM" tag;
                    // successful replies with other tags show nothing. Failures are reported for
                    // every tag.
                    if(e.Request.Tag == "SendScanner_PM") {
                        // When the language table has no entry for the key, a built-in Chinese
                        // text is shown instead; the failure branch does the same.
                        if(!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out resultString)) {
                            resultString = "发送成功！";
                        }
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, resultString, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.ASTERISK);
                    }
                } else {
                    if(!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out resultString)) {
                        resultString = "发送失败！";
                    }
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, resultString, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.ERROR);
                }
                #endregion
            } else {
                // The delegate wraps this same method, so the marshalled call takes the
                // InvokeRequired == false branch.
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(
                                                                      CompleteRequestDealing);
                this.Invoke(d, new object[] { sender, e });
            }
        }

        /// <summary>切换行消隐模式的模式 </summary> 
        private void comboBoxWithTooltip_label_EliminateModle_SelectedIndexChanged(object sender, EventArgs e) {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            // The new mode index is stored, UpdateIsRowSwitch and SetBankPreset run, and the
            // property is re-initialised. The result is then copied into the scan board's chip
            // property before the panel is redrawn.
            int selectRowSwitch = comboBoxWithTooltip_EliminateModle.SelectedIndex;
            _extendProperty.SelectRowSwitch = selectRowSwitch;
            _extendProperty.UpdateIsRowSwitch(selectRowSwitch);
            SetBankPreset();
            _extendProperty.Initailize(true);
            // The as cast yields null when the scan board's chip property is not a
            // ChipLS9935BExtendProperty.
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipLS9935BExtendProperty);
            initilize(_extendProperty);
            SetLineChargevalRange(_extendProperty);            
        }

        /// <summary>选择了9929芯片兼容模式</summary> 
        private void checkBox_32Port_CheckedChanged(object sender, EventArgs e) {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            int select = 0;
            // The check box maps to 0 or 1 for Select32Port, matching the equals-1 test used when
            // the panel is filled.
            if(checkBox_32Port9929.Checked) {
                select = 1;
            }
            _extendProperty.Select32Port = select;
            _extendProperty.Update32Port(select);
        }

        /// <summary>蓝色初始化值变化时 </summary> 
        private void numericUpDown_FirstLineBlue_ValueChanged(object sender, EventArgs e) {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            GetFirstLineData();
        }

        /// <summary>绿色初始化值变化时 </summary> 
        private void numericUpDown_FirstLineGreen_ValueChanged(object sender, EventArgs e) {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            GetFirstLineData();
        }

        /// <summary>红色初始化值变化时 </summary> 
        private void numericUpDown_FirstLineRed_ValueChanged(object sender, EventArgs e) {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            GetFirstLineData();
        }

        /// <summary>
        /// Shared by the three first-line handlers. It always reads all three spinners, so changing
        /// one colour sends the current red, green and blue together, e.g. 10, 20, 30 after green
        /// is changed to 20. It has no guard of its own and relies on its callers' checks.
        /// </summary>
        private void GetFirstLineData() {
            int red = (int)numericUpDown_FirstLineRed.Value;
            int green = (int)numericUpDown_FirstLineGreen.Value;
            int blue = (int)numericUpDown_FirstLineBlue.Value;
            _extendProperty.FirstLineRed = red;
            _extendProperty.FirstLineGreen = green;
            _extendProperty.FirstLineBlue = blue;
            _extendProperty.UpdateFirstLine(red, green, blue);
            // After UpdateFirstLine, the compensation, gamma and contrast values are re-read from
            // the property.
            UpdateCompsentionAndGamma(_extendProperty);
        }

        /// <summary>修改界面</summary> 
        private void UpdateCompsentionAndGamma(ChipLS9935BExtendProperty lsData) {
            // A null property returns before the flag is raised, so this method never leaves the
            // flag set.
            if(lsData == null) {
                return;
            }
            _isChangeValue = true;
            textBox_Conpensate.Text = lsData.CompensateValue.ToString();
            textBox_minGama.Text = lsData.GammaStartValue.ToString();
            textBox_MaxGama.Text = lsData.GammaMaxValue.ToString();
            // Same range test as in initilize: an out-of-range GammaShift keeps the spinner's
            // current value.
            if(lsData.GammaShift >= textBox_GammaStep.Minimum && lsData.GammaShift <= textBox_GammaStep.Maximum) {
                textBox_GammaStep.Value = lsData.GammaShift;
            }
            textBox_contrast.Text = lsData.ContrastValue.ToString();
            textBox_MaxGama.Text = lsData.GammaMaxValue.ToString();
            _isChangeValue = false;
        }

        /// <summary>导入测试图片文件 </summary>
        private void crystalButton_LoadTestData_Click(object sender, EventArgs e) {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            // The using block disposes the dialog once the file name is taken, including when the
            // user cancels.
            using(System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog()) {
                string strFilter = "";
                // strFilter is empty, so the dialog lists only .txt files.
                op.Filter = strFilter + "(*.txt)|*.txt";

                // Cancelling or closing the dialog leaves the property untouched.
                if(op.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                    return;
                }
                string filepath = op.FileName;
                _extendProperty.LoadTestMode(filepath);
            }
        }

        /// <summary>选中了穿透模式 </summary> 
        private void checkBox_PassThrough_CheckedChanged(object sender, EventArgs e) {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            // The check state is passed on in two forms: PassThroughMode gets 0 or 1, while
            // UpdatePassThrough gets the bool.
            int select = 0;
            if(checkBox_PassThrough.Checked) {
                select = 1;
            }
            bool check = checkBox_PassThrough.Checked;
            _extendProperty.PassThroughMode = select;
            _extendProperty.UpdatePassThrough(check);
        }

        /// <summary>数模转换系数值变化 </summary> 
        private void numericUpDown_FixValue_ValueChanged(object sender, EventArgs e) {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            int fixValue = (int)numericUpDown_FixValue.Value;
            // This handler and the R/O scale handler both read both spinners, so a change to
            // either one stores and sends the current pair together.
            double roScale = (double)numericUpDown_ROScale.Value;
            _extendProperty.FixValue = fixValue;
            _extendProperty.ROScale = roScale;
            _extendProperty.UpdateFixvalueAndROScale(fixValue, roScale);
            UpdateCompsentionAnd3D(_extendProperty);
        }

        /// <summary>R/O配比值变化 </summary> 
        private void numericUpDown_ROScale_ValueChanged(object sender, EventArgs e) {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            int fixValue = (int)numericUpDown_FixValue.Value;
            double roScale = (double)numericUpDown_ROScale.Value;
            _extendProperty.FixValue = fixValue;
            _extendProperty.ROScale = roScale;
            _extendProperty.UpdateFixvalueAndROScale(fixValue, roScale);
            UpdateCompsentionAnd3D(_extendProperty);
        }

        /// <summary>全亮列消影开关 up+1阈值模式 </summary> 
        private void numericUpDown_ColEliminateUpPointOne_ValueChanged(object sender, EventArgs e) {
            // SetBankPreset runs even when SetColEliminateUpPoint returns early, because the guard
            // sits inside the helper; it therefore also runs while _isChangeValue is raised.
            SetColEliminateUpPoint();
            SetBankPreset();
        }

        /// <summary>全亮列消影开关 up+1阈值模式 </summary> 
        private void numericUpDown_ColEliminateUpPointTwo_ValueChanged(object sender, EventArgs e) {
            SetColEliminateUpPoint();
            SetBankPreset();
        }

        /// <summary>全亮列消影开关 up+1阈值模式 </summary> 
        private void numericUpDown_ColEliminateUpPointThree_ValueChanged(object sender, EventArgs e) {
            SetColEliminateUpPoint();
            SetBankPreset();
        }

        /// <summary>up+1占空比上限值  </summary>
        private void SetColEliminateUpPoint() {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            int pointOne = (int)numericUpDown_ColEliminateUpPointOne.Value;
            int pointTwo = (int)numericUpDown_ColEliminateUpPointTwo.Value;
            int pointThree = (int)numericUpDown_ColEliminateUpPointThree.Value;
            _extendProperty.ColEliminateUpPointOne = pointOne;
            _extendProperty.ColEliminateUpPointTwo = pointTwo;
            _extendProperty.ColEliminateUpPointThree = pointThree;
            // The three thresholds are written to the property fields, then passed to
            // UpdateColEliminateUpPoint as one set.
            _extendProperty.UpdateColEliminateUpPoint(pointOne, pointTwo, pointThree);
        }

        /// <summary>全列开启电压值  </summary>
        private void SetColUpVoltate() {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            int pointOne = (int)numericUpDown_ColUpVoltateOne.Value;
            int pointTwo = (int)numericUpDown_ColUpVoltateTwo.Value;
            int pointThree = (int)numericUpDown_ColUpVoltateThree.Value;
            _extendProperty.ColUpVoltageOne = pointOne;
            _extendProperty.ColUpVoltageTwo = pointTwo;
            _extendProperty.ColUpVoltageThree = pointThree;
            _extendProperty.UpdateColUpVoltage(pointOne, pointTwo, pointThree);
        }

        /// <summary>阈值模式 </summary>
        private void SetCourrentThresholdVoltage() {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            int pointOne = (int)numericUpDown_CourrentThresholdVoltageOne.Value;
            int pointTwo = (int)numericUpDown_CourrentThresholdVoltageTwo.Value;
            int pointThree = (int)numericUpDown_CourrentThresholdVoltageThree.Value;
            _extendProperty.CurrentThresholdVoltateOne = pointOne;
            _extendProperty.CurrentThresholdVoltateTwo = pointTwo;
            _extendProperty.CurrentThresholdVoltateThree = pointThree;
            _extendProperty.UpdateCurrentThresholdVoltate(pointOne, pointTwo, pointThree);
        }

        /// <summary>驱动能力模式 </summary>
        private void SetColUpDrive() {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            int pointOne = (int)numericUpDown_ColUpDriveOne.Value;
            int pointTwo = (int)numericUpDown_ColUpDriveTwo.Value;
            int pointThree = (int)numericUpDown_ColUpDriveThree.Value;
            _extendProperty.ColUpDriveOne = pointOne;
            _extendProperty.ColUpDriveTwo = pointTwo;
            _extendProperty.ColUpDriveThree = pointThree;
            _extendProperty.UpdateColUpDrive(pointOne, pointTwo, pointThree);
        }

        /// <summary>Mode模式选择控制  </summary>
        private void SetModePinControl() {
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            int pointOne = (int)numericUpDown_ModePinControlOne.Value;
            int pointTwo = (int)numericUpDown_ModePinControlTwo.Value;
            int pointThree = (int)numericUpDown_ModePinControlThree.Value;
            _extendProperty.ModePinControlOne = pointOne;
            _extendProperty.ModePinControlTwo = pointTwo;
            _extendProperty.ModePinControlThree = pointThree;
            _extendProperty.UpdateModePinControl(pointOne, pointTwo, pointThree);
            // After the update, the max gamma and the open-detection controls are re-read from the
            // property so they show its current values.
            textBox_MaxGama.Text = _extendProperty.GammaMaxValue.ToString();
            checkBox_OpenTestSwitch.Checked = _extendProperty.GreenOpenDetection > 0 ? true : false;
            SetNumericUpDownControlValue(numericUpDown_blueOpenTest, _extendProperty.BlueOpenDetection);
        }

        /// <summary>全亮列开启的电压值 </summary>
        private void numericUpDown_ColUpVoltateOne_ValueChanged(object sender, EventArgs e) {
            // Same pattern as the up-point handlers: the helper guards itself, and SetBankPreset
            // runs regardless.
            SetColUpVoltate();
            SetBankPreset();
        }

        /// <summary>全亮列开启的电压值 </summary>
        private void numericUpDown_ColUpVoltateTwo_ValueChanged(object sender, EventArgs e) {
            SetColUpVoltate();
            SetBankPreset();
        }

        /// <summary>全亮列开启的电压值 </summary>
        private void numericUpDown_ColUpVoltateThree_ValueChanged(object sender, EventArgs e) {
            SetColUpVoltate();
            SetBankPreset();
        }

        /// <summary>全亮列开启的阈值模式</summary>
        private void numericUpDown_CourrentThresholdVoltageOne_ValueChanged(object sender, EventArgs e) {
            // Each of the three threshold spinners sends all three values through the shared
            // helper, then calls SetBankPreset.
            SetCourrentThresholdVoltage();
            SetBankPreset();
        }

        /// <summary>全亮列开启的阈值模式</summary>
        private void numericUpDown_CourrentThresholdVoltageTwo_ValueChanged(object sender, EventArgs e) {
            SetCourrentThresholdVoltage();
            SetBankPreset();
        }

        /// <summary>全亮列开启的阈值模式</summary>
        private void numericUpDown_CourrentThresholdVoltageThree_ValueChanged(object sender, EventArgs e) {
            SetCourrentThresholdVoltage();
            SetBankPreset();
        }

        /// <summary>全亮列开启的驱动能力模式</summary>
        private void numericUpDown_ColUpDriveOne_ValueChanged(object sender, EventArgs e) {
            // Each drive spinner sends the full set of three drive values, so the values stay in
            // step on every change.
            SetColUpDrive();
            SetBankPreset();
        }

        /// <summary>全亮列开启的驱动能力模式</summary>
        private void numericUpDown_ColUpDriveTwo_ValueChanged(object sender, EventArgs e) {
            SetColUpDrive();
            SetBankPreset();
        }

        /// <summary>全亮列开启的驱动能力模式</summary>
        private void numericUpDown_ColUpDriveThree_ValueChanged(object sender, EventArgs e) {
            SetColUpDrive();
            SetBankPreset();
        }

        /// <summary>MODE模式选择控制</summary>
        private void numericUpDown_ModePinControlOne_ValueChanged(object sender, EventArgs e) {
            // Unlike the other three-value groups, a mode-pin change also refreshes gamma and
            // open-detection controls inside the helper.
            SetModePinControl();
            SetBankPreset();
        }

        /// <summary>MODE模式选择控制</summary>
        private void numericUpDown_ModePinControlTwo_ValueChanged(object sender, EventArgs e) {
            SetModePinControl();
            SetBankPreset();
        }

        /// <summary>MODE模式选择控制</summary>
        private void numericUpDown_ModePinControlThree_ValueChanged(object sender, EventArgs e) {
            SetModePinControl();
            SetBankPreset();
        }

        /// <summary> 起始色道设置 </summary>
        private void SetStartColor() {
            // Four start-colour values are stored and passed together, unlike the three-value
            // groups above.
            if(_extendProperty == null || _isChangeValue) {
                return;
            }
            int pointOne = (int)numericUpDown_StartColorOne.Value;
            int pointTwo = (int)numericUpDown_StartColorTwo.Value;
            int pointThree = (int)numericUpDown_StartColorThree.Value;
            int pointFour = (int)numericUpDown_StartColorFour.Value;
            _extendProperty.StartColorOne = pointOne;
            _extendProperty.StartColorTwo = pointTwo;
            _extendProperty.StartColorThree = pointThree;
            _extendProperty.StartColorFour = pointFour;
            _extendProperty.UpdateStartColor(pointOne, pointTwo, pointThree, pointFour);
        }
    }
}
