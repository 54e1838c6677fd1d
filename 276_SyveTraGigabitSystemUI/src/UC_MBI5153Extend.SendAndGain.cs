/*
 * Pushes the MBI5153 extended chip settings and gain currents to the scan boards through broadcast
 * addressing, and keeps the gain scroll bars, gain text boxes and low-register hex boxes in step
 * with each other. SendExtendData gathers the control state into _scanBdProp through
 * GetScanBordData and turns it into register and mask bytes with the chip config factory. It then
 * queues a fixed sequence of register, timing, gamma-file and swip-point packets, each reporting
 * to CompleteRequestSendExtendData on the UI thread. Gain edits start at a scroll bar or a text
 * box and go through CaculateShowAndSendGainInfo, which fills _sendGainInfo, to GatGainFormUI,
 * which rewrites the low-register boxes. _sendGainInfo, _isSendData and _textValueIsChanged are
 * the state these paths share.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using Nova.Drawing;
using Nova.Message.Common;
using System.IO;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Lct.Framework.Global;
using Nova.Lct.Framework.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5153Extend : UserControl
    {
        #region Event method

        /// <summary>
        /// Sends the whole configuration in a fixed order: the combined 1B00 register block, the
        /// three mask and register packets, DHT, row change point, red gamma file and the
        /// swip-error flag. It then refreshes the shown gains from the register bytes it just sent.
        /// The packets are only queued here, so their results arrive later in
        /// CompleteRequestSendExtendData, and this method returns no status.
        /// </summary>
        private void SendExtendData()
        {
            GetScanBordData();//首先获得该配置界面的用户自定义配置
            ChipRegistorConfigBase chipConfig =
    ChipRegistorConfigFactory.GetChipRegistorConfig(this.ScanBdProp);
            // In basic mode the scroll-bar gains in _sendGainInfo override whatever the chip
            // config took from _scanBdProp; in advanced mode the per-channel properties copied in
            // GetScanBordData stand as they are. VRed gets the red value because
            // CaculateShowAndSendGainInfo sets it so.
            if (!Red5153ExtendProperty.IsAdvancedMode)
            {
                chipConfig.RedGain = this._sendGainInfo.RedGain;
                chipConfig.GreenGain = this._sendGainInfo.GreenGain;
                chipConfig.BlueGain = this._sendGainInfo.BlueGain;
                chipConfig.VRedGain = this._sendGainInfo.VRedGain;
            }

            // The config fills the three mask arrays through out parameters; later code reads them
            // up to index 10, so each must hold at least 11 bytes.
            byte[] mask = null;
            byte[] maskSecondReg = null;
            byte[] maskThirdReg = null;
            //获取芯片内存组成，和寄存器配置
            byte[] regData = chipConfig.ToBytes();
            //获取mask码
            chipConfig.GetMask(out mask);
            chipConfig.GetMaskSecondReg(out maskSecondReg);
            chipConfig.GetMaskThirdReg(out maskThirdReg);


            //发送配置芯片寄存器组命令
            SendRegDataTo1B00(mask, //mask码
                            maskSecondReg,
                            maskThirdReg,
                            regData);

            //获取配置包
            PackageRequestWriteData requestPackageAction;
            // SendRegDataTo1B00 above ORs register bytes 3..10 into mask in place, so the mask in
            // this first SetConfigRegister packet already carries the gain bits; putting this
            // packet before that call would send the plain mask.
            requestPackageAction = TGProtocolParser.SetConfigRegister(this.SelectedPortName,
                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                        SystemAddress.PORT_BROADCAST_ADDRESS,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetConfigRegister",
                        false,
                        mask,
                        null,
                        CompleteRequestSendExtendData);

            //下发配置
            _serverProxy.SendRequestWriteData(requestPackageAction);

            //给写配置寄存器写数据包发送数据
            requestPackageAction = TGProtocolParser.SetConfigRegister(this.SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetConfigRegisterWriteType2",
                     false,
                    regData,
                    null,
                    CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(requestPackageAction);
            // maskSecondReg is sent here in full, unlike the third mask below.
            requestPackageAction = TGProtocolParser.SetConfigRegisterWrite3(this.SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetConfigRegisterWrite3",
                    false,
                    maskSecondReg,
                    null,
                    CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(requestPackageAction);
            // Only bytes 3..10 of the third mask go out, the same eight-byte slice that
            // SendRegDataTo1B00 puts at offset 16 of the 1B00 block; Array.Copy throws
            // ArgumentException if maskThirdReg is shorter than 11 bytes.
            byte[] tempData = new byte[8];
            Array.Copy(maskThirdReg, 3, tempData, 0, tempData.Length);
            requestPackageAction = TGProtocolParser.SetConfigRegisterWrite4(this.SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetConfigRegisterWrite4",
                    false,
                    tempData,
                    null,
                    CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(requestPackageAction);

            //下发DHT值
            requestPackageAction = TGProtocolParser.SetDHTValue(this.SelectedPortName,
                            SystemAddress.SENDER_BROADCAST_ADDRESS,
                            SystemAddress.PORT_BROADCAST_ADDRESS,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "SetDHTValue",
                            false,
                            this._scanBdProp.MBI515xDhT,
                            null,
                            CompleteRequestSendExtendData);
            //下发RowChangePoint值
            _serverProxy.SendRequestWriteData(requestPackageAction);
            // DHT and RowChangePoint come from _scanBdProp, where crystalButton_SetTime_Click
            // stores the values chosen in Frm_SetTime.
            requestPackageAction = TGProtocolParser.SetRowChangePoint(this.SelectedPortName,
                            SystemAddress.SENDER_BROADCAST_ADDRESS,
                            SystemAddress.PORT_BROADCAST_ADDRESS,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "SetRowChangePoint",
                            false,
                            this._scanBdProp.RowChangePoint,
                            null,
                            CompleteRequestSendExtendData);
            //下发gammTable
            _serverProxy.SendRequestWriteData(requestPackageAction);
            //发送红色Gamma查找表的写文件包
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
            // The gamma table goes as a file: SaveGammaTableToFile first writes _gammaTable to
            // ConstValue.TEMP_GAMMA_FILE, and the write-file packet then names that path.
            PackageRequestWriteFile requestPackageAction1;
            requestPackageAction1 = TGProtocolParser.SetRedGammaTable(this.SelectedPortName,
            SystemAddress.SENDER_BROADCAST_ADDRESS,
            SystemAddress.PORT_BROADCAST_ADDRESS,
            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
            "SetRedGammaTable",
            false,
            ConstValue.TEMP_GAMMA_FILE,
            0,   //该参数已经没有意义
            null,
            CompleteRequestSendExtendData);

            _serverProxy.SendRequestWriteFile(requestPackageAction1);
            // The table is recorded in _scanBdProp as soon as the packet is queued, before any
            // completion result arrives.
            _scanBdProp.RedGammaTable = _gammaTable;
            //下发是否打开包错误选点
            Byte[] content = new byte[1];
            // 0x05 turns the swip-error point selection on and 0x00 turns it off. The choice
            // follows IsStarSwipPoint, which GetScanBordData copied from checkBox_SetConfig.
            if (_scanBdProp.IsStarSwipPoint)
            {
                content[0] = 0x05;//打开包错误点选
            }
            else
            {
                content[0] = 0x00;//关闭包错误点选
            }
            // This packet reuses the tag "SetRowChangePoint". CompleteRequestSendExtendData
            // singles out only "SetRedGammaTable", so this packet, like the others, raises a
            // message only when it fails.
            requestPackageAction = TGProtocolParser.SetEnSwipErrorPoint(this.SelectedPortName,
                            SystemAddress.SENDER_BROADCAST_ADDRESS,
                            SystemAddress.PORT_BROADCAST_ADDRESS,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "SetRowChangePoint",
                            false,
                            content,
                            null,
                            CompleteRequestSendExtendData);


            _serverProxy.SendRequestWriteData(requestPackageAction);

            //在发送寄存器数据后去更新Gain信息

            GetGainFormByte(regData);

            // Clearing _isSendData lets the three gain scroll handlers run GatGainFormUI again.
            _isSendData = false;
        }

        /// <summary>
        /// 发送第二个芯片配置寄存器组，即1B00指令
        /// </summary>
        /// <param name="reg1"></param>
        /// <param name="reg2"></param>
        /// <param name="gain"></param>
        private void SendRegDataTo1B00(Byte[] reg1, Byte[] reg2, byte[] reg3, Byte[] gain)
        {
            // Bytes 3..10 of the register data are ORed into reg1 in place, so the caller's mask
            // array changes too; for example, mask byte 0x0F with register byte 0x30 becomes 0x3F.
            // Both arrays need at least 11 bytes or the loop throws IndexOutOfRangeException.
            for (int i = 3; i <= 10; i++)
            {
                reg1[i] |= gain[i];
            }


            // The 24-byte block is three eight-byte slices, each taken from index 3 of its source:
            // bytes 0..7 come from the merged reg1, 8..15 from reg2 and 16..23 from reg3.
            Byte[] regArray = new Byte[24];
            Array.Copy(reg1, 3, regArray, 0, 8);
            Array.Copy(reg2, 3, regArray, 8, 8);
            Array.Copy(reg3, 3, regArray, 16, 8);

            // This block goes through the asynchronous command path in SendRegDataToScanBoard, not
            // a TGProtocol packet, so its result never reaches CompleteRequestSendExtendData.
            SendRegDataToScanBoard(0x1B000000, "", regArray);
        }

        /// <summary>
        /// 向扫描板发送数据
        /// </summary>
        /// <param name="Addr"></param>
        /// <param name="Data"></param>
        private void SendRegDataToScanBoard(Int32 Addr, string Tag, Byte[] Data)
        {
            // SendData is handed over as the only command step. Its argument array holds the
            // proxy, port name, address, tag and data in positions 0..4, and SendData reads
            // positions 2..4, so that order must be kept. The converter turns the step's
            // ResultData into a single bool that is true only for an Ok reply.
            Global.AsyncCommandTemplateMethod(
                new object[]
                {
                    new List<Func<object[], Nova.Lct.Framework.Common.ResultData>>() { SendData },
                    new List<string>() { string.Empty },
                    new Func<Nova.Lct.Framework.Common.ResultData, object[]>((res) =>
                    {
                        return new object[] { res.ReplyPackageResult == ReplyPackageResult.Ok };
                    }),
                    new object[] { ServerProxy, SelectedPortName, Addr, Tag, Data },
                    this.ParentForm,
                    false
                },
                AsyncCommandType.SendCommand
                );
        }
        /// <summary>
        /// Sends Data to address Addr using the broadcast sender, port and scan-board indices. A
        /// false return from CommonSendCommand is reported as TimeOut, with the tag prefixed to the
        /// message; any other outcome is reported as Ok.
        /// </summary>
        private Nova.Lct.Framework.Common.ResultData SendData(object[] args)
        {
            int Addr = (int)args[2];
            string Tag = (string)args[3];
            Byte[] Data = (Byte[])args[4];
            if (CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, DeviceTypes.SCANBOARD,
                new ScanBoardPosition()
                {
                    SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                    PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                    ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
                }, Addr, Tag, Data) == false)
            {
                return new Nova.Lct.Framework.Common.ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.TimeOut,
                    ResultMsg = Tag + ReplyPackageResult.TimeOut.ToString()
                };
            }
            return new Nova.Lct.Framework.Common.ResultData()
            {
                ReplyPackageResult = ReplyPackageResult.Ok,
                ResultMsg = "SendData  " + Tag + " success: " + ReplyPackageResult.Ok.ToString()
            };
        }


        /// <summary>
        /// 实现Complete处理，主要是解析返回数据，和处理相关UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender,
                                CompletePackageRequestEventArgs e)
        {
            // Completion can be raised off the UI thread. The handler then re-enters itself
            // through Invoke and returns, so the message boxes and the button update below run on
            // the control's thread.
            if (InvokeRequired)
            {
                this.Invoke(new CompletePackageRequestEventHandler
    (CompleteRequestSendExtendData), sender, e);
                return;
            }
            string str = string.Empty;
            //成功
            if (e.Request.AckCode == 0
                && e.Request.CommResult == CommResults.Success
                && e.Request.PackResult == PackageResults.ok)
            {
                // Success needs a zero ack code, a successful communication and an ok package
                // result together. Only the red gamma table packet shows the success box, so a
                // fully successful send shows one box, while each failed packet shows its own
                // error box.
                if (e.Request.Tag == "SetRedGammaTable")//只打开一個成功提示框
                {
                    // The localized text is looked up in _hsTable, and the literal text is used
                    // when the key is missing.
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out str))
                    {
                        str = "发送成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(
                        this.ParentForm,
                        str,
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIconType.Information);
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out str))
                {
                    str = "发送失败！";
                }

                CustomMessageBox.ShowCustomMessageBox(
                    this.ParentForm,
                    str,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Error);
            }
            // The Set Config button is enabled again on every completion, success or failure, so
            // it becomes usable as soon as the first packet of a send reports back.
            crystalButton_SetConfig.Enabled = true;

        }

        /// <summary>
        /// Returns false for a null table or for any exception while creating the folder or writing
        /// the file. FileMode.Create truncates an existing file, so the previous table is
        /// overwritten. On an exception the stream is closed if it had been opened.
        /// </summary>
        private bool SaveGammaTableToFile(Byte[] gammaTable, String fileName)
        {
            if (gammaTable == null)
            {
                return false;
            }
            FileStream fs = null;
            try
            {
                //创建存放灰度文件夹
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                fs = new FileStream(fileName, FileMode.Create,
                    FileAccess.Write, FileShare.None);
                fs.Write(gammaTable, 0, gammaTable.Length);
                fs.Close();
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return false;
        }


        /// <summary>
        /// 获得该界面中需要设置的寄存器值，未赋值的寄存器值取扫描板中存储的值
        /// </summary>
        private void GetScanBordData()
        {
            // Advanced mode first pulls the edited values from the controls through GetDataFromUI.
            // Both modes then copy the red, green and blue extend properties into the chip
            // property of _scanBdProp, with VRed receiving the red settings. ChipPropey must be a
            // Chip5153RGBVExtendPropey; otherwise the as-cast yields null and CopyTo throws
            // NullReferenceException.
            if (Red5153ExtendProperty.IsAdvancedMode)
            {
                GetDataFromUI();
                Red5153ExtendProperty.CopyTo(((_scanBdProp.ChipPropey as Chip5153RGBVExtendPropey).RedProperty));
                Green5153ExtendProperty.CopyTo(((_scanBdProp.ChipPropey as
                    Chip5153RGBVExtendPropey).GreenProperty));
                Blue5153ExtendProperty.CopyTo(((_scanBdProp.ChipPropey as
                    Chip5153RGBVExtendPropey).BlueProperty));                
                Red5153ExtendProperty.CopyTo(((_scanBdProp.ChipPropey as
                    Chip5153RGBVExtendPropey).VRedProperty));
            }
            else
            {
                Red5153ExtendProperty.CopyTo(((_scanBdProp.ChipPropey as Chip5153RGBVExtendPropey).RedProperty));
                Green5153ExtendProperty.CopyTo(((_scanBdProp.ChipPropey as
                    Chip5153RGBVExtendPropey).GreenProperty));
                Blue5153ExtendProperty.CopyTo(((_scanBdProp.ChipPropey as
                    Chip5153RGBVExtendPropey).BlueProperty));
                Red5153ExtendProperty.CopyTo(((_scanBdProp.ChipPropey as
                    Chip5153RGBVExtendPropey).VRedProperty));
            }

            // Ghost clearing is off only when EliminateAfterLow is 0 for red, green and blue
            // alike; any non-zero channel turns it on. VRed is not checked.
            if (((ScanBdProp.ChipPropey as Chip5153RGBVExtendPropey).RedProperty).EliminateAfterLow == 0
                && (ScanBdProp.ChipPropey as Chip5153RGBVExtendPropey).GreenProperty.EliminateAfterLow == 0
                && (ScanBdProp.ChipPropey as Chip5153RGBVExtendPropey).BlueProperty.EliminateAfterLow == 0)
            {
                _scanBdProp.IsClearGhost = false;
            }
            else
            {
                _scanBdProp.IsClearGhost = true;
            }

            _scanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;

        }

        /// <summary>
        /// Edits timing through a modal Frm_SetTime seeded with the row change point, DHT, control
        /// end point and GCLK rate. Only RowChangePoint and DHT (cast to byte) are written back,
        /// and only on OK. They reach the boards on the next SendExtendData.
        /// </summary>
        private void crystalButton_SetTime_Click(object sender, EventArgs e)
        {
            if (this._scanBdProp == null)
            {
                return;
            }

            using (Frm_SetTime childFrame = new Frm_SetTime())
            {
                childFrame.LineOccation = _scanBdProp.RowChangePoint;
                childFrame.DHT = this._scanBdProp.MBI515xDhT;
                childFrame.CtrlEndPoint = this._scanBdProp.CtrlEndPoint;
                childFrame.StartPosition = FormStartPosition.CenterScreen;
                childFrame.GCLKRate = this._scanBdProp.GCLKRate;
                if (DialogResult.OK != childFrame.ShowDialog())
                {
                    return;
                }
                _scanBdProp.RowChangePoint = childFrame.LineOccation;
                _scanBdProp.MBI515xDhT = (byte)childFrame.DHT;
            }
        }
        /// <summary>
        /// Recomputes all three gains from the current bar positions and stops if the chip's gain
        /// table is missing. The low-register boxes are refreshed only while _isSendData is false.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {         
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_RGain.Value))
            {
                return;
            }
            //如果执行的是读取ChipProperty方法,则不发送数据
            if (_isSendData)
            {
                return;
            }
            GatGainFormUI();
        }
        /// <summary>
        /// Like the red handler: CaculateShowAndSendGainInfo recomputes every channel no matter
        /// which bar moved.
        /// </summary>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_GGain.Value))
            {
                return;
            }
            //如果执行的是读取ChipProperty方法,则不发送数据
            if (_isSendData)
            {
                return;
            }
            GatGainFormUI();
        }

        /// <summary>
        /// Same flow as the red and green handlers, started from the blue bar.
        /// </summary>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_BGain.Value))
            {
                return;
            }
            //如果执行的是读取ChipProperty方法,则不发送数据
            if (_isSendData)
            {
                return;
            }
            GatGainFormUI();
        }
        /// <summary>
        /// _textValueIsChanged is one flag shared by the red, green and blue boxes; the next
        /// LostFocus of any of them consumes it.
        /// </summary>
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// Converts the typed display value to the nearest gain step, moves the red bar there and
        /// calls the scroll handler by hand, because setting Value from code does not raise Scroll.
        /// An empty entry shows a format message and leaves the bar untouched.
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currentStepIndex = 0;
            float resistanceValue = 0;
            //将当前控件的输入结果显示到界面
            if (!GetGainStepBySetting(floatNumberTextbox_RedGain.Text, resistanceValue, out currentStepIndex))
            {
                return;
            }
            hScrollBar_RGain.Value = currentStepIndex;
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, currentStepIndex));

        }

        /// <summary>
        /// Applies the typed value on losing focus only if the text changed since the last apply.
        /// The flag is cleared first, and the Enter handler does not read the null arguments passed
        /// to it.
        /// </summary>
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            if (!_textValueIsChanged)
            {
                return;
            }
            _textValueIsChanged = false;
            floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// Green counterpart of the red Enter handler: the typed value becomes a step on
        /// hScrollBar_GGain, followed by a manual Scroll call.
        /// </summary>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currentStepIndex = 0;
            float resistanceValue = 0;
            //将当前控件的输入结果显示到界面
            if (!GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, resistanceValue, out currentStepIndex))
            {
                return;
            }
            hScrollBar_GGain.Value = currentStepIndex;
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, currentStepIndex));
        }

        /// <summary>
        /// Consumes the shared change flag and applies the green text, as the red LostFocus handler
        /// does.
        /// </summary>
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

        /// <summary>
        /// Blue counterpart of the red Enter handler, targeting hScrollBar_BGain.
        /// </summary>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currentStepIndex = 0;
            float resistanceValue = 0;
            //将当前控件的输入结果显示到界面
            if (!GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, resistanceValue, out currentStepIndex))
            {
                return;
            }
            hScrollBar_BGain.Value = currentStepIndex;
            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, currentStepIndex));
        }

        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {

            // Applies the blue text only if the shared flag shows a change since the last apply.
            if (!_textValueIsChanged)
            {
                return;
            }
            _textValueIsChanged = false;
            floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
        }

        /// <summary>
        /// 计算当前拖动条应该显示的电流值，以及下发的对应寄存器值
        /// </summary>
        /// <param name="operHcrollBarValue"></param>
        private bool CaculateShowAndSendGainInfo(byte operHcrollBarValue)
        {
            // Fills _sendGainInfo with register values and the three gain boxes with display text
            // for the current bar positions. It returns false at the first channel whose lookup
            // fails, leaving the later channels unchanged.
            float showValue = 0;
            string displayValue = "";
            //计算以阻值为主调节电流模式,暂时没有调节阻值功能
            float R_Resistance = 0f;
            // With gain synchronisation on, the moved bar's value is copied to all three bars
            // first, so red, green and blue end on the same step.
            if (this.checkBox_GainSynchronous.Checked)
            {
                this.hScrollBar_RGain.Value = operHcrollBarValue;
                this.hScrollBar_GGain.Value = operHcrollBarValue;
                this.hScrollBar_BGain.Value = operHcrollBarValue;
            }
            //1.拖动红色电流滚动条
            if (!GetShowAndSendCurrentGain(this.hScrollBar_RGain.Value, R_Resistance, out showValue,
                out _sendGainInfo.RedGain))
            {
                return false;
            }
            displayValue = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_RedGain.Text = displayValue;
            //2.拖动绿色电流滚动条
            if (!GetShowAndSendCurrentGain(this.hScrollBar_GGain.Value, 0, out showValue,
                out _sendGainInfo.GreenGain))
            {
                return false;
            }
            displayValue = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_GreenGain.Text = displayValue;
            //3.拖动蓝色电流滚动条
            if (!GetShowAndSendCurrentGain(this.hScrollBar_BGain.Value, 0, out showValue,
                out _sendGainInfo.BlueGain))
            {
                return false;
            }
            displayValue = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_BlueGain.Text = displayValue;
            // 4.vred和红色eg一样
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;
            // _colorTempBrightInfo keeps the raw bar positions, which are step indices, not the
            // mapped register values held in _sendGainInfo.
            _colorTempBrightInfo.RedGain = (byte)this.hScrollBar_RGain.Value;
            _colorTempBrightInfo.GreenGain = (byte)this.hScrollBar_GGain.Value;
            _colorTempBrightInfo.BlueGain = (byte)this.hScrollBar_BGain.Value;

            return true;
        }
        /// <summary>
        /// 得到最后的显示值，依据保留几位小数
        /// </summary>
        /// <param name="fCurrentGain"></param>
        /// <returns></returns>
        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            // The gain is shown times 100 with two decimals. For example, 0.5 becomes "50.00", and
            // with the 0..255 table from InitCurrentGainList step 3 becomes "300.00".
            // GetGainStepBySetting divides by 100 to go back.
            string str = fCurrentGain.ToString();

            return (fCurrentGain * 100).ToString("f2");
        }

        /// <summary>
        /// 获得当前被操作的Gain值，对应的拖动条滚动值和下发值
        /// </summary>
        /// <param name="scrollValue"></param>
        /// <param name="resistanceValue"></param>
        /// <param name="showValue"></param>
        /// <param name="sendValue"></param>
        /// <returns></returns>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue,
                        out UInt16 sendValue)
        {
            // Both outputs start at 0 and stay 0 when the method returns false because of an
            // unknown chip type, no driver chip info or no gain step table. The bar value is
            // clamped to the last step and looked up in GainStepMapping by key; a missing key
            // throws KeyNotFoundException.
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

            //获得当前拖动条相应的寄存器值和返回值
            int listIndex = GetGainStepFromList(scrollValue);

            {
                showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[listIndex].CurrentGain;
                // The register value is narrowed to UInt16 to fit the _sendGainInfo fields.
                sendValue = (UInt16)_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[listIndex].RegistorValue;
            }
            return true;

        }


        /// <summary>
        /// 从内存中获得当前被设置的芯片寄存器值
        /// </summary>
        /// <param name="scrollBarValue"></param>
        /// <returns></returns>
        private int GetGainStepFromList(int scrollBarValue)
        {
            // Only the upper end is clamped: with TotalStep 256, a value of 300 becomes 255, while
            // values below 0 pass through unchanged. Without driver chip info the result is 0.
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
        /// 初始化芯片配置内存中寄存器和电流值的映射关系
        /// </summary>
        private void InitCurrentGainList()
        {
            // Replaces any existing mapping with 256 identity steps, where key i maps to current
            // gain i and register value i for i 0..255, and sets TotalStep to 256 to match.
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return;
            }
            //赋值该等级下的电流值
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping = new Dictionary<int, RegistorGainMapping>();
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 256;

            RegistorGainMapping item = null;
            for (int i = 0; i <= 255; i++)
            {
                item = new RegistorGainMapping();
                item.CurrentGain = i;
                item.RegistorValue = (byte)i;
                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(i, item);

            }

        }

        /// <summary>
        /// 获得电流调节步长相关值
        /// </summary>
        /// <param name="setCurrent"></param>
        /// <param name="resistanceValue"></param>
        /// <param name="currentStepIndex"></param>
        /// <returns></returns>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out byte currentStepIndex)
        {
            // Maps a typed display value back to a step index. The text is divided by 100 to undo
            // GetCurrentDisplayStr, then the keys are scanned for an exact match or the pair of
            // steps around the value. Only empty text is caught here, with a message and a false
            // return; Convert.ToSingle throws FormatException on non-numeric text.
            currentStepIndex = 0;
            if (setCurrent == "")
            {
                string strError;
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out strError))
                {
                    strError = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm,
                                                   strError,
                                                   "",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIconType.Information);
                return false;
            }
            //得到输入对应的Current值
            float setValue = Convert.ToSingle(setCurrent);
            float destGain = 0;

            destGain = setValue / 100;

            var listDic = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;

            // The keys are taken to run 0..Count-1 without gaps, since the next entry is read as
            // item + 1 and the last key is recognised as Count - 1.
            foreach (var item in listDic.Keys)
            {
                RegistorGainMapping itemValue = listDic[item];
                RegistorGainMapping nextItemValue = new RegistorGainMapping();
                if (item < listDic.Count - 1)
                {
                    nextItemValue = listDic[item + 1];
                }

                // The current key wins on an exact match, when it is the last key (so any value
                // above the table lands on the top step), or when it is key 0 and the value lies
                // below it. For example, "-50" gives -0.5 and step 0 with the identity table.
                if ((destGain == itemValue.CurrentGain)
                    || (item == listDic.Count - 1)
                    //小于最小
                    || ((item == 0) && (destGain < itemValue.CurrentGain)))
                {
                    currentStepIndex = (byte)item;
                    return true;
                }
                else if (destGain > itemValue.CurrentGain && destGain < nextItemValue.CurrentGain)
                {

                    // Between two steps the nearer one is chosen, and a tie goes to the upper step
                    // because the test is strict. With the identity table, "240" gives 2.4 and
                    // step 2, while "250" gives 2.5 and step 3 because 0.5 is not less than 0.5.
                    int leftIndex = Math.Abs(itemValue.CurrentGain - destGain)
                                    < Math.Abs(nextItemValue.CurrentGain - destGain) ? item : item + 1;
                    currentStepIndex = (byte)leftIndex;
                    return true;
                }

            }
            // With keys 0..Count-1 the last key always returns earlier, so this line is reached
            // for an empty mapping; currentStepIndex then stays 0 and the result is true.
            return true;

        }

        /// <summary>
        /// Previews the scroll-bar gains in the low-register boxes without sending anything. The
        /// control state is gathered into _scanBdProp and a clone is taken, with red advanced mode
        /// cleared on the clone before the config is built from it. The register bytes built with
        /// the _sendGainInfo gains then go to GetFirstRegConfigData.
        /// </summary>
        private void GatGainFormUI()
        {
            GetScanBordData();
            //将提取到的扫描板配置存放在scanBdPtotect中
            ScanBoardProperty scanBdPtotect = (ScanBoardProperty)_scanBdProp.Clone();

            (scanBdPtotect.ChipPropey as Chip5153RGBVExtendPropey).RedProperty.IsAdvancedMode = false;
            ChipRegistorConfigBase chipConfig =
  ChipRegistorConfigFactory.GetChipRegistorConfig(scanBdPtotect);

            scanBdPtotect.RedGain = _sendGainInfo.RedGain;
            scanBdPtotect.GreenGain = _sendGainInfo.GreenGain;
            scanBdPtotect.BlueGain = _sendGainInfo.BlueGain;
            scanBdPtotect.VRedGain = _sendGainInfo.VRedGain;
            chipConfig.RedGain = _sendGainInfo.RedGain;
            chipConfig.GreenGain = _sendGainInfo.GreenGain;
            chipConfig.BlueGain = _sendGainInfo.BlueGain;
            chipConfig.VRedGain = _sendGainInfo.VRedGain;

            byte[] redRegData = null;

            redRegData = chipConfig.ToBytes();
            GetFirstRegConfigData(redRegData);

        }

        /// <summary>
        /// Each box keeps its hex value outside the bits set in firstReg[1] and takes those bits
        /// from firstReg[3], [5] and [7] for red, green and blue. For example, with firstReg[1] =
        /// 0x0F, text "a5" and firstReg[3] = 0x07: 0xA5 &amp; 0xF0 = 0xA0, and ORing 0x07 gives
        /// "a7". The method does nothing if any box is empty; text that is not a hex byte makes
        /// Convert.ToByte throw.
        /// </summary>
        private void GetFirstRegConfigData(byte[] firstReg)
        {
            if (string.IsNullOrEmpty(textBox_redLowReg.Text)
                        || string.IsNullOrEmpty(textBox_greenLowReg.Text)
                        || string.IsNullOrEmpty(textBox_blueLowReg.Text))
            {
                return;
            }
            byte maskByte1 = (byte)(~firstReg[1]);
            textBox_redLowReg.Text =
                ((Convert.ToByte(textBox_redLowReg.Text, 16) & maskByte1)
                | firstReg[3]).ToString("x2");
            textBox_greenLowReg.Text =
                ((Convert.ToByte(textBox_greenLowReg.Text, 16) & maskByte1)
                | firstReg[5]).ToString("x2");
            textBox_blueLowReg.Text =
                ((Convert.ToByte(textBox_blueLowReg.Text, 16) & maskByte1)
                | firstReg[7]).ToString("x2");
        }

        /// <summary>
        /// Decodes the register bytes just sent into a config built from a clone of _scanBdProp.
        /// Its red, green and blue gains, cast to byte, go to UpdateGain, so the gain controls show
        /// what was sent to the boards.
        /// </summary>
        private void GetGainFormByte(byte[] firstRegData)
        {
            ChipRegistorConfigBase chipConfig =
ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)_scanBdProp.Clone());
            chipConfig.FromBytes(firstRegData);
            UpdateGain((byte)chipConfig.RedGain, (byte)chipConfig.GreenGain, (byte)chipConfig.BlueGain);
        }

        /// <summary>
        /// The gain group box is shown only while checkBox_Gain is ticked.
        /// </summary>
        void checkBox_Gain_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Gain.Visible = checkBox_Gain.Checked;
        }

        /// <summary>
        /// Turning synchronisation on replays the red handler, which copies the red bar's value to
        /// green and blue and recomputes all gains; turning it off changes nothing.
        /// </summary>
        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value));
            }
        }
        #endregion

        /// <summary>
        /// Passes the driver chip type of the module's standard LED properties to
        /// GetDefaulCurrentGainStep.
        /// </summary>
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
        }
    }
}
