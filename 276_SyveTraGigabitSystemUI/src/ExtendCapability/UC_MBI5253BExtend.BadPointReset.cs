/*
 * Keeps the extend panel's gamma choice, color gain registers, bad-point grades and reset settings
 * in step with the scan board properties, and sends the related commands. InitialPopButton matches
 * the board's red gamma table against stored files to pick a highlighted button and fill
 * _gammaTable, which ChangeGammaValue later copies into all three color tables. Each grade spinner
 * and its hex byte text box update each other. IsNumericUpDownAdjust and IsTextAdjust are set
 * false during a write so the two handlers do not keep triggering each other. Reset and register
 * commands are broadcast through _serverProxy, and CompletereQuestDealing turns their results,
 * keyed by request tag, into message boxes on the UI thread.
 */
using System;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.Message.Client;
using Nova.Control.Button;
using System.Globalization;
using System.Threading;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_MBI5253BExtend : UserControl
    {
        /// <summary>
        /// 初始化Gamma按钮
        /// </summary>
        private void InitialPopButton()
        {
            // Without board properties nothing is selected and _gammaTable keeps its contents.
            // Otherwise the files are tried in the order A, B, C, D and then the custom file, and
            // the first one that CompareGetSelectedType accepts against the board's red table
            // wins.
            if (null != _scanBdProp)
            {
                byte[] tmpGammTable = GetFileGammaTable(GAMMANAMEA);
                if (Common.GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, tmpGammTable))
                {
                    // Every standard match takes the same three steps: record the type, highlight
                    // its button, load the file's values.
                    _gammaType = DefaultGammaType.GammaA;
                    AllowSenderSingleRidge(popButton_AType);
                    // _gammaTable must be at least as long as the loaded table, because the copy
                    // uses the loaded table's length.
                    Array.Copy(tmpGammTable, _gammaTable, tmpGammTable.Length);
                }
                else
                {
                    tmpGammTable = GetFileGammaTable(GAMMANAMEB);
                    if (Common.GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, tmpGammTable))
                    {
                        _gammaType = DefaultGammaType.GammaB;
                        AllowSenderSingleRidge(popButton_BType);
                        Array.Copy(tmpGammTable, _gammaTable, tmpGammTable.Length);
                    }
                    else
                    {
                        tmpGammTable = GetFileGammaTable(GAMMANAMEC);
                        if (Common.GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, tmpGammTable))
                        {
                            _gammaType = DefaultGammaType.GammaC;
                            AllowSenderSingleRidge(popButton_CType);
                            Array.Copy(tmpGammTable, _gammaTable, tmpGammTable.Length);
                        }
                        else
                        {
                            tmpGammTable = GetFileGammaTable(GAMMANAMED);
                            if (Common.GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, tmpGammTable))
                            {
                                _gammaType = DefaultGammaType.GammaD;
                                AllowSenderSingleRidge(popButton_DType);
                                Array.Copy(tmpGammTable, _gammaTable, tmpGammTable.Length);
                            }
                            else
                            {
                                // The custom file is consulted only when none of the four standard
                                // tables matches and the file exists on disk. Every branch from
                                // here highlights the manual button and leaves _gammaType
                                // unchanged.
                                if (System.IO.File.Exists(ConstValue.COMMONDATA_PATH + Common.GammaTableInfo.CUSTOMGAMMANAME))
                                {
                                    tmpGammTable = GetFileGammaTable(Common.GammaTableInfo.CUSTOMGAMMANAME);
                                    if (Common.GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, tmpGammTable))
                                    {
                                        AllowSenderSingleRidge(popButton_ManuallySet);
                                        Array.Copy(tmpGammTable, _gammaTable, tmpGammTable.Length);
                                    }
                                    else
                                    {
                                        // At most the shorter of the board's table and the
                                        // table loaded last is copied.
                                        Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, Math.Min(_scanBdProp.RedGammaTable.Length, tmpGammTable.Length));
                                        AllowSenderSingleRidge(popButton_ManuallySet);
                                    }
                                }
                                else
                                {
                                    // tmpGammTable here still holds table D, so its length caps
                                    // the copy from the board's red table. A null board table
                                    // leaves _gammaTable as it was.
                                    if (null != _scanBdProp.RedGammaTable)
                                        Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, Math.Min(_scanBdProp.RedGammaTable.Length, tmpGammTable.Length));
                                    AllowSenderSingleRidge(popButton_ManuallySet);
                                }                           
                            }
                        } 
                     
                    }                
                }
            }
        }

        /// <summary>
        /// 获取文件Gamma表;
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        byte[] GetFileGammaTable(string name)
        {
            // Builds the path by appending the name to ConstValue.COMMONDATA_PATH, then loads the
            // file and extracts its table values in one call.
            return Common.GammaTableInfo.GetGammaTableValue(Common.GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name));
        }

        /// <summary>
        /// popbutton设置; 
        /// </summary>
        /// <param name="popButton"></param>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // All five buttons are flattened first, so only the given one ends up grooved and the
            // group acts like radio buttons. _popButton remembers the choice.
            popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Groove;
            _popButton = popButton;
        }

        /// <summary>
        /// 更换Gamma表;
        /// </summary>
        void ChangeGammaValue()
        {
            // Copies the selected table unchanged into the red, green and blue tables of the board
            // properties. A channel table is replaced only when it is null or shorter than
            // _gammaTable. A longer one is kept, and its bytes past _gammaTable's length stay as
            // they were.
            if (null != _scanBdProp)
            {
                if (null == _scanBdProp.RedGammaTable || _scanBdProp.RedGammaTable.Length < _gammaTable.Length)
                {
                    _scanBdProp.RedGammaTable = new byte[_gammaTable.Length];
                }
                if (null == _scanBdProp.GreenGammaTable || _scanBdProp.GreenGammaTable.Length < _gammaTable.Length)
                {
                    _scanBdProp.GreenGammaTable = new byte[_gammaTable.Length];
                }
                if (null == _scanBdProp.BlueGammaTable || _scanBdProp.BlueGammaTable.Length < _gammaTable.Length)
                {
                    _scanBdProp.BlueGammaTable = new byte[_gammaTable.Length];
                }
                Array.Copy(_gammaTable, 0, _scanBdProp.RedGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBdProp.GreenGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBdProp.BlueGammaTable, 0, _gammaTable.Length);
            }

        }


        /// <summary>
        /// 红色二级文本框发生改变;
        /// </summary>
        private void textBox_redLowReg_TextChanged(object sender, EventArgs e)
        {
            // An emptied box is reset to "0"; assigning Text raises this handler again with that
            // value.
            if (textBox_redLowReg.Text == "")
                textBox_redLowReg.Text = "0";

            // Text that is not hex, or that exceeds one byte, is ignored and the scroll bar stays
            // where it is.
            try
            {
                if (Convert.ToInt32(textBox_redLowReg.Text, 16) > 0xff)
                    return;
            }
            catch (Exception ex)
            {
                return;
            }
            // Only the low six bits reach the gain scroll bar: "7F" gives 127 & 0x3f = 63, and
            // "40" gives 0. The scroll handler is then called with null arguments to apply the new
            // value.
            hScrollBar_RGain.Value = (Convert.ToInt32(textBox_redLowReg.Text, 16) & 0x3f);
            hScrollBar_RGain_Scroll(null, null);

        }

        /// <summary>
        /// 绿色二级文本框发生改变;
        /// </summary>
        private void textBox_greenLowReg_TextChanged(object sender, EventArgs e)
        {
            // Same parsing and six-bit masking as the red box, applied to the green gain scroll
            // bar.
            if (textBox_greenLowReg.Text == "")
                textBox_greenLowReg.Text = "0";

            try
            {
                if (Convert.ToInt32(textBox_greenLowReg.Text, 16) > 0xff)
                    return;
            }
            catch (Exception ex)
            {
                return;
            }
            hScrollBar_GGain.Value = (Convert.ToInt32(textBox_greenLowReg.Text, 16) & 0x3f);
            hScrollBar_GGain_Scroll(null, null);

        }
        /// <summary>
        /// 蓝色二级文本框发生改变;
        /// </summary>
        private void textBox_blueLowReg_TextChanged(object sender, EventArgs e)
        {
            // Same parsing and six-bit masking as the red box, applied to the blue gain scroll
            // bar.
            if (textBox_blueLowReg.Text == "")
                textBox_blueLowReg.Text = "0";

            try
            {
                if (Convert.ToInt32(textBox_blueLowReg.Text, 16) > 0xff)
                    return;
            }
            catch (Exception ex)
            {
                return;
            }
            hScrollBar_BGain.Value = (Convert.ToInt32(textBox_blueLowReg.Text, 16) & 0x3f);
            hScrollBar_BGain_Scroll(null, null);
        }
   
        /// <summary>
        /// 红色改变;
        /// </summary>
        private void numericUpDown_RDislodgeBadPointsGrade_ValueChanged(object sender, EventArgs e)
        {
            // IsNumericUpDownAdjust is false while a text box handler sets this spinner, so that
            // change is not written back into the text.
            if (IsNumericUpDownAdjust)
            {
                // In normal mode the grade goes straight into the red property. In advanced mode
                // only the hex byte text is updated here.
                if (ExtendProperty.IsAdvancedMode == false)
                {
                    _extendProperty.RedProperty.DislodgeBadPointsGrade = (byte)numericUpDown_RDislodgeBadPointsGrade.Value;
                }
                else
                {
                    // Turning IsTextAdjust off stops the text box handler from reading the new
                    // text back into this spinner; it is turned on again after the write.
                    IsTextAdjust = false;

                    if (textBox_RfivelowByte.Text == "")
                    {
                        // With no text to merge into, only the grade bits are written. For
                        // example, grade 3 gives "40".
                        textBox_RfivelowByte.Text = (((byte)numericUpDown_RDislodgeBadPointsGrade.Value - 1) << 5).ToString("x2");
                    }
                    else
                    {
                        try
                        {
                            // The grade minus one fills bits 5 to 7, and the box's existing low
                            // five bits are kept. For example, grade 3 with text "1f" gives 0x40 |
                            // 0x1f = 0x5f, written as "5f".
                            textBox_RfivelowByte.Text = ((byte)(((int)numericUpDown_RDislodgeBadPointsGrade.Value - 1) << 5) | (Convert.ToInt16(textBox_RfivelowByte.Text, 16) & 0x1f)).ToString("x2");
                        }
                        catch (Exception)
                        {
                            // Text that is not hex is left as it is.
                        }
                    }
                    IsTextAdjust = true;
                }
            }
        }

        /// <summary>
        /// 绿色改变;
        /// </summary>
        private void numericUpDown_GDislodgeBadPointsGrade_ValueChanged(object sender, EventArgs e)
        {
            // Same flow as the red grade handler, using the green property and text box.
            if (IsNumericUpDownAdjust)
            {
                if (ExtendProperty.IsAdvancedMode == false)
                {
                    _extendProperty.GreenProperty.DislodgeBadPointsGrade = (byte)numericUpDown_GDislodgeBadPointsGrade.Value;
                }
                else
                {
                    IsTextAdjust = false;
                    if (textBox_GfivelowByte.Text == "")
                    {
                        textBox_GfivelowByte.Text = (((byte)numericUpDown_GDislodgeBadPointsGrade.Value - 1) << 5).ToString("x2");
                    }
                    else
                    {
                        try
                        {
                            textBox_GfivelowByte.Text = ((byte)(((int)numericUpDown_GDislodgeBadPointsGrade.Value - 1) << 5) | (Convert.ToInt16(textBox_GfivelowByte.Text, 16) & 0x1f)).ToString("x2");
                        }
                        catch (Exception)
                        {
                            // Text that is not hex is left as it is.
                        }
                    }
                    IsTextAdjust = true;
                }
            }
        }

        /// <summary>
        /// 蓝色改变;
        /// </summary>
        private void numericUpDown_BDislodgeBadPointsGrade_ValueChanged(object sender, EventArgs e)
        {
            // Same flow as the red grade handler, using the blue property and text box.
            if (IsNumericUpDownAdjust)
            {
                if (ExtendProperty.IsAdvancedMode == false)
                {
                    _extendProperty.BlueProperty.DislodgeBadPointsGrade = (byte)numericUpDown_BDislodgeBadPointsGrade.Value;
                }
                else
                {
                    IsTextAdjust = false;
                    if (textBox_BfivelowByte.Text == "")
                    {
                        textBox_BfivelowByte.Text = (((byte)numericUpDown_BDislodgeBadPointsGrade.Value - 1) << 5).ToString("x2");
                    }
                    else
                    {
                        try
                        {
                            textBox_BfivelowByte.Text = ((byte)(((int)numericUpDown_BDislodgeBadPointsGrade.Value - 1) << 5) | (Convert.ToInt16(textBox_BfivelowByte.Text, 16) & 0x1f)).ToString("x2");

                        }
                        catch (Exception)
                        {
                            // Text that is not hex is left as it is.
                        }
                    }
                    IsTextAdjust = true;
                }
            }
        }
       /// <summary>
       /// 5253A是否开启MBI5253A自动复位功能;
       /// </summary>
       private void checkBox_AutoRester_CheckedChanged(object sender, EventArgs e)
       {
           // The switch state is stored on the board properties before the command is built. The
           // two buttons are toggled so the reset time can be set only while automatic reset is
           // on, and a manual reset only while it is off.
           CheckBox checkBox = sender as CheckBox;
           ScanBdProp.AutoOrManual5252ResetSwitch = checkBox.Checked;
           byte[] writeData = new byte[1];
           if (ScanBdProp.AutoOrManual5252ResetSwitch == true)
           {
               crystalButton_AutoResterSet.Enabled = true;
               crystalButton_Rester.Enabled = false;
               writeData = new byte[3];
               // Each decimal field is printed and reparsed as hex, so its digits become the
               // byte's two nibbles. Hour 23 becomes 0x23, and with bit 7 set the first byte is
               // 0xA3. Minute 5 becomes 0x05, and an interval of 12 becomes 0x12.
               writeData[0] = (byte)(0x80 | int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.AllowHexSpecifier));
               writeData[1] = (byte)int.Parse(_scanBdProp.Auto5252ResetTime.Minute.ToString(), NumberStyles.AllowHexSpecifier);
               writeData[2] = (byte)int.Parse(_scanBdProp.IntervalDate5252.ToString(), NumberStyles.AllowHexSpecifier);
               // This tag makes CompletereQuestDealing show no message for the result.
               SetMBI5252AutoResetTime(writeData, "SetMBI5252AutoOrManualReset");

           }
           else
           {
               crystalButton_AutoResterSet.Enabled = false;
               crystalButton_Rester.Enabled = true;
               // With automatic reset off only one byte is sent: the hour in the same
               // digit-as-nibble form, without bit 7, again under the tag that shows no message.
               writeData[0] = (byte)int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.AllowHexSpecifier);
               SetMBI5252AutoResetReset(writeData, "SetMBI5252AutoOrManualReset");
           }
       }

        /// <summary>
        /// 5253A自动复位设置按钮
        /// </summary>
       private void crystalButton_AutoResterSet_Click(object sender, EventArgs e)
       {
           using (Form_AutoResetTimeSet form_AutoResetTimeSet = new Form_AutoResetTimeSet())
           {
               // Intervals above 99 are clamped first. An interval of 100 would parse as hex to
               // 0x100 and truncate to 0 in the byte cast below, while 99 stays 0x99.
               if (_scanBdProp.IntervalDate5252 > 99)
               {
                   _scanBdProp.IntervalDate5252 = 99;
               }
               form_AutoResetTimeSet.ScanBdProp = _scanBdProp;
               form_AutoResetTimeSet.StartPosition = FormStartPosition.CenterParent;
               // Only an OK result stores the dialog's time and interval and sends them, encoded
               // as in checkBox_AutoRester_CheckedChanged. The tag selects the Restoration[2] or
               // Restoration[5] message on completion.
               if (form_AutoResetTimeSet.ShowDialog() == DialogResult.OK)
               {
                   _scanBdProp.Auto5252ResetTime = form_AutoResetTimeSet.ScanBdProp.Auto5252ResetTime;
                   _scanBdProp.IntervalDate5252=form_AutoResetTimeSet.ScanBdProp.IntervalDate5252;
                   byte[] writeData = new byte[3];
                   writeData[0] = (byte)(0x80 | int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.AllowHexSpecifier));
                   writeData[1] = (byte)int.Parse(_scanBdProp.Auto5252ResetTime.Minute.ToString(), NumberStyles.AllowHexSpecifier);
                   writeData[2] = (byte)int.Parse(_scanBdProp.IntervalDate5252.ToString(), NumberStyles.AllowHexSpecifier);
                   SetMBI5252AutoResetTime(writeData, "SetMBI5252AutoResetTime");
               }
           }
       }
    
       /// <summary>
       /// 系统复位按钮;
       /// </summary>
       private void crystalButton_Rester_Click(object sender, EventArgs e)
       {
           // The manual reset goes to the broadcast sender, port and scan board addresses. Its tag
           // makes the callback show Restoration[0] on success or Restoration[3] on failure.
           var writeRequst = TGProtocolParser.SetMBI5252ManualReset(SelectedPortName,
              SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetMBI5252ManualReset", false, null, CompletereQuestDealing);
           _serverProxy.SendRequestWriteData(writeRequst);
       }

       /// <summary>
       /// 发送MBI5253BR引脚功能的寄存器配置;
       /// </summary>
       private void SetSecondRegValue()
       {
           // The mask configuration comes from the register config object chosen for the current
           // board properties, and it must hold at least eight bytes.
           byte[] configCommand = null;
           ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp).GetMaskSecondReg(out configCommand);

           // Because & binds tighter than |, each line clears bit 0 and then sets it. Bytes 3, 5
           // and 7 end with bit 0 set and their other bits unchanged; for example, 0x40 becomes
           // 0x41.
           configCommand[3] = (byte)(1 | configCommand[3] & (~(1 << 0)));
           configCommand[5] = (byte)(1 | configCommand[5] & (~(1 << 0)));
           configCommand[7] = (byte)(1 | configCommand[7] & (~(1 << 0)));

           // The three text boxes get the same bit 0 set and are shown as two uppercase hex
           // digits, with an empty box counting as "00". They are not read into configCommand
           // here.
           if (textBox_redLowRegs.Text == "")
               textBox_redLowRegs.Text = "00";

           textBox_redLowRegs.Text = ((byte)(Convert.ToInt32(textBox_redLowRegs.Text, 16) | 1)).ToString("X2");

           if (textBox_greenLowRegs.Text == "")
               textBox_greenLowRegs.Text = "00";

           textBox_greenLowRegs.Text = ((byte)(Convert.ToInt32(textBox_greenLowRegs.Text, 16) | 1)).ToString("X2");

           if (textBox_blueLowRegs.Text == "")
               textBox_blueLowRegs.Text = "00";
           textBox_blueLowRegs.Text = ((byte)(Convert.ToInt32(textBox_blueLowRegs.Text, 16) | 1)).ToString("X2");

           // This write reports to CompleteRequestSendExtendData, not to CompletereQuestDealing.
           var writeRequst = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName,
              SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3", false, configCommand, null, CompleteRequestSendExtendData);
           _serverProxy.SendRequestWriteData(writeRequst);
       }

       /// <summary>
       /// 设置5253A自动复位的时间;
       /// </summary>
       private void SetMBI5252AutoResetTime(byte[] writeData, string tag)
       {
           // Sends the three-byte time command built by the caller under the caller's tag, so the
           // tag decides which message CompletereQuestDealing shows.
           var writeRequst = TGProtocolParser.SetMBI5252AutoResetTime(SelectedPortName,
                     SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                     CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, writeData, null, CompletereQuestDealing);
           _serverProxy.SendRequestWriteData(writeRequst);
       }

       /// <summary>
       /// 5253A关闭自动复位功能;
       /// </summary>
       private void SetMBI5252AutoResetReset(byte[] writeData, string tag)
       {
           // Sends the one-byte command used when automatic reset is turned off; the result
           // reaches CompletereQuestDealing under the caller's tag.
           var writeRequst = TGProtocolParser.SetMBI5252AutoReset(SelectedPortName,
                 SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, writeData, null, CompletereQuestDealing);
           _serverProxy.SendRequestWriteData(writeRequst);
       }

      private void CompletereQuestDealing(object sender, CompletePackageRequestEventArgs e)
      {
          // When a result arrives off the UI thread, the handler calls itself again through
          // Invoke, which waits, so the message boxes are created on the UI thread.
          if (!this.InvokeRequired)
          {
              string getString = string.Empty;
              // A request counts as successful only when the ack code is 0, the communication
              // succeeded and the package result is ok; anything else takes the failure messages.
              if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Succeed && e.Request.PackResult == PackageResults.ok)
              {
                  // The tag picks the message. Channel open, channel close and the state reset
                  // first pause 500 ms, which blocks the UI thread. Success uses Restoration
                  // entries 0 to 2 and failure uses entries 3 to 5 for the same tags, and a tag
                  // that matches none of them leaves the message empty.
                  if (e.Request.Tag == "ReseterMBI5252state")
                  {
                      Thread.Sleep(500);
                      getString = Restoration[0];
                  }
                  else if (e.Request.Tag == "MBI5252ChannelOpen")
                  {
                      Thread.Sleep(500);
                      getString = "打开通道成功";
                  }
                  else if (e.Request.Tag == "MBI5252ChannelClose")
                  {
                      Thread.Sleep(500);
                      getString = "关闭通道成功";
                  }
                  else if (e.Request.Tag == "SetMBI5252ManualReset")
                  {
                      getString = Restoration[0];
                  }
                  else if (e.Request.Tag == "SetMBI5252AutoReset")
                  {
                      getString = Restoration[1];
                  }
                  else if (e.Request.Tag == "SetMBI5252AutoResetTime")
                  {
                      getString = Restoration[2];
                  }
                  // Requests tagged "SetMBI5252AutoOrManualReset", which are sent when the
                  // auto-reset box is toggled, report nothing.
                  if (e.Request.Tag != "SetMBI5252AutoOrManualReset")
                  {
                      Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, getString, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                  }

              }
              else
              {
                  if (e.Request.Tag == "ReseterMBI5252state")
                  {
                      Thread.Sleep(500);

                      getString = Restoration[3];
                  }
                  else if (e.Request.Tag == "MBI5252ChannelOpen")
                  {
                      Thread.Sleep(500);
                      getString = "打开通道失败";
                  }
                  else if (e.Request.Tag == "MBI5252ChannelClose")
                  {
                      Thread.Sleep(500);
                      getString = "关闭通道失败";
                  }
                  else if (e.Request.Tag == "SetMBI5252ManualReset")
                  {
                      getString = Restoration[3];
                  }
                  else if (e.Request.Tag == "SetMBI5252AutoReset")
                  {
                      getString = Restoration[4];
                  }
                  else if (e.Request.Tag == "SetMBI5252AutoResetTime")
                  {
                      getString = Restoration[5];
                  }
                  if (e.Request.Tag != "SetMBI5252AutoOrManualReset")
                  {
                      CustomMessageBox.ShowCustomMessageBox(ParentForm, getString, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                  }

              }
          }
          else
          {
              CompletePackageRequestEventHandler method = CompletereQuestDealing;
              this.Invoke(method, new object[]{ sender, e});
          }
      }

      /// <summary>
      /// 红色二级文本框改变;
      /// </summary>
      private void textBox_RfivelowByte_TextChanged(object sender, EventArgs e)
      {
            // IsTextAdjust is false while a grade spinner writes this box, so that write is not
            // parsed back here.
            if (IsTextAdjust)
            {
                // IsNumericUpDownAdjust is cleared so that setting the spinner below does not
                // rewrite this text; every exit path sets it true again.
                IsNumericUpDownAdjust = false;
                if (textBox_RfivelowByte.Text == "")
                {
                    // Assigning "0" raises this handler again before this call continues, and that
                    // text yields grade 1.
                    textBox_RfivelowByte.Text = "0";
                }
                try
                {
                    if (Convert.ToInt32(textBox_RfivelowByte.Text, 16) > 0xff)
                    {
                        IsNumericUpDownAdjust = true;
                        return;
                    }
                    // Bits 5 to 7 plus one give the grade: "5f" is 0x5f & 0xe0 = 0x40, shifted
                    // down to 2, so grade 3. Unlike the spinner handler, this one stores the grade
                    // in the property in either mode.
                    numericUpDown_RDislodgeBadPointsGrade.Value = ((Convert.ToInt32(textBox_RfivelowByte.Text,16) & 0xe0) >> 5) + 1;
                    if (_extendProperty != null && _extendProperty.RedProperty != null)
                    {
                        _extendProperty.RedProperty.DislodgeBadPointsGrade = (byte)numericUpDown_RDislodgeBadPointsGrade.Value;
                    }
                    IsNumericUpDownAdjust = true;
                }
                catch (Exception ex)
                {
                    // Text that is not hex leaves the spinner and the property unchanged.
                    IsNumericUpDownAdjust = true;
                    return;
                }
            }
       }


          /// <summary>
          /// 绿色二级文本框改变;
          /// </summary>
       private void textBox_GfivelowByte_TextChanged(object sender, EventArgs e)
       {
           // Same flow as the red byte handler, for the green spinner and property.
           if (IsTextAdjust)
           {
               IsNumericUpDownAdjust = false;
               if (textBox_GfivelowByte.Text == "")
               {
                   textBox_GfivelowByte.Text = "0";
               }

               try
               {
                   if (Convert.ToInt32(textBox_GfivelowByte.Text, 16) > 0xff)
                   {
                       IsNumericUpDownAdjust = true;
                       return;
                   }
                   numericUpDown_GDislodgeBadPointsGrade.Value = ((Convert.ToInt32(textBox_GfivelowByte.Text,16) & 0xe0) >> 5) + 1;
                  
                   if (_extendProperty != null && _extendProperty.GreenProperty != null)
                   {
                       _extendProperty.GreenProperty.DislodgeBadPointsGrade = (byte)numericUpDown_GDislodgeBadPointsGrade.Value;
                   }
                   IsNumericUpDownAdjust = true;
               }
               catch (Exception ex)
               {
                   IsNumericUpDownAdjust = true;
                   return;
               }

               
           }
       }

        /// <summary>
        /// 蓝色二级文本框改变;
        /// </summary>
       private void textBox_BfivelowByte_TextChanged(object sender, EventArgs e)
       {
           // Same flow as the red byte handler, for the blue spinner and property.
           if (IsTextAdjust)
           {
               IsNumericUpDownAdjust = false;
               if (textBox_BfivelowByte.Text == "")
               {
                   textBox_BfivelowByte.Text = "0";
               }
               try
               {
                   if (Convert.ToInt32(textBox_BfivelowByte.Text, 16) > 0xff)
                   {
                       IsNumericUpDownAdjust = true;
                       return;
                   }
                   numericUpDown_BDislodgeBadPointsGrade.Value = ((Convert.ToInt32(textBox_BfivelowByte.Text,16) & 0xe0) >> 5) + 1;
                   if (_extendProperty != null && _extendProperty.BlueProperty != null)
                   {
                       _extendProperty.BlueProperty.DislodgeBadPointsGrade = (byte)numericUpDown_BDislodgeBadPointsGrade.Value;
                   }
                   IsNumericUpDownAdjust = true;
               }
               catch (Exception ex)
               {
                   IsNumericUpDownAdjust = true;
                   return;
               }


           }
       }

       /// <summary>
       /// On an explicit dispose, releases the designer's component container, then lets the base
       /// control release its own resources.
       /// </summary>
       protected override void Dispose(bool disposing)
       {
           if (disposing && (components != null))
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }
   }
}
