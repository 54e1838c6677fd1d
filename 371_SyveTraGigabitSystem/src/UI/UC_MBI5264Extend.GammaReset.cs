/*
 * Handles a chip extend panel's register writes, gamma table choice and MBI5252 reset settings,
 * sending each hardware write as a broadcast request through ServerProxy. Register writes build an
 * 11-byte array in the shared mask field and pass CompleteRequestDealing as the callback. That
 * callback reads the acknowledged request's tag to pick the next write, so multi-step sequences
 * move one acknowledgement at a time and stop at the first failure. Gamma handlers load a table
 * file into _gammaTable, copy it into the red, green and blue tables of _scanBdProp and sink one
 * of five buttons. MBI5252 handlers encode hour, minute and interval days as decimal digits read
 * as hex, and CompletereQuestDealing reports the results.
 */
using SyveTra.GigabitSystem.ChipCommon;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Equipment.Protocol.TGProtocol;
using System.Globalization;
using Nova.Windows.Forms;
using Nova.Control.Button;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5264Extend : NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// 去除坏点：敏感寄存器赋值
        /// </summary>
        /// <param name="isrecover">是否恢复</param>
        /// <param name="tag">信息标识</param>
        private void SendFourRegValueForEnSwipErrorPoint(bool isrecover, string tag)
        {
            // Returns without sending only when ServerProxy is null and a port name is selected.
            // isrecover chooses the bit edit, and tag is what CompleteRequestDealing will match on
            // acknowledgement.
            if((ServerProxy == null) && (SelectedPortName != null))
            {
                return;
            }
            // The fourth group is copied in at offset 3, so it must be at most 8 bytes to fit the
            // 11-byte mask.
            byte[] temp = _extendProperty.GetFourthGroupBytes();
            // mask is a shared field, and each builder replaces it with a fresh array, so old
            // contents never carry into the next write.
            mask = new byte[11];
            mask[0] = (byte)_scanBdProp.StandardLedModuleProp.DriverChipType;

            Array.Copy(temp, 0, mask, 3, temp.Length);
            // Disabling clears the top bit of mask[4], mask[6] and mask[8], e.g. 0xC3 becomes
            // 0x43. The recover path sets it again, turning 0x43 back into 0xC3. mask[1] and
            // mask[2] are zero on both paths.
            if (!isrecover)
            {
                mask[1] = 0x00;
                mask[2] = 0x00;//bit11赋值为0
                mask[4] = (byte)(mask[4] & 0x7f);
                mask[6] = (byte)(mask[6] & 0x7f);
                mask[8] = (byte)(mask[8] & 0x7f);
            }
            else
            {
                mask[1] = 0x00;
                mask[2] = 0x00;//bit11赋值为1
                mask[4] = (byte)(mask[4] | 0x80);
                mask[6] = (byte)(mask[6] | 0x80);
                mask[8] = (byte)(mask[8] | 0x80);

            }
            // Only the six bytes from mask[3] to mask[8] go out, which are the three edited pairs.
            // The chip type in mask[0] and the bytes after mask[8] are not part of this payload.
            byte[] Temp = new byte[6];
            Array.Copy(mask, 3, Temp, 0, 6);
            // Broadcast to every sender, port and scan board. The acknowledgement reaches
            // CompleteRequestDealing carrying tag, which moves the dead-pixel chain on.
            PackageRequestWriteData request = TGProtocolParser.SetConfigSpecialRegisterWrite(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, Temp, null, CompleteRequestDealing);

            // The send is asynchronous, so the next step runs only when the completion callback
            // fires.
            ServerProxy.SendRequestWriteData(request);
        }


        /// <summary>
        /// 设置内部寄存器，即0号寄存器。
        /// </summary>
        private void SendDataToHW()
        {
            // Writes register group 0 as a full 11-byte mask. Its acknowledgement tag,
            // SetConfigRegisterData0, makes CompleteRequestDealing follow up with
            // SendSpecialRegistorData.
            if (ServerProxy == null)
            {
                return;
            }
            byte[] toLoad = _extendProperty.GetFirstGroupBytes();
            mask = new byte[11];
            mask[0] = (byte)_scanBdProp.StandardLedModuleProp.DriverChipType;
            // mask[1] and mask[2] are 0xff here, unlike the 0x00 and 0x08 used for the
            // SetConfigRegisterData1 follow-up write.
            mask[1] = 0xff;
            mask[2] = 0xff;

            Array.Copy(toLoad, 0, mask, 3, toLoad.Length);
            // Bit 5 (0x20) of bytes 4, 6, 8 and 10 follows the checkbox, e.g. 0x41 becomes 0x61
            // when checked and 0x61 becomes 0x41 when cleared. All other bits keep their loaded
            // values.
            if (checkBox_SetConfig.Checked)
            {
                //10分组bit5置1
                mask[4] = (byte)(mask[4] | 0x20);
                mask[6] = (byte)(mask[6] | 0x20);
                mask[8] = (byte)(mask[8] | 0x20);
                mask[10] = (byte)(mask[10] | 0x20);
            }
            else
            {
                //11分组bit5置0
                mask[4] = (byte)(mask[4] & 0xdf);
                mask[6] = (byte)(mask[6] & 0xdf);
                mask[8] = (byte)(mask[8] & 0xdf);
                mask[10] = (byte)(mask[10] & 0xdf);
            }

            SendData(mask, "SetConfigRegisterData0");
            // Logs the whole 11-byte mask in hex after it is queued.
            HLogger.Debug(string.Format("UC_MBI5264Extend.SendDataToHW(),Send_Data={0}", DataConvert.BytesToHexString(mask, 0, mask.Length)));

        }

        /// <summary>
        /// 其他设置
        /// </summary>
        private void SendSpecialRegistorData()
        {
            // Calls GetScanBordData before the special group bytes are read.
            GetScanBordData();
            byte[] toLoad = _extendProperty.GetSpecialGroupBytes();
            // Sent with an empty tag and no completion callback, so this write triggers no
            // follow-up step and no message of its own. The calling branch shows any result.
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegisterFor2200(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, toLoad, null, null);

            // Sends only when the parser returned a request.
            if (request != null)
            {
                ServerProxy.SendRequestWriteData(request);
            }

        }

        /// <summary>
        /// 发送模组数据
        /// </summary>
        /// <param name="data"></param>
        private void SendData(byte[] data, string tag)
        {
            // Shared sender for full-mask writes. The data goes out unchanged to all boards, and
            // tag is how CompleteRequestDealing tells which step was acknowledged.
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegister(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, data, null, CompleteRequestDealing);

            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 完成发送请求后的处理
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">相关数据</param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion callbacks may arrive off the UI thread. In that case the else branch
            // re-invokes this method on the control's thread, so message boxes and control changes
            // run there.
            if (this.InvokeRequired == false)
            {
                string msg = string.Empty;
                // A step counts as successful only when AckCode is 0 and both the communication
                // and package results are ok. Any other outcome goes to the failure branch and
                // ends the chain.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                   
                    // The tags form chains: each acknowledged step sends the next one, and only
                    // the final step of a chain reports success. Tags not listed here are ignored
                    // on success.
                    if (e.Request.Tag == "SetConfigRegisterData2")
                    {

                        if (CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out msg) == false)
                        {
                            msg = "去除成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Infomation);
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData1")
                    {
                        // Thread.Sleep runs on the UI thread here, so the control pauses 50 ms
                        // before the next write.
                        Thread.Sleep(50);
                        // IsStarSwipPoint is cleared while the mask is rebuilt, then ends up equal
                        // to the checkbox state.
                        ScanBdProp.IsStarSwipPoint = false;
                        byte[] toLoad1 = _extendProperty.GetFirstGroupBytes();
                        mask = new byte[11];
                        mask[0] = (byte)_scanBdProp.StandardLedModuleProp.DriverChipType;
                        mask[1] = 0x00;
                        mask[2] = 0x08;//使能坏点去除命令
                        Array.Copy(toLoad1, 0, mask, 3, toLoad1.Length);
                        // When checked, bit 3 (0x08) is added to bytes 4, 6, 8 and 10, e.g. 0x20
                        // becomes 0x28. When unchecked, the loaded bytes are sent as they are,
                        // with nothing cleared.
                        if (checkBox_SetConfig.Checked)
                        {
                            //10分组bit3置1
                            mask[4] = (byte)(mask[4] | 0x08);
                            mask[6] = (byte)(mask[6] | 0x08);
                            mask[8] = (byte)(mask[8] | 0x08);
                            mask[10] = (byte)(mask[10] | 0x08);
                        }
                        ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
                        SendData(mask, "SetConfigRegisterData2");
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData0")
                    {
                        // Both branches pause 50 ms and write the special registers. Only the
                        // unchecked case reports success at this point.
                        if (checkBox_SetConfig.Checked)
                        {
                            Thread.Sleep(50);
                            SendSpecialRegistorData();
                        }
                        else
                        {
                            Thread.Sleep(50);
                            SendSpecialRegistorData();
                            if (CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out msg) == false)
                            {
                                msg = "取消去除坏点功能成功！";
                            }

                            CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Infomation);
                        }
                    }
                    else if (e.Request.Tag == "SendThirdRegValueForEnSwipErrorPoint")
                    {
                        // Second step of the dead-pixel chain: once the third register write is
                        // acknowledged, the top bits are cleared through
                        // SendFourRegValueForEnSwipErrorPoint with isrecover false.
                        SendFourRegValueForEnSwipErrorPoint(false, "SendFourRegValueForEnSwipErrorPoint");
                    }
                    else if (e.Request.Tag == "SendFourRegValueForEnSwipErrorPoint")
                    {
                        // Third step: writes 0x05 through SendData_FC and starts dead-pixel
                        // removal with DeadPixels.SendRemoveDeadPixels. The SendData_FC tag drives
                        // the next step.
                        byte[] file = new byte[1] { 0x05 };
                        SendData_FC(file, "SetConfigSwipErrorPointWrite0");
                        SyveTra.GigabitSystem.ChipCommon.DeadPixels.SendRemoveDeadPixels(SelectedPortName, ServerProxy);
                    }
                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite0")
                    {
                        // Fourth step: after a 100 ms pause, writes 0x00 through SendData_FC.
                        Thread.Sleep(100);
                        byte[] file = new byte[1] { 0x00 };
                        SendData_FC(file, "SetConfigSwipErrorPointWrite1");
                    }
                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite1")
                    {
                        // Restoring begins here: the third register write is repeated in recover
                        // mode under its own tag.
                        SendThirdRegValueForEnSwipErrorPoint(true, "SendThirdRegValueForEnSwipErrorPointRecover");
                    }
                    else if (e.Request.Tag == "SendThirdRegValueForEnSwipErrorPointRecover")
                    {
                        // Sets the top bits again through the recover path of
                        // SendFourRegValueForEnSwipErrorPoint.
                        SendFourRegValueForEnSwipErrorPoint(true, "SendFourRegValueForEnSwipErrorPointRecover");
                    }
                    else if (e.Request.Tag == "SendFourRegValueForEnSwipErrorPointRecover")
                    {
                        // Last step of the chain: writes the special registers, reports success
                        // and re-enables crystalButton_SetConfig. No earlier success branch in
                        // this callback re-enables that button.
                        Thread.Sleep(50);
                        SendSpecialRegistorData();
                        if (CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out msg) == false)
                        {
                            msg = "去除成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Infomation);
                        crystalButton_SetConfig.Enabled = true;
                    }
                }
                else
                {
                    {
                        // Any failed step, whatever its tag, shows the failure message and
                        // re-enables the button so the operation can be started again.
                        if (CustomTransform.GetLanguageString("SetDataFault", LanguageTable, out msg) == false)
                        {
                            msg = "去除失败！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        crystalButton_SetConfig.Enabled = true;
                    }
                }
            }
            else
            {
                // Marshals to the UI thread with the same sender and arguments. Invoke blocks the
                // calling thread until the handler returns.
                CompletePackageRequestEventHandler pevent = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                this.Invoke(pevent, sender, e);
            }
        }

        #region Tab03  灰度设定

        /// <summary>
        /// 第1种灰度类型变化事件程序
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            // Loads the first table file into _gammaTable, copies it into all three colour tables,
            // resets GammaValue to 255 and records DEFAULT. The B, C and D handlers repeat these
            // steps with their own file and type.
            string fileName = ConstValue.COMMONDATA_PATH + GAMMANAMEA;
            int[] temp = GammaTableInfo.LoadGammaTableForFile(fileName);
            _gammaTable = GammaTableInfo.GetGammaTableValue(temp);

            // Highlighting also stores this button in _popButton, which the manual dialog uses to
            // restore the highlight on cancel.
            AllowSenderSingleRidge(popButton_AType);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.DEFAULT;
        }

        /// <summary>
        /// 第2种灰度类型变化事件程序
        /// </summary>
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            // Same steps as the first type, using the second file and LINE.
            string fileName = ConstValue.COMMONDATA_PATH + GAMMANAMEB;
            int[] temp = GammaTableInfo.LoadGammaTableForFile(fileName);
            _gammaTable = GammaTableInfo.GetGammaTableValue(temp);

            AllowSenderSingleRidge(popButton_BType);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.LINE;
        }

        /// <summary>
        /// 第3种灰度类型变化事件程序
        /// </summary>
        private void popButton_CType_Click(object sender, EventArgs e)
        {
            // Same steps, using the third file and CUSTOM.
            string fileName = ConstValue.COMMONDATA_PATH + GAMMANAMEC;
            int[] temp = GammaTableInfo.LoadGammaTableForFile(fileName);
            _gammaTable = GammaTableInfo.GetGammaTableValue(temp);

            AllowSenderSingleRidge(popButton_CType);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.CUSTOM;
        }

        /// <summary>
        /// 第4种灰度类型变化事件程序
        /// </summary>
        private void popButton_DType_Click(object sender, EventArgs e)
        {
            // Same steps, using the fourth file and GRAY.
            string fileName = ConstValue.COMMONDATA_PATH + GAMMANAMED;
            int[] temp = GammaTableInfo.LoadGammaTableForFile(fileName);
            _gammaTable = GammaTableInfo.GetGammaTableValue(temp);

            AllowSenderSingleRidge(popButton_DType);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.GRAY;
        }

        /// <summary>
        /// 启动手动设置。
        /// </summary>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // Opens the custom table editor seeded with the current table, board properties and
            // type. The using block disposes the form after either outcome.
            using (Frm_SetCustomGammaTable frm = new Frm_SetCustomGammaTable())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.GammaTable = _gammaTable;
                frm.ScanBoardProp = _scanBdProp;
                frm.GammaType = _gammaType;
                frm.UpdateLanguage(LanguageFileName, ProxyLangName);

                // On cancel nothing is written, and the highlight returns to the last button
                // recorded by AllowSenderSingleRidge.
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    if (_popButton != null)
                    {
                        AllowSenderSingleRidge(_popButton);
                    }
                    return;
                }

                // Unlike ChangeGammaValue, these copies never resize the colour tables, so each
                // must already be at least as long as the edited table. _gammaType is left
                // unchanged.
                _gammaTable = frm.GammaTable;
                Array.Copy(_gammaTable, _scanBdProp.RedGammaTable, _gammaTable.Length);
                Array.Copy(_gammaTable, _scanBdProp.GreenGammaTable, _gammaTable.Length);
                Array.Copy(_gammaTable, _scanBdProp.BlueGammaTable, _gammaTable.Length);

                _scanBdProp.GammaValue = 255;

                AllowSenderSingleRidge(popButton_ManuallySet);
            }
        }

        /// <summary>
        /// 保存灰度Table到文件。
        /// </summary>
        /// <param name="gammaTable">要保存的灰度Table</param>
        /// <param name="fileName">要保存到的文件完全路径</param>
        /// <returns>保存成功返回true；否则返回false。</returns>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // A null table returns false without touching the disk.
            if (gammaTable == null)
            {
                return false;
            }

            FileStream fs = null;
            try
            {
                // Creates the target directory when it is missing. FileMode.Create then replaces
                // any existing file of that name.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                // Writes the raw table bytes with no header or length prefix.
                fs.Write(gammaTable, 0, gammaTable.Length);
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                // Any failure while creating the directory, opening or writing closes the stream
                // if it was opened and returns false instead of throwing.
                if (fs != null)
                {
                    fs.Close();
                }
                return false;
            }
        }

        /// <summary>
        /// 初始化灰度，使颜色调节按钮状态与当前显示卡的设置相一致
        /// </summary>
        private void InitialPopButton()
        {
            // Tries the A, B, C and D files in that order and takes the first whose table matches
            // the board's red table; green and blue are not compared. A match sets _gammaType,
            // highlights that button and copies the file table into _gammaTable, which must
            // already be allocated.
            if (_scanBdProp != null)
            {
                byte[] temp = GetFileGammaTable(GAMMANAMEA);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, temp))
                {
                    _gammaType = DefaultGammaType.DEFAULT;
                    AllowSenderSingleRidge(popButton_AType);
                    Array.Copy(temp, _gammaTable, temp.Length);

                }
                else
                {
                    temp = GetFileGammaTable(GAMMANAMEB);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, temp))
                    {
                        _gammaType = DefaultGammaType.LINE;
                        AllowSenderSingleRidge(popButton_BType);
                        Array.Copy(temp, _gammaTable, temp.Length);

                    }
                    else
                    {
                        temp = GetFileGammaTable(GAMMANAMEC);
                        if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, temp))
                        {
                            _gammaType = DefaultGammaType.CUSTOM;
                            AllowSenderSingleRidge(popButton_CType);
                            Array.Copy(temp, _gammaTable, temp.Length);
                        }
                        else
                        {
                            temp = GetFileGammaTable(GAMMANAMED);
                            if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, temp))
                            {
                                _gammaType = DefaultGammaType.GRAY;
                                AllowSenderSingleRidge(popButton_DType);
                                Array.Copy(temp, _gammaTable, temp.Length);
                            }
                            else
                            {
                                // When no preset matches, a custom table file that exists and
                                // matches is used. Otherwise the board's red table itself is
                                // copied. Both cases highlight the manual button and leave
                                // _gammaType as it was.
                                if (File.Exists(ConstValue.COMMONDATA_PATH + GammaTableInfo.CUSTOMGAMMANAME))
                                {
                                    temp = GetFileGammaTable(GammaTableInfo.CUSTOMGAMMANAME);
                                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, temp))
                                    {
                                        AllowSenderSingleRidge(popButton_ManuallySet);
                                        Array.Copy(temp, _gammaTable, temp.Length);
                                    }
                                    else
                                    {
                                        // The copy length is the custom file table's length, so
                                        // the red table must be at least that long.
                                        Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, temp.Length);
                                        AllowSenderSingleRidge(popButton_ManuallySet);
                                    }

                                }
                                else
                                {
                                    // temp still holds the D table here, so its length decides how
                                    // many red-table bytes are copied.
                                    Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, temp.Length);
                                    AllowSenderSingleRidge(popButton_ManuallySet);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a table file from COMMONDATA_PATH as integers and converts them with
        /// GetGammaTableValue into the byte table used for comparing and copying.
        /// </summary>
        private byte[] GetFileGammaTable(string name)
        {
            string gammaFileName = ConstValue.COMMONDATA_PATH + name;
            int[] temp = GammaTableInfo.LoadGammaTableForFile(gammaFileName);
            byte[] gammaTable = GammaTableInfo.GetGammaTableValue(temp);
            return gammaTable;
        }

        /// <summary>
        /// 灰度设置按钮切换。
        /// </summary>
        /// <param name="popButton">要设置状态的灰度按钮</param>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // Makes the five gamma buttons act like radio buttons: all get the normal border, then
            // only the given one is sunk and remembered in _popButton.
            popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.BUTTON_BORDER_NORMAL;
            popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.BUTTON_BORDER_NORMAL;
            popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.BUTTON_BORDER_NORMAL;
            popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.BUTTON_BORDER_NORMAL;
            popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.BUTTON_BORDER_NORMAL;
            popButton.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.BUTTON_BORDER_SUNKEN;
            _popButton = popButton;
        }

        /// <summary>
        /// 修改属性中的灰度值
        /// </summary>
        private void ChangeGammaValue()
        {
            // Does nothing when no board properties are loaded.
            if (_scanBdProp != null)
            {
                // A colour table is replaced only when it is missing or shorter than _gammaTable.
                // A longer table is kept, and only its first _gammaTable.Length entries are
                // overwritten.
                if (_scanBdProp.RedGammaTable == null || _scanBdProp.RedGammaTable.Length < _gammaTable.Length)
                {
                    _scanBdProp.RedGammaTable = new byte[_gammaTable.Length];
                }
                if (_scanBdProp.GreenGammaTable == null || _scanBdProp.GreenGammaTable.Length < _gammaTable.Length)
                {
                    _scanBdProp.GreenGammaTable = new byte[_gammaTable.Length];
                }
                if (_scanBdProp.BlueGammaTable == null || _scanBdProp.BlueGammaTable.Length < _gammaTable.Length)
                {
                    _scanBdProp.BlueGammaTable = new byte[_gammaTable.Length];
                }
                Array.Copy(_gammaTable, 0, _scanBdProp.RedGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBdProp.GreenGammaTable, 0, _gammaTable.Length);
                Array.Copy(_gammaTable, 0, _scanBdProp.BlueGammaTable, 0, _gammaTable.Length);
            }
        }
        #endregion

        #region MBI5252 Tab

        /// <summary>
        /// 方法名称：checkBox_AutoRester_CheckedChanged
        /// 功能描述：复选框事件
        /// </summary>
        private void checkBox_AutoRester_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the mode first, then updates the buttons and sends. Automatic mode enables
            // the schedule button and disables manual reset; manual mode does the reverse.
            CheckBox cb = sender as CheckBox;
            ScanBdProp.AutoOrManual5252ResetSwitch = cb.Checked;
            byte[] writeData = new byte[1];

            if (ScanBdProp.AutoOrManual5252ResetSwitch == true)
            {
                crystalButton_AutoResterSet.Enabled = true;
                crystalButton_Rester.Enabled = false;
                writeData = new byte[3];
                // Each value is written as decimal digits read as hex, one digit per nibble. Hour
                // 15 becomes 0x15, and with the 0x80 automatic flag 0x95; minute 30 becomes 0x30;
                // interval 7 becomes 0x07. Hours up to 23 give at most 0x23, so the top bit stays
                // free for the flag.
                writeData[0] = (byte)(0x80 | int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber));
                writeData[1] = (byte)int.Parse(_scanBdProp.Auto5252ResetTime.Minute.ToString(), NumberStyles.HexNumber);
                // The interval is not clamped here. The schedule dialog handler limits it to 99,
                // the largest value whose two digits fit one byte.
                writeData[2] = (byte)int.Parse(_scanBdProp.IntervalDate5252.ToString(), NumberStyles.HexNumber);
                SetMBI5252AutoResetTime(writeData, "SetMBI5252AutoOrManualReset");
            }
            else
            {
                crystalButton_AutoResterSet.Enabled = false;
                crystalButton_Rester.Enabled = true;
                // Manual mode sends only the hour byte, without the 0x80 flag, e.g. hour 8 gives
                // 0x08. Both branches use the SetMBI5252AutoOrManualReset tag, for which
                // CompletereQuestDealing shows no message.
                writeData[0] = (byte)int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber);
                SetMBI5252AutoResetReset(writeData, "SetMBI5252AutoOrManualReset");
            }
        }
        /// <summary>
        /// 方法名称：crystalButton_AutoResterSet_Click
        /// 功能描述：按钮时间研究编辑窗口/按钮事件
        /// </summary>
        private void crystalButton_AutoResterSet_Click(object sender, EventArgs e)
        {
            using (Form_AutoResetTimeSet form = new Form_AutoResetTimeSet())
            {
                // Clamps the interval to 99 before showing the dialog, since two decimal digits
                // are all one byte carries in this encoding.
                if (_scanBdProp.IntervalDate5252 > 99)
                {
                    _scanBdProp.IntervalDate5252 = 99;
                }
                form.AutoResetInfo = new AutoResetSetInfo()
                {
                    IntervalDays = _scanBdProp.IntervalDate5252,
                    ResetTime = _scanBdProp.Auto5252ResetTime
                };

                form.StartPosition = FormStartPosition.CenterParent;
                form.UpdateLanguage(LanguageFileName);
                // Only OK stores and sends the new time and interval. The packet is built as in
                // automatic mode, e.g. 02:05 every 10 days gives 0x82, 0x05, 0x10.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    _scanBdProp.Auto5252ResetTime = form.AutoResetInfo.ResetTime;
                    _scanBdProp.IntervalDate5252 = form.AutoResetInfo.IntervalDays;
                    byte[] writeData = new byte[3];
                    writeData[0] = (byte)(0x80 | int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber));
                    writeData[1] = (byte)int.Parse(_scanBdProp.Auto5252ResetTime.Minute.ToString(), NumberStyles.HexNumber);
                    writeData[2] = (byte)int.Parse(_scanBdProp.IntervalDate5252.ToString(), NumberStyles.HexNumber);
                    SetMBI5252AutoResetTime(writeData, "SetMBI5252AutoResetTime");
                }
            }
        }

        /// <summary>
        /// 方法名称：crystalButton_Rester_Click
        /// 功能描述：手动复位
        /// </summary>
        private void crystalButton_Rester_Click(object sender, EventArgs e)
        {
            // Manual reset carries no data. Its tag maps to Restoration[0] on success and
            // Restoration[3] on failure.
            PackageRequestWriteData request = TGProtocolParser.SetMBI5252ManualReset(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetMBI5252ManualReset", false, null, CompletereQuestDealing);

            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 方法名称：SetMBI5252AutoResetTime
        /// 功能描述：设置时间自动复位参数
        /// </summary>
        private void SetMBI5252AutoResetTime(byte[] writeData, string tag)
        {
            // Broadcasts writeData with the caller's tag and sends the result to
            // CompletereQuestDealing.
            PackageRequestWriteData request = TGProtocolParser.SetMBI5252AutoResetTime(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, writeData, null, CompletereQuestDealing);

            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 方法名称：SetMBI5252AutoResetReset
        /// 功能描述：自动复位模式下复位
        /// </summary>
        private void SetMBI5252AutoResetReset(byte[] writeData, string tag)
        {
            // Sends the caller's payload as an automatic-reset command. In this file it carries
            // the single hour byte built in manual mode.
            PackageRequestWriteData request = TGProtocolParser.SetMBI5252AutoReset(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, writeData, null, CompletereQuestDealing);

            ServerProxy.SendRequestWriteData(request);
        }

        private void CompletereQuestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Uses the same UI-thread marshalling as CompleteRequestDealing.
            if (this.InvokeRequired == false)
            {
                string infoResult = string.Empty;
                // Messages are taken from Restoration by tag: indexes 0 to 2 on success and 3 to 5
                // on failure, for manual reset, automatic reset and reset time in that order. Some
                // tags add a 500 ms pause on the UI thread before the message.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "ReseterMBI5252state")
                    {
                        System.Threading.Thread.Sleep(500);
                        infoResult = Restoration[0];
                    }
                    else if (e.Request.Tag == "MBI5252ChannelOpen")//驱动芯片MBI5252 打开通道
                    {
                        System.Threading.Thread.Sleep(500);
                        infoResult = "打开通道成功";
                    }
                    else if (e.Request.Tag == "MBI5252ChannelClose")
                    {
                        System.Threading.Thread.Sleep(500);
                        infoResult = "关闭通道成功";
                    }
                    else if (e.Request.Tag == "SetMBI5252ManualReset")
                    {
                        infoResult = Restoration[0];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoReset")
                    {
                        infoResult = Restoration[1];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoResetTime")
                    {
                        infoResult = Restoration[2];
                    }
                    // Mode switches stay silent. Any other tag shows infoResult, which stays empty
                    // for tags not listed above.
                    if (e.Request.Tag == "SetMBI5252AutoOrManualReset")//模式切换时不弹出信息
                    {
                    }
                    else
                    {
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, infoResult, "", MessageBoxButtons.OK, MessageBoxIconType.Infomation);
                    }
                }
                else
                {
                    if (e.Request.Tag == "ReseterMBI5252state")
                    {
                        System.Threading.Thread.Sleep(500);
                        infoResult = Restoration[3];
                    }
                    else if (e.Request.Tag == "MBI5252ChannelOpen")
                    {
                        System.Threading.Thread.Sleep(500);
                        infoResult = "打开通道失败";
                    }
                    else if (e.Request.Tag == "MBI5252ChannelClose")
                    {
                        System.Threading.Thread.Sleep(500);
                        infoResult = "关闭通道失败";
                    }
                    else if (e.Request.Tag == "SetMBI5252ManualReset")
                    {
                        infoResult = Restoration[3];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoReset")
                    {
                        infoResult = Restoration[4];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoResetTime")
                    {
                        infoResult = Restoration[5];
                    }
                    // Failure results also use the information icon, and mode switches again show
                    // nothing.
                    if (e.Request.Tag == "SetMBI5252AutoOrManualReset")//模式切换时不弹出信息
                    {
                    }
                    else
                    {
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, infoResult, "", MessageBoxButtons.OK, MessageBoxIconType.Infomation);
                    }

                }
            }
            else
            {
                CompletePackageRequestEventHandler pevent = new CompletePackageRequestEventHandler(CompletereQuestDealing);
                this.Invoke(pevent, sender, e);
            }
        }
        #endregion

    }
}
