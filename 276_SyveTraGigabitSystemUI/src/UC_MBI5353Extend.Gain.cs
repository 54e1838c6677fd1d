/*
 * Handles gain adjustment for a driver chip in a partial UserControl. Each scroll bar position is
 * resolved through the chip's gain step table into a display percentage and a register value,
 * which are stored in _sendGainInfo and _colorTempBrightInfo. GatGainFormUI serializes those gains
 * through a register config built from a cloned scan board property, and GetFirstRegConfigData
 * merges the bytes into six hex register text boxes. GetGainFormByte goes the other way, parsing
 * register bytes back into gains. Event handlers validate hex input and open dialogs whose
 * accepted values are written back to _scanBdProp.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5353Extend : UserControl
    {
        #region private members

        /// <summary>
        /// 根据当前调节滚动条的值，得到对应芯片的一级增益值，显示在窗口，并赋值到对象的成员
        /// </summary>
        /// <param name="operHcrollBarValue"></param>
        private bool CaculateShowAndSendGainInfo(byte operHcrollBarValue)
        {
            float showValue = 0;
            string curDisplayStr = "";
            float redResistance = 0;
            float greenResistance = 0;
            float blueResistance = 0;

            // When synchronous gain is checked, all three bars are forced to the operated bar's
            // value so every channel shares one gain; otherwise operHcrollBarValue is not used and
            // each channel keeps its own bar position.
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain.Value = operHcrollBarValue;
                hScrollBar_GGain.Value = operHcrollBarValue;
                hScrollBar_BGain.Value = operHcrollBarValue;
            }

            // Channels are resolved red, green, blue in turn. A failure returns false at once, so
            // earlier channels' text boxes and _sendGainInfo fields may already hold new values
            // while _colorTempBrightInfo stays unchanged.
            if (!GetShowAndSendCurrentGain(hScrollBar_RGain.Value, redResistance, out showValue, out _sendGainInfo.RedGain))
            {
                return false;
            }
            curDisplayStr = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_RedGain.Text = curDisplayStr;

            if (!GetShowAndSendCurrentGain(hScrollBar_GGain.Value, greenResistance, out showValue, out _sendGainInfo.GreenGain))
            {
                return false;
            }
            curDisplayStr = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_GreenGain.Text = curDisplayStr;


            if (!GetShowAndSendCurrentGain(hScrollBar_BGain.Value, blueResistance, out showValue, out _sendGainInfo.BlueGain))
            {
                return false;
            }
            curDisplayStr = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_BlueGain.Text = curDisplayStr;
            // VRedGain always mirrors the red register value.
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;
            // _colorTempBrightInfo keeps the raw bar positions truncated to byte, not the mapped
            // register values held in _sendGainInfo.
            _colorTempBrightInfo.RedGain = (byte)hScrollBar_RGain.Value;
            _colorTempBrightInfo.GreenGain = (byte)hScrollBar_GGain.Value;
            _colorTempBrightInfo.BlueGain = (byte)hScrollBar_BGain.Value;
            return true;
        }

        /// <summary>
        /// 将增益值转换为百分比形式的显示字符串
        /// </summary>
        /// <param name="fCurrentGain"></param>
        /// <returns></returns>
        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            // Gains are fractions, so 0.125 becomes "12.50": two decimals, formatted with the
            // current culture.
            return (fCurrentGain * 100).ToString("f2");
        }

        /// <summary>
        /// Fails with both outputs 0 when the chip type is unknown or no step table is present.
        /// Otherwise it clamps the scroll value to a step index and reads that step's CurrentGain
        /// as the display value and its RegistorValue, cast to ushort, as the send value.
        /// </summary>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            showValue = 0;
            sendValue = 0;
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

            // CurrentGainStepInfo is known to be non-null here, so GetGainStepFromList only clamps
            // the index.
            int currentStepIndex = GetGainStepFromList(scrollValue);
            showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[currentStepIndex].CurrentGain;
            sendValue = (ushort)_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[currentStepIndex].RegistorValue;

            return true;
        }

        /// <summary>
        /// Values at or above TotalStep are clamped to the last step, e.g. TotalStep 64 and value
        /// 100 give 63; smaller values, including negatives, pass through unchanged. Returns 0 when
        /// DriverChipInfo is null.
        /// </summary>
        private int GetGainStepFromList(int scrollBarValue)
        {
            if (_curDisplayChipInfo.DriverChipInfo == null)
                return 0;
            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                InitCurrentGainList();
            }
            if (scrollBarValue >= _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep)
            {
                scrollBarValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }

            return scrollBarValue;
        }

        /// <summary>
        /// 初始化电流值列表
        /// </summary>
        private void InitCurrentGainList()
        {
            if (_curDisplayChipInfo.DriverChipInfo == null)
                return;
            // Replaces any existing mapping with a 256-entry identity table: key i maps to
            // CurrentGain i and RegistorValue i, with TotalStep set to 256.
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping = new Dictionary<int, RegistorGainMapping>();
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 256;

            RegistorGainMapping mapping = null;
            for (int i = 0; i <= 255; i++)
            {
                mapping = new RegistorGainMapping();
                mapping.CurrentGain = i;
                mapping.RegistorValue = (byte)i;
                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(i, mapping);
            }

            return;
        }

        /// <summary>
        /// 根据用户输入的增益百分比，得到最接近的增益档位。
        /// </summary>
        /// <param name="setCurrent">设置的增益百分比</param>
        /// <param name="resistanceValue">芯片的电阻值</param>
        /// <param name="currentStepIndex">对应的增益档位</param>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out byte currentStepIndex)
        {
            // Empty input shows the localized format message, or the built-in fallback, and
            // returns false. Other text that is not a number makes Convert.ToSingle throw.
            currentStepIndex = 0;

            if (setCurrent == "")
            {
                string strMsg = "";
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out strMsg))
                {
                    strMsg = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
                return false;
            }

            float fSetCurrentPercent = Convert.ToSingle(setCurrent);
            float fCurrentPercent = 0;
            // Input is a percentage, so "50" becomes 0.5 and is compared against the fractional
            // CurrentGain values.
            fCurrentPercent = fSetCurrentPercent / 100;

            Dictionary<int, RegistorGainMapping> dicMapping;

            dicMapping = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;
            // Keys are treated as consecutive step indexes from 0, since key + 1 is looked up as
            // the next step. For the last key, nextMapping stays a new default instance.
            foreach (int key in dicMapping.Keys)
            {
                RegistorGainMapping currentMapping = dicMapping[key];
                RegistorGainMapping nextMapping = new RegistorGainMapping();
                if (key < dicMapping.Count - 1)
                {
                    nextMapping = dicMapping[key + 1];
                }

                // Stops on an exact match, on the last key, or on key 0 when the target is below
                // the first step. With gains 0.4 at key 0 and 0.6 at key 1 and a target of 0.45,
                // none of these hold, so the range test below runs.
                if (fCurrentPercent == currentMapping.CurrentGain || key == dicMapping.Count - 1 || (key == 0 && fCurrentPercent < currentMapping.CurrentGain))
                {
                    currentStepIndex = (byte)key;
                    return true;
                }
                else if (fCurrentPercent > currentMapping.CurrentGain && fCurrentPercent < nextMapping.CurrentGain)
                {
                    // Picks the nearer neighbour, and a tie goes to key + 1. For the example,
                    // |0.4−0.45| = 0.05 is less than |0.6−0.45| = 0.15, so key 0 is chosen.
                    int temp = Math.Abs(currentMapping.CurrentGain - fCurrentPercent) < Math.Abs(nextMapping.CurrentGain - fCurrentPercent) ? key : (key + 1);

                    currentStepIndex = (byte)temp;
                    return true;
                }
            }
            // Reached only when no step matched, including an empty table; it reports success with
            // index 0.
            return true;
        }


        private void GatGainFormUI()
        {
            // Refreshes _scanBdProp first, then works on a clone with advanced mode turned off
            // before the factory picks the register config type.
            GetScanBordData();

            ScanBoardProperty cloneObj = (ScanBoardProperty)_scanBdProp.Clone();
            (cloneObj.ChipPropey as Chip5353RGBVExtendPropey).IsAdvancedMode = false;
            ChipRegistorConfigBase rigstorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(cloneObj);

            cloneObj.RedGain = _sendGainInfo.RedGain;
            cloneObj.GreenGain = _sendGainInfo.GreenGain;
            cloneObj.BlueGain = _sendGainInfo.BlueGain;
            cloneObj.VRedGain = _sendGainInfo.VRedGain;

            // Gains are set on both the clone and the config, but only the config's serialized
            // bytes are used below.
            rigstorConfig.RedGain = _sendGainInfo.RedGain;
            rigstorConfig.GreenGain = _sendGainInfo.GreenGain;
            rigstorConfig.BlueGain = _sendGainInfo.BlueGain;
            rigstorConfig.VRedGain = _sendGainInfo.VRedGain;
            byte[] firstRegConfigData = null;
            firstRegConfigData = rigstorConfig.ToBytes();

            GetFirstRegConfigData(firstRegConfigData);
        }

        private void GetFirstRegConfigData(byte[] firstReg)
        {
            // If any of the six register boxes is empty, none of them is changed.
            if (string.IsNullOrEmpty(textBox_redLowReg.Text) ||
                string.IsNullOrEmpty(textBox_greenLowReg.Text) ||
                string.IsNullOrEmpty(textBox_blueLowReg.Text) ||
                string.IsNullOrEmpty(textBox_redHighReg.Text) ||
                string.IsNullOrEmpty(textBox_greenHighReg.Text) ||
                string.IsNullOrEmpty(textBox_blueHighReg.Text))
            {
                return;
            }

            // The inverted byte at index 1 clears the gain bits in each low register and keeps its
            // other bits, then the gain bits from indexes 3, 5 and 7 are ORed in. For example,
            // "f3" with a mask of 0x0f and a gain byte of 0x05 gives (0xf3 & 0xf0) | 0x05 = "f5".
            // firstReg needs at least 9 bytes.
            byte firstGroupLowvalue = (byte)~firstReg[1];
            textBox_redLowReg.Text = ((Convert.ToByte(textBox_redLowReg.Text, 16) & firstGroupLowvalue) | firstReg[3]).ToString("x2");
            textBox_greenLowReg.Text = ((Convert.ToByte(textBox_greenLowReg.Text, 16) & firstGroupLowvalue) | firstReg[5]).ToString("x2");
            textBox_blueLowReg.Text = ((Convert.ToByte(textBox_blueLowReg.Text, 16) & firstGroupLowvalue) | firstReg[7]).ToString("x2");

            // The high registers use the same merge, with the mask at index 2 and gain bytes at
            // indexes 4, 6 and 8.
            byte firstGroupHighvalue = (byte)~firstReg[2];
            textBox_redHighReg.Text = ((Convert.ToByte(textBox_redHighReg.Text, 16) & firstGroupHighvalue) | firstReg[4]).ToString("x2");
            textBox_greenHighReg.Text = ((Convert.ToByte(textBox_greenHighReg.Text, 16) & firstGroupHighvalue) | firstReg[6]).ToString("x2");
            textBox_blueHighReg.Text = ((Convert.ToByte(textBox_blueHighReg.Text, 16) & firstGroupHighvalue) | firstReg[8]).ToString("x2");
        }

        private void GetGainFormByte(byte[] firstRegData)
        {
            // Parses the bytes with a config built from a clone of _scanBdProp and passes the
            // gains, truncated to byte, to UpdateGain.
            ChipRegistorConfigBase rigstorConfig = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)_scanBdProp.Clone());
            rigstorConfig.FromBytes(firstRegData);
            UpdateGain((byte)rigstorConfig.RedGain, (byte)rigstorConfig.GreenGain, (byte)rigstorConfig.BlueGain);
        }

        #endregion  

        #region events
        /// <summary>
        /// Calls displays the set time dialoguer.
        /// </summary>
        private void crystalButton_SetTime_Click(object sender, EventArgs e)
        {
            if (_scanBdProp == null)
            {
                return;
            }

            using (Frm_SetTime frmSetLedAdvancedParameter = new Frm_SetTime())
            {               
                // The dialog is seeded from _scanBdProp, but on OK only RowChangePoint and
                // MBI515xDhT are written back; DHT is cast to byte.
                frmSetLedAdvancedParameter.LineOccation = _scanBdProp.RowChangePoint;
                frmSetLedAdvancedParameter.DHT = _scanBdProp.MBI515xDhT;
                frmSetLedAdvancedParameter.CtrlEndPoint = _scanBdProp.CtrlEndPoint;
                frmSetLedAdvancedParameter.StartPosition = FormStartPosition.CenterScreen;
                if (frmSetLedAdvancedParameter.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                _scanBdProp.RowChangePoint = frmSetLedAdvancedParameter.LineOccation;
                _scanBdProp.MBI515xDhT = (byte)frmSetLedAdvancedParameter.DHT;
            }
        }

        /// <summary>
        /// Occurs when the selected mode of checkBox changes.Enable or disable floating compensaiton.
        /// </summary>
        private void checkBox_IsOpenLowAshCompensation_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state decides whether the related controls are enabled.
            EnableControl(checkBox_IsOpenLowAshCompensation.Checked);
        }

        /// <summary>
        /// Occurs when the Validating of textBox_FirstGroupHigh.Check validity of the input.
        /// </summary>     
        private void textBox_FirstGroupHigh_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;

            string strMsg = string.Empty;
            if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out strMsg))
            {
                strMsg = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }
           
            // Text longer than two characters is rejected before parsing. For example, "0ff" would
            // parse as 255 but still fails here.
            if (textBox.Text.Length > 2)
            {
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                e.Cancel = true;
                return;
            }

            try
            {
                Convert.ToByte(textBox.Text, 16);
            }
            catch (Exception ex)
            {
                ex.ToString();
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                // Cancelling validation keeps focus in the text box until the value parses as a
                // hex byte.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Triggers show frm_Set515xData form.
        /// </summary>
        private void crystalButton_SetLowAshColorCast_Click(object sender, EventArgs e)
        {
            if (_scanBdProp == null)
            {
                return;
            }

            using (Frm_Set515xData frmSetLedAdvancedParameter515x = new Frm_Set515xData())
            {
                // Both values are seeded from _scanBdProp and written back, truncated to byte,
                // only when the dialog returns OK.
                frmSetLedAdvancedParameter515x.MBI515xDeltaT = _scanBdProp.MBI515xDeltaT;
                frmSetLedAdvancedParameter515x.MBI515xDhT = _scanBdProp.MBI515xDhT;
                frmSetLedAdvancedParameter515x.StartPosition = FormStartPosition.CenterScreen;
                if (frmSetLedAdvancedParameter515x.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                _scanBdProp.MBI515xDhT = (byte)frmSetLedAdvancedParameter515x.MBI515xDhT;
                _scanBdProp.MBI515xDeltaT = (byte)frmSetLedAdvancedParameter515x.MBI515xDeltaT;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit dispose, never
            // from a finalizer, and the base control is disposed after it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
