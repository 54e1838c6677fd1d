/*
 * Builds and sends the extended register settings of a SUM2033 chip to every scan board, and runs
 * the advanced-mode panel, input checks and the gamma file save that support it. The send button
 * calls SendExtendData. That method reads the UI into ExtendProperty and builds register masks and
 * gain bytes through the chip register config factory. It sends one merged 32-byte block through
 * the asynchronous command template, then queues five register writes and one gamma/gain flag
 * write through _serverProxy. Completion callbacks move onto the UI thread and show a localized
 * success or failure box. Switching modes rebuilds the masks and pushes them back into the panel
 * through Initialize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Lct.Framework.Global;
using Nova.Lct.Framework.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_SUM2033Extend : UserControl
    {
        /// <summary>
        /// The send button sets _isSendData before building and queuing the writes; SendExtendData
        /// clears it again once every request has been queued.
        /// </summary>
        void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            _isSendData = true;
            SendExtendData();            
        }


        /// <summary>        /// 分组发送 重要！！        /// </summary>        /// <param name="reg1"></param>        /// <param name="reg2"></param>        /// <param name="reg3"></param>        /// <param name="reg4"></param>        /// <param name="gain"></param>
        private void SendRegDataTo1B00(byte[] reg1, byte[] reg2, byte[] reg3, byte[] reg4, byte[] gain)
        {
            // Merges the gain bytes into the first mask register in place. Because reg1 is the
            // caller's maskReg1 array, the later SetConfigRegister write in SendExtendData also
            // carries these ORed bits. Both arrays must have at least 11 bytes.
            for (int i = 3; i <= 10; i++)
            {
                reg1[i] = (byte)(reg1[i] | gain[i]);
            }

            // Four 8-byte slices would make 32 bytes, but reg4 contributes only 6 (8+8+8+6 = 30),
            // so the last two bytes of the buffer stay zero.
            byte[] dataCopy = new byte[32];

            // Each slice skips the first three bytes of its source register and starts at index 3,
            // as the gain loop above does.
            Array.Copy(reg1, 3, dataCopy, 0, 8);
            Array.Copy(reg2, 3, dataCopy, 8, 8);
            Array.Copy(reg3, 3, dataCopy, 16, 8);
            Array.Copy(reg4, 3, dataCopy, 24, 6);
            // An empty tag is passed, so a failure message built in SendData holds only the result
            // name.
            SendRegDataToScanBoard(0x1B000000, string.Empty, dataCopy);
        }

        private void SendRegDataToScanBoard(int Addr, string Tag, byte[] Data)
        {
            // The argument array is positional: SendData reads the address, tag and data at
            // indices 2, 3 and 4, so the order of ServerProxy, SelectedPortName, Addr, Tag and
            // Data must stay fixed. The converter turns a reply into a single bool that is true
            // only for Succeed.
            Global.AsyncCommandTemplateMethod(new object[]
                {
                    new List<Func<object[], Nova.Lct.Framework.Common.ResultData>>() { SendData },
                    new List<string>() { string.Empty },
                    new Func<Nova.Lct.Framework.Common.ResultData, object[]>(data => new object[] { data.ReplyPackageResult == ReplyPackageResult.Succeed }),
                    new object[] { ServerProxy, SelectedPortName, Addr, Tag, Data },
                    this.ParentForm,
                    false
                },
                AsyncCommandType.CommandTemplate);
        }

        private Nova.Lct.Framework.Common.ResultData SendData(object[] args)
        {
            // These indices match the object array built in SendRegDataToScanBoard.
            int Addr = (int)args[2];
            string Tag = (string)args[3];
            byte[] Data = (byte[])args[4];

            // All three position fields use broadcast addresses, so the data goes to every scan
            // board behind every sender and port, not to one board.
            if (!HWConfigAccessor.CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, DeviceTypes.SCANBOARD,
                      new ScanBoardPosition()
                      {
                          SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                          PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                          ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                      },
                      Addr, Tag, Data))
            {
                // A false return from CommonSendCommand becomes a Failed result whose message is
                // the tag followed by the result name.
                return new Nova.Lct.Framework.Common.ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Failed,
                    ResultMsg = Tag + ReplyPackageResult.Failed.ToString()
                };
            }

            // Any true return is reported as Succeed, with the tag inside the message text.
            return new Nova.Lct.Framework.Common.ResultData()
            {
                ReplyPackageResult = ReplyPackageResult.Succeed,
                ResultMsg = "SendData  " + Tag + " success: " + ReplyPackageResult.Succeed.ToString()
            };
        }

        private void GetScanBordData(ref ScanBoardProperty temp)
        {
            // Only advanced mode reads the hex text boxes. In normal mode ExtendProperty keeps
            // whatever values it already holds.
            if (ExtendProperty.IsAdvancedMode)
            {
                GetDataFromUI();
            }

            // The values are copied into the cloned board property's chip settings, so the
            // caller's clone carries the UI values without ExtendProperty being handed over
            // itself.
            ExtendProperty.CopyTo(temp.ChipPropey as ChipSUM2033ExtendProperty);
        }

        #region 获取UI 设置宽度数据

        public bool GetDataFromUI()
        {

            // Each 16-bit register is the high box shifted left 8 plus the low box. For example
            // high "12" and low "3F" give 0x1200 + 0x3F = 0x123F. Convert.ToByte throws on text
            // that is not a valid two-digit hex byte, so this relies on the Validating handler
            // having accepted every box.
            ExtendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_redHighReg.Text, 16) << 8) + Convert.ToByte(textBox_redLowReg.Text, 16));
            ExtendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_greenHighReg.Text, 16) << 8) + Convert.ToByte(textBox_greenLowReg.Text, 16));
            ExtendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(textBox_blueHighReg.Text, 16) << 8) + Convert.ToByte(textBox_blueLowReg.Text, 16));
            ExtendProperty.VRedRegValueConfigFirst = ExtendProperty.RedRegValueConfigFirst;


            // This replaces the plain copy on the line above and forces bit 0 on. For example a
            // red value of 0x123E gives VRed 0x123F, and 0x123F stays 0x123F.
            ExtendProperty.VRedRegValueConfigFirst = (ushort)(ExtendProperty.RedRegValueConfigFirst | 0x0001);

            ExtendProperty.RedRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_redHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_redLowRegs.Text, 16));
            ExtendProperty.GreenRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_greenHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_greenLowRegs.Text, 16));
            ExtendProperty.BlueRegValueConfigSecond = (ushort)((Convert.ToByte(textBox_blueHighRegs.Text, 16) << 8) + Convert.ToByte(textBox_blueLowRegs.Text, 16));
            // For the second, third and fourth registers VRed is a plain copy of red with no bit
            // forced.
            ExtendProperty.VRedRegValueConfigSecond = ExtendProperty.RedRegValueConfigSecond;


            ExtendProperty.RedRegValueConfigThird = (ushort)((Convert.ToByte(textBox_RthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_RthirdlowByte.Text, 16));
            ExtendProperty.GreenRegValueConfigThird = (ushort)((Convert.ToByte(textBox_GthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_GthirdLowByte.Text, 16));
            ExtendProperty.BlueRegValueConfigThird = (ushort)((Convert.ToByte(textBox_BthirdhightByte.Text, 16) << 8) + Convert.ToByte(textBox_BthirdLowByte.Text, 16));
            ExtendProperty.VRedRegValueConfigThird = ExtendProperty.RedRegValueConfigThird;


            ExtendProperty.RedRegValueConfigFourth = (ushort)((Convert.ToByte(textBox_redHighFour.Text, 16) << 8) + Convert.ToByte(textBox_redLowFour.Text, 16));
            ExtendProperty.GreenRegValueConfigFourth = (ushort)((Convert.ToByte(textBox_greenHighFour.Text, 16) << 8) + Convert.ToByte(textBox_greenLowFour.Text, 16));
            ExtendProperty.BlueRegValueConfigFourth = (ushort)((Convert.ToByte(textBox_blueHighFour.Text, 16) << 8) + Convert.ToByte(textBox_blueLowFour.Text, 16));
            ExtendProperty.VRedRegValueConfigFourth = ExtendProperty.RedRegValueConfigFourth;


            // The method sets no failure path of its own and returns true whenever no conversion
            // throws.
            ExtendProperty.IsDoubleRate = checkBox_MultiRate.Checked;
            return true;

        }
        #endregion

        #region 绑定指令

        private void SendExtendData()
        {
            // Without a server connection or a selected port nothing is built or sent, and
            // _isSendData stays as the click left it.
            if (_serverProxy == null || SelectedPortName == null)
                return;
            GetExtendValue();
            // Working on a clone keeps the UI values out of ScanBdProp while the register config
            // is built from them.
            ScanBoardProperty temp = ScanBdProp.Clone() as ScanBoardProperty;

            GetScanBordData(ref temp);

            #region 拼凑指令的格式加上灰度 重要！！



            // The factory result is cast to the SUM2033 config, since gain assignment, ToBytes and
            // the four GetMask calls below all depend on that type.
            var rconfig = ChipRegistorConfigFactory.GetChipRegistorConfig(temp) as ChipSUM2033RegistorConfig;

            #region 宽度指令里面的灰度指令不独立    SUM 增益在采集卡端进行运算宽度没有设置时增益替换成UI
            //增益
            if (!(temp.ChipPropey as ChipSUM2033ExtendProperty).IsAdvancedMode)
            {
                // Normal mode takes the gains from _sendGainInfo unchanged.
                rconfig.RedGain = _sendGainInfo.RedGain;
                rconfig.GreenGain = _sendGainInfo.GreenGain;
                rconfig.BlueGain = _sendGainInfo.BlueGain;
                rconfig.VRedGain = _sendGainInfo.VRedGain;
            }
            else
            {
                // Advanced mode takes the gain from the low 6 bits of each first register, shifted
                // into the top of the byte. For example 0x123F & 0x3F = 0x3F, and << 2 gives 0xFC.
                // The fourth line sets VRedGain from the red register.
                rconfig.RedGain = (byte)((_extendProperty.RedRegValueConfigFirst & 0x003F) << 2);
                rconfig.GreenGain = (byte)((_extendProperty.GreenRegValueConfigFirst & 0x003F) << 2);
                rconfig.BlueGain = (byte)((_extendProperty.BlueRegValueConfigFirst & 0x003F) << 2);
                rconfig.VRedGain = (byte)((_extendProperty.RedRegValueConfigFirst & 0x003F) << 2);

            }
            #endregion

            //增益
            _scanBdProp.RedGain = rconfig.RedGain;
            // The computed gains are written back to _scanBdProp, so the stored board property
            // matches what is sent.
            _scanBdProp.GreenGain = rconfig.GreenGain;
            _scanBdProp.BlueGain = rconfig.BlueGain;
            _scanBdProp.VRedGain = rconfig.VRedGain;

            // ScanType must be set before ToBytes and the GetMask calls so the bytes they produce
            // reflect it.
            rconfig.ScanType = temp.StandardLedModuleProp.ScanType;
            byte[] maskReg1 = null;
            byte[] maskReg2 = null;
            byte[] maskReg3 = null;
            byte[] maskReg4 = null;
            // The gain bytes are taken before the masks. They are used twice: ORed into maskReg1
            // and written on their own as the second SetConfigRegister request.
            byte[] bgain = rconfig.ToBytes();
            rconfig.GetMask(out maskReg1);
            rconfig.GetMaskSecondReg(out maskReg2);
            rconfig.GetMaskThirdReg(out maskReg3);
            rconfig.GetMaskFourReg(out maskReg4);

            // This only queues the asynchronous template command and does not wait, so its reply
            // can arrive at any point relative to the writes below.
            SendRegDataTo1B00(maskReg1, maskReg2, maskReg3, maskReg4, bgain);
            #endregion

            #region 宽度指令 重要！！


            // Every write below goes to broadcast addresses with the same simple-command timeout,
            // and all but the flag write report to CompleteRequestSendExtendData. This first write
            // sends maskReg1, which already includes the gain bits.
            PackageRequestWriteData reqWriteRegData = TGProtocolParser.SetConfigRegister(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", false,
                maskReg1, null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(reqWriteRegData);

            // The same SetConfigRegister call now carries the gain byte array on its own, under
            // the same tag.
            reqWriteRegData = TGProtocolParser.SetConfigRegister(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", false,
          bgain, null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(reqWriteRegData);


            // The second register mask is sent whole, without trimming its first three bytes.
            reqWriteRegData = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3", false, maskReg2,
                null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(reqWriteRegData);

            byte[] d = new byte[8];

            // The third and fourth masks are trimmed: bytes 3 to 10 are copied into an 8-byte
            // buffer. Each mask therefore needs at least 11 bytes. The fourth mask sends 8 bytes
            // here but only 6 in the merged block.
            Array.Copy(maskReg3, 3, d, 0, d.Length);
            reqWriteRegData = TGProtocolParser.SetConfigRegisterWrite4(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite4", false, d,
                null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(reqWriteRegData);

            d = new byte[8];
            Array.Copy(maskReg4, 3, d, 0, d.Length);
            reqWriteRegData = TGProtocolParser.SetConfigRegisterWrite7(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite7", false, d,
                null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(reqWriteRegData);



            #region 发送gamma启用 增益启用标志 重要！！

            ////        //只写启动标志 SUM:[0] gamma启用 [1]增益启用
            byte[] gammaFlag = new byte[1];
            // The flag byte starts at zero. Bit 7 (0x80) is set when gamma is in use; the AND in
            // the else branch only clears a bit that is already zero.
            if (checkBox_UsingGamma.Checked)
            {
                gammaFlag[0] = (byte)(gammaFlag[0] | 0x80);
            }
            else
            {
                gammaFlag[0] = (byte)(gammaFlag[0] & 0x7F);
            }

            // Bit 6 (0x40) is set when the brightness box is unchecked, the reverse of the gamma
            // box. For example, gamma checked and brightness unchecked give 0x80 | 0x40 = 0xC0.
            if (!checkBox_UseBright.Checked)
            {
                gammaFlag[0] = (byte)(gammaFlag[0] | 0x40);
            }
            else
            {
                gammaFlag[0] = (byte)(gammaFlag[0] & 0xBF);
            }

            /////调用下发启动和关闭指令     重要！！
            reqWriteRegData = TGProtocolParser.WriteSUM2033GammaSwitchState(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "writescannermouldestate", false, gammaFlag,
                null, CompletereQuestDealing);

            // This last write reports to CompletereQuestDealing, not
            // CompleteRequestSendExtendData, so its outcome does not reach the success and failure
            // boxes of this file.
            _serverProxy.SendRequestWriteData(reqWriteRegData);
            #endregion
            // The flag is cleared as soon as the requests are queued, not when their replies
            // arrive.
            _isSendData = false;
            #endregion
        }

        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            string str = string.Empty;
            // Replies can arrive off the UI thread. The handler re-enters itself through Invoke so
            // that the message boxes are shown on the control's thread.
            if (InvokeRequired)
            {
                CompletePackageRequestEventHandler callBack = CompleteRequestSendExtendData;
                this.Invoke(callBack, new object[] { sender, e });
            }
            else
            {
                // A request counts as successful only when the ack code is 0 and both the
                // communication and package results are Ok.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                    // Only the reply tagged SetConfigRegisterWrite4 shows the success box, so one
                    // full send shows at most one success message.
                    if (e.Request.Tag == "SetConfigRegisterWrite4")
                    {
                        //发送扩展参数是否成功
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out str))
                        {
                            str = "发送成功！";
                        }
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK,
                            Nova.Windows.Forms.MessageBoxIconType.OK);

                    }
                }
                else
                {
                    // Every failed request shows its own error box, so one send can show several.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out str))
                    {
                        str = "发送失败！";
                    }
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK,
                        Nova.Windows.Forms.MessageBoxIconType.Error);
                }
            }
        }
        #endregion

        #region 保存文件
        /// <summary>        /// 保存灰度值到文件        /// </summary>        /// <param name="gammaTable"></param>        /// <param name="fileName"></param>        /// <returns></returns>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            #region 输入验证
            // A null table returns false without touching the file system; an empty array writes
            // an empty file and returns true.
            if (gammaTable == null)
            {
                return false;
            }
            #endregion

            #region 创建文件，并写入灰度表内容
            FileStream fss = null;
            try
            {
                // Missing parent directories are created before the file is opened.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // FileMode.Create truncates an existing file, and FileShare.None blocks other
                // opens while writing.
                fss = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);

                fss.Write(gammaTable, 0, gammaTable.Length);
                fss.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from creating the directory, opening or writing is swallowed; the
                // stream is closed if it was opened, and the method falls through to return false.
                ex.ToString();
                if (fss != null)
                {

                    fss.Close();
                }
            }
            return false;
            #endregion
        }
        #endregion

        private void EnableopenGainSetControl(bool enable)
        {

            // One flag enables or disables all three gain checkboxes together.
            checkBox_RBValue.Enabled = enable;

            checkBox_GBValue.Enabled = enable;

            checkBox_BBValue.Enabled = enable;


        }


        private void CompleteRequestSendData(object sender, CompletePackageRequestEventArgs e)
        {
            string str = string.Empty;
            // Like CompleteRequestSendExtendData, this re-invokes itself on the UI thread before
            // touching any controls.
            if (InvokeRequired)
            {
                CompletePackageRequestEventHandler callBack = CompleteRequestSendData;
                this.Invoke(callBack, new object[] { sender, e });
            }
            else
            {
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                    // A success box is shown only for a SetConfigRegister reply while _isFirstSend
                    // is false; other successful replies are silent.
                    if (!_isFirstSend && e.Request.Tag == "SetConfigRegister")
                    {
                        //发送成功
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out str))
                        {
                            str = "发送成功！";
                        }
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK,
                            Nova.Windows.Forms.MessageBoxIconType.OK);
                    }
                }
                else
                {
                    // Any failed reply shows the localized failure text, with a built-in fallback
                    // when the language table has no entry.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out str))
                    {
                        str = "发送失败！";
                    }
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK,
                           Nova.Windows.Forms.MessageBoxIconType.Error);
                    return;
                }

            }
        }

        //检查输入格式是否合法
        private void textBox_redHighReg_Validating(object sender, CancelEventArgs e)
        {
            TextBox tBox = (TextBox)sender;

            string str = string.Empty;
            if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out str))
            {
                str = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }

            // Only text of up to two characters passes, so a prefixed value such as "0xFF" is
            // rejected here even though Convert.ToByte would accept it.
            if (tBox.Text.Length > 2)
            {
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK,
                                Nova.Windows.Forms.MessageBoxIconType.Error);
                e.Cancel = true;
                return;
            }
            try
            {
                // The parse is done only to test the text; a value that is not hex shows the same
                // message and cancels, which keeps focus in the box.
                byte ValueInput = Convert.ToByte(tBox.Text, 16);
            }
            catch (Exception dd)
            {
                dd.ToString();
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, string.Empty, MessageBoxButtons.OK,
                                   Nova.Windows.Forms.MessageBoxIconType.Error);
                e.Cancel = true;
                return;
            }
        }


        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            // _isClick marks the change as user-driven, so that leaving advanced mode in
            // EnabledControl converts the panel values.
            ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;

            EnabledControl(ExtendProperty.IsAdvancedMode, false);


        }


        /// <summary>
        /// The button label names the other mode: while advanced mode is on it shows the
        /// ordinary-mode text, and the reverse.
        /// </summary>
        private void EnabledControl(bool enable, bool isInital)
        {
            string str = string.Empty;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out str))
                {
                    str = "普通模式";
                }
                // Advanced mode hides the double-rate checkbox, shows the expert panel and refills
                // it through GetConfigData.
                this.checkBox_MultiRate.Visible = false;
                this.crystalButton_expert.Text = str;

                this.panel_expert.Visible = true;
                GetConfigData(isInital);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out str))
                {
                    str = "高级模式";
                }
                this.checkBox_MultiRate.Visible = true;
                this.panel_expert.Visible = false;
                this.crystalButton_expert.Text = str;


                // GetFormToBytes runs only when the switch came from the expert button, and
                // _isClick is reset so a later non-click call skips it.
                if (_isClick)
                {
                    GetFormToBytes();
                    _isClick = false;
                }
            }

        }


        private void GetConfigData(bool enable)
        {
            // The work is done on a clone, so ScanBdProp itself is not changed while the panel is
            // refilled.
            var tempScanBd = ScanBdProp.Clone() as ScanBoardProperty;

            ExtendProperty.CopyTo(tempScanBd.ChipPropey as ChipSUM2033ExtendProperty);

            var rconfig = ChipRegistorConfigFactory.GetChipRegistorConfig(tempScanBd);
            rconfig.RedGain = this._sendGainInfo.RedGain;
            rconfig.GreenGain = this._sendGainInfo.GreenGain;
            rconfig.BlueGain = this._sendGainInfo.BlueGain;
            rconfig.VRedGain = this._sendGainInfo.VRedGain;

            byte[] maskReg1 = null;
            byte[] maskReg2 = null;
            byte[] maskReg3 = null;
            byte[] maskReg4 = null;
            byte[] bgain = rconfig.ToBytes();
            // The first mask is built while the clone still has the current advanced flag; the
            // clone is then forced to normal mode for the other three.
            rconfig.GetMask(out maskReg1);
            (tempScanBd.ChipPropey as ChipSUM2033ExtendProperty).IsAdvancedMode = false;

            // A second config is built from the clone with advanced mode off, so the second, third
            // and fourth masks always come from normal-mode settings.
            var rconfigSecond = ChipRegistorConfigFactory.GetChipRegistorConfig(tempScanBd);
            rconfigSecond.GetMaskSecondReg(out maskReg2);
            rconfigSecond.GetMaskThirdReg(out maskReg3);
            rconfigSecond.GetMaskFourReg(out maskReg4);


            // Unlike SendRegDataTo1B00, which stops at index 10, this merges every gain byte from
            // index 3 to the end of bgain, so maskReg1 must be at least as long as bgain.
            for (int i = 0; i < bgain.Length; i++)
            {
                if (i > 2)
                {
                    maskReg1[i] = (byte)(maskReg1[i] | bgain[i]);
                }
            }



            // The enable argument here is the isInital flag passed in from EnabledControl, not a
            // control-enable state.
            Initialize(enable, maskReg1, maskReg2, maskReg3, maskReg4);
        }




    }
}
