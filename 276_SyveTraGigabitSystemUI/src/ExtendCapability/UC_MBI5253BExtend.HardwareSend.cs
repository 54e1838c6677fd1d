/*
 * Handles the hardware side of an extended driver-chip settings panel: it folds gain values into
 * register fields, opens dialogs for timing and gamma tables, and sends register data to every
 * scan board through broadcast addresses. There are two send paths. SendRegDataToScanBoard runs
 * SendData(object[]) through the async command template behind a wait form. The others build
 * protocol frames for _serverProxy, and CompleteRequestDealing receives each reply and picks the
 * next frame by its tag, which chains the bad-pixel removal steps. The steps share ScanBdProp,
 * _extendProperty, the mask field and the state of checkBox_SetConfig.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using SyveTra.GigabitSystem.Common;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.ChipCommon;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Equipment.Protocol;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    // The command template (Global.AsyncCommandTemplateMethod) takes Nova.Lct.Framework.Common results, not the correction ResultData of SyveTra.GigabitSystem.UI.
    using ResultData = Nova.Lct.Framework.Common.ResultData;
    public partial class UC_MBI5253BExtend : UserControl
    {
        
        #region 扩展控制器属性设置

        /// <summary>
        /// Puts each colour's 6-bit gain from its scroll bar into the low bits of the low-register
        /// text and of the chip property's first-register value, keeping the other bits. For
        /// example, text "c5" with a scroll value of 0x12 gives (0xc5 &amp; 0xc0) | 0x12 = 0xd2,
        /// shown as "d2". The firstReg argument is not read.
        /// </summary>
        private void GetFirstRegConfigData(Byte[] firstReg)
        {
            // If any of the six boxes is empty, nothing changes, even though only the three low
            // boxes are rewritten.
            if (String.IsNullOrEmpty(textBox_redLowReg.Text) ||
                String.IsNullOrEmpty(textBox_greenLowReg.Text) ||
                String.IsNullOrEmpty(textBox_blueLowReg.Text) ||
                String.IsNullOrEmpty(textBox_redHighReg.Text) ||
                String.IsNullOrEmpty(textBox_greenHighReg.Text) ||
                String.IsNullOrEmpty(textBox_blueHighReg.Text))
            {
                return;
            }
            try
            {
                byte and_gain = 0xc0;
                // ToString("x") gives lowercase hex with no padding, so a result of 0x05 shows as
                // "5", unlike the "X2" format used for the high boxes elsewhere.
                textBox_redLowReg.Text = ((Convert.ToByte(textBox_redLowReg.Text, 16) & and_gain) | ((hScrollBar_RGain.Value) & 0x3f)).ToString("x");
                textBox_greenLowReg.Text = ((Convert.ToByte(textBox_greenLowReg.Text, 16) & and_gain) | ((hScrollBar_GGain.Value) & 0x3f)).ToString("x");
                textBox_blueLowReg.Text = ((Convert.ToByte(textBox_blueLowReg.Text, 16) & and_gain) | ((hScrollBar_BGain.Value) & 0x3f)).ToString("x");

                (ScanBdProp.ChipPropey as Chip5253BRGBExtendPropety).RedRegValueConfigFirst = (ushort)((ScanBdProp.ChipPropey as Chip5253BRGBExtendPropety).RedRegValueConfigFirst & 0xffc0 | hScrollBar_RGain.Value & 0x3f);
                (ScanBdProp.ChipPropey as Chip5253BRGBExtendPropety).GreenRegValueConfigFirst = (ushort)((ScanBdProp.ChipPropey as Chip5253BRGBExtendPropety).GreenRegValueConfigFirst & 0xffc0 | hScrollBar_GGain.Value & 0x3f);
                (ScanBdProp.ChipPropey as Chip5253BRGBExtendPropety).BlueRegValueConfigFirst = (ushort)((ScanBdProp.ChipPropey as Chip5253BRGBExtendPropety).BlueRegValueConfigFirst & 0xffc0 | hScrollBar_BGain.Value & 0x3f);
            }
            catch (Exception)
            {
                // The catch only rethrows, so a non-hex box text passes the format exception from
                // Convert.ToByte up to the caller.
                throw;
            }
        }

        /// <summary>
        /// 根据第一组寄存器的值，得到工作电流值
        /// </summary>
        /// <param name="firstRegData"></param>
        private void GetGainFormByte(Byte[] firstRegData)
        {
            // Builds a chip register config from a clone of ScanBdProp and loads the given
            // first-register bytes into it.
            ChipRegistorConfigBase chipRegConfig = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone());
            chipRegConfig.FromBytes(firstRegData);

            // The three gains are then set from ScanBdProp before they are read back, so
            // UpdateGain gets gains based on ScanBdProp, cast down to byte.
            chipRegConfig.RedGain = (ushort)ScanBdProp.RedGain;
            chipRegConfig.GreenGain = (ushort)ScanBdProp.GreenGain;
            chipRegConfig.BlueGain = (ushort)ScanBdProp.BlueGain;
            UpdateGain((byte)chipRegConfig.RedGain, (byte)chipRegConfig.GreenGain, (byte)chipRegConfig.BlueGain);
        }
        #endregion

        #region 召回、专业模式、设置去坏点功能、设置低灰一补偿

        /// <summary>
        /// 召回界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SetTime_Click(object sender, System.EventArgs e)
        {
            if (ScanBdProp == null)
            {
                return;
            }
            // The dialog starts from the current row change point, DhT and control end point. Only
            // an OK result writes values back, and only RowChangePoint and MBI515xDhT are copied
            // back.
            using (Frm_SetTime frm = new Frm_SetTime())
            {
                frm.LineOccation = ScanBdProp.RowChangePoint;
                frm.DHT = ScanBdProp.MBI515xDhT;
                frm.CtrlEndPoint = ScanBdProp.CtrlEndPoint;
                frm.StartPosition = FormStartPosition.CenterScreen;
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                ScanBdProp.RowChangePoint = frm.LineOccation;
                ScanBdProp.MBI515xDhT = (byte)frm.DHT;
            }
        }

        /// <summary>
        /// 切换专业模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_expert_Click(object sender, System.EventArgs e)
        {
            // Sets _isClick before toggling the mode. EnabledControl is called here with false as
            // its second argument, while the Load handler passes true.
            _isClick = true;
            ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
            EnabledControl(ExtendProperty.IsAdvancedMode, false);
        }

        /// <summary>
        /// 设置控件是否可用
        /// </summary>
        /// <param name="enable"></param>
        private void EnableControl(bool enable)
        {
            this.numericUpDown_LowAshCompensationTwo5253.Enabled = enable;
            this.numericUpDown_LowAshCompensationOne5253.Enabled = enable;
        }

        /// <summary>
        /// 低灰补偿1开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_IsOpenLowAshCompensation_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // Copies the sender's state onto checkBox_IsOpenLowAshCompensation. WinForms raises
            // CheckedChanged only when the value changes, so assigning the same state does not
            // call this handler again.
            this.checkBox_IsOpenLowAshCompensation.Checked = cb.Checked;
        }

        /// <summary>
        /// 发送专家界面参数到硬件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SewndData_Click(object sender, System.EventArgs e)
        {
            // _isSendData is set before SendExtendData runs.
            _isSendData = true;
            SendExtendData();
        }

        /// <summary>
        /// 1b00版本发送回灌一防抖模组寄存器
        /// </summary>
        /// <param name="reg1"></param>
        /// <param name="reg2"></param>
        /// <param name="reg3"></param>
        /// <param name="reg4"></param>
        /// <param name="reg5"></param>
        /// <param name="reg6"></param>
        /// <param name="gain"></param>
        private void SendRegDataTo1B00(byte[] reg1, byte[] reg2, byte[] reg3, byte[] reg4, byte[] reg5, byte[] reg6, byte[] gain)
        {
            // ORs gain bytes 3..10 into reg1 in place, so the caller's reg1 array is changed too.
            for (int i = 3; i <= 10; i++)
            {
                reg1[i] |= gain[i];
            }

            // Packs a 48-byte block in 8-byte slots. Bytes 3..10 of reg1–reg3 fill offsets 0, 8
            // and 16. Bytes 3..8 of reg4–reg6 go to offsets 24, 32 and 40, which leaves two zero
            // bytes at the end of each of those slots. reg1–reg3 and gain need at least 11 bytes,
            // and reg4–reg6 at least 9.
            byte[] sendData = new byte[48];
            Array.Copy(reg1, 3, sendData, 0, 8);
            Array.Copy(reg2, 3, sendData, 8, 8);
            Array.Copy(reg3, 3, sendData, 16, 8);
            Array.Copy(reg4, 3, sendData, 24, 6);
            Array.Copy(reg5, 3, sendData, 32, 6);
            Array.Copy(reg6, 3, sendData, 40, 6);
            //发送

            SendRegDataToScanBoard(0x1B000000, "", sendData);
        }

        /// <summary>
        /// Wraps a single write in the async command template: one send function, one empty message
        /// identity, the enable mapping and a shared parameter array. The command runs with a wait
        /// form owned by ParentForm.
        /// </summary>
        private void SendRegDataToScanBoard(int Addr, string Tag, byte[] Data)
        {
            var _sendArgs = new List<Func<object[], ResultData>>() { SendData };
            var _msgIndentities = new List<string>() { string.Empty };
            // The async template treats only Success as success.
            Func<ResultData, object[]> enable = result => new object[] { result.ReplyPackageResult == ReplyPackageResult.Success };
            // The order of this array matters: SendData reads the address, tag and data from
            // indexes 2, 3 and 4.
            object[] _Parameters = new object[] { ServerProxy, SelectedPortName, Addr, Tag, Data };
            Global.AsyncCommandTemplateMethod(new object[] { _sendArgs, _msgIndentities, enable, _Parameters, ParentForm, false }, AsyncCommandType.WithWaitForm);
        }

        /// <summary>
        /// Called by the command template with the parameter array built in SendRegDataToScanBoard.
        /// It differs from the SendData(byte[], string) overload, which sends a frame through
        /// _serverProxy.
        /// </summary>
        private ResultData SendData(Object[] args)
        {
            int Addr = (int)args[2];
            string Tag = (string)args[3];
            byte[] Data = (byte[])args[4];

            // The command is addressed to every sender, port and scan board through the broadcast
            // addresses.
            if (!CommonMarsTransportOperate.CommonSendCommand(ServerProxy,
                                             SelectedPortName,
                                             DeviceTypes.SCANBOARD,
                                             new ScanBoardPosition
                                             {
                                                 SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                 PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                                                 ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                                             },
                                             Addr, Tag, Data))
            {
                // On failure the message is the tag followed by the enum name. With the empty tag
                // used by SendRegDataTo1B00, it reads just "ParaErr".
                return new ResultData
                {
                    ReplyPackageResult = ReplyPackageResult.ParaErr,
                    ResultMsg = Tag + ReplyPackageResult.ParaErr
                };
            }
            else
            {
                return new ResultData() { ReplyPackageResult = ReplyPackageResult.Success, ResultMsg = "SendData  " + Tag + " success: " + ReplyPackageResult.Success.ToString() };
            }
        }

        private void UC_MBI5253Extend_Load(object sender, EventArgs e)
        {
            // Texts are translated first, and then the controls are filled from ScanBdProp.
            // NumericUpDown.Value throws if a stored value lies outside the control's
            // Minimum–Maximum range.
            Translate();
            // Setting Checked raises checkBox_SetConfig_CheckedChanged only if the value changes,
            // and that handler sends to hardware when the new state is unchecked.
            this.checkBox_SetConfig.Checked = ScanBdProp.IsStarSwipPoint;
            numericUpDown_LowAshCompensationOne5253.Value = ScanBdProp.LowAshCompensationOne5253;
            numericUpDown_LowAshCompensationTwo5253.Value = ScanBdProp.LowAshCompensationTwo5253;
            numericUpDown_LowAshCompensationOne.Value = ScanBdProp.LowAshCompensationOne;
            numericUpDown_LowAshCompensationTwo.Value = ScanBdProp.LowAshCompensationTwo;
            this.EnabledControl(ExtendProperty.IsAdvancedMode, true);
            InitialUI();
            // This runs after InitialUI, so the button's enabled state follows the checkbox.
            this.crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
        }

        /// <summary>
        /// 去坏点设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            // Sets or clears bit 13 (0x2000) of each colour's first-register value; 0xdfff is its
            // complement. For example, 0x1234 becomes 0x3234 when checked and goes back to 0x1234
            // when unchecked.
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            this.crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            if (checkBox_SetConfig.Checked)
            {
                _extendProperty.RedRegValueConfigFirst = (UInt16)(_extendProperty.RedRegValueConfigFirst | 0x2000);
                _extendProperty.GreenRegValueConfigFirst = (UInt16)(_extendProperty.GreenRegValueConfigFirst | 0x2000);
                _extendProperty.BlueRegValueConfigFirst = (UInt16)(_extendProperty.BlueRegValueConfigFirst | 0x2000);
            }
            else
            {
                _extendProperty.RedRegValueConfigFirst = (UInt16)(_extendProperty.RedRegValueConfigFirst & 0xdfff);
                _extendProperty.GreenRegValueConfigFirst = (UInt16)(_extendProperty.GreenRegValueConfigFirst & 0xdfff);
                _extendProperty.BlueRegValueConfigFirst = (UInt16)(_extendProperty.BlueRegValueConfigFirst & 0xdfff);
            }

            // The high byte of each value is shown as two uppercase hex digits, so 0x3234 shows
            // "32".
            this.textBox_redHighReg.Text = ((byte)(_extendProperty.RedRegValueConfigFirst >> 8)).ToString("X2");
            this.textBox_greenHighReg.Text = ((byte)(_extendProperty.GreenRegValueConfigFirst >> 8)).ToString("X2");
            this.textBox_blueHighReg.Text = ((byte)(_extendProperty.BlueRegValueConfigFirst >> 8)).ToString("X2");
            // Copies the edited values into the chip property before any send.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as Chip5253BRGBExtendPropety);
            // Unchecking sends the change at once. Checking only enables crystalButton_SetConfig,
            // and the user starts the removal with that button.
            if (!checkBox_SetConfig.Checked)
            {
                SendDataToHW();
            }
        }

        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {  
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            // The button stays disabled while the chain runs. CompleteRequestDealing enables it
            // again on the final success or on any failed step.
            this.crystalButton_SetConfig.Enabled = false;
            if (checkBox_SetConfig.Checked)
            {
                SendDataToHW();  
            }
        }

        /// <summary>
        /// 单模块去坏点
        /// </summary>
        private void SendDataToHW_FC()
        {
            // Returns early only when there is no proxy but a port name is set. After that it
            // marks the removal as started and sends the first frame of the enable sequence.
            if (_serverProxy == null && SelectedPortName != null)
            {
                return;
            }
            ScanBdProp.IsStarSwipPoint = true;
            SendThirdRegValueForEnSwipErrorPoint(false, "SendThirdRegValueForEnSwipErrorPoint");
        }

        /// <summary>
        /// 发送去坏点使能命令
        /// </summary>
        /// <param name="data">命令字节</param>
        /// <param name="tag"></param>
        private void SendData_FC(byte[] data, string tag)
        {
            // Sends a one-byte enable command. The chain sends 5 first and then 0, and each reply
            // comes back to CompleteRequestDealing under its tag.
            PackageRequestWriteData frame = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetEnSwipErrorPoint(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, data,
                null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(frame);
        }
        private void SendThirdRegValueForEnSwipErrorPoint(bool isrecover, string tag)
        {
            if (_serverProxy == null && SelectedPortName != null)
            {
                return;
            }
            // Fills the shared mask field from the chip's third register. Bytes 1 and 2 are
            // zeroed, and bit 7 of bytes 4, 6, 8 and 10 is cleared for the start step or set for
            // the recover step. Recovering sets bit 7 whatever its value was before the start
            // step.
            ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp).GetMaskThirdReg(out mask);
            if (!isrecover)
            {
                mask[1] = 0;// 先发掩码
                mask[2] = 0;

                mask[4] = (byte)(mask[4] & 0x7f);
                mask[6] = (byte)(mask[6] & 0x7f);
                mask[8] = (byte)(mask[8] & 0x7f);
                mask[10] = (byte)(mask[10] & 0x7f);

            }
            else
            {
                mask[1] = 0;// 先发掩码
                mask[2] = 0;
                mask[4] = (byte)(mask[4] | 0x80);
                mask[6] = (byte)(mask[6] | 0x80);
                mask[8] = (byte)(mask[8] | 0x80);
                mask[10] =(byte) (mask[10] | 0x80);
            }
            // Only bytes 3..10 of the mask go out, so the mask must hold at least 11 bytes.
            byte[] data = new byte[8];
            Array.Copy(mask,3,data,0,8);

            PackageRequestWriteData frame = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegisterWrite4(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, data,
                null, CompleteRequestDealing);
            if (_serverProxy != null)
            {
                _serverProxy.SendRequestWriteData(frame);
            }
        }
        private void SendFourRegValueForEnSwipErrorPoint(bool isrecover, string tag)
        {
             if (_serverProxy == null && SelectedPortName != null)
            {
                return;
            }
            // Works the same way as the third-register step but on the fourth register. Only bytes
            // 4, 6 and 8 are changed, and bytes 3..8 (six bytes) are sent with the
            // special-register write.
            ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp).GetMaskFourReg(out mask);
            if (!isrecover)
            {
                mask[1] = 0;// 先发掩码
                mask[2] = 0;

                mask[4] = (byte)(mask[4] & 0x7f);
                mask[6] = (byte)(mask[6] & 0x7f);
                mask[8] = (byte)(mask[8] & 0x7f);
                
            }
            else
            {
                mask[1] = 0;// 先发掩码
                mask[2] = 0;
                mask[4] = (byte)(mask[4] | 0x80);
                mask[6] = (byte)(mask[6] | 0x80);
                mask[8] = (byte)(mask[8] | 0x80);
            }
            byte[] data = new byte[6];
            Array.Copy(mask, 3, data, 0, 6);

            PackageRequestWriteData frame = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigSpecialRegisterWrite(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, data,
                null, CompleteRequestDealing);
            if (_serverProxy != null)
            {
                _serverProxy.SendRequestWriteData(frame);
            }
        }
        /// <summary>
        /// 发送去坏点命令
        /// </summary>
        private void SendDataToHW()
        {
            if (_serverProxy == null && SelectedPortName != null)
            {
                return;
            }
            // Loads the first-register mask. Bit 5 (0x20) of bytes 4, 6, 8 and 10 is set or
            // cleared to match the checkbox, with 0xdf clearing it, and byte 2 carries 0x20. The
            // whole mask array is sent, not a slice. Its reply, tagged SetConfigRegisterData0,
            // starts the rest of the chain.
            ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp).GetMask(out mask);
            //去坏点第一组寄存器
            mask[1] = 0;// 先发掩码
            mask[2] = 0x20;// 再发验证位 
            if (checkBox_SetConfig.Checked)
            {
                mask[4] = (byte)(mask[4] | 0x20);
                mask[6] = (byte)(mask[6] | 0x20);
                mask[8] = (byte)(mask[8] | 0x20);
                mask[10] = (byte)(mask[10] | 0x20);
            }
            else
            {
                mask[4] = (byte)(mask[4] & 0xdf);
                mask[6] = (byte)(mask[6] & 0xdf);
                mask[8] = (byte)(mask[8] & 0xdf);
                mask[10] = (byte)(mask[10] & 0xdf);
            }
            SendData(mask, "SetConfigRegisterData0");
        }

        /// <summary>
        /// 发送寄存器值，只修改一个寄存器的值，其他的用原值
        /// </summary>
        /// <param name="data">寄存器字节</param>
        /// <param name="tag"></param>
        private void SendData(byte[] data, string tag)
        {
            // CompleteRequestDealing is passed as the completion callback, so each reply is routed
            // by the tag given here.
            PackageRequestWriteData frame = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetConfigRegister(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, data,
                null, CompleteRequestDealing);
            if (_serverProxy != null)
            {
                _serverProxy.SendRequestWriteData(frame);
            }
        }

        /// <summary>
        /// 完成去坏点寄存器的发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // The reply can arrive off the UI thread. In that case the handler re-enters itself
            // through Invoke, and the branches below run on the UI thread.
            if (!InvokeRequired)
            {
                string szTips = String.Empty;
                // A step succeeds only when AckCode is 0 and both results are Ok. A failure at any
                // step shows an error, enables the button again and sends no further frame, which
                // ends the chain. A tag not listed here does nothing.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "SetConfigRegisterData2")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", _hsTable, out szTips))
                        {
                            szTips = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, szTips, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData1")
                    {
                        // The Sleep runs on the UI thread and holds the interface for 50 ms.
                        System.Threading.Thread.Sleep(50);
                        ScanBdProp.IsStarSwipPoint = false;
                        // The second-register mask is fetched while IsStarSwipPoint is false. Bit
                        // 3 (0x8) is then set in bytes 4, 6, 8 and 10 only when the box is
                        // checked; it is never cleared here.
                        ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp).GetMaskSecondReg(out mask);
                        mask[1] = 0;// 先发掩码
                        mask[2] = 0x8;// 再发验证位 
                        if (checkBox_SetConfig.Checked)
                        {
                            mask[4] = (byte)(mask[4] | 0x8);
                            mask[6] = (byte)(mask[6] | 0x8);
                            mask[8] = (byte)(mask[8] | 0x8);
                            mask[10] = (byte)(mask[10] | 0x8);
                        }
                        ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
                        SendData(mask, "SetConfigRegisterData2");
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData0")
                    {
                        // The first-register write is done. If the box is checked, the enable
                        // sequence starts; if it is unchecked, disabling is complete and a message
                        // is shown.
                        if (checkBox_SetConfig.Checked)
                        {
                            SendDataToHW_FC();
                        }
                        else
                        {
                            this.crystalButton_SetConfig.Enabled = false;
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", _hsTable, out szTips))
                            {
                                szTips = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, szTips, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                        }
                    }
                    else if (e.Request.Tag == "SendThirdRegValueForEnSwipErrorPoint")
                    {
                        // Order of the chain after the third register: fourth register, enable 5,
                        // enable 0, restore the third register, restore the fourth register, then
                        // remove the dead pixels.
                        SendFourRegValueForEnSwipErrorPoint(false, "SendFourRegValueForEnSwipErrorPoint");
                    }
                    else if (e.Request.Tag == "SendFourRegValueForEnSwipErrorPoint")
                    {
                        byte[] add = new byte[1] { 5 };
                        SendData_FC(add, "SetConfigSwipErrorPointWrite0");
                    }
                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite0")
                    {
                        // Waits 100 ms on the UI thread between the two enable writes.
                        System.Threading.Thread.Sleep(100);
                        byte[] add = new byte[1] { 0 };
                        SendData_FC(add, "SetConfigSwipErrorPointWrite1");
                    }
                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite1")
                    {
                        SendThirdRegValueForEnSwipErrorPoint(true, "SendThirdRegValueForEnSwipErrorPointRecover");
                    }
                    else if (e.Request.Tag == "SendThirdRegValueForEnSwipErrorPointRecover")
                    {
                        SendFourRegValueForEnSwipErrorPoint(true, "SendFourRegValueForEnSwipErrorPointRecover");
                    }

                    else if (e.Request.Tag == "SendFourRegValueForEnSwipErrorPointRecover")
                    {
                        // The last step: dead-pixel removal is sent for the selected port, the
                        // user is told it succeeded and the button is enabled again.
                        DeadPixels.SendRemoveDeadPixels(SelectedPortName, _serverProxy);
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", _hsTable, out szTips))
                        {
                            szTips = "去除成功！";
                        }
                        this.crystalButton_SetConfig.Enabled = true;
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, szTips, "", MessageBoxButtons.OK, MessageBoxIconType.OK);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SetDataFault", _hsTable, out szTips))
                    {
                        szTips = "去除失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, szTips, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    this.crystalButton_SetConfig.Enabled = true;
                }
            }
            else
            {
                CompletePackageRequestEventHandler FirstDealing = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(FirstDealing, new object[] { sender, e });
            }
        }

        #endregion

        #region  时间控制

        private void textBox_FirstGroupHigh_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string szTips = string.Empty;
            // The localized message is looked up first, and the Chinese text is used only if no
            // translation is found.
            if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out szTips))
            {
                szTips = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }
            // More than two characters is rejected, so "0x1" or "100" fail. Setting e.Cancel keeps
            // the focus in the box until it is corrected.
            if (textBox.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, szTips, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                e.Cancel = true;
                return;
            }
            try
            {
                // Parses base 16 only to check the text; "1G", for example, throws and is
                // rejected.
                Convert.ToByte(textBox.Text, 16);//验证是否输入16进制数字
            }
            catch (Exception error)
            {
                error.ToString();
                CustomMessageBox.ShowCustomMessageBox(ParentForm, szTips, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                e.Cancel = true;
            }
        }
        #endregion

        #region 多速率升级、双刷新率

        /// <summary>
        /// 多速率升级打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_MutiRate_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 双刷新率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_EnDoubleRefresh_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 渐变过渡优化开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_ShadeTransitOptimize_CheckedChanged(object sender, EventArgs e)
        {
            // The gradual-transition switch is stored both in ExtendProperty and in the chip
            // property, so both hold the same value.
            ExtendProperty.EnShadeTransitOptimize = checkBox_GradualTransitionOptimizationSwitch.Checked;
            (ScanBdProp.ChipPropey as Chip5253BRGBExtendPropety).EnShadeTransitOptimize = checkBox_GradualTransitionOptimizationSwitch.Checked;
        }
        #endregion

        #region GAMMA表设置

        /// <summary>
        /// 从文件中读取Gamma表A
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_AType_Click(object sender, EventArgs e)
        {

            // Loads preset table A from the common data folder, converts it to gamma values and
            // highlights its button. ChangeGammaValue runs before _gammaType is updated, so it
            // still sees the previous type.
            int[] gammaTableInfo = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEA);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTableInfo);

            AllowSenderSingleRidge(this.popButton_AType);

            ChangeGammaValue();
            _gammaType = DefaultGammaType.GammaA;
        }

        private void popButton_BType_Click(object sender, EventArgs e)
        {
            int[] gammaTableInfo = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEB);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTableInfo);

            AllowSenderSingleRidge(this.popButton_BType);

            ChangeGammaValue();
            _gammaType = DefaultGammaType.GammaB;
        }

        private void popButton_CType_Click(object sender, EventArgs e)
        {
            int[] gammaTableInfo = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEC);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTableInfo);

            AllowSenderSingleRidge(this.popButton_CType);

            ChangeGammaValue();
            _gammaType = DefaultGammaType.GammaC;
        }

        private void popButton_DType_Click(object sender, EventArgs e)
        {
            int[] gammaTableInfo = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMED);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTableInfo);

            AllowSenderSingleRidge(this.popButton_DType);

            ChangeGammaValue();
            _gammaType = DefaultGammaType.GammaD;
        }

        /// <summary>
        /// Gamma表窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // Opens the custom gamma dialog with the current table, the scan board property and
            // the gamma type, converted by numeric value to the dialog's enum.
            using (NewChip.Frm_SetCustomGammaTable frmSetGamma = new NewChip.Frm_SetCustomGammaTable())
            {
                frmSetGamma.StartPosition = FormStartPosition.CenterScreen;
                frmSetGamma.GammaTable = _gammaTable;

                frmSetGamma.ScanBoardProp = this._scanBdProp;
                frmSetGamma.GammaType = (NewChip.DefaultGammaType)this._gammaType;
                if (frmSetGamma.ShowDialog() != DialogResult.OK)
                {
                    // On cancel, the highlight goes back to the last chosen preset button if one
                    // was recorded.
                    if (_popButton != null)
                    {
                        AllowSenderSingleRidge(this._popButton);
                    }
                    return;
                }
                _gammaTable = frmSetGamma.GammaTable;
                // On OK, the one edited table is copied into the red, green and blue tables. Each
                // of those arrays must be at least as long as the edited table.
                Array.Copy(_gammaTable, _scanBdProp.RedGammaTable, _gammaTable.Length);
                Array.Copy(_gammaTable, _scanBdProp.GreenGammaTable, _gammaTable.Length);
                Array.Copy(_gammaTable, _scanBdProp.BlueGammaTable, _gammaTable.Length);

                AllowSenderSingleRidge(this.popButton_ManuallySet);
            }
        }
        #endregion

    }
}
