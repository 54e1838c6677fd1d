/*
 * Handles the extended settings for this chip: it collects register bytes and gamma tables from
 * the controls and sends them to the hardware through ServerProxy. Before anything is sent,
 * SendExtendData saves the UI through SaveDataParam. It then writes a register, the special-group
 * bytes and the red, green and blue gamma tables, which are first saved to temp files because the
 * write-file requests take a path. Last it sends a one-byte simple-or-advanced mode flag.
 * Completion callbacks report results through ShowCustonMessageBox, which moves the dialog onto
 * the UI thread when needed. The gamma handlers share _gammaTable, _gammaType and _scanBdProp. The
 * preset buttons and InitialPopButton keep exactly one pop button highlighted and copy the chosen
 * table into the board's red, green and blue tables.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System.Threading;
using System.IO;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    using Control = Nova.Control;
    using IO = Nova.IO;
    using Message = Nova.Message;
    /// <summary>
    /// MBI5759B扩展功能
    /// </summary>
    public partial class UC_MBI5759BExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// 获取高级界面的值
        /// </summary>
        /// <param name="extendProperty"></param>
        private void GetSeniorUI(ChipMBI5759BExtendProperty extendProperty)
        {
            // The 54 bytes are nine groups in this order: Global1–3, R1–2, G1–2 and B1–2. Each
            // group has three registers, and each register is a low byte followed by a high byte,
            // so 9 × 3 × 2 = 54. Every box is parsed as hex. Text that is not a value from 0 to FF
            // makes Convert.ToByte throw before the property is touched.
            byte[] temp = new byte[54];
            temp[0] = Convert.ToByte(textBox_Global1_Register1_Low.Text, 16);
            temp[1] = Convert.ToByte(textBox_Global1_Register1_High.Text, 16);
            temp[2] = Convert.ToByte(textBox_Global1_Register2_Low.Text, 16);
            temp[3] = Convert.ToByte(textBox_Global1_Register2_High.Text, 16);
            temp[4] = Convert.ToByte(textBox_Global1_Register3_Low.Text, 16);
            temp[5] = Convert.ToByte(textBox_Global1_Register3_high.Text, 16);
            temp[6] = Convert.ToByte(textBox_Global2_Register1_Low.Text, 16);
            temp[7] = Convert.ToByte(textBox_Global2_Register1_High.Text, 16);
            temp[8] = Convert.ToByte(textBox_Global2_Register2_Low.Text, 16);
            temp[9] = Convert.ToByte(textBox_Global2_Register2_High.Text, 16);
            temp[10] = Convert.ToByte(textBox_Global2_Register3_Low.Text, 16);
            temp[11] = Convert.ToByte(textBox_Global2_Register3_high.Text, 16);
            temp[12] = Convert.ToByte(textBox_Global3_Register1_Low.Text, 16);
            temp[13] = Convert.ToByte(textBox_Global3_Register1_High.Text, 16);
            temp[14] = Convert.ToByte(textBox_Global3_Register2_Low.Text, 16);
            temp[15] = Convert.ToByte(textBox_Global3_Register2_High.Text, 16);
            temp[16] = Convert.ToByte(textBox_Global3_Register3_Low.Text, 16);
            temp[17] = Convert.ToByte(textBox_Global3_Register3_High.Text, 16);

            // The R groups take bytes 18–29. R1 register 1 low is byte 18 and R2 register 3 high
            // is byte 29.
            temp[18] = Convert.ToByte(textBox_R1_Register1_Low.Text, 16);
            temp[19] = Convert.ToByte(textBox_R1_Register1_High.Text, 16);
            temp[20] = Convert.ToByte(textBox_R1_Register2_Low.Text, 16);
            temp[21] = Convert.ToByte(textBox_R1_Register2_High.Text, 16);
            temp[22] = Convert.ToByte(textBox_R1_Register3_Low.Text, 16);
            temp[23] = Convert.ToByte(textBox_R1_Register3_High.Text, 16);
            temp[24] = Convert.ToByte(textBox_R2_Register1_Low.Text, 16);
            temp[25] = Convert.ToByte(textBox_R2_Register1_High.Text, 16);
            temp[26] = Convert.ToByte(textBox_R2_Register2_Low.Text, 16);
            temp[27] = Convert.ToByte(textBox_R2_Register2_High.Text, 16);
            temp[28] = Convert.ToByte(textBox_R2_Register3_Low.Text, 16);
            temp[29] = Convert.ToByte(textBox_R2_Register3_High.Text, 16);

            // The G groups take bytes 30–41, using the same low/high layout per register.
            temp[30] = Convert.ToByte(textBox_G1_Register1_Low.Text, 16);
            temp[31] = Convert.ToByte(textBox_G1_Register1_High.Text, 16);
            temp[32] = Convert.ToByte(textBox_G1_Register2_Low.Text, 16);
            temp[33] = Convert.ToByte(textBox_G1_Register2_High.Text, 16);
            temp[34] = Convert.ToByte(textBox_G1_Register3_Low.Text, 16);
            temp[35] = Convert.ToByte(textBox_G1_Register3_High.Text, 16);
            temp[36] = Convert.ToByte(textBox_G2_Register1_Low.Text, 16);
            temp[37] = Convert.ToByte(textBox_G2_Register1_High.Text, 16);
            temp[38] = Convert.ToByte(textBox_G2_Register2_Low.Text, 16);
            temp[39] = Convert.ToByte(textBox_G2_Register2_High.Text, 16);
            temp[40] = Convert.ToByte(textBox_G2_Register3_Low.Text, 16);
            temp[41] = Convert.ToByte(textBox_G2_Register3_High.Text, 16);

            // The B groups take bytes 42–53, which end the array.
            temp[42] = Convert.ToByte(textBox_B1_Register1_Low.Text, 16);
            temp[43] = Convert.ToByte(textBox_B1_Register1_High.Text, 16);
            temp[44] = Convert.ToByte(textBox_B1_Register2_Low.Text, 16);
            temp[45] = Convert.ToByte(textBox_B1_Register2_High.Text, 16);
            temp[46] = Convert.ToByte(textBox_B1_Register3_Low.Text, 16);
            temp[47] = Convert.ToByte(textBox_B1_Register3_High.Text, 16);
            temp[48] = Convert.ToByte(textBox_B2_Register1_Low.Text, 16);
            temp[49] = Convert.ToByte(textBox_B2_Register1_High.Text, 16);
            temp[50] = Convert.ToByte(textBox_B2_Register2_Low.Text, 16);
            temp[51] = Convert.ToByte(textBox_B2_Register2_High.Text, 16);
            temp[52] = Convert.ToByte(textBox_B2_Register3_Low.Text, 16);
            temp[53] = Convert.ToByte(textBox_B2_Register3_High.Text, 16);

            // With a null property the boxes are still parsed, so bad input can still throw, but
            // nothing is stored.
            if (null != extendProperty)
            {
                extendProperty.GRGBExtendProperty.SetSeniorValue(temp);
            }
        }
       
        /// <summary>
        /// 设置动态校正界面   显示状态
        /// </summary>
        /// <param name="visible"></param>
        private void SetUC_CustomScan_ScanVisible(bool visible)
        {
            // The two panels are mutually exclusive: showing the custom scan control hides the
            // normal-mode panel, and hiding it shows the panel again. The early return skips the
            // work when the state already matches.
            if (uC_CustomScan_Scan.Visible == visible)
            {
                return;
            }

            uC_CustomScan_Scan.Visible = visible;
            panel_NormalMode.Visible = !visible;
        }

        /// <summary>
        /// textbox得到焦点验证输入值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox textbox = (TextBox)sender;
            // Anything longer than two characters is rejected before parsing, so "1FF" fails even
            // though it is hex. Setting e.Cancel keeps focus in the box until the value is fixed.
            if (textbox.Text.Length > 2)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _str_InputDataFormat, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // The text is trimmed, parsed in base 16 and written back as two upper-case
                    // digits. For example, "a" becomes "0A", so every box that passes here holds a
                    // form GetSeniorUI can parse.
                    byte temp = Convert.ToByte(textbox.Text.Trim(), 16);
                    textbox.Text = temp.ToString("X2");
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _str_InputDataFormat, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    e.Cancel = true;
                    return;
                }
            }
        }
        
        /// <summary>
        /// 切换模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_AdvanceMode_Click(object sender, EventArgs e)
        {
            //当前界面为普通界面
            if (tabControl.SelectedIndex == 0)
            {
                // The current page is read into _extendProperty before the other page is filled
                // from it. This order carries edits across the switch; swapping the two calls
                // would show stale values.
                GetOrdinaryUI(_extendProperty);
                tabControl.SelectedIndex = 1;
                crystalButton_Advance.Text = _str_OrdinaryMode;
                InitialSeniorUI(_extendProperty);

                //是否 是 高级模式
                _extendProperty.IsAdvancedMode = true;
            }
            else //高级界面
            {
                GetSeniorUI(_extendProperty);
                tabControl.SelectedIndex = 0;
                crystalButton_Advance.Text = _str_SeniorMode;
                InitialOrdinaryUI(_extendProperty);

                //是否 是 高级模式
                _extendProperty.IsAdvancedMode = false;
            }
        }

        /// <summary>
        /// 保存扩展功能的设置参数并发送
        /// </summary>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            //保存 并发送 数据
            SendExtendData(GetExtendProperty());
        }

        /// <summary>
        /// 初始化控件内容
        /// </summary>
        private void InitCotrol()
        {
            updataDllUI();
        }
   
        /// <summary>
        /// 发送扩展功能的设置参数
        /// </summary>
        private void SendExtendData(ChipMBI5759BExtendProperty extendProperty)
        {
            //发送前再次保存界面所有数据
            if (null == _extendProperty)
            {
                return;
            }
            // SaveDataParam runs before any value is read from the property, so the bytes sent
            // match what is on screen. The guard returns without sending anything when no property
            // is loaded.
            SaveDataParam();

            //驱动效果
            if (extendProperty.GRGBExtendProperty.IsOpenDLLMode)
            {
                // Register 0x02000168 gets the byte 5 when DLL mode is on and a single zero byte
                // (new byte[1]) when it is off.
                SendRegDataToHW(0x02000168u, new byte[] { 5 }, "");
            }
            else
            {
                SendRegDataToHW(0x02000168u, new byte[1], "");
            }
            
            //85B高级模式参数
            byte[] value = extendProperty.GetSpecialGroupBytes();
            // Everything below (special-group bytes, the three gamma tables and the mode byte) is
            // sent only when the special bytes are non-empty and a ServerProxy exists. Otherwise
            // only the register write above goes out.
            if (null != value && value.Length > 0 && null != ServerProxy)
            {
                // The sender, port and scan-board addresses are all broadcast values, so every
                // receiver on the selected port is addressed. The result reaches
                // CompleteRequestSendExtendData.
                PackageRequestWriteData packReq = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.Set5359RegAddress(this.SelectedPortName, 
                    SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, _str_Tag_SetConfigRegister, false, value, null, CompleteRequestSendExtendData);
                ServerProxy.SendRequestWriteData(packReq);

                // The same _gammaTable is written to three separate temp files, one per colour.
                // The write-file requests below refer to these paths, so the files must be written
                // before the requests are queued.
                SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
                SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
                SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
                // Each gamma request carries its own tag: "SetGammaTable", "SetGreenGammaTable"
                // and "SetBlueGammaTable". The completion handler treats only the blue tag as the
                // point at which to report success.
                PackageRequestWriteFile writeFile = 
                    Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetRedGammaTable(this.SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
                ServerProxy.SendRequestWriteFile(writeFile);
                writeFile = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetGreenGammaTable(this.SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGreenGammaTable", false, ConstValue.TEMP_GREEN_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
                ServerProxy.SendRequestWriteFile(writeFile);
                writeFile = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetBlueGammaTable(this.SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetBlueGammaTable", false, ConstValue.TEMP_BLUE_GAMMA_FILE, 0, null, CompleteRequestSendExtendData);
                ServerProxy.SendRequestWriteFile(writeFile);

                //发送简易与高级模式的切换指令
                byte[] modeType = new byte[1];
                // The mode flag is 1 for advanced mode and 0 for simple mode, taken from the
                // property's current state.
                modeType[0] = (byte)(_extendProperty.IsAdvancedMode ? 1 : 0);
                // The address pair 512, 147 is 0x0200 and 0x0093. Split the way SendSynchronizeCmd
                // splits an address, that is register 0x02000093. No completion callback is
                // passed, so the result of this write is not reported.
                PackageRequestWriteData setSimpleOrAdvancedMode = new PackageRequestWriteData(this.SelectedPortName,
                    254,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    1,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    512,
                    147,
                    0,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SendScannerParams6", false, modeType, modeType.Length, null, null);

                ServerProxy.SendRequestWriteData(setSimpleOrAdvancedMode);
            }
        }

        /// <summary>
        /// 保存gamma文件到指定位置
        /// </summary>
        /// <param name="gammaTable"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // A null table returns false without touching the disk.
            if (null == gammaTable)
            {
                return false;
            }
            FileStream fs = null;
            try
            {
                // A missing target directory is created first, so the temp gamma paths work on a
                // fresh install.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // FileMode.Create truncates an existing file, so no bytes from a longer earlier
                // table remain. FileShare.None blocks other access while writing.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fs.Write(gammaTable, 0, gammaTable.Length);
                fs.Close();
                return true;
            }
            catch (Exception ex)
            {
                // On any failure the stream is closed if it was opened, the exception is
                // discarded, and false is returned.
                ex.ToString();
                if (null != fs)
                {
                    fs.Close();
                }
                return false;
            }
        }
        /// <summary>
        /// 发送扩展参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, Message.Common.CompletePackageRequestEventArgs e)
        {
            // A request counts as successful only when all three hold: ack code 0, ICP_SUCCESS and
            // package result ok.
            if (e.Request.AckCode == 0 && e.Request.CommResult == IO.Port.CommResults.ICP_SUCCESS
                && e.Request.PackResult == Message.Common.PackageResults.ok)
            {
                // Successful requests with other tags stay silent, so a full send shows one
                // success box, after the blue table. Each failed request of any tag shows its own
                // failure box, so one send can show several.
                if (e.Request.Tag == "SetBlueGammaTable")
                {
                    ShowCustonMessageBox(_str_SendSuccesed, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
            else
            {
                ShowCustonMessageBox(_str_SendFailed, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }
        
        /// <summary>
        /// 用于弹出相应的提示信息
        /// </summary>
        /// <param name="defineMsg"></param>
        /// <param name="sTitle"></param>
        /// <param name="Button"></param>
        /// <param name="iconType"></param>
        public void ShowCustonMessageBox(string defineMsg, string sTitle = "", MessageBoxButtons Button = MessageBoxButtons.OK, MessageBoxIconType iconType = MessageBoxIconType.Information)
        {
            // Completion callbacks may arrive off the UI thread. Invoke moves the dialog onto the
            // control's thread and blocks the caller until the dialog is closed.
            if (this.InvokeRequired)//等待异步
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, defineMsg, sTitle, Button, iconType);
                }));
            }
            else//同步
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, defineMsg, sTitle, Button, iconType);
            }
        }

        /// <summary>
        /// 本模块动态校正使能切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_CustomScan_CheckedChanged(object sender, EventArgs e)
        {
            // The property's custom-scan flag is updated first, then the panel visibility follows
            // the same checked state.
            _extendProperty.SetCustomEnable(checkBox_CustomScan.Checked);
            SetUC_CustomScan_ScanVisible(checkBox_CustomScan.Checked);
        }

        /// <summary>
        /// 坏点自动检测的开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            // The chained assignment sets the board's flag and the property's BadPiont flag to the
            // same checked value. Next the enable state goes to the hardware, and then the special
            // data is written to register 0x1B000000.
            ScanBdProp.IsStarSwipPoint = _extendProperty.GRGBExtendProperty.BadPiont = this.checkBox_SetConfig.Checked;
            SetBadPointEnToHW(checkBox_SetConfig.Checked);
            byte[] SpicalBytes = _extendProperty.GetSpicalData();            
            SendRegDataToHW(0x1B000000u, SpicalBytes, "");
        }

        /// <summary>
        /// 替换点坏点灯珠等级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDown_SwapErrorPoint_ValueChanged(object sender, EventArgs e)
        {
            // The explicit decimal-to-byte cast drops fractions and throws OverflowException
            // outside 0–255, so the three controls' ranges must stay within a byte.
            byte newRValue = (byte)(numericUpDown_RSwapErrorPoint.Value);
            byte newGValue = (byte)(numericUpDown_GSwapErrorPoint.Value);
            byte newBValue = (byte)(numericUpDown_BSwapErrorPoint.Value);
            _extendProperty.SetSwipPointGrade(newRValue, newGValue, newBValue);
        }

        /// <summary>
        /// 发出一次坏点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            if (null == _extendProperty)
            {
                return;
            }
            // Writes 2 to register 0x0100009E and then blocks the UI thread for 30 ms before
            // clearing the bad-point flag. If CheckBox_SetConfig_CheckedChanged is attached to
            // this box and it was checked, unchecking it also runs that handler's writes. That
            // happens before the special-group bytes go to 0x1B000000.
            SendRegDataToHW(0x0100009Eu, new byte[] { 2 }, "");
            Thread.Sleep(30);
            _extendProperty.GRGBExtendProperty.BadPiont = false;
            checkBox_SetConfig.Checked = false;
            SendRegDataToHW(0x1B000000u, _extendProperty.GetSpecialGroupBytes(), "");
            ShowCustonMessageBox(_str_SendSuccesed, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        /// <summary>
        /// 发送寄存器值
        /// </summary>
        /// <param name="address"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            // isSuccess and wait are captured by the callback below, which sets the result and
            // then signals. The upper 16 bits of the address become the first register word and
            // the lower 16 bits the second: 0x0100009E gives 0x0100 and 0x009E. A null data array
            // throws at data.Length.
            bool isSuccess = false;
            AutoResetEvent wait = new AutoResetEvent(false);
            PackageRequestWriteData packReq = new PackageRequestWriteData(this.SelectedPortName,
                254,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                1,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                (ushort)(address >> 16),
                (ushort)(address),
                0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                null, false, data, data.Length, null, (object sender, Message.Common.CompletePackageRequestEventArgs obj) =>
                {
                    isSuccess = false;
                    if (obj.Request.AckCode == 0 && obj.Request.CommResult == IO.Port.CommResults.ICP_SUCCESS
                                    && obj.Request.PackResult == Message.Common.PackageResults.ok)
                    {
                        isSuccess = true;

                    }
                    wait.Set();
                });

            // If the proxy refuses the request, the method returns false at once without waiting.
            if (!ServerProxy.SendRequestWriteData(packReq))
            {
                return false;
            }
           // Blocks the calling thread for up to 5000 ms. A timeout returns false even if an ack
           // arrives later.
           if(!wait.WaitOne(5000))
           {
               return false;
           }
            return isSuccess;

        }

        /// <summary>
        /// 设置NumericUpDown值
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="realValue"></param>
        private void SetNumericUpDownControlValue(System.Windows.Forms.Control ctrl, int realValue)
        {
            // Controls that are not a NumericUpDown are ignored. Out-of-range values are clamped
            // rather than thrown: with Minimum 0 and Maximum 15, a value of 20 sets 15 and -3 sets
            // 0.
            if (ctrl is NumericUpDown)
            {
                NumericUpDown numCtrl = (NumericUpDown)ctrl;
                Int32 CtrlMin = (Int32)numCtrl.Minimum;
                Int32 CtrlMax = (Int32)numCtrl.Maximum;
                if (realValue < CtrlMin)
                {
                    numCtrl.Value = CtrlMin;
                }
                else if (realValue > CtrlMax)
                {
                    numCtrl.Value = CtrlMax;
                }
                else
                {
                    numCtrl.Value = realValue;
                }
            }
        }
        #region ******************** Gamma设定

        /// <summary>
        /// 根据内容选择当前的组
        /// </summary>
        private void InitialPopButton()
        {
            // Only the board's red table is compared. Files A, B, C and D are tried in that order
            // and the first match wins: it sets _gammaType, highlights that button and copies the
            // file into _gammaTable. _gammaTable must already be allocated at least as long as the
            // table copied into it.
            if (_scanBdProp == null)
            {
                return;
            }
            byte[] gammanameA = GetFileGammaTable(GAMMANAMEA);
            if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammanameA))
            {
                _gammaType = DefaultGammaType.GetGammaTypeA;
                AllowSenderSingleRidge(popButton_AType);
                Array.Copy(gammanameA, _gammaTable, gammanameA.Length);
            }
            else
            {
                byte[] gammanameB = GetFileGammaTable(GAMMANAMEB);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammanameB))
                {
                    _gammaType = DefaultGammaType.GetGammaTypeB;
                    AllowSenderSingleRidge(popButton_BType);
                    Array.Copy(gammanameB, _gammaTable, gammanameB.Length);
                }
                else
                {
                    byte[] gammanameC = GetFileGammaTable(GAMMANAMEC);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammanameC))
                    {
                        _gammaType = DefaultGammaType.GetGammaTypeC;
                        AllowSenderSingleRidge(popButton_CType);
                        Array.Copy(gammanameC, _gammaTable, gammanameC.Length);
                    }
                    else
                    {
                        byte[] gammanameD = GetFileGammaTable(GAMMANAMED);
                        if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammanameD))
                        {
                            _gammaType = DefaultGammaType.GetGammaTypeD;
                            AllowSenderSingleRidge(popButton_DType);
                            Array.Copy(gammanameD, _gammaTable, gammanameD.Length);
                        }
                        else
                        {
                            // With no preset match, the manual button is highlighted and
                            // _gammaType is left as it was. If the custom file exists and matches,
                            // its contents are used; otherwise the board's red table is copied.
                            // The copy length is taken from the custom table, or from table D when
                            // no custom file exists.
                            if (File.Exists(ConstValue.COMMONDATA_PATH + GammaTableInfo.CUSTOMGAMMANAME))
                            {
                                byte[] gammanameCustom = GetFileGammaTable(GammaTableInfo.CUSTOMGAMMANAME);
                                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, gammanameCustom))
                                {
                                    AllowSenderSingleRidge(popButton_ManuallySet);
                                    Array.Copy(gammanameCustom, _gammaTable, gammanameCustom.Length);
                                }
                                else
                                {
                                    Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, gammanameCustom.Length);
                                    AllowSenderSingleRidge(popButton_ManuallySet);
                                }
                            }
                            else
                            {
                                Array.Copy(_scanBdProp.RedGammaTable, _gammaTable, gammanameD.Length);
                                AllowSenderSingleRidge(popButton_ManuallySet);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces _gammaTable with the A file's values before ChangeGammaValue copies it into the
        /// board's red, green and blue tables. Swapping those two calls would push the old table.
        /// GammaValue is then set to 255. The B, C and D handlers below do the same with their own
        /// files.
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            string Path = ConstValue.COMMONDATA_PATH + GAMMANAMEA;
            int[] fileList = GammaTableInfo.LoadGammaTableForFile(Path);
            _gammaTable = GammaTableInfo.GetGammaTableValue(fileList);
            AllowSenderSingleRidge(popButton_AType);
            ChangeGammaValue();
            _gammaType =  DefaultGammaType.GetGammaTypeA;
            if (_scanBdProp != null) 
            {
                _scanBdProp.GammaValue = 255;
            }
        }

        private void popButton_BType_Click(object sender, EventArgs e)
        {
            string Path = ConstValue.COMMONDATA_PATH + GAMMANAMEB;
            int[] fileList = GammaTableInfo.LoadGammaTableForFile(Path);
            _gammaTable = GammaTableInfo.GetGammaTableValue(fileList);
            AllowSenderSingleRidge(popButton_BType);
            ChangeGammaValue();
            _gammaType = DefaultGammaType.GetGammaTypeB;
            if (_scanBdProp != null) 
            {
                _scanBdProp.GammaValue = 255;
            }
        }

        private void popButton_CType_Click(object sender, EventArgs e)
        {
            string Path = ConstValue.COMMONDATA_PATH + GAMMANAMEC;
            int[] fileList = GammaTableInfo.LoadGammaTableForFile(Path);
            _gammaTable = GammaTableInfo.GetGammaTableValue(fileList);
            AllowSenderSingleRidge(popButton_CType);
            ChangeGammaValue();
            _gammaType = DefaultGammaType.GetGammaTypeC;
            if (_scanBdProp != null) 
            {
                _scanBdProp.GammaValue = 255;
            }
        }

        private void popButton_DType_Click(object sender, EventArgs e)
        {
            string Path = ConstValue.COMMONDATA_PATH + GAMMANAMED;
            int[] fileList = GammaTableInfo.LoadGammaTableForFile(Path);
            _gammaTable = GammaTableInfo.GetGammaTableValue(fileList);
            AllowSenderSingleRidge(popButton_DType);
            ChangeGammaValue();
            _gammaType = DefaultGammaType.GetGammaTypeD;
            if (_scanBdProp != null) 
            {
                _scanBdProp.GammaValue = 255;
            }
        }

        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog restores the highlight to _popButton when it is not null. OK
            // replaces _gammaTable with the dialog's table and copies it into all three board
            // tables. Unlike ChangeGammaValue, the tables are not resized first. A copy that
            // throws is caught and the method returns with _gammaTable already replaced and
            // GammaValue unchanged.
            using (Frm_SetCustomGammaTable frm_SetCustomGammaTable = new Frm_SetCustomGammaTable())
            {
                frm_SetCustomGammaTable.StartPosition = FormStartPosition.CenterScreen;
                frm_SetCustomGammaTable.GammaTable = _gammaTable;
                frm_SetCustomGammaTable.ScanBoardProp = _scanBdProp;
                frm_SetCustomGammaTable.GammaType = _gammaType;
                frm_SetCustomGammaTable.UpdateLanguage(LanguageFileName, ProxyLangName);
                DialogResult result = frm_SetCustomGammaTable.ShowDialog();
                if (result != DialogResult.OK)
                {
                    if (_popButton != null) 
                    {
                        AllowSenderSingleRidge(_popButton);
                    }
                }
                else
                {
                    _gammaTable = frm_SetCustomGammaTable.GammaTable;
                    AllowSenderSingleRidge(popButton_ManuallySet);
                    try
                    {
                        if (_scanBdProp != null) 
                        {
                            Array.Copy(_gammaTable, _scanBdProp.RedGammaTable, _gammaTable.Length);
                            Array.Copy(_gammaTable, _scanBdProp.GreenGammaTable, _gammaTable.Length);
                            Array.Copy(_gammaTable, _scanBdProp.BlueGammaTable, _gammaTable.Length);
                            _scanBdProp.GammaValue = 255;
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The name is appended to ConstValue.COMMONDATA_PATH, then loaded and converted to bytes
        /// the same way the preset buttons load their files.
        /// </summary>
        private byte[] GetFileGammaTable(string name)
        {
            string Path = ConstValue.COMMONDATA_PATH + name;
            int[] fileList = GammaTableInfo.LoadGammaTableForFile(Path);
            byte[] gammanameA = GammaTableInfo.GetGammaTableValue(fileList);
            return gammanameA;
        }

        /// <summary>
        /// All five buttons are reset to a plain border before the given one is highlighted, so at
        /// most one stands out. Passing null leaves none highlighted.
        /// </summary>
        private void AllowSenderSingleRidge(Control.Button.PopButton popButton)
        {
            popButton_AType.ButtonBorderStyle = Control.Button.ButtonBorderStyleType.ControlLine;
            popButton_BType.ButtonBorderStyle = Control.Button.ButtonBorderStyleType.ControlLine;
            popButton_CType.ButtonBorderStyle = Control.Button.ButtonBorderStyleType.ControlLine;
            popButton_DType.ButtonBorderStyle = Control.Button.ButtonBorderStyleType.ControlLine;
            popButton_ManuallySet.ButtonBorderStyle = Control.Button.ButtonBorderStyleType.ControlLine;
            if (popButton != null)
            {
                popButton.ButtonBorderStyle = Control.Button.ButtonBorderStyleType.HighLight;
            }
        }

        /// <summary>
        /// A board table is reallocated only when it is null or shorter than _gammaTable. A longer
        /// table is kept, and only its first _gammaTable.Length bytes are overwritten. For example,
        /// with a 512-byte board table and a 256-byte gamma table, bytes 256–511 keep their old
        /// values.
        /// </summary>
        private void ChangeGammaValue()
        {
            if (_scanBdProp != null)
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

        private void Initial5252Reset()
        {
            // _scanBdProp must not be null here. In auto mode only the auto-set button is enabled,
            // and in manual mode only the manual reset button is, so the two are never enabled
            // together.
            checkBox_AutoRester.Checked = _scanBdProp.AutoOrManual5252ResetSwitch;
            if (checkBox_AutoRester.Checked)
            {
                crystalButton_AutoResterSet.Enabled = true;
                crystalButton_Rester.Enabled = false;
            }
            else
            {
                crystalButton_AutoResterSet.Enabled = false;
                crystalButton_Rester.Enabled = true;
            }
        }

        #endregion
    }
}
