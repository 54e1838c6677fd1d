using SyveTra.GigabitSystem.Common;
using System;
using System.Windows.Forms;
namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_ICN2053Extend
    {
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void floatNumberTextbox_G_LostFocus(object sender, System.EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_G_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_B_EnterKeyDownEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int curRegisterValue = 0;
            float newValue = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_B.Text, newValue, out curRegisterValue))
            {
                return;
            }
            hScrollBar_B.Value = curRegisterValue;
            this.hScrollBar_B_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, curRegisterValue));
        }

        private void floatNumberTextbox_B_LostFocus(object sender, System.EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_B_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_R_TextChanged(object sender, System.EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_G_TextChanged(object sender, System.EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_B_TextChanged(object sender, System.EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void textBox_redHighRegs_Validated(object sender, System.EventArgs e)
        {
            isSetReg = true;
            UInt16 curRedValue = 0;
            curRedValue = (UInt16)(Convert.ToByte(textBox_redHighRegs.Text, 16) << 8);
            curRedValue += Convert.ToByte(textBox_redLowRegs.Text, 16);
            float curret = 0;
            var registerValue = GetGainFromRegister(curRedValue);
            GetCurrentGain(registerValue, out curret);
            floatNumberTextbox_RedGain.Text = (curret * 100).ToString("f2");
            this.floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
        }

        private void textBox_greenHighRegs_Validated(object sender, System.EventArgs e)
        {
            isSetReg = true;
            UInt16 curGreenValue = 0;
            curGreenValue = (UInt16)(Convert.ToByte(textBox_greenHighRegs.Text, 16) << 8);
            curGreenValue += Convert.ToByte(textBox_greenLowRegs.Text, 16);
            float curret = 0;
            var registerValue = GetGainFromRegister(curGreenValue);
            GetCurrentGain(registerValue, out curret);
            floatNumberTextbox_GreenGain.Text = (curret * 100).ToString("f2");
            this.floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
        }

        private void textBox_blueHighRegs_Validated(object sender, System.EventArgs e)
        {
            isSetReg = true;
            UInt16 curBlueValue = 0;
            curBlueValue = (UInt16)(Convert.ToByte(textBox_blueHighRegs.Text, 16) << 8);
            curBlueValue += Convert.ToByte(textBox_blueLowRegs.Text, 16);
            float curret = 0;
            var registerValue = GetGainFromRegister(curBlueValue);
            GetCurrentGain(registerValue, out curret);
            floatNumberTextbox_BlueGain.Text = (curret * 100).ToString("f2");
            this.floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
        }

        private UInt16 GetGainFromRegister(UInt16 registerData)
        {
            int registerValue = 0;
            int registerReadData = registerData & 0x1FF;
            if ((registerData & 0x0200) != 0x0200)
            {
                registerValue = (registerReadData >> 1) - 64;
            }
            else
            {
                registerValue = (registerReadData >> 1) - 64 + 192;
            }
            if (registerValue < 0)
            {
                registerValue = 0;
            }
            return (UInt16)registerValue;
        }

        private void GetCurrentGain(UInt16 registerValue, out float curretnGain)
        {
            curretnGain = 0;
            var gainStepMapping = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;
            for (var i = 0; i < _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Count; i++)
            {
                if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[i].RegistorValue == registerValue)
                {
                    curretnGain = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[i].CurrentGain;
                    break;
                }
            }
        }

        private void crystalButton_expert_TextChanged(object sender, System.EventArgs e)
        {
            string language = crystalButton_expert.Text;
            if (panel_expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out language))
                {
                    language = "高级模式";
                }
                if (crystalButton_expert.Text.Contains(language))
                {
                    if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out language))
                    {
                        language = "普通模式";
                    }
                    crystalButton_expert.Text = language;
                }
            }
        }

        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int curRegisterValue = 0;
            int tempGainStepValue = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_RedGain.Text, tempGainStepValue, out curRegisterValue))
            {
                return;
            }
            hScrollBar_RGain.Value = curRegisterValue;
            this.hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, curRegisterValue));
        }
    }
}
