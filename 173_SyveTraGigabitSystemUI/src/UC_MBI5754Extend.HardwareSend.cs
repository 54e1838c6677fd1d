/*
 * Sends chip register settings to the hardware over the TG protocol and reacts to each write's
 * completion, and on the same control manages gamma table presets and the MBI5252 reset schedule.
 * Register writes are built in the shared mask buffer, given a tag and broadcast through
 * ServerProxy. CompleteRequestDealing reads the tag of each finished request to start the next
 * write or show a result, so a multi-step sequence moves forward one completed request at a time.
 * The gamma buttons load a table from the common data folder, copy it into the red, green and blue
 * tables of _scanBdProp and mark one button as pressed. The reset handlers pack hour, minute and
 * day values as packed decimal bytes, and CompletereQuestDealing picks their result messages from
 * Restoration.
 */
using System;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipAccessor.MBI5754;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipCommon;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.Message;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using Nova.Control.Button;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 芯片特殊功能UI
    /// </summary>
    public partial class UC_MBI5754Extend : UC_ChipExtendBase
    {
        #region 发送值给硬件

        /// <summary>
        /// 发送FA阶段寄存器值
        /// </summary>
        /// <param name="isrecover"></param>
        /// <param name="tag"></param>
        private void SendFourRegValueForEnSwipErrorPoint(bool isrecover, string tag)
        {
            // A proxy and a selected port are both needed to build and send the request. If either
            // is missing, the write is dropped silently and no completion fires, so any chain
            // waiting on this step stops here.
            if (ServerProxy == null || SelectedPortName == null)
            {
                return;
            }
            // The fourth-group register bytes from _extendProperty are placed into mask starting
            // at index 3.
            byte[] data = _extendProperty.GetFourthGroupBytes();
            // mask is a class field, so each write replaces what the previous one left there. Byte
            // 0 holds the chip type, bytes 1 and 2 are flags, and the group bytes start at index
            // 3, so a group can be at most 8 bytes long.
            mask = new byte[11];
            mask[0] = (byte)_scanBdProp.StandardLedModuleProp.DriverChipType;
            Array.Copy(data, 0, mask, 3, data.Length);
            // The two branches differ only in bit 7 of bytes 4, 6 and 8. The first pass clears it
            // and the recover pass sets it back: 0xA5 & 0x7F gives 0x25, and 0x25 | 0x80 gives
            // 0xA5 again. Bytes 3, 5 and 7 pass through unchanged.
            if (!isrecover)
            {
                mask[1] = 0;
                mask[2] = 0x00;

                mask[4] = (byte)(mask[4] & 0x7f);
                mask[6] = (byte)(mask[6] & 0x7f);
                mask[8] = (byte)(mask[8] & 0x7f);
            }
            else
            {
                mask[1] = 0;
                mask[2] = 0x00;

                mask[4] = (byte)(mask[4] | 0x80);
                mask[6] = (byte)(mask[6] | 0x80);
                mask[8] = (byte)(mask[8] | 0x80);
            }

            // Only mask[3..8] is sent. The chip type, the flag bytes at 0 to 2 and bytes 9 and 10
            // never reach the request.
            byte[] WriteData = new byte[6];
            Array.Copy(mask, 3, WriteData, 0, 6);
           
            // CompleteRequestDealing matches on the tag passed in when this write finishes, so the
            // caller's tag string decides the next step of the chain.
            var request = TGProtocolParser.SetConfigSpecialRegisterWrite(SelectedPortName,
                                                       SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                       SystemAddress.PORT_BROADCAST_ADDRESS,
                                                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                       tag,
                                                       false,
                                                       WriteData,
                                                       null,
                                                       CompleteRequestDealing);

            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Writes the first register group with the bad-point removal bit set or cleared from
        /// checkBox_SetConfig. It then sends the special register group in the same call, not from
        /// the completion handler.
        /// </summary>
        private void SendDataToHW()
        {
            if (ServerProxy == null || SelectedPortName == null)
            {
                return;
            }

            //设置第一组寄存器值
            byte[] data = _extendProperty.GetFirstGroupBytes();

            mask = new byte[11];
            mask[0] = (byte)_scanBdProp.StandardLedModuleProp.DriverChipType;
            // Both flag bytes are 0xFF here, unlike the 0x00 and 0x08 pair used when the Data1
            // step rewrites the same group.
            mask[1] = 0xFF;
            mask[2] = 0xFF;

            Array.Copy(data, 0, mask, 3, data.Length);
            // Bit 5 (0x20) of bytes 4, 6, 8 and 10 follows the checkbox: 0x5F | 0x20 gives 0x7F,
            // and 0x7F & 0xDF gives 0x5F. Bytes 3, 5, 7 and 9 go out as read.
            if (checkBox_SetConfig.Checked)
            {
                //去除坏点设为1
                mask[4] = (byte)(mask[4] | 0x20);
                mask[6] = (byte)(mask[6] | 0x20);
                mask[8] = (byte)(mask[8] | 0x20);
                mask[10] = (byte)(mask[10] | 0x20);
            }
            else
            {
                //去除坏点设为0
                mask[4] = (byte)(mask[4] & 0xDF);
                mask[6] = (byte)(mask[6] & 0xDF);
                mask[8] = (byte)(mask[8] & 0xDF);
                mask[10] = (byte)(mask[10] & 0xDF);
            }

            // With tag SetConfigRegisterData0, the callback shows the cancellation message only
            // when the checkbox is clear. SendSpecialRegistorData is called next whatever the
            // outcome of this write.
            SendData(mask, "SetConfigRegisterData0");
            SendSpecialRegistorData();
        }

        /// <summary>
        /// Does not repeat the proxy and port check, so it relies on the caller having done it.
        /// </summary>
        private void SendSpecialRegistorData()
        {
            GetScanBordData();
            byte[] data = _extendProperty.GetSpecialGroupBytes();
           

            // This request has an empty tag and a null completion handler, so no callback step or
            // message follows it. A null request is skipped rather than sent.
            var request = TGProtocolParser.SetConfigRegisterFor2200(SelectedPortName,
                                                          SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                          SystemAddress.PORT_BROADCAST_ADDRESS,
                                                          SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                          "",
                                                          false,
                                                          data,
                                                          null,
                                                          null);
            if (request != null)
            {
                ServerProxy.SendRequestWriteData(request);
            }
     
        }
        
        //////通用发送数据函数
        ////私有函数
        private void SendData(byte[] data,string tag)
        {
            // Common sender for the full 11-byte mask. It uses broadcast addressing, the
            // simple-command timeout and CompleteRequestDealing as the completion handler, so the
            // tag alone decides what happens next.
            var request = TGProtocolParser.SetConfigRegister(SelectedPortName,
                                                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                         SystemAddress.PORT_BROADCAST_ADDRESS,
                                                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                         tag,
                                                         false,
                                                         data,
                                                         null,
                                                         CompleteRequestDealing);

            ServerProxy.SendRequestWriteData(request);
        }

        #endregion

        #region 回调处理

        /// <summary>
        /// 发送请求完成后回读处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {

            // Completion can arrive off the UI thread. In that case the else branch re-enters this
            // handler through Invoke, so the body below runs on the UI thread where it can touch
            // controls and show dialogs.
            if (!InvokeRequired)
            {
                string promt = string.Empty;

                // A write counts as successful only when the ack code is 0 and both the
                // communication and package results are Ok. Any other outcome, for any tag, shows
                // the failure message.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                    // Each tag names the step that just finished, and most branches start the next
                    // request. Data1 leads to Data2. The SendThirdRegValueForEnSwipErrorPoint tag
                    // leads through the fourth-group write, two single-byte writes and the recover
                    // writes, ending at a success message.
                    if (e.Request.Tag == "SetConfigRegisterData2")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out promt))
                        {
                            promt = "去除成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, promt, "", MessageBoxButtons.OK, MessageBoxIconType.Normal);
                    }
                    else if (e.Request.Tag == "SetConfigRegisterData1")
                    {
                        #region 先设置为0再设置为1
                        //将芯片设为不可筛选坏点
                        Thread.Sleep(50);
                        // IsStarSwipPoint is set to false first and only set from the checkbox
                        // after the mask is rebuilt, so it stays false while the new group is
                        // prepared.
                        ScanBdProp.IsStarSwipPoint = false;
                        //只有设置此值为1时，其他位才起作用
                        byte[] data = _extendProperty.GetFirstGroupBytes();

                        // Rebuilds the first group with flag bytes 0x00 and 0x08. When the
                        // checkbox is checked, bit 3 (0x08) of bytes 4, 6, 8 and 10 is set, e.g.
                        // 0x21 | 0x08 gives 0x29. When unchecked, those bytes go out as the group
                        // holds them.
                        mask = new byte[11];
                        mask[0] = (byte)_scanBdProp.StandardLedModuleProp.DriverChipType;
                        mask[1] = 0x00;
                        mask[2] = 0x08;

                        Array.Copy(data, 0, mask, 3, data.Length);
                        if (checkBox_SetConfig.Checked)
                        {
                            mask[4] = (byte)(mask[4] | 0x08);
                            mask[6] = (byte)(mask[6] | 0x08);
                            mask[8] = (byte)(mask[8] | 0x08);
                            mask[10] = (byte)(mask[10] | 0x08);
                        }
                        ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;

                        // Tag Data2 makes the next completion show the success message.
                        SendData(mask, "SetConfigRegisterData2");
                        #endregion
                    }
                    #region 后去发寄存器值 θ
                    else if (e.Request.Tag == "SetConfigRegisterData0")
                    {
                        // A checked box shows nothing for Data0; the message appears only when the
                        // feature was being switched off.
                        if (checkBox_SetConfig.Checked)
                        {

                        }
                        else
                        {
                            if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out promt))
                            {
                                promt = "取消去除坏点功能成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, promt, "", MessageBoxButtons.OK, MessageBoxIconType.Normal);
                        }

                    }
                    else if (e.Request.Tag == "SendThirdRegValueForEnSwipErrorPoint")
                    {
                        // First step after the third-group write: the fourth group goes out with
                        // bit 7 cleared.
                        SendFourRegValueForEnSwipErrorPoint(false, "SendFourRegValueForEnSwipErrorPoint");
                    }

                    else if (e.Request.Tag == "SendFourRegValueForEnSwipErrorPoint")
                    {
                        byte[] sendData = new byte[1];
                        sendData[0] = 0x05;
                        // Writes the single byte 0x05 through SendData_FC with tag Write0.
                        // DeadPixels.SendRemoveDeadPixels is called in the same branch once
                        // SendData_FC returns.
                        SendData_FC(sendData, "SetConfigSwipErrorPointWrite0"); ;
                        DeadPixels.SendRemoveDeadPixels(SelectedPortName, ServerProxy);
                    }

                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite0")
                    {
                        // Runs when the Write0 request completes. It pauses 100 ms on the UI
                        // thread before writing 0x00, so the two single-byte writes are separated
                        // in time.
                        Thread.Sleep(100);
                        byte[] sendData = new byte[1];
                        sendData[0] = 0x00;
                        SendData_FC(sendData, "SetConfigSwipErrorPointWrite1"); ;
                    }
                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite1")
                    {
                        // After the 0x00 write, the third and fourth groups are written again with
                        // isrecover true, which sets bit 7 back. The chain ends on the success
                        // message for the fourth-group recover tag.
                        SendThirdRegValueForEnSwipErrorPoint(true, "SendThirdRegValueForEnSwipErrorPointRecover");
                    }
                    else if (e.Request.Tag == "SendThirdRegValueForEnSwipErrorPointRecover")
                    {
                        SendFourRegValueForEnSwipErrorPoint(true, "SendFourRegValueForEnSwipErrorPointRecover");
                    }
                    else if (e.Request.Tag == "SendFourRegValueForEnSwipErrorPointRecover")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out promt))
                        {
                            promt = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, promt, "", MessageBoxButtons.OK, MessageBoxIconType.Normal);
                    }
                    #endregion
                }
                else
                {
                    // Uses a built-in fallback text when the language table has no SetDataFault
                    // entry.
                    if (!CustomTransform.GetLanguageString("SetDataFault", LanguageTable, out promt))
                    {
                        promt = "去除失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, promt, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }

                // The settings button is re-enabled after every completion, on success or failure,
                // and after each step of a chain, not only the last one.
                crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                // Passes the same sender and arguments to the UI thread; Invoke returns only after
                // the handler has run there.
                CompletePackageRequestEventHandler mc = CompleteRequestDealing;
                Invoke(mc, new object[] { sender, e });
            }
        }

        #endregion

        #region 电流值通道

        /// <summary>
        /// A类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            // Type A preset: loads the table from the common data folder, highlights its button,
            // sets GammaValue to 0xFF, copies the table into all three colour tables, and then
            // records the type. The B, C and D handlers differ only in the file name, the button
            // and the type.
            string fileName = ConstValue.COMMONDATA_PATH + GAMMANAMEA;
            int[] tempValue = GammaTableInfo.LoadGammaTableForFile(fileName);
            _gammaTable = GammaTableInfo.GetGammaTableValue(tempValue);
            AllowSenderSingleRidge(popButton_AType);
            // GammaValue is set to 0xFF whenever a table is applied, whether from a preset file or
            // from the custom dialog.
            _scanBdProp.GammaValue = 0xFF;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.TypeA;
        }

        /// <summary>
        /// B类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            string fileName = ConstValue.COMMONDATA_PATH + GAMMANAMEB;
            int[] tempValue = GammaTableInfo.LoadGammaTableForFile(fileName);
            _gammaTable = GammaTableInfo.GetGammaTableValue(tempValue);
            AllowSenderSingleRidge(popButton_BType);
            _scanBdProp.GammaValue = 0xFF;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.TypeB;
        }

        /// <summary>
        /// C类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_CType_Click(object sender, EventArgs e)
        {
            string fileName = ConstValue.COMMONDATA_PATH + GAMMANAMEC;
            int[] tempValue = GammaTableInfo.LoadGammaTableForFile(fileName);
            _gammaTable = GammaTableInfo.GetGammaTableValue(tempValue);
            AllowSenderSingleRidge(popButton_CType);
            _scanBdProp.GammaValue = 0xFF;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.TypeC;
        }

        /// <summary>
        /// D类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_DType_Click(object sender, EventArgs e)
        {
            string fileName = ConstValue.COMMONDATA_PATH + GAMMANAMED;
            int[] tempValue = GammaTableInfo.LoadGammaTableForFile(fileName);
            _gammaTable = GammaTableInfo.GetGammaTableValue(tempValue);
            AllowSenderSingleRidge(popButton_DType);
            _scanBdProp.GammaValue = 0xFF;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.TypeD;
        }
        /// <summary>
        /// 手动设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current _gammaTable, _scanBdProp and _gammaType. Nothing
            // here changes unless it returns OK.
            using (Frm_SetCustomGammaTable gammaTableForm = new Frm_SetCustomGammaTable())
            {
                gammaTableForm.StartPosition = FormStartPosition.CenterScreen;
                gammaTableForm.GammaTable = _gammaTable;
                gammaTableForm.ScanBoardProp = _scanBdProp;
                gammaTableForm.GammaType = _gammaType;

                if (gammaTableForm.ShowDialog() == DialogResult.OK)
                {
                    _gammaTable = gammaTableForm.GammaTable;
                    // These copies write into the existing colour tables without resizing them, so
                    // each must already hold at least _gammaTable.Length bytes. ChangeGammaValue,
                    // by contrast, reallocates tables that are too short.
                    Array.Copy(_gammaTable, _scanBdProp.RedGammaTable, _gammaTable.Length);
                    Array.Copy(_gammaTable, _scanBdProp.GreenGammaTable, _gammaTable.Length);
                    Array.Copy(_gammaTable, _scanBdProp.BlueGammaTable, _gammaTable.Length);
                    _scanBdProp.GammaValue = 0xff;
                    AllowSenderSingleRidge(popButton_ManuallySet);
                }
                else
                {
                    // On cancel, the highlight returns to the last button stored by
                    // AllowSenderSingleRidge. If none has been stored yet, the borders stay as
                    // they are.
                    if(_popButton!=null)
                       AllowSenderSingleRidge(_popButton);
                }
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitialPopButton()
        {
            // Picks the preset whose file matches the current red table, trying A, B, C and D in
            // that order and taking the first match; only the red table is compared. With no
            // preset match, the manual button is pressed, using the custom file's table if the
            // file exists and matches, and otherwise the red table itself.
            if (_scanBdProp != null)
            {
                byte[] filegamma = GetFileGammaTable(GAMMANAMEA);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, filegamma))
                {
                    _gammaType = DefaultGammaType.TypeA;
                    AllowSenderSingleRidge(popButton_AType);
                    Array.Copy(filegamma, _gammaTable, filegamma.Length);
                }
                else
                {
                    filegamma = GetFileGammaTable(GAMMANAMEB);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, filegamma))
                    {
                        _gammaType = DefaultGammaType.TypeB;
                        AllowSenderSingleRidge(popButton_BType);
                        Array.Copy(filegamma, _gammaTable, filegamma.Length);
                    }
                    else
                    {
                        filegamma = GetFileGammaTable(GAMMANAMEC);
                        if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, filegamma))
                        {
                            _gammaType = DefaultGammaType.TypeC;
                            AllowSenderSingleRidge(popButton_CType);
                            Array.Copy(filegamma, _gammaTable, filegamma.Length);
                        }
                        else
                        {
                            filegamma = GetFileGammaTable(GAMMANAMED);
                            if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, filegamma))
                            {
                                _gammaType = DefaultGammaType.TypeD;
                                AllowSenderSingleRidge(popButton_DType);
                                Array.Copy(filegamma, _gammaTable, filegamma.Length);
                            }
                            else
                            {
                                // The custom file is read only when it exists, since
                                // GetFileGammaTable loads it by name.
                                if(File.Exists(ConstValue.COMMONDATA_PATH+GammaTableInfo.CUSTOMGAMMANAME))
                                {
                                    filegamma = GetFileGammaTable(GammaTableInfo.CUSTOMGAMMANAME);
                                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, filegamma))
                                    {
                                        AllowSenderSingleRidge(popButton_ManuallySet);
                                        Array.Copy(filegamma, _gammaTable, filegamma.Length);
                                    }
                                    else
                                    {
                                        // Here filegamma is the table read from the custom file,
                                        // and its length sets how many bytes of the red table are
                                        // copied.
                                        Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, filegamma.Length);
                                        AllowSenderSingleRidge(popButton_ManuallySet);
                                    }
                                }
                                else
                                {
                                    // filegamma still holds the type D table at this point, so its
                                    // length sets how many bytes of the red table are copied.
                                    Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, filegamma.Length);
                                    AllowSenderSingleRidge(popButton_ManuallySet);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// 获取文件中gamma表
        /// </summary>
        /// <param name="name">文件名</param>
        private byte[]GetFileGammaTable(string name)
        {
            // Reads the file again on every call, and GammaTableInfo.GetGammaTableValue turns the
            // integer values into a byte table.
            string fileName = ConstValue.COMMONDATA_PATH + name;
            int[] tempValue = GammaTableInfo.LoadGammaTableForFile(fileName);
            byte[] filegamma = GammaTableInfo.GetGammaTableValue(tempValue);
            return filegamma;
        }

        /// <summary>
        /// 允许一排按钮
        /// </summary>
        /// <param name="popButton"></param>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // Resets all five buttons and then presses the given one, so at most one shows as
            // pressed. _popButton keeps that button so the manual dialog can restore it on cancel.
            popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.Normal;
            popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.Normal;
            popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.Normal;
            popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.Normal;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.Normal;

            popButton.ButtonBorderStyle = ButtonBorderStyleType.ButtonPressed;
            _popButton = popButton;

        }
        /// <summary>
        /// Copies _gammaTable into the red, green and blue tables. Any table that is null or
        /// shorter is first replaced by a new array of the gamma table's length; longer tables are
        /// kept, and only their first _gammaTable.Length bytes change. For example, a 256-byte red
        /// table with a 1024-entry gamma table becomes a new 1024-byte array. Does nothing when
        /// _scanBdProp is null.
        /// </summary>
        private void ChangeGammaValue()
        {
            if (_scanBdProp != null)
            {
                //设置Gammav值 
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

        #region 能量恢复


        /// <summary>
        /// 自动设置扫描盒能量恢复模式
        /// </summary>
        /// <param name="sender">checkbox</param>
        /// <param name="e"></param>
        private void checkBox_AutoRester_CheckedChanged(object sender, EventArgs e)
        {
            
           // The checkbox state is stored in AutoOrManual5252ResetSwitch before branching, so the
           // stored switch and the request that is sent agree.
           CheckBox cb= sender as CheckBox;
           ScanBdProp.AutoOrManual5252ResetSwitch = cb.Checked;
            byte[] writeData = new byte[1];
            // Checking the box enables the time setting button and disables manual reset; clearing
            // it does the reverse.
            if (ScanBdProp.AutoOrManual5252ResetSwitch)
            {
                crystalButton_AutoResterSet.Enabled = true;
                crystalButton_Rester.Enabled = false;
                writeData = new byte[3];
                // The hour and minute are sent as packed decimal by printing them in decimal and
                // parsing the text as hex, with 0x80 on the hour marking automatic mode. For 13:45
                // this gives 0x80 | 0x13 = 0x93 and 0x45.
                writeData[0] = (byte)(0x80 | int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber)); 
                writeData[1] = (byte)int.Parse(_scanBdProp.Auto5252ResetTime.Minute.ToString(), NumberStyles.HexNumber); 
                // The interval is packed the same way, so 99 days becomes 0x99. It is clamped to
                // 99 first, as in the dialog, so it fits in two packed decimal digits.
                if (_scanBdProp.IntervalDate5252 > 99) _scanBdProp.IntervalDate5252 = 99;
                writeData[2] = (byte)int.Parse(_scanBdProp.IntervalDate5252.ToString(), NumberStyles.HexNumber);
                // Both branches use tag SetMBI5252AutoOrManualReset, which CompletereQuestDealing
                // completes without showing a message.
                SetMBI5252AutoResetTime(writeData, "SetMBI5252AutoOrManualReset");
            }
            else
            {
                crystalButton_AutoResterSet.Enabled = false;
                crystalButton_Rester.Enabled = true;
                // Manual mode sends one byte: the packed hour without the 0x80 flag, so hour 9
                // gives 0x09 and hour 23 gives 0x23.
                writeData[0] = (byte)int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber);
                SetMBI5252AutoResetReset(writeData, "SetMBI5252AutoOrManualReset");
            }
        
        }
        /// <summary>
        /// 设置定时时间按钮，用作子弹窗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_AutoResterSet_Click(object sender, EventArgs e)
        {
            using (Form_AutoResetTimeSet autoresetform = new Form_AutoResetTimeSet())
            {
                // The interval is clamped to 99 before the dialog sees it, matching the two packed
                // decimal digits of the third byte.
                if (_scanBdProp.IntervalDate5252 > 99) _scanBdProp.IntervalDate5252 = 99;
                autoresetform.AutoResetInfo = new AutoResetSetInfo() { IntervalDays = _scanBdProp.IntervalDate5252, ResetTime = _scanBdProp.Auto5252ResetTime };
                autoresetform.StartPosition = FormStartPosition.CenterParent;
                autoresetform.UpdateLanguage(LanguageFileName);
                if (autoresetform.ShowDialog() == DialogResult.OK)
                {
                    // The new time and interval are stored only on OK and then packed the same way
                    // as in the checkbox handler. Tag SetMBI5252AutoResetTime makes the result
                    // message Restoration[2] on success or Restoration[5] on failure.
                    _scanBdProp.Auto5252ResetTime = autoresetform.AutoResetInfo.ResetTime;
                    _scanBdProp.IntervalDate5252 = autoresetform.AutoResetInfo.IntervalDays;
                    byte[] writeData = new byte[3];
                    writeData[0] = (byte)(0x80|int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber)); ;
                    writeData[1] = (byte)int.Parse(_scanBdProp.Auto5252ResetTime.Minute.ToString(), NumberStyles.HexNumber); ;
                    writeData[2] = (byte)int.Parse(_scanBdProp.IntervalDate5252.ToString(), NumberStyles.HexNumber); ;
                    SetMBI5252AutoResetTime(writeData, "SetMBI5252AutoResetTime");
                }
            }
        }
        /// <summary>
        /// 手动复位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Rester_Click(object sender, EventArgs e)
        {
            // Without a proxy or a port, no reset is sent and no message is shown.
            if (ServerProxy == null || SelectedPortName == null)
            {
                return;
            }
            // Tagged SetMBI5252ManualReset, so the result shows Restoration[0] on success or
            // Restoration[3] on failure.
            var request = TGProtocolParser.SetMBI5252ManualReset(SelectedPortName,
                                                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                         SystemAddress.PORT_BROADCAST_ADDRESS,
                                                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                         "SetMBI5252ManualReset",
                                                         false,
                                                         null,
                                                         CompletereQuestDealing);

            // A manual reset carries no write data.
            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 自动复位时间设置
        /// </summary>
        /// <param name="writeData"></param>
        /// <param name="tag"></param>
        private void SetMBI5252AutoResetTime(byte[]writeData,string tag)
        {
            // Builds the request with broadcast addresses and the simple-command timeout. The
            // caller's tag decides which message, if any, CompletereQuestDealing shows.
            var request = TGProtocolParser.SetMBI5252AutoResetTime(SelectedPortName,
                                                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                         SystemAddress.PORT_BROADCAST_ADDRESS,
                                                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                         tag,
                                                         false,
                                                         writeData,
                                                         null,
                                                         CompletereQuestDealing);

            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 自动复位设置
        /// </summary>
        /// <param name="writeData"></param>
        /// <param name="tag"></param>
        private void SetMBI5252AutoResetReset(byte[] writeData, string tag)
        {
            // Like SetMBI5252AutoResetTime but builds the SetMBI5252AutoReset request. The
            // checkbox handler sends its single hour byte through here.
            var request = TGProtocolParser.SetMBI5252AutoReset(SelectedPortName,
                                                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                         SystemAddress.PORT_BROADCAST_ADDRESS,
                                                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                         tag,
                                                         false,
                                                         writeData,
                                                         null,
                                                         CompletereQuestDealing);

            ServerProxy.SendRequestWriteData(request);
        }


        #endregion

        #region 回调处理

        /// <summary>
        /// 发送请求完成后回读处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompletereQuestDealing(object sender, CompletePackageRequestEventArgs e)
        {

            // As in CompleteRequestDealing, completions off the UI thread are passed through
            // Invoke in the else branch.
            if (!InvokeRequired)
            {
                string msgBoxStr = string.Empty;
                // On success, Restoration entries 0 to 2 are the texts for manual reset, auto
                // reset and reset time, and entries 3 to 5 are the matching failure texts.
                // Restoration[0] and [3] also serve ReseterMBI5252state. The two channel tags use
                // fixed strings. Tags with a Thread.Sleep pause 500 ms on the UI thread before the
                // message appears.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {

                    if (e.Request.Tag == "ReseterMBI5252state")
                    {
                        System.Threading.Thread.Sleep(500);
                        msgBoxStr = Restoration[0];
                    }
                    else if (e.Request.Tag == "MBI5252ChannelOpen")
                    {
                        System.Threading.Thread.Sleep(500);
                        msgBoxStr = "打开通道成功";

                    }
                    else if (e.Request.Tag == "MBI5252ChannelClose")
                    {
                        System.Threading.Thread.Sleep(500);
                        msgBoxStr = "关闭通道成功";
                    }
                    else if (e.Request.Tag == "SetMBI5252ManualReset")
                    {
                        msgBoxStr = Restoration[0];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoReset")
                    {
                        msgBoxStr = Restoration[1];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoResetTime")
                    {
                        msgBoxStr = Restoration[2];
                    }
                    // This is checked separately after the tag branches, so
                    // SetMBI5252AutoOrManualReset writes finish silently. Any other tag shows
                    // msgBoxStr, which stays empty for a tag that none of the branches names.
                    if (e.Request.Tag == "SetMBI5252AutoOrManualReset")
                    {

                    }
                    else
                    {
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, msgBoxStr, "", MessageBoxButtons.OK, MessageBoxIconType.Normal);
                    }
                }
                else
                {
                    if (e.Request.Tag == "ReseterMBI5252state")
                    {
                        System.Threading.Thread.Sleep(500);
                        msgBoxStr = Restoration[3];
                    }
                    else if (e.Request.Tag == "MBI5252ChannelOpen")
                    {
                        System.Threading.Thread.Sleep(500);
                        msgBoxStr = "打开通道失败";
                    }
                    else if (e.Request.Tag == "MBI5252ChannelClose")
                    {
                        System.Threading.Thread.Sleep(500);
                        msgBoxStr = "关闭通道失败";
                    }
                    else if (e.Request.Tag == "SetMBI5252ManualReset")
                    {
                        msgBoxStr = Restoration[3];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoReset")
                    {
                        msgBoxStr = Restoration[4];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoResetTime")
                    {
                        msgBoxStr = Restoration[5];
                    }
                    if (e.Request.Tag == "SetMBI5252AutoOrManualReset")
                    {

                    }
                    else
                    {
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, msgBoxStr, "", MessageBoxButtons.OK, MessageBoxIconType.Normal);
                    }

                }
            }
            else
            {
                CompletePackageRequestEventHandler mc = CompletereQuestDealing;
                Invoke(mc, new object[] { sender, e });
            }
        }

        #endregion
        /// <summary>
        /// Clamps an integer into a NumericUpDown's range before assigning it: with a range of 0 to
        /// 255, 300 becomes 255 and -5 becomes 0. Minimum and Maximum are cast to int, which drops
        /// any fraction. A null control, or a control of any other type, is left unchanged.
        /// </summary>
        private void SetControlValue( Control ctrl, int realValue )
        {
            // 不存在对应的控件
            if ( ctrl == null )
            {
                return;
            }

            // 根据控件类型判断可设置的值是否跟范围有关系
            if ( ctrl is NumericUpDown )
            {
                // 范围内直接赋值否则设置为边界值
                int min =(int)((NumericUpDown)ctrl).Minimum;
                int max =(int)((NumericUpDown)ctrl).Maximum;
                if ( realValue < min )
                {
                    ( ( NumericUpDown )ctrl ).Value = min;
                }
                else if ( realValue > max )
                {
                    ( ( NumericUpDown )ctrl ).Value = max;
                }
                else
                {
                    ( ( NumericUpDown )ctrl ).Value = realValue;
                }
            }
        }
    }
}
