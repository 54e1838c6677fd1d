using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ColorMessageCommon;
using HardwareFunctionManager.Mode;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The page's handlers that the tree does not hold (written for the build), by section: colour
    /// gamut (the state read back, a gamut clicked, Save behind its progress box, advanced, the
    /// B-mode coefficients), the cards' function checks, new HDR (read on load, send with its
    /// overwrite boxes, 固化, restore, the boxes and their scroll bars), low delay, the dynamic
    /// engine (read on load, switch, brightness) and the VM binding reset.
    /// </summary>
    public partial class UC_OneScreenEffectAdjust
    {
        /// <summary>
        /// Gamut states the scanner reports and takes. 0xFF (closed) is the accessor's; the codes of
        /// the standard gamuts and the custom one are PLACEHOLDERS (nobody in the tree names them).
        /// </summary>
        private const byte ColorClose = 0xFF;
        private const byte ColorBT709 = 0x00;
        private const byte ColorBT2020 = 0x01;
        private const byte ColorCustom = 0x02;
        private const byte ColorDCI = 0x03;

        /// <summary>The gamut state read from the screen: its radio button and coefficients.</summary>
        private void ReadColorUIByVM(byte data, byte[] coefData)
        {
            _coefData = coefData;
            radioButton_AMode.Checked = true;
            radioButton_close.Checked = data == ColorClose;
            radioButton_bt709.Checked = data == ColorBT709;
            radioButton_bt2020.Checked = data == ColorBT2020;
            radioButton_custom.Checked = data == ColorCustom;
            radioButton_DCI.Checked = data == ColorDCI;
        }

        /// <summary>Coefficients are on the screen: they may be saved now.</summary>
        private void OpreationBTEnable()
        {
            crystalButton_Save.Enabled = true;
        }

        /// <summary>
        /// The gamut save is done (the VM raises this on its reply thread): its progress box closes.
        /// </summary>
        private void CloseProcessWindow()
        {
            if (InvokeRequired)
            {
                Invoke(new CloseProcessFormDele(CloseProcessWindow));
                return;
            }
            if (_processForm != null && !_processForm.IsDisposed)
            {
                _processForm.Close();
            }
            _processForm = null;
        }

        /// <summary>The screen has no colour management: the standard-gamut panel is off.</summary>
        private void UpdatePanelA()
        {
            panelA.Enabled = false;
        }

        /// <summary>The source hint under the gamut choice is shown while HDR is on.</summary>
        private void SetDviStr(bool hdrState)
        {
            label_DVI.Visible = hdrState;
        }

        /// <summary>The save button is off while the VM saves to the hardware.</summary>
        private void SetSaveByVM(bool enable)
        {
            if (InvokeRequired)
            {
                Invoke(new SetSaveByVMDel(SetSaveByVM), enable);
                return;
            }
            crystalButto_save.Enabled = enable;
        }

        /// <summary>The colour page's B-mode coefficients (its own task): sent to the screen.</summary>
        private void SetBModeData(byte[] bColorData)
        {
            bMata = bColorData;
            _isBNoStart = false;
            _vm.CmdUpLoadCoef(bColorData);
        }

        /// <summary>The colour page switched gamut restore off.</summary>
        private void isBNoStart()
        {
            _isBNoStart = true;
        }

        /// <summary>The colour-management tool changed the gamut: the page reads the screen again.</summary>
        private void SetColorGamutType(ColorGamut colorType)
        {
            if (InvokeRequired)
            {
                Invoke(new SetColorGamutTypeDel(SetColorGamutType), colorType);
                return;
            }
            CmdReadScreenEffect(Isshow3DMode);
        }

        private void SetColorGamutEnable(ColorEnable colorEnable)
        {
            if (InvokeRequired)
            {
                Invoke(new SetColorGamutEnableDele(SetColorGamutEnable), colorEnable);
                return;
            }
            CmdReadScreenEffect(Isshow3DMode);
        }

        /// <summary>
        /// A gamut chosen by the user goes to the screen. Click, not CheckedChanged: ReadColorUIByVM's
        /// read-back sets Checked and sends nothing.
        /// </summary>
        private void radioButton_Color_Click(object sender, EventArgs e)
        {
            byte data = ColorClose;
            switch (((RadioButton)sender).Name)
            {
                case "radioButton_bt709":
                    data = ColorBT709;
                    break;
                case "radioButton_bt2020":
                    data = ColorBT2020;
                    break;
                case "radioButton_DCI":
                    data = ColorDCI;
                    break;
                case "radioButton_custom":
                    data = ColorCustom;
                    break;
                default:
                    break;
            }
            _vm.CmdSetColorState(data);
        }

        /// <summary>
        /// 保存色域: the gamut is stored on the screen behind a progress box, which CloseProcessWindow
        /// closes once the VM reports the save.
        /// </summary>
        private void crystalButton_Save_Click(object sender, EventArgs e)
        {
            _processForm = new Form_ProcessingEx();
            _processForm.StartPosition = FormStartPosition.CenterParent;
            _processForm.IsShowCancelButton = false;
            _processForm.ProcessText = "正在保存色域...";
            SendSaveColorManage();
            _processForm.ShowDialog(this);
        }

        /// <summary>
        /// The colour-management tool (NICC, which the window ends as it closes) is started unless it
        /// runs already. The tool is not in the tree: the failure to start it is logged.
        /// </summary>
        private void crystalButton_advanced_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.Diagnostics.Process.GetProcessesByName(NICCProcessName).Length == 0)
                {
                    System.Diagnostics.Process.Start(NICCEXEPath, Arguments);
                }
            }
            catch (Exception ex)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(ex.ToString());
                WriteNetInfoToList(NICCEXEPath + ": " + ex.Message, System.Drawing.Color.Red);
            }
        }

        /// <summary>
        /// The new HDR page needs the scanner's HDR mode, the dynamic engine (ABL) both cards' ABL.
        /// </summary>
        private void FunctionSupportJudge()
        {
            Dictionary<SendFunction, bool> senderFunctions;
            Dictionary<ScanFunction, bool> scannerFunctions;
            _vm.ReadSenderFunctionSupport(out senderFunctions);
            _vm.ReadScannerFunctionSupport(out scannerFunctions);
            bool support;
            _isSupportNewHDR = scannerFunctions.TryGetValue(ScanFunction.HDRMode, out support) && support;
            _isSupportABL = senderFunctions.TryGetValue(SendFunction.ABL, out support) && support
                && scannerFunctions.TryGetValue(ScanFunction.ABL, out support) && support;
        }

        private void ReadScanBdParam()
        {
            _vm.ReadScanBdParam();
        }

        /// <summary>The new HDR page's parameters read back from the sender and the scanner.</summary>
        private void InitHDRParameter()
        {
            if (!_isSupportNewHDR)
            {
                return;
            }
            hDRSenderParameter = _vm.ReadHDRSenderParameter();
            hDRScanParameter = _vm.ReadHDRScannerParameter();
            hDRUIParameter.HDRSenderParam = hDRSenderParameter;
            hDRUIParameter.HDRScanParam = hDRScanParameter;
            SetNumeric(numericUpDown_peakBrightness, hDRScanParameter.IsReWriteScreenMaxBright
                ? hDRScanParameter.ReWriteScreenMaxBrightReWrite : hDRScanParameter.ScreenMaxBright);
            checkBox_peakBrightnessOverwrite.Checked = hDRScanParameter.IsReWriteScreenMaxBright;
            SetNumeric(numericUpDown_contentMaxBrightness, hDRSenderParameter.IsReWriteSourceMaxBright
                ? hDRSenderParameter.RewriteSourceMaxBright : hDRSenderParameter.SourceMaxBright);
            checkBox_contentMaxBrightness.Checked = hDRSenderParameter.IsReWriteSourceMaxBright;
            SetNumeric(numericUpDown_lowGrayCompensation, hDRScanParameter.LowPayValue);
            SetNumeric(numericUpDown_lightCompensation, hDRScanParameter.SurroundLightingValue);
            SetNumeric(numericUpDown_clipLevel, hDRScanParameter.ClipLevel);
        }

        /// <summary>
        /// The new HDR page's boxes into the parameters read on load, sent to the sender and the scanner
        /// with the HDR gamma table and the global brightness; the mode and PQ combo boxes hold no items
        /// (the tree gives none), so both modes go back as read.
        /// </summary>
        private void crystalButton_hdrSend_Click(object sender, EventArgs e)
        {
            _vm.NotifyMessage(sending, "正在发送...", System.Drawing.Color.Green);
            hDRScanParameter.IsReWriteScreenMaxBright = checkBox_peakBrightnessOverwrite.Checked;
            if (hDRScanParameter.IsReWriteScreenMaxBright)
            {
                hDRScanParameter.ReWriteScreenMaxBrightReWrite = (int)numericUpDown_peakBrightness.Value;
            }
            else
            {
                hDRScanParameter.ScreenMaxBright = (int)numericUpDown_peakBrightness.Value;
            }
            hDRSenderParameter.IsReWriteSourceMaxBright = checkBox_contentMaxBrightness.Checked;
            if (hDRSenderParameter.IsReWriteSourceMaxBright)
            {
                hDRSenderParameter.RewriteSourceMaxBright = (int)numericUpDown_contentMaxBrightness.Value;
            }
            else
            {
                hDRSenderParameter.SourceMaxBright = (int)numericUpDown_contentMaxBrightness.Value;
            }
            hDRScanParameter.LowPayValue = (int)numericUpDown_lowGrayCompensation.Value;
            hDRScanParameter.SurroundLightingValue = (int)numericUpDown_lightCompensation.Value;
            hDRScanParameter.ClipLevel = (int)numericUpDown_clipLevel.Value;
            if (_vm.SendHDRSenderParameter(hDRSenderParameter) && _vm.SendHDRScanParameter(hDRScanParameter)
                && _vm.SendGammaTable(hDRUIParameter) && _vm.SendGlobalBrightness())
            {
                _vm.NotifyMessage(sendSuccess, "发送成功!", System.Drawing.Color.Green);
            }
            else
            {
                _vm.NotifyMessage(sendFail, "发送失败!", System.Drawing.Color.Red);
            }
        }

        private void crystalButton_solidify_Click(object sender, EventArgs e)
        {
            _vm.NotifyMessage(solidify, "正在固化...", System.Drawing.Color.Green);
            if (_vm.SendSolidify())
            {
                _vm.NotifyMessage(saveParamsSuccess, "固化成功!", System.Drawing.Color.Green);
            }
            else
            {
                _vm.NotifyMessage(saveParamsFail, "固化失败!", System.Drawing.Color.Red);
            }
        }

        /// <summary>The brightness boxes back to brightDefaultValue, the others to defaultValue, and sent.</summary>
        private void crystalButton_restore_Click(object sender, EventArgs e)
        {
            numericUpDown_peakBrightness.Value = brightDefaultValue;
            numericUpDown_contentMaxBrightness.Value = brightDefaultValue;
            numericUpDown_lowGrayCompensation.Value = defaultValue;
            numericUpDown_lightCompensation.Value = defaultValue;
            numericUpDown_clipLevel.Value = defaultValue;
            crystalButton_hdrSend_Click(null, null);
        }

        /// <summary>Each new HDR box moves its scroll bar (same name after the prefix, same parent)...</summary>
        private void numericUpDown_newHDR_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown box = (NumericUpDown)sender;
            ((HScrollBar)box.Parent.Controls[box.Name.Replace("numericUpDown_", "hScrollBar_")]).Value = (int)box.Value;
        }

        /// <summary>...and each scroll bar its box.</summary>
        private void hScrollBar_newHDR_Scroll(object sender, ScrollEventArgs e)
        {
            HScrollBar bar = (HScrollBar)sender;
            SetNumeric((NumericUpDown)bar.Parent.Controls[bar.Name.Replace("hScrollBar_", "numericUpDown_")], e.NewValue);
        }

        /// <summary>
        /// The dynamic engine's peak and maximum brightness and its state. PLACEHOLDER layout: peak
        /// in data[0], maximum in data[1]; on when status[0] is 0x01, the code OpenDynamicEngineToHW
        /// writes to open it (0x05 closes it).
        /// </summary>
        private void ReadPeakBrightness()
        {
            byte[] data;
            byte[] status;
            if (!_vm.ReadPeakBrightnessToHW(out data, out status) || data == null || data.Length < 2)
            {
                return;
            }
            numericUpDown_Peak.Value = data[0];
            numericUpDown_Max.Value = data[1];
            checkBox_DynamicEngine.Checked = status != null && status.Length > 0 && status[0] == 0x01;
        }

        /// <summary>
        /// Sender low delay clicked: the binding (OnPropertyChanged) has put the box's state in the VM's
        /// EnableSenderLowDelay before Click, and the VM writes it to the sending cards.
        /// </summary>
        private void checkBox_SenderLowDelay_Click(object sender, EventArgs e)
        {
            _vm.CmdSetScreenSenderLowDelayEnable();
        }

        /// <summary>Receiving-card low delay clicked: EnableScannerLowDelay, bound as above, is written.</summary>
        private void checkBox_ScanLowDelay_Click(object sender, EventArgs e)
        {
            _vm.CmdSetScreenScanLowDelayEnable();
        }

        /// <summary>
        /// The dynamic engine switched: opened with the peak and maximum brightness in the layout
        /// ReadPeakBrightness reads (peak in data[0], maximum in data[1]), or closed.
        /// </summary>
        private void checkBox_DynamicEngine_Click(object sender, EventArgs e)
        {
            _vm.OpenDynamicEngine(new byte[] { (byte)numericUpDown_Peak.Value, (byte)numericUpDown_Max.Value }, checkBox_DynamicEngine.Checked);
        }

        /// <summary>A brightness changed while the engine is on: sent again (the read on load sets them while it is off).</summary>
        private void numericUpDown_DynamicEngine_ValueChanged(object sender, EventArgs e)
        {
            if (checkBox_DynamicEngine.Checked)
            {
                checkBox_DynamicEngine_Click(sender, e);
            }
        }

        /// <summary>
        /// A VM property changed (its NotifyPropertyChanged): every control bound to the VM takes the VM's
        /// values again, as .NET's CurrencyManager does on ItemChanged. Mono's bindings do not follow
        /// ItemChanged, so what the VM read back (low delay, HDR, 18 bit, the flags that enable the boxes)
        /// never reached the page; a reset they follow. A reply that sets the VM on its own thread (the VM's
        /// InvokeRequired check is false there while Mono makes the window) has the reset done on the page's thread.
        /// </summary>
        private void uCOneScreenEffectAdjustVMBindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType != System.ComponentModel.ListChangedType.ItemChanged || IsDisposed)
            {
                return;
            }
            if (System.Threading.Thread.CurrentThread != _uiThread)
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new System.ComponentModel.ListChangedEventHandler(uCOneScreenEffectAdjustVMBindingSource_ListChanged), sender, e);
                }
                return;
            }
            uCOneScreenEffectAdjustVMBindingSource.ResetBindings(false);
        }

        /// <summary>HDR read back: the type and HLG level it holds are shown.</summary>
        private void EventBinding(object sender, EventArgs e)
        {
            comboBox_HDRType.SelectedValue = _vm.HDRSelectType;
            SetRadioButton(_vm.hLGModel);
        }

        private void SetHlgRadioButtonEnable(bool enable)
        {
            panel1.Enabled = enable;
        }

        private static void SetNumeric(NumericUpDown box, decimal value)
        {
            box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, value));
        }
    }
}
