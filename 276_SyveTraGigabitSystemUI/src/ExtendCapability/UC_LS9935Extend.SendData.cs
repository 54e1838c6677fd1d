/*
 * Event handlers that copy the control panel's values into the shared `_ls9935Secial.ls9935Data`
 * object and push each change through the matching `_ls9935Secial` Update method. `SendData`
 * broadcasts the resulting data to the scan boards as a fixed sequence of write requests plus one
 * gamma-table file write. Its completions come back through `OnWriteCompleteRequest` on the UI
 * thread. Nearly every handler first checks `_ls9935Secial` and `_isChangeValue`, so values put
 * into the controls while that flag is set are not written back into the data. Several handlers
 * end by calling `initilize`, `UpdataParam` or `UpdataGamma` to refresh dependent controls.
 */
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Nova.Equipment.Protocol.TGProtocol;
    using Nova.IO.Port;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.DataClass;
    using SyveTra.GigabitSystem.Files;
    using SyveTra.GigabitSystem.LS9935Caculater;
    using SyveTra.Message.Client;
    using Nova.Message.Common;
    using Nova.Windows.Forms;

    public partial class UC_LS9935Extend : UC_ChipExtendBase
    {
        private void numericUpDown_redFirstLineLowGray_ValueChanged(object sender, EventArgs e)
        {
            // Any of the three low-gray controls funnels into one shared method, so all three
            // channels are rewritten together on every change.
            this.SetFirstLineLowGray();
        }

        private void numericUpDown_greenFirstLineLowGray_ValueChanged(object sender, EventArgs e)
        {
            this.SetFirstLineLowGray();
        }

        private void numericUpDown_blueFirstLineLowGray_ValueChanged(object sender, EventArgs e)
        {
            this.SetFirstLineLowGray();
        }

        /// <summary>
        /// Reads all three first-line low-gray controls, stores them in `ls9935Data`, then hands
        /// the same values to `UpdateLowGrayFirstLine`. Does nothing when `_ls9935Secial` is null
        /// or `_isChangeValue` is set.
        /// </summary>
        private void SetFirstLineLowGray()
        {
            if (null == this._ls9935Secial || this._isChangeValue)
            {
                return;
            }
            // `NumericUpDown.Value` is decimal; the int cast truncates toward zero, so 12.9
            // becomes 12.
            int red = (int)this.numericUpDown_redFirstLineLowGray.Value;
            int green = (int)this.numericUpDown_greenFirstLineLowGray.Value;
            int blue = (int)this.numericUpDown_blueFirstLineLowGray.Value;
            this._ls9935Secial.ls9935Data.RedLowGrayFirstLine = red;
            this._ls9935Secial.ls9935Data.GreenLowGrayFirstLine = green;
            this._ls9935Secial.ls9935Data.BlueLowGrayFirstLine = blue;
            this._ls9935Secial.UpdateLowGrayFirstLine(red, green, blue);
        }

        private void numericUpDown_redPersentGain_ValueChanged(object sender, EventArgs e)
        {
            this.SetPreCurrent();
        }

        private void numericUpDown_greenPersentGain_ValueChanged(object sender, EventArgs e)
        {
            this.SetPreCurrent();
        }

        private void numericUpDown_bluePersentGain_ValueChanged(object sender, EventArgs e)
        {
            this.SetPreCurrent();
        }

        /// <summary>
        /// Mirrors `SetFirstLineLowGray` for the per-channel gain controls: all three values are
        /// stored in `ls9935Data` and passed to `UpdatePreCurrent` in one call.
        /// </summary>
        private void SetPreCurrent()
        {
            if (null == this._ls9935Secial || this._isChangeValue)
            {
                return;
            }
            int red = (int)this.numericUpDown_redPersentGain.Value;
            int green = (int)this.numericUpDown_greenPersentGain.Value;
            int blue = (int)this.numericUpDown_bluePersentGain.Value;
            this._ls9935Secial.ls9935Data.RedPresentGain = red;
            this._ls9935Secial.ls9935Data.GreenPresentGain = green;
            this._ls9935Secial.ls9935Data.BluePresentGain = blue;
            this._ls9935Secial.UpdatePreCurrent(red, green, blue);
        }

        /// <summary>
        /// Clamps `value` into the control's `Minimum`..`Maximum` before assigning it, since
        /// assigning an out-of-range `Value` to a `NumericUpDown` throws. For example, with a range
        /// of 0..255, 300 is shown as 255 and -5 as 0.
        /// </summary>
        private void SetNumericUpDownControlValue(NumericUpDown control, int value)
        {
            if (value < control.Minimum)
            {
                control.Value = control.Minimum;
            }
            else if (value > control.Maximum)
            {
                control.Value = control.Maximum;
            }
            else
            {
                control.Value = value;
            }
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // `ApplyData` runs before `SendData`, so the requests carry whatever `ApplyData`
            // leaves in `ls9935Data`. Nothing runs when `_ls9935Secial` is null.
            if (null != this._ls9935Secial)
            {
                this.ApplyData();
                this.SendData();
            }
        }

        /// <summary>
        /// Broadcasts the current settings to every sender, port and scan board. The order is PM
        /// data, the three DM blocks, GCLK phase, GCLK high, subfields, refresh count per VS, OE
        /// data, and finally the gamma table as a file. Each data-dependent request is skipped when
        /// its data is null.
        /// </summary>
        private void SendData()
        {
            // Sending stops before anything is built when there is no server proxy, no selected
            // port, or no `ls9935Data`.
            if (null == this._serverProxy || null == this.SelectedPortName ||
                null == this._ls9935Secial.ls9935Data)
            {
                return;
            }

            PackageRequestWriteData request;

            if (null != this._ls9935Secial.ls9935Data.PmData)
            {
                // This request has no completion callback, so its outcome is never reported to the
                // user.
                request = TGProtocolParser.SetScanner_DMSecond(this.SelectedPortName,
                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                               "Send9929PmData", false,
                                                               this._ls9935Secial.ls9935Data.PmData, null, null);
                this._serverProxy.SendRequestWriteData(request);
            }
            if (null != this._ls9935Secial.ls9935Data.DmFirstData)
            {
                // The DM and OE requests register `OnWriteCompleteRequest`, so a failure on any of
                // them shows an error box, keyed by the tag string passed here.
                request = TGProtocolParser.SetScanner_DMWSP(this.SelectedPortName,
                                                            SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                            SystemAddress.PORT_BROADCAST_ADDRESS,
                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                            "SetScanner_DMWSP", false,
                                                            this._ls9935Secial.ls9935Data.DmFirstData, null,
                                                            this.OnWriteCompleteRequest);
                this._serverProxy.SendRequestWriteData(request);
            }
            if (null != this._ls9935Secial.ls9935Data.DmSecondData)
            {
                request = TGProtocolParser.SetScanner_DMThird(this.SelectedPortName,
                                                              SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                              SystemAddress.PORT_BROADCAST_ADDRESS,
                                                              SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                              "SetScanner_DMThird", false,
                                                              this._ls9935Secial.ls9935Data.DmSecondData, null,
                                                              this.OnWriteCompleteRequest);
                this._serverProxy.SendRequestWriteData(request);
            }
            if (null != this._ls9935Secial.ls9935Data.DmThridData)
            {
                request = TGProtocolParser.SetScanner_DMFirst(this.SelectedPortName,
                                                              SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                              SystemAddress.PORT_BROADCAST_ADDRESS,
                                                              SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                              "SetScanner_DMFirst", false,
                                                              this._ls9935Secial.ls9935Data.DmThridData, null,
                                                              this.OnWriteCompleteRequest);
                this._serverProxy.SendRequestWriteData(request);
            }

            // The GCLK, subfield and refresh-per-VS requests are sent unconditionally from here
            // on. They read `PositiveScan`/`NegetiveScan` from `ls9935Data` and the subfield and
            // refresh settings from `_scanBdProp`.
            if (null != this._ls9935Secial)
            {
                request = TGProtocolParser.SetGclkPhase(this.SelectedPortName,
                                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                        "", false,
                                                        this._ls9935Secial.ls9935Data.PositiveScan, null, null);
                this._serverProxy.SendRequestWriteData(request);
                request = TGProtocolParser.SetGclkHigh(this.SelectedPortName,
                                                       SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                       SystemAddress.PORT_BROADCAST_ADDRESS,
                                                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                       "", false,
                                                       this._ls9935Secial.ls9935Data.NegetiveScan, null, null);
                this._serverProxy.SendRequestWriteData(request);
                request = TGProtocolParser.SetSubField(this.SelectedPortName,
                                                       SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                       SystemAddress.PORT_BROADCAST_ADDRESS,
                                                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                                                       false, this._scanBdProp.SubFields,
                                                       this._scanBdProp.SubFieldPart, null, null);
                this._serverProxy.SendRequestWriteData(request);


                request = TGProtocolParser.SetRefNumPerVs(this.SelectedPortName,
                                                          SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                          SystemAddress.PORT_BROADCAST_ADDRESS,
                                                          SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "",
                                                          false, this._scanBdProp.RefNumPerVs, null, null);
                this._serverProxy.SendRequestWriteData(request);

                // The OE request's tag "SetScanner_OE" is the only one `OnWriteCompleteRequest`
                // treats as the signal to show a success message. Because it is queued after the
                // DM blocks, a full send shows at most one success box.
                if (null != this._ls9935Secial.ls9935Data.LS9935OEData)
                {
                    request = TGProtocolParser.SetScanner_OE(this.SelectedPortName,
                                                             SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                             SystemAddress.PORT_BROADCAST_ADDRESS,
                                                             SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                             "SetScanner_OE", false,
                                                             this._ls9935Secial.ls9935Data.LS9935OEData, null,
                                                             this.OnWriteCompleteRequest);
                    this._serverProxy.SendRequestWriteData(request);
                }
                if (null != this._ls9935Secial.ls9935Data.GameTable)
                {
                    // Rebuilds `GameTable` before writing it out. `GammaValue` is stored in
                    // tenths, so 22 becomes 2.2. The top value is scaled by the brightness
                    // percentage: `GammaMaxValue` 4000 with `MaxBrightness` 50 gives 4000 × 50 /
                    // 100 = 2000, truncated to int.
                    this._ls9935Secial.GetGamaTable(
                        this._scanBdProp.GammaValue / 10.0F,
                        this._ls9935Secial.ls9935Data.GammaStartValue,
                        this._ls9935Secial.ls9935Data.GammaShift,
                        (int)(this._ls9935Secial.ls9935Data.GammaMaxValue *
                              this._ls9935Secial.ls9935Data.MaxBrightness / 100.0F));
                    // The table is written to a temporary file first, because the gamma upload is
                    // a file write (`SendRequestWriteFile`) that reads
                    // `ConstValue.TEMP_GAMMA_FILE` rather than an in-memory array.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
                                                     this._ls9935Secial.ls9935Data.GameTable, true);
                    var requestFile = TGProtocolParser.SetRedGammaTable(this.SelectedPortName,
                                                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                        "SetRedGammaTable", false,
                                                                        ConstValue.TEMP_GAMMA_FILE, 0,
                                                                        null, null);
                    this._serverProxy.SendRequestWriteFile(requestFile);
                }

            }
        }

        /// <summary>
        /// Completion callback for the tagged write requests. When called off the UI thread it
        /// re-invokes itself through `Invoke`, so the message boxes are always shown on the thread
        /// that owns the control.
        /// </summary>
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string msgShow = string.Empty;
                // A request counts as successful only when all three results agree: zero ack code,
                // communication OK and package OK. Anything else falls to the error branch,
                // whatever its tag.
                if (0 == e.Request.AckCode && CommResults.OK == e.Request.CommResult &&
                    PackageResults.ok == e.Request.PackResult)
                {
                    if (e.Request.Tag == "SetScanner_OE")
                    {
                        if (
                            !CustomTransform.GetLanguageString("SendExtendDataSuccessd", this._hsTable,
                                                               out msgShow))
                        {
                            msgShow = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msgShow, string.Empty,
                                                              MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    // Every failed tagged request shows its own error box, so several failing DM
                    // or OE writes produce several boxes.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this._hsTable, out msgShow))
                    {
                        msgShow = "发送失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msgShow, string.Empty,
                                                          MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // `Invoke` blocks the calling thread until the UI thread has run the handler,
                // including while a modal message box stays open.
                CompletePackageRequestEventHandler invoker = this.OnWriteCompleteRequest;
                this.Invoke(invoker, new object[] { sender, e });
            }
        }

        private void crystalButton_DefaultGamma_Click(object sender, EventArgs e)
        {
            // Both the special object and its data must exist, because `UpdataGamma` reads default
            // gamma values from `_ls9935Secial`.
            if (null == this._ls9935Secial || null == this._ls9935Secial.ls9935Data)
            {
                return;
            }
            this.UpdataGamma();
        }

        /// <summary>
        /// Asks `_ls9935Secial` for the default gray start value and gamma step count, then shows
        /// them in the gamma start and step controls. Called after changes that can alter the
        /// clock-derived gamma defaults.
        /// </summary>
        private void UpdataGamma()
        {
            int grayStartValue, gammaStemCount;
            this._ls9935Secial.GetGammaDefaultClock(out grayStartValue, out gammaStemCount);
            this.textBox_minGama.Text = grayStartValue.ToString();
            this.textBox_GammaStep.Value = gammaStemCount;
        }

        /// <summary>
        /// Applies a typed field frequency. Empty text is ignored so the user can clear the box
        /// while typing.
        /// </summary>
        private void textBox_Frame_TextChanged(object sender, EventArgs e)
        {
            if (this.textBox_Frame.Text == "")
            {
                return;
            }

            if (null == this._scanBdProp || null == this._ls9935Secial || this._isChangeValue)
            {
                return;
            }
            int frame = 0;
            // Non-numeric text is replaced with "60". Assigning `Text` raises this handler again,
            // and "60" then parses and passes the lower bound, so 60 is applied unless
            // `_isChangeValue` is set.
            if (!int.TryParse(this.textBox_Frame.Text, out frame))
            {
                this.textBox_Frame.Text = "60";
                return;
            }
            // Frequencies below 30 are left unapplied: typing "25" keeps the previous
            // `FriedFreuquance` in `ls9935Data`.
            if (Convert.ToInt32(this.textBox_Frame.Text) >= 30)
            {
                this._ls9935Secial.ls9935Data.FriedFreuquance =
                    Convert.ToInt32(this.textBox_Frame.Text);
                this._ls9935Secial.UpdateFieldFrequency(Convert.ToInt32(this.textBox_Frame.Text));
            }
        }

        /// <summary>
        /// Clamps `realValue` into a `NumericUpDown`'s range before assigning it; other control
        /// types are left untouched. The bounds are cast to int, so a decimal `Maximum` of 10.5
        /// clamps 11 to 10.
        /// </summary>
        private void SetControlValue(Control ctrl, int realValue)
        {
            if (ctrl is NumericUpDown)
            {
                NumericUpDown num = (NumericUpDown) ctrl;
                int min = (int) num.Minimum;
                int max = (int) num.Maximum;
                if (realValue < min)
                {
                    num.Value = min;
                }
                else if (realValue > max)
                {
                    num.Value = max;
                }
                else
                {
                    num.Value = realValue;
                }
            }
        }

        /// <summary>
        /// Keeps the compensation text within 1000..30000 when focus leaves the box. The comparison
        /// uses the int-truncated value, so "30000.9" truncates to 30000 and stays as typed, while
        /// "999.5" truncates to 999 and becomes "1000". Values in range keep their original text,
        /// decimals included.
        /// </summary>
        private void textBox_Conpensate_Validating(object sender, CancelEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox textBox = (TextBox) sender;
                try
                {
                    double value = Convert.ToDouble(textBox.Text.Trim());
                    if ((int) value > 30000)
                    {
                        textBox.Text = "30000";
                    }
                    else if ((int) value < 1000)
                    {
                        textBox.Text = "1000";
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    textBox.Text = "6000";
                }
            }
        }

        /// <summary>
        /// The same clamping pattern for the jump value, with the range -64..64. Because of
        /// truncation, "-64.5" is kept, while "-65" becomes "-64".
        /// </summary>
        private void textBox_redJumpTwo_Validating(object sender, CancelEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox textBox = (TextBox) sender;
                try
                {
                    double value = Convert.ToDouble(textBox.Text.Trim());
                    if ((int) value > 64)
                    {
                        textBox.Text = "64";
                    }
                    else if ((int) value < -64)
                    {
                        textBox.Text = "-64";
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    textBox.Text = "0";
                }
            }
        }

        /// <summary>
        /// Stores the pre-parameter switch and value, applies them with `UpdatePreParam`, then
        /// shows `CompensateValue` as it stands after that call in the compensation box.
        /// </summary>
        private void checkBox_PreSwitch_CheckedChanged(object sender, EventArgs e)
        {
            if (null == this._ls9935Secial || this._isChangeValue)
            {
                return;
            }
            bool isOpen = this.checkBox_PreSwitch.Checked;
            double value = (Double)this.numericUpDown_PreParamValue.Value;
            this._ls9935Secial.ls9935Data.PreParamEnable = isOpen;
            this._ls9935Secial.ls9935Data.PreParamValue = value;
            this._ls9935Secial.UpdatePreParam(isOpen, value);
            this.textBox_Conpensate.Text = this._ls9935Secial.ls9935Data.CompensateValue.ToString();
        }

        /// <summary>
        /// Same update as the checkbox handler, but it does not refresh `textBox_Conpensate`
        /// afterwards.
        /// </summary>
        private void numericUpDown_PreParamValue_ValueChanged(object sender, EventArgs e)
        {
            if (null == this._ls9935Secial || this._isChangeValue)
            {
                return;
            }
            bool isOpen = this.checkBox_PreSwitch.Checked;
            double value = (Double)this.numericUpDown_PreParamValue.Value;
            this._ls9935Secial.ls9935Data.PreParamEnable = isOpen;
            this._ls9935Secial.ls9935Data.PreParamValue = value;
            this._ls9935Secial.UpdatePreParam(isOpen, value);
        }

        private void numericUpDown_blueOpenTest_ValueChanged(object sender, EventArgs e)
        {
            this.SetOpenTestInfo(false);
        }

        private void crystalButton_Test_Click(object sender, EventArgs e)
        {
            this.SetOpenTestInfo(true);
        }

        private void checkBox_OpenTestSwitch_CheckedChanged(object sender, EventArgs e)
        {
            this.SetOpenTestInfo(false);
        }

        /// <summary>
        /// Collects the open-detection settings. `isClick` is 1 only when the Test button triggers
        /// it. The green value is the switch state as 1 or 0, and the blue value is the numeric
        /// control. Only green and blue are stored in `ls9935Data`; the click flag goes to
        /// `UpdateOpenDetection` alone.
        /// </summary>
        private void SetOpenTestInfo(bool isClick)
        {
            if (null == this._ls9935Secial || this._isChangeValue)
            {
                return;
            }
            int isClickValue = isClick ? 1 : 0;
            int greenValue = this.checkBox_OpenTestSwitch.Checked ? 1 : 0;
            int blueValue = (int)this.numericUpDown_blueOpenTest.Value;
            this._ls9935Secial.ls9935Data.GreenOpenDetection = greenValue;
            this._ls9935Secial.ls9935Data.BlueOpenDetection = blueValue;
            this._ls9935Secial.UpdateOpenDetection(isClickValue, greenValue, blueValue);

        }

        /// <summary>
        /// Changing the high number updates the data and copies the whole `ls9935Data` into
        /// `_scanBdProp.LS9935Data`. That copy comes before `initilize` and `UpdataGamma`, so
        /// anything they read from `_scanBdProp` already carries the new value.
        /// </summary>
        private void comboBox_highNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._isChangeValue || null == this._ls9935Secial)
            {
                return;
            }
            // `SelectedItem` is converted with `Convert.ToInt32`, so each combo item must be
            // convertible to an integer.
            int highNumber = Convert.ToInt32(this.comboBox_highNumber.SelectedItem);
            this._ls9935Secial.ls9935Data.HighNumber = highNumber;
            this._ls9935Secial.UpdateHighNumber(highNumber);
            this._ls9935Secial.ls9935Data.CopyTo(this._scanBdProp.LS9935Data);
            this.initilize();
            this.UpdataGamma();
        }

        /// <summary>
        /// Unlike the high-number handler, this refreshes through `UpdataParam` (`ApplyData` then
        /// `initilize`) and does not copy into `_scanBdProp.LS9935Data`.
        /// </summary>
        private void comboBox_StartRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._isChangeValue || null == this._ls9935Secial)
            {
                return;
            }
            int startRefresh = Convert.ToInt32(this.comboBox_StartRefresh.SelectedItem);
            this._ls9935Secial.ls9935Data.StarRefreshRate = startRefresh;
            this._ls9935Secial.UpdateStartRefresh(startRefresh);
            this.UpdataParam();
            this.UpdataGamma();
        }

        /// <summary>
        /// Toggling high frequency stores the status as 1 or 0, then recomputes the default clock
        /// phase with the new status in place. That new phase is stored before `UpdataParam`
        /// refreshes the controls.
        /// </summary>
        private void checkBox_HighFrequence_CheckedChanged(object sender, EventArgs e)
        {
            if (this._isChangeValue || null == this._ls9935Secial)
            {
                return;
            }
            int highFrequenceStatus = 0;
            if (checkBox_HighFrequence.Checked)
            {
                highFrequenceStatus = 1;
            }
            this._ls9935Secial.ls9935Data.HighFrequenceStatus = highFrequenceStatus;
            this._ls9935Secial.UpdateHighFrequenceStatus(highFrequenceStatus);
            int clkPhase = _ls9935Secial.GetDefaultClock();
            this._ls9935Secial.ls9935Data.ClockPhase = clkPhase;
            this.UpdataParam();
        }

        /// <summary>
        /// Applies a typed system clock, then mirrors the data into `_scanBdProp.LS9935Data` and
        /// refreshes the gamma defaults that depend on it.
        /// </summary>
        private void textBox_sysClkAndPhase_TextChanged(object sender, EventArgs e)
        {
            if (this._isChangeValue || null == this._ls9935Secial)
            {
                return;
            }

            if (this.textBox_sysClkAndPhase.Text == "")
            {
                return;
            }

            int sysClk = 0;
            // Non-numeric text is replaced with "125". Setting `Text` re-enters this handler,
            // which then applies 125 as the clock unless `_isChangeValue` is set.
            if (!Int32.TryParse(this.textBox_sysClkAndPhase.Text, out sysClk))
            {
                this.textBox_sysClkAndPhase.Text = "125";
                return;
            }

            this._ls9935Secial.ls9935Data.SystemClock = Convert.ToInt32(this.textBox_sysClkAndPhase.Text);
            this._ls9935Secial.UpdateSystemClock(Convert.ToInt32(this.textBox_sysClkAndPhase.Text));
            this._ls9935Secial.ls9935Data.CopyTo(this._scanBdProp.LS9935Data);
            this.UpdataGamma();
        }

        private void checkBox_GammaParameter_CheckedChanged(object sender, EventArgs e)
        {
            // Only shows or hides the gamma parameter panel. There is no `_isChangeValue` guard,
            // so it also follows checkbox changes made from code.
            this.panel_GammaParan.Visible = checkBox_GammaParameter.Checked;
        }

        private void numericUpDown_maxBrightValue_ValueChanged(object sender, EventArgs e)
        {
            if (this._isChangeValue || null == this._ls9935Secial)
            {
                return;
            }
            // The value goes only to `UpdateMaxBright`; `MaxBrightness` in `ls9935Data` is not
            // written here, though `SendData` scales the gamma top value by it.
            int value = (int)this.numericUpDown_maxBrightValue.Value;
            this._ls9935Secial.UpdateMaxBright(value);
        }

        /// <summary>
        /// Writes the controls back through `ApplyData`, then reloads them with `initilize`. Both
        /// are skipped when `_scanBdProp` or `_ls9935Secial` is null.
        /// </summary>
        private void UpdataParam()
        {
            if (null == this._scanBdProp || null == this._ls9935Secial)
            {
                return;
            }
            this.ApplyData();
            this.initilize();
        }

        /// <summary>
        /// Seeds an `LSExtendUI` with the total-number control's current visibility, range and
        /// label. `GetTotalNumberShowValue` then adjusts it for the decode type by ref, and the
        /// result is copied back onto the three controls.
        /// </summary>
        private void UpdateTotalNumberShow(DecodeType decodeType)
        {
            LSExtendUI lsUi = new LSExtendUI();

            lsUi.IsVisible = this.numericUpDown_TotalNumber.Visible;
            lsUi.TotalMaxValue = (int)this.numericUpDown_TotalNumber.Maximum;
            lsUi.TotalMinValue = (int)this.numericUpDown_TotalNumber.Minimum;
            lsUi.LableStr = this.label_TotalNumber.Text;

            this.GetTotalNumberShowValue(decodeType, ref lsUi);

            //更新界面上的值
            this.label_TotalNumber.Visible = this.numericUpDown_TotalNumber.Visible =this.label_TotalNumberRange.Visible= lsUi.IsVisible;
            // Label text and range are updated only when the control ends up visible; a hidden
            // control keeps its old range. A range of 1..128 displays as "(1~128)".
            if (lsUi.IsVisible)
            {
                this.label_TotalNumber.Text = lsUi.LableStr;
                // `Minimum` is set before `Maximum`. `NumericUpDown` raises `Maximum` to a new
                // `Minimum` that exceeds it and pulls `Value` into the range, so the pair cannot
                // throw.
                this.numericUpDown_TotalNumber.Minimum = lsUi.TotalMinValue;
                this.numericUpDown_TotalNumber.Maximum = lsUi.TotalMaxValue;
                this.label_TotalNumberRange.Text = "(" + lsUi.TotalMinValue.ToString() + "~" + lsUi.TotalMaxValue.ToString() + ")";
            }

            this.label_TotalNumber.Refresh();
            this.numericUpDown_TotalNumber.Refresh();
            this.label_TotalNumberRange.Refresh();
        }

        private void label_TotalNumber_TextChanged(object sender, EventArgs e)
        {
            // Setting the label text inside `UpdateTotalNumberShow` raises this handler again only
            // when the text actually differs. Repeated calls settle once `GetTotalNumberShowValue`
            // returns the same label.
            this.UpdateTotalNumberShow(this._scanBdProp.StandardLedModuleProp.DecType);
        }

        private void checkBox_LowPower_CheckedChanged(object sender, EventArgs e)
        {
            if (this._isChangeValue || null == this._ls9935Secial)
            {
                return;
            }
            // Stores the low-power flag and applies it through `UpdateLowPower`.
            this._ls9935Secial.ls9935Data.IsLowPower = this.checkBox_LowPower.Checked;
            this._ls9935Secial.UpdateLowPower(this.checkBox_LowPower.Checked);
        }

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // `components` holds designer-created components and is disposed only on an explicit
            // dispose, not from a finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
