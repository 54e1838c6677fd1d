/*
 * Backs the gain and register page of a user control for an LED driver chip. It fills hex register
 * text boxes either from register bytes read back or from stored 16-bit configuration values,
 * converts slider or typed gain values into register values through a per-chip gain-step table,
 * and sends register configuration to the hardware. A gain edit flows from a text box or scroll
 * bar through CaculateShowAndSendGainInfo into the shared _sendGainInfo, and GatGainFormUI then
 * folds the resulting first-register bytes into the low-byte text boxes without sending anything.
 * Sending is a two-step sequence: the button sends once with the _isFirstSend overrides, and the
 * timer tick sends again with the board's own gains and re-enables the button. The gamma and
 * brightness checkboxes are kept equal and written to the chip by a read-modify-write of its
 * switch state in the completion handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;

using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.UI
{
    public  partial class UC_SUM2033Extend : System.Windows.Forms.UserControl
    {       
        #region 成员方法
        /// <summary>
        /// 初始化属性
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="firstRegData"></param>
        /// <param name="secondRegData"></param>
        void Initialize(bool enable, byte[] firstRegData, byte[] secondRegData, byte[] thirdRegData, byte[] fourRegData)
        {
            // Each register array is read as three byte pairs: index 3 and 4 are the red low and
            // high bytes, 5 and 6 green, 7 and 8 blue. That means firstRegData, and the other
            // arrays when enable is false, must hold at least 9 bytes. When enable is false all
            // four register groups come straight from those bytes. When it is true the second,
            // third and fourth groups come from the 16-bit values in _extendProperty, split with
            // >>8 for the high byte and a byte cast for the low byte; for example, 0x1A2B shows as
            // "1A" and "2B".
            if (!enable)
            {
                textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                textBox_redLowReg.Text = firstRegData[3].ToString("x2");
                textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
                textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
                textBox_blueLowReg.Text = firstRegData[7].ToString("x2");

                textBox_redHighRegs.Text = secondRegData[4].ToString("x2");
                textBox_redLowRegs.Text = secondRegData[3].ToString("x2");
                textBox_greenHighRegs.Text = secondRegData[6].ToString("x2");
                textBox_greenLowRegs.Text = secondRegData[5].ToString("x2");
                textBox_blueHighRegs.Text = secondRegData[8].ToString("x2");
                textBox_blueLowRegs.Text = secondRegData[7].ToString("x2");

                textBox_redHighFour.Text = fourRegData[4].ToString("x2");
                textBox_redLowFour.Text = fourRegData[3].ToString("x2");
                textBox_greenHighFour.Text = fourRegData[6].ToString("x2");
                textBox_greenLowFour.Text = fourRegData[5].ToString("x2");
                textBox_blueHighFour.Text = fourRegData[8].ToString("x2");
                textBox_blueLowFour.Text = fourRegData[7].ToString("x2");

                // The third register's low bytes have bit 2 (0x04) forced to match IsDoubleRate,
                // and all other bits pass through. For example, a read value of 0x30 shows as "34"
                // with doubling on, and 0x36 shows as "32" with doubling off.
                if (ExtendProperty.IsDoubleRate)
                {
                    textBox_RthirdhightByte.Text = (thirdRegData[4]).ToString("x2");
                    textBox_RthirdlowByte.Text = (thirdRegData[3] | 0x04).ToString("x2");//确保倍频位为1，界面不可编辑
                    textBox_GthirdhightByte.Text = (thirdRegData[6]).ToString("x2");
                    textBox_GthirdLowByte.Text = (thirdRegData[5] | 0x04).ToString("x2");//确保倍频位为1，界面不可编辑
                    textBox_BthirdhightByte.Text = (thirdRegData[8]).ToString("x2");
                    textBox_BthirdLowByte.Text = (thirdRegData[7] | 0x04).ToString("x2");//确保倍频位为1，界面不可编辑
                }
                else
                {
                    textBox_RthirdhightByte.Text = (thirdRegData[4]).ToString("x2");
                    textBox_RthirdlowByte.Text = (thirdRegData[3] & 0xfb).ToString("x2");//确保倍频位为0界面不可编辑
                    textBox_GthirdhightByte.Text = (thirdRegData[6]).ToString("x2");
                    textBox_GthirdLowByte.Text = (thirdRegData[5] & 0xfb).ToString("x2");//确保倍频位为0界面不可编辑
                    textBox_BthirdhightByte.Text = (thirdRegData[8]).ToString("x2");
                    textBox_BthirdLowByte.Text = (thirdRegData[7] & 0xfb).ToString("x2");//确保倍频位为0界面不可编辑
                }
            }
            else
            {
                // Values taken from the property are formatted with uppercase "X2" and raw bytes
                // with lowercase "x2", so the case of the hex text shows where a value came from.
                Chip5152ExtendProperty extendproperty = _extendProperty;
               
                textBox_redHighReg.Text = (extendproperty.RedRegValueConfigFirst >> 8).ToString("X2");
                textBox_redLowReg.Text = firstRegData[3].ToString("x2");
                textBox_greenHighReg.Text = (extendproperty.GreenRegValueConfigFirst >> 8).ToString("X2");
                textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
                textBox_blueHighReg.Text = (extendproperty.BlueRegValueConfigFirst >> 8).ToString("X2");
                textBox_blueLowReg.Text = firstRegData[7].ToString("x2");

              
              
                // These assignments run after the shifted property values above, so the first
                // group's high-byte boxes end up showing firstRegData[4], [6] and [8].
                textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                textBox_blueHighReg.Text = firstRegData[8].ToString("x2");

                textBox_redHighRegs.Text = (extendproperty.RedRegValueConfigSecond >> 8).ToString("X2");
                textBox_redLowRegs.Text = ((byte)extendproperty.RedRegValueConfigSecond).ToString("X2");
                textBox_greenHighRegs.Text = (extendproperty.GreenRegValueConfigSecond >> 8).ToString("X2");
                textBox_greenLowRegs.Text = ((byte)extendproperty.GreenRegValueConfigSecond).ToString("X2");
                textBox_blueHighRegs.Text = (extendproperty.BlueRegValueConfigSecond >> 8).ToString("X2");
                textBox_blueLowRegs.Text = ((byte)extendproperty.BlueRegValueConfigSecond).ToString("X2");


                textBox_RthirdhightByte.Text = (_extendProperty.RedRegValueConfigThird >> 8).ToString("X2");
                textBox_RthirdlowByte.Text = ((byte)_extendProperty.RedRegValueConfigThird).ToString("X2");
                textBox_GthirdhightByte.Text = (_extendProperty.GreenRegValueConfigThird >> 8).ToString("X2");
                textBox_GthirdLowByte.Text = ((byte)_extendProperty.GreenRegValueConfigThird).ToString("X2");
                textBox_BthirdhightByte.Text = (_extendProperty.BlueRegValueConfigThird >> 8).ToString("X2");
                textBox_BthirdLowByte.Text = ((byte)_extendProperty.BlueRegValueConfigThird).ToString("X2");

                textBox_redHighFour.Text = (_extendProperty.RedRegValueConfigFourth >> 8).ToString("X2");
                textBox_redLowFour.Text = ((byte)_extendProperty.RedRegValueConfigFourth).ToString("X2");
                textBox_greenHighFour.Text = (_extendProperty.GreenRegValueConfigFourth >> 8).ToString("X2");
                textBox_greenLowFour.Text = ((byte)_extendProperty.GreenRegValueConfigFourth).ToString("X2");
                textBox_blueHighFour.Text = (_extendProperty.BlueRegValueConfigFourth >> 8).ToString("X2");
                textBox_blueLowFour.Text = ((byte)_extendProperty.BlueRegValueConfigFourth).ToString("X2");
            }
        }

        /// <summary>
        /// 扩展属性的对应值，得到扩展属性
        /// </summary>
        public void GetExtendValue()
        {
            // Copies the gain-enable checkbox and the three per-colour sign checkboxes into
            // ScanBdProp. SendDataToHW calls this first, so the clone it takes carries the current
            // UI state.
            ScanBdProp.IsOpenSetGainValue = this.checkBox_openGainSet.Checked;
            ScanBdProp.RPositiveNegativeValue = this.checkBox_RBValue.Checked;
            ScanBdProp.GPositiveNegativeValue = this.checkBox_GBValue.Checked;
            ScanBdProp.BPositiveNegativeValue = this.checkBox_BBValue.Checked;
        }

        /// <summary>
        /// Overrides the gains on the passed clone for the first send only: a checked colour box
        /// gives gain 0 and an unchecked one gives 255.
        /// </summary>
        private void GetGainData(ref ScanBoardProperty scanBd)
        {
            #region
            if (this.checkBox_RBValue.Checked)
            {
                scanBd.RedGain = 0;
            }
            else
            {
                scanBd.RedGain = 255;
            }

            if (this.checkBox_GBValue.Checked)
            {
                scanBd.GreenGain = 0;
            }
            else
            {
                scanBd.GreenGain = 255;
            }

            if (this.checkBox_BBValue.Checked)
            {
                scanBd.BlueGain = 0;
            }
            else
            {
                scanBd.BlueGain = 255;
            }


            // A checked open-circuit box turns that colour's protection off on the clone, while an
            // unchecked box leaves it unchanged. ChipPropey must be a ChipSUM2033ExtendProperty;
            // otherwise the as cast yields null and the assignment throws NullReferenceException.
            if (this.checkBox_BOpenCircuitProtection.Checked)
            {
                (scanBd.ChipPropey as ChipSUM2033ExtendProperty).BlueProperty.OpenCircuitProtection = false;
            }

            if (this.checkBox_GOpenCircuitProtection.Checked)
            {
                (scanBd.ChipPropey as ChipSUM2033ExtendProperty).GreenProperty.OpenCircuitProtection = false;
            }

            if (this.checkBox_ROpenCircuitProtection.Checked)
            {
                (scanBd.ChipPropey as ChipSUM2033ExtendProperty).RedProperty.OpenCircuitProtection = false;
            }
            #endregion
        }        
       
        #endregion

        #region 事件响应函数
        /// <summary>
        /// 发送数据定时器事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_SendData_Tick(object sender, EventArgs e)
        {
            // This is the second phase of the sequence started by crystalButton_ReStart_Click.
            // Clearing _isFirstSend before SendDataToHW makes this send skip GetGainData, so the
            // board's own gains go out. The timer is then stopped, so this runs once per click.
            _isFirstSend = false;
            SendDataToHW();
            this.crystalButton_ReStart.Enabled = true; //下发完成可以点解下发按钮            
            timer_SendData.Enabled = false;
        }

        /// <summary>
        /// 是否使用显示设置的值
        /// </summary>
        private void checkBox_openGainSet_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the new checked state to EnableopenGainSetControl, so the dependent controls
            // follow the checkbox.
            EnableopenGainSetControl(this.checkBox_openGainSet.Checked);
        }

        /// <summary>
        /// 点击下发按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_ReStart_Click(object sender, EventArgs e)
        {      
            // Disabling the button blocks another click until the timer tick finishes the
            // sequence. The first send runs with _isFirstSend true so the GetGainData overrides
            // apply, and enabling the timer schedules the follow-up send.
            this.crystalButton_ReStart.Enabled = false;           
            _isFirstSend = true;
            SendDataToHW();
            timer_SendData.Enabled = true;
        }
        
        #endregion

        #region  成员方法

        /// <summary>
        /// 下发数据
        /// </summary>
        private void SendDataToHW()
        {          
            // Without a server proxy or a selected port, nothing is sent and the UI values are not
            // even collected.
            if (_serverProxy == null || SelectedPortName == null)
                return;
            GetExtendValue(); //得到界面值
            // GetGainData and the gain casts below act on this clone rather than on ScanBdProp.
            ScanBoardProperty deepScanBd = (ScanBoardProperty)ScanBdProp.Clone();
            if (_isFirstSend)
            {
                GetGainData(ref deepScanBd);                
            }
            // The configurator is obtained only after GetGainData has changed the clone, so the
            // first send is built from the overridden values.
            ChipRegistorConfigBase configer = ChipRegistorConfigFactory.GetChipRegistorConfig(deepScanBd);
            

            _chip = ScanBdProp.StandardLedModuleProp.DriverChipType;
            // Gains are narrowed to byte, so only their low 8 bits reach the configurator;
            // VRedGain reuses the red gain.
            configer.RedGain = (byte)deepScanBd.RedGain;
            configer.GreenGain = (byte)deepScanBd.GreenGain;
            configer.BlueGain = (byte)deepScanBd.BlueGain;
            configer.VRedGain = (byte)deepScanBd.RedGain;

            Byte[] sendData = null;
            Byte[] secondaryECDat = null;

            sendData = configer.ToBytes();//转第一个寄存器
            // The second register comes from GetMaskSecondReg and the first from ToBytes. The
            // packet for the second register is queued before the packet for the first.
            configer.GetMaskSecondReg(out secondaryECDat);
            // Both packets go to the broadcast sender, port and scan board addresses and report
            // completion to CompleteRequestSendData.
            PackageRequestWriteData package = TGProtocolParser.SetConfigRegisterWrite3(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetConfigRegisterWrite3", false, secondaryECDat, null, CompleteRequestSendData);

            _serverProxy.SendRequestWriteData(package);
           

            
            package = TGProtocolParser.SetConfigRegister(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetConfigRegister", false, sendData, null, CompleteRequestSendData);
            

            _serverProxy.SendRequestWriteData(package);
        }
        
        #region 开短路保护
        /// <summary>
        /// R开路保护
        /// </summary>
        private void checkBox_ROpenCircuitProtection_CheckedChanged(object sender, EventArgs e)
        {
            (_scanBdProp.ChipPropey as ChipSUM2033ExtendProperty).RedProperty.OpenCircuitProtection = this.checkBox_ROpenCircuitProtection.Checked;
        }

        /// <summary>
        /// G开路保护
        /// </summary>
        private void checkBox_GOpenCircuitProtection_CheckedChanged(object sender, EventArgs e)
        {
            (_scanBdProp.ChipPropey as ChipSUM2033ExtendProperty).GreenProperty.OpenCircuitProtection = this.checkBox_GOpenCircuitProtection.Checked;
        } 

        /// <summary>
        /// B开路保护
        /// </summary>
        private void checkBox_BOpenCircuitProtection_CheckedChanged(object sender, EventArgs e)
        {
            (_scanBdProp.ChipPropey as ChipSUM2033ExtendProperty).BlueProperty.OpenCircuitProtection = this.checkBox_BOpenCircuitProtection.Checked;
        }
        #endregion

        /// <summary>
        /// 自动倍频
        /// </summary>
        private void checkBox_MultiRate_CheckedChanged(object sender, EventArgs e)
        {

            // Only stores the flag; Initialize reads IsDoubleRate to decide bit 2 of the
            // third-register low bytes.
            this.ExtendProperty.IsDoubleRate = this.checkBox_MultiRate.Checked;
        }

        /// <summary>
        /// 使用亮度
        /// </summary>
        private void checkBox_UseBright_CheckedChanged(object sender, EventArgs e)
        {
            // Brightness and gamma are tied together: both property flags take this box's state,
            // and the gamma box is set to match. WinForms raises CheckedChanged only when the
            // value actually changes, so the two handlers stop after one round.
            this.ExtendProperty.UsingBright = this.checkBox_UseBright.Checked;
            this.ExtendProperty.UsingSUM2033Gamma = this.checkBox_UseBright.Checked;
            this.checkBox_UsingGamma.Checked = this.checkBox_UseBright.Checked;
        }

        /// <summary>
        /// 使用Gamma
        /// </summary>
        private void checkBox_UsingGamma_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of checkBox_UseBright_CheckedChanged with the roles swapped, so after either
            // handler runs the two flags and the two boxes are equal.
            this.ExtendProperty.UsingSUM2033Gamma = this.checkBox_UsingGamma.Checked;
            this.ExtendProperty.UsingBright = this.checkBox_UsingGamma.Checked;
            this.checkBox_UseBright.Checked = this.checkBox_UsingGamma.Checked;
        }

        /// <summary>
        /// 完成请求处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompletereQuestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion callbacks may arrive on a worker thread. The else branch re-enters this
            // handler on the UI thread through Invoke, so the checkbox reads and writes below
            // happen only on the UI thread.
            if (!this.InvokeRequired)//如果是主线程
            {
                // A request counts as successful only when the ack code is 0, the port reported
                // Success and the package result is ok; anything else goes to the second switch.
                if (e.Request.AckCode == 0
                    && e.Request.CommResult == Nova.IO.Port.CommResults.Success
                    && e.Request.PackResult == PackageResults.ok)
                {

                    switch (e.Request.Tag)
                    {
                        // Read-modify-write of the chip's switch state: bit 7 (0x80) follows the
                        // gamma box, and bit 6 (0x40) is the inverse of the brightness box. For
                        // example, state[0] = 0x00 becomes 0x80 with both boxes checked and 0x40
                        // with both unchecked. All other bits are kept as read.
                        case "ReadSUM2033GammaSwitch":

                            int colorCount;
                            byte[] state;
                            TGProtocolParser.ParseSUM2033GammaSwitchState((PackageRequestReadData)e.Request, out state, out colorCount);
                            if (checkBox_UsingGamma.Checked)
                            {
                                state[0] |= 0x80;
                            }
                            else
                            {
                                state[0] &= 0x7f;
                            }
                            if (checkBox_UseBright.Checked)
                            {
                                state[0] &= 0xbf;
                            }
                            else
                            {
                                state[0] |= 0x40;
                            }
                            // The write reuses this handler as its callback. Its tag matches no
                            // case, so its completion does nothing further.
                            PackageRequestWriteData package = TGProtocolParser.WriteSUM2033GammaSwitchState(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                                   SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                                   SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 
                                                                                                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                                   "writescannermouldestate", 
                                                                                                   false, 
                                                                                                   state,
                                                                                                   null,
                                                                                                   CompletereQuestDealing);
                            _serverProxy.SendRequestWriteData(package);

        
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    switch (e.Request.Tag)
                    {
                        // When the initial read fails, the boxes are reset from ExtendProperty. If
                        // a value changes, its CheckedChanged handler runs and also updates the
                        // partner flag and box.
                        case "ReadSUM2033GammaSwitchStateInit":

                            checkBox_UseBright.Checked = this.ExtendProperty.UsingBright;
                            checkBox_UsingGamma.Checked = this.ExtendProperty.UsingSUM2033Gamma;
                            break;

                        default:
                            break;
                    }
                }
                
            }
            else                             //如果是子线程
            {
                CompletePackageRequestEventHandler cc = new CompletePackageRequestEventHandler(CompletereQuestDealing);
                this.Invoke(cc, new object[] { sender, e });
            }
        }

        #region 增益设置

        #region scroll事件
        /// <summary>
        /// 红色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Refreshes the text boxes and _sendGainInfo from the slider; if that fails (no chip
            // info or step table), nothing else happens. While _isSendData is set, the register
            // text boxes are left alone. GatGainFormUI only recomputes the displayed
            // first-register low bytes and sends nothing.
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_RGain.Value)) //得到要显示的以及发送的数据
            {
                return;                
            }
            if (this._isSendData)
            {
                return;
            }
            
            GatGainFormUI();

        }

        /// <summary>
        /// 绿色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Same flow as the red handler. With checkBox_GainSynchronous checked, moving any
            // slider moves all three.
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_GGain.Value)) //得到要显示的以及发送的数据
            {
                return;
            }
            if (this._isSendData)
            {
                return;
            }
          
            GatGainFormUI(); 
        }

        /// <summary>
        /// 蓝色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Same flow as the red handler, for the blue channel.
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_BGain.Value)) //得到要显示的以及发送的数据
            {
                return;
            }
            if (this._isSendData)
            {
                return;
            }
          
            GatGainFormUI(); 
        }
        #endregion

        #region 文本框改变事件
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // One flag is shared by all three gain text boxes, so an edit in one box followed by
            // leaving another box also runs that other box's conversion.
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte gainStepbyte = 0;
            float curResistanceValue = 0;
            // Converts the typed value to a step index; on empty text a message box is shown and
            // the slider is left unchanged.
            if (!GetGainStepBySetting(floatNumberTextbox_RedGain.Text, curResistanceValue, out gainStepbyte))
            {
                return;
            }
            // Setting Value in code does not raise the WinForms Scroll event, so the handler is
            // called directly with EndScroll to run the same recalculation as a user drag. A step
            // above the scroll bar's Maximum makes this assignment throw
            // ArgumentOutOfRangeException.
            hScrollBar_RGain.Value = gainStepbyte;
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value));

        }

        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            // Leaving the box applies a typed value as if Enter were pressed, but only once per
            // edit because the flag is cleared first. The handler does not read the null
            // arguments.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);        
            }    
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte gainStepbyte = 0;
            float curResistanceValue = 0;
            // Same conversion as the red box, applied to the green slider.
            if (!GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, curResistanceValue, out gainStepbyte))
            {
                return;
            }
            hScrollBar_GGain.Value = gainStepbyte;
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_GGain.Value));
        }

        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            // Same one-shot focus-loss conversion as the red box.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte gainStepbyte = 0;
            float curResistanceValue = 0;
            // Same conversion as the red box, applied to the blue slider.
            if (!GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, curResistanceValue, out gainStepbyte))
            {
                return;
            }
            hScrollBar_BGain.Value = gainStepbyte;
            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_BGain.Value));                    
        }

        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            // Same one-shot focus-loss conversion as the red box.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }
        #endregion      

        /// <summary>
        /// 到当前的显示电流和要发送的电流值
        /// </summary>
        /// <param name="operHcrollBarValue"></param>
        /// <returns></returns>
        private bool CaculateShowAndSendGainInfo(byte operHcrollBarValue)
        {
            float showCurrentTemp = 0;
            String setCurrentStr = null;
            float curResistanceValue = 0;
            float GreenResistanceValue = 0;
            float blueResistanceValue = 0;

            // With synchronous gain on, the passed value is copied to all three sliders before
            // they are read, so every channel gets the same step.
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain.Value =  operHcrollBarValue;
                hScrollBar_GGain.Value = operHcrollBarValue;
                hScrollBar_BGain.Value = operHcrollBarValue;
            }

            
            // Each channel is converted in turn into a display value and a register value stored
            // in _sendGainInfo. A failure returns false at once, leaving the text and send values
            // of later channels as they were.
            if (!GetShowAndSendCurrentGain(hScrollBar_RGain.Value, curResistanceValue, out showCurrentTemp, out _sendGainInfo.RedGain))
            {
                return false;
            }
            setCurrentStr = GetCurrentDisplayStr(showCurrentTemp);            
            floatNumberTextbox_RedGain.Text = setCurrentStr;


            if (!GetShowAndSendCurrentGain(hScrollBar_GGain.Value, GreenResistanceValue, out showCurrentTemp, out _sendGainInfo.GreenGain))
            {
                return false;
            }
            setCurrentStr = GetCurrentDisplayStr(showCurrentTemp);
            floatNumberTextbox_GreenGain.Text = setCurrentStr;


            if (!GetShowAndSendCurrentGain(hScrollBar_BGain.Value, blueResistanceValue, out showCurrentTemp, out _sendGainInfo.BlueGain))
            {
                return false;
            }
            setCurrentStr = GetCurrentDisplayStr(showCurrentTemp);
            floatNumberTextbox_BlueGain.Text = setCurrentStr;

            // VRedGain mirrors the red register value here, as in SendDataToHW.
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;

            return true;
        }



        /// <summary>
        /// Display text is the table gain scaled by 100 with two decimals; for example, 0.125
        /// becomes "12.50". With the table from InitCurrentGainList, step 12 shows "1200.00".
        /// </summary>
        private string GetCurrentDisplayStr(float fCurrentGain)
        {            
            string result;
            fCurrentGain = fCurrentGain*100;
            result = fCurrentGain.ToString("f2");
            return result;
        }

        /// <summary>
        /// 取得当前要显示以及要发送的电阻值
        /// </summary>
        /// <param name="scrollValue"></param>
        /// <param name="resistanceValue"></param>
        /// <param name="showValue"></param>
        /// <param name="sendValue"></param>
        /// <returns></returns>
        private bool GetShowAndSendCurrentGain(int scrollValue,float resistanceValue, out float showValue, out UInt16 sendValue)
        {
            // Outputs are zeroed first, so a false return leaves 0 in both.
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

            // The step is clamped before lookup. The mapping must contain that key, or the
            // dictionary indexer throws KeyNotFoundException. The register value is widened to
            // ushort.
            int index = GetGainStepFromList(scrollValue);
            showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[index].CurrentGain;

            sendValue = (ushort)(_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[index].RegistorValue);            
            return true;        
        }

        /// <summary>
        /// Clamps the scroll value to the last valid step; for example, 300 with TotalStep 256
        /// becomes 255. Returns 0 when no driver info exists, and passes negative values through
        /// unchanged.
        /// </summary>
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

            if (scrollBarValue >= _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep)
            {
                scrollBarValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }
            
            return scrollBarValue;
        }

        /// <summary>
        /// Builds a 256-step table where step i has gain i and register value i, replacing any
        /// existing mapping. CurrentGainStepInfo must already exist, since only its members are
        /// assigned.
        /// </summary>
        private void InitCurrentGainList()
        {
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return;
            }
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping = new Dictionary<int, RegistorGainMapping>();
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 256;
            RegistorGainMapping regmap = null;
            for (int i = 0; i <= 255; i++)
            {
                regmap = new RegistorGainMapping();
                regmap.CurrentGain = i;
                regmap.RegistorValue = (byte)i;
                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(i, regmap);   
            } 
        }

        /// <summary>
        /// Reverses GetCurrentDisplayStr: the text is divided by 100 and matched against the table
        /// gains, taking the nearer of two neighbouring steps and the upper one on a tie. With the
        /// identity table, "1250" gives 12.5, which lies exactly between steps 12 and 13, so step
        /// 13 is chosen. "-5" gives step 0, and anything past every earlier gain gives the last
        /// step. Keys are assumed to run from 0 to Count-1.
        /// </summary>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out byte currentStepIndex)
        {
            RegistorGainMapping currentRegMap;
            RegistorGainMapping nextRegMap;
            float currentSetValue;
            Dictionary<int, RegistorGainMapping> currentGainList;

            currentStepIndex = 0;

            // Only the empty string is rejected here; a non-numeric string makes Convert.ToSingle
            // throw FormatException. The built-in message is used when _hsTable has no localized
            // text.
            if (setCurrent == "")
            {
                string err = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out err))
                {
                    err = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, err,
                 "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;

            }
            float setvalue = System.Convert.ToSingle(setCurrent);

            currentSetValue = 0;
            currentSetValue = setvalue/(float)100.0;
            currentGainList = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;

            foreach (int key in currentGainList.Keys)
            {
                currentRegMap = currentGainList[key];
                nextRegMap = new RegistorGainMapping() ;
                // The last key has no successor, so nextRegMap stays a fresh mapping there; the
                // first condition returns for the last key before that mapping is compared.
                if (key < currentGainList.Count - 1)
                {
                    nextRegMap = currentGainList[key + 1];
                }

                if (currentSetValue == currentRegMap.CurrentGain || key == currentGainList.Count - 1 ||
                    (key == 0 && currentSetValue < currentRegMap.CurrentGain))
                {
                    currentStepIndex = (byte)key;
                    return true;
                }
                else if (currentSetValue > currentRegMap.CurrentGain && currentSetValue < nextRegMap.CurrentGain)
                {
                    int index;
                    index = Math.Abs(currentRegMap.CurrentGain - currentSetValue) < Math.Abs(nextRegMap.CurrentGain - currentSetValue) ? key : key + 1;
                    currentStepIndex = (byte)index;
                    return true;
                }
            }

            // An empty mapping ends here, with step 0 and success reported.
            return true;
        }

        /// <summary>
        /// 根据下发的数据更新界面
        /// </summary>
        private void GatGainFormUI()
        {
            #region
            // IsAdvancedMode is cleared on the clone before the configurator is obtained from it.
            ScanBoardProperty deepScanBd = (ScanBoardProperty)_scanBdProp.Clone();
            (deepScanBd.ChipPropey as ChipSUM2033ExtendProperty).IsAdvancedMode = false;
         
            ChipRegistorConfigBase configer = ChipRegistorConfigFactory.GetChipRegistorConfig(deepScanBd);
            deepScanBd.RedGain = _sendGainInfo.RedGain;
            deepScanBd.GreenGain = _sendGainInfo.GreenGain;
            deepScanBd.BlueGain = _sendGainInfo.BlueGain;
            deepScanBd.VRedGain = _sendGainInfo.VRedGain;

            // The gains are set both on the clone and on the configurator. Only the configurator's
            // ToBytes output is used, and it goes to GetFirstRegConfigData to refresh the text
            // boxes, not to the hardware.
            configer.RedGain = _sendGainInfo.RedGain;
            configer.GreenGain = _sendGainInfo.GreenGain;
            configer.BlueGain = _sendGainInfo.BlueGain;
            configer.VRedGain = _sendGainInfo.VRedGain;
            
            Byte[] sendData = null;
            sendData = configer.ToBytes();//转第一个寄存器
            GetFirstRegConfigData(sendData);
            #endregion
           
        }

        /// <summary>
        /// Merges configurator bytes into the displayed low bytes. The bits set in firstReg[1] are
        /// cleared from the current text and then ORed with firstReg[3], [5] or [7]. For example,
        /// firstReg[1]=0x3F, text "c5" and firstReg[3]=0x12 give 0xC5 &amp; 0xC0 | 0x12 = "d2".
        /// Empty boxes skip the update, and non-hex text makes Convert.ToByte throw
        /// FormatException.
        /// </summary>
        private void GetFirstRegConfigData(byte[] firstReg)
        {

            if (string.IsNullOrEmpty(textBox_redLowReg.Text)
                || string.IsNullOrEmpty(textBox_greenLowReg.Text)
                || string.IsNullOrEmpty(textBox_blueLowReg.Text))
            {
                return;
            }
            byte tempTemplate = (byte)~firstReg[1];
            textBox_redLowReg.Text = (Convert.ToByte(textBox_redLowReg.Text, 16) & tempTemplate | (firstReg[3])).ToString("x2");            
            textBox_greenLowReg.Text = (Convert.ToByte(textBox_greenLowReg.Text, 16) & tempTemplate | (firstReg[5])).ToString("x2");
            textBox_blueLowReg.Text = (Convert.ToByte(textBox_blueLowReg.Text, 16) & tempTemplate | (firstReg[7])).ToString("x2");
        }

        /// <summary>
        /// 根据读到的数据更新界面
        /// </summary>
        /// <param name="firstRegData"></param>
        private void GetGainFormByte(byte[] firstRegData)
        {
            // Reverse of GatGainFormUI: the configurator parses the read first-register bytes, and
            // the decoded gains, narrowed to byte, are passed to UpdateGain.
            ChipRegistorConfigBase configer = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)_scanBdProp.Clone());

            configer.FromBytes(firstRegData);
            UpdateGain((byte)configer.RedGain,(byte)configer.GreenGain,(byte)configer.BlueGain);   
        }

        #endregion

        #endregion       

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer component container is released only on explicit disposal; the base
            // control then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
