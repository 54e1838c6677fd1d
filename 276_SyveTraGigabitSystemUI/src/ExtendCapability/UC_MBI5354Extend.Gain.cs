/*
 * Handles the red, green and blue current-gain controls of the extended chip panel. Each channel's
 * scroll bar position is a gain step, and the chip's step table maps that step to a displayed gain
 * and a register value. Moving a bar fills the percentage text boxes and the pending send values.
 * Unless data is being sent, the register bytes built from those values are merged into the six
 * hex register text boxes. Typing a percentage runs the other way: it is matched to the nearest
 * step, moved onto the bar, and replayed through the bar's scroll handler. The file also covers
 * the timing dialog, the compensation checkbox, hex validation of the register boxes and disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Xml.Serialization;
using Nova.Windows.Forms;
using Lx.CSharp.Common;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_MBI5354Extend : UserControl
    {
        #region Gain控件

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Step lookup fails when no chip has been detected or the chip has no step table; the
            // handler then stops before anything else is updated.
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_BGain.Value))
            {
                return;
            }

            // When _isSendData is set, the bars, the text boxes and the send values are still
            // updated, but the register text boxes are left alone.
            if (_isSendData)
            {
                return;
            }

            GatGainFormUI();
        }

        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // One flag is shared by all three gain boxes, so an edit in any box arms it for the
            // next LostFocus.
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte operBarValue = 0;

            float currentValue = 0;

            // currentValue stays 0 here. A false result means the text was rejected or there is no
            // step table, so the bar keeps its position.
            if (!GetGainStepBySetting(floatNumberTextbox_RedGain.Text, currentValue, out operBarValue))
            {
                return;
            }

            // The bar's Minimum to Maximum range must include the returned step, or setting Value
            // throws.
            hScrollBar_RGain.Value = operBarValue;

            // Replays the new position as an EndScroll, so typed input follows the same display
            // and register path as dragging the bar.
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, operBarValue));
        }

        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            if (!_textValueIsChanged)
            {
                return;
            }

            // The flag is cleared before the Enter handler runs, so a failed parse does not raise
            // the message a second time on the next focus loss.
            _textValueIsChanged = false;

            // Passing null arguments is fine because the Enter handler never reads sender or e.
            floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte operBarValue = 0;

            float currentValue = 0;

            if (!GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, currentValue, out operBarValue))
            {
                return;
            }

            hScrollBar_GGain.Value = operBarValue;

            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, operBarValue));
        }

        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (!_textValueIsChanged)
            {
                return;
            }

            _textValueIsChanged = false;

            floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
        }

        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte operBarValue = 0;

            float currentValue = 0;

            if (!GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, currentValue, out operBarValue))
            {
                return;
            }

            hScrollBar_BGain.Value = operBarValue;

            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, operBarValue));
        }

        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (!_textValueIsChanged)
            {
                return;
            }

            _textValueIsChanged = false;

            floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
        }

        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
        }

        private void checkBox_Gain_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Gain.Visible = checkBox_Gain.Checked;
        }

        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox_GainSynchronous.Checked)
            {
                return;
            }

            // Only checking the box does anything. The red bar's current value is passed through
            // the red scroll handler so the three channels can be aligned to red.
            hScrollBar_RGain_Scroll(
                this,
                new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value));
        }
        #endregion

        /// <summary>
        /// 计算出灰度等级和具体的current，显示在Text中，适配不同的芯片
        /// </summary>
        /// <param name="operHcrollBarValue">滑动条值</param>
        /// <returns>当前值是否被计算出来</returns>
        private bool CaculateShowAndSendGainInfo(byte operHcrollBarValue)
        {
            float fCurrentGain = 0;
            string strshowValue = "";
            
            float resistanceValueR = 0;
            float resistanceValueG = 0;
            float resistanceValueB = 0;

            // In synchronous mode the moved bar's value is copied to all three bars before any
            // channel is computed.
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain.Value = operHcrollBarValue;
                hScrollBar_GGain.Value = operHcrollBarValue;
                hScrollBar_BGain.Value = operHcrollBarValue;
            }

            // Channels are computed in the order red, green, blue. If one fails, the method
            // returns early, and channels already written keep their new text and send values.
            if (!GetShowAndSendCurrentGain(hScrollBar_RGain.Value, resistanceValueR, out fCurrentGain, out _sendGainInfo.RedGain))
            {
                return false;
            }

            strshowValue = GetCurrentDisplayStr(fCurrentGain);

            floatNumberTextbox_RedGain.Text = strshowValue;

            if (!GetShowAndSendCurrentGain(hScrollBar_GGain.Value, resistanceValueG, out fCurrentGain, out _sendGainInfo.GreenGain))
            {
                return false;
            }

            strshowValue = GetCurrentDisplayStr(fCurrentGain);

            floatNumberTextbox_GreenGain.Text = strshowValue;


            if (!GetShowAndSendCurrentGain(hScrollBar_BGain.Value, resistanceValueB, out fCurrentGain, out _sendGainInfo.BlueGain))
            {
                return false;
            }

            strshowValue = GetCurrentDisplayStr(fCurrentGain);

            floatNumberTextbox_BlueGain.Text = strshowValue;

            // The extra red channel always gets the same register value as red.
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;

            // Raw bar positions, not register values, are stored for colour temperature and
            // brightness.
            _colorTempBrightInfo.RedGain = (byte)hScrollBar_RGain.Value;
            _colorTempBrightInfo.GreenGain = (byte)hScrollBar_GGain.Value;
            _colorTempBrightInfo.BlueGain = (byte)hScrollBar_BGain.Value;

            return true;
        }

        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            fCurrentGain.ToString();

            // Shows the gain as a percentage with two decimals, e.g. 0.875 is shown as "87.50".
            // GetGainStepBySetting divides by 100 to reverse this.
            return ((fCurrentGain * 100).ToString("f2"));
        }

        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out UInt16 sendValue)
        {
            showValue = 0;
            sendValue = 0;

            //没有检测到芯片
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

            // GainStepMapping must hold every key from 0 to TotalStep - 1, because the clamped
            // step is used directly as a key.
            int step = GetGainStepFromList(scrollValue);

            showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[step].CurrentGain;

            sendValue = (UInt16)_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[step].RegistorValue;

            return true;
        }

        /// <summary>
        /// 从列表中寻找Gain
        /// </summary>
        /// <param name="scrollBarValue"></param>
        /// <returns></returns>
        private int GetGainStepFromList(int scrollBarValue)
        {
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return 0;
            }

            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                InitCurrentGainList();
            }

            // Clamps to the last step, e.g. with TotalStep 64 a bar value of 100 becomes step 63.
            // Values below 0 are not clamped.
            if (scrollBarValue >= _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep)
            {
                scrollBarValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }

            return scrollBarValue;
        }

        /// <summary>
        /// 初始化当前的增益信息，将寄存器的值映射到每一个档位
        /// </summary>
        private void InitCurrentGainList()
        {
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return;
            }

            // Builds an identity table of 256 steps. Step i maps to gain i and register value i,
            // so step 3 is shown as "300.00".
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping = new Dictionary<int, RegistorGainMapping>();

            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 256;

            RegistorGainMapping onegainInfo = null;

            for (int iLoop = 0; iLoop <= 255; iLoop++)
            {
                onegainInfo = new RegistorGainMapping();
                onegainInfo.CurrentGain = iLoop;
                onegainInfo.RegistorValue = (byte)iLoop;

                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(iLoop, onegainInfo);
            }
        }

        /// <summary>
        /// 通过文本框设置的current去获取档位信息
        /// </summary>
        /// <param name="setCurrent"></param>
        /// <returns></returns>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out byte currentStepIndex)
        {
            float current;

            Dictionary<int, RegistorGainMapping> gainStepList;

            RegistorGainMapping curReg;

            RegistorGainMapping nextReg;

            currentStepIndex = 0;

            float setCurrentF;

            // Both empty text and text that float.TryParse rejects show the localized format
            // message, falling back to the built-in text, and return false.
            if (setCurrent == "" || !float.TryParse(setCurrent, out setCurrentF))
            {
                string sMessage="";
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out sMessage))
                {
                    sMessage = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, sMessage, "",
                                                             MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            // Text that is empty or not a number is reported above and returns false. Dividing
            // by 100 turns a percentage into the stored gain, so 87.5 becomes 0.875.

            current = 0F;

            current = setCurrentF / 100;

            if (_curDisplayChipInfo.DriverChipInfo == null || _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                return false;
            }

            gainStepList = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;

            // The loop expects keys 0..Count-1 in ascending order. A missing key iLoop + 1 would
            // throw on the lookup below.
            foreach (int iLoop in gainStepList.Keys)
            {
                curReg = gainStepList[iLoop];

                nextReg = new RegistorGainMapping();

                // A fresh default mapping is used for the last key, but that case already returns
                // at the next check, so the default is never compared.
                if (iLoop < gainStepList.Count - 1)
                {
                    nextReg = gainStepList[iLoop + 1];
                }

                // An exact match, the last step (which also covers any value above the table) or a
                // value below step 0 ends the search at the current step.
                if ((current == curReg.CurrentGain) ||
                    (iLoop == (gainStepList.Count - 1)) ||
                    ((iLoop == 0) && (current < curReg.CurrentGain)))
                {
                    currentStepIndex = (byte)iLoop;
                    return true;
                }

                // Between two steps the closer one is chosen, and a tie goes to the higher step.
                // With the identity table, "50" gives 0.5 at step 0, both distances are 0.5, and
                // the result is step 1.
                if ((current > curReg.CurrentGain) && (current < nextReg.CurrentGain))
                {
                    //取最近的值
                    int iIndex = (Math.Abs(curReg.CurrentGain - current) < Math.Abs(nextReg.CurrentGain - current)) ? (iLoop) : (iLoop + 1);
                    currentStepIndex = (byte)iIndex;
                    return true;
                }
            }
            // Reached only for an empty table, giving success with step 0.
            return true;
        }

        private void GatGainFormUI()
        {
            GetScanBordData();

            // Works on a clone, so turning off advanced mode and setting the gains here never
            // changes _scanBdProp.
            ScanBoardProperty changeProp = (ScanBoardProperty)_scanBdProp.Clone();

            //切换为简易模式

            (changeProp.ChipPropey as Chip5354RGBVExtendPropey).IsAdvancedMode = false;

            ChipRegistorConfigBase chipReg = ChipRegistorConfigFactory.GetChipRegistorConfig(changeProp);

            changeProp.RedGain = _sendGainInfo.RedGain;
            changeProp.GreenGain = _sendGainInfo.GreenGain;
            changeProp.BlueGain = _sendGainInfo.BlueGain;
            changeProp.VRedGain = _sendGainInfo.VRedGain;

            // chipReg is created before the gains are put on changeProp, so the same values are
            // also set on chipReg before it is serialized.
            chipReg.RedGain = _sendGainInfo.RedGain;
            chipReg.GreenGain = _sendGainInfo.GreenGain;
            chipReg.BlueGain = _sendGainInfo.BlueGain;
            chipReg.VRedGain = _sendGainInfo.VRedGain;

            byte[] firstRegData = null; //第一组寄存器配置

            firstRegData = chipReg.ToBytes();

            // Only the gain bit fields of the serialized bytes are merged into the register text
            // boxes. Nothing is sent from here.
            GetFirstRegConfigData(firstRegData);
        }

        private void GetFirstRegConfigData(byte[] firstReg)
        {
            // If any of the six register boxes is empty, the merge is skipped for all of them.
            if ((textBox_redLowReg.Text == string.Empty) || (textBox_greenLowReg.Text == string.Empty) ||
                (textBox_blueLowReg.Text == string.Empty) || (textBox_redHighReg.Text == string.Empty) ||
                (textBox_greenHighReg.Text == string.Empty) || (textBox_blueHighReg.Text == string.Empty))
            {
                return;
            }

            // Byte 1 is the gain-field mask for the three low registers, and byte 2 is the mask
            // for the high registers. The values come from bytes 3, 5 and 7 (low red, green, blue)
            // and bytes 4, 6 and 8 (high), so firstReg needs at least 9 bytes.
            byte gainField1 = (byte)(~firstReg[1]);

            byte gainField1Value = firstReg[3];

            // Keeps the bits outside the mask and ORs in the new value. E.g. for text "ff", mask
            // 0x0F and value 0x05, 0xFF & 0xF0 | 0x05 = 0xF5, written as "f5".
            textBox_redLowReg.Text = ((Convert.ToByte(textBox_redLowReg.Text, 16) & gainField1) | gainField1Value).ToString("x2");

            byte gainField2 = (byte)(~firstReg[1]);

            byte gainField2Value = firstReg[5];


            textBox_greenLowReg.Text = ((Convert.ToByte(textBox_greenLowReg.Text, 16) & gainField2) | gainField2Value).ToString("x2");


            byte gainField3 = (byte)(~firstReg[1]);

            byte gainField3Value = firstReg[7];

            textBox_blueLowReg.Text = ((Convert.ToByte(textBox_blueLowReg.Text, 16) & gainField3) | gainField3Value).ToString("x2");


            byte gainField4 = (byte)(~firstReg[2]);
            byte gainField4Value = firstReg[4];

            textBox_redHighReg.Text = ((Convert.ToByte(textBox_redHighReg.Text, 16) & gainField4) | gainField4Value).ToString("x2");


            byte gainField5 = (byte)(~firstReg[2]);
            byte gainField5Value = firstReg[6];

            textBox_greenHighReg.Text = ((Convert.ToByte(textBox_greenHighReg.Text, 16) & gainField5) | gainField5Value).ToString("x2");


            byte gainField6 = (byte)(~firstReg[2]);
            byte gainField6Value = firstReg[8];

            textBox_blueHighReg.Text = ((Convert.ToByte(textBox_blueHighReg.Text, 16) & gainField6) | gainField6Value).ToString("x2");
        }

        /// <summary>
        /// 通过字节信息来设置界面Gain信息
        /// </summary>
        /// <param name="firstRegData"></param>
        private void GetGainFormByte(byte[] firstRegData)
        {
            // Reverse of GatGainFormUI: a register config for the current board parses the bytes,
            // and its gains are narrowed to byte, keeping only the low 8 bits, before being passed
            // to UpdateGain.
            ChipRegistorConfigBase chipConfig = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)_scanBdProp.Clone());

            chipConfig.FromBytes(firstRegData);

            UpdateGain((byte)chipConfig.RedGain, (byte)chipConfig.GreenGain, (byte)chipConfig.BlueGain);
        }

        #region SetTime Crystalbutton

        private void crystalButton_SetTime_Click(object sender, EventArgs e)
        {
            if (_scanBdProp == null)
                return;
            using (Frm_SetTime frm_setTime = new Frm_SetTime())
            {
                // CtrlEndPoint is only shown in the dialog. Only the row change point and DHT are
                // written back, and only when the dialog closes with OK.
                frm_setTime.LineOccation = _scanBdProp.RowChangePoint;
                frm_setTime.DHT = _scanBdProp.MBI515xDhT;
                frm_setTime.CtrlEndPoint = _scanBdProp.CtrlEndPoint;

                frm_setTime.StartPosition = FormStartPosition.CenterScreen;

                if (frm_setTime.ShowDialog() != DialogResult.OK)
                    return;

                _scanBdProp.RowChangePoint = frm_setTime.LineOccation;
                // DHT is narrowed to a byte when it is stored.
                _scanBdProp.MBI515xDhT = (byte)frm_setTime.DHT;
            }
        }

        #endregion

        #region 是否开低灰补偿

        private void checkBox_IsOpenLowAshCompensation_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is passed straight to EnableControl, on every check and uncheck.
            EnableControl(checkBox_IsOpenLowAshCompensation.Checked);
        }

        #endregion

        #region 验证

        private void textBox_FirstGroupHigh_Validating(object sender, CancelEventArgs e)
        {
            var textbox = (TextBox)sender;
            string sMessage = string.Empty;
            if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out sMessage))
            {
                sMessage = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }
            // Text longer than two characters is rejected before parsing, which also rejects forms
            // such as "0xA". Cancel keeps focus in the box.
            if (textbox.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sMessage, "",
                                                             MessageBoxButtons.OK, MessageBoxIconType.Warring);
                e.Cancel = true;
                return;
            }
            try
            {
                byte tempValue = Convert.ToByte(textbox.Text, 16);
                // Accepted input is normalized to two uppercase hex digits, e.g. "a" becomes "0A".
                // Any parse exception shows the same message and cancels validation.
                textbox.Text = tempValue.ToString("X2");
            }
            catch (Exception ex)
            {
                ex.ToString();
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sMessage, "",
                                                             MessageBoxButtons.OK, MessageBoxIconType.Warring);
                e.Cancel = true;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: owned components are released only when disposing is
            // true, and the base class is always called after.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
