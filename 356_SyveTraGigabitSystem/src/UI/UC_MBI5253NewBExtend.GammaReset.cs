/*
 * Provides the gamma, reset and extended-register handlers of an MBI5253 chip settings control,
 * all working on the shared `_scanBdProp`, `_gammaTable`, `_gammaType` and `_popButton` state. A
 * preset gamma button loads a table from disk and copies it into the red, green and blue
 * scan-board tables. The manual button takes a table from a dialog instead, and `InitialPopButton`
 * works the other way, matching the stored red table back to a button. The reset controls pack
 * hour, minute and day values into bytes and broadcast them. Their replies return through
 * `CompletereQuestDealing`, which picks a message by request tag. `SendExtendData` syncs
 * `_extendProperty` from the UI, writes four register groups and writes generated PWM gamma data
 * only when no preset or manual table is in use.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using Nova.Control.Button;
using Nova.Message.Common;
using GammaCoreProcess;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// MBI5253扩展类
    /// </summary>
    public partial class UC_MBI5253NewBExtend : NewChip.UC_ChipExtendBase
    {
        #region 特殊寄存器

        /// <summary>
        /// 设置特殊寄存器值
        /// </summary>
        /// <param name="msg"></param>
        public void checkBoxSetConfigCheckedSendData(string msg)
        {
            // When checked, only `SendThirdRegValueForEnSwipErrorPoint` runs and no message is
            // shown here. When unchecked, the special registers are sent and a message box follows
            // after a 100 ms pause on the calling thread.
            if (checkBox_SetConfig.Checked)
            {
                //1.更新第三组寄存器属性的值         
                //2.发送数据
                SendThirdRegValueForEnSwipErrorPoint(false, "SendThirdRegValueForEnSwipErrorPoint");
            }
            else
            {
                 SendSpecialRegistorData();
                 System.Threading.Thread.Sleep(100);
                // The incoming `msg` argument is always overwritten. It gets the localized text
                // when the language table has the key, otherwise the built-in Chinese fallback
                // below.
                if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out msg))
                {
                    msg = "取消去除坏点功能成功！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg);    
            }
        }

        #endregion

        #region GammaEvent

        /// <summary>
        /// 线性（默认）值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            // The four preset handlers differ only in the file name, the highlighted button and
            // the `_gammaType` they record. The file is read into ints and then converted into the
            // byte table held in `_gammaTable`.
            string path = ConstValue.COMMONDATA_PATH + GAMMANAMEA;
            int[] tableData = GammaTableInfo.LoadGammaTableForFile(path);
            _gammaTable = GammaTableInfo.GetGammaTableValue(tableData);
            AllowSenderSingleRidge(popButton_AType);
            // A `GammaValue` of 255 marks a table-driven gamma. `SendExtendData` skips PWM
            // generation and the temp-file save for 255 and 254, so preset selections are not sent
            // through that path.
            _scanBdProp.GammaValue = 255;
            // Must run after `_gammaTable` is replaced. It grows the three colour tables if needed
            // and copies the new table into each of them.
            ChangeGammaValue();
            _gammaType = DefaultGammaType.线性模式;
        }

        /// <summary>
        /// 2.2值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            string path = ConstValue.COMMONDATA_PATH + GAMMANAMEB;
            int[] tableData = GammaTableInfo.LoadGammaTableForFile(path);
            _gammaTable = GammaTableInfo.GetGammaTableValue(tableData);
            AllowSenderSingleRidge(popButton_BType);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.伽玛2_2模式;
        }

        /// <summary>
        /// 2.4值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_CType_Click(object sender, EventArgs e)
        {
            string path = ConstValue.COMMONDATA_PATH + GAMMANAMEC;
            int[] tableData = GammaTableInfo.LoadGammaTableForFile(path);
            _gammaTable = GammaTableInfo.GetGammaTableValue(tableData);
            AllowSenderSingleRidge(popButton_CType);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
            _gammaType = DefaultGammaType.伽玛2_4模式;
        }

        /// <summary>
        /// 2.6值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_DType_Click(object sender, EventArgs e)
        {
            string path = ConstValue.COMMONDATA_PATH + GAMMANAMED;
            int[] tableData = GammaTableInfo.LoadGammaTableForFile(path);
            _gammaTable = GammaTableInfo.GetGammaTableValue(tableData);
            AllowSenderSingleRidge(popButton_DType);
            _scanBdProp.GammaValue = 255;
            ChangeGammaValue();
           _gammaType = DefaultGammaType.伽玛2_6模式;
        }

        /// <summary>
        /// 手动设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current table, board properties and gamma type. On OK its
            // table replaces `_gammaTable`. On any other result the current state is kept.
            using (Frm_SetCustomGammaTable frmSetTable = new Frm_SetCustomGammaTable())
            {
                frmSetTable.StartPosition = FormStartPosition.CenterScreen;
                frmSetTable.GammaTable = _gammaTable;
                frmSetTable.ScanBoardProp = _scanBdProp;
                frmSetTable.GammaType = _gammaType;          
                frmSetTable.UpdateLanguage(base.LanguageFileName, base.ProxyLangName);
                if (frmSetTable.ShowDialog() != DialogResult.OK)
                {
                    // Re-applies the highlight to the last selected button, so the border state
                    // stays consistent after a cancelled dialog. Nothing is re-highlighted if no
                    // button was ever selected.
                    if (_popButton != null)
                    {
                        AllowSenderSingleRidge(_popButton);
                    }
                    return;
                }

                _gammaTable = frmSetTable.GammaTable;
                // Unlike `ChangeGammaValue`, these copies never resize the destination. Each
                // colour table must already be at least as long as the dialog's table, or
                // `Array.Copy` throws.
                Array.Copy(_gammaTable, _scanBdProp.RedGammaTable, _gammaTable.Length);
                Array.Copy(_gammaTable, _scanBdProp.GreenGammaTable, _gammaTable.Length);
                Array.Copy(_gammaTable, _scanBdProp.BlueGammaTable, _gammaTable.Length);

                _scanBdProp.GammaValue = 255;
                AllowSenderSingleRidge(popButton_ManuallySet);
            }
        }
        #endregion

        #region Custom Method
        /// <summary>
        /// 初始化popButton
        /// </summary>
        private void InitialPopButton()
        {
            // Restores the selected button from the saved red gamma table. Presets A, B, C and D
            // are tried in that order, and the first whose file table matches wins. Green and blue
            // are not compared.
            if (_scanBdProp != null)
            {
                //获取伽玛表数据转换成byte[]数据
                byte[] gamma = GetFileGammaTable(GAMMANAMEA);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gamma))
                {
                    _gammaType = DefaultGammaType.线性模式;
                    AllowSenderSingleRidge(popButton_AType);
                    Array.Copy(gamma, _gammaTable, gamma.Length);
                    return;
                }
                gamma = GetFileGammaTable(GAMMANAMEB);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gamma))
                {
                    _gammaType = DefaultGammaType.伽玛2_2模式;
                    AllowSenderSingleRidge(popButton_BType);
                    Array.Copy(gamma, _gammaTable, gamma.Length);
                    return;
                }
                gamma = GetFileGammaTable(GAMMANAMEC);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gamma))
                {
                    _gammaType = DefaultGammaType.伽玛2_4模式;
                    AllowSenderSingleRidge(popButton_CType);
                    Array.Copy(gamma, _gammaTable, gamma.Length);
                    return;
                }
                gamma = GetFileGammaTable(GAMMANAMED);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gamma))
                {
                    _gammaType = DefaultGammaType.伽玛2_6模式;
                    AllowSenderSingleRidge(popButton_DType);
                    Array.Copy(gamma, _gammaTable, gamma.Length);
                    return;
                }
                //读取文件判断比较
                if (File.Exists(ConstValue.COMMONDATA_PATH + GammaTableInfo.CUSTOMGAMMANAME))
                {
                    gamma = GetFileGammaTable(GammaTableInfo.CUSTOMGAMMANAME);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gamma))
                    {
                        AllowSenderSingleRidge(popButton_ManuallySet);
                        Array.Copy(gamma, _gammaTable, gamma.Length);

                    }
                    else
                    {
                        // `gamma` here is the custom file table, so its length sets how many red
                        // entries are copied. `_gammaTable` must be at least that long.
                        Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, gamma.Length);
                        AllowSenderSingleRidge(popButton_ManuallySet);
                    }
                }
                else
                {
                    // Without a custom file, `gamma` still holds the preset D table from the last
                    // comparison, so its length sets the copy size.
                    Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, gamma.Length);
                    AllowSenderSingleRidge(popButton_ManuallySet);
                }
            }
        }

        /// <summary>
        /// 读取文件Gamma表
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private byte[] GetFileGammaTable(string name)
        {
            // The name is appended directly to the common data directory, with no separator added.
            // The result is the file's int data converted to bytes by `GammaTableInfo`.
            string path = ConstValue.COMMONDATA_PATH + name;
            int[] tableData = GammaTableInfo.LoadGammaTableForFile(path);
            byte[] gamma = GammaTableInfo.GetGammaTableValue(tableData);
            return gamma;
        }

        /// <summary>
        /// Gives the five gamma buttons radio-style behaviour. All borders are cleared, then only
        /// the given button gets a solid border. It is also stored in `_popButton` so a cancelled
        /// manual dialog can restore it.
        /// </summary>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.Default;
            popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.Default;
            popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.Default;
            popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.Default;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.Default;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Solid;
            _popButton = popButton;
        }

        /// <summary>
        /// 根据选择的值设置gamma值
        /// </summary>
        private void ChangeGammaValue()
        {
            if (_scanBdProp != null)
            {
                // A colour table is reallocated only when it is null or shorter than
                // `_gammaTable`. A longer existing table is kept, and entries past
                // `_gammaTable.Length` keep their old values.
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


        #region new Reset Code


        /// <summary>
        /// 复位控制类型选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_AutoRester_CheckedChanged(object sender, EventArgs e)
        {
            // `sender` must be a `CheckBox`, since the cast result is used without a null check.
            // The checked state is stored on the board properties before any bytes are built.
            CheckBox chkBox = sender as CheckBox;
            ScanBdProp.AutoOrManual5252ResetSwitch = chkBox.Checked;
            byte[] Restermode = new byte[1];
            if (ScanBdProp.AutoOrManual5252ResetSwitch == true)
            {
                crystalButton_AutoResterSet.Enabled = true;
                crystalButton_Rester.Enabled = false;
                Restermode = new byte[3];
                // Each decimal value is turned into text and parsed as hex, so its decimal digits
                // become the byte's two nibbles. For example, 23:45 gives 0x23, and with bit 7 set
                // that becomes 0xA3, while the minute byte is 0x45. Only this auto path sets bit 7
                // of the first byte.
                Restermode[0] = (byte)(0x80 | int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber));
                Restermode[1] = (byte)(int.Parse(_scanBdProp.Auto5252ResetTime.Minute.ToString(), NumberStyles.HexNumber));
                // The interval days are encoded the same way, so 99 days becomes 0x99. Values of
                // 100 or more would parse past one byte and be truncated by the cast.
                Restermode[2] = (byte)(int.Parse(_scanBdProp.IntervalDate5252.ToString(), NumberStyles.HexNumber)); // 自动复位天数
                // The tag `SetMBI5252AutoOrManualReset` makes `CompletereQuestDealing` skip its
                // message box, so toggling the checkbox gives no popup either way.
                SetMBI5252AutoResetTime(Restermode, "SetMBI5252AutoOrManualReset");
                // 自动复位
            }
            else
            {
                crystalButton_AutoResterSet.Enabled = false;
                crystalButton_Rester.Enabled = true;
                // Manual mode sends a single byte holding only the hour, encoded the same way but
                // without bit 7. It goes through a different protocol command than the auto path.
                Restermode[0] = (byte)(int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber));
                SetMBI5252AutoResetReset(Restermode, "SetMBI5252AutoOrManualReset");
                // 手动
            }

        }

        /// <summary>
        /// 自动复位设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_AutoResterSet_Click(object sender, EventArgs e)
        {

            using (Form_AutoResetTimeSet autoResetForm = new Form_AutoResetTimeSet())
            {
                // Caps the stored interval at 99 before the dialog opens, keeping it within two
                // digits for the byte encoding used below. The value returned by the dialog is
                // used as given.
                if (_scanBdProp.IntervalDate5252 > 99)
                {
                    _scanBdProp.IntervalDate5252 = 99;
                }
                autoResetForm.AutoResetInfo = new AutoResetSetInfo()
                {
                    IntervalDays = _scanBdProp.IntervalDate5252,  // 自动复位天数
                    ResetTime = _scanBdProp.Auto5252ResetTime,
                };
                autoResetForm.StartPosition = FormStartPosition.CenterParent;
                autoResetForm.UpdateLanguage(base.LanguageFileName);
                // The new time and interval are saved to the board properties before encoding.
                // This tag is not the silent one, so the reply shows `Restoration[2]` on success
                // or `Restoration[5]` on failure.
                if (autoResetForm.ShowDialog() == DialogResult.OK)
                {
                    _scanBdProp.Auto5252ResetTime = autoResetForm.AutoResetInfo.ResetTime;
                    _scanBdProp.IntervalDate5252 = autoResetForm.AutoResetInfo.IntervalDays;// 自动复位天数
                    byte[] Restermode = new byte[3];
                    Restermode[0] = (byte)(0x80 | int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber));
                    Restermode[1] = (byte)(int.Parse(_scanBdProp.Auto5252ResetTime.Minute.ToString(), NumberStyles.HexNumber));
                    Restermode[2] = (byte)(int.Parse(_scanBdProp.IntervalDate5252.ToString(), NumberStyles.HexNumber)); // 自动复位天数
                    SetMBI5252AutoResetTime(Restermode, "SetMBI5252AutoResetTime");
                }
            }
        }

        /// <summary>
        /// 复位设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Rester_Click(object sender, EventArgs e)
        {
            // Broadcasts to every sender, port and scan board with no payload. The reply is
            // handled under the tag `SetMBI5252ManualReset`, giving `Restoration[0]` on success or
            // `Restoration[3]` on failure.
            PackageRequestWriteData packageRequest = TGProtocolParser.SetMBI5252ManualReset(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetMBI5252ManualReset", false, null, CompletereQuestDealing);

            ServerProxy.SendRequestWriteData(packageRequest);
        }

        private void SetMBI5252AutoResetTime(byte[] writeData, string tag)
        {
            // The caller's tag is passed through unchanged, and `CompletereQuestDealing` uses it
            // to decide which message, if any, to show.
            PackageRequestWriteData packageRequest = TGProtocolParser.SetMBI5252AutoResetTime(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, writeData, null, CompletereQuestDealing);
            ServerProxy.SendRequestWriteData(packageRequest);
        }

        private void SetMBI5252AutoResetReset(byte[] writeData, string tag)
        {
            PackageRequestWriteData packageRequest = TGProtocolParser.SetMBI5252AutoReset(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                 SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, writeData, null, CompletereQuestDealing);
            ServerProxy.SendRequestWriteData(packageRequest);
        }

        /// <summary>
        /// Replies can arrive off the UI thread. In that case the handler re-enters itself through
        /// `Invoke`, so all message boxes and sleeps happen on the UI thread.
        /// </summary>
        private void CompletereQuestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (!InvokeRequired)
            {
                string message = string.Empty;

                // A reply counts as successful only if all three checks pass: AckCode is zero,
                // CommResult is OK and PackResult is ok. The `Restoration` entries at indices 0–2
                // are success texts and those at 3–5 are the matching failure texts.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "ReseterMBI5252state")
                    {
                        // The 500 ms pauses used for the state and channel tags block the UI
                        // thread, because this code is already running there.
                        System.Threading.Thread.Sleep(500);
                        message = Restoration[0];
                    }
                    else if (e.Request.Tag == "MBI5252ChannelOpen")
                    {
                        System.Threading.Thread.Sleep(500);
                        message = "打开通道成功";
                    }
                    else if (e.Request.Tag == "MBI5252ChannelClose")
                    {
                        System.Threading.Thread.Sleep(500);
                        message = "关闭通道成功";
                    }

                    else if (e.Request.Tag == "SetMBI5252ManualReset")
                    {
                        message = Restoration[0];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoReset")
                    {
                        message = Restoration[1];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoResetTime")
                    {
                        message = Restoration[2];
                    }
                   
                    // A tag not listed above still reaches this point with an empty message, so an
                    // empty box is shown. Only the auto/manual toggle tag suppresses the box.
                    if (e.Request.Tag != "SetMBI5252AutoOrManualReset")
                    {
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, message);
                    }
                }
                else
                {
                    if (e.Request.Tag == "ReseterMBI5252state")
                    {
                        System.Threading.Thread.Sleep(500);
                        message = Restoration[3];
                    }
                    else if (e.Request.Tag == "MBI5252ChannelOpen")
                    {
                        System.Threading.Thread.Sleep(500);
                        message = "打开通道失败";
                    }
                    else if (e.Request.Tag == "MBI5252ChannelClose")
                    {
                        System.Threading.Thread.Sleep(500);
                        message = "关闭通道失败";
                    }
                    else if (e.Request.Tag == "SetMBI5252ManualReset")
                    {
                        message = Restoration[3];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoReset")
                    {
                        message = Restoration[4];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoResetTime")
                    {
                        message = Restoration[5];
                    }
                    if (e.Request.Tag != "SetMBI5252AutoOrManualReset")
                    {
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, message);
                    }
                }

            }
            else
            {
                CompletePackageRequestEventHandler callBack = CompletereQuestDealing;
                Invoke(callBack, new object[] { sender, e });
            }
        }
        #endregion

        #region 发送扩展属性

        /// <summary>
        /// 发送请求写数据完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Like `CompletereQuestDealing`, this marshals itself onto the UI thread through
            // `Invoke` before touching controls.
            if (!InvokeRequired)
            {
                string message = string.Empty;
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.OK
                    && e.Request.PackResult == PackageResults.ok)
                {
                    // Only a successful `SetGammaTable` reply shows a message, while a failure
                    // under any tag shows an error box. In both cases `crystalButton_SetConfig` is
                    // re-enabled afterwards.
                    if (e.Request.Tag == "SetGammaTable")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out message))
                        {
                            message = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, message);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out message))
                    {
                        message = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                this.crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                CompletePackageRequestEventHandler callBack = CompleteRequestSendExtendData;
                Invoke(callBack, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 发送扩展数据
        /// </summary>
        private void SendExtendData()
        {
            // Pulls the current UI values into `_extendProperty` first, so the register groups
            // below are built from up-to-date settings.
            GetScanBordData();
            // Each group goes to its own register address, and the order here is the order the
            // writes are issued. The empty tag means these writes are not matched by either
            // tag-based reply handler.
            SendRegDataToHW(0x1B000000, _extendProperty.GetSpecialGroupBytes(), "");
            SendRegDataToHW(0x1B00008D, _extendProperty.GetFirstGroupBytes(), "");
            SendRegDataToHW(0x1B000071, _extendProperty.GetThirdGroupBytes(), "");        
            SendRegDataToHW(0x1B0000F5, _extendProperty.GetFourthGroupBytes(), "");
            // Runs only for gamma values other than 255 and 254. Presets and manual tables set
            // 255, so in that case no PWM gamma data is generated or written and the temp files
            // are left as they are.
            if (_scanBdProp.GammaValue != 255 && _scanBdProp.GammaValue != 254)
            {
                byte[] PWMData = GammaDealCore.GenerateGammaTable(_scanBdProp, checkBox_UsingGamma.Checked, true);
                // The same generated block is written to three addresses spaced 0x200 apart.
                SendRegDataToHW(0x05000000, PWMData, "");
                SendRegDataToHW(0x05000200, PWMData, "");
                SendRegDataToHW(0x05000400, PWMData, "");
                //保存伽玛临时文件
                SaveGammaTableToFile(_scanBdProp.RedGammaTable, ConstValue.TEMP_GAMMA_FILE);
                SaveGammaTableToFile(_scanBdProp.GreenGammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
                SaveGammaTableToFile(_scanBdProp.BlueGammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
            }
            // After sending, the board's gains are overwritten from `_sendGainInfo`, and
            // `_isSendData` is cleared to mark the send as done.
            _scanBdProp.BlueGain = _sendGainInfo.BlueGain;
            _scanBdProp.RedGain = _sendGainInfo.RedGain;
            _scanBdProp.GreenGain = _sendGainInfo.GreenGain;
            _scanBdProp.VRedGain = _sendGainInfo.VRedGain;

            _isSendData = false;
        }

        /// <summary>
        /// 获取屏幕数据
        /// </summary>
        private void GetScanBordData()
        {
            // The advanced or ordinary reader fills the register settings. The five fields that
            // follow are then always re-derived from the GCLK and scan-board state, overriding
            // whatever either reader set.
            if (ExtendProperty.IsAdvancedMode)
            {
                GetParamFromAdvaced();
            }
            else
            {
                GetParamFromOrdinary();
            }
            _extendProperty.EnGCLKMutiRate = _isEnMultiplyGclk;
            _extendProperty.GclkAddedNumer = _addedGclkNum;
            _extendProperty.SubField = (byte)_scanBdProp.SubFields;
            _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            _extendProperty.ScanCount = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            // `as` yields null if the board's chip property has a different type, so that property
            // must already be a `ChipMBI5253NewBRGBVExtendProperty`.
            ExtendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMBI5253NewBRGBVExtendProperty);
        }
        #endregion

        /// <summary>
        /// 恢复默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string message = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Warning);
            if (result == DialogResult.OK)
            {
                // The defaults would reset the five board-derived fields, so they are restored
                // straight afterwards. This keeps GCLK, subfield, gray depth and scan count
                // matching the board.
                _extendProperty.SetChipRegisterDefaultValue();

                _extendProperty.EnGCLKMutiRate = _isEnMultiplyGclk;
                _extendProperty.GclkAddedNumer = _addedGclkNum;
                _extendProperty.SubField = (byte)_scanBdProp.SubFields;
                _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
                _extendProperty.ScanCount = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipMBI5253NewBRGBVExtendProperty);

                // After the defaults are copied into the old chip property, the board's property
                // is pointed at `_extendProperty` itself, so later edits apply to it directly.
                ScanBdProp.ChipPropey = _extendProperty;
                // The visible panel decides the mode: the expert panel refreshes the register
                // controls, otherwise the ordinary UI is rebuilt.
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateRegUIControl();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    IntialOrdinaryUI();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing explicitly, and the base class
            // always gets its own `Dispose` call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
