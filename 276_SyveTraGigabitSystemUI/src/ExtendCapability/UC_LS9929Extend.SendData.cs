/*
 * Sends the LS9929 chip settings held in _ls9929Secial and _scanBdProp to every scanner board as
 * broadcast write requests through _serverProxy, and reports the result of selected requests in a
 * message box. It also holds the control's UI event handlers, which edit those settings. Most
 * handlers write the new value into _ls9929Secial.ls9929Data and call the matching update method
 * on _ls9929Secial. Many then copy the data into _scanBdProp.LS9929Data and refresh the view
 * through initilize, UpdataGamma or UpdateRelatedParam. The shared _isChangeValue flag is raised
 * while code sets control values itself, so that handlers checking it return at once instead of
 * writing back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.LS9929Caculater;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.Control;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_LS9929Extend : UC_ChipExtendBase
    {
        #region 数据发送
        private void SendData()
        {
            // Nothing is sent when there is no proxy, no selected port or no chip data; the method
            // returns silently and no message is shown.
            if (_serverProxy == null || SelectedPortName == null || _ls9929Secial == null || _ls9929Secial.ls9929Data == null)
            {
                return;
            }

            // One package variable is reused for each request. Each request is handed to the proxy
            // as soon as it is built, so a block that is null is simply skipped and the rest are
            // still sent.
            PackageRequestWriteData writeDataPackage;
            if (_ls9929Secial.ls9929Data.PmData != null)
            {
                // The PM block is sent with SetScanner_DMSecond and no completion callback, so its
                // outcome never reaches OnWriteCompleteRequest.
                writeDataPackage = TGProtocolParser.SetScanner_DMSecond(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Send9929PmData", false, _ls9929Secial.ls9929Data.PmData,
                                                null, null);
                _serverProxy.SendRequestWriteData(writeDataPackage);
            }

            if (_ls9929Secial.ls9929Data.DmFirstData != null)
            {
                // DmFirstData goes out through SetScanner_DMWSP, DmSecondData through
                // SetScanner_DMThird and DmThridData through SetScanner_DMFirst. Each of these
                // three passes OnWriteCompleteRequest, so a failure of any of them shows the error
                // box.
                writeDataPackage = TGProtocolParser.SetScanner_DMWSP(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMWSP", false, _ls9929Secial.ls9929Data.DmFirstData, null,
                                                OnWriteCompleteRequest);
                _serverProxy.SendRequestWriteData(writeDataPackage);
            }

            if (_ls9929Secial.ls9929Data.DmSecondData != null)
            {
                writeDataPackage = TGProtocolParser.SetScanner_DMThird(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMThird", false, _ls9929Secial.ls9929Data.DmSecondData, null,
                                               OnWriteCompleteRequest);
                _serverProxy.SendRequestWriteData(writeDataPackage);
            }

            if (_ls9929Secial.ls9929Data.DmThridData != null)
            {
                writeDataPackage = TGProtocolParser.SetScanner_DMFirst(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_DMFirst", false, _ls9929Secial.ls9929Data.DmThridData,
                                               null, OnWriteCompleteRequest);
                _serverProxy.SendRequestWriteData(writeDataPackage);
            }

            if (_ls9929Secial != null)
            {
                //发送相位
                writeDataPackage = TGProtocolParser.SetGclkPhase(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                             SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, _ls9929Secial.ls9929Data.PositiveScan, null, null);
                _serverProxy.SendRequestWriteData(writeDataPackage);

                writeDataPackage = TGProtocolParser.SetGclkHigh(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                             SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, _ls9929Secial.ls9929Data.NegetiveScan, null, null);
                _serverProxy.SendRequestWriteData(writeDataPackage);

                writeDataPackage = TGProtocolParser.SetSubField(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                           SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, _scanBdProp.SubFields, _scanBdProp.SubFieldPart, null, null);
                _serverProxy.SendRequestWriteData(writeDataPackage);

                writeDataPackage = TGProtocolParser.SetRefNumPerVs(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                            SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, _scanBdProp.RefNumPerVs, null, null);
                _serverProxy.SendRequestWriteData(writeDataPackage);

                if (_ls9929Secial.ls9929Data.LS9929OEData != null)
                {
                    // The tag "SetScanner_OE" is the one OnWriteCompleteRequest checks before it
                    // shows the success box, so a successful send reports success only through
                    // this request.
                    writeDataPackage = TGProtocolParser.SetScanner_OE(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScanner_OE", false, _ls9929Secial.ls9929Data.LS9929OEData, null, OnWriteCompleteRequest);
                    _serverProxy.SendRequestWriteData(writeDataPackage);
                }

                if (_ls9929Secial.ls9929Data.GameTable != null)
                {

                    // When GammaValue is 254, the red table in _scanBdProp overwrites the start of
                    // GameTable, copying RedGammaTable.Length entries, before the file is written.
                    // With any other value the chip's own table is sent unchanged.
                    if (_scanBdProp.GammaValue == 254)
                    {
                        Array.Copy(_scanBdProp.RedGammaTable, _ls9929Secial.ls9929Data.GameTable, _scanBdProp.RedGammaTable.Length);
                    }
                    // The gamma table is sent as a file rather than as a data block: the table is
                    // first written to the temp file, and that file path is then passed to the
                    // file write request.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, _ls9929Secial.ls9929Data.GameTable, true);
                    PackageRequestWriteFile packageGmaR = TGProtocolParser.SetRedGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                        SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRedGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0, null, null);
                    _serverProxy.SendRequestWriteFile(packageGmaR);
                }
            }
        }

        /// <summary>
        /// Completion callback for the tagged write requests. A request counts as successful only
        /// when AckCode is 0, the communication result is Succeed and the package result is ok.
        /// Messages are looked up in _hsTable by key, and built-in text is used when a key is
        /// missing.
        /// </summary>
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // The proxy may raise this callback on another thread. Message boxes must be shown on
            // the UI thread, so the else branch marshals the call back to the UI thread.
            if (this.InvokeRequired == false)
            {
                string content = string.Empty;

                if (e.Request.AckCode == 0
                    && e.Request.CommResult == Nova.IO.Port.CommResults.Succeed
                    && e.Request.PackResult == PackageResults.ok)
                {
                    // A success on any tag other than "SetScanner_OE" is silent.
                    if (e.Request.Tag == "SetScanner_OE")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out content))
                        {
                            content = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, content, "", MessageBoxButtons.OK,
                                      MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out content))
                    {
                        content = "发送失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, content, "", MessageBoxButtons.OK,
                                  MessageBoxIconType.Error);
                }
            }
            else
            {
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(OnWriteCompleteRequest);
                // Invoke blocks until the re-entered call, now on the UI thread, has shown and
                // closed its box.
                this.Invoke(handler, new object[] { sender, e });
            }
        }
        #endregion

        #region 控件Changed & Validating
        /// <summary>
        /// Skips its work while _isChangeValue is set, so a programmatic change to the selected
        /// index does not write the sort order back into the chip data.
        /// </summary>
        private void comboBox_RGBSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9929Secial == null
                || _isChangeValue)
            {
                return;
            }

            int index = this.comboBox_RGBSort.SelectedIndex;
            _ls9929Secial.ls9929Data.RGBSQ = index;
            _ls9929Secial.UpdataSetRGBSeq9929(index);
            // Changing the RGB order can change the start scan and start colour values, so the
            // eight numeric boxes are reloaded from the data.
            SetStartScanAndStartColor(_ls9929Secial.ls9929Data);
        }

        /// <summary>
        /// Raises _isChangeValue around the eight assignments so that value-changed handlers
        /// checking the flag ignore these programmatic updates. Each value must lie within its
        /// control's Minimum and Maximum, or the NumericUpDown setter throws and the flag stays
        /// set.
        /// </summary>
        private void SetStartScanAndStartColor(LS9929Data lsData)
        {
            _isChangeValue = true;

            numericUpDown_StartColorOne.Value = lsData.StartColorOne;
            numericUpDown_StartColorTwo.Value = lsData.StartColorTwo;
            numericUpDown_StartColorThree.Value = lsData.StartColorThree;
            numericUpDown_StartColorFour.Value = lsData.StartColorFour;

            numericUpDown_StartScanOne.Value = lsData.StartScanOne;
            numericUpDown_StartScanTwo.Value = lsData.StartScanTwo;
            numericUpDown_StartScanThree.Value = lsData.StartScanThree;
            numericUpDown_StartScanFour.Value = lsData.StartScanFour;

            _isChangeValue = false;
        }

        /// <summary>
        /// Unlike most handlers here, this one does not check _isChangeValue, so it also runs when
        /// the index is set from code.
        /// </summary>
        private void comboBox_GraySelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9929Secial == null)
            {
                return;
            }

            int index = comboBox_GraySelect.SelectedIndex;
            this._ls9929Secial.ls9929Data.CurGrayIndex = index;
            _ls9929Secial.SetCurGrayIndex(index);
            // The chip data is copied into the board properties before UpdateRelatedParam reads
            // them.
            _ls9929Secial.ls9929Data.CopyTo(this._scanBdProp.LS9929Data);

            UpdateRelatedParam(_scanBdProp.LS9929Data);
            // The default-gamma button handler is called directly with null arguments, so the
            // gamma table is rebuilt for the new gray level.
            crystalButton_DefaultGamma_Click(null, null);
        }

        private void comboBox_LeakageTotal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9929Secial == null)
            {
                return;
            }

            int index = comboBox_LeakageTotal.SelectedIndex;
            this._ls9929Secial.ls9929Data.CurLeakageIndex = index;
            _ls9929Secial.SetCurLeakageIndex(index);
            // As with the gray selection, the leakage choice is copied into _scanBdProp before the
            // related parameters are refreshed.
            _ls9929Secial.ls9929Data.CopyTo(this._scanBdProp.LS9929Data);

            UpdateRelatedParam(_scanBdProp.LS9929Data);
        }

        /// <summary>
        /// Clamps realValue into the control's range instead of letting the Value setter throw. For
        /// example, with Minimum 0 and Maximum 100, 150 becomes 100 and -5 becomes 0. Controls that
        /// are not NumericUpDown are left unchanged.
        /// </summary>
        private void SetControlValue(System.Windows.Forms.Control ctrl, int realValue)
        {
            if (ctrl is NumericUpDown)
            {
                NumericUpDown numeric = (NumericUpDown)ctrl;
                int minValue = (int)numeric.Minimum;
                int maxValue = (int)numeric.Maximum;

                if (realValue < minValue)
                {
                    numeric.Value = minValue;
                }
                else if (realValue > maxValue)
                {
                    numeric.Value = maxValue;
                }
                else
                {
                    numeric.Value = realValue;
                }
            }
        }

        /// <summary>
        /// Validating handler for the OE text box. It keeps the integer part within OELoLevel..63
        /// by rewriting the text, and never sets e.Cancel, so focus always moves on. For example,
        /// with OELoLevel 5, "70.5" becomes "63" and "4.9" truncates to 4 and becomes "5". Text
        /// that does not parse becomes "0".
        /// </summary>
        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            string content = string.Empty;
            double value = 0;

            try
            {
                value = Convert.ToDouble(txtBox.Text.Trim());

                // The cast truncates toward zero, so "63.8" counts as 63 and is kept as typed.
                if ((int)value > 63) //异常处理OE---63-oelow
                {
                    txtBox.Text = "63";
                }
                else if ((int)value < _ls9929Secial.ls9929Data.OELoLevel)
                {
                    txtBox.Text = _ls9929Secial.ls9929Data.OELoLevel.ToString();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                txtBox.Text = "0";
            }
        }

        /// <summary>
        /// Keeps the jump value within -64..64 by rewriting out-of-range text; text that does not
        /// parse becomes "0". The check uses the truncated integer, so "64.7" is seen as 64 and
        /// left as typed.
        /// </summary>
        private void textBox_redJumpTwo_Validating(object sender, CancelEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            string content = string.Empty;
            double value = 0;

            try
            {
                value = Convert.ToDouble(txtBox.Text.Trim());

                if ((int)value > 64)
                {
                    txtBox.Text = "64";
                }
                else if ((int)value < -64)
                {
                    txtBox.Text = "-64";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                txtBox.Text = "0";
            }
        }

        /// <summary>
        /// Only toggles the visibility of the gamma parameter panel; no data changes.
        /// </summary>
        private void checkBox_GammaParameter_CheckedChanged(object sender, EventArgs e)
        {
            panel_GammaParan.Visible = checkBox_GammaParameter.Checked;
        }

        private void numericUpDown_maxBrightValue_ValueChanged(object sender, EventArgs e)
        {
            if (_isChangeValue
                || _ls9929Secial == null)
            {
                return;
            }
            _ls9929Secial.UpdateMaxBright((int)numericUpDown_maxBrightValue.Value);
        }

        /// <summary>
        /// ApplyData runs before initilize, so the controls are rebuilt from the data as just
        /// applied. Nothing happens until both the board properties and the chip data exist.
        /// </summary>
        private void UpdataParam()
        {
            if (_scanBdProp == null || _ls9929Secial == null)
            {
                return;
            }

            ApplyData();
            initilize();
        }


        private void comboBox_highNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue
                || _ls9929Secial == null)
            {
                return;
            }
            // The selected item is converted to an int, so the combo's items must be numeric.
            int value = Convert.ToInt32(comboBox_highNumber.SelectedItem);
            _ls9929Secial.ls9929Data.HighNumber = value;
            _ls9929Secial.UpdateHighNumber(value);
            _ls9929Secial.ls9929Data.CopyTo(this._scanBdProp.LS9929Data);
            // The data is copied into _scanBdProp before initilize and UpdataGamma run, so both
            // see the new high number.
            initilize();

            UpdataGamma();
        }

        private void comboBox_StartRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue
                || _ls9929Secial == null)
            {
                return;
            }
            int value = Convert.ToInt32(comboBox_StartRefresh.SelectedItem);
            _ls9929Secial.ls9929Data.StarRefreshRate = value;
            // Unlike the high-number handler, this one does not copy the data into _scanBdProp
            // itself. It goes through UpdataParam, which calls ApplyData and initilize, before the
            // gamma refresh.
            _ls9929Secial.UpdateStartRefresh(value);
            UpdataParam();

            UpdataGamma();
        }

        private void checkBox_Is9929Simplied_CheckedChanged(object sender, EventArgs e)
        {
            if (_isChangeValue
                || _ls9929Secial == null)
            {
                return;
            }
            _ls9929Secial.ls9929Data.IsSimplyfy = checkBox_Is9929Simplied.Checked;
            // The simplified mode is stored, applied and copied to the board properties, but no
            // view refresh follows.
            _ls9929Secial.SetJianMode(_ls9929Secial.ls9929Data.IsSimplyfy);
            _ls9929Secial.ls9929Data.CopyTo(this._scanBdProp.LS9929Data);
        }

        private void checkBox_HighFrequence_CheckedChanged(object sender, EventArgs e)
        {
            if (_isChangeValue
               || _ls9929Secial == null)
            {
                return;
            }
            // The check box maps to 1 when checked and 0 when cleared.
            int value = 0;
            if (checkBox_HighFrequence.Checked)
            {
                value = 1;
            }
            _ls9929Secial.ls9929Data.HighFrequenceStatus = value;
            _ls9929Secial.UpdateHighFrequenceStatus(value);
            // Switching the high-frequency mode resets ClockPhase to the default clock that
            // _ls9929Secial gives for the new mode, before the parameters are re-applied.
            int SysClock = _ls9929Secial.GetDefaultClock();
            _ls9929Secial.ls9929Data.ClockPhase = SysClock;
            UpdataParam();
        }

        private void textBox_sysClkAndPhase_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue
               || _ls9929Secial == null)
            {
                return;
            }

            // An empty box is allowed while the user is editing, and nothing is applied.
            if (textBox_sysClkAndPhase.Text == "")
            { return; }

            int value = 0;
            if (!int.TryParse(textBox_sysClkAndPhase.Text, out value))
            {
                // Setting the text raises TextChanged again. The nested call parses 125 and
                // applies it, so invalid input ends up applying 125.
                textBox_sysClkAndPhase.Text = "125";
                return;
            }

            // The text has already parsed as an int, so these conversions cannot fail here.
            _ls9929Secial.ls9929Data.SystemClock = Convert.ToInt32(textBox_sysClkAndPhase.Text);
            _ls9929Secial.UpdateSystemClock(Convert.ToInt32(textBox_sysClkAndPhase.Text));
            _ls9929Secial.ls9929Data.CopyTo(this._scanBdProp.LS9929Data);

            UpdataGamma();


        }


        private void textBox_redJumpOne_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue
               || _ls9929Secial == null)
            {
                return;
            }

            // The parsed value is used only as a gate: SetRGBJump runs only when the text is a
            // valid number. The same applies to the green and blue handlers below.
            double value = 0;
            if (!double.TryParse(textBox_redJumpOne.Text, out value))
            {
                return;
            }
            SetRGBJump();

        }

        private void textBox_greenJumpOne_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue
               || _ls9929Secial == null)
            {
                return;
            }

            double value = 0;
            if (!double.TryParse(textBox_greenJumpOne.Text, out value))
            {
                return;
            }
            SetRGBJump();

        }

        private void textBox_blueJumpOne_TextChanged(object sender, EventArgs e)
        {
            if (_isChangeValue
              || _ls9929Secial == null)
            {
                return;
            }

            double value = 0;
            if (!double.TryParse(textBox_blueJumpOne.Text, out value))
            {
                return;
            }
            SetRGBJump();

        }


        /// <summary>
        /// 小间距调整时的配置刷新
        /// </summary>
        /// <param name="decodeType"></param>
        private void UpdateTotalNumberShow(DecodeType decodeType)
        {
            // Builds the description from the control's current state, lets
            // GetTotalNumberShowValue adjust it by ref for the decode type, and then applies it
            // back.
            LSExtendUI lsExtend = new LSExtendUI();
            lsExtend.IsVisible = this.numericUpDown_TotalNumber.Visible;
            lsExtend.TotalMaxValue = (int)numericUpDown_TotalNumber.Maximum;
            lsExtend.TotalMinValue = (int)numericUpDown_TotalNumber.Minimum;
            lsExtend.LableStr = this.label_TotalNumber.Text;
            GetTotalNumberShowValue(decodeType, ref lsExtend);
            // Label text and range are copied only when the result is visible; a hidden result
            // keeps the old range. Minimum is set before Maximum. If the new minimum exceeds the
            // old maximum, the Minimum setter raises Maximum first, and the next line then sets
            // the final value.
            if (lsExtend.IsVisible)
            {
                this.label_TotalNumber.Text = lsExtend.LableStr;
                this.numericUpDown_TotalNumber.Minimum = lsExtend.TotalMinValue;
                this.numericUpDown_TotalNumber.Maximum = lsExtend.TotalMaxValue;
                //设置TotalNumber范围
                label_TotalNumberRange.Text = "(" + lsExtend.TotalMinValue + "~" + lsExtend.TotalMaxValue + ")";
            }
            // The three controls are shown or hidden together.
            this.label_TotalNumber.Visible = label_TotalNumberRange.Visible = this.numericUpDown_TotalNumber.Visible = lsExtend.IsVisible;
            this.label_TotalNumber.Refresh();
            this.numericUpDown_TotalNumber.Refresh();
            this.label_TotalNumberRange.Refresh();
        }

        private void label_TotalNumber_TextChanged(object sender, EventArgs e)
        {
            // Setting label_TotalNumber.Text inside UpdateTotalNumberShow raises this event again
            // whenever the new text differs from the old.
            UpdateTotalNumberShow(_scanBdProp.StandardLedModuleProp.DecType);
        }
        #endregion

        /// <summary>
        /// Standard form disposal: the designer's component container is disposed only on an
        /// explicit dispose, and the base control is always disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
